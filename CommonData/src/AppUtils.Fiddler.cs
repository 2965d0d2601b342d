using System.Net;
using Fiddler;

namespace CommonData
{
    public static partial class AppUtils
    {
        /// <summary>Fiddler 프록시가 듣는 포트 (127.0.0.1)</summary>
        public static int FiddlerPort = 8877;

        private static IWebProxy fiddlerSavedProxy;

        /// <summary>
        /// Fiddler 프록시를 띄우고(이미 떠 있으면 그대로) 이 프로세스의 웹 요청(브라우저 포함)을 그 프록시로 보낸다.
        /// </summary>
        public static void SetFiddlerMyProcess()
        {
            if (!FiddlerApplication.IsStarted())
            {
                FiddlerApplication.Startup(FiddlerPort, FiddlerCoreStartupFlags.Default);
            }
            if (fiddlerSavedProxy == null) fiddlerSavedProxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", FiddlerPort);
        }

        /// <summary>웹 요청을 SetFiddlerMyProcess 전의 프록시로 되돌린다 (프록시는 계속 떠 있음).</summary>
        public static void UnSetFiddlerMyProcess()
        {
            if (fiddlerSavedProxy != null)
            {
                WebRequest.DefaultWebProxy = fiddlerSavedProxy;
                fiddlerSavedProxy = null;
            }
        }

        /// <summary>프록시 사용을 풀고 Fiddler 프록시를 내린다.</summary>
        public static void StopFiddler()
        {
            UnSetFiddlerMyProcess();
            FiddlerApplication.Shutdown();
        }
    }
}
