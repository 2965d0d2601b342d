/*
 * A WinForms control that lists call and CS memos joined to their orders, one page at a time, in a
 * C1FlexGrid where the memos of each order sit under one group row. RefreshGrid asks
 * GetOrderSQLQuery for a paged query. That method reads the date range, keyword and search mode
 * from the parent csf form through GetOrderCSWhereSQL, and first runs a count query that sets
 * TotalData, TotalPage and a clamped NowPage. The rows are loaded into newDS and bound, then
 * Subtotal inserts a group row per order number, which grid_AfterSubtotal fills from newDS. The
 * grid's refresh event calls SetGridUI to rebuild the paging toolbar, and the shared Loading flag
 * keeps control updates made during a load or a rebuild from starting another query. Selection
 * changes pass the current order number to csf.SelectOrder on a background thread.
 */
using CommonData;
using CommonLib;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using MySql.Data.MySqlClient;
using EMP.Common;

namespace EMP
{
    public class TabOrderTelCSListGrid : UserControl, IPrintable
    {
        /// <summary>
        /// Holds the database wrapper built lazily by the m property; it is shared by every query
        /// and update in this control and disposed in Dispose.
        /// </summary>
        private BeatMysql _m = null;

        /// <summary>
        /// Creates the wrapper on first use from the user's connection and the server error
        /// callback. If construction throws, null is returned and _m stays null, so the next access
        /// tries again.
        /// </summary>
        private BeatMysql m
        {
            get
            {
                try
                {
                    if (_m == null)
                        _m = new BeatMysql(AppData.User.UserConn, new BeatMysql.MysqlErrorAlert(AppData.ShowServerError));

                    return _m;
                }
                catch { }
                return null;
            }
        }

        /// <summary>
        /// Starts with a no-op handler, so raising the event needs no null check.
        /// </summary>
        public event EventHandler OnAfterRefresh = (a, b) => { };


        #region 외부 액세스 변수.

        public DMall Mall { get; set; }
        #endregion

        #region 내부 사용 변수

        public DataSet CountDataSet;      // 자료 카운트 데이타셋
        /// <summary>
        /// Copy of the current page's rows, regrouped by order number and bound to the grid.
        /// grid_AfterSubtotal reads it by row index to fill the group rows, so it must match the
        /// current binding.
        /// </summary>
        DataSet newDS = new DataSet();    // 주문이력 등 원격 DB 데이타셋.

        /// <summary>
        /// Parent form that supplies the search controls (date flag, dates, keyword, search flag
        /// and type) and receives SelectOrder calls.
        /// </summary>
        TOrder.TabOrderTelCSList csf = null;

        /// <summary>
        /// Set while RefreshGrid or SetGridUI runs; RefreshGrid and LBNow_Leave check it so that
        /// control events raised meanwhile do not start a new load.
        /// </summary>
        private bool Loading = false;  //조회중일때 갱신방지

        //페이징 표시 관련 내용
        private int NowPage = 0;
        /// <summary>
        /// Page size read from LBPerPage in the paged branch of GetOrderSQLQuery; 0 means no item
        /// was selected.
        /// </summary>
        private int PageLimit = 0;
        /// <summary>
        /// Matching row count from the last paged count query; the EXCEL button treats 0 as nothing
        /// to export.
        /// </summary>
        public int TotalData = 0;
        /// <summary>
        /// Page count from the last paged query; it is never below 1 once that query has run.
        /// </summary>
        private int TotalPage = 0;

        /// <summary>
        /// Order number last sent to csf.SelectOrder, so that selecting another memo of the same
        /// order does not send it again.
        /// </summary>
        private int CurrentPK = 0;
        private Row CurrentRow = null;

        /// <summary>
        /// Checked in grid_AfterSelChange before calling csf.SelectOrder. GetOrderCSWhereSQL has a
        /// parameter of the same name that hides this field inside it.
        /// </summary>
        private bool isNewWindowMode = false;        // 새창에서 부모창 호출시 useraction 방지 

        #endregion

        #region 초기화
        public TabOrderTelCSListGrid(TOrder.TabOrderTelCSList csf)
        {
            if (DesignMode)
            {
                return;
            }

            // Must run before Init, because Init configures grid and LBPerPage, which are created
            // here.
            InitializeComponent();

            CountDataSet = new DataSet();

            this.csf = csf;

            Init();            
        }

