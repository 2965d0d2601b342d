/*
 * Logs into a seller admin site chosen by a site code, using either WatiN-driven Internet Explorer
 * or a Selenium ChromeDriver, and then moves the browser to a requested page such as a product
 * edit, product search, order detail, inquiry or settlement page. The constructor sets WatiN
 * options, picks the browser, works out dddcode from the mall table and calls SCMLogin. SCMLogin
 * runs SCMLoginThread on an STA thread and waits for it, then ends the process. SCMLoginThread
 * loads the per-site login data, navigates, fills fields through SetTextField, submits by the
 * configured action, may recurse for a second account, and finally recurses with isLogined set so
 * that DoType performs the page move. The fields isLogined, isLoading, Second_login, url, fs and
 * sData carry state between these calls, and tlock serialises the login work.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using CommonData;
using CommonLib;
using HtmlAgilityPack;
using IfacesEnumsStructsClasses;
using Microsoft.Win32;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using WatiN.Core;
using WatiN.Core.Constraints;
using WatiN.Core.Exceptions;

namespace LORROLIN
{
    /// <summary>
    /// Holds one login session for a single site; the browser objects it creates are released in
    /// Dispose.
    /// </summary>
    public sealed class BeatSCMLogin : IDisposable
    {
        /// <summary>
        /// Start parameters: credentials (id, pw, id2), extra per-site values etc through etc6,
        /// site and dll codes, and the browser choice.
        /// </summary>
        public DScmStartInfo info;
        /// <summary>
        /// Target page for DoType; copied from the caller in SCMLogin and read again at the top of
        /// each SCMLoginThread call.
        /// </summary>
        public MovePageType type;
        /// <summary>
        /// Codes for the target page; DoType reads args[0] as the product, order or inquiry code
        /// and later entries as sub codes.
        /// </summary>
        public string[] args;
        public DataTable MallTable;
        /// <summary>
        /// Source of sData; a fresh instance is created on every login pass rather than reused.
        /// </summary>
        public DScmLoginInfo ScmLoginInfo;
        /// <summary>
        /// Per-site templates for login URL, field names, submit command and page URLs; several
        /// branches rewrite its LoginURL, field names and command before use.
        /// </summary>
        public DScmLoginInfoData sData;

        /// <summary>
        /// Becomes true only after a full login pass; the next SCMLoginThread call then skips login
        /// and goes straight to DoType.
        /// </summary>
        private bool isLogined = false;
        /// <summary>
        /// Re-entry guard for SCMLoginThread; it is cleared by hand before every deliberate
        /// recursive call, otherwise the nested call would return at once.
        /// </summary>
        public bool isLoading = false;
        [CLSCompliant(false)] public IE ie { get; set; }

        /// <summary>
        /// True only when the local browser is not requested and Chrome is; every browser helper
        /// below branches on it.
        /// </summary>
        bool UseChrome = false;
        /// <summary>
        /// Plain HTTP client used by ESM_login and search_GoodsNo, separate from the browser
        /// session.
        /// </summary>
        [CLSCompliant(false)] public BeatHttp wc { get; set; }
        /// <summary>
        /// Driver service created once in the constructor; its process is killed by id after the
        /// login thread ends.
        /// </summary>
        private ChromeDriverService driverservice { get; set; }
        [CLSCompliant(false)] public ChromeDriver chrome { get; set; }
        private ChromeOptions chromeOptions { get; set; }

        /// <summary>
        /// Target URL shared between DoType and SetQuickUrl, which rewrites this field in place.
        /// </summary>
        private string url = "";
        /// <summary>
        /// Search field name picked in the product search branch; the order search branch tests its
        /// current value before assigning it again.
        /// </summary>
        private string fs = "";

        /// <summary>
        /// Chooses between the two B118 order detail pages; set to false when the page seen after
        /// login references neoproduct_category.html.
        /// </summary>
        private bool makeShopNew = true;
        /// <summary>
        /// Code every branch below switches on; either the prefix of the site code before '-' or
        /// the dll code.
        /// </summary>
        private string dddcode = "";
        /// <summary>
        /// Set from the ESM_login response when that response contains the home redirect.
        /// </summary>
        private bool ESM_isLogined = false;
        /// <summary>
        /// Number of ESM_login retries so far; capped at 10 and reset to zero after a successful
        /// call.
        /// </summary>
        private int loginNo = 0;
        private object tlock = new object();

        /// <summary>
        /// Set when a second account in etc2 is used for A011 or B041; it changes which fields are
        /// filled and skips navigation on the nested pass.
        /// </summary>
        private bool Second_login = false;

        /// <summary>
        /// When true, scripts are sent as a javascript: URL through GoToNoWait instead of
        /// RunScript.
        /// </summary>
        private bool ieVer11 = false;
        /// <summary>
        /// Notice window shown while ActivateIE keeps Internet Explorer offline.
        /// </summary>
        NoticeForm nf = new NoticeForm();

        public BeatSCMLogin() {
            wc = new BeatHttp();
        }

        /// <summary>
        /// Runs the whole login and page move before returning, and the login thread ends the
        /// process when it finishes.
        /// </summary>
        public BeatSCMLogin(DScmStartInfo ifo) {
            wc = new BeatHttp();
            info = ifo;

            // WatiN global settings: dialogs are left open for the code to handle, new IE windows
            // are visible, and page loads may wait up to 480 seconds.
            Settings.AutoCloseDialogs = false;
            Settings.AutoMoveMousePointerToTopLeft = false;
            Settings.AutoStartDialogWatcher = false;
            Settings.MakeNewIeInstanceVisible = true;
            Settings.MakeNewIe8InstanceNoMerge = true;
            Settings.WaitForCompleteTimeOut = 480;

            // Reads the Internet Explorer version from the registry; if the key or value is
            // missing, the null result makes this line throw and construction fails.
            ieVer11 = (Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Internet Explorer").GetValue("Version").ToString().StartsWith("9.11"));

            UseChrome = !ifo.UseLocalBrowser && ifo.UseChromeBrowser;
            if (UseChrome) {
                // Looks for the driver executable in the directory of the running assembly.
                driverservice = ChromeDriverService.CreateDefaultService(Directory.GetParent(Assembly.GetExecutingAssembly().Location).FullName);
                driverservice.HideCommandPromptWindow = true;

                chromeOptions = new ChromeOptions();
                chromeOptions.AddArgument("test-type");
            }
            // Rows.Find needs site_code as the primary key of MallTable; Convert.ToString turns a
            // DBNull login_code into an empty string.
            string login_code = Convert.ToString(info.MallTable.Rows.Find(info.site_code)["login_code"]);
            // An empty login_code or an empty dll_code both force the site-code path below.
            if (String.IsNullOrEmpty(login_code) || String.IsNullOrEmpty(info.dll_code))
                login_code = "SITE";

            // For example site_code "A077-2" gives dddcode "A077" and "B118" stays "B118"; any
            // other login_code uses dll_code as it is.
            if (login_code.ToUpper() == "SITE")
                dddcode = (info.site_code.Contains("-") ? info.site_code.Split('-')[0] : info.site_code);
            else
                dddcode = info.dll_code;

            SCMLogin(ifo.MoveType, ifo.args, ifo.MallTable);
        }

        /// <summary>
        /// Treats the browser as alive when a cheap property can be read; an exception from a
        /// closed window or ended session yields false.
        /// </summary>
        public bool isIEAlive() {
            if (UseChrome) {
                if (chrome == null) return false;
                try {
                    // Reading WindowHandles fails once the driver session is gone, which is the
                    // signal used here.
                    int handles = chrome.WindowHandles.Count;
                    return true;
                } catch { }
            } else {
                if (ie == null) return false;
                try {
                    // With the local browser option an existing IE object counts as alive without
                    // touching its window.
                    if (info.UseLocalBrowser)
                        return true;
                    int hwnd = ie.NativeBrowser.hWnd;
                    return true;
                } catch { }
            }
            return false;
        }

        public bool CheckLogined() {
            return true;
        }

        /// <summary>
        /// Stores the request in fields, then runs the login on a new thread and blocks the caller
        /// until it ends.
        /// </summary>
        public void SCMLogin(MovePageType type, string[] args, DataTable MallTable) {
            try {
                // A call made while a login is still running is ignored.
                if (isLoading) return;

                this.type = type;
                this.args = args;
                this.MallTable = MallTable;
                // After the login work the thread kills the driver process and ends the whole
                // application, so callers do not continue after a normal finish.
                Thread thread = new Thread(() => {
                    try {
                        isLogined = false;
                        SCMLoginThread(true);
                        // The driver is stopped once, after the outermost login and its re-logins.
                        if (UseChrome && driverservice != null) {
                            try {
                                Process.GetProcessById(driverservice.ProcessId).Kill();
                            } catch { }
                        }
                        try {
                            Environment.Exit(0);
                        } catch { }
                    } catch { }
                    return;
                });
                // WatiN drives Internet Explorer through COM and needs a single-threaded
                // apartment.
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                // Join makes the constructor and SCMLogin synchronous with the login thread.
                thread.Join();
            } catch { }
        }

        /// <summary>
        /// Does one login pass; newIE decides whether a browser is created first. Recursion on the
        /// same thread re-enters tlock, which Monitor allows.
        /// </summary>
        public void SCMLoginThread(bool newIE) {
            // Checked outside the lock, so a call arriving during a running pass returns instead
            // of waiting.
            if (isLoading) return;
            lock (tlock) {
                isLoading = true;
                try {
                    MovePageType type = this.type;
                    String[] args = this.args;

                    // Seconds passed to WaitForComplete after navigation and scripts; B118 and
                    // C005 use 3 instead of 10.
                    int sleeptime = 10;
                    if (dddcode.Equals("B118") || dddcode.Equals("C005")) //메이크샵이 느림
                        sleeptime = 3;

                    // Entered on the pass after login, and also on the first pass for 상품보기페이지
                    // (except C005), which therefore opens a browser and navigates without logging
                    // in.
                    if (isLogined || (type == MovePageType.상품보기페이지 && dddcode != "C005")) {
                        if (type == MovePageType.상품보기페이지) {
                            if (UseChrome) {
                                chrome = new ChromeDriver(driverservice, chromeOptions);
                                chrome.Manage().Window.Maximize();
                                chrome.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(5);
                            } else {
                                // The attach timeout is lowered to 2 seconds just for creating the
                                // browser and restored in finally, so later WatiN calls keep their
                                // old value.
                                int timeout = WatiN.Core.Settings.AttachToBrowserTimeOut;
                                try {
                                    WatiN.Core.Settings.AttachToBrowserTimeOut = 2;
                                    // Starts IE in a new process; if that fails, the code tries to
                                    // attach to an existing blank window for up to 2 seconds.
                                    ie = new IE(true);
                                } catch {
                                    try {
                                        ie = Browser.AttachTo<IE>(Find.ByUrl("about:blank"), 2);
                                    } catch { }
                                } finally {
                                    WatiN.Core.Settings.AttachToBrowserTimeOut = timeout;
                                }
                            }
                        }
                        // A closed or failed browser ends the pass here without a page move.
                        if (!isIEAlive()) return;
                        // For A008 and A027 the account row is chosen again before moving, except
                        // for 상품보기페이지; a failure there throws and the catch below skips DoType.
                        if (dddcode.Equals("A008") || dddcode.Equals("A027")) { //쿠팡
                            if (type != MovePageType.상품보기페이지)
                                ReLogin_A027(info);
                        }
                        DoType(dddcode);
                        return;
                    }

                    // Login data is loaded afresh on each pass, so changes made on an earlier pass
                    // to sData fields do not carry over.
                    ScmLoginInfo = new DScmLoginInfo();
                    sData = ScmLoginInfo.GetData(dddcode, MallTable);
                    // Sites whose login URL holds the [#ETC1#] token get info.etc in its place.
                    sData.LoginURL = sData.LoginURL.Replace("[#ETC1#]", info.etc);

                    // Nested second-login passes pass false and keep working in the browser
                    // already open.
                    if (newIE) {
                        if (UseChrome) {
                            chrome = new ChromeDriver(driverservice, chromeOptions);
                            chrome.Manage().Window.Maximize();
                            chrome.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(5);
                        } else {
                            int timeout = WatiN.Core.Settings.AttachToBrowserTimeOut;
                            try {
                                WatiN.Core.Settings.AttachToBrowserTimeOut = 2;
                                ie = new IE(true);
                            } catch {
                                try {
                                    ie = Browser.AttachTo<IE>(Find.ByUrl("about:blank"), 2);
                                } catch { }
                            } finally {
                                WatiN.Core.Settings.AttachToBrowserTimeOut = timeout;
                            }
                        }
                    }
                    // Strips one trailing slash from the shop address before adding the path, e.g.
                    // "shop/" gives "shop/login/login.html"; an empty etc throws here and the
                    // catch ends the pass.
                    if (dddcode.Equals("B118")) {
                        if (info.etc.ToString().Substring(info.etc.Length - 1, 1) == "/") info.etc = info.etc.Substring(0, info.etc.Length - 1);
                        GoToUrl(string.Format("{0}/login/login.html", info.etc), sleeptime);
                    } else if (dddcode == "B917") {
                        if (info.etc2.ToString().Substring(info.etc2.Length - 1, 1) == "/") info.etc2 = info.etc2.Substring(0, info.etc2.Length - 1);
                        GoToUrl(string.Format("{0}/shop/admin/login/login.php", info.etc2), sleeptime);
                    } else if (dddcode == "B727") {
                        // B727 formats the account id into the host name of the login page.
                        GoToUrl(string.Format(@"{0}.shop.blogpay.co.kr/controller/login", info.id), sleeptime);
                    } else if (!Second_login || (dddcode != "A011" && dddcode != "B041")) {
                        if (dddcode.Equals("B710"))
                        {
                            if (info.id.ToString().Substring(info.id.Length - 1, 1) == "/")
                                info.id = info.id.Substring(0, info.id.Length - 1);
                            GoToUrl(string.Format(@"{0}/root/index.php", info.id), sleeptime);
                        } else if (dddcode == "B691")
                        {
                            if (info.etc2.ToString().Substring(info.etc2.Length - 1, 1) == "/")
                                info.etc2 = info.etc2.Substring(0, info.etc2.Length - 1);
                            GoToUrl(string.Format(@"{0}/base/login.php", info.etc2), sleeptime);
                        } else if (dddcode == "B667") //신세계몰관리자(B667)
                        {
                            // B667 fills and submits by script here, then clears LoginCommand so
                            // the generic fill-and-submit step below is skipped.
                            sData.LoginRunActionMethod = LoginActionMethod.JAVASCRIPT실행;
                            GoToUrl(sData.LoginURL, sleeptime);
                            sData.LoginCommand = null;
                            ie.RunScript(string.Format("application.mainframe.VFrameSet0.LoginFrame.form.div_Login.edt_LoginId.value='{0}';", info.id));
                            ie.RunScript(string.Format("application.mainframe.VFrameSet0.LoginFrame.form.div_Login.edt_LoginPassword.value='{0}';", info.pw));
                            ie.RunScript("application.mainframe.VFrameSet0.LoginFrame.form.fn_LoginValidation();");
                            ie.WaitForComplete(sleeptime);
                        } else if (dddcode == "B685") {
                            // B685 allows up to 200 seconds for its login page to finish loading.
                            GoToUrl(sData.LoginURL, 200);
                        } else if (dddcode == "B688" || dddcode == "C688") {
                            GoToUrl(sData.LoginURL, sleeptime);
                            // B688 and C688 need the first element with class btn_login clicked
                            // before the login fields appear.
                            RunScript("document.getElementsByClassName('btn_login')[0].click()", sleeptime);
                        } else if (dddcode == "A004") { // 롯데아이몰(A004) 는 동일 ie 탭에서 로그인 안됨.
                            GoToUrl(sData.LoginURL, sleeptime);
                            // A004 sets SELLERGB to SCMOOP before the generic step fills id and
                            // password.
                            SetTextField("SELLERGB", "SCMOOP", ie, dddcode, chrome, 0);
                        } else {
                            bool BrowserRetry = false;

                            // C003 takes its login URL from the data of the full site code and
                            // submits through a hidden channel input instead of typed credentials.
                            if (dddcode == "C003") { // G마켓플렉스 동작방식 변경 ( 크롬ID -> 크롬ID 로그인 )
                                DScmLoginInfoData targetData = ScmLoginInfo.GetData(info.site_code, MallTable);
                                sData.LoginURL = targetData.LoginURL;
                                string timestamp = System.DateTime.UtcNow.ToString("yyyyMMddHHmmss");
                                // The channel value is "id::timestamp", with a 14-digit UTC
                                // timestamp, DES-encrypted with the id as key and URL-encoded only
                                // under IE 11.
                                string encrypted = AppUtils.DESEncryption(string.Format("{0}::{1}", info.id, timestamp), info.id);
                                encrypted = (ieVer11 ? AppUtils.urlencode(encrypted) : encrypted);
                                sData.LoginCommand = string.Format("javascript:$(\"#loginform\").append(\"<input type=hidden name=channel value='{0}'>\");void(0);$(\"#loginform\").submit();", encrypted);
                            }

                            // For A077 on the edit and order detail pages IE is put offline while
                            // logging in; the finally block turns it back online.
                            if (dddcode == "A077") {
                                if (type == MovePageType.상품수정페이지 || type == MovePageType.주문상세페이지)
                                    ActivateIE(false);

                                // Under Chrome the login URL is loaded a second time if the
                                // browser ends on a different URL.
                                if (UseChrome) BrowserRetry = true;

                                // A non-empty etc5 replaces the login id for A077.
                                if (!String.IsNullOrEmpty(info.etc5))
                                    info.id = info.etc5;
                                if (info.id == "sampleuser2009") {
                                    info.id = "sampleuser2017@mail.example";
                                    info.pw = "PASSWORD_PLACEHOLDER";
                                }
                                // When etc6 selects the alternate login, both the login URL and
                                // the id and password field names are replaced.
                                if (info.etc6 != null && info.etc6 == "naver") {
                                    sData.LoginURL = "https://nid.naver.com/nidlogin.login?url=https%3A%2F%2Fsell.smartstore.naver.com%2F%23%2FnaverLoginCallback%3Furl%3Dhttps%253A%252F%252Fsell.smartstore.naver.com%252F%2523%252Fhome%252Fdashboard";
                                    sData.LoginIDField = "id";
                                    sData.LoginPWField = "pw";
                                }
                            }

                            // 2022-07-09 SCM > 11번가 naver login 관련
                            if (dddcode == "B707" && info.etc6 != null && info.etc6 == "naver") {
                                sData.LoginURL = "https://nid.naver.com/nidlogin.login?url=https%3A%2F%2Fadmin.pay.naver.com%2Fnid%2Fcheck";
                                sData.LoginIDField = "id";
                                sData.LoginPWField = "pw";

                                // This login page is submitted through its first form rather than
                                // the site's own command.
                                sData.LoginCommand = "javascript:document.forms[0].submit();";
                            }

                            // The retry flag is true only for A077 under Chrome.
                            GoToUrl(sData.LoginURL, sleeptime, BrowserRetry);
                        }
                    }

                    // B325 reloads the login page once after navigating.
                    if (dddcode == "B325") {
                        Refresh();
                    }

                    if (!isIEAlive()) return;

                    // Without a submit command no fields are filled and the pass goes on as if
                    // logged in.
                    if (!string.IsNullOrEmpty(sData.LoginCommand)) {
                        string id = info.id;
                        // C001 logs in with id2, B710 with etc as the id, and B609 fills the extra
                        // field with etc2.
                        if (dddcode == "C001") {
                            id = info.id2; //G9 에서 G10안 으로 들어가는 경우.
                        }
                        if (dddcode == "B710") {
                            id = info.etc;
                        }
                        if (dddcode == "B609") {
                            info.etc = info.etc2;
                        }

                        // Second-pass adjustments: A011 fills only the password, taken from etc2;
                        // B041 fills only the extra field, also from etc2.
                        if (Second_login) {
                            // G마켓 Retry G9 로그인 처리
                            if (dddcode == "A011") {
                                sData.LoginIDField = null;
                                info.pw = info.etc2;
                            } else if (dddcode == "B041") {
                                sData.LoginIDField = null;
                                sData.LoginPWField = null;
                                info.etc = info.etc2;
                            }
                        }

                        // Empty field names are skipped, so a site can fill any subset of id,
                        // password and extra field.
                        if (!string.IsNullOrEmpty(sData.LoginIDField))
                            SetTextField(sData.LoginIDField, id, ie, dddcode, chrome, 0);
                        if (!string.IsNullOrEmpty(sData.LoginPWField))
                            SetTextField(sData.LoginPWField, info.pw, ie, dddcode, chrome, 0);
                        // A missing extra field is tolerated and does not stop the submit.
                        try {
                            if (!string.IsNullOrEmpty(sData.LoginETCField))
                                SetTextField(sData.LoginETCField, info.etc, ie, dddcode, chrome, 0);
                        } catch (Exception) { }
                        // A short pause lets scripts on the page react to the typed values before
                        // submitting.
                        Thread.Sleep(200);

                        try {
                            // The element lookups here use the IE object; any failure in
                            // submitting is swallowed and the pass still continues toward
                            // isLogined.
                            switch (sData.LoginRunActionMethod) {
                                case LoginActionMethod.ID객체클릭:
                                    // The command names the element to click; its id is tried
                                    // first and its name only if no element with that id exists.
                                    if (ie.Element(Find.ById(sData.LoginCommand)).Exists) { ie.Element(Find.ById(sData.LoginCommand)).ClickNoWait(); } else { ie.Element(Find.ByName(sData.LoginCommand)).ClickNoWait(); }
                                    ie.WaitForComplete(sleeptime);
                                    break;
                                case LoginActionMethod.버튼객체클릭:
                                    if (ie.Button(Find.ById(sData.LoginCommand)).Exists) { ie.Button(Find.ById(sData.LoginCommand)).ClickNoWait(); } else { ie.Button(Find.ByName(sData.LoginCommand)).ClickNoWait(); }
                                    ie.WaitForComplete(sleeptime);
                                    break;
                                case LoginActionMethod.JAVASCRIPT실행: //functionName
                                    RunScript(sData.LoginCommand, sleeptime);
                                    break;
                                // For ALERT알림 the command text is only shown to the user; nothing
                                // is submitted.
                                case LoginActionMethod.ALERT알림:
                                    MessageBox.Show(sData.LoginCommand);
                                    break;
                            }
                        } catch { }
                    }

                    // Chooses the B118 order detail page later in DoType from a marker in the page
                    // HTML after login.
                    if (dddcode.Equals("B118") && this.getHtml().Contains("src=\"neoproduct_category.html")) {
                        makeShopNew = false;
                    }

                    // With a second account in etc2, B041 sets Second_login and repeats the login
                    // on the same browser; with etc2 empty it returns before isLogined is set, so
                    // no page move happens.
                    if (dddcode == "B041") {
                        if (chrome != null) {
                            // On the nested pass under Chrome the repeat stops once the URL holds
                            // the expected post-login path; the IE branch returns when the URL
                            // does not hold it.
                            if (Second_login && chrome.Url.Contains("scm.10x10.co.kr/partner/index.asp")) return;

                            // 2018-10-24 ( G마켓 2차 로그인(G9) 처리 )
                            if (!string.IsNullOrEmpty(info.etc2.ToString())) {
                                Second_login = true;
                                isLogined = false;
                                // Must be cleared here, or the nested call would see isLoading and
                                // return at once.
                                isLoading = false;
                                SCMLoginThread(false);
                            } else {
                                return;
                            }
                        } else if (ie != null) {
                            if (Second_login && !ie.Url.Contains("scm.10x10.co.kr/partner/index.asp")) return;
                            if (!string.IsNullOrEmpty(info.etc2.ToString())) {
                                Second_login = true;
                                isLogined = false;
                                isLoading = false;
                                SCMLoginThread(false);
                            } else {
                                return;
                            }
                        }
                    }

                    /*2018-03-16 G9 -> 옥션 에러처리 추가 */
                    if (dddcode == "A011") {
                        // A011 follows the same second-account scheme as B041, checking its own
                        // post-login path.
                        if (chrome != null) {
                            if (Second_login && chrome.Url.Contains("withgs.gsshop.com/cmm/main")) return;

                            // 2018-10-24 ( 옥션 사점확정코드 에러 2차계정 다시 로그인 )
                            if (!string.IsNullOrEmpty(info.etc2.ToString())) {
                                Second_login = true;
                                isLogined = false;
                                isLoading = false;
                                SCMLoginThread(false);
                            } else {
                                return;
                            }
                        } else if (ie != null) {
                            if (Second_login && !ie.Url.Contains("withgs.gsshop.com/cmm/main")) return;
                            if (!string.IsNullOrEmpty(info.etc2.ToString())) {
                                Second_login = true;
                                isLogined = false;
                                isLoading = false;
                                SCMLoginThread(false);
                            } else {
                                return;
                            }
                        }
                    }

                    /* 1차 로그인 완료 후 1040번 버튼 클릭 > 바로 이동 */
                    if (dddcode == "B685") {
                        // B685 needs a second step: the extra field is filled on the page after
                        // the first login and the button with id button-1040 is clicked.
                        SetTextField(sData.LoginETCField, info.etc, ie, dddcode, chrome, 0);
                        RunScript("document.getElementById('button-1040').click();", sleeptime);
                    }


                    // Both flags are set before recursing so the nested call takes the logged-in
                    // branch and runs DoType.
                    isLogined = true;
                    isLoading = false;

                    if (!isIEAlive()) return;

                    // The nested call sees isLogined and, for 상품보기페이지, opens a fresh browser when
                    // newIE is true before moving.
                    SCMLoginThread(newIE);
                } catch (COMException e) {
                    System.Console.WriteLine(e.Message);
                } catch {
                } finally {
                    // 쿠팡(읽기전용) 강제로그인 처리
                    if (dddcode == "A077") {
                        if (type == MovePageType.상품수정페이지 || type == MovePageType.주문상세페이지)
                            ActivateIE(true);
                    }
                    // Cleared in finally so a failed pass does not block later calls.
                    isLoading = false;
                }
            }
        }

        /// <summary>
        /// Reloads the current page in whichever browser is in use.
        /// </summary>
        private void Refresh() {
            if (UseChrome) {
                this.chrome.Navigate().Refresh();
                return;
            }
            this.ie.Refresh();
        }

        /// <summary>
        /// t false puts IE offline and shows the notice; t true brings IE online and closes the
        /// notice. Chrome is left alone and errors are ignored.
        /// </summary>
        private void ActivateIE(bool t) {
            if (UseChrome) return;
            try {
                (ie.InternetExplorer as IWebBrowser2).Offline = !t;
                // Close disposes the form, so a later Show on the same instance fails and is
                // swallowed by the catch.
                if (t) {
                    nf.Close();
                } else {
                    nf.Show();
                    nf.BringToFront();
                }
            } catch { }
        }

        /// <summary>
        /// Navigates the active browser; sleepTime is used only for IE, where 0 means no wait for
        /// the page to complete.
        /// </summary>
        private void GoToUrl(string url, int sleepTime = 0, bool isRetry = false) {
            if (UseChrome) {
                // Selenium navigation returns once the page has loaded, so Chrome needs no
                // separate wait.
                chrome.Navigate().GoToUrl(url);
                // The retry compares the exact strings, so any redirect or change such as an added
                // trailing slash triggers one more navigation.
                if (isRetry && url != chrome.Url) chrome.Navigate().GoToUrl(url);
            } else {
                // GoToNoWait returns at once, and WaitForComplete below is what waits up to
                // sleepTime seconds.
                ie.GoToNoWait(url);
                if (sleepTime != 0) ie.WaitForComplete(sleepTime);
                if (isRetry && url != ie.Url) {
                    ie.GoToNoWait(url);
                    if (sleepTime != 0) ie.WaitForComplete(sleepTime);
                }
            }
        }

        /// <summary>
        /// Runs JavaScript in the page: directly under Chrome, and under IE by RunScript or as a
        /// javascript: URL, then waits sleepTime seconds if nonzero.
        /// </summary>
        private void RunScript(string script, int sleepTime) {
            if (UseChrome) {
                chrome.ExecuteScript(script);
                return;
            }

            // Under IE 11 the script is first passed to GoToNoWait as given, and only an exception
            // there leads to the javascript: URL form.
            if (ieVer11) {
                try {
                    ie.GoToNoWait(script);
                } catch {
                    ie.GoToNoWait(ScriptCommand(script));
                }
            } else {
                try {
                    // On older IE a RunScriptException falls back to the javascript: URL form.
                    ie.RunScript(script);
                } catch (RunScriptException) {
                    ie.GoToNoWait(ScriptCommand(script));
                }
            }

            // Timeouts or errors while waiting after the script are ignored.
            try {
                if (sleepTime != 0)
                    ie.WaitForComplete(sleepTime);
            } catch { }
        }

        /// <summary>
        /// Returns the current page source, or an empty string when the browser cannot be read.
        /// </summary>
        private string getHtml() {
            try {
                if (UseChrome)
                    return chrome.PageSource;

                return ie.Html;
            } catch { }
            return "";
        }

        /// <summary>
        /// Wraps a command in a javascript: URL and strips every space, so "logInForm( 3 )" becomes
        /// "JavaScript:logInForm(3);void(0);"; spaces inside quoted values are removed too.
        /// </summary>
        private string ScriptCommand(string Command) {
            return string.Format(@"JavaScript:{0};void(0);", Command.Replace(" ", ""));
        }

        /// <summary>
        /// Moves the logged-in browser to the page given by type, building the URL from sData
        /// templates, args and per-site rules.
        /// </summary>
        private void DoType(string site_code) {
            try {
                // Before any move, a pending Chrome alert is accepted or open IE dialogs are
                // closed so navigation is not blocked.
                if (!type.Equals(MovePageType.이동없음)) {
                    if (UseChrome) {
                        try {
                            chrome.SwitchTo().Alert().Accept();
                        } catch {
                        }
                    } else {
                        // 새로 로그인할때 ie Reload에러시 오류창 제거
                        try {
                            ie.HtmlDialogs.CloseAll();
                        } catch { }
                    }
                }

                switch (type) {
                    case MovePageType.상품보기페이지:
                        // 상품보기페이지 just opens the URL passed in args[0].
                        GoToUrl(args[0].Trim(), 0);
                        break;
                    case MovePageType.상품수정페이지:
                        //2014-02-18 3.0에서는 상품모번호로 처리
                        if (site_code.Equals("A006") || site_code.Equals("A001")) {
                            // For A006 and A001 with an empty product code, the code is looked up
                            // over HTTP after an ESM_login with the matching site type.
                            if (string.IsNullOrEmpty(args[0].Trim())) {
                                if (site_code.Equals("A006")) ESM_login("GMKT");
                                if (site_code.Equals("A001")) ESM_login("IAC");
                                string pcode = search_GoodsNo(args[0].Trim(), "", "");
                                args[0] = pcode;
                            }
                        }

                        if (site_code.Equals("B118")) {
                            string etcUrl = "";
                            Match m = System.Text.RegularExpressions.Regex.Match(ie.Url, "(https?://[^/]*/)");
                            if (m.Success) {
                                etcUrl = m.Groups[1].ToString();
                            } else {
                                etcUrl = info.etc.ToString();
                            }
                            // The trailing slash is removed before the path is appended, so the
                            // result has a single slash.
                            if (etcUrl.Substring(etcUrl.Length - 1, 1) == "/") etcUrl = etcUrl.Substring(0, etcUrl.Length - 1);
                            url = string.Format(@"{0}/makeshop/newmanager/neoproduct_registry.html?type=upd&prod_uid={1}&popup=YES", etcUrl, args[0].Trim());
                        } else if (site_code.Equals("B083")) {
                            // B083 puts info.etc in front of the host name and the product code in
                            // the query.
                            url = string.Format(@"http://{0}.cafe24.com/admin/php/shop1/g/modify_product_f.php?product_no={1}", info.etc, args[0].Trim());
                        } else if (site_code.Equals("B917") || site_code.Equals("B691")) {
                            // The template is split on '/', so segments 0 and 1 are the scheme and
                            // the empty part between the two slashes, and segment 2 is the host
                            // that etc2 replaces.
                            string[] mapping = sData.ProdEditURL.Split('/');
                            for (int idx = 0; idx < mapping.Length; idx++) {
                                if (idx != 0 && idx != 1) { // 24.07.25 adm 홈페이지명 연동
                                    if (idx == 2) {
                                        url = info.etc2;
                                        if (url.Substring(url.Length - 1, 1) == "/") url = url.Substring(0, url.Length - 1);
                                        if (!url.Contains("http://") && !url.Contains("https://")) url = string.Format(@"http://{0}", url);
                                    } else url = url + "/" + mapping[idx];
                                }
                            }
                            // Only {PCODE} is replaced for B917 and B691.
                            url = url.Replace("{PCODE}", args[0].Trim());
                        } else {
                            // A083, A084 and A085 open the product menu first; Chrome clicks only
                            // links it finds, while IE clicks unconditionally and a missing link
                            // ends DoType through the outer catch.
                            if (site_code.Equals("A083") || site_code.Equals("A084") || site_code.Equals("A085")) {
                                if (UseChrome) {
                                    if (chrome.FindElementsById("a_1depth_2000000489").Count > 0) {
                                        chrome.FindElementById("a_1depth_2000000489").Click();
                                    }
                                    if (chrome.FindElementsByLinkText("상품정보 관리").Count > 0) {
                                        chrome.FindElementByLinkText("상품정보 관리").Click();
                                    }
                                } else {
                                    ie.Link(Find.ById("a_1depth_2000000489")).Click();
                                    ie.WaitForComplete();
                                    ie.Link(Find.ByText("상품정보 관리")).Click();
                                    ie.WaitForComplete();
                                }
                            }
                            //2022-07-28 쿠팡 입점 적용
                            if (args.Count() > 1)
                                url = sData.ProdEditURL.Replace("{PCODE}", args[0].Trim()).Replace("{ACODE}", args[1].Trim()).Replace("{PCODE_SUB}", args.Length > 2 ? args[2].Trim() : "");
                            else
                                url = sData.ProdEditURL.Replace("{PCODE}", args[0].Trim());
                        }

                        // A fixed one-second pause before opening the edit page.
                        Thread.Sleep(1000);
                        try {
                            if (!isIEAlive()) return;

                            // A ProdEditParam starting with "POST|" sends the edit page request as
                            // a form post, with the placeholders filled in the remaining text.
                            if (!string.IsNullOrEmpty(sData.ProdEditParam.Trim()) && sData.ProdEditParam.StartsWith("POST|")) {
                                string param = sData.ProdEditParam.Trim().Replace("POST|", "").Replace("{PCODE}", args[0].Trim()).Replace("{ACODE}", args.Length > 1 ? args[1].Trim() : "").Replace("{PCODE_SUB}", args.Length > 2 ? args[2].Trim() : "");
                                Navigator nav = new Navigator(ie);
                                // Navigator posts through the IE object; ProdEditParam being null
                                // makes Trim throw, and the catch then skips the move.
                                nav.Post(new Uri(url), param);
                            } else {
                                GoToUrl(url);
                            }
                        } catch { }
                        break;
                    // Opens the product search page, fills the search field with args[0] and runs
                    // the site's search command.
                    case MovePageType.상품검색페이지:
                        try {
                            url = sData.ProdSearchURL;
                            try {
                                if (!isIEAlive()) { return; }
                                GoToUrl(url, 5);
                            } catch {
                            }

                            // ProdSearchField is either "field" or "preset=value,field"; e.g.
                            // "type=code,keyword" presets field type to code and searches in
                            // keyword.
                            fs = (sData.ProdSearchField.Contains(",") ? sData.ProdSearchField.Split(',')[1] : sData.ProdSearchField);
                            // If the page source does not yet contain the field name, the page is
                            // loaded once more after a second.
                            if (!getHtml().Contains(fs)) {
                                Thread.Sleep(1000);
                                GoToUrl(url, 5);
                            }

                            if (sData.ProdSearchField.Contains(","))
                                SetTextField(sData.ProdSearchField.Split(',')[0].Split('=')[0], sData.ProdSearchField.Split(',')[0].Split('=')[1], ie, site_code, chrome, 0);
                            SetTextField(fs, args[0], ie, site_code, chrome, 0);

                            RunScript(sData.ProdSearchCommand, 0);
                        } catch { }
                        break;
                    case MovePageType.주문상세페이지:
                        try {
                            // SpecialOcode adapts args[0] to the order code form the site expects.
                            string ocode = SpecialOcode();

                            if (!string.IsNullOrEmpty(sData.OrderEditURL)) { //수정화면 바로가기 URL이 있으면
                                if (site_code.Equals("B118")) {
                                    string etcUrl = "";
                                    Match m = System.Text.RegularExpressions.Regex.Match(ie.Url, "(https?://[^/]*/)");
                                    if (m.Success) {
                                        etcUrl = m.Groups[1].ToString();
                                    } else {
                                        etcUrl = info.etc.ToString();
                                    }
                                    if (etcUrl.Substring(etcUrl.Length - 1, 1) == "/") etcUrl = etcUrl.Substring(0, etcUrl.Length - 1);
                                    // The newer detail page takes only the part of the order code
                                    // before the first '_', e.g. "1234_5" gives "1234".
                                    if (makeShopNew) {
                                        url = string.Format(@"{0}/makeshop/oomanager/oo_detail.html", etcUrl);
                                        string[] arrStr = ocode.Split('_');
                                        ocode = arrStr[0];
                                    } else {
                                        url = string.Format(@"{0}/makeshop/newmanager/orderdetail.html", etcUrl);
                                    }
                                } else if (site_code.Equals("B083")) {
                                    // The order placeholder is added to the B083 URL so the
                                    // replacement below fills it.
                                    url = string.Format(@"https://{0}.cafe24.com/admin/php/shop1/s_new/order_detail.php?order_id=", info.etc) + "{OCODE}";
                                } else if (site_code.Equals("B917") || site_code.Equals("B691")) {
                                    // Same host substitution as for product editing, with {OCODE}
                                    // filled later.
                                    string[] mapping = sData.OrderEditURL.Split('/');
                                    for (int idx = 0; idx < mapping.Length; idx++) {
                                        if (idx != 0 && idx != 1) { // 24.07.25 adm 홈페이지명 연동
                                            if (idx == 2) {
                                                url = info.etc2;
                                                if (url.Substring(url.Length - 1, 1) == "/") url = url.Substring(0, url.Length - 1);
                                                if (!url.Contains("http://") && !url.Contains("https://")) url = string.Format(@"http://{0}", url);
                                            }
                                            else url = url + "/" + mapping[idx];
                                        }
                                    }
                                } else {
                                    // OrderEditJS "1" means the command is run as a script instead
                                    // of opened as a URL.
                                    url = (sData.OrderEditJS.Equals("1") ? sData.OrderEditCommand : sData.OrderEditURL);
                                }

                                if (!string.IsNullOrEmpty(sData.OrderEditParam.Trim())) {
                                    string editParam = sData.OrderEditParam.Trim();
                                    // POST parameters get {OCODE} and, when more args exist,
                                    // {OSEQ}, {ACODE} and {PCODE}; the post ends the case without
                                    // the alive check or navigation below.
                                    if (editParam.StartsWith("POST|")) {
                                        editParam = editParam.Replace("POST|", "")
                                                             .Replace("{OCODE}", ocode.Trim());
                                        if (args.Length > 1) editParam = editParam.Replace("{OSEQ}", args[1].Trim())
                                                                                  .Replace("{ACODE}", args.Length > 2 ? args[2].Trim() : "")
                                                                                  .Replace("{PCODE}", args.Length > 3 ? args[3].Trim() : "");
                                        Navigator nav = new Navigator(ie);
                                        nav.Post(new Uri(url), editParam);
                                        break;
                                    } else {
                                        //parameter를 나열된 순서대로 들고간다. a=1,a=2,a=3 을 차례대로 순서대로 들고가므로 하나만 QuickEdit메뉴얼에 넣으면됨.
                                        sData.OrderEditParam.Trim().Split(',').Distinct().ToList().ForEach(o => {
                                            // Distinct drops repeated entries, so each placeholder
                                            // mapping is applied once to url.
                                            SetQuickUrl(o, ocode);
                                        });
                                    }
                                } else {
                                    // Without OrderEditParam the placeholders are replaced
                                    // directly; with a single arg only {OCODE} is filled and the
                                    // others stay as written.
                                    url = url.Replace("{OCODE}", ocode.Trim());
                                    if (args.Length > 1) url = url.Replace("{OSEQ}", args[1].Trim())
                                                                  .Replace("{ACODE}", args.Length > 2 ? args[2].Trim() : "")
                                                                  .Replace("{PCODE}", args.Length > 3 ? args[3].Trim() : "");
                                }
                                if (!isIEAlive()) return;

                                // The finished url is either run as script or opened.
                                if (sData.OrderEditJS.Equals("1"))
                                    RunScript(url, 0);
                                else
                                    GoToUrl(url);
                            } else if (string.IsNullOrEmpty(sData.OrderEditURL) && !string.IsNullOrEmpty(sData.OrderSearchURL)) {
                                // With no detail page but a search page, the user is told and the
                                // order search page is used instead.
                                MessageBox.Show("이 사이트는 주문 상세페이지가 없는 사이트로 QE기능을 지원하지 않습니다. \n 배송관리 페이지로 이동합니다.", "QE 접속", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                // A083 and A084 open the order menu first; under IE a missing link
                                // throws and the catch skips the rest.
                                if (site_code.Equals("A083") || site_code.Equals("A084")) {
                                    if (UseChrome) {
                                        if (chrome.FindElementsById("a_1depth_2000000496").Count > 0) {
                                            chrome.FindElementById("a_1depth_2000000496").Click();
                                        }
                                        if (chrome.FindElementsByLinkText("주문/배송 현황").Count > 0) {
                                            chrome.FindElementByLinkText("주문/배송 현황").Click();
                                        }
                                    } else {
                                        ie.Link(Find.ById("a_1depth_2000000496")).Click();
                                        ie.WaitForComplete();
                                        ie.Link(Find.ByText("주문/배송 현황")).Click();
                                        ie.WaitForComplete();
                                    }
                                }

                                url = sData.OrderSearchURL;

                                GoToUrl(url, 5);

                                // When fs holds a comma, the field is taken from ProdSearchField;
                                // otherwise OrderSearchField is used as the field name.
                                fs = (fs.Contains(",") ? sData.ProdSearchField.Split(',')[1] : sData.OrderSearchField);
                                if (!getHtml().Contains(fs)) {
                                    Thread.Sleep(1000);
                                    GoToUrl(url);
                                }

                                if (sData.OrderSearchField.Contains(","))
                                    SetTextField(fs.Split(',')[0].Split('=')[0], fs.Split(',')[0].Split('=')[1], ie, site_code, chrome, 0);
                                // The OCODE entry of OrderEditParam gives the index of the
                                // space-separated token to search with, e.g. "{OCODE}=1" on "X Y"
                                // selects "Y"; no OCODE entry makes First throw.
                                if (!string.IsNullOrEmpty(sData.OrderEditParam.Trim())) {
                                    int idx = Convert.ToInt32(sData.OrderEditParam.Trim().Split(',').ToList().Where(o => o.Contains("OCODE")).Select(o => o.Split('=')[1]).First().ToString());
                                    ocode = ocode.Split(' ')[idx];
                                }

                                // With a preset field only the first token of ocode is typed into
                                // the search field.
                                if (sData.OrderSearchField.Contains(","))
                                    SetTextField(fs.Split(',')[1], ocode.Split(' ')[0], ie, site_code, chrome, 0);
                                else
                                    SetTextField(fs, ocode, ie, site_code, chrome, 0);
                                RunScript(sData.OrderSearchCommand, 0);
                            } else {
                                // Neither a detail nor a search page: the user is told and the
                                // browser stays where it is.
                                MessageBox.Show("이 사이트는 주문 상세페이지가 없는 사이트로 QE기능을 지원하지 않습니다.", "QE 접속", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        } catch { }
                        break;
                    case MovePageType.문의상세페이지:
                        // The inquiry page takes args[0] as the {ACODE} value.
                        url = sData.CSEditURL.Replace("{ACODE}", args[0].Trim());
                        GoToUrl(url);
                        break;
                    case MovePageType.정산검색페이지:
                        url = sData.OSSearchURL;
                        GoToUrl(url);
                        break;
                    case MovePageType.이동없음:
                        break;
                }
                // Under IE a final wait of up to 5 seconds runs for any type other than the enum's
                // default value.
                if (type != default(MovePageType)) {
                    if (!UseChrome) ie.WaitForComplete(5);
                }
            } catch (COMException e) {
                System.Console.WriteLine(e.Message);
            } catch (Exception e) {
                if (e.Message.Contains("해당상품이 사이트에서 조회되지않습니다")) {
                    MessageBox.Show(e.Message);
                }
            }
        }
        private void SetTextField(string field, string value, IE ie, string site_code) {
            try {
                string html = ie.Html;
                if (ie.TextFields.Any(o => o.IdOrName == field) ||
                    ie.SelectLists.Any(o => o.IdOrName == field) ||
                    ie.TextFields.Any(o => o.Name == field) ||
                    ie.SelectLists.Any(o => o.Name == field)) {
                    if (site_code != "A001" && site_code != "A006" && site_code != "B325") {
                        try {
                            if (ieVer11)
                                ie.GoToNoWait(ScriptCommand(string.Format("document.all['{0}'].style.display='block'", field)));
                            else {
                                try {
                                    ie.RunScript(string.Format("document.all['{0}'].style.display='block'", field));
                                } catch (RunScriptException) {
                                    ie.GoToNoWait(ScriptCommand(string.Format("document.all['{0}'].style.display='block'", field)));
                                }
                            }
                        } catch { }
                    }
                    if (ie.TextField(Find.ByName(field)).Exists) {
                        ie.TextField(Find.ByName(field)).WaitUntilExists();
                        ie.TextField(Find.ByName(field)).Value = value;
                    } else if (ie.SelectList(Find.ByName(field)).Exists) {
                        if (ieVer11) {
                            ie.GoToNoWait(ScriptCommand(string.Format("document.getElementsByName('{0}')[0].value='{1}'", field, value)));
                        } else {
                            try {
                                ie.SelectList(Find.ByName(field)).WaitUntilExists();
                                ie.SelectList(Find.ByName(field)).SelectByValue(value);
                            } catch (RunScriptException) {
                                ie.GoToNoWait(ScriptCommand(string.Format("document.getElementsByName('{0}')[0].value='{1}'", field, value)));
                            }
                        }
                    } else if (ie.TextField(Find.ById(field)).Exists) {
                        ie.TextField(Find.ById(field)).WaitUntilExists();
                        ie.TextField(Find.ById(field)).Value = value;
                    } else {
                        if (ieVer11) {
                            ie.GoToNoWait(ScriptCommand(string.Format("document.getElementById('{0}').value='{1}'", field, value)));
                        } else {
                            try {
                                ie.SelectList(Find.ById(field)).WaitUntilExists();
                                ie.SelectList(Find.ById(field)).SelectByValue(value);
                            } catch (RunScriptException) {
                                ie.GoToNoWait(ScriptCommand(string.Format("document.getElementById('{0}').value='{1}'", field, value)));
                            }
                        }
                    }
                } else {
                    throw new Exception();
                }
            } catch (Exception) {
                try {
                    ie.TextField(Find.ByName(field)).WaitUntilExists();
                    if (ieVer11) {
                        ie.GoToNoWait(ScriptCommand(string.Format("document.all['{0}'].value='{1}'", field, value)));
                    } else {
                        try {
                            ie.RunScript(string.Format("document.all['{0}'].value='{1}'", field, value));
                        } catch (RunScriptException) {
                            ie.GoToNoWait(ScriptCommand(string.Format("document.all['{0}'].value='{1}'", field, value)));
                        }
                    }
                } catch (Exception) { }
            }
        }

        /// <summary>
        /// scmIE를 EMP가 들고 있으면서 OleDropTarget등록실패로 인하여 CodedUiTest에서 DropDown조작불가하므로 에러 발생. (특히 윈도우10에서 ... )
        /// 무조건 CodedUiTest에서 쓰게끔(전달인자로 형식을 바꿈)으로 바꿈.
        /// </summary>
        /// <param name="field"></param>
        /// <param name="value"></param>
        /// <param name="ie"></param>
        /// <param name="site_code"></param>
        /// <param name="chrome"></param>
        /// <param name="sleepTime"></param>
        private void SetTextField(string field, string value, IE ie, string site_code, ChromeDriver chrome, int sleepTime) {
            // cond records whether the field was found; the fallback in the catch only writes a
            // value when it is true, so a missing field is skipped silently.
            bool cond = false;
            try {
                string typeName = "name";

                // Chrome looks up the field by name first and by id second, and the later lookup
                // uses the same kind.
                if (UseChrome) {
                    if (chrome.FindElementsByName(field).Count > 0) {
                        typeName = "name";
                        cond = true;
                    } else if (chrome.FindElementsById(field).Count > 0) {
                        typeName = "id";
                        cond = true;
                    }
                } else {
                    // IE accepts any element matching by id or name, or a text field or select
                    // list matching by name.
                    cond = ie.Elements.Any(o => o.IdOrName == field) ||
                           ie.SelectLists.Any(o => o.IdOrName == field) ||
                           ie.TextFields.Any(o => o.Name == field) ||
                           ie.SelectLists.Any(o => o.Name == field);
                }
                if (cond) {
                    // Hidden fields are made visible by script first, except on A001, A006, B325
                    // and A004; a failure here is ignored.
                    if (site_code != "A001" && site_code != "A006" && site_code != "B325" & site_code != "A004") {
                        try {
                            RunScript(string.Format("document.all['{0}'].style.display='block'", field), sleepTime);
                        } catch { }
                    }
                    // Chrome sets a select element by its option value; other elements are clicked
                    // and then typed into.
                    if (UseChrome) {
                        OpenQA.Selenium.IWebElement element;
                        if (typeName.Equals("name")) {
                            // B955 picks the first element with that name that is not a hidden
                            // input, since a plain name lookup could return the hidden one.
                            if (site_code == "B955") {
                                element = chrome.FindElementByCssSelector(string.Format("[name='{0}']:not([type='hidden'])", field));
                            } else {
                                element = chrome.FindElementByName(field);
                            }
                        } else {
                            element = chrome.FindElementById(field);
                        }

                        if (element.TagName.ToLower().Equals("select")) {
                            new SelectElement(element).SelectByValue(value);
                        } else {
                            new Actions(chrome).MoveToElement(element).Click().Perform();
                            // SendKeys types after any text already in the field, since nothing
                            // clears it first.
                            element.SendKeys(value);
                        }
                    } else if (ie.TextField(Find.ById(field)).Exists) {
                        // IE tries, in order: text field by id, any element by id, text field by
                        // name, select list by name, any element by name, and finally a select
                        // list or script by id.
                        ie.TextField(Find.ById(field)).WaitUntilExists();
                        ie.TextField(Find.ById(field)).Value = value;
                    } else if (ie.Element(Find.ById(field)).Exists) { //normal element
                        ie.Element(Find.ById(field)).WaitUntilExists();
                        ie.Element(Find.ById(field)).SetAttributeValue("value", value);

                        // B685 also writes the value to an element of the same name, so both the
                        // id and the name match carry it.
                        if (site_code == "B685" && ie.Element(Find.ByName(field)).Exists) {
                            ie.Element(Find.ByName(field)).WaitUntilExists();
                            ie.Element(Find.ByName(field)).SetAttributeValue("value", value);
                        }
                    } else if (ie.TextField(Find.ByName(field)).Exists) {
                        ie.TextField(Find.ByName(field)).WaitUntilExists();
                        if (site_code == "B955") {
                            ie.TextField(Find.BySelector(string.Format("[name='{0}']:not([type='hidden'])", field))).Value = value;
                        } else {
                            ie.TextField(Find.ByName(field)).Value = value;
                        }
                    } else if (ie.SelectList(Find.ByName(field)).Exists) {
                        // Under IE 11 the select value is set by script instead of SelectByValue.
                        if (ieVer11) {
                            ie.GoToNoWait(ScriptCommand(string.Format("document.getElementsByName('{0}')[0].value='{1}'", field, value)));
                        } else {
                            try {
                                ie.SelectList(Find.ByName(field)).WaitUntilExists();
                                ie.SelectList(Find.ByName(field)).SelectByValue(value);
                            } catch (RunScriptException) {
                                ie.GoToNoWait(ScriptCommand(string.Format("document.getElementsByName('{0}')[0].value='{1}'", field, value)));
                            }
                        }
                    } else if (ie.Element(Find.ByName(field)).Exists) { //normal element
                        ie.Element(Find.ByName(field)).WaitUntilExists();
                        ie.Element(Find.ByName(field)).SetAttributeValue("value", value);
                    } else {
                        if (ieVer11) {
                            ie.GoToNoWait(ScriptCommand(string.Format("document.getElementById('{0}').value='{1}'", field, value)));
                        } else {
                            try {
                                ie.SelectList(Find.ById(field)).WaitUntilExists();
                                ie.SelectList(Find.ById(field)).SelectByValue(value);
                            } catch (RunScriptException) {
                                ie.GoToNoWait(ScriptCommand(string.Format("document.getElementById('{0}').value='{1}'", field, value)));
                            }
                        }
                    }
                } else {
                    // Nothing matched, which sends control to the catch below.
                    throw new Exception();
                }
            } catch (Exception e) {
                // The IE fallback writes the value by script through document.all when the field
                // was found but setting it failed; Chrome has no fallback.
                System.Console.WriteLine(e.Message);
                if (!UseChrome) {
                    try {
                        if (cond) {
                            ie.TextField(Find.ByName(field)).WaitUntilExists();

                            if (ieVer11) {
                                ie.GoToNoWait(ScriptCommand(string.Format("document.all['{0}'].value='{1}'", field, value)));
                            } else {
                                try {
                                    ie.RunScript(string.Format("document.all['{0}'].value='{1}'", field, value));
                                } catch (RunScriptException) {
                                    ie.GoToNoWait(ScriptCommand(string.Format("document.all['{0}'].value='{1}'", field, value)));
                                }
                            }
                        }
                    } catch (Exception) { }
                }
            }
        }

        /// <summary>
        /// Fills one placeholder in url from ocode: v "{OSEQ}=1" with ocode "A100 3" replaces
        /// {OSEQ} with "3"; a bad index leaves url unchanged.
        /// </summary>
        private void SetQuickUrl(string v, string ocode) {
            try {
                string[] arrOcode = ocode.Trim().Split(' ');
                string[] arrpcode = v.Trim().Split('=');
                url = url.Replace(arrpcode[0].Trim(), arrOcode[Convert.ToInt32(arrpcode[1].Trim())]);
            } catch (Exception) { }
        }

        private string SpecialOcode() {
            // The site code is cut at its first '-', like dddcode in the constructor.
            string code = (sData.Code.Contains("-") ? sData.Code.Split('-')[0] : sData.Code);
            string ocode = code;
            try {
                // B048 drops every "N" from args[0], B730 keeps only the first space-separated
                // token, and other sites use args[0] as is.
                if (code.Equals("B048"))
                    ocode = args[0].Replace("N", "");
                else if (code.Equals("B730"))
                    ocode = args[0].Split(' ').First();
                else
                    ocode = args[0];
            } catch { }

            // If args is empty the lookup throws and the site code itself is returned.
            return ocode;
        }

        /// <summary>
        /// Picks one of the account rows on a multi-account login page by calling the page's
        /// logInForm(i) for the matching row.
        /// </summary>
        private void ReLogin_A027(DScmStartInfo info) {
            // Waits three seconds for the page, then acts only if the page text holds the marker
            // string.
            Thread.Sleep(3000);
            string response = getHtml();
            if (response.Contains("공급계약번호")) {
                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                doc.LoadHtml(response);

                try {
                    // etc2 holds up to three "^^^"-separated parts: partner name, type label and a
                    // code; empty parts are dropped.
                    string[] splitetc = info.etc2.Split(new string[] { "^^^" }, StringSplitOptions.RemoveEmptyEntries);
                    if (splitetc.Length > 0) splitetc[0] = HttpUtility.HtmlDecode(splitetc[0]);

                    // One non-empty part gives type1, two give type2, three give type3 when the
                    // code is shorter than 3 characters and type4 otherwise; no parts leave
                    // default.
                    string option = "default";
                    if (splitetc.Length == 1) //협력업체만
                    {
                        if (splitetc[0] != "") { option = "type1"; }
                    } else if (splitetc.Length == 2) //협력업체명 + 업체구분
                    {
                        option = "type2";
                    } else if (splitetc.Length == 3) {
                        if (splitetc.Last().Length < 3) //협력업체명 + 업체구분 + 업체코드
                            option = "type3";
                        else option = "type4"; //협력업체명 + 업체구분 + 제휴업체코드
                    }

                    int rowCnt = 0;
                    try {
                        // SelectNodes returns null when nothing matches, so the Count throws and
                        // the table row count is used instead.
                        rowCnt = doc.DocumentNode.SelectNodes("//td[@class='last']").Count;
                    } catch (Exception) {
                        rowCnt = doc.DocumentNode.SelectNodes("//div[@class='loginTb']/table/tbody/tr").Count;
                    }
                    bool isLogin = false;
                    for (int i = 0; i < rowCnt; i++) {
                        string scmType = "";
                        // The type label maps to the row's entrTp value: "OM개인" to "01", "MD" to
                        // "03", anything else to "02".
                        switch (splitetc.Length > 1 ? splitetc[1] : "") {
                            case "OM개인":
                                scmType = "01";
                                break;
                            case "MD":
                                scmType = "03";
                                break;
                            default:
                                scmType = "02";
                                break;
                        }

                        // Each row carries hidden inputs suffixed with its index, e.g. entrNo_0,
                        // which the match conditions below compare against.
                        string entrNo = doc.DocumentNode.SelectSingleNode(string.Format("//input[@name='entrNo_{0}']", i)).GetAttributeValue("value", ""); //협력업체코드
                        string supplyCtrtSeq = doc.DocumentNode.SelectSingleNode(string.Format("//input[@name='supplyCtrtSeq_{0}']", i)).GetAttributeValue("value", ""); //제휴업체코드
                        string supplyCtrtNm = doc.DocumentNode.SelectSingleNode(string.Format("//input[@name='supplyCtrtNm_{0}']", i)).GetAttributeValue("value", ""); //협력업체명
                        string entrTp = doc.DocumentNode.SelectSingleNode(string.Format("//input[@name='entrTp_{0}']", i)).GetAttributeValue("value", ""); //업체구분 - 01 : OM파트너사, 43은 old01, 02 : 업체, 03 : MD파트너사
                        supplyCtrtNm = HttpUtility.HtmlDecode(supplyCtrtNm);

                        // Under IE the row's memNo field must exist before the login script can
                        // run.
                        if (!UseChrome)
                            ie.TextField(Find.ByName(string.Format("memNo_{0}", i))).WaitUntilExists();

                        // default picks the first row of type "02"; type1 matches the name, type2
                        // the name and type, type3 adds the sequence code and type4 adds the
                        // partner number.
                        if (option == "default") {
                            if (entrTp == "02") {
                                RunScript(string.Format("logInForm({0})", i), 0);
                                isLogin = true;
                            }
                        } else if (option == "type1") {
                            if (supplyCtrtNm == splitetc[0]) {
                                RunScript(string.Format("logInForm({0})", i), 0);
                                isLogin = true;
                            }
                        } else if (option == "type2") {
                            if (supplyCtrtNm == splitetc[0] && entrTp == scmType) {
                                RunScript(string.Format("logInForm({0})", i), 0);
                                isLogin = true;
                            }
                        } else if (option == "type3") {
                            if (supplyCtrtNm == splitetc[0] && entrTp == scmType && supplyCtrtSeq == splitetc[2]) {
                                // type3 runs the script directly on IE as well as through
                                // RunScript with a one-second wait.
                                if (ie != null)
                                    ie.RunScript(string.Format("logInForm({0})", i));
                                RunScript(string.Format("logInForm({0})", i), 1);
                                isLogin = true;
                            }
                        } else if (option == "type4" && supplyCtrtNm == splitetc[0] && entrTp == scmType && entrNo == splitetc[2]) {
                            RunScript(string.Format("logInForm({0})", i), 0);
                            isLogin = true;
                        }
                        // On a match the page is reread and the loop stops.
                        if (isLogin) {
                            if (!UseChrome)
                                ie.WaitForComplete();
                            response = getHtml();
                            break;
                        }
                    }

                    // No matching row throws the "(2)" message; any other failure becomes the
                    // "(1)" message, and in SCMLoginThread either one ends the pass before DoType.
                    if (!isLogin) {
                        throw new Exception("로그인에 실패하였습니다. 공급업체코드를 확인하세요.(2) - 본사문의요망");
                    }
                } catch (Exception e) {
                    if (e.Message.Contains("(2)")) {
                        throw new Exception(e.Message);
                    } else {
                        throw new Exception("로그인에 실패하였습니다. 공급업체코드를 확인하세요.(1) - 본사문의요망");
                    }
                }
            }
        }

        #region 찾기코드 규정
        /*
         * 상품 조회페이지
         *	00: 지마켓 	http://www.esmplus.com/Item/IndexNew#160205-00096
         * 	01: 옥션 	http://www.esmplus.com/Item/IndexNew#160205-00097
         * 	20: SSG	 	http://www.esmplus.com/Item/IndexNew#160216-00082
         * 	11: 11번가 	http://www.esmplus.com/Item/IndexNew#160216-00083
         * 	43: 네이버 	http://www.esmplus.com/Item/IndexNew#160216-00084
         * 	읽기전용     https://www.esmplus.com/Item/ExcelDownNew#160216-00085
         */
        #endregion
        private string search_GoodsNo(string code, string status, string sdate) {
            // Posts a product list query filtered by code, status and start date, and returns the
            // first GoodsNo in the response.
            string url = @"http://www.esmplus.com/Sell/Items/GetItemMngList";
            // SearchDateType is "2" when a start date is given and "0" otherwise; the end date is
            // today as yyyy-MM-dd.
            string paramsData = AppUtils.JsonEncodeObject(new Dictionary<string, string>{
                { "Keyword", code },            // 검색{code}
				{ "SiteId", "0" },              // 전체 0
				{ "SellType", "0" },            // 전체 0
				{ "CategoryCode", "" },         // 카테고리 전체 = "", 카테고리 선택 = 004006031
				{ "CustCategoryCode", "0" },    // 자체카테고리 전체 0
				{ "StatusCode", status },       // 전체 = "" , 판매중지 = 1, 품절 = 3, 쉬고싶은상품 = 4
				{ "SearchDateType", (sdate == "" ? "0" : "2") },
                { "StartDate", sdate },
                { "EndDate", DateTime.Today.ToString("yyyy-MM-dd") },
                { "SellerId", "" },
                { "StockQty", "-1" },
                { "SellPeriod", "0" },
                { "DeliveryFeeApplyType", "0" },
                { "OptAddDeliveryType", "0" },
                { "SellMinPrice", "0" },
                { "SellMaxPrice", "0" },
                { "OptSelUseIs", "-1" },
                { "PremiumEnd", "0" },
                { "PremiumPlusEnd", "0" },
                { "AccelerationEnd", "0" },
                { "FocusEnd", "0" },
                { "FocusPlusEnd", "0" },
                { "CatalogGroup", "0" },
                { "GoodsIds", "" },
                { "SellMngCode", "" },
                { "OrderByType", "11" },
                { "NotiItemReg", "-1" }
            });

            NameValueCollection param = new NameValueCollection();
            param["paramsData"] = paramsData;
            param["page"] = "1";
            param["start"] = "0";
            // Asks for the first page of up to 30 rows.
            param["limit"] = "30";

            string response = wc.SendUrl(url, BeatHttp.Method.POST, param);
            // An empty result throws a message that DoType's catch shows to the user.
            if (response.Contains("\"total\":0,")) {
                throw new Exception("해당상품이 사이트에서 조회되지않습니다.(사이트 확인 요망)");
            }
            return BaseShop.PregMatchAll(@"""GoodsNo"":([0-9]*),", response)[0].Trim();
        }

        /// <summary>
        /// Signs in over HTTP: reads the anti-forgery token from the sign-in page, then posts the
        /// credentials with the given site type.
        /// </summary>
        public void ESM_login(string siteGubun) {
            try {
                string url1 = @"https://www.esmplus.com/Member/SignIn/LogOn?ReturnValue=-7";
                string res1 = wc.SendUrl(url1, BeatHttp.Method.GET, null);
                // The token regex must match the hidden input exactly; without a match indexing
                // the result throws and is turned into the retry message below.
                string[] RequestVerificationToken = BaseShop.PregMatchAll(@"<input name=""__RequestVerificationToken"" type=""hidden"" value=""([^""]*)"" />", res1);

                NameValueCollection param = new NameValueCollection();
                param["Type"] = "S";
                param["ReturnUrl"] = "";
                param["SiteType"] = siteGubun;
                param["Id"] = info.id;
                param["Password"] = info.pw;
                param["RememberMe"] = "false";
                param["__RequestVerificationToken"] = RequestVerificationToken[0];

                // An account not linked to a master ID gets its own message so it is not retried.
                string res2 = wc.SendUrl(@"https://www.esmplus.com/SignIn/Authenticate", BeatHttp.Method.POST, param);
                if (res2.Contains("마스터 ID와 연동되지 않은 판매자 ID 입니다") || res2.Contains("아래 화면에서 ESM PLUS 마스터 ID를 생성 해 주세요")) {
                    throw new Exception("마스터 ID와 연동되지 않은 판매자 ID 입니다. 계정연동 후 재시도 요망.");
                }
                // Success is read from the home redirect in the response body.
                ESM_isLogined = res2.Contains(@"url=http://www.esmplus.com/Home/Home");
            } catch (COMException e) {
                throw new Exception(e.Message);
            } catch (Exception e) {
                // Retries every three seconds, up to 10 times, only when the caught exception's
                // text holds the retry message; other failures are rethrown as that message.
                if (e.ToString().Contains("일시적인 로그인 페이지 접근불가 - 재시도 요망") && loginNo < 10) {
                    loginNo++;
                    Thread.Sleep(3000);
                    ESM_login(siteGubun);
                    return;
                } else if (e.ToString().Contains("마스터 ID와 연동되지 않은 판매자 ID 입니다") || e.ToString().Contains("ESM PLUS 마스터 ID를 생성 해 주세요")) {
                    throw new Exception(e.Message);
                } else {
                    throw new Exception("일시적인 로그인 페이지 접근불가 - 재시도 요망");
                }
            }
            // Reached only on success, so the retry count starts from zero on the next call.
            loginNo = 0;
        }

        /// <summary>
        /// Releases the browsers; each part has its own try so a failure in one does not stop the
        /// other.
        /// </summary>
        public void Dispose() {
            #region isIEValue Detroy
            // wc is cleared only when ie.Dispose succeeds, since a null or failed ie skips the
            // next line.
            try {
                ie.Dispose();
                wc = null;
            } catch { }
            // The Chrome session is quit before its service and driver are disposed.
            try {
                chrome.Quit();
                driverservice.Dispose();
                chrome.Dispose();
            } catch { }
            #endregion
        }
    }
}
