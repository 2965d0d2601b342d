using System;
using System.Drawing;
using System.Windows.Forms;

namespace EMP.Dialog
{
    /// <summary>
    /// 도움말/가이드 웹페이지 창 (urlStr). 닫히면 연 창(parent)에 다시 열 수 있다고 알린다.
    /// 웹브라우저를 띄울 수 없는 환경이면 기본 브라우저로 여는 링크를 보인다.
    /// </summary>
    public class IeBoard : Form
    {
        public string title = "";
        public string urlStr = "";
        public IGuideOpen parent;

        private LinkLabel openLink;
        private WebBrowser browser;

        public IeBoard()
        {
            InitializeComponent();
        }

        private void IeBoard_Load(object sender, EventArgs e)
        {
            Text = string.IsNullOrEmpty(title) ? "도움말" : title;
            openLink.Text = urlStr;
            try
            {
                // Mono 에는 웹브라우저 엔진이 없으므로 링크로만 연다
                if (Type.GetType("Mono.Runtime") != null) throw new PlatformNotSupportedException();
                browser = new WebBrowser { Dock = DockStyle.Fill, ScriptErrorsSuppressed = true };
                Controls.Add(browser);
                browser.BringToFront();
                browser.Navigate(urlStr);
            }
            catch
            {
                // 웹브라우저 컨트롤이 없는 환경: 페이지 글을 받아 보여준다
                browser = null;
                TextBox text = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, BackColor = Color.White, Text = "불러오는 중..." };
                Controls.Add(text);
                text.BringToFront();
                string url = urlStr;
                System.Threading.Thread t = new System.Threading.Thread(() =>
                {
                    string body;
                    try
                    {
                        using (System.Net.WebClient wc = new System.Net.WebClient { Encoding = System.Text.Encoding.UTF8 })
                        {
                            body = BeforeWorkNoticeForm.HtmlToText(wc.DownloadString(url));
                        }
                    }
                    catch (Exception ex)
                    {
                        body = "페이지를 불러오지 못했습니다.\r\n" + ex.Message;
                    }
                    this.InvokeAsync(c => text.Text = body);
                });
                t.IsBackground = true;
                t.Start();
            }
        }

        private void IeBoard_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (parent != null) parent.SetRollBackGuideOpen(true);
            }
            catch { }
        }

        private void InitializeComponent()
        {
            this.openLink = new LinkLabel { Dock = DockStyle.Top, Height = 22, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(4, 0, 0, 0) };
            this.openLink.LinkClicked += (s, e) => AppData.OpenWeb(urlStr);
            this.Controls.Add(this.openLink);
            this.ClientSize = new Size(920, 750);
            this.Font = new Font("돋움", 9F);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "IeBoard";
            this.Load += new EventHandler(this.IeBoard_Load);
            this.FormClosed += new FormClosedEventHandler(this.IeBoard_FormClosed);
        }
    }
}
