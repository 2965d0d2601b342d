namespace EMP.Common.Excel
{
    public partial class TabProdExcelForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (this.m != null)
            {
                this.m.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabProdExcelForm));
            this.button2 = new System.Windows.Forms.Button();
            this.RDSel2 = new System.Windows.Forms.RadioButton();
            this.RDSel1 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.FormPanel = new System.Windows.Forms.Panel();
            this.etc4CheckBox = new System.Windows.Forms.CheckBox();
            this.etc1CheckBox = new System.Windows.Forms.CheckBox();
            this.etc2CheckBox = new System.Windows.Forms.CheckBox();
            this.etc3CheckBox = new System.Windows.Forms.CheckBox();
            this.c1SuperTooltip1 = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
            this.bg1 = new System.ComponentModel.BackgroundWorker();
            this.Download = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.OpenFolder = new System.Windows.Forms.Button();
            this.OpenFile = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.EmailBT = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.msgLabel = new System.Windows.Forms.Label();
            this.FormList = new EMP.BeatListBox();
            this.FormPanel.SuspendLayout();
            this.panel1.SuspendLayout();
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
            this.label1.Location = new System.Drawing.Point(17, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(488, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "EXCEL로 다운로드 할 자료 범위, 옵션을 설정 후 [다운로드] 버튼을 클릭하세요.";
            // 
            // FormPanel
            // 
            this.FormPanel.BackColor = System.Drawing.SystemColors.Window;
            this.FormPanel.Controls.Add(this.msgLabel);
            this.FormPanel.Controls.Add(this.etc4CheckBox);
            this.FormPanel.Controls.Add(this.etc1CheckBox);
            this.FormPanel.Controls.Add(this.etc2CheckBox);
            this.FormPanel.Controls.Add(this.FormList);
            this.FormPanel.Controls.Add(this.etc3CheckBox);
            this.FormPanel.Controls.Add(this.label1);
            this.FormPanel.Controls.Add(this.RDSel1);
            this.FormPanel.Controls.Add(this.RDSel2);
            this.FormPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormPanel.Location = new System.Drawing.Point(155, 0);
            this.FormPanel.Name = "FormPanel";
            this.FormPanel.Size = new System.Drawing.Size(523, 441);
            this.FormPanel.TabIndex = 15;
            // 
            // etc4CheckBox
            // 
            this.etc4CheckBox.Location = new System.Drawing.Point(36, 357);
            this.etc4CheckBox.Name = "etc4CheckBox";
            this.etc4CheckBox.Size = new System.Drawing.Size(280, 16);
            this.etc4CheckBox.TabIndex = 6;
            this.etc4CheckBox.Text = "글로벌옵션을 포함하여 다운로드 합니다. (&E)";
            this.etc4CheckBox.UseVisualStyleBackColor = true;
            // 
            // etc1CheckBox
            // 
            this.etc1CheckBox.AutoSize = true;
            this.etc1CheckBox.Checked = true;
            this.etc1CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.etc1CheckBox.Location = new System.Drawing.Point(36, 309);
            this.etc1CheckBox.Name = "etc1CheckBox";
            this.etc1CheckBox.Size = new System.Drawing.Size(255, 16);
            this.etc1CheckBox.TabIndex = 5;
            this.etc1CheckBox.Text = "품목정보를 포함하여 다운로드 합니다. (&Q)";
            this.etc1CheckBox.UseVisualStyleBackColor = true;
            // 
            // etc2CheckBox
            // 
            this.etc2CheckBox.AutoSize = true;
            this.etc2CheckBox.Location = new System.Drawing.Point(36, 333);
            this.etc2CheckBox.Name = "etc2CheckBox";
            this.etc2CheckBox.Size = new System.Drawing.Size(280, 16);
            this.etc2CheckBox.TabIndex = 3;
            this.etc2CheckBox.Text = "개별카테고리를 포함하여 다운로드 합니다. (&W)";
            this.c1SuperTooltip1.SetToolTip(this.etc2CheckBox, resources.GetString("etc2CheckBox.ToolTip"));
            this.etc2CheckBox.UseVisualStyleBackColor = true;
            // 
            // etc3CheckBox
            // 
            this.etc3CheckBox.AutoSize = true;
            this.etc3CheckBox.Location = new System.Drawing.Point(36, 357);
            this.etc3CheckBox.Name = "etc3CheckBox";
            this.etc3CheckBox.Size = new System.Drawing.Size(284, 16);
            this.etc3CheckBox.TabIndex = 4;
            this.etc3CheckBox.Text = "이미지를 압축파일로 포함하여 다운로드 합니다.";
            this.c1SuperTooltip1.SetToolTip(this.etc3CheckBox, resources.GetString("etc3CheckBox.ToolTip"));
            this.etc3CheckBox.UseVisualStyleBackColor = true;
            this.etc3CheckBox.Visible = false;
            // 
            // c1SuperTooltip1
            // 
            this.c1SuperTooltip1.Font = new System.Drawing.Font("Tahoma", 8F);
            // 
            // bg1
            // 
            this.bg1.WorkerReportsProgress = true;
            this.bg1.WorkerSupportsCancellation = true;
            this.bg1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bg1_DoWork);
            this.bg1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bg1_ProgressChanged);
            this.bg1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bg1_RunWorkerCompleted);
            // 
            // Download
            // 
            this.Download.Font = new System.Drawing.Font("돋움", 8F, System.Drawing.FontStyle.Bold);
            this.Download.Location = new System.Drawing.Point(348, 12);
            this.Download.Name = "Download";
            this.Download.Size = new System.Drawing.Size(86, 27);
            this.Download.TabIndex = 0;
            this.Download.Text = "다운로드 (&A)";
            this.Download.UseVisualStyleBackColor = true;
            this.Download.Click += new System.EventHandler(this.Download_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Font = new System.Drawing.Font("돋움", 8F);
            this.Cancel.Location = new System.Drawing.Point(437, 12);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 27);
            this.Cancel.TabIndex = 3;
            this.Cancel.Text = "닫기 (&X)";
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // progressBar1
            // 
            this.progressBar1.Enabled = false;
            this.progressBar1.Location = new System.Drawing.Point(10, 12);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(332, 27);
            this.progressBar1.TabIndex = 12;
            // 
            // OpenFolder
            // 
            this.OpenFolder.Font = new System.Drawing.Font("돋움", 8F);
            this.OpenFolder.Location = new System.Drawing.Point(10, 12);
            this.OpenFolder.Name = "OpenFolder";
            this.OpenFolder.Size = new System.Drawing.Size(76, 27);
            this.OpenFolder.TabIndex = 1;
            this.OpenFolder.Text = "폴더열기 (&F)";
            this.OpenFolder.UseVisualStyleBackColor = true;
            this.OpenFolder.Visible = false;
            this.OpenFolder.Click += new System.EventHandler(this.OpenFolder_Click);
            // 
            // OpenFile
            // 
            this.OpenFile.Font = new System.Drawing.Font("돋움", 8F);
            this.OpenFile.Location = new System.Drawing.Point(92, 12);
            this.OpenFile.Name = "OpenFile";
            this.OpenFile.Size = new System.Drawing.Size(79, 27);
            this.OpenFile.TabIndex = 2;
            this.OpenFile.Text = "파일열기 (&O)";
            this.OpenFile.UseVisualStyleBackColor = true;
            this.OpenFile.Visible = false;
            this.OpenFile.Click += new System.EventHandler(this.OpenFile_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.EmailBT);
            this.panel1.Controls.Add(this.OpenFile);
            this.panel1.Controls.Add(this.OpenFolder);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.Cancel);
            this.panel1.Controls.Add(this.Download);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(155, 388);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(523, 53);
            this.panel1.TabIndex = 13;
            // 
            // EmailBT
            // 
            this.EmailBT.Font = new System.Drawing.Font("돋움", 8F);
            this.EmailBT.Location = new System.Drawing.Point(177, 12);
            this.EmailBT.Name = "EmailBT";
            this.EmailBT.Size = new System.Drawing.Size(114, 27);
            this.EmailBT.TabIndex = 2;
            this.EmailBT.Text = "이메일로 보내기(&M)";
            this.EmailBT.UseVisualStyleBackColor = true;
            this.EmailBT.Visible = false;
            this.EmailBT.Click += new System.EventHandler(this.EmailBT_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = global::EMP.Properties.Resources.엑셀다운로드;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(155, 441);
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // 
            // msgLabel
            // 
            this.msgLabel.AutoSize = true;
            this.msgLabel.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.msgLabel.ForeColor = System.Drawing.Color.Maroon;
            this.msgLabel.Location = new System.Drawing.Point(23, 285);
            this.msgLabel.Name = "msgLabel";
            this.msgLabel.Size = new System.Drawing.Size(423, 12);
            this.msgLabel.TabIndex = 7;
            this.msgLabel.Text = "경고 문구가 필요한 경우 이 라벨(컨트롤명 : msgLabel)을 사용하세요";
            // 
            // FormList
            // 
            this.FormList.DItems = null;
            this.FormList.FormattingEnabled = true;
            this.FormList.ItemHeight = 12;
            this.FormList.Location = new System.Drawing.Point(19, 107);
            this.FormList.Name = "FormList";
            this.FormList.Size = new System.Drawing.Size(486, 172);
            this.FormList.TabIndex = 2;
            this.FormList.SelectedIndexChanged += new System.EventHandler(this.FormList_SelectedIndexChanged);
            // 
            // TabProdExcelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(678, 441);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.FormPanel);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.button2);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TabProdExcelForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "상품 EXCEL 다운로드";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TabProdExcelForm_FormClosing);
            this.FormPanel.ResumeLayout(false);
            this.FormPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private CommonLib.BeatMysql _m;
        private CommonLib.BeatMysql m
        {
            get
            {
                if (_m == null)
                {
                    _m = new CommonLib.BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError);
                }
                return _m;
            }
        }
        private System.Windows.Forms.Button button2;
        public System.Windows.Forms.RadioButton RDSel2;
        public System.Windows.Forms.RadioButton RDSel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel FormPanel;
        private C1.Win.C1SuperTooltip.C1SuperTooltip c1SuperTooltip1;
        private string FormTableName = AppData.TB_ExcelForm;
        private System.ComponentModel.BackgroundWorker bg1;
        public string SaveFileName { get; set; }
        private string defaultMyDocumentPath = string.Format("{0}\\{2}\\상품EXCEL\\{1}", System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), System.DateTime.Now.ToString("yyyyMMdd"), Program.a.ss);
        private System.Windows.Forms.Button Download;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.ProgressBar progressBar1;
        public string tplType { get; set; }
        public string configType { get; set; }
        private System.Windows.Forms.Button OpenFolder;
        private System.Windows.Forms.Button OpenFile;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private BeatListBox FormList;
        private System.Windows.Forms.Control parent;

        private System.Collections.Generic.List<CommonData.DMall> selMalls;
        public System.Windows.Forms.CheckBox etc3CheckBox;
        public System.Windows.Forms.CheckBox etc2CheckBox;
        private DownloadConfirmResult dd = new DownloadConfirmResult();
        private int selectExcelNum;
        public System.Windows.Forms.CheckBox etc1CheckBox;
        private System.Windows.Forms.Button EmailBT;
        public System.Windows.Forms.CheckBox etc4CheckBox;
        private System.Windows.Forms.Label msgLabel;
    }
}
