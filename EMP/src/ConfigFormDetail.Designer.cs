namespace EMP {
	partial class ConfigFormDetail {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigFormDetail));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.ID = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.Password = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.EtcLinkLabel6 = new System.Windows.Forms.LinkLabel();
			this.Etc6 = new System.Windows.Forms.CheckBox();
			this.EtcLinkLabel5 = new System.Windows.Forms.LinkLabel();
			this.Etc5 = new System.Windows.Forms.TextBox();
			this.Etc5Label = new System.Windows.Forms.Label();
			this.button4 = new System.Windows.Forms.Button();
			this.button5 = new System.Windows.Forms.Button();
			this.cafe24_button = new System.Windows.Forms.Button();
			this.viewPassword = new System.Windows.Forms.CheckBox();
			this.SSGLinkLabel = new System.Windows.Forms.LinkLabel();
			this.SSG_E = new System.Windows.Forms.RadioButton();
			this.SSG_S = new System.Windows.Forms.RadioButton();
			this.SSGLabel = new System.Windows.Forms.Label();
			this.EtcLinkLabel4 = new System.Windows.Forms.LinkLabel();
			this.Etc4 = new System.Windows.Forms.TextBox();
			this.Etc4Label = new System.Windows.Forms.Label();
			this.EtcLinkLabel3 = new System.Windows.Forms.LinkLabel();
			this.Etc3 = new System.Windows.Forms.TextBox();
			this.Etc3Label = new System.Windows.Forms.Label();
			this.SiteCode = new System.Windows.Forms.TextBox();
			this.button3 = new System.Windows.Forms.Button();
			this.EtcLinkLabel2 = new System.Windows.Forms.LinkLabel();
			this.Etc2 = new System.Windows.Forms.TextBox();
			this.Etc2Label = new System.Windows.Forms.Label();
			this.EtcLinkLabel1 = new System.Windows.Forms.LinkLabel();
			this.Etc1Label = new System.Windows.Forms.Label();
			this.Etc1 = new System.Windows.Forms.TextBox();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.NickName = new System.Windows.Forms.TextBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.service_mode = new System.Windows.Forms.CheckBox();
			this.etcComboBox1 = new System.Windows.Forms.ComboBox();
			this.etcLabel5 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label1.Location = new System.Drawing.Point(4, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(120, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "사이트 정보 수정/등록";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 11);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(41, 12);
			this.label2.TabIndex = 1;
			this.label2.Text = "사이트";
			// 
			// ID
			// 
			this.ID.Location = new System.Drawing.Point(98, 34);
			this.ID.Name = "ID";
			this.ID.Size = new System.Drawing.Size(175, 21);
			this.ID.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 39);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(41, 12);
			this.label3.TabIndex = 4;
			this.label3.Text = "아이디";
			// 
			// Password
			// 
			this.Password.Location = new System.Drawing.Point(98, 61);
			this.Password.Name = "Password";
			this.Password.PasswordChar = '*';
			this.Password.Size = new System.Drawing.Size(175, 21);
			this.Password.TabIndex = 2;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 66);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(53, 12);
			this.label4.TabIndex = 4;
			this.label4.Text = "비밀번호";
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.Controls.Add(this.etcLabel5);
			this.panel1.Controls.Add(this.etcComboBox1);
			this.panel1.Controls.Add(this.EtcLinkLabel6);
			this.panel1.Controls.Add(this.Etc6);
			this.panel1.Controls.Add(this.EtcLinkLabel5);
			this.panel1.Controls.Add(this.Etc5);
			this.panel1.Controls.Add(this.Etc5Label);
			this.panel1.Controls.Add(this.button4);
			this.panel1.Controls.Add(this.button5);
			this.panel1.Controls.Add(this.cafe24_button);
			this.panel1.Controls.Add(this.viewPassword);
			this.panel1.Controls.Add(this.SSGLinkLabel);
			this.panel1.Controls.Add(this.SSG_E);
			this.panel1.Controls.Add(this.SSG_S);
			this.panel1.Controls.Add(this.SSGLabel);
			this.panel1.Controls.Add(this.EtcLinkLabel4);
			this.panel1.Controls.Add(this.Etc4);
			this.panel1.Controls.Add(this.Etc4Label);
			this.panel1.Controls.Add(this.EtcLinkLabel3);
			this.panel1.Controls.Add(this.Etc3);
			this.panel1.Controls.Add(this.Etc3Label);
			this.panel1.Controls.Add(this.SiteCode);
			this.panel1.Controls.Add(this.button3);
			this.panel1.Controls.Add(this.EtcLinkLabel2);
			this.panel1.Controls.Add(this.Etc2);
			this.panel1.Controls.Add(this.Etc2Label);
			this.panel1.Controls.Add(this.EtcLinkLabel1);
			this.panel1.Controls.Add(this.Etc1Label);
			this.panel1.Controls.Add(this.Etc1);
			this.panel1.Controls.Add(this.linkLabel1);
			this.panel1.Controls.Add(this.button2);
			this.panel1.Controls.Add(this.button1);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.NickName);
			this.panel1.Controls.Add(this.ID);
			this.panel1.Controls.Add(this.Password);
			this.panel1.Location = new System.Drawing.Point(3, 28);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(429, 395);
			this.panel1.TabIndex = 0;
			// 
			// EtcLinkLabel6
			// 
			this.EtcLinkLabel6.AutoSize = true;
			this.EtcLinkLabel6.Location = new System.Drawing.Point(284, 288);
			this.EtcLinkLabel6.Name = "EtcLinkLabel6";
			this.EtcLinkLabel6.Size = new System.Drawing.Size(11, 12);
			this.EtcLinkLabel6.TabIndex = 32;
			this.EtcLinkLabel6.TabStop = true;
			this.EtcLinkLabel6.Text = "?";
			this.toolTip1.SetToolTip(this.EtcLinkLabel6, "복수의 관리 계정을 하나의 아이디로 접속해야 하는 경우에 SCM 접속용 아이디를 넣어 주시면 해당 아이디로 자동 로그인 됩니다.");
			// 
			// Etc6
			// 
			this.Etc6.AutoSize = true;
			this.Etc6.Location = new System.Drawing.Point(39, 288);
			this.Etc6.Name = "Etc6";
			this.Etc6.Size = new System.Drawing.Size(244, 16);
			this.Etc6.TabIndex = 31;
			this.Etc6.Text = "네이버 아이디로 로그인이 필요할때 선택";
			this.Etc6.UseVisualStyleBackColor = true;
			this.Etc6.Visible = false;
			// 
			// EtcLinkLabel5
			// 
			this.EtcLinkLabel5.AutoSize = true;
			this.EtcLinkLabel5.Location = new System.Drawing.Point(298, 264);
			this.EtcLinkLabel5.Name = "EtcLinkLabel5";
			this.EtcLinkLabel5.Size = new System.Drawing.Size(73, 12);
			this.EtcLinkLabel5.TabIndex = 30;
			this.EtcLinkLabel5.TabStop = true;
			this.EtcLinkLabel5.Text = "SCM 로그인";
			this.toolTip1.SetToolTip(this.EtcLinkLabel5, "복수의 관리 계정을 하나의 아이디로 접속해야 하는 경우에 SCM 접속용 아이디를 넣어 주시면 해당 아이디로 자동 로그인 됩니다.");
			this.EtcLinkLabel5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// Etc5
			// 
			this.Etc5.Location = new System.Drawing.Point(98, 259);
			this.Etc5.Name = "Etc5";
			this.Etc5.Size = new System.Drawing.Size(194, 21);
			this.Etc5.TabIndex = 28;
			this.Etc5.Visible = false;
			// 
			// Etc5Label
			// 
			this.Etc5Label.AutoSize = true;
			this.Etc5Label.Location = new System.Drawing.Point(12, 264);
			this.Etc5Label.Name = "Etc5Label";
			this.Etc5Label.Size = new System.Drawing.Size(88, 12);
			this.Etc5Label.TabIndex = 29;
			this.Etc5Label.Text = "SCM 로그인 ID";
			this.Etc5Label.Visible = false;
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(279, 34);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(79, 23);
			this.button4.TabIndex = 27;
			this.button4.Text = "접속확인";
			this.button4.UseVisualStyleBackColor = true;
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// button5
			// 
			this.button5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.button5.Location = new System.Drawing.Point(15, 356);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(131, 27);
			this.button5.TabIndex = 33;
			this.button5.Text = "인증메일발급";
			this.button5.UseVisualStyleBackColor = true;
			this.button5.Visible = false;
			this.button5.Click += new System.EventHandler(this.button5_Click);
			// 
			// cafe24_button
			// 
			this.cafe24_button.AutoSize = true;
			this.cafe24_button.Location = new System.Drawing.Point(125, 184);
			this.cafe24_button.Name = "cafe24_button";
			this.cafe24_button.Size = new System.Drawing.Size(97, 25);
			this.cafe24_button.TabIndex = 14;
			this.cafe24_button.Text = "인증하기";
			this.cafe24_button.UseVisualStyleBackColor = true;
			this.cafe24_button.Visible = false;
			this.cafe24_button.Click += new System.EventHandler(this.cafe24_button_Click);
			// 
			// viewPassword
			// 
			this.viewPassword.AutoSize = true;
			this.viewPassword.Location = new System.Drawing.Point(279, 63);
			this.viewPassword.Name = "viewPassword";
			this.viewPassword.Size = new System.Drawing.Size(96, 16);
			this.viewPassword.TabIndex = 26;
			this.viewPassword.Text = "비밀번호보기";
			this.viewPassword.UseVisualStyleBackColor = true;
			this.viewPassword.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// SSGLinkLabel
			// 
			this.SSGLinkLabel.AutoSize = true;
			this.SSGLinkLabel.Location = new System.Drawing.Point(298, 239);
			this.SSGLinkLabel.Name = "SSGLinkLabel";
			this.SSGLinkLabel.Size = new System.Drawing.Size(60, 12);
			this.SSGLinkLabel.TabIndex = 22;
			this.SSGLinkLabel.TabStop = true;
			this.SSGLinkLabel.Text = "SSG주문?";
			this.toolTip1.SetToolTip(this.SSGLinkLabel, "SSG 주문수집\r\n\r\n신세계및 이마트 주문수집시 SSG 사이트에서 발주된 주문을 어느 발주처로 수집할지 설정합니다.\r\n신세계몰로 설정시 SSG 주문은 신세계몰의 발주처로 수집되며\r\n이마트몰로 설정시 SSG 주문은 이마트몰의 발주처로 취합됩니다.\r\n\r\nSSG 주문의 경우 기타메세지에 [SSG주문] 으로 표기됩니다.");
			this.SSGLinkLabel.Visible = false;
			// 
			// SSG_E
			// 
			this.SSG_E.AutoSize = true;
			this.SSG_E.Location = new System.Drawing.Point(195, 237);
			this.SSG_E.Name = "SSG_E";
			this.SSG_E.Size = new System.Drawing.Size(99, 16);
			this.SSG_E.TabIndex = 21;
			this.SSG_E.Text = "이마트몰 취합";
			this.SSG_E.UseVisualStyleBackColor = true;
			this.SSG_E.Visible = false;
			// 
			// SSG_S
			// 
			this.SSG_S.AutoSize = true;
			this.SSG_S.Checked = true;
			this.SSG_S.Location = new System.Drawing.Point(98, 237);
			this.SSG_S.Name = "SSG_S";
			this.SSG_S.Size = new System.Drawing.Size(99, 16);
			this.SSG_S.TabIndex = 20;
			this.SSG_S.TabStop = true;
			this.SSG_S.Text = "신세계몰 취합";
			this.SSG_S.UseVisualStyleBackColor = true;
			this.SSG_S.Visible = false;
			// 
			// SSGLabel
			// 
			this.SSGLabel.AutoSize = true;
			this.SSGLabel.Location = new System.Drawing.Point(14, 241);
			this.SSGLabel.Name = "SSGLabel";
			this.SSGLabel.Size = new System.Drawing.Size(78, 12);
			this.SSGLabel.TabIndex = 19;
			this.SSGLabel.Text = "SSG주문수집";
			this.SSGLabel.Visible = false;
			// 
			// EtcLinkLabel4
			// 
			this.EtcLinkLabel4.AutoSize = true;
			this.EtcLinkLabel4.Location = new System.Drawing.Point(298, 216);
			this.EtcLinkLabel4.Name = "EtcLinkLabel4";
			this.EtcLinkLabel4.Size = new System.Drawing.Size(81, 12);
			this.EtcLinkLabel4.TabIndex = 25;
			this.EtcLinkLabel4.TabStop = true;
			this.EtcLinkLabel4.Text = "2차 패스워드?";
			this.toolTip1.SetToolTip(this.EtcLinkLabel4, "하위 벤더ID로 로그인 할 경우에만 입력하십시오.");
			this.EtcLinkLabel4.Visible = false;
			// 
			// Etc4
			// 
			this.Etc4.Location = new System.Drawing.Point(98, 211);
			this.Etc4.Name = "Etc4";
			this.Etc4.Size = new System.Drawing.Size(194, 21);
			this.Etc4.TabIndex = 23;
			this.Etc4.Visible = false;
			// 
			// Etc4Label
			// 
			this.Etc4Label.AutoSize = true;
			this.Etc4Label.Location = new System.Drawing.Point(12, 216);
			this.Etc4Label.Name = "Etc4Label";
			this.Etc4Label.Size = new System.Drawing.Size(75, 12);
			this.Etc4Label.TabIndex = 24;
			this.Etc4Label.Text = "2차 패스워드";
			this.Etc4Label.Visible = false;
			// 
			// EtcLinkLabel3
			// 
			this.EtcLinkLabel3.AutoSize = true;
			this.EtcLinkLabel3.Location = new System.Drawing.Point(298, 189);
			this.EtcLinkLabel3.Name = "EtcLinkLabel3";
			this.EtcLinkLabel3.Size = new System.Drawing.Size(66, 12);
			this.EtcLinkLabel3.TabIndex = 18;
			this.EtcLinkLabel3.TabStop = true;
			this.EtcLinkLabel3.Text = "오픈API키?";
			this.toolTip1.SetToolTip(this.EtcLinkLabel3, "오픈 API 키\r\nHmall 담당엠디로부터 받으신 API 키를 입력해주세요.");
			this.EtcLinkLabel3.Visible = false;
			// 
			// Etc3
			// 
			this.Etc3.Location = new System.Drawing.Point(98, 184);
			this.Etc3.Name = "Etc3";
			this.Etc3.Size = new System.Drawing.Size(194, 21);
			this.Etc3.TabIndex = 17;
			this.Etc3.Visible = false;
			// 
			// Etc3Label
			// 
			this.Etc3Label.AutoSize = true;
			this.Etc3Label.Location = new System.Drawing.Point(12, 189);
			this.Etc3Label.Name = "Etc3Label";
			this.Etc3Label.Size = new System.Drawing.Size(60, 12);
			this.Etc3Label.TabIndex = 16;
			this.Etc3Label.Text = "오픈API키";
			this.Etc3Label.Visible = false;
			// 
			// SiteCode
			// 
			this.SiteCode.Location = new System.Drawing.Point(98, 7);
			this.SiteCode.Name = "SiteCode";
			this.SiteCode.ReadOnly = true;
			this.SiteCode.Size = new System.Drawing.Size(175, 21);
			this.SiteCode.TabIndex = 15;
			// 
			// button3
			// 
			this.button3.AutoSize = true;
			this.button3.Location = new System.Drawing.Point(279, 7);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(97, 25);
			this.button3.TabIndex = 14;
			this.button3.Text = "사이트 선택";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// EtcLinkLabel2
			// 
			this.EtcLinkLabel2.AutoSize = true;
			this.EtcLinkLabel2.Location = new System.Drawing.Point(298, 162);
			this.EtcLinkLabel2.Name = "EtcLinkLabel2";
			this.EtcLinkLabel2.Size = new System.Drawing.Size(83, 12);
			this.EtcLinkLabel2.TabIndex = 13;
			this.EtcLinkLabel2.TabStop = true;
			this.EtcLinkLabel2.Text = "도메인아이디?";
			this.toolTip1.SetToolTip(this.EtcLinkLabel2, "-");
			this.EtcLinkLabel2.Visible = false;
			this.EtcLinkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.EtcLinkLabel2_LinkClicked);
			// 
			// Etc2
			// 
			this.Etc2.Location = new System.Drawing.Point(98, 157);
			this.Etc2.Name = "Etc2";
			this.Etc2.Size = new System.Drawing.Size(194, 21);
			this.Etc2.TabIndex = 12;
			this.Etc2.Visible = false;
			// 
			// Etc2Label
			// 
			this.Etc2Label.AutoSize = true;
			this.Etc2Label.Location = new System.Drawing.Point(12, 162);
			this.Etc2Label.Name = "Etc2Label";
			this.Etc2Label.Size = new System.Drawing.Size(77, 12);
			this.Etc2Label.TabIndex = 11;
			this.Etc2Label.Text = "도메인아이디";
			this.Etc2Label.Visible = false;
			// 
			// EtcLinkLabel1
			// 
			this.EtcLinkLabel1.AutoSize = true;
			this.EtcLinkLabel1.Location = new System.Drawing.Point(298, 135);
			this.EtcLinkLabel1.Name = "EtcLinkLabel1";
			this.EtcLinkLabel1.Size = new System.Drawing.Size(71, 12);
			this.EtcLinkLabel1.TabIndex = 10;
			this.EtcLinkLabel1.TabStop = true;
			this.EtcLinkLabel1.Text = "상점아이디?";
			this.toolTip1.SetToolTip(this.EtcLinkLabel1, "하위 벤더ID로 로그인 할 경우에만 입력하십시오.");
			this.EtcLinkLabel1.Visible = false;
			this.EtcLinkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.EtcLinkLabel1_LinkClicked);
			// 
			// Etc1Label
			// 
			this.Etc1Label.AutoSize = true;
			this.Etc1Label.Location = new System.Drawing.Point(12, 135);
			this.Etc1Label.Name = "Etc1Label";
			this.Etc1Label.Size = new System.Drawing.Size(65, 12);
			this.Etc1Label.TabIndex = 8;
			this.Etc1Label.Text = "상점아이디";
			this.Etc1Label.Visible = false;
			// 
			// Etc1
			// 
			this.Etc1.Location = new System.Drawing.Point(98, 130);
			this.Etc1.Name = "Etc1";
			this.Etc1.Size = new System.Drawing.Size(194, 21);
			this.Etc1.TabIndex = 4;
			this.Etc1.Visible = false;
			// 
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Location = new System.Drawing.Point(279, 93);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(35, 12);
			this.linkLabel1.TabIndex = 6;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "별칭?";
			this.toolTip1.SetToolTip(this.linkLabel1, "입력 하신 ID의 관리목적 사용자정의 닉네임 입니다.\r\n설정시 모든 화면에 쇼핑몰 ID와 함께 표시됩니다.");
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// button2
			// 
			this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Location = new System.Drawing.Point(279, 356);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(121, 27);
			this.button2.TabIndex = 6;
			this.button2.Text = "닫기 (&X)";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// button1
			// 
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.button1.Location = new System.Drawing.Point(152, 356);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(121, 27);
			this.button1.TabIndex = 5;
			this.button1.Text = "저장 (&A)";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 93);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(29, 12);
			this.label5.TabIndex = 4;
			this.label5.Text = "별칭";
			// 
			// NickName
			// 
			this.NickName.Location = new System.Drawing.Point(98, 88);
			this.NickName.Name = "NickName";
			this.NickName.Size = new System.Drawing.Size(175, 21);
			this.NickName.TabIndex = 3;
			// 
			// service_mode
			// 
			this.service_mode.AutoSize = true;
			this.service_mode.Location = new System.Drawing.Point(270, 7);
			this.service_mode.Name = "service_mode";
			this.service_mode.Size = new System.Drawing.Size(116, 16);
			this.service_mode.TabIndex = 1;
			this.service_mode.Text = "판매처 주문 수집";
			this.service_mode.UseVisualStyleBackColor = true;
			this.service_mode.Visible = false;
			this.service_mode.CheckedChanged += new System.EventHandler(this.service_mode_CheckedChanged);
			// 
			// etcComboBox1
			// 
			this.etcComboBox1.FormattingEnabled = true;
			this.etcComboBox1.Location = new System.Drawing.Point(98, 116);
			this.etcComboBox1.Name = "etcComboBox1";
			this.etcComboBox1.Size = new System.Drawing.Size(121, 20);
			this.etcComboBox1.TabIndex = 34;
			this.etcComboBox1.Visible = false;
			// 
			// etcLabel5
			// 
			this.etcLabel5.AutoSize = true;
			this.etcLabel5.Location = new System.Drawing.Point(9, 121);
			this.etcLabel5.Name = "etcLabel5";
			this.etcLabel5.Size = new System.Drawing.Size(60, 12);
			this.etcLabel5.TabIndex = 35;
			this.etcLabel5.Text = "EtcLabel5";
			this.etcLabel5.Visible = false;
			// 
			// ConfigFormDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button2;
			this.ClientSize = new System.Drawing.Size(433, 425);
			this.Controls.Add(this.service_mode);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label1);
			this.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConfigFormDetail";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "사이트 ID 편집";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ConfigFormDetail_FormClosed);
			this.Shown += new System.EventHandler(this.ConfigFormDetail_Shown);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox ID;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox Password;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button cafe24_button;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox NickName;
		private System.Windows.Forms.TextBox Etc1;
		private System.Windows.Forms.Label Etc1Label;
		private System.Windows.Forms.TextBox Etc2;
		private System.Windows.Forms.Label Etc2Label;
		private System.Windows.Forms.LinkLabel EtcLinkLabel1;
		private System.Windows.Forms.LinkLabel EtcLinkLabel2;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.TextBox SiteCode;
		private System.Windows.Forms.LinkLabel EtcLinkLabel3;
		private System.Windows.Forms.TextBox Etc3;
		private System.Windows.Forms.Label Etc3Label;
		private System.Windows.Forms.LinkLabel SSGLinkLabel;
		private System.Windows.Forms.RadioButton SSG_E;
		private System.Windows.Forms.RadioButton SSG_S;
		private System.Windows.Forms.Label SSGLabel;
		private System.Windows.Forms.LinkLabel EtcLinkLabel4;
		private System.Windows.Forms.Label Etc4Label;
		private System.Windows.Forms.TextBox Etc4;
		private System.Windows.Forms.CheckBox viewPassword;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.LinkLabel EtcLinkLabel5;
		private System.Windows.Forms.TextBox Etc5;
		private System.Windows.Forms.Label Etc5Label;
		private System.Windows.Forms.CheckBox Etc6;
		private System.Windows.Forms.LinkLabel EtcLinkLabel6;
		private System.Windows.Forms.CheckBox service_mode;
		private System.Windows.Forms.Label etcLabel5;
		private System.Windows.Forms.ComboBox etcComboBox1;
	}
}
