using System;
using System.Runtime.InteropServices;

namespace CommonLib
{
    public static class WinApis
    {
        /// <summary>
        /// 브라우저 쿠키 저장. 엔진이 쓰는 브라우저(csExWB/WatiN)는 프로세스 공통 쿠키 저장소를 쓰므로 그곳에 넣는다.
        /// lpszCookieData 는 Unicode 문자열 포인터.
        /// </summary>
        public static bool InternetSetCookie(string lpszUrl, string lpszCookieName, IntPtr lpszCookieData)
        {
            try
            {
                Uri uri = new Uri(lpszUrl.Contains("://") ? lpszUrl : "http://" + lpszUrl);
                IfacesEnumsStructsClasses.WebBrowserEngine.SessionCookies.Add(uri, new System.Net.Cookie(lpszCookieName.Trim(), Marshal.PtrToStringUni(lpszCookieData), "/"));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
