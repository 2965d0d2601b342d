/*
 * Runs the waybill issuing and printing dialog for the active carrier, whose name in
 * AppData.UseDeliverName selects one of three branches throughout: a first carrier, a second
 * carrier, and a fallback for any other name. LoadFormList reads the saved print forms for that
 * carrier from MySQL into FormList. Print_Click and Preview_Click both hand the chosen form number
 * to RunPrint. RunPrint checks the form's credentials and agreement, then picks a report layout, a
 * label driver or the EpostPrintModule from the form's paper name. On a worker thread it gets the
 * order SQL from the parent grid and sends the orders in batches to a remote API, which returns
 * waybill numbers and routing codes that are written back into the order rows. It then prints or
 * previews, records the waybill numbers through OrderProcess.UpdateSendInfo unless test mode is
 * on, and keeps the grouped tables for the packing-list button.
 */
namespace EMP
{
    using C1.C1Preview;
    using C1.Win.C1Preview;
    using C1.Win.C1Win7Pack;
    using C1.Win.C1SuperTooltip;
    using CommonData;
    using CommonLib;
    using EMP.Common;
    using EMP.Data;
    using EMP.Dialog;
    using EMP.emp_omp.kr.co.fenralix.amp;
    using MoreLinq;
    using MySql.Data.MySqlClient;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Json;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;

    public class TabOrderDHForm : Form
    {
        /// <summary>
        /// The control that opened this dialog. RunPrint casts it to IPrintable to get the order
        /// SQL, so the parent must implement that interface or every issue attempt fails inside the
        /// worker thread.
        /// </summary>
        private Control parent;
        private IContainer components;
        public string SaveFileName { get; set; }
        public RadioButton RDSel2;
        /// <summary>
        /// RDSel1.Checked is the only value from this radio pair that RunPrint reads; it is passed
        /// straight to GetSQLByGrid to choose which grid rows become the order query.
        /// </summary>
        public RadioButton RDSel1;
        /// <summary>
        /// When checked, UpdateSendInfo receives true for its last flag and the first confirmation
        /// in Print_Click names the 출고 state instead of 송장입력. The constructor unchecks and locks it
        /// for users with aldalixCustom set.
        /// </summary>
        public CheckBox gchk2;
        private Button button2;
        private Panel panel1;
        private Button Cancel;
        private Button Print;
        private PictureBox pictureBox1;
        /// <summary>
        /// Checked by the constructor. Its value is passed to GetOutputDataSet, which builds the
        /// order rows and their temp_group_key values, and to every UpdateSendInfo call.
        /// </summary>
        private CheckBox gchk;
        private Label label2;
        private Label label3;
        private Label label1;
        private Panel FormPanel;
        private ProgressBar progressBar1;
        private BeatListBox FormList;
        private Button Preview;
        private PrintDialog printDialog1;
        private Button DelForm;
        private Button EditForm;
        private Button AddForm;
        /// <summary>
        /// When checked, the API receives test_mode true, the TestText report fields are shown, and
        /// RunPrint skips every database update and the page-count check, so nothing is recorded
        /// against the orders.
        /// </summary>
        private CheckBox testMode;
        /// <summary>
        /// Backing field for the lazily created connection in m; it stays null until m is first
        /// read.
        /// </summary>
        private BeatMysql _m = null;
        private Button PackingBT;
        private C1SuperTooltip c1SuperTooltip1;
        private LinkLabel linkLabel1;
        private C1.C1Report.C1Report c1Report1;
        private C1PrintDocument c1PrintDocument1;
        /// <summary>
        /// Creates the connection on first read and reuses it afterwards. If construction throws,
        /// null is returned and _m stays null, so the next read tries again. Every database call in
        /// this form goes through this property.
        /// </summary>
        private BeatMysql m
        {
            get
            {
                try
                {
                    if (this._m == null)
                        this._m = new BeatMysql(AppData.User.UserConn, new BeatMysql.MysqlErrorAlert(AppData.ShowServerError));
                    return this._m;
                }
                catch { }
                return null;
            }
        }
        /// <summary>
        /// Used both as the SQL table name and as the DataSet table name in LoadFormList, and
        /// ShowList looks the table up by the same name, so the two uses must stay identical.
        /// </summary>
        private string FormTableName = AppData.TB_PrintDelivForm;
        /// <summary>
        /// Set by RunPrint after each run that reaches printing. Each array holds the main-order
        /// table at index 0 and the sub-product table at index 1, matching how RunPrint and
        /// setEpostDatas index it. It stays null until a run sets it and is handed to
        /// TabOrderPackingForm.
        /// </summary>
        private List<DataTable[]> PackingDataTables;
        /// <summary>
        /// Row count of OrderData from the most recent run, handed to TabOrderPackingForm together
        /// with PackingDataTables and also written to the debug log.
        /// </summary>
        private int TotalCount;
        /// <summary>
        /// When true, Print_Click skips the first notice but shows the reprint warning, RunPrint
        /// skips CheckDHParams, the API receives rePrintDeliv=true, and the log messages describe a
        /// reissue. The constructor resets it to false, so callers set it after construction.
        /// </summary>
        public bool rePrintDeliv { get; set; }
        private Button ridDownButton;
        private Button ridUpButton;

        /// <summary>
        /// The statement order matters: controls must exist from InitializeComponent before gchk,
        /// progressBar1 and gchk2 are touched, and LoadFormList already queries the database. Any
        /// exception is swallowed, so the dialog can still open with a partly filled list.
        /// </summary>
        public TabOrderDHForm(Control parent)
        {
            try
            {
                this.parent = parent;
                this.InitializeComponent();
                this.gchk.Checked = true;
                this.progressBar1.Visible = false;
                this.LoadFormList();
                this.rePrintDeliv = false;
                // Replaces the designer title with the active carrier's name so the same dialog
                // serves all three carriers.
                this.Text = string.Format("{0} 송장 발행 & 인쇄",AppData.UseDeliverName);
                // Some users get a fixed order flow: the status-change option is forced off and
                // disabled, so UpdateSendInfo always receives false for that flag.
                if (AppData.User.aldalixCustom)
                {
                    this.gchk2.Checked = false;
                    this.gchk2.Enabled = false;
                }
            }
            catch { }
        }

        #region 양식 리스트

        /// <summary>
        /// Loads the forms of the active carrier as rows of value (form number), name (subject
        /// followed by the printer name in parentheses) and rid. Sorting by rid gives the display
        /// order that ridUpButton_Click rearranges by swapping rid values.
        /// </summary>
        private void LoadFormList()
        {
            try
            {
                DataSet ds = new DataSet();
                // The three queries differ only in the delivery type literal; any carrier name
                // other than the first two falls through to the third query.
                if (AppData.UseDeliverName.Equals("CJ대한통운"))
                {
                    ds = this.m.GetDataSet(string.Format("select number as value,Concat(subject,' (',printer_name,')') as name , rid from {0} where delivey_type='CJ대한통운' order by rid", this.FormTableName), this.FormTableName);
                }
                else if(AppData.UseDeliverName.Equals("우체국택배"))
                {
                    ds = this.m.GetDataSet(string.Format("select number as value,Concat(subject,' (',printer_name,')') as name , rid from {0} where delivey_type='우체국택배' order by rid", this.FormTableName), this.FormTableName);
                }
                else
                {
                    ds = this.m.GetDataSet(string.Format("select number as value,Concat(subject,' (',printer_name,')') as name , rid from {0} where delivey_type='한진택배' order by rid", this.FormTableName), this.FormTableName);
                }
                // The query has already run on the calling thread at this point. Only binding the
                // result differs: for user levels other than 거래처 it happens through ShowList from
                // a new thread, otherwise directly on the current thread.
                if (AppData.User.AMPUserLevel != "거래처")
                {
                    var task = new Thread(() =>
                    {
                        try
                        {
                            this.ShowList(ds);
                        }
                        catch { }
                    });
                    // The worker uses the application's default apartment state from
                    // Program.DefState, as every other thread started in this form does.
                    task.SetApartmentState(Program.DefState);
                    task.Start();
                }
                else
                {
                    this.ShowList(ds);
                }
            }
            catch { }
        }
        /// <summary>
        /// Rebinds FormList through InvokeExt.Invoke with this form and keeps the old selection by
        /// index rather than by form. For example, if index 2 was selected before a reload, index 2
        /// is selected again even if another form now sits there; with no selection (-1) nothing is
        /// reselected.
        /// </summary>
        private void ShowList(DataSet ds)
        {
            InvokeExt.Invoke<TabOrderDHForm>(this, new Action<TabOrderDHForm>(
                c =>
                {
                    try
                    {
                        // The index is read before SetDataTable because rebinding the list can
                        // reset the selection.
                        int selIndex = FormList.SelectedIndex;
                        FormList.SetDataTable(ds.Tables[this.FormTableName]);
                        if (selIndex >= 0)
                        {
                            FormList.SelectedIndex = selIndex;
                        }
                    }
                    catch { }
                }));
        }

        #endregion

        #region 함수 및 이벤트
        #region 송장 미리보기
        /// <summary>
        /// Runs RunPrint in preview mode. Preview sends test_mode true to the API, so the numbers
        /// shown are not the real waybill numbers, and the printing and database-update steps are
        /// skipped.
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

                int FormNumber = Convert.ToInt32(this.FormList.GetDataValue());


