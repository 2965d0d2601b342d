/*
 * Dialog where the user picks how many units of a multi-unit order actually arrived in an Aldalix
 * receiving scan. Save writes the chosen number into the caller's row and closes with OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace EMP.TOrder.Aldalix
{
    /// <summary>
    /// 알달릭스 입고 스캔에서 수량 2개 이상인 주문의 실제 입고 수량을 고르는 창.
    /// 저장하면 넘겨받은 주문 행(dr)의 aldalix_count 에 고른 수량을 넣는다 (입고상태는 부른 쪽이 정한다).
    /// </summary>
    public class TabOrderAldalixCountForm : Form
    {
        private Control parent;
        public TabOrderAldalixListGrid grid;
        public TabOrderAldalixListGrid2 aldalix_grid;
        public DataRow dr;

        public Label lbNumber;
        public Label lbPname;
        public Label lbPopt;
        public Label lbCount;
        public ComboBox cbCount;
        public Button Save;
        private Button cancelBT;

        public TabOrderAldalixCountForm(Control parent)
        {
            this.parent = parent;
            InitializeComponent();
        }

        private void Save_Click(object sender, EventArgs e)
        {
            try
            {
                // With no row or no selection nothing is written, yet the dialog still closes with
                // OK. If the selected item cannot be converted to an integer, the error is shown
                // and the dialog stays open.
                if (dr != null && cbCount.SelectedItem != null)
                {
                    dr["aldalix_count"] = Convert.ToInt32(cbCount.SelectedItem);
                }
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Controls are laid out top to bottom using a running y. The title lambda reads y when it
        /// is called, so each caption sits on the same row as its value control.
        /// </summary>
        private void InitializeComponent()
        {
            int y = 12;
            Func<string, Label> title = (t) => { var l = new Label() { Text = t, Left = 12, Top = y, Width = 70 }; return l; };
            var t1 = title("DB번호"); this.lbNumber = new Label() { Left = 90, Top = y, Width = 260 }; y += 24;
            var t2 = title("상품명"); this.lbPname = new Label() { Left = 90, Top = y, Width = 260, AutoEllipsis = true }; y += 24;
            var t3 = title("옵션"); this.lbPopt = new Label() { Left = 90, Top = y, Width = 260, AutoEllipsis = true }; y += 24;
            var t4 = title("주문수량"); this.lbCount = new Label() { Left = 90, Top = y, Width = 260 }; y += 28;
            var t5 = title("입고수량"); this.cbCount = new ComboBox() { Left = 90, Top = y - 3, Width = 80, DropDownStyle = ComboBoxStyle.DropDownList }; y += 34;
            this.Save = new Button() { Text = "저장", Left = 190, Top = y, Width = 75 };
            this.cancelBT = new Button() { Text = "취소", Left = 272, Top = y, Width = 75, DialogResult = DialogResult.Cancel };
            this.Save.Click += Save_Click;
            this.ClientSize = new Size(360, y + 36);
            this.Controls.AddRange(new Control[] { t1, lbNumber, t2, lbPname, t3, lbPopt, t4, lbCount, t5, cbCount, Save, cancelBT });
            this.AcceptButton = Save;
            this.CancelButton = cancelBT;
            this.Font = new Font("돋움", 9F);
            this.ShowInTaskbar = false;
            this.Text = "입고 수량 확인";
        }
    }
}
