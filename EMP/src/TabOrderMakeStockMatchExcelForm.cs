/*
 * Exports the rows selected in (or all rows of) the parent grid's query, joined to the stock
 * table, as an Excel-readable HTML file. Download_Click asks for a save path and locks the UI
 * through ReadyStart, then starts bg1. bg1_DoWork queries the database, builds a grid and an HTML
 * table, and writes the file to SaveFileName while reporting progress. bg1_RunWorkerCompleted then
 * shows the error or calls CompleteDownload, which reveals the buttons for opening the folder,
 * opening the file or emailing it; those all read the SaveFileName set earlier.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

using EMP.Properties;
using EMP.Ext;
using CommonLib;
using CommonData;
using C1.Win.C1FlexGrid;


namespace EMP
{
    public partial class TabOrderMakeStockMatchExcelForm : Form
    {
        /// <summary>
        /// Must implement IPrintable, because bg1_DoWork casts it to fetch the source SQL.
        /// </summary>
        Control parent; 
        BeatMysql _m = null;
        /// <summary>
        /// Used in the default file name, the fallback file name and the email subject and body.
        /// </summary>
        public string sheetNm = "매칭규칙관리";

        /// <summary>
        /// Lazily created connection; if construction throws, the getter returns null and a later
        /// read tries again.
        /// </summary>
        BeatMysql m 
        { 
            get 
            {
                try
                {
                    if(_m == null) 
                        _m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError);
                    return _m;
                }
                catch
                {
                }
                return null;
            }
        }      
        /// <summary>
        /// Set by Download_Click and then read by the worker, OpenFolder_Click, OpenFile_Click and
        /// EmailBT_Click.
        /// </summary>
        public string SaveFileName { get; set; }

        public TabOrderMakeStockMatchExcelForm(Control parent)
        {
            this.parent = parent;
            InitializeComponent();
            progressBar1.Visible = false;
        }

        private void Download_Click(object sender, EventArgs e)
        {
            string extension = "xls";

            string sheetName = sheetNm;

            ///저장
            SaveFileName = string.Format("{0}_{3}_{1}.{2}", DateTime.Now.ToString("yyyy-MM-dd"), sheetName, extension, Program.a.ss);
            SaveFileName = SaveFileName.Replace(' ', '_');
            SaveFileName = SaveFileName.Replace('/', '_');

            // Falls back to "xls" only when the extension is empty.
            extension = extension != "" ? extension : "xls";
            using (var sfd = new SaveFileDialog() { ShowHelp = false, AddExtension = true, Filter = $"*.{extension}|*.{extension}" })
            {
                try
                {
                    sfd.FileName = SaveFileName;
                }
                catch (Exception)
                {
                    // If assigning the built name throws, a simpler name from the date, extension
                    // and sheetNm is offered instead.
                    sfd.FileName = string.Format("{0}_EMP({2}).{1}", DateTime.Now.ToString("yyyy-MM-dd"), extension, sheetNm);
                }
                // Leaving the dialog returns before the UI is locked or the worker started.
                if (sfd.ShowDialog(this) != DialogResult.OK) return;

                SaveFileName = sfd.FileName;
            }

            // ReadyStart must run before RunWorkerAsync so the options and buttons are disabled
            // while the worker reads them.
            ReadyStart();
            bg1.RunWorkerAsync(new object[] {
                sheetName,
            }); 
        }

        private void bg1_DoWork(object sender, DoWorkEventArgs e)
        {
            string query = ""; // query 문
            string target_sql = "";

            var args = (object[])e.Argument;
            string sheetName = string.Format("{0}", args[0]);
            var dt = new DataTable();
            string table = "";
            string header = "";

            // RDSel1.Checked chooses between the SQL for the selected rows and the SQL for all
            // rows; the returned SQL becomes the subquery aliased "a".
            target_sql = ((IPrintable)this.parent).GetSQLByGrid(this.RDSel1.Checked);

            query = @"SELECT {0} FROM ({1}) as a INNER JOIN {2} as b on a.number = b.inv_pk";
            table = "a.master_code as order_master_code, a.site_code, a.site_id, a.opt_name, \r\n                       b.master_code as prod_master_code, b.sku_code, b.opt, b.stock";
            query = string.Format(query, table, target_sql, AppData.TB_ShopOptInvenSub);

            // This local shadows the m property and is disposed when the block ends.
            using (var m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError))
            {
                dt = new DataTable();
                var ds = m.GetDataSet(query, AppData.TB_ShopOptInven);

                var grid = new C1.Win.C1FlexGrid.C1FlexGrid();
                grid.Cols.Count = 0;
                grid.Cols.Fixed = 0; // 왼쪽에서부터 시작하게

                grid.Rows.Count = 1; // 해더를 위해 처음 행은 건너뜀
                grid.Rows.Fixed = 1; // 헤더행 미리 만듬

                DataTable tempDt = new DataTable();

                // Columns are added without a type and each value is stored via ToString, so every
                // column, including stock, holds strings.
                tempDt.Columns.Add("order_master_code");
                tempDt.Columns.Add("site_code");
                tempDt.Columns.Add("site_id");
                tempDt.Columns.Add("opt_name");
                tempDt.Columns.Add("prod_master_code");
                tempDt.Columns.Add("sku_code");
                tempDt.Columns.Add("opt");
                tempDt.Columns.Add("stock");

                foreach (DataRow item in ds.Tables[AppData.TB_ShopOptInven].Rows)
                {
                    DataRow addRow = tempDt.NewRow();
                    addRow["order_master_code"] = item["order_master_code"].ToString();
                    addRow["site_code"] = item["site_code"].ToString();
                    addRow["site_id"] = item["site_id"].ToString();
                    addRow["opt_name"] = item["opt_name"].ToString();
                    addRow["prod_master_code"] = item["prod_master_code"].ToString();
                    addRow["sku_code"] = item["sku_code"].ToString();
                    addRow["opt"] = item["opt"].ToString();
                    addRow["stock"] = item["stock"].ToString();

                    tempDt.Rows.Add(addRow);

                }

                bg1.ReportProgress(30);

                tempDt.AcceptChanges();
                dt = tempDt.Copy();
                tempDt.Dispose();

                bg1.ReportProgress(50);


                // Only columns whose TableDefine.GetOrderStockMatch caption differs from
                // NoNameDefault become grid columns and header cells. The grid column name keeps
                // the DataTable name so rows can be read back by o.Name.
                foreach (DataColumn column in dt.Columns)
                {
                    string str = TableDefine.GetOrderStockMatch(column.ColumnName);
                    if (!str.Equals(TableDefine.NoNameDefault))
                    {
                        var colNum = grid.Cols.Count++;
                        var col = grid.Cols[colNum];
                        col.Name = column.ColumnName;
                        col.Caption = str;
                        col.DataType = column.DataType;
                        col.Visible = true;
                        col.Width = 100;
                        grid.SetData(0, colNum, str);
                        header += string.Format("<td>{0}</td>", str);
                    }
                }

                grid.Refresh();

                bg1.ReportProgress(70);


                StringBuilder sb = new StringBuilder();
                // The top header row groups the first four cells as order information and the last
                // four as matched product information.
                sb.Append("<html> "
                        + "<head> "
                        + "<meta http-equiv=Content-Type content='text/html; charset=utf-8'> "
                        + "<meta http-equiv=Cache-Control content=No-Cache>"
                        + "<meta http-equiv=Pragma	content=No-Cache>"
                        + "</head> "
                        + "<body>"
                        + "<table border=1>"
                + "<tbody align=center>"
                + "<tr bgcolor='#D8D8D8' align='center'>"
                + "<td colspan=4>주문정보</td>"
                + "<td colspan=4>매칭 상품 정보</td>"
                + "</tr>");
                sb.AppendFormat("<tr bgcolor='#C7C7C7'>{0}</tr>", header);

                foreach (DataRow row in dt.Rows)
                {
                    // Throwing ends the work with an error, so bg1_RunWorkerCompleted shows this
                    // message and skips CompleteDownload.
                    if (bg1.CancellationPending)
                    {
                        e.Cancel = true;
                        throw new Exception("작업이 사용자 취소로 인해 중단되었습니다.");
                    }

                    var rowNum = grid.Rows.Count++;
                    grid.Rows[rowNum].HeightDisplay = 20;
                    grid.Cols.Cast<Column>().ToList().ForEach(o =>
                    {
                        grid.SetData(rowNum, o.Index, row[o.Name]);
                    });
                    // Data rows are written to the HTML only when at least one column got a
                    // header.
                    if (header.ToString() != "")
                    {
                        var grid_html = new StringBuilder();
                        grid_html.Append("<tr>");
                        grid.Cols.Cast<Column>().ToList().ForEach(o =>
                        {
                            // mso-number-format:\@ makes Excel treat each cell as text, so codes
                            // keep leading zeros and are not turned into numbers.
                            grid_html.AppendFormat("<td style='mso-number-format:\\@'>{0}</td>", row[o.Name]);
                        });
                        grid_html.Append("</tr>");

                        sb.Append(grid_html);
                    }
                }

                sb.Append("</table></html>");

                // The HTML is saved with an .xls extension so Excel opens it; the meta tag
                // declares UTF-8 to match the text written.
                string fullPath = AppUtils.GetTempFileName("xls");
                File.WriteAllText(fullPath, sb.ToString());

                // Deleting first lets File.Copy replace a file the user chose to overwrite;
                // File.Delete does not fail when the file is absent.
                File.Delete(SaveFileName);
                File.Copy(fullPath, SaveFileName);
                File.Delete(fullPath);

                bg1.ReportProgress(90);
            }
        }

        void CompleteDownload()
        {
            // Fills the bar to 100 after the worker's last report of 90.
            progressBar1.Value = 100;
            progressBar1.Visible = false;

            FormPanel.Enabled = true;

            // Download stays disabled, so a second export needs the form reopened.
            Download.Enabled = false;
            Cancel.Enabled = true;

            OpenFolder.Visible = true;
            OpenFile.Visible = true;
            EmailBT.Visible = true;
        }

        void ReadyStart()
        {
            FormPanel.Enabled = false;

            Download.Enabled = false;
            OpenFolder.Visible = false;
            OpenFile.Visible = false;
            // Cancel is the dialog's close button, so disabling it blocks closing through it while
            // the worker runs.
            Cancel.Enabled = false;

            progressBar1.Value = 0;
            progressBar1.Visible = true;

            EmailBT.Visible = false;
        }

        private void OpenFolder_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the directory that contains the saved file in Explorer; failures are
                // swallowed.
                string fullPath = Directory.GetParent(SaveFileName).FullName;

                string winDir = Environment.GetEnvironmentVariable("WINDIR");
                new System.Diagnostics.Process()
                {
                    StartInfo = { FileName = winDir + "\\explorer.exe", Arguments = fullPath }
                }.Start();
            }
            catch (Exception)
            {
                // ignored
            }
        }

        private void OpenFile_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process pro = new System.Diagnostics.Process();
                // Shell execution opens the file with whatever program is associated with .xls.
                pro.StartInfo.UseShellExecute = true;
                pro.StartInfo.FileName = SaveFileName;
                pro.Start();
            }
            catch (Exception)
            {
                // ignored
            }
        }

        private void bg1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
        }

        private void bg1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On error or user cancellation the buttons stay hidden and the progress bar stays as
            // it was.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            CompleteDownload();
        }

        private void TabOSExcelForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While the worker is busy, confirming requests cancellation and lets the close go
            // ahead; declining keeps the form open.
            if (bg1.IsBusy)
            {
                if (AppData.DoConfirm("EXCEL 다운로드 작업중 입니다.\r\n" +
                            "지금 강제로 중단하면 작업중인 내용이 손실 될 수 있습니다.\r\n\r\n" +
                            "중단 하시겠습니까?"))
                {
                    bg1.CancelAsync();
                }
                else
                    e.Cancel = true;
            }
        }

        private void EmailBT_Click(object sender, EventArgs e)
        {
            // The subject and body carry the sheet name and the saved file's name, and the saved
            // file is passed as the attachment path.
            using (var form = new SendEmailForm(null, string.Format("{1} 데이터 ({0})", Path.GetFileName(SaveFileName), sheetNm),
                                    string.Format("{1} 데이터 보냅니다. - {0}", Path.GetFileName(SaveFileName), sheetNm), SaveFileName, null))
            {
                form.ShowDialog(this);
            }
        }
    }
}
