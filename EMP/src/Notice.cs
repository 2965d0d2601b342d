/*
 * Shows one start notice from a JSON object, reading number, subject and content and converting
 * the content from HTML to text. When the form closes, the checkbox choice is appended to an INI
 * key, and the close goes ahead even if that write fails. "Never" takes precedence over "today",
 * so checking both records only the permanent choice.
 */
using System;
using System.Drawing;
using System.Net.Json;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 시작 공지 (AMP LoadStartNotice 의 한 건: number, subject, content ...). "오늘 하루 보지 않기" 는 INI noticeViewDay 에
    /// "번호:yyyyMMdd|", "다시 보지 않기" 는 noticeView 에 "번호|" 를 더한다 (mainForm.HomeAndCSTabs.cs NoticeView 가 읽는다).
    /// </summary>
    public class Notice : Form
    {
        private readonly string number;
        private Label subjectLabel;
        private TextBox contentBox;
        private CheckBox todayCheck;
        private CheckBox neverCheck;
        private Button closeButton;

        public Notice(JsonObjectCollection j)
        {
            InitializeComponent();
            number = Value(j, "number");
            subjectLabel.Text = Value(j, "subject");
            contentBox.Text = BeforeWorkNoticeForm.HtmlToText(Value(j, "content"));
            Text = string.Format("{0} 공지사항", Program.a.ss);
        }

        /// <summary>
        /// A missing key, a null value or any exception while reading gives an empty string, so the
        /// constructor never fails on a partial object.
        /// </summary>
        private static string Value(JsonObjectCollection j, string name)
        {
            try
            {
                object v = j[name] == null ? null : j[name].GetValue();
                return v == null ? "" : Convert.ToString(v);
            }
            catch
            {
                return "";
            }
        }

        private void Notice_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Checked first, so when both boxes are ticked only noticeView is written.
                if (neverCheck.Checked)
                {
                    string v = Convert.ToString(EMPLicense.INI.ReadIni("noticeView", ""));
                    // An entry is added only if "number|" is not already in the value; for
                    // example, "3|" with number 7 becomes "3|7|".
                    if (!v.Contains(number + "|")) EMPLicense.INI.WriteIni("noticeView", v + number + "|");
                }
                else if (todayCheck.Checked)
                {
                    string v = Convert.ToString(EMPLicense.INI.ReadIni("noticeViewDay", ""));
                    // Appends "number:" plus today's yyyyMMdd and "|" on every close with the box
                    // ticked, without checking for an earlier entry.
                    EMPLicense.INI.WriteIni("noticeViewDay", v + number + ":" + DateTime.Now.ToString("yyyyMMdd") + "|");
                }
            }
            catch { }
        }

        private void InitializeComponent()
        {
            this.subjectLabel = new Label { Dock = DockStyle.Top, Height = 30, Font = new Font("돋움", 11F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(6, 0, 0, 0) };
            this.contentBox = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, BackColor = Color.White };
            this.todayCheck = new CheckBox { Text = "오늘 하루 보지 않기", AutoSize = true, Location = new Point(8, 8) };
            this.neverCheck = new CheckBox { Text = "다시 보지 않기", AutoSize = true, Location = new Point(150, 8) };
            this.closeButton = new Button { Text = "닫기", Size = new Size(80, 26), Location = new Point(400, 4), DialogResult = DialogResult.OK };
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            bottom.Controls.AddRange(new Control[] { this.todayCheck, this.neverCheck, this.closeButton });
            this.Controls.Add(this.contentBox);
            this.Controls.Add(this.subjectLabel);
            this.Controls.Add(bottom);
            this.AcceptButton = this.closeButton;
            this.ClientSize = new Size(490, 380);
            this.Font = new Font("돋움", 9F);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "Notice";
            this.FormClosed += new FormClosedEventHandler(this.Notice_FormClosed);
        }
    }
}
