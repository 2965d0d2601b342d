/*
 * Expands each order picked in the parent order grid into a chosen number of copies. startBT_Click
 * asks the parent, through IPrintable.GetSQLByGrid, for the SQL of either the selected orders or
 * all orders. It loads them and asks for confirmation, then calls RepeatOrder for each order while
 * advancing the progress bar. When the parent is a TabOrderGrid, that grid is refreshed at the
 * end. RepeatOrder builds one 동일주문복사 message per copy and passes it, with the copy index, to
 * OrderProcess.CopyOrder.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonData;
using CommonLib;

namespace EMP.TOrder
{
    /// <summary>
    /// [전용] 한빛 정리 매니저: 도매몰에서 한 번에 들어온 묶음 주문을 정한 수만큼 같은 주문(동일주문복사)으로 늘린다.
    /// 사본은 원주문과 같은 묶음키(또는 새 묶음)로, 정한 수량으로 만들어지고 주문번호 끝에 _복사주문_N 이 붙는다
    /// (OrderProcess.CopyOrder 의 "메시지|||묶음키|||수량|||표시" 형식).
    /// </summary>
    public class TabOrderCustomChanger : Form
    {
        /// <summary>
        /// Must implement IPrintable before Start is pressed; otherwise the cast in startBT_Click
        /// throws and only the error box appears.
        /// </summary>
        public Control parent { get; set; }

        public RadioButton RDSel1;
        public RadioButton RDSel2;
        private NumericUpDown repeatCount;
        private NumericUpDown copyQty;
        private CheckBox sameGroup;
        private ProgressBar progressBar1;
        private Label resultLabel;
        private Button startBT;
        private Button closeBT;

        public TabOrderCustomChanger()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 주문 한 건을 repeat 벌 늘린다. qty 가 0 이면 원래 수량. 만든 사본 수를 돌려준다.
        /// </summary>
        public static int RepeatOrder(BeatMysql m, DataRow order, int repeat, int qty, bool keepGroup)
        {
            int made = 0;
            long pk = Convert.ToInt64(order["number"]);
            // With the checkbox cleared, group key "0" is sent instead of the order's own
            // groupkey.
            string groupkey = keepGroup ? Convert.ToString(order["groupkey"]) : "0";
            for (int i = 1; i <= repeat; i++)
            {
                // Worked: repeat 3, qty 0 and groupkey 55 give 동일주문복사|||55||||||1/3, then 2/3 and
                // 3/3; a zero quantity leaves the quantity slot empty.
                string msg = string.Format("동일주문복사|||{0}|||{1}|||{2}/{3}", groupkey, qty > 0 ? qty.ToString() : "", i, repeat);
                // The state text must name an OrderState member, or Enum.Parse throws and the
                // caller's catch ends the whole run.
                var state = (OrderState)Enum.Parse(typeof(OrderState), Convert.ToString(order["state"]));
                // Only copies for which CopyOrder returns a positive value are counted.
                if (OrderProcess.CopyOrder(m, pk, msg, state, order, i) > 0) made++;
            }
            return made;
        }

        private void startBT_Click(object sender, EventArgs e)
        {
            try
            {
                int repeat = (int)repeatCount.Value;
                int qty = (int)copyQty.Value;
                string sql = ((IPrintable)parent).GetSQLByGrid(RDSel1.Checked);
                using (var m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
                using (var ds = m.GetDataSet(sql, AppData.TB_Order))
                {
                    var rows = ds.Tables[0].Rows;
                    if (rows.Count == 0)
                    {
                        MessageBox.Show("정리할 주문이 없습니다.", "자료 없음");
                        return;
                    }
                    if (!AppData.DoConfirm(string.Format("{0}건의 주문을 각각 {1}벌씩 늘리시겠습니까?", rows.Count, repeat))) return;

                    // Start stays disabled during the loop; the finally block turns it back on,
                    // including after the early returns.
                    startBT.Enabled = false;
                    progressBar1.Maximum = rows.Count;
                    progressBar1.Value = 0;
                    int made = 0;
                    foreach (DataRow r in rows)
                    {
                        made += RepeatOrder(m, r, repeat, qty, sameGroup.Checked);
                        progressBar1.Value++;
                        // DoEvents lets the progress bar repaint, because the loop runs on the UI
                        // thread.
                        Application.DoEvents();
                    }
                    resultLabel.Text = string.Format("{0}건의 주문에서 {1}건의 사본을 만들었습니다.", rows.Count, made);
                }
                // Runs after the dataset and connection are disposed, so the parent reloads with
                // its own connection.
                if (parent is TabOrderGrid) ((TabOrderGrid)parent).RefreshGrid("");
            }
            catch (Exception ex)
            {
                MessageBox.Show("정리 중 오류가 발생했습니다.\n" + ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                startBT.Enabled = true;
            }
        }

        private void InitializeComponent()
        {
            this.RDSel1 = new RadioButton() { Text = "선택한자료 (0)건", Left = 15, Top = 12, Width = 200 };
            this.RDSel2 = new RadioButton() { Text = "전체자료 (0)건", Left = 220, Top = 12, Width = 200 };
            var l1 = new Label() { Text = "늘릴 벌 수", Left = 15, Top = 46, Width = 90 };
            this.repeatCount = new NumericUpDown() { Left = 110, Top = 42, Width = 70, Minimum = 1, Maximum = 100, Value = 1 };
            var l2 = new Label() { Text = "사본 수량", Left = 15, Top = 76, Width = 90 };
            this.copyQty = new NumericUpDown() { Left = 110, Top = 72, Width = 70, Minimum = 0, Maximum = 9999, Value = 0 };
            var l3 = new Label() { Text = "(0 = 원래 수량)", Left = 185, Top = 76, Width = 150 };
            this.sameGroup = new CheckBox() { Text = "원주문과 같은 묶음으로", Left = 15, Top = 102, Width = 250, Checked = true };
            this.progressBar1 = new ProgressBar() { Left = 15, Top = 132, Width = 400, Height = 16 };
            this.resultLabel = new Label() { Left = 15, Top = 154, Width = 400 };
            this.startBT = new Button() { Text = "정리 시작", Left = 255, Top = 178, Width = 78 };
            this.closeBT = new Button() { Text = "닫기", Left = 338, Top = 178, Width = 78, DialogResult = DialogResult.Cancel };
            this.startBT.Click += startBT_Click;
            this.ClientSize = new Size(430, 214);
            this.Controls.AddRange(new Control[] { RDSel1, RDSel2, l1, repeatCount, l2, copyQty, l3, sameGroup, progressBar1, resultLabel, startBT, closeBT });
            this.CancelButton = closeBT;
            this.Font = new Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "[전용] 한빛 정리 매니저";
        }
    }
}
