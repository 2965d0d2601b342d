using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using EMP.Common.Detail;

namespace EMP.Common
{
    public partial class TabProdOptMaker : Form
    {
        private TabProdOpt1.AddOpt1RowFunc addRowFunc;
        public TabProdOptMaker(TabProdOpt1.AddOpt1RowFunc func)
        {
            InitializeComponent();
            this.addRowFunc = func;
        }

        private void c1Button1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        public bool makeOption()
        {
            // The trimmed text is written back, so the caller reads the same names used here.
            this.optName1.Text = this.optName1.Text.Trim();
            this.optName2.Text = this.optName2.Text.Trim();
            this.optContent1.Text = this.optContent1.Text.Trim();
            this.optContent2.Text = this.optContent2.Text.Trim();

            if (string.IsNullOrEmpty(this.optName1.Text))
            {
                MessageBox.Show("최소한 1개이상의 옵션을 입력해 주셔야 조합이 가능 합니다.");
                return false;
            }

            // Only the whole text is trimmed, so spaces around commas stay in each value, and "a"
            // and " a" count as different values. Empty entries are dropped and duplicates
            // removed: "a,,b,a" gives a, b.
            List<string> optList1 = this.optContent1.Text.Split(',').Where(o => !string.IsNullOrEmpty(o)).Distinct().ToList();
            List<string> optList2 = this.optContent2.Text.Split(',').Where(o => !string.IsNullOrEmpty(o)).Distinct().ToList();

            // If the first content is empty, no rows are added, yet the method still returns true.
            foreach(string optName1 in optList1)
            {
                if (optList2.Count > 0)
                {
                    // Adds one row per pair, so 3 and 2 values give 6 rows.
                    foreach(string optName2 in optList2)
                        addRowFunc(optName1, optName2, "", Convert.ToInt32(this.optStock.Value), Convert.ToInt32(this.optPrice.Value));
                }
                else
                {
                    addRowFunc(optName1, "", "", Convert.ToInt32(this.optStock.Value), Convert.ToInt32(this.optPrice.Value));
                }               
            }

            return true;
        }

        private void c1Button2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void TabProdOptMaker_Shown(object sender, EventArgs e)
        {
            optName1.Focus();
        }
    }
}
