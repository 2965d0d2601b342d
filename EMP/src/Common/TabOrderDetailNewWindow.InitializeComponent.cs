/*
 * Builds the order detail window: a ribbon of order actions above five tabs holding order,
 * delivery and product fields, consultation and log views, and the customer's earlier orders and
 * inquiries.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;


using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;



using MySql.Data.MySqlClient;

using Newtonsoft.Json.Linq;
using System.Security.Authentication;
using System.Web.UI.WebControls;
using System.Drawing.Drawing2D;
using C1.Win.C1Ribbon;
using EMP.TOrder;

using System.Text.RegularExpressions;
using Renci.SshNet;
using C1.Win.C1InputPanel;
using C1.Win.C1FlexGrid;
using EMP.Common;
using System.Net.Mail;


namespace EMP.Common
{
	public partial class TabOrderDetailNewWindow : C1.Win.C1Ribbon.C1RibbonForm, IPrintable
	{
		/// <summary>
		/// Several courier buttons share DaeHanBT_Click and differ only by the courier name stored
		/// in Tag.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EMP.Common.TabOrderDetailNewWindow));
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
			this.ribbonTab1 = new C1.Win.C1Ribbon.RibbonTab();
			this.ribbonGroup1 = new C1.Win.C1Ribbon.RibbonGroup();
			this.SaveBT = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonSeparator1 = new C1.Win.C1Ribbon.RibbonSeparator();
			this.CopyBT = new C1.Win.C1Ribbon.RibbonButton();
			this.DeleteBT = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonGroup2 = new C1.Win.C1Ribbon.RibbonGroup();
			this.PrevProd = new C1.Win.C1Ribbon.RibbonButton();
			this.NextProd = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonGroup4 = new C1.Win.C1Ribbon.RibbonGroup();
			this.SMSBT = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonSeparator4 = new C1.Win.C1Ribbon.RibbonSeparator();
			this.PrintBT = new C1.Win.C1Ribbon.RibbonButton();
			this.DaeHanBT = new C1.Win.C1Ribbon.RibbonButton();
			this.HanjinBT = new C1.Win.C1Ribbon.RibbonButton();
			this.EpostBT = new C1.Win.C1Ribbon.RibbonButton();
			this.HlcBT = new C1.Win.C1Ribbon.RibbonButton();
			this.RozenBT = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonSplitButton1 = new C1.Win.C1Ribbon.RibbonSplitButton();
			this.smDaehanBT = new C1.Win.C1Ribbon.RibbonButton();
			this.smHanjinBT = new C1.Win.C1Ribbon.RibbonButton();
			this.smEpostBT = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonSeparator5 = new C1.Win.C1Ribbon.RibbonSeparator();
			this.smHlcBT = new C1.Win.C1Ribbon.RibbonButton();
			this.smRozenBT = new C1.Win.C1Ribbon.RibbonButton();
			this.ribbonGroup3 = new C1.Win.C1Ribbon.RibbonGroup();
			this.CloseBT = new C1.Win.C1Ribbon.RibbonButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.DetailTabs = new C1.Win.C1Command.C1DockingTab();
			this.mainTab = new C1.Win.C1Command.C1DockingTabPage();
			this.InputPanel1 = new C1.Win.C1InputPanel.C1InputPanel();
			this.inputGroupHeader2 = new C1.Win.C1InputPanel.InputGroupHeader();
			this.inputLabel50 = new C1.Win.C1InputPanel.InputLabel();
			this.srcnoText = new C1.Win.C1InputPanel.InputLabel();
			this.oriOrderView = new C1.Win.C1InputPanel.InputButton();
			this.site_name_lb = new C1.Win.C1InputPanel.InputLabel();
			this.site_name = new C1.Win.C1InputPanel.InputLabel();
			this.inputLabel5 = new C1.Win.C1InputPanel.InputLabel();
			this.currency = new C1.Win.C1InputPanel.InputComboBox();
			this.site_id_lb = new C1.Win.C1InputPanel.InputLabel();
			this.site_id = new C1.Win.C1InputPanel.InputLabel();
			this.inputLabel18 = new C1.Win.C1InputPanel.InputLabel();
			this.OCodeCheckBox = new C1.Win.C1InputPanel.InputCheckBox();
			this.ocode = new EMP.BeatTextBoxHost();
			this.inputLabel43 = new C1.Win.C1InputPanel.InputLabel();
			this.wdate = new C1.Win.C1InputPanel.InputLabel();
			this.inputLabel19 = new C1.Win.C1InputPanel.InputLabel();
			this.number = new EMP.BeatTextBoxHost();
			this.cdate_lb = new C1.Win.C1InputPanel.InputLabel();
			this.cdateD = new C1.Win.C1InputPanel.InputDatePicker();
			this.cdateH = new C1.Win.C1InputPanel.InputTimePicker();
			this.inputLabel49 = new C1.Win.C1InputPanel.InputLabel();
			this.stateImg = new C1.Win.C1InputPanel.InputImage();
			this.odate_lb = new C1.Win.C1InputPanel.InputLabel();
			this.odateD = new C1.Win.C1InputPanel.InputDatePicker();
			this.odateH = new C1.Win.C1InputPanel.InputTimePicker();
			this.inputLabel42 = new C1.Win.C1InputPanel.InputLabel();
			this.myCateAdd = new C1.Win.C1InputPanel.InputButton();
			this.tidNm = new EMP.BeatTextBoxHost();
			this.inputLabel1 = new C1.Win.C1InputPanel.InputLabel();
			this.remit_dateD = new C1.Win.C1InputPanel.InputDatePicker();
			this.remit_dateH = new C1.Win.C1InputPanel.InputTimePicker();
			this.customer_lb = new C1.Win.C1InputPanel.InputLabel();
			this.customer = new C1.Win.C1InputPanel.InputComboBox();
			this.inputLabel4 = new C1.Win.C1InputPanel.InputLabel();
			this.ddateD = new C1.Win.C1InputPanel.InputDatePicker();
			this.ddateH = new C1.Win.C1InputPanel.InputTimePicker();
			this.wid_lb = new C1.Win.C1InputPanel.InputLabel();
			this.wid = new C1.Win.C1InputPanel.InputLabel();
			this.oline = new C1.Win.C1InputPanel.InputSeparator();
			this.oname_lb = new C1.Win.C1InputPanel.InputLabel();
			this.oname = new EMP.BeatTextBoxHost();
			this.oemail_lb = new C1.Win.C1InputPanel.InputLabel();
			this.oemail = new EMP.BeatTextBoxHost();
			this.otel_lb = new C1.Win.C1InputPanel.InputLabel();
			this.otel = new EMP.BeatTextBoxHost();
			this.oaid_lb = new C1.Win.C1InputPanel.InputLabel();
			this.oaid = new EMP.BeatTextBoxHost();
			this.ohtel_lb = new C1.Win.C1InputPanel.InputLabel();
			this.ohtel = new EMP.BeatTextBoxHost();
			this.inputGroupHeader1 = new C1.Win.C1InputPanel.InputGroupHeader();
			this.CopyOdataBt = new C1.Win.C1InputPanel.InputCheckBox();
			this.inputLabel9 = new C1.Win.C1InputPanel.InputLabel();
			this.gname = new EMP.BeatTextBoxHost();
			this.inputLabel16 = new C1.Win.C1InputPanel.InputLabel();
			this.deliv_method = new C1.Win.C1InputPanel.InputComboBox();
			this.inputOption16 = new C1.Win.C1InputPanel.InputOption();
			this.inputOption17 = new C1.Win.C1InputPanel.InputOption();
			this.inputOption18 = new C1.Win.C1InputPanel.InputOption();
			this.inputOption23 = new C1.Win.C1InputPanel.InputOption();
			this.inputOption24 = new C1.Win.C1InputPanel.InputOption();
			this.inputOption25 = new C1.Win.C1InputPanel.InputOption();
			this.inputOption26 = new C1.Win.C1InputPanel.InputOption();
			this.inputOption1 = new C1.Win.C1InputPanel.InputOption();
			this.inputLabel10 = new C1.Win.C1InputPanel.InputLabel();
			this.gtel = new EMP.BeatTextBoxHost();
			this.inputLabel17 = new C1.Win.C1InputPanel.InputLabel();
			this.deliv_price = new C1.Win.C1InputPanel.InputNumericBox();
			this.deliv_price_currency = new C1.Win.C1InputPanel.InputLabel();
			this.inputLabel11 = new C1.Win.C1InputPanel.InputLabel();
			this.ghtel = new EMP.BeatTextBoxHost();
			this.inputLabel25 = new C1.Win.C1InputPanel.InputLabel();
			this.sender = new C1.Win.C1InputPanel.InputComboBox();
			this.inputButton2 = new C1.Win.C1InputPanel.InputButton();
			this.inputLabel12 = new C1.Win.C1InputPanel.InputLabel();
			this.gzip = new C1.Win.C1InputPanel.InputMaskedTextBox();
			this.inputButton1 = new C1.Win.C1InputPanel.InputButton();
			this.inputLabel20 = new C1.Win.C1InputPanel.InputLabel();
			this.sendno = new EMP.BeatTextBoxHost();
			this.saveSendNoBt = new C1.Win.C1InputPanel.InputButton();
			this.inputLabel3 = new C1.Win.C1InputPanel.InputLabel();
			this.gaddress = new EMP.BeatTextBoxHost();
			this.inputLabel2 = new C1.Win.C1InputPanel.InputLabel();
			this.msg = new EMP.BeatTextBoxHost();
			this.inputLabel54 = new C1.Win.C1InputPanel.InputLabel();
			this.gprivate_no = new EMP.BeatTextBoxHost();
			this.inputLabel55 = new C1.Win.C1InputPanel.InputLabel();
			this.gname_eng = new EMP.BeatTextBoxHost();
			this.qxpress_lb = new C1.Win.C1InputPanel.InputLabel();
			this.qxpress = new C1.Win.C1InputPanel.InputComboBox();
			this.inputOption2 = new C1.Win.C1InputPanel.InputOption();
			this.inputOption3 = new C1.Win.C1InputPanel.InputOption();
			this.labelPrintYN_lb = new C1.Win.C1InputPanel.InputLabel();
			this.labelPrintYN = new C1.Win.C1InputPanel.InputComboBox();
			this.inputOption4 = new C1.Win.C1InputPanel.InputOption();
			this.inputOption5 = new C1.Win.C1InputPanel.InputOption();
			this.add_deliv_price_lbl1 = new C1.Win.C1InputPanel.InputLabel();
			this.add_deliv_price = new C1.Win.C1InputPanel.InputNumericBox();
			this.add_deliv_price_lbl2 = new C1.Win.C1InputPanel.InputLabel();
			this.add_deliv_price_lbl3 = new C1.Win.C1InputPanel.InputLabel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.Img_Preview = new EMP.TabProdImageControl();
			this.InputPanel2_1 = new C1.Win.C1InputPanel.C1InputPanel();
			this.inputLabel64 = new C1.Win.C1InputPanel.InputLabel();
			this.pcode2 = new EMP.BeatTextBoxHost();
			this.inputLabel26 = new C1.Win.C1InputPanel.InputLabel();
			this.pname = new EMP.BeatTextBoxHost();
			this.lbAldalixCount = new C1.Win.C1InputPanel.InputLabel();
			this.aldalix_count = new C1.Win.C1InputPanel.InputNumericBox();
			this.lbAldalixEa = new C1.Win.C1InputPanel.InputLabel();
			this.lbAldalixState = new C1.Win.C1InputPanel.InputLabel();
			this.aldalix_state = new C1.Win.C1InputPanel.InputComboBox();
			this.inputOption6 = new C1.Win.C1InputPanel.InputOption();
			this.inputOption7 = new C1.Win.C1InputPanel.InputOption();
			this.inputOption8 = new C1.Win.C1InputPanel.InputOption();
			this.inputLabel30 = new C1.Win.C1InputPanel.InputLabel();
			this.count = new C1.Win.C1InputPanel.InputNumericBox();
			this.inputLabel35 = new C1.Win.C1InputPanel.InputLabel();
			this.price_lb = new C1.Win.C1InputPanel.InputLabel();
			this.price = new C1.Win.C1InputPanel.InputNumericBox();
			this.price_currency = new C1.Win.C1InputPanel.InputLabel();
			this.wprice2_lb = new C1.Win.C1InputPanel.InputLabel();
			this.wprice2 = new C1.Win.C1InputPanel.InputNumericBox();
			this.wprice2_currency = new C1.Win.C1InputPanel.InputLabel();
			this.wprice1_lb = new C1.Win.C1InputPanel.InputLabel();
			this.wprice1 = new C1.Win.C1InputPanel.InputNumericBox();
			this.wprice1_currency = new C1.Win.C1InputPanel.InputLabel();
			this.sku_code_lb = new C1.Win.C1InputPanel.InputLabel();
			this.sku_code = new EMP.BeatTextBoxHost();
			this.inputLabel28 = new C1.Win.C1InputPanel.InputLabel();
			this.popt = new EMP.BeatTextBoxHost();
			this.inputLabel27 = new C1.Win.C1InputPanel.InputLabel();
			this.popt_plus = new EMP.BeatTextBoxHost();
			this.inputLabel47 = new C1.Win.C1InputPanel.InputLabel();
			this.popt_price = new C1.Win.C1InputPanel.InputNumericBox();
			this.popt_price_currency = new C1.Win.C1InputPanel.InputLabel();
			this.inputLabel44 = new C1.Win.C1InputPanel.InputLabel();
			this.popt_plus_price = new C1.Win.C1InputPanel.InputNumericBox();
			this.popt_plus_price_currency = new C1.Win.C1InputPanel.InputLabel();
			this.pay_method_lb = new C1.Win.C1InputPanel.InputLabel();
			this.pay_method = new C1.Win.C1InputPanel.InputComboBox();
			this.inputOption19 = new C1.Win.C1InputPanel.InputOption();
			this.inputOption20 = new C1.Win.C1InputPanel.InputOption();
			this.inputOption21 = new C1.Win.C1InputPanel.InputOption();
			this.inputOption22 = new C1.Win.C1InputPanel.InputOption();
			this.inputLabel53 = new C1.Win.C1InputPanel.InputLabel();
			this.bonus = new EMP.BeatTextBoxHost();
			this.inputSeparator6 = new C1.Win.C1InputPanel.InputSeparator();
			this.inputLabel6 = new C1.Win.C1InputPanel.InputLabel();
			this.style_number = new EMP.BeatTextBoxHost();
			this.inputLabel7 = new C1.Win.C1InputPanel.InputLabel();
			this.leaders_price = new C1.Win.C1InputPanel.InputNumericBox();
			this.leaders_price_currency = new C1.Win.C1InputPanel.InputLabel();
			this.InputPanel2 = new C1.Win.C1InputPanel.C1InputPanel();
			this.ProdImage = new C1.Win.C1InputPanel.InputImage();
			this.inputLabel32 = new C1.Win.C1InputPanel.InputLabel();
			this.master_code = new EMP.BeatTextBoxHost();
			this.inputButton3 = new C1.Win.C1InputPanel.InputButton();
			this.inputLabel38 = new C1.Win.C1InputPanel.InputLabel();
			this.pcode = new EMP.BeatTextBoxHost();
			this.inputButton4 = new C1.Win.C1InputPanel.InputButton();
			this.ProdMapBT = new C1.Win.C1InputPanel.InputButton();
			this.inputSeparator5 = new C1.Win.C1InputPanel.InputSeparator();
			this.c1InputPanel1 = new C1.Win.C1InputPanel.C1InputPanel();
			this.inputGroupHeader3 = new C1.Win.C1InputPanel.InputGroupHeader();
			this.orderCS = new C1.Win.C1Command.C1DockingTabPage();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.tabOrderCS2 = new EMP.TabOrderCS();
			this.tabOrderTelCSGrid = new EMP.TabOrderTelCSGrid();
			this.orderCmt = new C1.Win.C1Command.C1DockingTabPage();
			this.tabOrderLog1 = new EMP.TabOrderLogGrid();
			this.ordSearch = new C1.Win.C1Command.C1DockingTabPage();
			this.ordSearchGrid = new EMP.TOrder.TabOrderGrid();
			this.csSearch = new C1.Win.C1Command.C1DockingTabPage();
			this.csSearchGrid = new EMP.TabCSGrid();
			this.c1SuperTooltip1 = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.c1Ribbon1)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DetailTabs)).BeginInit();
			this.DetailTabs.SuspendLayout();
			this.mainTab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.InputPanel1)).BeginInit();
			this.panel5.SuspendLayout();
			this.panel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.InputPanel2_1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.InputPanel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.c1InputPanel1)).BeginInit();
			this.orderCS.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.orderCmt.SuspendLayout();
			this.ordSearch.SuspendLayout();
			this.csSearch.SuspendLayout();
			this.SuspendLayout();
			// 
			// c1Ribbon1
			// 
			this.c1Ribbon1.ApplicationMenuHolder = this.ribbonApplicationMenu1;
			this.c1Ribbon1.ConfigToolBarHolder = this.ribbonConfigToolBar1;
			this.c1Ribbon1.Location = new System.Drawing.Point(0, 0);
			this.c1Ribbon1.Name = "c1Ribbon1";
			this.c1Ribbon1.QatHolder = this.ribbonQat1;
			this.c1Ribbon1.Size = new System.Drawing.Size(1118, 152);
			this.c1Ribbon1.Tabs.Add(this.ribbonTab1);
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
			this.ribbonButton2.Click += new System.EventHandler(this.ribbonButton1_Click);
			// 
			// ribbonSeparator2
			// 
			this.ribbonSeparator2.Name = "ribbonSeparator2";
			// 
			// ribbonButton3
			// 
			this.ribbonButton3.Name = "ribbonButton3";
			this.ribbonButton3.Text = "복사";
			this.ribbonButton3.Click += new System.EventHandler(this.ribbonButton2_Click);
			// 
			// ribbonButton4
			// 
			this.ribbonButton4.Name = "ribbonButton4";
			this.ribbonButton4.Text = "삭제";
			this.ribbonButton4.Click += new System.EventHandler(this.ribbonButton3_Click);
			// 
			// ribbonSeparator3
			// 
			this.ribbonSeparator3.Name = "ribbonSeparator3";
			// 
			// ribbonButton5
			// 
			this.ribbonButton5.Name = "ribbonButton5";
			this.ribbonButton5.Text = "퀵작업실행";
			this.ribbonButton5.Click += new System.EventHandler(this.CloseBT1_Click);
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
			this.ribbonTab1.Groups.Add(this.ribbonGroup1);
			this.ribbonTab1.Groups.Add(this.ribbonGroup2);
			this.ribbonTab1.Groups.Add(this.ribbonGroup4);
			this.ribbonTab1.Groups.Add(this.ribbonGroup3);
			this.ribbonTab1.Name = "ribbonTab1";
			this.ribbonTab1.Text = "주문 상세";
			// 
			// ribbonGroup1
			// 
			this.ribbonGroup1.Items.Add(this.SaveBT);
			this.ribbonGroup1.Items.Add(this.ribbonSeparator1);
			this.ribbonGroup1.Items.Add(this.CopyBT);
			this.ribbonGroup1.Items.Add(this.DeleteBT);
			this.ribbonGroup1.Name = "ribbonGroup1";
			this.ribbonGroup1.Text = "도구";
			// 
			// SaveBT
			// 
			this.SaveBT.LargeImage = global::EMP.Properties.Resources.저장_48;
			this.SaveBT.Name = "SaveBT";
			this.SaveBT.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
			this.SaveBT.SmallImage = ((System.Drawing.Image)(resources.GetObject("SaveBT.SmallImage")));
			this.SaveBT.Text = "저장";
			this.SaveBT.Click += new System.EventHandler(this.ribbonButton1_Click);
			// 
			// ribbonSeparator1
			// 
			this.ribbonSeparator1.Name = "ribbonSeparator1";
			// 
			// CopyBT
			// 
			this.CopyBT.LargeImage = global::EMP.Properties.Resources.복사;
			this.CopyBT.Name = "CopyBT";
			this.CopyBT.SmallImage = ((System.Drawing.Image)(resources.GetObject("CopyBT.SmallImage")));
			this.CopyBT.Text = "복사";
			this.CopyBT.Click += new System.EventHandler(this.ribbonButton2_Click);
			// 
			// DeleteBT
			// 
			this.DeleteBT.LargeImage = global::EMP.Properties.Resources.삭제_48;
			this.DeleteBT.Name = "DeleteBT";
			this.DeleteBT.SmallImage = ((System.Drawing.Image)(resources.GetObject("DeleteBT.SmallImage")));
			this.DeleteBT.Text = "삭제";
			this.DeleteBT.Click += new System.EventHandler(this.ribbonButton3_Click);
			// 
			// ribbonGroup2
			// 
			this.ribbonGroup2.Items.Add(this.PrevProd);
			this.ribbonGroup2.Items.Add(this.NextProd);
			this.ribbonGroup2.Name = "ribbonGroup2";
			this.ribbonGroup2.Text = "이동";
			// 
			// PrevProd
			// 
			this.PrevProd.LargeImage = global::EMP.Properties.Resources.이전상품;
			this.PrevProd.Name = "PrevProd";
			this.PrevProd.SmallImage = ((System.Drawing.Image)(resources.GetObject("PrevProd.SmallImage")));
			this.PrevProd.Text = "이전주문";
			this.PrevProd.Click += new System.EventHandler(this.ribbonButton4_Click);
			// 
			// NextProd
			// 
			this.NextProd.LargeImage = global::EMP.Properties.Resources.다음상품;
			this.NextProd.Name = "NextProd";
			this.NextProd.SmallImage = ((System.Drawing.Image)(resources.GetObject("NextProd.SmallImage")));
			this.NextProd.Text = "다음주문";
			this.NextProd.Click += new System.EventHandler(this.ribbonButton5_Click);
			// 
			// ribbonGroup4
			// 
			this.ribbonGroup4.Items.Add(this.SMSBT);
			this.ribbonGroup4.Items.Add(this.ribbonSeparator4);
			this.ribbonGroup4.Items.Add(this.PrintBT);
			this.ribbonGroup4.Items.Add(this.DaeHanBT);
			this.ribbonGroup4.Items.Add(this.HanjinBT);
			this.ribbonGroup4.Items.Add(this.EpostBT);
			this.ribbonGroup4.Items.Add(this.HlcBT);
			this.ribbonGroup4.Items.Add(this.RozenBT);
			this.ribbonGroup4.Items.Add(this.ribbonSplitButton1);
			this.ribbonGroup4.Name = "ribbonGroup4";
			this.ribbonGroup4.Text = "작업";
			// 
			// SMSBT
			// 
			this.SMSBT.LargeImage = global::EMP.Properties.Resources.SMS발송;
			this.SMSBT.Name = "SMSBT";
			this.SMSBT.SmallImage = ((System.Drawing.Image)(resources.GetObject("SMSBT.SmallImage")));
			this.SMSBT.Text = "SMS발송";
			this.SMSBT.Click += new System.EventHandler(this.SMSBT_Click);
			// 
			// ribbonSeparator4
			// 
			this.ribbonSeparator4.Name = "ribbonSeparator4";
			// 
			// PrintBT
			// 
			this.PrintBT.LargeImage = global::EMP.Properties.Resources.인쇄_48;
			this.PrintBT.Name = "PrintBT";
			this.PrintBT.SmallImage = ((System.Drawing.Image)(resources.GetObject("PrintBT.SmallImage")));
			this.PrintBT.Text = "인쇄";
			this.PrintBT.Click += new System.EventHandler(this.PrintBT_Click);
			// 
			// DaeHanBT
			// 
			this.DaeHanBT.LargeImage = global::EMP.Properties.Resources.대한통운_48;
			this.DaeHanBT.Name = "DaeHanBT";
			this.DaeHanBT.Tag = "CJ대한통운";
			this.DaeHanBT.Text = "CJ대한통운";
			this.DaeHanBT.Click += new System.EventHandler(this.DaeHanBT_Click);
			// 
			// HanjinBT
			// 
			this.HanjinBT.LargeImage = global::EMP.Properties.Resources.한진_48;
			this.HanjinBT.Name = "HanjinBT";
			this.HanjinBT.Tag = "한진택배";
			this.HanjinBT.Text = "한진택배";
			this.HanjinBT.Click += new System.EventHandler(this.DaeHanBT_Click);
			// 
			// EpostBT
			// 
			this.EpostBT.LargeImage = global::EMP.Properties.Resources.우체국_l;
			this.EpostBT.Name = "EpostBT";
			this.EpostBT.Tag = "우체국택배";
			this.EpostBT.Text = "우체국택배";
			this.EpostBT.Click += new System.EventHandler(this.DaeHanBT_Click);
			// 
			// HlcBT
			// 
			this.HlcBT.LargeImage = global::EMP.Properties.Resources.롯데_48;
			this.HlcBT.Name = "HlcBT";
			this.HlcBT.Tag = "롯데(구.현대)택배";
			this.HlcBT.Text = "롯데(구.현대)택배";
			this.HlcBT.Click += new System.EventHandler(this.HlcBT_Click);
			// 
			// RozenBT
			// 
			this.RozenBT.LargeImage = global::EMP.Properties.Resources.로젠_48;
			this.RozenBT.Name = "RozenBT";
			this.RozenBT.Tag = "로젠택배";
			this.RozenBT.Text = "로젠택배";
			this.RozenBT.Click += new System.EventHandler(this.DaeHanBT_Click);
			// 
			// ribbonSplitButton1
			// 
			this.ribbonSplitButton1.Items.Add(this.smDaehanBT);
			this.ribbonSplitButton1.Items.Add(this.smHanjinBT);
			this.ribbonSplitButton1.Items.Add(this.smEpostBT);
			this.ribbonSplitButton1.Items.Add(this.ribbonSeparator5);
			this.ribbonSplitButton1.Items.Add(this.smHlcBT);
			this.ribbonSplitButton1.Items.Add(this.smRozenBT);
			this.ribbonSplitButton1.LargeImage = global::EMP.Properties.Resources.택배사연동_48;
			this.ribbonSplitButton1.Name = "ribbonSplitButton1";
			this.ribbonSplitButton1.Text = "택배사연동";
			this.ribbonSplitButton1.Click += new System.EventHandler(this.ribbonSplitButton1_Click);
			// 
			// smDaehanBT
			// 
			this.smDaehanBT.Name = "smDaehanBT";
			this.smDaehanBT.SmallImage = global::EMP.Properties.Resources.대한통운;
			this.smDaehanBT.Tag = "CJ대한통운";
			this.smDaehanBT.Text = "CJ대한통운";
			this.smDaehanBT.Click += new System.EventHandler(this.DaeHanBT_Click);
			// 
			// smHanjinBT
			// 
			this.smHanjinBT.Name = "smHanjinBT";
			this.smHanjinBT.SmallImage = global::EMP.Properties.Resources.한진;
			this.smHanjinBT.Tag = "한진택배";
			this.smHanjinBT.Text = "한진택배";
			this.smHanjinBT.Click += new System.EventHandler(this.DaeHanBT_Click);
			// 
			// smEpostBT
			// 
			this.smEpostBT.Name = "smEpostBT";
			this.smEpostBT.SmallImage = global::EMP.Properties.Resources.우체국_s;
			this.smEpostBT.Tag = "우체국택배";
			this.smEpostBT.Text = "우체국택배";
			this.smEpostBT.Click += new System.EventHandler(this.DaeHanBT_Click);
			// 
			// ribbonSeparator5
			// 
			this.ribbonSeparator5.Name = "ribbonSeparator5";
			// 
			// smHlcBT
			// 
			this.smHlcBT.Name = "smHlcBT";
			this.smHlcBT.SmallImage = global::EMP.Properties.Resources.현대로지스틱스;
			this.smHlcBT.Tag = "롯데(구.현대)택배";
			this.smHlcBT.Text = "롯데(구.현대)택배";
			this.smHlcBT.Click += new System.EventHandler(this.HlcBT_Click);
			// 
			// smRozenBT
			// 
			this.smRozenBT.Name = "smRozenBT";
			this.smRozenBT.SmallImage = global::EMP.Properties.Resources.로젠;
			this.smRozenBT.Tag = "로젠택배";
			this.smRozenBT.Text = "로젠택배";
			this.smRozenBT.Click += new System.EventHandler(this.DaeHanBT_Click);
			// 
			// ribbonGroup3
			// 
			this.ribbonGroup3.Items.Add(this.CloseBT);
			this.ribbonGroup3.Name = "ribbonGroup3";
			// 
			// CloseBT
			// 
			this.CloseBT.LargeImage = global::EMP.Properties.Resources.창닫기;
			this.CloseBT.Name = "CloseBT";
			this.CloseBT.SmallImage = ((System.Drawing.Image)(resources.GetObject("CloseBT.SmallImage")));
			this.CloseBT.Text = "창닫기";
			this.CloseBT.Click += new System.EventHandler(this.NextProd1_Click);
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.AutoScrollMinSize = new System.Drawing.Size(1099, 533);
			this.panel1.Controls.Add(this.DetailTabs);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 152);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(5);
			this.panel1.Size = new System.Drawing.Size(1118, 602);
			this.panel1.TabIndex = 2;
			// 
			// DetailTabs
			// 
			this.DetailTabs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.DetailTabs.Controls.Add(this.mainTab);
			this.DetailTabs.Controls.Add(this.orderCS);
			this.DetailTabs.Controls.Add(this.orderCmt);
			this.DetailTabs.Controls.Add(this.ordSearch);
			this.DetailTabs.Controls.Add(this.csSearch);
			this.DetailTabs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DetailTabs.Location = new System.Drawing.Point(5, 5);
			this.DetailTabs.Name = "DetailTabs";
			this.DetailTabs.SelectedTabBold = true;
			this.DetailTabs.Size = new System.Drawing.Size(1108, 592);
			this.DetailTabs.TabIndex = 11;
			this.DetailTabs.TabsSpacing = 5;
			this.DetailTabs.TabStyle = C1.Win.C1Command.TabStyleEnum.RoundedWithoutStrip;
			this.DetailTabs.VisualStyle = C1.Win.C1Command.VisualStyle.Office2010Silver;
			this.DetailTabs.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Silver;
			this.DetailTabs.SelectedIndexChanged += new System.EventHandler(this.DetailTabs_SelectedIndexChanged);
			// 
			// mainTab
			// 
			this.mainTab.Controls.Add(this.InputPanel1);
			this.mainTab.Controls.Add(this.panel5);
			this.mainTab.Location = new System.Drawing.Point(1, 25);
			this.mainTab.Name = "mainTab";
			this.mainTab.Size = new System.Drawing.Size(1106, 566);
			this.mainTab.TabBackColorSelected = System.Drawing.Color.White;
			this.mainTab.TabIndex = 8;
			this.mainTab.Text = "주문 상세 정보";
			// 
			// InputPanel1
			// 
			this.InputPanel1.BorderColor = System.Drawing.Color.Empty;
			this.InputPanel1.ChildSpacing = new System.Drawing.Size(5, 3);
			this.InputPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.InputPanel1.Font = new System.Drawing.Font("돋움", 9F);
			this.InputPanel1.Items.Add(this.inputGroupHeader2);
			this.InputPanel1.Items.Add(this.inputLabel50);
			this.InputPanel1.Items.Add(this.srcnoText);
			this.InputPanel1.Items.Add(this.oriOrderView);
			this.InputPanel1.Items.Add(this.site_name_lb);
			this.InputPanel1.Items.Add(this.site_name);
			this.InputPanel1.Items.Add(this.inputLabel5);
			this.InputPanel1.Items.Add(this.currency);
			this.InputPanel1.Items.Add(this.site_id_lb);
			this.InputPanel1.Items.Add(this.site_id);
			this.InputPanel1.Items.Add(this.inputLabel18);
			this.InputPanel1.Items.Add(this.OCodeCheckBox);
			this.InputPanel1.Items.Add(this.ocode);
			this.InputPanel1.Items.Add(this.inputLabel43);
			this.InputPanel1.Items.Add(this.wdate);
			this.InputPanel1.Items.Add(this.inputLabel19);
			this.InputPanel1.Items.Add(this.number);
			this.InputPanel1.Items.Add(this.cdate_lb);
			this.InputPanel1.Items.Add(this.cdateD);
			this.InputPanel1.Items.Add(this.cdateH);
			this.InputPanel1.Items.Add(this.inputLabel49);
			this.InputPanel1.Items.Add(this.stateImg);
			this.InputPanel1.Items.Add(this.odate_lb);
			this.InputPanel1.Items.Add(this.odateD);
			this.InputPanel1.Items.Add(this.odateH);
			this.InputPanel1.Items.Add(this.inputLabel42);
			this.InputPanel1.Items.Add(this.myCateAdd);
			this.InputPanel1.Items.Add(this.tidNm);
			this.InputPanel1.Items.Add(this.inputLabel1);
			this.InputPanel1.Items.Add(this.remit_dateD);
			this.InputPanel1.Items.Add(this.remit_dateH);
			this.InputPanel1.Items.Add(this.customer_lb);
			this.InputPanel1.Items.Add(this.customer);
			this.InputPanel1.Items.Add(this.inputLabel4);
			this.InputPanel1.Items.Add(this.ddateD);
			this.InputPanel1.Items.Add(this.ddateH);
			this.InputPanel1.Items.Add(this.wid_lb);
			this.InputPanel1.Items.Add(this.wid);
			this.InputPanel1.Items.Add(this.oline);
			this.InputPanel1.Items.Add(this.oname_lb);
			this.InputPanel1.Items.Add(this.oname);
			this.InputPanel1.Items.Add(this.oemail_lb);
			this.InputPanel1.Items.Add(this.oemail);
			this.InputPanel1.Items.Add(this.otel_lb);
			this.InputPanel1.Items.Add(this.otel);
			this.InputPanel1.Items.Add(this.oaid_lb);
			this.InputPanel1.Items.Add(this.oaid);
			this.InputPanel1.Items.Add(this.ohtel_lb);
			this.InputPanel1.Items.Add(this.ohtel);
			this.InputPanel1.Items.Add(this.inputGroupHeader1);
			this.InputPanel1.Items.Add(this.CopyOdataBt);
			this.InputPanel1.Items.Add(this.inputLabel9);
			this.InputPanel1.Items.Add(this.gname);
			this.InputPanel1.Items.Add(this.inputLabel16);
			this.InputPanel1.Items.Add(this.deliv_method);
			this.InputPanel1.Items.Add(this.inputLabel10);
			this.InputPanel1.Items.Add(this.gtel);
			this.InputPanel1.Items.Add(this.inputLabel17);
			this.InputPanel1.Items.Add(this.deliv_price);
			this.InputPanel1.Items.Add(this.deliv_price_currency);
			this.InputPanel1.Items.Add(this.inputLabel11);
			this.InputPanel1.Items.Add(this.ghtel);
			this.InputPanel1.Items.Add(this.inputLabel25);
			this.InputPanel1.Items.Add(this.sender);
			this.InputPanel1.Items.Add(this.inputButton2);
			this.InputPanel1.Items.Add(this.inputLabel12);
			this.InputPanel1.Items.Add(this.gzip);
			this.InputPanel1.Items.Add(this.inputButton1);
			this.InputPanel1.Items.Add(this.inputLabel20);
			this.InputPanel1.Items.Add(this.sendno);
			this.InputPanel1.Items.Add(this.saveSendNoBt);
			this.InputPanel1.Items.Add(this.inputLabel3);
			this.InputPanel1.Items.Add(this.gaddress);
			this.InputPanel1.Items.Add(this.inputLabel2);
			this.InputPanel1.Items.Add(this.msg);
			this.InputPanel1.Items.Add(this.inputLabel54);
			this.InputPanel1.Items.Add(this.gprivate_no);
			this.InputPanel1.Items.Add(this.inputLabel55);
			this.InputPanel1.Items.Add(this.gname_eng);
			this.InputPanel1.Items.Add(this.qxpress_lb);
			this.InputPanel1.Items.Add(this.qxpress);
			this.InputPanel1.Items.Add(this.labelPrintYN_lb);
			this.InputPanel1.Items.Add(this.labelPrintYN);
			this.InputPanel1.Items.Add(this.add_deliv_price_lbl1);
			this.InputPanel1.Items.Add(this.add_deliv_price);
			this.InputPanel1.Items.Add(this.add_deliv_price_lbl2);
			this.InputPanel1.Items.Add(this.add_deliv_price_lbl3);
			this.InputPanel1.Location = new System.Drawing.Point(0, 0);
			this.InputPanel1.MouseWheelEdit = false;
			this.InputPanel1.Name = "InputPanel1";
			this.InputPanel1.Size = new System.Drawing.Size(688, 566);
			this.InputPanel1.TabIndex = 12;
			this.InputPanel1.VisualStyle = C1.Win.C1InputPanel.VisualStyle.Office2010Silver;
			// 
			// inputGroupHeader2
			// 
			this.inputGroupHeader2.Name = "inputGroupHeader2";
			this.inputGroupHeader2.Text = "주문 상세 정보";
			// 
			// inputLabel50
			// 
			this.inputLabel50.Name = "inputLabel50";
			this.inputLabel50.Text = "원주문보기";
			this.inputLabel50.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
			this.inputLabel50.Width = 100;
			// 
			// srcnoText
			// 
			this.srcnoText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.srcnoText.ForeColor = System.Drawing.Color.Red;
			this.srcnoText.Height = 19;
			this.srcnoText.Name = "srcnoText";
			this.srcnoText.Text = "▶ 본 주문은 원주문(DB:912216)의 반품 또는 취소처리로 인해 자동등록된 주문입니다." +
    "";
			this.srcnoText.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Middle;
			this.srcnoText.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
			this.srcnoText.Width = 463;
			// 
			// oriOrderView
			// 
			this.oriOrderView.ImageAlign = C1.Win.C1InputPanel.InputImageAlignment.BeforeText;
			this.oriOrderView.Name = "oriOrderView";
			this.oriOrderView.Text = "원주문보기";
			this.oriOrderView.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
			this.oriOrderView.Click += new System.EventHandler(this.oriOrderView_Click);
			// 
			// site_name_lb
			// 
			this.site_name_lb.Name = "site_name_lb";
			this.site_name_lb.Text = "사이트명";
			this.site_name_lb.Width = 100;
			// 
			// site_name
			// 
			this.site_name.Name = "site_name";
			this.site_name.Text = "-";
			this.site_name.Width = 212;
			// 
			// inputLabel5
			// 
			this.inputLabel5.Name = "inputLabel5";
			this.inputLabel5.Text = "국가";
			this.inputLabel5.Width = 108;
			// 
			// currency
			// 
			this.currency.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
			this.currency.Name = "currency";
			this.currency.Width = 160;
			this.currency.SelectedIndexChanged += new System.EventHandler(this.currency_SelectedIndexChanged);
			// 
			// site_id_lb
			// 
			this.site_id_lb.Name = "site_id_lb";
			this.site_id_lb.Text = "판매자ID";
			this.site_id_lb.Width = 100;
			// 
			// site_id
			// 
			this.site_id.Name = "site_id";
			this.site_id.Text = "-";
			this.site_id.Width = 212;
			// 
			// inputLabel18
			// 
			this.inputLabel18.Name = "inputLabel18";
			this.inputLabel18.Text = "*원 주문번호";
			this.inputLabel18.ToolTipText = "해당 사이트의 실제  주문번호입니다.";
			this.inputLabel18.Width = 108;
			// 
			// OCodeCheckBox
			// 
			this.OCodeCheckBox.Break = C1.Win.C1InputPanel.BreakType.None;
			this.OCodeCheckBox.Name = "OCodeCheckBox";
			this.OCodeCheckBox.Text = "수정";
			this.OCodeCheckBox.CheckedChanged += new System.EventHandler(this.OCodeCheckBox_CheckedChanged);
			// 
			// ocode
			// 
			this.ocode.AcceptsReturn = false;
			this.ocode.AcceptsTab = false;
			this.ocode.BackColor = System.Drawing.Color.White;
			this.ocode.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
			this.ocode.ElementHeight = 19;
			this.ocode.Enabled = false;
			this.ocode.Font = new System.Drawing.Font("돋움", 9F);
			this.ocode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
			this.ocode.MaxLength = 32767;
			this.ocode.Multiline = false;
			this.ocode.Name = "ocode";
			this.ocode.ReadOnly = false;
			this.ocode.Scrollbar = System.Windows.Forms.ScrollBars.None;
			this.ocode.Width = 160;
			this.ocode.WordWrap = false;
			// 
			// inputLabel43
			// 
			this.inputLabel43.Name = "inputLabel43";
			this.inputLabel43.Text = "수집일";
			this.inputLabel43.Width = 100;
			// 
			// wdate
			// 
			this.wdate.Name = "wdate";
			this.wdate.Text = "-";
			this.wdate.Width = 212;
			// 
			// inputLabel19
			// 
			this.inputLabel19.Name = "inputLabel19";
			this.inputLabel19.Text = "DB번호";
			this.inputLabel19.ToolTipText = "EMP상의 주문 고유 번호 입니다.";
			this.inputLabel19.Width = 108;
			// 
			// number
			// 
			this.number.AcceptsReturn = false;
			this.number.AcceptsTab = false;
			this.number.BackColor = System.Drawing.Color.White;
			this.number.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
			this.number.ElementHeight = 19;
			this.number.Enabled = false;
			this.number.Font = new System.Drawing.Font("돋움", 9F);
			this.number.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
			this.number.MaxLength = 32767;
			this.number.Multiline = false;
			this.number.Name = "number";
			this.number.ReadOnly = false;
			this.number.Scrollbar = System.Windows.Forms.ScrollBars.None;
			this.number.Width = 160;
			this.number.WordWrap = false;
			// 
			// cdate_lb
			// 
			this.cdate_lb.Name = "cdate_lb";
			this.cdate_lb.Text = "결제일";
			this.cdate_lb.Width = 100;
			// 
			// cdateD
			// 
			this.cdateD.Break = C1.Win.C1InputPanel.BreakType.None;
			this.cdateD.Format = "yyyy-MM-dd";
			this.cdateD.Name = "cdateD";
			// 
			// cdateH
			// 
			this.cdateH.Break = C1.Win.C1InputPanel.BreakType.None;
			this.cdateH.Format = "HH:mm:ss";
			this.cdateH.Name = "cdateH";
			this.cdateH.Width = 70;
			// 
			// inputLabel49
			// 
			this.inputLabel49.Name = "inputLabel49";
			this.inputLabel49.Padding = new System.Windows.Forms.Padding(37, 0, 0, 0);
			this.inputLabel49.Text = "주문상태";
			this.inputLabel49.Width = 145;
			// 
			// stateImg
			// 
			this.stateImg.Name = "stateImg";
			this.stateImg.Padding = new System.Windows.Forms.Padding(0);
			// 
			// odate_lb
			// 
			this.odate_lb.Name = "odate_lb";
			this.odate_lb.Text = "주문일";
			this.odate_lb.Width = 100;
			// 
			// odateD
			// 
			this.odateD.Break = C1.Win.C1InputPanel.BreakType.None;
			this.odateD.Format = "yyyy-MM-dd";
			this.odateD.Name = "odateD";
			// 
			// odateH
			// 
			this.odateH.Break = C1.Win.C1InputPanel.BreakType.None;
			this.odateH.Format = "HH:mm:ss";
			this.odateH.Name = "odateH";
			this.odateH.Width = 70;
			// 
			// inputLabel42
			// 
			this.inputLabel42.Name = "inputLabel42";
			this.inputLabel42.Padding = new System.Windows.Forms.Padding(37, 0, 0, 0);
			this.inputLabel42.Text = "사용자 임의분류";
			this.inputLabel42.ToolTipText = "사용자 분류를 지정하시면 자신만의 분류로 주문을 분류 관리할 수 있습니다.";
			this.inputLabel42.Width = 145;
			// 
			// myCateAdd
			// 
			this.myCateAdd.Break = C1.Win.C1InputPanel.BreakType.None;
			this.myCateAdd.Name = "myCateAdd";
			this.myCateAdd.Text = "설정";
			this.myCateAdd.Click += new System.EventHandler(this.myCateAdd_Click);
			// 
			// tidNm
			// 
			this.tidNm.AcceptsReturn = false;
			this.tidNm.AcceptsTab = false;
			this.tidNm.BackColor = System.Drawing.Color.White;
			this.tidNm.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
			this.tidNm.ElementHeight = 19;
			this.tidNm.Enabled = false;
			this.tidNm.Font = new System.Drawing.Font("돋움", 9F);
			this.tidNm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
			this.tidNm.MaxLength = 32767;
			this.tidNm.Multiline = false;
			this.tidNm.Name = "tidNm";
			this.tidNm.ReadOnly = false;
			this.tidNm.Scrollbar = System.Windows.Forms.ScrollBars.None;
			this.tidNm.Width = 124;
			this.tidNm.WordWrap = true;
			// 
			// inputLabel1
			// 
			this.inputLabel1.Name = "inputLabel1";
			this.inputLabel1.Text = "정산예정일";
			this.inputLabel1.Width = 100;
			// 
			// remit_dateD
			// 
			this.remit_dateD.Break = C1.Win.C1InputPanel.BreakType.None;
			this.remit_dateD.Format = "yyyy-MM-dd";
			this.remit_dateD.Name = "remit_dateD";
			// 
			// remit_dateH
			// 
			this.remit_dateH.Break = C1.Win.C1InputPanel.BreakType.None;
			this.remit_dateH.Format = "HH:mm:ss";
			this.remit_dateH.Name = "remit_dateH";
			this.remit_dateH.Width = 70;
			// 
			// customer_lb
			// 
			this.customer_lb.Name = "customer_lb";
			this.customer_lb.Padding = new System.Windows.Forms.Padding(37, 0, 0, 0);
			this.customer_lb.Text = "거래처";
			this.customer_lb.Width = 145;
			// 
			// customer
			// 
			this.customer.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
			this.customer.Name = "customer";
			this.customer.Width = 160;
			// 
			// inputLabel4
			// 
			this.inputLabel4.Name = "inputLabel4";
			this.inputLabel4.Text = "배송예정일";
			this.inputLabel4.Width = 100;
			// 
			// ddateD
			// 
			this.ddateD.Break = C1.Win.C1InputPanel.BreakType.None;
			this.ddateD.Format = "yyyy-MM-dd";
			this.ddateD.Name = "ddateD";
			// 
			// ddateH
			// 
			this.ddateH.Break = C1.Win.C1InputPanel.BreakType.None;
			this.ddateH.Format = "HH:mm:ss";
			this.ddateH.Name = "ddateH";
			this.ddateH.Width = 70;
			// 
			// wid_lb
			// 
			this.wid_lb.Name = "wid_lb";
			this.wid_lb.Padding = new System.Windows.Forms.Padding(37, 0, 0, 0);
			this.wid_lb.Text = "등록자";
			this.wid_lb.Width = 145;
			// 
			// wid
			// 
			this.wid.Break = C1.Win.C1InputPanel.BreakType.Row;
			this.wid.Name = "wid";
			this.wid.Text = "-";
			// 
			// oline
			// 
			this.oline.Name = "oline";
			this.oline.Width = 650;
			// 
			// oname_lb
			// 
			this.oname_lb.Name = "oname_lb";
			this.oname_lb.Text = "주문자명";
			this.oname_lb.Width = 100;
			// 
			// oname
			// 
			this.oname.AcceptsReturn = false;
			this.oname.AcceptsTab = false;
			this.oname.BackColor = System.Drawing.Color.White;
			this.oname.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
			this.oname.Break = C1.Win.C1InputPanel.BreakType.None;
			this.oname.ElementHeight = 19;
			this.oname.ElementWidth = 100;
			this.oname.Font = new System.Drawing.Font("돋움", 9F);
			this.oname.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
			this.oname.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Middle;
			this.oname.MaxLength = 32767;
			this.oname.Multiline = false;
			this.oname.Name = "oname";
			this.oname.ReadOnly = false;
			this.oname.Scrollbar = System.Windows.Forms.ScrollBars.None;
			this.oname.Width = 212;
			this.oname.WordWrap = true;
			// 
			// oemail_lb
			// 
			this.oemail_lb.Name = "oemail_lb";
			this.oemail_lb.Text = "E-mail";
			this.oemail_lb.Width = 108;
			// 
			// oemail
			// 
			this.oemail.AcceptsReturn = false;
			this.oemail.AcceptsTab = false;
			this.oemail.BackColor = System.Drawing.Color.White;
			this.oemail.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
			this.oemail.ElementHeight = 19;
			this.oemail.ElementWidth = 100;
			this.oemail.Font = new System.Drawing.Font("돋움", 9F);
			this.oemail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
			this.oemail.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Middle;
			this.oemail.MaxLength = 32767;
			this.oemail.Multiline = false;
			this.oemail.Name = "oemail";
			this.oemail.ReadOnly = false;
			this.oemail.Scrollbar = System.Windows.Forms.ScrollBars.None;
			this.oemail.Width = 160;
			this.oemail.WordWrap = true;
			// 
			// otel_lb
			// 
			this.otel_lb.Name = "otel_lb";
			this.otel_lb.Text = "전화번호";
			this.otel_lb.Width = 100;
			// 
			// otel
			// 
			this.otel.AcceptsReturn = false;
			this.otel.AcceptsTab = false;
			this.otel.BackColor = System.Drawing.Color.White;
			this.otel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
			this.otel.Break = C1.Win.C1InputPanel.BreakType.None;
			this.otel.ElementHeight = 19;
			this.otel.ElementWidth = 100;
			this.otel.Font = new System.Drawing.Font("돋움", 9F);
			this.otel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
			this.otel.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Middle;
			this.otel.MaxLength = 32767;
			this.otel.Multiline = false;
			this.otel.Name = "otel";
			this.otel.ReadOnly = false;
			this.otel.Scrollbar = System.Windows.Forms.ScrollBars.None;
			this.otel.Width = 212;
			this.otel.WordWrap = true;
			this.otel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.only_no_KeyPress);
			// 
			// oaid_lb
			// 
			this.oaid_lb.Name = "oaid_lb";
			this.oaid_lb.Text = "주문자 ID";
			this.oaid_lb.Width = 108;
			// 
			// oaid
			// 
			this.oaid.AcceptsReturn = false;
			this.oaid.AcceptsTab = false;
			this.oaid.BackColor = System.Drawing.Color.White;
			this.oaid.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
			this.oaid.ElementHeight = 19;
			this.oaid.Font = new System.Drawing.Font("돋움", 9F);
			this.oaid.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
			this.oaid.MaxLength = 32767;
			this.oaid.Multiline = false;
			this.oaid.Name = "oaid";
			this.oaid.ReadOnly = false;
			this.oaid.Scrollbar = System.Windows.Forms.ScrollBars.None;
			this.oaid.Width = 160;
			this.oaid.WordWrap = true;
			// 
			// ohtel_lb
			// 
			this.ohtel_lb.Name = "ohtel_lb";
			this.ohtel_lb.Text = "핸드폰번호";
			this.ohtel_lb.Width = 100;
			// 
			// ohtel
			// 
			this.ohtel.AcceptsReturn = false;
			this.ohtel.AcceptsTab = false;
			this.ohtel.BackColor = System.Drawing.Color.White;
			this.ohtel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
			this.ohtel.Break = C1.Win.C1InputPanel.BreakType.None;
			this.ohtel.ElementHeight = 19;
			this.ohtel.ElementWidth = 100;
			this.ohtel.Font = new System.Drawing.Font("돋움", 9F);
			this.ohtel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
			this.ohtel.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Middle;
			this.ohtel.MaxLength = 32767;
			this.ohtel.Multiline = false;
			this.ohtel.Name = "ohtel";
			this.ohtel.ReadOnly = false;
			this.ohtel.Scrollbar = System.Windows.Forms.ScrollBars.None;
			this.ohtel.Width = 212;
			this.ohtel.WordWrap = true;
			this.ohtel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.only_no_KeyPress);
			// 
			// inputGroupHeader1
			// 
			this.inputGroupHeader1.Name = "inputGroupHeader1";
			this.inputGroupHeader1.Text = "배송 정보";
			// 
			// CopyOdataBt
			// 
			this.CopyOdataBt.Name = "CopyOdataBt";
			this.CopyOdataBt.Text = "주문자 정보와 동일하게 입력";
			this.CopyOdataBt.Width = 242;
			this.CopyOdataBt.CheckedChanged += new System.EventHandler(this.CopyOdataBt_CheckedChanged);
			// 
			// inputLabel9
			// 
			this.inputLabel9.Name = "inputLabel9";
			this.inputLabel9.Text = "수령자명";
			this.inputLabel9.Width = 100;
			// 
			// gname
			// 
			this.gname.AcceptsReturn = false;
			this.gname.AcceptsTab = false;
			this.gname.BackColor = System.Drawing.Color.White;
			this.gname.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
			this.gname.Break = C1.Win.C1InputPanel.BreakType.None;
			this.gname.ElementHeight = 19;
			this.gname.ElementWidth = 100;
			this.gname.Font = new System.Drawing.Font("돋움", 9F);
			this.gname.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
			this.gname.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Middle;
			this.gname.MaxLength = 32767;
			this.gname.Multiline = false;
			this.gname.Name = "gname";
			this.gname.ReadOnly = false;
			this.gname.Scrollbar = System.Windows.Forms.ScrollBars.None;
			this.gname.Width = 212;
			this.gname.WordWrap = true;
			// 
			// inputLabel16
			// 
			this.inputLabel16.Name = "inputLabel16";
			this.inputLabel16.Text = "배송방법";
			this.inputLabel16.Width = 108;
			// 
			// deliv_method
			// 
			this.deliv_method.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
			this.deliv_method.Items.Add(this.inputOption16);
			this.deliv_method.Items.Add(this.inputOption17);
			this.deliv_method.Items.Add(this.inputOption18);
			this.deliv_method.Items.Add(this.inputOption23);
			this.deliv_method.Items.Add(this.inputOption24);
			this.deliv_method.Items.Add(this.inputOption25);
			this.deliv_method.Items.Add(this.inputOption26);
			this.deliv_method.Items.Add(this.inputOption1);
			this.deliv_method.Name = "deliv_method";
			// 
			// inputOption16
			// 
			this.inputOption16.Name = "inputOption16";
			this.inputOption16.Text = "무료배송";
			// 
			// inputOption17
			// 
			this.inputOption17.Name = "inputOption17";
			this.inputOption17.Text = "선결제";
			// 
			// inputOption18
			// 
			this.inputOption18.Name = "inputOption18";
			this.inputOption18.Text = "착불";
			// 
			// inputOption23
			// 
			this.inputOption23.Name = "inputOption23";
			this.inputOption23.Text = "조건부배송";
			// 
			// inputOption24
			// 
			this.inputOption24.Name = "inputOption24";
			this.inputOption24.Text = "방문수령";
			// 
			// inputOption25
			// 
			this.inputOption25.Name = "inputOption25";
			this.inputOption25.Text = "퀵배송";
			// 
			// inputOption26
			// 
			this.inputOption26.Name = "inputOption26";
			this.inputOption26.Text = "일반우편";
			// 
			// inputOption1
			// 
			this.inputOption1.Name = "inputOption1";
			this.inputOption1.Text = "설치배송";
			// 
			// inputLabel10
			// 
			this.inputLabel10.Name = "inputLabel10";
			this.inputLabel10.Text = "전화번호";
			this.inputLabel10.Width = 100;
			// 
			// gtel
			// 
			this.gtel.AcceptsReturn = false;
			this.gtel.AcceptsTab = false;
			this.gtel.BackColor = System.Drawing.Color.White;
			this.gtel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
			this.gtel.Break = C1.Win.C1InputPanel.BreakType.None;
			this.gtel.ElementHeight = 19;
			this.gtel.ElementWidth = 100;
			this.gtel.Font = new System.Drawing.Font("돋움", 9F);
			this.gtel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
			this.gtel.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Middle;
			this.gtel.MaxLength = 32767;
			this.gtel.Multiline = false;
			this.gtel.Name = "gtel";
			this.gtel.ReadOnly = false;
			this.gtel.Scrollbar = System.Windows.Forms.ScrollBars.None;
			this.gtel.Width = 212;
			this.gtel.WordWrap = true;
			this.gtel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.only_no_KeyPress);
			// 
			// inputLabel17
			// 
			this.inputLabel17.Name = "inputLabel17";
			this.inputLabel17.Text = "배송비";
			this.inputLabel17.Width = 108;
			// 
			// deliv_price
			// 
			this.deliv_price.Break = C1.Win.C1InputPanel.BreakType.None;
			this.deliv_price.Format = "N0";
			this.deliv_price.Increment = new decimal(new int[] {
            500,
            0,
            0,
            0});
			this.deliv_price.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
			this.deliv_price.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
			this.deliv_price.Name = "deliv_price";
			this.deliv_price.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// deliv_price_currency
			// 
			this.deliv_price_currency.Break = C1.Win.C1InputPanel.BreakType.Row;
			this.deliv_price_currency.Name = "deliv_price_currency";
			this.deliv_price_currency.Text = "원";
			this.deliv_price_currency.Width = 27;
			// 
			// inputLabel11
			// 
			this.inputLabel11.Name = "inputLabel11";
			this.inputLabel11.Text = "핸드폰번호";
			this.inputLabel11.Width = 100;
			// 
			// ghtel
			// 
			this.ghtel.AcceptsReturn = false;
			this.ghtel.AcceptsTab = false;
			this.ghtel.BackColor = System.Drawing.Color.White;
			this.ghtel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
			this.ghtel.Break = C1.Win.C1InputPanel.BreakType.None;
			this.ghtel.ElementHeight = 19;
			this.ghtel.ElementWidth = 100;
			this.ghtel.Font = new System.Drawing.Font("돋움", 9F);
			this.ghtel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
			this.ghtel.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Middle;
			this.ghtel.MaxLength = 32767;
			this.ghtel.Multiline = false;
			this.ghtel.Name = "ghtel";
			this.ghtel.ReadOnly = false;
			this.ghtel.Scrollbar = System.Windows.Forms.ScrollBars.None;
			this.ghtel.Width = 212;
			this.ghtel.WordWrap = true;
			this.ghtel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.only_no_KeyPress);
			// 
			// inputLabel25
			// 
			this.inputLabel25.Name = "inputLabel25";
			this.inputLabel25.Text = "배송사";
			this.inputLabel25.Width = 108;
			// 
			// sender
			// 
			this.sender.Break = C1.Win.C1InputPanel.BreakType.None;
			this.sender.Name = "sender";
			this.sender.Width = 130;
			this.sender.SelectedIndexChanged += new System.EventHandler(this.sender_SelectedIndexChanged);
			// 
			// inputButton2
			// 
			this.inputButton2.Image = global::EMP.Properties.Resources.배송추적하기;
			this.inputButton2.ImageAlign = C1.Win.C1InputPanel.InputImageAlignment.BeforeText;
			this.inputButton2.Name = "inputButton2";
			this.inputButton2.Text = "배송추적";
			this.inputButton2.Click += new System.EventHandler(this.inputButton2_Click);
			// 
			// inputLabel12
			// 
			this.inputLabel12.Name = "inputLabel12";
			this.inputLabel12.Text = "우편번호";
			this.inputLabel12.Width = 100;
			// 
			// gzip
			// 
			this.gzip.Break = C1.Win.C1InputPanel.BreakType.None;
			this.gzip.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Middle;
			this.gzip.Name = "gzip";
			this.gzip.Width = 56;
			this.gzip.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.only_no_KeyPress);
			// 
			// inputButton1
			// 
			this.inputButton1.Break = C1.Win.C1InputPanel.BreakType.None;
			this.inputButton1.Height = 23;
			this.inputButton1.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Middle;
			this.inputButton1.Image = global::EMP.Properties.Resources.우편번호;
			this.inputButton1.Name = "inputButton1";
			this.inputButton1.Text = "우편번호검색";
			this.inputButton1.Width = 151;
			this.inputButton1.Click += new System.EventHandler(this.inputButton1_Click);
			// 
			// inputLabel20
			// 
			this.inputLabel20.Name = "inputLabel20";
			this.inputLabel20.Text = "송장번호";
			this.inputLabel20.Width = 108;
			// 
			// sendno
			// 
			this.sendno.AcceptsReturn = false;
			this.sendno.AcceptsTab = false;
			this.sendno.BackColor = System.Drawing.Color.White;
			this.sendno.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
			this.sendno.Break = C1.Win.C1InputPanel.BreakType.None;
			this.sendno.ElementHeight = 19;
			this.sendno.Font = new System.Drawing.Font("돋움", 9F);
			this.sendno.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
			this.sendno.MaxLength = 32767;
			this.sendno.Multiline = false;
			this.sendno.Name = "sendno";
			this.sendno.ReadOnly = false;
			this.sendno.Scrollbar = System.Windows.Forms.ScrollBars.None;
			this.sendno.Width = 130;
			this.sendno.WordWrap = false;
			// 
			// saveSendNoBt
			// 
			this.saveSendNoBt.Height = 23;
			this.saveSendNoBt.Image = global::EMP.Properties.Resources.저장;
			this.saveSendNoBt.ImageAlign = C1.Win.C1InputPanel.InputImageAlignment.BeforeText;
			this.saveSendNoBt.Name = "saveSendNoBt";
			this.saveSendNoBt.Text = "송장저장";
			this.saveSendNoBt.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
			this.saveSendNoBt.Click += new System.EventHandler(this.saveSendNoBt_Click);
			// 
			// inputLabel3
			// 
			this.inputLabel3.Name = "inputLabel3";
			this.inputLabel3.Text = "주소";
			this.inputLabel3.Width = 100;
			// 
			// gaddress
			// 
			this.gaddress.AcceptsReturn = false;
			this.gaddress.AcceptsTab = false;
			this.gaddress.BackColor = System.Drawing.Color.White;
			this.gaddress.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
			this.gaddress.Font = new System.Drawing.Font("돋움", 9F);
			this.gaddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
			this.gaddress.Height = 40;
			this.gaddress.MaxLength = 32767;
			this.gaddress.Multiline = true;
			this.gaddress.Name = "gaddress";
			this.gaddress.ReadOnly = false;
			this.gaddress.Scrollbar = System.Windows.Forms.ScrollBars.None;
			this.gaddress.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Bottom;
			this.gaddress.Width = 488;
			this.gaddress.WordWrap = true;
			// 
			// inputLabel2
			// 
			this.inputLabel2.Name = "inputLabel2";
			this.inputLabel2.Text = "배송메세지";
			this.inputLabel2.Width = 100;
			// 
			// msg
			// 
			this.msg.AcceptsReturn = false;
			this.msg.AcceptsTab = false;
			this.msg.BackColor = System.Drawing.Color.White;
			this.msg.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
			this.msg.Font = new System.Drawing.Font("돋움", 9F);
			this.msg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
			this.msg.Height = 40;
			this.msg.MaxLength = 258;
			this.msg.Multiline = true;
			this.msg.Name = "msg";
			this.msg.ReadOnly = false;
			this.msg.Scrollbar = System.Windows.Forms.ScrollBars.None;
			this.msg.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Bottom;
			this.msg.Width = 488;
			this.msg.WordWrap = true;
			// 
			// inputLabel54
			// 
			this.inputLabel54.Name = "inputLabel54";
			this.inputLabel54.Text = "수령자주민등록번호(통관용)";
			this.inputLabel54.ToolTipText = "<li>구매대행 주문용으로 암호화되어 저장됩니다.<br>\r\n<li>주민등록번호는 숫자와 \"-\"" +
    " 기호만 입력 가능합니다.";
			this.inputLabel54.Width = 160;
			// 
			// gprivate_no
			// 
			this.gprivate_no.AcceptsReturn = false;
			this.gprivate_no.AcceptsTab = false;
			this.gprivate_no.BackColor = System.Drawing.Color.White;
			this.gprivate_no.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
			this.gprivate_no.Break = C1.Win.C1InputPanel.BreakType.None;
			this.gprivate_no.ElementHeight = 19;
			this.gprivate_no.Font = new System.Drawing.Font("돋움", 9F);
			this.gprivate_no.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
			this.gprivate_no.MaxLength = 32767;
			this.gprivate_no.Multiline = false;
			this.gprivate_no.Name = "gprivate_no";
			this.gprivate_no.ReadOnly = false;
			this.gprivate_no.Scrollbar = System.Windows.Forms.ScrollBars.None;
			this.gprivate_no.Width = 151;
			this.gprivate_no.WordWrap = true;
			this.gprivate_no.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.only_no_KeyPress);
			// 
			// inputLabel55
			// 
			this.inputLabel55.Name = "inputLabel55";
			this.inputLabel55.Text = "수령자영문이름";
			this.inputLabel55.Width = 108;
			// 
			// gname_eng
			// 
			this.gname_eng.AcceptsReturn = false;
			this.gname_eng.AcceptsTab = false;
			this.gname_eng.BackColor = System.Drawing.Color.White;
			this.gname_eng.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
			this.gname_eng.ElementHeight = 19;
			this.gname_eng.Font = new System.Drawing.Font("돋움", 9F);
			this.gname_eng.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
			this.gname_eng.MaxLength = 32767;
			this.gname_eng.Multiline = false;
			this.gname_eng.Name = "gname_eng";
			this.gname_eng.ReadOnly = false;
			this.gname_eng.Scrollbar = System.Windows.Forms.ScrollBars.None;
			this.gname_eng.Width = 160;
			this.gname_eng.WordWrap = true;
			// 
			// qxpress_lb
			// 
			this.qxpress_lb.Name = "qxpress_lb";
			this.qxpress_lb.Text = "Qxpress 사용여부";
			this.qxpress_lb.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
			// 
			// qxpress
			// 
			this.qxpress.Break = C1.Win.C1InputPanel.BreakType.None;
			this.qxpress.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
			this.qxpress.Items.Add(this.inputOption2);
			this.qxpress.Items.Add(this.inputOption3);
			this.qxpress.Name = "qxpress";
			this.qxpress.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
			// 
			// inputOption2
			// 
			this.inputOption2.Name = "inputOption2";
			this.inputOption2.Text = "사용함";
			// 
			// inputOption3
			// 
			this.inputOption3.Name = "inputOption3";
			this.inputOption3.Text = "사용안함";
			// 
			// labelPrintYN_lb
			// 
			this.labelPrintYN_lb.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Left;
			this.labelPrintYN_lb.Name = "labelPrintYN_lb";
			this.labelPrintYN_lb.Text = "라벨출력";
			this.labelPrintYN_lb.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
			this.labelPrintYN_lb.Width = 70;
			// 
			// labelPrintYN
			// 
			this.labelPrintYN.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
			this.labelPrintYN.Items.Add(this.inputOption4);
			this.labelPrintYN.Items.Add(this.inputOption5);
			this.labelPrintYN.Name = "labelPrintYN";
			this.labelPrintYN.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
			// 
			// inputOption4
			// 
			this.inputOption4.Name = "inputOption4";
			this.inputOption4.Text = "O";
			// 
			// inputOption5
			// 
			this.inputOption5.Name = "inputOption5";
			this.inputOption5.Text = "X";
			// 
			// add_deliv_price_lbl1
			// 
			this.add_deliv_price_lbl1.Name = "add_deliv_price_lbl1";
			this.add_deliv_price_lbl1.Text = "추가배송비";
			this.add_deliv_price_lbl1.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
			this.add_deliv_price_lbl1.Width = 100;
			// 
			// add_deliv_price
			// 
			this.add_deliv_price.Break = C1.Win.C1InputPanel.BreakType.None;
			this.add_deliv_price.Format = "N0";
			this.add_deliv_price.Increment = new decimal(new int[] {
            500,
            0,
            0,
            0});
			this.add_deliv_price.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
			this.add_deliv_price.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
			this.add_deliv_price.Name = "add_deliv_price";
			this.add_deliv_price.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.add_deliv_price.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
			// 
			// add_deliv_price_lbl2
			// 
			this.add_deliv_price_lbl2.Name = "add_deliv_price_lbl2";
			this.add_deliv_price_lbl2.Text = "원";
			this.add_deliv_price_lbl2.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
			this.add_deliv_price_lbl2.Width = 27;
			// 
			// add_deliv_price_lbl3
			// 
			this.add_deliv_price_lbl3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.add_deliv_price_lbl3.ForeColor = System.Drawing.Color.Red;
			this.add_deliv_price_lbl3.Name = "add_deliv_price_lbl3";
			this.add_deliv_price_lbl3.Text = "※ 리더스클럽 클레임 주문건에 입력해주세요.";
			this.add_deliv_price_lbl3.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
			this.add_deliv_price_lbl3.Width = 269;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.panel6);
			this.panel5.Controls.Add(this.InputPanel2_1);
			this.panel5.Controls.Add(this.InputPanel2);
			this.panel5.Controls.Add(this.c1InputPanel1);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel5.Location = new System.Drawing.Point(688, 0);
			this.panel5.Name = "panel5";
			this.panel5.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
			this.panel5.Size = new System.Drawing.Size(418, 566);
			this.panel5.TabIndex = 0;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.Img_Preview);
			this.panel6.Location = new System.Drawing.Point(13, 30);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(88, 82);
			this.panel6.TabIndex = 16;
			// 
			// Img_Preview
			// 
			this.Img_Preview.BackColor = System.Drawing.Color.Transparent;
			this.Img_Preview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Img_Preview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Img_Preview.Font = new System.Drawing.Font("돋움", 9F);
			this.Img_Preview.ImageFileName = "";
			this.Img_Preview.LabelText = "";
			this.Img_Preview.Location = new System.Drawing.Point(0, 0);
			this.Img_Preview.Name = "Img_Preview";
			this.Img_Preview.Size = new System.Drawing.Size(88, 82);
			this.Img_Preview.TabIndex = 0;
			// 
			// InputPanel2_1
			// 
			this.InputPanel2_1.BorderColor = System.Drawing.Color.Empty;
			this.InputPanel2_1.ChildSpacing = new System.Drawing.Size(10, 4);
			this.InputPanel2_1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.InputPanel2_1.Font = new System.Drawing.Font("돋움", 9F);
			this.InputPanel2_1.Items.Add(this.inputLabel64);
			this.InputPanel2_1.Items.Add(this.pcode2);
			this.InputPanel2_1.Items.Add(this.inputLabel26);
			this.InputPanel2_1.Items.Add(this.pname);
			this.InputPanel2_1.Items.Add(this.lbAldalixCount);
			this.InputPanel2_1.Items.Add(this.aldalix_count);
			this.InputPanel2_1.Items.Add(this.lbAldalixEa);
			this.InputPanel2_1.Items.Add(this.lbAldalixState);
			this.InputPanel2_1.Items.Add(this.aldalix_state);
			this.InputPanel2_1.Items.Add(this.inputLabel30);
			this.InputPanel2_1.Items.Add(this.count);
			this.InputPanel2_1.Items.Add(this.inputLabel35);
			this.InputPanel2_1.Items.Add(this.price_lb);
			this.InputPanel2_1.Items.Add(this.price);
			this.InputPanel2_1.Items.Add(this.price_currency);
			this.InputPanel2_1.Items.Add(this.wprice2_lb);
			this.InputPanel2_1.Items.Add(this.wprice2);
			this.InputPanel2_1.Items.Add(this.wprice2_currency);
			this.InputPanel2_1.Items.Add(this.wprice1_lb);
			this.InputPanel2_1.Items.Add(this.wprice1);
			this.InputPanel2_1.Items.Add(this.wprice1_currency);
			this.InputPanel2_1.Items.Add(this.sku_code_lb);
			this.InputPanel2_1.Items.Add(this.sku_code);
			this.InputPanel2_1.Items.Add(this.inputLabel28);
			this.InputPanel2_1.Items.Add(this.popt);
			this.InputPanel2_1.Items.Add(this.inputLabel27);
			this.InputPanel2_1.Items.Add(this.popt_plus);
			this.InputPanel2_1.Items.Add(this.inputLabel47);
			this.InputPanel2_1.Items.Add(this.popt_price);
			this.InputPanel2_1.Items.Add(this.popt_price_currency);
			this.InputPanel2_1.Items.Add(this.inputLabel44);
			this.InputPanel2_1.Items.Add(this.popt_plus_price);
			this.InputPanel2_1.Items.Add(this.popt_plus_price_currency);
			this.InputPanel2_1.Items.Add(this.pay_method_lb);
			this.InputPanel2_1.Items.Add(this.pay_method);
			this.InputPanel2_1.Items.Add(this.inputLabel53);
			this.InputPanel2_1.Items.Add(this.bonus);
			this.InputPanel2_1.Items.Add(this.inputSeparator6);
			this.InputPanel2_1.Items.Add(this.inputLabel6);
			this.InputPanel2_1.Items.Add(this.style_number);
			this.InputPanel2_1.Items.Add(this.inputLabel7);
			this.InputPanel2_1.Items.Add(this.leaders_price);
			this.InputPanel2_1.Items.Add(this.leaders_price_currency);
			this.InputPanel2_1.Location = new System.Drawing.Point(1, 127);
			this.InputPanel2_1.Name = "InputPanel2_1";
			this.InputPanel2_1.Size = new System.Drawing.Size(417, 439);
			this.InputPanel2_1.TabIndex = 14;
			this.InputPanel2_1.VisualStyle = C1.Win.C1InputPanel.VisualStyle.Office2010Silver;
			// 
			// inputLabel64
			// 
			this.inputLabel64.Name = "inputLabel64";
			this.inputLabel64.Text = "판매자상품코드";
			// 
			// pcode2
			// 
			this.pcode2.AcceptsReturn = false;
			this.pcode2.AcceptsTab = false;
			this.pcode2.BackColor = System.Drawing.Color.White;
			this.pcode2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
			this.pcode2.ElementHeight = 19;
			this.pcode2.Font = new System.Drawing.Font("돋움", 9F);
			this.pcode2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
			this.pcode2.MaxLength = 32767;
			this.pcode2.Multiline = false;
			this.pcode2.Name = "pcode2";
			this.pcode2.ReadOnly = false;
			this.pcode2.Scrollbar = System.Windows.Forms.ScrollBars.None;
			this.pcode2.Width = 123;
			this.pcode2.WordWrap = true;
			// 
			// inputLabel26
			// 
			this.inputLabel26.Name = "inputLabel26";
			this.inputLabel26.Text = "상품명";
			this.inputLabel26.Width = 84;
			// 
			// pname
			// 
			this.pname.AcceptsReturn = false;
			this.pname.AcceptsTab = false;
			this.pname.BackColor = System.Drawing.Color.White;
			this.pname.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
			this.pname.Font = new System.Drawing.Font("돋움", 9F);
			this.pname.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
			this.pname.Height = 55;
			this.pname.MaxLength = 32767;
			this.pname.Multiline = true;
			this.pname.Name = "pname";
			this.pname.ReadOnly = false;
			this.pname.Scrollbar = System.Windows.Forms.ScrollBars.None;
			this.pname.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Bottom;
			this.pname.Width = 300;
			this.pname.WordWrap = true;
			// 
			// lbAldalixCount
			// 
			this.lbAldalixCount.Name = "lbAldalixCount";
			this.lbAldalixCount.Text = "입고수량";
			this.lbAldalixCount.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
			this.lbAldalixCount.Width = 84;
			// 
			// aldalix_count
			// 
			this.aldalix_count.Break = C1.Win.C1InputPanel.BreakType.None;
			this.aldalix_count.ElementHeight = 19;
			this.aldalix_count.Format = "N0";
			this.aldalix_count.Height = 19;
			this.aldalix_count.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
			this.aldalix_count.Name = "aldalix_count";
			this.aldalix_count.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.aldalix_count.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
			this.aldalix_count.Width = 80;
			// 
			// lbAldalixEa
			// 
			this.lbAldalixEa.Name = "lbAldalixEa";
			this.lbAldalixEa.Text = "개";
			this.lbAldalixEa.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
			this.lbAldalixEa.Width = 27;
			// 
			// lbAldalixState
			// 
			this.lbAldalixState.Name = "lbAldalixState";
			this.lbAldalixState.Text = "입고상태";
			this.lbAldalixState.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
			this.lbAldalixState.Width = 48;
			// 
			// aldalix_state
			// 
			this.aldalix_state.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
			this.aldalix_state.Items.Add(this.inputOption6);
			this.aldalix_state.Items.Add(this.inputOption7);
			this.aldalix_state.Items.Add(this.inputOption8);
			this.aldalix_state.Name = "aldalix_state";
			this.aldalix_state.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
			// 
			// inputOption6
			// 
			this.inputOption6.Name = "inputOption6";
			this.inputOption6.Text = "미출고";
			// 
			// inputOption7
			// 
			this.inputOption7.Name = "inputOption7";
			this.inputOption7.Text = "부분출고";
			// 
			// inputOption8
			// 
			this.inputOption8.Name = "inputOption8";
			this.inputOption8.Text = "출고가능";
			// 
			// inputLabel30
			// 
			this.inputLabel30.Name = "inputLabel30";
			this.inputLabel30.Text = "주문수량";
			this.inputLabel30.Width = 84;
			// 
			// count
			// 
			this.count.Break = C1.Win.C1InputPanel.BreakType.None;
			this.count.Format = "N0";
			this.count.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
			this.count.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
			this.count.Name = "count";
			this.count.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.count.Width = 80;
			// 
			// inputLabel35
			// 
			this.inputLabel35.Name = "inputLabel35";
			this.inputLabel35.Text = "개";
			this.inputLabel35.Width = 27;
			// 
			// price_lb
			// 
			this.price_lb.Name = "price_lb";
			this.price_lb.Text = "판매가";
			this.price_lb.Width = 47;
			// 
			// price
			// 
			this.price.Break = C1.Win.C1InputPanel.BreakType.None;
			this.price.Format = "N0";
			this.price.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.price.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
			this.price.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
			this.price.Name = "price";
			this.price.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.price.Width = 80;
			// 
			// price_currency
			// 
			this.price_currency.Break = C1.Win.C1InputPanel.BreakType.Row;
			this.price_currency.Name = "price_currency";
			this.price_currency.Text = "원";
			this.price_currency.Width = 27;
			// 
			// wprice2_lb
			// 
			this.wprice2_lb.Name = "wprice2_lb";
			this.wprice2_lb.Text = "공급가";
			this.wprice2_lb.Width = 84;
			// 
			// wprice2
			// 
			this.wprice2.Break = C1.Win.C1InputPanel.BreakType.None;
			this.wprice2.Format = "N0";
			this.wprice2.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.wprice2.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
			this.wprice2.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
			this.wprice2.Name = "wprice2";
			this.wprice2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.wprice2.Width = 80;
			// 
			// wprice2_currency
			// 
			this.wprice2_currency.Name = "wprice2_currency";
			this.wprice2_currency.Text = "원";
			this.wprice2_currency.Width = 27;
			// 
			// wprice1_lb
			// 
			this.wprice1_lb.Name = "wprice1_lb";
			this.wprice1_lb.Text = "원가";
			this.wprice1_lb.Width = 47;
			// 
			// wprice1
			// 
			this.wprice1.Break = C1.Win.C1InputPanel.BreakType.None;
			this.wprice1.Format = "N0";
			this.wprice1.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.wprice1.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
			this.wprice1.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
			this.wprice1.Name = "wprice1";
			this.wprice1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.wprice1.Width = 80;
			// 
			// wprice1_currency
			// 
			this.wprice1_currency.Break = C1.Win.C1InputPanel.BreakType.Row;
			this.wprice1_currency.Name = "wprice1_currency";
			this.wprice1_currency.Text = "원";
			this.wprice1_currency.Width = 27;
			// 
			// sku_code_lb
			// 
			this.sku_code_lb.Name = "sku_code_lb";
			this.sku_code_lb.Text = "SKU 코드";
			this.sku_code_lb.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
			this.sku_code_lb.Width = 84;
			// 
			// sku_code
			// 
			this.sku_code.AcceptsReturn = false;
			this.sku_code.AcceptsTab = false;
			this.sku_code.BackColor = System.Drawing.Color.White;
			this.sku_code.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
			this.sku_code.ElementHeight = 19;
			this.sku_code.Font = new System.Drawing.Font("돋움", 9F);
			this.sku_code.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
			this.sku_code.MaxLength = 32767;
			this.sku_code.Multiline = false;
			this.sku_code.Name = "sku_code";
			this.sku_code.ReadOnly = false;
			this.sku_code.Scrollbar = System.Windows.Forms.ScrollBars.None;
			this.sku_code.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
			this.sku_code.Width = 300;
			this.sku_code.WordWrap = true;
			// 
			// inputLabel28
			// 
			this.inputLabel28.Name = "inputLabel28";
			this.inputLabel28.Text = "옵션";
			this.inputLabel28.Width = 84;
			// 
			// popt
			// 
			this.popt.AcceptsReturn = false;
			this.popt.AcceptsTab = false;
			this.popt.BackColor = System.Drawing.Color.White;
			this.popt.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
			this.popt.Font = new System.Drawing.Font("돋움", 9F);
			this.popt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
			this.popt.Height = 80;
			this.popt.MaxLength = 32767;
			this.popt.Multiline = true;
			this.popt.Name = "popt";
			this.popt.ReadOnly = false;
			this.popt.Scrollbar = System.Windows.Forms.ScrollBars.None;
			this.popt.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Bottom;
			this.popt.Width = 300;
			this.popt.WordWrap = true;
			// 
			// inputLabel27
			// 
			this.inputLabel27.Name = "inputLabel27";
			this.inputLabel27.Text = "추가구매";
			this.inputLabel27.Width = 84;
			// 
			// popt_plus
			// 
			this.popt_plus.AcceptsReturn = false;
			this.popt_plus.AcceptsTab = false;
			this.popt_plus.BackColor = System.Drawing.Color.White;
			this.popt_plus.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
			this.popt_plus.Font = new System.Drawing.Font("돋움", 9F);
			this.popt_plus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
			this.popt_plus.Height = 80;
			this.popt_plus.MaxLength = 32767;
			this.popt_plus.Multiline = true;
			this.popt_plus.Name = "popt_plus";
			this.popt_plus.ReadOnly = false;
			this.popt_plus.Scrollbar = System.Windows.Forms.ScrollBars.None;
			this.popt_plus.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Bottom;
			this.popt_plus.Width = 300;
			this.popt_plus.WordWrap = true;
			// 
			// inputLabel47
			// 
			this.inputLabel47.Name = "inputLabel47";
			this.inputLabel47.Text = "옵션가격";
			this.inputLabel47.Width = 84;
			// 
			// popt_price
			// 
			this.popt_price.Break = C1.Win.C1InputPanel.BreakType.None;
			this.popt_price.Format = "N0";
			this.popt_price.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.popt_price.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
			this.popt_price.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
			this.popt_price.Name = "popt_price";
			this.popt_price.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.popt_price.Width = 80;
			// 
			// popt_price_currency
			// 
			this.popt_price_currency.Name = "popt_price_currency";
			this.popt_price_currency.Text = "원";
			this.popt_price_currency.Width = 27;
			// 
			// inputLabel44
			// 
			this.inputLabel44.Name = "inputLabel44";
			this.inputLabel44.Text = "추가금액";
			this.inputLabel44.Width = 48;
			// 
			// popt_plus_price
			// 
			this.popt_plus_price.Break = C1.Win.C1InputPanel.BreakType.None;
			this.popt_plus_price.Format = "N0";
			this.popt_plus_price.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.popt_plus_price.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
			this.popt_plus_price.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
			this.popt_plus_price.Name = "popt_plus_price";
			this.popt_plus_price.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.popt_plus_price.Width = 80;
			// 
			// popt_plus_price_currency
			// 
			this.popt_plus_price_currency.Break = C1.Win.C1InputPanel.BreakType.Row;
			this.popt_plus_price_currency.Name = "popt_plus_price_currency";
			this.popt_plus_price_currency.Text = "원";
			this.popt_plus_price_currency.Width = 27;
			// 
			// pay_method_lb
			// 
			this.pay_method_lb.Name = "pay_method_lb";
			this.pay_method_lb.Text = "결제방법";
			this.pay_method_lb.Width = 84;
			// 
			// pay_method
			// 
			this.pay_method.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
			this.pay_method.Items.Add(this.inputOption19);
			this.pay_method.Items.Add(this.inputOption20);
			this.pay_method.Items.Add(this.inputOption21);
			this.pay_method.Items.Add(this.inputOption22);
			this.pay_method.Name = "pay_method";
			// 
			// inputOption19
			// 
			this.inputOption19.Name = "inputOption19";
			this.inputOption19.Text = "현금";
			// 
			// inputOption20
			// 
			this.inputOption20.Name = "inputOption20";
			this.inputOption20.Text = "카드";
			// 
			// inputOption21
			// 
			this.inputOption21.Name = "inputOption21";
			this.inputOption21.Text = "이머니";
			// 
			// inputOption22
			// 
			this.inputOption22.Name = "inputOption22";
			this.inputOption22.Text = "알수없음";
			// 
			// inputLabel53
			// 
			this.inputLabel53.Name = "inputLabel53";
			this.inputLabel53.Text = "사은품";
			this.inputLabel53.Width = 84;
			// 
			// bonus
			// 
			this.bonus.AcceptsReturn = false;
			this.bonus.AcceptsTab = false;
			this.bonus.BackColor = System.Drawing.Color.White;
			this.bonus.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
			this.bonus.ElementHeight = 19;
			this.bonus.Font = new System.Drawing.Font("돋움", 9F);
			this.bonus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
			this.bonus.MaxLength = 100;
			this.bonus.Multiline = false;
			this.bonus.Name = "bonus";
			this.bonus.ReadOnly = false;
			this.bonus.Scrollbar = System.Windows.Forms.ScrollBars.None;
			this.bonus.Width = 300;
			this.bonus.WordWrap = false;
			// 
			// inputSeparator6
			// 
			this.inputSeparator6.Name = "inputSeparator6";
			this.inputSeparator6.Width = 362;
			// 
			// inputLabel6
			// 
			this.inputLabel6.Name = "inputLabel6";
			this.inputLabel6.Text = "스타일번호";
			this.inputLabel6.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
			this.inputLabel6.Width = 84;
			// 
			// style_number
			// 
			this.style_number.AcceptsReturn = false;
			this.style_number.AcceptsTab = false;
			this.style_number.BackColor = System.Drawing.Color.White;
			this.style_number.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
			this.style_number.ElementHeight = 19;
			this.style_number.Font = new System.Drawing.Font("돋움", 9F);
			this.style_number.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
			this.style_number.MaxLength = 32767;
			this.style_number.Multiline = false;
			this.style_number.Name = "style_number";
			this.style_number.ReadOnly = false;
			this.style_number.Scrollbar = System.Windows.Forms.ScrollBars.None;
			this.style_number.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
			this.style_number.Width = 188;
			this.style_number.WordWrap = true;
			// 
			// inputLabel7
			// 
			this.inputLabel7.Name = "inputLabel7";
			this.inputLabel7.Text = "리더스가격";
			this.inputLabel7.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
			this.inputLabel7.Width = 84;
			// 
			// leaders_price
			// 
			this.leaders_price.Break = C1.Win.C1InputPanel.BreakType.None;
			this.leaders_price.Format = "N0";
			this.leaders_price.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.leaders_price.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
			this.leaders_price.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
			this.leaders_price.Name = "leaders_price";
			this.leaders_price.ReadOnly = true;
			this.leaders_price.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.leaders_price.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
			this.leaders_price.Width = 80;
			// 
			// leaders_price_currency
			// 
			this.leaders_price_currency.Name = "leaders_price_currency";
			this.leaders_price_currency.Text = "원 (수정불가)";
			this.leaders_price_currency.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
			this.leaders_price_currency.Width = 89;
			// 
			// InputPanel2
			// 
			this.InputPanel2.BorderColor = System.Drawing.Color.Empty;
			this.InputPanel2.ChildSpacing = new System.Drawing.Size(16, 4);
			this.InputPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.InputPanel2.Font = new System.Drawing.Font("돋움", 9F);
			this.InputPanel2.Items.Add(this.ProdImage);
			this.InputPanel2.Items.Add(this.inputLabel32);
			this.InputPanel2.Items.Add(this.master_code);
			this.InputPanel2.Items.Add(this.inputButton3);
			this.InputPanel2.Items.Add(this.inputLabel38);
			this.InputPanel2.Items.Add(this.pcode);
			this.InputPanel2.Items.Add(this.inputButton4);
			this.InputPanel2.Items.Add(this.ProdMapBT);
			this.InputPanel2.Items.Add(this.inputSeparator5);
			this.InputPanel2.Location = new System.Drawing.Point(1, 26);
			this.InputPanel2.Name = "InputPanel2";
			this.InputPanel2.Size = new System.Drawing.Size(417, 101);
			this.InputPanel2.TabIndex = 13;
			this.InputPanel2.VisualStyle = C1.Win.C1InputPanel.VisualStyle.Office2010Silver;
			// 
			// ProdImage
			// 
			this.ProdImage.Break = C1.Win.C1InputPanel.BreakType.Column;
			this.ProdImage.Height = 85;
			this.ProdImage.Name = "ProdImage";
			this.ProdImage.Width = 92;
			// 
			// inputLabel32
			// 
			this.inputLabel32.Name = "inputLabel32";
			this.inputLabel32.Text = "마스터상품:";
			// 
			// master_code
			// 
			this.master_code.AcceptsReturn = false;
			this.master_code.AcceptsTab = false;
			this.master_code.BackColor = System.Drawing.Color.White;
			this.master_code.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
			this.master_code.Break = C1.Win.C1InputPanel.BreakType.None;
			this.master_code.ElementHeight = 19;
			this.master_code.Enabled = false;
			this.master_code.Font = new System.Drawing.Font("돋움", 9F);
			this.master_code.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
			this.master_code.MaxLength = 32767;
			this.master_code.Multiline = false;
			this.master_code.Name = "master_code";
			this.master_code.ReadOnly = false;
			this.master_code.Scrollbar = System.Windows.Forms.ScrollBars.None;
			this.master_code.Width = 123;
			this.master_code.WordWrap = false;
			// 
			// inputButton3
			// 
			this.inputButton3.Name = "inputButton3";
			this.inputButton3.Text = "수정";
			this.inputButton3.Click += new System.EventHandler(this.inputButton3_Click);
			// 
			// inputLabel38
			// 
			this.inputLabel38.Name = "inputLabel38";
			this.inputLabel38.Text = "사이트상품:";
			// 
			// pcode
			// 
			this.pcode.AcceptsReturn = false;
			this.pcode.AcceptsTab = false;
			this.pcode.BackColor = System.Drawing.Color.White;
			this.pcode.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
			this.pcode.Break = C1.Win.C1InputPanel.BreakType.None;
			this.pcode.ElementHeight = 19;
			this.pcode.Enabled = false;
			this.pcode.Font = new System.Drawing.Font("돋움", 9F);
			this.pcode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
			this.pcode.MaxLength = 32767;
			this.pcode.Multiline = false;
			this.pcode.Name = "pcode";
			this.pcode.ReadOnly = false;
			this.pcode.Scrollbar = System.Windows.Forms.ScrollBars.None;
			this.pcode.Width = 123;
			this.pcode.WordWrap = false;
			// 
			// inputButton4
			// 
			this.inputButton4.Name = "inputButton4";
			this.inputButton4.Text = "보기";
			this.inputButton4.Click += new System.EventHandler(this.inputButton4_Click);
			// 
			// ProdMapBT
			// 
			this.ProdMapBT.Break = C1.Win.C1InputPanel.BreakType.Group;
			this.ProdMapBT.ElementWidth = 80;
			this.ProdMapBT.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Left;
			this.ProdMapBT.Name = "ProdMapBT";
			this.ProdMapBT.Text = "상품매칭";
			this.ProdMapBT.ToolTipText = "주문리스트의 쇼핑몰의 상품정보를 이미 등록된 상품정보에 맞춰 매칭할 수 있습니다.";
			this.ProdMapBT.Width = 251;
			this.ProdMapBT.Click += new System.EventHandler(this.inputButton5_Click);
			// 
			// inputSeparator5
			// 
			this.inputSeparator5.Name = "inputSeparator5";
			this.inputSeparator5.Width = 362;
			// 
			// c1InputPanel1
			// 
			this.c1InputPanel1.BorderColor = System.Drawing.Color.Empty;
			this.c1InputPanel1.ChildSpacing = new System.Drawing.Size(8, 4);
			this.c1InputPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.c1InputPanel1.Font = new System.Drawing.Font("돋움", 9F);
			this.c1InputPanel1.Items.Add(this.inputGroupHeader3);
			this.c1InputPanel1.Location = new System.Drawing.Point(1, 0);
			this.c1InputPanel1.Name = "c1InputPanel1";
			this.c1InputPanel1.Size = new System.Drawing.Size(417, 26);
			this.c1InputPanel1.TabIndex = 15;
			this.c1InputPanel1.VisualStyle = C1.Win.C1InputPanel.VisualStyle.Office2010Silver;
			// 
			// inputGroupHeader3
			// 
			this.inputGroupHeader3.Name = "inputGroupHeader3";
			this.inputGroupHeader3.Text = "주문 상품 정보";
			// 
			// orderCS
			// 
			this.orderCS.Controls.Add(this.splitContainer1);
			this.orderCS.Location = new System.Drawing.Point(1, 25);
			this.orderCS.Name = "orderCS";
			this.orderCS.Size = new System.Drawing.Size(1106, 566);
			this.orderCS.TabBackColorSelected = System.Drawing.Color.White;
			this.orderCS.TabIndex = 5;
			this.orderCS.Tag = "";
			this.orderCS.Text = "주문 상담 내역";
			// 
			// splitContainer1
			// 
			this.splitContainer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(254)))), ((int)(((byte)(241)))));
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.tabOrderCS2);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.tabOrderTelCSGrid);
			this.splitContainer1.Size = new System.Drawing.Size(1106, 566);
			this.splitContainer1.SplitterDistance = 281;
			this.splitContainer1.TabIndex = 1;
			// 
			// tabOrderCS2
			// 
			this.tabOrderCS2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabOrderCS2.Font = new System.Drawing.Font("돋움", 9F);
			this.tabOrderCS2.Location = new System.Drawing.Point(0, 0);
			this.tabOrderCS2.Name = "tabOrderCS2";
			this.tabOrderCS2.PK = 0;
			this.tabOrderCS2.Size = new System.Drawing.Size(1106, 281);
			this.tabOrderCS2.TabIndex = 0;
			// 
			// tabOrderTelCSGrid
			// 
			this.tabOrderTelCSGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabOrderTelCSGrid.Font = new System.Drawing.Font("돋움", 9F);
			this.tabOrderTelCSGrid.Location = new System.Drawing.Point(0, 0);
			this.tabOrderTelCSGrid.Name = "tabOrderTelCSGrid";
			this.tabOrderTelCSGrid.PK = 0;
			this.tabOrderTelCSGrid.Size = new System.Drawing.Size(1106, 281);
			this.tabOrderTelCSGrid.TabIndex = 0;
			this.tabOrderTelCSGrid.Visible = false;
			// 
			// orderCmt
			// 
			this.orderCmt.Controls.Add(this.tabOrderLog1);
			this.orderCmt.Location = new System.Drawing.Point(1, 25);
			this.orderCmt.Name = "orderCmt";
			this.orderCmt.Size = new System.Drawing.Size(1106, 566);
			this.orderCmt.TabBackColorSelected = System.Drawing.Color.White;
			this.orderCmt.TabIndex = 2;
			this.orderCmt.Tag = "";
			this.orderCmt.Text = "주문 로그";
			// 
			// tabOrderLog1
			// 
			this.tabOrderLog1.BackColor = System.Drawing.Color.Transparent;
			this.tabOrderLog1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabOrderLog1.Font = new System.Drawing.Font("돋움", 9F);
			this.tabOrderLog1.Location = new System.Drawing.Point(0, 0);
			this.tabOrderLog1.Margin = new System.Windows.Forms.Padding(0);
			this.tabOrderLog1.Name = "tabOrderLog1";
			this.tabOrderLog1.PK = 0;
			this.tabOrderLog1.Size = new System.Drawing.Size(1106, 566);
			this.tabOrderLog1.TabIndex = 0;
			// 
			// ordSearch
			// 
			this.ordSearch.Controls.Add(this.ordSearchGrid);
			this.ordSearch.Location = new System.Drawing.Point(1, 25);
			this.ordSearch.Name = "ordSearch";
			this.ordSearch.Size = new System.Drawing.Size(1106, 566);
			this.ordSearch.TabBackColorSelected = System.Drawing.Color.White;
			this.ordSearch.TabIndex = 6;
			this.ordSearch.Tag = "";
			this.ordSearch.Text = "주문자 이전 주문내역";
			// 
			// ordSearchGrid
			// 
			this.ordSearchGrid.BackColor = System.Drawing.Color.Transparent;
			this.ordSearchGrid.CurSiteIdDataList = null;
			this.ordSearchGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ordSearchGrid.Font = new System.Drawing.Font("돋움", 9F);
			this.ordSearchGrid.ForeColor = System.Drawing.Color.Black;
			this.ordSearchGrid.Location = new System.Drawing.Point(0, 0);
			this.ordSearchGrid.Mall = null;
			this.ordSearchGrid.Margin = new System.Windows.Forms.Padding(0);
			this.ordSearchGrid.Name = "ordSearchGrid";
			this.ordSearchGrid.Size = new System.Drawing.Size(1106, 566);
			this.ordSearchGrid.TabIndex = 0;
			this.ordSearchGrid.Tag = "ordSearchGrid";
			// 
			// csSearch
			// 
			this.csSearch.Controls.Add(this.csSearchGrid);
			this.csSearch.Location = new System.Drawing.Point(1, 25);
			this.csSearch.Name = "csSearch";
			this.csSearch.Size = new System.Drawing.Size(1106, 566);
			this.csSearch.TabBackColorSelected = System.Drawing.Color.White;
			this.csSearch.TabIndex = 7;
			this.csSearch.Text = "주문자 문의내역";
			// 
			// csSearchGrid
			// 
			this.csSearchGrid.BackColor = System.Drawing.Color.Transparent;
			this.csSearchGrid.CurSiteIdData = null;
			this.csSearchGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.csSearchGrid.Font = new System.Drawing.Font("돋움", 9F);
			this.csSearchGrid.ForeColor = System.Drawing.Color.Black;
			this.csSearchGrid.Location = new System.Drawing.Point(0, 0);
			this.csSearchGrid.Mall = null;
			this.csSearchGrid.Margin = new System.Windows.Forms.Padding(0);
			this.csSearchGrid.Name = "csSearchGrid";
			this.csSearchGrid.Size = new System.Drawing.Size(1106, 566);
			this.csSearchGrid.TabIndex = 0;
			this.csSearchGrid.Tag = "csSearchGrid";
			// 
			// c1SuperTooltip1
			// 
			this.c1SuperTooltip1.Font = new System.Drawing.Font("Tahoma", 8F);
			this.c1SuperTooltip1.IsBalloon = true;
			// 
			// TabOrderDetailNewWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1118, 754);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.c1Ribbon1);
			this.Font = new System.Drawing.Font("돋움", 9F);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(1024, 684);
			this.Name = "TabOrderDetailNewWindow";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "주문 상세 정보";
			this.VisualStyleHolder = C1.Win.C1Ribbon.VisualStyle.Office2010Silver;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TabProdDetailWindow_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TabProdDetailWindow_FormClosed);
			this.Load += new System.EventHandler(this.TabOrderDetailNewWindow_Load);
			((System.ComponentModel.ISupportInitialize)(this.c1Ribbon1)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.DetailTabs)).EndInit();
			this.DetailTabs.ResumeLayout(false);
			this.mainTab.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.InputPanel1)).EndInit();
			this.panel5.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.InputPanel2_1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.InputPanel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.c1InputPanel1)).EndInit();
			this.orderCS.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.orderCmt.ResumeLayout(false);
			this.ordSearch.ResumeLayout(false);
			this.csSearch.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
