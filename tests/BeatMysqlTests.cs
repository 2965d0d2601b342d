/*
 * Runs BeatMysql against a local MariaDB: inserts and reads back rows, checks changed-row counts
 * and the Update rules, and checks how errors are kept and returned. Each test calls Open with its
 * own table name, so the tests share one scratch database but never each other's rows. Two tests
 * open a second connection to disturb the first, once by killing its server session and once by
 * holding a row lock on it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using CommonLib;
using Xunit;

namespace EMP.Tests
{
    // BeatMysql against MariaDB on 127.0.0.1 (account emp/emp1234, set up by .ci/run).
    public class BeatMysqlTests
    {
        // The connection string template of EMP (AppData.MysqlConStringBase).
        static string Conn(string db)
        {
            return string.Format("Database={0};Server={1};Port={2};Uid={3};Pwd={4};AllowZeroDatetime=True;allow user variables=True;AllowBatch=True;UseCompression=True;Pooling=False;sqlservermode=True;default command timeout=600;Connection Timeout=5;CharSet=utf8;SslMode=Preferred;",
                db, "127.0.0.1", 3306, "emp", "emp1234");
        }

        /// <summary>
        /// Creates the scratch database through a short-lived connection to the mysql database,
        /// because the test database may not exist yet. It then connects to the test database and
        /// drops and recreates the named table, so every test starts with it empty. The caller owns
        /// the returned object and disposes it.
        /// </summary>
        static BeatMysql Open(string table)
        {
            using (var m = new BeatMysql(Conn("mysql")))
            {
                m.Execute("CREATE DATABASE IF NOT EXISTS emp_beatmysql_test DEFAULT CHARACTER SET utf8");
            }
            var my = new BeatMysql(Conn("emp_beatmysql_test"));
            Assert.True(my.CheckConnected());
            my.Execute("DROP TABLE IF EXISTS " + table);
            my.Execute("CREATE TABLE " + table + " (code VARCHAR(20) PRIMARY KEY, name VARCHAR(50), state_msg TEXT, wdate DATETIME) ENGINE=InnoDB");
            return my;
        }

        [Fact]
        public void InsertedRowsComeBackThroughQueries()
        {
            using (var my = Open("t_query"))
            {
                // The apostrophe in the name checks that the value is escaped on the way in and
                // read back unchanged. For the __FUNC__-marked wdate value, the test only checks
                // that it comes back non-null.
                Assert.True(my.Insert("t_query", new Dictionary<string, string> { { "code", "P1" }, { "name", "상품'1" }, { "wdate", "__FUNC__NOW()" } }));
                Assert.True(my.Insert("t_query", new Dictionary<string, string> { { "code", "P2" }, { "name", "상품2" } }));

                DataSet ds = my.GetDataSet("select * from t_query order by code", "t_query");
                Assert.Equal(2, ds.Tables["t_query"].Rows.Count);
                Assert.Equal("상품'1", ds.Tables["t_query"].Rows[0]["name"]);
                Assert.NotEqual(DBNull.Value, ds.Tables["t_query"].Rows[0]["wdate"]);
                Assert.Equal("상품2", my.SelectFieldQuery("select name from t_query where code='P2'"));
                Assert.Equal(2, my.SelectCountQuery("select count(*) from t_query"));
            }
        }

        [Fact]
        public void ExecuteReturnsChangedRowsAndUpdateAppendsStateMsg()
        {
            using (var my = Open("t_exec"))
            {
                my.Insert("t_exec", new Dictionary<string, string> { { "code", "P1" }, { "name", "a" }, { "state_msg", "first" } });
                Assert.Equal(1, my.Execute("update t_exec set name='b' where code='P1'"));
                // A WHERE clause that matches no row gives 0, not an error, so callers can't tell
                // "no match" from a failure by the count alone.
                Assert.Equal(0, my.Execute("update t_exec set name='b' where code='none'"));

                // state_msg is appended on a new line, other columns are replaced.
                Assert.True(my.Update("t_exec", new Dictionary<string, string> { { "name", "c" }, { "state_msg", "second" } }, "code='P1'"));
                Assert.Equal("first\nsecond", my.SelectFieldQuery("select state_msg from t_exec where code='P1'"));
                Assert.Equal("c", my.SelectFieldQuery("select name from t_exec where code='P1'"));
                // An Update with an empty condition string is expected to return false.
                Assert.False(my.Update("t_exec", new Dictionary<string, string> { { "name", "d" } }, ""));
            }
        }

        [Fact]
        public void FailedQueryReturnsZeroAndKeepsItsError()
        {
            using (var my = Open("t_err"))
            {
                string bad = "update t_err_missing set name='x'";
                Assert.Equal(0, my.Execute(bad));
                // The error kept for this query text names the missing table. Reading it once
                // through ProcErrorCatch clears it, so the second call gives "".
                Assert.Contains("t_err_missing", my.ProcErrorCatch(bad));
                Assert.Equal("", my.ProcErrorCatch(bad));
            }
        }

        // A server that can't be reached when the object is made: the alert is told, and a query's error is kept.
        [Fact]
        public void UnreachableServerAtStartIsReportedAndQueryErrorsKept()
        {
            var alerts = new List<string>();
            // FreePort gives a port that nothing listens on, so the connection made in the
            // constructor fails.
            string conn = Conn("emp_beatmysql_test").Replace("Port=3306", "Port=" + EMPServerFixture.FreePort());
            // The second argument receives the alert text that is raised when the first connection
            // fails.
            using (var my = new BeatMysql(conn, msg => alerts.Add(msg)))
            {
                Assert.False(my.CheckConnected());
                Assert.NotEmpty(alerts);
                string q = "update t_none set name='x'";
                Assert.Equal(0, my.Execute(q));
                Assert.NotEqual("", my.ProcErrorCatch(q));
            }
        }

        [Fact]
        public void LostConnectionIsReopenedBeforeTheNextQuery()
        {
            using (var my = Open("t_reconn"))
            {
                // connection_id() is the server-side session number. Comparing it before and after
                // shows whether a new session was opened.
                string id = my.SelectFieldQuery("select connection_id()");
                using (var other = new BeatMysql(Conn("emp_beatmysql_test")))
                {
                    // Kills my's session from another connection, so my's next query meets a dead
                    // connection.
                    other.Execute("KILL CONNECTION " + id);
                }
                string id2 = my.SelectFieldQuery("select connection_id()");
                Assert.NotEqual("", id2);
                Assert.NotEqual(id, id2);
            }
        }

        [Fact]
        public void ExecuteRetriesOnceAfterLockWaitTimeout()
        {
            using (var my = Open("t_lock"))
            using (var other = new BeatMysql(Conn("emp_beatmysql_test")))
            {
                my.Insert("t_lock", new Dictionary<string, string> { { "code", "P1" }, { "name", "a" } });
                // Lowers the lock wait to 1 s for this session only, so a blocked update fails
                // quickly.
                my.Execute("SET SESSION innodb_lock_wait_timeout=1");
                other.Execute("START TRANSACTION");
                other.Execute("update t_lock set name='locked' where code='P1'");

                // Without retry the lock wait timeout gives 0; with one retry the update runs once
                // the lock is gone.
                Assert.Equal(0, my.Execute("update t_lock set name='x' where code='P1'"));
                // The rollback comes after 1.5 s, which is longer than the 1 s lock wait. The next
                // Execute's first try therefore times out, and its result of 1 can only come from
                // a later try after the lock is released.
                var release = new Thread(() => { Thread.Sleep(1500); other.Execute("ROLLBACK"); });
                release.Start();
                Assert.Equal(1, my.Execute("update t_lock set name='mine' where code='P1'", true, 1, 1000));
                // Waits for the rollback before reading the row and before other is disposed.
                release.Join();
                Assert.Equal("mine", my.SelectFieldQuery("select name from t_lock where code='P1'"));
            }
        }
    }
}
