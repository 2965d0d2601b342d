/*
 * Supports the statistics screens by filling input-panel combo boxes from the current user's
 * malls, checking a date range against a maximum span, and building MySQL query text.
 * GetStatsSQLLabelQuery joins two top-1 subqueries that share one WHERE clause from
 * GetStatsSQLWhere. That clause limits rows to the date window and to the user's (site_code,
 * site_id) pairs or site_code 'A999'. After such a query runs, GetProdData fills pname and
 * reformats the optional mscnt and totCnt columns in place. GetProdDataCodes finds product codes
 * by name or code across two shop tables.
 */
using C1.Win.C1InputPanel;
using CommonData;
using CommonLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EMP {
    public class StatsProcess {
        /// <summary>
        /// Static and shared by every combo, so each SetComboboxData call overwrites the previous
        /// filter result.
        /// </summary>
        public static List<DMall> selMall { get; set; }
        public static Dictionary<string, string> prodNames { get; set; }

        /// <summary>
        /// The first item is always defaltText with an empty Tag, and index 0 is selected at the
        /// end. selCode must not be null, because selCode.Equals is called on it directly.
        /// </summary>
        public static void SetComboboxData(InputComboBox site, string defaltText, string selCode) {
            site.Items.Clear();

            InputOption currentCombo;
            currentCombo = new InputOption { Text = defaltText, Tag = "" };
            site.Items.Add(currentCombo);
            
            if (site.Name == "sid" || site.Name == "sid_payback") {
                selMall = AppData.User.Malls.Where(o => o.Code.Equals(selCode)).ToList();
            } else {
                selMall = AppData.User.Malls;
            }

            // This overrides the earlier choice and ignores selCode, keeping only malls where
            // AutoPay or AutoPayHalf is "1".
            if (site.Name == "scode_payback") {
                selMall = AppData.User
                                .Malls.Where(o => o.AutoPay == "1" || o.AutoPayHalf == "1").ToList();
            }
            
            // Grouping by both Code and Name turns several accounts of one site into a single item
            // for code combos. The "sid" combos still list every account ID inside each group.
            var groupById = selMall.GroupBy(o => new { o.Code, o.Name }).ToList();

            groupById.ForEach(o => {
                if (site.Name == "sid" || site.Name == "sid_payback") {
                    o.ToList().ForEach(so => {
                        currentCombo = new InputOption { Text = so.ID, Tag = so.ID };
                        site.Items.Add(currentCombo);
                    });
                } else {
                    currentCombo = new InputOption { Text = o.Key.Name, Tag = o.Key.Code };
                    site.Items.Add(currentCombo);
                }
            });

            // Extra options are appended after the mall entries, so they come last in the list.
            if (selCode.Equals("A999") && site.Name == "sid") {
                currentCombo = new InputOption { Text = "root", Tag = "root" };
                site.Items.Add(currentCombo);
            } else if (selCode.Equals("") && site.Name == "scode") {
                currentCombo = new InputOption { Text = "직접입력", Tag = "A999" };
                site.Items.Add(currentCombo);
            }
            site.SelectedIndex = 0;
        }

        /// <summary>
        /// The span is compared in total days, including fractions, and day is an exclusive limit.
        /// With day 31, a 31-day span is rejected and a 30-day span passes. The message is chosen
        /// only by day: below 31, below 92, or otherwise.
        /// </summary>
        public static bool CheckDate(InputDatePicker sdate, InputDatePicker edate, int day) {
            if (edate.Value < sdate.Value) {
                MessageBox.Show("시작일이 종료일보다 클수 없습니다. 검색일을 다시 선택하세요.");
                return false;
            }

            if (edate.Value.Subtract(sdate.Value).TotalDays >= day) {
                if (day < 31) {
                    MessageBox.Show("최대 검색일은 1개월입니다. 검색일을 다시 선택해주세요.");
                } else if (day < 92) {
                    MessageBox.Show("최대 검색일은 3개월입니다. 검색일을 다시 선택해주세요.");
                } else {
                    MessageBox.Show("최대 검색일은 1년입니다. 검색일을 다시 선택해주세요.");
                }
                return false;
            }
            return true;
        }

        public static string GetStatsSQLLabelQuery(StatsDate _myDate, string type, DateTime sdate, DateTime edate) {
            try {
                // scnt sums count over all rows except those whose state is 11 or 14 and whose
                // srcno is nonzero.
                string select = @"SUM( IF( (state = 11 or state = 14) and srcno != 0 , 0 , count ) ) as scnt";
                string sampleQuery, itemQuery;
                string addQuery = "order by scnt desc limit 1";

                // Each subquery keeps only its highest-scnt row. The outer comma join therefore
                // returns at most one row, and none if either subquery is empty. pname is an empty
                // placeholder that GetProdData fills later.
                sampleQuery = $"select {select}, site_code, site_id\r\nfrom {AppData.TB_Order} where \r\n{GetStatsSQLWhere(_myDate, type, sdate, edate, null)}\r\ngroup by site_code,site_id\r\n{addQuery}";
                itemQuery = $"select {select}, master_code\r\nfrom {AppData.TB_Order} where \r\n{GetStatsSQLWhere(_myDate, type, sdate, edate, $"master_code!=''")}\r\ngroup by master_code\r\n{addQuery}";

                return $"select \r\na.site_code, a.site_id, b.master_code, '' as pname from \r\n({sampleQuery}) as a,\r\n({itemQuery}) as b";
            } catch(Exception) {
                return "";
            }
        }

        /// <summary>
        /// type is the date column name and is inserted as-is. The upper bound is exclusive and
        /// sits one unit past edate: one month later in monthly mode ("yyyy-MM"), otherwise one day
        /// later. This keeps all of edate's last day or month in range.
        /// </summary>
        private static string GetStatsSQLWhere(StatsDate _myDate, string type, DateTime sdate, DateTime edate, string addWhere) {
            List<string> tmpWhere = new List<string>();
            string dateType = _myDate == StatsDate.월별 ? "yyyy-MM" : "yyyy-MM-dd";

            tmpWhere.Add($"{type}>='{sdate.ToString(dateType)}' and {type}<'{(_myDate == StatsDate.월별 ? edate.AddMonths(1).ToString(dateType) : edate.AddDays(1).ToString(dateType))}'");
            if (!string.IsNullOrEmpty(addWhere)) {
                tmpWhere.Add(addWhere);
            }

            try {
                // Each mall becomes a ('code','id') tuple. With no malls, only the
                // site_code='A999' test remains. If this step throws, no site condition is added
                // at all.
                string[] pp = AppData.User.Malls.Select(o => $"('{o.Code}','{o.ID}')").ToArray();

                tmpWhere.Add($"({(pp.Length>0?("(site_code,site_id) IN ("+string.Join(",", pp)+") OR "):"")}site_code='A999')");
            } catch (Exception) { }
            
            return tmpWhere.Count > 0 ? string.Join(" AND ", tmpWhere.ToArray()) : "1";
        }

        /// <summary>
        /// Expects the first table to hold master_code and pname columns. Its rows are changed in
        /// place, and any failure is silently ignored.
        /// </summary>
        public static void GetProdData(BeatMysql m2, DataSet ds) {
            try {
                if (ds.Tables[0].Rows.Count > 0) {
                    var dt = ds.Tables[0].AsEnumerable();

                    var codes = dt.Select(o => Convert.ToString(o["master_code"])).ToArray();
                    prodNames = ProdProcess.GetProdData(m2, codes, "name");

                    dt.ToList().ForEach(o => {
                        try {
                            // Codes missing from prodNames throw a lookup exception and get a
                            // fixed label instead.
                            o["pname"] = prodNames[Convert.ToString(o["master_code"])];
                        } catch (Exception) {
                            o["pname"] = "삭제상품";
                        }
                        if (o.Table.Columns.Contains("mscnt")) {
                            try {
                                // Removes leading zeros, so "00012" becomes "12". For an all-zero
                                // value such as "000", cuurn stays 0 and the string is kept whole.
                                // The result is then wrapped with the site name.
                                string tscnt = o["mscnt"].ToString();
                                int cuurn = 0;
                                for (int i = 0; i < tscnt.Length; i++) {
                                    if (tscnt[i] != '0') {
                                        cuurn = i;
                                        break;
                                    }
                                }
                                o["mscnt"] = tscnt.Substring(cuurn);
                                o["mscnt"] = $"{AppData.GetSiteName(o["site_code"].ToString())}({o["mscnt"]}건)";
                            } catch (Exception) {
                                o["mscnt"] = "";
                            }
                        }
                        if (o.Table.Columns.Contains("totCnt")) {
                            try {
                                // totCnt is the sum of rcnt, tcnt and ccnt. If any of them is
                                // missing or not numeric, it is set to 0.
                                o["totCnt"] = Convert.ToInt32(o["rcnt"]) + Convert.ToInt32(o["tcnt"]) + Convert.ToInt32(o["ccnt"]);
                            } catch (Exception) {
                                o["totCnt"] = 0;
                            }
                        }
                    });

                    codes = null;
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Any type2 other than "name" or "code" searches both fields. Returns null on failure and
        /// an empty array when nothing matches.
        /// </summary>
        public static string[] GetProdDataCodes(BeatMysql m2, string searchText, string type2) {
            List<string> pData = new List<string>();
            if (type2 != "name" && type2 != "code") {
                type2 = "";
            }

            try {
                string where = "1", orWhere = "1";
                try {
                    string[] forReg = string.IsNullOrEmpty(type2) ? new string[] { "slave_reg_code", "name3" } : new[] { type2 };
                    // The detail-mall table uses name3 and slave_reg_code where the shop table
                    // uses name and code.
                    forReg = forReg.Select(s => s == "name"?"name3":s=="code"?"slave_reg_code":s).ToArray();
                    string[] forNonReg = string.IsNullOrEmpty(type2) ? new string[] { "code", "name" } : new[] { type2 };
                    // Backslashes and single quotes are doubled before the keyword is put inside
                    // the LIKE pattern.
                    string keyword = searchText.Trim().Replace("\\", "\\\\").Replace("'", "''");

                    where = string.Join(" OR ", forNonReg.Select(o => $"{o} like '%{keyword}%'").ToArray());
                    orWhere = string.Join(" OR ", forReg.Select(o => $"{o} like '%{keyword}%'").ToArray());
                } catch (Exception) {
                    where = "1";
                    orWhere = "1";
                }

                // UNION drops codes that appear in both tables, so each code is returned once.
                string query = $"select code from {AppData.TB_Shop} where {where} UNION select code from {AppData.TB_ShopDetailMall} where {orWhere}";

                using (DataSet ds = m2.GetDataSet(query, AppData.TB_Shop)) {
                    if (ds.Tables.Count > 0) {
                        ds.Tables[0].AsEnumerable().ToList().ForEach(o => {
                            pData.Add(Convert.ToString(o["code"]));
                        });
                    }
                }
            } catch (Exception) {
                return null;
            }
            return pData.Count > 0 ? pData.ToArray() : new string[] { };
        }
    }
}
