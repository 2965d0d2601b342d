using CommonData;
using CommonLib;
using EMP.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 환경설정 창의 화면 구성과 상태: 탭(일반, 사이트/ID관리, 상품관리, 주문관리, QuickScrap, 바코드등록, DB백업, 외부이미지호스팅, API연동),
    /// 설정값(AMPDataSet.ConfigData 첫 줄)에 묶인 입력들, 사이트 목록.
    /// 열 때 mode 와 같은 이름의 탭을 먼저 보여준다.
    /// </summary>
    internal partial class ConfigForm
    {
        #region 상태

        /// <summary>
        /// 사이트 추가 때 먼저 골라 둘 판매처 (코드, 이름)
        /// </summary>
        public string default_shop_code = "";
        public string default_shop_name = "";
        /// <summary>
        /// 11번가 단일상품 정리처럼 사이트 목록을 바로(동기로) 다시 읽어야 할 때
        /// </summary>
        public bool abuse2_0 = false;

        /// <summary>
        /// 사이트 아이디/비밀번호가 바뀌었는지 (닫을 때 판매처 목록을 다시 읽는다)
        /// </summary>
        private bool EditIdPwFlag = false;
        /// <summary>
        /// 새로 추가한 사이트 코드 (작업전 주의사항 안내용)
        /// </summary>
        private string EditNoticeFlag = "";
        /// <summary>
        /// 닫을 때 할 일 (요금제 안내 페이지 열기 등)
        /// </summary>
        private Action DoIt = null;
        private bool guide_open = true;

        public bool SiteIdEdited = false;
        public bool SiteIdAdded = false;
        public bool SiteIdRemoved = false;
        public bool SiteIdOrderChanged = false;

        private readonly string openMode;
        private AMPDataSet ampds;
        private AMPDataSet ampds_backup;
        private InputDevice id;

        private BeatMysql _m;
        private BeatMysql m
        {
            get
            {
                if (_m == null) _m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError);
                return _m;
            }
        }

        #endregion

        public ConfigForm(string mode)
        {
            openMode = mode ?? "";
            // 설정 데이터셋은 프로그램 전체의 것을 그대로 고치고, 바뀐 내용 기록용으로 처음 값을 떠 둔다
            ampds = AppData.AMPDataSet1;
            ampds_backup = new AMPDataSet();
            foreach (System.Data.DataRow r in ampds.ConfigData.Rows) ampds_backup.ConfigData.ImportRow(r);
            InitializeComponent();
        }

        private void ConfigForm_Load(object sender, EventArgs e)
        {
            InitNormalTab();
            InitOrderTab();
            InitProdTab();
            InitBarcodeTab();
            InitDBBakTab();
            BindConfig();
            InitIHTEXTab();
            RefreshSiteTab(true);
            SetBarcodeScannerText();
            CheckWCFStatus();
            WCFWSDL.Text = AppData.ConfigRow.WCF_WSDL;
            WCFAuthkey.Text = AppData.ConfigRow.WCF_AUTHKEY;
            ProdSearchDate_SelectedIndexChanged(null, null);
            usePopup_CheckedChanged(null, null);
            useSetAutoDelete_CheckedChanged(null, null);
            OrderDelivDate1_CheckedChanged(null, null);
            OrderDelivDate2_CheckedChanged(null, null);
            OrderDelivDate3_CheckedChanged(null, null);
            OrderDelivDate4_CheckedChanged(null, null);
            useOrderDelay_CheckedChanged(null, null);
            useAutoRefresh_CheckedChanged(null, null);
            checkBox7_CheckedChanged(null, null);
            UseAutoDBBak_CheckedChanged(null, null);
            try
            {
                // 바코드 스캐너 기기 구분 (Windows 의 raw input)
                id = new InputDevice(Handle);
                id.KeyPressed += new InputDevice.DeviceEventHandler(m_KeyPressed);
            }
            catch
            {
                id = null;
            }
            if (!string.IsNullOrEmpty(openMode) && tabControl1.TabPages.ContainsKey(openMode))
            {
                tabControl1.SelectedTab = tabControl1.TabPages[openMode];
            }
        }

        #region 설정값 묶기

        private void Bind(Control c, string property, string column)
        {
            if (!ampds.ConfigData.Columns.Contains(column)) return;
            c.DataBindings.Clear();
            c.DataBindings.Add(property, ampds.ConfigData, column, true, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// 입력들을 설정값(ConfigData 첫 줄)에 묶는다. 목록상자는 목록을 채운 뒤에 묶는다.
        /// </summary>
        private void BindConfig()
        {
            foreach (var kv in new Dictionary<CheckBox, string>
            {
                { useAutoDelete, "useAutoDelete" }, { autoCompleteDel, "autoCompleteDel" }, { autoErrorDel, "autoErrorDel" }, { autoFailDel, "autoFailDel" }, { autoCancelDel, "autoCancelDel" },
                { DontUseOpenWorkingWin, "DontUseOpenWorkingWin" }, { usePopup, "usePopup1" }, { usePopupSound1, "usePopupChatting" }, { useSaveLastScreen, "useSaveLastScreen" },
                { useAutoRefresh, "useAutoRefresh" }, { useAutoRefreshDate, "useAutoRefreshDate" }, { useAutoRefreshProd, "useAutoRefreshProd" }, { useNoLog, "useNoLog" },
                { checkBox7, "useDBCLOpenDetail" }, { useDetailFormClose, "useDetailFormClose" },
                { ProdUseGallery, "ProdUseGallery" }, { ProdUseEditImg, "ProdUseEditImg" }, { usePNameCutting, "usePNameCutting" }, { checkBox9, "ProdAllowDelete" }, { checkBox19, "ProdSyncOffAllow" },
                { checkBox2, "ImageHostingAuto" },
                { useOrderAutoPrice, "useOrderAutoPrice" }, { OrderDelivDate1, "OrderDelivDate1" }, { OrderDelivDate2, "OrderDelivDate2" }, { OrderDelivDate3, "OrderDelivDate3" }, { OrderDelivDate4, "OrderDelivDate4" },
                { useOrderDelay, "useOrderDelay" }, { useHappyCall, "useHappyCall" },
                { useQOrder1, "useQOrder1" }, { useQOrder2, "useQOrder2" }, { useQOrder3, "useQOrder3" }, { useQCS1, "useQCS1" }, { useQCS2, "useQCS2" }, { checkBox14, "useQCS3" },
                { UseAutoDBBak, "UseAutoDBBak" }, { UseDBBakOrderCnt, "UseDBBakOrderCnt" }, { UseDBBakCSCnt, "UseDBBakCSCnt" },
            })
            {
                Bind(kv.Key, "Checked", kv.Value);
            }
            foreach (var kv in new Dictionary<BeatComboBox, string>
            {
                { OrderDefaultDate, "OrderDefaultDate" }, { OrderDefaultTab, "OrderDefaultTab" }, { OrderDefaultSender, "OrderDefaultSender" }, { OrderSearchDate, "OrderSearchDate" },
                { OrderSearchDate2, "OrderSearchDate2" }, { OrderDelivDate, "OrderDelivDate" }, { OrderDelivDate1_1, "OrderDelivDate1_1" }, { OrderDelivDate2_1, "OrderDelivDate2_1" },
                { OrderDelivDate3_1, "OrderDelivDate3_1" }, { OrderDelivDate4_1, "OrderDelivDate4_1" }, { OrderDelivMsg, "OrderDelivMsg" }, { OrderOverlapdate, "OrderOverlapdate" },
                { OrderSendDate, "OrderSendDate" }, { OrderShippingDate, "OrderShippingDate" }, { OrderDelayDate, "OrderDelayDate" }, { OrderGroupKey, "OrderGroupKey" },
                { ProdGalleryType, "ProdUseGalleryType" }, { ProdEndReadyDays, "ProdEndReadyDays" }, { ProdSearchDate, "ProdSearchDate" }, { ListDBClickMode, "DBCLMode" },
            })
            {
                Bind(kv.Key, "SelectedValue", kv.Value);
            }
            Bind(OrderShippingMsg, "Text", "OrderShippingMsg");
            Bind(OrderDelayMsg, "Text", "OrderDelayMsg");
            Bind(OrderAutoPrice, "Value", "OrderAutoPrice");
            Bind(ProdSearchDirectDate, "Value", "ProdSearchDirectDate");
            Bind(delWorkCnt, "Value", "delWorkCnt");
            Bind(DBBakOrderCnt, "Text", "DBBakOrderCnt");
            Bind(DBBakCSCnt, "Text", "DBBakCSCnt");
            PopupSoundPath1.Text = AppData.ConfigRow.PopupSoundPath1;
            useDoubleBuffered.Checked = Convert.ToBoolean(EMPLicense.INI.ReadIni("DoubleBuffered", true));
        }

        #endregion

        #region 일반 / 사이트

        /// <summary>
        /// 일반 탭: 작업서버/DB 연결 상태와 버전 (일꾼 스레드에서도 부른다)
        /// </summary>
        private void InitNormalTab()
        {
            this.InvokeAsync(c =>
            {
                try
                {
                    WorkServerLabel.Text = AppData.CheckWSConnected() ? AppData.User.WorkServerLabel : "연결되어 있지 않습니다.";
                    DBServerLabel.Text = AppData.CheckDBConnected() ? AppData.User.DBServerLabel : "연결되어 있지 않습니다.";
                    CheckVersionLabel.Text = AppData.Version;
                }
                catch { }
            });
        }

        /// <summary>
        /// AMP 에서 판매처 아이디 목록을 다시 받아(일꾼 스레드) 사이트 목록에 보인다
        /// </summary>
        public void RefreshSiteTab(bool reGrid)
        {
            System.Threading.Thread t = new System.Threading.Thread(() => RefreshSiteTabSync(reGrid));
            t.SetApartmentState(Program.DefState);
            t.Start();
        }

        /// <summary>
        /// RefreshSiteTab 을 부른 스레드에서 끝까지 한다
        /// </summary>
        public void RefreshSiteTabSync(bool reGrid)
        {
            try
            {
                AppData.GetAllMallsFromAPI();
                setUserSite(false);
                if (reGrid)
                {
                    this.InvokeAsync(c =>
                    {
                        site_grid1.RefreshGrid(AppData.User.MasterMalls.ToList());
                        site_grid1_AfterSelChange(null, null);
                        SiteCountLabel.Text = string.Format("사용중 {0}개 / 계약 {1}개 (무료 {2}개)", AppData.User.MasterMallsCount, AppData.User.ProgramSiteCountMax, AppData.User.freeMasterMallsCount);
                    });
                }
            }
            catch { }
        }

        /// <summary>
        /// 사용자가 정한 사이트 순서(설정 userSite: "코드|아이디" 를 ^ 로 이음)로 usingMalls 를 정렬한다. reload 면 AMP 에서 다시 받는다.
        /// </summary>
        private void setUserSite(bool reload)
        {
            try
            {
                if (reload)
                {
                    AppData.GetAllMallsFromAPI();
                }
                string order = AppData.ConfigRow.userSite ?? "";
                if (string.IsNullOrEmpty(order)) return;
                List<string> seq = order.Split(',').Where(o => !string.IsNullOrEmpty(o)).ToList();
                var sorted = AppData.User.usingMalls.OrderBy(o => seq.IndexOf(o) < 0 ? int.MaxValue : seq.IndexOf(o)).ToList();
                if (reload && !sorted.SequenceEqual(AppData.User.usingMalls))
                {
                    SiteIdOrderChanged = true;
                }
                AppData.User.usingMalls.Clear();
                AppData.User.usingMalls.AddRange(sorted);
            }
            catch { }
        }

        #endregion

        private void ConfigForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (_m != null) _m.Dispose();
            }
            catch { }
        }

        #region 화면 구성

        private TabControl tabControl1;
        private Panel panel1;
        private Panel popup1Panel;
        private Panel autoDeletePanel;
        private GroupBox groupBox16;
        private ContextMenuStrip contextMenuStrip1;
        private FolderBrowserDialog folderBrowserDialog1;
        private OpenFileDialog openFileDialog1;

        private Label WorkServerLabel;
        private Label DBServerLabel;
        private Label CheckVersionLabel;
        private Button UpdateBT;
        private CheckBox useDoubleBuffered;
        private CheckBox useAutoDelete;
        private NumericUpDown delWorkCnt;
        private CheckBox autoCompleteDel;
        private CheckBox autoErrorDel;
        private CheckBox autoFailDel;
        private CheckBox autoCancelDel;
        private CheckBox DontUseOpenWorkingWin;
        private CheckBox usePopup;
        private CheckBox usePopupSound1;
        private TextBox PopupSoundPath1;
        private CheckBox useSaveLastScreen;
        private CheckBox useAutoRefresh;
        private CheckBox useAutoRefreshDate;
        private CheckBox useAutoRefreshProd;
        private CheckBox useNoLog;
        private CheckBox checkBox7;
        private BeatComboBox ListDBClickMode;
        private CheckBox useDetailFormClose;

        private ConfigFormGrid site_grid1;
        private Button SiteEdit;
        private Button SiteDel;
        private Label SiteCountLabel;

        private CheckBox ProdUseGallery;
        private BeatComboBox ProdGalleryType;
        private CheckBox ProdUseEditImg;
        private CheckBox usePNameCutting;
        private BeatComboBox ProdEndReadyDays;
        private BeatComboBox ProdSearchDate;
        private NumericUpDown ProdSearchDirectDate;
        private Label directDateLabel;
        private CheckBox checkBox9;
        private CheckBox checkBox19;
        private Label label31;
        private LinkLabel linkLabel13;
        private LinkLabel linkLabel7;
        private CheckBox checkBox2;
        private Label ImageHostingLabel1;
        private Label ImageHostingLabel2;
        private Label ImageHostingLabel3;
        private Label ImageHostingLabel4;
        private TextBox ImageHostingID;
        private TextBox ImageHostingPass;

        private BeatComboBox OrderGroupKey;
        private CheckBox useOrderAutoPrice;
        private NumericUpDown OrderAutoPrice;
        private BeatComboBox OrderDefaultDate;
        private BeatComboBox OrderDefaultTab;
        private BeatComboBox OrderDefaultSender;
        private BeatComboBox OrderSearchDate;
        private BeatComboBox OrderSearchDate2;
        private BeatComboBox OrderDelivDate;
        private CheckBox OrderDelivDate1;
        private CheckBox OrderDelivDate2;
        private CheckBox OrderDelivDate3;
        private CheckBox OrderDelivDate4;
        private BeatComboBox OrderDelivDate1_1;
        private BeatComboBox OrderDelivDate2_1;
        private BeatComboBox OrderDelivDate3_1;
        private BeatComboBox OrderDelivDate4_1;
        private BeatComboBox OrderDelivMsg;
        private BeatComboBox OrderOverlapdate;
        private BeatComboBox OrderSendDate;
        private BeatComboBox OrderShippingDate;
        private TextBox OrderShippingMsg;
        private CheckBox useOrderDelay;
        private BeatComboBox OrderDelayDate;
        private TextBox OrderDelayMsg;
        private CheckBox useHappyCall;

        private CheckBox useQOrder1;
        private CheckBox useQOrder2;
        private CheckBox useQOrder3;
        private CheckBox useQCS1;
        private CheckBox useQCS2;
        private CheckBox checkBox14;

        private BeatComboBox BarcodeDate;
        private Label BarcodeScannerDeviceNameLabel;
        private Button button4;

        private CheckBox UseAutoDBBak;
        private TextBox DBBakFilePath;
        private TextBox DBBakPass;
        private CheckBox checkBox1;
        private CheckBox UseDBBakOrderCnt;
        private TextBox DBBakOrderCnt;
        private CheckBox UseDBBakCSCnt;
        private TextBox DBBakCSCnt;

        private ConfigFormGrid ihtex_grid;
        private Label IHTLabel;

        private Button WCFStart;
        private Label WCFStatusLabel;
        private TextBox WCFWSDL;
        private TextBox WCFAuthkey;

        private Button okButton;
        private Button cancelButton;

        /// <summary>
        /// 탭 하나 (Name 과 Text 가 같고, 위에서부터 차례로 입력을 놓는다)
        /// </summary>
        private class Page
        {
            public readonly TabPage Tab;
            public int Y = 12;
            public Page(string name, string text) { Tab = new TabPage(text) { Name = name, AutoScroll = true }; }

            public T Add<T>(T c, int x, int width = 0) where T : Control
            {
                c.Location = new Point(x, Y);
                if (width > 0) c.Width = width;
                Tab.Controls.Add(c);
                return c;
            }

            public void Line(int h = 28) { Y += h; }
        }

        private static CheckBox Check(string text) { return new CheckBox { Text = text, AutoSize = true }; }
        private static Label Lbl(string text) { return new Label { Text = text, AutoSize = true }; }
        private static BeatComboBox Combo() { return new BeatComboBox { DropDownStyle = ComboBoxStyle.DropDownList }; }

        private void InitializeComponent()
        {
            this.tabControl1 = new TabControl { Dock = DockStyle.Fill, Name = "tabControl1" };
            this.contextMenuStrip1 = new ContextMenuStrip();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.openFileDialog1 = new OpenFileDialog { Filter = "소리 파일 (*.wav)|*.wav" };
            this.SuspendLayout();

            #region 일반
            Page pNormal = new Page("일반", "일반");
            pNormal.Add(Lbl("작업서버"), 12); WorkServerLabel = pNormal.Add(Lbl("-"), 100);
            pNormal.Add(new Button { Text = "작업서버 설정", Size = new Size(100, 24) }, 520).Click += new EventHandler(this.WorkServerBT_Click);
            pNormal.Line();
            pNormal.Add(Lbl("DB서버"), 12); DBServerLabel = pNormal.Add(Lbl("-"), 100);
            pNormal.Add(new Button { Text = "DB서버 설정", Size = new Size(100, 24) }, 520).Click += new EventHandler(this.DBServerBT_Click);
            pNormal.Line();
            pNormal.Add(Lbl("프로그램 버전"), 12); CheckVersionLabel = pNormal.Add(Lbl("-"), 100);
            UpdateBT = pNormal.Add(new Button { Text = "업데이트 확인", Size = new Size(100, 24) }, 520);
            UpdateBT.Click += new EventHandler(this.UpdateBT_Click);
            pNormal.Line(36);
            useDoubleBuffered = pNormal.Add(Check("화면 더블버퍼링 사용 (메모리 부족 오류가 나면 끄십시오)"), 12); pNormal.Line();
            useSaveLastScreen = pNormal.Add(Check("마지막 화면 크기/위치 기억하기"), 12); pNormal.Line();
            DontUseOpenWorkingWin = pNormal.Add(Check("작업 등록 때 진행창 열지 않기"), 12); pNormal.Line();
            useAutoDelete = pNormal.Add(Check("작업관리 자동 정리 (작업 수가 넘으면)"), 12);
            useAutoDelete.CheckedChanged += new EventHandler(this.useSetAutoDelete_CheckedChanged);
            delWorkCnt = pNormal.Add(new NumericUpDown { Minimum = 10, Maximum = 100000, Increment = 10 }, 280, 80);
            pNormal.Line();
            autoDeletePanel = pNormal.Add(new Panel { Height = 26 }, 30, 500);
            autoCompleteDel = Check("완료"); autoErrorDel = Check("오류"); autoFailDel = Check("실패"); autoCancelDel = Check("취소");
            int ax = 0;
            foreach (CheckBox cb in new[] { autoCompleteDel, autoErrorDel, autoFailDel, autoCancelDel }) { cb.Location = new Point(ax, 2); autoDeletePanel.Controls.Add(cb); ax += 80; }
            pNormal.Line(32);
            usePopup = pNormal.Add(Check("작업 완료 알림창 보기"), 12);
            usePopup.CheckedChanged += new EventHandler(this.usePopup_CheckedChanged);
            pNormal.Line();
            popup1Panel = pNormal.Add(new Panel { Height = 54 }, 30, 560);
            usePopupSound1 = Check("알림 소리"); usePopupSound1.Location = new Point(0, 4);
            usePopupSound1.CheckedChanged += new EventHandler(this.usePopupSound1_CheckedChanged);
            panel1 = new Panel { Location = new Point(0, 26), Size = new Size(560, 26) };
            PopupSoundPath1 = new TextBox { Location = new Point(0, 2), Width = 340 };
            Button sb1 = new Button { Text = "찾기", Location = new Point(346, 0), Size = new Size(60, 24) };
            sb1.Click += new EventHandler(this.PopupSoundBT1_Click);
            Button sb2 = new Button { Text = "듣기", Location = new Point(410, 0), Size = new Size(60, 24) };
            sb2.Click += new EventHandler(this.PopupSoundBT2_Click);
            panel1.Controls.AddRange(new Control[] { PopupSoundPath1, sb1, sb2 });
            popup1Panel.Controls.AddRange(new Control[] { usePopupSound1, panel1 });
            pNormal.Line(60);
            useAutoRefresh = pNormal.Add(Check("작업이 끝나면 목록 자동 새로고침"), 12);
            useAutoRefresh.CheckedChanged += new EventHandler(this.useAutoRefresh_CheckedChanged);
            useAutoRefreshDate = pNormal.Add(Check("검색 날짜도 오늘로"), 300); pNormal.Line();
            useAutoRefreshProd = pNormal.Add(Check("상품 작업 뒤 상품목록 자동 새로고침"), 12); pNormal.Line();
            useNoLog = pNormal.Add(Check("상세창 변경기록 남기지 않기"), 12); pNormal.Line();
            checkBox7 = pNormal.Add(Check("목록을 두 번 누르면"), 12);
            checkBox7.CheckedChanged += new EventHandler(this.checkBox7_CheckedChanged);
            ListDBClickMode = pNormal.Add(Combo(), 160, 150);
            ListDBClickMode.SetDataTable(new Dictionary<string, string> { { "DETAIL", "상세창 열기" }, { "SIMPLE", "간단보기 열기" } });
            pNormal.Line();
            useDetailFormClose = pNormal.Add(Check("상세창 저장 후 닫기"), 12); pNormal.Line(34);
            pNormal.Add(new LinkLabel { Text = "사용자 관리", AutoSize = true }, 12).LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkUserManager_LinkClicked);
            pNormal.Add(new Button { Text = "기타 설정 ▼", Size = new Size(100, 24) }, 520).Click += new EventHandler(this.button3_Click_1);
            #endregion

            #region 사이트/ID관리
            Page pSite = new Page("사이트/ID관리", "사이트/ID관리");
            SiteCountLabel = pSite.Add(Lbl(""), 12);
            pSite.Line(24);
            site_grid1 = pSite.Add(new ConfigFormGrid { Height = 300 }, 12, 600);
            site_grid1.PrimaryKeyName = "PK";
            site_grid1.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.site_grid1_AfterSelChange);
            site_grid1.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.site_grid1_OwnerDrawCell);
            site_grid1.OpenDetailDBClickFunc = this.OpenDetail;
            pSite.Line(308);
            pSite.Add(new Button { Text = "추가", Size = new Size(70, 24) }, 12).Click += new EventHandler(this.button2_Click);
            SiteEdit = pSite.Add(new Button { Text = "수정", Size = new Size(70, 24), Enabled = false }, 86);
            SiteEdit.Click += new EventHandler(this.SiteEdit_Click);
            SiteDel = pSite.Add(new Button { Text = "삭제", Size = new Size(70, 24), Enabled = false }, 160);
            SiteDel.Click += new EventHandler(this.SiteDel_Click);
            pSite.Add(new Button { Text = "순서변경", Size = new Size(80, 24) }, 234).Click += new EventHandler(this.button6_Click);
            pSite.Add(new Button { Text = "새로고침", Size = new Size(80, 24) }, 318).Click += new EventHandler(this.button5_Click);
            pSite.Add(new Button { Text = "ID공간 추가", Size = new Size(90, 24) }, 402).Click += new EventHandler(this.siteIdAdd_Click);
            pSite.Add(new Button { Text = "지원 판매처", Size = new Size(90, 24) }, 496).Click += new EventHandler(this.viewSiteList_Click);
            #endregion

            #region 상품관리
            Page pProd = new Page("상품관리", "상품관리");
            ProdUseGallery = pProd.Add(Check("상세설명에 갤러리 소스 자동 삽입"), 12);
            ProdGalleryType = pProd.Add(Combo(), 300, 120); pProd.Line();
            ProdUseEditImg = pProd.Add(Check("수정대기에서 판매중으로 바꿀 때 이미지도 다시 등록"), 12); pProd.Line();
            usePNameCutting = pProd.Add(Check("상품명이 판매처 길이 제한을 넘으면 최대 길이로 잘라 전송"), 12); pProd.Line();
            pProd.Add(Lbl("종료대기 전환"), 12); ProdEndReadyDays = pProd.Add(Combo(), 130, 120); pProd.Line();
            pProd.Add(Lbl("상품 검색 기간"), 12); ProdSearchDate = pProd.Add(Combo(), 130, 120);
            ProdSearchDate.SelectedIndexChanged += new EventHandler(this.ProdSearchDate_SelectedIndexChanged);
            ProdSearchDirectDate = pProd.Add(new NumericUpDown { Minimum = 1, Maximum = 30 }, 260, 60);
            directDateLabel = pProd.Add(Lbl("년"), 324); pProd.Line();
            label31 = pProd.Add(Lbl("관리자 설정"), 12);
            linkLabel13 = pProd.Add(new LinkLabel { Text = "?", AutoSize = true, Tag = "131" }, 100);
            linkLabel13.LinkClicked += new LinkLabelLinkClickedEventHandler(this.FAQLinkClicked);
            pProd.Line(22);
            checkBox9 = pProd.Add(Check("마스터 상품 삭제 허용"), 30);
            linkLabel7 = pProd.Add(new LinkLabel { Text = "?", AutoSize = true, Tag = "132" }, 230);
            linkLabel7.LinkClicked += new LinkLabelLinkClickedEventHandler(this.FAQLinkClicked);
            pProd.Line();
            checkBox19 = pProd.Add(Check("상품 매칭 해제 허용"), 30); pProd.Line(34);
            checkBox2 = pProd.Add(Check("상세설명 이미지 업로드 자동 로그인"), 12);
            checkBox2.CheckedChanged += new EventHandler(this.checkBox2_CheckedChanged);
            pProd.Line();
            ImageHostingLabel1 = pProd.Add(Lbl(Program.a.sp + " 이미지호스팅"), 30);
            ImageHostingLabel2 = pProd.Add(Lbl("아이디"), 170); ImageHostingID = pProd.Add(new TextBox(), 220, 120);
            ImageHostingLabel3 = pProd.Add(Lbl("비밀번호"), 350); ImageHostingPass = pProd.Add(new TextBox { UseSystemPasswordChar = true }, 410, 120);
            pProd.Line();
            ImageHostingLabel4 = pProd.Add(new Label { Text = "이미지호스팅 아이디/비밀번호는 상세설명 이미지를 올릴 때 씁니다.", AutoSize = true, ForeColor = Color.Gray }, 30);
            #endregion

            #region 주문관리
            Page pOrder = new Page("주문관리", "주문관리");
            pOrder.Add(Lbl("묶음 배송 기준"), 12); OrderGroupKey = pOrder.Add(Combo(), 130, 460);
            OrderGroupKey.SelectionChangeCommitted += new EventHandler(this.OrderGroupKey_SelectedIndexChanged);
            pOrder.Line();
            useOrderAutoPrice = pOrder.Add(Check("묶음 금액이 넘으면 자동 무료배송"), 12);
            OrderAutoPrice = pOrder.Add(new NumericUpDown { Maximum = 10000000, Increment = 1000, ThousandsSeparator = true }, 280, 100); pOrder.Line(32);
            pOrder.Add(Lbl("기본 검색일자"), 12); OrderDefaultDate = pOrder.Add(Combo(), 130, 120);
            pOrder.Add(Lbl("기본 상태"), 270); OrderDefaultTab = pOrder.Add(Combo(), 340, 120); pOrder.Line();
            pOrder.Add(Lbl("기본 택배사"), 12); OrderDefaultSender = pOrder.Add(Combo(), 130, 120); pOrder.Line(32);
            pOrder.Add(Lbl("[주문 가져오기] 수집기간"), 12); OrderSearchDate = pOrder.Add(Combo(), 170, 90);
            pOrder.Add(Lbl("상태동기화 기간"), 280); OrderSearchDate2 = pOrder.Add(Combo(), 380, 90); pOrder.Line();
            pOrder.Add(Lbl("발송예정일"), 12); OrderDelivDate = pOrder.Add(Combo(), 130, 90);
            pOrder.Add(Lbl("발송지연 사유"), 240); OrderDelivMsg = pOrder.Add(Combo(), 330, 120); pOrder.Line();
            OrderDelivDate1 = Check("1차"); OrderDelivDate2 = Check("2차"); OrderDelivDate3 = Check("3차"); OrderDelivDate4 = Check("4차");
            OrderDelivDate1_1 = Combo(); OrderDelivDate2_1 = Combo(); OrderDelivDate3_1 = Combo(); OrderDelivDate4_1 = Combo();
            OrderDelivDate1.CheckedChanged += new EventHandler(this.OrderDelivDate1_CheckedChanged);
            OrderDelivDate2.CheckedChanged += new EventHandler(this.OrderDelivDate2_CheckedChanged);
            OrderDelivDate3.CheckedChanged += new EventHandler(this.OrderDelivDate3_CheckedChanged);
            OrderDelivDate4.CheckedChanged += new EventHandler(this.OrderDelivDate4_CheckedChanged);
            int dx = 12;
            foreach (var pair in new[] { Tuple.Create(OrderDelivDate1, OrderDelivDate1_1), Tuple.Create(OrderDelivDate2, OrderDelivDate2_1), Tuple.Create(OrderDelivDate3, OrderDelivDate3_1), Tuple.Create(OrderDelivDate4, OrderDelivDate4_1) })
            {
                pOrder.Add(pair.Item1, dx); pOrder.Add(pair.Item2, dx + 46, 70); dx += 130;
            }
            pOrder.Line();
            pOrder.Add(Lbl("중복주문 확인기간"), 12); OrderOverlapdate = pOrder.Add(Combo(), 130, 110); pOrder.Line(32);
            pOrder.Add(Lbl("[주문 보내기] 발송일"), 12); OrderSendDate = pOrder.Add(Combo(), 170, 90);
            pOrder.Add(Lbl("배송일"), 280); OrderShippingDate = pOrder.Add(Combo(), 330, 90); pOrder.Line();
            pOrder.Add(Lbl("배송 메세지"), 12); OrderShippingMsg = pOrder.Add(new TextBox(), 130, 300); pOrder.Line();
            useOrderDelay = pOrder.Add(Check("발송지연 처리"), 12);
            useOrderDelay.CheckedChanged += new EventHandler(this.useOrderDelay_CheckedChanged);
            OrderDelayDate = pOrder.Add(Combo(), 130, 90); OrderDelayMsg = pOrder.Add(new TextBox(), 230, 200); pOrder.Line();
            useHappyCall = pOrder.Add(Check("해피콜 사용"), 12);
            #endregion

            #region QuickScrap
            Page pQuick = new Page("QuickScrap", "퀵수집");
            pQuick.Add(Lbl("퀵수집(F10) 때 할 작업"), 12); pQuick.Line();
            useQOrder1 = pQuick.Add(Check("신규 주문 가져오기"), 30); pQuick.Line();
            useQOrder2 = pQuick.Add(Check("주문 확인 자동처리"), 30); pQuick.Line();
            useQOrder3 = pQuick.Add(Check("주문 현재 상태 동기화 하기"), 30); pQuick.Line();
            useQCS1 = pQuick.Add(Check("신규 상품 문의 가져오기"), 30); pQuick.Line();
            useQCS2 = pQuick.Add(Check("신규 긴급메세지 가져오기"), 30); pQuick.Line();
            checkBox14 = pQuick.Add(Check("신규 상품평 가져오기"), 30);
            checkBox14.Click += new EventHandler(this.checkBox14_Click);
            checkBox14.KeyDown += new KeyEventHandler(this.checkBox14_KeyDown);
            #endregion

            #region 바코드등록
            Page pBarcode = new Page("바코드등록", "바코드등록");
            pBarcode.Add(Lbl("등록된 바코드 스캐너"), 12); pBarcode.Line(22);
            BarcodeScannerDeviceNameLabel = pBarcode.Add(new Label { AutoSize = false, Height = 40 }, 30, 560); pBarcode.Line(46);
            button4 = pBarcode.Add(new Button { Text = "스캔시작", Size = new Size(90, 24) }, 30);
            button4.Click += new EventHandler(this.button4_Click);
            pBarcode.Add(Lbl("[스캔시작]을 누른 뒤 스캐너로 아무 바코드나 읽으십시오."), 130); pBarcode.Line(36);
            pBarcode.Add(Lbl("바코드 검색 기간"), 12); BarcodeDate = pBarcode.Add(Combo(), 130, 110);
            #endregion

            #region DB백업
            Page pDB = new Page("DB백업", "DB백업");
            UseAutoDBBak = pDB.Add(Check("프로그램을 끝낼 때 DB 자동 백업"), 12);
            UseAutoDBBak.CheckedChanged += new EventHandler(this.UseAutoDBBak_CheckedChanged);
            pDB.Line();
            groupBox16 = pDB.Add(new GroupBox { Text = "자동 백업", Height = 150 }, 12, 590);
            groupBox16.Controls.Add(new Label { Text = "저장 폴더", AutoSize = true, Location = new Point(12, 24) });
            DBBakFilePath = new TextBox { Location = new Point(100, 20), Width = 360 };
            Button folderBT = new Button { Text = "찾기", Location = new Point(466, 18), Size = new Size(60, 24) };
            folderBT.Click += new EventHandler(this.button2_Click_1);
            groupBox16.Controls.Add(new Label { Text = "비밀번호", AutoSize = true, Location = new Point(12, 54) });
            DBBakPass = new TextBox { Location = new Point(100, 50), Width = 160, UseSystemPasswordChar = true };
            checkBox1 = new CheckBox { Text = "보기", AutoSize = true, Location = new Point(270, 52) };
            checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            UseDBBakOrderCnt = new CheckBox { Name = "UseDBBakOrderCnt", Text = "주문 최대", AutoSize = true, Location = new Point(12, 86) };
            DBBakOrderCnt = new TextBox { Location = new Point(100, 84), Width = 90, Text = "100000" };
            UseDBBakCSCnt = new CheckBox { Name = "UseDBBakCSCnt", Text = "문의 최대", AutoSize = true, Location = new Point(210, 86) };
            DBBakCSCnt = new TextBox { Location = new Point(300, 84), Width = 90, Text = "2000000" };
            UseDBBakOrderCnt.CheckedChanged += new EventHandler(this.UseDBBakCnt_CheckedChanged);
            UseDBBakCSCnt.CheckedChanged += new EventHandler(this.UseDBBakCnt_CheckedChanged);
            groupBox16.Controls.AddRange(new Control[] { DBBakFilePath, folderBT, DBBakPass, checkBox1, UseDBBakOrderCnt, DBBakOrderCnt, UseDBBakCSCnt, DBBakCSCnt });
            #endregion

            #region 외부이미지호스팅
            Page pIHT = new Page("외부이미지호스팅", "외부이미지호스팅");
            IHTLabel = pIHT.Add(Lbl("-"), 12);
            pIHT.Add(new LinkLabel { Text = "버전 차이", AutoSize = true }, 400).LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel31_LinkClicked);
            pIHT.Line(24);
            ihtex_grid = pIHT.Add(new ConfigFormGrid { Height = 280 }, 12, 600);
            pIHT.Line(288);
            pIHT.Add(new Button { Text = "추가", Size = new Size(70, 24) }, 12).Click += new EventHandler(this.button14_Click);
            pIHT.Add(new Button { Text = "수정", Size = new Size(70, 24) }, 86).Click += new EventHandler(this.button13_Click);
            pIHT.Add(new Button { Text = "삭제", Size = new Size(70, 24) }, 160).Click += new EventHandler(this.button12_Click);
            pIHT.Add(new Button { Text = "새로고침", Size = new Size(80, 24) }, 234).Click += new EventHandler(this.button7_Click);
            #endregion

            #region API연동
            Page pAPI = new Page("API연동", "API연동");
            pAPI.Add(Lbl("API 연동 서비스 (SOAP)"), 12);
            WCFStart = pAPI.Add(new Button { Text = "시작", Size = new Size(80, 24) }, 200);
            WCFStart.Click += new EventHandler(this.button3_Click);
            pAPI.Line(32);
            WCFStatusLabel = pAPI.Add(new Label { Text = "-", AutoSize = false, Height = 48, ForeColor = Color.Gray }, 12, 590); pAPI.Line(54);
            pAPI.Add(Lbl("WSDL"), 12); WCFWSDL = pAPI.Add(new TextBox { ReadOnly = true }, 80, 420);
            pAPI.Add(new Button { Text = "복사", Size = new Size(60, 24) }, 506).Click += new EventHandler(this.button9_Click);
            pAPI.Line();
            pAPI.Add(Lbl("인증키"), 12); WCFAuthkey = pAPI.Add(new TextBox { ReadOnly = true }, 80, 420);
            pAPI.Add(new Button { Text = "복사", Size = new Size(60, 24) }, 506).Click += new EventHandler(this.button10_Click);
            #endregion

            foreach (Page p in new[] { pNormal, pSite, pProd, pOrder, pQuick, pBarcode, pDB, pIHT, pAPI })
            {
                this.tabControl1.TabPages.Add(p.Tab);
            }
            this.tabControl1.Selecting += new TabControlCancelEventHandler(this.tabControl1_Selecting);
            this.tabControl1.TabIndexChanged += new EventHandler(this.tabControl1_TabIndexChanged);

            this.contextMenuStrip1.Items.Add("환경설정 초기화", null, new EventHandler(this.환경설정초기화ToolStripMenuItem_Click));
            this.contextMenuStrip1.Items.Add("작업 안내 팝업창 다시보기", null, new EventHandler(this.작업안내팝업창다시보기ToolStripMenuItem_Click));
            this.contextMenuStrip1.Items.Add("검색기록 일괄삭제", null, new EventHandler(this.검색기록일괄삭제ToolStripMenuItem_Click));

            this.okButton = new Button { Text = "확인", Size = new Size(80, 26), Location = new Point(444, 6) };
            this.okButton.Click += new EventHandler(this.okButton_Click);
            this.cancelButton = new Button { Text = "취소", Size = new Size(80, 26), Location = new Point(528, 6), DialogResult = DialogResult.Cancel };
            Button guideBT = new Button { Text = "가이드", Size = new Size(80, 26), Location = new Point(12, 6) };
            guideBT.Click += new EventHandler(this.button1_Click);
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 38 };
            bottom.Controls.AddRange(new Control[] { guideBT, this.okButton, this.cancelButton });

            this.Controls.Add(this.tabControl1);
            this.Controls.Add(bottom);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(640, 560);
            this.Font = new Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "환경설정";
            this.Load += new EventHandler(this.ConfigForm_Load);
            this.Shown += new EventHandler(this.ConfigForm_Shown);
            this.KeyDown += new KeyEventHandler(this.ConfigForm_KeyDown);
            this.FormClosing += new FormClosingEventHandler(this.ConfigForm_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.ConfigForm_FormClosed);
            this.ResumeLayout(false);
        }

        #endregion
    }

    /// <summary>
    /// 환경설정의 목록 그리드 (사이트 목록, 외부이미지호스팅 계정): 두 번 누르면 그 줄의 번호로 상세창을 연다.
    /// </summary>
    public class ConfigFormGrid : BeatGrid
    {
        /// <summary>
        /// 상세창 열기 (인자: 줄의 번호)
        /// </summary>
        public Func<string, bool> OpenDetailDBClickFunc;
        /// <summary>
        /// 상세창에 넘길 번호 컬럼
        /// </summary>
        public string PrimaryKeyName = "number";

        public ConfigFormGrid()
        {
            AllowEditing = false;
            SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            DoubleClick += (s, e) =>
            {
                try
                {
                    var r = GetCurrentRow();
                    if (r != null && OpenDetailDBClickFunc != null) OpenDetailDBClickFunc(Convert.ToString(r[PrimaryKeyName]));
                }
                catch { }
            };
        }

        /// <summary>
        /// 판매처 아이디 목록을 보인다
        /// </summary>
        public void RefreshGrid(List<DMall> malls)
        {
            System.Data.DataTable dt = new System.Data.DataTable("site");
            foreach (string c in new[] { "PK", "name", "code", "ID", "NickName", "service_mode" }) dt.Columns.Add(c);
            foreach (DMall m in malls)
            {
                dt.Rows.Add(m.PK, m.Name, m.Code, m.ID, m.NickName, m.service_mode);
            }
            RefreshGrid(dt);
            try
            {
                Cols["PK"].Visible = false;
                Cols["name"].Caption = "판매처";
                Cols["code"].Caption = "코드";
                Cols["ID"].Caption = "아이디";
                Cols["NickName"].Caption = "별칭";
            }
            catch { }
        }
    }
}
