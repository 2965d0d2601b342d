// Stand-in for the AMP web site and the plain HTTP APIs EMP calls beside the SOAP services (all on 127.0.0.1:{port}):
// the inner web pages (/web/{menu}/{key}/{service type}[/{param}]), member pages (/_mem/{page}.html?q={key}) and help
// pages, the mail and fax APIs (/api/mail, /api/fax: Program.a.buMail / buFAX) against the member's prepaid balances, the
// gallery settings API (/gallery), the courier contract and ID checks (CJ /deliv-check, /idcheck, 롯데 /hlc), the CJ/한진
// and 롯데 invoice numbers (/api/apiSync/PublishDeliv, PublishDeliv_HLC: Program.a.buAPIDH), the Alnovio
// order cron, the engine and fail logs, the Beldaro code list and the print layouts (/print/ from the print folder beside
// the exe), and the product set editor pages (/ent/shop_group_set_{make|edit}_amp_api_tab.html, on the set table through
// AMPWebService). Answers come from amp-data.json and the file server.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AMPServer
{
    public class WebServices
    {
        readonly AmpData data;
        readonly FileStore files;
        readonly string printDir;

        /// <summary>세트 편집 페이지를 만드는 곳 (세트 표를 다루는 AMPWebService).</summary>
        public AMPWebService Sets { get; set; }

        public WebServices(AmpData data, FileStore files, string printDir)
        {
            this.data = data;
            this.files = files;
            this.printDir = printDir;
        }

        /// <summary>요청 하나를 처리한다 (모르는 주소는 404).</summary>
        public void Handle(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath;
            NameValueCollection q = Form(ctx.Request);
            string type = "text/plain", body;
            byte[] raw = null;
            lock (data.Lock)
            {
                if (path.StartsWith("/web/")) { type = "text/html"; body = WebPage(path.Substring(5).Split('/').Select(Uri.UnescapeDataString).ToArray()); }
                else if (path.StartsWith("/help/")) { type = "text/html"; body = Page((path.Contains("notice") ? "공지사항 " : "도움말 ") + q["no"], "요청: " + path + ctx.Request.Url.Query); }
                else if (path == "/api/mail") body = Mail(q);
                else if (path == "/api/fax") body = Fax(q);
                else if (path.StartsWith("/gallery/")) { body = Gallery(path.Substring(9), q); if (path.Contains("preview")) type = "text/html"; }
                else if (path == "/deliv-check/oci_system_check.php") body = Contract("CJ대한통운", q);
                else if (path == "/hlc/get/oci_system_check.php") body = Contract("롯데택배", q);
                else if (path == "/idcheck/oci_id_check.php") body = CjIdCheck(q);
                else if (path == "/idcheck/hanjin/idCheck.php") body = Account("한진택배", null, q["code"]) != null ? "Y" : "N";
                else if (path == "/api/apiSync/PublishDeliv/soap") body = PublishDeliv(null, q);
                else if (path == "/api/apiSync/PublishDeliv_HLC/soap") body = PublishDeliv("롯데택배", q);
                else if (path == "/cron/order_cron_alnovio.php") { data.Append("cron_log", new JObject { { "job", "order_cron_alnovio" } }); body = "OK"; }
                else if (path == "/api/apiSync/Insert_log/soap") { data.Append("insert_log", new JObject { { "member_id", q["program_codes"] }, { "file", q["file_path"] }, { "data", q["data"] } }); body = "1"; }
                else if (path == "/failapi/fail_log.php") { data.Append("fail_log", new JObject { { "site_code", q["site_code"] }, { "type", q["type"] }, { "account_code", q["account_code"] }, { "err_msg", q["err_msg"] } }); body = "1"; }
                else if (path == "/shared/beldaro/BeldaroCode.html") body = data.Obj("beldaro_codes").ToString(Formatting.None);
                else if (path.StartsWith("/print/") && Regex.IsMatch(path.Substring(7), @"^[\w.\-]+$") && File.Exists(Path.Combine(printDir, path.Substring(7)))) { type = "text/xml"; body = null; raw = File.ReadAllBytes(Path.Combine(printDir, path.Substring(7))); }
                else if (Regex.IsMatch(path, @"/shop_group_set_(make|edit)_amp_api_tab\.html$")) { type = "text/html"; body = Sets.SetFormPage(path.Contains("_edit_"), ctx.Request.HttpMethod == "POST", q); }
                else if (path.EndsWith(".html")) { type = "text/html"; body = WebPage(new[] { Path.GetFileNameWithoutExtension(path), q["q"] }); }
                else { ctx.Response.StatusCode = 404; body = "not found: " + path; }
            }
            raw = raw ?? Encoding.UTF8.GetBytes(body);
            ctx.Response.ContentType = type + "; charset=utf-8";
            ctx.Response.ContentLength64 = raw.Length;
            ctx.Response.OutputStream.Write(raw, 0, raw.Length);
            ctx.Response.Close();
        }

        /// <summary>쿼리와 (POST 면) 폼 본문의 값들 (본문의 charset 으로 풀어서).</summary>
        static NameValueCollection Form(HttpListenerRequest req)
        {
            var r = HttpUtility.ParseQueryString(req.Url.Query);
            if (req.HasEntityBody)
            {
                var m = Regex.Match(req.ContentType ?? "", @"charset=([\w\-]+)");
                Encoding enc = m.Success ? Encoding.GetEncoding(m.Groups[1].Value) : Encoding.UTF8;
                using (var reader = new StreamReader(req.InputStream, Encoding.ASCII)) r.Add(HttpUtility.ParseQueryString(reader.ReadToEnd(), enc));
            }
            return r;
        }

        static string Page(string title, params string[] lines)
        {
            return string.Format("<html><head><meta charset=\"utf-8\"></head><body><div><h1>{0}</h1></div>{1}</body></html>",
                SecurityElement.Escape(title), string.Concat(lines.Select(l => "<p>" + SecurityElement.Escape(l) + "</p>")));
        }

        JObject Member(string programCode)
        {
            JProperty m = data.MemberByProgram(programCode ?? "");
            return m == null ? null : (JObject)m.Value;
        }

        /// <summary>홈 탭과 메뉴의 웹페이지: 메뉴 이름, 로그인한 회원사의 요금제와 사용기간, 덧붙인 값.</summary>
        string WebPage(string[] parts)
        {
            string name = data.Obj("web_pages").Properties().Where(p => p.Name.Equals(parts[0], StringComparison.OrdinalIgnoreCase)).Select(p => (string)p.Value).FirstOrDefault() ?? "메뉴 " + parts[0];
            Session s = parts.Length > 1 ? data.GetSession(parts[1]) : null;
            if (s == null) return Page(name, parts.Length > 1 && parts[1] != null ? "로그인 정보가 없습니다. 프로그램에서 다시 열어 주십시오." : "");
            string edate = (string)s.Member["edate"] ?? "";
            bool ended = string.CompareOrdinal(edate, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) < 0;
            return Page(name, string.Format("{0} ({1}) · {2} 님", (string)s.Member["member_name"], s.MemberId, (string)s.User["name"]),
                string.Format("요금제: {0} · 사용기간: {1} 까지{2}", (string)s.Member["program_label"], edate, ended ? " (만료: 서비스 기간 연장 후 사용할 수 있습니다)" : ""),
                parts.Length > 3 && parts[3] != "" ? "요청 값: " + parts[3].TrimStart('&') : "");
        }

        /// <summary>메일 보내기 (mode=sendmail): 회원사(scode)의 이메일 잔여 건수(sms.email_call)에서 fee 만큼; 모자라면 SHORT.</summary>
        string Mail(NameValueCollection q)
        {
            JObject m = Member(q["scode"]);
            if (q["mode"] != "sendmail" || m == null || string.IsNullOrEmpty(q["receive_email"])) return "FAILED";
            JObject sms = (JObject)(m["sms"] ?? (m["sms"] = new JObject()));
            int fee = Math.Max(1, int.TryParse(q["fee"], out fee) ? fee : 1), balance = (int?)sms["email_call"] ?? 0;
            if (balance < fee) return "SHORT";
            sms["email_call"] = (balance - fee).ToString();
            data.Append("mail_log", new JObject { { "member_id", q["fenralixid"] }, { "to", q["receive_email"] }, { "from", q["send_email"] }, { "name", q["send_name"] }, { "title", q["title"] }, { "content", q["content"] } });
            return "SUCCESS";
        }

        /// <summary>
        /// 팩스: getfaxauth 는 인증키, checkfax 는 이 서버의 파일서버에 올린 문서(content_url)를 받아 두고 전송 번호(idx)를
        /// (사용자 fenralixid 의 회원사 팩스 잔여 건수가 없으면 SHORT), sendfax 는 받는 번호마다 한 건씩 잔여 건수(sms.fax_balance)에서 뺀다.
        /// </summary>
        string Fax(NameValueCollection q)
        {
            JObject auth = data.Obj("fax_auth");
            if (q["mode"] == "getfaxauth")
            {
                string key = Guid.NewGuid().ToString("N");
                auth[key] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                data.Save();
                return key;
            }
            if (q["a"] == null || auth[q["a"]] == null) return "FAILED";
            if (q["mode"] == "checkfax")
            {
                JObject user = data.Arr("users").OfType<JObject>().FirstOrDefault(o => (string)o["id"] == q["fenralixid"]);
                JObject m = user == null ? null : data.Obj("members")[(string)user["member_id"]] as JObject;
                if (m == null || files.Read(q["content_url"]) == null) return "FAILED";
                if (((int?)m["sms"]?["fax_balance"] ?? 0) < 1) return "SHORT";
                return ((int)data.Append("fax_log", new JObject { { "auth", q["a"] }, { "member_id", (string)user["member_id"] }, { "content_type", q["content_type"] }, { "content_url", q["content_url"] }, { "state", "ready" } })["number"]).ToString();
            }
            if (q["mode"] == "sendfax")
            {
                JObject job = data.Arr("fax_log").OfType<JObject>().FirstOrDefault(o => ((int)o["number"]).ToString() == q["idx"] && (string)o["auth"] == q["a"] && (string)o["state"] == "ready");
                JObject m = Member(q["scode"]);
                string[] to = (q["to"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                if (job == null || m == null || to.Length == 0 || data.Obj("members")[(string)job["member_id"]] != m) return "FAILED";
                JObject sms = (JObject)(m["sms"] ?? (m["sms"] = new JObject()));
                int balance = (int?)sms["fax_balance"] ?? 0;
                if (balance < to.Length) return "SHORT";
                sms["fax_balance"] = balance - to.Length;
                job["to"] = string.Join(",", to); job["from"] = q["from"]; job["state"] = "sent";
                data.Save();
                return "SUCCESS";
            }
            return "FAILED";
        }

        /// <summary>
        /// 갤러리 설정 (gallery.{프로그램코드}.{몰코드}.{아이디}): get 은 그 계정의 설정, getAll 은 {몰코드: {아이디: 설정}},
        /// save 는 받은 값들을 (번호를 매겨) 저장, preview 는 저장된 설정으로 만든 갤러리 HTML.
        /// </summary>
        string Gallery(string page, NameValueCollection q)
        {
            JObject mine = data.Obj("gallery")[q["Code"] ?? ""] as JObject ?? new JObject();
            JObject set = (mine[q["SiteCode"] ?? ""] as JObject)?[q["SiteID"] ?? ""] as JObject ?? new JObject();
            switch (page)
            {
                case "getUserData_gallery.php": return set.ToString(Formatting.None);
                case "getUserDataAll_gallery.php": return mine.ToString(Formatting.None);
                case "saveUserData_gallery.php":
                    if (string.IsNullOrEmpty(q["Code"]) || string.IsNullOrEmpty(q["SiteCode"]) || string.IsNullOrEmpty(q["SiteID"])) return "0";
                    foreach (string k in q.AllKeys.Where(k => k != null && k != "Code" && k != "SiteCode" && k != "SiteID")) set[k] = q[k];
                    if (string.IsNullOrEmpty((string)set["number"])) set["number"] = (data.Obj("gallery").Descendants().OfType<JProperty>().Where(p => p.Name == "number").Select(p => (int?)p.Value ?? 0).DefaultIfEmpty(0).Max() + 1).ToString();
                    if (!(data.Obj("gallery")[q["Code"]] is JObject)) data.Obj("gallery")[q["Code"]] = mine;
                    if (!(mine[q["SiteCode"]] is JObject)) mine[q["SiteCode"]] = new JObject();
                    mine[q["SiteCode"]][q["SiteID"]] = set;
                    data.Save();
                    return "1";
                case "preview_gallery.php":
                    if (set["number"] == null) return Page("갤러리 미리보기", "저장된 갤러리 설정이 없습니다.");
                    Func<string, string> v = k => SecurityElement.Escape((string)set[k] ?? "");
                    Func<string, bool> on = k => (string)set[k] == "on";
                    var html = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body>");
                    if (on("top_html_c")) html.AppendFormat("<div class=\"top\" style=\"background:{0}\"></div>", v("tophtml"));
                    html.AppendFormat("<div class=\"gallery skin{0}\"{1}>", v("skin_no"), v("galley_height") == "" || v("galley_height") == "0" ? "" : " style=\"height:" + v("galley_height") + "px\"");
                    html.AppendFormat("<h3>{0}{1} 상품 {2}개 ({3}){4}</h3>", on("front_str_c") ? v("front_str") + " " : "", SecurityElement.Escape(q["SiteID"]), v("print_prod_max"), v("print_order"), on("rear_str_c") ? " " + v("rear_str") : "");
                    if (on("prodtopview_c")) html.AppendFormat("<p>우선 출력 상품: {0}</p>", v("prodtopview"));
                    if (on("freedelivicon_c")) html.AppendFormat("<img src=\"_icons/freedeliv/icon_{0}.gif\">", v("freedelivicon_no").PadLeft(2, '0'));
                    html.Append("</div>");
                    if (on("bottom_html_c")) html.AppendFormat("<div class=\"bottom\" style=\"background:{0}\"></div>", v("bottomhtml"));
                    if ((string)set["use_mode"] == "N") html.Append("<p>이 갤러리는 사용 안 함으로 설정되어 있습니다.</p>");
                    return html.Append("</body></html>").ToString();
            }
            return "";
        }

        /// <summary>택배사 계정 (deliv_accounts: courier, program_code, id ...); programCode 가 null 이면 아무 회원사.</summary>
        JObject Account(string courier, string programCode, string id)
        {
            return data.Arr("deliv_accounts").OfType<JObject>().FirstOrDefault(o => (string)o["courier"] == courier && !string.IsNullOrEmpty(id)
                && (string)o["id"] == id && (programCode == null || (string)o["program_code"] == programCode));
        }

        /// <summary>계약 확인: 그 고객 코드(sender_cpcode)의 계약이 요금 종류(sender_price_type; 계정의 price_types)를 가졌으면 Y.</summary>
        string Contract(string courier, NameValueCollection q)
        {
            JObject a = Account(courier, null, q["sender_cpcode"]);
            return a != null && (a["price_types"] as JArray ?? new JArray()).Any(o => (string)o == q["sender_price_type"]) ? "Y" : "N";
        }

        /// <summary>CJ 아이디 확인: 회원사(cid)의 CJ 계정이면 Y, 계정의 사업자번호가 회원사 것과 다르면 CHECK, 없으면 N.</summary>
        string CjIdCheck(NameValueCollection q)
        {
            JObject m = data.Obj("members")[q["cid"] ?? ""] as JObject;
            JObject a = m == null ? null : Account("CJ대한통운", (string)m["program_code"], q["code"]);
            if (a == null) return "N";
            return a["biz_no"] != null && (string)a["biz_no"] != (string)m["biz_no"] ? "CHECK" : "Y";
        }

        /// <summary>
        /// 송장번호 발행: 주문 줄(order_datas)마다 결과 {result, groupkey(temp_group_key), org_number, sender, sendno, msg} 와
        /// 받는 분 주소로 정한 분류 코드/지점 이름. 택배사는 양식(option_data)의 delivey_type (롯데는 courier), 계정은 양식의 id/pw
        /// (한진은 hanjin_id/hanjin_pw) 로 그 회원사의 계약(deliv_accounts)을 찾고, 없으면 모든 줄이 실패. 번호는 계약의 next_no 에서
        /// 묶음마다 하나씩 (test_mode 면 다음 번호들을 보여 주기만 하고 넘기지 않는다), rePrintDeliv 면 줄에 있던 번호 그대로.
        /// </summary>
        string PublishDeliv(string courier, NameValueCollection q)
        {
            Session s = data.GetSession(q["key"]);
            JArray orders = JArray.Parse(q["order_datas"] ?? "[]");
            JObject form = JArray.Parse(q["option_data"] ?? "[]").FirstOrDefault() as JObject ?? new JObject();
            courier = courier ?? (string)form["delivey_type"] ?? "";
            bool hanjin = courier == "한진택배", test = q["test_mode"] == "true", reprint = q["rePrintDeliv"] == "true";
            string id = (string)form[hanjin ? "hanjin_id" : "id"], pw = (string)form[hanjin ? "hanjin_pw" : "pw"];
            JObject a = s == null ? null : data.Arr("deliv_accounts").OfType<JObject>().FirstOrDefault(o => (string)o["courier"] == courier
                && (string)o["program_code"] == s.ProgramCode && !string.IsNullOrEmpty(id) && (string)o["id"] == id && (string)o["pw"] == pw);
            long seq = a == null ? 0 : (long?)a["next_no"] ?? 100000000000L;
            var issued = new System.Collections.Generic.Dictionary<string, string>();
            var result = new JArray();
            foreach (JObject o in orders.OfType<JObject>())
            {
                string group = (string)o["temp_group_key"] ?? (string)o["number"] ?? "", no, msg = null;
                var r = new JObject { { "result", false }, { "groupkey", group }, { "org_number", (string)o["org_number"] ?? (string)o["number"] } };
                if (s == null) msg = "로그인 정보가 없습니다. 다시 로그인하여 주십시오.";
                else if (a == null) msg = string.Format("{0} 계약이 없습니다 (고객 아이디 {1}). 택배사 계약 후 사용할 수 있습니다.", courier, id);
                else if (string.IsNullOrEmpty((string)o["gname"]) || string.IsNullOrEmpty((string)o["gaddress"])) msg = string.Format("{0}: 받는 분 이름/주소가 없습니다.", (string)o["ocode"]);
                else if (reprint && string.IsNullOrEmpty((string)o["sendno"])) msg = "[REPRINT_ERROR]" + (string)o["ocode"];
                if (msg != null)
                {
                    r["msg"] = msg;
                    result.Add(r);
                    continue;
                }
                if (reprint) no = (string)o["sendno"];
                else if (!issued.TryGetValue(group, out no)) no = (seq++).ToString("D12");
                issued[group] = no;
                r["result"] = true; r["sender"] = courier; r["sendno"] = no; r["msg"] = "";
                r["site_name"] = (string)o["site_name"] ?? "";
                foreach (var f in Sorting(courier, (string)o["gzip"], (string)o["gaddress"], (string)form["sender_zip"], (string)form["sender_address"])) r[f.Key] = f.Value;
                string method = (string)o["sum_deliv_method"] ?? (string)o["deliv_method"] ?? "";
                if ((bool)r["jeju"] && ((string)form["jeju_type"] == "착불" || (string)form["jeju_type"] == "선불")) method = (string)form["jeju_type"];
                r["new_deliv_method"] = method;
                result.Add(r);
            }
            if (a != null && !test && !reprint && issued.Count > 0)
            {
                a["next_no"] = seq;
                data.Save();
            }
            return result.ToString(Formatting.None);
        }

        /// <summary>
        /// 받는 분(과 보내는 분) 주소의 분류 코드와 지점 이름: 우편번호 앞 3자리가 터미널(CJ dcode, 한진 TML_COD), 뒤 2자리가 구역,
        /// 주소의 시/도·시/군/구·동/길이 터미널·집배점·구역 이름. 제주는 jeju, 제주와 섬 군(울릉·옹진·신안)은 도서지역(dosuYN).
        /// </summary>
        static JObject Sorting(string courier, string zip, string address, string senderZip, string senderAddress)
        {
            Func<string, string> z = v => new string((v ?? "").Where(char.IsDigit).ToArray()).PadRight(5, '0').Substring(0, 5);
            Func<string, string[]> w = v => (v ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Concat(new[] { "", "", "" }).ToArray();
            string g = z(zip), sz = z(senderZip);
            string[] ga = w(address), sa = w(senderAddress);
            bool jeju = ga[0].StartsWith("제주");
            var r = new JObject { { "jeju", jeju }, { "dosuYN", jeju || new[] { "울릉군", "옹진군", "신안군" }.Contains(ga[1]) ? "Y" : "N" } };
            if (courier == "한진택배")
            {
                r["HUB_COD"] = g.Substring(0, 1); r["DOM_MID"] = g.Substring(0, 3); r["DOM_PDZ"] = g.Substring(3);
                r["TML_COD"] = g.Substring(0, 3); r["TML_NAM"] = ga[0] + " " + ga[1]; r["CEN_COD"] = g; r["CEN_NAM"] = ga[1];
                r["ZIP_EUP"] = ga[2]; r["ES_NAM"] = ga[2]; r["PDZ_NAM"] = ga[1] + " " + ga[2];
                r["SEND_TML_COD"] = sz.Substring(0, 3); r["SEND_TML_NAM"] = sa[0] + " " + sa[1];
            }
            else
            {
                r["dcode"] = g.Substring(0, 3); r["dcode1"] = g.Substring(3); r["dcode2"] = g.Substring(0, 3) + "-" + g.Substring(3); r["dcode3"] = ga[2];
                r["dname"] = ga[0] + " " + ga[1]; r["dname1"] = ga[2]; r["dagency"] = ga[1] + " 대리점"; r["dperson_code"] = g;
                r["dperson_name"] = ga[2] + " 담당"; r["sum_addr"] = ga[1] + " " + ga[2];
                r["send_dcode"] = sz.Substring(0, 3); r["send_dcode1"] = sz.Substring(3); r["send_dcode2"] = sa[0] + " " + sa[1];
            }
            return r;
        }
    }
}
