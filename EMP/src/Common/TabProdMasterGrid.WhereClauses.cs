/*
 * Builds SQL WHERE fragments for the product grid queries. It combines the parent TabProd's filter
 * state, the main form's search controls (Program.mf) and the logged-in user's mall list.
 * GetWhereStringFromShop is static and receives the instance's members as parameters. It collects
 * conditions in a list and joins them with AND, giving "1" when none apply and "" when
 * CommonCateList is null or an exception occurs. The SQLSelectType argument switches off groups of
 * conditions, and some search-field choices hand the list to GetWhereString2 and return early.
 * GetWhereStringFromShopDetailMall builds the join-level conditions on aliases b and c, while the
 * first method's conditions use alias a for the product row.
 */
using System;
using CommonLib;
using C1.Win.C1FlexGrid;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Net.Json;
using System.Web;
using CommonData;
using C1.Win.C1Command;
using MySql.Data.MySqlClient;
using System.Data;

namespace EMP.Common
{
    public partial class TabProdMasterGrid : UserControl, IPrintable, ISelectable, IPrintable2, IPrintable4, IPrintableSingleTable
    {
        /// <summary>
        /// Passed on to GetWhereString2 when the chosen keyword search needs conditions built there
        /// instead of plain LIKE terms.
        /// </summary>
        private BeatMysql m_prod { get; }
        // 판매처: 전체(null)
        public CommonData.DMall Mall { get; set; }
        /// <summary>
        /// Source of the filter state both builders read: category lists, multi-search codes, state
        /// selection, and sp1, whose Enabled flag gates every condition taken from the main form's
        /// controls.
        /// </summary>
        public TabProd ParentTabProd { get; private set; }

