namespace EMP
{
	partial class TabOrderQxpressPrintForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (m != null)
			{
				m.Dispose();
			}
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabOrderQxpressPrintForm));
			this.button2 = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.Cancel = new System.Windows.Forms.Button();
			this.Preview = new System.Windows.Forms.Button();
			this.Print = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.gchk = new System.Windows.Forms.CheckBox();
			this.gchk2 = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.RDSel2 = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.RDSel1 = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.FormPanel = new System.Windows.Forms.Panel();
			this.DelForm = new System.Windows.Forms.Button();
			this.EditForm = new System.Windows.Forms.Button();
			this.AddForm = new System.Windows.Forms.Button();
			this.FormList = new BeatListBox();
			this.printDialog1 = new System.Windows.Forms.PrintDialog();
			this.c1PrintPreviewDialog1 = new C1.Win.C1Preview.C1PrintPreviewDialog();
			this.c1Report1 = new C1.C1Report.C1Report();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.FormPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.c1PrintPreviewDialog1.PrintPreviewControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewPane)).BeginInit();
			this.c1PrintPreviewDialog1.PrintPreviewControl.SuspendLayout();
			this.c1PrintPreviewDialog1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.c1Report1)).BeginInit();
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
			this.panel1.Controls.Add(this.progressBar1);
			this.panel1.Controls.Add(this.Cancel);
			this.panel1.Controls.Add(this.Preview);
			this.panel1.Controls.Add(this.Print);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(155, 360);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(522, 53);
			this.panel1.TabIndex = 13;
			// 
			// Cancel
			// 
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Font = new System.Drawing.Font("돋움", 8F);
			this.Cancel.Location = new System.Drawing.Point(435, 12);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(75, 27);
			this.Cancel.TabIndex = 2;
			this.Cancel.Text = "닫기 (&X)";
			this.Cancel.UseVisualStyleBackColor = true;
			this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// Preview
			// 
			this.Preview.Font = new System.Drawing.Font("돋움", 8F);
			this.Preview.Location = new System.Drawing.Point(349, 12);
			this.Preview.Name = "Preview";
			this.Preview.Size = new System.Drawing.Size(80, 27);
			this.Preview.TabIndex = 1;
			this.Preview.Text = "미리보기 (&P)";
			this.Preview.UseVisualStyleBackColor = true;
			this.Preview.Click += new System.EventHandler(this.Preview_Click);
			// 
			// Print
			// 
			this.Print.Font = new System.Drawing.Font("돋움", 8F, System.Drawing.FontStyle.Bold);
			this.Print.Location = new System.Drawing.Point(268, 12);
			this.Print.Name = "Print";
			this.Print.Size = new System.Drawing.Size(75, 27);
			this.Print.TabIndex = 0;
			this.Print.Text = "인쇄 (&A)";
			this.Print.UseVisualStyleBackColor = true;
			this.Print.Click += new System.EventHandler(this.Print_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
			this.pictureBox1.Image = EMP.Properties.Resources.인쇄하기_백그라운드;
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(155, 413);
			this.pictureBox1.TabIndex = 14;
			this.pictureBox1.TabStop = false;
			// 
			// gchk
			// 
			this.gchk.AutoSize = true;
			this.gchk.Location = new System.Drawing.Point(36, 291);
			this.gchk.Name = "gchk";
			this.gchk.Size = new System.Drawing.Size(235, 16);
			this.gchk.TabIndex = 3;
			this.gchk.Text = "묶음 배송 적용하여 라벨 출력 하기 (&Q)";
			this.gchk.UseVisualStyleBackColor = true;
			// 
			// gchk2
			// 
			this.gchk2.AutoSize = true;
			this.gchk2.Location = new System.Drawing.Point(36, 317);
			this.gchk2.Name = "gchk2";
			this.gchk2.Size = new System.Drawing.Size(294, 16);
			this.gchk2.TabIndex = 4;
			this.gchk2.Text = "출력이 완료된 자료를 '출고' 상태로 변경 하기 (&R)";
			this.gchk2.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(17, 125);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(93, 12);
			this.label2.TabIndex = 7;
			this.label2.Text = "라벨 양식 선택";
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
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
			this.label3.Location = new System.Drawing.Point(17, 262);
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
			this.label1.Location = new System.Drawing.Point(17, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(450, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "Qxpress 라벨 출력 할 자료 범위, 옵션 설정 후 [인쇄] 버튼을 클릭하세요.";
			// 
			// FormPanel
			// 
			this.FormPanel.BackColor = System.Drawing.SystemColors.Window;
			this.FormPanel.Controls.Add(this.DelForm);
			this.FormPanel.Controls.Add(this.EditForm);
			this.FormPanel.Controls.Add(this.AddForm);
			this.FormPanel.Controls.Add(this.FormList);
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
			this.FormPanel.Size = new System.Drawing.Size(522, 413);
			this.FormPanel.TabIndex = 15;
			// 
			// DelForm
			// 
			this.DelForm.Enabled = false;
			this.DelForm.Location = new System.Drawing.Point(430, 213);
			this.DelForm.Name = "DelForm";
			this.DelForm.Size = new System.Drawing.Size(75, 27);
			this.DelForm.TabIndex = 28;
			this.DelForm.Text = "삭제";
			this.DelForm.UseVisualStyleBackColor = true;
			this.DelForm.Click += new System.EventHandler(this.DelForm_Click);
			// 
			// EditForm
			// 
			this.EditForm.Enabled = false;
			this.EditForm.Location = new System.Drawing.Point(430, 183);
			this.EditForm.Name = "EditForm";
			this.EditForm.Size = new System.Drawing.Size(75, 27);
			this.EditForm.TabIndex = 29;
			this.EditForm.Text = "수정";
			this.EditForm.UseVisualStyleBackColor = true;
			this.EditForm.Click += new System.EventHandler(this.EditForm_Click);
			// 
			// AddForm
			// 
			this.AddForm.Location = new System.Drawing.Point(430, 153);
			this.AddForm.Name = "AddForm";
			this.AddForm.Size = new System.Drawing.Size(75, 27);
			this.AddForm.TabIndex = 27;
			this.AddForm.Text = "추가";
			this.AddForm.UseVisualStyleBackColor = true;
			this.AddForm.Click += new System.EventHandler(this.AddForm_Click);
			// 
			// FormList
			// 
			this.FormList.DItems = null;
			this.FormList.FormattingEnabled = true;
			this.FormList.ItemHeight = 12;
			this.FormList.Location = new System.Drawing.Point(20, 153);
			this.FormList.Name = "FormList";
			this.FormList.Size = new System.Drawing.Size(405, 88);
			this.FormList.TabIndex = 2;
			this.FormList.SelectedIndexChanged += new System.EventHandler(this.FormList_SelectedIndexChanged);
			// 
			// printDialog1
			// 
			this.printDialog1.UseEXDialog = true;
			// 
			// c1PrintPreviewDialog1
			// 
			this.c1PrintPreviewDialog1.ClientSize = new System.Drawing.Size(716, 543);
			this.c1PrintPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("c1PrintPreviewDialog1.Icon")));
			this.c1PrintPreviewDialog1.Name = "C1PrintPreviewDialog";
			this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewOutlineView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewOutlineView.LineColor = System.Drawing.Color.Empty;
			this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewOutlineView.Location = new System.Drawing.Point(0, 0);
			this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewOutlineView.Name = "OutlineView";
			this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewOutlineView.Size = new System.Drawing.Size(162, 527);
			this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewOutlineView.TabIndex = 0;
			this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewPane.IntegrateExternalTools = true;
			this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewPane.TabIndex = 0;
			this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewTextSearchPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewTextSearchPanel.Location = new System.Drawing.Point(516, 0);
			this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewTextSearchPanel.MinimumSize = new System.Drawing.Size(200, 240);
			this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewTextSearchPanel.Name = "PreviewTextSearchPanel";
			this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewTextSearchPanel.Size = new System.Drawing.Size(200, 496);
			this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewTextSearchPanel.TabIndex = 0;
			this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewTextSearchPanel.Visible = false;
			this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewThumbnailView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewThumbnailView.Location = new System.Drawing.Point(0, 0);
			this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewThumbnailView.Name = "ThumbnailView";
			this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewThumbnailView.Size = new System.Drawing.Size(165, 464);
			this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewThumbnailView.TabIndex = 0;
			this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewThumbnailView.UseImageAsThumbnail = false;
			this.c1PrintPreviewDialog1.PrintPreviewControl.Text = "c1PrintPreviewControl1";
			this.c1PrintPreviewDialog1.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Auto;
			this.c1PrintPreviewDialog1.Text = "c1PrintPreviewDialog1";
			// 
			// c1Report1
			// 
			this.c1Report1.ReportDefinition = resources.GetString("c1Report1.ReportDefinition");
			this.c1Report1.ReportName = "c1Report1";
			// 
			// progressBar1
			// 
			this.progressBar1.Enabled = false;
			this.progressBar1.Location = new System.Drawing.Point(10, 12);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(252, 27);
			this.progressBar1.TabIndex = 13;
			// 
			// TabOrderQxpressPrintForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Cancel;
			this.ClientSize = new System.Drawing.Size(677, 413);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.FormPanel);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.button2);
			this.Font = new System.Drawing.Font("돋움", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TabOrderQxpressPrintForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "주문서 출력";
			this.Load += new System.EventHandler(this.TabOrderQxpressPrintForm_Load);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.FormPanel.ResumeLayout(false);
			this.FormPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.c1PrintPreviewDialog1.PrintPreviewControl.PreviewPane)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.c1PrintPreviewDialog1.PrintPreviewControl)).EndInit();
			this.c1PrintPreviewDialog1.PrintPreviewControl.ResumeLayout(false);
			this.c1PrintPreviewDialog1.PrintPreviewControl.PerformLayout();
			this.c1PrintPreviewDialog1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.c1Report1)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.Button Print;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.CheckBox gchk;
		private System.Windows.Forms.CheckBox gchk2;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.RadioButton RDSel2;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.RadioButton RDSel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel FormPanel;
		private BeatListBox FormList;
		private System.Windows.Forms.Button Preview;
		private System.Windows.Forms.PrintDialog printDialog1;
		private System.Windows.Forms.Button DelForm;
		private System.Windows.Forms.Button EditForm;
		private System.Windows.Forms.Button AddForm;
		private C1.Win.C1Preview.C1PrintPreviewDialog c1PrintPreviewDialog1;
		private C1.C1Report.C1Report c1Report1;
		private System.Windows.Forms.ProgressBar progressBar1;
	}
}
