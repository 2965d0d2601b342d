using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;


using C1.C1Zip;
using C1.Win.C1Input;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using CommonLib;

using CommonData;

namespace EMP
{
	/// <summary>
	/// DBExportFILEAuto에 대한 요약 설명입니다.
	/// </summary>
	public class DBExportFILEAuto : System.Windows.Forms.Form
	{
		private CommonLib.BeatMysql _m;
		/// <summary>
		/// Creates the connection on first use. If construction throws, the getter returns null and
		/// tries again on the next access.
		/// </summary>
		private CommonLib.BeatMysql m
		{
			get
			{
				try
				{
					if (_m == null)
					{
						_m = new BeatMysql(AppData.User.UserConn, new CommonLib.BeatMysql.MysqlErrorAlert(AppData.ShowServerError));
					}
					return _m;	
				}
				catch
				{
				}
				return null;
			}
		}
		
		private string[] TableList;
		private string Folder;
		private string Folder2;
		private string ZipFileName;

		private string SavedFolder;
		private string SaveFilePath;
		
		private System.ComponentModel.BackgroundWorker bg1;
		
		#region Windows 폼 디자이너 생성 코드
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public DBExportFILEAuto()
		{
			//
			// Windows 폼 디자이너 지원에 필요합니다.
			//
			InitializeComponent();

		}
		#endregion


										
		/// <summary>
		/// Cancels the worker and closes the form. Callers in DoWork must still set e.Cancel and
		/// return themselves.
		/// </summary>
		private void Error(string msg)
		{
			if (this.InvokeRequired)
			{
				this.Invoke((MethodInvoker)delegate { Error(msg); });
				return;
			}
			System.Windows.Forms.MessageBox.Show(string.Format("DB 자동 백업중 오류가 발생하였습니다.\r\n\r\n오류 메세지 : {0}\r\n\r\n추후 EMP 재실행시에 DB 백업하기로 수동실행해보시기 바랍니다.", msg));
			this.bg1.CancelAsync();
			this.Close();
		}

		/// <summary>
		/// The table list is read here, before the worker starts. An empty list or a failed read
		/// closes the form without starting the backup.
		/// </summary>
		private void TabProdDeleteFrom_Shown(object sender, System.EventArgs e)
		{
			log.Text = "백업 목록 구성중...";
			try
			{
				DBProcess.GetDBTableList(this.m, ref TableList);
				log.Text = string.Format("{0}개 테이블 발견됨.. 백업 준비중..", TableList.Length);
			}
			catch (Exception err)
			{
				Error(err.Message);
				return;
			}

			if (TableList.Length == 0)
			{
				Error("백업할 데이터가 없거나, DB서버 접속이 불안정 합니다.");
				return;
			}

			// Progress is reported as a table count, not a percentage. With 40 tables the maximum
			// is 50 and the last report is 40, so the bar only fills when the worker completes.
			progressBar1.Maximum = this.TableList.Length + 10;
			this.bg1.RunWorkerAsync();
		}

		private void bg1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			try
			{
				// An empty setting falls back to Documents\{PartnerKey}\DBAutoBackup.
				SavedFolder = AppData.ConfigRow.DBBakFilePath.Replace("/", "\\");
				if (string.IsNullOrEmpty(SavedFolder))
				{
					SavedFolder = string.Format("{0}\\{1}\\DBAutoBackup", Environment.GetFolderPath(Environment.SpecialFolder.Personal), Program.a.ss);
				}
				// The name is the partner key plus a timestamp to the minute. "hh" is a 12-hour
				// clock, so runs twelve hours apart on the same day produce the same name.
				SaveFilePath = string.Format("{0}\\{2}_{1}.pmd", SavedFolder, DateTime.Now.ToString("yyyy-MM-dd-hh-mm"), Program.a.ss);

                // Creation failures are ignored here. A missing folder surfaces later through the
                // encryption step or the existence check.
                try
                {
                    if (!Directory.Exists(SavedFolder))
                    {
                        Directory.CreateDirectory(SavedFolder);
                    }
                }
                catch
                {
                }
                
				Folder = AppUtils.GetRandomTempPath();
				Folder2 = AppUtils.GetRandomTempPath();
				// Folder must end with a separator for ver.dat to land inside it and be packaged
				// with the table files.
				using (StreamWriter sw = File.CreateText(Folder + "ver.dat"))
				{
					sw.WriteLine(AppData.DB_SKIMA_VERSION);
				}
					 

				int z = 0;
				foreach (string tableName in this.TableList)
				{
					z++;
					this.bg1.ReportProgress(z, string.Format("{0} 데이터를 가져오고 있습니다...", tableName));
					string outFile = DBProcess.MakeDBTableFile(this.m, tableName, Folder, AppData.ConfigRow.UseDBBakOrderCnt ? AppData.ConfigRow.DBBakOrderCnt : 100000, AppData.ConfigRow.UseDBBakCSCnt ? AppData.ConfigRow.DBBakCSCnt : 2000000, 0);


					this.bg1.ReportProgress(z, string.Format("{0} 데이터 정상 백업 여부를 확인하고 있습니다...", tableName));
					// The file's existence is the only per-table success check.
					if (!File.Exists(outFile))
					{
						this.Error(string.Format("{0} 데이터 백업 오류", tableName));
						e.Cancel = true;
						return;
					}
				}

				bg1.ReportProgress(z, string.Format("데이터 패키지중...", new object[] { }));
                try
                {
                    // The package is zipped into a temp file first. Only the encrypted copy is
                    // written to SaveFilePath.
                    this.ZipFileName = AppUtils.GetTempFileName("zip");
                    using (C1ZipFile NewZip = new C1ZipFile(this.ZipFileName, true))
                    {
                        NewZip.Entries.AddFolder(Folder, "*", true);
                    }
                }
                catch (Exception ex)
                {
                    this.Error(ex.Message);
                    e.Cancel = true;
                    return;
                }

				if (!File.Exists(this.ZipFileName))
				{
					this.Error(string.Format("데이터 패키지 파일 생성 오류", new object[] { }));
					e.Cancel = true;
					return;
				}

				bg1.ReportProgress(z, string.Format("데이터 패키지 완료중...", new object[] { }));

				File.Delete(this.SaveFilePath);

				CommonData.FileEnc.Encrypt(this.ZipFileName, this.SaveFilePath, AppData.ConfigRow.DBBakPass);
				
                // If Encrypt throws, control jumps to the outer catch and this cleanup is skipped.
                // Cleanup failures are ignored.
                try
                {
                    File.Delete(this.ZipFileName);
                    foreach (string f in Directory.GetFiles(this.Folder))
                    {
                        File.Delete(f);
                    }
                    // Directory.Delete is not recursive, so it throws, silently, if subfolders
                    // remain.
                    Directory.Delete(this.Folder);
                    
                    foreach (string f in Directory.GetFiles(this.Folder2))
                    {
                        File.Delete(f);
                    }
                    Directory.Delete(this.Folder2);
                }
                catch (Exception)
                {
                }
                
				if (!File.Exists(this.SaveFilePath))
				{
					this.Error(string.Format("패키지 파일 암호화중 오류가 발생했습니다.", new object[] { }));
					e.Cancel = true;
				}
			}
			catch (Exception err)
			{
				this.Error(err.Message);
				e.Cancel = true;
			}

		}

