/*
 * Shared base for the statistics grids. It builds the period, seller and own-mall WHERE clause,
 * runs a subclass's query on the order connection and lets the subclass adjust the rows. It then
 * appends a summed total row, binds the table to the C1FlexGrid and raises OnRefreshComplete.
 * Selection changes update CurrentRow and CurrentCode and raise OnAfterSelChange. CodeColumn ties
 * these steps together: the total row gets the 합계 caption there, and drawing, the top-row search
 * and the subclasses use it to tell the total apart. Both database connections open on first use
 * and are released in Dispose.
 */
using C1.Win.C1FlexGrid;
using CommonLib;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 통계 그리드들(TabStatsGrid, TabStatsProdGrid, TabStatsOrderGrid)의 공통 부분:
    /// 주문DB(order_master)에서 통계 쿼리를 읽어 마지막 줄에 합계를 붙여 보여주고, 선택한 줄(CurrentRow/CurrentCode)을 알린다.
    /// 쿼리는 부르는 쪽이 Loaded 를 true 로 둔 동안만 돈다.
    /// </summary>
    public abstract class TabStatsGridBase : UserControl
    {
        /// <summary>
        /// 판매수량: 복사된 주문(srcno)의 취소마감(11)/반품마감(14) 원본은 빼고 센다 (StatsProcess 와 같은 식)
        /// </summary>
        public const string SoldCountExpr = "SUM( IF( (state = 11 or state = 14) and srcno != 0 , 0 , count ) )";
        /// <summary>
        /// Applies the same rule as SoldCountExpr, but to price.
        /// </summary>
        public const string SoldPriceExpr = "SUM( IF( (state = 11 or state = 14) and srcno != 0 , 0 , price ) )";
        /// <summary>
        /// Marker written into the CodeColumn of the total row and checked wherever the total must
        /// be told apart from data rows.
        /// </summary>
        public const string TotalCaption = "합계";

        /// <summary>
        /// 통계 값: 주문수, 판매수량/금액, 반품/교환/취소 수량(금액), 매입가(wprice1), 마진(wprice), 실결제(price1)
        /// </summary>
        public static readonly string Measures = "count(*) as ocnt, " + SoldCountExpr + " as scnt, " + SoldPriceExpr + " as sprice, " +
            "SUM(IF(state IN ('반품요청','반품마감'), count, 0)) as rcnt, SUM(IF(state IN ('반품요청','반품마감'), price, 0)) as rprice, " +
            "SUM(IF(state IN ('교환요청','교환마감'), count, 0)) as tcnt, " +
            "SUM(IF(state IN ('취소','취소마감'), count, 0)) as ccnt, SUM(IF(state IN ('취소','취소마감'), price, 0)) as cprice, " +
            "SUM(wprice1) as wprice1, SUM(price - wprice1) as wprice, SUM(price1) as real_price1";

        /// <summary>
        /// Measures 를 다시 더할 때 (하위 쿼리 a 의 값)
        /// </summary>
        public static readonly string SumMeasures = string.Join(", ", new[] { "ocnt", "scnt", "sprice", "rcnt", "rprice", "tcnt", "ccnt", "cprice", "wprice1", "wprice", "real_price1" }.Select(o => string.Format("SUM(a.{0}) as {0}", o)).ToArray());

        /// <summary>
        /// Gate for RefreshGrid; callers set it to true only for the query they want run.
        /// </summary>
        public bool Loaded;
        /// <summary>
        /// Start and end of the period; GetStatsSQLWhere uses only their dates, or their months.
        /// </summary>
        public DateTime sdate = DateTime.Now;
        public DateTime edate = DateTime.Now;
        /// <summary>
        /// Optional seller code filter; sid is applied only when scode is also set.
        /// </summary>
        public string scode = "";
        public string sid = "";
        /// <summary>
        /// 날짜 기준 컬럼 (wdate, cdate, deli_date, remit_date ...)
        /// </summary>
        public string type = "wdate";

        /// <summary>
        /// Row and code of the current selection, reset to null and empty on every new load.
        /// </summary>
        public Row CurrentRow;
        public string CurrentCode = "";

        /// <summary>
        /// The empty default handlers let these events be raised when nothing has subscribed.
        /// </summary>
        public event EventHandler OnRefreshComplete = delegate { };
        public event EventHandler OnAfterSelChange = delegate { };

        protected C1FlexGrid grid1;
        /// <summary>
        /// 통계 그리드 (차트가 읽는다)
        /// </summary>
        public C1FlexGrid Grid { get { return grid1; } }
        protected ToolStrip toolStrip1;
        protected ToolStripButton BTExcel;
        protected DataTable Data;
        private BeatMysql _m;
        private BeatMysql _m2;

        protected TabStatsGridBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 선택 줄을 대표하는 컬럼 (CurrentCode 값)
        /// </summary>
        protected abstract string CodeColumn { get; }

        /// <summary>
        /// 합계 줄에 더하지 않는 숫자 컬럼
        /// </summary>
        protected virtual string[] NoSumColumns { get { return new string[0]; } }

        protected virtual Dictionary<string, string> Captions { get { return new Dictionary<string, string>(); } }

        protected virtual string ExcelSheetName { get { return "통계"; } }

        /// <summary>
        /// 주문 DB
        /// </summary>
        protected BeatMysql m
        {
            get
            {
                // Opened on first use and reused until Dispose.
                if (_m == null) _m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError);
                return _m;
            }
        }

        /// <summary>
        /// 상품 DB (상품명 채우기)
        /// </summary>
        protected BeatMysql m2
        {
            get
            {
                if (_m2 == null) _m2 = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError);
                return _m2;
            }
        }

        protected static string Esc(string v)
        {
            // Escapes quotes and backslashes so the value can sit inside single quotes in the
            // built SQL; null becomes empty.
            return MySqlHelper.EscapeString(v ?? "");
        }

        /// <summary>
        /// 기간, 판매처/아이디, 내 판매처 조건. dateFormat 이 "yyyy-MM" 이면 월 단위.
        /// </summary>
        public string GetStatsSQLWhere(string addWhere, string dateFormat = "yyyy-MM-dd")
        {
            List<string> wh = new List<string>();
            string col = string.IsNullOrEmpty(type) ? "wdate" : type;
            bool monthly = dateFormat == "yyyy-MM";
            DateTime s = monthly ? new DateTime(sdate.Year, sdate.Month, 1) : sdate.Date;
            // The range is half-open. For a daily range, a start on the 3rd and an end on the 5th
            // become >= the 3rd and < the 6th. A monthly range runs from the 1st of the start
            // month to the 1st of the month after the end month.
            DateTime e = monthly ? new DateTime(edate.Year, edate.Month, 1).AddMonths(1) : edate.Date.AddDays(1);
            // Bounds are written as yyyy-MM-dd literals, so a datetime column is compared against
            // midnight of those days.
            wh.Add(string.Format("{0}>='{1}' and {0}<'{2}'", col, s.ToString("yyyy-MM-dd"), e.ToString("yyyy-MM-dd")));
            if (!string.IsNullOrEmpty(scode))
            {
                wh.Add(string.Format("site_code='{0}'", Esc(scode)));
                if (!string.IsNullOrEmpty(sid))
                {
                    wh.Add(string.Format("site_id='{0}'", Esc(sid)));
                }
            }
            if (!string.IsNullOrEmpty(addWhere))
            {
                wh.Add(addWhere);
            }
            try
            {
                string[] sites = AppData.User.Malls.Select(o => string.Format("('{0}','{1}')", Esc(o.Code), Esc(o.ID))).ToArray();
                // Keeps only rows of the user's own (site_code, site_id) pairs or rows with
                // site_code 'A999'; with no malls, only the 'A999' test remains.
                wh.Add(string.Format("({0}site_code='A999')", sites.Length == 0 ? "" : "(site_code,site_id) IN (" + string.Join(",", sites) + ") OR "));
            }
            catch { }
            // All parts are joined with AND, so addWhere can only narrow the period and seller
            // filter.
            return string.Join(" AND ", wh.ToArray());
        }

        /// <summary>
        /// 쿼리를 읽어 그린다 (Loaded 일 때만). 상품코드가 있으면 상품명/최다판매처를 채운다.
        /// </summary>
        public void RefreshGrid(string query)
        {
            // Nothing runs unless a caller has opened Loaded and passed a query, so an empty query
            // from a failed builder is ignored.
            if (!Loaded || string.IsNullOrEmpty(query)) return;
            // Any exception leaves the grid showing the earlier data, and OnRefreshComplete is not
            // raised.
            try
            {
                DataSet ds = m.GetDataSet(query, AppData.TB_Order);
                if (ds == null || ds.Tables.Count == 0) return;
                MakeColumnsWritable(ds.Tables[0]);
                // Product names are looked up through the product connection, and only when the
                // result has both master_code and pname.
                if (ds.Tables[0].Columns.Contains("master_code") && ds.Tables[0].Columns.Contains("pname"))
                {
                    StatsProcess.GetProdData(m2, ds);
                }
                // The order matters: AfterLoad sees only data rows, AddTotalRow sums them, and
                // AfterTotal gets the total that was just appended as the last row.
                AfterLoad(ds.Tables[0]);
                AddTotalRow(ds.Tables[0]);
                AfterTotal(ds.Tables[0].Rows[ds.Tables[0].Rows.Count - 1]);
                ShowData(ds.Tables[0]);
            }
            catch (Exception)
            {
            }
        }

        private static void MakeColumnsWritable(DataTable dt)
        {
            // 상품명, 최다판매처 글, 비율을 채워 넣으므로 쓸 수 있게 둔다
            foreach (DataColumn c in dt.Columns)
            {
                c.ReadOnly = false;
                // MaxLength -1 removes the length limit, so filled text longer than the values
                // first read still fits.
                c.MaxLength = -1;
            }
        }

        /// <summary>
        /// 읽은 뒤 값 다듬기 (비율 계산 등)
        /// </summary>
        protected virtual void AfterLoad(DataTable dt)
        {
        }

        /// <summary>
        /// 합계 줄 다듬기 (비율은 더하지 않고 다시 계산)
        /// </summary>
        protected virtual void AfterTotal(DataRow total)
        {
        }

        /// <summary>
        /// 숫자 컬럼을 더한 합계 줄을 맨 끝에 붙인다
        /// </summary>
        protected void AddTotalRow(DataTable dt)
        {
            DataRow total = dt.NewRow();
            foreach (DataColumn c in dt.Columns)
            {
                // Only the listed numeric types are summed, and NoSumColumns are skipped; text and
                // date columns stay DBNull in the total row.
                if (IsNumeric(c.DataType) && !NoSumColumns.Contains(c.ColumnName))
                {
                    decimal sum = 0;
                    foreach (DataRow r in dt.Rows)
                    {
                        // DBNull cells are skipped, so the values 3, null and 5 total 8.
                        if (r[c] != DBNull.Value) sum += Convert.ToDecimal(r[c]);
                    }
                    // The decimal sum is converted back to the column type; a sum beyond an
                    // integer column's range throws, and RefreshGrid catches it.
                    total[c] = Convert.ChangeType(sum, c.DataType);
                }
            }
            // The caption is written only when the code column holds text, such as the formatted
            // date or a code.
            if (dt.Columns.Contains(CodeColumn) && dt.Columns[CodeColumn].DataType == typeof(string))
            {
                total[CodeColumn] = TotalCaption;
            }
            dt.Rows.Add(total);
        }

        private static bool IsNumeric(Type t)
        {
            // Types not in this list, such as byte or ushort, are neither summed nor formatted.
            return t == typeof(int) || t == typeof(long) || t == typeof(decimal) || t == typeof(double) || t == typeof(float) || t == typeof(short) || t == typeof(uint) || t == typeof(ulong);
        }

        protected void ShowData(DataTable dt)
        {
            Action show = () =>
            {
                Data = dt;
                grid1.DataSource = dt;
                foreach (Column c in grid1.Cols)
                {
                    string cap;
                    if (Captions.TryGetValue(c.Name, out cap)) c.Caption = cap;
                    // A column whose type the grid does not know is treated as text; numeric
                    // columns get thousand separators and no decimals.
                    if (IsNumeric(c.DataType ?? typeof(string))) c.Format = "N0";
                }
                grid1.AutoSizeCols();
                // The old selection belongs to the previous table, so it is cleared before
                // listeners run.
                CurrentRow = null;
                CurrentCode = "";
                OnRefreshComplete(this, EventArgs.Empty);
            };
            // When called from another thread, Invoke runs the binding on the UI thread.
            if (InvokeRequired) Invoke(show); else show();
        }

        /// <summary>
        /// 합계 줄을 빼고 cols 순서로 가장 큰 줄
        /// </summary>
        public Row getStatsTopRow(params string[] cols)
        {
            Row top = null;
            // Rows are compared on cols in order, with each later column breaking ties, and a
            // fully equal row does not replace an earlier one. For example, with cols scnt and
            // sprice, the rows (10, 500) and (10, 700) give the second. The result is null when
            // there is no row or only the total.
            for (int i = grid1.Rows.Fixed; i < grid1.Rows.Count; i++)
            {
                Row r = grid1.Rows[i];
                if (Convert.ToString(r[CodeColumn]) == TotalCaption) continue;
                if (top == null || Compare(r, top, cols) > 0) top = r;
            }
            return top;
        }

        private static int Compare(Row a, Row b, string[] cols)
        {
            foreach (string c in cols)
            {
                decimal x = ToDec(a[c]), y = ToDec(b[c]);
                if (x != y) return x.CompareTo(y);
            }
            return 0;
        }

        private static decimal ToDec(object o)
        {
            decimal d;
            // Cells that are null or cannot be parsed count as 0.
            return o != null && decimal.TryParse(Convert.ToString(o), out d) ? d : 0;
        }

        private void grid1_AfterSelChange(object sender, RangeEventArgs e)
        {
            try
            {
                // Selecting a header row clears the selection values, and the event is raised in
                // every case, even after an error.
                if (grid1.Row >= grid1.Rows.Fixed && grid1.Row < grid1.Rows.Count)
                {
                    CurrentRow = grid1.Rows[grid1.Row];
                    CurrentCode = Convert.ToString(CurrentRow[CodeColumn]);
                }
                else
                {
                    CurrentRow = null;
                    CurrentCode = "";
                }
            }
            catch
            {
                CurrentCode = "";
            }
            OnAfterSelChange(this, EventArgs.Empty);
        }

        protected virtual void grid1_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            try
            {
                if (e.Row < grid1.Rows.Fixed) return;
                // Seller codes are shown as seller names through AppData.GetSiteName; the total
                // caption is left as it is.
                if (grid1.Cols[e.Col].Name == "site_code" && e.Text != TotalCaption)
                {
                    e.Text = AppData.GetSiteName(e.Text);
                }
                // Every column of the total row gets the gray Total style.
                if (Convert.ToString(grid1.Rows[e.Row][CodeColumn]) == TotalCaption)
                {
                    e.Style = grid1.Styles["Total"];
                }
            }
            catch { }
        }

        /// <summary>
        /// 엑셀 저장 (기본은 보이는 그대로)
        /// </summary>
        protected virtual void BTExcel_Click(object sender, EventArgs e)
        {
            if (grid1.Rows.Count <= grid1.Rows.Fixed)
            {
                MessageBox.Show("EXCEL로 다운로드할 자료가 없습니다.", "자료 없음");
                return;
            }
            using (MakeExcelForm form = new MakeExcelForm())
            {
                form.StartPosition = FormStartPosition.CenterParent;
                form.grid = grid1;
                form.fileFlags = FileFlags.IncludeFixedCells | FileFlags.AsDisplayed;
                form.sheetName = ExcelSheetName;
                form.ShowDialog(this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_m != null) _m.Dispose();
                if (_m2 != null) _m2.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows.Count 1 keeps only the header until binding, and Cols.Fixed 0 drops the row-header
        /// column. OwnerDraw mode is needed for grid1_OwnerDrawCell to run; the Total style is the
        /// one that handler applies to the total row.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.BTExcel = new ToolStripButton();
            this.grid1 = new C1FlexGrid();
            ((ISupportInitialize)this.grid1).BeginInit();
            this.SuspendLayout();
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.Add(this.BTExcel);
            this.toolStrip1.Name = "toolStrip1";
            this.BTExcel.Text = "EXCEL";
            this.BTExcel.Name = "BTExcel";
            this.BTExcel.Click += new EventHandler(this.BTExcel_Click);
            this.grid1.AllowEditing = false;
            this.grid1.Dock = DockStyle.Fill;
            this.grid1.Name = "grid1";
            this.grid1.Rows.Count = 1;
            this.grid1.Cols.Fixed = 0;
            this.grid1.SelectionMode = SelectionModeEnum.Row;
            this.grid1.DrawMode = DrawModeEnum.OwnerDraw;
            this.grid1.AfterSelChange += new RangeEventHandler(this.grid1_AfterSelChange);
            this.grid1.OwnerDrawCell += new OwnerDrawCellEventHandler(this.grid1_OwnerDrawCell);
            CellStyle total = this.grid1.Styles.Add("Total");
            total.BackColor = Color.FromArgb(221, 223, 226);
            this.Controls.Add(this.grid1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new Font("돋움", 9F);
            this.Size = new Size(988, 268);
            ((ISupportInitialize)this.grid1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
