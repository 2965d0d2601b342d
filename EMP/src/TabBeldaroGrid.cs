/*
 * Shows a paged, sortable list of rows from the AppData.TB_Beldaro table in a BeatGrid, with a
 * toolbar for changing page and page size, refreshing, saving edits, deleting, exporting to Excel
 * and selecting all rows. RefreshGrid runs on a worker thread and hands the grid a query from
 * GetOrderSQLQuery. For paged loads, GetOrderSQLQuery first runs a count query and stores
 * TotalData, TotalPage and a clamped NowPage. SetGridUI then reads those fields when the grid
 * raises OnAfterRefresh, and uses them to update the page box, the page list, the tab title and
 * the page totals. Any action that reloads or leaves the current rows first calls
 * isCheckEditRefesh, which lets the user save pending edits through SaveDo or cancel. The control
 * stays inert until Init has wired the grid events and Loaded is set to true.
 */
using C1.Win.C1FlexGrid;
using CommonData;
using CommonLib;
using EMP.Ext;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace EMP
{
    public partial class TabBeldaroGrid : UserControl, IPrintable, ISelectable
    {
        /// <summary>
        /// RefreshGrid returns at once while this is false, so assigning CurSiteIdDataList or
        /// changing page size before loading runs no query.
        /// </summary>
        public bool Loaded = false;

        private BeatMysql _m = null;
        public event EventHandler OnAfterRefresh = delegate { };
        /// <summary>
        /// Creates the BeatMysql connection lazily, and only once the control has a Parent. It
        /// returns null while the control is unparented or if construction throws. Dispose also
        /// reads it through this getter.
        /// </summary>
        public BeatMysql m
        {
            get
            {
                try
                {
                    if (_m == null && Parent != null)
                    {
                        _m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError);
                    }

                    return _m;
                }
                catch { }

                return null;
            }
        }

        public DMall Mall { get; set; }
        /// <summary>
        /// Holds the "tree_site_id" table of per-site counts that RefreshCounter fills.
        /// </summary>
        public System.Data.DataSet CountDataSet;
        public bool saving = false;
        /// <summary>
        /// NowPage, PageLimit, TotalData and TotalPage are written by GetOrderSQLQuery on the
        /// refresh thread and read later by SetGridUI and the page handlers, so they describe the
        /// last query built.
        /// </summary>
        private int NowPage;
        private int PageLimit;
        public int TotalData;
        public int TotalDataQoo10;
        private int TotalPage;
        private int CurrentPK = 0;
        private Row CurrentRow = null;
        /// <summary>
        /// Scratch value that grid_OwnerDrawCell parses the count cell into.
        /// </summary>
        private double xxxxx;
        private List<SiteIdData> _CurSiteIdDataList;
        /// <summary>
        /// The site list feeds the where clause built by BeldaroProcess.GetOrderWhereSQL. Assigning
        /// a list reloads the grid immediately, as long as Loaded is true.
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
        private TabBeldaro _ParentTabOrder;
        /// <summary>
        /// Walks three parents up and caches the ancestor once it is a TabBeldaro. A shorter chain
        /// (the exception is swallowed) or another type gives null, and a null result is retried on
        /// the next read.
        /// </summary>
        public TabBeldaro ParentTabOrder
        {
            get
            {
                if (_ParentTabOrder == null)
                {
                    try
                    {
                        _ParentTabOrder = this.Parent.Parent.Parent as TabBeldaro;
                    }
                    catch { }
                }
                return _ParentTabOrder;
            }
        }
        /// <summary>
        /// When set before a refresh, the completion handler calls Program.mf.BeldaroKeywordFocus
        /// and then clears the flag, so it applies to one refresh only.
        /// </summary>
        public bool isSearchDoing = false;

        /// <summary>
        /// DoubleBuffered is set before the designer controls are built, and theme colours are
        /// applied after. Init must still be called separately to configure the grid and hook its
        /// events.
        /// </summary>
        public TabBeldaroGrid()
        {
            try
            {
                this.DoubleBuffered = Program.UseDoubleBuffered;
            }
            catch { }

            InitializeComponent();
            CountDataSet = new System.Data.DataSet();
            InitBy();
        }

        /// <summary>
        /// Copies BackColor and ForeColor from Program.t. If that fails, the designer colours stay.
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
        /// Also releases the database connection and CountDataSet, and swallows any error so that
        /// base.Dispose always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            try
            {
                if (m != null) m.Dispose();
                if (CountDataSet != null) CountDataSet.Dispose();
            }
            catch { }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Configures the grid under the key "TabBeldaroGrid", passing "number", which is the
        /// column this class uses as the row key in every SQL statement, and attaching
        /// gridContextMenu. It then subscribes the grid events and fills the page-size list. All
        /// errors are swallowed, so a failure part way leaves later handlers unhooked.
        /// </summary>
        public void Init()
        {
            try
            {
                grid.InitGrid("TabBeldaroGrid"
                    , "number"
                    , true
                    , true
                    , true
                    , null
                    , null
                    , ""
                    , ""
                    , ""                    
                    , "pname"
                    , gridContextMenu
                    , true
                    , true                    
                    , null,true);

                // Columns up to and including month stay frozen while scrolling horizontally.
                // (Without designer columns they come with the first data; the rest of Init must still run.)
                if (grid.Cols["month"] != null) grid.Cols.Frozen = grid.Cols["month"].SafeIndex;
                // A grid-requested reload first asks about unsaved edits; choosing Cancel skips
                // the reload.
                grid.OnNeedRefresh += (sender, e) => {
                    if (!isCheckEditRefesh()) return;
                    RefreshGrid();
                };
                // Updates the toolbar and totals, then re-raises the event to this control's
                // subscribers. The event starts with an empty delegate, so it never has a null
                // invocation list.
                grid.OnAfterRefresh += (sender, e) =>
                {
                    SetGridUI();
                    this.OnAfterRefresh?.Invoke(this, EventArgs.Empty);
                };
                // When the grid reports exactly one data row, the cursor is moved to row 1 so that
                // this row is current.
                grid.OnRefreshGridComplete += (sender, e) =>
                {
                    CurrentPK = -1;
                    if (grid.TotalData == 1) grid.Row = 1;
                    if (isSearchDoing)
                    {
                        Program.mf.BeldaroKeywordFocus();
                    }
                    isSearchDoing = false;
                };

                // A new sort order starts again at page 1 with no selection, and the
                // selected-count text is cleared.
                grid.OnBeforeSorting += (sender, e) =>
                {
                    LBNow.Text = "1";
                    grid.UnSelectAll();
                    Program.mf.SetSelectDataCntText("");
                };
                // Forcing Tag to 0 makes SelectAllBT_Click take its select branch, so the button
                // text and count text match a select-all started from inside the grid.
                grid.OnAfterSelectAll += (sender, e) =>
                {
                    SelectAllBT.Tag = 0;
                    SelectAllBT_Click(SelectAllBT, null);
                };

                // Any cell edit enables Save; SaveDo disables it again.
                grid.OnAfterCellChanged += (sender, e) => { btSave.Enabled = true; };

                LBPerPage.Items.Clear();
                LBPerPage.Items.AddRange(new object[] { "5", "10", "15", "20", "30", "50", "100",
                                                        "200", "300", "400", "500", "1000" });
                // Restores the saved page size. Setting SelectedItem raises SelectedIndexChanged,
                // which goes through LBPerPage_SelectedIndexChanged, and RefreshGrid ignores that
                // call while Loaded is false. If conversion fails, the first item ("5") is used.
                try
                {
                    LBPerPage.SelectedItem = Convert.ToString(grid.LoadGridPageNum());
                }
                catch (Exception )
                {
                    LBPerPage.SelectedIndex = 0;
                }

                // The grid passes the new button caption as the sender. Tag becomes 0 when the
                // caption is "전체선택" and 1 otherwise, matching the meaning SelectAllBT_Click gives
                // to Tag.
                grid.OnSelectAllButtonModeChanged += (s11, e11) =>
                {
                    SelectAllBT.Tag = Convert.ToString(s11) == "전체선택" ? 0 : 1;
                    SelectAllBT.Text = Convert.ToString(s11);
                };
            }
            catch { }
        }

        /// <summary>
        /// The background-refresh flag is read on the calling thread before the worker starts, so
        /// later changes to AppWork.isFromBackgroundRefresh do not affect this run. Only background
        /// refreshes ask about unsaved edits here; user actions ask before calling this method.
        /// </summary>
        public void RefreshGrid()
        {
            if (!Loaded) return;

            var isFromBackgroundRefresh = AppWork.isFromBackgroundRefresh;

            Thread t = new Thread(() =>
            {
                try
                {
                    if (isFromBackgroundRefresh)
                    {
                        if (!isCheckEditRefesh()) return;
                    }                    

                    // Gives the row number offset of the page shown, for example page 3 at 50 per
                    // page gives (3 - 1) * 50 = 100.
                    grid.StartRowNumber = (Convert.ToInt32(LBNow.Text) - 1) * Convert.ToInt32(LBPerPage.Text);
                    // GetOrderSQLQuery runs its count query synchronously on this worker thread
                    // before the grid loads the page.
                    grid.RefreshGrid(
                        m,
                        GetOrderSQLQuery(SQLSelectType.페이징, "", "", ""),
                        AppData.TB_Beldaro);
                }
                catch { }
            });
            t.SetApartmentState(Program.DefState);
            t.Start();
        }

        /// <summary>
        /// Builds one statement from the template "select {0} from {1} where {2} {3} {4} {5}",
        /// whose slots are the select list, table, where, order, group and limit. Unused slots are
        /// filled with empty strings, and any exception returns "".
        /// </summary>
        public string GetOrderSQLQuery(SQLSelectType type, string SelectFlag, string AddOnWhere, string GroupBy)
        {
            try
            {
                string query, selQuery, selectFlags, tableName, where, orderBy, limit, group;
                List<String> notExistOrderList = new List<string>();

                query = "select {0} from {1} where {2} {3} {4} {5}";

                tableName = AppData.TB_Beldaro;
                selQuery = "*"; where = "1"; orderBy = ""; limit = "";
                group = GroupBy;

                where = BeldaroProcess.GetOrderWhereSQL(type, CurSiteIdDataList, AddOnWhere, notExistOrderList, ParentTabOrder);

                // A blank where clause becomes "1", so "where 1" matches every row.
                if (String.IsNullOrEmpty(where.Trim()))
                {
                    where = "1";
                }

                // The default sort is written back to the grid, so later calls and the grid see
                // "number" too.
                if (String.IsNullOrEmpty(grid.SortOrderField))
                {
                    grid.SortOrderField = "number";
                }

                // For example, sorting by price descending gives "ORDER BY price desc , number
                // desc". Sorting by number ascending gives "ORDER BY number" with no second key,
                // because number is only added as a tie-breaker for other fields.
                orderBy = String.Format("ORDER BY {0} {1} {2}"
                    , grid.SortOrderField
                    , grid.SortOrderDesc == SortFlags.Descending ? "desc" : ""
                    , grid.SortOrderField != "number" ? ", number desc" : "");

                switch (type)
                {
                    // Counting queries use the caller's select list and GroupBy, with no order or
                    // limit. RefreshCounter uses this with "group by site_code, site_id".
                    case SQLSelectType.카운팅_셀렉트:
                    case SQLSelectType.카운팅:
                        selectFlags = SelectFlag;
                        query = (string.Format(query, new string[] {selectFlags,
                                                                        tableName,
                                                                        where,                                                                          
                                                                        "",group, ""}));
                        break;
                    // Returns every matching row in grid order without a limit, as GetSQLByGrid
                    // does for exports.
                    case SQLSelectType.None페이징:
                        query = (string.Format(query, new string[] { selQuery,
                                                                        tableName,
                                                                        where,
                                                                        orderBy, group,""
                                                                         }));
                        break;
                    case SQLSelectType.페이징:
                    default:
                        // Reads the page and page size from the toolbar. A null SelectedItem
                        // converts to 0, which falls back to 20 rows per page.
                        NowPage = Convert.ToInt32(LBNow.Text);
                        PageLimit = Convert.ToInt32(LBPerPage.SelectedItem);
                        int LimitNum = PageLimit > 0 ? PageLimit : 20;

                        // Counts the matching rows first, without order or limit, so that
                        // TotalPage can be computed before the page query is built.
                        selectFlags = string.Format("count(*)");

                        query = (string.Format(query, new string[] { selectFlags,
                                                                        tableName,
                                                                        where,
                                                                        "","",""
                                                                     }));
                        TotalData = m.SelectCountQuery(query);
                        // A zero count is checked with CheckConnectDuplicationError, and if that
                        // reports true the count runs again with the extra flag.
                        if (TotalData == 0)
                        {
                            if (m.CheckConnectDuplicationError(query))
                            {
                                TotalData = m.SelectCountQuery(query, true);                                
                            }
                        }

                        // For example, 101 rows at 50 per page gives Ceiling(2.02) = 3 pages. Zero
                        // rows gives 0 pages, which is raised to 1, and NowPage is then clamped to
                        // between 1 and TotalPage.
                        TotalPage = (int)Math.Ceiling(Convert.ToDouble(TotalData) / Convert.ToDouble(LimitNum));
                        if (TotalPage < 1) TotalPage = 1;
                        if (NowPage < 1) NowPage = 1;
                        if (NowPage > TotalPage) NowPage = TotalPage;

                        // Page 3 at 50 per page gives "limit 100,50".
                        limit = String.Format("limit {0},{1}", ((NowPage - 1) * LimitNum), LimitNum);

                        // Uses the literal template again because query now holds the count
                        // statement.
                        query = (string.Format("select {0} from {1} where {2} {3} {4} {5}", new string[] { selQuery,
                                                                        tableName,
                                                                        where,
                                                                        orderBy, group,limit
                                                                     }));                                                
                        break;
                }
                return query;
            }
            catch { }

            return "";
        }

        /// <summary>
        /// With Selected, restricts the full export query to the selected keys: rows 5 and 9 give
        /// the extra condition "number in (5,9)", which is passed to GetOrderWhereSQL along with
        /// the current site filters.
        /// </summary>
        public string GetSQLByGrid(bool Selected)
        {
            try
            {
                string query = "";

                if (Selected)
                {
                    query = GetOrderSQLQuery(SQLSelectType.None페이징, "", "number in (" + string.Join(",", grid.GetSelected().Select(o => Convert.ToString(o)).ToArray()) + ")", "");
                }
                else
                {
                    query = GetOrderSQLQuery(SQLSelectType.None페이징, "", "", "");
                }
                return query;
            }
            catch { }
            return "";
        }
        /// <summary>
        /// Returns only a where fragment, not a full statement. It is either the selected-key list
        /// or the filter for the current site list.
        /// </summary>
        public string GetSQLByGrid2(bool Selected)
        {
            try
            {
                string query = "";

                if (Selected)
                {
                    query = "number in (" + string.Join(",", grid.GetSelected().Select(o => Convert.ToString(o)).ToArray()) + ")";
                }
                else
                {
                    query = "";
                    query = BeldaroProcess.GetOrderWhereSQL(SQLSelectType.None페이징, CurSiteIdDataList, "", new List<string>(), ParentTabOrder);
                }
                return query;
            }
            catch { }
            return "";
        }


        /// <summary>
        /// Passes the sort to the grid; any error is swallowed.
        /// </summary>
        public void SetSort(string order, SortOrder od, bool InitScrollBar)
        {
            try
            {
                grid.SetSort(order, od, InitScrollBar);
            }
            catch { }
        }

        /// <summary>
        /// Runs after each grid refresh. It copies the page figures left by the last
        /// GetOrderSQLQuery into the toolbar, clamps the page box, sets the tab title to the total
        /// row count and fills the page drop-down.
        /// </summary>
        private void SetGridUI()
        {
            try
            {
                LBTotal.Text = Convert.ToString(TotalPage);
                LBNow.Text = Convert.ToString(NowPage);

                int No = Convert.ToInt32(LBNow.Text == "" ? "1" : LBNow.Text);
                int To = Convert.ToInt32(LBTotal.Text == "" ? "1" : LBTotal.Text);

                if (No < 1) LBNow.Text = "1";
                if (No > To) LBNow.Text = To.ToString();

                // With a single page, both arrows are disabled; on the last page only Next is
                // disabled.
                BTPrev.Enabled = !(No == 1);
                BTNext.Enabled = !(No == To);

                tab1.Text = String.Format("전체 주문 ({0:N0})", TotalData);

                NowPage = Convert.ToInt32(LBNow.Text);
                // Builds a window of about 20 pages on each side of the current page, shifted
                // inward near either end. For page 5 of 100, isPlusPrev is 15, Start is 1 and
                // isNotUsed is 40, so the list is 1 to 39 and then 100. For page 90 of 100,
                // isPlusNext is 10 and Start is 60, so the list is 1, 60 to 99, and 100.
                int isPlusPrev = 0, isPlusNext = 0, isNotUsed = 0;
                if (NowPage - 20 < 1)
                {
                    isPlusPrev = ((NowPage - 20) * -1);
                }

                if (NowPage + 20 + isPlusPrev > TotalPage)
                {
                    isPlusNext = ((NowPage + 20 + isPlusPrev) - TotalPage);
                }

                int Start = (NowPage - 20 - isPlusNext < 1 ? 1 : NowPage - 20 - isPlusNext);
                isNotUsed = NowPage + 20 + isPlusPrev > TotalPage ? TotalPage : NowPage + 20 + isPlusPrev;

                LBNow.Items.Clear();
                if (Start != 1) LBNow.Items.Add("1");

                for (int i = Start; i < isNotUsed; i++)
                    LBNow.Items.Add(i.ToString());

                LBNow.Items.Add(TotalPage.ToString());



                // Sums five columns over the rows of the page now loaded. A DBNull in any of them
                // throws, the exception is caught below, and the status message is left as it was.
                var d = grid._DataSet.Tables[AppData.TB_Beldaro].AsEnumerable();

                string 조회결과 = String.Format("이 페이지의 합계:  ·총수량: {0:N0}건  ·업체원가: {1:N0}원  ·공급가: {2:N0}원  ·판매가: {3:N0}원  ·배송비: {4:N0}원"
                    , d.Sum(o => Convert.ToInt32(o["count"]))
                    , d.Sum(o => Convert.ToInt32(o["wprice1"]))
                    , d.Sum(o => Convert.ToInt32(o["wprice2"]))
                    , d.Sum(o => Convert.ToInt32(o["price"]))
                    , d.Sum(o => Convert.ToInt32(o["deliv_price"]))
                    );

                AppData.SetStatusMsg("order", 조회결과);
            }
            catch { }
        }

        /// <summary>
        /// Only changes the page box text. The reload happens through LBNow's own handlers, since
        /// SelectedIndexChanged and Leave are both wired to LBNow_Leave.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            try
            {
                if (!isCheckEditRefesh()) return;
                LBNow.Text = (Convert.ToInt32(LBNow.Text) + 1).ToString();
            }
            catch { }
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            try
            {
                if (!isCheckEditRefesh()) return;
                LBNow.Text = (Convert.ToInt32(LBNow.Text) - 1).ToString();
            }
            catch { }
        }

        /// <summary>
        /// The sender is the DropDownList combo, so its Text is the chosen item. If that text is
        /// not a number it is reset to "20". The value shown is saved with SaveGridPageNum, and
        /// focus returns to the grid.
        /// </summary>
        private void LBPerPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!isCheckEditRefesh()) return;
                var o = (ToolStripItem)sender;
                try
                {
                    var i = Convert.ToInt32(o.Text);
                    if (i < 20) i = 20;
                    if (i > 500) i = 500;
                    RefreshGrid();
                }
                catch (Exception)
                {
                    o.Text = "20";
                }
                grid.SaveGridPageNum(Convert.ToInt32(o.Text));
                this.ActiveControl = grid;
            }
            catch { }
        }

        /// <summary>
        /// Enter in the page box commits the value, just as leaving the box does.
        /// </summary>
        private void LBNow_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    LBNow_Leave(sender, null);
                }
            }
            catch { }
        }

        /// <summary>
        /// Reloads only when the clamped page differs from NowPage, so retyping the page already
        /// shown does nothing. For an entry such as 999 with 10 pages, GetOrderSQLQuery clamps
        /// again and loads page 10. Text that is not a number is reset to "1" without a reload.
        /// </summary>
        private void LBNow_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!isCheckEditRefesh()) return;
                var o = (ToolStripItem)sender;
                try
                {
                    var i = Convert.ToInt32(o.Text);
                    if (i < 1) i = 1;
                    if (i > TotalPage) i = TotalPage;

                    if (NowPage != i) RefreshGrid();
                }
                catch (Exception)
                {
                    o.Text = "1";
                }
            }
            catch { }
        }

        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            if (!isCheckEditRefesh()) return;
            RefreshGrid();
        }

        /// <summary>
        /// Applies row styles from the "type" column, replaces site codes with site names and
        /// builds nicknames from site_code and site_id. Commas are removed before count cells are
        /// parsed: "1,200" and "2" are bold, "0" is blue-bold, and "1" keeps the default style.
        /// Fixed rows are skipped.
        /// </summary>
        private void grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            C1FlexGrid f = sender as C1FlexGrid;

            try
            {
                if (e.Row < f.Rows.Fixed) return;

                switch (f.Rows[e.Row]["type"].ToString())
                {
                    case "취소":
                        f.Rows[e.Row].Style = f.Styles["AutoCopy"];
                        break;
                    case "배송비":
                        f.Rows[e.Row].Style = f.Styles["grouping"];
                        break;
                }

                switch (f.Cols[e.Col].Name)
                {
                    case "site_code":
                        e.Text = AppData.GetSiteName(e.Text);
                        break;
                    case "nickname":
                        e.Text = AppData.GetSiteNickName(f.Rows[e.Row]["site_code"].ToString(), f.Rows[e.Row]["site_id"].ToString());
                        break;

                    case "count":
                        if (!double.TryParse(e.Text.Replace(",", ""), out xxxxx)) break;
                        if (xxxxx > 1.0) { e.Style = grid.Styles["CountBold"]; break; }
                        if (xxxxx == 0) e.Style = grid.Styles["CountBoldBlue"];
                        break;
                }
            }
            catch { }
        }

        /// <summary>
        /// Asks about edits first, then checks the "AO04" permission, a non-empty selection and the
        /// confirmation prompt. TabOrderDeleteFrom receives the selected rows. After the dialog
        /// closes, the grid reloads and the success message is shown.
        /// </summary>
        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            try
            {
                if (!isCheckEditRefesh()) return;
                if (!AppData.CheckUserPower("AO04", true)) return;

                int rows = GetSelectedRowCount();

                if (rows <= 0)
                {
                    MessageBox.Show("삭제하실 주문을 선택하십시오.", "주문 선택");
                    return;
                }

                if (AppData.DoConfirmSetDefault(String.Format("선택하신 {0}" + "건의 주문을 정말로 삭제하시겠습니까?\r\n\r\n* 삭제 후 복구가 불가능 합니다." +
                    "\r\n\r\n* 중요한 작업중 일때는 DB관리 > DB백업 기능으로 데이터를 백업 후 작업하십시오.", rows), false))
                {
                    try
                    {
                        using (TabOrderDeleteFrom tDF = new TabOrderDeleteFrom(this))
                        {
                            tDF.StartPosition = FormStartPosition.CenterParent;
                            tDF.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;

                            tDF.rows = grid.GetSelectedRow();
                            tDF.ShowDialog(this);

                            RefreshGrid();
                            MessageBox.Show("성공적으로 삭제되었습니다.");
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch { }
        }



        private void grid_AfterSelChange(object sender, RangeEventArgs e)
        {

        }

        /// <summary>
        /// Tag 0 means the next click selects all rows, and Tag 1 means it clears them.
        /// Convert.ToInt16 accepts both the designer's string "0" and the ints set here. If
        /// selecting all leaves nothing selected, Tag stays 0.
        /// </summary>
        public void SelectAllBT_Click(Object sender, EventArgs e)
        {
            try
            {
                var o = sender as ToolStripItem;
                if (Convert.ToInt16(o.Tag) == 0)
                {
                    grid.SelectAll();
                    if (GetSelectedRowCount() < 1)
                    {
                        MessageBox.Show("선택된 주문이 없습니다.");
                        return;
                    }

                    o.Tag = 1;
                    o.Text = "선택해제";

                    Program.mf.SetSelectDataCntText(" 총 " + GetSelectedRowCount() + " 개 선택됨");
                }
                else
                {
                    o.Tag = 0;
                    grid.UnSelectAll();
                    o.Text = "전체선택";
                    Program.mf.SetSelectDataCntText("");
                }
            }
            catch { }
        }

        /// <summary>
        /// Checks edits, then for an empty result, then the "AO03" permission. The dialog
        /// preselects "selected rows" when any are selected and otherwise "all rows", and the grid
        /// reloads after the dialog closes.
        /// </summary>
        public void btExcelDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (!isCheckEditRefesh()) return;

                if (TotalData == 0)
                {
                    MessageBox.Show("EXCEL로 다운로드할 자료가 없습니다.", "자료 없음");
                    return;
                }
                if (!AppData.CheckUserPower("AO03", true)) return;

                using (TabOrderExcelForm tOE = new TabOrderExcelForm(this))
                {
                    tOE.StartPosition = FormStartPosition.CenterParent;
                    tOE.MinimizeBox = false;
                    tOE.MaximizeBox = false;
                    tOE.SizeGripStyle = SizeGripStyle.Hide;
                    tOE.FormBorderStyle = FormBorderStyle.FixedDialog;

                    tOE.RDSel1.Text = string.Format("선택한자료 ({0})" + "건", GetSelectedRowCount());
                    tOE.RDSel2.Text = string.Format("전체자료 ({0})" + "건", TotalData.ToString());

                    if (GetSelectedRowCount() > 0)
                    {
                        tOE.RDSel1.Checked = true;
                    }
                    else
                    {
                        tOE.RDSel2.Checked = true;
                    }

                    tOE.ShowDialog(this);

                    RefreshGrid();
                }

            }
            catch { }
        }

        /// <summary>
        /// Returns true whenever a current row exists, even when only a message is shown, and false
        /// when there is no row or an error occurs. Rows with site_code "A999" are refused, and the
        /// product page opens only when both site_code and pcode are non-empty.
        /// </summary>
        public bool OpenProdPreviewWindow(string any)
        {
            try
            {
                CurrentRow = BeatGridUtils.GetCurrentLastChildRow(grid);
                if (CurrentRow != null)
                {
                    if (CurrentRow["site_code"].Equals("A999"))
                    {
                        MessageBox.Show("직접입력 주문은 상품 상세보기가 불가능합니다.", "확인");
                        return true;
                    }

                    if (!string.IsNullOrEmpty(Convert.ToString(CurrentRow["site_code"])) && !string.IsNullOrEmpty(Convert.ToString(CurrentRow["pcode"])))
                    {
                        AppData.OpenProdPage(Convert.ToString(CurrentRow["site_code"]),
                            Convert.ToString(CurrentRow["pcode"]),
                            Convert.ToString(CurrentRow["site_id"]),
                            "", null, "");
                    }
                    else
                    {
                        MessageBox.Show("상품 상세 보기가 불가능한 상품 입니다.", "확인");
                    }
                    return true;
                }
                return false;
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Enables product view only when BeatGridUtils.GetCurrentCodesCount reports exactly one
        /// "number". The finally block returns focus to the grid even if that check throws.
        /// </summary>
        private void gridContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                ProductURLView.Enabled = BeatGridUtils.GetCurrentCodesCount(grid, "number") == 1 ? true : false;
            }
            catch { }
            finally
            {
                grid.Focus();
            }
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            OpenProdPreviewWindow("");
        }

        /// <summary>
        /// Accepts only pages from 1 to TotalPage; other values are ignored.
        /// </summary>
        public void SetPage(int p)
        {
            try
            {
                if (p <= TotalPage && p > 0)
                {
                    LBNow.Text = Convert.ToString(p);
                }
            }
            catch
            {
                throw;
            }
        }

        bool _RunningSetDataCounter = false;
        /// <summary>
        /// Counts rows per site_code/site_id on a worker thread, after a 300 ms wait. While a count
        /// is running, other calls return without querying. The result replaces the rows of
        /// "tree_site_id" in CountDataSet, and a1 is then called on the worker thread, so any UI
        /// work inside it must marshal itself.
        /// </summary>
        public void RefreshCounter(Action a1)
        {
            Thread t = new Thread(() =>
            {
                try
                {
                    Thread.Sleep(300);

                    if (_RunningSetDataCounter) return;

                    _RunningSetDataCounter = true;

                    try
                    {
                        string sql2 =
                            GetOrderSQLQuery(SQLSelectType.카운팅,
                            "count(*) as cnt, concat(site_code, '/', site_id) as fullcode",
                            "", "group by site_code, site_id");

                        // Old rows are cleared before FillDataSet writes the new counts into the
                        // same table.
                        if (CountDataSet.Tables.Contains("tree_site_id")) CountDataSet.Tables["tree_site_id"].Rows.Clear();
                        m.FillDataSet(sql2, "tree_site_id", CountDataSet, false, true);

                        a1();
                    }
                    catch { }
                    finally
                    {
                        _RunningSetDataCounter = false;
                    }
                }
                catch { }
            });

            t.SetApartmentState(Program.DefState);
            t.Start();
        }

        /// <summary>
        /// Updates the selected-count text after each mouse release on the grid.
        /// </summary>
        private void grid_SelectData(object sender, MouseEventArgs e)
        {
            try
            {
                Program.mf.SetSelectDataCntText(" 총 " + GetSelectedRowCount() + " 개 선택됨");
            }
            catch { }
        }

        /// <summary>
        /// In clear mode (Tag 1), the click resets the selection and the button; grid.Row = -1 then
        /// leaves no current row.
        /// </summary>
        internal void SetInit()
        {
            if (Convert.ToInt16(SelectAllBT.Tag) == 1)
            {
                SelectAllBT_Click(SelectAllBT, null);
            }

            grid.Row = -1;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    // Ctrl+A toggles select-all and is marked as handled, so it goes no further.
                    case Keys.Control | Keys.A:
                        SelectAllBT_Click(SelectAllBT, null);
                        return true;
                }
            }

            catch { }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// A positive delta (wheel up) goes to the previous page and a negative one to the next
        /// page, each only while its arrow is enabled.
        /// </summary>
        void grid_OnMouseWheelWithAlt(int delta)
        {
            try
            {
                if (delta > 0)
                {
                    if (this.BTPrev.Enabled)
                    {
                        toolStripButton4_Click(null, null);
                    }
                }
                else
                {
                    if (this.BTNext.Enabled)
                    {
                        toolStripButton3_Click(null, null);
                    }
                }
            }
            catch { }
        }

        public int GetSelectedRowCount()
        {
            return grid.GetSelectedRowCount();
        }

        /// <summary>
        /// Opens the "order" tab for the ocode of the current row.
        /// </summary>
        private void OrderView_Click(object sender, EventArgs e)
        {
            var r = BeatGridUtils.GetCurrentLastChildRow(grid);
            if (r != null)
            {
                Program.mf.ShowTab("order", Convert.ToString(r["ocode"]));
            }
        }

        /// <summary>
        /// Saves on a worker thread, showing status text before and after.
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            var t = new Thread(
            () =>
            {
                try
                {
                    Program.mf.SetSelectDataCntText("저장중...");
                    SaveDo();
                    Program.mf.SetSelectDataCntText("완료");
                }
                catch { }
            });

            t.SetApartmentState(Program.DefState);
            t.Start();
        }

        /// <summary>
        /// Changes the button through Invoke so that SaveDo can call it from a worker thread.
        /// </summary>
        private void BTSaveBtEnabled(bool enabled)
        {
            this.Invoke(c => btSave.Enabled = enabled);
        }

        /// <summary>
        /// Runs on a worker thread from btSave, or on the UI thread from isCheckEditRefesh. It
        /// commits the pending grid and binding edit so that the DataTable holds the last typed
        /// value. Each changed row is updated by its number, then each is logged. Both change lists
        /// are read before RefreshGrid reloads the table.
        /// </summary>
        private void SaveDo()
        {
            try
            {
                saving = true;
                BTSaveBtEnabled(false);
                grid.FinishEditing();
                if (grid.DataSource != null)
                    ((CurrencyManager)this.BindingContext[grid.DataSource, grid.DataMember]).EndCurrentEdit();

                string[] ignoreFields = null;
                Dictionary<System.Data.DataRow, Dictionary<string, string>> updates =
                    AppData.GetChangedDataTableDic(grid._DataSet.Tables[0], TableDefine.GetBeldaroName, ignoreFields);

                if (updates.Count <= 0)
                {
                    this.InvokeAsync(c =>
                        MessageBox.Show("변경하신 내용이 없습니다.", "변경사항없음", MessageBoxButtons.OK, MessageBoxIcon.Information));

                    RefreshGrid();
                    return;
                }

                foreach (var u in updates)
                {
                    var dr = u.Key;
                    var d = u.Value;

                    // Each row is matched by its key, for example number='123', and only the
                    // changed columns in d are written.
                    m.Update(AppData.TB_Beldaro, d, string.Format("number='{0}'", Convert.ToString(dr["number"])));
                }

                var temps = AppData.GetChangedDataTable(grid._DataSet.Tables[0], TableDefine.GetBeldaroName, ignoreFields);
                foreach (var dr in temps)
                {
                    // Failures while logging one row are ignored, so the other rows are still
                    // logged.
                    try
                    {
                        var ocode = Convert.ToInt32(dr.Key["number"]);
                        BeldaroProcess.AddOrderLog(m, ocode, string.Format("리스트 일괄 수정으로 {0}", dr.Value));
                    }
                    catch { }
                }

                RefreshGrid();

                this.InvokeAsync(c =>
                    MessageBox.Show("성공적으로 저장 되었습니다.", "저장완료", MessageBoxButtons.OK, MessageBoxIcon.Information));
            }
            catch (Exception)
            {
                // On failure, Save is re-enabled so the user can retry.
                this.Invoke(c =>
                {
                    MessageBox.Show("저장 중 오류가 발생했습니다.\n잠시 후 다시 시도하여 주십시오.", "저장오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    BTSaveBtEnabled(true);
                });
            }
            finally
            {
                saving = false;
            }
        }

        public bool isCheckEditRefesh()
        {
            // Runs on the UI thread because it is also called from worker threads. Yes saves
            // first, Cancel returns false, and any other answer continues without saving.
            var result = true;
            this.Invoke(c =>
            {
                var dr = BeatGridUtils.ConfirmEdited(grid.isEdited);
                if (dr == DialogResult.Cancel) { result = false; return; }
                if (dr == DialogResult.Yes) SaveDo();
            });
            // False only when the user chose Cancel.
            return result;
        }
    }
}
