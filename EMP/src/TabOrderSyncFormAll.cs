/*
 * A dialog around a TabOrderSyncFormGrid that lists shop accounts. On start it takes the distinct
 * accounts from syncGrid.doSites, registers get, send or settlement jobs through AppWork under
 * their own group codes, then closes. The payBack setter passes the flag to the grid and reruns
 * ApplyMode, which hides the send group and the extra get options. Manual mode disables job
 * registration and reloads the grid. TabOrderSyncForm2 overrides ApplyMode to hide the get group
 * and clears the get boxes, so only send jobs are registered.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 주문 가져오기/보내기 창 (정산내역 가져오기도 같은 창, payBack).
    /// 쇼핑몰 계정 목록(TabOrderSyncFormGrid)에서 고른 계정마다, 고른 작업을 작업서버에 등록한다:
    /// 가져오기 = AppWork.AddScrapOrderWorkFunc (신규 주문 / 주문 확인 / 상태 동기화),
    /// 보내기 = AppWork.AddSendOrderWorkFunc (송장 전송 / 교환 정보 반영), 정산 = AppWork.AddScrapPayBackWorkFunc.
    /// "수동 입력" 을 고르면 계정별 복사입력/파일입력 단추를 쓸 수 있다.
    /// </summary>
    public class TabOrderSyncFormAll : Form
    {
        protected TabOrderSyncFormGrid syncGrid;
        protected RadioButton autoMode;
        protected RadioButton manualMode;
        protected GroupBox getGroup;
        protected CheckBox ckget1;
        protected CheckBox ckget2;
        protected CheckBox ckget3;
        protected GroupBox setGroup;
        protected CheckBox ckset1;
        protected CheckBox ckset2;
        protected CheckBox saveSites;
        protected Button startBT;
        protected Button closeBT;
        protected Label infoLabel;

        private bool _payBack = false;
        /// <summary>
        /// 주문 대신 정산내역을 가져온다 (정산 목록에서 연 경우)
        /// </summary>
        public bool payBack
        {
            get { return _payBack; }
            set
            {
                // The grid gets the same flag, and the labels and visibility are reapplied
                // straight away.
                _payBack = value;
                syncGrid.payBack = value;
                ApplyMode();
            }
        }

        private readonly string siteCode;
        private readonly string siteId;

        public TabOrderSyncFormAll(string site_code, string site_id)
        {
            // 넘어온 계정(코드만 오면 그 쇼핑몰의 모든 계정)을 처음에 골라 둔다
            siteCode = site_code ?? "";
            siteId = site_id ?? "";
            InitializeComponent();
            syncGrid.parent = this;
            // Without a ConfigRow, new-order import defaults to on. The other two boxes are read
            // inside a try, so they stay unchecked in that case.
            ckget1.Checked = AppData.ConfigRow == null || AppData.ConfigRow.useQOrder1;
            try
            {
                ckget2.Checked = AppData.ConfigRow.useQOrder2;
                ckget3.Checked = AppData.ConfigRow.useQOrder3;
            }
            catch { }
            ApplyMode();
            this.Shown += (s, e) => syncGrid.LoadData();
        }

        /// <summary>
        /// Also called from the base constructor, where an override runs before the derived
        /// constructor body.
        /// </summary>
        protected virtual void ApplyMode()
        {
            this.Text = payBack ? "정산내역 가져오기" : "주문 가져오기 / 보내기";
            getGroup.Text = payBack ? "정산내역 가져오기" : "주문 가져오기";
            ckget1.Text = payBack ? "정산내역 가져오기" : "신규 주문 가져오기";
            // Settlement mode forces the first box on; switching payBack off again does not clear
            // it.
            ckget1.Checked = ckget1.Checked || payBack;
            ckget2.Visible = ckget3.Visible = !payBack;
            setGroup.Visible = !payBack;
        }

        private void mode_CheckedChanged(object sender, EventArgs e)
        {
            // Both radios raise this event; the one being unchecked returns here, so the work runs
            // once per switch.
            if (!((RadioButton)sender).Checked) return;
            // 수동 입력이면 계정 선택 없이 계정별 복사입력/파일입력 단추를 쓴다
            syncGrid.sitesel2 = manualMode.Checked;
            getGroup.Enabled = setGroup.Enabled = startBT.Enabled = autoMode.Checked;
            syncGrid.LoadData();
        }

        private void startBT_Click(object sender, EventArgs e)
        {
            try
            {
                // Distinct drops accounts the grid lists more than once.
                var sites = syncGrid.doSites.Distinct().ToList();
                if (sites.Count == 0)
                {
                    MessageBox.Show("작업할 쇼핑몰 계정을 선택하십시오.", "계정 선택");
                    return;
                }
                // The account selection is stored before any check below, even when no job ends up
                // registered.
                syncGrid.SetSiteList(saveSites.Checked);

                if (payBack)
                {
                    AppWork.AddWorkExecuteLog("정산", "정산수집");
                    AppWork.AddScrapPayBackWorkFunc(sites, AppWork.GetGroupCode("정산수집", true), false);
                }
                else
                {
                    bool get = ckget1.Checked || ckget2.Checked || ckget3.Checked;
                    // Send options count only while their group is visible, so they are ignored in
                    // settlement mode.
                    bool set = setGroup.Visible && (ckset1.Checked || ckset2.Checked);
                    if (!get && !set)
                    {
                        MessageBox.Show("등록할 작업을 선택하십시오.", "작업 선택");
                        return;
                    }
                    if (get)
                    {
                        // If the order-count check fails, the method returns before any send job
                        // is registered and the form stays open.
                        if (!AppData.CanOrderWorkCount(Program.mf.m, true)) return;
                        AppWork.AddWorkExecuteLog("주문", "주문수집");
                        AppWork.AddScrapOrderWorkFunc(true, ckget1.Checked, ckget2.Checked, ckget3.Checked, sites, AppWork.GetGroupCode("주문수집", true), false);
                    }
                    if (set)
                    {
                        AppWork.AddWorkExecuteLog("주문", "주문보내기");
                        AppWork.AddSendOrderWorkFunc(true, ckset1.Checked, ckset2.Checked, false, sites, AppWork.GetGroupCode("주문보내기", true), false);
                    }
                }
                // The form closes only after registration succeeds; an exception keeps it open
                // with a message.
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.syncGrid = new TabOrderSyncFormGrid(siteCode, siteId);
            this.autoMode = new RadioButton() { Text = "자동 수집", Left = 12, Top = 10, Width = 100, Checked = true };
            this.manualMode = new RadioButton() { Text = "수동 입력 (복사/파일)", Left = 120, Top = 10, Width = 180 };
            this.autoMode.CheckedChanged += mode_CheckedChanged;
            this.manualMode.CheckedChanged += mode_CheckedChanged;
            this.syncGrid.Left = 12; this.syncGrid.Top = 36; this.syncGrid.Width = 631; this.syncGrid.Height = 280;
            this.syncGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            this.getGroup = new GroupBox() { Text = "주문 가져오기", Left = 12, Top = 322, Width = 310, Height = 96, Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            this.ckget1 = new CheckBox() { Text = "신규 주문 가져오기", Left = 12, Top = 20, Width = 280 };
            this.ckget2 = new CheckBox() { Text = "주문 확인 자동처리", Left = 12, Top = 44, Width = 280 };
            this.ckget3 = new CheckBox() { Text = "주문 현재 상태 동기화 하기", Left = 12, Top = 68, Width = 280 };
            this.getGroup.Controls.AddRange(new Control[] { ckget1, ckget2, ckget3 });

            this.setGroup = new GroupBox() { Text = "주문 보내기", Left = 333, Top = 322, Width = 310, Height = 96, Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            this.ckset1 = new CheckBox() { Text = "송장 정보 보내기 (발송처리)", Left = 12, Top = 20, Width = 280 };
            this.ckset2 = new CheckBox() { Text = "교환 정보 반영하기", Left = 12, Top = 44, Width = 280 };
            this.setGroup.Controls.AddRange(new Control[] { ckset1, ckset2 });

            this.saveSites = new CheckBox() { Text = "선택한 계정 기억하기", Left = 12, Top = 428, Width = 200, Checked = true, Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            this.infoLabel = new Label() { Text = "작업은 [작업관리] 탭에서 진행 상황을 볼 수 있습니다.", Left = 12, Top = 452, Width = 420, Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            this.startBT = new Button() { Text = "작업 등록", Left = 482, Top = 428, Width = 78, Height = 30, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            this.closeBT = new Button() { Text = "닫기", Left = 565, Top = 428, Width = 78, Height = 30, DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            this.startBT.Click += startBT_Click;
            this.closeBT.Click += (s, e) => this.Close();

            this.ClientSize = new Size(655, 478);
            this.Controls.AddRange(new Control[] { autoMode, manualMode, syncGrid, getGroup, setGroup, saveSites, infoLabel, startBT, closeBT });
            this.CancelButton = closeBT;
            this.Font = new Font("돋움", 9F);
            this.ShowInTaskbar = false;
            this.Text = "주문 가져오기 / 보내기";
        }
    }

    /// <summary>
    /// 주문 보내기 창 (송장 전송 / 교환 정보 반영만)
    /// </summary>
    public class TabOrderSyncForm2 : TabOrderSyncFormAll
    {
        public TabOrderSyncForm2(string site_code, string site_id) : base(site_code, site_id)
        {
            // Runs after the base constructor has loaded the config defaults, so those get choices
            // are cleared here and invoice sending is turned on.
            ckget1.Checked = ckget2.Checked = ckget3.Checked = false;
            ckset1.Checked = true;
            ApplyMode();
        }

        protected override void ApplyMode()
        {
            base.ApplyMode();
            this.Text = "주문 보내기";
            getGroup.Visible = false;
            // The send group moves into the space left by the hidden get group.
            setGroup.Left = getGroup.Left;
        }
    }
}
