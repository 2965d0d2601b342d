// Stand-in for a mall admin (SCM) site: serves login.html and the admin pages of the stand-in mall (MallSite) on
// 127.0.0.1 and prints every request (and login) posted to it.
// With a .psi file name it also writes the start info of one stand-in mall (code B999) pointing at this page,
// through LORROLIN.DScmStartInfo.SaveFilePSI, for `LORROLIN.exe <file.psi>`.
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using LORROLIN;

namespace SCMLoginPage
{
    public static class Program
    {
        // SCMLoginPage.exe [port] [file.psi|-] [mall-data.json]
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? Convert.ToInt32(args[0]) : 18480;
            string prefix = string.Format("http://127.0.0.1:{0}/", port);

            if (args.Length > 1 && args[1] != "-")
            {
                DScmStartInfo.SaveFilePSI(MakeStartInfo(prefix + "login.html"), args[1]);
                Console.WriteLine("psi: " + args[1]);
            }

            using (Start(port, args.Length > 2 ? args[2] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mall-data.json")))
            {
                Console.WriteLine("login page: " + prefix + "login.html, admin: " + prefix + "admin/orders");
                new ManualResetEvent(false).WaitOne();
            }
        }

        /// <summary>몰(로그인 화면과 관리자 화면)을 port 에서 연다 (테스트도 이것으로 띄운다). dataFile 이 null 이면 메모리에만 둔다.</summary>
        public static MallSite Start(int port, string dataFile)
        {
            return new MallSite(port, dataFile);
        }

        // AMP 의 mall 목록 한 줄(GetMallInfomations2014)에 해당: 로그인 필드명과 로그인 버튼
        static DScmStartInfo MakeStartInfo(string loginUrl)
        {
            DataTable mall = new DataTable("mall");
            foreach (string col in new string[] { "code", "login_code", "block_login", "url_admin", "fid", "fpw", "fetc", "login_jscript", "login_ax_must",
                "amp_prod_view", "amp_prod_edit", "amp_prod_edit_param", "amp_prod_search", "amp_prod_search_field", "amp_prod_search_command",
                "amp_order_editJS", "amp_order_edit", "amp_order_edit_param", "amp_order_edit_command", "amp_order_search", "amp_order_search_field",
                "amp_order_search_command", "amp_qna_edit", "amp_qna_search", "amp_qna_search_field", "amp_qna_search_command", "amp_acc_search" })
            {
                mall.Columns.Add(col, typeof(string));
            }
            mall.PrimaryKey = new DataColumn[] { mall.Columns["code"] };
            DataRow row = mall.NewRow();
            foreach (DataColumn col in mall.Columns)
            {
                row[col] = "";
            }
            row["code"] = "B999";
            row["login_code"] = "SITE";
            row["url_admin"] = loginUrl;
            row["fid"] = "userid";
            row["fpw"] = "passwd";
            row["login_jscript"] = "btnLogin";
            row["login_ax_must"] = "3";
            mall.Rows.Add(row);

            return new DScmStartInfo("B999", "scmuser", "", "scmpass", "", "", "", "", "", "", "Stand-in mall", "Stand-in mall",
                MovePageType.None, new string[0], false, false, mall, "");
        }
    }
}
