/*
 * Stores product records and keeps the per-mall detail table (TB_ShopDetailMall) in step with the
 * master product table. SaveProdOne writes the master TB_Shop row, then its images, then the
 * TB_ShopDetail row, and resets options when the product has none. Default mall rows are made by
 * copying columns out of TB_Shop (or TB_ShopEnsogo for site C005). Registration state is copied
 * from TB_ShopSlave into those rows. Every method is static, works on a BeatMysql connection the
 * caller opened (except UpdateSlaveToMallDetailMaster), and reads table names and feature flags
 * from AppData.User.
 */
using CommonData;
using CommonLib;
using MoreLinq;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;


namespace EMP
{
    public partial class ProdProcess
    {

        public static Dictionary<string, List<string>> ProdChangeRule;
        public static Dictionary<string, List<string>> ProdOnlyChangeRuleForAPI;

        public static DAction[] ProdActionList;

        public static Dictionary<string, List<int>> ExtentDaysBySite; 

        #region Update ShopDetailMall

        /// <summary>
        /// Makes sure each mall with AutoProd "1" has a detail row for each given code. It counts
        /// the rows that match both the code list and the (site_code, site_id) pairs, and does more
        /// work only when that count falls short. Any exception here is caught and dropped, so the
        /// caller gets no error.
        /// </summary>
        public static void UpdateDefaultShopDetailMallAll(BeatMysql m, ProdState default_state, string[] pcodes_arr, bool insertMode)
        {
            try
            {
                List<DMall> mallList = AppData.User.MasterMalls.Where(o => o.AutoProd == "1").ToList();
                // The IN list of pairs is built as tuples such as ('C001','id1'), so a row counts
                // only when its site_code and site_id both match the same mall.
                int cnt = m.SelectCountQuery(string.Format("select count(*) as cnt from {0} where code in ({1}) and (site_code,site_id) IN ({2})",
                    AppData.TB_ShopDetailMall, string.Join(",", pcodes_arr.Select(o => string.Format("'{0}'", MySqlHelper.EscapeString(o))).ToArray()),
                    string.Join(",", mallList.Select(o => string.Format("('{0}','{1}')", MySqlHelper.EscapeString(o.Code), MySqlHelper.EscapeString(o.ID))).ToArray()))
                    );
                // The expected count is one row per code per mall. With 3 codes and 2 malls it is
                // 6; if only 5 rows are found, every mall is processed again, and INSERT IGNORE
                // skips the rows that already exist. A code listed twice inflates the expected
                // count, so the two numbers never match and the inserts run every time.
                if (pcodes_arr.Length * mallList.Count() != cnt)
                {
                    mallList.ForEach(o =>
                    {
                        // insertMode is passed on unchanged. With false and a single code, the
                        // per-mall call checks for an existing row before inserting anything.
                        UpdateDefaultShopDetailMall(m, o.Code, o.ID, default_state, pcodes_arr, insertMode);
                    });
                }
            }
            catch { }
        }

