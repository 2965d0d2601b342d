/*
 * Shows one page of the work-log table from the log database in a C1FlexGrid, filtered by work
 * type, seller/ID and state, and sorted by a whitelisted column. GetWhere is the single source of
 * filter conditions: it appends parameter name/value pairs to whatever list it is given.
 * GetListSQL, the count query in RefreshGrid, GetCountByTab and SetTabCount all build on it.
 * Callers change _myType, CurSiteIdData, CurWorkState, SortField, SortOrder or Page and then call
 * RefreshGrid, SetSort or SetPage. GetCountByTab and SetTabCount briefly blank one filter to count
 * across it, then restore it. SetTabCount does this on a new thread.
 */
using C1.Win.C1FlexGrid;
using CommonData;
using CommonLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 작업이력(로그관리) 그리드: 로그DB(User.UserConnLog)의 work 테이블을 종류(_myType), 판매처, 상태로 걸러 페이지 단위로 보여준다.
    /// </summary>
    public class TabWorkCSGrid : UserControl
    {
        /// <summary>
        /// Rows per page. It sets the LIMIT offset and row count, and the page bound in SetPage.
        /// </summary>
        public const int PageSize = 500;

        public C1FlexGrid grid;
        /// <summary>
        /// 작업 종류 (빈 값=전체, 상품, 주문, 문의, 퀵작업, 스케쥴러, API)
        /// </summary>
        public string _myType = "";
        public TabWorkCS parent;
        public SiteIdData CurSiteIdData { get; set; }
        public string CurWorkState { get; set; }
        /// <summary>
        /// 판매처 트리 건수 (tree_site_id: fullcode, cnt)
        /// </summary>
        public DataSet CountDataSet = new DataSet();

        public string SortField = "number";
        public SortOrder SortOrder = SortOrder.Descending;
        /// <summary>
        /// Page is 1-based; GetListSQL treats anything below 1 as 1.
        /// </summary>
        public int Page = 1;
        /// <summary>
        /// RefreshGrid fills this from a count(*) using the same filter. SetPage uses it to reject
        /// out-of-range pages.
        /// </summary>
        public int TotalCount = 0;

        /// <summary>
        /// Starts with an empty delegate so it can be raised without a null check.
        /// </summary>
        public event EventHandler AfterSelectGrid = delegate { };

        /// <summary>
        /// Blocks reentry into RefreshGrid, and stops selection changes made during a load from
        /// raising AfterSelectGrid.
        /// </summary>
        private bool _loading = false;
        /// <summary>
        /// Makes a SetTabCount worker exit at once while another one is counting.
        /// </summary>
        private bool _runningCounter = false;

        public TabWorkCSGrid()
        {
            InitializeComponent();
        }

        private BeatMysql NewConn()
        {
            // Each query opens its own connection to the log database, and the caller disposes it
            // with using.
            return new BeatMysql(AppData.User.UserConnLog, AppData.ShowServerError);
        }

        public void Init()
        {
            SetInit();
        }

        public void SetInit()
        {
            // Returns to the first page with no current row.
            Page = 1;
            grid.Row = -1;
        }

        #region 조회

        /// <summary>
        /// 지금 조건의 WHERE (값은 파라미터 목록으로)
        /// </summary>
        public string GetWhere(List<object> param)
        {
            List<string> wh = new List<string>();
            if (!string.IsNullOrEmpty(_myType))
            {
                // Each condition uses a named parameter. param receives the name and then the
                // value as consecutive items, e.g. "@type" followed by the type string.
                wh.Add("type=@type");
                param.Add("@type"); param.Add(_myType);
            }
            if (CurSiteIdData != null && !string.IsNullOrEmpty(CurSiteIdData.site_code))
            {
                wh.Add("site_code=@site_code");
                param.Add("@site_code"); param.Add(CurSiteIdData.site_code);
                // site_id only filters when a site_code is also set.
                if (!string.IsNullOrEmpty(CurSiteIdData.site_id))
                {
                    wh.Add("site_id=@site_id");
                    param.Add("@site_id"); param.Add(CurSiteIdData.site_id);
                }
            }
            // "전체" means no state filter.
            if (!string.IsNullOrEmpty(CurWorkState) && CurWorkState != "전체")
            {
                wh.Add("state=@state");
                param.Add("@state"); param.Add(CurWorkState);
            }
            // With no conditions, "1" keeps "where 1" valid.
            return wh.Count == 0 ? "1" : string.Join(" AND ", wh.ToArray());
        }

        /// <summary>
        /// 한 페이지 조회 SQL
        /// </summary>
        public string GetListSQL(List<object> param)
        {
            // Only listed column names can reach ORDER BY; any other SortField sorts by number.
            string field = new string[] { "number", "wdate", "state", "site_code", "site_id", "type", "wid", "work_name", "start_date", "end_date", "cnt_total", "cnt_success", "cnt_fail" }.Contains(SortField) ? SortField : "number";
            // The offset is (Page − 1) × PageSize, so Page 3 gives limit 1000, 500.
            return string.Format("select number, pid, wdate, state, type, site_code, site_id, work_name, state_msg, start_date, end_date, cnt_total, cnt_success, cnt_fail, wid, ip from {5} where {0} order by {1} {2} limit {3}, {4}",
                GetWhere(param), field, SortOrder == SortOrder.Ascending ? "asc" : "desc", (Math.Max(Page, 1) - 1) * PageSize, PageSize, AppData.TB_Work);
        }

        public void RefreshGrid()
        {
            if (_loading) return;
            _loading = true;
            try
            {
                List<object> param = new List<object>();
                string sql = GetListSQL(param);
                DataTable dt;
                using (BeatMysql m = NewConn())
                {
                    // The page query and the count query share one connection. The count gets a
                    // fresh parameter list because GetWhere appends to the list it receives.
                    dt = DBQuery.Select(m, sql, param.ToArray());
                    List<object> p2 = new List<object>();
                    TotalCount = Convert.ToInt32(DBQuery.Scalar(m, "select count(*) from " + AppData.TB_Work + " where " + GetWhere(p2), p2.ToArray()));
                }
                // After binding, SetColumns sets captions and hides extra columns, and Row = -1
                // leaves nothing selected.
                grid.DataSource = dt;
                SetColumns();
                grid.Row = -1;
            }
            catch (Exception ex)
            {
                // Errors are shown through AppData.ShowServerError rather than thrown. The grid
                // keeps its previous DataSource.
                AppData.ShowServerError(ex.Message);
            }
            finally
            {
                // _loading is cleared even after a failure, so later refreshes are not blocked.
                _loading = false;
            }
        }

        private void SetColumns()
        {
            var captions = new Dictionary<string, string>
            {
                { "number", "번호" }, { "wdate", "등록일" }, { "state", "상태" }, { "type", "종류" }, { "site_code", "판매처" }, { "site_id", "아이디" },
                { "work_name", "작업명" }, { "state_msg", "메시지" }, { "start_date", "시작" }, { "end_date", "종료" },
                { "cnt_total", "전체" }, { "cnt_success", "성공" }, { "cnt_fail", "실패" }, { "wid", "작업자" },
            };
            foreach (Column c in grid.Cols)
            {
                string cap;
                // Columns with a caption are renamed. Other non-fixed columns are hidden, such as
                // pid and ip, which are selected but have no caption.
                if (captions.TryGetValue(c.Name, out cap))
                {
                    c.Caption = cap;
                }
                else if (c.Index >= grid.Cols.Fixed)
                {
                    c.Visible = false;
                }
            }
            grid.AutoSizeCols();
        }

        /// <summary>
        /// 종류별 작업 수 (전체, 상품, 주문, 문의, 퀵작업, 스케쥴러, API)
        /// </summary>
        public Dictionary<string, int> GetCountByTab()
        {
            // All seven keys start at 0, so every tab gets a value even when no rows match.
            var ret = new Dictionary<string, int> { { "전체", 0 }, { "상품", 0 }, { "주문", 0 }, { "문의", 0 }, { "퀵작업", 0 }, { "스케쥴러", 0 }, { "API", 0 } };
            string keep = _myType;
            try
            {
                // The type filter is cleared so the counts span all types while the seller and
                // state filters still apply. finally restores it even if the query throws.
                _myType = "";
                List<object> param = new List<object>();
                string sql = "select type, count(*) as cnt from " + AppData.TB_Work + " where " + GetWhere(param) + " group by type";
                using (BeatMysql m = NewConn())
                {
                    foreach (DataRow r in DBQuery.Select(m, sql, param.ToArray()).Rows)
                    {
                        int cnt = Convert.ToInt32(r["cnt"]);
                        // 전체 adds every row, including types not among the keys; those types are
                        // otherwise ignored.
                        ret["전체"] += cnt;
                        string t = Convert.ToString(r["type"]);
                        if (ret.ContainsKey(t)) ret[t] += cnt;
                    }
                }
            }
            finally
            {
                _myType = keep;
            }
            return ret;
        }

        /// <summary>
        /// 판매처 트리 건수를 CountDataSet.tree_site_id 에 채우고 done 을 부른다 (일꾼 스레드)
        /// </summary>
        public void SetTabCount(Action done)
        {
            Thread t = new Thread(() =>
            {
                // The check runs inside the worker, so a call made while counting starts a thread
                // that returns immediately.
                if (_runningCounter) return;
                _runningCounter = true;
                try
                {
                    SiteIdData keep = CurSiteIdData;
                    // The seller filter is cleared only while the SQL is built, so counts cover
                    // every seller/ID pair. It is restored right after.
                    CurSiteIdData = null;
                    List<object> param = new List<object>();
                    string sql = "select count(*) as cnt, concat(site_code, '/', site_id) as fullcode from " + AppData.TB_Work + " where " + GetWhere(param) + " group by site_code, site_id";
                    CurSiteIdData = keep;
                    DataTable dt;
                    using (BeatMysql m = NewConn())
                    {
                        dt = DBQuery.Select(m, sql, param.ToArray());
                    }
                    // The old table is removed and the new one added, so tree_site_id holds only
                    // the latest counts, keyed by fullcode "site_code/site_id".
                    dt.TableName = "tree_site_id";
                    if (CountDataSet.Tables.Contains("tree_site_id")) CountDataSet.Tables.Remove("tree_site_id");
                    CountDataSet.Tables.Add(dt);
                    // done runs on the worker thread, not the UI thread. A failure before this
                    // point is swallowed by the empty catch, and done is then never called.
                    if (done != null) done();
                }
                catch { }
                finally
                {
                    _runningCounter = false;
                }
            });
            // The worker's apartment state comes from Program.DefState.
            t.SetApartmentState(Program.DefState);
            t.Start();
        }

        public void SetSort(string order, SortOrder od, bool InitScrollBar)
        {
            SortField = order;
            SortOrder = od;
            // InitScrollBar true returns to page 1; false keeps the current page under the new
            // sort.
            if (InitScrollBar) Page = 1;
            RefreshGrid();
        }

        public void SetPage(int p)
        {
            // The page count rounds up and is at least 1; TotalCount 1001 gives 3 pages. An
            // out-of-range p is ignored without a refresh.
            int total = Math.Max(1, (TotalCount + PageSize - 1) / PageSize);
            if (p < 1 || p > total) return;
            Page = p;
            RefreshGrid();
        }

        #endregion

        public DataRow GetCurrentRow()
        {
            try
            {
                // Returns null for a header row or no selection (Row -1). Otherwise it returns the
                // DataRow behind the bound DataRowView.
                if (grid.Row < grid.Rows.Fixed) return null;
                DataRowView v = grid.Rows[grid.Row].DataSource as DataRowView;
                return v == null ? null : v.Row;
            }
            catch
            {
                return null;
            }
        }

        private void grid_AfterSelChange(object sender, RangeEventArgs e)
        {
            // Suppresses selection events fired while RefreshGrid rebinds the data.
            if (_loading) return;
            AfterSelectGrid(this, EventArgs.Empty);
        }

        private void grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            try
            {
                // site_code cells display the name from AppData.GetSiteName; the underlying cell
                // value is unchanged. Any error leaves the text as it was.
                if (e.Row >= grid.Rows.Fixed && grid.Cols[e.Col].Name == "site_code")
                {
                    e.Text = AppData.GetSiteName(e.Text);
                }
            }
            catch { }
        }

        private void InitializeComponent()
        {
            this.grid = new C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            this.grid.AllowEditing = false;
            this.grid.Dock = DockStyle.Fill;
            this.grid.Name = "grid";
            this.grid.Rows.Count = 1;
            this.grid.Cols.Fixed = 0;
            this.grid.SelectionMode = SelectionModeEnum.Row;
            this.grid.DrawMode = DrawModeEnum.OwnerDraw;
            this.grid.AfterSelChange += new RangeEventHandler(this.grid_AfterSelChange);
            this.grid.OwnerDrawCell += new OwnerDrawCellEventHandler(this.grid_OwnerDrawCell);
            this.Controls.Add(this.grid);
            this.Font = new Font("돋움", 9F);
            this.Name = "TabWorkCSGrid";
            this.Size = new Size(600, 300);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
