/*
 * Shows orders from the AppData.TB_Order table in a paged grid inside the TabOrderAldalixList
 * screen. GetOrderSQLQuery builds SELECT text from filters that GetOrderWhereSQL reads off the
 * parent screen's controls, plus an optional extra condition. In paging mode it also runs a count
 * query and stores NowPage, TotalPage and TotalData; SetGridUI reads these after each grid refresh
 * to rebuild the page bar. SearchOrder loads the orders matching one pipe-separated key, overlays
 * counts from a dictionary and adds a site_name column before binding. Selecting a row hands its
 * order number to the parent screen on a worker thread.
 */
using CommonLib;
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using MySql.Data.MySqlClient;

using EMP.Common;

namespace EMP
{
    /// <summary>
    /// TabOrderAldalixList 화면 그리드
    /// </summary>
    public class TabOrderAldalixListGrid3 : UserControl, IPrintable
    {
        /// <summary>
        /// 참조 MySql연결
        /// </summary>
        private CommonLib.BeatMysql m
        {
            get
            {
                try
                {
                    // The connection is built once, on first access, from the user's connection
                    // settings, with AppData.ShowServerError as the error callback; if
                    // construction throws, the getter returns null and the next access tries
                    // again.
                    if (_m == null)
                        _m = new CommonLib.BeatMysql(AppData.User.UserConn, new CommonLib.BeatMysql.MysqlErrorAlert(AppData.ShowServerError)); ;
                    return _m;
                }
                catch { }
                return null;
            }
        }
        /// <summary>
        /// Backing field for m, cached so every query in this control reuses one connection object.
        /// </summary>
        private CommonLib.BeatMysql _m;
        public CommonData.DMall Mall { get; set; }
        /// <summary>
        /// 쿼리결과 프로퍼티에 담기는 카운트 테이블 DATASET.
        /// </summary>
        public DataSet CountDataSet;

        /// <summary>
        /// 상위 화면
        /// </summary>
        private TabOrderAldalixList csf;
        /// <summary>
        /// 주문 그리드
        /// </summary>
        private TabOrderAldalixListGrid2 aldalix_grid;
        /// <summary>
        /// 현재 로딩중인 그리디인지
        /// </summary>
        private bool Loading = false;
        /// <summary>
        /// 현재 표시페이지
        /// </summary>
        private int NowPage = 0;
        /// <summary>
        /// 페이지당 글수
        /// </summary>
        private int PageLimit = 0;
        /// <summary>
        /// 총 글수
        /// </summary>
        public int TotalData = 0;
        /// <summary>
        /// 총 페이지수
        /// </summary>
        private int TotalPage;
        /// <summary>
        /// 현재 선택한 번호
        /// </summary>
        private int CurrentPK = 0;
        /// <summary>
        /// 현재 선택한 행
        /// </summary>
        private C1.Win.C1FlexGrid.Row CurrentRow;
        /// <summary>
        /// 단독창모드 인지 확인
        /// </summary>
        private bool isNewWindowMode;

        /// <summary>
        /// Initialised with an empty delegate so the event can be invoked without a null check.
        /// </summary>
        public event EventHandler OnAfterRefresh = delegate { };

        /// <summary>
        /// Matched as a suffix of site_code in GetOrderWhereSQL; the constructor replaces it with
        /// "686" when the program version is "EMP START".
        /// </summary>
        private string site_code = "B956";
        /// <summary>
        /// Holds the rows bound to the grid by SearchOrder; each search replaces it with a new
        /// DataSet.
        /// </summary>
        private DataSet newDS = new DataSet();
        /// <summary>
        /// 생성자 
        /// </summary>
        /// <param name="csf"></param>
        public TabOrderAldalixListGrid3(TabOrderAldalixList csf)
        {
            // When DesignMode is true the constructor stops here, so no controls are built and
            // Init does not run.
            if (DesignMode) return;

            InitializeComponent();

            CountDataSet = new DataSet();

            if (AppData.User.ProgramVersion == "EMP START") site_code = "686";
            this.csf = csf;
            Init();
        }

