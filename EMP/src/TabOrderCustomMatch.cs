/*
 * Shows the rows of the AppData.TB_UserReplace table as a paged, searchable grid, with buttons to
 * add, edit, delete, export and upload rows. Init sets up the grid and page-size list, then calls
 * RefreshGrid. RefreshGrid passes the grid a query from GetSQLQuery, which first runs a count and
 * updates TotalData, TotalPage and NowPage. After the grid reloads, its OnAfterRefresh event calls
 * SetGridUI, which rebuilds the pager from those fields. The page box LBNow is the shared input:
 * the prev/next buttons, the page handlers and RefreshGrid all read or write its text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonLib;
using C1.Win.C1Command;

namespace EMP
{
    public partial class TabOrderCustomMatch : Form, IPrintable
    {
        public Control parent;

        private BeatMysql _m;
        /// <summary>
        /// Creates the connection on first use and reuses it afterwards; if creation throws, the
        /// getter returns null instead of raising.
        /// </summary>
        private BeatMysql m
        {
            get
            {
                try
                {
                    if (_m == null)
                    {
                        _m = new BeatMysql(AppData.User.UserConnProd, new BeatMysql.MysqlErrorAlert(AppData.ShowServerError));
                    }
                    return _m;
                }
                catch { return null; }
            }
        }

        public TabOrderCustomMatch()
        {
            InitializeComponent();
            Init();
        }

        int edited = 0;
        public bool saving;

        #region 그리드, 검색
        /// <summary>
        /// Order matters: the grid and its events must be wired before the page size is chosen,
        /// because selecting a size can already trigger a refresh.
        /// </summary>
        private void Init()
        {
            try
            {
                // Index 0 is "전체", which sends GetSQLQuery to its default case and searches all
                // three text columns.
                search_type.SelectedIndex = 0;

                grid.InitGrid("TabOrderCustomMatch", "number", true, true, true, null, OpenMatchingDetail, "number|wdate|wid|src_word|dec_word|price|weight|memo", "", "", "memo", null, true, false, null, false);
                grid.DropMode = C1.Win.C1FlexGrid.DropModeEnum.None;
                grid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
               
                grid.AddButtons(new BeatGridToolButton("tool_edit", "수정", this.OpenMatchingDetail));
                grid.OnNeedRefresh += (object sender, EventArgs e) => { RefreshGrid(); };
                grid.OnAfterRefresh += (object sender, EventArgs e) => { SetGridUI(); };
                // Resets the page box to the first page whenever the user sorts.
                grid.OnBeforeSorting += (object sender, C1.Win.C1FlexGrid.SortColEventArgs e) => { LBNow.Text = "1"; };

                LBPerPage.Items.Clear();
                LBPerPage.Items.AddRange(new object[] { "10", "20", "30", "50", "100", "200", "500" });
                try
                {
                    // Restores the saved page size, 20 if none is saved; the catch falls back to
                    // the first item, "10".
                    LBPerPage.SelectedItem = Convert.ToString(grid.LoadGridPageNum(20));
                }
                catch { LBPerPage.SelectedIndex = 0; }

                RefreshGrid();
            }
            catch { }
        }

        /// <summary>
        /// Copies the values computed by the last GetSQLQuery count into the toolbar, so it must
        /// run after a refresh and never before the first one.
        /// </summary>
        private void SetGridUI()
        {
            try
            {
                LBTotal.Text = Convert.ToString(TotalPage);
                LBNow.Text = Convert.ToString(NowPage);

                int now = Convert.ToInt32(LBNow.Text == "" ? "1" : LBNow.Text);
                int total = Convert.ToInt32(LBTotal.Text == "" ? "1" : LBTotal.Text);

                if (now < 1) LBNow.Text = "1";
                if (now > total) LBNow.Text = total.ToString();

                BTPrev.Enabled = now == 1 ? false : true;
                BTNext.Enabled = now == total ? false : true;

                // N0 adds thousands separators, so 1234 rows show as "전체규칙 (1,234)".
                this.tab1.Text = string.Format("전체규칙 ({0:N0})", TotalData);
                NowPage = Convert.ToInt32(this.LBNow.Text);

                int disabled1 = 0;
                int disabled2 = 0;
                int MIN = 0;
                int MAX = 0;

                // Builds a window of about 40 page numbers around NowPage and shifts it when one
                // side runs past an end. With NowPage 5 of 100, disabled1 is 15, MIN is 1 and MAX
                // is 40, so the list shows 1–39 and then 100. With NowPage 95 of 100, disabled2 is
                // 15, MIN is 60 and MAX is 100, so the list shows "1", 60–99 and then 100.
                if (NowPage - 20 < 1) { disabled1 = (NowPage - 20) * -1; }
                if (NowPage + 20 + disabled1 > this.TotalPage) { disabled2 = (NowPage + 20 + disabled1) - this.TotalPage; }

                MIN = NowPage - 20 - disabled2 < 1 ? 1 : NowPage - 20 - disabled2;
                MAX = NowPage + 20 + disabled1 > this.TotalPage ? this.TotalPage : NowPage + 20 + disabled1;

                LBNow.Items.Clear();
                if (MIN != 1) LBNow.Items.Add("1");
                // MAX is left out of the loop because the last page is added separately below.
                // With a single page, MIN and MAX are both 1 and only "1" is listed.
                for (int i = MIN; i < MAX; i++)
                {
                    LBNow.Items.Add(i.ToString());
                }
                LBNow.Items.Add(TotalPage.ToString());
            }
            catch { }
        }

        /// <summary>
        /// Used both as the grid's open callback and by the "수정" tool button, and the string
        /// argument is ignored. It returns false when no row is current, so no dialog opens.
        /// </summary>
        public bool OpenMatchingDetail(string any)
        {
            CurrentRow = grid.GetCurrentLastChildRow();
            if (CurrentRow != null)
            {
                using (TabOrderCustomMatchForm frm = new TabOrderCustomMatchForm(this))
                {
                    frm.CurrentRow = CurrentRow;
                    frm.ShowDialog(this);
                }
                return true;
            }
            return false;
        }

        private C1.Win.C1FlexGrid.Row CurrentRow;
        /// <summary>
        /// NowPage is 1-based, and GetSQLQuery clamps it to the range 1..TotalPage.
        /// </summary>
        private int NowPage = 1;
        private int PageLimit = 20;
        public int TotalData = 0;
        private int TotalPage = 1;

        public void RefreshGrid()
        {
            try
            {
                // Offset used to number the rows across pages; for example, page 3 at 20 per page
                // starts at 40.
                this.grid.StartRowNumber = (Convert.ToInt32(this.LBNow.Text) - 1) * Convert.ToInt32(this.LBPerPage.Text);
                grid.RefreshGrid(m, GetSQLQuery(""), AppData.TB_UserReplace);
            }
            catch { }
        }

        /// <summary>
        /// AddOnWhere is ANDed onto the search filter. When resetCount is false, the method skips
        /// the count and the LIMIT, so the query returns every matching row.
        /// </summary>
        private string GetSQLQuery(string AddOnWhere, bool resetCount = true)
        {
            string query = ""; //리턴할 쿼리
            try
            {
                string Limit = "";
                string OrderBy = "";
                List<string> wheres = new List<string>();

                if (!string.IsNullOrEmpty(this.search_text.Text.Trim()))
                {
                    // Emptiness is checked on the trimmed text, but the untrimmed text is escaped
                    // and searched.
                    string keyword = MySql.Data.MySqlClient.MySqlHelper.EscapeString(this.search_text.Text);
                    switch (this.search_type.Text)
                    {
                        case "기준상품명":
                            wheres.Add(string.Format("`src_word` like '%{0}%'", keyword));
                            break;
                        case "변경상품명":
                            wheres.Add(string.Format("`dec_word` like '%{0}%'", keyword));
                            break;
                        case "비고":
                            wheres.Add(string.Format("`memo` like '%{0}%'", keyword));
                            break;
                        default:
                            wheres.Add(string.Format("(`src_word` like '%{0}%' or `dec_word` like '%{0}%' or `memo` like '%{0}%')", keyword));
                            break;
                    }
                }

                if (!String.IsNullOrEmpty(AddOnWhere))
                {
                    wheres.Add(AddOnWhere);
                }

                if (resetCount == true)
                {
                    NowPage = Convert.ToInt32(LBNow.Text);
                    PageLimit = Convert.ToInt32(LBPerPage.SelectedItem);
                    int limit = (PageLimit > 0 ? PageLimit : 20);

                    // When there are no conditions, the literal 1 keeps the WHERE clause valid and
                    // matches every row.
                    query = string.Format("select count(*) from {0} where {1}", AppData.TB_UserReplace, wheres.Count > 0 ? string.Join(" and ", wheres.ToArray()) : "1");
                    TotalData = m.SelectCountQuery(query);

                    // For example, 45 rows at 20 per page gives ceil(2.25) = 3 pages. With 0 rows
                    // the result is 0, which the next line raises to 1.
                    TotalPage = (int)Math.Ceiling(Convert.ToDouble(TotalData) / Convert.ToDouble(limit));
                    if (TotalPage < 1) TotalPage = 1;
                    if (NowPage < 1) NowPage = 1;
                    if (NowPage > TotalPage) NowPage = TotalPage;

                    // Page 3 at 20 per page becomes "limit 40,20".
                    Limit = string.Format("limit {0},{1}", (NowPage - 1) * limit, limit);
                }


                if (string.IsNullOrEmpty(grid.SortOrderField)) grid.SortOrderField = "number";

                // Any sort field other than number gets ", number desc" as a tiebreak. The desc
                // flag applies only to the primary field.
                OrderBy = string.Format("ORDER BY {0} {1} {2}", grid.SortOrderField, grid.SortOrderDesc == C1.Win.C1FlexGrid.SortFlags.Descending ? "desc" : "", grid.SortOrderField == "number" ? "" : ", number desc");

                query = string.Format("select * from {0} where {1} {2} {3}",
                    AppData.TB_UserReplace,
                    wheres.Count > 0 ? string.Join(" and ", wheres.ToArray()) : "1",
                    OrderBy,
                    Limit);
            }
            catch { return ""; }
            return query;
        }

        /// <summary>
        /// Builds the unpaged query for either the selected rows, filtered by their number values,
        /// or all rows matching the current search.
        /// </summary>
        public string GetSQLByGrid(bool Selected)
        {
            try
            {
                string query = "";

                if (Selected)
                {
                    query = GetSQLQuery(string.Format("number in ({0})", string.Join(",", grid.GetSelected().Select(o => Convert.ToString(o)).ToArray())), false);
                }
                else
                {
                    query = GetSQLQuery("", false);
                }

                return query;
            }
            catch { }
            return "";
        }
        #endregion

        #region 데이터 핸들러

        /// <summary>
        /// Replaces only the drawn text of data cells in the wid column with the user's display
        /// name, so the stored value is left as it is. Header rows are skipped.
        /// </summary>
        private void grid_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
        {
            C1.Win.C1FlexGrid.C1FlexGrid G = sender as C1.Win.C1FlexGrid.C1FlexGrid;

            try
            {
                if (e.Row >= G.Rows.Fixed)
                {
                    if (G.Cols[e.Col].Name.Equals("wid"))
                    {
                        e.Text = AppData.GetUserName(e.Text);
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void deleteBt_Click(object sender, EventArgs e)
        {
            try
            {
                int cnt = grid.GetSelectedRowCount();

                if (cnt > 0)
                {
                    if (!AppData.DoConfirm("선택하신 규칙을 삭제하시겠습니까?")) return;

                    // Collects the number value of every selected grid row into a single IN list.
                    string q = string.Format("delete from {0} where number in ({1})",
                        AppData.TB_UserReplace,
                        string.Join(",", grid.Rows.Cast<C1.Win.C1FlexGrid.Row>().Where(o => ((C1.Win.C1FlexGrid.RowCol)o).Selected).Select(o => Convert.ToString(o["number"])).ToArray()
                    ));

                    // The grid reloads only if the delete affected at least one row. The message
                    // reports the selected count, not the affected count.
                    if (m.Execute(q, false) > 0)
                    {
                        RefreshGrid();
                        MessageBox.Show(string.Format(" {0}건의 자료가 성공적으로 삭제되었습니다.", cnt));
                    }
                }
                else
                {
                    MessageBox.Show("삭제하실 규칙을 선택해주세요.");
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens the detail form without setting CurrentRow, unlike OpenMatchingDetail.
        /// </summary>
        private void addBt_Click(object sender, EventArgs e)
        {
            using (var frm = new TabOrderCustomMatchForm(this))
            {
                frm.ShowDialog(this);
            }
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ExcelDown_Click(object sender, EventArgs e)
        {
            try
            {
                // TotalData comes from the most recent count query.
                if (this.TotalData < 1)
                {
                    MessageBox.Show("다운로드할 자료가 없습니다.", "자료 없음");
                    return;
                }
                using (MakeServerExcelForm frm = new MakeServerExcelForm(this))
                {
                    int index = grid.GetSelectedRowCount();               
                    frm.sheetNm = "커스텀규칙";
                    frm.tablaNm = AppData.TB_UserReplace;
                    frm.RDSel1.Text = string.Format("선택한자료 ({0})건", index);
                    frm.RDSel2.Text = string.Format("전체자료 ({0})건", this.TotalData);

                    // With nothing selected, the dialog defaults to exporting all data.
                    if (index == 0)
                    {
                        frm.RDSel2.Checked = true;
                    }

                    frm.ShowDialog(this);
                }
            }
            catch { }
        }

        private void ExcelForm_Click(object sender, EventArgs e)
        {
            try
            {
                using (TabOrderCustomMatchUpload frm = new TabOrderCustomMatchUpload())
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog(this);


                    // Reloads the grid whatever the upload dialog returned.
                    RefreshGrid();
                }
            }
            catch { }

        }

        /// <summary>
        /// Shared by the search button, the refresh toolbar button and Enter in the search box. It
        /// keeps the current page, and GetSQLQuery clamps that page if the result shrinks.
        /// </summary>
        private void search_Click(object sender, EventArgs e)
        {
            try
            {
                RefreshGrid();
            }
            catch { }
        }
        #endregion


        #region 이벤트 및 키이벤트
        /// <summary>
        /// Handles Leave, SelectedIndexChanged and Enter, the last through LBNow_KeyDown with null
        /// args. The grid reloads only when the typed page differs from the current one, and
        /// non-numeric text resets the box to "1".
        /// </summary>
        private void LBNow_Leave(object sender, EventArgs e)
        {
            ToolStripItem sfd = (ToolStripItem)sender;
            try
            {
                int now = Convert.ToInt32(sfd.Text);
                if (now < 1) now = 1;
                if (now > this.TotalPage) now = this.TotalPage;

                if (this.NowPage != now) RefreshGrid();
            }
            catch { sfd.Text = "1"; }
        }

        private void LBNow_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    this.LBNow_Leave(sender, null);
                }
            }
            catch { }
        }

        /// <summary>
        /// Reloads the grid, stores the chosen size for the next time the form opens, and then
        /// returns focus to the grid.
        /// </summary>
        private void LBPerPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ToolStripItem sfd = (ToolStripItem)sender;
                try
                {
                    int now = Convert.ToInt32(sfd.Text);
                    if (now < 20) now = 20;
                    if (now > 500) now = 500;
                    RefreshGrid();
                }
                catch (Exception ex) { sfd.Text = "20"; }
                grid.SaveGridPageNum(Convert.ToInt32(sfd.Text));

                this.ActiveControl = grid;
            }
            catch { }
        }

        /// <summary>
        /// Changes only the page box text; the buttons are disabled at the first and last page by
        /// SetGridUI.
        /// </summary>
        private void BTPrev_Click(object sender, EventArgs e)
        {
            try
            {
                this.LBNow.Text = (Convert.ToInt32(this.LBNow.Text) - 1).ToString();
            }
            catch { }
        }

        private void BTNext_Click(object sender, EventArgs e)
        {
            try
            {
                this.LBNow.Text = (Convert.ToInt32(this.LBNow.Text) + 1).ToString();
            }
            catch { }
        }

        /// <summary>
        /// Lets Enter in the search box run the same search as the button.
        /// </summary>
        private void search_text_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.search_Click(null, null);
            }
        }
        #endregion
    }
}
