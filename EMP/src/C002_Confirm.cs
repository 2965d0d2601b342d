using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CommonData;

namespace EMP
{
    /// <summary>
    /// 작업(엔진)이 보안코드 입력을 요구할 때(응답요구중) 띄우는 창.
    /// srcData[0] 은 요구 이름, srcData[1] 은 보안코드 그림(Image, byte[] 또는 그림 주소)이다.
    /// [확인]: 입력한 코드를 작업의 결과로 작업서버에 돌려주고 작업을 계속(WaitForStart) 시킨다. [취소]: 작업 취소 요청.
    /// </summary>
    public class C002_Confirm : Form
    {
        public DProcess proc;
        public object[] srcData;

        private PictureBox CodeImage = new PictureBox();
        private Label MsgLabel = new Label();
        private TextBox CodeBox = new TextBox();
        private Button OkBT = new Button();
        private Button CancelBT = new Button();
        private bool answered = false;

        public C002_Confirm()
        {
            this.Text = "보안코드 입력";
            this.ClientSize = new Size(360, 220);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.TopMost = true;

            this.MsgLabel.SetBounds(15, 10, 330, 20);
            this.CodeImage.SetBounds(15, 35, 330, 100);
            this.CodeImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.CodeImage.BorderStyle = BorderStyle.FixedSingle;
            this.CodeBox.SetBounds(15, 145, 330, 23);
            this.OkBT.SetBounds(170, 180, 85, 28);
            this.OkBT.Text = "확인";
            this.CancelBT.SetBounds(260, 180, 85, 28);
            this.CancelBT.Text = "취소";
            this.Controls.AddRange(new Control[] { this.MsgLabel, this.CodeImage, this.CodeBox, this.OkBT, this.CancelBT });
            this.AcceptButton = this.OkBT;
            this.CancelButton = this.CancelBT;

            this.OkBT.Click += (s, e) => Answer(true);
            this.CancelBT.Click += (s, e) => Answer(false);
            this.Load += (s, e) => ShowRequest();
            this.FormClosed += (s, e) => { if (!answered) Answer(false); };
        }

        private void ShowRequest()
        {
            try
            {
                this.MsgLabel.Text = string.Format("[{0}] {1}", proc.DShopInfo.site_name, Convert.ToString(srcData[0]));
                object img = srcData.Length > 1 ? srcData[1] : null;
                if (img is Image)
                {
                    this.CodeImage.Image = (Image)img;
                }
                else if (img is byte[])
                {
                    this.CodeImage.Image = Image.FromStream(new MemoryStream((byte[])img));
                }
                else if (img is string)
                {
                    this.CodeImage.ImageLocation = (string)img;
                }
            }
            catch { }
            this.CodeBox.Focus();
        }

        private void Answer(bool ok)
        {
            if (answered) return;
            answered = true;
            try
            {
                if (ok)
                {
                    AppData.EMPServer.SetResultObject(proc.pk, this.CodeBox.Text.Trim());
                    AppData.EMPServer.SetState(proc.pk, ProcessState.WaitForStart, proc.Percent, "보안코드 입력 완료");
                }
                else
                {
                    AppData.EMPServer.SetState(proc.pk, ProcessState.취소요청, proc.Percent, "보안코드 입력 취소");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text);
            }
            if (this.Visible) this.Close();
        }
    }
}
