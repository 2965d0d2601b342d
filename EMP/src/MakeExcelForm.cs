using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using CommonData;
using System.Diagnostics;
#if EMP
using EMP.Ext;

#endif
namespace EMP
{
    public class MakeExcelForm : Form
    {
        private IContainer components;
        public BackgroundWorker bg1;
        private Panel FormPanel;
        private Label label1;
        private Panel panel1;
        private Button EmailBT;
        private Button OpenFile;
        private Button OpenFolder;
        private ProgressBar progressBar1;
        private Button Cancel;
        private Button Download;
        public RadioButton RDSel2;
        public RadioButton RDSel1;

        public string SaveFileName { get; set; }
        public string sheetName { get; set; }
        public string sql { get; set; }
        public C1FlexGrid grid { get; set; }

        public FileFlags fileFlags = FileFlags.DisplayStyle | FileFlags.IncludeFixedCells | FileFlags.SaveTextAsNumber;
        public MakeExcelForm()
        {
            InitializeComponent();
            sheetName = "엑셀";
            progressBar1.Visible = false;
        }

        public MakeExcelForm(TabStatsOrderGrid t)
        {
            InitializeComponent();
            sheetName = "엑셀";
            progressBar1.Visible = false;
            sql = t.GetStatsSQLQuery("all");
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Download_Click(object sender, EventArgs e)
        {
            string ext = "xls";
            SaveFileName = string.Format("{0}_{3}_{1}.{2}", DateTime.Now.ToString("yyyy-MM-dd"), sheetName, ext, Program.a.ss); ;
            if (RDSel2.Checked)
            {
                SaveFileName = SaveFileName.Replace("고객별통계", "고객별통계_전체");
            }
            using (SaveFileDialog O = new SaveFileDialog())
            {
                O.ShowHelp = false;
                O.AddExtension = true;
                O.Filter = string.Format("*.{0}|*.{0}", ext);
                try
                {
                    O.FileName = SaveFileName;
                }
                catch (Exception)
                {
                    O.FileName = string.Format("{0}2_{3}_{1}.{2}", DateTime.Now.ToString("yyyy-MM-dd"), sheetName, ext, Program.a.ss);
                }
                if (O.ShowDialog(this) != DialogResult.OK) return;
                SaveFileName = O.FileName;

            }
            ReadyStart();
            bg1.RunWorkerAsync(new object[] { sheetName });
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
            EmailBT.Visible = false;
        }

        private void CompleteDownload(bool success)
        {
            progressBar1.Value = 100;
            progressBar1.Visible = false;
            FormPanel.Enabled = true;
            Download.Enabled = !success;
            Cancel.Enabled = true;
            OpenFolder.Visible = success;
            OpenFile.Visible = success;
            EmailBT.Visible = success;
        }

        public virtual void bg1_DoWork(object sender, DoWorkEventArgs e)
        {
            string sheetName = (string)((object[])e.Argument)[0];
            bg1.ReportProgress(10);
            string tempFile = AppUtils.GetTempFileName("xls");
            bg1.ReportProgress(30);
            if (RDSel2.Checked)
            {
                using (CommonLib.BeatMysql ms = new CommonLib.BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
                { 
                    var ds = ms.GetDataSet(sql, AppData.TB_Order);
                    ds.AcceptChanges();
                    DataTable dt = ds.Tables[0];
                    bg1.ReportProgress(50);
                    C1FlexGrid Statgrid = new C1FlexGrid();
                    Statgrid.ExtendLastCol = false;
                    Statgrid.AllowMerging = AllowMergingEnum.Custom;
                    Statgrid.SubtotalPosition = SubtotalPositionEnum.BelowData;
                    var cs = Statgrid.Styles[CellStyleEnum.Subtotal0];
                    cs.BackColor = Color.FromArgb(221,223,226);
                    cs.ForeColor = Color.FromArgb(0,0,0);
                    Statgrid.Cols.Count = 0;
                    Statgrid.Cols.Fixed = 0;
                    Statgrid.Rows.Count = 1;
                    Statgrid.Rows.Fixed = 1;
                    var ord = new List<string>() { "oname", "scnt", "sprice", "rcnt", "odate", "mscnt", "ohtel","blackNwhite" };
                    Statgrid.Cols.Count = ord.Count();
                    foreach (DataColumn dc in dt.Columns)
                    {
                        var colName = TableDefine.GetStatsOrderName(dc.ColumnName);
                        if (!colName.Equals(TableDefine.NoNameDefault))
                        {
                            var n = ord.IndexOf( dc.ColumnName);
                            Column col = Statgrid.Cols[n];
                            col.Name = dc.ColumnName;
                            col.Caption = colName;
                            col.DataType = dc.DataType;
                            col.Visible = true;
                            col.Width = 100;
                            Statgrid.SetData(0, n, colName);
                        }
                    }
                    foreach (DataRow row in dt.Rows)
                    {
                        if (bg1.CancellationPending)
                        {
                            e.Cancel = true;
                            throw new Exception("작업이 사용자 취소로 인해 중단되었습니다.");
                        }
                        row["blackNwhite"] = row["black"].Equals("1") ? "블랙리스트" : row["white"].Equals("1") ? "화이트리스트" : "";
                        Statgrid.Rows.Count++;
                        var n = Statgrid.Rows.Count - 1;
                        Statgrid.Rows[n].HeightDisplay = 20;
                        Statgrid.Cols.Cast<Column>().ToList()
                        .ForEach(o =>
                        {
                            var s = row[o.Name];
                            try
                            { 
                                if (o.Name == "mscnt")
                                {
                                    var t = Convert.ToString(s).Split('|');
                                    s = string.Format("{0}/{1}({2}회)", AppData.GetSiteName(t[0]), t[1], t[2]);
                                }
                                else if (o.Name == "odate")
                                {
                                    var t = Convert.ToString(s).Split('|');
                                    s = string.Format("{0} {1}/{2}({3:N0}원)", t[0], AppData.GetSiteName(t[1]), t[2], t[3]);
                                }
                            }
                            catch(Exception)
                            {
                                s = "";
                            }
                            Statgrid.SetData(n, o.Index, s);
                        });
                    }
                    Statgrid.Subtotal(AggregateEnum.Clear);
                    Statgrid.Cols.Cast<Column>().Where(o => o.DataType == typeof(Int64)
                                                || o.DataType == typeof(double)
                                                || o.DataType == typeof(decimal))
                   .ToList()
                   .ForEach(col =>
                   {
                       Statgrid.Subtotal(AggregateEnum.Sum, 0, -1, col.Index, "합계");
                   });
                    Statgrid.MergedRanges.Clear();

                    Statgrid.Rows[Statgrid.Rows.Count - 1].AllowMerging = true;
                    var rng = Statgrid.GetCellRange(Statgrid.Rows.Count - 1, 0, Statgrid.Rows.Count - 1, 0);
                    rng.Data = "합계 ";
                    rng.StyleDisplay.Clear();
                    rng.StyleDisplay.TextAlign = TextAlignEnum.RightCenter;
                    Statgrid.MergedRanges.Add(rng);
                    Statgrid.AutoSizeCols();
                    Statgrid.SaveExcel(tempFile, sheetName, FileFlags.DisplayStyle | FileFlags.IncludeFixedCells);
                }
            }
            else
            {
                SaveExcel(tempFile, sheetName, fileFlags);
            }
            bg1.ReportProgress(70);
            File.Delete(SaveFileName);
            File.Copy(tempFile, SaveFileName);
            bg1.ReportProgress(80);
            File.Delete(tempFile);
            bg1.ReportProgress(90);
        }
        void SaveExcel(string tempFile, string sheetName, FileFlags fileFlags)
        {
            InvokeExt.Invoke(this, c => grid.SaveExcel(tempFile, sheetName, FileFlags.DisplayStyle | FileFlags.IncludeFixedCells));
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
                CompleteDownload(false);
                return;
            }
            CompleteDownload(true);
        }

        private void ContactsExcelForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bg1.IsBusy)
            {
                if (AppData.DoConfirm("EXCEL 다운로드 작업중 입니다.\r\n지금 강제로 중단하면 작업중인 내용이 손실 될 수 있습니다.\r\n\r\n중단 하시겠습니까?"))
                {
                    bg1.CancelAsync();
                }
                else
                    e.Cancel = true;
                return;
            }
        }

