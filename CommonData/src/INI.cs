/*
 * Keeps per-user key/value settings in a UTF-8 text file under the user's application-data folder,
 * reading the whole file on every read and rewriting it whole on every write. Both public methods
 * take the same lock, so within one process a read never sees a half-written file. Keys match
 * without regard to case, and values are escaped so a backslash, CR or LF stays on one line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CommonData
{
    /// <summary>
    /// 사용자별 설정 파일 (%APPDATA%\EMP\CommonData.ini 의 [Settings] 구역, "key=value" 한 줄에 하나).
    /// 값은 글자로 저장되고 글자로 읽힌다; 저장되지 않은 키는 기본값(def)을 그대로 돌려준다.
    /// </summary>
    public static class INI
    {
        private static readonly object sync = new object();

        public static string FilePath
        {
            get { return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "EMP"), "CommonData.ini"); }
        }

        public static object ReadIni(string key, object def)
        {
            lock (sync)
            {
                string value;
                // A stored value comes back as string whatever type def has: ReadIni("n", 5) gives
                // "7" if n=7 is saved and the int 5 if it is not.
                return Load().TryGetValue(key, out value) ? value : def;
            }
        }

        public static void WriteIni(string key, object value)
        {
            lock (sync)
            {
                Dictionary<string, string> values = Load();
                // A null value is stored as empty text.
                values[key] = Convert.ToString(value);

                StringBuilder sb = new StringBuilder("[Settings]\r\n");
                foreach (var kv in values)
                {
                    // Backslash is escaped first so the later \r and \n escapes are not doubled:
                    // a\b is written as a\\b.
                    sb.AppendFormat("{0}={1}\r\n", kv.Key, kv.Value.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n"));
                }
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                File.WriteAllText(FilePath, sb.ToString(), Encoding.UTF8);
            }
        }

        private static Dictionary<string, string> Load()
        {
            Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (!File.Exists(FilePath)) return values;

            foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8))
            {
                int pos = line.IndexOf('=');
                // Skips section headers and lines with no key; the key ends at the first '=', so
                // later '=' signs stay in the value.
                if (line.StartsWith("[") || pos <= 0) continue;

                StringBuilder value = new StringBuilder();
                for (int i = pos + 1; i < line.Length; i++)
                {
                    if (line[i] == '\\' && i + 1 < line.Length)
                    {
                        char c = line[++i];
                        // Any other escaped character is kept as it is: \x reads back as x, and a
                        // lone trailing backslash is kept.
                        value.Append(c == 'r' ? '\r' : c == 'n' ? '\n' : c);
                    }
                    else value.Append(line[i]);
                }
                // When a key appears twice, the later line wins.
                values[line.Substring(0, pos)] = value.ToString();
            }
            return values;
        }
    }
}
