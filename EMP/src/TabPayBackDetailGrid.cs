/*
 * Shows rows of the AppData.TB_PayBack table for the sites chosen in the parent list, in a paged,
 * sortable grid with toolbar paging, Excel export and row deletion. RefreshGrid is the single load
 * path: it asks GetPayBackSQLQuery for a paged query, which takes its WHERE clause from
 * GetPayBackWhereSQL and counts matching rows to fix TotalPage and clamp NowPage, then passes the
 * query to the grid. The grid's after-refresh event calls SetGridUI to bring the page labels and
 * page list in line. Init must run first to wire those grid events. parent must be a
 * TabPayBackDetailList with a site list set, or nothing loads. Callers set searchText, sdate,
 * edate and type2 before refreshing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using CommonData;
using CommonLib;
using MySql.Data.MySqlClient;

namespace EMP
{
    public class TabPayBackDetailGrid : UserControl
    {
        /// <summary>
        /// Reentrancy guard for RefreshGrid. It is true only while a load runs, so a nested
        /// RefreshGrid call raised during that load (for example by a combo box event) returns at
        /// once.
        /// </summary>
        public bool Loaded = false;
        public Control parent = null;
        BeatMysql _m = null;
        /// <summary>
        /// Lazily builds one connection from the user's connection string and reuses it for every
        /// query and for deletes. If construction throws, the exception is swallowed and null is
        /// returned.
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
                catch { }
                return null;
            }
        }
        /// <summary>
        /// Column name that the date-range filter formats by month. It is inserted into the SQL as
        /// given.
        /// </summary>
        public string type2 = "wdate";
        public string scode = "";
        public string sid = "";
        public System.Data.DataSet CountDataSet;
        public string searchText = "";
        public DateTime sdate = DateTime.Now, edate = DateTime.Now;
        /// <summary>
        /// The page last requested. GetPayBackSQLQuery clamps it to 1..TotalPage, and SetGridUI
        /// copies it back into LBNow.
        /// </summary>
        private int NowPage;
        private int PageLimit = 0;
        public int TotalData = 0;
        private int TotalPage = 1;
        private string Query = "";

        private string[] header;
        private string[] header_titles;
        private string[] data;
        private string[] header_no;

        private IContainer components = null;
        private ToolStripButton BTNext;
        private ToolStripLabel LBTotal;
        private ToolStripLabel toolStripLabel4;
        private ToolStripComboBox LBNow;
        private ToolStripButton BTPrev;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripComboBox LBPerPage;
        private ToolStripLabel toolStripLabel5;
        private ToolStrip toolStrip1;
        private ToolStripButton BTExcel;
        private Panel panel1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton10;
        private BeatGrid grid1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton refresh_btn;

        public event EventHandler OnAfterRefresh = delegate { };

        public TabPayBackDetailGrid()
        {
            InitializeComponent();
            CountDataSet = new System.Data.DataSet();
        }


        public void Init()
        {
            try
            {
                grid1.InitGrid("TabPayBackDetailGrid", "number", false, true, true, null, null, "", "", "", "pname", null, true, false, null, true);
                // The grid asks for reloads through this control, so its query always carries the
                // current filters and page.
                grid1.OnNeedRefresh += delegate { RefreshGrid(); };
                // Runs after every grid load, so the pager labels follow the TotalPage and NowPage
                // values that GetPayBackSQLQuery just computed.
                grid1.OnAfterRefresh += delegate { SetGridUI(); };
                grid1.OnBeforeSorting += (sender, e) =>
                {
                    // A new sort order starts again at the first page.
                    LBNow.Text = "1";
                };

                LBPerPage.Items.Clear();
                LBPerPage.Items.AddRange(new string[] { "1", "5", "10", "15", "16", "17", "18", "19", "20", "30", "50", "100", "200", "300" });
                try
                {
                    // Restores the saved page size (20 if none is saved). Selecting it raises
                    // LBPerPage_SelectedIndexChanged, which loads the grid and saves the size. If
                    // this fails, the first list item is used instead.
                    LBPerPage.SelectedItem = Convert.ToString(grid1.LoadGridPageNum(20));
                }
                catch
                {
                    LBPerPage.SelectedIndex = 0;
                }
            }
            catch { }
        }

        private void SetGridUI()
        {
            try
            {
                // Shows the values computed by the last paged query, then re-reads them from the
                // labels so the clamping below works on the displayed text.
                LBTotal.Text = Convert.ToString(TotalPage);
                LBNow.Text = Convert.ToString(NowPage);
                int now = Convert.ToInt32((LBNow.Text == "") ? "1" : LBNow.Text);
                int total = Convert.ToInt32((LBTotal.Text == "") ? "1" : LBTotal.Text);
                //최소 총갯수는 1이고
                if (now < 1)
                {
                    LBNow.Text = "1";
                }
                //입력값이 총갯수를 넘어가면 최대값으로 바꿔주고, 최대값으로 조회.
                if (now > total)
                {
                    LBNow.Text = total.ToString();
                }

                // Prev is disabled on page 1, and Next is disabled on the last page.
                BTPrev.Enabled = now != 1;
                BTNext.Enabled = now != total;

                NowPage = Convert.ToInt32(LBNow.Text);
                // Builds a window of up to about 40 page numbers around NowPage. nowA moves the
                // window right when it would start below 1, and nowB moves it left when it would
                // pass TotalPage. Example: NowPage=5, TotalPage=100 gives nowA=15, start=1,
                // total2=40, so the list is 1..39 then 100. NowPage=50 gives "1", 30..69, then
                // "100".
                int nowA = 0, nowB = 0, total2 = 0;
                if (NowPage - 20 < 1)
                    nowA = (NowPage - 20) * -1;
                if (NowPage + 20 + nowA > TotalPage)
                    nowB = (NowPage + 20 + nowA) - TotalPage;

                int start = (NowPage - 20 - nowB) < 1 ? 1 : NowPage - 20 - nowB;
                total2 = (NowPage + 20 + nowA) > TotalPage ? TotalPage : NowPage + 20 + nowA;

                LBNow.Items.Clear();
                if (start != 1)
                    LBNow.Items.Add("1");

                // The loop stops before total2, and TotalPage is always added last, so the final
                // page appears once even when total2 equals TotalPage.
                for (int i = start; i < total2; i++)
                    LBNow.Items.Add(i.ToString());

                LBNow.Items.Add(TotalPage.ToString());
            }
            catch { }
        }

        /// <summary>
        /// An Alt+wheel up (positive delta) goes to the previous page and a wheel down goes to the
        /// next page. Each move happens only when the matching button is enabled, which keeps it
        /// inside 1..TotalPage.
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

        private void toolStripButton3_Click(object sender, EventArgs e)
        {

            try
            {
                // Only moves the page box on by one. The next RefreshGrid reads LBNow.Text to
                // choose the page.
                LBNow.Text = (Convert.ToInt32(LBNow.Text) + 1).ToString();
            }
            catch { }
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            try
            {
                LBNow.Text = (Convert.ToInt32(LBNow.Text) - 1).ToString();
            }
            catch { }
        }
        private void LBPerPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // sender is the per-page combo item. Its text is the page size that
                // GetPayBackSQLQuery later reads through SelectedItem.
                var item = (ToolStripItem)sender;
                try
                {
                    int total = Convert.ToInt32(
                        item.Text);

                    if (total < 20)
                    {
                        total = 20;
                    }
                    if (total > 500)
                    {
                        total = 500;
                    }
                    RefreshGrid();

                }
                catch
                {
                    // Non-numeric text falls back to 20 before the size is saved below.
                    item.Text = "20";
                }

                // Saves the size so Init can restore it next time, then gives focus back to the
                // grid.
                grid1.SaveGridPageNum(Convert.ToInt32(item.Text));
                this.ActiveControl = grid1;

            }
            catch { }
        }

        private void LBNow_KeyDown(object sender, KeyEventArgs e)
        {
            //엔터키면..
            if (e.KeyCode == Keys.Return)
            {
                // Enter commits the typed page number the same way as leaving the box.
                LBNow_Leave(sender, null);
            }
        }
        private void LBNow_Leave(object sender, EventArgs e)
        {
            var item = (ToolStripItem)sender;
            try
            {
                int now = Convert.ToInt32(item.Text);
                //최소 총갯수는 1이고
                if (now < 1)
                {
                    now = 1;
                }
                //입력값이 총갯수를 넘어가면 최대값으로 바꿔주고, 최대값으로 조회.
                if (now > TotalPage)
                {
                    now = TotalPage;
                }

                // Reloads only when the entered page differs from the page already shown. Text
                // that cannot be parsed resets the box to "1".
                if (NowPage != now)
                {
                    RefreshGrid();
                }

            }
            catch
            {
                item.Text = "1";
            }

        }

        public void RefreshGrid()
        {
            if (Loaded)
            {
                return;
            }

            // Without a site selection from the parent there is nothing to filter on, so no query
            // is built.
            if ((parent as TabPayBackDetailList).CurSiteIdDataList == null)
            {
                return;
            }
            Loaded = true;

            //페이징 관련 값을 초기화
            try
            {
                // Row offset of the first shown row, for example page 3 at 20 per page gives 40.
                grid1.StartRowNumber = (Convert.ToInt32(LBNow.Text) - 1) * Convert.ToInt32(LBPerPage.Text);
                Query = GetPayBackSQLQuery(SQLSelectType.페이징, "", "", "");
                grid1.RefreshGrid(m, Query, AppData.TB_PayBack, "");
            }
            catch { }

            // Cleared after the load, even when it failed, so later refreshes are not blocked.
            Loaded = false;
        }

        /// <summary>
        /// 정산 자료 셀랙트, 카운팅 SQL쿼리 생성
        /// </summary>
        /// <param name="type"> SQLSelectType.카운팅 , SQLSelectType.None페이징, SQLSelectType.페이징 </param>
        /// <param name="SelectFlag"> 특정 방법으로 카운트하고 싶을때 (예: "seller,order_count")</param>
        /// <param name="AddOnWhere"> 추가 Where문을 넣고 싶을때  </param>
        /// <param name="GroupBy"> 그룹BY을 넣고 싶을때  </param>
        /// <returns></returns>
        public string GetPayBackSQLQuery(SQLSelectType type, string SelectFlag, string AddOnWhere, string GroupBy)
        {
            // Fills the template as select {0} from {1} where {2} {3} {4} {5}, with a fresh
            // condition list each call. Only the paging case also updates TotalData, TotalPage and
            // NowPage as a side effect.
            string Query = "";
            string SqlQuery = @"select {0} from {1} where {2} {3} {4} {5}";

            List<string> wh = new List<string>();
            Query = GetPayBackWhereSQL(type, AddOnWhere, wh);
            wh = null;

            //sort에 관련해선
            if (string.IsNullOrEmpty(grid1.SortOrderField))
            {
                // Falls back to sorting by number when the grid has no sort column. The fallback
                // is written back to the grid as well.
                grid1.SortOrderField = "number";
            }
            string OrderBy = string.Format("ORDER BY {0} {1}", grid1.SortOrderField, grid1.SortOrderDesc == SortFlags.Descending ? "desc" : "");

            string TableName = AppData.TB_PayBack;
            string SelectString = "*";
            string GroupByString = GroupBy;
            string LimitString = "";

            string UseQuery = "";
            switch (type)
            {
                case SQLSelectType.None페이징:
                    {
                        UseQuery = string.Format(SqlQuery, SelectString, TableName, Query, OrderBy, GroupByString, "");
                        break;
                    }
                case SQLSelectType.EXPORT:
                    {
                        UseQuery = string.Format(SqlQuery, "*", TableName, Query, OrderBy, GroupByString, "");
                        break;
                    }
                case SQLSelectType.카운팅:
                case SQLSelectType.카운팅_셀렉트:
                    {
                        // Counting variants put the caller's SelectFlag in the select list and
                        // leave out ORDER BY, since ordering does not change a count.
                        UseQuery = string.Format(SqlQuery, SelectFlag, TableName, Query, "", GroupByString, "");
                        break;
                    }
                default:
                case SQLSelectType.페이징:
                    {
                        NowPage = Convert.ToInt32(LBNow.Text);
                        // A null or zero selection converts to 0, and the page size then falls
                        // back to 20.
                        PageLimit = Convert.ToInt32(LBPerPage.SelectedItem);
                        int limit = PageLimit > 0 ? PageLimit : 20;


                        UseQuery = string.Format(SqlQuery, "count(*)", TableName, Query, "", "", "");
                        // First counts all matching rows so the page number can be clamped.
                        // Example: 45 rows at 20 per page gives ceil(2.25)=3 pages. A count of 0
                        // still gives one page.
                        TotalData = m.SelectCountQuery(UseQuery);
                        TotalPage = (int)Math.Ceiling(Convert.ToDouble(TotalData) / Convert.ToDouble(limit));
                        if (TotalPage < 1)
                        {
                            TotalPage = 1;
                        }
                        if (NowPage < 1)
                        {
                            NowPage = 1;
                        }
                        if (NowPage > TotalPage)
                        {
                            NowPage = TotalPage;
                        }

                        // MySQL offset/count form. Page 3 at 20 per page gives "limit 40,20".
                        LimitString = string.Format("limit {0},{1}",
                            ((NowPage - 1) * limit),
                            limit);
                        UseQuery = string.Format(SqlQuery, SelectString, TableName, Query, OrderBy, GroupByString, LimitString);
                        break;
                    }
            }
            return UseQuery;
        }

        /// <summary>
        /// 오른쪽 헤더 변경
        /// </summary>
        public void SetShopHeader(List<SiteIdData> CurSiteIdDataList)
        {
            try
            {
                // The header layout comes from the first selected site only. An empty site code
                // leaves the captions as they are.
                if (CurSiteIdDataList[0].site_code == "")
                    return;
                var dr = AppData.MallTable.Rows.Find(CurSiteIdDataList[0].site_code);
                // data_payback holds one "column=spec" entry per line, and payback_excel_field
                // holds titles separated by tabs. An empty spec hides the column. A spec made of
                // indexes into the titles sets the caption, and several indexes give titles joined
                // by commas, for example "pname=2,5" gives "title2,title5".
                header = Convert.ToString(dr["data_payback"]).Split('\n');
                header_titles = Convert.ToString(dr["payback_excel_field"]).Split('\t');
                for (int i = 0; i < header.Length; i++)
                {
                    data = header[i].Split('=');
                    if (grid1.Cols.Contains(data[0]))
                    {
                        if (data[1] == "")
                        {
                            grid1.Cols[data[0]].Visible = false;
                        }
                        else
                        {
                            grid1.Cols[data[0]].Visible = true;
                            if (data[1].Contains(","))
                            {
                                header_no = data[1].Split(',');
                                grid1.Cols[data[0]].Caption = string.Join(",", header_no.Select(o => header_titles[Convert.ToInt32(o)]).ToArray());
                            }
                            else
                            {
                                grid1.Cols[data[0]].Caption = header_titles[Convert.ToInt32(data[1])];
                            }
                        }
                    }
                }

                // Reloads so the new captions are shown with current data.
                RefreshGrid();
            }
            catch { }
            finally
            {
                // These arrays are only scratch for this method and are cleared whether or not
                // parsing succeeded.
                header = header_titles = data = header_no = null;
            }
        }

        private static string SqlEscape(string value)
        {
            // Escapes quotes and other special characters before a value is placed inside a quoted
            // SQL literal. Null and empty values are returned unchanged.
            return string.IsNullOrEmpty(value) ? value : MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// 여러가지 조건을 조합하여 SQL 쿼리 생성
        /// </summary>
        public string GetPayBackWhereSQL(SQLSelectType type, string AddOnWhere, List<string> wh)
        {
            string sql = "";
            if (Program.mf == null)
                return "";
            //한 화면에서 상시 보고 있는 쇼핑몰 리스트로 쿼리의 where 절을 구성
            try
            {
                // Site filter: a site list that contains a 전체 entry, or that is empty, adds no
                // site condition. Otherwise each entry becomes site_code = 'x', plus site_id = 'y'
                // unless its mode is 모든아이디, and the entries are ORed together.
                if ((parent as TabPayBackDetailList).CurSiteIdDataList != null)
                {
                    if (!(parent as TabPayBackDetailList).CurSiteIdDataList.Any(o => o.mode == SiteIdMode.전체)
                        && (parent as TabPayBackDetailList).CurSiteIdDataList.Count > 0)
                    {
                        wh.Add(string.Format("({0})",
                        string.Join(" or ",
                          (parent as TabPayBackDetailList).CurSiteIdDataList.Select(CurSiteIdData =>
                          string.Format("(site_code = '{0}'{1})", SqlEscape(CurSiteIdData.site_code),
                            CurSiteIdData.mode == SiteIdMode.모든아이디 ? "" : string.Format(" and site_id = '{0}'", SqlEscape(CurSiteIdData.site_id))
                            )
                          ).ToArray())
                        ));

                        // Also limits results to the user's malls that have AutoPay or AutoPayHalf
                        // set, matched on the (site_code, site_id) pair.
                        string[] sites = AppData.User.Malls.Where(o => o.AutoPay == "1" || o.AutoPayHalf == "1").Select(o => string.Format("('{0}','{1}')", o.Code, o.ID)).ToArray();

                        wh.Add(string.Format("({0})",
                            sites.Length > 0 ? ("(site_code,site_id) IN (" + string.Join(",", sites) + ")") : "")
                        );
                    }
                }

                // Compares by month as "yyyy-MM" strings. Zero-padding keeps the string order the
                // same as the date order, and every day of the end month is included.
                wh.Add(string.Format("DATE_FORMAT({0},'%Y-%m') between '{1}' and '{2}'", type2, sdate.ToString("yyyy-MM"), edate.ToString("yyyy-MM")));

                //번호, 거래처코드, 상품코드, 상품명, 옵션, 수령인
                if (!string.IsNullOrEmpty(searchText))
                {
                    // The search text is matched as a substring in any one of the six columns, so
                    // the column matches are joined with OR.
                    List<string> psb = new List<string>();
                    foreach (string item in new string[] { "number", "ocode", "pcode", "pname", "popt", "oname" })
                    {
                        psb.Add(string.Format("{0} like '%{1}%'",
                            item,
                            SqlEscape(searchText)
                            ));
                    }

                    wh.Add(string.Format("({0})",
                        string.Join(" OR ",
                        psb.ToArray()
                        )));
                }

                //추가「SQL구문」일때
                if (!string.IsNullOrEmpty(AddOnWhere))
                {
                    wh.Add(AddOnWhere);
                }

                //콤보(where에 들어갈값)
                sql = wh.Count > 0 ? string.Join(" AND ", wh.ToArray()) : "1";

                wh = null;
            }
            catch { }

            return sql;
        }
        private void grid1_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            C1FlexGrid g = sender as C1FlexGrid;

            try
            {

                // Changes only display text, and only for data rows below the fixed header that
                // are not group nodes. Number loses thousands separators and site code is shown as
                // the site name.
                if (e.Row >= g.Rows.Fixed && !g.Rows[e.Row].IsNode)
                {
                    switch (g.Cols[e.Col].Name)
                    {
                        case "number":
                            e.Text = e.Text.ToString().Replace(",", "");
                            break;
                        case "site_code":
                            e.Text = AppData.GetSiteName(e.Text);
                            break;
                    }
                }
            }
            catch { }
        }

        private void BTExcel_Click(object sender, EventArgs e)
        {
            // Counts only the fixed header rows, so there are no data rows to export.
            if (grid1.Rows.Count <= grid1.Rows.Fixed)
            {
                MessageBox.Show("EXCEL로 다운로드할 자료가 없습니다.", "자료 없음");
                return;
            }

            using (MakeExcelForm exp = new MakeExcelForm())
            {
                exp.StartPosition = FormStartPosition.CenterParent;
                exp.grid = grid1;
                // Exports the grid as shown, including header cells and merged ranges, in Open XML
                // format.
                exp.fileFlags = FileFlags.IncludeFixedCells | FileFlags.AsDisplayed | FileFlags.SaveMergedRanges | FileFlags.OpenXml;
                exp.sheetName = "고객별상세내역";
                exp.ShowDialog(this);
            }
        }

        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            // The selection is checked before the permission check and the confirmation prompt, so
            // the user is not asked about an empty delete.
            if (grid1.GetSelectedRowCount() <= 0)
            {
                MessageBox.Show("삭제하실 자료를 선택하십시오.", "주문 선택");
                return;
            }

            //삭제 권한 체크
            if (!AppData.CheckUserPower("AO04", true))
                return;

            if (!AppData.DoConfirm(string.Format("선택하신 {0}건의 정산주문을 정말로 삭제하시겠습니까?\r\n\r\n* 삭제 후 복구가 불가능 합니다.\r\n* 중요한 작업중 일때는 DB관리 > DB백업 기능으로 데이터를 백업 후 작업하십시오." , grid1.GetSelectedRowCount())))
            {
                return;
            }

            try
            {
                // The count is taken before the delete and reload, so the message reports how many
                // rows were selected.
                int count = grid1.GetSelectedRowCount();
                // Each delete gets the shared connection and a second connection opened on the
                // production connection string. The second connection is disposed once every
                // selected row is processed.
                using (BeatMysql cm = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError))
                {
                    grid1.GetSelectedRow().ToList().ForEach(o =>
                    {
                        PayBackProcess.DeleteOrder(m, cm,
                             o["number"].ToString(),
                             o["oname"].ToString(),
                             string.Format("{0} {1} {2} 정산주문 삭제",
                             AppData.GetSiteName(o["site_code"].ToString()), o["number"], o["oname"]));
                    });
                }

                RefreshGrid();
                MessageBox.Show(string.Format(" {0}건의 자료가 성공적으로 삭제되었습니다."
                    , count));
            }
            catch { }

        }

        private void refresh_btn_Click(object sender, EventArgs e)
        {
            RefreshGrid();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the shared connection obtained through the m property.
            if (m != null)
            {
                m.Dispose();
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. Pager items are right-aligned and listed in reverse order in the
        /// strip. The grid uses owner-draw so that grid1_OwnerDrawCell runs. LBNow's selection
        /// change and Leave events both go to LBNow_Leave.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TabPayBackDetailGrid));
            BTNext = new ToolStripButton();
            LBTotal = new ToolStripLabel();
            toolStripLabel4 = new ToolStripLabel();
            LBNow = new ToolStripComboBox();
            BTPrev = new ToolStripButton();
            toolStripSeparator7 = new ToolStripSeparator();
            LBPerPage = new ToolStripComboBox();
            toolStripLabel5 = new ToolStripLabel();
            toolStrip1 = new ToolStrip();
            toolStripButton10 = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            BTExcel = new ToolStripButton();
            panel1 = new Panel();
            grid1 = new BeatGrid();
            refresh_btn = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            toolStrip1.SuspendLayout();
            ((ISupportInitialize)grid1).BeginInit();
            SuspendLayout();
            // 
            // BTNext
            // 
            BTNext.Alignment = ToolStripItemAlignment.Right;
            BTNext.DisplayStyle = ToolStripItemDisplayStyle.Image;
            BTNext.Image = Properties.Resources.화살표_라이트;
            BTNext.ImageTransparentColor = Color.Magenta;
            BTNext.Name = "BTNext";
            BTNext.Size = new Size(23, 22);
            BTNext.Text = "다음";
            BTNext.ToolTipText = "다음페이지\r\n\r\nALT + → 또는\r\nALT + ↓ 또는\r\nALT + 휠스크롤\r\n";
            BTNext.Click += new EventHandler(toolStripButton3_Click);
            // 
            // LBTotal
            // 
            LBTotal.Alignment = ToolStripItemAlignment.Right;
            LBTotal.Name = "LBTotal";
            LBTotal.Size = new Size(11, 22);
            LBTotal.Text = "1";
            // 
            // toolStripLabel4
            // 
            toolStripLabel4.Alignment = ToolStripItemAlignment.Right;
            toolStripLabel4.Name = "toolStripLabel4";
            toolStripLabel4.Size = new Size(11, 22);
            toolStripLabel4.Text = "/";
            // 
            // LBNow
            // 
            LBNow.Alignment = ToolStripItemAlignment.Right;
            LBNow.AutoSize = false;
            LBNow.DropDownWidth = 50;
            LBNow.MaxDropDownItems = 10;
            LBNow.Name = "LBNow";
            LBNow.Size = new Size(45, 23);
            LBNow.Text = "1";
            LBNow.SelectedIndexChanged += new EventHandler(LBNow_Leave);
            LBNow.Leave += new EventHandler(LBNow_Leave);
            LBNow.KeyDown += new KeyEventHandler(LBNow_KeyDown);
            // 
            // BTPrev
            // 
            BTPrev.Alignment = ToolStripItemAlignment.Right;
            BTPrev.DisplayStyle = ToolStripItemDisplayStyle.Image;
            BTPrev.Image = Properties.Resources.화살표_레프트;
            BTPrev.ImageTransparentColor = Color.Magenta;
            BTPrev.Name = "BTPrev";
            BTPrev.Size = new Size(23, 22);
            BTPrev.Text = "이전";
            BTPrev.ToolTipText = "이전페이지\r\n\r\nALT + ← 또는 \r\nALT + ↑또는\r\nALT + 휠스크롤";
            BTPrev.Click += new EventHandler(toolStripButton4_Click);
            // 
            // toolStripSeparator7
            // 
            toolStripSeparator7.Alignment = ToolStripItemAlignment.Right;
            toolStripSeparator7.Name = "toolStripSeparator7";
            toolStripSeparator7.Size = new Size(6, 25);
            // 
            // LBPerPage
            // 
            LBPerPage.Alignment = ToolStripItemAlignment.Right;
            LBPerPage.AutoSize = false;
            LBPerPage.DropDownStyle = ComboBoxStyle.DropDownList;
            LBPerPage.DropDownWidth = 50;
            LBPerPage.MaxDropDownItems = 10;
            LBPerPage.Name = "LBPerPage";
            LBPerPage.Size = new Size(45, 23);
            LBPerPage.SelectedIndexChanged += new EventHandler(LBPerPage_SelectedIndexChanged);
            // 
            // toolStripLabel5
            // 
            toolStripLabel5.Alignment = ToolStripItemAlignment.Right;
            toolStripLabel5.Name = "toolStripLabel5";
            toolStripLabel5.Size = new Size(53, 22);
            toolStripLabel5.Text = "페이지당";
            // 
            // toolStrip1
            // 
            toolStrip1.BackColor = Color.FromArgb(248, 248, 248);
            toolStrip1.Font = new Font("돋움", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new ToolStripItem[] {
                toolStripButton10,
                toolStripSeparator2,
                refresh_btn,
                toolStripSeparator1,
                BTExcel,
                BTNext,
                LBTotal,
                toolStripLabel4,
                LBNow,
                BTPrev,
                toolStripSeparator7,
                LBPerPage,
                toolStripLabel5});
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(1062, 25);
            toolStrip1.TabIndex = 1;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton10
            // 
            toolStripButton10.Image = Properties.Resources.삭제;
            toolStripButton10.ImageTransparentColor = Color.Magenta;
            toolStripButton10.Name = "toolStripButton10";
            toolStripButton10.Size = new Size(49, 22);
            toolStripButton10.Text = "삭제";
            toolStripButton10.ToolTipText = "선택한 자료를 DB에서 삭제합니다.";
            toolStripButton10.Click += new EventHandler(toolStripButton10_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 25);
            // 
            // BTExcel
            // 
            BTExcel.Image = Properties.Resources.엑셀;
            BTExcel.ImageTransparentColor = Color.Magenta;
            BTExcel.Name = "BTExcel";
            BTExcel.Size = new Size(65, 22);
            BTExcel.Text = "EXCEL";
            BTExcel.Click += new EventHandler(BTExcel_Click);
            // 
            // panel1
            // 
            panel1.BackColor = Color.Black;
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 25);
            panel1.Name = "panel1";
            panel1.Size = new Size(1062, 1);
            panel1.TabIndex = 2;
            // 
            // grid1
            // 
            grid1.AllowDragging = AllowDraggingEnum.None;
            grid1.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            grid1.ColumnInfo = resources.GetString("grid1.ColumnInfo");
            grid1.Dock = DockStyle.Fill;
            grid1.DrawMode = DrawModeEnum.OwnerDraw;
            grid1.DropMode = DropModeEnum.Manual;
            grid1.EditOptions = EditFlags.AutoSearch | EditFlags.CycleOnDoubleClick | EditFlags.MultiCheck | EditFlags.UseNumericEditor | EditFlags.DelayedCommit | EditFlags.EditOnRequest;
            grid1.Font = new Font("돋움", 9F);
            grid1.ForeColor = Color.Black;
            grid1.KeyActionTab = KeyActionEnum.MoveAcross;
            grid1.Location = new Point(0, 26);
            grid1.Name = "grid1";
            grid1.PrimaryKeyFieldName = null;
            grid1.Rows.Count = 1;
            grid1.Rows.DefaultSize = 20;
            grid1.SelectionMode = SelectionModeEnum.Row;
            grid1.Size = new Size(1062, 365);
            grid1.StyleInfo = resources.GetString("grid1.StyleInfo");
            grid1.TabIndex = 14;
            grid1.Tag = "";
            grid1.visited = (Dictionary<string, System.Collections.Queue>)resources.GetObject("grid1.visited");
            grid1.OnMouseWheelWithAlt += new BeatGrid.OnBeatGridMouseWheelHandler(grid_OnMouseWheelWithAlt);
            grid1.OwnerDrawCell += new OwnerDrawCellEventHandler(grid1_OwnerDrawCell);
            // 
            // refresh_btn
            // 
            refresh_btn.DisplayStyle = ToolStripItemDisplayStyle.Text;
            refresh_btn.ImageTransparentColor = Color.Magenta;
            refresh_btn.Name = "refresh_btn";
            refresh_btn.Size = new Size(57, 22);
            refresh_btn.Text = "새로고침";
            refresh_btn.Click += new EventHandler(refresh_btn_Click);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(6, 25);
            // 
            // TabPayBackDetailGrid
            // 
            AutoScaleDimensions = new SizeF(7F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(grid1);
            Controls.Add(panel1);
            Controls.Add(toolStrip1);
            Name = "TabPayBackDetailGrid";
            Size = new Size(1062, 391);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ((ISupportInitialize)grid1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
