namespace EMP
{
    partial class SendEmailForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendEmailForm));
            this.button2 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SendClear = new System.Windows.Forms.Button();
            this.Complete = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.Send = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.FormPanel = new System.Windows.Forms.Panel();
            this.button10 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ToEmailList = new System.Windows.Forms.TextBox();
            this.haveCall = new System.Windows.Forms.Label();
            this.useCall = new System.Windows.Forms.Label();
            this.button8 = new System.Windows.Forms.Button();
            this.paySMS = new System.Windows.Forms.Button();
            this.Subject = new System.Windows.Forms.TextBox();
            this.Sender = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.Content = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.multiFileUpload1 = new EMP.Common.MultiFileUpload();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.FormPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(1263, 220);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 27);
            this.button2.TabIndex = 11;
            this.button2.Text = "양식 관리";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.SendClear);
            this.panel1.Controls.Add(this.Complete);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.Send);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(155, 573);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(578, 42);
            this.panel1.TabIndex = 13;
            // 
            // SendClear
            // 
            this.SendClear.Font = new System.Drawing.Font("돋움", 8F);
            this.SendClear.Location = new System.Drawing.Point(343, 6);
            this.SendClear.Name = "SendClear";
            this.SendClear.Size = new System.Drawing.Size(137, 28);
            this.SendClear.TabIndex = 1;
            this.SendClear.Text = "발송 후 초기화 (&K)";
            this.SendClear.UseVisualStyleBackColor = true;
            this.SendClear.Click += new System.EventHandler(this.SendClear_Click);
            // 
            // Complete
            // 
            this.Complete.AutoSize = true;
            this.Complete.Location = new System.Drawing.Point(7, 12);
            this.Complete.Name = "Complete";
            this.Complete.Size = new System.Drawing.Size(38, 12);
            this.Complete.TabIndex = 14;
            this.Complete.Text = "label4";
            this.Complete.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Enabled = false;
            this.progressBar1.Location = new System.Drawing.Point(6, 6);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(331, 24);
            this.progressBar1.TabIndex = 13;
            // 
            // Send
            // 
            this.Send.Font = new System.Drawing.Font("돋움", 8F, System.Drawing.FontStyle.Bold);
            this.Send.Location = new System.Drawing.Point(482, 6);
            this.Send.Name = "Send";
            this.Send.Size = new System.Drawing.Size(93, 28);
            this.Send.TabIndex = 0;
            this.Send.Text = "발송 (&A)";
            this.Send.UseVisualStyleBackColor = true;
            this.Send.Click += new System.EventHandler(this.Send_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = global::EMP.Properties.Resources.SMS;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(155, 615);
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(17, 370);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(250, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "보낼 내용을 입력하십시오. (텍스트 전용)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(17, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(236, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "수신자의 E-mail 주소를 입력하십시오.";
            // 
            // FormPanel
            // 
            this.FormPanel.AutoScroll = true;
            this.FormPanel.AutoScrollMinSize = new System.Drawing.Size(0, 600);
            this.FormPanel.BackColor = System.Drawing.SystemColors.Window;
            this.FormPanel.Controls.Add(this.multiFileUpload1);
            this.FormPanel.Controls.Add(this.button10);
            this.FormPanel.Controls.Add(this.label4);
            this.FormPanel.Controls.Add(this.label7);
            this.FormPanel.Controls.Add(this.ToEmailList);
            this.FormPanel.Controls.Add(this.haveCall);
            this.FormPanel.Controls.Add(this.useCall);
            this.FormPanel.Controls.Add(this.button8);
            this.FormPanel.Controls.Add(this.paySMS);
            this.FormPanel.Controls.Add(this.Subject);
            this.FormPanel.Controls.Add(this.Sender);
            this.FormPanel.Controls.Add(this.button1);
            this.FormPanel.Controls.Add(this.button6);
            this.FormPanel.Controls.Add(this.Content);
            this.FormPanel.Controls.Add(this.label10);
            this.FormPanel.Controls.Add(this.label1);
            this.FormPanel.Controls.Add(this.label6);
            this.FormPanel.Controls.Add(this.label8);
            this.FormPanel.Controls.Add(this.label5);
            this.FormPanel.Controls.Add(this.label2);
            this.FormPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormPanel.Location = new System.Drawing.Point(155, 0);
            this.FormPanel.Name = "FormPanel";
            this.FormPanel.Size = new System.Drawing.Size(578, 615);
            this.FormPanel.TabIndex = 15;
            // 
            // button10
            // 
            this.button10.Image = global::EMP.Properties.Resources.도움말1;
            this.button10.Location = new System.Drawing.Point(508, 15);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(52, 56);
            this.button10.TabIndex = 25;
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label4.Location = new System.Drawing.Point(423, 507);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(137, 12);
            this.label4.TabIndex = 23;
            this.label4.Text = "※ 텍스트만 가능합니다.";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label7.Location = new System.Drawing.Point(204, 96);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(253, 12);
            this.label7.TabIndex = 23;
            this.label7.Text = "※ 줄바꿈을 기준으로 여러건 등록가능합니다.";
            // 
            // ToEmailList
            // 
            this.ToEmailList.Location = new System.Drawing.Point(36, 43);
            this.ToEmailList.Multiline = true;
            this.ToEmailList.Name = "ToEmailList";
            this.ToEmailList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ToEmailList.Size = new System.Drawing.Size(421, 50);
            this.ToEmailList.TabIndex = 6;
            this.ToEmailList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ToEmailList_KeyDown);
            this.ToEmailList.Leave += new System.EventHandler(this.ToEmailList_Leave);
            // 
            // haveCall
            // 
            this.haveCall.AutoSize = true;
            this.haveCall.Location = new System.Drawing.Point(212, 541);
            this.haveCall.Name = "haveCall";
            this.haveCall.Size = new System.Drawing.Size(119, 12);
            this.haveCall.TabIndex = 13;
            this.haveCall.Text = "보유 E-mail건수: 0건";
            // 
            // useCall
            // 
            this.useCall.AutoSize = true;
            this.useCall.Location = new System.Drawing.Point(34, 541);
            this.useCall.Name = "useCall";
            this.useCall.Size = new System.Drawing.Size(143, 12);
            this.useCall.TabIndex = 13;
            this.useCall.Text = "차감예정 E-mail건수: 0건";
            // 
            // button8
            // 
            this.button8.Font = new System.Drawing.Font("돋움", 8F);
            this.button8.Location = new System.Drawing.Point(477, 534);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(87, 27);
            this.button8.TabIndex = 10;
            this.button8.Text = "내역조회 (&L)";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // paySMS
            // 
            this.paySMS.Font = new System.Drawing.Font("돋움", 8F);
            this.paySMS.Location = new System.Drawing.Point(370, 534);
            this.paySMS.Name = "paySMS";
            this.paySMS.Size = new System.Drawing.Size(101, 27);
            this.paySMS.TabIndex = 10;
            this.paySMS.Text = "E-mail 충전 (&P)";
            this.paySMS.UseVisualStyleBackColor = true;
            this.paySMS.Click += new System.EventHandler(this.paySMS_Click);
            // 
            // Subject
            // 
            this.Subject.Location = new System.Drawing.Point(36, 199);
            this.Subject.Name = "Subject";
            this.Subject.Size = new System.Drawing.Size(421, 21);
            this.Subject.TabIndex = 8;
            // 
            // Sender
            // 
            this.Sender.Location = new System.Drawing.Point(36, 144);
            this.Sender.Name = "Sender";
            this.Sender.Size = new System.Drawing.Size(421, 21);
            this.Sender.TabIndex = 8;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("돋움", 8F);
            this.button1.Location = new System.Drawing.Point(390, 10);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(67, 27);
            this.button1.TabIndex = 13;
            this.button1.Text = "주소록";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button6
            // 
            this.button6.Font = new System.Drawing.Font("돋움", 8F);
            this.button6.Location = new System.Drawing.Point(463, 140);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(97, 27);
            this.button6.TabIndex = 13;
            this.button6.Text = "회원정보수정";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // Content
            // 
            this.Content.Location = new System.Drawing.Point(36, 396);
            this.Content.Multiline = true;
            this.Content.Name = "Content";
            this.Content.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Content.Size = new System.Drawing.Size(524, 108);
            this.Content.TabIndex = 7;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.label10.Location = new System.Drawing.Point(17, 177);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(163, 12);
            this.label10.TabIndex = 12;
            this.label10.Text = "메일 제목을 입력하십시오.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.label6.Location = new System.Drawing.Point(17, 122);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(262, 12);
            this.label6.TabIndex = 12;
            this.label6.Text = "보내는사람의 E-mail 주소를 입력하십시오.";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.label8.Location = new System.Drawing.Point(17, 520);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(93, 12);
            this.label8.TabIndex = 12;
            this.label8.Text = "발송 요금 확인";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(17, 233);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = "첨부파일 ";
            // 
            // multiFileUpload1
            // 
            this.multiFileUpload1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.multiFileUpload1.Location = new System.Drawing.Point(34, 248);
            this.multiFileUpload1.Name = "multiFileUpload1";
            this.multiFileUpload1.Size = new System.Drawing.Size(526, 110);
            this.multiFileUpload1.TabIndex = 26;
            this.multiFileUpload1.UploadCompleted += new System.EventHandler(this.multiFileUpload1_UploadCompleted);
            // 
            // SendEmailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(733, 615);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.FormPanel);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.button2);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SendEmailForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "E-mail 보내기";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EmailSenderForm_FormClosing);
            this.Shown += new System.EventHandler(this.SendEmailForm_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.FormPanel.ResumeLayout(false);
            this.FormPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button Send;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel FormPanel;
        private System.Windows.Forms.TextBox Sender;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label useCall;
        private System.Windows.Forms.Button paySMS;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label haveCall;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label Complete;
        public System.Windows.Forms.Button SendClear;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button10;
        public System.Windows.Forms.TextBox ToEmailList;
        public System.Windows.Forms.TextBox Content;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox Subject;
        private System.Windows.Forms.Label label10;
        private EMP.Common.MultiFileUpload multiFileUpload1;
        private System.Windows.Forms.Button button1;
    }
}
