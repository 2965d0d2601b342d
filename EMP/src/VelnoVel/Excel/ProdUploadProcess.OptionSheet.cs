/*
 * Saves product options uploaded from the grid, one group of rows per master code. SaveProdOpt
 * reads the rows through initProdGird, strips line breaks from every visible cell in EXCEL mode,
 * and splits the rows into regular options and "추가구매" rows. It passes each set to
 * SaveProdOptByRows. For every group, SaveProdOptByRows validates the rows, loads the stored
 * options of that kind into Opt_Bak[0], builds one column/value dictionary per row through
 * SaveProdOptByRow, writes them, then updates, logs and re-states the master record. Without
 * OrderStock the stored options are deleted first and RestoreOptBak puts them back when the group
 * fails; with OrderStock, stored rows are matched by (type, sku_code) and any left unmatched are
 * deleted. Every outcome is reported as text in the row's "error" column.
 */
using CommonData;
using EMP.Ext;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Remoting.Activation;

namespace EMP.VelnoVel.Excel
{
    public partial class ProdUploadProcess : IDisposable
    {
        /// <summary>
        /// Regular options are saved before add-purchase options, and the grid is trimmed and
        /// handed to SaveProdGrid only after both have run.
        /// </summary>
        private void SaveProdOpt()
        {
            // A null result means there is nothing to upload, so the method returns before any
            // counter or progress value is set.
            var rows = initProdGird();

            if (rows == null)
                return;

            // Checked before anything is changed, so a cancel at this point leaves the grid and
            // the stored data untouched.
            if (CancellationPending)
                return;

            // 상품명에 개행 제거
            if (mode == ProdUpoadByEXCELorXMLMode.EXCEL)
            {
                // If any cell throws during the cleanup, the rest of the cleanup is abandoned
                // without a report, and cells already processed keep their new text.
                try
                {
                    // Only visible columns are cleaned. Each cell goes through getRTFToText, then
                    // all CR and LF characters are removed and the result is trimmed, so "Red\r\nL
                    // " becomes "RedL".
                    grid.Cols.Cast<C1.Win.C1FlexGrid.Column>()
                        .Where(col => col.Visible)
                        .ToList()
                        .ForEach(col =>
                        {
                            rows.ToList()
                            .ForEach(row =>
                            {
                                row[col.Index] = getRTFToText(row[col.Index]) /*RTF값으로 올때도 있음.*/
                                .Replace("\r\n", "").Replace("\n", "").Replace("\r", "").Trim();
                            });
                        });
                }
                catch { }
            }

            // cnt is passed by value, so each SaveProdOptByRows call starts its own progress count
            // at 0 and does not report its count back here.
            int cnt = 0;
            // The total includes rows whose code is empty; those rows are counted later as
            // failures.
            TotalCount = rows.Count();
            FailedCount = 0;

            // Every type except "추가구매" (such as "선택형" and "입력형") is grouped by master code. A
            // blank code forms its own group with an empty key, which SaveProdOptByRows rejects.
            var Opt = rows
                .Where(o => o["type"].ToString() != "추가구매")
                .GroupBy(o => o["code"].ToString());

            // Add-purchase rows are grouped separately so they take the addOpt path, which touches
            // only ADDOPT rows and the master's use_addopt column.
            var AddOpt = rows
                .Where(o => o["type"].ToString() == "추가구매")
                .GroupBy(o => o["code"].ToString());




            // The first progress call sends the row count with "MAX"; later calls send the running
            // count with an empty string.
            if (OnProgress != null)
                OnProgress(rows.Count(), "MAX");


            SaveProdOptByRows(Opt, false, cnt);
            SaveProdOptByRows(AddOpt, true, cnt);


            // After saving, only the listed columns stay in the grid, so the upload status in
            // "error" is shown next to the identifying fields.
            if (mode == ProdUpoadByEXCELorXMLMode.EXCEL)
            {
                grid.Cols.Cast<C1.Win.C1FlexGrid.Column>()
                    .Where(o => !o.Name.Equals("error") &&
                               !o.Name.Equals("code") &&
                               !o.Name.Equals("sku_code") &&
                               !o.Name.Equals("global") &&
                               !o.Name.Equals("type") &&
                               !o.Name.Equals("opt_type_select") &&
                               !o.Name.Equals("opt1")
                    )
                    .ToList().ForEach(o => grid.Cols.Remove(o));
            }

            SaveProdGrid();
        }

