/*
 * Shows a small always-on-top message window near the bottom-right corner of the primary screen.
 * Each HTML fragment is shown as plain text, with a blank line between entries.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 여러 줄 알림창 (오늘의 일정 알림 등). 줄마다 HTML 조각이 와서 글로 바꿔 보여준다.
    /// </summary>
    public class AlertMessage : Form
    {
        private TextBox msgBox;

        public AlertMessage(string title, string[] msgs)
        {
            InitializeComponent();
            Text = title;
            msgBox.Text = string.Join("\r\n\r\n", (msgs ?? new string[0]).Select(o => BeforeWorkNoticeForm.HtmlToText(o)).ToArray());
            msgBox.SelectionLength = 0;
        }

        private void InitializeComponent()
        {
            this.msgBox = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, BackColor = Color.White, BorderStyle = BorderStyle.None };
            Button ok = new Button { Text = "확인", Dock = DockStyle.Bottom, Height = 28 };
            ok.Click += (s, e) => Close();
            this.Controls.Add(this.msgBox);
            this.Controls.Add(ok);
            this.ClientSize = new Size(360, 220);
            this.Font = new Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.Manual;
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            this.Location = new Point(area.Right - 370, area.Bottom - 250);
            this.TopMost = true;
            this.Name = "AlertMessage";
        }
    }
}
