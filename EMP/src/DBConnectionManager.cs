/*
 * Dialog that chooses how the PC reaches its order database: a typed host and port, or a PIN that
 * AppData.AmpWeb turns into a host and port. On load it fills the fields from the INI mode and PIN
 * and from the current AppData.User address, and it shows whether a connection is live. Clicking
 * connect resolves the address and probes it with TestConnect. Only on success does it write the
 * mode (and the PIN in PIN mode) to the INI, reconnect through AppData.ConnectDB and close with
 * OK. ResolvePin and TestConnect are static and need no form instance.
 */
using CommonData;
using CommonLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 개인PC DB 연결관리 (Program.DBConnMNG): 서버주소(DB_CONNECT_MODE 0: 로그인 때 AMP 가 준 주소, 이번 접속에 한해 고칠 수 있다) 또는 PIN 번호(1: DB_PINCODE, AMP 가 주소를 알려준다).
    /// 연결을 누르면 접속을 확인하고 EMPDBConfig 의 ConfigForm 처럼 DB_CONNECT_MODE, DB_PINCODE 만 INI 에 저장한 뒤 AppData.ConnectDB 로 다시 연결한다.
    /// </summary>
    public class DBConnectionManager : Form
    {
        private RadioButton rdDirect;
        private RadioButton rdPin;
        private TextBox hostBox;
        private NumericUpDown portBox;
        private TextBox pinBox;
        private Label stateLabel;

        public DBConnectionManager()
        {
            InitializeComponent();
        }

        private void DBConnectionManager_Load(object sender, EventArgs e)
        {
            // A missing DB_CONNECT_MODE reads as "1", so the PIN option is the default, and any
            // nonzero value also selects PIN.
            int mode = Convert.ToInt32(EMPLicense.INI.ReadIni("DB_CONNECT_MODE", "1"));
            rdDirect.Checked = mode == 0;
            rdPin.Checked = mode != 0;
            hostBox.Text = AppData.User.DBServerIP;
            // A port of 0 or less falls back to 3306, and the result is clamped to 1..65535
            // because a Value outside the NumericUpDown's Minimum/Maximum throws; e.g. 70000
            // becomes 65535.
            portBox.Value = Math.Max(1, Math.Min(65535, AppData.User.DBServerPort > 0 ? AppData.User.DBServerPort : 3306));
            pinBox.Text = Convert.ToString(EMPLicense.INI.ReadIni("DB_PINCODE", ""));
            stateLabel.Text = AppData.CheckDBConnected() ? "연결됨: " + AppData.User.DBServerLabel : "DB에 연결되어 있지 않습니다.";
        }

        /// <summary>
        /// PIN 번호로 AMP 에서 DB 주소를 받는다 (JSON: host, port)
        /// </summary>
        public static void ResolvePin(string pin, out string host, out int port)
        {
            string res = AppData.AmpWeb.GetServerInfoByPinCode(AppData.User.AMPKey, pin);
            Dictionary<string, string> d = AppUtils.JsonDecode(res);
            // A null decode result, a missing host key or an empty host all throw, and
            // connectButton_Click shows the message.
            if (d == null || !d.ContainsKey("host") || string.IsNullOrEmpty(d["host"]))
            {
                throw new Exception("PIN 번호에 해당하는 DB서버가 없습니다.");
            }
            host = d["host"];
            // The port is 3306 when the reply has no port key.
            port = d.ContainsKey("port") ? AppUtils.getInt(d["port"]) : 3306;
        }

        /// <summary>
        /// 그 주소로 주문DB에 접속되는지
        /// </summary>
        public static bool TestConnect(string host, int port)
        {
            string conn = string.Format(AppData.MysqlConStringBase, "mysql", host, port, AppData.User.DB_ID, AppData.User.DB_PW);
            // The probe connection is disposed right after the check, so it does not replace the
            // connection AppData is using.
            using (BeatMysql m = new BeatMysql(conn, null))
            {
                return m.CheckConnected();
            }
        }

        private void connectButton_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                string host;
                int port;
                if (rdPin.Checked)
                {
                    ResolvePin(pinBox.Text.Trim(), out host, out port);
                }
                else
                {
                    host = hostBox.Text.Trim();
                    port = (int)portBox.Value;
                }
                // Nothing is written to the INI before this check passes, so a failed probe leaves
                // the saved settings unchanged.
                if (!TestConnect(host, port))
                {
                    MessageBox.Show(this, string.Format("DB서버({0}:{1})에 연결할 수 없습니다.", host, port), Text);
                    return;
                }
                EMPLicense.INI.WriteIni("DB_CONNECT_MODE", rdPin.Checked ? 1 : 0);
                // In direct mode the old PIN stays in the INI, and the typed host and port are not
                // written here.
                if (rdPin.Checked) EMPLicense.INI.WriteIni("DB_PINCODE", pinBox.Text.Trim());
                AppData.ConnectDB(host, port);
                if (Program.mf != null) Program.mf.SetServerStatus();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Failures from ResolvePin, the probe or the reconnect end up here, and the dialog
                // stays open for another try.
                MessageBox.Show(this, ex.Message, Text);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void InitializeComponent()
        {
            this.rdDirect = new RadioButton { Text = "DB서버 주소 직접 입력", AutoSize = true, Location = new Point(16, 14) };
            Label l1 = new Label { Text = "주소", AutoSize = true, Location = new Point(34, 42) };
            this.hostBox = new TextBox { Location = new Point(80, 38), Width = 150 };
            Label l2 = new Label { Text = "포트", AutoSize = true, Location = new Point(240, 42) };
            this.portBox = new NumericUpDown { Location = new Point(276, 38), Width = 80, Minimum = 1, Maximum = 65535, Value = 3306 };
            this.rdPin = new RadioButton { Text = "PIN 번호로 연결", AutoSize = true, Location = new Point(16, 72) };
            Label l3 = new Label { Text = "PIN", AutoSize = true, Location = new Point(34, 100) };
            this.pinBox = new TextBox { Location = new Point(80, 96), Width = 150 };
            this.stateLabel = new Label { Location = new Point(16, 130), Size = new Size(340, 20) };
            Button connect = new Button { Text = "연결", Location = new Point(192, 156), Size = new Size(80, 26) };
            Button close = new Button { Text = "닫기", Location = new Point(276, 156), Size = new Size(80, 26), DialogResult = DialogResult.Cancel };
            connect.Click += new EventHandler(this.connectButton_Click);
            this.Controls.AddRange(new Control[] { this.rdDirect, l1, this.hostBox, l2, this.portBox, this.rdPin, l3, this.pinBox, this.stateLabel, connect, close });
            this.AcceptButton = connect;
            this.CancelButton = close;
            this.ClientSize = new Size(372, 194);
            this.Font = new Font("돋움", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "DB 연결관리";
            this.Name = "DBConnectionManager";
            this.Load += new EventHandler(this.DBConnectionManager_Load);
        }
    }
}
