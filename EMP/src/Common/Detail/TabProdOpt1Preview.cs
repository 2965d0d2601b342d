using System;
using System.Linq;
using System.Windows.Forms;

namespace EMP.Common.Detail
{
    public partial class TabProdOpt1Preview : Form
    {
        string name1, name2;
        System.Data.DataSet ds;

        /// <summary>
        /// 선택권 옵션에 대한 미리보기를 수행합니다.
        /// </summary>
        public TabProdOpt1Preview()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Expects ds.Tables[0] to have the columns opt1, opt2, soldout and price.
        /// </summary>
        internal void setData(System.Data.DataSet ds, string name1, string name2)
        {
            this.name1 = name1;
            this.name2 = name2;

            this.ds = ds;

            try
            {
                // 올바르지 않은 값에 대한 예외처리
                po1.Items.Clear();
                // Index 0 is always the "select" placeholder, and both handlers treat index 0 as
                // no choice made.
                po1.Items.Add(new C1.Win.C1InputPanel.InputOption() { Text = $"-- {this.name1} 선택 --" });
                po2.Items.Clear();
                po2.Items.Add(new C1.Win.C1InputPanel.InputOption() { Text = $"-- {this.name2} 선택 --" });

                // Each first-level value is listed once, even when several rows share it.
                ds.Tables[0].Rows.Cast<System.Data.DataRow>()
                    .Select(o => Convert.ToString(o["opt1"])).Distinct().ToList()
                    .ForEach(o => po1.Items.Add(new C1.Win.C1InputPanel.InputOption() { Text = o }));

                // The second list appears only if at least one row has a non-empty opt2.
                po2.Visibility = ds.Tables[0].Rows.Cast<System.Data.DataRow>()
                    .Where(o => !string.IsNullOrEmpty(Convert.ToString(o["opt2"]))).Distinct().Count() > 0 ?
                    C1.Win.C1InputPanel.Visibility.Visible : C1.Win.C1InputPanel.Visibility.Hidden;

                po1.SelectedIndex = 0;
                po2.SelectedIndex = 0;
            }
            catch (Exception) { }
        }

        private void c1Button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void po1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Choosing the placeholder leaves the second list unchanged.
                if (po1.SelectedIndex > 0)
                {
                    po2.Items.Clear();
                    po2.Items.Add(new C1.Win.C1InputPanel.InputOption() { Text = $"-- {name2} 선택 --" });

                    // Sold-out rows show (품절) in place of a price. Other rows show the price with
                    // thousands separators, so 1500 becomes "(+1,500원)".
                    var opt2 = ds.Tables[0].Rows.Cast<System.Data.DataRow>().Where(o => Convert.ToString(o["opt1"]) == po1.Text && !string.IsNullOrEmpty(Convert.ToString(o["opt2"]))).Select(o =>
                    Convert.ToBoolean(o["soldout"]) ? $"{Convert.ToString(o["opt2"])}(품절)" : $"{Convert.ToString(o["opt2"])}(+{o["price"]:N0}원)");

                    if (opt2.Count() > 0)
                    {
                        opt2.ToList().ForEach(o => po2.Items.Add(new C1.Win.C1InputPanel.InputOption() { Text = o }));
                        po2.Visibility = C1.Win.C1InputPanel.Visibility.Visible;
                    }
                    else
                    {
                        po2.Visibility = C1.Win.C1InputPanel.Visibility.Hidden;
                        // With no second-level values, the first choice alone completes the
                        // selection, so it is confirmed here.
                        MessageBox.Show($"선택하신 옵션은\n\n{name1}: {po1.Text}\n\n입니다.", $"옵션 선택 확인", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    // Resetting to the placeholder keeps the po2 handler from confirming a stale
                    // choice.
                    po2.SelectedIndex = 0;
                }
            }
            catch (Exception) { }
        }

        private void po2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (po1.SelectedIndex > 0 && po2.SelectedIndex > 0)
            {
                // po2.Text includes the sold-out or price label.
                MessageBox.Show($"선택하신 옵션은\n\n{name1}: {po1.Text}\n{name2}: {po2.Text}\n\n입니다.", $"옵션 선택 확인", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
