using System.Drawing;
using System.Windows.Forms;
namespace EMP.TOrder
{
    public partial class TabOrderGrid
    {
        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EMP.TOrder.TabOrderGrid));
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabMaster = new C1.Win.C1Command.C1DockingTab();
            this.tab1 = new C1.Win.C1Command.C1DockingTabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.grid = new EMP.BeatGrid();
            this.panel2 = new System.Windows.Forms.Panel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.BTNext = new System.Windows.Forms.ToolStripButton();
            this.LBTotal = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.LBNow = new System.Windows.Forms.ToolStripComboBox();
            this.BTPrev = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.LBPerPage = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.SelectAllBT = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.btSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            this.btExcelDown = new System.Windows.Forms.ToolStripButton();
            this.btPrint = new System.Windows.Forms.ToolStripButton();
            this.btDH2 = new System.Windows.Forms.ToolStripButton();
            this.btHanjin2 = new System.Windows.Forms.ToolStripButton();
            this.btEpost2 = new System.Windows.Forms.ToolStripButton();
            this.btHLC2 = new System.Windows.Forms.ToolStripButton();
            this.btLogen2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.btDH = new System.Windows.Forms.ToolStripMenuItem();
            this.btHanjin = new System.Windows.Forms.ToolStripMenuItem();
            this.btEpost = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            this.btHLC = new System.Windows.Forms.ToolStripMenuItem();
            this.btLogen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.btExcelUp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAldalixPrint = new System.Windows.Forms.ToolStripButton();
            this.btnAldalixReceive = new System.Windows.Forms.ToolStripButton();
            this.btTalk = new System.Windows.Forms.ToolStripButton();
            this.btSMS = new System.Windows.Forms.ToolStripButton();
            this.btGrouping = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.상품명변경toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.공급가매칭toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.브랜드단어toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.주문마스터매칭ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.커스텀정리toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.커스텀정리2toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.BTOrderMatchList = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.화이트리스트관리ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.블랙리스트관리ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.도서산간지역관리ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.바코드조회ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.qxpress라벨출력관리ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.OrderDetailViewBT = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.CopyOrderBT = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyOrderEditBT = new System.Windows.Forms.ToolStripMenuItem();
            this.OrderSplitOnlyCT = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.StateChangeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem24 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
            this.IntantSendBT = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ProductURLView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.exchangeOrderBT = new System.Windows.Forms.ToolStripMenuItem();
            this.toExchangeOrderBT = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.SmartRuleAddBT = new System.Windows.Forms.ToolStripMenuItem();
            this.stockMatchBT = new System.Windows.Forms.ToolStripMenuItem();
            this.erpStateBT1 = new System.Windows.Forms.ToolStripMenuItem();
            this.erpStateBT2 = new System.Windows.Forms.ToolStripMenuItem();
            this.wmsStatusBT = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.WpriceRuleAddBT = new System.Windows.Forms.ToolStripMenuItem();
            this.WpriceRuleAddBT2 = new System.Windows.Forms.ToolStripMenuItem();
            this.WhiteRuleAddBT = new System.Windows.Forms.ToolStripMenuItem();
            this.BlackRuleAddBT = new System.Windows.Forms.ToolStripMenuItem();
            this.OutskirtsRuleAddBT = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.SenderMultiBT = new System.Windows.Forms.ToolStripMenuItem();
            this.SenderMultiLast = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.SenderMultiAll = new System.Windows.Forms.ToolStripMenuItem();
            this.DelivMethodBT = new System.Windows.Forms.ToolStripMenuItem();
            this.무료배송ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.선결제ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.착불ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.조건부배송ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.방문수령ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.퀵배송ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.일반배송ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.기타ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OrderTrackingBT = new System.Windows.Forms.ToolStripMenuItem();
            this.rePrintDeliv = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.OrderSMSBT = new System.Windows.Forms.ToolStripMenuItem();
            this.OrderATalkBT = new System.Windows.Forms.ToolStripMenuItem();
            this.OrderCustomerCh = new System.Windows.Forms.ToolStripMenuItem();
            this.OrderRemitDateCh = new System.Windows.Forms.ToolStripMenuItem();
            this.OrderDelivDateCh = new System.Windows.Forms.ToolStripMenuItem();
            this.OrderOutShippingDateCh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.OpenOrderCS = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenOrderTelCS = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenNewMulti = new System.Windows.Forms.ToolStripMenuItem();
            this.NewWindowPKs = new System.Windows.Forms.TextBox();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabMaster)).BeginInit();
            this.tabMaster.SuspendLayout();
            this.tab1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.gridContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.tabMaster);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1242, 500);
            this.panel1.TabIndex = 9;
            // 
            // tabMaster
            // 
            this.tabMaster.AcceptsCtrlTab = false;
            this.tabMaster.Animate = false;
            this.tabMaster.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabMaster.Controls.Add(this.tab1);
            this.tabMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMaster.KeepClosedPages = false;
            this.tabMaster.Location = new System.Drawing.Point(0, 0);
            this.tabMaster.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.tabMaster.Name = "tabMaster";
            this.tabMaster.SelectedIndex = 3;
            this.tabMaster.SelectedTabBold = true;
            this.tabMaster.Size = new System.Drawing.Size(1242, 500);
            this.tabMaster.TabAreaSpacing = 1;
            this.tabMaster.TabIndex = 10;
            this.tabMaster.TabsSpacing = 5;
            this.tabMaster.TabStyle = C1.Win.C1Command.TabStyleEnum.ExplorerBarStyle;
            this.tabMaster.VisualStyle = C1.Win.C1Command.VisualStyle.Office2013;
            this.tabMaster.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2013;
            // 
            // tab1
            // 
            this.tab1.Controls.Add(this.panel3);
            this.tab1.Controls.Add(this.panel2);
            this.tab1.Controls.Add(this.toolStrip2);
            this.tab1.ImageIndex = 1;
            this.tab1.Location = new System.Drawing.Point(1, 24);
            this.tab1.Name = "tab1";
            this.tab1.Size = new System.Drawing.Size(1240, 475);
            this.tab1.TabBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.tab1.TabBackColorSelected = System.Drawing.Color.White;
            this.tab1.TabIndex = 0;
            this.tab1.Tag = "마스터상품";
            this.tab1.Text = "전체주문";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Window;
            this.panel3.Controls.Add(this.grid);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 28);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1240, 447);
            this.panel3.TabIndex = 14;
            // 
            // grid
            // 
            this.grid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grid.BackColor = System.Drawing.Color.Transparent;
            this.grid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.grid.DropMode = C1.Win.C1FlexGrid.DropModeEnum.Manual;
            this.grid.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)((((((C1.Win.C1FlexGrid.EditFlags.AutoSearch | C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick)
                        | C1.Win.C1FlexGrid.EditFlags.MultiCheck)
                        | C1.Win.C1FlexGrid.EditFlags.UseMouseWheel)
                        | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys)
                        | C1.Win.C1FlexGrid.EditFlags.EditOnRequest)));
            this.grid.Font = new System.Drawing.Font("굴림", 9F);
            this.grid.ForeColor = System.Drawing.Color.Black;
            this.grid.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.PrimaryKeyFieldName = null;
            this.grid.Rows.Count = 1;
            this.grid.Rows.DefaultSize = 20;
            this.grid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grid.Size = new System.Drawing.Size(1240, 447);
            this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
            this.grid.TabIndex = 13;
            this.grid.Tag = "";
            this.grid.visited = ((System.Collections.Generic.Dictionary<string, System.Collections.Queue>)(resources.GetObject("grid.visited")));
            this.grid.OnMouseWheelWithAlt += new BeatGrid.OnBeatGridMouseWheelHandler(this.grid_OnMouseWheelWithAlt);
            this.grid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.grid_AfterSelChange);
            this.grid.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_LeaveEdit);
            this.grid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.grid_ValidateEdit);
            this.grid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.grid_OwnerDrawCell);
            this.grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_KeyDown);
            this.grid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grid_MouseClick);
            this.grid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDoubleClick);
            this.grid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grid_SelectData);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Black;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 27);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1240, 1);
            this.panel2.TabIndex = 12;
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.toolStrip2.Font = new System.Drawing.Font("돋움", 9F);
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BTNext,
            this.LBTotal,
            this.toolStripLabel4,
            this.LBNow,
            this.BTPrev,
            this.toolStripSeparator7,
            this.LBPerPage,
            this.toolStripLabel5,
            this.SelectAllBT,
            this.toolStripButton9,
            this.toolStripSeparator8,
            this.btSave,
            this.toolStripButton10,
            this.toolStripSeparator26,
            this.btExcelDown,
            this.btPrint,
            this.btDH2,
            this.btHanjin2,
            this.btEpost2,
            this.btHLC2,
            this.btLogen2,
            this.toolStripDropDownButton1,
            this.toolStripSeparator10,
            this.btExcelUp,
            this.toolStripSeparator12,
            this.btnAldalixPrint,
            this.btnAldalixReceive,
            this.btTalk,
            this.btSMS,
            this.btGrouping,
            this.toolStripSeparator15,
            this.toolStripDropDownButton2});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(1240, 27);
            this.toolStrip2.TabIndex = 11;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // BTNext
            // 
            this.BTNext.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.BTNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BTNext.Image = global::EMP.Properties.Resources.화살표_라이트;
            this.BTNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BTNext.Name = "BTNext";
            this.BTNext.Size = new System.Drawing.Size(24, 24);
            this.BTNext.Text = "다음";
            this.BTNext.ToolTipText = "다음페이지\r\n\r\nALT + → 또는\r\nALT + ↓ 또는\r\nALT + 휠스크롤\r\n";
            this.BTNext.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // LBTotal
            // 
            this.LBTotal.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.LBTotal.Name = "LBTotal";
            this.LBTotal.Size = new System.Drawing.Size(11, 24);
            this.LBTotal.Text = "1";
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(11, 24);
            this.toolStripLabel4.Text = "/";
            // 
            // LBNow
            // 
            this.LBNow.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.LBNow.AutoSize = false;
            this.LBNow.DropDownWidth = 50;
            this.LBNow.MaxDropDownItems = 10;
            this.LBNow.Name = "LBNow";
            this.LBNow.Size = new System.Drawing.Size(55, 27);
            this.LBNow.Text = "1";
            this.LBNow.SelectedIndexChanged += new System.EventHandler(this.LBNow_Leave);
            this.LBNow.Leave += new System.EventHandler(this.LBNow_Leave);
            this.LBNow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LBNow_KeyDown);
            // 
            // BTPrev
            // 
            this.BTPrev.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.BTPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BTPrev.Image = global::EMP.Properties.Resources.화살표_레프트;
            this.BTPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BTPrev.Name = "BTPrev";
            this.BTPrev.Size = new System.Drawing.Size(24, 24);
            this.BTPrev.Text = "이전";
            this.BTPrev.ToolTipText = "이전페이지\r\n\r\nALT + ← 또는 \r\nALT + ↑또는\r\nALT + 휠스크롤";
            this.BTPrev.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 27);
            // 
            // LBPerPage
            // 
            this.LBPerPage.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.LBPerPage.AutoSize = false;
            this.LBPerPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LBPerPage.DropDownWidth = 50;
            this.LBPerPage.MaxDropDownItems = 10;
            this.LBPerPage.Name = "LBPerPage";
            this.LBPerPage.Size = new System.Drawing.Size(55, 27);
            this.LBPerPage.SelectedIndexChanged += new System.EventHandler(this.LBPerPage_SelectedIndexChanged);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(53, 24);
            this.toolStripLabel5.Text = "페이지당";
            // 
            // SelectAllBT
            // 
            this.SelectAllBT.Image = global::EMP.Properties.Resources.전체선택;
            this.SelectAllBT.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SelectAllBT.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SelectAllBT.Name = "SelectAllBT";
            this.SelectAllBT.Size = new System.Drawing.Size(73, 24);
            this.SelectAllBT.Tag = "0";
            this.SelectAllBT.Text = "전체선택";
            this.SelectAllBT.ToolTipText = "(ctrl + a) 리스트상의 모든 내용을 선택/해제 합니다.";
            this.SelectAllBT.Click += new System.EventHandler(this.SelectAllBT_Click);
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.Image = global::EMP.Properties.Resources.새로고침;
            this.toolStripButton9.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new System.Drawing.Size(73, 24);
            this.toolStripButton9.Text = "새로고침";
            this.toolStripButton9.ToolTipText = "(F5) 리스트에 표시된 모든 자료를 다시 불러옵니다.";
            this.toolStripButton9.Click += new System.EventHandler(this.toolStripButton9_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 27);
            // 
            // btSave
            // 
            this.btSave.Enabled = false;
            this.btSave.Image = global::EMP.Properties.Resources.저장;
            this.btSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(49, 24);
            this.btSave.Text = "저장";
            this.btSave.ToolTipText = "(ctrl + s) 리스트상에서 변경한 모든 내용을 저장 합니다.";
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.Image = global::EMP.Properties.Resources.삭제;
            this.toolStripButton10.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Size = new System.Drawing.Size(49, 24);
            this.toolStripButton10.Text = "삭제";
            this.toolStripButton10.ToolTipText = "선택한 자료를 DB에서 삭제합니다.";
            this.toolStripButton10.Click += new System.EventHandler(this.toolStripButton10_Click);
            // 
            // toolStripSeparator26
            // 
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            this.toolStripSeparator26.Size = new System.Drawing.Size(6, 27);
            // 
            // btExcelDown
            // 
            this.btExcelDown.Image = global::EMP.Properties.Resources.엑셀;
            this.btExcelDown.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btExcelDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btExcelDown.Name = "btExcelDown";
            this.btExcelDown.Size = new System.Drawing.Size(65, 24);
            this.btExcelDown.Text = "EXCEL";
            this.btExcelDown.ToolTipText = "(ctrl + d) 자료를 EXCEL 파일로 다운로드 합니다.";
            this.btExcelDown.Click += new System.EventHandler(this.btExcelDown_Click);
            // 
            // btPrint
            // 
            this.btPrint.Image = global::EMP.Properties.Resources.인쇄;
            this.btPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new System.Drawing.Size(120, 24);
            this.btPrint.Text = "인쇄/FAX/이메일";
            this.btPrint.ToolTipText = "(ctrl + p) 자료를 프린터로 출력 합니다.";
            this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
            // 
            // btDH2
            // 
            this.btDH2.Image = global::EMP.Properties.Resources.대한통운;
            this.btDH2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btDH2.Name = "btDH2";
            this.btDH2.Size = new System.Drawing.Size(92, 24);
            this.btDH2.Tag = "CJ대한통운";
            this.btDH2.Text = "CJ대한통운";
            this.btDH2.ToolTipText = "(ctrl + shift + p) 자료를 대한통운 송장발행과 함께 출력 합니다.";
            this.btDH2.Click += new System.EventHandler(this.btDH_Click);
            // 
            // btHanjin2
            // 
            this.btHanjin2.Image = global::EMP.Properties.Resources.한진;
            this.btHanjin2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btHanjin2.Name = "btHanjin2";
            this.btHanjin2.Size = new System.Drawing.Size(77, 24);
            this.btHanjin2.Tag = "한진택배";
            this.btHanjin2.Text = "한진택배";
            this.btHanjin2.ToolTipText = "(ctrl + shift + J) 자료를 한진택배 송장발행과 함께 출력 합니다.";
            this.btHanjin2.Click += new System.EventHandler(this.btDH_Click);
            // 
            // btEpost2
            // 
            this.btEpost2.Image = global::EMP.Properties.Resources.우체국_s;
            this.btEpost2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btEpost2.Name = "btEpost2";
            this.btEpost2.Size = new System.Drawing.Size(89, 24);
            this.btEpost2.Tag = "우체국택배";
            this.btEpost2.Text = "우체국택배";
            this.btEpost2.ToolTipText = "(ctrl + shift + J) 자료를 우체국택배 송장발행과 함께 출력 합니다.";
            this.btEpost2.Click += new System.EventHandler(this.btDH_Click);
            // 
            // btHLC2
            // 
            this.btHLC2.Image = global::EMP.Properties.Resources.롯데;
            this.btHLC2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btHLC2.Name = "btHLC2";
            this.btHLC2.Size = new System.Drawing.Size(127, 24);
            this.btHLC2.Tag = "롯데택배";
            this.btHLC2.Text = "롯데(구,현대)택배";
            this.btHLC2.ToolTipText = "(ctrl + shift + H) 자료를 롯데택배 송장발행과 함께 출력 합니다.";
            this.btHLC2.Click += new System.EventHandler(this.btDH_Click);
            // 
            // btLogen2
            // 
            this.btLogen2.Image = global::EMP.Properties.Resources.로젠;
            this.btLogen2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btLogen2.Name = "btLogen2";
            this.btLogen2.Size = new System.Drawing.Size(77, 24);
            this.btLogen2.Tag = "로젠택배";
            this.btLogen2.Text = "로젠택배";
            this.btLogen2.Click += new System.EventHandler(this.btDH_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btDH,
            this.btHanjin,
            this.btEpost,
            this.toolStripSeparator25,
            this.btHLC,
            this.btLogen});
            this.toolStripDropDownButton1.Image = global::EMP.Properties.Resources.택배사연동;
            this.toolStripDropDownButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(94, 20);
            this.toolStripDropDownButton1.Text = "택배사연동";
            this.toolStripDropDownButton1.ToolTipText = "연동하는 택배사의 운송장번호를 발급받습니다.";
            // 
            // btDH
            // 
            this.btDH.Image = global::EMP.Properties.Resources.대한통운;
            this.btDH.Name = "btDH";
            this.btDH.Size = new System.Drawing.Size(178, 26);
            this.btDH.Tag = "CJ대한통운";
            this.btDH.Text = "CJ대한통운";
            this.btDH.ToolTipText = "(ctrl + shift + p) 자료를 대한통운 송장발행과 함께 출력 합니다.";
            this.btDH.Click += new System.EventHandler(this.btDH_Click);
            // 
            // btHanjin
            // 
            this.btHanjin.Image = global::EMP.Properties.Resources.한진;
            this.btHanjin.Name = "btHanjin";
            this.btHanjin.Size = new System.Drawing.Size(178, 26);
            this.btHanjin.Tag = "한진택배";
            this.btHanjin.Text = "한진택배";
            this.btHanjin.ToolTipText = "(ctrl + shift + J) 자료를 한진택배 송장발행과 함께 출력 합니다.";
            this.btHanjin.Click += new System.EventHandler(this.btDH_Click);
            // 
            // btEpost
            // 
            this.btEpost.Image = global::EMP.Properties.Resources.우체국_s;
            this.btEpost.Name = "btEpost";
            this.btEpost.Size = new System.Drawing.Size(178, 26);
            this.btEpost.Tag = "우체국택배";
            this.btEpost.Text = "우체국택배";
            this.btEpost.Click += new System.EventHandler(this.btDH_Click);
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            this.toolStripSeparator25.Size = new System.Drawing.Size(175, 6);
            // 
            // btHLC
            // 
            this.btHLC.Image = global::EMP.Properties.Resources.롯데;
            this.btHLC.Name = "btHLC";
            this.btHLC.Size = new System.Drawing.Size(178, 26);
            this.btHLC.Tag = "롯데택배";
            this.btHLC.Text = "롯데(구.현대)택배";
            this.btHLC.ToolTipText = "(ctrl + shift + H) 자료를 롯데택배 송장발행과 함께 출력 합니다.";
            this.btHLC.Click += new System.EventHandler(this.btDH_Click);
            // 
            // btLogen
            // 
            this.btLogen.Image = global::EMP.Properties.Resources.로젠;
            this.btLogen.Name = "btLogen";
            this.btLogen.Size = new System.Drawing.Size(178, 26);
            this.btLogen.Tag = "로젠택배";
            this.btLogen.Text = "로젠택배";
            this.btLogen.Click += new System.EventHandler(this.btDH_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 27);
            // 
            // btExcelUp
            // 
            this.btExcelUp.Image = global::EMP.Properties.Resources.엑셀;
            this.btExcelUp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btExcelUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btExcelUp.Name = "btExcelUp";
            this.btExcelUp.Size = new System.Drawing.Size(125, 20);
            this.btExcelUp.Text = "송장EXCEL업로드";
            this.btExcelUp.ToolTipText = "(ctrl + u) 택배사에서 받아온 송장번호 엑셀파일을 업로드하여 입력합니다.";
            this.btExcelUp.Click += new System.EventHandler(this.btExcelUp_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 6);
            // 
            // btnAldalixPrint
            // 
            this.btnAldalixPrint.Image = global::EMP.Properties.Resources.인쇄;
            this.btnAldalixPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAldalixPrint.Name = "btnAldalixPrint";
            this.btnAldalixPrint.Size = new System.Drawing.Size(101, 24);
            this.btnAldalixPrint.Text = "주문라벨출력";
            this.btnAldalixPrint.ToolTipText = "(ctrl + t) 주문라벨을 출력합니다.";
            this.btnAldalixPrint.Visible = false;
            this.btnAldalixPrint.Click += new System.EventHandler(this.btAldalixPrint_Click);
            // 
            // btnAldalixReceive
            // 
            this.btnAldalixReceive.Image = ((System.Drawing.Image)(resources.GetObject("btnAldalixReceive.Image")));
            this.btnAldalixReceive.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAldalixReceive.Name = "btnAldalixReceive";
            this.btnAldalixReceive.Size = new System.Drawing.Size(77, 24);
            this.btnAldalixReceive.Text = "입고관리";
            this.btnAldalixReceive.ToolTipText = "ALDALIX 입고관리 매니저";
            this.btnAldalixReceive.Visible = false;
            this.btnAldalixReceive.Click += new System.EventHandler(this.btnAldalixReceive_Click);
            // 
            // btTalk
            // 
            this.btTalk.Image = global::EMP.Properties.Resources.카카오톡;
            this.btTalk.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btTalk.Name = "btTalk";
            this.btTalk.Size = new System.Drawing.Size(65, 24);
            this.btTalk.Text = "알림톡";
            this.btTalk.ToolTipText = "(ctrl + L) 알림톡을 발송합니다.";
            this.btTalk.Click += new System.EventHandler(this.btTalk_Click);
            // 
            // btSMS
            // 
            this.btSMS.Image = global::EMP.Properties.Resources.SMS보내기;
            this.btSMS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btSMS.Name = "btSMS";
            this.btSMS.Size = new System.Drawing.Size(56, 24);
            this.btSMS.Text = "SMS";
            this.btSMS.ToolTipText = "(ctrl + m) SMS를 발송합니다.";
            this.btSMS.Click += new System.EventHandler(this.btSMS_Click);
            // 
            // btGrouping
            // 
            this.btGrouping.Image = global::EMP.Properties.Resources.같은위치에추가;
            this.btGrouping.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btGrouping.Name = "btGrouping";
            this.btGrouping.Size = new System.Drawing.Size(77, 24);
            this.btGrouping.Text = "묶음갱신";
            this.btGrouping.Visible = false;
            this.btGrouping.Click += new System.EventHandler(this.btGrouping_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.상품명변경toolStripMenuItem,
            this.공급가매칭toolStripMenuItem,
            this.브랜드단어toolStripMenuItem,
            this.주문마스터매칭ToolStripMenuItem,
            this.커스텀정리toolStripMenuItem,
            this.커스텀정리2toolStripMenuItem,
            this.toolStripSeparator16,
            this.BTOrderMatchList,
            this.toolStripSeparator24,
            this.화이트리스트관리ToolStripMenuItem,
            this.블랙리스트관리ToolStripMenuItem,
            this.도서산간지역관리ToolStripMenuItem,
            this.바코드조회ToolStripMenuItem,
            this.qxpress라벨출력관리ToolStripMenuItem});
            this.toolStripDropDownButton2.Image = global::EMP.Properties.Resources.추가기능;
            this.toolStripDropDownButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripDropDownButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            this.toolStripDropDownButton2.Size = new System.Drawing.Size(82, 20);
            this.toolStripDropDownButton2.Text = "추가기능";
            this.toolStripDropDownButton2.ToolTipText = "선택한 자료 및 검색한 전체 자료에 대해 추가적인 기능을 실행 합니다.";
            // 
            // 상품명변경toolStripMenuItem
            // 
            this.상품명변경toolStripMenuItem.Image = global::EMP.Properties.Resources.주문내역;
            this.상품명변경toolStripMenuItem.Name = "상품명변경toolStripMenuItem";
            this.상품명변경toolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Control)));
            this.상품명변경toolStripMenuItem.Size = new System.Drawing.Size(264, 26);
            this.상품명변경toolStripMenuItem.Text = "상품명 정리 매니저..";
            this.상품명변경toolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // 공급가매칭toolStripMenuItem
            // 
            this.공급가매칭toolStripMenuItem.Image = global::EMP.Properties.Resources.판매가매니저;
            this.공급가매칭toolStripMenuItem.Name = "공급가매칭toolStripMenuItem";
            this.공급가매칭toolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Control)));
            this.공급가매칭toolStripMenuItem.Size = new System.Drawing.Size(264, 26);
            this.공급가매칭toolStripMenuItem.Text = "공급가&&원가 정리 매니저..";
            this.공급가매칭toolStripMenuItem.Click += new System.EventHandler(this.공급가매칭_Click);
            // 
            // 브랜드단어toolStripMenuItem
            // 
            this.브랜드단어toolStripMenuItem.Image = global::EMP.Properties.Resources.브랜드;
            this.브랜드단어toolStripMenuItem.Name = "브랜드단어toolStripMenuItem";
            this.브랜드단어toolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Control)));
            this.브랜드단어toolStripMenuItem.Size = new System.Drawing.Size(264, 26);
            this.브랜드단어toolStripMenuItem.Text = "브랜드 단어 매니저..";
            this.브랜드단어toolStripMenuItem.Click += new System.EventHandler(this.브랜드검색단어관리toolStripMenuItem_Click);
            // 
            // 주문마스터매칭ToolStripMenuItem
            // 
            this.주문마스터매칭ToolStripMenuItem.Image = global::EMP.Properties.Resources.매칭;
            this.주문마스터매칭ToolStripMenuItem.Name = "주문마스터매칭ToolStripMenuItem";
            this.주문마스터매칭ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Alt)));
            this.주문마스터매칭ToolStripMenuItem.Size = new System.Drawing.Size(264, 26);
            this.주문마스터매칭ToolStripMenuItem.Text = "주문 마스터코드 일괄매칭";
            this.주문마스터매칭ToolStripMenuItem.Click += new System.EventHandler(this.주문마스터매칭ToolStripMenuItem_Click);
            // 
            // 커스텀정리toolStripMenuItem
            // 
            this.커스텀정리toolStripMenuItem.Name = "커스텀정리toolStripMenuItem";
            this.커스텀정리toolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Control)));
            this.커스텀정리toolStripMenuItem.Size = new System.Drawing.Size(264, 26);
            this.커스텀정리toolStripMenuItem.Text = "[전용]한빛 정리 매니저..";
            this.커스텀정리toolStripMenuItem.Click += new System.EventHandler(this.커스텀정리toolStripMenuItem_Click);
            // 
            // 커스텀정리2toolStripMenuItem
            // 
            this.커스텀정리2toolStripMenuItem.Name = "커스텀정리2toolStripMenuItem";
            this.커스텀정리2toolStripMenuItem.Size = new System.Drawing.Size(264, 26);
            this.커스텀정리2toolStripMenuItem.Text = "[전용]푸른상점 정리 매니저..";
            this.커스텀정리2toolStripMenuItem.Click += new System.EventHandler(this.커스텀정리2toolStripMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(261, 6);
            // 
            // BTOrderMatchList
            // 
            this.BTOrderMatchList.Image = global::EMP.Properties.Resources.재고매칭규칙;
            this.BTOrderMatchList.Name = "BTOrderMatchList";
            this.BTOrderMatchList.Size = new System.Drawing.Size(264, 26);
            this.BTOrderMatchList.Tag = "orderMatchList";
            this.BTOrderMatchList.Text = "재고 매칭규칙 관리";
            this.BTOrderMatchList.Click += new System.EventHandler(this.BTOrderStockMatch_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            this.toolStripSeparator24.Size = new System.Drawing.Size(261, 6);
            // 
            // 화이트리스트관리ToolStripMenuItem
            // 
            this.화이트리스트관리ToolStripMenuItem.Image = global::EMP.Properties.Resources.화이트_on;
            this.화이트리스트관리ToolStripMenuItem.Name = "화이트리스트관리ToolStripMenuItem";
            this.화이트리스트관리ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control)));
            this.화이트리스트관리ToolStripMenuItem.Size = new System.Drawing.Size(264, 26);
            this.화이트리스트관리ToolStripMenuItem.Text = "화이트 리스트 관리..";
            this.화이트리스트관리ToolStripMenuItem.Click += new System.EventHandler(this.화이트LIST_Click);
            // 
            // 블랙리스트관리ToolStripMenuItem
            // 
            this.블랙리스트관리ToolStripMenuItem.Image = global::EMP.Properties.Resources.블랙_on;
            this.블랙리스트관리ToolStripMenuItem.Name = "블랙리스트관리ToolStripMenuItem";
            this.블랙리스트관리ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)));
            this.블랙리스트관리ToolStripMenuItem.Size = new System.Drawing.Size(264, 26);
            this.블랙리스트관리ToolStripMenuItem.Text = "블랙 리스트 관리..";
            this.블랙리스트관리ToolStripMenuItem.Click += new System.EventHandler(this.블랙LIST_Click);
            // 
            // 도서산간지역관리ToolStripMenuItem
            // 
            this.도서산간지역관리ToolStripMenuItem.Image = global::EMP.Properties.Resources.도서산간_on;
            this.도서산간지역관리ToolStripMenuItem.Name = "도서산간지역관리ToolStripMenuItem";
            this.도서산간지역관리ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.K | System.Windows.Forms.Keys.Control)));
            this.도서산간지역관리ToolStripMenuItem.Size = new System.Drawing.Size(264, 26);
            this.도서산간지역관리ToolStripMenuItem.Text = "도서 산간 지역 관리..";
            this.도서산간지역관리ToolStripMenuItem.Click += new System.EventHandler(this.도서산간지역_Click);
            // 
            // 바코드조회ToolStripMenuItem
            // 
            this.바코드조회ToolStripMenuItem.Image = global::EMP.Properties.Resources.바코드;
            this.바코드조회ToolStripMenuItem.Name = "바코드조회ToolStripMenuItem";
            this.바코드조회ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F12 | System.Windows.Forms.Keys.Control)));
            this.바코드조회ToolStripMenuItem.Size = new System.Drawing.Size(264, 26);
            this.바코드조회ToolStripMenuItem.Text = "바코드조회";
            this.바코드조회ToolStripMenuItem.Click += new System.EventHandler(this.바코드조회ToolStripMenuItem_Click);
            // 
            // qxpress라벨출력관리ToolStripMenuItem
            // 
            this.qxpress라벨출력관리ToolStripMenuItem.Image = global::EMP.Properties.Resources.qxpress라벨출력관리;
            this.qxpress라벨출력관리ToolStripMenuItem.Name = "qxpress라벨출력관리ToolStripMenuItem";
            this.qxpress라벨출력관리ToolStripMenuItem.Size = new System.Drawing.Size(264, 26);
            this.qxpress라벨출력관리ToolStripMenuItem.Text = "Qxpress 라벨 출력 관리";
            this.qxpress라벨출력관리ToolStripMenuItem.Click += new System.EventHandler(this.qxpress라벨출력관리ToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(57, 6);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(11, 22);
            this.toolStripLabel2.Text = "/";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(53, 22);
            this.toolStripLabel1.Text = "페이지당";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OrderDetailViewBT,
            this.toolStripSeparator19,
            this.CopyOrderBT,
            this.CopyOrderEditBT,
            this.OrderSplitOnlyCT,
            this.toolStripSeparator2,
            this.StateChangeMenu,
            this.IntantSendBT,
            this.toolStripSeparator1,
            this.ProductURLView,
            this.toolStripSeparator4,
            this.exchangeOrderBT,
            this.toExchangeOrderBT,
            this.toolStripMenuItem2,
            this.toolStripSeparator23,
            this.SmartRuleAddBT,
            this.stockMatchBT,
            this.erpStateBT1,
            this.erpStateBT2,
            this.wmsStatusBT,
            this.toolStripSeparator18,
            this.WpriceRuleAddBT,
            this.WpriceRuleAddBT2,
            this.WhiteRuleAddBT,
            this.BlackRuleAddBT,
            this.OutskirtsRuleAddBT,
            this.toolStripSeparator13,
            this.SenderMultiBT,
            this.DelivMethodBT,
            this.OrderTrackingBT,
            this.rePrintDeliv,
            this.toolStripSeparator17,
            this.OrderSMSBT,
            this.OrderATalkBT,
            this.OrderCustomerCh,
            this.OrderRemitDateCh,
            this.OrderDelivDateCh,
            this.OrderOutShippingDateCh,
            this.toolStripSeparator14,
            this.OpenOrderCS,
            this.OpenOrderTelCS,
            this.OpenNewMulti});
            this.gridContextMenu.Name = "gridContextMenu";
            this.gridContextMenu.Size = new System.Drawing.Size(302, 916);
            this.gridContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.gridContextMenu_Opening);
            this.gridContextMenu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridContextMenu_MouseClick);
            // 
            // OrderDetailViewBT
            // 
            this.OrderDetailViewBT.Image = global::EMP.Properties.Resources.주문상세정보보기;
            this.OrderDetailViewBT.Name = "OrderDetailViewBT";
            this.OrderDetailViewBT.Size = new System.Drawing.Size(301, 26);
            this.OrderDetailViewBT.Text = "주문 상세 (&E)";
            this.OrderDetailViewBT.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(298, 6);
            // 
            // CopyOrderBT
            // 
            this.CopyOrderBT.Image = global::EMP.Properties.Resources.복사mini;
            this.CopyOrderBT.Name = "CopyOrderBT";
            this.CopyOrderBT.Size = new System.Drawing.Size(301, 26);
            this.CopyOrderBT.Text = "주문 복사 (&A)";
            this.CopyOrderBT.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // CopyOrderEditBT
            // 
            this.CopyOrderEditBT.Image = global::EMP.Properties.Resources.주문편집복사;
            this.CopyOrderEditBT.Name = "CopyOrderEditBT";
            this.CopyOrderEditBT.Size = new System.Drawing.Size(301, 26);
            this.CopyOrderEditBT.Text = "주문 편집 복사 (&Z)";
            this.CopyOrderEditBT.Click += new System.EventHandler(this.CopyOrderEditBT_Click);
            // 
            // OrderSplitOnlyCT
            // 
            this.OrderSplitOnlyCT.Image = global::EMP.Properties.Resources.주문편집복사;
            this.OrderSplitOnlyCT.Name = "OrderSplitOnlyCT";
            this.OrderSplitOnlyCT.Size = new System.Drawing.Size(301, 26);
            this.OrderSplitOnlyCT.Text = "[다온제과전용] 주문분리";
            this.OrderSplitOnlyCT.Click += new System.EventHandler(this.OrderSplitOnlyCT_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(298, 6);
            // 
            // StateChangeMenu
            // 
            this.StateChangeMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem10,
            this.toolStripMenuItem11,
            this.toolStripMenuItem12,
            this.toolStripMenuItem13,
            this.toolStripMenuItem14,
            this.toolStripMenuItem15,
            this.toolStripMenuItem16,
            this.toolStripMenuItem18,
            this.toolStripMenuItem19,
            this.toolStripMenuItem20,
            this.toolStripMenuItem21,
            this.toolStripMenuItem1,
            this.toolStripMenuItem24,
            this.toolStripMenuItem25});
            this.StateChangeMenu.Image = global::EMP.Properties.Resources.상태변경;
            this.StateChangeMenu.Name = "StateChangeMenu";
            this.StateChangeMenu.Size = new System.Drawing.Size(301, 26);
            this.StateChangeMenu.Text = "상태변경 (&Q)";
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(155, 24);
            this.toolStripMenuItem10.Tag = "신규주문";
            this.toolStripMenuItem10.Text = "신규주문 (&1)";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.StateChangeAction);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(155, 24);
            this.toolStripMenuItem11.Tag = "송장출력";
            this.toolStripMenuItem11.Text = "송장출력 (&2)";
            this.toolStripMenuItem11.Click += new System.EventHandler(this.StateChangeAction);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(155, 24);
            this.toolStripMenuItem12.Tag = "송장입력";
            this.toolStripMenuItem12.Text = "송장입력 (&3)";
            this.toolStripMenuItem12.Click += new System.EventHandler(this.StateChangeAction);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(155, 24);
            this.toolStripMenuItem13.Tag = "출고";
            this.toolStripMenuItem13.Text = "출고 (&4)";
            this.toolStripMenuItem13.Click += new System.EventHandler(this.StateChangeAction);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(155, 24);
            this.toolStripMenuItem14.Tag = "배송중";
            this.toolStripMenuItem14.Text = "배송중 ";
            this.toolStripMenuItem14.Click += new System.EventHandler(this.StateChangeAction);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(155, 24);
            this.toolStripMenuItem15.Tag = "수취확인";
            this.toolStripMenuItem15.Text = "수취확인 ";
            this.toolStripMenuItem15.Click += new System.EventHandler(this.StateChangeAction);
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new System.Drawing.Size(155, 24);
            this.toolStripMenuItem16.Tag = "정산완료";
            this.toolStripMenuItem16.Text = "정산완료 ";
            this.toolStripMenuItem16.Click += new System.EventHandler(this.StateChangeAction);
            // 
            // toolStripMenuItem18
            // 
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripMenuItem18.Size = new System.Drawing.Size(155, 24);
            this.toolStripMenuItem18.Tag = "보류";
            this.toolStripMenuItem18.Text = "보류 (&6)";
            this.toolStripMenuItem18.Click += new System.EventHandler(this.StateChangeAction);
            // 
            // toolStripMenuItem19
            // 
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            this.toolStripMenuItem19.Size = new System.Drawing.Size(155, 24);
            this.toolStripMenuItem19.Tag = "취소";
            this.toolStripMenuItem19.Text = "취소 (&7)";
            this.toolStripMenuItem19.Click += new System.EventHandler(this.StateChangeAction);
            // 
            // toolStripMenuItem20
            // 
            this.toolStripMenuItem20.Name = "toolStripMenuItem20";
            this.toolStripMenuItem20.Size = new System.Drawing.Size(155, 24);
            this.toolStripMenuItem20.Tag = "취소마감";
            this.toolStripMenuItem20.Text = "취소마감 ";
            this.toolStripMenuItem20.Click += new System.EventHandler(this.StateChangeAction);
            // 
            // toolStripMenuItem21
            // 
            this.toolStripMenuItem21.Name = "toolStripMenuItem21";
            this.toolStripMenuItem21.Size = new System.Drawing.Size(155, 24);
            this.toolStripMenuItem21.Tag = "반품요청";
            this.toolStripMenuItem21.Text = "반품요청 ";
            this.toolStripMenuItem21.Click += new System.EventHandler(this.StateChangeAction);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(155, 24);
            this.toolStripMenuItem1.Tag = "교환요청";
            this.toolStripMenuItem1.Text = "교환요청 ";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.StateChangeAction);
            // 
            // toolStripMenuItem24
            // 
            this.toolStripMenuItem24.Name = "toolStripMenuItem24";
            this.toolStripMenuItem24.Size = new System.Drawing.Size(155, 24);
            this.toolStripMenuItem24.Tag = "반품마감";
            this.toolStripMenuItem24.Text = "반품마감 ";
            this.toolStripMenuItem24.Click += new System.EventHandler(this.StateChangeAction);
            // 
            // toolStripMenuItem25
            // 
            this.toolStripMenuItem25.Name = "toolStripMenuItem25";
            this.toolStripMenuItem25.Size = new System.Drawing.Size(155, 24);
            this.toolStripMenuItem25.Tag = "교환마감";
            this.toolStripMenuItem25.Text = "교환마감 ";
            this.toolStripMenuItem25.Click += new System.EventHandler(this.StateChangeAction);
            // 
            // IntantSendBT
            // 
            this.IntantSendBT.Image = global::EMP.Properties.Resources.퀵작업실행;
            this.IntantSendBT.Name = "IntantSendBT";
            this.IntantSendBT.Size = new System.Drawing.Size(301, 26);
            this.IntantSendBT.Text = "이 출고(0)건들을 즉시 송장전송 (&F)";
            this.IntantSendBT.Click += new System.EventHandler(this.IntantSendBT_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(298, 6);
            // 
            // ProductURLView
            // 
            this.ProductURLView.Image = global::EMP.Properties.Resources.퀵검색;
            this.ProductURLView.Name = "ProductURLView";
            this.ProductURLView.Size = new System.Drawing.Size(301, 26);
            this.ProductURLView.Text = "상품 페이지 보기 (&V)";
            this.ProductURLView.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(298, 6);
            // 
            // exchangeOrderBT
            // 
            this.exchangeOrderBT.Image = global::EMP.Properties.Resources.추가_한줄추가;
            this.exchangeOrderBT.Name = "exchangeOrderBT";
            this.exchangeOrderBT.Size = new System.Drawing.Size(301, 26);
            this.exchangeOrderBT.Text = "교환주문 생성";
            this.exchangeOrderBT.Click += new System.EventHandler(this.exchangeOrderBT_Click);
            // 
            // toExchangeOrderBT
            // 
            this.toExchangeOrderBT.Image = global::EMP.Properties.Resources.추가_한줄추가;
            this.toExchangeOrderBT.Name = "toExchangeOrderBT";
            this.toExchangeOrderBT.Size = new System.Drawing.Size(301, 26);
            this.toExchangeOrderBT.Text = "맞교환주문 생성";
            this.toExchangeOrderBT.Click += new System.EventHandler(this.toExchangeOrderBT_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Image = global::EMP.Properties.Resources.작업취소;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(301, 26);
            this.toolStripMenuItem2.Text = "맞교환주문 취소";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click_1);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            this.toolStripSeparator23.Size = new System.Drawing.Size(298, 6);
            // 
            // SmartRuleAddBT
            // 
            this.SmartRuleAddBT.Image = global::EMP.Properties.Resources.주문내역;
            this.SmartRuleAddBT.Name = "SmartRuleAddBT";
            this.SmartRuleAddBT.Size = new System.Drawing.Size(301, 26);
            this.SmartRuleAddBT.Text = "상품명 정리 규칙 추가";
            this.SmartRuleAddBT.Click += new System.EventHandler(this.SmartRuleAddBT_Click);
            // 
            // stockMatchBT
            // 
            this.stockMatchBT.Image = global::EMP.Properties.Resources.주문재고매칭;
            this.stockMatchBT.Name = "stockMatchBT";
            this.stockMatchBT.Size = new System.Drawing.Size(301, 26);
            this.stockMatchBT.Tag = "orderMatch";
            this.stockMatchBT.Text = "주문 재고 매칭";
            this.stockMatchBT.Click += new System.EventHandler(this.BTOrderStockMatch_Click);
            // 
            // erpStateBT1
            // 
            this.erpStateBT1.Name = "erpStateBT1";
            this.erpStateBT1.Size = new System.Drawing.Size(301, 26);
            this.erpStateBT1.Text = "ERP 주문서 전송여부 변경";
            this.erpStateBT1.Click += new System.EventHandler(this.erpStateBT1_Click);
            // 
            // erpStateBT2
            // 
            this.erpStateBT2.Name = "erpStateBT2";
            this.erpStateBT2.Size = new System.Drawing.Size(301, 26);
            this.erpStateBT2.Tag = CommonData.DAction.Order재전송ERP;
            this.erpStateBT2.Text = "ERP 판매 전송여부 변경";
            this.erpStateBT2.Click += new System.EventHandler(this.erpStateBT1_Click);
            // 
            // wmsStatusBT
            // 
            this.wmsStatusBT.Name = "wmsStatusBT";
            this.wmsStatusBT.Size = new System.Drawing.Size(301, 26);
            this.wmsStatusBT.Text = "WMS 전송여부 변경";
            this.wmsStatusBT.Click += new System.EventHandler(this.wmsStatusBT_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(298, 6);
            // 
            // WpriceRuleAddBT
            // 
            this.WpriceRuleAddBT.Image = global::EMP.Properties.Resources.판매가매니저;
            this.WpriceRuleAddBT.Name = "WpriceRuleAddBT";
            this.WpriceRuleAddBT.Size = new System.Drawing.Size(301, 26);
            this.WpriceRuleAddBT.Text = "공급가 정리 규칙 추가";
            this.WpriceRuleAddBT.Click += new System.EventHandler(this.WpriceRuleAddBT_Click);
            // 
            // WpriceRuleAddBT2
            // 
            this.WpriceRuleAddBT2.Image = global::EMP.Properties.Resources.판매가매니저;
            this.WpriceRuleAddBT2.Name = "WpriceRuleAddBT2";
            this.WpriceRuleAddBT2.Size = new System.Drawing.Size(301, 26);
            this.WpriceRuleAddBT2.Text = "원가 정리 규칙 추가";
            this.WpriceRuleAddBT2.Click += new System.EventHandler(this.WpriceRuleAddBT2_Click);
            // 
            // WhiteRuleAddBT
            // 
            this.WhiteRuleAddBT.Image = global::EMP.Properties.Resources.화이트_on;
            this.WhiteRuleAddBT.Name = "WhiteRuleAddBT";
            this.WhiteRuleAddBT.Size = new System.Drawing.Size(301, 26);
            this.WhiteRuleAddBT.Tag = "white";
            this.WhiteRuleAddBT.Text = "화이트 리스트 추가";
            this.WhiteRuleAddBT.Click += new System.EventHandler(this.ToggleRuleAddBT_Click);
            // 
            // BlackRuleAddBT
            // 
            this.BlackRuleAddBT.Image = global::EMP.Properties.Resources.블랙_on;
            this.BlackRuleAddBT.Name = "BlackRuleAddBT";
            this.BlackRuleAddBT.Size = new System.Drawing.Size(301, 26);
            this.BlackRuleAddBT.Tag = "black";
            this.BlackRuleAddBT.Text = "블랙 리스트 추가";
            this.BlackRuleAddBT.Click += new System.EventHandler(this.ToggleRuleAddBT_Click);
            // 
            // OutskirtsRuleAddBT
            // 
            this.OutskirtsRuleAddBT.Image = global::EMP.Properties.Resources.도서산간_on;
            this.OutskirtsRuleAddBT.Name = "OutskirtsRuleAddBT";
            this.OutskirtsRuleAddBT.Size = new System.Drawing.Size(301, 26);
            this.OutskirtsRuleAddBT.Tag = "outskirts";
            this.OutskirtsRuleAddBT.Text = "도서산간 리스트 추가";
            this.OutskirtsRuleAddBT.Click += new System.EventHandler(this.ToggleRuleAddBT_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(298, 6);
            // 
            // SenderMultiBT
            // 
            this.SenderMultiBT.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SenderMultiLast,
            this.toolStripSeparator20,
            this.SenderMultiAll});
            this.SenderMultiBT.Image = global::EMP.Properties.Resources.바코드라벨인쇄;
            this.SenderMultiBT.Name = "SenderMultiBT";
            this.SenderMultiBT.Size = new System.Drawing.Size(301, 26);
            this.SenderMultiBT.Text = "배송사/송장번호 일괄입력 (&I)";
            this.SenderMultiBT.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.SenderMultiAll_DropDownItemClicked);
            // 
            // SenderMultiLast
            // 
            this.SenderMultiLast.Name = "SenderMultiLast";
            this.SenderMultiLast.Size = new System.Drawing.Size(186, 24);
            this.SenderMultiLast.Text = "최근 사용";
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(183, 6);
            // 
            // SenderMultiAll
            // 
            this.SenderMultiAll.Name = "SenderMultiAll";
            this.SenderMultiAll.Size = new System.Drawing.Size(186, 24);
            this.SenderMultiAll.Text = "전체 배송사 목록";
            this.SenderMultiAll.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.SenderMultiAll_DropDownItemClicked);
            // 
            // DelivMethodBT
            // 
            this.DelivMethodBT.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.무료배송ToolStripMenuItem,
            this.선결제ToolStripMenuItem,
            this.착불ToolStripMenuItem,
            this.toolStripSeparator21,
            this.조건부배송ToolStripMenuItem,
            this.방문수령ToolStripMenuItem,
            this.퀵배송ToolStripMenuItem,
            this.일반배송ToolStripMenuItem,
            this.toolStripSeparator22,
            this.기타ToolStripMenuItem});
            this.DelivMethodBT.Image = global::EMP.Properties.Resources.저장;
            this.DelivMethodBT.Name = "DelivMethodBT";
            this.DelivMethodBT.Size = new System.Drawing.Size(301, 26);
            this.DelivMethodBT.Text = "배송방법 일괄변경 (&D)";
            this.DelivMethodBT.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.DelivMethodBT_DropDownItemClicked);
            // 
            // 무료배송ToolStripMenuItem
            // 
            this.무료배송ToolStripMenuItem.Name = "무료배송ToolStripMenuItem";
            this.무료배송ToolStripMenuItem.Size = new System.Drawing.Size(169, 24);
            this.무료배송ToolStripMenuItem.Tag = "무료배송";
            this.무료배송ToolStripMenuItem.Text = "(&1) 무료배송";
            // 
            // 선결제ToolStripMenuItem
            // 
            this.선결제ToolStripMenuItem.Name = "선결제ToolStripMenuItem";
            this.선결제ToolStripMenuItem.Size = new System.Drawing.Size(169, 24);
            this.선결제ToolStripMenuItem.Tag = "선결제";
            this.선결제ToolStripMenuItem.Text = "(&2) 선결제";
            // 
            // 착불ToolStripMenuItem
            // 
            this.착불ToolStripMenuItem.Name = "착불ToolStripMenuItem";
            this.착불ToolStripMenuItem.Size = new System.Drawing.Size(169, 24);
            this.착불ToolStripMenuItem.Tag = "착불";
            this.착불ToolStripMenuItem.Text = "(&3) 착불";
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(166, 6);
            // 
            // 조건부배송ToolStripMenuItem
            // 
            this.조건부배송ToolStripMenuItem.Name = "조건부배송ToolStripMenuItem";
            this.조건부배송ToolStripMenuItem.Size = new System.Drawing.Size(169, 24);
            this.조건부배송ToolStripMenuItem.Tag = "조건부배송";
            this.조건부배송ToolStripMenuItem.Text = "(&4) 조건부배송";
            // 
            // 방문수령ToolStripMenuItem
            // 
            this.방문수령ToolStripMenuItem.Name = "방문수령ToolStripMenuItem";
            this.방문수령ToolStripMenuItem.Size = new System.Drawing.Size(169, 24);
            this.방문수령ToolStripMenuItem.Tag = "방문수령";
            this.방문수령ToolStripMenuItem.Text = "(&5) 방문수령";
            // 
            // 퀵배송ToolStripMenuItem
            // 
            this.퀵배송ToolStripMenuItem.Name = "퀵배송ToolStripMenuItem";
            this.퀵배송ToolStripMenuItem.Size = new System.Drawing.Size(169, 24);
            this.퀵배송ToolStripMenuItem.Tag = "퀵배송";
            this.퀵배송ToolStripMenuItem.Text = "(&6) 퀵배송";
            // 
            // 일반배송ToolStripMenuItem
            // 
            this.일반배송ToolStripMenuItem.Name = "일반배송ToolStripMenuItem";
            this.일반배송ToolStripMenuItem.Size = new System.Drawing.Size(169, 24);
            this.일반배송ToolStripMenuItem.Tag = "일반배송";
            this.일반배송ToolStripMenuItem.Text = "(&7) 일반배송";
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(166, 6);
            // 
            // 기타ToolStripMenuItem
            // 
            this.기타ToolStripMenuItem.Name = "기타ToolStripMenuItem";
            this.기타ToolStripMenuItem.Size = new System.Drawing.Size(169, 24);
            this.기타ToolStripMenuItem.Tag = "기타";
            this.기타ToolStripMenuItem.Text = "(&8) 기타";
            // 
            // OrderTrackingBT
            // 
            this.OrderTrackingBT.Image = global::EMP.Properties.Resources.배송추적하기;
            this.OrderTrackingBT.Name = "OrderTrackingBT";
            this.OrderTrackingBT.Size = new System.Drawing.Size(301, 26);
            this.OrderTrackingBT.Text = "배송 추적 (&O)";
            this.OrderTrackingBT.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // rePrintDeliv
            // 
            this.rePrintDeliv.Image = global::EMP.Properties.Resources.송장재출력;
            this.rePrintDeliv.Name = "rePrintDeliv";
            this.rePrintDeliv.Size = new System.Drawing.Size(301, 26);
            this.rePrintDeliv.Text = "송장 재출력";
            this.rePrintDeliv.Visible = false;
            this.rePrintDeliv.Click += new System.EventHandler(this.rePrintDeliv_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(298, 6);
            // 
            // OrderSMSBT
            // 
            this.OrderSMSBT.Image = global::EMP.Properties.Resources.SMS보내기;
            this.OrderSMSBT.Name = "OrderSMSBT";
            this.OrderSMSBT.Size = new System.Drawing.Size(301, 26);
            this.OrderSMSBT.Text = "SMS발송 (&S)";
            this.OrderSMSBT.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            // 
            // OrderATalkBT
            // 
            this.OrderATalkBT.Image = global::EMP.Properties.Resources.카카오톡;
            this.OrderATalkBT.Name = "OrderATalkBT";
            this.OrderATalkBT.Size = new System.Drawing.Size(301, 26);
            this.OrderATalkBT.Text = "알림톡";
            this.OrderATalkBT.Click += new System.EventHandler(this.OrderAtalkBT_Click);
            // 
            // OrderCustomerCh
            // 
            this.OrderCustomerCh.Image = global::EMP.Properties.Resources.배송처변경;
            this.OrderCustomerCh.Name = "OrderCustomerCh";
            this.OrderCustomerCh.Size = new System.Drawing.Size(301, 26);
            this.OrderCustomerCh.Text = "거래처 변경 (&T)";
            this.OrderCustomerCh.Click += new System.EventHandler(this.OrderCustomerCh_Click);
            // 
            // OrderRemitDateCh
            // 
            this.OrderRemitDateCh.Image = ((System.Drawing.Image)(resources.GetObject("OrderRemitDateCh.Image")));
            this.OrderRemitDateCh.Name = "OrderRemitDateCh";
            this.OrderRemitDateCh.Size = new System.Drawing.Size(301, 26);
            this.OrderRemitDateCh.Text = "정산예정일 변경 (&R)";
            this.OrderRemitDateCh.Click += new System.EventHandler(this.OrderRemitDateCh_Click);
            // 
            // OrderDelivDateCh
            // 
            this.OrderDelivDateCh.Image = global::EMP.Properties.Resources.자동주문설정;
            this.OrderDelivDateCh.Name = "OrderDelivDateCh";
            this.OrderDelivDateCh.Size = new System.Drawing.Size(301, 26);
            this.OrderDelivDateCh.Text = "배송예정일 변경 (&G)";
            this.OrderDelivDateCh.Click += new System.EventHandler(this.OrderRemitDateCh_Click);
            // 
            // OrderOutShippingDateCh
            // 
            this.OrderOutShippingDateCh.Image = global::EMP.Properties.Resources.리스트_QE;
            this.OrderOutShippingDateCh.Name = "OrderOutShippingDateCh";
            this.OrderOutShippingDateCh.Size = new System.Drawing.Size(301, 26);
            this.OrderOutShippingDateCh.Text = "공장출고일 변경";
            this.OrderOutShippingDateCh.Click += new System.EventHandler(this.OrderRemitDateCh_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(298, 6);
            // 
            // OpenOrderCS
            // 
            this.OpenOrderCS.Image = global::EMP.Properties.Resources.주문CS;
            this.OpenOrderCS.Name = "OpenOrderCS";
            this.OpenOrderCS.Size = new System.Drawing.Size(301, 26);
            this.OpenOrderCS.Text = "주문CS 상담관리 (&M)";
            this.OpenOrderCS.Click += new System.EventHandler(this.OpenOrderCS_Click);
            // 
            // OpenOrderTelCS
            // 
            this.OpenOrderTelCS.Image = global::EMP.Properties.Resources.헤드폰;
            this.OpenOrderTelCS.Name = "OpenOrderTelCS";
            this.OpenOrderTelCS.Size = new System.Drawing.Size(301, 26);
            this.OpenOrderTelCS.Text = "유선CS 상담관리 (&J)";
            this.OpenOrderTelCS.Visible = false;
            this.OpenOrderTelCS.Click += new System.EventHandler(this.OpenOrderTelCS_Click);
            // 
            // OpenNewMulti
            // 
            this.OpenNewMulti.Image = global::EMP.Properties.Resources.템플릿;
            this.OpenNewMulti.Name = "OpenNewMulti";
            this.OpenNewMulti.Size = new System.Drawing.Size(301, 26);
            this.OpenNewMulti.Text = "이 주문들을 새창에서 열기 (&N)";
            this.OpenNewMulti.Click += new System.EventHandler(this.OpenNewMulti_Click);
            // 
            // NewWindowPKs
            // 
            this.NewWindowPKs.Location = new System.Drawing.Point(504, 240);
            this.NewWindowPKs.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.NewWindowPKs.Name = "NewWindowPKs";
            this.NewWindowPKs.Size = new System.Drawing.Size(99, 21);
            this.NewWindowPKs.TabIndex = 18;
            this.NewWindowPKs.Tag = "NewWindowPKs";
            this.NewWindowPKs.Visible = false;
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(23, 4);
            // 
            // TabOrderGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.NewWindowPKs);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TabOrderGrid";
            this.Size = new System.Drawing.Size(1242, 500);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabMaster)).EndInit();
            this.tabMaster.ResumeLayout(false);
            this.tab1.ResumeLayout(false);
            this.tab1.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.gridContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