        /// <summary>
        /// 초기화
        /// </summary>
        public void Init()
        {
            // Registers OpenOrderDetailWindow and gridContextMenu with the grid, keyed on the
            // "number" column.
            grid.InitGrid(this.Name, "number", false, true, false, null, OpenOrderDetailWindow, "", "", "", "", gridContextMenu);

            grid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            // Sorting resets the page box, so the next paging query in GetOrderSQLQuery starts
            // again from page 1.
            grid.OnBeforeSorting += (sender, e) =>
            {
                LBNow.Text = "1";   //초기화
            };
            // After every refresh, the page bar is rebuilt from the NowPage and TotalPage values
            // left by the last paging query.
            grid.OnAfterRefresh += (sender, e) =>
               {
                SetGridUI();
               };

            // 그리드 업데이트
            grid.CellChanged -= grid.BeatGrid_CellChanged;

            LBPerPage.Items.Clear();
            LBPerPage.Items.AddRange(new string[] { "20", "30", "50", "100", "200", "300", "400", "500" });

            try
            {
                // Restores the page size saved by LBPerPage_SelectedIndexChanged through
                // SaveGridPageNum; 20 is passed to LoadGridPageNum. If this throws, the first
                // entry, "20", is selected.
                LBPerPage.SelectedItem = Convert.ToString(grid.LoadGridPageNum(20));
            }
            catch (Exception)
            {
                LBPerPage.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// SQL 문자열 값 이스케이프
        /// </summary>
        private static string Esc(string value)
        {
            // Null becomes an empty string; other text is escaped by MySqlHelper so it can sit
            // inside the single-quoted literals these queries build.
            return value == null ? "" : MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// codekey must hold at least five '|'-separated parts, in the order site_id, gname, gzip,
        /// ocode, misc9, or indexing sp throws. An empty or null key changes nothing and leaves the
        /// grid as it was.
        /// </summary>
        public void SearchOrder( string codekey, Dictionary<int, int> aldalixCntt ) {
            if ( !string.IsNullOrEmpty( codekey ) ) {
                newDS = new DataSet();
                using ( DataSet ds = new DataSet() ) {
                    string[] sp = codekey.Split( '|' );
                    // Uses the paging branch of GetOrderSQLQuery, so the key's conditions are
                    // ANDed with the parent screen's filters and a LIMIT is taken from the page
                    // box and the page-size box.
                    m.FillDataSet( GetOrderSQLQuery( SQLSelectType.페이징, "", string.Format( "site_id='{0}' and gname='{1}' and gzip='{2}' and ocode='{3}' and misc9='{4}'", Esc( sp[0] ), Esc( sp[1] ), Esc( sp[2] ), Esc( sp[3] ), Esc( sp[4] ) ), "" ), AppData.TB_Order, ds,true );
                    // site_name is added after the fill, so Clone below copies it into newDS's
                    // schema.
                    ds.Tables[AppData.TB_Order].Columns.Add( "site_name", typeof( string ) );
                    // Clone copies the schema only; rows are copied one by one below because ds is
                    // disposed when the using block ends.
                    newDS = ds.Clone();
                    ds.Tables[AppData.TB_Order].AsEnumerable().ToList().ForEach( o => {
                        // aldalixCntt is keyed by order number. Orders missing from it keep the
                        // aldalix_count value the query returned.
                        if ( aldalixCntt.ContainsKey( Convert.ToInt32( o["number"] ) ) ) {
                            
                            o["aldalix_count"] = aldalixCntt[Convert.ToInt32( o["number"] )];
                        }
                        // For example, site_id "abc" with nickname "X" gives "abc(X)".
                        o["site_name"] = string.Format( "{0}({1})", o["site_id"], AppData.GetSiteNickName( o["site_code"].ToString(), o["site_id"].ToString() ) );
                        newDS.Tables[AppData.TB_Order].Rows.Add( o.ItemArray );
                    } );
                    // Marks the copied rows as unchanged, so they do not count as pending inserts.
                    newDS.AcceptChanges();
                }
                grid.SetDataBinding(newDS, AppData.TB_Order, true);
            }
        }

        /// <summary>
        /// Order 데이터 조건조회
        /// </summary>
        /// <returns></returns>
        public string GetOrderSQLQuery(SQLSelectType type, string SelectFlag, string AddOnWhere, string GroupBy)
        {
            string retStr = "";

            string Query = "";
            string sText = "";
            string vFld = "";
            string vTable = "";
            string WHERE = "";
            string ORDERBY = "";
            string GROUPBY = "";
            string LIMIT = "";
            try
            {
                // Slots are columns, table, WHERE, ORDER BY, GROUP BY and LIMIT, in that order;
                // unused slots stay empty strings.
                Query = "select {0} from {1} where {2} {3} {4} {5}";
                vTable = AppData.TB_Order;
                sText = "*";
                WHERE = "1";
                ORDERBY = "";
                LIMIT = "";
                GROUPBY = GroupBy;
                List<string> wh = new List<string>();
                CommonData.SiteIdData CurSiteIdData = new CommonData.SiteIdData();
                // GetOrderWhereSQL returns "0" when it fails, so the query then matches no rows.
                WHERE = GetOrderWhereSQL(type, isNewWindowMode, CurSiteIdData, AddOnWhere, wh);
                if (string.IsNullOrEmpty(WHERE))
                {
                    WHERE = "1";
                }
                CurSiteIdData.Dispose();

                // The "ORDER BY number desc" clause is added only when the grid's sort field is
                // something other than "number".
                ORDERBY = grid.SortOrderField != "number" ? "ORDER BY number desc" : "";

                switch (type)
                {
                    // No LIMIT, so the whole filtered result is returned.
                    case SQLSelectType.None페이징:
                        retStr = string.Format(Query, sText, vTable, WHERE, ORDERBY, GROUPBY, LIMIT);
                        break;
                    case SQLSelectType.EXPORT:
                        retStr = string.Format(Query, "*", vTable, WHERE, ORDERBY, GROUPBY, LIMIT);
                        break;
                    case SQLSelectType.카운팅:
                    case SQLSelectType.카운팅_셀렉트:
                        // 카운팅 쿼리면 SelectFlag를 넣어준다.
                        retStr = string.Format(Query, SelectFlag, vTable, WHERE, "", GROUPBY, LIMIT);
                        break;
                    default:
                        #region 세이브시 시작
                        // A non-numeric page box throws here; the outer catch then returns retStr
                        // as it stands, which is still empty at this point.
                        NowPage = Convert.ToInt32(LBNow.Text);
                        // A null selection converts to 0, which the next line replaces with 20 for
                        // the arithmetic.
                        PageLimit = Convert.ToInt32(LBPerPage.SelectedItem);

                        int PageLimitVal = (PageLimit > 0 ? PageLimit : 20);
                        // The count query ignores GROUP BY and ORDER BY.
                        retStr = string.Format(Query, "count(*)", vTable, WHERE, "", "", "");

                        TotalData = m.SelectCountQuery(retStr);
                        // For example, 45 rows at 20 per page give ceil(2.25) = 3 pages, and page
                        // 3 then yields "limit 40,20". Zero rows give 0 pages, which is raised to
                        // 1, so the result is "limit 0,20".
                        TotalPage = (int)Math.Ceiling(Convert.ToDouble(TotalData) / Convert.ToDouble(PageLimitVal));

                        if (TotalPage < 1) TotalPage = 1;
                        if (NowPage < 1) NowPage = 1;
                        // Clamping here lets the Prev and Next buttons push the page box past
                        // either end safely, for example from 1 down to 0.
                        if (NowPage > TotalPage) NowPage = TotalPage;
                        LIMIT = string.Format("limit {0},{1}", (NowPage - 1) * PageLimitVal, PageLimitVal);

                        retStr = string.Format(Query, sText, vTable, WHERE, ORDERBY, GROUPBY, LIMIT);
                        #endregion
                        break;
                }
            }
            catch (Exception ex)
            {
            }

            return retStr;
        }

        /// <summary>
        /// 조회쿼리
        /// </summary>
        /// <param name="isNewWindowMode"></param>
        private string GetOrderWhereSQL(SQLSelectType type, bool isNewWindowMode, CommonData.SiteIdData CurSiteIdData, string AddOnWhere, List<string> wh)
        {
            string result = "";
            try
            {
                // The parent screen's filters apply only outside stand-alone window mode;
                // AddOnWhere is added in both modes.
                if (!isNewWindowMode)
                {
                    // 몰변경(korean mall) 시 주문 날짜 문제로 코드 추가
                    wh.Add(string.Format("site_code like '%{0}'", site_code));
                    // The date column comes from the selected OrderDateFlag item's Tag and covers
                    // the start day through the end day inclusive. If reading any of these
                    // controls throws, the filter falls back to wdate on today only.
                    try
                    {
                        wh.Add(string.Format("({0} between '{1} 00:00:00' and '{2} 23:59:59')",
                            csf.OrderDateFlag.SelectedItem.Tag.ToString(),
                            csf.OrderSdate.Value.ToString("yyyy-MM-dd"),
                            csf.OrderEdate.Value.ToString("yyyy-MM-dd")));
                    }
                    catch
                    {
                        wh.Add(string.Format("({0} between '{1} 00:00:00' and '{1} 23:59:59')",
                            "wdate",
                            DateTime.Today.ToString("yyyy-MM-dd")));
                    }
                    // 쇼핑몰
                    if (!string.IsNullOrEmpty(csf.rbShop.Text) && csf.rbShop.SelectedItem.Tag.ToString() != "all")
                    {
                        // The shop item's Tag must hold "site_code|site_id". A Tag without '|'
                        // throws, and the outer catch then returns "0", so nothing is loaded.
                        string[] swsw = csf.rbShop.SelectedItem.Tag.ToString().Split(new char[] { '|' }, StringSplitOptions.None);
                        wh.Add(string.Format("site_code='{0}' and site_id='{1}'", Esc(swsw[0]), Esc(swsw[1])));
                    }

                    // 매장코드
                    if (!string.IsNullOrEmpty(csf.rbShopCode.Text))
                    {
                        wh.Add(string.Format("misc9='{0}'", Esc(csf.rbShopCode.Text)));
                    }
                }

                if (!string.IsNullOrEmpty(AddOnWhere))
                {
                    // AddOnWhere is inserted as given, without escaping, so callers must escape
                    // any values they place in it, as SearchOrder does with Esc.
                    wh.Add(AddOnWhere);
                }
                // All conditions are joined with AND; an empty list gives "1", which matches every
                // row.
                result = wh.Count > 0 ? string.Join(" AND ", wh.ToArray()) : "1";
            }
            catch (Exception ex)
            {
                // "0" makes the WHERE clause false, so a failure loads no rows instead of
                // everything.
                result = "0";
            }

            return result;
        }

        #region 그리드
       

        #region 부가기능

        /// <summary>
        /// 선택한 선택한 PK순 쿼리값을 배열로 반환
        /// </summary>
        public string GetSQLByGrid(bool Selected)
        {
            // Both branches use the non-paging query, so no LIMIT applies. Selected numbers are
            // joined with commas: for example, rows 101 and 205 give "number in (101,205)".
            string query;
            if (Selected)
            {
                // With Selected set, the query is limited to the selected order numbers and has no
                // LIMIT.
                query = GetOrderSQLQuery(SQLSelectType.None페이징, "", string.Format("number in ({0})", String.Join(",", grid.GetSelected().Select(o => Convert.ToString(o)).ToArray())), "");
            }
            else
            {
                query = GetOrderSQLQuery(SQLSelectType.None페이징, "", "", "");
            }
            return query;
        }
        #endregion

        #region 옵션이벤트
        /// <summary>
        /// 그리드 자원 해제
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Reading m goes through the property, which builds a connection if none exists yet,
            // before it is disposed.
            if (m != null) m.Dispose();
            if (CountDataSet != null) CountDataSet.Dispose();
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 하단 그리드
        /// <summary>
        /// 하단 그리드 UI 설정
        /// </summary>
        private void SetGridUI()
        {
            Loading = true;
            LBTotal.Text = Convert.ToString(TotalPage);
            LBNow.Text = Convert.ToString(NowPage);
            // These parsed values are taken before the clamping below, and the Prev and Next
            // states are set from them.
            int LBNowText = Convert.ToInt32(LBNow.Text == "" ? "1" : LBNow.Text);
            int LBTotalText = Convert.ToInt32(LBTotal.Text == "" ? "1" : LBTotal.Text);
            if (LBNowText < 1)
            {
                LBNow.Text = "1";
            }
            if (LBNowText > LBTotalText)
            {
                LBNow.Text = LBTotalText.ToString();
            }

            // Prev is disabled on page 1 and Next on the last page; with a single page both are
            // disabled.
            BTPrev.Enabled = !(LBNowText == 1);
            BTNext.Enabled = !(LBNowText == LBTotalText);

            NowPage = Convert.ToInt32(LBNow.Text);
            int PrevCnt = 0;
            int NextCnt = 0;
            int start = 0;
            int end = 0;

            // The drop-down shows a window of pages around the current one; pages cut off at one
            // end are added to the other end. With 100 pages on page 5: PrevCnt is 15, the window
            // is 1 to 40, and the list is 1–39 plus "100". On page 50 the list is "1", 30–69 and
            // "100". On page 95, NextCnt is 15 and the list is "1", 60–99 and "100".
            if (NowPage - 20 < 1)
            {
                PrevCnt = (NowPage - 20) * -1;
            }
            if (NowPage + 20 + PrevCnt > TotalPage)
            {
                NextCnt = (NowPage + 20 + PrevCnt) - TotalPage;
            }
            start = (NowPage - 20 - NextCnt) < 1 ? 1 : (NowPage - 20 - NextCnt);
            end = ((NowPage + 20 + PrevCnt) > TotalPage ? TotalPage : NowPage + 20 + PrevCnt);
            LBNow.Items.Clear();

            // Page 1 and the last page are always listed; the loop stops before end, so the last
            // page is not listed twice.
            if (start != 1)
            {
                LBNow.Items.Add("1");
            }
            for (var pp = start; pp < end; pp++)
            {
                LBNow.Items.Add(pp.ToString());
            }
            LBNow.Items.Add(TotalPage.ToString());
            Loading = false;
        }

        /// <summary>
        /// 다음페이지 이동
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            try
            {
                // Only changes the page box; GetOrderSQLQuery reads and clamps it the next time it
                // runs in paging mode. Non-numeric text is left as it is.
                LBNow.Text = (Convert.ToInt32(LBNow.Text) + 1).ToString();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 이전페이지로 이동
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            try
            {
                // Going below 1 is allowed here; GetOrderSQLQuery raises it back to 1.
                LBNow.Text = (Convert.ToInt32(LBNow.Text) - 1).ToString();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 페이지당 보여지는 숫자를 변경한경우
        /// </summary>
        private void LBPerPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ToolStripItem item = (ToolStripItem)sender;
                try
                {
                    int itemI = Convert.ToInt32(item.Text);
                    if (itemI < 20) itemI = 20;
                    if (itemI > 500) itemI = 500;
                }
                catch (Exception)
                {
                    item.Text = "20";
                }
                // The saved size is what Init restores through LoadGridPageNum when the control is
                // created again.
                grid.SaveGridPageNum(Convert.ToInt32(item.Text));
                
                // Moves focus from the drop-down back to the grid after a size change.
                ActiveControl = grid;
            }
            catch
            {

            }
        }

        /// <summary>
        /// 페이지 세자리 숫자 입력시 조건처리
        /// </summary>
        private void LBNow_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the page box validates it the same way as leaving the box.
            if (e.KeyCode == Keys.Return) LBNow_Leave(sender, null);
        }

        /// <summary>
        /// 페이지 숫자 변경시
        /// </summary>
        private void LBNow_Leave(object sender, EventArgs e)
        {
            ToolStripItem item = (ToolStripItem)sender;
            try
            {
                int num = Convert.ToInt32(item.Text);
                if (num < 1) num = 1;
                if (num > TotalPage) num = TotalPage;
            }
            catch (Exception)
            {
                // Non-numeric text resets the page box to "1". This handler is also wired to
                // SelectedIndexChanged, so picking a page from the list runs it as well.
                item.Text = "1";
            }
            finally
            {
                this.LBNow.Text = item.Text;
            }
        }
        #endregion

        #endregion
        /// <summary>
        /// row변경시 디테일 로딩
        /// </summary>
        private void grid_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            try
            {
                // The lookup and the call to the parent screen run on a separate thread whose
                // apartment state comes from Program.DefState; any exception inside it is ignored.
                Thread thr = new Thread((ThreadStart)(() => {

                    try
                    {
                        // Nothing happens while the grid's selLoading flag is set.
                        if (!grid.selLoading)
                        {
                            // grid.Row 에서 가장 최하위 하위노드의 로우를 가져온다.
                            CurrentRow = BeatGridUtils.GetCurrentLastChildRow(grid);
                            if (CurrentRow != null)
                            {
                                // 주문번호 번호
                                int pk = Convert.ToInt32(CurrentRow["number"]);
                                // 0보다 작으면 종료
                                if (pk <= 0) return;
                                // 같은글이면 종료
                                if (pk == CurrentPK) return;
                                // 선택한 PK 주문번호
                                CurrentPK = pk;
                                // 단독창모드 아닐경우
                                if (!isNewWindowMode)
                                {
                                    csf.SelectOrder(CurrentPK);
                                    // 주문 디테일 로드
                                }
                            }
                        }
                    }catch(Exception ex)
                    {
                    }
                }));

                thr.SetApartmentState(Program.DefState);//STA스레드
                thr.Start();
            }
            catch (Exception ex)
            {
            }
        }

        #region 그리드 이벤트
        /// <summary>
        /// 주문 수정창 열기 
        /// </summary>
        /// <param name="pk"></param>
        public bool OpenOrderDetailWindow(string pk)
        {
            try
            {
                // The pk argument is not used; the order number always comes from the grid's
                // current row.
                string numberV = Convert.ToString(grid.Rows[grid.Row]["number"]);
                if (string.IsNullOrEmpty(numberV)) return false;
                C1.Win.C1FlexGrid.C1FlexGrid Scrollgrid= grid;
                // The detail window receives the chosen number together with the list of "number"
                // values read from the grid.
                TabOrderDetailNewWindow c = new TabOrderDetailNewWindow(numberV, BeatGridUtils.GetGridPksToArray(Scrollgrid, "number", false).ToList<string>(), false);

                c.Show();
                return true;
            }
            catch (Exception ex)
            {
            }
            // Returns false only when the current row has no number; success and swallowed
            // exceptions both return true.
            return true;
        }

        /// <summary>
        /// 현재 위치한 주문 수정창 열기
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            // An empty string is passed because OpenOrderDetailWindow reads the number from the
            // current row.
            OpenOrderDetailWindow("");
        }
        #endregion

