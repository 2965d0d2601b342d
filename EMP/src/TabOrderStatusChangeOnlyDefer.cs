/*
 * A modal dialog that chooses between changing only the selected orders and changing all new
 * orders in the same bundle. The choice lives in a static flag, so it carries over to later
 * instances.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 묶음주문 사용자의 상태 일괄변경 전에 "선택한 주문만" 또는 "같은 묶음의 신규주문 전체" 중 고르는 창.
    /// 고른 값은 정적 radioCheckOne 으로 TabOrderStateOnlyForm 이 읽는다 (true = 같은 묶음 전체).
    /// </summary>
    public class TabOrderStatusChangeOnlyDefer : Form
    {
        /// <summary>
        /// Written only when OK is clicked; Cancel keeps the previous value.
        /// </summary>
        public static bool radioCheckOne = false;

        private RadioButton onlySelected;
        private RadioButton sameGroup;
        private Button okBT;
        private Button cancelBT;

        public TabOrderStatusChangeOnlyDefer()
        {
            InitializeComponent();
            // The radios start from the last confirmed choice.
            sameGroup.Checked = radioCheckOne;
            onlySelected.Checked = !radioCheckOne;
        }

        private void okBT_Click(object sender, EventArgs e)
        {
            radioCheckOne = sameGroup.Checked;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.onlySelected = new RadioButton() { Text = "선택한 주문만 변경", Left = 15, Top = 15, Width = 300 };
            this.sameGroup = new RadioButton() { Text = "같은 묶음의 신규주문을 모두 변경 (묶음주문)", Left = 15, Top = 42, Width = 300 };
            this.okBT = new Button() { Text = "확인", Left = 160, Top = 78 };
            this.cancelBT = new Button() { Text = "취소", Left = 240, Top = 78, DialogResult = DialogResult.Cancel };
            this.okBT.Click += okBT_Click;

            this.ClientSize = new Size(330, 112);
            this.Controls.AddRange(new Control[] { onlySelected, sameGroup, okBT, cancelBT });
            this.AcceptButton = okBT;
            this.CancelButton = cancelBT;
            this.Font = new Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "주문상태 변경 범위";
        }
    }
}
