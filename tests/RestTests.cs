/*
 * Integration tests that run EMP's CS, statistics, pay-back, Beldaro, work-log, database-tool,
 * local-service and chat code against a live MySQL server and the process server. Tests that use
 * the database call Fresh, which drops and recreates the one test database, points every
 * AppData.User connection at it and creates only the listed tables. Question and Order then seed
 * rows. Tests that queue jobs first call WorkServer and delete the jobs they read, so later tests
 * start from an empty queue. AppData is static and shared by all tests, so each test sets the user
 * fields it relies on, such as Malls, ProgramCode and UserID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using BRISANIX;
using EMPServer;
using CommonData;
using CommonLib;
using Xunit;

namespace EMP.Tests
{
    // EMP's CS / statistics / pay-back / Beldaro / work log / DB tools / local API code against MariaDB on 127.0.0.1
    // (emp/emp1234, .ci/run). Every test starts from an empty database emp_rest_test whose tables come from DBInit.
    // DBInit is a form, so these tests need an X display (DISPLAY, Xvfb in .ci/run).
    // Work-server jobs go to WorkServerFixture; the chat test needs RabbitMQ on 127.0.0.1.
    public class RestTests : IClassFixture<WorkServerFixture>
    {
        /// <summary>
        /// Fresh drops this database at the start of every test, and CopyFrom uses it as the
        /// target, so nothing kept in it survives between tests.
        /// </summary>
        const string Db = "emp_rest_test";

        // What AppWork puts beside a job's data (settings row, AMP program data); no working window opens.
        static ProcessServer WorkServer()
        {
            // A new detached settings row is made on each call, which replaces whatever row an
            // earlier test left in AppData.ConfigRow.
            AppData.ConfigRow = new EMP.Common.AMPDataSet().ConfigData.NewConfigDataRow();
            AppData.ConfigRow.DontUseOpenWorkingWin = true;
            // ProgramData is replaced as a whole, so a test that needs a real value for one of
            // these keys must set it after calling WorkServer, as the pay-back copy test does with
            // homeurl.
            AppData.User.ProgramData = new Dictionary<string, string> { { "homedir", "" }, { "homeurl", "" }, { "homeurl_read", "" }, { "tmpdir", "" }, { "tmpurl", "" } };
            return AppData.EMPServer;
        }

        static DataSet JobData(ProcessServer ws, DWorkProcess w)
        {
            // The job is looked up again by its pk. Its DShopInfo.result must hold gzip bytes,
            // which getGzipDataSet unpacks into the DataSet the tests read. Any other result type
            // fails the byte[] cast.
            return (DataSet)DShopInfo.getGzipDataSet((byte[])ws.GetProcessInfoByPK(w.pk).DShopInfo.result);
        }

        static string Conn(string db)
        {
            // Fresh calls this with "mysql", which connects to the server's system database, so
            // the test database can be dropped and created even when it does not exist yet.
            return string.Format(AppData.MysqlConStringBase, db, "127.0.0.1", "3306", "emp", "emp1234");
        }

        // A fresh database with the given DBInit tables; EMP's order, product and log connections all point at it.
        static BeatMysql Fresh(params string[] tables)
        {
            using (var root = new BeatMysql(Conn("mysql")))
            {
                // Dropping before creating means every test starts with no tables and no rows,
                // even if an earlier test failed before it cleaned up.
                root.Execute("DROP DATABASE IF EXISTS " + Db);
                root.Execute("CREATE DATABASE " + Db + " DEFAULT CHARACTER SET utf8");
            }
            AppData.User.DB_Name = Db;
            // The chained assignment gives the order, product and log connections the same string,
            // so code reaches this one database whichever connection it picks.
            AppData.User.UserConn = AppData.User.UserConnProd = AppData.User.UserConnLog = Conn(Db);
            AppData.User.UserID = "tester";
            AppData.User.ProgramCode = "P0001";
            // The mall list is emptied here, so a test that filters by the user's malls must set
            // them after calling Fresh.
            AppData.User.Malls = new List<DMall>();
            // This connection is not disposed here; the caller owns it and closes it with its
            // using block.
            var m = new BeatMysql(Conn(Db));
            using (var init = new DBInit())
            {
                foreach (string t in tables)
                {
                    string sql;
                    // Lookup order is client tables, then server log tables, then server product
                    // tables, and the first dictionary with the name wins. The && short-circuit
                    // stops at that hit, so its SQL is not overwritten. A name found in none of
                    // them falls back to getMakeSQLAddTable.
                    if (!init.CLIENT_DB_INIT_SQL.TryGetValue(t, out sql) && !init.SERVER_LOG_DB_INIT_SQL.TryGetValue(t, out sql) && !init.SERVER_PROD_DB_INIT_SQL.TryGetValue(t, out sql))
                    {
                        sql = init.getMakeSQLAddTable(t);
                    }
                    // Tables are created in the order the names are passed, so a table whose
                    // statement needs another table must be listed after it.
                    m.Execute(sql);
                }
            }
            return m;
        }

        static DCSData Question(string site, string id, string ocode, DateTime wdate)
        {
            // qcontent uses the "/br" marker; the first test expects AddCSData to store it as
            // "<br>".
            return new DCSData { site_code = site, site_id = id, ocode = ocode, wdate = wdate, qsubject = "배송 문의", qcontent = "언제/br오나요" };
        }

        static void Order(BeatMysql m, string site, string id, string ocode, string master, int count, string wdate, string state = "신규주문")
        {
            // uniq is the SHA-1 of the order code and price is count times 10000, so a count of 3
            // stores 30000.
            m.Execute(string.Format("insert into order_master (site_code, site_id, ocode, uniq, master_code, `count`, price, wdate, state) values ('{0}','{1}','{2}',sha1('{2}'),'{3}',{4},{5},'{6}','{7}')",
                site, id, ocode, master, count, count * 10000, wdate, state));
        }

        [Fact]
        public void CSQuestionsAreStoredOnceAndStateChangesOnlyFromAgreedStates()
        {
            using (var m = Fresh("cs", "cs_cmt"))
            {
                // Two of the three questions share site, ID and ocode Q1. The test expects r.t2 to
                // be 1 and cs to end with two rows, so the repeated Q1 is not stored a second
                // time.
                var r = CSProcess.AddCSData(m, new List<DCSData> { Question("A001", "shop", "Q1", DateTime.Now), Question("A001", "shop", "Q1", DateTime.Now), Question("A001", "shop", "Q2", DateTime.Now) });
                Assert.Equal(1, r.t2);
                Assert.Equal(2, m.SelectCountQuery("select count(*) from cs"));
                Assert.Equal("언제<br>오나요", m.SelectFieldQuery("select qcontent from cs where ocode='Q1'"));

                int pk = CSProcess.GetPK(m, "A001", "shop", "Q1");
                // The question is still in its first state, not 답변완료, so a move limited to coming
                // from 답변완료 is refused and returns false. After an unrestricted move to 답변완료, the
                // same call succeeds.
                Assert.False(CSProcess.ChangeState(m, pk, CSState.전송완료, "보냄", new[] { CSState.답변완료 }));
                Assert.True(CSProcess.ChangeState(m, pk, CSState.답변완료, "답변"));
                Assert.True(CSProcess.ChangeState(m, pk, CSState.전송완료, "보냄", new[] { CSState.답변완료 }));
                Assert.Equal("전송완료", m.SelectFieldQuery("select state from cs where number=" + pk));
                // There are two log rows, matching the two state changes that succeeded; the
                // refused change adds none.
                Assert.Equal(2, CSProcess.getCsLog(m, pk).Tables[0].Rows.Count);
            }
        }

        [Fact]
        public void LocalApiCountsQuestionsOfTheAskedMallAndStates()
        {
            using (var m = Fresh("cs"))
            {
                AppData.User.Malls = new List<DMall> { new DMall { Code = "A001", ID = "shop" }, new DMall { Code = "A006", ID = "shop2" } };
                // Q4 is dated 30 days back, outside the 7-day window used below, and Q3 belongs to
                // the second mall.
                CSProcess.AddCSData(m, new List<DCSData> { Question("A001", "shop", "Q1", DateTime.Now), Question("A001", "shop", "Q2", DateTime.Now), Question("A006", "shop2", "Q3", DateTime.Now), Question("A001", "shop", "Q4", DateTime.Now.AddDays(-30)) });
                // Moving Q2 to 보류 leaves Q1 as the only recent A001 question in state 신규.
                CSProcess.ChangeState(m, CSProcess.GetPK(m, "A001", "shop", "Q2"), CSState.보류, "");

                var api = new EMPLocalService();
                string today = DateTime.Today.ToString("yyyy-MM-dd");
                // A001 within seven days gives Q1 and Q2, so 2. Adding the 신규 filter leaves Q1, so
                // 1. Passing null malls counts every mall of the user, Q1 + Q2 + Q3, so 3.
                Assert.Equal(2, api.GetCSDataListPage(new[] { new MallInfo { MallCode = "A001", MallId = "shop" } }, null, DateTime.Today.AddDays(-7).ToString("yyyy-MM-dd"), today));
                Assert.Equal(1, api.GetCSDataListPage(new[] { new MallInfo { MallCode = "A001", MallId = "shop" } }, new[] { CSState.신규 }, DateTime.Today.AddDays(-7).ToString("yyyy-MM-dd"), today));
                Assert.Equal(3, api.GetCSDataListPage(null, null, DateTime.Today.AddDays(-7).ToString("yyyy-MM-dd"), today));
            }
        }

        // 환경설정 › API연동 › 시작: StartWCF hosts the local API at http://host:port/emp; a SOAP call from outside answers from the DB,
        // including what the starting thread wrote after the start.
        [Fact]
        public void LocalApiStartedByStartWCFAnswersSoapCallFromOutside()
        {
            AppData.User.ProgramCode = "P0001";
            // The service is started before Fresh and before the malls are set, so the answer
            // below depends on the service reading AppData.User and the database when it is
            // called, not when it starts.
            AppData.StartWCF("http://127.0.0.1:18733/emp/mex?wsdl");
            try
            {
                using (var m = Fresh("cs"))
                {
                    AppData.User.Malls = new List<DMall> { new DMall { Code = "A001", ID = "shop" } };
                    CSProcess.AddCSData(m, new List<DCSData> { Question("A001", "shop", "Q1", DateTime.Now), Question("A001", "shop", "Q2", DateTime.Now) });
                    var web = new System.Net.WebClient();
                    web.Headers["Content-Type"] = "text/xml; charset=utf-8";
                    // The SOAPAction header, quoted as SOAP 1.1 requires, selects the
                    // GetCSDataListPage operation on the hosted endpoint.
                    web.Headers["SOAPAction"] = "\"http://tempuri.org/IEMPLocalService/GetCSDataListPage\"";
                    // The envelope carries only the dates, with no mall or state elements. The
                    // service therefore gets nulls for them and counts the user's one mall's Q1
                    // and Q2, giving 2.
                    string answer = web.UploadString("http://127.0.0.1:18733/emp", "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><GetCSDataListPage xmlns=\"http://tempuri.org/\">"
                        + "<StartDate>" + DateTime.Today.AddDays(-7).ToString("yyyy-MM-dd") + "</StartDate><EndDate>" + DateTime.Today.ToString("yyyy-MM-dd") + "</EndDate></GetCSDataListPage></s:Body></s:Envelope>");
                    Assert.Contains("<GetCSDataListPageResult>2</GetCSDataListPageResult>", answer);
                }
            }
            finally { AppData.StopLAPI(); }
        }

        [Fact]
        public void StatsLabelQueryPicksBestSellingMallAndProductOfThePeriod()
        {
            using (var m = Fresh("order_master"))
            {
                AppData.User.Malls = new List<DMall> { new DMall { Code = "A001", ID = "shop" }, new DMall { Code = "A006", ID = "shop2" } };
                Order(m, "A001", "shop", "O1", "P1", 1, "2024-03-05 10:00:00");
                Order(m, "A006", "shop2", "O2", "P2", 3, "2024-03-06 10:00:00");
                Order(m, "A001", "shop", "O3", "P1", 1, "2024-03-07 10:00:00");
                // For March, A001/P1 totals 2 units (O1 + O3, 20000 won) and A006/P2 totals 3
                // units (30000 won). O4 is left out by date and O5 by mall, although O5 has the
                // largest count.
                Order(m, "A001", "shop", "O4", "P1", 9, "2024-04-01 10:00:00");   // after the period
                Order(m, "B999", "other", "O5", "P3", 50, "2024-03-05 10:00:00"); // not one of the user's malls

                string sql = StatsProcess.GetStatsSQLLabelQuery(StatsDate.일별, "wdate", new DateTime(2024, 3, 1), new DateTime(2024, 3, 31));
                // Only the first row is read, so the query must put the period's top mall and
                // product first. Here that is A006/P2.
                DataRow top = m.GetDataSet(sql, "t").Tables[0].Rows[0];
                Assert.Equal("A006", top["site_code"]);
                Assert.Equal("P2", top["master_code"]);
            }
        }

        // 상품별 통계 검색 with the type 모두 (no tag): the keyword is looked for in the product's code and name and in
        // its mall listings' registered code and name.
        [Fact]
        public void StatsProductSearchOfAllTypesFindsProductsAndListings()
        {
            using (var m = Fresh("shop", "shop_detail_mall"))
            {
                // Searching "양말" finds P1 through its own name and P2 through its listing's name3.
                // "R-77" matches only P2's slave_reg_code.
                m.Execute("insert into shop (code, name) values ('P1','면 양말'),('P2','모자')");
                m.Execute("insert into shop_detail_mall (code, site_code, site_id, name3, slave_reg_code) values ('P2','A001','shop','양말 세트','R-77')");
                // Both codes match, so they are sorted before comparing, because the query's row
                // order is not part of the check.
                Assert.Equal(new[] { "P1", "P2" }, StatsProcess.GetProdDataCodes(m, "양말", "").OrderBy(c => c).ToArray());
                Assert.Equal(new[] { "P2" }, StatsProcess.GetProdDataCodes(m, "R-77", ""));
            }
        }

        [Fact]
        public void PayBackLinesAreUpdatedNotDuplicatedAndFillTheOrdersRemitDate()
        {
            using (var m = Fresh("order_master", "order_payback"))
            {
                Order(m, "A001", "shop", "O1", "P1", 1, "2024-03-05 10:00:00");
                var line = new DOrderData { site_code = "A001", site_id = "shop", ocode = "O1", pcode = "X1", pname = "상품", price = 10000, remit_date = new DateTime(2024, 3, 20) };
                // The second line has an empty ocode and comes back "false", while the full line
                // comes back "true". One result is returned per input line, in input order.
                var first = PayBackProcess.AddPayBackDataNew(m, new List<DOrderData> { line, new DOrderData { site_code = "A001", ocode = "" } }, "SCRAP", "");
                Assert.Equal(new[] { "true", "false" }, first.Select(o => o["result"]).ToArray());

                line.pname = "상품 (수정)";
                // The same line sent again with a new pname updates the stored row instead of
                // adding one. It also copies remit_date onto the matching order_master row, which
                // is checked below.
                PayBackProcess.AddPayBackDataNew(m, new List<DOrderData> { line }, "SCRAP", "");
                Assert.Equal(1, m.SelectCountQuery("select count(*) from order_payback"));
                Assert.Equal("상품 (수정)", m.SelectFieldQuery("select pname from order_payback"));
                Assert.Equal("2024-03-20", m.SelectFieldQuery("select date_format(remit_date,'%Y-%m-%d') from order_master where ocode='O1'"));
            }
        }

        // 정산 붙여넣기 (TabOrderDetailCopyWindow): each order read from the pasted sheet marks its own sheet row, also where the
        // conversion skipped a row, and 결과 gets the result file.
        [Fact]
        public void PayBackCopyMarksEachOrdersOwnRowAndLeavesTheResultFile()
        {
            // Each run gets its own temp folder, named with a fresh GUID, for the copied AMP data
            // that the signed-in test server uses.
            string dir = Path.Combine(Path.GetTempPath(), "amp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            int port;
            using (var amp = AmpTestData.SignIn(AmpTestData.Copy(dir, false), out port))
            using (var m = Fresh("order_master", "order_payback"))
            {
                WorkServer();
                AppData.User.ProgramData["homeurl"] = "http://127.0.0.1:" + port + "/amp/files";
                // Both the file URL and the AMP service URL point at the local test server on the
                // port SignIn chose.
                AppData.AmpEnt.Url = "http://127.0.0.1:" + port + "/amp/AMPEntService";
                AppData.User.Malls = new List<DMall> { new DMall { Code = "A001", ID = "shop", Name = "테스트몰" } };
                var sheet = new DataTable("sheet");
                foreach (var c in new[] { "주문일", "주문번호", "상품명", "옵션", "수량", "판매가" }) sheet.Columns.Add(c);
                sheet.Rows.Add("2024-03-01", "PB1", "양말", "", "1", "1000");
                // The blank middle row is the row the conversion skips. It must still keep an
                // empty RESULT while the rows on each side are marked.
                sheet.Rows.Add("", "", "", "", "", "");
                sheet.Rows.Add("2024-03-01", "PB2", "모자", "", "1", "2000");
                new DataSet().Tables.Add(sheet);
                string text = "", file = "";

                // Only the two filled rows count as orders, so the message reads 2 of 2. file
                // comes back through ref as the path of the result file written for the run.
                Assert.Equal("총 2건 중 2건 정산등록 성공", PayBackProcess.UploadPayBackCopy(m, "A001", "shop", null, ref text, ref file, sheet, "COPY", ""));
                Assert.Equal(new[] { "성공", "", "성공" }, sheet.AsEnumerable().Select(r => Convert.ToString(r["RESULT"])).ToArray());
                Assert.True(File.Exists(file));
            }
            // The folder is deleted after both using blocks end. Errors are swallowed so cleanup
            // cannot fail the test.
            try { Directory.Delete(dir, true); } catch { }
        }

        [Fact]
        public void BeldaroImportReplacesTheMonthAndLinksTheOrder()
        {
            using (var m = Fresh("order_master"))
            {
                // Fresh listed only order_master, so AddMissingTables is what creates
                // order_beldaro here.
                DBAlterFrom.AddMissingTables(m, m, null);
                Order(m, "A001", "shop", "O1", "P1", 1, "2024-03-05 10:00:00");
                // misc11 carries the line's type and misc12 its month (yyyyMM). The duplicate
                // check below matches on the ocode and this type.
                Func<string, DOrderData> line = ocode => new DOrderData { site_code = "A001", site_id = "shop", ocode = ocode, misc11 = "정산", misc12 = "202403", price = 5000 };

                // O3 has no type and no price, and only O1 and O2 are stored for 202403. O1
                // matches a seeded order, so its order_pk is non-zero.
                BeldaroProcess.AddPayBackDataNew(m, new List<DOrderData> { line("O1"), line("O2"), new DOrderData { site_code = "A001", site_id = "shop", ocode = "O3", misc12 = "202403" } }, "A001", "shop");
                Assert.Equal(2, m.SelectCountQuery("select count(*) from order_beldaro where month='202403'"));
                Assert.NotEqual("0", m.SelectFieldQuery("select order_pk from order_beldaro where ocode='O1'"));

                // Importing only O1 for the same month replaces the month's rows, so the month
                // search afterwards finds 1 row, not 2 or 3.
                var again = BeldaroProcess.AddPayBackDataNew(m, new List<DOrderData> { line("O1") }, "A001", "shop");
                Assert.Equal("True", again[0]["result"]);
                var malls = new List<DMall> { new DMall { Code = "A001", ID = "shop" } };
                Assert.Equal(1, BeldaroProcess.GetOrderDataListPage(m, malls, SearchBeldaroType.PaymentMonth, "202403", "", ""));

                // the duplicate check finds the stored row by its ocode and type (the fields uniq is made of), not another row
                string number = m.SelectFieldQuery("select number from order_beldaro where ocode='O1'");
                // Passing "0" as the number excludes no row, so the stored O1 is found. Passing
                // the stored row's own number excludes it, and a different type (취소) does not
                // match.
                Assert.True(BeldaroProcess.IsDuplicateOCode(m, "A001", "shop", "0", "O1", "정산"));
                Assert.False(BeldaroProcess.IsDuplicateOCode(m, "A001", "shop", number, "O1", "정산"));
                Assert.False(BeldaroProcess.IsDuplicateOCode(m, "A001", "shop", "0", "O1", "취소"));
            }
        }

        [Fact]
        public void WorkLogDetailReadsTheJobsRowsFromTheTableOfItsJob()
        {
            using (var m = Fresh("work_log_order", "work_log_prod"))
            {
                // W8's row shares number 1 with W7's, and the detail must leave it out by pid.
                // W7's rows are inserted with number 2 first.
                m.Execute("insert into work_log_order (pid, number, ocode, result) values ('W7', 2, 'O2', 'false'), ('W7', 1, 'O1', 'true'), ('W8', 1, 'O9', 'true')");
                var row = new DataTable();
                row.Columns.Add("pid"); row.Columns.Add("type"); row.Columns.Add("work_name");
                row.Rows.Add("W7", "스케쥴러", "주문수집");

                string title;
                // No connection is passed in, so the detail is read through the AppData.User
                // connection that Fresh pointed at this database.
                DataTable detail = WorkProcess.GetLogDetailTable(row.Rows[0], out title);
                Assert.Equal(new[] { "O2", "O1" }, detail.AsEnumerable().Select(o => Convert.ToString(o["ocode"])).ToArray());
                Assert.Contains("주문수집", title);
            }
        }

        [Fact]
        public void LogDeletePurgesOldJobsWithTheirWorkLogRows()
        {
            using (var m = Fresh("privacy_log", "work", "work_log_order"))
            {
                // Each table gets one row older than the cutoff used below and one current row.
                m.Execute("insert into privacy_log (wdate, type) values ('2020-01-01', 'ORDER'), (now(), 'ORDER')");
                m.Execute("insert into work (pid, wdate) values ('OLD', '2020-01-01'), ('NEW', now())");
                m.Execute("insert into work_log_order (pid, number, ocode) values ('OLD', 1, 'O1'), ('NEW', 2, 'O2')");

                // The cutoff is six months back. The old privacy_log row, the OLD work row and
                // OLD's work_log_order row are removed, so the count is 3.
                Assert.Equal(3, DBOptimize.DeleteLogs(m, m, DateTime.Today.AddMonths(-6), false, null));
                Assert.Equal(1, m.SelectCountQuery("select count(*) from privacy_log"));
                Assert.Equal("NEW", m.SelectFieldQuery("select pid from work"));
                Assert.Equal("O2", m.SelectFieldQuery("select group_concat(ocode) from work_log_order"));
            }
        }

        // An old EMP database beside the current one: the number of the order here is another order there, with its memo.
        static void OldDb(BeatMysql m)
        {
            m.Execute("DROP DATABASE IF EXISTS emp_rest_old");
            m.Execute("CREATE DATABASE emp_rest_old DEFAULT CHARACTER SET utf8");
            // The old tables copy the current structure with CREATE TABLE LIKE, so the import
            // compares like columns.
            m.Execute("create table emp_rest_old.order_master like order_master");
            m.Execute("create table emp_rest_old.order_cmt like order_cmt");
            Order(m, "A001", "shop", "NOW1", "P1", 1, "2024-03-05 10:00:00");
            // OLD1 gets the same number as the current NOW1, and the memo's pnumber points at that
            // shared number. The import has to renumber OLD1 and move the memo with it.
            m.Execute("insert into emp_rest_old.order_master (number, site_code, site_id, ocode, uniq) select number, 'A001', 'shop', 'OLD1', sha1('OLD1') from order_master");
            m.Execute("insert into emp_rest_old.order_cmt (pnumber, msg) select number, '예전 메모' from order_master");
        }

        [Fact]
        public void OldDbImportRenumbersClashingOrdersAndKeepsTheirMemosWithThem()
        {
            using (var m = Fresh("order_master", "order_cmt"))
            {
                OldDb(m);
                // The first copy is expected to return 2 and leave two orders. The join shows the
                // memo now sits on OLD1, not NOW1. A second copy finds nothing new and returns 0.
                Assert.Equal(2, DBImportEMP.CopyFrom(m, "emp_rest_old", Db, null));
                Assert.Equal(2, m.SelectCountQuery("select count(*) from order_master"));
                Assert.Equal("OLD1", m.SelectFieldQuery("select o.ocode from order_cmt c inner join order_master o on o.number = c.pnumber"));
                Assert.Equal(0, DBImportEMP.CopyFrom(m, "emp_rest_old", Db, null));
                m.Execute("DROP DATABASE emp_rest_old");
            }
        }

        [Fact]
        public void DBToolClosedWhileRunningStopsItsWork()
        {
            using (var m = Fresh("order_master", "order_cmt"))
            {
                OldDb(m);
                using (var f = new DBImportEMP())
                {
                    // The database name goes into the only TextBox inside a Panel on the form;
                    // Single throws if the layout holds any other.
                    f.Controls.OfType<System.Windows.Forms.Panel>().SelectMany(p => p.Controls.OfType<System.Windows.Forms.TextBox>()).Single().Text = "emp_rest_old";
                    var done = new System.Threading.ManualResetEvent(false);
                    // DoWork handlers run in the order they were attached, so if the form attached
                    // its own handler earlier, done is set only once that handler returns.
                    f.bg.DoWork += (s, e) => done.Set();
                    f.Start();
                    // Cancel is asked for right after Start. The check that order_master still
                    // holds just NOW1 shows that the closed tool copied nothing.
                    f.bg.CancelAsync();
                    Assert.True(done.WaitOne(10000));
                }
                Assert.Equal(1, m.SelectCountQuery("select count(*) from order_master"));
                m.Execute("DROP DATABASE emp_rest_old");
            }
        }

        [Fact]
        public void AlterAddsTheLaterTablesAndOrderColumnsOnce()
        {
            using (var m = Fresh("order_master", "print_deliv_form"))
            {
                // made counts the tables created here; order_beldaro, contacts and order_wprice
                // are among them.
                int made = DBAlterFrom.AddMissingTables(m, m, null);
                Assert.True(m.TableExists("order_beldaro") && m.TableExists("contacts") && m.TableExists("order_wprice"));
                // On the first run, every column in both arrays is added, so the return equals the
                // sum of their lengths.
                Assert.Equal(DBAlterFrom.AddOrderColumns.Length + DBAlterFrom.AddPrintDelivFormColumns.Length, DBAlterFrom.AddMissingOrderColumns(m));
                Assert.Equal("0", m.SelectFieldQuery("select count(*) from print_deliv_form where delivey_type='로젠택배' order by rid"));
                // Trim removes the single quotes that some server versions put around a string
                // default in information_schema.
                Assert.Equal("none", m.SelectFieldQuery("select column_default from information_schema.columns where table_schema=database() and table_name='order_master' and column_name='sendWMS'").Trim('\''));

                // Running both steps again adds nothing and returns 0, so they can be run on every
                // start.
                Assert.Equal(0, DBAlterFrom.AddMissingTables(m, m, null));
                Assert.Equal(0, DBAlterFrom.AddMissingOrderColumns(m));
                Assert.True(made > 0);
            }
        }

        // 환경설정 불러오기 (sign-in): a user with no settings row of his own gets the order scheduler settings saved for the
        // company, on a PC where they were not loaded before.
        [Fact]
        public void ConfigLoadGivesAUserWithoutOwnRowTheCompanySchedulerSettings()
        {
            using (var m = Fresh("config"))
            {
                AppData.AMPDataSet1.OASConfig.Clear();
                var row = AppData.AMPDataSet1.OASConfig.NewOASConfigRow();
                row.useMallLimit = true;
                AppData.AMPDataSet1.OASConfig.Rows.Add(row);
                // The row is saved with false as the flag, then the local table is cleared.
                // Whatever GetConfigDataSet loads must therefore come from the database.
                AppData.SaveOASConfigDataSet(false);
                AppData.AMPDataSet1.OASConfig.Clear();

                AppData.GetConfigDataSet(m);

                // Loading must not create a config row for the signed-in user. The flag still
                // arrives from the saved row.
                Assert.Equal(0, m.SelectCountQuery("select count(*) from config where id='tester'"));
                Assert.True(((EMP.Common.AMPDataSet.OASConfigRow)AppData.AMPDataSet1.OASConfig.Rows[0]).useMallLimit);
            }
        }

        [Fact]
        public void BackupFileRestoresTheOrderDatabase()
        {
            // The same temp file name is used on every run, and it is deleted at the end.
            string file = Path.Combine(Path.GetTempPath(), "rest_backup_test.pmd");
            using (var m = Fresh("cs", "cs_cmt", "order_master"))
            {
                // The second question's ocode holds a real tab, which the restore must keep as it
                // was.
                CSProcess.AddCSData(m, new List<DCSData> { Question("A001", "shop", "Q1", DateTime.Now), Question("A001", "shop", "Q\t2", DateTime.Now) });
                // Inside the SQL literal, \n and \t become a newline and a tab, and '' becomes one
                // quote. The restore must round-trip all three.
                m.Execute("update cs set qsubject='줄\\n바꿈\\t탭 ''따옴표''' where ocode='Q1'");
                CSProcess.AddCSLog(m, 1, "USER", "메모");
                // an order with the recipient's customs number, stored encoded as EMP stores it
                Order(m, "A001", "shop", "O1", "M1", 1, "2024-01-02 03:04:05");
                // gprivate_no is stored with MySQL ENCODE under AppData.SecureDBKey, and the check
                // below reads it back with DECODE under the same key.
                m.Execute(string.Format("update order_master set gprivate_no=ENCODE('P123456789012','{0}')", AppData.SecureDBKey));

                DBBackup.Export(m, file, "pw", 0, null);
                // After export, cs is emptied and cs_cmt gets an extra row. The restore must bring
                // cs back and leave cs_cmt with only its one exported row.
                m.Execute("delete from cs");
                m.Execute("insert into cs_cmt (pnumber, wid, msg) values (9, 'x', 'later')");

                Assert.Equal(4, DBBackup.Import(m, file, "pw", null));
                Assert.Equal("P123456789012", m.SelectFieldQuery(string.Format("select cast(DECODE(gprivate_no,'{0}') as char(13)) from order_master where ocode='O1'", AppData.SecureDBKey)));
                Assert.Equal("줄\n바꿈\t탭 '따옴표'", m.SelectFieldQuery("select qsubject from cs where ocode='Q1'"));
                Assert.Equal(1, m.SelectCountQuery("select count(*) from cs where ocode='Q\t2'"));
                Assert.Equal(1, m.SelectCountQuery("select count(*) from cs_cmt"));
                // The backup was written with "pw", so importing it with another password must
                // throw.
                Assert.ThrowsAny<Exception>(() => DBBackup.Import(m, file, "wrong", null));
            }
            File.Delete(file);
        }
    
        [Fact]
        public void AnswerSendJobsCarryTheAnsweredQuestionsOfTheirKind()
        {
            using (var m = Fresh("cs", "cs_cmt"))
            {
                var ws = WorkServer();
                AppData.User.Malls = new List<DMall> { new DMall { Code = "A001", ID = "shop", Name = "테스트몰" } };
                var notice = Question("A001", "shop", "Q3", DateTime.Now);
                // Q3 becomes a message of another type, so it should travel in a different send
                // job from Q1.
                notice.type = "긴급메세지";
                CSProcess.AddCSData(m, new List<DCSData> { Question("A001", "shop", "Q1", DateTime.Now), Question("A001", "shop", "Q2", DateTime.Now), notice });
                // Q1 is answered and Q3 confirmed, while Q2 stays unanswered and must not appear
                // in any job.
                CSProcess.SaveCS(m, CSProcess.GetPK(m, "A001", "shop", "Q1"), "답변", "내일 갑니다", "");
                CSProcess.SaveCS(m, CSProcess.GetPK(m, "A001", "shop", "Q3"), "확인", "확인했습니다", "");

                new EMPLocalService().SendCSToMall(new[] { new MallInfo { MallCode = "A001", MallId = "shop" } }, true, true, false);

                var jobs = ws.WorkProcess.Where(o => o.group_code.Contains("API답변전송")).ToList();
                // The helper finds the single job whose first action is a, unpacks its data, and
                // returns the ocodes in its data table.
                Func<DAction, string[]> sent = a => JobData(ws, jobs.Single(o => ws.GetProcessInfoByPK(o.pk).DShopInfo.action[0] == a))
                    .Tables["data"].AsEnumerable().Select(o => Convert.ToString(o["ocode"])).ToArray();
                // Two jobs are expected: Q1 goes with 반품문의전송 and Q3 with 배송문의전송.
                Assert.Equal(2, jobs.Count);
                Assert.Equal(new[] { "Q1" }, sent(DAction.반품문의전송));
                Assert.Equal(new[] { "Q3" }, sent(DAction.배송문의전송));
                jobs.ForEach(o => ws.DeleteProcess(o.pk));
            }
        }

        // 일괄 답변 (TabCSSaveAllForm's 답변저장 on 검색된 전체자료): the searched questions without an answer get it and go to
        // 답변완료; the one answered before keeps its answer (덮어쓰기 off).
        [Fact]
        public void AnswerAllSavesTheAnswerOnTheUnansweredQuestions()
        {
            using (var m = Fresh("cs", "cs_cmt", "skin"))
            using (var grid = new TabCSGrid())
            using (var f = new TabCSSaveAllForm(grid))
            {
                CSProcess.AddCSData(m, new List<DCSData> { Question("A001", "shop", "Q1", DateTime.Now), Question("A001", "shop", "Q2", DateTime.Now) });
                // Q2 already has an answer before the bulk save, so with overwrite off it must
                // keep that answer.
                CSProcess.SaveCS(m, CSProcess.GetPK(m, "A001", "shop", "Q2"), "답변", "이미 보냈습니다", "");
                f.Show();
                f.RDSel2.Checked = true;
                // The answer text goes into the form's only multiline TextBox.
                f.Controls.OfType<System.Windows.Forms.TextBox>().Single(o => o.Multiline).Text = "내일 보내 드립니다";
                // The helper presses 답변저장 and collects what is shown meanwhile; the test expects
                // exactly one item, 일괄 답변.
                var shown = OrdersTests.Answering(() => OrdersTests.PressInside(f, "답변저장"));
                Assert.Equal(new[] { "일괄 답변" }, shown);
                // Q1 gets the new text. Q2 keeps its old text, and both end in 답변완료.
                Assert.Equal("Q1 답변완료 내일 보내 드립니다,Q2 답변완료 이미 보냈습니다", m.SelectFieldQuery("select group_concat(concat(ocode,' ',state,' ',acontent) order by ocode) from cs"));
            }
        }

        // 문의 가져오기 (TabCS.StartSyncFom): the window lists, and so queues, only the accounts the ribbon's CS menu offers.
        [Fact]
        public void CSCollectWindowQueuesOnlyTheAutoCsAccounts()
        {
            var ws = WorkServer();
            AppData.User.Malls = new List<DMall> { new DMall { Code = "A001", ID = "auto", Name = "자동", AutoCs = "1", FreeSite = "0" }, new DMall { Code = "A001", ID = "manual", Name = "수동", AutoCs = "0", FreeSite = "0" } };
            using (var tab = new TabCS())
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // The timer ticks on the UI message loop every 100 ms. If StartSyncFom shows its
                // window modally, the ticks still run inside that window's loop and can press its
                // accept button.
                timer.Tick += (s, e) =>
                {
                    var f = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().FirstOrDefault(o => o.Text == "문의 가져오기");
                    if (f != null) { timer.Stop(); f.AcceptButton.PerformClick(); }
                };
                timer.Start();
                tab.StartSyncFom(CSWorkType.문의가져오기, null);
            }
            var jobs = ws.WorkProcess.Where(o => o.group_code.Contains("문의수집")).ToList();
            // Jobs are deleted before the assertion, so a failing check does not leave them in the
            // queue for later tests.
            jobs.ForEach(o => ws.DeleteProcess(o.pk));
            // Only the account with AutoCs "1" is queued, one or more times.
            Assert.Equal(new[] { "auto" }, jobs.Select(o => o.site_id).Distinct().ToArray());
        }

        [Fact]
        public void WorkManagerReRunsFinishedJobsAndDeletesByStateOnlyItsAccounts()
        {
            var ws = WorkServer();
            AppData.User.ProgramCode = "P0001";
            Func<string, ProcessState, int> job = (account, state) =>
            {
                var info = new DShopInfo { site_code = "T001", id = "seller", account_code = account, worker_id = "tester", group_code = "주문" };
                info.action.Add(DAction.Order신규주문수집);
                ws.AddQueue(info);
                // The newest pk is taken as the job just added. This holds only while nothing else
                // adds jobs at the same time.
                int pk = ws.WorkProcess.Max(o => o.pk);
                ws.SetState(pk, state, 50, "");
                return pk;
            };
            // Three jobs belong to this program's account P0001 and one to P0002.
            int failed = job("P0001", ProcessState.오류), running = job("P0001", ProcessState.진행중), done = job("P0001", ProcessState.완료), other = job("P0002", ProcessState.완료);

            // Only the failed job returns to 대기 with the re-run message. The running job stays
            // 진행중, and the P0002 job stays 완료.
            WorkProcess.ReRunSelectedWorking(new[] { failed, running, other }, null, false, "");
            // Deleting by state 완료 removes only this account's finished job, so `done` is gone
            // while `other` remains.
            AppWork.DeleteProcessState("완료", true);

            // SingleOrDefault gives null for a deleted job, which is how `done` is checked.
            Func<int, string> state = pk => ws.WorkProcess.Where(o => o.pk == pk).Select(o => o.state).SingleOrDefault();
            Assert.Equal("대기", state(failed));
            Assert.Equal("재실행 대기중..", ws.WorkProcess.Single(o => o.pk == failed).state_msg);
            Assert.Equal("진행중", state(running));
            Assert.Null(state(done));
            Assert.Equal("완료", state(other));
            foreach (int pk in new[] { failed, running, other }) ws.DeleteProcess(pk);
        }

        [Fact]
        public void MonthlyStatsSumEachMonthOfTheUsersMallsWithCancelsApart()
        {
            using (var m = Fresh("order_master"))
            {
                AppData.User.Malls = new List<DMall> { new DMall { Code = "A001", ID = "shop" } };
                Order(m, "A001", "shop", "O1", "P1", 1, "2024-03-05 10:00:00");
                Order(m, "A001", "shop", "O2", "P1", 2, "2024-03-31 23:00:00");
                Order(m, "A001", "shop", "O3", "P1", 4, "2024-04-01 00:00:00", "취소");
                Order(m, "A001", "shop", "O4", "P1", 8, "2024-05-01 00:00:00");   // after the period
                Order(m, "B999", "other", "O5", "P3", 50, "2024-03-05 10:00:00"); // not one of the user's malls

                // The period runs from 15 March to 2 April, but grouping is by whole month. O1 on
                // 5 March is still counted, while O4 in May and the B999 order are not.
                using (var grid = new TabStatsGrid { myDate = StatsDate.월별, sdate = new DateTime(2024, 3, 15), edate = new DateTime(2024, 4, 2) })
                {
                    var rows = m.GetDataSet(grid.GetStatsSQLQuery(""), "t").Tables[0].AsEnumerable().ToList();
                    Assert.Equal(new[] { "2024-03", "2024-04" }, rows.Select(o => Convert.ToString(o["date"])).ToArray());
                    // March sums O1 and O2: 1 + 2 = 3 units and 10000 + 20000 = 30000 won. April's
                    // only order, O3, is cancelled, so its 4 units appear in ccnt.
                    Assert.Equal(3m, Convert.ToDecimal(rows[0]["scnt"]));
                    Assert.Equal(30000m, Convert.ToDecimal(rows[0]["sprice"]));
                    Assert.Equal(4m, Convert.ToDecimal(rows[1]["ccnt"]));
                }
            }
        }

        // 판매처별 매출 pie: two accounts of one mall sell 3 billion won together; the mall still gets its slice.
        [Fact]
        public void SiteSalesChartShowsAMallSellingPastTwoBillionWon()
        {
            var t = new DataTable();
            t.Columns.Add("site_code"); t.Columns.Add("sprice", typeof(decimal));
            // The two A001 rows add up to 3,000,000,000, which is past Int32's maximum of
            // 2,147,483,647. The row with an empty site code must not become a slice.
            t.Rows.Add("A001", 1500000000m); t.Rows.Add("A001", 1500000000m); t.Rows.Add("A006", 1000m); t.Rows.Add("", 3000001000m);
            using (var g = new C1.Win.C1FlexGrid.C1FlexGrid { DataSource = t })
            using (var chart = new TabStatsChart2())
            {
                chart.UpdateChart(g);
                var series = chart.getStatsChart().ChartGroups[0].ChartData.SeriesList;
                // Only two slices are expected, A001 and A006, and A001's value is read as a long.
                Assert.Equal(2, series.Count);
                Assert.Equal(3000000000L, Convert.ToInt64(series[0].Y[0]));
            }
        }
    
        [Fact]
        public void ChatMessageOfOneUserArrivesAtTheOtherOverRabbitMQ()
        {
            // two users of one member, each with the chat control as the main window has it (RabbitMQ from the program's settings)
            AppData.User.MemberID = "rest" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The random member ID set above keeps these queues apart from other runs on the same
            // RabbitMQ server.
            AppData.User.UserName = "테스터";
            AppData.User.ProgramMultiLogin = true;
            var got = new List<string>();
            // UserID is global, so it is set right before each control is made and logged in. Each
            // control is expected to use the ID current at that point.
            Func<string, EMP.Common.ChattingControlMQ> login = user =>
            {
                AppData.User.UserID = user;
                var c = new EMP.Common.ChattingControlMQ();
                // CreateControl gives the control a window handle without it being shown on a
                // form.
                c.CreateControl();
                // Each arrival is recorded as user:type:text:byme, which the waits and assertions
                // below match against.
                c.OnArrivedChat += (type, text, byme) => got.Add(string.Format("{0}:{1}:{2}:{3}", user, type, text, byme));
                c.LoginMQ();
                return c;
            };
            Action<Func<bool>> pump = done =>
            {
                // It pumps messages for up to 100 rounds of 100 ms, about 10 seconds, stopping as
                // soon as the condition holds, so events raised on the UI thread can arrive.
                for (int i = 0; i < 100 && !done(); i++) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(100); }
            };
            var a = login("userA");
            pump(() => got.Any(o => o.StartsWith("userA:Greeting")));
            var b = login("userB");
            // B's login must reach A as a greeting naming 테스터(userB) before A sends, or B could
            // miss the message.
            pump(() => got.Any(o => o.StartsWith("userA:Greeting:테스터(userB)")));
            try
            {
                a.SendMessage(MQType.ChattingGrpCS, "배송 시작했어요");
                // byme is False on B's side because the message came from A.
                pump(() => got.Contains("userB:ChattingGrpCS:배송 시작했어요:False"));
                Assert.Contains(got, o => o.StartsWith("userA:Greeting:테스터(userB)님이 로그인 하셨습니다."));
                Assert.Contains("userB:ChattingGrpCS:배송 시작했어요:False", got);
            }
            finally
            {
                // Both users log out before their controls are disposed, even when an assertion
                // failed.
                a.LogoutMQ();
                b.LogoutMQ();
                a.Dispose();
                b.Dispose();
            }
        }

        // 채팅 로그인 called twice at once (notices sent together each log in first): one connection, so the user's login
        // is announced once and the user's queue has one consumer, with no second connection left open.
        [Fact]
        public void ChatLoginCalledTwiceAtOnceConnectsOnce()
        {
            // A fresh member ID per run means the queue checked below belongs only to this test.
            AppData.User.MemberID = "rest" + Guid.NewGuid().ToString("N").Substring(0, 8);
            AppData.User.UserID = "userA";
            AppData.User.UserName = "테스터";
            AppData.User.ProgramMultiLogin = true;
            var greetings = new List<string>();
            // A separate connection with the program's RabbitMQ settings lets the test look at the
            // user's queue from outside the control.
            var factory = new RabbitMQ.Client.ConnectionFactory { HostName = Program.a.MQServerHost, Port = Program.a.MQServerPort, UserName = Program.a.MQServerUser, Password = Program.a.MQServerPW, VirtualHost = Program.a.MQServerVHost };
            using (var c = new EMP.Common.ChattingControlMQ())
            using (var own = factory.CreateConnection())
            using (var channel = own.CreateModel())
            {
                c.CreateControl();
                c.OnArrivedChat += (type, text, byme) => { if (type == MQType.Greeting) greetings.Add(text); };
                c.LoginMQ();
                // The second call comes straight after the first, as two notices sent together
                // would make it.
                c.LoginMQ();
                // About 3 seconds of message pumping, 30 rounds of 100 ms, let any greetings
                // arrive before counting.
                for (int i = 0; i < 30; i++) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(100); }
                Assert.Single(greetings);
                // The queue name joins member, user and GUID with "!^". A passive declare throws
                // if the queue does not exist. Exactly one consumer shows that the second login
                // opened no second connection.
                Assert.Equal(1u, channel.QueueDeclarePassive(string.Format("{0}!^{1}!^{2}", AppData.User.MemberID, AppData.User.UserID, AppData.User.GUID)).ConsumerCount);
            }
        }
    }
}
