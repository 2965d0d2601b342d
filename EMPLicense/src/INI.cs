// Stand-in for the maker's EMPLicense.dll (not in the tree): INI, the program's local settings store.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace EMPLicense
{
    /// <summary>
    /// The program's local settings store: one file in the user's application-data folder (EMP\EMP.ini).
    /// Lines are written like registry exports, <c>"key"="text"</c> or <c>"key"=dword:0000001e</c>, so an int
    /// written comes back as an int and everything else as its text. Keys are matched without regard to case.
    /// String lists are one value whose items are joined by '|'.
    /// WriteIniUsers keeps its values in the [Users] section, the rest live in [Settings].
    /// </summary>
    public static class INI
    {
        private const string Section = "Settings";
        private const string UsersSection = "Users";
        private static readonly object sync = new object();

        private static string FilePath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "EMP", "EMP.ini"); }
        }

        /// <summary>The stored value of key (an int for dword values, else the text), or def when it is not stored.</summary>
        public static object ReadIni(string key, object def)
        {
            lock (sync)
            {
                object value;
                return Load()[Section].TryGetValue(key, out value) ? value : def;
            }
        }

        public static void WriteIni(string key, object value)
        {
            Change(Section, s => s[key] = (value is int || value is long) ? value : Convert.ToString(value, CultureInfo.CurrentCulture));
        }

        public static void DeleteIni(string key)
        {
            Change(Section, s => s.Remove(key));
        }

        /// <summary>
        /// Writes a value in registry notation ("dword:ffffffff", "qword:...", or plain text) into the user-wide section.
        /// </summary>
        public static void WriteIniUsers(string key, string value)
        {
            Change(UsersSection, s => s[key] = (value.StartsWith("dword:") || value.StartsWith("qword:")) ? ParseValue(value) : value);
        }

        /// <summary>The '|'-separated items of key; when it is not stored, the items of def (none for null or "").</summary>
        public static List<string> ReadStringsIni(string key, string def = "")
        {
            return Split(Convert.ToString(ReadIni(key, def)));
        }

        /// <summary>Puts value first in the list of key (once), keeping at most max items.</summary>
        public static void AddStringsIni(string key, string value, int max)
        {
            lock (sync)
            {
                List<string> list = ReadStringsIni(key);
                list.Remove(value);
                list.Insert(0, value);
                if (list.Count > max) list.RemoveRange(max, list.Count - max);
                WriteIni(key, string.Join("|", list.ToArray()));
            }
        }

        public static bool CheckStringsIni(string key, string value)
        {
            return ReadStringsIni(key).Contains(value);
        }

        /// <summary>Removes from the list of key every item that starts with prefix.</summary>
        public static void DelStringsIni2(string key, string prefix)
        {
            lock (sync)
            {
                List<string> list = ReadStringsIni(key);
                if (list.RemoveAll(o => o.StartsWith(prefix)) > 0) WriteIni(key, string.Join("|", list.ToArray()));
            }
        }

        private static List<string> Split(string s)
        {
            return (s ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        private static void Change(string section, Action<Dictionary<string, object>> change)
        {
            lock (sync)
            {
                var sections = Load();
                change(sections[section]);
                Save(sections);
            }
        }

        private static Dictionary<string, Dictionary<string, object>> Load()
        {
            var sections = new Dictionary<string, Dictionary<string, object>>(StringComparer.OrdinalIgnoreCase)
            {
                { Section, new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) },
                { UsersSection, new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) },
            };
            if (!File.Exists(FilePath)) return sections;

            Dictionary<string, object> current = sections[Section];
            foreach (string raw in File.ReadAllLines(FilePath, Encoding.UTF8))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith(";")) continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    string name = line.Substring(1, line.Length - 2);
                    if (!sections.ContainsKey(name)) sections[name] = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    current = sections[name];
                    continue;
                }
                int pos = 0;
                string key = line.StartsWith("\"") ? ReadQuoted(line, ref pos) : line.Substring(0, pos = Math.Max(line.IndexOf('='), 0));
                if (pos >= line.Length || line[pos] != '=') continue;
                current[key] = ParseValue(line.Substring(pos + 1));
            }
            return sections;
        }

        private static void Save(Dictionary<string, Dictionary<string, object>> sections)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var section in sections)
            {
                sb.Append('[').Append(section.Key).Append("]\r\n");
                foreach (var item in section.Value)
                {
                    sb.Append(Quote(item.Key)).Append('=');
                    if (item.Value is int) sb.Append("dword:").Append(((int)item.Value).ToString("x8"));
                    else if (item.Value is long) sb.Append("qword:").Append(((long)item.Value).ToString("x16"));
                    else sb.Append(Quote(Convert.ToString(item.Value)));
                    sb.Append("\r\n");
                }
            }
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            string tmp = FilePath + ".tmp";
            File.WriteAllText(tmp, sb.ToString(), Encoding.UTF8);
            if (File.Exists(FilePath)) File.Delete(FilePath);
            File.Move(tmp, FilePath);
        }

        private static object ParseValue(string text)
        {
            if (text.StartsWith("dword:")) return unchecked((int)uint.Parse(text.Substring(6), NumberStyles.HexNumber));
            if (text.StartsWith("qword:")) return unchecked((long)ulong.Parse(text.Substring(6), NumberStyles.HexNumber));
            if (text.StartsWith("\""))
            {
                int pos = 0;
                return ReadQuoted(text, ref pos);
            }
            return text;
        }

        private static string Quote(string s)
        {
            return "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n") + "\"";
        }

        /// <summary>Reads the quoted text starting at pos; pos ends just after the closing quote.</summary>
        private static string ReadQuoted(string line, ref int pos)
        {
            StringBuilder sb = new StringBuilder();
            for (pos++; pos < line.Length && line[pos] != '"'; pos++)
            {
                if (line[pos] == '\\' && pos + 1 < line.Length)
                {
                    char c = line[++pos];
                    sb.Append(c == 'r' ? '\r' : c == 'n' ? '\n' : c);
                }
                else sb.Append(line[pos]);
            }
            pos++;
            return sb.ToString();
        }
    }
}
