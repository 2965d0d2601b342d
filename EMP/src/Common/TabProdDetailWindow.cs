/*
 * Builds and wires up a product detail window for viewing or entering one product. The constructor
 * stores the product code, the code list and the insert flag. The Load event runs Init, which
 * hands one shared lazily created MySQL helper to the child panels and fills combo boxes. Init
 * then builds hosted controls and puts each just below its group header, and sets up the site
 * trees, the HTML editor and the option tab. The Shown event loads the current code's data. The
 * order is constructor, then Load/Init, then Shown, because each step relies on objects made by
 * the step before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using CommonLib;
using CommonData;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using EMPServer;
using C1.Win.C1InputPanel;
using C1.Win.C1Command;
using C1.Win.C1Ribbon;
using C1.Win.C1Chart;
using C1.Win.C1SuperTooltip;
using C1.Win.C1Input;
using C1.Win.C1FlexGrid;
using C1.Win.C1Sizer;
using C1.Win.C1SplitContainer;
using C1.C1Report;
using System.Resources;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Runtime.Serialization.Json;
using Yogesh.ExcelXml;
using System.Net.Json;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.POIFS.FileSystem;
using NPOI.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using Yogesh.Extensions;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.IO.Compression;
using System.Web.Security;
using EMP.VelnoVel.Qoo10;
using EMP.VelnoVel.Detail;
using EMP.VelnoVel.Detail.Panels;
using FCKEditor;

namespace EMP.Common {
    public partial class TabProdDetailWindow : C1RibbonForm, IPrintable, IGuideOpen {
        #region 전역변수

        #region DB

        /// <summary>
        /// Public flag that starts as true; the existing comment ties it to the guide product
        /// registration window.
        /// </summary>
        public bool guide_open = true;                       //유도상품 등록 창 열려있는지 확인
        /// <summary>
        /// Backing field for m; stays null until the first read of m.
        /// </summary>
        CommonLib.BeatMysql _m = null;
        /// <summary>
        /// Created on first read from the user's product connection, with AppData.ShowServerError
        /// as its error callback. Init and MakeSlaveControls hand this same instance to
        /// tabProdInfo1, tabProdPcertInfo1, tabProdCatalog1, tabProdCate1, tabProdOpt1 and
        /// tabProdSlave1, so all of them share one helper.
        /// </summary>
        CommonLib.BeatMysql m {
            get {
                if (_m == null)
                    _m = new BeatMysql(AppData.User.UserConnProd, new BeatMysql.MysqlErrorAlert(AppData.ShowServerError));
                return _m;
            }
        }
        DataSet ds;                                         // 접속한 상품을 목록
        /// <summary>
        /// Never null after SetMode: a null or empty code becomes "". TabProdDetailWindow_Shown
        /// passes it to LoadDataAsync.
        /// </summary>
        private string CurrentCode; 						// 현재 상품 코드
        private int pk;                                     // SELECT ROW_NUMBER() OVER(ORDER BY CODE DESC) AS PK[1], CODE[2] FROM TB_PROD NOLOCK WHERE CODE = '102609103';
        #endregion

        /// <summary>
        /// Backing field for isInsertMode; write through the property so tabProdOpt1 stays in step.
        /// </summary>
        bool _isInsertMode;

        /// <summary>
        /// 제품입력 시 True
        /// </summary>
        private bool isInsertMode {
            get { return _isInsertMode; }
            // Every assignment is copied to tabProdOpt1, so tabProdOpt1 must already exist. That
            // is why the constructor calls SetMode only after InitializeComponent.
            set { 
                _isInsertMode = value;
                tabProdOpt1.isInsertMode = value;
            }
        }
        /// <summary>
        /// Never null after SetMode: a null list becomes an empty list.
        /// </summary>
        private List<string> CodeList;                      // 선택한 그리드의 상품코드 리스트

        /// <summary>
        /// Set inside the callback in MakeImageControls.
        /// </summary>
        TabProdImages imgTab;

        Dictionary<string, TabProdContentImages> contentImgs;
        /// <summary>
        /// Created in MakeSlaveControls, where it gets the same m helper as the other panels.
        /// </summary>
        EMP.Common.Detail.TabProdSlave tabProdSlave1;
        /// <summary>
        /// Host that puts tabProdSlave1 into c1InputPanel1 just below SlaveHeader; its
        /// VisibleChanged event goes to slaveTool_VisibleChanged.
        /// </summary>
        InputControlHost slaveTool;
        /// <summary>
        /// Created in MakePlusDefaultInfoControls and hosted just below PlusDefaultInfoHeader.
        /// </summary>
        TabProdPlusDefaultInfo PlusDefaultInfo;
        shopDetail Qoo10shopDetail;
        TabProdOptPlusGlobalMain tabProdOptPlusQoo10;

        string type { get; set; }
        string type1 { get; set; }
        string type2 { get; set; }

        #endregion

        bool mustClosed = false;

        #region 초기화
        /// <summary>
        /// Builds the form and stores the arguments, but loads no data; Load and Shown do the rest.
        /// Any exception is swallowed here.
        /// </summary>
        public TabProdDetailWindow(string code, List<string> code_list,bool InsertMode) {
            try {
                // The busy cursor set here is cleared only in the finally block of Init, which
                // runs later from the Load event.
                AppData.SetCursorBusy(true);

                this.DoubleBuffered = true;
                this.InitializeComponent();
                // Must follow InitializeComponent, because the isInsertMode setter writes into the
                // designer-created tabProdOpt1.
                SetMode(code, code_list, InsertMode);
            } catch (Exception err) {
            }
        }

        /// <summary>
        /// Public, so the window can be pointed at another code or list. It only stores values and
        /// does not reload; call LoadDataAsync or Init separately if needed.
        /// </summary>
        public void SetMode(string code, List<string> code_list, bool InsertMode) {
            isInsertMode = InsertMode;
            // Example: code null gives "", and code "102609103" is stored as is.
            CurrentCode = string.IsNullOrEmpty(code) ? "" : code;
            CodeList = (code_list == null)? new List<string>() : code_list;            
        }
        bool leadersProduct = false;
        /// <summary>
        /// Created in Init before MakeContentTabControls configures it; that method would fail on a
        /// null tree.
        /// </summary>
        TreeSiteId tabProdSiteId1;
        /// <summary>
        /// Created in Init before MakeOptTabControls, which configures it only for beldaroCustom
        /// users.
        /// </summary>
        TreeSiteId tabProdSiteId_option;
        /// <summary>
        /// True when any of the user's malls has the code "B851". Set in Init before
        /// MakeContentTabControls reads it and copies it to the editor.
        /// </summary>
        bool B851 = false;
        /// <summary>
        /// Sets the window to full height first, then runs Init while the form is still being
        /// loaded and before it is shown.
        /// </summary>
        private void TabProdDetailWindow_Load(object sender, EventArgs e) {
            AppData.SetFullHeight(this);
            Init();
        }

        public void Init() {
            try {
                // The flag stays raised for the whole setup and the finally block lowers it, even
                // when a step throws.
                isBindings = true;
                // Paired with ResumeLayout(true) in finally, so layout happens once after all the
                // controls are inserted.
                this.SuspendLayout();

                // Always opens on the first detail tab, even when Init is called again.
                DetailTabs.SelectedIndex = 0;

                // Must come before MakeContentTabControls, which reads B851 to choose the site
                // tree and pass it to the editor.
                B851 = AppData.User.Malls.Any(o => o.Code == "B851");

                // 해당 고객사일 경우 지방배송비로 보이게 처리
                if (AppData.User.MelbenoCustom) {
                    etcLabel.Text = "지방배송비";
                    etcLabel.Width = 60;
                }

                // Shares one helper across the panels. tabProdOpt1 takes it through its _m field
                // instead of m.
                tabProdInfo1.m = m;
                tabProdPcertInfo1.m = m;
                tabProdCatalog1.m = m;
                tabProdCate1.m = m;
                tabProdOpt1._m = m;

                // With MouseWheelEdit off, turning the wheel over an editor scrolls the panel and
                // does not change the value.
                c1InputPanel1.MouseWheelEdit = false;
                c1InputPanel2.MouseWheelEdit = false;

                c1InputPanel1.SmoothScrolling = true;
                c1InputPanel2.SmoothScrolling = true;

                // Order matters here: the hosted controls, the two site trees, and then the
                // content and option tabs that configure those trees.
                SetLanguageCombobox();
                SetExprMonthCombobox();
                // The slave, image and plus default info controls are built inside callbacks
                // passed to InvokeAsync, not inline.
                MakeSlaveControls();
                MakeImageControls();

                MakePlusDefaultInfoControls();

                // Both trees are created here, before the methods that set them up. If an earlier
                // step throws, the catch skips this and everything after it.
                tabProdSiteId1 = new TreeSiteId();
                tabProdSiteId_option = new TreeSiteId();

                MakeContentTabControls();
                MakeOptTabControls();
                MakeGlobalTabControls();

                // The finally block still runs after this return.
                return;
            } catch {
            } finally {
                isBindings = false;
                AppData.SetCursorBusy(false);

                // Passing true runs the layout that was held back at once.
                this.ResumeLayout(true);
            }
        }

        /// <summary>
        /// 폼이 Show 될때 발생
        /// </summary>
        private void TabProdDetailWindow_Shown(object sender, EventArgs e) {
            // Runs after the form is first shown, so it loads the code stored by SetMode; that
            // code may be "".
            LoadDataAsync(CurrentCode);
        }

        /// <summary>
        /// Only beldaroCustom users get a site tree on the option tab. For everyone else the tree
        /// panel of splitContainer1 is collapsed.
        /// </summary>
        private void MakeOptTabControls() {
            // 내 몰 옵션 관리분 추가하기
            if (AppData.User.beldaroCustom) {
                // 사이트별 컨트롤러 추가하기
                tabProdSiteId_option.Dock = DockStyle.Fill;
                tabProdSiteId_option.Name = "tabProdSiteId_option";
                tabProdSiteId_option.treeViewType = TreeViewType.OptSlave;
                tabProdSiteId_option.SetInit();
                tabProdSiteId_option.RefreshData();
                tabProdSiteId_option.SelectionChanging += tabProdSiteId_option_SelectionChanging;
                tabProdSiteId_option.SelectionChanged += tabProdSiteId_option_SelectionChanged;
                tabProdSiteId_option.AfterDataChange += tabProdSiteId_option_AfterDataChange;
                // Calls the data-change handler once by hand with null sender and null args, to
                // sync the initial state. The handler must accept null arguments.
                tabProdSiteId_option_AfterDataChange(null, null);

                // false means expand the tree panel and add this tree to contentPanel.
                addSiteTree(tabProdSiteId_option, false);
            } else {
                // true collapses the panel and adds nothing, so passing null is allowed here.
                addSiteTree(null, true);
            }
        }
        /// <summary>
        /// The parameter hides the field of the same name. Passing true collapses Panel1 and adds
        /// nothing; passing false expands Panel1 and adds the given control to contentPanel.
        /// </summary>
        public void addSiteTree(Control tabProdSiteId1, bool showTree) {
            splitContainer1.Panel1Collapsed = showTree;

            if (!showTree) contentPanel.Controls.Add(tabProdSiteId1);
        }

        
        
        /// <summary>
        /// Sets the HTML editor's content mode, image hosting, FTP link and site tree. The first
        /// matching rule decides the content mode: the three listed member IDs, then insert mode,
        /// then the FckUsed INI setting.
        /// </summary>
        private void MakeContentTabControls() {
            if (AppData.User.MemberID == "sampleuser1" || AppData.User.MemberID == "sampleuser2" || AppData.User.MemberID == "sampleuser3") {
                // For these member IDs this wins over insert mode and the INI setting.
                fckEditorControl1.setDefaultContentType(false);
            } else if (isInsertMode) {
                // In insert mode the editor always starts with true, whatever the INI says.
                fckEditorControl1.InitcontentType(true);
            } else {
                // The FckUsed setting defaults to true. If Convert.ToBoolean cannot convert the
                // stored value it throws, and Init's catch then skips all later setup.
                fckEditorControl1.InitcontentType(Convert.ToBoolean(EMPLicense.INI.ReadIni("FckUsed", true)));
            }

            fckEditorControl1.ImageHostingAuto = AppData.ConfigRow.ImageHostingAuto;
            fckEditorControl1.ImageHostingID = AppData.ConfigRow.ImageHostingID;
            fckEditorControl1.ImageHostingPass = AppData.ConfigRow.ImageHostingPass;

            // The upload button shows only when auto hosting is on and both the ID and the
            // password are non-empty. Example: auto on with an empty password gives a hidden
            // button.
            if (fckEditorControl1.ImageHostingAuto && !String.IsNullOrEmpty(fckEditorControl1.ImageHostingID) && !String.IsNullOrEmpty(fckEditorControl1.ImageHostingPass)) {
                fckEditorControl1.setImageUploadButtonVisibility(Visibility.Visible);
            } else {
                fckEditorControl1.setImageUploadButtonVisibility(Visibility.Hidden);
            }

            // With m0027 or m0028 the shared FTP window is created now, and that also fills
            // IHTExAccList. Without either, the account list is cleared.
            if (AppData.CheckEAS("m0027") || AppData.CheckEAS("m0028")) {
                GetFTPMNG();
            } else {
                fckEditorControl1.IHTExAccList = null;
            }
            // Set in every case, so the editor can get the FTP window later on demand.
            fckEditorControl1.GetFTPForm = GetFTPMNG;
            fckEditorControl1._contentType = TypeOfContentField.Sell;
            fckEditorControl1.CurSiteIdData = new SiteIdData();
            fckEditorControl1.B851 = B851;

            // A site tree is added when the user has m0020 or a B851 mall. m0020 chooses
            // ContentSlave. A user with B851 but no m0020 gets ContentSlave2.
            if (AppData.CheckEAS("m0020") || B851) {
                // 사이트별 컨트롤러 추가하기
                tabProdSiteId1.Dock = DockStyle.Fill;
                tabProdSiteId1.Name = "tabProdSiteId1";
                tabProdSiteId1.treeViewType = AppData.CheckEAS("m0020") ? TreeViewType.ContentSlave : TreeViewType.ContentSlave2;
                tabProdSiteId1.SetInit();
                tabProdSiteId1.RefreshData();
                tabProdSiteId1.SelectionChanging += tabProdSiteId1_SelectionChanging;
                tabProdSiteId1.SelectionChanged += tabProdSiteId1_SelectionChanged;
                tabProdSiteId1.AfterDataChange += tabProdSiteId1_AfterDataChange;
                // Syncs the initial state once by hand, as in MakeOptTabControls; the handler gets
                // null arguments.
                tabProdSiteId1_AfterDataChange(null, null);

                fckEditorControl1.addSiteTree(tabProdSiteId1, false);
            } else {
                // No tree: the editor is told to hide its tree area, and null is passed.
                fckEditorControl1.addSiteTree(null, true);
            }
        }

        /// <summary>
        /// FTP 관리창 가져오기
        /// </summary>
        /// <returns></returns>
        public EMPFTPClient.FTPClientForm GetFTPMNG() {
            if (Program.FTPMNG == null || (Program.FTPMNG != null && Program.FTPMNG.IsDisposed))
                Program.FTPMNG = new EMPFTPClient.FTPClientForm((AppData.CheckEAS("m0027")) ? EMPFTPClient.IHTVersionType.Export : EMPFTPClient.IHTVersionType.Import, AppData.ShowConfigDialogForIHTEX);

            Program.FTPMNG.AccList = AppData.User.IHTEXes;
            // Rebinds on every call, including when the window already exists, so the HTML goes to
            // the calling window's editor.
            Program.FTPMNG.InsertHTMLAction = new Action<string>(fckEditorControl1.MakeAndInsert);
            fckEditorControl1.IHTExAccList = AppData.User.IHTEXes;
            return Program.FTPMNG;
        }


        /// <summary>
        /// Puts the image panel, 980 by 270, just below ImgHeader. Errors inside the callback are
        /// swallowed, so a failure leaves imgTab without a host.
        /// </summary>
        private void MakeImageControls() {
            this.InvokeAsync((c) => {
                try {
                    imgTab = new TabProdImages();
                    InputControlHost imgTool = new InputControlHost(imgTab);
                    imgTool.Name = "imgTool";
                    imgTool.HorizontalAlign = InputContentAlignment.MiddleLeft;
                    imgTool.VerticalAlign = InputContentAlignment.MiddleLeft;
                    imgTool.Width = 980;
                    imgTool.Height = 270;
                    // The position depends on ImgHeader already being in c1InputPanel1.Items, so
                    // InitializeComponent must run first.
                    c1InputPanel1.Items.Insert(c1InputPanel1.Items.IndexOf(ImgHeader) + 1, imgTool);
                } catch {
                }
            });
        }

        /// <summary>
        /// Builds the slave panel with the shared m helper and puts its host just below
        /// SlaveHeader. This callback has no try/catch of its own.
        /// </summary>
        private void MakeSlaveControls() {
            this.InvokeAsync((c) => {
                this.tabProdSlave1 = new EMP.Common.Detail.TabProdSlave();
                // Gives the slave panel the same helper the other panels use, not a new
                // connection.
                this.tabProdSlave1.m = this.m;

                this.slaveTool = new C1.Win.C1InputPanel.InputControlHost(this.tabProdSlave1);

                this.slaveTool.VisibleChanged += slaveTool_VisibleChanged;
                this.slaveTool.Name = "slaveTool";
                this.slaveTool.HorizontalAlign = InputContentAlignment.MiddleLeft;
                this.slaveTool.VerticalAlign = InputContentAlignment.MiddleLeft;
                this.slaveTool.Width = 980;
                this.slaveTool.Height = 270;
                c1InputPanel1.Items.Insert(c1InputPanel1.Items.IndexOf(SlaveHeader) + 1, this.slaveTool);
            });
        }

        /// <summary>
        /// Builds the plus default info panel, 980 by 190, and puts it just below
        /// PlusDefaultInfoHeader.
        /// </summary>
        private void MakePlusDefaultInfoControls() {
            this.InvokeAsync((c) => {
                this.PlusDefaultInfo = new TabProdPlusDefaultInfo();
                C1.Win.C1InputPanel.InputControlHost PlusDefaultInfoTool = new C1.Win.C1InputPanel.InputControlHost(this.PlusDefaultInfo);
                PlusDefaultInfoTool.HorizontalAlign = InputContentAlignment.MiddleLeft;
                PlusDefaultInfoTool.VerticalAlign = InputContentAlignment.MiddleLeft;
                PlusDefaultInfoTool.Name = "PlusDefaultInfoTool";
                PlusDefaultInfoTool.Width = 980;
                PlusDefaultInfoTool.Height = 190;
                c1InputPanel1.Items.Insert(c1InputPanel1.Items.IndexOf(PlusDefaultInfoHeader) + 1, PlusDefaultInfoTool);
            });
        }

        

        #endregion

        #region 컨트롤

        /// <summary>
        /// Fields for the designer-made controls. InitializeComponent fills them, and the
        /// constructor calls it before any other code uses them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private C1.Win.C1Ribbon.C1Ribbon c1Ribbon1;
        private C1.Win.C1Ribbon.RibbonApplicationMenu ribbonApplicationMenu1;
        private C1.Win.C1Ribbon.RibbonConfigToolBar ribbonConfigToolBar1;
        private C1.Win.C1Ribbon.RibbonQat ribbonQat1;
        private C1.Win.C1Ribbon.RibbonTab ribbonTab1;
        private C1.Win.C1Ribbon.RibbonButton SaveBT;
        private C1.Win.C1Ribbon.RibbonButton CopyBT;
        private C1.Win.C1Ribbon.RibbonButton DeleteBT;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator1;
        private C1.Win.C1SuperTooltip.C1SuperTooltip c1SuperTooltip1;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup2;
        private C1.Win.C1Ribbon.RibbonButton PrevProd;
        private C1.Win.C1Ribbon.RibbonButton NextProd;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup3;
        private C1.Win.C1Ribbon.RibbonButton CloseBT;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton1;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton2;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator2;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton3;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton4;
        private C1.Win.C1Ribbon.C1StatusBar c1StatusBar1;
        private C1.Win.C1Ribbon.RibbonProgressBar LoadingProgress;
        private C1.Win.C1Ribbon.RibbonLabel LoadingLabel;
        private C1.Win.C1Win7Pack.C1TaskDialog c1TaskDialog1;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator3;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup4;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup5;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup1;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator4;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton5;
        private C1.Win.C1Command.C1DockingTabPage siilTab;
        private EMP.VelnoVel.Detail.Panels.TabProdInfo tabProdInfo1;
        private C1.Win.C1Command.C1DockingTabPage pcertinfoTab;
        private EMP.Common.Detail.TabProdPcertInfo tabProdPcertInfo1;
        private C1.Win.C1Command.C1DockingTabPage catalogTab;
        private EMP.VelnoVel.Detail.TabProdCatalog tabProdCatalog1;
        private C1.Win.C1Command.C1DockingTabPage htmlTab;
        /// <summary>
        /// Set up by MakeContentTabControls and fed to GetFTPMNG, which binds its MakeAndInsert as
        /// the FTP insert action.
        /// </summary>
        private FCKEditor.FCKEditorControl fckEditorControl1;
        private C1.Win.C1Command.C1DockingTabPage optPlusTab;
        private EMP.Common.Detail.TabProdOptPlus tabProdOptPlus1;
        private C1.Win.C1Command.C1DockingTabPage optTab;
        private C1.Win.C1Command.C1DockingTabPage cateTab;
        private EMP.Common.Detail.TabProdCate tabProdCate1;
        private C1.Win.C1Command.C1DockingTabPage defaultProdTab;
        private C1.Win.C1Command.C1DockingTab c1DockingTab1;
        private C1.Win.C1Command.C1DockingTabPage defaultKorTab;
        private C1.Win.C1InputPanel.C1InputPanel c1InputPanel1;
        private C1.Win.C1InputPanel.InputGroupHeader inputGroupHeader2;
        private C1.Win.C1InputPanel.InputLabel inputLabel15;
        private C1.Win.C1InputPanel.InputComboBox languageInName;
        private C1.Win.C1InputPanel.InputOption inputOption14;
        private C1.Win.C1InputPanel.InputOption inputOption15;
        private BeatTextBoxHost name;
        private C1.Win.C1InputPanel.InputButton inputButton1;
        private C1.Win.C1InputPanel.InputButton allbt_name3;
        private C1.Win.C1InputPanel.InputLabel nameByteChk;
        private C1.Win.C1InputPanel.InputLabel nameLabel_1;
        private C1.Win.C1InputPanel.InputComboBox languageInName_1;
        private C1.Win.C1InputPanel.InputOption inputOption18;
        private C1.Win.C1InputPanel.InputOption inputOption19;
        private BeatTextBoxHost name_1;
        private C1.Win.C1InputPanel.InputButton minusNameButton_1;
        private C1.Win.C1InputPanel.InputLabel name_1ByteChk;
        private C1.Win.C1InputPanel.InputLabel nameLabel_2;
        private C1.Win.C1InputPanel.InputComboBox languageInName_2;
        private C1.Win.C1InputPanel.InputOption inputOption20;
        private C1.Win.C1InputPanel.InputOption inputOption21;
        private BeatTextBoxHost name_2;
        private C1.Win.C1InputPanel.InputButton minusNameButton_2;
        private C1.Win.C1InputPanel.InputLabel name_2ByteChk;
        private C1.Win.C1InputPanel.InputLabel nameLabel_3;
        private C1.Win.C1InputPanel.InputComboBox languageInName_3;
        private C1.Win.C1InputPanel.InputOption inputOption22;
        private C1.Win.C1InputPanel.InputOption inputOption23;
        private BeatTextBoxHost name_3;
        private C1.Win.C1InputPanel.InputButton minusNameButton_3;
        private C1.Win.C1InputPanel.InputLabel name_3ByteChk;
        private C1.Win.C1InputPanel.InputLabel inputLabel5;
        private BeatTextBoxHost name_short;
        private C1.Win.C1InputPanel.InputLabel name_shortByteChk;
        private C1.Win.C1InputPanel.InputLabel inputLabel13;
        private C1.Win.C1InputPanel.InputLabel inputLabel23;
        private BeatTextBoxHost model;
        private C1.Win.C1InputPanel.InputLabel inputLabel3;
        private BeatTextBoxHost brand;
        private C1.Win.C1InputPanel.InputLabel inputLabel17;
        private C1.Win.C1InputPanel.InputComboBox madein_type;
        private C1.Win.C1InputPanel.InputOption inputOption10;
        private C1.Win.C1InputPanel.InputOption inputOption11;
        private C1.Win.C1InputPanel.InputOption inputOption12;
        private C1.Win.C1InputPanel.InputComboBox madein_type1;
        private C1.Win.C1InputPanel.InputOption inputOption8;
        private C1.Win.C1InputPanel.InputOption inputOption9;
        private C1.Win.C1InputPanel.InputComboBox madein_type2;
        private C1.Win.C1InputPanel.InputOption inputOption6;
        private C1.Win.C1InputPanel.InputOption inputOption7;
        private BeatTextBoxHost madein_text;
        private C1.Win.C1InputPanel.InputLabel inputLabel19;
        private C1.Win.C1InputPanel.InputDatePicker made_date;
        private C1.Win.C1InputPanel.InputLabel inputLabel18;
        private C1.Win.C1InputPanel.InputComboBox expr_month;
        private C1.Win.C1InputPanel.InputDatePicker expr_date;
        private C1.Win.C1InputPanel.InputLabel inputLabel21;
        private BeatTextBoxHost maker;
        private C1.Win.C1InputPanel.InputLabel inputLabel20;
        private C1.Win.C1InputPanel.InputComboBox tax;
        private C1.Win.C1InputPanel.InputOption inputOption4;
        private C1.Win.C1InputPanel.InputOption inputOption5;
        private C1.Win.C1InputPanel.InputLabel inputLabel11;
        private C1.Win.C1InputPanel.InputComboBox customer;
        private C1.Win.C1InputPanel.InputLabel inputLabel25;
        private BeatTextBoxHost name2;
        private C1.Win.C1InputPanel.InputLabel name2ByteChk;
        private C1.Win.C1InputPanel.InputLabel inputLabel9;
        private C1.Win.C1InputPanel.InputComboBox languageInKeyword;
        private C1.Win.C1InputPanel.InputOption inputOption16;
        private C1.Win.C1InputPanel.InputOption inputOption17;
        private BeatTextBoxHost keyword1;
        private BeatTextBoxHost keyword2;
        private BeatTextBoxHost keyword3;
        private BeatTextBoxHost keyword4;
        private BeatTextBoxHost keyword5;
        private C1.Win.C1InputPanel.InputButton inputButton2;
        private C1.Win.C1InputPanel.InputLabel keywordLabel_1;
        private C1.Win.C1InputPanel.InputComboBox languageInKeyword_1;
        private C1.Win.C1InputPanel.InputOption inputOption28;
        private C1.Win.C1InputPanel.InputOption inputOption29;
        private BeatTextBoxHost keyword1_1;
        private BeatTextBoxHost keyword2_1;
        private BeatTextBoxHost keyword3_1;
        private BeatTextBoxHost keyword4_1;
        private BeatTextBoxHost keyword5_1;
        private C1.Win.C1InputPanel.InputButton minusKeywordButton_1;
        private C1.Win.C1InputPanel.InputLabel keywordLabel_2;
        private C1.Win.C1InputPanel.InputComboBox languageInKeyword_2;
        private C1.Win.C1InputPanel.InputOption inputOption26;
        private C1.Win.C1InputPanel.InputOption inputOption27;
        private BeatTextBoxHost keyword1_2;
        private BeatTextBoxHost keyword2_2;
        private BeatTextBoxHost keyword3_2;
        private BeatTextBoxHost keyword4_2;
        private BeatTextBoxHost keyword5_2;
        private C1.Win.C1InputPanel.InputButton minusKeywordButton_2;
        private C1.Win.C1InputPanel.InputLabel keywordLabel_3;
        private C1.Win.C1InputPanel.InputComboBox languageInKeyword_3;
        private C1.Win.C1InputPanel.InputOption inputOption24;
        private C1.Win.C1InputPanel.InputOption inputOption25;
        private BeatTextBoxHost keyword1_3;
        private BeatTextBoxHost keyword2_3;
        private BeatTextBoxHost keyword3_3;
        private BeatTextBoxHost keyword4_3;
        private BeatTextBoxHost keyword5_3;
        private C1.Win.C1InputPanel.InputButton minusKeywordButton_3;
        private C1.Win.C1InputPanel.InputLabel inputLabel16;
        private BeatTextBoxHost bonus;
        private C1.Win.C1InputPanel.InputLabel bonusByteChk;
        private C1.Win.C1InputPanel.InputGroupHeader inputGroupHeader1;
        private C1.Win.C1InputPanel.InputLabel inputLabel1;
        private C1.Win.C1InputPanel.InputNumericBox sprice;
        private C1.Win.C1InputPanel.InputButton allbt_site_sprice;
        private C1.Win.C1InputPanel.InputLabel inputLabel7;
        private C1.Win.C1InputPanel.InputNumericBox nprice;
        private C1.Win.C1InputPanel.InputLabel inputLabel6;
        private C1.Win.C1InputPanel.InputNumericBox wprice1;
        private C1.Win.C1InputPanel.InputLabel stock1;
        private C1.Win.C1InputPanel.InputNumericBox stock;
        private C1.Win.C1InputPanel.InputButton allbt_site_stock;
        private C1.Win.C1InputPanel.InputLabel inputLabel4;
        private C1.Win.C1InputPanel.InputNumericBox wprice2;
        private C1.Win.C1InputPanel.InputLabel inputLabel8;
        private C1.Win.C1InputPanel.InputComboBox deliv;
        private C1.Win.C1InputPanel.InputOption inputOption1;
        private C1.Win.C1InputPanel.InputOption inputOption2;
        private C1.Win.C1InputPanel.InputOption inputOption3;
        private C1.Win.C1InputPanel.InputOption inputOption13;
        private C1.Win.C1InputPanel.InputButton allbt_deliv2;
        private C1.Win.C1InputPanel.InputLabel inputLabel2;
        private C1.Win.C1InputPanel.InputNumericBox deliv_fee;
        private C1.Win.C1InputPanel.InputButton allbt_deliv_fee2;
        /// <summary>
        /// Anchor in c1InputPanel1 for the slave control, which goes in at the index right after
        /// this header.
        /// </summary>
        private C1.Win.C1InputPanel.InputGroupHeader SlaveHeader;
        /// <summary>
        /// Anchor for the image control inserted by MakeImageControls.
        /// </summary>
        private C1.Win.C1InputPanel.InputGroupHeader ImgHeader;
        private C1.Win.C1InputPanel.C1InputPanel c1InputPanel2;
        private C1.Win.C1InputPanel.InputGroupHeader inputGroupHeader3;
        private C1.Win.C1InputPanel.InputLabel inputLabel12;
        private C1.Win.C1InputPanel.InputCheckBox ProdCodeCheckBox;
        private BeatTextBoxHost code;
        private C1.Win.C1InputPanel.InputButton masterCodeChk;
        private C1.Win.C1InputPanel.InputLabel codeByteChk;
        private C1.Win.C1InputPanel.InputLabel inputLabel24;
        private BeatTextBoxHost tidNm;
        private C1.Win.C1InputPanel.InputButton myCateAdd;
        /// <summary>
        /// Init resets it to the first tab each time it runs.
        /// </summary>
        private C1.Win.C1Command.C1DockingTab DetailTabs;
        private C1.Win.C1InputPanel.InputLabel inputLabel22;
        private BeatTextBoxHost inputTextBox2;
        private C1.Win.C1InputPanel.InputLabel inputLabel26;
        private BeatTextBoxHost inputTextBox3;
        private C1.Win.C1InputPanel.InputLabel inputLabel27;
        private C1.Win.C1InputPanel.InputLabel inputLabel28;
        private BeatTextBoxHost inputTextBox4;
        private C1.Win.C1InputPanel.InputLabel inputLabel29;
        private BeatTextBoxHost inputTextBox7;
        private BeatTextBoxHost inputTextBox8;
        private BeatTextBoxHost inputTextBox9;
        private C1.Win.C1InputPanel.InputLabel inputLabel30;
        private C1.Win.C1InputPanel.InputLabel inputLabel33;
        private BeatTextBoxHost inputTextBox10;
        private C1.Win.C1InputPanel.InputLabel inputLabel35;
        private C1.Win.C1InputPanel.InputLabel inputLabel36;
        private BeatTextBoxHost inputTextBox11;
        private C1.Win.C1InputPanel.InputLabel inputLabel37;
        private C1.Win.C1Command.C1DockingTab c1DockingTab2;
        private C1.Win.C1Command.C1DockingTabPage optPlusKorTab;
        private C1.Win.C1InputPanel.InputLabel inputLabel10;
        private BeatTextBoxHost sku_code;
        private C1.Win.C1InputPanel.InputButton skuCodeChk;
        private C1.Win.C1InputPanel.InputLabel inputLabel14;
        private C1.Win.C1InputPanel.InputComboBox sic_type;
        private C1.Win.C1InputPanel.InputOption jan;
        private C1.Win.C1InputPanel.InputOption kan;
        private C1.Win.C1InputPanel.InputOption isbn;
        private C1.Win.C1InputPanel.InputOption upc;
        private C1.Win.C1InputPanel.InputOption ean;
        private C1.Win.C1InputPanel.InputOption hs;
        private BeatTextBoxHost sic;
        private C1.Win.C1InputPanel.InputButton sicChk;
        private C1.Win.C1InputPanel.InputLabel inputLabel31;
        private C1.Win.C1InputPanel.InputNumericBox stock_real;
        private C1.Win.C1InputPanel.InputLabel inputLabel32;
        private C1.Win.C1InputPanel.InputNumericBox stock_safe;
        private C1.Win.C1InputPanel.InputGroupHeader ImgTagHeader;
        private BeatTextBoxHost imgtag;
        /// <summary>
        /// Anchor for the plus default info control inserted by MakePlusDefaultInfoControls.
        /// </summary>
        private C1.Win.C1InputPanel.InputGroupHeader PlusDefaultInfoHeader;
        private C1.Win.C1InputPanel.InputLabel leaders_lb1;
        private C1.Win.C1InputPanel.InputComboBox leaders_state;
        private C1.Win.C1InputPanel.InputOption 대기;
        private C1.Win.C1InputPanel.InputOption 정상;
        private C1.Win.C1InputPanel.InputOption 수정;
        private C1.Win.C1InputPanel.InputOption 품절;
        private C1.Win.C1InputPanel.InputLabel leaders_lb2;
        private C1.Win.C1InputPanel.InputNumericBox leaders_price;
        private C1.Win.C1InputPanel.InputHtmlLabel inputHtmlLabel1;
        /// <summary>
        /// Init changes its text and width for MelbenoCustom users.
        /// </summary>
        private C1.Win.C1InputPanel.InputLabel etcLabel;
        private BeatTextBoxHost etc;
        /// <summary>
        /// addSiteTree collapses or expands its Panel1.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Gets the insert flag from the isInsertMode setter and the shared helper through its _m
        /// field in Init.
        /// </summary>
        private EMP.VelnoVel.Detail.Panels.TabProdOpt tabProdOpt1;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// addSiteTree adds the option site tree to this panel when the tree is shown.
        /// </summary>
        private System.Windows.Forms.Panel contentPanel;
        private C1.Win.C1Input.C1Button c1Button1;

        #endregion

    }



}
