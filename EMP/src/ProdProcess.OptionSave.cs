/*
 * Writes product option rows to MySQL for a product code through a shared BeatMysql connection,
 * with one saver per option table: the main shop table, a Qoo10 table scoped by site code, and an
 * Ensogo table. Unless insertMode is set, each saver first reads the stored rows, then writes the
 * new set; if that fails, it tries to write the earlier rows back and returns false. The user's
 * OrderStock setting changes the main and Ensogo savers from delete-and-reinsert to matching rows
 * by type and SKU, updating or inserting them and syncing stock_real through OrderStockProcess.
 * Each caller value placed in a hand-built SQL string passes through EscapeSqlValue first.
 */
using CommonData;
using CommonLib;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace EMP
{
    public partial class ProdProcess
    {

        /// <summary>
        /// Adds one row per code to the shop detail table with a single multi-row INSERT IGNORE, so
        /// a row that collides with an existing unique key is skipped instead of failing the
        /// statement; e.g. codes {"A1","B2"} give values ('A1'),('B2'). Returns true once Execute
        /// has run, without looking at its result.
        /// </summary>
        public static bool UpdateDefaultProdDetail(BeatMysql m, string[] codes)
        {
            var querys = string.Format("insert ignore into {0} (code) values {1}", AppData.TB_ShopDetail, string.Join(",", codes.ToList().Select(o => string.Format("('{0}')", EscapeSqlValue(o))).ToList().ToArray()));
            m.Execute(querys);
            return true;
        }

        /// <summary>
        /// Adds a single placeholder option row of type NONE for the code, stamped with the
        /// server's now(); INSERT IGNORE leaves an existing colliding row in place.
        /// </summary>
        public static bool UpdateProdOptNoneOne(BeatMysql m, string code)
        {
            var querys = string.Format("insert ignore into {0} (type,code,wdate) values ('NONE','{1}',now())", AppData.TB_ShopOpt, EscapeSqlValue(code));
            m.Execute(querys);
            return true;
        }

        /// <summary>
        /// Saves one product's option list to the main option table and returns false if any step
        /// inside the try throws. An etcInfo of "HIDDEN_MALL" carries extra input fields, such as
        /// rid, barcode and stock figures, into the rows.
        /// </summary>
        public static bool SaveProdOptOne(BeatMysql m, List<DProdOptData> opt_all, string code, bool insertMode, bool addopt, string etcInfo = "")
        {
            // Sets which stored rows this save owns: addopt limits it to ADDOPT rows; otherwise
            // order-stock users touch only SELECT rows and everyone else touches every type except
            // ADDOPT. The same filter drives the load, the delete and the restore.
            var opt_type = addopt ? "type='ADDOPT'" : AppData.User.OrderStock ? "type='SELECT'" : "type!='ADDOPT'";
            bool isHiddenMall = etcInfo.Equals("HIDDEN_MALL");  // 히든몰에서는 지정된 sku코드를 사용하기에 추가체크로직이 필요

            // 셋업
            var dtProdOpt = new DataTable();
            // With insertMode nothing is loaded or deleted, so dtProdOpt stays empty and every
            // option counts as new.
            if (!insertMode)
            {
                m.FillDataSet(string.Format("select * from {0} where code='{1}' and {2} order by rid,number asc", AppData.TB_ShopOpt, EscapeSqlValue(code), opt_type), ref dtProdOpt);

                // Order-stock users keep the stored rows so they can be updated in place; for
                // everyone else the rows are deleted now, the whole list is inserted later, and
                // dtProdOpt keeps the loaded copy for the restore.
                if (AppData.User.OrderStock)
                {
                    // The (type, sku_code) key lets Rows.Find match incoming options to stored
                    // ones. It is set only when rows were loaded, and the Find below is guarded by
                    // the same count, because DataRowCollection.Find throws when a table has no
                    // primary key.
                    if (dtProdOpt.Rows.Count > 0)
                        dtProdOpt.PrimaryKey = new DataColumn[] { dtProdOpt.Columns["type"], dtProdOpt.Columns["sku_code"] };
                }
                else
                    m.Delete(AppData.TB_ShopOpt, string.Format("code='{0}' and {1}", EscapeSqlValue(code), opt_type));           //입출 상품의 옵션이 아닌 경우에만.. // 바뀐경우 SKU+유효재고관리를 모두 삭제해야함..
            }

            // 행별 실행(insert or update or delete)
            try
            {
                Dictionary<string, Dictionary<string, string>> lOpt = new Dictionary<string, Dictionary<string, string>>();
                int idx = 0;

                // 저장할 옵션내용 정리
                foreach (var k in opt_all)
                {
                    var qry_key = new Dictionary<string, string>();
                    qry_key.Add("type", k.type);
                    // The value is the marker text __FUNC__NOW(), not a date; here the map goes
                    // straight to BeatMysql, whereas the Qoo10 saver turns the same marker into
                    // NOW() itself.
                    qry_key.Add("wdate ", "__FUNC__NOW()");
                    qry_key.Add("code", k.code);
                    qry_key.Add("opt1", k.opt1);
                    qry_key.Add("opt2", k.opt2);
                    qry_key.Add("opt3", k.opt3);
                    qry_key.Add("price", Convert.ToString(k.price));
                    qry_key.Add("stock", Convert.ToString(k.stock));
                    qry_key.Add("soldout", k.soldout ? "1" : "0");
                    qry_key.Add("manage_code", k.manager_code);
                    qry_key.Add("barcode_user", Convert.ToString(k.barcode_user));
                    qry_key.Add("misc1", k.misc1);
                    qry_key.Add("misc2", k.misc2);
                    qry_key.Add("misc3", k.misc3);
                    //주문경로 전용
                    if (AppData.User.OrderStock)
                    {
                        // A new product's option, or an option without a SKU, gets a new one from the
                        // "S" series, and stock_real starts equal to the entered stock.
                        qry_key.Add("sku_code", insertMode || string.IsNullOrEmpty(k.sku_code) ? GetAutoSKUCode(m, "S") : k.sku_code);
                        // stock_real copies the text already stored under stock, so both columns
                        // get the same value.
                        qry_key.Add("stock_real", qry_key["stock"]);
                    }
                    //히든몰 전용
                    if (isHiddenMall)
                    {
                        qry_key["sku_code"] = k.sku_code;
                        qry_key.Add("rid", Convert.ToString(k.rid));
                        qry_key.Add("barcode", Convert.ToString(k.barcode));
                        qry_key.Add("stock_buy", Convert.ToString(k.stock_buy));
                        qry_key.Add("stock_start", Convert.ToString(k.stock_start));
                        qry_key.Add("stock_ready", Convert.ToString(k.stock_ready));
                        qry_key.Add("stock_safe", Convert.ToString(k.stock_safe));
                        qry_key.Add("leaders_price", Convert.ToString(k.leaders_price));
                    }

                    // Keyed by SKU in order-stock mode, so two options sharing a SKU make Add
                    // throw and the catch returns false. Otherwise the running index is the key,
                    // e.g. three options become "0", "1" and "2".
                    lOpt.Add(AppData.User.OrderStock ? qry_key["sku_code"] : idx.ToString(), qry_key);
                    idx++;
                }

                // Order-stock saves of regular options also remove this product's INPUT rows,
                // which the SELECT-only filter neither loads nor updates.
                if (AppData.User.OrderStock && !addopt) m.Delete(AppData.TB_ShopOpt, string.Format("code='{0}' and type='INPUT'", EscapeSqlValue(code)));

                // 실제 실행
                bool isStockRealChange = false;
                // In order-stock mode each option is matched and then updated or inserted; in
                // other modes each map is inserted as a new row, because the old rows were deleted
                // above.
                foreach (var k in lOpt)
                {
                    if (AppData.User.OrderStock)
                    {
                        // Finds the stored row with the same type and SKU; when nothing was loaded
                        // there is no key, so the lookup is skipped and the option is inserted.
                        var dr_opt = dtProdOpt.Rows.Count > 0 ? dtProdOpt.Rows.Find(new object[] { k.Value["type"], k.Value["sku_code"] }) : null;

                        if (dr_opt == null)
                        {
                            m.Insert(AppData.TB_ShopOpt, k.Value, false);
                            // In this branch a new row always has stock_real, so each new SKU is
                            // synced.
                            isStockRealChange = k.Value.ContainsKey("stock_real"); //신규 간편재고 등록시
                        }
                        else
                        {
                            m.Update(AppData.TB_ShopOpt, k.Value, string.Format("code='{0}' and sku_code='{1}' and type='{2}'", EscapeSqlValue(k.Value["code"]), EscapeSqlValue(k.Value["sku_code"]), EscapeSqlValue(k.Value["type"])), false);
                            // Stored and new stock_real are compared as text: a stored 5 against a
                            // new "5" skips the sync, while against "7" it runs.
                            isStockRealChange = k.Value.ContainsKey("stock_real") && Convert.ToString(dr_opt["stock_real"]) != k.Value["stock_real"]; //기존수정시 간면재고 수정경우
                            // Taking the matched row out of dtProdOpt keeps it from matching a
                            // second option.
                            dtProdOpt.Rows.Remove(dr_opt);
                        }

                        // Each new or changed SKU passes its code and stock_real text to
                        // StockRealSync right after its own write.
                        if (AppData.User.OrderStock && isStockRealChange)
                            OrderStockProcess.StockRealSync(m, k.Value["sku_code"], k.Value["stock_real"].ToString());
                    }
                    else
                        m.Insert(AppData.TB_ShopOpt, k.Value, false);
                }
                lOpt = null;
            }
            catch
            {
                // 옵션저장 실패에 대해 복구
                if (!AppData.User.OrderStock)
                {
                    // Restore for delete-and-reinsert mode: remove whatever part of the new set
                    // was written, then reinsert each loaded row. Order-stock saves updated rows
                    // in place, so no restore runs for them.
                    m.Delete(AppData.TB_ShopOpt, string.Format("code='{0}' and {1}", EscapeSqlValue(code), opt_type));
                    List<DataRow> lPre = dtProdOpt.AsEnumerable().ToList();

                    int o_cnt = dtProdOpt.Columns.Count;
                    lPre.ForEach(o =>
                    {
                        var qr = new Dictionary<string, string>();
                        // Column names come from the loaded table, so each restored row carries
                        // every column that select * returned, rid and number included, as text.
                        for (int i = 0; i < o_cnt; i++) qr.Add(o.Table.Columns[i].ToString(), o.ItemArray[i].ToString());
                        m.Insert(AppData.TB_ShopOpt, qr, false);
                    });
                }

                // dtProdOpt is disposed on both the failure and the success path.
                dtProdOpt.Dispose();
                return false;
            }

            dtProdOpt.Dispose();
            return true;
        }


        /// <summary>
        /// Qoo10 saver: writes one code's options for one site_code as a single multi-row INSERT,
        /// mapping opt1-3 to Selname1-3, stock to Quantity and misc1-3 to SelnameType1-3. It has no
        /// order-stock handling and returns false when the insert reports no affected rows.
        /// </summary>
        public static bool SaveProdOptOneQoo10(BeatMysql m, List<DProdOptData> opts, string code, bool insertMode, bool addopt, string site_code)
        {
            var opt_type = addopt ? "type='ADDOPT'" : "type!='ADDOPT'";

            // 셋업
            var dt = new DataTable();
            // Rows for this code and site are loaded for the restore, then deleted before the
            // insert.
            if (!insertMode)
            {
                m.FillDataSet(string.Format("select * from {0} where code='{1}' and site_code='{2}' and {3} order by rid,number asc", AppData.TB_ShopOptQoo10, EscapeSqlValue(code), EscapeSqlValue(site_code), opt_type), ref dt);
                m.Delete(AppData.TB_ShopOptQoo10, string.Format("code='{0}' and site_code='{1}' and {2}", EscapeSqlValue(code), EscapeSqlValue(site_code), opt_type));
            }

            // 행별 실행
            List<string> lRows = new List<string>();
            foreach (var o in opts)
            {
                var rowValues = new string[] {
                    o.type, o.code, o.opt1, o.opt2, o.opt3, Convert.ToString(o.price), Convert.ToString(o.stock), o.manager_code, "__FUNC__NOW()", o.misc1, o.misc2, o.misc3, site_code
                };
                // Each option becomes one quoted tuple; after escaping, the quoted marker
                // '__FUNC__NOW()' becomes an unquoted NOW(), so wdate takes the server time, e.g.
                // ('SELECT','P1',...,NOW(),...,'site').
                lRows.Add(string.Format("('{0}')", string.Join("','", rowValues.Select(s => EscapeSqlValue(s))).Replace("'__FUNC__NOW()'", "NOW()")));
            }

            // The column list must match the order of rowValues above, position by position.
            var querys = string.Format("insert into {0} (type,code,Selname1,Selname2,Selname3,Price,Quantity,manage_code,wdate,SelnameType1,SelnameType2,SelnameType3,site_code) values {1}",
                AppData.TB_ShopOptQoo10,
                string.Join(",", lRows.ToArray())
            );

            var ret = m.Execute(querys);
            // Execute's return is read as the affected-row count; below 1, the rows kept in dt are
            // written back with a second multi-row insert and false is returned.
            if (ret < 1)
            {
                // 옵션저장 실패에 대해 복구
                lRows = new List<string>();
                foreach (DataRow dr in dt.Rows)
                {
                    // A wdate loaded as DateTime is written as invariant yyyy-MM-dd HH:mm:ss text,
                    // so the restored value does not depend on the current culture.
                    var rowValues = new string[] {
                        Convert.ToString(dr["type"]), Convert.ToString(dr["code"]), Convert.ToString(dr["Selname1"]), Convert.ToString(dr["Selname2"]),
                        Convert.ToString(dr["Selname3"]), Convert.ToString(dr["Price"]), Convert.ToString(dr["Quantity"]), Convert.ToString(dr["manage_code"]),
                        dr["wdate"] is DateTime ? ((DateTime)dr["wdate"]).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : Convert.ToString(dr["wdate"], CultureInfo.InvariantCulture), Convert.ToString(dr["SelnameType1"]), Convert.ToString(dr["SelnameType2"]), Convert.ToString(dr["SelnameType3"]), Convert.ToString(dr["site_code"])
                    };
                    lRows.Add(string.Format("('{0}')", string.Join("','", rowValues.Select(s => EscapeSqlValue(s)))));
                }

                querys = string.Format("insert into {0} (type,code,Selname1,Selname2,Selname3,Price,Quantity,manage_code,wdate,SelnameType1,SelnameType2,SelnameType3,site_code) values {1}",
                    AppData.TB_ShopOptQoo10,
                    string.Join(",", lRows.ToArray())
                );

                // The restore's own result is not read; false is returned either way.
                m.Execute(querys);
                dt.Dispose();
                lRows = null;
                return false;
            }

            dt.Dispose();
            lRows = null;
            return true;
        }


        /// <summary>
        /// Ensogo saver: follows SaveProdOptOne against the Ensogo option table, including the
        /// order-stock matching, the INPUT cleanup and the restore on failure, but without the
        /// hidden-mall columns.
        /// </summary>
        public static bool SaveProdOptOneEnsogo(BeatMysql m, List<DProdOptData> opt_all, string code, bool insertMode, bool addopt)
        {
            var opt_type = addopt ? "type='ADDOPT'" : AppData.User.OrderStock ? "type='SELECT'" : "type!='ADDOPT'";

            // 셋업
            var dtProdOpt = new DataTable();
            if (!insertMode)
            {
                // The loaded rows are the update targets in order-stock mode and the restore copy
                // in other modes.
                m.FillDataSet(string.Format("select * from {0} where code='{1}' and {2} order by rid,number asc", AppData.TB_ShopOptEnsogo, EscapeSqlValue(code), opt_type), ref dtProdOpt);

                if (AppData.User.OrderStock)
                {
                    if (dtProdOpt.Rows.Count > 0)
                        dtProdOpt.PrimaryKey = new DataColumn[] { dtProdOpt.Columns["type"], dtProdOpt.Columns["sku_code"] };
                }
                else
                    m.Delete(AppData.TB_ShopOptEnsogo, string.Format("code='{0}' and {1}", EscapeSqlValue(code), opt_type));           //입출 상품의 옵션이 아닌 경우에만.. // 바뀐경우 SKU+유효재고관리를 모두 삭제해야함..
            }

            // 행별 실행(insert or update or delete)
            try
            {
                Dictionary<string, Dictionary<string, string>> lOpt = new Dictionary<string, Dictionary<string, string>>();
                int idx = 0;

                // 저장할 옵션내용 정리
                foreach (var k in opt_all)
                {
                    var qry_key = new Dictionary<string, string>();
                    qry_key.Add("type", k.type);
                    qry_key.Add("wdate ", "__FUNC__NOW()");
                    qry_key.Add("code", k.code);
                    qry_key.Add("opt1", k.opt1);
                    qry_key.Add("opt2", k.opt2);
                    qry_key.Add("opt3", k.opt3);
                    qry_key.Add("price", Convert.ToString(k.price));
                    qry_key.Add("stock", Convert.ToString(k.stock));
                    qry_key.Add("soldout", k.soldout ? "1" : "0");
                    qry_key.Add("barcode_user", Convert.ToString(k.barcode_user));
                    qry_key.Add("manage_code", k.manager_code);
                    qry_key.Add("misc1", k.misc1);
                    qry_key.Add("misc2", k.misc2);
                    qry_key.Add("misc3", k.misc3);                    
                    if (AppData.User.OrderStock)
                    {
                        // New products, and options with no SKU, get a code from GetAutoSKUCode
                        // with "S"; stock_real then starts equal to stock.
                        qry_key.Add("sku_code", insertMode || string.IsNullOrEmpty(k.sku_code) ? GetAutoSKUCode(m, "S") : k.sku_code);
                        qry_key.Add("stock_real", qry_key["stock"]);
                    }
                    // Keyed by SKU in order-stock mode, so a duplicate SKU throws here and the
                    // save returns false; otherwise keyed by position.
                    lOpt.Add(AppData.User.OrderStock ? qry_key["sku_code"] : idx.ToString(), qry_key);
                    idx++;
                }

                if (AppData.User.OrderStock && !addopt) m.Delete(AppData.TB_ShopOptEnsogo, string.Format("code='{0}' and type='INPUT'", EscapeSqlValue(code)));

                // 실제 실행
                bool isStockRealChange = false;
                foreach (var k in lOpt)
                {
                    if (AppData.User.OrderStock)
                    {
                        var dr_opt = dtProdOpt.Rows.Count > 0 ? dtProdOpt.Rows.Find(new object[] { k.Value["type"], k.Value["sku_code"] }) : null;

                        if (dr_opt == null)
                        {
                            m.Insert(AppData.TB_ShopOptEnsogo, k.Value, false);
                            isStockRealChange = k.Value.ContainsKey("stock_real"); //신규 간편재고 등록시
                        }
                        else
                        {
                            m.Update(AppData.TB_ShopOptEnsogo, k.Value, string.Format("code='{0}' and sku_code='{1}' and type='{2}'", EscapeSqlValue(k.Value["code"]), EscapeSqlValue(k.Value["sku_code"]), EscapeSqlValue(k.Value["type"])), false);
                            // A text comparison of the old and new stock_real decides whether
                            // StockRealSync runs for this SKU.
                            isStockRealChange = k.Value.ContainsKey("stock_real") && Convert.ToString(dr_opt["stock_real"]) != k.Value["stock_real"]; //기존수정시 간면재고 수정경우
                            dtProdOpt.Rows.Remove(dr_opt);
                        }

                        if (AppData.User.OrderStock && isStockRealChange)
                            OrderStockProcess.StockRealSync(m, k.Value["sku_code"], k.Value["stock_real"].ToString());
                    }
                    else
                        m.Insert(AppData.TB_ShopOptEnsogo, k.Value, false);
                }
                lOpt = null;
            }
            catch
            {
                // 옵션저장 실패에 대해 복구
                if (!AppData.User.OrderStock)
                {
                    // Only delete-and-reinsert saves are restored: remove the partial new set,
                    // then reinsert each loaded row with all its columns as text.
                    m.Delete(AppData.TB_ShopOptEnsogo, string.Format("code='{0}' and {1}", EscapeSqlValue(code), opt_type));
                    List<DataRow> lPre = dtProdOpt.AsEnumerable().ToList();

                    int o_cnt = dtProdOpt.Columns.Count;
                    lPre.ForEach(o =>
                    {
                        var qr = new Dictionary<string, string>();
                        for (int i = 0; i < o_cnt; i++) qr.Add(o.Table.Columns[i].ToString(), o.ItemArray[i].ToString());
                        m.Insert(AppData.TB_ShopOptEnsogo, qr, false);
                    });
                }

                dtProdOpt.Dispose();
                return false;
            }

            dtProdOpt.Dispose();
            return true;
        }
    }
}
