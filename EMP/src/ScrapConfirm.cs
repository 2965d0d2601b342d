/*
 * Shows a fixed-size dialog that starts a product fetch after the user picks how many jobs run at
 * once. The caller reads overlap after the dialog closes with Yes, while Cancel or Escape closes
 * it with Cancel.
 */
using System;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 상품 수집 시작 확인 창: 동시에 돌릴 수집기 수(overlap)를 고르고 [예]로 시작한다.
    /// </summary>
    public class ScrapConfirm : Form
    {
        /// <summary>
        /// Read straight from the spin box, so it is a whole number from 1 to 5, and it stays 1
        /// unless the user changes it.
        /// </summary>
        public int overlap { get { return (int)overlapBox.Value; } }
        NumericUpDown overlapBox;

        public ScrapConfirm()
        {
            Text = "상품 가져오기";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(380, 150);

            var msg = new Label
            {
                Text = "판매처에 등록된 상품을 가져와 상품DB와 매칭합니다.\r\n동시에 수집할 작업 수를 선택하고 시작하십시오.",
                Location = new System.Drawing.Point(12, 12),
                Size = new System.Drawing.Size(356, 40)
            };
            var label = new Label { Text = "동시 작업 수", Location = new System.Drawing.Point(12, 66), AutoSize = true };
            overlapBox = new NumericUpDown { Minimum = 1, Maximum = 5, Value = 1, Location = new System.Drawing.Point(110, 62), Width = 60 };
            var yes = new Button { Text = "시작", DialogResult = DialogResult.Yes, Location = new System.Drawing.Point(200, 108), Width = 80 };
            var no = new Button { Text = "취소", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(288, 108), Width = 80 };
            Controls.AddRange(new Control[] { msg, label, overlapBox, yes, no });
            // Enter presses Start and Escape presses Cancel, and each button closes the dialog
            // through its own DialogResult.
            AcceptButton = yes;
            CancelButton = no;
        }
    }
}
