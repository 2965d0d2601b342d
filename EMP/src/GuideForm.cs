/*
 * Downloads a PDF guide from a fixed path under Program.a.buHome to a file the user picks, then
 * offers to open that file or its folder. Download_Click asks for the path, locks the controls
 * through ReadyStart and starts an asynchronous WebClient download. Progress events drive the bar,
 * and the completion handler either restores the controls on error or shows the open buttons
 * through CompleteDownload. SaveFileName is the shared state: it is set to a default, replaced by
 * the chosen path, and read by both open handlers.
 */
using System;
using System.Drawing;
using System.Net;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
 

namespace EMP
{
	/// <summary>
	/// GuideForm에 대한 요약 설명입니다.
	/// </summary>
	public class GuideForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel1;

		private System.Windows.Forms.Button OpenFile;
		private System.Windows.Forms.Button OpenFolder;


		/// <summary>
		/// OpenFolder_Click and OpenFile_Click read this path, and their buttons are shown only by
		/// CompleteDownload, so they act on a finished download.
		/// </summary>
		public string SaveFileName { get; set; }
	 
		#region Windows 폼 디자이너 생성 코드
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.Button Download;
		private System.Windows.Forms.LinkLabel linkLabel1;
		 
		
	 

		public GuideForm()
		{
			//
			// Windows 폼 디자이너 지원에 필요합니다.
			//
			InitializeComponent();

		}
		#endregion
		 
		private void Cancel_Click(object sender, System.EventArgs e)
		{
			// The designer also gives this button DialogResult.Cancel, so a modal caller sees
			// Cancel as the result.
			this.Close();
		}

		private void Download_Click(object sender, System.EventArgs e)
		{
			string ext = "pdf";

			// Default name offered in the save dialog.
			this.SaveFileName = string.Format("fenralix_emp_guide.{0}", ext); 

			// 저장
			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				dlg.ShowHelp = false;
				dlg.AddExtension = true;
				// With ext "pdf" this gives "*.pdf|*.pdf".
				dlg.Filter = String.Format("*.{0}|*.{0}", ext);
				// If assigning the current name to the dialog throws, the fixed default name is
				// used instead.
				try
				{
					dlg.FileName = this.SaveFileName;
				}
				catch (System.Exception)
				{
					dlg.FileName = String.Format("fenralix_emp_guide.{0}", ext);
				}
				// Returning here leaves the controls as they were, because ReadyStart has not run
				// yet.
				if (dlg.ShowDialog(this) != DialogResult.OK)
					return;
				this.SaveFileName = dlg.FileName;
			}
			this.ReadyStart();

			// The handlers are attached before DownloadFileAsync so no progress or completion
			// event is missed.
			WebClient wc = new WebClient();
			wc.DownloadFileCompleted += new AsyncCompletedEventHandler(wc_DownloadFileCompleted);
			wc.DownloadProgressChanged += new DownloadProgressChangedEventHandler(wc_DownloadProgressChanged);

			try
			{
				// The guide URL is the partner home address plus a fixed path. The file is written
				// to the path the user chose.
				wc.DownloadFileAsync(new Uri(Program.a.buHome + "/guide/fenralix_emp_guide.pdf"), this.SaveFileName);
				
			}
			catch (System.Exception ee)
			{
				// Only failures while starting the download reach this catch. Transfer errors
				// arrive later through wc_DownloadFileCompleted.
				MessageBox.Show(ee.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void ReadyStart()
		{
			Download.Enabled = false;
			OpenFolder.Visible = false;
			OpenFile.Visible = false;
			// Close stays disabled during the transfer, so the form cannot be closed through this
			// button mid-download.
			Cancel.Enabled = false;
			progressBar1.Value = 0;
			progressBar1.Visible = true;
		}

		private void wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
		{
			// ProgressPercentage runs 0–100, matching the bar's default range.
			progressBar1.Value = e.ProgressPercentage;
		}

		private void wc_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				MessageBox.Show(e.Error.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// On error this returns before CompleteDownload, after restoring the controls so
				// the user can retry or close.
				progressBar1.Visible = false;
				Download.Enabled = true;
				Cancel.Enabled = true;
				return;
			}
			this.CompleteDownload();
		}
		private void CompleteDownload()
		{
			progressBar1.Value = 100;
			progressBar1.Visible = false;
			// Download stays disabled, so each window downloads only once.
			Download.Enabled = false;
			Cancel.Enabled = true;
			OpenFolder.Visible = true;
			OpenFile.Visible = true;
		}

		private void OpenFolder_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The folder is the parent of the saved file, so "C:\Docs\guide.pdf" gives
				// "C:\Docs".
				string folder = System.IO.Directory.GetParent(this.SaveFileName).FullName;
				// Explorer is started from the WINDIR folder. Any failure, such as a missing
				// variable, is ignored by the empty catch.
				string systemPath = System.Environment.GetEnvironmentVariable("WINDIR");
				System.Diagnostics.Process pr = new Process();
				pr.StartInfo.FileName = systemPath + @"\explorer.exe";
				// The path is quoted so folders with spaces open correctly.
				pr.StartInfo.Arguments = "\"" + folder + "\"";
				pr.Start();
			}
			catch (System.Exception)
			{
			}
		}

		private void OpenFile_Click(object sender, System.EventArgs e)
		{
			try
			{
				System.Diagnostics.Process pr = new Process();
				// Shell execution opens the PDF with its associated viewer. Failures, such as no
				// viewer being installed, are ignored.
				pr.StartInfo.UseShellExecute = true;
				pr.StartInfo.FileName = this.SaveFileName;
				pr.Start();
			}
			catch (System.Exception)
			{
			}
		}

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens the viewer download page with the system's default handler for web addresses.
			System.Diagnostics.Process.Start("http://get.adobe.com/kr/reader/");
		}
	
		/// <summary>
		/// 사용중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer components are released here. The form holds no other disposable
			// fields of its own.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GuideForm));
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.OpenFile = new System.Windows.Forms.Button();
			this.OpenFolder = new System.Windows.Forms.Button();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.Cancel = new System.Windows.Forms.Button();
			this.Download = new System.Windows.Forms.Button();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(12, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(484, 24);
			this.label1.TabIndex = 1;
			this.label1.Text = "이용가이드는 PDF 문서로 제공됩니다. \r\n다운로드 하신 후, 고객님 PC에 설치된 PDF 뷰어를 통해 열람 하실 수 있습니다.";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.OpenFile);
			this.panel1.Controls.Add(this.OpenFolder);
			this.panel1.Controls.Add(this.progressBar1);
			this.panel1.Controls.Add(this.Cancel);
			this.panel1.Controls.Add(this.Download);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 52);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(528, 53);
			this.panel1.TabIndex = 14;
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
			this.Cancel.Location = new System.Drawing.Point(437, 12);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(75, 27);
			this.Cancel.TabIndex = 3;
			this.Cancel.Text = "닫기 (&X)";
			this.Cancel.UseVisualStyleBackColor = true;
			this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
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
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Location = new System.Drawing.Point(405, 9);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(107, 12);
			this.linkLabel1.TabIndex = 15;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "PDF뷰어가 없어요!";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// GuideForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(528, 105);
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label1);
			this.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GuideForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "이용가이드 다운로드";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
