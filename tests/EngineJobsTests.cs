using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CommonData;
using CommonLib;
using EMP;
using EMP.Common;
using EMPServer;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EMP.Tests
{
    /// <summary>
    /// The mall jobs end to end: EMP queues them with its own classes (AppWork, ProdProcess), the work server runs them
    /// through the stand-in mall's engine (engine/B999.dll beside the tests) against the stand-in mall (SCMLoginPage on a
    /// free 127.0.0.1 port), and EMP's completion (WorkBackGround.FindEndingWorkingAndDo) saves what came back. The mall
    /// table comes from the AMP stand-in signed in as a paid account, its B999 row pointed at this test's mall.
    /// </summary>
    [Collection("ProductsDB")]
    public class EngineJobsTests : IClassFixture<WorkServerFixture>, IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "engine-" + Guid.NewGuid().ToString("N"));
        readonly IDisposable amp;
        readonly SCMLoginPage.MallSite mall;
        readonly mainForm oldMain = Program.mf;
        mainForm main;
        DMall site;

        public EngineJobsTests()
        {
            Directory.CreateDirectory(dir);
            int port = EMPServerFixture.FreePort();
            amp = AMPServer.Program.Start(port, AmpTestData.Copy(dir, true), "Server=127.0.0.1;Port=3306;Uid=emp;Pwd=emp1234;CharSet=utf8;SslMode=None;");
            AppData.AmpWeb.Url = "http://127.0.0.1:" + port + "/amp/AMPWebService";
            AppData.User.AMPKey = AppData.AmpWeb.GetAuthKey2014("fenralix", "admin", "emp1234", AppData.User.GUID, AppData.User.ProgramName);
            mall = SCMLoginPage.Program.Start(EMPServerFixture.FreePort(), null);
        }

        public void Dispose()
        {
            mall.Dispose();
            amp.Dispose();
            if (main != null) { Program.mf = oldMain; main.Dispose(); }
            try { Directory.Delete(dir, true); } catch { }
        }

        // A page of the mall: a buyer's post (/shop/...), or with a seller's login the admin pages (/admin/...)
        internal static JToken MallPost(SCMLoginPage.MallSite mall, string path, params string[] kv)
        {
            var form = new NameValueCollection { { "format", "json" } };
            for (int i = 0; i + 1 < kv.Length; i += 2) form[kv[i]] = kv[i + 1];
            return JToken.Parse(new BeatHttp().SendUrl(mall.Url + path, BeatHttp.Method.POST, form));
        }

        // A seller's page (posted when kv gives a form)
        string AdminPage(string path, params string[] kv)
        {
            var http = new BeatHttp();
            http.SendUrl(mall.Url + "login", BeatHttp.Method.POST, new NameValueCollection { { "userid", "scmuser" }, { "passwd", "scmpass" } });
            var form = new NameValueCollection { { "format", "json" } };
            for (int i = 0; i + 1 < kv.Length; i += 2) form[kv[i]] = kv[i + 1];
            return kv.Length == 0 ? http.SendUrl(mall.Url + path, BeatHttp.Method.GET) : http.SendUrl(mall.Url + path, BeatHttp.Method.POST, form);
        }

        // What sign-in leaves for the jobs: the program's account, the user's mall IDs, settings, the mall table from AMP
        // and the main window (Program.mf)
        void SignedIn()
        {
            AppData.User.ProgramCode = "P0001";
            AppData.User.ProgramData = new Dictionary<string, string> { { "homedir", "" }, { "homeurl", "" }, { "homeurl_read", "" }, { "tmpdir", "" }, { "tmpurl", "" } };
            AppData.ConfigRow = new AMPDataSet().ConfigData.NewConfigDataRow();
            AppData.ConfigRow.DontUseOpenWorkingWin = true;
            AppData.GetAllMallsFromAPI();
            site = AppData.User.Malls.Single(o => o.Code == "B999");
            AppData.GetMallTable();
            AppData.MallTable.Rows.Find("B999")["url_admin"] = mall.Url + "login.html";
            Program.mf = main = new mainForm();
        }

        // EMP's background timers' work (WorkBackGround is internal)
        static void Background(string method, params object[] args)
        {
            typeof(mainForm).Assembly.GetType("EMP.WorkBackGround").GetMethod(method).Invoke(null, args);
        }

        // The signed-in user's AMP record, as sign-in reads it (rights level_string, add-ons eas)
        static Dictionary<string, string> UserInfo()
        {
            return AppUtils.JsonDecode(AppData.AmpWeb.GetUserInfo(AppData.User.AMPKey));
        }

        // The first job waiting runs on the work server; then EMP completes it as its timer does
        static DWorkProcess RunJob()
        {
            var ws = AppData.EMPServer;
            int pk = ws.WorkProcess.Where(o => o.site_code == "B999" && o.state == "대기").Min(o => o.pk);   // the one DeQueue starts
            ws.DeQueue();
            for (int i = 0; i < 300 && ws.GetEndingProcessCount(AppData.User.ProgramCode, AppData.User.UserID) == 0 && ws.WorkProcess.Single(o => o.pk == pk).state != "오류"; i++)
                Thread.Sleep(100);
            Background("FindEndingWorkingAndDo", pk);
            var w = ws.WorkProcess.Single(o => o.pk == pk);
            ws.DeleteProcess(pk);
            return w;
        }

        string Buy()
        {
            return (string)MallPost(mall, "shop/order", "pname", "면 양말", "price", "4500", "count", "2", "gname", "홍길동", "ghtel", "010-1111-2222", "gaddress", "서울 중구 세종대로 110")["ocode"];
        }

        // 주문 가져오기: the mall's new (paid) order lands in order_master as a 신규주문 of the mall account.
        [Fact]
        public void CollectOrders_PutsTheMallsNewOrderIntoOrderMaster()
        {
            using (var m = OrdersTests.OpenOrderDb())
            {
                SignedIn();
                string ocode = Buy();

                AppWork.AddScrapOrderWorkFunc(true, true, false, false, new List<DMall> { site }, AppWork.GetGroupCode("주문가져오기"), false);
                var w = RunJob();

                Assert.Equal("완료", w.state);
                var row = m.GetDataSet("select * from order_master where site_code='B999' and site_id='scmuser'", "o").Tables["o"].Rows.Cast<DataRow>().Single();
                Assert.Equal(ocode, row["ocode"]);
                Assert.Equal("신규주문", row["state"]);
                Assert.Equal("홍길동", row["gname"]);
                Assert.Equal(9000m, Convert.ToDecimal(row["price"]));
            }
        }

        // 주문 가져오기 완료: orders that come back and cannot be saved (one of them without an address) end the job as
        // failed with the reason, not as done.
        [Fact]
        public void CollectOrders_SaveFailing_EndsTheJobFailed()
        {
            using (var m = OrdersTests.OpenOrderDb())
            {
                SignedIn();
                var ws = AppData.EMPServer;
                var info = new DShopInfo { site_code = "B999", id = "scmuser", account_code = "P0001", worker_id = "tester", group_code = "주문가져오기" };
                info.action.Add(DAction.Order신규주문수집);
                ws.AddQueue(info);
                int pk = ws.WorkProcess.Max(o => o.pk);
                ws.SetResultObject(pk, new List<DOrderData> { new DOrderData { site_code = "B999", site_id = "scmuser", ocode = "N1", pname = "면 양말", gname = "홍길동" } });

                var result = new DWorkResult();
                Background("DoCompleteWorking", ws.GetProcessInfoByPK(pk), result);
                ws.DeleteProcess(pk);
                Assert.False(result.result);
                Assert.NotEqual("", result.msg);
                Assert.Equal(0, m.SelectCountQuery("select count(*) from order_master"));
            }
        }

        // 송장 전송: a shipped-out order (출고) goes out with its courier and number; the order moves on to 배송중 and the
        // mall's order list shows the number. A number the mall refuses (an order it doesn't have) stays back.
        [Fact]
        public void SendInvoice_MovesTheOrderOnAndTheMallShowsTheNumber()
        {
            using (var m = OrdersTests.OpenOrderDb())
            {
                SignedIn();
                string ocode = Buy();
                foreach (var o in new[] { ocode, "19990101-99999" })
                    OrdersTests.AddOrder(m, o, "출고", "B999", "scmuser");
                m.Execute("update order_master set sender='CJ대한통운', sendno='6012345678901'");

                AppWork.AddSendOrderWorkFunc(true, true, false, false, new List<DMall> { site }, AppWork.GetGroupCode("송장전송"), false);
                var w = RunJob();

                Assert.Equal("1건 처리완료 / 1건 실패", w.state_msg);
                Assert.Equal("배송중", m.SelectFieldQuery("select state from order_master where ocode='" + ocode + "'"));
                Assert.Equal("출고", m.SelectFieldQuery("select state from order_master where ocode='19990101-99999'"));
                Assert.Contains("6012345678901", AdminPage("admin/orders"));
            }
        }

        // 퀵수집 (F10): one key queues the new orders and the new questions of every account at once, as the 퀵수집
        // settings ask; both land in EMP.
        [Fact]
        public void QuickScrap_BringsOrdersAndQuestionsInOneGo()
        {
            using (var m = OrdersTests.OpenOrderDb("cs", "cs_cmt"))
            {
                SignedIn();
                AppData.User.AMPUserLevelString = UserInfo()["level_string"];
                var c = AppData.ConfigRow;
                c.useQOrder1 = c.useQCS1 = true;
                c.useQOrder2 = c.useQOrder3 = c.useQCS2 = c.useQCS3 = false;
                string ocode = Buy();
                string qid = (string)MallPost(mall, "shop/qna", "type", "상품문의", "subject", "재입고", "content", "언제 들어오나요?")["qid"];

                AppWork.DoQuickScrap();
                for (int i = 0; i < 100 && AppData.EMPServer.WorkProcess.Count(o => o.site_code == "B999") < 2; i++) Thread.Sleep(100);
                Assert.All(new[] { RunJob(), RunJob() }, w => Assert.Equal("완료", w.state));

                Assert.Equal("신규주문", m.SelectFieldQuery("select state from order_master where ocode='" + ocode + "'"));
                Assert.Equal("언제 들어오나요?", m.SelectFieldQuery("select qcontent from cs where number=" + CSProcess.GetPK(m, "B999", "scmuser", qid)));
            }
        }

        // 스케쥴러: the order, CS and product schedulers set up on their windows and run by this user ("이 사용자로 실행")
        // each fire their job at the minute set: the new order, the new question and the product waiting to be listed
        // come in / go out. Schedulers are add-ons (EAS m0011/m0013/m0014) of the paid account.
        [Fact]
        public void Schedulers_FireTheirJobsAtTheMinuteSet()
        {
            using (var p = ProductsTests.Setup())
            {
                string prodConn = AppData.User.UserConnProd;
                using (var m = OrdersTests.OpenOrderDb("cs", "cs_cmt", "config"))
                {
                    AppData.User.UserConnProd = prodConn;
                    SignedIn();
                    foreach (var eas in AppUtils.JsonDecodeObject(UserInfo()["eas"])) AppData.AddEAS(eas.Key.ToLower(), Convert.ToBoolean(eas.Value));
                    ProductsTests.AddProduct(p, "S1", "스케쥴 상품", 15000);
                    ProdProcess.SaveDataShopDetailMall(p, "B999", "S1");
                    string ocode = Buy();
                    string qid = (string)MallPost(mall, "shop/qna", "type", "상품문의", "subject", "배송", "content", "언제 오나요?")["qid"];
                    DateTime at = DateTime.Now;
                    foreach (var f in new SchedulerConfigForm[] { new TabOrderAutomationForm(), new TabCSAutomationForm(), new TabProdAutomationForm() })
                        using (f)
                        {
                            DataRow row = AppData.AMPDataSet1.Tables[f is TabOrderAutomationForm ? "OASConfig" : f is TabCSAutomationForm ? "CASConfig" : "PASConfig"].Rows[0];
                            row["useMallLimit"] = false;   // every mall in automatic use (another test may have left a limit set)
                            foreach (var slot in new[] { "Normal", "Friday", "Sat", "Sun" })
                            {
                                row["use" + slot] = true;
                                row["use" + slot + "Hour"] = at.Minute;
                                row["use" + slot + (f is TabOrderAutomationForm ? "W2" : "W1")] = true;   // 신규주문 수집 / 문의 수집 / 상품등록
                            }
                            f.Show();
                            f.Controls.OfType<System.Windows.Forms.Panel>().SelectMany(o => o.Controls.OfType<System.Windows.Forms.Button>()).Single(b => b.Text == "이 사용자로 실행").PerformClick();
                            f.Close();
                        }

                    foreach (var check in new[] { "CheckToStartOAS", "CheckToStartCAS", "CheckToStartPAS" })
                        Background(check, at);
                    // 신규주문, 문의 + 긴급메세지 (the CS scheduler's 문의 수집 takes both), 상품등록
                    Assert.Equal(4, AppData.EMPServer.WorkProcess.Count(o => o.site_code == "B999"));
                    Assert.All(Enumerable.Range(0, 4).Select(i => RunJob()).ToList(), w => Assert.Equal("완료", w.state));

                    Assert.Equal("신규주문", m.SelectFieldQuery("select state from order_master where ocode='" + ocode + "'"));
                    Assert.Equal("언제 오나요?", m.SelectFieldQuery("select qcontent from cs where number=" + CSProcess.GetPK(m, "B999", "scmuser", qid)));
                    Assert.Equal("판매중", p.SelectFieldQuery("select state from shop_slave where code='S1' and site_code='B999'"));
                }
            }
        }

        // 스케쥴러 예외일: today, listed after a comma and a space, keeps the order scheduler from firing today.
        [Fact]
        public void Scheduler_SkipsAnExceptionDateListedAfterASpace()
        {
            var row = new AMPDataSet().OASConfig.NewOASConfigRow();
            row.useExceptionByDate = true;
            var check = typeof(mainForm).Assembly.GetType("EMP.WorkBackGround").GetMethod("CheckOASException", BindingFlags.NonPublic | BindingFlags.Static);
            Func<string, bool> runs = dates => { row.useExceptionByDateText = dates; return (bool)check.Invoke(null, new object[] { row }); };
            Assert.True(runs("2000-01-01"));
            Assert.False(runs("2000-01-01, " + DateTime.Now.ToString("yyyy-MM-dd")));
        }

        // The orders' later life on the mall: 주문 확인 (발주확인) confirms EMP's new order at the mall; after the mall ships it
        // and the buyer confirms receipt of the other, 상태 동기화 moves EMP's orders to 배송중 / 수취확인; 정산 가져오기 then saves the confirmed order's settlement.
        [Fact]
        public void ConfirmSyncAndSettle_FollowTheMallsOrders()
        {
            using (var m = OrdersTests.OpenOrderDb("order_payback"))
            {
                SignedIn();
                string shipped = Buy(), received = Buy();
                foreach (var o in new[] { shipped, received })
                    OrdersTests.AddOrder(m, o, "신규주문", "B999", "scmuser");
                var sites = new List<DMall> { site };

                AppWork.AddScrapOrderWorkFunc(true, false, true, false, sites, AppWork.GetGroupCode("주문수집"), false);
                Assert.Equal("완료", RunJob().state);
                Assert.All((JArray)JToken.Parse(AdminPage("admin/orders?format=json")), o => Assert.Equal("배송준비중", (string)o["state"]));

                foreach (var o in new[] { shipped, received })
                    AdminPage("admin/orders/invoice", "ocode", o, "sender", "CJ대한통운", "sendno", "60100" + o.Substring(9));
                MallPost(mall, "shop/confirm", "ocode", received);
                AppWork.AddScrapOrderWorkFunc(true, false, false, true, sites, AppWork.GetGroupCode("주문수집"), false);
                Assert.Equal("2건 처리완료", RunJob().state_msg);
                Assert.Equal("배송중", m.SelectFieldQuery("select state from order_master where ocode='" + shipped + "'"));
                Assert.Equal("수취확인", m.SelectFieldQuery("select state from order_master where ocode='" + received + "'"));

                AppWork.AddScrapPayBackWorkFunc(sites, AppWork.GetGroupCode("정산수집"), false);
                Assert.Equal("1건 처리완료", RunJob().state_msg);
                var pay = m.GetDataSet("select * from order_payback", "p").Tables["p"].Rows.Cast<DataRow>().Single();
                Assert.Equal(received, pay["ocode"]);
                Assert.Equal(8100L, Convert.ToInt64(pay["wprice"]));
                Assert.Equal(DateTime.Today, Convert.ToDateTime(m.SelectFieldQuery("select remit_date from order_master where ocode='" + received + "'")).Date);
            }
        }

        // ERP 보내기: the new orders go to the ERP as order sheets (출고요청) and are marked sent (erpOrder), the cancelled
        // and exchange orders as returns (회수요청, erpSale); the stand-in mall's admin keeps the seller's ERP inbox.
        [Fact]
        public void ErpSend_OrderSheetsAndReturns()
        {
            using (var m = OrdersTests.OpenOrderDb())
            {
                SignedIn();
                DBAlterFrom.AddMissingTables(m, m, null);
                long sheet = OrdersTests.AddOrder(m, "E-1", "신규주문", "B999", "scmuser");
                long back = OrdersTests.AddOrder(m, "E-2", "교환요청", "B999", "scmuser");

                AppWork.AddSendErpWorkFunc(true, true, site, AppWork.GetGroupCode("ERP보내기"), false);
                Assert.All(new[] { RunJob(), RunJob() }, w => Assert.Equal("1건 처리완료 / 0건 실패", w.state_msg));

                Assert.Equal("1", m.SelectFieldQuery("select erpOrder from order_master where number=" + sheet));
                Assert.Equal("1", m.SelectFieldQuery("select erpSale from order_master where number=" + back));
                var erp = (JArray)JToken.Parse(AdminPage("admin/erp?format=json"));
                Assert.Equal(new[] { "order E-1", "sale E-2" }, erp.Select(o => o["kind"] + " " + o["ocode"]).ToArray());
            }
        }

        // 벨다로 (설치배송 sellers): 교환정보 수집 brings the mall's purchase-confirmed settlements from the day asked into
        // order_beldaro by month; 출고지 보내기 sends the first ship-from of a delivered installation order and marks it on
        // the order (outshipping1).
        [Fact]
        public void Beldaro_CollectsSettlementsAndSendsShipFrom()
        {
            using (var m = OrdersTests.OpenOrderDb())
            {
                SignedIn();
                DBAlterFrom.AddMissingTables(m, m, null);
                AppData.User.beldaroCustom = true;
                try
                {
                    string ocode = Buy();
                    AdminPage("admin/orders/invoice", "ocode", ocode, "sender", "CJ대한통운", "sendno", "601000001");
                    MallPost(mall, "shop/confirm", "ocode", ocode);
                    long pk = OrdersTests.AddOrder(m, ocode, "배송중", "B999", "scmuser");
                    m.Execute("update order_master set misc1='설치배송', user_custom_str1='침대', outshipping_date=curdate(), ddate=now() where number=" + pk);
                    var sites = new List<DMall> { site };

                    AppWork.AddScrapBeldaroWorkFunc(sites, AppWork.GetGroupCode("교환정보수집"), false, DateTime.Today.ToString("yyyy-MM-dd"));
                    Assert.Equal("1건 처리완료", RunJob().state_msg);
                    var row = m.GetDataSet("select * from order_beldaro", "b").Tables["b"].Rows.Cast<DataRow>().Single();
                    Assert.Equal(ocode, row["ocode"]);
                    Assert.Equal("정산", row["type"]);
                    Assert.Equal(DateTime.Today.ToString("yyyyMM"), Convert.ToString(row["month"]));

                    AppWork.AddSendBeldaroWorkFunc(sites, AppWork.GetGroupCode("출고지등록"), false);
                    Assert.Equal("1건 처리완료 / 0건 실패", RunJob().state_msg);
                    Assert.Equal("1", m.SelectFieldQuery("select outshipping1 from order_master where number=" + pk));
                    Assert.NotEmpty((string)((JArray)JToken.Parse(AdminPage("admin/orders?format=json"))).Single()["outshipping1"]);
                }
                finally
                {
                    AppData.User.beldaroCustom = false;
                }
            }
        }

        // 문의 가져오기 / 답변 전송: the buyer's question comes into EMP's CS list; the answer written there goes back to the
        // mall's question and the CS row is marked sent (전송완료).
        [Fact]
        public void CollectCSAndSendAnswer_WorkBothWays()
        {
            using (var m = OrdersTests.OpenOrderDb("cs", "cs_cmt"))
            {
                SignedIn();
                string qid = (string)MallPost(mall, "shop/qna", "type", "상품문의", "qname", "최문의", "subject", "사이즈", "content", "280도 맞나요?")["qid"];

                AppWork.AddScrapCSWorkFunc(true, true, false, false, new List<DMall> { site }, AppWork.GetGroupCode("문의가져오기"));
                Assert.Equal("완료", RunJob().state);
                int pk = CSProcess.GetPK(m, "B999", "scmuser", qid);
                Assert.Equal("280도 맞나요?", m.SelectFieldQuery("select qcontent from cs where number=" + pk));

                CSProcess.SaveCS(m, pk, "답변", "네 맞습니다", "");
                AppWork.AddSendCSWorkFunc(true, true, false, false, new List<DMall> { site }, AppWork.GetGroupCode("답변전송"));
                var w = RunJob();

                Assert.Equal("1건 완료 / 0건 실패", w.state_msg);
                Assert.Equal("전송완료", m.SelectFieldQuery("select state from cs where number=" + pk));
                Assert.Equal("네 맞습니다", (string)((JArray)JToken.Parse(AdminPage("admin/qna?format=json"))).Single()["answer"]);
            }
        }

        // The product jobs run through BaseShop's loops on one product, each from the state EMP keeps: 등록 lists it on the
        // mall and stores the mall's product number as its code there (shop_slave.reg_code); then 수정, 일시품절, 복구,
        // 연장 (종료대기), 판매취소, 재등록 (listed anew) and 동기화 (the mall's own sold-out) each leave their state in shop_slave.
        [Fact]
        public void ProductActions_RunInTurnOnOneProduct()
        {
            using (var m = ProductsTests.Setup())
            {
                SignedIn();
                ProductsTests.AddProduct(m, "R2", "작업 상품", 12000);
                Func<DAction, ProdState, int, DWorkProcess> run = (action, from, value) =>
                {
                    ProdProcess.StartWokingDo(new DProdWorkingData { codes = new[] { "R2" }, fromState = from, RunAction = action }, site, value, AppWork.GetGroupCode("퀵작업"), false, true);
                    return RunJob();
                };
                Func<string, string> slave = f => m.SelectFieldQuery("select " + f + " from shop_slave where code='R2' and site_code='B999' and reg_id='scmuser'");
                Func<JToken> listed = () => ((JArray)JToken.Parse(AdminPage("admin/products?format=json"))).Last();   // 재등록 lists it anew
                Assert.Equal("1건 완료 / 0건 실패 ( 세트명 : 기본 세트 )", run(DAction.Prod상품등록, ProdState.판매대기, 1).state_msg);
                Assert.Equal("R2", (string)listed()["code"]);
                Assert.Equal("12000", (string)listed()["price"]);
                Assert.Equal((string)listed()["no"], slave("reg_code"));
                Assert.Equal("판매중", slave("state"));

                m.Execute("update shop_detail_mall set site_sprice=13000 where code='R2'");
                Assert.Equal("1건 완료 / 0건 실패", run(DAction.Prod상품수정, ProdState.판매중, 0).state_msg);
                Assert.Equal("13000", (string)listed()["price"]);
                run(DAction.Prod일시품절, ProdState.판매중, 0);
                Assert.Equal("일시품절", (string)listed()["state"]);
                Assert.Equal("일시품절", slave("state"));
                run(DAction.Prod일시품절복구, ProdState.일시품절, 0);
                Assert.Equal("판매중", slave("state"));
                string edate = (string)listed()["edate"];
                m.Execute("update shop_detail_mall set slave_state='종료대기' where code='R2'");   // the sale period nears its end
                run(DAction.Prod상품연장, ProdState.종료대기, 30);
                Assert.Equal(DateTime.Parse(edate).AddDays(30), DateTime.Parse((string)listed()["edate"]));
                Assert.Equal(DateTime.Parse(edate).AddDays(30), Convert.ToDateTime(slave("reg_edate")).Date);
                run(DAction.Prod상품취소, ProdState.판매중, 0);
                Assert.Equal("판매종료", (string)listed()["state"]);
                Assert.Equal("판매취소", slave("state"));
                run(DAction.Prod상품재등록, ProdState.판매취소, 1);
                Assert.Equal("판매중", slave("state"));
                AdminPage("admin/products/soldout", "no", (string)listed()["no"]);
                run(DAction.Prod상품동기화, ProdState.판매중, 0);
                Assert.Equal("일시품절", slave("state"));
            }
        }

        // 재등록 of two products where the mall still sells the first: that one fails, the second is listed anew.
        [Fact]
        public void Reregister_RefusesAProductOnSaleAndGoesOnToTheNext()
        {
            using (var m = ProductsTests.Setup())
            {
                SignedIn();
                ProductsTests.AddProduct(m, "R3", "팔리는 상품", 12000);
                ProductsTests.AddProduct(m, "R4", "취소한 상품", 9000);
                Func<DAction, ProdState, string[], DWorkProcess> run = (action, from, codes) =>
                {
                    ProdProcess.StartWokingDo(new DProdWorkingData { codes = codes, fromState = from, RunAction = action }, site, 1, AppWork.GetGroupCode("퀵작업"), false, true);
                    return RunJob();
                };
                run(DAction.Prod상품등록, ProdState.판매대기, new[] { "R3", "R4" });
                run(DAction.Prod상품취소, ProdState.판매중, new[] { "R4" });

                Assert.Equal("1건 완료 / 1건 실패 ( 세트명 : 기본 세트 )", run(DAction.Prod상품재등록, ProdState.판매취소, new[] { "R3", "R4" }).state_msg);
                Assert.Equal("판매중", m.SelectFieldQuery("select state from shop_slave where code='R4' and site_code='B999' and reg_id='scmuser'"));
            }
        }

        // BaseShop.SubStr takes the end index, not a length
        [Fact]
        public void SubStrCutsFromStartToEnd()
        {
            Assert.Equal("cd", BaseShop.SubStr("abcdef", 2, 4));
            Assert.Equal("d", BaseShop.SubStr("abcdef", 3, 4));
        }

        // BaseShop.SubStr: an end equal to the string's length cuts up to the last character
        [Fact]
        public void SubStrEndingAtTheLengthKeepsTheTail()
        {
            Assert.Equal("abcdef", BaseShop.SubStr("abcdef", 6));
            Assert.Equal("cdef", BaseShop.SubStr("abcdef", 2, 6));
        }

        // Miplatform dataset of a query with no rows: an empty dataset with its id, not null
        [Fact]
        public void MiplatformDatasetOfNoRecordsIsEmpty()
        {
            var ds = BaseShop.GetDataToMiplatformXML("dataset", null, new List<Dictionary<string, object>>(), "ds_list", "");
            Assert.Equal("<dataset id=\"ds_list\" />", ds.ToString());
        }

        // 퀵 작업실행 on the product's row of this mall account as the product list hands it over (code, site_code, site_id,
        // slave_state): what the window lists; the chosen job is made (its notice closed) and left for RunJob.
        string Quick(BeatMysql m, string code, string action)
        {
            var t = DBQuery.Select(m, "select code, site_code, site_id, slave_state from shop_detail_mall where code=@code and site_code='B999'", "@code", code);
            using (var g = new C1.Win.C1FlexGrid.C1FlexGrid { DataSource = t })
            using (var f = new TabProdQuickWorkForm(g.Rows.Cast<C1.Win.C1FlexGrid.Row>().Skip(g.Rows.Fixed).ToList()))
            using (var closer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                closer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(o => o.GetType().Name == "MessageBoxForm").ToList().ForEach(o => o.Close());
                f.Show();
                string listed = string.Join(",", f.Controls.OfType<ListBox>().Single().Items.Cast<string>());
                f.Controls.OfType<ComboBox>().Single().SelectedItem = action;
                closer.Start();
                f.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(o => o.Text == "작업실행").PerformClick();
                closer.Stop();
                return listed;
            }
        }

        // The mall's product by its number
        JToken MallProduct(string no)
        {
            return ((JArray)JToken.Parse(AdminPage("admin/products?format=json"))).Single(o => (string)o["no"] == no);
        }

        // 상품 가져오기 › 신규상품으로 추가 (수집한 쇼핑몰 상품코드를 마스터코드로 지정하여 신규등록) › 적용하기: the mall's product becomes
        // a product linked to its listing (판매중, the mall's number), 퀵 작업실행 lists it so, and its 일시품절, then its job by
        // state (일시품절복구), then 상품수정 (with the account's base set, as it has none of its own) reach the mall.
        [Fact]
        public void ImportedProduct_IsOnSale_AndQuickSoldOutReachesTheMall()
        {
            using (var m = ProductsTests.Setup())
            {
                SignedIn();
                string no = (string)JToken.Parse(AdminPage("admin/products/regist", "name", "가져온 상품", "price", "7000"))["no"];
                string scrap = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "scrap", "B999", "scmuser");
                if (Directory.Exists(scrap)) Directory.Delete(scrap, true);
                using (var w = new TabProdScrapWindowFullAuto(site))
                {
                    RunnerTests.StartImport(w);
                    var ingTb = (DataTable)typeof(TabProdScrapWindowFullAuto).GetField("ingTb", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(w);
                    for (int i = 0; i < 600 && ingTb.Rows.Count == 0; i++) { Application.DoEvents(); Thread.Sleep(100); }
                    Func<string, object[], object> call = (name, args) => typeof(TabProdScrapWindowFullAuto).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(w, args);
                    call("마스터2ToolStripMenuItem_Click", new object[] { null, EventArgs.Empty });
                    call("bg1_DoWork", new object[] { null, new DoWorkEventArgs(null) });   // 적용하기's work
                }
                Assert.Equal("판매중", DBQuery.Field(m, "select state from shop_slave where code=@code and site_code='B999' and reg_id='scmuser'", "@code", no));
                Assert.Equal(no, DBQuery.Field(m, "select slave_reg_code from shop_detail_mall where code=@code and site_code='B999' and site_id='scmuser'", "@code", no));
                Assert.Equal(site.Name + "(scmuser) [판매중] 1건", Quick(m, no, "일시품절"));
                Assert.Equal("1건 완료 / 0건 실패", RunJob().state_msg);
                Assert.Equal("일시품절", (string)MallProduct(no)["state"]);
                Assert.Equal(site.Name + "(scmuser) [일시품절] 1건", Quick(m, no, "상태별 기본 작업"));   // 복구
                RunJob();
                Assert.Equal("판매중", (string)MallProduct(no)["state"]);
                Quick(m, no, "상품수정");   // an imported product has no set of its own: the account's base set
                Assert.Equal("1건 완료 / 0건 실패", RunJob().state_msg);
            }
        }

        // 상품 엑셀 업로드: a new product uploaded by Excel waits for sale on the account (판매대기); 퀵 작업실행 lists it so and its
        // job by state (상품등록) lists it on the mall; listed (판매중), its job by state is 수정, which the mall takes.
        [Fact]
        public void UploadedProduct_QuickJobsByStateRegisterThenEditItOnTheMall()
        {
            using (var m = ProductsTests.Setup())
            {
                SignedIn();
                string file = Path.Combine(dir, "upload.xls");
                ProductsTests.WriteUploadFile(file, new[] { "업체상품코드", "상품명", "판매가" }, new[] { "UP002", "올린 상품", "8000" });
                using (var pig = new EMP.VelnoVel.Excel.ProdUploadProcess(file, EMP.VelnoVel.Excel.ProdUploadProcess.ProdUpoadByEXCELorXMLMode.EXCEL, EMP.VelnoVel.Excel.ProdUploadProcess.ProdUpoadType.MASTER, false, true, false, false, false, null, null))
                    pig.ProdUpoadByEXCELorXML(1);
                Assert.Equal(site.Name + "(scmuser) [판매대기] 1건", Quick(m, "UP002", "상태별 기본 작업"));
                RunJob();
                var listed = ((JArray)JToken.Parse(AdminPage("admin/products?format=json"))).Last();
                Assert.Equal("UP002", (string)listed["code"]);
                Assert.Equal(site.Name + "(scmuser) [판매중] 1건", Quick(m, "UP002", "상태별 기본 작업"));   // 수정
                Assert.Equal("1건 완료 / 0건 실패", RunJob().state_msg);
            }
        }

        // 갤러리 갱신: the mall's products on sale, as many and in the order asked, become the account's gallery rows.
        [Fact]
        public void GalleryRefresh_TakesTheMallsProductsOnSale()
        {
            using (var m = ProductsTests.Setup())
            {
                using (var init = new DBInit()) m.Execute(init.SERVER_PROD_DB_INIT_SQL["gallery"]);
                SignedIn();
                foreach (var p in new[] { "9000", "7000", "8000" })
                    AdminPage("admin/products/regist", "code", "G" + p, "name", "갤러리 " + p, "price", p);
                AdminPage("admin/products/soldout", "no", (string)((JArray)JToken.Parse(AdminPage("admin/products?format=json")))[1]["no"]);

                Assert.Contains(site, TabGallerySyncForm.GalleryMalls());   // the accounts the refresh window offers
                ProdProcess.StartGalleryDo(site, "1", "price", false, new List<string>());
                Assert.Equal("1건 처리완료", RunJob().state_msg);
                var row = m.GetDataSet("select * from gallery", "g").Tables["g"].Rows.Cast<DataRow>().Single();
                Assert.Equal("갤러리 8000", row["name"]);
                Assert.Equal("scmuser", row["site_id"]);
            }
        }
    }
}
