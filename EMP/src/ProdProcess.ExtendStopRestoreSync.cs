/*
 * Builds background work jobs for a mall (extension, temporary sold-out, restore, sync, gallery)
 * and writes each job's result back to the database. Each Start method fills a DShopInfo from the
 * mall, copies the product codes, and packs a DataSet for the worker. That DataSet holds the
 * product rows as table "data" with result columns added, then a copy of the API table, then a
 * copy of the shared AppData.MallTable. It sets action[0] to the job's working action and hands
 * the job to AppWork.AddWork. Each Proc method takes one completion record and returns at once if
 * it is already saved. On success it updates the slave, detail or master tables, writes product
 * logs and changes the state; on failure it only logs. Then it sets isSavedToDB, so a repeated
 * call for the same record does nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Principal;
using System.Linq;
using System.Data;
using System.Diagnostics;

using CommonLib;
using CommonData;

using EMP.Ext;

using EMPServer;

using Renci.SshNet;
using Renci.SshNet.Sftp;
using Newtonsoft.Json.Linq;
using MySql.Data.MySqlClient;

namespace EMP
{
    public partial class ProdProcess
    {
        #region 상품연장
        /// <summary>
        /// Queues one extension job for one mall. The number of days travels in dummy1 and is also
        /// shown in Desc. Any exception is written to the console and swallowed, so the caller
        /// cannot tell that no job was queued.
        /// </summary>
        public static void StartExtentDo(BeatMysql m, DProdWorkingData working, DMall mall, int extentsDay, string GroupCode, bool isHighPriority, bool isDuplicate)
        {
            try
            {
                DShopInfo w = mall.ToDShopInfo();
                w.group_code = GroupCode;
                w.work_type = AppWork.GetWorkType(GroupCode);
                w.isHighPriority = isHighPriority;
                w.WorkingStartParams = working;
                w.SetNo = "";
                // The action list gets one entry here, so the later action[0] assignment has an
                // element to replace.
                w.action.Add(DAction.Start);
                // The arrays are cloned, so later changes to the caller's working.codes or
                // sku_codes do not reach the queued job.
                w.prod_codes = (string[])working.codes.Clone();
                // sku_codes is optional. When it is null, w.sku_codes keeps the value set by
                // ToDShopInfo.
                if (working.sku_codes != null)
                    w.sku_codes = (string[])working.sku_codes.Clone();
                w.dummy1 = extentsDay;
                w.Desc = string.Format("연장기간: {0}", w.dummy1);
                w.isDuplicate = isDuplicate;

                // The first table of this DataSet becomes the "data" table, and the worker fills
                // the three result columns row by row. The final table order is data, then API
                // table, then mall table.
                DataSet wds = ProdProcess.GetProdDataSetForWorkingSimple(m, mall, w.prod_codes, w.sku_codes);
                wds.Tables[0].Columns.Add("result", typeof(bool));
                wds.Tables[0].Columns.Add("result_error", typeof(string));
                wds.Tables[0].Columns.Add("result_error_code", typeof(string));
                wds.Tables[0].TableName = "data";

                DataTable apiDt = AppWork.GetAPIDataTable();
                // AcceptChanges before Copy makes the copied rows Unchanged instead of Added,
                // because Copy keeps row states.
                apiDt.AcceptChanges();
                wds.Tables.Add(apiDt.Copy());

                // The mall table is a shared static that is loaded on first use. AcceptChanges on
                // the next line therefore changes that shared instance too.
                if (AppData.MallTable == null)
                    AppData.GetMallTable();
                AppData.MallTable.AcceptChanges();
                wds.Tables.Add(AppData.MallTable.Copy());

                wds.AcceptChanges();

                // The job gets its own copy of the DataSet, so disposing wds at the end does not
                // affect the queued data.
                w.DataDataSet = wds.Copy();
                w.DataDataSet.AcceptChanges();

                // The Start placeholder is replaced with Sending only after the DataSet is
                // complete, right before queueing.
                w.action[0] = DAction.Sending;
                AppWork.AddWork(w);


                working = null;
                apiDt.Dispose();
                wds.Dispose();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Records the result of one extension. syncPcode chooses the new state: "0" gives
        /// ProdState.판매중 and any other value gives ProdState.전송.
        /// </summary>
        public static void ProcExtentDo(BeatMysql m, DProdWorkingCompleteData dp, string syncPcode)
        {
            // This guard makes a second call with the same record a no-op, because the flag is set
            // at the end on both paths.
            if (dp.isSavedToDB)
                return;

            if (dp.state == DProdWorkingCompleteState.Success)
            {
                Dictionary<string, string> slave = new Dictionary<string, string>();
                // The new end date from dp.slave_edate is formatted and stored as reg_edate on the
                // slave row matching both the product code and the slave reg_code.
                slave["reg_edate"] = AppUtils.Date(null, dp.slave_edate);

                m.Update(AppData.TB_ShopSlave, slave, String.Format("code='{0}' and reg_code='{1}'", EscapeSqlValue(dp.code), EscapeSqlValue(dp.slave_reg_code)));
               
                // The placeholders are out of order: {4} (the new end date) appears before {3}
                // (the worker message), so the text reads date first and message last.
                string msg = String.Format("[완료] {0} 상품연장(ID:{1}) : 성공 (상품코드:{2}) → 종료일: {4}로 연장완료 {3}", AppData.GetSiteName(dp.site_code), dp.site_id, dp.slave_reg_code, dp.msg, slave["reg_edate"]);
                ProdProcess.AddProdLog(m, dp.code, msg, false);

                // For example, syncPcode "0" moves the product to 판매중 and "1" moves it to 전송.
                // sku_code, single_yn and groupkey are passed on as they stand.
                ProdProcess.ChangeState(m, dp.site_code, dp.site_id, dp.code, syncPcode == "0" ? ProdState.판매중 : ProdState.전송, "상품 자동 연장", null, null, true, false, false, dp.sku_code, dp.single_yn, dp.groupkey);
                // Only successful extensions add to the "연장" count.
                ProdProcess.AddProdCount(m, dp, "연장", 1);
            }
            else
            {
                ProdProcess.AddProdLog(m, dp.code, String.Format("[실패] {0} 상품연장실패(ID:{1}/{2}) : {3}", AppData.GetSiteName(dp.site_code), dp.site_id, dp.slave_reg_code, dp.msg), false);
            }

            dp.isSavedToDB = true;
        }


        /// <summary>
        /// Starts one work job for every mall in the user's list, each with the group code returned
        /// for "일괄일시품절". The same working object is passed to every call.
        /// </summary>
        public static void StartStopAllDo(BeatMysql m, DProdWorkingData working)
        {
            AppData.User.Malls.ForEach(o =>
            {
                ProdProcess.StartWokingDo(working, o, 0, AppWork.GetGroupCode("일괄일시품절", true), false, true);
            });
        }

        /// <summary>
        /// Queues a temporary sold-out job. The DataSet is built the same way as for extension,
        /// with two differences: it uses the full GetProdDataSetForWorking query with an empty last
        /// argument, and it carries no day count or description.
        /// </summary>
        public static void StartStopDo(BeatMysql m, DProdWorkingData working, DMall mall, string GroupCode, bool isHighPriority, bool isDuplicate)
        {
            try
            {
               
                DShopInfo w = mall.ToDShopInfo();
                w.group_code = GroupCode;
                w.work_type = AppWork.GetWorkType(GroupCode);
                w.isHighPriority = isHighPriority;
                w.WorkingStartParams = working;
                w.SetNo = "";
                w.action.Add(DAction.Start);
                w.prod_codes = (string[])working.codes.Clone();
                if (working.sku_codes != null)
                    w.sku_codes = (string[])working.sku_codes.Clone();
                w.isDuplicate = isDuplicate;

                // The full query variant is used here, unlike extension and sync, which use the
                // Simple one. The data table's layout therefore follows that query.
                DataSet wds = GetProdDataSetForWorking(m, mall, w.prod_codes, w.sku_codes,"");
                wds.Tables[0].Columns.Add("result", typeof(bool));
                wds.Tables[0].Columns.Add("result_error", typeof(string));
                wds.Tables[0].Columns.Add("result_error_code", typeof(string));
                wds.Tables[0].TableName = "data";

                DataTable apiDt = AppWork.GetAPIDataTable();
                apiDt.AcceptChanges();
                wds.Tables.Add(apiDt.Copy());

                if (AppData.MallTable == null)
                    AppData.GetMallTable();
                
                AppData.MallTable.AcceptChanges();
                wds.Tables.Add(AppData.MallTable.Copy());
                wds.AcceptChanges();

                w.DataDataSet = wds.Copy();
                w.DataDataSet.AcceptChanges();

                // Stoping is the action the worker reads to run a sold-out job.
                w.action[0] = DAction.Stoping;
                AppWork.AddWork(w);

                working = null;
                apiDt.Dispose();
                wds.Dispose();

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Records the result of a sold-out job. On success it logs and sets ProdState.일시품절. Unlike
        /// extension, it touches no slave columns and adds no count.
        /// </summary>
        public static void ProcStopDo(BeatMysql m, DProdWorkingCompleteData dp)
        {
            if (dp.isSavedToDB)
                return;

            if (dp.state == DProdWorkingCompleteState.Success)
            {
                string msg = String.Format("[완료] {0} 상품일시품절(ID:{1}) : 성공 (상품코드:{2}) {3}", AppData.GetSiteName(dp.site_code), dp.site_id, dp.slave_reg_code, dp.msg);
                ProdProcess.AddProdLog(m, dp.code, msg, false);

                // The target state is fixed to 일시품절 no matter what state the product had before.
                ProdProcess.ChangeState(m, dp.site_code, dp.site_id, dp.code, ProdState.일시품절, "상품 자동 일시품절", null, null, true, false, false, dp.sku_code, dp.single_yn, dp.groupkey);
            }
            else
            {
                ProdProcess.AddProdLog(m, dp.code, String.Format("[실패] {0} 상품일시품절실패(ID:{1}/{2}) : {3}", AppData.GetSiteName(dp.site_code), dp.site_id, dp.slave_reg_code, dp.msg), false);
            }

            dp.isSavedToDB = true;
        }
        #endregion

        #region 일시품절복구
        /// <summary>
        /// Queues a restore job from temporary sold-out, built the same way as StartStopDo but with
        /// action Resoteing.
        /// </summary>
        public static void StartRestoreDo(BeatMysql m, DProdWorkingData working, DMall mall, string GroupCode, bool isHighPriority, bool isDuplicate)
        {
            try
            {
                DShopInfo w = mall.ToDShopInfo();
                w.group_code = GroupCode;
                w.work_type = AppWork.GetWorkType(GroupCode);
                w.isHighPriority = isHighPriority;
                w.WorkingStartParams = working;
                w.SetNo = "";
                w.action.Add(DAction.Start);
                w.prod_codes = (string[])working.codes.Clone();
                if (working.sku_codes != null)
                    w.sku_codes = (string[])working.sku_codes.Clone();
                w.isDuplicate = isDuplicate;

                DataSet wds = GetProdDataSetForWorking(m, mall, w.prod_codes, w.sku_codes,"");
                wds.Tables[0].Columns.Add("result", typeof(bool));
                wds.Tables[0].Columns.Add("result_error", typeof(string));
                wds.Tables[0].Columns.Add("result_error_code", typeof(string));
                wds.Tables[0].TableName = "data";

                DataTable apiDt = AppWork.GetAPIDataTable();
                apiDt.AcceptChanges();
                wds.Tables.Add(apiDt.Copy());

                if (AppData.MallTable == null)
                    AppData.GetMallTable();
                AppData.MallTable.AcceptChanges();
                wds.Tables.Add(AppData.MallTable.Copy());
                wds.AcceptChanges();

                w.DataDataSet = wds.Copy();
                w.DataDataSet.AcceptChanges();

                // Resoteing is the action that sends this job to the restore path in the worker.
                w.action[0] = DAction.Resoteing;
                AppWork.AddWork(w);

                working = null;
                apiDt.Dispose();
                wds.Dispose();

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Records the result of a restore. It may update the slave end date, logs the result, and
        /// then chooses between 수정대기 and a normal return to 판매중 or 전송.
        /// </summary>
        public static void ProcRestoreDo(BeatMysql m, DProdWorkingCompleteData dp, string syncPcode)
        {
            if (dp.isSavedToDB)
                return;

            if (dp.state == DProdWorkingCompleteState.Success)
            {
                Dictionary<string, string> slave = new Dictionary<string, string>();

                string msg = String.Format("[완료] {0} 일시품절복구(ID:{1}) : 성공 (상품코드:{2}) {3}", AppData.GetSiteName(dp.site_code), dp.site_id, dp.slave_reg_code, dp.msg);

                // The end date is written only when it does not format to "0001-01-01 00:00:00".
                // An unset date therefore never overwrites the stored reg_edate.
                slave["reg_edate"] = AppUtils.Date(null, dp.slave_edate);

                if (slave["reg_edate"].ToString() != "0001-01-01 00:00:00")
                {
                    m.Update(AppData.TB_ShopSlave, slave, String.Format("code='{0}' and reg_code='{1}'", EscapeSqlValue(dp.code), EscapeSqlValue(dp.slave_reg_code)));
                }

                AddProdLog(m, dp.code, msg, false);

                bool isStateNotChange = false;
                // The mall's amp_state_notChange flag is read from the shared mall table. A
                // missing row, a missing primary key or a missing column throws, the throw is
                // swallowed, and the flag stays false.
                try
                {
                    isStateNotChange = AppData.MallTable.Rows.Find(dp.site_code)["amp_state_notChange"].ToString() == "1";
                }
                catch { }

                // The product goes to 수정대기 in two cases: it was edited after its slave state date
                // while the mall flag is off and syncPcode is "0", or the worker asked for 수정대기
                // through toState. For example, with syncPcode "1" and toState "판매중", the else
                // branch runs and the product goes to 전송.
                if ((EMP.ProdProcess.IsEdtiedEdateThenStateDate(m, dp.code, dp.site_code, dp.site_id, dp.slave_reg_code) && !isStateNotChange && syncPcode == "0") || dp.toState.Equals("수정대기"))
                {
                    ProdProcess.ChangeState(m, dp.site_code, dp.site_id, dp.code, ProdState.수정대기, "상품 자동 일시품절 복구(품절기간중 상품정보 변동 있어 수정대기로 변경됨)", null, null, true, true, false, dp.sku_code, dp.single_yn, dp.groupkey);
                }
                else
                {
                    // Only this branch passes a one-element ProdState.일시품절 array to ChangeState.
                    // The 수정대기 branch passes null in that position.
                    ProdProcess.ChangeState(m, dp.site_code, dp.site_id, dp.code, syncPcode == "0" ? ProdState.판매중 : ProdState.전송, "상품 자동 일시품절 복구", new ProdState[] { ProdState.일시품절 }, null, true, false, false, dp.sku_code, dp.single_yn, dp.groupkey);

                }
            }
            else
            {
                ProdProcess.AddProdLog(m, dp.code, String.Format("[실패] {0} 일시품절복구실패(ID:{1}/{2}) : {3}", AppData.GetSiteName(dp.site_code), dp.site_id, dp.slave_reg_code, dp.msg), false);
            }

            dp.isSavedToDB = true;
        }
        #endregion
        /// <summary>
        /// Returns true when the product's edate in TB_Shop is later than slave_state_date on the
        /// matching TB_ShopDetailMall row. If either value is NULL, MySQL's if() yields 0. Any
        /// exception from the query returns false.
        /// </summary>
        public static bool IsEdtiedEdateThenStateDate(BeatMysql m, string code, string site_code, string site_id, string site_reg_code)
        {
            try
            {
                return m.SelectFieldQuery(String.Format("select if((select edate from {0} where code='{2}') > slave_state_date, 1 , 0 ) as bo from {1} where code = '{2}' and site_code = '{3}' and site_id = '{4}' and slave_reg_code = '{5}'", AppData.TB_Shop, AppData.TB_ShopDetailMall, EscapeSqlValue(code), EscapeSqlValue(site_code), EscapeSqlValue(site_id), EscapeSqlValue(site_reg_code))).Equals("1");
            }
            catch {
                return false;
            }
        }

        #region 동기화
        /// <summary>
        /// Queues a sync job. It adds a syncCode column to the data table for the worker to fill,
        /// and passes the list of fields to sync and the starting state as a string.
        /// </summary>
        public static void StartSyncDo(BeatMysql m, DProdWorkingData working, DMall mall, string[] syncList, string GroupCode, bool isHighPriority)
        {
            try
            {
                DShopInfo w = mall.ToDShopInfo();
                w.group_code = GroupCode;
                w.work_type = AppWork.GetWorkType(GroupCode);
                w.isHighPriority = isHighPriority;
                w.action.Add(DAction.Start);
                w.fromState = working.fromState.ToString();
                w.prod_codes = (string[])working.codes.Clone();
                if (working.sku_codes != null)
                    w.sku_codes = (string[])working.sku_codes.Clone();
                DataSet wds = ProdProcess.GetProdDataSetForWorkingSimple(m, mall, w.prod_codes, w.sku_codes);
                wds.Tables[0].Columns.Add("result", typeof(bool));
                wds.Tables[0].Columns.Add("result_error", typeof(string));
                wds.Tables[0].Columns.Add("result_error_code", typeof(string));
                // This column exists only in sync jobs. ProcSyncDo later reads the worker's value
                // through dp.syncCode and writes it as the new reg_code.
                wds.Tables[0].Columns.Add("syncCode", typeof(string));
                wds.Tables[0].TableName = "data";

                DataTable apiDt = AppWork.GetAPIDataTable();
                apiDt.AcceptChanges();
                wds.Tables.Add(apiDt.Copy());

                if (AppData.MallTable == null)
                    AppData.GetMallTable();
                AppData.MallTable.AcceptChanges();
                wds.Tables.Add(AppData.MallTable.Copy());

                wds.AcceptChanges();

                w.DataDataSet = wds.Copy();
                // syncList is attached to the job, so the worker and ProcSyncDo work from the same
                // field names.
                w.syncList = syncList;

                w.action[0] = DAction.Syncing;
                AppWork.AddWork(w);

                working = null;
                apiDt.Dispose();
                wds.Dispose();

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Writes a sync result back. Requested fields are split into slave-table fields and
        /// detail-table fields. For site B118, extra paths write detail content, images, options
        /// and master prices, which can also push other malls to 수정대기. Finally the slave and detail
        /// updates are filtered by the mall's sync rule, and logs are written.
        /// </summary>
        public static void ProcSyncDo(BeatMysql m, DProdSyncWorkingCompleteData dp, string[] syncList, string fromState)
        {
            if (dp.isSavedToDB)
                return;

            if (dp.state == DProdWorkingCompleteState.Success)
            {
                string msg = String.Format("[완료] {0} 상품동기화(ID:{1}) : 성공 (상품코드:{2}) {3}", AppData.GetSiteName(dp.site_code), dp.site_id, dp.slave_reg_code, dp.msg);


                // For users with Pritavex or brivoto, a B118 result whose row is not in the 판매중
                // state is logged as a failure and marked saved, and nothing else is written.
                if (AppData.User.Pritavex || AppData.User.brivoto)
                {
                    if ((dp.site_code == "B118") && (!dp.row["state"].Equals(AppUtils.GetEnumDescription(ProdState.판매중))))
                    {
                        AddProdLog(m, dp.code, String.Format(@"[실패] {0} 상품동기화 실패(ID:{1}/{2}) : {3}", AppData.GetSiteName(dp.site_code), dp.site_id, dp.slave_reg_code, "현재 판매중인 상품이 아닙니다. (동기화 제외)"), false);
                        dp.isSavedToDB = true;
                        return;
                    }
                }

                // Fields listed in neither array are handled only by the B118 branches below, or
                // ignored. For example, syncList {"state","site_stock","name"} gives slave
                // {"state"} and detail {"site_stock"}, and "name" is used only by the B118 master
                // path.
                string[] slave_feild = { "state", "type", "reg_fee", "reg_edate", "reg_sell_term" };
                string[] detail_feild = { "site_sprice", "site_stock", "name3", "deliv2", "deliv_fee2" };

                string[] slaveSyncList = syncList.Cast<string>().Where(o => slave_feild.Contains(o)).ToArray();
                string[] detailSyncList = syncList.Cast<string>().Where(o => detail_feild.Contains(o)).ToArray();


                List<string> updateMsg = new List<string>();

                //상세 정보
                if (AppData.User.brivoto)
                {
                    // This path is only for brivoto users and only for B118: content and img1 are
                    // written into TB_ShopDetail for the product code.
                    if (dp.site_code == "B118")
                    {
                        string[] d_feild = { "content", "img1" };
                        string[] detailSyncListPatch = syncList.Cast<string>().Where(o => d_feild.Contains(o)).ToArray();
                        if (detailSyncListPatch.Length >= 1)
                        {
                            Dictionary<string, string> detail = new Dictionary<string, string>();

                            foreach (string dd in detailSyncListPatch)
                            {
                                if (dd == "img1")
                                {
                                    // The same source image is stored twice, as img1 under
                                    // number+"1" and as img5 under number+"5". For example, number
                                    // "1234" gives "12341" and "12345". Every exception in this
                                    // block is swallowed, so the collected columns can be partial.
                                    try
                                    {
                                        string sysnc_img = dp.row[dd];
                                        if (!String.IsNullOrEmpty(sysnc_img))
                                        {
                                            string sql = String.Format("select a.number,b.img1,b.img5 from {0} as a,{1} as b where a.code=b.code and a.code='{2}'",AppData.TB_Shop, AppData.TB_ShopDetail, EscapeSqlValue(dp.code));

                                            using (var ds = m.GetDataSet(sql, AppData.TB_ShopDetail))
                                            {
                                                if (ds.Tables[0].Rows.Count > 0)
                                                {
                                                    var number = ds.Tables[0].Rows[0]["number"].ToString();
                                                    string filename = "";
                                                    if (ds.Tables[0].Rows[0]["img1"].ToString() != "")
                                                    {
                                                        DelImage(ds.Tables[0].Rows[0]["img1"].ToString());
                                                        // The column is cleared right after the old file is
                                                        // deleted. If SaveImage then returns an empty name,
                                                        // the row no longer points to the deleted file.
                                                        detail[dd] = "";
                                                    }
                                                    filename = SaveImage(sysnc_img, number + "1");

                                                    if (!String.IsNullOrEmpty(filename))
                                                    {
                                                        detail[dd] = filename;
                                                    }

                                                    if (ds.Tables[0].Rows[0]["img5"].ToString() != "")
                                                    {
                                                        DelImage(ds.Tables[0].Rows[0]["img5"].ToString());
                                                        detail["img5"] = "";
                                                    }
                                                    filename = SaveImage(sysnc_img, number + "5");

                                                    if (!String.IsNullOrEmpty(filename))
                                                    {
                                                        detail["img5"] = filename;
                                                    }
                                                    updateMsg.Add(String.Format("{0}(이)가 변경됨", EMP.Ext.TableDefine.Instance.GetName("PROD_SYNC", dd)));
                                                }
                                            }
                                           
                                        }
                                    }
                                    catch { }
                                }
                                else
                                {
                                    detail[dd] = dp.row[dd];
                                    updateMsg.Add(String.Format("{0}(이)가 변경됨", EMP.Ext.TableDefine.Instance.GetName("PROD_SYNC", dd)));
                                }

                            }
                            // One update writes every collected detail column for the product
                            // code.
                            m.Update(AppData.TB_ShopDetail, detail, String.Format("code='{0}'", EscapeSqlValue(dp.code)));
                        }


                        //옵션
                        string[] o_feild = { "popt" };
                        // Syncing popt replaces every option row except type ADDOPT, then
                        // reinserts rows from the JSON opt_datas array.
                        if (syncList.Cast<string>().Where(o => o_feild.Contains(o)).ToArray().Length >= 1)
                        {
                            m.Delete(AppData.TB_ShopOpt, String.Format("code='{0}' and {1}", EscapeSqlValue(dp.code), "type !='ADDOPT'"));

                            JObject jPopt = new JObject();
                            Dictionary<string, string> d;
                            // An empty popt string leaves the options deleted with none
                            // reinserted. jPopt stays empty, so the opt_type update below is
                            // skipped.
                            if (dp.row["popt"].Trim() != "")
                            {
                                jPopt = JObject.Parse(dp.row["popt"]);

                                d = new Dictionary<string, string>();
                                d["code"] = dp.code;
                                d["wdate"] = DateTime.Today.ToString("yyyy-MM-dd");

                                // rid numbers the inserted option rows from 1 in array order.
                                int opt_index = 1;

                                // Every element of opt_datas must be a JSON object for this cast.
                                // The same dictionary is reused, so a key from an earlier entry
                                // keeps its value in later inserts unless a later entry overwrites
                                // it.
                                foreach (JObject x in jPopt["opt_datas"])
                                {
                                    d["rid"] = opt_index.ToString();

                                    foreach (var y in x)
                                    {
                                        d[y.Key] = y.Value.ToString();
                                    }

                                    m.Insert(AppData.TB_ShopOpt, d);
                                    opt_index++;
                                }
                            }

                            // opt_type and opt_type_select are copied to TB_Shop only when both
                            // keys are present.
                            if (jPopt["opt_type"] != null && jPopt["opt_type_select"] != null)
                            {
                                d = new Dictionary<string, string>();

                                d["opt_type"] = jPopt["opt_type"].ToString();
                                d["opt_type_select"] = jPopt["opt_type_select"].ToString();

                                m.Update(AppData.TB_Shop, d, String.Format("code='{0}'", EscapeSqlValue(dp.code)));
                            }

                            updateMsg.Add(String.Format("{0} 상품 동기화(ID:{1}) 기능으로 {2}", AppData.GetSiteName(dp.site_code), dp.site_id, "옵션 변경됨"));
                        }


                        // A change to options, name, image or content forces the row to 수정대기.
                        // "state" is removed from the slave list, so the incoming state is not
                        // written over it.
                        string[] sync_feild = { "popt", "name", "img1", "content" };
                        if (syncList.Cast<string>().Where(o => sync_feild.Contains(o)).ToArray().Length >= 1)
                        {
                            dp.row["state"] = AppUtils.GetEnumDescription(ProdState.수정대기);
                            slaveSyncList = slaveSyncList.Where(o => o != "state").ToArray();
                        }
                    }
                }

                //마스터 정보
                if (AppData.User.Pritavex || AppData.User.brivoto)
                {
                    // For B118 with either user flag, the sale price is taken out of the generic
                    // detail update. It is written to TB_Shop as sprice, and to the other malls in
                    // the loop below.
                    if (dp.site_code == "B118")
                    {
                        string[] master_feild = { "site_sprice", "nprice", "wprice1", "name" };

                        string[] masterSyncList = syncList.Cast<string>().Where(o => master_feild.Contains(o)).ToArray();
                        detailSyncList = detailSyncList.Where(o => o != "site_sprice").ToArray();

                        if (masterSyncList.Length > 0)
                        {
                            Dictionary<string, string> shop = new Dictionary<string, string>();
                            // The old nprice, wprice1 and name values are read only so the default
                            // case can log numeric fields whose value actually changed.
                            Dictionary<string, string> before = GetProdData(m, dp.code, new string[] { "nprice", "wprice1", "name" });

                            foreach (string mm in masterSyncList)
                            {
                                switch (mm)
                                {
                                    case "site_sprice":
                                        shop["sprice"] = dp.row[mm];
                                        break;
                                    case "name":
                                        shop[mm] = dp.row[mm];

                                        Dictionary<string, string> temp = new Dictionary<string, string>();
                                        temp["name3"] = shop[mm];
                                        // The new name is also copied into name3 on every
                                        // TB_ShopDetailMall row of this product.
                                        m.Update(AppData.TB_ShopDetailMall, temp, String.Format("code='{0}'", EscapeSqlValue(dp.code)), false, 1, 500);

                                        updateMsg.Add(String.Format("{0}이 ({1}) 로 변경됨", EMP.Ext.TableDefine.Instance.GetName("PROD_SYNC", mm), shop[mm]));
                                        break;
                                    default:
                                        shop[mm] = dp.row[mm];
                                        if (before[mm] != shop[mm])
                                        {
                                            updateMsg.Add(String.Format("{0}가 ({1:N0}) 로 변경됨", EMP.Ext.TableDefine.Instance.GetName("PROD_SYNC", mm), Convert.ToDouble(shop[mm])));
                                        }
                                        break;
                                }
                            }
                            before = null;
                            m.Update(AppData.TB_Shop, shop, String.Format("code='{0}'", EscapeSqlValue(dp.code)), false, 1, 500);
                        }

                        // This block runs when the price was synced or when any earlier step added
                        // a change message, including the brivoto detail and option messages.
                        if (masterSyncList.Contains("site_sprice") || updateMsg.Count > 0)
                        {
                            UpdateDefaultShopDetailMallAll(m, ProdState.판매대기, new string[] { dp.code }, false);

                            bool spUpdate = false;
                            bool temp = false;
                            Dictionary<string, string> sp = new Dictionary<string, string>();

                            sp["site_sprice"] = dp.row["site_sprice"];
                            
                            // For each master mall with AutoProd "1", the price is updated only on
                            // rows where it differs. When price is in the sync list, spUpdate is
                            // reassigned on every pass. A mall moves from 판매중 to 수정대기 when there
                            // are change messages or its price row changed.
                            AppData.User.MasterMalls.Where(o => o.AutoProd == "1").ToList().ForEach(o =>
                            {
                                if (masterSyncList.Contains("site_sprice"))
                                {
                                    spUpdate = m.UpdateReturn(AppData.TB_ShopDetailMall, sp, String.Format("code='{0}' and site_code='{1}' and site_id='{2}' and site_sprice!='{3}'", EscapeSqlValue(dp.code), EscapeSqlValue(o.Code), EscapeSqlValue(o.ID), EscapeSqlValue(sp["site_sprice"]))) > 0;

                                }

                                if (updateMsg.Count > 0 || spUpdate)
                                {
                                    temp = ChangeState(m, o.Code, o.ID, dp.code, ProdState.수정대기, "상품 동기화", new ProdState[] { ProdState.판매중 }, null, true, true, false, "", "", "");

                                    // When the B118 mall's state change succeeds, the local
                                    // fromState becomes 수정대기. The slave-state check further down
                                    // then drops an incoming 판매중.
                                    if (temp && o.Code == "B118")
                                    {
                                        fromState = "수정대기";
                                    }
                                }
                            });

                            // The price message is added only after the loop. A price change alone
                            // therefore moves only the malls whose price row actually changed, not
                            // every mall.
                            if (masterSyncList.Contains("site_sprice"))
                            {
                                updateMsg.Add(String.Format("판매가격이 ({0:N0}) 로 변경됨", Convert.ToDouble(sp["site_sprice"])));
                            }

                            if (updateMsg.Count > 0)
                            {
                                AddProdLog(m, dp.code, String.Format("{0} 상품 동기화(ID:{1}) 기능으로 {2}", AppData.GetSiteName(dp.site_code), dp.site_id, String.Join("\n", updateMsg.ToArray())), false);
                            }
                        }

                    }
                }

                // First() throws when no master mall has this site code. The sync rule then limits
                // which requested fields may be written.
                string StateRegist = AppData.User.MasterMalls.Where(o => o.Code == dp.site_code).First().StateRegist;
                string[] syncRule = getProdSyncRule(dp.site_code, StateRegist);

                if (slaveSyncList.Length > 0)
                {
                    Dictionary<string, string> slave = new Dictionary<string, string>();
                    // state_date is always set to now, so every slave update stamps it even when
                    // no other field passes the rule.
                    slave["state_date"] = AppUtils.Date(null, DateTime.Now);
                    foreach (string sl in slaveSyncList)
                    {
                      if (dp.row.ContainsKey(sl) && syncRule.Contains(sl)) 
                        {
                            slave[sl] = dp.row[sl];
                        }
                    }

                    if (!string.IsNullOrEmpty(dp.syncCode))
                    {
                        slave["reg_code"] = dp.syncCode;
                    }

                    // An incoming 판매중 is dropped when the product started in 수정대기 or 취소대기, so that
                    // pending state is kept.
                    if (slave.ContainsKey("state") && slave["state"] == AppUtils.GetEnumDescription(ProdState.판매중))
                    {
                        if (fromState.Equals("수정대기") || fromState.Equals("취소대기"))
                        {
                            slave.Remove("state");
                        }
                    }

                    if (!string.IsNullOrEmpty(dp.slave_reg_code_sub))
                    {
                        slave["reg_code_sub"] = dp.slave_reg_code_sub;
                    }

                    if (slave.Count > 0)
                    {
                       string singleCondition = "";
                        // For a single-SKU product ("Y"), the update is narrowed to that SKU's
                        // slave row.
                        if (dp.single_yn == "Y")
                        {
                            singleCondition = string.Format(" and sku_code='{0}'", EscapeSqlValue(dp.sku_code));
                        }

                        // 데이터가 없어서 업데이트가 안됨 => 데이터베이스 업데이트 하고 다시 업데이트
                        if(m.UpdateReturn(AppData.TB_ShopSlave, slave, String.Format("code='{0}' and reg_code='{1}' and site_code='{2}' and reg_id='{3}'{4}", EscapeSqlValue(dp.code), EscapeSqlValue(dp.slave_reg_code), EscapeSqlValue(dp.site_code), EscapeSqlValue(dp.site_id), singleCondition)) == 0)
                        {
                            setShopSlaveData(m,dp.site_code,dp.site_id,dp.code);
                            m.Update(AppData.TB_ShopSlave, slave, String.Format("code='{0}' and reg_code='{1}' and site_code='{2}' and reg_id='{3}'{4}", EscapeSqlValue(dp.code), EscapeSqlValue(dp.slave_reg_code), EscapeSqlValue(dp.site_code), EscapeSqlValue(dp.site_id), singleCondition), false, 1, 500);
                        }
                    }

                    // After the slave write, UpdateSlaveToMallDetail copies the slave values into
                    // the mall detail row.
                    UpdateSlaveToMallDetail(m, dp.site_code, dp.site_id, dp.code, null, dp.single_yn, dp.sku_code, dp.groupkey);

                    if (slave.ContainsKey("state"))
                    {
                        AddProdLog(m, dp.code, String.Format("{0} 상품 동기화(ID:{1}) 기능으로 상품 상태가 [{2}] 로 변경됨", AppData.GetSiteName(dp.site_code), dp.site_id, slave["state"]), false);
                    }
                }

                if (detailSyncList.Length > 0)
                {
                    Dictionary<string, string> detail = new Dictionary<string, string>();
                    foreach (string dsl in detailSyncList)
                    {
                        if (dp.row.ContainsKey(dsl) && syncRule.Contains(dsl))
                        {
                            detail[dsl] = dp.row[dsl];
                        }
                    }

                    if (!string.IsNullOrEmpty(dp.slave_reg_code_sub))
                    {
                        detail["slave_reg_code_sub"] = dp.slave_reg_code_sub;
                    }

                    if (detail.Count > 0)
                    {
                        // Detail rows whose slave_state is '단일상품' are excluded from this update.
                        m.Update(AppData.TB_ShopDetailMall, detail, String.Format("code='{0}' and site_code='{1}' and site_id='{2}' and slave_state != '단일상품'", EscapeSqlValue(dp.code), EscapeSqlValue(dp.site_code), EscapeSqlValue(dp.site_id)), false, 1, 500);
                    }

                    if (detail.ContainsKey("site_sprice"))
                    {
                        AddProdLog(m, dp.code, String.Format("{0} 상품 동기화(ID:{1}) 기능으로 판매가격이 ({2:N0}) 로 변경됨", AppData.GetSiteName(dp.site_code), dp.site_id, Convert.ToDouble(detail["site_sprice"])), false);
                    }
                }

                // The overall success line is logged after the field-specific logs.
                AddProdLog(m, dp.code, msg, false);
                ProdProcess.AddProdCount(m, dp, "동기화", 1);
            }
            else
            {
                ProdProcess.AddProdLog(m, dp.code, String.Format("[실패] {0} 상품동기화 실패(ID:{1}/{2}) : {3}", AppData.GetSiteName(dp.site_code), dp.site_id, dp.slave_reg_code, dp.msg), false);
            }

            dp.isSavedToDB = true;
        }
        #endregion

        #region 갤러리
        /// <summary>
        /// Queues a gallery job. It carries no product data: the DataSet holds only the API and
        /// mall table copies, and the options travel in dummy1 to dummy4. Non-numeric prodMax makes
        /// Convert.ToInt32 throw, the catch logs it, and no job is queued.
        /// </summary>
        public static void StartGalleryDo(DMall mall, string prodMax, string prodOrder, bool prodTopView, List<string> prodTopViewList)
        {
            try
            {
                DShopInfo w = mall.ToDShopInfo();

                w.action.Add(DAction.Start);

                // The user's AMPUserInfo is attached so the worker has the account details.
                w.AMPUserInfo = AppData.User.AMPUserInfo;


                w.dummy1 = Convert.ToInt32(prodMax); // 갤러리 수집 개수
                w.dummy2 = prodOrder; // 갤러리 수집 순서 옵션
                w.dummy3 = prodTopView; // 갤러리 수집 옵션 : 특정 노출 영역 상품 수집 여부
                w.dummy4 = prodTopViewList; // 갤러리 수집 옵션 상세 설정값

                DataSet wds = new DataSet();


                DataTable apiDt = AppWork.GetAPIDataTable();
                apiDt.AcceptChanges();
                wds.Tables.Add(apiDt.Copy());

                if (AppData.MallTable == null)
                    AppData.GetMallTable();

                AppData.MallTable.AcceptChanges();
                wds.Tables.Add(AppData.MallTable.Copy());
                wds.AcceptChanges();

                w.DataDataSet = wds.Copy();

                // Galleryding is the action that routes this job to the gallery path in the
                // worker.
                w.action[0] = DAction.Galleryding;
                AppWork.AddWork(w);


                apiDt.Dispose();
                wds.Dispose();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
            }
        }
        #endregion
    }
}
