/*
 * Holds one Excel export dialog and two Excel import dialogs. MakeServerExcelForm asks its
 * IPrintable parent for SQL, runs it on the order or product database, and writes the result with
 * NPOI as a single-sheet xlsx. OrderExcelUploadBase reads the chosen file into a DataTable, opens
 * BeatMysql on Conn and hands both to the subclass's Upload, whose result text is shown. The two
 * subclasses store cost rules or custom replace rules, counting each row as stored or failed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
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
    /// 목록(IPrintable 부모)의 선택한/전체 자료를 EXCEL(xlsx) 로 내려받는 창.
    /// 머리글은 테이블(tablaNm) 의 필드 이름(TableDefine; 없으면 필드 그대로), 시트 이름은 sheetNm.
    /// </summary>
    public class MakeServerExcelForm : Form
    {
        /// <summary>
        /// Must implement IPrintable; otherwise the cast in downBT_Click throws, and the error is
        /// shown in the failure message box.
        /// </summary>
        private Control parent;
        public string sheetNm = "Sheet1";
        public string tablaNm = "";
        public RadioButton RDSel1;
        public RadioButton RDSel2;
        private CheckBox openCK;
        private Button downBT, closeBT;

        public MakeServerExcelForm(Control parent)
        {
            this.parent = parent;
            InitializeComponent();
            // RDSel1.Checked is passed to GetSQLByGrid, so by default the first option (the
            // selected-rows label) is exported.
            RDSel1.Checked = true;
        }

        /// <summary>
        /// 표를 xlsx 한 시트로 쓴다. 머리글은 tableName 의 필드 이름.
        /// </summary>
        public static void WriteTable(DataTable table, string tableName, string sheetName, string fileName)
        {
            IWorkbook wb = new XSSFWorkbook();
            // A null or empty sheet name falls back to "Sheet1".
            ISheet sheet = wb.CreateSheet(string.IsNullOrEmpty(sheetName) ? "Sheet1" : sheetName);
            var header = sheet.CreateRow(0);
            for (int c = 0; c < table.Columns.Count; c++)
            {
                string name = table.Columns[c].ColumnName;
                string title = "";
                // Lookup errors are ignored; the raw column name is used when the title is empty
                // or equals TableDefine.NoNameDefault.
                try { title = EMP.Ext.TableDefine.Instance.GetName(tableName, name); } catch { }
                header.CreateCell(c).SetCellValue(string.IsNullOrEmpty(title) || title == EMP.Ext.TableDefine.NoNameDefault ? name : title);
            }
            // Data rows start at index 1 because row 0 holds the headers.
            int r = 1;
            foreach (DataRow row in table.Rows)
            {
                var xr = sheet.CreateRow(r++);
                for (int c = 0; c < table.Columns.Count; c++)
                {
                    object v = row[c];
                    var cell = xr.CreateCell(c);
                    // Listed integer and decimal types are written as doubles so Excel treats them
                    // as numbers; float, byte and ushort take the string branch, and decimals with
                    // more than about 15 significant digits lose precision.
                    if (v is int || v is long || v is double || v is decimal || v is short || v is uint || v is ulong)
                        cell.SetCellValue(Convert.ToDouble(v));
                    else if (v is MySql.Data.Types.MySqlDateTime)
                        cell.SetCellValue(((MySql.Data.Types.MySqlDateTime)v).IsValidDateTime ? ((MySql.Data.Types.MySqlDateTime)v).GetDateTime().ToString("yyyy-MM-dd HH:mm:ss") : "");
                    else
                        cell.SetCellValue(Convert.ToString(v));
                }
            }
            // FileMode.Create overwrites an existing file with the same name.
            using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                wb.Write(fs);
            }
        }

        private void downBT_Click(object sender, EventArgs e)
        {
            try
            {
                // The SQL is built before the save dialog opens, so a cast or SQL-building error
                // appears even if the user would have cancelled.
                string sql = ((IPrintable)parent).GetSQLByGrid(RDSel1.Checked);
                // For example, sheetNm "Sheet1" suggests "Sheet1_" followed by the current
                // yyyyMMddHHmm and ".xlsx".
                using (var dlg = new SaveFileDialog() { Filter = "EXCEL 파일|*.xlsx", FileName = string.Format("{0}_{1}.xlsx", sheetNm, DateTime.Now.ToString("yyyyMMddHHmm")) })
                {
                    if (dlg.ShowDialog(this) != DialogResult.OK) return;
                    // 주소록(contacts)은 상품DB에 있다
                    using (var m = new BeatMysql(tablaNm == AppData.TB_Contacts ? AppData.User.UserConnProd : AppData.User.UserConn, AppData.ShowServerError))
                    using (var ds = m.GetDataSet(sql, string.IsNullOrEmpty(tablaNm) ? "data" : tablaNm))
                    {
                        // Only the first table of the result set is written; it is named tablaNm,
                        // or "data" when tablaNm is empty.
                        WriteTable(ds.Tables[0], tablaNm, sheetNm, dlg.FileName);
                    }
                    if (openCK.Checked)
                    {
                        // A failure to open the file is ignored, and the saved message still
                        // appears.
                        try { Process.Start(new ProcessStartInfo(dlg.FileName) { UseShellExecute = true }); } catch { }
                    }
                    MessageBox.Show("저장되었습니다.", "내려받기 완료");
                    // Reached only on success; on an error the form stays open for another
                    // attempt.
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("EXCEL 저장 중 오류가 발생했습니다.\n" + ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.RDSel1 = new RadioButton() { Text = "선택한자료 (0)건", Left = 15, Top = 12, Width = 250 };
            this.RDSel2 = new RadioButton() { Text = "전체자료 (0)건", Left = 15, Top = 36, Width = 250 };
            this.openCK = new CheckBox() { Text = "저장 후 열기", Left = 15, Top = 62, Width = 150 };
            this.downBT = new Button() { Text = "EXCEL 저장", Left = 110, Top = 90, Width = 78 };
            this.closeBT = new Button() { Text = "닫기", Left = 192, Top = 90, Width = 78, DialogResult = DialogResult.Cancel };
            this.downBT.Click += downBT_Click;
            this.ClientSize = new Size(285, 126);
            this.Controls.AddRange(new Control[] { RDSel1, RDSel2, openCK, downBT, closeBT });
            this.CancelButton = closeBT;
            this.Font = new Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.Text = "EXCEL 내려받기";
        }
    }

    /// <summary>
    /// EXCEL 파일 한 개를 골라 첫 시트를 표로 읽어 주는 작은 올리기 창의 바탕 (머리글은 첫 줄).
    /// </summary>
    public abstract class OrderExcelUploadBase : Form
    {
        private TextBox fileText;
        private Button findBT;
        protected Button uploadBT;
        private Button closeBT;
        protected Label resultLabel;
        protected ProgressBar progressBar1;

        /// <summary>
        /// The help text fills resultLabel until an upload replaces it with the result.
        /// </summary>
        protected OrderExcelUploadBase(string title, string help)
        {
            InitializeComponent();
            this.Text = title;
            resultLabel.Text = help;
        }

        /// <summary>
        /// 읽은 표를 저장하고 결과 글을 돌려준다
        /// </summary>
        protected abstract string Upload(BeatMysql m, DataTable table);

        /// <summary>
        /// 올릴 DB (주문DB; 커스텀 정리 규칙은 그 화면처럼 상품DB)
        /// </summary>
        protected virtual string Conn { get { return AppData.User.UserConn; } }

        private void findBT_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog() { Filter = "EXCEL/CSV 파일|*.xls;*.xlsx;*.csv" })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK) fileText.Text = dlg.FileName;
            }
        }

        private void uploadBT_Click(object sender, EventArgs e)
        {
            // Without a chosen file, no database connection is opened.
            if (string.IsNullOrEmpty(fileText.Text)) { MessageBox.Show("올릴 파일을 선택하십시오."); return; }
            try
            {
                uploadBT.Enabled = false;
                // The file is read before the connection opens, so an unreadable file fails
                // without touching the database.
                var table = EMP.Common.TabOrderDetailFileWindow.ReadTable(fileText.Text);
                using (var m = new BeatMysql(Conn, AppData.ShowServerError))
                {
                    string result = Upload(m, table);
                    resultLabel.Text = result;
                    MessageBox.Show(result, "올리기 완료");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("올리기 중 오류가 발생했습니다.\n" + ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Re-enables the button whether the upload succeeded or threw.
                uploadBT.Enabled = true;
            }
        }

        /// <summary>
        /// Tries the names in order and trims the first matching column's value; for example,
        /// Cell(r, "원가", "wprice1") reads "원가" if that header exists. If no name matches, it
        /// returns "".
        /// </summary>
        protected static string Cell(DataRow row, params string[] names)
        {
            foreach (var n in names)
                if (row.Table.Columns.Contains(n)) return Convert.ToString(row[n]).Trim();
            return "";
        }

        private void InitializeComponent()
        {
            this.fileText = new TextBox() { Left = 12, Top = 14, Width = 320, ReadOnly = true };
            this.findBT = new Button() { Text = "찾기", Left = 338, Top = 12, Width = 60 };
            this.resultLabel = new Label() { Left = 12, Top = 44, Width = 386, Height = 48 };
            this.progressBar1 = new ProgressBar() { Left = 12, Top = 96, Width = 386, Height = 14 };
            this.uploadBT = new Button() { Text = "올리기", Left = 238, Top = 118, Width = 78 };
            this.closeBT = new Button() { Text = "닫기", Left = 320, Top = 118, Width = 78, DialogResult = DialogResult.Cancel };
            this.findBT.Click += findBT_Click;
            this.uploadBT.Click += uploadBT_Click;
            this.ClientSize = new Size(412, 154);
            this.Controls.AddRange(new Control[] { fileText, findBT, resultLabel, progressBar1, uploadBT, closeBT });
            this.CancelButton = closeBT;
            this.Font = new Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = this.MaximizeBox = false;
            this.ShowInTaskbar = false;
        }
    }

    /// <summary>
    /// 원가 정리 규칙 EXCEL 올리기 (order_wprice1, 그 화면 TabOrderWprice1MatchForm 의 목록): 열은 사이트상품코드, 원가
    /// (TableDefine 의 이름, 또는 필드 이름 pcode/wprice1). 원가는 부른 창이 정한 쇼핑몰 계정(site_code, site_id) 에 들어가고,
    /// 이미 있는 상품코드는 원가를 고친다.
    /// </summary>
    public class TabOrderWprice1UploadForm : OrderExcelUploadBase
    {
        /// <summary>
        /// Set by the caller before the upload; every row is stored under this site_code and
        /// site_id pair.
        /// </summary>
        public string site_code = "";
        public string site_id = "";

        public TabOrderWprice1UploadForm()
            : base("원가 정리 규칙 EXCEL 올리기", "첫 줄 머리글: 사이트상품코드, 원가")
        {
        }

        protected override string Upload(BeatMysql m, DataTable table)
        {
            int ok = 0, fail = 0;
            // Math.Max keeps Maximum at 1 or more, so an empty table does not set a zero range.
            progressBar1.Maximum = Math.Max(1, table.Rows.Count);
            progressBar1.Value = 0;
            foreach (DataRow r in table.Rows)
            {
                // The TableDefine display name is tried first, then the raw field name "pcode".
                string pcode = Cell(r, EMP.Ext.TableDefine.Instance.GetName(AppData.TB_OrderWprice1, "pcode"), "pcode");
                long wprice1;
                // Commas are removed before parsing, so "12,000" becomes 12000; "12.5" or an empty
                // pcode counts as a failure.
                if (string.IsNullOrEmpty(pcode) || !long.TryParse(Cell(r, EMP.Ext.TableDefine.Instance.GetName(AppData.TB_OrderWprice1, "wprice1"), "wprice1").Replace(",", ""), out wprice1)) { fail++; continue; }
                // Upsert on the table's key: an existing code gets the new wid and wprice1, and a
                // positive DBQuery.Run result counts as success.
                if (DBQuery.Run(m, string.Format("insert into {0} (wid,site_code,site_id,pcode,wprice1) values (@wid,@site_code,@site_id,@pcode,@wprice1) on duplicate key update wid=@wid, wprice1=@wprice1", AppData.TB_OrderWprice1),
                    "@wid", AppData.User.UserID, "@site_code", site_code, "@site_id", site_id, "@pcode", pcode, "@wprice1", wprice1) > 0) ok++; else fail++;
                progressBar1.Value = Math.Min(progressBar1.Maximum, progressBar1.Value + 1);
            }
            // 규칙의 상품코드 수 (그 화면이 지울 때와 같이)
            DBQuery.Run(m, string.Format("update {0} set pcode_cnt=(select count(*) from {1} where site_code=@site_code and site_id=@site_id) where site_code=@site_code and site_id=@site_id and type='wprice1'", AppData.TB_OrderWprice, AppData.TB_OrderWprice1),
                "@site_code", site_code, "@site_id", site_id);
            // Every row lands in exactly one of ok or fail, so 10 rows might report 8 stored and 2
            // failed.
            return string.Format("결과 : {0}건중 {1}건 등록 / {2}건 실패", table.Rows.Count, ok, fail);
        }
    }

    /// <summary>
    /// 커스텀 정리 규칙 EXCEL 올리기 (user_replace): 열은 그 화면의 내려받기와 같은 TableDefine 의 이름
    /// (상품명/변경상품명/판매단가/무게/메모, DB번호) 또는 필드 이름.
    /// </summary>
    public class TabOrderCustomMatchUpload : OrderExcelUploadBase
    {
        public TabOrderCustomMatchUpload()
            : base("커스텀 정리 규칙 EXCEL 올리기", "첫 줄 머리글: 상품명, 변경상품명, 판매단가, 무게, 메모 (DB번호가 있으면 그 규칙을 고칩니다)")
        {
        }

        /// <summary>
        /// These rules are in the product database, not the order database used by the base class.
        /// </summary>
        protected override string Conn { get { return AppData.User.UserConnProd; } }

        protected override string Upload(BeatMysql m, DataTable table)
        {
            int ins = 0, upd = 0, fail = 0;
            progressBar1.Maximum = Math.Max(1, table.Rows.Count);
            progressBar1.Value = 0;
            foreach (DataRow r in table.Rows)
            {
                string src = Cell(r, EMP.Ext.TableDefine.GetUserReplaceName("src_word"), "src_word");
                // A row without a source word cannot form a rule and counts as a failure.
                if (string.IsNullOrEmpty(src)) { fail++; continue; }
                var dic = new Dictionary<string, string>()
                {
                    { "src_word", src },
                    { "dec_word", Cell(r, EMP.Ext.TableDefine.GetUserReplaceName("dec_word"), "dec_word") },
                    { "price", Cell(r, EMP.Ext.TableDefine.GetUserReplaceName("price"), "price").Replace(",", "") },
                    { "weight", Cell(r, EMP.Ext.TableDefine.GetUserReplaceName("weight"), "weight") },
                    { "memo", Cell(r, EMP.Ext.TableDefine.GetUserReplaceName("memo"), "memo") },
                };
                // An existing number updates that row; a missing or unknown number inserts a new
                // rule, and the number itself is not written.
                string number = Cell(r, EMP.Ext.TableDefine.GetUserReplaceName("number"), "number");
                if (!string.IsNullOrEmpty(number) && DBQuery.Count(m, string.Format("select count(*) from {0} where number=@pk", AppData.TB_UserReplace), "@pk", number) > 0)
                {
                    if (DBQuery.Update(m, AppData.TB_UserReplace, dic, "number=@pk", "@pk", number)) upd++; else fail++;
                }
                else
                {
                    // wdate and wid are added only on insert, so an update keeps the original
                    // author and date.
                    dic["wdate"] = "__FUNC__NOW()";
                    dic["wid"] = AppData.User.UserID;
                    if (m.Insert(AppData.TB_UserReplace, dic, false)) ins++; else fail++;
                }
                progressBar1.Value = Math.Min(progressBar1.Maximum, progressBar1.Value + 1);
            }
            // ins, upd and fail add up to the row count.
            return string.Format("결과 : {0}건중 {1}건 등록/{2}건 수정 ({3}건 실패)", table.Rows.Count, ins, upd, fail);
        }
    }
}
