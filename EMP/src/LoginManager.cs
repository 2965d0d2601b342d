/*
 * Runs the login dialog: when it is first shown, it runs the update check and, if AppData.EncLogin
 * holds a saved login, fills the boxes and logs in automatically. A login requests a key from
 * AppData.AmpWeb.GetAuthKey2014, stores the key and password on AppData.User, loads the user's
 * program data, saves the encrypted ID triple and connects to the database server, in that order.
 * The form closes with OK only when every step succeeds. Any exception clears AMPLogined and
 * leaves the dialog open for another try.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 로그인 창: 업데이트 확인 후 AMP 인증(GetAuthKey2014)으로 로그인하고, 사용자/프로그램 정보를 읽고 DB에 연결한다.
    /// 성공하면 DialogResult.OK 로 닫힌다.
    /// </summary>
    public partial class LoginManager : Form
    {
        /// <summary>
        /// 업데이트 진행중 (AppData.UpdateCheckAndDo 가 세운다)
        /// </summary>
        public bool update = false;

        public LoginManager()
        {
            InitializeComponent();
            this.Text = string.Format("{0} 로그인", Program.a.ss);
            this.TitleLabel.Text = string.Format("{0} {1}", Program.a.sp, AppData.Version);
        }

        private void LoginManager_Shown(object sender, EventArgs e)
        {
            // Lets pending paint messages run so the form is drawn before the update check blocks
            // the UI thread.
            Application.DoEvents();
            // 새 버전이 있으면 업데이트 후 종료된다
            AppData.UpdateCheckAndDo("", this, true);

            // 업데이트 후 재실행(/LK=)이면 저장된 계정으로 바로 로그인
            if (!string.IsNullOrEmpty(AppData.EncLogin))
            {
                // EncLogin decrypts to "member\tuser\tpassword"; fewer than three fields throws,
                // the empty catch swallows it, and any boxes already filled keep their values for
                // manual entry.
                try
                {
                    string[] login = new DALROZA.DALROZA().DecryptString(AppData.EncLogin).Split('\t');
                    this.MemberIDBox.Text = login[0];
                    this.UserIDBox.Text = login[1];
                    this.PasswordBox.Text = login[2];
                    // The handler never reads its arguments, so passing nulls is enough to run the
                    // same path as a click.
                    LoginBT_Click(null, null);
                }
                catch { }
            }
        }

        private void LoginBT_Click(object sender, EventArgs e)
        {
            string member = this.MemberIDBox.Text.Trim();
            string user = this.UserIDBox.Text.Trim();
            // The password is not trimmed, so leading or trailing spaces count as part of it; the
            // two IDs are trimmed.
            string pw = this.PasswordBox.Text;

            if (member == "" || user == "" || pw == "")
            {
                MessageBox.Show("가입자 아이디, 사용자 아이디, 비밀번호를 모두 입력하여 주십시오.", this.Text);
                return;
            }

            // Disabled so the DoEvents calls below cannot deliver a second click that re-enters
            // this handler mid-login.
            this.LoginBT.Enabled = false;
            this.StatusLabel.Text = "로그인 중입니다...";
            AppData.SetCursorBusy(true);
            try
            {
                // A null or empty key is treated as wrong credentials and thrown to the catch
                // block below.
                string key = AppData.AmpWeb.GetAuthKey2014(member, user, pw, AppData.User.GUID, AppData.User.ProgramName);
                if (string.IsNullOrEmpty(key))
                {
                    throw new Exception("아이디 또는 비밀번호가 올바르지 않습니다.");
                }
                AppData.User.AMPKey = key;
                AppData.User.UserPW = pw;

                this.StatusLabel.Text = "사용자 정보를 불러오는 중입니다...";
                Application.DoEvents();
                // Runs only after a non-empty key is stored; AMPLogined is set afterwards, so a
                // failure here leaves it false.
                AppData.LoginProgramAppDataUser();
                AppData.User.AMPLogined = true;

                // Saved before the DB connection, so it stays set even if ConnectDB throws;
                // LoginManager_Shown decrypts this same tab-joined form.
                AppData.EncLogin = new DALROZA.DALROZA().EncryptString(string.Join("\t", member, user, pw));

                this.StatusLabel.Text = "DB서버에 연결하는 중입니다...";
                Application.DoEvents();
                AppData.ConnectDB(AppData.User.DBServerIP, AppData.User.DBServerPort);

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // Clears the flag even when it was already set, for example when only ConnectDB
                // failed.
                AppData.User.AMPLogined = false;
                this.StatusLabel.Text = "";
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Runs on success too, after Close has been called.
                AppData.SetCursorBusy(false);
                this.LoginBT.Enabled = true;
            }
        }

        private void CancelBT_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #region Windows Form 디자이너에서 생성한 코드

        private Label TitleLabel;
        private Label MemberIDLabel;
        private TextBox MemberIDBox;
        private Label UserIDLabel;
        private TextBox UserIDBox;
        private Label PasswordLabel;
        private TextBox PasswordBox;
        private Button LoginBT;
        private Button CancelBT;
        private Label StatusLabel;

        private void InitializeComponent()
        {
            this.TitleLabel = new Label();
            this.MemberIDLabel = new Label();
            this.MemberIDBox = new TextBox();
            this.UserIDLabel = new Label();
            this.UserIDBox = new TextBox();
            this.PasswordLabel = new Label();
            this.PasswordBox = new TextBox();
            this.LoginBT = new Button();
            this.CancelBT = new Button();
            this.StatusLabel = new Label();
            this.SuspendLayout();
            // 
            // TitleLabel
            // 
            this.TitleLabel.Font = new Font(this.Font.FontFamily, 14F, FontStyle.Bold);
            this.TitleLabel.Location = new Point(20, 15);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Size = new Size(300, 30);
            // 
            // MemberIDLabel
            // 
            this.MemberIDLabel.Location = new Point(20, 60);
            this.MemberIDLabel.Name = "MemberIDLabel";
            this.MemberIDLabel.Size = new Size(100, 23);
            this.MemberIDLabel.Text = "가입자 아이디";
            // 
            // MemberIDBox
            // 
            this.MemberIDBox.Location = new Point(125, 58);
            this.MemberIDBox.Name = "MemberIDBox";
            this.MemberIDBox.Size = new Size(195, 23);
            this.MemberIDBox.TabIndex = 0;
            // 
            // UserIDLabel
            // 
            this.UserIDLabel.Location = new Point(20, 92);
            this.UserIDLabel.Name = "UserIDLabel";
            this.UserIDLabel.Size = new Size(100, 23);
            this.UserIDLabel.Text = "사용자 아이디";
            // 
            // UserIDBox
            // 
            this.UserIDBox.Location = new Point(125, 90);
            this.UserIDBox.Name = "UserIDBox";
            this.UserIDBox.Size = new Size(195, 23);
            this.UserIDBox.TabIndex = 1;
            // 
            // PasswordLabel
            // 
            this.PasswordLabel.Location = new Point(20, 124);
            this.PasswordLabel.Name = "PasswordLabel";
            this.PasswordLabel.Size = new Size(100, 23);
            this.PasswordLabel.Text = "비밀번호";
            // 
            // PasswordBox
            // 
            this.PasswordBox.Location = new Point(125, 122);
            this.PasswordBox.Name = "PasswordBox";
            this.PasswordBox.PasswordChar = '*';
            this.PasswordBox.Size = new Size(195, 23);
            this.PasswordBox.TabIndex = 2;
            // 
            // LoginBT
            // 
            this.LoginBT.Location = new Point(125, 160);
            this.LoginBT.Name = "LoginBT";
            this.LoginBT.Size = new Size(95, 28);
            this.LoginBT.TabIndex = 3;
            this.LoginBT.Text = "로그인";
            this.LoginBT.Click += new EventHandler(this.LoginBT_Click);
            // 
            // CancelBT
            // 
            this.CancelBT.Location = new Point(225, 160);
            this.CancelBT.Name = "CancelBT";
            this.CancelBT.Size = new Size(95, 28);
            this.CancelBT.TabIndex = 4;
            this.CancelBT.Text = "취소";
            this.CancelBT.Click += new EventHandler(this.CancelBT_Click);
            // 
            // StatusLabel
            // 
            this.StatusLabel.Location = new Point(20, 200);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new Size(300, 23);
            // 
            // LoginManager
            // 
            this.AcceptButton = this.LoginBT;
            this.CancelButton = this.CancelBT;
            this.ClientSize = new Size(345, 235);
            this.Controls.AddRange(new Control[] { this.TitleLabel, this.MemberIDLabel, this.MemberIDBox, this.UserIDLabel, this.UserIDBox,
                this.PasswordLabel, this.PasswordBox, this.LoginBT, this.CancelBT, this.StatusLabel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginManager";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Shown += new EventHandler(this.LoginManager_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
