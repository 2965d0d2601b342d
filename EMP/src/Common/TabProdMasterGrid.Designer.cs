namespace EMP.Common {
    partial class TabProdMasterGrid {
        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabProdMasterGrid));
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.BTNext = new System.Windows.Forms.ToolStripButton();
			this.LBTotal = new System.Windows.Forms.ToolStripLabel();
			this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
			this.LBNow = new System.Windows.Forms.ToolStripComboBox();
			this.BTPrev = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.LBPerPage = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.StausSelected = new System.Windows.Forms.ToolStripLabel();
			this.SelectAllBT = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.BTSave = new System.Windows.Forms.ToolStripButton();
			this.BTSlaveBatch = new System.Windows.Forms.ToolStripButton();
			this.BTExcel = new System.Windows.Forms.ToolStripButton();
			this.BTRefresh = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.ProdAutoWorkBT = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
			this.수동매칭EXCEL업로드ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.BTChangePrice = new System.Windows.Forms.ToolStripMenuItem();
			this.카운팅매니저ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tabMaster = new C1.Win.C1Command.C1DockingTab();
			this.tab1 = new C1.Win.C1Command.C1DockingTabPage();
			this.panel3 = new System.Windows.Forms.Panel();
			this.grid = new BeatGrid();
			this.panel2 = new System.Windows.Forms.Panel();
			this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ProductURLView = new System.Windows.Forms.ToolStripMenuItem();
			this.coupangBt = new System.Windows.Forms.ToolStripMenuItem();
			this.OrderDetailView = new System.Windows.Forms.ToolStripMenuItem();
			this.ProdShopDetailView = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.OrderCopyMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.OpenNewMulti = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.선택한분리옵션삭제ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.필수옵션분리하기ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.판매대기판매제외ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.판매제외판매대기ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
			this.StateChangeMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.MasterStateChangeMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip1.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabMaster)).BeginInit();
			this.tabMaster.SuspendLayout();
			this.tab1.SuspendLayout();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			this.gridContextMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
			this.toolStrip1.Font = new System.Drawing.Font("돋움", 9F);
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BTNext,
            this.LBTotal,
            this.toolStripLabel2,
            this.LBNow,
            this.BTPrev,
            this.toolStripSeparator1,
            this.LBPerPage,
            this.toolStripLabel1,
            this.toolStripSeparator5,
            this.StausSelected,
            this.SelectAllBT,
            this.toolStripSeparator3,
            this.BTSave,
            this.BTSlaveBatch,
            this.BTExcel,
            this.BTRefresh,
            this.toolStripSeparator2,
            this.ProdAutoWorkBT,
            this.toolStripSeparator6,
            this.toolStripDropDownButton1});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(1226, 27);
			this.toolStrip1.TabIndex = 8;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// BTNext
			// 
			this.BTNext.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.BTNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.BTNext.Image = global::EMP.Properties.Resources.화살표_라이트;
			this.BTNext.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.BTNext.Name = "BTNext";
			this.BTNext.Size = new System.Drawing.Size(23, 24);
			this.BTNext.Text = "다음";
			this.BTNext.ToolTipText = "다음페이지\r\n\r\nALT + → 또는\r\nALT + ↓ 또는\r\nALT + 휠스크롤";
			this.BTNext.Click += new System.EventHandler(this.BTNext_Click);
			// 
			// LBTotal
			// 
			this.LBTotal.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.LBTotal.Name = "LBTotal";
			this.LBTotal.Size = new System.Drawing.Size(11, 24);
			this.LBTotal.Text = "1";
			// 
			// toolStripLabel2
			// 
			this.toolStripLabel2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripLabel2.Name = "toolStripLabel2";
			this.toolStripLabel2.Size = new System.Drawing.Size(11, 24);
			this.toolStripLabel2.Text = "/";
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
			this.BTPrev.Size = new System.Drawing.Size(23, 24);
			this.BTPrev.Text = "이전";
			this.BTPrev.ToolTipText = "이전페이지\r\n\r\nALT + ← 또는 \r\nALT + ↑또는\r\nALT + 휠스크롤\r\n";
			this.BTPrev.Click += new System.EventHandler(this.BTPrev_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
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
			this.LBPerPage.SelectedIndexChanged += new System.EventHandler(this.LBPerPage_TextChanged);
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(53, 24);
			this.toolStripLabel1.Text = "페이지당";
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 27);
			// 
			// StausSelected
			// 
			this.StausSelected.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.StausSelected.Name = "StausSelected";
			this.StausSelected.Size = new System.Drawing.Size(0, 24);
			// 
			// SelectAllBT
			// 
			this.SelectAllBT.Image = global::EMP.Properties.Resources.전체선택;
			this.SelectAllBT.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.SelectAllBT.Name = "SelectAllBT";
			this.SelectAllBT.Size = new System.Drawing.Size(73, 24);
			this.SelectAllBT.Tag = "0";
			this.SelectAllBT.Text = "전체선택";
			this.SelectAllBT.ToolTipText = "(ctrl + a) 전체선택하거나 전체선택 해제합니다.";
			this.SelectAllBT.Click += new System.EventHandler(this.SelectAllBT_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 27);
			// 
			// BTSave
			// 
			this.BTSave.Enabled = false;
			this.BTSave.Image = global::EMP.Properties.Resources.저장;
			this.BTSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.BTSave.Name = "BTSave";
			this.BTSave.Size = new System.Drawing.Size(49, 24);
			this.BTSave.Text = "저장";
			this.BTSave.ToolTipText = "(ctrl + s) 리스트의 수정사항을 저장합니다.";
			this.BTSave.Click += new System.EventHandler(this.BTSave_Click);
			// 
			// BTSlaveBatch
			// 
			this.BTSlaveBatch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.BTSlaveBatch.ForeColor = System.Drawing.Color.Purple;
			this.BTSlaveBatch.Image = global::EMP.Properties.Resources.수정2;
			this.BTSlaveBatch.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.BTSlaveBatch.Name = "BTSlaveBatch";
			this.BTSlaveBatch.Size = new System.Drawing.Size(217, 24);
			this.BTSlaveBatch.Text = "마스터변경사항→슬레이브일괄적용";
			this.BTSlaveBatch.ToolTipText = "(ctrl + y) 현재 화면의 마스터의 변경사항을 하위 슬레이브로 모두 일괄 수정 합니다.";
			this.BTSlaveBatch.Visible = false;
			this.BTSlaveBatch.Click += new System.EventHandler(this.BTSlaveBatch_Click);
			// 
			// BTExcel
			// 
			this.BTExcel.Image = global::EMP.Properties.Resources.엑셀;
			this.BTExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.BTExcel.Name = "BTExcel";
			this.BTExcel.Size = new System.Drawing.Size(65, 24);
			this.BTExcel.Text = "EXCEL";
			this.BTExcel.ToolTipText = "(ctrl + d) EXCEL파일로 다운로드 합니다.";
			this.BTExcel.Click += new System.EventHandler(this.BTExcel_Click);
			// 
			// BTRefresh
			// 
			this.BTRefresh.Image = global::EMP.Properties.Resources.새로고침;
			this.BTRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.BTRefresh.Name = "BTRefresh";
			this.BTRefresh.Size = new System.Drawing.Size(73, 24);
			this.BTRefresh.Text = "새로고침";
			this.BTRefresh.ToolTipText = "(F5) 새로고침 합니다.";
			this.BTRefresh.Click += new System.EventHandler(this.BTRefresh_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
			// 
			// ProdAutoWorkBT
			// 
			this.ProdAutoWorkBT.Image = global::EMP.Properties.Resources.퀵작업실행;
			this.ProdAutoWorkBT.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ProdAutoWorkBT.Name = "ProdAutoWorkBT";
			this.ProdAutoWorkBT.Size = new System.Drawing.Size(89, 24);
			this.ProdAutoWorkBT.Text = "퀵 작업실행";
			this.ProdAutoWorkBT.ToolTipText = "(F8) 리스트의 선택된 상품을 분석하여 최적의 작업목록을 만들어 실행하는 매니저를 엽니다.";
			this.ProdAutoWorkBT.Click += new System.EventHandler(this.QuickWorking_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 27);
			// 
			// toolStripDropDownButton1
			// 
			this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.수동매칭EXCEL업로드ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.toolStripSeparator4,
            this.BTChangePrice,
            this.카운팅매니저ToolStripMenuItem});
			this.toolStripDropDownButton1.Image = global::EMP.Properties.Resources.추가기능;
			this.toolStripDropDownButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
			this.toolStripDropDownButton1.Size = new System.Drawing.Size(82, 24);
			this.toolStripDropDownButton1.Text = "추가기능";
			// 
			// 수동매칭EXCEL업로드ToolStripMenuItem
			// 
			this.수동매칭EXCEL업로드ToolStripMenuItem.Image = global::EMP.Properties.Resources.엑셀;
			this.수동매칭EXCEL업로드ToolStripMenuItem.Name = "수동매칭EXCEL업로드ToolStripMenuItem";
			this.수동매칭EXCEL업로드ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
			this.수동매칭EXCEL업로드ToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.수동매칭EXCEL업로드ToolStripMenuItem.Text = "수동매칭EXCEL업로드";
			this.수동매칭EXCEL업로드ToolStripMenuItem.ToolTipText = "관리자가 수동 매칭 데이터를 일괄 업로드 합니다.";
			this.수동매칭EXCEL업로드ToolStripMenuItem.Click += new System.EventHandler(this.수동매칭EXCEL업로드Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Image = global::EMP.Properties.Resources.삭제;
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.U)));
			this.toolStripMenuItem2.Size = new System.Drawing.Size(238, 22);
			this.toolStripMenuItem2.Text = "상품 매칭해제";
			this.toolStripMenuItem2.ToolTipText = "관리자가 상품에 매칭된 정보를 해제하여 판매대기처리합니다.";
			this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(235, 6);
			// 
			// BTChangePrice
			// 
			this.BTChangePrice.Image = global::EMP.Properties.Resources.판매가매니저;
			this.BTChangePrice.Name = "BTChangePrice";
			this.BTChangePrice.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F9 | System.Windows.Forms.Keys.Control)));
			this.BTChangePrice.Size = new System.Drawing.Size(238, 22);
			this.BTChangePrice.Text = "판매가 매니저";
			this.BTChangePrice.ToolTipText = "상품의 가격을 일괄적으로 공식에 의해 조정 할 수 있습니다.";
			this.BTChangePrice.Click += new System.EventHandler(this.BTChangePrice_Click);
			// 
			// 카운팅매니저ToolStripMenuItem
			// 
			this.카운팅매니저ToolStripMenuItem.Image = global::EMP.Properties.Resources.카운팅;
			this.카운팅매니저ToolStripMenuItem.Name = "카운팅매니저ToolStripMenuItem";
			this.카운팅매니저ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F10 | System.Windows.Forms.Keys.Control)));
			this.카운팅매니저ToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.카운팅매니저ToolStripMenuItem.Text = "카운팅 매니저";
			this.카운팅매니저ToolStripMenuItem.ToolTipText = "상품의 구매수를 주문의 최신 정보에 맞춰 갱신할 수 있습니다.";
			this.카운팅매니저ToolStripMenuItem.Click += new System.EventHandler(this.카운팅매니저ToolStripMenuItem_Click);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.Controls.Add(this.tabMaster);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1228, 500);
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
			this.tabMaster.Name = "tabMaster";
			this.tabMaster.SelectedTabBold = true;
			this.tabMaster.Size = new System.Drawing.Size(1228, 500);
			this.tabMaster.TabAreaSpacing = 1;
			this.tabMaster.TabIndex = 10;
			this.tabMaster.TabsSpacing = 5;
			this.tabMaster.TabStyle = C1.Win.C1Command.TabStyleEnum.Rounded;
			this.tabMaster.VisualStyle = C1.Win.C1Command.VisualStyle.Office2010Blue;
			this.tabMaster.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
			// 
			// tab1
			// 
			this.tab1.Controls.Add(this.panel3);
			this.tab1.Controls.Add(this.panel2);
			this.tab1.Controls.Add(this.toolStrip1);
			this.tab1.ImageIndex = 1;
			this.tab1.Location = new System.Drawing.Point(1, 24);
			this.tab1.Name = "tab1";
			this.tab1.Size = new System.Drawing.Size(1226, 475);
			this.tab1.TabBackColorSelected = System.Drawing.Color.White;
			this.tab1.TabIndex = 0;
			this.tab1.Tag = "마스터상품";
			this.tab1.Text = "마스터상품";
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.Transparent;
			this.panel3.Controls.Add(this.grid);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 28);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(1226, 447);
			this.panel3.TabIndex = 11;
			// 
			// grid
			// 
			this.grid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.grid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
			this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
			this.grid.Cursor = System.Windows.Forms.Cursors.Default;
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.grid.DropMode = C1.Win.C1FlexGrid.DropModeEnum.Manual;
			this.grid.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)((((((C1.Win.C1FlexGrid.EditFlags.AutoSearch | C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick) 
            | C1.Win.C1FlexGrid.EditFlags.MultiCheck) 
            | C1.Win.C1FlexGrid.EditFlags.UseMnemonicKeys) 
            | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys) 
            | C1.Win.C1FlexGrid.EditFlags.DelayedCommit)));
			this.grid.Font = new System.Drawing.Font("돋움", 9F);
			this.grid.ForeColor = System.Drawing.Color.Black;
			this.grid.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.grid.Location = new System.Drawing.Point(0, 0);
			this.grid.Name = "grid";
			this.grid.PrimaryKeyFieldName = null;
			this.grid.Rows.Count = 13;
			this.grid.Rows.DefaultSize = 20;
			this.grid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.grid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.Hover;
			this.grid.Size = new System.Drawing.Size(1226, 447);
			this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
			this.grid.TabIndex = 10;
			this.grid.Tag = "TabProdMasterGrid";
			this.grid.visited = ((System.Collections.Generic.Dictionary<string, System.Collections.Queue>)(resources.GetObject("grid.visited")));
			this.grid.OnMouseWheelWithAlt += new BeatGrid.OnBeatGridMouseWheelHandler(this.grid_OnMouseWheelWithAlt);
			this.grid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.grid_AfterSelChange);
			this.grid.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_BeforeEdit);
			this.grid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_StartEdit);
			this.grid.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_LeaveEdit);
			this.grid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.grid_ValidateEdit);
			this.grid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.grid_OwnerDrawCell);
			this.grid.AfterSubtotal += new C1.Win.C1FlexGrid.SubtotalEventHandler(this.grid_AfterSubtotal);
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
			this.panel2.Size = new System.Drawing.Size(1226, 1);
			this.panel2.TabIndex = 11;
			// 
			// gridContextMenu
			// 
			this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ProductURLView,
            this.coupangBt,
            this.OrderDetailView,
            this.ProdShopDetailView,
            this.toolStripSeparator14,
            this.OrderCopyMenu,
            this.toolStripMenuItem1,
            this.OpenNewMulti,
            this.toolStripSeparator8,
            this.선택한분리옵션삭제ToolStripMenuItem,
            this.필수옵션분리하기ToolStripMenuItem,
            this.판매대기판매제외ToolStripMenuItem,
            this.판매제외판매대기ToolStripMenuItem,
            this.toolStripSeparator25,
            this.StateChangeMenu,
            this.MasterStateChangeMenu});
			this.gridContextMenu.Name = "gridContextMenu";
			this.gridContextMenu.Size = new System.Drawing.Size(290, 334);
			this.gridContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.gridContextMenu_Opening);
			this.gridContextMenu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridContextMenu_MouseClick);
			// 
			// ProductURLView
			// 
			this.ProductURLView.Image = global::EMP.Properties.Resources.퀵검색;
			this.ProductURLView.Name = "ProductURLView";
			this.ProductURLView.Size = new System.Drawing.Size(289, 24);
			this.ProductURLView.Text = "상품 미리보기 (&V)";
			this.ProductURLView.Click += new System.EventHandler(this.ProductURLView_Click);
			// 
			// coupangBt
			// 
			this.coupangBt.Image = global::EMP.Properties.Resources.퀵검색;
			this.coupangBt.Name = "coupangBt";
			this.coupangBt.Size = new System.Drawing.Size(289, 24);
			this.coupangBt.Text = "쿠팡 상품 미리보기 (&C)";
			this.coupangBt.Visible = false;
			this.coupangBt.Click += new System.EventHandler(this.coupangBt_Click);
			// 
			// OrderDetailView
			// 
			this.OrderDetailView.Image = global::EMP.Properties.Resources.상품수정;
			this.OrderDetailView.Name = "OrderDetailView";
			this.OrderDetailView.Size = new System.Drawing.Size(289, 24);
			this.OrderDetailView.Text = "상품 수정 (&E)";
			this.OrderDetailView.Click += new System.EventHandler(this.ProdDetailMenu_Click);
			// 
			// ProdShopDetailView
			// 
			this.ProdShopDetailView.Image = global::EMP.Properties.Resources.상품수정;
			this.ProdShopDetailView.Name = "ProdShopDetailView";
			this.ProdShopDetailView.Size = new System.Drawing.Size(289, 24);
			this.ProdShopDetailView.Text = "쇼핑몰 정보 수정 (&S)";
			this.ProdShopDetailView.Visible = false;
			this.ProdShopDetailView.Click += new System.EventHandler(this.ProdShopDetailView_Click);
			// 
			// toolStripSeparator14
			// 
			this.toolStripSeparator14.Name = "toolStripSeparator14";
			this.toolStripSeparator14.Size = new System.Drawing.Size(286, 6);
			// 
			// OrderCopyMenu
			// 
			this.OrderCopyMenu.Image = global::EMP.Properties.Resources.복사mini;
			this.OrderCopyMenu.Name = "OrderCopyMenu";
			this.OrderCopyMenu.Size = new System.Drawing.Size(289, 24);
			this.OrderCopyMenu.Text = "상품 복사 (&A)";
			this.OrderCopyMenu.Click += new System.EventHandler(this.ProdCopyMenu_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Image = global::EMP.Properties.Resources.삭제;
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(289, 24);
			this.toolStripMenuItem1.Text = "상품 삭제 (&D)";
			this.toolStripMenuItem1.Click += new System.EventHandler(this.DeleteProdMenu_Click);
			// 
			// OpenNewMulti
			// 
			this.OpenNewMulti.Image = global::EMP.Properties.Resources.템플릿;
			this.OpenNewMulti.Name = "OpenNewMulti";
			this.OpenNewMulti.Size = new System.Drawing.Size(289, 24);
			this.OpenNewMulti.Text = "이 상품들을 새창에서 열기 (&N)";
			this.OpenNewMulti.Click += new System.EventHandler(this.OpenNewMulti_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(286, 6);
			// 
			// 선택한분리옵션삭제ToolStripMenuItem
			// 
			this.선택한분리옵션삭제ToolStripMenuItem.Name = "선택한분리옵션삭제ToolStripMenuItem";
			this.선택한분리옵션삭제ToolStripMenuItem.Size = new System.Drawing.Size(289, 24);
			this.선택한분리옵션삭제ToolStripMenuItem.Text = "선택한 분리옵션 삭제";
			this.선택한분리옵션삭제ToolStripMenuItem.Visible = false;
			this.선택한분리옵션삭제ToolStripMenuItem.Click += new System.EventHandler(this.선택한분리옵션삭제ToolStripMenuItem_Click);
			// 
			// 필수옵션분리하기ToolStripMenuItem
			// 
			this.필수옵션분리하기ToolStripMenuItem.Name = "필수옵션분리하기ToolStripMenuItem";
			this.필수옵션분리하기ToolStripMenuItem.Size = new System.Drawing.Size(289, 24);
			this.필수옵션분리하기ToolStripMenuItem.Text = "옵션 분리하여 단일상품 생성하기";
			this.필수옵션분리하기ToolStripMenuItem.Visible = false;
			this.필수옵션분리하기ToolStripMenuItem.Click += new System.EventHandler(this.필수옵션분리하기ToolStripMenuItem_Click);
			// 
			// 판매대기판매제외ToolStripMenuItem
			// 
			this.판매대기판매제외ToolStripMenuItem.Name = "판매대기판매제외ToolStripMenuItem";
			this.판매대기판매제외ToolStripMenuItem.Size = new System.Drawing.Size(289, 24);
			this.판매대기판매제외ToolStripMenuItem.Text = "판매대기 → 판매제외 (&X)";
			this.판매대기판매제외ToolStripMenuItem.Click += new System.EventHandler(this.판매대기판매제외ToolStripMenuItem_Click);
			// 
			// 판매제외판매대기ToolStripMenuItem
			// 
			this.판매제외판매대기ToolStripMenuItem.Name = "판매제외판매대기ToolStripMenuItem";
			this.판매제외판매대기ToolStripMenuItem.Size = new System.Drawing.Size(289, 24);
			this.판매제외판매대기ToolStripMenuItem.Text = "판매제외 → 판매대기 (&R)";
			this.판매제외판매대기ToolStripMenuItem.Click += new System.EventHandler(this.판매제외판매대기ToolStripMenuItem_Click);
			// 
			// toolStripSeparator25
			// 
			this.toolStripSeparator25.Name = "toolStripSeparator25";
			this.toolStripSeparator25.Size = new System.Drawing.Size(286, 6);
			// 
			// StateChangeMenu
			// 
			this.StateChangeMenu.Image = global::EMP.Properties.Resources.퀵작업실행;
			this.StateChangeMenu.Name = "StateChangeMenu";
			this.StateChangeMenu.Size = new System.Drawing.Size(289, 24);
			this.StateChangeMenu.Text = "퀵 작업실행 (&W)";
			this.StateChangeMenu.Click += new System.EventHandler(this.QuickWorking_Click);
			// 
			// MasterStateChangeMenu
			// 
			this.MasterStateChangeMenu.Image = global::EMP.Properties.Resources.상태변경;
			this.MasterStateChangeMenu.Name = "MasterStateChangeMenu";
			this.MasterStateChangeMenu.Size = new System.Drawing.Size(289, 24);
			this.MasterStateChangeMenu.Text = "상태변경 (&Q)";
			// 
			// TabProdMasterGrid
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.panel1);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.Font = new System.Drawing.Font("돋움", 9F);
			this.Name = "TabProdMasterGrid";
			this.Size = new System.Drawing.Size(1228, 500);
			this.Tag = "";
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabMaster)).EndInit();
			this.tabMaster.ResumeLayout(false);
			this.tab1.ResumeLayout(false);
			this.tab1.PerformLayout();
			this.panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			this.gridContextMenu.ResumeLayout(false);
			this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton BTNext;
        private System.Windows.Forms.ToolStripLabel LBTotal;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripComboBox LBNow;
        private System.Windows.Forms.ToolStripButton BTPrev;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripComboBox LBPerPage;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripLabel StausSelected;
        private System.Windows.Forms.ToolStripButton SelectAllBT;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton BTSave;
        public System.Windows.Forms.ToolStripButton BTSlaveBatch;
        private System.Windows.Forms.ToolStripButton BTExcel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem BTChangePrice;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton ProdAutoWorkBT;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton BTRefresh;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private BeatGrid grid;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem ProductURLView;
        private System.Windows.Forms.ToolStripMenuItem OrderDetailView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem OrderCopyMenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem OpenNewMulti;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator25;
        private System.Windows.Forms.ToolStripMenuItem 선택한분리옵션삭제ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ProdShopDetailView;
        private System.Windows.Forms.ToolStripMenuItem 판매제외판매대기ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 판매대기판매제외ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 필수옵션분리하기ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MasterStateChangeMenu;
        private C1.Win.C1Command.C1DockingTab tabMaster;
        private C1.Win.C1Command.C1DockingTabPage tab1;
        private System.Windows.Forms.ToolStripMenuItem 카운팅매니저ToolStripMenuItem;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 수동매칭EXCEL업로드ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem StateChangeMenu;
        private System.Windows.Forms.ToolStripMenuItem coupangBt;
    }
}
