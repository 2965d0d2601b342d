namespace EMP
{
    partial class TabCSGrid
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabCSGrid));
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
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.BTExcel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ProductURLView = new System.Windows.Forms.ToolStripMenuItem();
            this.OrderView = new System.Windows.Forms.ToolStripMenuItem();
            this.OcodeView = new System.Windows.Forms.ToolStripMenuItem();
            this.OidView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.SaveCSAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.StateChangeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.IntantSendBT = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.BTSave = new System.Windows.Forms.ToolStripButton();
            this.BTRefresh = new System.Windows.Forms.ToolStripButton();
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
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1109, 635);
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
            this.tabMaster.SelectedIndex = 3;
            this.tabMaster.SelectedTabBold = true;
            this.tabMaster.Size = new System.Drawing.Size(1109, 635);
            this.tabMaster.TabAreaSpacing = 1;
            this.tabMaster.TabIndex = 10;
            this.tabMaster.TabsSpacing = 5;
            this.tabMaster.TabStyle = C1.Win.C1Command.TabStyleEnum.Sloping;
            this.tabMaster.VisualStyle = C1.Win.C1Command.VisualStyle.Office2010Silver;
            this.tabMaster.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Silver;
            // 
            // tab1
            // 
            this.tab1.Controls.Add(this.panel3);
            this.tab1.Controls.Add(this.panel2);
            this.tab1.Controls.Add(this.toolStrip2);
            this.tab1.ImageIndex = 1;
            this.tab1.Location = new System.Drawing.Point(1, 24);
            this.tab1.Name = "tab1";
            this.tab1.Size = new System.Drawing.Size(1107, 610);
            this.tab1.TabBackColorSelected = System.Drawing.Color.White;
            this.tab1.TabIndex = 0;
            this.tab1.Tag = "마스터상품";
            this.tab1.Text = "전체문의";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.grid);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 26);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1107, 584);
            this.panel3.TabIndex = 15;
            // 
            // grid
            // 
            this.grid.BackColor = System.Drawing.Color.Transparent;
            this.grid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.grid.DropMode = C1.Win.C1FlexGrid.DropModeEnum.Manual;
            this.grid.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)((((((C1.Win.C1FlexGrid.EditFlags.AutoSearch | C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick) 
            | C1.Win.C1FlexGrid.EditFlags.MultiCheck) 
            | C1.Win.C1FlexGrid.EditFlags.UseMnemonic) 
            | C1.Win.C1FlexGrid.EditFlags.UseNumericEditor) 
            | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys)));
            this.grid.Font = new System.Drawing.Font("돋움", 9F);
            this.grid.ForeColor = System.Drawing.Color.Black;
            this.grid.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.PrimaryKeyFieldName = null;
            this.grid.Rows.Count = 1;
            this.grid.Rows.DefaultSize = 20;
            this.grid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grid.Size = new System.Drawing.Size(1107, 584);
            this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
            this.grid.TabIndex = 14;
            this.grid.visited = ((System.Collections.Generic.Dictionary<string, System.Collections.Queue>)(resources.GetObject("grid.visited")));
            this.grid.OnMouseWheelWithAlt += new EMP.BeatGrid.OnBeatGridMouseWheelHandler(this.grid_OnMouseWheelWithAlt);
            this.grid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.grid_AfterSelChange);
            this.grid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.grid_OwnerDrawCell);
            this.grid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grid_MouseClick);
            this.grid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grid_SelectData);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Black;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 25);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1107, 1);
            this.panel2.TabIndex = 12;
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.toolStrip2.Font = new System.Drawing.Font("돋움", 9F);
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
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
            this.toolStripButton10,
            this.toolStripSeparator9,
            this.BTExcel,
            this.toolStripSeparator1,
            this.toolStripButton3,
            this.toolStripSeparator4,
            this.toolStripButton4});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(1107, 25);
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
            this.BTNext.Size = new System.Drawing.Size(23, 22);
            this.BTNext.Text = "다음";
            this.BTNext.ToolTipText = "다음페이지\r\n\r\nALT + → 또는\r\nALT + ↓ 또는\r\nALT + 휠스크롤\r\n";
            this.BTNext.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // LBTotal
            // 
            this.LBTotal.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.LBTotal.Name = "LBTotal";
            this.LBTotal.Size = new System.Drawing.Size(11, 22);
            this.LBTotal.Text = "1";
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(11, 22);
            this.toolStripLabel4.Text = "/";
            // 
            // LBNow
            // 
            this.LBNow.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.LBNow.AutoSize = false;
            this.LBNow.DropDownWidth = 50;
            this.LBNow.MaxDropDownItems = 10;
            this.LBNow.Name = "LBNow";
            this.LBNow.Size = new System.Drawing.Size(55, 23);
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
            this.BTPrev.Size = new System.Drawing.Size(23, 22);
            this.BTPrev.Text = "이전";
            this.BTPrev.ToolTipText = "이전페이지\r\n\r\nALT + ← 또는 \r\nALT + ↑또는\r\nALT + 휠스크롤";
            this.BTPrev.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // LBPerPage
            // 
            this.LBPerPage.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.LBPerPage.AutoSize = false;
            this.LBPerPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LBPerPage.DropDownWidth = 50;
            this.LBPerPage.MaxDropDownItems = 10;
            this.LBPerPage.Name = "LBPerPage";
            this.LBPerPage.Size = new System.Drawing.Size(45, 23);
            this.LBPerPage.SelectedIndexChanged += new System.EventHandler(this.LBPerPage_SelectedIndexChanged);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(53, 22);
            this.toolStripLabel5.Text = "페이지당";
            // 
            // SelectAllBT
            // 
            this.SelectAllBT.Image = global::EMP.Properties.Resources.전체선택;
            this.SelectAllBT.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SelectAllBT.Name = "SelectAllBT";
            this.SelectAllBT.Size = new System.Drawing.Size(73, 22);
            this.SelectAllBT.Tag = "0";
            this.SelectAllBT.Text = "전체선택";
            this.SelectAllBT.Click += new System.EventHandler(this.SelectAllBT_Click);
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.Image = global::EMP.Properties.Resources.새로고침;
            this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new System.Drawing.Size(73, 22);
            this.toolStripButton9.Text = "새로고침";
            this.toolStripButton9.Click += new System.EventHandler(this.toolStripButton9_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.Image = global::EMP.Properties.Resources.삭제;
            this.toolStripButton10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Size = new System.Drawing.Size(49, 22);
            this.toolStripButton10.Text = "삭제";
            this.toolStripButton10.ToolTipText = "선택한 자료를 DB에서 삭제합니다.";
            this.toolStripButton10.Click += new System.EventHandler(this.toolStripButton10_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // BTExcel
            // 
            this.BTExcel.Image = global::EMP.Properties.Resources.엑셀;
            this.BTExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BTExcel.Name = "BTExcel";
            this.BTExcel.Size = new System.Drawing.Size(65, 22);
            this.BTExcel.Text = "EXCEL";
            this.BTExcel.Click += new System.EventHandler(this.BTExcel_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = global::EMP.Properties.Resources.머리말꼬리말;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(131, 22);
            this.toolStripButton3.Text = "머리말/꼬리말 설정";
            this.toolStripButton3.ToolTipText = "답변 머리말/꼬리말을 설정하시면, 답변을 작성할때 답변칸의 위/아래에 자동 기재 됩니다.";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click_1);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Image = global::EMP.Properties.Resources.일괄답변;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(77, 22);
            this.toolStripButton4.Text = "일괄 답변";
            this.toolStripButton4.ToolTipText = "일괄 답변을 설정하시면, 선택한 문의에 대해 설정한 답변이 일괄로 등록 됩니다.";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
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
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ProductURLView,
            this.OrderView,
            this.OcodeView,
            this.OidView,
            this.toolStripSeparator2,
            this.SaveCSAll,
            this.toolStripSeparator13,
            this.StateChangeMenu,
            this.IntantSendBT});
            this.gridContextMenu.Name = "gridContextMenu";
            this.gridContextMenu.Size = new System.Drawing.Size(264, 170);
            this.gridContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.gridContextMenu_Opening);
            // 
            // ProductURLView
            // 
            this.ProductURLView.Image = global::EMP.Properties.Resources.퀵검색;
            this.ProductURLView.Name = "ProductURLView";
            this.ProductURLView.Size = new System.Drawing.Size(263, 22);
            this.ProductURLView.Text = "상품 페이지 보기 (&V)";
            this.ProductURLView.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // OrderView
            // 
            this.OrderView.Image = global::EMP.Properties.Resources.주문상세정보보기;
            this.OrderView.Name = "OrderView";
            this.OrderView.Size = new System.Drawing.Size(263, 22);
            this.OrderView.Text = "주문내역 (&O)";
            this.OrderView.Click += new System.EventHandler(this.OrderView_Click);
            // 
            // OcodeView
            // 
            this.OcodeView.Image = global::EMP.Properties.Resources.주문상세정보보기;
            this.OcodeView.Name = "OcodeView";
            this.OcodeView.Size = new System.Drawing.Size(263, 22);
            this.OcodeView.Text = "주문내역 (&O)";
            this.OcodeView.Click += new System.EventHandler(this.OcodeView_Click);
            // 
            // OidView
            // 
            this.OidView.Image = global::EMP.Properties.Resources.주문상세정보보기;
            this.OidView.Name = "OidView";
            this.OidView.Size = new System.Drawing.Size(263, 22);
            this.OidView.Text = "주문내역 (&O)";
            this.OidView.Click += new System.EventHandler(this.OcodeView_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(260, 6);
            // 
            // SaveCSAll
            // 
            this.SaveCSAll.Image = global::EMP.Properties.Resources.일괄답변;
            this.SaveCSAll.Name = "SaveCSAll";
            this.SaveCSAll.Size = new System.Drawing.Size(263, 22);
            this.SaveCSAll.Text = "일괄 답변하기 (&A)";
            this.SaveCSAll.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(260, 6);
            // 
            // StateChangeMenu
            // 
            this.StateChangeMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem10,
            this.toolStripMenuItem11,
            this.toolStripMenuItem12,
            this.toolStripMenuItem13,
            this.toolStripMenuItem14});
            this.StateChangeMenu.Image = global::EMP.Properties.Resources.상태변경;
            this.StateChangeMenu.Name = "StateChangeMenu";
            this.StateChangeMenu.Size = new System.Drawing.Size(263, 22);
            this.StateChangeMenu.Text = "상태변경 (&Q)";
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(141, 22);
            this.toolStripMenuItem10.Tag = "신규";
            this.toolStripMenuItem10.Text = "신규 (&1)";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.StateChangeAction);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(141, 22);
            this.toolStripMenuItem11.Tag = "답변완료";
            this.toolStripMenuItem11.Text = "답변완료 (&2)";
            this.toolStripMenuItem11.Click += new System.EventHandler(this.StateChangeAction);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(141, 22);
            this.toolStripMenuItem12.Tag = "전송완료";
            this.toolStripMenuItem12.Text = "전송완료 (&3)";
            this.toolStripMenuItem12.Click += new System.EventHandler(this.StateChangeAction);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(141, 22);
            this.toolStripMenuItem13.Tag = "보류";
            this.toolStripMenuItem13.Text = "보류 (&4)";
            this.toolStripMenuItem13.Click += new System.EventHandler(this.StateChangeAction);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(141, 22);
            this.toolStripMenuItem14.Tag = "확인완료";
            this.toolStripMenuItem14.Text = "확인완료 (&5)";
            this.toolStripMenuItem14.Click += new System.EventHandler(this.StateChangeAction);
            // 
            // IntantSendBT
            // 
            this.IntantSendBT.Image = global::EMP.Properties.Resources.퀵작업실행;
            this.IntantSendBT.Name = "IntantSendBT";
            this.IntantSendBT.Size = new System.Drawing.Size(263, 22);
            this.IntantSendBT.Text = "이 답변(0)건들을 즉시 답변전송 (&F)";
            this.IntantSendBT.Click += new System.EventHandler(this.IntantSendBT_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 20);
            this.toolStripButton1.Text = "다음";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 20);
            this.toolStripButton2.Text = "이전";
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(75, 20);
            this.toolStripButton5.Tag = "0";
            this.toolStripButton5.Text = "전체선택";
            // 
            // BTSave
            // 
            this.BTSave.Image = ((System.Drawing.Image)(resources.GetObject("BTSave.Image")));
            this.BTSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BTSave.Name = "BTSave";
            this.BTSave.Size = new System.Drawing.Size(51, 20);
            this.BTSave.Text = "저장";
            // 
            // BTRefresh
            // 
            this.BTRefresh.Image = ((System.Drawing.Image)(resources.GetObject("BTRefresh.Image")));
            this.BTRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BTRefresh.Name = "BTRefresh";
            this.BTRefresh.Size = new System.Drawing.Size(75, 20);
            this.BTRefresh.Text = "새로고침";
            // 
            // TabCSGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TabCSGrid";
            this.Size = new System.Drawing.Size(1109, 635);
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

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private C1.Win.C1Command.C1DockingTab tabMaster;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton BTSave;
        private System.Windows.Forms.ToolStripButton BTRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton BTNext;
        private System.Windows.Forms.ToolStripLabel LBTotal;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripComboBox LBNow;
        private System.Windows.Forms.ToolStripButton BTPrev;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripComboBox LBPerPage;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripButton SelectAllBT;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem ProductURLView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem StateChangeMenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
        private BeatGrid grid;
        private System.Windows.Forms.ToolStripMenuItem SaveCSAll;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ToolStripMenuItem OrderView;
        private System.Windows.Forms.ToolStripMenuItem OcodeView;
        private System.Windows.Forms.ToolStripMenuItem OidView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        public C1.Win.C1Command.C1DockingTabPage tab1;
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem IntantSendBT;
        private System.Windows.Forms.ToolStripButton BTExcel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
    }
}
