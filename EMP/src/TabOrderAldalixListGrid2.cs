/*
 * Keeps a grid of orders, writes each row's aldalix_count and aldalix_state back to the order
 * table, and builds the SELECT used to reload the rows. Rows arrive one at a time through AddGrid,
 * which can also record each row's position in aldalix_dep; GetSQLByGrid narrows GetOrderSQLQuery
 * to the numbers currently in the grid. The isUpdate flag links the steps: AddGrid sets it,
 * SaveGrid asks to save only while it is set, and removeAll clears it along with every row except
 * the header at index 0. The parent control csf supplies the filter values, the state checkboxes
 * and the target for order selection. One lazily created BeatMysql connection serves the database
 * calls here.
 */
using CommonLib;
using C1.Win.C1FlexGrid;
using C1.Win.C1Ribbon;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

using System.Data;
using WatiN.Core;
using System.IO.Compression;
using EMP.Common;
using CommonData;
using System.Drawing.Imaging;
using System.Web;
using Renci.SshNet;
using System.Net.Json;
using EMPServer;


using System.Xml.XPath;
using System.ServiceModel;

using Yogesh.ExcelXml;
using Newtonsoft.Json;
using Microsoft.Office.Interop.Excel;
using NCalc;
using Yogesh.Extensions;
using RabbitMQ.Client;
using NPOI.SS.UserModel;
using FCKEditor;

namespace EMP
{
    public partial class TabOrderAldalixListGrid2 : UserControl, IPrintable
    {
        BeatMysql _m = null;

        /// <summary>
        /// Creates the connection on first access from the current user's connection settings and
        /// reuses it after that. If construction throws, the getter returns null and the next
        /// access tries again.
        /// </summary>
        private BeatMysql m
        {
            get
            {
                try
                {
                    if (_m == null)
                    {
                        _m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError);
                    }
                    return _m;
                }
                catch
                {
                }

                return null;
            }
        }

        public DMall Mall { get; set; }

        public DataSet CountDataSet;

        /// <summary>
        /// Starts with an empty handler, so raising the event never finds a null delegate.
        /// </summary>
        public event EventHandler OnAfterRefresh = (a, b) =>
        {

        };

        TabOrderAldalixList csf;
        /// <summary>
        /// Order number last passed to csf.SelectOrder. grid_AfterSelChange compares against it, so
        /// moving within the same order does not select it again.
        /// </summary>
        int CurrentPK;
        string site_code = "B956";
        DataSet newDS = new DataSet();
        Row CurrentRow = null;
        bool isNewWindowMode;
        /// <summary>
        /// Set when a row is added while csf.rcState3 is unchecked. SaveGrid offers to save only
        /// while it is set, and removeAll resets it.
        /// </summary>
        public bool isUpdate;

        public TabOrderAldalixListGrid2(TabOrderAldalixList csf)
        {
            if (this.DesignMode) return;
            InitializeComponent();
            CountDataSet = new DataSet();
            // The default site code is replaced with "686" only when the version string is exactly
            // "EMP START". GetOrderWhereSQL matches it as a suffix of site_code.
            if (AppData.User.ProgramVersion == "EMP START")
            {
                site_code = "686";
            }
            this.csf = csf;
            Init();



        }



        public void Init()
        {
            grid.InitGrid("TabOrderAldalixListGrid2", "number", false, true, false, null, OpenOrderDetailWindow, "", "", "", "", gridContextMenu, true);
            grid.SelectionMode = SelectionModeEnum.ListBox;
            // Tag is forced to 0 first, so SelectAllBT_Click takes its select branch. That keeps
            // the button text and the selection count in step with a select-all made on the grid
            // itself.
            grid.OnAfterSelectAll += (object sender, EventArgs e) => { SelectAllBT.Tag = 0; SelectAllBT_Click(SelectAllBT, null); };

            // Detaches the grid's own cell-change handler, so edits to cells here do not run it.
            grid.CellChanged -= grid.BeatGrid_CellChanged;
        }

