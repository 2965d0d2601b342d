/*
 * Builds the column layout for one customer's order-sheet export and turns queried orders into
 * rows in that layout. MakeExcelInfoM1937 starts from the shared template, then replaces its
 * ExcelForm rows with a fixed field list. GetOutputDataSet takes a DataSet of that shape, lets
 * OrderProcess load and process the orders, and writes one output row per option segment of each
 * order. Per-field rules keyed on site_code rewrite values along the way. The order of the
 * ExcelForm rows matters, because later fields read values that earlier fields have already
 * written.
 */
using CommonLib;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace EMP
{
    /// <summary>
    /// 회사 맞춤 주문서양식 - 임직원몰(M1937)
    /// </summary>
    public class MakeExcelM1937
    {
        /// <summary>
        /// 회사 맞춤 주문서 양식 표준 DataTable
        /// </summary>
        public static DataSet MakeExcelInfoM1937()
        {
            // Starts from the shared template so the FormInfo table and its other settings keep
            // their defaults; only the entries changed below differ for this layout.
            DataSet ds = OrderProcess.MakeExcelInfo();

            //구매확정
            ds.Tables["FormInfo"].Rows[0]["deliv_word_after"] = "O";

            #region ExcelForm 테이블
            // Drops the template's default layout before rebuilding it. Each row holds the output
            // field key first and its header caption second. GetOutputDataSet creates one column
            // per row in this exact order, so moving "count" after "price" or "misc1"/"misc2"
            // before "site_name"/"ocode" would change the results.
            ds.Tables[AppData.TB_ExcelForm].Rows.Clear();
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("number", "DB", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("etc1", "출력", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("wdate", "등록일", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("odate", "주문일", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("cdate", "결제일", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("ddate", "배송희망일", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("wid", "등록자", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("site_name", "발주처", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("customer", "배송처", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("pname", "상품명", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("popt_sum", "옵션", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("pcode", "제품코드", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("count", "수량", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("wprice1", "발주처공급가", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("wprice2", "업체원가", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("price", "판매가", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("deliv_price", "배송료", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("sum_deliv_method", "착불", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("ocode", "주문번호", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("oname", "주문자", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("otel", "주문자전화", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("ohtel", "주문자핸드폰", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("oemail", "주문자이메일", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("name", "수령자", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("gname", "받는사람", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("gtel", "전화", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("ghtel", "핸드폰", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("gzip", "우편번호", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("gaddress", "주소", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("msg", "배송메세지", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("msg2", "어드민메세지(비고)", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("msg3", "C/S메세지", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("msg_card", "카드메세지", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("etc2", "발주확인", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("etc3", "교환접수", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("etc4", "반품확인", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("etc5", "취소확인", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("sender", "배송사", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("sendno", "송장번호", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("etc6", "송장전송", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("etc7", "CS완결", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("misc1", "기타1", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("misc2", "기타2", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("misc3", "기타3", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("misc4", "기타4", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("state", "상태", "", "");
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("cancel_flag", "구분", "", "");
            // Last field of the layout; rows added after it would appear as extra trailing columns
            // in the output table.
            ds.Tables[AppData.TB_ExcelForm].Rows.Add("ordkey_A012", "발주키(LOTTE닷컴)", "", "");
            #endregion
            return ds;
        }

        /// <summary>
        /// 주문 query에 대해 정의된 양식에 맞춰서 output 데이타셋을 생성함.
        /// </summary>
        /// <param name="m">MySQL</param>
        /// <param name="query">query</param>
        /// <param name="FormTable">양식 정의 테이블</param>
        /// <param name="type">주문서에 해당하는 타잎</param>
        /// <returns></returns>
        public static DataSet GetOutputDataSet(BeatMysql m, string query, bool Grouping, DataSet FormTable, OutputType type)
        {
            // The result holds two tables: "OUTPUT" with the formatted rows, and a copy of the
            // order query's NUMBER_BAK table.
            DataSet data = new DataSet();

            //주문 모음
            DataSet ordData = OrderProcess.GetOutputDataSet(m, query);
            // FormTable must contain a "FormInfo" table and an ExcelForm table, for example the
            // DataSet from MakeExcelInfoM1937. A missing table yields null here and fails at first
            // use.
            var ordFormTable = FormTable.Tables["FormInfo"];
            var xlsDataMap = FormTable.Tables[AppData.TB_ExcelForm];

            //주문을 excel output으로 변환
            OrderProcess.ProcOrderDataSet(ordData.Tables[0], ordFormTable, m, Grouping, type, null);

            #region excel output 만들기
            string outType = "OUTPUT";

            data.Tables.Add(outType);
            // Copy() is needed because a DataTable can belong to only one DataSet, and adding the
            // original would throw.
            data.Tables.Add(ordData.Tables["NUMBER_BAK"].Copy());

            var dt = data.Tables[outType];

            // Every output column is created with only a name, so all columns are string-typed and
            // every value below is written as text.
            foreach (DataRow row in xlsDataMap.Rows)//컬럼 작성
            {
                dt.Columns.Add(row["field"].ToString());
            }

            int counter = 0;
            foreach (DataRow row in ordData.Tables[0].Rows)//데이타 작성
            {
                // Splits the combined option text on '┗', and each segment becomes its own output
                // row. Text with no separator, including an empty string, gives exactly one
                // segment, so every order produces at least one row.
                var options = Convert.ToString(row["popt_sum"]).Split('┗').ToList();
                foreach (string opt in options)
                {
                    counter++;
                    DataRow newrow = dt.NewRow();
                    // Columns are filled in layout order, and earlier values in newrow are visible
                    // to later cases; the "price" rule reads newrow["count"] for this reason.
                    foreach (DataColumn column in dt.Columns)
                    {
                        string value = "";

                        // Seeds the value from the order column of the same name. Layout fields
                        // with no matching order column start as "", and a failed read also leaves
                        // "".
                        if (ordData.Tables[0].Columns.Contains(column.ColumnName.ToString()))
                        {
                            try
                            {
                                value = row[column.ColumnName].ToString().Trim();
                            }
                            catch
                            {
                                value = "";
                            }
                        }

                        //테이블에 정의된 필드명들(FormDefine)
                        switch (column.ColumnName.ToString())
                        {
                            // Each output row shows its own option segment instead of the full
                            // combined text. For B378 the product name is appended directly after
                            // the segment, with no separator.
                            case "popt_sum":
                                value = opt;
                                if (row["site_code"].Equals("B378"))
                                    value += Convert.ToString(row["pname"]);
                                break;
                            case "ocode":
                                // For A077 only the text before the first space is kept as the
                                // order code, and the second space-separated piece is stored in
                                // the source row's misc2. Because "misc2" is a later column, that
                                // piece then appears in the misc2 output. For example, "123 45"
                                // gives ocode "123" and misc2 "45".
                                if (row["site_code"].Equals("A077"))
                                {
                                    var tmp = Convert.ToString(row["ocode"]).Split(' ');
                                    value = tmp[0];
                                    row["misc2"] = tmp.Length > 1 ? tmp[1] : "";
                                }
                                break;
                            case "sum_deliv_method":
                                // The raw delivery method is translated through the FormInfo
                                // settings for this output type, then reduced to a flag: exactly
                                // "O" stays "O", and anything else, including an empty string,
                                // becomes "X".
                                value = OrderProcess.GetCustomDelivWord(ordFormTable, Convert.ToString(row["sum_deliv_method"]), type);
                                if (!value.Equals("O")) value = "X";
                                break;
                            case "deliv_price":

                                // Orders marked 착불 show a delivery charge of "0" regardless of the
                                // stored amount.
                                if (row["deliv_method"].Equals("착불"))
                                    value = "0";
                                break;
                            case "site_name":
                                // Replaces the stored site name with a fixed display name for the
                                // listed codes. Any other code falls back to AppData.GetSiteName.
                                switch (Convert.ToString(row["site_code"]))
                                {
                                    case "A004": value = "CJmall"; break;
                                    case "A012":
                                        value = "롯데닷컴"; break;
                                    case "A077":
                                        value = "샵N"; break;
                                    case "A100":
                                        value = "롯데홈쇼핑"; break;
                                    case "A118":
                                        value = "NS홈쇼핑"; break;
                                    case "A131":
                                        value = "HMALL"; break;
                                    case "B118":
                                        // For B118 the label depends on both the product name and
                                        // misc1. If misc1 is neither "카드" nor "통장", the value
                                        // seeded from the site_name column is kept unchanged.
                                        if (Convert.ToString(row["pname"]).Contains("[임직원"))
                                        {
                                            if (row["misc1"].Equals("카드")) value = "복지몰(카드)";
                                            else if (row["misc1"].Equals("통장")) value = "복지몰(현금)";
                                        }
                                        else
                                        {
                                            if (row["misc1"].Equals("카드")) value = "동서이샵(카드)";
                                            else if (row["misc1"].Equals("통장")) value = "동서이샵(현금)";
                                        }
                                        break;
                                    case "B378": value = "쿠팡"; break;
                                    case "B430": value = "위메프"; break;
                                    case "B502": value = "쇼핑몰(홈플러스)"; break;
                                    case "B616":// 신규 동서이샵/복지몰
                                        // For B616, when misc1 is empty, misc2's content moves
                                        // into misc1 and misc2 is cleared. Since the misc columns
                                        // come after site_name, the output shows the moved values.
                                        // On a later option row of the same order, misc1 is no
                                        // longer empty, so the move happens only once.
                                        if (Convert.ToString(row["misc1"]) == "")
                                        {
                                            row["misc1"] = row["misc2"];
                                            row["misc2"] = "";
                                        }

                                        // Unlike B118, B616 never keeps the seeded value: a name
                                        // containing "임직원" chooses the first label, and misc1
                                        // containing "카드" chooses "(카드)"; anything else, including
                                        // empty, chooses "(현금)".
                                        value = Convert.ToString(row["pname"]).Contains("임직원") ? "복지몰" : "동서이샵";
                                        value += Convert.ToString(row["misc1"]).Contains("카드") ? "(카드)" : "(현금)";
                                        break;
                                    case "B1012":// 신규 동서이샵/복지몰
                                        // B1012 sets a label only for the two exact misc1 values
                                        // and otherwise keeps the seeded site name.
                                        value = row["misc1"].Equals("카드") ? "복지몰(카드)" : row["misc1"].Equals("통장") ? "복지몰(현금)" : value;
                                        break;
                                    default: value = AppData.GetSiteName(Convert.ToString(row["site_code"])); break;
                                }
                                break;
                            case "pcode":
                                if (row["site_code"].Equals("A131"))
                                {
                                    try
                                    {
                                        // For A131 everything from the first space onward is
                                        // removed, for example "AB12 blue" becomes "AB12".
                                        value = Regex.Replace(value, " .*", "");
                                    }
                                    catch { }
                                }
                                break;
                            case "customer":
                                // An empty customer code is shown as "자체"; any other code is
                                // resolved to a name through AppData.
                                value = string.IsNullOrEmpty(value) ? "자체" : AppData.GetCustomerName(value);
                                break;

                            case "msg2":
                                // Commas are removed from the admin message text before it is
                                // written.
                                value = value.Replace(",", "");
                                break;
                            case "count":
                                switch (Convert.ToString(row["site_code"]))
                                {
                                    case "A001":
                                        if (opt.Contains("선택") || opt.Contains("원"))
                                        {
                                            try
                                            {
                                                // For A001, when the option segment mentions "선택" or
                                                // "원", the quantity is taken from the digits between
                                                // "/" or "-" and "개". For example, "블랙-3개" gives
                                                // "3". Regex.Match does not throw when nothing
                                                // matches; it returns an empty group, so the count
                                                // becomes "".
                                                value = Regex.Match(opt, "[/-]{1}([0-9]+)개").Groups[1].Value;
                                            }
                                            catch { }
                                        }
                                        break;
                                    case "A006":
                                        if (opt.Contains("종류") || opt.Contains("원"))
                                        {
                                            try
                                            {
                                                // Same extraction as A001, but triggered by "종류" or
                                                // "원" in the option segment.
                                                value = Regex.Match(opt, "[/-]{1}([0-9]+)개").Groups[1].Value;
                                            }
                                            catch { }
                                        }
                                        break;
                                }
                                break;
                            case "price":
                                switch (Convert.ToString(row["site_code"]))
                                {
                                    case "A001":
                                    case "A006":
                                        if (opt.Contains("선택"))
                                        {
                                            try
                                            {
                                                // For a "선택" option, each "-N원" amount in popt_plus
                                                // is paired by position with the N-th "-N개" count.
                                                // The sum of amount times count is subtracted from
                                                // the price. For example, amounts [1000, 500] with
                                                // counts [2, 1] give 2500, so a price of 10000
                                                // becomes 7500. Mismatched list lengths or
                                                // non-numeric text throw, and the catch keeps the
                                                // original price.
                                                var opt_plus = Regex.Matches(Convert.ToString(row["popt_plus"]), @"[/-]{1}([0-9]+)원").Cast<Match>().Select(o => o.Groups[1].Value).ToArray();
                                                var opt_count = Regex.Matches(Convert.ToString(row["popt_plus"]), @"[/-]{1}([0-9]+)개").Cast<Match>().Select(o => o.Groups[1].Value).ToArray();

                                                var opt_sum = 0;
                                                for (int i = 0; i < opt_plus.Length; i++)
                                                {
                                                    opt_sum += Convert.ToInt32(opt_plus[i]) * Convert.ToInt32(opt_count[i]);
                                                }

                                                value = Convert.ToString(Convert.ToInt32(value) - opt_sum);
                                            }
                                            catch { }
                                        }
                                        else if (opt.Contains("원"))
                                        {
                                            try
                                            {
                                                // The unit price is taken from the option's "-N원"
                                                // and multiplied by this row's already-computed
                                                // count column. For example, "-1500원" with count "2"
                                                // gives "3000". An empty match or empty count
                                                // throws, and the catch leaves the extracted text as
                                                // is.
                                                value = Regex.Match(opt, "[/-]{1}([0-9]+)원").Groups[1].Value;
                                                value = Convert.ToString(Convert.ToInt32(value) * Convert.ToInt32(newrow["count"]));
                                            }
                                            catch { }
                                        }
                                        break;
                                    case "A004":
                                    case "A100":
                                    case "B378":
                                        // For these sites the stored price is a unit price and is
                                        // multiplied by the source row's quantity, for example
                                        // 5000 × 3 = 15000. The source quantity is used here, not
                                        // the per-option count.
                                        value = Convert.ToString(Convert.ToInt32(value) * Convert.ToInt32(row["count"]));
                                        break;
                                    case "A012":
                                    case "A027":
                                    case "A118":
                                    case "A131":
                                        // For these sites the exported price is replaced entirely
                                        // by the wprice2 value.
                                        value = Convert.ToString(row["wprice2"]);
                                        break;
                                    case "A112":
                                        // For A112 the delivery charge is added to the price
                                        // unless the order is 착불, for example 20000 + 3000 =
                                        // 23000.
                                        if (!row["deliv_method"].Equals("착불"))
                                            value = Convert.ToString(Convert.ToInt32(value) + Convert.ToInt32(row["deliv_price"]));
                                        break;
                                }
                                break;
                            case "name":
                                // The recipient column always mirrors gname, whatever a name
                                // column in the order data holds.
                                value = Convert.ToString(row["gname"]);
                                break;
                            default: break;
                        }
                        // Every layout column is written for each row, so columns with no source
                        // and no rule end up as "".
                        newrow[column.ColumnName] = value;
                    }
                    dt.Rows.Add(newrow);
                }
            }
            #endregion excel output 만들기

            return data;
        }
    }
}
