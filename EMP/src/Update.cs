/*
 * Downloads an update installer, checks its size, and launches it; it also loads per-site engine
 * DLLs. The constructor restores the process-wide HTTP settings and creates the shared update
 * service. When the form is shown, Update_Shown asks that service for a '|'-separated URL list and
 * starts an asynchronous download of the first URL through DownloadStart. DownloadStart stores the
 * local target in AMP_SETUP_FILE_NAME, which web_DownloadFileCompleted and RunAMPSetup later read.
 * GetShopDll works apart from the download flow, but through GetNewDllPath it depends on the
 * static ups having been created by a constructor.
 */
using CommonData;
using EMPLicense;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EMP.update.kr.co.fenralix.amp;

namespace EMP
{
    public partial class Update : System.Windows.Forms.Form
    {
        /// <summary>
        /// Static, so it is shared by every Update instance and replaced each time one is
        /// constructed. GetNewDllPath reads it, so it is null until some Update has been created.
        /// </summary>
        public static AMPUpdateService ups;

        private string LocalPath = Directory.GetParent(Assembly.GetExecutingAssembly().Location).ToString();
        /// <summary>
        /// The constructor replaces this with AppUtils.GetTempPath("update"). If construction fails
        /// before that point, this exe-relative temp folder stays in use.
        /// </summary>
        private string TempPath = Directory.GetParent(Assembly.GetExecutingAssembly().Location).ToString() + @"\temp\";
        public string newversion = "";
        public string AMP_SETUP_FILE_NAME = "";

        private string RunningPath = Directory.GetParent(Assembly.GetExecutingAssembly().Location).FullName;
        /// <summary>
        /// Folder that receives the randomly named engine DLL copies made by GetShopDll.
        /// </summary>
        private string EnginePath = string.Format("{0}\\engine", Directory.GetParent(Assembly.GetExecutingAssembly().Location).FullName);

        /// <summary>
        /// Filled from the '|'-separated server reply. Only element 0 is ever read, for the
        /// download, the size check and the wget fallback.
        /// </summary>
        private string[] UpdateFileURLS;
        /// <summary>
        /// Limits DownloadStart to a single fallback retry, so a second synchronous failure does
        /// not recurse again.
        /// </summary>
        private bool isReDownload;

        public Update(string newv)
        {
            InitializeComponent();

            // Every failure here is swallowed. The form can therefore open with ups null, and
            // Update_Shown then lands in its catch and shows the failure message.
            try
            {
                Text = string.Format("{0} 자동 업데이트", Program.a.ss);
                ups = new AMPUpdateService();
                newversion = newv;

                TempPath = AppUtils.GetTempPath("update");
                c1TaskbarButton1.ProgressIndicator.Show();

                // Copies saved values from EMPLicense back onto ServicePointManager, whose
                // settings are process-wide and affect every later request. Setting the
                // certificate callback to null returns to default validation.
                System.Net.ServicePointManager.Expect100Continue = EMPLicense.EMPLicense.Expect100Continue_bak;
                System.Net.ServicePointManager.EnableDnsRoundRobin = EMPLicense.EMPLicense.EnableDnsRoundRobin_bak;
                System.Net.ServicePointManager.DefaultConnectionLimit = EMPLicense.EMPLicense.DefaultConnectionLimit_bak;
                System.Net.ServicePointManager.DnsRefreshTimeout = EMPLicense.EMPLicense.DnsRefreshTimeout_bak;
                System.Net.ServicePointManager.UseNagleAlgorithm = EMPLicense.EMPLicense.UseNagleAlgorithm_bak;
                System.Net.ServicePointManager.ServerCertificateValidationCallback = null;
            }
            catch
            {

            }
        }

