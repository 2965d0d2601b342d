/*
 * Builds the MySQL query text for the product master grid and fills the per-category and per-site
 * count tables shown beside it. GetMasterSQLQuery fills its row template in two string.Format
 * passes. The first pass puts an inner filter fragment into the product subquery. The second fills
 * in table names, where clauses, ordering, the LIMIT and optional columns. In paging mode it first
 * runs a count query through m_prod to set TotalData, TotalPage and NowPage. RefreshCounter starts
 * a worker thread that runs GetMasterCountSQLQuery and GetMasterCountSQLQueryFromID, loads the
 * results into named tables of CountDataSet and calls a caller-supplied callback after each table.
 * Every builder returns an empty string when anything throws while it builds.
 */
namespace EMP.Common
{
    using C1.Win.C1FlexGrid;
    using C1.Win.C1Ribbon;
    using CommonData;
    using CommonLib;
    using EMP;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;

    public partial class TabProdMasterGrid : UserControl, IPrintable, ISelectable, IPrintable2, IPrintable4, IPrintableSingleTable
    {

        /// <summary>
        /// Returns the grid query for the given select type. The EXPORT and None페이징 types get every
        /// matching product without a limit. The 카운팅 and 카운팅_셀렉트 types get a single-table select of
        /// SelectFlag. 페이징 and any other type get one page, after the page counters have been
        /// recalculated. AddOnWhere goes into both where builders.
        /// </summary>
        public string GetMasterSQLQuery(SQLSelectType type, string SelectFlag = "", string AddOnWhere = "", string GroupBy = "")
        {
            // Any exception while the query is being built, including a non-numeric page label or
            // per-page item, ends at the catch below and yields "".
            try
            {
                string sqlTemplate = "";
                string sql = "";
                string prodWhere = "";
                string qoo10Join = "";
                string newWhere = "";
                string LimitString = "";
                string OrderBy = "";
                string OrderByJoinData = "";
                string groupString = "";
                // The single-mode template also left-joins the table passed as argument 17 (alias
                // d) and adds the single_* columns, groupkey, sku_code and singleYN to the result.
                if (AppData.User.isSingle)
                {

                    // Placeholders in double braces become single braces after the first Format
                    // and are filled by the second. Only {0} is filled now, with strSQL1. The
                    // inner select t applies ordering {8} and limit {6}, so a page counts
                    // products, not site rows. Each product is then joined to every allowed site
                    // row b and its optional detail row c. With perPage 50 and 3 matching sites,
                    // up to 150 rows come back. When no c row exists, price, stock, name and
                    // delivery fall back to the product's own values. The state falls back to the
                    // literal '판매대기' and the dates to '0000-00-00'.
                    var strSQL = @"
                    select high_priority
	                    t.*,
	                    b.lcode as site_code, b.getprod_count as site_id_rid, b.id as site_id, b.myname as site_name, b.globalYN,b.singleYN,
	                    if( c.site_sprice is not null , c.site_sprice , t.sprice ) as site_sprice,
	                    if( c.site_stock is not null , c.site_stock , t.stock ) as site_stock,
	                    if( c.site_buy is not null , c.site_buy , 0 ) as site_buy,
	                    if( c.slave_state is null , '판매대기' , c.slave_state ) as slave_state,
	                    if( c.slave_state_date is null , '0000-00-00' , date_format( c.slave_state_date, '%Y-%m-%d' )) as slave_state_date,
                        if( c.slave_reg_edate is null , '0000-00-00' , date_format( c.slave_reg_edate, '%Y-%m-%d' )) as slave_reg_edate,
                        if( c.slave_reg_code is null , '' , c.slave_reg_code ) as slave_reg_code,
                        if( c.slave_reg_code_sub is null , '' , c.slave_reg_code_sub ) as slave_reg_code_sub,
                        if( c.slave_type is null , '' , c.slave_type ) as slave_type,
                        c.slave_set_data,c.slave_wdate,
	                    if( c.name3 is not null , c.name3 , t.name ) as name3,
	                    if( c.deliv2 is not null , c.deliv2 , t.deliv ) as deliv2,
	                    if( c.deliv_fee2 is not null , c.deliv_fee2 , t.deliv_fee ) as deliv_fee2,
                        if( c.note2 is null , '' , c.note2 ) as note2,
                        if( c.last_set_name is null, '', c.last_set_name) as last_set_name,
                        CONCAT(b.lcode,b.id,t.code) as visitedKey,
                        d.single_name3,
                        d.single_slave_reg_code,
                        d.single_site_sprice,                        
                        d.single_slave_wdate,
                        d.groupkey,
                        d.sku_code,
                        d.single_slave_state,
                        d.single_site_stock,
                        d.single_slave_reg_edate
                    from
                    (
	                    select 
		                    a.number, a.wdate, a.code, a.name, a.wid, a.name2, a.bonus, a.model, a.brand, a.maker, a.madein, a.nprice, a.wprice2, a.sprice, a.wprice1, a.buy, 
		                    a.deliv , a.deliv_fee, a.stock, a.opt_type, a.use_addopt, a.use_siil_data, a.note, a.use_optImg, a.weight{{11}}{{13}}{{14}}{{16}}
	                    from {{0}} as a {{15}}
	                    {0} 
                            {{8}} {{6}}
                    ) as t
                    {{9}} JOIN {{1}} as b on (b.autoProd=1 and b.aid='{{10}}' and {{4}})
                    LEFT OUTER JOIN {{2}} as c 
	                ON 
                        (t.code = c.code and b.lcode = c.site_code and b.id = c.site_id and b.aid='{{10}}')
                    LEFT OUTER JOIN {{17}} as d
                    ON (b.lcode = d.site_code and b.id = d.site_id and t.code = d.code)
                    WHERE
                        {{7}}
	                    {{5}}
                    ";
                    // The default inner filter is the optional extra-table joins ({12}) followed
                    // by the product where clause ({3}).
                    var strSQL1 = @"{12} where {3}";


                    // When every state is searched, or the type is 카운팅_상품상태별건수, or the selected
                    // states exclude ProdState.타사마켓1, the product filter alone is enough.
                    if (ParentTabProd.SearchNowStateAll || type == SQLSelectType.카운팅_상품상태별건수 || !ParentTabProd.SearchNowState.Any(o => o == ProdState.타사마켓1))
                    {
                        strSQL1 = @"{12} where {3}";
                    }
                    else
                    {
                        // Otherwise the inner select joins sites and details itself, so the
                        // site-detail condition {7} can limit which products qualify. group by
                        // a.code keeps one row per product, so the LIMIT still counts products.
                        strSQL1 = @"{9} JOIN {1} as b on (b.autoProd=1 and b.aid='{10}' and {4})
                  LEFT OUTER JOIN {2} as c 
	              ON 
                  (a.code = c.code and b.lcode = c.site_code and b.id = c.site_id and b.aid='{10}')
                  {12}
                  WHERE
                    ({7}) and {3}
                  group by a.code";
                    }

                    // strSQL1 goes in as a format argument, so its single-brace placeholders
                    // survive untouched and are filled in the second pass.
                    sqlTemplate = string.Format(strSQL, strSQL1);

                }
                else
                {
                    // The multi-site template has the same shape as the single-mode one, without
                    // the d join and its columns. It uses placeholders 0 to 16 only, so callers
                    // may pass 17 or 18 arguments.
                    var strSQL = @"
                    select high_priority 
	                    t.*,
	                    b.lcode as site_code, b.getprod_count as site_id_rid, b.id as site_id, b.myname as site_name, b.globalYN,
	                    if( c.site_sprice is not null , c.site_sprice , t.sprice ) as site_sprice,
	                    if( c.site_stock is not null , c.site_stock , t.stock ) as site_stock,
	                    if( c.site_buy is not null , c.site_buy , 0 ) as site_buy,
	                    if( c.slave_state is null , '판매대기' , c.slave_state ) as slave_state,
	                    if( c.slave_state_date is null , '0000-00-00' , date_format( c.slave_state_date, '%Y-%m-%d' )) as slave_state_date,
                        if( c.slave_reg_edate is null , '0000-00-00' , date_format( c.slave_reg_edate, '%Y-%m-%d' )) as slave_reg_edate,
                        if( c.slave_reg_code is null , '' , c.slave_reg_code ) as slave_reg_code,
                        if( c.slave_reg_code_sub is null , '' , c.slave_reg_code_sub ) as slave_reg_code_sub,
                        if( c.slave_type is null , '' , c.slave_type ) as slave_type,
                        c.slave_set_data,c.slave_wdate,
	                    if( c.name3 is not null , c.name3 , t.name ) as name3,
	                    if( c.deliv2 is not null , c.deliv2 , t.deliv ) as deliv2,
	                    if( c.deliv_fee2 is not null , c.deliv_fee2 , t.deliv_fee ) as deliv_fee2,
                        if( c.note2 is null , '' , c.note2 ) as note2,
                        if( c.last_set_name is null, '', c.last_set_name) as last_set_name,
                        CONCAT(b.lcode,b.id,t.code) as visitedKey 
                    from
                    (
	                    select 
		                    a.number, a.wdate, a.code, a.name, a.wid, a.name2, a.bonus, a.model, a.brand, a.maker, a.madein, a.nprice, a.wprice2, a.sprice, a.wprice1, a.buy, 
		                    a.deliv , a.deliv_fee, a.stock, a.opt_type, a.use_addopt, a.use_siil_data, a.note, a.use_optImg, a.weight{{11}}{{13}}{{14}}{{16}}
	                    from {{0}} as a {{15}}
	                    {0} 
                            {{8}} {{6}}
                    ) as t
                    {{9}} JOIN {{1}} as b on (b.autoProd=1 and b.aid='{{10}}' and {{4}})
                    LEFT OUTER JOIN {{2}} as c 
	                ON 
                        (t.code = c.code and b.lcode = c.site_code and b.id = c.site_id and b.aid='{{10}}')
                    WHERE
                        {{7}}
	                    {{5}}
                    ";
                    var strSQL1 = @"{12} where {3}";


                    // The same rule as in the single-mode branch decides whether the inner select
                    // has to join the site tables.
                    if (ParentTabProd.SearchNowStateAll || type == SQLSelectType.카운팅_상품상태별건수 || !ParentTabProd.SearchNowState.Any(o => o == ProdState.타사마켓1))
                    {
                        strSQL1 = @"{12} where {3}";
                    }
                    else
                    {
                        strSQL1 = @"{9} JOIN {1} as b on (b.autoProd=1 and b.aid='{10}' and {4})
                  LEFT OUTER JOIN {2} as c 
	              ON 
                  (a.code = c.code and b.lcode = c.site_code and b.id = c.site_id and b.aid='{10}')
                  {12}
                  WHERE
                    ({7}) and {3}
                  group by a.code";
                    }

                    sqlTemplate = string.Format(strSQL, strSQL1);

                }


                // "1" leaves the site tuple filter always true when the user has no malls
                // configured.
                var strWhereSiteId = "1";
                // Builds one (code, id) tuple per mall. Malls A1/x and B2/y give "(b.lcode, b.id)
                // IN (('A1', 'x'),('B2', 'y'))".
                string[] siteIdPairs = (from o in AppData.User.Malls
                                  select string.Format("('{0}', '{1}')", o.Code, o.ID)).ToArray<string>();
                if (siteIdPairs.Length > 0)
                {
                    strWhereSiteId = string.Format("(b.lcode, b.id) IN ({0})", string.Join(",", siteIdPairs));
                }

                // prodWhere filters the product table (alias a). newWhere filters site detail rows
                // (alias c), and "1" stands for no detail filter in the paging check further down.
                prodWhere = GetWhereStringFromShop(type, AddOnWhere, m_prod, ParentTabProd, Mall);
                newWhere = GetWhereStringFromShopDetailMall(type, AddOnWhere, Mall);
                // An empty sort field is set to "number" on the grid itself, so later calls see
                // the same default.
                if (string.IsNullOrEmpty(grid.SortOrderField))
                {
                    grid.SortOrderField = "number";
                }

                // The inner select only has product columns, so grid aliases such as name3 or
                // site_sprice are mapped back to their base columns first.
                var totalOrderBy = ReShopOrder(grid.SortOrderField);

                // Sorting by number needs no tie-breaker. Any other column gets number desc
                // appended, so equal values still come in a fixed order. For example, site_sprice
                // descending becomes "ORDER BY sprice desc,number desc".
                if (totalOrderBy == "number")
                {
                    OrderBy = string.Format("ORDER BY {0} {1}", totalOrderBy, grid.SortOrderDesc == SortFlags.Descending ? "desc" : "");
                }
                else
                {
                    OrderBy = string.Format("ORDER BY {0} {1},number desc", totalOrderBy, grid.SortOrderDesc == SortFlags.Descending ? "desc" : "");
                }
                // The outer order repeats the product sort on t, then sorts by code, site rid and
                // site code, so each product's site rows stay together in site order.
                OrderByJoinData = string.Format("ORDER BY t.{0} {1},code,site_id_rid asc,site_code asc", totalOrderBy, grid.SortOrderDesc == SortFlags.Descending ? "desc" : "");
                qoo10Join = "";
                switch (type)
                {
                    case SQLSelectType.EXPORT:
                    case SQLSelectType.None페이징:
                        // The two extra tables (aliases q and e) are joined only when the product
                        // filter refers to q.prodTitle_1.
                        qoo10Join = prodWhere.Contains("q.prodTitle_1") ? string.Format("left outer join {0} as q on (a.code=q.code) left outer join {1} as e on (a.code=e.code) ", AppData.TB_ShopQoo10, AppData.TB_ShopEnsogo) : "";
                        // Export and unpaged queries pass an empty limit {6} and an empty extra
                        // join {15}, so every matching product is returned.
                        sql = string.Format(sqlTemplate,
                            AppData.TB_Shop,
                            AppData.TB_SiteID,
                            AppData.TB_ShopDetailMall,
                            prodWhere, /*3*/
                            strWhereSiteId,/*4*/
                            OrderByJoinData,/*5*/
                            "", /*6*/
                            newWhere, //7
                            OrderBy, //8
                            AutoProdSite > 0 ? "INNER" : "LEFT OUTER", //9
                            AppData.User.UserID, //10
                            AppData.User.OrderStock ? ", a.stock_real, a.stock_safe" : "", //11
                            qoo10Join, //12
                            AppData.User.ProgramVersion == "EMP LEADERS" ? ",a.leaders_ownerYN" : "", //13
                            AppData.User.coupangCustom ? ",a.use_coupang" : "", //14
                            "", //15
                            AppData.User.prodEtcAddCustom ? ",a.etc" : "", //16
                            AppData.TB_ShopDetailMallSingle //17
                            );

                        break;

                    // Counting types skip the site joins: SelectFlag is selected straight from the
                    // product table, forced onto its wdate index, under prodWhere alone.
                    case SQLSelectType.카운팅:
                    case SQLSelectType.카운팅_셀렉트:

                        sqlTemplate = "\r\n                    select \r\n\t                    {2}\r\n                    from \r\n                        {0} as a FORCE INDEX (wdate)\r\n                    where\r\n\t                    {1}\r\n                    ";
                        sql = string.Format(sqlTemplate, AppData.TB_Shop, prodWhere, SelectFlag);
                        break;

                    case SQLSelectType.페이징:
                    default:
                        // The page number comes from the LBNow label and the page size from
                        // LBPerPage. A page size of zero or below falls back to 5.
                        NowPage = Convert.ToInt32(LBNow.Text);
                        int perPage = Convert.ToInt32(LBPerPage.SelectedItem) > 0 ? Convert.ToInt32(LBPerPage.SelectedItem) : 5;
                        qoo10Join = prodWhere.Contains("q.prodTitle_1") ? string.Format("left outer join {0} as q on (a.code=q.code) left outer join {1} as e on (a.code=e.code) ", AppData.TB_ShopQoo10, AppData.TB_ShopEnsogo) : "";
                        // The simple count uses count(distinct a.code) when the extra joins are
                        // present, so a product matched by several joined rows is counted once.
                        // Its {8} takes qoo10Join from the shared argument list.
                        var PagingTempSQLQueryString = string.Format("select count({0}) as cnt from {{0}} as a {{8}} where {{1}}", prodWhere.Contains("q.prodTitle_1") ? "distinct a.code" : "*");
                        // && binds tighter than ||. The grouped count is used either when the
                        // state search includes ProdState.타사马켓1 without being all or a state
                        // count, or whenever a site-detail filter (newWhere other than "1") is
                        // active.
                        if (!ParentTabProd.SearchNowStateAll && type != SQLSelectType.카운팅_상품상태별건수 && ParentTabProd.SearchNowState.Any(o => o == ProdState.타사마켓1) || newWhere != "1")
                        {
                            // The inner select yields one row per qualifying product (group by
                            // a.code), and the outer count(*) counts those rows. This matches the
                            // grouped inner select of the row template.
                            PagingTempSQLQueryString = "select count(*) as cnt from(\r\n                                select count(*) as cnt from {0} as a \r\n                                {6} JOIN {2} as b on (b.autoProd=1 and b.aid='{7}' and {4})\r\n                                LEFT OUTER JOIN {3} as c \r\n                                ON \r\n                                (a.code = c.code and b.lcode = c.site_code and b.id = c.site_id and b.aid='{7}')\r\n                                WHERE\r\n                                ({5}) and {1}\r\n                                group by a.code) as sc";
                        }

                        // Both count templates share this argument list, and each one uses only
                        // the indices it names.
                        sql = string.Format(PagingTempSQLQueryString, AppData.TB_Shop, prodWhere, AppData.TB_SiteID, AppData.TB_ShopDetailMall, strWhereSiteId, newWhere, AutoProdSite > 0 ? "INNER" : "LEFT OUTER",
                            AppData.User.UserID, qoo10Join);
                        // TotalPage is the rounded-up quotient. 101 products at 50 per page give 3
                        // pages. Zero products give 0, which is raised to 1 just below.
                        TotalData = m_prod.SelectCountQuery(sql);
                        TotalPage = (int)Math.Ceiling(Convert.ToDouble(TotalData) / Convert.ToDouble(perPage));
                        if (TotalPage < 1)
                        {
                            TotalPage = 1;
                        }

                        // NowPage is kept within 1..TotalPage. Page 5 of 3 becomes 3, and its
                        // LIMIT is "limit 100,50" for 50 per page.
                        if (NowPage < 1)
                        {
                            NowPage = 1;
                        }

                        if (NowPage > TotalPage)
                        {
                            NowPage = TotalPage;
                        }

                        LimitString = string.Format("limit {0},{1}", (NowPage - 1) * perPage, perPage);
                        var innerJoinsite = "";

                        // When the detail filter is exactly the manual-category condition, the
                        // inner select joins shop_detail_mall as c through {15}. prodWhere is
                        // replaced with that condition plus group by a.code, not combined with the
                        // product filter built above.
                        if (newWhere == "c.cate_manual = '1'")
                        {
                            innerJoinsite = " INNER JOIN shop_detail_mall as c";
                            prodWhere = "c.cate_manual = '1' and a.code = c.code group by a.code";
                        }

                        //단일 프로그램일때
                        if (AppData.User.isSingle)
                        {

                            // The single-mode paging call adds the single table as argument 17 for
                            // the d join.
                            sql = string.Format(sqlTemplate, AppData.TB_Shop,
                            AppData.TB_SiteID,
                            AppData.TB_ShopDetailMall,
                            prodWhere, /*3*/
                            strWhereSiteId, /*4*/
                            OrderByJoinData,/*5*/
                            LimitString,/*6*/
                            newWhere,/*7*/
                            OrderBy,//8
                            AutoProdSite > 0 ? "INNER" : "LEFT OUTER",//9
                            AppData.User.UserID,
                            AppData.User.OrderStock ? ", a.stock_real, a.stock_safe" : "", //11
                            qoo10Join, //12
                            AppData.User.ProgramVersion == "EMP LEADERS" ? ",a.leaders_ownerYN" : "", //13
                            AppData.User.coupangCustom ? ",a.use_coupang" : "", //14
                            innerJoinsite,//15
                            AppData.User.prodEtcAddCustom ? ",a.etc" : "", //16
                            AppData.TB_ShopDetailMallSingle //17

                            );
                        }
                        else
                        {
                            // The multi-site paging call passes arguments 0 to 16, which covers
                            // every placeholder in the multi-site template.
                            sql = string.Format(sqlTemplate, AppData.TB_Shop,
                         AppData.TB_SiteID,
                         AppData.TB_ShopDetailMall,
                         prodWhere, /*3*/
                         strWhereSiteId, /*4*/
                         OrderByJoinData,/*5*/
                         LimitString,/*6*/
                         newWhere,/*7*/
                         OrderBy,//8
                         AutoProdSite > 0 ? "INNER" : "LEFT OUTER",//9
                         AppData.User.UserID,
                         AppData.User.OrderStock ? ", a.stock_real, a.stock_safe" : "", //11
                         qoo10Join, //12
                         AppData.User.ProgramVersion == "EMP LEADERS" ? ",a.leaders_ownerYN" : "", //13
                         AppData.User.coupangCustom ? ",a.use_coupang" : "", //14
                         innerJoinsite,//15
                         AppData.User.prodEtcAddCustom ? ",a.etc" : "" //16

                         );
                        }

                        break;
                }

                return sql;
            }
            catch (Exception)
            {
            }
            // Reached only after an exception, so callers get an empty string instead of a partial
            // query.
            return "";
        }

