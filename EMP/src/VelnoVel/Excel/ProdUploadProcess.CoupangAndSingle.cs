/*
 * Takes product rows from a bulk-upload grid and writes them to the database in one of two ways.
 * Coupang option data is saved per master product code, and split-product rows are updated per
 * mall. For Coupang, rows are grouped by code and the first row of each group fixes the category
 * and option types. Every row is then checked and turned into an option record and a detail
 * record, and the code's existing Coupang records are replaced. For split products, each row must
 * match an existing record, and the old and new values are logged. Both paths write results into
 * the grid's error column and report progress through OnProgress.
 */
using C1.Win.C1FlexGrid;
using CommonData;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using Renci.SshNet.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace EMP.VelnoVel.Excel
{
    public partial class ProdUploadProcess : IDisposable
    {
        #region 상품상세 Coupang

        //     code	cate_code	misc1	misc2	opt1	opt2	sub_misc1	sub_opt1	
        //sub_misc2	sub_opt2	sub_misc3	sub_opt3	siil_data	tax	price	sale_price
        //use_barcode	barcode	stock	use_cert	cert	img1	img2	img3	img4	img5	img6	img7	img8	img9	img10	img_sub
        // content	delete_flag	manage_code	warranty_type	warranty_period	model	oversea	

        private void SaveProdCoupang()
        {
            // The category table is reloaded on every run and disposed at the end, so each run
            // sees the current category mapping.
            CategoryDataSet = ProdProcess.GetProdCate2Data(m, CategoryDataSet, AppData.TB_CoupangCateMap);

            if (CategoryDataSet.Tables.Contains("cate_code2").Equals(false))
                throw new Exception("쿠팡카테고리 정보를 불러오던 중 오류발생. 재시도 해주세요.");

            // Keying the table on cate_id lets CheckCoupangData look up a category with Rows.Find.
            CategoryDataSet.Tables["cate_code2"].PrimaryKey = new DataColumn[] { CategoryDataSet.Tables["cate_code2"].Columns["cate_id"] };

            // A null result means there is nothing to process, so the method returns without
            // saving the grid.
            var rows = initProdGird();

            if (rows == null)
            {
                return;
            }

            if (CancellationPending)
            {
                return;
            }

            // Each group holds every grid row for one master product code, and the group is saved
            // or failed as a unit.
            var groups = rows.GroupBy(o => Convert.ToString(o["code"]));

            // The maximum is the number of rows, not groups, because progress advances once per
            // row.
            if (this.OnProgress != null)
                this.OnProgress(rows.Count(), "MAX");
            int count = 0;

            TotalCount = rows.Count();
            FailedCount = 0;

            // This resets the cached highest certification number, so the first row that uses
            // certification type "A" fetches it again for this run.
            lastCertNumber = new int[] { 0 };

            var g = rows.First().Grid;
            var cols = g.Cols;


            // useCol records which optional columns the grid contains, so later code never reads a
            // missing column. Every name in coupangArr must also be a key here, or the lookup in
            // SaveProdCoupangByRow throws.
            Dictionary<string, bool> useCol = new Dictionary<string, bool>();
            Dictionary<string, List<Dictionary<string, string>>> opts = new Dictionary<string, List<Dictionary<string, string>>>();
            List<Dictionary<string, string>> tables = new List<Dictionary<string, string>>();
            Dictionary<string, string> qr = new Dictionary<string, string>();

            useCol[$"misc2"] = cols.Contains($"misc2");
            for (int i = 1; i <= 20; i++)
            {
                useCol[$"sub_misc{i}"] = cols.Contains($"sub_misc{i}");
                useCol[$"sub_opt{i}"] = cols.Contains($"sub_opt{i}");
            }
            useCol[$"siil_data"] = cols.Contains($"siil_data");
            useCol[$"use_cert"] = cols.Contains($"use_cert");
            useCol[$"cert"] = cols.Contains($"cert");
            useCol[$"tax"] = cols.Contains($"tax");
            useCol[$"use_barcode"] = cols.Contains($"use_barcode");
            useCol[$"barcode"] = cols.Contains($"barcode");
            useCol[$"price"] = cols.Contains($"price");
            useCol[$"sale_price"] = cols.Contains($"sale_price");
            useCol[$"stock"] = cols.Contains($"stock");
            for (int i = 1; i <= 10; i++)
            {
                useCol[$"img{i}"] = cols.Contains($"img{i}");
            }
            useCol[$"img_sub"] = cols.Contains($"img_sub");
            useCol[$"content"] = cols.Contains($"content");
            useCol[$"manage_code"] = cols.Contains($"manage_code");
            useCol[$"model"] = cols.Contains($"model");


            // A cancel returns straight away and skips SaveProdGrid, while a stop-on-error break
            // still reaches it.
            foreach (var gr in groups)
            {
                if (CancellationPending)
                {
                    return;
                }

                if (this.UseStopError && this.isStopError)
                {
                    break;
                }

                // An unknown master code fails the whole group before anything is written.
                if (ProdProcess.IsUsedProdCode(m, gr.Key).Equals(false))
                {
                    setErrorRows(gr, ref count, "해당 마스터상품코드가 없습니다.");
                    continue;
                }

                // A fresh Coupang object per group keeps the category and option types of the
                // previous group from leaking in, most visibly misc2, which is only assigned when
                // its column exists.
                coupang = new Coupang();

                try
                {
                    // Any exception thrown here, from validation or from the database writes, is
                    // caught below and marks every row of the group as failed.
                    SaveProdCoupangByRow(gr, ref count, useCol, ref opts, ref tables, ref qr);

                    ProdProcess.UpdateMasterEdate(m, gr.Key);
                    ProdProcess.AddProdLog(m, gr.Key, $"{mode} 일괄 수정작업으로 쿠팡 옵션정보가 변경되었습니다. (변경내용 생략)", false);

                    // SKU 동기화 : 실패해도 성공처리
                    AppData.User.MasterMalls.Where(o => o.Code == "B378").ToList().ForEach(o =>
                    {
                        ProdProcess.ChangeState(m, o.Code, o.ID, gr.Key, ProdState.SKU, $"상품 쿠팡옵션 {mode} 일괄 수정", new ProdState[] { ProdState.UploadPending });
                    });
                }
                catch (Exception e)
                {
                    // Only the message is kept, and it is shown in each row's error cell.
                    setErrorRows(gr, ref count, e.Message);
                }
            }

            groups = null;

            useCol = null;
            cols = null;

            qr = null;
            tables = null;
            opts = null;

            // The category data is released only on normal completion or a stop-on-error break,
            // not on a cancel return.
            if (CategoryDataSet != null)
            {
                CategoryDataSet.Dispose();
                CategoryDataSet = null;
            }

            // The grid is saved with the error text written during the loop.
            SaveProdGrid();
        }


        /// <summary>
        /// Checks every row of one group first and builds two records per option, then replaces the
        /// code's option and detail tables. Because the deletes come after the loop, a validation
        /// error leaves the stored data untouched. k is the shared progress counter and advances
        /// once per stored option or, in delete mode, once per row.
        /// </summary>
        private void SaveProdCoupangByRow(IGrouping<string, Row> gr, ref int k, Dictionary<string, bool> useCol,
                  ref Dictionary<string, List<Dictionary<string, string>>> opts, ref List<Dictionary<string, string>> tables, ref Dictionary<string, string> qr)
        {
            bool first = true;

            bool oneSingle = false;

            string optKey = "";

            string tmpOpt1 = string.Empty, tmpOpt2 = string.Empty;

            // The option map is rebuilt for each group. Its keys are the option-name pairs, and
            // each value is a two-item list: the option record, then the detail record.
            opts = new Dictionary<string, List<Dictionary<string, string>>>();

            // If any row of the group has "삭제" as its category code, validation is skipped and the
            // code's Coupang records are only removed.
            bool IsDel = gr.Any(row => getRTFToText(row["cate_code"]).Trim() == "삭제");
            if (IsDel == false)
            {
                foreach (Row row in gr)
                {
                    if (CancellationPending)
                    {
                        throw new Exception("사용자 작업취소");
                    }

                    ///// 정합성 체크

                    CheckCoupangData(row, useCol, ref first);


                    // Before this, CheckCoupangData has checked the row and set the per-row fields
                    // infocode, use_cert, cert, use_barcode and barcode, which are used below.
                    tmpOpt1 = getRTFToText(row["opt1"]).Trim();
                    // When the group has no second option type, opt2 is ignored, so the key
                    // depends on opt1 alone.
                    tmpOpt2 = string.IsNullOrEmpty(coupang.misc2) ? "" : getRTFToText(row["opt2"]).Trim();

                    // Example: opt1 "Red" and opt2 "L" give "Red††L". Two rows with the same pair
                    // throw, and the whole group fails.
                    optKey = $"{tmpOpt1}††{tmpOpt2}";
                    if (opts.ContainsKey(optKey) == true)
                    {
                        throw new Exception("중복된 옵션명 확인요망");
                    }

                    // A new list is needed for each option because the list object itself is
                    // stored as that option's value in opts.
                    tables = new List<Dictionary<string, string>>();
                    qr = new Dictionary<string, string>();
                    // The marker text is passed on to m.Insert as the write-date value.
                    qr["wdate"] = "__FUNC__NOW()";

                    qr["code"] = gr.Key;
                    qr["cate_code"] = coupang.cate_code;
                    // A single product is stored with type NONE and no option type name.
                    if (coupang.misc1 == "단일상품")
                    {
                        qr["type"] = "NONE";
                        qr["opt1"] = tmpOpt1;
                        // This makes the loop stop after the first row, so later rows of a
                        // single-product group are neither checked nor stored.
                        oneSingle = true;
                    }
                    else
                    {
                        qr["type"] = "SELECT";
                        qr["misc1"] = coupang.misc1;
                        qr["opt1"] = tmpOpt1;
                        if (string.IsNullOrEmpty(coupang.misc2) == false)
                        {
                            qr["misc2"] = coupang.misc2;
                            qr["opt2"] = tmpOpt2;
                        }
                    }

                    // A hidden option pair is stored only when both columns exist and the type
                    // name is not empty.
                    for (int i = 1; i <= 20; i++)
                    {
                        sub_misc = $"sub_misc{i}";
                        sub_opt = $"sub_opt{i}";

                        if (useCol[sub_misc] && useCol[sub_opt])
                        {
                            str = getRTFToText(row[sub_misc]).Trim();
                            if (string.IsNullOrEmpty(str) == false)
                            {
                                qr[sub_misc] = str;
                                qr[sub_opt] = getRTFToText(row[sub_opt]).Trim();
                            }
                        }
                    }

                    if (useCol["price"])
                        qr["price"] = Convert.ToString(row["price"]);

                    if (useCol["sale_price"])
                        qr["sale_price"] = Convert.ToString(row["sale_price"]);


                    // A stock of exactly "0" marks the option sold out instead of storing a stock
                    // count.
                    if (useCol["stock"])
                    {
                        if (Convert.ToString(row["stock"]) == "0")
                        {
                            qr["soldout"] = "1";
                        }
                        else
                        {
                            qr["stock"] = Convert.ToString(row["stock"]);
                        }
                    }

                    // use_barcode and barcode were set by CheckCoupangData for this row. When
                    // use_barcode is empty, neither is stored.
                    if (string.IsNullOrEmpty(use_barcode) == false)
                    {
                        qr["use_barcode"] = use_barcode;
                        qr["barcode"] = barcode;
                    }

                    // Index 0 of the list is the option record, which is inserted into
                    // TB_ShopOptCoupang.
                    tables.Add(qr);

                    // Index 1 is the detail record, which is inserted into TB_ShopDetailCoupang
                    // and shares code, opt1 and opt2 with the option record.
                    qr = new Dictionary<string, string>();
                    qr["code"] = gr.Key;
                    qr["opt1"] = tmpOpt1;
                    qr["opt2"] = tmpOpt2;

                    // "Y" or an http address is stored as given, and any other value is dropped.
                    // img1 falls back to "Y" when its column is missing or its value is invalid.
                    // Example: img1 blank and img2 "y" give img1 "Y" and img2 "Y".
                    for (int i = 1; i <= 10; i++)
                    {
                        if (useCol[$"img{i}"])
                        {
                            str = getRTFToText(row[$"img{i}"]).Trim();
                            if (str.ToUpper() == "Y")
                            {
                                qr[$"img{i}"] = "Y";
                            }
                            else if (string.IsNullOrEmpty(str) == false && str.StartsWith("http"))
                            {
                                qr[$"img{i}"] = str;
                            }
                            else if (i == 1)
                            {
                                qr[$"img1"] = "Y";
                            }
                        }
                        else if (i == 1)
                        {
                            qr[$"img1"] = "Y";
                        }
                    }

                    // img_sub uses the same rules as the images above, without the fallback.
                    if (useCol["img_sub"])
                    {
                        str = getRTFToText(row["img_sub"]).Trim();
                        if (str.ToUpper() == "Y")
                        {
                            qr["img_sub"] = "Y";
                        }
                        else if (string.IsNullOrEmpty(str) == false && str.StartsWith("http"))
                        {
                            qr["img_sub"] = str;
                        }
                    }

                    // The content is converted from RTF but not trimmed.
                    if (useCol["content"])
                        qr["content"] = getRTFToText(row["content"]);




                    // infocode has already been normalised by CheckCoupangData, for example "7"
                    // becomes "07". It is packed as JSON with the detail returned by
                    // ProdProcess.SaveProdInfo.
                    if (string.IsNullOrEmpty(infocode) == false)
                    {
                        var jo = new JObject();
                        jo["infoCode"] = infocode;
                        jo["infoDetail"] = ProdProcess.SaveProdInfo(row, infocode, certifyList);

                        if (jo["infoDetail"] != null)
                            qr["siil_data"] = jo.ToString();
                    }

                    // Certification details are stored only for type "A".
                    if (string.IsNullOrEmpty(use_cert) == false)
                    {
                        qr["use_cert"] = use_cert;
                        if (use_cert == "A")
                        {
                            qr["cert"] = cert;
                        }
                    }

                    // The generic columns in coupangArr are copied when they are not empty, and
                    // tax is upper-cased.
                    for (int i = 0; i < coupangArr.Length; i++)
                    {
                        if (useCol[coupangArr[i]])
                        {
                            str = getRTFToText(row[coupangArr[i]]).Trim();
                            if (string.IsNullOrEmpty(str) == false)
                            {
                                qr[coupangArr[i]] = coupangArr[i] == "tax" ? str.ToUpper() : str;
                            }
                        }

                    }

                    tables.Add(qr);

                    opts.Add(optKey, tables);

                    // A single product never has more than one stored option.
                    if (oneSingle)
                    {
                        break;
                    }
                }
            }

            // Both tables are cleared for the code on every path, so a save replaces the whole
            // option set and a delete leaves nothing.
            m.Delete(AppData.TB_ShopOptCoupang, $"code='{MySqlHelper.EscapeString(gr.Key)}'");
            m.Delete(AppData.TB_ShopDetailCoupang, $"code='{MySqlHelper.EscapeString(gr.Key)}'");

            // opts is empty only when no row was processed, which happens in delete mode.
            if (IsDel == false && opts.Count > 0)
            {
                m.Execute($"update {AppData.TB_Shop} set use_coupang='O' where code='{MySqlHelper.EscapeString(gr.Key)}'", false);
                foreach (var opt in opts)
                {
                    m.Insert(AppData.TB_ShopOptCoupang, opt.Value[0], false);
                    m.Insert(AppData.TB_ShopDetailCoupang, opt.Value[1], false);

                    ++k;
                    if (this.OnProgress != null) { this.OnProgress(k, ""); }

                    // Returning here leaves only the options inserted so far for this code.
                    if (CancellationPending) { return; }
                }
            }
            else
            {
                // Clearing use_coupang takes the code out of Coupang use, and progress still
                // advances once per row.
                m.Execute($"update {AppData.TB_Shop} set use_coupang='' where code='{MySqlHelper.EscapeString(gr.Key)}'", false);

                foreach (var row in gr)
                {
                    ++k;
                    if (this.OnProgress != null) { this.OnProgress(k, ""); }

                    if (CancellationPending) { return; }
                }
            }
        }

        /// <summary>
        /// Validates one row and fills the shared per-row fields. The first row of a group sets
        /// coupang.cate_code, misc1, misc2 and coupangRow, and every later row must match them.
        /// Errors are thrown as exceptions that carry the message shown to the user.
        /// </summary>
        private void CheckCoupangData(Row row, Dictionary<string, bool> useCol, ref bool first)
        {
            // These fields are cleared so a value from the previous row can never carry over to
            // this one.
            infocode = use_cert = cert = use_barcode = barcode = "";

            int miscKey = 0;

            // first is passed by reference, so only the first row of each group takes this branch.
            if (first)
            {
                coupang.cate_code = getRTFToText(row["cate_code"]).Trim();

                if (string.IsNullOrEmpty(coupang.cate_code))
                    throw new Exception("개별카테고리코드 확인(필수값누락)");

                // coupangRow is kept in a field and used to check the later rows of the same
                // group.
                coupangRow = CategoryDataSet.Tables["cate_code2"].Rows.Find(coupang.cate_code); // 코드별 값가져옴

                if (coupangRow == null)
                    throw new Exception("사용불가능한 카테고리코드 입니다(샘플파일확인)");

                // basic_buy is the option type the category requires. An empty value means none is
                // required.
                str = Convert.ToString(coupangRow["basic_buy"]); //매입필수옵션

                coupang.misc1 = getRTFToText(row["misc1"]).Trim();
                if (string.IsNullOrEmpty(coupang.misc1))
                    throw new Exception("옵션타입명1 확인(필수값누락)");

                if (string.IsNullOrEmpty(getRTFToText(row["opt1"]).Trim()))
                    throw new Exception("옵션명1 확인(필수값누락)");

                // A category that requires an option type cannot be uploaded as a single product.
                if (coupang.misc1 == "단일상품")
                {
                    if (str != "")
                        throw new Exception("옵션타입명1 확인(단일상품 사용불가)");
                }
                else
                {
                    #region misc2

                    if (useCol[$"misc2"])
                    {
                        coupang.misc2 = getRTFToText(row["misc2"]).Trim();
                    }

                    #endregion

                    // A required type must appear as either misc1 or misc2.
                    if (str != "" && str != coupang.misc1 && str != coupang.misc2)
                        throw new Exception($"옵션타입명 필수값 확인({str})");

                    // buy1/buy2 and buy3/buy4 form two pairs, and misc2 must come from the pair
                    // misc1 did not use. Example: misc1 equal to buy2 gives miscKey 1, so misc2
                    // must equal buy3 or buy4.
                    if (coupang.misc1 == Convert.ToString(coupangRow["buy1"]) || coupang.misc1 == Convert.ToString(coupangRow["buy2"]))
                        miscKey = 1;
                    else if(coupang.misc1 == Convert.ToString(coupangRow["buy3"]) || coupang.misc1 == Convert.ToString(coupangRow["buy4"]))
                        miscKey = 2;
                    else
                        throw new Exception($"옵션타입명 확인(가능 : {coupangRow["buys"]})");

                    if (string.IsNullOrEmpty(coupang.misc2) == false)
                    {
                        if ((miscKey == 1 && coupang.misc2 != Convert.ToString(coupangRow["buy3"]) && coupang.misc2 != Convert.ToString(coupangRow["buy4"]))
                            || (miscKey == 2 && coupang.misc2 != Convert.ToString(coupangRow["buy1"]) && coupang.misc2 != Convert.ToString(coupangRow["buy2"])))
                            throw new Exception($"옵션타입명 확인(가능 : {coupangRow["buys"]})");

                        if (string.IsNullOrEmpty(getRTFToText(row["opt2"]).Trim()))
                            throw new Exception($"옵션명2 확인(빈값)");
                    }
                }


                #region 비노출옵션타입명, 비노출옵션상세명

                // Each non-empty hidden option type i must match the category's search{i} value
                // exactly.
                for (int i = 1; i <= 20; i++)
                {
                    sub_misc = $"sub_misc{i}";

                    if (useCol[sub_misc])
                    {
                        str = getRTFToText(row[sub_misc]).Trim();
                        if (string.IsNullOrEmpty(str) == false && Convert.ToString(coupangRow[$"search{i}"]).Trim() != str)
                            throw new Exception($"비노출옵션타입명{i} 확인({coupangRow[$"search{i}"]} 사용가능)");
                    }
                }

                #endregion

                // Clearing the flag sends every later row of the group to the consistency checks
                // below.
                first = false;
            }
            else
            {
                // Later rows must repeat the first row's category and option types, and each must
                // have its own option names.
                if (coupang.cate_code != getRTFToText(row["cate_code"]).Trim())
                    throw new Exception("개별카테고리코드 확인요망");
                if (coupang.misc1 != getRTFToText(row["misc1"]).Trim())
                    throw new Exception("옵션타입명1 확인요망");
                if (string.IsNullOrEmpty(getRTFToText(row["opt1"]).Trim()))
                    throw new Exception("옵션명1 확인(필수값누락)");

                // misc2 is compared only when its column exists. Otherwise it stays empty from the
                // fresh Coupang object.
                if (useCol[$"misc2"] && coupang.misc2 != getRTFToText(row["misc2"]).Trim())
                    throw new Exception("옵션타입명2 확인요망");
                if (string.IsNullOrEmpty(coupang.misc2) == false && string.IsNullOrEmpty(getRTFToText(row["opt2"]).Trim()))
                    throw new Exception("옵션명2 확인(빈값)");

                for (int i = 1; i <= 20; i++)
                {
                    sub_misc = $"sub_misc{i}";
                    if (useCol[sub_misc])
                    {
                        str = getRTFToText(row[sub_misc]).Trim();
                        if (string.IsNullOrEmpty(str) == false && Convert.ToString(coupangRow[$"search{i}"]).Trim() != str)
                            throw new Exception($"비노출옵션타입명{i} 확인({coupangRow[$"search{i}"]} 사용가능)");
                    }
                }
            }

            #region 품목정보

            // The item-info code must be a number up to 38, or else text containing 20A, 20B or
            // 20C.
            if (useCol[$"siil_data"])
            {
                infocode = getRTFToText(row["siil_data"]).Trim();

                //품목정보 check
                if (string.IsNullOrEmpty(infocode) == false)
                {
                    try
                    {
                        // A one-digit value is padded, so "5" becomes "05" and "05" stays as it
                        // is.
                        if (Convert.ToInt32(infocode) < 10)
                        {
                            if (infocode.Length < 2)
                            {
                                infocode = "0" + infocode;
                            }
                        }

                        // A value above 38, non-numeric text, or a number too large for Int32 all
                        // end up in the catch.
                        if (Convert.ToInt32(infocode) > 38)
                            throw new Exception();
                    }
                    catch
                    {
                        // Example: "39" fails here because it contains none of the three patterns,
                        // while "20B" passes.
                        if (Regex.IsMatch(infocode, "20A|20B|20C") == false)
                            throw new Exception("잘못된 상품상세코드 입니다. 품목정보 샘플을 확인하시고 등록해주시기 바랍니다.");
                    }
                }


            }


            #endregion

            #region 인증구분 & 인증정보

            if (useCol["use_cert"])
            {
                use_cert = getRTFToText(row["use_cert"]).Trim().ToUpper();

                //인증구분 check
                if (string.IsNullOrEmpty(use_cert) == false)
                {
                    // The pattern is not anchored, so any text containing A, B or C is accepted.
                    // Only "A" leads to the extra checks.
                    if (Regex.IsMatch(use_cert, "A|B|C") == false)
                        throw new Exception("잘못된 인증구분 입니다.");
                    else if (use_cert == "A")
                    {
                        // The highest certification number is fetched the first time it is needed
                        // and reused for the rest of the run, unless the lookup returns 0.
                        if (lastCertNumber[0] == 0)
                        {
                            lastCertNumber[0] = ProdProcess.getLastCertNumber(m);
                        }

                        cert = useCol["cert"] ? getRTFToText(row["cert"]).Trim() : "";
                        // Each non-empty line must look like "cert_N=value" with N no greater than
                        // the fetched maximum. Example: with a maximum of 5, "cert_3=x" passes and
                        // "cert_7=x" throws.
                        if (string.IsNullOrEmpty(cert))
                            throw new Exception("인증구분이 신고대상일 경우 인증정보는 필수 입니다.");
                        else
                            cert.Replace("\r", "").Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries).ToList().ForEach(o =>
                            {
                                if (o.Contains("cert_") == false || o.Contains("=") == false)
                                    throw new Exception("인증정보 규칙을 다시 확인해주세요.");

                                if (CommonData.AppUtils.getInt(o.Split('=')[0].ToLower().Replace("cert_", "")) > lastCertNumber[0])
                                    throw new Exception($"인증유형코드는 cert_{lastCertNumber[0]} 까지 입력가능합니다.");
                            });
                    }
                }
            }

            #endregion

            #region 특정바코드

            // For use_barcode "Y", the barcode must be non-empty and digits only. Other
            // use_barcode values keep the barcode without checking it.
            if (useCol["use_barcode"])
            {
                use_barcode = getRTFToText(row["use_barcode"]).Trim().ToUpper();
                if (string.IsNullOrEmpty(use_barcode) == false)
                {
                    barcode = useCol["barcode"] ? getRTFToText(row["barcode"]).Trim() : "";
                    if (use_barcode == "Y")
                    {
                        if (string.IsNullOrEmpty(barcode) || Regex.IsMatch(barcode, "[^0-9]"))
                            throw new Exception("바코드는 숫자만 입력하여 주시기 바랍니다.");
                    }
                }
            }

            #endregion
        }

        #endregion

        #region 상품분리등록 Slave

        /// <summary>
        /// Updates existing split-product records, one grid row at a time. Each row is matched by
        /// code, SKU, site code and site ID. The values read before the update are compared with
        /// the new ones to build a log entry.
        /// </summary>
        private void SaveProdSingle()
        {


            var rows = initProdGird();
            if (rows == null)
            {
                return;
            }

            if (CancellationPending)
            {
                return;
            }

            int count = 0;

            TotalCount = rows.Count();
            FailedCount = 0;

            // dic holds one slot per grid row for the logged columns, indexed by count, which
            // follows the row's position in rows because count advances once per processed row.
            Dictionary<string, string[]> dic = new Dictionary<string, string[]>() {
                {"code",new string[TotalCount] },
                {"sku_code", new string[TotalCount] },
                {"site_code",new string[TotalCount] },
                {"site_id", new string[TotalCount] },
                {"single_name3", new string[TotalCount] },
                {"single_site_sprice", new string[TotalCount] },
                {"single_site_stock", new string[TotalCount] }
                };

            if (this.OnProgress != null)
                this.OnProgress(rows.Count(), "MAX");

            // The updated flag is reset only here, so after the first successful update it stays
            // set for the rest of the run.
            update[0] = false;
            // The column list is taken once and used to clean every row.
            List<Column> cols = grid.Cols.Cast<Column>().ToList();
            foreach (var row in rows)
            {

                if (CancellationPending)
                {
                    return;
                }

                if (this.UseStopError && this.isStopError)
                {
                    break;
                }
                
                // These are the record's stored values before the update, and they later serve as
                // the old side of the log.
                var dr = m.GetDataSet($@"
                    SELECT
                        * 
                    FROM 
                        {AppData.TB_ShopDetailMallSingle} 
                    WHERE
                        code = '{MySqlHelper.EscapeString(Convert.ToString(row["code"]))}' && sku_code = '{MySqlHelper.EscapeString(Convert.ToString(row["sku_code"]))}' && site_code = '{MySqlHelper.EscapeString(Convert.ToString(row["site_code"]))}' && site_id = '{MySqlHelper.EscapeString(Convert.ToString(row["site_id"]))}' 
                    ORDER BY site_code ASC",
                    AppData.TB_ShopDetailMallSingle);
                var updateRow = dr.Tables[0].Rows;
                try
                {
                    // This mode can only edit split records that already exist, so a row with no
                    // match fails.
                    if (updateRow.Count <= 0)
                    {
                        throw new Exception("분리된 상품이 아닙니다. 수정만 가능하기에 상품을 먼저 분리 후 사용 가능합니다.");
                    }

                    // Every cell has its line breaks removed and is trimmed in place in the grid,
                    // before it is recorded in dic and saved.
                    foreach (var col in cols)
                    {
                        try
                        {
                            if (row[col.Name] != null)
                            {
                                row[col.Name] = row[col.Name].ToString().Replace("\r\n", "").Replace("\n", "").Replace("\r", "").Trim();

                                if(dic.ContainsKey(col.Name))
                                    dic[col.Name][count] = row[col.Name].ToString();
                            }
                        }
                        catch (Exception) { continue; }
                    }

                    // The returned status text, such as "nothing to change" or "done", is shown in
                    // the error column.
                    row["error"] = SaveProdSingleOneByRow(row);

                }
                catch (Exception e)
                {
                    row["error"] = $"[실패] {e.Message}";

                    FailedCount++;

                    // With stop-on-error, the first failure ends the loop, and this row does not
                    // advance count or progress.
                    if (this.UseStopError)
                    {
                        isStopError = true;
                        break;
                    }
                }



                ++count;


                this.OnProgress?.Invoke(count, "");

                if (CancellationPending)
                {
                    return;
                }

                // Each stored record is paired with the dic slot that has the same four keys, and
                // one "old => new" line is written per match.
                if (update[0])
                {
                    #region log

                    string txt = "";
                    for (int i = 0; i < updateRow.Count; i++)
                    {
                        for (var j = 0; j < dic["code"].Length; j++)
                        {
                            //is equal then run
                            if (updateRow[i]["code"].ToString() == dic["code"][j] && updateRow[i]["site_code"].ToString() == dic["site_code"][j]
                                && updateRow[i]["site_id"].ToString() == dic["site_id"][j] && updateRow[i]["sku_code"].ToString() == dic["sku_code"][j])
                            {
                                
                                txt += $"sku코드:{updateRow[i]["sku_code"].ToString()} => {dic["sku_code"][j]}, 상품명:{updateRow[i]["single_name3"].ToString()} => {dic["single_name3"][j]}, 판매가:{updateRow[i]["single_site_sprice"].ToString()} => {dic["single_site_sprice"][j]}, 수량:{updateRow[i]["single_site_stock"].ToString()} => {dic["single_site_stock"][j]}\n";

                                break;
                            }
                        }
                    }
                    // The log key is the four key values joined without a separator.
                    ProdProcess.AddProdLog(m, Convert.ToString(row["code"]) + Convert.ToString(row["sku_code"]) + Convert.ToString(row["site_code"]) + Convert.ToString(row["site_id"]), $"분리상품 전용 {mode} 일괄 수정 작업으로 분리상품 정보가 변경되었습니다.\n\n{txt}", false);
                    
                    #endregion
                }
            }
            // When mode's underlying value is 0, every column except error, code, site_code and
            // site_id is removed before the grid is saved.
            if ((int)mode == 0)
            {
                grid.Cols.Cast<Column>().Where(o => o.Name.Equals("error").Equals(false) && o.Name.Equals("code").Equals(false) && o.Name.Equals("site_code").Equals(false) && o.Name.Equals("site_id").Equals(false))
                .ToList().ForEach(o=> 
                {
                    grid.Cols.Remove(o);
                });
            }

            SaveProdGrid();
        }

        /// <summary>
        /// Writes the name, price and stock from one row to its split record and changes the mall
        /// state to match. It returns a status text, and failures are thrown again with only their
        /// message kept.
        /// </summary>
        private string SaveProdSingleOneByRow(Row row)
        {
            try
            {
                if (CancellationPending)
                {
                    return "CANCEL by USER";
                }


                string code = getRTFToText(row["code"]).Trim();
                string sku = getRTFToText(row["sku_code"]).Trim();
                string site_code = getRTFToText(row["site_code"]).Trim();
                string site_id = getRTFToText(row["site_id"]).Trim();

                // The site code and ID must belong to one of the user's master malls that has
                // AutoProd set to "1".
                if (!AppData.User.MasterMalls.Any(o => (o.AutoProd == "1" && o.Code == site_code && o.ID == site_id)))
                    throw new Exception("사용중인 쇼핑몰이 아닙니다. 쇼핑몰코드와 쇼핑몰ID를 확인해주시기 바랍니다.");

                var updateDic = new Dictionary<string, string>();

                if(IsDic(row, "single_name3"))
                {
                    updateDic.Add("single_name3", getRTFToText(row["single_name3"]));
                }

                if (IsDic(row, "single_site_sprice"))
                {
                    updateDic.Add("single_site_sprice", getRTFToText(row["single_site_sprice"]));
                }

                // Users at the "공급처" level never change the stock.
                if (AppData.User.AMPUserLevel != "공급처" && IsDic(row, "single_site_stock"))
                {
                    updateDic.Add("single_site_stock", getRTFToText(row["single_site_stock"]));
                }


                // No column to write is not an error, only a status message.
                if (updateDic.Count < 1)
                {
                    return "수정할 내용이 없습니다.";
                }


                // The WHERE clause uses the same four keys as the lookup in SaveProdSingle.
                var result = m.UpdateReturnRealCnt(AppData.TB_ShopDetailMallSingle, updateDic,
                        $"code = '{MySqlHelper.EscapeString(Convert.ToString(row["code"]))}' and  sku_code = '{MySqlHelper.EscapeString(Convert.ToString(row["sku_code"]))}' and site_code = '{MySqlHelper.EscapeString(Convert.ToString(row["site_code"]))}' and site_id = '{MySqlHelper.EscapeString(Convert.ToString(row["site_id"]))}'");
                if (result > 0)
                {
                    // A stock of zero or less marks the product sold out, and any other update
                    // moves it to SKU. Non-numeric stock text throws here, after the record has
                    // already been written.
                    if (updateDic.ContainsKey("single_site_stock") && Convert.ToInt32(updateDic["single_site_stock"]) <= 0)
                    {
                        ProdProcess.ChangeState(m, site_code, site_id, code, ProdState.SoldOut, $"슬레이브 전용 {mode} 일괄 수정", new ProdState[] { ProdState.UploadPending, ProdState.SKU, ProdState.Lock });
                    }
                    else
                    {
                        ProdProcess.ChangeState(m, site_code, site_id, code, ProdState.SKU, $"슬레이브 전용 {mode} 일괄 수정", new ProdState[] { ProdState.UploadPending });
                    }

                    update[0] = true;
                }

                updateDic = null;

                return "업데이트 완료";
            }
            catch (Exception e)
            {
                // Only the message is passed on, and SaveProdSingle adds the failure prefix to it.
                throw new Exception(e.Message);
            }
        }
        #endregion

        /// <summary>
        /// Marks the rows of a failed group. With stop-on-error, only the first row is marked,
        /// isStopError is set, and k does not advance for that row.
        /// </summary>
        private void setErrorRows(IGrouping<string, Row> gr, ref int k, string msg)
        {
            foreach (var row in gr)
            {
                row["error"] = $"[실패] {msg}";

                FailedCount++;

                if (this.UseStopError)
                {
                    isStopError = true;
                    break;
                }

                // Without stop-on-error, progress advances once per failed row, which matches the
                // per-row maximum set in SaveProdCoupang.
                ++k;
                if (this.OnProgress != null) { this.OnProgress(k, ""); }

                if (CancellationPending) { return; }
            }

        }



    }



}