        private void Update_Shown(object sender, EventArgs e)
        {
            try
            {
                this.Activate();
                var newurl = ups.GetNewVersionUpdateList2(AppData.User.ProgramName);
                UpdateFileURLS = newurl.Split('|');

                var realUrl = UpdateFileURLS[0];
                // The part of the URL after "<newversion>/" becomes the relative local path. For
                // example, with newversion "1.2" and a URL ending "/1.2/setup/x.exe", tmpdir
                // becomes "setup\x.exe" and "setup" is created under TempPath. If the URL lacks
                // that segment, index [1] throws and the outer catch reports the failure.
                var tmpdir = realUrl.Split(new string[] { newversion + "/" }, StringSplitOptions.None)[1].Replace("/", "\\");
                Directory.CreateDirectory(TempPath + "\\" + Path.GetDirectoryName(tmpdir));

                var fname = Path.GetFileName(realUrl);
                string localfile = TempPath + "\\" + tmpdir;

                try
                {
                    // Removes a leftover file from an earlier attempt. Any error is ignored and
                    // the download overwrites the file anyway.
                    File.Delete(localfile);
                }
                catch
                {

                }
                // Returns at once. The rest of the work happens in the WebClient event handlers.
                DownloadStart(realUrl, localfile);
            }
            catch (Exception except)
            {
                // No DialogResult is set here, so the form stays open with nothing downloading.
                MessageBox.Show("서버에서 최신버전을 받아오는데 실패하였습니다.\n인터넷 연결을 확인 하시고 다시 시도 하여 주십시오.");
                return;
            }
        }


        private void DownloadStart(string url, string localfile)
        {
            try
            {
                WebClient webClient = new WebClient();
                webClient.DownloadProgressChanged +=
                    new DownloadProgressChangedEventHandler(web_DownloadProgressChanged);
                webClient.DownloadFileCompleted +=
                    new AsyncCompletedEventHandler(web_DownloadFileCompleted);

                // Set before the async start so the completion handler and RunAMPSetup know which
                // file to check and run.
                AMP_SETUP_FILE_NAME = localfile;

                // Only synchronous failures such as a bad URI reach the catch below. Outcomes of
                // the transfer itself arrive in web_DownloadFileCompleted.
                webClient.DownloadFileAsync(new Uri(url), localfile);
            }
            catch (Exception except)
            {
                Console.WriteLine(except.Message);
                Console.WriteLine(except.StackTrace);
                {
                    try
                    {
                        if (isReDownload == false)
                        {
                            isReDownload = true;
                            var tmpdir = url.Split(new string[] { newversion + "/" }, StringSplitOptions.None)[1].Replace("/", "\\");
                            Directory.CreateDirectory(LocalPath + "\\temp\\update\\" + Path.GetDirectoryName(tmpdir));

                            var fname = Path.GetFileName(url);
                            localfile = LocalPath + "\\temp\\update\\" + tmpdir;

                            try
                            {
                                File.Delete(localfile);
                            }
                            catch
                            {

                            }
                            DownloadStart(url, localfile);
                        }
                    }
                    catch
                    {

                    }

                }


            }

        }

