/*
 * Shows the matched master product of one order in its own window. On Shown it reads the order by
 * its numeric code; when the order has a master_code it titles the window with that code and the
 * product name and loads TabProdLogMain with the code and the order's site_code and site_id,
 * otherwise it tells the user and closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonLib;

namespace EMP.Common
{
    /// <summary>
    /// 주문 상세의 "빠른상품상세보기": 그 주문에 매칭된 마스터 상품의 상품 로그/CS/주문 화면(TabProdLogMain)을 새 창으로 띄운다.
    /// </summary>
    public class TabProdLogWindow : Form
    {
        private readonly string orderCode;
        private EMP.VelnoVel.Detail.TabProdLogMain tabProdLogMain1;

        public TabProdLogWindow(string orderCode)
        {
            this.orderCode = orderCode;
            InitializeComponent();
            // Loading waits for Shown so the message box and Close run with the window already
            // open.
            this.Shown += TabProdLogWindow_Shown;
        }

        private void TabProdLogWindow_Shown(object sender, EventArgs e)
        {
            try
            {
                DataRow order = null;
                using (var m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
                {
                    if (!string.IsNullOrEmpty(orderCode))
                        order = OrderProcess.GetOrder(m, Convert.ToInt64(orderCode));
                }
                if (order == null || string.IsNullOrEmpty(Convert.ToString(order["master_code"])))
                {
                    MessageBox.Show("상품(마스터코드)이 매칭되지 않은 주문입니다.", "확인");
                    this.Close();
                    return;
                }

                this.Text = string.Format("[{0}] {1}", order["master_code"], order["pname"]);
                // Init is called before LoadDataAsync starts reading.
                tabProdLogMain1.Init();
                tabProdLogMain1.LoadDataAsync(Convert.ToString(order["master_code"]), Convert.ToString(order["site_code"]), Convert.ToString(order["site_id"]));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.tabProdLogMain1 = new EMP.VelnoVel.Detail.TabProdLogMain();
            this.SuspendLayout();
            this.tabProdLogMain1.Dock = DockStyle.Fill;
            this.tabProdLogMain1.Name = "tabProdLogMain1";
            this.Controls.Add(this.tabProdLogMain1);
            this.ClientSize = new Size(900, 600);
            this.Font = new Font("돋움", 9F);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "상품 상세";
            this.ResumeLayout(false);
        }
    }
}