        #region 디자이너 코드
        private IContainer components;
        private Panel panel3;
        private Panel panel2;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem OrderDetailViewBT;
        private BeatGrid grid;
        private BeatGrid grid2;
        private ToolStrip toolStrip2;
        private ToolStripButton BTNext;
        private ToolStripLabel LBTotal;
        private ToolStripLabel toolStripLabel4;
        private ToolStripComboBox LBNow;
        private ToolStripButton BTPrev;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripComboBox LBPerPage;
        private ToolStripLabel toolStripLabel5;

        /// <summary>
        /// The toolbar docks at the top, a 1-pixel black panel sits under it, and panel3 fills the
        /// rest with the grid. The toolbar items are right-aligned, so they appear in reverse
        /// order: the page-size label and box, a separator, Prev, the page box, "/", the total and
        /// Next at the far right.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabOrderAldalixListGrid3));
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
            this.grid.BackColor = System.Drawing.Color.Transparent;
            this.grid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.grid.DropMode = C1.Win.C1FlexGrid.DropModeEnum.Manual;
            this.grid.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)((((((C1.Win.C1FlexGrid.EditFlags.AutoSearch | C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick)
                        | C1.Win.C1FlexGrid.EditFlags.MultiCheck)
                        | C1.Win.C1FlexGrid.EditFlags.UseNumericEditor)
                        | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys)
                        | C1.Win.C1FlexGrid.EditFlags.EditOnRequest)));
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
            this.toolStripLabel5});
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
            // TabOrderAldalixListGrid3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.toolStrip2);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Name = "TabOrderAldalixListGrid3";
            this.Size = new System.Drawing.Size(800, 466);
            this.Tag = "TabOrderAldalixList";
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
