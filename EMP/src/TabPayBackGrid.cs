/*
 * Shows payback records totalled per month, site code and site id in a grid, with a grand total
 * row, refresh and Excel export. The public filter fields (type2, sdate, edate, scode, sid) and
 * the user's mall list feed GetStatsSQLWhere, whose condition GetStatsSQLQuery wraps in a grouped,
 * ordered query that RefreshGrid runs through the lazily created connection m. When the grid
 * finishes a refresh or a sort, SubtotalRows rebuilds the total row and grid1_AfterSubtotal merges
 * its label cells. Owner drawing then swaps site codes for names and blanks repeated months.
 * Selection changes set CurrentRow and CurrentCode before OnAfterSelChange is raised.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonLib;
using CommonData;
using C1.Win.C1FlexGrid;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;

#endregion

namespace EMP
{
    public partial class TabPayBackGrid : UserControl
    {
        /// <summary>
        /// Creates the connection on first use from the logged-in user's connection settings; if
        /// construction throws, the error is swallowed and null is returned, so the next access
        /// tries again.
        /// </summary>
        private BeatMysql m
        {
            get
            {
                try
                {
                    if (_m == null)
                    {
                        _m = new BeatMysql(AppData.User.UserConn,AppData.ShowServerError);
                    }
                    return _m;
                }
                catch { }
                return null;
            }
        }
        private BeatMysql _m = null;

        /// <summary>
        /// Holds the WHERE conditions of the latest GetStatsSQLWhere call; each call replaces the
        /// list.
        /// </summary>
        List<String> wh = null;
        /// <summary>
        /// Reentrancy flag for RefreshGrid: it is true while a refresh runs, so a second call made
        /// meanwhile returns without querying.
        /// </summary>
        public bool Loaded;

        public TabPayBackGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 선택줄이 바뀔때 발생
        /// </summary>        
        public event EventHandler OnAfterSelChange = delegate { };
        public Row CurrentRow;
        public string CurrentCode;
        public string type = "wdate";
        /// <summary>
        /// Column name formatted into the month range condition of every query built here.
        /// </summary>
        public string type2 = "";

        public string scode = "";//사이트코드
        public string sid = "";//사이트내부아이디        
        /// <summary>
        /// Only the year and month of sdate and edate are used by the filter.
        /// </summary>
        public DateTime sdate = DateTime.Now;
        public DateTime edate = DateTime.Now;

        public System.Windows.Forms.Control parent;
        /// <summary>
        /// Last query that grid1.RefreshGrid accepted without throwing.
        /// </summary>
        string Query = "";
        private void TabPayBackGrid_Load(object sender, EventArgs e)
        {
            Init();            
        }

        #region 폼 초기화

        void Init()
        {
            try
            {
                grid1.InitGrid("TabPayBackGrid", "number", true, true, true);
                
                grid1.ExtendLastCol = false;
                // Custom merging lets the merged label range added in grid1_AfterSubtotal take
                // effect.
                grid1.AllowMerging = AllowMergingEnum.Custom;

                #region 리프레쉬될때발생하는 이벤트
                // After each load the total row is rebuilt and the grid scrolls to the end, where
                // the total row sits.
                grid1.OnRefreshGridComplete += (sender, e) =>
                {
                    #region 소계합니다
                    this.SubtotalRows();
                    #endregion

                    grid1.ShowLast();
                };

                // When the grid asks for fresh data, the query is rebuilt from the current filter
                // fields rather than reusing Query.
                grid1.OnNeedRefresh += (sender, e) =>
                {
                    RefreshGrid(GetStatsSQLQuery());
                };
                #endregion

                #region 소트 이벤트                
                // Sorting reorders rows, so the totals are recomputed to keep the total row below
                // the data.
                grid1.AfterSort += (sender, e) =>
                {
                    SubtotalRows();
                    grid1.ShowLast();
                };                
                #endregion

                #region 그룹 칸 병합
                grid1.AfterSubtotal += grid1_AfterSubtotal;
                #endregion

                #region 툴팁

                string tip = "", tip2 = "";
                // On the header row, the column's user data is read and kept in tip2 when it is
                // non-empty and differs from the last value.
                grid1.MouseMove += (sender, e) =>
                {
                    if (grid1.MouseRow == 0)
                    {
                        tip = (string)grid1.GetUserData(grid1.MouseRow, grid1.MouseCol);

                        if(tip2 != tip && !string.IsNullOrEmpty(tip))
                        {
                            tip2 = tip;
                        }
                    }
                };

                #endregion



                #region 기타
                
                //소계줄은 제일 마지막줄로 넣습니다.
                grid1.SubtotalPosition = SubtotalPositionEnum.BelowData;
                
                grid1.Styles[CellStyleEnum.GrandTotal].BackColor = Color.FromArgb(221, 223, 226);

                #endregion
            }
            catch (Exception ex)
            {
            }
        }

        #endregion

        #region RefreshGrid

        /// <summary>
        /// 입력받은 쿼리로 그리드를 리프레쉬
        /// </summary>
        public void RefreshGrid(string query)
        {
            // Returns at once if a refresh is already in progress.
            if (Loaded)
                return;
            Loaded = true;

            try
            {
                grid1.RefreshGrid(m,query,AppData.TB_PayBack,"");
                // Set only after the refresh call returns without throwing.
                Query = query;
            }
            catch (Exception ex)
            {

            }
            // Cleared even when the grid refresh throws, so a failed refresh does not block later
            // ones.
            Loaded = false;
        }
        
        #endregion

        /// <summary>
        /// 선택된 줄이 바뀔때 이벤트
        /// </summary>
        private void grid1_AfterSelChange(object sender, RangeEventArgs e)
        {
            if (OnAfterSelChange != null)
            {
                try
                {
                    // With a selection, the row comes from the last child row of the selection;
                    // with none, or on any error, CurrentCode becomes empty. The event is raised
                    // in all three cases.
                    if (grid1.Rows.Selected.Count > 0)
                    {
                        CurrentRow = BeatGridUtils.GetCurrentLastChildRow(grid1);
                        // The selection code is read from the "remit_date" column of the last child row
                        // of the selection.
                        CurrentCode = Convert.ToString(CurrentRow["remit_date"]);
                    }
                    else
                        CurrentCode = "";
                }
                catch
                {
                    CurrentCode = "";
                }
                OnAfterSelChange(this, EventArgs.Empty);

            }
        }

        #region 소계

        /// <summary>
        /// 소계 입력
        /// </summary>
        void SubtotalRows()
        {
            try
            {
                // Existing totals are cleared first so repeated calls do not stack total rows.
                grid1.Subtotal(AggregateEnum.Clear);
                // For each int column, a level-0 grand total (group column -1) captioned 합계 is
                // added; each pass adds a sum over column 4 and a sum over that column.
                grid1.Cols.Cast<Column>().Where(o => o.DataType == typeof(int)).ToList().ForEach(col =>
                {
                    grid1.Subtotal(AggregateEnum.Sum, 0, -1, 4, "합계");
                    grid1.Subtotal(AggregateEnum.Sum, 0, -1, col.Index, "합계");
                });                
            }
            catch { }
        }
        #endregion

        #region 소계 시 grid 칸 합치기
        void grid1_AfterSubtotal(object sender, SubtotalEventArgs e)
        {
            // Handles only level-0 total rows with a positive row index, which are the grand
            // totals added by SubtotalRows.
            if (e.Level == 0 && e.NewRowIndex > 0)
            {
                // Existing merges are dropped, then columns 1 to 3 of the total row are merged
                // into one right-aligned 합계 label.
                grid1.MergedRanges.Clear();
                grid1.Rows[e.NewRowIndex].AllowMerging = true;
                CellRange range;
                range = grid1.GetCellRange(e.NewRowIndex, 1, e.NewRowIndex, 3);
                range.Data = "합계 ";
                range.StyleDisplay.Clear();
                range.StyleDisplay.TextAlign = TextAlignEnum.RightCenter;
                grid1.MergedRanges.Add(range);
            }
        }                
        #endregion





        #region 통계 쿼리 만들기

        public string GetStatsSQLQuery()
        {
            try
            {

                string orderby = " ORDER BY remit_date";
                // Months are shown as year-month text, and each group counts its rows and sums
                // wprice.
                string selects = "DATE_FORMAT(remit_date,'%Y-%m') as remit_date,site_code,site_id,\r\ncount( * ) as row_count,\r\nSUM( wprice ) as wprice";
                string groupby = "group by EXTRACT(YEAR_MONTH FROM remit_date),site_code,site_id";
                string query =
                    string.Format("select {1} from {0} where {2} {3}", AppData.TB_PayBack, selects, GetStatsSQLWhere(null),groupby);

                // Rows always sort by month first, and a grid sort on another field becomes the
                // second key. The direction is appended once at the end, so it applies only to the
                // last key: sorting by wprice descending gives ORDER BY remit_date, wprice desc,
                // while no sort field leaves ORDER BY remit_date.
                if (grid1.SortOrderField != null && grid1.SortOrderField != "remit_date")
                {
                    orderby = string.Format(" ORDER BY remit_date, {0}",grid1.SortOrderField);
                }
                orderby = string.Format("{0} {1}", orderby, grid1.SortOrderDesc == SortFlags.Descending? "desc" : "");
                

                return query + orderby;
            }
            catch
            {
                // Any failure yields an empty query string.
                return "";
            }             
        }

        public string GetStatsSQLProdQuery(string addWhere)
        {
            try
            {
                // Without an extra condition no detail query is built, and the caller gets an
                // empty string.
                if(string.IsNullOrEmpty(addWhere))
                {
                    return "";
                }
                string selects = "*";
                // Returns every column of the raw rows that match the same filters plus addWhere,
                // which is inserted as given.
                string query =
                    string.Format("select {1} from {0} where {2}", AppData.TB_PayBack, selects, GetStatsSQLWhere(addWhere));


                return query;
            }
            catch
            {
                return "";
            }
        }

        #endregion

        #region 와이 쿼리 만들기
        private string GetStatsSQLWhere(string addWhere)
        {
            // The month range always comes first: both ends are cut to yyyy-MM text, so whole
            // months are included at each end whatever the day.
            wh = new List<string>();

            //날짜는 무조건 있어야함
            wh.Add(string.Format("DATE_FORMAT({0},'%Y-%m') between '{1}' and '{2}'",
                this.type2, this.sdate.ToString("yyyy-MM"), this.edate.ToString("yyyy-MM")));

            #region 콤보박스

            // The site id filter applies only together with a site code; both values are escaped
            // before quoting.
            if (scode != "")
            {
                wh.Add(string.Format("site_code='{0}'", EscapeSql(this.scode)));

                if(sid != "")
                {
                    wh.Add(string.Format("site_id='{0}'", EscapeSql(this.sid)));
                }
            }

            #endregion

            #region 그리드 조건

            if (!string.IsNullOrEmpty(addWhere))
            {
                wh.Add(addWhere);
            }
            
            #endregion

            #region 계정별 몰
            {
                // Limits rows to the user's malls as (site_code, site_id) pairs; with no malls
                // this condition is left out.
                var codeIds = AppData.User.Malls.Select(o => string.Format("('{0}','{1}')", o.Code, o.ID)).ToArray();

                if (codeIds.Length > 0)
                {
                    wh.Add(string.Format("((site_code,site_id) IN ({0}))", string.Join(",", codeIds)));
                }
            }
            #endregion

            // Conditions are joined with AND.
            return wh.Count > 0 ? string.Join(" AND ",wh.ToArray()) : "1";
        }

        private static string EscapeSql(string value)
        {
            // Null passes through unchanged; other strings go through MySqlHelper.EscapeString.
            return value == null ? null : MySqlHelper.EscapeString(value);
        }
        #endregion

        private void grid1_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            //고정구간 넘김
            if (e.Row < grid1.Rows.Fixed)
            {
                return;
            }

            //가시성 없음
            if (!grid1.Cols[e.Col].Visible)
            {
                return;
            }

            #region 셀 텍스트 바꾸기
            // Fixed rows and hidden columns are skipped above; here only the displayed text
            // changes, not the cell data.
            switch (grid1.Cols[e.Col].Name)
            {
                case "site_code":
                    // Site codes are shown as site names.
                    e.Text = AppData.GetSiteName(e.Text);
                    break;
                case "remit_date":
                    {
                        // From the third row to the one before the last, a month equal to the
                        // previous row's value is drawn blank, and so is one that follows a row
                        // whose month is empty. A month thus appears once at the start of its run,
                        // while the last row, which holds the total, keeps its text.
                        if (e.Row > 1 && e.Row != (grid1.Rows.Count - 1))
                        {
                            if (string.IsNullOrEmpty(grid1.Rows[e.Row - 1]["remit_date"].ToString()) || Convert.ToString(grid1.Rows[e.Row - 1]["remit_date"]) == e.Text)
                            {
                                e.Text = "";
                            }
                        }
                    }
                    break;
            }
            #endregion
        }

        private void BTExcel_Click(object sender, EventArgs e)
        {
            // When only the header rows are present there is nothing to export, so a message is
            // shown instead.
            if (grid1.Rows.Count <= grid1.Rows.Fixed)
            {
                MessageBox.Show("EXCEL로 다운로드할 자료가 없습니다.", "자료 없음");
                return;
            }

            // The export dialog is shown modally and disposed when it closes.
            using (MakeExcelForm frm = new MakeExcelForm())
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.grid = grid1;
                frm.sheetName = "월별정산내역";
                frm.ShowDialog(this);
            }
        }

        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            // The refresh button re-runs the query from the current filter fields.
            RefreshGrid(GetStatsSQLQuery());
        }
    }
}
