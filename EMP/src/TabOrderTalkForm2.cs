/*
 * Shows the 알림톡 send results: once the window is shown, it reads the current user's order_cmt rows
 * from the last ten minutes whose message starts with '[알림톡 전송'. It binds those rows to the grid
 * and counts successes and failures into the summary label.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonLib;

namespace EMP
{
    /// <summary>
    /// 알림톡 발송 뒤 결과 창: 방금(최근 10분) 남은 주문별 알림톡 성공/실패 기록(order_cmt)을 보여 준다.
    /// </summary>
    public class TabOrderTalkForm2 : Form
    {
        private DataGridView grid;
        private Label summary;
        private Button closeBT;

        public TabOrderTalkForm2()
        {
            InitializeComponent();
            // Loading is tied to the Shown event, so the query starts only after the window is on
            // screen.
            this.Shown += (s, e) => LoadResult();
        }

        private void LoadResult()
        {
            try
            {
                using (var m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
                {
                    var ds = DBQuery.GetDataSet(m, string.Format(
                        "select pnumber as 주문DB번호, wdate as 일시, msg as 결과 from {0} where wid=@wid and wdate >= DATE_SUB(NOW(), INTERVAL 10 MINUTE) and msg like '[알림톡 전송%' order by number desc",
                        AppData.TB_OrderCS), "talk", "@wid", AppData.User.UserID ?? "");
                    var t = ds.Tables[0];
                    grid.DataSource = t;
                    int ok = 0, fail = 0;
                    foreach (DataRow r in t.Rows)
                    {
                        // Only a message starting with the exact success prefix counts as ok, and
                        // every other matching row counts as a failure. For example, 5 rows of
                        // which 4 carry the success prefix give "성공 4건 / 실패 1건".
                        if (Convert.ToString(r["결과"]).StartsWith("[알림톡 전송 성공]")) ok++; else fail++;
                    }
                    summary.Text = string.Format("성공 {0}건 / 실패 {1}건", ok, fail);
                }
            }
            catch (Exception ex)
            {
                // If the query fails, the grid stays unbound and the exception text replaces the
                // summary.
                summary.Text = ex.Message;
            }
        }

        private void InitializeComponent()
        {
            this.summary = new Label() { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft };
            this.grid = new DataGridView() { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, BackgroundColor = Color.White, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            var bottom = new Panel() { Dock = DockStyle.Bottom, Height = 38, Width = 610 };
            this.closeBT = new Button() { Text = "닫기", Width = 80, Top = 6, Left = 520, DialogResult = DialogResult.OK, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            bottom.Controls.Add(closeBT);
            this.ClientSize = new Size(610, 380);
            this.Controls.Add(grid);
            this.Controls.Add(summary);
            this.Controls.Add(bottom);
            this.AcceptButton = closeBT;
            this.Font = new Font("돋움", 9F);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "알림톡 발송 결과";
        }
    }
}
