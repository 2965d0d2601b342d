using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using BRISANIX;
using CommonData;
using CommonLib;
using Xunit;

namespace EMP.Tests
{
    // EMP's CS / statistics / pay-back / Beldaro / work log / DB tools / local API code against MariaDB on 127.0.0.1
    // (emp/emp1234, .ci/run). Every test starts from an empty database emp_rest_test whose tables come from DBInit.
    // DBInit is a form, so these tests need an X display (DISPLAY, Xvfb in .ci/run).
    public class RestTests
    {
        const string Db = "emp_rest_test";

        static string Conn(string db)
        {
            return string.Format(AppData.MysqlConStringBase, db, "127.0.0.1", "3306", "emp", "emp1234");
        }

        // A fresh database with the given DBInit tables; EMP's order, product and log connections all point at it.
        static BeatMysql Fresh(params string[] tables)
        {
            using (var root = new BeatMysql(Conn("mysql")))
            {
                root.Execute("DROP DATABASE IF EXISTS " + Db);
                root.Execute("CREATE DATABASE " + Db + " DEFAULT CHARACTER SET utf8");
            }
            AppData.User.DB_Name = Db;
            AppData.User.UserConn = AppData.User.UserConnProd = AppData.User.UserConnLog = Conn(Db);
            AppData.User.UserID = "tester";
            AppData.User.ProgramCode = "P0001";
            AppData.User.Malls = new List<DMall>();
            var m = new BeatMysql(Conn(Db));
            using (var init = new DBInit())
            {
                foreach (string t in tables)
                {
                    string sql;
                    if (!init.CLIENT_DB_INIT_SQL.TryGetValue(t, out sql) && !init.SERVER_LOG_DB_INIT_SQL.TryGetValue(t, out sql))
                    {
                        sql = init.getMakeSQLAddTable(t);
                    }
                    m.Execute(sql);
                }
            }
            return m;
        }

        static DCSData Question(string site, string id, string ocode, DateTime wdate)
        {
            return new DCSData { site_code = site, site_id = id, ocode = ocode, wdate = wdate, qsubject = "배송 문의", qcontent = "언제/br오나요" };
        }

        static void Order(BeatMysql m, string site, string id, string ocode, string master, int count, string wdate, string state = "신규주문")
        {
            m.Execute(string.Format("insert into order_master (site_code, site_id, ocode, uniq, master_code, `count`, price, wdate, state) values ('{0}','{1}','{2}',sha1('{2}'),'{3}',{4},{5},'{6}','{7}')",
                site, id, ocode, master, count, count * 10000, wdate, state));
        }

        [Fact]
        public void CSQuestionsAreStoredOnceAndStateChangesOnlyFromAgreedStates()
        {
            using (var m = Fresh("cs", "cs_cmt"))
            {
                var r = CSProcess.AddCSData(m, new List<DCSData> { Question("A001", "shop", "Q1", DateTime.Now), Question("A001", "shop", "Q1", DateTime.Now), Question("A001", "shop", "Q2", DateTime.Now) });
                Assert.Equal(1, r.t2);
                Assert.Equal(2, m.SelectCountQuery("select count(*) from cs"));
                Assert.Equal("언제<br>오나요", m.SelectFieldQuery("select qcontent from cs where ocode='Q1'"));

                int pk = CSProcess.GetPK(m, "A001", "shop", "Q1");
                Assert.False(CSProcess.ChangeState(m, pk, CSState.전송완료, "보냄", new[] { CSState.답변완료 }));
                Assert.True(CSProcess.ChangeState(m, pk, CSState.답변완료, "답변"));
                Assert.True(CSProcess.ChangeState(m, pk, CSState.전송완료, "보냄", new[] { CSState.답변완료 }));
                Assert.Equal("전송완료", m.SelectFieldQuery("select state from cs where number=" + pk));
                Assert.Equal(2, CSProcess.getCsLog(m, pk).Tables[0].Rows.Count);
            }
        }

