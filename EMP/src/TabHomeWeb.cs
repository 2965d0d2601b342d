using System;
using System.Drawing;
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
        private CommonData.WebView webView;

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
            webView.Navigate(url);
        }

        private void InitializeComponent()
        {
            this.addressLink = new LinkLabel { Dock = DockStyle.Top, Height = 22, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(4, 0, 0, 0) };
            this.addressLink.LinkClicked += (s, e) => AppData.OpenWeb(CurrentUrl);
            this.webView = new CommonData.WebView { Dock = DockStyle.Fill };
            this.Controls.Add(this.webView);
            this.Controls.Add(this.addressLink);
            this.Font = new Font("돋움", 9F);
            this.Name = "TabHomeWeb";
            this.Size = new Size(1000, 600);
        }
    }
}
