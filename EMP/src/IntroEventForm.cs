using System;
using System.Drawing;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 이벤트 안내 (요금제 묶음 empVer 에 맞는 이벤트 페이지). "오늘 하루 보지 않기" 는 INI ShowEvent{프로그램코드}{아이디} 에 오늘 날짜.
    /// </summary>
    public class IntroEventForm : Form
    {
        /// <summary>
        /// 요금제 묶음 (ProgramData pmGroup)
        /// </summary>
        public string empVer = "";
        private CheckBox todayCheck;

        public IntroEventForm()
        {
            InitializeComponent();
        }

        private void IntroEventForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (todayCheck.Checked)
                {
                    EMPLicense.INI.WriteIni(string.Format("ShowEvent{0}{1}", AppData.User.ProgramCode, AppData.User.UserID), DateTime.Now.ToString("yyyyMMdd"));
                    EMPLicense.INI.WriteIni(string.Format("ShowEvent{0}", AppData.User.ProgramCode), DateTime.Now.ToString("yyyyMMdd"));
                }
            }
            catch { }
        }

        private void InitializeComponent()
        {
            Label info = new Label { Text = "진행중인 이벤트가 있습니다.", Location = new Point(16, 16), Size = new Size(300, 40) };
            Button open = new Button { Text = "이벤트 보기", Location = new Point(16, 60), Size = new Size(120, 28) };
            open.Click += (s, e) => AppData.OpenWebInn("event", new System.Collections.Generic.Dictionary<string, string> { { "ver", empVer } });
            this.todayCheck = new CheckBox { Text = "오늘 하루 보지 않기", AutoSize = true, Location = new Point(16, 100) };
            Button close = new Button { Text = "닫기", Location = new Point(236, 96), Size = new Size(80, 26), DialogResult = DialogResult.OK };
            this.Controls.AddRange(new Control[] { info, open, this.todayCheck, close });
            this.ClientSize = new Size(332, 136);
            this.Font = new Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Text = "이벤트 안내";
            this.Name = "IntroEventForm";
            this.FormClosed += new FormClosedEventHandler(this.IntroEventForm_FormClosed);
        }
    }
}
