/*
 * Shows a dialog that, once loaded, looks up the mall through ShowLeadersMall and shows how many
 * shop rows already carry its ID. The start button queues up to two jobs under one shared group
 * code, writes an execution log entry and closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonData;
using CommonLib;

namespace EMP.VelnoVel.Readers
{
    /// <summary>
    /// 리더스 상품연동 창 (상품관리 리본 "리더스 상품연동"). Queues, for the Leaders account (mall
    /// L001), a Prod상품수집_리더스 job (products of the Leaders catalogue; the new master codes are
    /// saved by WorkBackGround.CompleteLeadersScrapProd) and/or a 리더스코드 job
    /// (AppWork.AddSendLeadersWorkFunc: the Leaders codes of the saved products).
    /// </summary>
    public class TabReadersProdSyncForm : Form
    {
        private Label mallLabel;
        private Label countLabel;
        private CheckBox ckScrap;
        private CheckBox ckCode;
        private DateTimePicker sdate;
        private DateTimePicker edate;
        private Button startBT;
        private Button closeBT;
        private DMall leadersMall;

        public TabReadersProdSyncForm()
        {
            InitializeComponent();
            // The mall lookup waits until the form loads. The count is shown only when a mall is
            // found.
            this.Load += (s, e) =>
            {
                leadersMall = EMP.TOrder.Leaders.TabLeadersOrderForm.ShowLeadersMall(mallLabel, startBT);
                if (leadersMall != null) ShowCount();
            };
        }

        /// <summary>Number of products that already came from Leaders (customer = the Leaders id).</summary>
        private void ShowCount()
        {
            try
            {
                // Each call opens its own connection, and the using block releases it.
                using (var m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError))
                {
                    // This counts shop rows whose customer equals the mall ID; a null ID is sent
                    // as "". Any error leaves the label blank.
                    string n = DBQuery.Field(m, string.Format("SELECT COUNT(*) FROM {0} WHERE customer=@customer",
                        AppData.TB_Shop), "@customer", leadersMall.ID ?? "");
                    // An empty query result is shown as 0.
                    countLabel.Text = string.Format("리더스 연동 상품 {0}건", string.IsNullOrEmpty(n) ? "0" : n);
                }
            }
            catch
            {
                countLabel.Text = "";
            }
        }

        /// <summary>The Leaders product scrap job for the period (one "data" row with scrap_doit).</summary>
        public static DShopInfo BuildScrapProdJob(DMall mall, DateTime from, DateTime to, string groupCode)
        {
            return EMP.TOrder.Leaders.TabLeadersOrderForm.BuildScrapJob(mall, DAction.Prod상품수집_리더스, from, to, groupCode);
        }

        private void startBT_Click(object sender, EventArgs e)
        {
            // With no mall found, the button does nothing.
            if (leadersMall == null) return;
            if (!ckScrap.Checked && !ckCode.Checked)
            {
                MessageBox.Show("작업을 선택하십시오.", "작업 선택");
                return;
            }
            try
            {
                // Both jobs get the same group code, so they are grouped together.
                string group = AppWork.GetGroupCode("리더스상품연동", true);
                if (ckScrap.Checked)
                {
                    // The queued object is the value returned by AppUtils.Clone, not the instance
                    // built here.
                    AppWork.AddWork(new[] { AppUtils.Clone<DShopInfo>(BuildScrapProdJob(leadersMall, sdate.Value, edate.Value, group)) });
                }
                if (ckCode.Checked)
                {
                    AppWork.AddSendLeadersWorkFunc("리더스코드", leadersMall, group, false);
                }
                // The log is written and the form closed only after both enqueue calls return. Any
                // exception keeps the form open and shows its message.
                AppWork.AddWorkExecuteLog("상품", "리더스상품연동");
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Defaults are a period from one month ago to today, with the product fetch checked and
        /// code sync unchecked.
        /// </summary>
        private void InitializeComponent()
        {
            this.mallLabel = new Label() { Left = 12, Top = 12, Width = 400, Height = 32 };
            this.ckScrap = new CheckBox() { Text = "리더스 상품 가져오기 (신규 상품 등록)", Left = 12, Top = 48, Width = 380, Checked = true };
            var l1 = new Label() { Text = "기간", Left = 30, Top = 78, Width = 36 };
            this.sdate = new DateTimePicker() { Left = 70, Top = 74, Width = 120, Format = DateTimePickerFormat.Short, Value = DateTime.Today.AddMonths(-1) };
            var l2 = new Label() { Text = "~", Left = 196, Top = 78, Width = 14 };
            this.edate = new DateTimePicker() { Left = 214, Top = 74, Width = 120, Format = DateTimePickerFormat.Short, Value = DateTime.Today };
            this.ckCode = new CheckBox() { Text = "리더스 코드 동기화", Left = 12, Top = 106, Width = 380 };
            this.countLabel = new Label() { Left = 12, Top = 134, Width = 400 };
            this.startBT = new Button() { Text = "작업 등록", Left = 250, Top = 160, Width = 78 };
            this.closeBT = new Button() { Text = "닫기", Left = 334, Top = 160, Width = 78, DialogResult = DialogResult.Cancel };
            this.startBT.Click += startBT_Click;
            this.closeBT.Click += (s, e) => this.Close();
            this.ClientSize = new Size(425, 196);
            this.Controls.AddRange(new Control[] { mallLabel, ckScrap, l1, sdate, l2, edate, ckCode, countLabel, startBT, closeBT });
            this.CancelButton = closeBT;
            this.Font = new Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "리더스 상품연동";
        }
    }
}
