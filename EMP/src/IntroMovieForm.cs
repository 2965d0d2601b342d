using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 처음 쓰는 사용자에게 보이는 소개 (소개 동영상 페이지를 연다). "다시 보지 않기" 면 INI ShowIntro 에 "프로그램코드-아이디" 를 더한다.
    /// </summary>
    public class IntroMovieForm : Form
    {
        private readonly bool forceOpen;
        private CheckBox neverCheck;

        public IntroMovieForm(bool ForceOpen)
        {
            forceOpen = ForceOpen;
            InitializeComponent();
            neverCheck.Checked = !ForceOpen;
        }

        public static string IntroUrl
        {
            get { return Program.a.buHelpWeb + "/help_preview.html?solution=EMP&no=intro"; }
        }

        private void playButton_Click(object sender, EventArgs e)
        {
            AppData.OpenWeb(IntroUrl);
        }

        private void IntroMovieForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (!neverCheck.Checked) return;
                string me = string.Format("{0}-{1}", AppData.User.ProgramCode, AppData.User.UserID);
                var list = Convert.ToString(EMPLicense.INI.ReadIni("ShowIntro", "")).Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();
                if (!list.Contains(me))
                {
                    list.Add(me);
                    EMPLicense.INI.WriteIni("ShowIntro", string.Join(",", list.ToArray()));
                }
            }
            catch { }
        }

        private void InitializeComponent()
        {
            Label info = new Label
            {
                Text = string.Format("{0}를 처음 사용하시는군요!\n\n상품 등록부터 주문 수집, 송장 전송까지\n소개 동영상으로 먼저 살펴보세요.", Program.a.ss),
                Location = new Point(16, 16), Size = new Size(340, 90),
            };
            Button play = new Button { Text = "소개 동영상 보기", Location = new Point(16, 112), Size = new Size(140, 28) };
            play.Click += new EventHandler(this.playButton_Click);
            this.neverCheck = new CheckBox { Text = "다시 보지 않기", AutoSize = true, Location = new Point(16, 152) };
            Button close = new Button { Text = "닫기", Location = new Point(276, 148), Size = new Size(80, 26), DialogResult = DialogResult.OK };
            this.Controls.AddRange(new Control[] { info, play, this.neverCheck, close });
            this.AcceptButton = close;
            this.ClientSize = new Size(372, 188);
            this.Font = new Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Text = "소개";
            this.Name = "IntroMovieForm";
            this.FormClosed += new FormClosedEventHandler(this.IntroMovieForm_FormClosed);
        }
    }
}
