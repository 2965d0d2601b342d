using CommonLib;
using MySql.Data.MySqlClient;
using System;
using System.Data;

namespace EMP
{
    /// <summary>
    /// 값을 파라미터로 넘기는 조회/실행 (BeatMysql 의 연결을 그대로 쓴다).
    /// nameValues 는 "@이름", 값, "@이름", 값 ... 순서.
    /// </summary>
    public static partial class DBQuery
    {
        private static MySqlCommand MakeCommand(BeatMysql m, string sql, object[] nameValues)
        {
            m.CheckAndReconnect(false);
            MySqlCommand cmd = new MySqlCommand(sql, m.conn);
            cmd.CommandTimeout = 600;
            for (int i = 0; nameValues != null && i + 1 < nameValues.Length; i += 2)
            {
                cmd.Parameters.AddWithValue(Convert.ToString(nameValues[i]), nameValues[i + 1] ?? DBNull.Value);
            }
            return cmd;
        }

        /// <summary>
        /// 조회 결과를 표로 돌려준다 (오류는 그대로 던진다)
        /// </summary>
        public static DataTable Select(BeatMysql m, string sql, params object[] nameValues)
        {
            using (MySqlCommand cmd = MakeCommand(m, sql, nameValues))
            using (MySqlDataAdapter ad = new MySqlDataAdapter(cmd))
            {
                DataTable dt = new DataTable();
                ad.Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// 첫 줄 첫 칸
        /// </summary>
        public static object Scalar(BeatMysql m, string sql, params object[] nameValues)
        {
            using (MySqlCommand cmd = MakeCommand(m, sql, nameValues))
            {
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// 바뀐 줄 수
        /// </summary>
        public static int Execute(BeatMysql m, string sql, params object[] nameValues)
        {
            using (MySqlCommand cmd = MakeCommand(m, sql, nameValues))
            {
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
