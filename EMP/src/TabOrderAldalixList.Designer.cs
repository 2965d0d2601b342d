namespace EMP
{
    using C1.Win.C1Command;
    using C1.Win.C1Ribbon;
    using C1.Win.C1SplitContainer;
    using EMP.TOrder;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    [LicenseProvider(typeof(LicenseProvider))]
    public partial class TabOrderAldalixList : C1RibbonForm
    {
        private RibbonButton all;
        private RibbonApplicationMenu ribbonApplicationMenu1;
        private C1Ribbon c1Ribbon1;
        private TabOrderCS tabOrderCS1;
        private EMP.TOrder.TabOrderDataSet tabOrderDataSet1;
        private RibbonConfigToolBar ribbonConfigToolBar1;
        private RibbonToolBar ribbonToolBar411;
        private RibbonToolBar ribbonToolBar31;
        private RibbonButton ribbonButton46;
        private RibbonToolBar ribbonToolBar42;
        private RibbonButton OrderSearchInitBT;
        private RibbonSeparator ribbonSeparator111;
        private RibbonSeparator ribbonSeparator112;
        private RibbonToggleButton ribbonToggleButton11;
        private RibbonToggleButton ribbonToggleButton1511;
        private RibbonToggleButton ribbonToggleButton141;
        private RibbonToggleButton ribbonToggleButton153;
        private RibbonToggleButton ribbonToggleButton161;
        private RibbonToggleButton ribbonToggleButton1521;
        private IContainer components;
        private RibbonQat ribbonQat1;
        private RibbonSeparator ribbonSeparator181;
        private RibbonSeparator ribbonSeparator61;
        private RibbonSeparator ribbonSeparator1;
        private RibbonTab ribbonTab1;
        private RibbonGroup ribbonGroup12;
        public RibbonComboBox OrderBarcode;
        private RibbonButton OrderBarcodeScan;
        private RibbonButton OrderSearchBT;
        public RibbonDatePicker OrderSdate;
        public RibbonDatePicker OrderEdate;
        public RibbonComboBox OrderDateFlag;
        private RibbonToggleButton ribbonToggleButton171;
        private RibbonToggleButton ribbonToggleButton181;
        private C1DockingTab c1DockingTab1;
        private C1DockingTabPage c1DockingTabPage1;
        protected internal SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private RibbonButton shop_all;
        private SplitContainer splitContainer3;
        private Label lbShopCode;
        private Label label2;
        private Label lbShop;
        private Label lbSdate;
        private Label label1;
        private Label label4;
        private Label lbEdate;
        public RibbonComboBox rbShop;
        public TabOrderAldalixListGrid grid;
        public TabOrderAldalixListGrid2 aldalix_grid;
        public TabOrderAldalixListGrid3 aldalix_grid2;
        private EMP.TOrder.TabOrderDetailPreview tabOrderDetailPreview1;
        private RichTextBox rtbAldalixLog;
        private SplitContainer splitContainer4;
        public RibbonComboBox rbShopCode;
        private SplitContainer splitContainer5;
        private RibbonSeparator ribbonSeparator11;
        public RibbonCheckBox rcState1;
        public RibbonCheckBox rcState2;
        public RibbonCheckBox rcState3;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EMP.TabOrderAldalixList));
            this.c1Ribbon1 = new C1.Win.C1Ribbon.C1Ribbon();
            this.ribbonApplicationMenu1 = new C1.Win.C1Ribbon.RibbonApplicationMenu();
            this.ribbonConfigToolBar1 = new C1.Win.C1Ribbon.RibbonConfigToolBar();
            this.ribbonQat1 = new C1.Win.C1Ribbon.RibbonQat();
            this.ribbonTab1 = new C1.Win.C1Ribbon.RibbonTab();
            this.ribbonGroup12 = new C1.Win.C1Ribbon.RibbonGroup();
            this.ribbonToolBar411 = new C1.Win.C1Ribbon.RibbonToolBar();
            this.ribbonToolBar31 = new C1.Win.C1Ribbon.RibbonToolBar();
            this.OrderSdate = new C1.Win.C1Ribbon.RibbonDatePicker();
            this.OrderEdate = new C1.Win.C1Ribbon.RibbonDatePicker();
            this.OrderDateFlag = new C1.Win.C1Ribbon.RibbonComboBox();
            this.ribbonButton46 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonToolBar42 = new C1.Win.C1Ribbon.RibbonToolBar();
            this.OrderSearchInitBT = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator181 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.ribbonToggleButton11 = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.ribbonToggleButton1511 = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.ribbonToggleButton141 = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.ribbonToggleButton153 = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.ribbonToggleButton161 = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.ribbonToggleButton1521 = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.ribbonToggleButton171 = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.ribbonToggleButton181 = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.ribbonSeparator61 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.ribbonSeparator1 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.rbShop = new C1.Win.C1Ribbon.RibbonComboBox();
            this.shop_all = new C1.Win.C1Ribbon.RibbonButton();
            this.rbShopCode = new C1.Win.C1Ribbon.RibbonComboBox();
            this.ribbonSeparator11 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.rcState1 = new C1.Win.C1Ribbon.RibbonCheckBox();
            this.rcState2 = new C1.Win.C1Ribbon.RibbonCheckBox();
            this.rcState3 = new C1.Win.C1Ribbon.RibbonCheckBox();
            this.ribbonSeparator111 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.OrderSearchBT = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator112 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.OrderBarcode = new C1.Win.C1Ribbon.RibbonComboBox();
            this.OrderBarcodeScan = new C1.Win.C1Ribbon.RibbonButton();
            this.all = new C1.Win.C1Ribbon.RibbonButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.label4 = new System.Windows.Forms.Label();
            this.lbEdate = new System.Windows.Forms.Label();
            this.lbShopCode = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbShop = new System.Windows.Forms.Label();
            this.lbSdate = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.c1DockingTab1 = new C1.Win.C1Command.C1DockingTab();
            this.c1DockingTabPage1 = new C1.Win.C1Command.C1DockingTabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.rtbAldalixLog = new System.Windows.Forms.RichTextBox();
            this.tabOrderDataSet1 = new EMP.TOrder.TabOrderDataSet();
            ((System.ComponentModel.ISupportInitialize)(this.c1Ribbon1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1DockingTab1)).BeginInit();
            this.c1DockingTab1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabOrderDataSet1)).BeginInit();
            this.SuspendLayout();
            // 
            // c1Ribbon1
            // 
            this.c1Ribbon1.ApplicationMenuHolder = this.ribbonApplicationMenu1;
            this.c1Ribbon1.ConfigToolBarHolder = this.ribbonConfigToolBar1;
            this.c1Ribbon1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.c1Ribbon1.Location = new System.Drawing.Point(0, 0);
            this.c1Ribbon1.Name = "c1Ribbon1";
            this.c1Ribbon1.QatHolder = this.ribbonQat1;
            this.c1Ribbon1.Size = new System.Drawing.Size(1292, 152);
            this.c1Ribbon1.Tabs.Add(this.ribbonTab1);
            // 
            // ribbonApplicationMenu1
            // 
            this.ribbonApplicationMenu1.LargeImage = global::EMP.Properties.Resources.종이비행기32;
            this.ribbonApplicationMenu1.Name = "ribbonApplicationMenu1";
            this.ribbonApplicationMenu1.Visible = false;
            // 
            // ribbonConfigToolBar1
            // 
            this.ribbonConfigToolBar1.Name = "ribbonConfigToolBar1";
            // 
            // ribbonQat1
            // 
            this.ribbonQat1.Name = "ribbonQat1";
            this.ribbonQat1.Visible = false;
            // 
            // ribbonTab1
            // 
            this.ribbonTab1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ribbonTab1.Groups.Add(this.ribbonGroup12);
            this.ribbonTab1.Name = "ribbonTab1";
            this.ribbonTab1.Text = "검색조건";
            // 
            // ribbonGroup12
            // 
            this.ribbonGroup12.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ribbonGroup12.Items.Add(this.ribbonToolBar411);
            this.ribbonGroup12.Items.Add(this.ribbonToolBar31);
            this.ribbonGroup12.Items.Add(this.ribbonToolBar42);
            this.ribbonGroup12.Items.Add(this.ribbonSeparator61);
            this.ribbonGroup12.Items.Add(this.ribbonSeparator1);
            this.ribbonGroup12.Items.Add(this.rbShop);
            this.ribbonGroup12.Items.Add(this.rbShopCode);
            this.ribbonGroup12.Items.Add(this.ribbonSeparator11);
            this.ribbonGroup12.Items.Add(this.rcState1);
            this.ribbonGroup12.Items.Add(this.rcState2);
            this.ribbonGroup12.Items.Add(this.rcState3);
            this.ribbonGroup12.Items.Add(this.ribbonSeparator111);
            this.ribbonGroup12.Items.Add(this.OrderSearchBT);
            this.ribbonGroup12.Items.Add(this.ribbonSeparator112);
            this.ribbonGroup12.Items.Add(this.OrderBarcode);
            this.ribbonGroup12.Items.Add(this.OrderBarcodeScan);
            this.ribbonGroup12.Name = "ribbonGroup12";
            this.ribbonGroup12.Text = "검색";
            // 
            // ribbonToolBar411
            // 
            this.ribbonToolBar411.MarginBottom = 0;
            this.ribbonToolBar411.MarginTop = 1;
            this.ribbonToolBar411.Name = "ribbonToolBar411";
            // 
            // ribbonToolBar31
            // 
            this.ribbonToolBar31.Items.Add(this.OrderSdate);
            this.ribbonToolBar31.Items.Add(this.OrderEdate);
            this.ribbonToolBar31.Items.Add(this.OrderDateFlag);
            this.ribbonToolBar31.MarginBottom = 0;
            this.ribbonToolBar31.MarginTop = 1;
            this.ribbonToolBar31.Name = "ribbonToolBar31";
            // 
            // OrderSdate
            // 
            this.OrderSdate.Label = "날짜";
            this.OrderSdate.Name = "OrderSdate";
            this.OrderSdate.TextAreaWidth = 75;
            // 
            // OrderEdate
            // 
            this.OrderEdate.Name = "OrderEdate";
            this.OrderEdate.TextAreaWidth = 75;
            // 
            // OrderDateFlag
            // 
            this.OrderDateFlag.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            this.OrderDateFlag.Items.Add(this.ribbonButton46);
            this.OrderDateFlag.Name = "OrderDateFlag";
            this.OrderDateFlag.TextAreaWidth = 86;
            // 
            // ribbonButton46
            // 
            this.ribbonButton46.Name = "ribbonButton46";
            this.ribbonButton46.Tag = "wdate";
            this.ribbonButton46.Text = "등록일";
            // 
            // ribbonToolBar42
            // 
            this.ribbonToolBar42.Items.Add(this.OrderSearchInitBT);
            this.ribbonToolBar42.Items.Add(this.ribbonSeparator181);
            this.ribbonToolBar42.Items.Add(this.ribbonToggleButton11);
            this.ribbonToolBar42.Items.Add(this.ribbonToggleButton1511);
            this.ribbonToolBar42.Items.Add(this.ribbonToggleButton141);
            this.ribbonToolBar42.Items.Add(this.ribbonToggleButton153);
            this.ribbonToolBar42.Items.Add(this.ribbonToggleButton161);
            this.ribbonToolBar42.Items.Add(this.ribbonToggleButton1521);
            this.ribbonToolBar42.Items.Add(this.ribbonToggleButton171);
            this.ribbonToolBar42.Items.Add(this.ribbonToggleButton181);
            this.ribbonToolBar42.MarginBottom = 0;
            this.ribbonToolBar42.MarginTop = 1;
            this.ribbonToolBar42.Name = "ribbonToolBar42";
            // 
            // OrderSearchInitBT
            // 
            this.OrderSearchInitBT.Name = "OrderSearchInitBT";
            this.OrderSearchInitBT.Text = "검색초기화";
            this.OrderSearchInitBT.Click += new System.EventHandler(this.OrderSearchInitBT_Click);
            // 
            // ribbonSeparator181
            // 
            this.ribbonSeparator181.Name = "ribbonSeparator181";
            // 
            // ribbonToggleButton11
            // 
            this.ribbonToggleButton11.CanDepress = false;
            this.ribbonToggleButton11.Name = "ribbonToggleButton11";
            this.ribbonToggleButton11.Pressed = true;
            this.ribbonToggleButton11.Tag = "0";
            this.ribbonToggleButton11.Text = "오늘";
            this.ribbonToggleButton11.ToggleGroupName = "OrderDays";
            this.ribbonToggleButton11.Click += new System.EventHandler(this.ClickOrderDateQBT);
            // 
            // ribbonToggleButton1511
            // 
            this.ribbonToggleButton1511.CanDepress = false;
            this.ribbonToggleButton1511.Name = "ribbonToggleButton1511";
            this.ribbonToggleButton1511.Tag = "-14";
            this.ribbonToggleButton1511.Text = "2주";
            this.ribbonToggleButton1511.ToggleGroupName = "OrderDays";
            this.ribbonToggleButton1511.Click += new System.EventHandler(this.ClickOrderDateQBT);
            // 
            // ribbonToggleButton141
            // 
            this.ribbonToggleButton141.CanDepress = false;
            this.ribbonToggleButton141.Name = "ribbonToggleButton141";
            this.ribbonToggleButton141.Tag = "-30";
            this.ribbonToggleButton141.Text = "1개월";
            this.ribbonToggleButton141.ToggleGroupName = "OrderDays";
            this.ribbonToggleButton141.Click += new System.EventHandler(this.ClickOrderDateQBT);
            // 
            // ribbonToggleButton153
            // 
            this.ribbonToggleButton153.CanDepress = false;
            this.ribbonToggleButton153.Name = "ribbonToggleButton153";
            this.ribbonToggleButton153.Tag = "-90";
            this.ribbonToggleButton153.Text = "3개월";
            this.ribbonToggleButton153.ToggleGroupName = "OrderDays";
            this.ribbonToggleButton153.Click += new System.EventHandler(this.ClickOrderDateQBT);
            // 
            // ribbonToggleButton161
            // 
            this.ribbonToggleButton161.CanDepress = false;
            this.ribbonToggleButton161.Name = "ribbonToggleButton161";
            this.ribbonToggleButton161.Tag = "-180";
            this.ribbonToggleButton161.Text = "6개월";
            this.ribbonToggleButton161.ToggleGroupName = "OrderDays";
            this.ribbonToggleButton161.Click += new System.EventHandler(this.ClickOrderDateQBT);
            // 
            // ribbonToggleButton1521
            // 
            this.ribbonToggleButton1521.CanDepress = false;
            this.ribbonToggleButton1521.Name = "ribbonToggleButton1521";
            this.ribbonToggleButton1521.Tag = "-270";
            this.ribbonToggleButton1521.Text = "9개월";
            this.ribbonToggleButton1521.ToggleGroupName = "OrderDays";
            this.ribbonToggleButton1521.Click += new System.EventHandler(this.ClickOrderDateQBT);
            // 
            // ribbonToggleButton171
            // 
            this.ribbonToggleButton171.CanDepress = false;
            this.ribbonToggleButton171.Name = "ribbonToggleButton171";
            this.ribbonToggleButton171.Tag = "-365";
            this.ribbonToggleButton171.Text = "1년";
            this.ribbonToggleButton171.ToggleGroupName = "OrderDays";
            this.ribbonToggleButton171.Click += new System.EventHandler(this.ClickOrderDateQBT);
            // 
            // ribbonToggleButton181
            // 
            this.ribbonToggleButton181.CanDepress = false;
            this.ribbonToggleButton181.Name = "ribbonToggleButton181";
            this.ribbonToggleButton181.Tag = "-730";
            this.ribbonToggleButton181.Text = "2년";
            this.ribbonToggleButton181.ToggleGroupName = "OrderDays";
            this.ribbonToggleButton181.Click += new System.EventHandler(this.ClickOrderDateQBT);
            // 
            // ribbonSeparator61
            // 
            this.ribbonSeparator61.HiddenMode = true;
            this.ribbonSeparator61.Name = "ribbonSeparator61";
            // 
            // ribbonSeparator1
            // 
            this.ribbonSeparator1.Name = "ribbonSeparator1";
            // 
            // rbShop
            // 
            this.rbShop.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            this.rbShop.Items.Add(this.shop_all);
            this.rbShop.Label = "      지점";
            this.rbShop.MaxLength = 4000;
            this.rbShop.Name = "rbShop";
            this.rbShop.TextAreaWidth = 160;
            // 
            // shop_all
            // 
            this.shop_all.Name = "shop_all";
            this.shop_all.Tag = "all";
            this.shop_all.Text = "모두";
            // 
            // rbShopCode
            // 
            this.rbShopCode.AutoCompleteMode = C1.Win.C1Ribbon.ComboBoxAutoCompleteMode.Suggest;
            this.rbShopCode.Label = "매장코드";
            this.rbShopCode.MaxLength = 4000;
            this.rbShopCode.Name = "rbShopCode";
            this.rbShopCode.TextAreaWidth = 160;
            // 
            // ribbonSeparator11
            // 
            this.ribbonSeparator11.Name = "ribbonSeparator11";
            // 
            // rcState1
            // 
            this.rcState1.Checked = true;
            this.rcState1.Name = "rcState1";
            this.rcState1.Text = "출고가능";
            this.rcState1.Click += new System.EventHandler(this.rcState_Click);
            // 
            // rcState2
            // 
            this.rcState2.Name = "rcState2";
            this.rcState2.Text = "출고확정";
            this.rcState2.Click += new System.EventHandler(this.rcState_Click);
            // 
            // rcState3
            // 
            this.rcState3.Name = "rcState3";
            this.rcState3.Text = "송장출력";
            this.rcState3.Click += new System.EventHandler(this.rcState_Click);
            // 
            // ribbonSeparator111
            // 
            this.ribbonSeparator111.Name = "ribbonSeparator111";
            // 
            // OrderSearchBT
            // 
            this.OrderSearchBT.LargeImage = global::EMP.Properties.Resources.검색시작;
            this.OrderSearchBT.Name = "OrderSearchBT";
            this.OrderSearchBT.SmallImage = ((System.Drawing.Image)(resources.GetObject("OrderSearchBT.SmallImage")));
            this.OrderSearchBT.Text = "검색시작";
            this.OrderSearchBT.Click += new System.EventHandler(this.OrderSearchBT_Click);
            // 
            // ribbonSeparator112
            // 
            this.ribbonSeparator112.Name = "ribbonSeparator112";
            // 
            // OrderBarcode
            // 
            this.OrderBarcode.AutoCompleteMode = C1.Win.C1Ribbon.ComboBoxAutoCompleteMode.Suggest;
            this.OrderBarcode.Label = "바코드";
            this.OrderBarcode.MaxLength = 4000;
            this.OrderBarcode.Name = "OrderBarcode";
            this.OrderBarcode.TextAreaWidth = 168;
            this.OrderBarcode.ToolTip = "입고처리 할 바코드 번호를 입력하세요.";
            this.OrderBarcode.KeyDown += new KeyEventHandler(this.OrderBarcode_KeyDown);
            // 
            // OrderBarcodeScan
            // 
            this.OrderBarcodeScan.LargeImage = ((System.Drawing.Image)(resources.GetObject("OrderBarcodeScan.LargeImage")));
            this.OrderBarcodeScan.Name = "OrderBarcodeScan";
            this.OrderBarcodeScan.SmallImage = ((System.Drawing.Image)(resources.GetObject("OrderBarcodeScan.SmallImage")));
            this.OrderBarcodeScan.Text = "바코드 스캔";
            this.OrderBarcodeScan.Click += new System.EventHandler(this.OrderBarcodeScan_Click);
            // 
            // all
            // 
            this.all.Name = "all";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 152);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1292, 670);
            this.splitContainer1.SplitterDistance = 210;
            this.splitContainer1.TabIndex = 1;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.label4);
            this.splitContainer3.Panel1.Controls.Add(this.lbEdate);
            this.splitContainer3.Panel1.Controls.Add(this.lbShopCode);
            this.splitContainer3.Panel1.Controls.Add(this.label2);
            this.splitContainer3.Panel1.Controls.Add(this.lbShop);
            this.splitContainer3.Panel1.Controls.Add(this.lbSdate);
            this.splitContainer3.Panel1.Controls.Add(this.label1);
            this.splitContainer3.Panel1MinSize = 15;
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.c1DockingTab1);
            this.splitContainer3.Panel2MinSize = 20;
            this.splitContainer3.Size = new System.Drawing.Size(1292, 210);
            this.splitContainer3.SplitterDistance = 15;
            this.splitContainer3.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(95, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "~";
            // 
            // lbEdate
            // 
            this.lbEdate.AutoSize = true;
            this.lbEdate.Location = new System.Drawing.Point(115, 3);
            this.lbEdate.Name = "lbEdate";
            this.lbEdate.Size = new System.Drawing.Size(65, 12);
            this.lbEdate.TabIndex = 5;
            this.lbEdate.Text = "2017-05-11";
            // 
            // lbShopCode
            // 
            this.lbShopCode.AutoSize = true;
            this.lbShopCode.Location = new System.Drawing.Point(346, 3);
            this.lbShopCode.Name = "lbShopCode";
            this.lbShopCode.Size = new System.Drawing.Size(67, 12);
            this.lbShopCode.TabIndex = 4;
            this.lbShopCode.Text = "D123456789";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(327, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(13, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = ">";
            // 
            // lbShop
            // 
            this.lbShop.AutoSize = true;
            this.lbShop.Location = new System.Drawing.Point(206, 3);
            this.lbShop.Name = "lbShop";
            this.lbShop.Size = new System.Drawing.Size(115, 12);
            this.lbShop.TabIndex = 2;
            this.lbShop.Text = "롯데백화점 - 잠실점";
            // 
            // lbSdate
            // 
            this.lbSdate.AutoSize = true;
            this.lbSdate.Location = new System.Drawing.Point(24, 3);
            this.lbSdate.Name = "lbSdate";
            this.lbSdate.Size = new System.Drawing.Size(65, 12);
            this.lbSdate.TabIndex = 1;
            this.lbSdate.Text = "2017-05-11";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "■";
            // 
            // c1DockingTab1
            // 
            this.c1DockingTab1.Controls.Add(this.c1DockingTabPage1);
            this.c1DockingTab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1DockingTab1.Location = new System.Drawing.Point(0, 0);
            this.c1DockingTab1.Name = "c1DockingTab1";
            this.c1DockingTab1.ShowCaption = true;
            this.c1DockingTab1.ShowSingleTab = false;
            this.c1DockingTab1.Size = new System.Drawing.Size(1292, 191);
            this.c1DockingTab1.TabIndex = 1;
            this.c1DockingTab1.TabsSpacing = 5;
            this.c1DockingTab1.TabStyle = C1.Win.C1Command.TabStyleEnum.Custom;
            this.c1DockingTab1.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Silver;
            // 
            // c1DockingTabPage1
            // 
            this.c1DockingTabPage1.CaptionVisible = true;
            this.c1DockingTabPage1.Location = new System.Drawing.Point(1, 1);
            this.c1DockingTabPage1.Name = "c1DockingTabPage1";
            this.c1DockingTabPage1.Size = new System.Drawing.Size(1290, 189);
            this.c1DockingTabPage1.TabIndex = 0;
            this.c1DockingTabPage1.Text = "주문요약";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer2.Size = new System.Drawing.Size(1292, 456);
            this.splitContainer2.SplitterDistance = 169;
            this.splitContainer2.TabIndex = 0;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.splitContainer5);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.rtbAldalixLog);
            this.splitContainer4.Size = new System.Drawing.Size(1292, 283);
            this.splitContainer4.SplitterDistance = 192;
            this.splitContainer4.TabIndex = 0;
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Size = new System.Drawing.Size(1292, 192);
            this.splitContainer5.SplitterDistance = 718;
            this.splitContainer5.TabIndex = 0;
            // 
            // rtbAldalixLog
            // 
            this.rtbAldalixLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbAldalixLog.Enabled = false;
            this.rtbAldalixLog.Location = new System.Drawing.Point(0, 0);
            this.rtbAldalixLog.Name = "rtbAldalixLog";
            this.rtbAldalixLog.Size = new System.Drawing.Size(1292, 87);
            this.rtbAldalixLog.TabIndex = 0;
            this.rtbAldalixLog.Text = "";
            // 
            // tabOrderDataSet1
            // 
            this.tabOrderDataSet1.DataSetName = "TabOrderDataSet";
            this.tabOrderDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // TabOrderAldalixList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1292, 822);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.c1Ribbon1);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TabOrderAldalixList";
            this.Tag = "TabOrderAldalixList";
            this.Text = "ALDALIX 입고관리 매니저";
            this.VisualStyleHolder = C1.Win.C1Ribbon.VisualStyle.Office2010Silver;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TabOrderAldalixList_FormClosing);
            this.Load += new System.EventHandler(this.TabOrderAldalixList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.c1Ribbon1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1DockingTab1)).EndInit();
            this.c1DockingTab1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabOrderDataSet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
