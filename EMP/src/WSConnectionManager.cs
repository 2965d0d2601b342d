/*
 * A dialog for picking the work server: local PC, another PC, or a typed address. On load it shows
 * the saved mode, address and concurrency from the INI file. Connecting first probes the TCP port,
 * starting the local server if needed. It then saves the settings and reconnects through
 * AppData.CloseWS and ConnectWS. The dialog returns OK only when that whole path succeeds.
 */
using System;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 작업서버 연결관리: 내PC 작업서버(WS_CONNECT_MODE 0) / 다른 PC 작업서버(1: WS_SELECTED_SERVER_IP/PORT) / 직접 입력(2: WS_ADDRESS/WS_PORT).
    /// 연결을 누르면 INI 에 저장하고 AppData.ConnectWS 로 다시 연결한다.
    /// </summary>
    public class WSConnectionManager : Form
    {
        private RadioButton rdLocal;
        private RadioButton rdOther;
        private RadioButton rdDirect;
        private TextBox hostBox;
        private NumericUpDown portBox;
        private NumericUpDown maxRunning;
        private Label stateLabel;
        private Button connectButton;

        public WSConnectionManager()
        {
            InitializeComponent();
        }

        private void WSConnectionManager_Load(object sender, EventArgs e)
        {
            // The mode defaults to 0, and a non-numeric INI value makes Convert.ToInt32 throw. A
            // value outside 0 to 2 leaves all three radios unchecked.
            int mode = Convert.ToInt32(EMPLicense.INI.ReadIni("WS_CONNECT_MODE", "0"));
            rdLocal.Checked = mode == 0;
            rdOther.Checked = mode == 1;
            rdDirect.Checked = mode == 2;
            string ip = "127.0.0.1";
            int port = Program.a.DefWSPort;
            // The address starts as the local address and DefWSPort, and GetDeafultWSInfo may
            // replace both.
            AppData.GetDeafultWSInfo(ref ip, ref port);
            hostBox.Text = ip;
            // The port is clamped into the box range 1 to 65535, so 70000 shows as 65535.
            portBox.Value = Math.Max(portBox.Minimum, Math.Min(portBox.Maximum, port));
            // The designer's maximum of 5 is replaced by the user's MaxWSRunningCount, with a
            // floor of 1. The saved value is clamped into that range, so a saved 4 with a user
            // limit of 2 shows 2.
            maxRunning.Maximum = Math.Max(1, AppData.User.MaxWSRunningCount);
            maxRunning.Value = Math.Max(1, Math.Min(maxRunning.Maximum, Convert.ToInt32(EMPLicense.INI.ReadIni("MaxWSRunningCount", 1))));
            ShowState();
            UpdateInputs();
        }

        private void ShowState()
        {
            stateLabel.Text = AppData.CheckWSConnected() ? "연결됨: " + AppData.User.WorkServerLabel : "작업서버에 연결되어 있지 않습니다.";
            stateLabel.ForeColor = AppData.CheckWSConnected() ? Color.Blue : Color.Red;
        }

        private void UpdateInputs()
        {
            hostBox.Enabled = !rdLocal.Checked;
            portBox.Enabled = !rdLocal.Checked;
            if (rdLocal.Checked)
            {
                hostBox.Text = "127.0.0.1";
                portBox.Value = Math.Max(portBox.Minimum, Math.Min(portBox.Maximum, Program.a.DefWSPort));
            }
        }

        /// <summary>
        /// 작업서버 포트가 열려 있는지 (3초)
        /// </summary>
        public static bool TestPort(string host, int port)
        {
            try
            {
                using (TcpClient c = new TcpClient())
                {
                    // Wait returns false after 3000 ms, giving false. Errors such as an unknown
                    // host or a refused connection land in the catch, which also returns false.
                    return c.ConnectAsync(host, port).Wait(3000) && c.Connected;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 고른 방식과 주소를 INI 에 쓴다 (AppData.GetDeafultWSInfo 가 읽는 키)
        /// </summary>
        public static void SaveSetting(int mode, string host, int port, int maxRunning)
        {
            // Mode 0 writes only the mode and the concurrency. The address keys of the other modes
            // keep their old values.
            EMPLicense.INI.WriteIni("WS_CONNECT_MODE", mode.ToString());
            if (mode == 1)
            {
                EMPLicense.INI.WriteIni("WS_SELECTED_SERVER_IP", host);
                EMPLicense.INI.WriteIni("WS_SELECTED_SERVER_PORT", port);
            }
            else if (mode == 2)
            {
                EMPLicense.INI.WriteIni("WS_ADDRESS", host);
                EMPLicense.INI.WriteIni("WS_PORT", port);
            }
            EMPLicense.INI.WriteIni("MaxWSRunningCount", maxRunning);
        }

        private void connectButton_Click(object sender, EventArgs e)
        {
            // Any state that is neither local nor other PC counts as direct input (2).
            int mode = rdLocal.Checked ? 0 : rdOther.Checked ? 1 : 2;
            string host = hostBox.Text.Trim();
            int port = (int)portBox.Value;
            if (string.IsNullOrEmpty(host))
            {
                MessageBox.Show(this, "작업서버 주소를 입력하여 주십시오.", Text);
                return;
            }
            Cursor = Cursors.WaitCursor;
            try
            {
                // In local mode a failed probe launches the local server through CheckEMPServer,
                // and the check below probes again, so the port may be probed twice. Other modes
                // are probed only once.
                if (mode == 0 && !TestPort(host, port))
                {
                    // 내PC 작업서버가 꺼져 있으면 띄운다
                    Program.CheckEMPServer();
                }
                if (!TestPort(host, port))
                {
                    MessageBox.Show(this, string.Format("작업서버({0}:{1})에 연결할 수 없습니다.\n\n작업서버가 실행중인지 확인하여 주십시오.", host, port), Text);
                    return;
                }
                // Settings are saved only after a successful probe. The old connection is then
                // closed before the new one opens.
                SaveSetting(mode, host, port, (int)maxRunning.Value);
                AppData.CloseWS();
                AppData.ConnectWS(host, port, true);
                ShowState();
                // A failure in saving or connecting goes to the catch, which shows the message,
                // refreshes the state label and keeps the dialog open.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text);
                ShowState();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Every radio change re-runs UpdateInputs. Enter presses connect, and Esc closes the
        /// dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.rdLocal = new RadioButton { Text = "내 PC의 작업서버 사용", AutoSize = true, Location = new Point(16, 14) };
            this.rdOther = new RadioButton { Text = "다른 PC의 작업서버 사용", AutoSize = true, Location = new Point(16, 38) };
            this.rdDirect = new RadioButton { Text = "작업서버 주소 직접 입력", AutoSize = true, Location = new Point(16, 62) };
            foreach (var r in new[] { this.rdLocal, this.rdOther, this.rdDirect }) r.CheckedChanged += (s, e) => UpdateInputs();
            Label l1 = new Label { Text = "주소", AutoSize = true, Location = new Point(16, 96) };
            this.hostBox = new TextBox { Location = new Point(70, 92), Width = 160 };
            Label l2 = new Label { Text = "포트", AutoSize = true, Location = new Point(240, 96) };
            this.portBox = new NumericUpDown { Location = new Point(276, 92), Width = 80, Minimum = 1, Maximum = 65535 };
            Label l3 = new Label { Text = "동시 작업수", AutoSize = true, Location = new Point(16, 128) };
            this.maxRunning = new NumericUpDown { Location = new Point(100, 124), Width = 60, Minimum = 1, Maximum = 5 };
            this.stateLabel = new Label { Location = new Point(16, 158), Size = new Size(340, 20) };
            this.connectButton = new Button { Text = "연결", Location = new Point(192, 186), Size = new Size(80, 26) };
            Button close = new Button { Text = "닫기", Location = new Point(276, 186), Size = new Size(80, 26), DialogResult = DialogResult.Cancel };
            this.connectButton.Click += new EventHandler(this.connectButton_Click);
            this.Controls.AddRange(new Control[] { this.rdLocal, this.rdOther, this.rdDirect, l1, this.hostBox, l2, this.portBox, l3, this.maxRunning, this.stateLabel, this.connectButton, close });
            this.AcceptButton = this.connectButton;
            this.CancelButton = close;
            this.ClientSize = new Size(372, 224);
            this.Font = new Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "작업서버 연결관리";
            this.Name = "WSConnectionManager";
            this.Load += new EventHandler(this.WSConnectionManager_Load);
        }
    }
}
