/*
 * Tests the start-info file handed to LORROLIN.exe and the login it drives. StartInfo builds a
 * one-row mall table keyed by code and wraps it in a DScmStartInfo. SaveFilePSI writes that object
 * to a temp file, and LoadFilePSI reads it back or, for a subclass, throws. The login test serves
 * a page from the stubs folder under Root() through an HttpListener, runs LORROLIN.exe on the
 * saved file, and reads the form body that the listener loop stores in posted. Each test deletes
 * its temp file in finally.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using CommonData;
using LORROLIN;
using Xunit;

namespace EMP.Tests
{
    public class LORROLINTests
    {
        // EMP writes the start info of LORROLIN.exe with SaveFilePSI; LORROLIN reads it back, mall table and all.
        [Fact]
        public void SaveFilePSI_IsReadBackByLoadFilePSI()
        {
            string psi = AppUtils.GetTempFileName("psi");
            try
            {
                DScmStartInfo.SaveFilePSI(StartInfo("http://127.0.0.1:1/login.html"), psi);
                // The password must not appear as plain text in the file, yet LoadFilePSI still
                // returns it.
                Assert.DoesNotContain("scmpass", File.ReadAllText(psi));

                DScmStartInfo info = DScmStartInfo.LoadFilePSI(psi);
                Assert.Equal("B999", info.site_code);
                Assert.Equal("scmpass", info.pw);
                Assert.Equal(MovePageType.주문상세페이지, info.MoveType);
                Assert.Equal(new[] { "20240101-0001" }, info.args);
                // Rows.Find works only because StartInfo makes code the primary key, so this also
                // checks that the key survives the round trip.
                Assert.Equal("userid", info.MallTable.Rows.Find("B999")["fid"]);
            }
            finally
            {
                File.Delete(psi);
            }
        }

        // The binder lets only DScmStartInfo and plain data types out of a .psi file.
        [Fact]
        public void LoadFilePSI_RefusesAForeignType()
        {
            string psi = AppUtils.GetTempFileName("psi");
            try
            {
                DScmStartInfo.SaveFilePSI(new ForeignStartInfo(), psi);
                // ForeignStartInfo is itself a DScmStartInfo, so saving succeeds; loading must
                // throw because the exact type is checked, not inheritance.
                Assert.Throws<SerializationException>(() => DScmStartInfo.LoadFilePSI(psi));
            }
            finally
            {
                File.Delete(psi);
            }
        }

        // The SCM login job: BeatSCMLogin opens the mall's admin login page (a stand-in on 127.0.0.1), fills the
        // id/password fields the mall table names and presses its login button. Needs an X display (Xvfb).
        [Fact]
        public void BeatSCMLogin_FillsAndSendsTheMallLoginForm()
        {
            // the IE install key BeatSCMLogin reads (Mono's registry store)
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root(), "stubs", "SCMLoginPage", "registry"));
            string page = File.ReadAllText(Path.Combine(Root(), "stubs", "SCMLoginPage", "login.html"));

            int port = EMPServerFixture.FreePort();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            string posted = null, psi = AppUtils.GetTempFileName("psi");
            // The loop answers every GET with the login page and every POST with a short ok page;
            // a POST's body is the submitted form, which is kept in posted for the asserts.
            Task.Run(() =>
            {
                while (true)
                {
                    HttpListenerContext ctx = listener.GetContext();
                    if (ctx.Request.HttpMethod == "POST")
                        using (StreamReader r = new StreamReader(ctx.Request.InputStream)) posted = r.ReadToEnd();
                    byte[] body = Encoding.UTF8.GetBytes(ctx.Request.HttpMethod == "POST" ? "<html><body>ok</body></html>" : page);
                    ctx.Response.ContentType = "text/html; charset=utf-8";
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
                    ctx.Response.Close();
                }
            });
            try
            {
                DScmStartInfo info = StartInfo("http://127.0.0.1:" + port + "/login.html");
                // No page move is asked for, so the run stops at the login form.
                info.MoveType = MovePageType.None;
                DScmStartInfo.SaveFilePSI(info, psi);
                // as EMP starts it (DScmStartInfo.Start): LORROLIN.exe logs in and ends, its IE window stays open until closed
                using (Process login = Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LORROLIN.exe"), psi))
                {
                    // The test polls for the POST up to 300 times at 100 ms each, about 30 seconds
                    // in all.
                    for (int i = 0; i < 300 && posted == null; i++) System.Threading.Thread.Sleep(100);
                    // A false result from WaitForExit means the process is still running two
                    // seconds later, which the test requires. The process is killed before the
                    // assertion, so it never outlives the test.
                    bool open = !login.WaitForExit(2000);
                    if (open) login.Kill();
                    Assert.True(open);
                    Assert.NotNull(posted);
                    // userid and passwd are the names set in the mall row's fid and fpw columns,
                    // so the credentials must arrive under those keys.
                    Assert.Equal("scmuser", HttpUtility.ParseQueryString(posted)["userid"]);
                    Assert.Equal("scmpass", HttpUtility.ParseQueryString(posted)["passwd"]);
                }
            }
            finally
            {
                listener.Stop();
                File.Delete(psi);
            }
        }

        [Serializable]
        private class ForeignStartInfo : DScmStartInfo
        {
            public ForeignStartInfo()
                : base("B999", "scmuser", "", "scmpass", "", "", "", "", "", "", "", "", MovePageType.None, new string[0], false, false, null, "")
            {
            }
        }

        // one mall of the mall table (AMP GetMallInfomations2014): its login page and form fields
        private static DScmStartInfo StartInfo(string loginUrl)
        {
            DataTable mall = new DataTable("mall");
            // Every column is a string defaulting to "", so any column the row leaves unset reads
            // as an empty string rather than DBNull.
            foreach (string col in new[] { "code", "login_code", "url_admin", "fid", "fpw", "fetc", "login_jscript", "login_ax_must",
                "amp_prod_view", "amp_prod_edit", "amp_prod_edit_param", "amp_prod_search", "amp_prod_search_field", "amp_prod_search_command",
                "amp_order_editJS", "amp_order_edit", "amp_order_edit_param", "amp_order_edit_command", "amp_order_search", "amp_order_search_field",
                "amp_order_search_command", "amp_qna_edit", "amp_qna_search", "amp_qna_search_field", "amp_qna_search_command", "amp_acc_search" })
                mall.Columns.Add(col, typeof(string)).DefaultValue = "";
            mall.PrimaryKey = new[] { mall.Columns["code"] };
            DataRow row = mall.NewRow();
            row["code"] = "B999";
            row["login_code"] = "SITE";
            row["url_admin"] = loginUrl;
            row["fid"] = "userid";
            row["fpw"] = "passwd";
            row["login_jscript"] = "btnLogin";
            row["login_ax_must"] = "3";
            mall.Rows.Add(row);
            return new DScmStartInfo("B999", "scmuser", "", "scmpass", "", "", "", "", "", "", "Stand-in mall", "Stand-in mall",
                MovePageType.주문상세페이지, new[] { "20240101-0001" }, false, false, mall, "");
        }

        private static string Root([CallerFilePath] string here = "")
        {
            // CallerFilePath supplies this source file's path at compile time. Two
            // GetDirectoryName calls climb from tests/LORROLINTests.cs to the folder above tests,
            // where stubs lives.
            return Path.GetDirectoryName(Path.GetDirectoryName(here));
        }
    }
}