        /// <summary>
        /// 최초 초기화        
        /// </summary>
        public void Init()
        {
            // Sets up the grid with cs_number as its key column, OpenOrderDetailWindow as the open
            // callback and gridContextMenu as its menu.
            grid.InitGrid("TabOrderTelCSListGrid", "cs_number", false, true, false, null, OpenOrderDetailWindow, "", "", "", "", gridContextMenu, true, false);     // 그리드 초기화
            grid.SelectionMode = SelectionModeEnum.ListBox;

            // The tree symbols and lines are drawn in cs_starttime, which is the column where
            // grid_AfterSubtotal writes each group row's summary text.
            grid.Tree.Column = grid.Cols["cs_starttime"].Index;
            grid.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Symbols | C1.Win.C1FlexGrid.TreeStyleFlags.Lines | C1.Win.C1FlexGrid.TreeStyleFlags.Leaf;
            grid.Tree.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // With Custom merging, only the ranges added to MergedRanges in grid_AfterSubtotal are
            // merged.
            grid.AllowMerging = AllowMergingEnum.Custom;
            grid.OnNeedRefresh += (sender, e) =>
            {
                RefreshGrid();
            };

            // A new sort order starts again from page 1.
            grid.OnBeforeSorting += (sender, e) =>
            {
                LBNow.Text = "1";
            };

            // Setting Tag to 0 first forces SelectAllBT_Click into its select-all branch, whatever
            // state the button was in.
            grid.OnAfterSelectAll += (sender, e) =>
            {
                SelectAllBT.Tag = 0;                
                SelectAllBT_Click(SelectAllBT, null);             
            };

            // The paging toolbar (page list, total, prev/next) is rebuilt after every grid
            // refresh, including one that follows a sort.
            grid.OnAfterRefresh += (sender, e) =>
            {
                SetGridUI(); // 정렬후에 들어오는군
            };

            // Detaches BeatGrid's own CellChanged handling from this grid.
            grid.CellChanged -= grid.BeatGrid_CellChanged;   // 내부 BeatGrid_CellChanged 이벤트 연결을 해제한다.

            // 그리드 상단부에 페이징 부분 초기화 우
            LBPerPage.Items.Clear();
            // Page-size choices. GetOrderSQLQuery uses 20 if none is selected.
            LBPerPage.Items.AddRange(new object[] { "20", "30", "50", "100", "200", "300", "400", "500" });
            try
            {
                // Restores the saved page size. Changing the selection raises
                // LBPerPage_SelectedIndexChanged, which calls RefreshGrid. If an exception occurs,
                // the first item, 20, is selected instead.
                LBPerPage.SelectedItem = Convert.ToString(grid.LoadGridPageNum());
            }
            catch (Exception) { LBPerPage.SelectedIndex = 0; }
        }

        #endregion

        #region "산출물 조회 Method"

        /// <summary>
        /// 그리드를 새로고침 합니다.
        /// 
        /// DB에서 다시 선택함.
        /// </summary>
        public void RefreshGrid()
        {
            // Returns at once while a load or a SetGridUI rebuild is in progress.
            if (Loading) return;

            Loading = true;

            try
            {

                newDS = new DataSet();
                using (DataSet ds = new DataSet())
                {
                    // Building the query also updates NowPage, TotalPage and TotalData as a side
                    // effect, because the paged branch runs its count query first.
                    m.FillDataSet(GetOrderSQLQuery(SQLSelectType.페이징), AppData.TB_OrderTelCmt, ds, false);

                    // Clone copies only the schema. Rows are then re-added grouped by order
                    // number, which puts each order's memos next to each other while keeping
                    // first-seen order; for example, numbers 5, 7, 5 become 5, 5, 7. Subtotal
                    // groups runs of equal adjacent values, so this regrouping is what gives one
                    // group row per order.
                    newDS = ds.Clone();
                    ds.Tables[AppData.TB_OrderTelCmt].NewRow();
                    ds.Tables[AppData.TB_OrderTelCmt].AsEnumerable().GroupBy(o => o["number"]).ToList().ForEach(         // 복수결제시 새로운 row 재생성
                        o =>
                        {                
                            o.ToList().ForEach(row => { newDS.Tables[AppData.TB_OrderTelCmt].Rows.Add(row.ItemArray); });
                        });
                    // Marks the re-added rows as unchanged before binding.
                    newDS.AcceptChanges();
                }

                grid.SetDataBinding(newDS, AppData.TB_OrderTelCmt, true);     // 데이타바인딩



                // Removes the merges and group rows of the previous load, so grid_AfterSubtotal's
                // count of MergedRanges starts again from zero.
                grid.MergedRanges.Clear();
                grid.Subtotal(AggregateEnum.Clear);
                // Inserts a level-0 node row at each break in "number", with no aggregate.
                // grid_AfterSubtotal fills in each node's text.
                grid.Subtotal(AggregateEnum.None, 0, "number", "cs_msg", "{0}");
                
                int cnt = 0;
                int c = 0;

                // Grows rows to fit multi-line memos and skips the first two rows. Height is 20
                // plus 12 per line break, so a memo with 3 line breaks gets 56 px; rows without
                // line breaks keep the default of 20. Rows whose cs_msg cannot be read are skipped
                // by the empty catch.
                foreach(Row r in grid.Rows)
                {
                    if (c < 2)
                    {
                        c++;
                    }else
                    {
                        
                        try
                        {
                            cnt = r["cs_msg"].ToString().Count(o => o == '\n'); if ( cnt > 0 )
                                r.Height = 20 + (cnt > 0 ? (cnt * 12) : 0);
                        }
                        catch { }
                    }
                }
            }
            catch (Exception e)
            {
                // Load errors only go to the console; the finally block clears Loading so that a
                // failed load does not block later refreshes.
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
            }
            finally
            {
                Loading = false;
            }
        }

