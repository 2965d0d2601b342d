/*
 * Shows this account's jobs from the work server in a FlexGrid, which is bound through _datasc to
 * the _data table. RefreshData rebuilds every row from AppData.EMPServer.WorkProcess and reselects
 * the cursor row by pk. UpdateWorkingTime changes only the progress columns of running jobs, in
 * place. The category column is a DataColumn expression computed from type. GetFilter combines the
 * tab name in Tag, the site and the state into a DataView filter, and RefreshGrid applies it. Work
 * that may come from other threads reaches _data and the grid through InvokeIfNeeded.
 */
using C1.Win.C1FlexGrid;
using CommonData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace EMP.TOrder
{
    /// <summary>
    /// 작업관리 그리드: 작업서버(AppData.EMPServer)의 이 계정 작업 목록을 _data 에 담아 보여준다.
    /// 작업서버 알림(ChattingProcessForWork)이 _data 의 줄을 직접 고치고 더한다.
    /// Tag(전체/상품/주문/문의/ERP/LEADERS), CurSiteIdData, CurWorkState 로 거른다.
    /// </summary>
    public class TabWorkGrid : UserControl
    {
        /// <summary>
        /// 작업 목록 (컬럼 = DWorkProcess 속성 + category)
        /// </summary>
        public DataTable _data;
        /// <summary>
        /// The binding source sits between _data and the grid, and its Filter decides which rows
        /// the grid shows.
        /// </summary>
        public C1.C1Schedule.C1BindingSource _datasc = new C1.C1Schedule.C1BindingSource();
        public C1FlexGrid grid;

        public SiteIdData CurSiteIdData { get; set; }
        public string CurWorkState { get; set; }

        /// <summary>
        /// Loading is true while the filter is applied, so selection changes caused by refiltering
        /// do not raise AfterSelectGrid.
        /// </summary>
        public bool Loading;
        /// <summary>
        /// 작업진행 창(TabWorkDoing)의 작은 그리드: 내가 올린 작업만 보인다
        /// </summary>
        public bool isMiniGrid;

        /// <summary>
        /// 선택한 작업이 바뀔 때
        /// </summary>
        public event EventHandler AfterSelectGrid = delegate { };

        /// <summary>
        /// Job type names counted as order work in addition to types that start with Order.
        /// </summary>
        private static readonly string[] OrderActions = new string[] { "주문수집", "주문확인", "결제완료", "상품준비중", "발송요청", "발송처리", "발송지연확인", "출고요청", "확인요청", "회수요청", "교환정보수집", "교환정보반영", "출고지정보등록교환완료" };

        public TabWorkGrid()
        {
            InitializeComponent();
            _data = NewTable();
            _datasc.DataSource = _data;
        }

        #region 데이터

        /// <summary>
        /// 작업 종류(DAction 이름)로 나눈 분류: LEADERS, ERP, 문의, 주문, 상품
        /// </summary>
        public static string CategoryExpression()
        {
            // DataColumn expressions use * as the LIKE wildcard. The nested IIF tests run in
            // order, and the first match wins: a type containing 리더스 is LEADERS, then ERP or WMS,
            // then inquiries, then orders, and anything left is 상품. Example: "주문수집" fails the
            // first three tests, is in OrderActions, and becomes 주문.
            string order = "type LIKE 'Order*' OR type IN (" + string.Join(",", OrderActions.Select(o => "'" + o + "'").ToArray()) + ")";
            string cs = "type LIKE 'CS*' OR type LIKE '*문의*' OR type IN ('EM2CS','GV2CS','PV2CS')";
            return "IIF(type LIKE '*리더스*', 'LEADERS', IIF(type LIKE '*ERP*' OR type LIKE '*WMS*', 'ERP', IIF(" + cs + ", '문의', IIF(" + order + ", '주문', '상품'))))";
        }

        public static DataTable NewTable()
        {
            DataTable dt = new DataTable("work");
            // There is one column for each public property of DWorkProcess.
            var props = typeof(DWorkProcess).GetProperties().ToList();
            // 보이는 컬럼 순서대로 먼저 만들고 나머지는 뒤에
            var first = new string[] { "pk", "state", "percent", "type", "site_name", "site_id", "state_msg", "sdate", "edate", "working_time", "worker_id" };
            // Listed names sort by their index in first; all others share 100, and because OrderBy
            // is a stable sort they keep their GetProperties order after the listed ones.
            foreach (var p in props.OrderBy(o => Array.IndexOf(first, o.Name) < 0 ? 100 : Array.IndexOf(first, o.Name)))
            {
                // Nullable properties become columns of their underlying type, and FillRow stores
                // DBNull for null values.
                dt.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            }
            // The key on pk lets UpdateWorkingTime use Rows.Find, and adding a second row with the
            // same pk throws.
            dt.PrimaryKey = new DataColumn[] { dt.Columns["pk"] };
            // The expression column is computed from type and is not written by FillRow, which
            // only sets DWorkProcess properties.
            dt.Columns.Add("category", typeof(string), CategoryExpression());
            return dt;
        }

        public static void FillRow(DWorkProcess w, DataRow row)
        {
            foreach (var p in typeof(DWorkProcess).GetProperties())
            {
                row[p.Name] = p.GetValue(w, null) ?? DBNull.Value;
            }
        }

        /// <summary>
        /// 작업서버에서 작업 목록을 새로 읽는다
        /// </summary>
        public void RefreshData()
        {
            // Without a work server connection the table is left as it is.
            if (!AppData.CheckWSConnected() || AppData.EMPServer == null) return;
            List<DWorkProcess> works;
            try
            {
                // The list is read before switching to the UI thread; if reading throws, the table
                // is left untouched.
                works = AppData.EMPServer.WorkProcess.Where(o => o.account_code == AppData.User.ProgramCode).ToList();
                if (isMiniGrid)
                {
                    // The mini grid keeps only jobs whose worker is the current user.
                    works = works.Where(o => o.worker_id == AppData.User.UserID).ToList();
                }
            }
            catch
            {
                return;
            }

            this.InvokeIfNeeded(() =>
            {
                // The cursor's pk is taken before the rows are cleared and selected again after
                // the reload; -1 means there was none.
                int curPk = GetCurrentPk();
                // BeginLoadData suspends notifications and index upkeep while the whole table is
                // refilled.
                _data.BeginLoadData();
                _data.Rows.Clear();
                foreach (var w in works.OrderBy(o => o.pk))
                {
                    DataRow row = _data.NewRow();
                    FillRow(w, row);
                    _data.Rows.Add(row);
                }
                _data.EndLoadData();
                // AcceptChanges marks the new rows Unchanged, so no row is left in the Added state
                // after the reload.
                _data.AcceptChanges();
                SelectPk(curPk);
            });
        }

        #endregion

        #region 그리드

        public void Init()
        {
            try
            {
                grid.SetDataBinding(_datasc, "", false);
                SetColumns();
                RefreshGrid();
            }
            catch { }
        }

        private void SetColumns()
        {
            var captions = new Dictionary<string, string>
            {
                { "pk", "번호" }, { "state", "상태" }, { "percent", "진행률" }, { "type", "작업" }, { "site_name", "판매처" }, { "site_id", "아이디" },
                { "state_msg", "메시지" }, { "sdate", "시작" }, { "edate", "종료" }, { "working_time", "작업시간" }, { "worker_id", "작업자" },
            };
            foreach (Column c in grid.Cols)
            {
                // Fixed columns are skipped; InitializeComponent sets Cols.Fixed to 0.
                if (c.Index < grid.Cols.Fixed) continue;
                string cap;
                if (captions.TryGetValue(c.Name, out cap))
                {
                    c.Caption = cap;
                    // Only columns with a caption are shown, and the mini grid also hides site_id,
                    // worker_id and edate.
                    c.Visible = !(isMiniGrid && (c.Name == "site_id" || c.Name == "worker_id" || c.Name == "edate"));
                }
                else
                {
                    c.Visible = false;
                }
            }
            grid.AutoSizeCols();
        }

        /// <summary>
        /// 분류 탭, 판매처, 상태로 걸러서 다시 그린다
        /// </summary>
        public void RefreshGrid()
        {
            this.InvokeIfNeeded(() =>
            {
                Loading = true;
                try
                {
                    // If the filter expression fails, the filter is cleared and every row is
                    // shown.
                    _datasc.Filter = GetFilter();
                }
                catch
                {
                    _datasc.Filter = "";
                }
                Loading = false;
            });
        }

        /// <summary>
        /// 지금의 탭/판매처/상태 조건 (DataView 필터 식)
        /// </summary>
        public string GetFilter()
        {
            List<string> wh = new List<string>();
            // Tag holds the tab name. An empty tab or 전체 adds no category clause, and quotes are
            // doubled so the value stays one filter literal.
            string tab = Convert.ToString(Tag);
            if (!string.IsNullOrEmpty(tab) && tab != "전체")
            {
                wh.Add(string.Format("category='{0}'", tab.Replace("'", "''")));
            }
            if (CurSiteIdData != null && !string.IsNullOrEmpty(CurSiteIdData.site_code))
            {
                wh.Add(string.Format("site_code='{0}'", CurSiteIdData.site_code.Replace("'", "''")));
                // site_id is filtered only together with a site_code.
                if (!string.IsNullOrEmpty(CurSiteIdData.site_id))
                {
                    wh.Add(string.Format("site_id='{0}'", CurSiteIdData.site_id.Replace("'", "''")));
                }
            }
            if (!string.IsNullOrEmpty(CurWorkState) && CurWorkState != "전체")
            {
                wh.Add(string.Format("state='{0}'", CurWorkState.Replace("'", "''")));
            }
            // Example: Tag 주문, site_code "X" and state 진행중 give "category='주문' AND site_code='X'
            // AND state='진행중'". With nothing set the result is "", which shows every row.
            return string.Join(" AND ", wh.ToArray());
        }

        /// <summary>
        /// 분류별 작업 수 (전체, 상품, 주문, 문의, ERP, LEADERS)
        /// </summary>
        public Dictionary<string, int> GetCountByTab()
        {
            var ret = new Dictionary<string, int> { { "전체", 0 }, { "상품", 0 }, { "주문", 0 }, { "문의", 0 }, { "ERP", 0 }, { "LEADERS", 0 } };
            // Counts come from _data, not from the filtered view, so site and state filters do not
            // change them; deleted rows are skipped.
            foreach (DataRow r in _data.Rows)
            {
                if (r.RowState == DataRowState.Deleted) continue;
                ret["전체"]++;
                string cat = Convert.ToString(r["category"]);
                // Every category value the expression can produce is a key here, so each row adds
                // to one category as well as to 전체.
                if (ret.ContainsKey(cat)) ret[cat]++;
            }
            return ret;
        }

        /// <summary>
        /// 작업관리 탭 제목에 분류별 작업 수를 쓴다
        /// </summary>
        public void SetTabCount()
        {
            this.InvokeIfNeeded(() =>
            {
                try
                {
                    var cnt = GetCountByTab();
                    // Inside TabWork each tab shows its category count. Otherwise, inside
                    // TabWorkDoing, the summary tab shows _datasc.Count, which is the filtered row
                    // count.
                    TabWork tw = FindParent<TabWork>();
                    if (tw != null)
                    {
                        tw.tab0.Text = string.Format("전체작업({0:N0})", cnt["전체"]);
                        tw.tab1.Text = string.Format("상품작업({0:N0})", cnt["상품"]);
                        tw.tab2.Text = string.Format("주문작업({0:N0})", cnt["주문"]);
                        tw.tab3.Text = string.Format("고객작업({0:N0})", cnt["문의"]);
                        // The fifth tab is labelled ERP or WMS by the user's setting, but it
                        // always counts the ERP category.
                        tw.tab4.Text = string.Format("{0}작업({1:N0})", AppData.User.UseErp ? "ERP" : "WMS", cnt["ERP"]);
                        tw.tab5.Text = string.Format("LEADERS작업({0:N0})", cnt["LEADERS"]);
                    }
                    else
                    {
                        TabWorkDoing td = FindParent<TabWorkDoing>();
                        if (td != null)
                        {
                            td.tab0.Text = string.Format("작업 요약({0:N0})", _datasc.Count);
                        }
                    }
                }
                catch { }
            });
        }

        /// <summary>
        /// 탭 작업수와 상태별 작업수(상태줄)를 다시 센다
        /// </summary>
        public void SetTabCountAndSubTotal()
        {
            SetTabCount();
            try
            {
                // Also refreshes the main form's status counts, and any error there is ignored.
                if (Program.mf != null)
                {
                    Program.mf.SetWorkProgress();
                }
            }
            catch { }
        }

        /// <summary>
        /// 진행중인 작업의 작업시간을 작업서버에서 다시 읽는다 (일꾼 스레드에서 부른다)
        /// </summary>
        public void UpdateWorkingTime()
        {
            // Runs on the calling thread and reads only jobs in the four running states; the rows
            // are changed afterwards through InvokeIfNeeded.
            var running = AppData.EMPServer.WorkProcess.Where(o => o.account_code == AppData.User.ProgramCode && (o.state == "진행중" || o.state == "시작중" || o.state == "종료중" || o.state == "완료중")).ToList();
            if (running.Count == 0) return;
            this.InvokeIfNeeded(() =>
            {
                foreach (var w in running)
                {
                    // Jobs added since the last RefreshData have no row yet and are skipped.
                    DataRow r = _data.Rows.Find(w.pk);
                    if (r == null) continue;
                    r["working_time"] = w.working_time;
                    r["percent"] = w.percent;
                    r["state_msg"] = w.state_msg;
                }
            });
        }

        #endregion

        #region 선택

        private int GetCurrentPk()
        {
            DataRow r = GetCurrentRow();
            return r == null ? -1 : Convert.ToInt32(r["pk"]);
        }

        private void SelectPk(int pk)
        {
            if (pk < 0) return;
            // Scans the displayed rows; if the pk is filtered out or gone, the cursor stays where
            // the reload left it.
            for (int i = grid.Rows.Fixed; i < grid.Rows.Count; i++)
            {
                DataRowView v = grid.Rows[i].DataSource as DataRowView;
                if (v != null && Convert.ToInt32(v["pk"]) == pk)
                {
                    grid.Row = i;
                    return;
                }
            }
        }

        /// <summary>
        /// 커서가 있는 작업 줄 (없으면 null)
        /// </summary>
        public DataRow GetCurrentRow()
        {
            try
            {
                // A cursor on the header or past the end returns null.
                if (grid.Row < grid.Rows.Fixed || grid.Row >= grid.Rows.Count) return null;
                DataRowView v = grid.Rows[grid.Row].DataSource as DataRowView;
                return v == null ? null : v.Row;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 선택한 작업들의 pk (선택이 없으면 커서 줄)
        /// </summary>
        public int[] GetSelected()
        {
            List<int> pks = new List<int>();
            // ListBox selection mode allows many rows, and header rows are skipped.
            foreach (Row r in grid.Rows.Selected)
            {
                if (r.Index < grid.Rows.Fixed) continue;
                DataRowView v = r.DataSource as DataRowView;
                if (v != null) pks.Add(Convert.ToInt32(v["pk"]));
            }
            if (pks.Count == 0)
            {
                DataRow cur = GetCurrentRow();
                if (cur != null) pks.Add(Convert.ToInt32(cur["pk"]));
            }
            // Distinct removes repeats, so each pk is listed once.
            return pks.Distinct().ToArray();
        }

        public int GetSelectedRowCount()
        {
            return GetSelected().Length;
        }

        private void grid_AfterSelChange(object sender, RangeEventArgs e)
        {
            // Refiltering in RefreshGrid sets Loading, so those selection changes are not passed
            // on.
            if (Loading) return;
            AfterSelectGrid(this, EventArgs.Empty);
        }

        private void grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            try
            {
                if (e.Row < grid.Rows.Fixed) return;
                string col = grid.Cols[e.Col].Name;
                if (col == "percent")
                {
                    // percent gets a % sign added. For state, 오류 and 실패 use the red Error style,
                    // 진행중 and 시작중 the blue Running style, and other states keep the default.
                    e.Text = string.Format("{0}%", e.Text);
                }
                else if (col == "state")
                {
                    switch (e.Text)
                    {
                        case "오류":
                        case "실패":
                            e.Style = grid.Styles["Error"];
                            break;
                        case "진행중":
                        case "시작중":
                            e.Style = grid.Styles["Running"];
                            break;
                    }
                }
            }
            catch { }
        }

        #endregion

        private T FindParent<T>() where T : Control
        {
            // Walks up the parent chain until a control of type T is found, and returns null if
            // there is none.
            Control c = Parent;
            while (c != null && !(c is T)) c = c.Parent;
            return c as T;
        }

        private void InvokeIfNeeded(Action a)
        {
            // Invoke is used only once the handle exists; before that the action runs inline on
            // the calling thread.
            if (InvokeRequired && IsHandleCreated)
            {
                Invoke(a);
            }
            else
            {
                a();
            }
        }

        /// <summary>
        /// OwnerDraw mode is what makes OwnerDrawCell fire, and the Error and Running styles it
        /// uses are created here.
        /// </summary>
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
            this.grid.SelectionMode = SelectionModeEnum.ListBox;
            this.grid.DrawMode = DrawModeEnum.OwnerDraw;
            this.grid.AfterSelChange += new RangeEventHandler(this.grid_AfterSelChange);
            this.grid.OwnerDrawCell += new OwnerDrawCellEventHandler(this.grid_OwnerDrawCell);
            CellStyle err = this.grid.Styles.Add("Error");
            err.ForeColor = Color.Red;
            CellStyle run = this.grid.Styles.Add("Running");
            run.ForeColor = Color.Blue;
            this.Controls.Add(this.grid);
            this.Font = new Font("돋움", 9F);
            this.Name = "TabWorkGrid";
            this.Size = new Size(600, 300);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
