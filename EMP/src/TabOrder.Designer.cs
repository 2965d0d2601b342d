namespace EMP
{
    partial class TabOrder
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (System.Exception)
            {
            }
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panel5 = new System.Windows.Forms.Panel();
            this.MultiSearchTextBox = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.MultiSearchButton = new C1.Win.C1Input.C1Button();
            this.MultiSearchLabel = new System.Windows.Forms.Label();
            this.c1SplitContainer1 = new C1.Win.C1SplitContainer.C1SplitContainer();
            this.c1SplitterPanel1 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.c1SplitContainer2 = new C1.Win.C1SplitContainer.C1SplitContainer();
            this.c1SplitterPanel4 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.tabOrderDetailPreview1 = new EMP.TOrder.TabOrderDetailPreview();
            this.c1SplitterPanel5 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.c1Button7 = new C1.Win.C1Input.C1Button();
            this.c1Button4 = new C1.Win.C1Input.C1Button();
            this.c1DockingTab2 = new C1.Win.C1Command.C1DockingTab();
            this.CtiLogTabPage = new C1.Win.C1Command.C1DockingTabPage();
            this.tabOrderTelCS1 = new EMP.TabOrderTelCS();
            this.c1DockingTabPage2 = new C1.Win.C1Command.C1DockingTabPage();
            this.tabOrderCS1 = new EMP.TabOrderCS();
            this.c1DockingTabPage1 = new C1.Win.C1Command.C1DockingTabPage();
            this.tabOrderLog1 = new EMP.TabOrderLogGrid();
            this.ErpLogTabPage = new C1.Win.C1Command.C1DockingTabPage();
            this.tabErpLog1 = new EMP.TabOrderLogGrid();
            this.c1SplitterPanel2 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.c1SplitContainer3 = new C1.Win.C1SplitContainer.C1SplitContainer();
            this.c1SplitterPanel8 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.sp1 = new System.Windows.Forms.Panel();
            this.tabProdSiteId1 = new EMP.Common.TreeSiteId();
            this.c1Button1 = new C1.Win.C1Input.C1Button();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.sp5 = new System.Windows.Forms.Panel();
            this.treeOrderStock1 = new EMP.TOrder.TreeOrderStock();
            this.c1Button5 = new C1.Win.C1Input.C1Button();
            this.splitter4 = new System.Windows.Forms.Splitter();
            this.sp8 = new System.Windows.Forms.Panel();
            this.tabOrderAldalixTree1 = new EMP.TOrder.Aldalix.TabOrderAldalixTree();
            this.c1Button9 = new C1.Win.C1Input.C1Button();
            this.sp7 = new System.Windows.Forms.Panel();
            this.tabOrderLeadersTree1 = new EMP.TOrder.Detail.TabOrderLeadersTree();
            this.c1Button8 = new C1.Win.C1Input.C1Button();
            this.splitter5 = new System.Windows.Forms.Splitter();
            this.sp6 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeOrderErp1 = new EMP.TOrder.TreeOrderStock();
            this.treeOrderErp2 = new EMP.TOrder.TreeOrderStock();
            this.c1Button6 = new C1.Win.C1Input.C1Button();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.sp2 = new System.Windows.Forms.Panel();
            this.tabOrderMyCate2 = new EMP.Common.TabOrderMyCate();
            this.c1Button2 = new C1.Win.C1Input.C1Button();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.sp3 = new System.Windows.Forms.Panel();
            this.tabMulti = new System.Windows.Forms.Panel();
            this.c1Button3 = new C1.Win.C1Input.C1Button();
            this.c1SplitterPanel3 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.tabOrderGrid1 = new EMP.TOrder.TabOrderGrid();
            this.panel5.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1SplitContainer1)).BeginInit();
            this.c1SplitContainer1.SuspendLayout();
            this.c1SplitterPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1SplitContainer2)).BeginInit();
            this.c1SplitContainer2.SuspendLayout();
            this.c1SplitterPanel4.SuspendLayout();
            this.c1SplitterPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1DockingTab2)).BeginInit();
            this.c1DockingTab2.SuspendLayout();
            this.CtiLogTabPage.SuspendLayout();
            this.c1DockingTabPage2.SuspendLayout();
            this.c1DockingTabPage1.SuspendLayout();
            this.ErpLogTabPage.SuspendLayout();
            this.c1SplitterPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1SplitContainer3)).BeginInit();
            this.c1SplitContainer3.SuspendLayout();
            this.c1SplitterPanel8.SuspendLayout();
            this.sp1.SuspendLayout();
            this.sp5.SuspendLayout();
            this.sp8.SuspendLayout();
            this.sp7.SuspendLayout();
            this.sp6.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.sp2.SuspendLayout();
            this.sp3.SuspendLayout();
            this.tabMulti.SuspendLayout();
            this.c1SplitterPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.MultiSearchTextBox);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 27);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(147, 201);
            this.panel5.TabIndex = 3;
            // 
            // MultiSearchTextBox
            // 
            this.MultiSearchTextBox.AcceptsReturn = true;
            this.MultiSearchTextBox.AllowDrop = true;
            this.MultiSearchTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MultiSearchTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MultiSearchTextBox.Location = new System.Drawing.Point(0, 0);
            this.MultiSearchTextBox.Multiline = true;
            this.MultiSearchTextBox.Name = "MultiSearchTextBox";
            this.MultiSearchTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.MultiSearchTextBox.Size = new System.Drawing.Size(147, 201);
            this.MultiSearchTextBox.TabIndex = 4;
            this.MultiSearchTextBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.MultiSearchTextBox_DragDrop);
            this.MultiSearchTextBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.MultiSearchTextBox_DragEnter);
            this.MultiSearchTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MultiSearchTextBox_KeyDown);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.MultiSearchButton);
            this.panel1.Controls.Add(this.MultiSearchLabel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10, 12, 10, 12);
            this.panel1.Size = new System.Drawing.Size(147, 27);
            this.panel1.TabIndex = 1;
            // 
            // MultiSearchButton
            // 
            this.MultiSearchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.MultiSearchButton.Location = new System.Drawing.Point(100, 4);
            this.MultiSearchButton.Name = "MultiSearchButton";
            this.MultiSearchButton.Size = new System.Drawing.Size(42, 18);
            this.MultiSearchButton.TabIndex = 1;
            this.MultiSearchButton.Tag = "N";
            this.MultiSearchButton.Text = "검색";
            this.MultiSearchButton.UseVisualStyleBackColor = true;
            this.MultiSearchButton.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Silver;
            this.MultiSearchButton.Click += new System.EventHandler(this.MultiSearchButton_Click);
            // 
            // MultiSearchLabel
            // 
            this.MultiSearchLabel.AutoSize = true;
            this.MultiSearchLabel.Location = new System.Drawing.Point(3, 7);
            this.MultiSearchLabel.Name = "MultiSearchLabel";
            this.MultiSearchLabel.Size = new System.Drawing.Size(167, 12);
            this.MultiSearchLabel.TabIndex = 2;
            this.MultiSearchLabel.Text = "DB번호/주문번호 1줄에 1개씩";
            // 
            // c1SplitContainer1
            // 
            this.c1SplitContainer1.BackColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer1.CollapsingAreaColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer1.CollapsingCueColor = System.Drawing.Color.Black;
            this.c1SplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1SplitContainer1.EnlargeCollapsingHandle = true;
            this.c1SplitContainer1.FixedLineColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.c1SplitContainer1.HeaderHeight = 0;
            this.c1SplitContainer1.LineBelowHeader = false;
            this.c1SplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.c1SplitContainer1.Name = "c1SplitContainer1";
            this.c1SplitContainer1.Panels.Add(this.c1SplitterPanel1);
            this.c1SplitContainer1.Panels.Add(this.c1SplitterPanel2);
            this.c1SplitContainer1.Panels.Add(this.c1SplitterPanel3);
            this.c1SplitContainer1.Size = new System.Drawing.Size(1391, 783);
            this.c1SplitContainer1.SplitterColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer1.TabIndex = 1;
            this.c1SplitContainer1.UseParentVisualStyle = false;
            // 
            // c1SplitterPanel1
            // 
            this.c1SplitterPanel1.Controls.Add(this.c1SplitContainer2);
            this.c1SplitterPanel1.Height = 187;
            this.c1SplitterPanel1.KeepRelativeSize = false;
            this.c1SplitterPanel1.Location = new System.Drawing.Point(0, 0);
            this.c1SplitterPanel1.Name = "c1SplitterPanel1";
            this.c1SplitterPanel1.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.c1SplitterPanel1.Size = new System.Drawing.Size(1391, 187);
            this.c1SplitterPanel1.SizeRatio = 23.913D;
            this.c1SplitterPanel1.TabIndex = 0;
            // 
            // c1SplitContainer2
            // 
            this.c1SplitContainer2.CollapsingAreaColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1SplitContainer2.FixedLineColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer2.HeaderHeight = 0;
            this.c1SplitContainer2.Location = new System.Drawing.Point(7, 0);
            this.c1SplitContainer2.Name = "c1SplitContainer2";
            this.c1SplitContainer2.Panels.Add(this.c1SplitterPanel4);
            this.c1SplitContainer2.Panels.Add(this.c1SplitterPanel5);
            this.c1SplitContainer2.Size = new System.Drawing.Size(1377, 187);
            this.c1SplitContainer2.SplitterColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer2.TabIndex = 1;
            this.c1SplitContainer2.UseParentVisualStyle = false;
            // 
            // c1SplitterPanel4
            // 
            this.c1SplitterPanel4.Controls.Add(this.tabOrderDetailPreview1);
            this.c1SplitterPanel4.Dock = C1.Win.C1SplitContainer.PanelDockStyle.Left;
            this.c1SplitterPanel4.Location = new System.Drawing.Point(0, 0);
            this.c1SplitterPanel4.Name = "c1SplitterPanel4";
            this.c1SplitterPanel4.Size = new System.Drawing.Size(895, 187);
            this.c1SplitterPanel4.SizeRatio = 65.179D;
            this.c1SplitterPanel4.TabIndex = 0;
            this.c1SplitterPanel4.Text = "Panel 1";
            this.c1SplitterPanel4.Width = 895;
            // 
            // tabOrderDetailPreview1
            // 
            this.tabOrderDetailPreview1.AutoScroll = true;
            this.tabOrderDetailPreview1.AutoScrollMinSize = new System.Drawing.Size(1055, 180);
            this.tabOrderDetailPreview1.AutoSize = true;
            this.tabOrderDetailPreview1.BackColor = System.Drawing.Color.Transparent;
            this.tabOrderDetailPreview1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabOrderDetailPreview1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabOrderDetailPreview1.Font = new System.Drawing.Font("Dotum", 9F);
            this.tabOrderDetailPreview1.Location = new System.Drawing.Point(0, 0);
            this.tabOrderDetailPreview1.Name = "tabOrderDetailPreview1";
            this.tabOrderDetailPreview1.Size = new System.Drawing.Size(895, 187);
            this.tabOrderDetailPreview1.TabIndex = 0;
            // 
            // c1SplitterPanel5
            // 
            this.c1SplitterPanel5.BackColor = System.Drawing.Color.Transparent;
            this.c1SplitterPanel5.Controls.Add(this.c1Button7);
            this.c1SplitterPanel5.Controls.Add(this.c1Button4);
            this.c1SplitterPanel5.Controls.Add(this.c1DockingTab2);
            this.c1SplitterPanel5.Dock = C1.Win.C1SplitContainer.PanelDockStyle.Left;
            this.c1SplitterPanel5.Location = new System.Drawing.Point(899, 0);
            this.c1SplitterPanel5.Name = "c1SplitterPanel5";
            this.c1SplitterPanel5.Size = new System.Drawing.Size(478, 187);
            this.c1SplitterPanel5.SizeRatio = 34D;
            this.c1SplitterPanel5.TabIndex = 1;
            this.c1SplitterPanel5.Text = "Panel 2";
            this.c1SplitterPanel5.Width = 478;
            // 
            // c1Button7
            // 
            this.c1Button7.AutoSize = true;
            this.c1Button7.FlatAppearance.BorderSize = 0;
            this.c1Button7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.c1Button7.Image = global::EMP.Properties.Resources.유선상담관리;
            this.c1Button7.Location = new System.Drawing.Point(350, 1);
            this.c1Button7.Name = "c1Button7";
            this.c1Button7.Size = new System.Drawing.Size(109, 22);
            this.c1Button7.TabIndex = 13;
            this.c1Button7.TabStop = false;
            this.c1Button7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.c1Button7.UseVisualStyleBackColor = false;
            this.c1Button7.Visible = false;
            this.c1Button7.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.c1Button7.Click += new System.EventHandler(this.c1Button7_Click);
            // 
            // c1Button4
            // 
            this.c1Button4.AutoSize = true;
            this.c1Button4.FlatAppearance.BorderSize = 0;
            this.c1Button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.c1Button4.Image = global::EMP.Properties.Resources.주문CS상담관리;
            this.c1Button4.Location = new System.Drawing.Point(235, 1);
            this.c1Button4.Name = "c1Button4";
            this.c1Button4.Size = new System.Drawing.Size(109, 22);
            this.c1Button4.TabIndex = 12;
            this.c1Button4.TabStop = false;
            this.c1Button4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.c1Button4.UseVisualStyleBackColor = false;
            this.c1Button4.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.c1Button4.Click += new System.EventHandler(this.c1Button4_Click);
            // 
            // c1DockingTab2
            // 
            this.c1DockingTab2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.c1DockingTab2.Controls.Add(this.CtiLogTabPage);
            this.c1DockingTab2.Controls.Add(this.c1DockingTabPage2);
            this.c1DockingTab2.Controls.Add(this.c1DockingTabPage1);
            this.c1DockingTab2.Controls.Add(this.ErpLogTabPage);
            this.c1DockingTab2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1DockingTab2.KeepClosedPages = false;
            this.c1DockingTab2.Location = new System.Drawing.Point(0, 0);
            this.c1DockingTab2.Name = "c1DockingTab2";
            this.c1DockingTab2.SelectedIndex = 4;
            this.c1DockingTab2.SelectedTabBold = true;
            this.c1DockingTab2.Size = new System.Drawing.Size(478, 187);
            this.c1DockingTab2.TabIndex = 1;
            this.c1DockingTab2.TabsSpacing = 0;
            this.c1DockingTab2.TabStyle = C1.Win.C1Command.TabStyleEnum.Rounded;
            this.c1DockingTab2.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            this.c1DockingTab2.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Silver;
            // 
            // CtiLogTabPage
            // 
            this.CtiLogTabPage.CaptionText = "유선CS";
            this.CtiLogTabPage.Controls.Add(this.tabOrderTelCS1);
            this.CtiLogTabPage.Location = new System.Drawing.Point(1, 25);
            this.CtiLogTabPage.Name = "CtiLogTabPage";
            this.CtiLogTabPage.Size = new System.Drawing.Size(476, 161);
            this.CtiLogTabPage.TabIndex = 4;
            this.CtiLogTabPage.TabVisible = false;
            this.CtiLogTabPage.Text = "유선CS";
            // 
            // tabOrderTelCS1
            // 
            this.tabOrderTelCS1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabOrderTelCS1.Font = new System.Drawing.Font("Dotum", 9F);
            this.tabOrderTelCS1.Location = new System.Drawing.Point(0, 0);
            this.tabOrderTelCS1.Name = "tabOrderTelCS1";
            this.tabOrderTelCS1.PK = ((long)(0));
            this.tabOrderTelCS1.Size = new System.Drawing.Size(476, 161);
            this.tabOrderTelCS1.TabIndex = 0;
            // 
            // c1DockingTabPage2
            // 
            this.c1DockingTabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.c1DockingTabPage2.CaptionText = "주문CS";
            this.c1DockingTabPage2.Controls.Add(this.tabOrderCS1);
            this.c1DockingTabPage2.Font = new System.Drawing.Font("Dotum", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.c1DockingTabPage2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.c1DockingTabPage2.Location = new System.Drawing.Point(1, 25);
            this.c1DockingTabPage2.Name = "c1DockingTabPage2";
            this.c1DockingTabPage2.Size = new System.Drawing.Size(476, 161);
            this.c1DockingTabPage2.TabBackColor = System.Drawing.SystemColors.Control;
            this.c1DockingTabPage2.TabBackColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(254)))), ((int)(((byte)(241)))));
            this.c1DockingTabPage2.TabForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.c1DockingTabPage2.TabForeColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.c1DockingTabPage2.TabIndex = 0;
            this.c1DockingTabPage2.Text = "주문CS";
            // 
            // tabOrderCS1
            // 
            this.tabOrderCS1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabOrderCS1.Font = new System.Drawing.Font("Dotum", 9F);
            this.tabOrderCS1.Location = new System.Drawing.Point(0, 0);
            this.tabOrderCS1.Name = "tabOrderCS1";
            this.tabOrderCS1.PK = ((long)(0));
            this.tabOrderCS1.Size = new System.Drawing.Size(476, 161);
            this.tabOrderCS1.TabIndex = 0;
            // 
            // c1DockingTabPage1
            // 
            this.c1DockingTabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.c1DockingTabPage1.Controls.Add(this.tabOrderLog1);
            this.c1DockingTabPage1.Font = new System.Drawing.Font("Dotum", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.c1DockingTabPage1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.c1DockingTabPage1.Location = new System.Drawing.Point(1, 25);
            this.c1DockingTabPage1.Name = "c1DockingTabPage1";
            this.c1DockingTabPage1.Size = new System.Drawing.Size(476, 161);
            this.c1DockingTabPage1.TabBackColor = System.Drawing.SystemColors.Control;
            this.c1DockingTabPage1.TabBackColorSelected = System.Drawing.Color.White;
            this.c1DockingTabPage1.TabForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.c1DockingTabPage1.TabForeColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.c1DockingTabPage1.TabIndex = 1;
            this.c1DockingTabPage1.Text = "로그";
            // 
            // tabOrderLog1
            // 
            this.tabOrderLog1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabOrderLog1.Font = new System.Drawing.Font("Dotum", 9F);
            this.tabOrderLog1.Location = new System.Drawing.Point(0, 0);
            this.tabOrderLog1.Margin = new System.Windows.Forms.Padding(6);
            this.tabOrderLog1.Name = "tabOrderLog1";
            this.tabOrderLog1.PK = ((long)(0));
            this.tabOrderLog1.Size = new System.Drawing.Size(476, 161);
            this.tabOrderLog1.TabIndex = 0;
            // 
            // ErpLogTabPage
            // 
            this.ErpLogTabPage.Controls.Add(this.tabErpLog1);
            this.ErpLogTabPage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.ErpLogTabPage.Location = new System.Drawing.Point(1, 25);
            this.ErpLogTabPage.Name = "ErpLogTabPage";
            this.ErpLogTabPage.Size = new System.Drawing.Size(476, 161);
            this.ErpLogTabPage.TabBackColorSelected = System.Drawing.Color.White;
            this.ErpLogTabPage.TabForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.ErpLogTabPage.TabForeColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.ErpLogTabPage.TabIndex = 2;
            this.ErpLogTabPage.Text = "ERP로그";
            // 
            // tabErpLog1
            // 
            this.tabErpLog1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabErpLog1.Font = new System.Drawing.Font("Dotum", 9F);
            this.tabErpLog1.Location = new System.Drawing.Point(0, 0);
            this.tabErpLog1.Margin = new System.Windows.Forms.Padding(6);
            this.tabErpLog1.Name = "tabErpLog1";
            this.tabErpLog1.PK = ((long)(0));
            this.tabErpLog1.Size = new System.Drawing.Size(476, 161);
            this.tabErpLog1.TabIndex = 1;
            // 
            // c1SplitterPanel2
            // 
            this.c1SplitterPanel2.Collapsible = true;
            this.c1SplitterPanel2.Controls.Add(this.c1SplitContainer3);
            this.c1SplitterPanel2.Dock = C1.Win.C1SplitContainer.PanelDockStyle.Left;
            this.c1SplitterPanel2.KeepRelativeSize = false;
            this.c1SplitterPanel2.Location = new System.Drawing.Point(0, 191);
            this.c1SplitterPanel2.Name = "c1SplitterPanel2";
            this.c1SplitterPanel2.Padding = new System.Windows.Forms.Padding(7, 10, 0, 0);
            this.c1SplitterPanel2.Size = new System.Drawing.Size(156, 592);
            this.c1SplitterPanel2.SizeRatio = 15.573D;
            this.c1SplitterPanel2.TabIndex = 1;
            this.c1SplitterPanel2.Width = 156;
            // 
            // c1SplitContainer3
            // 
            this.c1SplitContainer3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(144)))), ((int)(((byte)(151)))));
            this.c1SplitContainer3.BorderWidth = 1;
            this.c1SplitContainer3.CollapsingAreaColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer3.CollapsingCueColor = System.Drawing.Color.Black;
            this.c1SplitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1SplitContainer3.EnlargeCollapsingHandle = true;
            this.c1SplitContainer3.FixedLineColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer3.FixedLineWidth = 0;
            this.c1SplitContainer3.HeaderHeight = 0;
            this.c1SplitContainer3.HeaderLineWidth = 1;
            this.c1SplitContainer3.LineBelowHeader = false;
            this.c1SplitContainer3.Location = new System.Drawing.Point(7, 10);
            this.c1SplitContainer3.Name = "c1SplitContainer3";
            this.c1SplitContainer3.Panels.Add(this.c1SplitterPanel8);
            this.c1SplitContainer3.Size = new System.Drawing.Size(149, 582);
            this.c1SplitContainer3.SplitterColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer3.TabIndex = 7;
            this.c1SplitContainer3.UseParentVisualStyle = false;
            // 
            // c1SplitterPanel8
            // 
            this.c1SplitterPanel8.Controls.Add(this.sp1);
            this.c1SplitterPanel8.Controls.Add(this.splitter3);
            this.c1SplitterPanel8.Controls.Add(this.sp5);
            this.c1SplitterPanel8.Controls.Add(this.splitter4);
            this.c1SplitterPanel8.Controls.Add(this.sp8);
            this.c1SplitterPanel8.Controls.Add(this.sp7);
            this.c1SplitterPanel8.Controls.Add(this.splitter5);
            this.c1SplitterPanel8.Controls.Add(this.sp6);
            this.c1SplitterPanel8.Controls.Add(this.splitter1);
            this.c1SplitterPanel8.Controls.Add(this.sp2);
            this.c1SplitterPanel8.Controls.Add(this.splitter2);
            this.c1SplitterPanel8.Controls.Add(this.sp3);
            this.c1SplitterPanel8.Height = 580;
            this.c1SplitterPanel8.KeepRelativeSize = false;
            this.c1SplitterPanel8.Location = new System.Drawing.Point(1, 1);
            this.c1SplitterPanel8.MinHeight = 22;
            this.c1SplitterPanel8.Name = "c1SplitterPanel8";
            this.c1SplitterPanel8.Resizable = false;
            this.c1SplitterPanel8.Size = new System.Drawing.Size(147, 580);
            this.c1SplitterPanel8.SizeRatio = 100D;
            this.c1SplitterPanel8.TabIndex = 2;
            this.c1SplitterPanel8.Text = "패널 3";
            // 
            // sp1
            // 
            this.sp1.Controls.Add(this.tabProdSiteId1);
            this.sp1.Controls.Add(this.c1Button1);
            this.sp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sp1.Location = new System.Drawing.Point(0, 0);
            this.sp1.Margin = new System.Windows.Forms.Padding(0);
            this.sp1.MinimumSize = new System.Drawing.Size(0, 20);
            this.sp1.Name = "sp1";
            this.sp1.Size = new System.Drawing.Size(147, 20);
            this.sp1.TabIndex = 0;
            // 
            // tabProdSiteId1
            // 
            this.tabProdSiteId1.BackColor = System.Drawing.Color.Transparent;
            this.tabProdSiteId1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabProdSiteId1.Font = new System.Drawing.Font("Dotum", 9F);
            this.tabProdSiteId1.Location = new System.Drawing.Point(0, 22);
            this.tabProdSiteId1.Margin = new System.Windows.Forms.Padding(0);
            this.tabProdSiteId1.Name = "tabProdSiteId1";
            this.tabProdSiteId1.Size = new System.Drawing.Size(147, 0);
            this.tabProdSiteId1.TabIndex = 7;
            this.tabProdSiteId1.treeViewType = EMP.Common.TreeViewType.Order;
            this.tabProdSiteId1.SelectionChanged += new System.EventHandler(this.tabProdSiteId1_SelectionChanged);
            // 
            // c1Button1
            // 
            this.c1Button1.BackgroundImage = global::EMP.Properties.Resources.bg_카테고리배경;
            this.c1Button1.Dock = System.Windows.Forms.DockStyle.Top;
            this.c1Button1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(144)))), ((int)(((byte)(151)))));
            this.c1Button1.FlatAppearance.BorderSize = 0;
            this.c1Button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.c1Button1.Font = new System.Drawing.Font("Dotum", 9F, System.Drawing.FontStyle.Bold);
            this.c1Button1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(74)))), ((int)(((byte)(86)))));
            this.c1Button1.Location = new System.Drawing.Point(0, 0);
            this.c1Button1.Name = "c1Button1";
            this.c1Button1.Size = new System.Drawing.Size(147, 22);
            this.c1Button1.TabIndex = 0;
            this.c1Button1.Tag = "1";
            this.c1Button1.Text = "전체사이트";
            this.c1Button1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c1Button1.UseVisualStyleBackColor = true;
            this.c1Button1.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            this.c1Button1.Click += new System.EventHandler(this.c1Button1_Click);
            // 
            // splitter3
            // 
            this.splitter3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter3.Location = new System.Drawing.Point(0, -183);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(147, 3);
            this.splitter3.TabIndex = 9;
            this.splitter3.TabStop = false;
            this.splitter3.Visible = false;
            // 
            // sp5
            // 
            this.sp5.Controls.Add(this.treeOrderStock1);
            this.sp5.Controls.Add(this.c1Button5);
            this.sp5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sp5.Location = new System.Drawing.Point(0, -180);
            this.sp5.Margin = new System.Windows.Forms.Padding(0);
            this.sp5.MinimumSize = new System.Drawing.Size(0, 20);
            this.sp5.Name = "sp5";
            this.sp5.Size = new System.Drawing.Size(147, 85);
            this.sp5.TabIndex = 3;
            this.sp5.Visible = false;
            // 
            // treeOrderStock1
            // 
            this.treeOrderStock1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeOrderStock1.Location = new System.Drawing.Point(0, 22);
            this.treeOrderStock1.Margin = new System.Windows.Forms.Padding(6);
            this.treeOrderStock1.Name = "treeOrderStock1";
            this.treeOrderStock1.service = EMP.TOrder.TreeType.stock;
            this.treeOrderStock1.Size = new System.Drawing.Size(147, 63);
            this.treeOrderStock1.TabIndex = 5;
            this.treeOrderStock1.SelectionChanged += new System.EventHandler(this.treeOrderStock1_SelectionChanged);
            // 
            // c1Button5
            // 
            this.c1Button5.BackgroundImage = global::EMP.Properties.Resources.bg_카테고리배경;
            this.c1Button5.Dock = System.Windows.Forms.DockStyle.Top;
            this.c1Button5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(144)))), ((int)(((byte)(151)))));
            this.c1Button5.FlatAppearance.BorderSize = 0;
            this.c1Button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.c1Button5.Font = new System.Drawing.Font("Dotum", 9F, System.Drawing.FontStyle.Bold);
            this.c1Button5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(74)))), ((int)(((byte)(86)))));
            this.c1Button5.Location = new System.Drawing.Point(0, 0);
            this.c1Button5.Name = "c1Button5";
            this.c1Button5.Size = new System.Drawing.Size(147, 22);
            this.c1Button5.TabIndex = 3;
            this.c1Button5.Tag = "2";
            this.c1Button5.Text = "재고관리";
            this.c1Button5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c1Button5.UseVisualStyleBackColor = true;
            this.c1Button5.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            this.c1Button5.Click += new System.EventHandler(this.c1Button1_Click);
            // 
            // splitter4
            // 
            this.splitter4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter4.Location = new System.Drawing.Point(0, -95);
            this.splitter4.Name = "splitter4";
            this.splitter4.Size = new System.Drawing.Size(147, 3);
            this.splitter4.TabIndex = 10;
            this.splitter4.TabStop = false;
            this.splitter4.Visible = false;
            // 
            // sp8
            // 
            this.sp8.Controls.Add(this.tabOrderAldalixTree1);
            this.sp8.Controls.Add(this.c1Button9);
            this.sp8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sp8.Location = new System.Drawing.Point(0, -92);
            this.sp8.Margin = new System.Windows.Forms.Padding(0);
            this.sp8.MinimumSize = new System.Drawing.Size(0, 20);
            this.sp8.Name = "sp8";
            this.sp8.Size = new System.Drawing.Size(147, 85);
            this.sp8.TabIndex = 13;
            this.sp8.Visible = false;
            // 
            // tabOrderAldalixTree1
            // 
            this.tabOrderAldalixTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabOrderAldalixTree1.Font = new System.Drawing.Font("Dotum", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tabOrderAldalixTree1.Location = new System.Drawing.Point(0, 22);
            this.tabOrderAldalixTree1.Name = "tabOrderAldalixTree1";
            this.tabOrderAldalixTree1.Size = new System.Drawing.Size(147, 63);
            this.tabOrderAldalixTree1.TabIndex = 4;
            this.tabOrderAldalixTree1.SelectionChanged += new System.EventHandler(this.tabOrderAldalixTree1_SelectionChanged);
            // 
            // c1Button9
            // 
            this.c1Button9.BackgroundImage = global::EMP.Properties.Resources.bg_카테고리배경;
            this.c1Button9.Dock = System.Windows.Forms.DockStyle.Top;
            this.c1Button9.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(144)))), ((int)(((byte)(151)))));
            this.c1Button9.FlatAppearance.BorderSize = 0;
            this.c1Button9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.c1Button9.Font = new System.Drawing.Font("Dotum", 9F, System.Drawing.FontStyle.Bold);
            this.c1Button9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(74)))), ((int)(((byte)(86)))));
            this.c1Button9.Location = new System.Drawing.Point(0, 0);
            this.c1Button9.Name = "c1Button9";
            this.c1Button9.Size = new System.Drawing.Size(147, 22);
            this.c1Button9.TabIndex = 3;
            this.c1Button9.Tag = "2";
            this.c1Button9.Text = "입고상태";
            this.c1Button9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c1Button9.UseVisualStyleBackColor = true;
            this.c1Button9.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            // 
            // sp7
            // 
            this.sp7.Controls.Add(this.tabOrderLeadersTree1);
            this.sp7.Controls.Add(this.c1Button8);
            this.sp7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sp7.Location = new System.Drawing.Point(0, -7);
            this.sp7.Margin = new System.Windows.Forms.Padding(0);
            this.sp7.MinimumSize = new System.Drawing.Size(0, 20);
            this.sp7.Name = "sp7";
            this.sp7.Size = new System.Drawing.Size(147, 85);
            this.sp7.TabIndex = 11;
            this.sp7.Visible = false;
            // 
            // tabOrderLeadersTree1
            // 
            this.tabOrderLeadersTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabOrderLeadersTree1.Font = new System.Drawing.Font("Dotum", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tabOrderLeadersTree1.Location = new System.Drawing.Point(0, 22);
            this.tabOrderLeadersTree1.Name = "tabOrderLeadersTree1";
            this.tabOrderLeadersTree1.Size = new System.Drawing.Size(147, 63);
            this.tabOrderLeadersTree1.TabIndex = 4;
            this.tabOrderLeadersTree1.SelectionChanged += new System.EventHandler(this.tabOrderLeadersTree1_SelectionChanged);
            // 
            // c1Button8
            // 
            this.c1Button8.BackgroundImage = global::EMP.Properties.Resources.bg_카테고리배경;
            this.c1Button8.Dock = System.Windows.Forms.DockStyle.Top;
            this.c1Button8.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(144)))), ((int)(((byte)(151)))));
            this.c1Button8.FlatAppearance.BorderSize = 0;
            this.c1Button8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.c1Button8.Font = new System.Drawing.Font("Dotum", 9F, System.Drawing.FontStyle.Bold);
            this.c1Button8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(74)))), ((int)(((byte)(86)))));
            this.c1Button8.Location = new System.Drawing.Point(0, 0);
            this.c1Button8.Name = "c1Button8";
            this.c1Button8.Size = new System.Drawing.Size(147, 22);
            this.c1Button8.TabIndex = 3;
            this.c1Button8.Tag = "2";
            this.c1Button8.Text = "리더스클럽";
            this.c1Button8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c1Button8.UseVisualStyleBackColor = true;
            this.c1Button8.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            // 
            // splitter5
            // 
            this.splitter5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter5.Location = new System.Drawing.Point(0, 78);
            this.splitter5.Name = "splitter5";
            this.splitter5.Size = new System.Drawing.Size(147, 3);
            this.splitter5.TabIndex = 12;
            this.splitter5.TabStop = false;
            this.splitter5.Visible = false;
            // 
            // sp6
            // 
            this.sp6.Controls.Add(this.splitContainer1);
            this.sp6.Controls.Add(this.c1Button6);
            this.sp6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sp6.Location = new System.Drawing.Point(0, 81);
            this.sp6.Margin = new System.Windows.Forms.Padding(0);
            this.sp6.MinimumSize = new System.Drawing.Size(0, 20);
            this.sp6.Name = "sp6";
            this.sp6.Size = new System.Drawing.Size(147, 143);
            this.sp6.TabIndex = 10;
            this.sp6.Visible = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 22);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeOrderErp1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.treeOrderErp2);
            this.splitContainer1.Size = new System.Drawing.Size(147, 121);
            this.splitContainer1.SplitterDistance = 60;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 7;
            // 
            // treeOrderErp1
            // 
            this.treeOrderErp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeOrderErp1.Location = new System.Drawing.Point(0, 0);
            this.treeOrderErp1.Margin = new System.Windows.Forms.Padding(6);
            this.treeOrderErp1.Name = "treeOrderErp1";
            this.treeOrderErp1.service = EMP.TOrder.TreeType.erpOrder;
            this.treeOrderErp1.Size = new System.Drawing.Size(147, 60);
            this.treeOrderErp1.TabIndex = 5;
            this.treeOrderErp1.SelectionChanged += new System.EventHandler(this.treeOrderErp1_SelectionChanged);
            // 
            // treeOrderErp2
            // 
            this.treeOrderErp2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeOrderErp2.Location = new System.Drawing.Point(0, 0);
            this.treeOrderErp2.Margin = new System.Windows.Forms.Padding(6);
            this.treeOrderErp2.Name = "treeOrderErp2";
            this.treeOrderErp2.service = EMP.TOrder.TreeType.erpSale;
            this.treeOrderErp2.Size = new System.Drawing.Size(147, 60);
            this.treeOrderErp2.TabIndex = 6;
            this.treeOrderErp2.SelectionChanged += new System.EventHandler(this.treeOrderErp2_SelectionChanged);
            // 
            // c1Button6
            // 
            this.c1Button6.BackgroundImage = global::EMP.Properties.Resources.bg_카테고리배경;
            this.c1Button6.Dock = System.Windows.Forms.DockStyle.Top;
            this.c1Button6.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(144)))), ((int)(((byte)(151)))));
            this.c1Button6.FlatAppearance.BorderSize = 0;
            this.c1Button6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.c1Button6.Font = new System.Drawing.Font("Dotum", 9F, System.Drawing.FontStyle.Bold);
            this.c1Button6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(74)))), ((int)(((byte)(86)))));
            this.c1Button6.Location = new System.Drawing.Point(0, 0);
            this.c1Button6.Name = "c1Button6";
            this.c1Button6.Size = new System.Drawing.Size(147, 22);
            this.c1Button6.TabIndex = 3;
            this.c1Button6.Tag = "2";
            this.c1Button6.Text = "ERP 연동";
            this.c1Button6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c1Button6.UseVisualStyleBackColor = true;
            this.c1Button6.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            this.c1Button6.Click += new System.EventHandler(this.c1Button1_Click);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 224);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(147, 3);
            this.splitter1.TabIndex = 8;
            this.splitter1.TabStop = false;
            // 
            // sp2
            // 
            this.sp2.Controls.Add(this.tabOrderMyCate2);
            this.sp2.Controls.Add(this.c1Button2);
            this.sp2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sp2.Location = new System.Drawing.Point(0, 227);
            this.sp2.Margin = new System.Windows.Forms.Padding(0);
            this.sp2.MinimumSize = new System.Drawing.Size(0, 20);
            this.sp2.Name = "sp2";
            this.sp2.Size = new System.Drawing.Size(147, 100);
            this.sp2.TabIndex = 6;
            // 
            // tabOrderMyCate2
            // 
            this.tabOrderMyCate2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabOrderMyCate2.ds = null;
            this.tabOrderMyCate2.Font = new System.Drawing.Font("Dotum", 9F);
            this.tabOrderMyCate2.Location = new System.Drawing.Point(0, 22);
            this.tabOrderMyCate2.Name = "tabOrderMyCate2";
            this.tabOrderMyCate2.Size = new System.Drawing.Size(147, 78);
            this.tabOrderMyCate2.TabIndex = 2;
            this.tabOrderMyCate2.SelectionChanged += new System.EventHandler(this.tabProdSiteId1_SelectionChanged);
            this.tabOrderMyCate2.AfterDataChange += new System.EventHandler(this.tabProdSiteId1_AfterDataChange);
            // 
            // c1Button2
            // 
            this.c1Button2.BackgroundImage = global::EMP.Properties.Resources.bg_카테고리배경;
            this.c1Button2.Dock = System.Windows.Forms.DockStyle.Top;
            this.c1Button2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(144)))), ((int)(((byte)(151)))));
            this.c1Button2.FlatAppearance.BorderSize = 0;
            this.c1Button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.c1Button2.Font = new System.Drawing.Font("Dotum", 9F, System.Drawing.FontStyle.Bold);
            this.c1Button2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(74)))), ((int)(((byte)(86)))));
            this.c1Button2.Location = new System.Drawing.Point(0, 0);
            this.c1Button2.Name = "c1Button2";
            this.c1Button2.Size = new System.Drawing.Size(147, 22);
            this.c1Button2.TabIndex = 2;
            this.c1Button2.Tag = "2";
            this.c1Button2.Text = "사용자 임의분류";
            this.c1Button2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c1Button2.UseVisualStyleBackColor = true;
            this.c1Button2.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            this.c1Button2.Click += new System.EventHandler(this.c1Button1_Click);
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter2.Location = new System.Drawing.Point(0, 327);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(147, 3);
            this.splitter2.TabIndex = 2;
            this.splitter2.TabStop = false;
            // 
            // sp3
            // 
            this.sp3.Controls.Add(this.tabMulti);
            this.sp3.Controls.Add(this.c1Button3);
            this.sp3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sp3.Location = new System.Drawing.Point(0, 330);
            this.sp3.Margin = new System.Windows.Forms.Padding(0);
            this.sp3.MinimumSize = new System.Drawing.Size(0, 20);
            this.sp3.Name = "sp3";
            this.sp3.Size = new System.Drawing.Size(147, 250);
            this.sp3.TabIndex = 5;
            // 
            // tabMulti
            // 
            this.tabMulti.Controls.Add(this.panel5);
            this.tabMulti.Controls.Add(this.panel1);
            this.tabMulti.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMulti.Location = new System.Drawing.Point(0, 22);
            this.tabMulti.Name = "tabMulti";
            this.tabMulti.Size = new System.Drawing.Size(147, 228);
            this.tabMulti.TabIndex = 5;
            // 
            // c1Button3
            // 
            this.c1Button3.AllowDrop = true;
            this.c1Button3.BackgroundImage = global::EMP.Properties.Resources.bg_카테고리배경;
            this.c1Button3.Dock = System.Windows.Forms.DockStyle.Top;
            this.c1Button3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(144)))), ((int)(((byte)(151)))));
            this.c1Button3.FlatAppearance.BorderSize = 0;
            this.c1Button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.c1Button3.Font = new System.Drawing.Font("Dotum", 9F, System.Drawing.FontStyle.Bold);
            this.c1Button3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(74)))), ((int)(((byte)(86)))));
            this.c1Button3.Location = new System.Drawing.Point(0, 0);
            this.c1Button3.Name = "c1Button3";
            this.c1Button3.Size = new System.Drawing.Size(147, 22);
            this.c1Button3.TabIndex = 3;
            this.c1Button3.Tag = "3";
            this.c1Button3.Text = "멀티검색";
            this.c1Button3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c1Button3.UseVisualStyleBackColor = true;
            this.c1Button3.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            this.c1Button3.Click += new System.EventHandler(this.c1Button1_Click);
            this.c1Button3.DragEnter += new System.Windows.Forms.DragEventHandler(this.c1Button3_DragEnter);
            // 
            // c1SplitterPanel3
            // 
            this.c1SplitterPanel3.Controls.Add(this.tabOrderGrid1);
            this.c1SplitterPanel3.Height = 592;
            this.c1SplitterPanel3.Location = new System.Drawing.Point(171, 191);
            this.c1SplitterPanel3.Name = "c1SplitterPanel3";
            this.c1SplitterPanel3.Padding = new System.Windows.Forms.Padding(0, 10, 7, 0);
            this.c1SplitterPanel3.Size = new System.Drawing.Size(1220, 592);
            this.c1SplitterPanel3.TabIndex = 2;
            // 
            // tabOrderGrid1
            // 
            this.tabOrderGrid1.BackColor = System.Drawing.Color.Transparent;
            this.tabOrderGrid1.CurSiteIdDataList = null;
            this.tabOrderGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabOrderGrid1.Font = new System.Drawing.Font("Dotum", 9F);
            this.tabOrderGrid1.ForeColor = System.Drawing.Color.Black;
            this.tabOrderGrid1.Location = new System.Drawing.Point(0, 10);
            this.tabOrderGrid1.Mall = null;
            this.tabOrderGrid1.Margin = new System.Windows.Forms.Padding(0);
            this.tabOrderGrid1.Name = "tabOrderGrid1";
            this.tabOrderGrid1.Size = new System.Drawing.Size(1213, 582);
            this.tabOrderGrid1.TabIndex = 0;
            this.tabOrderGrid1.OnAfterRefresh += new System.EventHandler(this.tabOrderGrid1_OnAfterRefresh);
            // 
            // TabOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.c1SplitContainer1);
            this.Font = new System.Drawing.Font("Dotum", 9F);
            this.Name = "TabOrder";
            this.Size = new System.Drawing.Size(1391, 783);
            this.SizeChanged += new System.EventHandler(this.TabOrder_SizeChanged);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1SplitContainer1)).EndInit();
            this.c1SplitContainer1.ResumeLayout(false);
            this.c1SplitterPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1SplitContainer2)).EndInit();
            this.c1SplitContainer2.ResumeLayout(false);
            this.c1SplitterPanel4.ResumeLayout(false);
            this.c1SplitterPanel4.PerformLayout();
            this.c1SplitterPanel5.ResumeLayout(false);
            this.c1SplitterPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1DockingTab2)).EndInit();
            this.c1DockingTab2.ResumeLayout(false);
            this.CtiLogTabPage.ResumeLayout(false);
            this.c1DockingTabPage2.ResumeLayout(false);
            this.c1DockingTabPage1.ResumeLayout(false);
            this.ErpLogTabPage.ResumeLayout(false);
            this.c1SplitterPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1SplitContainer3)).EndInit();
            this.c1SplitContainer3.ResumeLayout(false);
            this.c1SplitterPanel8.ResumeLayout(false);
            this.sp1.ResumeLayout(false);
            this.sp5.ResumeLayout(false);
            this.sp8.ResumeLayout(false);
            this.sp7.ResumeLayout(false);
            this.sp6.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.sp2.ResumeLayout(false);
            this.sp3.ResumeLayout(false);
            this.tabMulti.ResumeLayout(false);
            this.c1SplitterPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private EMP.Common.TreeSiteId tabProdSiteId1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label MultiSearchLabel;
        private C1.Win.C1Input.C1Button MultiSearchButton;
        public EMP.TOrder.TabOrderGrid tabOrderGrid1;
        public System.Windows.Forms.TextBox MultiSearchTextBox;
        public EMP.TabOrderCS tabOrderCS1;
        private EMP.TOrder.TabOrderDetailPreview tabOrderDetailPreview1;
        private C1.Win.C1SplitContainer.C1SplitContainer c1SplitContainer1;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel1;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel2;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel3;
        private C1.Win.C1SplitContainer.C1SplitContainer c1SplitContainer2;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel4;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel5;
        private EMP.TabOrderLogGrid tabOrderLog1;
        private C1.Win.C1Command.C1DockingTab c1DockingTab2;
        private C1.Win.C1Command.C1DockingTabPage c1DockingTabPage1;
        private C1.Win.C1Command.C1DockingTabPage c1DockingTabPage2;
        private System.Windows.Forms.Panel sp3;
        private C1.Win.C1SplitContainer.C1SplitContainer c1SplitContainer3;
        private C1.Win.C1Input.C1Button c1Button1;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel8;
        private C1.Win.C1Input.C1Button c1Button4;
        public C1.Win.C1Input.C1Button c1Button3;
        private System.Windows.Forms.Panel sp1;
        private System.Windows.Forms.Panel sp2;
        private C1.Win.C1Input.C1Button c1Button2;
        private System.Windows.Forms.Panel tabMulti;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Splitter splitter2;
        public EMP.Common.TabOrderMyCate tabOrderMyCate2;
        private System.Windows.Forms.Splitter splitter3;
        private System.Windows.Forms.Panel sp5;
        private EMP.TOrder.TreeOrderStock treeOrderStock1;
        private C1.Win.C1Input.C1Button c1Button5;
        private System.Windows.Forms.Splitter splitter4;
        private System.Windows.Forms.Panel sp6;
        private EMP.TOrder.TreeOrderStock treeOrderErp1;
        private C1.Win.C1Input.C1Button c1Button6;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private EMP.TOrder.TreeOrderStock treeOrderErp2;
        private C1.Win.C1Command.C1DockingTabPage ErpLogTabPage;
        private EMP.TabOrderLogGrid tabErpLog1;
        private C1.Win.C1Input.C1Button c1Button7;
        private C1.Win.C1Command.C1DockingTabPage CtiLogTabPage;
        private EMP.TabOrderTelCS tabOrderTelCS1;
        private System.Windows.Forms.Panel sp7;
        private C1.Win.C1Input.C1Button c1Button8;
        private System.Windows.Forms.Splitter splitter5;
        private EMP.TOrder.Detail.TabOrderLeadersTree tabOrderLeadersTree1;
        private System.Windows.Forms.Panel sp8;
        private EMP.TOrder.Aldalix.TabOrderAldalixTree tabOrderAldalixTree1;
        private C1.Win.C1Input.C1Button c1Button9;
    }
}
