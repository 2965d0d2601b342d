namespace EMP.VelnoVel.Qoo10
{
    partial class TabProdOptGlobalMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.inputGroupHeader3 = new C1.Win.C1InputPanel.InputGroupHeader();
            this.c1InputPanel2 = new C1.Win.C1InputPanel.C1InputPanel();
            this.inputGroupHeader1 = new C1.Win.C1InputPanel.InputGroupHeader();
            this.inputLabel1 = new C1.Win.C1InputPanel.InputLabel();
            this.opt_type1 = new C1.Win.C1InputPanel.InputRadioButton();
            this.opt_type5 = new C1.Win.C1InputPanel.InputRadioButton();
            this.inputGroupHeader2 = new C1.Win.C1InputPanel.InputGroupHeader();
            this.inputLabel2 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel4 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel8 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel10 = new C1.Win.C1InputPanel.InputLabel();
            this.optName1 = new C1.Win.C1InputPanel.InputTextBox();
            this.optContent1 = new C1.Win.C1InputPanel.InputTextBox();
            this.optName2 = new C1.Win.C1InputPanel.InputTextBox();
            this.optContent2 = new C1.Win.C1InputPanel.InputTextBox();
            this.optName3 = new C1.Win.C1InputPanel.InputTextBox();
            this.optContent3 = new C1.Win.C1InputPanel.InputTextBox();
            this.inputSeparator1 = new C1.Win.C1InputPanel.InputSeparator();
            this.modeLabel = new C1.Win.C1InputPanel.InputLabel();
            this.Qoo10OptName1 = new C1.Win.C1InputPanel.InputTextBox();
            this.Qoo10OptContent1 = new C1.Win.C1InputPanel.InputTextBox();
            this.Qoo10OptName2 = new C1.Win.C1InputPanel.InputTextBox();
            this.Qoo10OptContent2 = new C1.Win.C1InputPanel.InputTextBox();
            this.Qoo10OptName3 = new C1.Win.C1InputPanel.InputTextBox();
            this.Qoo10OptContent3 = new C1.Win.C1InputPanel.InputTextBox();
            this.inputButton1 = new C1.Win.C1InputPanel.InputButton();
            this.c1SuperTooltip1 = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
            this.tabProdOptQoo10_JP = new EMP.Common.Detail.TabProdOptQoo10();
            this.tabProdOptQoo10_SG = new EMP.Common.Detail.TabProdOptQoo10();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.c1SplitContainer1 = new C1.Win.C1SplitContainer.C1SplitContainer();
            this.c1SplitterPanel1 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.c1SplitterPanel2 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel2)).BeginInit();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1SplitContainer1)).BeginInit();
            this.c1SplitContainer1.SuspendLayout();
            this.c1SplitterPanel1.SuspendLayout();
            this.c1SplitterPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // inputGroupHeader3
            // 
            this.inputGroupHeader3.Font = new System.Drawing.Font("돋움", 9F);
            this.inputGroupHeader3.Name = "inputGroupHeader3";
            this.inputGroupHeader3.Text = "구매자 입력형 옵션 작성";
            // 
            // c1InputPanel2
            // 
            this.c1InputPanel2.BorderColor = System.Drawing.Color.Empty;
            this.c1InputPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.c1InputPanel2.Font = new System.Drawing.Font("돋움", 9F);
            this.c1InputPanel2.Items.Add(this.inputGroupHeader1);
            this.c1InputPanel2.Items.Add(this.inputLabel1);
            this.c1InputPanel2.Items.Add(this.opt_type1);
            this.c1InputPanel2.Items.Add(this.opt_type5);
            this.c1InputPanel2.Items.Add(this.inputGroupHeader2);
            this.c1InputPanel2.Items.Add(this.inputLabel2);
            this.c1InputPanel2.Items.Add(this.inputLabel4);
            this.c1InputPanel2.Items.Add(this.inputLabel8);
            this.c1InputPanel2.Items.Add(this.inputLabel10);
            this.c1InputPanel2.Items.Add(this.optName1);
            this.c1InputPanel2.Items.Add(this.optContent1);
            this.c1InputPanel2.Items.Add(this.optName2);
            this.c1InputPanel2.Items.Add(this.optContent2);
            this.c1InputPanel2.Items.Add(this.optName3);
            this.c1InputPanel2.Items.Add(this.optContent3);
            this.c1InputPanel2.Items.Add(this.inputSeparator1);
            this.c1InputPanel2.Items.Add(this.modeLabel);
            this.c1InputPanel2.Items.Add(this.Qoo10OptName1);
            this.c1InputPanel2.Items.Add(this.Qoo10OptContent1);
            this.c1InputPanel2.Items.Add(this.Qoo10OptName2);
            this.c1InputPanel2.Items.Add(this.Qoo10OptContent2);
            this.c1InputPanel2.Items.Add(this.Qoo10OptName3);
            this.c1InputPanel2.Items.Add(this.Qoo10OptContent3);
            this.c1InputPanel2.Items.Add(this.inputButton1);
            this.c1InputPanel2.Location = new System.Drawing.Point(0, 0);
            this.c1InputPanel2.Name = "c1InputPanel2";
            this.c1InputPanel2.Size = new System.Drawing.Size(949, 402);
            this.c1InputPanel2.TabIndex = 0;
            this.c1InputPanel2.VisualStyle = C1.Win.C1InputPanel.VisualStyle.Office2010Silver;
            // 
            // inputGroupHeader1
            // 
            this.inputGroupHeader1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.inputGroupHeader1.Height = 24;
            this.inputGroupHeader1.Name = "inputGroupHeader1";
            this.inputGroupHeader1.Text = "옵션타입";
            this.inputGroupHeader1.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Spread;
            // 
            // inputLabel1
            // 
            this.inputLabel1.Height = 33;
            this.inputLabel1.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel1.Name = "inputLabel1";
            this.inputLabel1.Text = "옵션타입";
            this.inputLabel1.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel1.Width = 85;
            // 
            // opt_type1
            // 
            this.opt_type1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.opt_type1.Name = "opt_type1";
            this.opt_type1.Padding = new System.Windows.Forms.Padding(2, 2, 20, 2);
            this.opt_type1.Text = "없음";
            this.opt_type1.CheckedChanged += new System.EventHandler(this.opt_type1_CheckedChanged);
            // 
            // opt_type5
            // 
            this.opt_type5.Break = C1.Win.C1InputPanel.BreakType.None;
            this.opt_type5.Name = "opt_type5";
            this.opt_type5.Text = "있음";
            this.opt_type5.CheckedChanged += new System.EventHandler(this.opt_type1_CheckedChanged);
            // 
            // inputGroupHeader2
            // 
            this.inputGroupHeader2.Font = new System.Drawing.Font("돋움", 9F);
            this.inputGroupHeader2.Name = "inputGroupHeader2";
            this.inputGroupHeader2.Text = "선택형(조합형)";
            // 
            // inputLabel2
            // 
            this.inputLabel2.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.inputLabel2.Height = 89;
            this.inputLabel2.Name = "inputLabel2";
            this.inputLabel2.Text = "• Qoo10의 경우 금액 통화는 싱가폴달러(SGD)로 적용하여 입력해 주시기 바랍니다.\r\n\r\n• 옵션 이미지는 최종적으로 조합된 옵션별 이미지로 등록 됩니다.\r\n\r\n• 최대 구분2까지 등록 가능합니다.";
            this.inputLabel2.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputLabel2.Width = 668;
            // 
            // inputLabel4
            // 
            this.inputLabel4.Name = "inputLabel4";
            this.inputLabel4.Padding = new System.Windows.Forms.Padding(52, 10, 30, 10);
            this.inputLabel4.Text = "옵션타입";
            this.inputLabel4.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Center;
            // 
            // inputLabel8
            // 
            this.inputLabel8.Break = C1.Win.C1InputPanel.BreakType.Group;
            this.inputLabel8.Name = "inputLabel8";
            this.inputLabel8.Padding = new System.Windows.Forms.Padding(300, 10, 0, 10);
            this.inputLabel8.Text = "옵션명";
            // 
            // inputLabel10
            // 
            this.inputLabel10.Break = C1.Win.C1InputPanel.BreakType.Column;
            this.inputLabel10.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.inputLabel10.Height = 73;
            this.inputLabel10.Name = "inputLabel10";
            this.inputLabel10.Text = "한\r\n\r\n국\r\n\r\n어";
            this.inputLabel10.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            // 
            // optName1
            // 
            this.optName1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.optName1.Enabled = false;
            this.optName1.ForeColor = System.Drawing.Color.DarkGray;
            this.optName1.Name = "optName1";
            this.optName1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.optName1.ReadOnly = true;
            // 
            // optContent1
            // 
            this.optContent1.Enabled = false;
            this.optContent1.ForeColor = System.Drawing.Color.DarkGray;
            this.optContent1.MaxLength = 5000;
            this.optContent1.Name = "optContent1";
            this.optContent1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.optContent1.ReadOnly = true;
            this.optContent1.Width = 730;
            // 
            // optName2
            // 
            this.optName2.Break = C1.Win.C1InputPanel.BreakType.None;
            this.optName2.Enabled = false;
            this.optName2.ForeColor = System.Drawing.Color.DarkGray;
            this.optName2.Name = "optName2";
            this.optName2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.optName2.ReadOnly = true;
            // 
            // optContent2
            // 
            this.optContent2.Enabled = false;
            this.optContent2.ForeColor = System.Drawing.Color.DarkGray;
            this.optContent2.MaxLength = 5000;
            this.optContent2.Name = "optContent2";
            this.optContent2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.optContent2.ReadOnly = true;
            this.optContent2.Width = 730;
            // 
            // optName3
            // 
            this.optName3.Break = C1.Win.C1InputPanel.BreakType.None;
            this.optName3.Enabled = false;
            this.optName3.ForeColor = System.Drawing.Color.DarkGray;
            this.optName3.Name = "optName3";
            this.optName3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.optName3.ReadOnly = true;
            // 
            // optContent3
            // 
            this.optContent3.Break = C1.Win.C1InputPanel.BreakType.Group;
            this.optContent3.Enabled = false;
            this.optContent3.ForeColor = System.Drawing.Color.DarkGray;
            this.optContent3.MaxLength = 5000;
            this.optContent3.Name = "optContent3";
            this.optContent3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.optContent3.ReadOnly = true;
            this.optContent3.Width = 730;
            // 
            // inputSeparator1
            // 
            this.inputSeparator1.Break = C1.Win.C1InputPanel.BreakType.Group;
            this.inputSeparator1.Height = -1;
            this.inputSeparator1.Name = "inputSeparator1";
            this.inputSeparator1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 10);
            this.inputSeparator1.Width = 860;
            // 
            // modeLabel
            // 
            this.modeLabel.Break = C1.Win.C1InputPanel.BreakType.Column;
            this.modeLabel.Height = 73;
            this.modeLabel.Name = "modeLabel";
            this.modeLabel.Text = "영\r\n\r\n어";
            this.modeLabel.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            // 
            // Qoo10OptName1
            // 
            this.Qoo10OptName1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.Qoo10OptName1.Name = "Qoo10OptName1";
            this.Qoo10OptName1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            // 
            // Qoo10OptContent1
            // 
            this.Qoo10OptContent1.MaxLength = 5000;
            this.Qoo10OptContent1.Name = "Qoo10OptContent1";
            this.Qoo10OptContent1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.Qoo10OptContent1.Width = 730;
            // 
            // Qoo10OptName2
            // 
            this.Qoo10OptName2.Break = C1.Win.C1InputPanel.BreakType.None;
            this.Qoo10OptName2.Name = "Qoo10OptName2";
            this.Qoo10OptName2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            // 
            // Qoo10OptContent2
            // 
            this.Qoo10OptContent2.MaxLength = 5000;
            this.Qoo10OptContent2.Name = "Qoo10OptContent2";
            this.Qoo10OptContent2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.Qoo10OptContent2.Width = 730;
            // 
            // Qoo10OptName3
            // 
            this.Qoo10OptName3.Break = C1.Win.C1InputPanel.BreakType.None;
            this.Qoo10OptName3.Name = "Qoo10OptName3";
            this.Qoo10OptName3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.Qoo10OptName3.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            // 
            // Qoo10OptContent3
            // 
            this.Qoo10OptContent3.MaxLength = 5000;
            this.Qoo10OptContent3.Name = "Qoo10OptContent3";
            this.Qoo10OptContent3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.Qoo10OptContent3.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.Qoo10OptContent3.Width = 730;
            // 
            // inputButton1
            // 
            this.inputButton1.Name = "inputButton1";
            this.inputButton1.Text = "옵션 조합 등록↓";
            this.inputButton1.Width = 120;
            this.inputButton1.Click += new System.EventHandler(this.inputButton1_Click);
            // 
            // c1SuperTooltip1
            // 
            this.c1SuperTooltip1.Font = new System.Drawing.Font("Tahoma", 8F);
            // 
            // tabProdOptQoo10_JP
            // 
            this.tabProdOptQoo10_JP.BackColor = System.Drawing.Color.Transparent;
            this.tabProdOptQoo10_JP.CurrentCode = null;
            this.tabProdOptQoo10_JP.CurrentType = null;
            this.tabProdOptQoo10_JP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabProdOptQoo10_JP.ds = null;
            this.tabProdOptQoo10_JP.Editing = false;
            this.tabProdOptQoo10_JP.Font = new System.Drawing.Font("돋움", 9F);
            this.tabProdOptQoo10_JP.Location = new System.Drawing.Point(0, 0);
            this.tabProdOptQoo10_JP.MaximumSize = new System.Drawing.Size(1000, 0);
            this.tabProdOptQoo10_JP.Name = "tabProdOptQoo10_JP";
            this.tabProdOptQoo10_JP.Size = new System.Drawing.Size(949, 163);
            this.tabProdOptQoo10_JP.TabIndex = 2;
            // 
            // tabProdOptQoo10_SG
            // 
            this.tabProdOptQoo10_SG.BackColor = System.Drawing.Color.Transparent;
            this.tabProdOptQoo10_SG.CurrentCode = null;
            this.tabProdOptQoo10_SG.CurrentType = null;
            this.tabProdOptQoo10_SG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabProdOptQoo10_SG.ds = null;
            this.tabProdOptQoo10_SG.Editing = false;
            this.tabProdOptQoo10_SG.Font = new System.Drawing.Font("돋움", 9F);
            this.tabProdOptQoo10_SG.Location = new System.Drawing.Point(0, 0);
            this.tabProdOptQoo10_SG.MaximumSize = new System.Drawing.Size(1000, 0);
            this.tabProdOptQoo10_SG.Name = "tabProdOptQoo10_SG";
            this.tabProdOptQoo10_SG.Size = new System.Drawing.Size(949, 162);
            this.tabProdOptQoo10_SG.TabIndex = 1;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 402);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Size = new System.Drawing.Size(949, 327);
            this.splitContainer1.SplitterDistance = 34;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 3;
            // 
            // c1SplitContainer1
            // 
            this.c1SplitContainer1.BackColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer1.CollapsingAreaColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer1.CollapsingCueColor = System.Drawing.Color.Black;
            this.c1SplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1SplitContainer1.EnlargeCollapsingHandle = true;
            this.c1SplitContainer1.FixedLineColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer1.FixedLineWidth = 2;
            this.c1SplitContainer1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.c1SplitContainer1.HeaderHeight = 0;
            this.c1SplitContainer1.LineBelowHeader = false;
            this.c1SplitContainer1.Location = new System.Drawing.Point(0, 402);
            this.c1SplitContainer1.Name = "c1SplitContainer1";
            this.c1SplitContainer1.Panels.Add(this.c1SplitterPanel1);
            this.c1SplitContainer1.Panels.Add(this.c1SplitterPanel2);
            this.c1SplitContainer1.Size = new System.Drawing.Size(949, 327);
            this.c1SplitContainer1.SplitterColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer1.SplitterMovingOpacity = 0.1D;
            this.c1SplitContainer1.SplitterWidth = 2;
            this.c1SplitContainer1.TabIndex = 3;
            this.c1SplitContainer1.UseParentVisualStyle = false;
            // 
            // c1SplitterPanel1
            // 
            this.c1SplitterPanel1.Controls.Add(this.tabProdOptQoo10_SG);
            this.c1SplitterPanel1.Height = 162;
            this.c1SplitterPanel1.Location = new System.Drawing.Point(0, 0);
            this.c1SplitterPanel1.Name = "c1SplitterPanel1";
            this.c1SplitterPanel1.Size = new System.Drawing.Size(949, 162);
            this.c1SplitterPanel1.TabIndex = 0;
            this.c1SplitterPanel1.Text = "Panel 1";
            // 
            // c1SplitterPanel2
            // 
            this.c1SplitterPanel2.Controls.Add(this.tabProdOptQoo10_JP);
            this.c1SplitterPanel2.Dock = C1.Win.C1SplitContainer.PanelDockStyle.Bottom;
            this.c1SplitterPanel2.Height = 163;
            this.c1SplitterPanel2.Location = new System.Drawing.Point(0, 164);
            this.c1SplitterPanel2.Name = "c1SplitterPanel2";
            this.c1SplitterPanel2.Size = new System.Drawing.Size(949, 163);
            this.c1SplitterPanel2.SizeRatio = 25D;
            this.c1SplitterPanel2.TabIndex = 1;
            this.c1SplitterPanel2.Width = 949;
            // 
            // TabProdOptGlobalMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(0, 700);
            this.Controls.Add(this.c1SplitContainer1);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.c1InputPanel2);
            this.Name = "TabProdOptGlobalMain";
            this.Size = new System.Drawing.Size(949, 729);
            this.Load += new System.EventHandler(this.TabProdOptGlobalMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel2)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1SplitContainer1)).EndInit();
            this.c1SplitContainer1.ResumeLayout(false);
            this.c1SplitterPanel1.ResumeLayout(false);
            this.c1SplitterPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private C1.Win.C1InputPanel.InputGroupHeader inputGroupHeader3;
        private C1.Win.C1InputPanel.C1InputPanel c1InputPanel2;
        private C1.Win.C1InputPanel.InputGroupHeader inputGroupHeader1;
        private C1.Win.C1InputPanel.InputLabel inputLabel1;
        private C1.Win.C1InputPanel.InputRadioButton opt_type1;
        private C1.Win.C1InputPanel.InputRadioButton opt_type5;
        private C1.Win.C1InputPanel.InputGroupHeader inputGroupHeader2;
        private C1.Win.C1InputPanel.InputLabel inputLabel4;
        private C1.Win.C1InputPanel.InputLabel inputLabel8;
        private C1.Win.C1InputPanel.InputLabel inputLabel10;
        private C1.Win.C1InputPanel.InputTextBox optName1;
        private C1.Win.C1InputPanel.InputTextBox optContent1;
        private C1.Win.C1InputPanel.InputTextBox optName2;
        private C1.Win.C1InputPanel.InputTextBox optContent2;
        private C1.Win.C1InputPanel.InputTextBox optName3;
        private C1.Win.C1InputPanel.InputTextBox optContent3;
        private C1.Win.C1InputPanel.InputSeparator inputSeparator1;
        private C1.Win.C1InputPanel.InputLabel modeLabel;
        private C1.Win.C1InputPanel.InputTextBox Qoo10OptName1;
        private C1.Win.C1InputPanel.InputTextBox Qoo10OptContent1;
        private C1.Win.C1InputPanel.InputTextBox Qoo10OptName2;
        private C1.Win.C1InputPanel.InputTextBox Qoo10OptContent2;
        private C1.Win.C1InputPanel.InputTextBox Qoo10OptName3;
        private C1.Win.C1InputPanel.InputTextBox Qoo10OptContent3;
        private C1.Win.C1InputPanel.InputButton inputButton1;
        private C1.Win.C1SuperTooltip.C1SuperTooltip c1SuperTooltip1;
        private EMP.Common.Detail.TabProdOptQoo10 tabProdOptQoo10_SG;
        private C1.Win.C1InputPanel.InputLabel inputLabel2;
        private EMP.Common.Detail.TabProdOptQoo10 tabProdOptQoo10_JP;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private C1.Win.C1SplitContainer.C1SplitContainer c1SplitContainer1;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel1;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel2;
    }
}
