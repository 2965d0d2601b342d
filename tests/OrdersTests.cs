using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CommonData;
using CommonLib;
using EMP;
using EMP.Common;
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

        // A fresh order DB (order_master, order_cmt from DBInit) and the AppData state the order code reads.
        static BeatMysql OpenOrderDb()
        {
            using (var m = new BeatMysql(Conn("mysql")))
            {
                m.Execute("CREATE DATABASE IF NOT EXISTS " + Db + " DEFAULT CHARACTER SET utf8");
            }
            var my = new BeatMysql(Conn(Db));
            Assert.True(my.CheckConnected());
            using (var init = new DBInit())
            {
                foreach (var t in new[] { "order_master", "order_cmt" })
                {
                    my.Execute("DROP TABLE IF EXISTS " + t);
                    my.Execute(init.CLIENT_DB_INIT_SQL[t], false, 1, 500, true);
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

        static long AddOrder(BeatMysql m, string ocode, string state, string site_code = "A999", string site_id = "root", int price = 10000, int count = 2)
        {
            Assert.True(m.Insert("order_master", new Dictionary<string, string> {
                { "wdate", "__FUNC__NOW()" }, { "site_code", site_code }, { "site_id", site_id }, { "tid", "" }, { "ocode", ocode },
                { "state", state }, { "pname", "상품 " + ocode }, { "price", price.ToString() }, { "count", count.ToString() },
                { "gname", "홍길동" }, { "uniq", Guid.NewGuid().ToString("N") } }));
            return m.MysqlInsertID();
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
                    price = 5000, gname = "홍길동", gaddress = "서울", state = OrderState.신규주문 }).ToList();

                var first = OrderProcess.AddOrderDataNew(m, orders(), "AUTO");
                Assert.All(first, r => Assert.Equal("True", r["result"]));
                var second = OrderProcess.AddOrderDataNew(m, orders(), "AUTO");
                Assert.All(second, r => Assert.Equal("이미 등록된 주문입니다.", r["result_msg"]));
                Assert.Equal(2, m.SelectCountQuery("select count(*) from order_master where site_code='B999'"));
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
    }
}
