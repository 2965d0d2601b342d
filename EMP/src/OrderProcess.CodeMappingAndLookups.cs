/*
 * Maps collected orders to master product codes and looks up order, user-data and list rows in
 * MySQL tables. CodeMapping builds the distinct mall product codes of a batch (pcode, pcode3, or
 * pcode joined to pcode2, depending on the site). It resolves them either through the web service
 * (EMP A) or through the table from ProdProcess.GetMasterCode, then copies master code, customer
 * and line price onto each DOrderData. CodeMappingManual writes one chosen master code back to a
 * stored order, and the GetOrder overloads, GetOrderByRegCodeSub and GetUserData build SELECT
 * strings and return the first row, the DataSet or null. FindAndSetBlack and FindAndSetOutskirts
 * flag in-memory orders against AppData.TB_UserData rows.
 */
using CommonData;
using CommonLib;
using MoreLinq;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
namespace EMP
{
    public partial class OrderProcess
    {
        /// <summary>
        /// Mutates the orders in data in place and returns nothing. The outer catch swallows every
        /// failure, so an error before the per-order loop leaves the whole batch as it was.
        /// </summary>
        public static void CodeMapping(string site_code, string site_id, List<DOrderData> data)
        {
            try
            {
                // Set only for B378 when pcode3 is missing, and passed to GetMasterCode so the
                // lookup knows the batch fell back to pcode.
                bool emptyPcode1Flag = false;
                string interBizPcode = "";
                // Takes the part before the first '-' and replaces every 'Z' with 'A', for example
                // "Z112-3" becomes "A112". This is the key into AppData.MallTable and the site
                // test for the customer-keeping rules further down.
                string siteShort = site_code.Split('-')[0].Replace("Z", "A");
                // In the EMP A version only orders with no master code yet are used to build the
                // code list; other versions re-map every order.
                List<DOrderData> targetData = AppData.User.ProgramVersion == "EMP A" ? data.Where(o => string.IsNullOrEmpty(o.master_code)).ToList() : data;
                int pcode3eq1 = 0;
                try
                {
                    // A missing mall row or a non-numeric amp_match_pcode throws here and is
                    // ignored, leaving pcode3 matching off (0).
                    pcode3eq1 = Convert.ToInt32(AppData.MallTable.Rows.Find(siteShort)["amp_match_pcode"]);
                }
                catch { }

                if (site_code == "B378")
                {
                    // B378 always starts with pcode3 matching, whatever the mall table says.
                    pcode3eq1 = 1;
                }

                // pcode 를 기준으로 매칭하기 때문에 나누어서 처리
                string[] codes = (pcode3eq1 == 1) ? targetData.Select(o => o.pcode3).Distinct().ToArray() : targetData.Select(o => o.pcode).Distinct().ToArray();

                // If even one B378 order has an empty pcode3, the whole batch switches back to
                // pcode matching, not just that order.
                if (site_code == "B378" && codes.Length > 0)
                {
                    if (codes.Any(o => string.IsNullOrEmpty(o)))
                    {
                        emptyPcode1Flag = true;
                        pcode3eq1 = 0;
                        codes = targetData.Select(o => o.pcode).Distinct().ToArray();
                    }
                }

                // B591 codes are composite, for example pcode "123" and pcode2 "A" give "123_A".
                // The same key is rebuilt per order when matching.
                if (site_code == "B591")
                {
                    codes = targetData.Select(o => o.pcode +"_"+o.pcode2).Distinct().ToArray();
                }

                // With no orders to map, nothing is changed.
                if (codes.Length > 0) {

                    if (AppData.User.ProgramVersion == "EMP A")
                    {
                        // The service call reuses the session cookies of AppData.AmpWeb.
                        using (var forApi =  new emp_omp.kr.co.fenralix.amp.EMP_OMPService())
                        {
                            forApi.CookieContainer = AppData.AmpWeb.CookieContainer;
                            // Ten minutes in milliseconds, since one call carries every code of
                            // the batch.
                            forApi.Timeout = 600000;

                            // Codes are sent as one '|'-joined string, for example "P1|P2". Each
                            // decoded entry is read by its "pcode" and "master_code" keys.
                            var rtn = CommonData.AppUtils.JsonDecodePHP(forApi.GetOMPCodeMap(AppData.User.AMPKey, AppData.User.MemberID, site_code, site_id, String.Join("|", codes)));

                            // Loops over all of data, not only targetData, so orders that already
                            // had a master code are overwritten when the service returns one for
                            // them.
                            foreach (var o in data)
                            {
                                try
                                {
                                    // When no entry matches, ToList()[0] throws and the catch
                                    // keeps the order's current master code.
                                    o.master_code = rtn.Where(o2=> o2["pcode"] == (pcode3eq1 == 1 ? o.pcode3 : o.pcode)).Select(o2=> o2["master_code"]).ToList()[0];
                                }
                                catch
                                {
                                }
                            }
                        }

                        // The EMP A path ends here and never touches customer or price.
                        return;
                    }

                    using (DataTable dt = ProdProcess.GetMasterCode(site_code, site_id, codes, true, emptyPcode1Flag))
                    {
                        // leaders_price is optional in the returned table, and 0 is used when the
                        // column is absent.
                        bool leadersPriceYN = dt.Columns.Contains("leaders_price");

                        foreach (DOrderData o in data)
                        {
                            try
                            {
                                // Default match is reg_code equal to pcode. The query is lazy and
                                // is re-run on every Count(), First() and foreach below, each time
                                // against this order's values.
                                var matchRow = dt.AsEnumerable().Where(p => Convert.ToString(p["reg_code"]).Equals(o.pcode))
                                    .Select(p =>
                                    new y<string, string, double, double>(
                                        Convert.ToString(p["code"]),
                                        Convert.ToString(p["customer"]),
                                        Convert.ToDouble(p["wprice1"]),
                                        leadersPriceYN ? Convert.ToDouble(p["leaders_price"]) : 0
                                    ));

                                // pcode3 가 설정된 몰은 pcode3 로 매칭
                                if (pcode3eq1 == 1)
                                {
                                    // Replaces the default match entirely, so pcode is ignored
                                    // when pcode3 matching is on.
                                    matchRow = dt.AsEnumerable().Where(p => Convert.ToString(p["reg_code"]).Equals(o.pcode3))
                                    .Select(p =>
                                    new y<string, string, double, double>(
                                        Convert.ToString(p["code"]),
                                        Convert.ToString(p["customer"]),
                                        Convert.ToDouble(p["wprice1"]),
                                        leadersPriceYN ? Convert.ToDouble(p["leaders_price"]) : 0
                                    ));
                                }
                                else
                                {
                                    // 보조코드 매칭 (특정 회원은 전시기간에만 보조코드에 매칭해야한다.)
                                    if ((site_code.Equals("B378") || site_code.Equals("B009")) && (AppData.User.MemberID != "tordedex" || !string.IsNullOrEmpty(o.misc5)))
                                    {
                                        // For B378 and B009 the sub code column is used instead of
                                        // reg_code. For one member ID this happens only when misc5
                                        // is set; for everyone else it always does.
                                        matchRow = dt.AsEnumerable().Where(p => Convert.ToString(p["reg_code_sub"]).Equals(o.pcode))
                                        .Select(p => 
                                        new y<string, string, double, double>(
                                            Convert.ToString(p["code"]),
                                            Convert.ToString(p["customer"]),
                                            Convert.ToDouble(p["wprice1"]),
                                            leadersPriceYN ? Convert.ToDouble(p["leaders_price"]) : 0
                                        ));
                                    }
                                    // 인터파크 비즈
                                    else if (o.site_code == "B591")
                                    {
                                        // Reassigned per order. The lazy query reads the captured
                                        // variable when it is evaluated, which happens within this
                                        // same iteration.
                                        interBizPcode = o.pcode+"_"+o.pcode2;
                                        matchRow = dt.AsEnumerable().Where(p => Convert.ToString(p["reg_code"]).Equals(interBizPcode))
                                        .Select(p =>
                                        new y<string, string, double, double>(
                                            Convert.ToString(p["code"]),
                                            Convert.ToString(p["customer"]),
                                            Convert.ToDouble(p["wprice1"]),
                                            leadersPriceYN ? Convert.ToDouble(p["leaders_price"]) : 0
                                        ));
                                    }
                                }

                                // When several rows match, the first one supplies master code,
                                // customer and prices.
                                if (matchRow.Count() > 0)
                                {
                                    o.master_code = matchRow.First().code;
                                    o.customer = matchRow.First().customer;

                                    // 자동매칭 결과를 CS 이력으로 기록
                                    if (AppData.User.beldaroCustom)
                                    {
                                        // When beldaroCustom is set, each successful automatic
                                        // match also inserts an AUTO_MATCH history row into the
                                        // order CS table, naming the user and order code.
                                        var personalPriceDic = new BeatMysql(AppData.User.UserConn);
                                        var dicLog = new Dictionary<string, string>();
                                        dicLog.Add("wdate", "__FUNC__NOW()");
                                        dicLog.Add("wdate_ymd", "__FUNC__DATE_FORMAT(now(),'%Y%m%d')");
                                        dicLog.Add("type", "AUTO_MATCH");
                                        dicLog.Add("wid", AppData.User.UserID);
                                        dicLog.Add("msg", $"< {AppData.User.UserID} 님 > 주문번호 :: {o.ocode} / 자동수집 {( o.master_code == "" ? "미매칭" : o.master_code + "로 매칭됨" )}");
                                        personalPriceDic.Insert(AppData.TB_OrderCS, dicLog);
                                    }

                                    // Leaders status is decided in order. It is L001 sold under
                                    // the user's own Leaders ID, then a customer equal to that ID,
                                    // then any other non-empty customer, and otherwise the last
                                    // label.
                                    if (AppData.User.ProgramVersion.Equals("EMP LEADERS"))
                                    {
                                        if (o.site_code.Equals("L001") && AppData.User.LeadersID.Equals(o.site_id))
                                        {
                                            o.leaders_status = "타사판매";
                                        }
                                        else if (o.site_code != "L001" && o.customer != "" && o.customer.Equals(AppData.User.LeadersID))
                                        {
                                            o.leaders_status = "자사판매";
                                        }
                                        else if (o.site_code != "L001" && o.customer != "" && o.customer != AppData.User.LeadersID)
                                        {
                                            o.leaders_status = "타사출고주문";
                                        }
                                        else
                                        {
                                            o.leaders_status = "리더스미연동";
                                        }
                                        // Unit price times quantity, for example 1200 × 3 = 3600.
                                        o.leaders_price = matchRow.First().leaders_price * o.count;
                                    }

                                    // Stored as a line total, for example wprice1 5000 and count 2
                                    // give 10000.
                                    o.wprice1 = matchRow.First().wprice1 * o.count;
                                    // 보조코드로 매칭이 2개이상일 경우 보조코드 기준으로 매칭
                                    if (site_code.Equals("B378") && matchRow.Count() > 1)
                                    {
                                        if (o.master_code != o.pcode2)
                                        {
                                            foreach(y<string,string,double,double> o3 in matchRow)
                                            {
                                                if (o3.code == o.pcode2)
                                                {
                                                    o.master_code = o3.code;
                                                    o.customer = o3.customer;
                                                    o.wprice1 = o3.wprice1 * o.count;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // 자동매칭 사용하지 않은 경우 기존 개별상품 그대로 적용
                                    if (AppData.User.Malls.Any(ooo => ooo.AutoProd.Equals("0") && o.site_code == ooo.Code))
                                    {
                                        // For malls with AutoProd "0", an order that already has a
                                        // master code keeps it. Only customer and price are
                                        // refreshed from the shop table, and continue skips the
                                        // clearing below.
                                        if (o.master_code != "")
                                        {
                                            using (var m  = new BeatMysql(AppData.User.UserConnProd))
                                            {
                                                string sql = string.Format("Select customer,wprice1 from {0} where code='{1}'", AppData.TB_Shop, MySqlHelper.EscapeString(o.master_code ?? ""));
                                                var ds = m.GetDataSet(sql,AppData.TB_Shop);
                                                try
                                                {
                                                    if (ds.Tables[0].Rows.Count > 0)
                                                    {
                                                        o.customer = ds.Tables[0].Rows[0]["customer"].ToString();
                                                        // Price is converted to a whole number before being
                                                        // multiplied by count.
                                                        o.wprice1 = Convert.ToInt64(ds.Tables[0].Rows[0]["wprice1"]) * o.count;
                                                    }
                                                } catch { }
                                            }
                                            continue;
                                        }
                                    }

                                    // An unmatched order loses its master code. Its customer is
                                    // also cleared except for the program and site combinations
                                    // below, which keep the settlement customer.
                                    o.master_code = "";
                                    if (AppData.User.ProgramCode.Equals("amp_ELBELOR") && siteShort == "B118")
                                    {
                                        //정산처리는 유지함.
                                    }
                                    else if (AppData.User.beldaroCustom && (siteShort == "B654" || siteShort == "B655" || siteShort == "B656"))
                                    {
                                        //정산처리는 유지함.
                                    }
                                    else if (!AppData.User.aldalixCustom) //티몬은 정산처리 남김.
                                    {
                                        o.customer = "";
                                    }
                                    
                                }
                            }
                            catch(Exception ex)
                            {
                                // A failure on one order is reported only for two program codes.
                                // Either way the loop goes on with the next order.
                                if (AppData.User.ProgramCode.Equals("amp_lanverio") || AppData.User.ProgramCode.Equals("amp_tordedex"))
                                {
                                    AppData.ErrorReport(ex, "매칭에러");
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Sets one stored order's master code and copies that product's unit price and customer
        /// from the shop table. Nothing is written when the code is empty or the key is not
        /// positive.
        /// </summary>
        public static void CodeMappingManual(BeatMysql m, long OrderPK, string ProdMasterCode)
        {
            if (string.IsNullOrEmpty(ProdMasterCode))
            {
                return;
            }

            if (OrderPK <= 0)
            {
                return;
            }

            string wprice1 = "0";
            string customer = "";

            try
            {
                // The product lookup uses its own product-database connection, while the update
                // goes through the caller's m.
                using (var m2 = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError))
                {
                    using (var ds = m2.GetDataSet(string.Format("select wprice1,customer from {0} where code ='{1}'", AppData.TB_Shop, MySqlHelper.EscapeString(ProdMasterCode)), AppData.TB_Shop)) {
                        // If the code has no shop row, Rows[0] throws and the catch leaves wprice1
                        // "0" and customer "". The order is still updated with those values.
                        wprice1 = ds.Tables[AppData.TB_Shop].Rows[0]["wprice1"].ToString();
                        customer = ds.Tables[AppData.TB_Shop].Rows[0]["customer"].ToString();
                    }
                }


            }
            catch (Exception)
            {

            }

            var dic = new Dictionary<string, string>();
            dic["master_code"] = ProdMasterCode;
            // Unit price as stored in the shop table, not multiplied by the order count as
            // CodeMapping does.
            dic["wprice1"] = wprice1;
            dic["customer"] = customer;

            m.Update(AppData.TB_Order, dic, $"number={OrderPK}");
        }

        /// <summary>
        /// Returns the order row whose number equals order_pk, or null when there is none.
        /// </summary>
        public static DataRow GetOrder(BeatMysql m, long order_pk)
        {
            string sql = string.Format("select * from {0} where number='{1}'", AppData.TB_Order, order_pk);
            DataSet tempDs = m.GetDataSet(sql, AppData.TB_Order);

            if (tempDs.Tables[0].Rows.Count > 0)
            {
                return tempDs.Tables[0].Rows[0];
            }

            return null;
        }
        /// <summary>
        /// Despite the parameter name, the value is compared with the pcode column. Only the first
        /// matching order is returned, or null.
        /// </summary>
        public static DataRow GetOrderByRegCodeSub(BeatMysql m, string slave_reg_code, string site_code, string site_id)
        {
            string sql = string.Format("select * from {0} where site_id='{1}' and site_code ='{2}' and pcode = '{3}' ", AppData.TB_Order, MySqlHelper.EscapeString(site_id ?? ""), MySqlHelper.EscapeString(site_code ?? ""), MySqlHelper.EscapeString(slave_reg_code ?? ""));
            DataSet tempDs = m.GetDataSet(sql, AppData.TB_Order);

            if (tempDs.Tables[0].Rows.Count > 0)
            {
                return tempDs.Tables[0].Rows[0];
            }

            return null;
        }
        /// <summary>
        /// Returns every matching row as a DataSet named after the order table. A null ocode throws
        /// at Split.
        /// </summary>
        public static DataSet GetOrder(BeatMysql m, string site_code, string site_id, string ocode)
        {
            string sql = "";
            string[] ocode_parsing = ocode.Split(' ');
            // For A112 an ocode of exactly three space-separated parts is read as ocode, pcode and
            // misc9. For example "1001 P5 X" filters ocode 1001, pcode P5 and misc9 X. Other
            // shapes match the whole string as ocode.
            if (ocode_parsing.Count() == 3 && site_code == "A112")
            {
                sql = string.Format("select * from {0} where site_code='{1}' and site_id='{2}' and ocode='{3}' and pcode='{4}' and misc9='{5}'", AppData.TB_Order, MySqlHelper.EscapeString(site_code ?? ""), MySqlHelper.EscapeString(site_id ?? ""), MySqlHelper.EscapeString(ocode_parsing[0]), MySqlHelper.EscapeString(ocode_parsing[1]), MySqlHelper.EscapeString(ocode_parsing[2]));
            }
            else
            {
                sql = string.Format("select * from {0} where site_code='{1}' and site_id='{2}' and ocode='{3}'", AppData.TB_Order, MySqlHelper.EscapeString(site_code ?? ""), MySqlHelper.EscapeString(site_id ?? ""), MySqlHelper.EscapeString(ocode));
            }
            return m.GetDataSet(sql, AppData.TB_Order);
        }
        /// <summary>
        /// Returns the first order row for site, account and ocode under the chosen match mode plus
        /// extra equality filters, or null.
        /// </summary>
        public static DataRow GetOrder(BeatMysql m, string site_code, string site_id, string ocode, Dictionary<string, object> wh, OcodeSearchFlag ocode_search_flag)
        {
            string wh_str = "";

            try
            {
                // Each entry adds "and key='value' " with only the value escaped. A null wh, or a
                // null value, throws and the catch keeps whatever clauses were built before it.
                wh.ToList().ForEach(o =>
                {
                    wh_str += string.Format("and {0}='{1}' ", o.Key, MySqlHelper.EscapeString(o.Value.ToString()));
                });
            }
            catch { }

            string sql = "";
            switch (ocode_search_flag)
            {
                case OcodeSearchFlag.LITERAL:
                    // LITERAL puts ocode into the SQL unquoted after removing "__FUNC__", for
                    // example "__FUNC__X" becomes X.
                    ocode = ocode.Replace("__FUNC__", "");
                    sql = "select * from {0} where site_code='{1}' and site_id='{2}' and ocode={3} {4} ";
                    break;
                case OcodeSearchFlag.LEFT_LIKE:
                    ocode = MySqlHelper.EscapeString(ocode ?? "");
                    // Prefix match: ocode "123" also finds "1234".
                    sql = "select * from {0} where site_code='{1}' and site_id='{2}' and ocode like ('{3}%') {4} ";
                    break;
                default:
                    ocode = MySqlHelper.EscapeString(ocode ?? "");
                    sql = "select * from {0} where site_code='{1}' and site_id='{2}' and ocode='{3}' {4} ";
                    break;
            }

            
            // The extra filter string fills the {4} slot after the ocode condition.
            sql = string.Format(sql, AppData.TB_Order, MySqlHelper.EscapeString(site_code ?? ""), MySqlHelper.EscapeString(site_id ?? ""), ocode, wh_str);
            DataSet tempDs = m.GetDataSet(sql, AppData.TB_Order);

            if (tempDs.Tables[0].Rows.Count > 0)
            {
                return tempDs.Tables[0].Rows[0];
            }

            return null;
        }
        /// <summary>
        /// Returns null for a non-positive key, a missing row or any query error.
        /// </summary>
        public static DataRow GetUserData(BeatMysql m, long pk)
        {
            if (pk <= 0)
            {
                return null;
            }

            try
            {
                string sql = string.Format("select * from {0} where number={1}", AppData.TB_UserData, pk);
                return m.GetDataSet(sql, AppData.TB_UserData).Tables[0].Rows[0];
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Loads every blacklist and whitelist row and marks matching orders. An order can end up
        /// with both black and white set when rows of both types match it.
        /// </summary>
        public static void FindAndSetBlack(BeatMysql m, List<DOrderData> data)
        {
            try
            {
                string sql = string.Format("select * from {0} where type in ('블랙리스트','화이트리스트')", AppData.TB_UserData);
                using (DataSet ds = m.GetDataSet(sql, "temp"))
                {
                    foreach (DataRow row in ds.Tables["temp"].Rows)
                    {
                        bool black = Convert.ToString(row["type"]).Equals("블랙리스트");

                        // standard "1" rows compare recipient name, recipient zip and either
                        // recipient phone. Other rows compare buyer name with the recipient zip
                        // and either buyer phone.
                        if (Convert.ToString(row["standard"]) == "1") //수신자
                        {
                            // A null name, zip or phone on an order throws here. The outer catch
                            // then stops processing all remaining list rows.
                            data.Where(o => o.gname.Equals(Convert.ToString(row["name"])) && o.gzip.Equals(Convert.ToString(row["gzip"])) && (o.gtel.Equals(Convert.ToString(row["tel"])) || o.ghtel.Equals(Convert.ToString(row["tel"])))).ToList().ForEach(o =>
                            {
                                if (black)
                                {
                                    o.black = 1;
                                }
                                else
                                {
                                    o.white = 1;
                                }
                            });
                        }
                        else //구매자
                        {
                            data.Where(o => o.oname.Equals(Convert.ToString(row["name"])) && o.gzip.Equals(Convert.ToString(row["gzip"])) && (o.otel.Equals(Convert.ToString(row["tel"])) || o.ohtel.Equals(Convert.ToString(row["tel"])))).ToList().ForEach(o =>
                            {
                                if (black)
                                {
                                    o.black = 1;
                                }
                                else
                                {
                                    o.white = 1;
                                }
                            });
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Same matching on raw order rows. Column values are compared as objects, so a DBNull
        /// field never equals the list text.
        /// </summary>
        public static void FindAndSetBlack(BeatMysql m, List<DataRow> data)
        {
            try
            {
                string sql = string.Format("select * from {0} where type in ('블랙리스트','화이트리스트')", AppData.TB_UserData);
                using (DataSet ds = m.GetDataSet(sql, "temp"))
                {
                    foreach (DataRow row in ds.Tables["temp"].Rows)
                    {
                        bool black = Convert.ToString(row["type"]).Equals("블랙리스트");

                        if (Convert.ToString(row["standard"]) == "1") //수신자
                        {
                            data.Where(o => o["gname"].Equals(Convert.ToString(row["name"])) && o["gzip"].Equals(Convert.ToString(row["gzip"])) && (o["gtel"].Equals(Convert.ToString(row["tel"])) || o["ghtel"].Equals(Convert.ToString(row["tel"])))).ToList().ForEach(o =>
                            {
                                if (black)
                                {
                                    o["black"] = 1;
                                }
                                else
                                {
                                    o["white"] = 1;
                                }
                            });
                        }
                        else //구매자
                        {
                            data.Where(o => o["oname"].Equals(Convert.ToString(row["name"])) && o["gzip"].Equals(Convert.ToString(row["gzip"])) && (o["otel"].Equals(Convert.ToString(row["tel"])) || o["ohtel"].Equals(Convert.ToString(row["tel"])))).ToList().ForEach(o =>
                            {
                                if (black)
                                {
                                    o["black"] = 1;
                                }
                                else
                                {
                                    o["white"] = 1;
                                }
                            });
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Sets outskirts on orders whose recipient zip falls in a remote-area rule. Prefix rules
        /// (standard "0") can be narrowed by exception rows (standard "2"), and exact-zip rules
        /// (standard "1") add more.
        /// </summary>
        public static void FindAndSetOutskirts(BeatMysql m, List<DOrderData> data)
        {
            try
            {
                bool gZipError = false;

                string sql = string.Format("select * from {0} where type='도서산간'", AppData.TB_UserData);
                using (DataSet ds = m.GetDataSet(sql, "temp"))
                {
                    ds.Tables["temp"].AsEnumerable().Where(o => o["standard"].ToString() == "0").ForEach(o =>
                        {
                        // For a prefix rule, tel holds the zip format. The value "신" requires 5
                        // digits, and any other value requires 6.
                        int gzipLength = Convert.ToString(o["tel"]).Equals("신") ? 5 : 6;
                        // An empty tel waives the length check. Because '|' binds tighter than
                        // '&&', the filter reads prefix match and (length ok or waived).
                        bool gZiplenCheckFlag = string.IsNullOrEmpty(Convert.ToString(o["tel"])) ? true : false;

                        // Example: a rule with gzip "536" and tel "신" matches "53601", which has 5
                        // digits. It does not match "536-810", which has 6 digits after removing
                        // hyphens.
                        var redata = data.Where(row => row.gzip?.Length >= 3 && row.gzip.Substring(0,3).Equals(Convert.ToString(o["gzip"])) && row.gzip.Replace("-", "").Length == gzipLength | gZiplenCheckFlag).ToList();

                        // Any match under a rule with empty tel raises the notice flag. The return
                        // skips only this rule, so its orders are not marked.
                        if(redata.Count > 0 & gZiplenCheckFlag)
                        {
                            gZipError = true;
                            return;
                        }

                        // Exception rows are tied to a prefix rule by having name equal to the
                        // rule's prefix and the same tel value. Each removes orders whose
                        // hyphen-free zip equals its gzip.
                        ds.Tables["temp"].AsEnumerable().Where(o2 => o["gzip"].Equals(o2["name"]) && o2["standard"].ToString() == "2" && o2["tel"].ToString() == o["tel"].ToString()).ForEach(o2 =>
                        {
                            redata.RemoveAll(row => row.gzip.Replace("-", "").Equals(Convert.ToString(o2["gzip"]).Replace("-", "")) && row.gzip.Replace("-", "").Length == gzipLength);
                        });
                        redata.ForEach(row =>
                        {
                            row.outskirts = 1;
                        });
                    });

                    ds.Tables["temp"].AsEnumerable().Where(o => o["standard"].ToString() == "1").ForEach(o =>
                    {
                        // Exact-zip rules ignore hyphens on both sides. An order with a null gzip
                        // throws here and ends the whole method through the outer catch.
                        data.Where(row => row.gzip.Replace("-", "").Equals(Convert.ToString(o["gzip"]).Replace("-", ""))).ForEach(row =>
                        {
                            row.outskirts = 1;
                        });
                    });

                    if (gZipError)
                    {
                        // The notice is shown on its own thread with Program.DefState as apartment
                        // state, so flagging returns without waiting, and errors inside it are
                        // ignored.
                        var td = new Thread(delegate ()
                        {
                            try
                            {
                                AppData.DoConfirmOnlyOK($"도서산간지역 리스트에 추가된 항목 중 <b><font color='red'>우편번호앞3자리</font></b> 옵션이\r\n변경되어습니다. 해당 항목 수정 후 도서산간지역을 적용하시기 바랍니다. \r\n<a href='{Program.a.EMPurl}/help/notice_view.html?no=4274&q={AppData.User.AMPKey}'>공지사항</a>", "실패", "OutSkirtsList20160108");
                            }
                            catch
                            {
                            }
                        });
                        td.SetApartmentState(Program.DefState);
                        td.Start();
                    }
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
