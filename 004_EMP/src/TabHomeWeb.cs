using System;
using System.Drawing;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 홈 탭: AMP 의 내부 웹페이지(공지, 이용료, 가이드, 1:1문의 ...)를 메뉴 번호로 보여준다 (AppData.GetInnerWebpageURL).
    /// 웹브라우저를 띄울 수 없으면 페이지 글을 받아 보여주고 기본 브라우저로 여는 링크를 둔다.
    /// </summary>
    public class TabHomeWeb : UserControl
    {
        private LinkLabel addressLink;
        private WebBrowser browser;
        private TextBox textView;

        /// <summary>
        /// 지금 보이는 메뉴 번호와 주소
        /// </summary>
        public string CurrentMenu { get; private set; }
        public string CurrentUrl { get; private set; }

        public TabHomeWeb()
        {
            InitializeComponent();
            try
            {
                BackColor = Program.t.BackColor;
            }
            catch { }
            Load += (s, e) =>
            {
                if (string.IsNullOrEmpty(CurrentUrl)) ChangeHomeWeb("1");
            };
        }

        /// <summary>
        /// 홈 메뉴 페이지로 (m: 메뉴 번호, param: 덧붙일 값, m14: 메뉴 번호를 이름으로 줄 때)
        /// </summary>
        public void ChangeHomeWeb(string m = "1", string param = "", string m14 = null)
        {
            string menu = string.IsNullOrEmpty(m14) ? m : m14;
            CurrentMenu = menu;
            CurrentUrl = string.IsNullOrEmpty(param) ? AppData.GetInnerWebpageURL(menu) : AppData.GetInnerWebpageURL(menu, param);
            Navigate(CurrentUrl);
        }

        /// <summary>
        /// 받은 메세지 보기
        /// </summary>
        public void MessageView(string num)
        {
            ChangeHomeWeb("12", "&msgNumber=" + num);
        }

        /// <summary>
        /// 1:1 문의 쓰기 (content 를 내용으로 채워서)
        /// </summary>
        public void AddQna(string content)
        {
            ChangeHomeWeb("7-3", "&content=" + Uri.EscapeDataString(content ?? ""));
        }

        private void Navigate(string url)
        {
            addressLink.Text = url;
            if (browser != null)
            {
                try
                {
                    browser.Navigate(url);
                    return;
                }
                catch
                {
                    browser = null;
                }
            }
            textView.Text = "불러오는 중...";
            Thread t = new Thread(() =>
            {
                string text;
                try
                {
                    using (WebClient wc = new WebClient { Encoding = Encoding.UTF8 })
                    {
                        text = BeforeWorkNoticeForm.HtmlToText(wc.DownloadString(url));
                    }
                }
                catch (Exception ex)
                {
                    text = "페이지를 불러오지 못했습니다.\r\n" + ex.Message;
                }
                this.InvokeAsync(c => { if (CurrentUrl == url) textView.Text = text; });
            });
            t.IsBackground = true;
            t.Start();
        }

        private void InitializeComponent()
        {
            this.addressLink = new LinkLabel { Dock = DockStyle.Top, Height = 22, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(4, 0, 0, 0) };
            this.addressLink.LinkClicked += (s, e) => AppData.OpenWeb(CurrentUrl);
            this.textView = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, BackColor = Color.White };
            this.Controls.Add(this.textView);
            try
            {
                // Mono 에는 웹브라우저 엔진이 없으므로 글 보기만 쓴다
                if (Type.GetType("Mono.Runtime") != null) throw new PlatformNotSupportedException();
                this.browser = new WebBrowser { Dock = DockStyle.Fill, ScriptErrorsSuppressed = true };
                this.Controls.Add(this.browser);
                this.browser.BringToFront();
            }
            catch
            {
                // 웹브라우저 컨트롤이 없는 환경: 글 보기만 쓴다
                this.browser = null;
            }
            this.Controls.Add(this.addressLink);
            this.Font = new Font("돋움", 9F);
            this.Name = "TabHomeWeb";
            this.Size = new Size(1000, 600);
        }
    }
}
