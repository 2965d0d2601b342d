/*
 * Exports the rows of the calling order grid to a spreadsheet file and can then move those orders
 * to the 송장출력 state. The form list is filled from two sources: local forms read from the database,
 * and server forms appended with keys of 10000 plus their index in AppData.User.ServerExcelList.
 * Download_Click picks MakeExcelLocal, MakeExcelLocalM1937 or MakeExcelOMP from that key. Each of
 * these sets SaveFileName and PackingOutPutQuery, which the follow-up buttons for folder, file,
 * packing list and email then read. ReadyStart locks the dialog before the work starts, and
 * CompleteDownload sets the final state of the controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Yogesh.ExcelXml;
using System.Windows.Forms;

namespace EMP
{
    public partial class TabOrderExcelForm : Form
    {
        /// <summary>
        /// The control that opened the dialog. Its Name is checked in the constructor, and
        /// Download_Click casts it to IPrintable or IPrintableOrderStock to get the grid SQL.
        /// </summary>
        Control parent;
        CommonLib.BeatMysql _m;
        /// <summary>
        /// Creates the connection lazily on first access and caches it in _m. If construction
        /// throws, the getter returns null, so a caller's next member call fails inside that
        /// caller's own try block.
        /// </summary>
        CommonLib.BeatMysql m
        {
            get
            {
                try
                {
                    if (_m == null) _m = new CommonLib.BeatMysql(AppData.User.UserConn, new CommonLib.BeatMysql.MysqlErrorAlert(AppData.ShowServerError));
                    return _m;
                }
                catch { }
                return null;
            }
        }
        /// <summary>
        /// Table of locally defined forms. LoadFormList and DeleteExcelForm work on it, and
        /// ShowList binds the DataTable of the same name.
        /// </summary>
        string FormTableName = AppData.TB_ExcelForm;
        /// <summary>
        /// Output folder: the Personal folder, then the Program.a.ss value, then 주문EXCEL, then
        /// today's date as yyyyMMdd. The value is fixed when the dialog is created, and each Make
        /// method creates the folder if it is absent.
        /// </summary>
        string defaultMyDocumentPath = string.Format("{0}\\{2}\\주문EXCEL\\{1}", Environment.GetFolderPath(Environment.SpecialFolder.Personal), DateTime.Now.ToString("yyyyMMdd"), Program.a.ss);
        /// <summary>
        /// Full path of the last exported file. The Make methods set it; OpenFile_Click,
        /// OpenFolder_Click and EmailBT_Click read it.
        /// </summary>
        public string SaveFileName { get; set; }
        /// <summary>
        /// Stays empty until a download builds it through GetPackingOuputSQL. PackingBT_Click
        /// refuses to open the packing form while it is empty.
        /// </summary>
        string PackingOutPutQuery = "";
        /// <summary>
        /// Position of the saved form in the list, not its form number. LoadFormList sets it and
        /// ShowList uses it when nothing is selected yet.
        /// </summary>
        int selectExcelNum = 0;

        /// <summary>
        /// The constructor defaults both option boxes to checked. It hides gchk2 for user level
        /// 거래처. For a parent named tabPayBackOrderGrid1 it turns bundling off and hides gchk2.
        /// LoadFormList then starts a background load that may overwrite these checkbox values from
        /// the INI.
        /// </summary>
        public TabOrderExcelForm(Control parent)
        {

            try
            {
                this.parent = parent;

                InitializeComponent();


                gchk.Checked = true;
                gchk2.Checked = true;
                if (AppData.User.AMPUserLevel == "거래처") gchk2.Visible = false;
                // This check runs after the user-level check, so it can only turn options further
                // off.
                if(parent.Name == "tabPayBackOrderGrid1")
                {
                    gchk.Checked = false;
                    gchk2.Visible = false;
                }
                progressBar1.Visible = false;
                LoadFormList();
            }
            catch { }
        }

        /// <summary>
        /// Reads the local forms synchronously on the calling thread, excluding the subject 'base'.
        /// Then, on a separate thread, it fetches the server forms, appends them, restores the
        /// saved selection from the INI and hands the DataSet to ShowList.
        /// </summary>
        void LoadFormList()
        {
            try
            {
                // The columns are aliased to value and name, and the table is named FormTableName,
                // because later code indexes both by those names.
                var ds = m.GetDataSet($@"select number as value,subject as name from {FormTableName} where subject!='base' order by number", FormTableName);

                Thread t = new Thread(() =>
                {
                    try
                    {
                        try
                        {
                            //엑셀 양식 가져오기
                            using (var ws = new emp_omp.kr.co.fenralix.amp.EMP_OMPService())
                            {
                                ws.CookieContainer = AppData.AmpWeb.CookieContainer;
                                string response = ws.GetServerExcelForm(AppData.User.AMPKey, AppData.User.ProgramCode);

                                // Replaces the whole server list on every load. Download_Click and
                                // the server Make methods index this list by key minus 10000.
                                AppData.User.ServerExcelList = CommonData.AppUtils.JsonDecodePHP(response);
                            }
                            // order counts every server row, including the ones skipped below, so
                            // key minus 10000 always equals the row's index in ServerExcelList.
                            // For example, with three server rows where the second is skipped for
                            // 거래처, the keys are 10000 and 10002.
                            int order = 0;
                            foreach (var row in AppData.User.ServerExcelList)
                            {
                                if (AppData.User.AMPUserLevel == "거래처" && row["custom_use_yn"] == "0") { order++; continue; }
                                int pk = order + 10000;
                                ds.Tables[FormTableName].Rows.Add(pk, row["name"]);
                                order++;
                            }
                        }
                        catch { }
                        // If the server call or the JSON decode throws, the inner catch leaves
                        // only the local forms, and the code below still runs.
                        var arr = new string[] { };
                        // The saved text has the form formNumber^remember^gchk^gchk2, as written
                        // by Download_Click. For example, "10002^True^False^True" selects the row
                        // whose value is 10002, checks checkBox1, unchecks gchk and checks gchk2.
                        var str = Convert.ToString(EMPLicense.INI.ReadIni("SelectExcelFormNumber", ""));
                        var FormNumber = "0";
                        try
                        {
                            if (!String.IsNullOrEmpty(str))
                            {
                                arr = str.Split(new string[] { "^" }, StringSplitOptions.RemoveEmptyEntries);
                                FormNumber = arr[0];
                                // Linear search over the rows. If no row matches, selectExcelNum
                                // keeps its earlier value, which starts at 0.
                                for (int i = 0; i < ds.Tables[FormTableName].Rows.Count; i++)
                                {
                                    if (ds.Tables[FormTableName].Rows[i][0].ToString().Equals(FormNumber))
                                    {
                                        selectExcelNum = i;
                                        break;
                                    }
                                }
                                // The flags were written by interpolating bools, so they are
                                // "True" or "False" text. Missing fields count as false, and the
                                // two option boxes are restored only when the remember flag is
                                // set.
                                checkBox1.Checked = arr.Length > 1 ? Convert.ToBoolean(arr[1]) : false;
                                if (checkBox1.Checked)
                                {
                                    gchk.Checked = arr.Length > 2 ? Convert.ToBoolean(arr[2]) : false;
                                    gchk2.Checked = arr.Length > 3 ? Convert.ToBoolean(arr[3]) : false;
                                }
                            }
                        }
                        catch { }
                        ShowList(ds);
                    }
                    catch { }
                });
                // SetApartmentState must be called before Start, because a thread's apartment
                // cannot change once it is running.
                t.SetApartmentState(Program.DefState);
                t.Start();
            }
            catch { }
        }

        /// <summary>
        /// Rebinds the list on the UI thread. After a reload triggered by edit or delete, it
        /// restores the previous selected position rather than the previous form number. On the
        /// first load nothing is selected, so it uses the position restored from the INI.
        /// </summary>
        void ShowList(DataSet ds)
        {
            InvokeExt.Invoke(this, new Action<TabOrderExcelForm>(c =>
            {
                try
                {
                    int tempSelectedIndex = FormList.SelectedIndex;
                    FormList.SetDataTable(ds.Tables[FormTableName]);
                    if (tempSelectedIndex >= 0)
                    {
                        FormList.SelectedIndex = tempSelectedIndex;
                    }
                    else
                    {
                        FormList.SelectedIndex = selectExcelNum;
                    }
                }
                catch { }
            }));
        }

        /// <summary>
        /// Validates the selection, gets the SQL from the parent and dispatches by form key. When
        /// the export succeeds, it optionally changes the order state, saves the choices to the INI
        /// and sets the final UI. If a Make method returns false, which happens when the user
        /// cancels the save dialog, the handler returns and neither the state nor the UI changes.
        /// </summary>
        private void Download_Click(object sender, EventArgs e)
        {
            try
            {
                if (FormList.SelectedItem == null)
                {
                    MessageBox.Show("다운로드 하실 양식을 선택해 주십시오.", "확인");
                    return;
                }
                // RDSel1.Checked is passed as the flag for building the query from the selected
                // rows only rather than from all rows.
                var sql = ((IPrintable)parent).GetSQLByGrid(RDSel1.Checked);
                int formNumber = Convert.ToInt32(FormList.GetDataValue());
                // Keys of 10000 and above belong to server forms. Smaller keys are row numbers of
                // local forms.
                if (formNumber >= 10000)
                { //서버양식
                    int idx = formNumber - 10000 < 0 ? 0 : formNumber - 10000;
                    // Form M2574 needs the parent's stock query with the "a.inven_match = 1 and"
                    // text removed. The parent must implement IPrintableOrderStock, or the cast
                    // throws into the catch below.
                    if (AppData.User.ServerExcelList[idx]["value"] == "M2574")
                    {
                        sql = ((IPrintableOrderStock)parent).GetSQLByGridOrderStock(RDSel1.Checked);
                        sql = sql.Replace("a.inven_match = 1 and", "");
                    }
                    // M1937 is a server form that is still built on this PC. All other server
                    // forms are generated by the server.
                    if (AppData.User.ServerExcelList[idx]["value"] == "M1937")
                    {
                        if (!MakeExcelLocalM1937(formNumber, sql, m)) return;
                    }
                    else if (!MakeExcelOMP(formNumber, sql, m)) return;
                }
                else if (!MakeExcelLocal(formNumber, sql, m)) return;
                // Runs only after the file was created, and uses the same SQL as the export.
                // Orders already in 전체 or 송장출력 are passed as exceptions.
                if (gchk2.Checked)
                {
                    CommonData.OrderState[] exceptStates = new CommonData.OrderState[] { CommonData.OrderState.전체, CommonData.OrderState.송장출력 };
                    OrderProcess.ChangeState(m, sql, CommonData.OrderState.송장출력, "EXCEL다운로드", exceptStates);
                }
                // The form number is saved even when the remember box is unchecked. Only the
                // restoring of the checkboxes depends on that flag.
                EMPLicense.INI.WriteIni("SelectExcelFormNumber", $"{formNumber}^{checkBox1.Checked}^{gchk.Checked}^{gchk2.Checked}");
                CompleteDownload(true);
            }
            catch (Exception ex)
            {
                // Messages containing "묶음 확인 후 재출력" or starting with "[실패]" are shown to the user
                // as they are. Any other exception goes to ErrorReport.
                CompleteDownload(false);
                if (ex.Message.Contains("묶음 확인 후 재출력") || ex.Message.StartsWith("[실패]"))
                {
                    MessageBox.Show(ex.Message);
                }
                else
                {
                    AppData.ErrorReport(ex, "엑셀 다운로드중 오류가 발생했습니다.", true);
                }
            }
        }

        /// <summary>
        /// Throws when any character from Path.GetInvalidFileNameChars remains. Callers run it
        /// before adding the folder prefix, because the backslash separator would otherwise fail
        /// the check.
        /// </summary>
        private void CheckFileName(string fileName)
        {
            bool isNotValid = Path.GetInvalidFileNameChars().Any(c => fileName.Contains(c));

            if (isNotValid)
            {
                throw new Exception("양식 이름에는 다음 문자를 사용할 수 없습니다.\r\n\\ / : * ? \" < > |\r\n\r\n양식을 수정 후 다시 시도해 주시기 바랍니다.");
            }
        }

        /// <summary>
        /// Sets the final control state. With true, the progress bar is hidden, the open, packing
        /// and email buttons appear, and Download stays disabled, so a finished dialog cannot
        /// export a second time. With false, each flag gets the opposite value, so the progress bar
        /// stays visible and Download is enabled again.
        /// </summary>
        void CompleteDownload(bool success)
        {
            progressBar1.Value = 100;
            progressBar1.Visible = !success;
            PackingBT.Visible = success;
            FormPanel.Enabled = success;
            Download.Enabled = !success;
            Cancel.Enabled = success;
            OpenFolder.Visible = success;
            OpenFile.Visible = success;
            EmailBT.Visible = success;
        }



        /// <summary>
        /// Reads the form's format and password, builds the target name, and asks for confirmation.
        /// It then fills the data and workbook, turns amount and quantity columns into numbers,
        /// exports to a temporary XML workbook with one retry for illegal characters, and converts
        /// that file into the target.
        /// </summary>
        private bool MakeExcelLocal(int FormNumber, string query, CommonLib.BeatMysql m)
        {
            string SaveExtension = "xls";
            string password = "";
            DownloadConfirmResult result;
            using (var fInfo = OrderProcess.GetExcelForm(m, FormNumber))
            {
                Directory.CreateDirectory(defaultMyDocumentPath);

                // The form must exist: an empty FormInfo table makes Rows[0] throw, and
                // Download_Click catches it.
                DataRow row = fInfo.Tables["FormInfo"].Rows[0];

                SaveExtension = Convert.ToString(row["format"]);
                // The column check lets a FormInfo table without use_password pass, and the export
                // then uses no password.
                if (row.Table.Columns.Contains("use_password") && Convert.ToBoolean(row["use_password"]))
                {
                    password = Convert.ToString(row["password_str"]);
                }
                else
                {
                    password = "";
                }

                // MyDocument 경로 만들기 
                SaveFileName = string.Format("{0}_{3}_{1}.{2}", DateTime.Now.ToString("yyyy-MM-dd"), row["subject"], SaveExtension, Program.a.ss);
                // Spaces and slashes become underscores. For example, the subject "A B/C" with
                // format xls gives a name of the form yyyy-MM-dd_(Program.a.ss value)_A_B_C.xls.
                SaveFileName = SaveFileName.Replace(' ', '_').Replace('/', '_');
                // An empty format falls back to xls for the dialog filter and for ExcelSaveAs
                // below.
                SaveExtension = SaveExtension == "" ? "xls" : SaveExtension;
                CheckFileName(SaveFileName);
                SaveFileName = string.Format("{0}\\{1}", defaultMyDocumentPath, SaveFileName);
                SaveFileName = AppData.GetFileNameDistinct(SaveFileName, "(1)");


                string filter = "EXCEL|*.xls";
                // Any format other than the three listed keeps the xls filter.
                switch(SaveExtension)
                {
                    case "xls":
                        filter = "EXCEL|*.xls";
                        break;
                    case "html":
                        filter = "HTML|*.html";
                        break;
                    case "csv":
                        filter = "CSV|*.csv";
                        break;
                }
                // On 취소, the method returns before any UI change. On 저장 or 다른이름으로저장, it uses the
                // path returned by the dialog. Any other result keeps the generated path. On 저장,
                // the file is also opened at the end.
                result = AppData.ConfirmDownload(this, SaveFileName, filter);
                if (result.Type == DownloadConfirmResultType.취소)
                {
                    return false;
                }
                else if (result.Type == DownloadConfirmResultType.다른이름으로저장 || result.Type == DownloadConfirmResultType.저장)
                {
                    SaveFileName = result.FileName;
                }
            }

            ReadyStart();
            progressBar1.Value = 10;
            progressBar1.Value = 20;
            // gchk.Checked is passed as the bundled-shipping flag. The returned DataSet carries a
            // NUMBER_BAK table, which GetPackingOuputSQL removes before the workbook is built from
            // the DataSet.
            var output = OrderProcess.GetOutputDataSet(m, query, gchk.Checked, FormNumber, OutputType.EXCEL다운로드);
            PackingOutPutQuery = GetPackingOuputSQL(query, output);
            progressBar1.Value = 50;
            var wb = ExcelXmlWorkbook.DataSetToWorkbook(output);
            var ws = wb[0];
            progressBar1.Value = 70;
            // Writes the form's header texts into row 0 of the sheet. The column lookup below
            // matches against those texts.
            OrderProcess.SetExcelHeader(m, ws, FormNumber);
            // Values in these columns are stored as numbers rather than text, so the spreadsheet
            // can compute with them.
            var weightConvertHeaderList = new List<string>()
            {
                "원가",
                "공급가",
                "총공급가(묶음후)",
                "판매가",
                "총판매가(묶음후)",
                "주문수량",
                "총주문수량(묶음후)",
                "배송비금액",
                "총배송비금액(묶음후)"
            };
            var weightConvertIndex = new List<int>();
            // Loops over the DataSet's column count and reads the same index in the sheet's header
            // row, so both must have the same column layout.
            for (int i = 0; i < output.Tables[0].Columns.Count; i++)
            {
                if (weightConvertHeaderList.Contains(ws[0][i].Value.ToString()))
                    weightConvertIndex.Add(i);
            }
            long wlong = 0;
            double wder = 0;
            string wstr = "";
            for (int i = 1; i < ws.RowCount; i++) //1부터 시작
            {
                foreach (var idx in weightConvertIndex)
                {
                    wstr = ws[i][idx].Value.ToString();
                    // Tries an integer first, then a double. For example, "1500" becomes the long
                    // 1500, "12.5" becomes the double 12.5, and an empty or non-numeric value
                    // stays text.
                    if (Int64.TryParse(wstr, out wlong))
                        ws[i][idx].Value = Convert.ToInt64(wstr);
                    else if (double.TryParse(wstr, out wder))
                        ws[i][idx].Value = Convert.ToDouble(wder);
                }
            }
            wstr = null;
            weightConvertHeaderList = null;
            weightConvertIndex = null;


            progressBar1.Value = 80;
            string tempExcelPath = null;

            bool IsIllegalCharacterException = false;

            // The first export attempt may fail with "잘못된 문자입니다.". If a 주문메모 column exists, its
            // text is cleaned and the export runs once more. The flag makes a second failure
            // rethrow, and any other error rethrows at once.
            while (true)
            {
                try
                {
                    // Deletes the temporary file left by the failed attempt, then requests a new
                    // temporary name.
                    if (tempExcelPath != null && File.Exists(tempExcelPath))
                    {
                        try { File.Delete(tempExcelPath); }
                        catch { }
                    }
                    tempExcelPath = CommonData.AppUtils.GetTempFileName("xls");
                    wb.Export(tempExcelPath);
                    break;
                }
                catch (Exception iex)
                {
                    if (IsIllegalCharacterException) throw;

                    if (iex.Message.Contains("잘못된 문자입니다."))
                    {
                        var memoObj = ws[0].Where(o => Convert.ToString(o.Value) == "주문메모").FirstOrDefault();
                        var memoColumnIndex = memoObj == null ? -1 : memoObj.Index.ColumnIndex;

                        if (memoColumnIndex != -1)
                        {
                            for (int rowIndex = 1; rowIndex < ws.RowCount; rowIndex++)
                            {
                                // Strips the control characters that XML 1.0 forbids, keeping tab,
                                // line feed and carriage return. Null cells are skipped.
                                if (ws[rowIndex][memoColumnIndex] != null)
                                    ws[rowIndex][memoColumnIndex].Value = System.Text.RegularExpressions.Regex.Replace(Convert.ToString(ws[rowIndex][memoColumnIndex].Value), @"[\x00-\x08\x0B\x0C\x0E-\x1F]", "");
                            }
                        }
                        else
                        {
                            throw;
                        }

                        IsIllegalCharacterException = true;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            
            progressBar1.Value = 90;
            AppData.AddEMPLog("EXCEL", SaveFileName);
            // Converts the temporary XML workbook into SaveFileName in the form's format, applying
            // the password when one was set.
            OrderProcess.ExcelSaveAs(SaveFileName, SaveExtension, tempExcelPath, password);
            if (result.Type == DownloadConfirmResultType.저장)
            {
                OpenFile_Click(null, null);
            }
            return true;
        }

        /// <summary>
        /// Handles server form M1937 on this PC. It takes the name from the server list, builds the
        /// data and headers from the definition returned by MakeExcelM1937.MakeExcelInfoM1937, and
        /// always saves as xls without a password.
        /// </summary>
        private bool MakeExcelLocalM1937(int FormNumber, string query, CommonLib.BeatMysql m)
        {
            Directory.CreateDirectory(defaultMyDocumentPath);
            // Turns the key back into the server-list index, clamping negative results to 0.
            FormNumber = FormNumber - 10000 < 0 ? 0 : FormNumber - 10000; //서버 엑셀 양식  idx
            string subject = AppData.User.ServerExcelList[FormNumber]["name"];
            string value = AppData.User.ServerExcelList[FormNumber]["value"];
            string SaveExtension = "xls";

            // MyDocument 경로 만들기 
            SaveFileName = string.Format("{0}_{3}_{1}.{2}", DateTime.Now.ToString("yyyy-MM-dd"), subject, SaveExtension, Program.a.ss);
            // Square brackets also become parentheses here. For example, "[A] B" turns into
            // "(A)_B".
            SaveFileName = SaveFileName.Replace(' ', '_').Replace('/', '_').Replace('[', '(').Replace(']', ')');
            CheckFileName(SaveFileName);
            SaveFileName = string.Format("{0}\\{1}", defaultMyDocumentPath, SaveFileName);
            SaveFileName = AppData.GetFileNameDistinct(SaveFileName, "(1)");

            var result = AppData.ConfirmDownload(this, SaveFileName, "EXCEL|*.xls");
            if (result.Type == DownloadConfirmResultType.취소)
            {
                return false;
            }
            else if (result.Type == DownloadConfirmResultType.다른이름으로저장 || result.Type == DownloadConfirmResultType.저장)
            {
                SaveFileName = result.FileName;
            }

            ReadyStart();
            progressBar1.Value = 10;
            // The work runs on the UI thread, so DoEvents lets the progress bar repaint between
            // steps.
            Application.DoEvents();
            var temp = MakeExcelM1937.MakeExcelInfoM1937();
            progressBar1.Value = 20;
            Application.DoEvents();
            var output = MakeExcelM1937.GetOutputDataSet(m, query, gchk.Checked, temp, OutputType.EXCEL다운로드);

            // Requires a customer column. A code such as C01 is replaced by its customer name
            // followed by "(C01)"; empty codes are left as they are.
            foreach (DataRow inrow in output.Tables[0].Rows)
            {
                string customerCode = inrow["customer"].ToString();
                if (!String.IsNullOrEmpty(customerCode))
                    inrow["customer"] = string.Format("{0}({1})", AppData.GetCustomerName(customerCode), customerCode);
            }

            progressBar1.Value = 70;
            Application.DoEvents();
            // Must run before DataSetToWorkbook, because it removes the NUMBER_BAK table from the
            // DataSet.
            PackingOutPutQuery = GetPackingOuputSQL(query, output);
            var wb = ExcelXmlWorkbook.DataSetToWorkbook(output);
            OrderProcess.SetExcelHeader(wb[0], temp);
            string tempExcelPath = CommonData.AppUtils.GetTempFileName("xls");
            wb.Export(tempExcelPath);
            progressBar1.Value = 90;
            Application.DoEvents();
            AppData.AddEMPLog("EXCEL", SaveFileName);
            // When ExcelSaveAs returns false, the user is told the file was kept as spreadsheet
            // XML. The method still counts the export as done.
            if (!OrderProcess.ExcelSaveAs(SaveFileName, SaveExtension, tempExcelPath, ""))
            {
                MessageBox.Show("EXCEL 파일을 생성하였으나, 설정하신 저장 포맷으로 변경하지 못했습니다.\n저장 포맷으로 변경하기 위해서는 귀하의 PC에 EXCEL 2003 이상이 설치되어 있어야 합니다.\n\n다운로드 된 파일은 스프레드시트XML 포맷의 EXCEL파일로 저장되었습니다.");
            }

            if (result.Type == DownloadConfirmResultType.저장)
            {
                OpenFile_Click(null, null);
            }
            return true;
        }

        /// <summary>
        /// 포장 리스트용 Number갯수 Ouput 데이타
        /// </summary>
        /// <param name="output"></param>
        /// <returns></returns>
        private string GetPackingOuputSQL(string query, DataSet output)
        {
            // Takes everything after the first "order by" in the grid query, ignoring case. It
            // then builds a select on the order table limited to the numbers in NUMBER_BAK, with
            // an extra column gprivate_no2 decoded using AppData.SecureDBKey. If NUMBER_BAK is
            // missing, the exception is swallowed and "" is returned, which disables printing the
            // packing list.
            try
            {
                Match match = System.Text.RegularExpressions.Regex.Match(query, "order by (.+)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                return string.Format("select *,cast(DECODE(gprivate_no,'{2}') as char(13)) as gprivate_no2 from {0} where number in ({1}) order by {3}", AppData.TB_Order, string.Join(",", output.Tables["NUMBER_BAK"].AsEnumerable().Select(o => Convert.ToString(o["number"])).ToArray()), AppData.SecureDBKey, match.Groups[1].Value);
            }
            catch { }
            finally
            {
                // Runs on every path, so the helper table never reaches the workbook or the server
                // CSV.
                if (output.Tables.Contains("NUMBER_BAK")) output.Tables.Remove("NUMBER_BAK");
            }
            return "";
        }

        /// <summary>
        /// 서버 엑셀 양식으로 변경
        /// </summary>
        /// <param name="FormNumber"></param>
        /// <param name="query"></param>
        /// <param name="m"></param>
        /// <returns></returns>
        private bool MakeExcelOMP(int FormNumber, string query, CommonLib.BeatMysql m)
        {
            // Runs the grid query as it stands, replaces customer codes, and for M2574 under
            // amp_tordedex expands multi-SKU rows. It sends the rows as CSV to the server, which
            // returns the address of the finished file, then downloads that file to SaveFileName.
            // Bundling is not applied locally; it is passed to the server as "Y|N" or "N|N".
            Directory.CreateDirectory(defaultMyDocumentPath);
            FormNumber = FormNumber - 10000 < 0 ? 0 : FormNumber - 10000; //서버 엑셀 양식  idx
            string subject = AppData.User.ServerExcelList[FormNumber]["name"];
            string value = AppData.User.ServerExcelList[FormNumber]["value"];
            string SaveExtension = "xls";


            // MyDocument 경로 만들기 
            SaveFileName = string.Format("{0}_{3}_{1}.{2}", DateTime.Now.ToString("yyyy-MM-dd"), subject, SaveExtension, Program.a.ss);
            SaveFileName = SaveFileName.Replace(' ', '_').Replace('/', '_');
            CheckFileName(SaveFileName);
            SaveFileName = string.Format("{0}\\{1}", defaultMyDocumentPath, SaveFileName);
            SaveFileName = AppData.GetFileNameDistinct(SaveFileName, "(1)");
            var result = AppData.ConfirmDownload(this, SaveFileName, "EXCEL|*.xls"); //파일 덮어쓰기 여부 확인
            if (result.Type == DownloadConfirmResultType.취소)
            {
                return false;
            }
            else if (result.Type == DownloadConfirmResultType.다른이름으로저장 || result.Type == DownloadConfirmResultType.저장)
            {
                SaveFileName = result.FileName;
            }
            ReadyStart();
            progressBar1.Value = 20;
            Application.DoEvents();
            var output = m.GetDataSet(query, AppData.TB_Order);
            foreach (DataRow inrow in output.Tables[0].Rows)
            {
                string customerCode = inrow["customer"].ToString();
                if (!String.IsNullOrEmpty(customerCode))
                    inrow["customer"] = string.Format("{0}({1})", AppData.GetCustomerName(customerCode), customerCode);
            }

            //다량옵션 펼치기
            if (value == "M2574" && AppData.User.ProgramCode == "amp_tordedex")
            {
                // Each row whose sku_code1 contains '-' keeps the first segment, and a copy is
                // inserted for every other segment. For example, "A-B-C" becomes three rows A, B
                // and C in that order. ToList takes a snapshot first, so the insertions do not
                // disturb the loop.
                if (output.Tables.Count > 0 && output.Tables[0].Rows.Count > 0)
                {
                    string[] tmp;
                    DataRow addRow;
                    int idx = 0;
                    output.Tables[0].AsEnumerable().Where(o => Convert.ToString(o["sku_code1"]).Contains('-')).ToList().ForEach(o =>
                    {
                        tmp = Convert.ToString(o["sku_code1"]).Split('-');
                        o["sku_code1"] = tmp[0];
                        idx = output.Tables[0].Rows.IndexOf(o);
                        for (int i = 1; i < tmp.Length; i++)
                        {
                            addRow = output.Tables[0].NewRow();
                            addRow.ItemArray = o.ItemArray;
                            addRow["sku_code1"] = tmp[i];
                            // Inserting at idx + i places each copy directly after the original
                            // row, in segment order.
                            output.Tables[0].Rows.InsertAt(addRow, idx + i);
                        }
                    });
                    addRow = null;
                    tmp = null;
                }
            }

            PackingOutPutQuery = GetPackingOuputSQL(query, output);
            string result2 = "";
            Application.DoEvents();
            var csv = output.Tables[0].ToCsvOrder(true);
            using (var ws = new emp_omp.kr.co.fenralix.amp.EMP_OMPService())
            {
                ws.CookieContainer = AppData.AmpWeb.CookieContainer;
                // Allows the server 1,800,000 ms, which is 30 minutes, to build the file.
                ws.Timeout = 1800000;
                result2 = ws.MakeServerExcel(AppData.User.AMPKey, AppData.User.ProgramCode, csv, value, this.gchk.Checked ? "Y|N" : "N|N");
                // An "ERROR:" reply becomes an exception with the prefix removed. Any other reply
                // is used as the download address.
                if (result2.StartsWith("ERROR:"))
                {
                    throw new Exception(result2.Replace("ERROR:", ""));
                }
            }
            progressBar1.Value = 80;
            string filename = "";
            using (System.Net.WebClient Client = new System.Net.WebClient())
            {
                filename = CommonData.AppUtils.GetTempFileName("xls");
                // Downloads to a temporary file, then moves it into place. An existing target is
                // deleted first, because File.Move does not overwrite.
                Client.DownloadFile(result2, filename);
                if (File.Exists(SaveFileName))
                {
                    File.Delete(SaveFileName);
                }
                File.Move(filename, SaveFileName);
            }
            if (!File.Exists(SaveFileName))
            {
                MessageBox.Show("저장된 파일을 찾을 수 없습니다.");
                return false;
            }
            AppData.AddEMPLog("EXCEL", SaveFileName);
            if (result.Type == DownloadConfirmResultType.저장)
            {
                OpenFile_Click(null, null);
            }
            return true;
        }

        /// <summary>
        /// Locks the dialog for the export. Cancel is disabled as well, so it cannot be closed
        /// while work is running on the UI thread.
        /// </summary>
        void ReadyStart()
        {
            FormPanel.Enabled = false;
            Download.Enabled = false;
            OpenFolder.Visible = false;
            OpenFile.Visible = false;
            Cancel.Enabled = false;
            progressBar1.Value = 0;
            progressBar1.Visible = true;
            PackingBT.Visible = false;
            EmailBT.Visible = false;
        }


        /// <summary>
        /// Opens the editor with key 0, which requests a new form.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            EditOrderExcelForm(0);
        }
        /// <summary>
        /// Edit is enabled only after a selection exists. Server keys of 10000 and above are
        /// refused before the editor opens.
        /// </summary>
        private void EditForm_Click(object sender, EventArgs e)
        {
            int formNumber = Convert.ToInt32(FormList.GetDataValue());
            if (formNumber >= 10000)
            {
                MessageBox.Show("맞춤 양식은 수정하실 수 없습니다."); return;
            }
            EditOrderExcelForm(formNumber);
        }

        /// <summary>
        /// Server forms are refused here. The is_default='N' condition in DeleteExcelForm keeps
        /// default forms from being removed even after the user confirms.
        /// </summary>
        private void DelForm_Click(object sender, EventArgs e)
        {
            int formNumber = Convert.ToInt32(FormList.GetDataValue());
            if (formNumber >= 10000)
            {
                MessageBox.Show("맞춤 양식은 삭제하실 수 없습니다."); return;
            }
            if (AppData.DoConfirm("선택하신 양식을 삭제하시겠습니까?\n\n*기본양식은 삭제되지 않습니다."))
            {
                DeleteExcelForm(formNumber, FormList.GetDataName());
            }
        }

        /// <summary>
        /// Opens the form editor as a modal dialog and reloads the list only when it returns OK.
        /// MinimumSize is set to the starting size, so the window can grow but not shrink below its
        /// layout.
        /// </summary>
        void EditOrderExcelForm(int pk)
        {
            try
            {
                using (TabOrderExcelOrderForm TEOF = new TabOrderExcelOrderForm(pk))
                {
                    TEOF.StartPosition = FormStartPosition.CenterParent;
                    TEOF.FormBorderStyle = FormBorderStyle.Sizable;
                    TEOF.MinimizeBox = false;
                    TEOF.MaximizeBox = false;
                    TEOF.MinimumSize = TEOF.Size;
                    if (TEOF.ShowDialog(this) == DialogResult.OK)
                    {
                        LoadFormList();
                    }
                }
            }
            catch { }
        }

        void DeleteExcelForm(int pk, string formNm)
        {
            try
            {
                // The delete log is written only when a row was actually deleted. It uses a
                // separate connection on UserConnProd that is disposed right after. The list
                // reloads in both cases.
                if (m.Delete(FormTableName, $"number={pk} and is_default='N'"))
                {
                    using (CommonLib.BeatMysql m2 = new CommonLib.BeatMysql(AppData.User.UserConnProd, null))
                    {
                        AppData.AddDeleteLog(m2, "ORDER", "양식삭제", $"엑셀 [{formNm}] 양식 삭제");
                    }
                }

                LoadFormList();
            }
            catch
            { }
        }


        /// <summary>
        /// Enables edit and delete once any item is selected. Nothing here disables them again.
        /// </summary>
        private void FormList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (((ListBox)sender).SelectedItems.Count > 0)
                {
                    EditForm.Enabled = true;
                    DelForm.Enabled = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens Explorer on the folder that contains SaveFileName. Before any download the path is
        /// null, GetParent throws, and the catch swallows the error.
        /// </summary>
        private void OpenFolder_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process processFolder = new System.Diagnostics.Process();
                string path = Directory.GetParent(SaveFileName).FullName;
                string folder = Environment.GetEnvironmentVariable("WINDIR");
                processFolder.StartInfo.FileName = folder + @"\explorer.exe";
                processFolder.StartInfo.Arguments = path;
                processFolder.Start();
            }
            catch { }
        }

        /// <summary>
        /// With UseShellExecute, the file opens in the program associated with its extension. The
        /// Make methods also call this directly when the save result is 저장.
        /// </summary>
        private void OpenFile_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process processFile = new System.Diagnostics.Process();
                processFile.StartInfo.UseShellExecute = true;
                processFile.StartInfo.FileName = SaveFileName;
                processFile.Start();
            }
            catch { }
        }

        /// <summary>
        /// Hands the query built during the download and the bundling flag to the packing form,
        /// with this dialog as its parent.
        /// </summary>
        private void PackingBT_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(PackingOutPutQuery))
                {
                    MessageBox.Show("포장리스트 인쇄용 데이터에 문제가 있습니다. 포장리스트를 인쇄 할 수 없습니다.", "오류");
                    return;
                }
                using (TabOrderPackingForm frm = new TabOrderPackingForm(PackingOutPutQuery, gchk.Checked))
                {
                    frm.parent = this;
                    frm.ShowDialog(this);
                }
            }
            catch { };
        }

        /// <summary>
        /// Opens the email dialog with the exported file attached and its file name in the subject
        /// and body. An EXCEL_EMAIL log entry is added only when the dialog returns OK.
        /// </summary>
        private void EmailBT_Click(object sender, EventArgs e)
        {
            try
            {
                using (SendEmailForm frm = new SendEmailForm(null, $"주문데이터 ({Path.GetFileName(SaveFileName)})", $"주문데이터 보냅니다. - {Path.GetFileName(SaveFileName)}", SaveFileName, null))
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        AppData.AddEMPLog("EXCEL_EMAIL", SaveFileName);
                    }
                }
            }
            catch { }
        }

    }





}
