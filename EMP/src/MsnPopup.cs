/*
 * Shows a borderless, top-most notice in the bottom-right corner of the primary screen's working
 * area and hides it when hideTimer fires after ShowMilliseconds. Calling ShowPopup again while it
 * is visible replaces the text and action and restarts the countdown. A click anywhere on it hides
 * it and runs the stored action once. If there is no action, Program.mf is activated when it is
 * not null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 화면 오른쪽 아래에 잠깐 떴다가 사라지는 알림창 (작업완료, 새 채팅). 누르면 지정한 동작을 한다.
    /// </summary>
    public class MsnPopup : Form
    {
        private Label titleLabel;
        private Label msgLabel;
        private Timer hideTimer;
        private Action clickAction;

        /// <summary>
        /// 떠 있는 시간 (ms)
        /// </summary>
        public int ShowMilliseconds = 5000;

        public MsnPopup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returning true lets the popup appear without taking focus from whatever window the user
        /// is working in.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// 알림을 보여준다 (이미 떠 있으면 내용을 바꾸고 시간을 다시 잰다)
        /// </summary>
        public void ShowPopup(string title, string msg, Action onClick)
        {
            titleLabel.Text = title;
            msgLabel.Text = msg;
            clickAction = onClick;
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // Recomputed on each call; for a 1920x1040 working area and a 280x110 borderless form
            // this gives (1632, 922).
            Location = new Point(area.Right - Width - 8, area.Bottom - Height - 8);
            // Stopping before setting Interval makes a repeated call start a full new countdown
            // rather than continue the old one.
            hideTimer.Stop();
            hideTimer.Interval = ShowMilliseconds;
            if (!Visible)
            {
                Show();
            }
            hideTimer.Start();
        }

        private void Popup_Click(object sender, EventArgs e)
        {
            hideTimer.Stop();
            Hide();
            // The action is cleared before it runs so a second click cannot repeat it; any
            // exception it throws is swallowed.
            Action a = clickAction;
            clickAction = null;
            if (a != null)
            {
                try { a(); } catch { }
            }
            else if (Program.mf != null)
            {
                Program.mf.Activate();
            }
        }

        private void hideTimer_Tick(object sender, EventArgs e)
        {
            hideTimer.Stop();
            Hide();
        }

        private void InitializeComponent()
        {
            this.titleLabel = new Label();
            this.msgLabel = new Label();
            this.hideTimer = new Timer();
            this.SuspendLayout();
            this.titleLabel.Dock = DockStyle.Top;
            this.titleLabel.Height = 24;
            this.titleLabel.Font = new Font("돋움", 9F, FontStyle.Bold);
            this.titleLabel.BackColor = Color.FromArgb(63, 74, 86);
            this.titleLabel.ForeColor = Color.White;
            this.titleLabel.Padding = new Padding(6, 0, 0, 0);
            this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.msgLabel.Dock = DockStyle.Fill;
            this.msgLabel.Padding = new Padding(6);
            this.hideTimer.Tick += new EventHandler(this.hideTimer_Tick);
            this.titleLabel.Click += new EventHandler(this.Popup_Click);
            this.msgLabel.Click += new EventHandler(this.Popup_Click);
            this.Click += new EventHandler(this.Popup_Click);
            this.BackColor = Color.FromArgb(234, 241, 250);
            this.ClientSize = new Size(280, 110);
            this.Controls.Add(this.msgLabel);
            this.Controls.Add(this.titleLabel);
            this.Font = new Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "MsnPopup";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
