/*
 * BeatWebBrowser hosts a csExWB browser that fills the control and records the text of each alert
 * or confirm it shows. The same browser object is wrapped once in a WatiN IE on demand. LoadWait
 * pumps messages until the page has loaded or a caller's flag cancels the wait.
 */
using System;
using System.Windows.Forms;
using csExWB;

namespace CommonLib
{
    /// <summary>
    /// 엔진 작업용 브라우저 화면: csExWB 브라우저(wb)를 담고, 같은 브라우저를 WatiN IE 로도 다룰 수 있게 한다.
    /// </summary>
    public class BeatWebBrowser : UserControl
    {
        public cEXWB wb { get; set; }

        /// <summary>마지막으로 뜬 alert/confirm 문구</summary>
        public string LastAlertMsg { get; set; }

        private WatiN.Core.IE watinIE;

        public BeatWebBrowser()
        {
            wb = new cEXWB();
            wb.Dock = DockStyle.Fill;
            wb.RegisterAsBrowser = true;
            wb.Silent = true;
            wb.WBDocHostShowUIShowMessage += (sender, e) =>
            {
                // Only the latest message is kept; each new one overwrites it.
                LastAlertMsg = e.text;
                Log("ALERT/CONFIRM : " + e.text);
            };
            Controls.Add(wb);
        }

        public WatiN.Core.IE GetWatinIE()
        {
            if (watinIE == null)
            {
                // Created on first use and then reused; disposed with the control.
                watinIE = new WatiN.Core.IE(wb.WebbrowserObject);
            }
            return watinIE;
        }

        /// <summary>
        /// Two phases: first the main document, then ReadyState Complete. There is no timeout, so
        /// only loading or CancelFlag ends the wait. Because CancelFlag is passed by ref, code run
        /// during DoEvents can set it.
        /// </summary>
        public void LoadWait(ref bool CancelFlag)
        {
            while (wb.MainDocumentFullyLoaded == false)
            {
                if (CancelFlag == true) break;
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }

            while (wb.ReadyState != IfacesEnumsStructsClasses.tagREADYSTATE.Complete)
            {
                if (CancelFlag == true) break;
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
        }

        public void Log(string msg)
        {
            msg = String.Format("{0}: {1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), msg);
            Console.WriteLine(msg);
        }

        protected override void Dispose(bool disposing)
        {
            // The WatiN wrapper is released only when disposing is true.
            if (disposing && watinIE != null)
            {
                watinIE.Dispose();
                watinIE = null;
            }
            base.Dispose(disposing);
        }
    }
}
