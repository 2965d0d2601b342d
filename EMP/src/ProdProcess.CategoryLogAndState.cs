/*
 * Maps category codes between sites, writes and deletes product log entries, changes a product's
 * sale state, and looks up, checks, generates or renames product codes, all as static helpers that
 * take the database handle as an argument. Several methods build the same site key from site_code:
 * the text before the first '-', with 'Z' replaced by 'A' and a leading digit replaced by 'A'.
 * GetMappedAutoCategory(row) chains GetLastCategoryCodeBySite and GetRealCategoryBySite to rewrite
 * a row's cate_code. ChangeState updates the slave table, falls back to the detail-mall table,
 * then calls UpdateSlaveToMallDetail and AddProdLog. AddProdLog starts NotifyProdCS for user
 * comments.
 */
using CommonLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EMP;
using System.Text.RegularExpressions;
using Yogesh.Extensions;
using System.Collections;
using System.Data.OleDb;
using Microsoft.Win32;
using System.Web;
using System.Xml.Linq;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using CommonData;
using MySql.Data.MySqlClient;

namespace EMP
{
    public partial class ProdProcess
    {
        /// <summary>
        /// Builds a category code by joining some of the given segments with '_', choosing the
        /// count per site key. Example: "Z037-01" becomes "A037"; with c4 "00" the result is
        /// "c1_c2_c3".
        /// </summary>
        public static string GetLastCategoryCodeBySite(string site_code, string c1, string c2, string c3, string c4, string c5 = "")
        {
            // Only the text before the first '-' counts, and every 'Z' becomes 'A', not just the
            // first. Example: "Z112-01" gives "A112".
            string siteKey = site_code.Split('-')[0].Replace("Z", "A");
            // The length check keeps an empty key, from site_code "" or "-x", from indexing past
            // the end. A leading digit is swapped for 'A', so "3006" becomes "A006".
            if (siteKey.Length > 0 && AppData.IsDigit(siteKey[0]))
            {
                siteKey = siteKey.Remove(0, 1);
                siteKey = siteKey.Insert(0, "A");
            }
            // Keys not listed fall to the default, which always joins four segments even when some
            // are blank. Example: c4 "" gives "10_20_30_".
            switch (siteKey)
            {
                case "A037":
                case "A055":
                case "A523":
                case "A112":
                case "A006":
                    // For these five keys a blank or "00" c4 drops the fourth segment; c3 is kept
                    // even when it is blank.
                    if (c4.ToString().Equals("00") || c4.ToString().Equals(""))
                    {
                        return string.Format("{0}_{1}_{2}", c1, c2, c3);
                    }
                    return string.Format("{0}_{1}_{2}_{3}", c1, c2, c3, c4);
                case "아직없음":
                    return string.Format("{0}_{1}_{2}", c1, c2, c3);
                // These keys return one segment, not a joined path: c4 when it is non-blank after
                // trimming and not "00", otherwise c3, even if c3 is blank. Example: c3 "45", c4
                // "00" gives "45". A returned c4 is not trimmed.
                case "A008":
                case "A027":
                    if (!c4.Trim().Equals("") && !c4.Trim().Equals("00"))
                    {
                        return c4;
                    }
                    return c3;
                // A blank or "00" c3 returns two segments and c4 is not looked at. Example:
                // "10","20","00","40" gives "10_20".
                case "A077":
                    if (c3.ToString().Equals("00") || c3.ToString().Equals(""))
                    {
                        return string.Format("{0}_{1}", c1, c2);
                    }
                    if (c4.ToString().Equals("00") || c4.ToString().Equals(""))
                    {
                        return string.Format("{0}_{1}_{2}", c1, c2, c3);
                    }
                    return string.Format("{0}_{1}_{2}_{3}", c1, c2, c3, c4);
                // Same three-step rule as A077.
                case "C005":
                    if (c3.ToString().Equals("00") || c3.ToString().Equals(""))
                    {
                        return string.Format("{0}_{1}", c1, c2);
                    }
                    if (c4.ToString().Equals("00") || c4.ToString().Equals(""))
                    {
                        return string.Format("{0}_{1}_{2}", c1, c2, c3);
                    }
                    return string.Format("{0}_{1}_{2}_{3}", c1, c2, c3, c4);
                // Joins all five segments, so an empty c5 leaves a trailing '_', as in "1_2_3_4_".
                // GetMappedAutoCategory passes "ESM" as the site code to reach this case.
                case "ESM":
                    return string.Format("{0}_{1}_{2}_{3}_{4}", c1, c2, c3, c4, c5);
                default:
                    return string.Format("{0}_{1}_{2}_{3}", c1, c2, c3, c4);
            }
        }
        /// <summary>
        /// Reduces a '_'-joined code to the form the site key expects. Keys not listed return
        /// cate_code unchanged. The site key is built the same way as in GetLastCategoryCodeBySite.
        /// </summary>
        public static string GetRealCateCodeBySite(string site_code, string cate_code)
        {
            string siteKey = site_code.Split('-')[0].Replace("Z", "A");
            if (siteKey.Length > 0 && AppData.IsDigit(siteKey[0]))
            {
                siteKey = siteKey.Remove(0, 1);
                siteKey = siteKey.Insert(0, "A");
            }
            switch (siteKey)
            {
                case "A112":
                case "A006":
                case "A008":
                case "A027":
                case "A077":
                case "C005":
                    {
                        // A null cate_code throws here, because Split is called on it directly.
                        string[] levels = cate_code.Split('_');
                        int levelCount = levels.Length;
                        if (levelCount > 0)
                        {
                            // When the last segment is blank or "00" the one before it is taken;
                            // a single-segment code is kept as it is. Example: "10_20_30_00"
                            // yields "30", "10_20_30_40" yields "40".
                            cate_code = ((levelCount > 1 && (levels[levelCount - 1] == "" || levels[levelCount - 1] == "00")) ? levels[levelCount - 2] : levels[levelCount - 1]);
                        }
                        break;
                    }
                // A001 keeps the path but drops trailing blank or "00" levels. Three segments:
                // "10_20_00" gives "10_20". Four segments can drop two levels: "10_20_00_00" gives
                // "10_20". Other segment counts are left as they are.
                case "A001":
                    {
                        string[] levels = cate_code.Split('_');
                        switch (levels.Length)
                        {
                            case 3:
                                {
                                    cate_code = ((levels.Last() == "" || levels.Last() == "00") ? string.Format("{0}_{1}", levels[0], levels[1]) : cate_code);
                                    break;
                                }
                            case 4:
                                {
                                    // Only a blank last level starts the trim. "10_20_00_40" stays
                                    // unchanged because its last level is filled.
                                    if (levels.Last() == "" || levels.Last() == "00")
                                    {
                                        cate_code = string.Format("{0}_{1}_{2}", levels[0], levels[1], levels[2]);
                                        // Splitting the three-level result again lets a second
                                        // trailing blank level drop in the same pass.
                                        levels = cate_code.Split('_');
                                        cate_code = ((levels.Last() == "" || levels.Last() == "00") ? string.Format("{0}_{1}", levels[0], levels[1]) : cate_code);
                                    }
                                    break;
                                }
                        }
                        break;
                    }
                // Keeps the last filled segment. When every segment is blank or "00", as in
                // "00_00", the input is returned unchanged.
                case "A523":
                case "ESM":
                    {
                        string[] levels = cate_code.Split('_');
                        List<string> filledLevels = new List<string>();
                        foreach (string level in levels)
                        {
                            if (level != "" && level != "00")
                            {
                                filledLevels.Add(level);
                            }
                            // This assignment runs on every pass and keeps the current value while
                            // the list is still empty. Example: "50_60_00" ends as "60".
                            cate_code = filledLevels.Count > 0 ? filledLevels.Last() : cate_code;
                        }
                        break;
                    }
                // Keeps every filled segment in its order. Example: "10_00_30" gives "10_30". An
                // all-blank code gives "".
                case "A522":
                    {
                        string[] levels = cate_code.Split('_');
                        List<string> filledLevels = new List<string>();
                        foreach (string level in levels)
                        {
                            if (level != "" && level != "00")
                            {
                                filledLevels.Add(level);
                            }
                        }
                        cate_code = string.Join("_", filledLevels.ToArray());
                        break;
                    }
            }
            // Keys without a case, and every case above, end here with the possibly rewritten
            // code.
            return cate_code;
        }

