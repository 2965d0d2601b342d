/*
 * Starts the configuration tool. Main loads the license, copies its two URLs into the web service
 * settings, and runs an update check that may show an update dialog and exit. It then stops if
 * another process with the same name is already running, and otherwise runs ConfigForm with the
 * command-line arguments. Exceptions are caught and ignored at every level, so any failure ends
 * Main without a message.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace EMPDBConfig
{
    static class Program
    {
        public static EMPLicense.EMPLicense emp = EMPLicense.EMPLicense.GetLicense();

        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // Gives the default proxy the logged-on user's credentials before any web service
                // call is made.
                System.Net.WebRequest.DefaultWebProxy.Credentials = CredentialCache.DefaultCredentials;
                // EMP 라이선스
                emp = EMPLicense.EMPLicense.GetLicense();
                // 설정에 의해 server connection url 지정
                EMPServerManager.Properties.Settings.Default.EMPServerManager_kr_co_fenralix_amp_AMPWebService = emp.uuCommon;
                EMPServerManager.Properties.Settings.Default.EMPServerManager_update_kr_co_fenralix_amp_AMPUpdateService = emp.uuUpdate;

                UpdateCheckAndDo();

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // 프로세스 중복 체크
                try
                {
                    Process currentPs = Process.GetCurrentProcess();
                    // Matches other processes with the same name but a different Id, so this
                    // instance never matches itself.
                    var ps = Process.GetProcesses().Where(o => o.ProcessName.Equals(currentPs.ProcessName) && !(o.Id == currentPs.Id)).FirstOrDefault();
                    if (ps != null) {
                            MessageBox.Show("서버 관리자는 이미 실행중 입니다.\n모니터 우측 하단의 트레이 아이콘을 확인하여 주십시오.", "중복 실행");
                        try
                        {
                            Environment.Exit(0);
                        } catch { }
                        return;
                    }
                }
                catch {}
                Application.Run(new ConfigForm(args));
            }
            catch { }
        }

        private static void UpdateCheckAndDo()
        {
            try
            {
                // When offline, the update check is skipped and startup continues.
                if (!ConfigForm.IsConnectedToInternet()) return;

                using (EMPServerManager.update.kr.co.fenralix.amp.AMPUpdateService up = new EMPServerManager.update.kr.co.fenralix.amp.AMPUpdateService())
                {
                    String newVersion = up.CheckNewVersion("EMP_SERVER_MANAGER");
                    if (newVersion != System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString())
                    {
                        using (Update ue = new Update(newVersion))
                        {
                            ue.ShowDialog();
                        }
                        try {
                            // Exits once the dialog closes, whatever its result, so the old
                            // version never continues to the form.
                            Environment.Exit(0);
                        } catch { }
                    }
                }
            }
            catch { }
        }
    }
}
