// Stand-in for a mall admin (SCM) site: serves login.html on 127.0.0.1 and prints every login form posted to it.
// With a .psi file name it also writes the start info of one stand-in mall (code B999) pointing at this page,
// through LORROLIN.DScmStartInfo.SaveFilePSI, for `LORROLIN.exe <file.psi>`.
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using LORROLIN;

namespace SCMLoginPage
{
    static class Program
    {
        // SCMLoginPage.exe [port] [file.psi]
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? Convert.ToInt32(args[0]) : 18480;
            string prefix = string.Format("http://127.0.0.1:{0}/", port);

            if (args.Length > 1)
            {
                DScmStartInfo.SaveFilePSI(MakeStartInfo(prefix + "login.html"), args[1]);
                Console.WriteLine("psi: " + args[1]);
            }

            string page = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "login.html"), Encoding.UTF8);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("login page: " + prefix + "login.html");

            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                string body = page;
                if (ctx.Request.HttpMethod == "POST")
                {
                    string posted;
                    using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    {
                        posted = reader.ReadToEnd();
                    }
                    NameValueCollection form = HttpUtility.ParseQueryString(posted);
                    Console.WriteLine("LOGIN " + ctx.Request.Url.AbsolutePath + " userid=" + form["userid"] + " passwd=" + form["passwd"]);
                    body = "<html><head><meta charset=\"utf-8\"><title>SCM 관리자</title></head><body>"
                        + HttpUtility.HtmlEncode(form["userid"]) + " 님 로그인되었습니다.</body></html>";
                }
                else
                {
                    Console.WriteLine("GET " + ctx.Request.Url.PathAndQuery);
                }
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                ctx.Response.ContentType = "text/html; charset=utf-8";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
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
