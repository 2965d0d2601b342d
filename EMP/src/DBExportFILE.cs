/*
 * Backup-export dialog built on DBWorkForm. When it is shown, it asks for a target .pmd file and,
 * if one is chosen, calls the base Start. DoWork opens a connection with the user's connection
 * string and passes four things to DBBackup.Export: the path, the configured backup password, the
 * month range from the constructor, and a callback that forwards progress to Report. The form
 * closes itself on cancel and after a run that did not fail.
 */
using CommonLib;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// DB 백업 파일 만들기: 저장 위치를 고르고(기본: 설정의 DB백업 폴더) 주문DB를 암호화된 .pmd 로 내보낸다.
    /// </summary>
    public class DBExportFILE : DBWorkForm
    {
        /// <summary>
        /// Months as given to the constructor, passed unchanged to DBBackup.Export.
        /// </summary>
        private readonly int backUpDate;
        private string saveFile;

        public DBExportFILE(int bkDate)
        {
            backUpDate = bkDate;
            Text = "DB 백업";
            infoLabel.Text = string.Format("주문DB({0})를 백업 파일로 저장합니다.\n백업 파일은 환경설정의 DB백업 비밀번호로 암호화됩니다.", AppData.User.DB_Name);
            Shown += (s, e) => Start();
        }

        public override void Start()
        {
            string folder = "";
            // Reading the config may throw. Any failure or an empty path falls back to a folder
            // under the user's Documents.
            try { folder = AppData.ConfigRow.DBBakFilePath.Replace("/", "\\"); } catch { }
            if (string.IsNullOrEmpty(folder))
            {
                folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Program.a.ss);
            }
            using (SaveFileDialog d = new SaveFileDialog())
            {
                d.Filter = "EMP DB 백업 (*.pmd)|*.pmd";
                d.FileName = string.Format("{0}_{1}.pmd", Program.a.ss, DateTime.Now.ToString("yyyy-MM-dd-HH-mm"));
                try { d.InitialDirectory = folder; } catch { }
                if (d.ShowDialog(this) != DialogResult.OK)
                {
                    // Cancelling the save dialog closes the form without starting the work.
                    Close();
                    return;
                }
                saveFile = d.FileName;
            }
            base.Start();
        }

        protected override void DoWork(DoWorkEventArgs e)
        {
            string pass = "";
            // A config read failure leaves the password empty rather than stopping the export.
            try { pass = AppData.ConfigRow.DBBakPass; } catch { }
            using (BeatMysql m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
            {
                DBBackup.Export(m, saveFile, pass, backUpDate, (v, max, msg) => Report(v, max, msg));
            }
            ResultMessage = string.Format("DB 백업이 완료되었습니다.\n\n{0}", saveFile);
        }

        protected override void WorkCompleted()
        {
            base.WorkCompleted();
            // On failure the form is left open.
            if (!Failed) Close();
        }
    }
}