        [Fact]
        public void LocalApiCountsQuestionsOfTheAskedMallAndStates()
        {
            using (var m = Fresh("cs"))
            {
                AppData.User.Malls = new List<DMall> { new DMall { Code = "A001", ID = "shop" }, new DMall { Code = "A006", ID = "shop2" } };
                CSProcess.AddCSData(m, new List<DCSData> { Question("A001", "shop", "Q1", DateTime.Now), Question("A001", "shop", "Q2", DateTime.Now), Question("A006", "shop2", "Q3", DateTime.Now), Question("A001", "shop", "Q4", DateTime.Now.AddDays(-30)) });
                CSProcess.ChangeState(m, CSProcess.GetPK(m, "A001", "shop", "Q2"), CSState.보류, "");

                var api = new EMPLocalService();
                string today = DateTime.Today.ToString("yyyy-MM-dd");
                Assert.Equal(2, api.GetCSDataListPage(new[] { new MallInfo { MallCode = "A001", MallId = "shop" } }, null, DateTime.Today.AddDays(-7).ToString("yyyy-MM-dd"), today));
                Assert.Equal(1, api.GetCSDataListPage(new[] { new MallInfo { MallCode = "A001", MallId = "shop" } }, new[] { CSState.신규 }, DateTime.Today.AddDays(-7).ToString("yyyy-MM-dd"), today));
                Assert.Equal(3, api.GetCSDataListPage(null, null, DateTime.Today.AddDays(-7).ToString("yyyy-MM-dd"), today));
            }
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
                Order(m, "A001", "shop", "O4", "P1", 9, "2024-04-01 10:00:00");   // after the period
                Order(m, "B999", "other", "O5", "P3", 50, "2024-03-05 10:00:00"); // not one of the user's malls

                string sql = StatsProcess.GetStatsSQLLabelQuery(StatsDate.일별, "wdate", new DateTime(2024, 3, 1), new DateTime(2024, 3, 31));
                DataRow top = m.GetDataSet(sql, "t").Tables[0].Rows[0];
                Assert.Equal("A006", top["site_code"]);
                Assert.Equal("P2", top["master_code"]);
            }
        }

        [Fact]
        public void PayBackLinesAreUpdatedNotDuplicatedAndFillTheOrdersRemitDate()
        {
            using (var m = Fresh("order_master", "order_payback"))
            {
                Order(m, "A001", "shop", "O1", "P1", 1, "2024-03-05 10:00:00");
                var line = new DOrderData { site_code = "A001", site_id = "shop", ocode = "O1", pcode = "X1", pname = "상품", price = 10000, remit_date = new DateTime(2024, 3, 20) };
                var first = PayBackProcess.AddPayBackDataNew(m, new List<DOrderData> { line, new DOrderData { site_code = "A001", ocode = "" } }, "SCRAP", "");
                Assert.Equal(new[] { "true", "false" }, first.Select(o => o["result"]).ToArray());

                line.pname = "상품 (수정)";
                PayBackProcess.AddPayBackDataNew(m, new List<DOrderData> { line }, "SCRAP", "");
                Assert.Equal(1, m.SelectCountQuery("select count(*) from order_payback"));
                Assert.Equal("상품 (수정)", m.SelectFieldQuery("select pname from order_payback"));
                Assert.Equal("2024-03-20", m.SelectFieldQuery("select date_format(remit_date,'%Y-%m-%d') from order_master where ocode='O1'"));
            }
        }

        [Fact]
        public void BeldaroImportReplacesTheMonthAndLinksTheOrder()
        {
            using (var m = Fresh("order_master"))
            {
                DBAlterFrom.AddMissingTables(m, m, null);
                Order(m, "A001", "shop", "O1", "P1", 1, "2024-03-05 10:00:00");
                Func<string, DOrderData> line = ocode => new DOrderData { site_code = "A001", site_id = "shop", ocode = ocode, misc11 = "정산", misc12 = "202403", price = 5000 };

                BeldaroProcess.AddPayBackDataNew(m, new List<DOrderData> { line("O1"), line("O2"), new DOrderData { site_code = "A001", site_id = "shop", ocode = "O3", misc12 = "202403" } }, "A001", "shop");
                Assert.Equal(2, m.SelectCountQuery("select count(*) from order_beldaro where month='202403'"));
                Assert.NotEqual("0", m.SelectFieldQuery("select order_pk from order_beldaro where ocode='O1'"));

                var again = BeldaroProcess.AddPayBackDataNew(m, new List<DOrderData> { line("O1") }, "A001", "shop");
                Assert.Equal("True", again[0]["result"]);
                var malls = new List<DMall> { new DMall { Code = "A001", ID = "shop" } };
                Assert.Equal(1, BeldaroProcess.GetOrderDataListPage(m, malls, SearchBeldaroType.PaymentMonth, "202403", "", ""));
            }
        }