        /// <summary>
        /// Maps a grid column name to the product-table column used for sorting. name3→name,
        /// deliv2→deliv, deliv_fee2→deliv_fee, slave_reg_code→code and note2→note. Any other name
        /// has every "site_" removed, so site_stock becomes stock and site_id becomes id.
        /// </summary>
        private string ReShopOrder(string columnName)
        {
            switch (columnName)
            {
                case "name3":
                    return "name";

                case "deliv2":
                    return "deliv";

                case "deliv_fee2":
                    return "deliv_fee";

                case "slave_reg_code":
                    return "code";

                case "note2":
                    return "note";
            }
            return columnName.Replace("site_", "");
        }

        /// <summary>
        /// Refreshes the count tables on a new worker thread, filling my-category, common-category,
        /// the optional per-owner table, then per-site counts. Each callback runs on that worker
        /// thread right after its table is filled. A call made while a run is in progress starts
        /// nothing.
        /// </summary>
        public void RefreshCounter(Action SiteIdCountShow, Action CommonCateCountShow, Action MyCateCountShow, Action ReadersCountShow, Action TopStateCountShow)
        {
            if (!this._RunningSetDataCounter)
            {
                Thread thread = new Thread(() =>
                {
                    try
                    {

                        // The flag is raised inside the thread and cleared in finally, so it drops
                        // even when a query throws.
                        this._RunningSetDataCounter = true;
                        try
                        {
                            {
                                // Counts products per tid, reporting an empty tid under
                                // AppData.DF_NULLDATACODE. The ordering a.tid+0 makes MySQL
                                // compare tids as numbers, so "10" sorts after "9".
                                string str = this.GetMasterCountSQLQuery(SQLSelectType.카운팅_셀렉트, "count(*) as cnt, if( a.tid='' , '" + AppData.DF_NULLDATACODE + "' , a.tid ) as tid", "", "group by a.tid order by a.tid+0", this.Mall, this.m_prod, this.ParentTabProd);
                                // Existing rows are emptied before each refill of a count table.
                                if (this.CountDataSet.Tables.Contains("tree_my_cate"))
                                {
                                    this.CountDataSet.Tables["tree_my_cate"].Rows.Clear();
                                }

                                this.m_prod.FillDataSet(str, "tree_my_cate", this.CountDataSet, false, true);
                                MyCateCountShow();
                                // Category codes that are empty or '00000000' are both reported
                                // under AppData.DF_NULLDATACODE.
                                str = this.GetMasterCountSQLQuery(SQLSelectType.카운팅_셀렉트, "count(*) as cnt, if( a.cate_code='' or a.cate_code='00000000' , '" + AppData.DF_NULLDATACODE + "' , a.cate_code ) as cate_code", "", "group by a.cate_code", this.Mall, this.m_prod, this.ParentTabProd);
                                if (this.CountDataSet.Tables.Contains("tree_common_cate"))
                                {
                                    this.CountDataSet.Tables["tree_common_cate"].Rows.Clear();
                                }

                                this.m_prod.FillDataSet(str, "tree_common_cate", this.CountDataSet, false, true);
                                CommonCateCountShow();

                                // The per-owner count runs only for that program version. It
                                // groups by owner flag and labels the result fullcode for the
                                // tree.
                                if (AppData.User.ProgramVersion == "EMP LEADERS")
                                {
                                    str = this.GetMasterCountSQLQuery(SQLSelectType.카운팅_셀렉트, "count(*) as cnt, a.leaders_ownerYN as fullcode", "", "group by a.fullcode", this.Mall, this.m_prod, this.ParentTabProd);
                                    if (this.CountDataSet.Tables.Contains("tree_readers"))
                                    {
                                        this.CountDataSet.Tables["tree_readers"].Rows.Clear();
                                    }

                                    this.m_prod.FillDataSet(str, "tree_readers", this.CountDataSet, false, true);
                                    ReadersCountShow();
                                }
                                // The per-site query returns a single row with one column per
                                // mall, named "code/id". The block below turns that row into one
                                // tree_site_id row per column.
                                str = this.GetMasterCountSQLQueryFromID();
                                using (DataSet set = this.m_prod.GetDataSet(str, "t", true))
                                {
                                    try
                                    {
                                        if (this.CountDataSet.Tables.Contains("tree_site_id"))
                                        {
                                            this.CountDataSet.Tables["tree_site_id"].Rows.Clear();
                                        }
                                        else
                                        {
                                            // On the first run the table is created with a text
                                            // fullcode column and an integer cnt column.
                                            using (DataTable table = this.CountDataSet.Tables.Add("tree_site_id"))
                                            {
                                                table.Columns.Add("fullcode");
                                                table.Columns.Add("cnt", typeof(int));
                                            }
                                        }

                                        // Only the first row is read. An empty result throws at
                                        // Rows[0], and the inner catch leaves tree_site_id without
                                        // rows for this run.
                                        if (set.Tables.Count > 0)
                                        {
                                            DataRow _row = set.Tables[0].Rows[0];
                                            set.Tables[0].Columns.Cast<DataColumn>().ToList<DataColumn>().ForEach(delegate (DataColumn o)
                                            {
                                                // A column "A1/x" holding 12 becomes the row
                                                // ("A1/x", 12).
                                                this.CountDataSet.Tables["tree_site_id"].Rows.Add(new object[] { o.ColumnName, _row[o.ColumnName] });
                                            });
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                // SiteIdCountShow runs even when the conversion above failed.
                                SiteIdCountShow();
                            }
                        }
                        catch
                        {
                        }
                        finally
                        {
                            this._RunningSetDataCounter = false;
                        }
                    }
                    catch
                    {
                    }
                });
                // The apartment state is taken from Program.DefState and set before Start, since a
                // thread's apartment can only be chosen before it starts.
                thread.SetApartmentState(Program.DefState);
                thread.Start();
            }
        }

        /// <summary>
        /// Builds one select that counts detail rows per mall for the current search, with one
        /// column aliased 'code/id' per mall. It returns "" when no search flag is selected,
        /// ParentTabProd is null, or an exception occurs, for example a null ProdDateFlag
        /// selection.
        /// </summary>
        public string GetMasterCountSQLQueryFromID()
        {
            try
            {
                var isSingle = AppData.User.isSingle;

                var str = "";
                string newWhere = "";
                string newSingleWhere = "";

                if (Program.mf.ProdSearchFlag.SelectedItem == null)
                {
                    return "";
                }

                if (ParentTabProd == null)
                {
                    return "";
                }


                // Both where builders get a null mall here, so the counts cover every site.
                newWhere = GetWhereStringFromShop(SQLSelectType.카운팅, "", m_prod, ParentTabProd, null);
                newSingleWhere = GetWhereStringFromShopDetailMall(SQLSelectType.카운팅_셀렉트, "", null);
                // The default state filter counts the states 2, 3, 4, 8, 10 and 11. The three
                // variants differ only in the column name they use: c.slave_state,
                // single_slave_state, or the unprefixed slave_state.
                var searchTypeString = "(c.slave_state = 2 or c.slave_state = 3 or c.slave_state = 4 or c.slave_state = 8 or c.slave_state = 10 or c.slave_state = 11) and";
                var searchTypeString_single = "(single_slave_state = 2 or single_slave_state = 3 or single_slave_state = 4 or single_slave_state = 8 or single_slave_state = 10 or single_slave_state = 11)";
                var searchTypeString_site_0 = "(slave_state = 2 or slave_state = 3 or slave_state = 4 or slave_state = 8 or slave_state = 10 or slave_state = 11)";

                //마스터 모드 이고 판매상태 전체 선택이 아닐때
                if (ParentTabProd.MasterMode && !this.ParentTabProd.SearchNowStateAll)
                {
                    if (!this.ParentTabProd.SearchNowState.Any(o => o == ProdState.타사마켓1))
                    {
                        var listSearchNowState = new List<string>();
                        foreach (ProdState nowProdState in this.ParentTabProd.SearchNowState)
                        {
                            listSearchNowState.Add(string.Format("c.slave_state = {0}", (int)nowProdState + 1));
                        }

                        searchTypeString = string.Format("({0}) and", string.Join(" or ", listSearchNowState.ToArray()));
                    }
                }

                // Single mode adds a one-row derived table d that counts each site in the single
                // table. Its per-site column is added to the matching c count, so each mall column
                // covers both tables.
                if (isSingle)
                {
                    // A search across all fields, a date field other than wdate, a search on
                    // slave_reg_code or name3, or an active category type with sp1 enabled uses
                    // the full detail tables plus the detail where. Otherwise the CountByID tables
                    // are used without it.
                    if ((((RibbonItem)Program.mf.ProdSearchFlag.SelectedItem).Tag.ToString() == "all")
                   || (((RibbonItem)Program.mf.ProdDateFlag.SelectedItem).Tag.ToString() != "wdate")
                   || (((RibbonItem)Program.mf.ProdSearchFlag.SelectedItem).Tag.ToString() == "slave_reg_code") 
                   || (((RibbonItem)Program.mf.ProdSearchFlag.SelectedItem).Tag.ToString() == "name3") 
                   || ((Program.mf.ProdCateTypeFlag.SelectedIndex > 0) && this.ParentTabProd.sp1.Enabled)
                        )
                    {
                        // The d column name is the mall code followed by its ID with every
                        // character other than ASCII letters, digits and Hangul removed. Code A1
                        // with ID my-shop reads d.A1myshop and is output as 'A1/my-shop'. d has
                        // one row, so the comma join keeps the c×a row count unchanged.
                        str = string.Format(@"
                    select 
	                    {0}
                    from {1} as c , {2} as a,
                        (SELECT {8} FROM {6} WHERE {7}) AS d
                    where
	                    a.code = c.code and
	                    {3}
	                    {4} and
                        ({5})
                    ", 
                                        //[0]
                                        string.Join(",", ((from o in AppData.User.Malls.Cast<DMall>() select string.Format("count(if(c.site_code='{0}' and c.site_id='{1}',1,NULL)) + d.{0}{2} as '{0}/{1}'", o.Code, o.ID,
                                        Regex.Replace(o.ID, "[^0-9a-zA-Z가-힣]", "")

                                        )))
                                                          .ToArray<string>()),
                                        //[1]
                                        AppData.TB_ShopDetailMall,
                                        //[2]
                                        AppData.TB_Shop,
                                        //[3]
                                        searchTypeString, //주문시 문자,상태조건 넣음
                                        //[4]
                                        newWhere, //where 문
                                        //[5]
                                        newSingleWhere, //스토어 wehre 문
                                        //[6]
                                        AppData.TB_ShopDetailMallSingle,
                                        //[7]
                                        searchTypeString_single,
                                        //[8]
                                        string.Join(",", ((from o in AppData.User.Malls.Cast<DMall>() select string.Format("count(if(site_code='{0}' and site_id='{1}',1,NULL)) as '{0}{2}'", o.Code, o.ID,
                                        Regex.Replace(o.ID, "[^0-9a-zA-Z가-힣]", "")

                                        )))
                                                          .ToArray<string>()));
                    }
                    else
                    {
                        // In this variant both the detail and the single counts come from the
                        // CountByID tables. d is filtered only by the unprefixed state list, and
                        // no detail where clause is added.
                        str = string.Format(@"
                    select 
	                    {0}
                    from {1} as c, {2} as a,
                        (SELECT {7} FROM {5} WHERE {6}) AS d
                    where
	                    a.code = c.code and
	                    {3}
	                    {4}
                    ",
                                        //[0]
                                        string.Join(",", ((from o in AppData.User.Malls.Cast<DMall>() select string.Format("count(if(c.site_code='{0}' and c.site_id='{1}',1,NULL)) + d.{0}{2} as '{0}/{1}'", o.Code, o.ID, Regex.Replace(o.ID, "[^0-9a-zA-Z가-힣]", ""))))
                                                          .ToArray<string>()),
                                        //[1]
                                        AppData.TB_ShopDetailMallCountByID,
                                        //[2]
                                        AppData.TB_Shop,
                                        //[3]
                                        searchTypeString, //주문시 문자,상태조건 넣음
                                        //[4]
                                        newWhere, //where 문
                                        //[5]
                                        AppData.TB_ShopDetailMallSingleCountByID,
                                        //[6]
                                        searchTypeString_site_0,
                                        //[7]
                                        string.Join(",", ((from o in AppData.User.Malls.Cast<DMall>() select string.Format("count(if(site_code='{0}' and site_id='{1}',1,NULL)) as '{0}{2}'", o.Code, o.ID, Regex.Replace(o.ID, "[^0-9a-zA-Z가-힣]", "")))
                                                          .ToArray<string>()
                                          ))
                            );

                    }
                }
                else
                {
                    // Outside single mode the same choice of tables applies, without the d table.
                    if ((((RibbonItem)Program.mf.ProdSearchFlag.SelectedItem).Tag.ToString() == "all")
                   || (((RibbonItem)Program.mf.ProdDateFlag.SelectedItem).Tag.ToString() != "wdate")
                   || (((RibbonItem)Program.mf.ProdSearchFlag.SelectedItem).Tag.ToString() == "slave_reg_code") 
                   || (((RibbonItem)Program.mf.ProdSearchFlag.SelectedItem).Tag.ToString() == "name3") 
                   || ((Program.mf.ProdCateTypeFlag.SelectedIndex > 0) && this.ParentTabProd.sp1.Enabled)
                        )
                    {
                        // The full-table variant: each mall column counts the c rows for that code
                        // and id among products passing both the product and detail filters.
                        str = string.Format(@"
                    select 
	                    {0}
                    from {1} as c , {2} as a where
	                    a.code = c.code and
	                    {3}
	                    {4} and
                        ({5})
                    ", 
                                        //[0]
                                        string.Join(",", (from o in AppData.User.Malls.Cast<DMall>() select string.Format("count(if(c.site_code='{0}' and c.site_id='{1}',1,NULL)) as '{0}/{1}'", o.Code, o.ID))
                                                          .ToArray<string>()),
                                        //[1]
                                        AppData.TB_ShopDetailMall,
                                        //[2]
                                        AppData.TB_Shop,
                                        //[3]
                                         searchTypeString, //주문시 문자,상태조건 넣음
                                        //[4]
                                        newWhere,
                                        //[5]
                                        newSingleWhere
                        );
                    }
                    else
                        {
                            // The CountByID variant counts per mall on the table aliased b and
                            // adds only the state fragment and the product where.
                            str = string.Format(@"
                    select 
	                    {0}
                    from {1} as b , {2} as a where
	                    a.code = b.code and
	                    {3}
	                    {4}
                    ", //[0]
                                               string.Join(",", (from o in AppData.User.Malls.Cast<DMall>() select string.Format("count(if(b.site_code='{0}' and b.site_id='{1}',1,NULL)) as '{0}/{1}'", o.Code, o.ID))
                                                                 .ToArray<string>()),

                                                //[1]
                                                AppData.TB_ShopDetailMallCountByID,
                                                //[2]
                                                AppData.TB_Shop,
                                                //[3]
                                                 searchTypeString, //주문시 문자,상태조건 넣음
                                                //[4]
                                                newWhere

                                );
                        }
                }
                return str;
            }
            catch (Exception)
            {
            }
            return "";
        }
        /// <summary>
        /// Builds a select over the product table with an optional grouping tail. None페이징 gives a
        /// count(*), EXPORT gives every column, and the three counting types give SelectFlag. Other
        /// types return "". The product filter uses the control's Mall and an empty AddOnWhere,
        /// while the detail filter uses the mall argument and AddOnWhere.
        /// </summary>
        public string GetMasterCountSQLQuery(SQLSelectType type, string SelectFlag, string AddOnWhere, string GroupBy, DMall mall, BeatMysql m_prod, TabProd ParentTabProd)
        {
            try
            {
                string sqlTemplate = "";
                string sql = "";
                string newWhere = "";
                string newSingleWhere = "";



                newWhere = GetWhereStringFromShop(type, "", m_prod, ParentTabProd, Mall);
                newSingleWhere = GetWhereStringFromShopDetailMall(type, AddOnWhere, mall);

                // {0} is the table, {1} the select list, {2} the product where, and {3} the
                // GroupBy text, which may also carry an order by.
                sqlTemplate = @"
                    select {1}
                    from {0} as a FORCE INDEX (wdate)
                    where
                    {2}
                    {3}
                    ";



                // When the detail filter is exactly the manual-category condition, the detail
                // table is inner-joined on code, and that condition ({5}) is added to the where.
                if (newSingleWhere == "c.cate_manual = '1'")
                {
                    sqlTemplate = @"
                    select {1}
                    from {0} as a FORCE INDEX (wdate) INNER JOIN {4} as c
                    where
                    {2} and (a.code = c.code and {5})
                    {3}
                    ";
                }


                switch (type)
                {
                    case SQLSelectType.None페이징:
                        sql = string.Format(sqlTemplate, AppData.TB_Shop, "high_priority count(*)", newWhere, GroupBy);
                        break;

                    case SQLSelectType.EXPORT:
                        sql = string.Format(sqlTemplate, AppData.TB_Shop, "*", newWhere, GroupBy);
                        break;

                    case SQLSelectType.카운팅:
                    case SQLSelectType.카운팅_셀렉트:
                    case SQLSelectType.카운팅_상품상태별건수:
                        // An empty product where becomes " 1 ", so the where keyword still has a
                        // condition. Arguments 4 and 5 matter only for the manual-category
                        // template.
                        sql = string.Format(sqlTemplate, AppData.TB_Shop, SelectFlag, newWhere == "" ? " 1 " : newWhere, GroupBy, AppData.TB_ShopDetailMall, newSingleWhere);
                        break;
                }
                // Types not listed in the switch leave sql empty, so 페이징 returns "" here.
                return sql;
            }
            catch (Exception)
            {
            }
            return "";
        }
    }
}
