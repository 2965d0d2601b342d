/*
 * Reads a courier spreadsheet or CSV and writes courier names and tracking numbers into matching
 * orders. The layout comes from the row of the upload form table picked in formCombo:
 * start_row_number plus three cell_typeN/cell_textN pairs, for the order key, the courier name and
 * the tracking number. startBT_Click loads the file into a DataTable whose first row is the file's
 * first line. ReadInvoices turns the data rows into key/courier/number triples through GetCell.
 * Each triple is then looked up in the order table and saved with
 * Excel.OrderUploadProcess.SaveSendInfo. One lazily opened BeatMysql connection serves the whole
 * form and is released in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonData;
using CommonLib;
using MySql.Data.MySqlClient;

namespace EMP.TOrder
{
    /// <summary>
    /// 송장 EXCEL 업로드: 택배사 프로그램에서 받은 엑셀의 주문키(주문고유번호 또는 DB번호), 배송사명, 송장번호를
    /// 송장EXCEL해석기(excel_upload_form) 양식대로 읽어 주문에 넣는다. 신규주문/송장출력 주문은 송장입력으로 바뀐다.
    /// 양식의 칸은 title(머리글 이름), cell_number(열 번호, 1부터), string(고정 글) 로 정한다.
    /// </summary>
    public class TabOrderExcelUploadForm : Form
    {
        private Control parent;
        private BeatMysql _m;
        /// <summary>
        /// Created on first use and then shared by LoadForms and the upload; Dispose releases it
        /// only if it was ever opened.
        /// </summary>
        private BeatMysql m
        {
            get
            {
                if (_m == null) _m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError);
                return _m;
            }
        }

        private ComboBox formCombo;
        private TextBox fileText;
        private Button findBT;
        private ProgressBar progressBar1;
        private Label resultLabel;
        private Button startBT;
        private Button closeBT;

        public TabOrderExcelUploadForm(Control parent)
        {
            this.parent = parent;
            InitializeComponent();
            LoadForms();
        }

        private void LoadForms()
        {
            try
            {
                var ds = m.GetDataSet(string.Format("select * from {0} order by number asc", AppData.TB_ExcelUploadForm), AppData.TB_ExcelUploadForm);
                formCombo.DisplayMember = "subject";
                formCombo.ValueMember = "number";
                formCombo.DataSource = ds.Tables[0];
                // The row whose is_default is "Y" is preselected; otherwise the binding's first
                // row stays selected. A load failure is swallowed and leaves the combo empty, so
                // Upload stops at the select-a-form message.
                var def = ds.Tables[0].AsEnumerable().FirstOrDefault(o => Convert.ToString(o["is_default"]) == "Y");
                if (def != null) formCombo.SelectedValue = def["number"];
            }
            catch { }
        }

        private void findBT_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog() { Filter = "엑셀/CSV 파일|*.xls;*.xlsx;*.csv;*.txt|모든 파일|*.*" })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK) fileText.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// 양식 한 칸(cell_typeN/cell_textN)이 가리키는 값
        /// </summary>
        public static string GetCell(DataRow row, DataRow header, string type, string text)
        {
            switch (type)
            {
                case "title":
                    // A title cell is found by comparing each trimmed header cell with the trimmed
                    // text; the first match wins, and no match yields "".
                    for (int c = 0; c < row.Table.Columns.Count; c++)
                    {
                        if (Convert.ToString(header[c]).Trim() == (text ?? "").Trim()) return Convert.ToString(row[c]).Trim();
                    }
                    return "";
                case "cell_number":
                    int idx;
                    // Column numbers count from 1: text "3" reads row[2]. Zero, negative,
                    // non-numeric or past-the-end values give "".
                    if (int.TryParse(text, out idx) && idx >= 1 && idx <= row.Table.Columns.Count) return Convert.ToString(row[idx - 1]).Trim();
                    return "";
                default:
                    // Any other type, such as string, returns the text itself as a fixed value,
                    // for example the same courier on every line.
                    return text ?? "";
            }
        }

        /// <summary>
        /// 파일을 양식대로 읽어 (주문키, 배송사명, 송장번호) 목록을 만든다
        /// </summary>
        public static List<string[]> ReadInvoices(DataTable sheet, DataRow form)
        {
            var result = new List<string[]>();
            // Worked: start_row_number 2 gives start 2, header index 0 and data from index 1. A
            // value of 3 gives header 1 and data from 2, so row 0 is never read. A value of 1 or
            // less makes row 0 both the header and the first data row.
            int start = Math.Max(1, Convert.ToInt32(form["start_row_number"]));
            // start_row_number 는 자료가 시작하는 줄(1부터), 그 윗줄이 머리글
            int headerIndex = Math.Max(0, start - 2);
            // A sheet with no row at the header position yields an empty list.
            if (sheet.Rows.Count <= headerIndex) return result;
            DataRow header = sheet.Rows[headerIndex];
            for (int i = start - 1; i < sheet.Rows.Count; i++)
            {
                if (i == headerIndex && start > 1) continue;
                var r = sheet.Rows[i];
                string key = GetCell(r, header, Convert.ToString(form["cell_type1"]), Convert.ToString(form["cell_text1"]));
                string sender = GetCell(r, header, Convert.ToString(form["cell_type2"]), Convert.ToString(form["cell_text2"]));
                string sendno = GetCell(r, header, Convert.ToString(form["cell_type3"]), Convert.ToString(form["cell_text3"]));
                // Lines without a key or a tracking number are dropped silently and are not
                // counted as failures; an empty courier is kept and filled in later.
                if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(sendno)) continue;
                result.Add(new[] { key, sender, sendno });
            }
            return result;
        }

        private void startBT_Click(object sender, EventArgs e)
        {
            var form = formCombo.SelectedItem as DataRowView;
            if (form == null) { MessageBox.Show("송장 해석 양식을 선택하십시오."); return; }
            if (string.IsNullOrEmpty(fileText.Text)) { MessageBox.Show("업로드할 파일을 선택하십시오."); return; }

            try
            {
                startBT.Enabled = false;
                DataTable sheet;
                string sheetName = Convert.ToString(form["sheet_name"]);
                // HasHeaders is false so the first line stays a data row, which is what
                // ReadInvoices expects.
                using (var reader = new CommonLib.OleExcelReader() { Filename = fileText.Text, HasHeaders = false })
                {
                    if (!string.IsNullOrEmpty(sheetName)) reader.SheetName = new[] { sheetName };
                    if (fileText.Text.ToLower().EndsWith(".csv") || fileText.Text.ToLower().EndsWith(".txt"))
                    {
                        // For .csv and .txt files (matched case-insensitively) ReadTable builds
                        // the table, and the OLE reader only supplies the using block.
                        sheet = EMP.Common.TabOrderDetailFileWindow.ReadTable(fileText.Text);
                        // CSV 는 첫 줄을 머리글로 읽었으므로 다시 자료 줄로 넣는다
                        var hr = sheet.NewRow();
                        for (int c = 0; c < sheet.Columns.Count; c++) hr[c] = sheet.Columns[c].ColumnName;
                        // Putting the column names back as row 0 makes CSV tables line up the same
                        // way as workbook tables.
                        sheet.Rows.InsertAt(hr, 0);
                    }
                    else
                    {
                        sheet = reader.GetDataSet().Tables[0];
                    }
                }

                var list = ReadInvoices(sheet, form.Row);
                // 주문고유번호(엑셀 다운로드의 number 칸)와 DB번호는 주문의 DB 번호, 묶음 배송 다운로드에서는 묶음의 groupkey
                bool byNumber = Convert.ToString(form["cell_text1"]).Contains("DB번호") || Convert.ToString(form["cell_text1"]).Contains("주문고유번호");
                // The maximum is held at 1 or more so an empty list still sets a valid bar; the
                // increment below is clamped to it.
                progressBar1.Maximum = Math.Max(1, list.Count);
                progressBar1.Value = 0;
                int ok = 0, fail = 0;
                foreach (var inv in list)
                {
                    // A DB-number key matches number or groupkey, so one line can update a single
                    // order or every order in a group; any other key matches ocode.
                    string where = byNumber
                        ? "(number=@key or groupkey=@key)"
                        : "ocode=@key";
                    using (var ds = DBQuery.GetDataSet(m, string.Format("select number from {0} where {1}", AppData.TB_Order, where), AppData.TB_Order, "@key", inv[0]))
                    {
                        // A line with no match counts one failure, and each matched order then
                        // counts one success or one failure, so ok plus fail can exceed the line
                        // count.
                        if (ds.Tables[0].Rows.Count == 0) { fail++; }
                        foreach (DataRow o in ds.Tables[0].Rows)
                        {
                            // An empty courier cell falls back to the configured default sender.
                            string courier = string.IsNullOrEmpty(inv[1]) ? AppData.ConfigRow.OrderDefaultSender : inv[1];
                            if (Excel.OrderUploadProcess.SaveSendInfo(m, Convert.ToInt64(o["number"]), courier, inv[2], true)) ok++;
                            else fail++;
                        }
                    }
                    progressBar1.Value = Math.Min(progressBar1.Maximum, progressBar1.Value + 1);
                    Application.DoEvents();
                }
                resultLabel.Text = string.Format("총 {0}줄 중 {1}건 입력, {2}건 실패", list.Count, ok, fail);
                MessageBox.Show(resultLabel.Text, "송장 업로드 완료");
            }
            catch (Exception ex)
            {
                MessageBox.Show("송장 업로드 중 오류가 발생했습니다.\n" + ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                startBT.Enabled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _m != null) _m.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var l1 = new Label() { Text = "해석 양식", Left = 15, Top = 16, Width = 70 };
            this.formCombo = new ComboBox() { Left = 90, Top = 12, Width = 250, DropDownStyle = ComboBoxStyle.DropDownList };
            var l2 = new Label() { Text = "파일", Left = 15, Top = 46, Width = 70 };
            this.fileText = new TextBox() { Left = 90, Top = 42, Width = 250, ReadOnly = true };
            this.findBT = new Button() { Text = "찾기", Left = 346, Top = 40, Width = 60 };
            this.findBT.Click += findBT_Click;
            this.progressBar1 = new ProgressBar() { Left = 15, Top = 76, Width = 390, Height = 16 };
            this.resultLabel = new Label() { Left = 15, Top = 98, Width = 390 };
            this.startBT = new Button() { Text = "업로드", Left = 246, Top = 122, Width = 78 };
            this.closeBT = new Button() { Text = "닫기", Left = 328, Top = 122, Width = 78, DialogResult = DialogResult.Cancel };
            this.startBT.Click += startBT_Click;
            this.ClientSize = new Size(420, 158);
            this.Controls.AddRange(new Control[] { l1, formCombo, l2, fileText, findBT, progressBar1, resultLabel, startBT, closeBT });
            this.CancelButton = closeBT;
            this.Font = new Font("돋움", 9F);
            this.ShowInTaskbar = false;
            this.Text = "송장 EXCEL 업로드";
        }
    }
}