        private void web_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            try
            {
                // ProgressPercentage runs from 0 to 100, which matches the ProgressBar's default
                // range. WebClient raises this on the UI thread's context because the download was
                // started from that thread.
                progressBar1.Value = e.ProgressPercentage;
                c1TaskbarButton1.ProgressIndicator.Value = e.ProgressPercentage;
            }
            catch
            {

            }
        }
        private void web_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                if(e.Cancelled)
                {
                    MessageBox.Show("업데이트 파일 다운로드 중 오류가 발생했습니다.\n\n인터넷 연결을 확인 후 다시 시도해 주십시오.",
                        "업데이트 중 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
                else
                {
                    // Makes a separate GET on the same URL only to read the server's
                    // ContentLength, which is compared with the saved file's size.
                    var res = new CommonLib.BeatHttp()
                        ._SendUrl(UpdateFileURLS[0], CommonLib.BeatHttp.Method.GET);

                    FileInfo info = new FileInfo(AMP_SETUP_FILE_NAME);


                    // A size mismatch triggers the retry path. For example, a server length of
                    // 5,000,000 bytes against 4,200,000 bytes on disk leads to the wget fallback.
                    if (info.Length != res.ContentLength)
                    {
                        progressBar1.Visible = false;
                        loading.Visible = true;
                        label1.Text = "최신 버전을 다운로드 하고 있습니다. (재시도..)";

                        // The worker fetches wget.exe into the program folder if it is absent,
                        // then runs it in LocalPath with the URL quoted and any inner quotes
                        // escaped as %22. Afterwards it replaces the earlier download with
                        // EMPClientSetup.exe from LocalPath, so the move succeeds only if a file
                        // of that name is there.
                        var thr = new Thread(() =>
                        {
                            try
                            {
                                if (!File.Exists(string.Format("{0}\\wget.exe", LocalPath)))
                                {
                                    WebClient c = new WebClient();
                                    c.DownloadFile("http://download.updates.example/e/a/views/update/AMP_SETUP/wget.exe",
                                        string.Format("{0}\\wget.exe", LocalPath));
                                }

                                Process p = new Process
                                {
                                    StartInfo =
                                    {
                                        CreateNoWindow = true,
                                        UseShellExecute = false,
                                        WorkingDirectory = LocalPath,
                                        FileName = string.Format("{0}\\wget.exe", LocalPath),
                                        Arguments = "\"" + UpdateFileURLS[0].Replace("\"", "%22") + "\""
                                    }
                                };
                                p.Start();
                                p.WaitForExit();
                                File.Delete(AMP_SETUP_FILE_NAME);
                                File.Move(string.Format("{0}\\EMPClientSetup.exe", LocalPath), AMP_SETUP_FILE_NAME);
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine(ex.Message);
                            }
                        });
                        thr.Start();
                        // Polls every 10 ms with DoEvents so the form and the loading animation
                        // keep repainting while the handler waits. Exceptions on the worker are
                        // only logged, so setup proceeds whatever the retry did.
                        while (thr.IsAlive)
                        {
                            Thread.Sleep(10);
                            Application.DoEvents();
                        }
                    }

                    res = null;
                    {
                        progressBar1.Value = 90;
                        Application.DoEvents();
                        try
                        {
                            // Reports the update to the server, passing an empty string when there
                            // is no program code.
                            AppData.EMPServer.SaveFile(true, "Update", string.IsNullOrEmpty(AppData.User.ProgramCode) ? "" : AppData.User.ProgramCode);
                        }
                        catch (System.Net.Sockets.SocketException except)
                        {
                            // A SocketException with this specific message text is ignored, so
                            // setup still runs. Any other one is rethrown to the outer catch,
                            // which cancels and closes without running setup.
                            if (except.Message.Contains("연결된 구성원으로부터 응답이 없어 연결하지 못했거나, 호스트로부터 응답이 없어 연결이 끊어졌습니다") == false)
                                throw;
                        }

                        progressBar1.Value = 100;
                        Application.DoEvents();
                        // The installer is launched before the form closes with OK.
                        RunAMPSetup();
                        DialogResult = DialogResult.OK;
                        Close();
                    }

                }
            }
            catch (Exception except)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        public void RunAMPSetup()
        {
            try
            {
                try
                {
                    // Tells the server to exit first. A failure here is ignored so that the
                    // installer still starts.
                    AppData.EMPServer.Exit();
                }
                catch
                {

                }


                // Without an encrypted login, the installer runs with no arguments. Otherwise /LK=
                // carries it, and in server mode with both host and port set, "/SMK=host port"
                // comes first; for example, host h and port 9000 give "/SMK=h 9000 /LK=<login>".
                // Launch errors are swallowed, so the caller still sets OK.
                if (string.IsNullOrEmpty(AppData.EncLogin) == true)
                    Process.Start(AMP_SETUP_FILE_NAME);
                else
                {
                    if (Program.serverMode == true && !string.IsNullOrEmpty(Program.serverHost) &&
                        !string.IsNullOrEmpty(Program.serverPort))
                    {
                        Process.Start(AMP_SETUP_FILE_NAME, string.Format("/SMK={1} {2} /LK={0}", AppData.EncLogin, Program.serverHost,
                            Program.serverPort));
                    }
                    else
                    {
                        Process.Start(AMP_SETUP_FILE_NAME, string.Format("/LK={0}", AppData.EncLogin));
                    }
                    
                }
                    
            }
            catch(Exception except)
            {

            }
        }
        /// <summary>
        /// Path precedence is dev_dll_path first, else RunningPath\&lt;site_code&gt;.dll. That
        /// default is replaced by GetNewDllPath's result when the PC is not marked devPC and the
        /// result is non-empty.
        /// </summary>
        public CommonData.IShop GetShopDll(DShopInfo i)
        {
            try
            {
                string dll_path = "";
                string new_path = "";

                if (!string.IsNullOrEmpty(i.dev_dll_path))
                {
                    dll_path = i.dev_dll_path;
                }
                else
                {
                    dll_path = string.Format("{0}\\{1}.dll", RunningPath, i.site_code);

                    if (!i.devPC)
                    {
                        var tmppath = GetNewDllPath(i.site_code);
                        if (!string.IsNullOrEmpty(tmppath))
                            dll_path = tmppath;
                    }
                }

                if (!File.Exists(dll_path))
                {
                    throw new Exception(string.Format("엔진로드실패 {0}", dll_path));
                }
                
                // The assembly is loaded from this copy, not from dll_path. The random name gives
                // each load its own file, so repeated loads of one site do not share a path.
                new_path = string.Format("{0}\\{1}.{2}.dll", EnginePath, i.site_code, Path.GetRandomFileName());

                // Makes up to 10 copy attempts and stops as soon as the copy exists.
                for (int k = 0; k < 10; k++)
                {
                    File.Copy(dll_path, new_path);
                    if (File.Exists(new_path))
                        break;
                }

                if (!File.Exists(new_path))
                {
                    throw new Exception(string.Format("엔진로드실패(2) {0}", new_path));
                }

                // Returns an instance of the first type whose base type name contains "BaseShop",
                // built through GetInstance with DProcess(0, null, i). If no type matches, it
                // falls through to return null.
                foreach (Type type in Assembly.LoadFile(new_path).GetTypes())
                {
                    if (type.BaseType.ToString().Contains("BaseShop") == true)
                    {
                        return (IShop)type.GetInstance(new DProcess(0, (Process)null, i));
                    }
                }
            }
            catch(Exception except)
            {
                // Callers receive a plain Exception that carries only the original message.
                throw new Exception(except.Message);
            }
            return null;
        }
        /// <summary>
        /// Asks the service for a DLL URL keyed by Program.a.ss + "_ENGINE" and the site code,
        /// where the string "NULL" means none. Any same-named file in EnginePath is deleted first.
        /// The method returns the saved path or an empty string.
        /// </summary>
        private string GetNewDllPath(string site_code)
        {
            WebClient wc = new WebClient();
            var path = "";
            var url = ups.GetNewDLL(Program.a.ss + "_ENGINE", site_code);

            if (url != "NULL")
            {
                var fname = Path.GetFileName(url);
                var spath = EnginePath + "\\" + fname;
                if (File.Exists(spath))
                {
                    try
                    {
                        File.Delete(spath);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                        path = "";
                    }
                }

                if (!string.IsNullOrEmpty(path))
                {
                    try
                    {
                        wc.DownloadFile(url, spath);
                        if (File.Exists(spath))
                            path = spath;
                        else
                            path = "";
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                        path = "";
                    }
                }
            }
            return path;
        }
    }

}
