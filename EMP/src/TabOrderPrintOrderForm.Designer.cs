using CommonLib;

namespace EMP
{
    partial class TabOrderPrintOrderForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabOrderPrintOrderForm));
            this.button5 = new System.Windows.Forms.Button();
            this.CancelBT = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.FormTitle = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.PrintBottomAlign = new BeatComboBox();
            this.PrintTitleAlign = new BeatComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.PrintBottom = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.PrintTitle = new System.Windows.Forms.TextBox();
            this.PrintSiteOcode = new System.Windows.Forms.CheckBox();
            this.PrintSiteInfo = new System.Windows.Forms.CheckBox();
            this.PrintPrintDate = new System.Windows.Forms.CheckBox();
            this.PrintPageNumber = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.button1 = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.PaperName = new BeatComboBox();
            this.PrinterName = new BeatComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.DelivAutoPrice = new System.Windows.Forms.TextBox();
            this.DelivAutoFree = new System.Windows.Forms.CheckBox();
            this.DelivText2 = new System.Windows.Forms.TextBox();
            this.DelivText1 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.glist4 = new BeatComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.button6 = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.glist3 = new BeatComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.c1SuperTooltip1 = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.MaskingPrintOpt = new BeatComboBox();
            this.linkLabel7 = new System.Windows.Forms.LinkLabel();
            this.MaskingPrintOptUse = new System.Windows.Forms.CheckBox();
            this.SplitPrintOptCntPerPage = new BeatComboBox();
            this.linkLabel5 = new System.Windows.Forms.LinkLabel();
            this.SplitPrintOptUse = new System.Windows.Forms.CheckBox();
            this.label35 = new System.Windows.Forms.Label();
            this.OrderPrintOpt = new BeatComboBox();
            this.linkLabel4 = new System.Windows.Forms.LinkLabel();
            this.linkLabel3 = new System.Windows.Forms.LinkLabel();
            this.GroupPrintOpt = new BeatComboBox();
            this.OrderPrintOptUse = new System.Windows.Forms.CheckBox();
            this.GroupPrintOptUse = new System.Windows.Forms.CheckBox();
            this.SavePaperOptUse = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // button5
            // 
            this.button5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button5.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.button5.Location = new System.Drawing.Point(517, 560);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(75, 27);
            this.button5.TabIndex = 3;
            this.button5.Text = "저장 (&A)";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // CancelBT
            // 
            this.CancelBT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CancelBT.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBT.Location = new System.Drawing.Point(599, 560);
            this.CancelBT.Name = "CancelBT";
            this.CancelBT.Size = new System.Drawing.Size(75, 27);
            this.CancelBT.TabIndex = 4;
            this.CancelBT.Text = "취소 (&X)";
            this.CancelBT.UseVisualStyleBackColor = true;
            this.CancelBT.Click += new System.EventHandler(this.CancelBT_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 12);
            this.label3.TabIndex = 12;
            this.label3.Text = "양식이름:";
            // 
            // FormTitle
            // 
            this.FormTitle.Location = new System.Drawing.Point(73, 25);
            this.FormTitle.Name = "FormTitle";
            this.FormTitle.Size = new System.Drawing.Size(573, 21);
            this.FormTitle.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.PrintBottomAlign);
            this.panel1.Controls.Add(this.PrintTitleAlign);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.PrintBottom);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.PrintTitle);
            this.panel1.Controls.Add(this.PrintSiteOcode);
            this.panel1.Controls.Add(this.PrintSiteInfo);
            this.panel1.Controls.Add(this.PrintPrintDate);
            this.panel1.Controls.Add(this.PrintPageNumber);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 17);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(652, 127);
            this.panel1.TabIndex = 0;
            // 
            // PrintBottomAlign
            // 
            this.PrintBottomAlign.DItems = null;
            this.PrintBottomAlign.FormattingEnabled = true;
            this.PrintBottomAlign.Location = new System.Drawing.Point(518, 60);
            this.PrintBottomAlign.Name = "PrintBottomAlign";
            this.PrintBottomAlign.Size = new System.Drawing.Size(123, 20);
            this.PrintBottomAlign.TabIndex = 9;
            // 
            // PrintTitleAlign
            // 
            this.PrintTitleAlign.DItems = null;
            this.PrintTitleAlign.FormattingEnabled = true;
            this.PrintTitleAlign.Location = new System.Drawing.Point(518, 34);
            this.PrintTitleAlign.Name = "PrintTitleAlign";
            this.PrintTitleAlign.Size = new System.Drawing.Size(123, 20);
            this.PrintTitleAlign.TabIndex = 6;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 78);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(85, 12);
            this.label14.TabIndex = 10;
            this.label14.Text = "(최대 4줄이내)";
            // 
            // PrintBottom
            // 
            this.PrintBottom.Location = new System.Drawing.Point(107, 60);
            this.PrintBottom.Multiline = true;
            this.PrintBottom.Name = "PrintBottom";
            this.PrintBottom.Size = new System.Drawing.Size(406, 63);
            this.PrintBottom.TabIndex = 8;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 60);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(97, 12);
            this.label13.TabIndex = 7;
            this.label13.Text = "문서하단 메세지:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "문서 상단 제목:";
            // 
            // PrintTitle
            // 
            this.PrintTitle.Location = new System.Drawing.Point(107, 34);
            this.PrintTitle.Name = "PrintTitle";
            this.PrintTitle.Size = new System.Drawing.Size(406, 21);
            this.PrintTitle.TabIndex = 5;
            // 
            // PrintSiteOcode
            // 
            this.PrintSiteOcode.AutoSize = true;
            this.PrintSiteOcode.Location = new System.Drawing.Point(500, 10);
            this.PrintSiteOcode.Name = "PrintSiteOcode";
            this.PrintSiteOcode.Size = new System.Drawing.Size(140, 16);
            this.PrintSiteOcode.TabIndex = 3;
            this.PrintSiteOcode.Text = "사이트 주문번호 인쇄";
            this.PrintSiteOcode.UseVisualStyleBackColor = true;
            // 
            // PrintSiteInfo
            // 
            this.PrintSiteInfo.AutoSize = true;
            this.PrintSiteInfo.Location = new System.Drawing.Point(260, 10);
            this.PrintSiteInfo.Name = "PrintSiteInfo";
            this.PrintSiteInfo.Size = new System.Drawing.Size(239, 16);
            this.PrintSiteInfo.TabIndex = 2;
            this.PrintSiteInfo.Text = "구매처 정보 인쇄 (사이트명 + 판매자ID)";
            this.PrintSiteInfo.UseVisualStyleBackColor = true;
            // 
            // PrintPrintDate
            // 
            this.PrintPrintDate.AutoSize = true;
            this.PrintPrintDate.Location = new System.Drawing.Point(124, 10);
            this.PrintPrintDate.Name = "PrintPrintDate";
            this.PrintPrintDate.Size = new System.Drawing.Size(130, 16);
            this.PrintPrintDate.TabIndex = 1;
            this.PrintPrintDate.Text = "인쇄날짜+시각 인쇄";
            this.PrintPrintDate.UseVisualStyleBackColor = true;
            // 
            // PrintPageNumber
            // 
            this.PrintPageNumber.AutoSize = true;
            this.PrintPageNumber.Location = new System.Drawing.Point(7, 10);
            this.PrintPageNumber.Name = "PrintPageNumber";
            this.PrintPageNumber.Size = new System.Drawing.Size(116, 16);
            this.PrintPageNumber.TabIndex = 0;
            this.PrintPageNumber.Text = "페이지 번호 인쇄";
            this.PrintPageNumber.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.linkLabel2);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.PaperName);
            this.groupBox1.Controls.Add(this.PrinterName);
            this.groupBox1.Controls.Add(this.FormTitle);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Location = new System.Drawing.Point(17, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(658, 114);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "기본설정";
            // 
            // linkLabel2
            // 
            this.linkLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new System.Drawing.Point(492, 58);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(155, 12);
            this.linkLabel2.TabIndex = 27;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "추가 인쇄 양식 구매하기란?";
            this.c1SuperTooltip1.SetToolTip(this.linkLabel2, "양식의 레이아웃을 제공해주신 샘플에 맞춰서 모두 커스터마이징이 가능합니다. (주문제작)");
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.Location = new System.Drawing.Point(331, 54);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(140, 20);
            this.button1.TabIndex = 2;
            this.button1.Text = "추가 양식 구매 하기";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 57);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(57, 12);
            this.label15.TabIndex = 19;
            this.label15.Text = "양식종류:";
            // 
            // PaperName
            // 
            this.PaperName.DItems = null;
            this.PaperName.FormattingEnabled = true;
            this.PaperName.Location = new System.Drawing.Point(73, 54);
            this.PaperName.Name = "PaperName";
            this.PaperName.Size = new System.Drawing.Size(250, 20);
            this.PaperName.TabIndex = 1;
            // 
            // PrinterName
            // 
            this.PrinterName.DItems = null;
            this.PrinterName.FormattingEnabled = true;
            this.PrinterName.Location = new System.Drawing.Point(73, 82);
            this.PrinterName.Name = "PrinterName";
            this.PrinterName.Size = new System.Drawing.Size(250, 20);
            this.PrinterName.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 86);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 12);
            this.label5.TabIndex = 17;
            this.label5.Text = "프린터:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(329, 86);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(317, 12);
            this.label12.TabIndex = 12;
            this.label12.Text = "프린터를 설정 하시면 인쇄 시 묻지 않고 바로 인쇄합니다.";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.DelivAutoPrice);
            this.groupBox3.Controls.Add(this.DelivAutoFree);
            this.groupBox3.Controls.Add(this.DelivText2);
            this.groupBox3.Controls.Add(this.DelivText1);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Location = new System.Drawing.Point(17, 133);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(281, 119);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "배송비 필드 설정";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(192, 95);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(85, 12);
            this.label11.TabIndex = 26;
            this.label11.Text = "원 이상 구매자";
            // 
            // DelivAutoPrice
            // 
            this.DelivAutoPrice.Location = new System.Drawing.Point(136, 89);
            this.DelivAutoPrice.Name = "DelivAutoPrice";
            this.DelivAutoPrice.Size = new System.Drawing.Size(55, 21);
            this.DelivAutoPrice.TabIndex = 3;
            this.DelivAutoPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DelivAutoPrice_KeyPress);
            // 
            // DelivAutoFree
            // 
            this.DelivAutoFree.AutoSize = true;
            this.DelivAutoFree.Location = new System.Drawing.Point(10, 93);
            this.DelivAutoFree.Name = "DelivAutoFree";
            this.DelivAutoFree.Size = new System.Drawing.Size(128, 16);
            this.DelivAutoFree.TabIndex = 2;
            this.DelivAutoFree.Text = "자동무료배송 처리:";
            this.DelivAutoFree.UseVisualStyleBackColor = true;
            // 
            // DelivText2
            // 
            this.DelivText2.Location = new System.Drawing.Point(136, 58);
            this.DelivText2.Name = "DelivText2";
            this.DelivText2.Size = new System.Drawing.Size(133, 21);
            this.DelivText2.TabIndex = 1;
            // 
            // DelivText1
            // 
            this.DelivText1.Location = new System.Drawing.Point(136, 27);
            this.DelivText1.Name = "DelivText1";
            this.DelivText1.Size = new System.Drawing.Size(133, 21);
            this.DelivText1.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 31);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(121, 12);
            this.label9.TabIndex = 12;
            this.label9.Text = "무료배송시 출력내용:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 61);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(97, 12);
            this.label10.TabIndex = 17;
            this.label10.Text = "착불시 출력내용:";
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox4.Controls.Add(this.panel1);
            this.groupBox4.Location = new System.Drawing.Point(17, 411);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(658, 147);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "추가 설정";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.glist4);
            this.groupBox2.Controls.Add(this.label32);
            this.groupBox2.Controls.Add(this.linkLabel1);
            this.groupBox2.Controls.Add(this.button6);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.glist3);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Location = new System.Drawing.Point(302, 133);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(373, 119);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "묶음 배송 설정";
            // 
            // glist4
            // 
            this.glist4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.glist4.DItems = null;
            this.glist4.FormattingEnabled = true;
            this.glist4.Location = new System.Drawing.Point(69, 88);
            this.glist4.Name = "glist4";
            this.glist4.Size = new System.Drawing.Size(292, 20);
            this.glist4.TabIndex = 1;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(6, 91);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(57, 12);
            this.label32.TabIndex = 35;
            this.label32.Text = "총배송비:";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(276, 0);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(91, 12);
            this.linkLabel1.TabIndex = 25;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "묶음 배송 설정?";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(287, 26);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(75, 23);
            this.button6.TabIndex = 0;
            this.button6.Text = "환경설정..";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(69, 31);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(213, 12);
            this.label8.TabIndex = 23;
            this.label8.Text = "환경설정>주문관리>묶음기준설정사용";
            // 
            // glist3
            // 
            this.glist3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.glist3.DItems = null;
            this.glist3.FormattingEnabled = true;
            this.glist3.Location = new System.Drawing.Point(69, 58);
            this.glist3.Name = "glist3";
            this.glist3.Size = new System.Drawing.Size(292, 20);
            this.glist3.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 31);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 12);
            this.label6.TabIndex = 15;
            this.label6.Text = "묶음기준:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 61);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 12);
            this.label7.TabIndex = 22;
            this.label7.Text = "묶음방식:";
            // 
            // c1SuperTooltip1
            // 
            this.c1SuperTooltip1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.c1SuperTooltip1.IsBalloon = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.MaskingPrintOpt);
            this.groupBox5.Controls.Add(this.linkLabel7);
            this.groupBox5.Controls.Add(this.SavePaperOptUse);
            this.groupBox5.Controls.Add(this.MaskingPrintOptUse);
            this.groupBox5.Controls.Add(this.SplitPrintOptCntPerPage);
            this.groupBox5.Controls.Add(this.linkLabel5);
            this.groupBox5.Controls.Add(this.SplitPrintOptUse);
            this.groupBox5.Controls.Add(this.label35);
            this.groupBox5.Controls.Add(this.OrderPrintOpt);
            this.groupBox5.Controls.Add(this.linkLabel4);
            this.groupBox5.Controls.Add(this.linkLabel3);
            this.groupBox5.Controls.Add(this.GroupPrintOpt);
            this.groupBox5.Controls.Add(this.OrderPrintOptUse);
            this.groupBox5.Controls.Add(this.GroupPrintOptUse);
            this.groupBox5.Location = new System.Drawing.Point(17, 258);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(660, 147);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "인쇄 고급 옵션";
            // 
            // MaskingPrintOpt
            // 
            this.MaskingPrintOpt.DItems = null;
            this.MaskingPrintOpt.FormattingEnabled = true;
            this.MaskingPrintOpt.Location = new System.Drawing.Point(133, 95);
            this.MaskingPrintOpt.Name = "MaskingPrintOpt";
            this.MaskingPrintOpt.Size = new System.Drawing.Size(422, 20);
            this.MaskingPrintOpt.TabIndex = 7;
            // 
            // linkLabel7
            // 
            this.linkLabel7.AutoSize = true;
            this.linkLabel7.Location = new System.Drawing.Point(561, 98);
            this.linkLabel7.Name = "linkLabel7";
            this.linkLabel7.Size = new System.Drawing.Size(75, 12);
            this.linkLabel7.TabIndex = 11;
            this.linkLabel7.TabStop = true;
            this.linkLabel7.Text = "보안 인쇄란?";
            this.linkLabel7.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel7_LinkClicked);
            // 
            // MaskingPrintOptUse
            // 
            this.MaskingPrintOptUse.AutoSize = true;
            this.MaskingPrintOptUse.Location = new System.Drawing.Point(12, 97);
            this.MaskingPrintOptUse.Name = "MaskingPrintOptUse";
            this.MaskingPrintOptUse.Size = new System.Drawing.Size(108, 16);
            this.MaskingPrintOptUse.TabIndex = 6;
            this.MaskingPrintOptUse.Text = "보안 인쇄 사용:";
            this.MaskingPrintOptUse.UseVisualStyleBackColor = true;
            // 
            // SplitPrintOptCntPerPage
            // 
            this.SplitPrintOptCntPerPage.DItems = null;
            this.SplitPrintOptCntPerPage.FormattingEnabled = true;
            this.SplitPrintOptCntPerPage.Location = new System.Drawing.Point(248, 71);
            this.SplitPrintOptCntPerPage.Name = "SplitPrintOptCntPerPage";
            this.SplitPrintOptCntPerPage.Size = new System.Drawing.Size(88, 20);
            this.SplitPrintOptCntPerPage.TabIndex = 5;
            // 
            // linkLabel5
            // 
            this.linkLabel5.AutoSize = true;
            this.linkLabel5.Location = new System.Drawing.Point(561, 74);
            this.linkLabel5.Name = "linkLabel5";
            this.linkLabel5.Size = new System.Drawing.Size(75, 12);
            this.linkLabel5.TabIndex = 10;
            this.linkLabel5.TabStop = true;
            this.linkLabel5.Text = "분할 인쇄란?";
            this.linkLabel5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel5_LinkClicked);
            // 
            // SplitPrintOptUse
            // 
            this.SplitPrintOptUse.AutoSize = true;
            this.SplitPrintOptUse.Location = new System.Drawing.Point(12, 73);
            this.SplitPrintOptUse.Name = "SplitPrintOptUse";
            this.SplitPrintOptUse.Size = new System.Drawing.Size(108, 16);
            this.SplitPrintOptUse.TabIndex = 4;
            this.SplitPrintOptUse.Text = "분할 인쇄 사용:";
            this.SplitPrintOptUse.UseVisualStyleBackColor = true;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(131, 75);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(111, 12);
            this.label35.TabIndex = 28;
            this.label35.Text = "1장당 최대 품목수: ";
            // 
            // OrderPrintOpt
            // 
            this.OrderPrintOpt.DItems = null;
            this.OrderPrintOpt.FormattingEnabled = true;
            this.OrderPrintOpt.Location = new System.Drawing.Point(133, 47);
            this.OrderPrintOpt.Name = "OrderPrintOpt";
            this.OrderPrintOpt.Size = new System.Drawing.Size(422, 20);
            this.OrderPrintOpt.TabIndex = 3;
            // 
            // linkLabel4
            // 
            this.linkLabel4.AutoSize = true;
            this.linkLabel4.Location = new System.Drawing.Point(561, 50);
            this.linkLabel4.Name = "linkLabel4";
            this.linkLabel4.Size = new System.Drawing.Size(75, 12);
            this.linkLabel4.TabIndex = 9;
            this.linkLabel4.TabStop = true;
            this.linkLabel4.Text = "정렬 인쇄란?";
            this.linkLabel4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel4_LinkClicked);
            // 
            // linkLabel3
            // 
            this.linkLabel3.AutoSize = true;
            this.linkLabel3.Location = new System.Drawing.Point(561, 26);
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.Size = new System.Drawing.Size(75, 12);
            this.linkLabel3.TabIndex = 8;
            this.linkLabel3.TabStop = true;
            this.linkLabel3.Text = "그룹 인쇄란?";
            this.linkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel3_LinkClicked);
            // 
            // GroupPrintOpt
            // 
            this.GroupPrintOpt.DItems = null;
            this.GroupPrintOpt.FormattingEnabled = true;
            this.GroupPrintOpt.Location = new System.Drawing.Point(133, 21);
            this.GroupPrintOpt.Name = "GroupPrintOpt";
            this.GroupPrintOpt.Size = new System.Drawing.Size(422, 20);
            this.GroupPrintOpt.TabIndex = 1;
            // 
            // OrderPrintOptUse
            // 
            this.OrderPrintOptUse.AutoSize = true;
            this.OrderPrintOptUse.Location = new System.Drawing.Point(12, 49);
            this.OrderPrintOptUse.Name = "OrderPrintOptUse";
            this.OrderPrintOptUse.Size = new System.Drawing.Size(108, 16);
            this.OrderPrintOptUse.TabIndex = 2;
            this.OrderPrintOptUse.Text = "정렬 인쇄 사용:";
            this.OrderPrintOptUse.UseVisualStyleBackColor = true;
            // 
            // GroupPrintOptUse
            // 
            this.GroupPrintOptUse.AutoSize = true;
            this.GroupPrintOptUse.Location = new System.Drawing.Point(12, 25);
            this.GroupPrintOptUse.Name = "GroupPrintOptUse";
            this.GroupPrintOptUse.Size = new System.Drawing.Size(108, 16);
            this.GroupPrintOptUse.TabIndex = 0;
            this.GroupPrintOptUse.Text = "그룹 인쇄 사용:";
            this.GroupPrintOptUse.UseVisualStyleBackColor = true;
            // 
            // SavePaperOptUse
            // 
            this.SavePaperOptUse.AutoSize = true;
            this.SavePaperOptUse.Location = new System.Drawing.Point(12, 120);
            this.SavePaperOptUse.Name = "SavePaperOptUse";
            this.SavePaperOptUse.Size = new System.Drawing.Size(250, 16);
            this.SavePaperOptUse.TabIndex = 8;
            this.SavePaperOptUse.Text = "용지 절약 모드 사용 (1장에 2페이지 인쇄)";
            this.SavePaperOptUse.UseVisualStyleBackColor = true;
            // 
            // TabOrderPrintOrderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBT;
            this.ClientSize = new System.Drawing.Size(689, 596);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.CancelBT);
            this.Controls.Add(this.button5);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TabOrderPrintOrderForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "인쇄 양식 편집";
            this.Shown += new System.EventHandler(this.TabOrderExcelOrderForm_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button CancelBT;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox FormTitle;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox DelivText2;
        private System.Windows.Forms.TextBox DelivText1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox DelivAutoPrice;
        private System.Windows.Forms.CheckBox DelivAutoFree;
        private System.Windows.Forms.Label label12;
        private BeatComboBox PrinterName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox PrintPageNumber;
        private System.Windows.Forms.CheckBox PrintPrintDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox PrintTitle;
        private System.Windows.Forms.CheckBox PrintSiteOcode;
        private System.Windows.Forms.CheckBox PrintSiteInfo;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox PrintBottom;
        private BeatComboBox PrintBottomAlign;
        private BeatComboBox PrintTitleAlign;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Label label8;
        private BeatComboBox glist3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private BeatComboBox glist4;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label15;
        private BeatComboBox PaperName;
        private C1.Win.C1SuperTooltip.C1SuperTooltip c1SuperTooltip1;
        private System.Windows.Forms.GroupBox groupBox5;
        private BeatComboBox OrderPrintOpt;
        private System.Windows.Forms.LinkLabel linkLabel4;
        private System.Windows.Forms.LinkLabel linkLabel3;
        private BeatComboBox GroupPrintOpt;
        private System.Windows.Forms.CheckBox OrderPrintOptUse;
        private System.Windows.Forms.CheckBox GroupPrintOptUse;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.Button button1;
        private BeatComboBox SplitPrintOptCntPerPage;
        private System.Windows.Forms.LinkLabel linkLabel5;
        private System.Windows.Forms.CheckBox SplitPrintOptUse;
        private System.Windows.Forms.Label label35;
        private BeatComboBox MaskingPrintOpt;
        private System.Windows.Forms.LinkLabel linkLabel7;
        private System.Windows.Forms.CheckBox MaskingPrintOptUse;
        private System.Windows.Forms.CheckBox SavePaperOptUse;
    }
}
