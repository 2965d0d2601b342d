namespace EMP.VelnoVel.Detail.Panels
{
    partial class TabProdOpt
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private C1.Win.C1InputPanel.InputGroupHeader inputGroupHeader3;
        private C1.Win.C1Command.C1DockingTabPage tab_opt_default;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if( _m != null ) _m.Dispose();
                if( m != null ) m.Dispose();
            }
            catch { }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.inputGroupHeader3 = new C1.Win.C1InputPanel.InputGroupHeader();
            this.tabOpt = new C1.Win.C1Command.C1DockingTab();
            this.tab_opt_default = new C1.Win.C1Command.C1DockingTabPage();
            this.c1InputPanel3 = new C1.Win.C1InputPanel.C1InputPanel();
            this.inputHtmlLabel1 = new C1.Win.C1InputPanel.InputHtmlLabel();
            ((System.ComponentModel.ISupportInitialize)(this.tabOpt)).BeginInit();
            this.tabOpt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel3)).BeginInit();
            this.SuspendLayout();
            // 
            // inputGroupHeader3
            // 
            this.inputGroupHeader3.Font = new System.Drawing.Font("돋움", 9F);
            this.inputGroupHeader3.Name = "inputGroupHeader3";
            this.inputGroupHeader3.Text = "구매자 입력형 옵션 작성";
            // 
            // tabOpt
            // 
            this.tabOpt.AcceptsCtrlTab = false;
            this.tabOpt.Animate = false;
            this.tabOpt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabOpt.Controls.Add(this.tab_opt_default);
            this.tabOpt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabOpt.HotTrack = true;
            this.tabOpt.KeepClosedPages = false;
            this.tabOpt.Location = new System.Drawing.Point(0, 47);
            this.tabOpt.Name = "tabOpt";
            this.tabOpt.SelectedIndex = 6;
            this.tabOpt.SelectedTabBold = true;
            this.tabOpt.Size = new System.Drawing.Size(894, 686);
            this.tabOpt.TabAreaSpacing = 1;
            this.tabOpt.TabIndex = 1;
            this.tabOpt.TabLook = ((C1.Win.C1Command.ButtonLookFlags)((C1.Win.C1Command.ButtonLookFlags.Image | C1.Win.C1Command.ButtonLookFlags.Text)));
            this.tabOpt.TabsSpacing = 5;
            this.tabOpt.SelectedTabChanged += new System.EventHandler(this.tabOpt_SelectedTabChanged);
            // 
            // tab_opt_default
            // 
            this.tab_opt_default.Location = new System.Drawing.Point(1, 24);
            this.tab_opt_default.Name = "tab_opt_default";
            this.tab_opt_default.Size = new System.Drawing.Size(892, 661);
            this.tab_opt_default.TabIndex = 0;
            this.tab_opt_default.Tag = "default";
            this.tab_opt_default.Text = "기본 옵션";
            // 
            // c1InputPanel3
            // 
            this.c1InputPanel3.BorderColor = System.Drawing.Color.Empty;
            this.c1InputPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.c1InputPanel3.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.c1InputPanel3.Items.AddRange(new C1.Win.C1InputPanel.InputComponent[] {
            this.inputHtmlLabel1});
            this.c1InputPanel3.Location = new System.Drawing.Point(0, 0);
            this.c1InputPanel3.Name = "c1InputPanel3";
            this.c1InputPanel3.Padding = new System.Windows.Forms.Padding(2, 10, 2, 2);
            this.c1InputPanel3.Size = new System.Drawing.Size(894, 47);
            this.c1InputPanel3.TabIndex = 6;
            this.c1InputPanel3.VisualStyle = C1.Win.C1InputPanel.VisualStyle.Office2010Black;
            // 
            // inputHtmlLabel1
            // 
            this.inputHtmlLabel1.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.inputHtmlLabel1.Name = "inputHtmlLabel1";
            this.inputHtmlLabel1.Text = "<div style=\'line-height:1.3em\'>\r\n· 국내 마켓 필수옵션 설정과 글로벌 마켓 필수옵션 등록 방식이 달라 국내/해외 구분하" +
    "여 tab별로 설정해 주셔야 합니다.<br>\r\n· 나라별 설정되는 기본 언어, 판매 금액 통화가 다르오니 꼭 확인해 주시기" +
    " 바랍니다\r\n</div>";
            // 
            // TabProdOpt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabOpt);
            this.Controls.Add(this.c1InputPanel3);
            this.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Name = "TabProdOpt";
            this.Size = new System.Drawing.Size(894, 456);
            ((System.ComponentModel.ISupportInitialize)(this.tabOpt)).EndInit();
            this.tabOpt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel3)).EndInit();
            this.ResumeLayout(false);

        }
        private C1.Win.C1InputPanel.C1InputPanel c1InputPanel3;
        private C1.Win.C1InputPanel.InputHtmlLabel inputHtmlLabel1;
        public C1.Win.C1Command.C1DockingTab tabOpt;
        #endregion
    }
}
