/*
 * Three-button confirm dialog whose captions come from the caller and whose height grows to fit
 * the message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EMP.TOrder
{
    /// <summary>
    /// 두 가지 처리 중 하나를 고르는 확인창: 첫 단추는 Yes, 둘째 단추는 No, 취소는 Cancel 로 닫힌다.
    /// </summary>
    public class CustomConfirm : Form
    {
        private Label msgLabel;
        private Button yesBT;
        private Button noBT;
        private Button cancelBT;

        public CustomConfirm(string msg, string title, string yesText, string noText)
        {
            InitializeComponent();
            this.Text = string.IsNullOrEmpty(title) ? "확인" : title;
            msgLabel.Text = msg;
            yesBT.Text = yesText;
            noBT.Text = noText;

            // 글에 맞춰 창 높이를 늘린다
            using (var g = CreateGraphics())
            {
                // The text is measured at the label's width, so wrapped lines count. A message 28
                // px high gets the 60 px minimum, and one 80 px high gets 90.
                var size = g.MeasureString(msg ?? "", msgLabel.Font, msgLabel.Width);
                int h = Math.Max(60, (int)Math.Ceiling(size.Height) + 10);
                msgLabel.Height = h;
                int top = msgLabel.Bottom + 12;
                // Buttons sit 12 px below the label and the window ends 40 px below them. A 60 px
                // label puts them at 87 and makes the client area 127 high.
                yesBT.Top = noBT.Top = cancelBT.Top = top;
                this.ClientSize = new Size(this.ClientSize.Width, top + 40);
            }
        }

        private void InitializeComponent()
        {
            this.msgLabel = new Label() { Left = 15, Top = 15, Width = 430 };
            this.yesBT = new Button() { Left = 150, Width = 100, Height = 28, DialogResult = DialogResult.Yes };
            this.noBT = new Button() { Left = 258, Width = 100, Height = 28, DialogResult = DialogResult.No };
            this.cancelBT = new Button() { Text = "취소", Left = 366, Width = 80, Height = 28, DialogResult = DialogResult.Cancel };
            this.ClientSize = new Size(460, 140);
            this.Controls.AddRange(new Control[] { msgLabel, yesBT, noBT, cancelBT });
            this.AcceptButton = yesBT;
            this.CancelButton = cancelBT;
            this.Font = new Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
