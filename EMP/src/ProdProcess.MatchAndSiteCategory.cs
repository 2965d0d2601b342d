/*
 * Links mall listings to master products and converts mall category codes to and from
 * ">"-separated name paths. The two ProdMatchOne overloads upsert a listing row in TB_ShopSlave in
 * the 판매중 state. They then refresh the per-mall detail through UpdateSlaveToMallDetail and record
 * counts through AddProdCount, and they write a product log only when their gating result is
 * positive. ProdMatchOffOne reverses a match by deleting the slave row and blanking the slave
 * fields in TB_ShopDetailMall. GetMasterCode resolves registered codes to master codes, falling
 * back from TB_ShopSlave to TB_ShopCount. The category helpers work against DataSets loaded by
 * GetProdCate2Data(m, cates, table) and GetESMMatchData.
 */
using System;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using System.Net.Sockets;
using System.Net.Json;
using System.Linq;

using Microsoft.Win32;

using C1.Win.C1Command;
using C1.Win.C1FlexGrid;

using CommonLib;
using CommonData;
using DALROZA;
using System.Collections.Generic;
using System.Web;
using System.ServiceModel;

namespace EMP
{
	using DataSet = System.Data.DataSet;

	#region Class
	// 상품 등록 Class 모음
    /// <summary>
    /// 상품 배치 프로세스 (Class)
    /// </summary>
	public partial class ProdProcess
	{

        /// <summary>
        /// Manual match driven by a grid row. The row must carry code, site_code, site_code2,
        /// site_id, slave_reg_code, slave_reg_code_sub, slave_reg_edate, site_sprice and
        /// site_stock, and sku_code is optional. The log text names the site from site_code, while
        /// every stored value and filter uses site_code2.
        /// </summary>
        public static void ProdMatchOne(BeatMysql m, DataRow row, bool regCodeUpdate)
        {
            string tempLog;
            tempLog = string.Format("관리자가 수동매칭 기능으로 [판매중] 처리 ({0}/{1}/{2})", AppData.GetSiteName(row["site_code"].ToString()), row["site_id"], row["slave_reg_code"]);

            // An empty skuCode, whether from a missing column or an empty value, selects the
            // non-SKU path later. No "Y" flag goes to UpdateSlaveToMallDetail, and the single-item
            // table is not touched.
            string skuCode = row.Table.Columns.Contains("sku_code") ? Convert.ToString(row["sku_code"]) : "";

            // InsertUpdate receives two sets. dicValues holds every column. dicWhere repeats the
            // mutable ones but leaves out code, site_code, reg_id, wdate and reg_count, so those
            // five only appear in the first set.
            Dictionary<string, string> dicValues = new Dictionary<string, string>();
            dicValues["code"] = Convert.ToString(row["code"]);	//코드
            dicValues["site_code"] = Convert.ToString(row["site_code2"]);	//등록사이트				
            dicValues["reg_id"] = Convert.ToString(row["site_id"]);	//사이트에등록된 쇼핑몰 아이디
            dicValues["reg_code"] = Convert.ToString(row["slave_reg_code"]).Trim();	//사이트에 등록된 상품코드
            // With regCodeUpdate true the sub code is stored empty instead of the row's value.
            // Because the pair reg_code + reg_code_sub is unique, this changes which key the
            // listing is stored under.
            dicValues["reg_code_sub"] = regCodeUpdate ? "" : Convert.ToString(row["slave_reg_code_sub"]);	//reg_code + reg_code_sub 는 유니크함.
            dicValues["wdate"] = "__FUNC__NOW()";
            // slave_reg_edate is expected as date-only text. Appending " 23:59:59" makes the
            // stored value the last second of that day.
            dicValues["reg_edate"] = Convert.ToString(row["slave_reg_edate"]) + " 23:59:59";	//품절시 재등록날짜
            dicValues["state"] = ProdState.판매중.ToString();
            dicValues["state_date"] = "__FUNC__NOW()";
            dicValues["wid"] = AppData.User.UserID;
            dicValues["msg"] = tempLog;
            dicValues["reg_count"] = "1";
            if (row.Table.Columns.Contains("sku_code"))
            {
                dicValues["sku_code"] = skuCode;
            }

            // Kept in step with dicValues. Any column added to one set that should also change on
            // an existing row needs to go into both.
            Dictionary<string, string> dicWhere = new Dictionary<string, string>();
            dicWhere["reg_edate"] = Convert.ToString(row["slave_reg_edate"]) + " 23:59:59";	//품절시 재등록날짜
            dicWhere["state"] = ProdState.판매중.ToString();
            dicWhere["state_date"] = "__FUNC__NOW()";
            dicWhere["reg_code"] = Convert.ToString(row["slave_reg_code"]).Trim();
            dicWhere["reg_code_sub"] = regCodeUpdate ? "" : Convert.ToString(row["slave_reg_code_sub"]);
            dicWhere["wid"] = AppData.User.UserID;
            dicWhere["msg"] = tempLog;
            if (row.Table.Columns.Contains("sku_code"))
            {
                dicWhere["sku_code"] = skuCode;
            }

            // The result of this upsert is not used here. Logging below depends on the detail-mall
            // price update instead.
            m.InsertUpdate(AppData.TB_ShopSlave, dicValues, dicWhere);

            dicValues = null;
            dicWhere = null;

            // The extra-field dictionary is null because this path sets nothing beyond the slave
            // link. "Y" is passed only when a SKU is present.
            UpdateSlaveToMallDetail(m, Convert.ToString(row["site_code2"]), Convert.ToString(row["site_id"]), Convert.ToString(row["code"]), null, skuCode != "" ? "Y" : "", skuCode, "");

            // Thousands separators are stripped before storing. For example, site_sprice "12,500"
            // becomes '12500' and stock "1,200" becomes '1200'. The update is limited to this
            // product, site_code2 and site_id.
            string upQuery = string.Format("UPDATE {0} set site_sprice='{1}',site_stock='{2}' where code='{3}' and site_code='{4}' and site_id='{5}'",
                AppData.TB_ShopDetailMall, EscapeSqlValue(Convert.ToString(row["site_sprice"]).Replace(",", "")), EscapeSqlValue(Convert.ToString(row["site_stock"]).Replace(",", "")),
                EscapeSqlValue(Convert.ToString(row["code"])), EscapeSqlValue(Convert.ToString(row["site_code2"])), EscapeSqlValue(Convert.ToString(row["site_id"])));
            // up_res is the affected-row count. It is kept because it decides whether the log
            // entry at the end is written.
            int up_res = m.Execute(upQuery, false, 1, 500, false);

            if (skuCode != "")
            {
                // Mirrors the same cleaned price and stock onto the SKU row. The sku_code filter
                // restricts it to the single item that was matched.
                string upQuery2 = string.Format("UPDATE {0} set single_site_sprice='{1}', single_site_stock='{2}' where code='{3}' and site_code='{4}' and site_id='{5}' and sku_code='{6}'",
                AppData.TB_ShopDetailMallSingle, EscapeSqlValue(Convert.ToString(row["site_sprice"]).Replace(",", "")), EscapeSqlValue(Convert.ToString(row["site_stock"]).Replace(",", "")),
                EscapeSqlValue(Convert.ToString(row["code"])), EscapeSqlValue(Convert.ToString(row["site_code2"])), EscapeSqlValue(Convert.ToString(row["site_id"])), EscapeSqlValue(Convert.ToString(row["sku_code"])));
                m.Execute(upQuery2, false, 1, 500, false);
            }

            //등록상품수량정보 데이터 넣기
            AddProdCount(m, Convert.ToString(row["code"]), Convert.ToString(row["site_code2"]), Convert.ToString(row["site_id"])
                , Convert.ToString(row["slave_reg_code"]), Convert.ToString(row["slave_reg_code_sub"]));

            // A log is written only if the TB_ShopDetailMall update changed at least one row. A
            // successful slave upsert alone does not produce a log entry.
            if (up_res > 0)
            {
                AddProdLog(m, Convert.ToString(row["code"]), tempLog);
            }
        }

