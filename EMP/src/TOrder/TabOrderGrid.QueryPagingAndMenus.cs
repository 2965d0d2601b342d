/*
 * Drives the order list grid: it builds the order SQL, pages through results, keeps the tree and
 * status counters, saves edits and handles the context-menu actions. RefreshGrid and
 * RefreshCounter run on worker threads. They read the toolbar page boxes through Invoke and call
 * GetOrderSQLQuery, which also stores TotalData, TotalPage, NowPage and PageLimit for SetGridUI to
 * show after the grid's OnAfterRefresh event. Page moves and manual refreshes pass through
 * isCheckEditRefesh, so unsaved cell edits are saved, kept or dropped before rows are replaced.
 * Menu actions mostly work on the selected rows, fall back to the current row, write through
 * OrderProcess or DBQuery, and end with RefreshGrid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using CommonData;
using CommonLib;
using EMP.Common;
using EMP.Ext;
using MySql.Data.MySqlClient;

namespace EMP.TOrder
{
    /// <summary>
    /// 주문 리스트 그리드의 본체: 조회 SQL, 페이지, 카운터, 저장, 메뉴 처리
    /// </summary>
    public partial class TabOrderGrid : System.Windows.Forms.UserControl, IPrintable, ISelectable, IPrintableOrderStock
    {
        /// <summary>
        /// RefreshGrid 에 넘어온 조회 구분 ("" 주문탭, "cs" CS 키워드 새창)
        /// </summary>
        private string refreshMode = "";

        #region 초기화
        /// <summary>
        /// Wires the grid once, with "number" as the key column and this control's drag and detail
        /// callbacks. It then hooks the grid events and restores the saved page size into
        /// LBPerPage; failures are swallowed.
        /// </summary>
        public void Init()
        {
            try
            {
                grid.InitGrid("TabOrderGrid"
                    , "number"
                    , true
                    , true
                    , true
                    , GetDragOrders
                    , OpenOrderDetailWindow
                    , ""
                    , ""
                    , ""
                    , "pname"
                    , gridContextMenu
                    , true
                    , true
                    , null, true);

                // Refresh requests raised by the grid go through the unsaved-edit prompt first,
                // and Cancel keeps the current rows.
                grid.OnNeedRefresh += (sender, e) =>
                {
                    if (!isCheckEditRefesh()) return;
                    RefreshGrid("");
                };
                // After each load, the pager labels, page sums and setQoo10Grid update before
                // outside listeners receive OnAfterRefresh.
                grid.OnAfterRefresh += (sender, e) =>
                {
                    SetGridUI();
                    setQoo10Grid();
                    this.OnAfterRefresh?.Invoke(this, EventArgs.Empty);
                };
                grid.OnRefreshGridComplete += (sender, e) =>
                {
                    // 새로 읽은 뒤에는 현재 주문을 비워 다음 선택을 새 선택으로 본다
                    CurrentPK = -1;
                    // 한 건만 나오면 (또는 CS 키워드 새창이면) 첫 줄을 바로 선택해 상세를 띄운다
                    if (grid.TotalData == 1 || (refreshMode == "cs" && grid.TotalData > 0))
                    {
                        grid.Row = 1;
                        SelectOrder();
                    }
                    // A keyword search in the main window sends focus back to the keyword box once
                    // results arrive; isSearchDoing is cleared either way.
                    if (isSearchDoing && isNewWindowMode == false)
                    {
                        Program.mf.OrderKeywordFocus();
                    }
                    isSearchDoing = false;
                };
                grid.OnBeforeSorting += (sender, e) =>
                {
                    // 정렬을 바꾸면 1페이지부터 다시 보이고 선택은 풀린다
                    LBNow.Text = "1";
                    grid.UnSelectAll();
                    if (isNewWindowMode == false)
                    {
                        Program.mf.SetSelectDataCntText("");
                    }
                };
                grid.OnAfterSelectAll += (sender, e) =>
                {
                    // Setting Tag to 0 first makes SelectAllBT_Click run as if the button were in
                    // 전체선택 mode.
                    SelectAllBT.Tag = 0;
                    SelectAllBT_Click(SelectAllBT, null);
                };
                // Any cell edit enables Save; SetGridUI disables it again after the next load.
                grid.OnAfterCellChanged += (sender, e) => { btSave.Enabled = true; };

                LBPerPage.Items.Clear();
                LBPerPage.Items.AddRange(new object[] { "5", "10", "15", "20", "30", "50", "100",
                                                        "200", "300", "400", "500", "1000" });
                try
                {
                    // A saved size found in the list selects it. A size not in the list leaves
                    // SelectedIndex at -1, and the check below picks "20". An exception selects
                    // the first item, "5".
                    LBPerPage.SelectedItem = Convert.ToString(grid.LoadGridPageNum());
                }
                catch (Exception)
                {
                    LBPerPage.SelectedIndex = 0;
                }
                if (LBPerPage.SelectedIndex < 0)
                {
                    LBPerPage.SelectedItem = "20";
                }

                grid.OnSelectAllButtonModeChanged += (mode, args) =>
                {
                    // Tag mirrors the button caption: 0 for 전체선택, 1 for any other mode; SetInit
                    // reads this value.
                    SelectAllBT.Tag = Convert.ToString(mode) == "전체선택" ? 0 : 1;
                    SelectAllBT.Text = Convert.ToString(mode);
                };

                // Save starts disabled until a cell changes.
                btSave.Enabled = false;
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// 주문을 끌어 좌측 트리(내 분류/리더스 등)에 놓을 때 넘기는 자료: 선택한 주문의 DB번호
        /// </summary>
        private object GetDragOrders()
        {
            // With no multi-selection, only the current row's number is carried; with neither, an
            // empty codes array is passed.
            var codes = getSelectedRow();
            if (codes.Length == 0)
            {
                var r = BeatGridUtils.GetCurrentLastChildRow(grid);
                if (r != null) codes = new[] { Convert.ToString(r["number"]) };
            }
            return new DOrderWorkingData() { codes = codes };
        }

        #region 조회
        /// <summary>
        /// Loads the current page on a worker thread; mode "cs" makes any non-empty result
        /// auto-select its first row in OnRefreshGridComplete.
        /// </summary>
        public void RefreshGrid(string mode)
        {
            // 화면이 준비되기 전(Loaded 전)의 조회 요청은 무시한다
            if (!Loaded) return;

            refreshMode = mode ?? "";
            // Read on the calling thread so the worker sees the value as of this call; only
            // background-triggered refreshes prompt about edits inside the thread.
            var isFromBackgroundRefresh = AppWork.isFromBackgroundRefresh;

            Thread t = new Thread(() =>
            {
                try
                {
                    if (isFromBackgroundRefresh)
                    {
                        if (!isCheckEditRefesh()) return;
                    }

                    string perPage = "20", nowPage = "1";
                    // The toolbar boxes are read through Invoke because this code runs off the UI
                    // thread; the "20" and "1" defaults stay if nothing is read.
                    this.Invoke(c =>
                    {
                        perPage = LBPerPage.Text;
                        nowPage = LBNow.Text;
                    });
                    // 행 번호는 페이지 시작 위치부터 매긴다 (3페이지, 20개씩이면 40부터)
                    grid.StartRowNumber = (Convert.ToInt32(nowPage) - 1) * Convert.ToInt32(perPage);
                    // Building the paging SQL also updates TotalData, TotalPage and NowPage as a
                    // side effect; any exception in the thread is swallowed.
                    grid.RefreshGrid(
                        m,
                        GetOrderSQLQuery(SQLSelectType.페이징, "", "", ""),
                        AppData.TB_Order);
                }
                catch { }
            });
            t.SetApartmentState(Program.DefState);
            t.Start();
        }

        /// <summary>
        /// Fills the template select {0} from {1} where {2} {3} {4} {5} with the select list,
        /// table, where, order by, group by and limit. Counting types put SelectFlag in the select
        /// list and GroupBy after where, with no order or limit. The non-paged and export types
        /// select * in grid sort order. Paging, the default, counts first, clamps the page and adds
        /// a limit. Returns "" if anything throws.
        /// </summary>
        public string GetOrderSQLQuery(SQLSelectType type, string SelectFlag, string AddOnWhere, string GroupBy)
        {
            try
            {
                string query, selQuery, selectFlags, tableName, where, orderBy, limit, group;

                query = "select {0} from {1} where {2} {3} {4} {5}";

                tableName = AppData.TB_Order;
                selQuery = "*"; orderBy = ""; limit = "";
                group = GroupBy;

                // In a new window, the stored isNewWindowWhere conditions seed the list passed to
                // GetOrderWhereSQL; the main window starts from an empty list.
                List<string> wh = isNewWindowMode ? CommonData.AppUtils.SetWhere(isNewWindowWhere) : new List<string>();

                where = OrderProcess.GetOrderWhereSQL(type, isNewWindowMode, CurSiteIdDataList, AddOnWhere, wh, ParentTabOrder);

                // 조건이 없으면 "1" 로 두어 where 절이 깨지지 않게 한다
                if (String.IsNullOrEmpty(where.Trim()))
                {
                    where = "1";
                }

                // The default is written back to the grid, so later calls and the sort arrows also
                // see "number".
                if (String.IsNullOrEmpty(grid.SortOrderField))
                {
                    grid.SortOrderField = "number";
                }

                // 정렬 필드 뒤에 number desc 를 붙여 페이지 사이의 순서를 고정한다
                orderBy = String.Format("ORDER BY {0} {1} {2}"
                    , grid.SortOrderField
                    , grid.SortOrderDesc == SortFlags.Descending ? "desc" : ""
                    , grid.SortOrderField != "number" ? ", number desc" : "");

                // Worked order by: field price, descending, gives ORDER BY price desc , number
                // desc; field number, ascending, gives ORDER BY number with no tie-breaker.
                switch (type)
                {
                    case SQLSelectType.카운팅_셀렉트:
                    case SQLSelectType.카운팅:
                        selectFlags = SelectFlag;
                        // The group slot takes GroupBy, for example group by state, so the result
                        // holds one count row per group.
                        query = string.Format(query, new string[] { selectFlags, tableName, where, "", group, "" });
                        break;
                    case SQLSelectType.None페이징:
                    case SQLSelectType.EXPORT:
                        // Returns every matching row in sort order with no limit, for printing,
                        // export and the Selected SQL.
                        query = string.Format(query, new string[] { selQuery, tableName, where, orderBy, group, "" });
                        break;
                    case SQLSelectType.페이징:
                    default:
                        string perPage = "20", nowPage = "1";
                        // SelectedItem is preferred, and the typed text is used only when nothing
                        // is selected.
                        this.Invoke(c =>
                        {
                            perPage = Convert.ToString(LBPerPage.SelectedItem ?? LBPerPage.Text);
                            nowPage = LBNow.Text;
                        });
                        NowPage = Convert.ToInt32(string.IsNullOrEmpty(nowPage) ? "1" : nowPage);
                        PageLimit = Convert.ToInt32(string.IsNullOrEmpty(perPage) ? "20" : perPage);
                        // A page size of zero or less falls back to 20 rows.
                        int LimitNum = PageLimit > 0 ? PageLimit : 20;

                        // The count leaves out GroupBy, so it counts orders rather than groups.
                        string countQuery = string.Format(query, new string[] { "count(*)", tableName, where, "", "", "" });
                        TotalData = m.SelectCountQuery(countQuery);
                        if (TotalData == 0)
                        {
                            // Only a zero count is retried, and only when
                            // CheckConnectDuplicationError reports that error for this query.
                            if (m.CheckConnectDuplicationError(countQuery))
                            {
                                TotalData = m.SelectCountQuery(countQuery, true);
                            }
                        }

                        // 큐텐(C003/C010) 계정이 있으면 Qxpress 라벨 대상 건수도 센다
                        TotalDataQoo10 = 0;
                        if (AppData.User.Malls != null && AppData.User.Malls.Any(o => o.Code == "C003" || o.Code == "C010"))
                        {
                            // The base condition is wrapped in parentheses before qxpress='사용함' is
                            // and-ed in, so an or inside it cannot widen this count.
                            TotalDataQoo10 = m.SelectCountQuery(string.Format(query, new string[] { "count(*)", tableName, string.Format("({0}) and qxpress='사용함'", where), "", "", "" }));
                        }

                        // 페이지 수는 올림이고 1 보다 작지 않다 (45건 20개씩 → 3페이지, 0건 → 1페이지)
                        TotalPage = (int)Math.Ceiling(Convert.ToDouble(TotalData) / Convert.ToDouble(LimitNum));
                        if (TotalPage < 1) TotalPage = 1;
                        if (NowPage < 1) NowPage = 1;
                        // A requested page past the end is pulled back, for example page 5 of 3
                        // becomes 3, and SetGridUI later writes it to LBNow.
                        if (NowPage > TotalPage) NowPage = TotalPage;

                        // Worked: page 3 at 20 rows gives limit 40,20.
                        limit = String.Format("limit {0},{1}", ((NowPage - 1) * LimitNum), LimitNum);

                        query = string.Format(query, new string[] { selQuery, tableName, where, orderBy, group, limit });
                        break;
                }
                return query;
            }
            catch { }

            return "";
        }

        /// <summary>
        /// Selected true restricts the query to the grid's selected numbers, each escaped and
        /// quoted, as in number in ('12','15'). False returns every order matching the current
        /// filter. Both results are unpaged and sorted like the grid.
        /// </summary>
        public string GetSQLByGrid(bool Selected)
        {
            try
            {
                if (Selected)
                {
                    return GetOrderSQLQuery(SQLSelectType.None페이징, "", "number in (" + string.Join(",", grid.GetSelected().Select(o => string.Format("'{0}'", MySqlHelper.EscapeString(Convert.ToString(o)))).ToArray()) + ")", "");
                }
                return GetOrderSQLQuery(SQLSelectType.None페이징, "", "", "");
            }
            catch { }
            return "";
        }

        /// <summary>
        /// 재고(SKU) 매칭 정보를 붙인 주문 조회 SQL. 주문 조건은 주문 테이블만으로 푼다.
        /// </summary>
        public string GetSQLByGridOrderStock(bool Selected)
        {
            try
            {
                string AddOnWhere = "";
                if (Selected)
                {
                    AddOnWhere = "number in (" + string.Join(",", grid.GetSelected().Select(o => string.Format("'{0}'", MySqlHelper.EscapeString(Convert.ToString(o)))).ToArray()) + ")";
                }
                string where = GetOrderSQLQuery(SQLSelectType.카운팅, "number", AddOnWhere, "");
                // Only orders with inven_match = 1 come back, with one row per inventory line
                // joined on order_pk, ordered newest number first.
                return string.Format("select a.*, b.sku_code, b.stock as sku_stock from {0} as a left join {1} as b on (a.number=b.order_pk) where a.inven_match = 1 and a.number in ({2}) order by a.number desc",
                    AppData.TB_Order, AppData.TB_OrderInven, where);
            }
            catch { }
            return "";
        }

        /// <summary>
        /// 선택된 주문의 DB번호들
        /// </summary>
        public string[] getSelectedRow()
        {
            try
            {
                // Returns an empty array instead of throwing when the grid cannot report its
                // selection.
                return grid.GetSelected().Select(o => Convert.ToString(o)).ToArray();
            }
            catch { }
            return new string[0];
        }

        /// <summary>
        /// 브랜드(order_brand) 에 등록된 검색 단어들 (word1~word20 중 비어있지 않은 것)
        /// </summary>
        public string[] GetOrderBrand(string brand)
        {
            var words = new List<string>();
            try
            {
                // The brand is passed as a parameter, and null becomes "".
                using (var ds = DBQuery.GetDataSet(m, string.Format("select * from {0} where brand=@brand", AppData.TB_OrderBrand), AppData.TB_OrderBrand, "@brand", brand ?? ""))
                {
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        for (int i = 1; i <= 20; i++)
                        {
                            var col = "word" + i;
                            // Stops at the first missing wordN column, so a table holding word1 to
                            // word10 reads ten columns.
                            if (!ds.Tables[0].Columns.Contains(col)) break;
                            var w = Convert.ToString(row[col]).Trim();
                            // Words are trimmed, empty ones are skipped, and a word repeated
                            // across rows is kept once in first-seen order.
                            if (!string.IsNullOrEmpty(w) && !words.Contains(w)) words.Add(w);
                        }
                    }
                }
            }
            catch { }
            // On failure, the words gathered before the error are still returned.
            return words.ToArray();
        }

        public void SetSort(string order, SortOrder od, bool InitScrollBar)
        {
            try
            {
                grid.SetSort(order, od, InitScrollBar);
            }
            catch { }
        }

        public void SetPage(int p)
        {
            // 1..TotalPage 밖의 페이지는 무시한다 (처음에는 TotalPage 가 0 이므로 1 만 받는다)
            if (p > 0 && (p <= TotalPage || p == 1))
            {
                LBNow.Text = Convert.ToString(p);
            }
        }

        public void SetInit()
        {
            // When the select-all button is not in 전체선택 mode (Tag 1), its handler runs once before
            // the current row is cleared with Row = -1.
            if (Convert.ToInt16(SelectAllBT.Tag) == 1)
            {
                SelectAllBT_Click(SelectAllBT, null);
            }
            grid.Row = -1;
        }

        private void SetGridUI()
        {
            try
            {
                // Uses the totals GetOrderSQLQuery stored during the last paging load.
                LBTotal.Text = Convert.ToString(TotalPage);
                LBNow.Text = Convert.ToString(NowPage);

                int No = Convert.ToInt32(LBNow.Text == "" ? "1" : LBNow.Text);
                int To = Convert.ToInt32(LBTotal.Text == "" ? "1" : LBTotal.Text);

                // The page is clamped to 1..total; Prev is off on page 1 and Next on the last
                // page, so with one page both are off.
                if (No < 1) LBNow.Text = "1";
                if (No > To) LBNow.Text = To.ToString();

                BTPrev.Enabled = !(No == 1);
                BTNext.Enabled = !(No == To);

                // The tab shows the total across all pages, not the rows on this page.
                tab1.Text = String.Format("전체 주문 ({0:N0})", TotalData);

                NowPage = Convert.ToInt32(LBNow.Text);
                // 현재 페이지 앞뒤로 20페이지 정도를 목록에 둔다. 첫 페이지와 마지막 페이지는 늘 있다.
                int isPlusPrev = 0, isPlusNext = 0, end = 0;
                // Worked: page 5 of 100 gives isPlusPrev 15, isPlusNext 0, Start 1 and end 40, so
                // the list is 1..39 then 100. Page 50 of 100 gives Start 30 and end 70, so the
                // list is 1, 30..69, 100.
                if (NowPage - 20 < 1)
                {
                    isPlusPrev = ((NowPage - 20) * -1);
                }
                if (NowPage + 20 + isPlusPrev > TotalPage)
                {
                    isPlusNext = ((NowPage + 20 + isPlusPrev) - TotalPage);
                }
                int Start = (NowPage - 20 - isPlusNext < 1 ? 1 : NowPage - 20 - isPlusNext);
                end = NowPage + 20 + isPlusPrev > TotalPage ? TotalPage : NowPage + 20 + isPlusPrev;

                LBNow.Items.Clear();
                if (Start != 1) LBNow.Items.Add("1");
                // end is excluded and the last page is appended separately, so a single page lists
                // just "1".
                for (int i = Start; i < end; i++)
                    LBNow.Items.Add(i.ToString());
                LBNow.Items.Add(TotalPage.ToString());

                // A freshly loaded page has nothing to save.
                btSave.Enabled = false;

                // 이 페이지에 읽힌 주문만의 합계
                var d = grid._DataSet.Tables[AppData.TB_Order].AsEnumerable();
                // The sums cover only the rows loaded on this page, and cells that do not parse
                // add 0; the text reaches the status bar only in the main window.
                string 조회결과 = String.Format("이 페이지의 합계:  ·총수량: {0:N0}건  ·업체원가: {1:N0}원  ·공급가: {2:N0}원  ·판매가: {3:N0}원  ·배송비: {4:N0}원"
                    , d.Sum(o => ToDouble(o["count"]))
                    , d.Sum(o => ToDouble(o["wprice1"]))
                    , d.Sum(o => ToDouble(o["wprice2"]))
                    , d.Sum(o => ToDouble(o["price"]))
                    , d.Sum(o => ToDouble(o["deliv_price"])));

                if (isNewWindowMode == false)
                {
                    AppData.SetStatusMsg("order", 조회결과);
                }
            }
            catch { }
        }

        /// <summary>
        /// Anything that does not parse, including null or DBNull turned into "", becomes 0.
        /// </summary>
        private static double ToDouble(object v)
        {
            double d;
            return double.TryParse(Convert.ToString(v), out d) ? d : 0;
        }
        #endregion

        #region 카운터
        /// <summary>
        /// 좌측 트리/상단 상태 버튼의 건수를 다시 센다. 카운트 표를 채운 뒤 넘어온 작업들을 차례로 부른다
        /// (사이트, 내 분류, 상태, 재고매칭, ERP 주문서, ERP 판매, 리더스, 알달릭스 순).
        /// 이미 세는 중이면 이번 요청은 버린다.
        /// </summary>
        public void RefreshCounter(params Action[] actions)
        {
            Thread t = new Thread(() =>
            {
                try
                {
                    // After a 300 ms pause, a call that finds another count running returns
                    // without counting or running its actions; finally clears the flag.
                    Thread.Sleep(300);
                    if (_RunningSetDataCounter) return;
                    _RunningSetDataCounter = true;

                    try
                    {
                        // Site counts are grouped per site_code and site_id, with fullcode
                        // "code/id" as the tree key.
                        FillCount("tree_site_id", GetOrderSQLQuery(SQLSelectType.카운팅,
                            "count(*) as cnt, concat(site_code, '/', site_id) as fullcode", "", "group by site_code, site_id"));

                        FillCount("tree_my_cate", GetOrderSQLQuery(SQLSelectType.카운팅_셀렉트,
                            "count(*) as cnt, tid", "", "group by tid"));

                        FillCount("top_state", GetOrderSQLQuery(SQLSelectType.카운팅_셀렉트,
                            "count(*) as cnt, state", "", "group by state"));

                        if (AppData.User.OrderStock)
                        {
                            FillCount("tree_order_stock", GetOrderSQLQuery(SQLSelectType.카운팅_셀렉트,
                                "count(*) as cnt, (CASE WHEN inven_match='1' THEN (CASE WHEN matchtype='1' THEN '수동' ELSE '자동' END) ELSE '미매칭' END) as fullcode", "", "group by fullcode"));
                            // 매칭(상위) = 자동 + 수동
                            var tb = CountDataSet.Tables["tree_order_stock"];
                            // The synthetic 매칭 row sums every non-미매칭 row, for example 자동 5 and 수동
                            // 2 with 미매칭 3 give 7. FillCount clears it on the next run.
                            if (tb != null)
                            {
                                var matched = tb.AsEnumerable().Where(o => Convert.ToString(o["fullcode"]) != "미매칭").Sum(o => Convert.ToInt32(o["cnt"]));
                                var r = tb.NewRow();
                                r["cnt"] = matched;
                                r["fullcode"] = "매칭";
                                tb.Rows.Add(r);
                            }
                        }

                        if (AppData.User.UseErp || AppData.User.SmartWMS || AppData.User.beldaroCustom)
                        {
                            // SmartWMS groups by raw sendWMS, beldaroCustom prefixes outshipping1,
                            // and the rest prefix erpOrder, so erpOrder 1 becomes fullcode
                            // "erpOrder1". SmartWMS users get no sale count.
                            string erpOrder = AppData.User.SmartWMS ? "sendWMS"
                                : AppData.User.beldaroCustom ? "concat('outshipping1', outshipping1)" : "concat('erpOrder', erpOrder)";
                            FillCount("tree_order_erp_order", GetOrderSQLQuery(SQLSelectType.카운팅_셀렉트,
                                string.Format("count(*) as cnt, {0} as fullcode", erpOrder), "", "group by fullcode"));

                            if (!AppData.User.SmartWMS)
                            {
                                string erpSale = AppData.User.beldaroCustom ? "concat('outshipping2', outshipping2)" : "concat('erpSale', erpSale)";
                                FillCount("tree_order_erp_sale", GetOrderSQLQuery(SQLSelectType.카운팅_셀렉트,
                                    string.Format("count(*) as cnt, {0} as fullcode", erpSale), "", "group by fullcode"));
                            }
                        }

                        // AlnoVioCustom groups by sendLF; otherwise only the LEADERS program
                        // version groups by leaders_status.
                        if (AppData.User.AlnoVioCustom)
                        {
                            FillCount("tree_order_leaders", GetOrderSQLQuery(SQLSelectType.카운팅_셀렉트,
                                "count(*) as cnt, sendLF as fullcode", "", "group by fullcode"));
                        }
                        else if (AppData.User.ProgramVersion.Equals("EMP LEADERS"))
                        {
                            FillCount("tree_order_leaders", GetOrderSQLQuery(SQLSelectType.카운팅_셀렉트,
                                "count(*) as cnt, leaders_status as fullcode", "", "group by fullcode"));
                            // 상위 노드: 리더스연동 = 자사판매 + 타사판매, 당사출고주문 = 타사출고주문 외 전부
                            var tb = CountDataSet.Tables["tree_order_leaders"];
                            if (tb != null)
                            {
                                var rows = tb.AsEnumerable().ToList();
                                // Worked: 자사판매 4, 타사판매 6, 타사출고주문 3 and 대기 2 give 리더스연동 10 and
                                // 당사출고주문 12.
                                var linked = rows.Where(o => Convert.ToString(o["fullcode"]) == "자사판매" || Convert.ToString(o["fullcode"]) == "타사판매").Sum(o => Convert.ToInt32(o["cnt"]));
                                var own = rows.Where(o => Convert.ToString(o["fullcode"]) != "타사출고주문").Sum(o => Convert.ToInt32(o["cnt"]));
                                // Positional Rows.Add relies on the column order cnt, fullcode
                                // taken from the select list above.
                                tb.Rows.Add(linked, "리더스연동");
                                tb.Rows.Add(own, "당사출고주문");
                            }
                        }

                        if (AppData.User.aldalixCustom)
                        {
                            FillCount("tree_order_aldalix", GetOrderSQLQuery(SQLSelectType.카운팅_셀렉트,
                                "count(*) as cnt, aldalix_state as fullcode", "", "group by fullcode"));
                        }

                        // Actions run on this worker thread, each in its own try, so one failing
                        // action does not stop the rest.
                        foreach (var a in actions)
                        {
                            try { a?.Invoke(); } catch { }
                        }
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
        /// 카운트 표를 지우고 다시 채운다 (이전 값에 더해지지 않게)
        /// </summary>
        private void FillCount(string tableName, string sql)
        {
            try
            {
                // Empty SQL means GetOrderSQLQuery failed, and then the old counts are kept.
                if (string.IsNullOrEmpty(sql)) return;
                // Rows are cleared first so the refill replaces the counts instead of appending to
                // them.
                if (CountDataSet.Tables.Contains(tableName)) CountDataSet.Tables[tableName].Rows.Clear();
                m.FillDataSet(sql, tableName, CountDataSet, false, true);
            }
            catch { }
        }
        #endregion

        #region 페이지 이동
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            try
            {
                if (!isCheckEditRefesh()) return;
                // No upper check here: a page past the end is clamped by GetOrderSQLQuery and
                // written back by SetGridUI.
                LBNow.Text = (Convert.ToInt32(LBNow.Text) + 1).ToString();
                RefreshGrid("");
            }
            catch { }
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            try
            {
                if (!isCheckEditRefesh()) return;
                // Page 0 is clamped back to 1 by GetOrderSQLQuery during the load.
                LBNow.Text = (Convert.ToInt32(LBNow.Text) - 1).ToString();
                RefreshGrid("");
            }
            catch { }
        }

        private void LBPerPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                var o = (ToolStripItem)sender;
                try
                {
                    // The parse only validates. Non-numeric text resets the box to 20 without a
                    // reload, and a reload happens only once the control is loaded or has rows.
                    Convert.ToInt32(o.Text);
                    if (grid.Rows.Count > 0 || Loaded)
                    {
                        // Cancel at the prompt returns before the page size is saved.
                        if (!isCheckEditRefesh()) return;
                        RefreshGrid("");
                    }
                }
                catch (Exception)
                {
                    o.Text = "20";
                }
                // The saved size is what Init restores next time.
                grid.SaveGridPageNum(Convert.ToInt32(o.Text));
                this.ActiveControl = grid;
            }
            catch { }
        }

        private void LBNow_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Enter applies the typed page the same way as leaving the box.
                    LBNow_Leave(sender, null);
                }
            }
            catch { }
        }

        private void LBNow_Leave(object sender, EventArgs e)
        {
            try
            {
                var o = (ToolStripItem)sender;
                try
                {
                    // The typed page is clamped, so 0 becomes 1 and 99 of 12 becomes 12. It
                    // reloads only when the result differs from NowPage, and non-numeric text
                    // resets the box to 1 without a reload.
                    var i = Convert.ToInt32(o.Text);
                    if (i < 1) i = 1;
                    if (i > TotalPage) i = TotalPage;

                    if (NowPage != i)
                    {
                        if (!isCheckEditRefesh()) return;
                        o.Text = i.ToString();
                        RefreshGrid("");
                    }
                }
                catch (Exception)
                {
                    o.Text = "1";
                }
            }
            catch { }
        }

        /// <summary>
        /// Shared by the refresh button and F5 in grid_KeyDown.
        /// </summary>
        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            if (!isCheckEditRefesh()) return;
            RefreshGrid("");
        }
        #endregion

        #region 저장
        public void btSave_Click(object sender, EventArgs e)
        {
            // SaveDo runs on a worker thread; the progress text goes to the main window only.
            var t = new Thread(() =>
            {
                try
                {
                    if (isNewWindowMode == false) Program.mf.SetSelectDataCntText("저장중...");
                    SaveDo();
                    if (isNewWindowMode == false) Program.mf.SetSelectDataCntText("완료");
                }
                catch { }
            });
            t.SetApartmentState(Program.DefState);
            t.Start();
        }

        private void BTSaveBtEnabled(bool enabled)
        {
            // Lets worker-thread callers change the Save button safely through the UI thread.
            this.Invoke(c => btSave.Enabled = enabled);
        }

        /// <summary>
        /// 리스트에서 고친 내용이 있으면 저장할지 묻는다. 예=저장, 취소=그대로(false), 아니오=버림.
        /// 작업 스레드에서도 불리므로 UI 스레드에서 묻는다.
        /// </summary>
        public bool isCheckEditRefesh()
        {
            bool go = true;
            // Invoke blocks the calling thread until the user answers, and go stays true for any
            // answer other than Cancel.
            this.Invoke(c =>
            {
                var dr = BeatGridUtils.ConfirmEdited(grid.isEdited);
                if (dr == DialogResult.Cancel) { go = false; return; }
                if (dr == DialogResult.Yes) SaveDo();
            });
            return go;
        }
        #endregion

        #region 그리드 이벤트
        private void grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            C1FlexGrid f = sender as C1FlexGrid;
            try
            {
                // Fixed header rows keep their captions.
                if (e.Row < f.Rows.Fixed) return;

                switch (f.Cols[e.Col].Name)
                {
                    case "site_code":
                        e.Text = AppData.GetSiteName(e.Text);
                        break;
                    case "nickname":
                        e.Text = AppData.GetSiteNickName(Convert.ToString(f.Rows[e.Row]["site_code"]), Convert.ToString(f.Rows[e.Row]["site_id"]));
                        break;
                    case "tid":
                        // The category name is looked up through OrderProcess.GetMyCateName each
                        // time a tid cell is painted.
                        e.Text = OrderProcess.GetMyCateName(m, e.Text);
                        break;
                    case "count":
                        // 수량 2개 이상은 굵게, 0 은 굵은 파랑
                        if (!double.TryParse(e.Text.Replace(",", ""), out xxxxx)) break;
                        // Commas are removed before parsing. 1.5 counts as more than one and is
                        // bold, while values between 0 and 1 keep the default style.
                        if (xxxxx > 1.0) { e.Style = grid.Styles["CountBold"]; break; }
                        if (xxxxx == 0) e.Style = grid.Styles["CountBoldBlue"];
                        break;
                }

                // 블랙리스트 주문은 경고색
                if (f.Cols.Contains("black") && Convert.ToString(f.Rows[e.Row]["black"]) == "1")
                {
                    // The blacklist style replaces any count style; without an AutoCopy style the
                    // current one stays.
                    e.Style = f.Styles["AutoCopy"] ?? e.Style;
                }
            }
            catch { }
        }

        /// <summary>
        /// 금액/수량 칸에는 숫자만 받는다
        /// </summary>
        private void grid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            try
            {
                var name = grid.Cols[e.Col].Name;
                switch (name)
                {
                    case "count":
                    case "price":
                    case "wprice1":
                    case "wprice2":
                    case "deliv_price":
                        double d;
                        // Commas are removed, so "1,200" passes, and an empty cell is allowed.
                        var text = Convert.ToString(grid.Editor == null ? "" : grid.Editor.Text).Replace(",", "").Trim();
                        if (!string.IsNullOrEmpty(text) && !double.TryParse(text, out d))
                        {
                            MessageBox.Show(string.Format("[{0}] 에는 숫자만 입력할 수 있습니다.", grid.Cols[e.Col].Caption), "입력 오류");
                            e.Cancel = true;
                        }
                        break;
                }
            }
            catch { }
        }

        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    case Keys.F5:
                        toolStripButton9_Click(sender, null);
                        e.Handled = true;
                        break;
                    case Keys.Return:
                        // Enter opens the detail window only when no cell editor is open; inside
                        // an edit the key is left to the editor.
                        if (grid.Editor == null)
                        {
                            OpenOrderDetailWindow(Convert.ToString(grid.GetCurrentPK()));
                            e.Handled = true;
                        }
                        break;
                    case Keys.Up:
                    case Keys.Down:
                    case Keys.PageUp:
                    case Keys.PageDown:
                        // 키로 줄을 옮긴 뒤(키 처리 후)에 현재 주문을 다시 읽는다
                        this.BeginInvoke(new Action(SelectOrder));
                        break;
                }
            }
            catch { }
        }

        private void grid_SelectData(object sender, MouseEventArgs e)
        {
            try
            {
                if (isNewWindowMode == false)
                {
                    Program.mf.SetSelectDataCntText(" 총 " + GetSelectedRowCount() + " 개 선택됨");
                }
                // A null e, from a call in code, is treated as a left click.
                if (e == null || e.Button == MouseButtons.Left)
                {
                    SelectOrder();
                }
            }
            catch { }
        }

        private void gridContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                int current = BeatGridUtils.GetCurrentCodesCount(grid, "number");
                int selected = GetSelectedRowCount();

                // 한 건만 보는 메뉴는 현재 주문이 하나일 때만
                ProductURLView.Enabled = current == 1;
                // The single-order items need exactly one current order.
                OrderDetailViewBT.Enabled = current == 1;
                OrderTrackingBT.Enabled = current == 1;
                CopyOrderEditBT.Enabled = current == 1;

                // 선택이 있어야 하는 메뉴
                bool any = selected > 0 || current > 0;
                StateChangeMenu.Enabled = any;
                SenderMultiBT.Enabled = any;
                DelivMethodBT.Enabled = any;
                OpenNewMulti.Enabled = any;
                OrderSplitOnlyCT.Enabled = any;

                // 배송사 목록: 전체 목록과 최근 사용한 배송사
                if (reviewSenderInfoRegeist)
                {
                    SenderMultiAll.DropDownItems.Clear();
                    if (AppData.User.SenderData != null)
                    {
                        foreach (var s in AppData.User.SenderData.Values.Distinct().OrderBy(o => o))
                        {
                            SenderMultiAll.DropDownItems.Add(new ToolStripMenuItem(s) { Tag = s });
                        }
                    }

                    // Earlier recent-sender items are removed by their "latest" Tag, and the INI
                    // list is reinserted in order right after SenderMultiLast.
                    SenderMultiBT.DropDownItems.Cast<ToolStripItem>().Where(o => Convert.ToString(o.Tag) == "latest").ToList()
                        .ForEach(o => SenderMultiBT.DropDownItems.Remove(o));
                    var latest = EMPLicense.INI.ReadStringsIni("LatestSenderMulti", null) ?? new List<string>();
                    int pos = SenderMultiBT.DropDownItems.IndexOf(SenderMultiLast) + 1;
                    foreach (var s in latest)
                    {
                        if (string.IsNullOrEmpty(s)) continue;
                        var item = new ToolStripMenuItem(s) { Tag = "latest" };
                        // Each recent item applies its own text through its Click handler.
                        item.Click += (s2, e2) => SetSenderToSelected(((ToolStripItem)s2).Text);
                        SenderMultiBT.DropDownItems.Insert(pos++, item);
                    }
                    reviewSenderInfoRegeist = false;
                }
            }
            catch { }
            finally
            {
                // Focus goes back to the grid even if building the menu failed.
                grid.Focus();
            }
        }
        #endregion

        #region 메뉴 처리
        private int[] GetSelectedOrCurrentPKs()
        {
            // With no multi-selection, the current row's number is used; with neither, the array
            // is empty.
            var pks = grid.GetSelected().Select(o => Convert.ToInt32(o)).ToList();
            if (pks.Count == 0)
            {
                var r = BeatGridUtils.GetCurrentLastChildRow(grid);
                if (r != null) pks.Add(Convert.ToInt32(r["number"]));
            }
            return pks.ToArray();
        }

        /// <summary>
        /// 상품 페이지 보기
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            OpenProdPreviewWindow("");
        }

        /// <summary>
        /// 주문 상세
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            var r = BeatGridUtils.GetCurrentLastChildRow(grid);
            if (r != null) OpenOrderDetailWindow(Convert.ToString(r["number"]));
        }

        /// <summary>
        /// 주문 복사: 선택한 주문들을 복사 창으로
        /// </summary>
        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            try
            {
                // Unsaved edits are offered for saving, and the copy goes on whatever the answer.
                isCheckEditRefesh();
                var pks = GetSelectedOrCurrentPKs();
                if (pks.Length == 0)
                {
                    MessageBox.Show("복사하실 주문을 선택하십시오.", "주문 선택");
                    return;
                }
                using (TabOrderCopy frm = new TabOrderCopy(this))
                {
                    // The count and the keys, as strings, are handed to the copy window before it
                    // opens.
                    frm.total = pks.Length;
                    frm.pks = pks.Select(o => o.ToString()).ToArray();
                    frm.ShowDialog(this);
                }
                RefreshGrid("");
            }
            catch { }
        }

        /// <summary>
        /// 배송 추적
        /// </summary>
        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            var r = BeatGridUtils.GetCurrentLastChildRow(grid);
            if (r != null) OpenOrderTracking(Convert.ToString(r["number"]));
        }

        /// <summary>
        /// SMS 발송
        /// </summary>
        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            btSMS_Click(sender, e);
        }

        private void OrderAtalkBT_Click(object sender, EventArgs e)
        {
            openAtalkDialog(sender, e);
        }

        /// <summary>
        /// 선택한 주문들을 새창에서 열기
        /// </summary>
        private void OpenNewMulti_Click(object sender, EventArgs e)
        {
            // Uses only the multi-selection, never the current row.
            var pks = getSelectedRow();
            if (pks.Length == 0)
            {
                MessageBox.Show("새창에서 여실 주문을 선택하십시오.", "주문 선택");
                return;
            }
            AppData.ShowOrderMultiSearchWindow(pks);
        }

        /// <summary>
        /// 주문상태 일괄변경: 메뉴의 Tag 가 바꿀 상태 이름이다
        /// </summary>
        private void StateChangeAction(object sender, EventArgs e)
        {
            try
            {
                var item = sender as ToolStripItem;
                // The Tag must name an OrderState member; otherwise Enum.Parse throws and the
                // error box appears.
                OrderState newState = (OrderState)Enum.Parse(typeof(OrderState), Convert.ToString(item.Tag));

                // The count comes from the selection only, so a lone current row is not enough.
                int count = GetSelectedRowCount();
                if (count <= 0)
                {
                    MessageBox.Show("변경하실 주문을 선택하십시오.", "주문 선택");
                    return;
                }
                isCheckEditRefesh();

                if (!AppData.DoConfirm(string.Format("선택하신 {0}건의 주문을 [{1}] 상태로 변경하시겠습니까?", count, newState)))
                {
                    return;
                }

                var rows = grid.GetSelectedRow();
                List<string> groupKeys = null;
                // 묶음주문을 쓰는 사용자는 같은 묶음의 주문까지 바꿀지 고른다
                if (AppData.User.talnovex)
                {
                    using (var defer = new TabOrderStatusChangeOnlyDefer())
                    {
                        // For talnovex users, closing the group dialog with anything but OK
                        // abandons the whole change.
                        if (defer.ShowDialog(this) != DialogResult.OK) return;
                    }
                    if (TabOrderStatusChangeOnlyDefer.radioCheckOne)
                    {
                        // Keeps distinct group keys other than "0" and empty; groupKeys stays null
                        // when this option is not chosen or the user is not talnovex.
                        groupKeys = rows.Select(o => Convert.ToString(o["groupkey"])).Where(o => o != "0" && !string.IsNullOrEmpty(o)).Distinct().ToList();
                    }
                }

                using (TabOrderStateOnlyForm f = new TabOrderStateOnlyForm())
                {
                    f.StartPosition = FormStartPosition.CenterParent;
                    f.rows = rows;
                    f.List_data = groupKeys;
                    f.newState = newState;
                    f.ShowDialog(this);
                }
                RefreshGrid("");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 배송사 일괄입력: 고른 배송사를 선택된 주문의 배송사 칸에 넣는다 (저장 버튼으로 반영)
        /// </summary>
        private void SenderMultiAll_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Container items and separators are ignored, as are items without a Tag.
                if (e.ClickedItem == SenderMultiAll || e.ClickedItem == SenderMultiLast || e.ClickedItem is ToolStripSeparator) return;
                if (e.ClickedItem.Tag == null) return;
                // Recent-sender items already call SetSenderToSelected from their own Click
                // handler, so they are skipped here.
                if (Convert.ToString(e.ClickedItem.Tag) == "latest") return;
                SetSenderToSelected(e.ClickedItem.Text);
            }
            catch { }
        }

        private void SetSenderToSelected(string senderName)
        {
            if (string.IsNullOrEmpty(senderName)) return;
            // Only selected non-fixed rows change, and only in the grid; the database changes when
            // Save is pressed.
            grid.Rows.Cast<Row>().Where(o => o.Index >= grid.Rows.Fixed && o.Selected).ToList()
                .ForEach(o => { o["sender"] = senderName; });
            btSave.Enabled = true;

            var latest = EMPLicense.INI.ReadStringsIni("LatestSenderMulti", null);
            // A name not yet in the INI list is added, and the flag makes the menus rebuild on the
            // next open.
            if (latest == null || !latest.Contains(senderName))
            {
                EMPLicense.INI.AddStringsIni("LatestSenderMulti", senderName, 9);
                reviewSenderInfoRegeist = true;
            }
        }

        /// <summary>
        /// 정산예정일/배송예정일/공장출고일 변경: 메뉴에 따라 날짜 필드가 다르다
        /// </summary>
        private void OrderRemitDateCh_Click(object sender, EventArgs e)
        {
            try
            {
                // The field follows the clicked item: OrderDelivDateCh gives ddate,
                // OrderOutShippingDateCh gives outshipping_date, and any other item gives
                // remit_date. The field name is never taken from input.
                string field = sender == OrderDelivDateCh ? "ddate" : sender == OrderOutShippingDateCh ? "outshipping_date" : "remit_date";
                // The mnemonics are stripped so the caption and the log entry read as plain text.
                string title = ((ToolStripItem)sender).Text.Replace("(&R)", "").Replace("(&G)", "").Trim();

                var pks = GetSelectedOrCurrentPKs();
                if (pks.Length == 0)
                {
                    MessageBox.Show("변경하실 주문을 선택하십시오.", "주문 선택");
                    return;
                }
                isCheckEditRefesh();

                using (var f = new Form())
                {
                    f.Text = title;
                    f.StartPosition = FormStartPosition.CenterParent;
                    f.FormBorderStyle = FormBorderStyle.FixedDialog;
                    f.MinimizeBox = f.MaximizeBox = false;
                    f.ClientSize = new System.Drawing.Size(260, 80);
                    var dt = new DateTimePicker() { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm:ss", Left = 10, Top = 10, Width = 240 };
                    var ok = new Button() { Text = "변경", Left = 94, Top = 45, DialogResult = DialogResult.OK };
                    var cancel = new Button() { Text = "취소", Left = 175, Top = 45, DialogResult = DialogResult.Cancel };
                    f.Controls.AddRange(new Control[] { dt, ok, cancel });
                    f.AcceptButton = ok; f.CancelButton = cancel;
                    if (f.ShowDialog(this) != DialogResult.OK) return;

                    var date = dt.Value.ToString("yyyy-MM-dd HH:mm:ss");
                    var param = new List<object> { "@date", date };
                    // DBQuery.In builds the placeholder list and appends the key values to param
                    // after @date.
                    DBQuery.Run(m, string.Format("update {0} set {1}=@date where number in ({2})", AppData.TB_Order, field, DBQuery.In("pk", pks.Cast<object>(), param)), param.ToArray());
                    // Each changed order gets a log line with the item title and the new date.
                    OrderProcess.AddOrderLog(m, pks.Select(o => (long)o).ToArray(), string.Format("{0} : {1}", title, date));
                }
                RefreshGrid("");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 거래처 변경
        /// </summary>
        private void OrderCustomerCh_Click(object sender, EventArgs e)
        {
            try
            {
                var rows = grid.GetSelectedRow();
                if (rows.Length == 0)
                {
                    MessageBox.Show("변경하실 주문을 선택하십시오.", "주문 선택");
                    return;
                }
                isCheckEditRefesh();

                using (var f = new Form())
                {
                    f.Text = "거래처 변경";
                    f.StartPosition = FormStartPosition.CenterParent;
                    f.FormBorderStyle = FormBorderStyle.FixedDialog;
                    f.MinimizeBox = f.MaximizeBox = false;
                    f.ClientSize = new System.Drawing.Size(260, 80);
                    var cb = new ComboBox() { Left = 10, Top = 10, Width = 240, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "cName", ValueMember = "cCode" };
                    // With no customer data the list is empty, and an empty code is passed on.
                    if (AppData.User.CustomerData != null) cb.DataSource = CommonData.AppUtils.getCustomerData(AppData.User.CustomerData);
                    var ok = new Button() { Text = "변경", Left = 94, Top = 45, DialogResult = DialogResult.OK };
                    var cancel = new Button() { Text = "취소", Left = 175, Top = 45, DialogResult = DialogResult.Cancel };
                    f.Controls.AddRange(new Control[] { cb, ok, cancel });
                    f.AcceptButton = ok; f.CancelButton = cancel;
                    if (f.ShowDialog(this) != DialogResult.OK) return;

                    foreach (var r in rows)
                    {
                        // One call per row, passing the row's old customer code and the chosen new
                        // one.
                        OrderProcess.ChangeCustomer(m, Convert.ToString(r["customer"]), Convert.ToString(cb.SelectedValue), Convert.ToString(r["number"]));
                    }
                }
                RefreshGrid("");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 교환주문 생성: 선택한 주문을 교환마감으로 닫고 (금액/수량 0) 쇼핑몰의 교환마감 복제 규칙대로 사본을 만든다
        /// </summary>
        private void exchangeOrderBT_Click(object sender, EventArgs e)
        {
            MakeExchangeOrders("교환주문", "교환주문 생성");
        }

        /// <summary>
        /// 맞교환주문 생성: 선택한 주문을 교환마감으로 닫고 (주문번호에 _맞교환) 회수 전에 다시 보낼 사본을 만든다
        /// </summary>
        private void toExchangeOrderBT_Click(object sender, EventArgs e)
        {
            MakeExchangeOrders("맞교환주문", "맞교환주문 생성");
        }

        private void MakeExchangeOrders(string title, string msg)
        {
            try
            {
                var rows = grid.GetSelectedRow();
                if (rows.Length == 0)
                {
                    MessageBox.Show(title + "을 생성하실 주문을 선택하십시오.", "주문 선택");
                    return;
                }
                isCheckEditRefesh();
                if (!AppData.DoConfirm(string.Format("선택하신 {0}건의 주문으로 {1}을 생성하시겠습니까?", rows.Length, title))) return;

                int cnt = 0;
                foreach (var r in rows)
                {
                    // Only orders whose ChangeState returns true are counted; the passed message
                    // is what tells an exchange from a swap.
                    if (OrderProcess.ChangeState(m, Convert.ToInt64(r["number"]), OrderState.교환마감, msg)) cnt++;
                }
                MessageBox.Show(string.Format("{0}건의 {1}이 생성되었습니다.", cnt, title));
                RefreshGrid("");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 맞교환주문 취소: 맞교환으로 만들어진(원주문 번호가 있는) 선택 주문의 원주문을 교환마감 전 상태로 되돌린다
        /// (OrderProcess.ChangeState: 주문번호의 _맞교환을 떼고 사본을 지운다)
        /// </summary>
        private void toolStripMenuItem2_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Only copies with a non-zero srcno and a pname starting with [사본-맞교환# qualify.
                var rows = grid.GetSelectedRow().Where(o => Convert.ToString(o["srcno"]) != "0" && !string.IsNullOrEmpty(Convert.ToString(o["srcno"])) && Convert.ToString(o["pname"]).StartsWith("[사본-맞교환#")).ToList();
                if (rows.Count == 0)
                {
                    MessageBox.Show("선택하신 주문 중 맞교환으로 생성된 주문이 없습니다.", "주문 선택");
                    return;
                }
                isCheckEditRefesh();
                if (!AppData.DoConfirm(string.Format("맞교환으로 생성된 {0}건의 주문을 취소(삭제)하시겠습니까?", rows.Count))) return;

                foreach (var r in rows)
                {
                    long src = Convert.ToInt64(r["srcno"]);
                    DataRow o = OrderProcess.GetOrder(m, src);
                    OrderState back;
                    // Falls back to 신규주문 when the source order is missing, its state_old does not
                    // parse, or it is 변경없음.
                    if (o == null || !Enum.TryParse(Convert.ToString(o["state_old"]), out back) || back == OrderState.변경없음) back = OrderState.신규주문;
                    // The state change applies to the source order src, not to the selected copy.
                    OrderProcess.ChangeState(m, src, back, "맞교환주문 취소");
                }
                RefreshGrid("");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 상품명 정리 규칙 추가: 현재 주문의 상품명을 검색 문자열로 규칙 창을 연다
        /// </summary>
        private void SmartRuleAddBT_Click(object sender, EventArgs e)
        {
            try
            {
                var r = BeatGridUtils.GetCurrentLastChildRow(grid);
                using (TabOrderSmartChanger diag = new TabOrderSmartChanger(this))
                {
                    diag.StartPosition = FormStartPosition.CenterParent;
                    // The radio captions show both counts, and the selection option is preset
                    // whenever rows are selected.
                    diag.RDSel1.Text = "선택한자료 (" + GetSelectedRowCount() + ")건";
                    diag.RDSel2.Text = "전체자료 (" + TotalData.ToString() + ")건";
                    if (GetSelectedRowCount() > 0) diag.RDSel1.Checked = true; else diag.RDSel2.Checked = true;
                    // The current pname goes to the clipboard for pasting into the rule window.
                    if (r != null) Clipboard.SetText(Convert.ToString(r["pname"]));
                    diag.ShowDialog(this);
                }
            }
            catch { }
        }

        /// <summary>
        /// 공급가/원가 정리 규칙 추가: 공급가 정리 매니저를 연다
        /// </summary>
        private void WpriceRuleAddBT_Click(object sender, EventArgs e)
        {
            공급가매칭_Click(sender, e);
        }

        private void WpriceRuleAddBT2_Click(object sender, EventArgs e)
        {
            공급가매칭_Click(sender, e);
        }

        /// <summary>
        /// 블랙/화이트/도서산간 리스트 추가: 메뉴 Tag(black/white/outskirts) 에 따라 선택한 주문의 주문자(수령자)를 등록
        /// </summary>
        private void ToggleRuleAddBT_Click(object sender, EventArgs e)
        {
            try
            {
                string tag = Convert.ToString(((ToolStripItem)sender).Tag);
                var rows = grid.GetSelectedRow().ToList();
                if (rows.Count == 0)
                {
                    var cr = BeatGridUtils.GetCurrentLastChildRow(grid);
                    if (cr != null) rows.Add(cr);
                }
                if (rows.Count == 0)
                {
                    MessageBox.Show("등록하실 주문을 선택하십시오.", "주문 선택");
                    return;
                }

                if (tag == "outskirts")
                {
                    // Only the first row's zip code and address are used for the outskirts form.
                    var r = rows.First();
                    using (var f = new TabOrderOutSkirtsForm(""))
                    {
                        f.StartPosition = FormStartPosition.CenterParent;
                        f.viewFindedZipCode(Convert.ToString(r["gzip"]), Convert.ToString(r["gaddress"]));
                        f.ShowDialog(this);
                    }
                    return;
                }

                // Any tag other than black, once outskirts is handled, adds to the whitelist.
                string type = tag == "black" ? "블랙리스트" : "화이트리스트";
                if (!AppData.DoConfirm(string.Format("선택하신 {0}건의 주문자를 {1}에 추가하시겠습니까?", rows.Count, type))) return;

                int cnt = 0;
                foreach (var r in rows)
                {
                    var name = Convert.ToString(r["oname"]);
                    // The mobile number is preferred, with the landline used when it is empty.
                    var tel = !string.IsNullOrEmpty(Convert.ToString(r["ohtel"])) ? Convert.ToString(r["ohtel"]) : Convert.ToString(r["otel"]);
                    var gzip = Convert.ToString(r["gzip"]);
                    // An entry with the same type, standard 0, name, zip and phone is skipped and
                    // not counted.
                    if (DBQuery.Count(m, string.Format("select count(*) from {0} where type=@type and standard=0 and name=@name and gzip=@gzip and tel=@tel",
                        AppData.TB_UserData), "@type", type, "@name", name, "@gzip", gzip, "@tel", tel) > 0) continue;

                    m.Insert(AppData.TB_UserData, new Dictionary<string, string>()
                    {
                        { "wdate", "__FUNC__NOW()" },
                        { "type", type },
                        { "standard", "0" },
                        { "name", name },
                        { "gzip", gzip },
                        { "tel", tel },
                        { "memo", string.Format("주문 DB번호 {0} 에서 등록", r["number"]) },
                        { "state_date", "__FUNC__NOW()" },
                    }, false);
                    cnt++;
                }

                // 등록한 목록을 지금 보이는 주문에도 바로 적용한다
                var field = tag == "black" ? "black" : "white";
                var param = new List<object>();
                DBQuery.Run(m, string.Format("update {0} set {1}='1' where number in ({2})", AppData.TB_Order, field, DBQuery.In("pk", rows.Select(o => Convert.ToString(o["number"])), param)), param.ToArray());

                MessageBox.Show(string.Format("{0}건이 {1}에 추가되었습니다.", cnt, type));
                RefreshGrid("");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 공급가&amp;원가 정리 매니저
        /// </summary>
        private void 공급가매칭_Click(object sender, EventArgs e)
        {
            try
            {
                isCheckEditRefesh();
                using (TabOrderWprice1MatchForm f = new TabOrderWprice1MatchForm())
                {
                    f.StartPosition = FormStartPosition.CenterParent;
                    f.ShowDialog(this);
                }
                RefreshGrid("");
            }
            catch { }
        }

        /// <summary>
        /// 블랙 리스트 관리
        /// </summary>
        private void 블랙LIST_Click(object sender, EventArgs e)
        {
            using (var f = new TabOrderUserDataList("블랙리스트"))
            {
                f.StartPosition = FormStartPosition.CenterParent;
                f.ShowDialog(this);
            }
            RefreshGrid("");
        }

        /// <summary>
        /// 화이트 리스트 관리
        /// </summary>
        private void 화이트LIST_Click(object sender, EventArgs e)
        {
            using (var f = new TabOrderUserDataList("화이트리스트"))
            {
                f.StartPosition = FormStartPosition.CenterParent;
                f.ShowDialog(this);
            }
            RefreshGrid("");
        }

        /// <summary>
        /// 도서 산간 지역 관리
        /// </summary>
        private void 도서산간지역_Click(object sender, EventArgs e)
        {
            using (var f = new TabOrderUserDataList("도서산간"))
            {
                f.StartPosition = FormStartPosition.CenterParent;
                f.ShowDialog(this);
            }
            RefreshGrid("");
        }

        /// <summary>
        /// 브랜드 단어 매니저: order_brand 의 브랜드별 검색 단어
        /// </summary>
        private void 브랜드검색단어관리toolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var f = new TabOrderUserDataList(TabOrderUserDataList.BrandType))
            {
                f.StartPosition = FormStartPosition.CenterParent;
                f.ShowDialog(this);
            }
            // Brand words are reloaded into AppData after the manager closes; the grid itself is
            // not refreshed.
            AppData.GetUserBrandData(m);
        }

        /// <summary>
        /// 바코드조회: 바코드(주문 DB번호)를 읽어 그 주문을 새창으로 연다
        /// </summary>
        private void 바코드조회ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (var f = new Form())
                {
                    f.Text = "바코드조회";
                    f.StartPosition = FormStartPosition.CenterParent;
                    f.FormBorderStyle = FormBorderStyle.FixedDialog;
                    f.MinimizeBox = f.MaximizeBox = false;
                    f.ClientSize = new System.Drawing.Size(300, 80);
                    var tb = new TextBox() { Left = 10, Top = 12, Width = 280 };
                    var ok = new Button() { Text = "조회", Left = 134, Top = 45, DialogResult = DialogResult.OK };
                    var cancel = new Button() { Text = "닫기", Left = 215, Top = 45, DialogResult = DialogResult.Cancel };
                    f.Controls.AddRange(new Control[] { tb, ok, cancel });
                    f.AcceptButton = ok; f.CancelButton = cancel;
                    if (f.ShowDialog(this) != DialogResult.OK) return;

                    // Trimmed input is used, and empty input closes without searching.
                    var code = tb.Text.Trim();
                    if (string.IsNullOrEmpty(code)) return;
                    // 라벨의 바코드는 주문 DB번호다
                    AppData.ShowOrderMultiSearchWindow(new Dictionary<string, string>() { { "number", code } }, "");
                }
            }
            catch { }
        }
        #endregion
    }
}
