using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace EMP
{
    /// <summary>
    /// 두 HTML 문구를 낱말 단위로 비교해 지운 낱말은 &lt;del&gt;, 더한 낱말은 &lt;ins&gt; 로 감싼 HTML 을 만든다 (수집 상품 ↔ 매칭 상품 비교 표시).
    /// </summary>
    public static class HtmlDiff
    {
        /// <summary>
        /// Whole tags, runs of non-space text and whitespace runs are each one token, so markup and
        /// spacing are compared like words.
        /// </summary>
        static readonly Regex token = new Regex(@"<[^>]+>|[^\s<]+|\s+");

        public static string Execute(string oldText, string newText)
        {
            var a = token.Matches(oldText ?? "").Cast<Match>().Select(o => o.Value).ToArray();
            var b = token.Matches(newText ?? "").Cast<Match>().Select(o => o.Value).ToArray();

            // 최장 공통 부분열 표
            var lcs = new int[a.Length + 1, b.Length + 1];
            // lcs[i, j] is the common-subsequence length of a[i..] and b[j..]. It is filled
            // backwards so the i+1 and j+1 cells are ready. Memory grows as (a+1)×(b+1).
            for (int i = a.Length - 1; i >= 0; i--)
                for (int j = b.Length - 1; j >= 0; j--)
                    lcs[i, j] = a[i] == b[j] ? lcs[i + 1, j + 1] + 1 : System.Math.Max(lcs[i + 1, j], lcs[i, j + 1]);

            var sb = new StringBuilder();
            int x = 0, y = 0;
            while (x < a.Length || y < b.Length)
            {
                // On a tie the insertion comes first, so "cat" → "dog" gives
                // "<ins>dog</ins><del>cat</del>".
                if (x < a.Length && y < b.Length && a[x] == b[y]) { sb.Append(a[x]); x++; y++; }
                else if (y < b.Length && (x >= a.Length || lcs[x, y + 1] >= lcs[x + 1, y])) { sb.Append(Wrap("ins", b[y])); y++; }
                else { sb.Append(Wrap("del", a[x])); x++; }
            }
            return sb.ToString();
        }

        static string Wrap(string tag, string word)
        {
            // Tags and whitespace are never wrapped. They are kept from the new text and dropped
            // from the old, so the output follows the new markup.
            if (word.StartsWith("<") || string.IsNullOrWhiteSpace(word)) return tag == "ins" ? word : "";
            return string.Format("<{0}>{1}</{0}>", tag, word);
        }
    }
}
