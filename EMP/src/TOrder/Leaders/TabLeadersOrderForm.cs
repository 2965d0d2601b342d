/*
 * Dialog that queues Leaders work jobs rather than calling Leaders itself. On load it looks up the
 * Leaders account and, depending on orderAction, shows either the scrap panel or the order grid.
 * startBT builds DShopInfo jobs with BuildScrapJob or BuildSendJob, both of which end in BuildJob.
 * It hands clones of them to AppWork.AddWork and closes. The grid reloads from GetSendQuery
 * whenever the radio choice changes, and its 선택 checkbox column decides which rows are sent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonData;
using CommonLib;

namespace EMP.TOrder.Leaders
{
    /// <summary>
    /// 리더스 주문연동 창 (주문관리 리본 "리더스 주문연동"). orderAction is the ribbon button's Tag:
    /// <list type="bullet">
    /// <item>"scrap" (리더스 주문 가져오기): queues Order신규주문수집_리더스 and/or
    /// Order주문상태동기화_리더스 for the Leaders account (mall L001); the results are stored by
    /// WorkBackGround.CompleteLeadersScrapOrder / CompleteLeadersOrderSync.</item>
    /// <item>"order" (리더스 주문 보내기): lists the orders not yet sent to Leaders
    /// (send_leadersYN='N') and queues, for the checked ones, Order출고지등록전송_리더스 (타사출고주문:
    /// orders of other malls that Leaders ships) and Order송장전송_리더스 (Leaders orders that have
    /// an invoice); WorkBackGround.CompleteLeadersDeliv marks the sent ones send_leadersYN='Y'.</item>
    /// </list>
    /// </summary>
    public class TabLeadersOrderForm : Form
    {
        /// <summary>"scrap" or "order" (the ribbon button Tag).</summary>
        public string orderAction { get; set; } = "order";

        private Label mallLabel;
        private Panel scrapPanel;
        private CheckBox ckNewOrder;
        private CheckBox ckSync;
        private DateTimePicker sdate;
        private DateTimePicker edate;
        private Panel orderPanel;
        private RadioButton rbOutShipping;
        private RadioButton rbInvoice;
        private DataGridView grid;
        private Label countLabel;
        private Button startBT;
        private Button closeBT;

        /// <summary>
        /// Null when no L001 account exists; startBT_Click then does nothing.
        /// </summary>
        private DMall leadersMall;
        /// <summary>
        /// The grid's source, including the added 선택 column.
        /// </summary>
        private DataTable orders;

        public TabLeadersOrderForm()
        {
            InitializeComponent();
            this.Load += TabLeadersOrderForm_Load;
        }

        /// <summary>The Leaders account: mall L001, preferring the id in AppData.User.LeadersID.</summary>
        public static DMall GetLeadersMall()
        {
            try
            {
                // Any exception while reading the user's malls gives null, the same as having no
                // account.
                var malls = AppData.User.Malls.Where(o => o.Code == "L001").ToList();
                // Falls back to the first L001 account when none matches LeadersID.
                return malls.FirstOrDefault(o => o.ID == AppData.User.LeadersID) ?? malls.FirstOrDefault();
            }
            catch { return null; }
        }

        /// <summary>
        /// GetLeadersMall, shown in mallLabel; without the account startBT is disabled and null is
        /// returned (also used by TabReadersProdSyncForm).
        /// </summary>
        public static DMall ShowLeadersMall(Label mallLabel, Button startBT)
        {
            DMall mall = GetLeadersMall();
            if (mall == null)
            {
                mallLabel.Text = "리더스 계정(L001)이 등록되어 있지 않습니다. 쇼핑몰 계정관리에서 리더스 계정을 등록하십시오.";
                startBT.Enabled = false;
                return null;
            }
            mallLabel.Text = string.Format("리더스 계정: {0}", mall.ID);
            return mall;
        }

        private void TabLeadersOrderForm_Load(object sender, EventArgs e)
        {
            // Any orderAction other than "scrap", ignoring case, opens the send view.
            bool scrap = string.Equals(orderAction, "scrap", StringComparison.OrdinalIgnoreCase);
            this.Text = scrap ? "리더스 주문 가져오기" : "리더스 주문 보내기";
            scrapPanel.Visible = scrap;
            orderPanel.Visible = !scrap;
            startBT.Text = scrap ? "가져오기" : "보내기";
            leadersMall = ShowLeadersMall(mallLabel, startBT);
            // Orders load only in send mode and only when an account exists.
            if (leadersMall != null && !scrap) LoadOrders();
        }

        /// <summary>SQL of the orders waiting to be sent for the chosen kind.</summary>
        public static string GetSendQuery(bool outShipping)
        {
            // Both kinds also require send_leadersYN to be null or N; rows come newest first, at
            // most 5000.
            string where = outShipping
                ? "leaders_status='타사출고주문' AND site_code<>'L001'"
                : "site_code='L001' AND IFNULL(sendno,'')<>''";
            return string.Format("SELECT number, site_code, site_id, ocode, state, pname, popt, count, gname, sender, sendno, leaders_status, odate FROM {0} WHERE IFNULL(send_leadersYN,'N')='N' AND {1} ORDER BY number DESC LIMIT 5000",
                AppData.TB_Order, where);
        }

        private void LoadOrders()
        {
            try
            {
                using (var m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
                {
                    var ds = m.GetDataSet(GetSendQuery(rbOutShipping.Checked), "data");
                    // A missing data table becomes an empty one so the grid still binds.
                    orders = ds != null && ds.Tables.Contains("data") ? ds.Tables["data"] : new DataTable("data");
                }
                // Each fresh load adds 선택 as the first column with every row checked.
                if (!orders.Columns.Contains("선택"))
                {
                    var col = orders.Columns.Add("선택", typeof(bool));
                    col.SetOrdinal(0);
                    foreach (DataRow r in orders.Rows) r["선택"] = true;
                }
                grid.DataSource = orders;
                // Only the 선택 column can be edited.
                foreach (DataGridViewColumn c in grid.Columns) c.ReadOnly = c.Name != "선택";
                UpdateCount();
            }
            catch (Exception ex)
            {
                countLabel.Text = ex.Message;
            }
        }

        private void UpdateCount()
        {
            // Counts rows whose 선택 is a boolean true; DBNull counts as unchecked.
            int n = orders == null ? 0 : orders.AsEnumerable().Count(r => r["선택"] is bool && (bool)r["선택"]);
            countLabel.Text = string.Format("전송 대상 {0:N0}건 / 선택 {1:N0}건", orders == null ? 0 : orders.Rows.Count, n);
        }

        /// <summary>Builds the job for the checked orders (one "data" table with result columns).</summary>
        public static DShopInfo BuildSendJob(DMall mall, DataTable selected, bool outShipping, string groupCode)
        {
            // Works on a copy named data, drops 선택 and adds result and result_error columns for
            // the job to fill.
            var data = selected.Copy();
            data.TableName = "data";
            if (data.Columns.Contains("선택")) data.Columns.Remove("선택");
            if (!data.Columns.Contains("result")) data.Columns.Add("result", typeof(bool));
            if (!data.Columns.Contains("result_error")) data.Columns.Add("result_error", typeof(string));
            // outShipping picks Order출고지등록전송_리더스, otherwise Order송장전송_리더스.
            return BuildJob(mall, data, outShipping ? DAction.Order출고지등록전송_리더스 : DAction.Order송장전송_리더스, groupCode);
        }

        /// <summary>Builds a Leaders scrap job (new orders or state sync, or products) for the period.</summary>
        public static DShopInfo BuildScrapJob(DMall mall, DAction action, DateTime from, DateTime to, string groupCode)
        {
            var data = new DataTable("data");
            data.Columns.Add("scrap_doit", typeof(bool));
            data.Columns.Add("sdate", typeof(string));
            data.Columns.Add("edate", typeof(string));
            data.Columns.Add("result", typeof(bool));
            data.Columns.Add("result_error", typeof(string));
            // One row with scrap_doit true and both dates as yyyy-MM-dd; the result columns start
            // empty.
            data.Rows.Add(true, from.ToString("yyyy-MM-dd"), to.ToString("yyyy-MM-dd"), DBNull.Value, DBNull.Value);
            return BuildJob(mall, data, action, groupCode);
        }

        /// <summary>A Leaders job: login then action, with the "data" table, the API table and the mall table.</summary>
        private static DShopInfo BuildJob(DMall mall, DataTable data, DAction action, string groupCode)
        {
            DShopInfo info = mall.ToDShopInfo();
            info.group_code = groupCode;
            info.work_type = AppWork.GetWorkType(groupCode);
            info.isHighPriority = false;
            info.action.Add(DAction.로그인);
            var ds = new DataSet();
            ds.Tables.Add(data);
            var api = AppWork.GetAPIDataTable();
            // AcceptChanges before Copy so the job's copy carries no pending row states.
            api.AcceptChanges();
            ds.Tables.Add(api.Copy());
            try
            {
                AppData.MallTable.AcceptChanges();
                ds.Tables.Add(AppData.MallTable.Copy());
            }
            catch { }
            info.DataDataSet = ds;
            info.action[0] = action;
            return info;
        }

        private void startBT_Click(object sender, EventArgs e)
        {
            if (leadersMall == null) return;
            try
            {
                var jobs = new List<DShopInfo>();
                // The mode is read from which panel is visible, which is set once on load.
                if (scrapPanel.Visible)
                {
                    if (!ckNewOrder.Checked && !ckSync.Checked)
                    {
                        MessageBox.Show("가져올 항목을 선택하십시오.", "작업 선택");
                        return;
                    }
                    // Only the dates are compared, so the same day with different times passes.
                    if (sdate.Value.Date > edate.Value.Date)
                    {
                        MessageBox.Show("기간을 확인하십시오.", "기간");
                        return;
                    }
                    string group = AppWork.GetGroupCode("리더스주문가져오기", true);
                    // Both jobs share one group code and each is cloned before queueing.
                    if (ckNewOrder.Checked) jobs.Add(AppUtils.Clone<DShopInfo>(BuildScrapJob(leadersMall, DAction.Order신규주문수집_리더스, sdate.Value, edate.Value, group)));
                    if (ckSync.Checked) jobs.Add(AppUtils.Clone<DShopInfo>(BuildScrapJob(leadersMall, DAction.Order주문상태동기화_리더스, sdate.Value, edate.Value, group)));
                    AppWork.AddWorkExecuteLog("주문", "리더스주문가져오기");
                }
                else
                {
                    // EndEdit pushes a pending checkbox edit into orders before the selection is
                    // read.
                    grid.EndEdit();
                    var sel = orders == null ? new DataRow[0] : orders.AsEnumerable().Where(r => r["선택"] is bool && (bool)r["선택"]).ToArray();
                    if (sel.Length == 0)
                    {
                        MessageBox.Show("보낼 주문을 선택하십시오.", "주문 선택");
                        return;
                    }
                    string group = AppWork.GetGroupCode("리더스주문보내기", true);
                    // CopyToDataTable keeps the 선택 column, which BuildSendJob then removes.
                    jobs.Add(AppUtils.Clone<DShopInfo>(BuildSendJob(leadersMall, sel.CopyToDataTable(), rbOutShipping.Checked, group)));
                    AppWork.AddWorkExecuteLog("주문", "리더스주문보내기");
                }
                // The dialog closes only after the jobs are queued; failed checks return with it
                // still open, and exceptions show an error without closing.
                AppWork.AddWork(jobs.ToArray());
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Both panels sit at the same position and Load shows only one of them. Radio changes
        /// reload the grid, and dirty checkbox cells are committed at once so CellValueChanged
        /// updates the count as soon as a box is clicked.
        /// </summary>
        private void InitializeComponent()
        {
            this.mallLabel = new Label() { Left = 12, Top = 12, Width = 660, Height = 20 };

            this.scrapPanel = new Panel() { Left = 0, Top = 36, Width = 690, Height = 90 };
            this.ckNewOrder = new CheckBox() { Text = "신규 주문 가져오기", Left = 12, Top = 4, Width = 200, Checked = true };
            this.ckSync = new CheckBox() { Text = "주문 상태 동기화", Left = 12, Top = 28, Width = 200, Checked = true };
            var l1 = new Label() { Text = "기간", Left = 12, Top = 60, Width = 40 };
            this.sdate = new DateTimePicker() { Left = 56, Top = 56, Width = 120, Format = DateTimePickerFormat.Short, Value = DateTime.Today.AddDays(-7) };
            var l2 = new Label() { Text = "~", Left = 182, Top = 60, Width = 14 };
            this.edate = new DateTimePicker() { Left = 200, Top = 56, Width = 120, Format = DateTimePickerFormat.Short, Value = DateTime.Today };
            scrapPanel.Controls.AddRange(new Control[] { ckNewOrder, ckSync, l1, sdate, l2, edate });

            this.orderPanel = new Panel() { Left = 0, Top = 36, Width = 690, Height = 380 };
            this.rbOutShipping = new RadioButton() { Text = "출고지 등록 전송 (타사출고주문)", Left = 12, Top = 4, Width = 260, Checked = true };
            this.rbInvoice = new RadioButton() { Text = "송장 전송 (리더스 주문)", Left = 280, Top = 4, Width = 220 };
            this.rbOutShipping.CheckedChanged += (s, e) => { if (rbOutShipping.Checked && orderPanel.Visible && leadersMall != null) LoadOrders(); };
            this.rbInvoice.CheckedChanged += (s, e) => { if (rbInvoice.Checked && orderPanel.Visible && leadersMall != null) LoadOrders(); };
            this.grid = new DataGridView() { Left = 12, Top = 30, Width = 664, Height = 320, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            this.grid.CellValueChanged += (s, e) => UpdateCount();
            this.grid.CurrentCellDirtyStateChanged += (s, e) => { if (grid.IsCurrentCellDirty) grid.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            this.countLabel = new Label() { Left = 12, Top = 356, Width = 400 };
            orderPanel.Controls.AddRange(new Control[] { rbOutShipping, rbInvoice, grid, countLabel });

            this.startBT = new Button() { Text = "보내기", Left = 512, Top = 424, Width = 78 };
            this.closeBT = new Button() { Text = "닫기", Left = 596, Top = 424, Width = 78, DialogResult = DialogResult.Cancel };
            this.startBT.Click += startBT_Click;
            this.closeBT.Click += (s, e) => this.Close();

            this.ClientSize = new Size(690, 460);
            this.Controls.AddRange(new Control[] { mallLabel, scrapPanel, orderPanel, startBT, closeBT });
            this.CancelButton = closeBT;
            this.Font = new Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "리더스 주문연동";
        }
    }
}
