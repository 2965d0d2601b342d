using System.Drawing;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 사용 신청하지 않은 부가서비스(EAS) 또는 상위 버전 기능을 쓰려 할 때의 안내 창.
    /// [신청하기] = DialogResult.OK (부르는 쪽이 신청 페이지를 연다), [닫기] = Cancel.
    /// </summary>
    public class EASConfirm : Form
    {
        private Label MsgLabel = new Label();
        private Button OkBT = new Button();
        private Button CancelBT = new Button();

        /// <summary>
        /// 부가서비스 key (m0010 ...) 가 신청되지 않음
        /// </summary>
        public EASConfirm(string key)
        {
            Init(string.Format("요청하신 기능은 부가서비스({0}) 신청 후 사용하실 수 있습니다.\r\n\r\n[신청하기]를 누르시면 부가서비스 신청 페이지로 이동합니다.", key));
        }

        /// <summary>
        /// 사용중인 버전(viewRanking)이 key 보다 낮음
        /// </summary>
        public EASConfirm(int key, string serviceName)
        {
            Init(string.Format("[{0}] 기능은 현재 사용중인 {1} 버전에서는 사용하실 수 없습니다.\r\n상위 버전으로 변경 후 사용하실 수 있습니다.\r\n\r\n[신청하기]를 누르시면 버전 변경 신청 페이지로 이동합니다.", serviceName, AppData.User.ProgramVersion));
        }

        private void Init(string msg)
        {
            this.Text = string.Format("{0} 부가서비스 안내", Program.a.ss);
            this.ClientSize = new Size(420, 170);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;

            this.MsgLabel.SetBounds(15, 15, 390, 100);
            this.MsgLabel.Text = msg;
            this.OkBT.SetBounds(220, 128, 90, 28);
            this.OkBT.Text = "신청하기";
            this.OkBT.DialogResult = DialogResult.OK;
            this.CancelBT.SetBounds(315, 128, 90, 28);
            this.CancelBT.Text = "닫기";
            this.CancelBT.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { this.MsgLabel, this.OkBT, this.CancelBT });
            this.AcceptButton = this.OkBT;
            this.CancelButton = this.CancelBT;
        }
    }
}
