namespace EMP {
	partial class TabGalleryForm {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			try {
				if (disposing && (components != null)) {
					components.Dispose();
				}
				base.Dispose(disposing);
			}
			catch { }
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabGalleryForm));
			this.c1Ribbon1 = new C1.Win.C1Ribbon.C1Ribbon();
			this.ribbonApplicationMenu1 = new C1.Win.C1Ribbon.RibbonApplicationMenu();
			this.ribbonButton1 = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButton2 = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonSeparator2 = new C1.Win.C1Ribbon.RibbonSeparator();
			this.ribbonButton3 = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButton4 = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonSeparator3 = new C1.Win.C1Ribbon.RibbonSeparator();
			this.ribbonButton5 = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonConfigToolBar1 = new C1.Win.C1Ribbon.RibbonConfigToolBar();
			this.ribbonQat1 = new C1.Win.C1Ribbon.RibbonQat();
			this.tabTitle = new C1.Win.C1Ribbon.RibbonTab();
			this.ribbonGroup1 = new C1.Win.C1Ribbon.RibbonGroup();
			this.SaveBT = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonSeparator11 = new C1.Win.C1Ribbon.RibbonSeparator();
			this.ViewBT = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonSeparator4 = new C1.Win.C1Ribbon.RibbonSeparator();
			this.SourceBT = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonSeparator1 = new C1.Win.C1Ribbon.RibbonSeparator();
			this.CloseBT = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonGroup2 = new C1.Win.C1Ribbon.RibbonGroup();
			this.ribbonGroup3 = new C1.Win.C1Ribbon.RibbonGroup();
			this.ribbonButton6 = new C1.Win.C1Ribbon.RibbonButton();
			this.c1InputPanel1 = new C1.Win.C1InputPanel.C1InputPanel();
			this.inputGroupHeader2 = new C1.Win.C1InputPanel.InputGroupHeader();
			this.front_str_c = new C1.Win.C1InputPanel.InputCheckBox();
			this.front_str = new C1.Win.C1InputPanel.InputTextBox();
			this.rear_str_c = new C1.Win.C1InputPanel.InputCheckBox();
			this.rear_str = new C1.Win.C1InputPanel.InputTextBox();
			this.inputSeparator2 = new C1.Win.C1InputPanel.InputSeparator();
			this.prodtopview_c = new C1.Win.C1InputPanel.InputCheckBox();
			this.inputButton1 = new C1.Win.C1InputPanel.InputButton();
			this.prodtopview = new C1.Win.C1InputPanel.InputTextBox();
			this.c1InputPanel2 = new C1.Win.C1InputPanel.C1InputPanel();
			this.inputGroupHeader1 = new C1.Win.C1InputPanel.InputGroupHeader();
			this.inputLabel1 = new C1.Win.C1InputPanel.InputLabel();
			this.use_mode1 = new C1.Win.C1InputPanel.InputRadioButton();
			this.use_mode0 = new C1.Win.C1InputPanel.InputRadioButton();
			this.inputLabel2 = new C1.Win.C1InputPanel.InputLabel();
			this.print_prod_max = new C1.Win.C1InputPanel.InputComboBox();
			this.inputLabel3 = new C1.Win.C1InputPanel.InputLabel();
			this.print_order = new C1.Win.C1InputPanel.InputComboBox();
			this.inputLabel4 = new C1.Win.C1InputPanel.InputLabel();
			this.g_made = new C1.Win.C1InputPanel.InputCheckBox();
			this.g_brand = new C1.Win.C1InputPanel.InputCheckBox();
			this.g_model = new C1.Win.C1InputPanel.InputCheckBox();
			this.g_origin = new C1.Win.C1InputPanel.InputCheckBox();
			this.inputLabel5 = new C1.Win.C1InputPanel.InputLabel();
			this.galley_height = new C1.Win.C1InputPanel.InputTextBox();
			this.inputLabel6 = new C1.Win.C1InputPanel.InputLabel();
			this.inputLabel12 = new C1.Win.C1InputPanel.InputLabel();
			this.inputLabel13 = new C1.Win.C1InputPanel.InputLabel();
			this.inputLabel7 = new C1.Win.C1InputPanel.InputLabel();
			this.esmLabel = new C1.Win.C1InputPanel.InputLabel();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.skinIMG = new System.Windows.Forms.PictureBox();
			this.bottomhtmlIMG = new System.Windows.Forms.Label();
			this.freedeliviconIMG = new System.Windows.Forms.PictureBox();
			this.c1InputPanel3 = new C1.Win.C1InputPanel.C1InputPanel();
			this.inputGroupHeader4 = new C1.Win.C1InputPanel.InputGroupHeader();
			this.inputLabel11 = new C1.Win.C1InputPanel.InputLabel();
			this.inputLabel9 = new C1.Win.C1InputPanel.InputLabel();
			this.inputLabel10 = new C1.Win.C1InputPanel.InputLabel();
			this.skintitle = new C1.Win.C1InputPanel.InputLabel();
			this.mySkinBT = new C1.Win.C1InputPanel.InputButton();
			this.inputSeparator3 = new C1.Win.C1InputPanel.InputSeparator();
			this.top_html_c = new C1.Win.C1InputPanel.InputCheckBox();
			this.tophtml = new C1.Win.C1InputPanel.InputTextBox();
			this.inputLabel8 = new C1.Win.C1InputPanel.InputLabel();
			this.bottom_html_c = new C1.Win.C1InputPanel.InputCheckBox();
			this.bottomhtml = new C1.Win.C1InputPanel.InputTextBox();
			this.colorDialogBT = new C1.Win.C1InputPanel.InputButton();
			this.inputSeparator1 = new C1.Win.C1InputPanel.InputSeparator();
			this.freedelivicon_c = new C1.Win.C1InputPanel.InputCheckBox();
			this.freedeliviconBT = new C1.Win.C1InputPanel.InputButton();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.c1StatusBar1 = new C1.Win.C1Ribbon.C1StatusBar();
			((System.ComponentModel.ISupportInitialize)(this.c1Ribbon1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.c1InputPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.c1InputPanel2)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.skinIMG)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.freedeliviconIMG)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.c1InputPanel3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.c1StatusBar1)).BeginInit();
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
			this.c1Ribbon1.Size = new System.Drawing.Size(813, 129);
			this.c1Ribbon1.Tabs.Add(this.tabTitle);
			this.c1Ribbon1.VisualStyle = C1.Win.C1Ribbon.VisualStyle.Office2010Silver;
			// 
			// ribbonApplicationMenu1
			// 
			this.ribbonApplicationMenu1.BottomPaneItems.Add(this.ribbonButton1);
			this.ribbonApplicationMenu1.LargeImage = global::EMP.Properties.Resources.종이비행기32;
			this.ribbonApplicationMenu1.LeftPaneItems.Add(this.ribbonButton2);
			this.ribbonApplicationMenu1.LeftPaneItems.Add(this.ribbonSeparator2);
			this.ribbonApplicationMenu1.LeftPaneItems.Add(this.ribbonButton3);
			this.ribbonApplicationMenu1.LeftPaneItems.Add(this.ribbonButton4);
			this.ribbonApplicationMenu1.LeftPaneItems.Add(this.ribbonSeparator3);
			this.ribbonApplicationMenu1.LeftPaneItems.Add(this.ribbonButton5);
			this.ribbonApplicationMenu1.Name = "ribbonApplicationMenu1";
			this.ribbonApplicationMenu1.SmallImage = global::EMP.Properties.Resources.종이비행기16;
			this.ribbonApplicationMenu1.Visible = false;
			// 
			// ribbonButton1
			// 
			this.ribbonButton1.Name = "ribbonButton1";
			this.ribbonButton1.SmallImage = global::EMP.Properties.Resources.cross_octagon;
			this.ribbonButton1.Text = "창닫기";
			// 
			// ribbonButton2
			// 
			this.ribbonButton2.Name = "ribbonButton2";
			this.ribbonButton2.Text = "저장";
			// 
			// ribbonSeparator2
			// 
			this.ribbonSeparator2.Name = "ribbonSeparator2";
			// 
			// ribbonButton3
			// 
			this.ribbonButton3.Name = "ribbonButton3";
			this.ribbonButton3.Text = "복사";
			// 
			// ribbonButton4
			// 
			this.ribbonButton4.Name = "ribbonButton4";
			this.ribbonButton4.Text = "삭제";
			// 
			// ribbonSeparator3
			// 
			this.ribbonSeparator3.Name = "ribbonSeparator3";
			// 
			// ribbonButton5
			// 
			this.ribbonButton5.Name = "ribbonButton5";
			this.ribbonButton5.Text = "퀵작업실행";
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
			// tabTitle
			// 
			this.tabTitle.Groups.Add(this.ribbonGroup1);
			this.tabTitle.Groups.Add(this.ribbonGroup2);
			this.tabTitle.Groups.Add(this.ribbonGroup3);
			this.tabTitle.Name = "tabTitle";
			this.tabTitle.Text = "인터파크-오픈마켓OM ( sampleuser )";
			// 
			// ribbonGroup1
			// 
			this.ribbonGroup1.Items.Add(this.SaveBT);
			this.ribbonGroup1.Items.Add(this.ribbonSeparator11);
			this.ribbonGroup1.Items.Add(this.ViewBT);
			this.ribbonGroup1.Items.Add(this.ribbonSeparator4);
			this.ribbonGroup1.Items.Add(this.SourceBT);
			this.ribbonGroup1.Items.Add(this.ribbonSeparator1);
			this.ribbonGroup1.Items.Add(this.CloseBT);
			this.ribbonGroup1.Name = "ribbonGroup1";
			this.ribbonGroup1.Text = "도구";
			// 
			// SaveBT
			// 
			this.SaveBT.LargeImage = global::EMP.Properties.Resources.저장_48;
			this.SaveBT.Name = "SaveBT";
			this.SaveBT.ShortcutKeys = System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control;
			this.SaveBT.SmallImage = ((System.Drawing.Image)(resources.GetObject("SaveBT.SmallImage")));
			this.SaveBT.Text = "저장";
			this.SaveBT.Click += new System.EventHandler(this.SaveBT_Click);
			// 
			// ribbonSeparator11
			// 
			this.ribbonSeparator11.Name = "ribbonSeparator11";
			// 
			// ViewBT
			// 
			this.ViewBT.LargeImage = global::EMP.Properties.Resources.검색시작;
			this.ViewBT.Name = "ViewBT";
			this.ViewBT.SmallImage = ((System.Drawing.Image)(resources.GetObject("ViewBT.SmallImage")));
			this.ViewBT.Text = "미리보기";
			this.ViewBT.Click += new System.EventHandler(this.ViewBT_Click);
			// 
			// ribbonSeparator4
			// 
			this.ribbonSeparator4.HiddenMode = true;
			this.ribbonSeparator4.Name = "ribbonSeparator4";
			// 
			// SourceBT
			// 
			this.SourceBT.LargeImage = global::EMP.Properties.Resources.상세검색;
			this.SourceBT.Name = "SourceBT";
			this.SourceBT.SmallImage = ((System.Drawing.Image)(resources.GetObject("SourceBT.SmallImage")));
			this.SourceBT.Text = "소스확인";
			this.SourceBT.Click += new System.EventHandler(this.SourceBT_Click);
			// 
			// ribbonSeparator1
			// 
			this.ribbonSeparator1.Name = "ribbonSeparator1";
			// 
			// CloseBT
			// 
			this.CloseBT.LargeImage = global::EMP.Properties.Resources.창닫기;
			this.CloseBT.Name = "CloseBT";
			this.CloseBT.SmallImage = ((System.Drawing.Image)(resources.GetObject("CloseBT.SmallImage")));
			this.CloseBT.Text = "창닫기";
			this.CloseBT.Click += new System.EventHandler(this.CloseBT_Click);
			// 
			// ribbonGroup2
			// 
			this.ribbonGroup2.Name = "ribbonGroup2";
			this.ribbonGroup2.Text = "                                                                                                                      ";
			// 
			// ribbonGroup3
			// 
			this.ribbonGroup3.Items.Add(this.ribbonButton6);
			this.ribbonGroup3.Name = "ribbonGroup3";
			// 
			// ribbonButton6
			// 
			this.ribbonButton6.LargeImage = global::EMP.Properties.Resources.도움말1;
			this.ribbonButton6.Name = "ribbonButton6";
			this.ribbonButton6.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton6.SmallImage")));
			this.ribbonButton6.Text = "이용가이드";
			this.ribbonButton6.Click += new System.EventHandler(this.ribbonButton6_Click);
			// 
			// c1InputPanel1
			// 
			this.c1InputPanel1.BorderColor = System.Drawing.Color.Empty;
			this.c1InputPanel1.ChildSpacing = new System.Drawing.Size(8, 4);
			this.c1InputPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.c1InputPanel1.Font = new System.Drawing.Font("돋움", 9F);
			this.c1InputPanel1.Items.Add(this.inputGroupHeader2);
			this.c1InputPanel1.Items.Add(this.front_str_c);
			this.c1InputPanel1.Items.Add(this.front_str);
			this.c1InputPanel1.Items.Add(this.rear_str_c);
			this.c1InputPanel1.Items.Add(this.rear_str);
			this.c1InputPanel1.Items.Add(this.inputSeparator2);
			this.c1InputPanel1.Items.Add(this.prodtopview_c);
			this.c1InputPanel1.Items.Add(this.inputButton1);
			this.c1InputPanel1.Items.Add(this.prodtopview);
			this.c1InputPanel1.Location = new System.Drawing.Point(0, 0);
			this.c1InputPanel1.Name = "c1InputPanel1";
			this.c1InputPanel1.Size = new System.Drawing.Size(414, 285);
			this.c1InputPanel1.TabIndex = 12;
			this.c1InputPanel1.ToolTipSettings.AutomaticDelay = 50;
			this.c1InputPanel1.VisualStyle = C1.Win.C1InputPanel.VisualStyle.Office2010Silver;
			// 
			// inputGroupHeader2
			// 
			this.inputGroupHeader2.Font = new System.Drawing.Font("돋움", 9F);
			this.inputGroupHeader2.Name = "inputGroupHeader2";
			this.inputGroupHeader2.Text = "세부 설정";
			// 
			// front_str_c
			// 
			this.front_str_c.Break = C1.Win.C1InputPanel.BreakType.None;
			this.front_str_c.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.front_str_c.Name = "front_str_c";
			this.front_str_c.Text = "상품명 앞 추가글귀";
			this.front_str_c.ToolTipText = "<b>상품명 앞/뒤 글귀 추가란?</b><br><br>\r\n갤러리에 표시되는 상품명의 앞/ 뒤 부분에 사용자가 정의한 특정 문구를 추가적으로 표시 할 수 있습니다.<br>\r\n본 기능은 무료로 제공 됩니다.";
			this.front_str_c.Width = 143;
			// 
			// front_str
			// 
			this.front_str.Name = "front_str";
			this.front_str.Width = 236;
			// 
			// rear_str_c
			// 
			this.rear_str_c.Break = C1.Win.C1InputPanel.BreakType.None;
			this.rear_str_c.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.rear_str_c.Name = "rear_str_c";
			this.rear_str_c.Text = "상품명 뒤 추가글귀";
			this.rear_str_c.ToolTipText = "<b>상품명 앞/뒤 글귀 추가란?</b><br><br>\r\n갤러리에 표시되는 상품명의 앞/ 뒤 부분에 사용자가 정의한 특정 문구를 추가적으로 표시 할 수 있습니다.<br>\r\n본 기능은 무료로 제공 됩니다.";
			this.rear_str_c.Width = 143;
			// 
			// rear_str
			// 
			this.rear_str.Name = "rear_str";
			this.rear_str.Width = 236;
			// 
			// inputSeparator2
			// 
			this.inputSeparator2.Name = "inputSeparator2";
			this.inputSeparator2.Width = 389;
			// 
			// prodtopview_c
			// 
			this.prodtopview_c.Break = C1.Win.C1InputPanel.BreakType.None;
			this.prodtopview_c.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.prodtopview_c.Name = "prodtopview_c";
			this.prodtopview_c.Text = "우선 출력 상품";
			this.prodtopview_c.ToolTipText = resources.GetString("prodtopview_c.ToolTipText");
			this.prodtopview_c.Width = 275;
			this.prodtopview_c.CheckedChanged += new System.EventHandler(this.prodtopview_c_CheckedChanged);
			// 
			// inputButton1
			// 
			this.inputButton1.Name = "inputButton1";
			this.inputButton1.Text = "현재상품검색";
			this.inputButton1.Width = 104;
			this.inputButton1.Click += new System.EventHandler(this.inputButton1_Click);
			// 
			// prodtopview
			// 
			this.prodtopview.Height = 157;
			this.prodtopview.MaxLength = 2500;
			this.prodtopview.Multiline = true;
			this.prodtopview.Name = "prodtopview";
			this.prodtopview.ToolTipText = resources.GetString("prodtopview.ToolTipText");
			this.prodtopview.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Spread;
			this.prodtopview.Width = 387;
			// 
			// c1InputPanel2
			// 
			this.c1InputPanel2.BorderColor = System.Drawing.Color.Empty;
			this.c1InputPanel2.ChildSpacing = new System.Drawing.Size(8, 4);
			this.c1InputPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.c1InputPanel2.Font = new System.Drawing.Font("돋움", 9F);
			this.c1InputPanel2.Items.Add(this.inputGroupHeader1);
			this.c1InputPanel2.Items.Add(this.inputLabel1);
			this.c1InputPanel2.Items.Add(this.use_mode1);
			this.c1InputPanel2.Items.Add(this.use_mode0);
			this.c1InputPanel2.Items.Add(this.inputLabel2);
			this.c1InputPanel2.Items.Add(this.print_prod_max);
			this.c1InputPanel2.Items.Add(this.inputLabel3);
			this.c1InputPanel2.Items.Add(this.print_order);
			this.c1InputPanel2.Items.Add(this.inputLabel4);
			this.c1InputPanel2.Items.Add(this.g_made);
			this.c1InputPanel2.Items.Add(this.g_brand);
			this.c1InputPanel2.Items.Add(this.g_model);
			this.c1InputPanel2.Items.Add(this.g_origin);
			this.c1InputPanel2.Items.Add(this.inputLabel5);
			this.c1InputPanel2.Items.Add(this.galley_height);
			this.c1InputPanel2.Items.Add(this.inputLabel6);
			this.c1InputPanel2.Items.Add(this.inputLabel12);
			this.c1InputPanel2.Items.Add(this.inputLabel13);
			this.c1InputPanel2.Items.Add(this.inputLabel7);
			this.c1InputPanel2.Items.Add(this.esmLabel);
			this.c1InputPanel2.Location = new System.Drawing.Point(0, 0);
			this.c1InputPanel2.Name = "c1InputPanel2";
			this.c1InputPanel2.Size = new System.Drawing.Size(398, 285);
			this.c1InputPanel2.TabIndex = 13;
			this.c1InputPanel2.ToolTipSettings.AutomaticDelay = 50;
			this.c1InputPanel2.ToolTipSettings.Images.Add(new C1.Win.C1InputPanel.ImageEntry("gallery_img_question.gif", ((System.Drawing.Image)(resources.GetObject("c1InputPanel2.ToolTipSettings.Images")))));
			this.c1InputPanel2.VisualStyle = C1.Win.C1InputPanel.VisualStyle.Office2010Silver;
			// 
			// inputGroupHeader1
			// 
			this.inputGroupHeader1.Font = new System.Drawing.Font("돋움", 9F);
			this.inputGroupHeader1.Name = "inputGroupHeader1";
			this.inputGroupHeader1.Text = "기본 설정";
			// 
			// inputLabel1
			// 
			this.inputLabel1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.inputLabel1.Name = "inputLabel1";
			this.inputLabel1.Text = "갤러리 사용여부";
			this.inputLabel1.Width = 100;
			// 
			// use_mode1
			// 
			this.use_mode1.Break = C1.Win.C1InputPanel.BreakType.None;
			this.use_mode1.GroupName = "use_mode";
			this.use_mode1.Name = "use_mode1";
			this.use_mode1.Text = "사용";
			// 
			// use_mode0
			// 
			this.use_mode0.GroupName = "use_mode";
			this.use_mode0.Name = "use_mode0";
			this.use_mode0.Text = "사용안함";
			// 
			// inputLabel2
			// 
			this.inputLabel2.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.inputLabel2.Name = "inputLabel2";
			this.inputLabel2.Text = "상품 노출 갯수";
			this.inputLabel2.Width = 100;
			// 
			// print_prod_max
			// 
			this.print_prod_max.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
			this.print_prod_max.Name = "print_prod_max";
			this.print_prod_max.Width = 120;
			// 
			// inputLabel3
			// 
			this.inputLabel3.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.inputLabel3.Name = "inputLabel3";
			this.inputLabel3.Text = "상품 노출 방식";
			this.inputLabel3.Width = 100;
			// 
			// print_order
			// 
			this.print_order.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
			this.print_order.Name = "print_order";
			this.print_order.Width = 120;
			// 
			// inputLabel4
			// 
			this.inputLabel4.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.inputLabel4.Name = "inputLabel4";
			this.inputLabel4.Text = "갤러리 표기내용";
			this.inputLabel4.ToolTipText = "갤러리 표기내용은 오픈마켓에 따라 표기되지 않을 수 있습니다.";
			this.inputLabel4.Width = 100;
			// 
			// g_made
			// 
			this.g_made.Break = C1.Win.C1InputPanel.BreakType.None;
			this.g_made.Name = "g_made";
			this.g_made.Text = "제조사";
			this.g_made.ToolTipText = "갤러리 표기내용은 오픈마켓에 따라 표기되지 않을 수 있습니다.";
			// 
			// g_brand
			// 
			this.g_brand.Break = C1.Win.C1InputPanel.BreakType.None;
			this.g_brand.Name = "g_brand";
			this.g_brand.Text = "브랜드";
			this.g_brand.ToolTipText = "갤러리 표기내용은 오픈마켓에 따라 표기되지 않을 수 있습니다.";
			// 
			// g_model
			// 
			this.g_model.Break = C1.Win.C1InputPanel.BreakType.None;
			this.g_model.Name = "g_model";
			this.g_model.Text = "모델명";
			this.g_model.ToolTipText = "갤러리 표기내용은 오픈마켓에 따라 표기되지 않을 수 있습니다.";
			// 
			// g_origin
			// 
			this.g_origin.Name = "g_origin";
			this.g_origin.Text = "원산지";
			this.g_origin.ToolTipText = "갤러리 표기내용은 오픈마켓에 따라 표기되지 않을 수 있습니다.";
			// 
			// inputLabel5
			// 
			this.inputLabel5.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.inputLabel5.Name = "inputLabel5";
			this.inputLabel5.Text = "갤러리 높이설정";
			this.inputLabel5.ToolTipText = resources.GetString("inputLabel5.ToolTipText");
			this.inputLabel5.Width = 100;
			// 
			// galley_height
			// 
			this.galley_height.Break = C1.Win.C1InputPanel.BreakType.None;
			this.galley_height.Name = "galley_height";
			this.galley_height.Text = "0";
			this.galley_height.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.galley_height.ToolTipText = resources.GetString("galley_height.ToolTipText");
			this.galley_height.Width = 44;
			this.galley_height.WordWrap = false;
			// 
			// inputLabel6
			// 
			this.inputLabel6.Break = C1.Win.C1InputPanel.BreakType.Row;
			this.inputLabel6.Name = "inputLabel6";
			this.inputLabel6.Text = "px";
			this.inputLabel6.Width = 18;
			// 
			// inputLabel12
			// 
			this.inputLabel12.Break = C1.Win.C1InputPanel.BreakType.Row;
			this.inputLabel12.Font = new System.Drawing.Font("돋움", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.inputLabel12.ForeColor = System.Drawing.Color.IndianRed;
			this.inputLabel12.Height = 32;
			this.inputLabel12.Name = "inputLabel12";
			this.inputLabel12.Text = "* EMP에서 제공하는 갤러리의 가로사이즈(width)는 785px로 고정되어 \r\n  있고, 높이 값(height)은 출력되는 상품 수에 따라 달라집니다. ";
			this.inputLabel12.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
			this.inputLabel12.Width = 377;
			// 
			// inputLabel13
			// 
			this.inputLabel13.Break = C1.Win.C1InputPanel.BreakType.Row;
			this.inputLabel13.Font = new System.Drawing.Font("돋움", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.inputLabel13.ForeColor = System.Drawing.Color.IndianRed;
			this.inputLabel13.Height = 21;
			this.inputLabel13.Name = "inputLabel13";
			this.inputLabel13.Text = "* 높이값 변경시 기존 등록된 상품은 수정전송을 해야 적용이 됩니다.";
			this.inputLabel13.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
			this.inputLabel13.Width = 377;
			// 
			// inputLabel7
			// 
			this.inputLabel7.Break = C1.Win.C1InputPanel.BreakType.Row;
			this.inputLabel7.Font = new System.Drawing.Font("돋움", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.inputLabel7.ForeColor = System.Drawing.Color.IndianRed;
			this.inputLabel7.Height = 20;
			this.inputLabel7.Name = "inputLabel7";
			this.inputLabel7.Text = "* 상단이미지 추가시 기본사이즈보다 큰경우 높이값에 포함되어야 합니다.";
			this.inputLabel7.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
			this.inputLabel7.Width = 373;
			// 
			// esmLabel
			// 
			this.esmLabel.Break = C1.Win.C1InputPanel.BreakType.Row;
			this.esmLabel.Font = new System.Drawing.Font("돋움", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.esmLabel.ForeColor = System.Drawing.Color.IndianRed;
			this.esmLabel.Height = 20;
			this.esmLabel.Name = "esmLabel";
			this.esmLabel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.esmLabel.Text = "* 갤러리에 표기되는 상품가격은 '즉시할인가'가 아닌 '판매가'로 노출됩니다.";
			this.esmLabel.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
			this.esmLabel.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
			this.esmLabel.Width = 385;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.c1InputPanel2);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.c1InputPanel1);
			this.splitContainer1.Size = new System.Drawing.Size(813, 285);
			this.splitContainer1.SplitterDistance = 398;
			this.splitContainer1.SplitterWidth = 1;
			this.splitContainer1.TabIndex = 7;
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.Location = new System.Drawing.Point(0, 129);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.splitContainer1);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.skinIMG);
			this.splitContainer2.Panel2.Controls.Add(this.bottomhtmlIMG);
			this.splitContainer2.Panel2.Controls.Add(this.freedeliviconIMG);
			this.splitContainer2.Panel2.Controls.Add(this.c1InputPanel3);
			this.splitContainer2.Size = new System.Drawing.Size(813, 491);
			this.splitContainer2.SplitterDistance = 285;
			this.splitContainer2.SplitterWidth = 1;
			this.splitContainer2.TabIndex = 8;
			// 
			// skinIMG
			// 
			this.skinIMG.ImageLocation = "http://srcfile.example/default/default/pview_s.gif";
			this.skinIMG.Location = new System.Drawing.Point(125, 31);
			this.skinIMG.Name = "skinIMG";
			this.skinIMG.Size = new System.Drawing.Size(120, 113);
			this.skinIMG.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.skinIMG.TabIndex = 1;
			this.skinIMG.TabStop = false;
			this.skinIMG.Tag = "1";
			// 
			// bottomhtmlIMG
			// 
			this.bottomhtmlIMG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bottomhtmlIMG.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.bottomhtmlIMG.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.bottomhtmlIMG.Location = new System.Drawing.Point(434, 68);
			this.bottomhtmlIMG.Name = "bottomhtmlIMG";
			this.bottomhtmlIMG.Size = new System.Drawing.Size(30, 30);
			this.bottomhtmlIMG.TabIndex = 15;
			// 
			// freedeliviconIMG
			// 
			this.freedeliviconIMG.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(241)))), ((int)(((byte)(250)))));
			this.freedeliviconIMG.ImageLocation = "http://srcfile.example/_icons/freedeliv/icon_01.gif";
			this.freedeliviconIMG.Location = new System.Drawing.Point(434, 113);
			this.freedeliviconIMG.Name = "freedeliviconIMG";
			this.freedeliviconIMG.Size = new System.Drawing.Size(63, 40);
			this.freedeliviconIMG.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.freedeliviconIMG.TabIndex = 16;
			this.freedeliviconIMG.TabStop = false;
			this.freedeliviconIMG.Tag = "3";
			// 
			// c1InputPanel3
			// 
			this.c1InputPanel3.BorderColor = System.Drawing.Color.Empty;
			this.c1InputPanel3.ChildSpacing = new System.Drawing.Size(8, 4);
			this.c1InputPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.c1InputPanel3.Font = new System.Drawing.Font("돋움", 9F);
			this.c1InputPanel3.Items.Add(this.inputGroupHeader4);
			this.c1InputPanel3.Items.Add(this.inputLabel11);
			this.c1InputPanel3.Items.Add(this.inputLabel9);
			this.c1InputPanel3.Items.Add(this.inputLabel10);
			this.c1InputPanel3.Items.Add(this.skintitle);
			this.c1InputPanel3.Items.Add(this.mySkinBT);
			this.c1InputPanel3.Items.Add(this.inputSeparator3);
			this.c1InputPanel3.Items.Add(this.top_html_c);
			this.c1InputPanel3.Items.Add(this.tophtml);
			this.c1InputPanel3.Items.Add(this.inputLabel8);
			this.c1InputPanel3.Items.Add(this.bottom_html_c);
			this.c1InputPanel3.Items.Add(this.bottomhtml);
			this.c1InputPanel3.Items.Add(this.colorDialogBT);
			this.c1InputPanel3.Items.Add(this.inputSeparator1);
			this.c1InputPanel3.Items.Add(this.freedelivicon_c);
			this.c1InputPanel3.Items.Add(this.freedeliviconBT);
			this.c1InputPanel3.Location = new System.Drawing.Point(0, 0);
			this.c1InputPanel3.Name = "c1InputPanel3";
			this.c1InputPanel3.Size = new System.Drawing.Size(813, 205);
			this.c1InputPanel3.TabIndex = 17;
			this.c1InputPanel3.ToolTipSettings.AutomaticDelay = 50;
			this.c1InputPanel3.VisualStyle = C1.Win.C1InputPanel.VisualStyle.Office2010Silver;
			// 
			// inputGroupHeader4
			// 
			this.inputGroupHeader4.Font = new System.Drawing.Font("돋움", 9F);
			this.inputGroupHeader4.Name = "inputGroupHeader4";
			this.inputGroupHeader4.Text = "디자인 설정";
			// 
			// inputLabel11
			// 
			this.inputLabel11.Break = C1.Win.C1InputPanel.BreakType.Row;
			this.inputLabel11.Height = 39;
			this.inputLabel11.Name = "inputLabel11";
			this.inputLabel11.ToolTipText = resources.GetString("inputLabel11.ToolTipText");
			this.inputLabel11.Width = 100;
			// 
			// inputLabel9
			// 
			this.inputLabel9.Break = C1.Win.C1InputPanel.BreakType.Column;
			this.inputLabel9.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.inputLabel9.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Center;
			this.inputLabel9.Name = "inputLabel9";
			this.inputLabel9.Text = "스킨설정";
			this.inputLabel9.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Center;
			this.inputLabel9.Width = 100;
			// 
			// inputLabel10
			// 
			this.inputLabel10.Break = C1.Win.C1InputPanel.BreakType.Row;
			this.inputLabel10.Height = 113;
			this.inputLabel10.Name = "inputLabel10";
			this.inputLabel10.Width = 120;
			// 
			// skintitle
			// 
			this.skintitle.Break = C1.Win.C1InputPanel.BreakType.Row;
			this.skintitle.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.skintitle.Height = 19;
			this.skintitle.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Center;
			this.skintitle.Name = "skintitle";
			this.skintitle.Text = "기본스킨";
			this.skintitle.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Center;
			this.skintitle.Width = 120;
			// 
			// mySkinBT
			// 
			this.mySkinBT.Break = C1.Win.C1InputPanel.BreakType.Column;
			this.mySkinBT.Name = "mySkinBT";
			this.mySkinBT.Text = "스킨 변경하기";
			this.mySkinBT.Width = 120;
			this.mySkinBT.Click += new System.EventHandler(this.mySkinBT_Click);
			// 
			// inputSeparator3
			// 
			this.inputSeparator3.Break = C1.Win.C1InputPanel.BreakType.Column;
			this.inputSeparator3.ElementHeight = 167;
			this.inputSeparator3.Height = 170;
			this.inputSeparator3.Name = "inputSeparator3";
			this.inputSeparator3.Width = 1;
			// 
			// top_html_c
			// 
			this.top_html_c.Break = C1.Win.C1InputPanel.BreakType.None;
			this.top_html_c.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.top_html_c.Name = "top_html_c";
			this.top_html_c.Text = "상단 이미지 경로";
			this.top_html_c.ToolTipText = resources.GetString("top_html_c.ToolTipText");
			this.top_html_c.Width = 147;
			// 
			// tophtml
			// 
			this.tophtml.Name = "tophtml";
			this.tophtml.ToolTipText = resources.GetString("tophtml.ToolTipText");
			this.tophtml.Width = 364;
			// 
			// inputLabel8
			// 
			this.inputLabel8.Break = C1.Win.C1InputPanel.BreakType.Row;
			this.inputLabel8.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
			this.inputLabel8.Name = "inputLabel8";
			this.inputLabel8.Text = "jpg, gif 만 허용";
			this.inputLabel8.Width = 516;
			// 
			// bottom_html_c
			// 
			this.bottom_html_c.Break = C1.Win.C1InputPanel.BreakType.None;
			this.bottom_html_c.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.bottom_html_c.Height = 30;
			this.bottom_html_c.Name = "bottom_html_c";
			this.bottom_html_c.Text = "백그라운드 색상 지정";
			this.bottom_html_c.ToolTipText = "갤러리의 백그라운드 색상을 지정 하실 수 있습니다.";
			this.bottom_html_c.Width = 182;
			// 
			// bottomhtml
			// 
			this.bottomhtml.Break = C1.Win.C1InputPanel.BreakType.None;
			this.bottomhtml.Name = "bottomhtml";
			this.bottomhtml.Width = 69;
			this.bottomhtml.ChangeCommitted += new System.EventHandler(this.bottomhtml_ChangeCommitted);
			// 
			// colorDialogBT
			// 
			this.colorDialogBT.Name = "colorDialogBT";
			this.colorDialogBT.Text = "색상표열기";
			this.colorDialogBT.ToolTipText = "갤러리의 백그라운드 색상을 지정 하실 수 있습니다.";
			this.colorDialogBT.Click += new System.EventHandler(this.colorDialogBT_Click);
			// 
			// inputSeparator1
			// 
			this.inputSeparator1.Name = "inputSeparator1";
			this.inputSeparator1.Width = 498;
			// 
			// freedelivicon_c
			// 
			this.freedelivicon_c.Break = C1.Win.C1InputPanel.BreakType.None;
			this.freedelivicon_c.CheckState = System.Windows.Forms.CheckState.Checked;
			this.freedelivicon_c.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.freedelivicon_c.Height = 40;
			this.freedelivicon_c.Name = "freedelivicon_c";
			this.freedelivicon_c.Text = "무료배송 아이콘표시";
			this.freedelivicon_c.ToolTipText = "<b>무료배송 이미지는?</b><br><br>\r\n\r\n갤러리에 표시된 물품중 <font color=blue><b>무료배송</b></font> 상품의 경우 <br>\r\n상품 이미지에 <font color=blue><b>무료배송 아이콘</b></font>을 겹쳐서 표시하여 드리므로 구매자에게 도움이 됩니다.";
			this.freedelivicon_c.Width = 217;
			// 
			// freedeliviconBT
			// 
			this.freedeliviconBT.Height = 40;
			this.freedeliviconBT.Name = "freedeliviconBT";
			this.freedeliviconBT.Text = "아이콘 변경하기";
			this.freedeliviconBT.ToolTipText = "<b>무료배송 이미지는?</b><br><br>\r\n\r\n갤러리에 표시된 물품중 <font color=blue><b>무료배송</b></font> 상품의 경우 <br>\r\n상품 이미지에 <font color=blue><b>무료배송 아이콘</b></font>을 겹쳐서 표시하여 드리므로 구매자에게 도움이 됩니다.";
			this.freedeliviconBT.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Center;
			this.freedeliviconBT.Click += new System.EventHandler(this.freedeliviconBT_Click);
			// 
			// c1StatusBar1
			// 
			this.c1StatusBar1.Location = new System.Drawing.Point(0, 620);
			this.c1StatusBar1.Name = "c1StatusBar1";
			this.c1StatusBar1.Size = new System.Drawing.Size(813, 23);
			this.c1StatusBar1.VisualStyle = C1.Win.C1Ribbon.VisualStyle.Office2010Silver;
			// 
			// TabGalleryForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(813, 643);
			this.Controls.Add(this.splitContainer2);
			this.Controls.Add(this.c1StatusBar1);
			this.Controls.Add(this.c1Ribbon1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TabGalleryForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "오토 갤러리 관리";
			this.Shown += new System.EventHandler(this.TabGalleryForm_Shown);
			((System.ComponentModel.ISupportInitialize)(this.c1Ribbon1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.c1InputPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.c1InputPanel2)).EndInit();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.Panel2.PerformLayout();
			this.splitContainer2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.skinIMG)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.freedeliviconIMG)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.c1InputPanel3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.c1StatusBar1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private C1.Win.C1Ribbon.C1Ribbon c1Ribbon1;
		private C1.Win.C1Ribbon.RibbonApplicationMenu ribbonApplicationMenu1;
		private C1.Win.C1Ribbon.RibbonButton ribbonButton1;
		private C1.Win.C1Ribbon.RibbonButton ribbonButton2;
		private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator2;
		private C1.Win.C1Ribbon.RibbonButton ribbonButton3;
		private C1.Win.C1Ribbon.RibbonButton ribbonButton4;
		private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator3;
		private C1.Win.C1Ribbon.RibbonButton ribbonButton5;
		private C1.Win.C1Ribbon.RibbonConfigToolBar ribbonConfigToolBar1;
		private C1.Win.C1Ribbon.RibbonQat ribbonQat1;
		private C1.Win.C1Ribbon.RibbonTab tabTitle;
		private C1.Win.C1Ribbon.RibbonGroup ribbonGroup1;
		private C1.Win.C1Ribbon.RibbonButton SaveBT;
		private C1.Win.C1Ribbon.RibbonButton ViewBT;
		private C1.Win.C1Ribbon.RibbonButton SourceBT;
		private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator1;
		private C1.Win.C1Ribbon.RibbonButton CloseBT;
		private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator11;
		private C1.Win.C1InputPanel.C1InputPanel c1InputPanel1;
		private C1.Win.C1InputPanel.InputGroupHeader inputGroupHeader2;
		private C1.Win.C1InputPanel.C1InputPanel c1InputPanel2;
		private C1.Win.C1InputPanel.InputGroupHeader inputGroupHeader1;
		private C1.Win.C1InputPanel.InputLabel inputLabel1;
		private C1.Win.C1InputPanel.InputRadioButton use_mode1;
		private C1.Win.C1InputPanel.InputRadioButton use_mode0;
		private C1.Win.C1InputPanel.InputLabel inputLabel2;
		private C1.Win.C1InputPanel.InputComboBox print_prod_max;
		private C1.Win.C1InputPanel.InputLabel inputLabel3;
		private C1.Win.C1InputPanel.InputComboBox print_order;
		private C1.Win.C1InputPanel.InputCheckBox g_made;
		private C1.Win.C1InputPanel.InputCheckBox g_brand;
		private C1.Win.C1InputPanel.InputCheckBox g_model;
		private C1.Win.C1InputPanel.InputCheckBox g_origin;
		private C1.Win.C1InputPanel.InputLabel inputLabel5;
		private C1.Win.C1InputPanel.InputTextBox galley_height;
		private C1.Win.C1InputPanel.InputLabel inputLabel6;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private C1.Win.C1InputPanel.InputCheckBox front_str_c;
		private C1.Win.C1InputPanel.InputTextBox front_str;
		private C1.Win.C1InputPanel.InputCheckBox rear_str_c;
		private C1.Win.C1InputPanel.InputTextBox rear_str;
		private C1.Win.C1InputPanel.InputSeparator inputSeparator2;
		private C1.Win.C1InputPanel.InputCheckBox prodtopview_c;
		private C1.Win.C1InputPanel.InputTextBox prodtopview;
		private C1.Win.C1InputPanel.InputLabel inputLabel4;
		private System.Windows.Forms.PictureBox skinIMG;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.Label bottomhtmlIMG;
		private System.Windows.Forms.PictureBox freedeliviconIMG;
		private C1.Win.C1InputPanel.C1InputPanel c1InputPanel3;
		private C1.Win.C1InputPanel.InputGroupHeader inputGroupHeader4;
		private C1.Win.C1InputPanel.InputLabel inputLabel9;
		private C1.Win.C1InputPanel.InputLabel skintitle;
		private C1.Win.C1InputPanel.InputCheckBox top_html_c;
		private C1.Win.C1InputPanel.InputTextBox tophtml;
		private C1.Win.C1InputPanel.InputLabel inputLabel8;
		private C1.Win.C1InputPanel.InputButton mySkinBT;
		private C1.Win.C1InputPanel.InputCheckBox bottom_html_c;
		private C1.Win.C1InputPanel.InputTextBox bottomhtml;
		private C1.Win.C1InputPanel.InputButton colorDialogBT;
		private C1.Win.C1InputPanel.InputSeparator inputSeparator1;
		private C1.Win.C1InputPanel.InputCheckBox freedelivicon_c;
		private C1.Win.C1InputPanel.InputButton freedeliviconBT;
		private C1.Win.C1InputPanel.InputLabel inputLabel10;
		private C1.Win.C1InputPanel.InputLabel inputLabel11;
		private C1.Win.C1InputPanel.InputSeparator inputSeparator3;
		private C1.Win.C1Ribbon.C1StatusBar c1StatusBar1;
		private C1.Win.C1InputPanel.InputButton inputButton1;
		private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator4;
		private C1.Win.C1Ribbon.RibbonGroup ribbonGroup2;
		private C1.Win.C1Ribbon.RibbonGroup ribbonGroup3;
		private C1.Win.C1Ribbon.RibbonButton ribbonButton6;
		private C1.Win.C1InputPanel.InputLabel esmLabel;
		private C1.Win.C1InputPanel.InputLabel inputLabel7;
		private C1.Win.C1InputPanel.InputLabel inputLabel12;
		private C1.Win.C1InputPanel.InputLabel inputLabel13;
	}
}
