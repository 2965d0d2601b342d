/*
 * Marks orders that fall in the '도서산간' zip areas, computes group and uniqueness hash keys, and
 * inserts new orders into the order table. FindAndSetOutskirts and SetOutSkirtToOrder read the
 * same user-data rules: standard "0" rows are zip-prefix rules, standard "2" rows are exceptions
 * tied to a prefix rule through their name, and standard "1" rows are exact zips. The list
 * overload of AddOrderDataNew holds lockOrderInsert for the whole batch. It loads the shared field
 * list, mapping option and overlap candidates once, then calls the single-order overload for each
 * order. That overload fills defaults, builds the hash expressions, inserts the row and updates
 * sales counters. Most methods swallow exceptions and return a fallback value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web.Services;
using C1.Win.C1Command;
using C1.Win.C1FlexGrid;
using C1.Win.C1SuperTooltip;
using CommonData;
using CommonLib;
using EMPRunner;
using mshtml;
using System.Xml.Linq;
using MySql.Data.MySqlClient;
using MoreLinq;

namespace EMP
{
    public partial class OrderProcess
    {
        // The mall's own text (src_pname, src_popt, copied before the insert) as getUniqHashKeys' choices use; DefaultGroupHashKeys stays in OrderProcess.cs (this copy named columns order_master lacks).
        public static string DefaultUniqHashKeys = "site_code,site_id,ocode,oname,pcode,src_pname,src_popt,count";

        /// <summary>
        /// Sets outskirts to 1 only on the given in-memory rows and never writes to the database.
        /// Prefix rules run first, then exact-zip rules. Example: a rule with gzip "537" and tel
        /// "신" expects 5 digits, so row gzip "53711" matches. A standard "2" row named "537" with
        /// the same tel and gzip "537-11" removes it again.
        /// </summary>
        public static void FindAndSetOutskirts(BeatMysql m, List<DataRow> data)
        {

            try
            {
                bool gZipError = false;
                // Loads every '도서산간' rule once. Later steps filter this table in memory instead of
                // querying again.
                var sql = string.Format("select * from {0} where type='도서산간'", AppData.TB_UserData);
                using (DataSet ds = m.GetDataSet(sql, "temp"))
                {
                    // MoreLinq's ForEach visits each prefix rule. A return inside the lambda only
                    // ends the current rule.
                    ds.Tables["temp"].AsEnumerable().Where(o => o["standard"].ToString() == "0")
                        .ForEach(o =>
                        {
                            // The expected zip length is counted after dashes are removed: 5 when
                            // tel is "신", otherwise 6.
                            int gzipLength = Convert.ToString(o["tel"]).Equals("신") ? 5 : 6;
                            // An empty tel marks a rule that has no length option. Such a rule is
                            // not applied; it only raises the error flag when some row shares its
                            // prefix.
                            bool gZiplenCheckFlag = string.IsNullOrEmpty(Convert.ToString(o["tel"]));
                            // The three-digit prefix is always required, because && binds looser
                            // than |. The length test is waived only when the tel is empty. A zip
                            // shorter than three characters never matches.
                            var redata =
                                data.Where(row =>
                                    row["gzip"].ToString().Length >= 3 &&
                                    row["gzip"].ToString().Substring(0, 3).Equals(Convert.ToString(o["gzip"])) &&
                                    row["gzip"].ToString().Replace("-", "").Length == gzipLength | gZiplenCheckFlag)
                                    .ToList();

                            // Example: rule gzip "123" with empty tel, and a row with gzip
                            // "123-456". The row matches on the prefix alone, so the flag is set
                            // and nothing is marked for this rule.
                            if (redata.Count > 0 & gZiplenCheckFlag)
                            {
                                gZipError = true;
                                return;
                            }

                            // Exceptions are the rows whose name equals this rule's gzip, with
                            // standard "2" and the same tel.
                            ds.Tables["temp"].AsEnumerable().Where(o2 =>
                                o["gzip"].Equals(o2["name"]) && o2["standard"].ToString() == "2" &&
                                o2["tel"].ToString() == o["tel"].ToString()).ForEach(o2 =>
                                {
                                    // An exception removes a row only when both zips match with
                                    // dashes stripped and the row has this rule's expected length.
                                    redata.RemoveAll(
                                        row =>
                                            row["gzip"].ToString().Replace("-", "")
                                                .Equals(Convert.ToString(o2["gzip"]).Replace("-", "")) &&
                                            row["gzip"].ToString().Replace("-", "").Length == gzipLength);
                                });

                            redata.ForEach(row => { row["outskirts"] = 1; });
                        });

                    // Exact-zip rules compare the whole zip with dashes stripped. They need no
                    // length or tel check, and they still run when the error flag is set.
                    ds.Tables["temp"].AsEnumerable().Where(o => o["standard"].ToString() == "1")
                        .ForEach(o =>
                        {
                            data.Where(row => row["gzip"].ToString().Replace("-", "")
                                .Equals(Convert.ToString(o["gzip"]).Replace("-", ""))).ForEach(row =>
                                {
                                    row["outskirts"] = 1;
                                });
                        });

                    // The warning goes out once per call, no matter how many prefix rules had an
                    // empty tel.
                    if (gZipError)
                    {
                        // The message box runs on its own thread so the caller does not wait for
                        // the user. Any exception there is swallowed.
                        Thread t1 = new Thread(() =>
                        {
                            try
                            {
                                AppData.DoConfirmOnlyOK(
                                    string.Format(
                                        "도서산간지역 리스트에 추가된 항목 중 <b><font color='red'>우편번호앞3자리</font></b> 옵션이\r\n변경되어습니다. 해당 항목 수정 후 도서산간지역을 적용하시기 바랍니다. \r\n<a href='{0}/help/notice_view.html?no=4274'>공지사항</a>",
                                        Program.a.EMPurl), "실패", "OutSkirtsList20160108", true);
                            }
                            catch
                            {
                            }
                        });
                        // The apartment state comes from Program.DefState and must be set before
                        // Start, or SetApartmentState throws.
                        t1.SetApartmentState(Program.DefState);
                        t1.Start();
                    }

                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns the rule whose number is pk, plus every rule whose name equals its gzip, sorted
        /// by number ascending. When pk matches no row, Rows[0] throws and the method returns null.
        /// </summary>
        public static DataTable GetOutSkirtsByOne(BeatMysql m, long pk)
        {
            try
            {
                DataTable redt;

                using (DataSet ds = m.GetDataSet(string.Format("select * from {0} where type='도서산간' and number={1}", AppData.TB_UserData, pk), "tt"))
                {
                    // Only a prefix rule restricts the second query to rows with the same tel, as
                    // FindAndSetOutskirts does in memory. Other standards leave the tel clause
                    // empty.
                    string tel = ds.Tables[0].Rows[0]["standard"].Equals("0")
                        ? string.Format(" and tel='{0}'", MySqlHelper.EscapeString(Convert.ToString(ds.Tables[0].Rows[0]["tel"])))
                        : "";

                    // number={1} keeps the requested rule in the result even when its own name
                    // differs from its gzip.
                    redt = m.GetDataSet(string.Format("select * from {0} where type='도서산간' and (number={1} or name='{2}') {3} order by number asc", AppData.TB_UserData,
                        pk, MySqlHelper.EscapeString(Convert.ToString(ds.Tables[0].Rows[0]["gzip"])), tel), "tt").Tables[0];

                }

                return redt;

                
            }
            catch (Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// Applies one rule and its exceptions straight to the order table, limited by the caller's
        /// extra SQL condition. Every order that changes from outskirts 0 to 1 gets a log entry.
        /// When GetOutSkirtsByOne returns null, tb.Rows throws, the catch swallows it, and nothing
        /// is updated.
        /// </summary>
        public static void SetOutSkirtToOrder(BeatMysql m, int skirtPK, string OrderWhere)
        {
            try
            {
                using (var tb = GetOutSkirtsByOne(m, skirtPK))
                {
                    string where = "";
                    // The placeholders are the table, the "outskirts='0'" filter and the rule
                    // condition built below.
                    string sql = "select number from {0} where {1} and {2}";

                    // "1" is always true in SQL, so an empty filter joins cleanly after "and" and
                    // matches all orders.
                    if (string.IsNullOrEmpty(OrderWhere))
                    {
                        OrderWhere = "1";
                    }

                    foreach (DataRow tbr in tb.Rows)
                    {
                        if (tbr["standard"].ToString() == "0")
                        {
                            // Collects the exception zips for this prefix rule as a quoted,
                            // escaped list, for example "'53711','53712'".
                            string otherStr = string.Join(",", tb.AsEnumerable().Where(o =>
                                Convert.ToString(o["name"]).Equals(tbr["gzip"].ToString()) && Convert.ToString(o["standard"]).Equals("2")).Select(o => string.Format("'{0}'", MySqlHelper.EscapeString(Convert.ToString(o["gzip"])))).ToArray());
                            where = string.Format(
                                "(gzip like '{0}%' and replace(gzip,'-','') not in ({1}) and length(replace(gzip,'-','')) = {2}) and {3}",
                                MySqlHelper.EscapeString(tbr["gzip"].ToString().Replace("-", "")),
                                string.IsNullOrEmpty(otherStr) ? "''" : otherStr,
                                Convert.ToString(tbr["tel"]).Equals("신") ? 5 : 6,
                                OrderWhere
);
                        }
                        else if (tbr["standard"].ToString() == "1")
                        {
                            where = string.Format(
                                "(replace(gzip,'-','') = '{0}') and {1}",
                                MySqlHelper.EscapeString(tbr["gzip"].ToString().Replace("-", "")), OrderWhere);
                        }
                        // Only the outskirts column is written.
                        var field = new Dictionary<string, string>();
                        field["outskirts"] = "1";
                        // The numbers are read before the update, so pks holds exactly the orders
                        // still at '0' that the update will switch.
                        using (var ds = m.GetDataSet(string.Format(sql, AppData.TB_Order,
                            "outskirts='0'", where), AppData.TB_Order))
                        {
                            int[] pks = ds.Tables[0].AsEnumerable().Select(o => Convert.ToInt32(o["number"])).ToArray();
                            // The update reuses the rule condition without the outskirts='0'
                            // filter. Orders already at 1 are rewritten to 1, but they are not in
                            // pks and get no log entry.
                            if (m.Update(AppData.TB_Order, field,
                                where, false, 1, 500))
                            {
                                // Log entries are written only when Update reports success.
                                pks.ToList().ForEach(pk =>
                                {
                                    OrderProcess.AddOrderLog(m, pk,
                                        "사용자 직접 명령으로 도서산간지역 설정이 적용 되었습니다.");
                                });
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stores a CRC32 of the chosen columns in groupkey for the listed order numbers. An empty
        /// array returns before any SQL runs.
        /// </summary>
        public static void UpdateGroupKeyHash(BeatMysql m, long[] order_pks, bool forceUpdate, string forceGroupKey = "", bool subGroupKey = false)
        {
            if (order_pks.Length == 0)
            {
                return;
            }
            try
            {
                // The shared config is filled with the default once, so later callers see a
                // non-empty OrderGroupKey.
                if (string.IsNullOrEmpty(AppData.ConfigRow.OrderGroupKey))
                {
                    AppData.ConfigRow.OrderGroupKey = DefaultGroupHashKeys;
                }

                // A forced key is used as the whole crc32 argument. Otherwise the column list is
                // concatenated: SelbevoGroupKey2 when subGroupKey is set, the configured key
                // otherwise.
                string groupKey = !string.IsNullOrEmpty(forceGroupKey)
                    ? string.Format("crc32({0})", forceGroupKey)
                    : string.Format("crc32(concat({0}))", subGroupKey ? AppData.SelbevoGroupKey2 : AppData.ConfigRow.OrderGroupKey);

                // Example: pks {5, 9} with forceUpdate false give "number in (5,9) and groupkey =
                // 0". Rows that already have a group key are kept.
                string sql = string.Format("UPDATE {0} SET groupkey = {1} where number in ({2}) {3}", AppData.TB_Order, groupKey, string.Join(",", order_pks.Select(o => Convert.ToString(o)).ToArray()), (forceUpdate ? "" : "and groupkey = 0"));
                m.Execute(sql, false, 1, 500, false);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns the stored groupkey as text, or "" when the query throws.
        /// </summary>
        public static string GetGroupKeyByOrderPK(BeatMysql m, long order_pk)
        {
            try
            {
                var sql = string.Format("SELECT groupkey from {0} where number = {1}", AppData.TB_Order, order_pk );
                return m.SelectFieldQuery(sql);
            }
            catch (Exception)
            {
            }

            return "";
        }

        /// <summary>
        /// Lists every order number sharing the given groupkey.
        /// </summary>
        public static long[] GetOrderPKSByGroupKey(BeatMysql m, long groupkey)
        {
            try
            {
                var sql = string.Format("SELECT number from {0} where groupkey = {1}", AppData.TB_Order, groupkey);
                return m.GetDataSet(sql, "tttt").Tables[0].AsEnumerable().Select(o => Convert.ToInt64(o["number"])).ToArray();
            }
            catch (Exception)
            {
            }

            // On failure the result is a one-element array holding 0, not an empty array.
            return new long[1];
        }

        /// <summary>
        /// Maps an overlap_mode choice to the comma-separated columns that define a unique order.
        /// Unknown text falls back to DefaultUniqHashKeys. A null str throws on Trim; the only
        /// caller here runs inside a try.
        /// </summary>
        public static string getUniqHashKeys(string str)
        {
            var hash = OrderProcess.DefaultUniqHashKeys;
            switch (str.Trim())
            {
                case "모두":
                    hash = "site_code,site_id,ocode,oname,gname,src_pname,src_popt";
                    break;
                case "주문번호":
                    hash = "site_code,site_id,ocode";
                    break;
                case "주문번호-제품코드":
                    hash = "site_code,site_id,ocode,pcode";
                    break;
                case "주문번호-제품코드-순번(misc7)":
                    hash = "site_code,site_id,ocode,pcode,misc7";
                    break;
                case "주문번호-제품코드-순번(misc9)":
                    hash = "site_code,site_id,ocode,pcode,misc9";
                    break;
                case "주문번호-제품코드-옵션":
                    hash = "site_code,site_id,ocode,pcode,src_popt";
                    break;
                case "주문번호-제품코드-옵션-수령자명":
                    hash = "site_code,site_id,ocode,pcode,src_popt,gname";
                    break;
                case "주문번호-제품코드-옵션-수령자명-순번(misc9)":
                    hash = "site_code,site_id,ocode,pcode,src_popt,gname,misc9";
                    break;
                case "주문번호-제품코드-상품명-옵션":
                    hash = "site_code,site_id,ocode,pcode,src_pname,src_popt";
                    break;
                case "주문번호-제품코드-상품명-옵션-수령자주소":
                    hash = "site_code,site_id,ocode,pcode,src_pname,src_popt,gaddress";
                    break;
                case "주문번호-제품코드-순번(misc7)-순번(misc1)":
                    hash = "site_code,site_id,ocode,pcode,misc7,misc1";
                    break;
                case "주문번호-순번(misc9)":
                    hash = "site_code,site_id,ocode,misc9";
                    break;
                case "주문번호-제품코드-순번(misc6)":
                    hash = "site_code,site_id,ocode,pcode,misc6";
                    break;
            }
            return hash;
        }

        /// <summary>
        /// Inserts one order and returns data1 with result, __pk, UniqGroupKey and optional
        /// result_msg, overlap and invenopt entries. data1 is pruned to the table's columns before
        /// those entries are added. Any exception outside the inner tries is swallowed and data1
        /// comes back in whatever state it reached, possibly without a result key.
        /// </summary>
        public static Dictionary<string, string> AddOrderDataNew(BeatMysql m, BeatMysql m2, DOrderData data, string InputType, Dictionary<string, string> data1, string[] FieldList, int amp_match_pcode , string summaryTb, bool overlap = false)
        {
            try
            {
                #region 변환
                // For DIRECT input the caller's dictionary is used as is. Other inputs are rebuilt
                // from data, unless data is null.
                if (!InputType.Equals("DIRECT") && data != null)
                {
                    data1 = AppUtils.ToDictionary(data);
                }

                #endregion

                #region 체크

                // && binds tighter than ||, so only DETAIL_DIRECT input may have an empty pname. A
                // missing key throws KeyNotFoundException, and the outer catch returns data1.
                if (string.IsNullOrEmpty(data1["ocode"]) || string.IsNullOrEmpty(data1["site_code"]) || string.IsNullOrEmpty(data1["site_id"]) || !InputType.Equals("DETAIL_DIRECT") && string.IsNullOrEmpty(data1["pname"].Trim()))
                {
                    data1.Add("result", "false");
                    data1.Add("result_msg", "주문번호 정보를 확인 할 수 없습니다. 주문번호 정보가 정상적으로 입력 되어 있는지 확인 부탁드립니다.");
                    return data1;
                }

                // An empty writer id falls back to the current user's ID.
                if (string.IsNullOrEmpty(data1["wid"].ToString()))
                {
                    data1["wid"] = AppData.User.UserID;
                }
                #endregion

                //overlap_mode
                string uniqHashKeys = OrderProcess.DefaultUniqHashKeys;
                // Add throws when the key already exists; that aborts through the outer catch with
                // no result entry. The same holds for the later Add calls.
                data1.Add("uniqKey", "0");
                // A shop's overlap_mode picks the uniqueness columns, and its uniqKey is copied
                // along with it.
                if (data != null)
                {
                    if (data.shopInfo != null)
                    {
                        if (data.shopInfo.ContainsKey("overlap_mode"))
                        {
                            uniqHashKeys = getUniqHashKeys(data.shopInfo["overlap_mode"]);
                            data1["uniqKey"] = data.shopInfo["uniqKey"];
                        }
                    }
                }

                // 원래 uniq hash key값을 수정해서는 안되나 리더스 같은경우는 예외적으로 허용한다.
                if (data1["site_code"].ToString().Equals("L001"))
                {
                    // This column list replaces any overlap_mode choice for this site code.
                    uniqHashKeys = "site_code,site_id,ocode,pcode,misc7,misc1";
                    data1.Add("send_leadersYN", "Y");
                }

                // For this site code the uniq value comes straight from shopInfo["uniq"] instead
                // of a SHA1 expression. A null data throws here and ends in the outer catch.
                if (data1["site_code"].ToString().Equals("A777")) //키값이 존재 하지 않으면 무시 하도록 수정함
                {
                    data1.Add("uniq", data.shopInfo["uniq"]);
                }
                else
                {
                    data1.Add("uniq", string.Format("__FUNC__SHA1(CONCAT({0}))", uniqHashKeys));
                }

                #region 그룹핑 Hash

                // 원래 group hash key값을 수정해서는 안되나 특정 회원은 예외적으로 groupkey 1 groupkey2 를 사용하도록 한다.
                if (string.IsNullOrEmpty(AppData.ConfigRow.OrderGroupKey))
                {
                    AppData.ConfigRow.OrderGroupKey = OrderProcess.DefaultGroupHashKeys;
                }

                // For this one member ID the base group columns come from SelbevoGroupKey instead
                // of the configured OrderGroupKey.
                var groupKeys = AppData.User.MemberID == "sample_member"
                    ? AppData.SelbevoGroupKey
                    : AppData.ConfigRow.OrderGroupKey;

                if (AppData.User.MemberID == "sample_member")
                {
                    // A missing customer, an empty one, or "SELBEVO" switches the member to
                    // SelbevoGroupKey2.
                    if (!data1.Keys.Contains("customer") ||
                        (data1.Keys.Contains("customer") &&
                         (string.IsNullOrEmpty(data1["customer"]) || data1["customer"] == "SELBEVO")))
                    {
                        groupKeys = AppData.SelbevoGroupKey2;
                    }
                }

                // Both keys are SQL expression text marked with the __FUNC__ prefix rather than
                // literal values, so they are computed from the row's own columns.
                data1.Add("groupkey",
                    string.Format("__FUNC__CRC32(CONCAT({0}))", groupKeys));
                if (AppData.User.MemberID == "sample_member")
                {
                    // groupkey2 uses the same columns, taking the first 30 characters of an MD5
                    // instead of a CRC32.
                    data1.Add("groupkey2",
                        string.Format("__FUNC__LEFT(MD5(CONCAT({0})),30)", groupKeys));
                }

                #endregion

                // A missing or "0" private number drops the field. Otherwise dashes and every
                // non-alphanumeric character are stripped before padding.
                if (!string.IsNullOrEmpty(data1["gprivate_no"]) && data1["gprivate_no"] != "0")
                {
                    string strPrivateNo = Regex.Replace(
                             data1["gprivate_no"].Replace("-", "").Trim(),
                             "[^a-zA-Z0-9]",
                             "");
                    // Example: "123-45" becomes "12345", and eight zeros are appended to give
                    // "1234500000000". Values of 13 or more characters are kept as they are.
                    if (strPrivateNo.Length < 13)
                    {
                        int tmpCNT = 13 - strPrivateNo.Length;
                        for (int tmpI = 0; tmpI < tmpCNT; tmpI++)
                        {
                            strPrivateNo += "0";
                        }
                    }
                    // The padded value is sent as an ENCODE expression with AppData.SecureDBKey,
                    // not as plain text.
                    data1["gprivate_no"] = string.Format("__FUNC__ENCODE('{0}', '{1}')", strPrivateNo, AppData.SecureDBKey);
                }
                else
                {
                    data1.Remove("gprivate_no");
                }



                // When the Korean-syllable filter leaves nothing, the name has no Hangul. For
                // example, "John Kim" is copied into gname_eng.
                if (string.IsNullOrEmpty(data1["gname_eng"]) && !string.IsNullOrEmpty(data1["gname"]) && string.IsNullOrEmpty(Regex.Replace(data1["gname"], "[^가-힣]", "")))
                {
                    //수령자명이 영문인경우..
                    data1["gname_eng"] = data1["gname"];
                }

                //주문일자가 없을시 현재 일자로

                data1["wdate"] = "__FUNC__NOW()";
                // "0001-01-01 00:00:00" marks an unset date. The date is then replaced by the same
                // NOW() expression used for wdate.
                if (data1["cdate"] == "0001-01-01 00:00:00")
                {
                    data1["cdate"] = data1["wdate"];
                }
                if (data1["odate"] == "0001-01-01 00:00:00")
                {
                    data1["odate"] = data1["wdate"];
                }
                if (!data1.ContainsKey("remit_date") || data1["remit_date"] == "0001-01-01 00:00:00")
                {
                    // A missing or unset remit_date becomes the last day of the current month at
                    // 23:59:59, such as "-30 23:59:59" in a 30-day month.
                    data1["remit_date"] = string.Format("{0}-{1:D2} 23:59:59", DateTime.Now.ToString("yyyy-MM"), DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month) );
                }

                //배송방법 셋팅
                if (data1["notice_msg"].Contains("조건부배송"))
                {
                    // The checks run in this order and stop at the first keyword found. A notice
                    // containing several keywords takes the earliest one; a notice with none
                    // leaves deliv_method as supplied.
                    data1["deliv_method"] = "조건부배송";
                }
                else if (data1["notice_msg"].Contains("방문수령"))
                {
                    data1["deliv_method"] = "방문수령";
                }
                else if (data1["notice_msg"].Contains("퀵배송"))
                {
                    data1["deliv_method"] = "퀵배송";
                }
                else if (data1["notice_msg"].Contains("일반우편"))
                {
                    data1["deliv_method"] = "일반우편";
                }
                else if (data1["notice_msg"].Contains("설치배송"))
                {
                    data1["deliv_method"] = "설치배송";
                }

                // An empty qxpress value becomes "사용안함". A dictionary without that key is left
                // alone.
                if(data1.ContainsKey("qxpress") && string.IsNullOrEmpty(data1["qxpress"]))
                {
                    data1["qxpress"] = "사용안함";
                }

                #region 상품정보, 옵션, 원본 옵션 복사해야 합니다.

                try
                {
                    // The src_ copies must come before the column pruning and insert, because the
                    // uniq SHA1 reads src_pname and src_popt. Each copy has its own try, so a
                    // missing source key only skips that one copy.
                    if (!data1.ContainsKey("src_pname") || string.IsNullOrEmpty(data1["src_pname"]))
                    {
                        data1["src_pname"] = data1["pname"];
                    }

                }
                catch { }

                try
                {
                    if (!data1.ContainsKey("src_popt") || string.IsNullOrEmpty(data1["src_popt"]))
                    {
                        data1["src_popt"] = data1["popt"];
                    }
                }
                catch { }
                try
                {
                    if (!data1.ContainsKey("src_popt_plus") || string.IsNullOrEmpty(data1["src_popt_plus"]))
                    {
                        data1["src_popt_plus"] = data1["popt_plus"];
                    }

                }
                catch { }
                try
                {
                    if (!data1.ContainsKey("src_msg") || string.IsNullOrEmpty(data1["src_msg"]))
                    {
                        data1["src_msg"] = data1["msg"];
                    }

                }
                catch { }

                #endregion

                // ToList takes a snapshot first, since removing from a Dictionary while
                // enumerating it throws. Keys such as uniqKey survive only if the order table has
                // such a column.
                data1.Where(o => !FieldList.Contains(o.Key)).ToList().ForEach(o => data1.Remove(o.Key));
                bool result = false;
                try
                {
                    // result stays false when Insert throws. A false return from Insert also
                    // leaves result_msg unset.
                    result = m.Insert(AppData.TB_Order, data1, true);
                }
                catch (Exception ex)
                {
                    // A duplicate on the uniq index counts as an order already registered, not as
                    // an error to report.
                    if ((ex.Message.StartsWith("Duplicate entry") && ex.Message.EndsWith("for key 'uniq'")) || ex.Message.EndsWith("for key 2"))
                    {
                        data1.Add("result_msg", "이미 등록된 주문입니다.");
                    }
                    else
                    {
                        AppData.ErrorReport(ex, "누락된 데이터가 있을수도 있습니다. 본사에 문의 바랍니다.", false, false) ;
                        data1.Add("result_msg", "데이터 누락");
                    }
                }
                // The insert id is read right after the insert on the same connection m. A failed
                // insert reports "0".
                var pk = result ? Convert.ToString(m.MysqlInsertID()) : "0";
                data1.Add("result", result.ToString());
                data1.Add("__pk", pk);
                data1.Add("UniqGroupKey", uniqHashKeys);
                if (data != null)
                {
                    data1.Add("invenopt", data.invenopt);
                }

                #region 상품 주문 , 판매 , 카운팅
                // The counters below run only on success, on m2, the production connection.
                if (result.Equals(true))
                {
                    //마스터 서버에서만 돌아감
                    if (!Program.adminMode || AppData.User.ProgramDBType == AppData.ProgramDBTypes.SERVER)
                    {
                        // Without a master_code, or without the product code chosen by
                        // amp_match_pcode, no counters change.
                        if (!string.IsNullOrEmpty(data1["master_code"]))
                        {
                            // With amp_match_pcode 1 the mapping code pcode3 identifies the
                            // product. Note the || makes a non-empty pcode enough even in that
                            // mode.
                            if ((amp_match_pcode == 1 && !string.IsNullOrEmpty(data1["pcode3"])) || !string.IsNullOrEmpty(data1["pcode"]))
                            {
                                // add Summary
                                if (!string.IsNullOrEmpty(summaryTb))
                                {
                                    // One summary row per month, week and master_code is created
                                    // or incremented by this order's count and price.
                                    m2.Execute(string.Format(@"INSERT LOW_PRIORITY INTO {0}( month, week, master_code, order_cnt, order_amt ) 
                                VALUES( MONTH(NOW()), WEEK(NOW()), '{1}', '{2}', '{3}' ) ON DUPLICATE KEY UPDATE order_cnt=order_cnt+'{2}', order_amt=order_amt+'{3}'; ", summaryTb, MySqlHelper.EscapeString(data1["master_code"]), MySqlHelper.EscapeString(data1["count"]), MySqlHelper.EscapeString(data1["price"])), false, 1, 500, false);
                                }

                                // Default mall-stock statement: the product is matched on
                                // slave_reg_code. The branches below may replace it.
                                string inStoreSql = string.Format("UPDATE LOW_PRIORITY {0} SET site_buy=site_buy+'{1}' where code='{2}' and site_code='{3}' and site_id='{4}' and slave_reg_code='{5}';", AppData.TB_ShopDetailMall, MySqlHelper.EscapeString(data1["count"]), MySqlHelper.EscapeString(data1["master_code"]), MySqlHelper.EscapeString(data1["site_code"]), MySqlHelper.EscapeString(data1["site_id"]), MySqlHelper.EscapeString(amp_match_pcode == 1 ? data1["pcode3"] : data1["pcode"]));
                                if (data1["site_code"].Equals("B009"))
                                {
                                    //인터파크 일때
                                    inStoreSql = string.Format("UPDATE LOW_PRIORITY {0} SET site_buy=site_buy+'{1}' where code='{2}' and site_code='{3}' and site_id='{4}' and slave_reg_code_sub='{5}';", AppData.TB_ShopDetailMall, MySqlHelper.EscapeString(data1["count"]), MySqlHelper.EscapeString(data1["master_code"]), MySqlHelper.EscapeString(data1["site_code"]), MySqlHelper.EscapeString(data1["site_id"]), MySqlHelper.EscapeString(amp_match_pcode == 1 ? data1["pcode3"] : data1["pcode"]));
                                }
                                if (data1["site_code"].Equals("B591"))
                                {
                                    //1300K 일때
                                    data1["pcode"] = data1["pcode"] + "_" + data1["master_code"];
                                    // pcode is extended with "_" and the master_code in the
                                    // returned dictionary before the statement is built. When
                                    // amp_match_pcode is 1, pcode3 is matched instead.
                                    inStoreSql = string.Format("UPDATE LOW_PRIORITY {0} SET site_buy=site_buy+'{1}' where code='{2}' and site_code='{3}' and site_id='{4}' and slave_reg_code='{5}';", AppData.TB_ShopDetailMall, MySqlHelper.EscapeString(data1["count"]), MySqlHelper.EscapeString(data1["master_code"]), MySqlHelper.EscapeString(data1["site_code"]), MySqlHelper.EscapeString(data1["site_id"]), MySqlHelper.EscapeString(amp_match_pcode == 1 ? data1["pcode3"] : data1["pcode"]));
                                }
                                //ESM 2.0 일때 몰 판매량 1.0 으로 등록하기 
                                if (AppData.User.UsingESM2_0 && (data1["site_code"].Equals("A001") || data1["site_code"].Equals("A006") || data1["site_code"].Equals("A112")))
                                {
                                    // Enum.Parse requires the site code to be an ESM1_0ShopCode
                                    // member name; otherwise it throws into the outer catch after
                                    // the order is already inserted.
                                    string asmSiteCode = AppData.GetESM2_0SiteCode((ESM1_0ShopCode)Enum.Parse(typeof(ESM1_0ShopCode), data1["site_code"])).ToString();
                                    string sql = string.Format("select site_code, site_id from {0} where slave_reg_code = '{1}' and site_code = '{2}'", AppData.TB_ShopDetailMall, MySqlHelper.EscapeString(data1["pcode"]), MySqlHelper.EscapeString(asmSiteCode));
                                    DataSet ds = m2.GetDataSet(sql, AppData.TB_ShopDetailMall);
                                    if (ds.Tables[AppData.TB_ShopDetailMall].Rows.Count > 0)
                                    {
                                        DataRow row = ds.Tables[AppData.TB_ShopDetailMall].Rows[0];
                                        // The returned site_code and site_id are replaced by the
                                        // mapped mall found on m2. With no match, both and the
                                        // statement stay as they were.
                                        data1["site_code"] = row["site_code"].ToString();
                                        data1["site_id"] = row["site_id"].ToString();
                                        inStoreSql = string.Format("UPDATE LOW_PRIORITY {0} SET site_buy=site_buy+'{1}' where code='{2}' and site_code='{3}' and site_id='{4}' and slave_reg_code='{5}';", AppData.TB_ShopDetailMall, MySqlHelper.EscapeString(data1["count"]), MySqlHelper.EscapeString(data1["master_code"]), MySqlHelper.EscapeString(data1["site_code"]), MySqlHelper.EscapeString(data1["site_id"]), MySqlHelper.EscapeString(amp_match_pcode == 1 ? data1["pcode3"] : data1["pcode"]));
                                    }
                                }
                                // The shop total is incremented before the mall-level statement
                                // runs.
                                m2.Execute(string.Format("UPDATE LOW_PRIORITY {0} SET buy=buy+'{1}' where code='{2}';", AppData.TB_Shop, MySqlHelper.EscapeString(data1["count"]), MySqlHelper.EscapeString(data1["master_code"])), false, 1, 500, false);
                                m2.Execute(inStoreSql, false, 1, 500, false);
                            }
                        }
                    }
                    // The overlapping order is still inserted. A log entry naming its ocode is
                    // added, and overlap is flagged in the result.
                    if (overlap.Equals(true))
                    {
                        //overlap 주문은 로그에 중복이라는 내역을 남기고 웹 DB에는 등록하지 않음.
                        OrderProcess.AddOrderLog(m, Convert.ToInt32(pk), string.Format("[!]주문중복 확인요망 [주문번호 : {0}]", data1["ocode"].ToString()));
                        data1.Add("overlap", "true");
                    }

                    // InputType.Contains covers both DIRECT and DETAIL_DIRECT. Log failures are
                    // swallowed so the insert result is still returned.
                    if (InputType.Equals("COPY") || InputType.Contains("DIRECT"))
                    {
                        //주문복사,직접에서 최초 하나의 로그만 남기도록 함.
                        try
                        {
                            string comment = InputType.Equals("COPY") ? "주문 엑셀 추가기능(복사,파일)으로 최초 등록하였습니다." : "주문 건별 추가기능으로 최초 등록 하였습니다.";
                            OrderProcess.AddOrderLog(m, data1["site_code"].ToString(), data1["site_id"].ToString(), data1["ocode"].ToString(), comment);
                        }
                        catch { }
                    }
                    else if (InputType == "API")
                    {
                        //주문입력API
                        try
                        {
                            string comment = "주문입력API 기능으로 최초 등록하였습니다.";
                            OrderProcess.AddOrderLog(m, data1["site_code"].ToString(), data1["site_id"].ToString(), data1["ocode"].ToString(), comment);
                        }
                        catch { }
                    }
                }
                #endregion 상품 주문 , 판매 , 카운팅

                return data1;
            }
            catch (Exception)
            {
            }

            return data1;
        }

        /// <summary>
        /// Inserts a batch in input order and returns one result dictionary per processed order.
        /// Vendor orders that are skipped produce no entry. The table's field list, mapping option,
        /// summary table and overlap candidates are read once and shared by every order.
        /// </summary>
        public static List<Dictionary<string, string>> AddOrderDataNew(BeatMysql m, List<DOrderData> data, string InputType)
        {
            // The field list is read once per batch. The single-order overload uses it to prune
            // keys that are not columns.
            string[] FieldList = m.FieldDesc(AppData.TB_Order);
            bool appendExcept = false;
            List<Dictionary<string, string>> result = new List<Dictionary<string, string>>();
            //중복 주문은 상태 변경값을 실어 보낸다.
            //overlap일 경우 상태 변경이 됨으로 다시 받는다
            DataSet overlapTable = new DataSet();

            // The whole batch holds lockOrderInsert, so batches that share that lock object insert
            // one at a time.
            lock (lockOrderInsert)
            {
                #region UniqKey 가 ㅣㅇㅆ으면 업데이트

                try
                {
                    var shopInfo = data.First();
                    // The first order's shopInfo drives the uniq update for the whole batch. An
                    // empty list throws in First, which is swallowed.
                    if (shopInfo.shopInfo.ContainsKey("uniqKey") &&
                        AppUtils.getInt(shopInfo.shopInfo["uniqKey"]) > 0)
                    {
                        UpdateOrderUniq(m, shopInfo.site_code, shopInfo.shopInfo);
                    }
                }
                catch
                {
                }

                #endregion
                //매핑코드 매칭 옵션
                int amp_match_pcode = 0;
                // A site code missing from MallTable leaves amp_match_pcode at 0.
                try
                {
                    amp_match_pcode = Convert.ToInt32(AppData.MallTable.Rows.Find(data.First().site_code)["amp_match_pcode"]);
                }
                catch
                {
                }
                // For this site code the mapping code pcode3 is always used.
                if (data.Count > 0 && data.First().site_code == "B378")
                {
                    //g마켓 프로그램에서만 매핑코드로 판단한다.
                    amp_match_pcode = 1;
                }

                using (BeatMysql m2 = new BeatMysql(AppData.User.UserConnProd, null))
                {
                    // m2 also carries the summary, shop and mall counter updates made by each
                    // single insert.
                    string summaryTb = AppData.GetSummaryTableName(m2);
                    #region 중복주문검사..

                    // Candidates are loaded once. Orders inserted earlier in the same batch are
                    // not in the table, so they are never flagged against each other.
                    if (data.Count > 0 && AppData.MallTable.Rows.Find(data.First().site_code)["amp_overlap_chk"].ToString().Equals("1"))
                    {
                        string overlapCheckSql =
                            "select * from `order_master` where `wdate`  >= '{0}' and `site_code`='{1}' and `site_id`='{2}' and `state` in ('신규주문','송장출력','송장입력','출고')";
                        var date = DateTime.Now;
                        // Example: OrderOverlapdate 3 gives a start at midnight three days before
                        // today.
                        date = date.AddDays((Convert.ToInt32(AppData.ConfigRow.OrderOverlapdate)) * -1);
                        overlapCheckSql = string.Format(overlapCheckSql,
                            date.ToString("yyyy-MM-dd 00:00:00"),
                            MySqlHelper.EscapeString(data.First().site_code),
                            MySqlHelper.EscapeString(data.First().site_id));
                        overlapTable = m.GetDataSet(overlapCheckSql, AppData.TB_Order);
                    }

                    #endregion

                    if (AppData.User.isVendor && data.Count > 0)
                    {
                        // First throws when the user's malls have no matching code and ID. That
                        // exception is not caught here and leaves the method.
                        appendExcept = AppData.User.Malls.Where(o => o.Code == data.First().site_code && o.ID == data.First().site_id).First().service_mode == "1";
                    }

                    foreach (var orderData in data)
                    {
                        //위탁이지만 서비스로 들어온 주문은 등록 하지 않는다.
                        if (AppData.User.isVendor && orderData.master_code == "" && appendExcept)
                        {
                            continue;
                        }

                        var overlap = false;
                        // Every order is checked with the first order's mall setting, so the whole
                        // batch is treated as one mall.
                        if (AppData.MallTable.Rows.Find(data.First().site_code)["amp_overlap_chk"].ToString().Equals("1"))
                        {

                            #region

                            // Any candidate with the same ocode marks the order. Its state and
                            // notice are changed before it is inserted.
                            foreach (DataRow row in overlapTable.Tables["order_master"].Rows)
                            {
                                if (row["ocode"].ToString().Equals(orderData.ocode))
                                {
                                    overlap = true;
                                    orderData.state = OrderState.주문중복;
                                    orderData.notice_msg = ("[*주문중복 확인요망] " + orderData.notice_msg);
                                    break;
                                }
                            }

                            #endregion
                        }

                        // The shared overlap flag, mapping option and summary table name pass to
                        // each single insert. data1 is null because it is rebuilt from orderData.
                        result.Add(OrderProcess.AddOrderDataNew(m, m2, orderData, InputType, null, FieldList, amp_match_pcode, summaryTb, overlap));
                    }
                }
            }
            // The result list keeps the input order for every order that was not skipped.
            return result;
        }

    }
}
