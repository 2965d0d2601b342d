/*
 * Issues courier waybill numbers for the orders chosen in the parent grid. It lists the courier's
 * print templates, then checks the chosen template's customer code and the courier registration
 * with the web service. A worker thread fetches the order rows, adds label columns and posts them
 * to the sync API in batches of 30 bundles, and each result returns a tracking number for one
 * bundle. Back on the UI thread, unless test mode is on, the numbers are written to the orders
 * with retries and failures are logged per order. Paper names starting with "E" are then printed
 * through a label driver, and in every completed run packing tables are kept for the packing-list
 * button.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using MoreLinq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Net.Json;
using MySql.Data.MySqlClient;
using CommonLib;
using CommonData;
using EMP.emp_omp.kr.co.fenralix.amp;

namespace EMP
{
    /// <summary>
    /// 롯데(구,현대)택배 송장발행 폼
    /// </summary>
    public class HLCForm : Form
    {
        /// <summary>
        /// Owner of the order grid; RunPrint casts it to IPrintable to get the SQL for the orders
        /// to issue, so the parent must implement that interface.
        /// </summary>
        Control parent;
        /// <summary>
        /// Backing field for m, created on first read and disposed in Dispose.
        /// </summary>
        BeatMysql _m;

        /// <summary>
        /// Replaced at the end of each completed RunPrint and handed with TotalCount to the
        /// packing-list dialog; it stays null until a run gets that far.
        /// </summary>
        List<DataTable[]> PackingDataTables;
        /// <summary>
        /// Row count of OrderData from the last run, passed to the packing-list dialog together
        /// with PackingDataTables.
        /// </summary>
        int TotalCount;

        private System.ComponentModel.IContainer components;
        private Button button2;
        private Panel panel1;
        private Button Cancel;
        private Button Print;
        private PictureBox pictureBox1;
        private CheckBox gchk;
        private Label label2;
        public RadioButton RDSel2;
        private Label label3;
        public RadioButton RDSel1;
        private Label label1;
        private Panel FormPanel;
        private ProgressBar progressBar1;
        private BeatListBox FormList;
        private Button Preview;
        private PrintDialog printDialog1;
        private Button DelForm;
        private Button EditForm;
        private Button AddForm;
        private CheckBox testMode;
        private Button PackingBT;
        private C1.Win.C1SuperTooltip.C1SuperTooltip c1SuperTooltip1;
        private LinkLabel linkLabel1;
        private C1.C1Report.C1Report c1Report1;
        private C1.C1Preview.C1PrintDocument c1PrintDocument1;
        public CheckBox gchk2;
        private Label pcount;
        private Button ridDownButton;
        private Button ridUpButton;

        /// <summary>
        /// Builds the connection lazily from the user's connection settings; if construction
        /// throws, null is returned, _m stays null and the next read tries again.
        /// </summary>
        BeatMysql m
        {
            get
            {
                try
                {
                    if (_m == null)
                        _m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError);

                    return _m;
                }
                catch { }

                return null;
            }
        }

        /// <summary>
        /// 파일에 저장할 파일명 (파일로 저장 시 이곳에 파일명 입력)
        /// </summary>
        public string SaveFileName { get; set; }

        /// <summary>
        /// 양식로드에서 선택될 양식
        /// </summary>
        string FormTableName = AppData.TB_PrintDelivForm;

        /// <summary>
        /// 롯데(구,현대)택배 송장발행 폼
        /// </summary>
        /// <param name="parent">부모 폼</param>
        public HLCForm(Control parent)
        {
            // Any failure during setup, including the template load, is swallowed, so the form can
            // open with an empty template list.
            try
            {
                this.parent = parent;
                InitializeComponent();
                // Bundled issuing starts checked; its value is passed both to the output query and
                // to the send-info update.
                this.gchk.Checked = true;
                // The bar is shown only while a preview or issue is running, and it shares its
                // spot with the packing-list button.
                this.progressBar1.Visible = false;
                LoadFormList();
            }
            catch { }
        }

        /// <summary>
        /// Loads the courier's templates and binds them to FormList, which exposes number as value,
        /// subject as name and rid for ordering.
        /// </summary>
        void LoadFormList()
        {
            try
            {
                // The read runs here on the calling thread in both branches; only the binding step
                // can move to another thread. Sorting by rid, then number, makes rid the display
                // order that the order buttons swap.
                DataSet ds = m.GetDataSet(string.Format("select number as value,Concat(subject) as name,rid from {0} where delivey_type in ('롯데택배','현대택배') order by rid, number", FormTableName), FormTableName);

                // Users at the "거래처" level fill the list on the calling thread; others fill it
                // from a background thread that marshals back through Invoke.
                if (AppData.User.AMPUserLevel != "거래처")
                {
                    System.Threading.Thread th = new System.Threading.Thread(() =>
                    {
                        try { ShowList(ds); }
                        catch { }
                    });
                    // The apartment state must be set before Start, so the order of these two
                    // calls matters.
                    th.SetApartmentState(Program.DefState);
                    th.Start();
                }
                else
                    ShowList(ds);
            }
            catch { }
        }

        /// <summary>
        /// Rebinds FormList to the template table inside Invoke, so the binding runs on the form's
        /// thread even when called from the background loader.
        /// </summary>
        void ShowList(DataSet ds)
        {
            this.Invoke<HLCForm>(delegate
            {
                try
                {
                    // The previous selection index is restored after rebinding so a reload keeps
                    // the user's place when the list length allows.
                    int idx = FormList.SelectedIndex;
                    FormList.SetDataTable(ds.Tables[FormTableName]);
                    if (idx >= 0)
                        FormList.SelectedIndex = idx;
                }
                catch { }
            });
        }

        /// <summary>
        /// Runs RunPrint in preview mode, which skips every printer prompt and forces test_mode to
        /// true in each server request. Unlike a real issue, it enables the controls again
        /// afterwards.
        /// </summary>
        private void Preview_Click(object sender, EventArgs e)
        {
            try
            {
                if (FormList.SelectedItem == null)
                {
                    MessageBox.Show("인쇄 하실 양식을 선택해 주십시오.", "확인");
                    return;
                }
                // GetDataValue yields the selected template's number column; a value that cannot
                // be converted throws and the outer catch swallows it.
                int FormNumber = Convert.ToInt32(FormList.GetDataValue());
                // Template numbers from 10000 up are custom templates, which cannot be previewed,
                // edited or deleted here.
                if (FormNumber >= 10000)
                {
                    MessageBox.Show("맞춤 양식은 미리보기를 지원하지 않습니다.");
                    return;
                }

                // The template panel and all action buttons are locked for the whole preview.
                FormPanel.Enabled = false;
                Print.Enabled = false;
                Preview.Enabled = false;
                Cancel.Enabled = false;

                // The bar is reset, shown at 10, and RunPrint then moves it forward as its stages
                // complete.
                progressBar1.Value = 0;
                progressBar1.Visible = true;
                progressBar1.Value = 10;
                RunPrint(FormNumber, true);
                // RunPrint handles its own errors, so these steps also run after a failed preview
                // and the form is always unlocked.
                progressBar1.Value = 100;
                progressBar1.Visible = false;

                FormPanel.Enabled = true;
                Print.Enabled = true;
                Preview.Enabled = true;
                Cancel.Enabled = true;
            }
            catch { }
        }

        /// <summary>
        /// 인쇄 버튼을 클릭하면 프린트하고, 자료생성을 서버에 요청 후 삽입
        /// </summary>
        private void Print_Click(object sender, EventArgs e)
        {
            if (FormList.SelectedItem == null)
            {
                System.Windows.Forms.MessageBox.Show("발행 하실 택배정보를 선택해 주십시오.");
                return;
            }

            // Read without a try block; a template value that cannot be converted throws out of
            // the click handler.
            int FormNumber = Convert.ToInt32(FormList.GetDataValue());

            // The explanatory confirmation is shown unless the INI value DHConfirmView reads true,
            // and declining it cancels the issue before anything is locked. The wording names the
            // target status from gchk2: shipped when checked, otherwise invoice entry.
            if (!Convert.ToBoolean(EMPLicense.INI.ReadIni("DHConfirmView", "False")))
            {
                if (!AppData.DoConfirm(string.Format("인쇄 요청한 주문건은 [{0}] 상태로 변경되고, 발행된 송장번호가 자동으로 입력됩니다.", this.gchk2.Checked ? "출고" : "송장입력"),
                    "- 인쇄중 오류가 발생하여도, 송장번호는 입력됩니다.\n" +
                    "- 한번 발행된 자료를 재발행 하셔도 기존 송장번호로 재 출력 됩니다.\n" +
                    "- 운송장번호 발행 시 주문 데이터는 매 30분마다 일괄 업데이트 되며, 업데이트 완료 후 롯데(구,현대)에서 15분 후에 해당 데이터를 수집합니다."
                    + "\n\n" +
                    "모든 사항을 숙지하였으며, 송장 발행을 진행 하시겠습니까?", 30, C1.Win.C1Win7Pack.TaskDialogCommonButtons.Yes, "DHConfirmView")) return;
            }

            // Locks the template panel and the action buttons before the run starts.
            FormPanel.Enabled = false;
            Print.Enabled = false;
            Preview.Enabled = false;
            Cancel.Enabled = false;

            progressBar1.Value = 0;
            progressBar1.Visible = true;

            // The packing-list button is hidden during the run because RunPrint replaces
            // PackingDataTables, and it is shown again afterwards.
            PackingBT.Visible = false;

            // RunPrint reports its own errors, so the steps below run whether the issue succeeded
            // or failed.
            RunPrint(FormNumber);
            progressBar1.Value = 100;
            progressBar1.Visible = false;

            FormPanel.Enabled = true;
            // Print and Preview stay disabled after a run, so a second issue needs the form
            // reopened.
            Print.Enabled = false;
            Preview.Enabled = false;
            Cancel.Enabled = true;

            PackingBT.Visible = true;
        }

        /// <summary>
        /// Performs one issue or preview for a template number. It loads the template row, checks
        /// the customer code and registration, resolves the printer, and runs the numbering worker.
        /// Unless in test mode it then writes the results back, and finally it prints labels or
        /// builds packing tables. Every exception ends in the outer catch, which either shows the
        /// message or files an error report.
        /// </summary>
        void RunPrint(int FormNumber, bool Preview = false)
        {
            try
            {
                // FormInfoDS holds the template in its FormInfo table, and that whole table is
                // also sent with each batch as option_data. The single BeatHttp instance is reused
                // for every batch request.
                using (DataSet FormInfoDS = OrderProcess.GetPrintDelivForm(m, FormNumber))
                using (BeatHttp wc = new BeatHttp()) {
                    // If no template row is found, Rows[0] throws and the outer catch reports the
                    // error.
                    DataRow FormInfo = FormInfoDS.Tables["FormInfo"].Rows[0];

                    // A template without a courier customer code ends the run before any server
                    // call.
                    if (Convert.ToString(FormInfo["id"]) == "")
                    {
                        MessageBox.Show("롯데(구,현대) 송장발행 설정에 택배사고객코드가 입력되지 않았습니다.");
                        return;
                    }

                    progressBar1.Value = 20;

                    // 동의승인체크
                    try
                    {
                        // If the registration check fails, its message is shown and nothing is
                        // requested.
                        CheckDHAgree(FormInfo);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }

                    // 기본프린터이면 출력양식에 지정된 기본프린터 상태를 확인
                    bool useCOde = false;
                    // An empty printer name is treated as the default-printer placeholder. The two
                    // placeholders 기본프린터 and 인쇄시묻기 are turned into real printer names only after
                    // numbering.
                    string printerName = Convert.ToString(FormInfo["printer_name"]);
                    if (string.IsNullOrEmpty(printerName))
                        printerName = "기본프린터";

                    // Substring(0, 1) throws on an empty paper name; the outer catch then reports
                    // it as a publishing error.
                    if (FormInfo["paper_name"].ToString().Substring(0, 1) != "E") // 일반용지인경우
                    {
                        // Preview skips every printer prompt. The dialog settings below allow only
                        // page ranges to be chosen.
                        if (!Preview)
                        {
                            printDialog1.AllowSomePages = true;
                            printDialog1.ShowHelp = false;
                            printDialog1.AllowSelection = false;
                            printDialog1.AllowCurrentPage = false;
                            printDialog1.AllowPrintToFile = false;
                            printDialog1.UseEXDialog = true;

                            // 기본프린터로 설정되어 있으면 바로 출력
                            if (printerName != "기본프린터" && printerName != "인쇄시묻기")
                            {
                                // Assigning the stored name lets IsValid report whether that
                                // printer is installed on this PC.
                                printDialog1.PrinterSettings.PrinterName = printerName;
                                // 지정프린터의 유효성 검사
                                if (!printDialog1.PrinterSettings.IsValid)
                                {
                                    bool Ret1 = AppData.DoConfirm(string.Format("선택하신 {0} 인쇄양식에 지정된 프린터({1})가 현재 PC에 존재하지 않습니다.\n\n인쇄할 프린터를 선택하시겠습니까?", Convert.ToString(FormInfo["subject"]), printerName));
                                    if (Ret1 == false) return;

                                    // A cancelled dialog returns before any server request, so no
                                    // numbers are issued.
                                    if (printDialog1.ShowDialog(this) != DialogResult.OK)
                                        return;
                                }
                            }
                            else // 인쇄시 묻기
                            {
                                // The default-printer placeholder shows no dialog; it is resolved
                                // to the system default after numbering.
                                if (printerName == "인쇄시묻기")
                                {
                                    if (printDialog1.ShowDialog(this) != DialogResult.OK)
                                        return;
                                }
                            }
                        }

                        progressBar1.Value = 30;

                        // 특정 양식일 경우 출력쿼리쪽에서 물리적으로 데이터를 쪼개야하므로 코드적으로 해결...
                        if ((Convert.ToString(FormInfo["paper_name"]) == "BasicC1 A4 가로 2단") ||
                            (Convert.ToString(FormInfo["paper_name"]) == "A4 대한통운 가로 표준2") ||
                            (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 A4 가로 2단(2015)") ||
                            (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 ARGOX 가로 2단") ||
                            (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 ARGOX 가로 3단") ||
                            (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 ARGOX 가로 라인") ||
                            (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 ARGOX 세로") ||
                            (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 EV4D 가로 2단") ||
                            (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 EV4D 가로 3단") ||
                            (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 EV4D 가로 라인") ||
                            (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 EV4D 세로") ||
                            (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 EV4D 가로 201406") ||
                            (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 ARGOX 가로 201406") ||
                            (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 EV4D 가로3단 201406") ||
                            (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 ARGOX 가로3단 201406") ||
                            (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 BIXOLON 가로 표준") ||
                            (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 BIXOLON 가로 표준 3단") ||
                            (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 EV4D 가로표준 2015") ||
                            (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 EV4D 가로표준 단 2015") ||
                            (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 ARGOX 가로표준 2015") ||
                            (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 ARGOX 가로표준 3단 2015") ||
                            (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 BIXOLON 가로표준 2015") ||
                            (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 BIXOLON 가로표준 3단 2015") ||
                            (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 A4 가로표준 2015") ||
                            (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 EV4D 가로표준 소형") ||
                            (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 ARGOX 가로표준 소형") ||
                            (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 BIXOLON 가로표준 소형"))
                        {
                        }
                        else
                        {
                            // Only paper names starting with "C1" fetch the detailed format;
                            // use_php_code from it is passed to the packing-table build.
                            if (FormInfo["paper_name"].ToString().Substring(0, 2) == "C1")
                            {
                                // The format service returns a list of dictionaries, and only the
                                // first entry is read.
                                List<Dictionary<string, string>> Forms = new List<Dictionary<string, string>>();

                                // The service call reuses the web session's cookies and allows 60
                                // seconds.
                                using (EMP_OMPService ompService = new EMP_OMPService()) {
                                    ompService.CookieContainer = AppData.AmpWeb.CookieContainer;
                                    ompService.Timeout = 60000;
                                    Forms = AppUtils.JsonDecodePHP(ompService.GetFXDetailFormat(AppData.User.AMPKey, AppData.User.ProgramCode, Convert.ToString(FormInfo["paper_name"])));
                                }

                                string path = GetPrintFormName2(Forms[0]["code"], Forms[0]["file_ver"]);

                                string report_name = Forms[0]["report_name"];

                                double margin_left = Convert.ToDouble(Forms[0]["margin_left"]);
                                double margin_right = Convert.ToDouble(Forms[0]["margin_right"]);
                                double margin_top = Convert.ToDouble(Forms[0]["margin_top"]);
                                double margin_bottom = Convert.ToDouble(Forms[0]["margin_bottom"]);
                                double margin_left_plus = Convert.ToDouble(Forms[0]["margin_left_plus"]);

                                if (Forms[0]["paperkind"] == "직접지정")
                                {
                                    double paper_height = Convert.ToDouble(Forms[0]["paper_height"]);
                                    double paper_width = Convert.ToDouble(Forms[0]["paper_width"]);
                                }
                                else if (Forms[0]["paperkind"] == "라벨")
                                {

                                }
                                else
                                {
                                    string paper_kind = Forms[0]["paperkind"];
                                    double paper_height = Convert.ToDouble(Forms[0]["paper_height"]);
                                    double paper_width = Convert.ToDouble(Forms[0]["paper_width"]);
                                }

                                useCOde = Forms[0]["use_php_code"].Equals("Y");
                            }
                        }
                    }

                    #region 반복 발행
                    // These locals are captured by the worker lambda and read on the UI thread
                    // only after the worker has ended. obj gathers every result from all batches,
                    // errors maps order numbers to failure messages, and new_label_data maps group
                    // keys to label rows.
                    JsonArrayCollection obj = new JsonArrayCollection();
                    Dictionary<string, string> errors = new Dictionary<string, string>();
                    Dictionary<string, List<DataRow>> new_label_data = new Dictionary<string, List<DataRow>>(); // 반복에 사용될 label 데이터
                    DataSet output = new DataSet();
                    string selectedNumberWhere = "";
                    string orderBy = "";
                    // The worker stores its exception here instead of throwing, because an
                    // exception on that thread would not reach the catch below.
                    Exception workerError = null;

                    // 송장번호 발행은 별도 스레드에서 진행
                    System.Threading.Thread worker = new System.Threading.Thread(() =>
                    {
                        try
                        {
                            progressBar1.Value = 10;
                            // RDSel1.Checked is passed to the parent as the flag for building the
                            // grid SQL, and that SQL decides which orders are issued.
                            string sql = ((IPrintable)parent).GetSQLByGrid(RDSel1.Checked);
                            try
                            {
                                // The text after the first "ORDER BY " becomes the sort used for
                                // the packing-list tables; if the grid SQL has no ORDER BY,
                                // indexing [1] throws, the catch swallows it and orderBy stays
                                // empty.
                                orderBy = sql.Split(new string[] { "ORDER BY " }, StringSplitOptions.RemoveEmptyEntries)[1].Trim();
                            }
                            catch { }

                            progressBar1.Value = 20;
                            // gchk decides whether bundling is applied. The returned rows carry
                            // temp_group_key and org_number, which batching, matching and the
                            // updates below rely on.
                            output = OrderProcess.GetOutputDataSet(m, sql, gchk.Checked, FormNumber, OutputType.송장인쇄);
                            // Renamed so that later steps, including AddDHColumns and the
                            // packing-table build, can address the table by name.
                            output.Tables[0].TableName = "OrderData";

                            // Builds a comma-joined IN list of the original order numbers; later
                            // every group update is ANDed with it, so updates only touch orders
                            // fetched in this run.
                            selectedNumberWhere = string.Format("number in ({0})", string.Join(",", output.Tables["OrderData"].AsEnumerable().Select(o => Convert.ToString(o["org_number"])).ToArray()));

                            // 배송방법이 기타인 주문 확인
                            int etcCount = output.Tables["OrderData"].AsEnumerable().Count(o => Convert.ToString(o["deliv_method"]) == "기타");
                            // Orders whose delivery method is "기타" stop the whole run before any
                            // number is requested; the message names the first such recipient and
                            // the total count.
                            if (etcCount > 0)
                            {
                                DataRow etcRow = output.Tables["OrderData"].AsEnumerable().First(o => Convert.ToString(o["deliv_method"]) == "기타");
                                throw new Exception(string.Format("출력 대상 데이터에, 배송 방법이 [기타]인 주문이 있습니다.\r\n\r\n----------- 수령자:{0}님 등 총 {1}건 -----------\r\n\r\n배송방법을 무료배송,선결제 또는 착불로 수정하신 후 재시도해 주십시오.", etcRow["gname"], etcCount));
                            }

                            // The extra label columns must exist before the rows are copied into
                            // batches, because each batch table is serialized to the server with
                            // its full column set.
                            AddDHColumns(FormInfo, output);
                            progressBar1.Value = 30;

                            // Counted before batching and compared later with the number of
                            // results returned.
                            int totalCount = output.Tables["OrderData"].AsEnumerable().Count();
                            int step = 0;

                            // 묶음 단위로 30개씩 서버에 요청 (실패 시 3회까지 재시도)
                            output.Tables["OrderData"].AsEnumerable()
                                .GroupBy(o => Convert.ToString(o["temp_group_key"]))
                                .Batch(30)
                                .ForEach(batch =>
                                {
                                    // The bar advances at most 10 points across batches, keeping
                                    // it between 31 and 40 however many batches there are.
                                    if (step < 10)
                                        step++;
                                    progressBar1.Value = 30 + step;

                                    // Each batch gets up to three attempts with a one second pause
                                    // between them; after the third failure the batch is dropped
                                    // silently, and the shortfall is caught later by the count
                                    // check.
                                    for (int retry = 0; retry < 3; retry++)
                                    {
                                        try
                                        {
                                            // Rebuilt on every attempt, so a retry sends the same
                                            // rows again.
                                            DataTable tb = null;
                                            // The groups in a batch are merged into one table; for
                                            // example, 30 bundles of 2 rows each become one 60-row
                                            // table.
                                            batch.ForEach(group =>
                                            {
                                                if (tb == null)
                                                    tb = group.CopyToDataTable();
                                                else
                                                    tb.Merge(group.CopyToDataTable());
                                            });

                                            // A batch with no groups throws so it goes through the
                                            // same retry path as a failed request.
                                            if (tb == null)
                                                throw new Exception("1");

                                            // On success the parsed results are appended to obj
                                            // and break ends the retry loop. Any exception leads
                                            // to a one second sleep and another attempt.
                                            AddDHInfoToServer(Preview, testMode.Checked, FormInfoDS, wc, tb, obj);
                                        }
                                        catch (Exception)
                                        {
                                            System.Threading.Thread.Sleep(1000);
                                            continue;
                                        }
                                        break;
                                    }
                                });

                            progressBar1.Value = 80;

                            // obj_num counts every result, successful or not, while f_num counts
                            // only successes and feeds the summary label.
                            int obj_num = 0;
                            int f_num = 0;
                            foreach (JsonObject item in obj)
                            {
                                JsonObjectCollection result = (JsonObjectCollection)item;
                                // The server reports per group; a true result carries the number
                                // and sender to copy onto every row sharing that groupkey.
                                if (Convert.ToBoolean(result["result"].GetValue()))
                                {
                                    // groupkey matches the temp_group_key used for batching, which
                                    // links the result back to its rows.
                                    string key = Convert.ToString(result["groupkey"].GetValue());
                                    List<DataRow> new_label_row = new List<DataRow>();

                                    // Each result scans every fetched row, matching on the string
                                    // form of temp_group_key.
                                    foreach (DataRow row in output.Tables["OrderData"].AsEnumerable().Where(b => b["temp_group_key"].ToString() == key))
                                    {
                                        try
                                        {
                                            // Every row of the bundle receives the same sender and
                                            // tracking number.
                                            row["sender"] = Convert.ToString(result["sender"].GetValue());
                                            row["sendno"] = Convert.ToString(result["sendno"].GetValue());
                                            string sendno = Convert.ToString(row["sendno"]);
                                            // An empty tracking number is treated as a failure;
                                            // the message box is shown and the lambda returns with
                                            // the error set, so the run stops before anything is
                                            // saved.
                                            if (sendno == "" || sendno == null)
                                                throw new Exception("송장번호 저장 실패. 재시도 부탁드립니다.");
                                        }
                                        catch (Exception saveEx)
                                        {
                                            MessageBox.Show(string.Format("롯데(구,현대)택배 송장 발행 중 오류가 발생했습니다.\n오류내용: {0}", saveEx.Message));
                                            workerError = saveEx;
                                            return;
                                        }
                                    }

                                    // The label row is taken by result position (obj_num) into the
                                    // table, not by group key, so label data relies on results
                                    // arriving in the same order as the table rows.
                                    if (new_label_data.ContainsKey(key))
                                        new_label_data[key].Add(output.Tables["OrderData"].Rows[obj_num]);
                                    else
                                    {
                                        new_label_row.Add(output.Tables["OrderData"].Rows[obj_num]);
                                        new_label_data.Add(key, new_label_row);
                                    }

                                    f_num++;
                                }
                                else
                                    errors.Add(result["org_number"].GetValue().ToString(), result["msg"].GetValue().ToString());

                                // Counts every result in arrival order, and it is also the row
                                // position used above for the label data.
                                obj_num++;
                            }

                            // Results are compared with the row count, not the group count, so
                            // each row is expected to yield its own result; any dropped batch
                            // makes the totals differ and aborts the run.
                            if (totalCount != obj.Count)
                                throw new Exception("전송한 데이터보다 수신된 데이터가 적습니다. 송장번호 생성이 정상적이지 않습니다. 잠시후 재시도 요망!( different delivnumber )");

                            // For example, if 12 rows were sent and 10 results succeeded, the
                            // label reads 총 12건 중 10건 발행성공.
                            pcount.Visible = true;
                            pcount.Text = string.Format("총 {0}건 중 {1}건 발행성공", Convert.ToString(totalCount), Convert.ToString(f_num));
                        }
                        catch (Exception ex)
                        {
                            workerError = ex;
                        }
                    });
                    worker.SetApartmentState(Program.DefState);
                    worker.Start();

                    // The UI thread waits here while pumping messages, so the form stays
                    // responsive; buttons were disabled beforehand to stop a second run from
                    // starting during the wait.
                    while (worker.IsAlive)
                    {
                        System.Threading.Thread.Sleep(50);
                        Application.DoEvents();
                    }

                    // Errors from the worker are rethrown on the UI thread so the outer catch can
                    // report them.
                    if (workerError != null)
                        throw workerError;

                    // Reached only when the worker finished without a stored error.
                    progressBar1.Value = 90;

                    // Test mode writes nothing back: no tracking numbers, no status change and no
                    // failure log.
                    if (!testMode.Checked)
                    {
                        // Only orders without a recorded failure are updated, one update per
                        // bundle using the first row's number, sender and tracking number.
                        foreach (var x in output.Tables["OrderData"].AsEnumerable().Where(o => !errors.ContainsKey(o["org_number"].ToString())).GroupBy(o => o["temp_group_key"]))
                        {
                            // For example, a bundle whose first number is 1234, with fetched
                            // org_numbers 1234 and 1235, gives "1234 and (number in (1234,1235))",
                            // which is passed as is to UpdateSendInfo.
                            string groupWhere = string.Format("{0} and ({1})", Convert.ToInt64(x.First()["number"]), selectedNumberWhere);

                            try
                            {
                                // Repeat retries the update every 1000 ms for up to 30 s while it
                                // returns null or false, ignoring MySqlException; a failure is
                                // reported with the bundle's first order and the next group
                                // continues.
                                Common.Repeat<BeatMysql> repeat = new Common.Repeat<BeatMysql>(m, 1000, 30 * 1000);
                                repeat.SetIgnoredException(typeof(MySqlException));
                                repeat.UntilNotNullOrFalse(mysql =>
                                {
                                    return OrderProcess.UpdateSendInfo(
                                        mysql,
                                        groupWhere,
                                        Convert.ToString(x.First()["sender"]),
                                        Convert.ToString(x.First()["sendno"]),
                                        "롯데(구,현대)택배 송장번호 발행", gchk.Checked, gchk2.Checked);
                                });
                            }
                            catch (Exception ex)
                            {
                                // A failed update is recorded under the bundle's first order
                                // number and overwrites any earlier message for that key. It is
                                // then logged and listed like a server-side failure.
                                errors[Convert.ToString(x.First()["org_number"])] = ex.Message;
                            }
                        }

                        // Log entries go through the same shared connection m, one entry per order
                        // number.
                        foreach (var log in errors)
                        {
                            // A failure key may hold several order numbers joined by commas, so
                            // the log entry is written for each of them.
                            foreach (var idx in log.Key.Split(','))
                                OrderProcess.AddOrderLog(m, Convert.ToInt64(idx), string.Format("롯데(구,현대)택배 송장번호 발행에 실패하였습니다. 실패 사유 : {0}", log.Value.ToString()));
                        }
                    }

                    // Shown in both test and real runs, with the messages joined one per line.
                    if (errors.Count > 0)
                    {
                        string errs = string.Join("\n", errors.Values.ToArray());
                        MessageBox.Show("롯데택배 송장번호 발행에 실패하였습니다." + "\n" + errs, "경고!!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    #endregion

                    progressBar1.Value = 90;
                    // 오직 발행된 데이터에서만 필터링하여 생성
                    if (FormInfo["paper_name"].ToString().Substring(0, 1) == "E")
                    {
                        // For label printing both placeholders resolve to the system default
                        // printer, because the print dialog block is skipped for "E" paper.
                        if (printerName == "기본프린터" || printerName == "인쇄시묻기")
                            printerName = GetDefaultPrinter();

                        // The driver is created for the resolved printer and is given the format
                        // list and the label rows grouped by group key.
                        ZALDEFEN_Driver b = new ZALDEFEN_Driver(printerName);

                        // The detailed format is fetched here because the earlier fetch runs only
                        // for paper names that do not start with "E".
                        List<Dictionary<string, string>> Forms = new List<Dictionary<string, string>>();

                        using (EMP_OMPService ompService = new EMP_OMPService()) {
                            ompService.CookieContainer = AppData.AmpWeb.CookieContainer;
                            ompService.Timeout = 60000;
                            Forms = AppUtils.JsonDecodePHP(ompService.GetFXDetailFormat(AppData.User.AMPKey, AppData.User.ProgramCode, Convert.ToString(FormInfo["paper_name"])));
                        }

                        // The second character of the paper name picks the driver routine: "A"
                        // uses Label_Print2.
                        if (FormInfo["paper_name"].ToString().Substring(1, 1) == "A")
                            b.Label_Print2(Forms, new_label_data);
                        else
                            b.Label_Print(Forms, new_label_data);

                        TotalCount = output.Tables["OrderData"].Rows.Count;
                        // Packing tables are built from every fetched row and kept for the
                        // packing-list button, which becomes visible only after a run.
                        this.PackingDataTables = OrderProcess.GetAdjustPrintOptDataTable(output, FormInfo, false, orderBy: orderBy);
                    }
                    else
                    {
                        // 프린터명이 기본프린터이면 기본프린터를 가져옴
                        if (printerName == "기본프린터")
                            printerName = GetDefaultPrinter();
                        else if (printerName == "인쇄시묻기")
                            printerName = printDialog1.PrinterSettings.PrinterName;

                        progressBar1.Value = 90;

                        // 현재 데이터중에 정상적으로 삽입된 것들만 테입블화 함
                        TotalCount = output.Tables["OrderData"].Rows.Count;
                        // Passing useCOde lets the C1 format's use_php_code flag shape the packing
                        // tables; the label branch always passes false.
                        List<DataTable[]> Temp = OrderProcess.GetAdjustPrintOptDataTable(output, FormInfo, useCOde, orderBy: orderBy);
                        this.PackingDataTables = Temp;
                    }
                }
            }
            catch (Exception ex)
            {
                // Messages with these texts are shown as they are, without an error report; any
                // other exception goes to ErrorReport.
                if (ex.Message.Contains("묶음 확인 후 재출력"))
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
                else if (ex.Message.Contains("배송방법이 [기타]인주문이 있습니다"))
                {
                    MessageBox.Show(ex.Message);
                    return;
                }

                // 내부 오류, 아니면 외부 오류
                AppData.ErrorReport(ex, "롯데(구,현대) 송장 발행중 오류가 발생했습니다.");
            }
        }

        /// <summary>
        /// Posts one batch to the sync endpoint and appends each element of the returned JSON array
        /// to ResultList. Network and parse errors propagate, so the caller's retry loop can try
        /// again.
        /// </summary>
        private void AddDHInfoToServer(bool Preview, bool TestMode, DataSet FormInfoDS, BeatHttp wc, DataTable tb, JsonArrayCollection ResultList)
        {
            // Keeps messages pumping between server calls made during a batch run.
            Application.DoEvents();

            // 배치된 크기만큼 인쇄물 마다 지정된 주문에 송장 번호를 부여한다.
            string rtnstr = "{}";

            // 속도 개선 (테이블 -> 문자열)
            string table = AppUtils.JsonEncode(tb);

            // 속도 개선 (테이블 -> 문자열)
            string option = AppUtils.JsonEncode(FormInfoDS.Tables["FormInfo"]);

            // Both the PHPSESSID cookie and the key field carry AppData.User.AMPKey.
            wc.setEncoding("utf-8");
            wc.setCookie($"PHPSESSID={AppData.User.AMPKey}");

            // Preview가 true면, TestMode도 켠다.
            string TestModeS = TestMode ? "true" : "False";
            if (Preview) TestModeS = "true";

            string url = Program.a.buAPIDH + "/api/apiSync/PublishDeliv_HLC/soap";

            // Both JSON payloads are sent as form fields: order_datas holds the batch rows
            // including the added label columns, and option_data holds the template row.
            System.Collections.Specialized.NameValueCollection param = new System.Collections.Specialized.NameValueCollection();
            param.Add("key", AppData.User.AMPKey);
            param.Add("order_datas", table);
            param.Add("option_data", option);
            param.Add("test_mode", TestModeS);

            // The response text is parsed as a JSON array; if it parses to anything else, the
            // as-cast yields null and the ForEach throws, which counts as a failed attempt.
            rtnstr = wc.SendUrl(url, BeatHttp.Method.POST, param, "xml");

            ((new JsonTextParser().Parse(rtnstr) as JsonArrayCollection)).ForEach(o => ResultList.Add(o));
        }

        /// <summary>
        /// Adds empty label columns to OrderData; calling it twice on one table throws because the
        /// names already exist.
        /// </summary>
        static void AddDHColumns(DataRow FormInfo, DataSet output)
        {
            // All added columns are string-typed and start empty in every row.
            DataTable tb = output.Tables["OrderData"];

            // 물류코드
            tb.Columns.Add("GetterCode", typeof(string));
            tb.Columns.Add("GetterCode1", typeof(string));
            tb.Columns.Add("GetterCode2", typeof(string));
            tb.Columns.Add("GetterCode3", typeof(string));

            // 수취인
            tb.Columns.Add("GetterName", typeof(string));
            tb.Columns.Add("GetterName1", typeof(string));

            // 송장바코드
            tb.Columns.Add("sendno_barcode", typeof(string));
            tb.Columns.Add("getter_barcode", typeof(string));

            // 대쉬가 포함된 운송장
            tb.Columns.Add("sendno_dash", typeof(string));

            // 상품명,옵션
            tb.Columns.Add("pname_full", typeof(string));
            tb.Columns.Add("pname_full2", typeof(string));
            tb.Columns.Add("pname_full3", typeof(string));

            // 택배비 텍스트(착불/선불)
            tb.Columns.Add("deliv_price_text", typeof(string));

            // 초과페이지안내
            tb.Columns.Add("over_page_msg", typeof(string));

            // 지점별 색상
            tb.Columns.Add("ginfo", typeof(string));
            tb.Columns.Add("sender_info", typeof(string));

            // 도서산간
            tb.Columns.Add("dosu_chk", typeof(string));

            // 박스타입
            tb.Columns.Add("sender_box_type", typeof(string));

            // 계산서분류코드
            tb.Columns.Add("cal_dv_cd", typeof(string));

            // 착불 여부
            tb.Columns.Add("cod_yn", typeof(string));

            // 도서산간여부
            tb.Columns.Add("dosuYN", typeof(string));

            // 전체, 현재 페이지수
            tb.Columns.Add("totalPageCnt", typeof(string));
            tb.Columns.Add("currentPageCnt", typeof(string));

            // 전송시 매출자구분에 따라 택배사측에서 파싱하기 쉽게 새 컬럼에 명세
            tb.Columns.Add("GetterAgency", typeof(string));
            tb.Columns.Add("GetterPersonCode", typeof(string));
            tb.Columns.Add("GetterPersonName", typeof(string));
            tb.Columns.Add("GetterAddr", typeof(string));
        }

        /// <summary>
        /// Throws with the server's message when the courier agreement is not registered ("regist"
        /// is "0"), so the caller can show it and stop.
        /// </summary>
        static void CheckDHAgree(DataRow FormInfo)
        {
            // A regist value other than "0", including a missing field that Convert.ToString turns
            // into an empty string, lets the check pass.
            JObject result = new JObject();

            using (EMP_OMPService ompService = new EMP_OMPService()) {
                ompService.CookieContainer = AppData.AmpWeb.CookieContainer;
                // delivey_type from the template selects which courier registration the service
                // checks.
                result = JObject.Parse(ompService.DelivStatusCheck(AppData.User.AMPKey, FormInfo["delivey_type"].ToString()));

                if (Convert.ToString(result["regist"]) == "0")
                    throw new Exception(Convert.ToString(result["msg"]));
            }
        }

        /// <summary>
        /// Returns false only when the server answers "N" and the user cancels the price-type
        /// dialog; every other answer returns true.
        /// </summary>
        static bool CheckDHParams(DataRow FormInfo, BeatHttp wc)
        {
            // "신용" as the free-delivery wording maps to price type "02", anything else to "01".
            string EQUIP_PRICE = Convert.ToString(FormInfo["deliv_word_free"]).Equals("신용") ? "02" : "01";

            // The fields describe the sender: the customer code, the order type (01 for 일반,
            // otherwise 02), the price type and the box type.
            System.Collections.Specialized.NameValueCollection param = new System.Collections.Specialized.NameValueCollection();

            param.Add("sender_cpcode", Convert.ToString(FormInfo["id"]));
            param.Add("sender_type", Convert.ToString(FormInfo["order_type"]).Equals("일반") ? "01" : "02");
            param.Add("sender_price_type", EQUIP_PRICE);
            param.Add("sender_box_type", Convert.ToString(FormInfo["sender_box_type"]));

            // Only the exact answer N opens the price-type dialog; any other text, including an
            // empty reply, counts as passing.
            if (wc.SendUrl(Properties.Settings.Default.HlcCheckUrl, BeatHttp.Method.POST, param).Equals("N"))
            {
                using (Dialog.DelivTypePriceCheck form = new Dialog.DelivTypePriceCheck())
                {
                    // The dialog is shown modally without an owner; only Cancel stops the issue,
                    // and any other result continues.
                    form.ShowDialog();

                    if (form.DialogResult == DialogResult.Cancel)
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns the installed printer flagged as default, or an empty string when none is found
        /// or enumeration fails.
        /// </summary>
        private string GetDefaultPrinter()
        {
            try
            {
                // One settings object is reused, switching PrinterName to each installed printer
                // in turn to test IsDefaultPrinter.
                PrinterSettings settings = new PrinterSettings();
                // 설치되어 있는 모든 프린터에 대해서.....
                foreach (string nm in PrinterSettings.InstalledPrinters)
                {
                    settings.PrinterName = nm;
                    if (settings.IsDefaultPrinter)
                        return nm;
                }
            }
            catch { }

            return "";
        }

        /// <summary>
        /// Number 0 opens the editor for a new template.
        /// </summary>
        private void AddForm_Click(object sender, EventArgs e)
        {
            EditDHPrintForm(0);
        }

        private void EditForm_Click(object sender, EventArgs e)
        {
            int FormNumber = Convert.ToInt32(FormList.GetDataValue());
            if (FormNumber >= 10000)
            {
                MessageBox.Show("맞춤 양식은 수정하실 수 없습니다.");
                return;
            }
            EditDHPrintForm(FormNumber);
        }

        private void DelForm_Click(object sender, EventArgs e)
        {
            int FormNumber = Convert.ToInt32(FormList.GetDataValue());
            if (FormNumber >= 10000)
            {
                MessageBox.Show("맞춤 양식은 삭제하실 수 없습니다.");
                return;
            }


            // Passes the displayed name so that the delete log can name the template.
            if (AppData.DoConfirm("선택하신 양식을 삭제하시겠습니까?\n\n*기본양식은 삭제되지 않습니다 ."))
                DeleteDHForm(FormNumber, FormList.GetDataName());
        }

        /// <summary>
        /// Opens the template editor as a fixed-size modal dialog centred on this form, whose
        /// minimum size is its starting size. The list is reloaded only when the dialog closes with
        /// OK, and any error is swallowed.
        /// </summary>
        void EditDHPrintForm(int pk)
        {
            try
            {
                using (HLCOrderForm form = new HLCOrderForm(pk))
                {

                    form.StartPosition = FormStartPosition.CenterParent;
                    form.FormBorderStyle = FormBorderStyle.FixedDialog;
                    form.MinimizeBox = false;
                    form.MaximizeBox = false;
                    form.MinimumSize = form.Size;

                    if (form.ShowDialog(this) == DialogResult.OK)
                        LoadFormList();
                }
            }
            catch { }
        }

        void DeleteDHForm(int pk, string formNm)
        {
            try
            {
                // Only non-default templates are deleted; the delete log is written only when a
                // row was removed.
                if (m.Delete(FormTableName, string.Format("number={0} and is_default='N'", pk)))
                {
                    // The delete log goes through a separate connection built from UserConnProd,
                    // which is disposed right after.
                    using (var bm = new BeatMysql(AppData.User.UserConnProd))
                    {
                        AppData.AddDeleteLog(bm, "ORDER", "양식삭제", string.Format("롯데(구,현대) [{0}] 양식 삭제", formNm));
                    }
                }

                // The courier list is refreshed off the UI thread, then mall-changed listeners are
                // fired.
                System.Threading.Thread th = new System.Threading.Thread(() =>
                {
                    try
                    {
                        AppData.GetDHList();
                        AppData.User.FireMallChanged();
                    }
                    catch { }
                });
                th.SetApartmentState(Program.DefState);
                th.Start();

                // The list reload starts while the courier refresh may still be running, and the
                // two are not ordered.
                LoadFormList();
            }
            catch { }
        }

        /// <summary>
        /// Edit and delete stay disabled until something is selected, and clearing the selection
        /// later does not disable them again.
        /// </summary>
        private void FormList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ListBox lb = sender as ListBox;
                if (lb.SelectedItems.Count > 0)
                {
                    this.EditForm.Enabled = true;
                    this.DelForm.Enabled = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// 포장리스트 인쇄 버튼
        /// </summary>
        private void PackingBT_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the tables and count from the last run; the dialog is disposed when it
                // closes.
                using (TabOrderPackingForm form = new TabOrderPackingForm(PackingDataTables, TotalCount))
                {
                    form.ShowDialog(this);
                }
            }
            catch { }
        }

        /// <summary>
        /// 파일을 다운로드 해서 다운로드경로로 반환
        /// </summary>
        /// <returns></returns>
        private string GetPrintFormName2(string paperName, string version)
        {
            try
            {
                // Returns the relative path under the running folder; the file is downloaded only
                // if absent, and a failed download still returns the path.
                string path = "";

                // A new WebClient is created on each call. For example, code C1A with version 2
                // gives the URL ending C1A_2.xml and the path \TOrder\DaeHanTongWoon\C1A_2.xml.
                WebClient wc = new WebClient();
                string url = Program.a.buPRINT + paperName + "_" + version + ".xml";

                string fileName = System.IO.Path.GetFileName(url);
                path = $"\\TOrder\\DaeHanTongWoon\\{fileName}";
                string fullPath = AppData.RunningPath + path;

                if (!File.Exists(fullPath))
                {
                    try
                    {
                        wc.DownloadFile(url, fullPath);
                    }
                    catch (Exception)
                    {
                    }
                }

                return path;
            }
            catch { }

            return "";
        }
        /// <summary>
        /// Shared by both order buttons; Tag "UP" or "DOWN" picks the direction and moves at the
        /// list ends are ignored.
        /// </summary>
        private void ridUpButton_Click(object sender, EventArgs e)
        {
            if (FormList.SelectedItems.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("순서를 바꿀 상품명 정리를 선택해주세요", "EMP CJ대한통운");
                return;
            }
            if (FormList.SelectedItems.Count > 1)
            {
                System.Windows.Forms.MessageBox.Show("순서를 바꿀 때에는 하나의 상품명 정리만 선택해주세요", "EMP CJ대한통운");
                return;
            }

            // rid 수정
            var rowView = FormList.SelectedItem as DataRowView;

            // For UP the neighbour is idx minus 1 and for DOWN idx plus 1; for example, idx 3
            // swaps with position 2 or 4.
            int idx = FormList.SelectedIndex;
            // value is the template number from the list query's number column.
            int number = Convert.ToInt32(rowView["value"]);
            // The list query selects rid alongside value and name, so it can be read here.
            int rid = Convert.ToInt32(rowView["rid"]);

            // Any tag other than UP is treated as DOWN, and only a missing tag ends the handler.
            string tag = (sender as Button)?.Tag?.ToString();
            if (tag == null)
                return;

            var isUp = tag.Equals("UP");

            int changeIndex = (isUp ? idx - 1 : idx + 1);
            if (changeIndex < 0 || changeIndex >= FormList.Items.Count)
                return;

            var cRowView = FormList.Items[changeIndex] as DataRowView;
            int changenumber = Convert.ToInt32(cRowView["value"]);
            int changerid = Convert.ToInt32(cRowView["rid"]);

            // Swaps the rid values of the two neighbouring templates in one statement pair, so the
            // list order flips after reload.
            string query = $"update {AppData.TB_PrintDelivForm} set rid = '{rid}' where number = '{changenumber}'; update {AppData.TB_PrintDelivForm} set rid = '{changerid}' where number = '{number}';";

            // Both updates are sent in one Execute call, and the list is then reloaded to show the
            // new order.
            m.Execute(query);

            LoadFormList();
            // Reload may finish later on a background thread, so this selection can be overwritten
            // by the restored old index.
            FormList.SelectedIndex = changeIndex;
        }

        protected override void Dispose(bool disposing)
        {
            // Reading m here creates a connection if none exists yet, only to dispose it.
            if (m != null)
                m.Dispose();

            // Designer components, including the tooltip, are disposed only on an explicit
            // Dispose.
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a picture strip docked left, an action panel docked at the bottom,
        /// and the template panel filling the rest. PackingBT and progressBar1 sit at the same
        /// spot, which is why the issue handler toggles their visibility. Both order buttons share
        /// one click handler and differ only by Tag, the Preview button and link label start
        /// hidden, and Cancel is the form's CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HLCForm));
            this.button2 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pcount = new System.Windows.Forms.Label();
            this.PackingBT = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.Cancel = new System.Windows.Forms.Button();
            this.Print = new System.Windows.Forms.Button();
            this.Preview = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.gchk = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.RDSel2 = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.RDSel1 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.FormPanel = new System.Windows.Forms.Panel();
            this.gchk2 = new System.Windows.Forms.CheckBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.testMode = new System.Windows.Forms.CheckBox();
            this.DelForm = new System.Windows.Forms.Button();
            this.EditForm = new System.Windows.Forms.Button();
            this.AddForm = new System.Windows.Forms.Button();
            this.FormList = new BeatListBox();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.c1SuperTooltip1 = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
            this.c1Report1 = new C1.C1Report.C1Report();
            this.c1PrintDocument1 = new C1.C1Preview.C1PrintDocument();
            this.ridDownButton = new System.Windows.Forms.Button();
            this.ridUpButton = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.FormPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1Report1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1PrintDocument1)).BeginInit();
            this.SuspendLayout();
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(1263, 220);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 27);
            this.button2.TabIndex = 11;
            this.button2.Text = "양식 관리";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pcount);
            this.panel1.Controls.Add(this.PackingBT);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.Cancel);
            this.panel1.Controls.Add(this.Print);
            this.panel1.Controls.Add(this.Preview);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(155, 361);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(522, 65);
            this.panel1.TabIndex = 13;
            // 
            // pcount
            // 
            this.pcount.AutoSize = true;
            this.pcount.Location = new System.Drawing.Point(14, 8);
            this.pcount.Name = "pcount";
            this.pcount.Size = new System.Drawing.Size(0, 12);
            this.pcount.TabIndex = 13;
            // 
            // PackingBT
            // 
            this.PackingBT.Location = new System.Drawing.Point(10, 25);
            this.PackingBT.Name = "PackingBT";
            this.PackingBT.Size = new System.Drawing.Size(132, 27);
            this.PackingBT.TabIndex = 3;
            this.PackingBT.Text = "포장리스트 인쇄 (&K)";
            this.PackingBT.UseVisualStyleBackColor = true;
            this.PackingBT.Visible = false;
            this.PackingBT.Click += new System.EventHandler(this.PackingBT_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Enabled = false;
            this.progressBar1.Location = new System.Drawing.Point(10, 25);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(348, 27);
            this.progressBar1.TabIndex = 12;
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(451, 25);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(62, 27);
            this.Cancel.TabIndex = 2;
            this.Cancel.Text = "닫기 (&X)";
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // Print
            // 
            this.Print.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.Print.Location = new System.Drawing.Point(367, 25);
            this.Print.Name = "Print";
            this.Print.Size = new System.Drawing.Size(78, 27);
            this.Print.TabIndex = 0;
            this.Print.Text = "발행 (&A)";
            this.Print.UseVisualStyleBackColor = true;
            this.Print.Click += new System.EventHandler(this.Print_Click);
            // 
            // Preview
            // 
            this.Preview.Location = new System.Drawing.Point(353, 25);
            this.Preview.Name = "Preview";
            this.Preview.Size = new System.Drawing.Size(92, 27);
            this.Preview.TabIndex = 1;
            this.Preview.Text = "미리보기 (&P)";
            this.Preview.UseVisualStyleBackColor = true;
            this.Preview.Visible = false;
            this.Preview.Click += new System.EventHandler(this.Preview_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = global::EMP.Properties.Resources.인쇄하기_백그라운드;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(155, 426);
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // 
            // gchk
            // 
            this.gchk.AutoSize = true;
            this.gchk.Location = new System.Drawing.Point(36, 291);
            this.gchk.Name = "gchk";
            this.gchk.Size = new System.Drawing.Size(207, 16);
            this.gchk.TabIndex = 3;
            this.gchk.Text = "묶음 배송 적용하여 발행 하기 (&Q)";
            this.c1SuperTooltip1.SetToolTip(this.gchk, "선택하신 양식에 적용된 묶음기준을 적용한 후, 송장을 발행 합니다.");
            this.gchk.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(17, 132);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "택배정보 선택";
            // 
            // RDSel2
            // 
            this.RDSel2.AutoSize = true;
            this.RDSel2.Location = new System.Drawing.Point(36, 78);
            this.RDSel2.Name = "RDSel2";
            this.RDSel2.Size = new System.Drawing.Size(127, 16);
            this.RDSel2.TabIndex = 1;
            this.RDSel2.TabStop = true;
            this.RDSel2.Text = "전체 자료 (0건) (&2)";
            this.RDSel2.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(17, 262);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 12);
            this.label3.TabIndex = 12;
            this.label3.Text = "추가 옵션 설정";
            // 
            // RDSel1
            // 
            this.RDSel1.AutoSize = true;
            this.RDSel1.Location = new System.Drawing.Point(36, 52);
            this.RDSel1.Name = "RDSel1";
            this.RDSel1.Size = new System.Drawing.Size(139, 16);
            this.RDSel1.TabIndex = 0;
            this.RDSel1.TabStop = true;
            this.RDSel1.Text = "선택한 자료 (0건) (&1)";
            this.RDSel1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(17, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(412, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "송장을 발행할 자료 범위, 옵션을 설정 후 [발행] 버튼을 클릭하세요.";
            // 
            // FormPanel
            // 
            this.FormPanel.BackColor = System.Drawing.SystemColors.Window;
            this.FormPanel.Controls.Add(this.ridDownButton);
            this.FormPanel.Controls.Add(this.ridUpButton);
            this.FormPanel.Controls.Add(this.gchk2);
            this.FormPanel.Controls.Add(this.linkLabel1);
            this.FormPanel.Controls.Add(this.testMode);
            this.FormPanel.Controls.Add(this.DelForm);
            this.FormPanel.Controls.Add(this.EditForm);
            this.FormPanel.Controls.Add(this.AddForm);
            this.FormPanel.Controls.Add(this.FormList);
            this.FormPanel.Controls.Add(this.label1);
            this.FormPanel.Controls.Add(this.RDSel1);
            this.FormPanel.Controls.Add(this.label3);
            this.FormPanel.Controls.Add(this.RDSel2);
            this.FormPanel.Controls.Add(this.label2);
            this.FormPanel.Controls.Add(this.gchk);
            this.FormPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormPanel.Location = new System.Drawing.Point(155, 0);
            this.FormPanel.Name = "FormPanel";
            this.FormPanel.Size = new System.Drawing.Size(522, 426);
            this.FormPanel.TabIndex = 15;
            // 
            // gchk2
            // 
            this.gchk2.AutoSize = true;
            this.gchk2.Location = new System.Drawing.Point(36, 317);
            this.gchk2.Name = "gchk2";
            this.gchk2.Size = new System.Drawing.Size(322, 16);
            this.gchk2.TabIndex = 32;
            this.gchk2.Text = "송장 발행 후, 주문 상태를 [출고] 상태로 변경 하기 (&E)";
            this.gchk2.UseVisualStyleBackColor = true;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(129, 132);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(87, 12);
            this.linkLabel1.TabIndex = 31;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "송장 양식이란?";
            this.c1SuperTooltip1.SetToolTip(this.linkLabel1, "송장 용지의 종류 및 고객에 따라 <br>\n인쇄할 내용과 정렬/묶음 기준이 다를 수 있어, <br>\n<br>\n이를 사용자께서 직접 정의하여 사용할 수 있게 하는 <br>\n당사만의 독특하고 뛰어난 기능 입니다.");
            this.linkLabel1.Visible = false;
            // 
            // testMode
            // 
            this.testMode.AutoSize = true;
            this.testMode.Location = new System.Drawing.Point(36, 317);
            this.testMode.Name = "testMode";
            this.testMode.Size = new System.Drawing.Size(274, 16);
            this.testMode.TabIndex = 4;
            this.testMode.Text = "테스트 발행 하기 (가상 송장 번호로 인쇄) (&W)";
            this.c1SuperTooltip1.SetToolTip(this.testMode, "정상 인쇄 여부를 확인 하기 위해 송장번호를 가상의 번호로 인쇄합니다.");
            this.testMode.UseVisualStyleBackColor = true;
            // 
            // DelForm
            // 
            this.DelForm.Enabled = false;
            this.DelForm.Location = new System.Drawing.Point(430, 213);
            this.DelForm.Name = "DelForm";
            this.DelForm.Size = new System.Drawing.Size(75, 27);
            this.DelForm.TabIndex = 7;
            this.DelForm.Text = "삭제 (&D)";
            this.DelForm.UseVisualStyleBackColor = true;
            this.DelForm.Click += new System.EventHandler(this.DelForm_Click);
            // 
            // EditForm
            // 
            this.EditForm.Enabled = false;
            this.EditForm.Location = new System.Drawing.Point(430, 183);
            this.EditForm.Name = "EditForm";
            this.EditForm.Size = new System.Drawing.Size(75, 27);
            this.EditForm.TabIndex = 6;
            this.EditForm.Text = "수정 (&M)";
            this.EditForm.UseVisualStyleBackColor = true;
            this.EditForm.Click += new System.EventHandler(this.EditForm_Click);
            // 
            // AddForm
            // 
            this.AddForm.Location = new System.Drawing.Point(430, 153);
            this.AddForm.Name = "AddForm";
            this.AddForm.Size = new System.Drawing.Size(75, 27);
            this.AddForm.TabIndex = 5;
            this.AddForm.Text = "추가 (&I)";
            this.AddForm.UseVisualStyleBackColor = true;
            this.AddForm.Click += new System.EventHandler(this.AddForm_Click);
            // 
            // FormList
            // 
            this.FormList.DItems = null;
            this.FormList.FormattingEnabled = true;
            this.FormList.ItemHeight = 12;
            this.FormList.Location = new System.Drawing.Point(20, 153);
            this.FormList.Name = "FormList";
            this.FormList.Size = new System.Drawing.Size(405, 88);
            this.FormList.TabIndex = 2;
            this.FormList.SelectedIndexChanged += new System.EventHandler(this.FormList_SelectedIndexChanged);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // c1SuperTooltip1
            // 
            this.c1SuperTooltip1.Font = new System.Drawing.Font("Tahoma", 8F);
            // 
            // c1Report1
            // 
            this.c1Report1.ReportDefinition = resources.GetString("c1Report1.ReportDefinition");
            this.c1Report1.ReportName = "c1Report1";
            // 
            // ridDownButton
            // 
            this.ridDownButton.Location = new System.Drawing.Point(455, 117);
            this.ridDownButton.Name = "ridDownButton";
            this.ridDownButton.Size = new System.Drawing.Size(50, 27);
            this.ridDownButton.TabIndex = 34;
            this.ridDownButton.Tag = "DOWN";
            this.ridDownButton.Text = "순서↓";
            this.c1SuperTooltip1.SetToolTip(this.ridDownButton, "양식의 순서를 아래로 내립니다.");
            this.ridDownButton.UseVisualStyleBackColor = true;
            this.ridDownButton.Click += new System.EventHandler(this.ridUpButton_Click);
            // 
            // ridUpButton
            // 
            this.ridUpButton.Location = new System.Drawing.Point(399, 117);
            this.ridUpButton.Name = "ridUpButton";
            this.ridUpButton.Size = new System.Drawing.Size(50, 27);
            this.ridUpButton.TabIndex = 33;
            this.ridUpButton.Tag = "UP";
            this.ridUpButton.Text = "순서↑";
            this.c1SuperTooltip1.SetToolTip(this.ridUpButton, "양식의 순서를 위로 올립니다.");
            this.ridUpButton.UseVisualStyleBackColor = true;
            this.ridUpButton.Click += new System.EventHandler(this.ridUpButton_Click);
            // 
            // HLCForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(677, 426);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.FormPanel);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.button2);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HLCForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "송장발행";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.FormPanel.ResumeLayout(false);
            this.FormPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1Report1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1PrintDocument1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
