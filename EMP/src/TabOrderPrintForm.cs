/*
 * Prints, previews, faxes or emails order sheets for the orders the parent grid selects. The
 * parent is cast to IPrintable to supply the SQL. LoadFormList fills FormList on a background
 * thread with local print forms, plus server forms numbered from 10000 up, and restores the last
 * options from the INI. Print_Click branches on that number: server forms go through MakePrintOMP
 * and come back as an HTML file to view or send, while local forms go through RunPrint, which
 * renders a C1Report template per data table into one multi-document and then previews, prints or
 * exports it. The fields pks, PackingDataTables, TotalCount and printCompleted carry results from
 * a run to the later fax, email, log and packing-list steps.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1Input;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;
using C1.C1Preview;
using System.Net;
using CommonLib;
using CommonData;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using MoreLinq;
using C1.Win.C1Preview;
using C1.C1Report;
using EMP.emp_omp.kr.co.fenralix.amp;

namespace EMP
{
    public partial class TabOrderPrintForm : Form
    {
        /// <summary>
        /// The control that opened this dialog. Print_Click and RunPrint cast it to IPrintable to
        /// get the order query, so it must implement that interface or the cast throws.
        /// </summary>
        Control parent;
        /// <summary>
        /// Creates the BeatMysql connection on first access and reuses it afterwards. Any exception
        /// during creation is swallowed and null is returned, and _m stays null, so the next access
        /// tries to create it again.
        /// </summary>
        BeatMysql m { get { try { if (_m == null) { _m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError); } return _m; } catch { } return null; } }
        private BeatMysql _m;
        /// <summary>
        /// MakePrintOMP sets this to the file name it proposes through a SaveFileDialog.
        /// Print_Click declares a local of the same name for the downloaded HTML file, and that
        /// local hides this property inside the method.
        /// </summary>
        public String SaveFileName { get; set; }
        /// <summary>
        /// Serves both as the SQL table that forms are read from or deleted in and as the DataSet
        /// table name that LoadFormList and ShowList look up.
        /// </summary>
        string FormTableName = AppData.TB_PrintForm;

        #region 데이터 테이블
        /// <summary>
        /// Holds the [main, sub] table pairs that GetAdjustPrintOptDataTable returned in the latest
        /// RunPrint. PackingBT_Click passes them to the packing-list form.
        /// </summary>
        List<DataTable[]> PackingDataTables;
        /// <summary>
        /// The number of order rows in the latest RunPrint dataset, counted before the rows are
        /// split into sub-tables.
        /// </summary>
        int TotalCount;
        /// <summary>
        /// The order numbers that the latest print query returned. The fax and email forms receive
        /// them along with the exported file.
        /// </summary>
        long[] pks;

        #endregion

        /// <summary>
        /// Both option boxes are checked before LoadFormList starts. The background load may later
        /// overwrite them from the saved INI settings once it reaches the UI thread. Any exception
        /// here is swallowed, so the dialog still opens.
        /// </summary>
        public TabOrderPrintForm(Control parent)
        {
            try
            {
                this.parent = parent;

                InitializeComponent();

                gchk.Checked = true;
                gchk2.Checked = true;

                // The progress bar has the same location as PackingBT, so only one of them is
                // shown at a time. It is made visible only while a print run is in progress.
                progressBar1.Visible = false;

                LoadFormList();

                InitBy();
            }
            catch
            {
            }
        }

        private void InitBy()
        {
        }

        /// <summary>
        /// Runs the database and web-service calls on a new thread so the dialog stays responsive.
        /// Every control update is marshalled back through InvokeExt.Invoke. It is called again
        /// after a state change or after a form is added, edited or deleted, which refreshes the
        /// list.
        /// </summary>
        private void LoadFormList()
        {
            Thread t = new Thread(() =>
            {
                try
                {
                    DataSet ds = new DataSet();
                    // Users at the "거래처" level see only the local forms. Every other user also
                    // gets the server forms appended after the local rows.
                    if (AppData.User.AMPUserLevel != "거래처")
                    {
                        ds = m.GetDataSet(string.Format("select number as value,Concat(subject,' (',printer_name,')') as name from {0} order by number", FormTableName), FormTableName);
                        try
                        {
                            using (var WebService = new EMP_OMPService())
                            {
                                WebService.CookieContainer = AppData.AmpWeb.CookieContainer;
                                // The decoded list is stored on AppData.User. MakePrintOMP later
                                // indexes it with (id - 10000), so the numbering below must keep
                                // each entry's position in this list.
                                string rtp = WebService.GetServerPrintForm(AppData.User.AMPKey, AppData.User.ProgramCode);
                                AppData.User.ServerPrintList = AppUtils.JsonDecodePHP(rtp);
                            }

                            // defnum advances for every server entry, including the skipped "C1O"
                            // entries, so each id stays equal to 10000 plus the entry's index. For
                            // example, the list [A, C1O-x, B] gives A=10000 and B=10002, and
                            // MakePrintOMP maps 10002 back to index 2, which is B.
                            int defnum = 0;
                            foreach (Dictionary<string, string> ow in AppData.User.ServerPrintList)
                            {
                                if (!ow["value"].Contains("C1O"))
                                {
                                    int num = defnum + 10000;
                                    // The values go in the same order as the query's columns,
                                    // value first and then name, so local and server rows share
                                    // one shape.
                                    ds.Tables[FormTableName].Rows.Add(new object[] { num, ow["name"] });
                                }
                                defnum++;
                            }
                        }
                        catch { }
                    }
                    else ds = m.GetDataSet(string.Format("select number as value,Concat(subject,' (',printer_name,')') as name from {0} order by number", FormTableName), FormTableName);

                    string[] pnstr = new string[] { };
                    // The saved value has the form
                    // "pk^remember^gchk^gchk2^fax^email^fileTypeIndex", written at the end of
                    // Print_Click. When it is empty, pnumber stays "0" and the selection defaults
                    // to the first row.
                    string dbPrintForm = Convert.ToString(EMPLicense.INI.ReadIni("SelectPrintFormNumber", ""));
                    string pnumber = "0";
                    try
                    {
                        if (!string.IsNullOrEmpty(dbPrintForm))
                        {
                            pnstr = dbPrintForm.Split(new string[] { "^" }, StringSplitOptions.RemoveEmptyEntries);
                            pnumber = pnstr[0];
                            // The loop converts the saved form number into a row position, because
                            // ShowList selects by index. If no row matches, selectPrintNum keeps
                            // its current value.
                            for (int i = 0; i < ds.Tables[FormTableName].Rows.Count; i++)
                            {
                                if (ds.Tables[FormTableName].Rows[i][0].ToString().Equals(pnumber))
                                {
                                    selectPrintNum = i;
                                    break;
                                }
                            }

                            // Checkbox changes must run on the UI thread. The other options are
                            // restored only when the saved remember flag is true. A missing
                            // trailing field falls back to false, or to file-type index 0, and a
                            // malformed field throws and is swallowed, leaving the remaining
                            // options unchanged.
                            InvokeExt.Invoke(this, (TabOrderPrintForm form) =>
                            {
                                try
                                {
                                    checkBox1.Checked = pnstr.Length > 1 ? Convert.ToBoolean(pnstr[1]) : false;
                                    if (checkBox1.Checked)
                                    {
                                        gchk.Checked = pnstr.Length > 2 ? Convert.ToBoolean(pnstr[2]) : false;
                                        gchk2.Checked = pnstr.Length > 3 ? Convert.ToBoolean(pnstr[3]) : false;
                                        chk_fax.Checked = pnstr.Length > 4 ? Convert.ToBoolean(pnstr[4]) : false;
                                        chk_email.Checked = pnstr.Length > 5 ? Convert.ToBoolean(pnstr[5]) : false;
                                        // The file type is restored only when email was checked.
                                        // Otherwise index 0, the first item (PDF), is selected.
                                        cbFileType.SelectedIndex = chk_email.Checked && pnstr.Length > 6 ? Convert.ToInt32(pnstr[6]) : 0;
                                    }
                                }
                                catch { }
                            });
                        }
                    }
                    catch { }
                    ShowList(ds);
                }
                catch { }
            });
            // The thread uses the apartment state set in Program.DefState rather than the default
            // MTA. This matters for any COM-based component used on it.
            t.SetApartmentState(Program.DefState);
            t.Start();
        }

        /// <summary>
        /// The list row to select on the first fill, set by LoadFormList from the saved form
        /// number. The default of 0 selects the first form.
        /// </summary>
        private int selectPrintNum = 0;
        /// <summary>
        /// Rebinds FormList and keeps the user's current row across reloads by reapplying the old
        /// index. On the first fill, when nothing is selected yet (-1), it uses selectPrintNum
        /// instead. Any failure, such as an index that no longer fits, is swallowed.
        /// </summary>
        private void ShowList(DataSet ds)
        {
            InvokeExt.Invoke(this, (TabOrderPrintForm form) =>
            {
                try
                {
                    int idx = FormList.SelectedIndex;
                    FormList.SetDataTable(ds.Tables[FormTableName]);
                    if (idx >= 0)
                    {
                        FormList.SelectedIndex = idx;
                    }
                    else
                    {
                        FormList.SelectedIndex = selectPrintNum;
                    }

                }
                catch { }
            });
        }

        /// <summary>
        /// Only local forms can be previewed, because server forms (id 10000 and up) are produced
        /// as HTML by the web service. The controls are disabled while RunPrint runs synchronously
        /// on the UI thread and are re-enabled afterwards. RunPrint catches its own errors.
        /// </summary>
        private void Preview_Click(object sender, EventArgs e)
        {
            try
            {
                if (FormList.SelectedItem == null)
                {
                    MessageBox.Show("인쇄 하실 양식을 선택해 주십시오.");
                    return;
                }

                int pk = Convert.ToInt32(FormList.GetDataValue());
                if (pk >= 10000)
                {
                    MessageBox.Show("맞춤 양식은 미리보기를 지원하지 않습니다.");
                    return;
                }

                FormPanel.Enabled = false;
                Print.Enabled = false;
                Preview.Enabled = false;
                Cancel.Enabled = false;
                progressBar1.Value = 0;
                progressBar1.Visible = true;

                progressBar1.Value = 10;
                RunPrint(pk, true);
                progressBar1.Value = 100;

                progressBar1.Visible = false;
                FormPanel.Enabled = true;
                Print.Enabled = true;
                Preview.Enabled = true;
                Cancel.Enabled = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Validates the selection, then takes either the server-form path (HTML from the web
        /// service) or the local-form path (RunPrint). On either path, unless a local run did not
        /// complete, it writes a log entry for every order in the query and saves the dialog
        /// options to the INI. Errors are reported through AppData.ErrorReport.
        /// </summary>
        private void Print_Click(object sender, EventArgs e)
        {
            try
            {
                if (FormList.SelectedItem == null)
                {
                    MessageBox.Show("인쇄 하실 양식을 선택해 주십시오.");
                    return;
                }

                int pk = Convert.ToInt32(FormList.GetDataValue());

                // RDSel1.Checked is the flag GetSQLByGrid receives, which chooses between the two
                // data ranges the radio buttons offer. The resulting query drives data loading,
                // state changes and logging.
                String Query = ((IPrintable)parent).GetSQLByGrid(RDSel1.Checked);
                FormPanel.Enabled = false;
                Print.Enabled = false;
                Preview.Enabled = false;
                Cancel.Enabled = false;
                progressBar1.Value = 0;
                progressBar1.Visible = true;
                PackingBT.Visible = false;

                if (pk >= 10000)
                {
                    // The server path produces only HTML. None of cbFileType's items begin with
                    // "html", so this notice appears whenever fax or email is checked.
                    if (!cbFileType.Text.StartsWith("html"))
                    {
                        if (chk_fax.Checked || chk_email.Checked)
                            MessageBox.Show("선택하신 양식은 HTML 형식으로만 첨부할 수 있습니다. HTML 형식으로 내보냅니다.");
                    }

                    // Adds a msg_cs column through a subquery that joins the order's USER-type CS
                    // messages, one "wdate: (wid) msg" per line. It takes effect only when the
                    // query contains the exact text "*,cast(". RunPrint applies the same rewrite.
                    Query = Query.Replace("*,cast(", $"*,(select CONVERT(group_concat(concat(wdate,': (',wid,') ', msg) SEPARATOR '\r\n') USING 'utf8') from {AppData.TB_OrderCS} where type='USER' and pnumber={AppData.TB_Order}.number) as msg_cs,cast(");

                    // The service reply returned by MakePrintOMP is used directly as the download
                    // URL for the rendered HTML.
                    string url = MakePrintOMP(pk, Query, m);
                    string filetype = "htm";
                    // The file goes in the temp path and is named from the date, Program.a.ss and
                    // a fixed title, so repeated runs on the same day reuse one path. That is why
                    // any old copy is deleted first, and a failed delete is ignored.
                    string SaveFileName = $@"{CommonData.AppUtils.GetTempPath()}{DateTime.Now.ToString("yyyy-MM-dd")}_{Program.a.ss}_{"주문서"}.{filetype}";
                    try { if (File.Exists(SaveFileName)) File.Delete(SaveFileName); }
                    catch (Exception) { }

                    using (var myWebClient = new WebClient())
                        myWebClient.DownloadFile(url, SaveFileName);

                    // dr starts as Cancel, so the state change below happens only when a view, fax
                    // or email dialog actually returned OK.
                    DialogResult dr = DialogResult.Cancel;

                    // Fax and email can both be checked. Both dialogs then run in turn, and dr
                    // keeps the email dialog's result.
                    if (chk_fax.Checked || chk_email.Checked)
                    {
                        if (chk_fax.Checked)
                        {
                            using (SendFaxForm f = new SendFaxForm(null, SaveFileName, pks))
                            {
                                dr = f.ShowDialog(this);
                            }
                            if (dr == System.Windows.Forms.DialogResult.OK)
                            {
                                AppData.AddEMPLog("PRINT_FAX", SaveFileName);
                            }
                        }

                        if (chk_email.Checked)
                        {
                            using (SendEmailForm f = new SendEmailForm(null, $"주문서 입니다. {Path.GetFileName(SaveFileName)}", $"주문서 입니다. {Path.GetFileName(SaveFileName)}", SaveFileName, pks))
                            {
                                dr = f.ShowDialog(this);
                            }
                            if (dr == System.Windows.Forms.DialogResult.OK)
                            {
                                AppData.AddEMPLog("PRINT_EMAIL", SaveFileName);
                            }
                        }
                    }
                    else
                    {
                        // With no fax or email option, the HTML is shown in TabOrderPrintView. An
                        // OK result from that view is logged as a print.
                        using (TabOrderPrintView vf = new TabOrderPrintView(SaveFileName))
                        {
                            vf.StartPosition = FormStartPosition.CenterParent;
                            vf.FormBorderStyle = FormBorderStyle.Sizable;
                            vf.MinimizeBox = false;
                            vf.MaximizeBox = false;
                            vf.MinimumSize = vf.Size;
                            dr = vf.ShowDialog(this);
                        }
                        if (dr == System.Windows.Forms.DialogResult.OK)
                        {
                            AppData.AddEMPLog("PRINT", null);
                        }
                    }

                    // The change to 송장출력 is passed the query and the state array {작업요청, 송장출력}. The
                    // list is then reloaded on a new background thread.
                    if (gchk2.Checked && dr == System.Windows.Forms.DialogResult.OK)
                    {
                        OrderProcess.ChangeState(m, Query, OrderState.송장출력, "주문서 인쇄", new OrderState[] { OrderState.작업요청, OrderState.송장출력 });
                        LoadFormList();
                    }

                    // After the server path, Print and Preview stay disabled. Only FormPanel and
                    // Cancel are re-enabled, so another run needs the dialog reopened.
                    progressBar1.Value = 100;
                    progressBar1.Visible = false;
                    FormPanel.Enabled = true;
                    Print.Enabled = false;
                    Preview.Enabled = false;
                    Cancel.Enabled = true;
                    PackingBT.Visible = false;
                }
                else  //본사양식
                {
                    FormPanel.Enabled = false;
                    Print.Enabled = false;
                    Preview.Enabled = false;
                    Cancel.Enabled = false;
                    progressBar1.Value = 0;
                    progressBar1.Visible = true;
                    PackingBT.Visible = false;

                    RunPrint(pk, false);

                    progressBar1.Value = 100;

                    progressBar1.Visible = false;
                    FormPanel.Enabled = true;
                    Print.Enabled = false;
                    Preview.Enabled = false;
                    Cancel.Enabled = true;
                    // printCompleted is false when RunPrint returned early, for example because
                    // the printer dialog was cancelled, or when it caught an error. In that case
                    // no order logs are written and the INI settings are not saved.
                    if (!printCompleted) return;
                    // The packing-list button appears only after a completed local run, because it
                    // relies on the PackingDataTables from that run.
                    PackingBT.Visible = true;
                }

                // Re-runs the same query and adds a log line for each order. If one row fails, its
                // stack trace goes to the local log and the loop continues with the next row.
                DataSet ids = m.GetDataSet(Query, "temp");
                foreach (System.Data.DataRow dr in ids.Tables[0].Rows)
                {
                    string log = $"주문서를 인쇄 하였습니다.";
                    try
                    {
                        int pnumber = Convert.ToInt32(dr["number"]);
                        OrderProcess.AddOrderLog(m, pnumber, log);
                    }
                    catch (Exception ee)
                    {
                        AppData.InsertlocalLog(ee.StackTrace, "Order_Print_log");
                    }
                }
                // Saves the form number and every option in the "^"-separated format that
                // LoadFormList parses. The server path always reaches this line, whatever the
                // dialog result was.
                EMPLicense.INI.WriteIni("SelectPrintFormNumber", $"{ pk }^{checkBox1.Checked}^{gchk.Checked}^{gchk2.Checked}^{chk_fax.Checked}^{chk_email.Checked}^{cbFileType.SelectedIndex}");
            }
            catch (Exception ex)
            {
                AppData.ErrorReport(ex, "Print 출력 작업중 오류가 발생했습니다.\n잠시 후 다시 시도하십시오.");
            }
        }

        /// <summary>
        /// Converts the list id back to a ServerPrintList index, clamping negative results to 0, so
        /// 10003 becomes index 3. It then loads the print data, collects pks, converts the table to
        /// CSV and asks the web service to render the selected server form. The service reply is
        /// returned, and Print_Click uses it as the download URL.
        /// </summary>
        private string MakePrintOMP(int FormNumber, String query, BeatMysql m)
        {
            FormNumber = (FormNumber - 10000) < 0 ? 0 : (FormNumber - 10000);
            string formName = AppData.User.ServerPrintList[FormNumber]["name"];
            string formFile = AppData.User.ServerPrintList[FormNumber]["value"];

            string FileExt = "html";
            // Spaces and slashes in the form name are replaced with underscores, so "a b/c"
            // becomes "a_b_c".
            SaveFileName = $"{ DateTime.Now.ToString("yyyy-MM-dd") }_{Program.a.ss}_{ formName }.{ FileExt }";
            SaveFileName = SaveFileName.Replace(' ', '_');
            SaveFileName = SaveFileName.Replace('/', '_');

            // The dialog is never shown. It only receives the proposed name, and SaveFileName
            // takes back whatever FileName it holds.
            using (SaveFileDialog sf = new SaveFileDialog())
            {
                sf.ShowHelp = false;
                sf.AddExtension = true;
                sf.Filter = $"*.{ FileExt }|*.{ FileExt }";
                // If setting FileName throws on this name, a fallback name without the form name
                // is used instead.
                try { sf.FileName = SaveFileName; }
                catch (Exception) { sf.FileName = $"{ DateTime.Now.ToString("yyyy-MM-dd") }_{Program.a.ss}.{ FileExt }"; }
                SaveFileName = sf.FileName;
            }

            progressBar1.Value = 20;
            // The work runs on the UI thread, so DoEvents lets the progress bar and window repaint
            // between the slow steps.
            System.Windows.Forms.Application.DoEvents();

            Application.DoEvents();
            /// PRINT DATASET
            DataSet PrintDataSet = m.GetDataSet(query, AppData.TB_Order);

            using (DataSet odf = OrderProcess.GetOrders(query))
            {
                pks = odf.Tables[0].AsEnumerable().Select(o => Convert.ToInt64(o["number"])).ToArray();
            }

            String PackingInfo = "";
            Application.DoEvents();

            var dataStream = PrintDataSet.Tables[0].ToCsvOrder(true);

            using (emp_omp.kr.co.fenralix.amp.EMP_OMPService WebService = new emp_omp.kr.co.fenralix.amp.EMP_OMPService())
            {
                WebService.CookieContainer = AppData.AmpWeb.CookieContainer;
                // The timeout is 600000 ms (ten minutes) because server rendering of large batches
                // can take long. gchk picks the "Y|N" or "N|N" option string sent with the
                // request.
                WebService.Timeout = 600000;

                PackingInfo = WebService.MakeServerPrint(AppData.User.AMPKey, AppData.User.ProgramCode, dataStream, formFile, gchk.Checked ? "Y|N" : "N|N");
                // An "ERROR:" reply becomes an exception carrying the remaining text, which
                // Print_Click's catch then reports.
                if (PackingInfo.StartsWith("ERROR:"))
                    throw new Exception(PackingInfo.Replace("ERROR:", ""));
            }
            progressBar1.Value = 80;
            return PackingInfo;
        }

        /// <summary>
        /// Maps the form's alignment setting to a top-aligned C1 field alignment. "left", "center"
        /// and "right" have their own values, and anything else, including empty, falls back to
        /// LeftTop.
        /// </summary>
        public static FieldAlignEnum C1GetAlign(String s)
        {
            switch (s)
            {
                case "left":
                    return FieldAlignEnum.LeftTop;
                case "center":
                    return FieldAlignEnum.CenterTop;
                case "right":
                    return FieldAlignEnum.RightTop;
                default:
                    return FieldAlignEnum.LeftTop;
            }
        }

        private C1.Win.C1Preview.C1PrintPreviewDialog c1PrintPreviewDialog1;
        C1.C1Report.C1Report c1Report1;
        /// <summary>
        /// RunPrint resets this to false at the start and sets it to true only after the print or
        /// export branch finishes. Print_Click reads it to decide whether to log the run and show
        /// the packing button.
        /// </summary>
        private bool printCompleted;

        /// <summary>
        /// Loads the local form's settings, works out the printer, builds the print dataset and
        /// fills the extra columns, then fetches the layout from the server when the paper name
        /// starts with "C1". Each table pair is rendered into a C1MultiDocument, which may be
        /// rebuilt as image grids, and the result is previewed, printed, or exported for fax or
        /// email. Any error is caught at the end.
        /// </summary>
        private void RunPrint(int FormNumber, bool Preview)
        {
            printCompleted = false;
            try
            {
                using (DataSet ds = OrderProcess.GetPrintForm(m, FormNumber))
                {
                    // Only the first FormInfo row is used. An empty table throws, and the catch at
                    // the end handles it.
                    DataRow dr = ds.Tables["FormInfo"].Rows[0];
                    String PrinterName = "";
                    if (!Preview)
                    {
                        if (!chk_fax.Checked && !chk_email.Checked)
                        {
                            PrinterName = Convert.ToString(dr["printer_name"]);
                            // An empty printer name is treated as the sentinel "기본프린터", which
                            // resolves to the OS default printer. The sentinel "인쇄시묻기" asks
                            // through printDialog1. Any other value is a named printer, checked
                            // with IsValid before use.
                            if (String.IsNullOrEmpty(PrinterName)) PrinterName = "기본프린터";
                            printDialog1.AllowSomePages = true;
                            printDialog1.ShowHelp = false;
                            printDialog1.AllowSelection = false;
                            printDialog1.AllowCurrentPage = false;
                            printDialog1.AllowPrintToFile = false;
                            printDialog1.UseEXDialog = true;

                            if (PrinterName == "기본프린터")
                            {
                                PrinterName = GetDefaultPrinter();
                            }
                            else if (PrinterName == "인쇄시묻기")
                            {
                                // Cancelling the dialog returns with printCompleted still false,
                                // so Print_Click skips logging and saving.
                                if (printDialog1.ShowDialog(this) != DialogResult.OK)
                                    return;

                                PrinterName = printDialog1.PrinterSettings.PrinterName;
                            }
                            else
                            {
                                printDialog1.PrinterSettings.PrinterName = PrinterName;
                                c1Report1.Document.DefaultPageSettings.PrinterSettings.PrinterName = PrinterName;
                                // IsValid is false when the named printer is not installed on this
                                // PC. The user can then confirm and choose another printer, or
                                // declining ends the run.
                                if (!printDialog1.PrinterSettings.IsValid)
                                {
                                    if (!AppData.DoConfirm(String.Format("선택하신 {0} 인쇄양식에 지정된 프린터({1})가 현재 PC에 존재하지 않습니다.\n\n인쇄할 프린터를 선택하시겠습니까?", Convert.ToString(dr["subject"]), PrinterName)))
                                    {
                                        return;
                                    }
                                    else if (printDialog1.ShowDialog(this) != DialogResult.OK)
                                        return;
                                    PrinterName = printDialog1.PrinterSettings.PrinterName;
                                }
                            }
                        }
                    }
                    else
                    {
                        // In preview mode no dialog is shown. A named printer is only applied to
                        // the report document's settings, and the two sentinels are skipped.
                        if (!chk_fax.Checked && !chk_email.Checked)
                        {
                            PrinterName = Convert.ToString(dr["printer_name"]);
                            if (String.IsNullOrEmpty(PrinterName)) PrinterName = "기본프린터";
                            if (PrinterName != "기본프린터" && PrinterName != "인쇄시묻기")
                            {
                                c1Report1.Document.DefaultPageSettings.PrinterSettings.PrinterName = PrinterName;
                            }
                        }
                    }
                    progressBar1.Value = 10;

                    // The query is fetched from the parent again, so it reflects the grid's
                    // selection at this moment.
                    String Query = ((IPrintable)parent).GetSQLByGrid(RDSel1.Checked);
                    String orderby = "";
                    try
                    {
                        // Takes the text after "ORDER BY ", so "... ORDER BY a.number desc" gives
                        // "a.number desc". If the query has no ORDER BY, index 1 throws, the error
                        // is swallowed, and orderby stays empty.
                        orderby = Query.Split(new string[] { "ORDER BY " }, StringSplitOptions.RemoveEmptyEntries)[1].Trim();
                    }
                    catch { }
                    Query = Query.Replace("*,cast(", $"*,(select CONVERT(group_concat(concat(wdate,': (',wid,') ', msg) SEPARATOR '\r\n') USING 'utf8') from {AppData.TB_OrderCS} where type='USER' and pnumber={AppData.TB_Order}.number) as msg_cs,cast(");
                    progressBar1.Value = 20;

                    DataSet PrintDataSet = OrderProcess.GetOutputDataSet(m, Query, gchk.Checked, FormNumber,
                        OutputType.인쇄);
                    // The first table is renamed to "OrderData" before the report templates bind
                    // to it.
                    PrintDataSet.Tables[0].TableName = "OrderData";
                    progressBar1.Value = 25;

                    using (DataSet odf = OrderProcess.GetOrders(Query))
                    {
                        pks = odf.Tables[0].AsEnumerable().Select(o => Convert.ToInt64(o["number"])).ToArray();
                    }

                    // These three string columns are filled per row in the loop below and read by
                    // the templates.
                    PrintDataSet.Tables[0].Columns.Add("pname_full", typeof(String));
                    PrintDataSet.Tables[0].Columns.Add("prod_model", typeof(String));
                    PrintDataSet.Tables[0].Columns.Add("cdate1", typeof(String));

                    BeatMysql mp = null;
                    // A second connection on UserConnProd is opened only for the "C1O-828" form,
                    // whose rows need a product model lookup.
                    if (ds.Tables["FormInfo"].Rows[0]["paper_name"].ToString().Equals("C1O-828"))
                    {
                        mp = new BeatMysql(AppData.User.UserConnProd, null);
                    }

                    progressBar1.Value = 30;
                    // If any row throws, the rest of that row's processing is skipped and the loop
                    // moves on, so a bad row prints with partial extra columns.
                    foreach (var cv in PrintDataSet.Tables[0].AsEnumerable())
                    {
                        try
                        {
                            // fcode is the part of site_code before the first hyphen, with every
                            // "Z" replaced by "A", so "Z112-01" gives "A112".
                            string fcode = cv["site_code"].ToString().Split('-')[0].Replace("Z", "A");

                            if (cv["popt_plus"].ToString() != "") cv["popt"] = cv["popt"] + " / " + cv["popt_plus"];

                            //추가상품 문구 변경
                            String addtext = "";
                            // For A112 rows whose pname contains the "ㄴ(추가상품)" marker, only the
                            // option line and count are printed. Every other row gets a product
                            // line followed by the option line.
                            if (fcode == "A112" && Convert.ToString(cv["pname"]).Contains("ㄴ(추가상품)"))
                            {
                                addtext = "옵션: " + Convert.ToString(cv["popt"]) + " - " + Convert.ToString(cv["count"]) + "개";
                            }
                            else addtext = "품명: " + Convert.ToString(cv["pname"]) + "\n옵션: " + Convert.ToString(cv["popt"]) + " - " + Convert.ToString(cv["count"]) + "개";

                            cv["pname_full"] = addtext;

                            cv["cdate1"] = cv["cdate"].ToString();

                            if (ds.Tables["FormInfo"].Rows[0]["paper_name"].ToString().Equals("C1O-828"))
                            {
                                // The lookup runs only when master_code is not empty, and the code
                                // is escaped with MySqlHelper.EscapeString before it goes into the
                                // query.
                                if (!string.IsNullOrEmpty(cv["master_code"].ToString()))
                                    cv["prod_model"] = mp.SelectFieldQuery(string.Format("select model from {0} where code='{1}'", AppData.TB_Shop, MySql.Data.MySqlClient.MySqlHelper.EscapeString(cv["master_code"].ToString())));
                            }

                        }
                        catch { }
                    }

                    // These defaults apply to forms whose paper name does not start with "C1": the
                    // built-in template, A4, a left margin of 285, no other margins, and portrait.
                    String templateName = "";
                    String reportName = "";
                    Double leftMargin = 285;
                    Double rightMargin = 0;
                    Double topMargin = 0;
                    Double bottomMargin = 0;
                    String paperKind = "A4";
                    Double height = 11571;//셀로판봉투 정사이즈 높이
                    Double width = 6042; //셀로판봉투 정사이즈 폭
                    String Orientation = "Portrait";
                    Boolean usePhpCode = false;
                    Boolean use4CutPrint = false;
                    Boolean isZaiko = false;

                    //기본양식
                    templateName = @"\TOrder\Print\TabOrderPrintReport.xml";
                    reportName = "TabOrderPrintReport";

                    progressBar1.Value = 40;

                    if (ds.Tables["FormInfo"].Rows[0]["paper_name"].ToString().Substring(0, 2) == "C1")
                    {
                        List<Dictionary<string, string>> res;
                        using (emp_omp.kr.co.fenralix.amp.EMP_OMPService WebService = new emp_omp.kr.co.fenralix.amp.EMP_OMPService())
                        {
                            WebService.CookieContainer = AppData.AmpWeb.CookieContainer;
                            WebService.Timeout = 60000;
                            res = AppUtils.JsonDecodePHP(
                                WebService.GetFXDetailFormat(AppData.User.AMPKey, AppData.User.ProgramCode, Convert.ToString(ds.Tables["FormInfo"].Rows[0]["paper_name"]))
                            );
                        }

                        // Returns the template path relative to RunningPath, downloading the file
                        // first if it is not cached.
                        templateName = GetPrintFormName2(res[0]["code"], res[0]["file_ver"]);

                        reportName = res[0]["report_name"];
                        // Each server margin is multiplied by 57 before it reaches the report
                        // layout, so a server value of 5 becomes 285, the same as the default left
                        // margin.
                        leftMargin = Convert.ToDouble(res[0]["margin_left"]) * 57;
                        rightMargin = Convert.ToDouble(res[0]["margin_right"]) * 57;
                        topMargin = Convert.ToDouble(res[0]["margin_top"]) * 57;
                        bottomMargin = Convert.ToDouble(res[0]["margin_bottom"]) * 57;

                        // "직접지정" uses the server's custom dimensions and "라벨" uses the fixed
                        // 6042×11571 size. Any other kind keeps its own name along with the server
                        // dimensions, but only A4, A5, B5 and Custom are applied to the layout
                        // later.
                        if (res[0]["paperkind"] == "직접지정")   //사이즈 지정
                        {
                            paperKind = "Custom";
                            height = Convert.ToDouble(res[0]["paper_height"]) * 57;
                            width = Convert.ToDouble(res[0]["paper_width"]) * 57;
                        }
                        else if (res[0]["paperkind"] == "라벨")   //라벨 사이즈 지정 (셀로판봉투 사이즈)
                        {
                            paperKind = "Custom";
                            height = 11571;
                            width = 6042;
                        }
                        else  //일반지
                        {
                            paperKind = res[0]["paperkind"];
                            height = Convert.ToDouble(res[0]["paper_height"]) * 57;
                            width = Convert.ToDouble(res[0]["paper_width"]) * 57;
                        }
                        // The assignment inside the condition records whether the code is
                        // "C1O-552". That form uses a fixed 6030×3400 custom size, overriding the
                        // branch above, and later switches to the 40-per-page grid.
                        if ((isZaiko = res[0]["code"] == "C1O-552"))
                        {
                            paperKind = "Custom";
                            height = 3400;
                            width = 6030;
                        }

                        // "세로" or "Portrait" gives Portrait, and any other value gives Landscape.
                        Orientation = res[0]["orientation"] == "세로" || res[0]["orientation"] == "Portrait" ? "Portrait" : "Landscape";
                        usePhpCode = res[0]["use_php_code"].Equals("Y");
                        use4CutPrint = res[0]["use_4cut_print"].Equals("Y");

                        // For 4-up printing, a named A4, A5 or B5 becomes a custom size, and the
                        // width doubles in landscape: A4 is 5985×8265 in portrait and 11970×8265
                        // in landscape. Other paper kinds are left as they are.
                        if (use4CutPrint)
                        {
                            if (paperKind == "A4")
                            {
                                paperKind = "Custom";
                                height = 8265;
                                width = Orientation == "Portrait" ? 5985 : 11970;
                            }
                            else if (paperKind == "A5")
                            {
                                paperKind = "Custom";
                                height = 5814;
                                width = Orientation == "Portrait" ? 4218 : 8436;
                            }
                            else if (paperKind == "B5")
                            {
                                paperKind = "Custom";
                                height = 6954;
                                width = Orientation == "Portrait" ? 5016 : 10032;
                            }

                        }
                    }

                    progressBar1.Value = 50;

                    TotalCount = PrintDataSet.Tables[0].Rows.Count;

                    // The rows are split into [data, sub] pairs using the FormInfo row, the
                    // PHP-code flag and the ORDER BY text. Each pair is rendered as its own report
                    // pass.
                    var tlist = OrderProcess.GetAdjustPrintOptDataTable(PrintDataSet, dr, usePhpCode, orderby);
                    PackingDataTables = tlist;
                    List<Metafile> MetaFiles = new List<Metafile>();
                    using (C1MultiDocument BeatDocument = new C1MultiDocument())
                    {
                        foreach (var subTable in tlist)
                        {
                            DataTable dt = subTable[0];
                            DataTable subt = subTable[1];

                            // The template is cleared and reloaded on every pass, so field and
                            // layout changes from the previous pass do not carry over.
                            c1Report1.Clear();
                            c1Report1.Load(AppData.RunningPath + templateName, reportName);
                            c1Report1.CompatibilityOptions.StretchBarCodesAsImages = true;

                            // Paper kinds other than these four leave the template's own paper
                            // size in place.
                            if (paperKind == "A4")
                            {
                                c1Report1.Layout.PaperSize = PaperKind.A4;
                            }
                            else if (paperKind == "A5")
                            {
                                c1Report1.Layout.PaperSize = PaperKind.A5;
                            }
                            else if (paperKind == "B5")
                            {
                                c1Report1.Layout.PaperSize = PaperKind.B5;
                            }
                            else if (paperKind == "Custom")
                            {
                                c1Report1.Layout.PaperSize = PaperKind.Custom;
                                c1Report1.Layout.CustomHeight = height;
                                c1Report1.Layout.CustomWidth = width;
                            }

                            c1Report1.DataSource.Recordset = dt;

                            c1Report1.Layout.Orientation = Orientation == "Portrait" ? OrientationEnum.Portrait : OrientationEnum.Landscape;
                            // The document's default landscape setting is kept in step with the
                            // layout orientation, so printing uses the same page direction as the
                            // layout.
                            c1Report1.Document.DefaultPageSettings.Landscape = c1Report1.Layout.Orientation == OrientationEnum.Landscape;
                            c1Report1.Layout.MarginLeft = leftMargin;
                            c1Report1.Layout.MarginRight = rightMargin;
                            c1Report1.Layout.MarginTop = topMargin;
                            c1Report1.Layout.MarginBottom = bottomMargin;

                            // Both subreports, when the template has them, are bound to the same
                            // sub-table of the current pair.
                            if (c1Report1.Fields.Contains("Subreport1"))
                            {
                                c1Report1.Fields["Subreport1"].Subreport.DataSource.Recordset = subt;
                            }
                            if (c1Report1.Fields.Contains("Subreport2"))
                            {
                                c1Report1.Fields["Subreport2"].Subreport.DataSource.Recordset = subt;
                            }
                            // Each optional field is toggled only if the template contains it. The
                            // print_page_date flag controls both the date and the time fields.
                            if (c1Report1.Fields.Contains("PageNumberText"))
                            {
                                c1Report1.Fields["PageNumberText"].Visible = Convert.ToString(ds.Tables["FormInfo"].Rows[0]["print_page_number"]) == "Y";
                            }
                            if (c1Report1.Fields.Contains("PrintDateText"))
                            {
                                c1Report1.Fields["PrintDateText"].Visible = Convert.ToString(ds.Tables["FormInfo"].Rows[0]["print_page_date"]) == "Y";
                            }
                            if (c1Report1.Fields.Contains("PrintTimeText"))
                            {
                                c1Report1.Fields["PrintTimeText"].Visible = Convert.ToString(ds.Tables["FormInfo"].Rows[0]["print_page_date"]) == "Y";
                            }
                            if (c1Report1.Fields.Contains("SiteNameText"))
                            {
                                c1Report1.Fields["SiteNameText"].Visible = Convert.ToString(ds.Tables["FormInfo"].Rows[0]["print_site_info"]) == "Y";
                            }
                            if (c1Report1.Fields.Contains("SiteName"))
                            {
                                c1Report1.Fields["SiteName"].Visible = Convert.ToString(ds.Tables["FormInfo"].Rows[0]["print_site_info"]) == "Y";
                            }
                            if (c1Report1.Fields.Contains("SiteID"))
                            {
                                c1Report1.Fields["SiteID"].Visible = Convert.ToString(ds.Tables["FormInfo"].Rows[0]["print_site_info"]) == "Y";
                            }
                            if (c1Report1.Fields.Contains("OcodeText"))
                            {
                                c1Report1.Fields["OcodeText"].Visible = Convert.ToString(ds.Tables["FormInfo"].Rows[0]["print_site_ocode"]) == "Y";
                            }
                            if (c1Report1.Fields.Contains("Ocode"))
                            {
                                c1Report1.Fields["Ocode"].Visible = Convert.ToString(ds.Tables["FormInfo"].Rows[0]["print_site_ocode"]) == "Y";
                            }
                            if (c1Report1.Fields.Contains("TitleText"))
                            {
                                c1Report1.Fields["TitleText"].Text = Convert.ToString(ds.Tables["FormInfo"].Rows[0]["print_title"]);
                            }
                            if (c1Report1.Fields.Contains("TitleText"))
                            {
                                c1Report1.Fields["TitleText"].Align = C1GetAlign(Convert.ToString(ds.Tables["FormInfo"].Rows[0]["print_title_align"]));
                            }
                            if (c1Report1.Fields.Contains("BottomText"))
                            {
                                c1Report1.Fields["BottomText"].Text = Convert.ToString(ds.Tables["FormInfo"].Rows[0]["print_bottom"]);
                            }
                            if (c1Report1.Fields.Contains("BottomText"))
                            {
                                c1Report1.Fields["BottomText"].Align = C1GetAlign(Convert.ToString(ds.Tables["FormInfo"].Rows[0]["print_bottom_align"]));
                            }

                            c1Report1.Render();

                            // For save-paper, 4-up or C1O-552 forms, every rendered page is
                            // collected as a Metafile for re-layout below. Otherwise the rendered
                            // document itself is added to the multi-document.
                            if (Convert.ToBoolean(ds.Tables["FormInfo"].Rows[0]["opt_save_paper"]) || use4CutPrint || isZaiko)
                            {
                                MetaFiles.AddRange(c1Report1.GetPageImages().ToArray());
                            }
                            else
                            {
                                BeatDocument.Items.Add(c1Report1.C1Document);
                            }

                        }

                        progressBar1.Value = 60;
                        // C1O-552 lays out the page images on A4 sheets in grids of 10 rows by 4
                        // columns, up to 40 images per table, and then replaces the whole
                        // multi-document with this one.
                        if (isZaiko)
                        {
                            // Not disposed here: BeatDocument previews or prints it after this block.
                            C1PrintDocument ppp = new C1PrintDocument();
                            {
                                ppp.PageLayout.PageSettings.PaperKind = PaperKind.A4;
                                ppp.PageLayout.PageSettings.LeftMargin = "5mm";
                                ppp.PageLayout.PageSettings.TopMargin = "6mm";
                                ppp.PageLayout.PageSettings.RightMargin = "0mm";
                                ppp.PageLayout.PageSettings.BottomMargin = "0mm";
                                ppp.PageLayout.PageSettings.Landscape = c1Report1.Layout.Orientation == OrientationEnum.Landscape;

                                RenderTable PageTable = null;
                                RenderImage img = null;

                                // deliv_word_free must contain only digits, and a value above 39
                                // or below 0 throws. An empty value means no blank cells.
                                if (Regex.IsMatch(Convert.ToString(ds.Tables["FormInfo"].Rows[0]["deliv_word_free"]), @"[^0-9]+"))
                                {
                                    throw new Exception("[무료배송시 출력내용] 항목은 숫자만 입력하여 주시기 바랍니다. (현재:" + ds.Tables["FormInfo"].Rows[0]["deliv_word_free"] + ")");
                                }

                                if (!string.IsNullOrEmpty(Convert.ToString(ds.Tables["FormInfo"].Rows[0]["deliv_word_free"])))
                                {
                                    if (Convert.ToInt32(ds.Tables["FormInfo"].Rows[0]["deliv_word_free"]) > 39 || Convert.ToInt32(ds.Tables["FormInfo"].Rows[0]["deliv_word_free"]) < 0)
                                    {
                                        throw new Exception("[무료배송시 출력내용] 항목은 0~40 사이로 입력하여 주시기 바랍니다. (현재:" + ds.Tables["FormInfo"].Rows[0]["deliv_word_free"] + ")");
                                    }
                                }

                                // This is the number of blank cells at the start of the first
                                // sheet. A value of 10 puts 10 empty 30mm×28.5mm cells first,
                                // followed by the first 30 page images.
                                int continueImgCnt = string.IsNullOrEmpty(Convert.ToString(ds.Tables["FormInfo"].Rows[0]["deliv_word_free"])) ? 0 : Convert.ToInt32(ds.Tables["FormInfo"].Rows[0]["deliv_word_free"]);

                                //무료무게 입력시 공백 추가 이미지 삽입
                                if (continueImgCnt > 0)
                                {
                                    // copyCount is the number of images that fit after the blanks
                                    // on the first sheet, 40 - 10 = 30 in that example. newarr is
                                    // sized to it, so Batch yields a single table.
                                    int copyCount = 40 - continueImgCnt;
                                    Metafile[] newarr = new Metafile[copyCount];
                                    MetaFiles.CopyTo(0, newarr, 0, copyCount < MetaFiles.Count ? copyCount : MetaFiles.Count);

                                    newarr.Batch(40 - continueImgCnt).ForEach(ooo =>
                                    {
                                        Metafile[] tp = ooo.ToArray();
                                        img = null;
                                        PageTable = new RenderTable(10, 4);

                                        int curColumn = 0, curRow = 0;

                                        for (int i = 0; i < (tp.Length + continueImgCnt); i++)
                                        {
                                            if (i < continueImgCnt)
                                            {
                                                img = new RenderImage();
                                                img.Width = "30mm";
                                                img.Height = "28.5mm";
                                            }
                                            else
                                            {
                                                img = new RenderImage(tp[i - continueImgCnt]);
                                                img.Width = "auto";
                                                img.Height = "auto";
                                            }

                                            // Images fill the grid row by row: the column is i % 4
                                            // and the row advances at every multiple of 4. For
                                            // example, i=9 lands in row 2, column 1.
                                            curColumn = i == 0 ? 0 : i % 4;
                                            if (i > 0 && i % 4 == 0) curRow++;

                                            PageTable.Cells[curRow, curColumn].RenderObject = img;

                                            img = null;
                                        }

                                        ppp.Body.Children.Add(PageTable);
                                        ppp.Reflow();
                                    });

                                    // Removes the images already placed on the first sheet, so the
                                    // next loop continues from the next image.
                                    MetaFiles.RemoveRange(0, copyCount < MetaFiles.Count ? copyCount : MetaFiles.Count);
                                }

                                // The remaining images go in batches of 40, one 10×4 table per
                                // batch. Reflow updates the document after each table is added.
                                if (MetaFiles.Count > 0) MetaFiles.Batch(40).ForEach(ooo =>
                                {
                                    Metafile[] tp = ooo.ToArray();
                                    img = null;
                                    PageTable = new RenderTable(10, 4);

                                    int curColumn = 0, curRow = 0;

                                    for (int i = 0; i < tp.Length; i++)
                                    {
                                        img = new RenderImage(tp[i]);
                                        img.Width = "auto";
                                        img.Height = "auto";

                                        curColumn = i == 0 ? 0 : i % 4;
                                        if (i > 0 && i % 4 == 0) curRow++;

                                        PageTable.Cells[curRow, curColumn].RenderObject = img;

                                        img = null;
                                    }

                                    ppp.Body.Children.Add(PageTable);
                                    ppp.Reflow();
                                });

                                BeatDocument.Clear();
                                BeatDocument.Items.Add(ppp);
                            }
                        }
                        else if (Convert.ToBoolean(ds.Tables["FormInfo"].Rows[0]["opt_save_paper"]) || use4CutPrint)
                        {
                            // Not disposed here: BeatDocument previews or prints it after this block.
                            C1PrintDocument ppp = new C1PrintDocument();
                            {
                                ppp.PageLayout.PageSettings.PaperKind = PaperKind.A4;
                                ppp.PageLayout.PageSettings.LeftMargin = "3mm";
                                ppp.PageLayout.PageSettings.TopMargin = "3mm";
                                ppp.PageLayout.PageSettings.RightMargin = "3mm";
                                ppp.PageLayout.PageSettings.BottomMargin = "3mm";
                                ppp.PageLayout.PageSettings.Landscape = use4CutPrint ? c1Report1.Layout.Orientation == OrientationEnum.Landscape : true;

                                RenderTable PageTable = null;
                                RenderImage img1 = null;
                                RenderImage img2 = null;
                                RenderImage img3 = null;
                                RenderImage img4 = null;

                                MetaFiles.Batch(use4CutPrint ? 4 : 2).ForEach(ooo =>
                                {
                                    // img2 to img4 are reset on every batch so a short last batch
                                    // does not reuse images from the previous one. img1 is always
                                    // set because every batch has at least one image.
                                    img2 = null;
                                    img3 = null;
                                    img4 = null;

                                    Metafile[] tp = ooo.ToArray();
                                    PageTable = new RenderTable(use4CutPrint ? 2 : 1, 2);
                                    if (tp.Length == 4)
                                    {
                                        img1 = new RenderImage(tp[0]);
                                        img2 = new RenderImage(tp[1]);
                                        img3 = new RenderImage(tp[2]);
                                        img4 = new RenderImage(tp[3]);
                                    }
                                    else if (tp.Length == 3)
                                    {
                                        img1 = new RenderImage(tp[0]);
                                        img2 = new RenderImage(tp[1]);
                                        img3 = new RenderImage(tp[2]);
                                    }
                                    else if (tp.Length == 2)
                                    {
                                        img1 = new RenderImage(tp[0]);
                                        img2 = new RenderImage(tp[1]);
                                    }
                                    else
                                    {
                                        img1 = new RenderImage(tp[0]);
                                    }

                                    img1.Width = "auto";
                                    img1.Height = "auto";
                                    PageTable.Cells[0, 0].RenderObject = img1;
                                    if (img2 != null)
                                    {
                                        img2.Width = "auto";
                                        img2.Height = "auto";
                                        PageTable.Cells[0, 1].RenderObject = img2;
                                    }
                                    if (img3 != null)
                                    {
                                        img3.Width = "auto";
                                        img3.Height = "auto";
                                        PageTable.Cells[1, 0].RenderObject = img3;
                                    }
                                    if (img4 != null)
                                    {
                                        img4.Width = "auto";
                                        img4.Height = "auto";
                                        PageTable.Cells[1, 1].RenderObject = img4;
                                    }
                                    ppp.Body.Children.Add(PageTable);
                                    ppp.Reflow();
                                });

                                BeatDocument.Clear();
                                BeatDocument.Items.Add(ppp);
                            }
                        }

                        // The preview opens maximized with the File toolbar hidden. Nothing is
                        // printed or logged, and printCompleted stays false.
                        if (Preview)
                        {
                            progressBar1.Value = 80;
                            c1PrintPreviewDialog1.Document = BeatDocument;
                            c1PrintPreviewDialog1.PrintPreviewControl.ToolBars.File.Visible = false;
                            c1PrintPreviewDialog1.Text = "미리보기";
                            c1PrintPreviewDialog1.WindowState = FormWindowState.Maximized;
                            c1PrintPreviewDialog1.ShowDialog(this);
                        }
                        else
                        {
                            if (chk_fax.Checked || chk_email.Checked)
                            {
                                // The export type comes from the start of the cbFileType text:
                                // "rtf" and "xls" are recognised, and anything else falls back to
                                // pdf.
                                string type = "pdf";
                                if (cbFileType.Text.StartsWith("rtf")) type = "rtf";
                                if (cbFileType.Text.StartsWith("xls")) type = "xls";

                                var SaveFileName = $@"{CommonData.AppUtils.GetTempPath()}\{ DateTime.Now.ToString("yyyy-MM-dd") }_{Program.a.ss}_{Convert.ToString(ds.Tables["FormInfo"].Rows[0]["print_title"])}.{ type }";
                                try { if (File.Exists(SaveFileName)) File.Delete(SaveFileName); }
                                catch (Exception) { }

                                // Fax and email can both run. Each exports to the same path again
                                // before its dialog opens.
                                if (chk_fax.Checked)
                                {
                                    BeatDocument.Export(SaveFileName);

                                    using (SendFaxForm f = new SendFaxForm(null, SaveFileName, pks))
                                    {
                                        if (f.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                                        {
                                            AppData.AddEMPLog("PRINT_FAX", SaveFileName);
                                        }
                                    }
                                }

                                if (chk_email.Checked)
                                {
                                    BeatDocument.Export(SaveFileName);
                                    using (SendEmailForm f = new SendEmailForm(null, $"주문서 입니다. {Path.GetFileName(SaveFileName)}", $"주문서 입니다. {Path.GetFileName(SaveFileName)}", SaveFileName, pks))
                                    {
                                        if (f.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                                        {
                                            AppData.AddEMPLog("PRINT_EMAIL", SaveFileName);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                progressBar1.Value = 80;
                                // Prints to the printer resolved above, which may be the default,
                                // the one picked in the dialog, or the form's named printer.
                                System.Drawing.Printing.PrinterSettings PrinterSettings = new System.Drawing.Printing.PrinterSettings();
                                PrinterSettings.PrinterName = PrinterName;
                                BeatDocument.Print(PrinterSettings, true);

                                AppData.AddEMPLog("PRINT", null);
                            }

                            // This is set after export as well, whatever the fax or email dialog
                            // returned. With gchk2 checked, the state change also runs regardless
                            // of that result.
                            printCompleted = true;
                            if (gchk2.Checked)
                            {
                                OrderProcess.ChangeState(m, Query, OrderState.송장출력, "주문서 인쇄", new OrderState[] { OrderState.작업요청, OrderState.송장출력 });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors whose message contains "묶음 확인 후 재출력" are shown as a plain message box.
                // All other errors go to ErrorReport.
                if (ex.Message.Contains("묶음 확인 후 재출력"))
                {
                    MessageBox.Show(ex.Message);
                }
                else
                    AppData.ErrorReport(ex, "주문서 인쇄중 일시적인 오류가 발생했습니다.");
            }
        }

        private void AddForm_Click(object sender, EventArgs e)
        {
            // 0 opens the editor for a new form rather than an existing one.
            EditOrderPrintForm(0);
        }

        /// <summary>
        /// Server forms (id 10000 and up) cannot be edited. Local forms are opened by their number.
        /// </summary>
        private void EditForm_Click(object sender, EventArgs e)
        {
            int pk = Convert.ToInt32(FormList.GetDataValue());
            if (pk >= 10000)
            {
                MessageBox.Show("맞춤 양식은 수정하실 수 없습니다.");
                return;
            }
            EditOrderPrintForm(pk);
        }

        private void DelForm_Click(object sender, EventArgs e)
        {
            int pk = Convert.ToInt32(FormList.GetDataValue());
            if (pk >= 10000)
            {
                MessageBox.Show("맞춤 양식은 삭제하실 수 없습니다.");
                return;
            }
            // The confirmation asks before DeleteExcelForm runs, and the list's display name is
            // passed along for the log entry.
            if (AppData.DoConfirm("선택하신 양식을 삭제하시겠습니까?\n\n*기본양식은 삭제되지 않습니다."))
            {
                DeleteExcelForm(pk, FormList.GetDataName());
            }
        }

        /// <summary>
        /// Opens the form editor modally with this dialog set as its parent, and reloads the form
        /// list only when the editor returns OK.
        /// </summary>
        private void EditOrderPrintForm(int pk)
        {
            try
            {
                using (TabOrderPrintOrderForm f = new TabOrderPrintOrderForm(pk))
                {
                    f.StartPosition = FormStartPosition.CenterParent;
                    f.FormBorderStyle = FormBorderStyle.FixedDialog;
                    f.MinimizeBox = false;
                    f.MaximizeBox = false;
                    f.MinimumSize = f.Size;
                    f.parent = this;
                    if (f.ShowDialog(this) == DialogResult.OK)
                    {
                        LoadFormList();
                    }
                }
            }
            catch { }
        }

        private void DeleteExcelForm(int pk, string formNm)
        {
            try
            {
                // The condition is_default='N' keeps default forms from being deleted. The delete
                // log is written on a separate UserConnProd connection, and only when Delete
                // reports success.
                if (m.Delete(FormTableName, string.Format("number={0} and is_default='N'", pk)))
                {
                    using (BeatMysql mp = new BeatMysql(AppData.User.UserConnProd, null))
                    {
                        AppData.AddDeleteLog(mp, "ORDER", "양식삭제", string.Format("주문서출력 [{0}] 양식 삭제", formNm));
                    }
                }
                // The list is reloaded whether or not a row was deleted.
                LoadFormList();
            }
            catch
            {
            }
        }

        private void FormList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Edit and Delete are enabled once any row is selected. Nothing here disables them
                // again.
                if ((sender as BeatListBox).SelectedItems.Count > 0)
                {
                    EditForm.Enabled = true;
                    DelForm.Enabled = true;
                }
            }
            catch { }


        }

        private void PackingBT_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows the packing list built from the tables and row count left by the latest
                // RunPrint.
                using (TabOrderPackingForm frm = new TabOrderPackingForm(PackingDataTables, TotalCount))
                {
                    frm.ShowDialog(this);
                }
            }
            catch { }
        }

        private void TabOrderPrintForm_Load(object sender, EventArgs e)
        {
            // Selects the first file type, PDF, as the default. The background INI restore may
            // change it afterwards.
            cbFileType.SelectedIndex = 0;
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds the template name as paperName_version.xml and caches it under TOrder\Print in
        /// RunningPath, downloading it from Program.a.buPRINT only when the file is missing. For
        /// example, "P" and "2" give "\TOrder\Print\P_2.xml". The relative path is returned even if
        /// the download fails, and "" only if building the path throws.
        /// </summary>
        private string GetPrintFormName2(string paperName, string version)
        {
            try
            {
                string rtn = "";
                WebClient cli = new WebClient();
                String url = Program.a.buPRINT + paperName + "_" + version + ".xml";
                string fileName = System.IO.Path.GetFileName(url);

                rtn = @"\TOrder\Print\" + fileName;
                string tempFile = AppData.RunningPath + rtn;

                if (!File.Exists(tempFile))
                {
                    try
                    {
                        cli.DownloadFile(url, tempFile);
                    }
                    catch (Exception) { }
                }
                return rtn;
            }
            catch { }
            return "";
        }

        /// <summary>
        /// Walks the installed printers and returns the first one that reports IsDefaultPrinter. It
        /// returns "" if no printer matches or the enumeration throws.
        /// </summary>
        private string GetDefaultPrinter()
        {
            try
            {
                System.Drawing.Printing.PrinterSettings settings = new System.Drawing.Printing.PrinterSettings();

                foreach (String printer_ in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                {
                    settings.PrinterName = printer_;
                    if (settings.IsDefaultPrinter)
                    {
                        return printer_;
                    }
                }
            }
            catch { }
            return "";
        }

        /// <summary>
        /// Disposes the database connection as well as the designer components before the base form
        /// is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m != null) m.Dispose();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
