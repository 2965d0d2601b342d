using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CommonData.update.kr.co.fenralix.amp;

namespace CommonData
{
    /// <summary>
    /// 모든 프로그램이 같이 쓰는 도우미: 값 변환, 날짜, 임시파일, JSON(AMP 서비스 응답), 버전확인 ...
    /// AMP 서비스의 응답은 PHP json_encode 결과라서, PHP 배열은 JSON 배열([...])이나 번호를 키로 쓰는 객체({"0":...}) 어느 쪽으로도 온다.
    /// </summary>
    public static partial class AppUtils
    {
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        #region 버전

        /// <summary>
        /// 업데이트 서비스에 등록된 프로그램(ProgramName: EMP_CLIENT, EMP_BETA, AMP_CTI ...)의 최신 버전.
        /// </summary>
        public static string CheckEMPVersion(string ProgramName)
        {
            using (AMPUpdateService ws = new AMPUpdateService())
            {
                return ws.CheckNewVersion(ProgramName);
            }
        }

        #endregion

        #region 값 변환

        /// <summary>BinaryFormatter 로 깊은 복사 (obj 는 [Serializable] 이어야 한다).</summary>
        public static T Clone<T>(T obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(ms, obj);
                ms.Position = 0;
                return (T)bf.Deserialize(ms);
            }
        }

        /// <summary>멤버 이름(value)으로 enumType 의 값을 찾는다. 없는 이름이면 ArgumentException.</summary>
        public static object getEnum(Type enumType, string value)
        {
            return Enum.Parse(enumType, (value ?? "").Trim());
        }

