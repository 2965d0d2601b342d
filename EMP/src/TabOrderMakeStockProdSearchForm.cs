/*
 * Implements a product, option or order picker whose mode is set by the constructor's Mode
 * argument: "opt" lists the options of one master product, "prod" lists master products, and any
 * other value lists orders. The constructor fixes the connection, table, column lists and
 * GridMode, and the Shown handler then adjusts captions and, in opt mode, loads the grid at once
 * from master_code. Searches go from the keyword box through getSQLData into grid.RefreshGrid,
 * guarded by the Loading flag. Confirming stores the selected row in CurrentRow and closes with
 * DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util.BaseControls;
using CommonLib;
using CommonData;
using Renci.SshNet;
using MySql.Data.MySqlClient;
using C1.Win.C1Input;

namespace EMP
{
    /// <summary>
    /// 대량작업 : 추가구매마스터 매칭시 상품선택
    /// </summary>
    public partial class TabOrderMakeStockProdSearchForm : Form
    {
        /// <summary>
        /// Owned by this form: the designer part's Dispose disposes it whenever it is non-null,
        /// even when disposing is false.
        /// </summary>
        public BeatMysql m;
        /// <summary>
        /// Set while a query runs, so a nested refresh from OnNeedRefresh or a search event returns
        /// instead of starting a second load.
        /// </summary>
        private bool Loading = false;
        /// <summary>
        /// Set only in c1Button1_Click just before closing with OK; it stays null when the dialog
        /// is cancelled.
        /// </summary>
        public Row CurrentRow = null;
        private string autoSizeField;
        private string Table;
        /// <summary>
        /// Pipe-separated column lists handed to InitGrid and DeleteGridHeader; each mode hides the
        /// columns that belong to the other modes, so one grid layout serves all three.
        /// </summary>
        private string hideField { get; set; }
        private string showField { get; set; }
        /// <summary>
        /// Used only in opt mode: the Shown handler copies it into KeyWord as the exact b.code to
        /// match, so it must be set after construction and before the form is shown.
        /// </summary>
        public string master_code { get; set; }
        /// <summary>
        /// Holds "Defalt", "opt" or "Order"; the query builder, the keyword handlers, the confirm
        /// check and the Shown handler all branch on it.
        /// </summary>
        public string GridMode = "Defalt";
        /// <summary>
        /// Read by getSQLData in opt mode to pick the option query; it must agree with the table
        /// chosen in the constructor.
        /// </summary>
        public string SiteCode = "";

        public TabOrderMakeStockProdSearchForm(string Mode, string site_code)
        {
            InitializeComponent();

            if (Mode == "opt")
            {
                m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError);

                showField = "type|optName|sku_code";
                hideField = "code|name|opt_type|use_addopt|tool_edit|opt2|opt3|ocode|gname|oname|site_code|site_id";

                autoSizeField = "optName";
                GridMode = "opt";

                // This three-way split by site code must match the one in getSQLData, because the
                // option tables use different column names that the query aliases.
                if (site_code == "C003" || site_code == "C010") Table = AppData.TB_ShopOptQoo10;
                else if (site_code == "C005") Table = AppData.TB_ShopOptEnsogo;
                else Table = AppData.TB_ShopOpt;
            }
            else if (Mode == "prod")
            {
                m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError);

                showField = "code|name|opt_type|use_addopt|tool_edit";
                hideField = "type|optName|sku_code|ocode|gname|oname|site_code|site_id";

                autoSizeField = "name";
                GridMode = "Defalt";

                Table = AppData.TB_Shop;
            }
            else
            {
                // Order mode uses UserConn, while both product and option modes use UserConnProd.
                m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError);

                showField = "site_code|site_id|ocode|code|gname|oname|name";
                hideField = "use_addopt|opt_type|type|optName|sku_code|tool_edit";

                autoSizeField = "name";
                GridMode = "Order";

                Table = AppData.TB_Order;
            }

            SiteCode = site_code;

            grid.InitGrid("TabOrderMakeStockProdSearch", "code", true, true, false, null, null, showField, showField, hideField, autoSizeField, null, true, false, null);
            grid.SelectionMode = SelectionModeEnum.Row;

            if (GridMode == "Defalt")
            {
                // The view button exists only in product mode and calls OpenProdDetailWindow with
                // a code.
                grid.AddButtons(new BeatGridToolButton("tool_edit", "보기", this.OpenProdDetailWindow));
            }

            // Refreshes requested by the grid go through RefreshGrid, so they share the Loading
            // guard and the current keyword.
            grid.OnNeedRefresh += (sender, e) => { RefreshGrid(); };

            //품목검색창은 더블클릭하였을경우 창닫히는 기능 불필요함.
            grid.UseConfigDBClick = false;

            // 그리드 초기 설정
            grid.Rows.Count = 1;
            grid.Cols[0].Width = 30;    // #. 번호 너비
            grid.Cols.Fixed = 1;        // #. 번호는 고정
            grid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None; // #. 그리드 외곽선 스타일 
        }

        public void RefreshGrid()
        {
            // A call made while a load is in progress does nothing.
            if (Loading) return;
            
            Loading = true;
            try
            {
                string sql = getSQLData();

                grid.RefreshGrid(m, sql, Table);
            }
            catch (Exception ex)
            {
                // Failures are only written to the console; finally still clears Loading, so later
                // searches can run.
                System.Console.WriteLine(ex.Message);
                System.Console.WriteLine(ex.StackTrace);
            }
            finally
            {
                Loading = false;
            }
        }

        private string getSQLData()
        {
            string sql = "";
            // A null Text becomes empty, and the escaped text is spliced into quoted SQL literals
            // below.
            string keyWord = MySqlHelper.EscapeString(KeyWord.Text ?? "");

            switch (GridMode)
            {
                case "opt":
                    
                    // For site codes C003 and C010 the option table stores Selname1..3,
                    // manage_code and realStock; the aliases map them to optName, opt2, opt3,
                    // sku_code and stock_real, so OwnerDrawCell reads the same names for every
                    // table.
                    if (SiteCode == "C003" || SiteCode == "C010")
                    {
                        // Matches the exact code and returns ADDOPT rows in every case, and other
                        // rows only when neither the product's option type nor the row type is
                        // NONE or INPUT.
                        sql = string.Format(@"select b.type, b.Selname1 as optName, b.Selname2 as opt2, b.Selname3 as opt3, b.manage_code as sku_code, b.realStock as stock_real 
                                            from {0} as a INNER JOIN {1} as b ON a.code = b.code
                                            where ((a.qoo10_opt_type !='NONE' and a.qoo10_opt_type !='INPUT' and b.type!='NONE' and b.type!='INPUT' and b.type!='ADDOPT') or b.type='ADDOPT') and b.code='{2}'", AppData.TB_Shop, AppData.TB_ShopOptQoo10, keyWord);
                    }
                    else if (SiteCode == "C005")
                    {
                        sql = string.Format(@"select b.type, b.opt1 as optName, b.opt2, b.opt3, b.sku_code, b.stock_real 
                                            from {0} as a INNER JOIN {1} as b ON a.code = b.code
                                            where ((a.ensogo_opt_type !='NONE' and a.ensogo_opt_type !='INPUT' and b.type!='NONE' and b.type!='INPUT' and b.type!='ADDOPT') or b.type='ADDOPT') and b.code='{2}'", AppData.TB_Shop, AppData.TB_ShopOptEnsogo, keyWord);
                    }
                    else
                    {
                        sql = string.Format(@"select b.type, b.opt1 as optName, b.opt2, b.opt3, b.sku_code, b.stock_real 
                                            from {0} as a INNER JOIN {1} as b ON a.code = b.code
                                            where ((a.opt_type !='NONE' and a.opt_type !='INPUT' and b.type!='NONE' and b.type!='INPUT' and b.type!='ADDOPT') or b.type='ADDOPT') and b.code='{2}'", AppData.TB_Shop, AppData.TB_ShopOpt, keyWord);
                    }

                    break;

                case "Order":
                    // Substring match over six columns, excluding site codes C003 and C010, newest
                    // first by number, with no row limit; master_code is aliased to code so the
                    // confirm handler can reject unmatched orders.
                    sql = string.Format(@"select pname as name, ocode, site_code, site_id, oname, gname, master_code as code from {0} 
                                            where (ocode like '%{1}%' or pname like '%{1}%' or gname like '%{1}%' or oname like '%{1}%' or src_pname like '%{1}%' or master_code like '%{1}%') and site_code!='C003' and site_code!='C010' order by number desc",
                                          AppData.TB_Order, keyWord);
                    break;

                default:
                    // Substring match on code or name, newest first, capped at 100 rows by limit
                    // 0,100.
                    sql = string.Format(@"select NOT_PRIORITY * from {0} 
                                            where code like '%{1}%' or name like '%{1}%' order by number desc limit 0,100", AppData.TB_Shop, keyWord);
                    break;

            }

            return sql;
        }

        /// <summary>
        /// 상품상세창 열기
        /// </summary>
        public bool OpenProdDetailWindow(string code)
        {
            try
            {
                // Passes the clicked code together with every primary key in the grid; exceptions
                // are swallowed and the method returns true in every case.
                AppData.OpenProdDetailWinAsync(code, BeatGridUtils.GetGridPksToArray(grid, grid.PrimaryKeyFieldName, false).ToList());
            }
            catch { }

            return true;
        }

        private void SearchBT_Click(object sender, EventArgs e)
        {
            // In opt mode the keyword is fixed to master_code and the box is read-only, so manual
            // searches are ignored.
            if (GridMode == "opt") return;

            // A keyword shorter than two characters, such as "a", shows a message and runs no
            // query.
            if (string.IsNullOrEmpty(KeyWord.Text) || KeyWord.Text.Length < 2)
            {
                MessageBox.Show("검색어는 최소 2글자 이상 입력해 주십시오.");
                return;
            }

            RefreshGrid();
        }

        private void KeyWord_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (GridMode == "opt") return;

                if (string.IsNullOrEmpty(KeyWord.Text) || KeyWord.Text.Length < 2)
                {
                    MessageBox.Show("검색어는 최소 2글자 이상 입력해 주십시오.");
                    return;
                }

                // Enter repeats these checks, and SearchBT_Click checks again before RefreshGrid.
                this.SearchBT_Click(null, null);
            }
        }

        private void c1Button1_Click(object sender, EventArgs e)
        {
            try
            {
                // A null row, or any exception on the way, lands in the catch block, which asks
                // the user to select a product.
                Row r = BeatGridUtils.GetCurrentLastChildRow(grid);
                if (r == null) throw new Exception();

                // An order with no matched master code is refused, and the dialog stays open.
                if (GridMode == "Order" && string.IsNullOrEmpty(r["code"].ToString()))
                {
                    MessageBox.Show("마스터 상품코드가 미매칭된 주문은 선택이 불가능합니다.");
                    return;
                }

                CurrentRow = r;
                // Set before Close, so the OK result is what the dialog reports when it closes.
                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception)
            {
                MessageBox.Show("상품을 선택하십시오.");
                return;
            }
        }

        private void c1Button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void ProdSearchDialog_Shown(object sender, EventArgs e)
        {
            AppData.SetFullHeight(this);

            // Columns are hidden only once the form is shown, after the constructor has run
            // InitGrid.
            grid.DeleteGridHeader(hideField, showField, true);

            if (GridMode == "opt")
            {
                this.Text = "옵션 검색";
                bottomLabel.Visible = false;
                TopLabel.Text = "마스터상품코드 :";
                KeyWord.ReadOnly = true;

                // Because the box is read-only here, this value is the only keyword used in opt
                // mode, and the grid loads without a search click.
                KeyWord.Text = master_code;
                RefreshGrid();

            }
            else if (GridMode == "Order")
            {
                this.Text = "주문 검색";
                bottomLabel.Text = "마스터코드가 매칭되어있는 주문만 선택이 가능합니다.";
                TopLabel.Text = "주문번호, 주문자명, 수령자명, 상품명, 마스터코드 검색가능";
                KeyWord.Focus();

            }
            else
            {
                KeyWord.Focus();
            }
        }
        
        private void grid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                C1FlexGrid _grid = sender as C1FlexGrid;
                // Double-clicks on headers or empty space are ignored; a cell double-click goes
                // through the same checks as the OK button.
                if (_grid.HitTest(e.X, e.Y).Type != HitTestTypeEnum.Cell) return; // #. 셀을 더블 클릭 했는지 체크 

                this.c1Button1_Click(null, null);
            }
            catch { }
        }

        private void grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            try
            {
                C1FlexGrid _grid = sender as C1FlexGrid;

                int rowIndex = e.Row;
                // Only data rows are reformatted, and fixed header rows keep their captions;
                // setting e.Text changes what is displayed, not the stored cell value.
                if (rowIndex >= _grid.Rows.Fixed)
                {
                    string name = _grid.Cols[e.Col].Name;
                    switch (name)
                    {
                        // "True" is drawn as O, and any other value as X.
                        case "use_addopt": e.Text = e.Text.Equals("True") ? "O" : "X"; break;
                        case "opt_type": e.Text = ProdProcess.GetOptTypeName(e.Text); break;
                        case "optName":
                            {
                                string opt2 = _grid.Rows[e.Row]["opt2"].ToString().Trim();
                                string opt3 = _grid.Rows[e.Row]["opt3"].ToString().Trim();

                                // Example: optName "Red", opt2 "L" and opt3 "" display as "Red/L";
                                // empty parts are skipped after trimming.
                                e.Text = (string.IsNullOrEmpty(opt2) ? e.Text : e.Text + "/" + opt2);
                                e.Text = (string.IsNullOrEmpty(opt3) ? e.Text : e.Text + "/" + opt3);

                            }
                            break;

                        case "type":
                            // Every type other than ADDOPT gets the plain option label.
                            if (e.Text == "ADDOPT") e.Text = "추가구매옵션";
                            else e.Text = "옵션";

                            break;

                        case "site_code":
                            e.Text = AppData.GetSiteName(e.Text);
                            break;
                    }
                }

            }
            catch { }
        }
    }
}
