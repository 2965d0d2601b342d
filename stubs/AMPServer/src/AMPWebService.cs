// Stand-in for the AMP common web service (urn:ApiCommonService, EMP.kr.co.fenralix.amp.AMPWebService): sign-in,
// member/program info, malls and the user's mall IDs, notices, SMS/알림톡/FAX, zip codes, DB server PINs,
// product sets (run on the head office MariaDB), logs. Every answer is worked out from the request and amp-data.json / the database.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AMPServer
{
    public class AMPWebService
    {
        readonly AmpData data;
        readonly AmpDb db;
        readonly FileStore files;

        public AMPWebService(AmpData data, AmpDb db, FileStore files)
        {
            this.data = data;
            this.db = db;
            this.files = files;
        }

        static readonly TimeZoneInfo Kst = FindKst();

        static TimeZoneInfo FindKst()
        {
            foreach (string id in new[] { "Asia/Seoul", "Korea Standard Time" })
            {
                try { return TimeZoneInfo.FindSystemTimeZoneById(id); } catch { }
            }
            return TimeZoneInfo.CreateCustomTimeZone("KST", TimeSpan.FromHours(9), "KST", "KST");
        }

        static string Json(object o)
        {
            return JsonConvert.SerializeObject(o);
        }

        /// <summary>값들을 모두 글로 바꾼 사본 (PHP 의 json_encode 처럼).</summary>
        static JObject Strings(JObject o, params string[] skip)
        {
            var r = new JObject();
            foreach (var p in o.Properties())
            {
                if (skip.Contains(p.Name)) continue;
                r[p.Name] = p.Value.Type == JTokenType.Object || p.Value.Type == JTokenType.Array ? p.Value.ToString(Formatting.None)
                    : p.Value.Type == JTokenType.Null ? "" : (string)p.Value;
            }
            return r;
        }

        Session Need(string key)
        {
            Session s = data.GetSession(key);
            if (s == null) throw new SoapFaultException("인증키가 올바르지 않습니다. 다시 로그인하여 주십시오.");
            return s;
        }

        #region 로그인, 회원/프로그램 정보

        [SoapReturn("key")]
        public string GetAuthKey2014(string member_id, string user_id, string password, string misc1, string JustprogCode)
        {
            return data.SignIn(member_id, user_id, password);
        }

        /// <summary>사용자 정보: 회원사(프로그램) 값 위에 사용자 값 (비밀번호 제외), users 는 회원사 직원 {아이디: 이름}.</summary>
        public string GetUserInfo(string key)
        {
            Session s = Need(key);
            lock (data.Lock)
            {
                JObject r = Strings(s.Member, "program", "sms", "talk", "sign_sms", "customers", "iht_accounts", "lapi");
                r["member_id"] = s.MemberId;
                foreach (var p in Strings(s.User, "password", "member_id").Properties()) r[p.Name] = p.Value;
                var users = new JObject();
                foreach (JObject u in data.Arr("users").OfType<JObject>().Where(o => (string)o["member_id"] == s.MemberId)) users[(string)u["id"]] = (string)u["name"];
                r["users"] = users.ToString(Formatting.None);
                return r.ToString(Formatting.None);
            }
        }

        /// <summary>프로그램 정보 (파일서버 주소, 로그 DB, 요금제 ...); emp_pay_type 은 PHP serialize 글로.</summary>
        public string GetProgramInfo(string key, string program_code)
        {
            Session s = Need(key);
            lock (data.Lock)
            {
                JProperty m = data.MemberByProgram(program_code);
                if (m == null) return "{}";
                JObject program = (JObject)(m.Value["program"] ?? new JObject());
                JObject r = Strings(program, "pay_type");
                r["cname"] = (string)m.Value["member_name"];
                if (program["pay_type"] is JObject) r["emp_pay_type"] = PhpSerialize(program["pay_type"]);
                return r.ToString(Formatting.None);
            }
        }

        static string PhpSerialize(JToken t)
        {
            if (t is JObject)
            {
                var props = ((JObject)t).Properties().ToList();
                return string.Format("a:{0}:{{{1}}}", props.Count, string.Concat(props.Select(p => PhpSerialize(new JValue(p.Name)) + PhpSerialize(p.Value))));
            }
            string v = t.Type == JTokenType.Null ? "" : (string)t;
            return string.Format("s:{0}:\"{1}\";", Encoding.UTF8.GetByteCount(v), v);
        }

        public bool SetProgramLogInfo(string key, string program_code)
        {
            Session s = Need(key);
            data.Append("program_log", new JObject { { "program_code", program_code }, { "member_id", s.MemberId }, { "user_id", s.UserId } });
            return true;
        }

        /// <summary>회원사의 거래처 {코드: 이름} (SetCustomerInfo 로 쌓인 것).</summary>
        public string GetCustomerInfo2014(string key, string cid, string program_code)
        {
            Need(key);
            lock (data.Lock)
            {
                JObject member = data.Obj("members")[cid] as JObject;
                return member == null ? "{}" : Strings(member["customers"] as JObject ?? new JObject()).ToString(Formatting.None);
            }
        }

        /// <summary>거래처 {코드: 이름} 을 회원사 목록에 더한다 (같은 코드는 바꿈).</summary>
        public bool SetCustomerInfo(string key, string cid, string customerList)
        {
            Need(key);
            lock (data.Lock)
            {
                JObject member = data.Obj("members")[cid] as JObject;
                if (member == null) return false;
                JObject list = member["customers"] as JObject ?? new JObject();
                foreach (var p in JObject.Parse(customerList).Properties()) list[p.Name] = p.Value;
                member["customers"] = list;
                data.Save();
                return true;
            }
        }

        public string GetKoreaStandardTime(string key)
        {
            return TimeZoneInfo.ConvertTime(DateTime.Now, Kst).ToString("yyyy-MM-dd HH:mm:ss");
        }

        #endregion

        #region 쇼핑몰

        IEnumerable<JObject> Malls()
        {
            return data.Arr("malls").OfType<JObject>();
        }

        /// <summary>지원 쇼핑몰 {코드: 이름} (판매가 끝난 "종료" 몰과 type 이 쓸 수 없는 몰 제외).</summary>
        public string GetSupportedMalls2014(string type, string program_code)
        {
            lock (data.Lock)
            {
                var r = new JObject();
                foreach (JObject m in Malls().Where(o => (string)o["amp_free_type"] != "종료" || (string)o["code"] == "A777"))
                {
                    r[(string)m["code"]] = (string)m["name"];
                }
                return r.ToString(Formatting.None);
            }
        }

        /// <summary>쇼핑몰 표 (모든 열 글로).</summary>
        public string GetMallInfomations2014(string type, string program_code)
        {
            lock (data.Lock)
            {
                return new JArray(Malls().Select(o => Strings(o))).ToString(Formatting.None);
            }
        }

        /// <summary>회원사의 쇼핑몰 아이디들: 아이디 줄(number, lcode, id, pw, myname, etc1~6 ...) 에 그 몰의 표 줄을 더한 것.</summary>
        public string GetSiteIDList2014(string key, string program_code)
        {
            Need(key);
            lock (data.Lock)
            {
                var rows = new JArray();
                foreach (JObject sid in data.Arr("siteids").OfType<JObject>().Where(o => (string)o["acode"] == program_code))
                {
                    JObject mall = Malls().FirstOrDefault(o => (string)o["code"] == (string)sid["lcode"]);
                    if (mall == null) continue;
                    JObject row = Strings(mall);
                    foreach (var p in Strings(sid).Properties()) row[p.Name] = p.Value;
                    rows.Add(row);
                }
                return rows.ToString(Formatting.None);
            }
        }

        /// <summary>쇼핑몰 아이디 추가(add)/수정(edit)/삭제(del). program_code 는 "코드|^|^|사용자|^|^|몰이름".</summary>
        public bool EditSiteIDSecure2017v2(string key, string mode, string program_code, string site_code, string id, string pw, string etc1, string nickname, int pk, string etc2, string etc3, string etc4, string etc5, string etc6, string service_mode)
        {
            Session s = Need(key);
            string acode = program_code.Split(new[] { "|^|^|" }, StringSplitOptions.None)[0];
            if (acode != s.ProgramCode) return false;
            lock (data.Lock)
            {
                JArray list = data.Arr("siteids");
                JObject row = list.OfType<JObject>().FirstOrDefault(o => (int)o["number"] == pk && (string)o["acode"] == acode);
                switch (mode)
                {
                    case "add":
                        if (!Malls().Any(o => (string)o["code"] == site_code)) return false;
                        if (list.OfType<JObject>().Any(o => (string)o["acode"] == acode && (string)o["lcode"] == site_code && (string)o["id"] == id)) return false;
                        int max = (int?)s.Member["site_count_max"] ?? int.MaxValue;
                        if (list.OfType<JObject>().Count(o => (string)o["acode"] == acode) >= max) return false;
                        row = new JObject { { "acode", acode }, { "lcode", site_code } };
                        break;
                    case "edit":
                        if (row == null) return false;
                        break;
                    case "del":
                        if (row == null) return false;
                        row.Remove();
                        data.Save();
                        return true;
                    default:
                        return false;
                }
                row["id"] = id;
                if (!string.IsNullOrEmpty(pw) || mode == "add") row["pw"] = pw ?? "";
                row["myname"] = nickname ?? "";
                row["etc1"] = etc1 ?? ""; row["etc2"] = etc2 ?? ""; row["etc3"] = etc3 ?? "";
                if (etc4 != null) row["etc4"] = etc4;
                if (etc5 != null) row["etc5"] = etc5;
                if (etc6 != null) row["etc6"] = etc6;
                if (service_mode != null) row["service_mode"] = service_mode;
                if (mode == "add")
                {
                    row["free_id_edate"] = "";
                    data.Append("siteids", row);
                }
                else
                {
                    data.Save();
                }
                return true;
            }
        }

        public bool EditSiteIDSecure2017(string key, string mode, string program_code, string site_code, string id, string pw, string etc1, string nickname, int pk, string etc2, string etc3, string etc4)
        {
            return EditSiteIDSecure2017v2(key, mode, program_code, site_code, id, pw, etc1, nickname, pk, etc2, etc3, etc4, null, null, null);
        }

        /// <summary>사용자에게 숨긴 쇼핑몰 아이디들 [{site_code, site_id}].</summary>
        public string GetUserHiddenMalls(string program_code, string id)
        {
            lock (data.Lock)
            {
                return new JArray(data.Arr("hidden_malls").OfType<JObject>()
                    .Where(o => (string)o["program_code"] == program_code && (string)o["user_id"] == id)
                    .Select(o => new JObject { { "site_code", (string)o["site_code"] }, { "site_id", (string)o["site_id"] } })).ToString(Formatting.None);
            }
        }

        /// <summary>쇼핑몰의 상품 페이지 주소: 몰 표의 url_prod 에 상품코드/아이디를 채운 것.</summary>
        public string GetSiteURL(string key, string site_code, string prod_code, string site_id, string etc2)
        {
            Need(key);
            lock (data.Lock)
            {
                JObject mall = Malls().FirstOrDefault(o => (string)o["code"] == site_code);
                string url = mall == null ? "" : (string)mall["url_prod"] ?? "";
                if (url == "") return "";
                string code = (prod_code ?? "").Split('|')[0];
                return url.Replace("{prod_code}", Uri.EscapeDataString(code)).Replace("{site_id}", Uri.EscapeDataString(site_id ?? ""));
            }
        }

        /// <summary>686 몰(알달릭스) 아이디의 저장된 (암호화된) 비밀번호.</summary>
        public string GetPlanAldalixInfo(string key, string site_id)
        {
            Session s = Need(key);
            lock (data.Lock)
            {
                JObject row = data.Arr("siteids").OfType<JObject>().FirstOrDefault(o => (string)o["acode"] == s.ProgramCode && ((string)o["lcode"]).EndsWith("686") && (string)o["id"] == site_id);
                return row == null ? "" : (string)row["pw"];
            }
        }

        /// <summary>블로그페이 계약 회원 아이디인지.</summary>
        public bool BlogpayID(string resellerid, string userid)
        {
            lock (data.Lock)
            {
                return data.Arr("blogpay_ids").Any(o => (string)o["reseller"] == resellerid && (string)o["id"] == userid);
            }
        }

        #endregion

        #region 배송사, 환율, 마스킹, 공지

        /// <summary>배송사 {코드: 이름}.</summary>
        public string GetSenderData(string key)
        {
            Need(key);
            lock (data.Lock)
            {
                var r = new JObject();
                foreach (JObject c in data.Arr("couriers").OfType<JObject>()) r[(string)c["code"]] = (string)c["name"];
                return r.ToString(Formatting.None);
            }
        }

        /// <summary>배송 추적 주소: 배송사(코드나 이름)의 tracking_url 에 송장번호를 넣은 것.</summary>
        public string GetTrackingURL(string key, string sender, string sendno)
        {
            Need(key);
            lock (data.Lock)
            {
                string s = (sender ?? "").Replace(" ", "").ToUpper();
                JObject c = data.Arr("couriers").OfType<JObject>().FirstOrDefault(o => (string)o["code"] == sender || ((string)o["name"]).Replace(" ", "").ToUpper() == s);
                if (c == null || string.IsNullOrEmpty(sendno)) return "";
                return ((string)c["tracking_url"]).Replace("{sendno}", Uri.EscapeDataString(Regex.Replace(sendno, "[^0-9A-Za-z]", "")));
            }
        }

        public string getCurrency(string key)
        {
            Need(key);
            lock (data.Lock)
            {
                return Strings(data.Obj("currency")).ToString(Formatting.None);
            }
        }

        /// <summary>회원사의 발신번호 {번호: 표시}.</summary>
        public string getSignSms(string key, string member_id)
        {
            Need(key);
            lock (data.Lock)
            {
                JObject member = data.Obj("members")[member_id] as JObject;
                return member == null ? "{}" : Strings((JObject)(member["sign_sms"] ?? new JObject())).ToString(Formatting.None);
            }
        }

        /// <summary>쇼핑몰별 주문 개인정보 마스킹 규칙 {몰코드: {date_type, date_word, state_type, search_type, process_type, masking_type, name/tel/address_maskingYN}}.</summary>
        public string GetOrderMaskingInfo(string type)
        {
            lock (data.Lock)
            {
                var r = new JObject();
                foreach (var p in data.Obj("order_masking").Properties()) r[p.Name] = Strings((JObject)p.Value);
                return r.ToString(Formatting.None);
            }
        }

        /// <summary>시작 공지: 기간(sdate~edate) 안이고 대상 프로그램 코드가 비었거나 맞는 것.</summary>
        public string LoadStartNotice(string key, string omp_key, string program_code, string id)
        {
            Need(key);
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            lock (data.Lock)
            {
                return new JArray(data.Arr("notices").OfType<JObject>()
                    .Where(o => string.CompareOrdinal((string)o["sdate"] ?? "", now) <= 0 && string.CompareOrdinal(now, (string)o["edate"] ?? "9999") <= 0)
                    .Where(o => string.IsNullOrEmpty((string)o["program_code"]) || (string)o["program_code"] == program_code)
                    .Select(o => Strings(o))).ToString(Formatting.None);
            }
        }

        /// <summary>작업 전 주의사항 {rs, code, result: {몰코드: {title, content, sdate, redate, lcode}}, msg} (site_code 가 비면 전부).</summary>
        public string GetNoticeBeforeWorking(string key, string program_code, string site_code)
        {
            Need(key);
            lock (data.Lock)
            {
                var result = new JObject();
                foreach (JObject n in data.Arr("work_notices").OfType<JObject>().Where(o => string.IsNullOrEmpty(site_code) || (string)o["lcode"] == site_code))
                {
                    result[(string)n["lcode"]] = Strings(n);
                }
                return new JObject { { "rs", true }, { "code", "200" }, { "result", result }, { "msg", "" } }.ToString(Formatting.None);
            }
        }

        #endregion

        #region 문자, 알림톡, 이메일

        /// <summary>문자/이메일 정보 (잔여 건수, 발신 메일 주소).</summary>
        public string GetSMSInfo(string key)
        {
            Session s = Need(key);
            lock (data.Lock)
            {
                return Strings((JObject)(s.Member["sms"] ?? new JObject())).ToString(Formatting.None);
            }
        }

        /// <summary>문자 여러 건 보내기: arr 는 {휴대폰: 내용}; 잔여 건수에서 빼고 발송 기록에 남긴다.</summary>
        public string SendSMSMulti(string key, string sender, string arr)
        {
            Session s = Need(key);
            JObject messages = JObject.Parse(arr);
            lock (data.Lock)
            {
                JObject sms = (JObject)(s.Member["sms"] ?? (s.Member["sms"] = new JObject()));
                int balance = (int?)sms["sms_balance"] ?? 0;
                if (balance < messages.Count)
                {
                    return Json(new { code = "500", msg = "문자 잔여 건수가 부족합니다.", count = 0 });
                }
                sms["sms_balance"] = balance - messages.Count;
                foreach (var p in messages.Properties())
                {
                    data.Append("sms_log", new JObject { { "member_id", s.MemberId }, { "sender", sender }, { "to", p.Name }, { "msg", (string)p.Value } });
                }
                data.Save();
                return Json(new { code = "200", msg = "", count = messages.Count });
            }
        }

        public string GetTalkInfo(string key)
        {
            Session s = Need(key);
            lock (data.Lock)
            {
                JObject talk = (JObject)(s.Member["talk"] ?? new JObject());
                return new JObject { { "atalk_balance", (int?)talk["atalk_balance"] ?? 0 } }.ToString(Formatting.None);
            }
        }

        IEnumerable<JObject> PlusFriends(Session s)
        {
            return ((s.Member["talk"] as JObject)?["plus_friends"] as JArray ?? new JArray()).OfType<JObject>();
        }

        /// <summary>승인된 플러스친구 [{name}].</summary>
        public string GetTalkPlusFriend(string key)
        {
            Session s = Need(key);
            lock (data.Lock)
            {
                return new JArray(PlusFriends(s).Select(o => new JObject { { "name", (string)o["name"] } })).ToString(Formatting.None);
            }
        }

        /// <summary>플러스친구의 승인된 템플릿 [{code, name, content}].</summary>
        public string GetTalkTemplates(string key, string plus_friend_name)
        {
            Session s = Need(key);
            lock (data.Lock)
            {
                JObject pf = PlusFriends(s).FirstOrDefault(o => (string)o["name"] == plus_friend_name);
                return pf == null ? "[]" : new JArray(((JArray)(pf["templates"] ?? new JArray())).OfType<JObject>().Select(o => Strings(o))).ToString(Formatting.None);
            }
        }

        /// <summary>
        /// 알림톡 보내기 (실패하면 대체문자): arr 는 받는 사람 목록 [{...}], template_code 는 템플릿 이름이나 코드.
        /// 모르는 플러스친구/템플릿이나 잔여 건수 부족은 code 500.
        /// </summary>
        public string NewSendTalkAlt(string key, string plus_friend_name, string arr, string template_code, string from)
        {
            Session s = Need(key);
            JArray list = JArray.Parse(arr);
            lock (data.Lock)
            {
                JObject pf = PlusFriends(s).FirstOrDefault(o => (string)o["name"] == plus_friend_name);
                JObject tpl = pf == null ? null : ((JArray)(pf["templates"] ?? new JArray())).OfType<JObject>()
                    .FirstOrDefault(o => (string)o["code"] == template_code || (string)o["name"] == template_code);
                if (tpl == null)
                {
                    return Json(new { code = "500", msg = "승인된 템플릿이 아닙니다.", count = 0 });
                }
                JObject talk = (JObject)s.Member["talk"];
                int balance = (int?)talk["atalk_balance"] ?? 0;
                if (balance < list.Count)
                {
                    return Json(new { code = "500", msg = "알림톡 잔여 건수가 부족합니다.", count = 0 });
                }
                talk["atalk_balance"] = balance - list.Count;
                foreach (JToken to in list)
                {
                    data.Append("talk_log", new JObject { { "member_id", s.MemberId }, { "plus_friend", plus_friend_name }, { "template", (string)tpl["name"] }, { "from", from }, { "to", to } });
                }
                data.Save();
                return Json(new { code = "200", msg = "", count = list.Count });
            }
        }

        /// <summary>
        /// 팩스 보내기: tolist_json 은 받는 번호 배열, data_url 은 이 서버의 파일서버에 올린 문서. 번호마다 팩스 잔여 건수(sms.fax_balance)에서
        /// 한 건씩 빼고 발송 기록에 남긴다 (모자라거나 문서가 없으면 code 500).
        /// </summary>
        public string SendFax(string key, string tolist_json, string from, string data_url)
        {
            Session s = Need(key);
            var to = JArray.Parse(string.IsNullOrEmpty(tolist_json) ? "[]" : tolist_json).Select(o => (string)(o is JObject ? o["fax"] ?? o["to"] : o)).Where(o => !string.IsNullOrEmpty(o)).ToList();
            lock (data.Lock)
            {
                JObject sms = (JObject)(s.Member["sms"] ?? (s.Member["sms"] = new JObject()));
                int balance = (int?)sms["fax_balance"] ?? 0;
                if (to.Count == 0 || files.Read(data_url) == null)
                {
                    return Json(new { code = "500", msg = "받는 번호나 보낼 문서가 없습니다.", count = 0 });
                }
                if (balance < to.Count)
                {
                    return Json(new { code = "500", msg = "FAX 잔여 건수가 부족합니다.", count = 0 });
                }
                sms["fax_balance"] = balance - to.Count;
                data.Append("fax_log", new JObject { { "member_id", s.MemberId }, { "from", from }, { "to", string.Join(",", to) }, { "content_url", data_url }, { "state", "sent" } });
                return Json(new { code = "200", msg = "", count = to.Count });
            }
        }

        #endregion

        #region 우편번호, DB 서버

        /// <summary>우편번호 찾기 [{zip, address}]: 도로명/지번 주소에 검색어(띄어쓰기 무시)가 든 것; "검색어|old" 는 옛 우편번호와 지번 주소로.</summary>
        public string FindZIP(string key, string str)
        {
            Need(key);
            bool old = (str ?? "").EndsWith("|old");
            string word = Regex.Replace(old ? str.Substring(0, str.Length - 4) : str ?? "", @"\s", "");
            lock (data.Lock)
            {
                return new JArray(data.Arr("zipcodes").OfType<JObject>()
                    .Where(o => word != "" && (Regex.Replace((string)o["address"], @"\s", "").Contains(word) || Regex.Replace((string)o["jibun"], @"\s", "").Contains(word)))
                    .Select(o => new JObject { { "zip", (string)o[old ? "old_zip" : "zip"] }, { "address", (string)o[old ? "jibun" : "address"] } })).ToString(Formatting.None);
            }
        }

        /// <summary>PIN 번호의 주문 DB 서버 {host, port} (회원사의 db_pins; 모르는 번호는 {}).</summary>
        public string GetServerInfoByPinCode(string key, string pincode)
        {
            Session s = Need(key);
            lock (data.Lock)
            {
                return Strings((s.Member["db_pins"] as JObject)?[pincode ?? ""] as JObject ?? new JObject()).ToString(Formatting.None);
            }
        }

        #endregion

        #region 상품 세트 (본사 DB fenralix.shop_group_set_amp)

        const string SetTable = "`fenralix`.`shop_group_set_amp`";

        /// <summary>
        /// 세트 표에 대한 질의를 본사 DB 에서 돌린다: 그 회원사(acode)의 세트 표만 다루는 select 는 행들을, update 는 "[]".
        /// </summary>
        public string GetProdSetList(string key, string program_code, string query)
        {
            Session s = Need(key);
            CheckSetQuery(s, program_code, query);
            if (Regex.IsMatch(query, @"^\s*select\b", RegexOptions.IgnoreCase))
            {
                return db.Query(query).ToString(Formatting.None);
            }
            if (!Regex.IsMatch(query, @"^\s*update\s+`?fenralix`?\.`?shop_group_set_amp`?\s+set\b", RegexOptions.IgnoreCase))
            {
                throw new SoapFaultException("세트 표의 select / update 만 받습니다.");
            }
            db.Execute(query);
            return "[]";
        }

        static void CheckSetQuery(Session s, string program_code, string query)
        {
            if (program_code != s.ProgramCode || string.IsNullOrEmpty(query))
                throw new SoapFaultException("프로그램 코드가 올바르지 않습니다.");
            if (query.Contains(";") || !Regex.IsMatch(query, @"`?fenralix`?\.`?shop_group_set_amp`?", RegexOptions.IgnoreCase)
                || !Regex.IsMatch(query, @"\bacode\s*=\s*'" + Regex.Escape(program_code) + "'"))
                throw new SoapFaultException("세트 표의 이 회원사 세트만 조회할 수 있습니다.");
        }

        /// <summary>분류별 세트 수 {"tid":[{cnt,tid}...], "cate_code":[{cnt,cate_code}...]}.</summary>
        public string GetProdSetListCount(string key, string program_code, string myCateSql, string commonCateSql)
        {
            Session s = Need(key);
            CheckSetQuery(s, program_code, myCateSql);
            CheckSetQuery(s, program_code, commonCateSql);
            return new JObject { { "tid", db.Query(myCateSql) }, { "cate_code", db.Query(commonCateSql) } }.ToString(Formatting.None);
        }

        static int[] Numbers(string list)
        {
            return (list ?? "").Split(',').Select(o => o.Trim()).Where(o => Regex.IsMatch(o, @"^\d+$")).Select(int.Parse).ToArray();
        }

        public bool DeleteProdSet(string key, string program_code, string setNo)
        {
            Session s = Need(key);
            int[] nos = Numbers(setNo);
            if (program_code != s.ProgramCode || nos.Length == 0) return false;
            return db.Execute(string.Format("delete from {0} where acode=@p0 and number in ({1})", SetTable, string.Join(",", nos)), program_code) > 0;
        }

        /// <summary>세트들의 분류(cate_code: 기업분류, tid: 임의분류) 지정.</summary>
        public bool SyncCateProdSet(string key, string program_code, string setNo, string cateType, string cateCode)
        {
            Session s = Need(key);
            int[] nos = Numbers(setNo);
            if (program_code != s.ProgramCode || nos.Length == 0 || (cateType != "cate_code" && cateType != "tid")) return false;
            string name = "";
            if (cateType == "cate_code")
            {
                var cate = db.Query("select concat_ws('>', nullif(c1_nm,''), nullif(c2_nm,''), nullif(c3_nm,''), nullif(c4_nm,'')) as name from `_amp_common`.`fenralix_cate` where replace(code,'_','')=@p0", (cateCode ?? "").Replace("_", ""));
                name = cate.Count > 0 ? (string)cate[0]["name"] : "";
            }
            string sql = cateType == "cate_code"
                ? "update {0} set cate_code=@p1, mall_cate_name=@p2 where acode=@p0 and number in ({1})"
                : "update {0} set tid=@p1 where acode=@p0 and number in ({1})";
            return db.Execute(string.Format(sql, SetTable, string.Join(",", nos)), program_code, cateCode ?? "", name) > 0;
        }

        /// <summary>세트를 다른 몰/아이디용으로 복사 ("(사본) " 이름, 기본세트 아님); 새 번호, 실패는 -1.</summary>
        public int CopyProdSet(string key, string program_code, int setNo, string change_site_code, string change_site_id)
        {
            Session s = Need(key);
            if (program_code != s.ProgramCode) return -1;
            var src = db.Query(string.Format("select * from {0} where acode=@p0 and number=@p1", SetTable), program_code, setNo);
            if (src.Count == 0) return -1;
            JObject row = (JObject)src[0];
            row.Remove("number");
            row["name"] = "(사본) " + (string)row["name"];
            row["ocode"] = change_site_code;
            row["id"] = change_site_id;
            row["base_set"] = "0";
            row["wdate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            var cols = row.Properties().ToList();
            long n = db.Insert(string.Format("insert into {0} ({1}) values ({2})", SetTable,
                string.Join(",", cols.Select(c => "`" + c.Name + "`")), string.Join(",", cols.Select((c, i) => "@p" + i))),
                cols.Select(c => (object)(string)c.Value).ToArray());
            return (int)n;
        }

        /// <summary>세트의 기본세트(base_set)/미니(mini) 표시 켜기/끄기; 기본세트는 그 몰 아이디에 하나뿐.</summary>
        public bool BaseProdSet(string key, string program_code, int setNo, string change_site_code, string change_site_id, string field, bool toggled)
        {
            Session s = Need(key);
            if (program_code != s.ProgramCode || (field != "base_set" && field != "mini")) return false;
            if (field == "base_set" && toggled)
            {
                db.Execute(string.Format("update {0} set base_set='0' where acode=@p0 and ocode=@p1 and id=@p2", SetTable), program_code, change_site_code, change_site_id);
            }
            return db.Execute(string.Format("update {0} set `{1}`=@p2 where acode=@p0 and number=@p1", SetTable, field), program_code, setNo, toggled ? "1" : "0") > 0;
        }

        /// <summary>세트 하나 [{세트 열..., 본문(set_data)의 "키=값" 줄마다 열}]; euckr 은 관리용 세트 여부 (글 형식은 같음).</summary>
        public string LoadProdSet(string key, string program_code, int setNo, bool euckr)
        {
            Session s = Need(key);
            if (program_code != s.ProgramCode) return "[]";
            var rows = db.Query(string.Format("select * from {0} where acode=@p0 and number=@p1", SetTable), program_code, setNo);
            foreach (JObject row in rows)
            {
                row["_set_data"] = row["set_data"];   // 세트 본문: 엔진이 읽고 등록 결과로 상품에 남기는 값 (BaseShop, shop_slave.set_data)
                foreach (string line in ((string)row["set_data"] ?? "").Replace("\r\n", "\n").Split('\n'))
                {
                    int pos = line.IndexOf('=');
                    if (pos > 0 && row[line.Substring(0, pos).Trim()] == null) row[line.Substring(0, pos).Trim()] = line.Substring(pos + 1);
                }
            }
            return rows.ToString(Formatting.None);
        }

        /// <summary>
        /// 세트 편집 페이지 (TabProdSetForm 의 WebBrowser 가 여는 {buENT}/shop_group_set_{make|edit}_amp_api_tab.html): 세트 이름과
        /// 본문(set_data)의 줄을 담은 폼. 다 읽히면 window.external.HideLoadingImg(), 확인이 부르는 RealNext() 는 폼을 같은 주소로
        /// 보내고, 받은 폼은 로그인한 회원사의 그 몰/아이디 세트로 저장해 (make 는 새 행, edit 는 number 의 행)
        /// window.external.SubmitComplete('Y', 번호) 를 부른다.
        /// </summary>
        internal string SetFormPage(bool edit, bool post, NameValueCollection q)
        {
            Session s = data.GetSession(q["key"]);
            string name = q["name"] ?? "", setData = (q["set_data"] ?? "").Replace("\r\n", "\n"), done = "";
            int number;
            int.TryParse(q["number"], out number);
            if (s == null || q["program_code"] != s.ProgramCode)
                done = "window.external.SubmitComplete('N', '로그인 정보가 없습니다. 프로그램에서 다시 열어 주십시오.');";
            else if (post)
            {
                if (!edit)
                    number = (int)db.Insert(string.Format("insert into {0} (wdate, acode, ocode, id, name, cate_code, tid, set_data) values (now(), @p0, @p1, @p2, @p3, @p4, @p5, @p6)", SetTable),
                        s.ProgramCode, q["ocode"] ?? "", q["site_id"] ?? "", name, q["cate_code"] ?? "", q["tid"] ?? "", setData);
                else if (db.Execute(string.Format("update {0} set name=@p2, set_data=@p3 where acode=@p0 and number=@p1", SetTable), s.ProgramCode, number, name, setData) == 0)
                    number = 0;
                done = number > 0 ? string.Format("window.external.SubmitComplete('Y', '{0}');", number) : "window.external.SubmitComplete('N', '세트를 찾을 수 없습니다.');";
            }
            else if (edit)
            {
                var rows = db.Query(string.Format("select name, set_data from {0} where acode=@p0 and number=@p1", SetTable), s.ProgramCode, number);
                if (rows.Count == 0) done = "window.external.SubmitComplete('N', '세트를 찾을 수 없습니다.');";
                else { name = (string)rows[0]["name"]; setData = (string)rows[0]["set_data"] ?? ""; }
            }
            return string.Format("<html><head><meta charset=\"utf-8\"><script>function RealNext() {{ document.getElementById('setForm').submit(); }}\n" +
                "window.onload = function () {{ window.external.HideLoadingImg(); {0} }};</script></head><body><div class=\"h1_bg\">세트 {1} ({2} {3})</div>" +
                "<form id=\"setForm\" method=\"post\" accept-charset=\"utf-8\"><p>세트명 <input type=\"text\" name=\"name\" size=\"60\" value=\"{4}\"></p>" +
                "<p>세트 내용 (한 줄에 키=값)<br><textarea name=\"set_data\" rows=\"20\" cols=\"80\">{5}</textarea></p></form></body></html>",
                done, edit ? "편집" : "추가", SecurityElement.Escape(q["ocode"] ?? ""), SecurityElement.Escape(q["site_id"] ?? ""), SecurityElement.Escape(name), SecurityElement.Escape(setData));
        }

        #endregion

        #region 원격 API (LAPI)

        /// <summary>회원사 GUID 의 원격 API 주소 (GUID 마다 정해진 포트, 처음 물을 때 다음 빈 포트).</summary>
        public string GetLAPI(string key, string member_id, string program_code, string guid)
        {
            Session s = Need(key);
            lock (data.Lock)
            {
                JObject lapi = data.Obj("lapi");
                if (!(lapi[guid] is JObject))
                {
                    int port = lapi.Properties().Select(p => (int)p.Value["port"]).DefaultIfEmpty(18600).Max() + 1;
                    lapi[guid] = new JObject { { "member_id", member_id }, { "program_code", program_code }, { "port", port }, { "authkey", "" } };
                    data.Save();
                }
                return string.Format("http://127.0.0.1:{0}/emp/mex?wsdl", (int)lapi[guid]["port"]);
            }
        }

        public bool SetLAPI(string key, string member_id, string program_code, string guid, string authkey)
        {
            Need(key);
            lock (data.Lock)
            {
                JObject entry = data.Obj("lapi")[guid] as JObject;
                if (entry == null) return false;
                entry["authkey"] = authkey;
                data.Save();
                return true;
            }
        }

        #endregion

        #region 문의, 로그

        /// <summary>1:1 문의 등록 (제목/내용은 base64 UTF-8); 새 문의 번호.</summary>
        public string AddSystemQna(string key, string program_code, string stype, string subject, string content)
        {
            Session s = Need(key);
            var row = data.Append("qna", new JObject {
                { "program_code", program_code }, { "user_id", s.UserId }, { "stype", stype },
                { "subject", Encoding.UTF8.GetString(Convert.FromBase64String(subject)) },
                { "content", Encoding.UTF8.GetString(Convert.FromBase64String(content)) } });
            return ((int)row["number"]).ToString();
        }

        /// <summary>환경설정 변경 기록: 종류와 내용은 "|^|^|" 로 이어진 같은 수의 목록.</summary>
        public void ConfigCh_log(string cid, string user_id, string type, string msg)
        {
            var types = (type ?? "").Split(new[] { "|^|^|" }, StringSplitOptions.None);
            var msgs = (msg ?? "").Split(new[] { "|^|^|" }, StringSplitOptions.None);
            for (int i = 0; i < msgs.Length; i++)
            {
                data.Append("config_log", new JObject { { "program_code", cid }, { "user_id", user_id }, { "type", i < types.Length ? types[i] : "" }, { "msg", msgs[i] } });
            }
        }

        public void UserOsLogging(string cid, string user_id, string os_info)
        {
            data.Append("os_log", new JObject { { "program_code", cid }, { "user_id", user_id }, { "os", os_info } });
        }

        public bool Insert_log(string program_codes, string file_path, string data)
        {
            this.data.Append("insert_log", new JObject { { "member_id", program_codes }, { "file", file_path }, { "data", data } });
            return true;
        }

        #endregion

        #region CTI

        /// <summary>사용자의 CTI 계정 {"data": {regist(Y/N), id, pw, company_id, stationId}}.</summary>
        public string GetCtiUserInfo(string program_code, string id)
        {
            lock (data.Lock)
            {
                JObject u = data.Arr("cti_users").OfType<JObject>().FirstOrDefault(o => (string)o["program_code"] == program_code && (string)o["user_id"] == id);
                JObject d = u == null ? new JObject { { "regist", "N" } } : Strings(u, "program_code", "user_id");
                if (u != null) d["regist"] = "Y";
                return new JObject { { "data", d } }.ToString(Formatting.None);
            }
        }

        public string GetCtiCompanyInfo(string key, string cid)
        {
            Need(key);
            lock (data.Lock)
            {
                return Strings(data.Obj("cti_companies")[cid] as JObject ?? new JObject()).ToString(Formatting.None);
            }
        }

        #endregion
    }
}
