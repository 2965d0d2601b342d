/*
 * Modal warning shown when a waybill would use a freight type not covered by the courier contract.
 * The Continue button returns OK and the other returns Cancel, and the caller decides from that
 * result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EMP.Dialog
{
    /// <summary>
    /// 송장 발행 전 택배사 계약 확인에서 계약되지 않은 운임(신용/선불/착불) 타입이 나왔을 때 묻는 창.
    /// 계속하면 OK, 멈추면 Cancel.
    /// </summary>
    public class DelivTypePriceCheck : Form
    {
        public DelivTypePriceCheck()
        {
            var msg = new Label()
            {
                Text = "택배사와 계약되지 않은 운임 구분(신용/선불/착불)이 있습니다.\r\n\r\n" +
                       "계약되지 않은 운임으로 발행한 송장은 택배사에서 접수되지 않거나 운임이 다르게 청구될 수 있습니다.\r\n" +
                       "택배사 계약 내용과 송장 양식의 운임 설정을 확인해 주십시오.\r\n\r\n그래도 송장을 발행하시겠습니까?",
                Left = 15, Top = 15, Width = 420, Height = 110
            };
            var ok = new Button() { Text = "계속 발행", Left = 270, Top = 132, Width = 80, DialogResult = DialogResult.OK };
            var cancel = new Button() { Text = "취소", Left = 356, Top = 132, Width = 80, DialogResult = DialogResult.Cancel };
            this.ClientSize = new Size(450, 168);
            this.Controls.AddRange(new Control[] { msg, ok, cancel });
            // Enter and Esc both map to Cancel, so issuing anyway needs a click on the Continue
            // button.
            this.AcceptButton = cancel;
            this.CancelButton = cancel;
            this.Font = new Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "운임 계약 확인";
        }
    }
}
