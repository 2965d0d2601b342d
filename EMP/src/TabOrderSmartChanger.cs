/*
 * Manages the text-replacement rules stored in AppData.TB_OrderReplace and applies one of three
 * change modes to orders chosen in the parent window. The constructor sets up the grid, adjusts
 * the table (regist default, rid backfill) and loads the rules. Every later load goes through
 * GetSQLQuery, which reads the search box and the grid's sort state. Start_Click checks the inputs
 * for the chosen mode, then StartWork rewrites the parent's order query into a column list and
 * hands it to OrderProcess.SetSmartChanger. The count that call returns is kept in edited, which
 * FormClosing uses to decide whether the parent grid must be reloaded. Rule order is held in rid,
 * and the up and down buttons swap rid values between neighbouring rules.
 */
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using CommonLib;
using EMP.TOrder;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
namespace EMP
{
    /// <summary>
    /// The parent passed to the constructor is cast to IPrintable in StartWork and to TabOrderGrid
    /// in FormClosing, so it has to be both for a run and the refresh after it to work.
    /// </summary>
    public class TabOrderSmartChanger : Form, IGuideOpen, IPrintable3
    {
        // Fields
        private Control parent;

        /// <summary>
        /// Backing field for the lazily created connection m; Dispose releases it.
        /// </summary>
        private BeatMysql _m;

        /// <summary>
        /// edited holds the order count from the last successful SetSmartChanger call and keeps it
        /// across runs. TotalData holds the row count from the last count query GetSQLQuery ran.
        /// </summary>
        private int  edited, TotalData;

        /// <summary>
        /// True while no help window opened by button1 is showing.
        /// </summary>
        public bool guide_open = true;

        /// <summary>
        /// Holds order column names, taken from the values of _restoreCheckList, for the fields
        /// picked in restore mode; StartWork passes it to SetSmartChanger only in Mode3.
        /// </summary>
        public List<string> selectedRestoreList = new List<string>();

        /// <summary>
        /// Maps each checklist caption to an order column. The keys fill RestoreCheckList in the
        /// constructor, and the values go into selectedRestoreList.
        /// </summary>
        private Dictionary<string, string> _restoreCheckList = new Dictionary<string, string>
        {
            {"상품명","pname"},
            {"옵션명","popt"},
            {"추가구매","popt_plus"},
            {"배송메세지","msg"}
        };

        /// <summary>
        /// Row handed to the edit dialog by OpenWpriceDetail.
        /// </summary>
        private Row CurrentRow;

        /// <summary>
        /// Grid row index that grid_SelectAfterRefresh selects once the refresh started by a rid
        /// swap has finished.
        /// </summary>
        private int selectAfterRefresh;

        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private Button Start;
        private PictureBox pictureBox1;
        private Label label2;
        public RadioButton RDSel2;
        public RadioButton RDSel1;
        private Label label1;
        private Button AddForm;
        private Panel FormPanel;
        private ProgressBar progressBar1;
        private Button DelForm;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private Label label3;
        private Button 전체체크;
        private BeatGrid grid;
        private Panel panel2;
        private Button ExcelDown;
        private Button ExcelForm;
        private Button search;
        private ComboBox search_type;
        private TextBox search_text;
        private Button Cancel;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private Label label4;
        private RadioButton Mode1;
        private RadioButton Mode2;
        private Button button1;
        private C1.Win.C1SuperTooltip.C1SuperLabel c1SuperLabel1;
        private RadioButton Mode3;
        private CheckBox ChkResultExcelDown;
        private Button ridDownButton;
        private Button ridUpButton;
        private CheckedListBox RestoreCheckList;

        // Properties
        private BeatMysql m
        {
            // If creating the connection throws, null is returned and _m stays null, so the next
            // access tries again.
            get
            {
                try
                {
                    if (_m == null)
                    {
                        _m = new BeatMysql(AppData.User.UserConn, new BeatMysql.MysqlErrorAlert(AppData.ShowServerError));
                    }
                    return _m;
                }
                catch
                {
                }
                return null;
            }
        }

        // Methods
        public TabOrderSmartChanger(Control parent)
        {
            this.parent = parent;
            InitializeComponent();
            try
            {
                string excel = "dec_wprice1|dec_wprice2|dec_word2|dec_word3";
                if (AppData.User.MelbenoCustom)
                {
                    excel = "";
                }

                grid.InitGrid("TabOrderSmartChanger", "number", true, false, true, null, null, "number|regist|scope|type|method|src_word|dec_word", null, excel, "src_word", null, true, true, null, false);
                grid.TrimEnd = false;
                // src_word is 250 wide when MelbenoCustom is set and 300 otherwise, and dec_word
                // copies whichever width was chosen.
                grid.Cols["src_word"].Width = AppData.User.MelbenoCustom ? 250 : 300;
                grid.Cols["dec_word"].Width = grid.Cols["src_word"].Width;
                grid.HighLight = HighLightEnum.Always;
                grid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
                grid.ExtendLastCol = true;
                grid.selLoading = true;
                // Sorting is done by rebuilding the query on the server, so unsaved inline edits
                // would be lost; in Mode2 the user is asked whether to save them first.
                grid.OnBeforeSorting += delegate (object sender, SortColEventArgs e)
                {
                    // The sort column and direction are kept on the grid, and GetSQLQuery reads
                    // them into its ORDER BY. The refresh below re-queries the server with that
                    // order.
                    grid.SortOrderField = grid.Cols[e.Col].Name;
                    grid.SortOrderDesc = e.Order;
                    if ((Mode2.Checked) && (grid._DataSet.HasChanges()))
                    {
                        if (AppData.DoConfirm("리스트 상에서 직접 수정하신 내역이 존재합니다.\r\n저장하지 않으면 변경 사항이 무시됩니다.\r\n\r\n저장하시겠습니까?"))
                            SaveChange();
                    }
                    RefreshGrid();
                };
                // The regist column is redefined on every open as a non-null TINYINT that defaults
                // to 0, so newly inserted rules start unchecked and Convert.ToBoolean on regist
                // never meets a null.
                m.Execute($"ALTER TABLE {AppData.TB_OrderReplace} CHANGE COLUMN `regist` `regist` TINYINT NOT NULL DEFAULT '0' AFTER `dec_word`;");

                // The edit tool button runs OpenWpriceDetail, which opens the rule dialog for the
                // current row.
                grid.AddButtons(new BeatGridToolButton("tool_edit", "수정", new Func<string, bool>(OpenWpriceDetail)));

                // Rows that still carry rid 0 get their number as rid, so every rule has a
                // distinct ordering key before it can be moved or applied.
                m.Execute($"update {AppData.TB_OrderReplace} set rid=number where rid=0;");
                // Loads the rules only after rid has been backfilled, so the default ORDER BY rid
                // gives a stable order.
                RefreshGrid();
                progressBar1.Visible = false;
                label3.Text = "준비";
                // Index 0 is "전체", which makes GetSQLQuery search both src_word and dec_word.
                search_type.SelectedIndex = 0;
                // Resets the restore selection and fills the checklist from the _restoreCheckList
                // captions, so no field is picked when the form opens.
                selectedRestoreList.Clear();
                RestoreCheckList.Items.Clear();
                foreach (string key in _restoreCheckList.Keys)
                {
                    RestoreCheckList.Items.Add(key);
                }
            }
            catch
            {
            }
        }