        private void OpenFolder_Click(object sender, EventArgs e)
        {
            try
            {
                string filePath = Directory.GetParent(SaveFileName).FullName;
                string windir = Environment.GetEnvironmentVariable("WINDIR");
                Process prc = new Process();
                prc.StartInfo.FileName = windir + @"\explorer.exe";
                prc.StartInfo.Arguments = filePath;
                prc.Start();
            }
            catch (Exception)
            {
            }
        }

        private void OpenFile_Click(object sender, EventArgs e)
        {
            try
            {
                Process prc = new Process
                {
                    StartInfo =
                {
                    UseShellExecute = true,
                    FileName = SaveFileName
                }
                };
                prc.Start();
            }
            catch (Exception)
            {
            }
        }

        private void EmailBT_Click(object sender, EventArgs e)
        {
            using (var f = new SendEmailForm(null,
                string.Format("{1} 데이터 ({0})", Path.GetFileName(SaveFileName), sheetName),
                string.Format("{1} 데이터 보냅니다. - {0}", Path.GetFileName(SaveFileName), sheetName),
                SaveFileName, null))
            {
                f.ShowDialog(this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MakeExcelForm));
            this.bg1 = new BackgroundWorker();
            this.FormPanel = new Panel();
            this.RDSel2 = new RadioButton();
            this.RDSel1 = new RadioButton();
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.EmailBT = new Button();
            this.OpenFile = new Button();
            this.OpenFolder = new Button();
            this.progressBar1 = new ProgressBar();
            this.Cancel = new Button();
            this.Download = new Button();
            this.FormPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bg1
            // 
            this.bg1.WorkerReportsProgress = true;
            this.bg1.WorkerSupportsCancellation = true;
            this.bg1.DoWork += new DoWorkEventHandler(this.bg1_DoWork);
            this.bg1.ProgressChanged += new ProgressChangedEventHandler(this.bg1_ProgressChanged);
            this.bg1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bg1_RunWorkerCompleted);
            // 
            // FormPanel
            // 
            this.FormPanel.BackColor = SystemColors.Window;
            this.FormPanel.Controls.Add(this.RDSel2);
            this.FormPanel.Controls.Add(this.RDSel1);
            this.FormPanel.Controls.Add(this.label1);
            this.FormPanel.Dock = DockStyle.Fill;
            this.FormPanel.Location = new Point(0, 0);
            this.FormPanel.Name = "FormPanel";
            this.FormPanel.Size = new Size(522, 105);
            this.FormPanel.TabIndex = 21;
            // 
            // RDSel2
            // 
            this.RDSel2.AutoSize = true;
            this.RDSel2.Location = new Point(19, 84);
            this.RDSel2.Name = "RDSel2";
            this.RDSel2.Size = new Size(147, 16);
            this.RDSel2.TabIndex = 2;
            this.RDSel2.Text = "검색된 자료 전체 (0건)";
            this.RDSel2.UseVisualStyleBackColor = true;
            this.RDSel2.Visible = false;
            // 
            // RDSel1
            // 
            this.RDSel1.AutoSize = true;
            this.RDSel1.Checked = true;
            this.RDSel1.Location = new Point(19, 53);
            this.RDSel1.Name = "RDSel1";
            this.RDSel1.Size = new Size(115, 16);
            this.RDSel1.TabIndex = 1;
            this.RDSel1.TabStop = true;
            this.RDSel1.Text = "현재 페이지 다운";
            this.RDSel1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("돋움", 9F, FontStyle.Bold);
            this.label1.Location = new Point(17, 24);
            this.label1.Name = "label1";
            this.label1.Size = new Size(190, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "[다운로드] 버튼을 클릭하세요.";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.EmailBT);
            this.panel1.Controls.Add(this.OpenFile);
            this.panel1.Controls.Add(this.OpenFolder);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.Cancel);
            this.panel1.Controls.Add(this.Download);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 52);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(522, 53);
            this.panel1.TabIndex = 22;
            // 
            // EmailBT
            // 
            this.EmailBT.Font = new Font("돋움", 8F);
            this.EmailBT.Location = new Point(193, 12);
            this.EmailBT.Name = "EmailBT";
            this.EmailBT.Size = new Size(122, 27);
            this.EmailBT.TabIndex = 3;
            this.EmailBT.Text = "이메일로 보내기 (&M)";
            this.EmailBT.UseVisualStyleBackColor = true;
            this.EmailBT.Visible = false;
            this.EmailBT.Click += new EventHandler(this.EmailBT_Click);
            // 
            // OpenFile
            // 
            this.OpenFile.Font = new Font("돋움", 8F);
            this.OpenFile.Location = new Point(102, 12);
            this.OpenFile.Name = "OpenFile";
            this.OpenFile.Size = new Size(85, 27);
            this.OpenFile.TabIndex = 3;
            this.OpenFile.Text = "파일열기 (&O)";
            this.OpenFile.UseVisualStyleBackColor = true;
            this.OpenFile.Visible = false;
            this.OpenFile.Click += new EventHandler(this.OpenFile_Click);
            // 
            // OpenFolder
            // 
            this.OpenFolder.Font = new Font("돋움", 8F);
            this.OpenFolder.Location = new Point(10, 12);
            this.OpenFolder.Name = "OpenFolder";
            this.OpenFolder.Size = new Size(86, 27);
            this.OpenFolder.TabIndex = 2;
            this.OpenFolder.Text = "폴더열기 (&F)";
            this.OpenFolder.UseVisualStyleBackColor = true;
            this.OpenFolder.Visible = false;
            this.OpenFolder.Click += new EventHandler(this.OpenFolder_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Enabled = false;
            this.progressBar1.Location = new Point(10, 12);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(332, 27);
            this.progressBar1.TabIndex = 12;
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = DialogResult.Cancel;
            this.Cancel.Font = new Font("돋움", 8F);
            this.Cancel.Location = new Point(439, 12);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new Size(75, 27);
            this.Cancel.TabIndex = 1;
            this.Cancel.Text = "닫기 (&X)";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new EventHandler(this.Cancel_Click);
            // 
            // Download
            // 
            this.Download.Font = new Font("돋움", 8F, FontStyle.Bold);
            this.Download.Location = new Point(348, 12);
            this.Download.Name = "Download";
            this.Download.Size = new Size(85, 27);
            this.Download.TabIndex = 0;
            this.Download.Text = "다운로드 (&A)";
            this.Download.UseVisualStyleBackColor = true;
            this.Download.Click += new EventHandler(this.Download_Click);
            // 
            // MakeExcelForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.ClientSize = new Size(522, 105);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.FormPanel);
            this.Font = new Font("돋움", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MakeExcelForm";
            this.Text = "EXCEL다운로드";
            this.FormPanel.ResumeLayout(false);
            this.FormPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
