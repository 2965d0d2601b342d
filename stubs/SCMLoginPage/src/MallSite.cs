// Stand-in for the admin site of a mall (the stand-in mall B999 of the mall table, its seller ID scmuser): the login page
// and, behind the login, the seller's orders, invoice/state updates, customer questions and answers, settlements, the
// product register/edit/cancel/re-register/extend/sold-out/restore/sync pages, the gallery and the seller's ERP inbox
// (order sheets and cancel/exchange returns); a buyer side (/shop/...)
// places orders, asks questions and confirms receipt. Pages answer HTML, or JSON with format=json (what the mall's
// engine, stubs/B999, reads). The data lives in a json file (read at start, written on every change) or in memory.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SCMLoginPage
{
    public class MallSite : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly string dataFile;
        readonly string loginPage;
        readonly JObject data;
        readonly Dictionary<string, string> sessions = new Dictionary<string, string>();
        readonly object sync = new object();

        public string Url { get; private set; }

        /// <summary>port 에서 몰을 연다. dataFile 이 있으면 읽고 바뀔 때마다 쓴다 (null 이면 메모리에만).</summary>
        public MallSite(int port, string dataFile)
        {
            this.dataFile = dataFile;
            Url = string.Format("http://127.0.0.1:{0}/", port);
            loginPage = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "login.html"), Encoding.UTF8);
            data = dataFile != null && File.Exists(dataFile) ? JObject.Parse(File.ReadAllText(dataFile, Encoding.UTF8)) : new JObject();
            foreach (string list in new[] { "accounts", "orders", "qna", "settlements", "products", "erp" })
                if (data[list] == null) data[list] = new JArray();
            if (!((JArray)data["accounts"]).Any())
                ((JArray)data["accounts"]).Add(new JObject { { "userid", "scmuser" }, { "passwd", "scmpass" } });
            if (data["seq"] == null) data["seq"] = 0;
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            try { listener.Close(); } catch { }
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch { return; }
                try { Handle(ctx); }
                catch (Exception ex) { Answer(ctx, 500, "text/plain", ex.Message); }
            }
        }

        void Handle(HttpListenerContext ctx)
        {
            NameValueCollection form = HttpUtility.ParseQueryString(ctx.Request.Url.Query);
            if (ctx.Request.HttpMethod == "POST")
                using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    form.Add(HttpUtility.ParseQueryString(reader.ReadToEnd()));
            string path = ctx.Request.Url.AbsolutePath.TrimEnd('/');
            bool json = form["format"] == "json";
            Console.WriteLine("{0} {1} {2}", ctx.Request.HttpMethod, path, path == "/login" ? "userid=" + form["userid"] + " passwd=" + form["passwd"] : "");

            if (path == "/login" && ctx.Request.HttpMethod == "POST")
            {
                Login(ctx, form, json);
                return;
            }
            if (!path.StartsWith("/admin") && !path.StartsWith("/shop"))
            {
                Answer(ctx, 200, "text/html", loginPage);
                return;
            }

            object result;
            lock (sync)
            {
                string seller = null;
                Cookie c = ctx.Request.Cookies["SCMSESSION"];
                if (path.StartsWith("/admin") && (c == null || !sessions.TryGetValue(c.Value, out seller)))
                {
                    Answer(ctx, 401, json ? "application/json" : "text/html", json ? "{\"error\":\"로그인이 필요합니다.\"}" : loginPage);
                    return;
                }
                try
                {
                    result = Do(path, form);
                    if (ctx.Request.HttpMethod == "POST") Save();
                }
                catch (ArgumentException ex)
                {
                    result = new JObject { { "error", ex.Message } };
                }
            }
            if (json)
                Answer(ctx, 200, "application/json", JsonConvert.SerializeObject(result));
            else
                Answer(ctx, 200, "text/html", Page(path, result));
        }

        void Login(HttpListenerContext ctx, NameValueCollection form, bool json)
        {
            bool ok = ((JArray)data["accounts"]).Any(o => (string)o["userid"] == form["userid"] && (string)o["passwd"] == form["passwd"]);
            string body;
            if (ok)
            {
                string sid = Guid.NewGuid().ToString("N");
                lock (sync) sessions[sid] = form["userid"];
                ctx.Response.AppendCookie(new Cookie("SCMSESSION", sid, "/"));
                body = HttpUtility.HtmlEncode(form["userid"]) + " 님 로그인되었습니다.";
            }
            else
            {
                body = "아이디 또는 비밀번호가 맞지 않습니다.";
            }
            if (json)
                Answer(ctx, 200, "application/json", JsonConvert.SerializeObject(ok ? new JObject { { "result", true } } : new JObject { { "error", body } }));
            else
                Answer(ctx, 200, "text/html", "<html><head><meta charset=\"utf-8\"><title>SCM 관리자</title></head><body>" + body
                    + (ok ? " <a href=\"/admin/orders\">주문</a> <a href=\"/admin/qna\">문의</a> <a href=\"/admin/settlements\">정산</a> <a href=\"/admin/products\">상품</a>" : "") + "</body></html>");
        }

        JArray List(string name)
        {
            return (JArray)data[name];
        }

        string Next(string prefix)
        {
            int seq = (int)data["seq"] + 1;
            data["seq"] = seq;
            return prefix + seq.ToString("D5");
        }

        static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        static JObject Find(JArray list, string key, string value)
        {
            JObject row = list.Cast<JObject>().FirstOrDefault(o => (string)o[key] == value);
            if (row == null) throw new ArgumentException(string.Format("{0} {1} 이(가) 없습니다.", key, value));
            return row;
        }

        // 폼의 값을 한 줄에 옮긴다 (주어진 것만)
        static void Put(JObject row, NameValueCollection form, params string[] fields)
        {
            foreach (string f in fields)
                if (form[f] != null) row[f] = form[f];
        }

        static decimal Dec(JToken t)
        {
            decimal d;
            return decimal.TryParse((string)t, out d) ? d : 0;
        }

        object Do(string path, NameValueCollection form)
        {
            switch (path)
            {
                // 판매자(관리자) 쪽
                case "/admin/orders":
                    return new JArray(List("orders").Cast<JObject>().Where(o => (form["state"] == null || (string)o["state"] == form["state"])
                        && (form["from"] == null || string.Compare((string)o["odate"], form["from"]) >= 0)));
                case "/admin/orders/confirm":
                    {
                        JObject o = Find(List("orders"), "ocode", form["ocode"]);
                        if ((string)o["state"] != "결제완료") throw new ArgumentException(string.Format("주문 {0} 은(는) {1} 상태입니다.", o["ocode"], o["state"]));
                        o["state"] = "배송준비중";
                        return o;
                    }
                case "/admin/orders/invoice":
                    {
                        JObject o = Find(List("orders"), "ocode", form["ocode"]);
                        if (string.IsNullOrEmpty(form["sendno"])) throw new ArgumentException("송장번호가 없습니다.");
                        if ((string)o["state"] != "결제완료" && (string)o["state"] != "배송준비중" && (string)o["state"] != "배송중")
                            throw new ArgumentException(string.Format("주문 {0} 은(는) {1} 상태라 발송처리할 수 없습니다.", o["ocode"], o["state"]));
                        Put(o, form, "sender", "sendno");
                        o["state"] = "배송중";
                        o["ddate"] = Now();
                        return o;
                    }
                case "/admin/orders/outshipping":
                    {
                        // 출고지 등록 (설치배송): 배송이 시작된 주문에 1차/2차 출고지 등록일을 남긴다
                        JObject o = Find(List("orders"), "ocode", form["ocode"]);
                        if ((string)o["state"] != "배송중" && (string)o["state"] != "배송완료") throw new ArgumentException(string.Format("주문 {0} 은(는) {1} 상태입니다.", o["ocode"], o["state"]));
                        if (form["step"] != "1" && form["step"] != "2") throw new ArgumentException("출고지 차수(step)는 1 또는 2 입니다.");
                        o["outshipping" + form["step"]] = Now();
                        return o;
                    }
                case "/admin/erp":
                    return new JArray(List("erp").Cast<JObject>().Where(o => form["kind"] == null || (string)o["kind"] == form["kind"]));
                case "/admin/erp/order":
                case "/admin/erp/sale":
                    {
                        // 판매자의 ERP: 출고할 주문서(order), 취소/교환 회수(sale). 한 주문은 종류마다 한 번만 받는다.
                        string kind = path.Substring("/admin/erp/".Length);
                        if (string.IsNullOrEmpty(form["ocode"])) throw new ArgumentException("주문번호가 없습니다.");
                        if (List("erp").Any(o => (string)o["kind"] == kind && (string)o["ocode"] == form["ocode"])) throw new ArgumentException(string.Format("주문 {0} 은(는) 이미 받았습니다.", form["ocode"]));
                        JObject e = new JObject { { "kind", kind }, { "wdate", Now() } };
                        Put(e, form, "ocode", "pname", "popt", "count", "gname", "state");
                        List("erp").Add(e);
                        return e;
                    }
                case "/admin/qna":
                    return new JArray(List("qna").Cast<JObject>().Where(o => (form["type"] == null || (string)o["type"] == form["type"])
                        && (form["answered"] == null || (form["answered"] == "1") == !string.IsNullOrEmpty((string)o["answer"]))));
                case "/admin/qna/answer":
                    {
                        JObject q = Find(List("qna"), "qid", form["qid"]);
                        if (string.IsNullOrEmpty(form["answer"])) throw new ArgumentException("답변 내용이 없습니다.");
                        q["answer"] = form["answer"];
                        q["adate"] = Now();
                        return q;
                    }
                case "/admin/settlements":
                    return new JArray(List("settlements").Cast<JObject>().Where(o => form["from"] == null || string.Compare((string)o["sdate"], form["from"]) >= 0));
                case "/admin/products":
                    return new JArray(List("products").Cast<JObject>().Where(o => (form["no"] == null || (string)o["no"] == form["no"]) && (form["state"] == null || (string)o["state"] == form["state"])));
                case "/admin/products/regist":
                    {
                        if (string.IsNullOrEmpty(form["name"])) throw new ArgumentException("상품명이 없습니다.");
                        if (Dec(form["price"]) <= 0) throw new ArgumentException("판매가가 없습니다.");
                        JObject p = new JObject { { "no", Next("9") }, { "state", "판매중" }, { "wdate", Now() }, { "edate", DateTime.Now.AddDays(90).ToString("yyyy-MM-dd") } };
                        Put(p, form, "code", "name", "price", "stock", "opt", "content", "image");
                        List("products").Add(p);
                        return p;
                    }
                case "/admin/products/edit":
                case "/admin/products/cancel":
                case "/admin/products/relist":
                case "/admin/products/extend":
                case "/admin/products/soldout":
                case "/admin/products/restore":
                    return ChangeProduct(path.Substring("/admin/products/".Length), Find(List("products"), "no", form["no"]), form);
                case "/admin/gallery":
                    {
                        IEnumerable<JObject> list = List("products").Cast<JObject>().Where(o => (string)o["state"] == "판매중");
                        list = form["order"] == "price" ? list.OrderBy(o => Dec(o["price"])) : list.OrderByDescending(o => (string)o["wdate"]).ThenByDescending(o => (string)o["no"]);
                        int count;
                        return new JArray(int.TryParse(form["count"], out count) && count > 0 ? list.Take(count) : list);
                    }

                // 구매자 쪽
                case "/shop/order":
                    {
                        JObject p = List("products").Cast<JObject>().FirstOrDefault(o => (string)o["no"] == form["no"]);
                        if (p != null && (string)p["state"] != "판매중") throw new ArgumentException(string.Format("상품 {0} 은(는) {1} 상태입니다.", p["no"], p["state"]));
                        JObject o2 = new JObject { { "ocode", DateTime.Now.ToString("yyyyMMdd") + "-" + Next("") }, { "odate", Now() }, { "state", "결제완료" },
                            { "pcode", p == null ? form["pcode"] ?? "" : (string)p["no"] }, { "pname", p == null ? form["pname"] : (string)p["name"] }, { "count", form["count"] ?? "1" } };
                        o2["price"] = p == null ? form["price"] : (string)p["price"];
                        Put(o2, form, "popt", "oname", "otel", "ohtel", "oemail", "gname", "gtel", "ghtel", "gzip", "gaddress", "msg");
                        if (string.IsNullOrEmpty((string)o2["pname"]) || string.IsNullOrEmpty((string)o2["gname"]) || string.IsNullOrEmpty((string)o2["gaddress"]))
                            throw new ArgumentException("상품, 받는분, 주소가 필요합니다.");
                        List("orders").Add(o2);
                        return o2;
                    }
                case "/shop/qna":
                    {
                        if (string.IsNullOrEmpty(form["subject"]) || string.IsNullOrEmpty(form["content"])) throw new ArgumentException("제목과 내용이 필요합니다.");
                        JObject q = new JObject { { "qid", Next("Q") }, { "type", form["type"] ?? "상품문의" }, { "qdate", Now() }, { "answer", "" } };
                        Put(q, form, "ocode", "pcode", "qname", "subject", "content");
                        List("qna").Add(q);
                        return q;
                    }
                case "/shop/confirm":
                    {
                        // 구매확정: 주문은 배송완료, 판매대금(판매가 x 수량 - 수수료 10%)이 정산에 들어간다
                        JObject o = Find(List("orders"), "ocode", form["ocode"]);
                        if ((string)o["state"] != "배송중") throw new ArgumentException(string.Format("주문 {0} 은(는) {1} 상태입니다.", o["ocode"], o["state"]));
                        o["state"] = "배송완료";
                        decimal amount = Dec(o["price"]) * Dec(o["count"]);
                        decimal fee = Math.Round(amount * 0.1m);
                        JObject s = new JObject { { "ocode", o["ocode"] }, { "pcode", o["pcode"] }, { "pname", o["pname"] }, { "count", o["count"] }, { "price", o["price"] },
                            { "amount", amount.ToString() }, { "fee", fee.ToString() }, { "pay", (amount - fee).ToString() }, { "sdate", Now() } };
                        List("settlements").Add(s);
                        return s;
                    }
            }
            throw new ArgumentException("없는 페이지입니다: " + path);
        }

        JObject ChangeProduct(string op, JObject p, NameValueCollection form)
        {
            string state = (string)p["state"];
            switch (op)
            {
                case "edit":
                    if (state == "판매종료") throw new ArgumentException("판매종료된 상품은 수정할 수 없습니다.");
                    Put(p, form, "code", "name", "price", "stock", "opt", "content", "image");
                    break;
                case "cancel":
                    p["state"] = "판매종료";
                    break;
                case "relist":
                    if (state != "판매종료" && state != "판매중지") throw new ArgumentException(string.Format("{0} 상태의 상품은 재등록할 수 없습니다.", state));
                    p["state"] = "판매중";
                    p["edate"] = DateTime.Now.AddDays(90).ToString("yyyy-MM-dd");
                    break;
                case "extend":
                    if (state == "판매종료") throw new ArgumentException("판매종료된 상품은 연장할 수 없습니다.");
                    int days;
                    p["edate"] = DateTime.Parse((string)p["edate"]).AddDays(int.TryParse(form["days"], out days) ? days : 90).ToString("yyyy-MM-dd");
                    break;
                case "soldout":
                    if (state != "판매중") throw new ArgumentException(string.Format("{0} 상태의 상품은 품절처리할 수 없습니다.", state));
                    p["state"] = "일시품절";
                    break;
                case "restore":
                    if (state != "일시품절") throw new ArgumentException(string.Format("{0} 상태의 상품은 복구할 수 없습니다.", state));
                    p["state"] = "판매중";
                    break;
            }
            return p;
        }

        void Save()
        {
            if (dataFile != null)
                File.WriteAllText(dataFile, data.ToString(), Encoding.UTF8);
        }

        // HTML 화면: 목록이면 표, 한 줄이면 그 줄
        static string Page(string path, object result)
        {
            JArray rows = result as JArray ?? new JArray(result);
            string[] cols = rows.Cast<JObject>().SelectMany(o => o.Properties().Select(p => p.Name)).Distinct().ToArray();
            StringBuilder sb = new StringBuilder("<html><head><meta charset=\"utf-8\"><title>SCM 관리자 " + HttpUtility.HtmlEncode(path) + "</title></head><body>");
            sb.Append("<a href=\"/admin/orders\">주문</a> | <a href=\"/admin/qna\">문의</a> | <a href=\"/admin/settlements\">정산</a> | <a href=\"/admin/products\">상품</a> | <a href=\"/admin/gallery\">갤러리</a>");
            sb.AppendFormat("<h3>{0} ({1}건)</h3><table border=\"1\"><tr>", HttpUtility.HtmlEncode(path), rows.Count);
            foreach (string c in cols) sb.AppendFormat("<th>{0}</th>", HttpUtility.HtmlEncode(c));
            sb.Append("</tr>");
            foreach (JObject o in rows)
            {
                sb.Append("<tr>");
                foreach (string c in cols) sb.AppendFormat("<td>{0}</td>", HttpUtility.HtmlEncode((string)o[c]));
                sb.Append("</tr>");
            }
            return sb.Append("</table></body></html>").ToString();
        }

        static void Answer(HttpListenerContext ctx, int status, string type, string body)
        {
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = type + "; charset=utf-8";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
            catch
            {
            }
        }
    }
}
