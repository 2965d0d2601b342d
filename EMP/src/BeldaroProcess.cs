/*
 * Builds MySQL filter strings from the main form's ribbon controls, imports batches of per-site
 * monthly records into AppData.TB_Beldaro, and reads and updates rows of AppData.TB_Order.
 * GetOrderWhereSQL adds conditions to a caller-owned list and hands keyword searches other than
 * "part" to GetOrderWhereSQL_Type, which adds to the same list. The public AddPayBackDataNew fills
 * master codes through CodeMapping, then, under a static lock, clears the site's month and inserts
 * each record through the private overload, which links it to an order via GetOrder.
 * GetOrderDataWhere feeds both the count query and the paged list query, so the two agree.
 * UpdateOutShipping changes two shipping flags and logs the change through AddOrderLog; many
 * methods swallow exceptions and return a fallback value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using CommonData;
using CommonLib;
using MysqlUtil = CommonData.AppUtils;
using BRISANIX;
using C1.Win.C1FlexGrid;
using C1.Win.C1Ribbon;
using C1.Win.C1SplitContainer;
using C1.Win.C1Chart;
using System.Net.Mail;
using System.Net.Json;

namespace EMP
{
	/// <summary>
	/// All members are static; the only shared state is the insert lock object and the public
	/// out-shipping condition string.
	/// </summary>
	public class BeldaroProcess
	{
        /// <summary>
        /// Condition fragment that GetOutShippingDataSet ANDs into its query: state 5 to 8, an
        /// outshipping_date that is set and not later than today, a non-empty user_custom_str1, a
        /// ddate other than the zero placeholder, and misc1 equal to '설치배송'. It is public and not
        /// readonly, so other code can replace it.
        /// </summary>
        public static String beldaroOutQuery = @"state in(5,6,7,8) and outshipping_date!='0000-00-00' and outshipping_date<=curdate() and user_custom_str1!='' and ddate!='0001-01-01 00:00:00' and misc1 = '설치배송'";

        /// <summary>
        /// Appends conditions to wh in place and returns all of them joined with AND. The mall
        /// condition is added before the null checks, so even an early return of "" leaves it in
        /// the caller's list. Any exception returns "" as well, while wh keeps whatever was added
        /// before the failure.
        /// </summary>
        public static string GetOrderWhereSQL(SQLSelectType type, List<SiteIdData> CurSiteIdDataList, string AddOnWhere, List<string> wh, TabBeldaro ParentTabOrder)
        {
            string ret = "";

            if (Program.mf == null) return "";

            try
            {
                // Each of the user's malls becomes a quoted ('Code','ID') pair for a row-value IN
                // comparison.
                var hmw = AppData.User.beldaroMalls
                        .Select(o => string.Format("('{0}','{1}')", o.Code, o.ID))
                        .ToArray();
                // With two malls the term reads "((site_code,site_id) IN (('X','1'),('Y','2')) OR
                // site_code='A999')". With no malls it is "(site_code='A999')", so rows with that
                // site code pass this filter either way.
                wh.Add(string.Format("({0}site_code='A999')", hmw.Length > 0 ? "(site_code,site_id) IN (" + string.Join(",", hmw) + ") OR " : ""));

                // These checks return "" rather than "1", so a caller cannot tell an early exit
                // from a failure.
                if (CurSiteIdDataList == null) return "";
                if (ParentTabOrder == null) return "";

                wh.Add("ocode!=''");

                // Counting queries skip the per-site selection, so their totals cover every mall
                // in the user's list.
                if (type != SQLSelectType.카운팅_셀렉트
                            && type != SQLSelectType.카운팅)
                {
                    // The selection is skipped when the list is empty or any entry has mode ALL.
                    // SITECODE entries match the whole site code, and other entries also require
                    // site_id. For example [A by SITECODE, B with id 7] gives "((site_code = 'A')
                    // or (site_code = 'B' and site_id = '7'))".
                    if (!CurSiteIdDataList.Any(o => o.mode == SiteIdMode.ALL) && CurSiteIdDataList.Count > 0)
                    {
                        wh.Add(string.Format("({0})",
                                    string.Join(" or ",
                                        CurSiteIdDataList.Select(CurSiteIdData => string.Format("(site_code = '{0}'{1})",
                                                                                                    CurSiteIdData.site_code,
                                                                                                    CurSiteIdData.mode == SiteIdMode.SITECODE ? "" : string.Format(" and site_id = '{0}'", CurSiteIdData.site_id)))
                                            .ToArray())));
                    }
                }

                // Each unchecked ribbon checkbox removes one type value from this list.
                var type1 = new List<string> { "정산", "취소", "배송비" };
                if (!Program.mf.ribbonCheckBox1.Checked) type1.Remove("정산");
                if (!Program.mf.ribbonCheckBox2.Checked) type1.Remove("취소");
                if (!Program.mf.ribbonCheckBox3.Checked) type1.Remove("배송비");

                // All three checked adds no type filter, and one or two checked gives an IN list;
                // with only the first and third checked this is "type in ('정산','배송비')". With none
                // checked, the next branch shows rows of any other type instead of showing
                // nothing.
                if (type1.Count != 3 && type1.Count > 0)
                {
                    wh.Add(string.Format("type in ('{0}')", string.Join("','", type1.ToArray())));
                }
                else if (type1.Count == 0)
                {
                    wh.Add(string.Format("type not in ('정산','취소','배송비')"));
                }
                type1 = null;

                // A "month" tag compares yyyyMM strings against the month column. Any other tag is
                // used directly as the column name, and the day range is widened to run from
                // 00:00:00 on the start day through 23:59:59 on the end day.
                if (Program.mf.BeldaroDateFlag.SelectedItem.Tag.ToString() == "month")
                {
                    wh.Add(string.Format("(month between '{0}' and '{1}')",
                                            Program.mf.BeldaroSdate.Value.ToString("yyyyMM"),
                                            Program.mf.BeldaroEdate.Value.ToString("yyyyMM")));
                }
                else
                {
                    wh.Add(string.Format("({0} between '{1} 00:00:00' and '{2} 23:59:59')",
                                        Program.mf.BeldaroDateFlag.SelectedItem.Tag.ToString(),
                                        Program.mf.BeldaroSdate.Value.ToString("yyyy-MM-dd"),
                                        Program.mf.BeldaroEdate.Value.ToString("yyyy-MM-dd")));
                }

                // A keyword filter is added only when the keyword box has text.
                if (!string.IsNullOrEmpty(Program.mf.BeldaroKeyword.Text))
                {
                    // A "part" search matches the keyword as a substring of each chosen field,
                    // with the fields ORed.
                    if (Program.mf.BeldaroSearchType.SelectedItem.Tag.ToString().Equals("part"))
                    {
                        var temp = new List<string>();
                        string[] fields;

                        // "all" gathers the comma-separated field lists of every visible item
                        // except "all" itself. Distinct keeps a column that two items both list
                        // from producing two identical conditions.
                        if (Program.mf.BeldaroSearchFlag.SelectedItem.Tag.ToString() == "all")
                        {
                            List<string> allFields = new List<string>();
                            foreach (RibbonItem cItem in Program.mf.BeldaroSearchFlag.Items)
                            {
                                if (cItem.Visible.Equals(true))
                                {
                                    if (cItem.Tag.ToString() != "all")
                                    {
                                        allFields.AddRange(cItem.Tag.ToString().Split(','));
                                    }
                                }
                            }
                            fields = allFields.Distinct().ToArray();
                        }
                        else
                        {
                            fields = Program.mf.BeldaroSearchFlag.SelectedItem.Tag.ToString().Split(',');
                        }

                        if (fields.Length > 0)
                        {
                            foreach (var field in fields)
                            {
                                // For oname, spaces are removed from both the column and the
                                // keyword, so "ab c" matches a stored "a bc". Other fields use the
                                // keyword trimmed but otherwise unchanged.
                                if (field == "oname")
                                {
                                    temp.Add(string.Format("REPLACE({0},' ','') like '%{1}%'", field, MySqlHelper.EscapeString(Program.mf.BeldaroKeyword.Text.Trim().Replace(" ", ""))));
                                }
                                else
                                {
                                    temp.Add(string.Format("{0} like '%{1}%'", field, MySqlHelper.EscapeString(Program.mf.BeldaroKeyword.Text.Trim())));
                                }
                            }

                            if (temp.Count > 0)
                            {
                                // The alternatives are wrapped in parentheses so that they act as
                                // a single term when joined with the others by AND.
                                wh.Add(string.Format("({0})", string.Join(" OR ", temp.ToArray())));
                            }
                        }

                        temp = null;
                        fields = null;
                    }
                    else
                    {
                        // Any search type other than "part" is built by the method below, which
                        // reads a different field selector (BeldaroSearchFlag1).
                        wh = BeldaroProcess.GetOrderWhereSQL_Type(type, wh);
                    }
                }

                // AddOnWhere is appended verbatim as the last condition.
                if (!string.IsNullOrEmpty(AddOnWhere))
                {
                    wh.Add(AddOnWhere);
                }

                // An empty list would give "1", which matches every row, but the mall condition
                // added at the start means the list is not empty here.
                ret = wh.Count > 0 ? string.Join(" AND ", wh.ToArray()) : "1";

                wh = null;
            }
            catch (Exception)
            {
            }
            return ret;
        }

        /// <summary>
        /// Adds one parenthesized OR group for the "perfact", "and" and "or" search types and
        /// returns the same list it was given. stype and skeyword start empty, so they are always
        /// read from the ribbon. Any other type adds nothing, and an exception returns the list as
        /// it stood.
        /// </summary>
        public static List<string> GetOrderWhereSQL_Type(SQLSelectType type, List<string> wh)
        {
            try
            {
                List<string> allFields = new List<string>();
                List<string> key = new List<string>();

                string ct = "";
                string stype = ""; // 조건검색(부분일치, 완전일치, and, or)
                string skeyword = "";
                string[] flags = new string[] { };

                if (string.IsNullOrEmpty(stype))
                {
                    stype = Program.mf.BeldaroSearchType.SelectedItem.Tag.ToString();
                }
                if (string.IsNullOrEmpty(skeyword))
                {
                    skeyword = Program.mf.BeldaroSearchFlag1.SelectedItem.Tag.ToString();
                }

                // Unlike the "part" branch, "all" here includes hidden items and does not remove
                // repeated fields.
                if (skeyword.Equals("all"))
                {
                    foreach (RibbonItem cItem in Program.mf.BeldaroSearchFlag1.Items)
                    {
                        if (cItem.Tag.ToString() != "all")
                        {
                            allFields.AddRange(cItem.Tag.ToString().Split(','));
                        }
                    }
                    flags = allFields.ToArray();
                }
                else
                {
                    flags = skeyword.Split(',');
                }

                if (flags.Length > 0)
                {
                    foreach (var flag in flags)
                    {
                        ct = "";

                        switch (stype)
                        {
                            // Exact equality on each field, using the trimmed keyword.
                            case "perfact": // 완전일치
                                key.Add(string.Format("{0} = '{1}'", flag, MySqlHelper.EscapeString(Program.mf.BeldaroKeyword.Text.Trim())));
                                break;
                            // Every space-separated word must occur in the same field, so "red
                            // box" on field f gives "((f like '%red%') AND (f like '%box%'))".
                            // Empty entries are kept, so a double space yields like '%%', which
                            // any non-null value satisfies.
                            case "and":
                                {
                                    var searchKeywordValues = Program.mf.BeldaroKeyword.Text.ToString().Split(' ');
                                    for (int skvs = 0; skvs < searchKeywordValues.Length; skvs++)
                                    {
                                        var skv = searchKeywordValues[skvs];
                                        if (ct.ToString() != "")
                                        {
                                            ct = ct + " AND " + string.Format("({0} like '%{1}%')", flag, MySqlHelper.EscapeString(skv.Trim()));
                                        }
                                        else
                                        {
                                            ct = string.Format("({0} like '%{1}%')", flag, MySqlHelper.EscapeString(skv.Trim()));
                                        }
                                    }

                                    key.Add(string.Format("(" + ct + ")"));
                                }
                                break;
                            // Any single word is enough here. Empty entries are dropped, and a
                            // group is added only when at least one word remains.
                            case "or":
                                {
                                    var searchKeywordValues = Program.mf.BeldaroKeyword.Text.ToString().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                    for (int skvs = 0; skvs < searchKeywordValues.Length; skvs++)
                                    {
                                        var skv = searchKeywordValues[skvs];
                                        if (ct.ToString() != "")
                                        {
                                            ct = ct + " OR " + string.Format("({0} like '%{1}%')", flag, MySqlHelper.EscapeString(skv.Trim()));
                                        }
                                        else
                                        {
                                            ct = string.Format("({0} like '%{1}%')", flag, MySqlHelper.EscapeString(skv.Trim()));
                                        }
                                    }

                                    if (ct != "") key.Add(string.Format("(" + ct + ")"));
                                }
                                break;
                            default:
                                break;
                        }
                    }

                    if (key.Count > 0)
                    {
                        // The groups for the separate fields are ORed, so a row matches when any
                        // one field satisfies its group.
                        wh.Add(string.Format("({0})", string.Join(" OR ", key.ToArray())));
                    }
                }

                allFields = null;
                key = null;
                flags = null;
            }
            catch (Exception ex)
            {

            }
            return wh;
        }

        // 중복체크
        public static bool IsDuplicateOCode(BeatMysql m, string site_code, string site_id, string number, string ocode, string type, string misc1 = "")
        {
            try
            {
                // The hash is built as the import writes uniq: site code, seller ID, type and
                // ocode, plus misc1 for sites A112 and B378.
                var uniq = string.Format("SHA1(CONCAT('{0}','{1}','{2}','{3}'{4}))", EscapeValue(site_code), EscapeValue(site_id), EscapeValue(type), EscapeValue(ocode.Trim()), (site_code == "A112" || site_code == "B378") ? ",'" + EscapeValue(misc1) + "'" : ""); 

                string SQLcDupTorder = string.Format("select count(number) from {0} where number != '{1}' and uniq = {2}", AppData.TB_Beldaro, EscapeValue(number), uniq);
                bool exist_tasknumber = (m.SelectCountQuery(SQLcDupTorder) > 0);

                if (exist_tasknumber == true)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch { }
            return true;
        }

        /// <summary>
        /// Replaces one site and seller ID's month in a single pass. Every existing row for the
        /// month taken from the first record's misc12 is deleted, then each record is inserted.
        /// Records carrying a different month are inserted without their month being cleared first.
        /// A null or empty batch deletes nothing and returns an empty list.
        /// </summary>
        public static List<Dictionary<string, string>> AddPayBackDataNew(BeatMysql m, List<DOrderData> data, string site_code, string site_id)
        {
            CodeMapping(site_code, site_id, data);

            var FieldList = m.FieldDesc(AppData.TB_Beldaro);

            List<Dictionary<string, string>> ret = new List<Dictionary<string, string>>();
            // The lock stops two imports in this process from interleaving their delete and insert
            // steps on the same table.
            lock (lockOrderInsert)
            {
                if (data != null && data.Count > 0)
                {
                    var month = data.First().misc12;
                    m.Delete(AppData.TB_Beldaro, string.Format("site_code='{0}' and site_id='{1}' and month='{2}'", EscapeValue(site_code), EscapeValue(site_id), EscapeValue(month)));
                    // orow is passed in as null, and the overload's assignment to its own
                    // parameter does not come back here, so each record looks up its order afresh.
                    DataRow orow = null;
                    foreach (var o in data)
                    {
                        ret.Add(BeldaroProcess.AddPayBackDataNew(m, o, FieldList, orow));
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Sets master_code on each record by looking up its pcode. The distinct codes are fetched
        /// once, then each record is matched on reg_code and given that row's code column, with the
        /// first match winning and no match giving "". An exception for one record leaves that
        /// record's master_code unchanged and does not stop the rest.
        /// </summary>
        public static void CodeMapping(string site_code, string site_id, List<DOrderData> data)
        {
            try
            {
                string[] codes = data.Select(o => o.pcode).Distinct().ToArray();
                if (codes.Length > 0)
                {
                    using (DataTable DT = ProdProcess.GetMasterCode(site_code, site_id, codes, true, false))
                    {
                        foreach (var o in data)
                        {
                            try
                            {
                                var temp = DT.AsEnumerable().Where(p => Convert.ToString(p["reg_code"]).Equals(o.pcode)).Select(p => new { master_code = Convert.ToString(p["code"]) });

                                if (temp.Count() > 0)
                                {
                                    o.master_code = temp.First().master_code;
                                }
                                else
                                {
                                    o.master_code = "";
                                }

                                temp = null;
                            }
                            catch { }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns the total number of rows matching the same filter that GetOrderDataList uses, or
        /// 0 on error, so the page math can rely on it.
        /// </summary>
        public static int GetOrderDataListPage(BeatMysql m, List<DMall> malls, SearchBeldaroType searchType, string month, string startDate, string endDate)
        {
            try
            {
                return m.SelectCountQuery(string.Format("select count(*) from {0} where {1}",
                    AppData.TB_Beldaro, GetOrderDataWhere(malls, searchType, month, startDate, endDate)));
            }
            catch { }

            return 0;
        }

        public static DataSet GetOrderDataList(BeatMysql m, List<DMall> malls, SearchBeldaroType searchType, string month, string startDate, string endDate, int page, int count)
        {
            try
            {
                // Zero arguments fall back to page 1 and 100 rows. Page 3 with 50 rows gives
                // "limit 100,50".
                page = page == 0 ? 1 : page;
                count = count == 0 ? 100 : count;

                string SQL = string.Format("select * from {0} where {1} limit {2},{3}",
                    AppData.TB_Beldaro, GetOrderDataWhere(malls, searchType, month, startDate, endDate), (page - 1) * count, count);
                return m.GetDataSet(SQL, AppData.TB_Beldaro);
            }
            catch { }

            return new DataSet();
        }

        /// <summary>
        /// Builds a date condition from the search type and adds the mall pairs, taken from malls
        /// or, when that is empty, from the user's own list.
        /// </summary>
        public static string GetOrderDataWhere(List<DMall> malls, SearchBeldaroType searchType, string month, string startDate, string endDate)
        {
            try
            {
                string searchDateType = "";

                switch (searchType)
                {
                    case BRISANIX.SearchBeldaroType.PaymentMonth:
                        searchDateType = "month";
                        break;
                    case BRISANIX.SearchBeldaroType.WriteDate:
                        searchDateType = "wdate";
                        break;
                    case BRISANIX.SearchBeldaroType.PaymentDate:
                        searchDateType = "remit_date";
                        break;
                }

                string whereFlag = "";

                // Month searches default to the current yyyyMM when no month is given.
                if (searchDateType == "month")
                {
                    whereFlag = string.Format("month = '{0}'",
                        !string.IsNullOrEmpty(month) ? EscapeValue(month) :
                        DateTime.Today.ToString("yyyyMM"));
                }
                else
                {
                    // Missing bounds default to the range from seven days ago through today.
                    startDate = !string.IsNullOrEmpty(startDate) ? startDate : DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd");

                    endDate = !string.IsNullOrEmpty(endDate) ? endDate : DateTime.Now.ToString("yyyy-MM-dd");

                    // A start value containing both a space and a colon is read as date plus
                    // HH:mm, and seconds are appended. A start ending 09:30 becomes 09:30:00 and
                    // an end ending 18:00 becomes 18:00:59, so the end minute is included. Only
                    // the start value is tested for this form.
                    if (startDate.Contains(" ") && startDate.Contains(":"))
                    {
                        whereFlag = string.Format("{0} between '{1}:00' and '{2}:59'",
                          searchDateType, EscapeValue(startDate), EscapeValue(endDate));
                    }
                    else
                    {
                        whereFlag = string.Format("{0} between '{1} 00:00:00' and '{2} 23:59:59'",
                      searchDateType, EscapeValue(startDate), EscapeValue(endDate));
                    }
                }

                if (malls != null && malls.Count > 0)
                {
                    whereFlag = string.Format("{0} and (site_code, site_id) IN ({1})", whereFlag,
                        string.Join(",", malls.Select(o => string.Format("('{0}','{1}')", o.Code, o.ID)).ToArray()));
                }
                else
                {
                    whereFlag = string.Format("{0} and (site_code, site_id) IN ({1})", whereFlag,
                        string.Join(",", AppData.User.beldaroMalls.Select(o => string.Format("('{0}','{1}')", o.Code, o.ID)).ToArray()));
                }

                return whereFlag;
            }
            catch { }

            // "1" matches every row, so an error here yields an unfiltered count or list.
            return "1";
        }

        private static object lockOrderInsert = new object();

        /// <summary>
        /// Null and empty values pass through unescaped, and string.Format writes a null as empty
        /// text.
        /// </summary>
        private static string EscapeValue(string value)
        {
            return string.IsNullOrEmpty(value) ? value : MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Converts one record to a column map and rejects it if a required key is empty. It sets
        /// type and month from misc11 and misc12, adds the uniq expression, links the matching
        /// order, drops unknown keys and inserts. The returned map carries "result" and, after an
        /// insert, "__pk" and "UniqGroupKey".
        /// </summary>
        private static Dictionary<string, string> AddPayBackDataNew(BeatMysql m, DOrderData data, string[] FieldList, DataRow orow)
        {
            Dictionary<string, string> data1 = new Dictionary<string, string>();

            try
            {
                data1 = AppUtils.ToDictionary(data);

                if (string.IsNullOrEmpty(data1["ocode"]) || string.IsNullOrEmpty(data1["site_code"])
                    || string.IsNullOrEmpty(data1["site_id"]) || string.IsNullOrEmpty(data1["misc11"].Trim()) || string.IsNullOrEmpty(data1["misc12"].Trim()))
                {
                    data1.Add("result", "false");
                    return data1;
                }

                data1["type"] = data1["misc11"];
                data1["month"] = data1["misc12"];

                // A record without a writer ID is credited to the current user.
                if (string.IsNullOrEmpty(data1["wid"].ToString()))
                {
                    data1["wid"] = AppData.User.UserID;
                }

                string UniqGroupKey = "site_code,site_id,type,ocode";
                switch (data1["site_code"])
                {
                    case "A112":
                    case "B378":
                        UniqGroupKey = "site_code,site_id,type,ocode,misc1";
                        break;
                    default:
                        break;
                }

                // uniq is a SHA1 over the same columns that IsDuplicateOCode hashes, including
                // misc1 for A112 and B378, so the stored value and the duplicate check line up.
                data1.Add("uniq", string.Format("__FUNC__SHA1(CONCAT({0}))", UniqGroupKey));

                orow = BeldaroProcess.GetOrder(m, data1);

                if (orow != null)
                {
                    data1["order_pk"] = orow["number"].ToString();

                    // For an A001 cancellation, count is derived from the price ratio. An order of
                    // 4 for 40000 has a unit of 10000, so a price of 20000 gives 2. Math.Round on
                    // decimal rounds half to even, so 2.5 becomes 2. An order of 1 always gives
                    // -1.
                    if (data1["site_code"] == "A001" && data1["type"] == "취소")
                    {
                        data1["count"] = (Convert.ToInt32(orow["count"]) == 1) ? "-1" : Math.Round(Convert.ToDecimal(data1["price"]) / (Convert.ToDecimal(orow["price"]) / Convert.ToDecimal(orow["count"]))).ToString();
                    }
                }
                else
                {
                    // "0" marks a record with no linked order, which is also what A077 and B378
                    // always get.
                    data1["order_pk"] = "0";
                }

                // Keys that are not table columns are removed so that the insert names only
                // existing columns. ToList takes a copy first, because removing entries while
                // enumerating the dictionary would throw.
                data1.Where(o => !FieldList.Contains(o.Key)).ToList()
                    .ForEach(o => data1.Remove(o.Key));

                bool rs = m.Insert(AppData.TB_Beldaro, data1);
                // The insert ID is read right after the insert on the same connection object, so
                // it refers to this row.
                string insid = Convert.ToString(m.MysqlInsertID());

                data1.Add("result", rs.ToString());
                data1.Add("__pk", insid);
                data1.Add("UniqGroupKey", UniqGroupKey);

                if (rs.Equals(true))
                {
                    return data1;
                }
            }
            catch { }

            return data1;
        }

        /// <summary>
        /// Finds the order a record belongs to by site, seller ID and ocode, and returns the first
        /// match or null. A077 and B378 are never linked. A112 also requires the order's misc9 to
        /// equal the record's misc1.
        /// </summary>
        private static DataRow GetOrder(BeatMysql m, Dictionary<string, string> data1)
        {
            string SQL = "";

            switch (data1["site_code"])
            {
                case "A077":
                case "B378":
                    return null;
                case "A112":
                    SQL = string.Format("select * from {0} where site_code='{1}' and site_id='{2}' and ocode='{3}' and misc9='{4}'",
                                AppData.TB_Order, EscapeValue(data1["site_code"]), EscapeValue(data1["site_id"]), EscapeValue(data1["ocode"]), EscapeValue(data1["misc1"]));
                    break;
                default:
                    SQL = string.Format("select * from {0} where site_code='{1}' and site_id='{2}' and ocode='{3}'",
                                AppData.TB_Order, EscapeValue(data1["site_code"]), EscapeValue(data1["site_id"]), EscapeValue(data1["ocode"]));
                    break;
            }

            using (DataSet DS = m.GetDataSet(SQL, AppData.TB_Order))
            {
                if (DS.Tables[0].Rows.Count > 0)
                {
                    return DS.Tables[0].Rows[0];
                }
            }

            return null;
        }

        /// <summary>
        /// Only a numeric code is accepted, so the value reaches the SQL as a parsed long. Returns
        /// true when at least one row was deleted.
        /// </summary>
        public static bool DeleteOrder(BeatMysql m, string CurrentCode)
        {
            long number;
            if (!long.TryParse(CurrentCode, out number)) return false;

            var SQLD = string.Format("delete from {0} where number = {1}", AppData.TB_Beldaro, number);

            if (m.Execute(SQLD) > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes a SYSTEM entry to AppData.TB_BeldaroCS keyed by pnumber, stamped with the server
        /// time and current user. A pk of zero or less or an empty message writes nothing and
        /// returns false, and an exception also returns false.
        /// </summary>
        public static bool AddOrderLog(BeatMysql m, long pk, string msg)
        {
            if (pk <= 0) return false;
            if (string.IsNullOrEmpty(msg)) return false;

            try
            {
                Dictionary<string, string> data = new Dictionary<string, string>();
                data.Add("wdate", "__FUNC__NOW()");
                data.Add("wdate_ymd", "__FUNC__DATE_FORMAT(now(),'%Y%m%d')");
                data.Add("type", "SYSTEM");
                data.Add("pnumber", Convert.ToString(pk));
                data.Add("wid", AppData.User.UserID);
                data.Add("msg", msg);
                m.Insert(AppData.TB_BeldaroCS, data);
                data = null;
                return true;
            }
            catch (Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// Returns the site and ID's rows that meet beldaroOutQuery and either have outshipping1 at
        /// 0, or have outshipping1 at 1 with outshipping2 at 0 and a ddate of today or earlier.
        /// Returns an empty DataSet on error.
        /// </summary>
        public static DataSet GetOutShippingDataSet(BeatMysql m, string site_code, string id)
        {
            try
            {
                string SQL = string.Format("select * from {0} where site_code='{1}' and site_id='{2}' and {3} and (outshipping1=0 or (outshipping1=1 and outshipping2=0 and DATE(ddate)<=curdate()))",
                    AppData.TB_Order, EscapeValue(site_code), EscapeValue(id), beldaroOutQuery);

                return m.GetDataSet(SQL, AppData.TB_Order);
            }
            catch { }

            return new DataSet();
        }

        /// <summary>
        /// Sets both out-shipping flags on an order and logs which ones changed. The row is loaded
        /// by pk when the caller does not pass one, and nothing happens if it cannot be found.
        /// </summary>
        public static void UpdateOutShipping(BeatMysql m, int pk, int outshipping1, int outshipping2, string msg, DataRow orow)
        {
            if (orow == null)
            {
                orow = OrderProcess.GetOrder(m, pk);
            }

            if (orow == null) return;

            int out1 = Convert.ToInt32(orow["outshipping1"]);
            int out2 = Convert.ToInt32(orow["outshipping2"]);

            // Unchanged flags skip both the update and the log entry.
            if (out1.Equals(outshipping1) && out2.Equals(outshipping2))
            {
                return;
            }

            // Only the first flag changed gives "출고지1", only the second gives "출고지2", and both
            // give "출고지1,출고지2".
            string types = "출고지1";

            if (out1.Equals(outshipping1) && !out2.Equals(outshipping2))
            {
                types = "출고지2";
            }
            else if (!out1.Equals(outshipping1) && !out2.Equals(outshipping2))
            {
                types += ",출고지2";
            }

            m.Execute(string.Format("UPDATE {0} set outshipping1={2},outshipping2={3} where number={1}"
                , AppData.TB_Order, pk, outshipping1, outshipping2), false, 1, 500, false);

            string logMsg = string.Format("{0} 작업으로 [{1}] 변경됨", msg, types);
            // The log entry is written after the update whatever its outcome, naming the caller's
            // msg and the changed flags.
            AddOrderLog(m, pk, logMsg);
        }
    }
}