        /// <summary>
        /// Automatic match after importing products, fed by DProdData instead of a grid row. Unlike
        /// the row overload, it also writes the slave type. It stores prod.site_code directly and
        /// does no SKU handling.
        /// </summary>
        public static void ProdMatchOne(BeatMysql m, DProdData prod)
        {
            string tempLog;

            tempLog = string.Format("상품가져오기 후 자동매칭 기능으로 [판매중] 처리 ({0}/{1}/{2})", AppData.GetSiteName(prod.site_code), prod.site_id, prod.slave_reg_code);

            Dictionary<string, string> dicValues = new Dictionary<string, string>();
            dicValues["code"] = prod.code;
            dicValues["site_code"] = prod.site_code;
            dicValues["reg_id"] = prod.site_id;
            dicValues["reg_code"] = prod.slave_reg_code;
            dicValues["reg_code_sub"] = prod.slave_reg_code_sub;
            dicValues["wdate"] = "__FUNC__NOW()";
            // The DateTime is formatted as yyyy-MM-dd and then pushed to end of day, giving the
            // same shape as the string path in the row overload.
            dicValues["reg_edate"] = prod.slave_reg_edate.ToString("yyyy-MM-dd") + " 23:59:59";	//품절시 재등록날짜
            dicValues["state"] = ProdState.판매중.ToString();
            dicValues["state_date"] = "__FUNC__NOW()";
            dicValues["wid"] = AppData.User.UserID;
            dicValues["msg"] = tempLog;
            dicValues["reg_count"] = "1";
            dicValues["type"] = prod.slave_type;

            Dictionary<string, string> dicWhere = new Dictionary<string, string>();
            dicWhere["reg_edate"] = prod.slave_reg_edate.ToString("yyyy-MM-dd") + " 23:59:59";	//품절시 재등록날짜
            dicWhere["state"] = ProdState.판매중.ToString();
            dicWhere["state_date"] = "__FUNC__NOW()";
            dicWhere["reg_code"] = prod.slave_reg_code;
            dicWhere["reg_code_sub"] = prod.slave_reg_code_sub;
            dicWhere["wid"] = AppData.User.UserID;
            dicWhere["msg"] = tempLog;
            dicWhere["type"] = prod.slave_type;

            // re gates the log entry at the end, so logging here follows the upsert result rather
            // than a detail update count.
            bool re = m.InsertUpdate(AppData.TB_ShopSlave, dicValues, dicWhere);

            // dicWhere is reused for a new purpose: the imported listing values copied into the
            // mall detail. Price goes to site_sprice, stock to site_stock, the trimmed name to
            // name3 and delivery to deliv2.
            dicWhere = new Dictionary<string, string>();
            dicWhere["site_sprice"] = Convert.ToString(prod.sprice);
            dicWhere["site_stock"] = Convert.ToString(prod.stock);
            dicWhere["name3"] = Convert.ToString(prod.name).Trim();
            dicWhere["deliv2"] = Convert.ToString(prod.deliv);
            UpdateSlaveToMallDetail(m, prod.site_code, prod.site_id, prod.code, dicWhere, "", "", "");

            // Runs regardless of whether the upsert reported success.
            AddProdCount(m, prod.code, prod.site_code, prod.site_id, prod.slave_reg_code, prod.slave_reg_code_sub);

            dicValues = null;
            dicWhere = null;

            if (re)
            {
                AddProdLog(m, prod.code, tempLog);
            }
        }

