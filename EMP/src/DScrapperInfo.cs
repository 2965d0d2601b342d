using CommonData;
using System;
using System.Diagnostics;
using System.IO;

namespace EMP
{
    /// <summary>
    /// 수집기 프로세스 하나(분할 수집의 한 몫): 작업(DProcess)을 작업파일(.pew)로 남기고 수집기(EMPScrapper.exe)를 그 파일로 띄운다.
    /// 수집기는 상품 파일(.scrap)과 실패 파일(.result)을 수집 폴더에 남기고, 수집창은 그 폴더를 지켜본다.
    /// </summary>
    public class DScrapperInfo
    {
        public DProcess proc;
        public int overlapId;

        public static string ScrapperPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EMPScrapper.exe"); }
        }

        /// <summary>
        /// 수집기를 띄운 프로세스 (수집기가 없으면 null)
        /// </summary>
        public Process Start()
        {
            if (proc == null || !File.Exists(ScrapperPath)) return null;
            string pew = Path.Combine(Path.GetTempPath(), string.Format("emp_scrap_{0}_{1}_{2}.pew", proc.DShopInfo.site_code, overlapId, DateTime.Now.ToString("yyyyMMddHHmmssfff")));
            DProcess.SaveFilePEW(proc, pew);
            var psi = new ProcessStartInfo(ScrapperPath, string.Format("\"{0}\" {1}", pew, overlapId))
            {
                UseShellExecute = false,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
            };
            return Process.Start(psi);
        }
    }
}
