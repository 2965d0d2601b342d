/*
 * A dialog that re-decides the outskirts (remote-area) flag for orders and saves only the flags
 * that change. startBT_Click gets SQL from the parent's IPrintable, selected rows when RDSel1 is
 * checked and all listed rows otherwise. It passes the rows to ApplyOutskirts, reports how many
 * flags changed and refreshes the parent order grid. ApplyOutskirts is static, so it can run on
 * any order table that has number and outskirts columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonLib;

namespace EMP
{
    /// <summary>
    /// 도서산간 지역 목록을 주문에 다시 적용하는 창: 선택한/조회된 주문을 도서산간 규칙(OrderProcess.FindAndSetOutskirts)으로
    /// 다시 판정해 outskirts 표시를 저장한다.
    /// </summary>
    public class TabOrderOutSkirtsList : Form
    {
        /// <summary>
        /// Must implement IPrintable; the start button casts to it.
        /// </summary>
        public Control parent;
        public RadioButton RDSel1;
        public RadioButton RDSel2;
        private ProgressBar progressBar1;
        private Label resultLabel;
        private Button startBT, closeBT;

        public TabOrderOutSkirtsList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 주문들의 도서산간 표시를 규칙대로 다시 매기고, 바뀐 주문 수를 돌려준다
        /// </summary>
        public static int ApplyOutskirts(BeatMysql m, DataTable orders)
        {
            var rows = orders.AsEnumerable().ToList();
            // Snapshot of the old flags keyed by order number. Numbers must be unique in the
            // table, since ToDictionary throws on a repeated key.
            var before = rows.ToDictionary(o => Convert.ToString(o["number"]), o => Convert.ToString(o["outskirts"]));
            // Every row is reset to 0 first, so rows that FindAndSetOutskirts leaves alone end up
            // unflagged.
            rows.ForEach(o => o["outskirts"] = 0);
            OrderProcess.FindAndSetOutskirts(m, rows);
            int changed = 0;
            foreach (var r in rows)
            {
                // Anything other than "1" counts as "0" on both sides, e.g. an empty or null old
                // value equals a new 0.
                string now = Convert.ToString(r["outskirts"]) == "1" ? "1" : "0";
                string was = before[Convert.ToString(r["number"])] == "1" ? "1" : "0";
                if (now == was) continue;
                // Only rows whose flag changed are written, and only successful updates are
                // counted.
                if (DBQuery.Update(m, AppData.TB_Order, new Dictionary<string, string>() { { "outskirts", now } }, "number=@pk", "@pk", Convert.ToString(r["number"])))
                {
                    changed++;
                }
            }
            return changed;
        }

        private void startBT_Click(object sender, EventArgs e)
        {
            try
            {
                startBT.Enabled = false;
                // True selects the grid's selected orders, false all orders it lists.
                string sql = ((IPrintable)parent).GetSQLByGrid(RDSel1.Checked);
                using (var m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
                using (var ds = m.GetDataSet(sql, AppData.TB_Order))
                {
                    // The bar moves in fixed steps of 50 and 100 rather than per row.
                    progressBar1.Value = 50;
                    int changed = ApplyOutskirts(m, ds.Tables[0]);
                    progressBar1.Value = 100;
                    resultLabel.Text = string.Format("{0}건 중 {1}건의 도서산간 표시가 바뀌었습니다.", ds.Tables[0].Rows.Count, changed);
                }
                // Only a TabOrderGrid parent is refreshed after applying.
                if (parent is TOrder.TabOrderGrid) ((TOrder.TabOrderGrid)parent).RefreshGrid("");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The button is turned back on whether the run succeeded or threw.
                startBT.Enabled = true;
            }
        }

        private void InitializeComponent()
        {
            this.RDSel1 = new RadioButton() { Text = "선택 주문 (0건) (&1)", Left = 15, Top = 12, Width = 250 };
            this.RDSel2 = new RadioButton() { Text = "조회된 주문 (0건) (&2)", Left = 15, Top = 36, Width = 250 };
            this.progressBar1 = new ProgressBar() { Left = 15, Top = 64, Width = 330, Height = 14 };
            this.resultLabel = new Label() { Left = 15, Top = 84, Width = 330 };
            this.startBT = new Button() { Text = "적용", Left = 185, Top = 108, Width = 78 };
            this.closeBT = new Button() { Text = "닫기", Left = 267, Top = 108, Width = 78, DialogResult = DialogResult.Cancel };
            this.startBT.Click += startBT_Click;
            this.ClientSize = new Size(360, 144);
            this.Controls.AddRange(new Control[] { RDSel1, RDSel2, progressBar1, resultLabel, startBT, closeBT });
            this.CancelButton = closeBT;
            this.Font = new Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.Text = "도서산간 지역 주문 적용";
        }
    }
}