        [Fact]
        public void WorkLogDetailReadsTheJobsRowsFromTheTableOfItsType()
        {
            using (var m = Fresh("work_log_order", "work_log_prod"))
            {
                m.Execute("insert into work_log_order (pid, number, ocode, result) values ('W7', 2, 'O2', 'false'), ('W7', 1, 'O1', 'true'), ('W8', 1, 'O9', 'true')");
                var row = new DataTable();
                row.Columns.Add("pid"); row.Columns.Add("type"); row.Columns.Add("work_name");
                row.Rows.Add("W7", "주문", "주문수집");

                string title;
                DataTable detail = WorkProcess.GetLogDetailTable(row.Rows[0], out title);
                Assert.Equal(new[] { "O2", "O1" }, detail.AsEnumerable().Select(o => Convert.ToString(o["ocode"])).ToArray());
                Assert.Contains("주문수집", title);
            }
        }

        [Fact]
        public void AlterAddsTheLaterTablesAndOrderColumnsOnce()
        {
            using (var m = Fresh("order_master", "print_deliv_form"))
            {
                int made = DBAlterFrom.AddMissingTables(m, m, null);
                Assert.True(m.TableExists("order_beldaro") && m.TableExists("contacts") && m.TableExists("order_wprice"));
                Assert.Equal(DBAlterFrom.AddOrderColumns.Length + 2, DBAlterFrom.AddMissingOrderColumns(m));
                Assert.Equal("0", m.SelectFieldQuery("select count(*) from print_deliv_form where delivey_type='로젠택배' order by rid"));
                Assert.Equal("none", m.SelectFieldQuery("select column_default from information_schema.columns where table_schema=database() and table_name='order_master' and column_name='sendWMS'").Trim('\''));

                Assert.Equal(0, DBAlterFrom.AddMissingTables(m, m, null));
                Assert.Equal(0, DBAlterFrom.AddMissingOrderColumns(m));
                Assert.True(made > 0);
            }
        }

        [Fact]
        public void BackupFileRestoresTheOrderDatabase()
        {
            string file = Path.Combine(Path.GetTempPath(), "rest_backup_test.pmd");
            using (var m = Fresh("cs", "cs_cmt"))
            {
                CSProcess.AddCSData(m, new List<DCSData> { Question("A001", "shop", "Q1", DateTime.Now), Question("A001", "shop", "Q\t2", DateTime.Now) });
                m.Execute("update cs set qsubject='줄\\n바꿈\\t탭 ''따옴표''' where ocode='Q1'");
                CSProcess.AddCSLog(m, 1, "USER", "메모");

                DBBackup.Export(m, file, "pw", 0, null);
                m.Execute("delete from cs");
                m.Execute("insert into cs_cmt (pnumber, wid, msg) values (9, 'x', 'later')");

                Assert.Equal(3, DBBackup.Import(m, file, "pw", null));
                Assert.Equal("줄\n바꿈\t탭 '따옴표'", m.SelectFieldQuery("select qsubject from cs where ocode='Q1'"));
                Assert.Equal(1, m.SelectCountQuery("select count(*) from cs where ocode='Q\t2'"));
                Assert.Equal(1, m.SelectCountQuery("select count(*) from cs_cmt"));
                Assert.ThrowsAny<Exception>(() => DBBackup.Import(m, file, "wrong", null));
            }
            File.Delete(file);
        }
    }
}
