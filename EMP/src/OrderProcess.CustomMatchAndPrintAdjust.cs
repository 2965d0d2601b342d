/*
 * Fills in missing order data from matching rules and prepares order tables for adjusted printing.
 * SetCustomMatch loads orders through a query, groups them by site code and site id, and picks a
 * rule for each order by product and option code. It then fills zero cost and supply prices from
 * the rule and either tags the product name or sets three custom text fields, depending on the
 * program code, writing and logging each changed order. GetAdjustPrintOptDataTable reshapes the
 * OrderData table in place: it can replace the table through a web service, adds masked copies of
 * the recipient fields, and reads form options for page size, grouping and sort order. For each
 * group it numbers rows into page batches and returns the group's rows in two sort orders; the
 * three GrField helpers turn a grouping field list into the group key, the row filter and a
 * display label.
 */
using C1.Win.C1BarCode;
using C1.Win.C1FlexGrid.Util;
using CommonData;
using CommonLib;
using EMP.emp_omp.kr.co.fenralix.amp;
using EMPServer;
using MoreLinq;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace EMP
{
    public partial class OrderProcess
    {
        /// <summary>
        /// Returns how many orders were updated and logged. zeroUpdate limits the run to orders
        /// whose wprice1 is 0, and isAutoAdjusting only changes the title written into each log
        /// entry. Any exception ends the run silently, and the count reached so far is still
        /// returned.
        /// </summary>
        public static int SetCustomMatch(BeatMysql m, string OrderQuery, IEnumerable<DataRow> Rules, ProgressBar progress, bool zeroUpdate, bool isAutoAdjusting)
        {
            var edited = 0;
            // The title is inserted into every log message written below.
            var title = isAutoAdjusting ? "(주문 수집 후 자동 적용)" : "(직접 수동 적용)";

            try
            {

                using (var ds = m.GetDataSet(OrderQuery, "temp"))
                {
                    // The maximum is set from all loaded rows, but Value is advanced only for rows
                    // that have a pcode and find a matching rule.
                    if (ds.Tables["temp"].Rows.Count > 0 && progress != null)
                    {
                        progress.Maximum = ds.Tables["temp"].Rows.Count;
                    }

                    // Reassigned for each order, so it only ever holds the columns changed for the
                    // current row.
                    var data = new Dictionary<string, string>();

                    // Maps each column written into data to the label used in its log line. A key
                    // in data that is missing here makes log[o.Key] throw KeyNotFoundException,
                    // which the outer catch turns into the end of the whole run.
                    var log = new Dictionary<string, string>()
                    {
                        {"wprice1", "원가"},
                        {"wprice2", "공급가"},
                        {"pname", "상품명"}
                    };

                    var programCode = AppData.User.ProgramCode;

                    // The user_custom_str fields are logged for every program code except
                    // amp_gold, which never writes them.
                    if (programCode != "amp_gold")
                    {
                        log.Add("user_custom_str1", "품목명");
                        log.Add("user_custom_str2", "품목코드");
                        log.Add("user_custom_str3", "품목명비고");
                    }

                    // These are declared outside the loops and reused, so each one keeps its last
                    // value from one order to the next until it is assigned again.
                    var site_code = "";
                    var pcode = "";
                    var opt_code = "";
                    var matchCode = "";

                    // Orders are grouped by site code and site id as strings, so a rule lookup
                    // runs once per shop rather than once per order.
                    var results = ds.Tables["temp"].AsEnumerable().GroupBy(o => new { site_code = Convert.ToString(o["site_code"]), site_id = Convert.ToString(o["site_id"]) }).ToList();

                    results.ForEach(rows =>
                    {
                        // Only rules whose site_code and site_id equal the group key apply. The
                        // comparison is object.Equals on the cell value, so a rule column that
                        // does not hold a string never matches.
                        var matchRules = Rules.Where(r => r["site_code"].Equals(rows.Key.site_code) && r["site_id"].Equals(rows.Key.site_id)).ToList();

                        if (matchRules.Count > 0)
                        {
                            // Every rule in matchRules has the group's site_code, so the first one
                            // gives the same value as rows.Key.site_code.
                            site_code = Convert.ToString(matchRules.First()["site_code"]);

                            foreach (var row in rows)
                            {
                                data = new Dictionary<string, string>();

                                // With zeroUpdate, an order whose cost is already non-zero is
                                // skipped before any work, and it does not advance the progress
                                // bar either.
                                if (zeroUpdate)
                                {
                                    if (!Convert.ToInt64(row["wprice1"]).Equals(0))
                                    {
                                        continue;
                                    }
                                }

                                pcode = Convert.ToString(row["pcode"]);

                                // Orders without a product code are skipped completely, because no
                                // rule can be matched without one.
                                if (!string.IsNullOrEmpty(pcode))
                                {
                                    // Under amp_gold the option code is extracted from the option
                                    // text; other programs compare the whole option text.
                                    if (AppData.User.ProgramCode.Equals("amp_gold"))
                                    {
                                        Match match;

                                        if (site_code.Equals("B378"))
                                        {
                                            // The lazy pattern takes the text before the first
                                            // closing parenthesis; for example, popt "AB)red"
                                            // gives opt_code "AB".
                                            match = Regex.Match(Convert.ToString(row["popt"]), @"(.*?)\)");
                                        }
                                        else
                                        {
                                            // Takes one or two capital letters in square brackets;
                                            // for example, "color[RD] large" gives "RD".
                                            match = Regex.Match(Convert.ToString(row["popt"]), @"\[([A-Z]{1,2})\]");
                                        }

                                        if (match.Success)
                                        {
                                            opt_code = match.Groups[1].Value;
                                        }
                                        else
                                        {
                                            // Falls back to letters in braces, so "{K}" gives "K".
                                            // The pattern has one capture group, so Groups.Count
                                            // is 2 even when nothing matches, and opt_code then
                                            // becomes the empty string.
                                            match = Regex.Match(Convert.ToString(row["popt"]), @"{([A-Z]{1,2})}");

                                            if (match.Groups.Count > 1)
                                            {
                                                opt_code = match.Groups[1].Value;
                                            }
                                            else
                                            {
                                                opt_code = match.Value;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        opt_code = Convert.ToString(row["popt"]);
                                    }

                                    // An exact match on product code and option code is tried
                                    // first.
                                    var matchRow = matchRules.FirstOrDefault(o => o["pcode"].Equals(pcode) && o["optCode"].Equals(opt_code));

                                    if (AppData.User.ProgramCode.Equals("amp_gold") && matchRow == null)
                                    {
                                        // Under amp_gold, a rule for the same product with another
                                        // option code is still accepted. The name tagging below
                                        // then does not run, because it requires optCode to equal
                                        // opt_code, but the prices are still filled in.
                                        matchRow = matchRules.FirstOrDefault(o => o["pcode"].Equals(pcode));
                                    }

                                    if (matchRow != null)
                                    {
                                        // The method label is written into the log line, so the
                                        // log shows which rule path changed the order.
                                        var method = "[전용]누리 정리 매니저";

                                        if (AppData.User.ProgramCode.Equals("amp_gold"))
                                        {
                                            if (!string.IsNullOrEmpty(Convert.ToString(matchRow["customCode"])) && matchRow["optCode"].Equals(opt_code))
                                            {
                                                // Looks for an underscore followed by nine digits;
                                                // for example, pname "Ring_123456789" gives
                                                // matchCode "123456789". One capture group means
                                                // Groups.Count is always 2, so matchCode is "" when
                                                // no such suffix exists.
                                                var match = Regex.Match(Convert.ToString(row["pname"]), @"_([0-9]{9})");

                                                if (match.Groups.Count > 1)
                                                {
                                                    matchCode = match.Groups[1].Value;
                                                }
                                                else
                                                {
                                                    matchCode = match.Value;
                                                }

                                                // With no suffix, the custom code is appended:
                                                // "Ring" and customCode "555000111" become
                                                // "Ring_555000111". If the existing suffix already
                                                // equals the code, pname is left out of data and not
                                                // updated.
                                                if (string.IsNullOrEmpty(matchCode))
                                                {
                                                    data["pname"] = string.Format("{0}_{1}", row["pname"], matchRow["customCode"]);
                                                }
                                                else if(!matchCode.Equals(matchRow["customCode"]))
                                                {
                                                    // The old suffix is removed with Replace, which
                                                    // removes every occurrence of "_" plus the old code
                                                    // in the name, and the new code is then appended.
                                                    data["pname"] = string.Format("{0}_{1}", Convert.ToString(row["pname"]).Replace("_"+ matchCode, ""), matchRow["customCode"]);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            method = "[전용]품목코드/공급가 매칭";
                                            // These three fields are set for every matched order
                                            // even when the values are unchanged, so under other
                                            // program codes data is never empty and every matched
                                            // order is updated and logged.
                                            data["user_custom_str1"] = Convert.ToString(matchRow["customName"]);
                                            data["user_custom_str2"] = Convert.ToString(matchRow["customCode"]);
                                            data["user_custom_str3"] = Convert.ToString(matchRow["memo"]);
                                        }

                                        // A price is filled only when the order's price is 0 and
                                        // the rule's price is not. The rule price counts per unit:
                                        // rule wprice1 1200 with count 3 stores "3600".
                                        if (Convert.ToInt64(row["wprice1"]).Equals(0))
                                        {
                                            if (!Convert.ToInt64(matchRow["wprice1"]).Equals(0))
                                            {
                                                data["wprice1"] = Convert.ToString(Convert.ToInt64(matchRow["wprice1"]) * Convert.ToInt64(row["count"]));
                                            }
                                        }

                                        if (Convert.ToInt64(row["wprice2"]).Equals(0))
                                        {
                                            if (!Convert.ToInt64(matchRow["wprice2"]).Equals(0))
                                            {
                                                data["wprice2"] = Convert.ToString(Convert.ToInt64(matchRow["wprice2"]) * Convert.ToInt64(row["count"]));
                                            }
                                        }

                                        // The update targets the single order by its number, and
                                        // the log entry and the count follow only when the update
                                        // reports success.
                                        if (data.Count > 0 && m.Update(AppData.TB_Order, data, string.Format("number='{0}'", Convert.ToInt64(row["number"])), false, 1, 500))
                                        {
                                            // Each changed column becomes a line "[label] old ->
                                            // new". The old value is read from row, which still
                                            // holds the value loaded before the update.
                                            AddOrderLog(m, Convert.ToInt64(row["number"]), string.Format("{0} 기능{1}으로 \r\n{2}", method, title, string.Join("\n", data.Select(o =>
                                             {
                                                return string.Format("[{0}] {1} -> {2} 변경됨", log[o.Key], row[o.Key], o.Value);
                                            }).ToArray())));

                                            edited++;
                                        }

                                        if (progress != null)
                                        {
                                            progress.Value++;
                                            // DoEvents lets the form repaint the progress bar
                                            // while this loop runs on the UI thread.
                                            Application.DoEvents();
                                        }
                                    }
                                }
                            }
                        }
                    });
                }
            }
            catch(Exception)
            {
            }
            return edited;
        }

        /// <summary>
        /// Builds the grouping key for a row. A null field list gives "1", so all rows fall into
        /// one group. Otherwise each field that is a column contributes its value and any other
        /// entry is used literally: {"site_code","site_id"} gives, for example, "A01 shop1".
        /// </summary>
        public static string GetGrFieldToString(string[] GrField, DataRow o)
        {
            if (GrField == null)
            {
                return "1";
            }

            return string.Join(" ", GrField.Select(o2 =>
            {
                return o.Table.Columns.Contains(o2) ? Convert.ToString(o[o2]) : o2;
            }).ToArray());
        }

        /// <summary>
        /// Builds a DataView row filter that selects the rows sharing this row's key. Null gives
        /// "1=1", which matches all rows. For example, {"site_code","site_id"} gives "site_code =
        /// 'A01' and site_id = 'shop1'", and an entry that is not a column adds "1=1".
        /// </summary>
        public static string GetGrFieldToFilter(string[] GrField, DataRow o)
        {
            if (GrField == null)
            {
                return "1=1";
            }

            return string.Join(" and ", GrField.Select(o2 =>
            {
                return o.Table.Columns.Contains(o2) ? string.Format("{0} = '{1}'", o2, o[o2]) : "1=1";
            }).ToArray());
        }

        /// <summary>
        /// Builds a heading for a group. The first entry is printed as it stands, and the values of
        /// the remaining fields go in parentheses: {"site_code","site_id"} gives
        /// "site_code(shop1)", and a single-entry list gives "site_code()".
        /// </summary>
        public static string GetGrFieldToShownString(string[] GrField, DataRow o)
        {
            if (GrField == null)
            {
                return "일반";
            }

            return GrField[0] + "(" + string.Join(" ", GrField.Skip(1).Select(o2 =>
            {
                return o.Table.Columns.Contains(o2) ? Convert.ToString(o[o2]) : o2;
            }).ToArray()) + ")";
        }

        /// <summary>
        /// Returns one pair of tables per print group: index 0 holds the group's rows in summary
        /// order (orderSort1), and index 1 holds them in detail order (orderSort2) with paging
        /// columns filled. SrcDataSet is changed in place. The columns added from the
        /// record_per_page block onward are added outside any try, so a data set that already has
        /// them throws DuplicateNameException.
        /// </summary>
        public static List<DataTable[]> GetAdjustPrintOptDataTable(DataSet SrcDataSet, DataRow FormInfo, bool UsePHPCode, string orderBy)
        {
            bool UseMultiPagePrint;
            int MaxPerGroup;
            string[] GrField;

            // The rest of the method addresses the table only by the name OrderData.
            if (SrcDataSet.Tables[0].TableName != "OrderData")
            {
                SrcDataSet.Tables[0].TableName = "OrderData";
            }

            // The table is sent as CSV, with the session cookies and a 600000 ms (ten-minute)
            // timeout, and the decoded result replaces OrderData under the same name.
            if (UsePHPCode)
            {
                try
                {
                    using (var service = new EMP_OMPService())
                    {
                        var csv = SrcDataSet.Tables["OrderData"].ToCsvOrder(true);

                        service.CookieContainer = AppData.AmpWeb.CookieContainer;
                        service.Timeout = 600000;

                        var newDt = AppUtils.JsonDecodePHP2DataTable(service.GetReMakeDataTableForPrint(AppData.User.AMPKey, AppData.User.ProgramCode, csv, Convert.ToString(FormInfo["paper_name"]), ""), "OrderData");
                        SrcDataSet.Tables.Remove("OrderData");
                        SrcDataSet.AcceptChanges();
                        SrcDataSet.Tables.Add(newDt);
                    }
                }
                catch (Exception e)
                {
                    // A reply whose message contains "NONE USE CODE FORMAT" leaves the original
                    // table in use. Any other failure stops printing with a wrapped message.
                    if (!e.Message.Contains("NONE USE CODE FORMAT"))
                    {
                        throw new Exception(string.Format("출력 전, 귀하 전용으로 커스터마이징 된 사전 처리에 문제가 발생하여 출력 작업을 계속 할 수 없습니다.\r\n불편하시겠지만, 본사로 문의를 주시면 즉시 조치하여 드리겠습니다.\r\n\r\n{0}", e.Message));
                    }
                }
            }

            try
            {
                // Because these Add calls sit inside the try, a table that already has these
                // columns throws here, and the whole masking block is skipped without notice.
                SrcDataSet.Tables["OrderData"].Columns.Add("gname_secure", typeof(string));
                SrcDataSet.Tables["OrderData"].Columns.Add("ginfo_secure", typeof(string));
                SrcDataSet.Tables["OrderData"].Columns.Add("gtel_secure", typeof(string));
                SrcDataSet.Tables["OrderData"].Columns.Add("ghtel_secure", typeof(string));

                // A null FormInfo or masking turned off leads to the else branch, which copies the
                // fields unmasked.
                if (FormInfo != null && Convert.ToBoolean(FormInfo["opt_masking_print"]))
                {
                    var _ttt = "";

                    switch (Convert.ToString(FormInfo["opt_masking_print_type"]))
                    {
                        case "MIN":
                            SrcDataSet.Tables["OrderData"].AsEnumerable().ForEach(e =>
                            {
                                e["gname_secure"] = e["gname"];
                                // The last space-separated word of ginfo is replaced with random
                                // text. MIN uses the same length, MID uses twice and MAX three
                                // times the length. The original ginfo is then cut out of address.
                                var _word = Convert.ToString(e["ginfo"]).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).LastOrDefault();
                                // Replace swaps every occurrence of that last word in ginfo, not
                                // just the final one.
                                e["ginfo_secure"] = _ttt = string.IsNullOrEmpty(_word) ? Convert.ToString(e["ginfo"]) : Convert.ToString(e["ginfo"]).Replace(_word, new WatiN.Core.Utility().RandomWord(_word.Length));
                                // The last 3 characters are replaced. A value shorter than 3
                                // is kept as it is.
                                e["gtel_secure"] = Convert.ToString(e["gtel"]).Length < 3 ? Convert.ToString(e["gtel"]) : Convert.ToString(e["gtel"]).Remove(Convert.ToString(e["gtel"]).Length - 3, 3) + new WatiN.Core.Utility().RandomWord(3);
                                // For example, "010-1234-5678" keeps "010-1234-5" and then gets
                                // three random characters.
                                e["ghtel_secure"] = Convert.ToString(e["ghtel"]).Length < 3 ? Convert.ToString(e["ghtel"]) : Convert.ToString(e["ghtel"]).Remove(Convert.ToString(e["ghtel"]).Length - 3, 3) + new WatiN.Core.Utility().RandomWord(3);
                                // The trimmed ginfo text is cut out of address wherever it
                                // appears; address "Main St 5 Apt 3" with ginfo "Apt 3" becomes
                                // "Main St 5 ".
                                e["address"] = string.IsNullOrWhiteSpace(Convert.ToString(e["ginfo"])) ? e["address"] : Convert.ToString(e["address"]).Replace(Convert.ToString(e["ginfo"]).Trim(), "");
                            });
                            break;

                        case "MID":
                            SrcDataSet.Tables["OrderData"].AsEnumerable().ForEach(e =>
                            {
                                e["gname_secure"] = e["gname"];
                                var _word = Convert.ToString(e["ginfo"]).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).LastOrDefault();
                                e["ginfo_secure"] = _ttt = string.IsNullOrEmpty(_word) ? Convert.ToString(e["ginfo"]) : Convert.ToString(e["ginfo"]).Replace(_word, new WatiN.Core.Utility().RandomWord(_word.Length * 2));
                                // This removes 4 characters starting at index 5, so the value must
                                // be at least 9 characters long; a shorter value is kept as it is.
                                e["gtel_secure"] = Convert.ToString(e["gtel"]).Length < 9 ? Convert.ToString(e["gtel"]) : Convert.ToString(e["gtel"]).Remove(5, 4) + new WatiN.Core.Utility().RandomWord(4);
                                // For example, "010-1234-5678" loses "234-" and becomes
                                // "010-15678" followed by four random characters.
                                e["ghtel_secure"] = Convert.ToString(e["ghtel"]).Length < 9 ? Convert.ToString(e["ghtel"]) : Convert.ToString(e["ghtel"]).Remove(5, 4) + new WatiN.Core.Utility().RandomWord(4);
                                e["address"] = string.IsNullOrWhiteSpace(Convert.ToString(e["ginfo"])) ? e["address"] : Convert.ToString(e["address"]).Replace(Convert.ToString(e["ginfo"]).Trim(), "");
                            });
                            break;

                        case "MAX":
                            SrcDataSet.Tables["OrderData"].AsEnumerable().ForEach(e =>
                            {
                                e["gname_secure"] = e["gname"];
                                var _word = Convert.ToString(e["ginfo"]).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).LastOrDefault();
                                e["ginfo_secure"] = _ttt = string.IsNullOrEmpty(_word) ? Convert.ToString(e["ginfo"]) : Convert.ToString(e["ginfo"]).Replace(_word, new WatiN.Core.Utility().RandomWord(_word.Length * 3));
                                // MAX drops the first 4 characters and appends 4 random ones. A shorter value
                                // is kept as it is.
                                e["gtel_secure"] = Convert.ToString(e["gtel"]).Length < 4 ? Convert.ToString(e["gtel"]) : Convert.ToString(e["gtel"]).Remove(0, 4) + new WatiN.Core.Utility().RandomWord(4);
                                // For example, "010-1234-5678" becomes "1234-5678" followed by
                                // four random characters.
                                e["ghtel_secure"] = Convert.ToString(e["ghtel"]).Length < 4 ? Convert.ToString(e["ghtel"]) : Convert.ToString(e["ghtel"]).Remove(0, 4) + new WatiN.Core.Utility().RandomWord(4);
                                e["address"] = string.IsNullOrWhiteSpace(Convert.ToString(e["ginfo"])) ? e["address"] : Convert.ToString(e["address"]).Replace(Convert.ToString(e["ginfo"]).Trim(), "");
                            });
                            break;

                        // An unknown masking type copies the fields without masking.
                        default:
                            SrcDataSet.Tables["OrderData"].AsEnumerable().ForEach(e =>
                            {
                                e["gname_secure"] = e["gname"];
                                e["ginfo_secure"] = e["ginfo"];
                                e["gtel_secure"] = e["gtel"];
                                e["ghtel_secure"] = e["ghtel"];
                            });
                            break;
                    }

                    SrcDataSet.Tables["OrderData"].AcceptChanges();
                }
                else
                {
                    SrcDataSet.Tables["OrderData"].AsEnumerable().ForEach(e =>
                    {
                        e["gname_secure"] = e["gname"];
                        e["ginfo_secure"] = e["ginfo"];
                        e["gtel_secure"] = e["gtel"];
                        e["ghtel_secure"] = e["ghtel"];
                    });

                    SrcDataSet.Tables["OrderData"].AcceptChanges();
                }
            }
            catch
            {
            }

            var Ret = new List<DataTable[]>();

            UseMultiPagePrint = false;

            try
            {
                // A missing column or a null FormInfo throws here, and the catch leaves split
                // printing off.
                if (Convert.ToBoolean(FormInfo["opt_split_print"]))
                {
                    UseMultiPagePrint = true;
                }
                else
                {
                    UseMultiPagePrint = false;
                }
            }
            catch
            {
            }

            // Eight rows per page is the default; a configured value of 0 or below also keeps 8.
            MaxPerGroup = 8;

            try
            {
                if (Convert.ToInt32(FormInfo["opt_split_print_cnt_perpage"]) > 0)
                {
                    MaxPerGroup = Convert.ToInt32(FormInfo["opt_split_print_cnt_perpage"]);
                }
                else
                {
                    MaxPerGroup = 8;
                }
            }
            catch
            {
            }

            // Without split printing, batches are 500 rows, so a group prints as a single batch
            // unless it is larger than that.
            if (!UseMultiPagePrint)
            {
                MaxPerGroup = 500;
            }

            // BYMALL groups by site_code and site_id, and BYDELIVMETHOD by sum_deliv_method. Null
            // puts every row in one group.
            GrField = null;

            try
            {
                if (FormInfo != null && Convert.ToBoolean(FormInfo["opt_group_print"]))
                {
                    switch (Convert.ToString(FormInfo["opt_group_print_type"]))
                    {
                        case "BYMALL":
                            GrField = new string[] { "site_code", "site_id" };
                            break;
                        case "BYDELIVMETHOD":
                            GrField = new string[] { "sum_deliv_method" };
                            break;
                        default:
                            GrField = null;
                            break;
                    }
                }
                else
                {
                    GrField = null;
                }
            }
            catch
            {
            }

            // orderSort1 orders the summary table, and orderSort2 orders the detail table used for
            // paging. Both default to the highest org_number first.
            string orderSort1 = "org_number desc";
            string orderSort2 = "org_number desc";

            try
            {
                if (FormInfo != null && Convert.ToBoolean(FormInfo["opt_order_print"]))
                {
                    switch (Convert.ToString(FormInfo["opt_order_print_type"]))
                    {
                        case "BYWDATE":
                            orderSort1 = "org_wdate asc, org_number desc";
                            orderSort2 = "org_wdate asc, org_number desc";
                            break;

                        case "BYCDATE":
                            orderSort1 = "org_cdate asc, org_number desc";
                            orderSort2 = "org_cdate asc, org_number desc";
                            break;

                        case "BYODATE":
                            orderSort1 = "org_odate asc, org_number desc";
                            orderSort2 = "org_odate asc, org_number desc";
                            break;

                        case "BYITEMSQTY":
                            orderSort1 = "sum_qty_total desc, org_number desc";
                            orderSort2 = "count desc, wdate asc, org_number desc";
                            break;

                        case "BYITEMSCOUNT":
                            orderSort1 = "sum_items_total desc, org_number desc";
                            orderSort2 = "wdate asc, org_number desc";
                            break;

                        case "BYPRICE":
                            orderSort1 = "sum_price_total desc, org_number desc";
                            orderSort2 = "price desc, wdate asc, org_number desc";
                            break;

                        case "BYFIRSTITEMNAME":
                            orderSort1 = "sum_pname_full asc, sum_popt asc, sum_items_total desc, sum_qty_total desc, org_number desc";
                            orderSort2 = "pname_full asc, popt asc, wdate asc, org_number desc";
                            break;

                        case "BYFIRSTITEMNAMEASC":
                            orderSort1 = "sum_pname_full asc, sum_popt asc, sum_items_total asc, sum_qty_total asc, org_number desc";
                            orderSort2 = "pname_full asc, popt asc, wdate asc, org_number desc";
                            break;

                        case "BYFIRSTOPTNAME":
                            orderSort1 = "sum_popt asc, sum_items_total desc, sum_qty_total desc, org_number desc";
                            orderSort2 = "popt asc, wdate asc, org_number desc";
                            break;

                        case "BYFIRSTOPTNAMEASC":
                            orderSort1 = "sum_popt asc, sum_items_total asc, sum_qty_total asc, org_number desc";
                            orderSort2 = "popt asc, wdate asc, org_number desc";
                            break;

                        case "BYQTYPOWER1":
                            orderSort1 = "sum_items_total desc, sum_qty_total desc, sum_pname_full asc, sum_popt asc, org_number desc";
                            orderSort2 = "popt asc, wdate asc, org_number desc";
                            break;

                        case "BYQTYPOWER1ASC":
                            orderSort1 = "sum_items_total asc, sum_qty_total asc, sum_pname_full asc, sum_popt asc, org_number desc";
                            orderSort2 = "popt asc, wdate asc, org_number desc";
                            break;

                        case "BYQTYPOWER2":
                            orderSort1 = "sum_items_total desc, sum_qty_total desc, sum_popt asc, org_number desc";
                            orderSort2 = "popt asc, wdate asc, org_number desc";
                            break;

                        case "BYQTYPOWER2ASC":
                            orderSort1 = "sum_items_total asc, sum_qty_total asc, sum_popt asc, org_number desc";
                            orderSort2 = "popt asc, wdate asc, org_number desc";
                            break;

                        case "BYPKDESC":
                            orderSort1 = "org_number desc";
                            orderSort2 = "org_number desc";
                            break;

                        case "BYPKASC":
                            orderSort1 = "org_number asc";
                            orderSort2 = "org_number asc";
                            break;

                        case "BYGNAME":
                            orderSort1 = "gname asc";
                            orderSort2 = "wdate asc, gname asc";
                            break;

                        case "BYONAME":
                            orderSort1 = "oname asc";
                            orderSort2 = "wdate asc, gname asc";
                            break;

                        case "BYMASTERCODE":
                            orderSort1 = "master_code asc, org_number desc";
                            orderSort2 = "master_code asc, org_number desc";
                            break;

                        case "BYQTYITITEMNAME":
                            orderSort1 = "sum_qty_total desc, sum_pname_full asc, sum_popt asc, org_number desc";
                            orderSort2 = "count desc, pname_full asc, wdate asc, org_number desc";
                            break;

                        case "BYQTYITITEMNAMEASC":
                            orderSort1 = "sum_qty_total asc, sum_pname_full asc, sum_popt asc, org_number desc";
                            orderSort2 = "count asc, pname_full asc, wdate asc, org_number desc";
                            break;

                        default:
                            if (!string.IsNullOrEmpty(orderBy))
                            {
                                // Every "number" in orderBy is renamed, so "number asc" becomes
                                // "org_number asc".
                                orderSort2 = orderSort1 = orderBy.Replace("number", "org_number");
                            }
                            else
                            {
                                orderSort2 = orderSort1 = "org_number desc";
                            }
                            break;
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(orderBy))
                    {
                        orderSort2 = orderSort1 = orderBy.Replace("number", "org_number");
                    }
                    else
                    {
                        orderSort2 = orderSort1 = "org_number desc";
                    }
                }
            }
            catch
            {
            }

            // This is the same object as SrcDataSet, so the columns added below also appear in the
            // caller's data set.
            var newDtSet = SrcDataSet;

            newDtSet.Tables["OrderData"].Columns.Add("record_per_page", typeof(int));
            newDtSet.Tables["OrderData"].Columns.Add("record_page", typeof(int));
            newDtSet.Tables["OrderData"].Columns.Add("record_page_total", typeof(int));

            // 개별 합계에 해당(서머리 출력시 참조용)
            newDtSet.Tables["OrderData"].Columns.Add("sum_items_total", typeof(int));
            newDtSet.Tables["OrderData"].Columns.Add("sum_qty_total", typeof(int));
            newDtSet.Tables["OrderData"].Columns.Add("sum_price_total", typeof(double));

            newDtSet.Tables["OrderData"].Columns.Add("sum_pname_full", typeof(string));
            newDtSet.Tables["OrderData"].Columns.Add("sum_popt", typeof(string));

            // 페이지 마다의 합계(뷰 페이지 문자열 참조용)
            newDtSet.Tables["OrderData"].Columns.Add("TotalSumStr", typeof(string));
            newDtSet.Tables["OrderData"].Columns.Add("PagingStr", typeof(string));
            newDtSet.Tables["OrderData"].Columns.Add("DeliveryNo", typeof(string));
            newDtSet.Tables["OrderData"].Columns.Add("numSeq", typeof(string));


            // Outer groups use the same key function that is used again after filtering.
            var grr = from DataRow ord in newDtSet.Tables["OrderData"].AsEnumerable() group ord by GetGrFieldToString(GrField, ord) into gr
                      select gr;

            foreach (var gg in grr)
            {
                // The first row supplies the key values for this group's row filter.
                var FirstRow = gg.First();

                try
                {
                    // This pass fills DeliveryNo on every row of the table, not only this group's
                    // rows. It has to run before ToTable copies the rows into OrderTb.
                    newDtSet.Tables["OrderData"].AsEnumerable().ForEach(o =>
                    {
                        switch (Convert.ToString(o["site_code"]))
                        {
                            case "COM_KAKAO":
                                // deliv_message must split into exactly two parts on ':'; for
                                // example, "3:A100" stores "3" in numSeq and copy_count and "A100"
                                // in order_num and countNumber. Any other shape only sets
                                // DeliveryNo to "-".
                                string[] numSeq = o["deliv_message"].ToString().Split(':');
                                if (numSeq.Length == 2)
                                {
                                    // 카카오톡 스토어 특성상 deliv_message 항목을 사용 못하고
                                    // 모두 카카오톡 출력정산서에만 사용하는 항목으로 재구성함
                                    // 마지막 copy_count 항목을 주문번호/countNumber로 대체하여 출력
                                    o["numSeq"] = o["copy_count"] = numSeq[0];
                                    o["order_num"] = o["countNumber"] = numSeq[1];

                                    if (o["deliv_message"].Equals("주문번호:1"))
                                    {
                                        o["DeliveryNo"] = "-";
                                        o["order_num"] = "주문번호";
                                        o["numSeq"] = "";
                                    }
                                }
                                else
                                {
                                    o["DeliveryNo"] = "-";
                                }
                                break;

                            case "PREZIO_DN_CI":
                            case "COM_MINIINTHEBOX":
                            case "PREZIO_DN_AI":
                            case "COM_WEMAKEPRICE":
                            case "PREZIO_DN_AT":
                                // These site codes print the second invoice field etc5, and all
                                // others print invoice_num.
                                o["DeliveryNo"] = o["etc5"];
                                break;

                            default:
                                o["DeliveryNo"] = o["invoice_num"];
                                break;
                        }
                    });
                }
                catch
                {
                }

                // The view filters the whole table down to this group and sorts it by orderSort2.
                // ToTable then produces a separate table, so the later edits do not touch
                // SrcDataSet.
                var oDv = new DataView(SrcDataSet.Tables["OrderData"]);

                if (GrField != null)
                {
                    oDv.RowFilter = (GetGrFieldToFilter(GrField, FirstRow));
                }

                oDv.Sort = orderSort2;

                var OrderTb = oDv.ToTable("OrderData");

                var idx = 0;
                var idxQoo10 = 0;
                var idxQoo102 = 0;
                var idxQoo103 = 0;

                // 그리드 필드별 분리
                var grr2 = from DataRow rr in OrderTb.AsEnumerable() group rr by GetGrFieldToString(GrField, rr) into gr
                           select gr;

                foreach (var grr3 in grr2)
                {
                    idx = 0;

                    // MoreLinq Batch cuts the group into pages of MaxPerGroup rows; for example,
                    // 20 rows with 8 per page give batches of 8, 8 and 4.
                    var grr4 = grr3.Batch(MaxPerGroup);

                    grr4.ForEach(grr5 =>
                    {
                        grr5.ForEach(o =>
                        {
                            var totalAmountDetail = "";
                            // The total is the sum of org_qty over every batch row, this one
                            // included. Rows with org_qty 2 and 3 give 5 for each row.
                            var totalAmount = 0;

                            // idx grows by one for every row of the batch. With 3 rows and idx
                            // starting at 0, the rows get 1, 2 and 3.
                            idx = idx + 1;
                            // Each row recomputes the totals over its whole batch; quantities 1
                            // and 2 give a totalAmountDetail of "1 2".
                            foreach (var h in grr5)
                            {
                                if (!string.IsNullOrEmpty(totalAmountDetail))
                                {
                                    totalAmountDetail += " ";
                                }

                                totalAmountDetail += string.Format("{0}", h["qty"]);

                                totalAmount += Convert.ToInt32(h["org_qty"]);
                            }

                            // This value is overwritten for the whole table by the loop after the
                            // batch.
                            o["record_per_page"] = grr5.Count();

                            double x = Math.Ceiling((double)MaxPerGroup);
                            // A remainder of 0 maps to MaxPerGroup, so the position runs from 1 to
                            // MaxPerGroup; with 8 per page, idx 8 gives 8 and idx 10 gives 2.
                            o["record_page"] = (idx % x == 0) ? x : (idx % x);

                            // With the batch size as the total, the third row of a full eight-row
                            // page shows PagingStr "03/08".
                            o["record_page_total"] = grr5.Count();

                            // This is the running idx, not a batch count; on the second page of
                            // eight it runs from 9 to 16.
                            o["sum_items_total"] = idx;
                            o["sum_qty_total"] = totalAmount;
                            // sum_price_total adds org_price over the batch, and the name and
                            // option joins below also cover every batch row, so all rows of a page
                            // carry the same summary values.
                            o["sum_price_total"] = grr5.Sum(c => Convert.ToDouble(c["org_price"]));

                            o["sum_pname_full"] = string.Join(" ", grr5.Select(c => c["pname_full"]).ToArray());
                            o["sum_popt"] = string.Join(" ", grr5.Select(c => c["popt"]).ToArray());

                            o["TotalSumStr"] = totalAmountDetail;
                            o["PagingStr"] = string.Format("{0:00}/{1:00}", Convert.ToInt32(o["record_page"]), Convert.ToInt32(o["record_page_total"]));

                            // 5. Qoo10 특별 송장번호 치환 작업[DeliveryNo]
                            // * COM_Q1(Qoo10일본)/COM_QSM(Qoo10싱가포르) 는 운송장번호2( etc5 )를 QRcode로 입력하며, COM_Q10X( 홈쇼핑엔터테인먼트 )는 운송장번호2( etc5 )를 text로 입력
                            // * COM_Q1(Qoo10일본)/COM_QSM(Qoo10싱가포르)의 운송장번호2( etc5 )가 DataMatrix로 작성되어 들어오면 DataMatrix > Text로 Decoding 후  👉  invoice_num(운송장번호1) & etc5(운송장번호2) & ":EMP:" & invoice_num_decode(운송장번호1_Decode) & ":"
                            // * Ex) 8440820261&100000003023:EMP:8440820261:
                            // * Parcel.exe 개체로 운송장을 인식하므로 QRCODE, CODE128, CODE39, DATAMATRIX 가 아닌 본연의 텍스트 형식(위 Ex)으로 deliver_num 200 Bytes 만큼  👉  밀어서 넣어줌
                            if (new string[] { "COM_Q1", "COM_Q3", "COM_QFAIR" }.Contains(AppData.User.ProgramCode) && new string[] { "COM_Q1", "COM_QSM", "COM_Q10X", "COM_Q3", "COM_QFAIR" }.Contains(Convert.ToString(o["site_code"])))
                            {
                                // Both case labels lead to the same block, so it runs for any
                                // machine name.
                                switch (RuntimeEnvironment.MachineName)
                                {
                                    case "INVALID":
                                    default:
                                        try
                                        {
                                            // Qoo10(일본) 만
                                            switch (o["site_code"].ToString())
                                            {
                                                case "COM_Q1":
                                                    // DataMatrix to Text Convert
                                                    if (o["etc5"].ToString().IndexOf("https://") != -1)
                                                    {
                                                        // DataMatrix 2D바코드 객체 생성
                                                        var c1dm = new C1DataMatrix();

                                                        // DataMatrix to Text Convert
                                                        c1dm.ChunksParsingMode = ChunksParsingMode.ChunksToTextCompaction;

                                                        // DataMatrix to Size  30,30 (기존 사이즈보다 작은 사이즈에서는 Decode 불가능)
                                                        c1dm.SquareSize = true;
                                                        c1dm.Text = o["etc5"].ToString();
                                                        c1dm.Width = 30;
                                                        c1dm.Height = 30;

                                                        o["invoice_num_decode"] = c1dm.Text;
                                                    }
                                                    else
                                                    {
                                                        o["invoice_num_decode"] = o["etc5"];
                                                    }

                                                    // Qoo10(일본) 중 2020.12.2 이전까지 등록된 주문건은 동일하게 적용됨(Ex: 841028368)
                                                    o["DeliveryNo"] = o["invoice_num"] + "&" + o["etc5"] + ":EMP:" + o["invoice_num_decode"] + ":";

                                                    break;

                                                default:

                                                    // Qoo10(싱가포르), NEW Qoo10(일본) 이후 주문건 는 모두 동일하게 적용됨
                                                    o["DeliveryNo"] = o["invoice_num"] + "&" + o["etc5"] + ":EMP:" + o["invoice_num"] + ":";

                                                    break;
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }

                                        break;
                                }
                            }
                            else if (new string[] { "COM_QSG" }.Contains(AppData.User.ProgramCode) && new string[] { "COM_QSG" }.Contains(Convert.ToString(o["site_code"])))
                            {
                                switch (o["site_code"].ToString())
                                {
                                    case "COM_QSG":
                                        o["DeliveryNo"] = o["etc5"];
                                        break;

                                    default:
                                        break;
                                }
                            }
                        });

                        // The loop below sets record_per_page on every row of OrderTb, not only
                        // this batch. After the last batch, all rows therefore hold MaxPerGroup if
                        // that batch was short, or its size otherwise: 20 rows at 8 per page end
                        // with 8 everywhere.
                        var ppc = 0;

                        OrderTb.AsEnumerable().ForEach(o =>
                        {
                            if (grr5.Count() < MaxPerGroup)
                            {
                                o["record_per_page"] = ppc = MaxPerGroup;
                            }
                            else
                            {
                                o["record_per_page"] = ppc = grr5.Count();
                            }
                        });

                        OrderTb.AcceptChanges();

                        // Setting idx to ppc makes the next batch continue from it. After a full
                        // batch of 8, idx is 8, so the next page's rows get record_page 1 to 8
                        // again and sum_items_total 9 to 16.
                        idx = ppc;
                    });
                }

                OrderTb.AcceptChanges();

                // The copy is sorted by orderSort1 so the summary table keeps the detail table's
                // values in a different order.
                var dv = new DataView(OrderTb.Copy());
                dv.Sort = string.Format("{0}", orderSort1);

                var TempTb = dv.ToTable("OrderData");

                // Clone copies only the schema; the rows are imported below in grouped summary
                // order.
                var tb2 = OrderTb.Clone();

                var groupKeyDatas = new List<string>();

                var grrKeys = from ord in TempTb.AsEnumerable() group ord by GetGrFieldToString(GrField, ord) into gr
                              select gr;

                foreach (var grrKey in grrKeys)
                {
                    grrKey.ForEach(orders =>
                    {
                        if (AppData.GetInternalEtc("adjust_key_et" + orders["etc" + AppData.GetInternalEtc("etc_adjust_key")]) != null && !string.IsNullOrEmpty(Convert.ToString(AppData.GetInternalEtc("adjust_key_et" + orders["etc" + AppData.GetInternalEtc("etc_adjust_key")]))))
                        {
                            groupKeyDatas.Add(AppData.GetInternalEtc("adjust_key_et" + orders["etc" + AppData.GetInternalEtc("etc_adjust_key")]).ToString());
                        }
                        else
                        {
                            groupKeyDatas.Add(Convert.ToString(orders["etc" + AppData.GetInternalEtc("etc_adjust_key")]));
                        }

                        // GroupBy keeps groups in order of first appearance and keeps rows in
                        // their sorted order within each group, so tb2 follows orderSort1 inside
                        // each key.
                        tb2.ImportRow(orders);
                    });
                }

                var ret = new List<DataTable>();

                // Both tables hold the same rows: the summary order comes first and the paged
                // detail order second.
                ret.Add(tb2);
                ret.Add(OrderTb);

                Ret.Add(ret.ToArray());
            }
            // One pair is added per outer group, so an empty OrderData table returns an empty
            // list.
            return Ret;
        }
    }
}
