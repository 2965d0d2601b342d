using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using CommonData;
using CommonLib;
using EMP;
using EMP.Common;
using EMP.TOrder;
using EMP.TOrder.Excel;
using Xunit;

namespace EMP.Tests
{
    // The order jobs of EMP (OrderProcess) against an order DB made as EMP makes it (DBInit's statements, then the
    // sign-in column step DBAlterFrom.AddMissingOrderColumns) on
    // MariaDB 127.0.0.1 (emp/emp1234, set up by .ci/run). DBInit is a Form: these tests need the X display.
    [Collection("EMP AppData")]
    public class OrdersTests
    {
        const string Db = "emp_order_test";

        static string Conn(string db)
        {
            return string.Format("Database={0};Server=127.0.0.1;Port=3306;Uid=emp;Pwd=emp1234;AllowZeroDatetime=True;allow user variables=True;AllowBatch=True;Pooling=False;Connection Timeout=5;CharSet=utf8;SslMode=None;", db);
        }

        // A fresh order DB (order_master, order_cmt and the tables asked from DBInit) and the AppData state the order code reads.
        internal static BeatMysql OpenOrderDb(params string[] more)
        {
            using (var m = new BeatMysql(Conn("mysql")))
            {
                m.Execute("CREATE DATABASE IF NOT EXISTS " + Db + " DEFAULT CHARACTER SET utf8");
            }
            var my = new BeatMysql(Conn(Db));
            Assert.True(my.CheckConnected());
            AppData.User.ProgramCode = "P0001";
            using (var init = new DBInit())
            {
                foreach (var t in new[] { "order_master", "order_cmt" }.Concat(more))
                {
                    my.Execute("DROP TABLE IF EXISTS " + t);
                    // (a later table as the sign-in step makes it: DBInit.getMakeSQLAddTable)
                    my.Execute(init.CLIENT_DB_INIT_SQL.ContainsKey(t) ? init.CLIENT_DB_INIT_SQL[t] : init.getMakeSQLAddTable(t), false, 1, 500, true);
                    // the default rows DBInit puts into a new table (base Excel form, default print form)
                    if (init.CLIENT_DB_INIT_SQL.ContainsKey(t + "_INSERT")) my.Execute(init.CLIENT_DB_INIT_SQL[t + "_INSERT"], false, 1, 500, true);
                }
            }
            // the later order columns, added at sign-in (AppData.__AlterDB)
            DBAlterFrom.AddMissingOrderColumns(my);
            AppData.User.UserID = "tester";
            AppData.User.MemberID = "tester";
            AppData.User.ProgramVersion = "EMP";
            AppData.User.UserConn = Conn(Db);
            AppData.User.UserConnProd = Conn(Db);
            AppData.User.OrderStock = false;
            AppData.User.Malls = new List<DMall>();
            AppData.ConfigRow = new AMPDataSet().ConfigData.NewConfigDataRow();
            return my;
        }

        internal static long AddOrder(BeatMysql m, string ocode, string state, string site_code = "A999", string site_id = "root", int price = 10000, int count = 2)
        {
            Assert.True(m.Insert("order_master", new Dictionary<string, string> {
                { "wdate", "__FUNC__NOW()" }, { "site_code", site_code }, { "site_id", site_id }, { "tid", "" }, { "ocode", ocode },
                { "state", state }, { "pname", "상품 " + ocode }, { "price", price.ToString() }, { "count", count.ToString() },
                { "gname", "홍길동" }, { "uniq", Guid.NewGuid().ToString("N") } }));
            return m.MysqlInsertID();
        }

        // Runs a test with a new main window as Program.mf (and the accounts given, which the order menus read), put back after
        static void WithMainForm(Action run, params DMall[] malls)
        {
            var old = Program.mf;
            var mf = Program.mf = new mainForm();
            if (malls.Length > 0) AppData.User.Malls = malls.ToList();
            try
            {
                run();
            }
            finally
            {
                Program.mf = old;
                mf.Dispose();
                if (malls.Length > 0) AppData.User.Malls = new List<DMall>();
            }
        }

        static DataRow Order(BeatMysql m, long pk)
        {
            return m.GetDataSet("select * from order_master where number=" + pk, "o").Tables["o"].Rows[0];
        }

        static int Logs(BeatMysql m, long pk)
        {
            return m.SelectCountQuery("select count(*) from order_cmt where pnumber=" + pk);
        }

        // 신규주문수집: the orders a mall job brings are stored once; collecting them again is refused as a duplicate.
        // Two lines of one order that a mall sends without product codes (O-3) are two products, not a duplicate.
        [Fact]
        public void CollectedOrdersAreStoredOnceEach()
        {
            using (var m = OpenOrderDb())
            {
                var mall = new DataTable("mall");
                mall.Columns.Add("site_code");
                mall.Columns.Add("amp_match_pcode");
                mall.Columns.Add("amp_overlap_chk");
                mall.PrimaryKey = new[] { mall.Columns["site_code"] };
                mall.Rows.Add("B999", "0", "0");
                AppData.MallTable = mall;

                Func<List<DOrderData>> orders = () => new[] { "O-1", "O-2" }.Select(o => new DOrderData {
                    site_code = "B999", site_id = "seller1", ocode = o, pcode = "P" + o, pname = "상품 " + o, popt = "", count = 1,
                    price = 5000, gname = "홍길동", gaddress = "서울", state = OrderState.신규주문 })
                    .Concat(new[] { "A", "B" }.Select(p => new DOrderData { site_code = "B999", site_id = "seller1", ocode = "O-3", pcode = "",
                        pname = "상품 " + p, popt = "", count = 1, price = 5000, gname = "홍길동", gaddress = "서울", state = OrderState.신규주문 })).ToList();

                var first = OrderProcess.AddOrderDataNew(m, orders(), "AUTO");
                Assert.All(first, r => Assert.Equal("True", r["result"]));
                var second = OrderProcess.AddOrderDataNew(m, orders(), "AUTO");
                Assert.All(second, r => Assert.Equal("이미 등록된 주문입니다.", r["result_msg"]));
                Assert.Equal(4, m.SelectCountQuery("select count(*) from order_master where site_code='B999'"));
            }
        }

        // 상태변경: the order moves to the new state (the old one kept in state_old) with a log line; asking again is refused.
        [Fact]
        public void StateChangeMovesOrderAndLogsIt()
        {
            using (var m = OpenOrderDb())
            {
                long pk = AddOrder(m, "S-1", "신규주문");
                Assert.True(OrderProcess.ChangeState(m, pk, OrderState.송장입력, "사용자 직접 명령", new[] { OrderState.신규주문 }));
                var o = Order(m, pk);
                Assert.Equal("송장입력", o["state"]);
                Assert.Equal("신규주문", o["state_old"]);
                Assert.Equal(1, Logs(m, pk));
                Assert.False(OrderProcess.ChangeState(m, pk, OrderState.송장입력, "사용자 직접 명령"));
            }
        }

        // 교환마감: the exchanged order's prices and count go to 0, and a copy keeping them (srcno = the order) is made.
        [Fact]
        public void ExchangeCloseZeroesTheOrderAndKeepsACopy()
        {
            using (var m = OpenOrderDb())
            {
                long pk = AddOrder(m, "X-1", "교환요청", price: 12000, count: 3);
                Assert.True(OrderProcess.ChangeState(m, pk, OrderState.교환마감, "사용자 직접 명령"));
                var o = Order(m, pk);
                Assert.Equal("교환마감", o["state"]);
                Assert.Equal(0L, Convert.ToInt64(o["price"]));
                Assert.Equal(0, Convert.ToInt32(o["count"]));
                var copy = m.GetDataSet("select * from order_master where srcno=" + pk, "c").Tables["c"];
                Assert.Equal(1, copy.Rows.Count);
                Assert.Equal(12000L, Convert.ToInt64(copy.Rows[0]["price"]));
                Assert.StartsWith("[사본-교환마감#" + pk + "]", Convert.ToString(copy.Rows[0]["pname"]));
            }
        }

        // 주문복사: the copy is a manual order (A999 / root, ocode + _C....) in the asked state, logged with its source.
        [Fact]
        public void CopiedOrderIsAManualOrder()
        {
            using (var m = OpenOrderDb())
            {
                long pk = AddOrder(m, "C-1", "배송중", site_code: "B999", site_id: "seller1");
                long copyPk = OrderProcess.CopyOrder(m, pk, "주문복사", OrderState.신규주문, null);
                Assert.True(copyPk > 0);
                var c = Order(m, copyPk);
                Assert.Equal("A999", c["site_code"]);
                Assert.Equal("root", c["site_id"]);
                Assert.Equal("신규주문", c["state"]);
                Assert.StartsWith("C-1_C", Convert.ToString(c["ocode"]));
                Assert.Contains("원 주문DB: " + pk, m.SelectFieldQuery("select msg from order_cmt where pnumber=" + copyPk));
            }
        }

        // 송장전송 작업: the job carries the orders of that mall account in the asked states only.
        [Fact]
        public void SendJobTakesTheAccountsOrdersInTheState()
        {
            using (var m = OpenOrderDb())
            {
                AddOrder(m, "D-1", "송장입력", "B999", "seller1");
                AddOrder(m, "D-2", "송장입력", "B999", "seller1");
                AddOrder(m, "D-3", "신규주문", "B999", "seller1");
                AddOrder(m, "D-4", "송장입력", "B999", "seller2");
                var ds = OrderProcess.GetOrderDataSet(m, new[] { OrderState.송장입력 }, "B999", "seller1", "number,ocode");
                Assert.Equal(new[] { "D-1", "D-2" }, ds.Tables[0].AsEnumerable().Select(r => Convert.ToString(r["ocode"])).OrderBy(o => o).ToArray());
            }
        }

        // 일괄입력(수기주문 A999): each filled sheet row becomes a new manual order; a row breaking a rule is refused
        // with its reason in RESULT, the others are still stored.
        [Fact]
        public void BulkInputStoresGoodRowsAndRefusesBadOnes()
        {
            using (var m = OpenOrderDb("user_data"))
            {
                AppData.User.SenderData = new Dictionary<string, string>();
                var sheet = new DataTable("sheet");
                foreach (var c in new[] { "주문일", "*주문번호", "상품명", "옵션", "수량", "판매가", "원가", "추가구매옵션", "배송료", "배송방법", "주문자", "주문자전화", "주문자핸드폰", "주문자이메일",
                    "수령자", "전화", "핸드폰", "수령자영문이름", "수령자주민등록번호(통관용)", "우편번호", "주소", "배송메세지", "배송사명", "송장번호", "사은품" })
                    sheet.Columns.Add(c);
                sheet.Rows.Add("2024-03-01", "B-1", "양말", "검정", "2", "1,200", "500", "", "2500", "선결제", "김구매", "", "010-1111-2222", "", "홍길동", "", "010-3333-4444", "", "", "06236", "서울", "", "", "", "");
                sheet.Rows.Add("2024-03-01", "B-2", "모자", "", "1", "9000", "0", "", "0", "택배", "김구매", "", "", "", "홍길동", "", "", "", "", "06236", "서울", "", "", "", "");
                new DataSet().Tables.Add(sheet);
                string text = "", file = "";
                OrderProcess.UploadOrderCopy(m, "A999", "root", null, ref text, ref file, sheet, "COPY");

                Assert.Equal("총 2건 중 1건 성공 / 1건 실패", text);
                var o = m.GetDataSet("select * from order_master", "o").Tables["o"];
                Assert.Equal(1, o.Rows.Count);
                Assert.Equal("B-1", o.Rows[0]["ocode"]);
                Assert.Equal("A999", o.Rows[0]["site_code"]);
                Assert.Equal("신규주문", o.Rows[0]["state"]);
                Assert.Equal(1200L, Convert.ToInt64(o.Rows[0]["price"]));
            }
        }