        public bool OpenWpriceDetail(string any)
        {
            // Returns false without opening a dialog when the grid has no current row.
            CurrentRow = BeatGridUtils.GetCurrentLastChildRow(grid);
            if (CurrentRow is null)
            {
                return false;
            }
            try
            {
                // The dialog is modal and gets this form plus the row to edit. True is returned
                // once it closes, whatever the user did in it. False comes only from a missing row
                // or an exception.
                using (TabOrderSmartChangerForm wPriceForm = new TabOrderSmartChangerForm(this))
                {
                    wPriceForm.CurrentRow = CurrentRow;
                    wPriceForm.ShowDialog(this);
                }
                return true;
            }
            catch
            {
            }
            return false;
        }

        public void RefreshGrid()
        {
            try
            {
                // resetCount is true here, so every refresh also updates TotalData with the
                // filtered count.
                grid.RefreshGrid(m, GetSQLQuery("", true, false), AppData.TB_OrderReplace);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the rule query. The search keyword is escaped for MySQL and ignored for Excel
        /// downloads. AddOnWhere is joined with "and" when a search filter already exists.
        /// </summary>
        private string GetSQLQuery(string AddOnWhere, bool resetCount, bool Excel_Download)
        {
            string sql;
            try
            {
                sql = "";
                string where = "";
                string order = "";

                // The text is trimmed only to test for emptiness; the escaped keyword keeps any
                // surrounding spaces. Excel downloads skip the search filter entirely.
                if (!String.IsNullOrEmpty(search_text.Text.Trim()) && !Excel_Download)
                {
                    string keyword = MySql.Data.MySqlClient.MySqlHelper.EscapeString(search_text.Text);
                    // Example: keyword "a" with "검색할문자열" gives " where `src_word` like '%a%'".
                    // "전체" falls through to the last branch and matches either column.
                    if (search_type.Text == "검색할문자열")
                    {
                        where = $" where `src_word` like '%{keyword}%'";
                    }
                    else if (search_type.Text == "바꿔넣을문자열")
                    {
                        where = $" where `dec_word` like '%{keyword}%'";
                    }
                    else
                    {
                        where = $" where (`src_word` like '%{keyword}%' or `dec_word` like '%{keyword}%')";
                    }
                }
                // For GetSQLByGrid calls, Excel_Download is true, so where is still empty here.
                // Example: AddOnWhere "number in (3,8)" becomes " where number in (3,8)".
                if (!String.IsNullOrEmpty(AddOnWhere))
                {
                    where = $" {(String.IsNullOrEmpty(where) ? "where" : "and")} {AddOnWhere}";
                }

                //order
                order = $"ORDER BY {(grid.SortOrderField == null ? "rid" : grid.SortOrderField)} {(grid.SortOrderDesc == SortFlags.Descending ? "desc" : "")}";

                //count
                if (resetCount)
                {
                    // TotalData is updated only when resetCount is true; ExcelDown_Click relies on
                    // it to refuse an empty download.
                    sql = $"select count(*) from {AppData.TB_OrderReplace}{where} order by number desc";
                    // The count uses the same where clause as the select, so TotalData matches the
                    // rows the grid shows.
                    TotalData = m.SelectCountQuery(sql);
                }

                //select
                sql = $"select site_code,site_id,type,scope,method,src_word,dec_word,{(AppData.User.MelbenoCustom ? "dec_wprice1,dec_wprice2,dec_word2,dec_word3," : "")}number,regist,rid from {AppData.TB_OrderReplace}{where} {order}";
                return sql;
            }
            catch
            {
            }
            // An empty string is returned when building the query throws.
            return "";
        }

        /// <summary>
        /// Option 0 uses the selected rows, 1 uses the rules checked in regist, and any other value
        /// uses every row shown in the grid, with duplicate and empty keys removed. An empty set
        /// gives "number in ()".
        /// </summary>
        public string GetSQLByGrid(int option)
        {
            string str;
            try
            {
                if (option == 0)
                {
                    // Example: selected keys 3 and 8 give "number in (3,8)". With no selection the
                    // list is empty.
                    string str1 = string.Join(",", grid.GetSelected().Select(o => Convert.ToString(o)).ToArray());
                    str = GetSQLQuery($"number in ({str1})", false, true);
                }
                else
                {
                    if (option != 1)
                    {
                        List<string> keys = new List<string>();
                        // Walks every non-fixed row and reads its number key, skipping keys
                        // already collected and empty ones.
                        for (int i = grid.Rows.Fixed; i <= grid.Rows.Count - 1; i++)
                        {
                            string key = grid.GetPKOne(i, "number");
                            if (!keys.Contains(key) && !string.IsNullOrEmpty(key))
                            {
                                keys.Add(key);
                            }
                        }
                        str = GetSQLQuery($"number in ({string.Join(",", keys.ToArray())})", false, true);
                    }
                    else
                    {
                        // Reads regist from the in-memory DataSet, so checks toggled in the grid
                        // count even if they have not been saved yet.
                        string str2 = string.Join(",", grid._DataSet.Tables[0].AsEnumerable().Where(o => Convert.ToBoolean(o["regist"])).Select(o => Convert.ToString(o["number"])).ToArray());
                        str = GetSQLQuery($"number in ({str2})", false, true);
                    }
                }
                return str;
            }
            catch (Exception exception)
            {
            }
            return "";
        }

        private void SaveChange()
        {
            try
            {
                // A failure is reported with a message box and not rethrown, so callers carry on
                // as if the save had finished.
                grid.SaveGridChanged(m);
            }
            catch (Exception exception)
            {
                MessageBox.Show("변경사항 저장 중 오류가 발생했습니다.");
            }
        }

        private void AddForm_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the same dialog as OpenWpriceDetail, but without setting CurrentRow.
                using (TabOrderSmartChangerForm wPriceForm = new TabOrderSmartChangerForm(this))
                {
                    wPriceForm.ShowDialog(this);
                }
            }
            catch
            {
            }
        }

