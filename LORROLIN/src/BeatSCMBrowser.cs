/*
 * Wraps the cEXWB web browser control and sets it up for automated, silent use: it turns off Java,
 * sound and video downloads, hides script dialogs, and logs security and script errors to the
 * console with timestamps. Every top-level navigation that completes stores its URL, and IsLoadOK
 * compares that URL with the current location. LoadWait keeps the UI message pump running while it
 * waits for the page to finish loading. Pages that open new windows get a fresh
 * BeatSCMBrowserForm, which takes over the new browser object.
 */
using System;
using System.Windows.Forms;

using csExWB;
using System.CodeDom.Compiler;

namespace LORROLIN
{
    [System.CLSCompliant(false)]
    public partial class BeatSCMBrowser : cEXWB
    {
        /// <summary>
        /// Only top-level navigations set this, so frame loads leave it alone and IsLoadOK checks
        /// against the main page.
        /// </summary>
        public string LastNavigateURL { get; set; }
        [CLSCompliant(false)]
        public CommonData.DMall Mall1 { get; set; }
        public MovePageType MovePageType1 = MovePageType.None;

        public BeatSCMBrowser()
        {
            InitializeComponent();


            base.RegisterAsBrowser = true;


            base.DownloadActiveX = true;
            base.DownloadImages = true;
            base.DownloadJava = false;
            base.DownloadScripts = true;
            base.DownloadSounds = false;
            base.DownloadVideo = false;
            base.DownloadFrames = true;

            base.SetAllowHTMLDialogs(true);

            try
            {
                // A failure to disable the debugger is swallowed so that construction can still
                // finish.
                base.DisableScriptDebugger();
            }
            catch (Exception)
            {

            }

            base.Silent = true;
            base.WebbrowserObject.Silent = true;

            this.NavigateComplete2 += wb_NavigateComplete2; ;
            this.NavigateError += wb_NavigateError;
            base.DocumentComplete += new DocumentCompleteEventHandler(WBDocumentComplete);

            //보안오류는 기본 처리에 맡김.
            base.WBSecurityProblem += (sender, e) =>
            {
                Log("보안오류 발생");
                Log(e.problem.ToString());
                // Leaving handled false passes the security prompt to the control's default
                // handling.
                e.handled = false;
                e.retvalue = 0;
            };

            //스크립트 에러는 전부 무시함.
            base.ScriptError += (sender, e) =>
            {
                // Scripts keep running after an error, so a faulty page still loads.
                e.continueScripts = true;
                Log("스크립트 에러 (" + e.errorMessage + ") 무시됨");
            };

            this.NavToBlank();//기본페이지로 진입.

        }
        private void wb_NavigateError(object sender, NavigateErrorEventArgs e)
        {
            Log("접속중 오류 발생 - " + e.url);
            // Cancelling here stops navigation to the built-in error page, so the failure is only
            // logged.
            e.Cancel = true;
        }

        private void wb_NavigateComplete2(object sender, NavigateComplete2EventArgs e)
        {
            if (e.istoplevel)
            {
                this.LastNavigateURL = e.url;
            }
        }


        /// <summary>
        /// Waits in two stages, polling every 100 ms. The flag is passed by ref so that code run by
        /// DoEvents can set it and end either loop. If it is already true, LoadWait returns without
        /// waiting for the page.
        /// </summary>
        public void LoadWait(ref bool CancelFlag)
        {
            while (this.MainDocumentFullyLoaded == false)
            {
                if (CancelFlag == true) break;
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }

            while (this.ReadyState != IfacesEnumsStructsClasses.tagREADYSTATE.Complete)
            {
                if (CancelFlag == true) break;
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
        }
        public  bool IsLoadOK()
        {
            // This is plain string equality, so a URL that differs in any character, such as a
            // trailing slash, returns false.
            return (this.LocationUrl == this.LastNavigateURL);
        }



        //페이지 로딩 끝났을때...
        void WBDocumentComplete(object sender, DocumentCompleteEventArgs e)
        {
            try
            {
                if (e.istoplevel)
                {
                    cEXWB wb = (cEXWB)sender;
                }
            }
            catch(Exception)
            {

            }

        }


        public void Log(string msg)
        {
            DateTime LogTime = new DateTime();
            LogTime = DateTime.Now;
            // The message is prefixed with local time in 24-hour yyyy-MM-dd HH:mm:ss form.
            msg = String.Format("{0}: {1}", LogTime.ToString("yyyy-MM-dd HH:mm:ss"), msg);

            Console.WriteLine(msg);
        }


        private BeatSCMBrowserForm SetupNewForm()
        {
            BeatSCMBrowserForm frm = new BeatSCMBrowserForm();
            frm.isSecondaryPopup = true;

            frm.Show();
            frm.BringToFront();

            return frm;
        }

        private void BeatSCMBrowser_NewWindow2(object sender, NewWindow2EventArgs e)
        {
            try
            {
                // The new form's browser object is handed back through e.browser so the requested
                // window opens in that form. Exceptions are only logged.
                SetupNewForm().AssignBrowserObject(ref e.browser);
            }
            catch (Exception expr)
            {
                Log("frmPopup_cEXWB1_NewWindow2\r\n" + expr.ToString());
            }
        }

        private void BeatSCMBrowser_NewWindow3(object sender, NewWindow3EventArgs e)
        {
            try
            {
                // Follows the same path as NewWindow2, for the NewWindow3 event.
                SetupNewForm().AssignBrowserObject(ref e.browser);
            }
            catch (Exception expr)
            {
                Log("frmPopup_cEXWB1_NewWindow3\r\n" + expr.ToString());
            }
        }

        private void BeatSCMBrowser_WBEvaluteNewWindow(object sender, EvaluateNewWindowEventArgs e)
        {
        }

    }
}