        /// <summary>
        /// Forced unmatch. The slave row is deleted first. Then the detail-mall row that still
        /// points at reg_code has its slave link blanked, with slave_state set to new_state and the
        /// previous state kept in slave_state_old.
        /// </summary>
        public static void ProdMatchOffOne(BeatMysql m, string code, string site_code, string site_id, string reg_code, string state, string new_state)
        {
            string qry;
            string tempLog = string.Format("관리자가 강제 매칭해제 기능으로 [{3}] 처리 ({0}/{1}/{2})", AppData.GetSiteName(site_code), site_id, reg_code, new_state);

            // The slave table stores the mall account in reg_id, which is why site_id is compared
            // against that column here but against site_id in the detail update.
            qry = string.Format("code='{0}' and site_code='{1}' and reg_id='{2}' and reg_code='{3}'", EscapeSqlValue(code), EscapeSqlValue(site_code), EscapeSqlValue(site_id), EscapeSqlValue(reg_code));
            m.Delete(AppData.TB_ShopSlave, qry);

            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic["slave_state"] = new_state;
            dic["slave_state_old"] = state;
            dic["slave_state_date"] = "__FUNC__NOW()";
            // Clearing the reg code, sub code and end date detaches the detail row. A later filter
            // on slave_reg_code = reg_code will no longer find it.
            dic["slave_reg_edate"] = "";
            dic["slave_reg_code"] = "";
            dic["slave_reg_code_sub"] = "";
            dic["slave_set_data"] = "0";
            // The Delete result is not checked. Only a successful detail update, re, leads to a
            // log entry.
            bool re = m.Update(AppData.TB_ShopDetailMall, dic,
                string.Format("code='{0}' and site_code='{1}' and site_id='{2}' and slave_reg_code='{3}'", EscapeSqlValue(code), EscapeSqlValue(site_code), EscapeSqlValue(site_id), EscapeSqlValue(reg_code)));

            dic = null;

            if (re)
            {
                AddProdLog(m, code, tempLog);
            }
        }

