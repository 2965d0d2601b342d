/*
 * Builds the key/value maps that a product upload writes to the main database from one grid row,
 * and updates the per-mall detail rows. GetToShopDicFromGridRow and GetToGlobalShopDicFromGridRow
 * copy, normalise and validate the basic product fields. GetToShopDetailDicFromGridRow fills a map
 * supplied by the caller with content, keywords and image file names, downloading changed images
 * and deleting the files they replace. The two DetailMall builders rename row columns to
 * site-level column names. SaveProdSlaveCate applies ready-made SET fragments for each mall
 * account, and on failure writes category values back from the backup snapshot kept for the same
 * pIdx. Failures inside these methods are rethrown as a plain Exception that carries only the
 * original message.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using Yogesh.ExcelXml;
using CommonData;
using CommonLib;
using System.Text.RegularExpressions;
using System.Web;
using System.Linq;
using Renci.SshNet.Common;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using RabbitMQ.Client;
using Newtonsoft.Json;
using System.Data.OleDb;

namespace EMP.VelnoVel.Excel
{
    public partial class ProdUploadProcess : IDisposable
    {
        #region 메인디비 데이터 조작

        /// <summary>
        /// Convert.ToString turns null and DBNull into an empty string, so every value, whatever
        /// its type, ends up as an escaped string that can sit between the single quotes of the
        /// hand-built queries below.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(value));
        }

        /// <summary>
        /// Runs only when the row has a cate_code2 or slave_info column. Each query_zip key names
        /// one mall account as "siteCode_siteId", and its value is a list of assignment fragments
        /// that are joined into one UPDATE for that account's detail row.
        /// </summary>
        private void SaveProdSlaveCate(BeatMysql m, C1.Win.C1FlexGrid.Row row, bool UseForceImgCateError, int pIdx, Dictionary<string, System.Collections.Generic.List<string>> query_zip, bool isInsertMode = false)
        {
            if (IsDic(row, "cate_code2") || IsDic(row, "slave_info"))
            {
                try
                {
                    String code = getRTFToText(row["code"]);
                    foreach (KeyValuePair<string, System.Collections.Generic.List<string>> q in query_zip)
                    {
                        // Underscores inside the site id are kept by joining back everything after
                        // the first part: the key "B851_my_id" splits into B851, my and id, and
                        // becomes B851 and my_id. RemoveEmptyEntries drops empty pieces, so runs
                        // of underscores collapse before the join.
                        String[] sp = q.Key.Split(new string[] { "_" }, StringSplitOptions.RemoveEmptyEntries);
                        if (sp.Length > 2)
                            sp = new String[] { sp[0], String.Join("_", sp, 1, sp.Length - 1) };

                        // The format call fills only the table and the WHERE values. The SET part
                        // is put in afterwards by Replace, so any braces inside the fragments are
                        // never read as format items.
                        var query = String.Format("update {0} set [UPDATE_INFO] where code='{2}' and site_code='{3}' and site_id='{4}'", AppData.TB_ShopDetailMall, "", EscapeSql(code), EscapeSql(sp[0]), EscapeSql(sp[1]));
                        // The fragments are inserted verbatim, with no escaping here.
                        query = query.Replace("[UPDATE_INFO]", String.Join(",", q.Value.ToArray()));

                        // This takes the last octet of a dotted IPv4 DataSource. A host name
                        // ending in "fenralix.org" is accepted without a match, and then the octet
                        // group is empty.
                        var re = Regex.Match(m.conn.DataSource, @"[0-9]+\.[0-9]+\.+[0-9]+\.([0-9]+)");
                        // When the data source is neither a dotted IPv4 address nor a host with
                        // the accepted suffix, this throws into the outer catch, which restores
                        // the backed-up categories.
                        if (!re.Success && !m.conn.DataSource.EndsWith("fenralix.org")) throw new Exception("서버 IP 추출에 실패 하였습니다.");

                        // Only for the final octets in this list is a zero-row update taken as a
                        // missing mall row to be created and then retried. A source given as a
                        // host name leaves the group empty and takes the plain single update in
                        // the else branch.
                        if (re.Groups[1].Value == "41" || re.Groups[1].Value == "42" || re.Groups[1].Value == "43" || re.Groups[1].Value == "44" || re.Groups[1].Value == "45" || re.Groups[1].Value == "46" || re.Groups[1].Value == "48")
                        {
                            // The return value is treated as the number of affected rows, so 0
                            // starts the create-and-retry path.
                            if (m.Execute(query, false, 1, 500, false) == 0)
                            {
                                //없으면 추가하고 업데이트해준다.
                                try
                                {
                                    // The count covers the code on any site. Default rows in the
                                    // 판매대기 state are created only when the product has no
                                    // detail-mall row at all. Otherwise the retry runs against the
                                    // rows that already exist.
                                    if (m.SelectCountQuery(String.Format("select count(*) from {0} where code='{1}'", AppData.TB_ShopDetailMall, EscapeSql(code))) == 0)
                                    {
                                        ProdProcess.UpdateDefaultShopDetailMallAll(m, ProdState.판매대기, new String[] { code }, isInsertMode);
                                        // Blocks the calling thread for five seconds between
                                        // creating the defaults and the retry, once for each
                                        // account key that reaches this branch.
                                        Thread.Sleep(5000);
                                    }
                                    m.Execute(query, false, 1, 500, false);
                                }
                                catch (System.Exception e)
                                {
                                    // Rethrown with the message only. The outer catch then
                                    // restores the categories from the backup.
                                    throw new Exception(e.Message);
                                }
                            }
                        }
                        else
                        {
                            m.Execute(query, false, 1, 500, false);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Each backed-up row writes back cate_code2 and cate_manual. The WHERE also
                    // matches name3, price, stock and delivery columns, so only rows that still
                    // hold the backed-up values are touched. A failure inside this loop escapes
                    // and replaces the original error.
                    foreach (DataRow r in slaveCateBak[pIdx].Tables["cate_code2"].Rows)
                    {
                        String query = String.Format("update {0} set cate_code2='{1}',cate_manual='{2}' where code='{3}' and site_code='{4}' and site_id='{5}' and name3='{6}' and site_sprice='{7}' and site_stock='{8}' and deliv2='{9}' and deliv_fee2='{10}'", AppData.TB_ShopDetailMall, EscapeSql(r["cate_code2"]), EscapeSql(r["cate_manual"]), EscapeSql(r["code"]), EscapeSql(r["site_code"]), EscapeSql(r["site_id"]), EscapeSql(r["name3"]), EscapeSql(r["site_sprice"]), EscapeSql(r["site_stock"]), EscapeSql(r["deliv2"]), EscapeSql(r["deliv_fee2"]));
                        m.Execute(query, false, 1, 500, false);
                    }
                    // With UseForceImgCateError set, the error is dropped after the restore and
                    // the upload goes on.
                    if (!UseForceImgCateError)
                        throw new Exception(e.Message);
                }
            }
        }

        /// <summary>
        /// Returns a new map for the main product record. Keys are added with Dictionary.Add, so a
        /// duplicate key throws ArgumentException, which the outer catch turns into a plain
        /// Exception. Copied fields come first, then the byte-length checks, then derived fields
        /// (madein, deliv, tax, cate_code, tid, dates, customer), several of which validate and
        /// throw.
        /// </summary>
        public Dictionary<string, string> GetToShopDicFromGridRow(CommonLib.BeatMysql m, C1.Win.C1FlexGrid.Row row, bool UseForceImgCateError)
        {
            Dictionary<string, string> prod = new Dictionary<string, string>();

            try
            {
                // The wdate and edate values are marker strings, not timestamps. They are stored
                // in the map exactly as written.
                prod.Add("wid", AppData.User.UserID);
                prod.Add("wdate", "__FUNC__INSERTONLY__NOW()");
                prod.Add("edate", "__FUNC__NOW()");

                AddDic(row, "code", ref prod, "code");
                AddDic(row, "name", ref prod, "name");
                AddDicToExist(row, "name2", ref prod, "name2");
                AddDicToExist(row, "name_short", ref prod, "name_short");
                AddDicToExist(row, "bonus", ref prod, "bonus");
                AddDicToExist(row, "model", ref prod, "model");
                AddDicToExist(row, "brand", ref prod, "brand");
                AddDicToExist(row, "maker", ref prod, "maker");
                AddDic(row, "sprice", ref prod, "sprice");
                AddDic(row, "stock", ref prod, "stock");
                AddDic(row, "nprice", ref prod, "nprice");
                AddDic(row, "wprice1", ref prod, "wprice1");
                AddDic(row, "wprice2", ref prod, "wprice2");
                AddDic(row, "deliv_fee", ref prod, "deliv_fee");
                AddDic(row, "note", ref prod, "note");

                // etc is taken only when the user has prodEtcAddCustom. The SKU and stock columns
                // are taken only when OrderStock is on.
                if (AppData.User.prodEtcAddCustom)
                    AddDic(row, "etc", ref prod, "etc");

                if (AppData.User.OrderStock)
                {
                    AddDicToExist(row, "sku_code", ref prod, "sku_code");
                    AddDic(row, "stock_real", ref prod, "stock_real");
                    AddDic(row, "stock_safe", ref prod, "stock_safe");
                }

                //옵션 처리
                if (IsDic(row, "opt_type_select"))
                {
                    // A value of "__FORCE__" in opt_type means neither option column is copied,
                    // even when opt_type_select is present. opt_type_select is never copied
                    // without opt_type.
                    if (!Convert.ToString(row["opt_type"]).Equals("__FORCE__"))
                    {
                        AddDic(row, "opt_type", ref prod, "opt_type");
                        AddDic(row, "opt_type_select", ref prod, "opt_type_select");
                    }
                }
                else if (IsDic(row, "opt_type"))
                {
                    if (!Convert.ToString(row["opt_type"]).Equals("__FORCE__"))
                    {
                        AddDic(row, "opt_type", ref prod, "opt_type");
                    }
                }

                AddDic(row, "use_cert", ref prod, "use_cert");

                AddDic(row, "eng_name", ref prod, "eng_name");
                AddDic(row, "china_name", ref prod, "china_name");
                AddDic(row, "japan_name", ref prod, "japan_name");
                AddDic(row, "weight", ref prod, "weight");

                // Every limit is its own try block. A key missing from prod throws
                // KeyNotFoundException, which is ignored, and the remaining checks still run. All
                // fields that are too long are gathered into one message. Lengths are bytes in
                // Encoding.Default, so with a two-byte code page 20 Hangul characters make 40
                // bytes and pass the code limit, while 21 fail.
                List<String> error = new List<string>();
                try
                {
                    if (Encoding.Default.GetBytes(Convert.ToString(prod["code"])).Length > 40) error.Add("판매자상품코드, 40 Byte");
                }
                catch
                {

                }

                try
                {
                    if (Encoding.Default.GetBytes(Convert.ToString(prod["name"])).Length > 200) error.Add("상품명, 200 Byte");
                }
                catch
                {

                }

                try
                {
                    if (Encoding.Default.GetBytes(Convert.ToString(prod["name2"])).Length > 80) error.Add("홍보문구, 80 Byte");
                }
                catch
                {

                }

                try
                {
                    // The three language names are guarded by ContainsKey. The other checks rely
                    // on the empty catch when their key is absent.
                    if (prod.ContainsKey("eng_name") && Encoding.Default.GetBytes(Convert.ToString(prod["eng_name"])).Length > 250) error.Add("영어상품명, 250 Byte");
                }
                catch
                {

                }

                try
                {
                    if (prod.ContainsKey("china_name") && Encoding.Default.GetBytes(Convert.ToString(prod["china_name"])).Length > 250) error.Add("중국어상품명, 250 Byte");
                }
                catch
                {

                }

                try
                {
                    if (prod.ContainsKey("japan_name") && Encoding.Default.GetBytes(Convert.ToString(prod["japan_name"])).Length > 250) error.Add("일본어상품명, 250 Byte");
                }
                catch
                {

                }

                try
                {
                    if (Encoding.Default.GetBytes(Convert.ToString(prod["name_short"])).Length > 100) error.Add("요약상품명, 100 Byte");
                }
                catch
                {

                }

                try
                {
                    if (Encoding.Default.GetBytes(Convert.ToString(prod["bonus"])).Length > 40) error.Add("사은품, 40 Byte");
                }
                catch
                {

                }

                // The labels are joined with "','" inside ['...'], giving for example ['상품명, 200
                // Byte','사은품, 40 Byte'].
                if (error.Count > 0)
                    throw new Exception(String.Format("입력하신 내용이 제한 바이트를 초과하였습니다.['{0}']", String.Join("','", error.ToArray())));

                if (IsDic(row, "madein"))
                {
                    prod.Add("madein", ProdProcess.GetMappedAutoMadein(m, getRTFToText(row["madein"])));
                }

                if (IsDic(row, "deliv"))
                {
                    // Delivery needs a deliv_fee column, and the copied fee must contain digits
                    // only. "2,500" or "-1" fails the pattern. An empty fee passes the pattern and
                    // is left to the integer checks below.
                    if (!IsDic(row, "deliv_fee"))
                        throw new Exception("배송비가 입력되지 않았습니다.");
                    if (Regex.IsMatch(prod["deliv_fee"].ToString(), @"[^0-9]"))
                        throw new Exception("배송비는 숫자만 입력하여 주시기 바랍니다.");

                    String deliv = getRTFToText(row["deliv"]);

                    // "착불/선결" is tested before "선결" because the combined value contains both.
                    // Anything unmatched becomes 착불: "무료배송" gives 무료, "선결제" gives 선결제, and an
                    // empty cell gives 착불.
                    if (deliv.Contains("무료"))
                        deliv = "무료";
                    else if (deliv.Contains("착불/선결"))
                        deliv = "착불/선결제";
                    else if (deliv.Contains("선결"))
                        deliv = "선결제";
                    else
                        deliv = "착불";

                    prod.Add("deliv", deliv);

                    // Free delivery requires a fee of 0, and the paid kinds require at least 1. So
                    // 무료 with 2500 fails, and 착불 with 0 fails. A fee that is not numeric makes
                    // Convert.ToInt32 throw, and the outer catch reports that instead.
                    if (prod["deliv"].ToString().Equals("무료") && Convert.ToInt32(row["deliv_fee"]) > 0)
                        throw new Exception("배송방법이 무료 인 경우, 배송비는 0원만 설정 가능합니다.");

                    if (!prod["deliv"].ToString().Equals("무료") && Convert.ToInt32(prod["deliv_fee"]) == 0)
                        throw new Exception("배송비선택이 착불 또는 선결제 일경우 배송비금액은 1원 이상 입력해야 합니다.");
                }

                if (IsDic(row, "tax"))
                {
                    String tax = "";

                    // Any N after upper-casing gives N, so "n", "No" and "NONE" all store N. Every
                    // other value, an empty one included, stores Y.
                    if (getRTFToText(row["tax"]).ToUpper().Contains("N"))
                        tax = "N";
                    else
                        tax = "Y";

                    prod.Add("tax", tax);
                }

                if (IsDic(row, "use_addopt"))
                {
                    String use_addopt = "";

                    try
                    {
                        // Convert.ToBoolean takes real booleans, numbers and "True"/"False" text.
                        // Text such as "Y" or "1" throws FormatException, and then use_addopt is
                        // left out of the map with no error.
                        use_addopt = Convert.ToBoolean(row["use_addopt"]) ? "1" : "0";
                        prod.Add("use_addopt", use_addopt);
                    }
                    catch (Exception)
                    {

                    }
                }

                if (IsDic(row, "cate_code") && !String.IsNullOrEmpty(getRTFToText(row["cate_code"]).Trim()))
                {
                    try
                    {
                        // Underscores and hyphens are removed before the length test, so
                        // "1234-5678" becomes "12345678". "00000000" is accepted without the
                        // existence lookup.
                        String cate = getRTFToText(row["cate_code"]).Replace("_", "").Replace("-", "").Trim();
                        if (cate.Length != 8)
                            throw new Exception("카테고리코드는 8자리 숫자로만 구성되어야 합니다.");

                        if (!ProdProcess.IsUsedProdCategoryCode(m, cate) && !cate.Equals("00000000"))
                            throw new Exception(String.Format("입력하신 카테고리코드({0})는 존재하지 않는 코드 입니다.", row["cate_code"]));

                        prod.Add("cate_code", cate);
                    }
                    catch (Exception e)
                    {
                        // In forced mode a rejected category is dropped, and the product is saved
                        // without cate_code.
                        if (!UseForceImgCateError)
                            throw new Exception(e.Message);
                    }
                }

                if (IsDic(row, "tid"))
                {
                    try
                    {
                        // A blank cell clears the user category. Otherwise AddProdMyCate returns
                        // an id, and 0 is stored as empty. Every error is swallowed except the one
                        // whose message starts with the 30-byte limit text, which is rethrown.
                        if (getRTFToText(row["tid"]).Trim() == "")
                        {
                            prod.Add("tid", "");
                        }
                        else
                        {
                            int tid = ProdProcess.AddProdMyCate(m, getRTFToText(row["tid"]));
                            prod.Add("tid", tid == 0 ? "" : getRTFToText(tid));
                        }
                    }
                    catch (Exception e)
                    {
                        if (e.Message.StartsWith("사용자 임의분류는 30 byte를"))
                            throw new Exception(e.Message);
                    }
                }

                if (IsDic(row, "made_date"))
                {
                    // When the parsed and formatted value comes out as the text "0001-01-01
                    // 00:00:00", "0000-00-00" is stored instead.
                    string expr_date = CommonData.AppUtils.Date("", CommonData.AppUtils.StrToTime(Convert.ToString(row["made_date"])));
                    prod.Add("made_date", expr_date == "0001-01-01 00:00:00" ? "0000-00-00" : expr_date);
                }

                if (IsDic(row, "expr_date2"))
                {
                    // A whole number from 1 to 50 is stored as expr_month and expr_date is
                    // cleared. Any other value sets expr_month to 0 and is parsed as a date, with
                    // the same "0000-00-00" substitution for the minimum value.
                    int data = CommonData.AppUtils.getInt(Convert.ToString(row["expr_date2"]));
                    if (data > 0 && data <= 50)
                    {
                        prod.Add("expr_month", data.ToString());
                        prod.Add("expr_date", "");
                    }
                    else
                    {
                        prod.Add("expr_month", "0");
                        prod.Add("expr_date", CommonData.AppUtils.Date("", CommonData.AppUtils.StrToTime(Convert.ToString(row["expr_date2"]))));
                        if (prod["expr_date"] == "0001-01-01 00:00:00") prod["expr_date"] = "0000-00-00";
                    }
                }

                if (IsDic(row, "customer"))
                {
                    try
                    {
                        // Blank or "삭제" clears the customer. Otherwise a CustomerData entry must
                        // match by key or by value, both as the raw cell text and after the
                        // RTF-to-text conversion, and its key is what gets stored. With no match,
                        // no customer key is added.
                        if (Convert.ToString(row["customer"]).Trim() == "" || Convert.ToString(row["customer"]).Trim() == "삭제")
                        {
                            prod.Add("customer", "");
                        }
                        else
                        {
                            foreach (KeyValuePair<string, string> s in AppData.User.CustomerData)
                            {
                                if (s.Key.Equals(row["customer"].ToString()) || s.Value.Equals(row["customer"].ToString()))
                                    if (s.Key.Equals(getRTFToText(row["customer"]).ToString()) || s.Value.Equals(getRTFToText(row["customer"]).ToString()))
                                    {
                                        prod.Add("customer", s.Key.ToString());
                                        break;
                                    }
                            }
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
                else
                {
                    // With no customer column, a user at the 거래처 level gets their own user id as
                    // the customer.
                    if (AppData.User.AMPUserLevel == "거래처")
                    {
                        prod.Add("customer", AppData.User.UserID);
                    }
                }

                // Only a flag is set here. The siil data columns themselves are copied in the
                // detail map.
                if (IsDic(row, "siil_data") && !String.IsNullOrEmpty(row["siil_data"].ToString()))
                {
                    prod.Add("use_siil_data", "1");
                }

                AddDic(row, "misc1", ref prod, "misc1");
                AddDic(row, "misc2", ref prod, "misc2");
                AddDic(row, "misc3", ref prod, "misc3");
                AddDic(row, "misc4", ref prod, "misc4");
                AddDic(row, "misc5", ref prod, "misc5");
            }
            catch (Exception e)
            {
                // Every failure leaves this method as a plain Exception with the same message, so
                // callers see only the text.
                throw new Exception(e.Message);
            }
            return prod;
        }

        /// <summary>
        /// Fills a map supplied by the caller instead of returning a new one, so that map must not
        /// already hold any key added here, or Add throws. Option columns are taken for qoo10
        /// first, or else for ensogo. Only code, name and brand have byte limits here.
        /// </summary>
        void GetToGlobalShopDicFromGridRow(CommonLib.BeatMysql m, C1.Win.C1FlexGrid.Row row, Dictionary<string, string> prod)
        {
            try
            {
                prod.Add("wid", AppData.User.UserID);
                prod.Add("wdate", "__FUNC__INSERTONLY__NOW()");
                prod.Add("edate", "__FUNC__NOW()");

                AddDic(row, "code", ref prod, "code");
                AddDic(row, "name", ref prod, "name");
                AddDic(row, "deliv_fee", ref prod, "deliv_fee");
                AddDic(row, "sku_code", ref prod, "sku_code");

                // The qoo10 branch takes its stock from the quantity column. The ensogo branch
                // takes stock and brand under their own names. Both branches store the select
                // value "SM".
                if (IsDic(row, "qoo10_opt_type") && !Convert.ToString(row["qoo10_opt_type"]).Equals("__FORCE__"))
                {
                    AddDic(row, "qoo10_opt_type", ref prod, "qoo10_opt_type");
                    prod.Add("qoo10_opt_type_select", "SM");
                    AddDic(row, "quantity", ref prod, "stock");
                }
                else if (IsDic(row, "ensogo_opt_type") && row["ensogo_opt_type"].ToString() != "__FORCE__")
                {
                    AddDic(row, "ensogo_opt_type", ref prod, "ensogo_opt_type");
                    prod.Add("ensogo_opt_type_select", "SM");
                    AddDic(row, "stock", ref prod, "stock");
                    AddDic(row, "brand", ref prod, "brand");
                }

                List<String> error = new List<string>();
                try
                {
                    if (Encoding.Default.GetBytes(Convert.ToString(prod["code"])).Length > 40) error.Add("판매자상품코드, 40 Byte");
                }
                catch
                {

                }

                try
                {
                    if (Encoding.Default.GetBytes(Convert.ToString(prod["name"])).Length > 200) error.Add("상품명, 200 Byte");
                }
                catch
                {

                }

                try
                {
                    // brand is added only by the ensogo branch, so in other cases the missing key
                    // is caught and the check is skipped.
                    if (Encoding.Default.GetBytes(Convert.ToString(prod["brand"])).Length > 60) error.Add("브랜드, 60 Byte");
                }
                catch
                {

                }

                if (error.Count > 0)
                    throw new Exception(String.Format("입력하신 내용이 제한 바이트를 초과하였습니다.['{0}']", String.Join("','", error.ToArray())));

                if (IsDic(row, "tax"))
                {
                    String tax = "";

                    if (getRTFToText(row["tax"]).ToUpper().Contains("N"))
                        tax = "N";
                    else
                        tax = "Y";

                    prod.Add("tax", tax);
                }

                if (IsDic(row, "use_addopt"))
                {
                    String use_addopt = "";

                    try
                    {
                        use_addopt = Convert.ToBoolean(row["use_addopt"]) ? "1" : "0";
                        prod.Add("use_addopt", use_addopt);
                    }
                    catch (Exception)
                    {

                    }
                }

                // Unlike the main product map, every tid error is swallowed here, including the
                // byte-limit one.
                if (IsDic(row, "tid"))
                {
                    try
                    {
                        if (getRTFToText(row["tid"]).Trim() == "")
                        {
                            prod.Add("tid", "");
                        }
                        else
                        {
                            int tid = ProdProcess.AddProdMyCate(m, getRTFToText(row["tid"]));
                            prod.Add("tid", tid == 0 ? "" : getRTFToText(tid));
                        }
                    }
                    catch (Exception)
                    {

                    }
                }

                if (IsDic(row, "customer"))
                {
                    try
                    {
                        // Only a blank cell clears the customer. The value must match a
                        // CustomerData key exactly, so "삭제" or a matching display value adds
                        // nothing.
                        if (Convert.ToString(row["customer"]).Trim() == "")
                        {
                            prod.Add("customer", "");
                        }
                        else
                        {
                            foreach (KeyValuePair<string, string> s in AppData.User.CustomerData)
                            {
                                if (s.Key.Equals(row["customer"].ToString()))
                                {
                                    prod.Add("customer", s.Key.ToString());
                                    break;
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
                else
                {
                    if (AppData.User.AMPUserLevel == "거래처")
                    {
                        prod.Add("customer", AppData.User.UserID);
                    }
                }

                // The value "기본정보사용" leaves madein out of the map.
                if (IsDic(row, "madein") && row["madein"].ToString() != "기본정보사용")
                {
                    prod.Add("madein", ProdProcess.GetMappedAutoMadein(m, getRTFToText(row["madein"])));
                }

                AddDic(row, "misc1", ref prod, "misc1");
                AddDic(row, "misc2", ref prod, "misc2");
                AddDic(row, "misc3", ref prod, "misc3");
                AddDic(row, "misc4", ref prod, "misc4");
                AddDic(row, "misc5", ref prod, "misc5");
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Fills the given detail map, downloads the changed images, rebuilds the animated img5 and
        /// stores the Aldalix detail content per account.
        /// </summary>
        private void GetToShopDetailDicFromGridRow(CommonLib.BeatMysql m, C1.Win.C1FlexGrid.Row row, bool UseForceImgCateError, int DBNumber, DataRow srow, bool isInsertMode, Dictionary<string, string> prod, int pIdx)
        {
            try
            {
                // The DB number is the prefix of every saved image name: DB 3 and image 2 give the
                // name "32", and the GIF slot gives "35".
                String DB = Convert.ToString(DBNumber);

                string code = getRTFToText(row["code"]);
                AddDic(row, "code", ref prod, "code");
                AddDic(row, "content", ref prod, "content");
                AddDicToExist(row, "content2", ref prod, "content2");
                AddDicToExist(row, "content3", ref prod, "content3");

                if (IsDic(row, "keyword"))
                {
                    String keyword = getRTFToText(row["keyword"]);
                    // Comma-separated keywords fill keyword1 to keyword5. Entries past the fifth
                    // are dropped, and missing ones become empty: "a,b" gives a, b, "", "", "".
                    // "삭제" splits into one element, which is blanked, so all five become empty.
                    string[] k = keyword.Trim().Split(',');
                    if (keyword.Trim().Equals("삭제")) k[0] = "";
                    for (int i = 0; i < 5; i++)
                        prod.Add(String.Format("keyword{0}", i + 1), k.Length > i ? k[i] : "");
                }

                // Without an edit_image column images are processed. Insert mode always processes
                // them. Any value other than Y on update, such as N, skips all image work and
                // leaves editImgArr empty.
                string edit_image = IsDic(row, "edit_image") ? Convert.ToString(row["edit_image"]).ToUpper() : "Y";
                List<int> editImgArr = new List<int>();

                if (isInsertMode)
                    edit_image = "Y";

                if (edit_image == "Y")
                {
                    Boolean isProdImageEdited = false;

                    String img = "";
                    String img_bak = "";

                    String imgColName = "";

                    // Covers img1 to img10. img5 is skipped because it is handled below as the GIF
                    // slot. For QOO10MASTER the loop stops after img1.
                    for (int x = 1; x <= 10; x++)
                    {
                        if (x == 5) continue;
                        if (type.Equals(ProdUpoadType.QOO10MASTER) && x == 2) break;

                        imgColName = String.Format("img{0}", x);

                        if (IsDic(row, imgColName))
                        {
                            img = getRTFToText(row[imgColName]).Trim();
                            // For an existing product, the stored file name is turned into its
                            // full public URL so it can be compared with the grid value. An
                            // unchanged URL is then neither downloaded again nor recorded as
                            // edited. For a new product (srow null) the value is empty.
                            img_bak = (srow == null ? "" : String.Format("{0}/img/{1}_shop/{2}", AppData.User.ProgramData["homeurl"], AppData.User.ProgramCode, getRTFToText(srow[imgColName])));

                            // "삭제" deletes the stored file and clears the column, but never for
                            // img1 and only when a stored row exists. Failures are ignored, and
                            // the loop moves on either way.
                            if (img.Equals("삭제"))
                            {
                                try
                                {
                                    if (x != 1 && img_bak != "")
                                    {
                                        ProdProcess.DelImage(Convert.ToString(srow[imgColName]));
                                        prod.Add(imgColName, "");
                                    }
                                }
                                catch
                                {
                                }
                                continue;
                            }

                            // A changed, non-empty value is recorded in editImgArr. Only img1 to
                            // img4 set isProdImageEdited, which controls the GIF rebuild and the
                            // deletion of the old img5.
                            if (!string.IsNullOrEmpty(img) && img != img_bak.Trim())
                            {
                                editImgArr.Add(x);
                                if (x == 1 || x == 2 || x == 3 || x == 4)
                                    isProdImageEdited = true;

                                try
                                {
                                    // An empty name back from SaveImage counts as a failed
                                    // download. The old file is deleted only when the new name
                                    // differs, so a file saved again under the same name is not
                                    // removed.
                                    img = ProdProcess.SaveImage(img, String.Format("{0}{1}", DB, x), pIdx);
                                    if (string.IsNullOrEmpty(img.Trim()))
                                        throw new Exception(String.Format("이미지{0} 다운로드 실패", x));

                                    prod.Add(imgColName, img);
                                    if (srow != null && img != "" && img != Convert.ToString(srow[imgColName]))
                                        ProdProcess.DelImage(Convert.ToString(srow[imgColName]));
                                }
                                catch (Exception e)
                                {
                                    // In forced mode a failed image is skipped, and its column is
                                    // left out of the map.
                                    if (!UseForceImgCateError)
                                        throw new Exception(String.Format("이미지{0} - {1}", x, e.Message));
                                }
                            }
                        }
                    }

                    /** 애니GIF 처리 **/
                    if (IsDic(row, "img5"))
                    {
                        try
                        {
                            // img5 accepts: empty (nothing happens); Y (the GIF is rebuilt only
                            // when img1 to img4 changed); an http/https URL or a local path
                            // containing ":\" (downloaded when it differs from the stored one); N
                            // (img1 is copied); or 삭제 (cleared). Any other value is an error
                            // except for the QOO10MASTER and ENSOGO types.
                            String animate_gif = getRTFToText(row["img5"]).Trim();
                            if (animate_gif == "") { }
                            else if (animate_gif.ToUpper().Equals("Y") & isProdImageEdited)
                            {
                                editImgArr.Add(5);
                                List<string> gif_element = new List<string>();
                                for (int x = 1; x <= 4; x++)
                                {
                                    if (IsDic(row, String.Format("img{0}", x)))
                                    {
                                        gif_element.Add(getRTFToText(row[String.Format("img{0}", x)]).Trim());
                                    }
                                }

                                // The GIF is built from the grid values of img1 to img4, which are
                                // URLs or paths, not from the names just saved, and it is stored
                                // under the slot-5 name.
                                animate_gif = ProdProcess.MakeAnimateGifToProdImg5(gif_element.ToArray(), String.Format("{0}5", DB), false);
                                gif_element = null;
                                prod.Add("img5", animate_gif);
                            }
                            else if (animate_gif.ToUpper().Equals("Y")) { }
                            else if (animate_gif.ToLower().StartsWith("http://") || animate_gif.ToLower().StartsWith("https://") || animate_gif.ToLower().Contains(":\\"))
                            {
                                img_bak = (srow != null ? String.Format("{0}/img/{1}_shop/{2}", AppData.User.ProgramData["homeurl"], AppData.User.ProgramCode, getRTFToText(srow["img5"])) : "");

                                if (animate_gif != img_bak.Trim())
                                {
                                    editImgArr.Add(5);
                                    isProdImageEdited = true;
                                    animate_gif = ProdProcess.SaveImage(animate_gif, String.Format("{0}5", DB), pIdx);

                                    if (!string.IsNullOrEmpty(animate_gif))
                                        prod.Add("img5", animate_gif);
                                    else
                                        throw new System.Exception(String.Format("이미지{0} 다운로드 실패", 5));
                                }

                            }
                            else if (animate_gif.ToUpper().Equals("N"))
                            {
                                // img1 is read without an IsDic check. An empty save result simply
                                // leaves img5 out, where the URL branch throws.
                                img = getRTFToText(row["img1"]).Trim();     //이미지1
                                animate_gif = ProdProcess.SaveImage(img, String.Format("{0}5", DB), pIdx);

                                if (!string.IsNullOrEmpty(animate_gif))
                                    prod.Add("img5", animate_gif);

                                editImgArr.Add(5);
                            }
                            else if (animate_gif.Equals("삭제"))
                            {
                                if (srow != null)
                                    prod.Add("img5", "");
                            }
                            else
                            {
                                if (type != ProdUpoadType.QOO10MASTER && type != ProdUpoadType.ENSOGO)
                                    throw new Exception("GIF생성 필드에는 (Y,N,이미지URL,이미지로컬파일경로) 만 입력할 수 있습니다.");
                            }

                            // The old img5 file is deleted only when an img1 to img4 edit or a new
                            // img5 URL set isProdImageEdited. The N branch alone therefore keeps
                            // the previous file.
                            if ((srow != null && animate_gif != "") && isProdImageEdited &&
                                animate_gif != Convert.ToString(srow["img5"]) &&
                                animate_gif != String.Format("{0}/img/{1}_shop/{2}", AppData.User.ProgramData["homeurl"], AppData.User.ProgramCode, getRTFToText(srow["img5"]))
                            )
                            {
                                ProdProcess.DelImage(Convert.ToString(srow["img5"]));
                            }
                        }
                        catch (Exception e)
                        {
                            if (!UseForceImgCateError)
                                throw new Exception(e.Message);
                        }
                    }
                }

                // Only on update, and only for member "v0003", are the numbers of the edited
                // images recorded.
                if (!isInsertMode && AppData.User.MemberID == "v0003")
                    ProdProcess.UpdateImageEdited(m, code, editImgArr);

                AddDic(row, "keyword1", ref prod, "keyword1");
                AddDic(row, "keyword2", ref prod, "keyword2");
                AddDic(row, "keyword3", ref prod, "keyword3");
                AddDic(row, "keyword4", ref prod, "keyword4");
                AddDic(row, "keyword5", ref prod, "keyword5");
                AddDic(row, "cert", ref prod, "cert");
                AddDic(row, "siil_data0", ref prod, "siil_data");
                AddDic(row, "siil_data0_2", ref prod, "siil_data2");
                AddDicToExist(row, "eng_content", ref prod, "eng_content");
                AddDicToExist(row, "china_content", ref prod, "china_content");
                AddDicToExist(row, "japan_content", ref prod, "japan_content");
                AddDic(row, "eng_keyword", ref prod, "eng_keyword");
                AddDic(row, "china_keyword", ref prod, "china_keyword");
                AddDic(row, "japan_keyword", ref prod, "japan_keyword");
                AddDicToExist(row, "made_country", ref prod, "made_country");
                AddDicToExist(row, "hs_code", ref prod, "hs_code");
                AddDicToExist(row, "size", ref prod, "size");
                AddDicToExist(row, "pack_method", ref prod, "pack_method");

                if (this.mode == ProdUpoadByEXCELorXMLMode.EXCEL && IsDic(row, "imgtag") && row["imgtag"] != null)
                {
                    AddDicToExist(row, "imgtag", ref prod, "imgtag");
                }
                else
                {
                    AddDicToExist(row, "imgtag", ref prod, "imgtag");
                }

                if (IsDic(row, "sic"))
                {
                    try
                    {
                        // A value like "KC코드=1234" gives sic_type "kc" and sic "1234". Text after
                        // a second "=" is dropped, and a value with no "=" adds nothing.
                        if (Convert.ToString(row["sic"]).Contains("="))
                        {
                            prod.Add("sic_type", Convert.ToString(row["sic"]).Split('=')[0].Replace("코드", "").ToLower());
                            prod.Add("sic", Convert.ToString(row["sic"]).Split('=')[1]);
                        }
                    }
                    catch (Exception)
                    {

                    }
                }

                // Line endings are reduced to LF and tabs are removed before the blocks are split,
                // so the first-line parsing below sees a single line break.
                if (IsDic(row, "aldalix_content") && B851)
                {
                    string content = Convert.ToString(row["aldalix_content"]).Replace("\r\n", "\n").Replace("\t", "").Trim();

                    if (!String.IsNullOrEmpty(content))
                    {
                        String[] parr;
                        String save = "";
                        String site_id = "";

                        String folder = String.Format("/img/{0}_shop/", AppData.User.ProgramCode);
                        // The content is split into blocks that start with "[". The first line of
                        // each block holds the Aldalix account id in brackets.
                        String[] carr = BaseShop.PregMatchAll(@"(\[[^[]+)", content);
                        if (carr.Length == 0 && !UseForceImgCateError)
                            throw new Exception("티몬 상세설명이미지 등록시 티몬계정을 반드시 입력해주셔야 합니다. 규칙확인요망");

                        for (int i = 0; i < carr.Length; i++)
                        {
                            parr = getRTFToText(carr[i]).Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);

                            // A block whose account id is not one of the user's B851 master malls
                            // is skipped without an error.
                            site_id = parr[0].Replace("[", "").Replace("]", "").Trim();
                            Dictionary<string, string> v = new Dictionary<string, string>();
                            Dictionary<string, string> where = new Dictionary<string, string>();
                            if (AppData.User.MasterMalls.Any(o => o.Code == "B851" && o.ID == site_id))
                            {
                                v.Add("code", code);
                                v.Add("site_code", "B851");
                                v.Add("site_id", site_id);
                                DataRow urow = ProdProcess.GetProdContent(m, code, "B851", site_id);
                                // The save path is "B851/" plus the CRC32 string of the account id
                                // in UTF-8, so the same account is always written to the same
                                // path.
                                save = String.Format("{0}/{1}", "B851", CommonData.AppUtils.GetCrc32String(site_id, Encoding.UTF8));
                                ProdProcess.SaveAldalixContent(folder, save, getRTFToText(carr[i]), 1, urow, ref v, ref where);

                                // Nothing is written unless SaveAldalixContent filled a where
                                // condition.
                                if (where.Count > 0 && m.InsertUpdate(AppData.TB_ShopDetailMallContent, v, where))
                                {
                                    // Insert mode writes the content without logging. On update, a
                                    // log entry is written and update[pIdx] marks this grid row as
                                    // changed.
                                    if (!isInsertMode)
                                    {
                                        ProdProcess.AddProdLog(
                                            m, code,
                                            String.Format("상품 {2} 일괄 수정 작업으로 {0}-{1} 상세설명 정보가 변경되었습니다."
                                            , AppData.GetSiteName("B851"), site_id, mode), false
                                        );
                                        update[pIdx] = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Renames the price, stock, name, note and delivery columns to their site-level names
        /// (site_sprice, site_stock, name3, note2, deliv2, deliv_fee2). deliv2 goes through the
        /// same 무료/착불/선결제 normalisation as the main product map.
        /// </summary>
        private Dictionary<string, string> GetToShopDetailMallDicFromGridRow(C1.Win.C1FlexGrid.Row row, bool UseForceImgCateError, int DBNumber)
        {
            Dictionary<string, string> prod = new Dictionary<string, string>();
            try
            {
                AddDic(row, "sprice", ref prod, "site_sprice");
                AddDic(row, "stock", ref prod, "site_stock");
                AddDic(row, "name", ref prod, "name3");
                AddDic(row, "note", ref prod, "note2");
                if (IsDic(row, "deliv"))
                {
                    String deliv = getRTFToText(row["deliv"]);

                    if (deliv.Contains("무료"))
                        deliv = "무료";
                    else if (deliv.Contains("착불/선결"))
                        deliv = "착불/선결제";
                    else if (deliv.Contains("선결"))
                        deliv = "선결제";
                    else
                        deliv = "착불";
                    prod.Add("deliv2", deliv);
                }

                AddDic(row, "deliv_fee", ref prod, "deliv_fee2");
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }

            return prod;
        }

        /// <summary>
        /// The global variant takes the price from sellPrice and the stock from quantity, and
        /// copies only the name besides them.
        /// </summary>
        private Dictionary<string, string> GetToShopGlobalDetailMallDicFromGridRow(C1.Win.C1FlexGrid.Row row, bool UseForceImgCateError, int DBNumber)
        {
            Dictionary<string, string> prod = new Dictionary<string, string>();
            try
            {
                AddDic(row, "sellPrice", ref prod, "site_sprice");
                AddDic(row, "quantity", ref prod, "site_stock");
                AddDic(row, "name", ref prod, "name3");
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }

            return prod;
        }

        #endregion
    }
}
