/*
 * Shows a page in a WebBrowser control when one can be created and navigates without throwing.
 * Otherwise the page is downloaded as text on a background thread and shown in a read-only text
 * box that lies under the browser. Once Browser is null it stays null, so every later call uses
 * the text view. currentUrl ties each background download to the latest request: Navigate sets it,
 * ShowHtml clears it, and a download whose address no longer matches is dropped. Print uses the
 * browser's own print dialog, or splits the text into lines and draws each page at 300 dpi.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace CommonData
{
    /// <summary>
    /// 웹페이지 보기: 웹브라우저로 보여 주고, 웹브라우저를 띄울 수 없으면(Mono) 페이지 글을 받아 글 보기로 보여 준다.
    /// 인쇄는 웹브라우저의 인쇄창, 글 보기일 때는 그 글을 프린터 선택창에서 고른 프린터로 인쇄한다.
    /// </summary>
    public class WebView : UserControl
    {
        private TextBox textView;
        /// <summary>
        /// Address of the latest Navigate call, or null after ShowHtml. A finished download updates
        /// the view only while this still equals its own address.
        /// </summary>
        private string currentUrl;

        /// <summary>
        /// 웹브라우저 (글 보기일 때는 null)
        /// </summary>
        public WebBrowser Browser { get; private set; }

        /// <summary>
        /// 글 보기일 때 페이지를 받고 나서 (주소, html; 받지 못하면 html 은 null)
        /// </summary>
        public event Action<string, string> TextLoaded;

        public WebView()
        {
            // The text box is added before the browser is tried, so it is in place even when the
            // browser cannot be created.
            this.textView = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, BackColor = Color.White };
            this.Controls.Add(this.textView);
            try
            {
                // Mono 에는 웹브라우저 엔진이 없으므로 글 보기만 쓴다
                if (Type.GetType("Mono.Runtime") != null) throw new PlatformNotSupportedException();
                this.Browser = new WebBrowser { Dock = DockStyle.Fill, ScriptErrorsSuppressed = true };
                this.Controls.Add(this.Browser);
                // Both controls fill the view, so bringing the browser to the front hides the text
                // box for as long as the browser exists.
                this.Browser.BringToFront();
            }
            catch
            {
                // 웹브라우저 컨트롤이 없는 환경: 글 보기만 쓴다
                this.Browser = null;
            }
        }

        /// <summary>
        /// 글 보기의 글
        /// </summary>
        public string PageText { get { return textView.Text; } }

        /// <summary>
        /// 주소(웹 또는 파일)의 페이지를 연다
        /// </summary>
        public void Navigate(string url)
        {
            currentUrl = url;
            if (Browser != null)
            {
                try
                {
                    Browser.Navigate(url);
                    return;
                }
                catch
                {
                    // A browser that throws on Navigate is disposed and dropped for good, and this
                    // call falls through to the text download.
                    Browser.Dispose();
                    Browser = null;
                }
            }
            textView.Text = "불러오는 중...";
            Thread t = new Thread(() =>
            {
                // html stays null when the download fails, and TextLoaded then receives null while
                // the view shows the error text.
                string html = null, text;
                try
                {
                    using (WebClient wc = new WebClient { Encoding = Encoding.UTF8 })
                    {
                        html = wc.DownloadString(url);
                    }
                    text = HtmlToText(html);
                }
                catch (Exception ex)
                {
                    text = "페이지를 불러오지 못했습니다.\r\n" + ex.Message;
                }
                // Nothing is posted if the control was disposed during the download. A handle
                // destroyed just after this check makes BeginInvoke throw
                // InvalidOperationException, which is ignored.
                if (IsDisposed) return;
                try
                {
                    BeginInvoke(new Action(() =>
                    {
                        // A newer Navigate or ShowHtml changed currentUrl, so this result is stale
                        // and neither the text nor TextLoaded is updated.
                        if (currentUrl != url) return;
                        textView.Text = text;
                        if (TextLoaded != null) TextLoaded(url, html);
                    }));
                }
                catch (InvalidOperationException) { }
            });
            // A background thread does not keep the process alive if the application exits during
            // a download.
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// html 을 보여 준다
        /// </summary>
        public void ShowHtml(string html)
        {
            currentUrl = null;
            if (Browser != null) Browser.DocumentText = html;
            else textView.Text = HtmlToText(html);
        }

        /// <summary>
        /// 인쇄한다 (인쇄창에서 취소하면 false)
        /// </summary>
        public bool Print()
        {
            if (Browser != null)
            {
                // The browser path always reports true, whatever the user chooses in its dialog.
                Browser.ShowPrintDialog();
                return true;
            }
            string[] lines = textView.Text.Replace("\r\n", "\n").Split('\n');
            int next = 0;
            using (PrintDocument pd = new PrintDocument { DocumentName = FindForm() != null ? FindForm().Text : "" })
            using (PrintDialog dlg = new PrintDialog { Document = pd, UseEXDialog = true, AllowSomePages = false })
            {
                // next is shared by the page handler across PrintPage calls. Resetting it here
                // lets a second print run start again from the first line.
                pd.BeginPrint += (s, e) => next = 0;
                pd.PrintPage += (s, e) =>
                {
                    // the page is drawn on a 300 dpi picture: Mono's printer graphics place text at another scale than pictures
                    Rectangle page = e.PageBounds, m = e.MarginBounds;
                    // Page bounds are in hundredths of an inch, so three times them gives 300
                    // pixels per inch. A page of 850 by 1100 gives a bitmap of 2550 by 3300.
                    using (Bitmap bmp = new Bitmap(page.Width * 3, page.Height * 3))
                    {
                        using (Graphics g = Graphics.FromImage(bmp))
                        using (Font font = new Font(Font.FontFamily, Font.SizeInPoints * 300 / 72, Font.Style, GraphicsUnit.Pixel))
                        using (StringFormat fmt = new StringFormat())
                        {
                            fmt.SetTabStops(0, new float[] { 360 }); // a table's cells 1.2 inch apart
                            g.Clear(Color.White);
                            float y = m.Top * 3;
                            while (next < lines.Length)
                            {
                                SizeF size = g.MeasureString(lines[next], font, m.Width * 3, fmt);
                                // A line that would cross the bottom margin moves to the next
                                // page, unless it is the first line on this page. An over-tall
                                // line is therefore still printed, and the loop always advances.
                                if (y + size.Height > m.Bottom * 3 && y > m.Top * 3) break;
                                g.DrawString(lines[next], font, Brushes.Black, new RectangleF(m.Left * 3, y, m.Width * 3, size.Height), fmt);
                                // Advancing by at least one font line keeps empty lines taking
                                // space.
                                y += Math.Max(size.Height, font.GetHeight(g));
                                next++;
                            }
                        }
                        e.Graphics.DrawImage(bmp, page);
                    }
                    e.HasMorePages = next < lines.Length;
                };
                if (dlg.ShowDialog(FindForm()) != DialogResult.OK) return false;
                pd.Print();
                return true;
            }
        }

        /// <summary>
        /// html 의 글 (줄바꿈 태그는 줄바꿈으로)
        /// </summary>
        public static string HtmlToText(string html)
        {
            if (string.IsNullOrEmpty(html)) return "";
            string s = System.Text.RegularExpressions.Regex.Replace(html, @"<\s*(br|/p|/div|/li|/tr|/h\d)\s*/?\s*>", "\r\n", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            // Closing table cells become tabs, which line up with the tab stop set when printing.
            s = System.Text.RegularExpressions.Regex.Replace(s, @"<\s*/t[dh]\s*>", "\t", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            var doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(s);
            // SelectNodes returns null when nothing matches, so an empty collection is used
            // instead.
            foreach (var n in doc.DocumentNode.SelectNodes("//script|//style|//title") ?? new HtmlAgilityPack.HtmlNodeCollection(null)) n.Remove();
            return System.Net.WebUtility.HtmlDecode(doc.DocumentNode.InnerText).Replace("\r\n", "\n").Replace("\n", "\r\n").Trim();
        }
    }
}
