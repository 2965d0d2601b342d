namespace EMP
{
    partial class TabOrderCustomMatch
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (m != null)
            {
                m.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabOrderCustomMatch));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Cancel = new System.Windows.Forms.Button();
            this.FormPanel = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.c1SuperLabel1 = new C1.Win.C1SuperTooltip.C1SuperLabel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabMaster = new C1.Win.C1Command.C1DockingTab();
            this.tab1 = new C1.Win.C1Command.C1DockingTabPage();
            this.grid = new BeatGrid();
            this.panel6 = new System.Windows.Forms.Panel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.BTNext = new System.Windows.Forms.ToolStripButton();
            this.LBTotal = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.LBNow = new System.Windows.Forms.ToolStripComboBox();
            this.BTPrev = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.LBPerPage = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.btSMS = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.btExcelDown = new System.Windows.Forms.ToolStripButton();
            this.btExcelUp = new System.Windows.Forms.ToolStripButton();
            this.search_type = new BeatComboBox();
            this.search = new System.Windows.Forms.Button();
            this.search_text = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.FormPanel.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabMaster)).BeginInit();
            this.tabMaster.SuspendLayout();
            this.tab1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = global::EMP.Properties.Resources.스마트일괄정리_백그라운드;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(155, 759);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Cancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(155, 719);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(787, 40);
            this.panel1.TabIndex = 16;
            // 
            // Cancel
            // 
            this.Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Font = new System.Drawing.Font("돋움", 8F);
            this.Cancel.Location = new System.Drawing.Point(712, 6);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(66, 27);
            this.Cancel.TabIndex = 1;
            this.Cancel.Text = "닫기 (&X)";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // FormPanel
            // 
            this.FormPanel.BackColor = System.Drawing.SystemColors.Window;
            this.FormPanel.Controls.Add(this.splitContainer1);
            this.FormPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormPanel.Location = new System.Drawing.Point(155, 0);
            this.FormPanel.Name = "FormPanel";
            this.FormPanel.Size = new System.Drawing.Size(787, 719);
            this.FormPanel.TabIndex = 17;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.c1SuperLabel1);
            this.splitContainer1.Panel1.Controls.Add(this.panel5);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(5);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel3);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(5);
            this.splitContainer1.Size = new System.Drawing.Size(787, 719);
            this.splitContainer1.SplitterDistance = 176;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // c1SuperLabel1
            // 
            this.c1SuperLabel1.AutoSize = true;
            this.c1SuperLabel1.BackColor = System.Drawing.Color.White;
            this.c1SuperLabel1.Location = new System.Drawing.Point(3, 9);
            this.c1SuperLabel1.Name = "c1SuperLabel1";
            this.c1SuperLabel1.Size = new System.Drawing.Size(781, 168);
            this.c1SuperLabel1.TabIndex = 11;
            this.c1SuperLabel1.Text = resources.GetString("c1SuperLabel1.Text");
            this.c1SuperLabel1.UseMnemonic = true;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Black;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(5, 5);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(777, 1);
            this.panel5.TabIndex = 10;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Black;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(5, 5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(777, 1);
            this.panel3.TabIndex = 12;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tabMaster);
            this.panel2.Controls.Add(this.search_type);
            this.panel2.Controls.Add(this.search);
            this.panel2.Controls.Add(this.search_text);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(5, 5);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(777, 532);
            this.panel2.TabIndex = 0;
            // 
            // tabMaster
            // 
            this.tabMaster.AcceptsCtrlTab = false;
            this.tabMaster.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMaster.Animate = false;
            this.tabMaster.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabMaster.Controls.Add(this.tab1);
            this.tabMaster.KeepClosedPages = false;
            this.tabMaster.Location = new System.Drawing.Point(1, 32);
            this.tabMaster.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.tabMaster.Name = "tabMaster";
            this.tabMaster.SelectedIndex = 3;
            this.tabMaster.SelectedTabBold = true;
            this.tabMaster.Size = new System.Drawing.Size(776, 500);
            this.tabMaster.TabAreaBackColor = System.Drawing.Color.White;
            this.tabMaster.TabAreaSpacing = 1;
            this.tabMaster.TabIndex = 27;
            this.tabMaster.TabsSpacing = 5;
            this.tabMaster.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            // 
            // tab1
            // 
            this.tab1.CaptionText = "전체규칙";
            this.tab1.Controls.Add(this.grid);
            this.tab1.Controls.Add(this.panel6);
            this.tab1.Controls.Add(this.toolStrip2);
            this.tab1.Location = new System.Drawing.Point(1, 24);
            this.tab1.Name = "tab1";
            this.tab1.Size = new System.Drawing.Size(774, 475);
            this.tab1.TabBackColor = System.Drawing.Color.White;
            this.tab1.TabBackColorSelected = System.Drawing.Color.White;
            this.tab1.TabIndex = 0;
            this.tab1.Text = "전체규칙";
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
            this.grid.Font = new System.Drawing.Font("돋움", 9F);
            this.grid.ForeColor = System.Drawing.Color.Black;
            this.grid.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.grid.Location = new System.Drawing.Point(0, 26);
            this.grid.Name = "grid";
            this.grid.PrimaryKeyFieldName = null;
            this.grid.Rows.DefaultSize = 20;
            this.grid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.grid.Size = new System.Drawing.Size(774, 449);
            this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
            this.grid.TabIndex = 3;
            this.grid.visited = ((System.Collections.Generic.Dictionary<string, System.Collections.Queue>)(resources.GetObject("grid.visited")));
            this.grid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.grid_OwnerDrawCell);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Black;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 25);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(774, 1);
            this.panel6.TabIndex = 13;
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
            this.toolStripButton9,
            this.toolStripSeparator8,
            this.btSMS,
            this.toolStripButton10,
            this.toolStripSeparator9,
            this.btExcelDown,
            this.btExcelUp});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(774, 25);
            this.toolStrip2.TabIndex = 12;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // BTNext
            // 
            this.BTNext.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.BTNext.AutoToolTip = false;
            this.BTNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BTNext.Image = global::EMP.Properties.Resources.화살표_라이트;
            this.BTNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BTNext.Name = "BTNext";
            this.BTNext.Size = new System.Drawing.Size(23, 22);
            this.BTNext.Text = "다음";
            this.BTNext.ToolTipText = "다음페이지\r\n\r\nALT + → 또는\r\nALT + ↓ 또는\r\nALT + 휠스크롤\r\n";
            this.BTNext.Click += new System.EventHandler(this.BTNext_Click);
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
            this.LBNow.Size = new System.Drawing.Size(45, 23);
            this.LBNow.Text = "1";
            this.LBNow.SelectedIndexChanged += new System.EventHandler(this.LBNow_Leave);
            this.LBNow.Leave += new System.EventHandler(this.LBNow_Leave);
            this.LBNow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LBNow_KeyDown);
            // 
            // BTPrev
            // 
            this.BTPrev.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.BTPrev.AutoToolTip = false;
            this.BTPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BTPrev.Image = global::EMP.Properties.Resources.화살표_레프트;
            this.BTPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BTPrev.Name = "BTPrev";
            this.BTPrev.Size = new System.Drawing.Size(23, 22);
            this.BTPrev.Text = "이전";
            this.BTPrev.ToolTipText = "이전페이지\r\n\r\nALT + ← 또는 \r\nALT + ↑또는\r\nALT + 휠스크롤";
            this.BTPrev.Click += new System.EventHandler(this.BTPrev_Click);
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
            this.LBPerPage.Size = new System.Drawing.Size(55, 23);
            this.LBPerPage.SelectedIndexChanged += new System.EventHandler(this.LBPerPage_SelectedIndexChanged);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(53, 22);
            this.toolStripLabel5.Text = "페이지당";
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.AutoToolTip = false;
            this.toolStripButton9.Image = global::EMP.Properties.Resources.새로고침;
            this.toolStripButton9.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new System.Drawing.Size(73, 22);
            this.toolStripButton9.Text = "새로고침";
            this.toolStripButton9.ToolTipText = "(F5) 리스트에 표시된 모든 자료를 다시 불러옵니다.";
            this.toolStripButton9.Click += new System.EventHandler(this.search_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // btSMS
            // 
            this.btSMS.AutoToolTip = false;
            this.btSMS.Image = global::EMP.Properties.Resources.추가_한줄추가;
            this.btSMS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btSMS.Name = "btSMS";
            this.btSMS.Size = new System.Drawing.Size(49, 22);
            this.btSMS.Text = "추가";
            this.btSMS.ToolTipText = "신규규칙을 추가합니다.";
            this.btSMS.Click += new System.EventHandler(this.addBt_Click);
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.AutoToolTip = false;
            this.toolStripButton10.Image = global::EMP.Properties.Resources.삭제;
            this.toolStripButton10.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Size = new System.Drawing.Size(49, 22);
            this.toolStripButton10.Text = "삭제";
            this.toolStripButton10.ToolTipText = "선택한 자료를 DB에서 삭제합니다.";
            this.toolStripButton10.Click += new System.EventHandler(this.deleteBt_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // btExcelDown
            // 
            this.btExcelDown.AutoToolTip = false;
            this.btExcelDown.Image = global::EMP.Properties.Resources.엑셀;
            this.btExcelDown.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btExcelDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btExcelDown.Name = "btExcelDown";
            this.btExcelDown.Size = new System.Drawing.Size(65, 22);
            this.btExcelDown.Text = "EXCEL";
            this.btExcelDown.ToolTipText = "(ctrl + d) 자료를 EXCEL 파일로 다운로드 합니다.";
            this.btExcelDown.Click += new System.EventHandler(this.ExcelDown_Click);
            // 
            // btExcelUp
            // 
            this.btExcelUp.AutoToolTip = false;
            this.btExcelUp.Image = global::EMP.Properties.Resources.엑셀;
            this.btExcelUp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btExcelUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btExcelUp.Name = "btExcelUp";
            this.btExcelUp.Size = new System.Drawing.Size(101, 22);
            this.btExcelUp.Text = "EXCEL업로드";
            this.btExcelUp.ToolTipText = "(ctrl + u) 규칙을 엑셀파일을 업로드하여 입력합니다.";
            this.btExcelUp.Click += new System.EventHandler(this.ExcelForm_Click);
            // 
            // search_type
            // 
            this.search_type.DItems = null;
            this.search_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.search_type.FormattingEnabled = true;
            this.search_type.Items.AddRange(new object[] {
            "전체",
            "기준상품명",
            "변경상품명",
            "비고"});
            this.search_type.Location = new System.Drawing.Point(5, 6);
            this.search_type.Name = "search_type";
            this.search_type.Size = new System.Drawing.Size(121, 20);
            this.search_type.TabIndex = 26;
            // 
            // search
            // 
            this.search.Font = new System.Drawing.Font("돋움", 8F);
            this.search.Location = new System.Drawing.Point(446, 5);
            this.search.Name = "search";
            this.search.Size = new System.Drawing.Size(71, 22);
            this.search.TabIndex = 15;
            this.search.Text = "검 색";
            this.search.UseVisualStyleBackColor = true;
            this.search.Click += new System.EventHandler(this.search_Click);
            // 
            // search_text
            // 
            this.search_text.Location = new System.Drawing.Point(132, 6);
            this.search_text.Name = "search_text";
            this.search_text.Size = new System.Drawing.Size(308, 21);
            this.search_text.TabIndex = 14;
            this.search_text.KeyDown += new System.Windows.Forms.KeyEventHandler(this.search_text_KeyDown);
            // 
            // TabOrderCustomMatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(942, 759);
            this.Controls.Add(this.FormPanel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TabOrderCustomMatch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "[전용] 가나몰 주문 정리 매니저";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.FormPanel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabMaster)).EndInit();
            this.tabMaster.ResumeLayout(false);
            this.tab1.ResumeLayout(false);
            this.tab1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Panel FormPanel;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel2;
        private BeatGrid grid;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button search;
        private System.Windows.Forms.TextBox search_text;
        private BeatComboBox search_type;
        private C1.Win.C1Command.C1DockingTab tabMaster;
        private C1.Win.C1Command.C1DockingTabPage tab1;
        public System.Windows.Forms.ToolStrip toolStrip2;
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
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton btExcelDown;
        private System.Windows.Forms.ToolStripButton btExcelUp;
        private System.Windows.Forms.ToolStripButton btSMS;
        private System.Windows.Forms.Panel panel6;
        private C1.Win.C1SuperTooltip.C1SuperLabel c1SuperLabel1;
    }
}
