using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1Command;
using C1.Win.C1Ribbon;
using C1.Win.C1SuperTooltip;
using C1.Win.C1Input;
using C1.Win.C1InputPanel;


using Bugsnag;
using Bugsnag.Payload;
using System.Timers;

using C1.Win.C1BarCode;
using System.Windows;
using System.Drawing.Text;

using Application = System.Windows.Forms.Application;
using Control = System.Windows.Forms.Control;
using Font = System.Drawing.Font;
using System.ComponentModel;


namespace EMP.Common
{
    public partial class TabProdDetailWindow : C1.Win.C1Ribbon.C1RibbonForm, IPrintable, IGuideOpen
    {
        /// <summary>
        /// Builds the product detail form's controls. Handlers are wired here, so the ribbon's
        /// Save/Copy/Delete and the hidden application menu items share one Click handler per
        /// action.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabProdDetailWindow));
            this.c1Ribbon1 = new C1.Win.C1Ribbon.C1Ribbon();
            this.ribbonApplicationMenu1 = new C1.Win.C1Ribbon.RibbonApplicationMenu();
            this.ribbonButton1 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton2 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator2 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.ribbonButton3 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton4 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonConfigToolBar1 = new C1.Win.C1Ribbon.RibbonConfigToolBar();
            this.ribbonQat1 = new C1.Win.C1Ribbon.RibbonQat();
            this.ribbonTab1 = new C1.Win.C1Ribbon.RibbonTab();
            this.ribbonGroup1 = new C1.Win.C1Ribbon.RibbonGroup();
            this.SaveBT = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator1 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.CopyBT = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator3 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.DeleteBT = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonGroup2 = new C1.Win.C1Ribbon.RibbonGroup();
            this.PrevProd = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator4 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.NextProd = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonGroup3 = new C1.Win.C1Ribbon.RibbonGroup();
            this.CloseBT = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonGroup4 = new C1.Win.C1Ribbon.RibbonGroup();
            this.ribbonGroup5 = new C1.Win.C1Ribbon.RibbonGroup();
            this.ribbonButton5 = new C1.Win.C1Ribbon.RibbonButton();
            this.c1SuperTooltip1 = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
            this.c1StatusBar1 = new C1.Win.C1Ribbon.C1StatusBar();
            this.LoadingProgress = new C1.Win.C1Ribbon.RibbonProgressBar();
            this.LoadingLabel = new C1.Win.C1Ribbon.RibbonLabel();
            this.c1TaskDialog1 = new C1.Win.C1Win7Pack.C1TaskDialog(this.components);
            this.siilTab = new C1.Win.C1Command.C1DockingTabPage();
            this.tabProdInfo1 = new VelnoVel.Detail.Panels.TabProdInfo();
            this.pcertinfoTab = new C1.Win.C1Command.C1DockingTabPage();
            this.tabProdPcertInfo1 = new Common.Detail.TabProdPcertInfo();
            this.catalogTab = new C1.Win.C1Command.C1DockingTabPage();
            this.tabProdCatalog1 = new VelnoVel.Detail.TabProdCatalog();
            this.htmlTab = new C1.Win.C1Command.C1DockingTabPage();
            this.fckEditorControl1 = new FCKEditor.FCKEditorControl();
            this.optPlusTab = new C1.Win.C1Command.C1DockingTabPage();
            this.c1DockingTab2 = new C1.Win.C1Command.C1DockingTab();
            this.optPlusKorTab = new C1.Win.C1Command.C1DockingTabPage();
            this.tabProdOptPlus1 = new Common.Detail.TabProdOptPlus();
            this.optTab = new C1.Win.C1Command.C1DockingTabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.c1Button1 = new C1.Win.C1Input.C1Button();
            this.tabProdOpt1 = new VelnoVel.Detail.Panels.TabProdOpt();
            this.cateTab = new C1.Win.C1Command.C1DockingTabPage();
            this.tabProdCate1 = new Common.Detail.TabProdCate();
            this.defaultProdTab = new C1.Win.C1Command.C1DockingTabPage();
            this.c1DockingTab1 = new C1.Win.C1Command.C1DockingTab();
            this.defaultKorTab = new C1.Win.C1Command.C1DockingTabPage();
            this.c1InputPanel1 = new C1.Win.C1InputPanel.C1InputPanel();
            this.inputGroupHeader2 = new C1.Win.C1InputPanel.InputGroupHeader();
            this.inputLabel15 = new C1.Win.C1InputPanel.InputLabel();
            this.languageInName = new C1.Win.C1InputPanel.InputComboBox();
            this.inputOption14 = new C1.Win.C1InputPanel.InputOption();
            this.inputOption15 = new C1.Win.C1InputPanel.InputOption();
            this.name = new BeatTextBoxHost();
            this.inputButton1 = new C1.Win.C1InputPanel.InputButton();
            this.allbt_name3 = new C1.Win.C1InputPanel.InputButton();
            this.nameByteChk = new C1.Win.C1InputPanel.InputLabel();
            this.nameLabel_1 = new C1.Win.C1InputPanel.InputLabel();
            this.languageInName_1 = new C1.Win.C1InputPanel.InputComboBox();
            this.inputOption18 = new C1.Win.C1InputPanel.InputOption();
            this.inputOption19 = new C1.Win.C1InputPanel.InputOption();
            this.name_1 = new BeatTextBoxHost();
            this.minusNameButton_1 = new C1.Win.C1InputPanel.InputButton();
            this.name_1ByteChk = new C1.Win.C1InputPanel.InputLabel();
            this.nameLabel_2 = new C1.Win.C1InputPanel.InputLabel();
            this.languageInName_2 = new C1.Win.C1InputPanel.InputComboBox();
            this.inputOption20 = new C1.Win.C1InputPanel.InputOption();
            this.inputOption21 = new C1.Win.C1InputPanel.InputOption();
            this.name_2 = new BeatTextBoxHost();
            this.minusNameButton_2 = new C1.Win.C1InputPanel.InputButton();
            this.name_2ByteChk = new C1.Win.C1InputPanel.InputLabel();
            this.nameLabel_3 = new C1.Win.C1InputPanel.InputLabel();
            this.languageInName_3 = new C1.Win.C1InputPanel.InputComboBox();
            this.inputOption22 = new C1.Win.C1InputPanel.InputOption();
            this.inputOption23 = new C1.Win.C1InputPanel.InputOption();
            this.name_3 = new BeatTextBoxHost();
            this.minusNameButton_3 = new C1.Win.C1InputPanel.InputButton();
            this.name_3ByteChk = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel5 = new C1.Win.C1InputPanel.InputLabel();
            this.name_short = new BeatTextBoxHost();
            this.name_shortByteChk = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel13 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel23 = new C1.Win.C1InputPanel.InputLabel();
            this.model = new BeatTextBoxHost();
            this.inputLabel3 = new C1.Win.C1InputPanel.InputLabel();
            this.brand = new BeatTextBoxHost();
            this.inputLabel17 = new C1.Win.C1InputPanel.InputLabel();
            this.madein_type = new C1.Win.C1InputPanel.InputComboBox();
            this.inputOption10 = new C1.Win.C1InputPanel.InputOption();
            this.inputOption11 = new C1.Win.C1InputPanel.InputOption();
            this.inputOption12 = new C1.Win.C1InputPanel.InputOption();
            this.madein_type1 = new C1.Win.C1InputPanel.InputComboBox();
            this.inputOption8 = new C1.Win.C1InputPanel.InputOption();
            this.inputOption9 = new C1.Win.C1InputPanel.InputOption();
            this.madein_type2 = new C1.Win.C1InputPanel.InputComboBox();
            this.inputOption6 = new C1.Win.C1InputPanel.InputOption();
            this.inputOption7 = new C1.Win.C1InputPanel.InputOption();
            this.madein_text = new BeatTextBoxHost();
            this.inputLabel19 = new C1.Win.C1InputPanel.InputLabel();
            this.made_date = new C1.Win.C1InputPanel.InputDatePicker();
            this.inputLabel18 = new C1.Win.C1InputPanel.InputLabel();
            this.expr_month = new C1.Win.C1InputPanel.InputComboBox();
            this.expr_date = new C1.Win.C1InputPanel.InputDatePicker();
            this.inputLabel21 = new C1.Win.C1InputPanel.InputLabel();
            this.maker = new BeatTextBoxHost();
            this.inputLabel20 = new C1.Win.C1InputPanel.InputLabel();
            this.tax = new C1.Win.C1InputPanel.InputComboBox();
            this.inputOption4 = new C1.Win.C1InputPanel.InputOption();
            this.inputOption5 = new C1.Win.C1InputPanel.InputOption();
            this.inputLabel11 = new C1.Win.C1InputPanel.InputLabel();
            this.customer = new C1.Win.C1InputPanel.InputComboBox();
            this.inputLabel25 = new C1.Win.C1InputPanel.InputLabel();
            this.name2 = new BeatTextBoxHost();
            this.name2ByteChk = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel9 = new C1.Win.C1InputPanel.InputLabel();
            this.languageInKeyword = new C1.Win.C1InputPanel.InputComboBox();
            this.inputOption16 = new C1.Win.C1InputPanel.InputOption();
            this.inputOption17 = new C1.Win.C1InputPanel.InputOption();
            this.keyword1 = new BeatTextBoxHost();
            this.keyword2 = new BeatTextBoxHost();
            this.keyword3 = new BeatTextBoxHost();
            this.keyword4 = new BeatTextBoxHost();
            this.keyword5 = new BeatTextBoxHost();
            this.inputButton2 = new C1.Win.C1InputPanel.InputButton();
            this.keywordLabel_1 = new C1.Win.C1InputPanel.InputLabel();
            this.languageInKeyword_1 = new C1.Win.C1InputPanel.InputComboBox();
            this.inputOption28 = new C1.Win.C1InputPanel.InputOption();
            this.inputOption29 = new C1.Win.C1InputPanel.InputOption();
            this.keyword1_1 = new BeatTextBoxHost();
            this.keyword2_1 = new BeatTextBoxHost();
            this.keyword3_1 = new BeatTextBoxHost();
            this.keyword4_1 = new BeatTextBoxHost();
            this.keyword5_1 = new BeatTextBoxHost();
            this.minusKeywordButton_1 = new C1.Win.C1InputPanel.InputButton();
            this.keywordLabel_2 = new C1.Win.C1InputPanel.InputLabel();
            this.languageInKeyword_2 = new C1.Win.C1InputPanel.InputComboBox();
            this.inputOption26 = new C1.Win.C1InputPanel.InputOption();
            this.inputOption27 = new C1.Win.C1InputPanel.InputOption();
            this.keyword1_2 = new BeatTextBoxHost();
            this.keyword2_2 = new BeatTextBoxHost();
            this.keyword3_2 = new BeatTextBoxHost();
            this.keyword4_2 = new BeatTextBoxHost();
            this.keyword5_2 = new BeatTextBoxHost();
            this.minusKeywordButton_2 = new C1.Win.C1InputPanel.InputButton();
            this.keywordLabel_3 = new C1.Win.C1InputPanel.InputLabel();
            this.languageInKeyword_3 = new C1.Win.C1InputPanel.InputComboBox();
            this.inputOption24 = new C1.Win.C1InputPanel.InputOption();
            this.inputOption25 = new C1.Win.C1InputPanel.InputOption();
            this.keyword1_3 = new BeatTextBoxHost();
            this.keyword2_3 = new BeatTextBoxHost();
            this.keyword3_3 = new BeatTextBoxHost();
            this.keyword4_3 = new BeatTextBoxHost();
            this.keyword5_3 = new BeatTextBoxHost();
            this.minusKeywordButton_3 = new C1.Win.C1InputPanel.InputButton();
            this.inputLabel16 = new C1.Win.C1InputPanel.InputLabel();
            this.bonus = new BeatTextBoxHost();
            this.bonusByteChk = new C1.Win.C1InputPanel.InputLabel();
            this.etcLabel = new C1.Win.C1InputPanel.InputLabel();
            this.etc = new BeatTextBoxHost();
            this.leaders_lb1 = new C1.Win.C1InputPanel.InputLabel();
            this.leaders_state = new C1.Win.C1InputPanel.InputComboBox();
            this.대기 = new C1.Win.C1InputPanel.InputOption();
            this.정상 = new C1.Win.C1InputPanel.InputOption();
            this.수정 = new C1.Win.C1InputPanel.InputOption();
            this.품절 = new C1.Win.C1InputPanel.InputOption();
            this.leaders_lb2 = new C1.Win.C1InputPanel.InputLabel();
            this.leaders_price = new C1.Win.C1InputPanel.InputNumericBox();
            this.inputGroupHeader1 = new C1.Win.C1InputPanel.InputGroupHeader();
            this.inputLabel1 = new C1.Win.C1InputPanel.InputLabel();
            this.sprice = new C1.Win.C1InputPanel.InputNumericBox();
            this.allbt_site_sprice = new C1.Win.C1InputPanel.InputButton();
            this.inputLabel7 = new C1.Win.C1InputPanel.InputLabel();
            this.nprice = new C1.Win.C1InputPanel.InputNumericBox();
            this.inputLabel6 = new C1.Win.C1InputPanel.InputLabel();
            this.wprice1 = new C1.Win.C1InputPanel.InputNumericBox();
            this.inputLabel8 = new C1.Win.C1InputPanel.InputLabel();
            this.deliv = new C1.Win.C1InputPanel.InputComboBox();
            this.inputOption1 = new C1.Win.C1InputPanel.InputOption();
            this.inputOption2 = new C1.Win.C1InputPanel.InputOption();
            this.inputOption3 = new C1.Win.C1InputPanel.InputOption();
            this.inputOption13 = new C1.Win.C1InputPanel.InputOption();
            this.allbt_deliv2 = new C1.Win.C1InputPanel.InputButton();
            this.inputLabel2 = new C1.Win.C1InputPanel.InputLabel();
            this.deliv_fee = new C1.Win.C1InputPanel.InputNumericBox();
            this.allbt_deliv_fee2 = new C1.Win.C1InputPanel.InputButton();
            this.inputLabel4 = new C1.Win.C1InputPanel.InputLabel();
            this.wprice2 = new C1.Win.C1InputPanel.InputNumericBox();
            this.stock1 = new C1.Win.C1InputPanel.InputLabel();
            this.stock = new C1.Win.C1InputPanel.InputNumericBox();
            this.allbt_site_stock = new C1.Win.C1InputPanel.InputButton();
            this.inputLabel31 = new C1.Win.C1InputPanel.InputLabel();
            this.stock_real = new C1.Win.C1InputPanel.InputNumericBox();
            this.inputLabel32 = new C1.Win.C1InputPanel.InputLabel();
            this.stock_safe = new C1.Win.C1InputPanel.InputNumericBox();
            this.SlaveHeader = new C1.Win.C1InputPanel.InputGroupHeader();
            this.ImgHeader = new C1.Win.C1InputPanel.InputGroupHeader();
            this.ImgTagHeader = new C1.Win.C1InputPanel.InputGroupHeader();
            this.imgtag = new BeatTextBoxHost();
            this.inputHtmlLabel1 = new C1.Win.C1InputPanel.InputHtmlLabel();
            this.PlusDefaultInfoHeader = new C1.Win.C1InputPanel.InputGroupHeader();
            this.c1InputPanel2 = new C1.Win.C1InputPanel.C1InputPanel();
            this.inputGroupHeader3 = new C1.Win.C1InputPanel.InputGroupHeader();
            this.inputLabel12 = new C1.Win.C1InputPanel.InputLabel();
            this.ProdCodeCheckBox = new C1.Win.C1InputPanel.InputCheckBox();
            this.code = new BeatTextBoxHost();
            this.masterCodeChk = new C1.Win.C1InputPanel.InputButton();
            this.codeByteChk = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel24 = new C1.Win.C1InputPanel.InputLabel();
            this.tidNm = new BeatTextBoxHost();
            this.myCateAdd = new C1.Win.C1InputPanel.InputButton();
            this.inputLabel10 = new C1.Win.C1InputPanel.InputLabel();
            this.sku_code = new BeatTextBoxHost();
            this.skuCodeChk = new C1.Win.C1InputPanel.InputButton();
            this.inputLabel14 = new C1.Win.C1InputPanel.InputLabel();
            this.sic_type = new C1.Win.C1InputPanel.InputComboBox();
            this.jan = new C1.Win.C1InputPanel.InputOption();
            this.kan = new C1.Win.C1InputPanel.InputOption();
            this.isbn = new C1.Win.C1InputPanel.InputOption();
            this.upc = new C1.Win.C1InputPanel.InputOption();
            this.ean = new C1.Win.C1InputPanel.InputOption();
            this.hs = new C1.Win.C1InputPanel.InputOption();
            this.sic = new BeatTextBoxHost();
            this.sicChk = new C1.Win.C1InputPanel.InputButton();
            this.DetailTabs = new C1.Win.C1Command.C1DockingTab();
            this.inputLabel22 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel26 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel27 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel28 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel29 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel30 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel33 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel35 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel36 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel37 = new C1.Win.C1InputPanel.InputLabel();
            this.inputTextBox2 = new BeatTextBoxHost();
            this.inputTextBox3 = new BeatTextBoxHost();
            this.inputTextBox4 = new BeatTextBoxHost();
            this.inputTextBox7 = new BeatTextBoxHost();
            this.inputTextBox8 = new BeatTextBoxHost();
            this.inputTextBox9 = new BeatTextBoxHost();
            this.inputTextBox10 = new BeatTextBoxHost();
            this.inputTextBox11 = new BeatTextBoxHost();
            ((System.ComponentModel.ISupportInitialize)(this.c1Ribbon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1StatusBar1)).BeginInit();
            this.siilTab.SuspendLayout();
            this.pcertinfoTab.SuspendLayout();
            this.catalogTab.SuspendLayout();
            this.htmlTab.SuspendLayout();
            this.optPlusTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1DockingTab2)).BeginInit();
            this.c1DockingTab2.SuspendLayout();
            this.optPlusKorTab.SuspendLayout();
            this.optTab.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.cateTab.SuspendLayout();
            this.defaultProdTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1DockingTab1)).BeginInit();
            this.c1DockingTab1.SuspendLayout();
            this.defaultKorTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailTabs)).BeginInit();
            this.DetailTabs.SuspendLayout();
            this.SuspendLayout();
            // 
            // c1Ribbon1
            // 
            this.c1Ribbon1.ApplicationMenuHolder = this.ribbonApplicationMenu1;
            this.c1Ribbon1.ConfigToolBarHolder = this.ribbonConfigToolBar1;
            this.c1Ribbon1.Location = new System.Drawing.Point(0, 0);
            this.c1Ribbon1.Name = "c1Ribbon1";
            this.c1Ribbon1.QatHolder = this.ribbonQat1;
            this.c1Ribbon1.Size = new System.Drawing.Size(1080, 152);
            this.c1Ribbon1.Tabs.Add(this.ribbonTab1);
            this.c1Ribbon1.ToolTipSettings.Active = false;
            this.c1Ribbon1.ToolTipSettings.Opacity = 0.1D;
            this.c1Ribbon1.ToolTipSettings.RoundedCorners = false;
            this.c1Ribbon1.ToolTipSettings.Shadow = false;
            this.c1Ribbon1.ToolTipSettings.ShowAlways = true;
            this.c1Ribbon1.ToolTipSettings.StripAmpersands = true;
            this.c1Ribbon1.ToolTipSettings.UseFading = false;
            // 
            // ribbonApplicationMenu1
            // 
            this.ribbonApplicationMenu1.BottomPaneItems.Add(this.ribbonButton1);
            this.ribbonApplicationMenu1.LargeImage = global::EMP.Properties.Resources.종이비행기32;
            this.ribbonApplicationMenu1.LeftPaneItems.Add(this.ribbonButton2);
            this.ribbonApplicationMenu1.LeftPaneItems.Add(this.ribbonSeparator2);
            this.ribbonApplicationMenu1.LeftPaneItems.Add(this.ribbonButton3);
            this.ribbonApplicationMenu1.LeftPaneItems.Add(this.ribbonButton4);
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
            this.ribbonTab1.Groups.Add(this.ribbonGroup3);
            this.ribbonTab1.Groups.Add(this.ribbonGroup4);
            this.ribbonTab1.Groups.Add(this.ribbonGroup5);
            this.ribbonTab1.Name = "ribbonTab1";
            this.ribbonTab1.Text = "상품 상세";
            // 
            // ribbonGroup1
            // 
            this.ribbonGroup1.Items.Add(this.SaveBT);
            this.ribbonGroup1.Items.Add(this.ribbonSeparator1);
            this.ribbonGroup1.Items.Add(this.CopyBT);
            this.ribbonGroup1.Items.Add(this.ribbonSeparator3);
            this.ribbonGroup1.Items.Add(this.DeleteBT);
            this.ribbonGroup1.Name = "ribbonGroup1";
            // 
            // SaveBT
            // 
            this.SaveBT.LargeImage = global::EMP.Properties.Resources.저장_48;
            this.SaveBT.Name = "SaveBT";
            this.SaveBT.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.SaveBT.SmallImage = ((System.Drawing.Image)(resources.GetObject("SaveBT.SmallImage")));
            this.SaveBT.SupportedGroupSizing = C1.Win.C1Ribbon.SupportedGroupSizing.SmallImageOnly;
            this.SaveBT.Text = "저장";
            this.SaveBT.Click += new System.EventHandler(this.ribbonButton1_Click);
            // 
            // ribbonSeparator1
            // 
            this.ribbonSeparator1.HiddenMode = true;
            this.ribbonSeparator1.Name = "ribbonSeparator1";
            // 
            // CopyBT
            // 
            this.CopyBT.LargeImage = global::EMP.Properties.Resources.복사;
            this.CopyBT.Name = "CopyBT";
            this.CopyBT.SmallImage = ((System.Drawing.Image)(resources.GetObject("CopyBT.SmallImage")));
            this.CopyBT.SupportedGroupSizing = C1.Win.C1Ribbon.SupportedGroupSizing.SmallImageOnly;
            this.CopyBT.Text = "복사";
            this.CopyBT.Click += new System.EventHandler(this.ribbonButton2_Click);
            // 
            // ribbonSeparator3
            // 
            this.ribbonSeparator3.HiddenMode = true;
            this.ribbonSeparator3.Name = "ribbonSeparator3";
            // 
            // DeleteBT
            // 
            this.DeleteBT.LargeImage = global::EMP.Properties.Resources.삭제_48;
            this.DeleteBT.Name = "DeleteBT";
            this.DeleteBT.SmallImage = ((System.Drawing.Image)(resources.GetObject("DeleteBT.SmallImage")));
            this.DeleteBT.SupportedGroupSizing = C1.Win.C1Ribbon.SupportedGroupSizing.SmallImageOnly;
            this.DeleteBT.Text = "삭제";
            this.DeleteBT.Click += new System.EventHandler(this.ribbonButton3_Click);
            // 
            // ribbonGroup2
            // 
            this.ribbonGroup2.Items.Add(this.PrevProd);
            this.ribbonGroup2.Items.Add(this.ribbonSeparator4);
            this.ribbonGroup2.Items.Add(this.NextProd);
            this.ribbonGroup2.Name = "ribbonGroup2";
            // 
            // PrevProd
            // 
            this.PrevProd.LargeImage = global::EMP.Properties.Resources.이전상품;
            this.PrevProd.Name = "PrevProd";
            this.PrevProd.SmallImage = ((System.Drawing.Image)(resources.GetObject("PrevProd.SmallImage")));
            this.PrevProd.SupportedGroupSizing = C1.Win.C1Ribbon.SupportedGroupSizing.SmallImageOnly;
            this.PrevProd.Text = "이전상품";
            this.PrevProd.Click += new System.EventHandler(this.ribbonButton4_Click);
            // 
            // ribbonSeparator4
            // 
            this.ribbonSeparator4.HiddenMode = true;
            this.ribbonSeparator4.Name = "ribbonSeparator4";
            // 
            // NextProd
            // 
            this.NextProd.LargeImage = global::EMP.Properties.Resources.다음상품;
            this.NextProd.Name = "NextProd";
            this.NextProd.SmallImage = ((System.Drawing.Image)(resources.GetObject("NextProd.SmallImage")));
            this.NextProd.SupportedGroupSizing = C1.Win.C1Ribbon.SupportedGroupSizing.SmallImageOnly;
            this.NextProd.Text = "다음상품";
            this.NextProd.Click += new System.EventHandler(this.ribbonButton5_Click);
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
            this.CloseBT.SupportedGroupSizing = C1.Win.C1Ribbon.SupportedGroupSizing.SmallImageOnly;
            this.CloseBT.Text = "창닫기";
            this.CloseBT.Click += new System.EventHandler(this.NextProd1_Click);
            // 
            // ribbonGroup4
            // 
            this.ribbonGroup4.Name = "ribbonGroup4";
            this.ribbonGroup4.Text = "                                                                                " +
                "                                       ";
            // 
            // ribbonGroup5
            // 
            this.ribbonGroup5.Items.Add(this.ribbonButton5);
            this.ribbonGroup5.Name = "ribbonGroup5";
            // 
            // ribbonButton5
            // 
            this.ribbonButton5.LargeImage = global::EMP.Properties.Resources.도움말1;
            this.ribbonButton5.Name = "ribbonButton5";
            this.ribbonButton5.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton5.SmallImage")));
            this.ribbonButton5.SupportedGroupSizing = C1.Win.C1Ribbon.SupportedGroupSizing.SmallImageOnly;
            this.ribbonButton5.Text = "이용가이드";
            this.ribbonButton5.Click += new System.EventHandler(this.ribbonButton5_Click_1);
            // 
            // c1SuperTooltip1
            // 
            this.c1SuperTooltip1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.c1SuperTooltip1.IsBalloon = true;
            // 
            // c1StatusBar1
            // 
            this.c1StatusBar1.LeftPaneItems.Add(this.LoadingProgress);
            this.c1StatusBar1.LeftPaneItems.Add(this.LoadingLabel);
            this.c1StatusBar1.Location = new System.Drawing.Point(0, 662);
            this.c1StatusBar1.Name = "c1StatusBar1";
            this.c1StatusBar1.Size = new System.Drawing.Size(1080, 23);
            // 
            // LoadingProgress
            // 
            this.LoadingProgress.Name = "LoadingProgress";
            // 
            // LoadingLabel
            // 
            this.LoadingLabel.Name = "LoadingLabel";
            this.LoadingLabel.Text = "-";
            // 
            // siilTab
            // 
            this.siilTab.Controls.Add(this.tabProdInfo1);
            this.siilTab.Location = new System.Drawing.Point(1, 24);
            this.siilTab.Name = "siilTab";
            this.siilTab.Size = new System.Drawing.Size(1078, 485);
            this.siilTab.TabBackColorSelected = System.Drawing.Color.White;
            this.siilTab.TabIndex = 10;
            this.siilTab.Text = "품목정보";
            // 
            // tabProdInfo1
            // 
            this.tabProdInfo1.AutoScroll = true;
            this.tabProdInfo1.AutoScrollMinSize = new System.Drawing.Size(0, 400);
            this.tabProdInfo1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(237)))), ((int)(((byte)(241)))));
            this.tabProdInfo1.CurrentCode = null;
            this.tabProdInfo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabProdInfo1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tabProdInfo1.Location = new System.Drawing.Point(0, 0);
            this.tabProdInfo1.Name = "tabProdInfo1";
            this.tabProdInfo1.Size = new System.Drawing.Size(1078, 485);
            this.tabProdInfo1.TabIndex = 0;
            // 
            // pcertinfoTab
            // 
            this.pcertinfoTab.Controls.Add(this.tabProdPcertInfo1);
            this.pcertinfoTab.Location = new System.Drawing.Point(1, 24);
            this.pcertinfoTab.Name = "pcertinfoTab";
            this.pcertinfoTab.Size = new System.Drawing.Size(1078, 485);
            this.pcertinfoTab.TabBackColorSelected = System.Drawing.Color.White;
            this.pcertinfoTab.TabIndex = 0;
            this.pcertinfoTab.Text = "인증정보";
            // 
            // tabProdPcertInfo1
            // 
            this.tabProdPcertInfo1.AutoScroll = true;
            this.tabProdPcertInfo1.AutoScrollMinSize = new System.Drawing.Size(0, 400);
            this.tabProdPcertInfo1.BackColor = System.Drawing.SystemColors.Control;
            this.tabProdPcertInfo1.certText = null;
            this.tabProdPcertInfo1.CurrentCode = null;
            this.tabProdPcertInfo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabProdPcertInfo1.ds = null;
            this.tabProdPcertInfo1.Editing = false;
            this.tabProdPcertInfo1.Font = new System.Drawing.Font("돋움", 9F);
            this.tabProdPcertInfo1.Location = new System.Drawing.Point(0, 0);
            this.tabProdPcertInfo1.Name = "tabProdPcertInfo1";
            this.tabProdPcertInfo1.pk = 0;
            this.tabProdPcertInfo1.Size = new System.Drawing.Size(1078, 485);
            this.tabProdPcertInfo1.TabIndex = 0;
            // 
            // catalogTab
            // 
            this.catalogTab.Controls.Add(this.tabProdCatalog1);
            this.catalogTab.Location = new System.Drawing.Point(1, 24);
            this.catalogTab.Name = "catalogTab";
            this.catalogTab.Size = new System.Drawing.Size(1078, 485);
            this.catalogTab.TabBackColorSelected = System.Drawing.Color.White;
            this.catalogTab.TabIndex = 7;
            this.catalogTab.Text = "모델명 매칭";
            // 
            // tabProdCatalog1
            // 
            this.tabProdCatalog1.AutoScroll = true;
            this.tabProdCatalog1.AutoScrollMinSize = new System.Drawing.Size(0, 400);
            this.tabProdCatalog1.CurrentCode = null;
            this.tabProdCatalog1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabProdCatalog1.ds = null;
            this.tabProdCatalog1.Font = new System.Drawing.Font("돋움", 9F);
            this.tabProdCatalog1.Location = new System.Drawing.Point(0, 0);
            this.tabProdCatalog1.Name = "tabProdCatalog1";
            this.tabProdCatalog1.Size = new System.Drawing.Size(1078, 485);
            this.tabProdCatalog1.TabIndex = 0;
            // 
            // htmlTab
            // 
            this.htmlTab.Controls.Add(this.fckEditorControl1);
            this.htmlTab.Location = new System.Drawing.Point(1, 24);
            this.htmlTab.Name = "htmlTab";
            this.htmlTab.Size = new System.Drawing.Size(1078, 485);
            this.htmlTab.TabBackColorSelected = System.Drawing.Color.White;
            this.htmlTab.TabIndex = 3;
            this.htmlTab.Text = "상세설명";
            // 
            // fckEditorControl1
            // 
            this.fckEditorControl1.AutoScroll = true;
            this.fckEditorControl1.AutoScrollMinSize = new System.Drawing.Size(0, 400);
            this.fckEditorControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(237)))), ((int)(((byte)(241)))));
            this.fckEditorControl1.contentSlave = null;
            this.fckEditorControl1.contentSlaveOrg = null;
            this.fckEditorControl1.CurSiteIdData = null;
            this.fckEditorControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fckEditorControl1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.fckEditorControl1.IHTExAccList = null;
            this.fckEditorControl1.Location = new System.Drawing.Point(0, 0);
            this.fckEditorControl1.mallData = null;
            this.fckEditorControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.fckEditorControl1.Name = "fckEditorControl1";
            this.fckEditorControl1.Padding = new System.Windows.Forms.Padding(2);
            this.fckEditorControl1.Size = new System.Drawing.Size(1078, 485);
            this.fckEditorControl1.TabIndex = 0;
            this.fckEditorControl1.useContentTB = null;
            // 
            // optPlusTab
            // 
            this.optPlusTab.Controls.Add(this.c1DockingTab2);
            this.optPlusTab.Location = new System.Drawing.Point(1, 24);
            this.optPlusTab.Name = "optPlusTab";
            this.optPlusTab.Padding = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.optPlusTab.Size = new System.Drawing.Size(1078, 485);
            this.optPlusTab.TabBackColorSelected = System.Drawing.Color.White;
            this.optPlusTab.TabIndex = 2;
            this.optPlusTab.Text = "추가구매옵션";
            // 
            // c1DockingTab2
            // 
            this.c1DockingTab2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.c1DockingTab2.Controls.Add(this.optPlusKorTab);
            this.c1DockingTab2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1DockingTab2.Location = new System.Drawing.Point(3, 5);
            this.c1DockingTab2.Name = "c1DockingTab2";
            this.c1DockingTab2.SelectedTabBold = true;
            this.c1DockingTab2.Size = new System.Drawing.Size(1072, 477);
            this.c1DockingTab2.TabAreaSpacing = 1;
            this.c1DockingTab2.TabIndex = 1;
            this.c1DockingTab2.TabsSpacing = 7;
            this.c1DockingTab2.TabStyle = TabStyleEnum.Office2007;
            this.c1DockingTab2.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
            // 
            // optPlusKorTab
            // 
            this.optPlusKorTab.Controls.Add(this.tabProdOptPlus1);
            this.optPlusKorTab.Location = new System.Drawing.Point(1, 24);
            this.optPlusKorTab.Name = "optPlusKorTab";
            this.optPlusKorTab.Size = new System.Drawing.Size(1070, 452);
            this.optPlusKorTab.TabIndex = 0;
            this.optPlusKorTab.Text = "국내마켓";
            // 
            // tabProdOptPlus1
            // 
            this.tabProdOptPlus1.AutoScroll = true;
            this.tabProdOptPlus1.AutoScrollMinSize = new System.Drawing.Size(0, 400);
            this.tabProdOptPlus1.BackColor = System.Drawing.Color.Transparent;
            this.tabProdOptPlus1.CurrentCode = null;
            this.tabProdOptPlus1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabProdOptPlus1.ds = null;
            this.tabProdOptPlus1.Editing = false;
            this.tabProdOptPlus1.Font = new System.Drawing.Font("돋움", 9F);
            this.tabProdOptPlus1.Location = new System.Drawing.Point(0, 0);
            this.tabProdOptPlus1.Margin = new System.Windows.Forms.Padding(0);
            this.tabProdOptPlus1.Name = "tabProdOptPlus1";
            this.tabProdOptPlus1.Size = new System.Drawing.Size(1070, 452);
            this.tabProdOptPlus1.TabIndex = 0;
            // 
            // optTab
            // 
            this.optTab.CaptionText = "필수옵션";
            this.optTab.Controls.Add(this.splitContainer1);
            this.optTab.Location = new System.Drawing.Point(1, 24);
            this.optTab.Name = "optTab";
            this.optTab.Padding = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.optTab.Size = new System.Drawing.Size(1078, 485);
            this.optTab.TabBackColorSelected = System.Drawing.Color.White;
            this.optTab.TabIndex = 12;
            this.optTab.Text = "필수옵션";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 5);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel1_Paint);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabProdOpt1);
            this.splitContainer1.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel2_Paint);
            this.splitContainer1.Size = new System.Drawing.Size(1072, 477);
            this.splitContainer1.SplitterDistance = 200;
            this.splitContainer1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.contentPanel);
            this.panel1.Controls.Add(this.c1Button1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 477);
            this.panel1.TabIndex = 1;
            // 
            // contentPanel
            // 
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(0, 29);
            this.contentPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(198, 446);
            this.contentPanel.TabIndex = 1;
            // 
            // c1Button1
            // 
            this.c1Button1.Dock = System.Windows.Forms.DockStyle.Top;
            this.c1Button1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(144)))), ((int)(((byte)(151)))));
            this.c1Button1.FlatAppearance.BorderSize = 0;
            this.c1Button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.c1Button1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.c1Button1.Location = new System.Drawing.Point(0, 0);
            this.c1Button1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.c1Button1.Name = "c1Button1";
            this.c1Button1.Size = new System.Drawing.Size(198, 29);
            this.c1Button1.TabIndex = 0;
            this.c1Button1.Text = "전체사이트";
            this.c1Button1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c1Button1.UseVisualStyleBackColor = true;
            // 
            // tabProdOpt1
            // 
            this.tabProdOpt1._m = null;
            this.tabProdOpt1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabProdOpt1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tabProdOpt1.isInsertMode = true;
            this.tabProdOpt1.Location = new System.Drawing.Point(0, 0);
            this.tabProdOpt1.Name = "tabProdOpt1";
            this.tabProdOpt1.Size = new System.Drawing.Size(868, 477);
            this.tabProdOpt1.TabIndex = 0;
            // 
            // cateTab
            // 
            this.cateTab.Controls.Add(this.tabProdCate1);
            this.cateTab.Location = new System.Drawing.Point(1, 24);
            this.cateTab.Name = "cateTab";
            this.cateTab.Size = new System.Drawing.Size(1078, 485);
            this.cateTab.TabBackColorSelected = System.Drawing.Color.White;
            this.cateTab.TabIndex = 6;
            this.cateTab.Text = "카테고리";
            // 
            // tabProdCate1
            // 
            this.tabProdCate1.AutoScroll = true;
            this.tabProdCate1.AutoScrollMinSize = new System.Drawing.Size(0, 400);
            this.tabProdCate1.BackColor = System.Drawing.Color.Transparent;
            this.tabProdCate1.CurrentCode = null;
            this.tabProdCate1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabProdCate1.Font = new System.Drawing.Font("돋움", 9F);
            this.tabProdCate1.Location = new System.Drawing.Point(0, 0);
            this.tabProdCate1.Margin = new System.Windows.Forms.Padding(2);
            this.tabProdCate1.Name = "tabProdCate1";
            this.tabProdCate1.parent = null;
            this.tabProdCate1.Size = new System.Drawing.Size(1078, 485);
            this.tabProdCate1.TabIndex = 0;
            // 
            // defaultProdTab
            // 
            this.defaultProdTab.CaptionText = "기본정보";
            this.defaultProdTab.Controls.Add(this.c1DockingTab1);
            this.defaultProdTab.Controls.Add(this.c1InputPanel2);
            this.defaultProdTab.Location = new System.Drawing.Point(1, 24);
            this.defaultProdTab.Name = "defaultProdTab";
            this.defaultProdTab.Size = new System.Drawing.Size(1078, 485);
            this.defaultProdTab.TabBackColorSelected = System.Drawing.Color.White;
            this.defaultProdTab.TabIndex = 11;
            this.defaultProdTab.Text = "기본정보";
            this.defaultProdTab.Visible = false;
            // 
            // c1DockingTab1
            // 
            this.c1DockingTab1.Animate = false;
            this.c1DockingTab1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.c1DockingTab1.Controls.Add(this.defaultKorTab);
            this.c1DockingTab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1DockingTab1.Location = new System.Drawing.Point(0, 88);
            this.c1DockingTab1.Name = "c1DockingTab1";
            this.c1DockingTab1.SelectedTabBold = true;
            this.c1DockingTab1.Size = new System.Drawing.Size(1078, 397);
            this.c1DockingTab1.TabAreaSpacing = 1;
            this.c1DockingTab1.TabIndex = 0;
            this.c1DockingTab1.TabsSpacing = 7;
            this.c1DockingTab1.TabStyle = TabStyleEnum.Office2007;
            this.c1DockingTab1.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
            this.c1DockingTab1.SelectedTabChanged += new System.EventHandler(this.c1DockingTab1_SelectedTabChanged);
            // 
            // defaultKorTab
            // 
            this.defaultKorTab.Controls.Add(this.c1InputPanel1);
            this.defaultKorTab.Location = new System.Drawing.Point(1, 24);
            this.defaultKorTab.Name = "defaultKorTab";
            this.defaultKorTab.Size = new System.Drawing.Size(1076, 372);
            this.defaultKorTab.TabIndex = 0;
            this.defaultKorTab.Text = "국내마켓";
            // 
            // c1InputPanel1
            // 
            this.c1InputPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.c1InputPanel1.ChildSpacing = new System.Drawing.Size(8, 4);
            this.c1InputPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1InputPanel1.ErrorFrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.c1InputPanel1.Font = new System.Drawing.Font("돋움", 9F);
            this.c1InputPanel1.Items.AddRange(new C1.Win.C1InputPanel.InputComponent[] {
            this.inputGroupHeader2,
            this.inputLabel15,
            this.languageInName,
            this.name,
            this.inputButton1,
            this.allbt_name3,
            this.nameByteChk,
            this.nameLabel_1,
            this.languageInName_1,
            this.name_1,
            this.minusNameButton_1,
            this.name_1ByteChk,
            this.nameLabel_2,
            this.languageInName_2,
            this.name_2,
            this.minusNameButton_2,
            this.name_2ByteChk,
            this.nameLabel_3,
            this.languageInName_3,
            this.name_3,
            this.minusNameButton_3,
            this.name_3ByteChk,
            this.inputLabel5,
            this.name_short,
            this.name_shortByteChk,
            this.inputLabel13,
            this.inputLabel23,
            this.model,
            this.inputLabel3,
            this.brand,
            this.inputLabel17,
            this.madein_type,
            this.madein_type1,
            this.madein_type2,
            this.madein_text,
            this.inputLabel19,
            this.made_date,
            this.inputLabel18,
            this.expr_month,
            this.expr_date,
            this.inputLabel21,
            this.maker,
            this.inputLabel20,
            this.tax,
            this.inputLabel11,
            this.customer,
            this.inputLabel25,
            this.name2,
            this.name2ByteChk,
            this.inputLabel9,
            this.languageInKeyword,
            this.keyword1,
            this.keyword2,
            this.keyword3,
            this.keyword4,
            this.keyword5,
            this.inputButton2,
            this.keywordLabel_1,
            this.languageInKeyword_1,
            this.keyword1_1,
            this.keyword2_1,
            this.keyword3_1,
            this.keyword4_1,
            this.keyword5_1,
            this.minusKeywordButton_1,
            this.keywordLabel_2,
            this.languageInKeyword_2,
            this.keyword1_2,
            this.keyword2_2,
            this.keyword3_2,
            this.keyword4_2,
            this.keyword5_2,
            this.minusKeywordButton_2,
            this.keywordLabel_3,
            this.languageInKeyword_3,
            this.keyword1_3,
            this.keyword2_3,
            this.keyword3_3,
            this.keyword4_3,
            this.keyword5_3,
            this.minusKeywordButton_3,
            this.inputLabel16,
            this.bonus,
            this.bonusByteChk,
            this.etcLabel,
            this.etc,
            this.leaders_lb1,
            this.leaders_state,
            this.leaders_lb2,
            this.leaders_price,
            this.inputGroupHeader1,
            this.inputLabel1,
            this.sprice,
            this.allbt_site_sprice,
            this.inputLabel7,
            this.nprice,
            this.inputLabel6,
            this.wprice1,
            this.inputLabel8,
            this.deliv,
            this.allbt_deliv2,
            this.inputLabel2,
            this.deliv_fee,
            this.allbt_deliv_fee2,
            this.inputLabel4,
            this.wprice2,
            this.stock1,
            this.stock,
            this.allbt_site_stock,
            this.inputLabel31,
            this.stock_real,
            this.inputLabel32,
            this.stock_safe,
            this.SlaveHeader,
            this.ImgHeader,
            this.ImgTagHeader,
            this.imgtag,
            this.inputHtmlLabel1,
            this.PlusDefaultInfoHeader});
            this.c1InputPanel1.Location = new System.Drawing.Point(0, 0);
            this.c1InputPanel1.Name = "c1InputPanel1";
            this.c1InputPanel1.Size = new System.Drawing.Size(1076, 372);
            this.c1InputPanel1.TabIndex = 1;
            this.c1InputPanel1.VisualStyle = C1.Win.C1InputPanel.VisualStyle.OutlookSnap;
            // 
            // inputGroupHeader2
            // 
            this.inputGroupHeader2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.inputGroupHeader2.Name = "inputGroupHeader2";
            this.inputGroupHeader2.Text = "상품 정보";
            this.inputGroupHeader2.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Center;
            // 
            // inputLabel15
            // 
            this.inputLabel15.ForeColor = System.Drawing.Color.Red;
            this.inputLabel15.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel15.Name = "inputLabel15";
            this.inputLabel15.Text = "*상품명";
            this.inputLabel15.ToolTipText = "각 쇼핑몰별로 상품명 길이제한이 <br>\r\n있는경우 뒤쪽에서부터 잘려서 등록됩니다.";
            this.inputLabel15.Width = 80;
            // 
            // languageInName
            // 
            this.languageInName.Break = C1.Win.C1InputPanel.BreakType.None;
            this.languageInName.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.languageInName.Items.AddRange(new C1.Win.C1InputPanel.InputComponent[] {
            this.inputOption14,
            this.inputOption15});
            this.languageInName.Name = "languageInName";
            this.languageInName.Width = 62;
            // 
            // inputOption14
            // 
            this.inputOption14.Name = "inputOption14";
            this.inputOption14.Text = "과세";
            // 
            // inputOption15
            // 
            this.inputOption15.Name = "inputOption15";
            this.inputOption15.Text = "면세";
            // 
            // name
            // 
            this.name.AcceptsReturn = false;
            this.name.AcceptsTab = false;
            this.name.BackColor = System.Drawing.Color.White;
            this.name.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.name.Break = C1.Win.C1InputPanel.BreakType.None;
            this.name.ElementHeight = 19;
            this.name.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.name.MaxLength = 32767;
            this.name.Multiline = false;
            this.name.Name = "name";
            this.name.ReadOnly = false;
            this.name.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.name.Width = 650;
            this.name.WordWrap = true;
            this.name.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CheckStringByte);
            // 
            // inputButton1
            // 
            this.inputButton1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.inputButton1.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.inputButton1.Height = 21;
            this.inputButton1.Name = "inputButton1";
            this.inputButton1.Text = "+";
            this.inputButton1.ToolTipText = "다른언어로 추가 입력할수 있는 상품명 입력란이 추가 됩니다";
            this.inputButton1.Width = 21;
            this.inputButton1.Click += new System.EventHandler(this.inputButton1_Click_1);
            // 
            // allbt_name3
            // 
            this.allbt_name3.Break = C1.Win.C1InputPanel.BreakType.None;
            this.allbt_name3.Image = ((System.Drawing.Image)(resources.GetObject("allbt_name3.Image")));
            this.allbt_name3.Name = "allbt_name3";
            this.allbt_name3.Text = "ALL";
            this.allbt_name3.ToolTipText = "하단의 사이트별 상품 정보에 이 값을 일괄 적용 합니다.";
            this.allbt_name3.Click += new System.EventHandler(this.ClickAllBT);
            // 
            // nameByteChk
            // 
            this.nameByteChk.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.nameByteChk.Name = "nameByteChk";
            this.nameByteChk.Text = "0/200 Byte";
            // 
            // nameLabel_1
            // 
            this.nameLabel_1.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.nameLabel_1.Name = "nameLabel_1";
            this.nameLabel_1.ToolTipText = "각 쇼핑몰별로 상품명 길이제한이 <br>\r\n있는경우 뒤쪽에서부터 잘려서 등록됩니다.";
            this.nameLabel_1.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.nameLabel_1.Width = 80;
            // 
            // languageInName_1
            // 
            this.languageInName_1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.languageInName_1.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.languageInName_1.Items.AddRange(new C1.Win.C1InputPanel.InputComponent[] {
            this.inputOption18,
            this.inputOption19});
            this.languageInName_1.Name = "languageInName_1";
            this.languageInName_1.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.languageInName_1.Width = 62;
            // 
            // inputOption18
            // 
            this.inputOption18.Name = "inputOption18";
            this.inputOption18.Text = "과세";
            // 
            // inputOption19
            // 
            this.inputOption19.Name = "inputOption19";
            this.inputOption19.Text = "면세";
            // 
            // name_1
            // 
            this.name_1.AcceptsReturn = false;
            this.name_1.AcceptsTab = false;
            this.name_1.BackColor = System.Drawing.Color.White;
            this.name_1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.name_1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.name_1.ElementHeight = 19;
            this.name_1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.name_1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.name_1.MaxLength = 32767;
            this.name_1.Multiline = false;
            this.name_1.Name = "name_1";
            this.name_1.ReadOnly = false;
            this.name_1.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.name_1.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.name_1.Width = 650;
            this.name_1.WordWrap = true;
            this.name_1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CheckStringByte);
            // 
            // minusNameButton_1
            // 
            this.minusNameButton_1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.minusNameButton_1.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.minusNameButton_1.Height = 21;
            this.minusNameButton_1.Name = "minusNameButton_1";
            this.minusNameButton_1.Tag = "1";
            this.minusNameButton_1.Text = "-";
            this.minusNameButton_1.ToolTipText = "추가된 입력 상품명을 제거합니다";
            this.minusNameButton_1.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.minusNameButton_1.Width = 21;
            this.minusNameButton_1.Click += new System.EventHandler(this.minusNameButton_Click);
            // 
            // name_1ByteChk
            // 
            this.name_1ByteChk.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.name_1ByteChk.Name = "name_1ByteChk";
            this.name_1ByteChk.Text = "0/200 Byte";
            this.name_1ByteChk.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            // 
            // nameLabel_2
            // 
            this.nameLabel_2.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.nameLabel_2.Name = "nameLabel_2";
            this.nameLabel_2.ToolTipText = "각 쇼핑몰별로 상품명 길이제한이 <br>\r\n있는경우 뒤쪽에서부터 잘려서 등록됩니다.";
            this.nameLabel_2.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.nameLabel_2.Width = 80;
            // 
            // languageInName_2
            // 
            this.languageInName_2.Break = C1.Win.C1InputPanel.BreakType.None;
            this.languageInName_2.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.languageInName_2.Items.AddRange(new C1.Win.C1InputPanel.InputComponent[] {
            this.inputOption20,
            this.inputOption21});
            this.languageInName_2.Name = "languageInName_2";
            this.languageInName_2.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.languageInName_2.Width = 62;
            // 
            // inputOption20
            // 
            this.inputOption20.Name = "inputOption20";
            this.inputOption20.Text = "과세";
            // 
            // inputOption21
            // 
            this.inputOption21.Name = "inputOption21";
            this.inputOption21.Text = "면세";
            // 
            // name_2
            // 
            this.name_2.AcceptsReturn = false;
            this.name_2.AcceptsTab = false;
            this.name_2.BackColor = System.Drawing.Color.White;
            this.name_2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.name_2.Break = C1.Win.C1InputPanel.BreakType.None;
            this.name_2.ElementHeight = 19;
            this.name_2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.name_2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.name_2.MaxLength = 32767;
            this.name_2.Multiline = false;
            this.name_2.Name = "name_2";
            this.name_2.ReadOnly = false;
            this.name_2.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.name_2.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.name_2.Width = 650;
            this.name_2.WordWrap = true;
            this.name_2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CheckStringByte);
            // 
            // minusNameButton_2
            // 
            this.minusNameButton_2.Break = C1.Win.C1InputPanel.BreakType.None;
            this.minusNameButton_2.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.minusNameButton_2.Height = 21;
            this.minusNameButton_2.Name = "minusNameButton_2";
            this.minusNameButton_2.Tag = "2";
            this.minusNameButton_2.Text = "-";
            this.minusNameButton_2.ToolTipText = "추가된 입력 상품명을 제거합니다";
            this.minusNameButton_2.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.minusNameButton_2.Width = 21;
            this.minusNameButton_2.Click += new System.EventHandler(this.minusNameButton_Click);
            // 
            // name_2ByteChk
            // 
            this.name_2ByteChk.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.name_2ByteChk.Name = "name_2ByteChk";
            this.name_2ByteChk.Text = "0/200 Byte";
            this.name_2ByteChk.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            // 
            // nameLabel_3
            // 
            this.nameLabel_3.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.nameLabel_3.Name = "nameLabel_3";
            this.nameLabel_3.ToolTipText = "각 쇼핑몰별로 상품명 길이제한이 <br>\r\n있는경우 뒤쪽에서부터 잘려서 등록됩니다.";
            this.nameLabel_3.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.nameLabel_3.Width = 80;
            // 
            // languageInName_3
            // 
            this.languageInName_3.Break = C1.Win.C1InputPanel.BreakType.None;
            this.languageInName_3.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.languageInName_3.Items.AddRange(new C1.Win.C1InputPanel.InputComponent[] {
            this.inputOption22,
            this.inputOption23});
            this.languageInName_3.Name = "languageInName_3";
            this.languageInName_3.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.languageInName_3.Width = 62;
            // 
            // inputOption22
            // 
            this.inputOption22.Name = "inputOption22";
            this.inputOption22.Text = "과세";
            // 
            // inputOption23
            // 
            this.inputOption23.Name = "inputOption23";
            this.inputOption23.Text = "면세";
            // 
            // name_3
            // 
            this.name_3.AcceptsReturn = false;
            this.name_3.AcceptsTab = false;
            this.name_3.BackColor = System.Drawing.Color.White;
            this.name_3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.name_3.Break = C1.Win.C1InputPanel.BreakType.None;
            this.name_3.ElementHeight = 19;
            this.name_3.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.name_3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.name_3.MaxLength = 32767;
            this.name_3.Multiline = false;
            this.name_3.Name = "name_3";
            this.name_3.ReadOnly = false;
            this.name_3.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.name_3.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.name_3.Width = 650;
            this.name_3.WordWrap = true;
            this.name_3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CheckStringByte);
            // 
            // minusNameButton_3
            // 
            this.minusNameButton_3.Break = C1.Win.C1InputPanel.BreakType.None;
            this.minusNameButton_3.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.minusNameButton_3.Height = 21;
            this.minusNameButton_3.Name = "minusNameButton_3";
            this.minusNameButton_3.Tag = "3";
            this.minusNameButton_3.Text = "-";
            this.minusNameButton_3.ToolTipText = "추가된 입력 상품명을 제거합니다";
            this.minusNameButton_3.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.minusNameButton_3.Width = 21;
            this.minusNameButton_3.Click += new System.EventHandler(this.minusNameButton_Click);
            // 
            // name_3ByteChk
            // 
            this.name_3ByteChk.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.name_3ByteChk.Name = "name_3ByteChk";
            this.name_3ByteChk.Text = "0/200 Byte";
            this.name_3ByteChk.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            // 
            // inputLabel5
            // 
            this.inputLabel5.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel5.Name = "inputLabel5";
            this.inputLabel5.Text = "요약상품명";
            this.inputLabel5.ToolTipText = "각 쇼핑몰별로 SMS상품명, 송장상품명, 모바일 상품명 등 기본 상품명 외 간략한 상품" +
    "명에 등록 됩니다.<br>\r\n미입력시 기본 상품명을 쇼핑몰 별 제한 글자수에 따라 자동 입력되" +
    "며, 일부쇼핑몰은 세트에서 설정한 정보로 전송 됩니다.(ex.CJMALL 아이템명 등)";
            this.inputLabel5.Width = 80;
            // 
            // name_short
            // 
            this.name_short.AcceptsReturn = false;
            this.name_short.AcceptsTab = false;
            this.name_short.BackColor = System.Drawing.Color.White;
            this.name_short.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.name_short.Break = C1.Win.C1InputPanel.BreakType.None;
            this.name_short.ElementHeight = 19;
            this.name_short.Font = new System.Drawing.Font("돋움", 9F);
            this.name_short.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.name_short.MaxLength = 32767;
            this.name_short.Multiline = false;
            this.name_short.Name = "name_short";
            this.name_short.ReadOnly = false;
            this.name_short.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.name_short.Width = 750;
            this.name_short.WordWrap = true;
            this.name_short.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CheckStringByte);
            // 
            // name_shortByteChk
            // 
            this.name_shortByteChk.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.name_shortByteChk.Name = "name_shortByteChk";
            this.name_shortByteChk.Text = "0/100 Byte";
            // 
            // inputLabel13
            // 
            this.inputLabel13.Break = C1.Win.C1InputPanel.BreakType.Group;
            this.inputLabel13.Height = 21;
            this.inputLabel13.Name = "inputLabel13";
            this.inputLabel13.Padding = new System.Windows.Forms.Padding(85, 0, 0, 0);
            this.inputLabel13.Text = "· 스토어팜(구-샵N)의 경우 모델명 입력시 스토어팜(구-샵N)에서 자동으로 매칭된 브랜드" +
    ", 제조사, 카테고리로 변경되어 등록 될 수 있습니다.";
            this.inputLabel13.ToolTipText = "쇼핑몰에 모델명 필드가 존재할 경우 이 값이 사용됩니다.";
            this.inputLabel13.Width = 860;
            // 
            // inputLabel23
            // 
            this.inputLabel23.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel23.Name = "inputLabel23";
            this.inputLabel23.Text = "모델명";
            this.inputLabel23.ToolTipText = "쇼핑몰에 모델명 필드가 존재할 경우 이 값이 사용됩니다.";
            this.inputLabel23.Width = 80;
            // 
            // model
            // 
            this.model.AcceptsReturn = false;
            this.model.AcceptsTab = false;
            this.model.BackColor = System.Drawing.Color.White;
            this.model.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.model.Break = C1.Win.C1InputPanel.BreakType.None;
            this.model.ElementHeight = 19;
            this.model.Font = new System.Drawing.Font("돋움", 9F);
            this.model.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.model.MaxLength = 32767;
            this.model.Multiline = false;
            this.model.Name = "model";
            this.model.ReadOnly = false;
            this.model.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.model.Width = 147;
            this.model.WordWrap = true;
            // 
            // inputLabel3
            // 
            this.inputLabel3.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel3.Name = "inputLabel3";
            this.inputLabel3.Text = "브랜드";
            this.inputLabel3.Width = 60;
            // 
            // brand
            // 
            this.brand.AcceptsReturn = false;
            this.brand.AcceptsTab = false;
            this.brand.BackColor = System.Drawing.Color.White;
            this.brand.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.brand.ElementHeight = 19;
            this.brand.Font = new System.Drawing.Font("돋움", 9F);
            this.brand.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.brand.MaxLength = 32767;
            this.brand.Multiline = false;
            this.brand.Name = "brand";
            this.brand.ReadOnly = false;
            this.brand.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.brand.Width = 165;
            this.brand.WordWrap = true;
            // 
            // inputLabel17
            // 
            this.inputLabel17.ForeColor = System.Drawing.Color.Red;
            this.inputLabel17.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel17.Name = "inputLabel17";
            this.inputLabel17.Text = "*원산지";
            this.inputLabel17.Width = 80;
            // 
            // madein_type
            // 
            this.madein_type.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.madein_type.Items.AddRange(new C1.Win.C1InputPanel.InputComponent[] {
            this.inputOption10,
            this.inputOption11,
            this.inputOption12});
            this.madein_type.Name = "madein_type";
            this.madein_type.Width = 124;
            this.madein_type.SelectedIndexChanged += new System.EventHandler(this.madein_type_SelectedIndexChanged);
            // 
            // inputOption10
            // 
            this.inputOption10.Name = "inputOption10";
            this.inputOption10.Text = "국내";
            // 
            // inputOption11
            // 
            this.inputOption11.Name = "inputOption11";
            this.inputOption11.Text = "해외";
            // 
            // inputOption12
            // 
            this.inputOption12.Name = "inputOption12";
            this.inputOption12.Text = "기타";
            // 
            // madein_type1
            // 
            this.madein_type1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.madein_type1.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.madein_type1.Items.AddRange(new C1.Win.C1InputPanel.InputComponent[] {
            this.inputOption8,
            this.inputOption9});
            this.madein_type1.Name = "madein_type1";
            this.madein_type1.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.madein_type1.Width = 124;
            this.madein_type1.SelectedIndexChanged += new System.EventHandler(this.madein_type1_SelectedIndexChanged);
            // 
            // inputOption8
            // 
            this.inputOption8.Name = "inputOption8";
            this.inputOption8.Text = "Y";
            // 
            // inputOption9
            // 
            this.inputOption9.Name = "inputOption9";
            this.inputOption9.Text = "N";
            // 
            // madein_type2
            // 
            this.madein_type2.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.madein_type2.Items.AddRange(new C1.Win.C1InputPanel.InputComponent[] {
            this.inputOption6,
            this.inputOption7});
            this.madein_type2.Name = "madein_type2";
            this.madein_type2.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.madein_type2.Width = 124;
            // 
            // inputOption6
            // 
            this.inputOption6.Name = "inputOption6";
            this.inputOption6.Text = "Y";
            // 
            // inputOption7
            // 
            this.inputOption7.Name = "inputOption7";
            this.inputOption7.Text = "N";
            // 
            // madein_text
            // 
            this.madein_text.AcceptsReturn = false;
            this.madein_text.AcceptsTab = false;
            this.madein_text.BackColor = System.Drawing.Color.White;
            this.madein_text.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.madein_text.ElementHeight = 19;
            this.madein_text.Font = new System.Drawing.Font("돋움", 9F);
            this.madein_text.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.madein_text.MaxLength = 32767;
            this.madein_text.Multiline = false;
            this.madein_text.Name = "madein_text";
            this.madein_text.ReadOnly = false;
            this.madein_text.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.madein_text.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.madein_text.Width = 121;
            this.madein_text.WordWrap = true;
            // 
            // inputLabel19
            // 
            this.inputLabel19.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel19.Name = "inputLabel19";
            this.inputLabel19.Text = "제조일자";
            this.inputLabel19.Width = 80;
            // 
            // made_date
            // 
            this.made_date.Break = C1.Win.C1InputPanel.BreakType.None;
            this.made_date.Name = "made_date";
            this.made_date.Value = new System.DateTime(((long)(0)));
            this.made_date.Width = 97;
            // 
            // inputLabel18
            // 
            this.inputLabel18.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel18.Name = "inputLabel18";
            this.inputLabel18.Text = "유효일자";
            this.inputLabel18.Width = 70;
            // 
            // expr_month
            // 
            this.expr_month.Break = C1.Win.C1InputPanel.BreakType.None;
            this.expr_month.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.expr_month.Name = "expr_month";
            this.expr_month.Width = -1;
            this.expr_month.SelectedIndexChanged += new System.EventHandler(this.expr_month_SelectedIndexChanged);
            // 
            // expr_date
            // 
            this.expr_date.Break = C1.Win.C1InputPanel.BreakType.Column;
            this.expr_date.Name = "expr_date";
            this.expr_date.Value = new System.DateTime(((long)(0)));
            this.expr_date.Width = 97;
            // 
            // inputLabel21
            // 
            this.inputLabel21.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel21.Name = "inputLabel21";
            this.inputLabel21.Text = "제조사";
            this.inputLabel21.Width = 50;
            // 
            // maker
            // 
            this.maker.AcceptsReturn = false;
            this.maker.AcceptsTab = false;
            this.maker.BackColor = System.Drawing.Color.White;
            this.maker.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.maker.Break = C1.Win.C1InputPanel.BreakType.None;
            this.maker.ElementHeight = 19;
            this.maker.Font = new System.Drawing.Font("돋움", 9F);
            this.maker.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.maker.MaxLength = 32767;
            this.maker.Multiline = false;
            this.maker.Name = "maker";
            this.maker.ReadOnly = false;
            this.maker.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.maker.Width = 147;
            this.maker.WordWrap = true;
            // 
            // inputLabel20
            // 
            this.inputLabel20.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel20.Name = "inputLabel20";
            this.inputLabel20.Text = "*과세여부";
            this.inputLabel20.Width = 60;
            // 
            // tax
            // 
            this.tax.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.tax.Items.AddRange(new C1.Win.C1InputPanel.InputComponent[] {
            this.inputOption4,
            this.inputOption5});
            this.tax.Name = "tax";
            this.tax.Width = 66;
            // 
            // inputOption4
            // 
            this.inputOption4.Name = "inputOption4";
            this.inputOption4.Text = "과세";
            // 
            // inputOption5
            // 
            this.inputOption5.Name = "inputOption5";
            this.inputOption5.Text = "면세";
            // 
            // inputLabel11
            // 
            this.inputLabel11.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel11.Name = "inputLabel11";
            this.inputLabel11.Text = "거래처";
            this.inputLabel11.ToolTipText = "본 상품의 주문건 발생시 배송의뢰를 할수 <br>\r\n있는 거래처를 미리 등록할 수 있습니" +
    "다.<br>\r\n<br>\r\n외부에 공개되거나 등록시 사용되지않습니다.";
            this.inputLabel11.Width = 50;
            // 
            // customer
            // 
            this.customer.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.customer.Name = "customer";
            this.customer.Width = 147;
            // 
            // inputLabel25
            // 
            this.inputLabel25.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel25.Name = "inputLabel25";
            this.inputLabel25.Text = "홍보문구";
            this.inputLabel25.ToolTipText = "각 사이트별 홍보문구 입력 가능 제한수가 있는 경우<br>\r\n 사이트 기준으로 잘려서 등록" +
    "됩니다.";
            this.inputLabel25.Width = 50;
            // 
            // name2
            // 
            this.name2.AcceptsReturn = false;
            this.name2.AcceptsTab = false;
            this.name2.BackColor = System.Drawing.Color.White;
            this.name2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.name2.Break = C1.Win.C1InputPanel.BreakType.None;
            this.name2.ElementHeight = 19;
            this.name2.Font = new System.Drawing.Font("돋움", 9F);
            this.name2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.name2.MaxLength = 32767;
            this.name2.Multiline = false;
            this.name2.Name = "name2";
            this.name2.ReadOnly = false;
            this.name2.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.name2.Width = 289;
            this.name2.WordWrap = true;
            this.name2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CheckStringByte);
            // 
            // name2ByteChk
            // 
            this.name2ByteChk.Break = C1.Win.C1InputPanel.BreakType.Group;
            this.name2ByteChk.Name = "name2ByteChk";
            this.name2ByteChk.Text = "0/80 Byte";
            // 
            // inputLabel9
            // 
            this.inputLabel9.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel9.Name = "inputLabel9";
            this.inputLabel9.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.inputLabel9.Text = "키워드";
            this.inputLabel9.ToolTipText = "각 쇼핑몰의 검색 키워드 란에 기입될 단어입니다.<br>\r\n각 쇼핑몰이 지원하는 개수만큼 " +
    "입력 합니다.";
            this.inputLabel9.Width = 80;
            // 
            // languageInKeyword
            // 
            this.languageInKeyword.Break = C1.Win.C1InputPanel.BreakType.None;
            this.languageInKeyword.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.languageInKeyword.ElementHeight = 21;
            this.languageInKeyword.Height = 26;
            this.languageInKeyword.Items.AddRange(new C1.Win.C1InputPanel.InputComponent[] {
            this.inputOption16,
            this.inputOption17});
            this.languageInKeyword.Name = "languageInKeyword";
            this.languageInKeyword.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.languageInKeyword.Width = 62;
            // 
            // inputOption16
            // 
            this.inputOption16.Name = "inputOption16";
            this.inputOption16.Text = "과세";
            // 
            // inputOption17
            // 
            this.inputOption17.Name = "inputOption17";
            this.inputOption17.Text = "면세";
            // 
            // keyword1
            // 
            this.keyword1.AcceptsReturn = false;
            this.keyword1.AcceptsTab = false;
            this.keyword1.BackColor = System.Drawing.Color.White;
            this.keyword1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.keyword1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.keyword1.ElementHeight = 19;
            this.keyword1.Font = new System.Drawing.Font("돋움", 9F);
            this.keyword1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.keyword1.Height = 26;
            this.keyword1.MaxLength = 32767;
            this.keyword1.Multiline = false;
            this.keyword1.Name = "keyword1";
            this.keyword1.ReadOnly = false;
            this.keyword1.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.keyword1.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.keyword1.Width = 124;
            this.keyword1.WordWrap = true;
            // 
            // keyword2
            // 
            this.keyword2.AcceptsReturn = false;
            this.keyword2.AcceptsTab = false;
            this.keyword2.BackColor = System.Drawing.Color.White;
            this.keyword2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.keyword2.Break = C1.Win.C1InputPanel.BreakType.None;
            this.keyword2.ElementHeight = 19;
            this.keyword2.Font = new System.Drawing.Font("돋움", 9F);
            this.keyword2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.keyword2.Height = 26;
            this.keyword2.MaxLength = 32767;
            this.keyword2.Multiline = false;
            this.keyword2.Name = "keyword2";
            this.keyword2.ReadOnly = false;
            this.keyword2.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.keyword2.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.keyword2.Width = 124;
            this.keyword2.WordWrap = true;
            // 
            // keyword3
            // 
            this.keyword3.AcceptsReturn = false;
            this.keyword3.AcceptsTab = false;
            this.keyword3.BackColor = System.Drawing.Color.White;
            this.keyword3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.keyword3.Break = C1.Win.C1InputPanel.BreakType.None;
            this.keyword3.ElementHeight = 19;
            this.keyword3.Font = new System.Drawing.Font("돋움", 9F);
            this.keyword3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.keyword3.Height = 26;
            this.keyword3.MaxLength = 32767;
            this.keyword3.Multiline = false;
            this.keyword3.Name = "keyword3";
            this.keyword3.ReadOnly = false;
            this.keyword3.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.keyword3.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.keyword3.Width = 124;
            this.keyword3.WordWrap = true;
            // 
            // keyword4
            // 
            this.keyword4.AcceptsReturn = false;
            this.keyword4.AcceptsTab = false;
            this.keyword4.BackColor = System.Drawing.Color.White;
            this.keyword4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.keyword4.Break = C1.Win.C1InputPanel.BreakType.None;
            this.keyword4.ElementHeight = 19;
            this.keyword4.Font = new System.Drawing.Font("돋움", 9F);
            this.keyword4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.keyword4.Height = 26;
            this.keyword4.MaxLength = 32767;
            this.keyword4.Multiline = false;
            this.keyword4.Name = "keyword4";
            this.keyword4.ReadOnly = false;
            this.keyword4.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.keyword4.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.keyword4.Width = 124;
            this.keyword4.WordWrap = true;
            // 
            // keyword5
            // 
            this.keyword5.AcceptsReturn = false;
            this.keyword5.AcceptsTab = false;
            this.keyword5.BackColor = System.Drawing.Color.White;
            this.keyword5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.keyword5.Break = C1.Win.C1InputPanel.BreakType.None;
            this.keyword5.ElementHeight = 19;
            this.keyword5.Font = new System.Drawing.Font("돋움", 9F);
            this.keyword5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.keyword5.Height = 26;
            this.keyword5.MaxLength = 32767;
            this.keyword5.Multiline = false;
            this.keyword5.Name = "keyword5";
            this.keyword5.ReadOnly = false;
            this.keyword5.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.keyword5.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.keyword5.Width = 124;
            this.keyword5.WordWrap = true;
            // 
            // inputButton2
            // 
            this.inputButton2.ElementHeight = 21;
            this.inputButton2.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.inputButton2.Height = 26;
            this.inputButton2.Name = "inputButton2";
            this.inputButton2.Text = "+";
            this.inputButton2.ToolTipText = "다른언어로 추가 입력할수 있는 키워드 입력란이 추가 됩니다";
            this.inputButton2.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputButton2.Width = 21;
            this.inputButton2.Click += new System.EventHandler(this.inputButton2_Click);
            // 
            // keywordLabel_1
            // 
            this.keywordLabel_1.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.keywordLabel_1.Name = "keywordLabel_1";
            this.keywordLabel_1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.keywordLabel_1.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.keywordLabel_1.Width = 80;
            // 
            // languageInKeyword_1
            // 
            this.languageInKeyword_1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.languageInKeyword_1.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.languageInKeyword_1.Items.AddRange(new C1.Win.C1InputPanel.InputComponent[] {
            this.inputOption28,
            this.inputOption29});
            this.languageInKeyword_1.Name = "languageInKeyword_1";
            this.languageInKeyword_1.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.languageInKeyword_1.Width = 62;
            // 
            // inputOption28
            // 
            this.inputOption28.Name = "inputOption28";
            this.inputOption28.Text = "과세";
            // 
            // inputOption29
            // 
            this.inputOption29.Name = "inputOption29";
            this.inputOption29.Text = "면세";
            // 
            // keyword1_1
            // 
            this.keyword1_1.AcceptsReturn = false;
            this.keyword1_1.AcceptsTab = false;
            this.keyword1_1.BackColor = System.Drawing.Color.White;
            this.keyword1_1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.keyword1_1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.keyword1_1.ElementHeight = 19;
            this.keyword1_1.Font = new System.Drawing.Font("돋움", 9F);
            this.keyword1_1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.keyword1_1.MaxLength = 32767;
            this.keyword1_1.Multiline = false;
            this.keyword1_1.Name = "keyword1_1";
            this.keyword1_1.ReadOnly = false;
            this.keyword1_1.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.keyword1_1.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.keyword1_1.Width = 124;
            this.keyword1_1.WordWrap = true;
            // 
            // keyword2_1
            // 
            this.keyword2_1.AcceptsReturn = false;
            this.keyword2_1.AcceptsTab = false;
            this.keyword2_1.BackColor = System.Drawing.Color.White;
            this.keyword2_1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.keyword2_1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.keyword2_1.ElementHeight = 19;
            this.keyword2_1.Font = new System.Drawing.Font("돋움", 9F);
            this.keyword2_1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.keyword2_1.MaxLength = 32767;
            this.keyword2_1.Multiline = false;
            this.keyword2_1.Name = "keyword2_1";
            this.keyword2_1.ReadOnly = false;
            this.keyword2_1.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.keyword2_1.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.keyword2_1.Width = 124;
            this.keyword2_1.WordWrap = true;
            // 
            // keyword3_1
            // 
            this.keyword3_1.AcceptsReturn = false;
            this.keyword3_1.AcceptsTab = false;
            this.keyword3_1.BackColor = System.Drawing.Color.White;
            this.keyword3_1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.keyword3_1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.keyword3_1.ElementHeight = 19;
            this.keyword3_1.Font = new System.Drawing.Font("돋움", 9F);
            this.keyword3_1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.keyword3_1.MaxLength = 32767;
            this.keyword3_1.Multiline = false;
            this.keyword3_1.Name = "keyword3_1";
            this.keyword3_1.ReadOnly = false;
            this.keyword3_1.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.keyword3_1.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.keyword3_1.Width = 124;
            this.keyword3_1.WordWrap = true;
            // 
            // keyword4_1
            // 
            this.keyword4_1.AcceptsReturn = false;
            this.keyword4_1.AcceptsTab = false;
            this.keyword4_1.BackColor = System.Drawing.Color.White;
            this.keyword4_1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.keyword4_1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.keyword4_1.ElementHeight = 19;
            this.keyword4_1.Font = new System.Drawing.Font("돋움", 9F);
            this.keyword4_1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.keyword4_1.MaxLength = 32767;
            this.keyword4_1.Multiline = false;
            this.keyword4_1.Name = "keyword4_1";
            this.keyword4_1.ReadOnly = false;
            this.keyword4_1.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.keyword4_1.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.keyword4_1.Width = 124;
            this.keyword4_1.WordWrap = true;
            // 
            // keyword5_1
            // 
            this.keyword5_1.AcceptsReturn = false;
            this.keyword5_1.AcceptsTab = false;
            this.keyword5_1.BackColor = System.Drawing.Color.White;
            this.keyword5_1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.keyword5_1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.keyword5_1.ElementHeight = 19;
            this.keyword5_1.Font = new System.Drawing.Font("돋움", 9F);
            this.keyword5_1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.keyword5_1.MaxLength = 32767;
            this.keyword5_1.Multiline = false;
            this.keyword5_1.Name = "keyword5_1";
            this.keyword5_1.ReadOnly = false;
            this.keyword5_1.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.keyword5_1.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.keyword5_1.Width = 124;
            this.keyword5_1.WordWrap = true;
            // 
            // minusKeywordButton_1
            // 
            this.minusKeywordButton_1.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.minusKeywordButton_1.Height = 21;
            this.minusKeywordButton_1.Name = "minusKeywordButton_1";
            this.minusKeywordButton_1.Tag = "1";
            this.minusKeywordButton_1.Text = "-";
            this.minusKeywordButton_1.ToolTipText = "추가된 입력 키워드을 제거합니다";
            this.minusKeywordButton_1.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.minusKeywordButton_1.Width = 21;
            this.minusKeywordButton_1.Click += new System.EventHandler(this.minusKeywordButton_Click);
            // 
            // keywordLabel_2
            // 
            this.keywordLabel_2.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.keywordLabel_2.Name = "keywordLabel_2";
            this.keywordLabel_2.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.keywordLabel_2.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.keywordLabel_2.Width = 80;
            // 
            // languageInKeyword_2
            // 
            this.languageInKeyword_2.Break = C1.Win.C1InputPanel.BreakType.None;
            this.languageInKeyword_2.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.languageInKeyword_2.Items.AddRange(new C1.Win.C1InputPanel.InputComponent[] {
            this.inputOption26,
            this.inputOption27});
            this.languageInKeyword_2.Name = "languageInKeyword_2";
            this.languageInKeyword_2.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.languageInKeyword_2.Width = 62;
            // 
            // inputOption26
            // 
            this.inputOption26.Name = "inputOption26";
            this.inputOption26.Text = "과세";
            // 
            // inputOption27
            // 
            this.inputOption27.Name = "inputOption27";
            this.inputOption27.Text = "면세";
            // 
            // keyword1_2
            // 
            this.keyword1_2.AcceptsReturn = false;
            this.keyword1_2.AcceptsTab = false;
            this.keyword1_2.BackColor = System.Drawing.Color.White;
            this.keyword1_2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.keyword1_2.Break = C1.Win.C1InputPanel.BreakType.None;
            this.keyword1_2.ElementHeight = 19;
            this.keyword1_2.Font = new System.Drawing.Font("돋움", 9F);
            this.keyword1_2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.keyword1_2.MaxLength = 32767;
            this.keyword1_2.Multiline = false;
            this.keyword1_2.Name = "keyword1_2";
            this.keyword1_2.ReadOnly = false;
            this.keyword1_2.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.keyword1_2.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.keyword1_2.Width = 124;
            this.keyword1_2.WordWrap = true;
            // 
            // keyword2_2
            // 
            this.keyword2_2.AcceptsReturn = false;
            this.keyword2_2.AcceptsTab = false;
            this.keyword2_2.BackColor = System.Drawing.Color.White;
            this.keyword2_2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.keyword2_2.Break = C1.Win.C1InputPanel.BreakType.None;
            this.keyword2_2.ElementHeight = 19;
            this.keyword2_2.Font = new System.Drawing.Font("돋움", 9F);
            this.keyword2_2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.keyword2_2.MaxLength = 32767;
            this.keyword2_2.Multiline = false;
            this.keyword2_2.Name = "keyword2_2";
            this.keyword2_2.ReadOnly = false;
            this.keyword2_2.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.keyword2_2.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.keyword2_2.Width = 124;
            this.keyword2_2.WordWrap = true;
            // 
            // keyword3_2
            // 
            this.keyword3_2.AcceptsReturn = false;
            this.keyword3_2.AcceptsTab = false;
            this.keyword3_2.BackColor = System.Drawing.Color.White;
            this.keyword3_2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.keyword3_2.Break = C1.Win.C1InputPanel.BreakType.None;
            this.keyword3_2.ElementHeight = 19;
            this.keyword3_2.Font = new System.Drawing.Font("돋움", 9F);
            this.keyword3_2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.keyword3_2.MaxLength = 32767;
            this.keyword3_2.Multiline = false;
            this.keyword3_2.Name = "keyword3_2";
            this.keyword3_2.ReadOnly = false;
            this.keyword3_2.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.keyword3_2.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.keyword3_2.Width = 124;
            this.keyword3_2.WordWrap = true;
            // 
            // keyword4_2
            // 
            this.keyword4_2.AcceptsReturn = false;
            this.keyword4_2.AcceptsTab = false;
            this.keyword4_2.BackColor = System.Drawing.Color.White;
            this.keyword4_2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.keyword4_2.Break = C1.Win.C1InputPanel.BreakType.None;
            this.keyword4_2.ElementHeight = 19;
            this.keyword4_2.Font = new System.Drawing.Font("돋움", 9F);
            this.keyword4_2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.keyword4_2.MaxLength = 32767;
            this.keyword4_2.Multiline = false;
            this.keyword4_2.Name = "keyword4_2";
            this.keyword4_2.ReadOnly = false;
            this.keyword4_2.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.keyword4_2.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.keyword4_2.Width = 124;
            this.keyword4_2.WordWrap = true;
            // 
            // keyword5_2
            // 
            this.keyword5_2.AcceptsReturn = false;
            this.keyword5_2.AcceptsTab = false;
            this.keyword5_2.BackColor = System.Drawing.Color.White;
            this.keyword5_2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.keyword5_2.Break = C1.Win.C1InputPanel.BreakType.None;
            this.keyword5_2.ElementHeight = 19;
            this.keyword5_2.Font = new System.Drawing.Font("돋움", 9F);
            this.keyword5_2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.keyword5_2.MaxLength = 32767;
            this.keyword5_2.Multiline = false;
            this.keyword5_2.Name = "keyword5_2";
            this.keyword5_2.ReadOnly = false;
            this.keyword5_2.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.keyword5_2.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.keyword5_2.Width = 124;
            this.keyword5_2.WordWrap = true;
            // 
            // minusKeywordButton_2
            // 
            this.minusKeywordButton_2.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.minusKeywordButton_2.Height = 21;
            this.minusKeywordButton_2.Name = "minusKeywordButton_2";
            this.minusKeywordButton_2.Tag = "2";
            this.minusKeywordButton_2.Text = "-";
            this.minusKeywordButton_2.ToolTipText = "추가된 입력 키워드을 제거합니다";
            this.minusKeywordButton_2.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.minusKeywordButton_2.Width = 21;
            this.minusKeywordButton_2.Click += new System.EventHandler(this.minusKeywordButton_Click);
            // 
            // keywordLabel_3
            // 
            this.keywordLabel_3.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.keywordLabel_3.Name = "keywordLabel_3";
            this.keywordLabel_3.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.keywordLabel_3.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.keywordLabel_3.Width = 80;
            // 
            // languageInKeyword_3
            // 
            this.languageInKeyword_3.Break = C1.Win.C1InputPanel.BreakType.None;
            this.languageInKeyword_3.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.languageInKeyword_3.Items.AddRange(new C1.Win.C1InputPanel.InputComponent[] {
            this.inputOption24,
            this.inputOption25});
            this.languageInKeyword_3.Name = "languageInKeyword_3";
            this.languageInKeyword_3.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.languageInKeyword_3.Width = 62;
            // 
            // inputOption24
            // 
            this.inputOption24.Name = "inputOption24";
            this.inputOption24.Text = "과세";
            // 
            // inputOption25
            // 
            this.inputOption25.Name = "inputOption25";
            this.inputOption25.Text = "면세";
            // 
            // keyword1_3
            // 
            this.keyword1_3.AcceptsReturn = false;
            this.keyword1_3.AcceptsTab = false;
            this.keyword1_3.BackColor = System.Drawing.Color.White;
            this.keyword1_3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.keyword1_3.Break = C1.Win.C1InputPanel.BreakType.None;
            this.keyword1_3.ElementHeight = 19;
            this.keyword1_3.Font = new System.Drawing.Font("돋움", 9F);
            this.keyword1_3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.keyword1_3.MaxLength = 32767;
            this.keyword1_3.Multiline = false;
            this.keyword1_3.Name = "keyword1_3";
            this.keyword1_3.ReadOnly = false;
            this.keyword1_3.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.keyword1_3.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.keyword1_3.Width = 124;
            this.keyword1_3.WordWrap = true;
            // 
            // keyword2_3
            // 
            this.keyword2_3.AcceptsReturn = false;
            this.keyword2_3.AcceptsTab = false;
            this.keyword2_3.BackColor = System.Drawing.Color.White;
            this.keyword2_3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.keyword2_3.Break = C1.Win.C1InputPanel.BreakType.None;
            this.keyword2_3.ElementHeight = 19;
            this.keyword2_3.Font = new System.Drawing.Font("돋움", 9F);
            this.keyword2_3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.keyword2_3.MaxLength = 32767;
            this.keyword2_3.Multiline = false;
            this.keyword2_3.Name = "keyword2_3";
            this.keyword2_3.ReadOnly = false;
            this.keyword2_3.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.keyword2_3.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.keyword2_3.Width = 124;
            this.keyword2_3.WordWrap = true;
            // 
            // keyword3_3
            // 
            this.keyword3_3.AcceptsReturn = false;
            this.keyword3_3.AcceptsTab = false;
            this.keyword3_3.BackColor = System.Drawing.Color.White;
            this.keyword3_3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.keyword3_3.Break = C1.Win.C1InputPanel.BreakType.None;
            this.keyword3_3.ElementHeight = 19;
            this.keyword3_3.Font = new System.Drawing.Font("돋움", 9F);
            this.keyword3_3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.keyword3_3.MaxLength = 32767;
            this.keyword3_3.Multiline = false;
            this.keyword3_3.Name = "keyword3_3";
            this.keyword3_3.ReadOnly = false;
            this.keyword3_3.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.keyword3_3.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.keyword3_3.Width = 124;
            this.keyword3_3.WordWrap = true;
            // 
            // keyword4_3
            // 
            this.keyword4_3.AcceptsReturn = false;
            this.keyword4_3.AcceptsTab = false;
            this.keyword4_3.BackColor = System.Drawing.Color.White;
            this.keyword4_3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.keyword4_3.Break = C1.Win.C1InputPanel.BreakType.None;
            this.keyword4_3.ElementHeight = 19;
            this.keyword4_3.Font = new System.Drawing.Font("돋움", 9F);
            this.keyword4_3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.keyword4_3.MaxLength = 32767;
            this.keyword4_3.Multiline = false;
            this.keyword4_3.Name = "keyword4_3";
            this.keyword4_3.ReadOnly = false;
            this.keyword4_3.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.keyword4_3.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.keyword4_3.Width = 124;
            this.keyword4_3.WordWrap = true;
            // 
            // keyword5_3
            // 
            this.keyword5_3.AcceptsReturn = false;
            this.keyword5_3.AcceptsTab = false;
            this.keyword5_3.BackColor = System.Drawing.Color.White;
            this.keyword5_3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.keyword5_3.Break = C1.Win.C1InputPanel.BreakType.None;
            this.keyword5_3.ElementHeight = 19;
            this.keyword5_3.Font = new System.Drawing.Font("돋움", 9F);
            this.keyword5_3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.keyword5_3.MaxLength = 32767;
            this.keyword5_3.Multiline = false;
            this.keyword5_3.Name = "keyword5_3";
            this.keyword5_3.ReadOnly = false;
            this.keyword5_3.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.keyword5_3.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.keyword5_3.Width = 124;
            this.keyword5_3.WordWrap = true;
            // 
            // minusKeywordButton_3
            // 
            this.minusKeywordButton_3.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.minusKeywordButton_3.Height = 21;
            this.minusKeywordButton_3.Name = "minusKeywordButton_3";
            this.minusKeywordButton_3.Tag = "3";
            this.minusKeywordButton_3.Text = "-";
            this.minusKeywordButton_3.ToolTipText = "추가된 입력 키워드을 제거합니다";
            this.minusKeywordButton_3.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.minusKeywordButton_3.Width = 21;
            this.minusKeywordButton_3.Click += new System.EventHandler(this.minusKeywordButton_Click);
            // 
            // inputLabel16
            // 
            this.inputLabel16.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel16.Name = "inputLabel16";
            this.inputLabel16.Text = "사은품";
            this.inputLabel16.ToolTipText = "각 쇼핑몰로 [사은품] 등록이 가능한 사이트에<br>\r\n한해 등록됩니다.";
            this.inputLabel16.Width = 80;
            // 
            // bonus
            // 
            this.bonus.AcceptsReturn = false;
            this.bonus.AcceptsTab = false;
            this.bonus.BackColor = System.Drawing.Color.White;
            this.bonus.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.bonus.Break = C1.Win.C1InputPanel.BreakType.None;
            this.bonus.ElementHeight = 19;
            this.bonus.Font = new System.Drawing.Font("돋움", 9F);
            this.bonus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.bonus.MaxLength = 32767;
            this.bonus.Multiline = false;
            this.bonus.Name = "bonus";
            this.bonus.ReadOnly = false;
            this.bonus.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.bonus.Width = 388;
            this.bonus.WordWrap = true;
            this.bonus.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CheckStringByte);
            // 
            // bonusByteChk
            // 
            this.bonusByteChk.Name = "bonusByteChk";
            this.bonusByteChk.Text = "0/40 Byte(20자)";
            // 
            // etcLabel
            // 
            this.etcLabel.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.etcLabel.Name = "etcLabel";
            this.etcLabel.Text = "비고";
            this.etcLabel.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.etcLabel.Width = 50;
            // 
            // etc
            // 
            this.etc.AcceptsReturn = false;
            this.etc.AcceptsTab = false;
            this.etc.BackColor = System.Drawing.Color.White;
            this.etc.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.etc.ElementHeight = 19;
            this.etc.Font = new System.Drawing.Font("돋움", 9F);
            this.etc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.etc.MaxLength = 32767;
            this.etc.Multiline = false;
            this.etc.Name = "etc";
            this.etc.ReadOnly = false;
            this.etc.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.etc.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.etc.Width = 175;
            this.etc.WordWrap = true;
            // 
            // leaders_lb1
            // 
            this.leaders_lb1.ForeColor = System.Drawing.Color.Red;
            this.leaders_lb1.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.leaders_lb1.Name = "leaders_lb1";
            this.leaders_lb1.Text = "* 리더스 상태";
            this.leaders_lb1.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.leaders_lb1.Width = 80;
            // 
            // leaders_state
            // 
            this.leaders_state.Break = C1.Win.C1InputPanel.BreakType.None;
            this.leaders_state.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.leaders_state.Items.AddRange(new C1.Win.C1InputPanel.InputComponent[] {
            this.대기,
            this.정상,
            this.수정,
            this.품절});
            this.leaders_state.Name = "leaders_state";
            this.leaders_state.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.leaders_state.Width = 124;
            // 
            // 대기
            // 
            this.대기.Name = "대기";
            this.대기.Text = "대기";
            // 
            // 정상
            // 
            this.정상.Name = "정상";
            this.정상.Text = "정상";
            // 
            // 수정
            // 
            this.수정.Name = "수정";
            this.수정.Text = "수정";
            // 
            // 품절
            // 
            this.품절.Name = "품절";
            this.품절.Text = "품절";
            // 
            // leaders_lb2
            // 
            this.leaders_lb2.ForeColor = System.Drawing.Color.Red;
            this.leaders_lb2.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.leaders_lb2.Name = "leaders_lb2";
            this.leaders_lb2.Text = "* 리더스 가격";
            this.leaders_lb2.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.leaders_lb2.Width = 80;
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
            999999999,
            0,
            0,
            0});
            this.leaders_price.Name = "leaders_price";
            this.leaders_price.OutOfRangeErrorText = "입력값 \'{0}\' 은 {1} ~ {2} 이내 여야 합니다.";
            this.leaders_price.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.leaders_price.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.leaders_price.Width = 124;
            // 
            // inputGroupHeader1
            // 
            this.inputGroupHeader1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.inputGroupHeader1.Name = "inputGroupHeader1";
            this.inputGroupHeader1.Text = "마스터 가격 정보";
            this.inputGroupHeader1.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Center;
            // 
            // inputLabel1
            // 
            this.inputLabel1.ForeColor = System.Drawing.Color.Red;
            this.inputLabel1.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel1.Name = "inputLabel1";
            this.inputLabel1.Text = "*판매가";
            this.inputLabel1.ToolTipText = "실제 쇼핑몰에서 판매될 초기 가격입니다.<br>\r\n마스터 상품 등록 후, 사이트별로 판매" +
    "가를 <br>\r\n별도 설정할 수 있습니다.";
            this.inputLabel1.Width = 80;
            // 
            // sprice
            // 
            this.sprice.Break = C1.Win.C1InputPanel.BreakType.None;
            this.sprice.Format = "N0";
            this.sprice.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.sprice.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.sprice.Name = "sprice";
            this.sprice.OutOfRangeErrorText = "입력값 \'{0}\' 은 {1} ~ {2} 이내 여야 합니다.";
            this.sprice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.sprice.Width = 124;
            // 
            // allbt_site_sprice
            // 
            this.allbt_site_sprice.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Near;
            this.allbt_site_sprice.Image = ((System.Drawing.Image)(resources.GetObject("allbt_site_sprice.Image")));
            this.allbt_site_sprice.Name = "allbt_site_sprice";
            this.allbt_site_sprice.Text = "ALL";
            this.allbt_site_sprice.ToolTipText = "하단의 사이트별 상품 정보에 이 값을 일괄 적용 합니다.";
            this.allbt_site_sprice.Width = 77;
            this.allbt_site_sprice.Click += new System.EventHandler(this.ClickAllBT);
            // 
            // inputLabel7
            // 
            this.inputLabel7.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel7.Name = "inputLabel7";
            this.inputLabel7.Text = "시중가";
            this.inputLabel7.ToolTipText = "시중에서 판매되고 있는 소비자가를 입력합니다.";
            this.inputLabel7.Width = 80;
            // 
            // nprice
            // 
            this.nprice.Format = "N0";
            this.nprice.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nprice.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nprice.Name = "nprice";
            this.nprice.OutOfRangeErrorText = "입력값 \'{0}\' 은 {1} ~ {2} 이내 여야 합니다.";
            this.nprice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nprice.Width = 124;
            // 
            // inputLabel6
            // 
            this.inputLabel6.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel6.Name = "inputLabel6";
            this.inputLabel6.Text = "원가";
            this.inputLabel6.ToolTipText = "귀사에서 본 상품을 매입한 가격을 입력합니다.<br>\r\n외부에 공개되거나 등록 시 사용" +
    "되지 않습니다.";
            this.inputLabel6.Width = 80;
            // 
            // wprice1
            // 
            this.wprice1.Break = C1.Win.C1InputPanel.BreakType.Column;
            this.wprice1.Format = "N0";
            this.wprice1.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.wprice1.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.wprice1.Name = "wprice1";
            this.wprice1.OutOfRangeErrorText = "입력값 \'{0}\' 은 {1} ~ {2} 이내 여야 합니다.";
            this.wprice1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.wprice1.Width = 124;
            // 
            // inputLabel8
            // 
            this.inputLabel8.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel8.Name = "inputLabel8";
            this.inputLabel8.Text = "배송비선택";
            this.inputLabel8.ToolTipText = "\'착불/선결제\' 로 등록시 사이트에 해당 값이 없을 경우에는 \'선결제\' 로 등록됩니다.";
            this.inputLabel8.Width = 80;
            // 
            // deliv
            // 
            this.deliv.Break = C1.Win.C1InputPanel.BreakType.None;
            this.deliv.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.deliv.Items.AddRange(new C1.Win.C1InputPanel.InputComponent[] {
            this.inputOption1,
            this.inputOption2,
            this.inputOption3,
            this.inputOption13});
            this.deliv.Name = "deliv";
            this.deliv.Width = 124;
            // 
            // inputOption1
            // 
            this.inputOption1.Name = "inputOption1";
            this.inputOption1.Text = "무료";
            // 
            // inputOption2
            // 
            this.inputOption2.Name = "inputOption2";
            this.inputOption2.Text = "선결제";
            // 
            // inputOption3
            // 
            this.inputOption3.Name = "inputOption3";
            this.inputOption3.Text = "착불";
            // 
            // inputOption13
            // 
            this.inputOption13.Name = "inputOption13";
            this.inputOption13.Text = "착불/선결제";
            // 
            // allbt_deliv2
            // 
            this.allbt_deliv2.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Near;
            this.allbt_deliv2.Image = ((System.Drawing.Image)(resources.GetObject("allbt_deliv2.Image")));
            this.allbt_deliv2.Name = "allbt_deliv2";
            this.allbt_deliv2.Text = "ALL";
            this.allbt_deliv2.ToolTipText = "하단의 사이트별 상품 정보에 이 값을 일괄 적용 합니다.";
            this.allbt_deliv2.Width = 77;
            this.allbt_deliv2.Click += new System.EventHandler(this.ClickAllBT);
            // 
            // inputLabel2
            // 
            this.inputLabel2.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel2.Name = "inputLabel2";
            this.inputLabel2.Text = "배송비금액";
            this.inputLabel2.Width = 80;
            // 
            // deliv_fee
            // 
            this.deliv_fee.Break = C1.Win.C1InputPanel.BreakType.None;
            this.deliv_fee.Format = "N0";
            this.deliv_fee.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.deliv_fee.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.deliv_fee.Name = "deliv_fee";
            this.deliv_fee.OutOfRangeErrorText = "입력값 \'{0}\' 은 {1} ~ {2} 이내 여야 합니다.";
            this.deliv_fee.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.deliv_fee.Width = 124;
            // 
            // allbt_deliv_fee2
            // 
            this.allbt_deliv_fee2.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Near;
            this.allbt_deliv_fee2.Image = ((System.Drawing.Image)(resources.GetObject("allbt_deliv_fee2.Image")));
            this.allbt_deliv_fee2.Name = "allbt_deliv_fee2";
            this.allbt_deliv_fee2.Text = "ALL";
            this.allbt_deliv_fee2.ToolTipText = "하단의 사이트별 상품 정보에 이 값을 일괄 적용 합니다.";
            this.allbt_deliv_fee2.Width = 77;
            this.allbt_deliv_fee2.Click += new System.EventHandler(this.ClickAllBT);
            // 
            // inputLabel4
            // 
            this.inputLabel4.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel4.Name = "inputLabel4";
            this.inputLabel4.Text = "표준공급가";
            this.inputLabel4.ToolTipText = "본 제품이 쇼핑몰에 공급되는 평균 공급가입니다.<br>\r\n단순 참고용이며, 쇼핑몰 등록시 " +
    "사용되지 않습니다.";
            this.inputLabel4.Width = 80;
            // 
            // wprice2
            // 
            this.wprice2.Break = C1.Win.C1InputPanel.BreakType.Column;
            this.wprice2.Format = "N0";
            this.wprice2.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.wprice2.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.wprice2.Name = "wprice2";
            this.wprice2.OutOfRangeErrorText = "입력값 \'{0}\' 은 {1} ~ {2} 이내 여야 합니다.";
            this.wprice2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.wprice2.Width = 124;
            // 
            // stock1
            // 
            this.stock1.ForeColor = System.Drawing.Color.Red;
            this.stock1.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.stock1.Name = "stock1";
            this.stock1.Text = "*판매수량";
            this.stock1.ToolTipText = "각 쇼핑몰에 판매하실 판매수량입니다.<br>\r\n등록 후 쇼핑몰 별로 별도 설정하실 수 있습니다.";
            this.stock1.Width = 80;
            // 
            // stock
            // 
            this.stock.Break = C1.Win.C1InputPanel.BreakType.None;
            this.stock.Format = "N0";
            this.stock.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.stock.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.stock.Name = "stock";
            this.stock.OutOfRangeErrorText = "입력값 \'{0}\' 은 {1} ~ {2} 이내 여야 합니다.";
            this.stock.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.stock.Width = 124;
            // 
            // allbt_site_stock
            // 
            this.allbt_site_stock.Image = ((System.Drawing.Image)(resources.GetObject("allbt_site_stock.Image")));
            this.allbt_site_stock.Name = "allbt_site_stock";
            this.allbt_site_stock.Text = "ALL";
            this.allbt_site_stock.ToolTipText = "하단의 사이트별 상품 정보에 이 값을 일괄 적용 합니다.";
            this.allbt_site_stock.Click += new System.EventHandler(this.ClickAllBT);
            // 
            // inputLabel31
            // 
            this.inputLabel31.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel31.Name = "inputLabel31";
            this.inputLabel31.Text = "실재고";
            this.inputLabel31.ToolTipText = "시중에서 판매되고 있는 소비자가를 입력합니다.";
            this.inputLabel31.Width = 80;
            // 
            // stock_real
            // 
            this.stock_real.Format = "N0";
            this.stock_real.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.stock_real.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.stock_real.Name = "stock_real";
            this.stock_real.OutOfRangeErrorText = "입력값 \'{0}\' 은 {1} ~ {2} 이내 여야 합니다.";
            this.stock_real.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.stock_real.Width = 124;
            // 
            // inputLabel32
            // 
            this.inputLabel32.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel32.Name = "inputLabel32";
            this.inputLabel32.Text = "안전재고";
            this.inputLabel32.ToolTipText = "귀사에서 본 상품을 매입한 가격을 입력합니다.<br>\r\n외부에 공개되거나 등록 시 사용" +
    "되지 않습니다.";
            this.inputLabel32.Width = 80;
            // 
            // stock_safe
            // 
            this.stock_safe.Break = C1.Win.C1InputPanel.BreakType.Column;
            this.stock_safe.Format = "N0";
            this.stock_safe.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.stock_safe.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.stock_safe.Name = "stock_safe";
            this.stock_safe.OutOfRangeErrorText = "입력값 \'{0}\' 은 {1} ~ {2} 이내 여야 합니다.";
            this.stock_safe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.stock_safe.Width = 124;
            // 
            // SlaveHeader
            // 
            this.SlaveHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.SlaveHeader.Name = "SlaveHeader";
            this.SlaveHeader.Text = "슬레이브 가격 정보";
            this.SlaveHeader.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Center;
            // 
            // ImgHeader
            // 
            this.ImgHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ImgHeader.Name = "ImgHeader";
            this.ImgHeader.Text = "이미지";
            this.ImgHeader.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Center;
            // 
            // ImgTagHeader
            // 
            this.ImgTagHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ImgTagHeader.Name = "ImgTagHeader";
            this.ImgTagHeader.Text = "추가정보 입력사항";
            this.ImgTagHeader.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Center;
            // 
            // imgtag
            // 
            this.imgtag.AcceptsReturn = false;
            this.imgtag.AcceptsTab = false;
            this.imgtag.BackColor = System.Drawing.Color.White;
            this.imgtag.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.imgtag.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imgtag.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.imgtag.Height = 100;
            this.imgtag.MaxLength = 32767;
            this.imgtag.Multiline = true;
            this.imgtag.Name = "imgtag";
            this.imgtag.ReadOnly = false;
            this.imgtag.Scrollbar = System.Windows.Forms.ScrollBars.Vertical;
            this.imgtag.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Center;
            this.imgtag.Width = 980;
            this.imgtag.WordWrap = true;
            // 
            // inputHtmlLabel1
            // 
            this.inputHtmlLabel1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.inputHtmlLabel1.Height = 216;
            this.inputHtmlLabel1.Name = "inputHtmlLabel1";
            this.inputHtmlLabel1.Text = resources.GetString("inputHtmlLabel1.Text");
            this.inputHtmlLabel1.Width = 976;
            this.inputHtmlLabel1.LinkClicked += new C1.Win.C1InputPanel.LinkClickedEventHandler(this.inputHtmlLabel1_LinkClicked);
            // 
            // PlusDefaultInfoHeader
            // 
            this.PlusDefaultInfoHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.PlusDefaultInfoHeader.Name = "PlusDefaultInfoHeader";
            this.PlusDefaultInfoHeader.Text = "추가 기본 정보";
            this.PlusDefaultInfoHeader.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Center;
            // 
            // c1InputPanel2
            // 
            this.c1InputPanel2.ChildSpacing = new System.Drawing.Size(8, 4);
            this.c1InputPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.c1InputPanel2.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.c1InputPanel2.Items.AddRange(new C1.Win.C1InputPanel.InputComponent[] {
            this.inputGroupHeader3,
            this.inputLabel12,
            this.ProdCodeCheckBox,
            this.code,
            this.masterCodeChk,
            this.codeByteChk,
            this.inputLabel24,
            this.tidNm,
            this.myCateAdd,
            this.inputLabel10,
            this.sku_code,
            this.skuCodeChk,
            this.inputLabel14,
            this.sic_type,
            this.sic,
            this.sicChk});
            this.c1InputPanel2.Location = new System.Drawing.Point(0, 0);
            this.c1InputPanel2.Name = "c1InputPanel2";
            this.c1InputPanel2.Size = new System.Drawing.Size(1078, 88);
            this.c1InputPanel2.TabIndex = 0;
            // 
            // inputGroupHeader3
            // 
            this.inputGroupHeader3.Name = "inputGroupHeader3";
            this.inputGroupHeader3.Text = "기본정보";
            // 
            // inputLabel12
            // 
            this.inputLabel12.ForeColor = System.Drawing.Color.Red;
            this.inputLabel12.Name = "inputLabel12";
            this.inputLabel12.Text = "*관리상품코드 :";
            this.inputLabel12.Width = 84;
            // 
            // ProdCodeCheckBox
            // 
            this.ProdCodeCheckBox.Break = C1.Win.C1InputPanel.BreakType.None;
            this.ProdCodeCheckBox.Name = "ProdCodeCheckBox";
            this.ProdCodeCheckBox.Text = "자동";
            this.ProdCodeCheckBox.CheckedChanged += new System.EventHandler(this.ProdCodeCheckBox_CheckedChanged);
            // 
            // code
            // 
            this.code.AcceptsReturn = false;
            this.code.AcceptsTab = false;
            this.code.BackColor = System.Drawing.Color.White;
            this.code.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.code.Break = C1.Win.C1InputPanel.BreakType.None;
            this.code.ElementHeight = 21;
            this.code.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.code.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.code.MaxLength = 32767;
            this.code.Multiline = false;
            this.code.Name = "code";
            this.code.ReadOnly = false;
            this.code.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.code.Width = 200;
            this.code.WordWrap = true;
            this.code.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CheckStringByte);
            // 
            // masterCodeChk
            // 
            this.masterCodeChk.Break = C1.Win.C1InputPanel.BreakType.None;
            this.masterCodeChk.Name = "masterCodeChk";
            this.masterCodeChk.Text = "중복확인";
            this.masterCodeChk.Click += new System.EventHandler(this.inputButton1_Click);
            // 
            // codeByteChk
            // 
            this.codeByteChk.Name = "codeByteChk";
            this.codeByteChk.Text = "0/40byte";
            this.codeByteChk.Width = 60;
            // 
            // inputLabel24
            // 
            this.inputLabel24.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel24.Name = "inputLabel24";
            this.inputLabel24.Text = "임의분류 :";
            this.inputLabel24.Width = 99;
            // 
            // tidNm
            // 
            this.tidNm.AcceptsReturn = false;
            this.tidNm.AcceptsTab = false;
            this.tidNm.BackColor = System.Drawing.Color.White;
            this.tidNm.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.tidNm.Break = C1.Win.C1InputPanel.BreakType.None;
            this.tidNm.ElementHeight = 21;
            this.tidNm.Enabled = false;
            this.tidNm.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.tidNm.ForeColor = System.Drawing.SystemColors.GrayText;
            this.tidNm.MaxLength = 32767;
            this.tidNm.Multiline = false;
            this.tidNm.Name = "tidNm";
            this.tidNm.ReadOnly = false;
            this.tidNm.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.tidNm.Width = 168;
            this.tidNm.WordWrap = true;
            // 
            // myCateAdd
            // 
            this.myCateAdd.Name = "myCateAdd";
            this.myCateAdd.Text = "사용자 임의분류 설정";
            this.myCateAdd.ToolTipText = "임의분류를 설정합니다.";
            this.myCateAdd.Click += new System.EventHandler(this.myCateAdd_Click);
            // 
            // inputLabel10
            // 
            this.inputLabel10.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel10.Name = "inputLabel10";
            this.inputLabel10.Text = "SKU코드 :";
            this.inputLabel10.Width = 84;
            // 
            // sku_code
            // 
            this.sku_code.AcceptsReturn = false;
            this.sku_code.AcceptsTab = false;
            this.sku_code.BackColor = System.Drawing.Color.White;
            this.sku_code.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.sku_code.Break = C1.Win.C1InputPanel.BreakType.None;
            this.sku_code.ElementHeight = 21;
            this.sku_code.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.sku_code.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.sku_code.MaxLength = 32767;
            this.sku_code.Multiline = false;
            this.sku_code.Name = "sku_code";
            this.sku_code.ReadOnly = false;
            this.sku_code.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.sku_code.Width = 200;
            this.sku_code.WordWrap = true;
            // 
            // skuCodeChk
            // 
            this.skuCodeChk.Break = C1.Win.C1InputPanel.BreakType.None;
            this.skuCodeChk.Name = "skuCodeChk";
            this.skuCodeChk.Text = "중복확인";
            this.skuCodeChk.Click += new System.EventHandler(this.skuCodeChk_Click);
            // 
            // inputLabel14
            // 
            this.inputLabel14.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel14.Name = "inputLabel14";
            this.inputLabel14.Text = "표준 산업코드 :";
            this.inputLabel14.Width = 224;
            // 
            // sic_type
            // 
            this.sic_type.Break = C1.Win.C1InputPanel.BreakType.None;
            this.sic_type.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.sic_type.Items.AddRange(new C1.Win.C1InputPanel.InputComponent[] {
            this.jan,
            this.kan,
            this.isbn,
            this.upc,
            this.ean,
            this.hs});
            this.sic_type.Name = "sic_type";
            this.sic_type.Width = 80;
            this.sic_type.SelectedIndexChanged += new System.EventHandler(this.sic_type_SelectedIndexChanged);
            // 
            // jan
            // 
            this.jan.Name = "jan";
            this.jan.Text = "JAN 코드";
            // 
            // kan
            // 
            this.kan.Name = "kan";
            this.kan.Text = "KAN 코드";
            // 
            // isbn
            // 
            this.isbn.Name = "isbn";
            this.isbn.Text = "ISBN 코드";
            // 
            // upc
            // 
            this.upc.Name = "upc";
            this.upc.Text = "UPC 코드";
            // 
            // ean
            // 
            this.ean.Name = "ean";
            this.ean.Text = "EAN 코드";
            // 
            // hs
            // 
            this.hs.Name = "hs";
            this.hs.Text = "HS 코드";
            // 
            // sic
            // 
            this.sic.AcceptsReturn = false;
            this.sic.AcceptsTab = false;
            this.sic.BackColor = System.Drawing.Color.White;
            this.sic.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.sic.Break = C1.Win.C1InputPanel.BreakType.None;
            this.sic.ElementHeight = 21;
            this.sic.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.sic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.sic.MaxLength = 32767;
            this.sic.Multiline = false;
            this.sic.Name = "sic";
            this.sic.ReadOnly = false;
            this.sic.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.sic.Width = 148;
            this.sic.WordWrap = true;
            // 
            // sicChk
            // 
            this.sicChk.Name = "sicChk";
            this.sicChk.Text = "중복확인";
            this.sicChk.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
            this.sicChk.Click += new System.EventHandler(this.sicChk_Click);
            // 
            // DetailTabs
            // 
            this.DetailTabs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DetailTabs.Controls.Add(this.defaultProdTab);
            this.DetailTabs.Controls.Add(this.cateTab);
            this.DetailTabs.Controls.Add(this.optTab);
            this.DetailTabs.Controls.Add(this.optPlusTab);
            this.DetailTabs.Controls.Add(this.htmlTab);
            this.DetailTabs.Controls.Add(this.catalogTab);
            this.DetailTabs.Controls.Add(this.pcertinfoTab);
            this.DetailTabs.Controls.Add(this.siilTab);
            this.DetailTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DetailTabs.Location = new System.Drawing.Point(0, 152);
            this.DetailTabs.MultiLine = true;
            this.DetailTabs.Name = "DetailTabs";
            this.DetailTabs.SelectedIndex = 8;
            this.DetailTabs.SelectedTabBold = true;
            this.DetailTabs.Size = new System.Drawing.Size(1080, 510);
            this.DetailTabs.TabAreaSpacing = 1;
            this.DetailTabs.TabIndex = 0;
            this.DetailTabs.TabsSpacing = 7;
            this.DetailTabs.TabStyle = TabStyleEnum.Office2007;
            this.DetailTabs.VisualStyle = C1.Win.C1Command.VisualStyle.Office2010Blue;
            this.DetailTabs.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
            this.DetailTabs.SelectedTabChanged += new System.EventHandler(this.DetailTabs_SelectedTabChanged);
            // 
            // inputLabel22
            // 
            this.inputLabel22.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel22.Name = "inputLabel22";
            this.inputLabel22.Text = "요약상품명";
            this.inputLabel22.ToolTipText = "각 쇼핑몰별로 SMS상품명, 송장상품명, 모바일 상품명 등 기본 상품명 외 간략한 상품" +
    "명에 등록 됩니다.<br>\r\n미입력시 기본 상품명을 쇼핑몰 별 제한 글자수에 따라 자동 입력되" +
    "며, 일부쇼핑몰은 세트에서 설정한 정보로 전송 됩니다.(ex.CJMALL 아이템명 등)";
            this.inputLabel22.Width = 80;
            // 
            // inputLabel26
            // 
            this.inputLabel26.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.inputLabel26.Name = "inputLabel26";
            this.inputLabel26.Text = "0/20 Byte";
            // 
            // inputLabel27
            // 
            this.inputLabel27.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel27.Name = "inputLabel27";
            this.inputLabel27.Text = "요약상품명";
            this.inputLabel27.ToolTipText = "각 쇼핑몰별로 SMS상품명, 송장상품명, 모바일 상품명 등 기본 상품명 외 간략한 상품" +
    "명에 등록 됩니다.<br>\r\n미입력시 기본 상품명을 쇼핑몰 별 제한 글자수에 따라 자동 입력되" +
    "며, 일부쇼핑몰은 세트에서 설정한 정보로 전송 됩니다.(ex.CJMALL 아이템명 등)";
            this.inputLabel27.Width = 80;
            // 
            // inputLabel28
            // 
            this.inputLabel28.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel28.Name = "inputLabel28";
            this.inputLabel28.Text = "요약상품명";
            this.inputLabel28.ToolTipText = "각 쇼핑몰별로 SMS상품명, 송장상품명, 모바일 상품명 등 기본 상품명 외 간략한 상품" +
    "명에 등록 됩니다.<br>\r\n미입력시 기본 상품명을 쇼핑몰 별 제한 글자수에 따라 자동 입력되" +
    "며, 일부쇼핑몰은 세트에서 설정한 정보로 전송 됩니다.(ex.CJMALL 아이템명 등)";
            this.inputLabel28.Width = 80;
            // 
            // inputLabel29
            // 
            this.inputLabel29.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.inputLabel29.Name = "inputLabel29";
            this.inputLabel29.Text = "0/20 Byte";
            // 
            // inputLabel30
            // 
            this.inputLabel30.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel30.Name = "inputLabel30";
            this.inputLabel30.Text = "요약상품명";
            this.inputLabel30.ToolTipText = "각 쇼핑몰별로 SMS상품명, 송장상품명, 모바일 상품명 등 기본 상품명 외 간략한 상품" +
    "명에 등록 됩니다.<br>\r\n미입력시 기본 상품명을 쇼핑몰 별 제한 글자수에 따라 자동 입력되" +
    "며, 일부쇼핑몰은 세트에서 설정한 정보로 전송 됩니다.(ex.CJMALL 아이템명 등)";
            this.inputLabel30.Width = 80;
            // 
            // inputLabel33
            // 
            this.inputLabel33.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel33.Name = "inputLabel33";
            this.inputLabel33.Text = "요약상품명";
            this.inputLabel33.ToolTipText = "각 쇼핑몰별로 SMS상품명, 송장상품명, 모바일 상품명 등 기본 상품명 외 간략한 상품" +
    "명에 등록 됩니다.<br>\r\n미입력시 기본 상품명을 쇼핑몰 별 제한 글자수에 따라 자동 입력되" +
    "며, 일부쇼핑몰은 세트에서 설정한 정보로 전송 됩니다.(ex.CJMALL 아이템명 등)";
            this.inputLabel33.Width = 80;
            // 
            // inputLabel35
            // 
            this.inputLabel35.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.inputLabel35.Name = "inputLabel35";
            this.inputLabel35.Text = "0/20 Byte";
            // 
            // inputLabel36
            // 
            this.inputLabel36.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel36.Name = "inputLabel36";
            this.inputLabel36.Text = "요약상품명";
            this.inputLabel36.ToolTipText = "각 쇼핑몰별로 SMS상품명, 송장상품명, 모바일 상품명 등 기본 상품명 외 간략한 상품" +
    "명에 등록 됩니다.<br>\r\n미입력시 기본 상품명을 쇼핑몰 별 제한 글자수에 따라 자동 입력되" +
    "며, 일부쇼핑몰은 세트에서 설정한 정보로 전송 됩니다.(ex.CJMALL 아이템명 등)";
            this.inputLabel36.Width = 80;
            // 
            // inputLabel37
            // 
            this.inputLabel37.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.inputLabel37.Name = "inputLabel37";
            this.inputLabel37.Text = "0/20 Byte";
            // 
            // inputTextBox2
            // 
            this.inputTextBox2.AcceptsReturn = false;
            this.inputTextBox2.AcceptsTab = false;
            this.inputTextBox2.BackColor = System.Drawing.Color.White;
            this.inputTextBox2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.inputTextBox2.Break = C1.Win.C1InputPanel.BreakType.None;
            this.inputTextBox2.ElementHeight = -1;
            this.inputTextBox2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.inputTextBox2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.inputTextBox2.MaxLength = 32767;
            this.inputTextBox2.Multiline = false;
            this.inputTextBox2.Name = "inputTextBox2";
            this.inputTextBox2.ReadOnly = false;
            this.inputTextBox2.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.inputTextBox2.Width = 750;
            this.inputTextBox2.WordWrap = true;
            // 
            // inputTextBox3
            // 
            this.inputTextBox3.AcceptsReturn = false;
            this.inputTextBox3.AcceptsTab = false;
            this.inputTextBox3.BackColor = System.Drawing.Color.White;
            this.inputTextBox3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.inputTextBox3.Break = C1.Win.C1InputPanel.BreakType.None;
            this.inputTextBox3.ElementHeight = -1;
            this.inputTextBox3.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.inputTextBox3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.inputTextBox3.MaxLength = 32767;
            this.inputTextBox3.Multiline = false;
            this.inputTextBox3.Name = "inputTextBox3";
            this.inputTextBox3.ReadOnly = false;
            this.inputTextBox3.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.inputTextBox3.Width = 750;
            this.inputTextBox3.WordWrap = true;
            // 
            // inputTextBox4
            // 
            this.inputTextBox4.AcceptsReturn = false;
            this.inputTextBox4.AcceptsTab = false;
            this.inputTextBox4.BackColor = System.Drawing.Color.White;
            this.inputTextBox4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.inputTextBox4.Break = C1.Win.C1InputPanel.BreakType.None;
            this.inputTextBox4.ElementHeight = -1;
            this.inputTextBox4.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.inputTextBox4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.inputTextBox4.MaxLength = 32767;
            this.inputTextBox4.Multiline = false;
            this.inputTextBox4.Name = "inputTextBox4";
            this.inputTextBox4.ReadOnly = false;
            this.inputTextBox4.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.inputTextBox4.Width = 750;
            this.inputTextBox4.WordWrap = true;
            // 
            // inputTextBox7
            // 
            this.inputTextBox7.AcceptsReturn = false;
            this.inputTextBox7.AcceptsTab = false;
            this.inputTextBox7.BackColor = System.Drawing.Color.White;
            this.inputTextBox7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.inputTextBox7.Break = C1.Win.C1InputPanel.BreakType.None;
            this.inputTextBox7.ElementHeight = -1;
            this.inputTextBox7.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.inputTextBox7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.inputTextBox7.MaxLength = 32767;
            this.inputTextBox7.Multiline = false;
            this.inputTextBox7.Name = "inputTextBox7";
            this.inputTextBox7.ReadOnly = false;
            this.inputTextBox7.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.inputTextBox7.Width = 750;
            this.inputTextBox7.WordWrap = true;
            // 
            // inputTextBox8
            // 
            this.inputTextBox8.AcceptsReturn = false;
            this.inputTextBox8.AcceptsTab = false;
            this.inputTextBox8.BackColor = System.Drawing.Color.White;
            this.inputTextBox8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.inputTextBox8.ElementHeight = -1;
            this.inputTextBox8.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.inputTextBox8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.inputTextBox8.MaxLength = 200;
            this.inputTextBox8.Multiline = false;
            this.inputTextBox8.Name = "inputTextBox8";
            this.inputTextBox8.ReadOnly = false;
            this.inputTextBox8.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.inputTextBox8.Width = 147;
            this.inputTextBox8.WordWrap = true;
            // 
            // inputTextBox9
            // 
            this.inputTextBox9.AcceptsReturn = false;
            this.inputTextBox9.AcceptsTab = false;
            this.inputTextBox9.BackColor = System.Drawing.Color.White;
            this.inputTextBox9.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.inputTextBox9.Break = C1.Win.C1InputPanel.BreakType.None;
            this.inputTextBox9.ElementHeight = -1;
            this.inputTextBox9.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.inputTextBox9.ForeColor = System.Drawing.SystemColors.WindowText;
            this.inputTextBox9.MaxLength = 32767;
            this.inputTextBox9.Multiline = false;
            this.inputTextBox9.Name = "inputTextBox9";
            this.inputTextBox9.ReadOnly = false;
            this.inputTextBox9.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.inputTextBox9.Width = 750;
            this.inputTextBox9.WordWrap = true;
            // 
            // inputTextBox10
            // 
            this.inputTextBox10.AcceptsReturn = false;
            this.inputTextBox10.AcceptsTab = false;
            this.inputTextBox10.BackColor = System.Drawing.Color.White;
            this.inputTextBox10.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.inputTextBox10.Break = C1.Win.C1InputPanel.BreakType.None;
            this.inputTextBox10.ElementHeight = -1;
            this.inputTextBox10.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.inputTextBox10.ForeColor = System.Drawing.SystemColors.WindowText;
            this.inputTextBox10.MaxLength = 32767;
            this.inputTextBox10.Multiline = false;
            this.inputTextBox10.Name = "inputTextBox10";
            this.inputTextBox10.ReadOnly = false;
            this.inputTextBox10.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.inputTextBox10.Width = 750;
            this.inputTextBox10.WordWrap = true;
            // 
            // inputTextBox11
            // 
            this.inputTextBox11.AcceptsReturn = false;
            this.inputTextBox11.AcceptsTab = false;
            this.inputTextBox11.BackColor = System.Drawing.Color.White;
            this.inputTextBox11.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(214)))), ((int)(((byte)(217)))));
            this.inputTextBox11.Break = C1.Win.C1InputPanel.BreakType.None;
            this.inputTextBox11.ElementHeight = -1;
            this.inputTextBox11.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.inputTextBox11.ForeColor = System.Drawing.SystemColors.WindowText;
            this.inputTextBox11.MaxLength = 32767;
            this.inputTextBox11.Multiline = false;
            this.inputTextBox11.Name = "inputTextBox11";
            this.inputTextBox11.ReadOnly = false;
            this.inputTextBox11.Scrollbar = System.Windows.Forms.ScrollBars.None;
            this.inputTextBox11.Width = 750;
            this.inputTextBox11.WordWrap = true;
            // 
            // TabProdDetailWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1080, 685);
            this.Controls.Add(this.DetailTabs);
            this.Controls.Add(this.c1StatusBar1);
            this.Controls.Add(this.c1Ribbon1);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(1024, 655);
            this.Name = "TabProdDetailWindow";
            this.Text = "상품 상세 정보";
            this.VisualStyleHolder = C1.Win.C1Ribbon.VisualStyle.Office2010Blue;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TabProdDetailWindow_FormClosing);
            this.Load += new System.EventHandler(this.TabProdDetailWindow_Load);
            this.Shown += new System.EventHandler(this.TabProdDetailWindow_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TabProdDetailWindow_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.c1Ribbon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1StatusBar1)).EndInit();
            this.siilTab.ResumeLayout(false);
            this.pcertinfoTab.ResumeLayout(false);
            this.catalogTab.ResumeLayout(false);
            this.htmlTab.ResumeLayout(false);
            this.optPlusTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1DockingTab2)).EndInit();
            this.c1DockingTab2.ResumeLayout(false);
            this.optPlusKorTab.ResumeLayout(false);
            this.optTab.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.cateTab.ResumeLayout(false);
            this.defaultProdTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1DockingTab1)).EndInit();
            this.c1DockingTab1.ResumeLayout(false);
            this.defaultKorTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailTabs)).EndInit();
            this.DetailTabs.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

       }
    }
}
