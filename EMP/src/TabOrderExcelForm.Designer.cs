namespace EMP
{
    partial class TabOrderExcelForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabOrderExcelForm));
            this.button2 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.EmailBT = new System.Windows.Forms.Button();
            this.PackingBT = new System.Windows.Forms.Button();
            this.OpenFile = new System.Windows.Forms.Button();
            this.OpenFolder = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.Cancel = new System.Windows.Forms.Button();
            this.Download = new System.Windows.Forms.Button();
            this.gchk = new System.Windows.Forms.CheckBox();
            this.gchk2 = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.RDSel2 = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.RDSel1 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.AddForm = new System.Windows.Forms.Button();
            this.FormPanel = new System.Windows.Forms.Panel();
            this.FormList = new BeatListBox();
            this.DelForm = new System.Windows.Forms.Button();
            this.EditForm = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.FormPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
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
            this.panel1.Controls.Add(this.EmailBT);
            this.panel1.Controls.Add(this.PackingBT);
            this.panel1.Controls.Add(this.OpenFile);
            this.panel1.Controls.Add(this.OpenFolder);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.Cancel);
            this.panel1.Controls.Add(this.Download);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(155, 468);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(623, 53);
            this.panel1.TabIndex = 13;
            // 
            // EmailBT
            // 
            this.EmailBT.Location = new System.Drawing.Point(318, 12);
            this.EmailBT.Name = "EmailBT";
            this.EmailBT.Size = new System.Drawing.Size(125, 27);
            this.EmailBT.TabIndex = 4;
            this.EmailBT.Text = "이메일로 보내기(&M)";
            this.EmailBT.UseVisualStyleBackColor = true;
            this.EmailBT.Visible = false;
            this.EmailBT.Click += new System.EventHandler(this.EmailBT_Click);
            // 
            // PackingBT
            // 
            this.PackingBT.Location = new System.Drawing.Point(190, 12);
            this.PackingBT.Name = "PackingBT";
            this.PackingBT.Size = new System.Drawing.Size(122, 27);
            this.PackingBT.TabIndex = 4;
            this.PackingBT.Text = "포장리스트 인쇄(&K)";
            this.PackingBT.UseVisualStyleBackColor = true;
            this.PackingBT.Visible = false;
            this.PackingBT.Click += new System.EventHandler(this.PackingBT_Click);
            // 
            // OpenFile
            // 
            this.OpenFile.Location = new System.Drawing.Point(98, 12);
            this.OpenFile.Name = "OpenFile";
            this.OpenFile.Size = new System.Drawing.Size(86, 27);
            this.OpenFile.TabIndex = 3;
            this.OpenFile.Text = "파일열기(&O)";
            this.OpenFile.UseVisualStyleBackColor = true;
            this.OpenFile.Visible = false;
            this.OpenFile.Click += new System.EventHandler(this.OpenFile_Click);
            // 
            // OpenFolder
            // 
            this.OpenFolder.Location = new System.Drawing.Point(10, 12);
            this.OpenFolder.Name = "OpenFolder";
            this.OpenFolder.Size = new System.Drawing.Size(82, 27);
            this.OpenFolder.TabIndex = 2;
            this.OpenFolder.Text = "폴더열기(&F)";
            this.OpenFolder.UseVisualStyleBackColor = true;
            this.OpenFolder.Visible = false;
            this.OpenFolder.Click += new System.EventHandler(this.OpenFolder_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Enabled = false;
            this.progressBar1.Location = new System.Drawing.Point(10, 12);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(433, 27);
            this.progressBar1.TabIndex = 12;
            // 
            // Cancel
            // 
            this.Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(545, 12);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(66, 27);
            this.Cancel.TabIndex = 1;
            this.Cancel.Text = "닫기 (&X)";
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // Download
            // 
            this.Download.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Download.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.Download.Location = new System.Drawing.Point(449, 12);
            this.Download.Name = "Download";
            this.Download.Size = new System.Drawing.Size(91, 27);
            this.Download.TabIndex = 0;
            this.Download.Text = "다운로드 (&A)";
            this.Download.UseVisualStyleBackColor = true;
            this.Download.Click += new System.EventHandler(this.Download_Click);
            // 
            // gchk
            // 
            this.gchk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gchk.AutoSize = true;
            this.gchk.Location = new System.Drawing.Point(36, 363);
            this.gchk.Name = "gchk";
            this.gchk.Size = new System.Drawing.Size(231, 16);
            this.gchk.TabIndex = 3;
            this.gchk.Text = "묶음 배송 적용하여 다운로드 하기 (&Q)";
            this.gchk.UseVisualStyleBackColor = true;
            // 
            // gchk2
            // 
            this.gchk2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gchk2.AutoSize = true;
            this.gchk2.Location = new System.Drawing.Point(36, 389);
            this.gchk2.Name = "gchk2";
            this.gchk2.Size = new System.Drawing.Size(330, 16);
            this.gchk2.TabIndex = 4;
            this.gchk2.Text = "다운로드 완료된 자료를 '송장출력' 상태로 변경 하기 (&R)";
            this.gchk2.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(17, 125);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(119, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "다운로드 양식 선택";
            // 
            // RDSel2
            // 
            this.RDSel2.AutoSize = true;
            this.RDSel2.Location = new System.Drawing.Point(36, 78);
            this.RDSel2.Name = "RDSel2";
            this.RDSel2.Size = new System.Drawing.Size(127, 16);
            this.RDSel2.TabIndex = 1;
            this.RDSel2.TabStop = true;
            this.RDSel2.Text = "전체 자료 (0건) (&2)";
            this.RDSel2.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(17, 334);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 12);
            this.label3.TabIndex = 12;
            this.label3.Text = "추가 옵션 설정";
            // 
            // RDSel1
            // 
            this.RDSel1.AutoSize = true;
            this.RDSel1.Location = new System.Drawing.Point(36, 52);
            this.RDSel1.Name = "RDSel1";
            this.RDSel1.Size = new System.Drawing.Size(139, 16);
            this.RDSel1.TabIndex = 0;
            this.RDSel1.TabStop = true;
            this.RDSel1.Text = "선택한 자료 (0건) (&1)";
            this.RDSel1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(17, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(488, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "EXCEL로 다운로드 할 자료 범위, 옵션을 설정 후 [다운로드] 버튼을 클릭하세요.\r\n";
            // 
            // AddForm
            // 
            this.AddForm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AddForm.Location = new System.Drawing.Point(531, 153);
            this.AddForm.Name = "AddForm";
            this.AddForm.Size = new System.Drawing.Size(75, 27);
            this.AddForm.TabIndex = 13;
            this.AddForm.Text = "추가";
            this.AddForm.UseVisualStyleBackColor = true;
            this.AddForm.Click += new System.EventHandler(this.button5_Click);
            // 
            // FormPanel
            // 
            this.FormPanel.BackColor = System.Drawing.SystemColors.Window;
            this.FormPanel.Controls.Add(this.checkBox1);
            this.FormPanel.Controls.Add(this.FormList);
            this.FormPanel.Controls.Add(this.DelForm);
            this.FormPanel.Controls.Add(this.EditForm);
            this.FormPanel.Controls.Add(this.AddForm);
            this.FormPanel.Controls.Add(this.label1);
            this.FormPanel.Controls.Add(this.RDSel1);
            this.FormPanel.Controls.Add(this.label3);
            this.FormPanel.Controls.Add(this.RDSel2);
            this.FormPanel.Controls.Add(this.label2);
            this.FormPanel.Controls.Add(this.gchk2);
            this.FormPanel.Controls.Add(this.gchk);
            this.FormPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormPanel.Location = new System.Drawing.Point(155, 0);
            this.FormPanel.Name = "FormPanel";
            this.FormPanel.Size = new System.Drawing.Size(623, 521);
            this.FormPanel.TabIndex = 15;
            // 
            // FormList
            // 
            this.FormList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.FormList.DItems = null;
            this.FormList.FormattingEnabled = true;
            this.FormList.ItemHeight = 12;
            this.FormList.Location = new System.Drawing.Point(20, 153);
            this.FormList.Name = "FormList";
            this.FormList.Size = new System.Drawing.Size(506, 160);
            this.FormList.TabIndex = 2;
            this.FormList.SelectedIndexChanged += new System.EventHandler(this.FormList_SelectedIndexChanged);
            // 
            // DelForm
            // 
            this.DelForm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DelForm.Enabled = false;
            this.DelForm.Location = new System.Drawing.Point(531, 213);
            this.DelForm.Name = "DelForm";
            this.DelForm.Size = new System.Drawing.Size(75, 27);
            this.DelForm.TabIndex = 25;
            this.DelForm.Text = "삭제";
            this.DelForm.UseVisualStyleBackColor = true;
            this.DelForm.Click += new System.EventHandler(this.DelForm_Click);
            // 
            // EditForm
            // 
            this.EditForm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EditForm.Enabled = false;
            this.EditForm.Location = new System.Drawing.Point(531, 183);
            this.EditForm.Name = "EditForm";
            this.EditForm.Size = new System.Drawing.Size(75, 27);
            this.EditForm.TabIndex = 25;
            this.EditForm.Text = "수정";
            this.EditForm.UseVisualStyleBackColor = true;
            this.EditForm.Click += new System.EventHandler(this.EditForm_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = global::EMP.Properties.Resources.엑셀다운로드;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(155, 521);
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(36, 446);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(180, 16);
            this.checkBox1.TabIndex = 37;
            this.checkBox1.Text = "마지막 선택값을 기억합니다.";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // TabOrderExcelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(778, 521);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.FormPanel);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.button2);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TabOrderExcelForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "EXCEL 다운로드";
            this.panel1.ResumeLayout(false);
            this.FormPanel.ResumeLayout(false);
            this.FormPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Button Download;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox gchk;
        private System.Windows.Forms.CheckBox gchk2;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.RadioButton RDSel2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.RadioButton RDSel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button AddForm;
        private System.Windows.Forms.Panel FormPanel;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button DelForm;
        private System.Windows.Forms.Button EditForm;
        private BeatListBox FormList;
        private System.Windows.Forms.Button OpenFile;
        private System.Windows.Forms.Button OpenFolder;
        private System.Windows.Forms.Button PackingBT;
        private System.Windows.Forms.Button EmailBT;
        public System.Windows.Forms.CheckBox checkBox1;
    }
}
