/*
 * Help page window: on load it sets the title, shows the address as a link and navigates the
 * embedded view there. On close it tells the opener that the guide can be opened again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EMP.Dialog
{
    /// <summary>
    /// 도움말/가이드 웹페이지 창 (urlStr). 닫히면 연 창(parent)에 다시 열 수 있다고 알린다.
    /// 웹브라우저를 띄울 수 없는 환경이면 페이지 글을 보이고, 기본 브라우저로 여는 링크를 둔다.
    /// </summary>
    public class IeBoard : Form
    {
        public string title = "";
        public string urlStr = "";
        public IGuideOpen parent;

        private LinkLabel openLink;
        private CommonData.WebView browser;

        public IeBoard()
        {
            InitializeComponent();
        }

        private void IeBoard_Load(object sender, EventArgs e)
        {
            Text = string.IsNullOrEmpty(title) ? "도움말" : title;
            openLink.Text = urlStr;
            browser.Navigate(urlStr);
        }

        private void IeBoard_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Errors from the opener are swallowed so that they cannot stop the close.
                if (parent != null) parent.SetRollBackGuideOpen(true);
            }
            catch { }
        }

        private void InitializeComponent()
        {
            this.openLink = new LinkLabel { Dock = DockStyle.Top, Height = 22, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(4, 0, 0, 0) };
            this.openLink.LinkClicked += (s, e) => AppData.OpenWeb(urlStr);
            this.browser = new CommonData.WebView { Dock = DockStyle.Fill };
            this.Controls.Add(this.browser);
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
