/*
 * Shows customer inquiries from AppData.TB_CS in a paged BeatGrid with a toolbar and a right-click
 * menu, and feeds the current row to the detail panel Program.mf.tabCS1. RefreshGrid starts a
 * background thread that builds the page query through GetCSSQLQuery, which first counts the
 * matching rows to set TotalData and TotalPage and clamps the requested page. The grid then raises
 * OnRefreshGridComplete, where SetGridUI rewrites the pager and SelectCS loads the current
 * inquiry. The LBNow and LBPerPage combo boxes are the pager input, and the NowPage, PageLimit,
 * TotalData and TotalPage fields hold the last computed result. Menu and toolbar actions (state
 * changes, deletes, bulk answers, immediate sending, order lookups, Excel export) work on the
 * selected rows and mostly end with RefreshGrid.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1Input;
using EMP.Ext;
using EMPLicense;
using FCKEditor;
using Renci.SshNet.Messages;
using WatiN.Core;
using System.Net.Json;
using CommonData;
using CommonLib;
using C1.Win.C1FlexGrid;

namespace EMP
{
    public partial class TabCSGrid : UserControl, IPrintable
    {
        /// <summary>
        /// Gate for RefreshGrid: until this is true, setting the site properties or changing pages
        /// does not query the database.
        /// </summary>
        public bool Loaded = false;
        /// <summary>
        /// Target of RefreshCounter, which fills the tree_site_id, top_state and top_type tables
        /// here and reuses them on later calls.
        /// </summary>
        public DataSet CountDataSet;
        /// <summary>
        /// When true, Init hides the delete and header/footer buttons and GetCSSQLQuery adds the
        /// conditions from isNewWindowWhere.
        /// </summary>
        public bool isNewWindowMode = false;

        /// <summary>
        /// Last page number and page size used by the paging query; GetCSSQLQuery sets them from
        /// LBNow and LBPerPage and clamps NowPage into 1..TotalPage.
        /// </summary>
        int NowPage = 1;
        int PageLimit = 0;
        /// <summary>
        /// Row count from the last paging query; BTExcel_Click refuses to export when it is zero.
        /// </summary>
        public int TotalData = 0;
        int TotalPage = 1;
        /// <summary>
        /// Number of the inquiry last sent to the detail panel. SelectCS skips reloading while the
        /// current row matches it, and each completed refresh resets it to -1 so the next selection
        /// always reloads.
        /// </summary>
        int CurrentPK = 0;
        CommonData.SiteIdData _CurSiteIdData;
        List<CommonData.SiteIdData> _CurSiteIdDataList;

        /// <summary>
        /// Column-to-value conditions turned into WHERE parts by AppUtils.SetWhere, used only in
        /// new-window mode.
        /// </summary>
        public Dictionary<string, string> isNewWindowWhere = new Dictionary<string, string>();

        /// <summary>
        /// Starts with an empty handler so it can be raised without a null check; the grid's own
        /// OnAfterRefresh is forwarded to it.
        /// </summary>
        public event EventHandler OnAfterRefresh = (a, b) => { };

        /// <summary>
        /// Each assignment calls RefreshGrid, even for the same value, and that call does nothing
        /// until Loaded is set.
        /// </summary>
        public CommonData.SiteIdData CurSiteIdData
        {
            get
            {
                return _CurSiteIdData;
            }
            set
            {
                _CurSiteIdData = value;
                RefreshGrid();
            }
        }
        /// <summary>
        /// GetCSSQLQuery passes this list, not the single CurSiteIdData, to the WHERE builder;
        /// setting it calls RefreshGrid.
        /// </summary>
        public List<CommonData.SiteIdData> CurSiteIdDataList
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
        public DMall Mall { get; set; }
     
        /// <summary>
        /// isSearchDoing makes the next completed refresh return focus to the main form's keyword
        /// box and is then cleared; isAfterCSList hides the tab strip in Init.
        /// </summary>
        public bool isSearchDoing = false, isAfterCSList = false;

        /// <summary>
        /// Builds the designer controls, then Init wires the grid events and pager and applies the
        /// theme colors through InitBy.
        /// </summary>
        public TabCSGrid()
        {
            InitializeComponent();
            CountDataSet = new DataSet();

            DoubleBuffered = Program.UseDoubleBuffered;  // 그리드 플리커 나올때 이렇게 합니다.
            Init();
        }
        /// <summary>
        /// Applies the mode flags, configures the grid with its columns, context menu and image
        /// maps, then subscribes to grid events. The flags are read only while Init runs, so later
        /// changes to them do not alter the toolbar or tab strip until Init is called again.
        /// </summary>
        public void Init()
        {
            if (isNewWindowMode)
            {
                toolStripButton10.Visible = false;
                toolStripSeparator1.Visible = false;
                toolStripButton3.Visible = false;
                toolStripSeparator4.Visible = false;
            }

            if (isAfterCSList)
            {
                tabMaster.ShowTabs = false;
            }

            grid.InitGrid(
                          "TabCSGrid",
                          "number",
                          true,
                          true,
                          true,
                          null,
                          null,
                          "emergency|wdate|qdate|type|state|site_name|site_id|master_code|pcode|orderCode|qname|qsubject|aid|asubject|adate",
                          "",
                          "",
                          "",
                          gridContextMenu, true, true);


            // Columns up to site_id stay frozen while scrolling horizontally.
            // (The columns come with the first data when the designer layout has none.)
            FreezeToSiteId();


            // state and emergency cells are drawn as images; grid_OwnerDrawCell blanks the
            // emergency text so only the image shows.
            BeatGridUtils.SetImageMapCSState(grid, "state");
            BeatGridUtils.SetImageMapEmergency(grid, "emergency");

            // A reload requested by the grid goes through this control's RefreshGrid, so the
            // current pager values and site filters are applied.
            grid.OnNeedRefresh += (sender, e) => { RefreshGrid(); };
            grid.OnAfterRefresh += (sender, e) => { OnAfterRefresh(this, EventArgs.Empty); };
            // Runs after each grid reload. It resets CurrentPK so the detail panel reloads,
            // freezes the columns again because the column set may have been rebuilt, and makes
            // the only row current when the result has exactly one.
            grid.OnRefreshGridComplete += (sender, e) =>
            {
                CurrentPK = -1;
                FreezeToSiteId();
                if (grid.TotalData == 1) grid.Row = 1;

                SelectCS();

                SetGridUI();
                // Focus goes to the main form's keyword box only after a search in the main
                // window; the flag is cleared on every completion, so a later plain refresh does
                // not move focus.
                if (!isNewWindowMode && isSearchDoing)
                {
                    Program.mf.CSKeywordFocus();
                }

                isSearchDoing = false;
            };

            grid.OnBeforeSorting += (sender, e) => { LBNow.Text = "1"; }; //정렬 시 페이지 1쪽으로~

            // Forcing Tag to 0 makes SelectAllBT_Click take its select branch, so the button text
            // and the selected-count status match a select-all done from the grid itself.
            grid.OnAfterSelectAll += (sender, e) =>
            {
                SelectAllBT.Tag = 0;
                SelectAllBT_Click(SelectAllBT, null);
            };

            LBPerPage.Items.Clear();
            // Page size choices. The saved size is loaded with 20 as its default; if reading it
            // throws, the first choice (5) is selected.
            LBPerPage.Items.AddRange(new object[] { "5", "10", "15", "16", "17", "18", "19", "20", "30", "50", "100", "200", "300" });
            try
            {

                LBPerPage.SelectedItem = Convert.ToString(grid.LoadGridPageNum(20));

            }
            catch (Exception) { LBPerPage.SelectedIndex = 0; }


            // Keeps the button Tag in step with the grid's select-all mode: 0 while the text is
            // 전체선택, otherwise 1, which is the value SelectAllBT_Click branches on.
            grid.OnSelectAllButtonModeChanged += (s11, e11) =>
            {
                SelectAllBT.Tag = (Convert.ToString(s11) == "전체선택" ? 0 : 1);
                SelectAllBT.Text = Convert.ToString(s11);
            };

            // Mouse and keyboard moves both call SelectCS, so the detail panel follows the current
            // row either way; SelectCS stops early when the inquiry number has not changed.
            this.grid.MouseUp += (sender, e) =>
            {
                SelectCS();
            };

            this.grid.KeyUp += (sender, e) =>
            {
                SelectCS();
            };

            InitBy();
        }

        /// <summary>
        /// Loads the inquiry in the current row into tabCS1. It clears the panel when there is no
        /// row or the number is 0 or less, and stops when the number equals CurrentPK so repeated
        /// mouse and key events do not reload. Any exception is swallowed.
        /// </summary>
        void SelectCS()
        {
            try
            {
                if (grid.selLoading)
                    return;
                if (Program.mf.tabCS1 == null)
                    return;
                Program.mf.tabCS1.CSSkinBT(true);

                var r = BeatGridUtils.GetCurrentLastChildRow(grid);
                if (r == null) { Program.mf.tabCS1.ClearData(); return; }

                int pk = Convert.ToInt32(r["number"]);
                if (pk <= 0) { Program.mf.tabCS1.ClearData(); return; }

                if (pk == CurrentPK) return;

                CurrentPK = pk;

                // An inquiry that cannot be answered (nonAnswer set, or type 긴급공지) is moved to
                // 확인완료 on first view unless it is already 확인완료 or 보류 or admin mode is on. Example:
                // a 신규 row with nonAnswer true outside admin mode starts ChangeAnsweredOKAsync;
                // the same row in 보류 does not.
                if (!r["state"].ToString().Equals("확인완료"))
                {
                    if (!r["state"].ToString().Equals("보류"))
                    {
                        if (Convert.ToBoolean(r["nonAnswer"]) || r["type"].ToString().Equals("긴급공지"))
                        {
                            if (!Program.adminMode)
                            {
                                ChangeAnsweredOKAsync(r);
                            }
                        }
                    }
                }
                // The detail load runs whether or not the state change was started; that
                // background change reloads the grid when it finishes.
                Program.mf.tabCS1.SelectCS(CurrentPK);
            }
            catch { }
        }

        /// <summary>
        /// Marks the given inquiry 확인완료 on a worker thread, through CSProcess.ChangeState with a
        /// memo and a direct update of the state column, then shows a notice and reloads on the UI
        /// thread. Errors are swallowed, so on failure no notice appears and no reload happens.
        /// </summary>
        void ChangeAnsweredOKAsync(Row row)
        {
            int pk = CurrentPK;
            Thread t = new Thread(() =>
            {
                try
                {
                    using (BeatMysql m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
                    {
                        // CurrentPK is captured before the thread starts, so a quick selection
                        // change cannot move the state change to a different inquiry.
                        CSProcess.ChangeState(m, pk, CommonData.CSState.확인완료, "문의 자동 확인완료 처리로");

                        var opt = new Dictionary<string, string>();
                        opt.Add("state", "확인완료");
                        m.Update(AppData.TB_CS, opt, $"number={row["number"].ToString()}");
                    }

                    // The notice and the reload go through InvokeAsync on this control so they run
                    // on its UI thread rather than the worker.
                    this.InvokeAsync((c) =>
                    {
                        MessageBox.Show("선택하신 문의는 답변이 불가능 하므로 읽기와 동시에 [확인완료] 상태로 변경 됩니다.");
                        RefreshGrid();
                    });

                }
                catch { }

            });
            // The apartment state comes from Program.DefState, as for the other worker threads in
            // this control.
            t.SetApartmentState(Program.DefState);
            t.Start();
        }

        /// <summary>
        /// Copies the theme colors from Program.t; if that fails the designer colors stay.
        /// </summary>
        private void InitBy()
        {
            try
            {
                this.BackColor = Program.t.BackColor;
                this.ForeColor = Program.t.ForeColor;
                tabMaster.BackColor = this.BackColor;
            }
            catch { }
        }

        /// <summary>
        /// Reloads the current page on a new thread so the UI does not wait for the count and
        /// select queries. StartRowNumber is the raw offset from the pager text, e.g. page 3 at 20
        /// per page gives 40, while GetCSSQLQuery separately clamps the page against the fresh
        /// total. Any exception, such as non-numeric pager text, ends the reload silently.
        /// </summary>
        public void RefreshGrid()
        {
            if (!Loaded)
            {
                return;
            }

            Thread t = new Thread(() =>
            {
                using (BeatMysql m1 = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
                {
                    try
                    {
                        grid.StartRowNumber = (Convert.ToInt32(LBNow.Text) - 1) * Convert.ToInt32(LBPerPage.Text);
                        string sql = GetCSSQLQuery(SQLSelectType.페이징, "", "", "");

                        grid.RefreshGrid(m1, sql, AppData.TB_CS);
                    }
                    catch (Exception) { }
                }
            });
            t.SetApartmentState(Program.DefState);
            t.Start();
        }
        /// <summary>
        /// Fills a select/table/where/order/group/limit template, with the WHERE part from
        /// CSProcess.GetCSWhereSQL2. None페이징 returns all matching rows with the emergency column,
        /// EXPORT uses select *, the two counting types use the caller's select list and GroupBy
        /// without ordering, and 페이징 (also the default) counts first and appends a LIMIT.
        /// </summary>
        public string GetCSSQLQuery(SQLSelectType type, string SelectFlag, string AddOnWhere, string GroupBy)
        {
            string bsql, sql, select, table, where, order, limit;

            List<string> test = new List<string>();
            bsql = "select {0} from {1} where {2} {3} {4} {5}";
            table = AppData.TB_CS;
            // emergency is '1' for 긴급공지, '2' for 긴급메세지 and '0' otherwise, giving the image column
            // a value to map.
            select = "*,( CASE type WHEN '긴급공지' THEN '1' WHEN '긴급메세지' THEN '2' ELSE '0' END ) as emergency";
            where = "1";
            order = "";
            limit = "";
            string groupby = GroupBy;


            if (isNewWindowMode)
            {

                test = CommonData.AppUtils.SetWhere(isNewWindowWhere);
            }

            where = CSProcess.GetCSWhereSQL2(
                                                type,
                                                isNewWindowMode,
                                                CurSiteIdDataList,
                                                AddOnWhere,
                                                test);

            // Without a chosen sort field the list is ordered by wdate; desc is added only for a
            // descending sort, so any other setting sorts ascending.
            if (string.IsNullOrEmpty(grid.SortOrderField))
                grid.SortOrderField = "wdate";

            order = $"ORDER BY {grid.SortOrderField} {(grid.SortOrderDesc == SortFlags.Descending ? "desc" : "")}";

            switch (type)
            {
                case SQLSelectType.None페이징:
                    sql = string.Format(bsql, select, table, where, order, groupby, "");
                    break;
                case SQLSelectType.EXPORT:
                    sql = string.Format(bsql, "*", table, where, order, groupby, "");
                    break;
                case SQLSelectType.카운팅:
                case SQLSelectType.카운팅_셀렉트:
                    // Counting queries pass an empty order, so the GroupBy text follows the WHERE
                    // clause directly.
                    sql = string.Format(bsql, SelectFlag, table, where, "", groupby, "");
                    break;
                case SQLSelectType.페이징:
                default:
                    // Reads the pager inputs; non-numeric LBNow text throws here and the caller's
                    // catch abandons the query.
                    NowPage = Convert.ToInt32(LBNow.Text);
                    PageLimit = Convert.ToInt32(LBPerPage.SelectedItem);

                    // A page size of zero or less falls back to 20 rows.
                    int nPagePerLimit = (PageLimit > 0 ? PageLimit : 20);

                    // This branch opens its own connection to count the matching rows and updates
                    // TotalData and TotalPage before the page query is built.
                    sql = string.Format(bsql, "count(*)", table, where, "", "", "");

                    using (BeatMysql m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
                    {
                        TotalData = m.SelectCountQuery(sql);
                    }

                    // Example: 45 rows at 20 per page gives ceiling(2.25) = 3 pages; 0 rows gives
                    // 0, which is raised to 1 below so the pager always has a page.
                    TotalPage = (int)Math.Ceiling(Convert.ToDouble(TotalData) / Convert.ToDouble(nPagePerLimit));

                    if (TotalPage < 1)
                    {
                        TotalPage = 1;
                    }
                    if (NowPage < 1)
                    {
                        NowPage = 1;
                    }
                    // Asking for page 5 of 3 yields page 3, so the offset never passes the last
                    // page.
                    if (NowPage > TotalPage)
                    {
                        NowPage = TotalPage;
                    }

                    // The offset is (page - 1) × size: page 3 at 20 per page gives limit 40,20.
                    limit = string.Format("limit {0},{1}", (NowPage - 1) * nPagePerLimit, nPagePerLimit);

                    sql = string.Format(bsql, select, table, where, order, groupby, limit);
                    break;
            }
            return sql;
        }

        /// <summary>
        /// Returns an unpaged query, limited to the selected inquiry numbers when Selected is true;
        /// e.g. selected numbers 7 and 9 add number in (7,9) to the filters.
        /// </summary>
        public string GetSQLByGrid(bool Selected)
        {
            string mysql;
            if (Selected)
            {
                var items = grid.GetSelected().Select(o => Convert.ToString(o));

                mysql = GetCSSQLQuery(SQLSelectType.None페이징, "", $"number in ({string.Join(",", items.ToArray())})", "");
            }
            else
            {
                mysql = GetCSSQLQuery(SQLSelectType.None페이징, "", "", "");
            }
            return mysql;
        }

        /// <summary>
        /// The next query reads the grid's SortOrderField and SortOrderDesc, so sorting set here
        /// shapes its ORDER BY.
        /// </summary>
        public void SetSort(string order, SortOrder od, bool InitScrollBar)
        {
            grid.SetSort(order, od, InitScrollBar);

        }

        /// <summary>
        /// Does nothing while the grid has no site_id column, which is why it also runs after every
        /// refresh.
        /// </summary>
        void FreezeToSiteId()
        {
            if (grid.Cols["site_id"] != null) grid.Cols.Frozen = grid.Cols["site_id"].SafeIndex;
        }

        /// <summary>
        /// Writes the clamped NowPage and TotalPage back into the pager, enables Prev except on
        /// page 1 and Next except on the last page, shows TotalData in the tab caption and rebuilds
        /// the page drop-down. With a single page both buttons are disabled.
        /// </summary>
        void SetGridUI()
        {
            LBTotal.Text = Convert.ToString(TotalPage);
            LBNow.Text = Convert.ToString(NowPage);

            int now = Convert.ToInt32(LBNow.Text == "" ? "1" : LBNow.Text);
            int total = Convert.ToInt32(LBTotal.Text == "" ? "1" : LBTotal.Text);

            if (now < 1) LBNow.Text = "1";
            if (now > total) LBNow.Text = total.ToString();

            BTPrev.Enabled = (now != 1);
            BTNext.Enabled = (now != total);


            // 전체 문의
            this.tab1.Text = string.Format("전체 문의 ({0:N0})", TotalData);
            NowPage = Convert.ToInt32(LBNow.Text);

            // The drop-down lists about 40 pages around the current one: first widens the window
            // to the right when it would start before page 1, and second shifts it left when it
            // would pass the last page. Page 1 and the last page are always listed.
            int first = 0, second = 0, last = 0;

            if (NowPage - 20 < 1)
            {
                first = (NowPage - 20) * -1;
            }

            if (NowPage + 20 + first > TotalPage)
            {
                second = ((NowPage + 20 + first) - TotalPage);
            }

            // Example with 100 pages: at page 5, first = 15, s = 1 and last = 40, giving 1..39
            // then 100; at page 95, second = 15, s = 60 and last = 100, giving 1, 60..99 then 100.
            int s = (((NowPage - 20) - second) < 1 ? 1 : (NowPage - 20) - second);
            last = ((NowPage + 20 + first) > TotalPage ? TotalPage : (NowPage + 20 + first));

            LBNow.Items.Clear();
            if (s != 1) LBNow.Items.Add("1");
            for (int i = s; i < last; i++) LBNow.Items.Add(i.ToString());
            LBNow.Items.Add(TotalPage.ToString());

        }

        /// <summary>
        /// Changes only the page text, one page forward; any reload is left to LBNow's event
        /// handlers, and non-numeric text is ignored.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            try
            {
                LBNow.Text = (Convert.ToInt32(LBNow.Text) + 1).ToString();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Moves the page text back by one, in the same way as the Next handler.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            try
            {
                LBNow.Text = (Convert.ToInt32(LBNow.Text) - 1).ToString();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Changing the page size reloads the grid and saves the chosen size through
        /// SaveGridPageNum; if the text is not a number it is reset to 20 before saving. Focus then
        /// returns to the grid.
        /// </summary>
        private void LBPerPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ToolStripItem s = (ToolStripItem)sender;

                try
                {
                    int check = Convert.ToInt32(s.Text);
                    if (check < 20) check = 20;
                    if (check > 500) check = 500;

                    RefreshGrid();
                }
                catch (Exception) { s.Text = "20"; }

                grid.SaveGridPageNum(Convert.ToInt32(s.Text));
                this.ActiveControl = grid;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Enter applies the typed page number just as leaving the box does.
        /// </summary>
        private void LBNow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                LBNow_Leave(sender, null);
            }
        }

        /// <summary>
        /// Also wired to SelectedIndexChanged. The typed number is clamped to 1..TotalPage only for
        /// the comparison, and a reload starts when it differs from NowPage; with 3 pages, typing 9
        /// compares as 3, so nothing reloads on page 3. Non-numeric text is reset to 1.
        /// </summary>
        private void LBNow_Leave(object sender, EventArgs e)
        {
            ToolStripItem s = (ToolStripItem)sender;
            try
            {
                int check = Convert.ToInt32(s.Text);
                if (check < 1) check = 1;
                if (check > TotalPage) check = TotalPage;

                if (NowPage != check)
                {
                    RefreshGrid();
                }
            }
            catch (Exception) { s.Text = "1"; }
        }

        // 새로고침
        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            RefreshGrid();
        }

        /// <summary>
        /// Draw-time text overrides for data rows only: site_code cells display the name from
        /// AppData.GetSiteName while the stored value stays unchanged. Failures leave the default
        /// text.
        /// </summary>
        private void grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            BeatGrid _flex = sender as BeatGrid;
            try
            {
                if (e.Row >= _flex.Rows.Fixed)
                {
                    switch (_flex.Cols[e.Col].Name)
                    {
                        // 이미지 가운데 정렬을 위해 추가 2014-01-15
                        case "emergency": e.Text = ""; break;
                        case "site_code": e.Text = AppData.GetSiteName(e.Text); break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void grid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {

        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            try
            {
                grid.FinishEditing();

                if (grid.DataSource != null)
                {
                    ((CurrencyManager)this.BindingContext[grid.DataSource, grid.DataMember]).EndCurrentEdit();

                }

                Dictionary<DataRow, Dictionary<string, string>> changedDic;
                changedDic = AppData.GetChangedDataTableDic(grid._DataSet.Tables[0], TableDefine.GetOrderName);

                if (changedDic.Count <= 0)
                {
                    MessageBox.Show("변경하신 내용이 없습니다.", "변경사항없음",
                          MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (changedDic.Count > 0)
                {
                    using (BeatMysql m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
                    {
                        foreach (KeyValuePair<DataRow, Dictionary<string, string>> a in changedDic)
                        {
                            DataRow row = a.Key;
                            Dictionary<string, string> opts = a.Value;
                            m.Update(AppData.TB_CS, opts, $"number='{Convert.ToString(row["number"])}'");
                        }
                    }
                }

                RefreshGrid();

                MessageBox.Show("성공적으로 저장 되었습니다.", "저장완료",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            catch (Exception)
            {
                MessageBox.Show("저장 중 오류가 발생했습니다.\n\n잠시 후 다시 시도하여 주십시오.", "저장오류",
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the selected inquiries after three gates: a selection, the AC03 permission and a
        /// confirmation. Each row goes through CSProcess.DeleteCS with both the UserConn and
        /// UserConnProd connections and a log text of site name, number and qname. The count is
        /// read before deleting for the final message; any exception ends silently without it.
        /// </summary>
        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            if (grid.GetSelectedRowCount() <= 0)
            {
                MessageBox.Show("삭제하실 자료를 선택하십시오.", "문의 선택");
                return;
            }

            if (!AppData.CheckUserPower("AC03", true))
            {
                return;
            }

            if (!AppData.DoConfirm($"선택하신 {grid.GetSelectedRowCount()}건의 문의를 정말로 삭제하시겠습니까?\r\n\r\n* 삭제 후 복구가 불가능 합니다.\r\n* 중요한 작업중 일때는 DB관리 > DB백업 기능으로 데이터를 백업 후 작업하십시오."))
            {
                return;
            }
            try
            {
                int cnt = grid.GetSelectedRowCount();
                using (BeatMysql m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
                using (BeatMysql m2 = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError))
                {
                    grid.GetSelectedRow().ToList().ForEach((o) =>
                    {
                        CSProcess.DeleteCS(m, m2, o["number"].ToString(), o["qname"].ToString(), $"{AppData.GetSiteName(o["site_code"].ToString())} {o["number"]} {o["qname"]} 문의 삭제");
                    });
                }

                RefreshGrid();
                MessageBox.Show($" {cnt}건의 자료가 성공적으로 삭제되었습니다.");
            }
            catch (Exception) { }
        }

        private void grid_AfterSelChange(object sender, RangeEventArgs e)
        {
        }
        /// <summary>
        /// Toggles on Tag: 0 selects all rows, sets Tag to 1, renames the button 선택해제 and shows the
        /// selected count on the main form; 1 clears the selection and that status text.
        /// </summary>
        private void SelectAllBT_Click(object sender, EventArgs e)
        {
            var sdr = sender as ToolStripItem;
            if (Convert.ToInt16(sdr.Tag) == 0)
            {
                sdr.Tag = 1;
                grid.SelectAll();
                sdr.Text = "선택해제";
                Program.mf.SetSelectDataCntText(string.Concat(" 총 ", grid.GetSelectedRowCount(), " 개 선택됨"));
            }
            else
            {
                sdr.Tag = 0;
                grid.UnSelectAll();
                sdr.Text = "전체선택";
                Program.mf.SetSelectDataCntText("");
            }
        }

        /// <summary>
        /// Opens the product page of the current row when both site_code and pcode are present,
        /// otherwise shows a notice. It returns true whenever a current row exists, even if no page
        /// opened, and false only when there is none.
        /// </summary>
        public bool OpenProdPreviewWindow(string any)
        {
            var r = BeatGridUtils.GetCurrentLastChildRow(grid);
            if (r != null)
            {
                if (!string.IsNullOrEmpty(Convert.ToString(r["site_code"])) &&
                     !string.IsNullOrEmpty(Convert.ToString(r["pcode"])))
                {
                    AppData.OpenProdPage(Convert.ToString(r["site_code"]),
                           Convert.ToString(r["pcode"]),
                           Convert.ToString(r["site_id"]));
                }
                else
                {
                    MessageBox.Show("상품 상세 보기가 불가능한 상품 입니다.", "확인");
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Makes the row whose number equals pkstr current and opens the bulk answer dialog for it.
        /// An empty string returns false; a non-numeric value or no matching row throws inside the
        /// try, shows the exception message and returns false.
        /// </summary>
        public bool OpenSaveCSAllWindow(string pkstr)
        {
            try
            {
                if (string.IsNullOrEmpty(pkstr)) return false;

                var pk = Convert.ToInt32(pkstr);

                grid.RowSel = grid.Rows.Cast<Row>().Where(o => Convert.ToString(o["number"]).Equals(pkstr)).First().Index;
                toolStripMenuItem5_Click(null, null);

                return true;
            }
            catch (Exception R)
            {
                MessageBox.Show(R.Message);
                return false;
            }
        }


        /// <summary>
        /// Recomputes each item's enabled or visible state from the selection every time the menu
        /// opens. Selected rows are those whose column 1 cell is selected, and the state rules
        /// apply only when all of them share one state.
        /// </summary>
        private void gridContextMenu_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                var _flex = grid;
                int selcode = BeatGridUtils.GetCurrentCodesCount(_flex, "number");
                ProductURLView.Enabled = (selcode == 1);
                StateChangeMenu.DropDownItems.Cast<ToolStripMenuItem>().ToList().ForEach((o) => { o.Enabled = false; });
                SaveCSAll.Enabled = false;


                var groupedCSStateRows = _flex.Rows.Cast<Row>().Where(o => _flex.IsCellSelected(o.Index, 1)).GroupBy((x1) => x1["state"]);
                if (groupedCSStateRows.Count() == 1)
                {
                    string qstate = Convert.ToString(groupedCSStateRows.First().Key);
                    // Bulk answering is offered only for 신규 or 답변완료, and immediate sending only
                    // for 답변완료, with the number of selected inquiries in its caption.
                    if (qstate == "신규" || qstate == "답변완료")
                    {
                        SaveCSAll.Enabled = true;
                    }
                    if (qstate == "답변완료")
                    {
                        IntantSendBT.Visible = true;
                        IntantSendBT.Text = $"이 답변건들({BeatGridUtils.GetCurrentCodesCount(_flex, "number")}건)을 즉시 답변전송 (&F)";
                    }
                    else
                    {
                        IntantSendBT.Visible = false;
                    }

                    var groupedSite = _flex.Rows.Cast<Row>().Where(o => _flex.IsCellSelected(o.Index, 1)).GroupBy((x1) => x1["site_code"]);
                    // When every selected row belongs to AppData.ManualSiteCode all target states
                    // are allowed; otherwise a target is enabled only if CSProcess.CSChangeRule
                    // for the current state contains its Tag. A state missing from that rule
                    // throws into the catch, which disables the whole state menu.
                    if (groupedSite.Count() == 1 && Convert.ToString(groupedSite.First().Key).Equals(AppData.ManualSiteCode))
                    {
                        StateChangeMenu.Enabled = true;
                        StateChangeMenu.DropDownItems.Cast<ToolStripMenuItem>().ToList().ForEach((o) => { o.Enabled = true; });
                    }
                    else
                    {
                        StateChangeMenu.Enabled = true;
                        StateChangeMenu.DropDownItems.Cast<ToolStripMenuItem>().ToList().ForEach((o) => { o.Enabled = CSProcess.CSChangeRule[qstate].Contains(o.Tag.ToString()); });
                    }
                }
                else
                {
                    // Mixed states disable state changes and hide immediate sending.
                    StateChangeMenu.Enabled = false;
                    IntantSendBT.Visible = false;
                    IntantSendBT.Text = $"이 답변건들(0건)을 즉시 답변전송 (&F)";
                }

                // The three order lookups are reset to the plain caption and disabled, then each
                // is enabled and captioned with qname, orderCode or qid when the current row has
                // that value.
                OrderView.Text =
                    OcodeView.Text =
                    OidView.Text = "주문내역 (&O)";
                OrderView.Enabled =
                OcodeView.Enabled =
                OidView.Enabled = false;
                var r = grid.GetCurrentRow();
                if (r != null)
                {
                    if (!string.IsNullOrEmpty(r["qname"].ToString()))
                    {
                        OrderView.Text = $"{Convert.ToString(r["qname"])} 주문내역 (&O)";
                        OrderView.Enabled = true;
                    }
                    if (!string.IsNullOrEmpty(r["orderCode"].ToString()))
                    {
                        OcodeView.Text = $"{Convert.ToString(r["orderCode"])} 주문내역 (&O)";
                        OcodeView.Enabled = true;
                    }
                    if (!string.IsNullOrEmpty(r["qid"].ToString()))
                    {
                        OidView.Text = $"{Convert.ToString(r["qid"])} 주문내역 (&O)";
                        OidView.Enabled = true;
                    }
                }
            }
            catch (Exception)
            {
                StateChangeMenu.Enabled = false;
            }
            finally
            {
                // Focus returns to the grid whether or not building the menu failed.
                grid.Focus();
            }

        }

        private void m_Click(object sender, EventArgs e)
        {

        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            OpenProdPreviewWindow("");
        }

        /// <summary>
        /// Opens TabCSSaveAllForm modally for the selected rows; nothing happens without a
        /// selection. RDSel1 carries the count as text and in Tag and starts checked, so the dialog
        /// begins on the selection. A disposed-object error is written to the console and other
        /// errors are ignored.
        /// </summary>
        public void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            try
            {
                var Count = grid.GetSelectedRowCount();
                if (Count == 0) return;
                using (TabCSSaveAllForm o = new TabCSSaveAllForm(this))
                {
                    o.StartPosition = FormStartPosition.CenterParent;
                    o.MinimizeBox = false;
                    o.MaximizeBox = true;
                    o.SizeGripStyle = SizeGripStyle.Show;
                    o.FormBorderStyle = FormBorderStyle.Sizable;
                    o.RDSel1.Text = $"선택한자료 ({Count})건";
                    o.RDSel1.Tag = Count;
                    o.RDSel1.Checked = true;
                    o.ShowDialog(this);

                }
            }
            catch (ObjectDisposedException ode)
            {
                Console.WriteLine(ode.StackTrace);
            }
            catch { }
        }

        /// <summary>
        /// The clicked item's Tag is the target state name, parsed into CSState and applied to
        /// every selected inquiry number in one ChangeState call with a fixed memo, then the grid
        /// reloads. Declining the confirmation changes nothing.
        /// </summary>
        void StateChangeAction(object sender, EventArgs e)
        {
            var o = (ToolStripItem)sender;
            if (!AppData.DoConfirm(string.Format("선택하신 {0}건의 자료의 상태를 {1} 상태로 강제 변경 하시겠습니까?", grid.GetSelectedRowCount(), o.Tag.ToString())))
                return;

            var state = (CSState)AppUtils.getEnum(typeof(CSState), o.Tag.ToString());

            string memo = "사용자 직접 명령으로";

            using (BeatMysql m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
            {
                CSProcess.ChangeState(m, grid.GetSelected().Select(o1 => Convert.ToInt32(o1)).ToArray(), state, memo);
            }
            RefreshGrid();
        }

        public void SetSelect(int p)
        {
            grid.SetSelect(p);
        }

        /// <summary>
        /// Sets the page text only for values in 1..TotalPage and ignores others; any reload is
        /// left to LBNow's handlers.
        /// </summary>
        public void SetPage(int p)
        {
            try
            {
                if (p <= TotalPage && p > 0)
                    LBNow.Text = Convert.ToString(p);
            }
            catch
            {
                // 그냥 무시..
            }
        }


        /// <summary>
        /// Refills three count tables in CountDataSet under the current filters: per
        /// site_code/site_id as fullcode, per state, and per type with 문의 and 기타 merged into one
        /// bucket. Existing tables are emptied first so repeated calls do not pile up rows; an
        /// error leaves whatever had already been filled.
        /// </summary>
        public void RefreshCounter()
        {
            try
            {
                using (BeatMysql m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
                {
                    string sql = GetCSSQLQuery(SQLSelectType.카운팅, "count(*) as cnt, concat(site_code, '/', site_id) as fullcode", "", "group by site_code, site_id");
                    if (CountDataSet.Tables.Contains("tree_site_id"))
                    {
                        CountDataSet.Tables["tree_site_id"].Rows.Clear();
                    }
                    m.FillDataSet(sql, "tree_site_id", CountDataSet, false);
                    sql = GetCSSQLQuery(SQLSelectType.카운팅_셀렉트, "count(*) as cnt, state", "", "group by state");
                    if (CountDataSet.Tables.Contains("top_state"))
                    {
                        CountDataSet.Tables["top_state"].Rows.Clear();
                    }
                    m.FillDataSet(sql, "top_state", CountDataSet, false);
                    sql = GetCSSQLQuery(SQLSelectType.카운팅_셀렉트, "count(*) as cnt,\r\n                  CASE WHEN type in ('문의','기타') THEN '문의,기타' ELSE type END TYPE", "", "group by type");
                    if (CountDataSet.Tables.Contains("top_type"))
                    {
                        CountDataSet.Tables["top_type"].Rows.Clear();
                    }
                    m.FillDataSet(sql, "top_type", CountDataSet, false);
                }
            }
            catch { }
        }


        public int GetSelectedRowCount()
        {
            return grid.GetSelectedRowCount();
        }

        /// <summary>
        /// Needs the AO01 permission. Searches orders by the inquirer: qname serves as order name,
        /// recipient name and account id, qid replaces the account id when present, and orderCode
        /// is added. The search window opens only when the count is above zero, and a * in the name
        /// first shows a note that those positions are skipped.
        /// </summary>
        private void OrderView_Click(object sender, EventArgs e)
        {
            try
            {
                if (!AppData.CheckUserPower("AO01", true)) return;

                var r = BeatGridUtils.GetCurrentLastChildRow(grid);
                if (r != null)
                {
                    ListDictionary dic = new ListDictionary();
                    dic.Add("oname", r["qname"]);
                    dic.Add("oaid", r["qname"]);
                    dic.Add("gname", r["qname"]);
                    dic.Add("ocode", r["orderCode"]);
                    if (!string.IsNullOrEmpty(Convert.ToString(r["qid"]))) dic["oaid"] = r["qid"];

                    int cnt = 0;
                    using (BeatMysql m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
                    {
                        cnt = OrderProcess.GetOrderSearchCount(m, dic);
                    }
                    if (cnt > 0)
                    {
                        if (Convert.ToString(r["qname"]).Contains("*"))
                        {
                            AppData.DoConfirmOnlyOK("문의자명에 * 기호가 포함된 경우\r\n해당 글자 자리를 제외한 나머지로 검색합니다.\r\n\r\n예시)\r\n플레이** -> 플레이오토, 플레이나라, 플레이최고 \r\n플레**토 -> 플레이오토, 플레이고토, 플레이짱토", "주문내역 검색안내", "PJE20150227-1");
                        }
                        AppData.ShowOrderMultiSearchWindow(Convert.ToString(r["qname"]), Convert.ToString(r["orderCode"]), Convert.ToString(r["qid"]));
                    }
                    else
                        MessageBox.Show("주문내역이 없습니다.");
                }


            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shared by OcodeView and OidView: the sender's Name picks a search by orderCode or by
        /// qid. It needs the AO01 permission and opens the search window only when the count is
        /// above zero.
        /// </summary>
        private void OcodeView_Click(object sender, EventArgs e)
        {
            try
            {
                if (!AppData.CheckUserPower("AO01", true)) return;

                var r = BeatGridUtils.GetCurrentLastChildRow(grid);
                if (r != null)
                {
                    Dictionary<string, string> dic = new Dictionary<string, string>();
                    if ((sender as ToolStripMenuItem).Name == "OcodeView")
                        dic.Add("ocode", Convert.ToString(r["orderCode"]));
                    else
                        dic.Add("oaid", Convert.ToString(r["qid"]));

                    int cnt = 0;
                    using (BeatMysql m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
                    {
                        cnt = OrderProcess.GetOrderSearchCount(m, dic);
                    }

                    if (cnt > 0)
                    {
                        AppData.ShowOrderMultiSearchWindow(dic);
                    }
                    else
                        MessageBox.Show("주문내역이 없습니다.");
                }
            }
            catch (Exception)
            {
            }
        }



        //전역 TOP/BOTTOM 설정
        public void toolStripButton3_Click_1(object sender, EventArgs e)
        {
            try
            {
                // The header/footer form is shown modally and disposed after closing; errors are
                // ignored.
                using (CsTopBottomForm a = new CsTopBottomForm())
                {
                    a.ShowDialog(this);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Updates the main form's selected-count text after each mouse release on the grid.
        /// </summary>
        private void grid_SelectData(object sender, MouseEventArgs e)
        {
            Program.mf.SetSelectDataCntText(string.Concat(" 총 ", grid.GetSelectedRowCount(), " 개 선택됨"));

        }

        /// <summary>
        /// Leaves select-all mode through the button toggle when it is active, then clears the
        /// current row.
        /// </summary>
        internal void SetInit()
        {
            if (Convert.ToInt16(SelectAllBT.Tag) == 1)
            {
                SelectAllBT_Click(SelectAllBT, null);
            }
            grid.Row = -1;
        }

        /// <summary>
        /// A positive delta (wheel up) goes to the previous page and a zero or negative one to the
        /// next, each only while its button is enabled, so paging stops at the first and last page.
        /// </summary>
        private void grid_OnMouseWheelWithAlt(int delta)
        {
            try
            {
                if (delta > 0)
                {
                    if (BTPrev.Enabled)
                        toolStripButton4_Click(null, null);
                }
                else
                {
                    if (BTNext.Enabled)
                        toolStripButton3_Click(null, null);
                }

            }
            catch { }
        }

        /// <summary>
        /// Queues immediate answer sending on a worker thread: selected data rows with a site_code
        /// are grouped by the user's mall whose Code and ID match site_code and site_id, and each
        /// group is registered with AppWork.AddSendCSWorkFunc with its distinct inquiry numbers. A
        /// failure in one group is written to the console and the other groups still run.
        /// </summary>
        private void IntantSendBT_Click(object sender, EventArgs e)
        {
            Thread t = new Thread(() =>
            {
                try
                {
                    var groupedCSByMall = grid.Rows.Cast<Row>().Where(o => o.Index > 0 &&
                                                                      !string.IsNullOrEmpty(Convert.ToString(o["site_code"])) &&
                                                                      o.Selected).
                                                         GroupBy((o) => AppData.User.Malls.FirstOrDefault((xx) => xx.Code == Convert.ToString(o["site_code"]) &&
                                                                                                                             xx.ID == Convert.ToString(o["site_id"])));
                    foreach (var g in groupedCSByMall)
                    {
                        try
                        {
                            AppWork.AddSendCSWorkFunc(true,
                                                            true,
                                                            true,
                                                            true,
                                                            new List<DMall>() { g.Key },
                                                            AppWork.GetGroupCode("즉시_답변보내기", true),
                                                            false,
                                                            g.Select((ox) => Convert.ToString(ox["number"])).Distinct().ToArray());
                        }
                        catch (Exception R)
                        {
                            Console.WriteLine(R.Message);
                            Console.WriteLine(R.StackTrace);
                        }
                    }
                }
                catch { }
            });
            t.SetApartmentState(Program.DefState);
            t.Start();

            // This notice appears right after the thread starts, without waiting for the
            // registrations to finish.
            AppData.DoConfirmOnlyOK("즉시 전송 작업이 등록되었습니다. 결과는 작업관리를 확인하시거나, 조금 기다리신 후 새로고침 하여 주십시오.", "즉시 전송 등록 완료", "BEAT20140728-2");
        }

        /// <summary>
        /// Opens the Excel export dialog, preselecting the selected rows when there are any and all
        /// TotalData rows otherwise, and reloads after it closes. With TotalData at zero only a
        /// notice is shown.
        /// </summary>
        public void BTExcel_Click(object sender, EventArgs e)
        {
            if (TotalData == 0)
            {
                MessageBox.Show("EXCEL로 다운로드할 자료가 없습니다.", "자료 없음");
                return;
            }
            using (TabCSExcelForm o = new TabCSExcelForm(this))
            {
                o.StartPosition = FormStartPosition.CenterParent;
                o.MinimizeBox = false;
                o.MaximizeBox = false;
                o.SizeGripStyle = SizeGripStyle.Hide;
                o.FormBorderStyle = FormBorderStyle.FixedDialog;
                o.RDSel1.Text = string.Format("선택한자료 ({0})건", grid.GetSelectedRowCount());
                o.RDSel2.Text = string.Format("전체자료 ({0})건", TotalData.ToString());
                if (grid.GetSelectedRowCount() > 0)
                {
                    o.RDSel1.Checked = true;
                }
                else
                {
                    o.RDSel2.Checked = true;
                }
                o.ShowDialog(this);
                RefreshGrid();
            }
        }

        /// <summary>
        /// With AppData.ConfigRow.useNoLog set, a Ctrl+click sends CurrentPK to the detail panel
        /// again, bypassing the unchanged-number check in SelectCS.
        /// </summary>
        private void grid_MouseClick(object sender, MouseEventArgs e)
        {
            if (AppData.ConfigRow.useNoLog && ModifierKeys == Keys.Control)
            {
                Program.mf.tabCS1.SelectCS(CurrentPK);
            }
        }
    }
}
