/*
 * Wraps one shared MySQL connection and turns dictionaries, data rows and raw SQL text into
 * select, insert, update, upsert and delete statements, returning DataSets, scalars, row counts or
 * success flags. Most public methods first call CheckAndReconnect, which may swap conn for a new
 * connection, and then run their command on conn. Most failures go to ProcError. It stores the
 * failing query and message so CheckConnectDuplicationError or ProcErrorCatch can hand them out
 * once, then raises ErrorAlert on disconnection or prints to the console. The fill methods replace
 * adapter and cb on each call, and DoUpdate saves DataSet changes through whichever pair the last
 * fill left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MySql.Data.MySqlClient;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using MySql.Data; 
using System.Threading;
using Bugsnag;

namespace CommonLib
{
    public sealed class BeatMysql : IDisposable
    {
        /// <summary>
        /// The shared connection used by nearly every method. CheckAndReconnect disposes it and
        /// assigns a new instance when a ping fails and it is not open, so a reference a caller
        /// read from this property earlier can end up pointing at a disposed connection.
        /// </summary>
        public MySqlConnection conn { get; set; }
        /// <summary>
        /// Replaced by a new adapter on each FillDataSet call. DoUpdate later sends changes through
        /// whichever adapter the most recent fill created, and Dispose releases the current one.
        /// </summary>
        public MySqlDataAdapter adapter { get; set; }
        /// <summary>
        /// Command builder tied to the current adapter and recreated with it on every fill.
        /// DoUpdate asks it for the update, delete and insert commands that match the last fill's
        /// select.
        /// </summary>
        public MySqlCommandBuilder cb { get; set; }
        /// <summary>
        /// Created empty by the constructor and disposed by Dispose; the query methods fill their
        /// own or caller-supplied sets instead of this one.
        /// </summary>
        public DataSet dataset;

        /// <summary>
        /// Optional callback passed to the constructor. ProcError calls it only when the connection
        /// is no longer open, and while it is set ProcError writes nothing to the console.
        /// </summary>
        public MysqlErrorAlert ErrorAlert;
        public delegate void MysqlErrorAlert(string msg);
        /// <summary>
        /// Kept so that CheckAndReconnect and the newConn paths can open fresh connections with the
        /// same settings.
        /// </summary>
        private string _connStr = "";

        /// <summary>
        /// Queries whose failure carried the open-DataReader message. ProcError records them, and
        /// the first CheckConnectDuplicationError call that asks about one removes it again. The
        /// list is replaced by an empty one once it holds more than 100 entries.
        /// </summary>
        List<string> DuplicationErrList;
        /// <summary>
        /// Maps a failed query to its error message, and ProcErrorCatch hands each message out
        /// once. Entries are added with Add, so if the same query fails twice before retrieval, the
        /// first message is kept.
        /// </summary>
        Dictionary<string, string> ProceErrorCatchList;

        /// <summary>
        /// Codes that make Update and Execute wait and try again. Every member of the private enum
        /// is listed, so any number that passes Enum.IsDefined in those retry paths also passes the
        /// Contains check. For example, Number 2013 maps to LostConnection and is retried, while
        /// 1062 is not defined and goes straight to ProcError.
        /// </summary>
        private static MySqlErrorCode[] connectionErrorCodes = {
            MySqlErrorCode.LostConnection,
            MySqlErrorCode.LockWaitTimeout,
            MySqlErrorCode.UnableToConnect,
            MySqlErrorCode.BadHost,
            MySqlErrorCode.ConnectionErrorCodeEnd
        };

        /// <summary>
        /// The connection error numbers named above; MySql.Data's MySqlErrorCode lacks the client ones (CR_*).
        /// </summary>
        private enum MySqlErrorCode
        {
            /// <summary>
            /// A server lock wait timeout, so a statement that waits too long on a row lock is
            /// retried the same way as a dropped connection.
            /// </summary>
            LockWaitTimeout = 1205,
            ConnectionErrorCodeEnd = 1042, // ER_BAD_HOST_ERROR (MySql.Data: UnableToConnectToHost)
            UnableToConnect = 2003, // CR_CONN_HOST_ERROR
            BadHost = 2005, // CR_UNKNOWN_HOST
            LostConnection = 2013 // CR_SERVER_LOST
        }

        /// <summary>
        /// Selects what Execute(query, etype, ErrerMsg) returns: the affected row count, the first
        /// cell of the first row, or every row as a list of column-name to text dictionaries.
        /// </summary>
        public enum ExecuteType
        {
            NonQuery, Scalar, detail
        }

        /// <summary>
        /// Stores the connection string and callback, creates the error stores and opens conn at
        /// once. A failed Open is not rethrown but passed to ProcError with a null query. Since
        /// ErrorAlert and both stores are set before Open, a supplied callback then fires with the
        /// disconnection message. Later calls go through CheckAndReconnect, which tries to connect
        /// again.
        /// </summary>
        public BeatMysql(string MysqlConnectionString, MysqlErrorAlert alert = null)
        {

            
            try {
                _connStr = MysqlConnectionString;

                ErrorAlert = alert;

                dataset = new DataSet();

                adapter = new MySqlDataAdapter();

                DuplicationErrList = new List<string>();
                ProceErrorCatchList = new Dictionary<string, string>();

                conn = new MySqlConnection(_connStr);
                conn.Open();

            } catch(Exception ex) { ProcError(null, ex.Message); };
        }

        /// <summary>
        /// Answers whether the query last failed with the open-DataReader message and consumes that
        /// record. For one such failure the first call returns true, and later calls return false
        /// until ProcError records it again.
        /// </summary>
        public bool CheckConnectDuplicationError(string query)
        {
            if (DuplicationErrList.Contains(query)) //쿼리메세지 중복 방지
            {
                DuplicationErrList.Remove(query);
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Builds a semicolon-separated list of method names from the current call stack, for
        /// example "Save;Main;" when called from Save, which was called from Main. An error while
        /// reading frames returns what has been collected so far.
        /// </summary>
        public string GetStackTrace()
        {
            var st = new StackTrace();
            var sf = st.GetFrames();
            string tempStack = "";
            try
            {
                // Starts at frame 1 so that GetStackTrace itself, which is frame 0, is left out.
                for (int i = 1; i < sf.Length; i++)
                {
                    tempStack = tempStack + sf[i].GetMethod().Name + ";";
                }
            }
            catch { }
            
            return tempStack;
        }

        /// <summary>
        /// Returns and removes the message ProcError stored for this exact query text, or an empty
        /// string when none is stored. A null query makes the dictionary lookup throw; that is
        /// swallowed, so the result is again empty.
        /// </summary>
        public string ProcErrorCatch(string query)
        {
            try
            {
                if (ProceErrorCatchList.ContainsKey(query))
                {
                    string tempMsg = ProceErrorCatchList[query];
                    ProceErrorCatchList.Remove(query);
                        
                    return tempMsg;
                }
            }
            catch { }
            return string.Empty;
        }

        /// <summary>
        /// Records a failure and reports it. Queries failing with the open-DataReader message go to
        /// DuplicationErrList, and other failures go to ProceErrorCatchList. Null or empty queries,
        /// such as those from the constructor and DoUpdate, are reported but not stored. The report
        /// then goes to ErrorAlert when one is set and to the console otherwise, never to both.
        /// </summary>
        public void ProcError(string query, string msg)  //쿼리와 오류 메세지를 받아 처리
        {
            try
            {
                // Once a store holds more than 100 entries it is replaced by an empty one, so
                // records not yet collected at that moment are lost.
                if (DuplicationErrList.Count > 100) { DuplicationErrList = new List<string>(); }
                if (ProceErrorCatchList.Count > 100) { ProceErrorCatchList = new Dictionary<string, string>(); }

                if(query!= null && !string.IsNullOrEmpty(query))
                {
                    // A query already in the list, or any other message, falls through to the
                    // message dictionary. So if the same query hits the DataReader failure a
                    // second time before it is consumed, it is stored as a normal message.
                    if(!DuplicationErrList.Contains(query) && msg == "There is already an open DataReader associated with this Connection which must be closed first.")
                    {
                        DuplicationErrList.Add(query);
                    }
                    else
                    {
                        // Dictionary.Add throws when the query is already a key. The catch below
                        // swallows that, so the earlier message stays and the reporting step still
                        // runs.
                        ProceErrorCatchList.Add(query, msg);
                    }
                }
                
            }
            catch { }

            // With a callback set, the alert fires only when conn is not open, and then the method
            // returns. Errors on an open connection therefore produce no output at all, and a null
            // conn makes the state check throw, which is ignored.
            if (ErrorAlert != null)
            {
                try { if (conn.State != ConnectionState.Open) ErrorAlert("DB서버 연결이 끊어졌습니다."); }
                catch (Exception ex) { };
                return;
            }

            // Without a callback every message, including the constructor's connect failure, is
            // written to standard output.
            Console.WriteLine(msg);
        }
        /// <summary>
        /// Reads only the cached connection state. Unlike CheckAndReconnect it sends nothing to the
        /// server, so a connection the server has dropped can still report Open here.
        /// </summary>
        public bool CheckConnected()
        {
            if (conn.State == ConnectionState.Open)
                return true;

            return false;
        }
        /// <summary>
        /// Called at the start of almost every query method. A successful ping returns at once;
        /// otherwise, when the state is not Open, the old connection is disposed and a new one is
        /// opened from _connStr. Every exception is swallowed, so a failed reconnect leaves conn
        /// unopened, and the caller's own command then fails and is reported through ProcError.
        /// </summary>
        public void CheckAndReconnect( bool ReCheck)
        {
            try
            {
                if (conn.Ping()) return;

                if (conn.State != ConnectionState.Open)
                {
                    // Anything tied to the old connection, such as an open transaction or the
                    // session value behind last_insert_id, does not carry over to its replacement.
                    conn.Dispose();
                    conn = new MySqlConnection(_connStr);
                    conn.Open();
                }
            }
            catch(Exception ex) { };
        }

        /// <summary>
        /// 쿼리 조회 후 데이터 반환
        /// </summary>
        /// <param name="query">SQL 쿼리</param>
        /// <param name="tablename">테이블명(신규 테이블명)</param>
        /// <returns>신규 데이터 반환</returns>
        public DataSet GetDataSet(string query, string tablename)
        {
            try
            {
                DataSet ds1 = new DataSet();
                // FillDataSet reports its own query errors and returns normally, so a failed query
                // yields an empty DataSet with no tables here rather than null. Null comes back
                // only when an exception escapes FillDataSet.
                FillDataSet(query, tablename, ds1, false);
                return ds1;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// When the exception is a MySqlException, adds a Bugsnag breadcrumb named
        /// mysql_error_number that holds the server error number, and returns true. Any other
        /// exception leaves the breadcrumbs untouched and returns false.
        /// </summary>
        private bool TryLeaveMysqlErrorCode(IBreadcrumbs breadcrumbs, Exception exception)
        {
            Int32 code;
            if (TryGetMySqlErrorCode(exception, out code))
            {
                breadcrumbs.Leave("mysql_error_number", 
                    BreadcrumbType.Error, 
                    new Dictionary<string, string>() { { "number", code.ToString() } });
                return true;
            }
            return false;
        }

        /// <summary>
        /// For a MySqlException, copies its Number into code and returns true. For any other
        /// exception type, or null, code is -1 and the result is false.
        /// </summary>
        private bool TryGetMySqlErrorCode(Exception exception, out Int32 code)
        {
            var myse = exception as MySqlException;
            if(myse == null)
            {
                code = -1;
                return false;
            }
            code = myse.Number;
            return true;
        }

        /// <summary>
        /// 쿼리 조회 후 데이터 반환
        /// </summary>
        /// <param name="query">SQL 쿼리</param>
        /// <param name="tablename">테이블명(신규 테이블명)</param>
        /// <param name="newConn">새로운 커넥션</param>
        /// <returns>신규 데이터 반환</returns>
        public DataSet GetDataSet(string query, string tablename, bool newConn)
        {
            try
            {
                DataSet ds1 = new DataSet();
                // Passes newConn through, so true runs the select on a separate connection that is
                // closed when the fill ends, leaving conn untouched.
                FillDataSet(query, tablename, ds1, false, newConn);
                return ds1;
            }
            catch (Exception ex)
            {
                // Only failures that escape FillDataSet reach this catch; query errors inside it
                // are already reported there.
                ProcError(query, ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 쿼리 조회 후 기 원본에 데이터 전송
        /// </summary>
        /// <param name="query">SQL 쿼리</param>
        /// <param name="tablename">테이블명(신규 테이블명)</param>
        /// <param name="ds">원본</param>
        /// <param name="ClearExistTable">원본 테이블 초기화 여부(false)</param>
        public void FillDataSet(string query, string tablename, DataSet ds, bool ClearExistTable)
        {
            if (ds == null) { ds = new DataSet(); }
            // When the target table already exists, its notifications, index upkeep and constraint
            // checks are suspended during the load, and the finally block turns them back on.
            if(ds.Tables.Contains(tablename))
                ds.Tables[tablename].BeginLoadData();
            try
            {
                CheckAndReconnect(true);

                // Prefixes plain lower-case selects with HIGH_PRIORITY. The two replacements run
                // in this order so callers can opt out. "select NOT_PRIORITY * from t" lacks
                // "select * from", so the first leaves it alone and the second turns it into
                // "select * from t". In the reverse order the opt-out would get HIGH_PRIORITY too.
                // Only this exact spacing and casing matches, so "SELECT * FROM" is sent
                // unchanged.
                query = query.Replace("select * from", "select HIGH_PRIORITY * from");
                query = query.Replace("select NOT_PRIORITY * from", "select * from");

                using (var cmd = new MySqlCommand("set net_read_timeout=99999", conn)) 
                {
                    cmd.CommandText = query;
                    adapter = new MySqlDataAdapter(cmd);
                    // A new adapter and builder are stored in the fields on every call, replacing
                    // the pair from any earlier fill; DoUpdate works with this pair.
                    cb = new MySqlCommandBuilder(adapter);

                    // Clearing first makes the table hold only this query's rows. Without it, Fill
                    // adds the new rows to those already present, merging rows that share a
                    // primary key and appending the rest.
                    if (ClearExistTable == true && ds.Tables.Contains(tablename)) { ds.Tables[tablename].Clear(); }

                    // Fill creates the table under tablename when it is missing and infers its
                    // columns from the result.
                    adapter.Fill(ds, tablename);
                }
            }
            catch (Exception ex)
            {
                ProcError(query, ex.Message);
                return;
            }
            finally
            {
                // Runs after both success and the error return. EndLoadData re-enables constraints
                // and can throw a ConstraintException when the loaded rows break them; that
                // happens outside the catch, so it reaches the caller.
                if (ds.Tables.Contains(tablename))
                    ds.Tables[tablename].EndLoadData();
            }
        }            
        /// <summary>
        /// 쿼리 조회 후 기 원본에 데이터 전송
        /// </summary>
        /// <param name="query">SQL 쿼리</param>
        /// <param name="tablename">테이블명(신규 테이블명)</param>
        /// <param name="ds">원본</param>
        /// <param name="ClearExistTable">원본 테이블 초기화 여부(false)</param>
        /// <param name="newConn">새로운 커넥션</param>
        public void FillDataSet(string query, string tablename, DataSet ds, bool ClearExistTable, bool newConn)
        {
            if (ds == null) { ds = new DataSet(); }
            try
            {
                // With a dedicated connection the shared one is neither pinged nor reconnected.
                if(newConn == false)
                    CheckAndReconnect(true);

                // Same opt-out order as the four-argument overload: NOT_PRIORITY survives the
                // first replacement and is then reduced to a plain select.
                query = query.Replace("select * from", "select HIGH_PRIORITY * from");
                query = query.Replace("select NOT_PRIORITY * from", "select * from");

                if(newConn == true)
                {
                    // The dedicated connection lives only for this fill and is disposed when the
                    // block ends; conn is not touched.
                    using (var newConnection = new MySqlConnection(_connStr))
                    {
                        newConnection.Open();
                        adapter = new MySqlDataAdapter(query, newConnection);
                        cb = new MySqlCommandBuilder(adapter);

                        if (ClearExistTable == true && ds.Tables.Contains(tablename)) { ds.Tables[tablename].Clear(); }

                        adapter.Fill(ds, tablename);
                    }
                }
                else
                {
                    // Binds the adapter to conn as it stands after CheckAndReconnect.
                    adapter = new MySqlDataAdapter(query, conn);
                    cb = new MySqlCommandBuilder(adapter);

                    if (ClearExistTable == true && ds.Tables.Contains(tablename)) { ds.Tables[tablename].Clear(); }

                    adapter.Fill(ds, tablename);
                }
            }
            catch (Exception ex)
            {
                ProcError(query, ex.Message);
            }
        }
        
        /// <summary>
        /// 해당하는 질의입니다
        /// </summary>
        /// <param name="query">SQL 쿼리</param>
        /// <param name="ds">신규 데이터</param>
        public void FillDataSet(string query, ref DataTable ds)
        {
            // Because ds is passed by ref, a null argument is replaced with a new table that the
            // caller receives back.
            if (ds == null) { ds = new DataTable(); }
            try
            {
                CheckAndReconnect(true);

                // Only the HIGH_PRIORITY rewrite applies in this overload; the NOT_PRIORITY
                // replacement done by the other fills is not performed.
                query = query.Replace("select * from", "select HIGH_PRIORITY * from");

                adapter = new MySqlDataAdapter(query, conn);
                cb = new MySqlCommandBuilder(adapter);

                // With no table name, Fill loads the rows into ds itself. The finally below
                // disposes the adapter just stored in the field, on both the success and the error
                // path.
                adapter.Fill(ds);
                return;
            }
            catch (Exception ex)
            {
                ProcError(query, ex.Message);
                return;
            }
            finally { adapter.Dispose(); }
        }

        /// <summary>
        /// SQL 쿼리의 행 개수를 반환
        /// </summary>
        /// <param name="query">SQL 쿼리</param>
        /// <returns>행 개수</returns>
        public int SelectCountQuery(string query)
        {
            // Returns the first column of the first row as an int, and a query with no rows gives
            // 0. A NULL cell makes Convert.ToInt32 throw, which is reported and also returns 0, so
            // 0 does not by itself mean zero rows.
            CheckAndReconnect(true);

            try
            {
                using (MySqlCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = query;
                    object obj = cmd.ExecuteScalar();
                    if (obj != null) { return Convert.ToInt32(obj); }
                    return 0;
                }
            }
            catch (Exception ex)
            {
                ProcError(query, ex.Message);
                return 0;
            }
        }
        /// <summary>
        /// SQL 쿼리의 행 개수를 반환
        /// </summary>
        /// <param name="query">SQL 쿼리</param>
        /// <param name="newConn">새로운 커넥션</param>
        /// <returns>행 개수</returns>
        public int SelectCountQuery(string query, bool newConn)
        {
            // Checks the shared connection first, then runs the query on its own connection,
            // opened here and closed after the scalar is read. Because the count does not use the
            // shared connection, a DataReader still open there does not block it.
            CheckAndReconnect(true);

            try
            {
                var newConnection = new MySqlConnection(_connStr);
                newConnection.Open();
                int ret = 0;

                using (var cmd = newConnection.CreateCommand())
                {
                    cmd.CommandText = query;
                    object obj = cmd.ExecuteScalar();
                    // As in the single-argument overload, a result with no rows leaves ret at 0.
                    if (obj != null) { ret = Convert.ToInt32(obj); }
                }
                newConnection.Close();

                return ret;
            }
            catch (Exception ex)
            {
                ProcError(query, ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// SQL 쿼리의 행이 하나일 때 그 행의 cell 값 반환
        /// </summary>
        /// <param name="query">SQL 쿼리</param>
        /// <returns>cell 값(string으로 변환)</returns>
        public string SelectFieldQuery(string query)
        {
            // Converts the first cell of the first row to text. Convert.ToString turns a NULL cell
            // into an empty string, so no row, a NULL value and a failed query all return ""; the
            // existence checks below rely on that.
            CheckAndReconnect(true);

            try
            {
                using (MySqlCommand cmd = new MySqlCommand(query, conn))
                {
                    object obj = cmd.ExecuteScalar();
                    if (obj != null) { return Convert.ToString(obj); }
                    return "";
                }
            }
            catch (Exception ex)
            {
                ProcError(query, ex.Message);
                return "";
            }
        }


        /// <summary>
        /// Returns the first cell as the driver's object. Unlike SelectFieldQuery, a NULL cell
        /// comes back as DBNull.Value, while no row and a failure both return null.
        /// </summary>
        public object SelectFieldObject(string query)
        {
            CheckAndReconnect(true);

            try
            {
                using (MySqlCommand cmd = new MySqlCommand(query, conn))
                {
                    object obj = cmd.ExecuteScalar();
                    if (obj != null) { return obj; }
                    return null;
                }
            }
            catch (Exception ex)
            {
                ProcError(query, ex.Message);
                return null;
            }
        }

        /// <summary>
        /// tablename에 data를 inert합니다
        /// </summary>
        /// <param name="tablename">문맥에 맞는 식별자</param>
        /// <param name="data">문맥에 맞는 식별자</param>
        /// <returns> 성공여부</returns>
        /// 

        public bool Insert(string tablename, Dictionary<string, string> data, bool catchThrowFlag =false)
        {
            CheckAndReconnect(true);
            string query = "";

            try
            {
                // Values are copied in the same order as data.Keys, and that order lines up each
                // value with its column in the statement built below.
                List<string> val = data.Values.ToList();

                for (int x = 0; x < val.Count; x++)
                {
                    // A null value becomes an empty string here, so it is inserted as '' rather
                    // than NULL.
                    if (string.IsNullOrEmpty(val[x])) { val[x] = ""; }
                    // Any occurrence of __FUNC__, not only a leading one, marks the value as a raw
                    // SQL expression: every marker is removed and the rest is placed unquoted. For
                    // example, {"title": " a'b ", "reg": "__FUNC__now()"} on table t becomes
                    // INSERT INTO t(title,reg) VALUES('a\'b',now()).
                    if (val[x].Contains("__FUNC__"))
                    {
                          val[x] = val[x].Replace("__FUNC__", "");
                    }
                    else
                    {
                        // Literal values are trimmed before escaping, so leading and trailing
                        // spaces are lost; InsertNoTrim keeps them.
                        val[x] = string.Format("'{0}'", MySqlHelper.EscapeString(val[x].Trim()));
                    }
                }
                // Table and column names are placed as given, without quoting or escaping, so they
                // must already be valid MySQL identifiers.
                query = string.Format("INSERT INTO {0}({1}) VALUES({2})",
                                                tablename,
                                                string.Join(",", data.Keys.ToArray()),
                                                string.Join(",", val.ToArray())
                                                );

                using (MySqlCommand cmd = new MySqlCommand(query, conn))
                {
                    cmd.ExecuteNonQuery();
                }
                return true;

            }
            catch (Exception ex)
            {
                // With catchThrowFlag set, every branch rethrows whatever the message, so the
                // failure reaches the caller and ProcError is not called. Without the flag, the
                // error is recorded and false is returned.
                if (catchThrowFlag)
                {
                    if (ex.Message.StartsWith("Duplicate entry") && ex.Message.EndsWith("for key 'uniq'"))
                        throw ex;
                    else if (ex.Message.EndsWith("for key 'site_code'"))
                        throw ex;
                    else if (ex.Message.EndsWith("for key 2"))
                        throw ex;

                    throw ex;
                }


                ProcError(query, ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Calls Insert with catchThrowFlag set and turns any thrown exception into false, with its
        /// message in resultMsg. On success resultMsg keeps whatever the caller passed in.
        /// </summary>
        public bool Insert(string TableName, Dictionary<string, string> data, ref string resultMsg)
        {
            try
            {
                return Insert(TableName, data, true);
            }
            catch(Exception ex)
            {
                resultMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Builds the exact statement Insert would run, with the same trimming, escaping and
        /// __FUNC__ handling, but only returns it. An exception, such as one from a null
        /// dictionary, gives an empty string.
        /// </summary>
        public string InsertDebug(string TableName, Dictionary<string, string> data)
        {
            try
            {
                List<string> val = data.Values.ToList();
                for (int x = 0; x < val.Count; x++)
                {
                    if (string.IsNullOrEmpty(val[x])) { val[x] = ""; }
                    if (val[x].Contains("__FUNC__")) { val[x] = val[x].Replace("__FUNC__", ""); }
                    else { val[x] = string.Format("'{0}'", MySqlHelper.EscapeString(val[x].Trim())); }
                }

                string query = string.Format("INSERT INTO {0}({1}) VALUES({2})",
                                                TableName,
                                                string.Join(",", data.Keys.ToArray()),
                                                string.Join(",", val.ToArray())
                                                );
                return query;
            }
            catch { }
            return "";
        }

        /// <summary>
        /// Same value handling as Insert, trimming included, but it issues INSERT DELAYED and
        /// reports every failure through ProcError, with no option to rethrow.
        /// </summary>
        public bool InsertDelayed(string tablename, Dictionary<string, string> data)
        {
            CheckAndReconnect(true);
            string query = "";

            try
            {
                List<string> val = data.Values.ToList();
                for (int x = 0; x < val.Count; x++)
                {
                    if (string.IsNullOrEmpty(val[x])) { val[x] = ""; }
                    if (val[x].Contains("__FUNC__")) { val[x] = val[x].Replace("__FUNC__", ""); }
                    else { val[x] = string.Format("'{0}'", MySqlHelper.EscapeString(val[x].Trim())); }
                }
                query = string.Format("INSERT DELAYED INTO {0}({1}) VALUES({2})",
                                                tablename,
                                                string.Join(",", data.Keys.ToArray()),
                                                string.Join(",", val.ToArray())
                                                );

                using (MySqlCommand cmd = new MySqlCommand(query, conn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ProcError(query, ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Insert without trimming, so literal values keep their surrounding whitespace: " x " is
        /// stored as ' x '.
        /// </summary>
        public bool InsertNoTrim(string tablename, Dictionary<string, string> data)
        {
            CheckAndReconnect(true);
            string query = "";

            try
            {
                List<string> val = data.Values.ToList();
                for (int x = 0; x < val.Count; x++)
                {
                    if (string.IsNullOrEmpty(val[x])) { val[x] = ""; }
                    if (val[x].Contains("__FUNC__")) { val[x] = val[x].Replace("__FUNC__", ""); }
                    else { val[x] = string.Format("'{0}'", MySqlHelper.EscapeString(val[x])); }
                }
                query = string.Format("INSERT INTO {0}({1}) VALUES({2})",
                                                tablename,
                                                string.Join(",", data.Keys.ToArray()),
                                                string.Join(",", val.ToArray())
                                                );

                /// 중요
                /// replace_order 테이블의 rid에 number 동일하게 update...
                if (tablename == "order_replace")
                {
                    // Appended as a second statement in the same command, so last_insert_id()
                    // still refers to the id this insert generated in this session. If the insert
                    // creates id 42, the update sets rid=42 on the row whose number is 42.
                    query += string.Format(";update order_replace set rid=last_insert_id() where number=last_insert_id();");
                }
                using (MySqlCommand cmd = new MySqlCommand(query, conn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ProcError(query, ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// tablename에 where 조건에 해당하는 데이터를 data로 update합니다.
        /// </summary>
        /// <param name="tablename">조건식</param>
        /// <param name="data">문맥에 맞는 식별자</param>
        /// <param name="where">문맥에 맞는 식별자</param>
        /// 
        public bool Update(string TableName, Dictionary<string, string> data, string where, bool retryIfExceptionOccured = false, int retryCount = 1, int sleep=500)
        {
            // Builds col=value pairs from data and updates the rows matching where. An empty where
            // returns false before any statement is built, so a missing condition never produces
            // an unconditional update. A null value in data makes Contains throw, which ends in
            // the catch and returns false.
            string query = "";

            try
            {
                // Inside the try, so each retry attempt reconnects again before resending.
                CheckAndReconnect(true);

                if (string.IsNullOrEmpty(where)) { return false; }

                List<string> val = data.Values.ToList();
                List<string> key = data.Keys.ToList();
                for (int x = 0; x < val.Count; x++)
                {
                    // Three forms are built here. A __FUNC__ value gives col=expression. state_msg
                    // always, and msg3 when its value is non-empty, append a newline character and
                    // the escaped text to the current column value. Anything else gives
                    // col='escaped value'. For {"state_msg": "done", "qty": "3"} the set list is
                    // state_msg=concat(state_msg,'<newline>done'),qty='3'. Values are not trimmed.
                    if (val[x].Contains("__FUNC__")) { val[x] = string.Format("{0}={1}", key[x], val[x].Replace("__FUNC__", "")); }
                    else if (key[x] == "state_msg" || (key[x] == "msg3" && val[x] != "")) { val[x] = string.Format("{0}=concat({1},'\n{2}')", key[x], key[x], MySqlHelper.EscapeString(val[x])); }
                    else { val[x] = string.Format("{0}='{1}'", key[x], MySqlHelper.EscapeString(val[x])); }
                }

                query = string.Format("UPDATE {0} SET {1} where {2}",
                                                TableName,
                                                string.Join(",", val.ToArray()),
                                                where
                                                );

                using (MySqlCommand cmd = new MySqlCommand(query, conn))
                {
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                // Only a MySqlException whose number is one of the enum codes is retried. Any
                // other failure, or a count already at 0, falls through to ProcError and returns
                // false.
                if (retryIfExceptionOccured && retryCount > 0)
                {
                    MySqlException sqlException = ex as MySqlException;
                    if (sqlException != null) // 모든 Exception 중 sql에서 발생한 에러만 필터
                    {
                        if (Enum.IsDefined(typeof(MySqlErrorCode), sqlException.Number))
                        {
                            MySqlErrorCode errorCode = (MySqlErrorCode)sqlException.Number; //어떤 에러인지 확인
                            if (connectionErrorCodes.Contains(errorCode)) //연결 관련 에러 코드라면
                            {
                                Thread.Sleep(sleep);
                                // The count drops by one per attempt, which bounds the recursion.
                                // With retryCount 2 and sleep 500, a lost connection gives up to
                                // three attempts separated by two 500 ms waits, and the third
                                // failure is reported and returns false.
                                return Update(TableName, data, where, retryIfExceptionOccured, retryCount - 1, sleep); //다시 시도(최초 0.5초후)
                            }
                        }
                    }
                }
                
                ProcError(query, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the statement Update would run for the same arguments, or an empty string when
        /// where is empty or building fails. Nothing is sent to the server.
        /// </summary>
        public string UpdateDebug(string TableName, Dictionary<string, string> data, string where)
        {
            try
            {
                if (string.IsNullOrEmpty(where)) { return ""; }

                List<string> val = data.Values.ToList();
                List<string> key = data.Keys.ToList();
                for (int x = 0; x < val.Count; x++)
                {
                    if (val[x].Contains("__FUNC__")) { val[x] = string.Format("{0}={1}", key[x], val[x].Replace("__FUNC__", "")); }
                    else if (key[x] == "state_msg" || (key[x] == "msg3" && val[x] != "")) { val[x] = string.Format("{0}=concat({1},'\n{2}')", key[x], key[x], MySqlHelper.EscapeString(val[x])); }
                    else { val[x] = string.Format("{0}='{1}'", key[x], MySqlHelper.EscapeString(val[x])); }
                }
                return string.Format("UPDATE {0} SET {1} where {2}",
                                                TableName,
                                                string.Join(",", val.ToArray()),
                                                where
                                                );

            }
            catch { }
            return "";
        }

        /// <summary>
        /// Updates from a DataRow: every column of the row's table not named in excludeField
        /// becomes col='value'. NULL cells become '' because Convert.ToString returns an empty
        /// string for DBNull. A null excludeField throws inside the try and returns false.
        /// </summary>
        public bool Update(string TableName, DataRow data, string where, string[] excludeField)
        {
            CheckAndReconnect(true);
            string query = "";
            string state = "";
            string sender = "";
            string sendno = "";

            try
            {
                if (string.IsNullOrEmpty(where)) { return false; }

                List<string> add = new List<string>();

                // state, sender and sendno are read even when they are listed in excludeField, so
                // they can still drive the deli_date rule below without being written back.
                foreach (DataColumn col in data.Table.Columns)
                {
                    if (col.ColumnName == "state")
                    {
                        state = Convert.ToString(data[col.ColumnName]);
                    }

                    if (col.ColumnName == "sender")
                    {
                        sender = Convert.ToString(data[col.ColumnName]);
                    }

                    if (col.ColumnName == "sendno")
                    {
                        sendno = Convert.ToString(data[col.ColumnName]);
                    }

                    // Matching against excludeField is an exact, case-sensitive comparison with
                    // the column name.
                    if (!excludeField.ToList().Contains(col.ColumnName))
                    {

                        string val = Convert.ToString(data[col.ColumnName]);
                        if (val != null)
                        {
                            add.Add(string.Format("{0}='{1}'", col.ColumnName, MySqlHelper.EscapeString(val)));
                        }
                    }
                }

                // When the state text contains any of the four listed words and both sender and
                // sendno are non-empty, deli_date is also set to the server's now(). A row in one
                // of those states but with an empty sendno keeps its old deli_date.
                if (state.Contains("신규주문") || state.Contains("송장출력") || state.Contains("송장입력") || state.Contains("출고"))
                {

                    if (sender != "" && sendno != "")
                    {
                        add.Add(string.Format("deli_date=now()"));
                    }
                }

                query = string.Format("UPDATE {0} SET {1} where {2}",
                                                TableName,
                                                string.Join(",", add.ToArray()),
                                                where
                                                );


                using (MySqlCommand cmd = new MySqlCommand(query, conn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ProcError(query, ex.Message);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Builds the same statement as the DataRow Update, deli_date rule included, and returns it
        /// without running it. An empty where or a failure returns an empty string.
        /// </summary>
        public string UpdateDebug(string TableName, DataRow data, string where, string[] excludeField)
        {
            try
            {
                if (string.IsNullOrEmpty(where)) { return ""; }

                List<string> add = new List<string>();
                string state = "";
                string sender = "";
                string sendno = "";
                foreach (DataColumn col in data.Table.Columns)
                {
                    if (col.ColumnName == "state")
                    {
                        state = Convert.ToString(data[col.ColumnName]);
                    }

                    if (col.ColumnName == "sender")
                    {
                        sender = Convert.ToString(data[col.ColumnName]);
                    }

                    if (col.ColumnName == "sendno")
                    {
                        sendno = Convert.ToString(data[col.ColumnName]);
                    }

                    if (!excludeField.ToList().Contains(col.ColumnName))
                    {
                        string val = Convert.ToString(data[col.ColumnName]);
                        if (val != null)
                        {
                            add.Add(string.Format("{0}='{1}'", col.ColumnName, MySqlHelper.EscapeString(val)));
                        }
                    }
                }

                if (state.Contains("신규주문") || state.Contains("송장출력") || state.Contains("송장입력") || state.Contains("출고"))
                {

                    if (sender != "" && sendno != "")
                    {
                        add.Add(string.Format("deli_date=now()"));
                    }
                }

                return string.Format("UPDATE {0} SET {1} where {2}",
                                                TableName,
                                                string.Join(",", add.ToArray()),
                                                where
                                                );

            }
            catch { }
            return "";
        }

        /// <summary>
        /// Like Update, but it returns the count ExecuteNonQuery reports, returns 0 on an empty
        /// where or on failure, and has no retry. Only state_msg gets the append form here; msg3 is
        /// written as an ordinary value.
        /// </summary>
        public int UpdateReturn(string TableName, Dictionary<string, string> data, string where)
        {
            CheckAndReconnect(true);
            string query = "";

            try
            {
                if (string.IsNullOrEmpty(where)) { return 0; }

                List<string> val = data.Values.ToList();

                List<string> key = data.Keys.ToList();

                for (int x = 0; x < val.Count; x++)
                {
                    if (val[x].Contains("__FUNC__")) { val[x] = string.Format("{0}={1}", key[x], val[x].Replace("__FUNC__", "")); }
                    else if (key[x] == "state_msg") { val[x] = string.Format("{0}=concat({1},'\n{2}')", key[x], key[x], MySqlHelper.EscapeString(val[x])); }
                    else { val[x] = string.Format("{0}='{1}'", key[x], MySqlHelper.EscapeString(val[x])); }
                }


                query = string.Format("UPDATE {0} SET {1} where {2}",
                                                TableName,
                                                string.Join(",", val.ToArray()),
                                                where
                                                );

                using (MySqlCommand cmd = new MySqlCommand(query, conn))
                {
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ProcError(query, ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// An Update that also requires at least one target column to differ from its new value, so
        /// the returned count leaves out rows that already hold those values.
        /// </summary>
        public int UpdateReturnRealCnt(string TableName, Dictionary<string, string> data, string where)
        {
            CheckAndReconnect(true);
            string query = "";

            try
            {
                if (string.IsNullOrEmpty(where)) { return 0; }

                List<string> val = data.Values.ToList();

                List<string> key = data.Keys.ToList();

                // where2 starts as a copy of the values, and the loop overwrites each entry with
                // the negated form of that column's assignment.
                List<string> where2 = data.Values.ToList();

                for (int x = 0; x < val.Count; x++)
                {
                    if (val[x].Contains("__FUNC__"))
                    {
                        val[x] = string.Format("{0}={1}", key[x], val[x].Replace("__FUNC__", ""));
                        // Every '=' in the assignment becomes '!=', so cnt=cnt+1 becomes
                        // cnt!=cnt+1.
                        where2[x] = val[x].Replace("=", "!=");
                    }
                    else if (key[x] == "state_msg")
                    {
                        val[x] = string.Format("{0}=concat({1},'\n{2}')", key[x], key[x], MySqlHelper.EscapeString(val[x]));
                        // Only the '=' in front of concat is negated, giving
                        // state_msg!=concat(state_msg,...).
                        where2[x] = val[x].Replace("=concat", "!=concat");
                    }
                    else
                    {
                        val[x] = string.Format("{0}='{1}'", key[x], MySqlHelper.EscapeString(val[x]));
                        // Only the '=' directly before the opening quote is negated, so qty='3'
                        // becomes qty!='3'.
                        where2[x] = val[x].Replace("='", "!='");
                    }
                }

                // Finds the first condition whose column part, the text before the first '!' or
                // '=', contains name3. Splitting on those two characters with empty entries
                // removed gives ["name3", "'Ab'"] for name3!='Ab'.
                int searchIdx = where2.FindIndex(wh => wh.Split("!=".ToCharArray(), StringSplitOptions.RemoveEmptyEntries)[0].IndexOf("name3")!=-1);

                if (searchIdx != -1)
                {
                    string[] splitArry = where2[searchIdx].Split("!=".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    // Wrapping the column in binary() makes the comparison byte-wise, so a change
                    // in letter case alone still counts as a difference. name3!='Ab' is rebuilt as
                    // binary(name3)!='Ab'.
                    splitArry[0] = string.Format("binary({0})", splitArry[0]);
                    splitArry[0] = splitArry[0] + "!=";

                    where2[searchIdx] = string.Join("", splitArry);
                }

                where = string.Format("{0} and ({1})", where, string.Join(" or ", where2.ToArray()));

                // The caller's where is combined with the negated list. For data {name3: Ab, qty:
                // 2} and where no=9, the condition is no=9 and (binary(name3)!='Ab' or qty!='2').
                query = string.Format("UPDATE {0} SET {1} where {2}",
                                                TableName,
                                                string.Join(",", val.ToArray()),
                                                where
                                                );

                using (MySqlCommand cmd = new MySqlCommand(query, conn))
                {
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ProcError(query, ex.Message);
                return 0;
            }
        }


        /// <summary>
        /// TableName에 data의 key or value에 __FUNC__이 붙은 구문은 함수, 안붙은건 문자를 기준으로 key가 존재하면 update, 없으면 insert.
        /// </summary>
        /// <param name="TableName">문맥에 맞는 식별자</param>
        /// <param name="data">문맥에 맞는 식별자</param>
        /// 
        /// 
        public bool InsertUpdate(string TableName, Dictionary<string, string> data)
        {
            // Upsert built with INSERT ... ON DUPLICATE KEY UPDATE from one dictionary. val holds
            // the insert values and val2 the update assignments, and every key, including key
            // columns, appears in both parts.
            CheckAndReconnect(true);
            string query = "";

            try
            {
                List<string> val = data.Values.ToList();
                List<string> val2 = data.Values.ToList();
                List<string> key = data.Keys.ToList();
                for (int x = 0; x < val2.Count; x++)
                {
                    if (val2[x].Contains("__FUNC__"))
                    {
                        // __FUNC__INSERTONLY__ at the start of a value means the expression is
                        // used only when a new row is inserted. On a duplicate the column is
                        // assigned to itself and keeps its stored value.
                        if (val2[x].StartsWith("__FUNC__INSERTONLY__")) //INSERTONLY--넣으면 가장 최초 키값만 insert됨.
                        {
                            val[x] = val[x].Replace("__FUNC__", "").Replace("INSERTONLY__", "");
                            // For example, {"id": "7", "created": "__FUNC__INSERTONLY__now()",
                            // "cnt": "__FUNC__cnt+1"} gives INSERT INTO t(id,created,cnt)
                            // VALUES('7',now(),cnt+1) ON DUPLICATE KEY UPDATE
                            // id='7',created=created,cnt=cnt+1.
                            val2[x] = string.Format("{0}={0}", key[x]);
                        }
                        else
                        {
                            val[x] = val[x].Replace("__FUNC__", "");
                            val2[x] = string.Format("{0}={1}", key[x], val2[x].Replace("__FUNC__", ""));
                        }
                    }
                    else
                    {
                        // The inserted literal is trimmed but the update literal built from the
                        // same value is not. So " x " is inserted as 'x' but written as ' x ' when
                        // the row already exists.
                        val[x] = string.Format("'{0}'", MySqlHelper.EscapeString(val[x].Trim()));
                        val2[x] = string.Format("{0}='{1}'", key[x], MySqlHelper.EscapeString(val2[x]));
                    }
                }

                query = string.Format("INSERT INTO {0}({1}) VALUES({2}) ON DUPLICATE KEY UPDATE {3}",
                                TableName,
                                string.Join(",", key.ToArray()),
                                string.Join(",", val.ToArray()),
                                string.Join(",", val2.ToArray())
                                );

                using (MySqlCommand cmd = new MySqlCommand(query, conn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ProcError(query, ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// TableName에 data의 key or value에 __FUNC__이 붙은 구문은 함수, 안붙은건 문자를 기준으로 key가 존재하면 update, 없으면 insert.
        /// </summary>
        /// <param name="TableName">문맥에 맞는 식별자</param>
        /// <param name="data">문맥에 맞는 식별자</param>
        /// 
        /// 
        public bool InsertUpdateNoTrim(string TableName, Dictionary<string, string> data)
        {
            // Same upsert as InsertUpdate, except that neither part trims literal values.
            CheckAndReconnect(true);
            string query = "";

            try
            {
                List<string> val = data.Values.ToList();
                List<string> val2 = data.Values.ToList();
                List<string> key = data.Keys.ToList();
                for (int x = 0; x < val2.Count; x++)
                {
                    if (val2[x].Contains("__FUNC__"))
                    {
                        if (val2[x].StartsWith("__FUNC__INSERTONLY__")) //INSERTONLY--넣으면 가장 최초 키값만 insert됨.
                        {
                            val[x] = val[x].Replace("__FUNC__", "").Replace("INSERTONLY__", "");
                            val2[x] = string.Format("{0}={0}", key[x]);
                        }
                        else
                        {
                            val[x] = val[x].Replace("__FUNC__", "");
                            val2[x] = string.Format("{0}={1}", key[x], val2[x].Replace("__FUNC__", ""));
                        }
                    }
                    else
                    {
                        val[x] = string.Format("'{0}'", MySqlHelper.EscapeString(val[x]));
                        val2[x] = string.Format("{0}='{1}'", key[x], MySqlHelper.EscapeString(val2[x]));
                    }
                }

                query = string.Format("INSERT INTO {0}({1}) VALUES({2}) ON DUPLICATE KEY UPDATE {3}",
                                TableName,
                                string.Join(",", key.ToArray()),
                                string.Join(",", val.ToArray()),
                                string.Join(",", val2.ToArray())
                                );

                /// 중요
                /// replace_order 테이블의 rid에 number 동일하게 update...
                if (TableName == "order_replace")
                { 
                    // For order_replace, a second statement sets rid to number on every row whose
                    // rid is 0, not only on the row just written.
                    query += string.Format(";update order_replace set rid=number where rid=0;");
                }
                using (MySqlCommand cmd = new MySqlCommand(query, conn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ProcError(query, ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the statement InsertUpdate would run, with the same trimming rules, or an empty
        /// string when building fails.
        /// </summary>
        public string InsertUpdateDebug(string TableName, Dictionary<string, string> data)
        {
            try
            {
                List<string> val = data.Values.ToList();
                List<string> val2 = data.Values.ToList();
                List<string> key = data.Keys.ToList();
                for (int x = 0; x < val2.Count; x++)
                {
                    if (val2[x].Contains("__FUNC__"))
                    {
                        if (val2[x].StartsWith("__FUNC__INSERTONLY__")) //INSERTONLY--넣으면 가장 최초 키값만 insert됨.
                        {
                            val[x] = val[x].Replace("__FUNC__", "").Replace("INSERTONLY__", "");
                            val2[x] = string.Format("{0}={0}", key[x]);
                        }
                        else
                        {
                            val[x] = val[x].Replace("__FUNC__", "");
                            val2[x] = string.Format("{0}={1}", key[x], val2[x].Replace("__FUNC__", ""));
                        }
                    }
                    else
                    {
                        val[x] = string.Format("'{0}'", MySqlHelper.EscapeString(val[x].Trim()));
                        val2[x] = string.Format("{0}='{1}'", key[x], MySqlHelper.EscapeString(val2[x]));
                    }
                }

                return string.Format("INSERT INTO {0}({1}) VALUES({2}) ON DUPLICATE KEY UPDATE {3}",
                                TableName,
                                string.Join(",", key.ToArray()),
                                string.Join(",", val.ToArray()),
                                string.Join(",", val2.ToArray())
                                );
            }
            catch (Exception ex)
            {
            }
            return "";
        }

        /// <summary>
        /// TableName에 data의 key or value에 __FUNC__이 붙은 구문은 함수, 안붙은건 문자를 기준으로 key가 존재하면 update, 없으면 insert.
        /// </summary>
        /// <param name="TableName">문맥에 맞는 식별자</param>
        /// <param name="data">문맥에 맞는 식별자</param>
        /// 
        /// 
        public bool InsertUpdate(string TableName, Dictionary<string, string> data, Dictionary<string, string> update)
        {
            // Upsert with separate column sets: data supplies the inserted columns and values, and
            // update supplies the assignments used when the key already exists, so the two
            // dictionaries may name different columns.
            CheckAndReconnect(true);
            string query = "";

            try
            {
                List<string> val = data.Values.ToList();
                List<string> val2 = update.Values.ToList();
                List<string> key = data.Keys.ToList();
                List<string> key2 = update.Keys.ToList();
                for (int x = 0; x < val.Count; x++)
                {
                    if (val[x].Contains("__FUNC__"))
                    {
                        if (val[x].StartsWith("__FUNC__INSERTONLY__")) { val[x] = val[x].Replace("__FUNC__", "").Replace("INSERTONLY__", ""); } //INSERTONLY--넣으면 가장 최초 키값만 insert됨.
                        else { val[x] = val[x].Replace("__FUNC__", ""); }
                    }
                    else { val[x] = string.Format("'{0}'", MySqlHelper.EscapeString(val[x].Trim())); }
                }
                for (int x = 0; x < val2.Count; x++)
                {
                    if (val2[x].Contains("__FUNC__"))
                    {
                        // In the update dictionary an INSERTONLY value becomes col=col, leaving
                        // the stored value unchanged; update values are never trimmed.
                        if (val2[x].StartsWith("__FUNC__INSERTONLY__")) { val2[x] = string.Format("{0}={0}", key2[x]); }
                        else { val2[x] = string.Format("{0}={1}", key2[x], val2[x].Replace("__FUNC__", "")); }
                    }
                    else { val2[x] = string.Format("{0}='{1}'", key2[x], MySqlHelper.EscapeString(val2[x])); }
                }

                query = string.Format("INSERT INTO {0}({1}) VALUES({2}) ON DUPLICATE KEY UPDATE {3}",
                                TableName,
                                string.Join(",", key.ToArray()),
                                string.Join(",", val.ToArray()),
                                string.Join(",", val2.ToArray())
                                );

                using (MySqlCommand cmd = new MySqlCommand(query, conn))
                {
                    cmd.ExecuteNonQuery();
                }

            }
            catch (Exception ex)
            {
                ProcError(query, ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// TableName에 data의 key or value에 __FUNC__이 붙은 구문은 함수, 안붙은건 문자를 기준으로 key가 존재하면 update, 없으면 insert.
        /// </summary>
        /// <param name="TableName">문맥에 맞는 식별자</param>
        /// <param name="data">문맥에 맞는 식별자</param>
        /// 
        /// 
        public string InsertUpdateDebug(string TableName, Dictionary<string, string> data, Dictionary<string, string> update)
        {
            // Returns the statement the two-dictionary InsertUpdate would run, without executing
            // it, or an empty string on failure.
            try
            {
                List<string> val = data.Values.ToList();
                List<string> val2 = update.Values.ToList();
                List<string> key = data.Keys.ToList();
                List<string> key2 = update.Keys.ToList();
                for (int x = 0; x < val.Count; x++)
                {
                    if (val[x].Contains("__FUNC__"))
                    {
                        if (val[x].StartsWith("__FUNC__INSERTONLY__")) { val[x] = val[x].Replace("__FUNC__", "").Replace("INSERTONLY__", ""); } //INSERTONLY--넣으면 가장 최초 키값만 insert됨.
                        else { val[x] = val[x].Replace("__FUNC__", ""); }
                    }
                    else { val[x] = string.Format("'{0}'", MySqlHelper.EscapeString(val[x].Trim())); }
                }
                for (int x = 0; x < val2.Count; x++)
                {
                    if (val2[x].Contains("__FUNC__"))
                    {
                        if (val2[x].StartsWith("__FUNC__INSERTONLY__")) { val2[x] = string.Format("{0}={0}", key2[x]); }
                        else { val2[x] = string.Format("{0}={1}", key2[x], val2[x].Replace("__FUNC__", "")); }
                    }
                    else { val2[x] = string.Format("{0}='{1}'", key2[x], MySqlHelper.EscapeString(val2[x])); }
                }

                return string.Format("INSERT INTO {0}({1}) VALUES({2}) ON DUPLICATE KEY UPDATE {3}",
                                TableName,
                                string.Join(",", key.ToArray()),
                                string.Join(",", val.ToArray()),
                                string.Join(",", val2.ToArray())
                                );

            }
            catch (Exception ex)
            {
            }
            return "";
        }
        /// <summary>
        /// tablename에 where 조건에 해당하는 구문을 삭제
        /// </summary>
        /// <param name="TableName">문맥에 맞는 식별자</param>
        /// <param name="where">문맥에 맞는 식별자</param>
        /// 
        public bool Delete(string TableName, string where)
        {
            // Deletes the rows matching where. An empty where returns false without sending
            // anything, so the statement always carries a condition from the caller.
            CheckAndReconnect(true);

            if (string.IsNullOrEmpty(where)) { return false; }

            string query = string.Format("DELETE FROM {0} WHERE {1}", TableName, where);

            try
            {
                using (MySqlCommand cmd = new MySqlCommand(query, conn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ProcError(query, ex.Message);
                return false;
            }
            return true;
        }



        /// <summary>
        /// Runs a non-query and returns the affected count. An empty query returns -1 before any
        /// connection work, and a handled failure returns 0.
        /// </summary>
        public int Execute(string query, bool retryIfExceptionOccured=false, int retryCount=1, int sleep=500, bool throwException=false)
        {
            if (string.IsNullOrEmpty(query)) { return -1; }

            CheckAndReconnect(true);

            int ret = 0;
            using (MySqlCommand cmd = new MySqlCommand(query, conn))
            {
                try
                {
                    ret = cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // Checked before the retry logic, so throwException takes precedence: the
                    // first failure is rethrown with no retry and no ProcError.
                    if (throwException)
                    {
                        throw ex;
                    }
                    if (retryIfExceptionOccured && retryCount > 0)
                    {
                        MySqlException sqlException = ex as MySqlException;
                        if (sqlException != null) // 모든 Exception 중 sql에서 발생한 에러만 필터
                        {
                            if (Enum.IsDefined(typeof(MySqlErrorCode), sqlException.Number))
                            {
                                MySqlErrorCode errorCode = (MySqlErrorCode)sqlException.Number; //어떤 에러인지 확인
                                if (connectionErrorCodes.Contains(errorCode)) //연결 관련 에러 코드라면
                                {
                                    Thread.Sleep(sleep);
                                    // The repeat call passes only the query, the flag and the
                                    // reduced count, so any wait after the first retry uses the
                                    // default 500 ms and throwException is false. With the default
                                    // retryCount of 1, a lost connection gives two attempts in
                                    // total.
                                    return Execute(query, retryIfExceptionOccured, retryCount - 1); //다시 시도(최초 0.5초후)
                                }
                            }
                        }
                    }

                    ProcError(query, ex.Message);
                    // A handled failure returns 0, the same as a statement that matched no rows.
                    ret = 0;
                }

            }
            return ret;
        }

        /// <summary>
        /// query를 실행하고 return값을 object 형식으로 반환
        /// </summary>
        /// <param name="query">문맥에 맞는 식별자</param>
        /// <param name="etype">executeType의 항목중 선택 Scalar는 첫번재 행, 첫번재열 선택</param>
        /// <param name="ErrerMsg">object 값 반환</param>
        public object Execute(string query, ExecuteType etype, object ErrerMsg)
        {
            // Runs query in one of three modes chosen by etype and returns the result as an
            // object. On failure it returns the caller's own ErrerMsg object, so the caller can
            // detect failure by comparing the result with its marker.
            CheckAndReconnect(true);

            MySqlCommand cmd = new MySqlCommand(query, conn);
            object ret = null;
            try
            {
                // An empty query returns a boxed 0 after the connection check, and the finally
                // still disposes the command.
                if (string.IsNullOrEmpty(query)) { return 0; }

                if (ExecuteType.NonQuery == etype)
                {
                    ret = cmd.ExecuteNonQuery();
                }
                else if (ExecuteType.Scalar == etype)
                {
                    ret = cmd.ExecuteScalar();
                }
                else if (ExecuteType.detail == etype)
                {
                    // In detail mode each row becomes one dictionary mapping column names to
                    // ToString values, so NULL cells become empty strings. A result with two
                    // columns of the same name makes Add throw, and the whole call returns
                    // ErrerMsg.
                    List<Dictionary<string, string>> tempList = new List<Dictionary<string, string>>();
                    using (MySqlDataReader reader = cmd.ExecuteReader())
                    {
                        foreach (DbDataRecord record in reader)
                        {
                            Dictionary<string, string> aab = new Dictionary<string, string>();
                            for (int i = 0; i < record.FieldCount; i++)
                            {
                                aab.Add(record.GetName(i), record[i].ToString());
                            }
                            tempList.Add(aab);
                        }
                    }
                    ret = tempList;
                }
            }
            catch (Exception ex)
            {
                ProcError(query, ex.Message);
                ret = ErrerMsg;
            }
            finally
            {
                cmd.Dispose();
            }
            return ret;
        }

        /// <summary>
        /// 첨부 파일 처리 용
        /// </summary>
        /// <param name="ds"> 원본 DataSet</param>
        /// <param name="TableName">문맥에 맞는 식별자</param>
        /// 
        public bool DoUpdate(DataSet ds, string TableName)
        {
            // Writes pending changes in ds's table back through the adapter and builder left by
            // the last fill. Before any fill cb is null, so the call throws inside the try and
            // returns false.
            CheckAndReconnect(true);

            try
            {
                // The builder derives its statements from the last select, and update generation
                // needs the selected table's key columns; a select without key information makes
                // it throw and the method return false.
                cb.GetUpdateCommand();
                // Each Update call sends the rows of that table that still carry pending changes.
                // Rows saved by an earlier call have already been accepted by the adapter and are
                // not sent again.
                adapter.Update(ds, TableName);

                cb.GetDeleteCommand();
                adapter.Update(ds, TableName);

                cb.GetInsertCommand();
                adapter.Update(ds, TableName);

                // Marks every row in the set unchanged once all three passes have succeeded.
                ds.AcceptChanges();
                return true;
            }
            catch (Exception ex)
            {
                ProcError(null, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// InserUpdate 이후 해당 insert 번호 찾음
        /// </summary>
        /// <returns>int </returns>
        public int MysqlInsertID()
        {
            // Reads last_insert_id() on the shared connection. The value is per session, so it
            // reflects the last auto-increment insert on conn and is 0 when there was none. It
            // also goes back to 0 if CheckAndReconnect replaced conn since that insert.
            CheckAndReconnect(true);

            string sqlTest = "SELECT CAST(last_insert_id() as UNSIGNED INTEGER)";
            MySqlCommand cmd = new MySqlCommand(sqlTest, conn);
            using (MySqlDataReader Reader = cmd.ExecuteReader())
            {
                try
                {
                    Reader.Read();
                    // The value is parsed from its text, so an id above Int32.MaxValue fails to
                    // parse and returns -1 through the catch.
                    int Value = Int32.Parse(Reader.GetValue(0).ToString());
                    return Value;
                }
                catch (Exception ex)
                {
                    ProcError(sqlTest, ex.Message);
                    return -1;
                }
                finally
                {
                    cmd.Dispose();
                }
            }
        }
        /// <summary>
        /// 테이블에 BLOB형식 파일 / 이미지 파일을 Insert할때 사용합니다
        /// </summary>
        /// <param name="query"></param>
        /// <param name="image"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public bool Call_Upload_Object(string query, byte[] image, string column)
        {
            // Runs query with the byte array bound as a parameter named by column, so query must
            // contain the matching placeholder. For example, query "insert into files(data)
            // values(@data)" goes with column "@data". The bytes travel as parameter data rather
            // than inside the statement text.
            CheckAndReconnect(true);

            try
            {
                MySqlCommand command_MYSQL = new MySqlCommand(query, conn);
                command_MYSQL.Parameters.AddWithValue(column, image);
                command_MYSQL.ExecuteNonQuery();
                command_MYSQL.Dispose();
                return true;
            }
            catch (Exception ex)
            {
                ProcError(query, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// DB의 존재 확인
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public bool DBExists(string DBName)
        {
            // SHOW DATABASES LIKE treats % and _ in the name as wildcards, and EscapeString leaves
            // them alone, so a name containing _ also matches names that differ at that position.
            // A non-empty first cell counts as found, and an error returns false.
            string Result = SelectFieldQuery(string.Format("SHOW DATABASES LIKE '{0}'", MySqlHelper.EscapeString(DBName ?? "")));
            if (!string.IsNullOrEmpty(Result))
                return true;
            else
                return false;
        }
        /// <summary>
        /// table 의 존재 확인
        /// </summary>
        /// <param name="TableName"></param>
        /// <returns></returns>
        public bool TableExists(string TableName)
        {
            // Checks the current database only; the same LIKE wildcard rule applies to % and _ in
            // the name.
            string Result = SelectFieldQuery(string.Format("SHOW TABLES LIKE '{0}'", MySqlHelper.EscapeString(TableName ?? "")));
            if (!string.IsNullOrEmpty(Result))
                return true;
            else
                return false;

        }
        /// <summary>
        /// 필드의 존재 확인
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public bool FieldExists(string TableName, string FieldName)
        {
            // The table name goes into the statement unquoted while the field name is escaped. A
            // non-empty first cell, which is the column name, means the field exists.
            string Result = SelectFieldQuery(string.Format("Show columns from {0} like '{1}'", TableName, MySqlHelper.EscapeString(FieldName ?? "")));
            if (!string.IsNullOrEmpty(Result))
                return true;
            else
                return false;
        }

        /// <summary>
        /// 테이블명을 받아 필드 정보를 배열로 반환
        /// </summary>
        /// <param name="TableName">테이블명</param>
        /// <returns>필드 배열</returns>
        public string[] FieldDesc(string TableName)
        {
            string[] FieldArr = new string[0];
            // Backticks let the name be a reserved word or contain characters an unquoted
            // identifier cannot.
            DataSet ds = GetDataSet(string.Format("DESC `{0}`", TableName), TableName);

            if (ds == null || ds.Tables.Count == 0)
            {
                // An empty DataSet means DESC failed, so the thread waits 3 seconds and runs the
                // query once more before reading the first table.
                Thread.Sleep(3000);
                ds =  GetDataSet(string.Format("DESC `{0}`", TableName), TableName);
            }


            if (ds.Tables[0].Rows.Count > 0)
            {
                List<string> tempArr = new List<string>();
                ds.Tables[0].Rows.Cast<DataRow>().ToList().ForEach(o =>
                {
                    // DESC returns one row per column, with the name in its Field column, so the
                    // result lists column names in table order.
                    tempArr.Add(o["Field"].ToString());
                });
                FieldArr = tempArr.ToArray();
                tempArr = null;
            }
            ds.Dispose();
            return FieldArr;
        }

        /// <summary>
        /// Upserts each dictionary inside one transaction on the shared connection and returns a
        /// map from each dictionary's pkName value to "1" or a failure text. Any failure, including
        /// a statement that reports 0 affected rows, rolls back the whole batch; the batch is
        /// committed only when every statement succeeded.
        /// </summary>
        public Dictionary<string, string> insertUpdateIntransaction(string TableName, List<Dictionary<string, string>> insertUpdate, string pkName)
        {
            Dictionary<string, string> ret = new Dictionary<string, string>();
            CheckAndReconnect(true);

            // The transaction belongs to conn as it stands after the check above, and every
            // statement in the loop reuses this one command with its text replaced.
            MySqlTransaction Trans = conn.BeginTransaction();
            MySqlCommand cmd = conn.CreateCommand();
            cmd.Transaction = Trans;

            string query;
            bool isErr = false;

            try
            {
                foreach (Dictionary<string, string> data in insertUpdate)
                {
                    try
                    {
                        // Keys lose any __FUNC__ marker in the column list. Values with the marker
                        // are placed raw, and all others are escaped and quoted without trimming.
                        // The update part uses the same value forms, so an existing row is
                        // overwritten with every supplied column.
                        query = string.Format("INSERT INTO {0}({1}) VALUES({2}) ON DUPLICATE KEY UPDATE {3}",
                                        TableName,
                                        string.Join(",", data.Keys.ToArray()).Replace("__FUNC__", ""),
                                        string.Join(",", data.Values.Select(o => o.Contains("__FUNC__") ? o.Replace("__FUNC__", "") : "'" + MySqlHelper.EscapeString(o) + "'").ToArray()),
                                        string.Join(",", data.Select(o => string.Format("{0}={1}", o.Key, (o.Value.Contains("__FUNC__") ? o.Value.Replace("__FUNC__", "") : ("'" + MySqlHelper.EscapeString(o.Value) + "'")))).ToArray())
                                        );
                        cmd.CommandText = query;
                        // Only a positive affected-row count counts as success; 0 is recorded as a
                        // failure and marks the batch for rollback.
                        if (cmd.ExecuteNonQuery() > 0)
                        {
                            ret.Add(data[pkName], "1");
                        }
                        else
                        {
                            ret.Add(data[pkName], "실패");
                            isErr = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        // If data lacks pkName, or two dictionaries share the same key value, this
                        // Add throws again. That escapes to the outer catch, which rolls back and
                        // adds the root entry.
                        ret.Add(data[pkName], "실패 : " + ex.Message);
                        isErr = true;
                    }
                }

                if (isErr) { cmd.Transaction.Rollback(); }
                // 하나라도 문제가 생길경우 전체 취소
                else { ; cmd.Transaction.Commit(); } // 전체 성공시 DB에 저장
            }
            catch (Exception ex) 
            {
                cmd.Transaction.Rollback();
                ret.Add("root", "실패 : 구조 오류 본사확인 요망");
                return ret; 
            }

            return ret;
        }

        /// <summary>
        /// Runs each statement of sql in one transaction and returns, per key, a dictionary holding
        /// code 1 or -1, reData with a DataTable for selects, and errogMsg with any exception text.
        /// Any failure, including a non-select that affects 0 rows, rolls back everything;
        /// otherwise everything is committed.
        /// </summary>
        public Dictionary<string, Dictionary<string, object>> ExecuteIntransaction(Dictionary<string, string> sql)
        {
            Dictionary<string, Dictionary<string, object>> ret = new Dictionary<string, Dictionary<string, object>>();
            CheckAndReconnect(true);

            MySqlTransaction Trans = conn.BeginTransaction();
            MySqlCommand cmd = conn.CreateCommand();
            cmd.Transaction = Trans;

            bool isErr = false;

            try
            {
                foreach (KeyValuePair<string, string> data in sql)
                {
                    try
                    {
                        // A statement counts as a select only when the text before the first space
                        // is select in any casing. Leading spaces, or a newline right after
                        // select, make it a non-query run through ExecuteNonQuery.
                        if(string.Equals(data.Value.Split(' ')[0], "select", StringComparison.OrdinalIgnoreCase))
                        {
                            // Selects go through GetDataSet, which runs CheckAndReconnect and its
                            // own fill. When the select fails no table is filled, so Tables[0]
                            // throws and the entry records code -1 with the message.
                            ret.Add(data.Key, new Dictionary<string, object>() { { "code", 1 }, { "reData", this.GetDataSet(data.Value, "reTable").Tables[0] }, { "errogMsg", null } });
                        }
                        else
                        {
                            cmd.CommandText = data.Value;
                            // Only a positive count counts as success, so an update that matches
                            // no rows is recorded with code -1 and rolls back the batch.
                            if (cmd.ExecuteNonQuery() > 0)
                            {
                                ret.Add(data.Key, new Dictionary<string, object>() { { "code", 1 }, { "reData", null }, { "errogMsg", null } });
                            }
                            else
                            {
                                ret.Add(data.Key, new Dictionary<string, object>() { { "code", -1 }, { "reData", null }, { "errogMsg", null } });
                                isErr = true;
                            }
                        }
                        
                    }
                    catch (Exception ex)
                    {
                        // Keys of sql are unique, so this Add does not collide, and the exception
                        // text is kept under errogMsg.
                        ret.Add(data.Key, new Dictionary<string, object>() { { "code", -1 }, { "reData", null }, { "errogMsg", ex.Message } });
                        isErr = true;
                    }
                }

                if (isErr) { cmd.Transaction.Rollback(); } // 하나라도 문제가 생길경우 전체 취소
                else { ; cmd.Transaction.Commit(); } // 전체 성공시 DB에 저장
            }
            catch (Exception ex)
            {
                // Reached when something outside the per-statement handling throws. The batch is
                // rolled back, and a root entry with the message is added next to any
                // per-statement results.
                cmd.Transaction.Rollback();
                ret.Add("root", new Dictionary<string, object>() { { "code", -1 }, { "reData", null }, { "errogMsg", ex.Message } });
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Builds an insert statement without running it. __FUNC__ values go in raw, others are
        /// escaped and quoted without trimming, and a null value throws.
        /// </summary>
        public string makeSQL(string tableNM, Dictionary<string, string> inData)
        {
            return string.Format("insert into {0}({1}) values({2})", tableNM, string.Join(",", inData.Keys.ToArray()),
                string.Join(",", inData.Values.Select(o => o.Contains("__FUNC__") ? o.Replace("__FUNC__", "") : "'" + MySqlHelper.EscapeString(o) + "'").ToArray()));
        }
        /// <summary>
        /// Builds an update statement. whereAnd is copied so the caller's list is not changed, and
        /// the or-conditions are wrapped in parentheses and appended as the last and-term. For
        /// example, whereAnd [a=1] with whereOr [b=2, c=3] gives where a=1 and (b=2 or c=3).
        /// </summary>
        public string makeSQL(string tableNM, Dictionary<string, string> upData, List<string> whereOr, List<string> whereAnd)
        {
            string tmpQ = string.Join(",", upData.Select(o => string.Format("{0}={1}", o.Key, o.Value.Contains("__FUNC__") ? o.Value.Replace("__FUNC__", "") : "'" + MySqlHelper.EscapeString(o.Value) + "'")).ToArray());
            string tmpW = "";
            List<string> ands = whereAnd != null ? new List<string>(whereAnd) : new List<string>();
            if (whereOr != null && whereOr.Count() > 0) { ands.Add(string.Format("({0})", string.Join(" or ", whereOr.ToArray()))); }
            // With no conditions at all the where clause is left out, and the statement applies to
            // every row.
            if (ands.Count() > 0) { tmpW = string.Format("where {0}", string.Join(" and ", ands.ToArray())); }
            return string.Format("update {0} set {1} {2}", tableNM, tmpQ, tmpW);

        }
        /// <summary>
        /// Builds a select. orderby and groupby must be full clauses supplied by the caller, such
        /// as "order by id" and "group by x", since no keywords are added.
        /// </summary>
        public string makeSQL(string tableNM, List<string> seData, List<string> whereOr, List<string> whereAnd, string orderby, string groupby )
        {
            string tmpQ = string.Join(", ", seData.ToArray());
            string tmpW="";
            List<string> ands = whereAnd != null ? new List<string>(whereAnd) : new List<string>();
            if (whereOr != null && whereOr.Count() > 0) { ands.Add(string.Format("({0})", string.Join(" or ", whereOr.ToArray()))); }
            if (ands.Count() > 0) { tmpW = string.Format("where {0}", string.Join(" and ", ands.ToArray())); }
            // Placeholder 4 comes before 3, so groupby is written before orderby. Columns [id,
            // name] on t with whereAnd [a=1] give select id, name from t where a=1 group by x
            // order by id.
            return string.Format("select {0} from {1} {2} {4} {3}", tmpQ, tableNM, tmpW, orderby, groupby);
        }

        public DataTable GetDataSetColumnName(string table)
        {
            string query = string.Format("SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = '{0}'", MySqlHelper.EscapeString(table ?? ""));
            // The result table is named after the input and looked up by that name. When the query
            // fails no such table exists, so the indexer returns null.
            return this.GetDataSet(query, table).Tables[table];
        }

        /// <summary>
        /// Closes conn if it is not already closed, then disposes the connection, adapter, builder
        /// and dataset and drops the alert callback. Each group of steps is guarded, so a failure
        /// in one does not stop Dispose from returning.
        /// </summary>
        public void Dispose()
        {
            try { if (conn != null && conn.State != System.Data.ConnectionState.Closed) conn.Close(); } catch { }
            try
            {
                if (conn != null) conn.Dispose();
                if (adapter != null) adapter.Dispose();
                if (cb != null) cb.Dispose();
                if (dataset != null) dataset.Dispose();
                ErrorAlert = null;
            }
            catch { }
            GC.SuppressFinalize(this);
        }

    }
}