        /// <summary>
        /// SQL 쿼리문 추출
        /// </summary>
        /// <param name="type"> 0 = 그리드 갱신용, 1 = 데이타 카운팅용, 2 = xls 출력용</param>
        /// <returns></returns>
        public string GetOrderSQLQuery(SQLSelectType type, string SelectFlag = "", string AddOnWhere = "", string GroupBy = "")
        {
            string sql = "";
            string tmpsql = "";
            string sql_Columns = "";
            string sql_Tables = "";
            string sql_Where = "";
            string sql_OrderBy = "";
            string sql_Limit = "";
            string sql_GroupBy = "";
            try
            {
                // The six slots are, in order: columns, tables, where, order by, group by and
                // limit.
                sql = "select {0} from {1} where {2} {3} {4} {5}";
                // The inner join keeps only orders that have memos and gives one result row per
                // memo, with c.pnumber matching a.number.
                sql_Tables = string.Format("{0} as a INNER JOIN {1} as c on ( a.number = c.pnumber )", AppData.TB_Order, AppData.TB_OrderTelCmt);
                // high_priority is the MySQL SELECT modifier, so it must come first in the column
                // list. Memo fields get a cs_ prefix to keep them apart from order fields that
                // share a name, such as a.number and c.number.
                sql_Columns = @"high_priority a.site_code as site_code
                        , a.site_id as site_id
                        , a.number, a.oname, a.gname, a.pname, a.ocode, c.number as cs_number, c.starttime as cs_starttime, c.endtime as cs_endtime, c.wid as cs_wid, c.msg as cs_msg, c.type as cs_type, c.time as cs_time";
                sql_Where = "1";
                sql_OrderBy = "";
                sql_Limit = "";
                sql_GroupBy = GroupBy;

                List<string> wh = new List<string>();
                SiteIdData CurSiteIdData= new SiteIdData();

                // GetOrderCSWhereSQL returns "" if it throws; that is replaced by "1", a condition
                // that is always true, so the query stays valid.
                sql_Where = GetOrderCSWhereSQL(type, false, CurSiteIdData, AddOnWhere, wh);
                if (string.IsNullOrEmpty(sql_Where)) sql_Where = "1";

                CurSiteIdData.Dispose();
                // Newest memo numbers come first.
                sql_OrderBy = "ORDER BY cs_number desc";
                switch (type)
                {
                    // Returns the whole filtered result with no limit; GetSQLByGrid uses this.
                    case SQLSelectType.None페이징:
                        tmpsql = string.Format(sql, sql_Columns, sql_Tables, sql_Where, sql_OrderBy, sql_GroupBy, "");
                        break;
                    // Selects every column of both joined tables.
                    case SQLSelectType.EXPORT:
                        tmpsql = string.Format(sql, @"*", sql_Tables, sql_Where, sql_OrderBy, sql_GroupBy, "");
                        break;
                    // The caller passes the column expression in SelectFlag; no ordering or limit
                    // is applied.
                    case SQLSelectType.카운팅:
                    case SQLSelectType.카운팅_셀렉트:
                        tmpsql = string.Format(sql, SelectFlag, sql_Tables, sql_Where, "", sql_GroupBy, "");
                        break;
                    // Counts the matching rows first, then clamps the page. For example, TotalData
                    // 45 with limit 20 gives TotalPage 3 (ceil of 2.25); a requested page 5
                    // becomes 3 and the query ends "limit 40,20". With no data, TotalPage is 1 and
                    // the offset is 0. If LBNow or LBPerPage does not hold a number, the exception
                    // is swallowed and an empty string is returned.
                    case SQLSelectType.페이징:
                    default:
                        NowPage = Convert.ToInt32(LBNow.Text);
                        PageLimit = Convert.ToInt32(LBPerPage.SelectedItem);
                        // Convert.ToInt32 of a null SelectedItem gives 0, which happens when no
                        // page size is selected.
                        int limit = (PageLimit > 0 ? PageLimit : 20);                        // 0 을 삭제할 경우 기본 20 지정
                        tmpsql = string.Format(sql, @"count(*)", sql_Tables, sql_Where, "", "", "");
                        TotalData = m.SelectCountQuery(tmpsql);

                        TotalPage = (int)Math.Ceiling(Convert.ToDouble(TotalData) / Convert.ToDouble(limit));
                        if (TotalPage < 1) TotalPage = 1;

                        if (NowPage < 1) NowPage = 1;
                        if (NowPage > TotalPage) NowPage = TotalPage;

                        sql_Limit = string.Format("limit {0},{1}", (NowPage - 1) * limit, limit);
                        tmpsql = string.Format(sql, sql_Columns, sql_Tables, sql_Where, sql_OrderBy, sql_GroupBy, sql_Limit);
                        break;
                }
            }
            catch (Exception)
            {

            }
            return tmpsql;
        }
        /// <summary>
        /// Collects conditions in wh and joins them with AND. It returns "1" when there are none,
        /// and "" if an exception escapes.
        /// </summary>
        private string GetOrderCSWhereSQL(SQLSelectType type, bool isNewWindowMode, SiteIdData CurSiteIdData, string AddOnWhere, List<string> wh)
        {
            string ret = "";
            try
            {
                #region 달력 선택부분
                // When the parameter is true, the date and keyword filters are both left out and
                // only AddOnWhere applies.
                if (!isNewWindowMode)     // 새창에서의 호출은 달력 선택기능과 무관함
                {
                    try
                    {
                        // The date column name comes from the Tag of the selected date-flag item.
                        // The range covers whole days, from 00:00:00 of the start date to 23:59:59
                        // of the end date.
                        wh.Add(string.Format("({0} between '{1} 00:00:00' and '{2} 23:59:59')"
                            , ((C1.Win.C1Ribbon.RibbonItem)csf.OrderCSDateFlag.SelectedItem).Tag.ToString()
                            , csf.OrderCSSdate.Value.ToString("yyyy-MM-dd")
                            , csf.OrderCSEdate.Value.ToString("yyyy-MM-dd")
                            ));
                    }
                    catch
                    {
                        // If reading the selection or the dates fails, for example because no item
                        // is selected, c.wdate is filtered over the last seven days up to today.
                        wh.Add(string.Format("({0} between '{1} 00:00:00' and '{2} 23:59:59')"
                            , "c.wdate"
                            , DateTime.Today.AddDays(-7).ToString("yyyy-MM-dd")
                            , DateTime.Today.ToString("yyyy-MM-dd")
                            ));
                    }
                #endregion
                    #region 텍스트 검색 부분
                    if (!string.IsNullOrEmpty(csf.OrderCSKeyword.Text.Trim()))       // 검색어가 있는경우.
                    {
                        // The keyword is escaped before it is placed inside the quoted LIKE or =
                        // literals below.
                        string keyword = MySqlHelper.EscapeString(csf.OrderCSKeyword.Text.Trim());
                        List<string> wh_sear = new List<string>();
                        List<string> array_strs = new List<string>();
                        string tmp_where2 = "";
                        string[] strs = new string[] { };
                        string[] keys = new string[] { };

                        // With the "all" flag, the comma-separated column lists in the Tags of
                        // every other item are merged; the Distinct call below then drops repeated
                        // column names.
                        if (((C1.Win.C1Ribbon.RibbonItem)csf.OrderCSSearchFlag.SelectedItem).Tag.ToString().Equals("all"))      // 통합검색의 경우 필터 합침.
                        {
                            array_strs = new List<string>();
                            foreach (var r in csf.OrderCSSearchFlag.Items)
                            {
                                if (((C1.Win.C1Ribbon.RibbonItem)r).Tag.ToString() != "all")
                                {
                                    array_strs.AddRange(((C1.Win.C1Ribbon.RibbonItem)r).Tag.ToString().Split(','));
                                }
                            }
                            strs = array_strs.ToArray();
                        }
                        else
                        {
                            strs = ((C1.Win.C1Ribbon.RibbonItem)csf.OrderCSSearchFlag.SelectedItem).Tag.ToString().Split(',');
                        }
                        strs = strs.Distinct().ToArray();

                        if (strs.Count() > 0)
                        {
                            foreach (string str in strs)
                            {
                                tmp_where2 = "";
                                // The search-type Tag picks the form used for each column: "part"
                                // is a substring match, "perfact" is equality, "and" requires
                                // every word, and "or" requires any word. Any other Tag adds
                                // nothing for that column.
                                switch (((C1.Win.C1Ribbon.RibbonItem)csf.OrderCSSearchType.SelectedItem).Tag.ToString())
                                {
                                    case "part":
                                        wh_sear.Add(string.Format("{0} like '%{1}%'", str, keyword));
                                        break;
                                    case "perfact":                                     // 전체 일치
                                        wh_sear.Add(string.Format("{0} = '{1}'", str, keyword));
                                        break;
                                    case "and":                                    // AND 검색
                                        // Split(' ') keeps empty entries, so two adjacent spaces
                                        // give an empty word and a like '%%' term. For example,
                                        // column a.oname with keyword "red box" gives ((a.oname
                                        // like '%red%') AND (a.oname like '%box%')).
                                        keys = keyword.Split(' ');
                                        foreach (string key in keys)
                                        {
                                            if (tmp_where2.ToString() != "")
                                            {
                                                tmp_where2 = tmp_where2 + " AND " + string.Format("({0} like '%{1}%')", str, key.Trim());
                                            }
                                            else
                                            {
                                                tmp_where2 = string.Format("({0} like '%{1}%')", str, key.Trim());
                                            }

                                        }

                                        wh_sear.Add(string.Format("(" + tmp_where2 + ")"));

                                        break;
                                    case "or":              // OR 검색
                                        // Split on spaces as "and", skipping empty words, but any
                                        // single word matching the column is enough.
                                        keys = keyword.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                        foreach (string key in keys)
                                        {
                                            if (tmp_where2.ToString() != "")
                                            {
                                                tmp_where2 = tmp_where2 + " OR " + string.Format("({0} like '%{1}%')", str, key.Trim());
                                            }
                                            else
                                            {
                                                tmp_where2 = string.Format("({0} like '%{1}%')", str, key.Trim());
                                            }
                                        }

                                        wh_sear.Add(string.Format("(" + tmp_where2 + ")"));
                                        break;
                                    default:
                                        //전체 검색
                                        break;
                                }
                            }
                            if (wh_sear.Count > 0)
                            {
                                // The per-column conditions are OR-ed, so a match in any listed
                                // column is enough; the whole group is then AND-ed with the date
                                // range.
                                wh.Add(string.Format("({0})", string.Join(" OR ", wh_sear.ToArray())));
                            }
                        }

                        wh_sear = null;
                        array_strs = null;
                        strs = null;
                        keys = null;
                    }
                }
                #endregion
                if (!string.IsNullOrEmpty(AddOnWhere))
                {
                    // Added as given; GetSQLByGrid uses this to pass a c.number in (...) list.
                    wh.Add(AddOnWhere);
                }

                ret = wh.Count > 0 ? string.Join(" AND ", wh.ToArray()) : "1";
                wh = null;
            }
            catch (Exception)
            {

            }
            return ret;
        }
        /// <summary>
        /// 현재 선택 혹은 Grid 자료
        /// </summary>
        /// <param name="Selected"></param>
        public string GetSQLByGrid(bool Selected)
        {
            string content;
            if (Selected)
            {
                // Puts the values returned by grid.GetSelected() into an IN list on the memo
                // number c.number, on top of the current search filters.
                string selected = string.Format("c.number in ({0})",
                    string.Join(",", grid.GetSelected().Select(o => Convert.ToString(o)).ToArray())
                    );

                content = GetOrderSQLQuery(SQLSelectType.None페이징, "", selected);
            }
            else
            {
                content = GetOrderSQLQuery(SQLSelectType.None페이징);
            }
            return content;
        }
        public void SetSort(string order, SortOrder od, bool InitScrollBar)
        {
            grid.SetSort(order, od, InitScrollBar);
        }
        #endregion

