using System.Drawing;
using System.Windows.Forms;

namespace LORROLIN
{
    /// <summary>
    /// BeatSCMBrowser 를 담는 창. SCM 페이지에서 새 창(팝업)을 열 때 만들어진다.
    /// </summary>
    public class BeatSCMBrowserForm : Form
    {
        public bool isSecondaryPopup = false;
        private BeatSCMBrowser beatSCMBrowser1;

        public BeatSCMBrowserForm()
        {
            this.beatSCMBrowser1 = new BeatSCMBrowser();
            this.SuspendLayout();
            // 
            // beatSCMBrowser1
            // 
            this.beatSCMBrowser1.Dock = DockStyle.Fill;
            // 
            // BeatSCMBrowserForm
            // 
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.beatSCMBrowser1);
            this.Text = "LORROLIN";
            this.ResumeLayout(false);
        }

        //새 창이 열릴 브라우저 객체를 넘겨준다.
        public void AssignBrowserObject(ref object browser)
        {
            browser = this.beatSCMBrowser1.WebbrowserObject;
        }
    }
}
