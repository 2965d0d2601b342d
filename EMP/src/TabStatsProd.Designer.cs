namespace EMP
{
    partial class TabStatsProd : System.Windows.Forms.UserControl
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
            if (this.m2 != null)
                this.m2.Dispose();
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.c1InputPanel1 = new C1.Win.C1InputPanel.C1InputPanel();
            this.inputButton2 = new C1.Win.C1InputPanel.InputButton();
            this.searchType = new C1.Win.C1InputPanel.InputComboBox();
            this.inputOption1 = new C1.Win.C1InputPanel.InputOption();
            this.inputOption7 = new C1.Win.C1InputPanel.InputOption();
            this.inputOption2 = new C1.Win.C1InputPanel.InputOption();
            this.inputOption3 = new C1.Win.C1InputPanel.InputOption();
            this.sdate = new C1.Win.C1InputPanel.InputDatePicker();
            this.inputLabel1 = new C1.Win.C1InputPanel.InputLabel();
            this.edate = new C1.Win.C1InputPanel.InputDatePicker();
            this.scode = new C1.Win.C1InputPanel.InputComboBox();
            this.sid = new C1.Win.C1InputPanel.InputComboBox();
            this.searchText = new C1.Win.C1InputPanel.InputTextBox();
            this.searchType2 = new C1.Win.C1InputPanel.InputComboBox();
            this.inputOption6 = new C1.Win.C1InputPanel.InputOption();
            this.inputOption4 = new C1.Win.C1InputPanel.InputOption();
            this.inputOption5 = new C1.Win.C1InputPanel.InputOption();
            this.inputButton1 = new C1.Win.C1InputPanel.InputButton();
            this.label3 = new System.Windows.Forms.Label();
            this.c1DockingTab2 = new C1.Win.C1Command.C1DockingTab();
            this.c1DockingTabPage2 = new C1.Win.C1Command.C1DockingTabPage();
            this.tabStatsSiteGrid1 = new EMP.TabStatsGrid();
            this.c1DockingTab3 = new C1.Win.C1Command.C1DockingTab();
            this.c1DockingTabPage3 = new C1.Win.C1Command.C1DockingTabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label1 = new C1.Win.C1SuperTooltip.C1SuperLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabStatsGrid1 = new EMP.TabStatsGrid();
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1DockingTab2)).BeginInit();
            this.c1DockingTab2.SuspendLayout();
            this.c1DockingTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1DockingTab3)).BeginInit();
            this.c1DockingTab3.SuspendLayout();
            this.c1DockingTabPage3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // c1InputPanel1
            // 
            this.c1InputPanel1.BackColor = System.Drawing.Color.White;
            this.c1InputPanel1.BorderColor = System.Drawing.Color.Black;
            this.c1InputPanel1.BorderThickness = 1;
            this.c1InputPanel1.ChildSpacing = new System.Drawing.Size(4, 4);
            this.c1InputPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.c1InputPanel1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.c1InputPanel1.Items.AddRange(new C1.Win.C1InputPanel.InputComponent[] {
            this.inputButton2,
            this.searchType,
            this.sdate,
            this.inputLabel1,
            this.edate,
            this.scode,
            this.sid,
            this.searchText,
            this.searchType2,
            this.inputButton1});
            this.c1InputPanel1.Location = new System.Drawing.Point(5, 5);
            this.c1InputPanel1.Name = "c1InputPanel1";
            this.c1InputPanel1.Padding = new System.Windows.Forms.Padding(2, 8, 2, 2);
            this.c1InputPanel1.Size = new System.Drawing.Size(990, 39);
            this.c1InputPanel1.TabIndex = 1;
            this.c1InputPanel1.VisualStyle = C1.Win.C1InputPanel.VisualStyle.Office2010Black;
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
            this.searchType.Items.AddRange(new C1.Win.C1InputPanel.InputComponent[] {
            this.inputOption1,
            this.inputOption7,
            this.inputOption2,
            this.inputOption3});
            this.searchType.Name = "searchType";
            this.searchType.TextChanged += new System.EventHandler(this.searchType_TextChanged);
            // 
            // inputOption1
            // 
            this.inputOption1.Name = "inputOption1";
            this.inputOption1.Tag = "wdate";
            this.inputOption1.Text = "수집일";
            // 
            // inputOption7
            // 
            this.inputOption7.Name = "inputOption7";
            this.inputOption7.Tag = "cdate";
            this.inputOption7.Text = "결제일";
            // 
            // inputOption2
            // 
            this.inputOption2.Name = "inputOption2";
            this.inputOption2.Tag = "deli_date";
            this.inputOption2.Text = "배송완료";
            // 
            // inputOption3
            // 
            this.inputOption3.Name = "inputOption3";
            this.inputOption3.Tag = "remit_date";
            this.inputOption3.Text = "정산완료";
            // 
            // sdate
            // 
            this.sdate.Break = C1.Win.C1InputPanel.BreakType.None;
            this.sdate.Name = "sdate";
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
            this.edate.Name = "edate";
            this.edate.ValueChanged += new System.EventHandler(this.date_ValueChanged);
            // 
            // scode
            // 
            this.scode.Break = C1.Win.C1InputPanel.BreakType.None;
            this.scode.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.scode.Name = "scode";
            this.scode.TextChanged += new System.EventHandler(this.scode_TextChanged);
            // 
            // sid
            // 
            this.sid.Break = C1.Win.C1InputPanel.BreakType.None;
            this.sid.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.sid.Name = "sid";
            this.sid.TextChanged += new System.EventHandler(this.sid_TextChanged);
            // 
            // searchText
            // 
            this.searchText.Break = C1.Win.C1InputPanel.BreakType.None;
            this.searchText.Name = "searchText";
            this.searchText.Width = 150;
            this.searchText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.searchText_KeyUp);
            // 
            // searchType2
            // 
            this.searchType2.Break = C1.Win.C1InputPanel.BreakType.None;
            this.searchType2.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.searchType2.Items.AddRange(new C1.Win.C1InputPanel.InputComponent[] {
            this.inputOption6,
            this.inputOption4,
            this.inputOption5});
            this.searchType2.Name = "searchType2";
            // 
            // inputOption6
            // 
            this.inputOption6.Name = "inputOption6";
            this.inputOption6.Text = "모두";
            // 
            // inputOption4
            // 
            this.inputOption4.Name = "inputOption4";
            this.inputOption4.Tag = "name";
            this.inputOption4.Text = "상품명";
            // 
            // inputOption5
            // 
            this.inputOption5.Name = "inputOption5";
            this.inputOption5.Tag = "code";
            this.inputOption5.Text = "마스터상품코드,사이트코드";
            // 
            // inputButton1
            // 
            this.inputButton1.Name = "inputButton1";
            this.inputButton1.Text = "검색";
            this.inputButton1.Width = 60;
            this.inputButton1.Click += new System.EventHandler(this.inputButton1_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.SystemColors.Control;
            this.label3.Font = new System.Drawing.Font("돋움", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label3.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label3.Location = new System.Drawing.Point(102, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(344, 11);
            this.label3.TabIndex = 2;
            this.label3.Text = "· 상품명을 클릭하면 상품별 쇼핑몰 판매 현황을 확인할 수 있습니다.";
            // 
            // c1DockingTab2
            // 
            this.c1DockingTab2.AcceptsCtrlTab = false;
            this.c1DockingTab2.Animate = false;
            this.c1DockingTab2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.c1DockingTab2.Controls.Add(this.c1DockingTabPage2);
            this.c1DockingTab2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1DockingTab2.KeepClosedPages = false;
            this.c1DockingTab2.Location = new System.Drawing.Point(0, 0);
            this.c1DockingTab2.Name = "c1DockingTab2";
            this.c1DockingTab2.SelectedIndex = 3;
            this.c1DockingTab2.SelectedTabBold = true;
            this.c1DockingTab2.Size = new System.Drawing.Size(990, 214);
            this.c1DockingTab2.TabAreaBackColor = System.Drawing.Color.Transparent;
            this.c1DockingTab2.TabAreaSpacing = 1;
            this.c1DockingTab2.TabIndex = 15;
            this.c1DockingTab2.TabsSpacing = 5;
            this.c1DockingTab2.TabStyle = C1.Win.C1Command.TabStyleEnum.MozillaFlare;
            this.c1DockingTab2.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            this.c1DockingTab2.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2013;
            // 
            // c1DockingTabPage2
            // 
            this.c1DockingTabPage2.Controls.Add(this.tabStatsSiteGrid1);
            this.c1DockingTabPage2.ImageIndex = 1;
            this.c1DockingTabPage2.Location = new System.Drawing.Point(1, 24);
            this.c1DockingTabPage2.Name = "c1DockingTabPage2";
            this.c1DockingTabPage2.Size = new System.Drawing.Size(988, 189);
            this.c1DockingTabPage2.TabBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.c1DockingTabPage2.TabBackColorSelected = System.Drawing.Color.White;
            this.c1DockingTabPage2.TabIndex = 0;
            this.c1DockingTabPage2.Tag = "마스터상품";
            this.c1DockingTabPage2.Text = "쇼핑몰 별 매출";
            // 
            // tabStatsSiteGrid1
            // 
            this.tabStatsSiteGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabStatsSiteGrid1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tabStatsSiteGrid1.Location = new System.Drawing.Point(0, 0);
            this.tabStatsSiteGrid1.myDate = EMP.StatsDate.일별;
            this.tabStatsSiteGrid1.myState = EMP.StatsType.판매처별;
            this.tabStatsSiteGrid1.myStyle = EMP.StatsStyle.DETAIL2;
            this.tabStatsSiteGrid1.Name = "tabStatsSiteGrid1";
            this.tabStatsSiteGrid1.Size = new System.Drawing.Size(988, 189);
            this.tabStatsSiteGrid1.TabIndex = 0;
            // 
            // c1DockingTab3
            // 
            this.c1DockingTab3.AcceptsCtrlTab = false;
            this.c1DockingTab3.Animate = false;
            this.c1DockingTab3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.c1DockingTab3.Controls.Add(this.c1DockingTabPage3);
            this.c1DockingTab3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1DockingTab3.KeepClosedPages = false;
            this.c1DockingTab3.Location = new System.Drawing.Point(0, 5);
            this.c1DockingTab3.Name = "c1DockingTab3";
            this.c1DockingTab3.SelectedIndex = 3;
            this.c1DockingTab3.SelectedTabBold = true;
            this.c1DockingTab3.Size = new System.Drawing.Size(990, 328);
            this.c1DockingTab3.TabAreaBackColor = System.Drawing.Color.Transparent;
            this.c1DockingTab3.TabAreaSpacing = 1;
            this.c1DockingTab3.TabIndex = 15;
            this.c1DockingTab3.TabsSpacing = 5;
            this.c1DockingTab3.TabStyle = C1.Win.C1Command.TabStyleEnum.MozillaFlare;
            this.c1DockingTab3.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            this.c1DockingTab3.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2013;
            // 
            // c1DockingTabPage3
            // 
            this.c1DockingTabPage3.Controls.Add(this.tabStatsGrid1);
            this.c1DockingTabPage3.Controls.Add(this.panel5);
            this.c1DockingTabPage3.ImageIndex = 1;
            this.c1DockingTabPage3.Location = new System.Drawing.Point(1, 24);
            this.c1DockingTabPage3.Name = "c1DockingTabPage3";
            this.c1DockingTabPage3.Size = new System.Drawing.Size(988, 303);
            this.c1DockingTabPage3.TabBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.c1DockingTabPage3.TabBackColorSelected = System.Drawing.Color.White;
            this.c1DockingTabPage3.TabIndex = 0;
            this.c1DockingTabPage3.Tag = "마스터상품";
            this.c1DockingTabPage3.Text = "상품별 매출";
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.label1);
            this.panel5.Controls.Add(this.label4);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 268);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(988, 35);
            this.panel5.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Window;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(132, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(854, 33);
            this.label1.TabIndex = 1;
            this.label1.UseMnemonic = true;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.SystemColors.Window;
            this.label4.Dock = System.Windows.Forms.DockStyle.Left;
            this.label4.Font = new System.Drawing.Font("돋움", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(132, 33);
            this.label4.TabIndex = 2;
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(5, 44);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.c1DockingTab3);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.c1DockingTab2);
            this.splitContainer1.Size = new System.Drawing.Size(990, 551);
            this.splitContainer1.SplitterDistance = 333;
            this.splitContainer1.TabIndex = 6;
            // 
            // tabStatsGrid1
            // 
            this.tabStatsGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabStatsGrid1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tabStatsGrid1.Location = new System.Drawing.Point(0, 0);
            this.tabStatsGrid1.myDate = EMP.StatsDate.일별;
            this.tabStatsGrid1.myState = EMP.StatsType.상품별;
            this.tabStatsGrid1.myStyle = EMP.StatsStyle.DETAIL;
            this.tabStatsGrid1.Name = "tabStatsGrid1";
            this.tabStatsGrid1.Size = new System.Drawing.Size(988, 268);
            this.tabStatsGrid1.TabIndex = 0;
            this.tabStatsGrid1.OnRefreshComplete += new System.EventHandler(this.tabStatsGrid1_OnRefreshComplete);
            this.tabStatsGrid1.OnAfterSelChange += new System.EventHandler(this.tabStatsGrid1_OnAfterSelChange);
            // 
            // TabStatsProd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.c1InputPanel1);
            this.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Name = "TabStatsProd";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(1000, 600);
            this.Load += new System.EventHandler(this.TabStatsProd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1DockingTab2)).EndInit();
            this.c1DockingTab2.ResumeLayout(false);
            this.c1DockingTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1DockingTab3)).EndInit();
            this.c1DockingTab3.ResumeLayout(false);
            this.c1DockingTabPage3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private C1.Win.C1InputPanel.C1InputPanel c1InputPanel1;
        private C1.Win.C1InputPanel.InputButton inputButton2;
        private C1.Win.C1InputPanel.InputComboBox searchType;
        private C1.Win.C1InputPanel.InputOption inputOption1;
        private C1.Win.C1InputPanel.InputOption inputOption2;
        private C1.Win.C1InputPanel.InputOption inputOption3;
        private C1.Win.C1InputPanel.InputDatePicker sdate;
        private C1.Win.C1InputPanel.InputLabel inputLabel1;
        private C1.Win.C1InputPanel.InputDatePicker edate;
        private C1.Win.C1InputPanel.InputComboBox scode;
        private C1.Win.C1InputPanel.InputComboBox sid;
        private C1.Win.C1InputPanel.InputButton inputButton1;
        private TabStatsGrid tabStatsGrid1;
        private C1.Win.C1InputPanel.InputTextBox searchText;
        private C1.Win.C1InputPanel.InputComboBox searchType2;
        private C1.Win.C1InputPanel.InputOption inputOption4;
        private C1.Win.C1InputPanel.InputOption inputOption5;
        private C1.Win.C1InputPanel.InputOption inputOption6;
        private TabStatsGrid tabStatsSiteGrid1;
        private System.Windows.Forms.Label label3;
        private C1.Win.C1Command.C1DockingTab c1DockingTab2;
        public C1.Win.C1Command.C1DockingTabPage c1DockingTabPage2;
        private C1.Win.C1Command.C1DockingTab c1DockingTab3;
        public C1.Win.C1Command.C1DockingTabPage c1DockingTabPage3;
        private System.Windows.Forms.Panel panel5;
        private C1.Win.C1SuperTooltip.C1SuperLabel label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private C1.Win.C1InputPanel.InputOption inputOption7;
    }
}