        public void AddGrid(DataRow row,bool isdeliv)
        {
            // The leading empty string fills the first column, and the other values must follow
            // the grid's column order. The list ends with aldalix_state, the last column, which
            // the next line styles red. The new row lands at index Rows.Count - 1.
            grid.AddItem(new object[] {
                "",
                row["number"],
                row["ocode"],
                row["pname"],
                row["popt"],
                row["count"],
                row["aldalix_count"],
                row["aldalix_state"]});

            //배송 상태 강조
            grid.SetCellStyle(grid.Rows.Count - 1, grid.Cols.Count - 1, "Red");

            if (isdeliv)
            {
                // Stores the row's grid index in aldalix_dep, and GetOrderSQLQuery sorts by aldalix_dep,
                // so a reload reproduces the order rows were added. For example, the third order
                // added lands at index 3 and gets aldalix_dep=3.
                m.Execute(string.Format("update {0} set aldalix_dep={2} where number='{1}'", AppData.TB_Order, MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(row["number"])), (grid.Rows.Count - 1)), false, 1, 500);
            }
            

            // With rcState3 checked, these adds do not set isUpdate. SaveGrid then skips its save
            // prompt and only clears the grid.
            if(!csf.rcState3.Checked)
            isUpdate = true;
        }

        /// <summary>
        /// Scans every row, header included, and keeps the index of the last row whose number cell
        /// equals the given text. A result of 0, the header's index, means no match. For example,
        /// "11" at rows 1 and 4 gives 4.
        /// </summary>
        public int SearchRow(string number)
        {
            int rowno = 0;
            grid.Rows.Cast<Row>().ToList().ForEach(o =>
            {
                if (Convert.ToString(o["number"]).Equals(number))
                {
                    rowno = o.Index;
                }
            });

            return rowno;
        }


        public void RemoveRow(int gridno)
        {
            grid.RemoveItem(gridno);
        }
        public string GetOrderSQLQuery(SQLSelectType type, string SelectFlag, string AddOnWhere, string GroupBy)
        {
            string rt = "";
            try
            {
                string sql = "select {0} from {1} where {2} {3} {4} {5}";
                string query = "";
                string select = "";
                string from = "";
                string where = "";
                string order = "";
                string group = "";
                from = AppData.TB_Order;

                select = "*";

                where = "1";
                order = "";
                group = GroupBy;

                List<string> wh = new List<string>();

                SiteIdData siteIdData = new SiteIdData();
                where = GetOrderWhereSQL(type, isNewWindowMode, siteIdData, AddOnWhere, wh);
                // An empty clause becomes "1", so the WHERE is never blank. A "0" from a failure
                // in GetOrderWhereSQL passes through unchanged and matches no rows.
                if (String.IsNullOrEmpty(where)) where = "1";
                siteIdData.Dispose();

                order = @"ORDER BY aldalix_dep";

                
                // Only the two listed types produce a query. Any other type, or an exception,
                // leaves the result as "". The pieces are placed in this order: columns, table,
                // where, ORDER BY, then GroupBy.
                switch (type)
                {
                    case SQLSelectType.None페이징:
                        query = string.Format(sql, select, from, where, order, group, "");
                        break;

                    case SQLSelectType.EXPORT:
                        query = string.Format(sql, "*", from, where, order, group, "");                        
                        break;

                }
                rt = query;
            }
            catch (Exception err)
            {
            }
            return rt;
        }
        
        /// <summary>
        /// Builds the WHERE body by joining the conditions in wh with AND. Outside new-window mode
        /// it adds the site suffix, the date range, the optional shop and shop-code filters and a
        /// fixed state list. AddOnWhere is appended as given, so the caller must escape its values.
        /// With nothing gathered the result is "1", and any exception turns it into "0".
        /// </summary>
        string GetOrderWhereSQL(SQLSelectType type, bool isNewWindowMode, SiteIdData CurSiteIdData, string AddOnWhere, List<string> wh)
        {
            string result = "";
            try
            {
                if (!isNewWindowMode)
                {
                    wh.Add($"site_code like '%{site_code}'");

                    #region 주문일 , 주문상태
                    try
                    {                        
                        // The selected date-flag item's Tag names the date column. The range runs
                        // from 00:00:00 on the start date to 23:59:59 on the end date, so the same
                        // date in both pickers gives that whole day. If reading the controls
                        // throws, the range falls back to today on wdate.
                        wh.Add($"({((RibbonItem)csf.OrderDateFlag.SelectedItem).Tag.ToString()} between '{csf.OrderSdate.Value.ToString("yyyy-MM-dd")} 00:00:00' and '{csf.OrderEdate.Value.ToString("yyyy-MM-dd")} 23:59:59')");                        
                    }
                    catch
                    {
                        wh.Add($"(wdate between '{System.DateTime.Today.ToString("yyyy-MM-dd")} 00:00:00' and '{System.DateTime.Today.ToString("yyyy-MM-dd")} 23:59:59')");
                    }
                    #endregion


                    if (!String.IsNullOrEmpty(csf.rbShop.Text) && ((RibbonItem)csf.rbShop.SelectedItem).Tag.ToString() != "all")
                    {
                        // The Tag holds "code|id": for example, "A|7" gives site_code='A' and
                        // site_id='7'. A Tag with no '|' makes data[1] throw, and the outer catch
                        // then returns "0".
                        var data = ((RibbonItem)csf.rbShop.SelectedItem).Tag.ToString().Split('|');
                        wh.Add($"site_code='{MySql.Data.MySqlClient.MySqlHelper.EscapeString(data[0])}' and site_id='{MySql.Data.MySqlClient.MySqlHelper.EscapeString(data[1])}'");

                    }

                    if (!String.IsNullOrEmpty(csf.rbShopCode.Text))
                    {

                        wh.Add($"misc9='{MySql.Data.MySqlClient.MySqlHelper.EscapeString(csf.rbShopCode.Text)}'");
                    }

                    wh.Add("state in ('신규주문','주문확인','송장출력','송장입력','보류')");
                }

                if (!String.IsNullOrEmpty(AddOnWhere))
                {
                    wh.Add($"{AddOnWhere}");
                }

                result = wh.Count > 0 ? string.Join(" AND ", wh.ToArray()) : "1";
                wh = null;
            }
            catch (Exception err)
            {
                result = "0";
            }
            return result;
        }


        

        /// <summary>
        /// Limits the full filter to order numbers shown in the grid: the selected values when
        /// Selected is true, otherwise every row after the header. Each number is quoted and
        /// escaped, so 101 and 102 give number in ('101','102').
        /// </summary>
        public string GetSQLByGrid(bool Selected)
        {
            string result = "";
            if (Selected)
            {
                result = GetOrderSQLQuery(SQLSelectType.None페이징, "", string.Format("number in ({0})", string.Join(",", grid.GetSelected().Select(o=> QuoteSqlValue(Convert.ToString(o))).ToArray())), "");

            }
            else
            {
                result = GetOrderSQLQuery(SQLSelectType.None페이징, "", string.Format("number in ({0})", string.Join(",", grid.Rows.Cast<Row>().Where(o => o.Index > 0).Select(o => QuoteSqlValue(Convert.ToString(o["number"]))).ToArray())), "");

            }

            return result;
        }

        /// <summary>
        /// Escapes the value with MySqlHelper, which backslash-escapes quotes inside it, and wraps
        /// it in single quotes. Null becomes ''.
        /// </summary>
        private static string QuoteSqlValue(string value)
        {
            return "'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(value ?? "") + "'";
        }
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            if (grid.Rows.Count <= 0 )
            {
                MessageBox.Show("변경 내용이 없습니다.");
                return;
            }
            

            SaveGrid();
        }
        /// <summary>
        /// Writes each data row's count and state to the order table and logs each change in the CS
        /// table. It then clears the grid or, while a confirmation is declined, keeps it.
        /// </summary>
        public void SaveGrid()
        {
            try
            {
                // Row 0 is the header, so count is the number of data rows.
                int count = grid.Rows.Count - 1;

                if (count <= 0)
                {
                    return;
                }
                if( isUpdate && AppData.DoConfirm($"변경된 {count}건의 주문을 저장하시겠습니까?\r\n\r\n* 해당 바코드의 입고수량, 입고상태가 한꺼번에 처리됩니다."))
                {

                string state = "미출고";
                int scount = 0;
                Dictionary<string, string> data;
                Dictionary<string, string> log = new Dictionary<string, string>();
                log.Add("wdate", "__FUNC__NOW()");
                log.Add("wdate_ymd", "__FUNC__DATE_FORMAT(now(),'%Y%m%d')");

                log.Add("type", "SYSTEM");
                log.Add("wid", AppData.User.UserID);
                log.Add("pnumber", "");
                log.Add("msg", "");

                int cs = 0;

                // Walks from the last data row up to row 1. A row is skipped when its count does
                // not parse or its update fails. cs therefore counts only rows that were updated
                // and whose log insert did not throw.
                for (int i = count; i > 0; i--)
                {
                    try
                    {
                        data = new Dictionary<string, string>();

                        var row = grid.Rows[i];
                        scount = Convert.ToInt32(row["aldalix_count"]);

                        data.Add("aldalix_count", Convert.ToString(scount));

                        state = Convert.ToString(row["aldalix_state"]);
                        data.Add("aldalix_state", state);
                        if (!m.Update(AppData.TB_Order, data, string.Format("number='{0}'", MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(row["number"]))), false, 1, 500)) continue;

                        // The one log dictionary is reused for every row, so msg, pnumber and both
                        // date entries are overwritten before each insert.
                        log["msg"] = $"입고관리 작업으로 입고수량[{scount}],입고상태[{state}]가 변경되었습니다.";
                        log["pnumber"] = Convert.ToString(row["number"]);
                        log["wdate"] = "__FUNC__NOW()";
                        log["wdate_ymd"] = "__FUNC__DATE_FORMAT(now(),'%Y%m%d')";
                        m.Insert(AppData.TB_OrderCS, log, false);

                        cs++;
                    }
                    catch (Exception ee)
                    {

                    }

                }

                // With rcState1 checked, only the result is shown. Otherwise the user may go
                // straight on to invoice printing, and btDH2's Tag becomes the delivery name. That
                // call runs before removeAll, so the print dialog still sees the saved rows.
                if( csf.rcState1.Checked)
                {
                    MessageBox.Show($"{cs}건의 자료가 성공적으로 변경되었습니다.");
                }
                    else if ( AppData.DoConfirm($"{cs}건의 자료가 성공적으로 변경되었습니다.\r\n\r\n현재 스캔순서로 대한통운 송장출력을 진행하시겠습니까? "))
                {
                    btDH2_Click(btDH2, null);
                }

                }
                else if (isUpdate)
                {
                    // Declined: the scanned rows are not saved yet, so they stay in the grid.
                    return;
                }
                // Runs after the save, and also when isUpdate was false (nothing to save). The
                // grid is emptied down to the header either way.
                removeAll();
            }
            catch (Exception ee)
            {
                MessageBox.Show("처리 중 오류가 발생했습니다.\n잠시 후 다시 시도하여 주십시오.", "처리오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }

        public void removeAll()
        {
            // Keeps row 0, the header, and removes every row after it.
            if (grid.Rows.Count > 1)
            {
                grid.Rows.RemoveRange(1, grid.Rows.Count - 1);
            }
            isUpdate = false;
        }

        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            int count = grid.Rows.Selected.Count;


            if (count <= 0)
            {
                MessageBox.Show("삭제하실 주문을 선택하십시오.", "주문 선택");
                return;
            }

            if ( AppData.DoConfirm($"선택하신 {count}건의 입고진행중인 주문을 삭제하시겠습니까?"))
            {
                try
                {
                    // Goes from the last selected row to the first, so removing a row does not
                    // shift the positions of selected rows still to be handled. Each number is
                    // passed to csf.grid.UpdateCount with 0 before its row is removed. An
                    // exception ends the loop without the success message.
                    for (int i = count - 1; i >= 0; i--)
                    {
                        csf.grid.UpdateCount(Convert.ToString( grid.Rows.Selected[i]["number"]), 0);
                        grid.Rows.Remove((grid.Rows.Selected[i]).Index);
                    }

                    MessageBox.Show($" {count}건의 자료가 성공적으로 삭제되었습니다.");
                }
                catch (Exception err)
                {

                }
            }
        }




        private void grid_AfterSelChange(object sender, RangeEventArgs e)
        {
            try
            {

                // The selection work runs on a separate thread, whose apartment state comes from
                // Program.DefState. It is skipped while grid.selLoading is set, and also when the
                // number is 0 or less or equals CurrentPK. A non-numeric number throws and is
                // swallowed.
                Thread th = new Thread((ThreadStart)(() =>
                {
                    try
                    {
                        if (!grid.selLoading)
                        {
                            this.CurrentRow = BeatGridUtils.GetCurrentLastChildRow(this.grid);
                            if (this.CurrentRow != null)
                            {
                                var pk = Convert.ToInt32(this.CurrentRow["number"]);
                                if (pk <= 0) return;
                                if (pk == this.CurrentPK)
                                {
                                    return;
                                }
                                this.CurrentPK = pk;

                                if (!isNewWindowMode)
                                {
                                    this.csf.SelectOrder(this.CurrentPK);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }));

                th.SetApartmentState(Program.DefState);
                th.Start();

            }
            catch (Exception ex)
            {
            }
        }
        private void SelectAllBT_Click(object sender, EventArgs e)
        {
            var bt = sender as ToolStripItem;
            // Tag holds the toggle state: 0 means the next click selects all, 1 means it clears
            // the selection. The button text and the main form's count text follow the state.
            if (Convert.ToInt16(bt.Tag) == 0)
            {
                bt.Tag = 1;
                grid.SelectAll();
                bt.Text = "선택해제";
                Program.mf.SetSelectDataCntText($" 총 {grid.GetSelectedRowCount()} 개 선택됨");
            }
            else
            {
                bt.Tag = 0;
                grid.UnSelectAll();
                bt.Text = "전체선택";
                Program.mf.SetSelectDataCntText("");
            }
        }

        
        /// <summary>
        /// The pk argument is not read: the order comes from the grid's current row. Every number
        /// in the grid is passed to the detail window along with it. Returns false only when that
        /// row's number is empty, and returns true after a caught exception too.
        /// </summary>
        public bool OpenOrderDetailWindow(string pk)
        {
            try
            {

                string oid = Convert.ToString(this.grid.Rows[this.grid.Row]["number"]);
                if (string.IsNullOrEmpty(oid))
                {
                    return false;
                }
                var pks = BeatGridUtils.GetGridPksToArray(grid, "number", false);
                TabOrderDetailNewWindow order = new TabOrderDetailNewWindow(oid, pks.ToList(), false);
                order.Show();
                return true;
            }
            catch (Exception ex)
            {
            }
            return true;
        }
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            OpenOrderDetailWindow("");
        }

        /// <summary>
        /// Maps each order number to its aldalix_count, skipping the row whose number cell reads
        /// "바코드". Every other number must parse as an integer, and a repeated number makes
        /// Dictionary.Add throw.
        /// </summary>
        public Dictionary<int, int> GetAldalixCount()
        {
            Dictionary<int, int> data = new Dictionary<int, int>();

            grid.Rows.Cast<Row>().ToList().ForEach(o => {
                if(Convert.ToString(o["number"]).Equals("바코드"))
                {
                }
                else
                {
                    data.Add(Convert.ToInt32(o["number"]), Convert.ToInt32(o["aldalix_count"]));
                }
            });

            return data;
        }

        
        private void btDH2_Click(object sender, EventArgs e)
        {
            // Needs at least one data row beyond the header.
            if (grid.Rows.Count <= 1)
            {
                MessageBox.Show("출력할 자료가 없습니다.", "자료 없음");
                return;
            }
            try
            {
                // The sender's Tag names the delivery company and is stored globally in
                // AppData.UseDeliverName. For "CJ대한통운" without AppData.UseDaeHanTongWoon, the user
                // is only offered the application page and the method returns.
                AppData.UseDeliverName = (sender as ToolStripItem).Tag.ToString();
                if (AppData.UseDeliverName.Equals("CJ대한통운") && !AppData.UseDaeHanTongWoon)
                {
                    if (AppData.DoConfirm("CJ대한통운 송장발행 기능은 사전 신청이 필요한 서비스 입니다. (무료)\r\n지금 자세히 알아보시겠습니까?"))
                    {
                        AppData.OpenWebInn("APPLYDELIVERY", true);
                    }
                    return;
                }


                using (TabOrderDHForm form = new TabOrderDHForm(this))
                {
                    form.StartPosition = FormStartPosition.CenterParent;
                    form.MinimizeBox = false;
                    form.MaximizeBox = false;
                    form.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
                    form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;

                    // The dialog receives this control and shows the selected count and the count
                    // of data rows. It starts with all rows chosen.
                    form.RDSel1.Text = $"선택한자료 ({grid.GetSelectedRowCount()})건";
                    form.RDSel2.Text = $"전체자료 ({(grid.Rows.Count - 1)})건";
                    form.RDSel2.Checked = true;
                    form.ShowDialog(this);
                }
            }
            catch
            {
            }
        }



        /// <summary>
        /// Releases the connection and the count data set before the designer components and the
        /// base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m != null) m.Dispose();
            if (CountDataSet != null) CountDataSet.Dispose();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
