/*
 * Lets a user pick an Excel file of contacts, copies or converts it to a temporary .xls, and on a
 * BackgroundWorker loads it into an off-screen C1FlexGrid, maps header cells to contact table
 * fields, checks each data row and inserts it through a lazily created BeatMysql connection. Each
 * row's outcome is written into an inserted result column, and the grid is saved as a result
 * workbook whose path goes into ResultFileName. Progress reports drive the progress bar. The
 * completion handler restores the controls, reports totals from TotalCount and FailedCount, and
 * enables the button that opens the result workbook.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using CommonLib;
using CommonData;
using C1.Win.C1FlexGrid;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace EMP
{
    public partial class ContactsExcelUpload : Form
    {
        BeatMysql _m = null;

        /// <summary>
        /// Creates the connection on first use and reuses it afterwards; if construction throws,
        /// the getter returns null, so the first member call on m then fails inside the row loop or
        /// getGroupCode.
        /// </summary>
        BeatMysql m
        {
            get
            {
                try
                {
                    if (_m == null)
                    {
                        _m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError);
                    }
                    return _m;
                }
                catch
                {

                }
                return null;
            }
        }

        /// <summary>
        /// Written by the worker thread during SaveContactsFromExcel and read by
        /// bg1_RunWorkerCompleted for the summary text and dialog.
        /// </summary>
        int TotalCount;
        int FailedCount;

        /// <summary>
        /// Path of the saved result workbook; empty or null means there is no result to show, which
        /// suppresses the completion dialog and the open action.
        /// </summary>
        public string ResultFileName = "";

        public ContactsExcelUpload()
        {
            InitializeComponent();

            progressBar1.Visible = false;
        }

        /// <summary>
        /// Only fills UploadFileName when the dialog returns OK, so cancelling keeps the previous
        /// path.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "지원하는 EXCEL 모두(*.xls;*.xlsx)|*.xls;*.xlsx;|EXCEL 97-2003 호환 형식 파일 (*.xls)|*.xls|EXCEL 2007 형식 파일 (*.xlsx)|*.xlsx";
            openFileDialog1.FilterIndex = 0;
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.FileName = "";
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                UploadFileName.Text = openFileDialog1.FileName;
            }
        }

        //업로드될 파일을 윈도우 프로그램과 연결하여 실행하기
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the selected file with whatever program the shell associates with it; a
                // missing file and a failed launch both show the same prompt to choose a file
                // first.
                if (File.Exists(UploadFileName.Text))
                {
                    new Process
                    {
                        StartInfo = { UseShellExecute = true, FileName = UploadFileName.Text }
                    }.Start();
                }
                else
                {
                    MessageBox.Show("[찾아보기..] 버튼을 이용하여 파일을 먼저 선택하십시오.");
                }
            }
            catch
            {
                MessageBox.Show("[찾아보기..] 버튼을 이용하여 파일을 먼저 선택하십시오.");
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AppData.OpenWeb(Program.a.buSample + "fenralix_emp_contacts_sample");
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// While the worker runs, the user must confirm; declining sets e.Cancel and keeps the form
        /// open, while confirming requests cancellation and lets the close continue.
        /// </summary>
        private void ContactsExcelUpload_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bg1.IsBusy)
            {
                if (!AppData.DoConfirm("EXCEL 업로드 작업중 입니다.\r\n지금 강제로 중단하면 작업중인 내용이 손실 될 수 있습니다.\r\n\r\n중단 하시겠습니까?"))
                {
                    e.Cancel = true;
                    return;
                }

                bg1.CancelAsync();
                return;
            }
        }

        private void Download_Click(object sender, EventArgs e)
        {
            try
            {
                // The existence check raises an exception so that the catch below shows its
                // message and the controls stay enabled.
                if (!File.Exists(UploadFileName.Text))
                {
                    throw new Exception("업로드 할 파일을 선택해 주십시오.");
                }

                // Locks the inputs and start and close buttons and swaps the status text for the
                // progress bar; bg1_RunWorkerCompleted reverses each of these.
                FormPanel.Enabled = false;
                ResultBT.Visible = false;
                StartBT.Enabled = false;
                Cancel.Enabled = false;

                progressBar1.Value = 0;
                progressBar1.Visible = true;
                ResultText.Visible = !progressBar1.Visible;

                this.bg1.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void bg1_DoWork(object sender, DoWorkEventArgs e)
        {
            string tempPath = CommonData.AppUtils.GetTempPath("excelup");

            DateTime DeleteFileDt = DateTime.Now;
            DeleteFileDt.Subtract(new TimeSpan(90, 0, 0, 0));
            try
            {
                // The name ends in the current time as ten digits (month, day, hour, minute,
                // second); the finally block deletes every exup_contacts_ file in the folder, so
                // the copy never outlives the run.
                string FName = tempPath + "exup_contacts_" + DeleteFileDt.ToString("MMddHHmmss") + ".xls";
                Directory.CreateDirectory(tempPath);
                // Only a path ending in the lower-case extension xlsx is converted to .xls through
                // BaseShop.ExcelSaveAs; any other file is copied byte for byte under the .xls
                // name.
                if (UploadFileName.Text.Split('.').Last().Equals("xlsx"))
                {
                    BaseShop.ExcelSaveAs(FName, UploadFileName.Text, false);
                }
                else
                {
                    File.Copy(UploadFileName.Text, FName);
                }
                SaveContactsFromExcel(FName);

                return;
            }
            catch (Exception ex)
            {
                // A non-null Result is how bg1_RunWorkerCompleted tells an error from success, so
                // every failure before or during SaveContactsFromExcel lands here as its message.
                e.Result = ex.Message;
            }
            finally
            {
                try
                {
                    string[] Files = Directory.GetFiles(tempPath, "exup_contacts_*.*");
                    foreach (string fnm in Files)
                    {
                        File.Delete(fnm);
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }

        void SaveContactsFromExcel(string FName)
        {
            using (C1.Win.C1FlexGrid.C1FlexGrid grid = new C1FlexGrid())
            {
                grid.Rows.Fixed = 0;
                grid.Cols.Fixed = 0;
                try
                {
                    // A first load with default flags is retried once with NoVirtualData; only
                    // when both fail is the user told which two formats are supported.
                    grid.LoadExcel(FName, C1.Win.C1FlexGrid.FileFlags.None);
                }
                catch (Exception ex)
                {
                    try
                    {
                        grid.LoadExcel(FName, C1.Win.C1FlexGrid.FileFlags.NoVirtualData);
                    }
                    catch (Exception ex2)
                    {
                        throw new Exception(
                            String.Format(
                                "엑셀파일을 인식할 수 없습니다.\r\n\r\n- Microsoft Excel 97/2003 호환양식 (*.xls) \r\n- Microsoft Excel 2007 양식 (*.xlsx) \r\n- 이상 2가지 포맷만 지원 가능 합니다.\r\n- {0} 에서 읽지 못하지만, EXCEL에서 해당 파일이 정상적으로 열리는 경우에는 \r\n  다른이름으로 저장 > Excel 97-2003 호환양식으로 다시 저장하여 업로드 하십시오.\r\n", Program.a.ss));
                    }
                }

                if (grid.Cols.Count < 2)
                {
                    throw new Exception("엑셀파일의 첫번째 줄의 셀이 최소 2개이상 존재해야 합니다.");
                }

                IEnumerable<Row> rows = grid.Rows.Cast<Row>().Where(o => o.Index > grid.Rows.Fixed - 1);

                // The header is the first row whose first cell is not blank after trimming, so
                // blank rows above it are skipped; if no such row exists, First throws and the run
                // ends as an error.
                Row HeaderRow = rows.Where(o => !String.IsNullOrEmpty(Convert.ToString(o[0]).Trim())).First(); // 첫번재 셀에 데이타가 들어 있는 셀

                for (int c = 0; c < grid.Cols.Count; c++)
                {
                    try
                    {
                        // Asterisks and all spaces are removed before the lookup, so a header such
                        // as "* Name " is looked up as "Name"; columns with no matching contact
                        // field are hidden, so they skip RTF conversion below.
                        string colName = Convert.ToString(grid[HeaderRow.Index, c]).Replace("*", "").Replace(" ", "").Trim();
                        string dbFN = Ext.TableDefine.Instance.GetNameR(AppData.TB_Contacts, colName, false);

                        if (!String.IsNullOrEmpty(dbFN))
                        {
                            grid.Cols[c].Name = dbFN;
                            grid.Cols[c].Visible = true;
                        }
                        else
                        {
                            grid.Cols[c].Visible = false;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
                try
                {
                    // Accessing the column fails when no header mapped to the name field, which
                    // turns into the user-facing missing-name error.
                    grid.Cols["name"].Name.ToString();

                }
                catch (Exception ex)
                {
                    throw new Exception("엑셀 파일의 첫번째 줄의 셀 중에 주소록 \"이름\" 필드가 존재하지 않습니다.");
                }


                // Inserting at the name column's index puts the result column directly before it
                // and shifts name one place right; the header row gets the same caption so the
                // saved workbook shows it.
                Column resultCol = grid.Cols.Insert(grid.Cols["name"].Index);
                resultCol.Name = "error";
                resultCol.Caption = "결과";
                resultCol.DataType = typeof(string);
                resultCol.Visible = true;
                resultCol.Width = 100;
                HeaderRow["error"] = "결과";

                //Title == Fields
                rows = grid.Rows.Cast<Row>().Where(o => o != null && o.Index > HeaderRow.Index);//Title Index 이후로 업데이터 대상임

                try
                {
                    // grid로 가져오면서 rtf 파일의 경우 text로 전환합니다.
                    grid.Cols.Cast<Column>().Where(col => col.Visible).ToList()
                        .ForEach(col =>
                        {
                            // Each cell in a visible column that holds RTF is replaced by its
                            // plain text, so the checks below see text rather than markup.
                            rows.ToList().ForEach(row =>
                            {
                                row[col.Index] = getRTFToText(row[col.Index]);
                            });
                        });
                }
                catch
                {
                }

                // The "MAX" tag makes bg1_ProgressChanged set Maximum to the row count instead of
                // Value; with zero rows the following Value of 1 exceeds Maximum and is swallowed
                // there.
                bg1.ReportProgress(rows.Count(), "MAX");
                bg1.ReportProgress(1, "");
                int p = 0;

                this.TotalCount = rows.Count();
                this.FailedCount = 0;
                bool secret = false;

                foreach (Row row in rows)
                {
                    try
                    {
                        // Cancellation is raised inside the per-row try, so every remaining row is
                        // marked with the cancel message and counted in FailedCount while the loop
                        // runs to its end.
                        if (bg1.CancellationPending)
                        {
                            throw new Exception("사용자 작업취소");
                        }
                        if (String.IsNullOrEmpty(G(row, "name")))
                        {
                            throw new Exception("이름은 필수로 작성하셔야 합니다.");
                        }
                        if (String.IsNullOrEmpty(G(row, "tel")) && String.IsNullOrEmpty(G(row, "email")))
                        {
                            throw new Exception("전화번호나 이메일 둘중 한가지는 필수로 작성하셔야 합니다.");
                        }
                        // The pattern matches any character other than a digit or hyphen, so
                        // "010-1234-5678" passes while "010 1234" fails on the space.
                        if(!String.IsNullOrEmpty(G(row, "tel")) && Regex.IsMatch(G(row, "tel"), "[^0-9-]"))
                        {
                            throw new Exception("핸드폰번호는 숫자만 입력 가능합니다.");
                        }
                        if (!String.IsNullOrEmpty(G(row, "fax")) && Regex.IsMatch(G(row, "fax"), "[^0-9-]"))
                        {
                            throw new Exception("팩스번호는 숫자만 입력 가능합니다.");
                        }
                        // Only "Y", in any case, leaves the secret field empty; any other value,
                        // blank included, stores the current user's ID there.
                        if(G(row, "secret").ToUpper() == "Y")
                        {
                            secret = false;
                        }
                        else
                        {
                            secret = true;
                        }

                        Dictionary<string, string> d = new Dictionary<string, string>();
                        d["secret"] = secret ? AppData.User.UserID : "";
                        d["wid"] = AppData.User.UserID;
                        // "name" is read directly by column name, while the other fields go
                        // through G, so a sheet without a "tel" or "email" column gives an empty
                        // value for it.
                        d["name"] = Convert.ToString(row["name"]);
                        d["tel"] = G(row, "tel");
                        d["fax"] = G(row, "fax");
                        d["email"] = G(row, "email");
                        d["memo"] = G(row, "memo");
                        // An unknown or failing group name gives an empty code, and the contact is
                        // then inserted without a group link.
                        string catNum = !String.IsNullOrEmpty(G(row, "tid")) ? getGroupCode(G(row, "tid")) : "";
                        if (m.Insert(AppData.TB_Contacts, d))
                        {
                            row["error"] = "신규등록 완료";
                            if (!String.IsNullOrEmpty(catNum))
                            {
                                Dictionary<string, string> d2 = new Dictionary<string, string>();
                                // MysqlInsertID is read straight after the contact insert, so the
                                // match row links the new contact's ID to the group code; the
                                // match insert's own result is not checked.
                                d2["pnum"] = Convert.ToString(m.MysqlInsertID());
                                d2["cnum"] = catNum;
                                d2["wid"] = AppData.User.UserID;
                                m.Insert(AppData.TB_ContactsMatch, d2);
                            }
                        }
                        else
                        {
                            row["error"] = "신규등록 실패";
                        }
                        // p only advances for rows that reach this point, so rows that throw do
                        // not move the progress bar.
                        p++;
                        bg1.ReportProgress(p, "");
                    }
                    catch (Exception ex)
                    {
                        row["error"] = String.Format("[실패] {0}", ex.Message);
                        FailedCount++;
                    }
                }

                string FName2 = CommonData.AppUtils.GetTempFileName("xls");
                // Saved with column names and unformatted values, giving the uploaded sheet plus
                // the result column; the path is kept only if the file actually exists afterwards.
                grid.SaveExcel(FName2, C1.Win.C1FlexGrid.FileFlags.ColumnNames | C1.Win.C1FlexGrid.FileFlags.UnFormatted);
                if (File.Exists(FName2))
                {
                    ResultFileName = FName2;
                }
                else
                {
                    ResultFileName = null;
                }
            }
        }

        /// <summary>
        /// Looks up the group number whose name equals tid for the current user; both values pass
        /// through MySqlHelper.EscapeString before being placed in the query, and any exception
        /// yields an empty string.
        /// </summary>
        string getGroupCode(string tid)
        {
            try
            {
                return m.SelectFieldQuery(string.Format("select number from {0} where cname='{1}' and wid='{2}'", AppData.TB_ContactsCate, MySql.Data.MySqlClient.MySqlHelper.EscapeString(tid ?? ""), MySql.Data.MySqlClient.MySqlHelper.EscapeString(AppData.User.UserID ?? "")));
            }
            catch (Exception ex)
            {
                return "";
            }

        }

        /// <summary>
        /// Returns "" when the column is absent, the cell is null or reading fails, so callers can
        /// test a field with IsNullOrEmpty whatever the sheet's layout.
        /// </summary>
        string G(Row row, string key)
        {
            try
            {
                if (!row.Grid.Cols.Contains(key))
                {
                    return "";
                }
                else if (row[key] == null)
                {
                    return "";
                }
                return row[key].ToString();
            }
            catch
            {
                return "";
            }
        }

        private void bg1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // A "MAX" report carries the new Maximum in ProgressPercentage rather than a progress
            // value.
            if (e.UserState as string == "MAX")
            {
                progressBar1.Minimum = 0;
                progressBar1.Maximum = e.ProgressPercentage;
                return;
            }

            try
            {
                // Setting a value outside Minimum to Maximum throws, which is caught here so a
                // stray report cannot stop the upload.
                progressBar1.Value = e.ProgressPercentage;
            }
            catch (Exception ex)
            {
            }
        }

        private void bg1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                ResultBT.Visible = true;
                ResultText.Text = String.Format("작업 중 취소");
            }
            else if (e.Result != null)
            {
                MessageBox.Show(Convert.ToString(e.Result), "작업중 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ResultBT.Visible = false;
                ResultText.Text = "오류";
                ResultFileName = "";
            }
            else if (!String.IsNullOrEmpty(ResultFileName))
            {
                ResultBT.Enabled = true;
                ResultBT.Visible = true;
                ResultText.Text = String.Format("완료 (총 {0:N0}건 중 오류{1:N0}건)", TotalCount, FailedCount);
            }
            // Runs for every outcome, returning the controls to the state they had before
            // Download_Click.
            progressBar1.Maximum = 100;
            progressBar1.Value = 100;
            progressBar1.Visible = false;
            ResultText.Visible = !progressBar1.Visible;
            FormPanel.Enabled = true;
            StartBT.Enabled = true;
            Cancel.Enabled = true;

            if (!String.IsNullOrEmpty(ResultFileName))
            {
                // Successes are derived as TotalCount minus FailedCount, e.g. 10 rows with 3
                // failures reports 7.
                MessageBox.Show(String.Format("작업 결과 알림\r\n\r\n총 {0:N0}건 중\r\n\r\n* 성공/취소: {1:N0}건\r\n* 오류: {2:N0}건\r\n\r\n[결과EXCEL]버튼을 클릭하시면 상세한 내역을 볼 수 있습니다.", TotalCount, (TotalCount - FailedCount), FailedCount), "작업 완료", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void ResultBT_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the result workbook with its associated program after an explanation
                // dialog; a missing file does nothing and launch errors are swallowed.
                if (File.Exists(ResultFileName))
                {
                    MessageBox.Show("결과EXCEL파일은, 업로드하신 원본 EXCEL 파일을 처리한 후 그 결과에 따라 A열에 각 성공/실패 여부가 추가됩니다.\r\n\r\n1. A열을 참고하여 오류 사항을 수정하거나 삭제하십시오.\r\n2. 편집이 종료된 EXCEL 파일을 다른이름으로 저장 하십시오.\r\n3. 저장된 파일을 다시 선택하여 업로드 하여 확인 합니다.\r\n\r\n확인을 누르면 결과 EXCEL 파일을 엽니다.\r\n", "확인", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    new Process
                    {
                        StartInfo = { UseShellExecute = true, FileName = ResultFileName }
                    }.Start();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// One RichTextBox is kept for the form's lifetime and reused for every RTF conversion.
        /// </summary>
        System.Windows.Forms.RichTextBox _rtf = new RichTextBox();

        private string getRTFToText(object rtfStr)
        {
            string str = Convert.ToString(rtfStr);
            try
            {
                // Only strings starting with {\rtf are parsed; each newline becomes a backslash
                // followed by a newline, which RTF reads as a line break, and unparseable text is
                // returned unchanged.
                if (str.StartsWith(@"{\rtf"))
                {
                    _rtf.Rtf = str.Replace("\n", "\\\n");
                    str = _rtf.Text;
                }
            }
            catch (Exception ex)
            {
            }
            return str;
        }

        private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AppData.OpenWeb(Program.a.buHelpWeb + "/help_preview.html?solution=EMP&no=102");
        }
    }
}
