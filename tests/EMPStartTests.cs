using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using CommonLib;
using Xunit;

namespace EMP.Tests
{
    // EMP's start path as LoginManager runs it: AMP sign-in (GetAuthKey2014) against the AMP stand-in, the user and
    // program info into AppData.User, then ConnectDB (DBInit creates the schema on first start) and
    // mainForm.LoadingAppData (config row, controls, background work). Needs MariaDB on
    // 127.0.0.1 (emp/emp1234), an X display for the DBInit window and the work server EMPServer on 127.0.0.1:9500
    // (.ci/run starts them). The account is a paid copy of the stand-in's data: with the shipped (expired) one the start
    // stops at EMP's 서비스 만료 안내.
    public class EMPStartTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "amp-" + Guid.NewGuid().ToString("N"));
        readonly AMPServer.SoapServer server;
        readonly int port;

        public EMPStartTests()
        {
            Directory.CreateDirectory(dir);
            string file = AmpTestData.Copy(dir, paid: true);
            port = EMPServerFixture.FreePort();
            server = AMPServer.Program.Start(port, file, "Server=127.0.0.1;Port=3306;Uid=emp;Pwd=emp1234;CharSet=utf8;SslMode=None;");
        }

        public void Dispose()
        {
            server.Dispose();
            try { Directory.Delete(dir, true); } catch { }
        }

        [Fact]
        public void SignInConnectDBAndLoadingAppData()
        {
            var u = AppData.User;
            AppData.AmpWeb.Url = "http://127.0.0.1:" + port + "/amp/AMPWebService";
            Assert.True(string.IsNullOrEmpty(AppData.AmpWeb.GetAuthKey2014("fenralix", "admin", "wrong", u.GUID, u.ProgramName)));

            u.AMPKey = AppData.AmpWeb.GetAuthKey2014("fenralix", "admin", "emp1234", u.GUID, u.ProgramName);
            Assert.False(string.IsNullOrEmpty(u.AMPKey));
            AppData.LoginProgramAppDataUser();
            Assert.Equal("fenralix", u.MemberID);
            Assert.Equal("P0001", u.ProgramCode);

            // The program signs in on its one UI thread. Mono's WindowsFormsSynchronizationContext posts to the first thread that
            // made one, which under the test runner may be another test's thread: so the worker of DB 변경 적용 posts its end to a
            // control of this thread, which the sign-in's wait (DoEvents) pumps.
            System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
            System.Threading.SynchronizationContext.SetSynchronizationContext(new ThisThreadContext());
            try { AppData.ConnectDB(u.DBServerIP, u.DBServerPort); }
            finally { System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = true; }
            using (var m = new BeatMysql(u.UserConn))
            {
                Assert.True(m.CheckConnected());
                Assert.NotNull(m.GetDataSet("select * from config limit 1", "config"));
            }

            var f = new mainForm();
            AppData.setMainForm(f);
            f.LoadingAppData();
            Assert.Same(AppData.AMPDataSet1.ConfigData.Rows[0], AppData.ConfigRow);
            // LoadingAppData's background part (user-level UI, combo boxes, chat sign-in, senders, masking) takes about a
            // second; it must end before the test domain unloads. Then sign out of the chat as closing the window does, and
            // let the window go and stop WorkBackGround's timers as the program's exit would: they would sign the chat in again
            // and complete jobs on the later tests' work servers and databases.
            for (int i = 0; i < 100; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
            var status = (C1.Win.C1Ribbon.RibbonButton)typeof(mainForm).GetField("STWSConn", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);
            string shown = status.Text;
            f.chattingControl1.LogoutMQ();
            Program.mf = null;
            foreach (var t in typeof(mainForm).Assembly.GetType("EMP.WorkBackGround").GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Select(o => o.GetValue(null)).OfType<System.Timers.Timer>())
                t.Stop();
            Assert.Equal("작업서버 " + u.WorkServerLabel, shown);
        }

        sealed class ThisThreadContext : System.Threading.SynchronizationContext
        {
            readonly System.Windows.Forms.Control control = new System.Windows.Forms.Control();

            public ThisThreadContext() { control.CreateControl(); }

            public override void Post(System.Threading.SendOrPostCallback d, object state) { control.BeginInvoke(d, state); }
        }
    }
}