        /// <summary>
        /// Saves each group in optarr (one master code per group). addOpt selects ADDOPT rows
        /// versus all other option types and use_addopt versus opt_type on the master record. k is
        /// the running progress count for this call.
        /// </summary>
        private void SaveProdOptByRows(IEnumerable<IGrouping<string, C1.Win.C1FlexGrid.Row>> optarr, bool addOpt, int k)
        {
            // Set when the save block throws; with it set, the master update at the end of the
            // group is skipped.
            var dberror = false;
            var isMix = false;
            // Value written to the master column when no saved row has replaced it yet. It is not
            // reset between groups, so a group that saves no rows writes whatever the previous
            // group left.
            var opt_type_select = addOpt ? "0" : "NONE";
            var opt_type = "SM";
            var query = "";
            Dictionary<string, string> options = new Dictionary<string, string>();

            DataRow masterDr;
            // Pending inserts and updates for one group, keyed by SKU code or by tmp_i. The
            // collection is rebuilt before each group is saved.
            Dictionary<string, Dictionary<string, string>> opts = new Dictionary<string, Dictionary<string, string>>();
            // Maps a combination of option type names to the value combinations already seen, so
            // that a repeated combination can be detected.
            Dictionary<string, List<string>> opt3Combination = new Dictionary<string, List<string>>();
            Dictionary<string, string> updateProd = new Dictionary<string, string>();
            List<string> Sopt = new List<string>();

            // Increases across all groups and is never reset, so keys built from it never repeat.
            int tmp_i = 0;
            // Holds the first non-empty type name seen at each level among "SM" rows of the
            // current group; reset for each group below.
            string opt1_misc = "";
            string opt2_misc = "";
            string opt3_misc = "";
            string opt1 = "";
            string opt2 = "";
            string opt3 = "";

            foreach (var optar in optarr)
            {
                dberror = false;
                opt1_misc = "";
                opt2_misc = "";
                opt3_misc = "";
                // A cancel returns at once. With UseStopError, the first failure stops the loop
                // and later groups are not processed.
                if (CancellationPending) return;
                if (UseStopError && isStopError) break;

                // An empty code marks each row with an error and counts it as failed. With
                // UseStopError, only the first row is marked before the stop flag is set.
                if (string.IsNullOrEmpty(optar.Key))
                {
                    foreach (var o in optar)
                    {
                        o["error"] = "마스터코드가 입력되어있지 않습니다.";
                        FailedCount++;
                        if (UseStopError)
                        {
                            isStopError = true;
                            break;
                        }
                        k++;
                        if (OnProgress != null)
                            OnProgress(k, "");
                        if (CancellationPending) return;
                    }
                    continue;
                }
                else if (!ProdProcess.IsUsedProdCode(m, optar.Key))
                {
                    foreach (var o in optar)
                    {
                        o["error"] = "해당 마스터코드 상품이 없습니다.";
                        FailedCount++;
                        if (UseStopError)
                        {
                            isStopError = true;
                            break;
                        }
                        k++;
                        if (OnProgress != null)
                            OnProgress(k, "");
                        if (CancellationPending) return;
                    }
                    continue;
                }

                // The escaped key goes into every quoted SQL literal for this group.
                var codeKey = MySqlHelper.EscapeString(optar.Key);

                // Opt_Bak[0] is emptied and refilled with the stored rows of this kind. Without
                // OrderStock it serves as the restore copy; with OrderStock it holds only SELECT
                // rows, used for matching, because INPUT rows are replaced separately further
                // down.
                Opt_Bak[0].Reset();
                query = addOpt ?
                    "select * from {0} where code='{1}' and type='ADDOPT' order by code,type,rid,number asc" :
                    (!AppData.User.OrderStock ?
                        "select * from {0} where code='{1}' and type!='ADDOPT' order by code,type,rid,number asc" :
                        "select * from {0} where code='{1}' and type='SELECT' order by code,type,rid,number asc"
                    );

                m.FillDataSet(string.Format(query, AppData.TB_ShopOpt, codeKey), AppData.TB_ShopOpt, Opt_Bak[0], false);
                // The (type, sku_code) key lets Rows.Find match an uploaded row to its stored row.
                // If the stored data breaks that key, for example through a repeated pair, the
                // exception is swallowed.
                if (AppData.User.OrderStock)
                {
                    if (Opt_Bak[0].Tables[AppData.TB_ShopOpt].Rows.Count > 0)
                    {
                        try
                        {
                            Opt_Bak[0].Tables[AppData.TB_ShopOpt].PrimaryKey = new DataColumn[] { Opt_Bak[0].Tables[AppData.TB_ShopOpt].Columns["type"], Opt_Bak[0].Tables[AppData.TB_ShopOpt].Columns["sku_code"] };
                        }
                        catch { }
                    }
                }
                else
                    m.Delete(AppData.TB_ShopOpt, $"code='{codeKey}' and type{(addOpt ? "=" : "!=")}'ADDOPT'");
                // Rows[0] relies on the code having passed the IsUsedProdCode check above. The row
                // is kept for the change comparison after the update.
                masterDr = m.GetDataSet(string.Format("select * from {0} where code='{1}' ", AppData.TB_Shop, codeKey), "data").Tables[0].Rows[0];
                string opt_type_old = Convert.ToString(masterDr[addOpt ? "use_addopt" : "opt_type"]);

                // isSuccess gates the save block. isInvalid triggers a restore and skips the
                // master update. skuMissing blocks the delete branch, and opt3MixDel lets input
                // rows be saved while select rows are deleted.
                bool isSuccess = true;
                bool opt3MixDel = false;
                bool skuMissing = false;
                bool isInvalid = false;

                // The first row's type names are the reference values for the selection check
                // below.
                var opt1ype = optar.First()["misc1"].ToString();
                var opt2ype = optar.First()["misc2"].ToString();
                var opt3ype = optar.First()["misc3"].ToString();

                #region 선택형 옵션개수 유효성검사
                // This check applies only when every row is "선택형" with "SM". If any row's misc1,
                // misc2 or misc3 differs from the first row's, every row in the group is rejected.
                if (optar.All(o => o["type"].ToString() == "선택형"))
                {
                    if (optar.All(o => o["opt_type_select"].ToString().ToUpper() == "SM"))
                    {
                        if (optar.Any(o => o["misc1"].ToString() != opt1ype) ||
                            optar.Any(o => o["misc2"].ToString() != opt2ype) ||
                            optar.Any(o => o["misc3"].ToString() != opt3ype))
                        {
                            foreach (var o in optar)
                            {
                                o["error"] = "선택형의 경우 옵션타입명은 하나만 입력가능합니다.";
                                FailedCount++;
                                if (UseStopError)
                                {
                                    isStopError = true;
                                    break;
                                }
                                k++;
                                if (OnProgress != null)
                                    OnProgress(k, "");
                                if (CancellationPending) return;
                            }
                            isSuccess = false;
                            isInvalid = true;
                        }
                    }
                }
                #endregion

                #region 입력형 외 옵션에 SKU코드 체크
                // With OrderStock, a single non-"입력형" row without a SKU code rejects the whole
                // group.
                if (AppData.User.OrderStock)
                {
                    if (optar.Any(o => Convert.ToString(o["type"]) != "입력형" && Convert.ToString(o["sku_code"]).Trim() == ""))
                    {
                        foreach (var o in optar)
                        {
                            o["error"] = "SKU 코드는 필수항목입니다.";
                            FailedCount++;
                            if (UseStopError)
                            {
                                isStopError = true;
                                break;
                            }
                            k++;
                            if (OnProgress != null)
                                OnProgress(k, "");
                            if (CancellationPending) return;
                        }
                        isSuccess = false;
                        isInvalid = true;
                        skuMissing = true;
                    }
                }
                #endregion

                #region 옵션 삭제여부에 따른 처리
                // A "삭제" marker in any row's misc1 marks every non-input row as deleted and skips
                // the normal save. isInvalid is set back to false, so no restore runs: without
                // OrderStock the stored rows are already gone; with OrderStock the unmatched
                // backup rows are deleted after the loop.
                if (!skuMissing && optar.Any(o => Convert.ToString(o["misc1"]) == "삭제"))
                {
                    // True only when a select row carries the delete marker and the group also has
                    // input rows. The input rows are then still saved while select rows are
                    // skipped.
                    opt3MixDel = optar.Any(o => Convert.ToString(o["misc1"]) == "삭제" && Convert.ToString(o["type"]) == "선택형") &&
                                          optar.Any(o => Convert.ToString(o["type"]) == "입력형");

                    foreach (var o in optar)
                    {
                        if (Convert.ToString(o["type"]) == "입력형")
                            continue;

                        o["error"] = "삭제 완료";
                        k++;
                        if (OnProgress != null)
                            OnProgress(k, "");
                        if (CancellationPending) return;
                    }
                    isSuccess = false;
                    isInvalid = false;
                }
                #endregion

                // The non-short-circuit | evaluates both flags; either flag is enough to enter the
                // save.
                if (isSuccess | opt3MixDel)
                {
                    opts = new Dictionary<string, Dictionary<string, string>>();
                    Sopt = new List<string>();
                    opt3Combination = new Dictionary<string, List<string>>();
                    try
                    {
                        // Limits regular input rows to five. sint reaches 6 after the fifth row,
                        // so the sixth and later rows are skipped silently.
                        int sint = 1;
                        foreach (var row in optar)
                        {
                            /*선택형옵션 조합삭제처리*/
                            if (Convert.ToString(row["type"]) == "선택형" && opt3MixDel)
                                continue;

                            isMix = false;
                            // Messages that start with "!" are shown to the user as they are by
                            // the catch below; any other failure is shown as "업로드 실패".
                            if (Convert.ToString(row["type"]).Equals("선택형") && string.IsNullOrEmpty(Convert.ToString(row["opt_type_select"])))
                            {
                                throw new Exception("!옵션타입이 선택형인 경우, 옵션구분값은 필수입니다.");
                            }

                            opt1 = "";
                            opt2 = "";
                            opt3 = "";

                            if (!addOpt && Convert.ToString(row["type"]) == "입력형")
                            {
                                if (sint > 5)
                                    continue;
                                sint++;
                            }

                            // Each type name is kept only when the matching value is filled. A row
                            // with opt1 "Red", opt2 "L" and types "Color"/"Size" gives the key
                            // "Color††Size††" and the value "Red††L††". The same value seen again
                            // under that key sets isMix.
                            if (row["type"].ToString().Equals("선택형"))
                            {
                                try
                                {
                                    opt1 = !string.IsNullOrEmpty(Convert.ToString(row["opt1"])) ? Convert.ToString(row["misc1"]) : "";
                                }
                                catch { opt1 = ""; }
                                try
                                {
                                    opt2 = !string.IsNullOrEmpty(Convert.ToString(row["opt2"])) ? Convert.ToString(row["misc2"]) : "";
                                }
                                catch { opt2 = ""; }
                                try
                                {
                                    opt3 = !string.IsNullOrEmpty(Convert.ToString(row["opt3"])) ? Convert.ToString(row["misc3"]) : "";
                                }
                                catch { opt3 = ""; }

                                string key = $"{opt1 }††{opt2 }††{opt3 }";
                                string value = $"{Convert.ToString(row["opt1"])}††{Convert.ToString(row["opt2"])}††{Convert.ToString(row["opt3"])}";

                                if (!opt3Combination.ContainsKey(key))
                                    opt3Combination.Add(key, new List<string>() { value });
                                else if (!opt3Combination[key].Contains(value))
                                    opt3Combination[key].Add(value);
                                else
                                    isMix = true;

                                // The first non-empty type name at each level is fixed for the
                                // group. Any later "SM" row whose name differs throws, and so does
                                // a row whose level is blank: "Color" against "" fails the
                                // comparison.
                                if (row["opt_type_select"].ToString().ToUpper().Equals("SM"))
                                {
                                    if (!string.IsNullOrEmpty(opt1) && string.IsNullOrEmpty(opt1_misc))
                                        opt1_misc = opt1;
                                    if (!string.IsNullOrEmpty(opt2) && string.IsNullOrEmpty(opt2_misc))
                                        opt2_misc = opt2;
                                    if (!string.IsNullOrEmpty(opt3) && string.IsNullOrEmpty(opt3_misc))
                                        opt3_misc = opt3;

                                    if (!opt1_misc.Equals(opt1))
                                        throw new Exception($"!조합형 옵션의 옵션타입1이 다른 옵션이 있습니다.[{opt1_misc},{opt1}]");
                                    if (!opt2_misc.Equals(opt2))
                                        throw new Exception($"!조합형 옵션의 옵션타입2가 다른 옵션이 있습니다.[{opt2_misc},{opt2}]");
                                    if (!opt3_misc.Equals(opt3))
                                        throw new Exception($"!조합형 옵션의 옵션타입3이 다른 옵션이 있습니다.[{opt3_misc},{opt3}]");
                                }
                            }

                            // Returns "SELECT", "INPUT" or "1" (add-purchase) and adds the row's
                            // dictionary to opts.
                            opt_type_select = SaveProdOptByRow(row, AppData.TB_ShopOpt, ref opts, ref options, ref tmp_i);

                            if (isMix)
                            {
                                row["error"] = "!중복된 옵션명이 존재하여, 등록에 실패되었습니다.";
                            }
                            else
                            {
                                // A select row sets opt_type to "SS" or "SM"; an input row keeps
                                // the previous value. Sopt collects the distinct values, and more
                                // than one rejects the group.
                                if (!addOpt)
                                {
                                    if (!string.IsNullOrEmpty(Convert.ToString(row["opt_type_select"])) && row["type"].ToString().Equals("선택형"))
                                    {
                                        if (Convert.ToString(row["opt_type_select"]) == "SS")
                                            opt_type = "SS";
                                        else
                                            opt_type = "SM";
                                    }

                                    if (!Sopt.Contains(opt_type))
                                        Sopt.Add(opt_type);
                                }
                                row["error"] = "등록 완료";
                            }

                        }

                        if (Sopt.Count() > 1)
                            throw new Exception("!옵션 구분값은 1개만 입력해주셔야 합니다.");

                        // With OrderStock, the stored INPUT rows are removed here, because the
                        // backup holds only SELECT rows; the uploaded input rows are then inserted
                        // through InsertUpdate in the loop below.
                        if (!addOpt && AppData.User.OrderStock)
                            m.Delete(AppData.TB_ShopOpt, $"code='{codeKey}' and type='INPUT'");

                        bool isStockRealChanged = false;
                        // True when the backup holds any rows; only then is a match looked up.
                        bool isNewOption = Opt_Bak[0].Tables[AppData.TB_ShopOpt].Rows.Count > 0;

                        List<string> types = new List<string>();
                        foreach (var item in opts)
                        {
                            // Checked during the writes, so items written earlier in this loop are
                            // already stored when the exception is thrown; without OrderStock the
                            // catch restores the backup.
                            if (!string.IsNullOrEmpty(item.Value["barcode_user"]) && System.Text.RegularExpressions.Regex.IsMatch(item.Value["barcode_user"], @"[^0-9]"))
                                throw new Exception("!바코드는 숫자만 입력하여 주시기 바랍니다.");

                            //질의 실행영역
                            if (AppData.User.OrderStock)
                            {
                                // Matches on the (type, sku_code) key that was set when the backup
                                // was loaded.
                                DataRow oldDr = isNewOption ?
                                    oldDr = Opt_Bak[0].Tables[AppData.TB_ShopOpt].Rows.Find(new object[] { item.Value["type"], item.Value["sku_code"] }) :
                                    null;

                                // With no stored match the row goes through InsertUpdate. Stock is
                                // then treated as changed whenever the dictionary has stock_real.
                                if (oldDr == null)
                                {
                                    m.InsertUpdate(AppData.TB_ShopOpt, item.Value);
                                    isStockRealChanged = item.Value.ContainsKey("stock_real");
                                }
                                else
                                {
                                    // The match is updated, and stock counts as changed only when
                                    // the stored and uploaded stock_real strings differ. Removing
                                    // the row from the backup leaves only unmatched rows, which
                                    // are deleted after the group passes.
                                    m.Update(AppData.TB_ShopOpt, item.Value, $"code='{MySqlHelper.EscapeString(item.Value["code"])}' and sku_code='{MySqlHelper.EscapeString(item.Value["sku_code"])}' and type='{MySqlHelper.EscapeString(item.Value["type"])}'");
                                    isStockRealChanged = item.Value.ContainsKey("stock_real") && Convert.ToString(oldDr["stock_real"]) != item.Value["stock_real"];
                                    Opt_Bak[0].Tables[AppData.TB_ShopOpt].Rows.Remove(oldDr);
                                }

                                // Passes the SKU code and the uploaded stock_real to StockRealSync
                                // whenever stock_real counts as changed.
                                if (AppData.User.OrderStock && isStockRealChanged)
                                    OrderStockProcess.StockRealSync(m, item.Value["sku_code"], item.Value["stock_real"]);
                            }
                            else
                                m.Insert(AppData.TB_ShopOpt, item.Value);
                            //질의 실행영역

                            if (!types.Contains(item.Value["type"]))
                                types.Add(item.Value["type"]);

                            k++;
                            if (OnProgress != null)
                                OnProgress(k, "");
                            // A cancel during the writes restores the backup without OrderStock.
                            // With OrderStock, the rows already written stay and the deletion of
                            // unmatched rows is skipped.
                            if (CancellationPending)
                            {
                                if (!AppData.User.OrderStock)
                                    RestoreOptBak(codeKey, addOpt);
                                return;
                            }
                        }
                        if (!addOpt)
                        {
                            // For regular options, the master value becomes "SELECT", "INPUT", or
                            // "MIX" when both types were saved.
                            opt_type_select = types.Count > 1 ? "MIX" : types.First();
                        }
                    }
                    catch (Exception ex)
                    {
                        // On any failure the backup is restored without OrderStock. Each row then
                        // gets the error text, which replaces any "등록 완료" written earlier for that
                        // row.
                        if (!AppData.User.OrderStock)
                            RestoreOptBak(codeKey, addOpt);
                        dberror = true;
                        foreach (var o in optar)
                        {
                            o["error"] = ex.Message.StartsWith("!") ? ex.Message : "업로드 실패";
                            FailedCount++;
                            if (UseStopError)
                            {
                                isStopError = true;
                                break;
                            }
                            k++;
                            if (OnProgress != null)
                                OnProgress(k, "");
                            if (CancellationPending) return;
                        }
                    }
                }

                // A rejected group had its stored rows deleted before validation when OrderStock
                // is off, so they are put back here.
                if (isInvalid && !AppData.User.OrderStock)
                    RestoreOptBak(codeKey, addOpt);

                if (dberror.Equals(false) && !isInvalid)
                {
                    // Deletes by number the stored rows that no uploaded row matched. If SKUs A, B
                    // and C were stored and A and B were uploaded, only C's number goes into the
                    // IN list.
                    if (AppData.User.OrderStock && Opt_Bak[0].Tables[AppData.TB_ShopOpt].Rows.Count > 0)
                    {
                        m.Delete(AppData.TB_ShopOpt, $"number in ({string.Join(",", Opt_Bak[0].Tables[AppData.TB_ShopOpt].AsEnumerable().Select(o => $"'{MySqlHelper.EscapeString(Convert.ToString(o["number"]))}'").ToArray())})");
                    }
                    updateProd = new Dictionary<string, string>();
                    // Without selection options ("NONE" or "INPUT"), opt_type_select and opt_data
                    // are cleared; otherwise opt_type_select gets "SS" or "SM".
                    updateProd.Add(addOpt ? "use_addopt" : "opt_type", opt_type_select);
                    if (!addOpt)
                    {
                        if (opt_type_select.Equals("NONE") || opt_type_select.Equals("INPUT")) /*선택형옵션 미사용 경우, 구분값 데이터 빈 칸 처리*/
                        {
                            updateProd.Add("opt_type_select", "");
                            updateProd.Add("opt_data", "");
                        }
                        else
                        {
                            updateProd.Add("opt_type_select", opt_type);
                        }
                    }
                    m.Update(AppData.TB_Shop, updateProd, $"code='{codeKey}'");

                    var col = addOpt ? "use_addopt" : "opt_type_select";
                    // Compares the master row with the new values. A null result skips the edate
                    // update and the state change; a non-empty one is also logged line by line.
                    var changes = AppData.GetChangedDataRowByDictionary(masterDr, updateProd, TableDefine.GetProdMultiName, new[] { col });

                    var addoptStr = addOpt ? "추가구매옵션" : "옵션";
                    // The bulk-edit log entry is written for every group that reaches this point,
                    // whether or not any value changed.
                    ProdProcess.AddProdLog(m, optar.Key, $"상품 옵션 {mode} 일괄 수정 작업 실행 ({addoptStr})");

                    if (changes != null)
                    {
                        if (changes.Length > 0)
                            ProdProcess.AddProdLog(m, optar.Key, $"상품 옵션 {mode} 일괄 수정 작업으로 ({addoptStr})\n{string.Join("\n", changes)}");
                        ProdProcess.UpdateMasterEdate(m, optar.Key);
                        // Sets the product state to 修正待ち, passing 販売中 in the array argument.
                        ProdProcess.ChangeState(m, optar.Key, ProdState.修正待ち, $"상품 옵션 {mode} 일괄 수정 ({addoptStr})", new[] { ProdState.販売中 });
                    }
                }
            }

            // The per-group collections and the master row are released once all groups are done.
            opt3Combination = null;
            optarr = null;
            masterDr = null;
            options = null;
            opts = null;
            updateProd = null;
        }