        /// <summary>Description 특성이 있으면 그 글, 없으면 멤버 이름.</summary>
        public static string GetEnumDescription(Enum value)
        {
            FieldInfo fi = value.GetType().GetField(value.ToString());
            if (fi != null)
            {
                DescriptionAttribute[] attrs = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attrs.Length > 0) return attrs[0].Description;
            }
            return value.ToString();
        }

        /// <summary>정수로 읽는다 ("12", "12.7" -> 12). 읽을 수 없으면 0.</summary>
        public static int getInt(object value)
        {
            string s = getString(value).Trim();
            int i;
            if (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) return i;
            double d;
            if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d) && d >= int.MinValue && d <= int.MaxValue) return (int)d;
            return 0;
        }

        /// <summary>실수로 읽는다 ("1,000" 도 읽는다). 읽을 수 없으면 0.</summary>
        public static double getDouble(string value)
        {
            double d;
            return double.TryParse((value ?? "").Replace(",", "").Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        /// <summary>null, DBNull 이면 def, 아니면 ToString().</summary>
        public static string getString(object value, string def = "")
        {
            if (value == null || value == DBNull.Value) return def;
            return value.ToString();
        }

        /// <summary>1/Y/true/yes/on 은 true, 0/N/false/no/off 는 false, 그 밖(빈값 포함)은 def.</summary>
        public static bool GetBoolean(object value, bool def)
        {
            switch (getString(value).Trim().ToLower())
            {
                case "1":
                case "y":
                case "true":
                case "yes":
                case "on":
                    return true;
                case "0":
                case "n":
                case "false":
                case "no":
                case "off":
                    return false;
                default:
                    return def;
            }
        }

        /// <summary>null, DBNull, 공백뿐인 글이면 true.</summary>
        public static bool IsNull(object value)
        {
            return value == null || value == DBNull.Value || string.IsNullOrWhiteSpace(value.ToString());
        }

        /// <summary>PHP substr 처럼 범위를 넘어도 예외 없이 잘라낸다.</summary>
        public static string SubStr(string str, int start, int length)
        {
            if (string.IsNullOrEmpty(str) || start >= str.Length || length <= 0) return "";
            if (start < 0) start = 0;
            return str.Substring(start, Math.Min(length, str.Length - start));
        }

        /// <summary>Encoding.Default 로 센 바이트 수가 maxByte 를 넘지 않도록 뒤를 잘라낸다 (글자 중간에서 자르지 않는다).</summary>
        public static string StringBtyeCheck(string str, int maxByte)
        {
            if (string.IsNullOrEmpty(str)) return "";
            Encoding enc = Encoding.Default;
            if (enc.GetByteCount(str) <= maxByte) return str;

            StringBuilder sb = new StringBuilder();
            int bytes = 0;
            foreach (char c in str)
            {
                int n = enc.GetByteCount(c.ToString());
                if (bytes + n > maxByte) break;
                sb.Append(c);
                bytes += n;
            }
            return sb.ToString();
        }

        /// <summary>RichTextBox 에 넣을 RTF 글: \ { } 는 이스케이프하고, ASCII 밖의 글자는 \uN? 로 바꾼다.</summary>
        public static string GetRTFByte(string str)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in str ?? "")
            {
                if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
                else if (c == '\n') sb.Append("\\par ");
                else if (c == '\r') continue;
                else if (c > 127) sb.AppendFormat("\\u{0}?", (short)c);
                else sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>chars 에서 무작위로 length 글자.</summary>
        public static string GetRandomString(Random random, int length, string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789")
        {
            char[] buf = new char[length];
            for (int i = 0; i < length; i++)
            {
                buf[i] = chars[random.Next(chars.Length)];
            }
            return new string(buf);
        }

        /// <summary>글(str)을 encoding 으로 바꾼 바이트의 CRC32 (소문자 16진수 8자리).</summary>
        public static string GetCrc32String(string str, Encoding encoding)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in encoding.GetBytes(str ?? ""))
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
            }
            return (~crc).ToString("x8");
        }

        /// <summary>PHP urlencode 처럼 UTF-8 로 인코딩한다 (공백은 +).</summary>
        public static string urlencode(string str)
        {
            return HttpUtility.UrlEncode(str ?? "", Encoding.UTF8);
        }

        /// <summary>
        /// DES(CBC, PKCS7)로 암호화한 Base64. 키와 IV 는 key 의 UTF-8 바이트 앞 8바이트 (모자라면 0으로 채운다).
        /// </summary>
        public static string DESEncryption(string str, string key)
        {
            byte[] k = new byte[8];
            byte[] kb = Encoding.UTF8.GetBytes(key ?? "");
            Array.Copy(kb, k, Math.Min(8, kb.Length));

            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (ICryptoTransform enc = des.CreateEncryptor(k, k))
            {
                byte[] data = Encoding.UTF8.GetBytes(str ?? "");
                return Convert.ToBase64String(enc.TransformFinalBlock(data, 0, data.Length));
            }
        }

        #endregion

        #region 날짜

        /// <summary>date 를 format 으로 (format 이 비었으면 "yyyy-MM-dd HH:mm:ss"). DateTime.MinValue 는 "0001-01-01 00:00:00".</summary>
        public static string Date(string format, DateTime date)
        {
            return date.ToString(string.IsNullOrEmpty(format) ? DateFormat : format, CultureInfo.InvariantCulture);
        }

        /// <summary>작업목록 표시용: DateTime.MinValue(시작/종료 전)는 "", 아니면 "yyyy-MM-dd HH:mm:ss".</summary>
        public static string DateNull(DateTime date)
        {
            return date == DateTime.MinValue ? "" : Date(null, date);
        }

        private static readonly string[] TimeFormats = new string[] {
            "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-M-d H:m:s", "yyyy-M-d",
            "yyyy/MM/dd HH:mm:ss", "yyyy/MM/dd", "yyyy/M/d", "yyyy.MM.dd HH:mm:ss", "yyyy.MM.dd", "yyyy.M.d",
            "yyyyMMddHHmmss", "yyyyMMddHHmm", "yyyyMMdd", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-dd HH:mm:ss.fff"
        };

        /// <summary>여러 날짜 표기(2020-01-31, 2020.01.31, 20200131, 2020/1/31 13:00, 현재 문화권의 표기 ...)를 읽는다. 0 날짜(0000-00-00, 00/00/0000)는 DateTime.MinValue. 읽을 수 없으면 FormatException.</summary>
        public static DateTime StrToTime(string str)
        {
            string s = (str ?? "").Trim();
            DateTime d;
            if (s.Any(char.IsDigit) && s.All(c => c == '0' || !char.IsDigit(c))) return DateTime.MinValue;
            if (DateTime.TryParseExact(s, TimeFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d)) return d;
            if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out d)) return d;
            if (DateTime.TryParse(s, CultureInfo.GetCultureInfo("ko-KR"), DateTimeStyles.AllowWhiteSpaces, out d)) return d;
            throw new FormatException(string.Format("날짜 형식이 아닙니다: {0}", str));
        }

        #endregion

        #region 임시파일

        /// <summary>임시폴더 (%TEMP%\EMP\sub), 없으면 만든다. 끝에 경로 구분자가 붙는다.</summary>
        public static string GetTempPath(string sub = "")
        {
            string path = Path.Combine(Path.GetTempPath(), "EMP");
            if (!string.IsNullOrEmpty(sub)) path = Path.Combine(path, sub);
            Directory.CreateDirectory(path);
            return path + Path.DirectorySeparatorChar;
        }

        /// <summary>임시폴더 안에 새로 만든 빈 폴더.</summary>
        public static string GetRandomTempPath()
        {
            return GetTempPath(Guid.NewGuid().ToString("N"));
        }

        /// <summary>임시폴더 안의 새 파일 이름 (파일은 만들지 않는다).</summary>
        public static string GetTempFileName()
        {
            return GetTempFileName("tmp");
        }

        /// <summary>확장자(ext, 점은 있어도 없어도 된다)가 붙은 임시파일 이름.</summary>
        public static string GetTempFileName(string ext)
        {
            return GetTempFileName(GetTempPath(), ext);
        }

        /// <summary>dir 폴더 안의 새 파일 이름 (폴더는 만든다).</summary>
        public static string GetTempFileName(string dir, string ext)
        {
            Directory.CreateDirectory(dir);
            ext = (ext ?? "").TrimStart('.');
            return Path.Combine(dir, Guid.NewGuid().ToString("N") + (ext == "" ? "" : "." + ext));
        }

        #endregion

        #region 목록/표

        /// <summary>arr 를 size 개씩 나눈다 (마지막 조각은 짧을 수 있다).</summary>
        public static List<string[]> getArrayChunk(string[] arr, int size)
        {
            List<string[]> list = new List<string[]>();
            for (int i = 0; i < arr.Length; i += size)
            {
                list.Add(arr.Skip(i).Take(size).ToArray());
            }
            return list;
        }

        /// <summary>list 의 항목마다 한 줄, 공개 속성마다 한 컬럼인 표.</summary>
        public static DataTable ToDataTable<T>(List<T> list)
        {
            DataTable dt = new DataTable(typeof(T).Name);
            PropertyInfo[] props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.GetIndexParameters().Length == 0).ToArray();
            foreach (PropertyInfo p in props)
            {
                dt.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            }
            foreach (T item in list)
            {
                dt.Rows.Add(props.Select(p => p.GetValue(item, null) ?? DBNull.Value).ToArray());
            }
            return dt;
        }

        /// <summary>
        /// 객체의 공개 속성을 글로 바꾼 사전 (날짜는 "yyyy-MM-dd HH:mm:ss", 열거형은 이름, null 은 "").
        /// 글/숫자/날짜/열거형이 아닌 속성(사전, 목록 ...)은 넣지 않는다.
        /// </summary>
        public static Dictionary<string, string> ToDictionary(object data)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            foreach (PropertyInfo p in data.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!p.CanRead || p.GetIndexParameters().Length > 0) continue;
                Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                if (!(t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime))) continue;

                object v = p.GetValue(data, null);
                if (v == null) dic[p.Name] = "";
                else if (v is DateTime) dic[p.Name] = Date(null, (DateTime)v);
                else dic[p.Name] = Convert.ToString(v, CultureInfo.InvariantCulture);
            }
            return dic;
        }

        /// <summary>사전들을 하나로 합친다. 같은 키는 뒤의 사전 값이 이긴다.</summary>
        public static Dictionary<string, string> Merge(Dictionary<string, string>[] dics)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            foreach (var dic in dics.Where(o => o != null))
            {
                foreach (var kv in dic) result[kv.Key] = kv.Value;
            }
            return result;
        }

        /// <summary>
        /// 조건 목록 (새창 조회 조건). 호출하는 쪽에서 AND 로 잇는다.
        /// "__NULL__" 는 주어진 조건 그대로, "__PL__필드" 는 필드 in ('값'), "__DATE__필드" 는 필드 between 값,
        /// 나머지는 "`컬럼`='값'" (값은 SQL 이스케이프) 이다.
        /// </summary>
        public static List<string> SetWhere(Dictionary<string, string> where)
        {
            var wh = new List<string>();
            foreach (var o in where)
            {
                if (o.Key.StartsWith("__NULL__"))
                {
                    if (!string.IsNullOrEmpty(o.Value)) wh.Add(string.Format("({0})", o.Value));
                }
                else if (o.Key.StartsWith("__PL__"))
                {
                    wh.Add(string.Format("`{0}` in ('{1}')", o.Key.Substring(6).Replace("`", ""), o.Value));
                }
                else if (o.Key.StartsWith("__DATE__"))
                {
                    wh.Add(string.Format("(`{0}` between {1})", o.Key.Substring(8).Replace("`", ""), o.Value));
                }
                else
                {
                    wh.Add(string.Format("`{0}`='{1}'", o.Key.Replace("`", ""), EscapeSqlValue(o.Value)));
                }
            }
            return wh;
        }

        private static string EscapeSqlValue(string value)
        {
            return (value ?? "").Replace("\\", "\\\\").Replace("'", "\\'").Replace("\0", "\\0").Replace("\n", "\\n").Replace("\r", "\\r").Replace("\x1a", "\\Z");
        }

        /// <summary>묶음배송 키: rgkey 의 컬럼들(쉼표로 구분)의 값을 '|' 로 이은 글.</summary>
        public static string GetGroupKeyByDataRow(DataRow row, string rgkey)
        {
            return string.Join("|", rgkey.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(c => Convert.ToString(row[c.Trim()])).ToArray());
        }

        /// <summary>거래처 코드(cCode)/이름(cName) 표 (콤보박스 DataSource 용).</summary>
        public static DataTable getCustomerData(Dictionary<string, string> customers)
        {
            DataTable dt = new DataTable("customer");
            dt.Columns.Add("cCode", typeof(string));
            dt.Columns.Add("cName", typeof(string));
            foreach (var kv in customers)
            {
                dt.Rows.Add(kv.Key, kv.Value);
            }
            return dt;
        }

        /// <summary>
        /// DB 에 저장된 세트정보(set_data: 첫 줄 "setName=세트명", 그 뒤는 세트 본문 _set_data)를 세트 한 줄짜리 표(data_set)로 만든다.
        /// 본문의 "키=값" 줄은 각각 컬럼이 된다. isUseSaleCount 는 표의 use_sale_count 컬럼(Y/N)으로 남긴다.
        /// </summary>
        public static DataTable LoadProdSet2DataTable(string setData, bool isUseSaleCount)
        {
            string text = (setData ?? "").Replace("\r\n", "\n");
            string name = "";
            string body = text;
            if (text.StartsWith("setName="))
            {
                int nl = text.IndexOf('\n');
                name = nl < 0 ? text.Substring(8) : text.Substring(8, nl - 8);
                body = nl < 0 ? "" : text.Substring(nl + 1);
            }

            DataTable dt = new DataTable("data_set");
            dt.Columns.Add("name", typeof(string));
            dt.Columns.Add("_set_data", typeof(string));
            dt.Columns.Add("use_sale_count", typeof(string));
            DataRow row = dt.NewRow();
            row["name"] = name;
            row["_set_data"] = body;
            row["use_sale_count"] = isUseSaleCount ? "Y" : "N";

            foreach (string line in body.Split('\n'))
            {
                int pos = line.IndexOf('=');
                if (pos <= 0) continue;
                string key = line.Substring(0, pos).Trim();
                if (!dt.Columns.Contains(key)) dt.Columns.Add(key, typeof(string));
                row[key] = line.Substring(pos + 1);
            }
            dt.Rows.Add(row);
            return dt;
        }

        #endregion

        #region JSON

        public static string JsonEncode(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static string JsonEncodeObject(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        /// <summary>{"키":값,...} -> 키/글 사전 (객체나 배열 값은 JSON 글로, null 은 "").</summary>
        public static Dictionary<string, string> JsonDecode(string json)
        {
            return ToStringDictionary(JToken.Parse(json));
        }

        /// <summary>3단 객체 {"a":{"b":{"c":"값"}}}.</summary>
        public static Dictionary<string, Dictionary<string, Dictionary<string, string>>> JsonDecode2(string json)
        {
            return Members(JToken.Parse(json)).ToDictionary(o => o.Key, o => Members(o.Value).ToDictionary(p => p.Key, p => ToStringDictionary(p.Value)));
        }

        /// <summary>객체 -> 사전 (안쪽 객체는 Dictionary&lt;string, object&gt;, 배열은 List&lt;object&gt;, 값은 글/숫자/bool/null).</summary>
        public static Dictionary<string, object> JsonDecodeObject(string json)
        {
            return (Dictionary<string, object>)ToObject(JObject.Parse(json));
        }

        /// <summary>2단 객체 {"a":{"b":"값"}}.</summary>
        public static Dictionary<string, Dictionary<string, string>> JsonDecodeObject2(string json)
        {
            return Members(JToken.Parse(json)).ToDictionary(o => o.Key, o => ToStringDictionary(o.Value));
        }

        /// <summary>객체들의 배열 -> List&lt;Dictionary&lt;string, object&gt;&gt;.</summary>
        public static object JsonDecodeArray(string json)
        {
            return Members(JToken.Parse(json)).Select(o => (Dictionary<string, object>)ToObject(o.Value)).ToList();
        }

        /// <summary>PHP 배열(행 목록) -> 행마다 키/글 사전.</summary>
        public static List<Dictionary<string, string>> JsonDecodePHP(string json)
        {
            return Members(JToken.Parse(json)).Select(o => ToStringDictionary(o.Value)).ToList();
        }

        /// <summary>
        /// {"rs":true,"code":..,"result":{"키":{...}},"msg":..} 응답의 result 를 2단 사전으로.
        /// rs 가 false 이거나 result 가 객체가 아니면 빈 사전. rs 가 없는 응답은 통째로 읽는다.
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> JsonDecodePHP3(string json)
        {
            JToken token = JToken.Parse(json);
            if (token is JObject && token["rs"] != null)
            {
                JToken result = token["result"];
                if (!(token["rs"].Type == JTokenType.Boolean ? (bool)token["rs"] : GetBoolean(token["rs"].ToString(), false))
                    || result == null || !(result is JObject || result is JArray))
                {
                    return new Dictionary<string, Dictionary<string, string>>();
                }
                token = result;
            }
            return Members(token).ToDictionary(o => o.Key, o => ToStringDictionary(o.Value));
        }

        /// <summary>PHP 배열(행 목록) -> tableName 표. 컬럼은 모든 행의 키를 처음 나온 순서로 (글 형식, 없는 값은 DBNull).</summary>
        public static DataTable JsonDecodePHP2DataTable(string json, string tableName)
        {
            return ToDataTable(JToken.Parse(json), tableName);
        }

        /// <summary>{"표이름":[행...],...} -> 표마다 하나씩 든 DataSet.</summary>
        public static DataSet JsonDecodePHPDataSet(string json)
        {
            DataSet ds = new DataSet();
            foreach (var table in Members(JToken.Parse(json)))
            {
                ds.Tables.Add(ToDataTable(table.Value, table.Key));
            }
            return ds;
        }

        private static IEnumerable<KeyValuePair<string, JToken>> Members(JToken token)
        {
            if (token is JObject)
                return ((JObject)token).Properties().Select(p => new KeyValuePair<string, JToken>(p.Name, p.Value)).ToList();
            if (token is JArray)
                return ((JArray)token).Select((t, i) => new KeyValuePair<string, JToken>(i.ToString(), t)).ToList();
            return new List<KeyValuePair<string, JToken>>();
        }

        private static string TokenToString(JToken t)
        {
            if (t == null || t.Type == JTokenType.Null || t.Type == JTokenType.Undefined) return "";
            if (t is JValue)
            {
                object v = ((JValue)t).Value;
                if (v is bool) return (bool)v ? "true" : "false";
                if (v is DateTime) return Date(null, (DateTime)v);
                return Convert.ToString(v, CultureInfo.InvariantCulture);
            }
            return t.ToString(Formatting.None);
        }

        private static Dictionary<string, string> ToStringDictionary(JToken token)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            foreach (var m in Members(token)) dic[m.Key] = TokenToString(m.Value);
            return dic;
        }

        private static object ToObject(JToken t)
        {
            if (t is JObject) return ((JObject)t).Properties().ToDictionary(p => p.Name, p => ToObject(p.Value));
            if (t is JArray) return ((JArray)t).Select(ToObject).ToList();
            if (t == null || t.Type == JTokenType.Null) return null;
            return ((JValue)t).Value;
        }

        private static DataTable ToDataTable(JToken token, string tableName)
        {
            DataTable dt = new DataTable(tableName);
            foreach (var row in Members(token))
            {
                var values = ToStringDictionary(row.Value);
                DataRow dr = dt.NewRow();
                foreach (var kv in values)
                {
                    if (!dt.Columns.Contains(kv.Key)) dt.Columns.Add(kv.Key, typeof(string));
                    JToken v = row.Value[kv.Key];
                    dr[kv.Key] = (v == null || v.Type == JTokenType.Null) ? (object)DBNull.Value : kv.Value;
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        #endregion

        #region 화면

        /// <summary>글상자를 맨 아래로 스크롤한다.</summary>
        public static void SetScrollBottom(TextBoxBase box)
        {
            box.SelectionStart = box.TextLength;
            box.SelectionLength = 0;
            box.ScrollToCaret();
        }

        /// <summary>거래처/공급처 계정에서 막힌 기능을 눌렀을 때.</summary>
        public static void customerError()
        {
            MessageBox.Show("거래처/공급처 계정으로는 사용할 수 없는 기능입니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        #endregion

        #region 프록시

        private static IWebProxy savedProxy;

        /// <summary>이 프로세스의 웹 요청(WebRequest 기본 프록시)을 host:port 프록시(계정 user/pw)로 보낸다.</summary>
        public static void SetProxyMyEngine(string host, int port, string user, string pw)
        {
            if (savedProxy == null) savedProxy = WebRequest.DefaultWebProxy;
            WebProxy proxy = new WebProxy(host, port);
            proxy.Credentials = new NetworkCredential(user, pw);
            WebRequest.DefaultWebProxy = proxy;
        }

        /// <summary>SetProxyMyEngine 전의 기본 프록시로 되돌린다.</summary>
        public static void UnSetProxyMyEngine()
        {
            if (savedProxy != null)
            {
                WebRequest.DefaultWebProxy = savedProxy;
                savedProxy = null;
            }
        }

        /// <summary>설치된 Internet Explorer 가 10 버전인지 (레지스트리 svcVersion/Version). IE 가 없으면 false.</summary>
        public static bool isIE10
        {
            get
            {
                try
                {
                    using (var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Internet Explorer"))
                    {
                        if (key == null) return false;
                        string ver = Convert.ToString(key.GetValue("svcVersion") ?? key.GetValue("Version"));
                        return ver.StartsWith("10.");
                    }
                }
                catch
                {
                    return false;
                }
            }
        }

        #endregion
    }
}
