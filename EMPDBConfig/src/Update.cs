/*
 * Downloads the newest installer for the server manager, launches it and reports the outcome
 * through DialogResult. When the form is first shown, it asks the update service for a
 * '|'-separated list of file addresses and takes the first one. It deletes any earlier copy in a
 * temp "update" folder and starts an asynchronous download. Progress events move the bar, and the
 * completion handler either starts the downloaded file (OK) or reports failure (Cancel), then
 * closes the form.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using EMPServerManager.update.kr.co.fenralix.amp;

namespace EMPDBConfig
{
    /// <summary>
    /// 서버 관리자 자동 업데이트: 새 버전 설치 파일을 받아 실행합니다. (닫힌 뒤 Program 이 종료합니다)
    /// </summary>
    public partial class Update : Form
    {
        private string newversion = "";
        /// <summary>
        /// Full local path of the installer. It is set in Update_Shown before the download starts
        /// and is read again by the completion handler to launch the file.
        /// </summary>
        private string SETUP_FILE_NAME = "";

        public Update(string newv)
        {
            InitializeComponent();
            newversion = newv;
            Text = string.Format("{0} 서버 관리자 자동 업데이트 ({1})", Program.emp.ss, newv);
        }

        private void Update_Shown(object sender, EventArgs e)
        {
            try
            {
                this.Activate();
                string[] UpdateFileURLS;
                using (AMPUpdateService ups = new AMPUpdateService())
                {
                    // Only element 0 of the split answer is used. An empty answer gives a single
                    // empty string, which makes the Uri constructor throw and lands in the catch
                    // below.
                    UpdateFileURLS = ups.GetNewVersionUpdateList2("EMP_SERVER_MANAGER").Split('|');
                }

                string TempPath = Path.Combine(Path.GetTempPath(), "update");
                Directory.CreateDirectory(TempPath);
                // The file name is the last segment of the address path, so an address ending in
                // /files/Setup.exe gives the temp path update\Setup.exe.
                SETUP_FILE_NAME = Path.Combine(TempPath, Path.GetFileName(new Uri(UpdateFileURLS[0]).LocalPath));
                // Deleting a leftover copy first means the file launched later is the one just
                // downloaded.
                if (File.Exists(SETUP_FILE_NAME))
                    File.Delete(SETUP_FILE_NAME);

                WebClient webClient = new WebClient();
                webClient.DownloadProgressChanged += web_DownloadProgressChanged;
                webClient.DownloadFileCompleted += web_DownloadFileCompleted;
                // The download runs asynchronously, so this handler returns at once and the form
                // stays open until DownloadFileCompleted closes it. Transfer errors arrive there,
                // not in this catch.
                webClient.DownloadFileAsync(new Uri(UpdateFileURLS[0]), SETUP_FILE_NAME);
            }
            catch
            {
                MessageBox.Show("서버에서 최신버전을 받아오는데 실패하였습니다.\n인터넷 연결을 확인 하시고 다시 시도 하여 주십시오.");
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        private void web_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
        }

        private void web_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Cancelled || e.Error != null)
                {
                    MessageBox.Show("업데이트 파일 다운로드 중 오류가 발생했습니다.\n\n인터넷 연결을 확인 후 다시 시도해 주십시오.",
                        "업데이트 중 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DialogResult = DialogResult.Cancel;
                }
                else
                {
                    progressBar1.Value = 100;
                    // Process.Start opens the file through the shell, so the installer runs as its
                    // own process while this form closes.
                    Process.Start(SETUP_FILE_NAME);
                    DialogResult = DialogResult.OK;
                }
            }
            catch
            {
                DialogResult = DialogResult.Cancel;
            }
            // Close runs on every path, so the caller always gets a result, and OK means only that
            // the installer was started.
            Close();
        }
    }
}
