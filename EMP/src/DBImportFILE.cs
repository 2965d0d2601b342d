/*
 * Restore dialog built on DBWorkForm. Its option panel takes a .pmd path, typed or picked with a
 * file dialog, and a password filled in from the configured backup password. Start does nothing
 * until the file exists and the user confirms. DoWork then passes both values to DBBackup.Import
 * on a new user connection and reports the row count it returns.
 */
using CommonLib;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 백업 파일(.pmd)을 골라 비밀번호로 풀고 주문DB에 되돌린다 (테이블마다 지우고 다시 넣는다).
    /// </summary>
    public class DBImportFILE : DBWorkForm
    {
        private TextBox fileBox;
        private TextBox passBox;

        public DBImportFILE()
        {
            Text = "DB 가져오기";
            infoLabel.Text = string.Format("백업 파일의 자료로 주문DB({0})를 되돌립니다.\n지금 DB의 같은 테이블 자료는 지워집니다.", AppData.User.DB_Name);
            fileBox = new TextBox { Location = new Point(0, 4), Width = 340 };
            Button browse = new Button { Text = "찾기", Location = new Point(346, 2), Size = new Size(70, 24) };
            browse.Click += (s, e) =>
            {
                using (OpenFileDialog d = new OpenFileDialog { Filter = "EMP DB 백업 (*.pmd)|*.pmd" })
                {
                    if (d.ShowDialog(this) == DialogResult.OK) fileBox.Text = d.FileName;
                }
            };
            Label pl = new Label { Text = "비밀번호", AutoSize = true, Location = new Point(0, 38) };
            passBox = new TextBox { Location = new Point(70, 34), Width = 160, UseSystemPasswordChar = true };
            // Reading the config may throw, which leaves the box empty for manual entry.
            try { passBox.Text = AppData.ConfigRow.DBBakPass; } catch { }
            optionPanel.Controls.AddRange(new Control[] { fileBox, browse, pl, passBox });
        }

        public override void Start()
        {
            // An empty or wrong path stops here with a message, before any confirmation is asked.
            if (!System.IO.File.Exists(fileBox.Text))
            {
                MessageBox.Show(this, "가져올 백업 파일을 선택하여 주십시오.", Text);
                return;
            }
            // Declining the confirmation returns without starting the base work.
            if (!AppData.DoConfirm("지금 DB의 자료를 백업 파일의 자료로 바꿉니다. 계속하시겠습니까?")) return;
            base.Start();
        }

        protected override void DoWork(DoWorkEventArgs e)
        {
            using (BeatMysql m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
            {
                int rows = DBBackup.Import(m, fileBox.Text, passBox.Text, (v, max, msg) => Report(v, max, msg));
                // The message asks for a restart, since nothing here reloads program state after
                // the tables change.
                ResultMessage = string.Format("DB 가져오기가 완료되었습니다. ({0:N0}건)\n\n프로그램을 다시 시작하여 주십시오.", rows);
            }
        }
    }
}
