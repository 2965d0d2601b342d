using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace EMP
{
    /// <summary>
    /// 엑셀 셀에 RTF로 들어온 값을 일반 텍스트로 바꾼다 (작업 스레드에서도 쓰므로 컨트롤 없이 처리)
    /// </summary>
    public static class RichTextStripper
    {
        static readonly Regex rtfToken = new Regex(@"\\([a-z]{1,32})(-?\d{1,10})?[ ]?|\\'([0-9a-f]{2})|\\([^a-z])|([{}])|[\r\n]+|(.)", RegexOptions.Singleline | RegexOptions.IgnoreCase);

        // 본문으로 보지 않는 그룹
        static readonly HashSet<string> destinations = new HashSet<string> {
            "fonttbl", "colortbl", "stylesheet", "info", "pict", "header", "footer", "headerl", "headerr", "footerl", "footerr",
            "listtable", "listoverridetable", "rsidtbl", "generator", "xmlnstbl", "themedata", "colorschememapping", "latentstyles", "datastore", "fldinst"
        };

        static readonly Dictionary<string, string> specialChars = new Dictionary<string, string> {
            { "par", "\n" }, { "sect", "\n\n" }, { "page", "\n\n" }, { "line", "\n" }, { "tab", "\t" },
            { "emdash", "\u2014" }, { "endash", "\u2013" }, { "emspace", "\u2003" }, { "enspace", "\u2002" }, { "qmspace", "\u2005" },
            { "bullet", "\u2022" }, { "lquote", "\u2018" }, { "rquote", "\u2019" }, { "ldblquote", "\u201C" }, { "rdblquote", "\u201D" }
        };

        public static string StripRichTextFormat(string inputRtf)
        {
            if (inputRtf == null) return null;

            var stack = new Stack<Tuple<int, bool>>();
            bool ignorable = false;
            int ucskip = 1, curskip = 0;
            // \'hh 바이트는 모아서 코드페이지(기본 949)로 디코딩
            var bytes = new List<byte>();
            var outList = new StringBuilder();
            Encoding enc = Encoding.GetEncoding(949);

            Action flush = () =>
            {
                if (bytes.Count > 0) { outList.Append(enc.GetString(bytes.ToArray())); bytes.Clear(); }
            };

            foreach (Match m in rtfToken.Matches(inputRtf))
            {
                string word = m.Groups[1].Value, arg = m.Groups[2].Value, hex = m.Groups[3].Value,
                    ch = m.Groups[4].Value, brace = m.Groups[5].Value, tchar = m.Groups[6].Value;

                if (brace.Length > 0)
                {
                    curskip = 0;
                    if (brace == "{") stack.Push(Tuple.Create(ucskip, ignorable));
                    else if (stack.Count > 0) { var t = stack.Pop(); ucskip = t.Item1; ignorable = t.Item2; }
                }
                else if (ch.Length > 0)
                {
                    curskip = 0;
                    if (ch == "~") { if (!ignorable) { flush(); outList.Append('\u00A0'); } }
                    else if ("{}\\".Contains(ch)) { if (!ignorable) { flush(); outList.Append(ch); } }
                    else if (ch == "*") ignorable = true;
                    else if (ch == "\r" || ch == "\n") { if (!ignorable) { flush(); outList.Append("\n"); } }
                }
                else if (word.Length > 0)
                {
                    curskip = 0;
                    if (destinations.Contains(word.ToLower())) ignorable = true;
                    else if (ignorable) { }
                    else if (specialChars.ContainsKey(word.ToLower())) { flush(); outList.Append(specialChars[word.ToLower()]); }
                    else if (word == "uc") ucskip = int.Parse(arg);
                    else if (word == "u")
                    {
                        flush();
                        int c = int.Parse(arg);
                        if (c < 0) c += 0x10000;
                        outList.Append((char)c);
                        curskip = ucskip;
                    }
                    else if (word == "ansicpg")
                    {
                        try { enc = Encoding.GetEncoding(int.Parse(arg)); } catch { }
                    }
                }
                else if (hex.Length > 0)
                {
                    if (curskip > 0) curskip--;
                    else if (!ignorable) bytes.Add(Convert.ToByte(hex, 16));
                }
                else if (tchar.Length > 0)
                {
                    if (curskip > 0) curskip--;
                    else if (!ignorable) { flush(); outList.Append(tchar); }
                }
            }
            flush();
            return outList.ToString().Trim();
        }
    }
}
