/*
 * Runs a per-shop privacy job over stored orders and also holds helpers for call-consultation
 * logging, address splitting, a shop lookup table and custom order categories. UpdateOrderMasking
 * reads each shop's settings from AppData.ShopOrderMaskingInfo and selects that shop's orders
 * older than a cutoff that still have privacy 0. It then either deletes those orders through
 * DeleteOrder and removes their rows in the order CS table, or rewrites personal columns with
 * masking values, sets privacy to 1 and writes an order log for each affected order. A single
 * column list is shared by all shops and is adjusted at the start of each shop. The other methods
 * do not depend on the masking run or on one another.
 */
using CommonData;
using CommonLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace EMP
{
    public partial class OrderProcess
    {
        #region 주문표시방법변경

        /// <summary>
        /// Uses m for every select, delete, update and log in the run. A second connection, sr, is
        /// opened once on the user's production connection string and is passed only to
        /// DeleteOrder. Errors are reported through AppData.ErrorReport and are not rethrown, so
        /// callers get no result and no exception.
        /// </summary>
        public static void UpdateOrderMasking(BeatMysql m)
        {
            // Holds the column-to-new-value map for one shop's UPDATE. It is rebuilt for each shop
            // that takes the masking path.
            Dictionary<string, string> _upds = new Dictionary<string, string>();
            DateTime now = new DateTime();
            // These are the base columns checked for every shop. The privacy entry is the flag
            // that this job sets to 1 once an order has been masked.
            List<string> columns = new List<string>();
            DataTable tb = null;

            try
            {
                // This time drives the per-shop cutoff dates below.
                now = AppData.GetKoreaStandardTime(true);
                columns.Add("oname");
                columns.Add("gname");
                columns.Add("otel");
                columns.Add("ohtel");
                columns.Add("gtel");
                columns.Add("ghtel");
                columns.Add("gaddress");
                columns.Add("privacy");

                // The run goes ahead only if at least one shop has settings and the fetched time
                // does not render as the DateTime default value, which starts with 0001-01-01.
                if (AppData.ShopOrderMaskingInfo.Count > 0 && now.ToString().StartsWith("0001-01-01") == false)
                {
                    using (BeatMysql sr = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError))
                    {
                        foreach (KeyValuePair<string, Dictionary<string, string>> row in AppData.ShopOrderMaskingInfo)
                        {
                            // A failure for one shop is reported and the run goes on with the next shop.
                            try
                            {
                            var sqlDateCondition = "";
                            var qs = "";
                            var nowDate = "";
                            var statuArr = "";

                            var code = row.Key;
                            // The shop code is escaped because it is placed inside quoted SQL
                            // literals in the queries below.
                            var siteCode = MySql.Data.MySqlClient.MySqlHelper.EscapeString(code);

                            // This removes the four extra columns that a previous B696 pass may
                            // have added, so that other shops never mask them.
                            columns.RemoveAll(c => c == "gzip" || c == "oaid" || c == "oemail" || c == "misc9");

                            // B696 쇼핑몰 복면 처리시 사업자번호 / 이메일주소 / 주문자ID 추가 항목
                            if (code.Equals("B696"))
                            {
                                // These four columns are appended to the shared list for this shop
                                // only; they are removed again at the start of each shop.
                                columns.Add("gzip");
                                columns.Add("oaid");
                                columns.Add("oemail");
                                columns.Add("misc9");
                            }

                            // date_word counts back from now in months when date_type is MONTH and
                            // in days otherwise. For example, a date_word of 3 with MONTH gives
                            // the day three months before now, written as yyyy-MM-dd.
                            if (row.Value["date_type"] == "MONTH")
                            {
                                nowDate = now.AddMonths(Convert.ToInt32(row.Value["date_word"]) * -1).ToString("yyyy-MM-dd");
                            }
                            else
                            {
                                nowDate = now.AddDays(Convert.ToInt32(row.Value["date_word"]) * -1).ToString("yyyy-MM-dd");
                            }

                            // When state_type is not 전체, it is treated as a comma-separated list
                            // of states, and each state is escaped and quoted. For example, a,b
                            // becomes " and state in ('a','b')".
                            if (row.Value["state_type"] != "전체")
                            {
                                statuArr = string.Format(" and state in ('{0}')", String.Join("','", row.Value["state_type"].Split(new char[] { ',' }).Select(s => MySql.Data.MySqlClient.MySqlHelper.EscapeString(s)).ToArray()));
                            }

                            // search_type names the date column to filter on, and its backticks
                            // are doubled so the name stays inside the identifier quotes. The
                            // condition keeps rows whose date is after 1900 and before the cutoff,
                            // plus the state filter. It is reused later for the log query.
                            sqlDateCondition = string.Format(" and `{0}` > '1900-01-01 00:00:00' and `{0}` < '{1} : 00:00:00' {2}", row.Value["search_type"].Replace("`", "``"), nowDate, statuArr);

                            // Only rows with privacy 0 are selected, so orders already masked by
                            // an earlier run are not picked again.
                            qs = string.Format("select number from {0} where `site_code` = '{1}'{2} and `privacy` = 0", AppData.TB_Order, siteCode, sqlDateCondition);

                            using (DataSet ds = m.GetDataSet(qs, AppData.TB_Order))
                            {
                                String[] orderNumbers = ds.Tables[0].AsEnumerable()
                                                    .Select(o => Convert.ToString(o["number"])).ToArray();
                                if (orderNumbers.Length > 0)
                                {
                                    // A process_type of 삭제 takes the delete path. Any other value
                                    // falls through to masking.
                                    if (row.Value["process_type"] == "삭제")
                                    {
                                        List<string> numbers = new List<string>();
                                        // A fresh table is given to DeleteOrder for each shop and
                                        // released afterwards.
                                        tb = new DataTable();

                                        foreach (string number in orderNumbers)
                                        {
                                            // Each order is deleted one at a time through
                                            // DeleteOrder, using both connections and the AUTO
                                            // mode string. Only the orders it reports as deleted
                                            // are collected.
                                            var ok = DeleteOrder(m, sr, number, tb, "AUTO");
                                            if (ok)
                                                numbers.Add(number);
                                        }

                                        if (numbers.Count > 0)
                                        {
                                            // The IN list is built only from the numbers
                                            // DeleteOrder reported as deleted.
                                            string q = string.Format("delete from {0} where pnumber in ({1})", AppData.TB_OrderCS, "'" + String.Join("','", numbers.ToArray()) + "'");
                                            m.Execute(q);
                                        }

                                        numbers = null;
                                        tb = null;
                                    }
                                    else
                                    {
                                        // Each value is either a plain replacement string such as
                                        // *** or an expression over the column marked with
                                        // __FUNC__. How that prefix is read is up to UpdateReturn.
                                        _upds = new Dictionary<string, string>();

                                        foreach (string column in columns)
                                        {
                                            // The flags are read from the shop's settings. For
                                            // non-B696 shops, masking_type ALL turns each enabled
                                            // rule into the fixed value ***.
                                            bool is_mask_all = row.Value["masking_type"] == "ALL";
                                            bool is_addr_masking = row.Value["address_maskingYN"] == "1";
                                            bool is_name_masking = row.Value["name_maskingYN"] == "1";
                                            bool is_tel_masking = row.Value["tel_maskingYN"] == "1";

                                            var script_upd = "";

                                            #region [개인정보 Privacy 복구불가능한 상황에서 마스킹 처리종료후 업데이트]

                                            // privacy gets 1 for every shop, because no later
                                            // branch matches that column.
                                            if (column == "privacy")
                                            {
                                                script_upd = "1";
                                            }

                                            #endregion [개인정보 Privacy 복구불가능한 상황에서 마스킹 처리종료후 업데이트]

                                            #region [B696 복면 쇼핑몰 자동가공 코드]

                                            // For B696, names keep only their second character: a
                                            // 3-character name ABC becomes *B*. otel and ohtel are
                                            // left as they are if they are empty, already contain
                                            // *, or are 5 characters or shorter. Otherwise 4 stars
                                            // replace the middle: 010-1234-5678 (13 characters)
                                            // becomes its left 4, then ****, then its right 5,
                                            // giving 010-****-5678. For oaid and oemail, a
                                            // 10-character value becomes its first 5 characters
                                            // followed by 10 stars.
                                            if (code.Equals("B696"))
                                            {
                                                // The address keeps everything except a tail as long
                                                // as misc9, and that tail is replaced by the same
                                                // number of stars. misc9 matches no rule here, so it
                                                // gets the empty value.
                                                if (column.Equals("gaddress"))//수령인 주소 (상세 주소만 별 처리)
                                                    script_upd = string.Format("__FUNC__CONCAT(LEFT({0}, CHAR_LENGTH({0}) - CHAR_LENGTH(misc9)), REPEAT('*', CHAR_LENGTH(misc9)))", column);
                                                else if (column.Equals("oname") || column.Equals("gname"))//이름 마스킹 처리 
                                                    script_upd = string.Format("__FUNC__CONCAT('*',MID({0},2,1),REPEAT('*',CHAR_LENGTH({0})-2))", column);
                                                else if (column.Equals("otel") || column.Equals("ohtel"))//전화번호 마스킹 처리
                                                    script_upd = string.Format("__FUNC__IF({0} = '' OR {0} LIKE '%*%' OR LENGTH({0}) <= 5, {0}, CONCAT(LEFT({0}, LENGTH({0}) - 9), '****', RIGHT({0}, 5)))", column);
                                                else if (column.Equals("gtel") || column.Equals("ghtel"))//수령인 전화번호,핸드폰번호 
                                                    script_upd = "***-****-****";
                                                else if (column.Equals("gzip"))//수령인 우편번호 
                                                    script_upd = "***-***";
                                                else if (column.Equals("oaid"))//사업자번호 (앞 5글자 보여주고 *처리) 
                                                    script_upd = string.Format("__FUNC__CONCAT(LEFT({0}, 5), REPEAT('*', CHAR_LENGTH({0})))", column);
                                                else if (column.Equals("oemail"))//이메일주소 (앞 5글자 보여주고 *처리)
                                                    script_upd = string.Format("__FUNC__CONCAT(LEFT({0}, 5), REPEAT('*', CHAR_LENGTH({0})))", column);
                                            }

                                            #endregion [B696 복면 쇼핑몰 자동가공 코드]

                                            #region [타쇼핑몰 가공 코드]

                                            else if ((column == "gaddress") & is_addr_masking == true)
                                            {
                                                // substring_index keeps the first three
                                                // space-separated words, so "A B C D E" becomes "A B
                                                // C".
                                                script_upd = is_mask_all ? "***" : string.Format("__FUNC__CONCAT(substring_index({0}, ' ', 3),'')", column);
                                            }
                                            else if ((column.EndsWith("name")) & is_name_masking == true)
                                            {
                                                // EndsWith matches oname and gname. Names shorter
                                                // than 3 characters keep their first character and
                                                // get one star, so AB becomes A*. Longer names keep
                                                // the first two characters, so ABCD becomes AB**.
                                                script_upd = is_mask_all ? "***" : string.Format("__FUNC__if(CHAR_LENGTH({0}) < 3 , CONCAT(SUBSTRING({0},1,1) ,  '*' ), CONCAT(SUBSTRING({0},1,1), SUBSTRING({0},2,1), REPEAT('*',CHAR_LENGTH({0})-2) ))", column);
                                            }
                                            else if ((column.EndsWith("tel")) & is_tel_masking == true)
                                            {
                                                // EndsWith matches all four tel columns. Numbers
                                                // starting with 050 are kept. Others have their last
                                                // 4 characters padded with stars, so 010-1234-5678
                                                // becomes 010-1234-****.
                                                script_upd = is_mask_all ? "***" : string.Format("__FUNC__if(LEFT({0},3) != '050', (RPAD(SUBSTRING({0},1,CHAR_LENGTH({0})-4),CHAR_LENGTH({0}),'*')), {0})", column);
                                            }

                                            #endregion [타쇼핑몰 가공 코드]

                                            // A column that matches no enabled rule is still
                                            // added, with an empty value.
                                            _upds.Add(column, script_upd);
                                        }

                                        // The order numbers come from the earlier select and are
                                        // joined unquoted. The privacy = 0 condition is repeated
                                        // so that rows changed since the select are skipped.
                                        // Logging happens only when at least one row was updated.
                                        if (m.UpdateReturn(AppData.TB_Order, _upds, string.Format("`site_code` = '{1}' and number in ({2}) and `privacy` = 0", AppData.TB_Order, siteCode, String.Join(",", orderNumbers))) > 0)
                                        {
                                            #region [개인정보 Privacy 복구불가능한 상황 업데이트에 대한 운영로그 업데이트]

                                            // The query is run again on the same DataSet under the
                                            // table name order, so that only orders now marked
                                            // privacy 1 are logged.
                                            m.FillDataSet(string.Format("select number from {0} where privacy = 1 and `site_code` = '{1}' {2} and number in({3})", AppData.TB_Order, siteCode, sqlDateCondition, String.Join(",", orderNumbers)), "order", ds, true);
                                            ds.Tables["order"].AsEnumerable().ToList().ForEach(orderRow =>
                                            {
                                                // A failed log write for one order is ignored, so
                                                // the other orders still get their log entries.
                                                try
                                                {
                                                    AddOrderLog(m, Convert.ToInt64(orderRow["number"]), "[자동] 개인정보 암호화 기능에 의해 일부 개인 정보가 복구 불가능한 상태로 마스킹 되었습니다.");
                                                }
                                                catch (Exception) { }
                                            });

                                            #endregion [개인정보 Privacy 복구불가능한 상황 업데이트에 대한 운영로그 업데이트]
                                        }
                                    }
                                }
                            }
                            }
                            catch (Exception ex)
                            {
                                // The error is reported with the shop code in the message.
                                AppData.ErrorReport(ex, string.Format("개인정보 마스킹 처리 실패 ({0})", row.Key), false);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // This catches failures outside the per-shop loop, such as opening sr.
                AppData.ErrorReport(ex, "개인정보 마스킹 처리 실패", false);
            }
            finally
            {
                _upds = null;
                columns = null;
                tb = null;
            }
        }

        #endregion 주문표시방법변경

        #region 주문처리 > 자동,수동 상담 코멘트

        /// <summary>
        /// Inserts one consultation comment row for order pk and returns the Insert result. It
        /// returns false if pk is 0 or if anything throws.
        /// </summary>
        public static bool AddOrderTelCS(BeatMysql m, string type, string callNumber, Int64 pk, TimeSpan connetedTime, string msg)
        {
            if (pk == 0)
            {
                return false;
            }
            Dictionary<string, string> _vals;

            string _date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string _start = "";
            string _end = _date;

            try
            {
                // Start and end times come from the CTI agent while a call is connected, and
                // always for SYSTEM entries.
                if (AppData.CtiAgent.IsConnected() == true || type == "SYSTEM")
                {
                    _start = AppData.CtiAgent.GetConnectedStartTime().ToString("yyyy-MM-dd HH:mm:ss");

                    if (type == "SYSTEM")
                    {
                        DateTime start = AppData.CtiAgent.GetConnectedStartTime();
                        // For SYSTEM entries, the end time is the connect start plus the duration
                        // rounded up to whole seconds. For example, 61.2 seconds adds 62.
                        start = start.AddSeconds(Math.Ceiling(connetedTime.TotalSeconds));
                        _end = start.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                }
                else
                {
                    // With no call connected for a non-SYSTEM type, start and end are both the
                    // write time.
                    _start = _end = _date;
                }

                _vals = new Dictionary<string, string>();
                _vals.Add("wdate", _date);
                _vals.Add("wdate_ymd", DateTime.Now.ToString("yyyyMMdd"));
                _vals.Add("starttime", _start);
                _vals.Add("endtime", _end);
                _vals.Add("wid", AppData.User.UserID);
                _vals.Add("type", type);
                _vals.Add("tel", callNumber);
                _vals.Add("pnumber", Convert.ToString(pk));
                // The stored duration is rounded up in the same way, so it matches the SYSTEM end
                // time.
                _vals.Add("time", (Convert.ToInt64(Math.Ceiling(connetedTime.TotalSeconds))).ToString());
                _vals.Add("msg", msg);

                return m.Insert(AppData.TB_OrderTelCmt, _vals, false);
            }
            catch (Exception ex)
            {
                // The exception is written to the console only, and the caller just sees false.
                Console.WriteLine(ex.ToString());
                return false;
            }
        }

        #endregion 주문처리 > 자동,수동 상담 코멘트

        #region 수취인 주소에서 (읍,면,동,로,가)기준으로 나누기

        /// <summary>
        /// Splits an address into a leading part and a remainder, returned as two strings. For the
        /// tokens A B C동 D E, the split comes after the first token ending in 읍, 면, 동 or 로, giving
        /// "A B C동" and "D E".
        /// </summary>
        public static string[] splitAddr(string addr)
        {
            List<string> vars = new List<string>();

            try
            {
                string addr1 = "", addr2 = "";

                // Runs of spaces are collapsed because empty tokens are dropped. A null addr
                // throws here, and the catch then returns an empty array.
                string[] arr = addr.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                int addr_index = -1;

                for (int iStack = 0; iStack < arr.Length; iStack++)
                {
                    if (Regex.IsMatch(arr[iStack], "(읍|면|동|로)$"))
                    {
                        addr_index = iStack;
                        break;
                    }
                }

                int street_index = -1;

                for (int iStack = 0; iStack < arr.Length; iStack++)
                {
                    // Tokens ending in 가 are tracked separately and can take the place of the
                    // 읍/면/동/로 token below.
                    if (Regex.IsMatch(arr[iStack], "가$"))
                    {
                        street_index = iStack;
                        break;
                    }
                }

                int apartmaent_index = -1;

                for (int iStack = 0; iStack < arr.Length; iStack++)
                {
                    if (Regex.IsMatch(arr[iStack], "아파트$"))
                    {
                        apartmaent_index = iStack;
                        break;
                    }
                }

                // If an apartment-name token comes before the 읍/면/동/로 token, that token is
                // ignored.
                if (apartmaent_index != -1 && addr_index != -1)
                {
                    if (apartmaent_index < addr_index)
                        addr_index = -1;
                }

                // An earlier 가 token wins. A 가 token is also used when there is no other match.
                if (street_index < addr_index && street_index != -1)
                {
                    addr_index = street_index;
                }
                else if (addr_index == -1 && street_index != -1)
                {
                    addr_index = street_index;
                }

                // Tokens up to and including the chosen index form the first part, and everything
                // after it forms the second.
                if (addr_index >= 0)
                {
                    for (int iStack = 0; iStack < arr.Length; iStack++)
                    {
                        if (iStack <= addr_index)
                        {
                            addr1 += arr[iStack] + " ";
                        }
                        else
                        {
                            addr2 += arr[iStack] + " ";
                        }
                    }
                }
                else
                {
                    // With no split token, the whole input is kept as the first part and the
                    // second part is empty.
                    addr1 = addr;
                    addr2 = "";
                }

                addr1 = addr1.Trim();
                addr2 = addr2.Trim();

                arr = addr1.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                // If the first part has more than 4 tokens, the original address is split again
                // after the third token. For A B C D E동 F, this gives "A B C" and "D E동 F".
                if (arr.Length > 4)
                {
                    arr = addr.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                    addr1 = addr2 = "";

                    for (int iStack = 0; iStack < arr.Length; iStack++)
                    {
                        if (iStack < 3)
                        {
                            addr1 += arr[iStack] + " ";
                        }
                        else
                        {
                            addr2 += arr[iStack] + " ";
                        }
                    }

                    addr1 = addr1.Trim();
                    addr2 = addr2.Trim();
                }

                vars.Add(addr1);
                vars.Add(addr2);
            }
            catch { }

            return vars.ToArray();
        }

        /// <summary>
        /// Returns the fixed two-part string mapped to site_code. The table is rebuilt on each
        /// call.
        /// </summary>
        private static string platformOrderInfo(string site_code)
        {
            string a = "";

            Dictionary<string, string> platform = new Dictionary<string, string>();
            platform["A083"] = "PI912 ocode";
            platform["A011"] = "PI907 misc6";
            platform["A017"] = "PI903 pcode";
            platform["A004"] = "PI918 misc10";
            platform["A100"] = "PI957 misc11";
            platform["B871"] = "PI905 ocode";
            platform["B1076"] = "PI970 pcode";
            platform["A001"] = "PI945 pcode";
            platform["A006"] = "PI946 pcode";
            platform["A112"] = "PI954 misc9";
            platform["A131"] = "PI966 pcode";
            platform["B007"] = "PI901 misc2";

            try
            {
                a = platform[site_code];
            }
            catch
            {
                // A site code that is not in the table causes the indexer to throw, and that is
                // rethrown as a plain Exception with this message.
                throw new Exception("매칭되어있는 쇼핑몰 정보가 아닙니다!");
            }

            return a;
        }

        #endregion 수취인 주소에서 (읍,면,동,로,가)기준으로 나누기

        #region 임의분류 추가 로직
        /// <param name="m">BeatMySql 객체</param>
        /// <param name="cate_name">1뎁스 or 2뎁스 분류 명</param>
        /// <returns>임의분류 number 값 Return</returns>
        public static int AddOrderMyCate(BeatMysql m, string cate_name)
        {
            try
            {
                int number = 0;
                int parentID = 0;

                // The name is split on '/', so "X/Y" is parent X and child Y. More than two levels
                // is rejected.
                string[] splitCate = cate_name.Split('/');
                int cntSplitCate = splitCate.Length;

                if (cntSplitCate > 2)
                    throw new Exception("사용자 임의분류는 2단계까지만 추가 가능합니다.");

                for (int i = 0; i < cntSplitCate; i++)
                {
                    // Each level is looked up by name under the parent found so far, starting from
                    // parent 0 for the top level.
                    number = AppUtils.getInt(m.SelectFieldQuery(string.Format("select number from {0} where cname='{1}'", AppData.TB_OrderCate, MySql.Data.MySqlClient.MySqlHelper.EscapeString(splitCate[i])) + string.Format(" and parent='{0}'", parentID)));

                    if (number > 0)
                    {
                        parentID = number;
                        continue;
                    }

                    Dictionary<string, string> _vals = new Dictionary<string, string>();
                    _vals.Add("cname", splitCate[i]);
                    _vals.Add("parent", Convert.ToString(parentID));

                    if (m.Insert(AppData.TB_OrderCate, _vals, false))
                    {
                        // A new category's id becomes the parent for the next level. If the insert
                        // returns false, parentID keeps its previous value.
                        parentID = m.MysqlInsertID();
                    }
                }

                // Returns the id of the deepest level. For "X/Y" with X already at id 5 and no Y
                // under it, Y is inserted with parent 5 and its new id is returned.
                return parentID;
            }
            catch (Exception e)
            {
                // Any failure is rethrown as a new Exception that carries only the original
                // message.
                throw new Exception(e.Message);
            }

        }
        #endregion
    }

}
