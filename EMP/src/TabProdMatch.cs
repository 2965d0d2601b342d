/*
 * Shows one product's code matches across every auto-product site account of the current user in a
 * grouped grid, lets the user edit each site's end date, price, stock and site product code, and
 * writes the changed rows back. LoadData first seeds default per-mall detail rows for the product,
 * then builds a typed ProdMatch table, fills it from the query that GetSQLQuery builds and binds
 * it to the grid. The grid then gets one tree node per run of equal site_code values. Start_Click
 * checks every changed row before writing any of them, then saves and logs each row. All database
 * work goes through the single lazily created m connection, which Dispose releases.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CommonData;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using CommonLib;
using Newtonsoft.Json.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using EMP.Ext;

namespace EMP
{
    public partial class TabProdMatch : Form 
    {

        private BeatMysql _m;
        private string pcode;

        /// <summary>
        /// Opens the connection on first use with the user's product connection and the server
        /// error callback, so every later query reuses the same instance until Dispose.
        /// </summary>
        private BeatMysql m
        {
            get
            {
                if (_m == null)
                {
                    _m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError);
                }
                return _m;
            }            
        }

        public event EventHandler OnAfterRefresh = delegate { };
        public DataSet _DataSet;
        /// <summary>
        /// The preview tool button calls OpenProdPreviewWindow. The editOn and editOff styles must
        /// exist before LoadData binds the grid, because grid_OwnerDrawCell looks them up by name
        /// on every paint.
        /// </summary>
        public TabProdMatch(string code)
        {
            InitializeComponent();

            grid.SetCommonGridStyle(true);
            grid.ExtendLastCol = true;
            grid.c1TextBoxUsed = false;
            grid.AddButtons(new BeatGridToolButton("tool_preview", "보기", OpenProdPreviewWindow));

            grid.Styles.Add("editOn").ForeColor = System.Drawing.Color.Black;
            grid.Styles.Add("editOff").ForeColor = System.Drawing.Color.Gray;

            pcode = code;
            LoadData(false);
        }

        /// <summary>
        /// Builds the data again from scratch on each call, so toggling checkBox1 drops any unsaved
        /// grid edits and repeats the default seeding. slaveEditing false locks every row that
        /// already has a site product code; true leaves those rows editable. Any failure ends the
        /// load silently in the outer catch.
        /// </summary>
        void LoadData(bool slaveEditing)
        {
            try
            {
                _DataSet = new DataSet();
                // For each master mall with AutoProd set to "1", makes sure a default detail row
                // in the 판매대기 state exists for this product. A failure for one mall is swallowed
                // so the remaining malls and the load still run.
                AppData.User.MasterMalls.Where(o => o.AutoProd == "1").ToList().ForEach(delegate (CommonData.DMall o)
                {
                    try
                    {
                        ProdProcess.UpdateDefaultShopDetailMall(m, o.Code, o.ID, CommonData.ProdState.판매대기, new string[] { pcode }, false);
                    }
                    catch (Exception)
                    {
                    }
                });
                // The table is created with typed columns before the fill, so price and stock bind
                // as int and the date and code columns as string.
                MakeProdDataSet(ref _DataSet);

                string qry = GetSQLQuery();
                m.FillDataSet(qry, "ProdMatch", _DataSet, false);

                // Tables[0] is the ProdMatch table, because the DataSet is new and MakeProdDataSet
                // adds that table first.
                DataTable dt = _DataSet.Tables[0];
                // In single mode a row joined to the single table (sku_code not DBNull) shows its
                // own start and end dates in place of the mall's dates. "0000-00-00" is skipped
                // because DateTime.Parse cannot read it.
                if (AppData.User.isSingle)
                {
                    foreach (System.Data.DataRow r in dt.Rows)
                    {
                        if (r["sku_code"] is string)
                        {
                            if (r["single_slave_wdate"].ToString() != "0000-00-00")
                            {
                                r["slave_wdate"] = DateTime.Parse(r["single_slave_wdate"].ToString()).ToString("yyyy-MM-dd");
                            }

                            if (r["single_slave_reg_edate"].ToString() != "0000-00-00")
                            {
                                r["slave_reg_edate"] = DateTime.Parse(r["single_slave_reg_edate"].ToString()).ToString("yyyy-MM-dd");
                            }
                        }
                    }
                }

                // Takes the product name from the first row. With an empty result Rows[0] throws,
                // and the outer catch skips binding and tree setup.
                pname.Text = pcode + " \r\n- " + Convert.ToString(_DataSet.Tables["ProdMatch"].Rows[0]["name"]); //품명
                grid.Buttons.ForEach(o => o.AddButton(_DataSet.Tables["ProdMatch"], "code"));
                grid.SetDataBinding(_DataSet, "ProdMatch");

                OnAfterRefresh.Invoke(this, EventArgs.Empty);

                grid.Tree.Column = grid.Cols["site_id"].Index;
                grid.Tree.Style = TreeStyleFlags.Lines | TreeStyleFlags.Symbols | TreeStyleFlags.Leaf;
                grid.Tree.LineStyle = DashStyle.Dot;

                // Redraw stays off while the earlier subtotal rows are cleared and rebuilt. Clear
                // is needed on reload, or each call would add another layer of node rows.
                grid.SetRedraw(false);
                grid.Subtotal(AggregateEnum.Clear);
                // Inserts a level-0 node above each run of adjacent rows that share the same
                // site_code and captions it with that value. Rows are only grouped while they are
                // adjacent, so the sort order in GetSQLQuery decides the grouping.
                grid.Subtotal(AggregateEnum.None, 0, "site_code", "site_id", "{0}");
                grid.SetRedraw(true);

                if (!slaveEditing)
                {
                    // IsNode is tested first, so node rows are locked without reading their
                    // slave_reg_code. Example: a data row whose slave_reg_code is "12345" is
                    // locked here, while one with an empty code stays editable.
                    grid.Rows.Cast<Row>().Where(o => o.IsNode || !string.IsNullOrEmpty(o["slave_reg_code"].ToString())).ToList().ForEach(o => o.AllowEditing = false);
                }
                else
                {
                    grid.Rows.Cast<Row>().Where(o => o.IsNode).ToList().ForEach(o => o.AllowEditing = false);
                }
            }
            catch (Exception )
            {                
            }
        }

        /// <summary>
        /// Takes the DataSet by ref but only adds a table to it. The two code columns allow DBNull,
        /// so sites not yet matched load with no code.
        /// </summary>
        private void MakeProdDataSet(ref DataSet _DataSet)
        {
            DataTable dt = new DataTable("ProdMatch");
            dt.Columns.Add("site_code", typeof(string));
            dt.Columns.Add("site_code2", typeof(string));
            dt.Columns.Add("site_id", typeof(string));

            dt.Columns.Add("slave_wdate", typeof(string));
            dt.Columns.Add("slave_reg_edate", typeof(string));

            dt.Columns.Add("site_sprice", typeof(int));
            dt.Columns.Add("site_stock", typeof(int));

            dt.Columns.Add("slave_reg_code", typeof(string));
            dt.Columns.Add("slave_reg_code_sub", typeof(string));
            dt.Columns["slave_reg_code"].AllowDBNull = true;
            dt.Columns["slave_reg_code_sub"].AllowDBNull = true;


            _DataSet.Tables.Add(dt);
        }

        /// <summary>
        /// Escapes the value with the MySQL client helper for use inside the single quotes of the
        /// query text. A null value becomes an empty string.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(value));
        }

        /// <summary>
        /// The INNER JOIN of b has no ON clause, so MySQL pairs the product with every site
        /// account. The WHERE then keeps the accounts of this user with autoProd=1. The LEFT JOIN
        /// to c still returns one row for an account with no detail row.
        /// </summary>
        private string GetSQLQuery()
        {
            string sql = "";
            string fields = "";
            string tables = "";
            string wheres = "";
            string order = "";


            sql = "select {0} from {1} where {2} {3}";
            if (AppData.User.isSingle)
            {
                tables = string.Format("{0} as a INNER JOIN {1} as b LEFT OUTER JOIN {2} as c on ( a.code = c.code and b.lcode = c.site_code and b.id = c.site_id and b.aid = '{3}' ) LEFT OUTER JOIN {4} as d on (a.CODE = d.CODE AND c.site_code=d.site_code AND c.site_id=d.site_id)", AppData.TB_Shop, AppData.TB_SiteID, AppData.TB_ShopDetailMall, EscapeSql(AppData.User.UserID), AppData.TB_ShopDetailMallSingle);

                // high_priority sits at the front of the field list, so it follows "select"
                // directly and acts as the MySQL SELECT modifier.
                fields = @"high_priority b.lcode as site_code2, b.getprod_count as site_id_rid, b.id as site_id, b.myname as site_code, 
                        a.wdate, a.code, a.name, a.sprice, a.stock, c.slave_reg_code_sub, d.sku_code";
                // When the product has a row in the single table (sku_code not NULL), code, price
                // and stock come from it; otherwise they come from the mall detail row.
                fields += ", if(d.sku_code IS NULL, c.slave_reg_code, d.single_slave_reg_code) AS slave_reg_code";
                // A site price that is zero, negative or NULL falls back to the product's own
                // price. Example: c.site_sprice 0 and a.sprice 15000 give site_sprice 15000.
                fields += ", if(d.sku_code IS NULL,IF( c.site_sprice>0 , c.site_sprice , a.sprice ),IF( d.single_site_sprice>0 , d.single_site_sprice , a.sprice ) ) as site_sprice";
                fields += ", if(d.sku_code IS NULL,IF( c.site_stock>0 , c.site_stock , a.stock ), IF( d.single_site_stock>0 , d.single_site_stock , a.stock )) as site_stock";
                fields += ", date_format( c.slave_wdate, '%Y-%m-%d' ) as slave_wdate";
                fields += ", date_format( c.slave_reg_edate, '%Y-%m-%d' ) as slave_reg_edate";
                fields += ", date_format( d.single_slave_wdate, '%Y-%m-%d' ) as single_slave_wdate";
                fields += ", date_format( d.single_slave_reg_edate, '%Y-%m-%d' ) AS single_slave_reg_edate";
            }
            else
            {
                tables = string.Format("{0} as a INNER JOIN {1} as b LEFT OUTER JOIN {2} as c on ( a.code = c.code and b.lcode = c.site_code and b.id = c.site_id and b.aid = '{3}' )", AppData.TB_Shop, AppData.TB_SiteID, AppData.TB_ShopDetailMall, EscapeSql(AppData.User.UserID));

                fields = @"high_priority b.lcode as site_code2, b.getprod_count as site_id_rid, b.id as site_id, b.myname as site_code, 
                        a.wdate, a.code, a.name, a.sprice, a.stock, c.slave_reg_code, c.slave_reg_code_sub";
                fields += ", if( c.site_sprice>0 , c.site_sprice , a.sprice ) as site_sprice";
                fields += ", if( c.site_stock>0 , c.site_stock , a.stock ) as site_stock";
                fields += ", date_format( c.slave_wdate, '%Y-%m-%d' ) as slave_wdate, date_format( c.slave_reg_edate, '%Y-%m-%d' ) as slave_reg_edate";
            }

            // Both quoted values go through EscapeSql, so a quote in the product code or user ID
            // stays inside its string literal.
            wheres = string.Format("a.code = '{0}' and b.autoProd=1 and b.aid='{1}'", EscapeSql(pcode), EscapeSql(AppData.User.UserID));

            // The WHERE fixes a single code, so rows are in effect ordered by b.getprod_count and
            // then by b.lcode.
            order = @"ORDER BY wdate desc,code,site_id_rid asc,site_code2 asc";
            return string.Format(sql, fields, tables, wheres, order);
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Nothing is saved unless the user confirms the warning. After a save, or when nothing
        /// changed, the form closes; any exception leaves it open with a message.
        /// </summary>
        private void Start_Click(object sender, EventArgs e)
        {
            if (AppData.DoConfirm("매칭을 잘못하여 발생하는 모든 책임은 사용자께 있습니다.\n\n입력하신 정보로 매칭정보를 수정하시겠습니까?"))
            {
                try
                {
                    // Commits the cell being edited and the pending row edit into the DataRow;
                    // otherwise the last typed value would be missed by the change detection
                    // below.
                    grid.FinishEditing();
                    if (grid.DataSource != null)
                    {
                        BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                    }


                    string[] columns = new string[] {
                        "slave_reg_edate",
                        "site_sprice",
                        "site_stock",
                        "slave_reg_code"
                    };
                    // Only these four columns count as changes. Each key is a changed row and its
                    // value holds the changed column names, which later index the row's Original
                    // and Current versions.
                    Dictionary<DataRow, Dictionary<string, string>> dic = AppData.GetChangedDataTableDic(((DataSet)grid.DataSource).Tables["ProdMatch"], TableDefine.GetProdName, columns);
                    if (dic.Count > 0)
                    {
                        DataRow r;
                        Dictionary<string, string> Columns;

                        // Every changed row is validated before any write, so one bad row aborts
                        // the whole save with nothing written.
                        foreach (KeyValuePair<DataRow, Dictionary<string, string>> kv in dic)
                        {
                            r = kv.Key;
                            CheckData(r);

                            // The code is trimmed before the check, so only line breaks inside the
                            // code are refused, not leading or trailing ones.
                            if (Convert.ToString(r["slave_reg_code"]).Trim().Contains("\n"))
                            {
                                throw new Exception(string.Format("상품코드에 엔터값은 입력할 수 없습니다. \n{0}", r["slave_reg_code"]));
                            }

                            if (ProdProcess.IsDuplicateSiteCode(m, r))
                            {
                                throw new Exception(string.Format("{0} - 이미 매칭되어 있는 사이트 상품코드입니다. \n다른 상품코드로 매칭하십시오.", r["slave_reg_code"]));
                            }
                        }

                        string siteName = "";

                        foreach (KeyValuePair<DataRow, Dictionary<string, string>> kv in dic)
                        {
                            r = kv.Key;
                            Columns = kv.Value;

                            // The flag tells ProdMatchOne whether the site product code itself was
                            // among the changed columns.
                            ProdProcess.ProdMatchOne(m, r, Columns.ContainsKey("slave_reg_code"));

                            //로그 입력
                            siteName = AppData.GetSiteName(Convert.ToString(r["site_code"]));
                            // The log message holds one line per changed column, built from its
                            // original and current values. Columns for which GetChangedMsg returns
                            // an empty message are left out.
                            ProdProcess.AddProdLog(m, this.pcode, string.Format("관리자가 수동매칭 기능으로 {0}-{1}\r\n{2}",
                                siteName, r["site_id"],
                                string.Join("\r\n",
                                Columns.Select(o => AppData.GetChangedMsg(TableDefine.Instance.GetName("PROD_MATCH_EXCEL", o.Key),
                                r[o.Key, DataRowVersion.Original], r[o.Key, DataRowVersion.Current])).Where(o => !string.IsNullOrEmpty(o)).ToArray())));
                        }

                        MessageBox.Show(string.Format("{0} 상품 수동 매칭에 성공하였습니다.\n매칭된 정보는 바로 반영됩니다.", pcode));
                    }
                    else
                    {
                        MessageBox.Show("수정된 내용이 없습니다.");
                    }
                    this.Close();
                }
                catch (Exception ex)
                {
                    string msg = ex.Message;
                    // A date that cannot be parsed, such as "0000-00-00" in the end date, produces
                    // this framework message, which is replaced with an end-date hint.
                    if (msg.Contains("문자열이 유효한 DateTime으로"))
                    {
                        msg = "종료일자를 확인하십시오.\n\n0000-00-00 은 올바른 날짜 형식이 아닙니다.\n유효한 날짜를 입력하십시오.";
                    }

                    MessageBox.Show(msg, "데이터 입력 실패");
                }
            }
        }

        /// <summary>
        /// Returns true or throws, never false. The checks run in order, so only the first problem
        /// is reported. Example: an end date of yesterday throws before price is looked at. An
        /// unparsable end date throws a conversion error that Start_Click maps to its end-date
        /// message.
        /// </summary>
        private bool CheckData(DataRow r)
        {
            if (Convert.ToDateTime(r["slave_reg_edate"]) < DateTime.Today)
            {
                throw new Exception(string.Format("{0}-{1} 의 판매종료일이 오늘 이전입니다. 종료일자를 확인해주시기 바랍니다.", r["site_code"], r["site_id"]));
            }

            // An empty int column holds DBNull, whose ToString is "", so a cleared price or stock
            // cell is caught here.
            if (r["site_sprice"].ToString() == "")
            {
                throw new Exception(string.Format("{0}-{1} 의 판매가는 필수입력값입니다. 판매가를 확인해주시기 바랍니다.", r["site_code"], r["site_id"]));
            }

            if (r["site_stock"].ToString() == "")
            {
                throw new Exception(string.Format("{0}-{1} 의 판매수량은 필수입력값입니다. 판매수량을 확인해주시기 바랍니다.", r["site_code"], r["site_id"]));
            }

            if (r["slave_reg_code"].ToString() == "")
            {
                throw new Exception(string.Format("{0}-{1} 의 사이트상품코드는 필수입력값입니다. 사이트상품코드를 확인해주시기 바랍니다.", r["site_code"], r["site_id"]));
            }

            return true;
        }

        /// <summary>
        /// Callback of the "보기" tool button. Returns true whenever a current row exists, even when
        /// it only shows the not-registered message, and false when there is none.
        /// </summary>
        public bool OpenProdPreviewWindow(string any)
        {
            Row r = grid.GetCurrentLastChildRow();

            if (r != null)
            {
                // Both the site code and the site product code are needed to build the product
                // page; sites never matched have an empty code.
                if (!string.IsNullOrEmpty(Convert.ToString(r["site_code2"])) && !string.IsNullOrEmpty(Convert.ToString(r["slave_reg_code"])))
                {
                    AppData.OpenProdPage(Convert.ToString(r["site_code2"]), Convert.ToString(r["slave_reg_code"]), Convert.ToString(r["site_id"]), Convert.ToString(r["slave_reg_code_sub"]));
                }
                else
                {
                    MessageBox.Show("아직 사이트에 등록된 적이 없는 상품 입니다.", "사이트 등록 확인");
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Colors rows by whether they can be edited: locked rows, node rows and cells in read-only
        /// columns are gray, all others black. Fixed header rows keep their default style.
        /// </summary>
        private void grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            if (e.Row < grid.Rows.Fixed) return;

            try
            {
                if (!grid.Rows[e.Row].AllowEditing)
                {
                    e.Style = grid.Styles["editOff"];
                    return;
                }

                if (grid.Rows[e.Row].IsNode || !grid.Cols[e.Col].AllowEditing)
                {
                    e.Style = grid.Styles["editOff"];
                }
                else
                {
                    e.Style = grid.Styles["editOn"];
                }
            }
            catch (Exception)
            {                
            }
        }

        /// <summary>
        /// Cancels any edit that starts on a node row so the group captions cannot be changed.
        /// </summary>
        private void grid_BeforeEdit(object sender, RowColEventArgs e)
        {
            var grid = sender as C1FlexGrid;
            if (e.Row < grid.Rows.Fixed) return;

            try
            {
                if (grid.Rows[e.Row].IsNode)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception)
            {                
            }
        }

        /// <summary>
        /// Marks an edited data cell with the Modified style. Header cells, tool button columns and
        /// node rows are left unmarked.
        /// </summary>
        private void grid_CellChanged(object sender, RowColEventArgs e)
        {
            try
            {
                if (e.Row < grid.Rows.Fixed || e.Col < grid.Cols.Fixed) return;
                if ((sender as C1FlexGrid).Cols[e.Col].Name.Contains("tool_")) return;
                if ((sender as C1FlexGrid).Rows[e.Row].IsNode) return;

                grid.SetCellStyle(e.Row, e.Col, grid.Styles["Modified"]);
            }
            catch (Exception)
            {                
            }
        }

        private void TabProdMatch_Load(object sender, EventArgs e)
        {
            AppData.SetFullHeight(this, false, 100);
        }

        /// <summary>
        /// Reloads from the database with code-matched rows unlocked or locked according to the new
        /// check state.
        /// </summary>
        private void checkBox1_CheckStateChanged(object sender, EventArgs e)
        {
            LoadData(checkBox1.Checked);
        }

        /// <summary>
        /// Releases the database connection before the designer components and then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m != null)
            {
                m.Dispose();
            }

            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
