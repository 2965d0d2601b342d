/*
 * Builds queued marketplace jobs for product registration, sale cancellation, editing and
 * re-registration, and later writes each finished job's result back to the database.
 * StartRegistDo, StartCancelDo, StartEditDo and StartRegistReDo turn a mall into a DShopInfo and
 * load product rows through GetProdDataSetForWorking. They add result columns and copies of the
 * API table, the mall table and, when a set number applies, the set table, then pass the DShopInfo
 * holding a copy of that DataSet to AppWork.AddWork. The matching Proc… methods take a
 * DProdWorkingCompleteData and skip their result writing when isSavedToDB is already true. On
 * success they write or update the slave row, add a product log and, except for cancel, a count
 * row; the Start methods print and swallow any exception, so a failure simply queues nothing.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using CommonLib;
using CommonData;
using MySql.Data.MySqlClient;

namespace EMP {
    public partial class ProdProcess {
        /// <summary>
        /// 작업큐에 샵별 상품등록작업추가
        /// </summary>
        /// <param name="m"></param>
        /// <param name="working"></param>
        /// <param name="mall"></param>
        /// <param name="setNo">세트번호</param>
        public static void StartRegistDo(BeatMysql m, DProdWorkingData working, DMall mall, int setNo, string GroupCode, Boolean isHighPriority, Boolean isDuplicate) {
            // Every step sits in one try block, so a failure anywhere before AddWork means no job
            // is queued and the caller is not told.
            try {
                //샵정보 
                DShopInfo d = mall.ToDShopInfo();
                // The group code decides the work type through AppWork.GetWorkType, so both fields
                // stay consistent for the queue.
                d.group_code = GroupCode;
                d.work_type = AppWork.GetWorkType(GroupCode);
                d.isHighPriority = isHighPriority;

                //작업정보정보 
                d.WorkingStartParams = working;
                // SetNo is kept as text; a setNo of 0 becomes "0" and means the existing set is
                // reused.
                d.SetNo = setNo.ToString();
                // The action list is first given 상품등록 and its first slot is overwritten just
                // before queuing, so what runs is whatever sits in action[0] at AddWork time.
                d.action.Add(DAction.상품등록);
                d.fromState = working.fromState.ToString();
                // The code arrays are cloned so later changes to working.codes or
                // working.sku_codes by the caller do not alter the queued job.
                d.prod_codes = (string[])working.codes.Clone();
                if (working.sku_codes != null) {
                    d.sku_codes = (string[])working.sku_codes.Clone();
                }
                d.dummy3 = working.dummy3;
                d.isDuplicate = isDuplicate;

                //상품설정정보 및 필드정보 가져오기
                SetConfigExData(d, mall);
                DataSet proddataSet;

                // The first fetch filters by the job's fromState text.
                proddataSet = ProdProcess.GetProdDataSetForWorking(m, mall, d.prod_codes,d.sku_codes, Convert.ToString(d.fromState));

                // When no "data" table comes back or it has no rows, the fetch is retried up to
                // three times, 3000 ms apart, so the worst case blocks about nine seconds; the
                // retries pass an empty state, which drops the fromState filter.
                if (!proddataSet.Tables.Contains("data") || proddataSet.Tables["data"].Rows.Count < 1) {
                    for (var i = 0; i < 3; i++) {
                        System.Threading.Thread.Sleep(3000);
                        // Only the state argument differs from the first fetch; the product and
                        // SKU codes are the same.
                        proddataSet = ProdProcess.GetProdDataSetForWorking(m, mall, d.prod_codes, d.sku_codes, "");
                        if (proddataSet.Tables.Contains("data") && proddataSet.Tables["data"].Rows.Count > 0)
                            break;
                    }
                }

                // These three columns hold each row's outcome for the worker; Columns.Add throws
                // DuplicateNameException if a column already exists, which the outer catch turns
                // into an unqueued job.
                proddataSet.Tables[0].Columns.Add("result", typeof(Boolean));
                proddataSet.Tables[0].Columns.Add("result_error", typeof(String));
                proddataSet.Tables[0].Columns.Add("result_error_code", typeof(string));

                // 테이블 명 지정하여 에러 발생 방지
                proddataSet.Tables[0].TableName = "data";

                //데이터셋에 api선택정보 추가/ 상품설정/세트를 포함시켜줌.
                DataTable tApi = AppWork.GetAPIDataTable();
                // AcceptChanges marks the rows unchanged before copying, so the copy carries no
                // pending row states.
                tApi.AcceptChanges();
                // A copy is added because a DataTable can belong to only one DataSet at a time.
                proddataSet.Tables.Add(tApi.Copy());

                //mall콤보주기
                if (AppData.MallTable == null) AppData.GetMallTable();
                AppData.MallTable.AcceptChanges();
                proddataSet.Tables.Add(AppData.MallTable.Copy());

                //세트
                DataTable dt_set = new DataTable();
                // A d.global_yn of "1" gives false, while "0" or "2" gives true, and that flag is
                // passed to LoadProdSet.
                Boolean global_yn = (d.global_yn.Equals("1")) ? false : true; // 셀러용 세트(1) 관리용 세트(전체(0) / 나머지몰(2)) 분류
                if (setNo > 0) {
                    // The set is fetched as JSON from AmpWeb and decoded into a table named
                    // "data_set".
                    dt_set = AppUtils.JsonDecodePHP2DataTable(AppData.AmpWeb.LoadProdSet(AppData.User.AMPKey, AppData.User.ProgramCode, setNo, global_yn), "data_set");
                    dt_set.AcceptChanges();
                    proddataSet.Tables.Add(dt_set.Copy());
                    // Rows[0] assumes the set lookup returned at least one row; an empty result
                    // throws and the job is not queued.
                    d.Desc = string.Format("세트명: {0}", dt_set.Rows[0]["name"]);
                }
                else {
                    //세트가 지정되어있지 않는 경우 기존 세트 그대로 등록
                    d.Desc = string.Format("세트명: 기존세트사용");
                }

                // 데이터셋에 워킹수행에 필요한 데이터를 미리 담아 둔다. - 마스터DB에서 가져오는 방식에서 tempDB에서 가져오는 방식으로 변경으로 인한 수정
                proddataSet.AcceptChanges();
                // The queued job holds its own copy, so disposing proddataSet below does not
                // affect it.
                d.DataDataSet = proddataSet.Copy();
                d.DataDataSet.AcceptChanges();
                // Replacing the first action turns the job into a temporary-registration job.
                d.action[0] = DAction.상품임시등록;
                AppWork.AddWork(d);

                // Clearing the parameter only drops this local reference; d.WorkingStartParams
                // still points to the same object.
                working = null;
                tApi.Dispose();
                dt_set.Dispose();
                proddataSet.Dispose();
            } catch (Exception ex) {
                // Errors go only to the console, so callers see a normal return even when nothing
                // was queued.
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Copies per-user extras into the job's ConfigExData: the gallery height for this mall
        /// code and ID, and the auto-log ID and end date.
        /// </summary>
        private static void SetConfigExData(DShopInfo d, DMall mall) {
            //갤러리 높이를 사용하는 쇼핑몰만 해당.
            try {
                // Any missing key in the nested lookup throws, and the catch falls back to "0", so
                // every job carries some galleryHeight value.
                d.ConfigExData["galleryHeight"] = AppData.User.UserGalleryInfo[mall.Code][mall.ID]["galley_height"];
            }
            catch {
                d.ConfigExData["galleryHeight"] = "0";
            }

            #region 오토로그관련정보가져가기(오토로그관련)
            try {
                // Both auto-log values become "" when the account has no AUTOLOG entry, and an
                // exception while reading them leaves whatever was set before.
                d.ConfigExData["autoLogId"] = AppData.User.AccountExData.ContainsKey("AUTOLOG") ? AppData.User.AccountExData["AUTOLOG"]["id"] : "";
                d.ConfigExData["autoLogEdate"] = AppData.User.AccountExData.ContainsKey("AUTOLOG") ? AppData.User.AccountExData["AUTOLOG"]["autolog_edate"] : "";
            }
            catch { }
            #endregion
        }

        /// <summary>
        /// Returns "" for null or empty input and otherwise MySqlHelper.EscapeString's result,
        /// ready to sit inside a single-quoted SQL literal.
        /// </summary>
        private static string EscapeSqlValue(string value) {
            return string.IsNullOrEmpty(value) ? "" : MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// 판매자별 상품등록결과반영
        /// </summary>
        /// <param name="m"></param>
        /// <param name="dp"></param>
        /// <param name="syncPcode"></param>
        public static void ProcRegistDo(BeatMysql m, DProdWorkingCompleteData dp, string syncPcode) {
            // The flag is set before any database work, so a second call with the same result
            // object does nothing, even if this call throws partway.
            if (dp.isSavedToDB) return;
            dp.isSavedToDB = true;

            // A failed state can still save a row when toState names a valid ProdState; see the
            // else branch.
            if (dp.state == DProdWorkingCompleteState.성공) {
                string logMsg;
                //옥션 성공후 misc2 null 처리.
                if (dp.site_code == "C001") {
                    Dictionary<string, string> d = new Dictionary<string, string>();
                    // For site C001 the returned message is stored in the shop table's misc2
                    // column for this product code.
                    d["misc2"] = dp.msg.Trim();
                    // The message is cleared after being stored, so the success log line below
                    // ends without it.
                    dp.msg = "";
                    m.Update(AppData.TB_Shop, d, string.Format("code='{0}'", EscapeSqlValue(dp.code)), false, 1, 500);
                }


                logMsg = string.Format("[완료] {0} 상품등록(ID:{1}/세트:{2}) : 성공 (상품코드:{3}) {4}", AppData.GetSiteName(dp.site_code), dp.site_id, dp.setName, dp.slave_reg_code, dp.msg);
                //2016.03.17 스토어팜 중복 상품 연동./ 상품번호로 연동이 되지 않아 상품명으로 연동됨.
                if (dp.site_code == "B917" && IsDuplicateSiteCode(m, dp.site_code, dp.site_id, dp.slave_reg_code)) {
                    dp.state = DProdWorkingCompleteState.실패;
                    dp.msg = string.Format("이미 동일한 사이트상품코드로 상품이 등록되어 있습니다. (상품코드:{0})", dp.slave_reg_code);
                    dp.slave_reg_code = "";
                    AddProdLog(m, dp.code, string.Format("[실패] {0} 상품등록(ID:{1}/세트:{2}) : {3}", AppData.GetSiteName(dp.site_code), dp.site_id, dp.setName, dp.msg), false);
                    // isSavedToDB is already true from the top of the method, so this assignment
                    // keeps that state explicit on the early return.
                    dp.isSavedToDB = true;
                    return;
                }
                // The slave row is written before the log and count, and the count always records
                // one "등록".
                ProcRegistDoSave(m, dp, syncPcode, logMsg);
                AddProdLog(m, dp.code, logMsg, false);
                AddProdCount(m, dp, "등록", 1);
            } else {
                // A partial failure is saved only when toState is non-blank after trimming and the
                // untrimmed text exactly matches a ProdState name, so surrounding spaces make it
                // fail the name check.
                if(dp != null && !string.IsNullOrEmpty(dp.toState.Trim()) && Enum.GetNames(typeof(ProdState)).Contains(dp.toState)){
                    string logMsg = string.Format("[부분실패] {0} 상품등록(ID:{1}/세트:{2}) : 부분실패 (상품코드:{3}) {4}", AppData.GetSiteName(dp.site_code), dp.site_id, dp.setName, dp.slave_reg_code, dp.msg);
                    ProcRegistDoSave(m, dp, syncPcode, logMsg);
                }
                // The failure log is written in both failure cases, including after a
                // partial-failure save.
                AddProdLog(m, dp.code, string.Format("[실패] {0} 상품등록(ID:{1}/세트:{2}) : {3}", AppData.GetSiteName(dp.site_code), dp.site_id, dp.setName, dp.msg), false);
            }            
        }

        /// <summary>
        /// Writes the slave row for one registration result, then syncs the detail-mall table and
        /// the product's last set name, in that order.
        /// </summary>
        private static void ProcRegistDoSave(BeatMysql m, DProdWorkingCompleteData dp, string syncPcode, string msg) {
            Dictionary<string, string> d = new Dictionary<string, string>();
            d["code"] = dp.code;
            d["site_code"] = dp.site_code;
            d["reg_id"] = dp.site_id;
            d["reg_code"] = dp.slave_reg_code;
            d["reg_code_sub"] = dp.slave_reg_code_sub;
            // Both dates are converted with AppUtils.Date from the DateTime values carried in the
            // result.
            d["wdate"] = AppUtils.Date(null, dp.slave_wdate);
            d["reg_edate"] = AppUtils.Date(null, dp.slave_edate);
            // to_state 에 값이 있으면 토스 자료 넣은것.
            if(dp != null && !string.IsNullOrEmpty(dp.toState.Trim())){
                d["state"] = dp.toState.Trim();
            }else{
                d["state"] = (syncPcode.Equals("0")) ? ProdState.판매중.ToString() : ProdState.판매대기.ToString();
            }
            
            // These two values are __FUNC__-prefixed strings rather than computed values here, so
            // what ends up in the columns depends on how InsertUpdate treats that prefix.
            d["state_old"] = "__FUNC__state";
            d["state_date"] = "__FUNC__NOW()";
            d["type"] = dp.reg_type;
            d["wid"] = AppData.User.UserID;
            d["msg"] = msg;
            d["reg_fee"] = dp.reg_fee.ToString();
            d["reg_sell_term"] = dp.reg_sell_term.ToString();
            d["reg_count"] = "1";
            // set_data is stored as "setName=<name>", a newline, then the set data; with setName A
            // and set data x=1 the stored text is "setName=A\nx=1", escaped through MySqlHelper.
            d["set_data"] = MySqlHelper.EscapeString(string.Format("setName={0}\n{1}", dp.setName, dp.setdata));
            // sku_code and groupkey are set only when present, so a null leaves those columns out
            // of the statement.
            if (dp.sku_code != null) {
                d["sku_code"] = dp.sku_code;
            }
            if (dp.groupkey != null) {
                d["groupkey"] = dp.groupkey;
            }
            // InsertUpdate is used so a second registration for the same key updates the existing
            // row instead of adding another.
            m.InsertUpdate(AppData.TB_ShopSlave, d);
            d = null;

            // 등록시 message 변수는 활용되지 않으므로 null 적용
            ProdProcess.UpdateSlaveToMallDetail(m, dp.site_code, dp.site_id, dp.code, null, dp.single_yn, dp.sku_code, dp.groupkey);

            // shopmall에 마지막세트명을 적용하도록 수정
            ProdProcess.UpdateLastSetName(m, dp.code, dp.site_code, dp.site_id, dp.setName);
        }

        #region 리스트 갱신시에도 혹시 정보가 없으면 복구 하도록
        /// <summary>
        /// 서브area에 정보를 update( 리스트 갱신에 사용 )
        /// 서브정보가 없다면 돌릴 필요가 없지만..
        /// 혹시 없을 수도 있으니까 넣어둠..
        /// </summary>
        /// <param name="m"></param>
        /// <param name="dp"></param>
        /// <param name="syncPcode"></param>
        /// <param name="msg"></param>
        public static void setShopSlaveData(BeatMysql m, DProdWorkingCompleteData dp, string syncPcode, string msg) {
            // shop_slave 에 없을때만..
            if (m.SelectCountQuery(string.Format("select count(*) from {0} where code='{1}' and site_code='{2}' and reg_id='{3}' limit 1", AppData.TB_ShopSlave, EscapeSqlValue(dp.code), EscapeSqlValue(dp.site_code), EscapeSqlValue(dp.site_id))) < 1) {
                // Any exception during the insert is swallowed, so a failed repair leaves the
                // table as it was and the caller continues.
                try {
                    Dictionary<string, string> d = new Dictionary<string, string>();
                    d["code"] = dp.code;
                    d["site_code"] = dp.site_code;
                    d["reg_id"] = dp.site_id;
                    d["reg_code"] = dp.slave_reg_code;
                    d["reg_code_sub"] = dp.slave_reg_code_sub;
                    d["wdate"] = AppUtils.Date(null, dp.slave_wdate);
                    d["reg_edate"] = AppUtils.Date(null, dp.slave_edate);
                    // The repaired row always starts as 판매대기, unlike ProcRegistDoSave, which can
                    // use toState or syncPcode.
                    d["state"] = "판매대기";
                    d["state_old"] = "__FUNC__state";
                    d["state_date"] = "__FUNC__NOW()";
                    d["type"] = dp.reg_type;
                    d["wid"] = AppData.User.UserID;
                    d["msg"] = msg;
                    d["reg_fee"] = dp.reg_fee.ToString();
                    d["reg_sell_term"] = dp.reg_sell_term.ToString();
                    d["reg_count"] = "1";
                    d["set_data"] = MySqlHelper.EscapeString(string.Format("setName={0}\n{1}", dp.setName, dp.setdata));
                    // SKU and group values are written only for single_yn "Y"; for any other value
                    // those columns are left out.
                    if (dp.single_yn == "Y") {
                        d["sku_code"] = dp.sku_code;
                        d["groupkey"] = dp.groupkey;
                    }
                    //중복방지
                    m.InsertUpdate(AppData.TB_ShopSlave, d);
                    d = null;
                } catch { }
            }
        }
        #endregion
        /// <summary>
        /// 누락된 정보를 넣어줌.
        /// shop_detail_mall에 있는 정보를 shop_slave에 넣어줌.
        /// </summary>
        /// <param name="m"></param>
        /// <param name="site_code"></param>
        /// <param name="site_id"></param>
        /// <param name="code"></param>
        private static void setShopSlaveData(BeatMysql m, string site_code, string site_id, string code) {
            // Copies one product's row from the detail-mall table into the slave table with an
            // INSERT … SELECT, and swallows any error.
            try {
                //reg_count 필드 제거
                string left = "wdate,state,state_old,state_date,code,site_code,reg_id,reg_code,wid,reg_edate,reg_code_sub";
                string right = "slave_wdate,slave_state,slave_state_old,slave_state_date,code,site_code,site_id,slave_reg_code,'" + EscapeSqlValue(AppData.User.UserID) + "',slave_reg_edate,slave_reg_code_sub";
                // With code P1, site S and ID u the query selects the detail-mall row where
                // code='P1', site_code='S' and site_id='u'; every matching row is inserted.
                string q = string.Format("INSERT INTO {0}({2}) SELECT {3} from {1} where code='{4}' and site_code='{5}' and site_id='{6}'", AppData.TB_ShopSlave, AppData.TB_ShopDetailMall, left, right, EscapeSqlValue(code), EscapeSqlValue(site_code), EscapeSqlValue(site_id));
                m.Execute(q, false, 1, 500, false);
            } catch { }
        }


        /// <summary>
        /// 상품의 월 몰별 등록횟수, 수정횟수등 자료를 남긴다.
        /// </summary>
        /// <param name="m"></param>
        /// <param name="dp"></param>
        /// <param name="mode"></param>
        private static void AddProdCount(BeatMysql m, DProdWorkingCompleteData dp, String mode, int count) {
            // Count rows are best-effort: any insert error is swallowed so result handling carries
            // on.
            try {
                Dictionary<string, string> d = new Dictionary<string, string>();
                // The count is dated by the result's slave_wdate, and wdate_ymd is the same date
                // as eight digits in yyyyMMdd form.
                d["wdate"] = AppUtils.Date(null, dp.slave_wdate);
                d["wdate_ymd"] = dp.slave_wdate.ToString("yyyyMMdd");
                d["site_code"] = dp.site_code;
                d["site_id"] = dp.site_id;
                d["code"] = dp.code;
                d["reg_code"] = dp.slave_reg_code;
                d["reg_code_sub"] = dp.slave_reg_code_sub;
                d["wid"] = AppData.User.UserID;
                d["mode"] = mode;
                d["count"] = count.ToString();
                m.Insert(AppData.TB_ShopCount, d,false);
                d = null;
            } catch {
            }
        }

        /// <summary>
        /// This overload reads keys and codes from the sync result's row and dates the count with
        /// today's date.
        /// </summary>
        private static void AddProdCount(BeatMysql m, DProdSyncWorkingCompleteData dp, String mode, int count) {
            try {
                Dictionary<string, string> d = new Dictionary<string, string>();
                d["wdate"] = AppUtils.Date(null, DateTime.Today);
                d["wdate_ymd"] = DateTime.Today.ToString("yyyyMMdd");
                // A missing key in dp.row throws, and the catch drops the count silently.
                d["site_code"] = dp.row["site_code"];
                d["site_id"] = dp.row["site_id"];
                d["code"] = dp.row["code"];
                d["reg_code"] = dp.row["slave_reg_code"];
                d["reg_code_sub"] = dp.row["slave_reg_code_sub"];
                d["wid"] = AppData.User.UserID;
                d["mode"] = mode;
                d["count"] = count.ToString();
                m.Insert(AppData.TB_ShopCount, d,false);
                d = null;
            } catch {
            }
        }

        /// <summary>
        /// This overload takes the keys directly, dates the count with the current time and always
        /// records one "등록".
        /// </summary>
        private static void AddProdCount(BeatMysql m, string master_code, string site_code, string site_id, string reg_code, string reg_code_sub) {
            try {
                Dictionary<string, string> d = new Dictionary<string, string>();
                d["wdate"] = AppUtils.Date(null, DateTime.Now);
                d["wdate_ymd"] = DateTime.Now.ToString("yyyyMMdd");
                d["site_code"] = site_code;
                d["site_id"] = site_id;
                d["code"] = master_code;
                d["reg_code"] = reg_code;
                d["reg_code_sub"] = reg_code_sub;
                d["wid"] = AppData.User.UserID;
                d["mode"] = "등록";
                d["count"] = "1";
                m.Insert(AppData.TB_ShopCount, d, false);
            } catch {
            }
        }

        /// <summary>
        /// 작업큐에 전체판매자 상품판매취소 작업추가
        /// </summary>
        /// <param name="m"></param>
        /// <param name="working"></param>
        public static void StartCancelAllDo(BeatMysql m, DProdWorkingData working) {
            // Queues one cancellation per mall in the user's mall list, all under the same
            // bulk-cancel group code from GetGroupCode.
            AppData.User.Malls.ForEach(o => {
                StartWokingDo(working, o, 0, AppWork.GetGroupCode("일괄상품취소", true),false,true,0);
            });
        }

        /// <summary>
        /// 판매자별 상품판매취소
        /// </summary>
        /// <param name="m"></param>
        /// <param name="working"></param>
        /// <param name="mall"></param>
        public static void StartCancelDo(BeatMysql m, DProdWorkingData working, DMall mall, string GroupCode, Boolean isHighPriority, Boolean isDuplicate) {
            // Unlike registration, no config extras or set table are loaded and the product fetch
            // is not retried.
            try {
                //샵정보 
                DShopInfo d = mall.ToDShopInfo();
                d.group_code = GroupCode;
                d.work_type = AppWork.GetWorkType(GroupCode);
                d.isHighPriority = isHighPriority;

                //작업정보정보 
                d.WorkingStartParams = working;
                // An empty SetNo marks that no set applies to a cancellation.
                d.SetNo = "";
                d.action.Add(DAction.상품등록);
                d.prod_codes = (string[])working.codes.Clone();
                if (working.sku_codes != null) {
                    d.sku_codes = (string[])working.sku_codes.Clone();
                }
                d.isDuplicate = isDuplicate;
                // The state filter is empty, so products are fetched whatever their current state.
                DataSet proddataSet = ProdProcess.GetProdDataSetForWorking(m, mall, d.prod_codes, d.sku_codes, "");
                proddataSet.Tables[0].Columns.Add("result", typeof(Boolean));
                proddataSet.Tables[0].Columns.Add("result_error", typeof(String));
                proddataSet.Tables[0].Columns.Add("result_error_code", typeof(String));
                // The first table is renamed "data" after the result columns are added, matching
                // the name the other Start methods use.
                proddataSet.Tables[0].TableName = "data";

                //데이터셋에 api선택정보 추가/ 상품설정/세트를 포함시켜줌. //mall콤보주기
                DataTable tApi = AppWork.GetAPIDataTable();
                tApi.AcceptChanges();
                proddataSet.Tables.Add(tApi.Copy());
                if (AppData.MallTable == null) AppData.GetMallTable();
                AppData.MallTable.AcceptChanges();
                proddataSet.Tables.Add(AppData.MallTable.Copy());

                proddataSet.AcceptChanges();
                d.DataDataSet = proddataSet.Copy();
                d.DataDataSet.AcceptChanges();
                // The first action slot becomes 상품판매취소, so the queued job cancels rather than
                // registers.
                d.action[0] = DAction.상품판매취소;
                AppWork.AddWork(d);
                working = null;
                tApi.Dispose();
                proddataSet.Dispose();
            } catch (Exception ex) {
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// 판매자별 상품판매취소
        /// </summary>
        /// <param name="m"></param>
        /// <param name="dp"></param>
        public static void ProcCancelDo(BeatMysql m, DProdWorkingCompleteData dp) {
            // Unlike ProcRegistDo, the flag is set only at the end, so an exception before that
            // leaves the result unmarked and a later call runs again.
            if (dp.isSavedToDB) return;

            if (dp.state == DProdWorkingCompleteState.성공) {
                string logMsg;
                //옥션 일때 취소때 misc2 초기화
                if (dp.site_code == "C001") {
                    Dictionary<string, string> d = new Dictionary<string, string>();
                    d["misc2"] = "";
                    m.Update(AppData.TB_Shop, d, string.Format("code='{0}'", EscapeSqlValue(dp.code)), false, 1, 500);
                }
                logMsg = string.Format("[완료] {0} 상품취소(ID:{1}) : 성공 (상품코드:{2}) {3}", AppData.GetSiteName(dp.site_code), dp.site_id, dp.slave_reg_code, dp.msg);
                AddProdLog(m, dp.code, logMsg, false);
                // 2013-04월 대량상품 반영
                ProdProcess.ChangeState(m, dp.site_code, dp.site_id, dp.code, ProdState.판매취소, "상품 자동 취소", null, null, true, false, false
                                        , dp.sku_code, dp.single_yn, dp.groupkey);
            } else {
                // A failed cancel only writes a log line; no state changes.
                AddProdLog(m, dp.code, string.Format("[실패] {0} 판매취소실패(ID:{1}/{2}) : {3}", AppData.GetSiteName(dp.site_code), dp.site_id, dp.slave_reg_code, dp.msg), false);
            }
            dp.isSavedToDB = true;
        }

        /// <summary>
        /// 작업큐에 샵별 상품수정작업추가
        /// </summary>
        /// <param name="m"></param>
        /// <param name="working"></param>
        /// <param name="mall"></param>
        /// <param name="setNo">세트번호</param>
        public static void StartEditDo(BeatMysql m, DProdWorkingData working, DMall mall, int setNo, string GroupCode, Boolean isHighPriority, int baseSetPK, Boolean isDuplicate) {
            try {
                //샵정보 
                DShopInfo d = mall.ToDShopInfo();
                d.group_code = GroupCode;
                d.work_type = AppWork.GetWorkType(GroupCode);
                d.isHighPriority = isHighPriority;
                // The action is added before the job fields here, but its first slot is still
                // overwritten with 상품임시수정 before queuing.
                d.action.Add(DAction.상품등록);

                //작업정보정보 
                d.WorkingStartParams = working;
                d.SetNo = setNo.ToString();
                d.prod_codes = (string[])working.codes.Clone();
                if (working.sku_codes != null) {
                    d.sku_codes = (string[])working.sku_codes.Clone();
                }
                d.isDuplicate = isDuplicate;

                //상품설정정보 및 필드정보 가져오기
                SetConfigExData(d, mall);
                DataSet proddataSet;
                // Edits fetch without a state filter, so any current state of the product is
                // accepted.
                proddataSet = ProdProcess.GetProdDataSetForWorking(m, mall, d.prod_codes, d.sku_codes, "");

                // When the tables are missing, the fetch is retried up to three times, 3000 ms
                // apart; DataTableCollection returns null for an unknown name, which is what the
                // null checks test.
                if ((!proddataSet.Tables.Contains("data_slave") && !proddataSet.Tables.Contains("data")) || proddataSet.Tables["data_slave"] == null || proddataSet.Tables["data"] == null) {
                    for (var i = 0; i < 3; i++) {
                        System.Threading.Thread.Sleep(3000);
                        proddataSet = ProdProcess.GetProdDataSetForWorking(m, mall, d.prod_codes, d.sku_codes, "");
                        // The loop stops as soon as either table name is present or both lookups
                        // are non-null.
                        if (proddataSet.Tables.Contains("data_slave") || proddataSet.Tables.Contains("data") || (proddataSet.Tables["data_slave"] != null && proddataSet.Tables["data"] != null))
                            break;
                    }
                }

                proddataSet.Tables[0].Columns.Add("result", typeof(Boolean));
                proddataSet.Tables[0].Columns.Add("result_error", typeof(String));
                proddataSet.Tables[0].Columns.Add("result_error_code", typeof(string));

                // 테이블 명 지정하여 에러 발생 방지
                proddataSet.Tables[0].TableName = "data";

                //데이터셋에 api선택정보 추가/ 상품설정/세트를 포함시켜줌.
                DataTable tApi = AppWork.GetAPIDataTable();
                tApi.AcceptChanges();
                proddataSet.Tables.Add(tApi.Copy());

                //mall콤보주기
                if (AppData.MallTable == null) AppData.GetMallTable();
                AppData.MallTable.AcceptChanges();
                proddataSet.Tables.Add(AppData.MallTable.Copy());


                // 수정할 세트번호가 0 인경우 진입.
                if (setNo == 0 && baseSetPK > 0) {
                    String stringBefore = "";

                    // 데이터가 존재하는 경우확인하여 기본 데이터를 셋데이터에 인서트해준다.
                    try {
                        // A missing data_slave table or an empty table throws here and is treated
                        // the same as empty set data.
                        stringBefore = proddataSet.Tables["data_slave"].Rows[0]["set_data"].ToString().Trim();
                    }
                    catch {
                        stringBefore = "";
                    }

                    // 데이터가 없을때 베이스셋을 가져옴.
                    if (string.IsNullOrEmpty(stringBefore)) {
                        // With setNo 0, baseSetPK 12 and blank set_data, set 12 is loaded below
                        // and named in Desc; when set_data has text, setNo stays 0 and the
                        // existing set is kept.
                        setNo = baseSetPK;
                    }
                }

                //세트
                DataTable dt_set = new DataTable();
                Boolean global_yn = (d.global_yn.Equals("1")) ? false : true; // 셀러용 세트(1) 관리용 세트(전체(0) / 나머지몰(2)) 분류
                if (setNo > 0) {
                    dt_set = AppUtils.JsonDecodePHP2DataTable(AppData.AmpWeb.LoadProdSet(AppData.User.AMPKey, AppData.User.ProgramCode, setNo, global_yn), "data_set");
                    dt_set.AcceptChanges();
                    proddataSet.Tables.Add(dt_set.Copy());
                    d.Desc = string.Format("세트명: {0}", dt_set.Rows[0]["name"]);
                }
                else {
                    //세트가 지정되어있지 않는 경우 기존 세트 그대로 등록
                    d.Desc = string.Format("세트명: 기존세트사용");
                }

                // 데이터셋에 워킹수행에 필요한 데이터를 미리 담아 둔다. - 마스터DB에서 가져오는 방식에서 tempDB에서 가져오는 방식으로 변경으로 인한 수정
                proddataSet.AcceptChanges();
                d.DataDataSet = proddataSet.Copy();
                d.DataDataSet.AcceptChanges();

                // The first action slot becomes 상품임시수정, turning the job into a temporary-edit job.
                d.action[0] = DAction.상품임시수정;
                AppWork.AddWork(d);

                working = null;
                tApi.Dispose();
                dt_set.Dispose();
                proddataSet.Dispose();
            } catch (Exception ex) {
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// 판매자별 상품수정결과반영
        /// </summary>
        /// <param name="m"></param>
        /// <param name="dp"></param>
        public static void ProcEditDo(BeatMysql m, DProdWorkingCompleteData dp, string syncPcode) {
            //상품마스터의 세트네임이 변경되안 스마트옵션 설정에 반영이 되지 않았슴..
            //누락된 지마켓 , 11번가, 인터파크, 롯데i, 위메프 , G9 의 라스트세트명을 업데이트 함.
            ProdProcess.UpdateLastSetName(m, dp.code, dp.site_code, dp.site_id, dp.setName);




            // The flag is set only at the end, so an exception partway leaves the result unmarked.
            if (dp.isSavedToDB) return;
            if (dp.state == DProdWorkingCompleteState.성공) {
                // The part before the first '-' is taken and every Z becomes A, so "Z027-01"
                // yields "A027" and matches the A027 check below.
                string api_code = dp.site_code.Split('-')[0].Replace("Z", "A");
                string logMsg = string.Format("[완료] {0} 상품수정(ID:{1}/세트:{4}) : 성공 (상품코드:{2}) {3}", AppData.GetSiteName(dp.site_code), dp.site_id, dp.slave_reg_code, dp.msg, dp.setName);
                //.Net SSL 통신 문제로 인해 API 연동이 안되는 상품은 계속 API 연동 시간이 갱신이 되도록 reg_edate 컬럼 업데이트 쿼리 생성
                List<string> l = new List<string>();
                // For the four API codes C002, B378, B956 and A027 the update list also refreshes
                // reg_edate from the result's slave_edate.
                if (api_code == "C002") l.Add(string.Format("reg_edate='{0}'", AppUtils.Date(null, dp.slave_edate)));
                if (api_code.Equals("B378")) l.Add(string.Format("reg_edate='{0}'", AppUtils.Date(null, dp.slave_edate)));
                if (api_code.Equals("B956")) l.Add(string.Format("reg_edate='{0}'", AppUtils.Date(null, dp.slave_edate)));
                if (api_code.Equals("A027")) l.Add(string.Format("reg_edate='{0}'", AppUtils.Date(null, dp.slave_edate)));

                // Carriage returns and a leading "setName=기존세트\n" are stripped, and a setName line
                // is added when none remains; for setName Foo, "setName=기존세트\nopt=1" becomes
                // "setName=Foo\nopt=1".
                dp.setdata = dp.setdata.Replace("\r", "").Replace("setName=기존세트\n","");
                if (!dp.setdata.Contains("setName="))
                    dp.setdata = string.Format("setName={0}\n{1}", dp.setName, dp.setdata);

                // These strings are SQL assignment fragments passed to ChangeState as extra column
                // updates, so each value is escaped here.
                l.Add(string.Format("set_data='{0}'", MySqlHelper.EscapeString(dp.setdata)));
                if (!string.IsNullOrEmpty(dp.reg_type))
                    l.Add(string.Format("type='{0}'", EscapeSqlValue(dp.reg_type)));

                // to_state 에 값이 있으면 토스 자료 넣은것.
                ProdState ps;
                // Enum.Parse throws ArgumentException when the trimmed toState is not a ProdState
                // name, and nothing here catches it.
                if(dp != null && !string.IsNullOrEmpty(dp.toState.Trim())){
                    ps = (ProdState)Enum.Parse(typeof(ProdState), dp.toState.Trim());
                }else{
                    // syncPcode "0" gives 판매중; any other value gives 판매대기.
                    ps = (syncPcode == "0" ? ProdState.판매중 : ProdState.판매대기);
                }                

                // The log is written before the state change, so a log line exists even if
                // ChangeState fails.
                AddProdLog(m, dp.code, logMsg, false);
                // The new state, the extra assignments and the SKU and group values are applied
                // together under the reason "상품 자동 수정".
                ProdProcess.ChangeState(m, dp.site_code, dp.site_id, dp.code, ps, "상품 자동 수정", null, l.ToArray(), true, false, false, dp.sku_code, dp.single_yn, dp.groupkey);
                AddProdCount(m, dp, "수정", 1);
            } else {
                // A failed edit only writes a log line; the slave row is not touched.
                AddProdLog(m, dp.code, string.Format("[실패] {0} 상품수정(ID:{1}/세트:{4}) : 실패 (상품코드:{2}) {3}", AppData.GetSiteName(dp.site_code), dp.site_id, dp.slave_reg_code, dp.msg,dp.setName), false);
            }
            dp.isSavedToDB = true;
        }

        /// <summary>
        /// 작업큐에 샵별 상품재등록작업추가
        /// </summary>
        /// <param name="m"></param>
        /// <param name="working"></param>
        /// <param name="mall"></param>
        /// <param name="setNo">세트번호</param>
        public static void StartRegistReDo(BeatMysql m, DProdWorkingData working, DMall mall, int setNo, string GroupCode, Boolean isHighPriority, Boolean isDuplicate) {
            try {
                //샵정보 
                DShopInfo d = mall.ToDShopInfo();
                d.group_code = GroupCode;
                d.work_type = AppWork.GetWorkType(GroupCode);
                d.isHighPriority = isHighPriority;

                //작업정보정보 
                d.WorkingStartParams = working;
                d.SetNo = setNo.ToString();
                d.action.Add(DAction.상품등록);
                d.prod_codes = (string[])working.codes.Clone();
                if (working.sku_codes != null) {
                    d.sku_codes = (string[])working.sku_codes.Clone();
                }
                // Re-registration carries dummy1 from the working data, where registration carries
                // dummy3.
                d.dummy1 = working.dummy1;
                d.isDuplicate = isDuplicate;

                //상품설정정보 및 필드정보 가져오기
                SetConfigExData(d, mall);
                // The fetch is not retried and has no state filter, unlike registration.
                DataSet proddataSet = ProdProcess.GetProdDataSetForWorking(m, mall, d.prod_codes, d.sku_codes, "");

                proddataSet.Tables[0].Columns.Add("result", typeof(Boolean));
                proddataSet.Tables[0].Columns.Add("result_error", typeof(String));
                proddataSet.Tables[0].Columns.Add("result_error_code", typeof(string));
                proddataSet.Tables[0].TableName = "data";

                //데이터셋에 api선택정보 추가/ 상품설정/세트를 포함시켜줌.
                DataTable tApi = AppWork.GetAPIDataTable();
                tApi.AcceptChanges();
                proddataSet.Tables.Add(tApi.Copy());
                if (AppData.MallTable == null) AppData.GetMallTable();
                AppData.MallTable.AcceptChanges();
                proddataSet.Tables.Add(AppData.MallTable.Copy());

                //세트
                DataTable dt_set = new DataTable();
                Boolean global_yn = (d.global_yn.Equals("1")) ? false : true; // 셀러용 세트(1) 관리용 세트(전체(0) / 나머지몰(2)) 분류
                if (setNo > 0) {
                    dt_set = AppUtils.JsonDecodePHP2DataTable(AppData.AmpWeb.LoadProdSet(AppData.User.AMPKey, AppData.User.ProgramCode, setNo, global_yn), "data_set");
                    dt_set.AcceptChanges();
                    proddataSet.Tables.Add(dt_set.Copy());
                    d.Desc = string.Format("세트명: {0}", dt_set.Rows[0]["name"]);
                }
                else {
                    //세트가 지정되어있지 않는 경우 기존 세트 그대로 등록
                    d.Desc = string.Format("세트명: 기존세트사용");
                }

                // 데이터셋에 워킹수행에 필요한 데이터를 미리 담아 둔다. - 마스터DB에서 가져오는 방식에서 tempDB에서 가져오는 방식으로 변경으로 인한 수정
                proddataSet.AcceptChanges();
                d.DataDataSet = proddataSet.Copy();
                d.DataDataSet.AcceptChanges();
                // The first action slot becomes 상품재등록, which is queued directly rather than as a
                // temporary action.
                d.action[0] = DAction.상품재등록;
                AppWork.AddWork(d);

                working = null;
                tApi.Dispose();
                dt_set.Dispose();
                proddataSet.Dispose();
            } catch (Exception ex) {
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// 판매채널별 상품재등록결과반영
        /// </summary>
        /// <param name="m"></param>
        /// <param name="dp"></param>
        public static void ProcRegistReDo(BeatMysql m, DProdWorkingCompleteData dp, string syncPcode) {
            // The flag is set at the end, so an exception leaves the result unmarked for a later
            // call.
            if (dp.isSavedToDB) return;
            if (dp.state == DProdWorkingCompleteState.성공) {
                // The success log is written before the save here, the reverse of ProcRegistDo,
                // and carries no message text.
                string logMsg = string.Format("[완료] {0} 상품재등록(ID:{1}/세트:{2}) : 성공 (상품코드:{3})", AppData.GetSiteName(dp.site_code), dp.site_id, dp.setName, dp.slave_reg_code);
                AddProdLog(m, dp.code, logMsg, false);
                ProcRegistReDoSave(m, dp, syncPcode, logMsg);
                AddProdCount(m, dp, "재등록", 1);
            } else {
                
                // As in ProcRegistDo, a failure is still saved when toState is non-blank and its
                // untrimmed text exactly names a ProdState.
                if (dp != null && !string.IsNullOrEmpty(dp.toState.Trim()) && Enum.GetNames(typeof(ProdState)).Contains(dp.toState)){
                    string logMsg = string.Format("[부분실패] {0} 상품등록(ID:{1}/세트:{2}) : 부분실패 (상품코드:{3}) {4}", AppData.GetSiteName(dp.site_code), dp.site_id, dp.setName, dp.slave_reg_code, dp.msg);
                    ProcRegistReDoSave(m, dp, syncPcode, logMsg);
                }
                // The failure log follows a partial-failure save too, so both lines appear for
                // that case.
                AddProdLog(m, dp.code, string.Format("[실패] {0} 상품재등록실패(ID:{1}/세트:{4}) : 실패 (상품코드{2}) {3}", AppData.GetSiteName(dp.site_code), dp.site_id, dp.slave_reg_code, dp.msg, dp.setName), false);
            }
            dp.isSavedToDB = true;
        }

        /// <summary>
        /// Updates the last set name, then applies the new reg codes, dates and state to the
        /// existing slave row through ChangeState.
        /// </summary>
        private static void ProcRegistReDoSave(BeatMysql m, DProdWorkingCompleteData dp, string syncPcode, string msg) {
            ProdProcess.UpdateLastSetName(m, dp.code, dp.site_code, dp.site_id, dp.setName);
            List<string> l = new List<string>();

            //.Net SSL 통신 문제로 인해 API 연동이 안되는 상품은 계속 API 연동 시간이 갱신이 되도록 reg_edate 컬럼 업데이트 쿼리 생성
            //reg_code 는 C002에서 떼는위치가 변경되어서 몰마다의 순서 하드코딩을 다 지우고 처리함.
            l.Add(string.Format("reg_edate='{0}'", AppUtils.Date(null, dp.slave_edate)));
            // set_data is always prefixed with the setName line, with no stripping of an older
            // prefix as ProcEditDo does.
            l.Add(string.Format("set_data='{0}'", MySqlHelper.EscapeString(string.Format("setName={0}\n{1}", dp.setName, dp.setdata))));
            l.Add(string.Format("reg_code='{0}'", EscapeSqlValue(dp.slave_reg_code)));
            l.Add(string.Format("reg_code_sub='{0}'", EscapeSqlValue(dp.slave_reg_code_sub)));
            // A sell term of 0 leaves reg_sell_term unchanged; any other value overwrites it.
            if (Convert.ToString(dp.reg_sell_term) != "0") {
                l.Add(string.Format("reg_sell_term='{0}'", Convert.ToString(dp.reg_sell_term)));
            }
            if (!string.IsNullOrEmpty(dp.reg_type)) {
                l.Add(string.Format("type='{0}'", EscapeSqlValue(dp.reg_type)));
            }

            // to_state 에 값이 있으면 토스 자료 넣은것.
            ProdState ps;
            // Enum.Parse throws ArgumentException for a non-blank toState that is not a ProdState
            // name; with no toState, syncPcode "0" gives 판매중 and anything else 판매대기.
            if (dp != null && !string.IsNullOrEmpty(dp.toState.Trim())){
                ps = (ProdState)Enum.Parse(typeof(ProdState), dp.toState.Trim());
            }else{
                ps = (syncPcode == "0" ? ProdState.판매중 : ProdState.판매대기);
            }
            
            // All collected assignments and the chosen state are applied together under the reason
            // "상품 자동 재등록".
            ProdProcess.ChangeState(m, dp.site_code, dp.site_id, dp.code, ps, "상품 자동 재등록", null, l.ToArray(), true, false, false, dp.sku_code, dp.single_yn, dp.groupkey);
        }
    }
}
