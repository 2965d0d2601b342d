using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonData;
using CommonLib;

namespace EMP.Common
{
    /// <summary>
    /// 주문 복사 창: 고른 주문(pks)을 직접입력 주문(주문복사) 또는 같은 쇼핑몰의 동일주문(동일주문복사)으로
    /// 정한 수만큼, 정한 상태로 복사한다 (OrderProcess.CopyOrder).
    /// </summary>
    public class TabOrderCopy : Form
    {
        private Control parent;
        public string[] pks = new string[0];
        public int total = 0;

        private RadioButton modeDirect;
        private RadioButton modeSame;
        private NumericUpDown copyCount;
        private ComboBox stateCombo;
        private Label infoLabel;
        private ProgressBar progressBar1;
        private Button okBT;
        private Button cancelBT;

        public TabOrderCopy(Control parent)
        {
            this.parent = parent;
            InitializeComponent();
            foreach (var s in new[] { OrderState.신규주문, OrderState.송장출력, OrderState.송장입력, OrderState.출고, OrderState.보류 })
            {
                stateCombo.Items.Add(s.ToString());
            }
            stateCombo.SelectedIndex = 0;
            modeDirect.Checked = true;
            this.Shown += (s, e) => infoLabel.Text = string.Format("선택한 주문 {0}건을 복사합니다.", total > 0 ? total : pks.Length);
        }

        private void okBT_Click(object sender, EventArgs e)
        {
            if (pks == null || pks.Length == 0)
            {
                MessageBox.Show("복사할 주문이 없습니다.");
                return;
            }
            var state = (OrderState)Enum.Parse(typeof(OrderState), Convert.ToString(stateCombo.SelectedItem));
            int count = (int)copyCount.Value;
            string msg = modeDirect.Checked ? "주문복사" : "동일주문복사";

            okBT.Enabled = false;
            progressBar1.Maximum = pks.Length * count;
            progressBar1.Value = 0;
            int done = 0;
            try
            {
                using (var m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
                {
                    foreach (var pk in pks.Distinct())
                    {
                        for (int i = 1; i <= count; i++)
                        {
                            // 동일주문을 여러 벌 만들면 주문번호 끝에 _복사주문_1, _2 ... 를 붙인다
                            long newPk = OrderProcess.CopyOrder(m, Convert.ToInt64(pk), msg, state, null, (count > 1 && !modeDirect.Checked) ? i : 0);
                            if (newPk > 0) done++;
                            progressBar1.Value = Math.Min(progressBar1.Maximum, progressBar1.Value + 1);
                            Application.DoEvents();
                        }
                    }
                }
                MessageBox.Show(string.Format("{0}건의 주문이 복사되었습니다.", done), "복사 완료");
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("복사 중 오류가 발생했습니다.\n" + ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                okBT.Enabled = true;
            }
        }

        private void InitializeComponent()
        {
            this.infoLabel = new Label() { Left = 15, Top = 12, Width = 330 };
            this.modeDirect = new RadioButton() { Text = "직접입력 주문으로 복사 (주문복사)", Left = 15, Top = 38, Width = 330 };
            this.modeSame = new RadioButton() { Text = "같은 쇼핑몰 주문으로 복사 (동일주문복사)", Left = 15, Top = 62, Width = 330 };
            var l1 = new Label() { Text = "복사 수", Left = 15, Top = 94, Width = 70 };
            this.copyCount = new NumericUpDown() { Left = 90, Top = 90, Width = 70, Minimum = 1, Maximum = 100, Value = 1 };
            var l2 = new Label() { Text = "주문상태", Left = 15, Top = 122, Width = 70 };
            this.stateCombo = new ComboBox() { Left = 90, Top = 118, Width = 120, DropDownStyle = ComboBoxStyle.DropDownList };
            this.progressBar1 = new ProgressBar() { Left = 15, Top = 152, Width = 330, Height = 14 };
            this.okBT = new Button() { Text = "복사", Left = 190, Top = 176 };
            this.cancelBT = new Button() { Text = "취소", Left = 270, Top = 176, DialogResult = DialogResult.Cancel };
            this.okBT.Click += okBT_Click;
            this.ClientSize = new Size(360, 210);
            this.Controls.AddRange(new Control[] { infoLabel, modeDirect, modeSame, l1, copyCount, l2, stateCombo, progressBar1, okBT, cancelBT });
            this.AcceptButton = okBT;
            this.CancelButton = cancelBT;
            this.Font = new Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "주문 복사";
        }
    }
}