        // 블랙리스트/화이트리스트: a collected order is marked when its recipient (standard 1) or buyer (standard 0)
        // matches a list entry by name, zip code and one of the phone numbers.
        [Fact]
        public void BlackAndWhiteListsMarkMatchingRecipientsAndBuyers()
        {
            using (var m = OpenOrderDb("user_data"))
            {
                m.Execute("insert into user_data (name,gzip,tel,type,standard,memo) values ('홍길동','06236','010-1111-2222','블랙리스트',1,''),('김구매','06236','02-123-4567','화이트리스트',0,'')");
                Func<string, string, string, DOrderData> order = (gname, oname, tel) => new DOrderData {
                    gname = gname, oname = oname, gzip = "06236", gtel = "", ghtel = tel, otel = tel, ohtel = "" };
                var data = new List<DOrderData> { order("홍길동", "누구", "010-1111-2222"), order("홍길동", "누구", "010-9999-9999"), order("아무개", "김구매", "02-123-4567") };
                OrderProcess.FindAndSetBlack(m, data);
                Assert.Equal(new[] { 1, 0, 0 }, data.Select(o => (int)o.black).ToArray());
                Assert.Equal(new[] { 0, 0, 1 }, data.Select(o => (int)o.white).ToArray());
            }
        }

        // 도서산간: an order is a remote-area order when its zip is listed (standard 1) or starts with a listed 3-digit
        // prefix of the zip kind (standard 0, '신' = 5 digits), unless that prefix lists the zip as an exception (standard 2).
        [Fact]
        public void RemoteAreasByZipPrefixExactZipAndException()
        {
            using (var m = OpenOrderDb("user_data"))
            {
                m.Execute("insert into user_data (name,gzip,tel,type,standard,memo) values ('제주','632','신','도서산간',0,''),('632','63210','신','도서산간',2,''),('울릉','40200','','도서산간',1,'')");
                var data = new[] { "63200", "63210", "40200", "06236" }.Select(z => new DOrderData { gzip = z }).ToList();
                OrderProcess.FindAndSetOutskirts(m, data);
                Assert.Equal(new[] { 1, 0, 1, 0 }, data.Select(o => (int)o.outskirts).ToArray());
            }
        }

        // An order without a zip (or a short one) in the batch is just not a remote-area order; the others are still marked.
        [Fact]
        public void RemoteAreasAreMarkedBesideAnOrderWithoutZip()
        {
            using (var m = OpenOrderDb("user_data"))
            {
                m.Execute("insert into user_data (name,gzip,tel,type,standard,memo) values ('제주','632','신','도서산간',0,''),('울릉','40200','','도서산간',1,'')");
                var data = new[] { "", "63200", "12", "40200" }.Select(z => new DOrderData { gzip = z }).ToList();
                OrderProcess.FindAndSetOutskirts(m, data);
                Assert.Equal(new[] { 0, 1, 0, 1 }, data.Select(o => (int)o.outskirts).ToArray());
            }
        }

        // 고객 CS 메모 (also the note a sent 알림톡 leaves): stored as a USER comment and added to the order's CS text.
        [Fact]
        public void CustomerMemoIsStoredAndAddedToTheOrdersCS()
        {
            using (var m = OpenOrderDb())
            {
                long pk = AddOrder(m, "M-1", "신규주문");
                m.Execute("update order_master set msg3='첫 문의' where number=" + pk);
                Assert.True(OrderProcess.AddOrderCS(m, pk, "부재시 경비실"));
                Assert.Equal("부재시 경비실", m.SelectFieldQuery("select msg from order_cmt where type='USER' and pnumber=" + pk));
                var o = Order(m, pk);
                Assert.Equal("첫 문의\r\n부재시 경비실", Convert.ToString(o["msg3"]));
                Assert.False(OrderProcess.AddOrderCS(m, pk, ""));
            }
        }

        // 인쇄: the print data of the grid's orders as RunPrint reads it (form, orders, output rows); with 묶음 checked
        // the orders of one recipient (the form's group key gname,gzip,gaddress) share a group.
        [Fact]
        public void PrintDataGroupsTheOrdersOfOneRecipient()
        {
            using (var m = OpenOrderDb("excel_form", "print_form"))
            {
                // signed in (the print query reads whether the order DB is MariaDB)
                AppData.User.DBServerIP = "127.0.0.1";
                AppData.User.AMPLogined = true;
                AddOrder(m, "P-1", "신규주문");
                AddOrder(m, "P-2", "신규주문");
                m.Execute("update order_master set gname='김철수' where number=" + AddOrder(m, "P-3", "신규주문"));
                string query = "select * from order_master where ocode!='' ORDER BY number desc";

                Assert.Equal("인쇄시묻기", OrderProcess.GetPrintForm(m, 1).Tables["FormInfo"].Rows[0]["printer_name"]);
                var print = OrderProcess.GetOutputDataSet(m, query, true, 1, OutputType.인쇄);
                Assert.Equal(3, OrderProcess.GetOrders(query).Tables[0].Rows.Count);
                var rows = print.Tables["OUTPUT"].AsEnumerable().ToDictionary(r => Convert.ToString(r["ocode"]));
                Assert.Equal(rows["P-1"]["group_number"], rows["P-2"]["group_number"]);
                Assert.NotEqual(rows["P-1"]["group_number"], rows["P-3"]["group_number"]);
                Assert.Equal("4", rows["P-1"]["sum_count"]);
                Assert.Equal("2", rows["P-3"]["sum_count"]);
            }
        }

        // EXCEL 다운로드 with the local form 기본양식 (number 2; print_form has only 1): TabOrderExcelForm.MakeExcelLocal's
        // data is the chosen orders under the Excel form's columns, with the form's 착불 wording and header names.
        [Fact]
        public void ExcelDownloadReadsTheExcelForm()
        {
            using (var m = OpenOrderDb("excel_form", "print_form"))
            {
                AppData.User.DBServerIP = "127.0.0.1";
                AppData.User.AMPLogined = true;
                m.Execute("update order_master set deliv_method='택배착불' where number=" + AddOrder(m, "E-1", "신규주문"));
                var output = OrderProcess.GetOutputDataSet(m, "select * from order_master ORDER BY number desc", true, 2, OutputType.EXCEL다운로드);
                var row = output.Tables[0].Rows.Cast<DataRow>().Single();
                Assert.Equal("E-1", row["ocode"]);
                Assert.Equal("착불", row["sum_deliv_method"]);
                // the sheet's header row gets the form's names
                var ws = Yogesh.ExcelXml.ExcelXmlWorkbook.DataSetToWorkbook(output)[0];
                OrderProcess.SetExcelHeader(m, ws, 2);
                Assert.Equal("판매사이트 주문번호", ws[output.Tables[0].Columns["ocode"].Ordinal, 0].Value);
            }
        }

        // The CSV of the orders sent for the server's Excel / print (ToCsvOrder) shows the private number as 123456-7890123
        // and leaves the orders' table as it was, so the same table exported again gives the same CSV.
        [Fact]
        public void OrderCsvDashesThePrivateNumberAndLeavesTheTable()
        {
            var t = new DataTable();
            t.Columns.Add("gprivate_no2");
            t.Rows.Add("1234567890123");
            var toCsv = typeof(mainForm).Assembly.GetType("EMP.ToCsvExt").GetMethod("ToCsvOrder");
            Func<string> csv = () => (string)toCsv.Invoke(null, new object[] { t, false });
            string nl = Environment.NewLine;
            Assert.Equal("\"gprivate_no2\"" + nl + "\"123456-7890123\"" + nl, csv());
            Assert.Equal("\"gprivate_no2\"" + nl + "\"123456-7890123\"" + nl, csv());
            Assert.Equal("1234567890123", t.Rows[0]["gprivate_no2"]);
        }

