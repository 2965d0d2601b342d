/*
 * Builds the DataSet used to send products to one mall: the main "data" table comes from the shop,
 * detail and mall-detail tables, and child tables are added beside it for settings, certificates,
 * options and some mall-specific data. GetProdDataSetForWorking first calls
 * UpdateDefaultShopDetailMall. It then picks one of several SELECTs by user flags, mall DLL code
 * and program version, and overwrites base columns with mall-level or split-product values row by
 * row. Image names are resolved to URLs in a first pass that also fills Imgdic, which the later
 * mall-specific image pass reads, so that order must be kept. The method returns null after a
 * message box when the group check or StartOptMatch fails.
 */
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using CommonData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Web;
using System.Windows.Forms;
using Renci.SshNet;
using CommonLib;
using System.Net.Json;
using EMPServer;
using EMP.Common;
using System.ServiceModel;
using Newtonsoft.Json;
using Microsoft.Office.Interop.Excel;
using WatiN.Core;
using System.Net.Mail;


namespace EMP
{
    public partial class ProdProcess
    {
        /// <summary>
        /// The codes are quoted and escaped into IN lists, so an empty codes array yields "in ()".
        /// fromState "그룹전송" switches to group mode, and sku_codes narrows the split-product join
        /// outside group mode.
        /// </summary>
        public static System.Data.DataSet GetProdDataSetForWorking(
            CommonLib.BeatMysql m,
            CommonData.DMall mall,
            string[] codes,
            string[] sku_codes = null,
            string fromState = "")
        {
            // This call runs before any read, with the mall code and ID, ProdState.판매대기, the same
            // codes and false, so the queries below see whatever it writes.
            UpdateDefaultShopDetailMall(m, mall.Code, mall.ID, ProdState.판매대기, codes, false);
            // When DLLCode is null or empty, the mall code stands in. The result chooses the
            // certificate rows and which mall-specific tables are loaded further down.
            string dllcode = string.IsNullOrEmpty(mall.DLLCode) ? mall.Code : mall.DLLCode;
            bool notDefault = dllcode == "B851";
            DataSet ds;
            string sql = "";
            string onjoincodes = "";
            // Each code is escaped and single-quoted, then joined with commas; for example
            // {"A1","B2"} becomes "'A1','B2'", and a null code becomes "''".
            string join = string.Join(",", (from o in codes.ToList<string>() select string.Format("'{0}'", MySql.Data.MySqlClient.MySqlHelper.EscapeString(o ?? ""))).ToArray());
            string mallCodeSql = MySql.Data.MySqlClient.MySqlHelper.EscapeString(mall.Code ?? "");
            string mallIdSql = MySql.Data.MySqlClient.MySqlHelper.EscapeString(mall.ID ?? "");
            string dllCodeSql = MySql.Data.MySqlClient.MySqlHelper.EscapeString(dllcode ?? "");

            //판매대기 그룹상품 그룹핑 시작
            if (fromState == "그룹전송")
            {
                //상품정보 가져오기 (대표선택시)
                string gsql = string.Format("select * from {0} where site_code = '{1}' and site_id ='{2}' and code in ({3})",
                    AppData.TB_ShopDetailMallSingle, mallCodeSql, mallIdSql, join);

                // In group mode, every split row of the selected codes for this mall is read
                // first, to check states and to collect their sku codes for the join.
                DataSet chk_group_ds = m.GetDataSet(gsql, AppData.TB_ShopDetailMallSingle);
                // All sku codes are collected here, and the next line keeps only those whose
                // single_slave_state is "판매대기"; comparing the two counts tells whether any split
                // row is in another state.
                string[] chk_group_code = chk_group_ds.Tables[0].AsEnumerable().Select(x => x.Field<string>("sku_code")).ToArray();
                string[] chk_group_code_1 = chk_group_ds.Tables[0].AsEnumerable().Where(x => Convert.ToString(x["single_slave_state"]) == "판매대기").Select(x => x.Field<string>("sku_code")).ToArray();

                // With three split rows of which two are "판매대기", the counts are 3 and 2, so the
                // message is shown and the method stops before running any query.
                if (chk_group_code.Count() != chk_group_code_1.Count())
                {
                    MessageBox.Show("그룹상품등록은 분리 상품이 모두 [판매대기] 상태일 경우 지원됩니다.( 일괄등록만 지원 )");
                    return null;
                }

                if (chk_group_code != null)
                {
                    // These sku codes limit the split join to the rows that passed the state
                    // check; with no split rows the string stays empty and no split join is added.
                    onjoincodes = string.Join(",", (from o in chk_group_code.ToList<string>() select string.Format("'{0}'", MySql.Data.MySqlClient.MySqlHelper.EscapeString(o ?? ""))).ToArray());
                }
            }
            //판매대기 그룹상품 그룹핑 끝
            else
            {
                //상품정보 가져오기 (리스트 더블클릭시 DLL 재가공)
                if (sku_codes != null)
                {
                    // Outside group mode, only explicitly passed sku codes limit the split join;
                    // if sku_codes is null, onjoincodes stays empty and the split columns are
                    // never copied.
                    onjoincodes = string.Join(",", (from o in sku_codes.ToList<string>() select string.Format("'{0}'", MySql.Data.MySqlClient.MySqlHelper.EscapeString(o ?? ""))).ToArray());
                }
            }

            // The same quoted codes are joined with "[:comma:]" instead of commas so the option
            // loading below can split them back into one quoted code per query, e.g.
            // "'A1'[:comma:]'B2'".
            string stocknoformat = string.Join("[:comma:]", (from o in codes.ToList<string>() select string.Format("'{0}'", MySql.Data.MySqlClient.MySqlHelper.EscapeString(o ?? ""))).ToArray());

            //slave정보 추가
            string sqljoin = "";
            // The split join aliases its table as f when the chosen SELECT wraps the mall detail
            // rows in the derived table e and as d otherwise, to match the alias that SELECT uses.
            if (onjoincodes != "")
            {
                //Lv1 숨김처리시 (분리상품)
                if (AppData.CheckEAS("m0020") || (notDefault && Convert.ToInt32(AppData.Version.Split('.').Last()) > 277))
                {
                    // This condition, m0020 or notDefault with a version above 277, is exactly the
                    // set of cases in which the SELECT below wraps the mall rows in e. The alias
                    // therefore always matches the query it is appended to.
                    sqljoin = string.Format(" LEFT OUTER JOIN {0} AS f ON (e.CODE=f.code AND e.site_id=f.site_id AND e.site_code=f.site_code AND f.site_code='{1}' and f.site_id='{2}' and f.sku_code in ({3}))", AppData.TB_ShopDetailMallSingle, mallCodeSql, mallIdSql, onjoincodes);
                }
                else
                {
                    // Used with the plain queries, which expose the mall detail table directly as
                    // c, so the split table takes the alias d there.
                    sqljoin = string.Format(" LEFT OUTER JOIN {0} AS d ON (c.CODE=d.code AND c.site_id=d.site_id AND c.site_code=d.site_code AND d.site_code='{1}' and d.site_id='{2}' and d.sku_code in ({3}))", AppData.TB_ShopDetailMallSingle, mallCodeSql, mallIdSql, onjoincodes);
                }

            }

            // The two user branches build the same two content-joining queries; they differ only
            // in the fallback, which uses INNER JOIN syntax here and comma joins in the other
            // branch.
            if (AppData.User.isSingle)
            {
                // The version check parses the last dot-separated segment of AppData.Version; for
                // "1.2.278" it reads 278, and since 278 > 277 this branch applies. A non-numeric
                // last segment makes Convert.ToInt32 throw.
                if ((notDefault || AppData.CheckEAS("m0020")) && Convert.ToInt32(AppData.Version.Split('.').Last()) > 277)
                {

                    // This query adds the mall content columns and slave_img1..10, and appends the
                    // split join ({7}).
                    sql = string.Format(@"
select * from {0} as a, {1} as b, (
    select c.*, d.content as slave_content, d.content2 as slave_content2, d.content3 as slave_content3, d.eng_content as slave_eng_content, d.china_content as slave_china_content, d.japan_content as slave_japan_content,
    d.img1 as slave_img1, d.img2 as slave_img2, d.img3 as slave_img3, d.img4 as slave_img4, d.img5 as slave_img5, d.img6 as slave_img6, d.img7 as slave_img7, d.img8 as slave_img8, d.img9 as slave_img9, d.img10 as slave_img10
    from {2} as c LEFT OUTER JOIN {3} as d on ( c.code=d.code and c.site_code=d.site_code and c.site_id=d.site_id )
    where c.site_code='{4}' and c.site_id='{5}'
) as e{7} 
where a.code=b.code and a.code=e.code and a.code in ({6})",
                        AppData.TB_Shop, AppData.TB_ShopDetail, AppData.TB_ShopDetailMall, AppData.TB_ShopDetailMallContent, mallCodeSql, mallIdSql, join, sqljoin);
                }
                else if (AppData.CheckEAS("m0020"))
                {
                    // Content columns only, without slave images; the split join ({7}) is
                    // appended in this branch.
                    sql = string.Format(@"
select * from {0} as a, {1} as b, (
    select c.*, d.content as slave_content, d.content2 as slave_content2, d.content3 as slave_content3, d.eng_content as slave_eng_content, d.china_content as slave_china_content, d.japan_content as slave_japan_content 
    from {2} as c LEFT OUTER JOIN {3} as d on ( c.code=d.code and c.site_code=d.site_code and c.site_id=d.site_id )
    where c.site_code='{4}' and c.site_id='{5}'
) as e{7}
where a.code=b.code and a.code=e.code and a.code in ({6})",
                       AppData.TB_Shop, AppData.TB_ShopDetail, AppData.TB_ShopDetailMall, AppData.TB_ShopDetailMallContent, mallCodeSql, mallIdSql, join, sqljoin);
                }
                else
                {
                    // The fallback reads no content or slave image columns, so the later content
                    // copy and slave image steps find no such columns and skip.
                    sql = string.Format(@"select * FROM {0} AS a INNER JOIN {1} AS b ON (a.code=b.code) INNER JOIN {2} AS c ON(a.code = c.code){6} WHERE c.site_code = '{3}' and c.site_id = '{4}' AND c.code in ({5})",
                        AppData.TB_Shop, AppData.TB_ShopDetail, AppData.TB_ShopDetailMall, mallCodeSql, mallIdSql, join, sqljoin);
                }
            }
            else
            {
                // In this branch every query appends sqljoin, which supplies the split columns
                // copied below.
                if ((notDefault || AppData.CheckEAS("m0020")) && Convert.ToInt32(AppData.Version.Split('.').Last()) > 277)
                {
                    sql = string.Format(@"
select * from {0} as a, {1} as b, (
    select c.*, d.content as slave_content, d.content2 as slave_content2, d.content3 as slave_content3, d.eng_content as slave_eng_content, d.china_content as slave_china_content, d.japan_content as slave_japan_content,
    d.img1 as slave_img1, d.img2 as slave_img2, d.img3 as slave_img3, d.img4 as slave_img4, d.img5 as slave_img5, d.img6 as slave_img6, d.img7 as slave_img7, d.img8 as slave_img8, d.img9 as slave_img9, d.img10 as slave_img10
    from {2} as c LEFT OUTER JOIN {3} as d on ( c.code=d.code and c.site_code=d.site_code and c.site_id=d.site_id )
    where c.site_code='{4}' and c.site_id='{5}'
) as e{7}
where a.code=b.code and a.code=e.code and a.code in ({6})",
                       AppData.TB_Shop, AppData.TB_ShopDetail, AppData.TB_ShopDetailMall, AppData.TB_ShopDetailMallContent, mallCodeSql, mallIdSql, join, sqljoin);
                }
                else if (AppData.CheckEAS("m0020"))
                {
                    sql = string.Format(@"
select * from {0} as a, {1} as b, (
    select c.*, d.content as slave_content, d.content2 as slave_content2, d.content3 as slave_content3, d.eng_content as slave_eng_content, d.china_content as slave_china_content, d.japan_content as slave_japan_content 
    from {2} as c LEFT OUTER JOIN {3} as d on ( c.code=d.code and c.site_code=d.site_code and c.site_id=d.site_id )
    where c.site_code='{4}' and c.site_id='{5}'
) as e{7}
where a.code=b.code and a.code=e.code and a.code in ({6})",
                       AppData.TB_Shop, AppData.TB_ShopDetail, AppData.TB_ShopDetailMall, AppData.TB_ShopDetailMallContent, mallCodeSql, mallIdSql, join, sqljoin);
                }
                else
                {
                    // Same rows as the INNER JOIN fallback for single users, written as comma
                    // joins, with the split join inserted after c.
                    sql = string.Format(@"select * from {0} as a,{1} as b,{2} as c{6} where a.code=b.code and a.code=c.code and c.site_code='{3}' and c.site_id='{4}' and a.code in ({5})",
                        AppData.TB_Shop, AppData.TB_ShopDetail, AppData.TB_ShopDetailMall, mallCodeSql, mallIdSql, join, sqljoin);
                }
            }

            // The table is named "data" and is also the first table, so later code uses Tables[0]
            // and Tables["data"] for the same table.
            ds = m.GetDataSet(sql, "data");
            if (onjoincodes != "")
            {
                //그룹키 컬럼 추가
                ds.Tables[0].Columns.Add("group_yn", typeof(string));
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    //분리상품일때
                    if (dr["sku_code1"] is string)
                    {
                        // Each single_* value from the split table replaces the matching product
                        // column, so the row is treated as that split product from here on.
                        dr["slave_wdate"] = dr["single_slave_wdate"];
                        dr["name"] = dr["single_name3"];
                        dr["site_stock"] = dr["single_site_stock"];
                        dr["slave_state"] = dr["single_slave_state"];
                        dr["slave_state_old"] = dr["single_slave_state_old"];
                        dr["slave_reg_code"] = dr["single_slave_reg_code"];
                        dr["slave_reg_code_sub"] = dr["single_slave_reg_code_sub"];
                        dr["slave_reg_edate"] = dr["single_slave_reg_edate"];
                        dr["sku_code"] = dr["sku_code1"];
                        dr["group_yn"] = "N";
                    }
                    //그룹상품일때
                    if (fromState == "그룹전송")
                    {
                        // In group mode every row is flagged "Y", even one already set to "N"
                        // above; outside group mode, unmatched rows keep a null group_yn.
                        dr["group_yn"] = "Y";
                    }
                }


            }
            // For this custom user, each row with a sku_code runs its own query; with 50 rows that
            // means 50 round trips.
            if (AppData.User.beldaroCustom)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    if (!string.IsNullOrEmpty(dr["sku_code"].ToString()))
                    {
                        string sql1 = string.Format("select * from {0} where site_code = '{1}' and site_id ='{2}' and sku_code='{3}'", AppData.TB_ShopDetailMallOpt,
                            mallCodeSql, mallIdSql, MySql.Data.MySqlClient.MySqlHelper.EscapeString(dr["sku_code"].ToString()));

                        DataSet cj_ds = m.GetDataSet(sql1, AppData.TB_ShopDetailMallOpt);
                        if (cj_ds.Tables.Count != 0 && cj_ds.Tables[0].Rows.Count != 0)
                        {
                            // Only the first matching option row's site_count is used; when
                            // nothing matches, stock_real keeps its value from the main query.
                            dr["stock_real"] = cj_ds.Tables[0].Rows[0]["site_count"];
                        }


                    }
                }
            }
            // The blob, optImg_URL and order columns are added after the fill, so they start empty
            // for every row and are filled later.
            ds.Tables["data"].Columns.Add("img1_blob", typeof(string));
            ds.Tables["data"].Columns.Add("img2_blob", typeof(string));
            ds.Tables["data"].Columns.Add("img3_blob", typeof(string));
            ds.Tables["data"].Columns.Add("img4_blob", typeof(string));
            ds.Tables["data"].Columns.Add("img5_blob", typeof(string));
            ds.Tables["data"].Columns.Add("img6_blob", typeof(string));
            ds.Tables["data"].Columns.Add("img7_blob", typeof(string));
            ds.Tables["data"].Columns.Add("img8_blob", typeof(string));
            ds.Tables["data"].Columns.Add("img9_blob", typeof(string));
            ds.Tables["data"].Columns.Add("img10_blob", typeof(string));
            ds.Tables["data"].Columns.Add("optImg_URL", typeof(string));
            ds.Tables["data"].Columns.Add("order_cnt", typeof(Int64));
            ds.Tables["data"].Columns.Add("order_amt", typeof(Int64));

            // Marks all rows as unchanged, so later reads of the row state see only the edits made
            // after this point.
            ds.AcceptChanges();

            // site_code is matched against the mall code and reg_id against the mall ID, both
            // already escaped above.
            sql = string.Format(@"select code,set_data from {0} where code in ({3}) and site_code='{1}' and reg_id='{2}'", AppData.TB_ShopSlave, mallCodeSql, mallIdSql, join);

            ds.Tables.Add("data_slave");
            m.FillDataSet(sql, "data_slave", ds, true);

            // The certificate rows are keyed by the DLL code rather than the mall code, and they
            // are ordered by number.
            sql = string.Format(@"select * from {0} where sitecode='{1}' order by number asc", AppData.TB_PcertInfo, dllCodeSql);
            ds.Tables.Add("data_cert");
            m.FillDataSet(sql, "data_cert", ds, true);

            // Imgdic maps each product code to its image URLs keyed "1" to "10"; the mall-specific
            // image tables read it further down.
            Dictionary<string, Dictionary<string, string>> Imgdic = new Dictionary<string, Dictionary<string, string>>();
            Dictionary<string, string> item = new Dictionary<string, string>();

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                string key = Convert.ToString(dr["code"]);
                string split_yn = Convert.ToString(dr["opt_type"]);
                // A new item dictionary is made for each row, but only the first row of a given
                // code reaches Imgdic.
                item = new Dictionary<string, string>();

                for (int i = 1; i <= 10; i++)
                {
                    // A missing imgN column or a throw from getImageUrl skips that index. Its key
                    // is then absent from item, so a later Imgdic lookup for it throws and is
                    // caught, leaving that blob null.
                    try
                    {
                        string imgname = Convert.ToString(dr["img" + i]);
                        string imgResult;
                        if (string.IsNullOrEmpty(imgname))
                        {
                            dr["img" + i + "_blob"] = "";
                        }
                        else
                        {
                            // getImageUrl turns the stored image name into the string placed in
                            // the blob column; empty names skip it and store "".
                            imgResult = getImageUrl(imgname);
                            dr["img" + i + "_blob"] = imgResult;
                        }
                        // item is rebuilt for each row and stored only for the first row of each
                        // code.
                        item.Add(i.ToString(), Convert.ToString(dr["img" + i + "_blob"]));
                    }
                    catch (Exception)
                    {
                    }
                }

                // The category, content, price, stock and delivery replacements run only for the
                // first row of each code; later rows with the same code keep the raw query values.
                if (Imgdic.ContainsKey(Convert.ToString(dr["code"])) == false)
                {
                    Imgdic.Add(Convert.ToString(dr["code"]), item);
                    item = new Dictionary<string, string>();

                    // With the m0023 setting on, the option image URL is built from the program's
                    // home URL and the path for this row's number; otherwise use_optImg is forced
                    // to 0.
                    if (AppData.CheckEAS("m0023"))
                    {
                        //옵션 이미지 경로
                        dr["optImg_URL"] = string.Format("{0}/{{0}}.jpg", AppData.User.ProgramData["homeurl"] + getOptImagePath(Convert.ToInt32(dr["number"])));
                    }
                    else
                    {
                        dr["use_optImg"] = 0;
                    }

                    // A manual category is used only when cate_code2 is non-empty and cate_manual
                    // is true, and it is converted for this mall. Otherwise GetMappedAutoCategory
                    // is given the row to set a mapped category.
                    if (!string.IsNullOrEmpty(Convert.ToString(dr["cate_code2"])) && Convert.ToBoolean(dr["cate_manual"]))
                    {
                        dr["cate_code"] = GetRealCategoryBySite(mall.Code, Convert.ToString(dr["cate_code2"]));
                    }
                    else
                    {
                        GetMappedAutoCategory(m, mall.Code, dr);
                    }

                    //Lv1 숨김처리시 (분리상품)
                    if (AppData.CheckEAS("m0020"))
                    {
                        // The content columns exist only in the two content-joining queries. The
                        // switch happens only when slave_content is non-empty, and then the other
                        // five content fields are copied even if empty.
                        if (ds.Tables[0].Columns.Contains("slave_content") && !string.IsNullOrEmpty(Convert.ToString(dr["slave_content"])))
                        {
                            dr["content"] = dr["slave_content"];
                            dr["content2"] = dr["slave_content2"];
                            dr["content3"] = dr["slave_content3"];
                            dr["eng_content"] = dr["slave_eng_content"];
                            dr["china_content"] = dr["slave_china_content"];
                            dr["japan_content"] = dr["slave_japan_content"];
                        }
                    }

                    //slave이미지 복사
                    if (notDefault && ds.Tables[0].Columns.Contains("slave_img1"))
                    {
                        for (int i = 1; i <= 10; i++)
                        {
                            try
                            {
                                string imgname = Convert.ToString(dr["slave_img" + i]);
                                if (!string.IsNullOrEmpty(imgname))
                                {
                                    string imgResult = getImageUrl(Convert.ToString(dr["slave_img" + i]));
                                    dr["slave_img" + i] = imgResult;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    // The statements in this try run in order, so a missing column stops the
                    // remaining assignments in the try for this row without an error.
                    try
                    {
                        //가격, 재고는 추가/삭제 에서 수정될수 있으므로 쇼핑몰정보에 있는 정보로 대체합니다.
                        dr["sprice"] = dr["site_sprice"];
                        dr["stock"] = dr["site_stock"];
                        // name becomes name3 here, which overwrites the single_name3 value copied
                        // for split rows above; stock still gets the split stock because
                        // site_stock was already replaced.
                        dr["name"] = dr["name3"];
                        //N마트에서의 배송정보 기본/업체별
                        dr["deliv"] = dr["deliv2"];
                        dr["deliv_fee"] = dr["deliv_fee2"];
                    }

                    catch
                    {
                    }
                }
            }
            // These two DLL codes load a mall-specific product table plus its own option table as
            // data_opt, instead of the generic option loading in the last branch.
            if (dllcode == "C003" || dllcode == "C010")
            {
                sql = string.Format("select * from {0} where code in ({1})", AppData.TB_ShopQoo10, join);
                ds.Tables.Add("data_qoo10");
                m.FillDataSet(sql, "data_qoo10", ds, true);

                ds.Tables["data_qoo10"].Columns.Add("img1_blob", typeof(string));
                ds.Tables["data_qoo10"].Columns.Add("img2_blob", typeof(string));
                ds.Tables["data_qoo10"].Columns.Add("img3_blob", typeof(string));
                ds.Tables["data_qoo10"].Columns.Add("img4_blob", typeof(string));
                ds.Tables["data_qoo10"].Columns.Add("img5_blob", typeof(string));
                ds.Tables["data_qoo10"].Columns.Add("img6_blob", typeof(string));
                ds.Tables["data_qoo10"].Columns.Add("img7_blob", typeof(string));
                ds.Tables["data_qoo10"].Columns.Add("img8_blob", typeof(string));
                ds.Tables["data_qoo10"].Columns.Add("img9_blob", typeof(string));
                ds.Tables["data_qoo10"].Columns.Add("img10_blob", typeof(string));

                sql = string.Format("select * from {0} where code in ({1}) order by code,type,rid,number asc", AppData.TB_ShopOptQoo10, join);
                ds.Tables.Add("data_opt");
                m.FillDataSet(sql, "data_opt", ds, true);

                foreach (DataRow dr in ds.Tables["data_qoo10"].Rows)
                {
                    for (int i = 1; i <= 10; i++)
                    {
                        try
                        {
                            // In "direct" mode each image name is resolved on its own. In other
                            // modes the column holds a reference into the main row's images:
                            // "image3" becomes "3" and is looked up as Imgdic[code]["3"].
                            if (Convert.ToString(dr["imgUseMode"]) == "direct")
                            {
                                string img = Convert.ToString(dr["img" + i]);
                                if (string.IsNullOrEmpty(img))
                                {
                                    dr["img" + i + "_blob"] = "";
                                }
                                else
                                {
                                    dr["img" + i + "_blob"] = getImageUrl(img);
                                }
                            }
                            else
                                dr["img" + i + "_blob"] = Imgdic[Convert.ToString(dr["code"])][Convert.ToString(dr["img" + i]).Replace("image", "")];
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            else if (dllcode == "C005")
            {
                // Same flow as the branch above, with a different mall-specific table, option
                // table and result table name.
                sql = string.Format("select * from {0} where code in ({1})", AppData.TB_ShopEnsogo, join);
                ds.Tables.Add("data_ensogo");
                m.FillDataSet(sql, "data_ensogo", ds, true);

                ds.Tables["data_ensogo"].Columns.Add("img1_blob", typeof(string));
                ds.Tables["data_ensogo"].Columns.Add("img2_blob", typeof(string));
                ds.Tables["data_ensogo"].Columns.Add("img3_blob", typeof(string));
                ds.Tables["data_ensogo"].Columns.Add("img4_blob", typeof(string));
                ds.Tables["data_ensogo"].Columns.Add("img5_blob", typeof(string));
                ds.Tables["data_ensogo"].Columns.Add("img6_blob", typeof(string));
                ds.Tables["data_ensogo"].Columns.Add("img7_blob", typeof(string));
                ds.Tables["data_ensogo"].Columns.Add("img8_blob", typeof(string));
                ds.Tables["data_ensogo"].Columns.Add("img9_blob", typeof(string));
                ds.Tables["data_ensogo"].Columns.Add("img10_blob", typeof(string));

                sql = string.Format("select * from {0} where code in ({1}) order by code,type,rid,number asc", AppData.TB_ShopOptEnsogo, join);
                ds.Tables.Add("data_opt");
                m.FillDataSet(sql, "data_opt", ds, true);

                foreach (DataRow dr in ds.Tables["data_ensogo"].Rows)
                {
                    for (int i = 1; i <= 10; i++)
                    {
                        try
                        {
                            if (Convert.ToString(dr["imgUseMode"]) == "direct")
                            {
                                string img = Convert.ToString(dr["img" + i]);
                                if (string.IsNullOrEmpty(img))
                                {
                                    dr["img" + i + "_blob"] = "";
                                }
                                else
                                {
                                    dr["img" + i + "_blob"] = getImageUrl(img);
                                }
                            }
                            else
                                dr["img" + i + "_blob"] = Imgdic[Convert.ToString(dr["code"])][Convert.ToString(dr["img" + i]).Replace("image", "")];
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            else
            {
                // Option loading is tried up to three times. A pass stops the loop when it yields
                // more than one row or a single row of type NONE; zero rows or a single row of
                // another type go on to the next pass.
                for (int i = 0; i < 3; i++)
                {
                    StringBuilder sql1;
                    sql1 = new StringBuilder();
                    bool AutoMatchToItem = false;

                    // Each piece is one quoted code, e.g. "'A1'", so every code gets its own
                    // existence check against the mall option table.
                    foreach (string item1 in stocknoformat.Split(new[] { "[:comma:]" }, StringSplitOptions.None))
                    {

                        // " UNION " is inserted only once the builder already holds a query, so
                        // the first matching code adds no leading UNION.
                        if (sql1.Length > 1)
                        {
                            sql1.Append(" UNION ");
                        }

                        string stock_sql = string.Format(@"
                            select * from {0}  where site_code ='{1}' and site_id = '{2}' and 
                            sku_code in (select sku_code from {3} where code in ({4}) order by rid,number asc )
                        ", AppData.TB_ShopDetailMallOpt, mallCodeSql, mallIdSql, AppData.TB_ShopOpt, item1);

                        DataSet stock_ds = new DataSet();
                        stock_ds = m.GetDataSet(stock_sql, AppData.TB_ShopDetailMallOpt);

                        if (stock_ds.Tables.Count != 0 && stock_ds.Tables[0].Rows.Count > 0)
                        {

                            // Once any code has mall option rows, the fallback below is skipped.
                            // Codes without mall option rows then add nothing, so their generic
                            // options are left out of this pass.
                            AutoMatchToItem = true;

                            // The option columns come from the shop option table, while stock_real
                            // is taken from the mall option table's site_count for the same sku.
                            string sql2 = string.Format(@" select 
                            `number`, `type`, `code`, `opt1`, `opt2`, `opt3`, `price`, `stock`,a.site_count as stock_real, `stock_start`, `stock_ready`, `stock_safe`, `manage_code`, `soldout`, `wdate`, `misc1`, `misc2`, `misc3`, `misc4`, `barcode`, `barcode_user`, `company`, `weight`, `rid`, a.sku_code, `stock_buy`
                            from {0} as b , {1} as a where a.sku_code = b.sku_code and a.site_code = '{2}' and a.site_id = '{3}' and b.sku_code in (select sku_code from {0} where code in ({4})
                            )", AppData.TB_ShopOpt, AppData.TB_ShopDetailMallOpt, mallCodeSql, mallIdSql, item1);

                            sql1.Append(sql2);
                        }
                    }

                    if (AutoMatchToItem == false)
                    {
                        // The fallback turns the markers back into commas, "'A1'[:comma:]'B2'"
                        // into "'A1','B2'", and reads the shop options of every code.
                        string sql3 = string.Format("select  * from {0} where code IN ({1}) order by code,type,rid,number asc", AppData.TB_ShopOpt, stocknoformat.ToString().Replace("[:comma:]", ","));
                        sql1.Append(sql3);
                    }
                    sql = sql1.ToString();

                    // The table is created only on the first pass, so later passes fill the same
                    // data_opt table.
                    if (!ds.Tables.Contains("data_opt"))
                    {
                        ds.Tables.Add("data_opt");
                    }
                    // This is the only fill in the method that passes false as the last argument;
                    // the row-count checks below read whatever data_opt holds after it.
                    m.FillDataSet(sql, "data_opt", ds, false);

                    if (ds.Tables["data_opt"].Rows.Count == 1 && ds.Tables["data_opt"].Rows.Count != 0)
                    {
                        // The type is compared rather than the option name, as the existing note
                        // says, because names may contain spaces. Equals also needs the cell to be
                        // the string "NONE".
                        if (ds.Tables["data_opt"].Rows[0]["type"].Equals("NONE")) // 옵션명에 공백이 들어갈 수 있으므로 타입 비교
                        {
                            break;
                        }
                        continue;
                    }
                    else if (ds.Tables["data_opt"].Rows.Count > 1)
                    {
                        break;
                    }
                }
            }
            // For this custom flag and DLL code, option rows are joined to their detail rows on
            // code, opt1 and opt2, in option number order.
            if (AppData.User.coupangCustom && dllcode == "B378")
            {
                sql = string.Format(@"select * from {0} a,{1} b where a.code in({2}) and a.code=b.code and a.opt1=b.opt1 and a.opt2=b.opt2 order by a.number", AppData.TB_ShopOptCoupang, AppData.TB_ShopDetailCoupang, join);
                ds.Tables.Add("data_coupang_opt");
                m.FillDataSet(sql, "data_coupang_opt", ds, true);
            }
            if (AppData.User.beldaroCustom && dllcode == "A004")
            {

                //cj
                if (mall.ID == "test" || mall.ID == "beldaro01")
                {
                    sql = string.Format("select * from {0} where code in ({1}) and site_id='{2}'", AppData.TB_ShopDetailMallCJ, join, mallIdSql);
                    ds.Tables.Add("data_cj");
                    m.FillDataSet(sql, "data_cj", ds, true);

                    // The order data is read through a second connection built from the user
                    // connection. The using block disposes it once data_cj_order is filled.
                    using (CommonLib.BeatMysql m1 = new CommonLib.BeatMysql(AppData.User.UserConn, null))
                    {
                        // Order inventory is taken only for orders with api_call 0 on this site
                        // and mall whose master_code is one of the requested codes.
                        sql = string.Format("select * from {0} where order_pk in(select number from {1} where api_call=0 and site_code='{2}' and site_id='{3}' and master_code in ({4}))",
                            AppData.TB_OrderInven, AppData.TB_Order, dllCodeSql, mallIdSql, join);
                        ds.Tables.Add("data_cj_order");
                        m1.FillDataSet(sql, "data_cj_order", ds, true);
                    }
                }
            }

            //11번가
            if (AppData.User.beldaroCustom && dllcode == "A112")
            {
                // Only one fixed mall ID loads this mall-specific detail table, filtered by the
                // requested codes and the mall ID.
                if (mall.ID == "beldaro11st")
                {
                    sql = string.Format("select * from {0} where code in ({1}) and site_id='{2}'", AppData.TB_ShopDetailMall11ST, join, mallIdSql);
                    ds.Tables.Add("data_11st");
                    m.FillDataSet(sql, "data_11st", ds, true);
                }


            }

            // 매칭오류 발생시, 예외처리
            RioTuple<bool, string> result = StartOptMatch(m, ds, mall);
            // StartOptMatch works on the finished DataSet. When it reports failure, its message is
            // shown and null is returned, the same result as a failed group check, so callers
            // cannot tell the two apart.
            if (!result.t1)
            {
                MessageBox.Show(result.t2);
                return null;
            }

            // A second AcceptChanges marks all later edits, such as image URLs and copied columns,
            // as unchanged before the DataSet is returned.
            ds.AcceptChanges();
            return ds;
        }
    }
}
