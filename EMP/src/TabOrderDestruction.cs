/*
 * Permanently deletes every order collected before a chosen date, together with its CS memos, and
 * records a delete log entry. While the form is open it shows how many orders match, updating when
 * the date changes and again after a run. Start requires the AO04 power and a confirmation before
 * the base DBWorkForm runs DoWork. DoWork reads the date through Invoke and does the deletion with
 * two connections: one for data and one for the log.
 */
using CommonLib;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 주문 파기: 지정한 날짜 이전에 수집한 주문과 그 주문메모를 지우고 삭제로그를 남긴다 (개인정보 파기).
    /// </summary>
    public class TabOrderDestruction : DBWorkForm
    {
        private DateTimePicker beforeDate;
        private Label countLabel;

        public TabOrderDestruction()
        {
            Text = "주문 파기";
            infoLabel.Text = "선택한 날짜 이전에 수집한 주문을 모두 지웁니다.\n지운 주문은 되돌릴 수 없습니다.";
            Label lb = new Label { Text = "수집일 기준", AutoSize = true, Location = new Point(0, 6) };
            // Defaults to five years before today.
            beforeDate = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new Point(90, 2), Width = 120, Value = DateTime.Today.AddYears(-5) };
            Label lb2 = new Label { Text = "이전 주문", AutoSize = true, Location = new Point(216, 6) };
            countLabel = new Label { AutoSize = true, Location = new Point(0, 36), ForeColor = Color.Red };
            beforeDate.ValueChanged += (s, e) => ShowCount();
            optionPanel.Controls.AddRange(new Control[] { lb, beforeDate, lb2, countLabel });
            Shown += (s, e) => ShowCount();
        }

        public static int CountOrders(BeatMysql m, DateTime before)
        {
            return Convert.ToInt32(DBQuery.Scalar(m, string.Format("select count(*) from {0} where wdate < @before", AppData.TB_Order), "@before", before));
        }

        /// <summary>
        /// before 이전 주문과 주문메모를 지운다 (지운 주문 수)
        /// </summary>
        public static int DestroyOrders(BeatMysql m, BeatMysql m2, DateTime before)
        {
            // Memos are deleted first because they are found through a join on their order. Once
            // the orders are gone, the join could no longer match their memos.
            DBQuery.Execute(m, string.Format("delete c from {0} c inner join {1} o on c.pnumber = o.number where o.wdate < @before", AppData.TB_OrderCS, AppData.TB_Order), "@before", before);
            // Returns only the number of order rows removed; deleted memos are not counted.
            int n = DBQuery.Execute(m, string.Format("delete from {0} where wdate < @before", AppData.TB_Order), "@before", before);
            // The log is written only when something was deleted and a log connection was given.
            if (n > 0 && m2 != null)
            {
                // Date is written as yyyy-MM-dd and the count with thousands separators, e.g. 1234
                // becomes "1,234".
                AppData.AddDeleteLog(m2, "ORDER", "주문파기", string.Format("{0} 이전 수집 주문 {1:N0}건 파기", before.ToString("yyyy-MM-dd"), n));
            }
            return n;
        }

        private void ShowCount()
        {
            try
            {
                using (BeatMysql m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
                {
                    // .Date drops the picker's time part, so the cutoff is midnight of the chosen
                    // day. Query errors are shown in the label instead of being thrown.
                    countLabel.Text = string.Format("파기 대상 주문: {0:N0}건", CountOrders(m, beforeDate.Value.Date));
                }
            }
            catch (Exception ex)
            {
                countLabel.Text = ex.Message;
            }
        }

        public override void Start()
        {
            if (!AppData.CheckUserPower("AO04", true)) return;
            // The confirmation repeats the chosen date. Declining stops here and nothing runs.
            if (!AppData.DoConfirm(string.Format("{0} 이전에 수집한 주문을 모두 파기합니다. 계속하시겠습니까?", beforeDate.Value.ToString("yyyy-MM-dd")))) return;
            base.Start();
        }

        protected override void DoWork(DoWorkEventArgs e)
        {
            // The picker is read through Invoke so the control is accessed on its own thread.
            DateTime before = (DateTime)Invoke(new Func<DateTime>(() => beforeDate.Value.Date));
            using (BeatMysql m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
            using (BeatMysql m2 = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError))
            {
                // Progress is reported once, at 20 of 100, before the single delete call.
                Report(20, 100, "파기중...");
                int n = DestroyOrders(m, m2, before);
                ResultMessage = string.Format("주문 {0:N0}건을 파기하였습니다.", n);
            }
        }

        protected override void WorkCompleted()
        {
            base.WorkCompleted();
            // Recounts after the run so the label reflects the remaining orders.
            ShowCount();
        }
    }
}