        // EXCEL 다운로드 for a customer user (거래처): the server forms not for customers are left out of the list, and a listed
        // server form's number still names that form's place in the server's list, which the download reads.
        [Fact]
        public void ExcelFormListOfACustomerNumbersServerFormsByTheirPlaceInTheServerList()
        {
            string dir = Path.Combine(Path.GetTempPath(), "amp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string data = AmpTestData.Copy(dir, false);
            var d = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(data));
            ((Newtonsoft.Json.Linq.JArray)d["omp"]["excel_forms"]).Insert(0, Newtonsoft.Json.Linq.JObject.Parse("{'value':'E000','name':'본사 양식','custom_use_yn':'0','columns':[]}"));
            File.WriteAllText(data, d.ToString());
            var settings = (System.Configuration.ApplicationSettingsBase)typeof(mainForm).Assembly.GetType("EMP.Properties.Settings").GetProperty("Default").GetValue(null);
            string omp = (string)settings["EMP_emp_omp_kr_co_fenralix_amp_EMP_OMPService"], level = AppData.User.AMPUserLevel;
            int port;
            using (var m = OpenOrderDb("excel_form"))
            using (AmpTestData.SignIn(data, out port))
            {
                try
                {
                    settings["EMP_emp_omp_kr_co_fenralix_amp_EMP_OMPService"] = "http://127.0.0.1:" + port + "/amp/EMP_OMPService";
                    AppData.User.AMPUserLevel = "거래처";
                    using (var f = new TabOrderExcelForm(new Control()))
                    {
                        f.Show();
                        var list = Field<BeatListBox>(f, "FormList");
                        Func<DataRowView> server = () => list.Items.OfType<DataRowView>().FirstOrDefault(r => Convert.ToString(r["name"]) == "[서버] 기본 주문 엑셀");
                        for (int i = 0; i < 250 && server() == null; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                        Assert.DoesNotContain(list.Items.OfType<DataRowView>(), r => Convert.ToString(r["name"]) == "본사 양식");
                        Assert.Equal("E001", AppData.User.ServerExcelList[Convert.ToInt32(server()["value"]) - 10000]["value"]);
                    }
                }
                finally
                {
                    settings["EMP_emp_omp_kr_co_fenralix_amp_EMP_OMPService"] = omp;
                    AppData.User.AMPUserLevel = level;
                }
            }
            try { Directory.Delete(dir, true); } catch { }
        }

        // 주문CS with no order chosen: the box shows its Korean notice (an RTF body), not '?' marks.
        [Fact]
        public void OrderCSViewShowsKoreanText()
        {
            using (var cs = new TabOrderCS())
            {
                cs.LoadDataAsync(0, "0");
                Assert.Equal("주문을 선택하십시오.", Field<BeatRichTextBox>(cs, "csMsgView").Text.Trim());
            }
        }

        // A notice (LimitedAlert, as DoConfirmOnlyOK and the EMP tip open it) shows its HTML as text: <br> and line ends
        // break lines, other tags go, and <a href> becomes a link to its address.
        [Fact]
        public void NoticeShowsHtmlAsTextWithLinks()
        {
            using (var f = new LimitedAlert("T", "안내", "첫 줄<br>\r\n - <a href=http://127.0.0.1/help?solution=EMP&no=94>도움말</a><br>\r\n<b>끝</b>"))
            {
                var label = Field<Label>(f, "ContentLabel");
                Assert.Equal("첫 줄\r\n - 도움말\r\n끝", label.Text);
                var link = ((LinkLabel)label).Links.Cast<LinkLabel.Link>().Single();
                Assert.Equal("http://127.0.0.1/help?solution=EMP&no=94", link.LinkData);
                Assert.Equal("도움말", label.Text.Substring(link.Start, link.Length));
            }
        }

        // 상품명 정리 매니저: a rule saved with its 추가 form is listed, for every mall (site_code ALL) and last in order (rid).
        [Fact]
        public void SmartChangerListsARuleSavedWithItsForm()
        {
            using (var m = OpenOrderDb("order_replace"))
            using (var manager = new TabOrderSmartChanger(null))
            using (var add = new TabOrderSmartChangerForm(manager))
            {
                add.Show();
                Field<TextBox>(add, "srcWord").Text = "양말";
                Field<TextBox>(add, "decWord").Text = "양말(검정)";
                Field<Button>(add, "saveBT").PerformClick();
                var grid = Field<BeatGrid>(manager, "grid");
                var row = grid.Rows[grid.Rows.Fixed];
                Assert.Equal("양말(검정)", row["dec_word"]);
                Assert.Equal("ALL", row["site_code"]);
                Assert.Equal(Convert.ToString(row["number"]), Convert.ToString(row["rid"]));
            }
        }

        // 마스터 상품 검색 (the order preview's 상품 매칭): its search button finds a product, whose code shows in a column drawn with a width.
        [Fact]
        public void MasterProductSearchShowsTheFoundCodeInAColumnWithAWidth()
        {
            using (var m = ProductsTests.Setup())
            using (var d = new EMP.TOrder.Detail.ProdSearchDialog())
            {
                ProductsTests.AddProduct(m, "AMG100200300", "검색 모자", 15000);
                Field<ToolStripTextBox>(d, "KeyWord").Text = "AMG";
                Field<ToolStripButton>(d, "SearchBT").PerformClick();
                var grid = Field<BeatGrid>(d, "grid");
                int row = grid.Rows.Fixed, col = grid.Cols["code"].Index;
                Assert.Equal("AMG100200300", grid[row, col]);
                Assert.True(grid.GetCellRect(row, col, false).Width > 0);
            }
        }

        // 유선 상담 관리: an order's call memo is listed under the order's row (which merges its columns 11 to 15, one past
        // the last), and the list draws.
        [Fact]
        public void TelCSListDrawsAnOrdersCallMemo()
        {
            using (var m = OpenOrderDb("order_telcmt"))
            {
                AddCallMemo(m, AddOrder(m, "T-1", "신규주문"));
                using (var f = new TabOrderTelCSList())
                {
                    f.Show();
                    var grid = Field<BeatGrid>(Field<TabOrderTelCSListGrid>(f, "grid"), "grid");
                    Assert.Equal("전화 메모", grid[grid.Rows.Count - 1, "cs_msg"]);
                    var rc = grid.GetCellRect(0, grid.Cols["cs_msg"].Index, false);
                    using (var b = new System.Drawing.Bitmap(grid.Width, grid.Height))
                    {
                        grid.DrawToBitmap(b, new System.Drawing.Rectangle(0, 0, grid.Width, grid.Height));
                        // the headers are drawn (a drawing that stops on the way leaves the grid's empty colour)
                        Assert.NotEqual(grid.Styles.EmptyArea.BackColor.ToArgb(), b.GetPixel(rc.X + 2, rc.Y + 2).ToArgb());
                    }
                }
            }
        }

        static void AddCallMemo(BeatMysql m, long pk)
        {
            Assert.True(m.Insert("order_telcmt", new Dictionary<string, string> {
                { "wdate", "__FUNC__NOW()" }, { "wdate_ymd", DateTime.Now.ToString("yyyyMMdd") }, { "starttime", "__FUNC__NOW()" },
                { "endtime", "__FUNC__NOW()" }, { "wid", "tester" }, { "type", "USER" }, { "tel", "" }, { "pnumber", pk.ToString() },
                { "time", "0" }, { "msg", "전화 메모" } }));
        }

        // 유선 상담 관리 › 삭제: the selected call memo is deleted from order_telcmt; the order's 주문CS memo stays.
        [Fact]
        public void TelCSListDeletesTheSelectedCallMemo()
        {
            using (var m = OpenOrderDb("order_telcmt"))
            {
                long pk = AddOrder(m, "T-2", "신규주문");
                AddCallMemo(m, pk);
                Assert.True(m.Insert("order_cmt", new Dictionary<string, string> { { "wdate", "__FUNC__NOW()" }, { "type", "USER" }, { "pnumber", pk.ToString() }, { "wid", "tester" }, { "msg", "주문 메모" } }));
                long cmt = m.MysqlInsertID();
                var user = AppData.User.AMPUserInfo;
                AppData.User.AMPUserInfo = new Dictionary<string, string> { { "id", "tester" } };
                try
                {
                    using (var f = new TabOrderTelCSList())
                    {
                        f.Show();
                        var list = Field<TabOrderTelCSListGrid>(f, "grid");
                        var grid = Field<BeatGrid>(list, "grid");
                        grid.Select(grid.Rows.Count - 1, 0, grid.Rows.Count - 1, grid.Cols.Count - 1);
                        Answering(() => Press(list, "toolStripButton10_Click"));
                    }
                }
                finally { AppData.User.AMPUserInfo = user; }
                Assert.Equal(0, m.SelectCountQuery("select count(*) from order_telcmt"));
                Assert.Equal(1, m.SelectCountQuery("select count(*) from order_cmt where number=" + cmt));
            }
        }

        // Runs act: presses Save on the save-file dialog it opens (as file) and OK on its message boxes; returns their captions.
        static List<string> Saving(string file, Action act)
        {
            var captions = new List<string>();
            using (var t = new System.Windows.Forms.Timer { Interval = 100 })
            {
                t.Tick += (s, e) =>
                {
                    foreach (var f in Application.OpenForms.Cast<Form>().Where(o => o.Modal).ToList())
                    {
                        var owner = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (owner != null)
                        {
                            Func<string, object> control = n => typeof(FileDialog).GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner.GetValue(f));
                            ((ComboBox)control("fileNameComboBox")).Text = file;
                            ((Button)control("openSaveButton")).PerformClick();
                        }
                        else if (f.Controls.OfType<Button>().Any(o => o.Text == "OK"))
                        {
                            captions.Add(f.Text);
                            f.Controls.OfType<Button>().First(o => o.Text == "OK").PerformClick();
                        }
                    }
                };
                t.Start();
                act();
            }
            return captions;
        }

        class Listing : Control, IPrintable
        {
            public string Sql;
            public string GetSQLByGrid(bool Selected) { return Sql; }
        }

        // 주소록 EXCEL 내려받기: the rows come from the product DB, where the address book (ContactsList) keeps them; a column
        // TableDefine doesn't name keeps its field name.
        [Fact]
        public void AddressBookDownloadReadsTheProductDb()
        {
            using (var m = OpenOrderDb())
            {
                m.Execute("DROP TABLE IF EXISTS contacts");
                m.Execute("CREATE DATABASE IF NOT EXISTS emp_order_test_prod DEFAULT CHARACTER SET utf8");
                AppData.User.UserConnProd = Conn("emp_order_test_prod");
                using (var prod = new BeatMysql(AppData.User.UserConnProd))
                using (var init = new DBInit())
                {
                    prod.Execute("DROP TABLE IF EXISTS contacts");
                    prod.Execute(init.SERVER_PROD_DB_INIT_SQL["contacts"]);
                    prod.Execute("insert into contacts (wid,name,tel,fax,email,memo,secret) values ('tester','김주소','010-1111-2222','','','','')");
                }
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
                using (var f = new MakeServerExcelForm(new Listing { Sql = "select number,name,tel from contacts" }) { sheetNm = "주소록", tablaNm = AppData.TB_Contacts })
                {
                    f.Show();
                    Assert.Equal(new[] { "내려받기 완료" }, Saving(file, () => Field<Button>(f, "downBT").PerformClick()));
                }
                var sheet = EMP.Common.TabOrderDetailFileWindow.ReadTable(file);
                Assert.Equal("김주소", sheet.Rows[0]["이름"]);
                Assert.Equal("number", sheet.Columns[0].ColumnName);
                File.Delete(file);
            }
        }

        // 주소록 EXCEL 올리기: a sheet with 이름 and 이메일 but no 전화번호 column (one of the two is enough) saves its contact.
        [Fact]
        public void AddressBookUploadSavesASheetWithoutAPhoneColumn()
        {
            using (var m = OpenOrderDb())
            {
                m.Execute("CREATE DATABASE IF NOT EXISTS emp_order_test_prod DEFAULT CHARACTER SET utf8");
                AppData.User.UserConnProd = Conn("emp_order_test_prod");
                using (var prod = new BeatMysql(AppData.User.UserConnProd))
                using (var init = new DBInit())
                {
                    prod.Execute("DROP TABLE IF EXISTS contacts");
                    prod.Execute(init.SERVER_PROD_DB_INIT_SQL["contacts"]);
                    string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
                    using (var g = new C1.Win.C1FlexGrid.C1FlexGrid())
                    {
                        g.Rows.Fixed = g.Cols.Fixed = 0;
                        g.Rows.Count = g.Cols.Count = 2;
                        g[0, 0] = "이름"; g[0, 1] = "이메일"; g[1, 0] = "김주소"; g[1, 1] = "kim@example.com";
                        g.SaveExcel(file, C1.Win.C1FlexGrid.FileFlags.None);
                    }
                    using (var f = new ContactsExcelUpload())
                    {
                        Answering(() =>
                        {
                            f.Show();
                            Field<TextBox>(f, "UploadFileName").Text = file;
                            Field<Button>(f, "StartBT").PerformClick();
                            for (int i = 0; i < 50 && Field<System.ComponentModel.BackgroundWorker>(f, "bg1").IsBusy; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(100); }
                        });
                    }
                    Assert.Equal("kim@example.com", prod.SelectFieldQuery("select email from contacts where name='김주소'"));
                    File.Delete(file);
                }
            }
        }

        // Runs an Excel rule upload window's 올리기 on file; returns the message boxes' captions.
        static List<string> Uploading(OrderExcelUploadBase f, string file)
        {
            f.Show();
            Func<string, object> field = n => typeof(OrderExcelUploadBase).GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            ((TextBox)field("fileText")).Text = file;
            return Answering(() => ((Button)field("uploadBT")).PerformClick());
        }

        // 원가 정리 규칙 EXCEL 올리기: each row's product code and cost go into the account's cost list (order_wprice1, what its
        // screen lists); a listed code gets the new cost.
        [Fact]
        public void CostRuleUploadFillsTheAccountsCostList()
        {
            using (var m = OpenOrderDb("order_wprice", "order_wprice1"))
            {
                m.Execute("insert into order_wprice1 (wid,site_code,site_id,pcode,wprice1) values ('tester','B999','seller1','P-1',100)");
                var rows = new DataTable();
                rows.Columns.Add("pcode");
                rows.Columns.Add("wprice1");
                rows.Rows.Add("P-1", "1,200");
                rows.Rows.Add("P-2", "800");
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
                MakeServerExcelForm.WriteTable(rows, AppData.TB_OrderWprice1, "원가", file);
                using (var f = new TabOrderWprice1UploadForm { site_code = "B999", site_id = "seller1" })
                {
                    Assert.Equal("올리기 완료", Uploading(f, file).Single());
                }
                var costs = m.GetDataSet("select pcode,wprice1 from order_wprice1 where site_code='B999' and site_id='seller1' order by pcode", "w").Tables["w"];
                Assert.Equal(new[] { "P-1:1200", "P-2:800" }, costs.AsEnumerable().Select(r => r["pcode"] + ":" + r["wprice1"]).ToArray());
                File.Delete(file);
            }
        }

        // 커스텀 정리 규칙 EXCEL 올리기 of a file the screen's EXCEL 내려받기 made (TableDefine's names): a row with its DB번호
        // changes that rule, a row without one is a new rule.
        [Fact]
        public void CustomRuleUploadReadsTheScreensDownload()
        {
            using (var m = OpenOrderDb("user_replace"))
            {
                m.Execute("insert into user_replace (wdate,wid,src_word,dec_word,price,weight,memo) values (now(),'tester','양말','양말(검정)',1000,0.5,'')");
                var rows = m.GetDataSet("select number,src_word,dec_word,price,weight,memo from user_replace", "r").Tables["r"];
                rows.Rows[0]["dec_word"] = "양말(흰색)";
                rows.Rows.Add(null, "모자", "모자(L)", 2000, 0, "");
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
                MakeServerExcelForm.WriteTable(rows, AppData.TB_UserReplace, "커스텀규칙", file);
                using (var f = new TabOrderCustomMatchUpload())
                {
                    Assert.Equal("올리기 완료", Uploading(f, file).Single());
                }
                var rules = m.GetDataSet("select src_word,dec_word,price from user_replace order by number", "u").Tables["u"];
                Assert.Equal(new[] { "양말:양말(흰색):1000", "모자:모자(L):2000" }, rules.AsEnumerable().Select(r => r["src_word"] + ":" + r["dec_word"] + ":" + r["price"]).ToArray());
                File.Delete(file);
            }
        }