        public void SetFocusLast()
        {
            try
            {
                grid.ShowLast();
            }
            catch
            {
            }
        }

        private void DelForm_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Only rows highlighted in the grid are deleted, not rules checked in regist, as
                // the confirmation text warns.
                if (grid.GetSelectedRowCount() > 0)
                {
                    // The count shown in the prompt is the number of highlighted rows, which are
                    // the ones removed below.
                    if (AppData.DoConfirm("선택하신 " + Convert.ToString(grid.GetSelectedRowCount()) + "개의 규칙을 삭제 하시겠습니까? \n **파란색으로 선택된 규칙만 삭제 처리 됩니다."))
                    {
                        (from Row o in grid.Rows
                         where o.Selected
                         select o).ToList().ForEach(o => grid.Rows.Remove(o));
                        // Removing the rows only affects the grid; SaveGridChanged writes the
                        // deletions to the database.
                        grid.SaveGridChanged(m);
                    }
                }
                else
                {
                    MessageBox.Show("삭제하실 규칙을 선택해주세요.");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Checks the preconditions for the chosen mode, runs StartWork with the UI locked, and
        /// then reports the result in label3.
        /// </summary>
        private void Start_Click(object sender, EventArgs e)
        {
            // The radio caption is compared as text; it carries the number of selected orders, so
            // "(0)건" means nothing is selected. This only works while the caption format matches
            // the one set elsewhere.
            if (RDSel1.Checked && RDSel1.Text.Equals("선택한자료 (0)건"))
            {
                MessageBox.Show("적용하실 주문건이 없습니다.");
                return;
            }
            else if (Mode2.Checked)
            {
                // Edits typed into the grid are saved first, so the regist check count below and
                // the rules used by StartWork both reflect what is on screen.
                grid.SaveGridChanged(m);
                if (grid.GetCheckedRowCount("regist") <= 0)
                {
                    MessageBox.Show("적용하실 규칙을 체크하십시오.");
                    return;
                }
            }
            else if (Mode3.Checked && selectedRestoreList.Count <= 0)
            {
                MessageBox.Show("복구하실 항목을 체크해주세요.");
                return;
            }

            try
            {
                // Locks the rule panel and the Start button and resets the progress bar. Showing
                // the bar hides label3 through progressBar1_VisibleChanged.
                FormPanel.Enabled = false;
                Start.Enabled = false;
                progressBar1.Visible = true;
                progressBar1.Value = 0;
                // StartWork runs on the UI thread, and the panel and Start button stay disabled
                // until it returns; FormClosing uses Start.Enabled to tell whether a run is still
                // in progress.
                StartWork();
                FormPanel.Enabled = true;
                Start.Enabled = true;
                progressBar1.Visible = false;

                // edited is the count SetSmartChanger returned for this run.
                label3.Text = $"총 {edited}건의 주문에 규칙이 적용되었습니다.";
            }
            catch (Exception ex)
            {
                // The error is reported and the controls are re-enabled the same way as on
                // success, so the form stays usable.
                AppData.ErrorReport(ex, "일괄 변경 중 오류가 발생했습니다.");
                FormPanel.Enabled = true;
                Start.Enabled = true;
                progressBar1.Visible = false;
                label3.Text = $"일괄 변경 중 오류가 발생했습니다. {edited}건 적용완료";
            }
        }

        private void StartWork()
        {
            try
            {
                // Uses its own connection, separate from m, and disposes it when the run ends.
                using (BeatMysql m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
                {
                    // The order query comes from the parent window, which must implement
                    // IPrintable; RDSel1 picks between the selected orders and all orders.
                    string sql = ((IPrintable)parent).GetSQLByGrid(RDSel1.Checked);
                    if (AppData.User.MelbenoCustom)
                    {
                        // The extra columns are spliced in at the first '*' of the parent's query,
                        // before the general replacement below, so the custom columns end up ahead
                        // of the standard ones.
                        sql = sql.Replace("*", "*,wprice1,wprice2,user_custom_str1,user_custom_str3,user_custom_str5,user_custom_str6,user_custom_str7,user_custom_str8");
                    }

                    // With OrderStock the columns are qualified with the order table name, which
                    // keeps them unambiguous when the parent's query joins another table.
                    sql = sql.Replace("*", AppData.User.OrderStock ? $"number,{AppData.TB_Order}.pname,{AppData.TB_Order}.src_pname,{AppData.TB_Order}.popt,{AppData.TB_Order}.src_popt,{AppData.TB_Order}.popt_plus,{AppData.TB_Order}.src_popt_plus,{AppData.TB_Order}.msg,{AppData.TB_Order}.src_msg,{AppData.TB_Order}.master_code,{AppData.TB_Order}.site_code,{AppData.TB_Order}.site_id" : "number,pname,src_pname,popt,src_popt,popt_plus,src_popt_plus,msg,src_msg,master_code,site_code,site_id");

                    // Mode1 passes no rule set and false, Mode3 passes true and the restore
                    // columns, and the last branch passes the checked rules. The result-Excel
                    // checkbox is forwarded in all three cases.
                    if (Mode1.Checked)//마스터코드 인식 자동교체
                        edited = OrderProcess.SetSmartChanger(m, sql, null, progressBar1, false, ChkResultExcelDown.Checked);
                    else if (Mode3.Checked)//이전 상태로 자동 교체
                        edited = OrderProcess.SetSmartChanger(m, sql, null, progressBar1, true, ChkResultExcelDown.Checked, selectedRestoreList);
                    else
                    {//직접 교체
                        // Rules with a higher rid are passed first, so the order set with the
                        // up/down buttons decides which replacement runs before another; only
                        // rules checked in the regist column are applied.
                        var one = from o in grid._DataSet.Tables[0].AsEnumerable()
                                  where Convert.ToBoolean(o["regist"])
                                  orderby Convert.ToInt32(o["rid"]) descending
                                  select o;

                        edited = OrderProcess.SetSmartChanger(m, sql, one, progressBar1, false, ChkResultExcelDown.Checked);
                    }
                }
            }
            catch (Exception exception)
            {
                // Rethrown so that Start_Click reports the error and unlocks the form.
                throw;
            }
        }

        /// <summary>
        /// In Mode2, pending grid edits are saved even when the close is then cancelled because a
        /// run is still going. The parent grid is reloaded only if some orders were changed.
        /// </summary>
        private void TabOrderSmartChanger_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Saved before the running check below, so edits are written even when the close
                // is refused.
                if (Mode2.Checked)
                    SaveChange();

                if (!Start.Enabled)
                {
                    MessageBox.Show("변경 작업이 완료되어야 창을 닫을 수 있습니다.");
                    e.Cancel = true;
                }

                // The parent reload is attempted only when the last run changed at least one
                // order; a failure there is ignored.
                if (edited > 0)
                {
                    try
                    {
                        ((TabOrderGrid)parent).RefreshGrid("");
                    }
                    catch (Exception exception)
                    {

                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// The button caption holds the current state: clicking "전체체크" checks every rule, and
        /// clicking "체크해제" clears them all, after which the caption flips.
        /// </summary>
        private void 전체선택_Click(object sender, EventArgs e)
        {
            try
            {
                // check keeps the caption from before the flip, so "전체체크" sets regist to 1 on
                // every row and "체크해제" sets it to 0.
                string check = ((Button)sender).Text;
                ((Button)sender).Text = check == "전체체크" ? "체크해제" : "전체체크";
                // Only the DataSet changes here. In Mode2 these values reach the database through
                // SaveGridChanged, either in Start_Click or when the form closes.
                grid._DataSet.Tables[0].AsEnumerable().ToList().ForEach(o =>
                {
                    o["regist"] = check == "체크해제" ? 0 : 1;
                });
            }
            catch (Exception)
            {
            }
        }

        private void search_Click(object sender, System.EventArgs e)
        {
            try
            {
                RefreshGrid();
            }
            catch
            {
            }
        }

        private void ExcelForm_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The upload dialog is modal, and the grid is reloaded once it closes, however it
                // was closed.
                using (TabOrderSmartChangeUpload upload = new TabOrderSmartChangeUpload())
                {
                    upload.StartPosition = FormStartPosition.CenterParent;
                    upload.ShowDialog(this);
                    RefreshGrid();
                }
            }
            catch
            {
            }
        }

        private void ExcelDown_Click(object sender, EventArgs e)
        {
            try
            {
                // TotalData comes from the last refresh, so an active search that matched nothing
                // blocks the download.
                if (TotalData < 1)
                {
                    MessageBox.Show("다운로드할 자료가 없습니다.", "자료 없음");
                    return;
                }
                using (TabOrderSmartChangeExcel t = new TabOrderSmartChangeExcel())
                {
                    t.parent = this;
                    t.parentName = "상품명";
                    // Each caption carries its count. The default option goes first to checked
                    // rules, then to highlighted rows, and otherwise to all rows.
                    t.RDSel1.Text = $"선택한자료 ({grid.GetSelectedRowCount()})건";
                    t.RDSel2.Text = $"적용중자료 ({grid.GetCheckedRowCount("regist")})건";
                    t.RDSel3.Text = $"전체자료 ({TotalData.ToString()})건";
                    if (grid.GetCheckedRowCount("regist") > 0)
                    {
                        t.RDSel2.Checked = true;
                    }
                    else if (grid.GetSelectedRowCount() > 0)
                    {
                        t.RDSel1.Checked = true;
                    }
                    else
                    {
                        t.RDSel3.Checked = true;
                    }
                    t.ShowDialog(this);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each mode radio button's Tag chooses the layout and the form height. Any tag other than
        /// master or restore shows the rule grid. Restore selections are cleared on every switch.
        /// </summary>
        private void Mode_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The designer sets the tags to "master" (Mode1), "restore" (Mode3) and "user"
                // (Mode2). The handler runs for whichever of the three raises CheckedChanged,
                // checked or unchecked.
                string Mode = (sender as RadioButton).Tag.ToString();
                switch (Mode)
                {
                    case "master":
                        // Hides the rule grid panel and shrinks the form to 268 high.
                        splitContainer1.Panel2Collapsed = true;
                        Height = 268;
                        break;
                    case "restore":
                        // Shows the restore field list in place of c1SuperLabel1 and makes the
                        // form 350 high.
                        splitContainer1.Panel2Collapsed = true;
                        RestoreCheckList.Show();
                        c1SuperLabel1.Hide();
                        Height = 350;
                        break;
                    default:
                        // Shows the rule grid again and restores the full 760 height.
                        splitContainer1.Panel2Collapsed = false;
                        RestoreCheckList.Hide();
                        c1SuperLabel1.Show();
                        Height = 760;
                        break;
                }

                // ClearSelected leaves SelectedIndex at -1, which
                // RestoreCheckList_SelectedIndexChanged ignores, so the list is cleared explicitly
                // below.
                RestoreCheckList.ClearSelected();
                foreach (int index in RestoreCheckList.CheckedIndices)
                {
                    RestoreCheckList.SetItemCheckState(index, CheckState.Unchecked);
                }
                selectedRestoreList.Clear();
            }
            catch
            {
            }
        }

        private void progressBar1_VisibleChanged(object sender, EventArgs e)
        {
            // label3 and the progress bar share the bottom panel, and only one of them is visible
            // at a time.
            ProgressBar progressBar = sender as ProgressBar;
            label3.Visible = !progressBar.Visible;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                EMP.Dialog.IeBoard ie = new EMP.Dialog.IeBoard();
                // guide_open stops a second help window from opening; SetRollBackGuideOpen resets
                // it when that window closes.
                if (guide_open)
                {
                    ie.title = "일괄정리매니저 도움말";
                    ie.urlStr = Program.a.buHome + "/help/guide_007.html";
                    ie.Width = 920;
                    ie.Height = 750;
                    ie.parent = this;
                    guide_open = false;
                    ie.Show();
                }
            }
            catch
            {
            }
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Close raises FormClosing, which can still cancel the close while a run is in
                // progress.
                Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Called with true to let button1 open the help window again.
        /// </summary>
        public void SetRollBackGuideOpen(bool Opened)
        {
            guide_open = Opened;
        }

        private void Mode3_MouseHover(object sender, EventArgs e)
        {
            // A new tooltip object is created on every hover.
            C1.Win.C1SuperTooltip.C1SuperTooltip tt = new C1.Win.C1SuperTooltip.C1SuperTooltip
            {
                IsBalloon = false,
                ForeColor = Color.Red,
                ShowAlways = true
            };
            tt.SetToolTip(Mode3, $"<b>상품명, 옵션</b> 항목만 복구 가능하며 신규 수집 시 저장된 원본 데이터로만 복구 가능합니다.<br>\r\n직접입력 주문건은 v1.1.0.266 (2016-02-18) 이후 주문건 부터 적용 가능합니다.");
        }

        private void grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            // This local grid hides the field and is the control that raised the event.
            C1FlexGrid grid = sender as C1FlexGrid;
            try
            {
                // Header rows are left as they are; only data cells in the site_code column are
                // rewritten.
                if (e.Row >= grid.Rows.Fixed)
                {
                    string name = grid.Cols[e.Col].Name;
                    if (name == "site_code")
                    {
                        // An empty site code means the rule applies to every site.
                        e.Text = (string.IsNullOrEmpty(e.Text) ? "전체" : AppData.GetSiteName(e.Text));
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        private void ridUpButton_Click(object sender, System.EventArgs e)
        {
            // Exactly one highlighted row is required. Zero or more than one shows a message and
            // changes nothing.
            if (grid.GetSelectedRowCount() > 1)
            {
                MessageBox.Show("순서를 바꿀 때에는 하나의 상품명 정리만 선택해주세요", "EMP 상품명 정리 매니저");
                return;
            }

            if (grid.GetSelectedRowCount() == 0)
            {
                MessageBox.Show("순서를 바꿀 상품명 정리를 선택해주세요", "EMP 상품명 정리 매니저");
                return;
            }

            var button = sender as Button;

            // Picks the single highlighted row. Its rid and number key are read from its cells.
            Row currentRow = (from Row o in grid.Rows where o.Selected select o).First<Row>();
            // The index counts fixed rows too, because it is taken over every row in grid.Rows;
            // with one fixed row the first data row sits at index 1, which matches the Index == 1
            // test below.
            int currentRowIndex = grid.Rows.Cast<Row>().ToList().IndexOf(currentRow);
            int currentRid = Convert.ToInt32(currentRow["rid"]);
            int currentRowPK = Convert.ToInt32(currentRow["number"]);
            // The tag is "UP" for ridUpButton and "DOWN" for ridDownButton; both buttons share
            // this handler.
            string direction = button.Tag.ToString();

            // Moving the first data row up or the last row down is a no-op, so the swap below
            // never reaches past the ends of the grid.
            if (currentRow.Index == 1 && direction == "UP") return;
            if (currentRow.Index == grid.Rows.Count - 1 && direction == "DOWN") return;

            // Example: a rule at index 3 moving UP swaps with index 2, and moving DOWN swaps with
            // index 4.
            int indexOfDestRow = direction == "UP" ? currentRowIndex - 1 : currentRowIndex + 1;

            Row destRow = (from Row o in grid.Rows select o).ElementAt<Row>(indexOfDestRow);
            int destRid = Convert.ToInt32(destRow["rid"]);
            int destRowPK = Convert.ToInt32(destRow["number"]);

            // The two rules trade rid values, not positions, so the new order holds after any
            // refresh that sorts by rid. Example: rows with rid 5 and rid 7 end up with rid 7 and
            // rid 5.
            string sql = $"update {AppData.TB_OrderReplace} set rid = {destRid} where number = {currentRowPK}; update {AppData.TB_OrderReplace} set rid = {currentRid} where number = {destRowPK}";
            m.Execute(sql);

            // The handler is attached once before the refresh and detaches itself after it runs.
            selectAfterRefresh = indexOfDestRow;
            grid.OnAfterRefresh -= grid_SelectAfterRefresh;
            grid.OnAfterRefresh += grid_SelectAfterRefresh;
            // Reloads the rules with the current sort. When sorting by rid, the moved rule appears
            // at indexOfDestRow.
            grid.RefreshGrid(m, GetSQLQuery("", true, false), AppData.TB_OrderReplace);
        }

        private void grid_SelectAfterRefresh(object _sender, EventArgs _e)
        {
            grid.OnAfterRefresh -= grid_SelectAfterRefresh;
            // Selects the destination index, so after a rid-ordered reload the highlight follows
            // the rule that was moved.
            grid.SetSelect(selectAfterRefresh);
        }

        /// <summary>
        /// Accessing m here opens a connection if none exists yet, just so it can be disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m != null)
                m.Dispose();

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Keeps selectedRestoreList in step with the checked items, mapping each label to its
        /// column name through _restoreCheckList; no duplicates are added.
        /// </summary>
        private void RestoreCheckList_SelectedIndexChanged(object sender,EventArgs e)
        {
            // Returns early when nothing is selected, for example right after ClearSelected in
            // Mode_CheckedChanged.
            int index = RestoreCheckList.SelectedIndex;
            if (index < 0) return;
            string text = RestoreCheckList.SelectedItem.ToString();
            // Example: a checked "옵션명" adds "popt", and unchecking it removes "popt". An unchecked
            // item that was never added is ignored.
            if (RestoreCheckList.GetItemCheckState(index) == CheckState.Unchecked)
            {
                if (selectedRestoreList.Contains(_restoreCheckList[text])) selectedRestoreList.Remove(_restoreCheckList[text]);
            }   
            else
            {
                if(!selectedRestoreList.Contains(_restoreCheckList[text])) selectedRestoreList.Add(_restoreCheckList[text]);
            }
        }

        /// <summary>
        /// Designer layout. Mode2 and RDSel1 start checked, so the form opens in rule mode on the
        /// selected orders. Both order buttons use ridUpButton_Click, told apart by their Tag. All
        /// three mode buttons use Mode_CheckedChanged. RestoreCheckList starts hidden with
        /// CheckOnClick set. Cancel doubles as the form's CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabOrderSmartChanger));
            panel1 = new Panel();
            ChkResultExcelDown = new CheckBox();
            label3 = new Label();
            progressBar1 = new ProgressBar();
            Cancel = new Button();
            Start = new Button();
            ExcelDown = new Button();
            pictureBox1 = new PictureBox();
            label2 = new Label();
            RDSel2 = new RadioButton();
            RDSel1 = new RadioButton();
            label1 = new Label();
            AddForm = new Button();
            FormPanel = new Panel();
            splitContainer1 = new SplitContainer();
            splitContainer2 = new SplitContainer();
            button1 = new Button();
            RestoreCheckList = new CheckedListBox();
            Mode3 = new RadioButton();
            c1SuperLabel1 = new C1.Win.C1SuperTooltip.C1SuperLabel();
            label4 = new Label();
            Mode1 = new RadioButton();
            Mode2 = new RadioButton();
            panel2 = new Panel();
            ridDownButton = new Button();
            ridUpButton = new Button();
            grid = new BeatGrid();
            search = new Button();
            전체체크 = new Button();
            search_text = new TextBox();
            DelForm = new Button();
            search_type = new ComboBox();
            ExcelForm = new Button();
            dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            FormPanel.SuspendLayout();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grid).BeginInit();
            SuspendLayout();
            //
            // panel1
            //
            panel1.Controls.Add(ChkResultExcelDown);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(progressBar1);
            panel1.Controls.Add(Cancel);
            panel1.Controls.Add(Start);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(155, 667);
            panel1.Name = "panel1";
            panel1.Size = new Size(962, 54);
            panel1.TabIndex = 0;
            //
            // ChkResultExcelDown
            //
            ChkResultExcelDown.AutoSize = true;
            ChkResultExcelDown.Location = new Point(614, 17);
            ChkResultExcelDown.Name = "ChkResultExcelDown";
            ChkResultExcelDown.Size = new Size(168, 16);
            ChkResultExcelDown.TabIndex = 15;
            ChkResultExcelDown.Text = "적용후 결과 엑셀 다운로드";
            ChkResultExcelDown.UseVisualStyleBackColor = true;
            //
            // label3
            //
            label3.AutoSize = true;
            label3.Location = new Point(17, 17);
            label3.Name = "label3";
            label3.Size = new Size(38, 12);
            label3.TabIndex = 13;
            label3.Text = "label3";
            //
            // progressBar1
            //
            progressBar1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            progressBar1.Enabled = false;
            progressBar1.Location = new Point(10, 12);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(598, 27);
            progressBar1.TabIndex = 12;
            progressBar1.VisibleChanged += new EventHandler(progressBar1_VisibleChanged);
            //
            // Cancel
            //
            Cancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Cancel.DialogResult = DialogResult.Cancel;
            Cancel.Font = new Font("돋움", 8F);
            Cancel.Location = new Point(888, 11);
            Cancel.Name = "Cancel";
            Cancel.Size = new Size(66, 27);
            Cancel.TabIndex = 1;
            Cancel.Text = "닫기 (&X)";
            Cancel.UseVisualStyleBackColor = true;
            Cancel.Click += new EventHandler(Cancel_Click);
            //
            // Start
            //
            Start.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Start.Font = new Font("돋움", 8F, FontStyle.Bold);
            Start.Location = new Point(785, 11);
            Start.Name = "Start";
            Start.Size = new Size(97, 27);
            Start.TabIndex = 0;
            Start.Text = "지금 적용 (&A)";
            Start.UseVisualStyleBackColor = true;
            Start.Click += new EventHandler(Start_Click);
            //
            // ExcelDown
            //
            ExcelDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ExcelDown.AutoSize = true;
            ExcelDown.Font = new Font("돋움", 8F);
            ExcelDown.Location = new Point(804, 36);
            ExcelDown.Name = "ExcelDown";
            ExcelDown.Size = new Size(63, 27);
            ExcelDown.TabIndex = 9;
            ExcelDown.Text = "엑셀다운";
            ExcelDown.UseVisualStyleBackColor = true;
            ExcelDown.Click += new EventHandler(ExcelDown_Click);
            //
            // pictureBox1
            //
            pictureBox1.Dock = DockStyle.Left;
            pictureBox1.Image = Properties.Resources.스마트일괄정리_백그라운드;
            pictureBox1.Location = new Point(0, 0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(155, 721);
            pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox1.TabIndex = 14;
            pictureBox1.TabStop = false;
            //
            // label2
            //
            label2.AutoSize = true;
            label2.Font = new Font("돋움", 9F, FontStyle.Bold);
            label2.Location = new Point(6, 45);
            label2.Name = "label2";
            label2.Size = new Size(357, 12);
            label2.TabIndex = 4;
            label2.Text = "적용할 변경 규칙을 체크하세요. 체크된 규칙만 적용됩니다.";
            //
            // RDSel2
            //
            RDSel2.AutoSize = true;
            RDSel2.Location = new Point(28, 53);
            RDSel2.Name = "RDSel2";
            RDSel2.Size = new Size(127, 16);
            RDSel2.TabIndex = 2;
            RDSel2.TabStop = true;
            RDSel2.Text = "전체 자료 (0건) (&2)";
            RDSel2.UseVisualStyleBackColor = true;
            //
            // RDSel1
            //
            RDSel1.AutoSize = true;
            RDSel1.Checked = true;
            RDSel1.Location = new Point(28, 29);
            RDSel1.Name = "RDSel1";
            RDSel1.Size = new Size(139, 16);
            RDSel1.TabIndex = 1;
            RDSel1.TabStop = true;
            RDSel1.Text = "선택한 자료 (0건) (&1)";
            RDSel1.UseVisualStyleBackColor = true;
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Font = new Font("돋움", 9F, FontStyle.Bold);
            label1.Location = new Point(17, 9);
            label1.Name = "label1";
            label1.Size = new Size(440, 12);
            label1.TabIndex = 0;
            label1.Text = "변경할 자료를 선택하여 해당 내용을 규칙에 의해 일괄적으로 변경합니다.";
            //
            // AddForm
            //
            AddForm.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            AddForm.AutoSize = true;
            AddForm.Font = new Font("돋움", 8F);
            AddForm.Location = new Point(759, 36);
            AddForm.Name = "AddForm";
            AddForm.Size = new Size(41, 27);
            AddForm.TabIndex = 0;
            AddForm.Text = "추가";
            AddForm.UseVisualStyleBackColor = true;
            AddForm.Click += new EventHandler(AddForm_Click);
            //
            // FormPanel
            //
            FormPanel.BackColor = SystemColors.Window;
            FormPanel.Controls.Add(splitContainer1);
            FormPanel.Dock = DockStyle.Fill;
            FormPanel.Location = new Point(155, 0);
            FormPanel.Name = "FormPanel";
            FormPanel.Size = new Size(962, 667);
            FormPanel.TabIndex = 15;
            //
            // splitContainer1
            //
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            splitContainer1.Location = new Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            splitContainer1.Panel1.Controls.Add(splitContainer2);
            splitContainer1.Panel2.Controls.Add(panel2);
            splitContainer1.Panel2.Padding = new Padding(5);
            splitContainer1.Size = new Size(962, 667);
            splitContainer1.SplitterDistance = 336;
            splitContainer1.SplitterWidth = 1;
            splitContainer1.TabIndex = 0;
            //
            // splitContainer2
            //
            splitContainer2.BackColor = Color.Gray;
            splitContainer2.Dock = DockStyle.Fill;
            splitContainer2.FixedPanel = FixedPanel.Panel1;
            splitContainer2.IsSplitterFixed = true;
            splitContainer2.Location = new Point(0, 0);
            splitContainer2.Margin = new Padding(0);
            splitContainer2.Name = "splitContainer2";
            splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            splitContainer2.Panel1.BackColor = SystemColors.Window;
            splitContainer2.Panel1.Controls.Add(button1);
            splitContainer2.Panel1.Controls.Add(label1);
            splitContainer2.Panel1.Controls.Add(RDSel1);
            splitContainer2.Panel1.Controls.Add(RDSel2);
            splitContainer2.Panel2.BackColor = SystemColors.Window;
            splitContainer2.Panel2.Controls.Add(RestoreCheckList);
            splitContainer2.Panel2.Controls.Add(Mode3);
            splitContainer2.Panel2.Controls.Add(c1SuperLabel1);
            splitContainer2.Panel2.Controls.Add(label4);
            splitContainer2.Panel2.Controls.Add(Mode1);
            splitContainer2.Panel2.Controls.Add(Mode2);
            splitContainer2.Size = new Size(962, 336);
            splitContainer2.SplitterDistance = 82;
            splitContainer2.SplitterWidth = 1;
            splitContainer2.TabIndex = 0;
            //
            // button1
            //
            button1.Image = Properties.Resources.도움말1;
            button1.Location = new Point(901, 12);
            button1.Name = "button1";
            button1.Size = new Size(49, 58);
            button1.TabIndex = 3;
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(button1_Click);
            //
            // RestoreCheckList
            //
            RestoreCheckList.CheckOnClick = true;
            RestoreCheckList.FormattingEnabled = true;
            RestoreCheckList.Location = new Point(28, 103);
            RestoreCheckList.Name = "RestoreCheckList";
            RestoreCheckList.Size = new Size(341, 68);
            RestoreCheckList.TabIndex = 8;
            RestoreCheckList.Visible = false;
            RestoreCheckList.SelectedIndexChanged += new EventHandler(RestoreCheckList_SelectedIndexChanged);
            //
            // Mode3
            //
            Mode3.AutoSize = true;
            Mode3.Location = new Point(28, 54);
            Mode3.Name = "Mode3";
            Mode3.Size = new Size(303, 16);
            Mode3.TabIndex = 5;
            Mode3.Tag = "restore";
            Mode3.Text = "변경된 내용을 수집시 원본내용으로 복구합니다. (&4)";
            Mode3.UseVisualStyleBackColor = true;
            Mode3.CheckedChanged += new EventHandler(Mode_CheckedChanged);
            Mode3.MouseHover += new EventHandler(Mode3_MouseHover);
            //
            // c1SuperLabel1
            //
            c1SuperLabel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            c1SuperLabel1.BackColor = Color.Transparent;
            c1SuperLabel1.Location = new Point(3, 99);
            c1SuperLabel1.Name = "c1SuperLabel1";
            c1SuperLabel1.Size = new Size(791, 150);
            c1SuperLabel1.TabIndex = 7;
            c1SuperLabel1.Text = resources.GetString("c1SuperLabel1.Text");
            c1SuperLabel1.UseMnemonic = true;
            //
            // label4
            //
            label4.AutoSize = true;
            label4.Font = new Font("돋움", 9F, FontStyle.Bold);
            label4.Location = new Point(17, 11);
            label4.Name = "label4";
            label4.Size = new Size(93, 12);
            label4.TabIndex = 3;
            label4.Text = "변경 방법 선택";
            //
            // Mode1
            //
            Mode1.AutoSize = true;
            Mode1.Location = new Point(28, 31);
            Mode1.Name = "Mode1";
            Mode1.Size = new Size(343, 16);
            Mode1.TabIndex = 4;
            Mode1.Tag = "master";
            Mode1.Text = "매칭된 마스터코드의 관리 상품명으로 자동 변경합니다. (&3)";
            Mode1.UseVisualStyleBackColor = true;
            Mode1.CheckedChanged += new EventHandler(Mode_CheckedChanged);
            //
            // Mode2
            //
            Mode2.AutoSize = true;
            Mode2.Checked = true;
            Mode2.Location = new Point(28, 77);
            Mode2.Name = "Mode2";
            Mode2.Size = new Size(291, 16);
            Mode2.TabIndex = 6;
            Mode2.TabStop = true;
            Mode2.Tag = "user";
            Mode2.Text = "직접 설정한 치환규칙을 적용하여 변경합니다. (&5)";
            Mode2.UseVisualStyleBackColor = true;
            Mode2.CheckedChanged += new EventHandler(Mode_CheckedChanged);
            //
            // panel2
            //
            panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel2.Controls.Add(ridDownButton);
            panel2.Controls.Add(ridUpButton);
            panel2.Controls.Add(grid);
            panel2.Controls.Add(label2);
            panel2.Controls.Add(search);
            panel2.Controls.Add(전체체크);
            panel2.Controls.Add(search_text);
            panel2.Controls.Add(DelForm);
            panel2.Controls.Add(search_type);
            panel2.Controls.Add(AddForm);
            panel2.Controls.Add(ExcelDown);
            panel2.Controls.Add(ExcelForm);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(5, 5);
            panel2.Margin = new Padding(0);
            panel2.Name = "panel2";
            panel2.Padding = new Padding(5);
            panel2.Size = new Size(952, 320);
            panel2.TabIndex = 0;
            //
            // ridDownButton
            //
            ridDownButton.Location = new Point(589, 36);
            ridDownButton.Name = "ridDownButton";
            ridDownButton.Size = new Size(50, 27);
            ridDownButton.TabIndex = 12;
            ridDownButton.Tag = "DOWN";
            ridDownButton.Text = "순서↓";
            ridDownButton.UseVisualStyleBackColor = true;
            ridDownButton.Click += new EventHandler(ridUpButton_Click);
            //
            // ridUpButton
            //
            ridUpButton.Location = new Point(533, 36);
            ridUpButton.Name = "ridUpButton";
            ridUpButton.Size = new Size(50, 27);
            ridUpButton.TabIndex = 11;
            ridUpButton.Tag = "UP";
            ridUpButton.Text = "순서↑";
            ridUpButton.UseVisualStyleBackColor = true;
            ridUpButton.Click += new EventHandler(ridUpButton_Click);
            //
            // grid
            //
            grid.AllowDragging = AllowDraggingEnum.None;
            grid.BackColor = Color.Transparent;
            grid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
            grid.Dock = DockStyle.Bottom;
            grid.DrawMode = DrawModeEnum.OwnerDraw;
            grid.DropMode = DropModeEnum.Manual;
            grid.Font = new Font("돋움", 9F);
            grid.ForeColor = Color.Black;
            grid.KeyActionTab = KeyActionEnum.MoveAcross;
            grid.Location = new Point(5, 70);
            grid.Name = "grid";
            grid.PrimaryKeyFieldName = null;
            grid.Rows.Count = 1;
            grid.Rows.DefaultSize = 20;
            grid.SelectionMode = SelectionModeEnum.RowRange;
            grid.Size = new Size(940, 243);
            grid.StyleInfo = resources.GetString("grid.StyleInfo");
            grid.TabIndex = 3;
            grid.visited = (Dictionary<string, System.Collections.Queue>)resources.GetObject("grid.visited");
            grid.OwnerDrawCell += new OwnerDrawCellEventHandler(grid_OwnerDrawCell);
            //
            // search
            //
            search.Font = new Font("돋움", 8F);
            search.Location = new Point(393, 8);
            search.Name = "search";
            search.Size = new Size(71, 22);
            search.TabIndex = 2;
            search.Text = "검 색";
            search.UseVisualStyleBackColor = true;
            search.Click += new EventHandler(search_Click);
            //
            // 전체체크
            //
            전체체크.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            전체체크.AutoSize = true;
            전체체크.Font = new Font("돋움", 8F);
            전체체크.Location = new Point(645, 36);
            전체체크.Name = "전체체크";
            전체체크.Size = new Size(65, 27);
            전체체크.TabIndex = 5;
            전체체크.Text = "전체체크";
            전체체크.UseVisualStyleBackColor = true;
            전체체크.Click += new EventHandler(전체선택_Click);
            //
            // search_text
            //
            search_text.Location = new Point(130, 9);
            search_text.Name = "search_text";
            search_text.Size = new Size(257, 21);
            search_text.TabIndex = 1;
            //
            // DelForm
            //
            DelForm.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            DelForm.AutoSize = true;
            DelForm.Font = new Font("돋움", 8F);
            DelForm.Location = new Point(714, 36);
            DelForm.Name = "DelForm";
            DelForm.Size = new Size(41, 27);
            DelForm.TabIndex = 8;
            DelForm.Text = "삭제";
            DelForm.UseVisualStyleBackColor = true;
            DelForm.Click += new EventHandler(DelForm_Click);
            //
            // search_type
            //
            search_type.DropDownStyle = ComboBoxStyle.DropDownList;
            search_type.FormattingEnabled = true;
            search_type.ImeMode = ImeMode.NoControl;
            search_type.Items.AddRange(new object[] { "전체", "검색할문자열", "바꿔넣을문자열" });
            search_type.Location = new Point(5, 9);
            search_type.Name = "search_type";
            search_type.Size = new Size(119, 20);
            search_type.TabIndex = 0;
            //
            // ExcelForm
            //
            ExcelForm.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ExcelForm.AutoSize = true;
            ExcelForm.Font = new Font("돋움", 8F);
            ExcelForm.Location = new Point(868, 36);
            ExcelForm.Name = "ExcelForm";
            ExcelForm.Size = new Size(77, 27);
            ExcelForm.TabIndex = 10;
            ExcelForm.Text = "엑셀업로드";
            ExcelForm.UseVisualStyleBackColor = true;
            ExcelForm.Click += new EventHandler(ExcelForm_Click);
            //
            // dataGridViewTextBoxColumn1
            //
            dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn1.DataPropertyName = "src_wrod";
            dataGridViewTextBoxColumn1.HeaderText = "검색할문자열";
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            //
            // dataGridViewTextBoxColumn2
            //
            dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn2.DataPropertyName = "dec_word";
            dataGridViewTextBoxColumn2.HeaderText = "바꿔넣을문자열";
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            //
            // TabOrderSmartChanger
            //
            AutoScaleDimensions = new SizeF(7F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = Cancel;
            ClientSize = new Size(1117, 721);
            Controls.Add(FormPanel);
            Controls.Add(panel1);
            Controls.Add(pictureBox1);
            Font = new Font("돋움", 9F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TabOrderSmartChanger";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = "상품명 정리 매니저";
            FormClosing += new FormClosingEventHandler(TabOrderSmartChanger_FormClosing);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            FormPanel.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.ResumeLayout(false);
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel1.PerformLayout();
            splitContainer2.Panel2.ResumeLayout(false);
            splitContainer2.Panel2.PerformLayout();
            splitContainer2.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)grid).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