        /// <summary>
        /// Returns a table named MAP that maps registered codes to master codes. It holds reg_code,
        /// code and reg_code_sub, plus customer and wprice1 (and leaders_price for one edition)
        /// when IncludeSupplyInfo is set. It opens its own connection. Null comes back on an
        /// exception or when neither source yields a table.
        /// </summary>
        public static DataTable GetMasterCode(string site_code, string site_id, string[] reg_code, bool IncludeSupplyInfo, bool subFlag = false)
        {
            try
            {
                // The column compared against the code list in the supply-info queries. It is
                // reg_code_sub when subFlag is set or for site B009, otherwise reg_code. The
                // queries without supply info always compare reg_code.
                string subQry = subFlag || site_code == "B009" ? "reg_code_sub" : "reg_code";
                string qry = "";
                string leadersPriceString = "";
                // For one specific member ID, an extra OR also compares a.reg_code with the list.
                // When subQry is reg_code_sub, both columns can then match. It is spliced in only
                // as {6} of the supply-info queries.
                string ser1RegString = AppData.User.MemberID == "tordedex" ? $"or a.reg_code in ('{string.Join("','", reg_code.Select(EscapeSqlValue))}')" : "";

                using (BeatMysql bm = new BeatMysql(AppData.User.UserConnProd))
                {
                    if (IncludeSupplyInfo == false)
                    {
                        // The codes are escaped and joined inside the IN list. For example,
                        // {"a","b"} becomes in ('a','b'), and an empty array becomes in (''),
                        // which only matches empty codes.
                        qry = string.Format("select reg_code,code,reg_code_sub from {0} where site_code='{1}' and reg_id='{2}' and reg_code in ('{3}')"
                                        , AppData.TB_ShopSlave, EscapeSqlValue(site_code), EscapeSqlValue(site_id), string.Join("','", reg_code.Select(EscapeSqlValue)));
                    }
                    else
                    {
                        // Adds b.leaders_price as format slot {7} only when ProgramVersion is "EMP
                        // LEADERS". Otherwise {7} is empty.
                        if (AppData.User.ProgramVersion.Equals("EMP LEADERS")) leadersPriceString = ", b.leaders_price";
                        //공급처 정보도 가져오는.....
                        qry = string.Format(@"select a.reg_code, a.reg_code_sub, a.code, b.customer, b.wprice1 as wprice1 {7}
                        from {0} as a LEFT OUTER JOIN {1} as b on a.code=b.code
                        where a.site_code='{2}' and a.reg_id='{3}' and (a.{4} in ('{5}') {6})"
                                    , AppData.TB_ShopSlave, AppData.TB_Shop, EscapeSqlValue(site_code), EscapeSqlValue(site_id), subQry, string.Join("','", reg_code.Select(EscapeSqlValue)), ser1RegString, leadersPriceString);

                        // For these three site codes under ESM 2.0, the site filter is widened to
                        // the legacy code OR the code from GetESM2_0SiteCode. The Replace works by
                        // matching the exact text a.site_code='X' produced above, so the query
                        // format and this pattern must stay identical.
                        if (AppData.User.UsingESM2_0 && (site_code.Equals("A001") || site_code.Equals("A006") || site_code.Equals("A112")))
                        {
                            var siteCode = AppData.GetESM2_0SiteCode((ESM1_0ShopCode)Enum.Parse(typeof(ESM1_0ShopCode), site_code)).ToString();
                            qry = qry.Replace($"a.site_code='{site_code}'", $"(a.site_code='{site_code}' or a.site_code='{siteCode}')");
                        }
                    }

                    // One retry: if no MAP table came back and ProcErrorCatch reports an error,
                    // the error is shown, the thread waits 3000 ms and the query runs again once.
                    DataSet ds = bm.GetDataSet(qry, "MAP", true);
                    string error = bm.ProcErrorCatch(qry);

                    if (!ds.Tables.Contains("MAP") && !string.IsNullOrEmpty(error))
                    {
                        AppData.ErrorReport(null, string.Format("DB에러\n\n{0}", error), false, false);
                        Thread.Sleep(3000);
                        ds = bm.GetDataSet(qry, "MAP", true);
                    }

                    // Any table in the result counts as success. Only when the slave table gives
                    // no tables does the same lookup run against TB_ShopCount.
                    if (ds.Tables.Count > 0) return ds.Tables["MAP"];
                    else
                    {
                        if (IncludeSupplyInfo == false)
                        {
                            // Same query shapes as above, but TB_ShopCount keeps the account in
                            // site_id rather than reg_id, so only that filter column changes.
                            qry = string.Format("select reg_code,code,reg_code_sub from {0} where site_code='{1}' and site_id='{2}' and reg_code in ('{3}')"
                                            , AppData.TB_ShopCount, EscapeSqlValue(site_code), EscapeSqlValue(site_id), string.Join("','", reg_code.Select(EscapeSqlValue)));
                        }
                        else
                        {
                            if (AppData.User.ProgramVersion.Equals("EMP LEADERS")) leadersPriceString = ", b.leaders_price";
                            //공급처 정보도 가져오는.....
                            qry = string.Format(@"select a.reg_code, a.reg_code_sub, a.code, b.customer, b.wprice1 as wprice1 {7}
                        from {0} as a LEFT OUTER JOIN {1} as b on a.code=b.code
                        where a.site_code='{2}' and a.site_id='{3}' and (a.{4} in ('{5}') {6})"
                                        , AppData.TB_ShopCount, AppData.TB_Shop, EscapeSqlValue(site_code), EscapeSqlValue(site_id), subQry, string.Join("','", reg_code.Select(EscapeSqlValue)), ser1RegString, leadersPriceString);

                            if (AppData.User.UsingESM2_0 && (site_code.Equals("A001") || site_code.Equals("A006") || site_code.Equals("A112")))
                            {
                                var siteCode = AppData.GetESM2_0SiteCode((ESM1_0ShopCode)Enum.Parse(typeof(ESM1_0ShopCode), site_code)).ToString();
                                qry = qry.Replace($"a.site_code='{site_code}'", $"(a.site_code='{site_code}' or a.site_code='{siteCode}')");
                            }
                        }

                        // Second source, with the same single retry after a 3000 ms pause. If it
                        // still yields no tables, control falls through to return null.
                        ds = bm.GetDataSet(qry, "MAP", true);
                        error = bm.ProcErrorCatch(qry);

                        if (!ds.Tables.Contains("MAP") && !string.IsNullOrEmpty(error))
                        {
                            AppData.ErrorReport(null, string.Format("DB에러2\n\n{0}", error), false, false);
                            Thread.Sleep(3000);
                            ds = bm.GetDataSet(qry, "MAP", true);
                        }

                        if (ds.Tables.Count > 0) return ds.Tables["MAP"];
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a failed Enum.Parse of site_code, is reported and turns
                // into a null result.
                AppData.ErrorReport(ex, "DB접근 에러", false, true);
            }

            return null;
        }

        /// <summary>
        /// Returns the number column of the master product with this code. When m is null, a
        /// temporary connection is opened and disposed after the query. Any exception or
        /// unconvertible value yields 0.
        /// </summary>
        public static int GetMasterCodePK(BeatMysql m, string masterCode)
        {
            try
            {
                bool tempConnect = false;

                if (m == null)
                {
                    tempConnect = true;
                    m = new BeatMysql(AppData.User.UserConnProd);
                }

                string qry = m.SelectFieldQuery($"select number from {AppData.TB_Shop} where code='{EscapeSqlValue(masterCode)}'");

                if (tempConnect)
                {
                    m.Dispose();
                }

                // Convert.ToInt32 returns 0 for a null string and throws on empty text. Either way
                // the caller sees 0 for "not found".
                return Convert.ToInt32(qry);
            }
            catch
            {

            }

            return 0;
        }

        /// <summary>
        /// Loads every reg_code stored for one site and mall account. The result table is named
        /// after TB_ShopSlave.
        /// </summary>
        public static DataSet GetProdDataSetForSync(BeatMysql m, string site_code, string site_id, string selectFields)
        {
            string qry;

            qry = string.Format("Select reg_code from {0} where site_code='{1}' and reg_id='{2}'", AppData.TB_ShopSlave, EscapeSqlValue(site_code), EscapeSqlValue(site_id));
            return m.GetDataSet(qry, AppData.TB_ShopSlave);
        }

        /// <summary>
        /// Turns a category name path into a site category code using the database. cateData[0] is
        /// the site code and cateData[2] is the path. Each level becomes a dcN_nm condition; for
        /// example, "A&gt;B&gt;C" becomes dc1_nm='A' and dc2_nm='B' and dc3_nm='C'. The first
        /// matching row's dc1..dc4 go to GetLastCategoryCodeBySite. Any failure, including no
        /// matching row at Rows[0], returns "".
        /// </summary>
        public static string IsUsedProdCategoryCode2(BeatMysql m, string[] cateData)
        {
            string cate_code = "";

            try
            {
                string[] cell = cateData[2].Split('>');
                List<string> nmArr = new List<string>();
                if (cell.Length < 1)
                {
                    return cate_code; // 비어 있는 경우
                }

                for (int i = 0; i < cell.Length; i++)
                {
                    nmArr.Add(string.Format(@"dc{0}_nm = '{1}'", i + 1, EscapeSqlValue(cell[i])));
                }

                // Site code normalisation shared by the category helpers. The text before the
                // first '-' is kept and every 'Z' becomes 'A'. A leading digit is then replaced by
                // 'A'. For example, "Z12-x" becomes "A12" and "5123" becomes "A123".
                string teCode = cateData[0].Split('-')[0].Replace("Z", "A");

                if (teCode.Length > 0 && AppData.IsDigit(teCode[0])) // 숫자로 시작하나?.
                {
                    teCode = teCode.Remove(0, 1);
                    teCode = teCode.Insert(0, "A");
                }

                string qry = string.Format(@"select dc1,dc2,dc3,dc4 from {0} where acode='{1}' and {2}", AppData.TB_FenralixSiteCateMap, EscapeSqlValue(teCode), string.Join(" and ", nmArr.ToArray()));
                using (DataSet ret = m.GetDataSet(qry, "cate_code"))
                {
                    DataRow row = ret.Tables["cate_code"].Rows[0];

                    cate_code = GetLastCategoryCodeBySite(cateData[0], row["dc1"].ToString(), row["dc2"].ToString(), row["dc3"].ToString(), row["dc4"].ToString());
                }
            }
            catch (Exception)
            {
                cate_code = "";
            }

            return cate_code;
        }

        /// <summary>
        /// In-memory variant of the path-to-code lookup. cates.Tables[0] must have acode, ccode,
        /// dc1..dc5 and dc1_nm..dc5_nm. For A522/A523 it needs a fourth cateData entry with the ESM
        /// path and returns "siteCode=esmCode", otherwise just the site code. No match gives "" for
        /// plain sites but an exception for the ESM pair.
        /// </summary>
        public static string IsUsedProdCategoryCode2(DataSet cates, DataSet ESMMatchDataSet, string[] cateData)
        {
            string cate_code = "";
            List<string> cateNms = new List<string>();
            List<string> cateNms2 = new List<string>();
            int cateNmCReset = 0;
            try
            {
                cateNms = cateData[2].Split('>').ToList();

                var maxCnt = cateNms.Count;

                if (cateNms.Count < 1)
                {
                    return cate_code; // 비어 있는 경우
                }
                //카테고리리셋코드추가
                for (var i = 0; i < 4 - maxCnt; i++)
                {
                    // Pads the site path to four names, so "A>B" compares as A, B, "", "" against
                    // dc1_nm..dc4_nm. Rows with empty lower levels then match shorter paths.
                    cateNms.Add("");
                }


                if (cateData.Length == 4)
                {
                    cateNms2 = cateData[3].Split('>').ToList();
                    if (cateNms2.Count < 1)
                    {
                        return cate_code; // 비어 있는 경우
                    }
                    cateNmCReset = cateNms2.Count;
                    // Pads the ESM path for the five-level comparison. The loop adds 6 − count
                    // entries; for example, 3 names get i = 5, 4, 3, so three blanks and six
                    // entries, of which only the first five are read.
                    for (var i = 5; i >= cateNmCReset; i--)
                    {
                        cateNms2.Add("");
                    }
                }


                string teCode = cateData[0].Split('-')[0].Replace("Z", "A");

                if (teCode.Length > 0 && AppData.IsDigit(teCode[0])) // 숫자로 시작하나?.
                {
                    teCode = teCode.Remove(0, 1);
                    teCode = teCode.Insert(0, "A");
                }

                // These two codes look up their site categories under A001 and A006.
                // GetLastCategoryCodeBySite below still receives the original teCode. Without a
                // fourth cateData entry, cateNms2 stays empty and indexing it throws.
                if (teCode.Equals("A522") || teCode.Equals("A523"))
                {
                    var tempSiteCode = teCode;
                    tempSiteCode = tempSiteCode.Equals("A522") ? "A001" : tempSiteCode;
                    tempSiteCode = tempSiteCode.Equals("A523") ? "A006" : tempSiteCode;


                    DataRow row;
                    try
                    {
                        // First() throws InvalidOperationException when nothing matches. That is
                        // converted into the user-facing message exception.
                        row = cates.Tables[0].AsEnumerable().Where(o => o["acode"].Equals(tempSiteCode) && o["dc1_nm"].Equals(cateNms[0]) && o["dc2_nm"].Equals(cateNms[1]) && o["dc3_nm"].Equals(cateNms[2]) && o["dc4_nm"].Equals(cateNms[3])).First();
                    }
                    catch (InvalidOperationException ex)
                    {
                        throw new Exception("ESM카테고리와 일치하지 않는 카테고리 입니다.");
                    }

                    cate_code = GetLastCategoryCodeBySite(teCode, row["dc1"].ToString(), row["dc2"].ToString(), row["dc3"].ToString(), row["dc4"].ToString());

                    // Not wrapped like the other lookups, so a missing ESM path reaches the caller
                    // as InvalidOperationException instead of the custom message.
                    DataRow ESMRow = cates.Tables[0].AsEnumerable().Where(o => o["acode"].Equals("ESM") && o["dc1_nm"].Equals(cateNms2[0]) && o["dc2_nm"].Equals(cateNms2[1]) && o["dc3_nm"].Equals(cateNms2[2]) && o["dc4_nm"].Equals(cateNms2[3]) && o["dc5_nm"].Equals(cateNms2[4])).First();
                    cate_code = $"{cate_code}={GetLastCategoryCodeBySite("ESM", ESMRow["dc1"].ToString(), ESMRow["dc2"].ToString(), ESMRow["dc3"].ToString(), ESMRow["dc4"].ToString(), ESMRow["dc5"].ToString())}";

                    DataRow _row;
                    try
                    {
                        // Validation only: the pair is accepted when the match table has a row
                        // whose SDCategoryCode equals the ESM row's ccode and whose four
                        // SiteCategory codes equal the site row's dc1..dc4. The row's values do
                        // not change cate_code.
                        _row = ESMMatchDataSet.Tables[0].AsEnumerable().Where(o => o["SDCategoryCode"].Equals(ESMRow["ccode"].ToString()) && o["SiteCategoryLCode"].Equals(row["dc1"].ToString()) && o["SiteCategoryMCode"].Equals(row["dc2"].ToString()) && o["SiteCategorySCode"].Equals(row["dc3"].ToString()) && o["SiteCategoryDCode"].Equals(row["dc4"].ToString())).First();
                    }
                    catch (InvalidOperationException ex)
                    {
                        throw new Exception("ESM카테고리와 일치하지 않는 카테고리 입니다.");
                    }

                    if (string.IsNullOrEmpty(Convert.ToString(_row["SDCategoryCode"])))
                    {
                        throw new Exception("ESM카테고리와 일치하지 않는 카테고리 입니다.");
                    }

                }
                else
                {
                    // Other sites look up A113 as A112, and the code is built from that mapped
                    // value. A missing match returns "" rather than throwing.
                    var tempSiteCode = teCode;
                    tempSiteCode = tempSiteCode.Equals("A113") ? "A112" : tempSiteCode;
                    if (
                        cates.Tables[0].AsEnumerable()
                            .Where(
                                o =>
                                    o["acode"].Equals(tempSiteCode) && o["dc1_nm"].Equals(cateNms[0]) && o["dc2_nm"].Equals(cateNms[1]) &&
                                    o["dc3_nm"].Equals(cateNms[2]) && o["dc4_nm"].Equals(cateNms[3])).Count() > 0)
                    {
                        DataRow row =
                            cates.Tables[0].AsEnumerable()
                                .Where(
                                    o =>
                                        o["acode"].Equals(tempSiteCode) && o["dc1_nm"].Equals(cateNms[0]) && o["dc2_nm"].Equals(cateNms[1]) &&
                                        o["dc3_nm"].Equals(cateNms[2]) && o["dc4_nm"].Equals(cateNms[3])).First();
                        cate_code = GetLastCategoryCodeBySite(tempSiteCode, row["dc1"].ToString(), row["dc2"].ToString(), row["dc3"].ToString(), row["dc4"].ToString());
                    }
                    else
                    {
                        return "";
                    }
                }

            }
            catch (Exception ex)
            {
                // Every failure is passed on, so callers of this overload must handle the
                // exceptions raised above.
                throw ex;
            }

            return cate_code;
        }

        /// <summary>
        /// Builds a text summary of a product's manually set categories. Rows with cate_manual='1'
        /// are read in number order and kept only for malls in AppData.User.MasterMalls. Each is
        /// decoded against the siteCate table into "site_code=site_id=n1&gt;n2&gt;n3&gt;n4", with
        /// "=e1&gt;…&gt;e5" added for A522/A523. Lines are joined with CRLF, and rows without a
        /// category match are skipped.
        /// </summary>
        public static string GetProdCate2Data(BeatMysql m, string code, DataSet cate_map)
        {
            string cate_code;
            string ESMcate_code;

            List<string> ret = new List<string>();

            string qry = string.Format("select * from {0} where code='{1}' and cate_manual='1' order by number asc", AppData.TB_ShopDetailMall, EscapeSqlValue(code));
            try
            {
                using (DataSet ds = m.GetDataSet(qry, "cate_code2"))
                {
                    EnumerableRowCollection<DataRow> manualRows = ds.Tables["cate_code2"].AsEnumerable();
                    EnumerableRowCollection<DataRow> siteCates = cate_map.Tables["siteCate"].AsEnumerable();

                    foreach (var row in manualRows)
                    {
                        if (AppData.User.MasterMalls.Any(o => o.Code.Equals(row["site_code"].ToString()) && o.ID.Equals(row["site_id"].ToString())))
                        {
                            string teCode = row["site_code"].ToString().Split('-')[0].Replace("Z", "A");
                            if (teCode.Equals("A522") || teCode.Equals("A523"))
                            {
                                var tempSiteCode = teCode;
                                tempSiteCode = tempSiteCode.Equals("A522") ? "A001" : tempSiteCode;
                                tempSiteCode = tempSiteCode.Equals("A523") ? "A006" : tempSiteCode;

                                // cate_code2 holds "siteCode=esmCode" for these sites. A value
                                // without '=' makes temp[1] throw, and the outer catch then ends
                                // the loop, so only lines built before it are returned.
                                string[] temp = row["cate_code2"].ToString().Split('=');

                                cate_code = GetRealCateCodeBySite(tempSiteCode, temp[0]);
                                ESMcate_code = GetRealCateCodeBySite("ESM", temp[1]);
                                DataRow tempRow = siteCates.FirstOrDefault(o => o["acode"].ToString() == tempSiteCode && o["ccode"].ToString() == cate_code) ;
                                DataRow ESMTempRow = siteCates.FirstOrDefault(o => o["acode"].ToString().Equals("ESM") && o["ccode"].ToString() == ESMcate_code);
                                if (tempRow != null && ESMTempRow != null)
                                {
                                    ret.Add(string.Format(@"{0}={1}={2}>{3}>{4}>{5}={6}>{7}>{8}>{9}>{10}",
                                        row["site_code"], row["site_id"], tempRow["dc1_nm"], tempRow["dc2_nm"], tempRow["dc3_nm"], tempRow["dc4_nm"],
                                        ESMTempRow["dc1_nm"], ESMTempRow["dc2_nm"], ESMTempRow["dc3_nm"], ESMTempRow["dc4_nm"], ESMTempRow["dc5_nm"]));
                                }
                            }
                            else
                            {
                                // A113 is mapped before decoding, while digit normalisation
                                // happens after it. GetRealCateCodeBySite therefore sees the
                                // un-normalised code, and the siteCate lookup uses the normalised
                                // one.
                                teCode = teCode.Equals("A113") ? "A112" : teCode;

                                cate_code = GetRealCateCodeBySite(teCode, row["cate_code2"].ToString());

                                if (teCode.Length > 0 && AppData.IsDigit(teCode[0])) // 숫자로 시작하나?.
                                {
                                    teCode = teCode.Remove(0, 1);
                                    teCode = teCode.Insert(0, "A");
                                }
                                DataRow tempRow = siteCates.FirstOrDefault(o => o["acode"].ToString() == teCode && o["ccode"].ToString() == cate_code);
                                if (tempRow != null)
                                {
                                    ret.Add(string.Format(@"{0}={1}={2}>{3}>{4}>{5}",
                                        row["site_code"], row["site_id"], tempRow["dc1_nm"], tempRow["dc2_nm"], tempRow["dc3_nm"], tempRow["dc4_nm"]));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }

            // Swallowed exceptions still leave any lines already collected, so a partial summary
            // can be returned.
            if (ret.Count > 0)
                return string.Join("\r\n", ret.ToArray());

            return "";
        }

        /// <summary>
        /// Rewrites one row's cate_code2 in place, from stored code to name path, using pre-loaded
        /// category rows. Any missing match or exception leaves the column as "".
        /// </summary>
        public static void GetProdCate2Data(DataRow row, IEnumerable<DataRow> cates)
        {
            try
            {
                string teCode = Convert.ToString(row["site_code"]).Split('-')[0].Replace("Z", "A");

                if (teCode.Length > 0 && AppData.IsDigit(teCode[0])) // 숫자로 시작하나?.
                {
                    teCode = teCode.Remove(0, 1);
                    teCode = teCode.Insert(0, "A");
                }

                if (teCode.Equals("A522") || teCode.Equals("A523"))
                {
                    string[] temp = row["cate_code2"].ToString().Split('=');

                    // Decoding uses the A522/A523 code itself, but the category rows are searched
                    // under A001/A006.
                    string cate_code = GetRealCateCodeBySite(teCode, temp[0]);
					string tempSiteCode = teCode.Equals("A522") ? "A001" : teCode;
					tempSiteCode = tempSiteCode.Equals("A523") ? "A006" : tempSiteCode;
					DataRow tempRow = cates.FirstOrDefault(o => o["acode"].ToString().Equals(tempSiteCode) && o["ccode"].Equals(cate_code));

                    if (tempRow == null)
                    {
                        row["cate_code2"] = "";
                    }
                    else
                    {
                        row["cate_code2"] = string.Format("{0}>{1}>{2}>{3}", tempRow["dc1_nm"], tempRow["dc2_nm"], tempRow["dc3_nm"], tempRow["dc4_nm"]);
                    }

                    cate_code = GetRealCateCodeBySite("ESM", temp[1]);
                    tempRow = cates.FirstOrDefault(o => o["acode"].ToString().Equals("ESM") && o["ccode"].ToString() == cate_code);

                    // The ESM half is looked up after the site half has been written. If the ESM
                    // half is missing, the whole value becomes "" even when the site part was
                    // found.
                    if (tempRow == null)
                    {
                        row["cate_code2"] = "";
                    }
                    else
                    {
                        // The result has the form "n1>n2>n3>n4=e1>e2>e3>e4>e5", with the site path
                        // first.
                        string rCate = row["cate_code2"] + "=" + string.Format("{0}>{1}>{2}>{3}>{4}", tempRow["dc1_nm"], tempRow["dc2_nm"], tempRow["dc3_nm"], tempRow["dc4_nm"], tempRow["dc5_nm"]);
                        row["cate_code2"] = rCate;
                    }
                }
                else
                {
                    var teCode2 = teCode;
                    teCode2 = teCode2.Equals("A113") ? "A112" : teCode2;

                    string cate_code = GetRealCateCodeBySite(teCode2, row["cate_code2"].ToString());

                    DataRow tempRow = cates.FirstOrDefault(o => o["acode"].ToString() == teCode2 && o["ccode"].ToString() == cate_code);

                    if (tempRow == null)
                    {
                        row["cate_code2"] = "";
                    }
                    else
                    {
                        row["cate_code2"] = string.Format("{0}>{1}>{2}>{3}", tempRow["dc1_nm"], tempRow["dc2_nm"], tempRow["dc3_nm"], tempRow["dc4_nm"]);
                    }
                }
            }
            catch (Exception ex)
            {
                row["cate_code2"] = "";
            }
        }

        /// <summary>
        /// Loads a whole mapping table into a new DataSet whose table is named "cate_code2". The
        /// incoming cates argument is replaced, not filled. On failure an empty DataSet with no
        /// tables is returned, so a caller reading Tables[0] would throw.
        /// </summary>
        public static DataSet GetProdCate2Data(BeatMysql m, DataSet cates, string table)
        {
            try
            {
                // For TB_CoupangCateMap only, an extra buys column joins buy1..buy4 with commas.
                // For example, the query becomes select *,concat_ws(',',buy1,buy2,buy3,buy4) as
                // buys from that table. MySQL concat_ws skips NULL parts.
                string qry = string.Format("select *{1} from {0}", table, table == AppData.TB_CoupangCateMap ? ",concat_ws(',',buy1,buy2,buy3,buy4) as buys" : "");

                cates = m.GetDataSet(qry, "cate_code2");

            }
            catch (Exception ex)
            {
                cates = new DataSet();
            }

            return cates;
        }

        /// <summary>
        /// Loads the whole TB_esmMatching table as "cate_code2". Its SDCategoryCode and
        /// SiteCategoryL/M/S/DCode columns are what IsUsedProdCategoryCode2 compares through its
        /// ESMMatchDataSet argument. Errors give an empty DataSet.
        /// </summary>
        public static DataSet GetESMMatchData(BeatMysql m)
        {
            try
            {
                string qry = string.Format("select * from {0}", AppData.TB_esmMatching);

                return m.GetDataSet(qry, "cate_code2");
            }
            catch (Exception ex)
            {
            }

            return new DataSet();
        }
	}
	#endregion Class
}
