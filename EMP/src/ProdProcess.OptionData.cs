/*
 * Builds MySQL queries for product option, master, image and category data and reshapes the
 * results into DataTables or line-based text. Each reader takes a BeatMysql connection and code
 * values, escapes them with MySqlHelper.EscapeString (directly or through EscapeCodeList and
 * QuoteCodeList), then fills a DataSet through GetDataSet. The text builders choose a layout from
 * how many option-name columns are filled and from AppData.User.OrderStock, and put "==" between
 * the option names and the numeric fields. Many readers catch every exception and return "" or
 * null. SaveAldalixContent separately matches image lines in a text block against a row and
 * records the new paths in two dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Net.Mail;
using System.Net.Sockets;

using Renci.SshNet;
using MySql.Data.MySqlClient;

using CommonLib;
using CommonData;
using EMPFTPClient;
using EMPRunner;
using EMPServer;
using EMPLicense;
using LORROLIN;

namespace EMP
{
    /// <summary>
    /// 상품 프로세서
    /// </summary>
	public partial class ProdProcess
	{
        /// <summary>
        /// 상품의 옵션 데이터를 가져온다.
        /// </summary>
        /// <param name="m"></param>
        /// <param name="code"></param>
        /// <param name="type"></param>
        /// <param name="optMode"></param>
        /// <returns></returns>
        public static string GetProdOptData(BeatMysql m, string code, string type, string optMode)
        {
            // The number of names before "==" tells a reader of the text how many option levels a
            // line has. For example, the single format gives "Red==1000=5=0=0=0=" for opt1 Red,
            // price 1000, stock 5, weight 0, soldout 0, an empty barcode_user turned into "0", and
            // an empty manage_code.
            var tbOpt = AppData.TB_ShopOpt;
            var format_single = "{0}=={1}={2}={3}={4}={5}={6}";
            var format_double = "{0}={1}=={2}={3}={4}={5}={6}={7}";
            var format_triple = "{0}={1}={2}=={3}={4}={5}={6}={7}={8}";
            if (AppData.User.OrderStock)
            {
                // With OrderStock on, each line starts with "sku||", and stock_real and stock_safe
                // go between soldout and barcode_user. For example, "SKU1||Red==1000=5=0=0=3=1=0="
                // has stock_real 3 and stock_safe 1. Every call passes all the SKU arguments, but
                // they are empty strings when OrderStock is off, so both format sets take the same
                // argument list.
                format_single = "{7}||{0}=={1}={2}={3}={4}={8}={9}={5}={6}";
                format_double = "{8}||{0}={1}=={2}={3}={4}={5}={9}={10}={6}={7}";
                format_triple = "{9}||{0}={1}={2}=={3}={4}={5}={6}={10}={11}={7}={8}";
            }
            try
            {
                // SS and SM are both stored with type SELECT, so the query maps them to SELECT,
                // and the switch below uses the original type to pick the layout.
                string optType = (type == "SS" || type == "SM") ? "SELECT" : type;
                // The code is escaped before it goes into the quoted literal. It is kept in
                // safeCode because the SS branch reuses it in a second query.
                var safeCode = MySqlHelper.EscapeString(code ?? "");
                var sql = String.Format("select * from {0} where code='{1}' and type='{2}' order by rid,number asc", tbOpt, safeCode, MySqlHelper.EscapeString(optType ?? ""));
                using (var ds = m.GetDataSet(sql, "data_opt"))
                {
                    // The rows are ordered by rid, then number, and that order is the line order
                    // of the text. The SS grouping also depends on it, because it starts a new
                    // header each time opt1 changes.
                    var rows = ds.Tables["data_opt"].AsEnumerable();
                    switch (type)
                    {
                        case "SS":
                        case "SM":
                            // The misc1 to misc3 labels come from the first row only. If the query
                            // returns no rows, First throws, the catch below swallows it, and the
                            // method returns "".
                            var misc1 = Convert.ToString(rows.First()["misc1"]);
                            var misc2 = Convert.ToString(rows.First()["misc2"]);
                            var misc3 = Convert.ToString(rows.First()["misc3"]);
                            misc1 = String.IsNullOrEmpty(misc1) ? "구분1" : misc1;
                            misc2 = String.IsNullOrEmpty(misc2) ? "구분2" : misc2;
                            misc3 = String.IsNullOrEmpty(misc3) ? "구분3" : misc3;
                            // The depth is chosen by checking whether any row, not every row,
                            // matches. If at least one row has neither opt2 nor opt3, the whole
                            // set is written as single level.
                            if (rows.Any(o => String.IsNullOrEmpty(Convert.ToString(o["opt2"])) && String.IsNullOrEmpty(Convert.ToString(o["opt3"]))))
                            {
                                var subTitle = String.Format("[{0}]", misc1);
                                // Equals signs in option names are turned into "-" so that "=" and
                                // "==" stay the only separators in the line.
                                var _datas = rows.Select(o => String.Format(format_single, o["opt1"].ToString().Replace("=", "-"), o["price"], o["stock"], o["weight"], o["soldout"], String.IsNullOrEmpty(o["barcode_user"].ToString()) ? "0" : o["barcode_user"], String.IsNullOrEmpty(o["manage_code"].ToString()) ? "" : o["manage_code"], AppData.User.OrderStock ? o["sku_code"] : "", AppData.User.OrderStock ? o["stock_real"] : "", AppData.User.OrderStock ? o["stock_safe"] : "")).ToArray();
                                return subTitle + "\r\n" + String.Join("\r\n", _datas);
                            }
                            else if (rows.Any(o => !String.IsNullOrEmpty(Convert.ToString(o["opt2"])) && String.IsNullOrEmpty(Convert.ToString(o["opt3"]))))
                            {
                                if (type == "SS")
                                {
                                    // The query counts rows per distinct opt1, so the number of
                                    // result rows equals the number of distinct opt1 groups. Each
                                    // group needs one header line.
                                    var sql1 = String.Format("select count(opt1) from {0} where code='{1}' and type='SELECT' group by `opt1`", tbOpt, safeCode);
                                    var ds1 = m.GetDataSet(sql1, "SS_optData");

                                    // The array holds one slot per option row plus one per header.
                                    // For example, the rows (Red,S), (Red,M) and (Blue,S) give 3 +
                                    // 2 = 5 slots: "[Red]", S, M, "[Blue]", S.
                                    var _datasArray = new string[rows.Count() + ds1.Tables["SS_optData"].Rows.Count];
                                    var subTitle = "";
                                    var a = 0;
                                    foreach (var o in rows)
                                    {
                                        // A header is written only when opt1 differs from the
                                        // previous row's value. This needs rows with the same opt1
                                        // to be next to each other in the rid and number order.
                                        if (Convert.ToString(o["opt1"]).Trim() != subTitle)
                                        {
                                            _datasArray[a] = String.Format("[{0}]", o["opt1"]);
                                            subTitle = Convert.ToString(o["opt1"]);
                                            a++;
                                        }
                                        // The single format is reused with opt2 as the name,
                                        // because the opt1 level is already shown by the header
                                        // line. The stock is written as 0 for a sold-out row
                                        // whatever the stock column holds.
                                        _datasArray[a] = String.Format(format_single, o["opt2"].ToString().Replace("=", "-"), o["price"], (Convert.ToBoolean(o["soldout"]) ? 0 : o["stock"]), o["weight"], o["soldout"], String.IsNullOrEmpty(o["barcode_user"].ToString()) ? "0" : o["barcode_user"], String.IsNullOrEmpty(o["manage_code"].ToString()) ? "" : o["manage_code"], AppData.User.OrderStock ? o["sku_code"] : "", AppData.User.OrderStock ? o["stock_real"] : "", AppData.User.OrderStock ? o["stock_safe"] : "");
                                        a++;
                                    }
                                    return String.Join("\r\n", _datasArray);
                                }
                                else
                                {
                                    // The title lists both level labels, so a reader sees
                                    // "[label1=label2]" followed by lines like "Red=S==price=...".
                                    var title = String.Format("[{0}={1}]", misc1, misc2);
                                    var datas = rows.Select(o => String.Format(format_double, o["opt1"].ToString().Replace("=", "-"), o["opt2"].ToString().Replace("=", "-"), o["price"], o["stock"], o["weight"], o["soldout"], String.IsNullOrEmpty(o["barcode_user"].ToString()) ? "0" : o["barcode_user"], String.IsNullOrEmpty(o["manage_code"].ToString()) ? "" : o["manage_code"], AppData.User.OrderStock ? o["sku_code"] : "", AppData.User.OrderStock ? o["stock_real"] : "", AppData.User.OrderStock ? o["stock_safe"] : "")).ToArray();
                                    return title + "\r\n" + String.Join("\r\n", datas);
                                }
                            }
                            else
                            {
                                // This is the fallback for any set where neither check above
                                // matched. It writes all three names before "==".
                                var title = String.Format("[{0}={1}={2}]", misc1, misc2, misc3);
                                var datas = rows.Select(o => String.Format(format_triple, o["opt1"].ToString().Replace("=", "-"), o["opt2"].ToString().Replace("=", "-"), o["opt3"].ToString().Replace("=", "-"), o["price"], o["stock"], o["weight"], o["soldout"], String.IsNullOrEmpty(o["barcode_user"].ToString()) ? "0" : o["barcode_user"], String.IsNullOrEmpty(o["manage_code"].ToString()) ? "" : o["manage_code"], AppData.User.OrderStock ? o["sku_code"] : "", AppData.User.OrderStock ? o["stock_real"] : "", AppData.User.OrderStock ? o["stock_safe"] : "")).ToArray();
                                return title + "\r\n" + String.Join("\r\n", datas);
                            }
                        case "INPUT":
                            // Input options carry only their labels. The opt1 values are joined
                            // with "=" on one line, for example "Name=Phone", and no rows give "".
                            var _datas1 = rows.Select(o => Convert.ToString(o["opt1"])).ToArray();
                            return String.Join("=", _datas1).ToString();
                        case "ADDOPT":
                            // Add-on options use the two-name format with no title line, so each
                            // line reads "opt1=opt2==price=stock=...".
                            var _datas2 = rows.Select(o => String.Format(format_double, o["opt1"].ToString().Replace("=", "-"), o["opt2"].ToString().Replace("=", "-"), o["price"], o["stock"], o["weight"], o["soldout"], String.IsNullOrEmpty(o["barcode_user"].ToString()) ? "0" : o["barcode_user"], String.IsNullOrEmpty(o["manage_code"].ToString()) ? "" : o["manage_code"], AppData.User.OrderStock ? o["sku_code"] : "", AppData.User.OrderStock ? o["stock_real"] : "", AppData.User.OrderStock ? o["stock_safe"] : "")).ToArray();
                            return String.Join("\r\n", _datas2).ToString();
                    }
                }
            }
            catch (Exception)
            {
            }
            // This is reached when the type matches no case, or after any exception such as a
            // missing column or an empty result.
            return "";
        }

        /// <summary>
        /// 글로벌몰의 상품 옵션 데이터를 가져온다.
        /// </summary>
        /// <param name="m"></param>
        /// <param name="code"></param>
        /// <param name="type"></param>
        /// <param name="optMode"></param>
        /// <returns></returns>
        public static string GetProdGlobalOptData(BeatMysql m, string code, string type, string optMode)
        {
            // One specific optMode value selects one option table and the nine-placeholder single
            // format. Any other value selects the other table and the seven-placeholder format.
            // optMode is read before the try, so a null optMode throws NullReferenceException to
            // the caller.
            var tbOpt = optMode.Equals("ensogo") ? AppData.TB_ShopOptEnsogo : AppData.TB_ShopOptQoo10;
            // These formats always begin with "key||" and read manage_code, sku_code or a similar
            // field as that key. Their field order differs from the domestic formats above.
            var format_single = optMode.Equals("ensogo") ? "{8}||{0}=={1}={2}={3}={4}={5}={6}={7}" : "{6}||{0}=={1}={2}={3}={4}={5}";
            var format_double = "{7}||{0}={1}=={2}={3}={4}={5}={6}";
            var format_triple = "{8}||{0}={1}={2}=={3}={4}={5}={6}={7}";
            try
            {
                string optType = (type == "SS" || type == "SM") ? "SELECT" : type;
                var safeCode = MySqlHelper.EscapeString(code ?? "");
                var sql = String.Format("select * from {0} where code='{1}' and type='{2}' order by rid,number asc", tbOpt, safeCode, MySqlHelper.EscapeString(optType ?? ""));
                using (var ds = m.GetDataSet(sql, "data_opt"))
                {
                    var rows = ds.Tables["data_opt"].AsEnumerable();
                    switch (type)
                    {
                        case "SM":
                        case "SS":
                            var misc1 = Convert.ToString(rows.First()["SelnameType1"]);
                            var misc2 = Convert.ToString(rows.First()["SelnameType2"]);
                            var misc3 = Convert.ToString(rows.First()["SelnameType3"]);
                            // The depth test matches GetProdOptData but uses the Selname1 to
                            // Selname3 columns of these tables.
                            if (rows.Any(o => String.IsNullOrEmpty(Convert.ToString(o["Selname2"])) && String.IsNullOrEmpty(Convert.ToString(o["Selname3"]))))
                            {
                                var subTitle = String.Format("[{0}]", misc1);
                                // Seven values fill the shorter format as
                                // "manage_code||Selname1==price=Quantity=realStock=Safety_stock=soldout".
                                // An empty manage_code leaves the prefix blank.
                                var _datas = rows.Select(o => String.Format(format_single, o["Selname1"].ToString().Replace("=", "-"), o["price"], o["Quantity"], o["realStock"], o["Safety_stock"], o["soldout"], String.IsNullOrEmpty(o["manage_code"].ToString()) ? "" : o["manage_code"])).ToArray();
                                return subTitle + "\r\n" + String.Join("\r\n", _datas);
                            }
                            else if (rows.Any(o => !String.IsNullOrEmpty(Convert.ToString(o["Selname2"])) && String.IsNullOrEmpty(Convert.ToString(o["Selname3"]))))
                            {
                                if (type == "SS")
                                {
                                    // This SS branch builds the same header-and-lines grouping as
                                    // GetProdOptData, with one slot per row and one per distinct
                                    // opt1 group, but reads the opt1 and opt2 columns.
                                    var sql1 = String.Format("select count(opt1) from {0} where code='{1}' and type='SELECT' group by `opt1`", tbOpt, safeCode);
                                    var ds1 = m.GetDataSet(sql1, "SS_optData");

                                    var _datasArray = new string[rows.Count() + ds1.Tables["SS_optData"].Rows.Count];
                                    var subTitle = "";
                                    var a = 0;
                                    foreach (var o in rows)
                                    {
                                        if (Convert.ToString(o["opt1"]).Trim() != subTitle)
                                        {
                                            _datasArray[a] = String.Format("[{0}]", o["opt1"]);
                                            subTitle = Convert.ToString(o["opt1"]);
                                            a++;
                                        }
                                        _datasArray[a] = String.Format(format_single, o["opt2"].ToString().Replace("=", "-"), o["price"], (Convert.ToBoolean(o["soldout"]) ? 0 : o["stock"]), o["weight"], o["soldout"], String.IsNullOrEmpty(o["manage_code"].ToString()) ? "" : o["manage_code"], AppData.User.OrderStock ? o["sku_code"] : "", AppData.User.OrderStock ? o["stock_real"] : "", AppData.User.OrderStock ? o["stock_safe"] : "");
                                        a++;
                                    }
                                    return String.Join("\r\n", _datasArray);
                                }
                                else
                                {
                                    var title = String.Format("[{0}={1}]", misc1, misc2);
                                    // The eight values give
                                    // "manage_code||Selname1=Selname2==price=Quantity=realStock=Safety_stock=soldout".
                                    var datas = rows.Select(o => String.Format(format_double, o["Selname1"].ToString().Replace("=", "-"), o["Selname2"].ToString().Replace("=", "-"), o["price"], o["Quantity"], o["realStock"], o["Safety_stock"], o["soldout"], String.IsNullOrEmpty(o["manage_code"].ToString()) ? "" : o["manage_code"])).ToArray();
                                    return title + "\r\n" + String.Join("\r\n", datas);
                                }
                            }
                            else
                            {
                                var title = String.Format("[{0}={1}={2}]", misc1, misc2, misc3);
                                // The three names come before "==", then Price, Quantity,
                                // realStock, Safety_stock, soldout, with manage_code as the "||"
                                // key.
                                var datas = rows.Select(o => String.Format(format_triple, o["Selname1"].ToString().Replace("=", "-"), o["Selname2"].ToString().Replace("=", "-"), o["Selname3"].ToString().Replace("=", "-"), o["Price"], o["Quantity"], o["realStock"], o["Safety_stock"], o["soldout"], String.IsNullOrEmpty(o["manage_code"].ToString()) ? "" : o["manage_code"])).ToArray();
                                return title + "\r\n" + String.Join("\r\n", datas);
                            }
                        case "SELECT":
                            var subTitle1 = String.Format("[{0}]", Convert.ToString(rows.First()["misc1"]));
                            // A direct SELECT type fills all nine placeholders of the longer
                            // single format with sku_code as the key:
                            // opt1==nprice=price=stock=weight=stock_real=stock_safe=soldout.
                            var _datas1 = rows.Select(o => String.Format(format_single, o["opt1"], o["nprice"], o["price"], o["stock"], o["weight"], o["stock_real"], o["stock_safe"], o["soldout"], o["sku_code"])).ToArray();
                            return subTitle1 + "\r\n" + String.Join("\r\n", _datas1);
                        case "ADDOPT":
                            // Add-on lines put soldout before Safety_stock here, which is a
                            // different order from the SS and SM double lines above. Code that
                            // parses these lines must follow this order.
                            var _datas3 = rows.Select(o => String.Format(format_double, o["Selname1"].ToString().Replace("=", "-"), o["Selname2"].ToString().Replace("=", "-"), o["Price"], o["Quantity"], o["realStock"], o["soldout"], o["Safety_stock"], String.IsNullOrEmpty(o["manage_code"].ToString()) ? "" : o["manage_code"])).ToArray();
                            return String.Join("\r\n", _datas3).ToString();
                    }
                }
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// 상품의 옵션 데이터를 데이터셋텍으로 가져온다.
        /// </summary>
        /// <param name="m"></param>
        /// <param name="code"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static DataTable GetProdOptData2(BeatMysql m, string code, string tableName)
        {
            // Rows from the template detail table keep the raw type code. Rows from other tables
            // get a blank name column and a translated type label for SELECT, INPUT and ADDOPT.
            // sku_code is added only when OrderStock is on, and stock_real and stock_safe are
            // added only in the non-template list.
            var sub = tableName.Equals(AppData.TB_ShopTplDetail) ? String.Format(@"code,'' as subject,type, '' AS opt_type_select,{0}misc1,opt1,misc2,opt2,misc3,opt3,price,stock,weight,soldout,barcode_user,manage_code", AppData.User.OrderStock ? "sku_code," : "") : String.Format(@"'' as name,code,'' as subject,
                if(type='SELECT','선택형',if(type='INPUT','입력형',if(type='ADDOPT','추가구매',type))) as type,'' as opt_type_select,
                {0}misc1,opt1,misc2,opt2,misc3,opt3,price,stock,weight,soldout,{1}barcode_user,manage_code", AppData.User.OrderStock ? "sku_code," : "", AppData.User.OrderStock ? "stock_real,stock_safe," : "");
            // QuoteCodeList turns a comma list such as "A, 'B'" into "'A','B'" for the IN clause.
            // Rows of type NONE are left out, and the order by code, type, rid and number keeps
            // each product's options together.
            var sql = String.Format("select {2} from {0} as a where code in({1}) and type!='NONE' order by code,type,rid,number asc", tableName, QuoteCodeList(code), sub);
            var ds = m.GetDataSet(sql, "data_opt");

            var rows = ds.Tables["data_opt"];
            return rows;
        }

        /// <summary>
        /// 가격수정 전용 - 상품의 옵션 데이터를 데이터셋텍으로 가져온다.
        /// </summary>
        /// <param name="m"></param>
        /// <param name="code"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static DataTable GetProdOptData3(BeatMysql m, string code, string type)
        {
            // MIX is widened to two types by inserting the "','" separator. Inside in('{2}') it
            // becomes in('SELECT','INPUT'), and EscapeCodeList keeps the separator while escaping
            // each part.
            if (type == "MIX") type = "SELECT','INPUT";
            // code must already be joined with "','" and have no outer quotes. For example,
            // "P1','P2" becomes in('P1','P2').
            var sql = String.Format(@"select code,'' as subject,type,misc1,misc2,opt1,opt2,price,stock,barcode_user,manage_code,soldout from {0} 
where code in('{1}') and type in ('{2}') order by code,type,rid,number asc", AppData.TB_ShopOpt, EscapeCodeList(code), EscapeCodeList(type));
            var ds = m.GetDataSet(sql, "data_opt");

            var rows = ds.Tables["data_opt"];
            return rows;
        }        

        /// <summary>
        /// 가격수정 전용 - 상품의 옵션 데이터를 데이터셋텍으로 가져온다.
        /// </summary>
        /// <param name="m"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public static DataTable GetProdOptDataInven(BeatMysql m, string code)
        {
            var sql = String.Format(@"select code,'' as subject,type,sku_code,misc1,misc2,misc3,opt1,opt2,opt3,price,stock,stock_buy,barcode_user,manage_code,soldout from {0} 
where code in('{1}') and type !='NONE' order by code,type,rid,number asc", AppData.TB_ShopOpt, EscapeCodeList(code));
            // For one specific program-version string, the query also joins the shop table on code
            // to add leaders_price and that table's opt_type_select. Otherwise the query reads the
            // option table alone.
            if (AppData.User.ProgramVersion.Equals("EMP LEADERS"))
                sql = String.Format(@"select a.code,'' as subject,a.type,a.sku_code,a.misc1,a.misc2,a.misc3,a.opt1,a.opt2,a.opt3,a.price,a.stock,a.stock_buy,a.barcode_user,a.manage_code,a.soldout,a.leaders_price,b.opt_type_select 
from {0} as a, {2} as b
where a.code in('{1}') and a.code = b.code and a.type !='NONE' order by a.code,a.type,a.rid,a.number asc", AppData.TB_ShopOpt, EscapeCodeList(code), AppData.TB_Shop);
            var ds = m.GetDataSet(sql, "data_opt");

            var rows = ds.Tables["data_opt"];
            return rows;
        }  

        /// <summary>
        /// 상품의 옵션 세부 데이터이 데이터셋.
        /// </summary>
        /// <param name="m"></param>
        /// <param name="code"></param>
        /// <param name="site_code"></param>
        /// <returns></returns>
        public static DataTable GetProdOptDataInvenGlobal(BeatMysql m, string code, string site_code)
        {
            string sql = "";
            // Each site-code branch renames its table's columns to the names GetProdOptDataInven
            // returns, for example Selname1 as opt1 and Quantity as stock. Callers can then read
            // either result the same way. In the first branch manage_code fills both sku_code and
            // manage_code.
            if (site_code == "C003" || site_code == "C010")
            {
                sql = String.Format(@"
                select 
                    code,
                    '' as subject,
                    type,
                    manage_code as sku_code,
                    SelnameType1 as misc1,
                    SelnameType2 as misc2,
                    SelnameType3 as misc3,
                    Selname1 as opt1,
                    Selname2 as opt2,
                    Selname3 as opt3,
                    Price as price,
                    Quantity as stock,
                    Quantity_buy as stock_buy,
                    manage_code as manage_code,
                    soldout 
                from {0} 
                where code in('{1}') and type !='NONE' 
                order by code,type,rid,number asc", AppData.TB_ShopOptQoo10, EscapeCodeList(code));
            }
            else if (site_code == "C005")
            {
                sql = String.Format(@"
                select 
                    code,
                    '' as subject,
                    type,
                    sku_code,
                    misc1,
                    misc2,
                    misc3,
                    opt1,
                    opt2,
                    opt3,
                    price,
                    stock,
                    stock_buy,
                    manage_code,
                    soldout 
                from {0} 
                where code in('{1}') and type !='NONE' 
                order by code,type,rid,number asc", AppData.TB_ShopOptEnsogo, EscapeCodeList(code));
            }
            var ds = m.GetDataSet(sql, "data_opt");

            var rows = ds.Tables["data_opt"];
            return rows;
        }

        /// <summary>
        /// 상품의 옵션 데이터를 데이터셋텍으로 가져온다.
        /// </summary>
        /// <param name="m"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public static DataTable GetCoupangOptData(BeatMysql m, string code)
        {
            var arrTemp = new List<string>();
            // This loop makes the column names sub_misc1, sub_opt1 up to sub_misc20, sub_opt20, in
            // pairs, for 40 columns.
            for (int a = 1; a <= 20; a++)
            {
                arrTemp.Add(String.Format("sub_misc{0}", a));
                arrTemp.Add(String.Format("sub_opt{0}", a));
            }
            var arrTemp2 = new List<string>();
            // These 22 empty-string columns, siil_data1 to siil_data22, are placeholders in the
            // result, so the returned table has slots for values filled in later.
            for (int a = 1; a <= 22; a++)
            {
                arrTemp2.Add(String.Format("'' as siil_data{0}", a));
            }
            // When opt1 is the single-product literal, misc1 is replaced with that same literal.
            // price and stock are cast to char(10), so they come back as strings rather than
            // numbers.
            var subTemp = String.Format(@"a.code,type,cate_code,'' as cate_name,if(a.opt1='단일상품','단일상품',misc1) as misc1,a.opt1,misc2,a.opt2,{0},CAST(price as char(10)) as price,sale_price,soldout,CAST(stock as char(10)) as stock,
                img1,img_sub,img2,img3,img4,img5,img6,img7,img8,img9,img10,content,siil_data,{1},use_cert,cert,tax,use_barcode,barcode,manage_code,model", string.Join(",", arrTemp.ToArray()), string.Join(",", arrTemp2.ToArray()));
            // Option rows are paired with detail rows on code, opt1 and opt2. An option with no
            // matching detail row is dropped by this inner join. The result is ordered by the
            // option table's number.
            var sql = String.Format("select {3} from {0} a,{1} b where a.code in('{2}') and a.code=b.code and a.opt1=b.opt1 and a.opt2=b.opt2 order by a.number", AppData.TB_ShopOptCoupang, AppData.TB_ShopDetailCoupang, EscapeCodeList(code), subTemp);
            var ds = m.GetDataSet(sql, "data_opt");
            var rows = ds.Tables["data_opt"];
            arrTemp = null;
            arrTemp2 = null;
            return rows;
        }

        /// <summary>
        /// 상품의 옵션 데이터를 데이터셋텍으로 가져온다.
        /// </summary>
        /// <param name="m"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public static DataTable GetSingleData(BeatMysql m, string code)
        {
            // This method builds exactly the same column lists and query as GetCoupangOptData and
            // returns the same table for the same code list.
            var arrTemp = new List<string>();
            for (int a = 1; a <= 20; a++)
            {
                arrTemp.Add(String.Format("sub_misc{0}", a));
                arrTemp.Add(String.Format("sub_opt{0}", a));
            }
            var arrTemp2 = new List<string>();
            for (int a = 1; a <= 22; a++)
            {
                arrTemp2.Add(String.Format("'' as siil_data{0}", a));
            }
            var subTemp = String.Format(@"a.code,type,cate_code,'' as cate_name,if(a.opt1='단일상품','단일상품',misc1) as misc1,a.opt1,misc2,a.opt2,{0},CAST(price as char(10)) as price,sale_price,soldout,CAST(stock as char(10)) as stock,
                img1,img_sub,img2,img3,img4,img5,img6,img7,img8,img9,img10,content,siil_data,{1},use_cert,cert,tax,use_barcode,barcode,manage_code,model", string.Join(",", arrTemp.ToArray()), string.Join(",", arrTemp2.ToArray()));
            var sql = String.Format("select {3} from {0} a,{1} b where a.code in('{2}') and a.code=b.code and a.opt1=b.opt1 and a.opt2=b.opt2 order by a.number", AppData.TB_ShopOptCoupang, AppData.TB_ShopDetailCoupang, EscapeCodeList(code), subTemp);
            var ds = m.GetDataSet(sql, "data_opt");
            var rows = ds.Tables["data_opt"];
            arrTemp = null;
            arrTemp2 = null;
            return rows;
        }



        /// <summary>
        /// 상품 기본 등록페이지
        /// </summary>
        /// <param name="m"></param>
        /// <param name="mall"></param>
        /// <param name="codes"></param>
        /// <param name="sku_codes"></param>
        /// <returns></returns>
        public static DataSet GetProdDataSetForWorkingSimple(BeatMysql m, DMall mall, string[] codes, string[] sku_codes = null)
        {
            try
            {
                // The preparatory updates run before the select, and their failures are swallowed,
                // so the query runs even if they throw.
                UpdateDefaultProdDetail(m, codes);
                UpdateDefaultShopDetailMall(m, mall.Code, mall.ID, ProdState.판매대기, codes, false);
            }
            catch (Exception)
            {
            }
            var subSelect = "";
            var subJoin = "";
            var mallCode = MySqlHelper.EscapeString(Convert.ToString(mall.Code) ?? "");
            var mallId = MySqlHelper.EscapeString(Convert.ToString(mall.ID) ?? "");
            // Each code is escaped and quoted on its own, so the array { "A", "B" } becomes
            // 'A','B'. A null entry becomes ''.
            var subCodes = String.Join(",", codes.ToList()
                        .Select(o => String.Format("'{0}'", MySqlHelper.EscapeString(o ?? ""))).ToArray());
            if (sku_codes != null)
                subSelect = String.Join(",", sku_codes.ToList()
                        .Select(o => String.Format("'{0}'", MySqlHelper.EscapeString(o ?? ""))).ToArray());
            // The single-SKU table is left-joined only when sku_codes has at least one entry. A
            // null or empty array leaves subJoin empty, and the query reads only the three joined
            // tables.
            if (subSelect != "")
                subJoin = String.Format(" LEFT OUTER JOIN {0} AS d ON (c.CODE=d.code AND c.site_id=d.site_id AND c.site_code=d.site_code AND d.site_code='{1}' and d.site_id='{2}' and d.sku_code in ({3}))", AppData.TB_ShopDetailMallSingle, mallCode, mallId, subSelect);           
            
            // select * over several joined tables returns columns with the same name more than
            // once. The fill gives later duplicates a numeric suffix, which is how sku_code1 below
            // refers to a second sku_code column.
            var sql = String.Format(@"
select 
    *
from 
    {0} as a,{1} as b,{2} as c{6}
where 
    a.code=b.code and a.code=c.code and 
    c.site_code='{3}' and 
    c.site_id='{4}' and 
    a.code in ({5})"
    , AppData.TB_Shop, AppData.TB_ShopDetail, AppData.TB_ShopDetailMall, mallCode, mallId, subCodes, subJoin);
            var ds = m.GetDataSet(sql, "data");            

            // Each row's mall-specific values are copied over the master columns (price, stock,
            // name, delivery), so callers read mall values under the usual names.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                try
                {
                    row["sprice"] = row["site_sprice"];
                    row["stock"] = row["site_stock"];
                    row["name"] = row["name3"];
                    row["deliv"] = row["deliv2"];
                    row["deliv_fee"] = row["deliv_fee2"];
                    // A string here means the left join found a single-SKU row. When there is no
                    // match the value is DBNull and these overrides are skipped. Without the join
                    // the column does not exist, the indexer throws, and the catch keeps the
                    // mall-level copies already made.
                    if (row["sku_code1"] is string)
                    {
                        row["slave_wdate"] = row["single_slave_wdate"];
                        row["name"] = row["single_name3"];
                        row["site_stock"] = row["single_site_stock"];
                        row["slave_state"] = row["single_slave_state"];
                        row["slave_state_old"] = row["single_slave_state_old"];
                        row["slave_reg_code"] = row["single_slave_reg_code"];
                        row["slave_reg_code_sub"] = row["single_slave_reg_code_sub"];
                        row["slave_reg_edate"] = row["single_slave_reg_edate"];

                        row["sku_code"] = row["sku_code1"];
                    }
                }
                catch
                {

                }
            }
            // AcceptChanges marks the overwritten values as original. The rows become Unchanged,
            // and later change tracking does not treat these copies as edits.
            ds.AcceptChanges();
            return ds;
        }


        /// <summary>
        /// 티몬용 상품상세정보를 저장해준다.
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="sitePath"></param>
        /// <param name="tcontent"></param>
        /// <param name="start"></param>
        /// <param name="srow"></param>
        /// <param name="insertdc"></param>
        /// <param name="updatedc"></param>
        public static void SaveAldalixContent(string filePath, string sitePath, string tcontent, int start, DataRow srow, ref Dictionary<string, string> insertdc, ref Dictionary<string, string> updatedc)
        {
            // Blank lines are dropped before indexing, so start counts only non-empty lines. Each
            // remaining line is expected as "key|value".
            var tmons = tcontent.Split(new String[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
            var stemp = "";
            var vtemp = "";
            var ftemp = "";

            for (int a = start; a < tmons.Length; ++a)
            {
                var _temps = tmons[a].Split(new String[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                // The key is lowercased and compared with img1 to img10, so "IMG3|..." updates the
                // img3 column. Lines with any other key are ignored.
                for (int b = 1; b <= 10; ++b)
                {
                    stemp = String.Format("img{0}", b);
                    if (stemp == _temps[0].ToLower())
                    {
                        vtemp = _temps[1].Trim();
                        ftemp = "";
                        // With no srow the current value is taken as empty, so any non-empty value
                        // counts as changed.
                        if (srow != null)
                            ftemp = getImageUrl(Convert.ToString(srow[stemp])).Trim();

                        // Nothing is written when the given value equals the current image URL, so
                        // images that are already in place are not saved again.
                        if (vtemp != ftemp)
                        {
                            // The marker value means delete. The current stored image is removed
                            // only if one exists, and the column is blanked in both dictionaries.
                            if (vtemp == "삭제")
                            {
                                if (!String.IsNullOrEmpty(ftemp))
                                    DelImage(Convert.ToString(srow[stemp]));
                                insertdc[stemp] = "";
                                updatedc[stemp] = "";
                            }
                            else
                            {
                                // The image is saved under the row's number followed by the slot
                                // index. For example, number 57 and slot 3 give "573". An empty
                                // return means the save failed, and the dictionaries keep their
                                // earlier values.
                                vtemp = SaveImage(vtemp, String.Format("{0}{1}", srow["number"], b), filePath + sitePath, 0, false);
                                if (vtemp != "")
                                {
                                    // filePath is removed, so the dictionaries hold the path
                                    // relative to the file root, for example sitePath plus the
                                    // file name.
                                    insertdc[stemp] = vtemp.Replace(filePath, "");
                                    updatedc[stemp] = vtemp.Replace(filePath, "");
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 상품의 마스터 데이터의 DataRow
        /// </summary>
        /// <param name="m"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public static DataRow GetProdDataMaster(BeatMysql m, string code)
        {
            try
            {
                // This joins the master and detail tables on code. EscapeCodeList accepts several
                // codes joined with "','", but only the first row is returned.
                var sql = String.Format("select * from {0} as a,{1} as b where a.code = b.code and a.code in ('{2}')", AppData.TB_Shop, AppData.TB_ShopDetail, EscapeCodeList(code));
                var ds = m.GetDataSet(sql, "data");
                // When nothing matches, Rows[0] throws, and the catch makes the method return
                // null.
                return ds.Tables[0].Rows[0];
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// 상품의 마스터 데이터의 DataSet
        /// </summary>
        /// <param name="m"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public static DataSet GetProdDataMasterField(BeatMysql m, string code)
        {
            try
            {
                // Only name, sprice and img1 are selected, so a list of codes can be read in one
                // query. Any error returns null instead of a DataSet.
                var sql = String.Format("select a.name,a.sprice,b.img1 from {0} as a,{1} as b where a.code = b.code and a.code in ('{2}')", AppData.TB_Shop, AppData.TB_ShopDetail, EscapeCodeList(code));
                var ds = m.GetDataSet(sql, "data");
                return ds;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// 상품의 이미지 데이터를 가져온다.
        /// </summary>
        /// <param name="m"></param>
        /// <param name="code"></param>
        /// <param name="ImageNo"></param>
        /// <param name="ImageSize"></param>
        /// <returns></returns>
        public static Image GetProdImgData(BeatMysql m, string code, int ImageNo, int ImageSize)
        {
            try
            {
                // ImageNo is an int inserted into the column name, so 2 selects img2.
                var sql = String.Format("select img{2} from {0} where code in ('{1}')", AppData.TB_ShopDetail, EscapeCodeList(code), ImageNo);
                var ds = m.GetDataSet(sql, "data");
                var row = ds.Tables[0].Rows[0];
                // The key passed on is "code/ImageNo" with "/size" added only for a positive size.
                // For example, P1, 2 and 300 give "P1/2/300", and size 0 gives "P1/2".
                var size = ImageSize > 0 ? string.Format("/{0}", ImageSize) : "";
                return CommonLib.DBFile.GetImage(m, Convert.ToString(row[string.Format("img{0}", ImageNo)]), String.Format("{0}/{1}{2}", code, ImageNo, size));
            }
            catch (Exception)
            {
            }
            return null;
        }        

        /// <summary>
        /// 카테고리 분류 - 규칙 반환
        /// </summary>
        /// <param name="cate_code"></param>
        /// <returns></returns>
        public static string GetCommpnCategoryRule(string cate_code)
        {
            // null and "" are returned unchanged. Any other value needs at least 8 characters, or
            // Substring throws ArgumentOutOfRangeException to the caller.
            if (String.IsNullOrEmpty(cate_code))
                return cate_code;
            // The first eight characters are split into four two-character levels, so "01020304"
            // becomes "01_02_03_04". Characters after the eighth are dropped.
            return String.Format("{0}_{1}_{2}_{3}", cate_code.Substring(0, 2), cate_code.Substring(2, 2), cate_code.Substring(4, 2), cate_code.Substring(6, 2));
        }

        /// <summary>
        /// ','로 이어진 값 목록의 각 값을 이스케이프한다.
        /// </summary>
        private static string EscapeCodeList(string list)
        {
            // Splitting on the whole "','" separator lets each value be escaped on its own while
            // the separators stay unescaped. For example, "A','B'C" becomes "A','B\'C". null is
            // treated as "".
            var items = (list ?? "").Split(new String[] { "','" }, StringSplitOptions.None);
            return String.Join("','", items.Select(o => MySqlHelper.EscapeString(o)).ToArray());
        }

        /// <summary>
        /// 쉼표로 이어진 값 목록의 각 값을 따옴표로 감싸고 이스케이프한다.
        /// </summary>
        private static string QuoteCodeList(string list)
        {
            var items = (list ?? "").Split(',');
            // Whitespace is trimmed before the quotes are stripped, so " 'A' , B" gives "'A','B'".
            // An empty or null list gives "''".
            return String.Join(",", items.Select(o => String.Format("'{0}'", MySqlHelper.EscapeString(o.Trim().Trim('\''))))
                .ToArray());
        }

    }
}
