namespace EMP
{
    partial class TabOrderMakeStockMatchListForm
    {
        public EMP.Common.TreeSiteId tabProdSiteId1;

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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabOrderMakeStockMatchListForm));
            this.BottomPanel = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.ApplyButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.ExcelDownButton = new System.Windows.Forms.Button();
            this.TopPanel = new System.Windows.Forms.Panel();
            this.SearchPanel = new C1.Win.C1InputPanel.C1InputPanel();
            this.SearchType_ComboBox = new C1.Win.C1InputPanel.InputComboBox();
            this.SearchType_OptionAll = new C1.Win.C1InputPanel.InputOption();
            this.SearchType_OptionWid = new C1.Win.C1InputPanel.InputOption();
            this.SearchType_OptionMasterCode = new C1.Win.C1InputPanel.InputOption();
            this.SearchType_OptionOpt_name = new C1.Win.C1InputPanel.InputOption();
            this.SearchText = new C1.Win.C1InputPanel.InputTextBox();
            this.Search_Button = new C1.Win.C1InputPanel.InputButton();
            this.SearchInit_Button = new C1.Win.C1InputPanel.InputButton();
            this.ButtomBarPanel = new System.Windows.Forms.Panel();
            this.CenterPanel = new System.Windows.Forms.Panel();
            this.c1SplitContainer1 = new C1.Win.C1SplitContainer.C1SplitContainer();
            this.c1SplitterPanel1 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.c1SplitContainer2 = new C1.Win.C1SplitContainer.C1SplitContainer();
            this.c1SplitterPanel4 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.sitePanel = new System.Windows.Forms.Panel();
            this.tabProdSiteId1 = new EMP.Common.TreeSiteId();
            this.c1Button3 = new C1.Win.C1Input.C1Button();
            this.ListPanel = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.tabOrderStockMatchGrid1 = new EMP.TabOrderMakeStockMatchGrid();
            this.TopBarPanel = new System.Windows.Forms.Panel();
            this.ApplyTypePanel = new System.Windows.Forms.Panel();
            this.TypePanel = new C1.Win.C1InputPanel.C1InputPanel();
            this.inputLabel1 = new C1.Win.C1InputPanel.InputLabel();
            this.RDSel1 = new C1.Win.C1InputPanel.InputRadioButton();
            this.RDSel2 = new C1.Win.C1InputPanel.InputRadioButton();
            this.TopBarPanel2 = new System.Windows.Forms.Panel();
            this.bg1 = new System.ComponentModel.BackgroundWorker();
            this.BottomPanel.SuspendLayout();
            this.TopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SearchPanel)).BeginInit();
            this.CenterPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1SplitContainer1)).BeginInit();
            this.c1SplitContainer1.SuspendLayout();
            this.c1SplitterPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1SplitContainer2)).BeginInit();
            this.c1SplitContainer2.SuspendLayout();
            this.c1SplitterPanel4.SuspendLayout();
            this.sitePanel.SuspendLayout();
            this.ListPanel.SuspendLayout();
            this.ApplyTypePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TypePanel)).BeginInit();
            this.SuspendLayout();
            // 
            // BottomPanel
            // 
            this.BottomPanel.BackColor = System.Drawing.Color.Transparent;
            this.BottomPanel.Controls.Add(this.progressBar1);
            this.BottomPanel.Controls.Add(this.ApplyButton);
            this.BottomPanel.Controls.Add(this.CloseButton);
            this.BottomPanel.Controls.Add(this.ExcelDownButton);
            this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomPanel.Location = new System.Drawing.Point(0, 618);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(1087, 43);
            this.BottomPanel.TabIndex = 8;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Enabled = false;
            this.progressBar1.Location = new System.Drawing.Point(12, 8);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(865, 27);
            this.progressBar1.TabIndex = 13;
            this.progressBar1.Visible = false;
            // 
            // ApplyButton
            // 
            this.ApplyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ApplyButton.Location = new System.Drawing.Point(904, 8);
            this.ApplyButton.Name = "ApplyButton";
            this.ApplyButton.Size = new System.Drawing.Size(90, 27);
            this.ApplyButton.TabIndex = 12;
            this.ApplyButton.Text = "지금적용 (&A)";
            this.ApplyButton.UseVisualStyleBackColor = true;
            this.ApplyButton.Click += new System.EventHandler(this.ApplyButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.Location = new System.Drawing.Point(1000, 8);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(75, 27);
            this.CloseButton.TabIndex = 11;
            this.CloseButton.Text = "닫기 (&X)";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // ExcelDownButton
            // 
            this.ExcelDownButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ExcelDownButton.Location = new System.Drawing.Point(883, 8);
            this.ExcelDownButton.Name = "ExcelDownButton";
            this.ExcelDownButton.Size = new System.Drawing.Size(111, 27);
            this.ExcelDownButton.TabIndex = 14;
            this.ExcelDownButton.Text = "엑셀다운로드 (&E)";
            this.ExcelDownButton.UseVisualStyleBackColor = true;
            this.ExcelDownButton.Visible = false;
            this.ExcelDownButton.Click += new System.EventHandler(this.ExcelDownButton_Click);
            // 
            // TopPanel
            // 
            this.TopPanel.Controls.Add(this.SearchPanel);
            this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopPanel.Location = new System.Drawing.Point(0, 81);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new System.Drawing.Size(1087, 51);
            this.TopPanel.TabIndex = 11;
            // 
            // SearchPanel
            // 
            this.SearchPanel.BackColor = System.Drawing.Color.White;
            this.SearchPanel.BorderColor = System.Drawing.Color.Black;
            this.SearchPanel.ChildSpacing = new System.Drawing.Size(4, 4);
            this.SearchPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SearchPanel.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.SearchPanel.GroupIndent = 12;
            this.SearchPanel.Items.AddRange(new C1.Win.C1InputPanel.InputComponent[] {                this.SearchType_ComboBox,
            this.SearchText,
            this.Search_Button,
            this.SearchInit_Button});
            this.SearchPanel.Location = new System.Drawing.Point(0, 0);
            this.SearchPanel.Name = "SearchPanel";
            this.SearchPanel.Padding = new System.Windows.Forms.Padding(10, 15, 2, 2);
            this.SearchPanel.Size = new System.Drawing.Size(1087, 51);
            this.SearchPanel.TabIndex = 3;
            this.SearchPanel.VisualStyle = C1.Win.C1InputPanel.VisualStyle.Office2010Blue;
            // 
            // SearchType_ComboBox
            // 
            this.SearchType_ComboBox.Break = C1.Win.C1InputPanel.BreakType.None;
            this.SearchType_ComboBox.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.SearchType_ComboBox.Items.AddRange(new C1.Win.C1InputPanel.InputComponent[] {                        this.SearchType_OptionAll,
            this.SearchType_OptionWid,
            this.SearchType_OptionMasterCode,
            this.SearchType_OptionOpt_name});
            this.SearchType_ComboBox.Name = "SearchType_ComboBox";
            // 
            // SearchType_OptionAll
            // 
            this.SearchType_OptionAll.Name = "SearchType_OptionAll";
            this.SearchType_OptionAll.Tag = "all";
            this.SearchType_OptionAll.Text = "모두";
            // 
            // SearchType_OptionWid
            // 
            this.SearchType_OptionWid.Name = "SearchType_OptionWid";
            this.SearchType_OptionWid.Tag = "wid";
            this.SearchType_OptionWid.Text = "등록자";
            // 
            // SearchType_OptionMasterCode
            // 
            this.SearchType_OptionMasterCode.Name = "SearchType_OptionMasterCode";
            this.SearchType_OptionMasterCode.Tag = "master_code";
            this.SearchType_OptionMasterCode.Text = "마스터상품코드";
            // 
            // SearchType_OptionOpt_name
            // 
            this.SearchType_OptionOpt_name.Name = "SearchType_OptionOpt_name";
            this.SearchType_OptionOpt_name.Tag = "opt_name";
            this.SearchType_OptionOpt_name.Text = "옵션명";
            // 
            // SearchText
            // 
            this.SearchText.Break = C1.Win.C1InputPanel.BreakType.None;
            this.SearchText.Name = "SearchText";
            this.SearchText.Width = 150;
            this.SearchText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SearchText_KeyUp);
            // 
            // Search_Button
            // 
            this.Search_Button.Break = C1.Win.C1InputPanel.BreakType.None;
            this.Search_Button.Name = "Search_Button";
            this.Search_Button.Text = "검색";
            this.Search_Button.Width = 69;
            this.Search_Button.Click += new System.EventHandler(this.Search_Button_Click);
            // 
            // SearchInit_Button
            // 
            this.SearchInit_Button.Break = C1.Win.C1InputPanel.BreakType.None;
            this.SearchInit_Button.Name = "SearchInit_Button";
            this.SearchInit_Button.Text = "검색 초기화";
            this.SearchInit_Button.Click += new System.EventHandler(this.SearchInit_Button_Click);
            // 
            // ButtomBarPanel
            // 
            this.ButtomBarPanel.BackColor = System.Drawing.Color.Black;
            this.ButtomBarPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ButtomBarPanel.Location = new System.Drawing.Point(0, 617);
            this.ButtomBarPanel.Name = "ButtomBarPanel";
            this.ButtomBarPanel.Size = new System.Drawing.Size(1087, 1);
            this.ButtomBarPanel.TabIndex = 13;
            // 
            // CenterPanel
            // 
            this.CenterPanel.BackColor = System.Drawing.Color.Transparent;
            this.CenterPanel.Controls.Add(this.c1SplitContainer1);
            this.CenterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CenterPanel.Location = new System.Drawing.Point(0, 132);
            this.CenterPanel.Name = "CenterPanel";
            this.CenterPanel.Padding = new System.Windows.Forms.Padding(5, 5, 5, 15);
            this.CenterPanel.Size = new System.Drawing.Size(1087, 485);
            this.CenterPanel.TabIndex = 14;
            // 
            // c1SplitContainer1
            // 
            this.c1SplitContainer1.BackColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer1.CollapsingAreaColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer1.CollapsingCueColor = System.Drawing.Color.Black;
            this.c1SplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1SplitContainer1.EnlargeCollapsingHandle = true;
            this.c1SplitContainer1.FixedLineColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer1.ForeColor = System.Drawing.Color.Black;
            this.c1SplitContainer1.HeaderHeight = 0;
            this.c1SplitContainer1.LineBelowHeader = false;
            this.c1SplitContainer1.Location = new System.Drawing.Point(5, 5);
            this.c1SplitContainer1.Name = "c1SplitContainer1";
            this.c1SplitContainer1.Panels.Add(this.c1SplitterPanel1);
            this.c1SplitContainer1.Panels.Add(this.ListPanel);
            this.c1SplitContainer1.Size = new System.Drawing.Size(1077, 465);
            this.c1SplitContainer1.SplitterColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer1.SplitterWidth = 1;
            this.c1SplitContainer1.TabIndex = 32;
            this.c1SplitContainer1.UseParentVisualStyle = false;
            // 
            // c1SplitterPanel1
            // 
            this.c1SplitterPanel1.BackColor = System.Drawing.Color.Transparent;
            this.c1SplitterPanel1.Collapsible = true;
            this.c1SplitterPanel1.Controls.Add(this.c1SplitContainer2);
            this.c1SplitterPanel1.Dock = C1.Win.C1SplitContainer.PanelDockStyle.Left;
            this.c1SplitterPanel1.Location = new System.Drawing.Point(0, 0);
            this.c1SplitterPanel1.Name = "c1SplitterPanel1";
            this.c1SplitterPanel1.Size = new System.Drawing.Size(284, 465);
            this.c1SplitterPanel1.SizeRatio = 27.424D;
            this.c1SplitterPanel1.TabIndex = 0;
            this.c1SplitterPanel1.Width = 284;
            // 
            // c1SplitContainer2
            // 
            this.c1SplitContainer2.BackColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(144)))), ((int)(((byte)(151)))));
            this.c1SplitContainer2.BorderWidth = 1;
            this.c1SplitContainer2.CollapsingAreaColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer2.CollapsingCueColor = System.Drawing.Color.Black;
            this.c1SplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1SplitContainer2.EnlargeCollapsingHandle = true;
            this.c1SplitContainer2.FixedLineColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer2.FixedLineWidth = 0;
            this.c1SplitContainer2.HeaderHeight = 0;
            this.c1SplitContainer2.HeaderLineWidth = 1;
            this.c1SplitContainer2.LineBelowHeader = false;
            this.c1SplitContainer2.Location = new System.Drawing.Point(0, 0);
            this.c1SplitContainer2.Name = "c1SplitContainer2";
            this.c1SplitContainer2.Panels.Add(this.c1SplitterPanel4);
            this.c1SplitContainer2.Size = new System.Drawing.Size(284, 465);
            this.c1SplitContainer2.SplitterColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer2.SplitterWidth = 1;
            this.c1SplitContainer2.TabIndex = 32;
            this.c1SplitContainer2.UseParentVisualStyle = false;
            // 
            // c1SplitterPanel4
            // 
            this.c1SplitterPanel4.Controls.Add(this.sitePanel);
            this.c1SplitterPanel4.Height = 463;
            this.c1SplitterPanel4.Location = new System.Drawing.Point(1, 1);
            this.c1SplitterPanel4.Name = "c1SplitterPanel4";
            this.c1SplitterPanel4.Size = new System.Drawing.Size(282, 463);
            this.c1SplitterPanel4.TabIndex = 0;
            this.c1SplitterPanel4.Text = "패널 1";
            // 
            // sitePanel
            // 
            this.sitePanel.AutoScroll = true;
            this.sitePanel.Controls.Add(this.tabProdSiteId1);
            this.sitePanel.Controls.Add(this.c1Button3);
            this.sitePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sitePanel.Location = new System.Drawing.Point(0, 0);
            this.sitePanel.Margin = new System.Windows.Forms.Padding(0);
            this.sitePanel.Name = "sitePanel";
            this.sitePanel.Size = new System.Drawing.Size(282, 463);
            this.sitePanel.TabIndex = 10;
            // 
            // tabProdSiteId1
            // 
            this.tabProdSiteId1.BackColor = System.Drawing.Color.Transparent;
            this.tabProdSiteId1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabProdSiteId1.Font = new System.Drawing.Font("돋움", 9F);
            this.tabProdSiteId1.Location = new System.Drawing.Point(0, 22);
            this.tabProdSiteId1.Margin = new System.Windows.Forms.Padding(0);
            this.tabProdSiteId1.Name = "tabProdSiteId1";
            this.tabProdSiteId1.Size = new System.Drawing.Size(282, 441);
            this.tabProdSiteId1.TabIndex = 9;
            this.tabProdSiteId1.treeViewType = EMP.Common.TreeViewType.Prod;
            this.tabProdSiteId1.SelectionChanged += new System.EventHandler(this.tabProdSiteId1_SelectionChanged);
            // 
            // c1Button3
            // 
            this.c1Button3.BackgroundImage = global::EMP.Properties.Resources.bg_카테고리배경;
            this.c1Button3.Dock = System.Windows.Forms.DockStyle.Top;
            this.c1Button3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(144)))), ((int)(((byte)(151)))));
            this.c1Button3.FlatAppearance.BorderSize = 0;
            this.c1Button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.c1Button3.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.c1Button3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(74)))), ((int)(((byte)(86)))));
            this.c1Button3.Location = new System.Drawing.Point(0, 0);
            this.c1Button3.Name = "c1Button3";
            this.c1Button3.Size = new System.Drawing.Size(282, 22);
            this.c1Button3.TabIndex = 8;
            this.c1Button3.Tag = "1";
            this.c1Button3.Text = "전체사이트";
            this.c1Button3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c1Button3.UseVisualStyleBackColor = true;
            this.c1Button3.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Gray;
            // 
            // ListPanel
            // 
            this.ListPanel.BorderColor = System.Drawing.Color.Black;
            this.ListPanel.BorderWidth = 1;
            this.ListPanel.Controls.Add(this.tabOrderStockMatchGrid1);
            this.ListPanel.Dock = C1.Win.C1SplitContainer.PanelDockStyle.Right;
            this.ListPanel.Height = 465;
            this.ListPanel.Location = new System.Drawing.Point(297, 1);
            this.ListPanel.Name = "ListPanel";
            this.ListPanel.Size = new System.Drawing.Size(779, 463);
            this.ListPanel.TabIndex = 0;
            this.ListPanel.Text = "패널 2";
            this.ListPanel.Width = 781;
            // 
            // tabOrderStockMatchGrid1
            // 
            this.tabOrderStockMatchGrid1.CurSiteIdDataList = null;
            this.tabOrderStockMatchGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabOrderStockMatchGrid1.Font = new System.Drawing.Font("돋움", 9F);
            this.tabOrderStockMatchGrid1.Location = new System.Drawing.Point(0, 0);
            this.tabOrderStockMatchGrid1.Name = "tabOrderStockMatchGrid1";
            this.tabOrderStockMatchGrid1.Size = new System.Drawing.Size(779, 463);
            this.tabOrderStockMatchGrid1.TabIndex = 0;
            this.tabOrderStockMatchGrid1.Tag = "TabOrderCSList";
            // 
            // TopBarPanel
            // 
            this.TopBarPanel.BackColor = System.Drawing.Color.Black;
            this.TopBarPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopBarPanel.Location = new System.Drawing.Point(0, 132);
            this.TopBarPanel.Name = "TopBarPanel";
            this.TopBarPanel.Size = new System.Drawing.Size(1087, 1);
            this.TopBarPanel.TabIndex = 15;
            // 
            // ApplyTypePanel
            // 
            this.ApplyTypePanel.Controls.Add(this.TypePanel);
            this.ApplyTypePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ApplyTypePanel.Location = new System.Drawing.Point(0, 0);
            this.ApplyTypePanel.Name = "ApplyTypePanel";
            this.ApplyTypePanel.Size = new System.Drawing.Size(1087, 80);
            this.ApplyTypePanel.TabIndex = 12;
            // 
            // TypePanel
            // 
            this.TypePanel.BackColor = System.Drawing.Color.White;
            this.TypePanel.BorderColor = System.Drawing.Color.White;
            this.TypePanel.ChildSpacing = new System.Drawing.Size(4, 6);
            this.TypePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TypePanel.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.TypePanel.GroupIndent = 12;
            this.TypePanel.Items.AddRange(new C1.Win.C1InputPanel.InputComponent[] {                this.inputLabel1,
            this.RDSel1,
            this.RDSel2});
            this.TypePanel.Location = new System.Drawing.Point(0, 0);
            this.TypePanel.Name = "TypePanel";
            this.TypePanel.Padding = new System.Windows.Forms.Padding(10, 15, 2, 2);
            this.TypePanel.Size = new System.Drawing.Size(1087, 80);
            this.TypePanel.TabIndex = 3;
            this.TypePanel.VisualStyle = C1.Win.C1InputPanel.VisualStyle.Office2010Blue;
            // 
            // inputLabel1
            // 
            this.inputLabel1.Break = C1.Win.C1InputPanel.BreakType.After;
            this.inputLabel1.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.inputLabel1.Name = "inputLabel1";
            this.inputLabel1.Text = "주문관리 화면에서 변경할 자료를 선택하여 해당 내용을 규칙에 의해 일괄적으로 변경합니다.";
            // 
            // RDSel1
            // 
            this.RDSel1.Name = "RDSel1";
            this.RDSel1.Text = "선택된 주문 (0건)";
            this.RDSel1.CheckedChanged += new System.EventHandler(this.RDSel1_CheckedChanged);
            // 
            // RDSel2
            // 
            this.RDSel2.Name = "RDSel2";
            this.RDSel2.Text = "전체 주문리스트";
            this.RDSel2.CheckedChanged += new System.EventHandler(this.RDSel1_CheckedChanged);
            // 
            // TopBarPanel2
            // 
            this.TopBarPanel2.BackColor = System.Drawing.Color.Black;
            this.TopBarPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopBarPanel2.Location = new System.Drawing.Point(0, 80);
            this.TopBarPanel2.Name = "TopBarPanel2";
            this.TopBarPanel2.Size = new System.Drawing.Size(1087, 1);
            this.TopBarPanel2.TabIndex = 16;
            // 
            // bg1
            // 
            this.bg1.WorkerReportsProgress = true;
            this.bg1.WorkerSupportsCancellation = true;
            this.bg1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bg1_DoWork);
            this.bg1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bg1_ProgressChanged);
            this.bg1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bg1_RunWorkerCompleted);
            // 
            // TabOrderMakeStockMatchListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(1087, 661);
            this.Controls.Add(this.TopBarPanel);
            this.Controls.Add(this.CenterPanel);
            this.Controls.Add(this.TopPanel);
            this.Controls.Add(this.TopBarPanel2);
            this.Controls.Add(this.ApplyTypePanel);
            this.Controls.Add(this.ButtomBarPanel);
            this.Controls.Add(this.BottomPanel);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TabOrderMakeStockMatchListForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "매칭 규칙 관리";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ThisFormClosing);
            this.Load += new System.EventHandler(this.TabOrderMakeStockMatchListForm_Load);
            this.Shown += new System.EventHandler(this.TabOrderMakeStockMatchListForm_Shown);
            this.BottomPanel.ResumeLayout(false);
            this.TopPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SearchPanel)).EndInit();
            this.CenterPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1SplitContainer1)).EndInit();
            this.c1SplitContainer1.ResumeLayout(false);
            this.c1SplitterPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1SplitContainer2)).EndInit();
            this.c1SplitContainer2.ResumeLayout(false);
            this.c1SplitterPanel4.ResumeLayout(false);
            this.sitePanel.ResumeLayout(false);
            this.ListPanel.ResumeLayout(false);
            this.ApplyTypePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TypePanel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel BottomPanel;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.Panel TopPanel;
        private C1.Win.C1InputPanel.InputOption SearchType_OptionAll;
        private C1.Win.C1InputPanel.InputOption SearchType_OptionWid;
        private C1.Win.C1InputPanel.InputOption SearchType_OptionMasterCode;
        private C1.Win.C1InputPanel.InputOption SearchType_OptionOpt_name;
        private System.Windows.Forms.Panel ButtomBarPanel;
        private System.Windows.Forms.Panel CenterPanel;
        private C1.Win.C1SplitContainer.C1SplitContainer c1SplitContainer1;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel1;
        private C1.Win.C1SplitContainer.C1SplitContainer c1SplitContainer2;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel4;
        private System.Windows.Forms.Panel sitePanel;
        private C1.Win.C1Input.C1Button c1Button3;
        private C1.Win.C1SplitContainer.C1SplitterPanel ListPanel;
        private TabOrderMakeStockMatchGrid tabOrderStockMatchGrid1;
        private System.Windows.Forms.Panel TopBarPanel;
        protected C1.Win.C1InputPanel.InputButton SearchInit_Button;
        protected C1.Win.C1InputPanel.InputButton Search_Button;
        public C1.Win.C1InputPanel.C1InputPanel SearchPanel;
        public C1.Win.C1InputPanel.InputTextBox SearchText;
        public C1.Win.C1InputPanel.InputComboBox SearchType_ComboBox;

        private System.Windows.Forms.Button ApplyButton;
        private System.Windows.Forms.Panel ApplyTypePanel;
        public C1.Win.C1InputPanel.C1InputPanel TypePanel;
        private System.Windows.Forms.Panel TopBarPanel2;
        private C1.Win.C1InputPanel.InputLabel inputLabel1;
        public C1.Win.C1InputPanel.InputRadioButton RDSel1;
        public C1.Win.C1InputPanel.InputRadioButton RDSel2;

        private System.Windows.Forms.ProgressBar progressBar1;
        private System.ComponentModel.BackgroundWorker bg1;
        private System.Windows.Forms.Button ExcelDownButton;
    }
}
