/*
 * Converts .NET values to and from PHP serialize() text. Serialize walks the value recursively
 * through Write, which appends a type tag and payload for each node. Deserialize and Deserialize2
 * encode the text to UTF-8 bytes and run the recursive Read with one shared cursor passed by ref.
 * They differ only in the container used for arrays. Until reads each numeric field and moves the
 * cursor past its delimiter, so every case in Read must leave the cursor on the next value's tag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace CommonData
{
    /// <summary>
    /// PHP serialize() 형식 (AMP 서버가 주는 설정값, 상품 옵션 데이터)을 쓰고 읽는다.
    /// 글 길이는 PHP 처럼 UTF-8 바이트 수다. 배열은 Deserialize 가 Hashtable, Deserialize2 가 Dictionary&lt;object, object&gt; 로 돌려준다.
    /// </summary>
    public class Serializer
    {
        /// <summary>
        /// The byte counts in Write and the decoding in Read both use UTF-8, and they must match so
        /// that s:N lengths line up.
        /// </summary>
        static readonly Encoding Enc = Encoding.UTF8;

        public string Serialize(object obj)
        {
            StringBuilder sb = new StringBuilder();
            Write(sb, obj);
            return sb.ToString();
        }

        void Write(StringBuilder sb, object obj)
        {
            if (obj == null)
            {
                sb.Append("N;");
            }
            else if (obj is string)
            {
                string s = (string)obj;
                // The length is counted in bytes, not chars, so "가a" gives s:4:"가a";. Quotes
                // inside the text are not escaped because the reader trusts the length.
                sb.Append("s:").Append(Enc.GetByteCount(s)).Append(":\"").Append(s).Append("\";");
            }
            else if (obj is bool)
            {
                sb.Append("b:").Append((bool)obj ? "1" : "0").Append(";");
            }
            else if (obj is int || obj is long || obj is short || obj is byte || obj is uint || obj is ushort || obj is sbyte)
            {
                // Every listed integer type is widened to long. A ulong is not in the list and
                // falls to the final branch as a string.
                sb.Append("i:").Append(Convert.ToInt64(obj)).Append(";");
            }
            else if (obj is double || obj is float || obj is decimal)
            {
                // The "R" format with the invariant culture round-trips the double and always uses
                // '.' as the decimal point.
                sb.Append("d:").Append(Convert.ToDouble(obj).ToString("R", CultureInfo.InvariantCulture)).Append(";");
            }
            else if (obj is IDictionary)
            {
                IDictionary d = (IDictionary)obj;
                sb.Append("a:").Append(d.Count).Append(":{");
                foreach (DictionaryEntry e in d)
                {
                    // Keys other than int or long become strings, so a short key 5 is written as
                    // s:1:"5".
                    Write(sb, e.Key is int || e.Key is long ? e.Key : Convert.ToString(e.Key));
                    Write(sb, e.Value);
                }
                sb.Append("}");
            }
            else if (obj is ICollection)
            {
                // Any other collection becomes an array keyed 0 to Count-1 in enumeration order.
                // Strings never get here because they are handled earlier.
                ICollection c = (ICollection)obj;
                sb.Append("a:").Append(c.Count).Append(":{");
                int i = 0;
                foreach (object o in c)
                {
                    Write(sb, i++);
                    Write(sb, o);
                }
                sb.Append("}");
            }
            else
            {
                // Remaining values, such as DateTime or enums, are written as their
                // invariant-culture text.
                Write(sb, Convert.ToString(obj, CultureInfo.InvariantCulture));
            }
        }

        /// <summary>배열은 Hashtable 로</summary>
        public object Deserialize(string str)
        {
            if (str == null) return null;
            int pos = 0;
            // An empty string has no tag byte, so the first index in Read throws.
            return Read(Enc.GetBytes(str), ref pos, false);
        }

        /// <summary>배열은 Dictionary&lt;object, object&gt; 로</summary>
        public object Deserialize2(string str)
        {
            if (str == null) return null;
            int pos = 0;
            return Read(Enc.GetBytes(str), ref pos, true);
        }

        object Read(byte[] b, ref int pos, bool dict)
        {
            // Every tag is ASCII, so casting the single byte to char is exact.
            char type = (char)b[pos];
            switch (type)
            {
                case 'N':
                    pos += 2;
                    return null;
                case 'b':
                    {
                        // A skip of 2 passes over "b:". Only "1" reads as true.
                        string v = Until(b, ref pos, 2, ';');
                        return v == "1";
                    }
                case 'i':
                    {
                        string v = Until(b, ref pos, 2, ';');
                        long l = long.Parse(v, CultureInfo.InvariantCulture);
                        // i:5; returns int 5, but i:3000000000; returns a long, so callers must
                        // handle both types.
                        if (l >= int.MinValue && l <= int.MaxValue) return (int)l;
                        return l;
                    }
                case 'd':
                    {
                        string v = Until(b, ref pos, 2, ';');
                        return double.Parse(v, CultureInfo.InvariantCulture);
                    }
                case 's':
                    {
                        int len = int.Parse(Until(b, ref pos, 2, ':'), CultureInfo.InvariantCulture);
                        // pos 는 여는 따옴표
                        string s = Enc.GetString(b, pos + 1, len);
                        // The +3 covers the opening quote, the closing quote and the ';'. For
                        // s:4:"가a"; with the quote at p, the 4 bytes are read from p+1 and the
                        // cursor moves to p+7.
                        pos += len + 3;   // "..."; 
                        return s;
                    }
                case 'a':
                    {
                        // After Until the cursor sits on '{'.
                        int n = int.Parse(Until(b, ref pos, 2, ':'), CultureInfo.InvariantCulture);
                        pos++; // {
                        Hashtable ht = dict ? null : new Hashtable();
                        Dictionary<object, object> dc = dict ? new Dictionary<object, object>() : null;
                        // The n key/value pairs are read in order. A repeated key keeps its last
                        // value because indexer assignment overwrites. Numeric keys come back as
                        // int, so lookups need int keys.
                        for (int i = 0; i < n; i++)
                        {
                            object k = Read(b, ref pos, dict);
                            object v = Read(b, ref pos, dict);
                            if (dict) dc[k] = v;
                            else ht[k] = v;
                        }
                        // Skipping '}' leaves the cursor on the next value, which nested arrays
                        // depend on.
                        pos++; // }
                        return dict ? (object)dc : ht;
                    }
                default:
                    // The message carries the unknown tag and its byte offset.
                    throw new FormatException(string.Format("알 수 없는 형식 '{0}' ({1})", type, pos));
            }
        }

        /// <summary>pos+skip 부터 end 앞까지의 글, pos 는 end 다음으로</summary>
        static string Until(byte[] b, ref int pos, int skip, char end)
        {
            // There is no bounds check, so a missing delimiter ends in an index exception.
            // Example: for "i:42;" with pos 0 and skip 2, the scan stops at index 4, returns "42"
            // and sets pos to 5.
            int start = pos + skip;
            int i = start;
            while (b[i] != (byte)end) i++;
            pos = i + 1;
            return Enc.GetString(b, start, i - start);
        }
    }
}
