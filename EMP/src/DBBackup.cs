/*
 * Backs up every table of a MySQL database into one password-encrypted zip package, and restores
 * such a package into the same tables. Export writes a schema-version marker and one or more text
 * files per table into a temporary folder. It then zips the folder and encrypts the zip to the
 * target path. Import decrypts and unzips the package and refuses a differing schema version. It
 * then clears each table that exists and reloads it with rows parsed by ReadRows and written by
 * InsertRows in batches. Both methods delete their temporary zip and folder in finally blocks,
 * also when an exception is thrown.
 */
using CommonData;
using CommonLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace EMP
{
    /// <summary>
    /// 주문DB 백업파일(.pmd): 테이블마다 탭 구분 글(AppData.ToMysqlExportText 형식)로 내보내 ver.dat 와 함께 zip 으로 묶고 FileEnc 로 암호화한다.
    /// 가져오기는 그 반대 (같은 스키마 버전만).
    /// </summary>
    public static class DBBackup
    {
        /// <summary>
        /// 백업파일 만들기
        /// </summary>
        /// <param name="backUpDate">음수면 그 달 수 이전의 주문/문의는 빼고 (0 이면 전부)</param>
        /// <param name="progress">(진행수, 전체수, 글)</param>
        public static void Export(BeatMysql m, string saveFile, string password, int backUpDate, Action<int, int, string> progress)
        {
            string[] tables = new string[0];
            DBProcess.GetDBTableList(m, ref tables);
            // An empty list aborts before any temporary file is created.
            if (tables.Length == 0) throw new Exception("백업할 데이터가 없거나, DB서버 접속이 불안정 합니다.");

            string folder = AppUtils.GetRandomTempPath();
            Directory.CreateDirectory(folder);
            // Paths below are built by plain concatenation (folder + "ver.dat"), so the folder
            // must end with a separator.
            if (!folder.EndsWith(Path.DirectorySeparatorChar.ToString()) && !folder.EndsWith("\\")) folder += Path.DirectorySeparatorChar;
            string zip = AppUtils.GetTempFileName("zip");
            try
            {
                // Import trims this text before comparing, so the trailing newline does not
                // matter.
                File.WriteAllText(folder + "ver.dat", AppData.DB_SKIMA_VERSION + "\n");
                int z = 0;
                foreach (string t in tables)
                {
                    z++;
                    // The total reserves two steps beyond the tables; packaging is reported as
                    // step tables.Length + 1. With 5 tables, the steps run 1..5 of 7, then 6 of 7.
                    if (progress != null) progress(z, tables.Length + 2, string.Format("{0} 데이터를 가져오고 있습니다...", t));
                    string outFile = DBProcess.MakeDBTableFile(m, t, folder, 100000, 2000000, backUpDate);
                    // One missing table file aborts the whole export, and the finally block
                    // discards the partial folder.
                    if (!File.Exists(outFile)) throw new Exception(string.Format("{0} 데이터 백업 오류", t));
                }
                if (progress != null) progress(tables.Length + 1, tables.Length + 2, "데이터 패키지중...");
                // ZipFile.CreateFromDirectory throws if the destination file already exists.
                if (File.Exists(zip)) File.Delete(zip);
                ZipFile.CreateFromDirectory(folder, zip);
                string dir = Path.GetDirectoryName(Path.GetFullPath(saveFile));
                if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                if (File.Exists(saveFile)) File.Delete(saveFile);
                // A null password becomes an empty string, and Import does the same, so the two
                // sides use the same key.
                FileEnc.Encrypt(zip, saveFile, password ?? "");
                // Encryption failure is detected here by the absence of the output file.
                if (!File.Exists(saveFile)) throw new Exception("패키지 파일 암호화중 오류가 발생했습니다.");
            }
            finally
            {
                try { File.Delete(zip); } catch { }
                try { Directory.Delete(folder, true); } catch { }
            }
        }

        /// <summary>
        /// 백업파일을 풀어 테이블마다 지우고 다시 넣는다. 넣은 줄 수를 돌려준다.
        /// </summary>
        public static int Import(BeatMysql m, string pmdFile, string password, Action<int, int, string> progress)
        {
            string zip = AppUtils.GetTempFileName("zip");
            string folder = AppUtils.GetRandomTempPath();
            int total = 0;
            try
            {
                FileEnc.Decrypt(pmdFile, zip, password ?? "");
                try
                {
                    // An undecryptable package surfaces as an invalid zip, so this exception is
                    // reported as a likely wrong password.
                    ZipFile.ExtractToDirectory(zip, folder);
                }
                catch (InvalidDataException)
                {
                    throw new Exception("백업파일을 풀 수 없습니다. 비밀번호를 확인하여 주십시오.");
                }
                string ver = File.Exists(Path.Combine(folder, "ver.dat")) ? File.ReadAllText(Path.Combine(folder, "ver.dat")).Trim() : "";
                // The version check runs before any table is touched, so a mismatch leaves the
                // database unchanged. A missing ver.dat gives an empty version.
                if (ver != AppData.DB_SKIMA_VERSION)
                {
                    throw new Exception(string.Format("백업파일의 DB 버전({0})이 지금 버전({1})과 다릅니다.", ver, AppData.DB_SKIMA_VERSION));
                }

                // 테이블 이름(나뉜 파일은 이름(00), 이름(01) ...)별로 묶는다
                var groups = Directory.GetFiles(folder).Select(Path.GetFileName).Where(o => o != "ver.dat")
                    .GroupBy(o => o.Contains("(") ? o.Substring(0, o.IndexOf('(')) : o).OrderBy(o => o.Key).ToList();
                int z = 0;
                foreach (var g in groups)
                {
                    z++;
                    if (progress != null) progress(z, groups.Count, string.Format("{0} 데이터를 넣고 있습니다...", g.Key));
                    // Tables in the package that the target database lacks are skipped without
                    // notice.
                    if (!m.TableExists(g.Key)) continue;
                    // Columns come from the live table, not from the file: field i of each row is
                    // written to column i.
                    string[] cols = m.FieldDesc(g.Key);
                    m.Execute(string.Format("delete from `{0}`", g.Key));
                    // Split parts are sorted by name, so (00) loads before (01).
                    foreach (string f in g.OrderBy(o => o))
                    {
                        total += InsertRows(m, g.Key, cols, ReadRows(Path.Combine(folder, f)));
                    }
                }
            }
            finally
            {
                try { File.Delete(zip); } catch { }
                try { Directory.Delete(folder, true); } catch { }
            }
            return total;
        }

        /// <summary>
        /// ToMysqlExportText 로 쓴 글을 줄/칸으로 (\탭, \줄바꿈 은 값 안의 글자, \N 은 NULL)
        /// </summary>
        public static List<string[]> ReadRows(string file)
        {
            var rows = new List<string[]>();
            string text = File.ReadAllText(file, Encoding.UTF8);
            var fields = new List<string>();
            var sb = new StringBuilder();
            bool any = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                // Only a backslash before a tab or newline is an escape. Any other backslash is
                // kept, so \N stays two characters and InsertRows turns it into NULL.
                if (c == '\\' && i + 1 < text.Length && (text[i + 1] == '\t' || text[i + 1] == '\n'))
                {
                    sb.Append(text[i + 1]);
                    i++;
                    any = true;
                }
                else if (c == '\t')
                {
                    fields.Add(sb.ToString());
                    sb.Clear();
                    any = true;
                }
                else if (c == '\n')
                {
                    fields.Add(sb.ToString());
                    rows.Add(fields.ToArray());
                    fields.Clear();
                    sb.Clear();
                    any = false;
                }
                else
                {
                    sb.Append(c);
                    any = true;
                }
            }
            // any is true only if text follows the last newline. "a\tb\n" and "a\tb" both give one
            // row [a, b], and a trailing newline adds no empty row.
            if (any)
            {
                fields.Add(sb.ToString());
                rows.Add(fields.ToArray());
            }
            return rows;
        }

        private static int InsertRows(BeatMysql m, string table, string[] cols, List<string[]> rows)
        {
            int done = 0;
            // Each statement carries up to 200 rows. Parameter names restart per batch, e.g. the
            // third row and fourth column is @p2_3.
            const int batch = 200;
            for (int start = 0; start < rows.Count; start += batch)
            {
                var part = rows.Skip(start).Take(batch).ToList();
                var values = new List<string>();
                var param = new List<object> { "@key", AppData.SecureDBKey };
                for (int r = 0; r < part.Count; r++)
                {
                    var names = new List<string>();
                    for (int c = 0; c < cols.Length; c++)
                    {
                        // Rows shorter than the column list are padded with empty strings; extra
                        // fields are ignored.
                        string v = c < part[r].Length ? part[r][c] : "";
                        string p = string.Format("@p{0}_{1}", r, c);
                        // gprivate_no 는 풀린 글로 백업되므로(DBProcess.MakeDBTableFile) 다시 ENCODE 해 넣는다
                        names.Add(cols[c] == "gprivate_no" ? string.Format("ENCODE({0}, @key)", p) : p);
                        param.Add(p);
                        param.Add(v == "\\N" ? (object)DBNull.Value : v);
                    }
                    values.Add("(" + string.Join(",", names.ToArray()) + ")");
                }
                // REPLACE INTO overwrites rows whose keys repeat instead of failing on them.
                done += DBQuery.Execute(m, string.Format("replace into `{0}` ({1}) values {2}", table, string.Join(",", cols.Select(o => "`" + o + "`").ToArray()), string.Join(",", values.ToArray())), param.ToArray());
            }
            return done;
        }
    }
}
