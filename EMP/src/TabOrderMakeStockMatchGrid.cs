/*
 * Shows the rows of the table named by AppData.TB_ShopOptInven in a paged BeatGrid, with a
 * toolstrip for paging, select all, Excel export, delete, refresh and adding new entries.
 * RefreshGrid builds a paged SELECT through GetOrderSQLQuery. That method first runs a count query
 * to set TotalData, TotalPage and a clamped NowPage, then adds a LIMIT clause. GetOrderCSWhereSQL
 * supplies the filter from the user's malls, CurSiteIdDataList and the parent form's search box.
 * After the grid refreshes, SetGridUI writes the page state back into the toolstrip with Loading
 * raised, so the page combo's handlers do not start another refresh. RefreshCounter runs a grouped
 * count on a background thread into CountDataSet, and query building and refresh both read
 * parentForm.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using CommonData;
using CommonLib;

namespace EMP
{
    public class TabOrderMakeStockMatchGrid : UserControl, IPrintable
    {
        private BeatMysql _m = null;

        /// <summary>
        /// Creates the helper on first access from the user's production connection. If
        /// construction throws, it returns null and the next access tries again.
        /// </summary>
        private BeatMysql m
        {
            get
            {
                try
                {
                    if (_m == null) _m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError);
                    return _m;
                }
                catch { }
                return null;
            }
        }

        /// <summary>
        /// Filled by RefreshCounter into the table "tree_site_id", with one row per
        /// site_code/site_id pair.
        /// </summary>
        public DataSet CountDataSet;
        public TabOrderMakeStockMatchListForm parentForm;

        DataSet newDS = new DataSet();

        private List<SiteIdData> _CurSiteIdDataList;
        /// <summary>
        /// Assigning this list is how a site filter is applied: the setter calls RefreshGrid
        /// straight away.
        /// </summary>
        public List<SiteIdData> CurSiteIdDataList
        {
            get
            {
                return _CurSiteIdDataList;
            }
            set
            {
                _CurSiteIdDataList = value;
                RefreshGrid();
            }
        }

        /// <summary>
        /// Re-entry guard. RefreshGrid returns early while it is set, and SetGridUI raises it while
        /// rewriting the pager so LBNow_Leave does not refresh.
        /// </summary>
        private bool Loading;
        /// <summary>
        /// NowPage, PageLimit and TotalPage are set only in the paging branch of GetOrderSQLQuery,
        /// then read back by SetGridUI and LBNow_Leave.
        /// </summary>
        private int NowPage;
        private int PageLimit;
        /// <summary>
        /// Row count from the latest paged count query; the Excel button refuses to open when it is
        /// 0.
        /// </summary>
        public int TotalData;
        private int TotalPage;

        /// <summary>
        /// Number of the last row reported by grid_AfterSelChange, kept so repeated selections of
        /// the same row are ignored.
        /// </summary>
        private int CurrentPK;
        private Row CurrentRow;
        /// <summary>
        /// Makes RefreshCounter skip a run while an earlier one is still filling CountDataSet.
        /// </summary>
        private bool _RunningSetDataCounter = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton BTNext;
        private System.Windows.Forms.ToolStripLabel LBTotal;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripComboBox LBNow;
        private System.Windows.Forms.ToolStripButton BTPrev;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripComboBox LBPerPage;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripButton SelectAllBT;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        public System.Windows.Forms.ToolStripButton toolStripButton10;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton gridNewBtn;
        private BeatGrid grid;

        public TabOrderMakeStockMatchGrid()
        {
            if (this.DesignMode) return;
            InitializeComponent();
            CountDataSet = new DataSet();
        }

        public void Init()
        {
            // Sets up the grid under this layout name with "number" and OpenOrderDetailWindow as
            // the open callback; the remaining arguments are specific to BeatGrid.
            grid.InitGrid("TabOrderStockMatchGrid", "number", false, true, false, null, OpenOrderDetailWindow, "", "", "", "opt_name");
            grid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            {
                grid.AddButtons(new BeatGridToolButton("tool_edit", "수정", OpenOrderDetailWindow));
                grid.Tree.Style = TreeStyleFlags.CompleteLeaf;
                grid.Tree.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                grid.OnNeedRefresh += (s, e) => { RefreshGrid(); };
                // A new sort goes back to page 1 so the LIMIT offset restarts.
                grid.OnBeforeSorting += (s, e) => { LBNow.Text = "1"; };
                // Tag is forced to 0 first so SelectAllBT_Click takes its select branch, and the
                // button then reads 선택해제.
                grid.OnAfterSelectAll += (s, e) => { SelectAllBT.Tag = 0; SelectAllBT_Click(SelectAllBT, null); };
                // Runs after every grid refresh, so the pager always reflects the counts from the
                // query just run.
                grid.OnAfterRefresh += (s, e) => { SetGridUI(); };

                LBPerPage.Items.Clear();
                LBPerPage.Items.AddRange(new object[] { "2", "20", "30", "50", "100", "200", "300", "400", "500" });

                try
                {
                    // Restores the saved page size, defaulting to 20. A selection change here
                    // raises LBPerPage_SelectedIndexChanged, which refreshes and saves it again.
                    LBPerPage.SelectedItem = Convert.ToString(grid.LoadGridPageNum(20));
                }
                catch (Exception)
                {
                    LBPerPage.SelectedIndex = 0;
                }

                grid.OnSelectAllButtonModeChanged += (s11, e11) =>
                {
                    // The grid reports the text the button should show. "전체선택" means the next
                    // click selects, so the Tag becomes 0, and any other text makes it 1.
                    SelectAllBT.Tag = (Convert.ToString(s11) == "전체선택") ? 0 : 1;
                    SelectAllBT.Text = Convert.ToString(s11);
                };
            }
        }

        public void RefreshGrid()
        {
            if (Loading) return;

            this.InvokeAsync(c =>
            {
                Loading = true;
                try
                {
                    // Offset used for row numbering, taken from the typed page before
                    // GetOrderSQLQuery clamps it. For example, page 3 at 20 per page gives 40.
                    grid.StartRowNumber = (Convert.ToInt32(LBNow.Text) - 1) * Convert.ToInt32(LBPerPage.Text);
                    grid.RefreshGrid(m, GetOrderSQLQuery(SQLSelectType.페이징), AppData.TB_ShopOptInven, "");
                    // Any failure is swallowed, and finally clears Loading so later refreshes can
                    // run.
                    parentForm.SetDataCounter();
                }
                catch { }
                finally
                {
                    Loading = false;
                }
            });
        }

        public string GetOrderSQLQuery(SQLSelectType type, string SearchType = "", string AddOnWhere = "", string GroupBy = "")
        {
            string sf = "";
            string rs = "";
            string wv = "";
            string tb = "";
            string co = "";
            string od = "";
            string lm = "";
            string gr = "";

            try
            {
                // Placeholders are columns, table, where, order, group and limit, in that order.
                sf = @"select {0} from {1} where {2} {3} {4} {5}";
                tb = AppData.TB_ShopOptInven;
                co = "number, wdate, wid, site_code, site_id, master_code, opt_name";
                wv = "1";
                od = "";
                lm = "";
                gr = GroupBy;

                var wh = new List<string>();
                {
                    // An empty filter becomes "1", so the query reads as "where 1" and matches
                    // every row.
                    wv = GetOrderCSWhereSQL(type, false, CurSiteIdDataList, AddOnWhere, wh);
                    if (string.IsNullOrEmpty(wv)) wv = "1";

                    od = "ORDER BY number desc";

                    switch (type)
                    {
                        // The full filtered list with the listed columns and no LIMIT, as used by
                        // GetSQLByGrid.
                        case SQLSelectType.None페이징:
                            rs = string.Format(sf, co, tb, wv, od, gr, "");
                            break;

                        case SQLSelectType.EXPORT:
                            // Every column of the filtered rows.
                            rs = string.Format(sf, "*", tb, wv, od, gr, "");
                            break;

                        case SQLSelectType.카운팅:
                        case SQLSelectType.카운팅_셀렉트:
                            // SearchType is the select list itself, for example a count plus a
                            // site key, with no ORDER BY so the GROUP BY follows the WHERE clause
                            // directly.
                            rs = string.Format(sf, SearchType, tb, wv, "", gr, "");
                            break;
                        case SQLSelectType.페이징:
                        default:
                            NowPage = Convert.ToInt32(LBNow.Text);
                            PageLimit = Convert.ToInt32(LBPerPage.SelectedItem);
                            // A page size of 0 falls back to 20 so the division below never
                            // divides by zero.
                            int pl = (PageLimit > 0) ? PageLimit : 20;
                            rs = string.Format(sf, "count(*)", tb, wv, "", "", "");
                            TotalData = m.SelectCountQuery(rs);
                            // Example: with 45 rows at 20 per page, the ceiling gives 3 pages. A
                            // requested page of 5 is clamped to 3, which gives "limit 40,20". With
                            // 0 rows, TotalPage becomes 1 and the clause is "limit 0,20".
                            TotalPage = (int)Math.Ceiling(Convert.ToDouble(TotalData) / Convert.ToDouble(pl));
                            if (TotalPage < 1) TotalPage = 1; if (NowPage < 1) NowPage = 1;
                            if (NowPage > TotalPage) NowPage = TotalPage;
                            lm = string.Format(@"limit {0},{1}", (NowPage - 1) * pl, pl);
                            rs = string.Format(sf, co, tb, wv, od, gr, lm);
                            break;
                    }
                }
            }
            catch (Exception)
            {

            }
            // On an exception this returns whatever rs held at that point, possibly "".
            return rs;
        }

        /// <summary>
        /// Escapes a value's string form for use inside single quotes in the SQL built below.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(value));
        }
        
        /// <summary>
        /// Joins each collected condition with AND. When isNewWindowMode is true, only AddOnWhere
        /// is used. The CurSiteIdDataList parameter shadows the property of the same name.
        /// </summary>
        string GetOrderCSWhereSQL(SQLSelectType type, bool isNewWindowMode, List<SiteIdData> CurSiteIdDataList, string AddOnWhere, List<string> wh)
        {
            string wv = "";
            try
            {
                if (!isNewWindowMode)
                {
                    try
                    {
                        string[] users = AppData.User.Malls.Select(o => string.Format("('{0}','{1}')", EscapeSql(o.Code), EscapeSql(o.ID))).ToArray();
                        // Limits rows to the user's own mall code/ID pairs, plus site_code A999.
                        // Example: one mall ('X','a') gives "((site_code,site_id) IN (('X','a'))
                        // OR site_code='A999')". With no malls, this is only "(site_code='A999')".
                        wh.Add(string.Format("({0}site_code='A999')", (users.Length > 0 ? "(site_code,site_id) IN (" + string.Join(",", users) + ") OR " : "")));
                    }
                    catch (Exception)
                    {

                    }

                    // Counting queries skip the site selection, so the per-site counts cover all
                    // of the user's sites.
                    if (type != SQLSelectType.카운팅_셀렉트 && type != SQLSelectType.카운팅)
                    {
                        // The selection is applied only when the list is non-empty and no entry
                        // has mode Sitecode. An All entry matches by site_code alone, and any
                        // other entry matches code and ID, with entries ORed together.
                        if ((CurSiteIdDataList.Any(o => o.mode == SiteIdMode.Sitecode) == false) && CurSiteIdDataList.Count > 0)
                        {
                            wh.Add(string.Format("({0})", string.Join(" or ", CurSiteIdDataList.Select(CurSiteIdData => string.Format(@"(site_code = '{0}'{1})", EscapeSql(CurSiteIdData.site_code), CurSiteIdData.mode == SiteIdMode.All ? "" : string.Format(" and site_id = '{0}'", EscapeSql(CurSiteIdData.site_id)))).ToArray())));
                        }
                    }

                    if (!string.IsNullOrEmpty(parentForm.SearchText.Text.Trim()))
                    {
                        // The selected option's Tag holds one or more comma-separated column names
                        // to search.
                        string sepOption = parentForm.SearchType_ComboBox.SelectedOption.Tag.ToString();
                        string sepValue = parentForm.SearchText.Text.Trim();

                        List<string> wh2 = new List<string>();
                        var ff = new string[0];
                        // "all" searches the union of every other option's columns, with
                        // duplicates removed.
                        if (sepOption == "all")
                        {
                            var aws = new List<string>();
                            foreach (C1.Win.C1InputPanel.InputOption v in parentForm.SearchType_ComboBox.Items)
                            {
                                if (v.Tag.ToString() == "all") continue;
                                aws.AddRange(v.Tag.ToString().Split(','));
                            }
                            ff = aws.Distinct().ToArray();
                        }
                        else ff = sepOption.Split(',');

                        if (ff.Length > 0)
                        {
                            foreach (string f in ff)
                            {
                                // Each column gets a LIKE '%text%' test, and the tests are ORed so
                                // a match in any column keeps the row. The search text is escaped,
                                // while the column names are inserted as they stand.
                                wh2.Add(string.Format(@"{0} like '%{1}%'", f, MySql.Data.MySqlClient.MySqlHelper.EscapeString(sepValue)));
                            }

                            if (wh2.Count > 0)
                            {
                                wh.Add(@"(" + string.Join(" OR ", wh2.ToArray()) + @")");
                            }
                        }
                        wh2 = null;
                        ff = null;
                    }
                }

                if (!string.IsNullOrEmpty(AddOnWhere))
                {
                    // Appended as-is; GetSQLByGrid passes a "number in (...)" list here.
                    wh.Add(AddOnWhere);
                }

                wv = (wh.Count > 0) ? string.Join(" AND ", wh.ToArray()) : "1";
                wh = null;
            }
            catch (Exception)
            {

            }
            // If anything above throws, this returns an empty string, which GetOrderSQLQuery
            // replaces with "1".
            return wv;
        }

        public string GetSQLByGrid(bool Selected)
        {
            string rs;
            if (Selected)
            {
                // Limits the unpaged query to the "number" values the grid reports as selected.
                rs = GetOrderSQLQuery(SQLSelectType.None페이징, "", $@"number in ({ string.Join(@",", grid.GetSelected().Select(o => @Convert.ToString(o)).ToArray())})");
            }
            else
            {
                rs = GetOrderSQLQuery(SQLSelectType.None페이징, "", "");
            }

            return rs;
        }

        public void RefreshCounter(Action a1)
        {
            // Runs on its own thread. If a run is already active, this one exits without calling
            // a1.
            var thread = new Thread(new ThreadStart(() => {
                try
                {
                    if (_RunningSetDataCounter) return;
                    _RunningSetDataCounter = true;
                    try
                    {
                        // Counts rows per site, keyed as "code/id" in the column fullcode;
                        // GetOrderCSWhereSQL leaves the site selection out of counting queries.
                        string wcnt = GetOrderSQLQuery(SQLSelectType.카운팅, "count(*) as cnt, concat(site_code, '/', site_id) as fullcode", "", "group by site_code, site_id");
                        // Old rows are cleared first so the table holds only this run's counts
                        // after the fill.
                        if (CountDataSet.Tables.Contains("tree_site_id")) CountDataSet.Tables["tree_site_id"].Rows.Clear();
                        m.FillDataSet(wcnt, "tree_site_id", CountDataSet, false, true);
                        // The callback runs on this background thread, and only after a fill that
                        // did not throw.
                        a1();
                    }
                    catch { }
                    finally
                    {
                        _RunningSetDataCounter = false;
                    }
                }
                catch { }
            }));
            thread.SetApartmentState(Program.DefState);
            thread.Start();
        }

        public void SetSort(string order, SortOrder od, bool InitScrollBar)
        {
            grid.SetSort(order, od, InitScrollBar);
        }

        /// <summary>
        /// Rewrites the pager from the latest counts. It clamps the page, enables Prev/Next at the
        /// ends, and lists about 20 pages on either side of the current one, plus the first and
        /// last pages.
        /// </summary>
        private void SetGridUI()
        {
            Loading = true;
            LBTotal.Text = Convert.ToString(TotalPage);
            LBNow.Text = Convert.ToString(NowPage);
            int nn = Convert.ToInt32(LBNow.Text == "" ? "1" : LBNow.Text);
            int tp = Convert.ToInt32(LBTotal.Text == "" ? "1" : LBTotal.Text);

            if (nn < 1) LBNow.Text = "1";
            if (nn > tp) LBNow.Text = tp.ToString();

            BTPrev.Enabled = !(nn == 1);
            BTNext.Enabled = !(nn == tp);

            NowPage = Convert.ToInt32(LBNow.Text);

            int amax = 0, amin = 0, amin2 = 0;
            // The window shifts when it hits an edge. Example: page 5 of 100 gives amax 15 and
            // amin2 1, and the list is 1..39 followed by 100.
            if (NowPage - 20 < 1) amax = ((NowPage - 20) * -1);
            if (NowPage + 20 + amax > TotalPage) amin = NowPage + 20 + amax - TotalPage;
            // Example: page 90 of 100 gives amin 10 and amin2 60, and the list is 1, 60..99, 100.
            amin2 = (NowPage - 20 - amin) < 1 ? 1 : (NowPage - 20 - amin);
            amin = ((NowPage + 20 + amax) > TotalPage) ? TotalPage : (NowPage + 20 + amax);

            LBNow.Items.Clear();
            if (amin2 != 1) LBNow.Items.Add("1");
            for (int i = amin2; i < amin; i++) LBNow.Items.Add(i.ToString());
            LBNow.Items.Add(TotalPage.ToString());

            // Cleared only after LBNow has been rebuilt, so the item and text changes above cannot
            // trigger LBNow_Leave refreshes.
            Loading = false;
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            try
            {
                // Only changes LBNow's text; the page is read from that text on the next
                // RefreshGrid.
                LBNow.Text = (Convert.ToInt32(LBNow.Text) + 1).ToString();
            }
            catch (Exception) { }
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            try
            {
                LBNow.Text = (Convert.ToInt32(LBNow.Text) - 1).ToString();
            }
            catch (Exception) { }
        }

        private void LBPerPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Uses the sender's text because GetOrderSQLQuery reads the size from
                // LBPerPage.SelectedItem when the grid refreshes.
                ToolStripItem iss = (ToolStripItem)sender;
                try
                {
                    int cs = Convert.ToInt32(iss.Text);
                    if (cs < 20) cs = 20;
                    if (cs > 500) cs = 500;
                    RefreshGrid();
                }
                catch (Exception)
                {
                    // Text that is not a number is reset to "20" before the size is saved.
                    iss.Text = "20";
                }
                // Stores the size under the grid so Init can restore it next time.
                grid.SaveGridPageNum(Convert.ToInt32(iss.Text));
                this.ActiveControl = grid;
            }
            catch { }
        }

        private void LBNow_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits a typed page the same way leaving the box does.
            if (e.KeyCode == Keys.Return) LBNow_Leave(sender, null);
        }

        /// <summary>
        /// Also wired to SelectedIndexChanged. It refreshes only when the page differs from NowPage
        /// and no load is running, while text that is not a number goes back to "1" without a
        /// refresh.
        /// </summary>
        private void LBNow_Leave(object sender, EventArgs e)
        {
            ToolStripItem iss = (ToolStripItem)sender;
            try
            {
                int cs = Convert.ToInt32(iss.Text);
                if (cs < 1) cs = 1;
                if (cs > TotalPage) cs = TotalPage;
                if (NowPage != cs && !Loading) RefreshGrid();
            }
            catch (Exception)
            {
                iss.Text = "1";
            }
            finally
            {
                LBNow.Text = iss.Text;
            }
        }

        private void grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            C1FlexGrid grd = (sender as C1FlexGrid);
            try
            {
                if (e.Row >= grd.Rows.Fixed)
                {
                    string SC = grd.Cols[e.Col].Name;
                    if (SC == "site_code")
                    {
                        // Shows the site name from AppData.GetSiteName in place of the raw code;
                        // only the drawn text changes, not the cell value.
                        e.Text = AppData.GetSiteName(e.Text);
                    }
                }
            }
            catch { }
        }

        private void grid_AfterSubtotal(object sender, SubtotalEventArgs e)
        {
        }

        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            // Deletes by the "number" of each selected leaf row, after confirming the count. The
            // grid refreshes and reports success only when shopOptInvenDelete returns true.
            var delitems = GetSelected("number");
            if (delitems.Length == 0)
            {
                MessageBox.Show(@"삭제하실 데이터를 선택하십시오.", @"매칭 규칙 선택");
                return;
            }

            var sels = delitems.Length;
            if (AppData.DoConfirm(string.Format("선택하신 {0}건의 매칭 규칙을 정말로 삭제하시겠습니까?\r\n\r\n* 삭제 후 복구가 불가능 합니다.", sels)))
            {
                try
                {
                    // The selection is read again after the confirmation dialog closes.
                    var ss = GetSelected("number");
                    if (OrderStockProcess.shopOptInvenDelete(m, ss))
                    {
                        RefreshGrid();
                        MessageBox.Show(string.Format(" {0}건의 자료가 성공적으로 삭제되었습니다.", sels));
                    }
                }
                catch (Exception) { }
            }
        }

        private string[] GetSelected(string Field)
        {
            List<string> odnos = new List<string>();
            try
            {
                // A missing column throws here, and the catch returns an empty array.
                int ixx = grid.Cols[Field].Index;
                for (int i = grid.Rows.Fixed; i <= grid.Rows.Count - 1; i++)
                {
                    // Node rows are skipped, so only data rows are collected.
                    if (grid.IsCellSelected(i, ixx) && !grid.Rows[i].IsNode)
                    {
                        string upk = Convert.ToString(grid[i, Field]);
                        // "number" values are kept as found, while values of any other field are
                        // de-duplicated.
                        if (Field == "number")
                        {
                            if (!string.IsNullOrEmpty(upk)) odnos.Add(upk);
                        }
                        else
                        {
                            if (!odnos.Contains(upk) && !string.IsNullOrEmpty(upk)) odnos.Add(upk);
                        }
                    }
                }
            }
            catch (Exception) { }
            return odnos.ToArray();
        }

        private void grid_AfterSelChange(object sender, RangeEventArgs e)
        {
            try
            {
                // Records the number of the current last child row on a background thread. It does
                // nothing while grid.selLoading is set, and ignores numbers that are not positive
                // or that repeat.
                Thread td = new Thread(new ThreadStart(() =>
                {
                    try
                    {
                        if (!grid.selLoading)
                        {
                            CurrentRow = BeatGridUtils.GetCurrentLastChildRow(grid);
                            if (CurrentRow != null)
                            {
                                int nwPK = Convert.ToInt32(CurrentRow["number"]);
                                if (nwPK <= 0) return;
                                if (nwPK == CurrentPK) return;
                                CurrentPK = nwPK;
                            }
                        }
                    }
                    catch (Exception) { }
                }));
                td.SetApartmentState(Program.DefState);
                td.Start();
            }
            catch (Exception) { }
        }

        private void SelectAllBT_Click(object sender, EventArgs e)
        {
            var tsi = (sender as ToolStripItem);
            // The designer sets Tag to the string "0" and the code sets it to ints;
            // Convert.ToInt16 reads both.
            if (Convert.ToInt16(tsi.Tag) == 0)
            {
                tsi.Tag = 1;
                grid.SelectAll();
                tsi.Text = "선택해제";
            }
            else
            {
                tsi.Tag = 0;
                grid.UnSelectAll();
                tsi.Text = "전체선택";
            }
        }

        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            // TotalData comes from the last paged count, so it reflects the current filter.
            if (TotalData == 0)
            {
                MessageBox.Show(@"EXCEL로 다운로드할 자료가 없습니다.", @"자료 없음");
                return;
            }
            using (var form = new TabOrderMakeStockMatchExcelForm(this))
            {
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.SizeGripStyle = SizeGripStyle.Hide;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.RDSel1.Text = string.Format(@"선택한자료 ({0})건", grid.GetSelectedRowCount());
                form.RDSel2.Text = string.Format(@"전체자료 ({0})건", TotalData.ToString());
                // Preselects "selected rows" when the grid has a selection, and "all rows"
                // otherwise.
                if (grid.GetSelectedRowCount() > 0) form.RDSel1.Checked = true; else form.RDSel2.Checked = true;
                form.ShowDialog(this);
                // Reloads once the modal export dialog closes.
                RefreshGrid();
            }
        }

        /// <summary>
        /// 매칭 규칙 편집창 열기
        /// </summary>
        /// <param name="pk">매칭 규칙 No</param>
        public bool OpenOrderDetailWindow(string pk)
        {
            try
            {
                // Opens a non-modal edit window owned by this control; an empty pk is passed by
                // the add button. Both paths return true, including after an exception.
                var a1 = new TabOrderMakeStockMatchEditForm(this, pk);
                a1.Show(this);
                return true;
            }
            catch (Exception) { }
            return true;
        }

        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            RefreshGrid();
        }

        private void gridNewBtn_Click(object sender, EventArgs e)
        {
            OpenOrderDetailWindow("");
        }

        protected override void Dispose(bool disposing)
        {
            // The helper and CountDataSet are disposed whatever the value of disposing, and the
            // designer components only when disposing is true.
            if (m != null) m.Dispose();
            if (CountDataSet != null) CountDataSet.Dispose();
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid is set to OwnerDraw so grid_OwnerDrawCell can replace site
        /// codes, and the pager items are right-aligned in the reverse of their display order.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabOrderMakeStockMatchGrid));
            this.panel3 = new System.Windows.Forms.Panel();
            this.grid = new BeatGrid();
            this.panel2 = new System.Windows.Forms.Panel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.BTNext = new System.Windows.Forms.ToolStripButton();
            this.LBTotal = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.LBNow = new System.Windows.Forms.ToolStripComboBox();
            this.BTPrev = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.LBPerPage = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.SelectAllBT = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.gridNewBtn = new System.Windows.Forms.ToolStripButton();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Window;
            this.panel3.Controls.Add(this.grid);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 26);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(800, 440);
            this.panel3.TabIndex = 15;
            // 
            // grid
            // 
            this.grid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grid.AllowEditing = false;
            this.grid.AutoResize = true;
            this.grid.BackColor = System.Drawing.Color.Transparent;
            this.grid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.grid.DropMode = C1.Win.C1FlexGrid.DropModeEnum.Manual;
            this.grid.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)(95));
            this.grid.Font = new System.Drawing.Font("돋움", 9F);
            this.grid.ForeColor = System.Drawing.Color.Black;
            this.grid.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.PrimaryKeyFieldName = null;
            this.grid.Rows.Count = 1;
            this.grid.Rows.DefaultSize = 20;
            this.grid.Size = new System.Drawing.Size(800, 440);
            this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
            this.grid.TabIndex = 14;
            this.grid.Tag = "";
            this.grid.visited = ((System.Collections.Generic.Dictionary<string, System.Collections.Queue>)(resources.GetObject("grid.visited")));
            this.grid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.grid_AfterSelChange);
            this.grid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.grid_OwnerDrawCell);
            this.grid.AfterSubtotal += new C1.Win.C1FlexGrid.SubtotalEventHandler(this.grid_AfterSubtotal);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Black;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 25);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(800, 1);
            this.panel2.TabIndex = 13;
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.toolStrip2.Font = new System.Drawing.Font("돋움", 9F);
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BTNext,
            this.LBTotal,
            this.toolStripLabel4,
            this.LBNow,
            this.BTPrev,
            this.toolStripSeparator7,
            this.LBPerPage,
            this.toolStripLabel5,
            this.SelectAllBT,
            this.toolStripSeparator8,
            this.toolStripButton8,
            this.toolStripSeparator1,
            this.toolStripButton10,
            this.toolStripSeparator3,
            this.toolStripButton9,
            this.toolStripSeparator2,
            this.gridNewBtn});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(800, 25);
            this.toolStrip2.TabIndex = 16;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // BTNext
            // 
            this.BTNext.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.BTNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BTNext.Image = Properties.Resources.화살표_라이트;
            this.BTNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BTNext.Name = "BTNext";
            this.BTNext.Size = new System.Drawing.Size(23, 22);
            this.BTNext.Text = "다음";
            this.BTNext.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // LBTotal
            // 
            this.LBTotal.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.LBTotal.Name = "LBTotal";
            this.LBTotal.Size = new System.Drawing.Size(11, 22);
            this.LBTotal.Text = "1";
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(11, 22);
            this.toolStripLabel4.Text = "/";
            // 
            // LBNow
            // 
            this.LBNow.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.LBNow.AutoSize = false;
            this.LBNow.DropDownWidth = 50;
            this.LBNow.MaxDropDownItems = 10;
            this.LBNow.Name = "LBNow";
            this.LBNow.Size = new System.Drawing.Size(45, 23);
            this.LBNow.Text = "1";
            this.LBNow.SelectedIndexChanged += new System.EventHandler(this.LBNow_Leave);
            this.LBNow.Leave += new System.EventHandler(this.LBNow_Leave);
            this.LBNow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LBNow_KeyDown);
            // 
            // BTPrev
            // 
            this.BTPrev.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.BTPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BTPrev.Image = Properties.Resources.화살표_레프트;
            this.BTPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BTPrev.Name = "BTPrev";
            this.BTPrev.Size = new System.Drawing.Size(23, 22);
            this.BTPrev.Text = "이전";
            this.BTPrev.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // LBPerPage
            // 
            this.LBPerPage.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.LBPerPage.AutoSize = false;
            this.LBPerPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LBPerPage.DropDownWidth = 50;
            this.LBPerPage.MaxDropDownItems = 10;
            this.LBPerPage.Name = "LBPerPage";
            this.LBPerPage.Size = new System.Drawing.Size(45, 23);
            this.LBPerPage.SelectedIndexChanged += new System.EventHandler(this.LBPerPage_SelectedIndexChanged);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(53, 22);
            this.toolStripLabel5.Text = "페이지당";
            // 
            // SelectAllBT
            // 
            this.SelectAllBT.Image = Properties.Resources.전체선택;
            this.SelectAllBT.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SelectAllBT.Name = "SelectAllBT";
            this.SelectAllBT.Size = new System.Drawing.Size(73, 22);
            this.SelectAllBT.Tag = "0";
            this.SelectAllBT.Text = "전체선택";
            this.SelectAllBT.ToolTipText = "(Ctrl + A) 리스트상의 모든 내용을 선택/해제 합니다.";
            this.SelectAllBT.Click += new System.EventHandler(this.SelectAllBT_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.Image = Properties.Resources.엑셀;
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(65, 22);
            this.toolStripButton8.Text = "EXCEL";
            this.toolStripButton8.ToolTipText = "(F6) 자료를 EXCEL 파일로 다운로드 합니다.";
            this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator1.Visible = false;
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.Image = Properties.Resources.삭제;
            this.toolStripButton10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Size = new System.Drawing.Size(49, 22);
            this.toolStripButton10.Text = "삭제";
            this.toolStripButton10.ToolTipText = "선택한 자료를 DB에서 삭제합니다.";
            this.toolStripButton10.Click += new System.EventHandler(this.toolStripButton10_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.Image = Properties.Resources.새로고침;
            this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new System.Drawing.Size(73, 22);
            this.toolStripButton9.Text = "새로고침";
            this.toolStripButton9.ToolTipText = "(F5) 리스트에 표시된 모든 자료를 다시 불러옵니다.";
            this.toolStripButton9.Click += new System.EventHandler(this.toolStripButton9_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // gridNewBtn
            // 
            this.gridNewBtn.Image = Properties.Resources.매칭규칙추가;
            this.gridNewBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.gridNewBtn.Name = "gridNewBtn";
            this.gridNewBtn.Size = new System.Drawing.Size(101, 22);
            this.gridNewBtn.Text = "매칭규칙 추가";
            this.gridNewBtn.ToolTipText = "(F5) 리스트에 표시된 모든 자료를 다시 불러옵니다.";
            this.gridNewBtn.Click += new System.EventHandler(this.gridNewBtn_Click);
            // 
            // TabOrderMakeStockMatchGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.toolStrip2);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Name = "TabOrderMakeStockMatchGrid";
            this.Size = new System.Drawing.Size(800, 466);
            this.Tag = "TabOrderCSList";
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