        /// <summary>
        /// Static, so the caller's m_prod, ParentTabProd and Mall arrive as arguments; a null Mall
        /// means no mall was picked and every mall in AppData.User.Malls is used for the state
        /// filter.
        /// </summary>
        static private string GetWhereStringFromShop(SQLSelectType type, string AddOnWhere, BeatMysql m_prod, TabProd ParentTabProd, CommonData.DMall Mall)
        {
            try
            {
                List<string> prodWhere = new List<string>();                

                // A null category list ends the build with an empty string, which differs from the
                // "1" returned when the list exists but no condition applies.
                if (ParentTabProd.CommonCateList == null)
                {
                    return "";
                }
                // For 카운팅_셀렉트 the category, my-category, owner and state conditions are all
                // skipped; the supplier, multi-search and form filters below still apply.
                if (type != SQLSelectType.카운팅_셀렉트)
                {
                    //카테코드 조건
                    if (!ParentTabProd.CommonCateList.Any(o => o.Key == "전체") && ParentTabProd.CommonCateList.Count > 0)
                    {
                        // Each category becomes one OR alternative, and any "전체" entry disables
                        // the whole category filter.
                        List<string> prodOr = new List<string>();
                        foreach (var cate in ParentTabProd.CommonCateList)
                        {
                            // "미지정" matches both an empty code and '00000000'; for other keys a
                            // true Value means an exact match and false a prefix match, e.g. key
                            // "0102" with false gives a.cate_code like '0102%'.
                            if (cate.Key == "미지정")
                            {
                                prodOr.Add("a.cate_code = ''");
                                prodOr.Add("a.cate_code = '00000000'");
                            }
                            else
                            {
                                if (cate.Value)
                                {
                                    prodOr.Add(string.Format("a.cate_code = '{0}'", MySqlHelper.EscapeString(cate.Key ?? "")));
                                }
                                else
                                {
                                    prodOr.Add(string.Format("a.cate_code like '{0}%'", MySqlHelper.EscapeString(cate.Key ?? "")));
                                }
                            }
                        }
                        // Wrapping the OR list in parentheses keeps it a single term once the list
                        // is joined with AND.
                        prodWhere.Add(string.Format("({0})", string.Join(" or ", prodOr.ToArray())));
                    }
                    //내카테코드 조건
                    if (!ParentTabProd.MyCateList.Any(o => o == "전체") && ParentTabProd.MyCateList.Count > 0)
                    {
                        // Entries may themselves hold several ids joined by '|', so joining and
                        // re-splitting flattens them and Distinct drops repeats: ["T1|T2","T2"]
                        // becomes (a.tid = 'T1' or a.tid = 'T2').
                        string temp = string.Join("|", ParentTabProd.MyCateList.ToArray());
                        prodWhere.Add(string.Format("({0})", string.Join(" or ", temp.Split('|').Distinct().Select(o =>
                        {
                            return string.Format("a.tid = '{0}'", MySqlHelper.EscapeString(o ?? ""));
                        }).ToArray())));
                    }

                    //특정 프로그램 버전 전용 처리
                    if (AppData.User.ProgramVersion == "EMP LEADERS" && !string.IsNullOrEmpty(ParentTabProd.ReadersProdOwner))
                    {
                        // Added only when ProgramVersion equals that exact string and
                        // ReadersProdOwner is non-empty; the column has no alias, unlike the other
                        // product conditions.
                        prodWhere.Add(string.Format("leaders_ownerYN = '{0}'", MySqlHelper.EscapeString(ParentTabProd.ReadersProdOwner)));
                    }

                    //상품 모드일때, 상품 검색창 흐림/선택 상태일떄 판매처 상태 조건 추가
                    if (ParentTabProd.MasterMode && !ParentTabProd.SearchNowStateAll && type != SQLSelectType.카운팅_상품상태별건수)
                    {
                        // The state filter runs only in MasterMode, when not all states are
                        // selected, and not for 카운팅_상품상태별건수; selecting NONE_STATE skips it
                        // entirely.
                        if (!ParentTabProd.SearchNowState.Any(o => o == CommonData.ProdState.NONE_STATE))
                        {
                            // "1" keeps the subquery's mall condition a no-op when no user mall
                            // matches; otherwise each mall becomes a (code, id) pair, e.g. ('X',
                            // 'y').
                            string setMalls = "1";
                            if (Mall == null)
                            {
                                //판매처 검색창에서 선택하지 않았을때
                                string[] targetMalls = AppData.User.Malls.Select(o => string.Format("('{0}', '{1}')", o.Code, o.ID)).ToArray();
                                if (targetMalls.Length > 0)
                                {
                                    setMalls = string.Format("(site_code, site_id) IN ({0})", string.Join(",", targetMalls));
                                }
                            }
                            else
                            {
                                //판매처 검색창에서 선택했을때
                                string[] targetMalls = AppData.User.Malls.Where(o => o.Code == Mall.Code).Select(o => string.Format("('{0}', '{1}')", o.Code, o.ID)).ToArray();
                                // With a mall chosen, only the user's malls sharing its Code are
                                // listed, so several accounts on one mall all take part.
                                if (targetMalls.Length > 0)
                                {
                                    setMalls = string.Format("(site_code, site_id) IN ({0})", string.Join(",", targetMalls));
                                }
                            }

                            var tmp = ParentTabProd.SearchNowState.AsEnumerable();
                            var stateCond = tmp.Select(o =>
                            {
                                // For each selected state, a correlated subquery gathers the
                                // distinct slave_state values of this product's mall rows within
                                // setMalls, and FIND_IN_SET tests membership; a product passes if
                                // any of those rows has any selected state.
                                return string.Format("FIND_IN_SET('{2}',(select group_concat(distinct slave_state) as state from {0} where code = a.code and {1} group by code)) > 0", AppData.TB_ShopDetailMall, setMalls, o.ToString());
                            }).ToArray();

                            if (stateCond.Count() > 0)
                            {
                                    // The alternatives are ORed inside one pair of parentheses so
                                    // they form a single AND term.
                                    prodWhere.Add(string.Format("({0}{1})", string.Join(" OR ", stateCond), tmp.Any(o => o == CommonData.ProdState.NONE_STATE) ? " OR 1" : ""));
                            }
                        }
                    }
                }

                //거래처 로그인의 경우 거래처=로그인아이디 상품만
                if (AppData.User.AMPUserLevel == "거래처")
                {
                    // This sits outside the type checks, so it also restricts every counting query
                    // to rows whose customer equals the user id.
                    prodWhere.Add(string.Format("a.customer = '{0}'", MySqlHelper.EscapeString(Convert.ToString(AppData.User.UserID))));
                }

                //다중검색 했을때
                if (ParentTabProd.MultiSearchType.Equals("code") && ParentTabProd.MultiSearchCodes.Length > 0)
                {
                    //램파일 상의 ERP코드
                    prodWhere.Add(string.Format("a.code in ({0})", string.Join(",", ParentTabProd.MultiSearchCodes.ToList().Select(o => string.Format("'{0}'", MySqlHelper.EscapeString(o ?? ""))).ToArray())));
                }
                else if (ParentTabProd.MultiSearchType.Equals("slave_reg_code") && ParentTabProd.MultiSearchCodes.Length > 0)
                {
                    //판매처의 판매자관리코드
                    prodWhere.Add(string.Format("(select count(*) as cnt from {0} where code = a.code and slave_reg_code in ({1})) > 0", AppData.TB_ShopDetailMall, string.Join(",", ParentTabProd.MultiSearchCodes.ToList().Select(o => string.Format("'{0}'", MySqlHelper.EscapeString(o ?? ""))).ToArray())));
                }
                else if (ParentTabProd.MultiSearchType.Equals("sku_code") && ParentTabProd.MultiSearchCodes.Length > 0)
                {
                    //바코드
                    prodWhere.Add(string.Format("((select count(*) as cnt from {1} as opt where code = a.code and opt.sku_code in ({0})) > 0 OR a.sku_code in ({0}))", string.Join(",", ParentTabProd.MultiSearchCodes.ToList().Select(o => string.Format("'{0}'", MySqlHelper.EscapeString(o ?? ""))).ToArray()), AppData.TB_ShopOpt));
                }

                //사용기간 검색했을 때
                if (!string.IsNullOrEmpty(Program.mf.ProdSdate.Text) && ParentTabProd.sp1.Enabled == true)
                {
                    // For 카운팅 or the "wdate" flag, the column named by the flag's Tag is compared
                    // on the product row; the range is widened to whole days with 00:00:00 and
                    // 23:59:59.
                    if ((SQLSelectType.카운팅 == type) || Program.mf.ProdDateFlag.SelectedItem.Tag.ToString() == "wdate")
                    {
                        prodWhere.Add(string.Format("({0} between '{1} 00:00:00' and '{2} 23:59:59')", Program.mf.ProdDateFlag.SelectedItem.Tag.ToString(), Program.mf.ProdSdate.Value.ToString("yyyy-MM-dd"), Program.mf.ProdEdate.Value.ToString("yyyy-MM-dd")));
                    }
                    else
                    {
                        // mdate 기준일경우
                        string[] targetMalls = AppData.User.Malls.Select(o => string.Format("('{0}', '{1}')", o.Code, o.ID)).ToArray();
                        // An empty setMalls appends nothing, so the date subquery then covers mall
                        // rows of every site.
                        string setMalls = "";
                        if (targetMalls.Length > 0)
                        {
                            setMalls = string.Format("and (c.site_code, c.site_id) IN ({0})", string.Join(",", targetMalls));
                        }

                        // Other date flags are matched on the mall detail rows (alias c), and a
                        // product passes if any of its rows in the user's malls falls in the
                        // range.
                        prodWhere.Add(string.Format("a.code in (select code from {0} as c where {1} between '{2} 00:00:00' and '{3} 23:59:59' {4})", AppData.TB_ShopDetailMall, Program.mf.ProdDateFlag.SelectedItem.Tag.ToString(), Program.mf.ProdSdate.Value.ToString("yyyy-MM-dd"), Program.mf.ProdEdate.Value.ToString("yyyy-MM-dd"), setMalls));
                    }
                }

                //검색 플래그 처리
                if (Program.mf.ProdStockFlag.SelectedIndex > 0 && ParentTabProd.sp1.Enabled == true)
                {
                    // Index 0 of each flag combo means no filter; a Tag of "y" gives stock>0 and
                    // any other Tag gives stock<=0.
                    prodWhere.Add(Program.mf.ProdStockFlag.SelectedItem.Tag.ToString().Equals("y") ? string.Format("a.stock>0") : string.Format("a.stock<=0"));
                }
                // Same rule as the stock flag, applied to the buy column.
                if (Program.mf.ProdBuyFlag.SelectedIndex > 0 && ParentTabProd.sp1.Enabled == true)
                {
                    prodWhere.Add(Program.mf.ProdBuyFlag.SelectedItem.Tag.ToString().Equals("y") ? string.Format("a.buy>0") : string.Format("a.buy<=0"));
                }
                if (Program.mf.ProdDelivFlag.SelectedIndex > 0 && ParentTabProd.sp1.Enabled == true)
                {
                    // The Tag value is used directly as the delivery value to match.
                    prodWhere.Add(string.Format("a.deliv = '{0}'", MySqlHelper.EscapeString(Program.mf.ProdDelivFlag.SelectedItem.Tag.ToString())));
                }
                if (Program.mf.ProdOptTypeFlag.SelectedIndex > 0 && ParentTabProd.sp1.Enabled == true)
                {
                    // A Tag carrying "optImg" or "use_coupang" selects that column and the rest of
                    // the Tag is the value, e.g. "optImg1" gives a.use_optImg = '1'; any other Tag
                    // is matched against opt_type.
                    string targetVal = Convert.ToString(Program.mf.ProdOptTypeFlag.SelectedItem.Tag);
                    if (targetVal.Contains("optImg"))
                    {
                        prodWhere.Add(string.Format("a.use_optImg = '{0}'", MySqlHelper.EscapeString(targetVal.Replace("optImg", ""))));
                    }
                    else if (targetVal.Contains("use_coupang"))
                    {
                        prodWhere.Add(string.Format("a.use_coupang = '{0}'", MySqlHelper.EscapeString(targetVal.Replace("use_coupang", ""))));
                    }
                    else
                    {
                        prodWhere.Add(string.Format("a.opt_type = '{0}'", MySqlHelper.EscapeString(targetVal)));
                    }
                }
                if (Program.mf.ProdAddOptFlag.SelectedIndex > 0 && ParentTabProd.sp1.Enabled == true)
                {
                    // The Tag "y" maps to '1' and anything else to '0'.
                    string targetVal = Convert.ToString(Program.mf.ProdAddOptFlag.SelectedItem.Tag).Equals("y") ? "1" : "0";
                    prodWhere.Add(string.Format("a.use_addopt = '{0}'", targetVal));
                }
                if (Program.mf.ProdSiilDataFlag.SelectedIndex > 0 && ParentTabProd.sp1.Enabled == true)
                {
                    // Same y/1, other/0 mapping, applied to use_siil_data.
                    string targetVal = Convert.ToString(Program.mf.ProdSiilDataFlag.SelectedItem.Tag).Equals("y") ? "1" : "0";
                    prodWhere.Add(string.Format("a.use_siil_data = '{0}'", targetVal));
                }
                if (Program.mf.ProdCustomerFlag.SelectedIndex > 0 && ParentTabProd.sp1.Enabled == true)
                {
                    string targetVal = Convert.ToString(Program.mf.ProdCustomerFlag.SelectedItem.Tag);
                    // "-my-" selects products with an empty customer, "-my2-" those with any
                    // customer, and any other Tag an exact customer match.
                    if (targetVal.Equals("-my-"))
                    {
                        prodWhere.Add(string.Format("a.customer = ''"));
                    }
                    else if (targetVal.Equals("-my2-"))
                    {
                        prodWhere.Add(string.Format("a.customer != ''"));
                    }
                    else
                    {
                        prodWhere.Add(string.Format("a.customer = '{0}'", MySqlHelper.EscapeString(targetVal)));
                    }
                }
                if (Program.mf.ProdWidFlag.SelectedIndex > 0 && ParentTabProd.sp1.Enabled == true)
                {
                    // The Tag is matched against the wid column as given.
                    prodWhere.Add(string.Format("a.wid = '{0}'", MySqlHelper.EscapeString(Convert.ToString(Program.mf.ProdWidFlag.SelectedItem.Tag))));
                }

                //검색조건 처리
                if (!string.IsNullOrEmpty(Program.mf.ProdKeyword.Text) && ParentTabProd.sp1.Enabled == true)
                {
                    // Keyword search applies only with a non-empty keyword; the keyword is trimmed
                    // and escaped before each LIKE.
                    List<string> fieldOr = new List<string>();

                    string[] fields;
                    // The "part" search type builds LIKE terms here, while any other type is
                    // handed entirely to GetWhereString2.
                    if (Program.mf.ProdSearchType.SelectedItem.Tag.ToString().Equals("part"))
                    {
                        string targetSearchField = Program.mf.ProdSearchFlag.SelectedItem.Tag.ToString();
                        if (targetSearchField == "all")
                        {
                            // 기본값
                            List<string> tmp = new List<string>();
                            // For "all", the field list comes from the ProdSearchFlag items' Tags,
                            // each possibly listing several comma-separated columns. The "all"
                            // item and opt, name3, sku_code, Selname and barcode fields are
                            // skipped, and slave_reg_code is kept only for 카운팅.
                            foreach (C1.Win.C1Ribbon.RibbonItem item in Program.mf.ProdSearchFlag.Items)
                            {
                                if (item.Tag.ToString() == "all" || item.Tag.ToString().Contains("opt") || item.Tag.ToString().Contains("name3") || item.Tag.ToString().Contains("sku_code") || item.Tag.ToString().Contains("Selname")) { continue; }
                                if (item.Tag.ToString().Contains("slave_reg_code") && type != SQLSelectType.카운팅) continue;

                                // 바코드는 전체 검색에는 포함되지 않음
                                if (item.Tag.ToString().Contains("barcode")) { continue; }
                                
                                // Item order is kept here, which matters because the loop below
                                // stops at the first note2 field.
                                tmp.AddRange(item.Tag.ToString().Split(','));
                            }
                            fields = tmp.ToArray();
                            tmp = null;
                        }
                        else
                        {
                            // These fields need conditions from GetWhereString2, so the method
                            // returns right after it; AddOnWhere is still appended before the
                            // return.
                            if (targetSearchField.Contains("opt") || targetSearchField.Equals("sku_code") || targetSearchField.Contains("Selname") || targetSearchField.Contains("barcode"))
                            {
                                // 옵션명 or sku_code의 경우 prodWhere에 제공하는 하것이 아닌 별도 테이블 조인을 진행해야 하므로 다른 메소드를 이용해 쿼리 생성 (16.05.17 기준)
                                string targetMasterOpt = "";
                                // The checks run in this order, so a Tag containing both "opt" and
                                // "sku_code" is treated as "opt".
                                if (targetSearchField.Contains("opt"))
                                {
                                    targetMasterOpt = "opt";
                                }
                                else if (targetSearchField.Contains("sku_code"))
                                {
                                    targetMasterOpt = "sku_code";
                                }
                                else if (targetSearchField.Contains("Selname"))
                                {
                                    targetMasterOpt = "Selname";
                                }
                                else if (targetSearchField.Contains("barcode"))
                                {
                                    targetMasterOpt = "barcode";
                                }
                                // GetWhereString2 receives the list built so far, and its returned
                                // list replaces prodWhere.
                                prodWhere = TabProdMasterGrid.GetWhereString2(prodWhere, "part", targetMasterOpt, m_prod);
                                if (!string.IsNullOrEmpty(AddOnWhere)) prodWhere.Add(AddOnWhere);
                                return prodWhere.Count > 0 ? string.Join(" AND ", prodWhere.ToArray()) : "1";
                            }
                            // A single chosen field may still name several columns separated by
                            // commas, each getting its own LIKE term.
                            fields = targetSearchField.Split(',');
                        }
                        

                        if (fields.Length > 0)
                        {
                            foreach (string o in fields)
                            {
                                // 전체 검색에서 note2 항목을 만나면 for문 종료
                                if (targetSearchField == "all" && o.Contains("note2")) { break; }

                                fieldOr.Add(string.Format("{0} like '%{1}%'", o, MySqlHelper.EscapeString(Program.mf.ProdKeyword.Text.Trim())));
                            }

                            if (fieldOr.Count > 0)
                            {
                                // Outside 카운팅, the site pairs limit mall-detail subqueries to the
                                // user's malls.
                                if (type != SQLSelectType.카운팅)
                                {
                                    // 카운팅이 아닌 경우
                                    string[] sites = AppData.User.Malls.Select(o => string.Format("('{0}','{1}')", o.Code, o.ID)).ToArray();
                                    // These columns belong to TB_ShopDetailMall, so the LIKE terms
                                    // go into a correlated count subquery instead of the product
                                    // row.
                                    if (targetSearchField.Contains("slave_reg_code") || targetSearchField.Contains("name3") || targetSearchField.Contains("note2"))
                                    {
                                        prodWhere.Add(string.Format("(select count(*) as cnt from {2} where code = a.code and {0} and {1}) > 0", string.Format("({0})", string.Join(" OR ", fieldOr.ToArray())), string.Format("(site_code, site_id) IN ({0})",string.Join(",",sites)), AppData.TB_ShopDetailMall));
                                    }
                                    else
                                    {
                                        if (targetSearchField == "all")
                                        {
                                            // For "all", one extra alternative searches name3,
                                            // slave_reg_code and note2 in the product's mall rows,
                                            // which the field loop above left out.
                                            fieldOr.Add(string.Format("(select count(*) as cnt from {1} where code = a.code and {0}) > 0", string.Format("(({0} OR {1} OR {2}) and {3})", string.Format("name3 like '%{0}%'", MySqlHelper.EscapeString(Program.mf.ProdKeyword.Text.Trim())), string.Format("slave_reg_code like '%{0}%'", MySqlHelper.EscapeString(Program.mf.ProdKeyword.Text.Trim())), string.Format("note2 like '%{0}%'", MySqlHelper.EscapeString(Program.mf.ProdKeyword.Text.Trim())), string.Format("(site_code, site_id) IN ({0})", string.Join(",", sites))), AppData.TB_ShopDetailMall));
                                        }//16.07.11 제조사, 브랜드, 모델명을 단독 혹은 모두 선택해서 검색할 경우 상품명LIKE검색
                                        else if (targetSearchField == "a.name,a.name2,a.model")
                                        {
                                            // These terms use aliases q and e, so the enclosing
                                            // query must define both for this search to run.
                                            fieldOr.Add(string.Format("(a.code = q.code and (q.prodTitle_1 like '%{0}%' || q.modelTitle_1 like '%{0}%'))", MySqlHelper.EscapeString(Program.mf.ProdKeyword.Text.Trim())));
                                            fieldOr.Add(string.Format("(a.code = e.code and e.name like '%{0}%')", MySqlHelper.EscapeString(Program.mf.ProdKeyword.Text.Trim())));
                                            if (AppData.User.isSingle)
                                            {
                                                // Single-mode users also match products whose
                                                // shop_detail_mall_single rows have single_name3
                                                // containing the keyword.
                                                fieldOr.Add(string.Format("(select count(*) as cnt2 from shop_detail_mall_single where code = a.code and ((single_name3 LIKE '%{0}%')) > 0)", MySqlHelper.EscapeString(Program.mf.ProdKeyword.Text.Trim())));
                                            }
                                        }
                                        prodWhere.Add(string.Format("({0})", string.Join(" OR ", fieldOr.ToArray())));
                                    }
                                }
                                else
                                {
                                    // 카운팅의 경우
                                    prodWhere.Add(string.Format("({0})", string.Join(" OR ", fieldOr.ToArray())));
                                }
                            }

                        }
                    }
                    else
                    {
                        // Non-"part" search types get all their keyword conditions from
                        // GetWhereString2.
                        prodWhere = TabProdMasterGrid.GetWhereString2(prodWhere, null, null, m_prod);
                    }
                }

                //추가 조건문
                if (!string.IsNullOrEmpty(AddOnWhere))
                {
                    // The caller's fragment is added as one AND term without parentheses, so a
                    // fragment containing OR should bring its own.
                    prodWhere.Add(AddOnWhere);
                }

                // "1" stands for an always-true predicate so the caller can append the result
                // after WHERE even when no filter applies.
                string WhereQuery = prodWhere.Count > 0 ? string.Join(" AND ", prodWhere.ToArray()) : "1";
                prodWhere = null;

                return WhereQuery;
            }
            catch { }
            // Reached only after an exception; it is discarded and the caller receives an empty
            // string.
            return "";
        }

