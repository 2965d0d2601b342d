using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// "다시 보지 않음" 을 고를 수 있는 알림 창. 고르면 설정(INI)의 키 MsgCode 에 남겨 CheckOpen 이 false 가 되고,
    /// AppData.ClearPopUpRegist 가 지울 수 있게 "ClearPopUpRegist" 목록에 MsgCode 를 더한다.
    /// </summary>
    public class LimitedAlert : Form
    {
        protected readonly string MsgCode;
        protected LinkLabel ContentLabel;
        protected CheckBox NotAgainCheck;
        protected Button OkButton;
        protected FlowLayoutPanel ButtonPanel;

        /// <summary>이 알림을 보여야 하면 true (사용자가 "다시 보지 않음" 을 고르지 않았다)</summary>
        public static bool CheckOpen(string MsgCode)
        {
            try
            {
                return !Convert.ToBoolean(EMPLicense.INI.ReadIni(MsgCode, "False"));
            }
            catch (Exception)
            {
                return true;
            }
        }

        public LimitedAlert(string MsgCode, string Title, string Content)
        {
            this.MsgCode = MsgCode;
            InitializeComponent();
            Text = Title;
            SetContent(Content);
        }

        /// <summary>
        /// 알림 글(HTML 조각)을 보인다: &lt;br&gt; 와 줄바꿈은 줄바꿈, &lt;a href&gt; 는 그 주소로 가는 링크, 다른 태그는 뺀다
        /// </summary>
        void SetContent(string html)
        {
            // 줄 끝 공백은 뺀다 (Mono 의 LinkLabel 은 그 뒤 줄들을 흐트러뜨린다)
            Func<string, string> plain = o => Regex.Replace(WebUtility.HtmlDecode(Regex.Replace(o, "<[^>]*>", "")), @"[ \t]+\n", "\n").Replace("\n", "\r\n");
            string s = Regex.Replace(html ?? "", @"<br\s*/?>(\r?\n)?", "\n", RegexOptions.IgnoreCase).Replace("\r\n", "\n");
            var text = new StringBuilder();
            var links = new List<LinkLabel.Link>();
            int at = 0;
            foreach (Match a in Regex.Matches(s, @"<a\s[^>]*?href\s*=\s*['""]?([^'""\s>]+)['""]?[^>]*>(.*?)</a>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                text.Append(plain(s.Substring(at, a.Index - at)));
                string t = plain(a.Groups[2].Value);
                links.Add(new LinkLabel.Link(text.Length, t.Length, WebUtility.HtmlDecode(a.Groups[1].Value)));
                text.Append(t);
                at = a.Index + a.Length;
            }
            text.Append(plain(s.Substring(at)));
            ContentLabel.Text = text.ToString();
            ContentLabel.Links.Clear();
            links.ForEach(o => ContentLabel.Links.Add(o));
            // 글이 다 보이게 창을 늘린다
            int need = TextRenderer.MeasureText(ContentLabel.Text, ContentLabel.Font, new Size(ClientSize.Width - Padding.Horizontal, 0), TextFormatFlags.WordBreak).Height + Padding.Vertical + ButtonPanel.Height + 8;
            if (need > ClientSize.Height) ClientSize = new Size(ClientSize.Width, need);
        }

        void InitializeComponent()
        {
            ContentLabel = new LinkLabel();
            NotAgainCheck = new CheckBox();
            OkButton = new Button();
            ButtonPanel = new FlowLayoutPanel();
            SuspendLayout();

            ContentLabel.Dock = DockStyle.Fill;
            ContentLabel.Font = new Font("돋움", 9F);
            ContentLabel.Name = "ContentLabel";
            ContentLabel.UseMnemonic = false;
            ContentLabel.LinkClicked += (s, e) =>
            {
                // 웹브라우저를 띄울 수 없는 PC 에서는 주소를 알려 준다
                try { AppData.OpenWeb(Convert.ToString(e.Link.LinkData)); }
                catch (Exception ex) { MessageBox.Show(this, e.Link.LinkData + "\r\n\r\n" + ex.Message, "링크 열기"); }
            };

            NotAgainCheck.Text = "다시 보지 않음";
            NotAgainCheck.AutoSize = true;
            NotAgainCheck.Name = "NotAgainCheck";
            NotAgainCheck.Margin = new Padding(12, 8, 40, 3);

            OkButton.Text = "확인";
            OkButton.Name = "OkButton";
            OkButton.DialogResult = DialogResult.OK;
            OkButton.Size = new Size(80, 26);

            ButtonPanel.Dock = DockStyle.Bottom;
            ButtonPanel.FlowDirection = FlowDirection.LeftToRight;
            ButtonPanel.Height = 40;
            ButtonPanel.Controls.Add(NotAgainCheck);
            ButtonPanel.Controls.Add(OkButton);

            AcceptButton = OkButton;
            ClientSize = new Size(380, 160);
            // 글 둘레의 여백은 창에 둔다 (Mono 의 LinkLabel 은 제 Padding 이 있으면 글을 흐트러뜨린다)
            Padding = new Padding(16, 16, 16, 0);
            Controls.Add(ContentLabel);
            Controls.Add(ButtonPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "LimitedAlert";
            ResumeLayout(false);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (NotAgainCheck.Checked && DialogResult == DialogResult.OK)
            {
                string key = MsgCode;
                EMPLicense.INI.WriteIni(key, true);
                var registry = EMPLicense.INI.ReadStringsIni("ClearPopUpRegist", "");
                if (!registry.Contains(key))
                {
                    registry.Add(key);
                    EMPLicense.INI.WriteIni("ClearPopUpRegist", string.Join("|", registry.ToArray()));
                }
            }
            base.OnFormClosed(e);
        }
    }

    /// <summary>"다시 보지 않음" 이 있는 확인 창 (확인 / 취소). 다시 보지 않기로 하면 AppData.DoConfirm 은 묻지 않고 "예" 로 본다.</summary>
    public class LimitedConfirm : LimitedAlert
    {
        public LimitedConfirm(string MsgCode, string Title, string Content)
            : base(MsgCode, Title, Content)
        {
            Button cancel = new Button();
            cancel.Text = "취소";
            cancel.Name = "CancelButton";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Size = OkButton.Size;
            ButtonPanel.Controls.Add(cancel);
            CancelButton = cancel;
            NotAgainCheck.Text = "다시 묻지 않음";
            Name = "LimitedConfirm";
        }
    }
}
