/*
 * Edits product description HTML across six tab pages. One edit area (a WebBrowser hosting an
 * editor page, or a TextBox under Mono) and one button bar are shared by all tabs and move to
 * whichever tab is selected. Text lives in memory: in Master mode in `content`, indexed by tab,
 * and in Slave mode in `contentSlave`, keyed by the site key taken from CurSiteIdData.
 * tabContent_SelectedIndexChanging saves the editor's text for the tab being left, then
 * tabContent_SelectedIndexChanged reparents the editor and setContent loads the new tab's text
 * through DocumentText. mallData decides which tabs show and what they are titled, and the image
 * buttons push HTML into the editor through page script.
 */
using CommonData;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Command;
using System.IO;
using HtmlAgilityPack;
using System.Net;
using System.Runtime.InteropServices;
using EMPFTPClient;
using System.Security.Permissions;

namespace FCKEditor
{
    [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
    public partial class FCKEditorControl : UserControl
    {
        private DataTable _IHTExAccList;
        /// <summary>
        /// Key into contentSlave, contentSlaveOrg and the rows of useContentTB; it stays "" until a
        /// CurSiteIdData in sh mode is assigned.
        /// </summary>
        private string _curSiteId = "";

        /// <summary>
        /// A non-null table enables and shows IHTEXBT; null only hides it and leaves Enabled as it
        /// was.
        /// </summary>
        public DataTable IHTExAccList
        {
            get { return _IHTExAccList; }
            set
            {
                _IHTExAccList = value;
                if (_IHTExAccList != null)
                {
                    this.IHTEXBT.Enabled = true;
                    this.IHTEXBT.Visibility = C1.Win.C1InputPanel.Visibility.Visible;
                }
                else
                {
                    this.IHTEXBT.Visibility = C1.Win.C1InputPanel.Visibility.Gone;
                }
            }
        }

        public Func<FTPClientForm> GetFTPForm;

        private SiteIdData _curSiteIdData;

        public SiteIdData CurSiteIdData
        {
            get { return _curSiteIdData; }
            set
            {
                _curSiteIdData = value;
                // Only sh mode rebuilds the key, for example site_code "A" and site_id "x" give
                // "A/x"; null or another mode keeps the previous key.
                if (_curSiteIdData != null)
                    if (_curSiteIdData.mode == SiteIdMode.sh)
                        _curSiteId = String.Format("{0}/{1}", _curSiteIdData.site_code, _curSiteIdData.site_id);
            }
        }

        private DataRow _mallData;
        /// <summary>
        /// 쇼핑몰별 상세설명 정보
        /// </summary>
        public DataRow mallData
        {
            get { return _mallData; }
            // Every assignment first restores the default titles and makes every tab, the edit
            // area and the button bar visible, so hiding done by an earlier row never carries
            // over.
            set
            {
                _mallData = value;
                this.tab_content1.Text = "상세설명(필수)";
                this.tab_content2.Text = "추가상세설명";
                this.tab_content3.Text = "광고/홍보";
                this.tab_eng_content.Text = "영어상세설명";
                this.tab_content1.TabVisible = this.tab_content2.TabVisible = this.tab_content3.TabVisible = this.tab_eng_content.TabVisible = this.tab_china_content.TabVisible = this.tab_japan_content.TabVisible = this.editArea.Visible = this.c1InputPanel1.Visible = true;

                if (_mallData != null)
                {
                    try
                    {
                        switch (Convert.ToString(_mallData["code"]))
                        {
                            // These two codes hide the first tab and mark the English tab as
                            // required; C010 does the same but retitles that tab.
                            case "C003":
                            case "C005":
                                tab_content1.TabVisible = false;
                                this.tab_eng_content.Text = "영어상세설명(필수)";
                                break;
                            case "C010":
                                tab_content1.TabVisible = false;
                                this.tab_eng_content.Text = "일본상세설명(필수)";
                                break;
                            case "B851":
                                // The B851 flag is read here, so it must be set before mallData is
                                // assigned to have any effect.
                                if (B851)
                                    this.tab_japan_content.TabVisible = this.tab_china_content.TabVisible = this.tab_eng_content.TabVisible = this.editArea.Visible = this.c1InputPanel1.Visible = false;
                                break;
                        }

                        // The first three titles come from the row for every code, while the
                        // English tab keeps the title the switch gave it; a missing column throws
                        // into the catch below.
                        this.tab_content1.Text = _mallData["amp_content1_name"].ToString();
                        this.tab_content2.Text = _mallData["amp_content2_name"].ToString();
                        this.tab_content3.Text = _mallData["amp_content3_name"].ToString();
                        // "1" hides tabs 2 and 3, "2" hides tab 3, and any other count leaves all
                        // three visible.
                        switch (value["amp_content_count"].ToString())
                        {
                            case "1":
                                this.tab_content2.TabVisible = this.tab_content3.TabVisible = false;
                                break;
                            case "2":
                                this.tab_content3.TabVisible = false;
                                break;
                        }
                    }
                    catch
                    {
                        // The catch resets titles and tab visibility only, so editArea and
                        // c1InputPanel1 keep whatever the B851 case set.
                        this.tab_content1.Text = "상세설명(필수)";
                        this.tab_content2.Text = "추가상세설명";
                        this.tab_content3.Text = "광고/홍보";
                        this.tab_eng_content.Text = "영어상세설명";
                        this.tab_content1.TabVisible = this.tab_content2.TabVisible = this.tab_content3.TabVisible = this.tab_eng_content.TabVisible = this.tab_china_content.TabVisible = this.tab_japan_content.TabVisible = true;
                    }
                }
            }
        }
        /// <summary>
        /// Scratch array used only when a new site entry is created in
        /// tabContent_SelectedIndexChanging.
        /// </summary>
        private string[] temp { get; set; }
        /// <summary>
        /// Chooses the Master store (`content`) or the Slave store (`contentSlave`) in both saving
        /// and loading.
        /// </summary>
        public TypeOfContentField _contentType;
        /// <summary>
        /// Header sent with the form body that the DocumentText setter posts to the editor page.
        /// </summary>
        private string AdditionalHeaders = "Content-Type: application/x-www-form-urlencoded" + Environment.NewLine;
        private string FormParams;
        /// <summary>
        /// Selects viewType "1" or "2" in the posted form, whether goReal is invoked before
        /// reading, and whether element "content" or "content2" is read.
        /// </summary>
        public bool fckUsed = false;
        public bool ImageHostingAuto = false;
        public bool B851 = false;

        private string webUri = "http://www.shopeditor.example/_omp2/HTMLEditor_2.html";

        public string ImageHostingID = "";
        public string ImageHostingPass = "";

        /// <summary>
        /// Each value holds six strings, one per tab index; contentSlaveOrg holds the starting
        /// copies used when the editor reports "null".
        /// </summary>
        public Dictionary<string, string[]> contentSlave { get; set; }
        public Dictionary<string, string[]> contentSlaveOrg { get; set; }
        /// <summary>
        /// Indexed by tab index, so it needs one entry per tab; contentOrg supplies the fallback
        /// when the editor reports "null".
        /// </summary>
        public List<string> content = new List<string>();
        public List<string> contentOrg = new List<string>();
        /// <summary>
        /// One row per site key with a "cnt" column; Rows.Find needs the site key as primary key.
        /// </summary>
        public DataTable useContentTB { get; set; }

        [Browsable(false)]
        private string _tempText = "";

        private HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
        /// <summary>
        /// Under Mono the TextBox text is returned directly; otherwise the page element's value is
        /// read, and a lone "&lt;br /&gt;" counts as empty. Any failure, such as a missing element
        /// while the page loads, yields "".
        /// </summary>
        private string DocumentText
        {
            get
            {
                try
                {
                    if (textArea != null)
                        return textArea.Text.Equals("<br />") ? "" : textArea.Text;
                    if (webBrowser1.Document == null)
                        return "";
                    if (fckUsed == true)
                        webBrowser1.Document.InvokeScript("goReal");
                    _tempText = webBrowser1.Document.GetElementById(fckUsed == true ? "content" : "content2").GetAttribute("value");
                    _tempText = _tempText.Equals("<br />") ? "" : _tempText;
                    return _tempText;
                }
                catch { return ""; }

            }
            set
            {
                if (textArea != null)
                {
                    textArea.Text = value;
                    return;
                }
                // Argument {1} goes first, so fckUsed false and value "a b" post
                // "viewType=2&content=" followed by the encoded text; Navigate is asynchronous, so
                // a read right after this still sees the old page.
                FormParams = String.Format("viewType={1}&content={0}", CommonData.AppUtils.urlencode(value), fckUsed == true ? "1" : "2");
                webBrowser1.Navigate(webUri, null, System.Text.Encoding.UTF8.GetBytes(FormParams), AdditionalHeaders);
            }
        }

        /// <summary>
        /// 웹브라우저를 띄울 수 없는 환경(Mono)에서 편집기 페이지의 글 입력칸 대신 쓰는 글상자 (웹브라우저가 있으면 null)
        /// </summary>
        private TextBox textArea;

        /// <summary>
        /// 편집칸: 웹브라우저, 웹브라우저를 띄울 수 없으면 글상자
        /// </summary>
        private Control editArea { get { return (Control)textArea ?? webBrowser1; } }

        public FCKEditorControl()
        {
            // Under Mono the TextBox joins the browser's parent and the browser is detached, so
            // editArea and both DocumentText branches use the TextBox from then on.
            InitializeComponent();
            // Mono 에는 웹브라우저 엔진이 없으므로 웹브라우저 자리에 글상자를 둔다
            if (Type.GetType("Mono.Runtime") != null)
            {
                textArea = new TextBox { Dock = DockStyle.Fill, Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical, BackColor = System.Drawing.Color.White };
                webBrowser1.Parent.Controls.Add(textArea);
                textArea.BringToFront();
                webBrowser1.Parent = null;
            }
        }

        /// <summary>
        /// Called from the Load handler; forces a full reload of the browser and ignores any error.
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        private void SetupBrowser()
        {
            try
            {
                webBrowser1.Refresh(WebBrowserRefreshOption.Completely);
            }
            catch (COMException) { }
            catch { }
        }

        /// <summary>
        /// Opens the hosting dialog modally and, only on OK, inserts each returned URL HTML-encoded
        /// as an IMG followed by a BR.
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        private void imageButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (PAImageHostingForm form = new PAImageHostingForm("http://image.shopeditor.example/web/mypagelink/imglist/1/1", ImageHostingAuto, ImageHostingID, ImageHostingPass))
                {
                    form.Width = 800;
                    form.Height = 600;
                    if (form.ShowDialog(this) == DialogResult.OK)
                        form.urls.ForEach(o => InsertHTML(String.Format("<IMG SRC=\"{0}\" /><BR />", WebUtility.HtmlEncode(o))));
                }
            }
            catch { }
        }