        /// <summary>
        /// Deletes the group's stored options of this kind and inserts the backed-up rows back.
        /// </summary>
        private void RestoreOptBak(string codeKey, bool addOpt)
        {
            // Uses the same filter as the delete done when the backup was loaded, so only rows of
            // the same kind are replaced.
            m.Delete(AppData.TB_ShopOpt, $"code='{codeKey}' and type{(addOpt ? "=" : "!=")}'ADDOPT'");
            // Every column of the backup, including number, is copied as a string; DBNull values
            // become empty strings.
            var o_cnt = Opt_Bak[0].Tables[0].Columns.Count;
            foreach (DataRow o in Opt_Bak[0].Tables[0].Rows)
            {
                var restored = new Dictionary<string, string>();
                for (int i = 0; i < o_cnt; i++)
                    restored.Add(o.Table.Columns[i].ToString(), o.ItemArray[i].ToString());
                m.Insert(AppData.TB_ShopOpt, restored);
            }
        }

        /// <summary>
        /// Builds one column/value dictionary for the row, stores it in opts and returns the stored
        /// type. Every exception is rethrown with only its message, so a "!" prefix survives for
        /// the caller's check.
        /// </summary>
        private string SaveProdOptByRow(C1.Win.C1FlexGrid.Row row, string table, ref Dictionary<string, Dictionary<string, string>> opts, ref Dictionary<string, string> options, ref int tmp_i)
        {
            var masterCode = "";
            var skuCode = "";

            try
            {
                if (CancellationPending) return "CANCEL by USER";
                masterCode = Convert.ToString(row["code"]);
                if (AppData.User.OrderStock)
                {
                    skuCode = Convert.ToString(row["sku_code"]);
                    // "__AUTO__", in any case and with surrounding spaces, is replaced by a new
                    // code from GetAutoSKUCode.
                    if (skuCode.ToUpper().Trim().Equals("__AUTO__"))
                    {
                        skuCode = ProdProcess.GetAutoSKUCode(m, "S");
                    }

                    // opts holds only the current group, so SKU codes must be unique within one
                    // master code; input rows are exempt.
                    if (opts.ContainsKey(skuCode) && Convert.ToString(row["type"]) != "입력형")
                        throw new Exception($"!중복된 SKU코드는 사용하실 수 없습니다.({skuCode})");
                }

                //Type에 따른 Query 생성 영역
                string type = "";
                // A type that only contains "선택형" without equaling it is stored as INPUT.
                if (row["type"].ToString().Contains("선택형") || row["type"].ToString().Contains("입력형"))
                {
                    try
                    {
                        type = Convert.ToString(row["type"]) == "선택형" ? "SELECT" : "INPUT";
                        options = new Dictionary<string, string>();
                        options.Add("type", type);
                        options.Add("wdate ", DateTime.Today.ToString());
                        options.Add("code", masterCode);
                        if (AppData.User.OrderStock)
                            options.Add("sku_code", skuCode);

                        // For "SS" rows, the type name in misc1 is stored as opt1 and the value in
                        // opt1 as opt2; misc1, misc2, misc3 and opt3 are left empty.
                        if (Convert.ToString(row["opt_type_select"]) == "SS")
                        {
                            options.Add("misc1", "");
                            options.Add("opt1", row["misc1"].ToString());
                            options.Add("opt2", row["opt1"].ToString());
                            try { options.Add("misc2", ""); }
                            catch { options.Add("misc2", ""); }
                            try { options.Add("misc3", ""); }
                            catch { options.Add("misc3", ""); }
                            try { options.Add("opt3", ""); }
                            catch { options.Add("opt3", ""); }
                        }
                        else
                        {
                            // Other layouts store each value and type name in its own column.
                            options.Add("opt1", row["opt1"].ToString());
                            try { options.Add("misc1", row["misc1"].ToString()); }
                            catch { options.Add("misc1", ""); }
                            try { options.Add("misc2", row["misc2"].ToString()); }
                            catch { options.Add("misc2", ""); }
                            try { options.Add("opt2", row["opt2"].ToString()); }
                            catch { options.Add("opt2", ""); }
                            try { options.Add("misc3", row["misc3"].ToString()); }
                            catch { options.Add("misc3", ""); }
                            try { options.Add("opt3", row["opt3"].ToString()); }
                            catch { options.Add("opt3", ""); }
                        }

                        // Price and stock have no fallback here, so a read failure ends the row
                        // through the outer catch.
                        options.Add("price", row["price"].ToString());
                        options.Add("stock", row["stock"].ToString());
                        try { options.Add("weight", row["weight"].ToString()); }
                        catch { options.Add("weight", "0"); }
                        // When soldout cannot be read, the key is left out rather than set to a
                        // default.
                        try { options.Add("soldout", row["soldout"].ToString()); }
                        catch { }
                        // The literal text "NULL" in manage_code is stored as an empty string.
                        try { options.Add("manage_code", row["manage_code"].ToString().Equals("NULL") ? "" : row["manage_code"].ToString()); }
                        catch
                        {
                            options.Add("manage_code", "");
                        }

                        try { options.Add("barcode_user", row["barcode_user"].ToString()); }
                        catch { options.Add("barcode_user", ""); }

                        if (AppData.User.OrderStock)
                        {
                            // Left out on failure, so the stock_real check during the writes sees
                            // no change for such a row.
                            try { options.Add("stock_safe", row["stock_safe"].ToString()); }
                            catch { }
                            try { options.Add("stock_real", row["stock_real"].ToString()); }
                            catch { }
                        }
                        // With OrderStock, non-input rows are keyed by SKU code so the duplicate
                        // check above can find them; all other rows use the running tmp_i index.
                        opts.Add(AppData.User.OrderStock && type != "INPUT" ? skuCode : tmp_i.ToString(), options);
                        tmp_i++;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
                else if (row["type"].ToString().Contains("추가구매"))
                {
                    try
                    {
                        options = new Dictionary<string, string>();
                        // Add-purchase rows store the type name from misc1 as opt1, the value from
                        // opt1 as opt2, and an empty opt3. Stock falls back to "0".
                        options.Add("type", "ADDOPT");
                        options.Add("wdate ", DateTime.Today.ToString());
                        options.Add("code", masterCode);
                        if (AppData.User.OrderStock)
                            options.Add("sku_code", skuCode);
                        options.Add("opt1", row["misc1"].ToString());
                        options.Add("opt2", row["opt1"].ToString());
                        options.Add("opt3", "");
                        options.Add("price", row["price"].ToString());
                        try { options.Add("stock", row["stock"].ToString()); }
                        catch { options.Add("stock", "0"); }
                        try { options.Add("weight", row["weight"].ToString()); }
                        catch { options.Add("weight", "0"); }
                        try { options.Add("soldout", row["soldout"].ToString()); }
                        catch { }
                        try { options.Add("manage_code", row["manage_code"].ToString().Equals("NULL") ? "" : row["manage_code"].ToString()); }
                        catch
                        {
                            options.Add("manage_code", "");
                        }

                        try { options.Add("barcode_user", row["barcode_user"].ToString()); }
                        catch { options.Add("barcode_user", ""); }

                        if (AppData.User.OrderStock)
                        {
                            try { options.Add("stock_safe", row["stock_safe"].ToString()); }
                            catch { }
                            try { options.Add("stock_real", row["stock_real"].ToString()); }
                            catch { }
                        }

                        // With OrderStock, every add-purchase row is keyed by its SKU code, input
                        // type or not.
                        opts.Add(AppData.User.OrderStock ? skuCode : tmp_i.ToString(), options);
                        tmp_i++;
                        // "1" is the value the caller writes to the master's use_addopt after a
                        // successful group.
                        type = "1";
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
                else
                    throw new Exception("!옵션타입 저장실패");

                return type;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
    }
}
