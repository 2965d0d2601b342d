using System;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Net;

namespace EMP
{
    /// <summary>
    /// CTI 라이브러리 받기 (AppData.__AlterCTI 가 url 을 넣고 Start): 받은 파일을 실행폴더의 CtiLib 에 푼다 (zip 이 아니면 그대로 둔다).
    /// </summary>
    public class CTILibDownloadForm : DBWorkForm
    {
        public string url = "";

        public CTILibDownloadForm()
        {
            Text = "CTI 라이브러리 받기";
            infoLabel.Text = "전화(CTI) 연동에 필요한 파일을 받고 있습니다.";
        }

        public static string LibDir
        {
            get { return Path.Combine(AppData.RunningPath, "CtiLib"); }
        }

        /// <summary>
        /// url 의 파일을 dir 에 받아 둔다 (zip 이면 푼다)
        /// </summary>
        public static void Download(string url, string dir)
        {
            if (string.IsNullOrEmpty(url)) throw new Exception("CTI 라이브러리 주소가 없습니다.");
            Directory.CreateDirectory(dir);
            string name = Path.GetFileName(new Uri(url).LocalPath);
            if (string.IsNullOrEmpty(name)) name = "cti.dll";
            string tmp = Path.Combine(dir, name + ".download");
            using (WebClient wc = new WebClient())
            {
                wc.DownloadFile(url, tmp);
            }
            if (name.EndsWith(".zip", StringComparison.OrdinalIgnoreCase))
            {
                using (ZipArchive z = ZipFile.OpenRead(tmp))
                {
                    foreach (ZipArchiveEntry entry in z.Entries)
                    {
                        if (string.IsNullOrEmpty(entry.Name)) continue;
                        entry.ExtractToFile(Path.Combine(dir, entry.Name), true);
                    }
                }
                File.Delete(tmp);
            }
            else
            {
                string target = Path.Combine(dir, name);
                if (File.Exists(target)) File.Delete(target);
                File.Move(tmp, target);
            }
        }

        public override void Start()
        {
            Show();
            base.Start();
        }

        protected override void DoWork(DoWorkEventArgs e)
        {
            Report(10, 100, "받는 중...");
            Download(url, LibDir);
            Report(100, 100, "완료");
        }

        protected override void WorkCompleted()
        {
            if (Failed) base.WorkCompleted();
            Close();
        }
    }
}