                // Form numbers of 10000 and above are custom forms, as the message says; the same
                // threshold blocks editing and deleting them.
                if (FormNumber >= 10000)
                {
                    MessageBox.Show("맞춤 양식은 미리보기를 지원하지 않습니다.");
                    return;
                }
                // The controls are disabled because RunPrint pumps window messages while it waits
                // for its worker thread, so clicks would otherwise reach these buttons again
                // mid-run.
                FormPanel.Enabled = false;
                this.Print.Enabled = false;
                this.Preview.Enabled = false;
                this.Cancel.Enabled = false;
                progressBar1.Value = 0;
                progressBar1.Visible = true;
                progressBar1.Value = 10;
                this.RunPrint(FormNumber, true);
                progressBar1.Value = 100;
                progressBar1.Visible = false;
                FormPanel.Enabled = true;
                this.Print.Enabled = true;
                this.Preview.Enabled = true;
                this.Cancel.Enabled = true;
            }
            catch { }
        }
        #endregion

        #region 송장 인쇄
        /// <summary>
        /// Issues real waybills: after the confirmations it runs RunPrint with preview off, which
        /// requests numbers, prints and, outside test mode, writes the numbers back to the orders.
        /// </summary>
        private void Print_Click(object sender, EventArgs e)
        {
            if (this.FormList.SelectedItem == null)
            {
                MessageBox.Show("인쇄 하실 양식을 선택해 주십시오.");
                return;
            }

            int FormNumber = Convert.ToInt32(this.FormList.GetDataValue());

            // The first notice is skipped when the DHConfirmView INI entry reads true; the same
            // key is passed to DoConfirm. It is also skipped for reprints, which get their own
            // warning below.
            if (!Convert.ToBoolean(EMPLicense.INI.ReadIni("DHConfirmView", "False")))
            {
                if (!this.rePrintDeliv)
                {
                    //송장 발행시 주문 상태 변경 관련기능 : 상품준비, 배송준비 -> 송장입력  (v4.4.2014.0.27.04)
                    if (!AppData.DoConfirm(string.Format("인쇄 요청한 주문건은 [{0}] 상태로 변경되고, 발행된 송장번호가 자동으로 입력됩니다.", (this.gchk2.Checked ? "출고" : "송장입력")), "- 인쇄중 오류가 발생하여도, 송장번호는 입력됩니다.\n- 한번 발행된 자료를 재발행 하셔도 기존 송장번호로 재 출력 됩니다.\n\n모든 사항을 숙지하였으며, 송장 발행을 진행 하시겠습니까?", 30, TaskDialogCommonButtons.Yes, "DHConfirmView"))
                    {
                        return;
                    }
                }
            }

            // Reprints reuse the existing waybill numbers while product and option text comes from
            // the currently selected orders, so the user must confirm that mix before continuing.
            if (rePrintDeliv)
            {
                if (!AppData.DoConfirm("주의사항 \n송장 재출력시 운송장번호는 기존과 동일하지만 상품명, 옵션명 등 기타 정보는 현재 선택된 주문건의 정보로 출력되므로 주의하시기 바랍니다.\r\n송장 재출력을 계속 진행하시겠습니까?"))
                {
                    return;
                }
            }

            FormPanel.Enabled = false;
            this.Print.Enabled = false;
            this.Preview.Enabled = false;
            this.Cancel.Enabled = false;
            progressBar1.Value = 0;
            progressBar1.Visible = true;
            // The packing-list button is hidden during the run and shown afterwards. RunPrint
            // catches its own errors, so it reappears even when the run failed, and then opens
            // whatever PackingDataTables held before.
            PackingBT.Visible = false;
            this.RunPrint(FormNumber, false);
            progressBar1.Value = 100;
            progressBar1.Visible = false;
            FormPanel.Enabled = true;
            // Print and Preview stay disabled after an issue run, so only Cancel and the packing
            // list remain usable; issuing again requires reopening the dialog.
            this.Print.Enabled = false;
            this.Preview.Enabled = false;
            this.Cancel.Enabled = true;
            PackingBT.Visible = true;
        }
        #endregion

        #region 송장 인쇄 함수
        /// <summary>
        /// Steps in order: load the form row and check credentials; check the service agreement;
        /// pick the layout, paper and printer; on a worker thread fetch the orders, request waybill
        /// numbers in batches and fill the rows; then print through the label driver, the
        /// EpostPrintModule or C1Report and record the numbers. Every exception ends up in the
        /// catch at the bottom, which maps known messages to dialogs.
        /// </summary>
        private void RunPrint(int FormNumber, bool Preview)
        {
            try
            {
                #region 각 양식에 대한 정보 생성
                // Only the first FormInfo row is used; an empty result makes Rows[0] throw, which
                // the outer catch reports through ErrorReport. The same BeatHttp instance serves
                // CheckDHParams and every batch request, so its encoding and cookie settings carry
                // across calls.
                using (DataSet FormInfoDS = OrderProcess.GetPrintDelivForm(this.m, FormNumber))
                using (BeatHttp wc = new BeatHttp())
                {
                    DataRow FormInfo = FormInfoDS.Tables["FormInfo"].Rows[0];
                    // Each carrier needs its own credentials stored on the form; the fallback
                    // carrier reads a separate pair of id and password columns. A blank value
                    // stops the run before anything is sent.
                    if (AppData.UseDeliverName.Equals("CJ대한통운"))
                    {
                        if (Convert.ToString(FormInfo["id"]) == "" || Convert.ToString(FormInfo["pw"]) == "")
                        {
                            MessageBox.Show("출력 양식에 대한통운 ID/PW가 입력되지 않았습니다.");
                            return;
                        }
                        // The contract check only runs when real numbers are about to be issued,
                        // not for previews or reprints; if the user cancels its dialog, the run
                        // ends without a message.
                        if (!Preview && !this.rePrintDeliv)
                        {
                            if (!CheckDHParams(FormInfo, wc)) return;
                        }
                    }
                    else if (AppData.UseDeliverName.Equals("우체국택배"))
                    {
                        if (Convert.ToString(FormInfo["id"]) == "" || Convert.ToString(FormInfo["pw"]) == "")
                        {
                            MessageBox.Show("출력 양식에 우체국택배 ID/PW가 입력되지 않았습니다.");
                            return;
                        }
                    }
                    else
                    {
                        if (Convert.ToString(FormInfo["hanjin_id"]) == "" || Convert.ToString(FormInfo["hanjin_pw"]) == "")
                        {
                            MessageBox.Show("출력 양식에 한진택배 ID/PW가 입력되지 않았습니다.");
                            return;
                        }
                    }
    
                    progressBar1.Value = 20;
                    #endregion

                    #region 송장 수신동의 체크 및 값 가져오기
                    try
                    {
                        // CheckDHAgree throws with the server's own message when the service is
                        // not registered or not allowed; that message is shown and the run stops
                        // before any order is read.
                        CheckDHAgree(FormInfo);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }
                    #endregion

                    // CRSFileName is a path relative to AppData.RunningPath and CRSFileName2 is
                    // the report name passed to c1Report1.Load along with it. The defaults below
                    // describe a custom landscape page of 11571 by 6042 that branches may
                    // override.
                    string CRSFileName = "";
                    string CRSFileName2 = "";
                    double MarginLeft = 0d, MarginRight = 0d;
                    double MarginTop = 0d, MarginBottom = 0d;
                    double MarginLeftPlus = 0d;
                    string PaperKind = "Custom";
                    double PaperHeight = 11571d;
                    double PaperWidth = 6042d;
                    string PaperOrientation = "Landscape";
                    // Number of labels counted per A4 page when checking printed pages; it becomes
                    // 3 when the A4 subreport lacks a SenderAddress1 field. For example, 5 printed
                    // rows at 2 per page are expected to fill ceil(2.5) = 3 pages.
                    int PreviewCount = 2;
                    // Set only by server-defined layouts and passed to GetAdjustPrintOptDataTable
                    // on the report path; the label-driver path always passes false.
                    bool rawFormat = false;

                    string PrinterName = Convert.ToString(FormInfo["printer_name"]);

                    // An empty printer name is treated as the default-printer marker. The two
                    // markers 기본프린터 (default printer) and 인쇄시묻기 (ask when printing) are resolved
                    // to real names later on each path.
                    if (string.IsNullOrEmpty(PrinterName))
                    {
                        PrinterName = "기본프린터";
                    }

                    // The first letter of paper_name picks the output route. Names that do not
                    // start with E, or that start with Epost, go through this block to a report or
                    // the EpostPrintModule; any other E name skips it and is printed by
                    // ZALDEFEN_Driver further down. For example, C1 Basic comes here, Epost New B
                    // comes here, and EA... goes to the label driver.
                    if (FormInfo["paper_name"].ToString().Substring(0, 1) != "E" ||
                       FormInfo["paper_name"].ToString().Substring(0, 5) == "Epost")
                    {
                        #region 출력 설정
                        // The printer is settled before any waybill is requested, so cancelling
                        // here leaves the orders untouched. Previews skip this, which leaves
                        // printDialog1 on whatever printer it last held.
                        if (!Preview)
                        {
                            this.printDialog1.AllowSomePages = true;
                            this.printDialog1.ShowHelp = false;
                            this.printDialog1.AllowSelection = false;
                            this.printDialog1.AllowCurrentPage = false;
                            this.printDialog1.AllowPrintToFile = false;
                            this.printDialog1.UseEXDialog = true;

                            if (PrinterName != "기본프린터" && PrinterName != "인쇄시묻기")
                            {
                                // Assigning the name and then reading IsValid checks that a
                                // printer of that name is installed on this PC; if it is not, the
                                // user may pick another printer or stop.
                                printDialog1.PrinterSettings.PrinterName = PrinterName;
                                if (printDialog1.PrinterSettings.IsValid == false)
                                {
                                    if (AppData.DoConfirm(String.Format("선택하신 {0} 인쇄양식에 지정된 프린터({1})가 현재 PC에 존재하지 않습니다.\n\n인쇄할 프린터를 선택하시겠습니까?", Convert.ToString(FormInfo["subject"]), PrinterName)) == false) return;
                                    if (printDialog1.ShowDialog(this) != DialogResult.OK) return;
                                }
                            }//프린터지정 -- 코드는 기본프린터
                            else if (PrinterName == "인쇄시묻기")
                            {
                                if (printDialog1.ShowDialog(this) != DialogResult.OK) return;
                            }//인쇄시묻기
                        }
                        #endregion 

                        #region 출력 환경설정
                        progressBar1.Value = 30;
                        //양식 1
                        if (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 A4 가로 2단" || Convert.ToString(FormInfo["paper_name"]) == "A4 대한통운 가로 표준2") //A4 용지 출력 템플릿에서 RDL파일 적용하지 않음.
                        {
                            CRSFileName = "\\TOrder\\DaeHanTongWoon\\DHBasicReportA4_W2.xml";
                            CRSFileName2 = "컨테이너";
                            PaperKind = "A4";
                            PaperHeight = 0;
                            PaperWidth = 0;
                            PaperOrientation = "Portrait";
                        }
                        else if (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 A4 가로 2단(2015)")
                        {
                            CRSFileName = "\\TOrder\\DaeHanTongWoon\\DHBasicReportNewA4_W2.xml";
                            CRSFileName2 = "컨테이너";
                            PaperKind = "A4";
                            PaperHeight = 0;
                            PaperWidth = 0;
                            PaperOrientation = "Portrait";
                        }
                        else if (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 ARGOX 가로 2단")
                        {
                            CRSFileName = "\\TOrder\\DaeHanTongWoon\\DHBasicReportArgox.xml";
                            CRSFileName2 = "DHBasicReportArgox";
                            // MarginLeftPlus is only added to the left margin when exactly one
                            // group was issued (see the margin step before printing), so a lone
                            // label gets its own offset.
                            MarginLeftPlus = 114;
                            PaperOrientation = "Landscape";
                        }
                        else if (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 ARGOX 가로 3단")
                        {
                            CRSFileName = "\\TOrder\\DaeHanTongWoon\\DHBasicReportArgox_W3.xml";
                            CRSFileName2 = "DHBasicReportArgox_W3";
                            MarginLeftPlus = 57;
                            PaperOrientation = "Landscape";
                        }
                        else if (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 ARGOX 가로 라인")
                        {
                            CRSFileName = "\\TOrder\\DaeHanTongWoon\\DHBasicReportArgox_WL.xml";
                            CRSFileName2 = "DHBasicReportArgox_WL";
                            MarginLeftPlus = 114;
                            PaperOrientation = "Landscape";
                        }
                        else if (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 ARGOX 세로")
                        {
                            CRSFileName = "\\TOrder\\DaeHanTongWoon\\DHBasicReportArgox_H3.xml";
                            CRSFileName2 = "DHBasicReportArgox_H3";
                            PaperOrientation = "Portrait";
                        }
                        else if (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 EV4D 가로 2단")
                        {
                            CRSFileName = "\\TOrder\\DaeHanTongWoon\\DHBasicReportEV4D.xml";
                            CRSFileName2 = "DHBasicReportEV4D";
                            PaperOrientation = "Landscape";
                        }
                        else if (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 EV4D 가로 3단")
                        {
                            CRSFileName = "\\TOrder\\DaeHanTongWoon\\DHBasicReportEV4D_W3.xml";
                            CRSFileName2 = "DHBasicReportEV4D_W3";
                            PaperOrientation = "Landscape";
                        }
                        else if (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 EV4D 가로 라인")
                        {
                            CRSFileName = "\\TOrder\\DaeHanTongWoon\\DHBasicReportEV4D_WL.xml";
                            CRSFileName2 = "DHBasicReportEV4D_WL";
                            PaperOrientation = "Landscape";
                        }
                        else if (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 EV4D 세로")
                        {
                            CRSFileName = "\\TOrder\\DaeHanTongWoon\\DHBasicReportEV4D_H3.xml";
                            CRSFileName2 = "DHBasicReportEV4D_H3";
                            PaperOrientation = "Portrait";
                        }
                        else if (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 EV4D 가로 201406")
                        {
                            CRSFileName = "\\TOrder\\DaeHanTongWoon\\DHBasicReportNewEV4D.xml";
                            CRSFileName2 = "DHBasicReportNewEV4D";
                            PaperOrientation = "Landscape";
                        }
                        else if (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 ARGOX 가로 201406")
                        {
                            CRSFileName = "\\TOrder\\DaeHanTongWoon\\DHBasicReportNewArgox.xml";
                            CRSFileName2 = "DHBasicReportNewArgox";
                            MarginLeftPlus = 114;
                            PaperOrientation = "Landscape";
                        }
                        else if (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 EV4D 가로3단 201406")
                        {
                            CRSFileName = "\\TOrder\\DaeHanTongWoon\\DHBasicReportNewEV4D_W3.xml";
                            CRSFileName2 = "DHBasicReportNewEV4D";
                            PaperOrientation = "Landscape";
                        }
                        else if (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 ARGOX 가로3단 201406")
                        {
                            CRSFileName = "\\TOrder\\DaeHanTongWoon\\DHBasicReportNewArgox_W3.xml";
                            CRSFileName2 = "DHBasicReportNewArgox";
                            MarginLeftPlus = 114;
                            PaperOrientation = "Landscape";
                        }
                        else if (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 BIXOLON 가로 표준")
                        {
                            CRSFileName = "\\TOrder\\DaeHanTongWoon\\DHBasicReportBIXOLON.xml";
                            CRSFileName2 = "DHBasicReportBIXOLON";
                            PaperOrientation = "Landscape";
                        }
                        else if (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 BIXOLON 가로 표준 3단")
                        {
                            CRSFileName = "\\TOrder\\DaeHanTongWoon\\DHBasicReportBIXOLON_W3.xml";
                            CRSFileName2 = "DHBasicReportBIXOLON";
                            PaperOrientation = "Landscape";
                        }
                        else if (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 EV4D 가로표준 2015")
                        {
                            CRSFileName = "\\TOrder\\DaeHanTongWoon\\DHBasicReportEv4D2015.xml";
                            CRSFileName2 = "DHBasicReportNewEV4D";
                            PaperOrientation = "Landscape";
                        }
                        else if (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 EV4D 가로표준 단 2015")
                        {
                            CRSFileName = "\\TOrder\\DaeHanTongWoon\\DHBasicReportEv4D2015_W3.xml";
                            CRSFileName2 = "DHBasicReportNewEV4D";
                            PaperOrientation = "Landscape";
                        }
                        else if (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 ARGOX 가로표준 2015")
                        {
                            CRSFileName = "\\TOrder\\DaeHanTongWoon\\DHBasicReportArgox2015.xml";
                            CRSFileName2 = "DHBasicReportNewArgox";
                            PaperOrientation = "Landscape";
                        }
                        else if (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 ARGOX 가로표준 3단 2015")
                        {
                            CRSFileName = "\\TOrder\\DaeHanTongWoon\\DHBasicReportArgox2015_W3.xml";
                            CRSFileName2 = "DHBasicReportNewArgox";
                            PaperOrientation = "Landscape";
                        }
                        else if (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 BIXOLON 가로표준 2015")
                        {
                            CRSFileName = "\\TOrder\\DaeHanTongWoon\\DHBasicReportBIXOLON2015.xml";
                            CRSFileName2 = "DHBasicReportBIXOLON";
                            PaperOrientation = "Landscape";
                        }
                        else if (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 BIXOLON 가로표준 3단 2015")
                        {
                            CRSFileName = "\\TOrder\\DaeHanTongWoon\\DHBasicReportBIXOLON2015_W3.xml";
                            CRSFileName2 = "DHBasicReportBIXOLON";
                            PaperOrientation = "Landscape";
                        }
                        else if (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 A4 가로표준 2015")
                        {
                            CRSFileName = "\\TOrder\\DaeHanTongWoon\\DHBasicReportA42015.xml";
                            CRSFileName2 = "컨테이너";
                            PaperKind = "A4";
                            PaperHeight = 0;
                            PaperWidth = 0;
                            PaperOrientation = "Portrait";
                        }
                        else if (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 EV4D 가로표준 소형")
                        {
                            CRSFileName = "\\TOrder\\DaeHanTongWoon\\DHBasicReportEV4D_SH.xml";
                            CRSFileName2 = "DHBasicReportEV4DSH";
                            PaperOrientation = "Landscape";
                            // The small variants keep the default width of 6042 and only shorten
                            // the height to 8721.
                            PaperHeight = 8721;
                        }
                        else if (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 ARGOX 가로표준 소형")
                        {
                            CRSFileName = "\\TOrder\\DaeHanTongWoon\\DHBasicReportArgox_SH.xml";
                            CRSFileName2 = "DHBasicReportArgoxSH";
                            PaperOrientation = "Landscape";
                            PaperHeight = 8721;
                        }

                        else if (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 BIXOLON 가로표준 소형")
                        {
                            CRSFileName = "\\TOrder\\DaeHanTongWoon\\DHBasicReportBIXOLON_SH.xml";
                            CRSFileName2 = "DHBasicReportBIXOLONSH";
                            PaperOrientation = "Landscape";
                            PaperHeight = 8721;
                        }
                        else if (Convert.ToString(FormInfo["paper_name"]) == "HJ BasicC1 BIXOLON 가로표준 2016")
                        {
                            CRSFileName = "\\TOrder\\DaeHanTongWoon\\HJBasicReportBIXOLON.xml";
                            CRSFileName2 = "HJBasicReportBIXOLON";
                            PaperOrientation = "Landscape";
                        }
                        else if (Convert.ToString(FormInfo["paper_name"]) == "HJ BasicC1 BIXOLON A4 표준 2016")
                        {
                            CRSFileName = "\\TOrder\\DaeHanTongWoon\\HJBasicReportA4_W3.xml";
                            CRSFileName2 = "컨테이너";
                            PaperKind = "A4";
                            PaperHeight = 0;
                            PaperWidth = 0;
                            // This A4 layout is the only fixed one that sets its own top and left
                            // margins; all other fixed layouts leave the margins at zero.
                            MarginTop = 500;
                            MarginLeft = 400;
                            PaperOrientation = "Portrait";
                        }
                        else if (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 A4 가로표준 2017")
                        {
                            CRSFileName = "\\TOrder\\DaeHanTongWoon\\DHBasicReportA42017_W3.xml";
                            CRSFileName2 = "컨테이너";
                            PaperKind = "A4";
                            PaperHeight = 0;
                            PaperWidth = 0;
                            PaperOrientation = "Portrait";
                        }
                        else if (Convert.ToString(FormInfo["paper_name"]) == "BasicC1 A4 가로표준 5인치")
                        {
                            // The five-inch variant sets every paper value explicitly: a custom
                            // page of 7011 by 6042 in landscape.
                            CRSFileName = "\\TOrder\\DaeHanTongWoon\\DHBasicReport5INCH.xml";
                            CRSFileName2 = "DHBasicReport5INCH";
                            PaperKind = "Custom";
                            PaperHeight = 7011d;
                            PaperWidth = 6042d;
                            PaperOrientation = "Landscape";
                        }

                        //양식 2
                        else if (FormInfo["paper_name"].ToString().Substring(0, 2) == "C1")
                        {
                            List<Dictionary<string, string>> ruleDetail = new List<Dictionary<string, string>>();

                            //룰 리스트
                            using (EMP_OMPService omp = new EMP_OMPService())
                            {
                                omp.CookieContainer = AppData.AmpWeb.CookieContainer;
                                omp.Timeout = 60000;
                                ruleDetail = AppUtils.JsonDecodePHP(omp.GetFXDetailFormat(AppData.User.AMPKey, AppData.User.ProgramCode, Convert.ToString(FormInfo["paper_name"])));
                            }
                            // GetPrintFormName2 downloads the layout on first use and returns its
                            // relative path; the file-existence check after this chain catches a
                            // failed download.
                            CRSFileName = GetPrintFormName2(ruleDetail[0]["code"], ruleDetail[0]["file_ver"]);
                            CRSFileName2 = ruleDetail[0]["report_name"];

                            // Server margins and sizes are multiplied by 57 before use. For
                            // example, margin_left 3 becomes 171 and paper_height 100 becomes
                            // 5700.
                            MarginLeft = Convert.ToDouble(ruleDetail[0]["margin_left"].ToString()) * 57;
                            MarginRight = Convert.ToDouble(ruleDetail[0]["margin_right"].ToString()) * 57;
                            MarginTop = Convert.ToDouble(ruleDetail[0]["margin_top"].ToString()) * 57;
                            MarginBottom = Convert.ToDouble(ruleDetail[0]["margin_bottom"].ToString()) * 57;
                            MarginLeftPlus = Convert.ToDouble(ruleDetail[0]["margin_left_plus"].ToString()) * 57;//210618
                            // 직접지정 sets a custom size from the server; 라벨 keeps the default custom
                            // size; any other value is stored as PaperKind, and only A4, A5, B5
                            // and Custom get a matching branch when the report is set up, so other
                            // kinds keep the size saved in the layout file.
                            if (ruleDetail[0]["paperkind"] == "직접지정")
                            {
                                PaperKind = "Custom";
                                PaperHeight = Convert.ToDouble(ruleDetail[0]["paper_height"].ToString()) * 57;
                                PaperWidth = Convert.ToDouble(ruleDetail[0]["paper_width"].ToString()) * 57;
                            }
                            else if (ruleDetail[0]["paperkind"] == "라벨")
                            {
                                PaperKind = "Custom";
                            }
                            else
                            {
                                PaperKind = ruleDetail[0]["paperkind"];
                                PaperHeight = Convert.ToDouble(ruleDetail[0]["paper_height"].ToString()) * 57;
                                PaperWidth = Convert.ToDouble(ruleDetail[0]["paper_width"].ToString()) * 57;
                            }
                            // 세로 and Portrait both give Portrait; any other value, including an
                            // empty one, gives Landscape.
                            PaperOrientation = (ruleDetail[0]["orientation"] == "세로" || ruleDetail[0]["orientation"] == "Portrait") ? "Portrait" : "Landscape";
                            // Only the exact value Y turns rawFormat on; anything else leaves it
                            // false.
                            rawFormat = ruleDetail[0]["use_php_code"].Equals("Y");
                        }


                        #endregion

                        #region 쌍용 C&S 프린터
                        //Epost
                        else if (Convert.ToString(FormInfo["paper_name"]) == "Epost New B")
                        {
                            if (PrinterName == "기본프린터")
                            {
                                PrinterName = this.GetDefaultPrinter();
                            }
                            else if (PrinterName == "인쇄시묻기")
                            {
                                // For ask-when-printing, the printer picked in printDialog1
                                // earlier in this run is used.
                                PrinterName = printDialog1.PrinterSettings.PrinterName;
                            }

                            string SetData = "DMMARGINETOP = 35\r\nDMMARGINELEFT = 0\r\nPAPERWIDTH = 1070\r\nPAPERHEIGHT = 2710\r\nPAPERTYPE = 2\r\nTHREEPAPERTYPE = 1\r\nDEFAULTPRINTER = " + PrinterName + "\r\nLOGO =";
                            try
                            {
                                System.IO.StreamWriter sw = new System.IO.StreamWriter(@"C:\Windows\xpostgipyo.ini");
                                sw.Write(SetData);
                                sw.Close();

                            }
                            catch (Exception)
                            {
                            }
                        }
                        else if (Convert.ToString(FormInfo["paper_name"]) == "Epost New C")
                        {
                            if (PrinterName == "기본프린터")
                            {
                                PrinterName = this.GetDefaultPrinter();
                            }
                            else if (PrinterName == "인쇄시묻기")
                            {
                                PrinterName = printDialog1.PrinterSettings.PrinterName;
                            }

                            string SetData = "DMMARGINETOP = 25\r\nDMMARGINELEFT = 0\r\nPAPERWIDTH = 1070\r\nPAPERHEIGHT = 1680\r\nPAPERTYPE = 3\r\nTHREEPAPERTYPE = 1\r\nDEFAULTPRINTER = " + PrinterName + "\r\nLOGO =";
                            try
                            {
                                System.IO.StreamWriter sw = new System.IO.StreamWriter(@"C:\Windows\xpostgipyo.ini");
                                sw.Write(SetData);
                                sw.Close();

                            }
                            catch (Exception)
                            {
                            }
                        }
                        else if (Convert.ToString(FormInfo["paper_name"]) == "Epost New A4")
                        {
                            if (PrinterName == "기본프린터")
                            {
                                PrinterName = this.GetDefaultPrinter();
                            }
                            else if (PrinterName == "인쇄시묻기")
                            {
                                PrinterName = printDialog1.PrinterSettings.PrinterName;
                            }

                            string SetData = "DMMARGINETOP = 0\r\nDMMARGINELEFT = 0\r\nPAPERWIDTH = 1070\r\nPAPERHEIGHT = 1680\r\nPAPERTYPE = 1\r\nTHREEPAPERTYPE = 2\r\nDEFAULTPRINTER = " + PrinterName + "\r\nLOGO =";
                            try
                            {
                                System.IO.StreamWriter sw = new System.IO.StreamWriter(@"C:\Windows\xpostgipyo.ini");
                                sw.Write(SetData);
                                sw.Close();

                            }
                            catch (Exception)
                            {
                            }
                        }
                        #endregion

                        #region 양식 다운

                        // The second carrier prints through EpostPrintModule rather than
                        // c1Report1, so its layout file is not required here; every other carrier
                        // stops with a reinstall message when the file is missing.
                        if (!AppData.UseDeliverName.Equals("우체국택배") &&  !File.Exists(AppData.RunningPath + CRSFileName))
                        {
                            MessageBox.Show(string.Format("{2} 송장 발행을 위한 양식 데이터가 없습니다.({0})\n{1}를 재설치 하여 주십시오.", AppData.RunningPath + CRSFileName, Program.a.ss, AppData.UseDeliverName));
                            return;
                        }
                        #endregion
                    }

                    #region 전송 > 수신
                    // 전송 > 수신
                    string SenderCode = "";
                    string SenderCode1 = "";
                    string SenderCode2 = "";
                    var sbj = new JsonTextParser();
                    // Collects the API results of every batch in the order the batches ran; its
                    // count is later compared with the number of order rows.
                    var obj = new JsonArrayCollection();
                    List<string> errlist = new List<string>();

                    // Maps each successful group key to its rows for the label driver; on the
                    // other routes it is only used to count issued groups for the margin rule.
                    Dictionary<string, List<DataRow>> new_label_data = new Dictionary<string, List<DataRow>>();
                    List<DataRow> new_label_row = new List<DataRow>();
                    DataSet output = new DataSet();
                    // Built from org_number, for example number in (15,16,17). Every
                    // UpdateSendInfo call combines its own order number with this clause so only
                    // the orders of this run can be updated.
                    string selectedNumberWhere = "";
                    // Index of the result being processed; it becomes currentPageCnt and picks the
                    // OrderData row added to new_label_data.
                    int obj_num = 0;
                    // The worker cannot throw into the UI thread, so it stores its failure here
                    // and the UI thread rethrows it after the worker ends.
                    Exception exception = null;
                    // The text after ORDER BY in the grid SQL, later passed to
                    // GetAdjustPrintOptDataTable. For example, select ... ORDER BY a.number desc
                    // gives a.number desc; SQL without ORDER BY makes index 1 fail, the error is
                    // ignored and orderBy stays empty.
                    string orderBy = "";

                    // The worker does the database read and every API call so the UI thread can
                    // keep pumping messages in the wait loop below.
                    Thread task = new Thread(() =>
                    {
                        try
                        {
                            //데이터 가져오기
                            progressBar1.Value = 40;
                            string tsql = ((IPrintable)parent).GetSQLByGrid(this.RDSel1.Checked);

                            //언노운 소팅을 위해
                            try
                            {
                                orderBy = tsql.Split(new string[] { "ORDER BY " }, StringSplitOptions.RemoveEmptyEntries)[1].Trim();
                            }
                            catch { }

                            progressBar1.Value = 50;
                            // Builds the rows to print; gchk decides whether grouping applies,
                            // which fills temp_group_key, the key used for batching, labels and
                            // updates.
                            output = OrderProcess.GetOutputDataSet(m, tsql, this.gchk.Checked, FormNumber, OutputType.송장인쇄);

                            // The first table is renamed here because every later step, including
                            // the column helpers, looks it up as OrderData.
                            output.Tables[0].TableName = "OrderData";
                            //UPDATE 쿼리 구문용
                            selectedNumberWhere = string.Format("number in ({0})", string.Join(",", output.Tables["OrderData"].AsEnumerable().Select(o => Convert.ToString(o["org_number"])).ToArray()));

                            // A single order with delivery method 기타 stops the whole run before
                            // any number is requested; the message names the first such recipient
                            // and the total count.
                            int SujuCount = output.Tables["OrderData"].AsEnumerable().Count(o => Convert.ToString(o["deliv_method"]) == "기타");

                            if (SujuCount > 0)
                            {
                                var dr = output.Tables["OrderData"].AsEnumerable().First(o => Convert.ToString(o["deliv_method"]) == "기타");
                                throw new Exception(string.Format("출력 대상 데이터에, 배송 방법이 [기타]인 주문이 있습니다.\r\n\r\n----------- 수령자:{0}님 등 총 {1}건 -----------\r\n\r\n배송방법을 무료배송,선결제 또는 착불로 수정하신 후 재시도해 주십시오.", dr["gname"], SujuCount));
                            }

                            // The carrier-specific string columns must exist before the results
                            // are copied in. Columns.Add throws if the query result already has a
                            // column with the same name.
                            if (AppData.UseDeliverName.Equals("CJ대한통운"))
                            {
                                AddDHColumns(FormInfo, output);
                            }
                            else if (AppData.UseDeliverName.Equals("우체국택배")) 
                            {
                                AddEpostColumns(output);
                            }
                            else
                            {
                                AddHanjinColumns(output);
                            }
                            progressBar1.Value = 60;
                            // countSum counts order rows and pageSum counts distinct group keys;
                            // pageSum becomes viewPages on every row.
                            var countSum = output.Tables["OrderData"].AsEnumerable().Count();
                            int ii = 0;
                            var pageSum = output.Tables["OrderData"].AsEnumerable().GroupBy(o => Convert.ToString(o["temp_group_key"])).Count();
                            // Groups are sent 30 per request; 75 groups give requests of 30, 30
                            // and 15. Each batch gets up to three attempts with a one-second
                            // pause. An attempt is retried when it throws or, on the first two
                            // attempts, when the reply contains ERROR:002; a third ERROR:002 reply
                            // is kept. A batch whose attempts all throw adds nothing, which the
                            // count check below then reports.
                            output.Tables["OrderData"].AsEnumerable().GroupBy(o => Convert.ToString(o["temp_group_key"])).Batch(30).ForEach(o =>
                            {
                                // ii stops at 10, so the bar moves from 61 to at most 70 however
                                // many batches there are.
                                if (ii < 10) ii++;
                                progressBar1.Value = 60 + ii;
                                for (var kk = 0; kk < 3; kk++)
                                {
                                    try
                                    {
                                        System.Data.DataTable newDataTable = null;
                                        // All groups of the batch are merged into one table so the
                                        // batch goes out in a single request.
                                        o.ForEach(o2 =>
                                        {
                                            if (newDataTable == null)
                                            {
                                                newDataTable = o2.CopyToDataTable();
                                            }
                                            else
                                            {
                                                newDataTable.Merge(o2.CopyToDataTable());
                                            }
                                        });
                                        if (newDataTable == null)
                                        {
                                            throw new Exception("1");
                                        }
                                        // batchList is created fresh on every attempt, so a
                                        // retried attempt never leaves its earlier results in obj.
                                        var batchList = new JsonArrayCollection();
                                        AddDHInfoToServer(Preview, TestMode: testMode.Checked, FormInfoDS: FormInfoDS, wc: wc, tb: newDataTable, ResultList: batchList);
                                        if(batchList.ToString().Contains("ERROR:002") && kk < 2) throw new Exception("2");
                                        foreach (JsonObject batchItem in batchList)
                                        {
                                            ((JsonCollection)obj).Add(batchItem);
                                        }
                                    }
                                    catch
                                    {
                                        Thread.Sleep(1000);
                                        continue;
                                    }
                                    break;
                                }
                            });
                            progressBar1.Value = 70;
                            List<string> viewPagesI = new List<string>();
                            foreach (JsonObject item in obj)
                            {
                                var jsonItem = ((JsonObjectCollection)item);
                                // A true result fills every row of its group; a false one adds its
                                // msg to errlist, and the collected messages are thrown together
                                // after the worker ends.
                                if (Convert.ToBoolean(jsonItem["result"].GetValue()))
                                {
                                    var key = Convert.ToString(jsonItem["groupkey"].GetValue());

                                    // A new list for each result, so each key stores its own list.
                                    new_label_row = new List<DataRow>();

                                    // Number of rows in this group, shown in pname_full2 and
                                    // over_page_msg; for example, three rows give 총 3건.
                                    var recodeCount = (from b in output.Tables["OrderData"].AsEnumerable() where b["temp_group_key"].ToString() == key select b).Count();

                                    foreach (var row in (from b in output.Tables["OrderData"].AsEnumerable() where b["temp_group_key"].ToString() == key select b))
                                    {
                                        try
                                        {
                                            row["sender"] = Convert.ToString(jsonItem["sender"].GetValue());
                                            row["sendno"] = Convert.ToString(jsonItem["sendno"].GetValue());
                                            row["gaddress"] = row["gaddress"].ToString().Replace("\\", " ");
                                            var sendno = Convert.ToString(row["sendno"]);
                                            // An empty waybill number aborts the whole worker
                                            // through the catch below, so no partially numbered
                                            // run is printed.
                                            if(sendno == "" || sendno == null) throw new Exception("송장번호 저장 실패. 재시도 부탁드립니다.");
                                            row["sendno_barcode"] = string.Format("*{0}*", Convert.ToString(jsonItem["sendno"].GetValue()));
                                            // The dashed form needs at least 12 characters:
                                            // 123456789012 becomes 1234-5678-9012, and a shorter
                                            // number throws and aborts the worker.
                                            row["sendno_dash"] = string.Format("{0}-{1}-{2}", sendno.Substring(0, 4), sendno.Substring(4, 4), sendno.Substring(8, 4));


                                            var pOpt = "";
                                            var pOpt2 = "";
                                            // The option text joins popt and popt_plus with a
                                            // slash when popt_plus is set: red and L give red / L.
                                            pOpt = row["popt_plus"].ToString() == "" ? Convert.ToString(row["popt"]) : row["popt"] + " / " + row["popt_plus"];

                                            // Add-on products, whose name contains (추가상품), leave
                                            // the options out of pname_full; pname_full3 always
                                            // shows them.
                                            if (!Convert.ToString(row["pname"]).Contains("(추가상품)"))
                                            {
                                                pOpt2 = pOpt;
                                            }
                                            // For example, pname Shirt, option red and count 2
                                            // give Shirt / red - 2개.
                                            row["pname_full"] = string.Format("{0}{1} - {2}개", row["pname"], (pOpt2 == "" ? "" : " / " + pOpt2), row["count"]);
                                            row["pname_full3"] = string.Format("{0}{1} - {2}개{3}", row["pname"], (row["popt"].ToString() == "" ? "" : " / " + row["popt"]), row["count"], (row["popt_plus"].ToString() == "" ? "" : " / " + row["popt_plus"]));
                                            row["pname_full2"] = string.Format("총 {0}건", recodeCount) + " / " + Convert.ToString(row["pname"]) + " 외";
                                            row["sum_deliv_method"] = Convert.ToString(jsonItem["new_deliv_method"].GetValue());
                                            // The form's fare text is printed only for 착불
                                            // (collect-on-delivery) groups; every other method
                                            // leaves it empty.
                                            row["deliv_price_text"] = (row["sum_deliv_method"].ToString() == "착불" ? Convert.ToString(FormInfo["price_text"]) : "");
                                            row["over_page_msg"] = string.Format("총 {0}건", recodeCount);
                                            row["site_name"] = Convert.ToString(jsonItem["site_name"].GetValue());

                                            row["ginfo"] = row["gname"].ToString() + " / " + row["gtel"].ToString() + " / " + row["ghtel"].ToString();
                                            row["sender_name"] = Convert.ToString(FormInfo["sender_name"]);
                                            row["sender_tel"] = Convert.ToString(FormInfo["sender_tel"]);
                                            row["sender_info"] = Convert.ToString(FormInfo["sender_name"]) + " / " + Convert.ToString(FormInfo["sender_tel"]) + " / " + row["site_name"].ToString();

                                            // totalPageCnt is the number of results and
                                            // currentPageCnt the result's position. viewPage
                                            // counts distinct keys seen so far, so rows of one
                                            // group share a number: keys A, A, B give 1, 1, 2.
                                            row["totalPageCnt"] = ((JsonCollection)obj).Count.ToString();
                                            row["currentPageCnt"] = Convert.ToString(obj_num + 1);
                                            if (!viewPagesI.Contains(key))
                                            {
                                                viewPagesI.Add(key);
                                            }
                                            row["viewPage"] = viewPagesI.Count().ToString();
                                            row["viewPages"] = pageSum.ToString();
                                            if (AppData.UseDeliverName.Equals("CJ대한통운"))
                                            {
                                                // The barcode value removes dashes from dcode2 and
                                                // wraps it in asterisks; for example, 12-34 becomes
                                                // *1234*.
                                                row["getter_barcode"] = string.Format("*{0}*", Convert.ToString(jsonItem["dcode2"].GetValue()).Replace("-", ""));

                                                row["GetterCode"] = Convert.ToString(jsonItem["dcode"].GetValue());
                                                row["GetterCode1"] = Convert.ToString(jsonItem["dcode1"].GetValue());
                                                row["GetterCode2"] = Convert.ToString(jsonItem["dcode2"].GetValue());
                                                row["GetterCode3"] = Convert.ToString(jsonItem["dcode3"].GetValue());
                                                row["GetterName"] = Convert.ToString(jsonItem["dname"].GetValue());
                                                row["GetterName1"] = Convert.ToString(jsonItem["dname1"].GetValue());
                                                // These fields are read inside their own try, so a
                                                // reply without them leaves the four columns empty
                                                // instead of aborting the run.
                                                try
                                                {
                                                    row["GetterAgency"] = Convert.ToString(jsonItem["dagency"].GetValue());
                                                    row["GetterPersonCode"] = Convert.ToString(jsonItem["dperson_code"].GetValue());
                                                    row["GetterPersonName"] = Convert.ToString(jsonItem["dperson_name"].GetValue());
                                                    row["GetterAddr"] = Convert.ToString(jsonItem["sum_addr"].GetValue());
                                                }
                                                catch { }
                                                // Each sender code is set once, from the first
                                                // result that supplies it, and then reused for the
                                                // report fields.
                                                if (SenderCode == "")
                                                {
                                                    SenderCode = Convert.ToString(jsonItem["send_dcode"].GetValue());
                                                }
                                                if (SenderCode1 == "")
                                                {
                                                    SenderCode1 = Convert.ToString(jsonItem["send_dcode1"].GetValue());
                                                }
                                                if (SenderCode2 == "")
                                                {
                                                    SenderCode2 = Convert.ToString(jsonItem["send_dcode2"].GetValue());
                                                }
                                                
                                                // The island-delivery mark needs both the form's
                                                // dosu_type and the result's dosuYN to be Y.
                                                if (Convert.ToString(FormInfo["dosu_type"]) == "Y" && Convert.ToString(jsonItem["dosuYN"].GetValue()) == "Y")
                                                {
                                                    row["dosu_chk"] = "[도서지역배송]";
                                                }

                                                //일반 출력쪽 추가 필드 출력 데이터 가져오기
                                                if (FormInfo["paper_name"].ToString().Substring(0, 1) == "E" &&
                                                   FormInfo["paper_name"].ToString().Substring(0, 5) != "Epost")
                                                {
                                                    row["sendnostr"] = string.Format("{0}-{1}-{2}", Convert.ToString(row["sendno"]).Substring(0, 4), Convert.ToString(row["sendno"]).Substring(4, 4), Convert.ToString(row["sendno"]).Substring(8, 4));
                                                    row["print_date2"] = DateTime.Today.ToString("yyyy-MM-dd");
                                                    row["dcode_int"] = Convert.ToString(row["GetterCode"]).Replace("-", "");
                                                    row["dcode"] = row["GetterCode"];
                                                    row["dcode1"] = row["GetterCode1"];
                                                    row["dcode2"] = row["GetterCode2"];
                                                    row["dcode3"] = row["GetterCode3"];
                                                    row["dname"] = row["GetterName"];
                                                    row["dname1"] = row["GetterName1"];
                                                    row["send_dcode"] = SenderCode;
                                                    row["send_dcode1"] = SenderCode1;
                                                    row["sender_name"] = FormInfo["sender_name"];
                                                    row["cate"] = row["site_name"];
                                                    row["sender_tel"] = FormInfo["sender_tel"];
                                                    row["sender_addr1"] = FormInfo["sender_address"];
                                                    row["sender_addr2"] = FormInfo["sender_address2"];
                                                    row["all_spay"] = row["sum_deliv_method"];
                                                    row["sender_price"] = row["deliv_price_text"];
                                                    row["amp_opt"] = pOpt;
                                                    row["sender_cnt"] = string.Format("{0} {1}", FormInfo["sender_box_type"], FormInfo["box_text"]);
                                                    try
                                                    {
                                                        // A zero date (0000-00-00) falls back to wdate, and
                                                        // any value that cannot be parsed falls back to
                                                        // today.
                                                        row["cdate"] = Convert.ToString(row["cdate"]).Contains("0000-00-00") ? Convert.ToDateTime(row["wdate"]).ToString("yyyy-MM-dd") : Convert.ToDateTime(row["cdate"]).ToString("yyyy-MM-dd");
                                                    }
                                                    catch
                                                    {
                                                        row["cdate"] = DateTime.Now.ToString("yyyy-MM-dd");
                                                    }

                                                    row["dagency"] = row["GetterAgency"];
                                                    row["dperson_code"] = row["GetterPersonCode"];
                                                    row["dperson_name"] = row["GetterPersonName"];
                                                    row["sum_addr"] = row["GetterAddr"];
                                                }
                                            }
                                            else if (AppData.UseDeliverName.Equals("우체국택배"))
                                            {
                                                // The postal route copies the form's settings into
                                                // every row because setEpostDatas reads them per row
                                                // when it builds the print records.
                                                row["epost_weight"] = Convert.ToString(FormInfo["epost_weight"]);
                                                row["epost_volume"] = Convert.ToString(FormInfo["epost_volume"]);
                                                row["epost_print_option"] = Convert.ToString(FormInfo["epost_print_option"]);
                                                row["sender_delivPoNm"] = Convert.ToString(FormInfo["epost_print_hostnation"]);
                                                row["garrCnpoNm"] = Convert.ToString(jsonItem["garrCnpoNm"].GetValue());
                                                row["gdelivAreaCd"] = Convert.ToString(jsonItem["gdelivAreaCd"].GetValue());
                                                row["sender_zip"] = Convert.ToString(FormInfo["sender_zip"]).Replace("-", "");
                                                row["sender_address"] = Convert.ToString(FormInfo["sender_address"]);
                                                row["sender_address2"] = Convert.ToString(FormInfo["sender_address2"]);
                                                row["price_text"] = Convert.ToString(FormInfo["price_text"]);
                                                row["paper_name"] = Convert.ToString(FormInfo["paper_name"]);

                                                row["deliv_method"] = Convert.ToString(row["deliv_method"]);
                                                row["ghtel"] = Convert.ToString(row["ghtel"]);
                                                row["sum_deliv_price"] = Convert.ToString(row["sum_deliv_price"]);
                                            }
                                            else
                                            {
                                                // The fallback carrier's routing codes come from the
                                                // API result; the box settings come from the form.
                                                row["HUB_COD"] = Convert.ToString(jsonItem["HUB_COD"].GetValue());
                                                row["DOM_MID"] = Convert.ToString(jsonItem["DOM_MID"].GetValue());
                                                row["DOM_PDZ"] = Convert.ToString(jsonItem["DOM_PDZ"].GetValue());
                                                row["TML_COD"] = Convert.ToString(jsonItem["TML_COD"].GetValue());
                                                row["TML_NAM"] = Convert.ToString(jsonItem["TML_NAM"].GetValue());
                                                row["CEN_COD"] = Convert.ToString(jsonItem["CEN_COD"].GetValue());
                                                row["CEN_NAM"] = Convert.ToString(jsonItem["CEN_NAM"].GetValue());
                                                row["ZIP_EUP"] = Convert.ToString(jsonItem["ZIP_EUP"].GetValue());
                                                row["ES_NAM"] = Convert.ToString(jsonItem["ES_NAM"].GetValue());
                                                row["PDZ_NAM"] = Convert.ToString(jsonItem["PDZ_NAM"].GetValue());
                                                row["hanjin_boxType"] = Convert.ToString(FormInfo["hanjin_boxType"]);
                                                row["hanjin_boxText"] = Convert.ToString(FormInfo["hanjin_boxText"]);
                                                row["SEND_TML_COD"] = Convert.ToString(jsonItem["SEND_TML_COD"].GetValue());
                                                row["SEND_TML_NAM"] = Convert.ToString(jsonItem["SEND_TML_NAM"].GetValue());
                                                // For 착불 the fare text is appended to the method;
                                                // for example, with fare text 3000 the column reads
                                                // 착불 운임 : 3000.
                                                if (row["sum_deliv_method"].ToString() == "착불")
                                                {
                                                    row["sum_deliv_method"] = row["sum_deliv_method"] + " 운임 : " + Convert.ToString(FormInfo["price_text"]);
                                                }
                                                // jeju must convert to a boolean; an island mark is
                                                // only checked when the region is not jeju, so jeju
                                                // wins when both apply.
                                                if (Convert.ToBoolean(jsonItem["jeju"].GetValue()))
                                                {
                                                    row["DOM_RGN"] = "제주";
                                                }
                                                else if (Convert.ToString(jsonItem["dosuYN"].GetValue()) == "Y")
                                                {
                                                    row["DOM_RGN"] = "도서";
                                                }
                                                else
                                                {
                                                    row["DOM_RGN"] = "";
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            exception = new Exception(string.Format("{1} 송장 발행 중 오류가 발생했습니다.\n오류내용: {0}", ex.Message, AppData.UseDeliverName), ex);
                                            return;
                                        }
                                    }
                                    // The row added is chosen by the result's position obj_num, so
                                    // this pairing expects results to come back in the same order
                                    // as the OrderData rows.
                                    if (new_label_data.ContainsKey(key))
                                    {
                                        new_label_data[key].Add(output.Tables["OrderData"].Rows[obj_num]);
                                    }
                                    else
                                    {
                                        new_label_row.Add(output.Tables["OrderData"].Rows[obj_num]);
                                        new_label_data.Add(key, new_label_row);
                                    }
                                }
                                else
                                {
                                    errlist.Add(jsonItem["msg"].GetValue().ToString());
                                }
                                obj_num = obj_num + 1;
                            }
                            // The code expects one result per order row; fewer results mean some
                            // rows have no waybill, so printing is stopped.
                            if (countSum != ((JsonCollection)obj).Count)
                            {
                                throw new Exception("전송한 데이터보다 수신된 데이터가 적습니다. 송장번호 생성이 정상적이지 않습니다. 잠시후 재시도 요망!( different delivnumber )");
                            }
                        }
                        catch (Exception ex)
                        {
                            // Errors whose message contains null are replaced by a message about
                            // order status or existing waybills; this goes to errlist, which the
                            // UI thread throws after the wait loop.
                            if (ex.Message.ToString().Contains("null"))
                            {
                                errlist.Add("송장발행 가능한 주문 상태가 아니거나 이미 송장 발행된 주문이 존재합니다. 확인하시고 재시도 바랍니다.");
                                return;
                            }
                            exception = ex;
                        }
                    });
                    task.SetApartmentState(Program.DefState);
                    task.Start();

                    // The UI thread polls every 50 ms and pumps messages so the dialog keeps
                    // repainting; the callers disable the buttons to stop re-entry during this
                    // loop.
                    while (task.IsAlive)
                    {
                        Thread.Sleep(50);
                        Application.DoEvents();
                    }

                    // A stored worker failure takes priority over the collected per-result
                    // messages.
                    if (exception != null)
                    {
                        throw exception;
                    }

                    if (errlist.Count > 0)
                    {
                        throw new Exception(string.Join("\n", errlist.ToArray()));
                    }
                    #endregion

                    #region 출력 실행
                    progressBar1.Value = 80;
                    // Label-driver route. No dialog was shown for these forms, so both printer
                    // markers become the default printer. The server rules are fetched again here
                    // because the layout branch above was skipped for these names.
                    if (FormInfo["paper_name"].ToString().Substring(0, 1) == "E" &&
                        FormInfo["paper_name"].ToString().Substring(0, 5) != "Epost")
                    {
                        if (PrinterName == "기본프린터" || PrinterName == "인쇄시묻기") PrinterName = GetDefaultPrinter();

                        ZALDEFEN_Driver label = new ZALDEFEN_Driver(PrinterName);
                        List<Dictionary<string, string>> ruleDetail = new List<Dictionary<string, string>>();

                        //룰 리스트
                        using (EMP_OMPService omp = new EMP_OMPService())
                        {
                            omp.CookieContainer = AppData.AmpWeb.CookieContainer;
                            omp.Timeout = 60000;
                            ruleDetail = AppUtils.JsonDecodePHP(omp.GetFXDetailFormat(AppData.User.AMPKey, AppData.User.ProgramCode, Convert.ToString(FormInfo["paper_name"])));
                        }
                        // The second character of paper_name picks the driver method: A uses
                        // Label_Print2 and any other character uses Label_Print.
                        if (FormInfo["paper_name"].ToString().Substring(1, 1) == "A")
                        {
                            label.Label_Print2(ruleDetail, new_label_data);
                        }
                        else
                        {
                            label.Label_Print(ruleDetail, new_label_data);
                        }
                        TotalCount = output.Tables["OrderData"].Rows.Count;
                        // The packing tables are built after label printing and always with
                        // rawFormat false on this route.
                        this.PackingDataTables = OrderProcess.GetAdjustPrintOptDataTable(output, FormInfo, false, orderBy);

                        #region 송장 발행 로그 기록
                        var LogMsg = "";

                        if (!testMode.Checked)
                        {
                            // Numbers are recorded once per group, from the group's first row. The
                            // clause combines that row's number with selectedNumberWhere: 15 and
                            // (number in (15,16)).
                            var grps = output.Tables["OrderData"].AsEnumerable().GroupBy(o => o["temp_group_key"]);
                            foreach (var x in grps)
                            {
                                var groupWhere = string.Format("{0} and ({1})", Convert.ToInt64(x.First()["number"]), selectedNumberWhere);

                                LogMsg = string.Format("{0} 송장발행", AppData.UseDeliverName);
                                if (rePrintDeliv)
                                {
                                    LogMsg = string.Format("{0} 송장 재출력기능으로 운송장 재발행", AppData.UseDeliverName);
                                }
                                try
                                {
                                    // Repeat retries UpdateSendInfo while it returns null or false
                                    // and ignores MySqlException between tries, using the
                                    // arguments 1000 and 30000.
                                    var rept = new Repeat<BeatMysql>(m, 1000, 30000);
                                    rept.SetIgnoredException(typeof(MySqlException));
                                    rept.UntilNotNullOrFalse(mysql => OrderProcess.UpdateSendInfo(m, groupWhere, Convert.ToString(x.First()["sender"]), Convert.ToString(x.First()["sendno"]), LogMsg, gchk.Checked, gchk2.Checked));
                                }
                                catch (Exception ex)
                                {
                                    // A failing group stores its error and the loop goes on, so
                                    // later groups are still updated; only the last stored error
                                    // is rethrown after the loop.
                                    exception = ex;
                                }
                            }
                            if (exception != null)
                            {
                                throw exception;
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        // In preview mode no dialog ran, so ask-when-printing takes printDialog1's
                        // current printer.
                        if (PrinterName == "기본프린터")
                        {
                            PrinterName = GetDefaultPrinter();
                        }
                        else if (PrinterName == "인쇄시묻기")
                        {
                            PrinterName = printDialog1.PrinterSettings.PrinterName;
                        }

                        #region 송장 자료 가져오기
                        progressBar1.Value = 90;
                        this.TotalCount = output.Tables["OrderData"].Rows.Count;
                        // Each entry is an array holding the main-order table at index 0 and the
                        // sub-product table at index 1; one report document or one postal batch is
                        // made per entry.
                        var tbList = OrderProcess.GetAdjustPrintOptDataTable(output, FormInfo, rawFormat, orderBy);
                        PackingDataTables = tbList;   //포장 리스트 돌려주기 spk 체킹

                        // cs, dc, debug1 and debug2 are only filled for one fixed member ID and
                        // only end up in the debug log written after printing.
                        var cs = 0;
                        var dc = 0;
                        List<string> debug1 = new List<string>();
                        List<string> debug2 = new List<string>();
                        int printCount = 0;
                        var LogMsg = "";
                        List<string> printedNumbers = new List<string>();

                        #region 디버그 관련
                        // The postal route hands each entry to setEpostDatas, which feeds records
                        // to EpostPrintModule, instead of building report documents.
                        if (AppData.UseDeliverName.Equals("우체국택배"))
                        {
                            foreach (var dataTable in tbList)
                            {
                                this.setEpostDatas(dataTable);
                            }

                            if (Preview)
                            {
                                MessageBox.Show("미리보기 상에서는 정상적인 출력이 불가능합니다. 출력을 원하시는 경우 미리보기 창을 닫고 출력을 해주시기 바랍니다.");
                                EpostPrintModule.ExecPreview();
                            }
                            else
                            {
                                // The print call is chosen from the paper_name of the first row of
                                // the first table: Epost New A4 uses ExecPrint3P(1), every other
                                // name uses ExecPrint.
                                if(Convert.ToString(tbList[0].First().Rows[0]["paper_name"]) == "Epost New A4")
                                {
                                    EpostPrintModule.ExecPrint3P(1);
                                }
                                else
                                {
                                    EpostPrintModule.ExecPrint();
                                }
                                if (!testMode.Checked)
                                {
                                    foreach (var dataTable in tbList)
                                    {
                                        foreach (DataRow row in dataTable.First().Rows)
                                        {
                                            // An order number is recorded only once even when
                                            // several rows carry it; printCount still counts every
                                            // row, though this route never compares it with a page
                                            // count.
                                            if (!printedNumbers.Contains(row["number"].ToString()))
                                            {
                                                printedNumbers.Add(row["number"].ToString());
                                                var groupWhere = string.Format("{0} and ({1})", Convert.ToInt64(row["number"]), selectedNumberWhere);
                                                LogMsg = string.Format("{0} 송장발행", AppData.UseDeliverName);

                                                if (rePrintDeliv)
                                                {
                                                    LogMsg = string.Format("{0} 송장 재출력기능으로 운송장 재발행", AppData.UseDeliverName);
                                                }

                                                OrderProcess.UpdateSendInfo(m, groupWhere, Convert.ToString(row["sender"]), Convert.ToString(row["sendno"]), LogMsg, gchk.Checked, gchk2.Checked);
                                            }
                                            printCount++;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // One C1MultiDocument gathers a document per table entry, so preview
                            // and print cover all groups at once.
                            using (var doc = new C1.C1Preview.C1MultiDocument())
                            {
                                foreach (var dataTable in tbList)
                                {
                                    var mainOrder = dataTable[0];
                                    var subProduct = dataTable[1];

                                    if (AppData.User.MemberID == "member0001")
                                    {
                                        try
                                        {
                                            cs = mainOrder.Rows.Count;
                                            dc = subProduct.Rows.Count;
                                            foreach (DataRow row in mainOrder.Rows)
                                            {
                                                debug1.Add(row["number"].ToString() + " - " + row["sum_pname_full"].ToString());
                                            }
                                            foreach (DataRow row in subProduct.Rows)
                                            {
                                                debug2.Add(row["number"].ToString() + " - " + row["org_number"].ToString());
                                            }
                                        }
                                        catch { }
                                    }

                                    // c1Report1 is reused for every table, so it is cleared and
                                    // reloaded each time; settings from the previous table must
                                    // not carry over.
                                    this.c1Report1.Clear();
                                    //양식1
                                    this.c1Report1.Load(AppData.RunningPath + CRSFileName, CRSFileName2);
                                    // Bar codes are drawn as stretched images, so waybill barcodes
                                    // scale to the field size in the layout.
                                    this.c1Report1.CompatibilityOptions.StretchBarCodesAsImages = true;
                                    // A4 layouts place an A5 landscape TopReport subreport on an
                                    // A4 page and bind the data to that subreport instead of the
                                    // main report. A layout without SenderAddress1 is counted as
                                    // three labels per page.
                                    if (PaperKind == "A4")
                                    {
                                        this.c1Report1.Layout.PaperSize = System.Drawing.Printing.PaperKind.A4;
                                        this.c1Report1.Fields["TopReport"].Subreport.Layout.PaperSize = System.Drawing.Printing.PaperKind.A5;
                                        this.c1Report1.Fields["TopReport"].Subreport.Layout.Orientation = C1.C1Report.OrientationEnum.Landscape;
                                        this.c1Report1.Fields["TopReport"].Subreport.DataSource.Recordset = mainOrder;
                                        if (this.c1Report1.Fields["TopReport"].Subreport.Fields.Contains("SenderAddress1"))
                                        {
                                            this.c1Report1.Fields["TopReport"].Subreport.Fields["SenderAddress1"].Text = Convert.ToString(FormInfo["sender_address"]).Trim() + " " + Convert.ToString(FormInfo["sender_address2"]).Trim();
                                        }
                                        else
                                        {
                                            PreviewCount = 3;
                                        }
                                        this.c1Report1.Fields["TopReport"].Subreport.Fields["SenderAddress2"].Text = Convert.ToString(FormInfo["sender_address"]).Trim() + " " + Convert.ToString(FormInfo["sender_address2"]).Trim();
                                        this.c1Report1.Fields["TopReport"].Subreport.Fields["TestText"].Visible = testMode.Checked;
                                        this.c1Report1.Fields["TopReport"].Subreport.Fields["Subreport1"].Subreport.DataSource.Recordset = subProduct;

                                        // The box text and the second product subreport are set
                                        // for every carrier whose name differs from the third
                                        // carrier's.
                                        if (AppData.UseDeliverName != "한진택배")
                                        {
                                            this.c1Report1.Fields["TopReport"].Subreport.Fields["BoxText"].Text = String.Format("{0} {1}", FormInfo["sender_box_type"], FormInfo["box_text"]);
                                            if (this.c1Report1.Fields["TopReport"].Subreport.Fields.Contains("Subreport2"))
                                            {
                                                this.c1Report1.Fields["TopReport"].Subreport.Fields["Subreport2"].Subreport.DataSource.Recordset = subProduct;
                                            }
                                        }
                                    }
                                    else if (PaperKind == "A5")
                                    {
                                        this.c1Report1.Layout.PaperSize = System.Drawing.Printing.PaperKind.A5;
                                    }
                                    else if (PaperKind == "B5")
                                    {
                                        this.c1Report1.Layout.PaperSize = System.Drawing.Printing.PaperKind.B5;
                                    }
                                    else if (PaperKind == "Custom")
                                    {
                                        this.c1Report1.Layout.PaperSize = System.Drawing.Printing.PaperKind.Custom;
                                        this.c1Report1.Layout.CustomHeight = PaperHeight;
                                        this.c1Report1.Layout.CustomWidth = PaperWidth;
                                        this.c1Report1.DataSource.Recordset = mainOrder;
                                        if (this.c1Report1.Fields.Contains("Subreport1"))
                                        {
                                            this.c1Report1.Fields["Subreport1"].Subreport.DataSource.Recordset = subProduct;
                                        }
                                        if (this.c1Report1.Fields.Contains("Subreport2"))
                                        {
                                            this.c1Report1.Fields["Subreport2"].Subreport.DataSource.Recordset = subProduct;
                                        }
                                    }

                                    #region 출력양식 세팅
                                    // Each named field is filled only if the layout has it; a
                                    // missing field throws and is skipped, so layouts may use any
                                    // subset of these names.
                                    Dictionary<string, string> property = new Dictionary<string, string>(){//210618
                                                                                                                 { "SenderAddress1", Convert.ToString(FormInfo["sender_address"]).Trim() + " " + Convert.ToString(FormInfo["sender_address2"]).Trim() }
                                                                                                                ,{ "SenderAddress2", Convert.ToString(FormInfo["sender_address"]).Trim() + " " + Convert.ToString(FormInfo["sender_address2"]).Trim() }
                                                                                                                ,{ "BoxText", String.Format("{0} {1}", FormInfo["sender_box_type"], FormInfo["box_text"]) }
                                                                                                                ,{ "SenderName", Convert.ToString(FormInfo["sender_name"]).Trim() }
                                                                                                                ,{ "SenderTel", Convert.ToString(FormInfo["sender_tel"]).Trim() }
                                                                                                                ,{ "SenderZip", Convert.ToString(FormInfo["sender_zip"]).Trim() }
                                                                                                                ,{ "SenderAddress3", Convert.ToString(FormInfo["sender_address2"]).Trim() }//210618
                                                                                                                ,{ "SenderCode", SenderCode }
                                                                                                                ,{ "SenderCode1", SenderCode1 }
                                                                                                                ,{ "SenderCode2", SenderCode2 }//210618 끝
                                                                                                            };
                                    foreach (var item in property)
                                    {
                                        try
                                        {
                                            this.c1Report1.Fields[item.Key].Text = item.Value;
                                        }
                                        catch { }
                                    }
                                    try
                                    {
                                        // Layouts without a TestText field simply get no test
                                        // marker.
                                        this.c1Report1.Fields["TestText"].Visible = testMode.Checked;
                                    }
                                    catch { }
                                    #endregion

                                    // new_label_data has one entry per issued group, so a count of
                                    // one means a single label, which gets the extra left offset.
                                    if (new_label_data.Count() == 1 && MarginLeftPlus > 0)
                                    {
                                        MarginLeft = MarginLeft + MarginLeftPlus;
                                    }

                                    // Layout settings are applied after loading the file, so they
                                    // replace the values saved in the XML.
                                    this.c1Report1.Layout.Orientation = (PaperOrientation == "Portrait" ? C1.C1Report.OrientationEnum.Portrait : C1.C1Report.OrientationEnum.Landscape);
                                    this.c1Report1.Layout.MarginLeft = MarginLeft;
                                    this.c1Report1.Layout.MarginRight = MarginRight;
                                    this.c1Report1.Layout.MarginTop = MarginTop;
                                    this.c1Report1.Layout.MarginBottom = MarginBottom;

                                    doc.Items.Add(this.c1Report1.C1Document);
                                }

                                if (Preview)
                                {
                                    // The preview dialog hides its File toolbar and opens
                                    // maximized.
                                    using (var pd = new C1.Win.C1Preview.C1PrintPreviewDialog())
                                    {
                                        pd.Document = doc;
                                        pd.PrintPreviewControl.ToolBars.File.Visible = false;
                                        pd.Text = "미리보기";
                                        pd.WindowState = FormWindowState.Maximized;
                                        pd.ShowDialog(this);
                                    }
                                }
                                else
                                {
                                    // A fresh PrinterSettings is pointed at the resolved name, so
                                    // printing ignores the earlier dialog object apart from the
                                    // name taken from it.
                                    System.Drawing.Printing.PrinterSettings PrinterSetting = new System.Drawing.Printing.PrinterSettings();
                                    PrinterSetting.PrinterName = PrinterName;

                                    doc.Print(PrinterSetting, true);

                                    if (!testMode.Checked)
                                    {
                                        #region 로그기록
                                        // The debug log goes to a LOG folder under the parent of
                                        // the program's directory, one file per day named
                                        // yyyy-MM-dd.txt, appending on every print.
                                        if (AppData.User.MemberID == "member0001")
                                        {
                                            try
                                            {
                                                var parentDirectory = Directory.GetParent(Assembly.GetExecutingAssembly().Location).Parent.FullName;
                                                var targetDirectory = string.Format("{0}\\LOG", parentDirectory);
                                                if (!Directory.Exists(targetDirectory)) Directory.CreateDirectory(targetDirectory);

                                                string sPath = targetDirectory + "\\" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
                                                if (!File.Exists(sPath))
                                                {
                                                    using (File.CreateText(sPath)) { }
                                                }
                                                using (StreamWriter sw = File.AppendText(sPath))
                                                {
                                                    sw.Write(DateTime.Now.ToString("HH:mm:ss : "));
                                                    sw.WriteLine(string.Format("그룹갯수: {0} // 총주문건:{1} // 도큐먼트 생성 이전 갯수:{2}", cs.ToString(), dc.ToString(), TotalCount.ToString()));
                                                    sw.WriteLine("그룹정보:\r\n" + string.Join("/////\r\n", debug1.ToArray()));
                                                    sw.WriteLine("단일정보:\r\n" + string.Join("\r\n", debug2.ToArray()));
                                                    sw.WriteLine("---------------------END---------------------");
                                                }
                                            }
                                            catch { }
                                        }
                                        #endregion
                                        #region 송장 발행 로그 기록
                                        // Each distinct main-order number is recorded once, with a
                                        // log message that carries the selected form's list text.
                                        foreach (var dataTable in tbList)
                                        {

                                            foreach (DataRow row in dataTable.First().Rows)
                                            {
                                                if (!printedNumbers.Contains(row["number"].ToString()))
                                                {
                                                    printedNumbers.Add(row["number"].ToString());
                                                    var groupWhere = string.Format("{0} and ({1})", Convert.ToInt64(row["number"]), selectedNumberWhere);

                                                    LogMsg = string.Format("[프린트명 : {0}] {1} 송장발행", FormList.Text, AppData.UseDeliverName);
                                                    if (rePrintDeliv)
                                                    {
                                                        LogMsg = string.Format("[프린트명 : {0}] {1} 송장 재출력기능으로 운송장 재발행", FormList.Text, AppData.UseDeliverName);
                                                    }

                                                    OrderProcess.UpdateSendInfo(m, groupWhere, Convert.ToString(row["sender"]), Convert.ToString(row["sendno"]), LogMsg, gchk.Checked, gchk2.Checked);
                                                }
                                                printCount++;
                                            }
                                        }
                                        printedNumbers = null;

                                        // A4 pages hold several labels, so the expected page count
                                        // is the row count divided by PreviewCount and rounded up;
                                        // 7 rows at 3 per page give 3.
                                        if (PaperKind == "A4")
                                        {
                                            printCount = Convert.ToInt32(Math.Ceiling((Convert.ToDouble(printCount) / PreviewCount)));
                                        }

                                        // This check runs after the numbers were recorded, so a
                                        // mismatch warns about missing labels without undoing
                                        // anything.
                                        if (doc.PageCount != printCount)
                                        {
                                            throw new Exception(string.Format("송장출력은 완료되었으나 출력대상 페이지수와 출력된 페이지수가 다릅니다. 누락된 운송장정보가 있는지 확인 부탁드립니다. (출력된페이지:{0}장, 출력대상페이지:{1}장)", doc.PageCount, tbList.First().First().Rows.Count));
                                        }
                                        #endregion
                                    }
                                }
                            }
                        }
                        #endregion
                        #endregion
                    }
                    #endregion
                }
                #endregion
            }
            catch (Exception err)
            {
                // Known message fragments get short dialogs: driver problems get install advice,
                // and reprint errors strip their [REPRINT_ERROR] tag. Everything else goes to
                // ErrorReport with the carrier name.
                if (err.Message.Contains("묶음 확인 후 재출력"))
                {
                    MessageBox.Show(err.Message);
                }
                else if (err.Message.Contains("보호된 메모리를 읽거나 쓰려고"))
                {
                    MessageBox.Show("보호된 메모리를 읽거나 쓰려고 했습니다.\n\n당사가 권장하는 택배사 프린터 드라이버의 정상 설치여부를 확인해 주십시오");
                }
                else if (err.Message.Contains("클래스가 등록되지 않았습니다"))
                {
                    MessageBox.Show(string.Format("{0} 송장 발행중 오류가 발생했습니다.\n\n당사가 권장하는 {0} 프린터 드라이버의 정상 설치여부를 확인해 주십시오", AppData.UseDeliverName));
                }
                else if (err.Message.Contains("배송방법이 [기타]인주문이 있습니다"))
                {
                    MessageBox.Show(err.Message);
                }
                else if (err.Message.Contains("[REPRINT_ERROR]"))
                {
                    MessageBox.Show(String.Format("송장발행내역이 없는 주문건이 있습니다.\n{0}\n\n송장재출력은 송장발행 내역이 있는 주문건에 한해 가능합니다.", err.Message.Replace("[REPRINT_ERROR]", "")));
                }
                else if (err.Message.Contains("송장발행 가능한 주문 상태가 아니거나"))
                {
                    MessageBox.Show(err.Message);
                }
                else
                {
                    AppData.ErrorReport(err, string.Format("{0} 송장 발행중 오류가 발생했습니다.", AppData.UseDeliverName), true, true);
                }
            }
        }

        /// <summary>
        /// Sends one batch to the publishing API and appends the returned items to ResultList. The
        /// rows and the form row are sent as JSON, the session key is sent as a PHPSESSID cookie,
        /// and test_mode is true for test runs and for every preview. A reply that is not a JSON
        /// array leaves jsonList null and throws, which the caller's retry loop catches.
        /// </summary>
        private void AddDHInfoToServer(bool Preview, bool TestMode, DataSet FormInfoDS, BeatHttp wc, DataTable tb, JsonArrayCollection ResultList)
        {
            Application.DoEvents();
            string postman = "";

            string transData = AppUtils.JsonEncode(tb);
            string optionData = AppUtils.JsonEncode(FormInfoDS.Tables["FormInfo"]);
            wc.setEncoding("utf-8");
            wc.setCookie("PHPSESSID=" + AppData.User.AMPKey);

            var testmode = TestMode ? "true" : "False";
            if (Preview)
            {
                testmode = "true";
            }

            var transferUrl = Program.a.buAPIDH + "/api/apiSync/PublishDeliv/soap";

            postman = wc.SendUrl(transferUrl, BeatHttp.Method.POST, new NameValueCollection()
                    {
                        {"key", AppData.User.AMPKey},
                        {"order_datas", transData },
                        {"option_data", optionData },
                        {"test_mode", testmode },
                        { "rePrintDeliv", this.rePrintDeliv ? "true": "false" }
                    }, "xml");

            var parser = new JsonTextParser();
            var jsonList = parser.Parse(postman) as JsonArrayCollection;

            jsonList.ForEach(o =>
            {
                ((JsonCollection)ResultList).Add(o);

            });
        }

        /// <summary>
        /// Adds the string columns that RunPrint fills for the first carrier. The extra columns at
        /// the end match the label-driver condition used in RunPrint, so both places must keep the
        /// same paper-name test.
        /// </summary>
        private static void AddDHColumns(DataRow FormInfo, DataSet output)
        {
            var tb = output.Tables["OrderData"];
            tb.Columns.Add("GetterCode", typeof(string));
            tb.Columns.Add("GetterCode1", typeof(string));
            tb.Columns.Add("GetterCode2", typeof(string));
            tb.Columns.Add("GetterCode3", typeof(string));
            tb.Columns.Add("GetterName", typeof(string));
            tb.Columns.Add("GetterName1", typeof(string));
            tb.Columns.Add("sendno_barcode", typeof(string));
            tb.Columns.Add("getter_barcode", typeof(string));
            tb.Columns.Add("sendno_dash", typeof(string));
            tb.Columns.Add("pname_full", typeof(string));
            tb.Columns.Add("pname_full2", typeof(string));
            tb.Columns.Add("pname_full3", typeof(string));
            tb.Columns.Add("deliv_price_text", typeof(string));
            tb.Columns.Add("over_page_msg", typeof(string));
            tb.Columns.Add("ginfo", typeof(string));
            tb.Columns.Add("sender_name", typeof(string));
            tb.Columns.Add("sender_tel", typeof(string));
            tb.Columns.Add("sender_info", typeof(string));
            tb.Columns.Add("dosu_chk", typeof(string));
            tb.Columns.Add("sender_box_type", typeof(string));
            tb.Columns.Add("cal_dv_cd", typeof(string));
            tb.Columns.Add("cod_yn", typeof(string));
            tb.Columns.Add("dosuYN", typeof(string));

            tb.Columns.Add("totalPageCnt", typeof(string));//210618
            tb.Columns.Add("currentPageCnt", typeof(string));//210618
            tb.Columns.Add("viewPage", typeof(string));//210618
            tb.Columns.Add("viewPages", typeof(string));//210618

            tb.Columns.Add("GetterAgency", typeof(string));
            tb.Columns.Add("GetterPersonCode", typeof(string));
            tb.Columns.Add("GetterPersonName", typeof(string));
            tb.Columns.Add("GetterAddr", typeof(string));
            //일반 출력물인 경우
            if (FormInfo["paper_name"].ToString().Substring(0, 1) == "E" &&
                      FormInfo["paper_name"].ToString().Substring(0, 5) != "Epost")
            {
                tb.Columns.Add("sendnostr", typeof(string));
                tb.Columns.Add("print_date2", typeof(string));
                tb.Columns.Add("dcode_int", typeof(string));
                tb.Columns.Add("dcode", typeof(string));
                tb.Columns.Add("dcode1", typeof(string));
                tb.Columns.Add("dcode2", typeof(string));
                tb.Columns.Add("dcode3", typeof(string));
                tb.Columns.Add("dname", typeof(string));
                tb.Columns.Add("dname1", typeof(string));
                tb.Columns.Add("model", typeof(string));
                tb.Columns.Add("send_dcode", typeof(string));
                tb.Columns.Add("send_dcode1", typeof(string));
                tb.Columns.Add("send_dcode2", typeof(string));
                tb.Columns.Add("cate", typeof(string));
                tb.Columns.Add("sender_addr1", typeof(string));
                tb.Columns.Add("sender_addr2", typeof(string));
                tb.Columns.Add("all_spay", typeof(string));
                tb.Columns.Add("sender_price", typeof(string));
                tb.Columns.Add("amp_opt", typeof(string));
                tb.Columns.Add("sender_cnt", typeof(string));
                tb.Columns.Add("NOW_PAGE", typeof(string));
                tb.Columns.Add("TOTAL_PAGE", typeof(string));
                tb.Columns.Add("all_price", typeof(string));

                //첨부판에서 추가된 부분
                tb.Columns.Add("dagency", typeof(string));
                tb.Columns.Add("dperson_code", typeof(string));
                tb.Columns.Add("dperson_name", typeof(string));
                tb.Columns.Add("sum_addr", typeof(string));
            }
        }

        /// <summary>
        /// Adds the string columns that the fallback carrier branch of RunPrint fills; it has no
        /// getter_barcode or dosu_chk columns because that branch never writes them.
        /// </summary>
        private static void AddHanjinColumns(DataSet output)
        {
            var tb = output.Tables["OrderData"];
            tb.Columns.Add("HUB_COD", typeof(string));
            tb.Columns.Add("DOM_MID", typeof(string));
            tb.Columns.Add("DOM_PDZ", typeof(string));
            tb.Columns.Add("TML_COD", typeof(string));
            tb.Columns.Add("TML_NAM", typeof(string));
            tb.Columns.Add("CEN_COD", typeof(string));
            tb.Columns.Add("CEN_NAM", typeof(string));
            tb.Columns.Add("ES_NAM", typeof(string));
            tb.Columns.Add("ZIP_EUP", typeof(string));
            tb.Columns.Add("dosuYN", typeof(string));
            tb.Columns.Add("jeju", typeof(string));
            tb.Columns.Add("SEND_TML_COD", typeof(string));
            tb.Columns.Add("SEND_TML_NAM", typeof(string));
            tb.Columns.Add("PDZ_NAM", typeof(string));
            tb.Columns.Add("DOM_RGN", typeof(string));
            tb.Columns.Add("hanjin_boxType", typeof(string));
            tb.Columns.Add("hanjin_boxText", typeof(string));
            tb.Columns.Add("sendno_barcode", typeof(string));
            tb.Columns.Add("sendno_dash", typeof(string));
            tb.Columns.Add("pname_full", typeof(string));
            tb.Columns.Add("pname_full2", typeof(string));
            tb.Columns.Add("pname_full3", typeof(string));
            tb.Columns.Add("deliv_price_text", typeof(string));
            tb.Columns.Add("over_page_msg", typeof(string));
            tb.Columns.Add("ginfo", typeof(string));
            tb.Columns.Add("sender_name", typeof(string));
            tb.Columns.Add("sender_tel", typeof(string));
            tb.Columns.Add("sender_info", typeof(string));
            tb.Columns.Add("totalPageCnt", typeof(string));//210618
            tb.Columns.Add("currentPageCnt", typeof(string));//210618
            tb.Columns.Add("viewPage", typeof(string));//210618
            tb.Columns.Add("viewPages", typeof(string));//210618
        }

        /// <summary>
        /// Adds the columns for the second carrier, including the form values that RunPrint copies
        /// into every row so setEpostDatas can read them per row.
        /// </summary>
        private static void AddEpostColumns(DataSet output)
        {
            var tb = output.Tables["OrderData"];
            tb.Columns.Add("epost_weight", typeof(string));//우표금액?
            tb.Columns.Add("epost_volume", typeof(string));
            tb.Columns.Add("epost_print_option", typeof(string));//상품명
            tb.Columns.Add("sender_delivPoNm", typeof(string));//인쇄 지역명
            tb.Columns.Add("garrCnpoNm", typeof(string));
            tb.Columns.Add("gdelivAreaCd", typeof(string));
            tb.Columns.Add("sender_zip", typeof(string));
            tb.Columns.Add("sender_address", typeof(string));
            tb.Columns.Add("sender_address2", typeof(string));
            tb.Columns.Add("price_text", typeof(string));
            tb.Columns.Add("paper_name", typeof(string));
            tb.Columns.Add("sendno_barcode", typeof(string));
            tb.Columns.Add("getter_barcode", typeof(string));
            tb.Columns.Add("sendno_dash", typeof(string));
            tb.Columns.Add("pname_full", typeof(string));
            tb.Columns.Add("pname_full2", typeof(string));
            tb.Columns.Add("pname_full3", typeof(string));

            tb.Columns.Add("deliv_price_text", typeof(string));
            tb.Columns.Add("over_page_msg", typeof(string));
            tb.Columns.Add("ginfo", typeof(string));
            tb.Columns.Add("sender_name", typeof(string));
            tb.Columns.Add("sender_tel", typeof(string));
            tb.Columns.Add("sender_info", typeof(string));
            tb.Columns.Add("dosu_chk", typeof(string));
            tb.Columns.Add("sender_box_type", typeof(string));
            tb.Columns.Add("cal_dv_cd", typeof(string));
            tb.Columns.Add("cod_yn", typeof(string));
            tb.Columns.Add("dosuYN", typeof(string));//210618
            tb.Columns.Add("totalPageCnt", typeof(string));//210618
            tb.Columns.Add("currentPageCnt", typeof(string));//210618
            tb.Columns.Add("viewPage", typeof(string));//210618
            tb.Columns.Add("viewPages", typeof(string));//210618
        }

        /// <summary>
        /// The service status is checked with the form's delivery type after removing a fixed
        /// prefix; a regist value of 0 throws the server's message. The first carrier must also
        /// pass CheckFXAllow with the form's id and password.
        /// </summary>
        private static void CheckDHAgree(DataRow FormInfo)
        {
            JObject jobj = new JObject();
            using (EMP_OMPService omp = new EMP_OMPService())
            {
                omp.CookieContainer = AppData.AmpWeb.CookieContainer;
                jobj = JObject.Parse(omp.DelivStatusCheck(AppData.User.AMPKey, FormInfo["delivey_type"].ToString().Replace("CJ", "")));
                if (Convert.ToString(jobj["regist"]) == "0")
                {
                    throw new Exception(Convert.ToString(jobj["msg"]));
                }

                if (FormInfo["delivey_type"].ToString().Equals("CJ대한통운"))
                {
                    if (!omp.CheckFXAllow(AppData.User.AMPKey, AppData.User.ProgramCode, Convert.ToString(FormInfo["id"]), Convert.ToString(FormInfo["pw"])))
                    {
                        throw new Exception("대한통운 사용 권한이 없습니다.");
                    }
                }
            }
        }

        /// <summary>
        /// Sends the same request to DelivCheckUrl twice: first with the form's price type (02 for
        /// 신용, otherwise 01) and then with 03. An N from either opens DelivTypePriceCheck, and only
        /// Cancel there stops the run.
        /// </summary>
        private static bool CheckDHParams(DataRow FormInfo, BeatHttp wc)
        {
            //송장 발행시 판매자 계약정보와 주문서에 입력된 정보(선불, 후불, 타입)의 불일치 체크 기능  v4.4.2014.0
            var pt = Convert.ToString(FormInfo["deliv_word_free"]).Equals("신용") ? "02" : "01";
            NameValueCollection nv = new NameValueCollection();
            nv.Add("sender_cpcode", Convert.ToString(FormInfo["id"]));
            // Order type 일반 sends sender type 01; any other value, including empty, sends 02.
            if (Convert.ToString(FormInfo["order_type"]).Equals("일반"))
            {
                nv.Add("sender_type", "01");
            }
            else
            {
                nv.Add("sender_type", "02");
            }
            nv.Add("sender_price_type", pt);
            nv.Add("sender_box_type", Convert.ToString(FormInfo["sender_box_type"]));
            var result1 = wc.SendUrl(Properties.Settings.Default.DelivCheckUrl, BeatHttp.Method.POST, nv); //선불 체크
            nv["sender_price_type"] = "03";
            var result2 = wc.SendUrl(Properties.Settings.Default.DelivCheckUrl, BeatHttp.Method.POST, nv); //신용 체크

            if (result1.Equals("N") || result2.Equals("N"))
            {//계약되지 않은 타입
                using (DelivTypePriceCheck frm = new DelivTypePriceCheck())
                {
                    frm.ShowDialog();
                    if (frm.DialogResult == DialogResult.Cancel)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Walks the installed printers and returns the one marked as default; an empty string
        /// comes back when none is default or the lookup throws.
        /// </summary>
        private string GetDefaultPrinter()
        {
            try
            {
                System.Drawing.Printing.PrinterSettings objPs = new System.Drawing.Printing.PrinterSettings();
                foreach (string PrinterName in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                {
                    objPs.PrinterName = PrinterName;
                    if (objPs.IsDefaultPrinter)
                    {
                        return PrinterName;
                    }
                }
            }
            catch { }
            return "";
        }
        #endregion

        #region 양식 관리
        /// <summary>
        /// Form number 0 opens the editor for a new form.
        /// </summary>
        private void AddForm_Click(object sender, EventArgs e)
        {
            this.EditDHPrintForm(0);
        }

        /// <summary>
        /// The edit and delete buttons start disabled and are enabled on the first selection, so
        /// GetDataValue normally has a selected row here.
        /// </summary>
        private void EditForm_Click(object sender, EventArgs e)
        {
            var num = Convert.ToInt32(this.FormList.GetDataValue());
            if (num >= 10000)
            {
                MessageBox.Show("맞춤 양식은 수정하실 수 없습니다.");
                return;
            }
            this.EditDHPrintForm(num);
        }

        private void DelForm_Click(object sender, EventArgs e)
        {
            var num = Convert.ToInt32(this.FormList.GetDataValue());
            if (num >= 10000)
            {
                MessageBox.Show("맞춤 양식은 삭제하실 수 없습니다.");
                return;
            }

            // The prompt notes that default forms are not deleted; DeleteDHForm enforces this with
            // is_default='N' in its condition.
            if (AppData.DoConfirm("선택하신 양식을 삭제하시겠습니까?\n\n*기본양식은 삭제되지 않습니다."))
            {
                this.DeleteDHForm(num, this.FormList.GetDataName());
            }
        }

        /// <summary>
        /// Opens the form editor as a fixed, centred dialog; only an OK result reloads the list.
        /// </summary>
        private void EditDHPrintForm(int pk)
        {
            try
            {
                using (TabOrderDHOrderForm frm = new TabOrderDHOrderForm(pk))
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.FormBorderStyle = FormBorderStyle.FixedDialog;
                    frm.MinimizeBox = false;
                    frm.MaximizeBox = false;
                    frm.MinimumSize = frm.Size;
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        this.LoadFormList();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Deletes only non-default forms and writes the delete log only when a row was removed.
        /// The list is reloaded either way, and the carrier lists and the mall-changed event are
        /// refreshed on a background thread.
        /// </summary>
        private void DeleteDHForm(int pk, string formNm)
        {
            try
            {
                if (m.Delete(this.FormTableName, string.Format("number={0} and is_default='N'", pk)))
                {
                    using (var mMall = new BeatMysql(AppData.User.UserConnProd, null))
                    {
                        AppData.AddDeleteLog(mMall, "ORDER", "양식삭제", string.Format("대한통운 [{0}] 양식 삭제", formNm));
                    }
                }
                this.LoadFormList();
                var task = new Thread(() =>
                {
                    try
                    {
                        AppData.GetDHList();
                        AppData.GetHanjinList();
                        AppData.User.FireMallChanged();
                    }
                    catch { }
                });
                task.SetApartmentState(Program.DefState);
                task.Start();
            }
            catch { }
        }

        /// <summary>
        /// Only enables the buttons; nothing here disables them again when the selection is
        /// cleared.
        /// </summary>
        private void FormList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (((ListBox)sender).SelectedItems.Count > 0)
                {
                    this.EditForm.Enabled = true;
                    this.DelForm.Enabled = true;
                }
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Uses the tables and count from the most recent run; the button only becomes visible
        /// after an issue run in Print_Click.
        /// </summary>
        private void PackingBT_Click(object sender, EventArgs e)
        {
            try
            {
                using (TabOrderPackingForm frm = new TabOrderPackingForm(PackingDataTables, TotalCount))
                {
                    frm.ShowDialog(this);
                }
            }
            catch { }

        }

        /// <summary>
        /// Builds the URL from buPRINT, the code and the version, for example code ABC and version
        /// 2 give ABC_2.xml, and saves it into the same layout folder as the fixed layouts. An
        /// existing file is never downloaded again, and download errors are ignored, so the
        /// returned path may point to a missing file.
        /// </summary>
        private string GetPrintFormName2(string paperName, string version)
        {
            try
            {
                string savePath = "";
                //파일 체크
                var wc = new WebClient();
                string url = Program.a.buPRINT + paperName + "_" + version + ".xml";
                string bnm = Path.GetFileName(url);
                savePath = "\\TOrder\\DaeHanTongWoon\\" + bnm;
                string fullPath = AppData.RunningPath + savePath;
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
                return savePath;
            }
            catch { }
            return "";
        }


        /// <summary>
        /// 송장인쇄 양식관리 대한통운 임시 옵셥 처리
        /// </summary>
        public void setHiddenFields()
        {
            // The hidden options keep their Checked values, so gchk stays checked from the
            // constructor and test mode stays off.
            label3.Visible = false;
            gchk.Visible = false;
            testMode.Visible = false;
            gchk2.Visible = false;
            AddForm.Visible = false;
            EditForm.Visible = false;
            DelForm.Visible = false;
            label2.Location = new System.Drawing.Point(17, 88);
            linkLabel1.Location = new System.Drawing.Point(116, 88);
            FormList.Location = new System.Drawing.Point(20, 109);
            this.Height = 300;

        }

        /// <summary>
        /// For each main-order row it collects the sub-product rows with the same temp_group_key,
        /// joins their product lines with $, and builds one record whose fields are separated by a
        /// space, the U+001E character and a space, passing it to EpostPrintModule.GetPutdata. The
        /// receiver reads the fields by position, so adding or removing a field shifts every field
        /// after it.
        /// </summary>
        private void setEpostDatas(DataTable[] dataTable)
        {
            var returnList = new List<string>();
            foreach (DataRow row in dataTable[0].Rows)
            {
                var tmpList = new List<string>();
                var location = Convert.ToString(row["epost_print_option"]);
                foreach (var row2 in dataTable[1].AsEnumerable().Where(o => o["temp_group_key"].ToString().Equals(row["temp_group_key"])))
                {
                    var pname = Convert.ToString(row2["pname"]);
                    var popt = "";
                    var popt2 = "";
                    popt = row2["popt_plus"].ToString() == "" ? Convert.ToString(row2["popt"]) : row2["popt"] + " / " + row2["popt_plus"];
                    // Add-on product options are kept only when the print option is popt; other
                    // products always keep their options.
                    if (!Convert.ToString(row2["pname"]).Contains("(추가상품)") || (Convert.ToString(row2["pname"]).Contains("(추가상품)") && location == "popt"))
                    {
                        popt2 = popt;
                    }
                    // With popt the product name is dropped and only the option and count remain:
                    // red - 2개. Otherwise the name is cut to 30 characters and the option is added
                    // after a slash.
                    if (location == "popt")
                    {
                        pname = "";
                        row2["pname_full"] = string.Format("{0}{1} - {2}개", pname, popt2, row2["count"]);
                    }
                    else
                    {
                        pname = pname.Length > 30 ? pname.Substring(0, 30) : pname;
                        row2["pname_full"] = string.Format("{0}{1} - {2}개", pname, (popt2 == "" ? "" : " / " + popt2), row2["count"]);
                    }
                    tmpList.Add(row2["pname_full"].ToString());
                }

                string concatValue = string.Join("$", tmpList.ToArray());

                var epostRow = "";
                // The sender telephone is written twice, filling two positions in the record.
                epostRow += Convert.ToString(row["sender_name"]) + " \u001E "; //송하인 이름
                epostRow += Convert.ToString(row["sender_tel"]) + " \u001E "; //송하인 전화번호
                epostRow += Convert.ToString(row["sender_tel"]) + " \u001E "; //송하인 전화번호
                epostRow += Convert.ToString(row["sender_zip"]).Replace("-", "") + " \u001E "; //송하인 우편번호
                epostRow += Convert.ToString(row["sender_address"]) + " \u001E "; //송하인 주소
                epostRow += Convert.ToString(row["sender_address2"]) + " \u001E "; //송하인 주소 상세
                epostRow += Convert.ToString(row["gname"]) + " \u001E "; //받는 분
                epostRow += Convert.ToString(row["gtel"]) + " \u001E "; //받는 분 전화번호
                epostRow += Convert.ToString(row["ghtel"]) + " \u001E "; //받는 분 핸드폰
                epostRow += Convert.ToString(row["gzip"]).Replace("-", "") + " \u001E "; //받는분 우편번호
                epostRow += String.Empty + " \u001E ";//받는분 추가번호
                epostRow += Convert.ToString(row["gaddress"]) + " \u001E "; //받는분 주소
                epostRow += Convert.ToString(row["epost_weight"]) + " \u001E "; //무게
                epostRow += Convert.ToString(row["epost_volume"]) + " \u001E "; //부피
                epostRow += Convert.ToString(row["sum_deliv_price"]) + " \u001E "; //금액
                // Only 착불 orders get the trade-condition code; every other method leaves that
                // field empty.
                if (Convert.ToString(row["deliv_method"]) == "착불")
                {
                    epostRow += "16 \u001E "; //거래조건 - 16
                }
                else
                {
                    epostRow += String.Empty + " \u001E ";
                }
                epostRow += Convert.ToString(row["sendno"]) + " \u001E ";
                epostRow += concatValue + " \u001E "; //내용
                //ATTR_SEL 고려
                epostRow += String.Empty + " \u001E ";
                epostRow += Convert.ToString(row["msg"]) + " \u001E ";
                //배달정보 항목
                epostRow += String.Empty + " \u001E ";
                epostRow += Convert.ToString(row["sender_delivPoNm"]) + " \u001E ";//우편취급국명
                epostRow += "1 \u001E ";
                epostRow += String.Empty + " \u001E ";
                //수급인항목
                epostRow += Convert.ToString(row["oname"]) + " \u001E "; //발신인 이름
                epostRow += Convert.ToString(row["ocode"]) + " \u001E "; //발신인 우편번호
                epostRow += String.Empty + " \u001E ";//발신인 상세주소
                epostRow += String.Empty + " \u001E ";
                epostRow += "1 \u001E ";
                epostRow += String.Empty + " \u001E ";
                epostRow += String.Empty + " \u001E ";
                epostRow += Convert.ToString(row["garrCnpoNm"]) + " \u001E ";
                epostRow += String.Empty + " \u001E ";
                epostRow += Convert.ToString(row["ohtel"]) + " \u001E ";
                epostRow += Convert.ToString(row["sender_name"]) + " \u001E ";
                epostRow += Convert.ToString(row["sender_address"]) + " \u001E ";
                epostRow += Convert.ToString(row["sender_address2"]) + " \u001E ";
                //구분자항목 - 내용물항목
                epostRow += String.Empty + " \u001E ";//startSorting(o1,o2) 1
                epostRow += String.Empty + " \u001E ";//startSorting(o1,o2) 2
                epostRow += String.Empty + " \u001E ";//startSorting(o1,o2) 3
                epostRow += String.Empty + " \u001E ";//startSorting(o1,o2) 4
                epostRow += String.Empty + " \u001E ";//startSorting(o1,o2) 5
                epostRow += String.Empty + " \u001E ";//startSorting(o1,o2) 6
                epostRow += String.Empty + " \u001E ";//startSorting(o1,o2) 7
                epostRow += String.Empty + " \u001E ";//startSorting(o1,o2) 8
                epostRow += String.Empty + " \u001E ";//startSorting(o1,o2) 9
                epostRow += String.Empty + " \u001E ";//정렬구분1
                epostRow += String.Empty + " \u001E ";//정렬구분2
                epostRow += "0 \u001E ";//정렬구분3
                epostRow += String.Empty + " \u001E ";//정렬구분4
                //구분자항목 - 일반우편물봉투 인쇄
                epostRow += "N \u001E ";//생성매체/우체국접수여부
                epostRow += String.Empty + " \u001E ";//생성접수번호
                epostRow += String.Empty + " \u001E ";//소포건당데이터 시작번호 -> 생성시 신규 생성- '' 삭제
                epostRow += String.Empty + " \u001E ";//접수우체국코드
                epostRow += String.Empty + " \u001E ";//접수우체국명
                epostRow += String.Empty + " \u001E ";
                epostRow += DateTime.Now.ToString("yyyyMMdd") + " \u001E ";//인쇄일자
                epostRow += "N \u001E ";//묶음 처리 기준
                epostRow += Convert.ToString(row["sender_zip"]).Replace("-", "") + " \u001E ";//송하인 우편번호
                epostRow += Convert.ToString(row["sender_address"]) + Convert.ToString(row["sender_address2"]) + " \u001E ";//송하인 주소
                epostRow += Convert.ToString(row["gdelivAreaCd"]) + " \u001E "; //지역코드

                EpostPrintModule.GetPutdata(epostRow);
            }
        }
        /// <summary>
        /// Handles both the up and the down button, which differ only in their Tag. It swaps the
        /// rid values of the selected form and its neighbour in one Execute, then reloads. For
        /// example, forms with rid 3 at index 1 and rid 5 at index 2: Up on index 2 gives the
        /// index-2 form rid 3, so after the rid-sorted reload it moves to index 1. Equal rid values
        /// leave the order unchanged.
        /// </summary>
        private void ridUpButton_Click(object sender, EventArgs e)
        {
            if (this.FormList.SelectedItems.Count == 0)
            {
                MessageBox.Show("순서를 바꿀 상품명 정리를 선택해주세요", "EMP CJ대한통운");
                return;
            }
            else if (this.FormList.SelectedItems.Count > 1)
            {
                MessageBox.Show("순서를 바꿀 때에는 하나의 상품명 정리만 선택해주세요", "EMP CJ대한통운");
                return;
            }

            DataRowView selectedItem = this.FormList.SelectedItem as DataRowView;
            int focusIndex = this.FormList.SelectedIndex;

            int focusId = Convert.ToInt32(selectedItem["value"]);
            int focusRid = Convert.ToInt32(selectedItem["rid"]);

            DataTable dt = selectedItem.Row.Table;

            // A button without a Tag ends the handler here; any Tag other than UP moves the form
            // down.
            string tag = (sender as Button)?.Tag?.ToString();
            if (tag == null) return;

            int targetIndex, targetId, targetRid;
            if (tag?.Equals("UP") == true)
            {
                targetIndex = focusIndex - 1;
            }
            else
            {
                targetIndex = focusIndex + 1;
            }
            // Moving past either end of the list does nothing.
            if (targetIndex < 0 || targetIndex >= this.FormList.Items.Count) return;
            DataRowView targetRow = this.FormList.Items[targetIndex] as DataRowView;
            targetId = Convert.ToInt32(targetRow["value"]);
            targetRid = Convert.ToInt32(targetRow["rid"]);

            string Q = $"update {AppData.TB_PrintDelivForm} set rid = '{focusRid}' where number = '{targetId}'; update {AppData.TB_PrintDelivForm} set rid = '{targetRid}' where number = '{focusId}';";
            m.Execute(Q);

            this.LoadFormList();
            // The target index is selected right away; ShowList may still rebind the list later on
            // its thread and then restores whatever index is selected at that moment.
            this.FormList.SelectedIndex = targetIndex;
        }

        /// <summary>
        /// Reading m goes through the lazy getter, so a connection is created here if none existed
        /// yet, and is then disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.m != null)
            {
                this.m.Dispose();
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: the bottom panel holds the progress bar and action buttons,
        /// FormPanel holds the options and the form list, and the order buttons both route to
        /// ridUpButton_Click through their UP and DOWN tags. Cancel returns DialogResult.Cancel and
        /// is the form's CancelButton, and PackingBT starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabOrderDHForm));
            this.button2 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.PackingBT = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.Cancel = new System.Windows.Forms.Button();
            this.Preview = new System.Windows.Forms.Button();
            this.Print = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.gchk = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.RDSel2 = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.RDSel1 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.FormPanel = new System.Windows.Forms.Panel();
            this.ridDownButton = new System.Windows.Forms.Button();
            this.ridUpButton = new System.Windows.Forms.Button();
            this.gchk2 = new System.Windows.Forms.CheckBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.testMode = new System.Windows.Forms.CheckBox();
            this.DelForm = new System.Windows.Forms.Button();
            this.EditForm = new System.Windows.Forms.Button();
            this.AddForm = new System.Windows.Forms.Button();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.c1SuperTooltip1 = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
            this.c1Report1 = new C1.C1Report.C1Report();
            this.c1PrintDocument1 = new C1.C1Preview.C1PrintDocument();
            this.FormList = new BeatListBox();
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
            this.panel1.Controls.Add(this.PackingBT);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.Cancel);
            this.panel1.Controls.Add(this.Preview);
            this.panel1.Controls.Add(this.Print);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(155, 373);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(522, 53);
            this.panel1.TabIndex = 13;
            // 
            // PackingBT
            // 
            this.PackingBT.Location = new System.Drawing.Point(10, 12);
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
            this.progressBar1.Location = new System.Drawing.Point(10, 12);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(252, 27);
            this.progressBar1.TabIndex = 12;
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(451, 12);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(62, 27);
            this.Cancel.TabIndex = 2;
            this.Cancel.Text = "닫기 (&X)";
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // Preview
            // 
            this.Preview.Location = new System.Drawing.Point(353, 12);
            this.Preview.Name = "Preview";
            this.Preview.Size = new System.Drawing.Size(92, 27);
            this.Preview.TabIndex = 1;
            this.Preview.Text = "미리보기 (&P)";
            this.Preview.UseVisualStyleBackColor = true;
            this.Preview.Click += new System.EventHandler(this.Preview_Click);
            // 
            // Print
            // 
            this.Print.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.Print.Location = new System.Drawing.Point(269, 12);
            this.Print.Name = "Print";
            this.Print.Size = new System.Drawing.Size(78, 27);
            this.Print.TabIndex = 0;
            this.Print.Text = "발행 (&A)";
            this.Print.UseVisualStyleBackColor = true;
            this.Print.Click += new System.EventHandler(this.Print_Click);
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
            this.label2.Size = new System.Drawing.Size(93, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "송장 양식 선택";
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
            // ridDownButton
            // 
            this.ridDownButton.Location = new System.Drawing.Point(455, 117);
            this.ridDownButton.Name = "ridDownButton";
            this.ridDownButton.Size = new System.Drawing.Size(50, 27);
            this.ridDownButton.TabIndex = 17;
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
            this.ridUpButton.TabIndex = 16;
            this.ridUpButton.Tag = "UP";
            this.ridUpButton.Text = "순서↑";
            this.c1SuperTooltip1.SetToolTip(this.ridUpButton, "양식의 순서를 위로 올립니다.");
            this.ridUpButton.UseVisualStyleBackColor = true;
            this.ridUpButton.Click += new System.EventHandler(this.ridUpButton_Click);
            // 
            // gchk2
            // 
            this.gchk2.AutoSize = true;
            this.gchk2.Location = new System.Drawing.Point(36, 343);
            this.gchk2.Name = "gchk2";
            this.gchk2.Size = new System.Drawing.Size(322, 16);
            this.gchk2.TabIndex = 32;
            this.gchk2.Text = "송장 발행 후, 주문 상태를 [출고] 상태로 변경 하기 (&E)";
            this.gchk2.UseVisualStyleBackColor = true;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(116, 132);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(87, 12);
            this.linkLabel1.TabIndex = 31;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "송장 양식이란?";
            this.c1SuperTooltip1.SetToolTip(this.linkLabel1, "송장 용지의 종류 및 고객에 따라 <br>\n인쇄할 내용과 정렬/묶음 기준이 다를 수 있어, <br>\n<br>\n이를 사용자께서 직접 정의하여 사용할 수 있게 하는 <br>\n당사만의 독특하고 뛰어난 기능 입니다.");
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
            // TabOrderDHForm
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
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TabOrderDHForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CJ대한통운 송장 발행 & 인쇄";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.FormPanel.ResumeLayout(false);
            this.FormPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1Report1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1PrintDocument1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
