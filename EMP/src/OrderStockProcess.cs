/*
 * Matches order rows to inventory SKU codes and keeps match records, real stock, order flags and
 * stock logs in step with each match. OrderInvenMatchAuto groups order rows by master code, loads
 * the site's option-inventory mappings once, and hands each group to SetSkuCode. SetSkuCode builds
 * option lookups from the product's options and tries the SetSkuCode1–5 and SetSkuCodeMaster
 * strategies in a fixed order. Every accepted match goes through InsertOptInvenData, which writes
 * the match row, flags the order, adjusts stock through updateSkuStockMatchProd and logs through
 * addInvenLog. Two connections are used throughout: m for order tables and m2/m_prod for product
 * tables. The remaining methods maintain the option-inventory mapping tables, move listing states
 * by comparing stock_real with stock_safe, and push changed real-stock values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CommonData;
using CommonLib;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;

namespace EMP
{
    class OrderStockProcess
    {
        /// <summary>
        /// Turns any value into text with Convert.ToString, so null becomes an empty string, and
        /// escapes it with the MySQL client helper. Every value this class wraps in single quotes
        /// passes through here. Table names from AppData and the unquoted numbers in
        /// SKUCodeRealSync and SetSkuCode5 do not.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(value));
        }

        /// <summary>
        /// Applies one match or unmatch for an order line. The row must carry type, master_code,
        /// sku_code, stock_match and order_pk; matchYN and add_msg are optional. It returns false
        /// only when the insert added nothing and no inventory row exists for the order. Any
        /// exception in the later steps is swallowed, so true is returned even if the stock update
        /// or the log failed.
        /// </summary>
        public static bool InsertOptInvenData(BeatMysql m, BeatMysql m_prod, Dictionary<string, string> row)
        {
            string sql = "";
            // This read is outside every try block, so a row without a "type" key throws to the
            // caller.
            string type = row["type"];
            bool flag = true;
            string skuType = "";
            Dictionary<string, string> temp = new Dictionary<string, string>();

            try
            {
                // A missing matchYN key is swallowed here and leaves flag true, so the row is
                // treated as a match. Any value other than "Y" means unmatch.
                flag = row["matchYN"].ToString().Equals("Y") ? true : false;
            }
            catch
            {
            }

            try
            {
                if (flag)
                {
                    // "insert ignore" drops a row that would break a unique key instead of
                    // failing. The stock is stored as text from stock_match.
                    sql = string.Format("insert ignore into {0} (wdate,master_code,sku_code,stock,order_pk) values (now(),'{1}','{2}','{3}','{4}')", AppData.TB_OrderInven, EscapeSql(row["master_code"]), EscapeSql(row["sku_code"]), EscapeSql(row["stock_match"]), EscapeSql(row["order_pk"]));
                    // A zero result is accepted when some inventory row already exists for the
                    // same order_pk, whatever its SKU. In that case the order flag and stock steps
                    // below still run. Only when the order has no row at all does the method stop
                    // with false.
                    if (m.Execute(sql, false, 1, 500) < 1 && m.SelectCountQuery(string.Format("select count(*) from {0} where order_pk='{1}'", AppData.TB_OrderInven, EscapeSql(row["order_pk"]))) < 1)
                    {
                        return false;
                    }
                    string skuTemp = "";
                    // The extra sku_code assignment is appended only for this program version. It
                    // copies the matched SKU onto the order row together with the flag.
                    if (AppData.User.ProgramVersion.Equals("EMP LEADERS"))
                    {
                        skuTemp = string.Format(",sku_code='{0}'", EscapeSql(row["sku_code"]));
                    }
                    // matchtype is 0 for type "SYSTEM" and 1 for any other type, for example
                    // "USER" from SetSkuCode2.
                    m.Execute(string.Format("update {0} set inven_match=1, matchtype={2}{3} where number='{1}'", AppData.TB_Order, EscapeSql(row["order_pk"]), type.Equals("SYSTEM")? "0":"1" , skuTemp), false, 1, 500);

                    

                    // The label chosen here only feeds the order CS message below; it does not
                    // affect stock.
                    if(type.Equals("SYSTEM")){
                        skuType = "자동 매칭";
                    }
                    else{
                        skuType = "수동 매칭";
                    }
                    // The CS entry is always written with type SYSTEM, even for a USER match. The
                    // user and SKU are embedded in the message text.
                    temp.Add("wdate", "__FUNC__NOW()");
                    temp.Add("wdate_ymd", "__FUNC__DATE_FORMAT(now(),'%Y%m%d')");
                    temp.Add("type", "SYSTEM");
                    temp.Add("pnumber", row["order_pk"]);
                    temp.Add("wid", AppData.User.UserID);
                    temp.Add("msg", string.Format("{0} 님께서 주문 재고 매칭하셨습니다.({1}, SKU코드 :{2})", AppData.User.UserID, skuType, row["sku_code"]));
                    m.Insert(AppData.TB_OrderCS, temp);
                }
                else
                {
                    // Only the exact sku_code/order_pk pair is removed. The order's inven_match
                    // drops to 0 only after its last inventory row is gone, so an order matched to
                    // two SKUs stays flagged when one of them is unmatched.
                    m.Delete(AppData.TB_OrderInven, string.Format("sku_code='{0}' and order_pk='{1}'", EscapeSql(row["sku_code"]), EscapeSql(row["order_pk"])));
                    if (m.SelectCountQuery(string.Format("select count(*) from {0} where order_pk='{1}'", AppData.TB_OrderInven, EscapeSql(row["order_pk"]))) < 1)
                    {
                        m.Execute(string.Format("update {0} set inven_match=0 where number='{1}'", AppData.TB_Order, EscapeSql(row["order_pk"])), false, 1, 500);
                    }
                }

                // The stock adjustment runs on the product connection for both the match and the
                // unmatch path. Its direction comes from flag as it stands before the adjustments
                // below.
                updateSkuStockMatchProd(m_prod, row["sku_code"].ToString(), row["master_code"].ToString(), row["stock_match"].ToString(), flag);

                string addMsg = "";
                try
                {
                    // add_msg is optional; when it is missing the log falls back to the default
                    // action text.
                    addMsg = row["add_msg"].ToString();
                }
                catch
                {

                }

                // From here flag only controls the log direction. A negative stock_match, for
                // example "-2" with matchYN "Y", has already raised stock_real by 2
                // (stock_real-'-2'), so it is logged as a restore of 2. A non-integer stock_match
                // throws here and the log is skipped.
                if (Convert.ToInt32(row["stock_match"]) < 0)
                {
                    flag = false;
                }

                // An add_msg containing this marker forces the log to record a deduction, even
                // when stock_match was negative.
                if (addMsg.Contains("마감주문상태 복원"))
                {
                    flag = true;
                }

                addInvenLog(m_prod, type, row["master_code"].ToString(), row["order_pk"].ToString(), row["stock_match"].ToString(), flag, addMsg);
            }
            catch
            {
            }

            return true;
        }

        /// <summary>
        /// Moves real stock for a match (flag true) or an unmatch (flag false). It only runs when
        /// OrderStockOff is set and the program is either outside admin mode or on the SERVER DB
        /// type; addInvenLog uses the same gate. Example with flag true and stock "3": stock_real
        /// becomes stock_real-'3' and stock_buy becomes stock_buy+'3'. With flag false the signs
        /// swap.
        /// </summary>
        public static void updateSkuStockMatchProd(BeatMysql m, string sku_code, string master_code, string stock, bool flag)
        {
            if (AppData.User.OrderStockOff)
            {
                if (!Program.adminMode || AppData.User.ProgramDBType == AppData.ProgramDBTypes.SERVER)
                {

                    Dictionary<string, string> rows;

                    // Negative is the sign applied to stock_real and Possitive the sign applied to
                    // stock_buy. They are always opposite.
                    String Negative = flag ? "-" : "+";
                    String Possitive = flag ? "+" : "-";

                    // With no SKU, only the master product row found by its code loses or gains
                    // stock, and stock_buy is not touched.
                    if (sku_code.Trim() == "")
                    {
                        rows = new Dictionary<string, string>();
                        rows.Add("stock_real", string.Format("__FUNC__stock_real{0}'{1}'", Negative, EscapeSql(stock)));
                        m.Update(AppData.TB_Shop, rows, string.Format("code='{0}'", EscapeSql(master_code)));
                    }
                    else
                    {
                        // Every master row and every option row that shares the SKU is adjusted,
                        // across all products.
                        rows = new Dictionary<string, string>();
                        rows.Add("stock_real", string.Format("__FUNC__stock_real{0}'{1}'", Negative, EscapeSql(stock)));
                        m.Update(AppData.TB_Shop, rows, string.Format("sku_code='{0}'", EscapeSql(sku_code)));

                        rows = new Dictionary<string, string>();
                        rows.Add("stock_real", string.Format("__FUNC__stock_real{0}'{1}'", Negative, EscapeSql(stock)));
                        m.Update(AppData.TB_ShopOpt, rows, string.Format("sku_code='{0}'", EscapeSql(sku_code)));

                        // stock_buy is changed only on option rows that match both the master code
                        // and the SKU, unlike the stock_real updates above.
                        rows = new Dictionary<string, string>();
                        rows.Add("stock_buy", string.Format("__FUNC__stock_buy{0}'{1}'", Possitive, EscapeSql(stock)));
                        m.Update(AppData.TB_ShopOpt, rows, string.Format("code='{0}' and sku_code='{1}'", EscapeSql(master_code), EscapeSql(sku_code)));
                    }


                }
            }
        }

        /// <summary>
        /// Sets the order's inven_match to 1 or 0 directly. No inventory rows or stock are read or
        /// changed.
        /// </summary>
        public static void updateSkuStockMatchOrder(BeatMysql m, string number, bool flag)
        {
            string status = "";
            
            if (flag)
            {
                status = "1";
            }
            else
            {
                status = "0";
            }

            string sql = string.Format("update {0} set inven_match={1} where number='{2}'", AppData.TB_Order, status, EscapeSql(number));
            m.Execute(sql, false, 1, 500);
        }

        /// <summary>
        /// Only rows with a master_code and a positive __pk are matched. site_id is read from
        /// data[0], so data must hold at least one row; an empty list throws before any query runs.
        /// </summary>
        public static void OrderInvenMatchAuto(BeatMysql m, List<Dictionary<string, string>> data, string site_code)
        {

            // Grouping lets SetSkuCode load each product's options once for all order lines of
            // that product.
            var OrderQuery = data.Where(o => !string.IsNullOrEmpty(o["master_code"]) && AppUtils.getInt(o["__pk"]) > 0).GroupBy(o => Convert.ToString(o["master_code"]));

            using (var m2 = new BeatMysql(AppData.User.UserConnProd))
            {
                // The whole option-inventory mapping table for this site and seller is read once
                // and shared by every group.
                string strSQL = string.Format("select * from {0} where site_code='{1}' and site_id='{2}'", AppData.TB_ShopOptInven, EscapeSql(site_code), EscapeSql(data[0]["site_id"]));
                var ds =      m2.GetDataSet(strSQL, AppData.TB_ShopOptInven);

                foreach (var o in OrderQuery)
                {
                    // A failure in one product group is swallowed so that the remaining groups are
                    // still matched.
                    try {
                        SetSkuCode(m, m2, o, site_code, ds.Tables[0], data[0]["site_id"]);
                    } catch {
                    }
                }
            }
        }

        /// <summary>
        /// Matches every order line of one product group. The first loop turns the product's option
        /// rows into lookup tables. The second loop tries, per order line, the master SKU or a
        /// chain of strategies that stops at the first success (IsDone). After that it applies the
        /// beldaroCustom site_count and drateroCustom order-field side effects.
        /// </summary>
        public static void SetSkuCode(BeatMysql m, BeatMysql m2, IGrouping<string,Dictionary<string, string>> o, string site_code, DataTable InvenDS, string site_id = "")
        {
            DataTable prodOpts;
            // These three site codes load options through the global variant; every other site
            // uses the regular loader.
            if (site_code == "C003" || site_code == "C005" || site_code == "C010")
            {
                prodOpts = ProdProcess.GetProdOptDataInvenGlobal(m2, o.Key, site_code);
            }
            else
            {
                prodOpts = ProdProcess.GetProdOptDataInven(m2, o.Key);
            }
            var prodMaster = ProdProcess.GetProdDataMaster(m2, o.Key);
            string hiddenMall = "";

            var OptCodeListEMP = new List<string>(); // EMP 옵션 SKUCODE 리스트
            var OptListEMP = new List<List<string>>(); // EMP 옵션 리스트

            // The key is the option title text (opt_complete) and the value lists every SKU that
            // shares that title. SetSkuCode3 uses it to break ties between options with identical
            // values.
            var OptTitleListEMP = new Dictionary<string, List<string>>(); // EMP 옵션 타이틀 리스트
            var OptListBeldaro = new Dictionary<string, string>(); // EMP 옵션 리스트
            var OptListHiddenMall = new Dictionary<string, string>(); // EMP 옵션 리스트

            string opt_complete = "";
            string[] opt_ss;
            
            MatchCollection prod_beldaro_opt;
            bool beldaro_matchcode = false;
            int matchcodenumber = 0;
            string prodCode ="";
            string optCode = "";

            foreach (var opt in prodOpts.Rows.Cast<DataRow>())
            {
                // opt2 holding a value while misc1 is empty or the placeholder title pair means
                // opt2 carries all values joined with † and opt1 is the title. Example: opt1
                // "Color/Size", opt2 "Red†L" gives values [Red, L] and the title "Color/Size".
                if (!string.IsNullOrEmpty(Convert.ToString(opt["opt2"])))
                {
                    if (string.IsNullOrEmpty(Convert.ToString(opt["misc1"])) || (Convert.ToString(opt["misc1"]).Equals("옵션선택항목") && Convert.ToString(opt["misc2"]).Equals("항목명")))
                    {
                        opt_ss = Convert.ToString(opt["opt2"]).Split(new string[] { "†" }, StringSplitOptions.RemoveEmptyEntries);
                        opt_complete = Convert.ToString(opt["opt1"]);
                    }
                    else
                    {
                        // Here opt1–opt3 are separate values and misc1–misc3 are separate titles.
                        // Example: opt1 "Red", opt2 "L", opt3 "" with misc1 "Color", misc2 "Size"
                        // gives [Red, L] (empty parts removed) and the title "ColorSize".
                        opt_ss = string.Format("{0}†{1}†{2}", Convert.ToString(opt["opt1"]).Trim(), Convert.ToString(opt["opt2"]).Trim(), Convert.ToString(opt["opt3"]).Trim()).Split(new string[] { "†" }, StringSplitOptions.RemoveEmptyEntries);
                        opt_complete = string.Format("{0}{1}{2}", Convert.ToString(opt["misc1"]).Trim(), Convert.ToString(opt["misc2"]).Trim(), Convert.ToString(opt["misc3"]).Trim());
                    }
                }
                else
                {
                    opt_ss = string.Format("{0}†{1}†{2}", Convert.ToString(opt["opt1"]).Trim(), Convert.ToString(opt["opt2"]).Trim(), Convert.ToString(opt["opt3"]).Trim()).Split(new string[] { "†" }, StringSplitOptions.RemoveEmptyEntries);
                    opt_complete = string.Format("{0}{1}{2}", Convert.ToString(opt["misc1"]).Trim(), Convert.ToString(opt["misc2"]).Trim(), Convert.ToString(opt["misc3"]).Trim());
                }


                // OptCodeListEMP and OptListEMP stay index-aligned, one entry per option row. Each
                // value list is sorted so that SetSkuCode3 can compare it with the order's sorted
                // values regardless of order.
                OptCodeListEMP.Add(Convert.ToString(opt["sku_code"]));
                OptListEMP.Add(opt_ss.ToList());
                OptListEMP.Last().Sort();

                if (!OptTitleListEMP.ContainsKey(opt_complete))
                {
                    OptTitleListEMP.Add(opt_complete, new List<string>());
                }
                OptTitleListEMP[opt_complete].Add(Convert.ToString(opt["sku_code"]));


                // For this program code only, an option can be keyed by a code in parentheses that
                // matches the code in brackets in its sku_code. Example: opt3 "Black (BK)" with
                // sku_code "A100[BK]" gives BK on both sides, so matchcodenumber becomes 3 and
                // opt3 becomes the lookup key. opt3 is tried before opt2.
                if ((AppData.User.ProgramCode == "amp_alnonor017")) {

                    if (opt["opt3"].ToString().Contains("(") && opt["opt3"].ToString().Contains(")") && matchcodenumber == 0 && Regex.IsMatch(opt["opt3"].ToString(), @"\(([A-Z)]*)\)") && Regex.IsMatch(opt["sku_code"].ToString(), @"\[([A-Z)]*)\]"))
                    {
                        prod_beldaro_opt = Regex.Matches(opt["opt3"].ToString(), @"\(([A-Z)]*)\)");
                        MatchCollection optCodes = Regex.Matches(opt["sku_code"].ToString(), @"\[([A-Z)]*)\]");
                        prodCode = prod_beldaro_opt[0].Value;
                        optCode = optCodes[0].Value;
                        matchcodenumber = 3;
                    }
                    else if (opt["opt2"].ToString().Contains("(") && opt["opt2"].ToString().Contains(")") && matchcodenumber == 0 && Regex.IsMatch(opt["opt2"].ToString(), @"\(([A-Z)]*)\)") && Regex.IsMatch(opt["sku_code"].ToString(), @"\[([A-Z)]*)\]"))
                    {
                        prod_beldaro_opt = Regex.Matches(opt["opt2"].ToString(), @"\(([A-Z)]*)\)");
                        MatchCollection optCodes = Regex.Matches(opt["sku_code"].ToString(), @"\[([A-Z)]*)\]");
                        prodCode = prod_beldaro_opt[0].Value;
                        optCode = optCodes[0].Value;
                        matchcodenumber = 2;
                    }
                    
                    // prodCode and optCode are not cleared between rows. The matchcodenumber check
                    // below keeps a value from an earlier row from producing a match on its own.
                    prodCode = prodCode.Replace("(", "").Replace(")", "");
                    optCode = optCode.Replace("[", "").Replace("]", "");

                    if (prodCode.Equals(optCode) && matchcodenumber != 0)
                    {
                        beldaro_matchcode = true;
                    }
                }

                // OptListBeldaro maps option text to SKU, and a later row with the same text
                // overwrites an earlier one. The key is opt2 for the packed or placeholder-title
                // format, the code-bearing column when the codes matched, and opt1 otherwise.
                if (!string.IsNullOrEmpty(Convert.ToString(opt["opt2"])))
                {
                    if (Convert.ToString(opt["misc1"]).Equals("선택") || string.IsNullOrEmpty(Convert.ToString(opt["misc1"])) || (Convert.ToString(opt["misc1"]).Equals("옵션선택항목") && Convert.ToString(opt["misc2"]).Equals("항목명")))
                    {
                        OptListBeldaro[opt["opt2"].ToString()] = opt["sku_code"].ToString();
                    }
                    else
                    {
                        if(beldaro_matchcode && matchcodenumber != 0){
                            OptListBeldaro[opt[string.Format("opt{0}", matchcodenumber)].ToString()] = opt["sku_code"].ToString();
                        }else{ 
                            OptListBeldaro[opt["opt1"].ToString()] = opt["sku_code"].ToString();
                        }
                    }
                }
                else
                {
                    if (beldaro_matchcode && matchcodenumber != 0)
                    {
                        OptListBeldaro[opt[string.Format("opt{0}", matchcodenumber)].ToString()]  = opt["sku_code"].ToString();
                    }
                    else
                    {
                        OptListBeldaro[opt["opt1"].ToString()] = opt["sku_code"].ToString();
                    }
                }
                // Reset for every option row so that one row's code match never keys the next row.
                matchcodenumber = 0;
                beldaro_matchcode = false;

                //히든몰 옵션 추가
                if (AppData.User.ProgramVersion.Equals("EMP LEADERS"))
                {
                    // The hidden-mall key is opt2 when opt_type_select is "SS" and opt1 otherwise.
                    // The value packs price and SKU, for example "1500†A1", which SetSkuCode5
                    // splits on †.
                    if (opt["opt_type_select"].ToString().Equals("SS"))
                    {
                        hiddenMall = opt["opt2"].ToString();
                    }
                    else
                    {
                        hiddenMall = opt["opt1"].ToString();
                    }
                    OptListHiddenMall[hiddenMall] = string.Format("{0}†{1}", opt["leaders_price"].ToString(), opt["sku_code"].ToString());                     
                }
            }


            // Deferred query over the shared mapping table, restricted to this product's master
            // code. It is re-evaluated each time Count() is called below.
            var ds = InvenDS.AsEnumerable().Where(d => Convert.ToString(d["master_code"]).Equals(o.Key));

            bool IsDone = false;
            foreach (var row in o)
            {
                try
                {
                    // Only SetSkuCodeMaster, SetSkuCode2 and SetSkuCode3 append to this list, and
                    // only when drateroCustom is set.
                    List<string> SkuCodeList = new List<string>();
                    // Order lines whose product name contains this marker are skipped entirely and
                    // get no match.
                    if (row["pname"].Contains("추가구매"))
                        continue;

                    // The master SKU is used when the order has no option text. For the listed
                    // site codes it is also used when the option text is one of the single-item
                    // placeholder words; ETC is compared in upper case.
                    if (string.IsNullOrEmpty(row["popt"]) || ((site_code == "A027" || site_code == "B007" || site_code == "B378" || site_code == "B506" || site_code == "B614" || site_code == "B615" || site_code == "B617" || site_code == "B772") && (row["popt"].Trim().Equals("단일상품") || row["popt"].Trim().ToUpper().Equals("ETC") || row["popt"].Trim().Equals("단품") || row["popt"].Trim().Equals("없음")))) //2017-04-21 옥션 단일상품 끼워팔기 product
                    {
                        if (!string.IsNullOrEmpty(Convert.ToString(prodMaster["sku_code"]).Trim())) {
                            SetSkuCodeMaster(m, m2, row, prodMaster, ref SkuCodeList);
                        }
                    }
                    else
                    {
                        IsDone = false;
                    
                        //1. SKUCODE가 있으면 있는대로 사용
                        if (!string.IsNullOrEmpty(row["sku_code"]))
                        {
                            if (site_code == "C003" || site_code == "C005" || site_code == "C010")
                            {
                                IsDone = SetSkuCode1(m, m2, row, prodMaster, prodOpts);
                            }
                        }

                        //EMPLEADERS 사이트의 경우 매칭되었을때의 금액을 추가해야함
                        if (!IsDone)
                        {
                            if (AppData.User.ProgramVersion.Equals("EMP LEADERS"))
                            {
                                // The hidden-mall match applies only to this program version. On
                                // success it also raises the order's leaders_price.
                                IsDone = SetSkuCode5(m, m2, row, OptListHiddenMall);
                            }
                        }

                        bool beldaroPass = false;

                        //3. SKUCODE가 없으면 옵션으로 매칭
                        if (!IsDone && AppData.User.beldaroCustom)
                        {
                            // When beldaroCustom is on and this option-code match fails,
                            // beldaroPass skips both inventory-mapping strategies below, so the
                            // line stays unmatched.
                            IsDone = SetSkuCode4(m, m2, row, OptListBeldaro);
                            if (!IsDone)
                            {
                                beldaroPass = true;
                            }
                        }
                        if (!beldaroPass)
                        {
                            //4. InvenOpt형태의 히든몰은 재고연동
                            if (!IsDone && ds.Count() > 0)
                            {
                                // The site's option-inventory mapping is tried only when at least
                                // one mapping exists for this master code.
                                IsDone = SetSkuCode2(m, m2, row, ds, ref SkuCodeList);
                            }

                            //5. EMP형태의 히든몰은 재고연동
                            if (!IsDone && !string.IsNullOrEmpty(row["invenopt"]))
                            {
                                // JSON option matching is the last strategy and runs only when the
                                // order line carries invenopt data.
                                IsDone = SetSkuCode3(m, m2, row, OptTitleListEMP, OptListEMP, OptCodeListEMP, site_code, ref SkuCodeList);

                            }
                        }
                    }
                    // When the line matched more than one SKU, site_count is decreased by 1 on the
                    // detail-mall option rows of those SKUs for this site and seller. This happens
                    // once per order line, not once per unit.
                    if (AppData.User.beldaroCustom)
                    {
                        if (IsDone)
                        {
                            if (site_id != "" && SkuCodeList.Count > 1)
                            {
                                var test = new Dictionary<string, string>();
                                test.Add("site_count", "__FUNC__site_count-1");
                                m.Update(AppData.TB_ShopDetailMallOpt, test, string.Format("sku_code in ('{0}') and site_id = '{1}' and site_code = '{2}'", string.Join("', '", SkuCodeList.Select(s => EscapeSql(s)).ToArray()).Trim(), EscapeSql(site_id), EscapeSql(site_code)));
                            }
                        }
                    }

                    if (AppData.User.drateroCustom)
                    {
                        // The order's user_custom_str1 is rewritten even without a strategy match,
                        // as long as the product master has a SKU. In that case the list may be
                        // empty and an empty string is stored.
                        if (IsDone || !string.IsNullOrEmpty(Convert.ToString(prodMaster["sku_code"]).Trim()))
                        {
                            string SelectArraySql = "";
                            List<string> SkuSort = new List<string>();
                            List<string> TempsiA = new List<string>();
                            // With more than one SKU, the list is reordered so SELECT-type options
                            // come first, followed by the others in query order. Example: A
                            // (ADDOPT) and B (SELECT) give "B, A". SKUs not found in the option
                            // table drop out of the list.
                            if (SkuCodeList.Count > 1)
                            {
                                SelectArraySql = string.Format("select * from {0} where `code`='{1}' and `sku_code` in ('{2}')", AppData.TB_ShopOpt, EscapeSql(row["master_code"]), string.Join("', '", SkuCodeList.Select(s => EscapeSql(s)).ToArray()).Trim());
                                var ds2 = m2.GetDataSet(SelectArraySql, AppData.TB_ShopOpt);
                                if (ds2.Tables[0].Rows.Count > 0)
                                {
                                    foreach (DataRow ro in ds2.Tables[0].Rows)
                                    {
                                        if (ro["type"].ToString() == "SELECT")
                                        {
                                            SkuSort.Add(ro["sku_code"].ToString());
                                        }
                                        else
                                        {
                                            TempsiA.Add(ro["sku_code"].ToString());
                                        }
                                    }
                                    if (TempsiA.Count > 0)
                                    {
                                        TempsiA.ForEach(a=> { SkuSort.Add(a); });
                                    }

                                    SkuCodeList = SkuSort;
                                }
                                
                            }
                                SelectArraySql = string.Format("update {0} set `user_custom_str1` = '{1}' where `number`='{2}'", AppData.TB_Order, EscapeSql(string.Join(", ", SkuCodeList.ToArray()).Trim()), EscapeSql(row["__pk"]));
                                AppData.AmpWeb.Insert_log(AppData.User.MemberID, "emp_log/custom", "=======update=======\nSQL문 : " + SelectArraySql +"\n----PK : " + row["__pk"] + "\n----Sku_code : " + string.Join(", ", SkuCodeList.ToArray()).Trim());
                                // A result below 1 can also mean the stored value was already
                                // equal. After waiting 1s, a count query checks for that case.
                                // Only when the value is truly missing is the update retried once
                                // after another 0.5s, and a second failure is sent to ErrorReport
                                // instead of being thrown.
                                if (m.Execute(SelectArraySql, false, 1, 500, false) < 1)
                                {
                                    System.Threading.Thread.Sleep(1000);
                                    if (m.SelectCountQuery(string.Format("select count(*) from {0} where `user_custom_str1` = '{1}' and `number`='{2}' ", AppData.TB_Order, EscapeSql(string.Join(", ", SkuCodeList.ToArray()).Trim()), EscapeSql(row["__pk"]))) < 1)
                                    {
                                        try {
                                            System.Threading.Thread.Sleep(500);
                                            if( m.Execute(SelectArraySql, false, 1, 500, false) < 1)
                                            {
                                                throw new Exception("샘플상점 Updata 에러발생");
                                            }
                                        } catch (Exception e) {
                                            AppData.ErrorReport(e, "===========문제발생된 SQL ===========\n" + SelectArraySql , false, true);
                                        }
                                    }
                                }

                                // Posted asynchronously to the main form's UI thread once per
                                // updated order line. It moves OrderEdate to now and refreshes the
                                // order grid. isFromBackgroundRefresh skips the refresh while
                                // another one is running, and the finally block clears both flags
                                // even if RefreshGrid throws.
                                Program.mf.BeginInvoke(new MethodInvoker(() =>
                                {
                                    Program.mf.OrderEdate.Value = DateTime.Now;
                                    if (Program.mf.tabOrder1 != null)
                                    {
                                        if (AppWork.isFromBackgroundRefresh)
                                        {
                                            return;
                                        }
                                        AppWork.isFromBackgroundRefresh = true;
                                        AppWork.WhichTabWillRefresh = "주문관리 리스트";
                                        try
                                        {
                                            Program.mf.tabOrder1.RefreshGrid();
                                        }
                                        catch
                                        {
                                        }
                                        finally
                                        {
                                            AppWork.isFromBackgroundRefresh = false;
                                            AppWork.WhichTabWillRefresh = "";
                                        }
                                    }
                                }));
                        }
                    }

                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Returns true when at least one option row in the product table carries this SKU, on any
        /// product.
        /// </summary>
        private static bool InvenMatchProdFlag(BeatMysql m2, string skuCode)
        {
          string sql = string.Format("select count(*) from {0} where sku_code='{1}'", AppData.TB_ShopOpt, EscapeSql(skuCode));
          if (AppUtils.getInt(m2.SelectFieldQuery(sql)) > 0)
          {
            return true;
          }
          return false;
        }

        /// <summary>
        /// Matches the whole ordered quantity (row["count"]) to the product master's SKU as a
        /// SYSTEM match. The result of InsertOptInvenData is not checked.
        /// </summary>
        private static void SetSkuCodeMaster(BeatMysql m, BeatMysql m2, Dictionary<string, string> row, DataRow prodMaster, ref List<string> SkuCodeList)
        {
            Dictionary<string, string> inven = new Dictionary<string, string>();
            inven["matchYN"] = "Y";
            inven["type"] = "SYSTEM";
            inven["order_pk"] = row["__pk"];
            inven["master_code"] = row["master_code"];
            inven["sku_code"] = Convert.ToString(prodMaster["sku_code"]).Trim();
            inven["stock_match"] = row["count"];

            if (AppData.User.drateroCustom)
            {
                SkuCodeList.Add(Convert.ToString(prodMaster["sku_code"]).Trim());
            }

            InsertOptInvenData(m, m2, inven);
            inven = null;
        }

        /// <summary>
        /// Accepts the SKU written on the order line only if the option table knows it. The full
        /// ordered count becomes the match stock.
        /// </summary>
        private static bool SetSkuCode1(BeatMysql m, BeatMysql m2, Dictionary<string, string> row, DataRow prodMaster, DataTable prodOpts)
        {
            string skuCode = row["sku_code"];
            if (InvenMatchProdFlag(m2, skuCode))
            {
                Dictionary<string, string> inven = new Dictionary<string, string>();
                inven["matchYN"] = "Y";
                inven["type"] = "SYSTEM";
                inven["order_pk"] = row["__pk"];
                inven["master_code"] = row["master_code"];
                inven["sku_code"] = skuCode;
                inven["stock_match"] = row["count"];
                InsertOptInvenData(m, m2, inven);
                inven = null;
                return true;
            }
            else
            {
                return false;
            }
        }

        //inven table과 order, subtable에서 마스터코드, 옵션이름으로 매칭되는 것을 찾아 매칭
        public static bool SetSkuCode2(BeatMysql m, BeatMysql m2, Dictionary<string, string> row, EnumerableRowCollection<DataRow> InvenList, ref List<string> SkuCodeList)
        {
            // A fresh dictionary is filled and passed to InsertOptInvenData for each sub row.
            // InsertOptInvenData reads the values at once, so overwriting sku_code and stock_match
            // on the next pass does not change a match that was already written.
            Dictionary<string, string> inven = new Dictionary<string, string>();
            bool IsSuccess = false;

            try
            {
                // The lookup text is the order option followed directly by popt_plus, with no
                // separator, and must equal opt_name exactly.
                string orderOpt = String.Format("{0}{1}", row["popt"], row["popt_plus"]);
                string master_code = row["master_code"];

                string Inven_number = "";
                // First() throws when no mapping has this text. The catch then returns false with
                // nothing written.
                Inven_number = InvenList.Where(o => orderOpt.Equals(Convert.ToString(o["opt_name"]))).First()["number"].ToString();


                string strSQL = string.Format("select * from {0} where inv_pk='{1}'", AppData.TB_ShopOptInvenSub, EscapeSql(Inven_number));
                var ds = m2.GetDataSet(strSQL, AppData.TB_ShopOptInvenSub);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    inven["matchYN"] = "Y";
                    // Mapping matches are recorded as USER, so InsertOptInvenData stores matchtype
                    // 1 for them.
                    inven["type"] = "USER";
                    inven["order_pk"] = row["__pk"];
                    inven["master_code"] = master_code;

                    foreach (DataRow temp in ds.Tables[0].Rows)
                    {

                        inven["sku_code"] = Convert.ToString(temp["sku_code"]);
                        // Each sub row becomes its own match, and its stock column, not the
                        // ordered count, is the match quantity. Example: sub rows (S1, 2) and (S2,
                        // 1) give two matches of 2 and 1.
                        inven["stock_match"] = Convert.ToString(temp["stock"]);
                        

                        if (AppData.User.drateroCustom)
                        {
                            SkuCodeList.Add(Convert.ToString(temp["sku_code"]));
                            AppData.AmpWeb.Insert_log(AppData.User.MemberID, "emp_log/custom", "SQL문 : " + strSQL + "\n----PK : " + row["__pk"] + "\n----Sku_code : " + Convert.ToString(temp["sku_code"]) + "\n----Sku_No : " + Inven_number + "\n----master_code : " + master_code);
                        }
                        InsertOptInvenData(m, m2, inven);
                        IsSuccess = true;
                    }
                }
               
                return IsSuccess;
            }
            catch
            {
                return IsSuccess;
            }
            finally
            {
                inven = null;
            }
        }


        //emp tab에서 등록된 옵션의 경우 옵션타이틀이 같고 옵션에 포함하는 경우  
        private static bool SetSkuCode3(BeatMysql m, BeatMysql m2, Dictionary<string, string> row, Dictionary<string, List<string>> OptTitleListEMP, List<List<string>> OptListEMP, List<string> OptListEMP_Code, string site_code, ref List<string> SkuCodeList)
        {
            // Returns true only when every invenopt item resolved to a SKU and all matches were
            // written. Partial resolution writes nothing.
            bool matched = false;

            try
            {
                // invenopt is a JSON array of objects, each with "title", "count" and an "opt"
                // array of option values.
                JArray ja = JArray.Parse(row["invenopt"]);

                string count = "";
                string title = "";
                List<string> opt_split = new List<string>();
                List<string> tempList = new List<string>();
                Dictionary<string, string> OptCount = new Dictionary<string, string>();
                foreach (JObject item in ja)
                {
                    title = item["title"].ToString();
                    // An item count of 0, or one that does not parse, falls back to the order
                    // line's count.
                    count = (AppUtils.getInt(item["count"].ToString())) > 0 ? item["count"].ToString() : row["count"];
                    opt_split = new List<string>();
                    tempList = new List<string>();

                    foreach (JToken jt in item["opt"])
                    {
                        string opt = (string)jt;
                        opt_split.Add(opt);
                    }

                    // Sorted in the same way as OptListEMP, so ["Red","L"] on the order equals the
                    // product option ["L","Red"].
                    opt_split.Sort();

                    for (int i = 0; i < OptListEMP.Count; i++)
                    {
                        if (OptListEMP[i].SequenceEqual(opt_split))
                        {
                            tempList.Add(OptListEMP_Code[i]);
                        }
                    }
                    // One unresolved item ends the loop. The final count comparison then fails and
                    // nothing is inserted.
                    if (tempList.Count <= 0)
                    {
                        break;
                    }
                    else if (tempList.Count > 1)
                    {
                        // When several product options share the same values, the tie is broken by
                        // the first candidate whose SKU belongs to the item's title. If none
                        // belongs, the item stays unresolved.
                        if (!OptTitleListEMP.ContainsKey(title))
                        {
                            break;
                        }

                        foreach (string sku_code in tempList)
                        {
                            if (OptTitleListEMP[title].Contains(sku_code))
                            {
                                // If two items resolve to the same SKU, Add throws. The catch then
                                // returns false before any match is written.
                                OptCount.Add(sku_code, count);
                                break;
                            }
                        }
                    }
                    else
                    {
                        OptCount.Add(tempList[0], count);
                    }
                }

                // Example: two JSON items that both resolved give OptCount.Count == 2 == ja.Count,
                // so both SKUs are written with their own counts.
                if (ja.Count.Equals(OptCount.Count))
                {
                    Dictionary<string, string> inven = new Dictionary<string, string>();
                    foreach (KeyValuePair<string, string> kvp in OptCount)
                    {
                        inven = new Dictionary<string, string>();
                        inven["matchYN"] = "Y";
                        inven["type"] = "SYSTEM";
                        inven["order_pk"] = row["__pk"];
                        inven["master_code"] = row["master_code"];
                        inven["sku_code"] = kvp.Key;
                        inven["stock_match"] = kvp.Value;
                        if (AppData.User.drateroCustom)
                        {
                            SkuCodeList.Add(kvp.Key);
                        }
                        InsertOptInvenData(m, m2, inven);
                        inven = null;
                        matched = true;
                    }
                }
            }
            catch
            {

            }

            return matched;
        }

        /// <summary>
        /// Every option key whose last parenthesised code equals the last code found in the order's
        /// popt (or pname when popt is empty) becomes a match with the full ordered count. Example:
        /// popt "Jacket (NV)" and key "Navy Jacket (NV)" both yield NV. Several keys can match one
        /// line.
        /// </summary>
        private static bool SetSkuCode4(BeatMysql m, BeatMysql m2, Dictionary<string, string> row, Dictionary<string, string> OptListBeldaro)
        {
            bool matched = false;
            MatchCollection removebracket, removebracket2;
            Dictionary<string, string> inven;
            try
            {
                // With IgnoreCase, the letter class also matches lower case, so "(Navy)" counts as
                // a code and, if last, is compared too.
                removebracket = Regex.Matches(!string.IsNullOrEmpty(row["popt"].ToString()) ? row["popt"].ToString() : row["pname"].ToString(), @"\(([A-Z)]*)\)", RegexOptions.IgnoreCase);
                foreach (var Option in OptListBeldaro)
                {

                    // Keys are searched with a looser pattern that accepts any text inside the
                    // parentheses.
                    removebracket2 = Regex.Matches(Option.Key, @"\(([^\)]*)\)", RegexOptions.IgnoreCase);
                    if (removebracket.Count > 0 && removebracket2.Count > 0 && removebracket[removebracket.Count - 1].Groups[1].Value == removebracket2[removebracket2.Count - 1].Groups[1].Value)
                    {
                        inven = new Dictionary<string, string>();
                        inven["matchYN"] = "Y";
                        inven["type"] = "SYSTEM";
                        inven["order_pk"] = row["__pk"];
                        inven["master_code"] = row["master_code"];
                        inven["sku_code"] = Option.Value;
                        inven["stock_match"] = row["count"];
                        InsertOptInvenData(m, m2, inven);
                        matched = true;
                    }
                }
            }
            catch
            {

            }
            finally
            {
                removebracket = null;
                removebracket2 = null;
                inven = null;
            }
            return matched;
        }

        /// <summary>
        /// Compares the first parenthesised text of the order option (or name) with the first one
        /// in each hidden-mall key, and matches every key that agrees. The prices of all matched
        /// keys are added to the order's leaders_price.
        /// </summary>
        private static bool SetSkuCode5(BeatMysql m, BeatMysql m2, Dictionary<string, string> row, Dictionary<string, string> OptListHiddenMall)
        {
            bool matched = false;
            MatchCollection removebracket, removebracket2;
            Dictionary<string, string> inven;
            int leadersPrice = 0;

            try
            {

                removebracket = Regex.Matches(!string.IsNullOrEmpty(row["popt"].ToString()) ? row["popt"].ToString() : row["pname"].ToString(), @"\(([^\)]*)\)", RegexOptions.IgnoreCase);

                foreach (var Option in OptListHiddenMall)
                {
                    removebracket2 = Regex.Matches(Option.Key, @"\(([^\)]*)\)", RegexOptions.IgnoreCase);

                    if (removebracket.Count > 0 && removebracket2.Count > 0 && removebracket[0].Groups[1].Value == removebracket2[0].Groups[1].Value)
                    {
                        
                        inven = new Dictionary<string, string>();
                        inven["matchYN"] = "Y";
                        inven["type"] = "SYSTEM";
                        inven["order_pk"] = row["__pk"];
                        inven["master_code"] = row["master_code"];
                        // The value was packed as "price†sku" in SetSkuCode. Last() is the SKU and
                        // First() is the price, so "1500†A1" gives A1 and 1500.
                        inven["sku_code"] = Option.Value.Split(new Char[] { '†' }).Last();
                        inven["stock_match"] = row["count"];
                        InsertOptInvenData(m, m2, inven);
                        matched = true;
                        // A price that is not an integer throws here. Matches already inserted
                        // remain, the leaders_price update is skipped, and matched is still
                        // returned.
                        leadersPrice += Convert.ToInt32(Option.Value.Split(new Char[] { '†' }).First());
                    }
                }

                // This update runs even when nothing matched, and then adds 0.
                string strSQL = string.Format("update {0} set leaders_price = leaders_price + {1} where number = '{2}'", AppData.TB_Order, leadersPrice, EscapeSql(row["__pk"]));
                m.Execute(strSQL, false, 1, 500);
            }
            catch
            {

            }
            finally
            {
                removebracket = null;
                removebracket2 = null;
                inven = null;
            }
            return matched;
        }

        /// <summary>
        /// Despite the method name, it writes site_count on the detail-mall option row for one SKU,
        /// site code and seller id. It does not touch stock_real.
        /// </summary>
        public static void StockRealUpdate(BeatMysql m, string sku_code, string site_count, string site_code, string site_id)
        {
            m.Execute(string.Format("update {0} set site_count='{1}' where sku_code='{2}' and site_code = '{3}' and site_id = '{4}'", AppData.TB_ShopDetailMallOpt, EscapeSql(site_count), EscapeSql(sku_code), EscapeSql(site_code), EscapeSql(site_id)), false, 1, 500);
        }



        /// <summary>
        /// Creates one mapping header and returns its new number, taken from MysqlInsertID on the
        /// same connection. That number is the inv_pk that shopOptInvenSubAdd rows must carry, so
        /// the header has to be inserted first.
        /// </summary>
        public static int shopOptInvenAdd(BeatMysql m, string site_code, string site_id, string master_code, string opt_name)
        {
            string colList2 = "site_code,site_id,master_code,opt_name";
            Dictionary<string, string> row = new Dictionary<string, string>();

            row.Add("wdate", "__FUNC__NOW()");
            row.Add("wid", AppData.User.UserID);
            row.Add("site_code", site_code);
            row.Add("site_id", site_id);
            row.Add("master_code", master_code);
            row.Add("opt_name", opt_name);
            // The uniq value is computed by the database as SHA1 over the concatenation of
            // site_code, site_id, master_code and opt_name of the row being written.
            row.Add("uniq", string.Format("__FUNC__SHA1(CONCAT({0}))", colList2));
            m.Insert(AppData.TB_ShopOptInven, row);

            return m.MysqlInsertID();
        }

        /// <summary>
        /// Rewrites every column of the header found by number, including wdate, wid and a
        /// recomputed uniq.
        /// </summary>
        public static bool shopOptInvenEdit(BeatMysql m, string pk, string site_code, string site_id, string master_code, string opt_name)
        {
            string colList2 = "site_code,site_id,master_code,opt_name";
            Dictionary<string, string> row = new Dictionary<string, string>();

            row.Add("wdate", "__FUNC__NOW()");
            row.Add("wid", AppData.User.UserID);
            row.Add("site_code", site_code);
            row.Add("site_id", site_id);
            row.Add("master_code", master_code);
            row.Add("opt_name", opt_name);
            row.Add("uniq", string.Format("__FUNC__SHA1(CONCAT({0}))", colList2));

            return m.Update(AppData.TB_ShopOptInven, row, string.Format("number='{0}'", EscapeSql(pk)));
        }

        /// <summary>
        /// Sub rows are deleted only when at least one header was deleted. Any error is reported as
        /// false. An empty array becomes in (''), which leaves the result to whatever rows have an
        /// empty number.
        /// </summary>
        public static bool shopOptInvenDelete(BeatMysql m, string[] numbers)
        {
            string query = "'" + string.Join("','", numbers.Select(n => EscapeSql(n))) + "'";

            try
            {
                string sql = string.Format("delete from {0} where number in ({1})", AppData.TB_ShopOptInven, query);
                if (m.Execute(sql) > 0)
                {
                    string sql2 = string.Format("delete from {0} where inv_pk in ({1})", AppData.TB_ShopOptInvenSub, query);
                    m.Execute(sql2);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds one SKU/quantity component to the header whose number is inv_pk. SetSkuCode2 later
        /// turns each such row into a separate match.
        /// </summary>
        public static void shopOptInvenSubAdd(BeatMysql m, int inv_pk, string master_code, string sku_code, string opt, string stock)
        {
            Dictionary<string, string> row = new Dictionary<string, string>();

            row.Add("wdate", "__FUNC__NOW()");
            row.Add("inv_pk", Convert.ToString(inv_pk));
            row.Add("master_code", master_code);
            row.Add("sku_code", sku_code);
            row.Add("opt", opt);
            row.Add("stock", stock);
            m.Insert(AppData.TB_ShopOptInvenSub, row);
        }

        /// <summary>
        /// Writes one stock log row per match or unmatch, under the same OrderStockOff and
        /// admin/DB-type gate as updateSkuStockMatchProd. The quantity is shown without a minus
        /// sign, and the direction label comes from flag. Example: stock "-2" with flag false logs
        /// 2 restored. Every type other than "USER" is stored as SYSTEM.
        /// </summary>
        public static void addInvenLog(BeatMysql m, string type, string master_code, string order_pk, string stock, bool flag, string addMsg)
        {
            if (AppData.User.OrderStockOff)
            {
                if (!Program.adminMode || AppData.User.ProgramDBType == AppData.ProgramDBTypes.SERVER)
                {

                    string action = type.Equals("USER") ? "재고관리 수동매칭" : "재고관리 자동매칭";
                    string action2 = flag ? "차감" : "복구";
                    string comment = string.Format("{0} 작업으로 실재고 {1} 건 {2}", !string.IsNullOrEmpty(addMsg) ? addMsg : action, stock.Replace("-", ""), action2);

                    Dictionary<string, string> row = new Dictionary<string, string>();
                    row.Add("wdate", "__FUNC__NOW()");
                    // wdate is set by the database clock, while wdate_ymd uses the local machine's
                    // date.
                    row.Add("wdate_ymd", DateTime.Now.ToString("yyyyMMdd"));
                    row.Add("wid", AppData.User.UserID);
                    row.Add("type", type.Equals("USER") ? "USER" : "SYSTEM");
                    row.Add("code", master_code);
                    row.Add("order_pk", order_pk);
                    row.Add("msg", comment);
                    m.Insert(AppData.TB_ShopOptInvenCmt, row);
                }
            }
        }

        /// <summary>
        /// Finds products with an active listing whose stock is at or below stock_safe. For
        /// NONE/INPUT products that means the master SKU or an unsold ADDOPT option is low; for
        /// other products, an unsold option of a type other than NONE/INPUT is low. Those listings
        /// are moved to the stock-soldout waiting state, with the previous state saved in the *_old
        /// columns.
        /// </summary>
        public static void UpdateSoldOutReadyProd(BeatMysql m)
        {
            try
            {
                using (var ds = m.GetDataSet(string.Format("select a.code from {0} as a, {1} as b, {2} as c where     \r\n    (b.slave_state='판매중' or b.slave_state='수정대기' or b.slave_state='취소대기' or b.slave_state='종료대기') and a.code=b.code and b.code=c.code and\r\n    (((a.opt_type='NONE' or a.opt_type='INPUT') and ((a.sku_code!='' and a.stock_real<=a.stock_safe) or (c.type='ADDOPT' and c.stock_real<=c.stock_safe and c.soldout!='1'))) or \r\n     (a.opt_type!='NONE' and a.opt_type!='INPUT' and c.type!='NONE' and c.type!='INPUT' and c.stock_real<=c.stock_safe and c.soldout!='1'))\r\ngroup by a.code", AppData.TB_Shop, AppData.TB_ShopDetailMall, AppData.TB_ShopOpt), AppData.TB_Shop))
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Codes are quoted, escaped, de-duplicated and split into chunks of 100,
                        // giving one update per chunk. Example: 250 codes lead to three updates.
                        var list = AppUtils.getArrayChunk(ds.Tables[0].AsEnumerable().Select(o => string.Format("'{0}'", EscapeSql(o["code"]))).Distinct().ToArray(), 100);
                        string sql = "";
                        list.ForEach(o =>
                        {
                            // The detail-mall and slave rows are joined on code, site_code and
                            // site_id = reg_id. Only listings still in one of the four active
                            // states are changed, so rows that already moved are left alone.
                            sql = string.Format("update\r\n    {0} as a,\r\n    {1} as b\r\nset\r\n    a.slave_state_old = a.slave_state,\r\n    b.state_old = b.state,\r\n    a.slave_state = '재고품절대기',\r\n    b.state = '재고품절대기',\r\n    a.slave_state_date = now(),\r\n    b.state_date = now()\r\nwhere\r\n    a.code in ({2}) and\r\n    (a.slave_state='판매중' or a.slave_state='수정대기' or a.slave_state='취소대기' or a.slave_state='종료대기') and\r\n    a.code = b.code and\r\n    a.site_code = b.site_code and\r\n    a.site_id = b.reg_id", AppData.TB_ShopDetailMall, AppData.TB_ShopSlave, string.Join(",", o));
                            m.Execute(sql);
                        });
                    }
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Releases products from the stock-soldout waiting state once they no longer meet the
        /// low-stock condition. Example: A and B are waiting and A is still low, so only B moves to
        /// the edit-waiting state.
        /// </summary>
        public static void UpdateEditReadyProd(BeatMysql m)
        {
            try
            {
                DataSet ds = m.GetDataSet(string.Format("select a.code from {0} as a, {1} as b, {2} as c where \r\n    (b.slave_state='재고품절대기') and a.code=b.code and b.code=c.code and\r\n    (((a.opt_type='NONE' or a.opt_type='INPUT') and ((a.sku_code!='' and a.stock_real<=a.stock_safe) or (c.type='ADDOPT' and c.stock_real<=c.stock_safe and c.soldout!='1'))) or \r\n     (a.opt_type!='NONE' and a.opt_type!='INPUT' and c.type!='NONE' and c.type!='INPUT' and c.stock_real<=c.stock_safe and c.soldout!='1'))\r\ngroup by a.code", AppData.TB_Shop, AppData.TB_ShopDetailMall, AppData.TB_ShopOpt), AppData.TB_Shop);
                var codes = ds.Tables[0].AsEnumerable().Select(o => string.Format("'{0}'", EscapeSql(o["code"]))).Distinct().ToArray();

                // When no product is low, the "not in" filter is left out and every waiting
                // product is selected.
                ds = m.GetDataSet(string.Format("select code from {0} where \r\n    slave_state='재고품절대기'{1} group by code", AppData.TB_ShopDetailMall, codes.Length > 0 ? string.Format(" and code not in ({0})", string.Join(",", codes)) : ""), AppData.TB_Shop);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    codes = ds.Tables[0].AsEnumerable().Select(o => string.Format("'{0}'", EscapeSql(o["code"]))).Distinct().ToArray();

                    var list = AppUtils.getArrayChunk(codes, 100);
                    string sql = "";
                    list.ForEach(o =>
                    {
                        sql = string.Format("update\r\n    {0} as a,\r\n    {1} as b\r\nset\r\n    a.slave_state_old = a.slave_state,\r\n    b.state_old = b.state,\r\n    a.slave_state = '수정대기',\r\n    b.state = '수정대기',\r\n    a.slave_state_date = now(),\r\n    b.state_date = now()\r\nwhere\r\n    a.code in ({2}) and\r\n    (a.slave_state='재고품절대기') and\r\n    a.code = b.code and\r\n    a.site_code = b.site_code and\r\n    a.site_id = b.reg_id", AppData.TB_ShopDetailMall, AppData.TB_ShopSlave, string.Join(",", o));
                        m.Execute(sql);
                    });
                }
                if (ds != null)
                {
                    ds.Dispose();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Takes every product in the stock-soldout waiting state, whatever its stock, and sets the
        /// states from the if() expressions over the *_old columns, with a waiting value replaced
        /// by the edit-waiting state. Chunks of 100 codes are used as above.
        /// </summary>
        public static void UpdateOldStateProd(BeatMysql m)
        {
            try
            {
                DataSet ds = m.GetDataSet(string.Format("select code from {0} where slave_state='재고품절대기' group by code", AppData.TB_ShopDetailMall), AppData.TB_ShopDetailMall);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    var list = AppUtils.getArrayChunk(ds.Tables[0].AsEnumerable().Select(o => string.Format("'{0}'", EscapeSql(o["code"]))).Distinct().ToArray(), 100);
                    string sql = "";
                    list.ForEach(o =>
                    {
                        sql = string.Format("update\r\n    {0} as a,\r\n    {1} as b\r\nset\r\n    a.slave_state_old = a.slave_state,\r\n    b.state_old = b.state,\r\n    a.slave_state = (if(a.slave_state_old='재고품절대기', '수정대기', a.slave_state_old)),\r\n    b.state = (if(b.state_old='재고품절대기', '수정대기', b.state_old)),\r\n    a.slave_state_date = now(),\r\n    b.state_date = now()\r\nwhere\r\n    a.code in ({2}) and\r\n    (a.slave_state='재고품절대기') and\r\n    a.code = b.code and\r\n    a.site_code = b.site_code and\r\n    a.site_id = b.reg_id", AppData.TB_ShopDetailMall, AppData.TB_ShopSlave, string.Join(",", o));
                        m.Execute(sql);
                    });
                }
                if (ds != null)
                {
                    ds.Dispose();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Builds sku_code → new stock_real for rows added or modified in the named table. It reads
        /// the Original row version, so it must run before AcceptChanges. An empty new value counts
        /// as "0", and added rows always count as changed. When there are no changes GetChanges
        /// returns null, the access throws, and the catch leaves an empty list.
        /// </summary>
        public static void StockRealSync(DataSet ds, string TableName, ref Dictionary<string, string> syncList)
        {
            try
            {
                syncList = new Dictionary<string, string>();

                using (DataTable tbl = ds.Tables[TableName].GetChanges(DataRowState.Added | DataRowState.Modified))
                {
                    string oldStock = ""; string newStock = ""; string sku_code = "";
                    foreach (var row in tbl.Rows.Cast<DataRow>())
                    {
                        oldStock = row.RowState == DataRowState.Added ? "" : Convert.ToString(row["stock_real", DataRowVersion.Original]).Trim();
                        newStock = Convert.ToString(row["stock_real", DataRowVersion.Current]).Trim();

                        if (string.IsNullOrEmpty(newStock))
                            newStock = "0";

                        if (!oldStock.Equals(newStock))
                        {
                            sku_code = Convert.ToString(row["sku_code", DataRowVersion.Current]).Trim();
                            if (!string.IsNullOrEmpty(sku_code))
                            {
                                // When several rows share a SKU, the last changed row's value
                                // wins.
                                syncList[sku_code] = newStock;
                            }
                        }
                    }
                }
            }
            catch
            {
                syncList = new Dictionary<string, string>();
            }
        }

        /// <summary>
        /// Same collection as StockRealSync, but on the realStock and manage_code columns.
        /// </summary>
        public static void StockRealGlobalSync(DataSet ds, string TableName, ref Dictionary<string, string> syncList)
        {
            try
            {
                syncList = new Dictionary<string, string>();

                using (DataTable tbl = ds.Tables[TableName].GetChanges(DataRowState.Added | DataRowState.Modified))
                {
                    string oldStock = ""; string newStock = ""; string sku_code = "";
                    foreach (var row in tbl.Rows.Cast<DataRow>())
                    {
                        oldStock = row.RowState == DataRowState.Added ? "" : Convert.ToString(row["realStock", DataRowVersion.Original]).Trim();
                        newStock = Convert.ToString(row["realStock", DataRowVersion.Current]).Trim();

                        if (string.IsNullOrEmpty(newStock))
                            newStock = "0";

                        if (!oldStock.Equals(newStock))
                        {
                            sku_code = Convert.ToString(row["manage_code", DataRowVersion.Current]).Trim();
                            if (!string.IsNullOrEmpty(sku_code))
                            {
                                syncList[sku_code] = newStock;
                            }
                        }
                    }
                }
            }
            catch
            {
                syncList = new Dictionary<string, string>();
            }
        }

        /// <summary>
        /// Writes one stock value to all option and master rows that share the SKU. The !=
        /// condition leaves rows that already hold it untouched.
        /// </summary>
        public static void StockRealSync(BeatMysql m, string sku_code, string stock_real)
        {
            try
            {
                m.Execute(string.Format("update {0} set stock_real='{1}' where sku_code='{2}' and stock_real!='{1}'", AppData.TB_ShopOpt, EscapeSql(stock_real), EscapeSql(sku_code)), false, 1, 500);
                m.Execute(string.Format("update {0} set stock_real='{1}' where sku_code='{2}' and stock_real!='{1}'", AppData.TB_Shop, EscapeSql(stock_real), EscapeSql(sku_code)), false, 1, 500);
            }
            catch
            {

            }
        }
        /// <summary>
        /// The same single-SKU write as StockRealSync, on realStock/manage_code in a table chosen
        /// by the caller.
        /// </summary>
        public static void StockRealGlobalSync(BeatMysql m, string table, string sku_code, string stock_real)
        {
          try
          {
            m.Execute(string.Format("update {0} set realStock='{1}' where manage_code='{2}' and realStock!='{1}'", table, EscapeSql(stock_real), EscapeSql(sku_code)), false, 1, 500);
          }
          catch
          {

          }
        }

        /// <summary>
        /// Adds stock_real to every SKU of one product that is at or below stock_safe. For
        /// NONE/INPUT products these are the master SKU and unsold ADDOPT options with a SKU; for
        /// others, unsold SELECT/ADDOPT options. Example: adding 10 to a SKU at 2 with stock_safe 5
        /// makes it 12. Both tables are updated for each SKU.
        /// </summary>
        public static void SKUCodeRealSync(BeatMysql m, string master_code, decimal stock_real)
        {
            try
            {
                using (var ds = m.GetDataSet(string.Format("select opt_type,sku_code,stock_real,stock_safe from {0} where code='{1}'", AppData.TB_Shop, EscapeSql(master_code)), AppData.TB_Shop))
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        var row = ds.Tables[0].Rows[0];
                        List<string> codes = new List<string>();
                        string strSQL = "";

                        string opt_type = Convert.ToString(row["opt_type"]);
                        string sku_code = Convert.ToString(row["sku_code"]);

                        if (opt_type.Equals("NONE") || opt_type.Equals("INPUT"))
                        {
                            if (!string.IsNullOrEmpty(sku_code) && Convert.ToDecimal(row["stock_real"]) <= Convert.ToDecimal(row["stock_safe"]))
                            {
                                codes.Add(string.Format("'{0}'", EscapeSql(sku_code)));
                            }

                            strSQL = string.Format("select sku_code from {0} where code='{1}' and type='ADDOPT' and stock_real<=stock_safe and soldout!='1' and sku_code!=''", AppData.TB_ShopOpt, EscapeSql(master_code));
                        }
                        else
                        {
                            strSQL = string.Format("select sku_code from {0} where code='{1}' and type in ('SELECT','ADDOPT') and stock_real<=stock_safe and soldout!='1' and sku_code!=''", AppData.TB_ShopOpt, EscapeSql(master_code));
                        }

                        // A failed option query is swallowed, and only the master SKU, if
                        // collected, is topped up.
                        try
                        {
                            m.GetDataSet(strSQL, AppData.TB_Shop).Tables[0].AsEnumerable().ToList().ForEach(o =>
                            {
                                codes.Add(string.Format("'{0}'", EscapeSql(o["sku_code"])));
                            });
                        }
                        catch
                        {

                        }

                        if (codes.Count > 0)
                        {
                            codes = codes.Distinct().ToList();

                            // The amount is placed unquoted through string.Format, and the
                            // stock_real<=stock_safe guard is checked again at update time.
                            m.Execute(string.Format("update {0} set stock_real=stock_real+{1} where sku_code in ({2}) and stock_real<=stock_safe", AppData.TB_ShopOpt, stock_real, string.Join(",", codes.ToArray())), false, 1, 500);
                            m.Execute(string.Format("update {0} set stock_real=stock_real+{1} where sku_code in ({2}) and stock_real<=stock_safe", AppData.TB_Shop, stock_real, string.Join(",", codes.ToArray())), false, 1, 500);
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Marks as sold out the options of one product that are at or below stock_safe. Only
        /// ADDOPT options are marked for NONE/INPUT products, and SELECT and ADDOPT options for
        /// other products. A product code with no master row changes nothing.
        /// </summary>
        public static void SKUCodeSoldout(BeatMysql m, string master_code)
        {
            try
            {
                using (var ds = m.GetDataSet(string.Format("select opt_type,sku_code,stock_real,stock_safe from {0} where code='{1}'", AppData.TB_Shop, EscapeSql(master_code)), AppData.TB_Shop))
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        var row = ds.Tables[0].Rows[0];
                        string strSQL = "";

                        string opt_type = Convert.ToString(row["opt_type"]);

                        if (opt_type.Equals("NONE") || opt_type.Equals("INPUT"))
                        {
                            strSQL = string.Format("update {0} set soldout=1 where code='{1}' and type='ADDOPT' and stock_real<=stock_safe and soldout!='1'", AppData.TB_ShopOpt, EscapeSql(master_code));
                        }
                        else
                        {
                            strSQL = string.Format("update {0} set soldout=1 where code='{1}' and type in ('SELECT','ADDOPT') and stock_real<=stock_safe and soldout!='1'", AppData.TB_ShopOpt, EscapeSql(master_code));
                        }

                        if (!string.IsNullOrEmpty(strSQL))
                        {
                            m.Execute(strSQL);
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns the header of one mapping joined with its components. order_master_code carries
        /// the header's master code, and master_code carries each component's. On error it returns
        /// a DataSet with no tables.
        /// </summary>
        public static DataSet GetShopOptInvenList(BeatMysql m, string pk)
        {
            string strSQL = "";
            try
            {
                strSQL = string.Format(@"select a.site_code, a.site_id, a.master_code as order_master_code, a.opt_name, b.master_code, b.sku_code, b.opt, b.stock
                                            from {0} as a INNER JOIN {1} as b on a.number=b.inv_pk 
                                            where a.number='{2}'", AppData.TB_ShopOptInven, AppData.TB_ShopOptInvenSub, EscapeSql(pk));

                return m.GetDataSet(strSQL, AppData.TB_ShopOptInven);
            }
            catch
            {
            }
            return new DataSet();
        }

        /// <summary>
        /// Returns null for an empty code, for "0", or when the query fails. Otherwise it returns
        /// that product's stock log rows, ordered by wdate and then number.
        /// </summary>
        public static DataSet GetProdLog(BeatMysql m, string code)
        {
            if (string.IsNullOrEmpty(code))
            {
                return null;
            }
            if (code.Equals("0"))
            {
                return null;
            }
            try
            {
                string strSQL = string.Format("select * from {0} where code='{1}' order by wdate,number asc", AppData.TB_ShopOptInvenCmt, EscapeSql(code));
                return m.GetDataSet(strSQL, AppData.TB_ShopOptInvenCmt);
            }
            catch
            {
                return null;
            }
        }
    }
}
