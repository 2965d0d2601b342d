/*
 * Splits each selected order whose count is 2 or more into single-unit orders. The OK handler
 * opens one database connection and calls SplitOrder once for each distinct DB number in rows,
 * advancing the progress bar after each. SplitOrder reads the order row and inserts count−1
 * copies, each with count 1, the money columns divided by count, a suffixed ocode and srcno
 * pointing back to the source. It then cuts the source row to count 1 with the same divided
 * amounts and writes an order log for every new row and for the source.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonLib;
using MySql.Data.MySqlClient;

namespace EMP.TOrder
{
    /// <summary>
    /// 주문분리: 선택한 주문 중 수량이 2 이상인 주문을 수량 1짜리 주문들로 나눈다.
    /// 원주문은 수량 1 로 줄고, 나머지 수량만큼 같은 내용의 주문(주문번호 뒤에 -2, -3 ...)이 생긴다.
    /// 금액(판매가/원가/공급가)은 수량으로 나눠 한 건씩 갖는다. 묶음키는 그대로라 같은 묶음으로 남는다.
    /// </summary>
    public class TabOrderSplit : Form
    {
        /// <summary>
        /// 분리할 주문들의 DB번호
        /// </summary>
        public string[] rows = new string[0];

        private Label infoLabel;
        private ProgressBar progressBar1;
        private Button okBT;
        private Button cancelBT;

        /// <summary>
        /// Money columns that are divided by the original count, both in each copy and in the
        /// source row.
        /// </summary>
        private static readonly string[] PriceFields = new[] { "price", "price1", "wprice1", "wprice2" };

        public TabOrderSplit()
        {
            InitializeComponent();
            // The text is built when the form is shown, so it counts whatever rows holds at that
            // moment rather than at construction.
            this.Shown += (s, e) => infoLabel.Text = string.Format("선택한 {0}건의 주문 중 수량이 2개 이상인 주문을 1개씩으로 분리합니다.", rows == null ? 0 : rows.Length);
        }

        /// <summary>
        /// 주문 하나를 나눈다. 새로 만든 주문 수를 돌려준다.
        /// </summary>
        public static int SplitOrder(BeatMysql m, long pk)
        {
            DataRow row = OrderProcess.GetOrder(m, pk);
            // A missing order or a count below 2 returns 0, and okBT_Click then does not count the
            // order as split.
            if (row == null) return 0;
            int count = Convert.ToInt32(row["count"]);
            if (count < 2) return 0;

            // number is the row key used by the update below, so it is left out and each copy gets
            // the number that MysqlInsertID reports; gprivate_no is also not copied.
            var skip = new HashSet<string>() { "number", "gprivate_no" };
            int made = 0;
            // The source keeps its own ocode as part 1, so copies run from 2 to count; for count 3
            // and ocode "A" this inserts "A-2" and "A-3".
            for (int i = 2; i <= count; i++)
            {
                var dic = new Dictionary<string, string>();
                foreach (DataColumn c in row.Table.Columns)
                {
                    if (skip.Contains(c.ColumnName)) continue;
                    // DBNull columns are left out of the insert, so the table decides their value
                    // in the copy.
                    if (row[c] is DBNull) continue;
                    dic[c.ColumnName] = ToSqlText(row[c]);
                }
                dic["count"] = "1";
                foreach (var f in PriceFields)
                {
                    // Example: price 10000 with count 3 gives Math.Round(3333.33) = 3333 per row,
                    // so the three rows total 9999, not 10000.
                    if (dic.ContainsKey(f)) dic[f] = Convert.ToString(Math.Round(Convert.ToDouble(row[f]) / count));
                }
                dic["ocode"] = string.Format("{0}-{1}", row["ocode"], i);
                // uniq is set to an MD5 of UUID() and RAND(), so the copy does not carry the
                // source's uniq value.
                if (dic.ContainsKey("uniq")) dic["uniq"] = "__FUNC__MD5(CONCAT(UUID(),RAND()))";
                // srcno stores the source order's DB number in each copy.
                dic["srcno"] = Convert.ToString(pk);
                // A failed insert is neither logged nor counted, and the loop goes on to the next
                // part.
                if (m.Insert(AppData.TB_Order, dic, false))
                {
                    long newPk = m.MysqlInsertID();
                    OrderProcess.AddOrderLog(m, newPk, string.Format("주문분리 기능으로 최초 등록 하였습니다. (원 주문DB: {0}, {1}/{2})", pk, i, count));
                    made++;
                }
            }

            // The source is reduced after the copies, whether or not every insert succeeded; the
            // log line reports made+1 parts, the source included.
            var upd = new Dictionary<string, string>() { { "count", "1" } };
            foreach (var f in PriceFields)
            {
                if (row.Table.Columns.Contains(f)) upd[f] = Convert.ToString(Math.Round(Convert.ToDouble(row[f]) / count));
            }
            DBQuery.Update(m, AppData.TB_Order, upd, "number=@pk", "@pk", pk.ToString());
            OrderProcess.AddOrderLog(m, pk, string.Format("주문분리: 수량 {0}개를 1개씩 {1}건으로 분리", count, made + 1));
            return made;
        }

        private static string ToSqlText(object v)
        {
            // Invalid MySqlDateTime values such as zero dates cannot become DateTime, so they are
            // written back as the zero date text.
            if (v is MySql.Data.Types.MySqlDateTime)
            {
                var d = (MySql.Data.Types.MySqlDateTime)v;
                return d.IsValidDateTime ? d.GetDateTime().ToString("yyyy-MM-dd HH:mm:ss") : "0000-00-00 00:00:00";
            }
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss");
            return Convert.ToString(v);
        }

        private void okBT_Click(object sender, EventArgs e)
        {
            if (rows == null || rows.Length == 0)
            {
                MessageBox.Show("분리할 주문을 선택하십시오.", "주문 선택");
                return;
            }
            okBT.Enabled = false;
            progressBar1.Maximum = rows.Length;
            progressBar1.Value = 0;
            int made = 0, splitted = 0;
            try
            {
                using (var m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
                {
                    // Distinct drops repeated numbers before any order is split.
                    foreach (var pk in rows.Distinct())
                    {
                        int n = SplitOrder(m, Convert.ToInt64(pk));
                        if (n > 0) { splitted++; made += n; }
                        progressBar1.Value++;
                        // DoEvents runs on the UI thread during the loop so the progress bar can
                        // repaint.
                        Application.DoEvents();
                    }
                }
                MessageBox.Show(string.Format("{0}건의 주문을 분리하여 {1}건의 주문이 추가되었습니다.", splitted, made), "주문분리 완료");
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // An exception stops the remaining orders, while orders already split stay
                // changed, and the dialog stays open for another try.
                MessageBox.Show("주문분리 중 오류가 발생했습니다.\n" + ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                okBT.Enabled = true;
            }
        }

        private void InitializeComponent()
        {
            this.infoLabel = new Label() { Left = 15, Top = 15, Width = 400, Height = 36 };
            this.progressBar1 = new ProgressBar() { Left = 15, Top = 56, Width = 400, Height = 16 };
            this.okBT = new Button() { Text = "주문분리", Left = 255, Top = 84, Width = 78 };
            this.cancelBT = new Button() { Text = "닫기", Left = 338, Top = 84, Width = 78, DialogResult = DialogResult.Cancel };
            this.okBT.Click += okBT_Click;
            this.ClientSize = new Size(430, 120);
            this.Controls.AddRange(new Control[] { infoLabel, progressBar1, okBT, cancelBT });
            this.CancelButton = cancelBT;
            this.Font = new Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.Text = "주문분리";
        }
    }
}
