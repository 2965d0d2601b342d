/*
 * Shows the work-server and DB connection settings from the INI store in the form's controls, lets
 * the user edit them, and writes them back after checking the required fields. Radio buttons pick
 * a mode for each connection, and SetEnabled enables only the inputs of the chosen mode. When the
 * user closes the window, it hides to the tray instead of closing. Only the tray's exit item sets
 * ClosingState, so only that Close really ends the form.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EMPDBConfig
{
    /// <summary>
    /// 서버 관리자: EMP 가 EMPLicense.INI 에서 읽는 작업서버 / DB 연결 설정을 보여주고 저장합니다.
    /// (AppData.GetDeafultWSInfo: WS_CONNECT_MODE 0=내PC, 1=WS_SELECTED_SERVER_*, 그 외=WS_ADDRESS/WS_PORT,
    ///  AppData.ConnectDB: DB_CONNECT_MODE 0=서버주소, 1=PIN번호(DB_PINCODE))
    /// </summary>
    public partial class ConfigForm : Form
    {
        private string[] args;

        private bool ClosingState;

        public ConfigForm(string[] args)
        {
            InitializeComponent();
            this.args = args;
            this.Icon = this.notifyIcon1.Icon = SystemIcons.Application;
            Text = string.Format("{1} 서버 관리자 - {0}", Assembly.GetExecutingAssembly().GetName().Version.ToString(), Program.emp.ss);
            // NotifyIcon.Text rejects text longer than 63 characters, so the title is cut to fit.
            this.notifyIcon1.Text = Text.Length > 63 ? Text.Substring(0, 63) : Text;
            LoadConfig();
        }

        public void LoadConfig()
        {
            // ReadIni returns an int for dword values and text otherwise, and Convert.ToInt32
            // accepts both; text that is not a number throws.
            int wsMode = Convert.ToInt32(EMPLicense.INI.ReadIni("WS_CONNECT_MODE", "0"));
            WSMode0.Checked = wsMode == 0;
            WSMode1.Checked = wsMode == 1;
            // Any value other than 0 or 1 selects the address mode. For example, a stored 5 checks
            // WSMode2, and SaveConfig then writes it back as 2.
            WSMode2.Checked = wsMode != 0 && wsMode != 1;
            // The cast expects text; SaveConfig always stores these addresses as strings.
            WSSelectedIP.Text = (string)EMPLicense.INI.ReadIni("WS_SELECTED_SERVER_IP", "");
            WSSelectedPort.Value = Convert.ToInt32(EMPLicense.INI.ReadIni("WS_SELECTED_SERVER_PORT", Program.emp.DefWSPort));
            WSAddress.Text = (string)EMPLicense.INI.ReadIni("WS_ADDRESS", "");
            WSPort.Value = Convert.ToInt32(EMPLicense.INI.ReadIni("WS_PORT", Program.emp.DefWSPort));
            MaxWSRunningCount.Value = Convert.ToInt32(EMPLicense.INI.ReadIni("MaxWSRunningCount", 1));
            WSLocalLabel.Text = string.Format("127.0.0.1:{0}", Program.emp.DefWSPort);

            // The DB default is 1 (PIN), and every nonzero value selects PIN mode.
            int dbMode = Convert.ToInt32(EMPLicense.INI.ReadIni("DB_CONNECT_MODE", "1"));
            DBMode0.Checked = dbMode == 0;
            DBMode1.Checked = dbMode != 0;
            DBPinCode.Text = (string)EMPLicense.INI.ReadIni("DB_PINCODE", "");
            DBHostLabel.Text = string.Format("{0}:{1}", Program.emp.DefOrderDBHost, Program.emp.DefOrderDBPort);
            // Called directly, since the handler ignores its arguments, so the enabled inputs
            // match the modes just loaded.
            SetEnabled(null, null);
        }

        public bool SaveConfig()
        {
            // Only the fields of the selected mode are required; empty fields of other modes pass.
            if ((WSMode1.Checked && WSSelectedIP.Text.Trim() == "") || (WSMode2.Checked && WSAddress.Text.Trim() == ""))
            {
                MessageBox.Show("작업서버 주소를 입력하여 주십시오.", "설정 저장");
                return false;
            }
            if (DBMode1.Checked && DBPinCode.Text.Trim() == "")
            {
                MessageBox.Show("DB서버 PIN번호를 입력하여 주십시오.", "설정 저장");
                return false;
            }

            // Stored as an int so it reads back as a dword number.
            EMPLicense.INI.WriteIni("WS_CONNECT_MODE", WSMode0.Checked ? 0 : (WSMode1.Checked ? 1 : 2));
            // Every field is written whatever the mode, so inputs of unselected modes are kept for
            // later.
            EMPLicense.INI.WriteIni("WS_SELECTED_SERVER_IP", WSSelectedIP.Text.Trim());
            EMPLicense.INI.WriteIni("WS_SELECTED_SERVER_PORT", (int)WSSelectedPort.Value);
            EMPLicense.INI.WriteIni("WS_ADDRESS", WSAddress.Text.Trim());
            EMPLicense.INI.WriteIni("WS_PORT", (int)WSPort.Value);
            EMPLicense.INI.WriteIni("MaxWSRunningCount", (int)MaxWSRunningCount.Value);
            EMPLicense.INI.WriteIni("DB_CONNECT_MODE", DBMode0.Checked ? 0 : 1);
            EMPLicense.INI.WriteIni("DB_PINCODE", DBPinCode.Text.Trim());
            // Each WriteIni call reloads and rewrites the file on its own, so a failure partway
            // leaves the earlier keys already saved.
            return true;
        }

        private void SetEnabled(object sender, EventArgs e)
        {
            WSSelectedIP.Enabled = WSSelectedPort.Enabled = WSMode1.Checked;
            WSAddress.Enabled = WSPort.Enabled = WSMode2.Checked;
            DBPinCode.Enabled = DBMode1.Checked;
        }

        private void SaveBT_Click(object sender, EventArgs e)
        {
            if (SaveConfig())
            {
                MessageBox.Show("설정이 저장되었습니다.\n\nEMP 를 다시 시작하면 적용됩니다.", "저장완료");
            }
        }

        private void CloseBT_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void ConfigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 창을 닫으면 트레이로 숨기고, 트레이 메뉴의 끝내기로만 종료합니다.
            if (!this.ClosingState && e.CloseReason == CloseReason.UserClosing)
            {
                // Cancelling keeps the form and its tray icon alive while hidden.
                e.Cancel = true;
                base.Hide();
            }
            else
            {
                // Removes the tray icon before the form goes away, so it does not stay in the
                // tray.
                this.notifyIcon1.Visible = false;
            }
        }

        private void 열기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            base.Show();
            base.Activate();
        }

        private void 끝내기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The flag must be set before Close so FormClosing lets the close through.
            this.ClosingState = true;
            base.Close();
        }

        [DllImport("wininet.dll")]
        private static extern bool InternetGetConnectedState(out int Description, int ReservedValue);

        public static bool IsConnectedToInternet()
        {
            // Any exception from the native call, such as a missing library, ends in false.
            try
            {
                int description;
                return InternetGetConnectedState(out description, 0);
            }
            catch
            {
            }
            return false;
        }
    }
}
