/*
 * Starts the desktop client. Main points the web-service settings at addresses read from a, reads
 * the /SMK= and /LK= switches, and stops if another process with the same name is running. It then
 * shows the login dialog and, only after that returns OK, builds the main form, loads its data,
 * starts the background data fills and runs the message loop. The static members hold state other
 * code reads: the open windows, theme colors, mode flags and the error-reporting client.
 * CheckEMPServer is a separate helper that probes a loopback port and starts EMPServer.exe next to
 * the executable when nothing answers.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace EMP
{
    public static class Program
    {
        /// <summary>
        /// 제품 설정(제품명, 웹/서비스 주소, 기본 주문 DB, 작업서버, MQ)
        /// </summary>
        public static EMPLicense.EMPLicense a = EMPLicense.EMPLicense.GetLicense();

        // 상세설명의 갤러리(BaseShop.MappingGallerySource)도 EMP 가 쓰는 갤러리 서버를 연다
        static Program()
        {
            // Static field initializers run before this body, so a is already set here, and all of
            // this runs before Main's first line.
            CommonLib.BaseShop.GalleryURL = a.buGallery;
        }

        public static mainForm mf;
        public static TWork.TabWorkWindow wf;
        public static EMPFTPClient.FTPClientForm FTPMNG;

        private static DBConnectionManager _DBConnMNG;
        /// <summary>
        /// DB 연결관리 창 (처음 읽을 때 만든다)
        /// </summary>
        public static DBConnectionManager DBConnMNG
        {
            get
            {
                // A disposed form can't be shown again, so a disposed window is replaced by a new
                // one on the next read, as is a missing one.
                if (_DBConnMNG == null || _DBConnMNG.IsDisposed)
                {
                    _DBConnMNG = new DBConnectionManager();
                }
                return _DBConnMNG;
            }
        }

        /// <summary>
        /// 화면 색상
        /// </summary>
        public static ThemeColors t = new ThemeColors();

        public static ApartmentState DefState = ApartmentState.STA;
        public const ApartmentState STA = ApartmentState.STA;

        public static bool adminMode = false;
        public static bool debugMode = false;
        /// <summary>
        /// 서버모드 (/SMK=host port 로 실행)
        /// </summary>
        public static bool serverMode = false;
        public static string serverHost = "";
        public static string serverPort = "";

        public static bool UseDoubleBuffered = true;

        /// <summary>
        /// 작업서버 MQ exchange 이름
        /// </summary>
        public static string WS_GUID = "";

        /// <summary>
        /// Built during type initialization from two settings. Both endpoints use the same address,
        /// and AutoCaptureSessions is off, so no session is tracked unless code starts one.
        /// </summary>
        public static Bugsnag.Client bugsnag = new Bugsnag.Client(new Bugsnag.Configuration(Properties.Settings.Default.BugsnagApiKey)
        {
            Endpoint = new Uri(Properties.Settings.Default.BugsnagEndpoint),
            SessionEndpoint = new Uri(Properties.Settings.Default.BugsnagEndpoint),
            AutoCaptureSessions = false,
        });

        public static string TodayString
        {
            // Uses the local date with zero-padded month and day, so these strings sort in date
            // order.
            get { return DateTime.Today.ToString("yyyy-MM-dd"); }
        }

        public static string TodayYear
        {
            get { return DateTime.Today.ToString("yyyy"); }
        }

        public class ThemeColors
        {
            public Color BackColor = SystemColors.Control;
            public Color ForeColor = SystemColors.ControlText;
        }

        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // If no default proxy is set, the property access throws and the empty catch lets
                // startup go on without proxy credentials.
                System.Net.WebRequest.DefaultWebProxy.Credentials = CredentialCache.DefaultCredentials;
            }
            catch { }

            // 설정에 의해 server connection url 지정
            Properties.Settings.Default.AMP_kr_co_fenralix_amp_AMPWebService = a.uuCommon;
            // The update address is written to two settings classes, this assembly's and
            // CommonData's, so callers of either get the same service address.
            Properties.Settings.Default.EMP_update_kr_co_fenralix_amp_AMPUpdateService = a.uuUpdate;
            CommonData.Properties.Settings.Default.CommonData_update_kr_co_fenralix_amp_AMPUpdateService = a.uuUpdate;
            // AppData (and its AmpWeb) may already be made with the default address
            AppData.AmpWeb.Url = a.uuCommon;

            // /SMK=host port : 서버모드, /LK=... : 업데이트 후 자동 로그인
            for (int i = 0; i < args.Length; i++)
            {
                // Substring(5) drops "/SMK=", and the port comes from the next argument:
                // "/SMK=myhost" "9000" gives host "myhost" and port "9000". A trailing
                // "/SMK=myhost" leaves the port "". The port argument is not skipped, so the loop
                // checks it as a switch too.
                if (args[i].StartsWith("/SMK="))
                {
                    serverMode = true;
                    serverHost = args[i].Substring(5);
                    serverPort = i + 1 < args.Length ? args[i + 1] : "";
                }
                else if (args[i].StartsWith("/LK="))
                {
                    // Substring(4) drops "/LK="; if the switch appears twice, the last one wins.
                    AppData.EncLogin = args[i].Substring(4);
                }
            }

            // Both calls must come before any window is created; SetCompatibleTextRenderingDefault
            // throws once one exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // 프로세스 중복 체크
            try
            {
                Process currentPs = Process.GetCurrentProcess();
                // Only the process name is compared, with this process's own Id left out, so a
                // same-named process started from any folder also blocks startup.
                var ps = Process.GetProcesses().Where(o => o.ProcessName.Equals(currentPs.ProcessName) && !(o.Id == currentPs.Id)).FirstOrDefault();
                if (ps != null)
                {
                    MessageBox.Show(string.Format("{0}는 이미 실행중 입니다.\n작업표시줄 또는 트레이 아이콘을 확인하여 주십시오.", a.ss), "중복 실행");
                    try
                    {
                        // Return is reached only if Exit throws. If listing processes fails, the
                        // outer catch lets startup continue unchecked.
                        Environment.Exit(0);
                    }
                    catch { }
                    return;
                }
            }
            catch { }

            // 로그인 (업데이트 확인, AMP 인증, DB 연결)
            using (LoginManager login = new LoginManager())
            {
                // Any result other than OK ends Main with no main form. The using block disposes
                // the dialog before the main form is built.
                if (login.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }

            mainForm f = new mainForm();
            // The form is handed to AppData before its data load. A load exception shows its
            // message and ends Main before any background fill or Application.Run.
            AppData.setMainForm(f);
            try
            {
                f.LoadingAppData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, a.ss);
                return;
            }

            AppData.FillAppDataStaticAsync();
            AppData.FillAppDataUserFromDBAsync();
            AppData.FillAppDataUserFromAPIAsync();
            // A background thread doesn't keep the process alive once the main form closes, and
            // any exception from the mall fetch is dropped.
            new Thread(() => { try { AppData.GetAllMallsFromAPI(); } catch { } }) { IsBackground = true }.Start();
            AppData.AddEMPLog("LOGIN", null);

            f.InitOnForegroundAsync();
            f.ShowTab("home");

            Application.Run(f);
        }

        /// <summary>
        /// 이 PC의 작업서버(EMPServer)가 응답하지 않으면 실행파일 옆의 EMPServer.exe를 실행하고 포트가 열릴 때까지 기다린다.
        /// </summary>
        public static void CheckEMPServer()
        {
            try
            {
                if (IsPortOpen(a.DefWSPort))
                {
                    return;
                }
                // The port is passed as the only argument. The loop then probes up to 30 times
                // with 500 ms pauses and stops at the first open port. If every probe waits its
                // full second, that is about 45 seconds, after which the method returns without
                // any signal.
                Process.Start(Path.Combine(AppData.RunningPath, "EMPServer.exe"), a.DefWSPort.ToString());
                for (int i = 0; i < 30 && !IsPortOpen(a.DefWSPort); i++)
                {
                    Thread.Sleep(500);
                }
            }
            catch { }
        }

        private static bool IsPortOpen(int port)
        {
            try
            {
                using (TcpClient c = new TcpClient())
                {
                    // Wait(1000) gives false after one second. A refused connection makes Wait
                    // throw, and the catch turns that into false, so only a listening loopback
                    // port gives true.
                    return c.ConnectAsync("127.0.0.1", port).Wait(1000) && c.Connected;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 호출한 메서드 이름
        /// </summary>
        public static string CurrentMethodName()
        {
            try
            {
                // Frame 0 is this method, so frame 1 is its caller: called from Foo, it returns
                // "Foo". If the frame or method can't be read, the result is "".
                return new StackTrace().GetFrame(1).GetMethod().Name;
            }
            catch
            {
                return "";
            }
        }
    }
}