		private void bg1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			// A value of 0 leaves the bar unchanged and only updates the text.
			if (e.ProgressPercentage > 0)
				progressBar1.Value = e.ProgressPercentage;
			log.Text = e.UserState.ToString();
		}

		private void bg1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// This also runs after a cancel, so the form closes on success or failure.
			progressBar1.Value = progressBar1.Maximum;
			this.Close();
		}

		private C1.Win.C1InputPanel.C1InputPanel c1InputPanel1;
		private C1.Win.C1InputPanel.InputLabel inputLabel1;
		private C1.Win.C1InputPanel.InputProgressBar progressBar1;
		private C1.Win.C1InputPanel.InputLabel log;
		
		/// <summary>
		/// 사용중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// This runs whether or not disposing is true.
			if (m != null)
				m.Dispose();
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
			this.bg1 = new System.ComponentModel.BackgroundWorker();
			this.c1InputPanel1 = new C1.Win.C1InputPanel.C1InputPanel();
			this.inputLabel1 = new C1.Win.C1InputPanel.InputLabel();
			this.log = new C1.Win.C1InputPanel.InputLabel();
			this.progressBar1 = new C1.Win.C1InputPanel.InputProgressBar();
			((System.ComponentModel.ISupportInitialize)(this.c1InputPanel1)).BeginInit();
			this.SuspendLayout();
			// 
			// bg1
			// 
			this.bg1.WorkerReportsProgress = true;
			this.bg1.WorkerSupportsCancellation = true;
			this.bg1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bg1_DoWork);
			this.bg1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bg1_ProgressChanged);
			this.bg1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bg1_RunWorkerCompleted);
			// 
			// c1InputPanel1
			// 
			this.c1InputPanel1.BorderColor = System.Drawing.Color.Black;
			this.c1InputPanel1.BorderThickness = 1;
			this.c1InputPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.c1InputPanel1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.c1InputPanel1.Items.Add(this.inputLabel1);
			this.c1InputPanel1.Items.Add(this.log);
			this.c1InputPanel1.Items.Add(this.progressBar1);
			this.c1InputPanel1.Location = new System.Drawing.Point(1, 1);
			this.c1InputPanel1.Name = "c1InputPanel1";
			this.c1InputPanel1.Padding = new System.Windows.Forms.Padding(8);
			this.c1InputPanel1.Size = new System.Drawing.Size(607, 65);
			this.c1InputPanel1.TabIndex = 3;
			// 
			// inputLabel1
			// 
			this.inputLabel1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.inputLabel1.Name = "inputLabel1";
			this.inputLabel1.Text = "DB 자동 백업 : ";
			// 
			// log
			// 
			this.log.Break = C1.Win.C1InputPanel.BreakType.Row;
			this.log.Name = "log";
			this.log.Text = "진행중...";
			// 
			// progressBar1
			// 
			this.progressBar1.ElementHeight = 25;
			this.progressBar1.Height = 30;
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Step = 1;
			this.progressBar1.Width = 574;
			// 
			// DBExportFILEAuto
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(609, 67);
			this.Controls.Add(this.c1InputPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "DBExportFILEAuto";
			this.Padding = new System.Windows.Forms.Padding(1);
			this.Text = "DB 자동 백업";
			this.Shown += new System.EventHandler(this.TabProdDeleteFrom_Shown);
			((System.ComponentModel.ISupportInitialize)(this.c1InputPanel1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
