using CommonData;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 작업전 주의사항: AMP 가 판매처별로 내려준 작업전 확인사항(User.NoticeBeforeWorking)을 판매처 목록과 내용으로 보여준다.
    /// site_code 를 주면 그 판매처를 먼저 보여주고, null 이면 첫 판매처.
    /// </summary>
    public class BeforeWorkNoticeForm : Form
    {
        private readonly string firstSiteCode;
        private ListBox siteList;
        private Label titleLabel;
        private Label dateLabel;
        private TextBox contentBox;
        private Button closeButton;

        private class SiteItem
        {
            public string Code;
            public string Text;
            public override string ToString() { return Text; }
        }

        public BeforeWorkNoticeForm(string site_code)
        {
            firstSiteCode = site_code;
            InitializeComponent();
        }

        private void BeforeWorkNoticeForm_Load(object sender, EventArgs e)
        {
            try
            {
                if (AppData.User.NoticeBeforeWorking == null || AppData.User.NoticeBeforeWorking.Count == 0)
                {
                    // 아직 받아두지 않았으면 전체 판매처 것을 받는다
                    AppData.User.NoticeBeforeWorking = AppUtils.JsonDecodePHP3(AppData.AmpWeb.GetNoticeBeforeWorking(AppData.User.AMPKey, AppData.User.ProgramCode, ""));
                }
            }
            catch { }

            siteList.Items.Clear();
            try
            {
                foreach (var kv in AppData.User.NoticeBeforeWorking.OrderByDescending(o => o.Value.ContainsKey("sdate") ? o.Value["sdate"] : ""))
                {
                    siteList.Items.Add(new SiteItem { Code = kv.Key, Text = string.Format("{0} ({1})", AppData.GetSiteName(kv.Key).Trim(), kv.Key) });
                }
            }
            catch { }

            if (siteList.Items.Count == 0)
            {
                titleLabel.Text = "등록된 작업전 주의사항이 없습니다.";
                return;
            }
            int idx = 0;
            for (int i = 0; i < siteList.Items.Count; i++)
            {
                if (((SiteItem)siteList.Items[i]).Code == firstSiteCode) idx = i;
            }
            siteList.SelectedIndex = idx;
        }

        private void siteList_SelectedIndexChanged(object sender, EventArgs e)
        {
            SiteItem item = siteList.SelectedItem as SiteItem;
            if (item == null) return;
            try
            {
                Dictionary<string, string> notice = AppData.User.NoticeBeforeWorking[item.Code];
                titleLabel.Text = Get(notice, "title");
                dateLabel.Text = string.Format("등록일 {0}   수정일 {1}", Get(notice, "sdate"), Get(notice, "redate"));
                contentBox.Text = HtmlToText(Get(notice, "content"));
            }
            catch
            {
                contentBox.Text = "";
            }
        }

        private static string Get(Dictionary<string, string> d, string key)
        {
            string v;
            return d != null && d.TryGetValue(key, out v) ? v : "";
        }

        /// <summary>
        /// 주의사항 본문(HTML)을 줄바꿈을 살린 글로 바꾼다
        /// </summary>
        public static string HtmlToText(string html)
        {
            return CommonData.WebView.HtmlToText(html);
        }

        private void InitializeComponent()
        {
            this.siteList = new ListBox();
            this.titleLabel = new Label();
            this.dateLabel = new Label();
            this.contentBox = new TextBox();
            this.closeButton = new Button();
            this.SuspendLayout();
            this.siteList.Dock = DockStyle.Left;
            this.siteList.Width = 180;
            this.siteList.Name = "siteList";
            this.siteList.SelectedIndexChanged += new EventHandler(this.siteList_SelectedIndexChanged);
            this.titleLabel.Dock = DockStyle.Top;
            this.titleLabel.Height = 28;
            this.titleLabel.Font = new Font("돋움", 10F, FontStyle.Bold);
            this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.titleLabel.Padding = new Padding(6, 0, 0, 0);
            this.dateLabel.Dock = DockStyle.Top;
            this.dateLabel.Height = 20;
            this.dateLabel.ForeColor = Color.Gray;
            this.dateLabel.Padding = new Padding(6, 0, 0, 0);
            this.contentBox.Dock = DockStyle.Fill;
            this.contentBox.Multiline = true;
            this.contentBox.ReadOnly = true;
            this.contentBox.ScrollBars = ScrollBars.Vertical;
            this.contentBox.BackColor = Color.White;
            this.closeButton.Dock = DockStyle.Bottom;
            this.closeButton.Height = 30;
            this.closeButton.Text = "확인";
            this.closeButton.Click += (s, e) => Close();
            Panel right = new Panel { Dock = DockStyle.Fill };
            right.Controls.Add(this.contentBox);
            right.Controls.Add(this.dateLabel);
            right.Controls.Add(this.titleLabel);
            right.Controls.Add(this.closeButton);
            this.Controls.Add(right);
            this.Controls.Add(this.siteList);
            this.CancelButton = this.closeButton;
            this.ClientSize = new Size(720, 460);
            this.Font = new Font("돋움", 9F);
            this.Name = "BeforeWorkNoticeForm";
            this.Text = "작업전 주의사항";
            this.Load += new EventHandler(this.BeforeWorkNoticeForm_Load);
            this.ResumeLayout(false);
        }
    }
}
