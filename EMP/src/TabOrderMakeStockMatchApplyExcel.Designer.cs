using CommonData;
using CommonLib;
using C1.Win.C1FlexGrid;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace EMP
{
	public partial class TabOrderMakeStockMatchApplyExcel
	{
		private PictureBox pictureBox1;
		private Panel FormPanel;
		private Label label1;
		public RadioButton RDSel1;
		public RadioButton RDSel2;
		private Panel panel1;
		private Button OpenFile;
		private Button OpenFolder;
		private ProgressBar progressBar1;
		private Button Cancel;
		private Button Download;
		private DataSet data;
		private BackgroundWorker bg1;
		private C1.Win.C1SuperTooltip.C1SuperTooltip c1SuperTooltip1;

		private DownType DownloadType = DownType.실패;
		public string sheetNm = "매칭규칙 적용 {0}리스트";

		public TabOrderMakeStockMatchApplyExcel(DataSet ds)
		{
			data = ds;
			InitializeComponent();

			progressBar1.Visible = false;
		}

		private void Download_Click(object sender, EventArgs e)
		{
			string ext = "";
			string sheetname = "";

			DownloadType = RDSel1.Checked ? DownType.성공 : DownType.실패;
			ext = "xls";

			sheetname = string.Format(sheetNm,DownloadType);

			SaveFilePath = string.Format("{0}_{3}_{1}.{2}", DateTime.Now.ToString("yyyy-MM-dd"), sheetname, ext, Program.a.ss);
			SaveFilePath = SaveFilePath.Replace(' ', '_');
			SaveFilePath = SaveFilePath.Replace('/', '_');

			ext = ext != "" ? ext : "xls";

			using (SaveFileDialog sfd = new SaveFileDialog())
			{
				sfd.ShowHelp = false;
				sfd.AddExtension = true;
				sfd.Filter = string.Format("*.{0}|*.{0}", ext);
				try
				{
					sfd.FileName =  SaveFilePath;
				}
				catch (Exception)
				{
					sfd.FileName = string.Format("{0}_EMP({2}).{1}", DateTime.Now.ToString("yyyy-MM-dd"), ext, sheetNm);
				}

				if(sfd.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				else
				{
					SaveFilePath = sfd.FileName;	
				}
			}

			ReadyStart();
			bg1.RunWorkerAsync(new object[] { sheetname });
		}

		private void bg1_DoWork(object sender, DoWorkEventArgs e)
		{
			string headerHtml = "";
			
			DataTable tb = new DataTable();
			C1.Win.C1FlexGrid.C1FlexGrid grid = new C1.Win.C1FlexGrid.C1FlexGrid();

			grid.Cols.Count = 0;
			grid.Cols.Fixed = 0;

			grid.Rows.Count = 1;
			grid.Rows.Fixed = 1;

			DataTable excel_tb = new DataTable();

			getFildName().ToList().ForEach( o => {
				excel_tb.Columns.Add(o.Key);
			});

			foreach (DataRow rs in data.Tables["order"].Rows) {
				if((DownloadType == DownType.성공 && rs.RowError == "성공") || (DownloadType == DownType.실패 && rs.RowError != "성공")) {
					DataRow add = excel_tb.NewRow();

					add["result"] = rs.RowError;
					add["__pk"] = rs["__pk"];
					add["site_code"] = AppData.GetSiteName(rs["site_code"].ToString());
					add["site_id"] = rs["site_id"];
					add["wdate"] = rs["wdate"];
					add["state"] = rs["state"];
					add["ocode"] = rs["ocode"];
					add["pcode"] = rs["pcode"];
					add["master_code"] = rs["master_code"];
					add["pname"] = rs["pname"];
					add["popt"] = rs["popt"];
					add["popt_plus"] = rs["popt_plus"];
					add["oname"] = rs["oname"];
					add["otel"] = rs["otel"];
					add["ohtel"] = rs["ohtel"];
					add["gname"] = rs["gname"];
					add["gtel"] = rs["gtel"];
					add["ghtel"] = rs["ghtel"];
					add["gzip"] = rs["gzip"];
					add["msg"] = rs["msg"];
					add["gaddress"] = rs["gaddress"];
					add["price1"] = rs["price1"];
					add["wprice2"] = rs["wprice2"];
					add["count"] = rs["count"];
					add["deliv_method"] = rs["deliv_method"];
					add["deliv_price"] = rs["deliv_price"];
					add["sender"] = rs["sender"];
					add["sendno"] = rs["sendno"];

					excel_tb.Rows.Add(add);
				}
			}

			bg1.ReportProgress(30);

			excel_tb.AcceptChanges();
			tb = excel_tb.Copy();
			excel_tb.Dispose();
			
			bg1.ReportProgress(50);

			foreach (DataColumn col in tb.Columns) {

				var caption = getFildName()[col.ColumnName];

				grid.Cols.Count++;
				var idx = grid.Cols.Count - 1;
				Column c = grid.Cols[idx];

				c.Name = col.ColumnName;
				c.Caption = caption;
				c.DataType = col.DataType;
				c.Visible = true;
				c.Width = 100;
				grid.SetData(0, idx, caption);

				headerHtml += string.Format("<td>{0}</td>", caption);
            }

			grid.Refresh();

			bg1.ReportProgress(70);

			var html = new StringBuilder();
            html.Append("<html> <head> <meta http-equiv=Content-Type content='text/html; charset=utf-8'> <meta http-equiv=Cache-Control content=No-Cache><meta http-equiv=Pragma	content=No-Cache></head> <body><table border=1><tbody align=center>");
            html.AppendFormat("<tr bgcolor='#C7C7C7'>{0}</tr>", headerHtml);

            foreach (DataRow row in tb.Rows)
            {
                if (bg1.CancellationPending)
                {
                    e.Cancel = true;
                    throw new Exception("작업이 사용자 취소로 인해 중단되었습니다.");
                }

                grid.Rows.Count++;
                var idx = grid.Rows.Count - 1;
                grid.Rows[idx].HeightDisplay = 20;
                grid.Cols.Cast<Column>().ToList().ForEach(o =>
                {
                    grid.SetData(idx, o.Index, row[o.Name]);
                });

                if (headerHtml.ToString() != "")
                {
                    StringBuilder grid_html = new StringBuilder();
                    grid_html.Append("<tr>");
                    grid.Cols.Cast<Column>().ToList().ForEach(
                        o => {
                            grid_html.AppendFormat("<td style='mso-number-format:\\@'>{0}</td>", row[o.Name]);
                        }
                    );
                    grid_html.Append("</tr>");
                    html.Append(grid_html);
                }
            }

            html.Append("</table></html>");

            string tempFileName = AppUtils.GetTempFileName("xls");
            File.WriteAllText(tempFileName, html.ToString());

            File.Delete(SaveFilePath);
            File.Copy(tempFileName, SaveFilePath);
            File.Delete(tempFileName);

            bg1.ReportProgress(90);
        }

		private void CompleteDownload()
		{
			progressBar1.Value = 100;
			progressBar1.Visible = false;

			FormPanel.Enabled = true;
			Download.Enabled = true;
			Cancel.Enabled = true;

			OpenFolder.Visible = true;
			OpenFile.Visible = true;
		}

		private void ReadyStart()
		{
			FormPanel.Enabled = false;
			Download.Enabled = false;
			OpenFolder.Visible = false;
			OpenFile.Visible = false;
			Cancel.Enabled = false;
			progressBar1.Value = 0;
			progressBar1.Visible = true;
		}

		private void OpenFolder_Click(object sender, EventArgs e)
		{
			try
			{
				string saveDirectoryPath = Directory.GetParent(SaveFilePath).FullName;
				string windir = System.Environment.GetEnvironmentVariable("WINDIR");
				System.Diagnostics.Process prc = new System.Diagnostics.Process();
				prc.StartInfo.FileName = windir + @"\explorer.exe";
				prc.StartInfo.Arguments = saveDirectoryPath;
				prc.Start();
			}
			catch (Exception) { }
		}

		private void OpenFile_Click(object sender, EventArgs e)
		{
			try
			{
				System.Diagnostics.Process prc = new System.Diagnostics.Process();
				prc.StartInfo.UseShellExecute = true;
				prc.StartInfo.FileName = SaveFilePath;
				prc.Start();
			}
			catch (Exception) { }
		}

		private void bg1_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			progressBar1.Value = e.ProgressPercentage;
		}

		private void bg1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				MessageBox.Show(e.Error.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
				progressBar1.Visible = false;
				FormPanel.Enabled = true;
				Download.Enabled = true;
				Cancel.Enabled = true;
				return;
			}

			CompleteDownload();
		}

		private void TabOSExcelForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (bg1.IsBusy)
			{
				if (AppData.DoConfirm("EXCEL 다운로드 작업중 입니다.\r\n지금 강제로 중단하면 작업중인 내용이 손실 될 수 있습니다.\r\n\r\n중단 하시겠습니까?"))
				{
					bg1.CancelAsync();
					return;
				}
				else
				{
					e.Cancel = true;
					return;
				}
			}
		}

		private Dictionary<string, string> getFildName()
        {
			return new Dictionary<string, string>{
				{ "result", "결과메세지"}, 
				{ "__pk", "DB번호"}, 
				{ "site_code", "사이트"}, 
				{ "site_id", "사이트ID"}, 
				{ "wdate", "수집일"}, 
				{ "state", "주문상태"}, 
				{ "ocode", "주문번호"}, 
				{ "pcode", "상품코드"}, 
				{ "master_code", "판매자상품코드"}, 
				{ "pname", "상품명"}, 
				{ "popt", "옵션"}, 
				{ "popt_plus", "추가구매옵션"}, 
				{ "oname", "주문자명"}, 
				{ "otel", "주문자전화번호"}, 
				{ "ohtel", "주문자핸드폰"}, 
				{ "gname", "수령자명"}, 
				{ "gtel", "수령자전화번호"}, 
				{ "ghtel", "수령자핸드폰"}, 
				{ "gzip", "우편번호"}, 
				{ "msg", "배송메세지"}, 
				{ "gaddress", "주소"}, 
				{ "price1", "판매가"}, 
				{ "wprice2", "공급가"}, 
				{ "count", "수량"}, 
				{ "deliv_method", "배송타입"}, 
				{ "deliv_price", "배송비"}, 
				{ "sender", "택배사"}, 
				{ "sendno", "송장번호"}, 
			};
		}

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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabOrderMakeStockMatchApplyExcel));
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
			this.RDSel1.Size = new System.Drawing.Size(151, 16);
			this.RDSel1.TabIndex = 0;
			this.RDSel1.TabStop = true;
			this.RDSel1.Text = "성공한 자료 ({0}건) (&1)";
			this.RDSel1.UseVisualStyleBackColor = true;
			// 
			// RDSel2
			// 
			this.RDSel2.AutoSize = true;
			this.RDSel2.Location = new System.Drawing.Point(36, 78);
			this.RDSel2.Name = "RDSel2";
			this.RDSel2.Size = new System.Drawing.Size(151, 16);
			this.RDSel2.TabIndex = 1;
			this.RDSel2.TabStop = true;
			this.RDSel2.Text = "실패한 자료 ({0}건) (&2)";
			this.RDSel2.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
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
			this.bg1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bg1_ProgressChanged);
			this.bg1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bg1_RunWorkerCompleted);
			// 
			// c1SuperTooltip1
			// 
			this.c1SuperTooltip1.Font = new System.Drawing.Font("Tahoma", 8F);
			// 
			// TabOrderMakeStockMatchApplyExcel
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
			this.Name = "TabOrderMakeStockMatchApplyExcel";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "EXCEL다운로드(규칙적용결과)";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.FormPanel.ResumeLayout(false);
			this.FormPanel.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
    }
}