        #region "산출물 그리드 설정 관련 메서드"
        /// <summary>
        /// 그리드 페이징 관련 컨트롤러 세팅
        /// </summary>
        private void SetGridUI()
        {
            // Holds Loading while LBNow's text and items change, so that LBNow_Leave, which those
            // changes can raise, does not start a load.
            Loading = true;
            LBTotal.Text = Convert.ToString(TotalPage);
            LBNow.Text = Convert.ToString(NowPage);

            // An empty label counts as page 1.
            int CurPage = Convert.ToInt32(LBNow.Text == "" ? "1" : LBNow.Text);
            int TotPage = Convert.ToInt32(LBTotal.Text == "" ? "1" : LBTotal.Text);

            if (CurPage < 1)
            {
                LBNow.Text = "1";
            }
            if (CurPage > TotPage)
            {
                LBNow.Text = TotPage.ToString();
            }
            // Prev and Next use the page value read before clamping; both are disabled when there
            // is only one page.
            BTPrev.Enabled = !(CurPage == 1);
            BTNext.Enabled = !(CurPage == TotPage);

            NowPage = Convert.ToInt32(LBNow.Text);

            int StartPager = 0;
            int EndPager = 0;
            int Srest = 0;

            // Builds a drop-down window of about 20 pages on each side of NowPage, moving it when
            // one side runs past 1 or TotalPage. For NowPage 5 of 100, Srest is 15, StartPage is 1
            // and EndPager is 40, so the list holds 1 to 39 and then 100. For NowPage 95 of 100,
            // StartPager is 15, StartPage is 60 and EndPager is 100, so the list holds 1, 60 to
            // 99, and 100.
            if (NowPage - 20 < 1)
            {
                Srest = (NowPage - 20) * -1;
            }

            if (NowPage + 20 + Srest > TotalPage)
            {
                StartPager = (NowPage + 20 + Srest) - TotalPage;
            }

            int t = (NowPage - 20) - StartPager;

            int StartPage = t < 1 ? 1 : t;
            EndPager = NowPage + 20 + Srest;

            EndPager = EndPager > TotalPage ? TotalPage : EndPager;
            LBNow.Items.Clear();

            // Page 1 and the last page are always listed; EndPager itself is left out by the loop
            // because TotalPage is added after it.
            if (StartPage != 1)
            {
                LBNow.Items.Add("1");
            }
            for (int i = StartPage; i < EndPager; i++)
            {
                LBNow.Items.Add(i.ToString());
            }
            LBNow.Items.Add(TotalPage.ToString());
            Loading = false;
        }
        /// <summary>
        /// 이전/다음 버튼으로 NowPage의 값을 변경하는 경우 : ComboBox의 Index를 변경하여 MainAction을 실행한다.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            try
            {
                // Moves to the next page by editing LBNow's text; the reload is left to LBNow's
                // handlers. Text that is not a number is ignored.
                LBNow.Text = (Convert.ToInt32(LBNow.Text) + 1).ToString();
            }
            catch (Exception)
            {

            }
        }
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            try
            {
                // Same as the next-page button but one page back; GetOrderSQLQuery clamps a page
                // below 1 to 1.
                LBNow.Text = (Convert.ToInt32(LBNow.Text) - 1).ToString();
            }
            catch (Exception)
            {

            }
        }
        private void LBPerPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ToolStripItem cb = (ToolStripItem)sender;
                try
                {
                    // RefreshGrid reads the new size from LBPerPage.SelectedItem in
                    // GetOrderSQLQuery. If the text is not a number, the catch sets it to "20"
                    // before the size is saved.
                    int p = Convert.ToInt32(cb.Text);

                    if (p < 20) p = 20;
                    if (p > 500) p = 500;

                    RefreshGrid();
                }
                catch (Exception) { cb.Text = "20"; }

                // Saves the page size so that Init can restore it next time.
                grid.SaveGridPageNum(Convert.ToInt32(cb.Text));

                this.ActiveControl = grid;
            }
            catch { }
        }
        private void LBNow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter applies a typed page number at once, the same as leaving the box.
                LBNow_Leave(sender, null);
            }
        }
        /// <summary>
        /// Also wired to LBNow's SelectedIndexChanged. It reloads only when the entered page
        /// differs from NowPage and no load is running. The page is read from LBNow again and
        /// clamped in GetOrderSQLQuery, so p here only decides whether to reload; for example,
        /// typing 3 while on page 3 does nothing.
        /// </summary>
        private void LBNow_Leave(object sender, EventArgs e)
        {
            ToolStripItem cb = (ToolStripItem)sender;

            try
            {
                int p = Convert.ToInt32(cb.Text);
                if (p < 1) p = 1;
                if (p > TotalPage) p = TotalPage;

                if (NowPage != p)
                {
                    if (!Loading)
                    {
                        RefreshGrid();
                    }
                }
            }
            catch (Exception) { cb.Text = "1"; }
            finally        // 항상 실행됨.
            {
                // In both wirings cb is LBNow itself, so this writes the text back to LBNow,
                // including the "1" set after a parse failure.
                LBNow.Text = cb.Text;
            }
    }

        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            RefreshGrid();
        }

        private void grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            C1FlexGrid f = sender as C1FlexGrid;
            try
            {
                // Only data rows are handled; fixed header rows keep their text.
                if (e.Row >= f.Rows.Fixed)
                {
                    string Col = f.Cols[e.Col].Name;

                    switch (Col)
                    {
                        case "cs_time":
                            // Shows seconds as hours, minutes and seconds, changing only the drawn
                            // text and not the cell data. 3725 gives "1시간 2분 5초"; 3605 gives "1시간
                            // 0분 5초", because minutes are shown when there are hours and seconds;
                            // 3600 gives "1시간 "; 0 or less gives "0초". Text that is not a number
                            // throws, and the catch leaves it unchanged.
                            int sec = Convert.ToInt32(e.Text);
                            string hms = "";
                            if(sec > 0)
                            {
                                int hh = sec / 3600;
                                int mm = (sec % 3600) / 60;
                                int ss = ((sec % 3600) % 60);
                                
                                if (hh > 0)
                                    hms = string.Format("{0}시간 ", hh);

                                if (mm > 0 || (hh > 0 && ss > 0))
                                    hms = string.Format("{0}{1}분 ", hms, mm);

                                if (ss > 0)
                                    hms = string.Format("{0}{1}초", hms, ss);
                            }
                            else
                            {
                                hms = "0초";
                            }
                            e.Text = hms;
                            break; 
                        case "cs_type":
                            // "USER" rows show as CS memos; every other type value shows as call
                            // history.
                            e.Text = (e.Text == "USER") ? "CS메모" : "통화이력";
                        break;
                    }
                }
            }
            catch { }
        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripButton t = sender as ToolStripButton;

                string v = "0";
                string vv = "";

                // The button Tag "complete" sets the flag to "1" and the marker to "○"; any other
                // Tag sets "0" and an empty marker.
                if(t.Tag.ToString().Equals("complete"))
                {
                    v = "1";
                    vv = "○";
                }

                if(grid.GetSelectedRowCount() <= 0)
                {
                    MessageBox.Show(string.Format("{0}처리하실 주문을 선택하십시오.", t.Text.ToString()), "주문CS 선택");
                    return;
                }

                int cnt = grid.GetSelectedRowCount();

                if (AppData.DoConfirm(string.Format("선택하신 {0}건의 주문CS를 정말 [{1}]처리하시겠습니까?\r\n\r\n* 해당 주문DB번호의 전체 메모들이 한꺼번에 처리됩니다."
                    , cnt
                    , t.Text.ToString()
                    )))
                { 
                    // Skips rows whose cs_ok2 already equals the target marker, then calls
                    // OrderCSComplete once per distinct order number, so every memo of that order
                    // changes, as the confirm text warns. The count shown afterwards is the number
                    // of selected rows, not the number of orders processed.
                    grid.GetSelectedRow().Where(o => !o["cs_ok2"].Equals(vv))
                        .Select(o => Convert.ToInt32(o["number"])).Distinct().ToList()
                        .ForEach(o => 
                        {
                            OrderProcess.OrderCSComplete(m, o, v);
                        });
                    RefreshGrid();                    
                    MessageBox.Show(string.Format(" {0}건의 자료가 성공적으로 처리되었습니다.", cnt));

                    // The order tab's own grid is refreshed as well, so it shows the changed
                    // completion state.
                    RefreshOrderGrid();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("처리 중 오류가 발생했습니다.\n잠시 후 다시 시도하여 주십시오.", "처리오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            // Distinct memo numbers of the selected memo rows; group rows are not included.
            string[] pks = GetSelected("cs_number");

            if (pks.Length == 0)
            {
                MessageBox.Show("삭제하실 주문CS를 선택하십시오.", "주문CS 선택");
                return;
            }

            // Stops if any selected row's cs_wid is not the current user's id, so only the user's
            // own memos can be deleted.
            if(grid.GetGridPksToArray("cs_wid", true).Any(o=>!o.Equals(AppData.User.AMPUserInfo["id"])))
            {
                MessageBox.Show("선택하신 주문CS 중 다른 담당자의 상담내역이 존재합니다.\n\n재 선택해주시기 바랍니다.", "주문CS 선택");
                return;
            }

            int Requests_Count = pks.Length;
            

            if (AppData.DoConfirm(string.Format("선택하신 {0}건의 주문CS를 정말로 삭제하시겠습니까?\r\n\r\n* 삭제 후 복구가 불가능 합니다.\r\n* 중요한 작업중 일때는 DB관리 > DB백업 기능으로 데이터를 백업 후 작업하십시오.", Requests_Count)))
            {
                try
                {
                    // Order numbers are kept once per selected memo row. The distinct list then
                    // gets one DeleteOrderCSUpdate call per order. Exceptions here are swallowed,
                    // with no message and no refresh.
                    string[] numbers = GetSelected("number");
                    
                    OrderProcess.DeleteOrderCS(m, pks, numbers, AppData.TB_OrderTelCmt);                    
                    numbers.Distinct().ToList()
                        .ForEach(o=>
                        {
                            OrderProcess.DeleteOrderCSUpdate(m, o);
                        });
                    RefreshGrid();                                        
                    MessageBox.Show(string.Format(" {0}건의 자료가 성공적으로 삭제되었습니다.", Requests_Count));                    
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// 선택한 Row 외부 전달 
        /// </summary>
        /// <returns></returns>
        private string[] GetSelected(string Field)
        {
            // Collects values of Field from selected data rows, skipping tree node rows (the group
            // rows Subtotal inserts) and empty values. "number" keeps duplicates, one per selected
            // row; other fields are de-duplicated. Any exception returns the values gathered so
            // far.
            List<string> Arrs = new List<string>();

            try
            {
                int index = grid.Cols[Field].Index;

                for (int r = grid.Rows.Fixed; r <= grid.Rows.Count - 1; r++)
                {
                    if (grid.IsCellSelected(r, index) && !grid.Rows[r].IsNode)
                    {
                        string value = Convert.ToString(grid[r, Field]);

                        if (Field == "number")
                        {
                            if (!string.IsNullOrEmpty(value))
                            {
                                Arrs.Add(value);
                            }
                        }
                        else
                        {
                            if (!Arrs.Contains(value) && !string.IsNullOrEmpty(value))
                            {
                                Arrs.Add(value);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return Arrs.ToArray();
        }

        private void grid_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            try
            {
                // Each selection change starts a new thread that finds the current row's order
                // number and passes it to csf.SelectOrder. Nothing is done while grid.selLoading
                // is set, when the number is 0 or less, or when it equals CurrentPK.
                Thread th = new Thread(delegate ()
                {
                    try
                    {
                        if (!grid.selLoading)
                        {
                            CurrentRow = grid.GetCurrentLastChildRow();
                            if (CurrentRow != null)                            // 선택 Row 가 NULL 일경우 예외 처리
                            {
                                int PK = Convert.ToInt32(CurrentRow["number"]);
                                if (PK <= 0)
                                    return;

                                if (PK == CurrentPK)
                                {
                                    return;
                                }
                                CurrentPK = PK;
                                if (!isNewWindowMode)
                                {
                                    csf.SelectOrder(CurrentPK);
                                }
                            }
                        }
                    }
                    catch { }

                });
                // The thread's apartment state comes from Program.DefState and must be set before
                // Start.
                th.SetApartmentState(Program.DefState);
                th.Start();
            }
            catch (Exception)
            {

            }

        }
        #endregion

        private void SelectAllBT_Click(object sender, EventArgs e)
        {
            ToolStripItem t = sender as ToolStripItem;
            // Tag toggles between 0 and 1; Convert.ToInt16 reads both the designer's initial
            // string "0" and the ints set here. The main form's status text shows the selected row
            // count, or is cleared.
            if (Convert.ToInt16(t.Tag) == 0) //전체 선택
            {
                t.Tag = 1;
                grid.SelectAll();
                t.Text = "선택해제";

                Program.mf.SetSelectDataCntText(" 총 " + grid.GetSelectedRowCount() + " 개 선택됨");
            }
            else                            //전체 선택 해제
            {
                t.Tag = 0;
                grid.UnSelectAll();
                t.Text = "전체선택";
                Program.mf.SetSelectDataCntText("");
            }
        }

        #region EXCEL

        private void toolStripButton8_Click(object sender, EventArgs e)
        {


            // TotalData comes from the last paged count, so it reflects the current filters rather
            // than the grid's row count.
            if (TotalData == 0)     // 다운로드할 자료가 없는 경우.
            {
                MessageBox.Show("EXCEL로 다운로드할 자료가 없습니다.", "자료 없음");
            }
            else
            {
                using (TabOrderCSExcelForm tf = new TabOrderCSExcelForm(this))
                {
                    tf.StartPosition = FormStartPosition.CenterParent;
                    tf.MinimizeBox = false;
                    tf.MaximizeBox = false;
                    tf.SizeGripStyle = SizeGripStyle.Hide;
                    tf.FormBorderStyle = FormBorderStyle.FixedDialog;

                    tf.RDSel1.Text = string.Format("선택한자료 ({0})건", grid.GetSelectedRowCount());
                    tf.RDSel2.Text = string.Format("전체자료 ({0})건", TotalData.ToString());

                    // The export dialog defaults to the selected-rows option when any rows are
                    // selected, and otherwise to all rows.
                    if (grid.GetSelectedRowCount() > 0)
                    {
                        tf.RDSel1.Checked = true;
                    }
                    else
                    {
                        tf.RDSel2.Checked = true;
                    }
                    tf.ShowDialog(this);

                    RefreshGrid(); // 리스트 그리드 새로고침 자료상태 변경되었으므로.
                }
            }
        }
        #endregion


        public bool OpenOrderDetailWindow(string pk)
        {
            try
            {
                // The pk argument is not read; the order number comes from the grid's current row.
                // The list of order numbers from GetGridPksToArray("number") is passed with it to
                // the detail window. It returns false only when the current row has no order
                // number.
                string number = Convert.ToString(grid.Rows[grid.Row]["number"]);
                if (string.IsNullOrEmpty(number))
                {
                    return false;
                }
                TabOrderDetailNewWindow nw = new TabOrderDetailNewWindow(number, grid.GetGridPksToArray("number").ToList(), false);
                nw.Show();
                return true;
            }
            catch (Exception)
            {
            }
            return true;
        }
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            OpenOrderDetailWindow("");
        }

        public void SetSelect(int p)
        {
            this.grid.SetSelect(p);
        }

        public void SetPage(int p)
        {
            // Pages outside 1..TotalPage are ignored. Only LBNow's text is set, and any reload is
            // left to LBNow's handlers.
            if(p <= TotalPage && p > 0)
            {
                LBNow.Text = Convert.ToString(p);
            }
        }

        private void grid_AfterSubtotal(object sender, SubtotalEventArgs e)
        {

            C1FlexGrid f = sender as C1FlexGrid;

            // Runs for each level-0 node row that Subtotal inserts. It merges columns 11 to 15 of
            // that row and numbers the groups in column 0: MergedRanges.Count grows by one per
            // node, so the first node shows 1 + StartRowNumber.
            if (e.Level == 0 && e.NewRowIndex > 0)
            {
                try
                {

                    f.MergedRanges.Add(grid.GetCellRange(e.NewRowIndex, 11, e.NewRowIndex, 15));
                    f.SetData(e.NewRowIndex, 0, f.MergedRanges.Count + grid.StartRowNumber);

                    // Maps the node row back to newDS by subtracting the node rows inserted so
                    // far. With one fixed row and a first group of 3 memos, the first node at row
                    // 1 gives idx 0 and the second node at row 5 gives 5 - 2 = 3, which is the
                    // first memo of each group in newDS.
                    int idx = e.NewRowIndex - f.MergedRanges.Count;
                    DataRow dr = newDS.Tables[0].Rows[idx];

                    f.Rows[e.NewRowIndex].UserData = idx;
                    f.SetData(e.NewRowIndex, "number", dr["number"]);
                    // The group row's summary goes into the tree column as "[site
                    // name(site_id)]oname/gname - pname"; the site name is looked up from
                    // site_code.
                    f.SetData(e.NewRowIndex, "cs_starttime", string.Format("[{0}({1})]{2}/{3} - {4}"                        
                        , AppData.GetSiteName(Convert.ToString(dr["site_code"])), dr["site_id"]
                        , dr["oname"], dr["gname"], dr["pname"]
                        ));                    
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Refreshes the grid on the main form's order tab.
        /// </summary>
        private static void RefreshOrderGrid()
        {
            Program.mf.tabOrder1.RefreshGrid();
        }


        #region "IPrintable 멤버"

        public void clear()
        {
            try
            {
                // Clears the grid's cell styles and style collection between BeginInit and
                // EndInit; errors are ignored.
                grid.BeginInit();
                grid.Clear(ClearFlags.Style);
                grid.Styles.Clear();
                grid.EndInit();
            }
            catch { }
        }


        #endregion

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the shared database wrapper and CountDataSet whatever the value of
            // disposing; designer components are disposed only when disposing is true.
            if (m != null)
            {
                m.Dispose();
            }
            if (CountDataSet != null)
            {
                CountDataSet.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem OrderDetailViewBT;
        private BeatGrid grid;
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
        /// <summary>
        /// Public, and hidden by default in InitializeComponent.
        /// </summary>
        public System.Windows.Forms.ToolStripButton toolStripButton10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabOrderTelCSListGrid));
            this.panel3 = new System.Windows.Forms.Panel();
            this.grid = new BeatGrid();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.OrderDetailViewBT = new System.Windows.Forms.ToolStripMenuItem();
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
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.gridContextMenu.SuspendLayout();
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
            // gridContextMenu
            // 
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OrderDetailViewBT});
            this.gridContextMenu.Name = "gridContextMenu";
            this.gridContextMenu.Size = new System.Drawing.Size(145, 26);
            // 
            // OrderDetailViewBT
            // 
            this.OrderDetailViewBT.Image = global::EMP.Properties.Resources.상품수정;
            this.OrderDetailViewBT.Name = "OrderDetailViewBT";
            this.OrderDetailViewBT.Size = new System.Drawing.Size(144, 22);
            this.OrderDetailViewBT.Text = "주문 상세 (&E)";
            this.OrderDetailViewBT.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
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
            this.toolStripButton10,
            this.toolStripButton9,
            this.toolStripSeparator3});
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
            this.BTNext.Image = global::EMP.Properties.Resources.화살표_라이트;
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
            this.BTPrev.Image = global::EMP.Properties.Resources.화살표_레프트;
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
            this.SelectAllBT.Image = global::EMP.Properties.Resources.전체선택;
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
            this.toolStripButton8.Image = global::EMP.Properties.Resources.엑셀;
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(65, 22);
            this.toolStripButton8.Text = "EXCEL";
            this.toolStripButton8.ToolTipText = "(F6) 자료를 EXCEL 파일로 다운로드 합니다.";
            this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click);
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.Image = global::EMP.Properties.Resources.삭제;
            this.toolStripButton10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Size = new System.Drawing.Size(49, 22);
            this.toolStripButton10.Text = "삭제";
            this.toolStripButton10.ToolTipText = "선택한 자료를 DB에서 삭제합니다.";
            this.toolStripButton10.Visible = false;
            this.toolStripButton10.Click += new System.EventHandler(this.toolStripButton10_Click);
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.Image = global::EMP.Properties.Resources.새로고침;
            this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new System.Drawing.Size(73, 22);
            this.toolStripButton9.Text = "새로고침";
            this.toolStripButton9.ToolTipText = "(F5) 리스트에 표시된 모든 자료를 다시 불러옵니다.";
            this.toolStripButton9.Click += new System.EventHandler(this.toolStripButton9_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // TabOrderTelCSListGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.toolStrip2);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Name = "TabOrderTelCSListGrid";
            this.Size = new System.Drawing.Size(800, 466);
            this.Tag = "TabOrderTelCSList";
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.gridContextMenu.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
