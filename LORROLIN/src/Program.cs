using System;
using System.Windows.Forms;

namespace LORROLIN
{
    static class Program
    {
        /// <summary>
        /// EMP 가 DScmStartInfo.Start 로 넘겨준 .psi 파일을 읽어 SCM 자동로그인을 실행한다.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (args.Length < 1)
            {
                return;
            }

            DScmStartInfo info = DScmStartInfo.LoadFilePSI(args[0]);
            if (info == null)
            {
                return;
            }

            new BeatSCMLogin(info);
        }
    }
}
