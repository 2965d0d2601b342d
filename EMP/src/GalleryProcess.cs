/*
 * Fetches, saves and previews per-site gallery user settings on a remote server, and supplies
 * fixed per-site tables of sort orders and a count limit. Every request URL is built at call time
 * from the server base in Program.a.buGallery and the current AppData.User.ProgramCode, plus the
 * site code and site ID where a single site is meant. The network methods catch all exceptions and
 * hand back an empty default instead, so callers cannot tell a failed request from an empty
 * answer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonLib;
using System.Net;
using System.Net.NetworkInformation;
using CommonData;
using Bugsnag;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using Newtonsoft.Json;
using System.Configuration;
using System.Net.Json;

namespace EMP
{
    class GalleryProcess
    {
        /// <summary>
        /// The site code is not consulted; every site gets the same limit of 100.
        /// </summary>
        public static int GetSiteMaxCount(string siteCode)
        {
            return 100;
        }

        public static Dictionary<string, string> GetPrintOrders(string siteCode)
        {
            //인쇄 또는 이미지 등록시 정렬순서
            Dictionary<string, string> result = new Dictionary<string, string>();
            // Keys are option codes and values are their Korean labels, and an unlisted site code
            // falls through the switch and gets an empty dictionary. The codes differ by site: for
            // A077 key "2" means lowest price while for the other sites it means ending soonest,
            // and A027 has no key "2" at all.
            switch (siteCode)
            {
                case "A001": //지마켓
                    result.Add("1", "많은판매순");
                    result.Add("2", "마감임박순");
                    result.Add("3", "낮은가격순");
                    result.Add("4", "높은가격순");
                    result.Add("5", "최근등록순");
                    break;
                case "A006": //옥션
                    result.Add("1", "많은판매순");
                    result.Add("2", "마감임박순");
                    result.Add("3", "낮은가격순");
                    result.Add("4", "높은가격순");
                    result.Add("5", "최근등록순");
                    break;
                case "A027": //GS샵      
                    //지원안함: 마감임박순
                    result.Add("1", "많은판매순");
                    result.Add("3", "낮은가격순");
                    result.Add("4", "높은가격순");
                    result.Add("5", "최근등록순");
                    break;
                case "A112": //인터파크      
                    result.Add("1", "많은판매순");
                    result.Add("2", "마감임박순");
                    result.Add("3", "낮은가격순");
                    result.Add("4", "높은가격순");
                    result.Add("5", "최근등록순");
                    break;
                case "A077": //스마트스토어   //네이버는 또 다름
                    result.Add("1", "인기도순");
                    result.Add("2", "낮은가격순");
                    result.Add("3", "높은가격순");
                    result.Add("4", "상품등록일순");
                    break;
            }
            return result;
        }

        public static Dictionary<string, string> GetUserData(string siteCode, string siteID)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            try
            {
                using (WebClient w = new WebClient())
                {
                    // Placeholders follow argument order, so {3} is the server base and {0} to {2}
                    // fill the query; if the download or the decoding throws, the catch leaves
                    // result as the empty dictionary created above.
                    result = CommonData.AppUtils.JsonDecode(w.DownloadString(string.Format("{3}/getUserData_gallery.php?Code={0}&SiteCode={1}&SiteID={2}", AppData.User.ProgramCode, siteCode, siteID, Program.a.buGallery)));
                    return result;
                }
            }
            catch
            {
            }
            return result;
        }

        public static void GetUserDataAsync(string siteCode, string siteID, Action<String> DoComplete)
        {
            try
            {
                using (WebClient w = new WebClient())
                {
                    // e.Result throws if the download failed or was cancelled, so such a request
                    // returns before reading it and DoComplete is not called.
                    w.DownloadStringCompleted += (sender, e) =>
                    {
                        if (e.Error != null || e.Cancelled)
                            return;
                        DoComplete(e.Result);
                    };

                    // This call returns as soon as the request starts and the text arrives later
                    // through the handler above; an exception while starting the request is
                    // swallowed by the catch below.
                    w.DownloadStringAsync(new System.Uri(string.Format("{3}/getUserData_gallery.php?Code={0}&SiteCode={1}&SiteID={2}", AppData.User.ProgramCode, siteCode, siteID, Program.a.buGallery)));
                }
            }
            catch
            {
            }
        }

        public static void SetUserData(Dictionary<string, string> userData)
        {
            try
            {
                // Aggregate folds each key/value pair of userData into one NameValueCollection
                // that is posted as the form fields; any exception, including the one LINQ throws
                // for a null userData, is swallowed and the caller gets no signal.
                new CommonLib.BeatHttp().SendUrl(string.Format("{0}/saveUserData_gallery.php", Program.a.buGallery), BeatHttp.Method.POST, userData.Aggregate(new System.Collections.Specialized.NameValueCollection(), (n, kv) => { n.Add(kv.Key, kv.Value); return n; }));
            }
            catch
            {
            }
            return;
        }

        public static Dictionary<string, Dictionary<string, Dictionary<string, string>>> GetUserDataAll()
        {
            Dictionary<string, Dictionary<string, Dictionary<string, string>>> result = new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();
            try
            {
                using (WebClient w = new WebClient())
                {
                    // Only the program code is sent, with no site code or ID, so one request
                    // returns the data for every site at once as a three-level dictionary; a
                    // failure leaves the empty outer dictionary created above.
                    result = CommonData.AppUtils.JsonDecode2(w.DownloadString(string.Format("{1}/getUserDataAll_gallery.php?Code={0}", AppData.User.ProgramCode, Program.a.buGallery)));
                    return result;
                }
            }
            catch (Exception)
            {
            }
            return result;
        }

        public static string GetPreviewHTML(string siteCode, string siteID)
        {
            string result = "";
            try
            {
                using (WebClient w = new WebClient())
                {
                    // The response body is returned as-is without parsing; on any failure the
                    // empty string set above is returned.
                    result = w.DownloadString(string.Format("{3}/preview_gallery.php?Code={0}&SiteCode={1}&SiteID={2}", AppData.User.ProgramCode, siteCode, siteID, Program.a.buGallery));
                    return result;
                }
            }
            catch (Exception)
            {
            }
            return result;
        }
    }
}
