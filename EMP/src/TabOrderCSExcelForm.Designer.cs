namespace EMP {
  partial class TabOrderCSExcelForm {
    /// <summary>
    /// 필수 디자이너 변수입니다.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Windows Form 디자이너에서 생성한 코드

    /// <summary>
    /// 디자이너 지원에 필요한 메서드입니다. 
    /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabOrderCSExcelForm));
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.FormPanel = new System.Windows.Forms.Panel();
      this.label1 = new System.Windows.Forms.Label();
      this.RDSel1 = new System.Windows.Forms.RadioButton();
      this.RDSel2 = new System.Windows.Forms.RadioButton();
      this.panel1 = new System.Windows.Forms.Panel();
      this.OpenFile = new System.Windows.Forms.Button();
      this.OpenFolder = new System.Windows.Forms.Button();
      this.progressBar1 = new System.Windows.Forms.ProgressBar();
      this.Cancel = new System.Windows.Forms.Button();
      this.Download = new System.Windows.Forms.Button();
      this.bg1 = new System.ComponentModel.BackgroundWorker();
      this.c1SuperTooltip1 = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
      this.EmailBT = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.FormPanel.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // pictureBox1
      // 
      this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
      this.pictureBox1.Image = global::EMP.Properties.Resources.엑셀다운로드;
      this.pictureBox1.Location = new System.Drawing.Point(0, 0);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(155, 194);
      this.pictureBox1.TabIndex = 15;
      this.pictureBox1.TabStop = false;
      // 
      // FormPanel
      // 
      this.FormPanel.BackColor = System.Drawing.SystemColors.Window;
      this.FormPanel.Controls.Add(this.label1);
      this.FormPanel.Controls.Add(this.RDSel1);
      this.FormPanel.Controls.Add(this.RDSel2);
      this.FormPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.FormPanel.Location = new System.Drawing.Point(155, 0);
      this.FormPanel.Name = "FormPanel";
      this.FormPanel.Size = new System.Drawing.Size(520, 194);
      this.FormPanel.TabIndex = 16;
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
      // panel1
      // 
      this.panel1.Controls.Add(this.EmailBT);
      this.panel1.Controls.Add(this.OpenFile);
      this.panel1.Controls.Add(this.OpenFolder);
      this.panel1.Controls.Add(this.progressBar1);
      this.panel1.Controls.Add(this.Cancel);
      this.panel1.Controls.Add(this.Download);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(155, 141);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(520, 53);
      this.panel1.TabIndex = 17;
      // 
      // OpenFile
      // 
      this.OpenFile.Font = new System.Drawing.Font("돋움", 8F);
      this.OpenFile.Location = new System.Drawing.Point(102, 12);
      this.OpenFile.Name = "OpenFile";
      this.OpenFile.Size = new System.Drawing.Size(85, 27);
      this.OpenFile.TabIndex = 3;
      this.OpenFile.Text = "파일열기 (&O)";
      this.OpenFile.UseVisualStyleBackColor = true;
      this.OpenFile.Visible = false;
      this.OpenFile.Click += new System.EventHandler(this.OpenFile_Click);
      // 
      // OpenFolder
      // 
      this.OpenFolder.Font = new System.Drawing.Font("돋움", 8F);
      this.OpenFolder.Location = new System.Drawing.Point(10, 12);
      this.OpenFolder.Name = "OpenFolder";
      this.OpenFolder.Size = new System.Drawing.Size(86, 27);
      this.OpenFolder.TabIndex = 2;
      this.OpenFolder.Text = "폴더열기 (&F)";
      this.OpenFolder.UseVisualStyleBackColor = true;
      this.OpenFolder.Visible = false;
      this.OpenFolder.Click += new System.EventHandler(this.OpenFolder_Click);
      // 
      // progressBar1
      // 
      this.progressBar1.Enabled = false;
      this.progressBar1.Location = new System.Drawing.Point(10, 12);
      this.progressBar1.Name = "progressBar1";
      this.progressBar1.Size = new System.Drawing.Size(332, 27);
      this.progressBar1.TabIndex = 12;
      // 
      // Cancel
      // 
      this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.Cancel.Font = new System.Drawing.Font("돋움", 8F);
      this.Cancel.Location = new System.Drawing.Point(439, 12);
      this.Cancel.Name = "Cancel";
      this.Cancel.Size = new System.Drawing.Size(75, 27);
      this.Cancel.TabIndex = 1;
      this.Cancel.Text = "닫기 (&X)";
      this.Cancel.UseVisualStyleBackColor = true;
      // 
      // Download
      // 
      this.Download.Font = new System.Drawing.Font("돋움", 8F, System.Drawing.FontStyle.Bold);
      this.Download.Location = new System.Drawing.Point(348, 12);
      this.Download.Name = "Download";
      this.Download.Size = new System.Drawing.Size(85, 27);
      this.Download.TabIndex = 0;
      this.Download.Text = "다운로드 (&A)";
      this.Download.UseVisualStyleBackColor = true;
      this.Download.Click += new System.EventHandler(this.Download_Click);
      // 
      // bg1
      // 
      this.bg1.WorkerReportsProgress = true;
      this.bg1.WorkerSupportsCancellation = true;
      this.bg1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bg1_DoWork);
      this.bg1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bg1_RunWorkerCompleted);
      this.bg1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bg1_ProgressChanged);
      // 
      // c1SuperTooltip1
      // 
      this.c1SuperTooltip1.Font = new System.Drawing.Font("Tahoma", 8F);
      // 
      // EmailBT
      // 
      this.EmailBT.Font = new System.Drawing.Font("돋움", 8F);
      this.EmailBT.Location = new System.Drawing.Point(193, 12);
      this.EmailBT.Name = "EmailBT";
      this.EmailBT.Size = new System.Drawing.Size(122, 27);
      this.EmailBT.TabIndex = 3;
      this.EmailBT.Text = "이메일로 보내기 (&M)";
      this.EmailBT.UseVisualStyleBackColor = true;
      this.EmailBT.Visible = false;
      this.EmailBT.Click += new System.EventHandler(this.EmailBT_Click);
      // 
      // TabOrderCSExcelForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(675, 194);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.FormPanel);
      this.Controls.Add(this.pictureBox1);
      this.Font = new System.Drawing.Font("돋움", 9F);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "TabOrderCSExcelForm";
      this.Text = "EXCEL다운로드(주문CS)";
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.FormPanel.ResumeLayout(false);
      this.FormPanel.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Panel FormPanel;
    private System.Windows.Forms.Label label1;
    public System.Windows.Forms.RadioButton RDSel1;
    public System.Windows.Forms.RadioButton RDSel2;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Button OpenFile;
    private System.Windows.Forms.Button OpenFolder;
    private System.Windows.Forms.ProgressBar progressBar1;
    private System.Windows.Forms.Button Cancel;
    private System.Windows.Forms.Button Download;
    private System.Windows.Forms.Button EmailBT;
  }
}
