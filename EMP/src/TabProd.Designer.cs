namespace EMP
{
    partial class TabProd
    {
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
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (System.Exception) { }
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.GridPanel = new System.Windows.Forms.Panel();
            this.SlaveGrid = new EMP.Common.TabProdSlaveGridPanel();
            this.MasterGrid = new EMP.Common.TabProdMasterGrid();
            this.c1SplitContainer2 = new C1.Win.C1SplitContainer.C1SplitContainer();
            this.c1SplitterPanel4 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.sp1 = new System.Windows.Forms.Panel();
            this.tabProdSiteId1 = new EMP.Common.TreeSiteId();
            this.c1Button3 = new C1.Win.C1Input.C1Button();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.sp5 = new System.Windows.Forms.Panel();
            this.tabProdReadersTree1 = new EMP.VelnoVel.Detail.TabProdReadersTree();
            this.c1Button7 = new C1.Win.C1Input.C1Button();
            this.splitter4 = new System.Windows.Forms.Splitter();
            this.sp2 = new System.Windows.Forms.Panel();
            this.tabProdMyCate21 = new EMP.Common.TabProdMyCate2();
            this.c1Button4 = new C1.Win.C1Input.C1Button();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.sp3 = new System.Windows.Forms.Panel();
            this.tabProdCommonCate1 = new EMP.Common.TabProdCommonCate();
            this.c1Button5 = new C1.Win.C1Input.C1Button();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.sp4 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.MultiSearchTextBox = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.MultiSearchButton = new C1.Win.C1Input.C1Button();
            this.c1Button6 = new C1.Win.C1Input.C1Button();
            this.c1SplitContainer1 = new C1.Win.C1SplitContainer.C1SplitContainer();
            this.c1SplitterPanel1 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.tabProdLogMain1 = new EMP.VelnoVel.Detail.TabProdLogMain();
            this.c1SplitterPanel2 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.c1SplitterPanel3 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.c1Button1 = new C1.Win.C1Input.C1Button();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.c1Button2 = new C1.Win.C1Input.C1Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ampUpdateService1 = new EMP.update.kr.co.fenralix.amp.AMPUpdateService();
            this.GridPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1SplitContainer2)).BeginInit();
            this.c1SplitContainer2.SuspendLayout();
            this.c1SplitterPanel4.SuspendLayout();
            this.sp1.SuspendLayout();
            this.sp5.SuspendLayout();
            this.sp2.SuspendLayout();
            this.sp3.SuspendLayout();
            this.sp4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1SplitContainer1)).BeginInit();
            this.c1SplitContainer1.SuspendLayout();
            this.c1SplitterPanel1.SuspendLayout();
            this.c1SplitterPanel2.SuspendLayout();
            this.c1SplitterPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // GridPanel
            // 
            this.GridPanel.BackColor = System.Drawing.Color.Transparent;
            this.GridPanel.Controls.Add(this.SlaveGrid);
            this.GridPanel.Controls.Add(this.MasterGrid);
            this.GridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridPanel.Location = new System.Drawing.Point(0, 10);
            this.GridPanel.Margin = new System.Windows.Forms.Padding(0);
            this.GridPanel.Name = "GridPanel";
            this.GridPanel.Size = new System.Drawing.Size(1187, 602);
            this.GridPanel.TabIndex = 12;
            // 
            // SlaveGrid
            // 
            this.SlaveGrid.BackColor = System.Drawing.Color.Transparent;
            this.SlaveGrid.CurrentCode = null;
            this.SlaveGrid.Font = new System.Drawing.Font("돋움", 9F);
            this.SlaveGrid.ForeColor = System.Drawing.Color.Black;
            this.SlaveGrid.Loaded = false;
            this.SlaveGrid.Location = new System.Drawing.Point(4, 155);
            this.SlaveGrid.Mall = null;
            this.SlaveGrid.Margin = new System.Windows.Forms.Padding(0);
            this.SlaveGrid.Name = "SlaveGrid";
            this.SlaveGrid.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.SlaveGrid.Size = new System.Drawing.Size(724, 407);
            this.SlaveGrid.TabIndex = 1;
            this.SlaveGrid.Visible = false;
            // 
            // MasterGrid
            // 
            this.MasterGrid.BackColor = System.Drawing.Color.Transparent;
            this.MasterGrid.CurrentCode = null;
            this.MasterGrid.Cursor = System.Windows.Forms.Cursors.Default;
            this.MasterGrid.Font = new System.Drawing.Font("돋움", 9F);
            this.MasterGrid.ForeColor = System.Drawing.Color.Black;
            this.MasterGrid.Location = new System.Drawing.Point(0, 0);
            this.MasterGrid.Mall = null;
            this.MasterGrid.Mall2 = null;
            this.MasterGrid.Margin = new System.Windows.Forms.Padding(0);
            this.MasterGrid.myState = CommonData.ProdState.Live;
            this.MasterGrid.Name = "MasterGrid";
            this.MasterGrid.Size = new System.Drawing.Size(912, 467);
            this.MasterGrid.TabIndex = 0;
            this.MasterGrid.Tag = "";
            this.MasterGrid.Visible = false;
            this.MasterGrid.OnAfterRefresh += new System.EventHandler(this.MasterGrid_AfterRefresh);
            // 
            // c1SplitContainer2
            // 
            this.c1SplitContainer2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(144)))), ((int)(((byte)(151)))));
            this.c1SplitContainer2.BorderWidth = 1;
            this.c1SplitContainer2.CollapsingAreaColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer2.CollapsingCueColor = System.Drawing.Color.Black;
            this.c1SplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1SplitContainer2.EnlargeCollapsingHandle = true;
            this.c1SplitContainer2.FixedLineColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer2.FixedLineWidth = 0;
            this.c1SplitContainer2.HeaderHeight = 0;
            this.c1SplitContainer2.LineBelowHeader = false;
            this.c1SplitContainer2.Location = new System.Drawing.Point(7, 10);
            this.c1SplitContainer2.Name = "c1SplitContainer2";
            this.c1SplitContainer2.Panels.Add(this.c1SplitterPanel4);
            this.c1SplitContainer2.Size = new System.Drawing.Size(175, 602);
            this.c1SplitContainer2.SplitterColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer2.TabIndex = 7;
            this.c1SplitContainer2.UseParentVisualStyle = false;
            // 
            // c1SplitterPanel4
            // 
            this.c1SplitterPanel4.Controls.Add(this.sp1);
            this.c1SplitterPanel4.Controls.Add(this.splitter1);
            this.c1SplitterPanel4.Controls.Add(this.sp5);
            this.c1SplitterPanel4.Controls.Add(this.splitter4);
            this.c1SplitterPanel4.Controls.Add(this.sp2);
            this.c1SplitterPanel4.Controls.Add(this.splitter2);
            this.c1SplitterPanel4.Controls.Add(this.sp3);
            this.c1SplitterPanel4.Controls.Add(this.splitter3);
            this.c1SplitterPanel4.Controls.Add(this.sp4);
            this.c1SplitterPanel4.Height = 600;
            this.c1SplitterPanel4.KeepRelativeSize = false;
            this.c1SplitterPanel4.Location = new System.Drawing.Point(1, 1);
            this.c1SplitterPanel4.Name = "c1SplitterPanel4";
            this.c1SplitterPanel4.Resizable = false;
            this.c1SplitterPanel4.Size = new System.Drawing.Size(173, 600);
            this.c1SplitterPanel4.TabIndex = 0;
            this.c1SplitterPanel4.Text = "패널 1";
            // 
            // sp1
            // 
            this.sp1.Controls.Add(this.tabProdSiteId1);
            this.sp1.Controls.Add(this.c1Button3);
            this.sp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sp1.Location = new System.Drawing.Point(0, 0);
            this.sp1.Margin = new System.Windows.Forms.Padding(0);
            this.sp1.MinimumSize = new System.Drawing.Size(0, 20);
            this.sp1.Name = "sp1";
            this.sp1.Size = new System.Drawing.Size(173, 108);
            this.sp1.TabIndex = 4;
            // 
            // tabProdSiteId1
            // 
            this.tabProdSiteId1.BackColor = System.Drawing.Color.Transparent;
            this.tabProdSiteId1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabProdSiteId1.Font = new System.Drawing.Font("돋움", 9F);
            this.tabProdSiteId1.Location = new System.Drawing.Point(0, 22);
            this.tabProdSiteId1.Margin = new System.Windows.Forms.Padding(0);
            this.tabProdSiteId1.Name = "tabProdSiteId1";
            this.tabProdSiteId1.Size = new System.Drawing.Size(173, 86);
            this.tabProdSiteId1.TabIndex = 7;
            this.tabProdSiteId1.treeViewType = EMP.Common.TreeViewType.Prod;
            this.tabProdSiteId1.SelectionChanged += new System.EventHandler(this.tabProdSiteId1_SelectionChanged);
            this.tabProdSiteId1.AfterDataChange += new System.EventHandler(this.tabProdSiteId1_AfterDataChange);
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
            this.c1Button3.Size = new System.Drawing.Size(173, 22);
            this.c1Button3.TabIndex = 0;
            this.c1Button3.Tag = "1";
            this.c1Button3.Text = "전체사이트";
            this.c1Button3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c1Button3.UseVisualStyleBackColor = true;
            this.c1Button3.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            this.c1Button3.Click += new System.EventHandler(this.c1Button3_Click);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 108);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(173, 3);
            this.splitter1.TabIndex = 8;
            this.splitter1.TabStop = false;
            // 
            // sp5
            // 
            this.sp5.Controls.Add(this.tabProdReadersTree1);
            this.sp5.Controls.Add(this.c1Button7);
            this.sp5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sp5.Location = new System.Drawing.Point(0, 111);
            this.sp5.Name = "sp5";
            this.sp5.Size = new System.Drawing.Size(173, 120);
            this.sp5.TabIndex = 2;
            // 
            // tabProdReadersTree1
            // 
            this.tabProdReadersTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabProdReadersTree1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tabProdReadersTree1.Location = new System.Drawing.Point(0, 22);
            this.tabProdReadersTree1.Name = "tabProdReadersTree1";
            this.tabProdReadersTree1.Size = new System.Drawing.Size(173, 98);
            this.tabProdReadersTree1.TabIndex = 11;
            this.tabProdReadersTree1.SelectionChanged += new System.EventHandler(this.tabProdSiteId1_SelectionChanged);
            // 
            // c1Button7
            // 
            this.c1Button7.BackgroundImage = global::EMP.Properties.Resources.bg_카테고리배경;
            this.c1Button7.Dock = System.Windows.Forms.DockStyle.Top;
            this.c1Button7.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(144)))), ((int)(((byte)(151)))));
            this.c1Button7.FlatAppearance.BorderSize = 0;
            this.c1Button7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.c1Button7.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.c1Button7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(74)))), ((int)(((byte)(86)))));
            this.c1Button7.Location = new System.Drawing.Point(0, 0);
            this.c1Button7.Name = "c1Button7";
            this.c1Button7.Size = new System.Drawing.Size(173, 22);
            this.c1Button7.TabIndex = 10;
            this.c1Button7.Tag = "2";
            this.c1Button7.Text = "리더스클럽";
            this.c1Button7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c1Button7.UseVisualStyleBackColor = true;
            this.c1Button7.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            this.c1Button7.Click += new System.EventHandler(this.c1Button3_Click);
            // 
            // splitter4
            // 
            this.splitter4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter4.Location = new System.Drawing.Point(0, 231);
            this.splitter4.Name = "splitter4";
            this.splitter4.Size = new System.Drawing.Size(173, 3);
            this.splitter4.TabIndex = 9;
            this.splitter4.TabStop = false;
            // 
            // sp2
            // 
            this.sp2.Controls.Add(this.tabProdMyCate21);
            this.sp2.Controls.Add(this.c1Button4);
            this.sp2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sp2.Location = new System.Drawing.Point(0, 234);
            this.sp2.Margin = new System.Windows.Forms.Padding(0);
            this.sp2.MinimumSize = new System.Drawing.Size(0, 20);
            this.sp2.Name = "sp2";
            this.sp2.Size = new System.Drawing.Size(173, 120);
            this.sp2.TabIndex = 6;
            // 
            // tabProdMyCate21
            // 
            this.tabProdMyCate21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabProdMyCate21.ds = null;
            this.tabProdMyCate21.Font = new System.Drawing.Font("돋움", 9F);
            this.tabProdMyCate21.Location = new System.Drawing.Point(0, 22);
            this.tabProdMyCate21.Name = "tabProdMyCate21";
            this.tabProdMyCate21.Size = new System.Drawing.Size(173, 98);
            this.tabProdMyCate21.TabIndex = 2;
            this.tabProdMyCate21.SelectionChanged += new System.EventHandler(this.tabProdSiteId1_SelectionChanged);
            this.tabProdMyCate21.AfterDataChange += new System.EventHandler(this.tabProdSiteId1_AfterDataChange);
            // 
            // c1Button4
            // 
            this.c1Button4.BackgroundImage = global::EMP.Properties.Resources.bg_카테고리배경;
            this.c1Button4.Dock = System.Windows.Forms.DockStyle.Top;
            this.c1Button4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(144)))), ((int)(((byte)(151)))));
            this.c1Button4.FlatAppearance.BorderSize = 0;
            this.c1Button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.c1Button4.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.c1Button4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(74)))), ((int)(((byte)(86)))));
            this.c1Button4.Location = new System.Drawing.Point(0, 0);
            this.c1Button4.Name = "c1Button4";
            this.c1Button4.Size = new System.Drawing.Size(173, 22);
            this.c1Button4.TabIndex = 1;
            this.c1Button4.Tag = "2";
            this.c1Button4.Text = "사용자 임의분류";
            this.c1Button4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c1Button4.UseVisualStyleBackColor = true;
            this.c1Button4.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            this.c1Button4.Click += new System.EventHandler(this.c1Button3_Click);
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter2.Location = new System.Drawing.Point(0, 354);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(173, 3);
            this.splitter2.TabIndex = 2;
            this.splitter2.TabStop = false;
            // 
            // sp3
            // 
            this.sp3.Controls.Add(this.tabProdCommonCate1);
            this.sp3.Controls.Add(this.c1Button5);
            this.sp3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sp3.Location = new System.Drawing.Point(0, 357);
            this.sp3.Margin = new System.Windows.Forms.Padding(0);
            this.sp3.MinimumSize = new System.Drawing.Size(0, 20);
            this.sp3.Name = "sp3";
            this.sp3.Size = new System.Drawing.Size(173, 120);
            this.sp3.TabIndex = 5;
            // 
            // tabProdCommonCate1
            // 
            this.tabProdCommonCate1.AutoScroll = true;
            this.tabProdCommonCate1.BackColor = System.Drawing.Color.Transparent;
            this.tabProdCommonCate1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabProdCommonCate1.Font = new System.Drawing.Font("돋움", 9F);
            this.tabProdCommonCate1.Location = new System.Drawing.Point(0, 22);
            this.tabProdCommonCate1.Margin = new System.Windows.Forms.Padding(0);
            this.tabProdCommonCate1.Name = "tabProdCommonCate1";
            this.tabProdCommonCate1.Size = new System.Drawing.Size(173, 98);
            this.tabProdCommonCate1.TabIndex = 0;
            this.tabProdCommonCate1.SelectionChanged += new System.EventHandler(this.tabProdSiteId1_SelectionChanged);
            this.tabProdCommonCate1.AfterDataChange += new System.EventHandler(this.tabProdSiteId1_AfterDataChange);
            // 
            // c1Button5
            // 
            this.c1Button5.BackgroundImage = global::EMP.Properties.Resources.bg_카테고리배경;
            this.c1Button5.Dock = System.Windows.Forms.DockStyle.Top;
            this.c1Button5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(144)))), ((int)(((byte)(151)))));
            this.c1Button5.FlatAppearance.BorderSize = 0;
            this.c1Button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.c1Button5.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.c1Button5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(74)))), ((int)(((byte)(86)))));
            this.c1Button5.Location = new System.Drawing.Point(0, 0);
            this.c1Button5.Name = "c1Button5";
            this.c1Button5.Size = new System.Drawing.Size(173, 22);
            this.c1Button5.TabIndex = 1;
            this.c1Button5.Tag = "3";
            this.c1Button5.Text = "표준 카테고리";
            this.c1Button5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c1Button5.UseVisualStyleBackColor = true;
            this.c1Button5.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            this.c1Button5.Click += new System.EventHandler(this.c1Button3_Click);
            // 
            // splitter3
            // 
            this.splitter3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter3.Location = new System.Drawing.Point(0, 477);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(173, 3);
            this.splitter3.TabIndex = 2;
            this.splitter3.TabStop = false;
            // 
            // sp4
            // 
            this.sp4.Controls.Add(this.panel2);
            this.sp4.Controls.Add(this.c1Button6);
            this.sp4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sp4.Location = new System.Drawing.Point(0, 480);
            this.sp4.Margin = new System.Windows.Forms.Padding(0);
            this.sp4.MinimumSize = new System.Drawing.Size(0, 20);
            this.sp4.Name = "sp4";
            this.sp4.Size = new System.Drawing.Size(173, 120);
            this.sp4.TabIndex = 6;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 22);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(173, 98);
            this.panel2.TabIndex = 5;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.MultiSearchTextBox);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 40);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(173, 58);
            this.panel5.TabIndex = 4;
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
            this.MultiSearchTextBox.Size = new System.Drawing.Size(173, 58);
            this.MultiSearchTextBox.TabIndex = 4;
            this.toolTip1.SetToolTip(this.MultiSearchTextBox, "한 줄에 한 건씩 입력하세요.\r\n사이트상품코드는 최대 100개, 마스터 상품코드는\n최대 1000개 까지 검색 가능합니다.");
            this.MultiSearchTextBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.MultiSearchTextBox_DragDrop);
            this.MultiSearchTextBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.MultiSearchTextBox_DragEnter);
            this.MultiSearchTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MultiSearchTextBox_KeyDown);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButton3);
            this.panel1.Controls.Add(this.radioButton2);
            this.panel1.Controls.Add(this.radioButton1);
            this.panel1.Controls.Add(this.MultiSearchButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10, 12, 10, 12);
            this.panel1.Size = new System.Drawing.Size(173, 40);
            this.panel1.TabIndex = 5;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.BackColor = System.Drawing.Color.Transparent;
            this.radioButton3.Enabled = false;
            this.radioButton3.Location = new System.Drawing.Point(4, 38);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(70, 16);
            this.radioButton3.TabIndex = 4;
            this.radioButton3.Tag = "sku_code";
            this.radioButton3.Text = "SKU코드";
            this.radioButton3.UseVisualStyleBackColor = false;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.BackColor = System.Drawing.Color.Transparent;
            this.radioButton2.Location = new System.Drawing.Point(4, 21);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(107, 16);
            this.radioButton2.TabIndex = 3;
            this.radioButton2.Tag = "slave_reg_code";
            this.radioButton2.Text = "사이트상품코드";
            this.radioButton2.UseVisualStyleBackColor = false;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.BackColor = System.Drawing.Color.Transparent;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(4, 4);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(107, 16);
            this.radioButton1.TabIndex = 2;
            this.radioButton1.TabStop = true;
            this.radioButton1.Tag = "code";
            this.radioButton1.Text = "마스터상품코드";
            this.radioButton1.UseVisualStyleBackColor = false;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // MultiSearchButton
            // 
            this.MultiSearchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.MultiSearchButton.Location = new System.Drawing.Point(115, 12);
            this.MultiSearchButton.Name = "MultiSearchButton";
            this.MultiSearchButton.Size = new System.Drawing.Size(55, 18);
            this.MultiSearchButton.TabIndex = 1;
            this.MultiSearchButton.Tag = "N";
            this.MultiSearchButton.Text = "검색";
            this.MultiSearchButton.UseVisualStyleBackColor = true;
            this.MultiSearchButton.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Silver;
            this.MultiSearchButton.Click += new System.EventHandler(this.MultiSearchButton_Click);
            // 
            // c1Button6
            // 
            this.c1Button6.AllowDrop = true;
            this.c1Button6.BackgroundImage = global::EMP.Properties.Resources.bg_카테고리배경;
            this.c1Button6.Dock = System.Windows.Forms.DockStyle.Top;
            this.c1Button6.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(144)))), ((int)(((byte)(151)))));
            this.c1Button6.FlatAppearance.BorderSize = 0;
            this.c1Button6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.c1Button6.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.c1Button6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(74)))), ((int)(((byte)(86)))));
            this.c1Button6.Location = new System.Drawing.Point(0, 0);
            this.c1Button6.Name = "c1Button6";
            this.c1Button6.Size = new System.Drawing.Size(173, 22);
            this.c1Button6.TabIndex = 1;
            this.c1Button6.Tag = "4";
            this.c1Button6.Text = "멀티검색";
            this.c1Button6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c1Button6.UseVisualStyleBackColor = true;
            this.c1Button6.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            this.c1Button6.Click += new System.EventHandler(this.c1Button3_Click);
            this.c1Button6.DragEnter += new System.Windows.Forms.DragEventHandler(this.c1Button6_DragEnter);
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
            this.c1SplitContainer1.TabIndex = 0;
            this.c1SplitContainer1.UseParentVisualStyle = false;
            // 
            // c1SplitterPanel1
            // 
            this.c1SplitterPanel1.Controls.Add(this.tabProdLogMain1);
            this.c1SplitterPanel1.Height = 167;
            this.c1SplitterPanel1.KeepRelativeSize = false;
            this.c1SplitterPanel1.Location = new System.Drawing.Point(0, 0);
            this.c1SplitterPanel1.Name = "c1SplitterPanel1";
            this.c1SplitterPanel1.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.c1SplitterPanel1.Size = new System.Drawing.Size(1391, 167);
            this.c1SplitterPanel1.SizeRatio = 21.355D;
            this.c1SplitterPanel1.TabIndex = 0;
            this.c1SplitterPanel1.Text = "Panel 1";
            // 
            // tabProdLogMain1
            // 
            this.tabProdLogMain1.BackColor = System.Drawing.Color.Transparent;
            this.tabProdLogMain1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabProdLogMain1.Font = new System.Drawing.Font("돋움", 9F);
            this.tabProdLogMain1.ForeColor = System.Drawing.Color.Black;
            this.tabProdLogMain1.Location = new System.Drawing.Point(7, 0);
            this.tabProdLogMain1.Name = "tabProdLogMain1";
            this.tabProdLogMain1.PK = null;
            this.tabProdLogMain1.site_code = null;
            this.tabProdLogMain1.site_id = null;
            this.tabProdLogMain1.Size = new System.Drawing.Size(1377, 167);
            this.tabProdLogMain1.TabIndex = 0;
            // 
            // c1SplitterPanel2
            // 
            this.c1SplitterPanel2.Collapsible = true;
            this.c1SplitterPanel2.Controls.Add(this.c1SplitContainer2);
            this.c1SplitterPanel2.Dock = C1.Win.C1SplitContainer.PanelDockStyle.Left;
            this.c1SplitterPanel2.KeepRelativeSize = false;
            this.c1SplitterPanel2.Location = new System.Drawing.Point(0, 171);
            this.c1SplitterPanel2.Name = "c1SplitterPanel2";
            this.c1SplitterPanel2.Padding = new System.Windows.Forms.Padding(7, 10, 0, 0);
            this.c1SplitterPanel2.Size = new System.Drawing.Size(182, 612);
            this.c1SplitterPanel2.SizeRatio = 16.294D;
            this.c1SplitterPanel2.TabIndex = 1;
            this.c1SplitterPanel2.Width = 182;
            // 
            // c1SplitterPanel3
            // 
            this.c1SplitterPanel3.Controls.Add(this.GridPanel);
            this.c1SplitterPanel3.Height = 612;
            this.c1SplitterPanel3.Location = new System.Drawing.Point(197, 171);
            this.c1SplitterPanel3.Name = "c1SplitterPanel3";
            this.c1SplitterPanel3.Padding = new System.Windows.Forms.Padding(0, 10, 7, 0);
            this.c1SplitterPanel3.Size = new System.Drawing.Size(1194, 612);
            this.c1SplitterPanel3.TabIndex = 2;
            this.c1SplitterPanel3.Text = "Panel 3";
            // 
            // textBox1
            // 
            this.textBox1.AcceptsReturn = true;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(259, 212);
            this.textBox1.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(185, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "마스터상품코드 1줄에 1개씩 입력";
            // 
            // c1Button1
            // 
            this.c1Button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.c1Button1.Location = new System.Drawing.Point(179, 4);
            this.c1Button1.Name = "c1Button1";
            this.c1Button1.Size = new System.Drawing.Size(75, 18);
            this.c1Button1.TabIndex = 1;
            this.c1Button1.Tag = "N";
            this.c1Button1.Text = "검색";
            this.c1Button1.UseVisualStyleBackColor = true;
            this.c1Button1.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // textBox2
            // 
            this.textBox2.AcceptsReturn = true;
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox2.Location = new System.Drawing.Point(0, 0);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox2.Size = new System.Drawing.Size(259, 212);
            this.textBox2.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(185, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "마스터상품코드 1줄에 1개씩 입력";
            // 
            // c1Button2
            // 
            this.c1Button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.c1Button2.Location = new System.Drawing.Point(179, 4);
            this.c1Button2.Name = "c1Button2";
            this.c1Button2.Size = new System.Drawing.Size(75, 18);
            this.c1Button2.TabIndex = 1;
            this.c1Button2.Tag = "N";
            this.c1Button2.Text = "검색";
            this.c1Button2.UseVisualStyleBackColor = true;
            this.c1Button2.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // ampUpdateService1
            // 
            this.ampUpdateService1.Credentials = null;
            this.ampUpdateService1.Url = "http://download.example/api/update";
            this.ampUpdateService1.UseDefaultCredentials = false;
            // 
            // TabProd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.c1SplitContainer1);
            this.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Name = "TabProd";
            this.Size = new System.Drawing.Size(1391, 783);
            this.SizeChanged += new System.EventHandler(this.TabProd_SizeChanged);
            this.GridPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1SplitContainer2)).EndInit();
            this.c1SplitContainer2.ResumeLayout(false);
            this.c1SplitterPanel4.ResumeLayout(false);
            this.sp1.ResumeLayout(false);
            this.sp5.ResumeLayout(false);
            this.sp2.ResumeLayout(false);
            this.sp3.ResumeLayout(false);
            this.sp4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1SplitContainer1)).EndInit();
            this.c1SplitContainer1.ResumeLayout(false);
            this.c1SplitterPanel1.ResumeLayout(false);
            this.c1SplitterPanel2.ResumeLayout(false);
            this.c1SplitterPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private C1.Win.C1SplitContainer.C1SplitContainer c1SplitContainer1;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel1;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel2;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel3;
        private EMP.VelnoVel.Detail.TabProdLogMain tabProdLogMain1;
        private System.Windows.Forms.Panel GridPanel;
        public EMP.Common.TabProdMasterGrid MasterGrid;
        private EMP.Common.TabProdSlaveGridPanel SlaveGrid;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBox1;
        private C1.Win.C1Input.C1Button MultiSearchButton;
        public System.Windows.Forms.TextBox MultiSearchTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label2;
        private C1.Win.C1Input.C1Button c1Button1;
        public C1.Win.C1Input.C1Button c1Button6;
        private C1.Win.C1Input.C1Button c1Button2;
        private C1.Win.C1SplitContainer.C1SplitContainer c1SplitContainer2;
        private EMP.Common.TreeSiteId tabProdSiteId1;
        private C1.Win.C1Input.C1Button c1Button3;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel sp2;
        private C1.Win.C1Input.C1Button c1Button4;
        public System.Windows.Forms.Panel sp1;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Panel sp3;
        public EMP.Common.TabProdCommonCate tabProdCommonCate1;
        private C1.Win.C1Input.C1Button c1Button5;
        private System.Windows.Forms.Splitter splitter3;
        public System.Windows.Forms.Panel sp4;
        public EMP.Common.TabProdMyCate2 tabProdMyCate21;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Panel sp5;
        private System.Windows.Forms.Splitter splitter4;
        private C1.Win.C1Input.C1Button c1Button7;
        private EMP.VelnoVel.Detail.TabProdReadersTree tabProdReadersTree1;
        private EMP.update.kr.co.fenralix.amp.AMPUpdateService ampUpdateService1;
          
    }
}
