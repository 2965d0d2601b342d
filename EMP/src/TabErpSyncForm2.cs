using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonData;

namespace EMP
{
    /// <summary>
    /// ERP(스마트물류) 보내기 창: ERP 계정 하나를 골라 주문서(출고요청 = Order재전송WMS) / 판매(회수요청 = Order재전송ERP) 전송 작업을
    /// 등록한다 (AppWork.AddSendErpWorkFunc). 보낸 결과는 WorkBackGround.CompleteErpData 가 주문의 ERP 전송상태로 남긴다
    /// (주문서는 ERP 주문서, 스마트물류면 WMS 주문 / 판매는 ERP 판매).
    /// </summary>
    public class TabErpSyncForm2 : Form
    {
        private ComboBox mallCombo;
        private CheckBox ckset1;
        private CheckBox ckset2;
        private Label countLabel;
        private Button startBT;
        private Button closeBT;

        public TabErpSyncForm2(string site_code, string site_id)
        {
            InitializeComponent();
            try
            {
                var malls = AppData.User.erpMalls.Where(o => string.IsNullOrEmpty(site_code) || o.Code == site_code).ToList();
                foreach (var mall in malls)
                {
                    mallCombo.Items.Add(new MallItem(mall));
                }
                var sel = mallCombo.Items.Cast<MallItem>().FirstOrDefault(o => o.Mall.ID == site_id);
                if (sel != null) mallCombo.SelectedItem = sel;
                else if (mallCombo.Items.Count > 0) mallCombo.SelectedIndex = 0;
            }
            catch { }

            if (AppData.User.SmartWMS)
            {
                this.Text = "스마트물류 주문 보내기";
                ckset1.Text = "전송대기 주문 보내기";
                ckset2.Visible = false;
            }
            ckset1.Checked = true;
            this.Shown += (s, e) => ShowCounts();
        }

        private void ShowCounts()
        {
            try
            {
                using (var m = new CommonLib.BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
                {
                    int orders = AppData.User.SmartWMS
                        ? ErpProcess.GetWMSData(m).Tables[0].Rows.Count
                        : ErpProcess.GetErpData(m, new OrderState[] { OrderState.신규주문 }, "erpOrder", "", CommonLib.SQLSelectType.None페이징).Tables[0].Rows.Count;
                    int sales = AppData.User.SmartWMS ? 0
                        : ErpProcess.GetErpData(m, new OrderState[] { OrderState.취소, OrderState.교환요청 }, "erpSale", "", CommonLib.SQLSelectType.None페이징).Tables[0].Rows.Count;
                    countLabel.Text = AppData.User.SmartWMS
                        ? string.Format("보낼 주문 {0:N0}건", orders)
                        : string.Format("보낼 주문서 {0:N0}건 / 판매(회수) {1:N0}건", orders, sales);
                }
            }
            catch
            {
                countLabel.Text = "";
            }
        }

        private void startBT_Click(object sender, EventArgs e)
        {
            var item = mallCombo.SelectedItem as MallItem;
            if (item == null)
            {
                MessageBox.Show("ERP 계정을 선택하십시오.", "계정 선택");
                return;
            }
            if (!ckset1.Checked && !(ckset2.Visible && ckset2.Checked))
            {
                MessageBox.Show("보낼 항목을 선택하십시오.", "작업 선택");
                return;
            }
            try
            {
                AppWork.AddWorkExecuteLog("ERP", "ERP보내기");
                AppWork.AddSendErpWorkFunc(ckset1.Checked, ckset2.Visible && ckset2.Checked, item.Mall, AppWork.GetGroupCode("ERP보내기", true), false);
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            var l1 = new Label() { Text = "ERP 계정", Left = 12, Top = 16, Width = 70 };
            this.mallCombo = new ComboBox() { Left = 90, Top = 12, Width = 250, DropDownStyle = ComboBoxStyle.DropDownList };
            this.ckset1 = new CheckBox() { Text = "주문서 보내기 (출고요청)", Left = 12, Top = 46, Width = 320 };
            this.ckset2 = new CheckBox() { Text = "판매 보내기 (취소/교환 회수요청)", Left = 12, Top = 70, Width = 320 };
            this.countLabel = new Label() { Left = 12, Top = 98, Width = 330 };
            this.startBT = new Button() { Text = "작업 등록", Left = 180, Top = 124, Width = 78 };
            this.closeBT = new Button() { Text = "닫기", Left = 263, Top = 124, Width = 78, DialogResult = DialogResult.Cancel };
            this.startBT.Click += startBT_Click;
            this.closeBT.Click += (s, e) => this.Close();
            this.ClientSize = new Size(355, 160);
            this.Controls.AddRange(new Control[] { l1, mallCombo, ckset1, ckset2, countLabel, startBT, closeBT });
            this.CancelButton = closeBT;
            this.Font = new Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ERP 주문 보내기";
        }
    }
}
