using System.Text;

namespace EMP
{
    /// <summary>
    /// 주문 화면들이 쓰는 문자열 확장: "..{0}..".format(args), RTF 본문에 넣을 글(GetRTFByte)
    /// </summary>
    public static class OrderStringExt
    {
        /// <summary>
        /// string.Format 과 같다
        /// </summary>
        public static string format(this string fmt, params object[] args)
        {
            return string.Format(fmt, args);
        }

        /// <summary>
        /// RTF 본문에 그대로 넣을 수 있게 바꾼 글: \ { } 는 escape, 한글 등 ASCII 밖 글자는 \uN?, 줄바꿈은 \line.
        /// </summary>
        public static string GetRTFByte(this string text)
        {
            if (string.IsNullOrEmpty(text)) return "";
            var sb = new StringBuilder(text.Length * 2);
            foreach (char c in text)
            {
                switch (c)
                {
                    case '\\': sb.Append(@"\\"); break;
                    case '{': sb.Append(@"\{"); break;
                    case '}': sb.Append(@"\}"); break;
                    case '\r': break;
                    case '\n': sb.Append(@"\line "); break;
                    case '\t': sb.Append(@"\tab "); break;
                    default:
                        if (c > 127)
                        {
                            sb.Append(@"\u").Append((short)c).Append('?');
                        }
                        else
                        {
                            sb.Append(c);
                        }
                        break;
                }
            }
            return sb.ToString();
        }
    }
}
