namespace EMP
{
    partial class ContactsExcelUpload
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactsExcelUpload));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.bg1 = new System.ComponentModel.BackgroundWorker();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.FormPanel = new System.Windows.Forms.Panel();
            this.c1SuperLabel1 = new C1.Win.C1SuperTooltip.C1SuperLabel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.UploadFileName = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ResultText = new System.Windows.Forms.Label();
            this.Cancel = new System.Windows.Forms.Button();
            this.StartBT = new System.Windows.Forms.Button();
            this.ResultBT = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.linkLabel4 = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.FormPanel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // bg1
            // 
            this.bg1.WorkerReportsProgress = true;
            this.bg1.WorkerSupportsCancellation = true;
            this.bg1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bg1_DoWork);
            this.bg1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bg1_ProgressChanged);
            this.bg1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bg1_RunWorkerCompleted);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = global::EMP.Properties.Resources.엑셀다운로드;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(155, 274);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // FormPanel
            // 
            this.FormPanel.BackColor = System.Drawing.Color.White;
            this.FormPanel.Controls.Add(this.linkLabel4);
            this.FormPanel.Controls.Add(this.c1SuperLabel1);
            this.FormPanel.Controls.Add(this.linkLabel1);
            this.FormPanel.Controls.Add(this.UploadFileName);
            this.FormPanel.Controls.Add(this.button2);
            this.FormPanel.Controls.Add(this.button1);
            this.FormPanel.Controls.Add(this.label3);
            this.FormPanel.Controls.Add(this.label1);
            this.FormPanel.Controls.Add(this.panel2);
            this.FormPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormPanel.Location = new System.Drawing.Point(155, 0);
            this.FormPanel.Name = "FormPanel";
            this.FormPanel.Size = new System.Drawing.Size(543, 274);
            this.FormPanel.TabIndex = 6;
            // 
            // c1SuperLabel1
            // 
            this.c1SuperLabel1.BackColor = System.Drawing.Color.Transparent;
            this.c1SuperLabel1.Location = new System.Drawing.Point(28, 50);
            this.c1SuperLabel1.Name = "c1SuperLabel1";
            this.c1SuperLabel1.Size = new System.Drawing.Size(491, 81);
            this.c1SuperLabel1.TabIndex = 10;
            this.c1SuperLabel1.Text = "1. 표준 샘플 EXCEL의 형식대로 EXCEL의 셀을 구성하십시오.<br><br>\n2. 이름, 전화번호, 이메일, 공유 여부는 필수 입력사항입니다.<br>\r\n<br>\r\n3. 단, 전화번호나 이메일은 둘중 하나만 작성 가능합니다.";
            this.c1SuperLabel1.UseMnemonic = true;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(75, 176);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(153, 12);
            this.linkLabel1.TabIndex = 9;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "샘플 EXCEL 파일 다운로드";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // UploadFileName
            // 
            this.UploadFileName.Location = new System.Drawing.Point(77, 137);
            this.UploadFileName.Name = "UploadFileName";
            this.UploadFileName.Size = new System.Drawing.Size(265, 21);
            this.UploadFileName.TabIndex = 0;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.SystemColors.Window;
            this.button2.Location = new System.Drawing.Point(451, 133);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(61, 27);
            this.button2.TabIndex = 2;
            this.button2.Text = "열기 (&R)";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.Window;
            this.button1.Location = new System.Drawing.Point(348, 133);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(94, 27);
            this.button1.TabIndex = 1;
            this.button1.Text = "찾아보기.. (&O)";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button3_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 142);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "파일선택:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(17, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(493, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "표준 샘플 엑셀 파일을 참조하여, 상품매칭 정보를 일괄 등록/수정 할 수 있습니다.\r\n";
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(0, 383);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(458, 68);
            this.panel2.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ResultText);
            this.panel3.Controls.Add(this.Cancel);
            this.panel3.Controls.Add(this.StartBT);
            this.panel3.Controls.Add(this.ResultBT);
            this.panel3.Controls.Add(this.progressBar1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(155, 218);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(543, 56);
            this.panel3.TabIndex = 7;
            // 
            // ResultText
            // 
            this.ResultText.AutoSize = true;
            this.ResultText.Location = new System.Drawing.Point(34, 22);
            this.ResultText.Name = "ResultText";
            this.ResultText.Size = new System.Drawing.Size(29, 12);
            this.ResultText.TabIndex = 4;
            this.ResultText.Text = "준비";
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(451, 15);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 27);
            this.Cancel.TabIndex = 2;
            this.Cancel.Text = "닫기 (&X)";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // StartBT
            // 
            this.StartBT.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.StartBT.Location = new System.Drawing.Point(361, 15);
            this.StartBT.Name = "StartBT";
            this.StartBT.Size = new System.Drawing.Size(84, 27);
            this.StartBT.TabIndex = 0;
            this.StartBT.Text = "업로드 (&A)";
            this.StartBT.UseVisualStyleBackColor = true;
            this.StartBT.Click += new System.EventHandler(this.Download_Click);
            // 
            // ResultBT
            // 
            this.ResultBT.Enabled = false;
            this.ResultBT.Location = new System.Drawing.Point(217, 15);
            this.ResultBT.Name = "ResultBT";
            this.ResultBT.Size = new System.Drawing.Size(107, 27);
            this.ResultBT.TabIndex = 1;
            this.ResultBT.Text = "결과 EXCEL (&E)";
            this.ResultBT.UseVisualStyleBackColor = true;
            this.ResultBT.Click += new System.EventHandler(this.ResultBT_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Enabled = false;
            this.progressBar1.Location = new System.Drawing.Point(19, 15);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(192, 27);
            this.progressBar1.TabIndex = 0;
            // 
            // linkLabel4
            // 
            this.linkLabel4.AutoSize = true;
            this.linkLabel4.Location = new System.Drawing.Point(374, 176);
            this.linkLabel4.Name = "linkLabel4";
            this.linkLabel4.Size = new System.Drawing.Size(136, 12);
            this.linkLabel4.TabIndex = 36;
            this.linkLabel4.TabStop = true;
            this.linkLabel4.Text = "샘플 다운로드가 안되요!";
            this.linkLabel4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel4_LinkClicked);
            // 
            // ContactsExcelUpload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(698, 274);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.FormPanel);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ContactsExcelUpload";
            this.Text = "주소록 엑셀등록";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ContactsExcelUpload_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.FormPanel.ResumeLayout(false);
            this.FormPanel.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.ComponentModel.BackgroundWorker bg1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel FormPanel;
        private C1.Win.C1SuperTooltip.C1SuperLabel c1SuperLabel1;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.TextBox UploadFileName;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label ResultText;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Button StartBT;
        private System.Windows.Forms.Button ResultBT;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.LinkLabel linkLabel4;
    }
}
