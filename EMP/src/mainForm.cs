using C1.Win.C1Command;
using C1.Win.C1Ribbon;
using C1.Win.C1Win7Pack;
using CommonLib;
using System.ComponentModel;
using System.Media;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EMP
{
    [LicenseProvider(typeof(LicenseProvider))]
    public partial class mainForm : C1RibbonForm
    {
        public bool ClosingState = false;
        /// <summary>
        /// This connection manager is public and can be replaced from outside the form. It is null
        /// until assigned.
        /// </summary>
        public WSConnectionManager WSConnMNG;
        /// <summary>
        /// Three separate BeatMysql references are held side by side. Each one is null until
        /// assigned.
        /// </summary>
        BeatMysql _m;
        BeatMysql _m2;
        BeatMysql _ml;

        #region [ 속성 선언 ]
        /// <summary>
        /// This field is static, so every mainForm instance in the process shares one popup. It
        /// stays null until something assigns it, so read it with a null check.
        /// </summary>
        public static MsnPopup msnPopup1; //MSN 알림창을 받을폼

        bool InitializeComponentLoading = true;
        /// <summary>
        /// The unassigned default is FormWindowState.Normal, because Normal is the enum's zero
        /// value. Code that compares against it before the first assignment will therefore see
        /// Normal, not Minimized.
        /// </summary>
        System.Windows.Forms.FormWindowState mLastState;
        /// <summary>
        /// The count starts at zero with each new form instance.
        /// </summary>
        int _NonReadChatMsg = 0;
        /// <summary>
        /// SoundPlayer is IDisposable and holds the loaded sound stream. It is null until assigned,
        /// so check it before calling Play.
        /// </summary>
        SoundPlayer sb;
        #endregion

        /// <summary>
        /// win server err
        /// </summary>
        public bool isWorkServerErrorPopupNow = false;

        #region [ 폼 Control 변수선언 ]
        /// <summary>
        /// Designer-created components registered in this container are disposed with it.
        /// Components created by hand outside it have to be disposed separately.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// This is a Windows Forms timer, so Tick runs on the UI thread and may touch controls
        /// directly. A slow Tick handler freezes the whole window, and ticks never run in parallel
        /// with each other.
        /// </summary>
        private System.Windows.Forms.Timer TimerBy10Sec;
        /// <summary>
        /// If a NotifyIcon is not disposed, its icon stays in the tray after the process exits
        /// until the pointer passes over it. It has to be disposed on every exit path, including
        /// the exit dialog.
        /// </summary>
        private NotifyIcon notifyIcon1;
        private ContextMenuStrip notifyIconMenu;
        private ToolStripMenuItem aMP열기ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem 끝내기ToolStripMenuItem;
        private C1StatusBar toolStripStatus;
        /// <summary>
        /// This status label is public so other forms can write to the status bar. It must be
        /// written from the UI thread.
        /// </summary>
        public RibbonLabel toolStripStatusLabel1;
        private RibbonSeparator ribbonSeparator8;
        private RibbonMenu rgFooterBT;
        private RibbonButton FooterBT1;
        private RibbonButton FooterBT2;
        private RibbonButton FooterBT3;
        private RibbonButton ribbonButton11;
        private RibbonButton NowTime2;
        private RibbonSeparator ribbonSeparator10;
        private RibbonButton STWSConn;
        public ImageList Icons;
        public RibbonTab MainWorkTab;
        private RibbonGroup ProdStatePanel1;
        private RibbonToggleButton stateBT11;
        private RibbonSeparator ribbonSeparator33;
        private RibbonToggleButton ribbonToggleButton33;
        private RibbonToggleButton ribbonToggleButton43;
        private RibbonToggleButton ribbonToggleButton73;
        private RibbonToggleButton ribbonToggleButton63;
        private RibbonToggleButton ribbonToggleButton93;
        private RibbonToggleButton ribbonToggleButton23;
        private RibbonGroup ribbonGroup83;
        private RibbonToolBar ribbonToolBar11;
        private RibbonToolBar ribbonToolBar21;
        private RibbonButton WorkRefreshBT;
        private RibbonSeparator ribbonSeparator23;
        private RibbonButton WorkCancelBT;
        private RibbonSeparator ribbonSeparator2;
        private RibbonSplitButton WorkDeleteBT;
        private RibbonButton ribbonButton2;
        private RibbonSeparator ribbonSeparator13;
        private RibbonButton ribbonButton14;
        private RibbonButton ribbonButton23;
        private RibbonButton ribbonButton28;
        private RibbonSeparator ribbonSeparator19;
        private RibbonButton ribbonButton29;
        private RibbonGroup rgProdCount;
        private RibbonLabel LBProdCount;
        private RibbonProgressBar PBProdCount;
        private RibbonToolBar ribbonToolBar9;
        private RibbonButton BTProdCountInc;
        private RibbonButton BTProdUpgrade;
        private RibbonGroup rgOrderCount;
        private RibbonLabel LBOrderCount;
        private RibbonProgressBar PBOrderCount;
        private RibbonToolBar ribbonToolBar91;
        private RibbonButton ribbonButton151;
        private RibbonGroup ribbonGroup5;
        private RibbonButton WorkRestartBT;
        public RibbonTab MainCSTab;
        private RibbonGroup ribbonGroup121;
        private RibbonToolBar ribbonToolBar4111;
        /// <summary>
        /// The search inputs from here down the tabs are public, so other forms read the current
        /// filter values straight from these controls. Renaming them or making them private breaks
        /// those readers.
        /// </summary>
        public RibbonComboBox CSKeyword;
        public RibbonComboBox CSSearchFlag;
        private RibbonButton ribbonButton4111;
        private RibbonButton ribbonButton5111;
        private RibbonButton ribbonButton6111;
        private RibbonButton ribbonButton7111;
        private RibbonButton ribbonButton121;
        private RibbonButton ribbonButton331;
        public RibbonComboBox CSSearchType;
        private RibbonToolBar ribbonToolBar311;
        public RibbonDatePicker CSSdate;
        public RibbonDatePicker CSEdate;
        public RibbonComboBox CSDateFlag;
        private RibbonButton ribbonButton461;
        private RibbonButton ribbonButton521;
        private RibbonButton ribbonButton721;
        private RibbonToolBar ribbonToolBar421;
        private RibbonButton CSSearchInitBT;
        private RibbonSeparator ribbonSeparator1811;
        private RibbonToggleButton ribbonToggleButton111;
        public RibbonToggleButton CSDate2weekBT;
        private RibbonToggleButton ribbonToggleButton1411;
        private RibbonToggleButton ribbonToggleButton1531;
        private RibbonToggleButton ribbonToggleButton1611;
        private RibbonToggleButton ribbonToggleButton15211;
        private RibbonToggleButton ribbonToggleButton1711;
        private RibbonToggleButton ribbonToggleButton1811;
        private RibbonSeparator ribbonSeparator611;
        private RibbonButton CSSearchBT;
        private RibbonGroup CSStatePanel;
        public RibbonToggleButton C전체보기;
        private RibbonToggleButton C신규;
        private RibbonSeparator ribbonSeparator311;
        private RibbonToggleButton C답변완료;
        private RibbonToggleButton C확인완료;
        private RibbonToggleButton C보류;
        private RibbonGroup ribbonGroup811;
        private RibbonToolBar ribbonToolBar131;
        private RibbonToolBar ribbonToolBar231;
        private RibbonSplitButton CSScrapBT;
        private RibbonSplitButton CSSendBT;
        public RibbonTab MainOrderTab;
        private RibbonGroup ribbonGroup12;
        private RibbonToolBar ribbonToolBar411;
        public RibbonComboBox OrderKeyword;
        public RibbonComboBox OrderSearchType;
        private RibbonButton ribbonButton4213;
        private RibbonButton ribbonButton24;
        private RibbonButton ribbonButton62;
        private RibbonButton ribbonButton66;
        public RibbonComboBox OrderSearchFlag;
        private RibbonButton ribbonButton411;
        private RibbonButton ribbonButton511;
        private RibbonButton ribbonButton611;
        private RibbonButton ribbonButton711;
        private RibbonButton ribbonButton12;
        private RibbonButton ribbonButton33;
        private RibbonButton ribbonButton34;
        private RibbonButton ribbonButton35;
        private RibbonButton ribbonButton36;
        private RibbonButton ribbonButton37;
        private RibbonButton ribbonButton38;
        private RibbonButton ribbonButton39;
        private RibbonButton ribbonButton40;
        private RibbonButton ribbonButton48;
        public RibbonComboBox OrderSearchFlag2;
        private RibbonButton cmo_all;
        private RibbonButton cmo_number;
        private RibbonButton cmo_ocode;
        private RibbonButton cmo_oname;
        private RibbonButton cmo_gname;
        private RibbonButton cmo_otel;
        private RibbonButton cmo_gtel;
        private RibbonButton cmo_gzip;
        private RibbonButton cmo_gaddress;
        private RibbonButton cmo_pname;
        private RibbonButton cmo_mastercode;
        private RibbonButton cmo_pcode;
        private RibbonButton cmo_popt;
        private RibbonButton cmo_poptplus;
        private RibbonButton cmo_sender;
        private RibbonButton cmo_sendno;
        private RibbonButton cmo_msg;
        private RibbonToolBar ribbonToolBar31;
        /// <summary>
        /// These date pickers set the start and end of the order search range. Nothing in the
        /// declaration stops the start date from coming after the end date.
        /// </summary>
        public RibbonDatePicker OrderSdate;
        public RibbonDatePicker OrderEdate;
        public RibbonComboBox OrderDateFlag;
        private RibbonButton ribbonButton46;
        private RibbonButton ribbonButton52;
        private RibbonButton ribbonButton72;
        private RibbonButton SearchInitBT1;
        private RibbonSeparator ribbonSeparator181;
        public RibbonToggleButton ribbonToggleButton1511;
        private RibbonSeparator ribbonSeparator61;
        public RibbonCheckBox OrderCKStar;
        public RibbonCheckBox OrderCKBlack;
        private RibbonGroup OrderStatePanel;
        public RibbonToggleButton O전체보기;
        private RibbonSeparator ribbonSeparator31;
        private RibbonSeparator ribbonSeparator313;
        private RibbonSeparator ribbonSeparator171;
        private RibbonSeparator ribbonSeparator41;
        private RibbonSeparator ribbonSeparator24;
        private RibbonGroup ribbonGroup81;
        private RibbonToolBar ribbonToolBar13;
        private RibbonToolBar ribbonToolBar23;
        private RibbonSeparator ribbonSeparator21;
        private RibbonButton OrderAddOneBT;
        public RibbonTab MainProdTab;
        private RibbonToolBar ribbonToolBar41;
        public RibbonComboBox ProdKeyword;
        public RibbonComboBox ProdSearchType;
        private RibbonButton ribbonButton42;
        private RibbonButton ribbonButton422;
        private RibbonButton ribbonButton423;
        private RibbonButton ribbonButton424;
        public RibbonComboBox ProdSearchFlag;
        private RibbonButton ribbonButton41;
        private RibbonButton ribbonButton51;
        private RibbonButton ribbonButton61;
        private RibbonButton ribbonButton71;
        private RibbonButton ribbonButton81;
        public RibbonComboBox ProdSearchFlag2;
        private RibbonButton cmp_all;
        private RibbonButton cmp_mastercode;
        private RibbonButton cmp_sitecode;
        private RibbonButton cmp_name;
        private RibbonButton cmp_name3;
        private RibbonButton cmp_opt;
        private RibbonButton cmp_addopt;
        private RibbonButton cmp_name2;
        private RibbonButton cmp_brand;
        private RibbonButton cmp_model;
        private RibbonButton cmp_tid;
        private RibbonButton cmp_maker;
        private RibbonButton cmp_madein;
        private RibbonLabel ribbonLabel3;
        private RibbonToolBar ribbonToolBar3;
        public RibbonDatePicker ProdSdate;
        public RibbonDatePicker ProdEdate;
        public RibbonComboBox ProdDateFlag;
        private RibbonButton ribbonButton4;
        private RibbonButton ribbonButton5;
        private RibbonButton ribbonButton6;
        private RibbonButton ribbonButton7;
        private RibbonButton SearchInitBT;
        private RibbonSeparator ribbonSeparator18;
        private RibbonToggleButton ribbonToggleButton1;
        private RibbonToggleButton ribbonToggleButton151;
        private RibbonToggleButton ribbonToggleButton14;
        private RibbonToggleButton ribbonToggleButton16;
        private RibbonToggleButton ribbonToggleButton152;
        private RibbonSeparator ribbonSeparator6;
        public RibbonComboBox ProdStockFlag;
        private RibbonButton ribbonButton43;
        private RibbonButton ribbonButton53;
        private RibbonButton ribbonButton63;
        public RibbonComboBox ProdBuyFlag;
        private RibbonButton ribbonButton44;
        private RibbonButton ribbonButton54;
        private RibbonButton ribbonButton64;
        public RibbonComboBox ProdDelivFlag;
        private RibbonButton ribbonButton45;
        private RibbonButton ribbonButton55;
        private RibbonButton ribbonButton65;
        private RibbonButton ribbonButton75;
        public RibbonComboBox ProdOptTypeFlag;
        private RibbonButton ribbonButton434;
        private RibbonButton ribbonButton1;
        private RibbonButton ribbonButton534;
        private RibbonButton ribbonButton634;
        public RibbonComboBox ProdAddOptFlag;
        private RibbonButton ribbonButton435;
        private RibbonButton ribbonButton535;
        private RibbonButton ribbonButton635;
        public RibbonComboBox ProdCateTypeFlag;
        private RibbonButton ribbonButton4351;
        private RibbonButton ribbonButton5351;
        private RibbonButton ribbonButton6351;
        private RibbonButton ribbonButton25;
        private RibbonGroup ribbonGroup8;
        private RibbonToolBar ribbonToolBar1;
        private RibbonToolBar ribbonToolBar2;
        private RibbonButton ribbonButton251;
        private RibbonSeparator ribbonSeparator1;
        private RibbonButton ribbonButton241;
        public RibbonTab MainHomeTab;
        private RibbonConfigToolBar ribbonConfigToolBar1;
        private RibbonTextBox ribbonTextBox2;
        private RibbonButton ribbonButton26;
        private RibbonSeparator ribbonSeparator15;
        public RibbonButton ConfigWindowBT;
        private RibbonSeparator ribbonSeparator16;
        private RibbonMenu SCM접속;
        private RibbonApplicationMenu ribbonApplicationMenu1;
        private RibbonButton ribbonButton10;
        private RibbonButton ribbonButton8;
        private RibbonQat ribbonQat1;
        private C1Ribbon c1Ribbon1;
        public RibbonCheckBox OrderCKAirPost;
        public RibbonCheckBox OrderCKOutSkirts;
        public RibbonTab MainStatsTab;
        private RibbonSeparator rgFooterSep;
        private RibbonLabel get_SelectDataCnt;
        private RibbonButton ribbonButton13;
        private RibbonButton ribbonButton16;
        private RibbonToggleButton ChatButton;
        private SplitContainer MainLayout;
        public RibbonCheckBox CsN;
        public RibbonCheckBox CsY;
        public RibbonToggleButton ribbonToggleButton11;
        public RibbonToggleButton ribbonToggleButton141;
        public RibbonToggleButton ribbonToggleButton153;
        public RibbonToggleButton ribbonToggleButton161;
        public RibbonToggleButton ribbonToggleButton1521;
        public RibbonToggleButton ribbonToggleButton171;
        public RibbonToggleButton ribbonToggleButton181;
        public RibbonToggleButton O신규주문;
        public RibbonToggleButton O송장출력;
        public RibbonToggleButton O주문확인;
        public RibbonToggleButton O보류;
        public RibbonToggleButton O송장입력;
        public RibbonToggleButton O출고;
        public RibbonToggleButton O배송중;
        public RibbonToggleButton O수취확인;
        public RibbonToggleButton O반품요청;
        public RibbonToggleButton O교환마감;
        public RibbonToggleButton O정산완료;
        private RibbonButton OrderSearchBT;
        private RibbonSeparator ribbonSeparator2221;
        private RibbonButton OrderSearchBT2;
        public RibbonComboBox OrderDelivFlag;
        private RibbonButton ribbonButton431;
        private RibbonButton ribbonButton531;
        private RibbonButton ribbonButton631;
        private RibbonButton ribbonButton30;
        public RibbonComboBox OrderOPTFlag;
        private RibbonButton ribbonButton441;
        private RibbonButton ribbonButton541;
        private RibbonButton ribbonButton641;
        public RibbonComboBox OrderMachingFlag;
        private RibbonButton ribbonButton451;
        private RibbonButton ribbonButton551;
        private RibbonButton ribbonButton651;
        public RibbonButton ribbonButton19;
        public RibbonButton ribbonButton21;
        public RibbonButton ribbonButton22;
        public RibbonButton ribbonButton4211;
        public RibbonComboBox CSSearchFlag1;
        public RibbonButton ribbonButton41111;
        public RibbonButton ribbonButton51111;
        public RibbonButton ribbonButton61111;
        public RibbonButton ribbonButton71111;
        public RibbonButton ribbonButton1211;
        public RibbonButton ribbonButton3311;
        public RibbonButton ribbonButton49;
        public RibbonButton ribbonButton50;
        public RibbonButton ribbonButton67;
        public RibbonButton ribbonButton68;
        private C1DockingTab mainTab;
        private RibbonToggleButton ribbonToggleButton15;
        public RibbonGroup ProdStatePanel;
        public RibbonToggleButton P전체보기;
        private RibbonToggleButton P판매대기;
        private RibbonSeparator ribbonSeparator3;
        private RibbonToggleButton P판매중;
        private RibbonToggleButton P수정대기;
        private RibbonToggleButton P승인대기;
        private RibbonSeparator ribbonSeparator172;
        private RibbonSeparator ribbonSeparator17;
        private RibbonToggleButton P종료대기;
        private RibbonToggleButton P판매종료;
        private RibbonSeparator ribbonSeparator4;
        private RibbonToggleButton P취소대기;
        private RibbonToggleButton P판매취소;
        private RibbonSeparator ribbonSeparator9;
        private RibbonToggleButton P판매제외;
        private RibbonToggleButton P일시품절;
        private RibbonButton ribbonButton74;
        private RibbonButton ProdSearchBT2;
        private RibbonSplitButton ZoomModeBt;
        private RibbonButton ribbonButton79;
        private RibbonButton ribbonButton80;
        private RibbonButton ribbonButton82;
        private RibbonSeparator rgFooterSep2;
        private RibbonButton ribbonButton83;
        private RibbonTab MainPayBackTab;
        private RibbonToolBar ribbonToolBar8;
        private RibbonButton ribbonButton95;
        private RibbonGroup rgGallery;
        private RibbonButton ribbonButton731;
        private RibbonSeparator ribbonSeparator25;
        private RibbonButton ribbonButton73;
        public ImageList Icons27;
        public RibbonToolBar ribbonToolBar42;
        private RibbonSeparator ribbonSeparator37;
        private RibbonButton OrderAddExcelBT;
        private RibbonButton ribbonButton4312;
        private RibbonButton ribbonButton4412;
        private RibbonButton ribbonButton4512;
        public RibbonComboBox OrderBrandFlag;
        public RibbonComboBox OrderCustomerFlag;
        public RibbonComboBox OrderWidFlag;
        public RibbonComboBox ProdWidFlag;
        public RibbonComboBox ProdCustomerFlag;
        private RibbonButton ribbonButton93;
        private RibbonButton ribbonButton94;
        private RibbonButton ribbonButton4352;
        private RibbonButton ribbonButton5352;
        private RibbonButton ribbonButton6352;
        public RibbonComboBox ProdSiilDataFlag;
        public RibbonToggleButton O반품마감;
        public RibbonToggleButton O교환요청;
        public RibbonToggleButton O취소;
        public RibbonToggleButton O취소마감;
        private RibbonSeparator ribbonSeparator36;
        private RibbonSeparator ribbonSeparator38;
        private RibbonToggleButton C전송완료;
        private RibbonSeparator ribbonSeparator39;
        private RibbonSeparator ribbonSeparator40;
        private RibbonSeparator ribbonSeparator26;
        private RibbonSeparator ribbonSeparator42;
        private RibbonSeparator ribbonSeparator43;
        private RibbonSeparator ribbonSeparator27;
        private RibbonSeparator ribbonSeparator44;
        private RibbonSeparator ribbonSeparator45;
        private RibbonSeparator ribbonSeparator46;
        private RibbonSeparator ribbonSeparator7;
        private RibbonButton ribbonButton70;
        private RibbonButton ribbonButton701;
        private RibbonButton ribbonButton702;
        private RibbonButton ribbonButton703;
        private RibbonSeparator ribbonSeparator49;
        private RibbonSeparator ribbonSeparator50;
        public RibbonToolBar ribbonToolBar4;
        private RibbonToggleButton ribbonToggleButton17;
        private RibbonGroup rgDBMng;
        private RibbonButton DBBackupBT;
        private RibbonButton DBScrapBT1;
        private RibbonButton ribbonButton99;
        private RibbonGroup rgOrderEtcTool;
        private RibbonSplitButton OrderScrapAllBT;
        private RibbonSplitButton OrderSendBT;
        private RibbonGroup rgHome;
        private RibbonGroup rgCal;
        private RibbonGroup rgPay;
        private RibbonGroup rgGuide;
        private RibbonGroup rgRemote;
        private RibbonGroup rgFaq;
        private RibbonGroup rgQna;
        private RibbonGroup rgMypage;
        private RibbonButton home_m1;
        private RibbonButton home_m2;
        private RibbonButton home_m3;
        private RibbonButton home_m4;
        private RibbonButton home_m5;
        private RibbonButton home_m6;
        private RibbonButton home_m7;
        private RibbonButton home_m8;
        private RibbonButton ribbonButton991;
        /// <summary>
        /// This chat control is public and can be reached from outside the form. Calls into it must
        /// still run on the UI thread.
        /// </summary>
        public EMP.Common.ChattingControlMQ chattingControl1;
        /// <summary>
        /// A BackgroundWorker runs DoWork on a thread-pool thread, so DoWork must not touch ribbon
        /// or form controls directly. ProgressChanged and RunWorkerCompleted come back on the
        /// thread that created the worker. Calling RunWorkerAsync while IsBusy is true throws
        /// InvalidOperationException, so check IsBusy before starting it again.
        /// </summary>
        public BackgroundWorker TimeSyncBG;
        private C1DockingTabPage loading;
        private Label label1;
        private RibbonLabel ribbonLabel1;
        private RibbonNumericBox ribbonNumericBox1;
        private RibbonSeparator ribbonSeparator51;
        private RibbonButton ribbonButton1511;
        private C1TaskDialog TaskDialogExit;
        /// <summary>
        /// These task dialogs are public so other forms can show them. Each one is a single shared
        /// instance, so showing the same dialog again while it is still open reuses that one
        /// object.
        /// </summary>
        public C1TaskDialog TaskDialogUpdate;
        public C1TaskDialog TaskDialogAutoClose;
        public C1TaskDialog TaskDialogDupLoginConfirm;
        public C1TaskDialog TaskDialogDupLoginReady;
        private RibbonProgressBar STAllWorkProgress;
        /// <summary>
        /// C1TaskbarButton only affects the Windows 7 and later taskbar, such as progress and
        /// overlay icons. Earlier shells show nothing for it.
        /// </summary>
        private C1TaskbarButton c1TaskbarButton1;
        private RibbonGroup rgAgree;
        private RibbonButton home_m9;
        private RibbonGroup stats1;
        private RibbonButton stats_m1;
        private RibbonGroup stats2;
        private RibbonGroup stats3;
        private RibbonGroup stats4;
        private RibbonGroup stats5;
        private RibbonGroup stats6;
        private RibbonButton stats_m2;
        private RibbonButton stats_m3;
        private RibbonButton stats_m4;
        private RibbonButton stats_m5;
        private RibbonButton stats_m6;
        private RibbonSeparator ribbonSeparator11;
        private RibbonButton FooterBT4;
        private RibbonButton FooterBT5;
        private RibbonButton 자동주문설정;
        private RibbonSeparator ribbonSeparator12;
        private RibbonButton ribbonButton9;
        private RibbonGroup rgGuideMovie;
        private RibbonButton home_m11;
        private RibbonGroup ribbonGroup1;
        private RibbonGroup rgOrderEtcTool1;
        private RibbonButton 자동주문설정1;
        private RibbonGroup rgProdEtc;
        private RibbonButton 상품스케쥴러버튼;
        private RibbonButton QScrapBT;
        private RibbonSeparator ribbonSeparator151;
        private RibbonToggleButton ribbonToggleButton1513;
        private RibbonToggleButton ribbonToggleButton1111;
        private RibbonButton ribbonButton15;
        private RibbonButton ribbonButton17;
        private RibbonButton ribbonButton18;
        private RibbonButton ribbonButton20;
        private RibbonButton ribbonButton31;
        private RibbonButton ribbonButton32;
        private RibbonButton cmo_note;
        private RibbonButton cmp_note;
        private RibbonButton cmp_note2;
        private RibbonButton ribbonButton56;
        private RibbonButton cmo_pcode2;
        private RibbonButton ribbonButton57;
        private RibbonButton ribbonButton69;
        private RibbonButton ribbonButton76;
        private RibbonButton ribbonButton77;
        private RibbonButton ribbonButton78;
        /// <summary>
        /// This tooltip is public, so other code can attach tips to ribbon items through it.
        /// c1SuperTooltip1 is a separate, private instance.
        /// </summary>
        public C1.Win.C1SuperTooltip.C1SuperTooltip EditToolTip;
        private C1.Win.C1SuperTooltip.C1SuperTooltip c1SuperTooltip1;
        private RibbonButton FooterBT6;
        private RibbonButton ribbonButton101;
        private RibbonButton ribbonButton105;
        private RibbonSeparator ribbonSeparator5;
        private RibbonMenu ribbonMenu1;
        private RibbonButton RestartFailedWorking;
        private RibbonButton RestartErrorWorking;
        private RibbonButton RestartCancelWorking;
        private RibbonButton 외부이미지호스팅매니저버튼;
        private RibbonButton ribbonButton106;
        private RibbonButton cmo_groupkey;
        private RibbonButton ribbonButton107;
        private RibbonButton FooterBT7;
        private RibbonButton ribbonButton84;
        private RibbonButton ribbonButton85;
        private RibbonButton ribbonButton86;
        private RibbonButton ribbonButton87;
        private RibbonButton ribbonButton114;
        private RibbonButton ribbonButton89;
        private RibbonButton ribbonButton186;
        private RibbonButton ribbonButton189;
        private RibbonButton ribbonButton190;
        private RibbonButton WorkAllUserBT;
        private RibbonToggleButton P재고품절대기;
        private RibbonButton cmp_sku_code;
        private RibbonButton cmp_sku_code2;
        private RibbonSplitButton ErpSendBT;
        private RibbonButton FooterBT8;
        private RibbonButton ribbonButton47;
        private RibbonButton cmp_qoo10pt;
        private RibbonButton cmp_qoo10addopt;
        private RibbonButton cmo_tel;
        private RibbonSeparator ribbonSeparator14;
        private RibbonButton ribbonButton59;
        private RibbonButton ribbonButton60;
        private RibbonButton BeforeWorkNotice_Button;
        private RibbonButton ribbonButton88;
        private RibbonButton cmo_bonus;
        private RibbonGroup ribbonGroup2;
        private RibbonButton paybackBtn;
        private RibbonGroup ribbonGroup3;
        private RibbonButton paybackDetailBtn;
        private RibbonButton FooterBT9;
        private RibbonGroup leaders_Group;
        private RibbonButton leaders_shop;
        private RibbonGroup leaders_group_order;
        private RibbonSplitButton ribbonSplitButton1;
        private RibbonButton sendLeadersOrderBT;
        private RibbonButton scrapLeadersOrderBT;
        private RibbonGroup rgApplyShop;
        private RibbonButton home_m14;
        private RibbonGroup rgbPersonalInfo;
        private RibbonButton rbDestruction;
        private RibbonButton ribbonButton27;
        private RibbonButton ribbonButton3;
        private RibbonButton ribbonButton58;
        private RibbonButton ribbonButton90;
        private RibbonButton cmp_barcode;
        private RibbonGroup alnovio_group;
        private RibbonButton sendAlnovioOrder;
        private RibbonGroup kd_group_order;
        private RibbonButton kdOrderSendBT;
        public RibbonTab MainBeldaroTab;
        private RibbonGroup ribbonGroup1211;
        private RibbonToolBar ribbonToolBar41111;
        private RibbonButton ribbonButton42111;
        private RibbonButton ribbonButton191;
        private RibbonButton ribbonButton211;
        private RibbonButton ribbonButton221;
        private RibbonButton ribbonButton41112;
        private RibbonButton ribbonButton51112;
        private RibbonButton ribbonButton61112;
        private RibbonButton ribbonButton71112;
        private RibbonButton ribbonButton1212;
        private RibbonButton ribbonButton3312;
        private RibbonButton ribbonButton411111;
        private RibbonButton ribbonButton511111;
        private RibbonButton ribbonButton491;
        private RibbonButton ribbonButton611111;
        private RibbonButton ribbonButton501;
        private RibbonButton ribbonButton711111;
        private RibbonButton ribbonButton12111;
        private RibbonButton ribbonButton671;
        private RibbonToolBar ribbonToolBar3111;
        private RibbonButton ribbonButton4611;
        private RibbonButton ribbonButton5211;
        private RibbonToolBar ribbonToolBar4211;
        private RibbonButton BeldaroSearchInitBT;
        private RibbonSeparator ribbonSeparator18111;
        private RibbonToggleButton ribbonToggleButton11111;
        private RibbonToggleButton ribbonToggleButton14111;
        private RibbonToggleButton ribbonToggleButton15311;
        private RibbonToggleButton ribbonToggleButton16111;
        private RibbonSeparator ribbonSeparator6111;
        private RibbonButton BeldaroSearchBT;
        private RibbonGroup ribbonGroup8111;
        private RibbonSplitButton BeldaroScrapBT;
        private RibbonGroup rgOrderEtcTool11;
        private RibbonButton 자동주문설정11;
        public RibbonComboBox BeldaroKeyword;
        public RibbonComboBox BeldaroSearchType;
        public RibbonComboBox BeldaroSearchFlag;
        public RibbonComboBox BeldaroSearchFlag1;
        public RibbonDatePicker BeldaroSdate;
        public RibbonDatePicker BeldaroEdate;
        public RibbonComboBox BeldaroDateFlag;
        private RibbonButton ribbonButton91;
        public RibbonToggleButton BeldaroDateMonthBT;
        private RibbonToggleButton BeldaroDate2weekBT;
        private RibbonSeparator ribbonSeparator20;
        public RibbonCheckBox ribbonCheckBox1;
        public RibbonCheckBox ribbonCheckBox2;
        public RibbonCheckBox ribbonCheckBox3;
        private RibbonGroup rgOrderEtcTool12;
        private RibbonButton 한샘스케쥴러버튼;
        private RibbonGroup ProdSet_Group;
        private RibbonButton OptMatch;
        #endregion

        /// <summary>
        /// SetSystemTime reads the SYSTEMTIME fields as UTC, not local time, so passing local time
        /// moves the clock by the zone offset. The process also needs the system-time privilege,
        /// which normally means running elevated. A zero return means the clock was not changed;
        /// any nonzero value means it was.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetSystemTime")]
        private static extern uint SetSystemTime(ref SYSTEMTIME lpSystemTime);
    }
}
