/*
 * Drives a label printing dialog: it lists stored print forms from the database, lets the user
 * add, edit or delete them, and renders the orders chosen in the parent grid through a C1Report
 * layout to a preview window or a printer. The list loads on a worker thread and is marshalled
 * back to the UI thread. Preview_Click and Print_Click both call RunPrint, which resolves the
 * printer, builds the order data, reads layout parameters from a web service and renders one
 * report per packing table. Printing also flags the printed orders in the database and, when the
 * second checkbox is ticked, asks for a state change. The chosen form number is written to the INI
 * file after printing and read back on the next load to preselect it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using System.Linq;
using C1.C1Report;
using EMP.emp_omp.kr.co.fenralix.amp;
using MoreLinq;
using CommonData;

namespace EMP
{
	public partial class TabOrderQxpressPrintForm : Form
	{
        /// <summary>
        /// Owner control passed to the constructor. RunPrint casts it to IPrintable to get the
        /// order query, so it must implement that interface or every print and preview ends in the
        /// error handler.
        /// </summary>
        Control parent;
        /// <summary>
        /// Backing field for the lazily created connection in m; it stays null until the first
        /// access.
        /// </summary>
        private CommonLib.BeatMysql _m = null;
        /// <summary>
        /// Packing tables from the last RunPrint call. They are kept together with TotalCount so
        /// PackingBT_Click can show them in the packing form.
        /// </summary>
        private List<DataTable[]> PackingDataTables;
        /// <summary>
        /// Number of order rows in the last rendered data set.
        /// </summary>
        private int TotalCount;
        /// <summary>
        /// Order numbers from the last query run by RunPrint or MakePrintOMP, one long per row.
        /// </summary>
        private long[] pks;

        /// <summary>
        /// Creates the connection on first use with the user's connection string and the server
        /// error callback, then returns that same instance. If construction throws, the exception
        /// is swallowed and null is returned, so the next access tries again.
        /// </summary>
        private CommonLib.BeatMysql m { get { try { if (_m == null) { _m = new CommonLib.BeatMysql(AppData.User.UserConn, new CommonLib.BeatMysql.MysqlErrorAlert(AppData.ShowServerError)); } return _m; } catch { } return null; } }

        /// <summary>
        /// Print form table name. It is used both in the list query and as the DataSet table name
        /// that ShowList reads back.
        /// </summary>
        private string FormTableName = AppData.TB_PrintForm;

        /// <summary>
        /// File name built by MakePrintOMP from the date and the selected server form name.
        /// </summary>
        public string SaveFileName
        {
            get;
            set;
        }

        /// <summary>
        /// Option defaults and the list load run after InitializeComponent because the controls do
        /// not exist before it. Any exception is swallowed, so the dialog can open with an empty
        /// list.
        /// </summary>
        public TabOrderQxpressPrintForm(Control parent)
        {
            try
            {
                this.parent = parent;

                //
                // The InitializeComponent() call is required for Windows Forms designer support.
                //
                InitializeComponent();

                // Both options start ticked: apply bundled shipping when building labels, and
                // change printed orders to the shipping state.
                gchk.Checked = true;
                gchk2.Checked = true;

                // Hidden until Preview_Click or Print_Click starts a run.
                progressBar1.Visible = false;

                // Returns at once; the list fills later on the worker thread.
                LoadFormList();

                InitBy();
            }
            catch { }
        }

        private void InitBy()
        {
        }

        /// <summary>
        /// Queries the forms on a background thread so the dialog opens without waiting for the
        /// database, then hands the DataSet to ShowList. It is called again after editing or
        /// deleting a form to refresh the list.
        /// </summary>
        private void LoadFormList()
        {
            Thread WorkThread = new Thread(delegate ()
            {
                try
                {
                    // Only forms whose paper_name starts with C1Q- are listed. Each row gives the
                    // number as value and "subject (printer)" as display name, e.g. subject Label
                    // A with printer P1 shows as "Label A (P1)".
                    DataSet ds = m.GetDataSet(string.Format("select number as value,Concat(subject,' (',printer_name,')') as name from {0} where paper_name like ('C1Q-%') order by number", FormTableName), FormTableName);

                    // Finds the row index whose number equals the form number saved by
                    // Print_Click. If several match, the last wins; if none match, selectPrintNum
                    // keeps its value, 0 at first.
                    for (int i = 0; i < ds.Tables[FormTableName].Rows.Count; i++)
                    {
                        if (ds.Tables[FormTableName].Rows[i][0].ToString().Equals(Convert.ToString(EMPLicense.INI.ReadIni("SelectPrintFormNumber", "0"))))
                            selectPrintNum = i;
                    }

                    ShowList(ds);
                }
                catch { }
            });
            // The worker takes its apartment state from Program.DefState, which must be set before
            // Start.
            WorkThread.SetApartmentState(Program.DefState);
            WorkThread.Start();
        }

        /// <summary>
        /// Row index to select when the list has no selection. It is written by the loader thread
        /// and read inside ShowList.
        /// </summary>
        int selectPrintNum = 0;

        /// <summary>
        /// Runs on the UI thread through InvokeExt.Invoke because it touches FormList. It keeps the
        /// user's current selection by index, not by form number, so after a delete the same
        /// position may point at a different form. Only a list with no selection (index -1) falls
        /// back to selectPrintNum.
        /// </summary>
        private void ShowList(DataSet ds)
        {
            InvokeExt.Invoke(this, new Action<TabOrderQxpressPrintForm>(c =>
            {
                try
                {
                    int selectedIndex = FormList.SelectedIndex;
                    FormList.SetDataTable(ds.Tables[FormTableName]);
                    if (selectedIndex >= 0)
                        FormList.SelectedIndex = selectedIndex;
                    else
                        FormList.SelectedIndex = selectPrintNum;
                }
                catch { }
            }));
        }

        /// <summary>
        /// Runs the preview synchronously on the UI thread. The controls are disabled while
        /// RunPrint works so the user cannot start a second run or close the dialog midway.
        /// </summary>
        void Preview_Click(object sender, EventArgs e)
        {
            try
            {
                if (FormList.SelectedItem == null)
                {
                    MessageBox.Show("인쇄 하실 양식을 선택해 주십시오.");
                    return;
                }

                // The message for form numbers of 10000 and above calls them custom forms. They
                // are rejected here, before any control is disabled.
                int FormNumber = Convert.ToInt32(FormList.GetDataValue());
                if (FormNumber >= 10000)
                {
                    MessageBox.Show("맞춤 양식은 미리보기를 지원하지 않습니다.");
                    return;
                }

                this.FormPanel.Enabled = false;
                Print.Enabled = false;
                Preview.Enabled = false;
                Cancel.Enabled = false;

                progressBar1.Value = 0;
                progressBar1.Visible = true;

                progressBar1.Value = 10;
                // RunPrint catches its own exceptions, so the controls below are re-enabled even
                // if the preview fails.
                RunPrint(FormNumber, true);

                progressBar1.Value = 100;
                progressBar1.Visible = false;

                this.FormPanel.Enabled = true;
                Print.Enabled = true;
                Preview.Enabled = true;
                Cancel.Enabled = true;
            }
            catch { }
        }

        /// <summary>
        /// Same flow as Preview_Click, but it sends output to a printer, accepts forms of any
        /// number and reports errors through AppData.ErrorReport.
        /// </summary>
        void Print_Click(object sender, EventArgs e)
        {
            try
            {
                if (FormList.SelectedItem == null)
                {
                    MessageBox.Show("인쇄 하실 양식을 선택해 주십시오.");
                    return;
                }

                int FormNumber = Convert.ToInt32(FormList.GetDataValue());

                this.FormPanel.Enabled = false;
                Print.Enabled = false;
                Preview.Enabled = false;
                Cancel.Enabled = false;

                progressBar1.Value = 0;
                progressBar1.Visible = true;

                // If the user cancels a printer dialog inside RunPrint, it returns early and the
                // steps below still run, including saving the form number.
                RunPrint(FormNumber, false);

                progressBar1.Value = 100;
                progressBar1.Visible = false;

                this.FormPanel.Enabled = true;
                // After a print only the form panel and Cancel are re-enabled; nothing in this
                // class re-enables Print and Preview afterwards.
                Print.Enabled = false;
                Preview.Enabled = false;
                Cancel.Enabled = true;

                // Saved so the next LoadFormList preselects this form.
                EMPLicense.INI.WriteIni("SelectPrintFormNumber", FormNumber);
            }
            catch (Exception ex) { AppData.ErrorReport(ex, "Print 출력 작업중 오류가 발생했습니다.\n잠시 후 다시 시도하십시오.", true, true); }
        }

        /// <summary>
        /// Builds a server-side print. It picks the server print entry, sets SaveFileName, fetches
        /// the orders for query as CSV, sends them to the MakeServerPrint web method and returns
        /// its reply. A reply starting with ERROR: is thrown as an exception with that prefix
        /// removed.
        /// </summary>
        private string MakePrintOMP(int FormNumber, string query, CommonLib.BeatMysql m)
        {
            // Maps the form number to an index into ServerPrintList: 10003 gives 3, and any number
            // below 10000, such as 500, gives 0.
            FormNumber = FormNumber - 10000 < 0 ? 0 : FormNumber - 10000;
            string name = AppData.User.ServerPrintList[FormNumber]["name"];
            string value = AppData.User.ServerPrintList[FormNumber]["value"];

            string extFilter = "html";
            // Format order is date, Program.a.ss, then name. After the replacements below, a name
            // "A B/C" gives {date}_{ss}_A_B_C.html.
            SaveFileName = String.Format("{0}_{3}_{1}.{2}", DateTime.Now.ToString("yyyy-MM-dd"), name, extFilter, Program.a.ss);
            SaveFileName = SaveFileName.Replace(' ', '_');
            SaveFileName = SaveFileName.Replace('/', '_');

            // The dialog is never shown; the code only assigns FileName and reads it back. If the
            // assignment throws, a fallback name without the form name is used.
            using (SaveFileDialog sdg = new SaveFileDialog())
            {
                sdg.ShowHelp = false;
                sdg.AddExtension = true;
                sdg.Filter = string.Format("*.{0}|*.{0}", extFilter);
                try
                {
                    sdg.FileName = SaveFileName;
                }
                catch (Exception)
                {
                    sdg.FileName = String.Format("{0}_{2}.{1}", DateTime.Now.ToString("yyyy-MM-dd"), extFilter, Program.a.ss);
                }

                SaveFileName = sdg.FileName;
            }

            // DoEvents lets the progress bar repaint, since this runs on the UI thread.
            progressBar1.Value = 20;
            Application.DoEvents();
            Application.DoEvents();

            DataSet ordDS;
            // Loads the orders once for the CSV payload. GetOrders below runs the same query again
            // only to collect the order numbers into pks.
            ordDS = m.GetDataSet(query, AppData.TB_Order);

            using (DataSet ds_o = OrderProcess.GetOrders(query))
            {
                pks = ds_o.Tables[0].AsEnumerable().Select(o => Convert.ToInt64(o["number"])).ToArray(); ;
            }

            string retXML = "";
            Application.DoEvents();

            string queryString = ordDS.Tables[0].ToCsvOrder(true);

            using (EMP_OMPService ws = new EMP_OMPService())
            {
                ws.CookieContainer = AppData.AmpWeb.CookieContainer;
                // Ten-minute timeout, since the server builds the whole print in one call.
                ws.Timeout = 600000;
                // The last argument is "Y|N" when bundled shipping is ticked and "N|N" otherwise.
                retXML = ws.MakeServerPrint(AppData.User.AMPKey, AppData.User.ProgramCode, queryString, value, gchk.Checked ? "Y|N" : "N|N");
                if (retXML.StartsWith("ERROR:"))
                {
                    throw new Exception(retXML.Replace("ERROR:", ""));
                }
            }

            progressBar1.Value = 80;

            return retXML;
        }

        /// <summary>
        /// Maps a stored alignment word to a top-aligned field alignment. Any other value,
        /// including null, falls back to left.
        /// </summary>
        public static FieldAlignEnum C1GetAlign(string s)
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

        /// <summary>
        /// Does the work for both buttons: resolves the printer, builds the order data, reads the
        /// layout from the server, renders one report per packing table, then previews or prints.
        /// With Preview true, the printer step and the database updates at the end are skipped. A
        /// cancelled dialog or declined confirmation returns silently, and errors are caught at the
        /// end.
        /// </summary>
        private void RunPrint(int FormNumber, bool Preview)
        {
            try
            {
                using (DataSet ds = OrderProcess.GetPrintForm(m, FormNumber))
                {
                    // The form definition row. Its printer, paper name and print option columns
                    // drive every step below.
                    DataRow dr = ds.Tables["FormInfo"].Rows[0];

                    string printerName = "";

                    if (!Preview)
                    {
                        // An empty printer name is treated like the default-printer marker.
                        printerName = Convert.ToString(dr["printer_name"]);

                        if (string.IsNullOrEmpty(printerName))
                        {
                            printerName = "기본프린터";
                        }

                        printDialog1.AllowSomePages = true;
                        printDialog1.ShowHelp = false;
                        printDialog1.AllowSelection = false;
                        printDialog1.AllowCurrentPage = false;
                        printDialog1.AllowPrintToFile = false;
                        printDialog1.UseEXDialog = true;

                        // Three cases: the default-printer marker resolves to the system default,
                        // the ask marker always opens the print dialog, and any other name is used
                        // directly after checking it exists on this PC.
                        if (printerName == "기본프린터")
                        {
                            printerName = GetDefaultPrinter();
                        }
                        else if (printerName == "인쇄시묻기")
                        {
                            if (printDialog1.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                                return;

                            printerName = printDialog1.PrinterSettings.PrinterName;
                        }
                        else
                        {
                            // Setting the name and reading IsValid checks whether that printer is
                            // installed. If not, the user can confirm and pick another printer, or
                            // the run stops.
                            printDialog1.PrinterSettings.PrinterName = printerName;
                            if (!printDialog1.PrinterSettings.IsValid)
                            {
                                if (AppData.DoConfirm(string.Format("선택하신 {0} 인쇄양식에 지정된 프린터({1})가 현재 PC에 존재하지 않습니다.\n\n인쇄할 프린터를 선택하시겠습니까?", Convert.ToString(dr["subject"]), printerName)) == false)
                                {
                                    return;
                                }
                                else
                                {
                                    if (printDialog1.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                                        return;
                                    printerName = printDialog1.PrinterSettings.PrinterName;
                                }
                            }
                        }

                    }


                    progressBar1.Value = 10;

                    // When RDSel1 is checked, the parent returns a query for the selected rows
                    // only; otherwise it covers the whole grid.
                    string selectByQuery = ((IPrintable)parent).GetSQLByGrid(RDSel1.Checked);

                    string orderByString = "";
                    try
                    {
                        // Takes the text after "ORDER BY ": for "... ORDER BY number DESC" it
                        // gives "number DESC". Without that phrase, indexing [1] throws and the
                        // catch leaves the string empty.
                        orderByString = selectByQuery.Split(new[] { "ORDER BY " }, StringSplitOptions.RemoveEmptyEntries)[1].Trim();
                    }
                    catch { }

                    // Adds a msg_cs column that joins the order's USER messages, one line each as
                    // "wdate: (wid) msg". It only takes effect when the query contains the exact
                    // text "*,cast(".
                    selectByQuery = selectByQuery.Replace("*,cast(", string.Format("*,(select CONVERT(group_concat(concat(wdate,': (',wid,') ', msg) SEPARATOR '\r\n') USING 'utf8') from {0} where type='USER' and pnumber={1}.number) as msg_cs,cast(", AppData.TB_OrderCS, AppData.TB_Order));
                    progressBar1.Value = 20;
                    // The gchk value decides whether bundled shipping is applied when building the
                    // output rows.
                    DataSet dsOrder = OrderProcess.GetOutputDataSet(m, selectByQuery, gchk.Checked, FormNumber, OutputType.인쇄);
                    dsOrder.Tables[0].TableName = "OrderData";
                    progressBar1.Value = 25;

                    // Runs the query again only to collect the order numbers into pks.
                    using (DataSet ds_o = OrderProcess.GetOrders(selectByQuery))
                    {
                        pks = ds_o.Tables[0].AsEnumerable().Select(o => Convert.ToInt64(o["number"])).ToArray(); ;
                    }

                    // Extra columns for the report layout, filled per row below.
                    dsOrder.Tables[0].Columns.Add("pname_full", typeof(string));
                    dsOrder.Tables[0].Columns.Add("cdate1", typeof(string));

                    progressBar1.Value = 30;

                    foreach (DataRow row in dsOrder.Tables[0].AsEnumerable())
                    {
                        // A failure on one row leaves its new columns null, and the loop moves on
                        // to the next row.
                        try
                        {
                            // The mall code is the part of site_code before the first dash, with
                            // every Z turned into A, so "Z112-01" gives "A112".
                            string mallCode = row["site_code"].ToString().Split('-')[0].Replace("Z", "A");
                            // When popt_plus is not empty, it is appended to popt after " / ", and
                            // the changed popt feeds the text below.
                            row["popt"] = row["popt_plus"].ToString() == "" ? row["popt"] : row["popt"] + " / " + row["popt_plus"];
                            string PNameOptCnt = "";
                            // For mall A112 rows whose product name contains the add-on marker,
                            // the label shows only option and count. All other rows get name,
                            // option and count on two lines.
                            if (mallCode == "A112" && Convert.ToString(row["pname"]).Contains("ㄴ(추가상품)")) //ESM G마켓
                            {
                                PNameOptCnt = "옵션: " + Convert.ToString(row["popt"]) + " - " + Convert.ToString(row["count"]) + "개";
                            }
                            else
                            {
                                PNameOptCnt = "품명: " + Convert.ToString(row["pname"]) + "\n옵션: " + Convert.ToString(row["popt"]) + " - " + Convert.ToString(row["count"]) + "개";
                            }
                            row["pname_full"] = PNameOptCnt;
                            row["cdate1"] = row["cdate"].ToString();
                        }
                        catch { }
                    }

                    string reportFilePath = "";
                    string reportName = "";
                    // Defaults for the bundled report file, used when the paper name does not
                    // start with C1. Since paperKind stays A4 here, the custom height and width
                    // (106*57 = 6042 wide, 203*57 = 11571 high) are not applied.
                    double marginLeft = Convert.ToDouble(285);
                    double marginRight = 0;
                    double marginTop = 0;
                    double marginBottom = 0;
                    string paperKind = "A4";
                    double paperHeight = 203 * 57;
                    double paperWidth = 106 * 57;
                    string orientation = "Portrait";
                    bool phpCode = false;
                    bool Use4cutPrint = false;

                    reportFilePath = "\\TOrder\\Print\\TabOrderQxpressPrintReport.xml";
                    reportName = "TabOrderQxpressPrintReport";

                    progressBar1.Value = 40;

                    // LoadFormList lists only forms with paper names beginning C1Q-, which take
                    // this branch. It replaces all defaults with the first entry of the server's
                    // format record for that paper name.
                    if (dr["paper_name"].ToString().Substring(0, 2) == "C1")
                    {
                        List<Dictionary<string, string>> printList = new List<Dictionary<string, string>>();
                        using (EMP_OMPService ws3 = new EMP_OMPService())
                        {
                            ws3.CookieContainer = AppData.AmpWeb.CookieContainer;
                            // One-minute timeout for the format lookup.
                            ws3.Timeout = 60000;
                            printList = CommonData.AppUtils.JsonDecodePHP(ws3.GetFXDetailFormat(AppData.User.AMPKey, AppData.User.ProgramCode, Convert.ToString(dr["paper_name"])));
                        }

                        // Downloads the layout file if needed and returns its path relative to
                        // RunningPath.
                        reportFilePath = GetPrintFormName2(printList[0]["code"], printList[0]["file_ver"]);
                        reportName = printList[0]["report_name"];
                        // Server margins and sizes are multiplied by 57, so a margin of 5 becomes
                        // 285, the same as the default left margin.
                        marginLeft = Convert.ToDouble(printList[0]["margin_left"]) * 57;
                        marginRight = Convert.ToDouble(printList[0]["margin_right"]) * 57;
                        marginTop = Convert.ToDouble(printList[0]["margin_top"]) * 57;
                        marginBottom = Convert.ToDouble(printList[0]["margin_bottom"]) * 57;
                        // "직접지정" takes the server height and width as a custom size, and "라벨"
                        // forces the fixed 106 by 203 custom size. Any other value is used as the
                        // kind name, with the server sizes.
                        if (printList[0]["paperkind"] == "직접지정")
                        {
                            paperKind = "Custom";
                            paperHeight = Convert.ToDouble(printList[0]["paper_height"]) * 57;
                            paperWidth = Convert.ToDouble(printList[0]["paper_width"]) * 57;
                        }
                        else if (printList[0]["paperkind"] == "라벨")
                        {
                            paperKind = "Custom";
                            paperHeight = 203 * 57;
                            paperWidth = 106 * 57;
                        }
                        else
                        {
                            paperKind = printList[0]["paperkind"];
                            paperHeight = Convert.ToDouble(printList[0]["paper_height"]) * 57;
                            paperWidth = Convert.ToDouble(printList[0]["paper_width"]) * 57;
                        }
                        // Only "세로" or "Portrait" give portrait; any other value gives landscape.
                        orientation = (printList[0]["orientation"] == "세로" || printList[0]["orientation"] == "Portrait") ? "Portrait" : "Landscape";
                        phpCode = printList[0]["use_php_code"].Equals("Y");
                        Use4cutPrint = printList[0]["use_4cut_print"].Equals("Y");

                        // Four-cut printing replaces A4, A5 and B5 with fixed custom sizes so the
                        // rendered pages can be tiled later; other kinds are left unchanged. For
                        // example, A4 portrait becomes 105*57 = 5985 wide by 145*57 = 8265 high,
                        // and landscape widens it to 210*57 = 11970.
                        if (Use4cutPrint)
                        {
                            if (paperKind == "A4")
                            {
                                paperKind = "Custom";
                                paperHeight = 145 * 57;
                                paperWidth = orientation == "Portrait" ? 105 * 57 : 210 * 57;
                            }
                            else if (paperKind == "A5")
                            {
                                paperKind = "Custom";
                                paperHeight = 102 * 57;
                                paperWidth = orientation == "Portrait" ? 74 * 57 : 148 * 57;
                            }
                            else if (paperKind == "B5")
                            {
                                paperKind = "Custom";
                                paperHeight = 122 * 57;
                                paperWidth = orientation == "Portrait" ? 88 * 57 : 176 * 57;
                            }
                        }
                    }

                    progressBar1.Value = 50;

                    // TotalCount and PackingDataTables are kept for PackingBT_Click.
                    TotalCount = dsOrder.Tables[0].Rows.Count;
                    // Splits the order data into pairs of tables, using orderByString for
                    // ordering. Each pair becomes one report render below.
                    var gen_packing_table = OrderProcess.GetAdjustPrintOptDataTable(dsOrder, dr, phpCode, orderByString);
                    PackingDataTables = gen_packing_table;

                    List<Metafile> imgs = new List<Metafile>();
                    using (C1.C1Preview.C1MultiDocument doc = new C1.C1Preview.C1MultiDocument())
                    {
                        // The report is cleared and reloaded for every pair so settings and data
                        // from the previous pair do not carry over.
                        foreach (DataTable[] data in gen_packing_table)
                        {
                            // data[0] feeds the main report, and data[1] feeds the Subreport1
                            // field when the layout has one.
                            var print_data = data[0];
                            var print_data2 = data[1];

                            c1Report1.Clear();
                            c1Report1.Load(AppData.RunningPath + reportFilePath, reportName);
                            c1Report1.CompatibilityOptions.StretchBarCodesAsImages = true;

                            // Paper kinds other than A4, A5, B5 and Custom keep whatever size the
                            // loaded layout defines.
                            if (paperKind == "A4")
                            {
                                c1Report1.Layout.PaperSize = System.Drawing.Printing.PaperKind.A4;
                            }
                            else if (paperKind == "A5")
                            {
                                c1Report1.Layout.PaperSize = System.Drawing.Printing.PaperKind.A5;
                            }
                            else if (paperKind == "B5")
                            {
                                c1Report1.Layout.PaperSize = System.Drawing.Printing.PaperKind.B5;
                            }
                            else if (paperKind == "Custom")
                            {
                                c1Report1.Layout.PaperSize = System.Drawing.Printing.PaperKind.Custom;
                                c1Report1.Layout.CustomHeight = paperHeight;
                                c1Report1.Layout.CustomWidth = paperWidth;
                            }

                            c1Report1.DataSource.Recordset = print_data;

                            c1Report1.Layout.Orientation = orientation == "Portrait" ? OrientationEnum.Portrait : OrientationEnum.Landscape;
                            // Keeps the document's page setting in step with the layout
                            // orientation.
                            c1Report1.Document.DefaultPageSettings.Landscape = c1Report1.Layout.Orientation == OrientationEnum.Landscape;

                            c1Report1.Layout.MarginLeft = marginLeft;
                            c1Report1.Layout.MarginRight = marginRight;
                            c1Report1.Layout.MarginTop = marginTop;
                            c1Report1.Layout.MarginBottom = marginBottom;

                            // Each field is touched only if the layout defines it, so a layout may
                            // omit any of them. The visibility flags must equal "Y" to show the
                            // field.
                            if (c1Report1.Fields.Contains("Subreport1")) c1Report1.Fields["Subreport1"].Subreport.DataSource.Recordset = print_data2;
                            if (c1Report1.Fields.Contains("PageNumberText")) c1Report1.Fields["PageNumberText"].Visible = Convert.ToString(dr["print_page_number"]) == "Y";
                            if (c1Report1.Fields.Contains("PrintDateText")) c1Report1.Fields["PrintDateText"].Visible = Convert.ToString(dr["print_page_date"]) == "Y";
                            if (c1Report1.Fields.Contains("PrintTimeText")) c1Report1.Fields["PrintTimeText"].Visible = Convert.ToString(dr["print_page_date"]) == "Y";
                            if (c1Report1.Fields.Contains("SiteNameText")) c1Report1.Fields["SiteNameText"].Visible = Convert.ToString(dr["print_site_info"]) == "Y";
                            if (c1Report1.Fields.Contains("SiteName")) c1Report1.Fields["SiteName"].Visible = Convert.ToString(dr["print_site_info"]) == "Y";
                            if (c1Report1.Fields.Contains("SiteID")) c1Report1.Fields["SiteID"].Visible = Convert.ToString(dr["print_site_info"]) == "Y";
                            if (c1Report1.Fields.Contains("OcodeText")) c1Report1.Fields["OcodeText"].Visible = Convert.ToString(dr["print_site_ocode"]) == "Y";
                            if (c1Report1.Fields.Contains("Ocode")) c1Report1.Fields["Ocode"].Visible = Convert.ToString(dr["print_site_ocode"]) == "Y";
                            if (c1Report1.Fields.Contains("TitleText")) c1Report1.Fields["TitleText"].Text = Convert.ToString(dr["print_title"]);
                            if (c1Report1.Fields.Contains("TitleText")) c1Report1.Fields["TitleText"].Align = C1GetAlign(Convert.ToString(dr["print_title_align"]));
                            if (c1Report1.Fields.Contains("BottomText")) c1Report1.Fields["BottomText"].Text = Convert.ToString(dr["print_bottom"]);
                            if (c1Report1.Fields.Contains("BottomText")) c1Report1.Fields["BottomText"].Align = C1GetAlign(Convert.ToString(dr["print_bottom_align"]));

                            // Renders now so the pages can be taken as images or the document
                            // added below.
                            c1Report1.Render();

                            // When saving paper or printing four-cut, page images are collected
                            // for tiling. Otherwise each rendered document is added to the
                            // multi-document as is.
                            if (Convert.ToBoolean(dr["opt_save_paper"]) || Use4cutPrint)
                            {
                                imgs.AddRange(c1Report1.GetPageImages().ToArray());
                            }
                            else
                            {
                                doc.Items.Add(c1Report1.C1Document);
                            }
                        }

                        progressBar1.Value = 60;

                        // Tiles the collected images onto A4 sheets with 3 mm margins.
                        if ((Convert.ToBoolean(dr["opt_save_paper"])) || Use4cutPrint)
                        {
                            // Not disposed here: doc previews or prints it after this block.
                            C1.C1Preview.C1PrintDocument ppp = new C1.C1Preview.C1PrintDocument();
                            {
                                ppp.PageLayout.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
                                ppp.PageLayout.PageSettings.LeftMargin = "3mm";
                                ppp.PageLayout.PageSettings.TopMargin = "3mm";
                                ppp.PageLayout.PageSettings.RightMargin = "3mm";
                                ppp.PageLayout.PageSettings.BottomMargin = "3mm";

                                // Four-cut sheets follow the report orientation. The paper-saving
                                // layout is always landscape, so two pages sit side by side.
                                ppp.PageLayout.PageSettings.Landscape = Use4cutPrint ? c1Report1.Layout.Orientation == OrientationEnum.Landscape : true;

                                C1.C1Preview.RenderTable PageTable = null;
                                C1.C1Preview.RenderImage img1 = null;
                                C1.C1Preview.RenderImage img2 = null;
                                C1.C1Preview.RenderImage img3 = null;
                                C1.C1Preview.RenderImage img4 = null;

                                // Each batch of 4 images (four-cut) or 2 images becomes one table
                                // of 2x2 or 1x2 cells. Seven four-cut images give tables of 4 and
                                // 3; five paper-saving images give 2, 2 and 1, leaving empty cells
                                // in the last table.
                                imgs.Batch(Use4cutPrint ? 4 : 2).ForEach(ooo =>
                                {
                                    // img2 to img4 are reset so a short last batch does not reuse
                                    // images from the previous batch; img1 is always assigned.
                                    img2 = null;
                                    img3 = null;
                                    img4 = null;

                                    var pageImages = ooo.ToArray();

                                    PageTable = new C1.C1Preview.RenderTable(
                                        Use4cutPrint ? 2 : 1,
                                        2
                                    );

                                    if (pageImages.Length == 4)
                                    {
                                        img1 = new C1.C1Preview.RenderImage(pageImages[0]);
                                        img2 = new C1.C1Preview.RenderImage(pageImages[1]);
                                        img3 = new C1.C1Preview.RenderImage(pageImages[2]);
                                        img4 = new C1.C1Preview.RenderImage(pageImages[3]);
                                    }
                                    else if (pageImages.Length == 3)
                                    {
                                        img1 = new C1.C1Preview.RenderImage(pageImages[0]);
                                        img2 = new C1.C1Preview.RenderImage(pageImages[1]);
                                        img3 = new C1.C1Preview.RenderImage(pageImages[2]);
                                    }
                                    else if (pageImages.Length == 2)
                                    {
                                        img1 = new C1.C1Preview.RenderImage(pageImages[0]);
                                        img2 = new C1.C1Preview.RenderImage(pageImages[1]);
                                    }
                                    else
                                    {
                                        img1 = new C1.C1Preview.RenderImage(pageImages[0]);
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

                                    // Each table is appended to the body in order, and Reflow
                                    // regenerates the pages after each addition.
                                    ppp.Body.Children.Add(PageTable);
                                    ppp.Reflow();
                                });

                                // In this mode the individually rendered documents were never
                                // added, so after Clear the tiled document is the only item.
                                doc.Clear();
                                doc.Items.Add(ppp);
                            }
                        }

                        if (Preview)
                        {
                            progressBar1.Value = 80;
                            // The file toolbar is hidden in the preview window.
                            c1PrintPreviewDialog1.Document = doc;
                            c1PrintPreviewDialog1.PrintPreviewControl.ToolBars.File.Visible = false;
                            c1PrintPreviewDialog1.Text = "미리보기";
                            c1PrintPreviewDialog1.WindowState = FormWindowState.Maximized;
                            c1PrintPreviewDialog1.ShowDialog(this);
                        }
                        else
                        {
                            progressBar1.Value = 80;
                            // Uses the printer resolved at the start of RunPrint.
                            System.Drawing.Printing.PrinterSettings ps = new System.Drawing.Printing.PrinterSettings();
                            ps.PrinterName = printerName;
                            doc.Print(ps, true);

                            AppData.AddEMPLog("PRINT");

                            // Runs the selection query again and flags every returned order with
                            // labelPrintYN='O', using one UPDATE per order number.
                            DataSet dsPrinted = m.GetDataSet(selectByQuery, "temp");

                            string queryPrint = "";
                            foreach (DataRow row in dsPrinted.Tables[0].Rows)
                            {
                                queryPrint = string.Format("UPDATE {0} set labelPrintYN='O' where number={1}", AppData.TB_Order, Convert.ToInt32(row["number"]));
                                m.Execute(queryPrint);
                            }
                            dsPrinted.Dispose();


                            // With the second option ticked, ChangeState receives the selected
                            // orders, the 출고요청 target state, the log text and the three states
                            // listed.
                            if (gchk2.Checked)
                            {
                                OrderState[] SafeStates = new OrderState[]
                                {
                                OrderState.Default,
                                OrderState.PackingReady,
                                OrderState.PackingComplete,
                                };

                                OrderProcess.ChangeState(m, selectByQuery, OrderState.출고요청, "Qxpress 인쇄", SafeStates);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A message containing the rebundle-check text is shown as is; every other error
                // goes to the error report.
                if (ex.Message.Contains("묶음 확인 후 재출력"))
                {
                    MessageBox.Show(ex.Message);
                }
                else
                {
                    AppData.ErrorReport(ex, "주문서 인쇄중 일시적인 오류가 발생했습니다.", true, true);
                }
            }
        }

        /// <summary>
        /// Passes 0 to open the editor for a new form.
        /// </summary>
        void AddForm_Click(object sender, EventArgs e)
        {
            EditOrderPrintForm(0);
        }

        void EditForm_Click(object sender, EventArgs e)
        {
            // Forms numbered 10000 and above cannot be edited or deleted from here.
            int pk = Convert.ToInt32(FormList.GetDataValue());
            if (pk >= 10000)
            {
                MessageBox.Show("맞춤 양식은 수정하실 수 없습니다.");
                return;
            }
            EditOrderPrintForm(pk);
        }

        void DelForm_Click(object sender, EventArgs e)
        {
            int pk = Convert.ToInt32(FormList.GetDataValue());
            if (pk >= 10000)
            {
                MessageBox.Show("맞춤 양식은 삭제하실 수 없습니다.");
                return;
            }
            // DeleteExcelForm also requires is_default='N', so default forms stay even after
            // confirmation.
            if (AppData.DoConfirm("선택하신 양식을 삭제하시겠습니까?\n\n*기본양식은 삭제되지 않습니다."))
            {
                DeleteExcelForm(pk, FormList.GetDataName());
            }
        }

        /// <summary>
        /// Opens the form editor modally, with this dialog as its parent. If the editor's Tag is
        /// already "close", both windows are closed without showing the editor. Only an OK result
        /// reloads the list.
        /// </summary>
        private void EditOrderPrintForm(int pk)
        {
            try
            {
                using (TabOrderQxpressPrintOrderForm f = new TabOrderQxpressPrintOrderForm(pk))
                {
                    f.StartPosition = FormStartPosition.CenterParent;
                    f.FormBorderStyle = FormBorderStyle.FixedDialog;
                    f.MinimizeBox = false;
                    f.MaximizeBox = false;
                    f.MinimumSize = f.Size;

                    f.parent = this;
                    if (f.Tag != null && f.Tag.Equals("close"))
                    {
                        f.Close();
                        this.Close();
                    }
                    else
                    {
                        if (f.ShowDialog(this) == DialogResult.OK)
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
                // The delete log is written only when Delete reports success. It uses a separate
                // connection opened on UserConnProd, which is disposed after the single log call.
                if (m.Delete(FormTableName, string.Format("number={0} and is_default='N'", pk)))
                {
                    using (CommonLib.BeatMysql m_Prod = new CommonLib.BeatMysql(AppData.User.UserConnProd))
                    {
                        AppData.AddDeleteLog(m_Prod, "ORDER", "양식삭제", string.Format("주문서출력 [{0}] 양식 삭제", formNm));
                    }
                }
                // Reloads the list whether or not a row was deleted.
                LoadFormList();
            }
            catch { }
        }

        /// <summary>
        /// Enables edit and delete once anything is selected; nothing disables them again.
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

        #region 묶음배송 샘플
        /// <summary>
        /// Shows the packing tables from the last RunPrint; before any run they are null and the
        /// count is 0.
        /// </summary>
        private void PackingBT_Click(object sender, EventArgs e)
        {
            try
            {
                using (TabOrderPackingForm f = new TabOrderPackingForm(PackingDataTables, TotalCount))
                {
                    f.ShowDialog(this);
                }
            }
            catch { }
        }
        #endregion

        void TabOrderQxpressPrintForm_Load(object sender, EventArgs e)
        {
            
        }

        void Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns the layout path relative to RunningPath. It downloads from Program.a.buPRINT +
        /// name + "_" + version + ".xml" only when the file is missing; e.g. name X and version 2
        /// give \TOrder\Print\X_2.xml. A new version therefore means a new file. A failed download
        /// is ignored, and the path is still returned.
        /// </summary>
        private string GetPrintFormName2(string paperName, string version)
        {
            try
            {
                string ret = "";
                System.Net.WebClient wc = new System.Net.WebClient();
                string downloadURL = Program.a.buPRINT + paperName + "_" + version + ".xml";
                string downloadFileName = System.IO.Path.GetFileName(downloadURL);
                ret = @"\TOrder\Print\" + downloadFileName;
                string newFilename = AppData.RunningPath + ret;
                if (!System.IO.File.Exists(newFilename))
                {
                    try
                    {
                        wc.DownloadFile(downloadURL, newFilename);
                    }
                    catch (Exception)
                    {
                    }
                }
                return ret;
            }
            catch { }
            return "";
        }

        /// <summary>
        /// Walks the installed printers and returns the first one reporting IsDefaultPrinter. It
        /// returns an empty string when none does or when enumeration throws.
        /// </summary>
        private string GetDefaultPrinter()
        {
            try 
            {
            System.Drawing.Printing.PrinterSettings settings = new System.Drawing.Printing.PrinterSettings();

            foreach (string printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                settings.PrinterName = printer;
                if (settings.IsDefaultPrinter)
                    return printer;
            }
            }
            catch {}
            return "";
        }
    }
}
