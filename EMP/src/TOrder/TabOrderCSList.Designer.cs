namespace EMP.TOrder
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using CommonData;
	using CommonLib;
	using EMP.Properties;
	using EMP.TOrder;
	using System.Data.SqlClient;
	using System.Data;

	using C1.Win.C1Ribbon;
	using C1.Win.C1Input;
	using C1.Win.C1FlexGrid;

	public partial class TabOrderCSList
	{
		/// <summary> 
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		/// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
		protected override void Dispose(bool disposing)
		{

			try
			{
				if (m != null)
					m.Dispose();

				if (disposing && (components != null))
				{
					components.Dispose();
				}
				base.Dispose(disposing);
			}
			catch { }
		}

		#region 구성 요소 디자이너에서 생성한 코드

		/// <summary> 
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabOrderCSList));
			this.c1Ribbon1 = new C1.Win.C1Ribbon.C1Ribbon();
			this.ribbonApplicationMenu1 = new C1.Win.C1Ribbon.RibbonApplicationMenu();
			this.ribbonConfigToolBar1 = new C1.Win.C1Ribbon.RibbonConfigToolBar();
			this.ribbonQat1 = new C1.Win.C1Ribbon.RibbonQat();
			this.ribbonTab1 = new C1.Win.C1Ribbon.RibbonTab();
			this.ribbonGroup12 = new C1.Win.C1Ribbon.RibbonGroup();
			this.ribbonToolBar411 = new C1.Win.C1Ribbon.RibbonToolBar();
			this.OrderCSKeyword = new C1.Win.C1Ribbon.RibbonComboBox();
			this.OrderCSSearchType = new C1.Win.C1Ribbon.RibbonComboBox();
			this.ribbonButton4213 = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButton24 = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButton62 = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButton66 = new C1.Win.C1Ribbon.RibbonButton();
			this.OrderCSSearchFlag = new C1.Win.C1Ribbon.RibbonComboBox();
			this.ribbonButton411 = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButton4 = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButton511 = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButton611 = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButton5 = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButton6 = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButton7 = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButton8 = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonToolBar31 = new C1.Win.C1Ribbon.RibbonToolBar();
			this.OrderCSSdate = new C1.Win.C1Ribbon.RibbonDatePicker();
			this.OrderCSEdate = new C1.Win.C1Ribbon.RibbonDatePicker();
			this.OrderCSDateFlag = new C1.Win.C1Ribbon.RibbonComboBox();
			this.ribbonButton46 = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonToolBar42 = new C1.Win.C1Ribbon.RibbonToolBar();
			this.OrderCSSearchInitBT = new C1.Win.C1Ribbon.RibbonButton();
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
			this.OrderCSSearchBT = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonSeparator1 = new C1.Win.C1Ribbon.RibbonSeparator();
			this.CsN = new C1.Win.C1Ribbon.RibbonCheckBox();
			this.CsY = new C1.Win.C1Ribbon.RibbonCheckBox();
			this.OrderCSTypeFlag = new C1.Win.C1Ribbon.RibbonComboBox();
			this.ribbonButton1 = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButton2 = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonButton3 = new C1.Win.C1Ribbon.RibbonButton();
			this.all = new C1.Win.C1Ribbon.RibbonButton();
			this.OrderCSMemo = new C1.Win.C1Ribbon.RibbonButton();
			this.OrderCSAutoLog = new C1.Win.C1Ribbon.RibbonButton();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.c1DockingTab1 = new C1.Win.C1Command.C1DockingTab();
			this.c1DockingTabPage1 = new C1.Win.C1Command.C1DockingTabPage();
			this.tabOrderDataSet1 = new TabOrderDataSet();
			((System.ComponentModel.ISupportInitialize)(this.c1Ribbon1)).BeginInit();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.c1DockingTab1)).BeginInit();
			this.c1DockingTab1.SuspendLayout();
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
			this.c1Ribbon1.Size = new System.Drawing.Size(1092, 152);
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
			this.ribbonTab1.Text = "주문CS";
			// 
			// ribbonGroup12
			// 
			this.ribbonGroup12.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.ribbonGroup12.Items.Add(this.ribbonToolBar411);
			this.ribbonGroup12.Items.Add(this.ribbonToolBar31);
			this.ribbonGroup12.Items.Add(this.ribbonToolBar42);
			this.ribbonGroup12.Items.Add(this.ribbonSeparator61);
			this.ribbonGroup12.Items.Add(this.OrderCSSearchBT);
			this.ribbonGroup12.Items.Add(this.ribbonSeparator1);
			this.ribbonGroup12.Items.Add(this.CsN);
			this.ribbonGroup12.Items.Add(this.CsY);
			this.ribbonGroup12.Items.Add(this.OrderCSTypeFlag);
			this.ribbonGroup12.Name = "ribbonGroup12";
			this.ribbonGroup12.Text = "검색";
			// 
			// ribbonToolBar411
			// 
			this.ribbonToolBar411.Items.Add(this.OrderCSKeyword);
			this.ribbonToolBar411.Items.Add(this.OrderCSSearchType);
			this.ribbonToolBar411.Items.Add(this.OrderCSSearchFlag);
			this.ribbonToolBar411.MarginBottom = 0;
			this.ribbonToolBar411.MarginTop = 1;
			this.ribbonToolBar411.Name = "ribbonToolBar411";
			// 
			// OrderCSKeyword
			// 
			this.OrderCSKeyword.AutoCompleteMode = ((C1.Win.C1Ribbon.ComboBoxAutoCompleteMode)(1));
			this.OrderCSKeyword.Label = "검색";
			this.OrderCSKeyword.MaxLength = 4000;
			this.OrderCSKeyword.Name = "OrderCSKeyword";
			this.OrderCSKeyword.TextAreaWidth = 168;
			this.OrderCSKeyword.KeyDown += OrderCSKeyword_KeyDown;
			// 
			// OrderCSSearchType
			// 
			this.OrderCSSearchType.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
			this.OrderCSSearchType.Items.Add(this.ribbonButton4213);
			this.OrderCSSearchType.Items.Add(this.ribbonButton24);
			this.OrderCSSearchType.Items.Add(this.ribbonButton62);
			this.OrderCSSearchType.Items.Add(this.ribbonButton66);
			this.OrderCSSearchType.Name = "OrderCSSearchType";
			this.OrderCSSearchType.TextAreaWidth = 50;
			// 
			// ribbonButton4213
			// 
			this.ribbonButton4213.Name = "ribbonButton4213";
			this.ribbonButton4213.Tag = "part";
			this.ribbonButton4213.Text = "부분일치 검색";
			// 
			// ribbonButton24
			// 
			this.ribbonButton24.Name = "ribbonButton24";
			this.ribbonButton24.Tag = "perfact";
			this.ribbonButton24.Text = "완전일치 검색";
			// 
			// ribbonButton62
			// 
			this.ribbonButton62.Name = "ribbonButton62";
			this.ribbonButton62.Tag = "and";
			this.ribbonButton62.Text = "AND 검색";
			// 
			// ribbonButton66
			// 
			this.ribbonButton66.Name = "ribbonButton66";
			this.ribbonButton66.Tag = "or";
			this.ribbonButton66.Text = "OR 검색";
			// 
			// OrderCSSearchFlag
			// 
			this.OrderCSSearchFlag.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
			this.OrderCSSearchFlag.Items.Add(this.ribbonButton411);
			this.OrderCSSearchFlag.Items.Add(this.ribbonButton4);
			this.OrderCSSearchFlag.Items.Add(this.ribbonButton511);
			this.OrderCSSearchFlag.Items.Add(this.ribbonButton611);
			this.OrderCSSearchFlag.Items.Add(this.ribbonButton5);
			this.OrderCSSearchFlag.Items.Add(this.ribbonButton6);
			this.OrderCSSearchFlag.Items.Add(this.ribbonButton7);
			this.OrderCSSearchFlag.Items.Add(this.ribbonButton8);
			this.OrderCSSearchFlag.Name = "OrderCSSearchFlag";
			this.OrderCSSearchFlag.TextAreaWidth = 50;
			// 
			// ribbonButton411
			// 
			this.ribbonButton411.Name = "ribbonButton411";
			this.ribbonButton411.Tag = "all";
			this.ribbonButton411.Text = "모두";
			// 
			// ribbonButton4
			// 
			this.ribbonButton4.Name = "ribbonButton4";
			this.ribbonButton4.Tag = "a.number";
			this.ribbonButton4.Text = "주문DB번호";
			// 
			// ribbonButton511
			// 
			this.ribbonButton511.Name = "ribbonButton511";
			this.ribbonButton511.Tag = "a.oname";
			this.ribbonButton511.Text = "주문자";
			// 
			// ribbonButton611
			// 
			this.ribbonButton611.Name = "ribbonButton611";
			this.ribbonButton611.Tag = "a.gname";
			this.ribbonButton611.Text = "수령자";
			// 
			// ribbonButton5
			// 
			this.ribbonButton5.Name = "ribbonButton5";
			this.ribbonButton5.Tag = "a.pname";
			this.ribbonButton5.Text = "상품명";
			// 
			// ribbonButton6
			// 
			this.ribbonButton6.Name = "ribbonButton6";
            this.ribbonButton6.Tag = "a.ocode";
			this.ribbonButton6.Text = "사이트주문번호";
			// 
			// ribbonButton7
			// 
			this.ribbonButton7.Name = "ribbonButton7";
			this.ribbonButton7.Tag = "c.msg";
			this.ribbonButton7.Text = "CS 내용";
			// 
			// ribbonButton8
			// 
			this.ribbonButton8.Name = "ribbonButton8";
			this.ribbonButton8.Tag = "c.wid";
			this.ribbonButton8.Text = "CS 작성자";
			// 
			// ribbonToolBar31
			// 
			this.ribbonToolBar31.Items.Add(this.OrderCSSdate);
			this.ribbonToolBar31.Items.Add(this.OrderCSEdate);
			this.ribbonToolBar31.Items.Add(this.OrderCSDateFlag);
			this.ribbonToolBar31.MarginBottom = 0;
			this.ribbonToolBar31.MarginTop = 1;
			this.ribbonToolBar31.Name = "ribbonToolBar31";
			// 
			// OrderCSSdate
			// 
			this.OrderCSSdate.Label = "날짜";
			this.OrderCSSdate.Name = "OrderCSSdate";
			this.OrderCSSdate.TextAreaWidth = 75;
			// 
			// OrderCSEdate
			// 
			this.OrderCSEdate.Name = "OrderCSEdate";
			this.OrderCSEdate.TextAreaWidth = 75;
			// 
			// OrderCSDateFlag
			// 
			this.OrderCSDateFlag.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
			this.OrderCSDateFlag.Items.Add(this.ribbonButton46);
			this.OrderCSDateFlag.Name = "OrderCSDateFlag";
			this.OrderCSDateFlag.TextAreaWidth = 86;
			// 
			// ribbonButton46
			// 
			this.ribbonButton46.Name = "ribbonButton46";
			this.ribbonButton46.Tag = "c.wdate";
			this.ribbonButton46.Text = "작성일";
			// 
			// ribbonToolBar42
			// 
			this.ribbonToolBar42.Items.Add(this.OrderCSSearchInitBT);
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
			// OrderCSSearchInitBT
			// 
			this.OrderCSSearchInitBT.Name = "OrderCSSearchInitBT";
			this.OrderCSSearchInitBT.Text = "검색초기화";
			this.OrderCSSearchInitBT.Click += new System.EventHandler(this.OrderCSSearchInitBT_Click);
			// 
			// ribbonSeparator181
			// 
			this.ribbonSeparator181.Name = "ribbonSeparator181";
			// 
			// ribbonToggleButton11
			// 
			this.ribbonToggleButton11.CanDepress = false;
			this.ribbonToggleButton11.Name = "ribbonToggleButton11";
			this.ribbonToggleButton11.Tag = "0";
			this.ribbonToggleButton11.Text = "오늘";
			this.ribbonToggleButton11.ToggleGroupName = "OrderCSDays";
			this.ribbonToggleButton11.Click += new System.EventHandler(this.ClickOrderCSDateQBT);
			// 
			// ribbonToggleButton1511
			// 
			this.ribbonToggleButton1511.CanDepress = false;
			this.ribbonToggleButton1511.Name = "ribbonToggleButton1511";
			this.ribbonToggleButton1511.Pressed = true;
			this.ribbonToggleButton1511.Tag = "-14";
			this.ribbonToggleButton1511.Text = "2주";
			this.ribbonToggleButton1511.ToggleGroupName = "OrderCSDays";
			this.ribbonToggleButton1511.Click += new System.EventHandler(this.ClickOrderCSDateQBT);
			// 
			// ribbonToggleButton141
			// 
			this.ribbonToggleButton141.CanDepress = false;
			this.ribbonToggleButton141.Name = "ribbonToggleButton141";
			this.ribbonToggleButton141.Tag = "-30";
			this.ribbonToggleButton141.Text = "1개월";
			this.ribbonToggleButton141.ToggleGroupName = "OrderCSDays";
			this.ribbonToggleButton141.Click += new System.EventHandler(this.ClickOrderCSDateQBT);
			// 
			// ribbonToggleButton153
			// 
			this.ribbonToggleButton153.CanDepress = false;
			this.ribbonToggleButton153.Name = "ribbonToggleButton153";
			this.ribbonToggleButton153.Tag = "-90";
			this.ribbonToggleButton153.Text = "3개월";
			this.ribbonToggleButton153.ToggleGroupName = "OrderCSDays";
			this.ribbonToggleButton153.Click += new System.EventHandler(this.ClickOrderCSDateQBT);
			// 
			// ribbonToggleButton161
			// 
			this.ribbonToggleButton161.CanDepress = false;
			this.ribbonToggleButton161.Name = "ribbonToggleButton161";
			this.ribbonToggleButton161.Tag = "-180";
			this.ribbonToggleButton161.Text = "6개월";
			this.ribbonToggleButton161.ToggleGroupName = "OrderCSDays";
			this.ribbonToggleButton161.Click += new System.EventHandler(this.ClickOrderCSDateQBT);
			// 
			// ribbonToggleButton1521
			// 
			this.ribbonToggleButton1521.CanDepress = false;
			this.ribbonToggleButton1521.Name = "ribbonToggleButton1521";
			this.ribbonToggleButton1521.Tag = "-270";
			this.ribbonToggleButton1521.Text = "9개월";
			this.ribbonToggleButton1521.ToggleGroupName = "OrderCSDays";
			this.ribbonToggleButton1521.Click += new System.EventHandler(this.ClickOrderCSDateQBT);
			// 
			// ribbonToggleButton171
			// 
			this.ribbonToggleButton171.CanDepress = false;
			this.ribbonToggleButton171.Name = "ribbonToggleButton171";
			this.ribbonToggleButton171.Tag = "-365";
			this.ribbonToggleButton171.Text = "1년";
			this.ribbonToggleButton171.ToggleGroupName = "OrderCSDays";
			this.ribbonToggleButton171.Click += new System.EventHandler(this.ClickOrderCSDateQBT);
			// 
			// ribbonToggleButton181
			// 
			this.ribbonToggleButton181.CanDepress = false;
			this.ribbonToggleButton181.Name = "ribbonToggleButton181";
			this.ribbonToggleButton181.Tag = "-730";
			this.ribbonToggleButton181.Text = "2년";
			this.ribbonToggleButton181.ToggleGroupName = "OrderCSDays";
			this.ribbonToggleButton181.Click += new System.EventHandler(this.ClickOrderCSDateQBT);
			// 
			// ribbonSeparator61
			// 
			this.ribbonSeparator61.HiddenMode = true;
			this.ribbonSeparator61.Name = "ribbonSeparator61";
			// 
			// OrderCSSearchBT
			// 
			this.OrderCSSearchBT.LargeImage = global::EMP.Properties.Resources.검색시작;
			this.OrderCSSearchBT.Name = "OrderCSSearchBT";
			this.OrderCSSearchBT.SmallImage = ((System.Drawing.Image)(resources.GetObject("OrderCSSearchBT.SmallImage")));
			this.OrderCSSearchBT.Text = "검색시작";
			this.OrderCSSearchBT.Click += new System.EventHandler(this.OrderCSSearchBT_Click);
			// 
			// ribbonSeparator1
			// 
			this.ribbonSeparator1.Name = "ribbonSeparator1";
			// 
			// CsN
			// 
			this.CsN.Name = "CsN";
			this.CsN.SmallImage = ((System.Drawing.Image)(resources.GetObject("CsN.SmallImage")));
			this.CsN.Tag = "CsN";
			this.CsN.Text = "메모 미처리";
			// 
			// CsY
			// 
			this.CsY.Name = "CsY";
			this.CsY.SmallImage = ((System.Drawing.Image)(resources.GetObject("CsY.SmallImage")));
			this.CsY.Tag = "CsY";
			this.CsY.Text = "메모 처리완료";
			// 
			// OrderCSTypeFlag
			// 
			this.OrderCSTypeFlag.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
			this.OrderCSTypeFlag.Items.Add(this.ribbonButton1);
			this.OrderCSTypeFlag.Items.Add(this.ribbonButton2);
			this.OrderCSTypeFlag.Items.Add(this.ribbonButton3);
			this.OrderCSTypeFlag.Name = "OrderCSTypeFlag";
			this.OrderCSTypeFlag.Visible = false;
			this.OrderCSTypeFlag.SelectedIndexChanged += new System.EventHandler(this.OrderCSTypeFlag_SelectedIndexChanged);
			// 
			// ribbonButton1
			// 
			this.ribbonButton1.Name = "ribbonButton1";
			this.ribbonButton1.Tag = "All";
			this.ribbonButton1.Text = "전체";
			// 
			// ribbonButton2
			// 
			this.ribbonButton2.Name = "ribbonButton2";
			this.ribbonButton2.Tag = "USER";
			this.ribbonButton2.Text = "주문CS";
			// 
			// ribbonButton3
			// 
			this.ribbonButton3.Name = "ribbonButton3";
			this.ribbonButton3.Tag = "SYSTEM";
			this.ribbonButton3.Text = "자동로그";
			// 
			// all
			// 
			this.all.Name = "all";
			// 
			// OrderCSMemo
			// 
			this.OrderCSMemo.Name = "OrderCSMemo";
			// 
			// OrderCSAutoLog
			// 
			this.OrderCSAutoLog.Name = "OrderCSAutoLog";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer1.Location = new System.Drawing.Point(0, 152);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
			this.splitContainer1.Size = new System.Drawing.Size(1092, 540);
			this.splitContainer1.SplitterDistance = 310;
			this.splitContainer1.TabIndex = 1;
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.c1DockingTab1);
			this.splitContainer2.Size = new System.Drawing.Size(1092, 226);
			this.splitContainer2.SplitterDistance = 734;
			this.splitContainer2.TabIndex = 0;
			// 
			// c1DockingTab1
			// 
			this.c1DockingTab1.Controls.Add(this.c1DockingTabPage1);
			this.c1DockingTab1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.c1DockingTab1.Location = new System.Drawing.Point(0, 0);
			this.c1DockingTab1.Name = "c1DockingTab1";
			this.c1DockingTab1.ShowCaption = true;
			this.c1DockingTab1.ShowSingleTab = false;
			this.c1DockingTab1.Size = new System.Drawing.Size(734, 226);
			this.c1DockingTab1.TabIndex = 1;
			this.c1DockingTab1.TabsSpacing = 5;
			this.c1DockingTab1.TabStyle = ((C1.Win.C1Command.TabStyleEnum)(7));
			this.c1DockingTab1.VisualStyleBase = ((C1.Win.C1Command.VisualStyle)(4));
			// 
			// c1DockingTabPage1
			// 
			this.c1DockingTabPage1.CaptionVisible = true;
			this.c1DockingTabPage1.Location = new System.Drawing.Point(1, 1);
			this.c1DockingTabPage1.Name = "c1DockingTabPage1";
			this.c1DockingTabPage1.Size = new System.Drawing.Size(732, 224);
			this.c1DockingTabPage1.TabIndex = 0;
			this.c1DockingTabPage1.Text = "주문요약";
			// 
			// tabOrderDataSet1
			// 
			this.tabOrderDataSet1.DataSetName = "TabOrderDataSet";
			this.tabOrderDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// TabOrderCSList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1092, 692);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.c1Ribbon1);
			this.Font = new System.Drawing.Font("돋움", 9F);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "TabOrderCSList";
			this.Tag = "TabOrderCSList";
			this.Text = "주문 CS 상담관리";
			this.VisualStyleHolder = ((C1.Win.C1Ribbon.VisualStyle)(6));
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TabOrderCSList_FormClosing);
			this.Load += new EventHandler(TabOrderCSList_Load);

			((System.ComponentModel.ISupportInitialize)(this.c1Ribbon1)).EndInit();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.c1DockingTab1)).EndInit();
			this.c1DockingTab1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabOrderDataSet1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private TabOrderCSListGrid grid;
		TabOrderDetailPreview tabOrderDetailPreview1;
		TabOrderCS tabOrderCS1;

		private C1.Win.C1Ribbon.C1Ribbon c1Ribbon1;
		private RibbonApplicationMenu ribbonApplicationMenu1;
		private RibbonConfigToolBar ribbonConfigToolBar1;
		private RibbonQat ribbonQat1;
		private RibbonTab ribbonTab1;
		private RibbonGroup ribbonGroup12;
		private RibbonToolBar ribbonToolBar411;
		private RibbonButton ribbonButton4213;
		private RibbonButton ribbonButton24;
		private RibbonButton ribbonButton62;
		private RibbonButton ribbonButton66;
		private RibbonToolBar ribbonToolBar31;
		private RibbonButton ribbonButton46;
		private RibbonToolBar ribbonToolBar42;
		private RibbonButton OrderCSSearchInitBT;
		private RibbonSeparator ribbonSeparator181;
		private RibbonToggleButton ribbonToggleButton11;
		private RibbonToggleButton ribbonToggleButton1511;
		private RibbonToggleButton ribbonToggleButton141;
		private RibbonToggleButton ribbonToggleButton153;
		private RibbonToggleButton ribbonToggleButton161;
		private RibbonToggleButton ribbonToggleButton1521;
		private RibbonToggleButton ribbonToggleButton171;
		private RibbonToggleButton ribbonToggleButton181;
		private RibbonSeparator ribbonSeparator61;
		private RibbonButton OrderCSSearchBT;

		public RibbonComboBox	OrderCSKeyword;
		public RibbonComboBox	OrderCSSearchType;
		public  RibbonComboBox	OrderCSSearchFlag;
		public  RibbonDatePicker	OrderCSSdate;
		public  RibbonDatePicker	OrderCSEdate;
		public  RibbonComboBox	OrderCSDateFlag;
		public  RibbonComboBox	OrderCSTypeFlag;

		private SplitContainer splitContainer1;
		private RibbonButton all;
		private RibbonButton OrderCSMemo;
		private RibbonButton OrderCSAutoLog;

		private C1.Win.C1Ribbon.RibbonButton ribbonButton1;
		private C1.Win.C1Ribbon.RibbonButton ribbonButton2;
		private C1.Win.C1Ribbon.RibbonButton ribbonButton3;
		private C1.Win.C1Ribbon.RibbonButton ribbonButton4;
		private TabOrderDataSet tabOrderDataSet1;
		public C1.Win.C1Ribbon.RibbonButton ribbonButton411;
		public C1.Win.C1Ribbon.RibbonButton ribbonButton511;
		public C1.Win.C1Ribbon.RibbonButton ribbonButton611;
		public C1.Win.C1Ribbon.RibbonButton ribbonButton5;
		public C1.Win.C1Ribbon.RibbonButton ribbonButton6;
		private C1.Win.C1Ribbon.RibbonButton ribbonButton7;
		private C1.Win.C1Ribbon.RibbonButton ribbonButton8;
		private C1.Win.C1Command.C1DockingTab c1DockingTab1;
		private SplitContainer splitContainer2;
		private C1.Win.C1Command.C1DockingTabPage c1DockingTabPage1;
		private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator1;
		public C1.Win.C1Ribbon.RibbonCheckBox CsN;
		public C1.Win.C1Ribbon.RibbonCheckBox CsY;
	}
}
