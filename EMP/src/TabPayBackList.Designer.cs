namespace EMP
{
    partial class TabPayBackList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabPayBackList));
            this.c1DockingTabPage1 = new C1.Win.C1Command.C1DockingTabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.c1SuperLabel1 = new C1.Win.C1SuperTooltip.C1SuperLabel();
            this.c1DockingTab1 = new C1.Win.C1Command.C1DockingTab();
            this.c1DockingTabPage2 = new C1.Win.C1Command.C1DockingTabPage();
            this.tabPayBackGrid1 = new EMP.TabPayBackGrid();
            this.c1InputPanel1 = new C1.Win.C1InputPanel.C1InputPanel();
            this.inputButton2 = new C1.Win.C1InputPanel.InputButton();
            this.searchType = new C1.Win.C1InputPanel.InputComboBox();
            this.inputOption1 = new C1.Win.C1InputPanel.InputOption();
            this.inputOption3 = new C1.Win.C1InputPanel.InputOption();
            this.sdate = new C1.Win.C1InputPanel.InputDatePicker();
            this.inputLabel1 = new C1.Win.C1InputPanel.InputLabel();
            this.edate = new C1.Win.C1InputPanel.InputDatePicker();
            this.scode_payback = new C1.Win.C1InputPanel.InputComboBox();
            this.sid_payback = new C1.Win.C1InputPanel.InputComboBox();
            this.inputButton1 = new C1.Win.C1InputPanel.InputButton();
            this.ScrapPayback_Btn = new C1.Win.C1InputPanel.InputButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.c1DockingTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1DockingTab1)).BeginInit();
            this.c1DockingTab1.SuspendLayout();
            this.c1DockingTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // c1DockingTabPage1
            // 
            this.c1DockingTabPage1.Controls.Add(this.label4);
            this.c1DockingTabPage1.ImageIndex = 1;
            this.c1DockingTabPage1.Location = new System.Drawing.Point(1, 24);
            this.c1DockingTabPage1.Name = "c1DockingTabPage1";
            this.c1DockingTabPage1.Size = new System.Drawing.Size(381, 404);
            this.c1DockingTabPage1.TabBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.c1DockingTabPage1.TabBackColorSelected = System.Drawing.Color.White;
            this.c1DockingTabPage1.TabIndex = 0;
            this.c1DockingTabPage1.Tag = "마스터상품";
            this.c1DockingTabPage1.Text = "상세 클레임 현황";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(381, 404);
            this.label4.TabIndex = 1;
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // c1SuperLabel1
            // 
            this.c1SuperLabel1.BackColor = System.Drawing.Color.Transparent;
            this.c1SuperLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.c1SuperLabel1.Location = new System.Drawing.Point(5, 5);
            this.c1SuperLabel1.Name = "c1SuperLabel1";
            this.c1SuperLabel1.Padding = new System.Windows.Forms.Padding(1, 4, 1, 0);
            this.c1SuperLabel1.Size = new System.Drawing.Size(1178, 35);
            this.c1SuperLabel1.TabIndex = 7;
            this.c1SuperLabel1.Text = resources.GetString("c1SuperLabel1.Text");
            this.c1SuperLabel1.UseMnemonic = true;
            // 
            // c1DockingTab1
            // 
            this.c1DockingTab1.AcceptsCtrlTab = false;
            this.c1DockingTab1.Animate = false;
            this.c1DockingTab1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.c1DockingTab1.Controls.Add(this.c1DockingTabPage2);
            this.c1DockingTab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1DockingTab1.KeepClosedPages = false;
            this.c1DockingTab1.Location = new System.Drawing.Point(0, 5);
            this.c1DockingTab1.Name = "c1DockingTab1";
            this.c1DockingTab1.SelectedIndex = 3;
            this.c1DockingTab1.SelectedTabBold = true;
            this.c1DockingTab1.Size = new System.Drawing.Size(1178, 693);
            this.c1DockingTab1.TabAreaSpacing = 1;
            this.c1DockingTab1.TabIndex = 15;
            this.c1DockingTab1.TabsSpacing = 5;
            this.c1DockingTab1.TabStyle = C1.Win.C1Command.TabStyleEnum.Rounded;
            this.c1DockingTab1.VisualStyle = C1.Win.C1Command.VisualStyle.Office2010Silver;
            this.c1DockingTab1.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Silver;
            // 
            // c1DockingTabPage2
            // 
            this.c1DockingTabPage2.Controls.Add(this.tabPayBackGrid1);
            this.c1DockingTabPage2.ImageIndex = 1;
            this.c1DockingTabPage2.Location = new System.Drawing.Point(1, 24);
            this.c1DockingTabPage2.Name = "c1DockingTabPage2";
            this.c1DockingTabPage2.Size = new System.Drawing.Size(1176, 668);
            this.c1DockingTabPage2.TabBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.c1DockingTabPage2.TabBackColorSelected = System.Drawing.Color.White;
            this.c1DockingTabPage2.TabIndex = 0;
            this.c1DockingTabPage2.Tag = "마스터상품";
            this.c1DockingTabPage2.Text = "정산 내역";
            // 
            // tabPayBackGrid1
            // 
            this.tabPayBackGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPayBackGrid1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tabPayBackGrid1.Location = new System.Drawing.Point(0, 0);
            this.tabPayBackGrid1.Name = "tabPayBackGrid1";
            this.tabPayBackGrid1.Size = new System.Drawing.Size(1176, 668);
            this.tabPayBackGrid1.TabIndex = 0;
            // 
            // c1InputPanel1
            // 
            this.c1InputPanel1.BackColor = System.Drawing.Color.White;
            this.c1InputPanel1.BorderColor = System.Drawing.Color.Black;
            this.c1InputPanel1.BorderThickness = 1;
            this.c1InputPanel1.ChildSpacing = new System.Drawing.Size(4, 4);
            this.c1InputPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.c1InputPanel1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.c1InputPanel1.Items.Add(this.inputButton2);
            this.c1InputPanel1.Items.Add(this.searchType);
            this.c1InputPanel1.Items.Add(this.sdate);
            this.c1InputPanel1.Items.Add(this.inputLabel1);
            this.c1InputPanel1.Items.Add(this.edate);
            this.c1InputPanel1.Items.Add(this.scode_payback);
            this.c1InputPanel1.Items.Add(this.sid_payback);
            this.c1InputPanel1.Items.Add(this.inputButton1);
            this.c1InputPanel1.Items.Add(this.ScrapPayback_Btn);
            this.c1InputPanel1.Location = new System.Drawing.Point(5, 40);
            this.c1InputPanel1.Name = "c1InputPanel1";
            this.c1InputPanel1.Padding = new System.Windows.Forms.Padding(2, 8, 2, 2);
            this.c1InputPanel1.Size = new System.Drawing.Size(1178, 39);
            this.c1InputPanel1.TabIndex = 16;
            this.c1InputPanel1.VisualStyle = C1.Win.C1InputPanel.VisualStyle.Office2010Silver;
            // 
            // inputButton2
            // 
            this.inputButton2.Break = C1.Win.C1InputPanel.BreakType.None;
            this.inputButton2.Name = "inputButton2";
            this.inputButton2.Text = "검색 초기화";
            this.inputButton2.Click += new System.EventHandler(this.inputButton2_Click);
            // 
            // searchType
            // 
            this.searchType.Break = C1.Win.C1InputPanel.BreakType.None;
            this.searchType.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.searchType.Items.Add(this.inputOption1);
            this.searchType.Items.Add(this.inputOption3);
            this.searchType.Name = "searchType";
            this.searchType.TextChanged += new System.EventHandler(this.searchType_TextChanged);
            // 
            // inputOption1
            // 
            this.inputOption1.Name = "inputOption1";
            this.inputOption1.Tag = "wdate";
            this.inputOption1.Text = "수집일";
            // 
            // inputOption3
            // 
            this.inputOption3.Name = "inputOption3";
            this.inputOption3.Tag = "remit_date";
            this.inputOption3.Text = "정산년월";
            // 
            // sdate
            // 
            this.sdate.Break = C1.Win.C1InputPanel.BreakType.None;
            this.sdate.Format = "yyyy-MM";
            this.sdate.Name = "sdate";
            this.sdate.Value = new System.DateTime(((long)(0)));
            this.sdate.ValueChanged += new System.EventHandler(this.date_ValueChanged);
            // 
            // inputLabel1
            // 
            this.inputLabel1.Name = "inputLabel1";
            this.inputLabel1.Text = "~";
            // 
            // edate
            // 
            this.edate.Break = C1.Win.C1InputPanel.BreakType.None;
            this.edate.Format = "yyyy-MM";
            this.edate.Name = "edate";
            this.edate.ValueChanged += new System.EventHandler(this.date_ValueChanged);
            // 
            // scode_payback
            // 
            this.scode_payback.Break = C1.Win.C1InputPanel.BreakType.None;
            this.scode_payback.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.scode_payback.Name = "scode_payback";
            this.scode_payback.Tag = "";
            this.scode_payback.Width = 95;
            this.scode_payback.TextChanged += new System.EventHandler(this.scode_TextChanged);
            // 
            // sid_payback
            // 
            this.sid_payback.Break = C1.Win.C1InputPanel.BreakType.None;
            this.sid_payback.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.sid_payback.Name = "sid_payback";
            this.sid_payback.Width = 95;
            this.sid_payback.TextChanged += new System.EventHandler(this.sid_TextChanged);
            // 
            // inputButton1
            // 
            this.inputButton1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.inputButton1.Name = "inputButton1";
            this.inputButton1.Text = "검색";
            this.inputButton1.Width = 62;
            this.inputButton1.Click += new System.EventHandler(this.inputButton1_Click);
            // 
            // ScrapPayback_Btn
            // 
            this.ScrapPayback_Btn.Name = "ScrapPayback_Btn";
            this.ScrapPayback_Btn.Text = "쇼핑몰별 정산수집";
            this.ScrapPayback_Btn.Click += new System.EventHandler(this.ScrapPayback_Btn_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.c1DockingTab1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(5, 79);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.panel1.Size = new System.Drawing.Size(1178, 698);
            this.panel1.TabIndex = 3;
            // 
            // TabPayBackList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.c1InputPanel1);
            this.Controls.Add(this.c1SuperLabel1);
            this.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Name = "TabPayBackList";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(1188, 782);
            this.Load += new System.EventHandler(this.TabPayBackList_Load);
            this.c1DockingTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1DockingTab1)).EndInit();
            this.c1DockingTab1.ResumeLayout(false);
            this.c1DockingTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public C1.Win.C1Command.C1DockingTabPage c1DockingTabPage1;
        public System.Windows.Forms.Label label4;
        private C1.Win.C1SuperTooltip.C1SuperLabel c1SuperLabel1;
        private C1.Win.C1Command.C1DockingTab c1DockingTab1;
        public C1.Win.C1Command.C1DockingTabPage c1DockingTabPage2;
        private C1.Win.C1InputPanel.C1InputPanel c1InputPanel1;
        private C1.Win.C1InputPanel.InputOption inputOption1;
        private C1.Win.C1InputPanel.InputOption inputOption3;
        private C1.Win.C1InputPanel.InputLabel inputLabel1;
        private System.Windows.Forms.Panel panel1;
        private C1.Win.C1InputPanel.InputButton inputButton2;
        private C1.Win.C1InputPanel.InputComboBox searchType;
        private C1.Win.C1InputPanel.InputDatePicker sdate;
        private C1.Win.C1InputPanel.InputDatePicker edate;
        private C1.Win.C1InputPanel.InputComboBox scode_payback;
        private C1.Win.C1InputPanel.InputComboBox sid_payback;
        private C1.Win.C1InputPanel.InputButton inputButton1;
        private C1.Win.C1InputPanel.InputButton ScrapPayback_Btn;
        private TabPayBackGrid tabPayBackGrid1;
    }
}
