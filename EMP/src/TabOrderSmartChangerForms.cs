/*
 * Three dialogs work with the rules stored in AppData.TB_OrderReplace. TabOrderSmartChangerForm
 * edits one rule, or inserts a new one when CurrentRow is null. TabOrderSmartChangeUpload passes a
 * chosen Excel file to OrderProcess.UploadExcelSmartChange. TabOrderSmartChangeExcel runs the SQL
 * that its parent grid builds and writes the resulting rows to an xlsx file. The edit form reads
 * CurrentRow only when the form is shown, so the caller must assign CurrentRow before showing the
 * form; after a save it makes the parent refresh. The download writes a title row, then a header
 * row, then the rules, with numbered values cut down to their names by Label.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonLib;
using MySql.Data.MySqlClient;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace EMP
{
    /// <summary>
    /// 상품명 정리(스마트 체인저) 규칙 한 줄 추가/수정 창 (order_replace).
    /// CurrentRow 가 있으면 그 규칙을 고치고, 없으면 새 규칙을 넣는다.
    /// </summary>
    public class TabOrderSmartChangerForm : Form
    {
        /// <summary>
        /// Owning tab: after a save it is told to RefreshGrid, and after an insert also to
        /// SetFocusLast.
        /// </summary>
        private TabOrderSmartChanger parent;
        /// <summary>
        /// The caller sets this before showing the form; null means insert. Its "number" column is
        /// the key used by the update.
        /// </summary>
        public C1.Win.C1FlexGrid.Row CurrentRow;

        private ComboBox typeCombo, scopeCombo, methodCombo;
        private TextBox srcWord, decWord, decWprice1, decWprice2, decWord2, decWord3;
        private Button saveBT, cancelBT;

        /// <summary>
        /// The digit-and-dot prefix is part of the value saved to the database; only the Excel
        /// download strips it.
        /// </summary>
        public static readonly string[] Types = { "1.상품명", "2.옵션", "3.배송메세지", "4.추가구매옵션" };
        public static readonly string[] Scopes = { "1.부분일치", "2.완전일치" };
        public static readonly string[] Methods = { "1.단어치환", "2.전체치환" };

        public TabOrderSmartChangerForm(TabOrderSmartChanger parent)
        {
            this.parent = parent;
            InitializeComponent();
            typeCombo.Items.AddRange(Types);
            scopeCombo.Items.AddRange(Scopes);
            methodCombo.Items.AddRange(Methods);
            typeCombo.SelectedIndex = scopeCombo.SelectedIndex = methodCombo.SelectedIndex = 0;
            // The four extra fields can be edited only when MelbenoCustom is set, and the save
            // writes them only under the same flag. For other users, an update leaves those
            // columns as they were.
            bool melbeno = AppData.User.MelbenoCustom;
            decWprice1.Enabled = decWprice2.Enabled = decWord2.Enabled = decWord3.Enabled = melbeno;
            // Loading waits for Shown so that a CurrentRow assigned after construction is still
            // picked up.
            this.Shown += (s, e) => LoadRow();
        }

        private void LoadRow()
        {
            if (CurrentRow == null) return;
            this.Text = "상품명 정리 규칙 수정";
            // A failing column lookup gives "" instead of throwing, so a row without one of these
            // columns still loads.
            Func<string, string> v = (f) => { try { return Convert.ToString(CurrentRow[f]); } catch { return ""; } };
            SelectOrAdd(typeCombo, v("type"));
            SelectOrAdd(scopeCombo, v("scope"));
            SelectOrAdd(methodCombo, v("method"));
            srcWord.Text = v("src_word");
            decWord.Text = v("dec_word");
            decWprice1.Text = v("dec_wprice1");
            decWprice2.Text = v("dec_wprice2");
            decWord2.Text = v("dec_word2");
            decWord3.Text = v("dec_word3");
        }

        /// <summary>
        /// A stored value missing from the fixed list, such as "상품명" without its "1." prefix, is
        /// appended so it stays selected and is saved back unchanged. An empty value keeps the
        /// default index 0.
        /// </summary>
        private static void SelectOrAdd(ComboBox cb, string value)
        {
            if (string.IsNullOrEmpty(value)) return;
            if (!cb.Items.Contains(value)) cb.Items.Add(value);
            cb.SelectedItem = value;
        }

        private void saveBT_Click(object sender, EventArgs e)
        {
            // Only the search string is required; the replacement may be empty.
            if (string.IsNullOrEmpty(srcWord.Text))
            {
                MessageBox.Show("검색할 문자열을 입력하십시오.", "확인");
                srcWord.Focus();
                return;
            }
            try
            {
                var dic = new Dictionary<string, string>()
                {
                    { "type", Convert.ToString(typeCombo.SelectedItem) },
                    { "scope", Convert.ToString(scopeCombo.SelectedItem) },
                    { "method", Convert.ToString(methodCombo.SelectedItem) },
                    { "src_word", srcWord.Text },
                    { "dec_word", decWord.Text },
                };
                if (AppData.User.MelbenoCustom)
                {
                    dic["dec_wprice1"] = decWprice1.Text;
                    dic["dec_wprice2"] = decWprice2.Text;
                    dic["dec_word2"] = decWord2.Text;
                    dic["dec_word3"] = decWord3.Text;
                }
                using (var m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
                {
                    if (CurrentRow != null)
                    {
                        // The update changes only the fields in dic and is keyed by the row's
                        // number, so wdate, wid and regist keep their original values.
                        DBQuery.Update(m, AppData.TB_OrderReplace, dic, "number=@pk", "@pk", Convert.ToString(CurrentRow["number"]));
                    }
                    else
                    {
                        // The write date, its yyyyMMdd form, the writer id and regist are set only
                        // when a rule is inserted.
                        dic["wdate"] = "__FUNC__NOW()";
                        dic["wdate_ymd"] = "__FUNC__DATE_FORMAT(now(),'%Y%m%d')";
                        dic["wid"] = AppData.User.UserID;
                        dic["regist"] = "1";
                        // The following update sets rid=number on every row whose rid is still 0,
                        // not just on the row inserted here.
                        m.InsertNoTrim(AppData.TB_OrderReplace, dic);
                        // 새 규칙은 맨 뒤에 적용된다
                        m.Execute(string.Format("update {0} set rid=number where rid=0", AppData.TB_OrderReplace), false, 1, 500, false);
                    }
                }
                // Refresh happens before Close. SetFocusLast runs only after an insert, so the new
                // rule, which sorts last, ends up focused.
                parent.RefreshGrid();
                if (CurrentRow == null) parent.SetFocusLast();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // On failure the form stays open with its entries intact, so the user can fix them
                // and save again.
                MessageBox.Show("저장 중 오류가 발생했습니다.\n" + ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Controls are laid out in code, with y advancing 28 per row. Example: y=12, plus eight
        /// rows (+224) gives 236, plus 34 gives 270 for the buttons, so the client height is
        /// 270+38=308. L reads y at the moment it is called, which puts each label 3 pixels below
        /// its field.
        /// </summary>
        private void InitializeComponent()
        {
            int y = 12;
            Func<string, Label> L = (t) => new Label() { Text = t, Left = 12, Top = y + 3, Width = 100 };
            var l1 = L("적용범위"); this.typeCombo = new ComboBox() { Left = 115, Top = y, Width = 150, DropDownStyle = ComboBoxStyle.DropDownList }; y += 28;
            var l2 = L("검색조건"); this.scopeCombo = new ComboBox() { Left = 115, Top = y, Width = 150, DropDownStyle = ComboBoxStyle.DropDownList }; y += 28;
            var l3 = L("변경방법"); this.methodCombo = new ComboBox() { Left = 115, Top = y, Width = 150, DropDownStyle = ComboBoxStyle.DropDownList }; y += 28;
            var l4 = L("검색할문자열"); this.srcWord = new TextBox() { Left = 115, Top = y, Width = 330 }; y += 28;
            var l5 = L("바꿔넣을문자열"); this.decWord = new TextBox() { Left = 115, Top = y, Width = 330 }; y += 28;
            var l6 = L("원가"); this.decWprice1 = new TextBox() { Left = 115, Top = y, Width = 120 }; y += 28;
            var l7 = L("공급가"); this.decWprice2 = new TextBox() { Left = 115, Top = y, Width = 120 }; y += 28;
            var l8 = L("바꿀 옵션"); this.decWord2 = new TextBox() { Left = 115, Top = y, Width = 330 }; y += 28;
            var l9 = L("바꿀 추가옵션"); this.decWord3 = new TextBox() { Left = 115, Top = y, Width = 330 }; y += 34;
            this.saveBT = new Button() { Text = "저장", Left = 285, Top = y, Width = 78 };
            this.cancelBT = new Button() { Text = "취소", Left = 368, Top = y, Width = 78, DialogResult = DialogResult.Cancel };
            this.saveBT.Click += saveBT_Click;
            this.ClientSize = new Size(460, y + 38);
            this.Controls.AddRange(new Control[] { l1, typeCombo, l2, scopeCombo, l3, methodCombo, l4, srcWord, l5, decWord, l6, decWprice1, l7, decWprice2, l8, decWord2, l9, decWord3, saveBT, cancelBT });
            this.AcceptButton = saveBT;
            this.CancelButton = cancelBT;
            this.Font = new Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "상품명 정리 규칙 추가";
        }
    }

    /// <summary>
    /// 상품명 정리 규칙을 EXCEL 로 올리는 창 (OrderProcess.UploadExcelSmartChange).
    /// 파일은 내려받기(TabOrderSmartChangeExcel)와 같은 모양: 둘째 줄이 고유키/검색조건/적용범위/변경방법/검색할문자열/바꿔넣을문자열 머리글.
    /// </summary>
    public class TabOrderSmartChangeUpload : Form
    {
        /// <summary>
        /// The box is read-only, so the path can only come from the file dialog in findBT_Click.
        /// </summary>
        private TextBox fileText;
        private Button findBT, uploadBT, closeBT;
        private Label resultLabel;

        public TabOrderSmartChangeUpload()
        {
            InitializeComponent();
        }

        private void findBT_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog() { Filter = "EXCEL 파일|*.xls;*.xlsx" })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK) fileText.Text = dlg.FileName;
            }
        }

        private void uploadBT_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(fileText.Text)) { MessageBox.Show("올릴 EXCEL 파일을 선택하십시오."); return; }
            try
            {
                // The button stays disabled while the upload runs so it cannot be started twice.
                // The finally block re-enables it even on error.
                uploadBT.Enabled = false;
                using (var m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
                {
                    string result = OrderProcess.UploadExcelSmartChange(m, fileText.Text);
                    // An empty or null result leaves the label unchanged and shows no message.
                    if (!string.IsNullOrEmpty(result))
                    {
                        resultLabel.Text = result;
                        MessageBox.Show(result, "업로드 완료");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "업로드 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                uploadBT.Enabled = true;
            }
        }

        private void InitializeComponent()
        {
            this.fileText = new TextBox() { Left = 12, Top = 14, Width = 300, ReadOnly = true };
            this.findBT = new Button() { Text = "찾기", Left = 318, Top = 12, Width = 60 };
            this.resultLabel = new Label() { Left = 12, Top = 44, Width = 366 };
            this.uploadBT = new Button() { Text = "올리기", Left = 220, Top = 70, Width = 78 };
            this.closeBT = new Button() { Text = "닫기", Left = 302, Top = 70, Width = 78, DialogResult = DialogResult.Cancel };
            this.findBT.Click += findBT_Click;
            this.uploadBT.Click += uploadBT_Click;
            this.ClientSize = new Size(392, 106);
            this.Controls.AddRange(new Control[] { fileText, findBT, resultLabel, uploadBT, closeBT });
            this.CancelButton = closeBT;
            this.Font = new Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.Text = "정리 규칙 EXCEL 올리기";
        }
    }

    /// <summary>
    /// 상품명 정리 규칙 EXCEL 내려받기: 선택한/적용중/전체 규칙을 올리기와 같은 모양의 xlsx 로 저장한다.
    /// </summary>
    public class TabOrderSmartChangeExcel : Form
    {
        /// <summary>
        /// Must implement IPrintable3. Otherwise the cast in downBT_Click throws, and the error is
        /// shown in the catch block.
        /// </summary>
        public Control parent;
        /// <summary>
        /// 파일 이름과 첫 줄에 쓰는 규칙 이름 (예: "상품명")
        /// </summary>
        public string parentName = "";

        /// <summary>
        /// The radios are public so the caller can put counts in their text and preselect one.
        /// </summary>
        public RadioButton RDSel1;
        public RadioButton RDSel2;
        public RadioButton RDSel3;
        private Button downBT, closeBT;

        /// <summary>
        /// Titles and Fields match by index: column 1 "검색조건" holds scope, and column 2 "적용범위" holds
        /// type.
        /// </summary>
        public static readonly string[] Titles = { "고유키", "검색조건", "적용범위", "변경방법", "검색할문자열", "바꿔넣을문자열" };
        private static readonly string[] Fields = { "number", "scope", "type", "method", "src_word", "dec_word" };

        public TabOrderSmartChangeExcel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// "1.상품명" 처럼 번호가 붙은 값은 이름만 쓴다 (올리기에서 다시 번호를 붙인다)
        /// </summary>
        public static string Label(string value)
        {
            var v = value ?? "";
            int dot = v.IndexOf('.');
            // Example: "1.상품명" has dot=1 and starts with a digit, giving "상품명". "12.x" gives "x".
            // "123.x" (dot=3) and ".x" (dot=0) come back unchanged, and null gives "".
            return dot > 0 && dot < 3 && char.IsDigit(v[0]) ? v.Substring(dot + 1) : v;
        }

        public static void WriteRules(DataTable rules, string fileName, string title)
        {
            IWorkbook wb = new XSSFWorkbook();
            ISheet sheet = wb.CreateSheet("규칙");
            // Row 0 is the title, row 1 the header, and rules start at row 2.
            sheet.CreateRow(0).CreateCell(0).SetCellValue(title);
            var header = sheet.CreateRow(1);
            for (int c = 0; c < Titles.Length; c++) header.CreateCell(c).SetCellValue(Titles[c]);
            int r = 2;
            foreach (DataRow row in rules.Rows)
            {
                var xr = sheet.CreateRow(r++);
                for (int c = 0; c < Fields.Length; c++)
                {
                    // A column missing from the query result gives an empty cell instead of an
                    // error.
                    string v = rules.Columns.Contains(Fields[c]) ? Convert.ToString(row[Fields[c]]) : "";
                    // Only columns 1–3 (scope, type, method) carry numbered values to strip; key
                    // and words are written as they are.
                    if (c >= 1 && c <= 3) v = Label(v);
                    xr.CreateCell(c).SetCellValue(v);
                }
            }
            // FileMode.Create overwrites any existing file with the chosen name.
            using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                wb.Write(fs);
            }
        }

        private void downBT_Click(object sender, EventArgs e)
        {
            try
            {
                // 0 = selected rows, 1 = rules in use, 2 = all. If no radio is checked, the choice
                // falls through to 2.
                int option = RDSel1.Checked ? 0 : RDSel2.Checked ? 1 : 2;
                string sql = ((IPrintable3)parent).GetSQLByGrid(option);
                // The suggested name is parentName, then "정리규칙_", then the current time as
                // yyyyMMddHHmm.
                using (var dlg = new SaveFileDialog() { Filter = "EXCEL 파일|*.xlsx", FileName = string.Format("{0}정리규칙_{1}.xlsx", parentName, DateTime.Now.ToString("yyyyMMddHHmm")) })
                {
                    // Cancelling the save dialog returns and leaves this form open.
                    if (dlg.ShowDialog(this) != DialogResult.OK) return;
                    using (var m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
                    using (var ds = m.GetDataSet(sql, AppData.TB_OrderReplace))
                    {
                        WriteRules(ds.Tables[0], dlg.FileName, string.Format("{0} 정리 규칙", parentName));
                    }
                    MessageBox.Show("저장되었습니다.", "내려받기 완료");
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("내려받기 중 오류가 발생했습니다.\n" + ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.RDSel1 = new RadioButton() { Text = "선택한자료 (0)건", Left = 15, Top = 12, Width = 250 };
            this.RDSel2 = new RadioButton() { Text = "적용중자료 (0)건", Left = 15, Top = 36, Width = 250 };
            this.RDSel3 = new RadioButton() { Text = "전체자료 (0)건", Left = 15, Top = 60, Width = 250 };
            this.downBT = new Button() { Text = "내려받기", Left = 110, Top = 92, Width = 78 };
            this.closeBT = new Button() { Text = "닫기", Left = 192, Top = 92, Width = 78, DialogResult = DialogResult.Cancel };
            this.downBT.Click += downBT_Click;
            this.ClientSize = new Size(285, 128);
            this.Controls.AddRange(new Control[] { RDSel1, RDSel2, RDSel3, downBT, closeBT });
            this.CancelButton = closeBT;
            this.Font = new Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.Text = "정리 규칙 EXCEL 내려받기";
        }
    }
}
