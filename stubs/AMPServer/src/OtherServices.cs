// Stand-in for the smaller AMP services EMP calls: update (urn:UpdateService), enterprise order-CSV conversion
// (urn:EntService), Logen courier (urn:DelivService), image-hosting accounts (urn:EXTService), head office DB backup
// (urn:DBBackupService); answers worked out from amp-data.json, the uploaded files and the database.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AMPServer
{
    static class Sessions
    {
        public static Session Need(AmpData data, string key)
        {
            Session s = data.GetSession(key);
            if (s == null) throw new SoapFaultException("인증키가 올바르지 않습니다. 다시 로그인하여 주십시오.");
            return s;
        }
    }

    /// <summary>업데이트 서비스: 프로그램별 최신 버전과 설치 파일, 쇼핑몰 엔진 DLL, CTI 모듈 주소 (amp-data.json programs / engines).</summary>
    public class AMPUpdateService
    {
        readonly AmpData data;

        public AMPUpdateService(AmpData data)
        {
            this.data = data;
        }

        JObject Program(string program)
        {
            return data.Obj("programs")[program ?? ""] as JObject;
        }

        public string CheckNewVersion(string program)
        {
            lock (data.Lock)
            {
                JObject p = Program(program);
                return p == null ? "" : (string)p["version"];
            }
        }

        public string GetNewVersionUpdateList2(string program)
        {
            lock (data.Lock)
            {
                JObject p = Program(program);
                return p == null ? "" : (string)p["url"];
            }
        }

        /// <summary>쇼핑몰 엔진 DLL 주소 (program 의 engines 에서 몰/DLL 코드로; 없으면 "").</summary>
        public string GetNewDLL(string program, string site_code)
        {
            lock (data.Lock)
            {
                JObject p = Program(program);
                return p == null ? "" : (string)(p["engines"] as JObject)?[site_code ?? ""] ?? "";
            }
        }

        public string GetCtiDLL()
        {
            lock (data.Lock)
            {
                JObject p = Program("AMP_CTI");
                return p == null ? "" : (string)p["dll_url"] ?? "";
            }
        }

        public string ErrorReportEMP(string member_id, string program_code, string code, string ss, string title, string content)
        {
            var row = data.Append("error_reports", new JObject { { "member_id", member_id }, { "program_code", program_code }, { "code", code }, { "ss", ss }, { "title", title }, { "content", content } });
            return ((int)row["number"]).ToString();
        }

        /// <summary>프로그램별 기타 값 저장 (예: 마지막으로 쓴 택배사); 저장된 값을 돌려준다.</summary>
        public string SetAnythingDo(string key, string program_code, string data)
        {
            Sessions.Need(this.data, key);
            lock (this.data.Lock)
            {
                this.data.Obj("anything")[program_code ?? ""] = data ?? "";
                this.data.Save();
                return data ?? "";
            }
        }
    }

    /// <summary>기업 서비스: 올려둔 주문 CSV(탭 구분)를 쇼핑몰 표의 data_normal 열 번호대로 주문 XML 로.</summary>
    public class AMPEntService
    {
        readonly AmpData data;
        readonly FileStore files;

        public AMPEntService(AmpData data, FileStore files)
        {
            this.data = data;
            this.files = files;
        }

        public string GetOrderXMLFromCSV(string key, string program_code, string mode, string site_code, string site_id, string file_url, string etc1, string etc2, string dll_code)
        {
            Session s = Sessions.Need(data, key);
            var xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?><xml>");
            var errors = new List<string>();
            var orders = new List<string>();

            string map;
            lock (data.Lock)
            {
                JObject mall = data.Arr("malls").OfType<JObject>().FirstOrDefault(o => (string)o["code"] == site_code)
                    ?? data.Arr("malls").OfType<JObject>().FirstOrDefault(o => (string)o["code"] == dll_code);
                map = mall == null ? null : (string)mall["data_normal"];
            }
            if (string.IsNullOrEmpty(map))
            {
                errors.Add(string.Format("{0} 쇼핑몰의 주문 엑셀 양식 정보가 없습니다.", site_code));
            }
            else
            {
                string text = files.Read(file_url);
                if (text == null)
                {
                    errors.Add("주문 파일을 찾을 수 없습니다.");
                }
                else
                {
                    var fields = map.Replace("\r", "").Split('\n').Select(l => l.Split(new[] { '=' }, 2)).Where(p => p.Length == 2).ToDictionary(p => p[0].Trim(), p => p[1]);
                    string startRow, startWord;
                    int start = fields.TryGetValue("start_row", out startRow) ? int.Parse(startRow) : 1;
                    fields.TryGetValue("start_word", out startWord);
                    var lines = text.Replace("\r", "").Split('\n').ToList();
                    if (!string.IsNullOrEmpty(startWord))
                    {
                        int head = lines.FindIndex(l => l.Split('\t').FirstOrDefault()?.Trim() == startWord);
                        if (head >= 0) start = head + 1;
                    }
                    foreach (string line in lines.Skip(start).Where(l => l.Trim() != ""))
                    {
                        string[] cells = line.Split('\t');
                        var order = new StringBuilder("<Order>");
                        foreach (var f in fields.Where(f => f.Key != "start_row" && f.Key != "start_word"))
                        {
                            int col;
                            if (!int.TryParse(f.Value, out col)) continue;
                            order.AppendFormat("<{0}>{1}</{0}>", f.Key, SecurityElement.Escape(col < cells.Length ? cells[col].Trim() : ""));
                        }
                        orders.Add(order.Append("</Order>").ToString());
                    }
                }
            }

            xml.Append(errors.Count == 0 ? "<Error></Error>" : string.Concat(errors.Select(e => "<Error><msg>" + SecurityElement.Escape(e) + "</msg></Error>")));
            xml.AppendFormat("<ShopInfo><site_code>{0}</site_code><site_id>{1}</site_id><program_code>{2}</program_code></ShopInfo>",
                SecurityElement.Escape(site_code), SecurityElement.Escape(site_id), SecurityElement.Escape(s.ProgramCode));
            xml.Append("<Info></Info>");
            orders.ForEach(o => xml.Append(o));
            return xml.Append("</xml>").ToString();
        }
    }

    /// <summary>택배 서비스 (로젠): 고객사 계정 확인과 송장번호 발행 (계정별 번호 대역에서 차례로).</summary>
    public class DelivWebService
    {
        readonly AmpData data;

        public DelivWebService(AmpData data)
        {
            this.data = data;
        }

        JObject Account(Session s, string id, string pw)
        {
            return data.Arr("deliv_accounts").OfType<JObject>().FirstOrDefault(o => (string)o["courier"] == "로젠택배"
                && (string)o["program_code"] == s.ProgramCode && (string)o["id"] == id && (string)o["pw"] == pw);
        }

        public string DelivIdCheckLogen(string key, string id, string pw)
        {
            Session s = Sessions.Need(data, key);
            lock (data.Lock)
            {
                return Account(s, id, pw) != null ? "Y" : "N";
            }
        }

        /// <summary>
        /// 주문 줄마다 결과 {result, groupkey(temp_group_key), sender, sendno, msg}. 받는 사람 이름/주소가 없으면 실패.
        /// 같은 묶음(temp_group_key)은 같은 번호; test_mode 면 번호를 쓰지 않고 "TEST" 번호.
        /// </summary>
        public string PublishDelivLogen(string key, string order_datas, string option_data, bool test_mode)
        {
            Session s = Sessions.Need(data, key);
            JArray orders = JArray.Parse(order_datas);
            JToken opt = JToken.Parse(option_data);
            JObject form = (opt is JArray ? ((JArray)opt).FirstOrDefault() : opt) as JObject ?? new JObject();
            var result = new JArray();
            lock (data.Lock)
            {
                JObject account = Account(s, (string)form["id"], (string)form["pw"]);
                var issued = new Dictionary<string, string>();
                long seq = account == null ? 0 : (long?)account["next_no"] ?? 30000000000L;
                foreach (JObject o in orders.OfType<JObject>())
                {
                    string group = (string)o["temp_group_key"] ?? (string)o["number"] ?? "";
                    if (account == null)
                    {
                        result.Add(new JObject { { "result", false }, { "groupkey", group }, { "msg", "로젠택배 고객사 계정이 올바르지 않습니다." } });
                        continue;
                    }
                    if (string.IsNullOrEmpty((string)o["gname"]) || string.IsNullOrEmpty((string)o["gaddress"]))
                    {
                        result.Add(new JObject { { "result", false }, { "groupkey", group }, { "msg", string.Format("{0}: 받는 분 이름/주소가 없습니다.", (string)o["ocode"]) } });
                        continue;
                    }
                    string no;
                    if (!issued.TryGetValue(group, out no))
                    {
                        no = test_mode ? "TEST" + (issued.Count + 1).ToString("D8") : (seq++).ToString();
                        issued[group] = no;
                    }
                    result.Add(new JObject { { "result", true }, { "groupkey", group }, { "sender", "로젠택배" }, { "sendno", no }, { "msg", "" } });
                }
                if (account != null && !test_mode)
                {
                    account["next_no"] = seq;
                    data.Save();
                }
            }
            return result.ToString(Formatting.None);
        }
    }

    /// <summary>부가 서비스: 회원사 이미지호스팅(IHT) FTP 계정 목록과 추가/수정/삭제.</summary>
    public class EXTServiceService
    {
        readonly AmpData data;

        public EXTServiceService(AmpData data)
        {
            this.data = data;
        }

        public string GetIHTAcc(string key, string program_code)
        {
            Session s = Sessions.Need(data, key);
            lock (data.Lock)
            {
                return new JArray(data.Arr("iht_accounts").OfType<JObject>().Where(o => (string)o["program_code"] == program_code && program_code == s.ProgramCode)).ToString(Formatting.None);
            }
        }

        /// <summary>mode: add / edit / del; program_code 는 "코드|^|^|사용자|^|^|이름".</summary>
        public bool EditIHTAcc(string key, string mode, string program_code, string lcode, string id, string pw, string etc1, string myname, int pk, string etc2, string plan_code)
        {
            Session s = Sessions.Need(data, key);
            string[] parts = (program_code ?? "").Split(new[] { "|^|^|" }, StringSplitOptions.None);
            if (parts[0] != s.ProgramCode) return false;
            lock (data.Lock)
            {
                JArray list = data.Arr("iht_accounts");
                JObject row = list.OfType<JObject>().FirstOrDefault(o => (int)o["number"] == pk && (string)o["program_code"] == parts[0]);
                if (mode == "del")
                {
                    if (row == null) return false;
                    row.Remove();
                    data.Save();
                    return true;
                }
                if (mode == "edit" && row == null) return false;
                if (mode != "add" && mode != "edit") return false;
                if (row == null) row = new JObject { { "program_code", parts[0] } };
                row["name"] = parts.Length > 2 ? parts[2] : "";
                row["lcode"] = lcode; row["id"] = id; row["myname"] = myname; row["plan_code"] = plan_code;
                if (!string.IsNullOrEmpty(pw)) row["pw"] = pw;
                if (!string.IsNullOrEmpty(etc1)) row["host"] = etc1;
                if (!string.IsNullOrEmpty(etc2)) row["url"] = etc2;
                if (row["port"] == null) row["port"] = "21";
                if (mode == "add") data.Append("iht_accounts", row); else data.Save();
                return true;
            }
        }
    }

    /// <summary>본사 공용 DB 백업: _amp_common 표의 행 수와, 쪽마다 insert 문 (page -999 는 비우는 문).</summary>
    public class AMPDBBackupService
    {
        const string Split = "#{{{AMP_QUERY_SPLIT}}}#";
        readonly AmpData data;
        readonly AmpDb db;

        public AMPDBBackupService(AmpData data, AmpDb db)
        {
            this.data = data;
            this.db = db;
        }

        string Table(string table)
        {
            if (!Regex.IsMatch(table ?? "", @"^\w+$") || db.Query("select table_name from information_schema.tables where table_schema='_amp_common' and table_name=@p0", table).Count == 0)
                throw new SoapFaultException("백업할 수 없는 표입니다. (" + table + ")");
            return table;
        }

        public int GetFenralixDBSQLCount(string key, string table, string name)
        {
            Sessions.Need(data, key);
            return int.Parse((string)db.Query(string.Format("select count(*) as cnt from `_amp_common`.`{0}`", Table(table)))[0]["cnt"]);
        }

        public string GetFenralixDBSQLPage(string key, string table, string name, int page, int count)
        {
            Sessions.Need(data, key);
            string t = Table(table);
            if (page == -999) return string.Format("delete from `{0}`", t);
            return string.Join(Split, db.DumpInserts("`_amp_common`.`" + t + "`", page * count, count).Select(q => q.Replace("`_amp_common`.`" + t + "`", "`" + t + "`")));
        }
    }

    /// <summary>
    /// 파일서버 (/amp/files/...): 프로그램 정보의 homeurl/tmpurl 로 올린 파일(PUT)과 서버가 만든 엑셀/주문서를 내주고(GET) 지운다(DELETE).
    /// </summary>
    public class FileStore
    {
        readonly string dir;
        readonly int port;

        public FileStore(string dir, int port)
        {
            this.dir = dir;
            this.port = port;
            Directory.CreateDirectory(dir);
        }

        public string BaseUrl { get { return string.Format("http://127.0.0.1:{0}/amp/files", port); } }

        string PathOf(string relative)
        {
            string rel = Uri.UnescapeDataString(relative ?? "").Replace('\\', '/').Trim('/');
            if (rel == "" || rel.Split('/').Any(p => p == ".." || p == "")) return null;
            return System.IO.Path.Combine(dir, rel.Replace('/', System.IO.Path.DirectorySeparatorChar));
        }

        /// <summary>만든 파일을 두고 받을 주소를 돌려준다.</summary>
        public string Save(string ext, byte[] content)
        {
            string name = string.Format("made/{0:yyyyMMddHHmmss}_{1}.{2}", DateTime.Now, Guid.NewGuid().ToString("N").Substring(0, 8), ext);
            string p = PathOf(name);
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(p));
            File.WriteAllBytes(p, content);
            return BaseUrl + "/" + name;
        }

        /// <summary>이 파일서버 주소의 파일 글 (UTF-8); 다른 주소나 없는 파일은 null.</summary>
        public string Read(string url)
        {
            if (url == null || !url.StartsWith(BaseUrl + "/")) return null;
            string p = PathOf(url.Substring(BaseUrl.Length));
            return p != null && File.Exists(p) ? File.ReadAllText(p, Encoding.UTF8) : null;
        }

        /// <summary>multipart/form-data (WebClient.UploadFile) 면 첫 파트의 내용, 아니면 본문 그대로.</summary>
        static byte[] FirstPart(string contentType, byte[] body)
        {
            var m = Regex.Match(contentType ?? "", @"multipart/form-data;\s*boundary=""?([^"";]+)""?");
            if (!m.Success) return body;
            var latin = Encoding.GetEncoding(28591);
            string text = latin.GetString(body);
            string boundary = "--" + m.Groups[1].Value;
            int start = text.IndexOf(boundary, StringComparison.Ordinal);
            int head = start < 0 ? -1 : text.IndexOf("\r\n\r\n", start, StringComparison.Ordinal);
            int end = head < 0 ? -1 : text.IndexOf("\r\n" + boundary, head + 4, StringComparison.Ordinal);
            return end < 0 ? body : latin.GetBytes(text.Substring(head + 4, end - head - 4));
        }

        /// <summary>/amp/files/ 아래의 GET / PUT / DELETE.</summary>
        public void Handle(HttpListenerContext ctx, string relative)
        {
            string p = PathOf(relative);
            var res = ctx.Response;
            if (p == null) { res.StatusCode = 400; res.Close(); return; }
            switch (ctx.Request.HttpMethod)
            {
                case "PUT":
                case "POST":
                    Directory.CreateDirectory(System.IO.Path.GetDirectoryName(p));
                    byte[] body;
                    using (var ms = new MemoryStream()) { ctx.Request.InputStream.CopyTo(ms); body = ms.ToArray(); }
                    File.WriteAllBytes(p, FirstPart(ctx.Request.ContentType, body));
                    res.StatusCode = 201;
                    break;
                case "DELETE":
                    res.StatusCode = File.Exists(p) ? 200 : 404;
                    if (File.Exists(p)) File.Delete(p);
                    break;
                default:
                    if (!File.Exists(p)) { res.StatusCode = 404; break; }
                    byte[] b = File.ReadAllBytes(p);
                    res.ContentType = "application/octet-stream";
                    res.ContentLength64 = b.Length;
                    res.OutputStream.Write(b, 0, b.Length);
                    break;
            }
            res.Close();
        }
    }
}
