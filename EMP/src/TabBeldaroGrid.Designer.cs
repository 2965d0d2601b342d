namespace EMP
{
    partial class TabBeldaroGrid
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabBeldaroGrid));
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
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.NewWindowPKs = new System.Windows.Forms.TextBox();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ProductURLView = new System.Windows.Forms.ToolStripMenuItem();
            this.OrderView = new System.Windows.Forms.ToolStripMenuItem();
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
            this.tabMaster.TabStyle = ((C1.Win.C1Command.TabStyleEnum)(2));
            this.tabMaster.VisualStyle = ((C1.Win.C1Command.VisualStyle)(12));
            this.tabMaster.VisualStyleBase = ((C1.Win.C1Command.VisualStyle)(12));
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
            this.tab1.TabBackColor = System.Drawing.Color.FromArgb(235, 235, 235);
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
            this.grid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.grid.DropMode = C1.Win.C1FlexGrid.DropModeEnum.Manual;
            this.grid.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)(95));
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
            this.grid.OnMouseWheelWithAlt += new EMP.BeatGrid.OnBeatGridMouseWheelHandler(this.grid_OnMouseWheelWithAlt);
            this.grid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.grid_AfterSelChange);
            this.grid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.grid_OwnerDrawCell);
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
            this.toolStrip2.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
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
            this.btExcelDown});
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
            this.LBPerPage.Size = new System.Drawing.Size(55, 23);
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
            this.SelectAllBT.Visible = false;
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
            this.btExcelDown.Visible = false;
            this.btExcelDown.Click += new System.EventHandler(this.btExcelDown_Click);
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
            // gridContextMenu
            // 
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ProductURLView,
            this.OrderView});
            this.gridContextMenu.Name = "gridContextMenu";
            this.gridContextMenu.Size = new System.Drawing.Size(187, 48);
            this.gridContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.gridContextMenu_Opening);
            // 
            // ProductURLView
            // 
            this.ProductURLView.Image = global::EMP.Properties.Resources.퀵검색;
            this.ProductURLView.Name = "ProductURLView";
            this.ProductURLView.Size = new System.Drawing.Size(186, 22);
            this.ProductURLView.Text = "상품 페이지 보기 (&V)";
            this.ProductURLView.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // OrderView
            // 
            this.OrderView.Image = global::EMP.Properties.Resources.주문상세정보보기;
            this.OrderView.Name = "OrderView";
            this.OrderView.Size = new System.Drawing.Size(186, 22);
            this.OrderView.Text = "주문내역 (&O)";
            this.OrderView.Click += new System.EventHandler(this.OrderView_Click);
            // 
            // TabBeldaroGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.NewWindowPKs);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TabBeldaroGrid";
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

        private System.Windows.Forms.Panel panel1;
        private C1.Win.C1Command.C1DockingTab tabMaster;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton BTNext;
        private System.Windows.Forms.ToolStripLabel LBTotal;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripComboBox LBNow;
        private System.Windows.Forms.ToolStripButton BTPrev;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripComboBox LBPerPage;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton btExcelDown;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        public System.Windows.Forms.TextBox NewWindowPKs;
        public System.Windows.Forms.ToolStrip toolStrip2;
        public C1.Win.C1Command.C1DockingTabPage tab1;
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        private BeatGrid grid;
        public System.Windows.Forms.ToolStripButton SelectAllBT;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator26;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem ProductURLView;
        private System.Windows.Forms.ToolStripMenuItem OrderView;
        private System.Windows.Forms.ToolStripButton btSave;
    }
}
