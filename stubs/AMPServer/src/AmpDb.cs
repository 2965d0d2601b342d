// Stand-in for the AMP head office database behind the product-set and DB-backup services: the same MariaDB the
// programs use (fenralix.shop_group_set_amp, _amp_common.*), reached with the ProdDB connection string.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;

namespace AMPServer
{
    public class AmpDb
    {
        readonly string connectionString;

        public AmpDb(string connectionString)
        {
            this.connectionString = connectionString;
        }

        MySqlCommand Command(MySqlConnection conn, string sql, object[] args)
        {
            var cmd = new MySqlCommand(sql, conn);
            for (int i = 0; args != null && i < args.Length; i++)
            {
                cmd.Parameters.AddWithValue("@p" + i, args[i]);
            }
            return cmd;
        }

        /// <summary>select 결과를 PHP 배열처럼 [{열:글,...},...] 로 (NULL 은 null).</summary>
        public JArray Query(string sql, params object[] args)
        {
            return QueryIn(null, sql, args);
        }

        /// <summary>database (회원사 상품 DB 등) 를 기본 DB 로 두고 돌린 select 결과.</summary>
        public JArray QueryIn(string database, string sql, params object[] args)
        {
            var rows = new JArray();
            var csb = new MySqlConnectionStringBuilder(connectionString);
            if (database != null) csb.Database = database;
            using (var conn = new MySqlConnection(csb.ConnectionString))
            {
                conn.Open();
                using (var cmd = Command(conn, sql, args))
                using (var r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        var row = new JObject();
                        for (int i = 0; i < r.FieldCount; i++)
                        {
                            row[r.GetName(i)] = r.IsDBNull(i) ? null : Text(r.GetValue(i));
                        }
                        rows.Add(row);
                    }
                }
            }
            return rows;
        }

        public int Execute(string sql, params object[] args)
        {
            using (var conn = new MySqlConnection(connectionString))
            {
                conn.Open();
                using (var cmd = Command(conn, sql, args))
                {
                    return cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>insert 후 새 auto_increment 번호.</summary>
        public long Insert(string sql, params object[] args)
        {
            using (var conn = new MySqlConnection(connectionString))
            {
                conn.Open();
                using (var cmd = Command(conn, sql, args))
                {
                    cmd.ExecuteNonQuery();
                    return cmd.LastInsertedId;
                }
            }
        }

        /// <summary>표의 행들을 insert 문으로 (offset 부터 count 줄).</summary>
        public List<string> DumpInserts(string table, int offset, int count)
        {
            var list = new List<string>();
            using (var conn = new MySqlConnection(connectionString))
            {
                conn.Open();
                using (var cmd = Command(conn, string.Format("select * from {0} limit @p0, @p1", table), new object[] { offset, count }))
                using (var r = cmd.ExecuteReader())
                {
                    var cols = new List<string>();
                    for (int i = 0; i < r.FieldCount; i++) cols.Add("`" + r.GetName(i) + "`");
                    while (r.Read())
                    {
                        var vals = new List<string>();
                        for (int i = 0; i < r.FieldCount; i++)
                        {
                            vals.Add(r.IsDBNull(i) ? "NULL" : "'" + MySqlHelper.EscapeString(Text(r.GetValue(i))) + "'");
                        }
                        list.Add(string.Format("insert into {0} ({1}) values ({2})", table, string.Join(",", cols), string.Join(",", vals)));
                    }
                }
            }
            return list;
        }

        static string Text(object v)
        {
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss");
            if (v is MySql.Data.Types.MySqlDateTime)
            {
                var d = (MySql.Data.Types.MySqlDateTime)v;
                return d.IsValidDateTime ? d.GetDateTime().ToString("yyyy-MM-dd HH:mm:ss") : "0000-00-00 00:00:00";
            }
            if (v is byte[]) return System.Text.Encoding.UTF8.GetString((byte[])v);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }
    }
}
