using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EMP.Tests
{
    // The paid AMP services EMP calls through its own classes, against the AMP stand-in: the shipped account is unpaid
    // (prepaid balances 0), a paid copy (AmpTestData) has balances. Signs in as LoginManager does.
    [Collection("EMP AppData")]
    public class AmpTests : IDisposable
    {
        // the unpaid sign-in's service period and the addresses pointed at the stand-in are put back for the later tests
        readonly double endDateDay = AppData.User.endDateDay;
        readonly string[] addresses = { Program.a.buMail, Program.a.buFAX, Program.a.buWeb, Program.a.buAPIDH };

        public void Dispose()
        {
            AppData.User.endDateDay = endDateDay;
            Program.a.buMail = addresses[0];
            Program.a.buFAX = addresses[1];
            Program.a.buWeb = addresses[2];
            Program.a.buAPIDH = addresses[3];
        }

        // Starts the stand-in on a free port with a paid or unpaid copy of its data and signs in as admin; EMP's
        // addresses (SOAP, mail, fax, file server) point at it.
        static AMPServer.SoapServer SignIn(bool paid, out string dataFile)
        {
            string dir = Path.Combine(Path.GetTempPath(), "amp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            dataFile = AmpTestData.Copy(dir, paid);
            int port;
            var server = AmpTestData.SignIn(dataFile, out port);
            string url = "http://127.0.0.1:" + port;
            Program.a.buMail = url + "/api/mail";
            Program.a.buFAX = url + "/api/fax";
            Program.a.buWeb = url + "/web/";
            Program.a.buAPIDH = url;
            AppData.LoginProgramAppDataUser();
            AppData.User.ProgramData["homeurl"] = AppData.User.ProgramData["homeurl_read"] = url + "/amp/files";
            return server;
        }

        // 이메일 발송 (SendEmailForm → SendMailAPI): refused with the e-mail-shortage message while the balance is 0,
        // sent (and counted off the balance) on a paid account.
        [Fact]
        public void SendMail_RefusedUnpaid_SentWhenPaid()
        {
            string file;
            using (SignIn(false, out file))
            {
                var ex = Assert.Throws<Exception>(() => SendMailAPI.SendMail("buyer@example.com", "admin@fenralix.example", "", "제목", "내용", AppData.User.MemberID, AppData.User.ProgramCode, 1));
                Assert.Contains("이메일 건수가 부족합니다", ex.Message);
            }
            using (SignIn(true, out file))
            {
                Assert.True(SendMailAPI.SendMail("buyer@example.com", "admin@fenralix.example", "", "제목", "내용", AppData.User.MemberID, AppData.User.ProgramCode, 1));
            }
            Assert.Equal("999", (string)JObject.Parse(File.ReadAllText(file))["members"]["fenralix"]["sms"]["email_call"]);
        }

        // 주문서 FAX 발송 (SendFaxForm's 보내기): the order sheet is uploaded to the file server and faxed to each number
        // on a paid account; with the shipped account the FAX-shortage message stops it and nothing is sent.
        [Fact]
        public void SendFaxForm_SendsUploadedSheetWhenPaid_RefusedUnpaid()
        {
            string sheet = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".html");
            File.WriteAllText(sheet, "<html><body>주문서</body></html>");
            AppData.signSmsList = new Dictionary<string, string> { { "0212345678", "대표번호" } };
            AppData.User.UserConn = "Database=mysql;Server=127.0.0.1;Port=3306;Uid=emp;Pwd=emp1234;CharSet=utf8;SslMode=None;";
            string file;
            using (SignIn(true, out file))
            {
                Assert.Equal("FAX 발송", PressSend(sheet));
                JObject sent = JObject.Parse(File.ReadAllText(file));
                JObject job = (JObject)((JArray)sent["fax_log"]).Last;
                Assert.Equal("sent", (string)job["state"]);
                Assert.Equal("0311112222,0313334444", (string)job["to"]);
                Assert.Equal(998, (int)sent["members"]["fenralix"]["sms"]["fax_balance"]);
                Assert.Equal(File.ReadAllBytes(sheet), new WebClient().DownloadData((string)job["content_url"]));
            }

            using (SignIn(false, out file))
            {
                Assert.Equal("FAX 발송 오류", PressSend(sheet));
            }
            Assert.Null(JObject.Parse(File.ReadAllText(file))["fax_log"]);
        }

        // Sign-in on the shipped (expired) account: the start checks (mainForm.InitOnForegroundAsync: CheckUserServiceEdate,
        // then CheckUserPayType) give EMP's 서비스 만료 안내 once, and it opens the service-extension page (ChangeHomeWeb "3-1")
        // on the home tab: the stand-in's page naming it, with the ended service period.
        [Fact]
        public void ExpiredAccount_NoticeOnce_HomeTabShowsExtensionPage()
        {
            string file;
            var old = Program.mf;
            var shown = new List<string>();
            using (SignIn(false, out file))
            using (var main = new mainForm())
            using (var home = new TabHomeWeb())
            using (var f = new Form { Controls = { home } })
            using (var t = new Timer { Interval = 100 })
            {
                t.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(o => o.GetType().Name == "MessageBoxForm").ToList())
                    {
                        shown.Add(box.Text);
                        box.Close();
                    }
                };
                f.Show();
                t.Start();
                Program.mf = main;
                main.tabHome2 = home;
                try
                {
                    main.CheckUserServiceEdate();
                    main.CheckUserPayType();
                }
                finally
                {
                    Program.mf = old;
                }
                var view = home.Controls.OfType<CommonData.WebView>().Single();
                for (int i = 0; i < 100 && !view.PageText.Contains("요금제"); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                Assert.Equal(new[] { "서비스 만료 안내" }, shown);
                Assert.Contains("서비스 기간 연장", view.PageText);
                Assert.Contains("2024-12-31 23:59:59 까지 (만료", view.PageText);
            }
        }

        // 우편번호 찾기 (FindZipNew's 검색) lists the stand-in's addresses for a road-name word, and the old 6-digit zip with
        // the lot address when asked for old numbers; DB 연결 by PIN (DBConnectionManager.ResolvePin) gets the member's DB
        // server, an unknown PIN is refused.
        [Fact]
        public void FindZip_ListsAddresses_ResolvePin_FindsDbServer()
        {
            string file;
            using (SignIn(false, out file))
            using (var owner = new Form())
            using (var zip = new FindZipNew(owner))
            {
                var list = (ListView)zip.Controls.OfType<ListView>().Single();
                zip.Controls.OfType<TextBox>().First().Text = "테헤란로 123";
                Action search = () => typeof(FindZipNew).GetMethod("searchBT_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(zip, new object[] { null, EventArgs.Empty });
                search();
                Assert.Equal(new[] { "06236", "서울특별시 강남구 테헤란로 123" }, list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(o => o.Text).ToArray());
                zip.NewFlag = false;
                search();
                Assert.Equal("135-080", list.Items[0].Text);

                string host;
                int port;
                DBConnectionManager.ResolvePin("100001", out host, out port);
                Assert.Equal("127.0.0.1:3306", host + ":" + port);
                Assert.Throws<Exception>(() => DBConnectionManager.ResolvePin("999999", out host, out port));
            }
        }

        // CJ대한통운 송장 인쇄 (TabOrderDHForm's 인쇄 with an ARGOX label form): the chosen orders get invoice numbers from the
        // member's CJ contract (cj01), one per bundle (two receivers here), saved on them with the courier; the order not chosen keeps none.
        [Fact]
        public void CjLabelPrint_IssuesNumbersAndSavesThemOnTheChosenOrders()
        {
            LabelPrint("CJ대한통운", "cj01", m =>
            {
                Assert.True(m.Insert("print_deliv_form", new Dictionary<string, string> { { "subject", "CJ 라벨" }, { "paper_name", "BasicC1 ARGOX 가로 2단" },
                    { "delivey_type", "CJ대한통운" }, { "id", "cj01" }, { "pw", "cj1234" }, { "deliv_word_free", "선불" }, { "sender_name", "펜랄릭스" },
                    { "sender_tel", "02-1234-5678" }, { "sender_zip", "06236" }, { "sender_address", "서울특별시 강남구 테헤란로 123" } }));
                return (int)m.MysqlInsertID();
            }, f => { });
        }

        // 한진택배: the label form saved by its own 송장 양식 편집 (TabOrderDHOrderForm's 저장, which checks the 한진 ID with the
        // stand-in) keeps its 한진 account and box; the print takes numbers from hanjin01 and renders the 한진 BIXOLON layout
        // with the receiver's terminal code and the form's box.
        [Fact]
        public void HanjinLabelPrint_SavedFormIssuesNumbersAndRendersTheHanjinLayout()
        {
            LabelPrint("한진택배", "hanjin01", m =>
            {
                using (var edit = new TabOrderDHOrderForm(0))
                {
                    Func<string, object> c = n => typeof(TabOrderDHOrderForm).GetField(n, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(edit);
                    foreach (var v in new Dictionary<string, string> { { "FormTitle", "한진 라벨" }, { "hanjin_ID", "hanjin01" }, { "hanjin_PW", "hanjin1234" },
                        { "SenderName", "펜랄릭스" }, { "SenderTel", "02-1234-5678" }, { "SenderZip", "06236" }, { "SenderAddress", "서울특별시 강남구 테헤란로 123" } })
                        ((Control)c(v.Key)).Text = v.Value;
                    ((BeatComboBox)c("PaperName")).SetDataValue("HJ BasicC1 BIXOLON 가로표준 2016");
                    ((BeatComboBox)c("hanjin_boxType")).SetDataValue("B");
                    ((NumericUpDown)c("hanjin_boxText")).Value = 2;
                    typeof(TabOrderDHOrderForm).GetMethod("button5_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(edit, new object[] { null, EventArgs.Empty });
                    Assert.Equal(DialogResult.OK, edit.DialogResult);
                }
                var form = m.GetDataSet("select number, hanjin_id, hanjin_boxType, hanjin_boxText from print_deliv_form where subject='한진 라벨'", "f").Tables["f"].Rows[0];
                Assert.Equal("hanjin01 B 2", string.Join(" ", form["hanjin_id"], form["hanjin_boxType"], form["hanjin_boxText"]));
                return Convert.ToInt32(form["number"]);
            }, f =>
            {
                var report = (C1.C1Report.C1Report)typeof(TabOrderDHForm).GetField("c1Report1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);
                Assert.Equal("HJBasicReportBIXOLON", report.ReportName);
                Assert.True(report.GetPageImages().Count > 0);
                Assert.All(((System.Data.DataTable)report.DataSource.Recordset).Rows.Cast<System.Data.DataRow>(), r =>
                    Assert.Equal("480 58 해운대구 B 2", string.Join(" ", r["TML_COD"], r["DOM_PDZ"], r["CEN_NAM"], r["hanjin_boxType"], r["hanjin_boxText"])));
            });
        }

        // 송장 인쇄 (TabOrderDHForm.RunPrint) of the courier's label form that makeForm saves, for orders D-1 and D-3 (two
        // receivers) of the paid member; numbers from the contract account, one per bundle, saved on them; D-2 not chosen keeps none.
        static void LabelPrint(string courier, string account, Func<CommonLib.BeatMysql, int> makeForm, Action<TabOrderDHForm> check)
        {
            var settings = (System.Configuration.ApplicationSettingsBase)typeof(mainForm).Assembly.GetType("EMP.Properties.Settings").GetProperty("Default").GetValue(null);
            string[] keys = { "DelivCheckUrl", "IdCheckUrl", "EMP_emp_omp_kr_co_fenralix_amp_EMP_OMPService" };
            string[] urls = keys.Select(k => (string)settings[k]).ToArray();
            string file, deliverName = AppData.UseDeliverName, running = AppData.RunningPath;
            var shown = new List<string>();
            using (var amp = SignIn(true, out file))
            using (var m = OrdersTests.OpenOrderDb("excel_form", "print_deliv_form"))
            using (var t = new Timer { Interval = 100 })
            {
                t.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(o => o.GetType().Name == "MessageBoxForm").ToList())
                    {
                        shown.Add((string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box));
                        box.Close();
                    }
                };
                t.Start();
                try
                {
                    for (int i = 0; i < keys.Length; i++) settings[keys[i]] = Regex.Replace(urls[i], @"^http://[^/]+", Program.a.buAPIDH);
                    AppData.UseDeliverName = courier;
                    AppData.User.DBServerIP = "127.0.0.1";
                    AppData.User.AMPLogined = true;
                    // the label layouts beside EMP.exe: the test's own folder
                    AppData.RunningPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
                    int form = makeForm(m);
                    var chosen = new[] { "D-1", "D-3" }.ToDictionary(o => o, o => OrdersTests.AddOrder(m, o, "신규주문"));
                    long other = OrdersTests.AddOrder(m, "D-2", "신규주문");
                    m.Execute("update order_master set deliv_method='선결제', gzip='48058', gaddress='부산광역시 해운대구 센텀중앙로 79'");
                    m.Execute("update order_master set gname='김철수' where ocode='D-3'");

                    using (var grid = new ChosenOrders { Sql = "select * from order_master where ocode in ('D-1','D-3') ORDER BY number" })
                    using (var f = new TabOrderDHForm(grid))
                    {
                        f.Show();
                        typeof(TabOrderDHForm).GetMethod("RunPrint", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, new object[] { form, false });
                        Assert.Equal("", string.Join("\n", shown));
                        check(f);
                    }
                    var saved = chosen.Values.Select(pk => m.GetDataSet("select sender, sendno from order_master where number=" + pk, "o").Tables["o"].Rows[0]).ToArray();
                    Assert.Equal(new[] { courier, courier }, saved.Select(r => Convert.ToString(r["sender"])));
                    Assert.Equal(new[] { "100000000000", "100000000001" }, saved.Select(r => Convert.ToString(r["sendno"])).OrderBy(o => o));
                    Assert.Equal("", Convert.ToString(m.GetDataSet("select sendno from order_master where number=" + other, "o").Tables["o"].Rows[0]["sendno"]));
                    Assert.Equal(100000000002L, (long)((JArray)JObject.Parse(File.ReadAllText(file))["deliv_accounts"]).First(o => (string)o["id"] == account)["next_no"]);
                }
                finally
                {
                    for (int i = 0; i < keys.Length; i++) settings[keys[i]] = urls[i];
                    AppData.UseDeliverName = deliverName;
                    AppData.RunningPath = running;
                }
            }
        }

        // the order grid the label form prints from: its chosen orders
        class ChosenOrders : Control, IPrintable
        {
            public string Sql;
            public string GetSQLByGrid(bool selected) { return Sql; }
        }

        // Opens the FAX window for two numbers, presses 보내기 and returns the caption of the message box it shows.
        static string PressSend(string sheet)
        {
            string caption = null;
            using (var f = new SendFaxForm(new[] { "031-111-2222", "031-333-4444" }, sheet, new long[0]))
            using (var t = new Timer { Interval = 100 })
            {
                t.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(o => o.GetType().Name == "MessageBoxForm").ToList())
                    {
                        caption = box.Text;
                        box.Close();
                    }
                };
                f.Show();
                t.Start();
                typeof(SendFaxForm).GetMethod("sendBT_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
                t.Stop();
                f.Close();
            }
            return caption;
        }

        // 쇼핑몰 ID 추가, ESM 2.0 옥션: 연결 테스트 and then 저장 each run the form's check first; the ESM 1.0 옥션 account of
        // the same ID is offered (and added) on the first one only, as it is then among the accounts in use.
        [Fact]
        public void ConfigFormDetail_AddsTheMatchingESM1AccountOnce()
        {
            string file;
            var malls = AppData.User.usingMalls;
            using (SignIn(true, out file))
            using (var f = new ConfigFormDetail(0, new Form()))
            {
                AppData.User.usingMalls = new List<string>();
                Func<string, TextBox> box = n => (TextBox)typeof(ConfigFormDetail).GetField(n, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);
                box("SiteCode").Tag = "A522";
                box("SiteCode").Text = "옥션(ESM2.0)";
                box("ID").Text = "esmseller";
                box("Password").Text = "esm1234";
                var check = typeof(ConfigFormDetail).GetMethod("checkValidation", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                try
                {
                    var asked = OrdersTests.Answering(() => { Assert.True((bool)check.Invoke(f, null)); Assert.True((bool)check.Invoke(f, null)); });
                    Assert.Equal(new[] { "ESM 2.0 또는 11번가(단일) 계정 추가" }, asked);
                }
                finally
                {
                    AppData.User.usingMalls = malls;
                }
            }
            Assert.Single(((JArray)JObject.Parse(File.ReadAllText(file))["siteids"]).Where(o => (string)o["lcode"] == "A001" && (string)o["id"] == "esmseller"));
        }
    }
}