        /// <summary>
        /// Null or empty html is skipped; otherwise the html is embedded in a single-quoted
        /// JavaScript string, so it must be escaped before being passed to eval.
        /// </summary>
        private void InsertHTML(string html)
        {
            try
            {
                if (!String.IsNullOrEmpty(html))
                    SetWBJavaScript("eval", String.Format("FCKeditorAPI.GetInstance('content').InsertHtml('{0}');", EscapeJsString(html)));
            }
            catch { }
        }

        /// <summary>
        /// Escapes character by character, for example &lt;IMG SRC="a'b"&gt; becomes &lt;IMG
        /// SRC=\"a\'b\"&gt;; U+2028 and U+2029 are escaped because they end a line inside a
        /// JavaScript string literal, and other control characters pass through unchanged.
        /// </summary>
        private static string EscapeJsString(string s)
        {
            var sb = new System.Text.StringBuilder(s.Length);
            foreach (char c in s)
            {
                switch (c)
                {
                    case '\\': sb.Append("\\\\"); break;
                    case '\'': sb.Append("\\'"); break;
                    case '"': sb.Append("\\\""); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\u2028': sb.Append("\\u2028"); break;
                    case '\u2029': sb.Append("\\u2029"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Sets the two radio buttons opposite each other and enables the image button only when
        /// the editor is used.
        /// </summary>
        public void InitcontentType(bool used)
        {
            try
            {
                this.contentTypeBt1.Checked = used;
                this.contentTypeBt2.Checked = !used;
                this.imageButton.Enabled = used;
            }
            catch { }
        }

        /// <summary>
        /// Wired to both radio buttons but reads only contentTypeBt1, then tells the page to switch
        /// view with the same "1"/"2" values that the DocumentText setter posts.
        /// </summary>
        public void contentTypeBt1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                fckUsed = this.contentTypeBt1.Checked ? true : false;
                this.imageButton.Enabled = fckUsed;
                SetWBJavaScript("set_view_content", fckUsed == true ? "1" : "2");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Passes exactly one argument and does nothing while no document is loaded.
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        private void SetWBJavaScript(string script, string args)
        {
            try
            {
                if (webBrowser1.Document != null)
                    webBrowser1.Document.InvokeScript(script, new[] { args });
            }
            catch { }
        }

        private void tabContent_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // One browser (or text box) and one button bar are shared by all tabs. They are moved onto the
                // newly selected tab before its text is loaded.
                this.editArea.Parent = tabContent.SelectedTab;
                this.c1InputPanel1.Parent = tabContent.SelectedTab;
                // Loading comes after reparenting so the text appears in the editor now sitting on
                // the selected tab.
                setContent(tabContent.SelectedIndex);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs before the index changes, so SelectedIndex still names the tab being left, and its
        /// text is saved there; a hidden current tab is skipped.
        /// </summary>
        public void tabContent_SelectedIndexChanging(object sender, SelectedIndexChangingEventArgs e)
        {
            try
            {
                if (!this.tabContent.TabPages[this.tabContent.SelectedIndex].TabVisible)
                    return;
                switch (this._contentType)
                {
                    case TypeOfContentField.Master:
                        #region
                        // Master mode saves only once `content` has entries; the editor text
                        // "null" falls back to contentOrg.
                        if (content.Count > 0)
                            content[this.tabContent.SelectedIndex] = DocumentText.Equals("null") ? contentOrg[this.tabContent.SelectedIndex] : DocumentText;
                        #endregion
                        break;
                    case TypeOfContentField.Slave:
                        #region
                        try
                        {
                            // After saving, "cnt" becomes 0 when all six texts are empty and 1
                            // otherwise.
                            contentSlave[_curSiteId][this.tabContent.SelectedIndex] = DocumentText.Equals("null") ? contentSlaveOrg[_curSiteId][this.tabContent.SelectedIndex] : DocumentText;
                            this.useContentTB.Rows.Find(_curSiteId)["cnt"] = contentSlave[_curSiteId].All(o => String.IsNullOrEmpty(o)) ? 0 : 1;
                        }
                        catch
                        {
                            // Only a missing site key builds a new entry; a failure for a key that
                            // already exists, such as a missing row, changes nothing.
                            if (!contentSlave.ContainsKey(_curSiteId))
                            {
                                // For example, leaving tab 2 for a new site stores six "" in
                                // contentSlaveOrg and { "", "", text, "", "", "" } in
                                // contentSlave; the clone keeps the original copy empty.
                                temp = new[] { "", "", "", "", "", "" };
                                contentSlaveOrg.Add(_curSiteId, (string[])temp.Clone());
                                temp[this.tabContent.SelectedIndex] = DocumentText;
                                contentSlave.Add(_curSiteId, temp);
                            }
                        }
                        #endregion
                        break;
                }
            }
            catch { }
        }

        /// <summary>
        /// 사용자 설정 상품상세 가져와서 에디터에 연결
        /// </summary>
        public void setContent(int index)
        {
            // Master mode leaves the editor untouched while `content` is empty; in Slave mode a
            // missing key or index clears the editor.
            try
            {
                switch (this._contentType)
                {
                    case TypeOfContentField.Master:
                        #region
                        if (content.Count > 0)
                        {
                            DocumentText = content[index];
                        }
                        #endregion
                        break;
                    case TypeOfContentField.Slave:
                        #region
                        try { DocumentText = (contentSlave[_curSiteId][index]); }
                        catch { DocumentText = ""; }
                        #endregion
                        break;
                }
            }
            catch { }
        }

        /// <summary>
        /// true collapses the left panel and adds nothing, while false shows it and places the
        /// given control in contentPanel.
        /// </summary>
        public void addSiteTree(Control tabProdSiteId1, bool showTree)
        {
            this.splitContainer1.Panel1Collapsed = showTree;
            if (!showTree)
                this.contentPanel.Controls.Add(tabProdSiteId1);
        }

        private void webBrowser1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // F5 runs the page's changeViewMode script, and IsInputKey marks the key as input for
            // the browser.
            if (e.KeyCode == Keys.F5)
            {
                SetWBJavaScript("changeViewMode", "");
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// url에 해당 이미지 또는 html을 편집기에 삽입
        /// </summary>
        public void MakeAndInsert(string url)
        {
            // The extension check ignores case, so "page.HTM" becomes an IFRAME and any other URL
            // becomes an IMG; a null url throws here.
            string tmp = "";
            if (url.ToLower().EndsWith(".html") || url.ToLower().EndsWith(".htm"))
            {
                tmp = string.Format("<IFRAME SRC=\"{0}\"></IFRAME>", WebUtility.HtmlEncode(url));
            }
            else
            {
                tmp = string.Format("<IMG SRC=\"{0}\" /><BR />", WebUtility.HtmlEncode(url));
            }
            InsertHTML(tmp);
        }

        /// <summary>
        /// Wired to IHTEXBT; a null delegate or a null form returns quietly, and a minimized form
        /// is restored before being shown and activated.
        /// </summary>
        private void inputButton1_Click(object sender, EventArgs e)
        {
            if (GetFTPForm == null)
                return;
            FTPClientForm f = GetFTPForm();
            if (f == null)
                return;
            try
            {
                if (f.WindowState == FormWindowState.Minimized)
                    f.WindowState = FormWindowState.Normal;

                f.Show();
                f.Activate();
            }
            catch { }
        }

        /// <summary>
        /// Shared by checkSize and checkSizeDetail; each checkSizeDetail call overwrites images and
        /// reloads doc.
        /// </summary>
        private WebRequest wr;
        private WebResponse response;
        private HtmlNodeCollection images;

        string str = "";
        /// <summary>
        /// Totals image count, host count and byte size for the editor text and for each IFRAME
        /// page. Hosts are counted per text and summed, so two images on host A plus one frame on
        /// host B whose page has an image on A give FileCount 3 and FileHost 3.
        /// </summary>
        private void checkSize()
        {
            try
            {
                long FileSize = 0;
                int FileCount = 0;
                int FileHost = 0;
                str = DocumentText;
                checkSizeDetail(str, ref FileSize, ref FileCount, ref FileHost);

                // doc still holds the editor text from the first checkSizeDetail call, so the
                // frames listed are the editor's; ToList fixes the list before later calls reload
                // doc.
                images = doc.DocumentNode.SelectNodes("//iframe");
                if (images != null)
                {
                    List<Uri> imgLink = images.Select(o => new Uri(o.GetAttributeValue("src", ""))).ToList();
                    FileHost += imgLink.GroupBy(o => o.Host).Count();
                    imgLink.ForEach(o =>
                    {
                        wr = WebRequest.Create(o);
                        wr.Method = "GET";
                        try
                        {
                            response = wr.GetResponse();
                            str = "";
                            using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                            {
                                str = sr.ReadToEnd();
                            }

                            checkSizeDetail(str, ref FileSize, ref FileCount, ref FileHost);
                            response.Close();
                        }
                        catch { }
                    });
                }
                // form.str receives the last text read: the editor text, or the body of the last
                // frame fetched.
                using (AlertMessage form = new AlertMessage())
                {
                    form.FileCount = FileCount;
                    form.FileHost = FileHost;
                    form.FileSize = FileSize;
                    form.str = str;
                    form.ShowDialog();
                }
            }
            catch { }
        }

        /// <summary>
        /// A src that is empty or relative makes new Uri throw, which skips every image in that
        /// text; individual request failures skip only that image.
        /// </summary>
        private void checkSizeDetail(string str, ref long FileSize, ref int FileCount, ref int FileHost)
        {
            try
            {
                doc.LoadHtml(str);
                images = doc.DocumentNode.SelectNodes("//img");
                if (images != null)
                {
                    List<Uri> imgLink = images.Select(o => new Uri(o.GetAttributeValue("src", ""))).ToList();
                    FileCount += imgLink.Count;
                    FileHost += imgLink.GroupBy(o => o.Host).Count();
                    foreach (Uri uri in imgLink)
                    {
                        wr = WebRequest.Create(uri);
                        // HEAD asks only for headers, so each image's size comes from the reported
                        // ContentLength without downloading it.
                        wr.Method = "HEAD";
                        try
                        {
                            response = wr.GetResponse();
                            FileSize += response.ContentLength;
                            response.Close();
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }

        private void inputButton1_Click_1(object sender, EventArgs e)
        {
            checkSize();
        }
        /// <summary>
        /// For codes C003, C005 and C010, selects tab 3, shows getDataKor and loads that site's
        /// tab-3 text; every other code, or no row, hides the button.
        /// </summary>
        public void set2()
        {
            if (_mallData != null)
            {
                if (Convert.ToString(_mallData["code"]) == "C003" || Convert.ToString(_mallData["code"]) == "C005" || Convert.ToString(_mallData["code"]) == "C010")
                {
                    tabContent.SelectedIndex = 3;
                    this.getDataKor.Visibility = C1.Win.C1InputPanel.Visibility.Visible;
                    DocumentText = contentSlave[_curSiteId][3];
                    return;
                }
            }
            this.getDataKor.Visibility = C1.Win.C1InputPanel.Visibility.Gone;
        }

        /// <summary>
        /// Copies the Master first-tab text into the editor, so `content` needs at least one entry.
        /// </summary>
        private void getDataKor_Click(object sender, EventArgs e)
        {
            DocumentText = content[0];
        }

        /// <summary>
        /// Reads the page's pageLoadComplete value with no null checks, so it throws before the
        /// page has loaded.
        /// </summary>
        public string retrunDocumentText()
        {
            return webBrowser1.Document.GetElementById("pageLoadComplete").GetAttribute("value");
        }

        private void FCKEditorControl_Load(object sender, EventArgs e)
        {
            this.SetupBrowser();
        }

        /// <summary>
        /// Enables only one radio button according to the flag, then always resets the selection to
        /// "editor not used".
        /// </summary>
        public void setDefaultContentType(bool used)
        {
            this.contentTypeBt1.Enabled = used;
            this.contentTypeBt2.Enabled = !used;
            this.InitcontentType(false);
        }

        public void setImageUploadButtonVisibility(C1.Win.C1InputPanel.Visibility _visibility)
        {
            this.imageButton.Visibility = _visibility;
        }
    }
}
