/*
 * Opens a URL in a WebView and lists the absolute URLs of the images on the page shown, without
 * duplicates, in a checked list. When a browser exists, each DocumentCompleted may first run the
 * one-time auto login. That fills the id and password boxes and submits their form, so the list is
 * left for the next page; otherwise the page's images are listed. Without a browser, TextLoaded
 * parses the fetched HTML with HtmlAgilityPack instead. Pressing 삽입 copies the ticked items into
 * urls and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FCKEditor
{
    /// <summary>
    /// 이미지호스팅 이미지 선택: shows the hosting's image list page; with auto login it fills the page's login
    /// form once with the hosting id and password. The images of the page shown are listed; those ticked are
    /// returned in urls when the user presses 삽입 (DialogResult.OK).
    /// </summary>
    public class PAImageHostingForm : Form
    {
        public List<string> urls = new List<string>();

        private readonly bool autoLogin;
        private readonly string id;
        private readonly string pass;
        /// <summary>
        /// Set as soon as a password box is found, so the login runs at most once even if the login
        /// page loads again.
        /// </summary>
        private bool loginTried = false;

        private CommonData.WebView view = new CommonData.WebView();
        private CheckedListBox imageList = new CheckedListBox();
        private FlowLayoutPanel buttons = new FlowLayoutPanel();
        private Button okBT = new Button();
        private Button cancelBT = new Button();

        public PAImageHostingForm(string url, bool autoLogin, string id, string pass)
        {
            this.autoLogin = autoLogin;
            this.id = id;
            this.pass = pass;

            Text = "이미지호스팅";
            StartPosition = FormStartPosition.CenterParent;
            view.Dock = DockStyle.Fill;
            // When Browser is null, only the TextLoaded path fills the list.
            if (view.Browser != null) view.Browser.DocumentCompleted += browser_DocumentCompleted;
            view.TextLoaded += view_TextLoaded;
            imageList.Dock = DockStyle.Bottom;
            imageList.Height = 140;
            imageList.CheckOnClick = true;
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 34;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            okBT.Text = "삽입";
            okBT.Click += okBT_Click;
            cancelBT.Text = "취소";
            cancelBT.DialogResult = DialogResult.Cancel;
            CancelButton = cancelBT;
            buttons.Controls.Add(cancelBT);
            buttons.Controls.Add(okBT);
            // The view is added first, so its Fill takes the space left above the list and the
            // buttons.
            Controls.Add(view);
            Controls.Add(imageList);
            Controls.Add(buttons);

            view.Navigate(url);
        }

        // 글 보기(웹브라우저가 없는 환경): 받은 페이지의 이미지를 목록에 (자동로그인은 할 수 없다)
        private void view_TextLoaded(string url, string html)
        {
            if (html == null) return;
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(html);
            imageList.Items.Clear();
            // SelectNodes gives null when nothing matches, so an empty collection stands in and
            // the loop does nothing.
            foreach (HtmlAgilityPack.HtmlNode img in doc.DocumentNode.SelectNodes("//img[@src]") ?? new HtmlAgilityPack.HtmlNodeCollection(null))
            {
                Uri src;
                if (Uri.TryCreate(new Uri(url), System.Net.WebUtility.HtmlDecode(img.GetAttributeValue("src", "")), out src) && !imageList.Items.Contains(src.AbsoluteUri))
                    imageList.Items.Add(src.AbsoluteUri);
            }
        }

        private void browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                HtmlDocument doc = view.Browser.Document;
                if (doc == null) return;

                // 자동로그인: 비밀번호 입력칸이 있는 첫 폼에 한 번만 아이디/비밀번호를 넣고 전송
                if (autoLogin && !loginTried)
                {
                    List<HtmlElement> inputs = doc.GetElementsByTagName("input").Cast<HtmlElement>().ToList();
                    int pw = inputs.FindIndex(o => o.GetAttribute("type").Equals("password", StringComparison.OrdinalIgnoreCase));
                    if (pw >= 0)
                    {
                        loginTried = true;
                        // The id box is the last untyped, text or email input before the password
                        // box. For inputs [search text, id text, password], it picks the id box
                        // and not the search box.
                        HtmlElement idInput = inputs.Take(pw).LastOrDefault(o => new[] { "", "text", "email" }.Contains(o.GetAttribute("type").ToLower()));
                        if (idInput != null) idInput.SetAttribute("value", id);
                        inputs[pw].SetAttribute("value", pass);
                        HtmlElement form = inputs[pw].Parent;
                        while (form != null && !form.TagName.Equals("form", StringComparison.OrdinalIgnoreCase)) form = form.Parent;
                        if (form != null)
                        {
                            form.InvokeMember("submit");
                            // Returning skips listing the login page. The page loaded after submit
                            // raises DocumentCompleted again and is listed then.
                            return;
                        }
                    }
                }

                // Image sources are resolved against the browser's current URL and kept unique, as
                // in view_TextLoaded.
                Uri baseUri = view.Browser.Url;
                imageList.Items.Clear();
                foreach (HtmlElement img in doc.Images)
                {
                    Uri src;
                    if (Uri.TryCreate(baseUri, img.GetAttribute("src"), out src) && !imageList.Items.Contains(src.AbsoluteUri))
                        imageList.Items.Add(src.AbsoluteUri);
                }
            }
            catch { }
        }

        private void okBT_Click(object sender, EventArgs e)
        {
            // Only the ticked items, in list order, replace urls. Cancelling leaves urls as it
            // was, empty unless set earlier.
            urls = imageList.CheckedItems.Cast<string>().ToList();
            DialogResult = DialogResult.OK;
        }
    }
}
