/*
 * Base dialog for long database jobs: Start runs the overridable DoWork on a BackgroundWorker.
 * Report turns a step count into a percentage for the bar and the log label. On completion the UI
 * thread shows the outcome and calls the overridable WorkCompleted. Failed and ResultMessage are
 * written by the worker, read on the UI thread, and reset by each Start. Closing the form while
 * busy asks for confirmation and then requests cancellation, which takes effect at the next Report
 * call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// DB 도구들(백업/복구/최적화/점검/변경)의 진행창: 안내글, 진행막대, 진행글, 실행/닫기 단추와 일꾼(bg).
    /// 상속한 창은 DoWork 에서 일하고 Report 로 진행을 알린다.
    /// </summary>
    public class DBWorkForm : Form
    {
        public BackgroundWorker bg;
        protected Label infoLabel;
        protected ProgressBar progressBar1;
        protected Label log;
        protected Panel optionPanel;
        protected Button runButton;
        protected Button closeButton;

        /// <summary>
        /// 마지막 작업의 결과 글 (오류면 오류 내용)
        /// </summary>
        public string ResultMessage { get; protected set; }
        public bool Failed { get; protected set; }

        public DBWorkForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 일꾼에서 도는 작업
        /// </summary>
        protected virtual void DoWork(DoWorkEventArgs e)
        {
        }

        /// <summary>
        /// 끝났을 때 (UI 스레드)
        /// </summary>
        protected virtual void WorkCompleted()
        {
            if (!string.IsNullOrEmpty(ResultMessage))
            {
                MessageBox.Show(this, ResultMessage, Text, MessageBoxButtons.OK, Failed ? MessageBoxIcon.Error : MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 진행 알림 (일꾼 스레드에서). 닫으며 취소했으면 여기서 작업을 멈춘다.
        /// </summary>
        protected void Report(int value, int max, string msg)
        {
            // Cancellation is observed only here, between steps; bg_DoWork catches the exception
            // and marks the run cancelled.
            if (bg.CancellationPending) throw new OperationCanceledException();
            // The percentage is integer and capped at 100: value 3 of max 8 gives 37, and a max of
            // zero or less gives 0 instead of dividing by zero.
            bg.ReportProgress(max <= 0 ? 0 : Math.Min(100, value * 100 / max), msg);
        }

        /// <summary>
        /// 일꾼 시작 (이미 돌고 있으면 무시)
        /// </summary>
        public virtual void Start()
        {
            // A second Start while the worker is running is ignored, so repeated clicks on Run
            // start one job.
            if (bg.IsBusy) return;
            Failed = false;
            ResultMessage = "";
            runButton.Enabled = false;
            bg.RunWorkerAsync();
        }

        private void bg_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                DoWork(e);
            }
            catch (OperationCanceledException)
            {
                // Marks the run cancelled, so the completed handler shows nothing.
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                // Any other exception becomes the result message, which WorkCompleted shows with
                // an error icon.
                Failed = true;
                ResultMessage = ex.Message;
            }
        }

        private void bg_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Progress messages can arrive after the form has been closed and disposed.
            if (IsDisposed) return;
            progressBar1.Value = Math.Max(0, Math.Min(100, e.ProgressPercentage));
            if (e.UserState != null) log.Text = e.UserState.ToString();
        }

        private void bg_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On cancel the form is closing, so the button, log and message are left untouched.
            if (e.Cancelled || IsDisposed) return;
            progressBar1.Value = 100;
            runButton.Enabled = true;
            log.Text = Failed ? "오류: " + ResultMessage : "완료";
            WorkCompleted();
        }

        private void DBWorkForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close by the user prompts; other close reasons let the form close without
            // cancelling the worker.
            if (bg.IsBusy && e.CloseReason == CloseReason.UserClosing)
            {
                // Any answer but Yes keeps the form open and the job running.
                if (!bg.WorkerSupportsCancellation || MessageBox.Show(this, "작업이 진행중입니다. 취소하고 닫으시겠습니까?", Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
                bg.CancelAsync();
            }
        }

        private void InitializeComponent()
        {
            this.bg = new BackgroundWorker();
            this.infoLabel = new Label();
            this.optionPanel = new Panel();
            this.progressBar1 = new ProgressBar();
            this.log = new Label();
            this.runButton = new Button();
            this.closeButton = new Button();
            this.SuspendLayout();
            this.bg.WorkerReportsProgress = true;
            this.bg.WorkerSupportsCancellation = true;
            this.bg.DoWork += new DoWorkEventHandler(this.bg_DoWork);
            this.bg.ProgressChanged += new ProgressChangedEventHandler(this.bg_ProgressChanged);
            this.bg.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bg_RunWorkerCompleted);
            this.infoLabel.Location = new Point(12, 10);
            this.infoLabel.Size = new Size(436, 48);
            this.optionPanel.Location = new Point(12, 60);
            this.optionPanel.Size = new Size(436, 70);
            this.progressBar1.Location = new Point(12, 136);
            this.progressBar1.Size = new Size(436, 18);
            this.log.Location = new Point(12, 158);
            this.log.Size = new Size(436, 18);
            this.runButton.Text = "실행";
            this.runButton.Location = new Point(284, 182);
            this.runButton.Size = new Size(80, 26);
            this.runButton.Click += (s, e) => Start();
            this.closeButton.Text = "닫기";
            this.closeButton.Location = new Point(368, 182);
            this.closeButton.Size = new Size(80, 26);
            this.closeButton.Click += (s, e) => Close();
            this.ClientSize = new Size(460, 218);
            this.Controls.AddRange(new Control[] { this.infoLabel, this.optionPanel, this.progressBar1, this.log, this.runButton, this.closeButton });
            this.Font = new Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormClosing += new FormClosingEventHandler(this.DBWorkForm_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
