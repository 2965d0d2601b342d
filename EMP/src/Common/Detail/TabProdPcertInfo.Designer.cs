namespace EMP.Common.Detail {
    partial class TabProdPcertInfo {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        public CommonLib.BeatMysql m;
        public bool Loading = false;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (m != null) { m.Dispose(); }
            if (bs != null) { bs.Dispose(); }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabProdPcertInfo));
            this.c1InputPanel2 = new C1.Win.C1InputPanel.C1InputPanel();
            this.inputGroupHeader3 = new C1.Win.C1InputPanel.InputGroupHeader();
            this.inputLabel5 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel7 = new C1.Win.C1InputPanel.InputLabel();
            this.certN = new C1.Win.C1InputPanel.InputRadioButton();
            this.certContent = new C1.Win.C1InputPanel.InputRadioButton();
            this.certY = new C1.Win.C1InputPanel.InputRadioButton();
            this.inputSeparator2 = new C1.Win.C1InputPanel.InputSeparator();
            this.certTypeLabel1 = new C1.Win.C1InputPanel.InputLabel();
            this.pcert_type1 = new C1.Win.C1InputPanel.InputComboBox();
            this.kc_selectLabel1 = new C1.Win.C1InputPanel.InputLabel();
            this.kc_content1 = new C1.Win.C1InputPanel.InputComboBox();
            this.kc_01 = new C1.Win.C1InputPanel.InputOption();
            this.kc_02 = new C1.Win.C1InputPanel.InputOption();
            this.kc_03 = new C1.Win.C1InputPanel.InputOption();
            this.kc_04 = new C1.Win.C1InputPanel.InputOption();
            this.certCompLabel1 = new C1.Win.C1InputPanel.InputLabel();
            this.pcert_comp1 = new C1.Win.C1InputPanel.InputTextBox();
            this.certNumLabel1 = new C1.Win.C1InputPanel.InputLabel();
            this.pcert_no1 = new C1.Win.C1InputPanel.InputTextBox();
            this.delBT1 = new C1.Win.C1InputPanel.InputButton();
            this.certModelLabel1 = new C1.Win.C1InputPanel.InputLabel();
            this.pcert_model1 = new C1.Win.C1InputPanel.InputTextBox();
            this.certCompanyLabel1 = new C1.Win.C1InputPanel.InputLabel();
            this.pcert_company1 = new C1.Win.C1InputPanel.InputTextBox();
            this.inputLabel3 = new C1.Win.C1InputPanel.InputLabel();
            this.pcertSdate1 = new C1.Win.C1InputPanel.InputDatePicker();
            this.inputLabel9 = new C1.Win.C1InputPanel.InputLabel();
            this.pcertEdate1 = new C1.Win.C1InputPanel.InputDatePicker();
            this.insertedFileName = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel4 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel8 = new C1.Win.C1InputPanel.InputLabel();
            this.inputButton2 = new C1.Win.C1InputPanel.InputButton();
            this.inputButton1 = new C1.Win.C1InputPanel.InputButton();
            this.CertInfoLabel = new C1.Win.C1InputPanel.InputHtmlLabel();
            this.inputLabel6 = new C1.Win.C1InputPanel.InputLabel();
            this.inputSeparator1 = new C1.Win.C1InputPanel.InputSeparator();
            this.inputHtmlLabel1 = new C1.Win.C1InputPanel.InputHtmlLabel();
            this.inputLabel11 = new C1.Win.C1InputPanel.InputLabel();
            this.inputTextBox1 = new C1.Win.C1InputPanel.InputTextBox();
            this.inputLabel1 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel2 = new C1.Win.C1InputPanel.InputLabel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel2)).BeginInit();
            this.SuspendLayout();
            // 
            // c1InputPanel2
            // 
            this.c1InputPanel2.BorderColor = System.Drawing.Color.Empty;
            this.c1InputPanel2.ChildSpacing = new System.Drawing.Size(8, 4);
            this.c1InputPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1InputPanel2.Font = new System.Drawing.Font("돋움", 9F);
            this.c1InputPanel2.Items.Add(this.inputGroupHeader3);
            this.c1InputPanel2.Items.Add(this.inputLabel5);
            this.c1InputPanel2.Items.Add(this.inputLabel7);
            this.c1InputPanel2.Items.Add(this.certN);
            this.c1InputPanel2.Items.Add(this.certContent);
            this.c1InputPanel2.Items.Add(this.certY);
            this.c1InputPanel2.Items.Add(this.inputSeparator2);
            this.c1InputPanel2.Items.Add(this.certTypeLabel1);
            this.c1InputPanel2.Items.Add(this.pcert_type1);
            this.c1InputPanel2.Items.Add(this.kc_selectLabel1);
            this.c1InputPanel2.Items.Add(this.kc_content1);
            this.c1InputPanel2.Items.Add(this.certCompLabel1);
            this.c1InputPanel2.Items.Add(this.pcert_comp1);
            this.c1InputPanel2.Items.Add(this.certNumLabel1);
            this.c1InputPanel2.Items.Add(this.pcert_no1);
            this.c1InputPanel2.Items.Add(this.delBT1);
            this.c1InputPanel2.Items.Add(this.certModelLabel1);
            this.c1InputPanel2.Items.Add(this.pcert_model1);
            this.c1InputPanel2.Items.Add(this.certCompanyLabel1);
            this.c1InputPanel2.Items.Add(this.pcert_company1);
            this.c1InputPanel2.Items.Add(this.inputLabel3);
            this.c1InputPanel2.Items.Add(this.pcertSdate1);
            this.c1InputPanel2.Items.Add(this.inputLabel9);
            this.c1InputPanel2.Items.Add(this.pcertEdate1);
            this.c1InputPanel2.Items.Add(this.insertedFileName);
            this.c1InputPanel2.Items.Add(this.inputLabel4);
            this.c1InputPanel2.Items.Add(this.inputLabel8);
            this.c1InputPanel2.Items.Add(this.inputButton2);
            this.c1InputPanel2.Items.Add(this.inputButton1);
            this.c1InputPanel2.Items.Add(this.CertInfoLabel);
            this.c1InputPanel2.Items.Add(this.inputLabel6);
            this.c1InputPanel2.Items.Add(this.inputSeparator1);
            this.c1InputPanel2.Items.Add(this.inputHtmlLabel1);
            this.c1InputPanel2.Location = new System.Drawing.Point(0, 0);
            this.c1InputPanel2.Name = "c1InputPanel2";
            this.c1InputPanel2.Size = new System.Drawing.Size(1024, 528);
            this.c1InputPanel2.TabIndex = 15;
            this.c1InputPanel2.VisualStyle = C1.Win.C1InputPanel.VisualStyle.Professional;
            // 
            // inputGroupHeader3
            // 
            this.inputGroupHeader3.Name = "inputGroupHeader3";
            this.inputGroupHeader3.Text = "사이트별 인증정보 입력";
            // 
            // inputLabel5
            // 
            this.inputLabel5.Break = C1.Win.C1InputPanel.BreakType.After;
            this.inputLabel5.Height = 10;
            this.inputLabel5.Name = "inputLabel5";
            this.inputLabel5.Width = 200;
            // 
            // inputLabel7
            // 
            this.inputLabel7.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.RightCenter;
            this.inputLabel7.Name = "inputLabel7";
            this.inputLabel7.Text = "인증정보";
            this.inputLabel7.Width = 50;
            // 
            // certN
            // 
            this.certN.Break = C1.Win.C1InputPanel.BreakType.None;
            this.certN.Checked = true;
            this.certN.Name = "certN";
            this.certN.Text = "신고대상 아님";
            this.certN.Width = 127;
            this.certN.Click += new System.EventHandler(this.cert_CheckedChanged);
            // 
            // certContent
            // 
            this.certContent.Break = C1.Win.C1InputPanel.BreakType.None;
            this.certContent.Name = "certContent";
            this.certContent.Text = "상세설명 내 등록";
            this.certContent.Width = 150;
            this.certContent.Click += new System.EventHandler(this.cert_CheckedChanged);
            // 
            // certY
            // 
            this.certY.Name = "certY";
            this.certY.Text = "신고대상";
            this.certY.Width = 133;
            this.certY.Click += new System.EventHandler(this.cert_CheckedChanged);
            // 
            // inputSeparator2
            // 
            this.inputSeparator2.Height = 20;
            this.inputSeparator2.Name = "inputSeparator2";
            this.inputSeparator2.Width = 900;
            // 
            // certTypeLabel1
            // 
            this.certTypeLabel1.Enabled = false;
            this.certTypeLabel1.Name = "certTypeLabel1";
            this.certTypeLabel1.Text = "인증유형";
            this.certTypeLabel1.Width = 50;
            // 
            // pcert_type1
            // 
            this.pcert_type1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.pcert_type1.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.pcert_type1.Enabled = false;
            this.pcert_type1.Name = "pcert_type1";
            this.pcert_type1.Width = 210;
            this.pcert_type1.ChangeCommitted += new System.EventHandler(this.pcert_type_ChangeCommitted);
            this.pcert_type1.SelectedIndexChanged += new System.EventHandler(this.pcert_type_ChangeCommitted);
            // 
            // kc_selectLabel1
            // 
            this.kc_selectLabel1.Enabled = false;
            this.kc_selectLabel1.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.RightCenter;
            this.kc_selectLabel1.Name = "kc_selectLabel1";
            this.kc_selectLabel1.Text = "면제유형";
            this.kc_selectLabel1.Width = 50;
            // 
            // kc_content1
            // 
            this.kc_content1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.kc_content1.DropDownStyle = C1.Win.C1InputPanel.InputComboBoxStyle.DropDownList;
            this.kc_content1.Enabled = false;
            this.kc_content1.Items.Add(this.kc_01);
            this.kc_content1.Items.Add(this.kc_02);
            this.kc_content1.Items.Add(this.kc_03);
            this.kc_content1.Items.Add(this.kc_04);
            this.kc_content1.Name = "kc_content1";
            this.kc_content1.Width = 184;
            // 
            // kc_01
            // 
            this.kc_01.Name = "kc_01";
            this.kc_01.Text = "안전기준준수대상";
            // 
            // kc_02
            // 
            this.kc_02.Name = "kc_02";
            this.kc_02.Text = "구매대행 면제대상";
            // 
            // kc_03
            // 
            this.kc_03.Name = "kc_03";
            this.kc_03.Text = "병행수입 면제대상";
            // 
            // kc_04
            // 
            this.kc_04.Name = "kc_04";
            this.kc_04.Text = "사용안함";
            // 
            // certCompLabel1
            // 
            this.certCompLabel1.Name = "certCompLabel1";
            this.certCompLabel1.Text = "인증기관";
            // 
            // pcert_comp1
            // 
            this.pcert_comp1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.pcert_comp1.Enabled = false;
            this.pcert_comp1.MaxLength = 30;
            this.pcert_comp1.Name = "pcert_comp1";
            this.pcert_comp1.Width = 94;
            // 
            // certNumLabel1
            // 
            this.certNumLabel1.Enabled = false;
            this.certNumLabel1.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.RightCenter;
            this.certNumLabel1.Name = "certNumLabel1";
            this.certNumLabel1.Text = "인증번호";
            this.certNumLabel1.Width = 52;
            // 
            // pcert_no1
            // 
            this.pcert_no1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.pcert_no1.Enabled = false;
            this.pcert_no1.MaxLength = 30;
            this.pcert_no1.Name = "pcert_no1";
            this.pcert_no1.Width = 120;
            // 
            // delBT1
            // 
            this.delBT1.Enabled = false;
            this.delBT1.Name = "delBT1";
            this.delBT1.Text = "추가";
            this.delBT1.Click += new System.EventHandler(this.inputButton2_Click);
            // 
            // certModelLabel1
            // 
            this.certModelLabel1.Enabled = false;
            this.certModelLabel1.Name = "certModelLabel1";
            this.certModelLabel1.Text = "인증모델";
            this.certModelLabel1.Width = 50;
            // 
            // pcert_model1
            // 
            this.pcert_model1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.pcert_model1.Enabled = false;
            this.pcert_model1.MaxLength = 30;
            this.pcert_model1.Name = "pcert_model1";
            this.pcert_model1.Width = 160;
            // 
            // certCompanyLabel1
            // 
            this.certCompanyLabel1.Enabled = false;
            this.certCompanyLabel1.Name = "certCompanyLabel1";
            this.certCompanyLabel1.Text = "인증상호";
            this.certCompanyLabel1.Width = 50;
            // 
            // pcert_company1
            // 
            this.pcert_company1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.pcert_company1.Enabled = false;
            this.pcert_company1.MaxLength = 30;
            this.pcert_company1.Name = "pcert_company1";
            this.pcert_company1.Width = 149;
            // 
            // inputLabel3
            // 
            this.inputLabel3.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.RightCenter;
            this.inputLabel3.Name = "inputLabel3";
            this.inputLabel3.Text = "인증일";
            this.inputLabel3.Width = 50;
            // 
            // pcertSdate1
            // 
            this.pcertSdate1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.pcertSdate1.Name = "pcertSdate1";
            this.pcertSdate1.Width = 136;
            // 
            // inputLabel9
            // 
            this.inputLabel9.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.RightCenter;
            this.inputLabel9.Name = "inputLabel9";
            this.inputLabel9.Text = "~  인증만료일";
            this.inputLabel9.Width = 80;
            // 
            // pcertEdate1
            // 
            this.pcertEdate1.Name = "pcertEdate1";
            this.pcertEdate1.Width = 134;
            // 
            // insertedFileName
            // 
            this.insertedFileName.Height = 15;
            this.insertedFileName.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.RightCenter;
            this.insertedFileName.Name = "insertedFileName";
            this.insertedFileName.Width = 335;
            // 
            // inputLabel4
            // 
            this.inputLabel4.Name = "inputLabel4";
            this.inputLabel4.Width = 15;
            // 
            // inputLabel8
            // 
            this.inputLabel8.Break = C1.Win.C1InputPanel.BreakType.After;
            this.inputLabel8.Height = 15;
            this.inputLabel8.Name = "inputLabel8";
            this.inputLabel8.Width = 20;
            // 
            // inputButton2
            // 
            this.inputButton2.Break = C1.Win.C1InputPanel.BreakType.None;
            this.inputButton2.Name = "inputButton2";
            this.inputButton2.Text = "인증서파일첨부";
            this.inputButton2.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.inputButton2.Click += new System.EventHandler(this.inputButton2_Click_1);
            // 
            // inputButton1
            // 
            this.inputButton1.Image = global::EMP.Properties.Resources.refresh;
            this.inputButton1.Name = "inputButton1";
            this.inputButton1.Text = "최신인증유형 갱신";
            this.inputButton1.Visibility = C1.Win.C1InputPanel.Visibility.Collapsed;
            this.inputButton1.Click += new System.EventHandler(this.inputButton1_Click);
            // 
            // CertInfoLabel
            // 
            this.CertInfoLabel.Break = C1.Win.C1InputPanel.BreakType.After;
            this.CertInfoLabel.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.CertInfoLabel.Name = "CertInfoLabel";
            this.CertInfoLabel.Width = 857;
            // 
            // inputLabel6
            // 
            this.inputLabel6.Break = C1.Win.C1InputPanel.BreakType.After;
            this.inputLabel6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.inputLabel6.Height = 20;
            this.inputLabel6.Name = "inputLabel6";
            this.inputLabel6.Text = "※ 매칭될 인증유형";
            this.inputLabel6.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.RightCenter;
            // 
            // inputSeparator1
            // 
            this.inputSeparator1.Name = "inputSeparator1";
            this.inputSeparator1.Width = 900;
            // 
            // inputHtmlLabel1
            // 
            this.inputHtmlLabel1.Break = C1.Win.C1InputPanel.BreakType.After;
            this.inputHtmlLabel1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.inputHtmlLabel1.Height = 254;
            this.inputHtmlLabel1.Name = "inputHtmlLabel1";
            this.inputHtmlLabel1.Text = resources.GetString("inputHtmlLabel1.Text");
            this.inputHtmlLabel1.Width = 857;
            this.inputHtmlLabel1.LinkClicked += new C1.Win.C1InputPanel.LinkClickedEventHandler(this.inputHtmlLabel1_LinkClicked);
            // 
            // inputLabel11
            // 
            this.inputLabel11.Break = C1.Win.C1InputPanel.BreakType.After;
            this.inputLabel11.Name = "inputLabel11";
            this.inputLabel11.Text = "한/영 구분 없이 50자 이내";
            // 
            // inputTextBox1
            // 
            this.inputTextBox1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.inputTextBox1.MaxLength = 50;
            this.inputTextBox1.Name = "inputTextBox1";
            this.inputTextBox1.Width = 204;
            // 
            // inputLabel1
            // 
            this.inputLabel1.Name = "inputLabel1";
            this.inputLabel1.Text = "입력형 (짧은문구)";
            this.inputLabel1.Width = 110;
            // 
            // inputLabel2
            // 
            this.inputLabel2.Name = "inputLabel2";
            this.inputLabel2.Text = "입력형 (짧은문구)";
            this.inputLabel2.Width = 110;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // TabProdPcertInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.c1InputPanel2);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Name = "TabProdPcertInfo";
            this.Size = new System.Drawing.Size(1024, 528);
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private C1.Win.C1InputPanel.InputGroupHeader inputGroupHeader3;
        private C1.Win.C1InputPanel.InputLabel certNumLabel1;
        private C1.Win.C1InputPanel.InputLabel inputLabel11;
        private C1.Win.C1InputPanel.InputTextBox inputTextBox1;
        private C1.Win.C1InputPanel.InputLabel inputLabel1;
        private C1.Win.C1InputPanel.InputLabel inputLabel2;
        private C1.Win.C1InputPanel.InputLabel certTypeLabel1;
        private C1.Win.C1InputPanel.InputLabel inputLabel5;
        private C1.Win.C1InputPanel.InputLabel inputLabel6;
        private C1.Win.C1InputPanel.InputHtmlLabel inputHtmlLabel1;
        private C1.Win.C1InputPanel.InputSeparator inputSeparator1;
        public C1.Win.C1InputPanel.C1InputPanel c1InputPanel2;
        public C1.Win.C1InputPanel.InputTextBox pcert_no1;
        public C1.Win.C1InputPanel.InputComboBox pcert_type1;
        private C1.Win.C1InputPanel.InputButton delBT1;
        private C1.Win.C1InputPanel.InputLabel inputLabel7;
        private C1.Win.C1InputPanel.InputRadioButton certN;
        private C1.Win.C1InputPanel.InputRadioButton certContent;
        private C1.Win.C1InputPanel.InputRadioButton certY;
        private C1.Win.C1InputPanel.InputLabel inputLabel3;
        private C1.Win.C1InputPanel.InputDatePicker pcertSdate1;
        private C1.Win.C1InputPanel.InputLabel inputLabel9;
        private C1.Win.C1InputPanel.InputDatePicker pcertEdate1;
        private C1.Win.C1InputPanel.InputLabel certCompLabel1;
        private C1.Win.C1InputPanel.InputTextBox pcert_comp1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private C1.Win.C1InputPanel.InputLabel certModelLabel1;
        public C1.Win.C1InputPanel.InputTextBox pcert_model1;
        private C1.Win.C1InputPanel.InputHtmlLabel CertInfoLabel;
        private C1.Win.C1InputPanel.InputLabel certCompanyLabel1;
        public C1.Win.C1InputPanel.InputTextBox pcert_company1;
        private C1.Win.C1InputPanel.InputSeparator inputSeparator2;
        private C1.Win.C1InputPanel.InputLabel kc_selectLabel1;
        public C1.Win.C1InputPanel.InputComboBox kc_content1;
        public C1.Win.C1InputPanel.InputOption kc_01;
        public C1.Win.C1InputPanel.InputOption kc_02;
        public C1.Win.C1InputPanel.InputOption kc_03;
        public C1.Win.C1InputPanel.InputOption kc_04;
        private C1.Win.C1InputPanel.InputLabel insertedFileName;
        private C1.Win.C1InputPanel.InputLabel inputLabel4;
        private C1.Win.C1InputPanel.InputLabel inputLabel8;
        private C1.Win.C1InputPanel.InputButton inputButton2;
        private C1.Win.C1InputPanel.InputButton inputButton1;
    }
}