        /// <summary>
        /// 상품-판매처 조인 판매처매솟 where쿼리 생성 메소드
        /// </summary>
        private string GetWhereStringFromShopDetailMall(SQLSelectType type, string AddOnWhere = "", CommonData.DMall mall = null)
        {
            try
            {
                // Same collect-then-AND pattern as GetWhereStringFromShop, but for join-level
                // conditions on b and c.
                List<string> prodWhere = new List<string>();

                // 카운팅_셀렉트 skips both the mall and state conditions here.
                if (type != SQLSelectType.카운팅_셀렉트)
                {
                    // The mall filter on b.lcode is also skipped for 카운팅.
                    if (mall != null && type != SQLSelectType.카운팅)
                    {
                        prodWhere.Add(string.Format("b.lcode = '{0}'", MySqlHelper.EscapeString(Convert.ToString(mall.Code))));
                    }
                    //상품 검색창 흐림 처리가 선택(CHECK)된경우, 판매처 항목에 있는 상품 상태 조건도 동일하게 처리
                    if (!ParentTabProd.SearchNowStateAll && type != SQLSelectType.카운팅_상품상태별건수)
                    {
                        // Unlike GetWhereStringFromShop, this does not depend on MasterMode and
                        // tests c.slave_state directly, without a subquery.
                        var tmp = ParentTabProd.SearchNowState.AsEnumerable();
                        // Selected states become one IN list, e.g. states A and NONE_STATE give
                        // c.slave_state in ('A','NONE_STATE') or c.slave_state IS NULL.
                        var stateCond = string.Format("c.slave_state in ('{0}')", string.Join("','", tmp.Select(o => o.ToString()).ToArray()));
                        if (tmp.Any(o => o == CommonData.ProdState.NONE_STATE))
                        {
                            stateCond += " or c.slave_state IS NULL";
                        }

                        // The parentheses keep the added OR from binding across the AND chain.
                        prodWhere.Add("(" + stateCond + ")");
                        tmp = null;
                    }
                }

                //카테코드 구분
                if (Program.mf.ProdCateTypeFlag.SelectedIndex > 0 && ParentTabProd.sp1.Enabled == true)
                {
                    // The Tag "1" maps to '1' and any other Tag to '0' for cate_manual.
                    string targetVal = Convert.ToString(Program.mf.ProdCateTypeFlag.SelectedItem.Tag).Equals("1") ? "1" : "0";
                    prodWhere.Add(string.Format("c.cate_manual = '{0}'", targetVal));
                }

                //추가 조건문
                if (!string.IsNullOrEmpty(AddOnWhere))
                {
                    // Appended last and unparenthesized, as in GetWhereStringFromShop.
                    prodWhere.Add(AddOnWhere);
                }

                // "1" again stands for no condition.
                string WhereQuery = prodWhere.Count > 0 ? string.Join(" AND ", prodWhere.ToArray()) : "1";
                prodWhere = null;

                return WhereQuery;
            }
            catch (Exception ex) { Program.bugsnag.Notify(ex); }
            // Reached after an exception that was sent to Program.bugsnag.Notify; the caller
            // receives an empty string.
            return "";
        }
    }
}