        // The print data as RunPrint builds it for the chosen orders (TabOrderPrintForm.RunPrint: output rows with the sheet's
        // added columns, then OrderProcess.GetAdjustPrintOptDataTable), and the shipped report definition loaded from
        // RunningPath, filled and rendered.
        static List<DataTable[]> PrintData(BeatMysql m, DataRow form, string query)
        {
            var print = OrderProcess.GetOutputDataSet(m, query, true, 1, OutputType.인쇄);
            print.Tables[0].TableName = "OrderData";
            foreach (var c in new[] { "pname_full", "prod_model", "cdate1" }) print.Tables[0].Columns.Add(c, typeof(string));
            foreach (DataRow r in print.Tables[0].Rows) r["pname_full"] = "품명: " + r["pname"] + "\n옵션: " + r["popt"] + " - " + r["count"] + "개";
            return OrderProcess.GetAdjustPrintOptDataTable(print, form, false, "number desc");
        }

        static C1.C1Report.C1Report Report(string file, string name, DataTable[] data)
        {
            // beside EMP.exe: the test's own folder (xunit runs a shadow copy of EMP.dll)
            AppData.RunningPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            var report = new C1.C1Report.C1Report();
            report.Load(AppData.RunningPath + file, name);
            report.DataSource.Recordset = data[0];
            if (report.Fields.Contains("Subreport1")) report.Fields["Subreport1"].Subreport.DataSource.Recordset = data[1];
            // every column a field shows is one the print data has
            foreach (var f in report.Fields)
                foreach (System.Text.RegularExpressions.Match c in System.Text.RegularExpressions.Regex.Matches(f.Text ?? "", @"\[(\w+)\]"))
                    Assert.True(data[0].Columns.Contains(c.Groups[1].Value), f.Name + ": " + c.Value);
            return report;
        }

        // 인쇄 → 미리보기 / 인쇄 with the default form (기본양식): the print data of the chosen orders (Mono runs it: no
        // AsDataView) goes into the shipped order sheet, which renders and prints to a file.
        [Fact]
        public void DefaultOrderSheetShowsTheChosenOrdersAndPrintsToAFile()
        {
            using (var m = OpenOrderDb("excel_form", "print_form"))
            {
                AppData.User.DBServerIP = "127.0.0.1";
                AppData.User.AMPLogined = true;
                AddOrder(m, "S-1", "신규주문");
                AddOrder(m, "S-2", "신규주문");
                AddOrder(m, "S-3", "신규주문");
                var form = OrderProcess.GetPrintForm(m, 1).Tables["FormInfo"].Rows[0];
                var data = PrintData(m, form, "select * from order_master where ocode in ('S-1','S-3') ORDER BY number desc");
                Assert.Equal(new[] { "S-1", "S-3" }, data.SelectMany(t => t[0].AsEnumerable()).Select(r => Convert.ToString(r["ocode"])).OrderBy(o => o).ToArray());
                Assert.All(data[0][0].AsEnumerable(), r => Assert.Equal("홍길동", r["gname_secure"]));

                var report = Report(@"\TOrder\Print\TabOrderPrintReport.xml", "TabOrderPrintReport", data[0]);
                report.Fields["TitleText"].Text = Convert.ToString(form["print_title"]);
                report.Render();
                string pdf = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
                using (var doc = new C1.C1Preview.C1MultiDocument())
                {
                    doc.Items.Add(report.C1Document);
                    doc.Export(pdf);
                }
                Assert.True(new System.IO.FileInfo(pdf).Length > 1000);
                System.IO.File.Delete(pdf);
            }
        }

        // 인쇄 of two orders for one recipient: each row of the sheet shows the sheet's total quantity and its own place
        // in the sheet (no. 1 and 2 of 2).
        [Fact]
        public void PrintDataTotalsTheQuantityAndCountsTheRows()
        {
            using (var m = OpenOrderDb("excel_form", "print_form"))
            {
                AppData.User.DBServerIP = "127.0.0.1";
                AppData.User.AMPLogined = true;
                AddOrder(m, "Q-1", "신규주문", count: 2);
                AddOrder(m, "Q-2", "신규주문", count: 3);
                var form = OrderProcess.GetPrintForm(m, 1).Tables["FormInfo"].Rows[0];
                var rows = PrintData(m, form, "select * from order_master ORDER BY number desc").SelectMany(t => t[0].AsEnumerable());
                Assert.Equal(new[] { "Q-2:5:1:1", "Q-1:5:2:2" }, rows.Select(r => r["ocode"] + ":" + r["sum_qty_total"] + ":" + r["sum_items_total"] + ":" + r["record_page"]).ToArray());
            }
        }

        // 포장리스트 인쇄 (TabOrderPackingForm) and the Qxpress sheet (TabOrderQxpressPrintForm2): their shipped definitions
        // load from RunningPath, show columns the print data has and render the chosen orders.
        [Fact]
        public void PackingListAndQxpressSheetRenderThePrintData()
        {
            using (var m = OpenOrderDb("excel_form", "print_form"))
            {
                AppData.User.DBServerIP = "127.0.0.1";
                AppData.User.AMPLogined = true;
                for (int i = 1; i <= 3; i++) AddOrder(m, "K-" + i, "신규주문");
                var form = OrderProcess.GetPrintForm(m, 1).Tables["FormInfo"].Rows[0];
                var packing = Report(@"\TOrder\Packing\TabOrderPackingReport.xml", "TabOrderPackingReport", PrintData(m, form, "select * from order_master ORDER BY number desc")[0]);
                packing.Render();
                Assert.Single(packing.GetPageImages());
                var qxpress = Report(@"\TOrder\Print\TabOrderQxpressPrintReport.xml", "TabOrderQxpressPrintReport", PrintData(m, form, "select * from order_master ORDER BY number desc")[0]);
                // taken unrendered, as the courier form takes it
                using (var doc = new C1.C1Preview.C1MultiDocument())
                {
                    doc.Items.Add(qxpress.C1Document);
                    Assert.Equal(1, doc.PageCount);
                }
            }
        }

        // 건별입력 / 주문 상세 opens at its designed size and font (InitializeComponent sets the Form's own properties).
        [Fact]
        public void OrderWindowOpensAtItsDesignedSize()
        {
            using (var w = new TabOrderDetailNewWindow("", null, true))
            {
                Assert.Equal(new System.Drawing.Size(1024, 684), w.MinimumSize);
                Assert.True(w.Width >= 1024 && w.Height >= 684);
                Assert.Equal("돋움", w.Font.OriginalFontName ?? w.Font.Name);
            }
        }

        // [서버] 주문서 → TabOrderPrintView: with no web browser engine (Mono) the sheet the server made is shown as text,
        // a row's cells apart, so it can be read and printed.
        [Fact]
        public void ServerSheetViewShowsTheSheetText()
        {
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + "_주문서.htm");
            System.IO.File.WriteAllText(file, "<html><head><title>주문서</title></head><body><h2>[서버] 기본 주문서</h2><table><tr><th>주문번호</th><th>받는분</th></tr><tr><td>ORD-1</td><td>홍길동</td></tr></table></body></html>");
            using (var v = new TabOrderPrintView(file))
            {
                v.Show();
                var view = v.Controls.OfType<CommonData.WebView>().Single();
                for (int i = 0; i < 200 && !view.PageText.Contains("ORD-1"); i++)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                Assert.Contains("ORD-1\t홍길동", view.PageText);
            }
            System.IO.File.Delete(file);
        }

        // Sign-in reads which couriers' invoice printing the member signed up for (CJ대한통운 / 한진 ... buttons check it):
        // the paid copy's member has CJ, 한진, 로젠 and 롯데 but not 우체국.
        [Fact]
        public void SignInReadsTheCouriersSignedUpFor()
        {
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "amp-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(dir);
            var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            string url = "http://127.0.0.1:" + ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            var settings = (System.Configuration.ApplicationSettingsBase)typeof(mainForm).Assembly.GetType("EMP.Properties.Settings").GetProperty("Default").GetValue(null);
            string omp = (string)settings["EMP_emp_omp_kr_co_fenralix_amp_EMP_OMPService"];
            using (AMPServer.Program.Start(new Uri(url).Port, AmpTestData.Copy(dir, true), "Server=127.0.0.1;Port=3306;Uid=emp;Pwd=emp1234;CharSet=utf8;SslMode=None;"))
            {
                try
                {
                    settings["EMP_emp_omp_kr_co_fenralix_amp_EMP_OMPService"] = url + "/amp/EMP_OMPService";
                    AppData.AmpWeb.Url = url + "/amp/AMPWebService";
                    AppData.User.AMPKey = AppData.AmpWeb.GetAuthKey2014("fenralix", "admin", "emp1234", AppData.User.GUID, AppData.User.ProgramName);
                    AppData.LoginProgramAppDataUser();
                    Assert.Equal(new[] { true, true, true, true, false }, new[] { AppData.UseDaeHanTongWoon, AppData.UseHanjin, AppData.UseLogen, AppData.UseLotte, AppData.UseEpost });
                }
                finally
                {
                    settings["EMP_emp_omp_kr_co_fenralix_amp_EMP_OMPService"] = omp;
                }
            }
            try { System.IO.Directory.Delete(dir, true); } catch { }
        }

        // 신규주문수집 (EMP A): an order of a mall matched by its third product code (amp_match_pcode 1) gets the master code
        // the AMP code map gives for that code.
        [Fact]
        public void CollectedOrderOfAPcode3MallGetsTheAmpMasterCode()
        {
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "amp-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(dir);
            var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            string url = "http://127.0.0.1:" + ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            // the member's product DB, where the AMP code map reads the mall listings, is this test's
            string data = AmpTestData.Copy(dir, false);
            var d = Newtonsoft.Json.Linq.JObject.Parse(System.IO.File.ReadAllText(data));
            d["members"]["fenralix"]["prod_db_name"] = "emp_order_test_prod";
            System.IO.File.WriteAllText(data, d.ToString());
            using (var m = OpenOrderDb())
            {
                m.Execute("CREATE DATABASE IF NOT EXISTS emp_order_test_prod DEFAULT CHARACTER SET utf8");
                using (var prod = new BeatMysql(Conn("emp_order_test_prod")))
                using (var init = new DBInit())
                {
                    prod.Execute("DROP TABLE IF EXISTS shop_slave");
                    prod.Execute(init.SERVER_PROD_DB_INIT_SQL["shop_slave"]);
                    prod.Execute("insert into shop_slave (code,site_code,reg_id,reg_code) values ('M1','B999','seller1','Q-1')");
                }
                var mall = new DataTable("mall");
                mall.Columns.Add("site_code");
                mall.Columns.Add("amp_match_pcode");
                mall.PrimaryKey = new[] { mall.Columns["site_code"] };
                mall.Rows.Add("B999", "1");
                AppData.MallTable = mall;
                var settings = (System.Configuration.ApplicationSettingsBase)typeof(mainForm).Assembly.GetType("EMP.Properties.Settings").GetProperty("Default").GetValue(null);
                string omp = (string)settings["EMP_emp_omp_kr_co_fenralix_amp_EMP_OMPService"];
                using (AMPServer.Program.Start(new Uri(url).Port, data, "Server=127.0.0.1;Port=3306;Uid=emp;Pwd=emp1234;CharSet=utf8;SslMode=None;"))
                {
                    try
                    {
                        settings["EMP_emp_omp_kr_co_fenralix_amp_EMP_OMPService"] = url + "/amp/EMP_OMPService";
                        AppData.AmpWeb.Url = url + "/amp/AMPWebService";
                        AppData.User.AMPKey = AppData.AmpWeb.GetAuthKey2014("fenralix", "admin", "emp1234", AppData.User.GUID, AppData.User.ProgramName);
                        AppData.User.MemberID = "fenralix";
                        AppData.User.ProgramVersion = "EMP A";
                        var orders = new List<DOrderData> { new DOrderData { site_code = "B999", site_id = "seller1", ocode = "A-1", pcode = "P-1", pcode3 = "Q-1" } };
                        OrderProcess.CodeMapping("B999", "seller1", orders);
                        Assert.Equal("M1", orders[0].master_code);
                    }
                    finally
                    {
                        settings["EMP_emp_omp_kr_co_fenralix_amp_EMP_OMPService"] = omp;
                        AppData.User.ProgramVersion = "EMP";
                    }
                }
            }
            try { System.IO.Directory.Delete(dir, true); } catch { }
        }

