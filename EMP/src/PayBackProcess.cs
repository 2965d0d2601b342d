/*
 * Turns settlement lines (DOrderData) into order_payback rows and writes them with an insert that
 * updates on a duplicate key, so a line received again replaces the stored one. AddPayBackDataNew
 * does the writing: it builds each row with ToPayBackRow, whose uniq comes from GetUniq, and
 * copies a known settlement date onto the matching order. UploadPayBackCopy feeds it from a pasted
 * table by passing that table through the server-side conversion in ParseCopyData, then writes
 * per-line results back into the table and an exported workbook.
 */
using CommonData;
using CommonLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 정산(order_payback) 저장/삭제. 정산수집(WorkBackGround.CompleteScrapPayBack)과 붙여넣기 정산등록(TabOrderDetailCopyWindow)이 쓴다.
    /// 한 정산 줄은 판매처/아이디/주문번호/상품코드/옵션/정산일로 만든 uniq 해쉬로 구분해서, 같은 정산을 다시 받으면 덮어쓴다.
    /// </summary>
    public static class PayBackProcess
    {
        /// <summary>
        /// Shared by every call in the process, so two batches never interleave their inserts.
        /// </summary>
        private static readonly object lockPayBackInsert = new object();

        public static bool CheckDate(DateTime sdate, DateTime edate, int day)
        {
            if (edate < sdate)
            {
                MessageBox.Show("시작일이 종료일보다 클수 없습니다. 검색일을 다시 선택하세요.");
                return false;
            }
            // A span equal to day is already too long: with day 90, 89.5 days pass and exactly 90
            // is rejected. Limits below 92 show the three-month message, others the one-year one.
            if (edate.Subtract(sdate).TotalDays >= day)
            {
                MessageBox.Show(day < 92 ? "최대 검색일은 3개월입니다. 검색일을 다시 선택해주세요." : "최대 검색일은 1년입니다. 검색일을 다시 선택해주세요.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 정산 한 줄의 중복방지 해쉬 (SHA1, 40자)
        /// </summary>
        public static string GetUniq(DOrderData o)
        {
            // Seller code, seller id, order number, product code, option, the settlement day and
            // the price are joined; the time of day is dropped, and null fields join as empty.
            string key = string.Join("|", new[] { o.site_code, o.site_id, o.ocode, o.pcode, o.popt, o.remit_date.ToString("yyyy-MM-dd"), Convert.ToString(o.price) });
            using (SHA1 sha = SHA1.Create())
            {
                // SHA1 gives 20 bytes, each written as two lowercase hex digits, so the result is
                // always 40 characters.
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(key)).Select(b => b.ToString("x2")).ToArray());
            }
        }

        /// <summary>
        /// 정산 줄 값 (order_payback 컬럼)
        /// </summary>
        public static Dictionary<string, object> ToPayBackRow(DOrderData o)
        {
            var d = new Dictionary<string, object>
            {
                { "wid", AppData.User.UserID ?? "" },
                { "site_code", o.site_code ?? "" },
                { "site_id", o.site_id ?? "" },
                { "wdate", DateTime.Now },
                { "remit_date", o.remit_date },
                { "deli_date", o.deli_date },
                { "ocode", o.ocode ?? "" },
                { "pcode", o.pcode ?? "" },
                { "pname", o.pname ?? "" },
                { "popt", o.popt ?? "" },
                { "count", (int)o.count },
                { "oname", o.oname ?? "" },
                { "price", (long)o.price },
                { "deliv_price", (long)o.deliv_price },
                { "add_price1", (long)o.popt_plus_price },
                { "add_price2", (long)o.popt_price },
                { "sale_price", (long)o.price1 },
                { "tax_price", (long)AppUtils.getInt(o.fee) },
                { "wprice", (long)o.wprice1 },
            };
            // Read by reflection, so DOrderData needs properties named misc1 to misc20; null
            // values are stored as empty strings.
            for (int i = 1; i <= 20; i++)
            {
                object v = typeof(DOrderData).GetProperty("misc" + i).GetValue(o, null);
                d.Add("misc" + i, Convert.ToString(v ?? ""));
            }
            d.Add("uniq", GetUniq(o));
            return d;
        }

        /// <summary>
        /// 수집한 정산을 저장한다 (같은 uniq 는 새 값으로 바꾼다). 정산일이 정해지면 그 주문의 remit_date 도 채운다.
        /// </summary>
        /// <param name="InputType">SCRAP(수집), COPY(붙여넣기), API</param>
        /// <param name="remitDate">정산예정일 (비었으면 각 줄의 remit_date)</param>
        public static List<Dictionary<string, string>> AddPayBackDataNew(BeatMysql m, List<DOrderData> data, string InputType, string remitDate)
        {
            var ret = new List<Dictionary<string, string>>();
            if (data == null || data.Count == 0) return ret;

            DateTime fixedRemit;
            // A parsable remitDate replaces every line's remit_date before hashing, so it also
            // changes each uniq; an empty or unparsable value keeps each line's own date.
            bool useFixed = DateTime.TryParse(remitDate, out fixedRemit);

            lock (lockPayBackInsert)
            {
                foreach (DOrderData o in data)
                {
                    // Every line yields exactly one result keyed by its order number, which
                    // UploadPayBackCopy uses to find the pasted rows; it stays false until both
                    // statements succeed.
                    var result = new Dictionary<string, string> { { "ocode", o.ocode ?? "" }, { "result", "false" } };
                    try
                    {
                        if (string.IsNullOrEmpty(o.ocode) || string.IsNullOrEmpty(o.site_code))
                        {
                            result["result_msg"] = "주문번호 또는 판매처 없음";
                            ret.Add(result);
                            continue;
                        }
                        if (useFixed) o.remit_date = fixedRemit;

                        var row = ToPayBackRow(o);
                        // Column list, parameter names and update list all come from the same
                        // row.Keys, so they stay aligned and a key added in ToPayBackRow is
                        // written with no other change.
                        string cols = string.Join(",", row.Keys.Select(k => "`" + k + "`").ToArray());
                        string vals = string.Join(",", row.Keys.Select(k => "@" + k).ToArray());
                        // On a duplicate key every column except uniq and wdate takes the new
                        // value, so wdate keeps the first registration time that DeletePayBackData
                        // compares against.
                        string upd = string.Join(",", row.Keys.Where(k => k != "uniq" && k != "wdate").Select(k => string.Format("`{0}`=VALUES(`{0}`)", k)).ToArray());
                        var param = new List<object>();
                        foreach (var kv in row) { param.Add("@" + kv.Key); param.Add(kv.Value); }

                        DBQuery.Execute(m, string.Format("insert into {0} ({1}) values ({2}) on duplicate key update {3}", AppData.TB_PayBack, cols, vals, upd), param.ToArray());
                        // A default or placeholder date before 2000 is not copied; the update
                        // reaches every order row with that seller code, seller id and order
                        // number.
                        if (o.remit_date > new DateTime(2000, 1, 1))
                        {
                            DBQuery.Execute(m, string.Format("update {0} set remit_date=@remit where site_code=@sc and site_id=@sid and ocode=@ocode", AppData.TB_Order),
                                "@remit", o.remit_date, "@sc", o.site_code, "@sid", o.site_id ?? "", "@ocode", o.ocode);
                        }
                        result["result"] = "true";
                        result["uniq"] = Convert.ToString(row["uniq"]);
                    }
                    catch (Exception ex)
                    {
                        // An exception fails only this line, and the loop continues.
                        result["result_msg"] = ex.Message;
                    }
                    ret.Add(result);
                }
            }
            return ret;
        }

        /// <summary>
        /// 오래된 정산 자료 지우기 (before 보다 먼저 등록된 것)
        /// </summary>
        public static int DeletePayBackData(BeatMysql m, DateTime before)
        {
            try
            {
                return DBQuery.Execute(m, string.Format("delete from {0} where wdate < @before", AppData.TB_PayBack), "@before", before);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 정산 한 줄 삭제 (삭제로그를 남긴다)
        /// </summary>
        public static bool DeleteOrder(BeatMysql m, BeatMysql m2, string number, string oname, string msg)
        {
            try
            {
                // The delete log goes to m2 only when a row was actually removed and m2 is given;
                // any exception is swallowed and reported as false.
                if (DBQuery.Execute(m, string.Format("delete from {0} where number=@number", AppData.TB_PayBack), "@number", number) > 0)
                {
                    if (m2 != null)
                    {
                        AppData.AddDeleteLog(m2, "ORDER", oname, msg);
                    }
                    return true;
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// 붙여넣은 정산 엑셀(OrderListData)을 판매처 주문 양식으로 읽어 정산으로 저장한다.
        /// 결과는 OrderListData 의 RESULT 컬럼과 ResultText 에. 실패하면 "실패" 가 든 글을 돌려준다.
        /// </summary>
        public static string UploadPayBackCopy(BeatMysql m, string SiteCode, string SiteId, ProgressBar progress, ref string ResultText, ref string ResultFileName, DataTable OrderListData, string InputType, string remitDate)
        {
            try
            {
                if (progress != null) progress.Value = 20;
                // Any error below, including a code and id pair missing from the user's malls,
                // ends in the catch and returns as a failure message.
                List<DOrderData> orders = ParseCopyData(SiteCode, SiteId, OrderListData, InputType);
                if (orders.Count < 1)
                {
                    return "정산 엑셀 데이터 분석 실패. 엑셀정보가 올바른지 확인하여 주시기 바랍니다.";
                }
                foreach (var o in orders)
                {
                    // Forced onto every parsed line because both the insert and the uniq hash use
                    // them.
                    o.site_code = SiteCode;
                    o.site_id = SiteId;
                }
                var results = AddPayBackDataNew(m, orders, InputType, remitDate);

                if (!OrderListData.Columns.Contains("RESULT")) OrderListData.Columns.Add("RESULT", typeof(string));
                int success = 0;
                foreach (var r in results)
                {
                    bool ok = r["result"] == "true";
                    if (ok) success++;
                    // 그 주문번호가 든 엑셀 줄에 (읽힌 줄과 엑셀 줄은 차례가 같지 않을 수 있다)
                    foreach (DataRow dr in OrderListData.Rows.Cast<DataRow>().Where(o => r["ocode"] != "" && o.ItemArray.Any(v => Convert.ToString(v).Trim() == r["ocode"])))
                    {
                        dr["RESULT"] = ok ? "성공" : "정산저장 실패 (" + (r.ContainsKey("result_msg") ? r["result_msg"] : "") + ")";
                    }
                }
                // 결과 엑셀 (주문 붙여넣기 UploadOrderCopy 와 같이)
                try
                {
                    // Export errors are ignored, which leaves ResultFileName as it was passed in.
                    string file = AppUtils.GetTempFileName(AppData.TempPath, "xls");
                    Yogesh.ExcelXml.ExcelXmlWorkbook.DataSetToWorkbook(OrderListData.DataSet).Export(file);
                    ResultFileName = file;
                }
                catch (Exception) { }
                if (progress != null) progress.Value = progress.Maximum;
                // With 10 results of which 7 succeeded this reads 총 10건 중 7건 정산등록 성공, and it is
                // both stored and returned.
                ResultText = string.Format("총 {0}건 중 {1}건 정산등록 성공", results.Count, success);
                return ResultText;
            }
            catch (Exception ex)
            {
                return "정산등록 실패 : " + ex.Message;
            }
        }

        /// <summary>
        /// 붙여넣은 표를 판매처 양식(AMP 변환)으로 주문 자료로 바꾼다 (주문 붙여넣기와 같은 변환)
        /// </summary>
        private static List<DOrderData> ParseCopyData(string SiteCode, string SiteId, DataTable OrderListData, string InputType)
        {
            // First throws when the user has no mall with this code and id.
            DShopInfo si = AppData.User.Malls.Where(o => o.Code.Equals(SiteCode) && o.ID.Equals(SiteId)).First().ToDShopInfo();
            BaseShop shop = new BaseShop();
            shop.wc = new BeatHttp();
            shop.AMPProgramHomeDir = AppData.User.ProgramData["homedir"];
            shop.AMPProgramHomeUrl = AppData.User.ProgramData["homeurl"];
            shop.AMPProgramHomeUrlRead = AppData.User.ProgramData["homeurl_read"];
            shop.AMPProgramCode = AppData.User.ProgramCode;

            List<string> csv = new List<string>();
            // Header and rows skip RESULT so results from an earlier run are not parsed; inside
            // cells carriage returns are removed and tabs and line feeds become spaces, keeping
            // one record per line with a fixed column count.
            csv.Add(string.Join("\t", OrderListData.Columns.Cast<DataColumn>().Where(c => c.ColumnName != "RESULT").Select(c => c.ColumnName).ToArray()));
            foreach (DataRow dr in OrderListData.Rows)
            {
                csv.Add(string.Join("\t", OrderListData.Columns.Cast<DataColumn>().Where(c => c.ColumnName != "RESULT")
                    .Select(c => System.Text.RegularExpressions.Regex.Replace(Convert.ToString(dr[c]).Replace("\r", ""), @"\t|\n", " ")).ToArray()));
            }
            string filename = shop.wc.FileDownload(string.Join("\n", csv.ToArray()), AppUtils.GetTempFileName("csv"));
            // The seller id is sent as its default-code-page bytes written as decimal numbers and
            // joined, so ab becomes 9798.
            string siteid = string.Concat(Encoding.Default.GetBytes(SiteId).Select(b => Convert.ToString(b)).ToArray());
            string upFile = shop.UploadWebFile(SiteCode, siteid, filename);
            string dllCode = string.IsNullOrEmpty(si.dll_code) ? SiteCode : si.dll_code;
            string xml = AppData.AmpEnt.GetOrderXMLFromCSV(AppData.User.AMPKey, AppData.User.ProgramCode, "", SiteCode, SiteId, upFile, "", "", dllCode);
            return shop.GetScrapOrderDataByCSV(si, ScrapOrderType.COPY_공통, xml);
        }
    }
}