        /// <summary>
        /// 해당 상품의 분류차이를 각각 점검하여 수정해 주어야함
        /// </summary>
        /// <param name="m"></param>
        public static void UpdateCateCodeShopDetailMallAll(BeatMysql m, string srcCode, string decCode)
        {
            // Here the malls are turned straight into SQL tuple strings. Only their count and the
            // joined text are used below.
            var mallList = AppData.User.MasterMalls.Where(o => o.AutoProd == "1").Select(o => string.Format("('{0}', '{1}')", MySqlHelper.EscapeString(o.Code), MySqlHelper.EscapeString(o.ID))).ToArray();
            // With no auto-prod malls, no query is built at all.
            if(mallList.Length > 0)
            {
                // Only rows whose category was set by hand (cate_manual '1') or that carry a note2
                // are read. Rows that still have default category values are left alone on the
                // target code.
                var sql = string.Format("select site_code, site_id, cate_code2, cate_manual, note2 from {0} where code='{1}' and (cate_manual = '1' or note2 != '') and {2}",
                    AppData.TB_ShopDetailMall, MySqlHelper.EscapeString(srcCode), "(site_code, site_id) IN (" + string.Join(",",mallList) + ")"
                    );
                // The DataSet is disposed when the block ends, after every update has run.
                using (var ds = m.GetDataSet(sql, AppData.TB_ShopDetailMall))
                {
                    if (ds.Tables.Count > 0)
                    {
                        // One UPDATE runs per source row. It targets decCode's row for the same
                        // site pair, so a mall where decCode has no row yet is silently unchanged.
                        ds.Tables[0].AsEnumerable().ToList().ForEach(row =>
                        {
                            // In the format, {1} is decCode and {2}/{3} are the row's site pair.
                            // {4} to {6} carry the source row's cate_code2, cate_manual and note2
                            // values.
                            sql = string.Format("update {0} set cate_code2='{4}', cate_manual='{5}', note2='{6}' where `code`='{1}' and `site_code`='{2}' and `site_id`='{3}';"
                            , AppData.TB_ShopDetailMall, MySqlHelper.EscapeString(decCode),
                            MySqlHelper.EscapeString(row["site_code"].ToString()), MySqlHelper.EscapeString(row["site_id"].ToString()),
                            MySqlHelper.EscapeString(row["cate_code2"].ToString()), MySqlHelper.EscapeString(row["cate_manual"].ToString()),
                            MySqlHelper.EscapeString(row["note2"].ToString()));
                            m.Execute(sql);
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Inserts default detail rows for one site, built from the current master data of each
        /// code. slave_state is set to default_state, site_buy and cate_manual to 0, and cate_code2
        /// to an empty string. Rows that already exist are kept by INSERT IGNORE.
        /// </summary>
        public static void UpdateDefaultShopDetailMall(BeatMysql m, string site_code, string site_id,ProdState default_state, string[] pcodes_arr, bool insertMode)
        {
            // The existence check is only a shortcut for update mode with exactly one code. In
            // every other case the inserts run and INSERT IGNORE handles duplicates.
            if (insertMode == false)
            {
                if (pcodes_arr.Length == 1)
                {
                    // Everything after "--" is a SQL comment sent along with the query text. The
                    // limit does not change the result, because count(*) always returns one row.
                    int cnt = m.SelectCountQuery(string.Format("select count(*) from {0} where code='{1}' and site_code='{2}' and site_id='{3}' limit 1 -- maxscale route to master",
                        AppData.TB_ShopDetailMall, MySqlHelper.EscapeString(pcodes_arr[0]), MySqlHelper.EscapeString(site_code), MySqlHelper.EscapeString(site_id)));
                    if (cnt > 0)
                        return;
                }
            }
            // Each code is escaped, quoted and joined, so ["A1","B2"] becomes 'A1','B2' for the IN
            // clauses below.
            var pcodes = string.Join(",", pcodes_arr.ToList().Select(o => string.Format("'{0}'", MySqlHelper.EscapeString(o))).ToArray());
            var query = "";

            string query2 = "";
            // For site C005 the rows come from TB_ShopEnsogo in a single INSERT ... SELECT. The
            // delivery type is fixed to '무료' and the fee to 0, instead of the master deliv values.
            if(site_code == "C005")
            {
                query = string.Format(@"INSERT IGNORE into {0}(pnumber,code,site_code,site_id,site_sprice,site_stock,site_buy,slave_state,name3,deliv2,deliv_fee2,cate_code2,cate_manual,slave_set_data) 
                                select number,code,'{1}','{2}',sprice,stock,0,'{3}',name,'무료',0,'',0,0 from {4} where code in ({5})",
                        AppData.TB_ShopDetailMall, MySqlHelper.EscapeString(site_code), MySqlHelper.EscapeString(site_id), default_state, AppData.TB_ShopEnsogo, pcodes);
            }
            else
            {
                Match ip = Regex.Match(m.conn.DataSource, @"[0-9]+\.[0-9]+\.+[0-9]+\.([0-9]+)");
                // A DataSource that has no dotted address but ends with the accepted host suffix
                // passes. In that case the failed match leaves Groups[1].Value empty, so the plain
                // query below is used.
                if (!ip.Success && !m.conn.DataSource.EndsWith("fenralix.org")) throw new Exception("서버 IP 추출에 실패 하였습니다.");

                // The two query texts differ only in the trailing SQL comment, which is added when
                // the last address number is one of the listed values.
                if (ip.Groups[1].Value == "41" || ip.Groups[1].Value == "42" || ip.Groups[1].Value == "43" || ip.Groups[1].Value == "44" || ip.Groups[1].Value == "45"  || ip.Groups[1].Value == "46" || ip.Groups[1].Value == "48")
                    query2 = "select number,code,'{0}','{1}',sprice,stock,0,'{2}',name,deliv,deliv_fee,'',0,0{5} from {3} where code in ({4}) -- maxscale route to master";
                else query2 = "select number,code,'{0}','{1}',sprice,stock,0,'{2}',name,deliv,deliv_fee,'',0,0{5} from {3} where code in ({4})";
                // With MelbenoCustom set, etc is added to both the select list and the insert
                // column list, so the values stay lined up column for column.
                query2 = string.Format(query2, MySqlHelper.EscapeString(site_code), MySqlHelper.EscapeString(site_id), default_state, AppData.TB_Shop, pcodes, AppData.User.MelbenoCustom ? ",etc":"");

                // The rows are read first and then written back as separate INSERT statements,
                // rather than in one INSERT ... SELECT as in the C005 branch.
                DataSet ds = m.GetDataSet(query2, AppData.TB_Shop, true);

                // The buffer is reused for every row. Values are taken from ItemArray in select
                // order, which must match the column list in the INSERT at 123.
                List<String> insertQueryTemp = new List<string>();
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // Clearing the buffer here keeps values from the previous row out of this
                    // row's VALUES list.
                    insertQueryTemp.Clear();
                    foreach (object o in ds.Tables[0].Rows[i].ItemArray)
                    {
                        // Every value is sent as a trimmed, escaped string literal. A DBNull
                        // becomes '' because its ToString is empty.
                        insertQueryTemp.Add(string.Format("'{0}'", MySqlHelper.EscapeString(o.ToString().Trim())));
                    }
                    string qvalue = string.Join(",", insertQueryTemp.ToArray());
                    // The statements are joined with semicolons into one batch string, one INSERT
                    // IGNORE per product.
                    string qTemp = string.Format(@"INSERT IGNORE into {0}(pnumber,code,site_code,site_id,site_sprice,site_stock,site_buy,slave_state,name3,deliv2,deliv_fee2,cate_code2,cate_manual,slave_set_data{1}) values ({2});",
                        AppData.TB_ShopDetailMall, AppData.User.MelbenoCustom ? ",etc" : "", qvalue);
                    query += qTemp;
                }
                
            }

            // Runs either the single INSERT ... SELECT or the whole batch of per-row inserts in
            // one call.
            m.Execute(query);
        }

        /// <summary>
        /// Upserts detail rows from TB_Shop. New rows get default_state. A row that hits an
        /// existing unique key gets the master price, stock, name and delivery values again. Its
        /// slave_state moves from '판매중' to '수정대기', and any other state is kept. cate_code2,
        /// cate_manual and slave_set_data of existing rows are not touched.
        /// </summary>
        public static void ReplaceShopDetailMall(BeatMysql m, string site_code, string site_id, ProdState default_state, string[] pcodes_arr)
        {
            var pcodes = string.Join(",", pcodes_arr.ToList().Select(o => string.Format("'{0}'", MySqlHelper.EscapeString(o))).ToArray());
            

            // In the ON DUPLICATE KEY part, {4}.column refers to the selected TB_Shop row, so each
            // detail row takes the values of its own code.
            var query = string.Format(@"INSERT INTO {0} 
                                    (pnumber,code,site_code,site_id,site_sprice,site_stock,site_buy,slave_state,name3,deliv2,deliv_fee2,cate_code2,cate_manual,slave_set_data) 
                                select number,code,'{1}','{2}',sprice,stock,0,'{3}',name,deliv,deliv_fee,'',0,0 from {4} where code in ({5})
                                ON DUPLICATE KEY UPDATE 
                                    site_sprice = {4}.sprice,
                                    site_stock = {4}.stock,
                                    slave_state = if(slave_state = '판매중', '수정대기', slave_state),
                                    name3 = {4}.name,
                                    deliv2 = {4}.deliv,
                                    deliv_fee2 = {4}.deliv_fee"
                    , AppData.TB_ShopDetailMall, MySqlHelper.EscapeString(site_code), MySqlHelper.EscapeString(site_id), default_state, AppData.TB_Shop, pcodes);
            m.Execute(query);
        }
        #endregion

        #region Update ShopSlave To ShopDetailMall
        /// <summary>
        /// Calls the single-code overload once per code with no extra columns. The return values
        /// are dropped, and single_yn stays "", so the single table is never updated from here.
        /// </summary>
        public static void UpdateSlaveToMallDetail(BeatMysql m, string site_code, string site_id, string[] pcodes_arr)
        {
            pcodes_arr.ToList().ForEach(o => 
            {
                UpdateSlaveToMallDetail(m, site_code, site_id, o, null);
            });            
        }

        /// <summary>
        /// Copies the newest TB_ShopSlave record into the mall row's slave_* columns. The newest
        /// record is the one with the highest number for this site_code, reg_id and code.
        /// slave_set_data takes that record's number, and a null type becomes '고정가'. Rows whose
        /// slave_state is '단일상품' are excluded. The method returns what m.Execute returns for the
        /// main update.
        /// </summary>
        public static int UpdateSlaveToMallDetail(BeatMysql m, string site_code, string site_id, string pcode, Dictionary<string, string> AddData, string single_yn ="", string sku_code="", string groupkey="")
        {
            string query = string.Format(@"update {0} a, {1} b set
	                                a.slave_state = b.state ,
	                                a.slave_state_old = b.state_old ,
	                                a.slave_state_date = b.state_date,
	                                a.slave_wdate = b.wdate,
	                                a.slave_reg_edate = b.reg_edate,
	                                a.slave_reg_code = b.reg_code,
	                                a.slave_reg_code_sub = if( b.reg_code_sub is null , '' , b.reg_code_sub),
                                    a.slave_set_data = b.number,
	                                a.slave_type = if( b.type is null , '고정가' , b.type )
                                    {5}
                                where
	                                a.code = b.code and a.site_code = b.site_code and a.site_id = b.reg_id and
                                    b.number = (select max(number) from {1} where site_code='{2}' and reg_id='{3}' and code='{4}')
                                    and a.slave_state != '단일상품'",
                                    AppData.TB_ShopDetailMall, AppData.TB_ShopSlave, MySqlHelper.EscapeString(site_code), MySqlHelper.EscapeString(site_id), MySqlHelper.EscapeString(pcode),
                                    AddData != null ? ", " + String.Join(",", AddData.Cast<KeyValuePair<string, string>>().ToList().Select(o => string.Format("a.{0} = '{1}'", o.Key, MySqlHelper.EscapeString(o.Value))).ToArray()) : "");

            // When single_yn is "Y", the row in TB_ShopDetailMallSingle for sku_code is updated
            // first and its groupkey is set. This join matches every slave record of the code, not
            // only the one with the highest number.
            if(single_yn == "Y")
            {
                string single_query = String.Format(@"update {0} a, {1} b set
	                                a.single_slave_state = b.state ,
	                                a.single_slave_state_old = b.state_old ,
	                                a.single_slave_state_date = b.state_date,
	                                a.single_slave_wdate = b.wdate,
	                                a.single_slave_reg_edate = b.reg_edate,
	                                a.single_slave_reg_code = b.reg_code,
	                                a.single_slave_reg_code_sub = if( b.reg_code_sub is null , '' , b.reg_code_sub),
                                    a.groupkey='{6}'
                                where
	                                a.code = b.code and a.site_code = b.site_code and a.site_id = b.reg_id and
                                    b.site_code='{2}' AND b.reg_id='{3}' AND b.CODE='{4}' AND a.sku_code='{5}'",
                                    AppData.TB_ShopDetailMallSingle, AppData.TB_ShopSlave, MySqlHelper.EscapeString(site_code), MySqlHelper.EscapeString(site_id), MySqlHelper.EscapeString(pcode), MySqlHelper.EscapeString(sku_code), MySqlHelper.EscapeString(groupkey));
                m.Execute(single_query); 
            }

            // The main update runs after the optional single-table update, so the returned value
            // reflects only TB_ShopDetailMall.
            return m.Execute(query); 
        }

        /// <summary>
        /// A bulk version of the copy at 162. It opens its own connection from UserConnProd and
        /// updates every mall row whose slave_state differs from a matching slave record. Unlike
        /// the per-code version, it neither limits itself to the highest slave number nor skips
        /// '단일상품' rows.
        /// </summary>
        public static void UpdateSlaveToMallDetailMaster()
        {
            using (var m = new BeatMysql(AppData.User.UserConnProd))
            {
                // This is the same SET list as at 164, written with \r\n escapes. The extra
                // condition a.slave_state != b.state means rows whose state already matches are
                // not rewritten. LOW_PRIORITY asks MySQL to wait until no other clients are
                // reading the table.
                string query = "update LOW_PRIORITY {0} a, {1} b set\r\n\t                                a.slave_state = b.state ,\r\n\t                                a.slave_state_old = b.state_old ,\r\n\t                                a.slave_state_date = b.state_date,\r\n\t                                a.slave_wdate = b.wdate,\r\n\t                                a.slave_reg_edate = b.reg_edate,\r\n\t                                a.slave_reg_code = b.reg_code,\r\n\t                                a.slave_reg_code_sub = if( b.reg_code_sub is null , '' , b.reg_code_sub),\r\n                                    a.slave_set_data = b.number,\r\n\t                                a.slave_type = if( b.type is null , '고정가' , b.type )\r\n                                where\r\n\t                                a.code = b.code and a.site_code = b.site_code and a.site_id = b.reg_id and a.slave_state != b.state";
                m.Execute(string.Format(query, AppData.TB_ShopDetailMall, AppData.TB_ShopSlave));
                // The connection is closed explicitly before the using block disposes of m.
                m.conn.Close();
            }
        }
        #endregion 

        //정의 위치가 애매함. 그래서 여기다가 함. 
        public static void copyDetailMallInfo(BeatMysql m, string site_code, string oldCode, string newCode)
        {
            // Copies price, stock, name and delivery from oldCode's rows to newCode's rows within
            // one site_code, pairing rows by site_id. Only rows that newCode already has are
            // changed; no rows are inserted. The derived table b lets MySQL read and update the
            // same table in one statement.
            string query = string.Format(@"update {0} as a, (select * from {0} where code ='{1}' and site_code='{2}') as b
                                set
                                    a.site_sprice = b.site_sprice,
                                    a.site_stock = b.site_stock,
                                    a.name3 = b.name3,
                                    a.deliv2 = b.deliv2,
                                    a.deliv_fee2 = b.deliv_fee2
                                where a.site_code='{2}' and a.site_id = b.site_id and a.code='{3}'
                                ", AppData.TB_ShopDetailMall, MySqlHelper.EscapeString(oldCode), MySqlHelper.EscapeString(site_code), MySqlHelper.EscapeString(newCode));
            m.Execute(query);
        }

        #region 기본상품등록
        /// <summary>
        /// 상품 데이타소스 기본 업데이트, Oplist는 별도 함수 입니다. 상세 JS는 저장하지 않습니다.
        /// 시퀀스 번호가 없다면 인설트 
        /// 성공했다면 해당 시퀀스를 리턴합니다. 이 함수를 실행하고 Oplist 함수를 실행하면 끝
        /// </summary>
        /// <param name="m"></param>
        /// <param name="prod"></param>
        /// <param name="checkValue">true면 상품명이 비었을때, 5번동안 재시도합니다.</param>
        /// <returns></returns>
        public static int SaveProdOne(BeatMysql m, DProdData prod, bool checkValue, string etcInfo = "",  SiteIdData siteIdData = null)
        {
            // A product number above 0 means an existing TB_Shop row to update. Zero or a negative
            // number means a new insert.
            bool isInsertMode = prod.number > 0 ? false : true;
            // Only the exact text "HIDDEN_MALL" turns on the leaders columns, and they are used
            // only on insert.
            bool isLeadersSite = (etcInfo.Equals("HIDDEN_MALL")) ? true : false;
            
            Dictionary<string, string> d = prod.ToShopDictionary(isInsertMode);

            // Without OrderStock, the stock_real and stock_safe columns are removed, and so is
            // sku_code unless C005 is in globalList. An update therefore leaves those stored
            // values as they are.
            if (!AppData.User.OrderStock)
            {
                if (!AppData.User.globalList.Contains("C005")) d.Remove("sku_code"); 
                d.Remove("stock_real");
                d.Remove("stock_safe");
            }

            if (checkValue == true)
            {
                // Rebuilds the dictionary up to five more times while the name is empty, applying
                // the same removals each time. If the name is still empty afterwards, update mode
                // throws at 293, but insert mode goes ahead.
                for (int i = 0; i < 5; i++)
                {
                    if (string.IsNullOrEmpty(d["name"]) == false) break;

                    d = prod.ToShopDictionary(isInsertMode);
                    if (!AppData.User.OrderStock)
                    {
                        if (!AppData.User.globalList.Contains("C005")) d.Remove("sku_code");
                        d.Remove("stock_real");
                        d.Remove("stock_safe");
                    }
                }
            }
            #region 재고 업데이트
            // With beldaroCustom set and a FlagCheck site, an existing option row for this site
            // and sku gets prod.stock_real as its site_count. stock_real is then removed from d,
            // so the master row keeps its own value.
            if (AppData.User.beldaroCustom && siteIdData != null && siteIdData.mode == SiteIdMode.FlagCheck)
            {
                string optQuery = String.Format(
                    @"
                    select * from {0}  where site_code ='{1}' and site_id = '{2}' and sku_code = '{3}'
                    ", AppData.TB_ShopDetailMallOpt, MySqlHelper.EscapeString(siteIdData.site_code), MySqlHelper.EscapeString(siteIdData.site_id), MySqlHelper.EscapeString(prod.sku_code));
                DataSet ds = new DataSet();
                ds = m.GetDataSet(optQuery, AppData.TB_ShopDetailMallOpt);
                if (ds.Tables.Count != 0 && ds.Tables[0].Rows.Count != 0)
                {
                    d.Remove("stock_real");
                    string updateQuery = string.Format("update {0} set site_count = '{1}' where site_code ='{2}' and site_id = '{3}' and sku_code = '{4}'", AppData.TB_ShopDetailMallOpt, prod.stock_real, MySqlHelper.EscapeString(siteIdData.site_code), MySqlHelper.EscapeString(siteIdData.site_id), MySqlHelper.EscapeString(prod.sku_code));
                    m.Execute(updateQuery);
                }
            }
            #endregion

            /* 롯데닷컴 멀티 모드을 위해 etc 칸 추가*/
            if(AppData.User.prodEtcAddCustom)
            {
                // Dictionary.Add throws if d already holds an "etc" key.
                d.Add("etc", prod.etc);
            }
            if (isInsertMode == false)
            {
                if (string.IsNullOrEmpty(d["name"])) throw new Exception("\n상품명은 필수 입니다.");
                // The update is matched by number, so a changed code in d is written onto the same
                // row.
                m.Update(AppData.TB_Shop, d, string.Format("number={0}", prod.number));
            }
            else
            {
                // New products for sites C003, C005 and C010 are always stored with sprice 0,
                // whatever the caller set.
                if(prod.site_code == "C003" || prod.site_code == "C005" || prod.site_code == "C010")
                {
                    d["sprice"] = "0";
                }
                bool insert = false;

                if (isLeadersSite)
                {
                    d.Add("leaders_price", Convert.ToString(prod.leaders_price));
                    d.Add("leaders_state", prod.leaders_state);
                    d.Add("leaders_ownerYN", "READERS");
                }

                // A failed insert is retried up to 5 times, each time with a new auto code and the
                // rest of the row as prepared above. After 5 failures an exception is thrown.
                insert = m.Insert(AppData.TB_Shop, d);
                // Each retry asks GetAutoProdCode for a new code. It writes the code into both
                // prod and d, so the caller sees the code that was finally stored.
                for (int i = 0; i < 5; i++)
                {
                    if (insert == true) break;

                    prod.code = GetAutoProdCode(m, "AMG", 1);
                    d["code"] = prod.code;
                    insert = m.Insert(AppData.TB_Shop, d);
                }
                if (insert == false) throw new Exception("\n상품 등록에 실패 하였습니다.");
                // The new number is needed before the images are saved, because their file names
                // are built from it.
                prod.number = m.MysqlInsertID();
            }

            //이미지 저장하고 그 이미지의 URL로 변경함.
            List<int> imgList = new List<int>();
            // Each image slot with a new source deletes the old image and saves the new one under
            // the product number plus the slot digit. That is string concatenation, so number 1234
            // gives "12341" for slot 1 and "123410" for slot 10. imgList collects the changed
            // slots.
            if (string.IsNullOrEmpty(prod.img1_new) == false)
            {
                DelImage(prod.img1);
                prod.img1 = SaveImage(prod.img1_new, prod.number + "1");
                imgList.Add(1);
            }
            if (string.IsNullOrEmpty(prod.img2_new) == false)
            {
                DelImage(prod.img2);
                prod.img2 = SaveImage(prod.img2_new, prod.number + "2");
                imgList.Add(2);
            }
            if (string.IsNullOrEmpty(prod.img3_new) == false)
            {
                DelImage(prod.img3);
                prod.img3 = SaveImage(prod.img3_new, prod.number + "3");
                imgList.Add(3);
            }
            if (string.IsNullOrEmpty(prod.img4_new) == false)
            {
                DelImage(prod.img4);
                prod.img4 = SaveImage(prod.img4_new, prod.number + "4");
                imgList.Add(4);
            }
            if (string.IsNullOrEmpty(prod.img5_new) == false)
            {
                DelImage(prod.img5);
                imgList.Add(5);
                // The animated image is built from img1 to img4. The earlier blocks have already
                // replaced those with any new images, so this step must come after them.
                if (prod.img5_new.Equals("__makeGif__") || prod.img5_new.Equals("Y"))
                {
                    string[] imgTemps = new string[4] { prod.img1, prod.img2, prod.img3, prod.img4 };
                    prod.img5 = MakeAnimateGifToProdImg5(imgTemps, prod.number + "5", true);
                }
                else
                {
                    // For "__img1__" or "N", the marker is kept and img1's stored value is
                    // appended to it. With "N" and "a.jpg" the source becomes "Na.jpg".
                    if (prod.img5_new.Equals("__img1__") || prod.img5_new.Equals("N")) prod.img5_new += prod.img1;
                    prod.img5 = SaveImage(prod.img5_new, prod.number + "5");
                }
            }
            if (string.IsNullOrEmpty(prod.img6_new) == false)
            {
                DelImage(prod.img6);
                prod.img6 = SaveImage(prod.img6_new, prod.number + "6");
                imgList.Add(6);
            }
            if (string.IsNullOrEmpty(prod.img7_new) == false)
            {
                DelImage(prod.img7);
                prod.img7 = SaveImage(prod.img7_new, prod.number + "7");
                imgList.Add(7);
            }
            if (string.IsNullOrEmpty(prod.img8_new) == false)
            {
                DelImage(prod.img8);
                prod.img8 = SaveImage(prod.img8_new, prod.number + "8");
                imgList.Add(8);
            }
            if (string.IsNullOrEmpty(prod.img9_new) == false)
            {
                DelImage(prod.img9);
                prod.img9 = SaveImage(prod.img9_new, prod.number + "9");
                imgList.Add(9);
            }
            if (string.IsNullOrEmpty(prod.img10_new) == false)
            {
                DelImage(prod.img10);
                prod.img10 = SaveImage(prod.img10_new, prod.number + "10");
                imgList.Add(10);
            }
            if (isInsertMode == false)
            {
                // Only existing products of the member with ID "v0003" have their changed image
                // slots passed to UpdateImageEdited.
                if (AppData.User.MemberID == "v0003")
                    UpdateImageEdited(m, prod.code, imgList);
            }

            d = new Dictionary<string, string>();
            // The detail row is keyed by code rather than number. In insert mode it is written
            // after the master insert, so any retried code is already in prod.
            d = prod.ToShopDetailDictionary(isInsertMode);
            if (isInsertMode == false) m.Update(AppData.TB_ShopDetail, d, string.Format("code='{0}'", MySqlHelper.EscapeString(prod.code)));
            else m.Insert(AppData.TB_ShopDetail, d);

            // Products whose option type is "NONE" have their options reset through
            // UpdateProdOptNoneOne after both rows are saved.
            if (prod.opt_type.Equals("NONE"))
            {
                UpdateProdOptNoneOne(m, prod.code);
            }

            d = null;

            return prod.number;
        }
        #endregion
        #region Qoo10, Ensogo 전용
        /// <summary>
        /// Unlike SaveProdOne, the caller chooses insert or update mode, and a failed insert is not
        /// checked. prodTitle_1 plays the role of the product name for the retry and for the
        /// required-name check.
        /// </summary>
        public static int SaveProdOneQoo10(BeatMysql m, DProdData prod, bool isInsertMode, bool checkValue)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            d = ToShopQoo10Dictionary(prod, isInsertMode);
            if (checkValue == true)
            {
                for (int i = 0; i < 5; i++)
                {
                    if (string.IsNullOrEmpty(d["prodTitle_1"]) == false) break;
                    d = ToShopQoo10Dictionary(prod, isInsertMode);
                }
            }

            if (isInsertMode == false)
            {
                if (string.IsNullOrEmpty( d["prodTitle_1"]) ) throw new Exception("\n상품명은 필수 입니다.");
                m.Update(AppData.TB_ShopQoo10, d, string.Format("number={0}", prod.number));
            }
            else
            {
                m.Insert(AppData.TB_ShopQoo10, d);
                prod.number = m.MysqlInsertID();
            }

            return prod.number;
        }

        /// <summary>
        /// Builds the column map: wdate and code only on insert, edate only on update. The _1, _2
        /// and _3 suffixes take the default, eng_ and japan_ fields, and price slot _2 takes the
        /// singapore_ prices. Every column set to "" here is overwritten with an empty string on
        /// each save, including updates.
        /// </summary>
        public static Dictionary<string, string> ToShopQoo10Dictionary(DProdData prod, bool isInsertMode)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            if (isInsertMode) {
                d.Add("wdate", "__FUNC__NOW()");
                d.Add("code", prod.code);
            }
            else {
                d.Add("edate", "__FUNC__NOW()");
            }

            d.Add("prodTitle_1", prod.name);
            d.Add("prodNameType_1", "");
            d.Add("prodTitle_2", prod.eng_name);
            d.Add("prodNameType_2", "");
            d.Add("prodTitle_3", prod.japan_name);
            d.Add("prodNameType_3", "");
            d.Add("shortTitle_1", "");
            d.Add("shortTitle_2", "");
            d.Add("shortTitle_3", "");
            d.Add("madein", prod.madein);
            d.Add("originTitle_1", prod.madein);
            d.Add("originTitle_2", prod.eng_madein);
            d.Add("originTitle_3", prod.japan_madein);
            d.Add("useModeModel", "");
            d.Add("modelTitle_1", prod.model);
            d.Add("modelTitle_2", prod.eng_model);
            d.Add("modelTitle_3", prod.japan_model);
            d.Add("simpleExplainTitle_1", prod.BriefDescription);
            d.Add("simpleExplainTitle_2", prod.eng_BriefDescription);
            d.Add("simpleExplainTitle_3", prod.japan_BriefDescription);
            d.Add("materialTitle_1", "");
            d.Add("materialTitle_2", "");
            d.Add("materialTitle_3", "");
            d.Add("useModeGift", "");
            d.Add("giftTitle_1", "");
            d.Add("giftTitle_2", "");
            d.Add("giftTitle_3", "");
            d.Add("sellPrice_1", prod.sprice.ToString());
            d.Add("sellReferencePrice_1", prod.nprice.ToString());
            d.Add("sellPrice_2", prod.singapore_sprice.ToString());
            d.Add("sellReferencePrice_2", prod.singapore_nprice.ToString());
            d.Add("sellPrice_3", prod.japan_sprice.ToString());
            d.Add("sellReferencePrice_3", prod.japan_nprice.ToString());
            d.Add("quantity", prod.stock.ToString());
            d.Add("realStock", prod.stock_real.ToString());
            d.Add("safetyStock", prod.stock_safe.ToString());
            d.Add("imgUseMode", "direct");
            d.Add("img1", prod.img1);
            d.Add("img2", prod.img2);
            d.Add("img3", prod.img3);
            d.Add("img4", prod.img4);
            d.Add("img5", prod.img5);
            d.Add("img6", prod.img6);
            d.Add("img7", prod.img7);
            d.Add("img8", prod.img8);
            d.Add("img9", prod.img9);
            d.Add("img10", prod.img10);
            d.Add("addTitle1_1", "");
            d.Add("addDescription1_1", "");
            d.Add("addTitle2_1", "");
            d.Add("addDescription2_1", "");
            d.Add("addTitle3_1", "");
            d.Add("addDescription3_1", "");
            d.Add("addTitle1_2", "");
            d.Add("addDescription1_2", "");
            d.Add("addTitle2_2", "");
            d.Add("addDescription2_2", "");
            d.Add("addTitle3_2", "");
            d.Add("addDescription3_2", "");
            d.Add("addTitle1_3", "");
            d.Add("addDescription1_3", "");
            d.Add("addTitle2_3", "");
            d.Add("addDescription2_3", "");
            d.Add("addTitle3_3", "");
            d.Add("addDescription3_3", "");
            d.Add("addTitle1_4", "");
            d.Add("addDescription1_4", "");
            d.Add("addTitle2_4", "");
            d.Add("addDescription2_4", "");
            d.Add("addTitle3_4", "");
            d.Add("addDescription3_4", "");
            d.Add("addTitle1_5", "");
            d.Add("addDescription1_5", "");
            d.Add("addTitle2_5", "");
            d.Add("addDescription2_5", "");
            d.Add("addTitle3_5", "");
            d.Add("addDescription3_5", "");
            d.Add("addTitle1_6", "");
            d.Add("addDescription1_6", "");
            d.Add("addTitle2_6", "");
            d.Add("addDescription2_6", "");
            d.Add("addTitle3_6", "");
            d.Add("addDescription3_6", "");
            d.Add("addTitle1_7", "");
            d.Add("addDescription1_7", "");
            d.Add("addTitle2_7", "");
            d.Add("addDescription2_7", "");
            d.Add("addTitle3_7", "");
            d.Add("addDescription3_7", "");
            d.Add("addTitle1_8", "");
            d.Add("addDescription1_8", "");
            d.Add("addTitle2_8", "");
            d.Add("addDescription2_8", "");
            d.Add("addTitle3_8", "");
            d.Add("addDescription3_8", "");
            d.Add("addTitle1_9", "");
            d.Add("addDescription1_9", "");
            d.Add("addTitle2_9", "");
            d.Add("addDescription2_9", "");
            d.Add("addTitle3_9", "");
            d.Add("addDescription3_9", "");
            d.Add("addTitle1_10", "");
            d.Add("addDescription1_10", "");
            d.Add("addTitle2_10", "");
            d.Add("addDescription2_10", "");
            d.Add("addTitle3_10", "");
            d.Add("addDescription3_10", "");

            return d;
        }

        /// <summary>
        /// Follows the same pattern as SaveProdOneQoo10, but against TB_ShopEnsogo, with "name" as
        /// the required field.
        /// </summary>
        public static int SaveProdOneEnsogo(BeatMysql m, DProdData prod, bool isInsertMode, bool checkValue)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            d = ToShopEnsogoDictionary(prod, isInsertMode);
            if (checkValue == true)
            {
                for (int i = 0; i < 5; i++)
                {
                    if (string.IsNullOrEmpty(d["name"])==false) break;
                    d = ToShopEnsogoDictionary(prod, isInsertMode);
                }
            }

            if (isInsertMode == false)
            {
                if (string.IsNullOrEmpty(d["name"])) throw new Exception("\n상품명은 필수 입니다.");
                m.Update(AppData.TB_ShopEnsogo, d, string.Format("number={0}", prod.number));
            }
            else
            {
                m.Insert(AppData.TB_ShopEnsogo, d);
                prod.number = m.MysqlInsertID();
            }

            return prod.number;
        }

        /// <summary>
        /// Brand and language columns are always written as empty strings, and imgUseMode is fixed
        /// to "direct".
        /// </summary>
        public static Dictionary<string, string> ToShopEnsogoDictionary(DProdData prod, bool isInsertMode)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            if (isInsertMode)
            {
                d.Add("wdate", "__FUNC__NOW()");
                d.Add("code", prod.code);
            }
            else
            {
                d.Add("edate", "__FUNC__NOW()");
            }

            d.Add("name", prod.name);
            d.Add("languageName", "");
            d.Add("useModeBrand", "");
            d.Add("brand", "");
            d.Add("languageKeyword", "");
            d.Add("keyword1", prod.keyword1);
            d.Add("keyword2", prod.keyword2);
            d.Add("keyword3", prod.keyword3);
            d.Add("keyword4", prod.keyword4);
            d.Add("keyword5", prod.keyword5);
            d.Add("sprice", prod.sprice.ToString());
            d.Add("nprice", prod.nprice.ToString());
            d.Add("stock", prod.stock.ToString());
            d.Add("stock_real", prod.stock_real.ToString());
            d.Add("stock_safe", prod.stock_safe.ToString());
            d.Add("imgUseMode", "direct");
            d.Add("img1", prod.img1);
            d.Add("img2", prod.img2);
            d.Add("img3", prod.img3);
            d.Add("img4", prod.img4);
            d.Add("img5", prod.img5);
            d.Add("img6", prod.img6);
            d.Add("img7", prod.img7);
            d.Add("img8", prod.img8);
            d.Add("img9", prod.img9);
            d.Add("img10", prod.img10);

            return d;
        }
        #endregion

        /// <summary>
        /// Sets edate on the master row found by code. Any exception is caught and dropped.
        /// </summary>
        public static void UpdateMasterEdate(BeatMysql m, string code)
        {
            try
            {
                Dictionary<string, string> d = new Dictionary<string, string>();
                d.Add("edate", "__FUNC__NOW()");
                m.Update(AppData.TB_Shop, d, string.Format("code='{0}'", MySqlHelper.EscapeString(code)));
            }
            catch { }
        }

        /// <summary>
        /// A null array does nothing. Each code is updated in its own statement, and a failure on
        /// one code does not stop the others.
        /// </summary>
        public static void UpdateMasterEdate(BeatMysql m, string[] codes)
        {
            if (codes != null)
                codes.ToList().ForEach(o =>
                {
                    UpdateMasterEdate(m, o);
                });
        }

        /// <summary>
        /// Ensures a detail row exists, optionally creates the mall rows with state 판매중, and then
        /// resets options. Because one code is passed in update mode, a mall that already has a row
        /// for it is skipped.
        /// </summary>
        public static void UpdateDefaultShopMaster(BeatMysql m, string code, bool insertDetailMall)
        {
            UpdateDefaultProdDetail(m, code);
         
            if (insertDetailMall)
                UpdateDefaultShopDetailMallAll(m, ProdState.판매중, new string[] { code }, false);
           
            
            UpdateProdOptNoneOne(m, code);
        }

        /// <summary>
        /// 쇼핑몰 정보 업데이트시 숨겨야 할 기본상품정보가 하나도 없으면 등록합니다.
        /// </summary>
        /// <param name="m"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public static bool UpdateDefaultProdDetail(BeatMysql m, string code)
        {
            // INSERT IGNORE with only the code leaves an existing detail row untouched. The method
            // returns true whatever happens.
            string query = string.Format("insert ignore into {0} (code) values ('{1}')", AppData.TB_ShopDetail, MySqlHelper.EscapeString(code));
            m.Execute(query);
            return true;
        }

    }
}