        // 송장출력: the invoice number and courier are stored with a log line and the order goes to the state the label
        // forms' confirm names: [출고] when "송장 발행 후, 주문 상태를 [출고] 상태로 변경" is ticked (so 송장 전송 takes it),
        // [송장입력] when not; a re-print (재출력) changes only the number and leaves the state.
        [Fact]
        public void InvoicePrintStoresTheNumberAndTheNamedStateAndRePrintKeepsTheState()
        {
            using (var m = OpenOrderDb())
            {
                long pk = AddOrder(m, "V-1", "신규주문");
                Assert.True(OrderProcess.UpdateSendInfo(m, pk.ToString(), "대한통운", "111122223333", "CJ대한통운 송장출력", false, true));
                var o = Order(m, pk);
                Assert.Equal("출고", o["state"]);
                Assert.Equal("CJ대한통운", o["sender"]);
                Assert.Equal("111122223333", o["sendno"]);
                Assert.Equal(1, Logs(m, pk));
                long unticked = AddOrder(m, "V-2", "신규주문");
                Assert.True(OrderProcess.UpdateSendInfo(m, unticked.ToString(), "한진택배", "444455556666", "한진택배 송장출력", false, false));
                Assert.Equal("송장입력", Order(m, unticked)["state"]);

                m.Execute("update order_master set state='수취확인' where number=" + pk);
                Assert.True(OrderProcess.UpdateSendInfo(m, pk.ToString(), "CJ대한통운", "999988887777", "송장 재출력기능으로 운송장 재발행", false, true));
                o = Order(m, pk);
                Assert.Equal("수취확인", o["state"]);
                Assert.Equal("999988887777", o["sendno"]);
            }
        }

        // 주문 조회 (order search as the local API runs it): only the orders of the asked mall account, in the asked states,
        // collected in the asked days, a page at a time.
        [Fact]
        public void OrderSearchListsTheAskedAccountStatesAndDaysOnly()
        {
            using (var m = OpenOrderDb())
            {
                // signed in (the search reads whether the order DB is MariaDB)
                AppData.User.DBServerIP = "127.0.0.1";
                AppData.User.AMPLogined = true;
                AddOrder(m, "L-1", "송장입력", "B999", "seller1");
                AddOrder(m, "L-2", "신규주문", "B999", "seller1");
                AddOrder(m, "L-3", "송장입력", "B999", "seller2");
                m.Execute("update order_master set wdate=now() - interval 10 day where number=" + AddOrder(m, "L-4", "송장입력", "B999", "seller1"));
                AddOrder(m, "L-5", "송장입력", "B999", "seller1");
                var malls = new List<DMall> { new DMall { Code = "B999", ID = "seller1" } };
                string today = DateTime.Now.ToString("yyyy-MM-dd");

                var ds = OrderProcess.GetOrderDataList(m, malls, SearchOrderType.수집일, new[] { OrderState.송장입력 }, today, today, false, 1, 100);
                Assert.Equal(new[] { "L-1", "L-5" }, ds.Tables[0].AsEnumerable().Select(r => Convert.ToString(r["ocode"])).OrderBy(o => o).ToArray());
                Assert.Equal(1, OrderProcess.GetOrderDataList(m, malls, SearchOrderType.수집일, new[] { OrderState.송장입력 }, today, today, false, 2, 1).Tables[0].Rows.Count);
            }
        }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        // Runs act, pressing Yes (or OK, or the button named yes) on each message box it shows; returns their captions.
        internal static List<string> Answering(Action act, string yes = "Yes")
        {
            var captions = new List<string>();
            using (var t = new System.Windows.Forms.Timer { Interval = 100 })
            {
                t.Tick += (s, e) =>
                {
                    foreach (var f in Application.OpenForms.Cast<Form>().Where(o => o.Modal).ToList())
                    {
                        var all = Buttons(f).ToList();
                        var b = all.FirstOrDefault(o => o.Text == yes || o.Text == "예(&Y)") ?? all.FirstOrDefault(o => o.Text == "OK");
                        if (b == null) continue;
                        captions.Add(f.Text);
                        b.PerformClick();
                    }
                };
                t.Start();
                act();
            }
            return captions;
        }

        // Presses the shown window's button named text, after checking that each of its buttons lies inside the window.
        internal static void PressInside(Form f, string text)
        {
            Application.DoEvents();
            var buttons = Buttons(f).Where(o => o.Visible).ToList();
            Assert.Empty(buttons.Where(b => !f.ClientRectangle.Contains(f.RectangleToClient(b.RectangleToScreen(b.ClientRectangle)))).Select(b => b.Text));
            buttons.Single(o => o.Text == text).PerformClick();
        }

