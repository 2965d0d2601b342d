namespace EMP
{
    partial class TabOrderQxpressPrintOrderForm
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabOrderQxpressPrintOrderForm));
            this.button5 = new System.Windows.Forms.Button();
            this.CancelBT = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.FormTitle = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.PaperName = new BeatComboBox();
            this.PrinterName = new BeatComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.c1SuperTooltip1 = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.MaskingPrintOpt = new BeatComboBox();
            this.linkLabel7 = new System.Windows.Forms.LinkLabel();
            this.SavePaperOptUse = new System.Windows.Forms.CheckBox();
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
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chk_prod_name = new System.Windows.Forms.RadioButton();
            this.chk_prod_code = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chk_prod_optCode = new System.Windows.Forms.RadioButton();
            this.chk_prod_opt = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button5
            // 
            this.button5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button5.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.button5.Location = new System.Drawing.Point(517, 381);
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
            this.CancelBT.Location = new System.Drawing.Point(599, 381);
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
            // groupBox1
            // 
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
            this.groupBox5.Location = new System.Drawing.Point(17, 131);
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
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(17, 284);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(660, 88);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "인쇄 설정";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 12);
            this.label2.TabIndex = 14;
            this.label2.Text = "옵션정보 :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 12);
            this.label1.TabIndex = 13;
            this.label1.Text = "상품정보 :";
            // 
            // chk_prod_name
            // 
            this.chk_prod_name.AutoSize = true;
            this.chk_prod_name.Location = new System.Drawing.Point(26, 4);
            this.chk_prod_name.Name = "chk_prod_name";
            this.chk_prod_name.Size = new System.Drawing.Size(59, 16);
            this.chk_prod_name.TabIndex = 15;
            this.chk_prod_name.TabStop = true;
            this.chk_prod_name.Text = "상품명";
            this.chk_prod_name.UseVisualStyleBackColor = true;
            // 
            // chk_prod_code
            // 
            this.chk_prod_code.AutoSize = true;
            this.chk_prod_code.Location = new System.Drawing.Point(113, 4);
            this.chk_prod_code.Name = "chk_prod_code";
            this.chk_prod_code.Size = new System.Drawing.Size(111, 16);
            this.chk_prod_code.TabIndex = 16;
            this.chk_prod_code.TabStop = true;
            this.chk_prod_code.Text = "판매자 상품코드";
            this.chk_prod_code.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chk_prod_code);
            this.panel1.Controls.Add(this.chk_prod_name);
            this.panel1.Location = new System.Drawing.Point(73, 23);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(305, 21);
            this.panel1.TabIndex = 19;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chk_prod_optCode);
            this.panel2.Controls.Add(this.chk_prod_opt);
            this.panel2.Location = new System.Drawing.Point(73, 48);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(305, 21);
            this.panel2.TabIndex = 20;
            // 
            // chk_prod_optCode
            // 
            this.chk_prod_optCode.AutoSize = true;
            this.chk_prod_optCode.Location = new System.Drawing.Point(113, 4);
            this.chk_prod_optCode.Name = "chk_prod_optCode";
            this.chk_prod_optCode.Size = new System.Drawing.Size(71, 16);
            this.chk_prod_optCode.TabIndex = 16;
            this.chk_prod_optCode.TabStop = true;
            this.chk_prod_optCode.Text = "옵션코드";
            this.chk_prod_optCode.UseVisualStyleBackColor = true;
            // 
            // chk_prod_opt
            // 
            this.chk_prod_opt.AutoSize = true;
            this.chk_prod_opt.Location = new System.Drawing.Point(26, 4);
            this.chk_prod_opt.Name = "chk_prod_opt";
            this.chk_prod_opt.Size = new System.Drawing.Size(59, 16);
            this.chk_prod_opt.TabIndex = 15;
            this.chk_prod_opt.TabStop = true;
            this.chk_prod_opt.Text = "옵션명";
            this.chk_prod_opt.UseVisualStyleBackColor = true;
            // 
            // TabOrderQxpressPrintOrderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBT;
            this.ClientSize = new System.Drawing.Size(689, 417);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.CancelBT);
            this.Controls.Add(this.button5);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TabOrderQxpressPrintOrderForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "인쇄 양식 편집";
            this.Shown += new System.EventHandler(this.TabOrderExcelOrderForm_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button CancelBT;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox FormTitle;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label12;
        private BeatComboBox PrinterName;
        private System.Windows.Forms.Label label5;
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
        private BeatComboBox SplitPrintOptCntPerPage;
        private System.Windows.Forms.LinkLabel linkLabel5;
        private System.Windows.Forms.CheckBox SplitPrintOptUse;
        private System.Windows.Forms.Label label35;
        private BeatComboBox MaskingPrintOpt;
        private System.Windows.Forms.LinkLabel linkLabel7;
        private System.Windows.Forms.CheckBox MaskingPrintOptUse;
        private System.Windows.Forms.CheckBox SavePaperOptUse;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton chk_prod_optCode;
        private System.Windows.Forms.RadioButton chk_prod_opt;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton chk_prod_code;
        private System.Windows.Forms.RadioButton chk_prod_name;
    }
}
