using System;
using System.Windows.Forms;

namespace EMPServer
{
    static class Program
    {
        /// <summary>
        /// 제품 설정 (작업서버 포트와 채널이름, RabbitMQ 접속정보, 제품명, 홈페이지)
        /// </summary>
        public static EMPLicense.EMPLicense a = EMPLicense.EMPLicense.GetLicense();

        // 엔진이 상세설명에 넣는 갤러리(BaseShop.MappingGallerySource)는 EMP 와 같은 갤러리 서버를 연다
        static Program()
        {
            CommonLib.BaseShop.GalleryURL = a.buGallery;
        }

        /// <summary>
        /// 작업서버 매니저를 띄운다. 첫번째 인자로 포트를 주면 그 포트로, 없으면 Program.a.DefWSPort 로 연다.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            int port = 0;
            if (args.Length > 0)
                int.TryParse(args[0], out port);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new EMPServerPanel(port));
        }
    }
} // EMPServer
