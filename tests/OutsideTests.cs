using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using CommonLib;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EMP.Tests
{
    // Jobs that pass through outside services: the gallery API and the courier checks (answered by the AMP stand-in at the
    // addresses of EMP.Properties.Settings) and the CTI phone client (stubs/AgentClientActiveX in CtiLib/ beside the program).
    // Each test makes its own paid copy of the AMP data and turns on what it needs. Needs MariaDB on 127.0.0.1 and the X display.
    [Collection("EMP AppData")]
    public class OutsideTests : IDisposable
    {
        const string Db = "emp_outside_test";
        readonly string dir = Path.Combine(Path.GetTempPath(), "amp-" + Guid.NewGuid().ToString("N"));
        int port;

        public OutsideTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            try { Directory.Delete(dir, true); } catch { }
        }

        static string Conn(string db)
        {
            return string.Format("Database={0};Server=127.0.0.1;Port=3306;Uid=emp;Pwd=emp1234;AllowZeroDatetime=True;allow user variables=True;AllowBatch=True;Pooling=False;Connection Timeout=5;CharSet=utf8;SslMode=None;", db);
        }

        // The AMP stand-in on a free port with a paid copy of its data (changed by edit), and the account signed in on it.
        AMPServer.SoapServer SignIn(Action<JObject> edit)
        {
            string file = AmpTestData.Copy(dir, paid: true);
            var d = JObject.Parse(File.ReadAllText(file));
            edit(d);
            File.WriteAllText(file, d.ToString());
            var server = AmpTestData.SignIn(file, out port);
            AppData.LoginProgramAppDataUser();
            return server;
        }

        // A fresh order DB holding the tables given, made by DBInit's statements, as the user's DB.
        static BeatMysql OpenDb(params string[] tables)
        {
            using (var m = new BeatMysql(Conn("mysql")))
            {
                m.Execute("CREATE DATABASE IF NOT EXISTS " + Db + " DEFAULT CHARACTER SET utf8");
            }
            var my = new BeatMysql(Conn(Db));
            using (var init = new DBInit())
            {
                foreach (var t in tables)
                {
                    my.Execute("DROP TABLE IF EXISTS " + t);
                    my.Execute(init.CLIENT_DB_INIT_SQL[t], false, 1, 500, true);
                }
            }
            AppData.User.UserConn = Conn(Db);
            return my;
        }

        // EMP's GalleryProcess (internal to the program)
        static T Gallery<T>(string method, params object[] args)
        {
            return (T)typeof(mainForm).Assembly.GetType("EMP.GalleryProcess").GetMethod(method).Invoke(null, args);
        }

        // 갤러리 설정: the settings saved for a mall account through GalleryProcess come back for that account and among all
        // of the member's, and the preview is built from them.
        [Fact]
        public void GallerySettings_SavedAndReadBack()
        {
            string gallery = Program.a.buGallery;
            using (SignIn(d => { }))
            {
                Program.a.buGallery = "http://127.0.0.1:" + port + "/gallery";
                try
                {
                    Assert.Empty(Gallery<Dictionary<string, string>>("GetUserData", "B999", "gallery1"));
                    Gallery<object>("SetUserData", new Dictionary<string, string> { { "number", "" }, { "skin_no", "2" }, { "print_prod_max", "30" },
                        { "print_order", "최근등록순" }, { "use_mode", "Y" }, { "Code", AppData.User.ProgramCode }, { "SiteCode", "B999" }, { "SiteID", "gallery1" } });

                    var saved = Gallery<Dictionary<string, string>>("GetUserData", "B999", "gallery1");
                    Assert.Equal("30", saved["print_prod_max"]);
                    Assert.Equal("최근등록순", saved["print_order"]);
                    Assert.False(string.IsNullOrEmpty(saved["number"]));
                    Assert.Equal("Y", Gallery<Dictionary<string, Dictionary<string, Dictionary<string, string>>>>("GetUserDataAll")["B999"]["gallery1"]["use_mode"]);
                    string preview = Gallery<string>("GetPreviewHTML", "B999", "gallery1");
                    Assert.Contains("30", preview);
                    Assert.Contains("최근등록순", preview);
                }
                finally
                {
                    Program.a.buGallery = gallery;
                }
            }
        }

        // 송장 출력 (CJ대한통운) 전 계약 확인: the print form's check asks the CJ contract check at DelivCheckUrl for 선불 and 신용;
        // a customer code with that contract prints on, one without it brings up the contract warning (cancelled here: no print).
        [Fact]
        public void CjPrintCheck_AnsweredFromTheContract()
        {
            using (SignIn(d => { }))
            {
                // EMP's setting (its Properties.Settings is internal to the program) pointed at the stand-in's port
                var settings = (System.Configuration.ApplicationSettingsBase)typeof(mainForm).Assembly.GetType("EMP.Properties.Settings").GetProperty("Default").GetValue(null);
                string url = (string)settings["DelivCheckUrl"];
                settings["DelivCheckUrl"] = url.Replace(":8080/", ":" + port + "/");
                var form = new System.Data.DataTable();
                foreach (var c in new[] { "id", "deliv_word_free", "order_type", "sender_box_type" }) form.Columns.Add(c);
                var check = typeof(TabOrderDHForm).GetMethod("CheckDHParams", BindingFlags.NonPublic | BindingFlags.Static);
                bool warned = false;
                var t = new Timer { Interval = 200 };
                t.Tick += (s, e) =>
                {
                    foreach (var w in Application.OpenForms.OfType<Dialog.DelivTypePriceCheck>().ToList()) { warned = true; w.Close(); }
                };
                t.Start();
                try
                {
                    Assert.True((bool)check.Invoke(null, new object[] { form.Rows.Add("cj01", "선불", "일반", "01"), new BeatHttp() }));
                    Assert.False(warned);
                    Assert.False((bool)check.Invoke(null, new object[] { form.Rows.Add("cj99", "선불", "일반", "01"), new BeatHttp() }));
                    Assert.True(warned);
                }
                finally
                {
                    t.Dispose();
                    settings["DelivCheckUrl"] = url;
                }
            }
        }

        // 전화 수신 (CTI add-on, on for this account): the agent signs in on the CTI client through EMP's CTIAgentClass with
        // its AMP CTI account; a call ringing there runs EMP's incoming-call lookup, and the alert window lists the buyers
        // and recipients of the caller's orders only; when the caller hangs up unanswered the alert closes.
        [Fact]
        public void IncomingCall_AlertListsTheCallersOrders()
        {
            WithCtiAgent(m =>
            {
                Assert.True(AppData.User.UseCti);
                Assert.Equal("Y", AppData.CtiUserInfo["data"]["regist"]);
                foreach (var o in new[] { new[] { "T-1", "김구매", "홍길동", "02-1234-5678" }, new[] { "T-2", "이구매", "박수령", "010-9999-8888" } })
                    Assert.True(m.Insert("order_master", new Dictionary<string, string> { { "wdate", "__FUNC__NOW()" }, { "site_code", "A999" },
                        { "site_id", "root" }, { "ocode", o[0] }, { "state", "신규주문" }, { "oname", o[1] }, { "gname", o[2] }, { "otel", o[3] },
                        { "uniq", Guid.NewGuid().ToString("N") } }));
            }, (m, f, ring, hangUp) =>
            {
                ring();
                Assert.True(AppData.CtiAgent.IsAlerted());
                Application.DoEvents();
                var alert = Application.OpenForms.Cast<Form>().Single(o => o.Name == "CTIAlertForm");
                var rows = alert.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + "/" + i.SubItems[1].Text);
                Assert.Equal(new[] { "김구매/홍길동" }, rows.ToArray());

                // the caller hangs up before it is answered: the alert closes and the agent goes to after-call work
                Assert.True(hangUp());
                Assert.False(AppData.CtiAgent.IsAlerted());
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), o => o.Name == "CTIAlertForm");
                Assert.Equal(AppData.CtiAgent.Status.After, AppData.CtiAgent.nowStatus);
            });
        }

        // 전화 수신, 새창 조회 (CTI 설정: 새창, 전체통합, 3개월): the alert's 주문 조회 opens the order window whose search
        // finds the caller's number in any of the four phone columns, each only within the last three months (90 days, as
        // the 3개월 quick-date button): not the buyer's order of 200 days ago, but the sender's order of 75 days ago.
        [Fact]
        public void IncomingCall_PopupSearchKeepsEveryPhoneColumnWithinThreeMonths()
        {
            CallerLookup("Popup", (m, f) =>
            {
                var window = Application.OpenForms.OfType<TabOrderSimpleWindow>().Single();
                var where = (Dictionary<string, string>)typeof(TabOrderSimpleWindow).GetField("DicWh", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
                var found = m.GetDataSet("select ocode from order_master where " + string.Join(" and ", CommonData.AppUtils.SetWhere(where)) + " order by ocode", "o").Tables["o"];
                Assert.Equal(new[] { "T-2", "T-3" }, found.Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToString(r["ocode"])).ToArray());
            });
        }

        // The same in the order tab (CTI 설정: 기본): the order search's date range is set to the last three months.
        [Fact]
        public void IncomingCall_OrderTabSearchCoversThreeMonths()
        {
            CallerLookup("Default", (m, f) => Assert.Equal(DateTime.Today.AddDays(-90), f.OrderSdate.Value.Date));
        }

        // CTI 설정 viewType, 전체통합, 3개월, no question on answering, with orders on 02-1234-5678 (T-1 buyer's phone 200 days
        // ago, T-2 sender's mobile 75 days ago, T-3 buyer's phone today); that number rings and the alert's 주문 조회 is
        // pressed, then check runs.
        void CallerLookup(string viewType, Action<BeatMysql, mainForm> check)
        {
            WithCtiAgent(m =>
            {
                var config = AppData.AMPDataSet1.CTIConfig.Rows[0];
                config["ViewType"] = viewType;
                config["ConnectType"] = "0";
                config["SearchType"] = "1";
                config["Date"] = "M3";
                foreach (var o in new[] { new[] { "T-1", "otel", "200" }, new[] { "T-2", "ghtel", "75" }, new[] { "T-3", "otel", "0" } })
                    Assert.True(m.Insert("order_master", new Dictionary<string, string> { { "wdate", DateTime.Now.AddDays(-int.Parse(o[2])).ToString("yyyy-MM-dd HH:mm:ss") },
                        { "site_code", "A999" }, { "site_id", "root" }, { "ocode", o[0] }, { "state", "신규주문" }, { o[1], "02-1234-5678" }, { "uniq", Guid.NewGuid().ToString("N") } }));
                // in server mode, so the main window shown by the lookup opens none of its start-up notices
                Program.serverMode = true;
            }, (m, f, ring, hangUp) =>
            {
                ring();
                Application.DoEvents();
                Application.OpenForms.Cast<Form>().Single(o => o.Name == "CTIAlertForm").Controls.OfType<Button>().Single().PerformClick();
                Application.DoEvents();
                check(m, f);
            },
            // the search runs on (the order tab's a second later); with no work server here its notice and window are closed
            () => OrdersTests.Answering(() => { for (var until = DateTime.Now.AddSeconds(2); DateTime.Now < until; System.Threading.Thread.Sleep(50)) Application.DoEvents(); }, "닫기"));
        }

        // Signs in with the CTI add-on and the agent's AMP CTI account, reads the CTI settings, runs seed (settings, orders), then
        // signs the agent in on the CTI client, with a main window as the program has, and runs during with ring (02-1234-5678
        // rings) and hangUp; after runs first in the cleanup, and a call still on is hung up.
        void WithCtiAgent(Action<BeatMysql> seed, Action<BeatMysql, mainForm, Action, Func<bool>> during, Action after = null)
        {
            using (SignIn(d =>
            {
                d["members"]["fenralix"]["use_cti"] = "1";
                d["cti_users"] = new JArray(new JObject { { "program_code", "P0001" }, { "user_id", "admin" }, { "id", "agent01" },
                    { "pw", new DALROZA.DALROZA().EncryptString("cti1234") }, { "company_id", "100" }, { "stationId", "3" } });
            }))
            using (var m = OpenDb("order_master", "config"))
            {
                AppData.GetCtiUserInfo();
                AppData.GetCTIConfigDataSet(m);
                seed(m);

                var old = Program.mf;
                var f = new mainForm();
                Program.mf = f;
                AppData.CtiAgent = null;
                // the program's folder (xunit runs a shadow copy of EMP.exe without CtiLib/)
                string running = AppData.RunningPath;
                AppData.RunningPath = AppDomain.CurrentDomain.BaseDirectory;
                var info = AppData.CtiUserInfo["data"];
                var client = Assembly.LoadFrom(Path.Combine(AppData.RunningPath, "CtiLib", "AgentClientActiveX.dll")).GetType("AgentClientActiveX.AgentClientOcx4");
                string call = null;
                Func<bool> hangUp = () => { var done = (bool)client.GetMethod("HangUp").Invoke(null, new object[] { call }); call = null; return done; };
                try
                {
                    string station = info["company_id"] + "_ST" + info["stationId"];
                    Assert.True(AppData.CtiAgent.CTILogin(info["id"], new DALROZA.DALROZA().DecryptString(info["pw"]), station, false));
                    Assert.True(AppData.CtiAgent.SetAgentStatus(AppData.CtiAgent.Status.Consult));
                    during(m, f, () => call = (string)client.GetMethod("Ring").Invoke(null, new object[] { station, "0212345678" }), hangUp);
                }
                finally
                {
                    after?.Invoke();
                    if (call != null) hangUp();
                    AppData.CtiAgent.CTILogout();
                    foreach (var o in Application.OpenForms.Cast<Form>().Where(o => o.Name == "CTIAlertForm" || o is TabOrderSimpleWindow).ToList()) o.Close();
                    AppData.CtiAgent = null;
                    AppData.RunningPath = running;
                    Program.serverMode = false;
                    Program.mf = old;
                    f.Dispose();
                }
            }
        }
    }
}
