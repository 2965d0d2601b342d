/*
 * Copies order and inquiry data from an older schema on the same server into the current one. For
 * each listed table it copies, with an INSERT ... SELECT across schemas, only the columns both
 * schemas share. Parent tables get their number shifted past the current maximum. Their comment
 * tables are shifted by the same amount and joined to the parent rows now present. DoWork runs
 * CopyFrom on the user connection and saves the old schema name to the INI only after the copy
 * returns.
 */
using CommonLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 구버전 EMP 의 DB(같은 DB서버의 다른 스키마)에서 주문/문의 자료를 지금 DB로 옮긴다.
    /// 두 DB에 다 있는 테이블의 같은 이름 컬럼만 옮기고, 이미 있는 줄(같은 키)은 그대로 둔다.
    /// </summary>
    public class DBImportEMP : DBWorkForm
    {
        /// <summary>
        /// 옮기는 테이블
        /// </summary>
        public static readonly string[] Tables = new[] { "order_master", "order_cmt", "order_payback", "cs", "cs_cmt", "cell_note", "order_cate", "user_data" };

        /// <summary>
        /// 메모 테이블과 그 부모(주문/문의): 부모는 지금 DB의 마지막 번호 뒤로 번호를 옮겨 넣고, 메모는 이번에 들어간 부모에 잇는다
        /// </summary>
        public static readonly Dictionary<string, string> Parents = new Dictionary<string, string> { { "order_cmt", "order_master" }, { "cs_cmt", "cs" } };

        private TextBox oldDbBox;

        public DBImportEMP()
        {
            Text = "구버전 DB 가져오기";
            infoLabel.Text = string.Format("구버전 EMP 의 DB에서 주문/문의 자료를 지금 DB({0})로 가져옵니다.\n이미 있는 자료는 덮어쓰지 않습니다.", AppData.User.DB_Name);
            Label lb = new Label { Text = "구버전 DB 이름", AutoSize = true, Location = new Point(0, 6) };
            oldDbBox = new TextBox { Location = new Point(100, 2), Width = 200 };
            oldDbBox.Text = Convert.ToString(EMPLicense.INI.ReadIni("OLD_EMP_DB_NAME", "amp"));
            optionPanel.Controls.AddRange(new Control[] { lb, oldDbBox });
        }

        /// <summary>
        /// oldDb 의 자료를 지금 DB로 (옮긴 줄 수)
        /// </summary>
        public static int CopyFrom(BeatMysql m, string oldDb, string curDb, Action<int, int, string> progress)
        {
            // The old schema name is put into SQL text, so only letters, digits and underscores
            // pass; null becomes "" and fails.
            if (!Regex.IsMatch(oldDb ?? "", "^[A-Za-z0-9_]+$")) throw new Exception("DB 이름이 올바르지 않습니다.");
            if (oldDb == curDb) throw new Exception("지금 쓰는 DB와 같은 DB입니다.");
            // Checks information_schema first, so a missing schema gives a readable message.
            if (Convert.ToInt32(DBQuery.Scalar(m, "select count(*) from information_schema.schemata where schema_name=@db", "@db", oldDb)) == 0)
            {
                throw new Exception(string.Format("DB({0})를 찾을 수 없습니다.", oldDb));
            }
            int copied = 0, i = 0;
            // Shift used for each parent table's number. Tables lists each parent before its
            // comment table, so the offset is recorded before the comment table looks it up.
            var offsets = new Dictionary<string, long>();
            foreach (string t in Tables)
            {
                i++;
                if (progress != null) progress(i, Tables.Length, t + " 가져오는 중...");
                var oldCols = DBQuery.Select(m, "select column_name from information_schema.columns where table_schema=@db and table_name=@t", "@db", oldDb, "@t", t).Rows.Cast<DataRow>().Select(o => Convert.ToString(o[0])).ToList();
                var curCols = DBQuery.Select(m, "select column_name from information_schema.columns where table_schema=@db and table_name=@t", "@db", curDb, "@t", t).Rows.Cast<DataRow>().Select(o => Convert.ToString(o[0])).ToList();
                // Keeps only columns found in both schemas, in the current schema's order, wrapped
                // in backquotes. A table missing on either side yields none and is skipped.
                var cols = curCols.Where(o => oldCols.Contains(o)).Select(o => "`" + o + "`").ToArray();
                if (cols.Length == 0) continue;
                string parent;
                // Parent rows keep their relative order while number moves past the current
                // maximum; e.g. a current max of 500 and old numbers 1..20 give 501..520.
                if (Parents.ContainsValue(t))
                {
                    offsets[t] = Convert.ToInt64(DBQuery.Scalar(m, string.Format("select ifnull(max(number),0) from `{0}`.`{1}`", curDb, t)));
                    copied += DBQuery.Execute(m, string.Format("insert ignore into `{0}`.`{1}` ({2}) select {3} from `{4}`.`{1}`", curDb, t, string.Join(",", cols),
                        string.Join(",", cols.Select(o => o == "`number`" ? "`number`+@off" : o).ToArray()), oldDb), "@off", offsets[t]);
                }
                else if (Parents.TryGetValue(t, out parent) && offsets.ContainsKey(parent))
                {
                    // Comment rows drop their own number, so that column takes the current table's
                    // default.
                    cols = cols.Where(o => o != "`number`").ToArray();
                    // pnumber is shifted by the parent's offset, and the inner join keeps only
                    // comments whose shifted parent number now exists in the current table.
                    copied += DBQuery.Execute(m, string.Format("insert into `{0}`.`{1}` ({2}) select {3} from `{4}`.`{1}` c inner join `{0}`.`{5}` p on p.number = c.pnumber+@off", curDb, t, string.Join(",", cols),
                        string.Join(",", cols.Select(o => o == "`pnumber`" ? "c.`pnumber`+@off" : "c." + o).ToArray()), oldDb, parent), "@off", offsets[parent]);
                }
                else
                {
                    // Other tables copy their shared columns as they are, and insert ignore skips
                    // rows whose key already exists. A comment table also falls here when its
                    // parent was skipped for lack of shared columns.
                    string list = string.Join(",", cols);
                    copied += DBQuery.Execute(m, string.Format("insert ignore into `{0}`.`{1}` ({2}) select {2} from `{3}`.`{1}`", curDb, t, list, oldDb));
                }
            }
            // A sum of the affected-row counts reported for each statement.
            return copied;
        }

        protected override void DoWork(DoWorkEventArgs e)
        {
            string oldDb = oldDbBox.Text.Trim();
            using (BeatMysql m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
            {
                int n = CopyFrom(m, oldDb, AppData.User.DB_Name, (v, max, msg) => Report(v, max, msg));
                // Written only after CopyFrom returns, so a name that failed is not remembered.
                EMPLicense.INI.WriteIni("OLD_EMP_DB_NAME", oldDb);
                ResultMessage = string.Format("구버전 DB에서 {0:N0}건을 가져왔습니다.", n);
            }
        }
    }
}