        // 송장 양식 추가 (로젠, 롯데) and 주문 엑셀 양식 추가 (OrderFormRowEditor): the editor lists each item by its name with
        // its value (and the Excel form's columns), and its 저장 stores the new form for its courier (the Excel form with the base form's columns).
        [Fact]
        public void FormEditorsSaveTheNewFormFromTheirSaveButton()
        {
            using (var m = OpenOrderDb("excel_form", "print_deliv_form"))
            {
                foreach (var f in new OrderFormRowEditor[] { new LogenOrderForm(0), new HLCOrderForm(0), new TabOrderExcelOrderForm(0) })
                    using (f)
                    {
                        f.Show();
                        Application.DoEvents();
                        var grid = f.Controls.OfType<SplitContainer>().Single().Panel1.Controls.OfType<DataGridView>().Single();
                        Assert.Equal(new[] { "항목", "값" }, grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
                        // the Excel form's column list beside the items; a label form has none
                        Assert.Equal(f is TabOrderExcelOrderForm ? 380 : 760, grid.Width);
                        var subject = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["title"].Value) == "subject");
                        subject.Cells["value"].Value = "내 양식";
                        PressInside(f, "저장");
                        Assert.Equal(DialogResult.OK, f.DialogResult);
                    }
                Assert.Equal("로젠택배 롯데택배", m.SelectFieldQuery("select group_concat(delivey_type order by number separator ' ') from print_deliv_form where subject='내 양식'"));
                Func<string, string> columns = subject =>
                {
                    var x = new DataSet();
                    x.ReadXml(new StringReader(m.SelectFieldQuery("select xml from excel_form where subject='" + subject + "'")));
                    return string.Join(",", x.Tables[0].Rows.Cast<DataRow>().Select(r => r["field"] + "=" + r["value"]));
                };
                Assert.Equal(columns("base"), columns("내 양식"));
            }
        }

        // 블랙리스트 관리 (TabOrderUserDataList): 추가 stores the entry typed into its form as a 블랙리스트 row and lists it
        // under the list's own columns (the kind column hidden).
        [Fact]
        public void BlackListAddStoresTheTypedEntry()
        {
            using (var m = OpenOrderDb("user_data"))
            using (var f = new TabOrderUserDataList("블랙리스트"))
            using (var t = new Timer { Interval = 100 })
            {
                t.Tick += (s, e) =>
                {
                    var edit = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Text == "블랙리스트 추가");
                    if (edit == null) return;
                    t.Stop();
                    edit.Controls.OfType<TextBox>().First().Text = "홍길동";
                    PressInside(edit, "저장");
                };
                f.Show();
                Application.DoEvents();
                var grid = Field<DataGridView>(f, "grid");
                Assert.Equal("기준(0:구매자,1:수취인)", grid.Columns["standard"].HeaderText);
                Assert.False(grid.Columns["type"].Visible);
                t.Start();
                PressInside(f, "추가");
                Assert.Equal("홍길동 블랙리스트", m.SelectFieldQuery("select concat(name,' ',type) from user_data"));
                Assert.Equal(1, Field<DataGridView>(f, "grid").Rows.Count);
            }
        }

        // 입고관리 (TabOrderAldalixList): the list, sorted by DB번호 as it opens, shows today's new orders of its site.
        [Fact]
        public void AldalixListShowsTodaysNewOrders()
        {
            using (var m = OpenOrderDb())
            {
                long pk = AddOrder(m, "AL-1", "신규주문", site_code: "B956");
                using (var f = new TabOrderAldalixList())
                {
                    f.grid.RefreshGrid();
                    var rows = Field<BeatGrid>(f.grid, "grid").Rows.Cast<C1.Win.C1FlexGrid.Row>().Where(r => r.Index > 0);
                    Assert.Equal(new[] { pk.ToString() }, rows.Select(r => Convert.ToString(r["number"])).ToArray());
                }
            }
        }

        // 알림톡 발송 결과 (TabOrderTalkForm2): counts the talks just sent and failed, and closes from 닫기.
        [Fact]
        public void TalkResultCountsTheSentAndFailedTalks()
        {
            using (var m = OpenOrderDb())
            {
                OrderProcess.AddOrderCS(m, AddOrder(m, "T-1", "신규주문"), "[알림톡 전송 성공] 010-1111-2222 주문 확인");
                OrderProcess.AddOrderLog(m, AddOrder(m, "T-2", "신규주문"), "[알림톡 전송 실패] 주문 정보에 전화번호가 없습니다.");
                using (var f = new TabOrderTalkForm2())
                {
                    f.Show();
                    Application.DoEvents();
                    Assert.Equal("성공 1건 / 실패 1건", Field<Label>(f, "summary").Text);
                    PressInside(f, "닫기");
                    Assert.Equal(DialogResult.OK, f.DialogResult);
                }
            }
        }

        static IEnumerable<Button> Buttons(Control c)
        {
            return ProductsTests.AllControls(c).OfType<Button>();
        }

        // An order grid on a shown form holding the given orders (the first one chosen, as after a search).
        static TabOrderGrid OrderGrid(BeatMysql m, Form f, string where)
        {
            var g = new TabOrderGrid();
            f.Controls.Add(g);
            f.Show();
            Field<BeatGrid>(g, "grid").DataSource = m.GetDataSet("select * from order_master where " + where, "o").Tables["o"];
            return g;
        }

        static void Press(object o, string handler)
        {
            o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        // An XML upload file (a row per element, columns named as order_master's).
        static string UploadFile(params Dictionary<string, string>[] rows)
        {
            var t = new DataTable("row");
            foreach (var c in rows.SelectMany(o => o.Keys).Distinct()) t.Columns.Add(c);
            foreach (var r in rows) t.Rows.Add(t.Columns.Cast<DataColumn>().Select(c => r.ContainsKey(c.ColumnName) ? r[c.ColumnName] : "").ToArray());
            string file = Path.Combine(Path.GetTempPath(), "upload_" + Guid.NewGuid().ToString("N") + ".xml");
            new DataSet("orders") { Tables = { t } }.WriteXml(file);
            return file;
        }

        // 주문 가져오기: the accounts are listed under a node row of their shop (the grid's OnAfterRefresh groups them).
        [Fact]
        public void OrderImportListGroupsTheAccountsUnderTheirShop()
        {
            AppData.User.Malls = new List<DMall> { new DMall { Code = "B999", Name = "스탠드인 몰", ID = "seller1", AutoOrder = "1" },
                new DMall { Code = "B999", Name = "스탠드인 몰", ID = "seller2", AutoOrder = "1" } };
            using (var f = new TabOrderSyncFormGrid("", ""))
            {
                f.LoadData();
                var grid = Field<BeatGrid>(f, "grid");
                Assert.True(grid.Rows[grid.Rows.Fixed].IsNode);
                Assert.Equal(new[] { "스탠드인 몰", "seller1", "seller2" },
                    Enumerable.Range(grid.Rows.Fixed, grid.Rows.Count - grid.Rows.Fixed).Select(r => Convert.ToString(grid[r, "site_id"])));
            }
        }

        // ERP 보내기: the window lists the ERP accounts (User.erpMalls), not the shop accounts.
        [Fact]
        public void ErpWindowListsTheErpAccounts()
        {
            AppData.User.Malls = new List<DMall> { new DMall { Code = "B999", ID = "seller1" } };
            AppData.User.erpMalls = new List<DMall> { new DMall { Code = "E001", ID = "erp1", isErp = true } };
            using (var f = new TabErpSyncForm2("", ""))
            {
                var items = Field<ComboBox>(f, "mallCombo").Items.Cast<object>().Select(o => o.ToString()).ToList();
                Assert.Single(items);
                Assert.Contains("erp1", items[0]);
            }
            AppData.User.erpMalls = new List<DMall>();
        }

        // 주문 상세 > 문의검색: the tab lists the questions of the order's buyer (by name or ID), not other customers'.
        [Fact]
        public void OrderDetailQuestionSearchListsTheBuyersQuestions()
        {
            using (var m = OpenOrderDb("cs"))
            {
                long pk = AddOrder(m, "Q-1", "신규주문");
                m.Execute("update order_master set oname='김구매', oaid='buyer1' where number=" + pk);
                m.Execute("insert into cs (wdate,site_code,site_id,ocode,qid,qname,qsubject,qcontent,acontent,pname) values " +
                    "(now(),'B999','seller1','c1','buyer1','','배송 문의','','',''),(now(),'B999','seller1','c2','','김구매','교환 문의','','',''),(now(),'B999','seller1','c3','other','남','다른 문의','','','')");
                WithMainForm(() =>
                {
                    using (var w = new TabOrderDetailNewWindow(pk.ToString(), null, false))
                    {
                        var tabs = Field<C1.Win.C1Command.C1DockingTab>(w, "DetailTabs");
                        tabs.SelectedTab = tabs.TabPages.Cast<C1.Win.C1Command.C1DockingTabPage>().First(o => o.Name == "csSearch");
                        typeof(TabOrderDetailNewWindow).GetMethod("DetailTabs_LoadData", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(w, new object[] { Order(m, pk), tabs });
                        var grid = Field<BeatGrid>(Field<TabCSGrid>(w, "csSearchGrid"), "grid");
                        for (int i = 0; i < 100 && !(grid.DataSource is DataSet); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                        var rows = ((DataSet)grid.DataSource).Tables["cs"].AsEnumerable().Select(r => Convert.ToString(r["qsubject"])).OrderBy(o => o).ToArray();
                        Assert.Equal(new[] { "교환 문의", "배송 문의" }, rows);
                    }
                });
            }
        }

        // 요금제 확인: BigSeller is a plan that passes every level; other non-numeric or lower levels don't.
        [Fact]
        public void PlanCheckPassesBigSellerOnly()
        {
            var old = Program.mf;
            var mf = new mainForm();
            double days = AppData.User.endDateDay;
            try
            {
                AppData.User.endDateDay = 30;
                AppData.User.ProgramLevel = "BigSeller";
                Assert.True(mf.CheckUserPayType(false, 1.1));
                AppData.User.ProgramLevel = "Free";
                Assert.False(mf.CheckUserPayType(false));
                AppData.User.ProgramLevel = "1";
                Assert.False(mf.CheckUserPayType(false, 1.1));
            }
            finally
            {
                AppData.User.ProgramLevel = "";
                AppData.User.endDateDay = days;
                Program.mf = old;
                mf.Dispose();
            }
        }

        // SMS 보내기 (one order from its detail window): the unpaid account's send is refused and nothing is noted on
        // the order; a paid account's send is noted on the order as "[SMS:number] text" and taken off the balance.
        [Fact]
        public void SmsSendIsRefusedUnpaidAndNotedWhenPaid()
        {
            foreach (bool paid in new[] { false, true })
            {
                string dir = Path.Combine(Path.GetTempPath(), "amp-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                int port;
                var old = Program.mf;
                Program.mf = null;
                using (var amp = AmpTestData.SignIn(AmpTestData.Copy(dir, paid), out port))
                using (var m = OpenOrderDb())
                {
                    AppData.signSmsList = new Dictionary<string, string> { { "0212345678", "02-1234-5678" } };
                    long pk = AddOrder(m, "SMS-1", "신규주문");
                    m.Execute("update order_master set ohtel='010-1111-2222' where number=" + pk);
                    try
                    {
                        using (var f = new TabOrderSMSForm(null) { DetailSMS = true, CurrentCode = pk.ToString() })
                        {
                            f.Show();
                            Field<TextBox>(f, "msgText").Text = "#{수령자}님 주문 확인";
                            var captions = Answering(() => Field<Button>(f, "sendBT").PerformClick());
                            Assert.Equal(paid ? "발송 완료" : "오류", captions.Last());
                        }
                        string noted = m.SelectFieldQuery("select msg from order_cmt where pnumber=" + pk);
                        Assert.Equal(paid ? "[SMS:01011112222] 홍길동님 주문 확인" : "", noted ?? "");
                        if (paid) Assert.Equal("999", AppUtils.JsonDecode(AppData.AmpWeb.GetSMSInfo(AppData.User.AMPKey))["sms_balance"]);
                    }
                    finally
                    {
                        Program.mf = old;
                    }
                }
                try { Directory.Delete(dir, true); } catch { }
            }
        }

        // 주문 업로드 (API/벨다로): each row is stored as a collected order (master matching, blacklist mark, group key, the
        // API's first log line); uploading the same orders again is refused as a duplicate.
        [Fact]
        public void UploadedOrdersAreStoredAsCollectedOrdersOnce()
        {
            using (var m = OpenOrderDb("user_data"))
            {
                var mall = new DataTable("mall");
                mall.Columns.Add("site_code");
                mall.Columns.Add("amp_match_pcode");
                mall.Columns.Add("amp_overlap_chk");
                mall.PrimaryKey = new[] { mall.Columns["site_code"] };
                mall.Rows.Add("B999", "0", "0");
                AppData.MallTable = mall;
                m.Execute("insert into user_data (name,gzip,tel,type,standard,memo) values ('홍길동','06236','010-1111-2222','블랙리스트',1,'')");
                // the product DB's listing of the uploaded product (master matching)
                using (var init = new DBInit())
                {
                    foreach (var t in new[] { "shop", "shop_slave" })
                    {
                        m.Execute("DROP TABLE IF EXISTS " + t);
                        m.Execute(init.SERVER_PROD_DB_INIT_SQL[t]);
                    }
                }
                m.Execute("insert into shop (code,name) values ('M1','양말')");
                m.Execute("insert into shop_slave (code,site_code,reg_id,reg_code) values ('M1','B999','seller1','P-1')");
                Func<string, Dictionary<string, string>> row = o => new Dictionary<string, string> {
                    { "site_code", "B999" }, { "site_id", "seller1" }, { "ocode", o }, { "pcode", "P-1" }, { "pname", "양말" }, { "count", "2" }, { "price", "1,200" },
                    { "gname", "홍길동" }, { "gzip", "06236" }, { "ghtel", "010-1111-2222" }, { "gaddress", "서울" } };
                string file = UploadFile(row("U-1"), row("U-2"));
                Func<OrderUploadProcess> upload = () => new OrderUploadProcess(file, OrderUploadProcess.ProdUpoadByEXCELorXMLMode.XML, OrderUploadProcess.OrderUpoadType.ADDSHOPORDER, false, false, 0, null, null);

                var first = upload();
                first.OrderUpoadByEXCELorXML();
                Assert.Equal(0, first.FailedCount);
                var o = m.GetDataSet("select * from order_master where ocode='U-1'", "o").Tables["o"].Rows[0];
                Assert.Equal(1200L, Convert.ToInt64(o["price"]));
                Assert.Equal("1", Convert.ToString(o["black"]));
                Assert.Equal("M1", o["master_code"]);
                Assert.NotEqual("", Convert.ToString(o["groupkey"]));
                Assert.Equal("주문입력API 기능으로 최초 등록하였습니다.", m.SelectFieldQuery("select msg from order_cmt where pnumber=" + o["number"]));

                var again = upload();
                again.OrderUpoadByEXCELorXML();
                Assert.Equal(2, again.FailedCount);
                Assert.Equal(2, m.SelectCountQuery("select count(*) from order_master"));
                File.Delete(file);
            }
        }

        // 송장 업로드 (API): the invoice is stored with a log line; a new order moves to 송장입력, a shipped one keeps its
        // state; without OverWrite an order that has an invoice is left alone.
        [Fact]
        public void UploadedInvoicesAreStoredAndNewOrdersMoveToInvoiceEntered()
        {
            using (var m = OpenOrderDb())
            {
                long fresh = AddOrder(m, "I-1", "신규주문");
                long shipped = AddOrder(m, "I-2", "배송중");
                long has = AddOrder(m, "I-3", "송장입력");
                m.Execute("update order_master set sender='한진택배', sendno='555' where number=" + has);
                Func<long, Dictionary<string, string>> row = pk => new Dictionary<string, string> { { "number", pk.ToString() }, { "sender", "CJ대한통운" }, { "sendno", "1234" + pk } };
                string file = UploadFile(row(fresh), row(shipped), row(has));
                var up = new OrderUploadProcess(file, OrderUploadProcess.ProdUpoadByEXCELorXMLMode.XML, OrderUploadProcess.OrderUpoadType.DELEVERY, true, false, 0, null, null);
                up.OrderUpoadByEXCELorXML();

                Assert.Equal(1, up.FailedCount);
                var o = Order(m, fresh);
                Assert.Equal("송장입력", o["state"]);
                Assert.Equal("1234" + fresh, o["sendno"]);
                Assert.Equal(2, Logs(m, fresh));
                o = Order(m, shipped);
                Assert.Equal("배송중", o["state"]);
                Assert.Equal("CJ대한통운", o["sender"]);
                Assert.Equal("555", Order(m, has)["sendno"]);
                File.Delete(file);
            }
        }

        // 커스텀 정리 (동일주문복사) for an m0101 add-on user: each copy keeps the shop, gets the asked quantity and
        // a numbered order number.
        [Fact]
        public void CustomChangerCopiesWithTheAskedQuantityForAddOnUsers()
        {
            using (var m = OpenOrderDb())
            {
                AppData.User.shillait = false;
                AppData.User.EASTable["m0101"] = true;
                try
                {
                    long pk = AddOrder(m, "R-1", "신규주문", "B999", "seller1", count: 5);
                    Assert.Equal(2, TabOrderCustomChanger.RepeatOrder(m, Order(m, pk), 2, 1, true));
                    var copies = m.GetDataSet("select * from order_master where number!=" + pk + " order by ocode", "c").Tables["c"];
                    Assert.Equal(new[] { "R-1_복사주문_1", "R-1_복사주문_2" }, copies.AsEnumerable().Select(r => Convert.ToString(r["ocode"])).ToArray());
                    Assert.All(copies.AsEnumerable(), r => { Assert.Equal(1, Convert.ToInt32(r["count"])); Assert.Equal("B999", r["site_code"]); });
                }
                finally
                {
                    AppData.User.EASTable.Remove("m0101");
                }
            }
        }
        // 배송사/송장번호 일괄입력 › 전체 배송사 목록 (order list menu): the couriers are listed by name, the name the
        // orders' sender column holds ({code: name} as sign-in reads them).
        [Fact]
        public void BulkCourierMenuListsTheCourierNames()
        {
            var old = AppData.User.SenderData;
            AppData.User.SenderData = new Dictionary<string, string> { { "T03", "한진택배" }, { "T01", "CJ대한통운" } };
            try
            {
                using (var g = new TabOrderGrid())
                {
                    typeof(TabOrderGrid).GetMethod("gridContextMenu_Opening", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g, new object[] { null, new System.ComponentModel.CancelEventArgs() });
                    var all = Field<ToolStripMenuItem>(g, "SenderMultiAll").DropDownItems.Cast<ToolStripItem>().Select(o => o.Text).ToArray();
                    Assert.Equal(new[] { "CJ대한통운", "한진택배" }, all);
                }
            }
            finally
            {
                AppData.User.SenderData = old;
            }
        }

        // 거래처 변경 (order list menu): the customers are listed by name and the chosen one is stored as its code.
        [Fact]
        public void CustomerChangeListsNamesAndStoresTheCode()
        {
            using (var m = OpenOrderDb())
            using (var f = new Form())
            {
                var customers = AppData.User.CustomerData;
                AppData.User.CustomerData = new Dictionary<string, string> { { "C01", "가나상사" } };
                long pk = AddOrder(m, "K-1", "신규주문");
                var g = OrderGrid(m, f, "number=" + pk);
                object[] listed = null;
                using (var t = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    t.Tick += (s, e) =>
                    {
                        foreach (var d in Application.OpenForms.Cast<Form>().Where(o => o.Modal).ToList())
                        {
                            var cb = d.Controls.OfType<ComboBox>().First();
                            listed = cb.Items.Cast<object>().Select(cb.GetItemText).ToArray();
                            cb.SelectedIndex = 0;
                            Buttons(d).First(o => o.Text == "변경").PerformClick();
                        }
                    };
                    t.Start();
                    Press(g, "OrderCustomerCh_Click");
                }
                AppData.User.CustomerData = customers;
                Assert.Equal(new object[] { "가나상사" }, listed);
                Assert.Equal("C01", Convert.ToString(Order(m, pk)["customer"]));
            }
        }

        // 송장 EXCEL 업로드 with the first shipped form "AMP 기본양식": its key 주문고유번호 is the order's DB number (the
        // number column of the EXCEL download; a 묶음 배송 download writes the group's groupkey there), so each row's courier
        // and number go onto that order, or onto every order of that group.
        [Fact]
        public void InvoiceExcelUploadWithTheAmpBaseFormFindsOrdersByTheirNumber()
        {
            using (var m = OpenOrderDb("excel_upload_form"))
            {
                long pk = AddOrder(m, "E-1", "신규주문");
                long[] grouped = { AddOrder(m, "E-2", "신규주문"), AddOrder(m, "E-3", "신규주문") };
                m.Execute("update order_master set groupkey=3608336378 where number in (" + string.Join(",", grouped) + ")");
                string file = Path.Combine(Path.GetTempPath(), "invoice_" + Guid.NewGuid().ToString("N") + ".csv");
                File.WriteAllText(file, "주문고유번호,배송사명,송장번호\n" + pk + ",한진택배,512345678901\n3608336378,한진택배,512345678902\n", System.Text.Encoding.UTF8);
                using (var f = new TabOrderExcelUploadForm(null))
                {
                    f.Show();
                    Assert.Equal("AMP 기본양식", Convert.ToString(((DataRowView)Field<ComboBox>(f, "formCombo").SelectedItem)["subject"]));
                    Field<TextBox>(f, "fileText").Text = file;
                    Answering(() => Press(f, "startBT_Click"));
                }
                var o = Order(m, pk);
                Assert.Equal("한진택배", o["sender"]);
                Assert.Equal("512345678901", o["sendno"]);
                Assert.Equal("송장입력", o["state"]);
                Assert.All(grouped, g => Assert.Equal("512345678902", Order(m, g)["sendno"]));
                File.Delete(file);
            }
        }

        // 교환주문 생성 / 맞교환주문 생성 (order list menu) by the first commit's rule (OrderProcess.ChangeState): the order is
        // closed (교환마감) – 교환 takes its price and count to 0, 맞교환 keeps them and marks the order number _맞교환 – and the
        // mall's copy rule makes the copy (수기주문 A999: a 신규주문 copy keeping the price; the stand-in mall B999 sets none).
        [Fact]
        public void ExchangeMenusCloseTheOrderAndCopyItByTheMallsRule()
        {
            using (var m = OpenOrderDb())
            {
                WithMainForm(() =>
                {
                    foreach (var menu in new[] { "exchangeOrderBT_Click", "toExchangeOrderBT_Click" })
                    {
                        foreach (var mall in new[] { "A999", "B999" })
                        {
                            long pk = AddOrder(m, "X-" + menu.Length + mall, "배송중", mall, mall == "A999" ? "root" : "seller1", price: 12000, count: 3);
                            using (var f = new Form())
                            {
                                var g = OrderGrid(m, f, "number=" + pk);
                                Answering(() => Press(g, menu));
                            }
                            var o = Order(m, pk);
                            bool pair = menu == "toExchangeOrderBT_Click";
                            Assert.Equal("교환마감", o["state"]);
                            Assert.Equal(pair ? 12000L : 0L, Convert.ToInt64(o["price"]));
                            Assert.Equal(pair ? 3 : 0, Convert.ToInt32(o["count"]));
                            Assert.Equal("X-" + menu.Length + mall + (pair ? "_맞교환" : ""), o["ocode"]);
                            var copies = m.GetDataSet("select * from order_master where srcno=" + pk, "c").Tables["c"];
                            Assert.Equal(pair || mall == "A999" ? 1 : 0, copies.Rows.Count);
                            if (copies.Rows.Count == 0) continue;
                            Assert.Equal("신규주문", copies.Rows[0]["state"]);
                            Assert.Equal(12000L, Convert.ToInt64(copies.Rows[0]["price"]));
                            Assert.StartsWith("[사본-" + (pair ? "맞교환" : "교환마감") + "#" + pk + "]", Convert.ToString(copies.Rows[0]["pname"]));
                        }
                    }
                }, new DMall { Code = "B999", ID = "seller1" });
            }
        }
        // 맞교환주문 취소 (order list menu, on the 맞교환 copy): the original order goes back to its state before the
        // exchange with its order number and price, and the copy is deleted (OrderProcess.ChangeState "맞교환주문 취소").
        [Fact]
        public void ExchangePairCancelReopensTheOrderAndDropsTheCopy()
        {
            using (var m = OpenOrderDb())
            {
                WithMainForm(() =>
                {
                    long pk = AddOrder(m, "P-1", "송장입력", "B999", "seller1", price: 12000, count: 3);
                    using (var f = new Form())
                    {
                        Answering(() => Press(OrderGrid(m, f, "number=" + pk), "toExchangeOrderBT_Click"));
                    }
                    using (var f = new Form())
                    {
                        Answering(() => Press(OrderGrid(m, f, "srcno=" + pk), "toolStripMenuItem2_Click_1"));
                    }
                    var o = Order(m, pk);
                    Assert.Equal("송장입력", o["state"]);
                    Assert.Equal("P-1", o["ocode"]);
                    Assert.Equal(12000L, Convert.ToInt64(o["price"]));
                    Assert.Equal(0, m.SelectCountQuery("select count(*) from order_master where srcno=" + pk));
                }, new DMall { Code = "B999", ID = "seller1" });
            }
        }
        // 상태 동기화 (OrderProcess.ChangeStateEX, as CompleteOrderSync calls it): an order the mall reports 교환마감 is
        // closed (price and count 0) and, with the account's exchange copy rule 1, a 신규주문 copy keeping the price is made.
        [Fact]
        public void SyncedExchangeCloseCopiesByTheAccountsRule()
        {
            using (var m = OpenOrderDb())
            {
                AppData.User.Malls = new List<DMall> { new DMall { Code = "B999", ID = "seller1", CopyStateExchange = "1" } };
                try
                {
                    long pk = AddOrder(m, "Y-1", "배송중", "B999", "seller1", price: 12000, count: 3);
                    OrderProcess.ChangeStateEX(m, "B999", "seller1", "Y-1", OrderState.교환마감, "주문 동기화", null, "'배송중'", null);
                    var o = Order(m, pk);
                    Assert.Equal("교환마감", o["state"]);
                    Assert.Equal(0L, Convert.ToInt64(o["price"]));
                    var copy = m.GetDataSet("select * from order_master where srcno=" + pk, "c").Tables["c"];
                    Assert.Equal(1, copy.Rows.Count);
                    Assert.Equal("신규주문", copy.Rows[0]["state"]);
                    Assert.Equal(12000L, Convert.ToInt64(copy.Rows[0]["price"]));
                }
                finally
                {
                    AppData.User.Malls = new List<DMall>();
                }
            }
        }

        // 정산 마감 at sign-in (WorkBackGround.CheckUpdateCalculationOrderAsync): orders shipped or received 30 days ago
        // move to 정산완료; newer ones stay.
        [Fact]
        public void OrdersShippedAMonthAgoAreSettledAtSignIn()
        {
            using (var m = OpenOrderDb())
            {
                WithMainForm(() =>
                {
                    long shipped = AddOrder(m, "Z-1", "배송중");
                    long received = AddOrder(m, "Z-2", "수취확인");
                    long recent = AddOrder(m, "Z-3", "배송중");
                    m.Execute("update order_master set deli_date=now() - interval 40 day where number in (" + shipped + "," + received + ")");
                    m.Execute("update order_master set deli_date=now() - interval 3 day where number=" + recent);
                    typeof(mainForm).Assembly.GetType("EMP.WorkBackGround").GetMethod("CheckUpdateCalculationOrderAsync").Invoke(null, null);
                    for (int i = 0; i < 100 && Convert.ToString(Order(m, received)["state"]) == "수취확인"; i++) System.Threading.Thread.Sleep(100);
                    System.Threading.Thread.Sleep(500);
                    Assert.Equal(new[] { "정산완료", "정산완료", "배송중" }, new[] { shipped, received, recent }.Select(pk => Convert.ToString(Order(m, pk)["state"])).ToArray());
                });
            }
        }

        // 주문 저장 (list or 주문 상세) while another order save holds the editing flag: the save is turned away and the flag stays taken
        // (the running save releases it).
        [Fact]
        public void OrderSaveTurnedAwayKeepsTheRunningSavesFlag()
        {
            using (var m = OpenOrderDb())
            {
                long pk = AddOrder(m, "L-1", "신규주문");
                using (var f = new Form())
                {
                    var g = OrderGrid(m, f, "number=" + pk);
                    AppData.EditingOrder = true;
                    try
                    {
                        Assert.Equal(new[] { "저장 실행중" }, Answering(() => typeof(TabOrderGrid).GetMethod("SaveDo", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g, null)));
                        Assert.True(AppData.EditingOrder);
                        using (var w = new TabOrderDetailNewWindow(pk.ToString(), null, false))   // 주문 상세 › 저장 alike
                            Assert.Equal(new[] { "저장 실행중" }, Answering(() => typeof(TabOrderDetailNewWindow).GetMethod("SaveDo", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(bool) }, null).Invoke(w, new object[] { false })));
                        Assert.True(AppData.EditingOrder);
                    }
                    finally { AppData.EditingOrder = false; }
                }
            }
        }

        // ERP 주문서 / ERP 판매 전송여부 변경 › 전송 처리: the order's ERP order / sale flag becomes 1; its WMS send state stays.
        [Fact]
        public void ErpStateMenusMarkTheErpOrderAndSaleSent()
        {
            using (var m = OpenOrderDb("order_erp_cmt"))
            {
                long pk = AddOrder(m, "E-1", "신규주문");
                using (var f = new Form())
                {
                    var g = OrderGrid(m, f, "number=" + pk);
                    Field<BeatGrid>(g, "grid").PrimaryKeyFieldName = "number";   // (as Init sets it)
                    foreach (var menu in new[] { "erpStateBT1", "erpStateBT2" })
                    {
                        Answering(() => typeof(TabOrderGrid).GetMethod("erpStateBT1_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g, new object[] { Field<ToolStripMenuItem>(g, menu), EventArgs.Empty }), "전송 처리");
                    }
                }
                var o = Order(m, pk);
                Assert.Equal(new[] { "1", "1", "none" }, new[] { o["erpOrder"], o["erpSale"], o["sendWMS"] }.Select(Convert.ToString).ToArray());
            }
        }

        // 알림톡 보내기 (TalkProcess): #{사이트} and #{별칭} show the order's mall name and the account's nickname.
        [Fact]
        public void TalkShowsTheOrdersSiteNameAndNickname()
        {
            string dir = Path.Combine(Path.GetTempPath(), "amp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            int port;
            var malls = AppData.User.SupportedMalls;
            var nicks = AppData.User.UserMallNickNames;
            using (var amp = AmpTestData.SignIn(AmpTestData.Copy(dir, true), out port))
            using (var m = OpenOrderDb())
            {
                long pk = AddOrder(m, "K-1", "배송중", "B999", "seller1");
                m.Execute("update order_master set ohtel='010-2222-3333' where number=" + pk);
                AppData.User.SupportedMalls = new Dictionary<string, string> { { "B999", "스탠드인 몰" } };
                AppData.User.UserMallNickNames = new Dictionary<string, string> { { "B999_seller1", "본점" } };
                try
                {
                    var type = typeof(TabOrderGrid).Assembly.GetType("EMP.TOrder.TalkProcess");
                    var talk = Activator.CreateInstance(type, m.GetDataSet("select * from order_master where number=" + pk, "o"), "fenralix", "T001", "#{사이트}/#{별칭}", TalkPrintType.ENTIRE, true, false, "", true);
                    type.GetEvent("ProgressChanged").AddEventHandler(talk, new SetProgressChangeHandler(p => { }));
                    type.GetEvent("AfterFinishSend").AddEventHandler(talk, new AfterFinishSendHandler(() => { }));
                    Answering(() => type.GetMethod("SendSync").Invoke(talk, null));
                }
                finally
                {
                    AppData.User.SupportedMalls = malls;
                    AppData.User.UserMallNickNames = nicks;
                }
                Assert.Equal("[알림톡 전송 성공] 010-2222-3333 스탠드인 몰/본점", m.SelectFieldQuery("select msg from order_cmt where pnumber=" + pk));
            }
            try { Directory.Delete(dir, true); } catch { }
        }

        // 상품명정리매니저 적용 for a 멜베노 account with a rule saved without its cost: the failure is logged on the order
        // instead of being dropped.
        [Fact]
        public void SmartChangerRuleThatFailsIsLoggedOnTheOrder()
        {
            using (var m = OpenOrderDb())
            {
                long pk = AddOrder(m, "R-1", "신규주문");
                var rules = new DataTable();
                foreach (var c in new[] { "site_code", "site_id", "type", "scope", "method", "src_word", "dec_word", "dec_wprice1", "dec_wprice2", "dec_word2", "dec_word3", "number" }) rules.Columns.Add(c);
                rules.Rows.Add("ALL", "", "1.상품명", "1.부분일치", "1.단어치환", "상품", "제품", null, null, "", "", "1");
                AppData.User.MelbenoCustom = true;
                try { OrderProcess.SetSmartChanger(m, "select * from order_master where number=" + pk, rules.AsEnumerable(), null, false, false); }
                finally { AppData.User.MelbenoCustom = false; }
                Assert.StartsWith("상품명정리매니저 적용중 오류발생", m.SelectFieldQuery("select msg from order_cmt where pnumber=" + pk));
            }
        }

        // 묶음배송 (ProcOrderDataSetOldVersion) with the form's key gname,gzip,gaddress: the rows of one recipient carry the
        // group's new number, the groupkey stored on its orders.
        [Fact]
        public void OldGroupingNumbersTheRowsWithTheStoredGroupKey()
        {
            using (var m = OpenOrderDb("excel_form"))
            {
                long a = AddOrder(m, "G-1", "신규주문"), b = AddOrder(m, "G-2", "신규주문");
                var orders = m.GetDataSet("select * from order_master where number in (" + a + "," + b + ")", "o").Tables["o"];
                OrderProcess.ProcOrderDataSetOldVersion(orders, OrderProcess.GetExcelForm(m, 2).Tables["FormInfo"], m, true, OutputType.EXCEL);
                string key = Convert.ToString(Order(m, a)["groupkey"]);
                Assert.Equal(key, Convert.ToString(Order(m, b)["groupkey"]));
                Assert.Equal(new[] { key, key }, orders.AsEnumerable().Select(r => Convert.ToString(r["number"])).ToArray());
            }
        }

        // 상태 동기화 with order_where (the mall reports one line of an order): the line that differs is cancelled and the
        // reported line after it takes the reported state.
        [Fact]
        public void SyncedStateCancelsOnlyTheLineThatDiffersFromTheReportedOne()
        {
            using (var m = OpenOrderDb())
            {
                AppData.User.Malls = new List<DMall> { new DMall { Code = "B999", ID = "seller1" } };
                try
                {
                    long other = AddOrder(m, "W-1", "배송중", "B999", "seller1"), reported = AddOrder(m, "W-1", "배송중", "B999", "seller1");
                    m.Execute("update order_master set pcode=concat('P', number) where ocode='W-1'");
                    OrderProcess.ChangeStateEX(m, "B999", "seller1", "W-1", OrderState.수취확인, "주문 동기화", null, "'배송중'", new Dictionary<string, string> { { "pcode", "P" + reported } });
                    Assert.Equal(new[] { "취소", "수취확인" }, new[] { other, reported }.Select(pk => Convert.ToString(Order(m, pk)["state"])).ToArray());
                }
                finally { AppData.User.Malls = new List<DMall>(); }
            }
        }

        // 개인정보 암호화 (UpdateOrderMasking) after a shop whose rule has no retention period: the next shop's old orders are
        // still masked.
        [Fact]
        public void MaskingGoesOnWithTheNextShopAfterAShopThatFails()
        {
            var old = AppData.ShopOrderMaskingInfo;
            using (var m = OpenOrderDb())
            {
                long pk = AddOrder(m, "V-1", "배송완료", "B002", "seller2");
                m.Execute("update order_master set wdate=now() - interval 400 day where number=" + pk);
                Func<string, Dictionary<string, string>> rule = days => new Dictionary<string, string> { { "date_type", "DAY" }, { "date_word", days }, { "state_type", "전체" },
                    { "search_type", "wdate" }, { "process_type", "마스킹" }, { "masking_type", "ALL" }, { "address_maskingYN", "1" }, { "name_maskingYN", "1" }, { "tel_maskingYN", "1" } };
                AppData.ShopOrderMaskingInfo = new Dictionary<string, Dictionary<string, string>> { { "B001", rule("") }, { "B002", rule("30") } };
                try { OrderProcess.UpdateOrderMasking(m); }
                finally { AppData.ShopOrderMaskingInfo = old; }
                var o = Order(m, pk);
                Assert.Equal(new[] { "***", "1" }, new[] { o["gname"], o["privacy"] }.Select(Convert.ToString).ToArray());
            }
        }

        // 입고관리 › 저장 declined: the scanned rows stay in the list, unsaved, for a later save.
        [Fact]
        public void AldalixSaveDeclinedKeepsTheScannedRows()
        {
            using (var m = OpenOrderDb())
            {
                long pk = AddOrder(m, "AL-2", "신규주문", site_code: "B956");
                m.Execute("update order_master set aldalix_count=2, aldalix_state='출고가능' where number=" + pk);
                using (var f = new TabOrderAldalixList())
                {
                    f.aldalix_grid.AddGrid(Order(m, pk), false);
                    m.Execute("update order_master set aldalix_count=0, aldalix_state='미출고' where number=" + pk);
                    Assert.Equal(new[] { "확인" }, Answering(() => f.aldalix_grid.SaveGrid(), "No"));
                    Assert.Equal(2, Field<BeatGrid>(f.aldalix_grid, "grid").Rows.Count);
                    Assert.True(f.aldalix_grid.isUpdate);
                }
                Assert.Equal("0 미출고", m.SelectFieldQuery("select concat(aldalix_count,' ',aldalix_state) from order_master where number=" + pk));
            }
        }

        // 재고 매칭 규칙 수정 with an option row deleted from its grid: 수정 keeps the other rows (the deleted row threw
        // after the rule's rows were deleted, leaving none).
        [Fact]
        public void StockMatchRuleEditKeepsTheOptionRowsLeft()
        {
            using (var m = OpenOrderDb("shop_opt_inven", "shop_opt_inven_sub"))
            {
                Assert.True(m.Insert("shop_opt_inven", new Dictionary<string, string> { { "wdate", "__FUNC__NOW()" }, { "wid", "tester" },
                    { "site_code", "A999" }, { "site_id", "root" }, { "master_code", "M-1" }, { "opt_name", "" }, { "uniq", "u1" } }));
                long pk = m.MysqlInsertID();
                foreach (var sku in new[] { "S-1", "S-2", "S-3" })
                    Assert.True(m.Insert("shop_opt_inven_sub", new Dictionary<string, string> { { "wdate", "__FUNC__NOW()" }, { "inv_pk", pk.ToString() },
                        { "master_code", "P-1" }, { "sku_code", sku }, { "opt", "옵션 " + sku }, { "stock", "1" } }));
                using (var f = new TabOrderMakeStockMatchEditForm(null, pk.ToString()))
                {
                    f.Show();
                    Application.DoEvents();
                    var grid = Field<BeatGrid>(Field<TabOrderMakeStockMatchEditGrid>(f, "tabOrderMakeStockMatchEditGrid1"), "grid");
                    Assert.Equal(4, grid.Rows.Count);
                    grid.RemoveItem(2);
                    Answering(() => Press(f, "SaveBtn_Click"));
                }
                Assert.Equal("S-1,S-3", m.SelectFieldQuery("select group_concat(sku_code order by sku_code) from shop_opt_inven_sub where inv_pk=" + pk));
            }
        }

        // 주문 저장 (list) of a mall order whose update the DB refuses (a 한줄메모 over its 100 characters, in MariaDB's
        // default strict mode): the waybill typed with it does not move the order to 송장입력, no edit log is written and
        // the save reports an error, not success.
        [Fact]
        public void OrderSaveRefusedByTheDbIsNotShownAsSaved()
        {
            using (var m = OpenOrderDb())
            {
                long pk = AddOrder(m, "L-2", "신규주문", "B999", "seller1");
                AppData.User.Malls = new List<DMall> { new DMall { Code = "B999", Name = "스탠드인 몰", ID = "seller1" } };
                using (var f = new Form())
                {
                    var g = OrderGrid(m, f, "number=" + pk);
                    g.m.Execute("SET SESSION sql_mode='STRICT_TRANS_TABLES'");
                    var grid = Field<BeatGrid>(g, "grid");
                    grid._DataSet = ((DataTable)grid.DataSource).DataSet;   // (as RefreshGrid binds it)
                    var row = grid._DataSet.Tables[0].Rows[0];
                    row["sender"] = "CJ대한통운";
                    row["sendno"] = "123456789";
                    row["note"] = new string('메', 101);
                    var shown = Answering(() => typeof(TabOrderGrid).GetMethod("SaveDo", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g, null));
                    Assert.Equal(new[] { "저장오류" }, shown);
                }
                Assert.Equal("신규주문 ", Convert.ToString(Order(m, pk)["state"]) + " " + Convert.ToString(Order(m, pk)["sendno"]));
                Assert.Equal(0, Logs(m, pk));
            }
        }
    }
}
