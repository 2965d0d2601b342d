// Stand-in for the AMP order-output service (urn:EMP_OMPService, EMP.emp_omp.kr.co.fenralix.amp.EMP_OMPService):
// the server's order/product Excel and print forms (amp-data.json "omp"), the sheets made from the orders the client
// sends (xls written with NPOI, order sheets as HTML, served back from /amp/files/), courier permissions and label
// formats, and the mall-code -> master-code map read from the member's product DB.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace AMPServer
{
    public class EMP_OMPService
    {
        readonly AmpData data;
        readonly AmpDb db;
        readonly FileStore files;

        public EMP_OMPService(AmpData data, AmpDb db, FileStore files)
        {
            this.data = data;
            this.db = db;
            this.files = files;
        }

        Session Need(string key, string program_code)
        {
            Session s = data.GetSession(key);
            if (s == null) throw new SoapFaultException("인증키가 올바르지 않습니다. 다시 로그인하여 주십시오.");
            if (program_code != null && program_code != s.ProgramCode) throw new SoapFaultException("프로그램 코드가 올바르지 않습니다.");
            return s;
        }

        JArray Forms(string kind)
        {
            lock (data.Lock)
            {
                return (JArray)(data.Obj("omp")[kind] as JArray ?? new JArray()).DeepClone();
            }
        }

        /// <summary>양식 목록 [{value, name, ...}] (열 정의는 빼고).</summary>
        string List(string kind)
        {
            return new JArray(Forms(kind).OfType<JObject>().Select(o =>
            {
                var r = new JObject();
                foreach (var p in o.Properties().Where(p => p.Name != "columns")) r[p.Name] = (string)p.Value;
                return r;
            })).ToString(Formatting.None);
        }

        JObject Form(string kind, string code)
        {
            JObject f = Forms(kind).OfType<JObject>().FirstOrDefault(o => (string)o["value"] == code);
            if (f == null) throw new SoapFaultException("ERROR:없는 양식입니다. (" + code + ")");
            return f;
        }

        #region 주문 엑셀 / 주문서 / 상품 엑셀

        public string GetServerExcelForm(string key, string program_code)
        {
            Need(key, program_code);
            return List("excel_forms");
        }

        public string GetServerPrintForm(string key, string program_code)
        {
            Need(key, program_code);
            return List("print_forms");
        }

        public string GetServerPrintFormQxpress(string key, string program_code)
        {
            Need(key, program_code);
            return List("qxpress_forms");
        }

        public string GetServerProdExcelForm(string key, string program_code)
        {
            Need(key, program_code);
            return List("prod_excel_forms");
        }

        /// <summary>주문(base64 CSV)을 양식의 열대로 xls 로 만들고 받을 주소를 돌려준다. bundle "Y|.." 면 같은 수령인/주소 주문을 한 줄로.</summary>
        public string MakeServerExcel(string key, string program_code, string data, string excel_code, string bundle)
        {
            Need(key, program_code);
            JObject form;
            try { form = Form("excel_forms", excel_code); } catch (SoapFaultException ex) { return ex.Message; }
            var rows = Bundle(Csv.Parse(Csv.Decode(data)), bundle);
            return files.Save("xls", Xls(form, rows));
        }

        /// <summary>주문(base64 CSV)으로 양식의 주문서(HTML)를 만들고 받을 주소를 돌려준다.</summary>
        public string MakeServerPrint(string key, string program_code, string data, string excel_code, string bundle)
        {
            Need(key, program_code);
            JObject form;
            try { form = Forms("print_forms").Concat(Forms("qxpress_forms")).OfType<JObject>().First(o => (string)o["value"] == excel_code); }
            catch { return "ERROR:없는 양식입니다. (" + excel_code + ")"; }
            var rows = Bundle(Csv.Parse(Csv.Decode(data)), bundle);
            var cols = Columns(form);
            var sb = new StringBuilder();
            sb.AppendFormat("<html><head><meta charset=\"utf-8\"><title>{0}</title></head><body><h2>{0}</h2><table border=\"1\" cellspacing=\"0\">", WebUtility.HtmlEncode((string)form["name"]));
            sb.Append("<tr>" + string.Concat(cols.Select(c => "<th>" + WebUtility.HtmlEncode(c.Key) + "</th>")) + "</tr>");
            foreach (var row in rows)
            {
                sb.Append("<tr>" + string.Concat(cols.Select(c => "<td>" + WebUtility.HtmlEncode(Fill(c.Value, row)).Replace("\n", "<br>") + "</td>")) + "</tr>");
            }
            sb.AppendFormat("</table><p>총 {0}건</p></body></html>", rows.Count);
            return files.Save("htm", Encoding.UTF8.GetBytes(sb.ToString()));
        }

        /// <summary>상품 질의를 회원사 상품 DB 에서 돌려 양식의 열대로 xls 로 만든다 (select 만).</summary>
        public string MakeServerProdExcel(string key, string program_code, string data, string excel_code)
        {
            Session s = Need(key, program_code);
            JObject form;
            try { form = Form("prod_excel_forms", excel_code); } catch (SoapFaultException ex) { return ex.Message; }
            if (!Regex.IsMatch(data ?? "", @"^\s*select\b", RegexOptions.IgnoreCase) || data.Contains(";"))
            {
                return "ERROR:상품 조회문이 올바르지 않습니다.";
            }
            var rows = db.QueryIn(ProdDb(s), data)
                .OfType<JObject>().Select(o => o.Properties().ToDictionary(p => p.Name, p => (string)p.Value ?? "")).ToList();
            return files.Save("xls", Xls(form, rows));
        }

        static string ProdDb(Session s)
        {
            string name = (string)s.Member["prod_db_name"];
            if (string.IsNullOrEmpty(name) || name.Contains("`")) throw new SoapFaultException("상품 DB 가 없습니다.");
            return name;
        }

        /// <summary>양식의 열: [{"title": 제목, "field": "열이름" 또는 "{열}{열}" 틀}].</summary>
        static List<KeyValuePair<string, string>> Columns(JObject form)
        {
            return ((JArray)(form["columns"] ?? new JArray())).OfType<JObject>()
                .Select(o => new KeyValuePair<string, string>((string)o["title"], (string)o["field"])).ToList();
        }

        static string Fill(string field, Dictionary<string, string> row)
        {
            if (field == null) return "";
            if (!field.Contains("{"))
            {
                string v;
                return row.TryGetValue(field, out v) ? v : "";
            }
            return Regex.Replace(field, @"\{(\w+)\}", m => { string v; return row.TryGetValue(m.Groups[1].Value, out v) ? v : ""; });
        }

        /// <summary>묶음배송: 수령인(gname)과 주소(gaddress)가 같은 주문들을 한 줄로, 상품(pname/popt)은 줄바꿈으로, 수량(count)은 더해서.</summary>
        static List<Dictionary<string, string>> Bundle(List<Dictionary<string, string>> rows, string bundle)
        {
            if (!(bundle ?? "").StartsWith("Y")) return rows;
            var result = new List<Dictionary<string, string>>();
            foreach (var g in rows.GroupBy(r => Get(r, "gname") + "\u0001" + Get(r, "gaddress")))
            {
                var first = new Dictionary<string, string>(g.First());
                foreach (var r in g.Skip(1))
                {
                    foreach (string col in new[] { "pname", "popt" })
                        if (first.ContainsKey(col)) first[col] += "\n" + Get(r, col);
                    int a, b;
                    if (first.ContainsKey("count") && int.TryParse(first["count"], out a) && int.TryParse(Get(r, "count"), out b))
                        first["count"] = (a + b).ToString();
                }
                result.Add(first);
            }
            return result;
        }

        static string Get(Dictionary<string, string> r, string col)
        {
            string v;
            return r.TryGetValue(col, out v) ? v : "";
        }

        static byte[] Xls(JObject form, List<Dictionary<string, string>> rows)
        {
            var cols = Columns(form);
            var wb = new HSSFWorkbook();
            ISheet sheet = wb.CreateSheet(NPOI.SS.Util.WorkbookUtil.CreateSafeSheetName((string)form["name"] ?? "Sheet1"));
            IRow head = sheet.CreateRow(0);
            for (int c = 0; c < cols.Count; c++) head.CreateCell(c).SetCellValue(cols[c].Key);
            for (int r = 0; r < rows.Count; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                for (int c = 0; c < cols.Count; c++) row.CreateCell(c).SetCellValue(Fill(cols[c].Value, rows[r]));
            }
            using (var ms = new MemoryStream())
            {
                wb.Write(ms);
                return ms.ToArray();
            }
        }

        #endregion

        #region 택배

        bool Allowed(string courier, string program_code, string id, string pw)
        {
            lock (data.Lock)
            {
                return data.Arr("deliv_accounts").OfType<JObject>().Any(o => (string)o["courier"] == courier && (string)o["program_code"] == program_code
                    && (string)o["id"] == id && (string)o["pw"] == pw);
            }
        }

        public bool CheckFXAllow(string key, string program_code, string dh_id, string dh_pw)
        {
            Need(key, program_code);
            return Allowed("CJ대한통운", program_code, dh_id, dh_pw);
        }

        public bool CheckLogenAllow(string key, string program_code, string logen_id, string logen_pw)
        {
            Need(key, program_code);
            return Allowed("로젠택배", program_code, logen_id, logen_pw);
        }

        /// <summary>택배사 연동 신청 여부 {"regist": "1"/"0", "msg"} (회원사의 deliv_regist 목록).</summary>
        public string DelivStatusCheck(string key, string deliv_name)
        {
            Session s = Need(key, null);
            lock (data.Lock)
            {
                var list = ((JArray)(s.Member["deliv_regist"] ?? new JArray())).Select(o => (string)o);
                string name = (deliv_name ?? "").Replace("CJ", "");
                bool ok = list.Any(o => o.Replace("CJ", "") == name);
                return new JObject { { "regist", ok ? "1" : "0" }, { "msg", ok ? "" : string.Format("{0} 연동 신청이 되어있지 않습니다. 본사로 문의하여 주십시오.", deliv_name) } }.ToString(Formatting.None);
            }
        }

        /// <summary>송장 양식 [{code, name, file_ver, report_name, margin_*, paperkind ...}] (format_code 가 "ALL" 이면 전부).</summary>
        public string GetFXDetailFormat(string key, string program_code, string format_code)
        {
            Need(key, program_code);
            return new JArray(Forms("label_formats").OfType<JObject>().Where(o => format_code == "ALL" || (string)o["code"] == format_code)).ToString(Formatting.None);
        }

        /// <summary>
        /// 회원사 전용 출력 전처리: amp-data.json omp.remake 에 (program_code, paper_code) 규칙이 있으면 열을 더하고(add: {열: 틀})
        /// 정렬(sort)한 표를, 없으면 "NONE USE CODE FORMAT" 오류.
        /// </summary>
        public string GetReMakeDataTableForPrint(string key, string program_code, string data, string paper_code, string bundle)
        {
            Need(key, program_code);
            JObject rule = Forms("remake").OfType<JObject>().FirstOrDefault(o => (string)o["program_code"] == program_code && (string)o["paper_code"] == paper_code);
            if (rule == null) throw new SoapFaultException("NONE USE CODE FORMAT");
            var rows = Csv.Parse(Csv.Decode(data));
            foreach (var row in rows)
            {
                foreach (var p in ((JObject)(rule["add"] ?? new JObject())).Properties()) row[p.Name] = Fill((string)p.Value, row);
            }
            string sort = (string)rule["sort"];
            if (!string.IsNullOrEmpty(sort)) rows = rows.OrderBy(r => Get(r, sort), StringComparer.Ordinal).ToList();
            return JsonConvert.SerializeObject(rows);
        }

        #endregion

        /// <summary>몰 상품코드 -> 마스터코드 [{pcode, master_code}] (회원사 상품 DB 의 shop_slave).</summary>
        public string GetOMPCodeMap(string key, string cid, string site_code, string site_id, string data)
        {
            Session s = Need(key, null);
            if (cid != s.MemberId) throw new SoapFaultException("회원 아이디가 올바르지 않습니다.");
            string[] codes = (data ?? "").Split('|').Where(o => o != "").ToArray();
            if (codes.Length == 0) return "[]";
            var args = new List<object> { site_code, site_id };
            args.AddRange(codes);
            return db.Query(string.Format("select reg_code as pcode, code as master_code from `{0}`.`shop_slave` where site_code=@p0 and reg_id=@p1 and reg_code in ({1})",
                ProdDb(s), string.Join(",", codes.Select((c, i) => "@p" + (i + 2)))), args.ToArray()).ToString(Formatting.None);
        }
    }

    /// <summary>ToCsv/ToCsvOrder 가 만든 글 (base64 UTF-8, 머리줄, 값마다 큰따옴표).</summary>
    public static class Csv
    {
        public static string Decode(string data)
        {
            try { return Encoding.UTF8.GetString(Convert.FromBase64String(data ?? "")); }
            catch (FormatException) { return data ?? ""; }
        }

        public static List<Dictionary<string, string>> Parse(string text)
        {
            var lines = new List<List<string>>();
            var cur = new List<string>();
            var cell = new StringBuilder();
            bool quoted = false, any = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted)
                {
                    if (c == '"' && i + 1 < text.Length && text[i + 1] == '"') { cell.Append('"'); i++; }
                    else if (c == '"') quoted = false;
                    else cell.Append(c);
                }
                else if (c == '"') { quoted = true; any = true; }
                else if (c == ',') { cur.Add(cell.ToString()); cell.Clear(); any = true; }
                else if (c == '\r') { }
                else if (c == '\n') { if (any || cell.Length > 0) { cur.Add(cell.ToString()); lines.Add(cur); } cur = new List<string>(); cell.Clear(); any = false; }
                else { cell.Append(c); any = true; }
            }
            if (any || cell.Length > 0) { cur.Add(cell.ToString()); lines.Add(cur); }
            if (lines.Count == 0) return new List<Dictionary<string, string>>();
            var head = lines[0];
            return lines.Skip(1).Select(l => Enumerable.Range(0, head.Count).ToDictionary(i => head[i], i => i < l.Count ? l[i] : "")).ToList();
        }
    }
}
