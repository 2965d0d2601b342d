/*
 * Shows a borderless progress dialog that changes a batch of orders to newState on a background
 * worker and then closes itself. The Shown handler starts bg1. DoWork picks orders either by group
 * key or by grid row number, loads them, checks each against the mall's change rules and calls
 * OrderProcess.ChangeState. Progress reaches the UI through ReportProgress: a "MAX" message sets
 * the bar range, and later messages set the running count. Set newState and rows or List_data
 * before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using CommonLib;
using CommonData;

namespace EMP
{
    public partial class TabOrderStateOnlyForm : Form
    {
        BeatMysql _m = null;
        /// <summary>
        /// Creates the connection on first access from the current user's connection. If
        /// construction throws, the error is swallowed and null is returned, so the next access
        /// tries again.
        /// </summary>
        BeatMysql m
        {
            get
            {
                try
                {
                    if (_m == null)
                    {
                        _m = new BeatMysql(AppData.User.UserConn, new BeatMysql.MysqlErrorAlert(AppData.ShowServerError));
                    }
                    return _m;
                }
                catch { }
                return null;
            }
        }

        public TabOrderStateOnlyForm()
        {
            InitializeComponent();
            this.ShowInTaskbar = false;
        }

        void bg1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                int cnt = 0;
                string sql = "";
                string msg = "";
                // Group-key mode needs the user flag, a non-null List_data and the radioCheckOne
                // setting; otherwise the selected grid rows are used.
                if (AppData.User.talnovex && List_data != null && TabOrderStatusChangeOnlyDefer.radioCheckOne)
                {
                    // The count goes in the percentage slot and becomes the bar's maximum, not a
                    // percentage.
                    bg1.ReportProgress(List_data.Count(), "MAX");
                    // Each key is escaped, with null turned into an empty string. For keys A and B
                    // this gives groupkey in('A','B'). Only new orders that are not flagged as
                    // combined shipping are selected.
                    sql = string.Format("select * from {0} where state='{1}' and na_combined_shipping=0 and groupkey in('{2}')", AppData.TB_Order, OrderState.신규주문, string.Join("','", List_data.Select(o => MySql.Data.MySqlClient.MySqlHelper.EscapeString(o ?? "")).ToArray()));
                    msg = "동일한 묶음주문 상태변경";
                }
                else
                {
                    bg1.ReportProgress(rows.Count(), "MAX");
                    // Row numbers are joined without quotes, so rows 101 and 205 give number
                    // in(101,205).
                    sql = string.Format("select * from {0} where number in({1})", AppData.TB_Order, string.Join(",", rows.Select(o => Convert.ToString(o["number"])).ToArray()));
                    msg = "사용자 직접 명령";
                }
                using (DataSet ds = m.GetDataSet(sql, AppData.TB_Order))
                {
                    DMall mall;
                    ds.Tables[AppData.TB_Order].AsEnumerable().ToList().ForEach(o =>
                    {
                        OrderProcess.ChangeStateTypeList ProcessType = OrderProcess.ChangeStateTypeList.normal;
                        if (newState == OrderState.출고)
                        {
                            // A move to 출고 uses Delivno when the previous state is one of these,
                            // or when deli_date has either zero-date text.
                            if (o["state_old"].ToString() == OrderState.신규주문.ToString() || o["state_old"].ToString() == OrderState.송장출력.ToString() || o["state_old"].ToString() == OrderState.출고.ToString() || o["state_old"].ToString() == OrderState.송장입력.ToString() || o["state_old"].ToString() == OrderState.주문확인.ToString() || o["state_old"].ToString() == OrderState.보류.ToString() || o["deli_date"].ToString() == "0001-01-01 오전 12:00:00" || o["deli_date"].ToString() == "0000-00-00 오전 12:00:00")
                            {
                                ProcessType = OrderProcess.ChangeStateTypeList.Delivno; // 다른 상태를 거쳐 가려는거면 배송번호도 채크 하라
                            }
                        }
                        OrderState CurrentState = (OrderState)Enum.Parse(typeof(OrderState), Convert.ToString(o["state"]));
                        mall = AppData.User.MasterMalls.Where(o2 => o2.Code.Equals(o["site_code"])).FirstOrDefault();
                        // The rule check applies only to malls other than A999 that have AutoOrder
                        // "1", and only when the state actually changes. OrderChangeRule maps the
                        // current state name to the names it may change to.
                        if (!o["site_code"].Equals("A999") && mall != null && mall.AutoOrder == "1" && Convert.ToString(newState) != Convert.ToString(CurrentState) && !OrderProcess.OrderChangeRule[Convert.ToString(CurrentState)].Contains(Convert.ToString(newState)))
                        {
                            throw new Exception(string.Format("DB번호{0}는(은) 현재 변경불가능 상태로 되어 있습니다.\n현재상태:{1}", o["number"], Convert.ToString(CurrentState)));
                        }
                        else if (!o["site_code"].Equals("A999") && mall != null && mall.AutoOrder == "1" && newState == OrderState.출고 && string.IsNullOrEmpty(o["sender"].ToString()) && string.IsNullOrEmpty(AppData.ConfigRow.OrderDefaultSender))
                        {
                            throw new Exception(string.Format("배송사 입력시 출고로 상태변경 가능합니다. DB번호: {0} ", o["number"]));
                        }
                        // A throw above stops the ForEach at that row; rows before it are not
                        // revisited.
                        OrderProcess.ChangeState(m, Convert.ToInt64(o["number"]), newState, msg, null, ProcessType, o);
                        bg1.ReportProgress(++cnt, "");
                    });
                }

            }
            catch (Exception ex)
            {
                // Rule violations and query failures both end here as one error message, and then
                // the worker completes.
                MessageBox.Show(ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        void bg1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState as String == "MAX")
            {
                progressBar1.Minimum = 0;
                progressBar1.Maximum = e.ProgressPercentage;
                workCnt.Text = string.Format("{0} / {1}", 0, progressBar1.Maximum);
            }
            else
            {
                try
                {
                    // Setting Value outside the bar's range can throw; such errors are ignored and
                    // the count label is left as it was.
                    progressBar1.Value = e.ProgressPercentage;
                    workCnt.Text = string.Format("{0} / {1}", progressBar1.Value, progressBar1.Maximum);
                }
                catch (Exception ex)
                {
                }
            }
        }
        void bg1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs whether the batch succeeded or failed, because DoWork catches its own
            // exceptions.
            this.Close();
        }

        public C1.Win.C1FlexGrid.Row[] rows { get; set; }
        public List<String> List_data { get; set; }
        /// <summary>
        /// 변경할 상태
        /// </summary>
		public CommonData.OrderState newState { get; set; }

        private void TabOrderStateOnlyForm_Shown(object sender, EventArgs e)
        {
            inputLabel1.Text = string.Format("{0} 상태로 변경 : ", newState.ToString());
            // The worker starts only after the form is visible, so the progress updates have a
            // form to draw on.
            bg1.RunWorkerAsync();
        }


        protected override void Dispose(bool disposing)
        {
            // Reading m here creates a connection if none was made yet.
            if (m != null)
            {
                m.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
