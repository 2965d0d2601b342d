/*
 * Applies batch edits from an imported grid, in Excel or XML mode, to product records in MySQL
 * tables. It covers per-mall slave fields, option images, per-mall detail content and item info
 * (siil) data. Each batch method loads rows with initProdGird, groups them by master code, checks
 * the group, then writes an outcome text into each row's "error" cell. Along the way it updates
 * TotalCount, FailedCount and OnProgress, and it finishes with SaveProdGrid. CancellationPending
 * is checked throughout, and UseStopError with isStopError halts the batch after the first
 * failure. The row helpers set update[0] when they write, and they report problems by throwing an
 * exception whose message the caller stores.
 */
using C1.Win.C1FlexGrid;
using CommonData;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace EMP.VelnoVel.Excel
{
    public partial class ProdUploadProcess : IDisposable
    {
        /// <summary>
        /// 슬레이브 정보 일괄 수정 (1줄짜리... 하지만 수정될 수 있다.) (본사 또는 사용중인 슬레이브)
        /// </summary>
        private string SaveProdSlaveOneByRow(Row row)
        {
            try
            {
                // Cancellation returns a status text instead of throwing, so it becomes the row's
                // result message and nothing is written.
                if (CancellationPending) return "CANCEL by USER";

                string code = getRTFToText(row["code"]).Trim();

                string site_code = getRTFToText(row["site_code"]).Trim();
                string site_id = getRTFToText(row["site_id"]).Trim();

                // The mall must belong to the current user with AutoProd "1" and match both code
                // and ID; otherwise the row fails before any column is read.
                if (!AppData.User.MasterMalls.Any(o => o.AutoProd == "1" && o.Code == site_code && o.ID == site_id))
                    throw new Exception("사용중인 쇼핑몰이 아닙니다. 쇼핑몰코드와 쇼핑몰ID를 확인해주시기 바랍니다.");

                // Only columns that IsDic reports present in the row are added, so absent columns
                // keep their stored values; the keys become the SET columns of the update below.
                Dictionary<string, string> updatedc = new Dictionary<string, string>();
                if (IsDic(row, "name3"))
                    updatedc.Add("name3", getRTFToText(row["name3"]));
                if (IsDic(row, "site_sprice"))
                    updatedc.Add("site_sprice", getRTFToText(row["site_sprice"]));
                if (IsDic(row, "note2"))
                {
                    // The literal "삭제" clears the stored note, and the grid cell is blanked as
                    // well so the saved grid shows the value that was written.
                    if (row["note2"] != null && row["note2"].ToString().Equals("삭제")) row["note2"] = "";
                    updatedc.Add("note2", getRTFToText(row["note2"]));
                }

                // Stock, delivery and category columns are applied only when the user's level is
                // not "공급처"; for that level they are skipped without error.
                if (AppData.User.AMPUserLevel != "공급처")
                {
                    if (IsDic(row, "site_stock"))
                        updatedc.Add("site_stock", getRTFToText(row["site_stock"]));
                    if (IsDic(row, "deliv2"))
                    {
                        string deliv2 = "";

                        // The checks run in order, and "착불/선결" is tested before "선결" because "선결"
                        // also matches it. For example "선결제 3000" gives "선결제", while empty or
                        // unrecognised text falls back to "착불".
                        if (getRTFToText(row["deliv2"]).Contains("무료"))
                            deliv2 = "무료";
                        else if (getRTFToText(row["deliv2"]).Contains("착불/선결"))
                            deliv2 = "착불/선결제";
                        else if (getRTFToText(row["deliv2"]).Contains("선결"))
                            deliv2 = "선결제";
                        else
                            deliv2 = "착불";

                        updatedc.Add("deliv2", deliv2);
                    }


                    if (IsDic(row, "deliv_fee2"))
                    {
                        // The fee is checked against the deliv2 value added above, so this branch
                        // expects the row to carry deliv2 too. A free method needs fee 0 and any
                        // other method needs a nonzero fee: "무료" with 2500 or "선결제" with 0 throws.
                        // Non-numeric text makes Convert.ToInt32 throw.
                        if (updatedc["deliv2"].ToString().Equals("무료") && Convert.ToInt32(row["deliv_fee2"]) > 0)
                            throw new Exception("배송방법이 무료 인 경우, 배송비는 0원만 설정 가능합니다.");
                        if (!updatedc["deliv2"].ToString().Equals("무료") && Convert.ToInt32(row["deliv_fee2"]) == 0)
                            throw new Exception("배송방법이 착불 또는 선결제 일경우 배송비는 1원 이상 입력해야 합니다.");
                        updatedc.Add("deliv_fee2", getRTFToText(row["deliv_fee2"]));
                    }

                    if (IsDic(row, "cate_code2"))
                    {
                        // An empty value or "삭제" clears the per-mall category. A real value is
                        // resolved only when CategoryDataSet holds a "cate_code2" table; if not,
                        // the column is ignored.
                        string cate_code2 = getRTFToText(row["cate_code2"]).Trim();
                        if (string.IsNullOrEmpty(cate_code2) || cate_code2.Trim().Equals("삭제"))
                        {
                            updatedc.Add("cate_manual", "0");
                            updatedc.Add("cate_code2", "");
                        }
                        else if (CategoryDataSet.Tables.Contains("cate_code2"))
                        {
                            string cate2 = "";
                            // For A522 and A523 the value must be "siteCategory=ESMCategory". For
                            // example "100=200" splits into two parts, while "100" or "1=2=3" is
                            // rejected.
                            if (site_code.Equals("A522") || site_code.Equals("A523"))
                            {
                              string[]  cate_codeAll = cate_code2.Split('=');

                                if (cate_codeAll.Length != 2)
                                {
                                    throw new Exception(string.Format("카테고리 규칙에 맞지 않는 카테고리 입니다. 입력하신 개별카테고리({0})에는 사이트 카테고리 또는 ESM 카테고리 둘중 하나가 없습니다.", cate_code2));
                                }
                                else
                                {
                                    // IsUsedProdCategoryCode2 returns the resolved category code,
                                    // or an empty string when none matches, which is checked next.
                                    cate2 = ProdProcess.IsUsedProdCategoryCode2(CategoryDataSet, ESMMatchDataSet, new string[] { site_code, site_id, cate_codeAll[0], cate_codeAll[1] });
                                }
                            }
                            else
                            {
                                cate2 = ProdProcess.IsUsedProdCategoryCode2(CategoryDataSet, ESMMatchDataSet, new string[] { site_code, site_id, cate_code2 });
                            }


                            if (string.IsNullOrEmpty(cate2))
                            {
                               
                                throw new Exception(string.Format("입력하신 개별카테고리({0})는 존재하지 않는 카테고리 입니다.", cate_code2));
                            }
                            // cate_manual "1" is stored together with a resolved category, and "0"
                            // with a cleared one.
                            updatedc.Add("cate_manual", "1");
                            updatedc.Add("cate_code2", cate2);
                        }
                    }
                }

                // With no applicable columns this returns an informational message rather than
                // throwing, so the row is not counted as failed here.
                if (updatedc.Count < 1) return "수정할 내용이 없습니다.";
                // All three key values are escaped before being formatted into the WHERE clause;
                // success requires at least one affected row.
                if (m.UpdateReturn(AppData.TB_ShopDetailMall, updatedc, string.Format("code = '{0}' and site_code = '{1}' and site_id = '{2}'", MySqlHelper.EscapeString(code), MySqlHelper.EscapeString(site_code), MySqlHelper.EscapeString(site_id))) > 0)
                {
                    // After a successful write with a negative stock value, ChangeState gets
                    // target EDIT_ended with EDIT_POSS, EDIT_IMPOSS and SYNC_end and isPopForStock
                    // set. Any other update passes EDIT_IMPOSS with only EDIT_POSS.
                    if (updatedc.ContainsKey("site_stock") && Convert.ToInt32(updatedc["site_stock"]) < 0)
                    {
                        ProdProcess.ChangeState(m, site_code, site_id, code, CommonData.ProdState.EDIT_ended, string.Format("슬레이브 전용 {0} 일괄 수정", mode), new CommonData.ProdState[] { ProdState.EDIT_POSS, ProdState.EDIT_IMPOSS, ProdState.SYNC_end }, null, true, isPopForStock: true);
                    }
                    else
                    {
                        ProdProcess.ChangeState(m, site_code, site_id, code, CommonData.ProdState.EDIT_IMPOSS, string.Format("슬레이브 전용 {0} 일괄 수정", mode), new CommonData.ProdState[] { ProdState.EDIT_POSS }, null, true);
                    }
                    // update is a shared flag array that callers read to decide on follow-up work
                    // such as updating the master edit date.
                    update[0] = true;
                    return "업데이트 완료";
                }
                return "업데이트 실패, 본사에 문의해주세요.";
            }
            catch (Exception ex)
            {
                // Only the message is kept, so callers see the validation text without the
                // exception type or stack.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 옵션이미지
        /// </summary>
        private void SaveProdOptImg()
        {
            // initProdGird yields the grid rows to process; null means there is nothing to do.
            IEnumerable<Row> rows = initProdGird();

            if (rows == null) return;
            if (CancellationPending) return;

            // The "MAX" call sets the progress maximum to the row count, and later calls report
            // the running count.
            if (OnProgress != null)
                OnProgress(rows.Count(), "MAX");

            // In Excel mode every visible cell is converted from RTF, stripped of CR/LF and
            // trimmed in place. Any exception is swallowed, so the cleanup is best-effort.
            if (mode == ProdUpoadByEXCELorXMLMode.EXCEL)
            {
                try
                {
                    grid.Cols.Cast<Column>().Where(col => col.Visible).ToList().ForEach(col =>
                    {
                        rows.ToList().ForEach(row =>
                        {
                            row[col.Index] = getRTFToText(row[col.Index]).Replace("\r\n", "").Replace("\n", "").Replace("\r", "").Trim();
                        });
                    });
                }
                catch { }
            }

            int progressCount = 0;
            TotalCount = rows.Count();
            FailedCount = 0;
            // Each group is one master product, and group-level checks fail every row in it. With
            // UseStopError only the first row gets the message before the inner loop breaks.
            foreach (var gr in rows.GroupBy(o => Convert.ToString(o["code"])))
            {
                if (CancellationPending) return;
                if (UseStopError && isStopError) break;

                // A blank code cannot be looked up, so each row in the group is marked failed.
                if (string.IsNullOrEmpty(gr.Key))
                {
                    foreach (Row r in gr)
                    {
                        r["error"] = "마스터코드가 입력되어있지 않습니다.";
                        FailedCount++;
                        if (UseStopError)
                        {
                            isStopError = true;
                            break;
                        }
                        progressCount++;
                        if (OnProgress != null) OnProgress(progressCount);
                        if (CancellationPending) return;
                    }
                    continue;
                }

                DataRow catalog = null;
                int catalog_number = 0;
                try
                {
                    // A missing product makes Rows[0] throw, which the catch maps to 0 so the
                    // check below marks the group as not found.
                    catalog = m.GetDataSet(string.Format("select * from {0} where code='{1}' ", AppData.TB_Shop, MySqlHelper.EscapeString(gr.Key)), AppData.TB_Shop).Tables[0].Rows[0];
                    catalog_number = Convert.ToInt32(catalog["number"]);
                }
                catch
                {
                    catalog_number = 0;
                }

                if (catalog_number < 1)
                {
                    foreach (Row r in gr)
                    {
                        r["error"] = "해당 마스터코드 상품이 없습니다.";
                        FailedCount++;
                        if (UseStopError)
                        {
                            isStopError = true;
                            break;
                        }
                        progressCount++;
                        if (OnProgress != null) OnProgress(progressCount);
                        if (CancellationPending) return;
                    }
                    continue;
                }

                // Image files are named from the MD5 of the option name, so two rows with the same
                // option, say two "Red", would target the same file. The whole group is rejected
                // in that case.
                if (gr.GroupBy(o => o["opt"]).Any(o => o.Count() > 1))
                {
                    foreach (Row r in gr)
                    {
                        r["error"] = "옵션이미지는 옵션명과 일치되야 하므로 중복된 옵션명을 사용하실 수 없습니다.";
                        FailedCount++;
                        if (UseStopError)
                        {
                            isStopError = true;
                            break;
                        }
                        progressCount++;
                        if (OnProgress != null) OnProgress(progressCount);
                        if (CancellationPending) return;
                    }
                    continue;
                }

                // opt_type "NONE" marks a product without options, so option images cannot apply.
                if (Convert.ToString(catalog["opt_type"]) == "NONE")
                {
                    foreach (Row r in gr)
                    {
                        r["error"] = "옵션 상품이 존재하지 않습니다.";
                        FailedCount++;
                        if (UseStopError)
                        {
                            isStopError = true;
                            break;
                        }
                        progressCount++;
                        if (OnProgress != null) OnProgress(progressCount);
                        if (CancellationPending) return;
                    }
                    continue;
                }

                // The product's existing option image directory is deleted first, so the upload
                // replaces all option images. Options left blank end up with no image.
                string optimgpath = ProdProcess.getOptImagePath(catalog_number);

                ProdProcess.DelImageDir(string.Format("{0}{1}/", AppData.User.ProgramData["homeurl"], optimgpath));

                // When every optImg is blank the group is treated as a delete: rows say "삭제 완료"
                // and use_optImg is set to 0.
                if (gr.All(o => string.IsNullOrEmpty(Convert.ToString(o["optImg"]).Trim())))
                {
                    foreach (Row r in gr)
                    {
                        r["error"] = "삭제 완료";
                        progressCount++;
                        if (OnProgress != null)
                            OnProgress(progressCount);
                        if (CancellationPending) return;
                    }

                    m.Execute(string.Format("update {0} set use_optImg=0 where number={1}", AppData.TB_Shop, catalog_number));
                }
                else
                {
                    foreach (Row r in gr)
                    {
                        try
                        {
                            if (string.IsNullOrEmpty(Convert.ToString(r["optImg"]).Trim()))
                            {
                                r["error"] = "삭제 완료";
                            }
                            else
                            {
                                // The file is named from the MD5 of the option name. A failure
                                // marks only this row "업로드 실패", and the other rows continue unless
                                // UseStopError is set.
                                ProdProcess.SaveImage(Convert.ToString(r["optImg"]), GetMD5(Convert.ToString(r["opt"])), optimgpath, 400, true);

                                r["error"] = "등록 완료";
                            }
                        }
                        catch
                        {
                            r["error"] = "업로드 실패";
                            FailedCount++;
                            if (UseStopError)
                            {
                                isStopError = true;
                                break;
                            }
                        }
                        progressCount++;
                        if (OnProgress != null)
                            OnProgress(progressCount);
                        if (CancellationPending) return;
                    }

                    // use_optImg is set to 1 once the loop ends, whatever the individual row
                    // results were.
                    m.Execute(string.Format("update {0} set use_optImg=1 where number={1}", AppData.TB_Shop, catalog_number));
                }

                // The log, master edit date and state change run for every group that passed the
                // checks, including groups whose images were only deleted.
                ProdProcess.AddProdLog(m, gr.Key, string.Format("상품 옵션이미지 {0} 일괄 수정 작업 실행 (옵션이미지)", mode), false);
                ProdProcess.UpdateMasterEdate(m, gr.Key);

                ProdProcess.ChangeState(m, gr.Key, CommonData.ProdState.EDIT_IMPOSS, string.Format("상품 옵션이미지 {0} 일괄 수정", mode), new CommonData.ProdState[] { ProdState.EDIT_POSS }, null, true);
            }
            // Persists the grid, now carrying each row's outcome message.
            SaveProdGrid();
        }

        /// <summary>
        /// 컨텐츠
        /// </summary>
        private void SaveProdContent()
        {
            IEnumerable<Row> rows = initProdGird();

            if (rows == null) return;
            if (CancellationPending) return;

            if (OnProgress != null)
                OnProgress(rows.Count(), "MAX");

            int progressCount = 0;
            TotalCount = rows.Count();
            FailedCount = 0;
            foreach (var gr in rows.GroupBy(o => Convert.ToString(o["code"])))
            {
                if (CancellationPending) return;
                if (UseStopError && isStopError) break;

                // A master code that IsUsedProdCode does not find fails every row of its group.
                bool result = ProdProcess.IsUsedProdCode(m, gr.Key);

                if (result.Equals(false))
                {
                    foreach (Row row in gr)
                    {
                        row["error"] = "[실패] 해당 마스터상품코드가 없습니다.";
                        FailedCount++;
                        if (UseStopError)
                        {
                            isStopError = true;
                            break;
                        }
                        progressCount++;
                        if (OnProgress != null)
                            OnProgress(progressCount);
                        if (CancellationPending) return;
                    }
                    continue;
                }

                // The flag is reset per group so the master edit date below is touched only when a
                // row of this group actually wrote.
                update[0] = false;
                foreach (Row row in gr)
                {
                    try
                    {
                        // The mall is checked per row because one product group can hold rows for
                        // several malls.
                        if (!AppData.User.MasterMalls.Any(o => o.AutoProd == "1" && o.Code == Convert.ToString(row["site_code"]) && o.ID == Convert.ToString(row["site_id"])))
                            throw new Exception("사용중인 쇼핑몰이 아닙니다. 쇼핑몰코드와 쇼핑몰ID를 확인해주시기 바랍니다.");

                        // Only B851 needs the existing content row, which is passed on to
                        // SaveAldalixContent; for other sites srow is null.
                        DataRow srow = Convert.ToString(row["site_code"]) == "B851" ? ProdProcess.GetProdContent(m, gr.Key, Convert.ToString(row["site_code"]), Convert.ToString(row["site_id"])) : null;

                        if (CancellationPending) return;

                        Dictionary<string, string> insertdc = new Dictionary<string, string>();
                        Dictionary<string, string> updatedc = new Dictionary<string, string>();
                        // Fresh dictionaries are used for each row because SaveProdOneByRow fills
                        // them and decides on delete versus insert/update from their contents.
                        row["error"] = SaveProdOneByRow(row, ref insertdc, ref updatedc, srow);
                    }
                    catch (Exception ex)
                    {
                        row["error"] = string.Format("[실패] {0}", ex.Message);
                        FailedCount++;
                        if (UseStopError)
                        {
                            isStopError = true;
                            break;
                        }
                    }
                    progressCount++;
                    if (OnProgress != null)
                        OnProgress(progressCount);
                    if (CancellationPending) return;
                }
                if (update[0])
                {
                    ProdProcess.UpdateMasterEdate(m, gr.Key);
                }
            }

            // In XML mode the grid is cut down to error, code, site_code and site_id before
            // saving, so the result holds only the keys and outcomes.
            if (mode == ProdUpoadByEXCELorXMLMode.XML)
            {
                grid.Cols.Cast<Column>().Where(o => !o.Name.Equals("error") && !o.Name.Equals("code") && !o.Name.Equals("site_code") && !o.Name.Equals("site_id")).ToList().ForEach(o =>
                {
                    grid.Cols.Remove(o);
                });
            }

            SaveProdGrid();
        }

        /// <summary>
        /// 행단위로 변경
        /// </summary>
        private string SaveProdOneByRow(Row row, ref Dictionary<string, string> insertdc, ref Dictionary<string, string> updatedc, DataRow srow)
        {
            try
            {
                if (CancellationPending) return "CANCEL by USER";
                string ver = "";

                // Base image path for this program, used by the B851 content save.
                string basicimgurl = string.Format("/img/{0}_shop/", AppData.User.ProgramCode);

                string code = getRTFToText(row["code"]).Trim();

                string site_code = getRTFToText(row["site_code"]).Trim();
                string site_id = getRTFToText(row["site_id"]).Trim();

                // Key columns go only into insertdc. updatedc therefore holds nothing but content
                // columns, which the Count == 6 test below relies on.
                insertdc.Add("code", code);
                insertdc.Add("site_code", site_code);
                insertdc.Add("site_id", site_id);

                // The six per-mall content columns, applied when present in the row.
                string[] content = new string[] { "content", "content2", "content3", "eng_content", "china_content", "japan_content" };

                foreach (string c in content)
                {
                    if (IsDic(row, c))
                    {
                        // For B851 only the "content" column is used. It is saved through
                        // SaveAldalixContent under a folder named from the site code and a CRC32 of
                        // site_id. The loop then stops, so the other content columns are ignored
                        // for this site.
                        if (c == "content" && site_code == "B851")
                        {
                            ver = string.Format("{0}/{1}", site_code, CommonData.AppUtils.GetCrc32String(site_id, Encoding.UTF8));
                            ProdProcess.SaveAldalixContent(basicimgurl, ver, getRTFToText(row[c]).Replace("\r", ""), 0, srow, ref insertdc, ref updatedc);
                            break;
                        }

                        // For other sites, "삭제" stores an empty string, and any other value is
                        // stored as is, without RTF conversion.
                        if (site_code != "B851")
                        {
                            if (Convert.ToString(row[c]).Trim().Equals("삭제"))
                            {
                                insertdc[c] = "";
                                updatedc[c] = "";
                            }
                            else
                            {
                                insertdc[c] = Convert.ToString(row[c]);
                                updatedc[c] = Convert.ToString(row[c]);
                            }

                        }
                    }
                }

                // A count of six means all content columns were supplied. If all six are empty the
                // record is deleted instead of kept blank; with fewer columns, empty values are
                // written through InsertUpdate.
                if (site_code != "B851" && updatedc.Count == 6)
                {
                    if (updatedc.AsEnumerable().All(o => string.IsNullOrEmpty(o.Value)))
                    {
                        // The log and state change run only when a row was really deleted, but the
                        // method reports completion either way.
                        if (m.Execute(string.Format("delete from {0} where code='{1}' and site_code='{2}' and site_id='{3}'", AppData.TB_ShopDetailMallContent, MySqlHelper.EscapeString(code), MySqlHelper.EscapeString(site_code), MySqlHelper.EscapeString(site_id))) > 0)
                        {
                            ProdProcess.AddProdLog(m, code, string.Format("개별상세설명 전용 {2} 일괄 수정 작업으로 {0}-{1} 상세설명 정보가 변경되었습니다.", AppData.GetSiteName(site_code), site_id, mode), false);
                            ProdProcess.ChangeState(m, code, CommonData.ProdState.EDIT_IMPOSS, string.Format("개별상세설명 전용 {0} 일괄 수정", mode), new CommonData.ProdState[] { ProdState.EDIT_POSS }, null, true);
                            update[0] = true;
                        }
                        return "업데이트 완료";
                    }
                }

                // Both dictionaries go to InsertUpdate. For B851, updatedc was filled by
                // SaveAldalixContent through the ref parameter.
                if (updatedc.Count > 0 && m.InsertUpdate(AppData.TB_ShopDetailMallContent, insertdc, updatedc))
                {
                    ProdProcess.AddProdLog(m, code, string.Format("개별상세설명 전용 {2} 일괄 수정 작업으로 {0}-{1} 상세설명 정보가 변경되었습니다.", AppData.GetSiteName(site_code), site_id, mode), false);
                    ProdProcess.ChangeState(m, code, CommonData.ProdState.EDIT_IMPOSS, string.Format("개별상세설명 전용 {0} 일괄 수정", mode), new CommonData.ProdState[] { ProdState.EDIT_POSS }, null, true);

                    update[0] = true;
                }
                // Completion is reported even when no column was written, for example a row with
                // no content columns.
                return "업데이트 완료";
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 기본정보
        /// </summary>
        private void SaveProdInfo()
        {
            // ON GRID 클래스 생성 및 그리드 생성
            IEnumerable<Row> rows = initProdGird();

            if (rows == null) return;
            if (CancellationPending) return;

            // Excel mode trims visible cells after RTF conversion; unlike the option image path,
            // line breaks are kept.
            if (mode == ProdUpoadByEXCELorXMLMode.EXCEL)
            {
                try
                {
                    grid.Cols.Cast<Column>().Where(col => col.Visible).ToList().ForEach(col =>
                    {
                        rows.ToList().ForEach(row =>
                        {
                            row[col.Index] = getRTFToText(row[col.Index]).Trim();
                        });
                    });
                }
                catch { }
            }

            // TotalCount counts product groups here, while the progress maximum below is set from
            // the row count.
            IEnumerable<IGrouping<string, Row>> rowFlag = rows.GroupBy(o => o["code"].ToString());

            if (OnProgress != null)
                OnProgress(rows.Count(), "MAX");
            int progressCount = 0;
            TotalCount = rowFlag.Count();
            FailedCount = 0;
            foreach (var gr in rowFlag)
            {
                if (CancellationPending) return;
                if (UseStopError && isStopError) break;

                bool result = ProdProcess.IsUsedProdCode(m, gr.Key);

                if (result.Equals(false))
                {
                    foreach (Row row in gr)
                    {
                        row["error"] = "[실패] 해당 마스터상품코드가 없습니다.";
                        FailedCount++;
                        if (UseStopError)
                        {
                            isStopError = true;
                            break;
                        }
                        progressCount++;
                        if (OnProgress != null)
                            OnProgress(progressCount);
                        if (CancellationPending) return;
                    }
                    continue;
                }

                try
                {
                    // A failure anywhere fails the whole group. SaveProdInfoByRow writes the
                    // message to the rows itself, so only the count is updated here.
                    SaveProdInfoByRow(gr);
                }
                catch (Exception)
                {
                    FailedCount++;
                    if (UseStopError)
                    {
                        isStopError = true;
                        break;
                    }
                }
                progressCount++;
                if (OnProgress != null) OnProgress(progressCount);
                if (CancellationPending) return;
            }
            rowFlag = null;

            if (mode == ProdUpoadByEXCELorXMLMode.XML)
            {
                // In XML mode only error, code, siil_index and siil_data are kept in the saved
                // grid.
                grid.Cols.Cast<Column>().Where(o => !o.Name.Equals("error") && !o.Name.Equals("code") && !o.Name.Equals("siil_index") && !o.Name.Equals("siil_data")).ToList().ForEach(o =>
                {
                    grid.Cols.Remove(o);
                });
            }
            SaveProdGrid();
        }

        /// <summary>
        /// 품목정보 저장 => 2016-112-02 행단위 수정 
        /// </summary>
        private void SaveProdInfoByRow(IGrouping<string, Row> gr)
        {
            try
            {
                string code = Convert.ToString(gr.Key);

                Dictionary<string, string> updatedc = new Dictionary<string, string>();

                foreach (Row row in gr)
                {
                    if (CancellationPending) throw new Exception("사용자 작업취소");
                    // Numeric codes are normalised to two digits and capped at 38. For example "7"
                    // becomes "07", "38" passes and "39" is rejected. Non-numeric text passes only
                    // if it contains 20A, 20B or 20C.
                    string siil_data = Convert.ToString(row["siil_data"]).Trim();
                    try
                    {
                        if (Convert.ToInt32(siil_data) < 10 && siil_data.Length < 2)
                            siil_data = "0" + siil_data;

                        if (Convert.ToInt32(siil_data) > 38)
                            throw new Exception();
                    }
                    catch (Exception)
                    {
                        if (!Regex.IsMatch(siil_data, "20A|20B|20C"))
                            throw new Exception("잘못된 상품상세코드 입니다. 품목정보 샘플을 확인하시고 등록해주시기 바랍니다.");
                    }
                    // Each row becomes a JSON object holding the code and the detail built by
                    // ProdProcess.SaveProdInfo, and a null detail fails the group.
                    JObject siil = new JObject();
                    siil["infoCode"] = siil_data;
                    siil["infoDetail"] = ProdProcess.SaveProdInfo(row, siil_data, certifyList);

                    if (siil["infoDetail"] != null)
                    {
                        // Index "1" maps to column siil_data and any other index to siil_data plus
                        // that index, such as siil_data3. A repeated index within a group makes
                        // Dictionary.Add throw, failing the group.
                        string siil_index = row["siil_index"].ToString();
                        siil_index = (siil_index == "1" ? "" : siil_index);
                        updatedc.Add(string.Format("siil_data{0}", siil_index), siil.ToString());
                        // The row message is set as soon as its JSON is built; the single table
                        // update for the whole group happens after the loop.
                        row["error"] = "업데이트 완료";
                    }
                    else
                    {
                        throw new Exception("알수없는 오류");
                    }
                }

                // Only after the siil columns update affects a row are the use_siil_data flag,
                // edit date, log and state changed.
                if (updatedc.Count > 0 && m.UpdateReturn(AppData.TB_ShopDetail, updatedc, string.Format("code = '{0}'", MySqlHelper.EscapeString(code))) > 0)
                {
                    m.Execute(string.Format("update {0} set use_siil_data='1' where code='{1}'", AppData.TB_Shop, MySqlHelper.EscapeString(code)));

                    ProdProcess.UpdateMasterEdate(m, code);
                    ProdProcess.AddProdLog(m, code, string.Format("상품 품목정보 {0} 일괄 수정 작업으로 상품품목정보가 변경되었습니다.", mode), false);

                    ProdProcess.ChangeState(m, code, CommonData.ProdState.EDIT_IMPOSS, string.Format("상품 품목정보 {0} 일괄 수정", mode), new CommonData.ProdState[] { ProdState.EDIT_POSS }, null, true);
                }
            }
            catch (Exception ex)
            {
                // Every row of the group gets the message, replacing any earlier "업데이트 완료". An
                // empty exception is then thrown so the caller only counts the failure.
                gr.ToList().ForEach(o => o["error"] = ex.Message);
                throw new Exception();
            }
        }
    }
}
