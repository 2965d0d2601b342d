/*
 * Builds, in code only, a small topmost tool window centered on screen, holding one label that
 * fills its 360 by 90 client area.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LORROLIN
{
    /// <summary>
    /// 쿠팡 강제로그인 처리중 IE를 오프라인으로 둔 동안 띄우는 안내창
    /// </summary>
    public class NoticeForm : Form
    {
        private Label label1;

        public NoticeForm()
        {
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = DockStyle.Fill;
            this.label1.Text = "SCM 로그인 처리중입니다. 잠시만 기다려 주십시오.";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // NoticeForm
            // 
            this.ClientSize = new Size(360, 90);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Text = "LORROLIN";
            // Passing false ends the SuspendLayout batch without an immediate layout pass; the
            // docked label is sized when the form lays out later.
            this.ResumeLayout(false);
        }
    }
}