        /// <summary>
        /// Removes underscores only for key A001, so "10_20_30" becomes "102030". Unlike the
        /// methods above it does not replace a leading digit, so "1001" does not count as A001.
        /// </summary>
        public static string GetRealCategoryBySite(string site_code, string cate_code2)
        {
            string siteKey = site_code.Split('-')[0].Replace("Z", "A");
            return siteKey == "A001" || siteKey == "Z001" ? cate_code2.Replace("_", "") : cate_code2;
        }

        /// <summary>
        /// Rewrites row["cate_code"] in place from mapping tables; for A116/A126 it also writes
        /// row["cate_name"]. Any exception, including a lookup that returns no row, is caught. The
        /// row then keeps whatever was written before the failure.
        /// </summary>
        public static void GetMappedAutoCategory(BeatMysql m, string site_code, DataRow row)
        {
            try
            {
                string cate_code = Convert.ToString(row["cate_code"]);
                string mapQuery = "";
                string esmQuery = "";
                // The converted code is the value used by both lookups and the one stored in the
                // A116/A126 branch.
                cate_code = GetCommpnCategoryRule(cate_code);
                string acode = site_code.Split('-')[0].Replace("Z", "A");
                if (acode.Length > 0 && AppData.IsDigit(acode[0]))
                {
                    acode = acode.Remove(0, 1);
                    acode = acode.Insert(0, "A");
                }
                // A116/A126 read the category table directly by code. They store a four-level name
                // joined with "->" and return early, so the map lookup and ESM step never run for
                // them.
                if (acode == "A116" || acode == "A126")
                {
                    mapQuery = string.Format("select * from {0} where code='{1}'", AppData.TB_FenralixCate, EscapeSql(cate_code));
                    using (DataSet cateSet = m.GetDataSet(mapQuery, "category_map"))
                    {
                        // With no matching row, Rows[0] throws before anything is assigned, so the
                        // row is left untouched.
                        DataRow cateRow = cateSet.Tables[0].Rows[0];
                        row["cate_code"] = cate_code;
                        row["cate_name"] = string.Format("{0}->{1}->{2}->{3}", cateRow["c1_nm"], cateRow["c2_nm"], cateRow["c3_nm"], cateRow["c4_nm"]);
                        return;
                    }
                }
                // The aliases apply only to the map lookup: A522 uses A001's mapping, A523 uses
                // A006's and A113 uses A112's. The unaliased site_code is still passed to the
                // formatting calls below.
                acode = (acode.Equals("A522") ? "A001" : acode);
                acode = (acode.Equals("A523") ? "A006" : acode);
                acode = (acode.Equals("A113") ? "A112" : acode);
                mapQuery = string.Format("select * from {0} where pcode='{1}' and acode='{2}'", AppData.TB_FenralixCateMap, EscapeSql(cate_code), EscapeSql(acode));
                using (DataSet mapSet = m.GetDataSet(mapQuery, "category_map"))
                {
                    DataRow mapRow = mapSet.Tables[0].Rows[0];
                    // Example for site A001 with dc1..dc4 "10","20","30","40": the default case
                    // gives "10_20_30_40", and GetRealCategoryBySite then gives "10203040".
                    string last_cate_code = GetLastCategoryCodeBySite(site_code, Convert.ToString(mapRow["dc1"]), Convert.ToString(mapRow["dc2"]), Convert.ToString(mapRow["dc3"]), Convert.ToString(mapRow["dc4"]), "");
                    row["cate_code"] = GetRealCategoryBySite(site_code, last_cate_code);
                }
                // The exact site_code is compared here, while acode has already been aliased. So
                // A522 gets ScrapID "1" and A523 gets "2".
                if (site_code.Equals("A522") || site_code.Equals("A523"))
                {
                    string ScrapID = "";
                    if (acode.Equals("A001"))
                    {
                        ScrapID = "1";
                    }
                    if (acode.Equals("A006"))
                    {
                        ScrapID = "2";
                    }
                    // The matching key is the cate_code just stored, with underscores removed,
                    // paired with ScrapID and the ESM entries of the site map.
                    esmQuery = string.Format("select * from {0} as a inner join {1} as b on a.SDCategoryCode=b.ccode where a.SiteId = '{2}' and b.acode='ESM' and a.SiteCategoryCode='{3}'", AppData.TB_esmMatching, AppData.TB_FenralixSiteCateMap, ScrapID, EscapeSql(Convert.ToString(row["cate_code"]).Replace("_", "")));
                    using (DataSet ds = m.GetDataSet(esmQuery, "category_map"))
                    {
                        DataRow dr = ds.Tables[0].Rows[0];
                        // Appends the ESM code after '='. Example for A522: "10_20_30_40" plus ESM
                        // levels 1..5 gives "10_20_30_40=1_2_3_4_5".
                        row["cate_code"] = row["cate_code"] + "=" + GetRealCategoryBySite(site_code, GetLastCategoryCodeBySite("ESM", Convert.ToString(dr["dc1"]), Convert.ToString(dr["dc2"]), Convert.ToString(dr["dc3"]), Convert.ToString(dr["dc4"]), Convert.ToString(dr["dc5"])));
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Reverse lookup: finds the map row whose ccode equals catecode for this site key and
        /// returns its pcode with underscores removed. Example: "10_20" gives "1020". Returns ""
        /// for empty input, for no match and on any error.
        /// </summary>
        public static string GetMappedAutoCategory(BeatMysql m, string site_code, string catecode)
        {
            try
            {
                if (string.IsNullOrEmpty(catecode))
                {
                    return "";
                }
                string pcode = "";
                string ccode = site_code.Split('-')[0].Replace("Z", "A");
                if (ccode.Length > 0 && AppData.IsDigit(ccode[0]))
                {
                    ccode = ccode.Remove(0, 1);
                    ccode = ccode.Insert(0, "A");
                }
                string query = string.Format("select pcode from {0} where ccode='{1}' and acode='{2}'", AppData.TB_FenralixCateMap, EscapeSql(catecode), EscapeSql(ccode));
                using (DataSet mapSet = m.GetDataSet(query, "category_map"))
                {
                    pcode = ((mapSet.Tables[0].Rows.Count <= 0) ? "" : Convert.ToString(mapSet.Tables[0].Rows[0]["pcode"]).Replace("_", ""));
                }
                return pcode;
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Decodes the JSON form fields into a dictionary and sorts values into per-field lists by
        /// key prefix. The i-th entries of the lists are joined into one line
        /// "type=comp=no=model=sdate=edate=company" per certificate. Lines are separated by CRLF. A
        /// list shorter than the number list throws, and the catch returns "".
        /// </summary>
        public static string GetMappedAutoPcert(BeatMysql m, string site_code, string cert)
        {
            try
            {
                // findEmp applies to the whole set, not to each entry. Once any type value
                // contains "cert_", no entry is looked up in the cert info table and every type
                // value is written as it stands.
                bool findEmp = true;
                Dictionary<string, string> post = new Dictionary<string, string>();
                post = AppUtils.JsonDecode(cert);
                string sendData = "";
                string ccodeQuery = "";

                List<string> pcertTypes = new List<string>();
                List<string> pcertComps = new List<string>();
                List<string> pcertNos = new List<string>();
                List<string> pcertModels = new List<string>();
                List<string> pcertSdates = new List<string>();
                List<string> pcertEdates = new List<string>();
                List<string> pcertCompanys = new List<string>();

                // Keys are matched with Contains, and the entries are paired only by the order the
                // dictionary yields them.
                foreach (var item in post)
                {
                    if (item.Key.Contains("pcertType_"))
                    {
                        if (item.Value.Contains("cert_"))
                        {
                            pcertTypes.Add(item.Value);
                            findEmp = false;
                        }
                        else
                        {
                            // A type without "cert_" becomes a filter fragment for the ccode
                            // lookup below. An empty value gives "and rc1 = ''", which the loop
                            // skips.
                            pcertTypes.Add(string.Format("and rc1 = '{0}'", EscapeSql(item.Value)));
                        }
                    }
                    else if (item.Key.Contains("pcertComp_"))
                    {
                        pcertComps.Add(item.Value);
                    }
                    else if (item.Key.Contains("pcertNo_"))
                    {
                        pcertNos.Add(item.Value);
                    }
                    else if (item.Key.Contains("pcertModel_"))
                    {
                        pcertModels.Add(item.Value);
                    }
                    else if (item.Key.Contains("pcertSdate_"))
                    {
                        pcertSdates.Add(item.Value);
                    }
                    else if (item.Key.Contains("pcertEdate_"))
                    {
                        pcertEdates.Add(item.Value);
                    }
                    else if (item.Key.Contains("pcertCompany_"))
                    {
                        pcertCompanys.Add(item.Value);
                    }
                }
                // The loop runs over certificate numbers. Entries with an empty type, an empty
                // filter or an empty number are skipped. A missing company becomes "".
                for (int i = 0; i < pcertNos.Count; i++)
                {
                    if (!string.IsNullOrEmpty(pcertTypes[i]) && pcertTypes[i] != "and rc1 = ''" && !string.IsNullOrEmpty(pcertNos[i]))
                    {
                        if (findEmp == true)
                        {
                            ccodeQuery = string.Format("select ccode from {0} where sitecode='{1}' {2} ", AppData.TB_PcertInfo, EscapeSql(site_code), pcertTypes[i]);
                            using (DataSet certSet = m.GetDataSet(ccodeQuery, "amp_pcertInfo"))
                            {
                                // Example: ccode "K1", comp "A", number "N1", every other field
                                // empty gives "K1=A=N1====". When no ccode row is found, only a
                                // line break is added.
                                sendData = certSet.Tables[0].Rows.Count > 0 ? string.Format("{0}\r\n{1}={2}={3}={4}={5}={6}={7}", sendData, certSet.Tables[0].Rows[0]["ccode"], pcertComps[i], pcertNos[i], pcertModels[i], pcertSdates[i], pcertEdates[i], (pcertCompanys.Count > i ? pcertCompanys[i] : "")) : string.Format("{0}\r\n", new object[] { sendData });
                            }
                        }
                        else
                        {
                            sendData = string.Format("{0}\r\n{1}={2}={3}={4}={5}={6}={7}", sendData, pcertTypes[i], pcertComps[i], pcertNos[i], pcertModels[i], pcertSdates[i], pcertEdates[i], (pcertCompanys.Count > i? pcertCompanys[i] : ""));
                        }
                    }
                }

                pcertTypes = null;
                pcertComps = null;
                pcertNos = null;
                pcertModels = null;
                pcertSdates = null;
                pcertEdates = null;
                pcertCompanys = null;
                // Trim removes the leading CRLF of the first line and any trailing blank lines.
                return sendData.Trim();
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Inserts one log row for the product, with the writer's user id and a USER or SYSTEM
        /// type. Returns false for an empty code or message, or when the insert throws.
        /// </summary>
        public static bool AddProdLog(BeatMysql m, string code, string msg, bool isUserCMT = false)
        {
            if (string.IsNullOrEmpty(code))
            {
                return false;
            }
            if (string.IsNullOrEmpty(msg))
            {
                return false;
            }
            try
            {
                Dictionary<string, string> sParms = new Dictionary<string, string>();
                sParms.Add("wdate", "__FUNC__NOW()");
                sParms.Add("wdate_ymd", "__FUNC__DATE_FORMAT(now(),'%Y%m%d')");
                // The USER type is what DeleteProdLogAll deletes and what NotifyProdCS reads
                // through GetProdLog.
                sParms.Add("type", isUserCMT ? "USER" : "SYSTEM");
                sParms.Add("pcode", code);
                sParms.Add("wid", AppData.User.UserID);
                sParms.Add("msg", msg);
                m.Insert(AppData.TB_ShopCS, sParms, false);
                if (isUserCMT)
                {
                    // NotifyProdCS runs on its own thread, so true is returned before any message
                    // is sent, and the writer is left out of the recipients.
                    NotifyProdCS(m, code, msg, false);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Starts a background thread. The thread reads the product's USER log entries, takes the
        /// distinct writer ids and, unless includeMe is set, removes the current user. It then
        /// sends each remaining writer the comment with a link to open the product. Exceptions on
        /// the thread are caught and dropped. The handle m is used from the new thread.
        /// </summary>
        public static void NotifyProdCS(BeatMysql m, string code, string LastMsg, bool includeMe)
        {
            Thread th = new Thread(delegate ()
            {
                try
                {
                    using (DataSet ds = ProdProcess.GetProdLog(m, code, "USER"))
                    {
                        // The table is taken by the name TB_ShopCS from the returned DataSet. If
                        // that table is missing, the exception is caught below.
                        IEnumerable<string> wids = from o in ds.Tables[AppData.TB_ShopCS].AsEnumerable() select Convert.ToString(o["wid"]);
                        wids = wids.Distinct();
                        if (!includeMe)
                        {
                            wids = from o in wids
                                   where !o.Equals(AppData.User.UserID)
                                   select o;
                        }
                        // Nothing is sent when no one else has commented. Example: only the
                        // current user wrote USER entries and includeMe is false.
                        if (wids.Count() == 0)
                        {
                            return;
                        }
                        AppData.SendMessage(EMPServer.MQType.EMP_CS, string.Format("----------------------------------\r\n{0}({1})님께서 귀하와 관련있는 상품에 코멘트를 등록하셨습니다.\r\n--내용----------------------------\r\n{2}\r\n----------------------------------\r\n", new object[]
                        {
                            AppData.User.UserName,
                            AppData.User.UserID,
                            LastMsg
                        }), string.Format("상품 상세 열기 (@{0})", code), string.Format("emp://showprod/?no={0}", code), wids.ToArray<string>());
                    }
                }
                catch (Exception)
                {
                }
            });
            // .NET requires the apartment state to be set before Start, so these two calls must
            // stay in this order.
            th.SetApartmentState(Program.DefState);
            th.Start();
        }
        /// <summary>
        /// Deletes only the product's USER comments; SYSTEM entries stay. Returns false for an
        /// empty code or when the delete throws.
        /// </summary>
        public static bool DeleteProdLogAll(BeatMysql m, string code)
        {
            if (string.IsNullOrEmpty(code))
            {
                return false;
            }
            try
            {
                m.Delete(AppData.TB_ShopCS, string.Format("pcode='{0}' and type='USER'", EscapeSql(code)));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Deletes a single log row by its number key. Returns false for an empty key or when the
        /// delete throws.
        /// </summary>
        public static bool DeleteProdLog(BeatMysql m, string pk)
        {
            if (string.IsNullOrEmpty(pk))
            {
                return false;
            }
            try
            {
                m.Delete(AppData.TB_ShopCS, string.Format("number='{0}'", EscapeSql(pk)));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Updates the state on the slave table first; only when no slave row changed does it try
        /// the detail-mall table. The result is true only when a row changed, and the row filter
        /// state != new state makes repeating the same state return false.
        /// isPopForStock marks a change made by a stock edit (the slave Excel upload's negative stock); it updates the same.
        /// </summary>
        public static bool ChangeState(BeatMysql m, string site_code, string site_id, string code, ProdState newState, string msg, ProdState[] agreeStates, string[] addUpdates = null, bool SaveLog = true, bool chekStateRule = true, bool insertDatailMall = false, string sku_code = "", string single_yn = "", string groupkey = "", bool isPopForStock = false)
        {
            // For idle with rule checking on, the site's amp_state_notChange flag "1" blocks the
            // change. A site missing from MallTable throws inside the try, which leaves notChange
            // false and allows the change.
            if (newState == ProdState.idle)
            {
                if (chekStateRule)
                {
                    bool notChange = false;
                    try
                    {
                        notChange = AppData.MallTable.Rows.Find(site_code)["amp_state_notChange"].ToString().Equals("1");
                    }
                    catch
                    {

                    }
                    if (notChange)
                    {
                        return false;
                    }
                }
            }

            string strAgree = "";
            if (agreeStates != null)
            {
                // Example: agreeStates {on, ready} gives " and state in ('on','ready') ". A null
                // or empty array adds no filter.
                strAgree = (agreeStates.Length <= 0) ? "" : string.Format(" and state in ({0}) ", string.Join(",", (from o in agreeStates select "'" + o + "'").ToArray<string>()));
            }
            string strUpdates = "";
            string strSingle = "";
            string NotAlreadyOn = "";
            if (addUpdates != null)
            {
                // Extra SET assignments are appended after a comma as raw text, such as
                // ",price=1".
                strUpdates = (addUpdates.Length <= 0) ? "" : string.Format(",{0}", string.Join(",", addUpdates));
            }
            // When msg is this fixed text, the filter is replaced, not extended, by a non-empty
            // reg_code condition. Any agreeStates filter is dropped.
            if (newState == ProdState.on && msg == "사용자 상태 강제 변경")
            {
                strAgree = string.Format(" and reg_code != ''", strAgree);
            }
            // A change to ready likewise replaces any filter, and only rows with an empty reg_code
            // qualify.
            if (newState == ProdState.ready)
            {
                strAgree = string.Format(" and reg_code = ''", new object[0]);
            }
            // Single-product mode limits the slave update to one sku_code. On the detail-mall
            // fallback it skips rows whose slave_state is already the single-product marker.
            if (single_yn == "Y")
            {
                strSingle = string.Format(" and sku_code = '{0}'", EscapeSql(sku_code));
                NotAlreadyOn = " and slave_state != '단일상품'";
            }
            string event_text = string.Format("{0} 작업으로 {1}/{2}의 상품 상태가 [{3}]로 변경됨", new object[]
            {
                msg,
                AppData.GetSiteName(site_code),
                site_id,
                newState.ToString()
            });
            // Placeholders fill out of order: {7} is the extra SET text, {6} the state filter, {8}
            // the sku filter. MySQL applies single-table assignments left to right, so state_old
            // takes the value state had before the update.
            string qry = string.Format("UPDATE {0} set state_old=state,state='{1}',state_date=now(),msg='{2}'{7} where code='{3}' and site_code='{4}' and reg_id='{5}' and state!='{1}' {6} {8}", new object[]
            {
                AppData.TB_ShopSlave,
                newState.ToString(),
                EscapeSql(event_text),
                EscapeSql(code),
                EscapeSql(site_code),
                EscapeSql(site_id),
                strAgree,
                strUpdates,
                strSingle
            });
            int ret = m.Execute(qry, false, 1, 500, false);

            // The detail-mall table is tried only when no slave row changed.
            if (ret == 0)
            {
                if (insertDatailMall)
                {
                    // Ensures a detail-mall row exists, created as 판매대기, before the update
                    // below tries to change it.
                    ProdProcess.UpdateDefaultShopDetailMall(m, site_code, site_id, ProdState.판매대기, new string[]
                    {
                        code
                    }, false);
                }
                // The same filter is reused by renaming columns: " and reg_code = ''" becomes "
                // and slave_reg_code = ''", and "state in" becomes "slave_state in". This table
                // matches on site_id rather than reg_id, and uses NotAlreadyOn instead of the sku
                // filter.
                qry = string.Format("UPDATE {0} set slave_state_old=slave_state,slave_state='{1}',slave_state_date=now() where code='{2}' and site_code='{3}' and site_id='{4}' {5}{6}", new object[]
                {
                    AppData.TB_ShopDetailMall,
                    newState.ToString(),
                    EscapeSql(code),
                    EscapeSql(site_code),
                    EscapeSql(site_id),
                    strAgree.Replace("state in", "slave_state in").Replace("reg_code", "slave_reg_code"),
                    NotAlreadyOn
                });
                ret = m.Execute(qry, false, 1, 500, false);
            }
            // Runs whether or not any row changed.
            ProdProcess.UpdateSlaveToMallDetail(m, site_code, site_id, code, null, single_yn, sku_code, groupkey);
            // A log row is written only when an update changed a row, with the event text built
            // above.
            if (SaveLog && ret > 0)
            {
                ProdProcess.AddProdLog(m, code, event_text, false);
            }
            return ret > 0;
        }
        /// <summary>
        /// Applies the change to each of the user's master malls with AutoProd "1", using that
        /// mall's Code and ID. Logging and rule checks are on, and the per-mall results are
        /// discarded.
        /// </summary>
        public static void ChangeState(BeatMysql m, string code, ProdState newState, string msg, ProdState[] agreeStates, string[] addUpdates = null, bool insertDatailMall = false)
        {
            ((from o in AppData.User.MasterMalls
              where o.AutoProd == "1"
              select o)
                .ToList<DMall>())
                .ForEach(delegate (DMall o)
                {
                    ProdProcess.ChangeState(m, o.Code, o.ID, code, newState, msg, agreeStates, addUpdates, true, true, insertDatailMall, "", "", "");
                });
        }
        /// <summary>
        /// Counts category rows with the converted code. Any exception returns true, so a failed
        /// check reads as "in use".
        /// </summary>
        public static bool IsUsedProdCategoryCode(BeatMysql m, string cate_code)
        {
            try
            {
                cate_code = GetCommpnCategoryRule(cate_code);
                string cmd = string.Format("select count(*) from {0} where code='{1}'", AppData.TB_FenralixCate, EscapeSql(cate_code));
                if (m.SelectCountQuery(cmd) > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
            }
            return true;
        }
        /// <summary>
        /// Same pattern on the product table. EditProdCodeChk relies on it, so a database error
        /// makes a new code look taken.
        /// </summary>
        public static bool IsUsedProdCode(BeatMysql m, string code)
        {
            try
            {
                string cmd = string.Format("select count(*) from {0} where code='{1}'", AppData.TB_Shop, EscapeSql(code));
                if (m.SelectCountQuery(cmd) > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
            }
            return true;
        }
        /// <summary>
        /// Joins the product and detail tables on code. On error it returns an empty table named
        /// "sdata", so callers always get a table.
        /// </summary>
        public static DataTable GetProdData(BeatMysql m, string code)
        {
            try
            {
                return m.GetDataSet(string.Format("select * from {0} a,{1} b where a.code=b.code and a.code='{2}'", AppData.TB_Shop, AppData.TB_ShopDetail, EscapeSql(code)), "sdata").Tables["sdata"];
            }
            catch (Exception)
            {
                return new DataTable("sdata");
            }
        }
        /// <summary>
        /// Returns only slave_reg_code_sub for the given slave code and site, or an empty "sdata"
        /// table on error.
        /// </summary>
        public static DataTable GetProdDataBySlaveCode(BeatMysql m, string SlaveCode, string siteCode)
        {
            try
            {
                return m.GetDataSet(string.Format("select slave_reg_code_sub from {0} where slave_reg_code = '{1}' and site_code='{2}'", AppData.TB_ShopDetailMall, EscapeSql(SlaveCode), EscapeSql(siteCode)), "sdata").Tables["sdata"];
            }
            catch (Exception)
            {
                return new DataTable("sdata");
            }
        }
        /// <summary>
        /// The left join keeps the product row even when the site has no content row; the img
        /// columns are then DBNull. Returns null when the product does not exist, because Rows[0]
        /// throws, or on any error.
        /// </summary>
        public static DataRow GetProdContent(BeatMysql m, string code, string site_code, string site_id)
        {
            try
            {
                return m.GetDataSet(string.Format(
                    @"select t.number,img1,img2,img3,img4,img5,img6,img7,img8,img9,img10 
                    from (select code, number from {0} where code ='{2}') as t
                    LEFT OUTER JOIN {1} as c on(t.code=c.code and c.site_code='{3}' and c.site_id='{4}')", AppData.TB_Shop, AppData.TB_ShopDetailMallContent, EscapeSql(code), EscapeSql(site_code), EscapeSql(site_id)), "sdata").Tables["sdata"].Rows[0];
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Only the exact, case-sensitive "Qoo10" selects the Qoo10 table; any other value reads
        /// the Ensogo table.
        /// </summary>
        public static DataTable GetGlobalProdData(BeatMysql m, string code, string globalType)
        {
            string TB = globalType.Equals("Qoo10") ? AppData.TB_ShopQoo10 : AppData.TB_ShopEnsogo;
            try
            {
                return m.GetDataSet(string.Format("select * from {0} where code='{1}'", TB, EscapeSql(code)), "sdata").Tables["sdata"];
            }
            catch (Exception)
            {
                return new DataTable("sdata");
            }
        }
        public static Dictionary<string, string> GetProdData(BeatMysql m, string[] codes, string field)
        {
            try
            {
                Dictionary<string, string> pData = new Dictionary<string, string>();
                // Codes are escaped and joined with "','". Example: {"A","B"} gives in('A','B').
                // field is inserted as a column name without quoting.
                string qry = string.Format("select code,{2} from {0} where code in('{1}')", AppData.TB_Shop, string.Join("','", codes.Select(EscapeSql)), field);
                using (DataSet ds = m.GetDataSet(qry, AppData.TB_Shop))
                {
                    if (ds.Tables.Count > 0)
                    {
                        ds.Tables[0].AsEnumerable().ToList<DataRow>().ForEach(delegate (DataRow o)
                        {
                            // A code returned twice makes Add throw, and the catch then returns an
                            // empty dictionary.
                            pData.Add(Convert.ToString(o["code"]), Convert.ToString(o[field]));
                        });
                    }
                }
                return pData;
            }
            catch (Exception)
            {
                return new Dictionary<string, string>();
            }
        }
        /// <summary>
        /// Keys are the result's column names and values come from the first row only. With no
        /// matching row the dictionary is empty.
        /// </summary>
        public static Dictionary<string, string> GetProdData(BeatMysql m, string code, string[] field)
        {
            try
            {
                Dictionary<string, string> pData = new Dictionary<string, string>();
                string qry = string.Format("select {2} from {0} where code = '{1}'", AppData.TB_Shop, EscapeSql(code), string.Join(",", field));
                using (DataSet ds = m.GetDataSet(qry, AppData.TB_Shop))
                {
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        ds.Tables[0].Columns.Cast<DataColumn>().ToList<DataColumn>().ForEach(delegate (DataColumn o)
                        {
                            pData.Add(o.ColumnName, Convert.ToString(ds.Tables[0].Rows[0][o.ColumnName]));
                        });
                    }
                }
                return pData;
            }
            catch (Exception)
            {
                return new Dictionary<string, string>();
            }
        }
        /// <summary>
        /// Checks template use by number. Any exception returns true, the same as the other IsUsed
        /// checks.
        /// </summary>
        public static bool IsUsedTplCode(BeatMysql m, string code)
        {
            try
            {
                string cmd = string.Format("select count(*) from {0} where number='{1}'", AppData.TB_ShopTpl, EscapeSql(code));
                if (m.SelectCountQuery(cmd) > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
            }
            return true;
        }
        /// <summary>
        /// Builds prefix, then pIdx, then eleven digits of month, day, hour, minute, second and one
        /// tenth-of-second digit. The 100 ms sleep makes back-to-back calls on one thread land in
        /// different tenths.
        /// </summary>
        public static string GetAutoProdCode(BeatMysql m, string prefix, int pIdx = 1)
        {
            Thread.Sleep(100);
            return string.Format("{0}{1}{2}", new object[]
            {
                prefix,
                pIdx,
                DateTime.Now.ToString("MMddHHmmssf")
            });
        }

        /// <summary>
        /// Builds prefix plus seven time digits (month, day, milliseconds) plus five characters
        /// drawn from the 36-character set with a new Random each call. The result is twelve
        /// characters longer than the prefix.
        /// </summary>
        public static string GetAutoSKUCode(BeatMysql m, string prefix)
        {
            Thread.Sleep(10);
            string _chrs = "ABCDEFGHIJKLMNOPQRSTUVWXYZ1234567890";
            return string.Format("{0}{1}{2}", new object[] { prefix, DateTime.Now.ToString("MMddfff"), AppUtils.GetRandomString(new Random(), 5, _chrs) });
        }

        public static string GetAutoProdCode2(BeatMysql m, string prefix)
        {
            int lidx = 0;
            // A trailing "XE" plus digits is stripped first, so repeated calls do not stack
            // suffixes. Example: "ABCXE5" with Auto_increment 100 gives "ABCXE111".
            prefix = Regex.Replace(prefix, "(XE[0-9]+)$", "");
            try
            {
                List<Dictionary<string, string>> res = (List<Dictionary<string, string>>)m.Execute(string.Format("show table status where name='{0}'", AppData.TB_Shop), BeatMysql.ExecuteType.detail, "");
                lidx = Convert.ToInt32(res[0]["Auto_increment"]) + 11;
            }
            catch (Exception)
            {
                // When the table status cannot be read, the suffix falls back to 11.
                lidx = 11;
            }
            return string.Format("{0}XE{1}", prefix, lidx);
        }
        /// <summary>
        /// Throws with a user-facing message when the old code has a running job or the new code is
        /// already used. Returning normally means both checks passed. The running-job check comes
        /// first.
        /// </summary>
        public static void EditProdCodeChk(BeatMysql m, string old_code, string new_code)
        {
            if (AppData.EMPServer.IsWorkingProdCode(AppData.User.ProgramCode, old_code))
            {
                throw new Exception(string.Format("{0} 상품코드는 현재 작업관리에서 진행중인 작업이 있습니다.\n해당 작업을 종료하신 후 시도하십시오.", old_code));
            }
            if (ProdProcess.IsUsedProdCode(m, new_code))
            {
                throw new Exception(string.Format("{0} 상품코드는 현재 사용중인 코드 입니다.\n다른 코드로 변경하신 후 시도하십시오.", new_code));
            }
        }
        /// <summary>
        /// Renames a product code across the product tables one statement at a time, with no
        /// transaction in the shown code. The log table is keyed by pcode instead of code. UPDATE
        /// IGNORE on the count table skips rows whose new key would collide. Callers run
        /// EditProdCodeChk first.
        /// </summary>
        public static void updateMasterCode(BeatMysql m, string old_code, string new_code)
        {
            string qry = "";
            qry = string.Format("update {0} set code = '{1}' where code = '{2}'", AppData.TB_Shop, EscapeSql(new_code), EscapeSql(old_code));
            m.Execute(qry, false, 1, 500, false);

            qry = string.Format("update {0} set code = '{1}' where code = '{2}'", AppData.TB_ShopDetail, EscapeSql(new_code), EscapeSql(old_code));
            m.Execute(qry, false, 1, 500, false);

            qry = string.Format("update {0} set code = '{1}' where code = '{2}'", AppData.TB_ShopOpt, EscapeSql(new_code), EscapeSql(old_code));
            m.Execute(qry, false, 1, 500, false);

            qry = string.Format("update {0} set code = '{1}' where code = '{2}'", AppData.TB_ShopDetailMall, EscapeSql(new_code), EscapeSql(old_code));
            m.Execute(qry, false, 1, 500, false);

            qry = string.Format("update {0} set code = '{1}' where code = '{2}'", AppData.TB_ShopDetailMallContent, EscapeSql(new_code), EscapeSql(old_code));
            m.Execute(qry, false, 1, 500, false);

            qry = string.Format("update {0} set code = '{1}' where code = '{2}'", AppData.TB_ShopSlave, EscapeSql(new_code), EscapeSql(old_code));
            m.Execute(qry, false, 1, 500, false);

            qry = string.Format("update {0} set pcode = '{1}' where pcode = '{2}'", AppData.TB_ShopCS, EscapeSql(new_code), EscapeSql(old_code));
            m.Execute(qry, false, 1, 500, false);

            qry = string.Format("update ignore {0} set code = '{1}' where code = '{2}'", AppData.TB_ShopCount, EscapeSql(new_code), EscapeSql(old_code));
            m.Execute(qry, false, 1, 500, false);

            qry = string.Format("update {0} set code = '{1}' where code = '{2}'", AppData.TB_ShopQoo10, EscapeSql(new_code), EscapeSql(old_code));
            m.Execute(qry, false, 1, 500, false);

            qry = string.Format("update {0} set code = '{1}' where code = '{2}'", AppData.TB_ShopOptQoo10, EscapeSql(new_code), EscapeSql(old_code));
            m.Execute(qry, false, 1, 500, false);

            if (AppData.CheckEAS("m0020") || AppData.User.MasterMalls.Any(o => o.Code == "B851" && o.AutoProd == "1"))
            {
                qry = string.Format("update ignore {0} set code = '{1}' where code = '{2}'", AppData.TB_ShopDetailMallContent, EscapeSql(new_code), EscapeSql(old_code));
                m.Execute(qry, false, 1, 500, false);
            }

            // The Coupang tables are renamed only when the user has the coupangCustom flag.
            if (AppData.User.coupangCustom)
            {
                qry = string.Format("update {0} set code = '{1}' where code = '{2}'", AppData.TB_ShopOptCoupang, EscapeSql(new_code), EscapeSql(old_code));
                m.Execute(qry, false, 1, 500, false);
                qry = string.Format("update {0} set code = '{1}' where code = '{2}'", AppData.TB_ShopDetailCoupang, EscapeSql(new_code), EscapeSql(old_code));
                m.Execute(qry, false, 1, 500, false);
            }

            // These two detail-mall tables are renamed only when the user has the beldaroCustom
            // flag.
            if (AppData.User.beldaroCustom)
            {
                qry = string.Format("update {0} set code = '{1}' where code = '{2}'", AppData.TB_ShopDetailMallCJ, EscapeSql(new_code), EscapeSql(old_code));
                m.Execute(qry, false, 1, 500, false);
                qry = string.Format("update {0} set code = '{1}' where code = '{2}'", AppData.TB_ShopDetailMall11ST, EscapeSql(new_code), EscapeSql(old_code));
                m.Execute(qry, false, 1, 500, false);
            }

            // The log is written under the new code, after the log rows were moved to it, so the
            // entry sits with the product's earlier history.
            ProdProcess.AddProdLog(m, new_code, string.Format("관리상품코드 강제변경 명령으로 {0} => {1} 로 변경하였습니다.", old_code, new_code), false);
        }

        /// <summary>
        /// Maps SELECT, INPUT and MIX to display labels. Any other value, including null, gets the
        /// fallback label.
        /// </summary>
        public static string GetOptTypeName(string p)
        {
            if (p == "SELECT")
            {
                return "선택형";
            }
            else if (p == "INPUT")
            {
                return "입력형";
            }
            else if (p == "MIX")
            {
                return "혼합형";
            }
            return "없음";
        }

        /// <summary>
        /// Null or empty values are returned as they are. Anything else goes through
        /// MySqlHelper.EscapeString, which backslash-escapes quote and backslash characters for use
        /// inside a quoted literal.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return string.IsNullOrEmpty(value) ? value : MySqlHelper.EscapeString(value);
        }
    }
}
