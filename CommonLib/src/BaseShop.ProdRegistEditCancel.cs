/*
 * Runs four batch product jobs: register, edit, cancel and re-register. Each job walks the rows of
 * the data table in info.DataDataSet and hands the per-product work to the IShop engine passed in.
 * Every job builds a result list with one entry per row, publishes it, logs in through the engine
 * and installs a handler that answers browser message boxes. It then processes the rows in order:
 * it checks the product's current state and, except when cancelling, resolves the set row. It then
 * calls the engine and records success or failure on both the data row and the result list. For
 * BigSeller users with a connection string, the state is read from MySQL through BeatMysql and
 * each row's result is written back there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Timers;
using System.Windows.Forms;
using System.Drawing;
using Ionic.Zip;

using CommonData;
using CommonLib;

using csExWB;
using WatiN.Core;
using Rectangle = System.Drawing.Rectangle;

using Fiddler;

namespace CommonLib
{
    public partial class BaseShop : IDisposable
    {
        /// <summary>
        /// 상품 등록
        /// </summary>
        public void RegistProd(IShop engine)
        {
            // Registers every product row through engine.RegistProdOne, one row at a time. A
            // failure in one row is caught and recorded, and the loop goes on to the next row. A
            // null DataDataSet aborts before any result is built or any login happens.
            SetStateMsg(ProcessState.Making, "상품 등록 준비중...");

            if (info.DataDataSet == null)
            {
                throw new Exception("상품정보가 정상적으로 생성되지않았습니다. 상품등록작업을 다시 시도하여 주십시오.");
            }

            // The result list is filled in the same order as dt.Rows, so index idx in the main
            // loop addresses the entry for the row being processed.
            DataTable dt = info.DataDataSet.Tables["data"];
            List<DProdWorkingCompleteData> result = new List<DProdWorkingCompleteData>();

            foreach (DataRow dr in dt.Rows)
            {
                result.Add(new DProdWorkingCompleteData(dr));
            }

            SetResultObject(result);
            SetStateMsg(ProcessState.Start, "작업시작...");

            // Login runs once for the whole batch, before any row. It sits outside the per-row
            // try, so an exception here leaves the method.
            engine.Login();

            // Sets the message-box event's result and marks it handled, so the browser does not
            // show the page's message itself and the run is not held up. The message text is kept
            // in the close-query fields.
            ie.WBDocHostShowUIShowMessage += (object sender, DocHostShowUIShowMessageEventArgs e) =>
            {
                try
                {
                    e.result = 1;
                    e.handled = true;
                }
                catch (Exception)
                { }

                // These two assignments are outside the try, so the flag and text are recorded
                // even when setting the event fields throws.
                CloseQueryFlag = true;
                CloseQueryFlagErrorMsg = e.text;
            };

            // Copies into CertInfo the data_cert rows whose sitecode matches dll_code, compared in
            // lower case, or site_code when dll_code is empty. Each row is keyed by its ccode.
            info.DataDataSet.Tables["data_cert"].Rows.Cast<DataRow>().
                Where(o => o["sitecode"].ToString().ToLower().Equals(string.IsNullOrEmpty(info.dll_code) ? info.site_code.ToLower() : info.dll_code.ToLower())).
                ToList().ForEach(o => CertInfo.Add(o["ccode"].ToString(), o));

            // The progress bar is first reset to 0 of the row count. Inside the loop it is then
            // set to idx + 1 before each row is handled.
            SetProgress(0, dt.Rows.Count);

            // This is the percentage share of one row; for example, 4 rows give 1 / 4 * 100 = 25.
            // With zero rows the double division yields infinity, but the loop body never runs, so
            // the value is never converted.
            double primary = System.Convert.ToDouble(1) / System.Convert.ToDouble(dt.Rows.Count) * 100;

            int idx = 0;
            string state = "";

            foreach (DataRow dr_data in dt.Rows)
            {
                SetProgress(idx + 1, dt.Rows.Count);

                // Marks this row's entry as Running, looked up by its code. The returned object is
                // published only after the state checks below pass.
                DProdWorkingCompleteData prod_complete = DProdWorkingCompleteData.Update(result, System.Convert.ToString(dr_data["code"]), DProdWorkingCompleteState.Running);

                DataRow dr = null;

                try
                {
                    // Uses the first row of data_set as the set row for every product. If the
                    // table is missing or empty, the exception is swallowed and dr stays null, so
                    // the slave set data is tried below.
                    dr = info.DataDataSet.Tables["data_set"].Rows[0];
                }
                catch { }

                try
                {
                    // Rebuilt for each row. Keys run img1, img2 and so on in order, and each
                    // character of image_edited maps to true only when it is Y. For example, "YNY"
                    // gives img1=true, img2=false, img3=true.
                    image_edit_info = new Dictionary<string, bool>();

                    if (dr_data.Table.Columns.Contains("image_edited") && !string.IsNullOrEmpty(Convert.ToString(dr_data["image_edited"])))
                    {
                        foreach (char ch in Convert.ToString(dr_data["image_edited"]).ToCharArray())
                        {
                            image_edit_info.Add(string.Format("img{0}", (image_edit_info.Count + 1).ToString()), ch.ToString().Equals("Y") ? true : false);
                        }
                    }
                    else
                    {
                        // Without the image_edited column, or when its value is empty, img1 to
                        // img30 are all marked true.
                        for (int i2 = 0; i2 < 30; i2++)
                        {
                            image_edit_info.Add(string.Format("img{0}", (i2 + 1).ToString()), true);
                        }
                    }


                    // For this dll_code the data_cj table must exist and hold a row with the same
                    // code. Otherwise the row fails before any state lookup or engine call.
                    if (info.dll_code == "A014")
                    {
                        if (info.DataDataSet.Tables.Contains("data_cj") == false
                            || info.DataDataSet.Tables["data_cj"].AsEnumerable().Any(o => o["code"].ToString() == dr_data["code"].ToString()) == false)
                        {
                            throw new Exception("CJ Mall 전용data 가 설정되어 있지 않습니다. 상품data 를 확인해주세요.");
                        }
                    }

                    // The same rule applies to the data_11st table for this dll_code.
                    if (info.dll_code == "C300")
                    {
                        if (info.DataDataSet.Tables.Contains("data_11st") == false
                            || info.DataDataSet.Tables["data_11st"].AsEnumerable().Any(o => o["code"].ToString() == dr_data["code"].ToString()) == false)
                        {
                            throw new Exception("11ST 전용data 가 설정되어 있지 않습니다. 상품data 를 확인해주세요.");
                        }
                    }

                    // BigSeller users read the current slave_state from TB_ShopDetailMall by code,
                    // site code and site id. Each value is escaped and quoted, and a new
                    // connection is opened for this single query. All other users take the state
                    // from the data row itself.
                    if (!string.IsNullOrEmpty(info.ProgramLevel) && info.ProgramLevel.Equals("BigSeller") && !string.IsNullOrEmpty(info.UserConnProd))
                    {
                        using (BeatMysql my = new BeatMysql(info.UserConnProd))
                        {
                            state = my.SelectFieldQuery(string.Format("select slave_state from {0} where code='{1}' and site_code='{2}' and site_id='{3}'",
                                TB_ShopDetailMall, EscapeSqlValue(dr_data["code"]), EscapeSqlValue(dr_data["site_code"]), EscapeSqlValue(dr_data["site_id"])));
                        }
                    }
                    else
                    {
                        state = Convert.ToString(dr_data["slave_state"]);
                    }

                    // Any listed state cancels registration for this row by throwing into the
                    // catch below. "승인대기" passes only when info.dummy3 is not null. Any other
                    // state, including an empty string, falls through and registration continues.
                    switch (state)
                    {
                        case "판매중":
                        case "수정대기":
                        case "취소대기":
                        case "판매제외":
                        case "종료대기":
                        case "일시품절":
                        case "재고품절대기":
                            throw new Exception(string.Format("현재 상품 상태가 [{0}]으로 등록 취소됨", state));
                        case "승인대기":
                            if (info.dummy3 == null)
                            {
                                throw new Exception(string.Format("현재 상품 상태가 [{0}]으로 등록 취소됨", state));
                            }
                            break;
                    }

                    // Publishes the Running entry so the row shows as in progress while the engine
                    // works on it.
                    SetResultObjectPart(idx, prod_complete);

                    SetStateMsg(ProcessState.Running, string.Format("상품 등록중 ({0}/{1})", idx + 1, dt.Rows.Count), System.Convert.ToInt32(primary * (idx - 1)));

                    // There is no shared set row, so the product's own set data is looked up in
                    // data_slave by code.
                    if (dr == null)
                    {
                        // A global_yn of "1" turns the sale-count option off for parsing the set
                        // data. Any other value turns it on.
                        bool isUseSaleCount = info.global_yn.Equals("1") ? false : true;
                        bool isNotExistSetData = false;

                        if (info.DataDataSet.Tables["data_slave"].Rows.Count > 0)
                        {
                            // Rows.Find needs a primary key, so code is made the key before the
                            // lookup. Setting the key throws if codes in data_slave are
                            // duplicated.
                            info.DataDataSet.Tables["data_slave"].PrimaryKey = new DataColumn[] { info.DataDataSet.Tables["data_slave"].Columns["code"] };

                            DataRow dr_slave = info.DataDataSet.Tables["data_slave"].Rows.Find(dr_data["code"]);

                            if (Convert.ToString(dr_slave["set_data"]) != "")
                            {
                                // Only the first row of the parsed set table is used as the set
                                // row.
                                dr = AppUtils.LoadProdSet2DataTable(Convert.ToString(dr_slave["set_data"]), isUseSaleCount).Rows[0];
                                isNotExistSetData = true;
                            }
                        }

                        // For dll_code A014 the row may continue with dr still null. Every other
                        // dll_code needs set data by this point, or the row fails.
                        if (info.dll_code != "A014" && isNotExistSetData == false)
                        {
                            throw new Exception("세트정보가 없습니다. 가져오기 또는 수동매칭 하신 상품의 경우는 세트정보가 없을 수 있습니다. 세트를 설정 후 다시 시도해 주시기 바랍니다.");
                        }
                    }

                    // A product coming from the "승인대기" state gets the engine's pre-registration
                    // step before mapping.
                    if (info.fromState.Equals("승인대기"))
                    {
                        engine.BeforeRegistAction(dr_data, dr);
                    }


                    // MappingProd runs on the data row and set row before the engine call. The
                    // engine's return value then replaces the Running entry at this row's index.
                    MappingProd(info, dr_data, dr);
                    result[idx] = engine.RegistProdOne(dr_data, dr);
                    // The data row records success. The catch below records failure with the error
                    // text in the same columns.
                    dr_data["result"] = true;
                }
                catch (Exception ex)
                {
                    // Collects the set name and set data for the failure record. dr can still be
                    // null here when the failure came before a set row was resolved.
                    List<string> additional = new List<string>();
                    additional.Add(G(dr, "name"));
                    additional.Add(G(dr, "_set_data"));

                    // With an inner exception, the whole exception goes to GetFailResult and the
                    // inner message is also logged. Otherwise only the outer message is passed.
                    if (ex.InnerException != null)
                    {
                        result[idx] = GetFailResult(info, System.Convert.ToString(dr_data["code"]),
                            additional, ex);
                        wb.Log(ex.InnerException.Message);
                    }
                    else
                    {
                        result[idx] = GetFailResult(info, System.Convert.ToString(dr_data["code"]),
                            additional, ex.Message);
                    }

                    // The outer message is stored on the row and logged in both cases.
                    dr_data["result"] = false;
                    dr_data["result_error"] = ex.Message;
                    wb.Log(ex.Message);
                }
                finally
                {
                    // This block runs for success and failure alike, so idx advances once per row
                    // and stays aligned with result. BigSeller users get this row's result written
                    // to MySQL on a new connection.
                    if (!string.IsNullOrEmpty(info.ProgramLevel) && info.ProgramLevel.Equals("BigSeller") && !string.IsNullOrEmpty(info.UserConnProd))
                    {
                        using (BeatMysql my = new BeatMysql(info.UserConnProd))
                        {
                            SetResultToDBPart(my, result[idx], info);
                        }
                    }

                    // Republishes the row's final entry, either the engine result or the failure
                    // result.
                    SetResultObjectPart(idx, result[idx]);

                    idx++;
                }
            }

            // Publishes the complete list once more after the loop.
            SetResultObject(result);

            // Only site_code A112 logs out at the end. Other sites stay logged in.
            if (info.site_code == "A112")
            {
                engine.Logout();
            }

            // The closing message is reported with the Running state.
            SetStateMsg(ProcessState.Running, "상품 등록 작업 종료");
        }

        /// <summary>
        /// 상품 수정
        /// </summary>
        public void EditProd(IShop engine)
        {
            // Same flow as RegistProd but calls engine.EditProdOne. It blocks a different set of
            // states, checks only the data_cj table and has no pre-registration step.
            SetStateMsg(ProcessState.Making, "상품 수정 준비중...");

            if (info.DataDataSet == null)
            {
                throw new Exception("상품정보가 정상적으로 생성되지않았습니다. 상품수정작업을 다시 시도하여 주십시오.");
            }

            DataTable dt = info.DataDataSet.Tables["data"];
            DataTable option = info.DataDataSet.Tables["data_opt"];
            List<DProdWorkingCompleteData> result = new List<DProdWorkingCompleteData>();

            foreach (DataRow dr in dt.Rows)
            {
                result.Add(new DProdWorkingCompleteData(dr));
            }

            SetResultObject(result);
            SetStateMsg(ProcessState.Start, "작업시작...");

            engine.Login();

            ie.WBDocHostShowUIShowMessage += (object sender, DocHostShowUIShowMessageEventArgs e) =>
            {
                try
                {
                    e.result = 1;
                    e.handled = true;
                }
                catch (Exception)
                { }

                CloseQueryFlag = true;
                CloseQueryFlagErrorMsg = e.text;
            };

            // CertInfo is filled from data_cert with the same site-code match as in registration.
            info.DataDataSet.Tables["data_cert"].Rows.Cast<DataRow>().
                Where(o => o["sitecode"].ToString().ToLower().Equals(string.IsNullOrEmpty(info.dll_code) ? info.site_code.ToLower() : info.dll_code.ToLower())).
                ToList().ForEach(o => CertInfo.Add(o["ccode"].ToString(), o));

            SetProgress(0, dt.Rows.Count);

            double primary = System.Convert.ToDouble(1) / System.Convert.ToDouble(dt.Rows.Count) * 100;

            int idx = 0;
            string state = "";

            foreach (DataRow dr_data in dt.Rows)
            {
                SetProgress(idx + 1, dt.Rows.Count);

                DProdWorkingCompleteData prod_complete = DProdWorkingCompleteData.Update(result, System.Convert.ToString(dr_data["code"]), DProdWorkingCompleteState.Running);

                DataRow dr = null;

                try
                {
                    dr = info.DataDataSet.Tables["data_set"].Rows[0];
                }
                catch { }

                try
                {
                    // The image flags are built the same way as in registration: Y marks an image
                    // true, and img1 to img30 are true when image_edited is absent or empty.
                    image_edit_info = new Dictionary<string, bool>();

                    if (dr_data.Table.Columns.Contains("image_edited") && !string.IsNullOrEmpty(Convert.ToString(dr_data["image_edited"])))
                    {
                        foreach (char ch in Convert.ToString(dr_data["image_edited"]).ToCharArray())
                        {
                            image_edit_info.Add(string.Format("img{0}", (image_edit_info.Count + 1).ToString()), ch.ToString().Equals("Y") ? true : false);
                        }
                    }
                    else
                    {
                        for (int i2 = 0; i2 < 30; i2++)
                        {
                            image_edit_info.Add(string.Format("img{0}", (i2 + 1).ToString()), true);
                        }
                    }

                    // Only the data_cj check applies to editing. There is no data_11st check here.
                    if (info.dll_code == "A014")
                    {
                        if (info.DataDataSet.Tables.Contains("data_cj") == false
                            || info.DataDataSet.Tables["data_cj"].AsEnumerable().Any(o => o["code"].ToString() == dr_data["code"].ToString()) == false)
                        {
                            throw new Exception("CJ Mall 전용data 가 설정되어 있지 않습니다. 상품data 를 확인해주세요.");
                        }
                    }

                    // The state comes from MySQL for BigSeller users and from the row otherwise,
                    // as in registration.
                    if (!string.IsNullOrEmpty(info.ProgramLevel) && info.ProgramLevel.Equals("BigSeller") && !string.IsNullOrEmpty(info.UserConnProd))
                    {
                        using (BeatMysql my = new BeatMysql(info.UserConnProd))
                        {
                            state = my.SelectFieldQuery(string.Format("select slave_state from {0} where code='{1}' and site_code='{2}' and site_id='{3}'",
                                TB_ShopDetailMall, EscapeSqlValue(dr_data["code"]), EscapeSqlValue(dr_data["site_code"]), EscapeSqlValue(dr_data["site_id"])));
                        }
                    }
                    else
                    {
                        state = Convert.ToString(dr_data["slave_state"]);
                    }

                    // Editing is refused only for these four states. Every other state, including
                    // the ones registration refuses, continues to the edit.
                    switch (state)
                    {
                        case "판매대기":
                        case "판매취소":
                        case "판매종료":
                        case "판매제외":
                            throw new Exception(string.Format("현재 상품 상태가 [{0}]으로 수정 취소됨", state));
                    }

                    SetResultObjectPart(idx, prod_complete);

                    SetStateMsg(ProcessState.Running, string.Format("상품 수정중 ({0}/{1})", idx + 1, dt.Rows.Count), System.Convert.ToInt32(primary * (idx - 1)));

                    // The set row falls back to the product's slave set data, and for dll_code
                    // other than A014 the row must have it.
                    if (dr == null)
                    {
                        bool isUseSaleCount = info.global_yn.Equals("1") ? false : true;
                        bool isNotExistSetData = false;

                        if (info.DataDataSet.Tables["data_slave"].Rows.Count > 0)
                        {
                            info.DataDataSet.Tables["data_slave"].PrimaryKey = new DataColumn[] { info.DataDataSet.Tables["data_slave"].Columns["code"] };

                            DataRow dr_slave = info.DataDataSet.Tables["data_slave"].Rows.Find(dr_data["code"]);

                            if (Convert.ToString(dr_slave["set_data"]) != "")
                            {
                                dr = AppUtils.LoadProdSet2DataTable(Convert.ToString(dr_slave["set_data"]), isUseSaleCount).Rows[0];
                                isNotExistSetData = true;
                            }
                        }

                        if (info.dll_code != "A014" && isNotExistSetData == false)
                        {
                            throw new Exception("세트정보가 없습니다. 가져오기 또는 수동매칭 하신 상품의 경우는 세트정보가 없을 수 있습니다. 세트를 설정 후 다시 시도해 주시기 바랍니다.");
                        }
                    }

                    MappingProd(info, dr_data, dr);
                    // The engine's edit result replaces the Running entry at this row's index.
                    result[idx] = engine.EditProdOne(dr_data, dr);
                    dr_data["result"] = true;
                }
                catch (Exception ex)
                {
                    // The failure record also carries slave_reg_code from the data row. That
                    // column must exist in the data table, or building the failure result throws
                    // inside the catch.
                    List<string> additional = new List<string>();
                    additional.Add(G(dr, "name"));
                    additional.Add(G(dr, "_set_data"));

                    result[idx] = GetFailResult(info, System.Convert.ToString(dr_data["code"]),
                        additional, ex.Message, dr_data["slave_reg_code"].ToString());

                    dr_data["result"] = false;
                    dr_data["result_error"] = ex.Message;

                    // Only the outer exception message is logged. Inner exceptions are not
                    // inspected here.
                    wb.Log(ex.Message);
                }
                finally
                {
                    // As in registration, the result is written to MySQL for BigSeller users,
                    // published, and idx advanced once per row.
                    if (!string.IsNullOrEmpty(info.ProgramLevel) && info.ProgramLevel.Equals("BigSeller") && !string.IsNullOrEmpty(info.UserConnProd))
                    {
                        using (BeatMysql my = new BeatMysql(info.UserConnProd))
                        {
                            SetResultToDBPart(my, result[idx], info);
                        }
                    }

                    SetResultObjectPart(idx, result[idx]);

                    idx++;
                }
            }

            SetResultObject(result);

            // The batch ends with a logout only for site_code A112.
            if (info.site_code == "A112")
            {
                engine.Logout();
            }

            SetStateMsg(ProcessState.Running, "상품 수정 작업 종료");
        }

        /// <summary>
        /// 상품 판매취소
        /// </summary>
        public void CancelProd(IShop engine)
        {
            // Cancels each product through engine.CancelProdOne, passing only the data row. No set
            // row, image flags or cert rows are prepared for cancelling.
            SetStateMsg(ProcessState.Making, "상품 취소 준비중...");

            // The result list matches dt.Rows in order, so result[idx] is the current row's entry.
            DataTable dt = info.DataDataSet.Tables["data"];
            List<DProdWorkingCompleteData> result = new List<DProdWorkingCompleteData>();

            foreach (DataRow dr in dt.Rows)
            {
                result.Add(new DProdWorkingCompleteData(dr));
            }

            SetResultObject(result);
            SetStateMsg(ProcessState.Start, "작업시작...");

            // Login happens once before the loop, outside the per-row error handling.
            engine.Login();

            ie.WBDocHostShowUIShowMessage += (object sender, DocHostShowUIShowMessageEventArgs e) =>
            {
                try
                {
                    e.result = 1;
                    e.handled = true;
                }
                catch (Exception)
                { }

                CloseQueryFlag = true;
                CloseQueryFlagErrorMsg = e.text;
            };

            SetProgress(0, dt.Rows.Count);

            // This is the per-row percentage share; 5 rows give 20.
            double primary = System.Convert.ToDouble(1) / System.Convert.ToDouble(dt.Rows.Count) * 100;

            int idx = 0;
            string state = "";

            foreach (DataRow dr in dt.Rows)
            {
                SetProgress(idx + 1, dt.Rows.Count);

                DProdWorkingCompleteData prod_complete = DProdWorkingCompleteData.Update(result, System.Convert.ToString(dr["code"]), DProdWorkingCompleteState.Running);

                try
                {
                    // The state lookup works as in the other jobs: MySQL for BigSeller users with
                    // a connection string, the row's slave_state otherwise.
                    if (!string.IsNullOrEmpty(info.ProgramLevel) && info.ProgramLevel.Equals("BigSeller") && !string.IsNullOrEmpty(info.UserConnProd))
                    {
                        using (BeatMysql my = new BeatMysql(info.UserConnProd))
                        {
                            state = my.SelectFieldQuery(string.Format("select slave_state from {0} where code='{1}' and site_code='{2}' and site_id='{3}'",
                                TB_ShopDetailMall, EscapeSqlValue(dr["code"]), EscapeSqlValue(dr["site_code"]), EscapeSqlValue(dr["site_id"])));
                        }
                    }
                    else
                    {
                        state = Convert.ToString(dr["slave_state"]);
                    }

                    // Cancelling is refused for the same four states that block editing.
                    switch (state)
                    {
                        case "판매대기":
                        case "판매취소":
                        case "판매종료":
                        case "판매제외":
                            throw new Exception(string.Format("현재 상품 상태가 [{0}]으로 판매취소 취소됨", state));
                    }

                    SetResultObjectPart(idx, prod_complete);

                    SetStateMsg(ProcessState.Running, string.Format("상품 취소중 ({0}/{1})", idx + 1, dt.Rows.Count), System.Convert.ToInt32(primary * (idx - 1)));

                    // On success the engine result replaces the Running entry and the row is
                    // marked true.
                    result[idx] = engine.CancelProdOne(dr);
                    dr["result"] = true;
                }
                catch (Exception ex)
                {
                    // The failure record has no additional details, and the message is stored on
                    // the row without being logged.
                    result[idx] = GetFailResult(info, System.Convert.ToString(dr["code"]), null, ex.Message);
                    dr["result"] = false;
                    dr["result_error"] = ex.Message;
                }
                finally
                {
                    // The finally block writes to the DB for BigSeller users, publishes the result
                    // and advances idx, whatever the outcome.
                    if (!string.IsNullOrEmpty(info.ProgramLevel) && info.ProgramLevel.Equals("BigSeller") && !string.IsNullOrEmpty(info.UserConnProd))
                    {
                        using (BeatMysql my = new BeatMysql(info.UserConnProd))
                        {
                            SetResultToDBPart(my, result[idx], info);
                        }
                    }

                    SetResultObjectPart(idx, result[idx]);

                    idx++;
                }
            }

            SetResultObject(result);

            // The logout at the end is limited to site_code A112.
            if (info.site_code == "A112")
            {
                engine.Logout();
            }

            SetStateMsg(ProcessState.Running, "상품 취소 작업 종료");
        }

        /// <summary>
        /// 상품 재등록
        /// </summary>
        public void RegistProdRe(IShop engine)
        {
            // Re-registers each product. The engine method is chosen per run from info.dummy1, and
            // the broadest set of states is blocked.
            SetStateMsg(ProcessState.Making, "상품 재등록 준비중...");

            if (info.DataDataSet == null)
            {
                // A null DataDataSet aborts before any login or result is built.
                throw new Exception("상품정보가 정상적으로 생성되지않았습니다. 상품재등록작업을 다시 시도하여 주십시오.");
            }

            DataTable dt = info.DataDataSet.Tables["data"];
            DataTable option = info.DataDataSet.Tables["data_opt"];
            List<DProdWorkingCompleteData> result = new List<DProdWorkingCompleteData>();

            foreach (DataRow dr in dt.Rows)
            {
                result.Add(new DProdWorkingCompleteData(dr));
            }

            SetResultObject(result);
            SetStateMsg(ProcessState.Start, "작업시작...");

            engine.Login();

            ie.WBDocHostShowUIShowMessage += (object sender, DocHostShowUIShowMessageEventArgs e) =>
            {
                try
                {
                    e.result = 1;
                    e.handled = true;
                }
                catch (Exception)
                { }

                CloseQueryFlag = true;
                CloseQueryFlagErrorMsg = e.text;
            };

            // CertInfo is filled from data_cert by the same dll_code or site_code match as in
            // registration.
            info.DataDataSet.Tables["data_cert"].Rows.Cast<DataRow>().
                Where(o => o["sitecode"].ToString().ToLower().Equals(string.IsNullOrEmpty(info.dll_code) ? info.site_code.ToLower() : info.dll_code.ToLower())).
                ToList().ForEach(o => CertInfo.Add(o["ccode"].ToString(), o));

            SetProgress(0, dt.Rows.Count);

            // This is one row's share of the progress percentage; 10 rows give 10.
            double primary = System.Convert.ToDouble(1) / System.Convert.ToDouble(dt.Rows.Count) * 100;

            int idx = 0;
            string state = "";

            foreach (DataRow dr_data in dt.Rows)
            {
                SetProgress(idx + 1, dt.Rows.Count);

                DProdWorkingCompleteData prod_complete = DProdWorkingCompleteData.Update(result, System.Convert.ToString(dr_data["code"]), DProdWorkingCompleteState.Running);

                DataRow dr = null;

                try
                {
                    // The shared set row comes from data_set when present. Otherwise dr stays null
                    // and the slave set data is tried later.
                    dr = info.DataDataSet.Tables["data_set"].Rows[0];
                }
                catch { }

                try
                {
                    // Here the state is checked first, before the image flags and table checks, so
                    // a blocked row fails before any other preparation.
                    if (!string.IsNullOrEmpty(info.ProgramLevel) && info.ProgramLevel.Equals("BigSeller") && !string.IsNullOrEmpty(info.UserConnProd))
                    {
                        using (BeatMysql my = new BeatMysql(info.UserConnProd))
                        {
                            state = my.SelectFieldQuery(string.Format("select slave_state from {0} where code='{1}' and site_code='{2}' and site_id='{3}'",
                                TB_ShopDetailMall, EscapeSqlValue(dr_data["code"]), EscapeSqlValue(dr_data["site_code"]), EscapeSqlValue(dr_data["site_id"])));
                        }
                    }
                    else
                    {
                        state = Convert.ToString(dr_data["slave_state"]);
                    }

                    // Every listed state stops re-registration, including "판매대기" and, with no
                    // dummy3 exception here, none of the registration exemptions. Other states
                    // fall through.
                    switch (state)
                    {
                        case "판매대기":
                        case "판매중":
                        case "수정대기":
                        case "취소대기":
                        case "판매제외":
                        case "종료대기":
                        case "일시품절":
                        case "재고품절대기":
                            throw new Exception(string.Format("현재 상품 상태가 [{0}]으로 재등록 취소됨", state));
                    }

                    // Image flags are rebuilt per row from image_edited, or default to img1 to
                    // img30 true.
                    image_edit_info = new Dictionary<string, bool>();

                    if (dr_data.Table.Columns.Contains("image_edited") && !string.IsNullOrEmpty(Convert.ToString(dr_data["image_edited"])))
                    {
                        foreach (char ch in Convert.ToString(dr_data["image_edited"]).ToCharArray())
                        {
                            image_edit_info.Add(string.Format("img{0}", (image_edit_info.Count + 1).ToString()), ch.ToString().Equals("Y") ? true : false);
                        }
                    }
                    else
                    {
                        for (int i2 = 0; i2 < 30; i2++)
                        {
                            image_edit_info.Add(string.Format("img{0}", (i2 + 1).ToString()), true);
                        }
                    }

                    // For dll_code A014 the data_cj table must contain this code.
                    if (info.dll_code == "A014")
                    {
                        if (info.DataDataSet.Tables.Contains("data_cj") == false
                            || info.DataDataSet.Tables["data_cj"].AsEnumerable().Any(o => o["code"].ToString() == dr_data["code"].ToString()) == false)
                        {
                            throw new Exception("CJ Mall 전용data 가 설정되어 있지 않습니다. 상품data 를 확인해주세요.");
                        }
                    }

                    // For dll_code C300 the data_11st table must contain this code.
                    if (info.dll_code == "C300")
                    {
                        if (info.DataDataSet.Tables.Contains("data_11st") == false
                            || info.DataDataSet.Tables["data_11st"].AsEnumerable().Any(o => o["code"].ToString() == dr_data["code"].ToString()) == false)
                        {
                            throw new Exception("11st 전용data 가 설정되어 있지 않습니다. 상품data 를 확인해주세요.");
                        }
                    }

                    // The Running entry is published only after all checks pass.
                    SetResultObjectPart(idx, prod_complete);

                    SetStateMsg(ProcessState.Running, string.Format("상품 재등록중 ({0}/{1})", idx + 1, dt.Rows.Count), System.Convert.ToInt32(primary * (idx - 1)));

                    if (dr == null)
                    {
                        bool isUseSaleCount = info.global_yn.Equals("1") ? false : true;
                        bool isNotExistSetData = false;

                        if (info.DataDataSet.Tables["data_slave"].Rows.Count > 0)
                        {
                            info.DataDataSet.Tables["data_slave"].PrimaryKey = new DataColumn[] { info.DataDataSet.Tables["data_slave"].Columns["code"] };

                            DataRow dr_slave = info.DataDataSet.Tables["data_slave"].Rows.Find(dr_data["code"]);

                            if (Convert.ToString(dr_slave["set_data"]) != "")
                            {
                                dr = AppUtils.LoadProdSet2DataTable(Convert.ToString(dr_slave["set_data"]), isUseSaleCount).Rows[0];
                                isNotExistSetData = true;
                            }
                        }

                        // Both A014 and C300 may proceed with a null set row. Every other dll_code
                        // must have found set data.
                        if (info.dll_code != "A014" && info.dll_code != "C300" && isNotExistSetData == false)
                        {
                            throw new Exception("세트정보가 없습니다. 가져오기 또는 수동매칭 하신 상품의 경우는 세트정보가 없을 수 있습니다. 세트를 설정 후 다시 시도해 주시기 바랍니다.");
                        }
                    }

                    MappingProd(info, dr_data, dr);

                    // When dummy1 is "regist", the normal registration path is used. Any other
                    // non-empty value uses RegistProdReOne. A null or empty dummy1 also falls back
                    // to RegistProdOne.
                    if (!string.IsNullOrEmpty(Convert.ToString(info.dummy1)))
                    {
                        if (info.dummy1.Equals("regist"))
                            result[idx] = engine.RegistProdOne(dr_data, dr);
                        else
                            result[idx] = engine.RegistProdReOne(dr_data, dr);
                    }
                    else
                    {
                        result[idx] = engine.RegistProdOne(dr_data, dr);
                    }

                    dr_data["result"] = true;
                }
                catch (Exception ex)
                {
                    // Set name and set data go into the failure record. The error is stored on the
                    // row but not logged.
                    List<string> additional = new List<string>();
                    additional.Add(G(dr, "name"));
                    additional.Add(G(dr, "_set_data"));

                    result[idx] = GetFailResult(info, System.Convert.ToString(dr_data["code"]),
                        additional, ex.Message);

                    dr_data["result"] = false;
                    dr_data["result_error"] = ex.Message;
                }
                finally
                {
                    // The finally block writes the result to MySQL for BigSeller users, publishes
                    // it and advances idx exactly once per row.
                    if (!string.IsNullOrEmpty(info.ProgramLevel) && info.ProgramLevel.Equals("BigSeller") && !string.IsNullOrEmpty(info.UserConnProd))
                    {
                        using (BeatMysql my = new BeatMysql(info.UserConnProd))
                        {
                            SetResultToDBPart(my, result[idx], info);
                        }
                    }

                    SetResultObjectPart(idx, result[idx]);

                    idx++;
                }
            }

            SetResultObject(result);

            // Only site_code A112 logs out after the batch.
            if (info.site_code == "A112")
            {
                engine.Logout();
            }

            SetStateMsg(ProcessState.Running, "상품 재등록 작업 종료");
        }

        /// <summary>
        /// Converts the value to a string and escapes it with MySqlHelper.EscapeString. The jobs
        /// then place the escaped text inside single quotes in the slave_state query. DBNull and
        /// null become an empty string before escaping.
        /// </summary>
        private static string EscapeSqlValue(object value)
        {
            return MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(value));
        }
    }
}
