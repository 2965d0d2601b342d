/*
 * Saves one spreadsheet grid row as a master product: it inserts the product when no record exists
 * for the row's code and updates the stored record otherwise. It first validates the code, the
 * required columns and the edit-only/add-only flags. Qoo10 and Ensogo master uploads then write
 * global options, shop, detail and global-shop data; every other upload type handles SKU, options,
 * certification, item-notice JSON, shop and detail rows, and slave-mall categories. Both paths
 * compare old and new values to write the product log and move the product's state. Work buffers
 * are shared per worker slot through pIdx (Opt_Bak, lastCertNumber, update), and a newly inserted
 * product is deleted again when a later step throws.
 */
using C1.Win.C1FlexGrid;
using CommonData;
using EMP;
using EMP.Ext;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace EMP.VelnoVel.Excel
{
    public partial class ProdUploadProcess : IDisposable
    {
        /// <summary>
        /// Returns "신규등록완료" or "수정완료" on success, or "CANCEL by USER" when cancellation is pending.
        /// Every validation or save failure is raised as an exception carrying only the message
        /// text, so the caller gets a per-row error string. pIdx selects this worker's slot in the
        /// shared buffers Opt_Bak, lastCertNumber and update.
        /// </summary>
        private string SaveProdOneByRow(CommonLib.BeatMysql m, C1.Win.C1FlexGrid.Row row, int pIdx)
        {
            /*주요:상품 단건 수정*/
            string resultMessage;
            // These are declared before the try so the catch block can read code and isNew to roll
            // back a partly created product, and the finally block can release the table and
            // dictionaries.
            string code = "";
            bool isNew = false;
            string[] changedFields = null;
            string[] logStr = null;
            Dictionary<string, string> dic = null;
            Dictionary<string, string> dicSM = null;
            DataTable dt = null;
            DataRow dr = null;
            DataRow drSM = null;
            try
            {
                // Cancellation is checked once per row, before any database work, and ends the row
                // with a message instead of an exception.
                if (CancellationPending)
                {
                    resultMessage = "CANCEL by USER";
                }
                else
                {
                    // The cell may hold rich text, so it is flattened to plain text first. A value
                    // of "__AUTO__" in any letter case is replaced by a code generated with the
                    // "AM" prefix for this slot.
                    code = getRTFToText(row["code"]).Trim();
                    if (code.ToUpper().Trim().Equals("__AUTO__"))
                        code = ProdProcess.GetAutoProdCode(m, "AM", pIdx);
                    code = code.Trim();
                    if (string.IsNullOrEmpty(code))
                        throw new Exception("마스터코드를 확인해 주십시오. 마스터코드는 필수값 입니다.");
                    // The code is placed inside single-quoted SQL filter strings further down, so
                    // a code containing a quote is rejected here.
                    if (code.Contains("'"))
                        throw new Exception("마스터상품코드에 홑따옴표(')는 사용이 불가능합니다.");
                    // The trimmed or generated code is written back so the grid shows the code
                    // that was actually saved.
                    row["code"] = code;
                    /*Data Select*/
                    dt = ProdProcess.GetProdData(m, code);
                    // An empty lookup result makes the row a new product; otherwise its first row
                    // is the stored record used for comparisons and for the record number.
                    dr = dt.Rows.Count > 0 ? dt.Rows[0] : null;
                    isNew = dr != null ? false : true;
                    if (isNew)
                    {
                        // reqList pairs a column key with a display name. Only columns present in
                        // the grid are checked, and only the first empty one is reported.
                        // FirstOrDefault on a KeyValuePair yields a default pair whose Key is
                        // null, which is what the next line tests for.
                        KeyValuePair<string, string> missingRequired = reqList.Where(o => row.Grid.Cols.Contains(o.Key) && string.IsNullOrEmpty(getRTFToText(row[o.Key]).Trim())).FirstOrDefault();
                        if (missingRequired.Key != null)
                            throw new Exception(string.Format("{0}을(를) 확인해 주십시오. {0}은(는) 필수값 입니다.", missingRequired.Value));
                    }
                    // Both mode rejections throw. In edit-only mode the catch skips deletion, and
                    // in add-only mode the row is not new, so neither rejection deletes anything.
                    if (UseEditOnlyMode && isNew)
                        throw new Exception("신규등록무시 (수정전용모드)");
                    if (UseAddOnlyMode && !isNew)
                        throw new Exception("기등록상품무시 (신규등록전용모드)");
                    // Under this program version, an existing record whose leaders_ownerYN is
                    // "READERS" cannot be edited. A row without an SKU value gets "__AUTO__" so
                    // that an SKU is generated further down.
                    if (AppData.User.ProgramVersion.Equals("EMP LEADERS"))
                    {
                        if (!isNew && dr["leaders_ownerYN"].ToString().Equals("READERS"))
                            throw new Exception("리더스 상품은 수정이 불가능합니다.");
                        if (!IsDic(row, "sku_code"))
                            row["sku_code"] = "__AUTO__";
                    }
                    // Qoo10 and Ensogo master uploads take this branch; every other upload type
                    // takes the else branch that starts with the SKU section.
                    if (type.Equals(ProdUploadProcess.ProdUpoadType.QOO10MASTER) || type.Equals(ProdUploadProcess.ProdUpoadType.ENSOGO))
                    {
                        /*Q10 Master Upload OR 엔소고 Master Upload*/
                        if (IsDic(row, "sku_code"))
                        {
                            string sku = getRTFToText(row["sku_code"]).Trim();
                            if (sku.ToUpper().Trim().Equals("__AUTO__"))
                                sku = ProdProcess.GetAutoSKUCode(m, "S");
                            // The duplicate lookup runs only for a non-empty SKU on a new product,
                            // or on an existing product whose SKU differs from the stored one. For
                            // example, an existing product stored with SKU S1 and resubmitted with
                            // S1 skips the lookup.
                            if (!string.IsNullOrEmpty(sku) && (isNew || !isNew && sku != Convert.ToString(dr["sku_code"])) && AppData.findSkuCode(m, sku) > 0)
                                throw new Exception(string.Format("{0} 코드는 이미 존재하는 SKU 코드 입니다.", sku));
                            row["sku_code"] = sku;
                        }
                        /*옵션 설정*/
                        string addOptNum = "";
                        if (type.Equals(ProdUploadProcess.ProdUpoadType.QOO10MASTER))
                        {
                            // Qoo10 global options are saved before the add-option handling that
                            // follows.
                            SaveProdGlobalOpt(m, code, row, TabOPTMode.Qoo10, isNew, pIdx);
                            if (row.Grid.Cols.Contains("use_addopt"))
                            {
                                // An empty use_addopt cell clears add-options: the stored ADDOPT
                                // rows of an existing product are deleted and the cell is set to
                                // false.
                                if (row["use_addopt"] == null)
                                {
                                    if (!isNew)
                                        m.Delete(AppData.TB_ShopOptQoo10, string.Format("code='{0}' and type='ADDOPT'", code));
                                    row["use_addopt"] = false;
                                }
                                else
                                {
                                    // Opt_Bak[pIdx] holds a snapshot of the product's current
                                    // ADDOPT rows. It is reset first so that rows from this slot's
                                    // previous grid row cannot be restored or deleted by mistake.
                                    Opt_Bak[pIdx].Reset();
                                    if (!isNew)
                                    {
                                        // With OrderStock on, the old rows stay in the database
                                        // until the new ones are saved, and the snapshot is keyed
                                        // by type plus sku_code. Setting that key throws on
                                        // duplicate pairs, and the empty catch lets the upload
                                        // continue without a key. With OrderStock off, the old
                                        // rows are deleted at once.
                                        m.FillDataSet(string.Format("select * from {0} where code='{1}' and type='ADDOPT' order by code,type,rid,number asc", AppData.TB_ShopOptQoo10, code), AppData.TB_ShopOptQoo10, Opt_Bak[pIdx], false);
                                        if (AppData.User.OrderStock)
                                        {
                                            if (Opt_Bak[pIdx].Tables[AppData.TB_ShopOptQoo10].Rows.Count > 0)
                                            {
                                                try
                                                {
                                                    Opt_Bak[pIdx].Tables[AppData.TB_ShopOptQoo10].PrimaryKey = new DataColumn[2] { Opt_Bak[pIdx].Tables[AppData.TB_ShopOptQoo10].Columns["type"], Opt_Bak[pIdx].Tables[AppData.TB_ShopOptQoo10].Columns["sku_code"] };
                                                }
                                                catch { }
                                            }
                                        }
                                        else
                                            m.Delete(AppData.TB_ShopOptQoo10, string.Format("code='{0}' and type='ADDOPT'", code));
                                    }
                                    try
                                    {
                                        addOptNum = getRTFToText(row["use_addopt"]);
                                        // The text "삭제" in the cell is passed on as an empty
                                        // string. The cell is then replaced with whatever
                                        // SaveProdGlobalOptPlus returns.
                                        if (addOptNum == "삭제")
                                            addOptNum = "";
                                        row["use_addopt"] = SaveProdGlobalOptPlus(m, code, addOptNum, pIdx);
                                        // Only after a successful save under OrderStock are the
                                        // old snapshot rows removed, matched by their record
                                        // numbers. For example, snapshot numbers 11 and 12 give
                                        // number in ('11','12').
                                        if (!isNew && AppData.User.OrderStock && Opt_Bak[pIdx].Tables[AppData.TB_ShopOptQoo10].Rows.Count > 0)
                                            m.Delete(AppData.TB_ShopOptQoo10, string.Format("number in ({0})", string.Join(",", Opt_Bak[pIdx].Tables[AppData.TB_ShopOptQoo10].AsEnumerable().Select(o => string.Format("'{0}'", o["number"])).ToArray())));
                                    }
                                    catch (Exception ex)
                                    {
                                        // Without OrderStock the old rows were deleted before the
                                        // save, so on failure the partial rows are deleted and
                                        // each snapshot row is re-inserted with every column
                                        // converted to a string. Under OrderStock the old rows
                                        // were never removed, so nothing needs restoring.
                                        if (!AppData.User.OrderStock)
                                        {
                                            m.Delete(AppData.TB_ShopOptQoo10, string.Format("code='{0}' and type='ADDOPT'", code));
                                            if (!isNew)
                                            {
                                                Dictionary<string, string> values;
                                                // Table 0 is the table filled into the freshly reset
                                                // snapshot above. It is read only for an existing
                                                // product, because a new product has no snapshot.
                                                int column_count = Opt_Bak[pIdx].Tables[0].Columns.Count;
                                                Opt_Bak[pIdx].Tables[0].AsEnumerable().ToList().ForEach(delegate (DataRow o)
                                                {
                                                    values = new Dictionary<string, string>();
                                                    for (int columnIdx = 0; columnIdx < column_count; ++columnIdx)
                                                        values.Add(o.Table.Columns[columnIdx].ToString(), o.ItemArray[columnIdx].ToString());
                                                    m.Insert(AppData.TB_ShopOptQoo10, values, false);
                                                });
                                            }
                                        }
                                        // When UseForceImgCateError is set, the cell is marked
                                        // "__FORCE__" and the row goes on. Otherwise the user's
                                        // original text is put back and the error is raised again.
                                        if (UseForceImgCateError)
                                            row["use_addopt"] = "__FORCE__";
                                        else
                                        {
                                            row["use_addopt"] = addOptNum;
                                            throw new Exception(ex.Message);
                                        }
                                    }
                                }
                            }
                        }
                        // For an existing product, UpdateDefaultShopMaster runs before the shop
                        // row is rewritten.
                        if (!isNew)
                            ProdProcess.UpdateDefaultShopMaster(m, code, false);
                        /*Shop 설정*/
                        dic = new Dictionary<string, string>();
                        // A new product gets a full shop dictionary built from the row. An
                        // existing product gets only its code plus the columns that are present,
                        // so fields that were left out keep their stored values.
                        if (isNew.Equals(true))
                        {
                            this.GetToGlobalShopDicFromGridRow(m, row, dic);
                            m.InsertUpdate(AppData.TB_Shop, dic);
                        }
                        else
                        {
                            dic.Add("code", code);
                            if (IsDic(row, "sku_code"))
                                dic.Add("sku_code", row["sku_code"].ToString());
                            // The "__FORCE__" marker is never saved as an option type. A Qoo10
                            // value takes precedence over an Ensogo value, and whichever one is
                            // written is paired with a "_select" value of "SM".
                            if (IsDic(row, "qoo10_opt_type") && !Convert.ToString(row["qoo10_opt_type"]).Equals("__FORCE__"))
                            {
                                this.AddDic(row, "qoo10_opt_type", ref dic, "qoo10_opt_type");
                                dic.Add("qoo10_opt_type_select", "SM");
                            }
                            else if (IsDic(row, "ensogo_opt_type") && row["ensogo_opt_type"].ToString() != "__FORCE__")
                            {
                                this.AddDic(row, "ensogo_opt_type", ref dic, "ensogo_opt_type");
                                dic.Add("ensogo_opt_type_select", "SM");
                            }
                            if (IsDic(row, "tid"))
                            {
                                try
                                {
                                    // The category text is turned into an id by AddProdMyCate, and
                                    // an id of 0 is stored as an empty string. Any exception here
                                    // is swallowed, so a bad category leaves tid out of the
                                    // update.
                                    int tid = ProdProcess.AddProdMyCate(m, getRTFToText(row["tid"]));
                                    dic.Add("tid", tid == 0 ? "" : getRTFToText(tid));
                                }
                                catch { }

                            }
                            // The dictionary always contains code, so a count above one means at
                            // least one field needs writing.
                            if (dic.Count > 1)
                                m.InsertUpdate(AppData.TB_Shop, dic);
                        }
                        // For a new product the record number is the last insert id, which is why
                        // this line must come directly after the shop insert above. An existing
                        // product uses the number from its stored record.
                        int number = isNew ? m.MysqlInsertID() : Convert.ToInt32(dr["number"]);
                        /*Desc 설정*/
                        dicSM = new Dictionary<string, string>();
                        if (isNew.Equals(true))
                        {
                            // A new product writes a full detail row. An existing product rewrites
                            // its detail only when a content value was supplied.
                            this.GetToShopDetailDicFromGridRow(m, row, UseForceImgCateError, number, null, isNew, dicSM, pIdx);
                            m.InsertUpdate(AppData.TB_ShopDetail, dicSM);
                        }
                        else
                        {
                            dicSM.Add("code", code);
                            this.AddDicToExist(row, "content", ref dicSM, "content");
                            if (dicSM.ContainsKey("content"))
                                m.InsertUpdate(AppData.TB_ShopDetail, dicSM);
                        }
                        /*Global 설정*/
                        dt = ProdProcess.GetGlobalProdData(m, code, type == ProdUploadProcess.ProdUpoadType.QOO10MASTER ? "Qoo10" : "ENSOGO");
                        drSM = dt.Rows.Count > 0 ? dt.Rows[0] : null;

                        if (type == ProdUploadProcess.ProdUpoadType.QOO10MASTER)
                            logStr = setQoo10ShopInfo(m, row, dr, drSM, isNew, number, pIdx);
                        else if (type == ProdUploadProcess.ProdUpoadType.ENSOGO)
                        {
                            //Shop정보 설정
                            logStr = setEnsogoShopInfo(m, row, dr, drSM, isNew, number, pIdx);
                        }
                        // The default detail-mall rows for this code are updated with
                        // ProdState.판매대기 and the isNew flag.
                        ProdProcess.UpdateDefaultShopDetailMallAll(m, ProdState.판매대기, new string[] { code }, isNew);
                        if (!UseNoEditSlave)
                        {
                            // Unless UseNoEditSlave is set, detail-mall data is saved for each of
                            // the global malls C003, C005 and C010 that appear in the user's
                            // global list.
                            foreach (string globalMallCode in AppData.User.globalList)
                            {
                                if (globalMallCode.Equals("C003") || globalMallCode.Equals("C005") || globalMallCode.Equals("C010"))
                                    ProdProcess.SaveDataShopDetailMall(m, globalMallCode.ToString(), dic["code"]);
                            }
                        }

                        /*Category 설정*/
                        if (type == ProdUploadProcess.ProdUpoadType.ENSOGO)
                        {
                            // Only Ensogo uploads save slave categories here, and the result of
                            // the check step is passed into the save.
                            Dictionary<string, List<string>> slaveCateSaveEnsogoCheck = this.SaveProdSlaveCateSaveCheck(m, row, this.UseForceImgCateError, pIdx);
                            this.SaveProdSlaveCate(m, row, this.UseForceImgCateError, pIdx, slaveCateSaveEnsogoCheck, false);
                            slaveCateSaveEnsogoCheck = null;
                        }
                        if (!isNew)
                        {
                            // Old values are compared with the merged shop and detail
                            // dictionaries, and field names are mapped through GetProdMultiName.
                            // The resulting lines feed both the log and the state change.
                            changedFields = AppData.GetChangedDataRowByDictionary(dr, CommonData.AppUtils.Merge(new Dictionary<string, string>[] { dic, dicSM }), new Func<string, string>(TableDefine.GetProdMultiName), new string[3] { "qoo10_opt_type", "ensogo_opt_type", "content" });
                            ProdProcess.AddProdLog(m, code, "상품 " + mode.ToString() + " 일괄 수정 작업 실행", false);
                        }

                        // changedFields is still null for a new product. When update[pIdx] is set,
                        // it becomes an empty array so that logStr lines alone can still trigger
                        // logging.
                        if (changedFields == null && update[pIdx])
                            changedFields = new string[0];
                        if ((changedFields != null || update[pIdx]) && (changedFields.Length != 0 || logStr.Length != 0))
                        {
                            // The log entry lists the field-change lines followed by the shop-info
                            // lines.
                            ProdProcess.AddProdLog(m, code, string.Format("상품 " + mode.ToString() + " 일괄 수정 작업으로\n{0}", string.Join("\n", changedFields.Concat<string>(logStr).ToArray<string>())), false);
                            if (changedFields.Length != 0)
                            {
                                // A negative stock value that differs from the stored stock moves
                                // the product to 품절, with 대기, 이미지오류 and 전송중 as the listed states.
                                // A negative stock for the one listed member id does the same
                                // whether or not the value changed. Any other change calls
                                // ChangeState with 이미지오류 as the target and 대기 as the listed state.
                                if (dic.ContainsKey("stock") && (Convert.ToInt32(dic["stock"]) < 0 && !dic["stock"].Equals(Convert.ToString(dr["stock"])) || AppData.User.MemberID == "member0001" && Convert.ToInt32(dic["stock"]) < 0))
                                    ProdProcess.ChangeState(m, code, ProdState.품절, "상품 " + mode.ToString() + " 일괄 수정", new ProdState[3]
                                    {
                    ProdState.대기,
                    ProdState.이미지오류,
                    ProdState.전송중
                                    }, null, false);
                                else
                                    ProdProcess.ChangeState(m, code, ProdState.이미지오류, "상품 " + mode.ToString() + " 일괄 수정", new ProdState[1]
                                    {
                    ProdState.대기
                                    }, null, false);
                            }
                            else if (logStr.Length != 0)
                                AppData.User.MasterMalls.Where(o => o.Code == "C003" || o.Code == "C005" || o.Code == "C010").ToList().ForEach(delegate (DMall o)
                                {
                                    ProdProcess.ChangeState(m, o.Code, o.ID, code, ProdState.이미지오류, "상품 " + mode.ToString() + " 일괄 수정", new ProdState[1]
                                    {
                    ProdState.대기
                                    }, null, true, true, false, "", "", "");
                                });
                        }
                    }
                    else
                    {
                        /*Q10 Master Upload OR 엔소고 Master Upload 제외 상품종류*/
                        /*SKU 설정*/
                        if (AppData.User.OrderStock && IsDic(row, "sku_code") && !AppData.User.OrderStockDupSKU)
                        {
                            // SKU uniqueness is enforced here only when OrderStock is on and
                            // OrderStockDupSKU is off, using the same generation and duplicate
                            // rules as the global branch.
                            string sku = getRTFToText(row["sku_code"]).Trim();
                            if (sku.ToUpper().Trim().Equals("__AUTO__"))
                                sku = ProdProcess.GetAutoSKUCode(m, "S");
                            if (!string.IsNullOrEmpty(sku) && (isNew || !isNew && sku != Convert.ToString(dr["sku_code"])) && AppData.findSkuCode(m, sku) > 0)
                                throw new Exception(string.Format("{0} 코드는 이미 존재하는 SKU 코드 입니다.", sku));
                            row["sku_code"] = sku;
                        }
                        /*Option 설정*/
                        this.SaveProdOpt(m, code, row, TabOPTMode.기본, isNew, pIdx);
                        string addOptNum = "";
                        if (row.Grid.Cols.Contains("use_addopt"))
                        {
                            if (row["use_addopt"] == null)
                            {
                                if (!isNew)
                                    m.Delete(AppData.TB_ShopOpt, string.Format("code='{0}' and type='ADDOPT'", code));
                                row["use_addopt"] = false;
                            }
                            else
                            {
                                // This repeats the add-option snapshot, save and restore of the
                                // global branch against TB_ShopOpt. The only difference is that
                                // this program version is treated as if OrderStock were off.
                                Opt_Bak[pIdx].Reset();
                                if (!isNew)
                                {
                                    m.FillDataSet(string.Format("select * from {0} where code='{1}' and type='ADDOPT' order by code,type,rid,number asc", AppData.TB_ShopOpt, code), AppData.TB_ShopOpt, Opt_Bak[pIdx], false);
                                    if (AppData.User.OrderStock && AppData.User.ProgramVersion != "EMP LEADERS")
                                    {
                                        if (Opt_Bak[pIdx].Tables[AppData.TB_ShopOpt].Rows.Count > 0)
                                        {
                                            try
                                            {
                                                Opt_Bak[pIdx].Tables[AppData.TB_ShopOpt].PrimaryKey = new DataColumn[2] { Opt_Bak[pIdx].Tables[AppData.TB_ShopOpt].Columns["type"], Opt_Bak[pIdx].Tables[AppData.TB_ShopOpt].Columns["sku_code"] };
                                            }
                                            catch { }
                                        }
                                    }
                                    else
                                        m.Delete(AppData.TB_ShopOpt, string.Format("code='{0}' and type='ADDOPT'", code));
                                }
                                try
                                {
                                    addOptNum = getRTFToText(row["use_addopt"]);
                                    if (addOptNum == "삭제")
                                        addOptNum = "";
                                    row["use_addopt"] = SaveProdOptPlus(m, code, addOptNum, isNew, pIdx);
                                    if (!isNew && AppData.User.OrderStock && AppData.User.ProgramVersion != "EMP LEADERS" && Opt_Bak[pIdx].Tables[AppData.TB_ShopOpt].Rows.Count > 0)
                                        m.Delete(AppData.TB_ShopOpt, string.Format("number in ({0})", string.Join(",", Opt_Bak[pIdx].Tables[AppData.TB_ShopOpt].AsEnumerable().Select(o => string.Format("'{0}'", o["number"])).ToArray())));
                                }
                                catch (Exception ex)
                                {
                                    if (!AppData.User.OrderStock || AppData.User.ProgramVersion.Equals("EMP LEADERS"))
                                    {
                                        m.Delete(AppData.TB_ShopOpt, string.Format("code='{0}' and type='ADDOPT'", code));
                                        if (!isNew)
                                        {
                                            Dictionary<string, string> values;
                                            int column_count = Opt_Bak[pIdx].Tables[0].Columns.Count;
                                            Opt_Bak[pIdx].Tables[0].AsEnumerable().ToList().ForEach(delegate (DataRow o)
                                            {
                                                values = new Dictionary<string, string>();
                                                for (int columnIdx = 0; columnIdx < column_count; ++columnIdx)
                                                    values.Add(o.Table.Columns[columnIdx].ToString(), o.ItemArray[columnIdx].ToString());
                                                m.Insert(AppData.TB_ShopOpt, values, false);
                                            });
                                        }
                                    }
                                    if (UseForceImgCateError)
                                        row["use_addopt"] = "__FORCE__";
                                    else
                                    {
                                        row["use_addopt"] = addOptNum;
                                        throw new Exception(ex.Message);
                                    }
                                }
                            }
                        }
                        /*인증 설정*/
                        if (row.Grid.Cols.Contains("use_cert"))
                        {
                            // Any use_cert value other than A, B or C becomes C. When the value is
                            // A, the cert text must not be blank.
                            if (Convert.ToString(row["use_cert"]) != "A" && Convert.ToString(row["use_cert"]) != "B" && Convert.ToString(row["use_cert"]) != "C")
                                row["use_cert"] = "C";
                            if (Convert.ToString(row["use_cert"]) == "A" && Convert.ToString(row["cert"]).Trim() == "")
                                throw new Exception("인증정보 사용함인경우, 인증값을 넣어주어야 합니다.");
                        }
                        if (row.Grid.Cols.Contains("cert"))
                        {
                            if (row["cert"] == null)
                                row["cert"] = "";
                            else
                            {
                                // The highest certification number is loaded once per slot and
                                // cached; 0 means it has not been loaded yet.
                                if (lastCertNumber[pIdx] == 0)
                                    lastCertNumber[pIdx] = ProdProcess.getLastCertNumber(m);

                                // Each non-empty line, after carriage returns are removed, needs
                                // at least six '='-separated parts. The first part, "cert_N" in
                                // any letter case, must parse to a number no greater than the
                                // cached maximum. For example, with a maximum of 12, "cert_13=..."
                                // is rejected.
                                string[] certRow = getRTFToText(row["cert"]).Replace("\r", "").Split(new string[] { "\n" }, System.StringSplitOptions.RemoveEmptyEntries);

                                for (int i = 0; i < certRow.Length; i++)
                                {
                                    if (certRow[i].Split('=').Length < 6)
                                        throw new Exception("인증정보의 구분값(=)을 모두 입력해주세요.");

                                    int certCode;
                                    if (int.TryParse(certRow[i].Split('=')[0].ToUpper().Replace("CERT_", ""), out certCode))
                                    {
                                        if (certCode > lastCertNumber[pIdx])
                                            throw new Exception(string.Format("인증유형코드는 cert_{0} 까지 입력가능합니다.", lastCertNumber[pIdx]));
                                    }
                                    else
                                        throw new Exception("인증유형 코드가 올바르게 입력되지 않았습니다. 인증정보를 양식에 맞게 입력해주세요.");
                                }
                            }
                        }
                        /*품목고시 설정*/
                        if (row.Grid.Cols.Contains("siil_data"))
                        {
                            JObject siilData = null;
                            try
                            {
                                // Every column whose name contains siil_data is flattened to plain
                                // text before any of them is read.
                                row.Grid.Cols.Cast<Column>().Where(o => o.Name.Contains("siil_data")).ToList().ForEach(o => row[o.Name] = getRTFToText(row[o.Name]));

                                // siil_data0 is cleared first, so an empty notice code leaves the
                                // stored JSON cell empty.
                                row["siil_data0"] = "";
                                if (row["siil_data"] != null && !string.IsNullOrEmpty(row["siil_data"].ToString()))
                                {
                                    siilData = new JObject();
                                    string siilCode = Convert.ToString(row["siil_data"]).Trim();
                                    try
                                    {
                                        // A single-digit code is padded, so "5" becomes "05". A
                                        // value above 38, or one that is not a number, throws into
                                        // the catch, where it passes only if it contains 20A, 20B
                                        // or 20C.
                                        if (Convert.ToInt32(siilCode) < 10 && siilCode.Length < 2)
                                            siilCode = "0" + siilCode;
                                        if (Convert.ToInt32(row["siil_data"]) > 38)
                                            throw new Exception();
                                    }
                                    catch (Exception)
                                    {
                                        if (!Regex.IsMatch(Convert.ToString(row["siil_data"]), "20A|20B|20C"))
                                            throw new Exception("잘못된 상품상세코드 입니다. 품목정보 샘플을 확인하시고 등록해주시기 바랍니다.");
                                    }
                                    // The cell siil_data0 receives JSON with infoCode and
                                    // infoDetail. A null detail from SaveProdInfo is reported as
                                    // an error.
                                    siilData["infoCode"] = siilCode;
                                    siilData["infoDetail"] = ProdProcess.SaveProdInfo(row, siilCode, certifyList);
                                    if (siilData["infoDetail"] != null)
                                        row["siil_data0"] = siilData.ToString();
                                    else
                                        throw new Exception("품목정보고시 업로드 중 알수없는 오류 발생");
                                    if (IsDic(row, "siil_data_2"))
                                    {
                                        row["siil_data0_2"] = "";
                                        if (Convert.ToString(row["siil_data_2"]) != "")
                                        {
                                            try
                                            {
                                                // The second notice code follows the same range and
                                                // 20A/20B/20C check, but its padding happens after
                                                // that check. Its detail is read under the key
                                                // "secondInfo" plus the code, and the JSON is stored
                                                // in siil_data0_2.
                                                if (Convert.ToInt32(row["siil_data_2"]) > 38)
                                                    throw new Exception();
                                            }
                                            catch (Exception)
                                            {
                                                if (!Regex.IsMatch(Convert.ToString(row["siil_data_2"]), "20A|20B|20C"))
                                                    throw new Exception("잘못된 상품상세코드 입니다. 품목정보 샘플을 확인하시고 등록해주시기 바랍니다.");
                                            }
                                            siilData = new JObject();
                                            siilCode = Convert.ToString(row["siil_data_2"]);
                                            int siilNumber;
                                            if (int.TryParse(siilCode, out siilNumber) && siilNumber < 10 && siilCode.Length < 2)
                                                siilCode = "0" + siilCode;
                                            siilData["infoCode"] = siilCode;
                                            siilData["infoDetail"] = ProdProcess.SaveProdInfo(row, string.Format("secondInfo{0}", siilCode), certifyList);
                                            if (siilData["infoDetail"] != null)
                                                row["siil_data0_2"] = siilData.ToString();
                                            else
                                                throw new Exception("품목정보고시 업로드 중 알수없는 오류 발생");
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Errors from this section are raised again with their message
                                // only; siilData is released in the finally block either way.
                                throw new Exception(ex.Message);
                            }
                            finally
                            {
                                siilData = null;
                            }
                        }
                        if (row.Grid.Cols.Contains("note") && row["note"] != null)
                        {
                            // "삭제" in the note cell means clear it to an empty string, while an
                            // empty cell becomes null.
                            if (row["note"].ToString() == "삭제")
                                row["note"] = "";
                            else if (row["note"].ToString() == "")
                                row["note"] = null;
                        }
                        /*Shop Common정보 설정*/
                        if (!isNew)
                            ProdProcess.UpdateDefaultShopMaster(m, code, false);
                        Dictionary<string, List<string>> slave_cate_dic = null;
                        // Slave categories are checked before the shop write when cate_code2 may
                        // be edited or slave_info is present. The result is reused by the save
                        // calls below.
                        if ((!UseNoEditSlave && IsDic(row, "cate_code2")) || IsDic(row, "slave_info"))
                            slave_cate_dic = SaveProdSlaveCateSaveCheck(m, row, UseForceImgCateError, pIdx);
                        // This branch always builds the shop dictionary from the row, for new and
                        // existing products alike.
                        dic = GetToShopDicFromGridRow(m, row, UseForceImgCateError);
                        m.InsertUpdate(AppData.TB_Shop, dic);
                        int number = isNew ? m.MysqlInsertID() : Convert.ToInt32(dr["number"]);
                        dicSM = new Dictionary<string, string>();
                        /*Shop Desc정보 설정*/
                        GetToShopDetailDicFromGridRow(m, row, UseForceImgCateError, number, dr, isNew, dicSM, pIdx);
                        m.InsertUpdate(AppData.TB_ShopDetail, dicSM);
                        ProdProcess.UpdateDefaultShopDetailMallAll(m, ProdState.판매대기, new string[] { code }, isNew);
                        /*Shop Common정보 설정*/
                        if (!UseNoEditSlave)
                        {
                            // A non-empty slave_info saves slave categories directly. Otherwise
                            // detail-mall rows are updated for the user's non-global malls,
                            // matched by their (site_code, site_id) pairs.
                            if (IsDic(row, "slave_info") && row["slave_info"].ToString() != "")
                                SaveProdSlaveCate(m, row, UseForceImgCateError, pIdx, slave_cate_dic, false);
                            else
                            {
                                string[] mallKeys = AppData.User.Malls.Where(o => o.GlobalYN == "0").Select(o => string.Format("('{0}', '{1}')", o.Code, o.ID)).ToArray();
                                if (mallKeys.Length != 0)
                                {
                                    Dictionary<string, string> detailMallDicFromGridRow = this.GetToShopDetailMallDicFromGridRow(row, this.UseForceImgCateError, number);
                                    // For example, two malls give (site_code, site_id) IN
                                    // (('X','a'),('Y','b')).
                                    string mallFilter = string.Format("(site_code, site_id) IN ({0})", string.Join(",", mallKeys));
                                    m.Update(AppData.TB_ShopDetailMall, detailMallDicFromGridRow, string.Format("code='{0}' and {1}", getRTFToText(row["code"]), mallFilter), false, 1, 500);
                                }

                                // The pattern captures the last number of a dotted IPv4 address in
                                // the connection's DataSource. Without a match, the upload stops
                                // unless the DataSource ends with the one accepted host name.
                                Match match = Regex.Match(((System.Data.Common.DbConnection)m.conn).DataSource, "[0-9]+\\.[0-9]+\\.+[0-9]+\\.([0-9]+)");
                                if (!match.Success && !((System.Data.Common.DbConnection)m.conn).DataSource.EndsWith("dbserver.example"))
                                    throw new Exception("서버 IP 추출에 실패 하였습니다.");
                                // When the captured number is one of the listed values, isNew is
                                // passed to the slave-category save; otherwise false is passed. A
                                // failed match captures an empty string, which also leads to
                                // false.
                                if (!(match.Groups[1].Value == "41") && !(match.Groups[1].Value == "42") && !(match.Groups[1].Value == "43") && !(match.Groups[1].Value == "44") && !(match.Groups[1].Value == "45") && !(match.Groups[1].Value == "46") && !(match.Groups[1].Value == "46") && !(match.Groups[1].Value == "48"))
                                    SaveProdSlaveCate(m, row, UseForceImgCateError, pIdx, slave_cate_dic, false);
                                else
                                    SaveProdSlaveCate(m, row, UseForceImgCateError, pIdx, slave_cate_dic, isNew);
                            }
                        }
                        if (!isNew)
                        {
                            // For this branch the comparison receives fifteen names: the ten image
                            // fields, use_addopt, content, cert, siil_data and siil_data2.
                            changedFields = AppData.GetChangedDataRowByDictionary(dr, CommonData.AppUtils.Merge(new Dictionary<string, string>[] { dic, dicSM }), new Func<string, string>(TableDefine.GetProdMultiName), new string[15]
                            {
                "img1",
                "img2",
                "img3",
                "img4",
                "img5",
                "img6",
                "img7",
                "img8",
                "img9",
                "img10",
                "use_addopt",
                "content",
                "cert",
                "siil_data",
                "siil_data2"
                            });
                            ProdProcess.AddProdLog(m, code, "상품 " + mode.ToString() + " 일괄 수정 작업 실행", false);
                        }

                        // In this branch changedFields is set only for existing products, so new
                        // products never reach the log or the state change here. An existing
                        // product moves state even when no field changed.
                        if (changedFields != null)
                        {
                            if (changedFields.Length != 0)
                                ProdProcess.AddProdLog(m, code, string.Format("상품 " + mode.ToString() + " 일괄 수정 작업으로\n{0}", string.Join("\n", changedFields)), false);
                            if (dic.ContainsKey("stock"))
                            {
                                // The same stock rule as the global branch applies. Without a
                                // stock value, the product goes to 이미지오류 with 대기 as the listed
                                // state.
                                if (Convert.ToInt32(dic["stock"]) < 0 && !dic["stock"].Equals(Convert.ToString(dr["stock"])) || AppData.User.MemberID == "member0001" && Convert.ToInt32(dic["stock"]) < 0)
                                    ProdProcess.ChangeState(m, code, ProdState.품절, "상품 " + mode.ToString() + " 일괄 수정", new ProdState[3]
                                    {
                    ProdState.대기,
                    ProdState.이미지오류,
                    ProdState.전송중
                                    }, null, false);
                                else
                                    ProdProcess.ChangeState(m, code, ProdState.이미지오류, "상품 " + mode.ToString() + " 일괄 수정", new ProdState[1]
                                    {
                    ProdState.대기
                                    }, null, false);
                            }
                            else
                                ProdProcess.ChangeState(m, code, ProdState.이미지오류, "상품 " + mode.ToString() + " 일괄 수정", new ProdState[1]
                                {
                  ProdState.대기
                                }, null, false);
                        }
                        // The cell is put back to the user's add-option text, or to an empty
                        // string for "삭제", instead of keeping the value returned by the save.
                        if (IsDic(row, "use_addopt"))
                            row["use_addopt"] = addOptNum;
                    }
                    resultMessage = isNew ? "신규등록완료" : "수정완료";
                }
            }
            catch (Exception ex)
            {
                // Unless in edit-only mode, a product that was new and has a code is deleted
                // again. A non-empty message returned by DeleteProd replaces the original error.
                if (!UseEditOnlyMode)
                {
                    if (isNew && !string.IsNullOrEmpty(code))
                    {
                        string deleteProdResults = ProdProcess.DeleteProd(m, code, true, null, null, null, null, false);
                        if (!string.IsNullOrEmpty(deleteProdResults))
                            throw new Exception(deleteProdResults);
                    }
                }
                // The error is raised again with its message text only.
                throw new Exception(ex.Message);
            }
            finally
            {
                // Only the table held last is disposed. The remaining references are cleared so
                // that nothing from this row outlives the call.
                if (dt != null)
                    dt.Dispose();
                dr = null;
                drSM = null;
                dic = null;
                dicSM = null;
                changedFields = null;
                logStr = null;
            }
            return resultMessage;
        }
    }
}
