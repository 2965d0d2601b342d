/*
 * Parameterised query helpers on DBQuery that do not throw. Each builds its command through
 * MakeCommand. On any exception it hands the SQL and the message to ProcError and returns a
 * neutral value: null for GetDataSet, nothing for FillDataSet, 0 for Count and Run, "" for Field,
 * false for Update. Update builds its SET list from a dictionary. In expands a list of values into
 * numbered parameters carried in the same nameValues list.
 */
using CommonLib;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace EMP
{
    /// <summary>
    /// BeatMysql 의 GetDataSet/FillDataSet/SelectCountQuery/SelectFieldQuery/Execute 처럼 오류를 ProcError 로 넘기고
    /// 빈 값(null/0/"")을 돌려주는 파라미터 판. nameValues 는 "@이름", 값 ... 순서.
    /// </summary>
    public static partial class DBQuery
    {
        public static DataSet GetDataSet(BeatMysql m, string sql, string tablename, params object[] nameValues)
        {
            try
            {
                DataSet ds = new DataSet();
                using (MySqlCommand cmd = MakeCommand(m, sql, nameValues))
                using (MySqlDataAdapter ad = new MySqlDataAdapter(cmd))
                    ad.Fill(ds, tablename);
                return ds;
            }
            catch (Exception ex) { m.ProcError(sql, ex.Message); return null; }
        }

        /// <summary>
        /// Fills the caller's DataSet in place, so on failure it keeps whatever it held before.
        /// </summary>
        public static void FillDataSet(BeatMysql m, string sql, string tablename, DataSet ds, params object[] nameValues)
        {
            try
            {
                using (MySqlCommand cmd = MakeCommand(m, sql, nameValues))
                using (MySqlDataAdapter ad = new MySqlDataAdapter(cmd))
                    ad.Fill(ds, tablename);
            }
            catch (Exception ex) { m.ProcError(sql, ex.Message); }
        }

        public static int Count(BeatMysql m, string sql, params object[] nameValues)
        {
            try
            {
                using (MySqlCommand cmd = MakeCommand(m, sql, nameValues))
                {
                    object obj = cmd.ExecuteScalar();
                    // A null scalar, meaning no row, gives 0.
                    return obj != null ? Convert.ToInt32(obj) : 0;
                }
            }
            catch (Exception ex) { m.ProcError(sql, ex.Message); return 0; }
        }

        public static string Field(BeatMysql m, string sql, params object[] nameValues)
        {
            try
            {
                using (MySqlCommand cmd = MakeCommand(m, sql, nameValues))
                {
                    object obj = cmd.ExecuteScalar();
                    // No row gives "", and a NULL column also becomes "" because Convert.ToString
                    // of DBNull returns an empty string.
                    return obj != null ? Convert.ToString(obj) : "";
                }
            }
            catch (Exception ex) { m.ProcError(sql, ex.Message); return ""; }
        }

        public static int Run(BeatMysql m, string sql, params object[] nameValues)
        {
            try
            {
                // Returns the affected-row count reported by the server.
                using (MySqlCommand cmd = MakeCommand(m, sql, nameValues))
                    return cmd.ExecuteNonQuery();
            }
            catch (Exception ex) { m.ProcError(sql, ex.Message); return 0; }
        }

        /// <summary>
        /// BeatMysql.Update 와 같은 규칙(__FUNC__ 는 식 그대로, state_msg/msg3 는 줄을 붙임)으로 값을 파라미터로 넘겨 고친다
        /// </summary>
        public static bool Update(BeatMysql m, string tablename, Dictionary<string, string> data, string where, params object[] nameValues)
        {
            // Declared outside try so the catch can pass whatever SQL was built to ProcError; it
            // is still "" if the failure comes before the statement is assembled.
            string sql = "";
            try
            {
                // An empty where returns false without running anything, so a call cannot update
                // every row of the table.
                if (string.IsNullOrEmpty(where)) { return false; }
                // The caller's parameters come first, and the @setN pairs are appended after them.
                var nv = new List<object>(nameValues ?? new object[0]);
                var set = new List<string>();
                foreach (var kv in data)
                {
                    // Named by the count of SET clauses so far, so each value gets its own name;
                    // e.g. keys a and b give @set0 and @set1.
                    string p = "@set" + set.Count;
                    // A value containing __FUNC__ goes into the SQL as an expression with the
                    // marker removed, and no parameter is added for it.
                    if (kv.Value.Contains("__FUNC__")) { set.Add(string.Format("{0}={1}", kv.Key, kv.Value.Replace("__FUNC__", ""))); continue; }
                    // state_msg always, and msg3 when not empty, adds the new value to the stored
                    // one after a newline; an empty msg3 replaces the value like any other key.
                    if (kv.Key == "state_msg" || (kv.Key == "msg3" && kv.Value != "")) set.Add(string.Format("{0}=concat({0},'\n',{1})", kv.Key, p));
                    else set.Add(string.Format("{0}={1}", kv.Key, p));
                    nv.Add(p); nv.Add(kv.Value);
                }
                // The table name, keys and where go in as text; only the values travel as
                // parameters.
                sql = string.Format("UPDATE {0} SET {1} where {2}", tablename, string.Join(",", set.ToArray()), where);
                using (MySqlCommand cmd = MakeCommand(m, sql, nv.ToArray()))
                    cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex) { m.ProcError(sql, ex.Message); return false; }
        }

        /// <summary>
        /// IN 목록: 값마다 파라미터 하나 ("@p0,@p1,...") 를 돌려주고 이름/값을 param 에 더한다
        /// </summary>
        public static string In(string prefix, IEnumerable<object> values, List<object> param)
        {
            var names = new List<string>();
            // A null list of values gives "" and adds nothing to param.
            foreach (var v in values ?? new object[0])
            {
                // The number is half the list length, so pairs already in param shift it; e.g.
                // with one pair present, prefix id gives @id1, then @id2.
                string n = "@" + prefix + param.Count / 2;
                names.Add(n);
                param.Add(n);
                param.Add(v);
            }
            return string.Join(",", names.ToArray());
        }
    }
}
