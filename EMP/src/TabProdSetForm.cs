/*
 * Hosts a web page in an embedded browser for creating, editing or just viewing a product set of
 * one shop account, and serves as that page's scripting bridge back into the application. Load and
 * Shown both call LoadProdSetWeb, which builds the page address from the account and either the
 * set number or the given set data. The page calls the public methods through ObjectForScripting:
 * HideLoadingImg, SubmitComplete, Close_SetForm and httpToCSharpMulti. httpToCSharpMulti runs the
 * relay-driven request sequence of httpToCSharpAction on a worker thread and hands the result to
 * the page's CSharpReturn function. All requests share one BeatHttp instance and the per-shop
 * cookie cache, and they are serialised by locking that instance.
 */
using EMPLicense;
using EMPServer;
using mshtml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace EMP
{
    [System.Runtime.InteropServices.ComVisible(true), System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public partial class TabProdSetForm : Form
    {
        /// <summary>
        /// The getter creates the database helper on first use, with the user's product connection
        /// and the server error callback; Dispose also reads m, so it builds one if none was made
        /// before.
        /// </summary>
        private CommonLib.BeatMysql _m;
        private CommonLib.BeatMysql m { get { if (_m == null) { _m = new CommonLib.BeatMysql(AppData.User.UserConnProd, new CommonLib.BeatMysql.MysqlErrorAlert(AppData.ShowServerError)); } return _m; } }
        private CommonData.DMall mall;
        /// <summary>
        /// Greater than zero selects the edit page and zero or less the make page; SubmitComplete
        /// replaces it with the number the page returns.
        /// </summary>
        public int setNo;

        /// <summary>
        /// Only a TabProdSetList parent is reloaded on an OK close; any other control is ignored.
        /// </summary>
        public Control parent { get; set; }

        public CommonData.SiteIdData CurSiteIdData { get; set; }

        /// <summary>
        /// Only the first key other than "전체" is sent, as cate_code; MyCateList likewise supplies
        /// tid.
        /// </summary>
        public Dictionary<string, bool> CommonCateList;
        public List<string> MyCateList;

        /// <summary>
        /// When non-empty, the form shows existing set data: the edit page loads it with
        /// load_prod_set=Y, and without AP07 rights DocumentCompleted disables the page's controls.
        /// </summary>
        public string setData = "";
        /// <summary>
        /// A single HTTP client whose cookie, timeout and referer are changed by every request
        /// step, which is why the request entry points lock it.
        /// </summary>
        private CommonLib.BeatHttp bh = new CommonLib.BeatHttp();
        /// <summary>
        /// Keyed "code_id" per shop; holds each login action's response by action type plus the
        /// session cookie under "cookie", and is serialised into every non-login request.
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> shopInfoOfSet = new Dictionary<string, Dictionary<string, string>>();
        /// <summary>
        /// SecurityProtocol is process wide, so this value is captured when the form is built and
        /// put back for requests that don't ask for TLS 1.2.
        /// </summary>
        public SecurityProtocolType originalSecurityProtocol = ServicePointManager.SecurityProtocol;
         
        /// <summary>
        /// Editor constructor; for example mall "Shop", ID "abc", nickname "n" and set "S1" give
        /// the title "Shop(abc-n) 세트 편집-S1". Errors are swallowed so the form still opens.
        /// </summary>
        public TabProdSetForm(CommonData.DMall mall, int setNo, string setName)
        {
            this.InitializeComponent();
            try
            {
                this.mall = mall;
                this.setNo = setNo;
                this.Text = string.Format("{0}({1}-{2}) 세트 편집{3}", mall.Name, mall.ID, mall.NickName, string.IsNullOrEmpty(setName) ? "" : string.Format("-{0}", setName));
                this.CommonCateList = new Dictionary<string, bool>();
                this.MyCateList = new List<string>();
            }
            catch { }
        }

        /// <summary>
        /// Viewer constructor; without AP07 rights the OK button is hidden and Cancel becomes a
        /// close button.
        /// </summary>
        public TabProdSetForm(CommonData.DMall mall, string setData)
        {
            this.InitializeComponent();
            try
            {
                this.mall = mall;
                this.setData = setData;
                this.CommonCateList = new Dictionary<string, bool>();
                this.MyCateList = new List<string>();

                if (!AppData.CheckUserPower("AP07", false))
                {
                    this.Text = "세트 상세 정보 - 확인용 (수정 불가)";
                    this.button1.Visible = false;
                    this.button2.Text = "닫기 (&X)";
                }
            }
            catch { }
        }

        /// <summary>
        /// The browser is configured and the page loaded here; Shown loads it a second time.
        /// </summary>
        private void TabProdSetForm_Load(object sender, EventArgs e)
        {
            try
            {
                this.webBrowser1.AllowWebBrowserDrop = false;
                this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
                this.webBrowser1.WebBrowserShortcutsEnabled = true;
                this.webBrowser1.ScriptErrorsSuppressed = true;
            }
            catch { }
            // Needs the ComVisible class attribute; it is set before navigating so page script can
            // reach the public methods from its first run.
            this.webBrowser1.ObjectForScripting = this;
            this.LoadProdSetWeb();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The form doesn't save anything itself: it calls the page's RealNext function, and only a
        /// later SubmitComplete call with "Y" closes it with OK.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                var doc = webBrowser1.Document;                
                doc.InvokeScript("RealNext", new object[] { "", "" });
            }
            catch { }
        }


        /// <summary>
        /// "Y" means success; a non-empty msg is then read as the new set number, so "57" sets
        /// setNo to 57 for the parent's reload. Any other ret shows msg, and a non-numeric msg
        /// leads to the generic error box.
        /// </summary>
        public void SubmitComplete(string ret, string msg)
        {
            try
            {
                if (ret.Equals("Y"))
                {
                    this.DialogResult = DialogResult.OK;
                    if (!string.IsNullOrEmpty(msg))
                    {
                        this.setNo = Convert.ToInt32(msg);
                    }
                    this.Close();
                }
                else
                {
                    MessageBox.Show(msg);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("저장 처리중 오류 발생");
            }
        }

        /// <summary>
        /// A modeless window gets a minimise box; the INI value is written before the page is
        /// navigated again.
        /// </summary>
        private void TabProdSetForm_Shown(object sender, EventArgs e)
        {
            try
            {
                if (!this.Modal)
                {
                    this.MinimizeBox = true;
                }

                EMPLicense.INI.WriteIniUsers("MaxScriptStatements", "dword:ffffffff");
            }
            catch { }
            this.LoadProdSetWeb();
        }

        /// <summary>
        /// The loading image covers a disabled browser until the page calls HideLoadingImg, except
        /// for one member ID, which gets the browser enabled at once.
        /// </summary>
        private void LoadProdSetWeb()
        {
            try
            {
                if (AppData.User.MemberID != "sample_member01")
                {
                    this.pictureBox1.Visible = true;
                    this.webBrowser1.Enabled = false;
                }
                else
                {
                    this.HideLoadingImg();
                }

                if (AppData.DebugMode)
                {
                    // Assigns the shared field, so the development address stays in effect for the
                    // rest of the run.
                    Program.a.buENT = Program.a.buENTDev;
                }

                string ampId = "";
                // For one program code and mall ID pair, mall code A006 is sent with a fixed
                // alternate site ID; every other case sends the mall ID.
                if (AppData.User.ProgramCode == "amp_fenralix2" && mall.ID == "fenralix")
                {
                    if (mall.Code == "A006")
                        ampId = "myshopy2";
                    else
                        ampId = mall.ID;
                }
                else
                {
                    ampId = mall.ID;
                }
                string etcInfo = "";
                
                // For mall code B046 only, the ID and password are each encrypted by the native
                // library, joined as "id|pw" and URL-encoded into etcInfo; other malls send an
                // empty etcInfo.
                if (mall.Code == "B046")
                {
                    int encSize = 0;
                    StringBuilder id = new StringBuilder();
                    StringBuilder pw = new StringBuilder();

                    encSize = id.Capacity;
                    YES24API.EncryptAES(ampId, "YES24_AES_KEY_PLACEHOLDER", id, out encSize);
                    encSize = pw.Capacity;
                    YES24API.EncryptAES(mall.Password, "YES24_AES_KEY_PLACEHOLDER", pw, out encSize);

                    etcInfo = System.Web.HttpUtility.UrlEncode(String.Format("{0}|{1}", id.ToString(), pw.ToString()));
                }

                // Encoded only after the encryption step, so the cipher input is the raw ID.
                ampId = System.Web.HttpUtility.UrlEncode(ampId);
                
                // Without set data, setNo picks the page: 15 gives
                // shop_group_set_edit_amp_api_tab.html and 0 gives
                // shop_group_set_make_amp_api_tab.html.
                if (this.setData == "")
                {
                    string setStatus = (setNo > 0) ? "edit" : "make";

                    var url = string.Format("{0}/shop_group_set_{6}_amp_api_tab.html?key={1}&ocode={2}&site_id={3}&program_code={4}&number={5}&cate_code={7}&tid={8}&etcInfo={9}",
                        Program.a.buENT, AppData.User.AMPKey, mall.Code, ampId, AppData.User.ProgramCode, setNo, setStatus, this.CommonCateList.Any(o => o.Key != "전체") ? this.CommonCateList.First(o => o.Key != "전체").Key : "", this.MyCateList.Any(o => o != "전체") ? this.MyCateList.First(o => o != "전체") : "", etcInfo);

                    this.webBrowser1.Navigate(url);
                }
                else
                {

                    // With set data the edit page is always used, the set data goes in the number
                    // parameter, and no category filters are sent.
                    var url = string.Format("{0}/shop_group_set_edit_amp_api_tab.html?key={1}&ocode={2}&site_id={3}&program_code={4}&number={5}&load_prod_set=Y&etcInfo={6}",
                        Program.a.buENT, AppData.User.AMPKey, mall.Code, ampId, AppData.User.ProgramCode, setData, etcInfo);
                        this.webBrowser1.Navigate(url);
                }
            }
            catch { }
        }

        /// <summary>
        /// Public so page script can call it once the page is ready; LoadProdSetWeb also calls it
        /// directly when no loading image is used.
        /// </summary>
        public void HideLoadingImg()
        {
            this.pictureBox1.Visible = false;
            this.webBrowser1.Enabled = true;
        }

        /// <summary>
        /// Reloads the parent only for an OK result, passing setNo, which SubmitComplete may have
        /// replaced with the number from the page.
        /// </summary>
        private void TabProdSetForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (this.DialogResult == DialogResult.OK && this.parent != null && this.parent is TabProdSetList)
                {
                    ((TabProdSetList)this.parent).LoadSetList(this.CurSiteIdData, this.setNo);
                }
            }
            catch { }
        }

        /// <summary>
        /// Lets page script close the form with an optional message; DialogResult is left
        /// unchanged, so the parent is reloaded only if it was already OK.
        /// </summary>
        public void Close_SetForm(string msg = "")
        {
            try
            {
                if (!string.IsNullOrEmpty(msg))
                    MessageBox.Show(msg);

                this.Close();
            }
            catch { }
        }

        /// <summary>
        /// Applies only in read-only view mode, that is with set data present and no AP07 rights.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(setData) && !AppData.CheckUserPower("AP07", false))
                {
                    foreach (HtmlElement el in this.webBrowser1.Document.All)
                    {
                        var tagname = el.TagName.ToLower();
                        // Every input, link, select, textarea and button is disabled so the viewed
                        // set can't be edited.
                        if (tagname == "input" || tagname == "a" || tagname == "select"
                            || tagname == "textarea" || tagname == "button")
                        {
                            el.SetAttribute("disabled", "true");
                        }

                        // The mshtml div class is used to read className; the div with class h1_bg
                        // gets a notice that edits must be made from the set management screen.
                        if (el.TagName.ToLower() == "div" &&
                            ((HTMLDivElementClass)el.DomElement).className == "h1_bg")
                        {
                            el.InnerHtml = "상품에 설정된 기존 세트 정보를 확인합니다.<br/>\r\n해당 팝업에서 수정은 불가하니, <b>실제 세트 정보 수정은 상품관리 화면 우측 상단의 [세트관리]에서 진행</b>해주시기 바랍니다.";
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns to the page at once; the result arrives later through the page's CSharpReturn
        /// function.
        /// </summary>
        public void httpToCSharpMulti(string domain, string mode, string etc, string sslVersion, string methodName)
        {
            httpToCSharpMultiAction(domain, mode, etc, sslVersion, methodName);
        }

        /// <summary>
        /// Runs the request on a new thread so the UI stays responsive; the page call is marshalled
        /// back onto webBrowser1 through InvokeExt.
        /// </summary>
        private void httpToCSharpMultiAction(string domain, string mode, string etc, string sslVersion, string methodName)
        {
            Thread t = new Thread(() =>
            {
                try
                {
                    string result = httpToCSharp(domain, mode, etc, sslVersion);

                    // etc is rewritten only after the request, which uses the raw form: "a=1&b=2"
                    // first becomes a=1", "b=2, then a":"1", "b":"2, and is wrapped as {"a":"1",
                    // "b":"2"}.
                    if (!string.IsNullOrEmpty(etc))
                    {
                        etc = String.Format("{{\"{0}\"}}", etc.Replace("&", "\", \"").Replace("=", "\":\""));
                    }
                    
                    object[] args = { methodName, result, etc };
                    // CSharpReturn receives the method name, the response and the rewritten etc;
                    // an exception anywhere is dropped, so the page gets no call at all.
                    InvokeExt.Invoke<WebBrowser>(this.webBrowser1, c => { var doc = c.Document; doc.InvokeScript("CSharpReturn", args); });
                    
                }
                catch (Exception)
                {

                }
            });
            // The worker thread takes its apartment state from Program.DefState.
            t.SetApartmentState(Program.DefState);
            t.Start();
        }

        /// <summary>
        /// Holds the bh lock for the whole sequence, because the shared cookie, timeout and
        /// protocol must not change between its steps; it always reuses a cached cookie when one
        /// exists.
        /// </summary>
        public string httpToCSharp(string domain, string mode, string etc, string sslVersion)
        {
            lock (bh)
            {
                return httpToCSharpAction(domain, mode, etc, sslVersion, false);
            }
        }
        
        /// <summary>
        /// Passing loginYN true skips the cached cookie and forces a fresh login sequence.
        /// </summary>
        public string httpToCSharp_login(string domain, string mode, string etc, string sslVersion, bool loginYN)
        {
            lock (bh)
            {
                return httpToCSharpAction(domain, mode, etc, sslVersion, loginYN);
            }
        }

        /// <summary>
        /// Optionally logs into the shop, then performs one relay-chosen action for mode and posts
        /// its outcome to the relay. The value returned is the relay's last reply, the failing
        /// loginCheck reply, "" for mode "login", or whatever resultString held when an exception
        /// was shown.
        /// </summary>
        private string httpToCSharpAction(string domain, string mode, string etc, string sslVersion, bool loginYN)
        { 
            string url = "";
            CommonData.parameterSet ps = new CommonData.parameterSet();
            string resultString = "";
            JObject resultJson = new JObject();
            JObject actionParametaJson = new JObject();
            Dictionary<string, string> dShopInfo = new Dictionary<string, string>();
            string mallKey = string.Format("{0}_{1}", mall.Code, mall.ID);
            string cookieStr = "";

            bh.setEncoding("utf-8");
            try
            {
                // Only sslVersion "3" selects TLS 1.2; anything else, including null, restores the
                // protocol captured at construction.
                if (!string.IsNullOrEmpty(sslVersion) && sslVersion.Equals("3"))
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                }
                else
                {
                    ServicePointManager.SecurityProtocol = originalSecurityProtocol;
                }

                // A cached non-empty cookie skips the login steps entirely.
                if (!loginYN && shopInfoOfSet.ContainsKey(mallKey) && shopInfoOfSet[mallKey].ContainsKey("cookie") && !string.IsNullOrEmpty(shopInfoOfSet[mallKey]["cookie"]))
                {
                    bh.setCookie(shopInfoOfSet[mallKey]["cookie"]);
                }
                else
                {
                    // The old cookie is cleared so the login sequence starts without a session.
                    bh.setCookie("");

                    url = string.Format("http://set.fenralix.co.kr{0}&mode={1}&sendType={2}&{3}&admin4_code={4}&key={5}",
                                    domain, "login", "CSharp", etc,
                                    AppData.User.ProgramCode, AppData.User.AMPKey);

                    bh.Timeout = 10000;
                    resultString = SendurlAction(url, CommonLib.BeatHttp.Method.GET, null);
                    // The login reply may carry an initial cookie, an actionData object of request
                    // descriptions and the host whose cookies form the session.
                    actionParametaJson = JObject.Parse(resultString);
                    if (actionParametaJson["cookie"] != null)
                    {
                        bh.setCookie(actionParametaJson["cookie"].ToString());
                    }                    

                    if (actionParametaJson["actionData"] != null)
                    {
                        // Each entry is run by setSendurl and its response posted back under its
                        // key as actionType; the relay's reply is stored in dShopInfo under that
                        // key.
                        foreach (KeyValuePair<string, JToken> actionData in (JObject)actionParametaJson["actionData"])
                        {
                            resultString = setSendurl((JObject)actionData.Value);

                            url = string.Format("http://set.fenralix.co.kr{0}&mode={1}&sendType={2}&{3}&admin4_code={4}&key={5}",
                                            domain, "login", "CSharpDataToPhp", etc,
                                            AppData.User.ProgramCode, AppData.User.AMPKey);

                            ps = new CommonData.parameterSet();
                            ps.Add("actionType", actionData.Key);
                            ps.Add("data", resultString);
                            resultString = SendurlAction(url, CommonLib.BeatHttp.Method.POST, ps);
                            dShopInfo.Add(actionData.Key, resultString);
                        }
                    }

                    url = string.Format("http://set.fenralix.co.kr{0}&mode={1}&sendType={2}&{3}&admin4_code={4}&key={5}",
                                   domain, "login", "CSharpDataToPhp", etc,
                                   AppData.User.ProgramCode, AppData.User.AMPKey);

                    bh.Timeout = 10000;
                    // The data posted with loginCheck is the last relay reply from the loop, or
                    // the initial login reply when there was no actionData.
                    ps.Add("actionType", "loginCheck");
                    ps.Add("data", resultString);
                    resultString = SendurlAction(url, CommonLib.BeatHttp.Method.POST, ps);
                    
                    // Anything other than "true", in any letter case, aborts and returns the
                    // relay's reply, leaving the cache unchanged.
                    if (!JObject.Parse(resultString)["loginCheck"].ToString().ToLower().Equals("true"))
                    {
                        return resultString;
                    }

                    // Cookies collected for the host come first; when they are blank, the first
                    // cookie header value is used instead.
                    if (!string.IsNullOrEmpty(actionParametaJson["host"].ToString()))
                    {
                        cookieStr = bh.GetCookieString(actionParametaJson["host"].ToString());
                    }

                    if (string.IsNullOrEmpty(cookieStr.Trim()) && bh.BeatHeader.GetValues("cookie").Count() > 0)
                    {
                        cookieStr = bh.BeatHeader.GetValues("cookie")[0];
                    }

                    if (!string.IsNullOrEmpty(cookieStr))
                    {
                        dShopInfo.Add("cookie", cookieStr);
                    }

                    // The whole entry is replaced, so values from an earlier login of the same
                    // shop are dropped.
                    if (shopInfoOfSet.ContainsKey(mallKey))
                    {
                        shopInfoOfSet[mallKey] = dShopInfo;
                    }
                    else
                    {
                        shopInfoOfSet.Add(mallKey, dShopInfo);
                    }
                }

                // Login mode only refreshes the cache and returns an empty string.
                if (mode.ToLower().Equals("login"))
                {
                    return "";
                }

                url = string.Format("http://set.fenralix.co.kr{0}&mode={1}&sendType={2}&{3}&admin4_code={4}&key={5}",
                                    domain, mode, "CSharp", etc,
                                    AppData.User.ProgramCode, AppData.User.AMPKey);

                ps = new CommonData.parameterSet();
                // Sends the cache for every shop logged into during this form's lifetime, cookies
                // included.
                ps.Add("shopInfo", JsonConvert.SerializeObject(shopInfoOfSet));
                resultString = SendurlAction(url, CommonLib.BeatHttp.Method.GET, ps);


                resultJson = JObject.Parse(resultString);
                // The described action runs when noAction is missing or "false"; any other value
                // posts the relay's own reply back unchanged.
                if (resultJson["noAction"] == null || 
                    (resultJson["noAction"] != null && resultJson["noAction"].ToString().Equals("false")))
                {
                    resultString = setSendurl(resultJson);
                }

                url = string.Format("http://set.fenralix.co.kr{0}&mode={1}&sendType={2}&{3}&admin4_code={4}&key={5}",
                                    domain, mode, "CSharpDataToPhp", etc,
                                    AppData.User.ProgramCode, AppData.User.AMPKey);

                ps = new CommonData.parameterSet();
                ps.Add("data", resultString);
                resultString = SendurlAction(url, CommonLib.BeatHttp.Method.POST, ps);

            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message);
            }
            
            return resultString;
        }

        /// <summary>
        /// Replaces bh.Timeout with 3600000 before sending; only TimeoutException is retried, up to
        /// 10 attempts. Any other exception, or ten timeouts, returns an empty string.
        /// </summary>
        private string SendurlAction(string url, CommonLib.BeatHttp.Method method, CommonData.parameterSet parameta)
        {
            string resultString = "";

            bh.Timeout = 3600000;
            for (int i = 0; i < 10; i++)
            {
                try
                {
                    resultString = bh.SendUrl(url, method, parameta);

                    break;
                }
                catch (TimeoutException)
                {
                    continue;
                }
                catch (Exception)
                {
                    break;
                }
            }

            return resultString;
        }

        /// <summary>
        /// Performs one request described by relay JSON: url, method (get, patch, post or put,
        /// otherwise GET), scalar data values as parameters, type, scalar headers, referer, Timeout
        /// (4000 when absent) and an optional proxy host.
        /// </summary>
        private string setSendurl(JObject actionParametaJson)
        {
            string resultString = "";
            string url = "";
            string referer = "";
            CommonLib.BeatHttp.Method methodEnum = CommonLib.BeatHttp.Method.GET;
            CommonData.parameterSet ps = new CommonData.parameterSet();
            string type = "";
            Dictionary<string, string> header = new Dictionary<string, string>();
            bool isProxy = false;

            if (actionParametaJson["url"] != null)
            {
                url = actionParametaJson["url"].ToString();
            }

            if (actionParametaJson["method"] != null)
            {
                if (actionParametaJson["method"].ToString().ToLower() == "get")
                {
                    methodEnum = CommonLib.BeatHttp.Method.GET;
                }
                else if (actionParametaJson["method"].ToString().ToLower() == "patch")
                {
                    methodEnum = CommonLib.BeatHttp.Method.PATCH;
                }
                else if (actionParametaJson["method"].ToString().ToLower() == "post")
                {
                    methodEnum = CommonLib.BeatHttp.Method.POST;
                }
                else if (actionParametaJson["method"].ToString().ToLower() == "put")
                {
                    methodEnum = CommonLib.BeatHttp.Method.PUT;
                }
            }

            if (actionParametaJson["data"] != null)
            {
                // Nested objects and arrays in data are skipped; only scalar values become
                // parameters.
                foreach (KeyValuePair<string, JToken> data in (JObject)actionParametaJson["data"])
                {
                    // Object 타입 체크하여 예외처리
                    if (data.Value is JValue)
                        ps.Edit(data.Key, Convert.ToString(data.Value));
                }
            }

            if (actionParametaJson["type"] != null)
            {
                type = actionParametaJson["type"].ToString();
            }

            if (actionParametaJson["header"] != null)
            {
                foreach (KeyValuePair<string, JToken> dataheader in (JObject)actionParametaJson["header"])
                {
                    // Object 타입 체크하여 예외처리
                    if (dataheader.Value is JValue)
                    {
                        if (header.ContainsKey(dataheader.Key))
                        {
                            header[dataheader.Key] = Convert.ToString(dataheader.Value);
                        }
                        else
                        {
                            header.Add(dataheader.Key, Convert.ToString(dataheader.Value));
                        }
                    }
                        
                }
            }

            if (actionParametaJson["referer"] != null)
            {
                referer = actionParametaJson["referer"].ToString();
            }

            if (actionParametaJson["Timeout"] != null)
            {
                bh.Timeout = Convert.ToInt32(actionParametaJson["Timeout"]);
            }
            else
            {
                bh.Timeout = 4000;
            }

            bh.Referer = referer;

            if (actionParametaJson["proxy"] != null && !string.IsNullOrEmpty(actionParametaJson["proxy"].ToString().Trim()))
                isProxy = true;

            // The proxy is applied for this request only and removed after the retry loop, which
            // catches every exception, so removal is always reached.
            if (isProxy)
                CommonData.AppUtils.SetProxyMyEngine(actionParametaJson["proxy"].ToString(), 8080, "fenralix", "PROXY_PASSWORD_PLACEHOLDER");

            // Up to 10 attempts; only a WebException carrying the localised timeout message is
            // retried, with the timeout recomputed as 1000 * i * 5, for example 5000 after attempt
            // i = 1 and 15000 after i = 3.
            for (int i = 0; i < 10; i++)
            {
                try
                {
                    resultString = bh.SendUrl(url, methodEnum, ps, type, header);

                    break;
                }
                catch (WebException webEx)
                {
                    if (webEx.Message.Contains("작업 시간이 초과되었습니다"))
                        bh.Timeout = 1000 * (i * 5);
                    else
                        break;

                    continue;
                }
                catch (Exception)
                {
                    break;
                }
            }

            if (isProxy)
                CommonData.AppUtils.UnSetProxyMyEngine();

            return resultString;
        }

        /// <summary>
        /// Disposes the designer components, then the database helper and the stopped browser,
        /// ignoring errors so the base dispose still runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            try
            {
                if (this.m != null) this.m.Dispose();

                if (!webBrowser1.IsDisposed)
                {
                    webBrowser1.Stop();
                    webBrowser1.Dispose();
                }
            }
            catch { }

            base.Dispose(disposing);
        }
    }
}
