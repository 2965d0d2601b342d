/*
 * Writes the outcome of product jobs (cancel, re-register, extend, stop, restore and sync) into
 * MySQL through a BeatMysql handle, and keeps per-job work records keyed by pid. Each Proc*Do
 * method returns at once when dp.isSavedToDB is set. Otherwise it branches on whether dp.state is
 * COMPLETE, writes a log row through AddProdLog, on success moves the slave row's state through
 * ChangeState, and finally sets isSavedToDB so a repeated call does nothing. ChangeState falls
 * back to the detail-mall table when no slave row changed, then UpdateSlaveToMallDetail copies the
 * newest slave row over the detail-mall row. The static AddWorkLog family writes and rewrites rows
 * in the work tables.
 */
using CommonData;
using Fiddler;
using HtmlAgilityPack;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using MySql.Data.MySqlClient;
using WatiN.Core;
using WatiN.Core.Native.InternetExplorer;
using System.Security.Cryptography.X509Certificates;
using Amazon.S3;
using Amazon.S3.Transfer;
using Amazon;
using log4net;
using System.Windows.Forms;

namespace CommonLib
{
    public partial class BaseShop : IDisposable
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(BaseShop));
        #region Amazon.S3
        /// <summary>
        /// Created once when the type loads and shared by every BaseShop instance; the transfer
        /// utility below wraps this same client, so both talk to the APNortheast2 region.
        /// </summary>
        private static readonly AmazonS3Client S3Client =
                    new AmazonS3Client("YOUR_AWS_ACCESS_KEY_ID", "YOUR_AWS_SECRET_ACCESS_KEY", RegionEndpoint.APNortheast2);
        private static readonly TransferUtility fileTransferUtility = new TransferUtility(S3Client);
        private static readonly string bucketName = "example-bucket/work";
        #endregion
        #region Variable

        /// <summary>
        /// These table names are public and mutable statics, so assigning a new value redirects
        /// every work-log query in this class for all instances.
        /// </summary>
        public static string TB_Work = "work";
        public static string TB_WorkLogProd = "work_log_prod";
        public static string TB_WorkLogOrder = "work_log_order";
        public static string TB_WorkLogCS = "work_log_cs";

        #endregion

        /// <summary>
        /// Passes null through unchanged; string.Format renders a null argument as empty text, so a
        /// null value placed in '{0}' becomes the empty literal ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : MySqlHelper.EscapeString(value);
        }

        #region void
        /// <summary>
        /// Records the result of a cancel job; unlike restore, it passes no allowed-state list to
        /// ChangeState, so any current state other than ProdState.판매취소 is overwritten.
        /// </summary>
        public void ProcCancelDo(BeatMysql m, DProdWorkingCompleteData dp, DShopInfo info)
        {
            if (dp.isSavedToDB) return;

            if (dp.state == DProdWorkingCompleteState.COMPLETE)
            {
                // Only for site code C001, the misc2 column of the TB_Shop row with this product
                // code is cleared before the log and state change.
                if (dp.site_code == "C001")
                {
                    Dictionary<string, string> dict = new Dictionary<string, string>();
                    dict["misc2"] = "";
                    m.Update(TB_Shop, dict, string.Format("code='{0}'", EscapeSql(dp.code)));
                }

                string msg = string.Format("[완료] {0} 상품취소(ID:{1}) : 성공 (상품코드:{2}) {3}", info.site_name, dp.site_id, dp.slave_reg_code, dp.msg);
                AddProdLog(m, dp.code, msg, info.worker_id);
                ChangeState(m, dp.site_code, dp.site_id, dp.code, ProdState.판매취소, "상품 자동 취소", null, null, info.site_name, info.worker_id);
            }
            else
            {
                AddProdLog(m, dp.code, string.Format("[실패] {0} 판매취소실패(ID:{1}/{2}) : {3}", info.site_name, dp.site_id, dp.slave_reg_code, dp.msg), info.worker_id);
            }

            dp.isSavedToDB = true;
        }
        /// <summary>
        /// Records a re-register job; on success the new end date, set data, registration codes and
        /// optional term and type are written into the same slave UPDATE that changes the state.
        /// </summary>
        public void ProcRegistReDo(BeatMysql m, DProdWorkingCompleteData dp, DShopInfo info)
        {
            if (dp.isSavedToDB) return;

            if (dp.state == DProdWorkingCompleteState.COMPLETE)
            {
                string msg = string.Format("[완료] {0} 상품재등록(ID:{1}/세트:{2}) : 성공 (상품코드:{3})", info.site_name, dp.site_id, dp.setName, dp.slave_reg_code);
                List<string> addSQL = new List<string>();
                addSQL.Add(string.Format("reg_edate='{0}'", EscapeSql(AppUtils.Date(null, dp.slave_edate))));
                // Stores the set as "setName=<name>", a newline, then dp.setdata; EscapeString
                // escapes the newline so it survives inside the quoted literal.
                addSQL.Add(string.Format("set_data='{0}'", MySqlHelper.EscapeString(string.Format("setName={0}\n{1}", dp.setName, dp.setdata))));
                addSQL.Add(string.Format("reg_code='{0}'", EscapeSql(dp.slave_reg_code)));
                addSQL.Add(string.Format("reg_code_sub='{0}'", EscapeSql(dp.slave_reg_code_sub)));
                // A term whose string form is "0" is left out, so the stored reg_sell_term keeps
                // its old value instead of being zeroed.
                if (Convert.ToString(dp.reg_sell_term) != "0") addSQL.Add(string.Format("reg_sell_term='{0}'", EscapeSql(Convert.ToString(dp.reg_sell_term))));
                if (!string.IsNullOrEmpty(dp.reg_type)) addSQL.Add(string.Format("type='{0}'", EscapeSql(dp.reg_type)));

                AddProdLog(m, dp.code, msg, info.worker_id);

                // Convert.ToString turns a null dummy1 into null or empty, so the IsNullOrEmpty
                // check keeps Equals from being called on null.
                if (!string.IsNullOrEmpty(Convert.ToString(info.dummy1)))
                    if (info.dummy1.Equals("regist")) info.StateRegistre = info.StateRegist;

                // A StateRegistre of "0" gives ProdState.판매중; any other value, including null,
                // gives ProdState.승인대기.
                ChangeState(m, dp.site_code, dp.site_id, dp.code, info.StateRegistre == "0" ? ProdState.판매중 : ProdState.승인대기, "상품 자동 재등록", null, addSQL.ToArray(), info.site_name, info.worker_id);

                AddProdCount(m, dp, "재등록", 1, info.worker_id);
            }
            else
            {
                // The format indexes are out of order on purpose: {4} is setName and {2} is the
                // registration code.
                AddProdLog(m, dp.code, string.Format("[실패] {0} 상품재등록실패(ID:{1}/세트:{4}) : 실패 (상품코드{2}) {3}", info.site_name, dp.site_id, dp.slave_reg_code, dp.msg, dp.setName), info.worker_id);
            }

            dp.isSavedToDB = true;
        }
        /// <summary>
        /// Records an extend job; the new end date is written straight to the slave row matched by
        /// product code and registration code before ChangeState runs.
        /// </summary>
        public void ProcExtentDo(BeatMysql m, DProdWorkingCompleteData dp, DShopInfo info)
        {
            if (dp.isSavedToDB) return;

            if (dp.state == DProdWorkingCompleteState.COMPLETE)
            {
                Dictionary<string, string> q = new Dictionary<string, string>();
                q["reg_edate"] = AppUtils.Date(null, dp.slave_edate);
                m.Update(TB_ShopSlave, q, string.Format("code='{0}' and reg_code='{1}'", EscapeSql(dp.code), EscapeSql(dp.slave_reg_code)));
                // The log text reuses the date string already stored in q, so the logged end date
                // is exactly the one written to the table.
                string msg = string.Format("[완료] {0} 상품연장(ID:{1}) : 성공 (상품코드:{2}) → 종료일: {4}로 연장완료 {3}", info.site_name, dp.site_id, dp.slave_reg_code, dp.msg, q["reg_edate"]);
                AddProdLog(m, dp.code, msg, info.worker_id);
                ChangeState(m, dp.site_code, dp.site_id, dp.code, info.StateExtent == "0" ? ProdState.판매중 : ProdState.승인대기, "상품 자동 연장", null, null, info.site_name, info.worker_id);

                AddProdCount(m, dp, "연장", 1, info.worker_id);
            }
            else
            {
                AddProdLog(m, dp.code, string.Format("[실패] {0} 상품연장실패(ID:{1}/{2}) : {3}", info.site_name, dp.site_id, dp.slave_reg_code, dp.msg), info.worker_id);
            }

            dp.isSavedToDB = true;
        }
        /// <summary>
        /// Records a stop job; success moves the slave row to ProdState.일시품절 without restricting
        /// the current state.
        /// </summary>
        public void ProcStopDo(BeatMysql m, DProdWorkingCompleteData dp, DShopInfo info)
        {
            if (dp.isSavedToDB) return;

            if (dp.state == DProdWorkingCompleteState.COMPLETE)
            {
                string msg = string.Format("[완료] {0} 상품일시품절(ID:{1}) : 성공 (상품코드:{2}) {3}", info.site_name, dp.site_id, dp.slave_reg_code, dp.msg);
                AddProdLog(m, dp.code, msg, info.worker_id);
                ChangeState(m, dp.site_code, dp.site_id, dp.code, ProdState.일시품절, "상품 자동 일시품절", null, null, info.site_name, info.worker_id);
            }
            else
            {
                AddProdLog(m, dp.code, string.Format("[실패] {0} 상품일시품절실패(ID:{1}/{2}) : {3}", info.site_name, dp.site_id, dp.slave_reg_code, dp.msg), info.worker_id);
            }

            dp.isSavedToDB = true;
        }
        /// <summary>
        /// Records a restore job, choosing the target state by whether the product was edited while
        /// it was stopped.
        /// </summary>
        public void ProcRestoreDo(BeatMysql m, DProdWorkingCompleteData dp, DShopInfo info)
        {
            if (dp.isSavedToDB) return;

            if (dp.state == DProdWorkingCompleteState.COMPLETE)
            {
                Dictionary<string, string> q = new Dictionary<string, string>();
                string msg = string.Format("[완료] {0} 일시품절복구(ID:{1}) : 성공 (상품코드:{2}) {3}", info.site_name, dp.site_id, dp.slave_reg_code, dp.msg);
                q["reg_edate"] = AppUtils.Date(null, dp.slave_edate);
                // When the formatted end date is "0001-01-01 00:00:00", the stored reg_edate is
                // left alone rather than overwritten with that value.
                if (q["reg_edate"].ToString() != "0001-01-01 00:00:00")
                    m.Update(TB_ShopSlave, q, string.Format("code='{0}' and reg_code='{1}'", EscapeSql(dp.code), EscapeSql(dp.slave_reg_code)));
                AddProdLog(m, dp.code, msg, info.worker_id);
                // If the product's edate is later than the detail-mall slave_state_date, the row
                // goes to ProdState.수정대기 with no state restriction; otherwise the change applies
                // only to rows currently in ProdState.일시품절.
                if (IsEdtiedEdateThenStateDate(m, dp.code, dp.site_code, dp.site_id, dp.slave_reg_code))
                {
                    ChangeState(m, dp.site_code, dp.site_id, dp.code, ProdState.수정대기, "상품 자동 일시품절 복구(품절기간중 상품정보 변동 있어 수정대기로 변경됨)", null, null, info.site_name, info.worker_id);
                }
                else
                {
                    ChangeState(m, dp.site_code, dp.site_id, dp.code, info.StateRestore == "0" ? ProdState.판매중 : ProdState.승인대기, "상품 자동 일시품절 복구", new ProdState[] { ProdState.일시품절 }, null, info.site_name, info.worker_id);
                }
            }
            else
            {
                AddProdLog(m, dp.code, string.Format("[실패] {0} 일시품절복구실패(ID:{1}/{2}) : {3}", info.site_name, dp.site_id, dp.slave_reg_code, dp.msg), info.worker_id);
            }

            dp.isSavedToDB = true;
        }

        /// <summary>
        /// Copies the newest slave row (highest number for this site_code, reg_id and code) onto
        /// the matching detail-mall row and returns the affected row count from Execute. If no
        /// slave row matches, nothing changes. AddData appends extra assignments:
        /// {"site_stock":"5"} becomes ", a.site_stock = '5'". Keys go in unescaped and only values
        /// are escaped.
        /// </summary>
        public int UpdateSlaveToMallDetail(BeatMysql m, string site_code, string site_id, string pcode, Dictionary<string, string> AddData)
        {
            string qs_add_up = "";
            if (AddData != null)
            {
                qs_add_up = string.Format(", {0}", string.Join(",", AddData.Cast<KeyValuePair<string, string>>().Select(o => string.Format("a.{0} = '{1}'", o.Key, MySqlHelper.EscapeString(o.Value))).ToArray()));
            }

            // A null reg_code_sub is copied as '' and a null type as '고정가'; slave_set_data
            // receives the slave row's number, not its set_data column.
            string qs = string.Format(@"update {0} a, {1} b set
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
                                    b.number = (select max(number) from {1} where site_code='{2}' and reg_id='{3}' and code='{4}')", TB_ShopDetailMall, TB_ShopSlave, EscapeSql(site_code), EscapeSql(site_id), EscapeSql(pcode), qs_add_up);

            return m.Execute(qs);
        }

        /// <summary>
        /// Returns false for an empty code or message, or when the insert throws, so callers never
        /// see an exception from logging.
        /// </summary>
        public bool AddProdLog(BeatMysql m, string code, string msg, string UserID)
        {
            if (string.IsNullOrEmpty(code)) return false;
            if (string.IsNullOrEmpty(msg)) return false;
            try
            {
                Dictionary<string, string> data = new Dictionary<string, string>();
                // Values that start with __FUNC__ are handed to BeatMysql.Insert in that form, the
                // same convention AddWorkLog uses for wdate and start_date.
                data.Add("wdate", "__FUNC__NOW()");
                data.Add("wdate_ymd", "__FUNC__DATE_FORMAT(now(),'%Y%m%d')");
                data.Add("type", "SYSTEM");
                data.Add("pcode", code);
                data.Add("wid", UserID);
                data.Add("msg", msg);
                m.Insert(TB_ShopCS, data);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Inserts one counter row dated by dp.slave_wdate; all exceptions are swallowed, so a
        /// failed count never stops the surrounding job result.
        /// </summary>
        public void AddProdCount(BeatMysql m, DProdWorkingCompleteData dp, string mode, int count, string UserID)
        {
            try
            {
                Dictionary<string, string> q = new Dictionary<string, string>();
                q["wdate"] = AppUtils.Date(null, dp.slave_wdate);
                q["wdate_ymd"] = dp.slave_wdate.ToString("yyyyMMdd");
                q["site_code"] = dp.site_code;
                q["site_id"] = dp.site_id;
                q["code"] = dp.code;
                q["reg_code"] = dp.slave_reg_code;
                q["reg_code_sub"] = dp.slave_reg_code_sub;
                q["wid"] = UserID;
                q["mode"] = mode;
                q["count"] = count.ToString();
                m.Insert(TB_ShopCount, q);
                q = null;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same as the overload above, but the date is today and the identifying columns are read
        /// from dp.row, so a missing key in row throws and the count is silently skipped.
        /// </summary>
        public void AddProdCount(BeatMysql m, DProdSyncWorkingCompleteData dp, string mode, int count, string UserID)
        {
            try
            {
                Dictionary<string, string> q = new Dictionary<string, string>();
                q["wdate"] = AppUtils.Date(null, DateTime.Today);
                q["wdate_ymd"] = DateTime.Today.ToString("yyyyMMdd");
                q["site_code"] = dp.row["site_code"];
                q["site_id"] = dp.row["site_id"];
                q["code"] = dp.row["code"];
                q["reg_code"] = dp.row["slave_reg_code"];
                q["reg_code_sub"] = dp.row["slave_reg_code_sub"];
                q["wid"] = UserID;
                q["mode"] = mode;
                q["count"] = count.ToString();
                m.Insert(TB_ShopCount, q);
                q = null;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sets a new state on the slave row and writes a log line only when a row changed. It
        /// always returns true. agreeStates {일시품절} adds " and state in ('일시품절') ". addUpdates are
        /// raw SET fragments appended after msg, as ProcRegistReDo does. Because of state!='{1}', a
        /// row already in the target state counts as unchanged and triggers the detail-mall
        /// fallback.
        /// </summary>
        public bool ChangeState(BeatMysql m, string site_code, string site_id, string code, ProdState newState, string msg, ProdState[] agreeStates, string[] addUpdates, string site_name, string UserID)
        {
            string sqlAddAgreeState = "";
            if (agreeStates != null)
            {
                sqlAddAgreeState = agreeStates.Length > 0 ? string.Format(" and state in ({0}) ", string.Join(",", agreeStates.Select(o => "'" + o.ToString() + "'").ToArray())) : "";
            }

            string sqlAddUpdate = "";
            if (addUpdates != null)
            {
                sqlAddUpdate = addUpdates.Length > 0 ? string.Format(",{0}", string.Join(",", addUpdates)) : "";
            }

            string msg_final = string.Format("{0} 작업으로 {1}/{2}의 상품 상태가 [{3}]로 변경됨", msg, site_name, site_id, newState.ToString());
            int resultCnt;
            string qs = string.Format("UPDATE {0} set state_old=state,state='{1}',state_date=now(),msg='{2}'{7} where code='{3}' and site_code='{4}' and reg_id='{5}' and state!='{1}' {6}", TB_ShopSlave, newState.ToString(), EscapeSql(msg_final), EscapeSql(code), EscapeSql(site_code), EscapeSql(site_id), sqlAddAgreeState, sqlAddUpdate);
            resultCnt = m.Execute(qs);
            // With no slave row updated, a default detail-mall row is inserted if absent, and its
            // slave_state is set instead. The same allowed-state filter is renamed to target
            // slave_state.
            if (resultCnt == 0)
            {
                UpdateDefaultShopDetailMall(m, site_code, site_id, ProdState.판매대기, new string[] { code });
                qs = string.Format("UPDATE {0} set slave_state_old=slave_state,slave_state='{1}',slave_state_date=now() where code='{2}' and site_code='{3}' and site_id='{4}' {5}", TB_ShopDetailMall, newState.ToString(), EscapeSql(code), EscapeSql(site_code), EscapeSql(site_id), sqlAddAgreeState.Replace("state in", "slave_state in"));
                resultCnt = m.Execute(qs);
            }
            // Runs in both paths. Where a slave row exists, its values then overwrite the
            // detail-mall state set by the fallback above.
            UpdateSlaveToMallDetail(m, site_code, site_id, code, null);
            if (resultCnt > 0) AddProdLog(m, code, msg_final, UserID);

            return true;
        }
        /// <summary>
        /// Creates a detail-mall row for each product code from the TB_Shop row, with default_state
        /// as slave_state and zeroed purchase and set fields. INSERT IGNORE skips rows that would
        /// duplicate a unique key, so existing detail rows keep their values. pcodes_arr must not
        /// be null.
        /// </summary>
        public void UpdateDefaultShopDetailMall(BeatMysql m, string site_code, string site_id, ProdState default_state, string[] pcodes_arr)
        {
            string list_pcodes = string.Join(",", pcodes_arr.ToList().Select(o => string.Format("'{0}'", EscapeSql(o))).ToArray());

            string qs = string.Format(@"INSERT IGNORE into {0}(pnumber,code,site_code,site_id,site_sprice,site_stock,site_buy,slave_state,name3,deliv2,deliv_fee2,cate_code2,cate_manual,slave_set_data) 
                                    select number,code,'{1}','{2}',sprice,stock,0,'{3}',name,deliv,deliv_fee,'',0,0 from {4} where code in ({5})", TB_ShopDetailMall, EscapeSql(site_code), EscapeSql(site_id), default_state, TB_Shop, list_pcodes);
            m.Execute(qs);
        }
        /// <summary>
        /// Returns true only when the query yields "1", meaning the product's edate is later than
        /// the detail-mall slave_state_date; any exception in the query or comparison yields false.
        /// </summary>
        public bool IsEdtiedEdateThenStateDate(BeatMysql m, string code, string site_code, string site_id, string site_reg_code)
        {
            try
            {
                return m.SelectFieldQuery(string.Format(@"select if((select edate from {0} where code='{2}') > slave_state_date, 1 , 0 ) as bo from {1} where code = '{2}' and site_code = '{3}' and site_id = '{4}' and slave_reg_code = '{5}'", TB_Shop, TB_ShopDetailMall, EscapeSql(code), EscapeSql(site_code), EscapeSql(site_id), EscapeSql(site_reg_code))).Equals("1");
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Only COMPLETE and PRODUCT_DELETE results reach ProcSyncDo. PRODUCT_DELETE falls into its
        /// failure branch, since only COMPLETE counts as success. Exceptions are swallowed here.
        /// </summary>
        private void SetResultToDBPart(BeatMysql m, DProdSyncWorkingCompleteData dp, DShopInfo info)
        {
            try
            {
                if (dp.state != DProdWorkingCompleteState.COMPLETE && dp.state != DProdWorkingCompleteState.PRODUCT_DELETE) return;
                ProcSyncDo(m, dp, info);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Splits info.syncList into slave-table columns and detail-mall columns and copies each
        /// listed value from dp.row. For example, {"state","site_stock"} updates state and
        /// state_date on the slave row and site_stock on the detail-mall row.
        /// </summary>
        public void ProcSyncDo(BeatMysql m, DProdSyncWorkingCompleteData dp, DShopInfo info)
        {
            if (dp.isSavedToDB) return;

            if (dp.state == DProdWorkingCompleteState.COMPLETE)
            {
                string msg = string.Format("[완료] {0} 상품동기화(ID:{1}) : 성공 (상품코드:{2}) {3}", info.site_name, dp.site_id, dp.slave_reg_code, dp.msg);
                string[] slave_feild = new string[] { "state", "type", "reg_fee", "reg_edate", "reg_sell_term" };
                string[] detail_feild = new string[] { "site_sprice", "site_stock", "name3", "deliv2", "deliv_fee2" };
                string[] slaveSyncList = info.syncList.Cast<string>().Where(o => slave_feild.Contains(o)).ToArray();
                string[] detailSyncList = info.syncList.Cast<string>().Where(o => detail_feild.Contains(o)).ToArray();
                Dictionary<string, string> q;

                if (slaveSyncList.Length > 0)
                {
                    q = new Dictionary<string, string>();
                    q["state_date"] = AppUtils.Date(null, DateTime.Now);
                    foreach (var column in slaveSyncList) q[column] = dp.row[column];
                    // For member "sampleuser", a sync from 승인대기 on a product edited after its last
                    // state change lands in 수정대기 instead of the remote state.
                    if (AMPMemberID == "sampleuser" && q.ContainsKey("state") && info.fromState.Equals("승인대기") && IsEdtiedEdateThenStateDate(m, dp.code, dp.site_code, dp.site_id, dp.slave_reg_code)) q["state"] = "수정대기";

                    // The WHERE clause still matches the old dp.slave_reg_code, so the row found
                    // by its old code is given the sync code as its new reg_code.
                    if (!string.IsNullOrEmpty(dp.syncCode)) q["reg_code"] = dp.syncCode;
                    if (q.ContainsKey("state") && q["state"] == "판매중")
                    {
                        // A remote 판매중 does not override a local 수정대기 or 취소대기; state is dropped,
                        // so only the other columns and state_date are written.
                        if (info.fromState.Equals("수정대기") || info.fromState.Equals("취소대기")) q.Remove("state");
                    }
                    if (!string.IsNullOrEmpty(dp.slave_reg_code_sub)) q["reg_code_sub"] = dp.slave_reg_code_sub;
                    m.Update(TB_ShopSlave, q, string.Format("code='{0}' and reg_code='{1}' and site_code='{2}' and reg_id='{3}'", EscapeSql(dp.code), EscapeSql(dp.slave_reg_code), EscapeSql(dp.site_code), EscapeSql(dp.site_id)));
                    // Refreshes the detail-mall copy right after the slave update so it shows the
                    // synced state.
                    UpdateSlaveToMallDetail(m, dp.site_code, dp.site_id, dp.code, null);
                    if (q.ContainsKey("state")) AddProdLog(m, dp.code, string.Format("{0} 상품 동기화(ID:{1}) 기능으로 상품 상태가 [{2}] 로 변경됨", info.site_name, dp.site_id, q["state"]), info.worker_id);
                }
                if (detailSyncList.Length > 0)
                {
                    q = new Dictionary<string, string>();
                    foreach (var column in detailSyncList) q[column] = dp.row[column];
                    if (!string.IsNullOrEmpty(dp.slave_reg_code_sub)) q["slave_reg_code_sub"] = dp.slave_reg_code_sub;
                    m.Update(TB_ShopDetailMall, q, string.Format("code='{0}' and site_code='{1}' and site_id='{2}'", EscapeSql(dp.code), EscapeSql(dp.site_code), EscapeSql(dp.site_id)));
                    if (q.ContainsKey("site_sprice")) AddProdLog(m, dp.code, string.Format("{0} 상품 동기화(ID:{1}) 기능으로 판매가격이 ({2:N0}) 로 변경됨", info.site_name, dp.site_id, Convert.ToDouble(q["site_sprice"])), info.worker_id);
                }

                AddProdLog(m, dp.code, msg, info.worker_id);
                AddProdCount(m, dp, "동기화", 1, info.worker_id);

                slave_feild = null;
                detail_feild = null;
                slaveSyncList = null;
                detailSyncList = null;
                q = null;
            }
            else
            {
                AddProdLog(m, dp.code, string.Format("[실패] {0} 상품동기화 실패(ID:{1}/{2}) : {3}", info.site_name, dp.site_id, dp.slave_reg_code, dp.msg), info.worker_id);
            }

            dp.isSavedToDB = true;
        }
        /// <summary>
        /// With update set, a non-empty directQ is used as a raw SET clause with addWhere appended,
        /// and success means at least one row changed. Otherwise q is used. Inserting adds wdate,
        /// pid and start_date into the caller's dictionary, so q is changed in place. A null q
        /// throws, and the catch returns false.
        /// </summary>
        public static bool AddWorkLog(BeatMysql m, string pid, string directQ, Dictionary<string, string> q, bool update, string addWhere)
        {
            if (string.IsNullOrEmpty(pid)) return false;

            try
            {
                if (update)
                {
                    if (directQ != "") return m.Execute(string.Format("update {0} set {1} where pid='{2}' {3}", TB_Work, directQ, EscapeSql(pid), addWhere)) > 0;
                    else return m.Update(TB_Work, q, string.Format("pid='{0}'", EscapeSql(pid)));
                }
                else
                {
                    q["wdate"] = "__FUNC__NOW()";
                    q["pid"] = pid;
                    q["start_date"] = "__FUNC__NOW()";
                    return m.Insert(TB_Work, q);
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// directQ("col='v'" SET 절)가 있으면 그 내용으로 기존 작업행을 고치고, 없으면 q 로 새 작업행을 넣는다.
        /// </summary>
        public static bool AddWorkLog(BeatMysql m, string pid, string directQ, Dictionary<string, string> q)
        {
            // addWhere is empty here, so an update matches on pid alone.
            return AddWorkLog(m, pid, directQ, q, !string.IsNullOrEmpty(directQ), "");
        }
        /// <summary>
        /// Rewrites one work-log row. The existing row with the same pid and number is deleted
        /// first, so a rerun replaces rather than duplicates it. d is replaced through ref with the
        /// inserted values. If row lacks a column, the catch returns false after the delete has
        /// already run.
        /// </summary>
        public static bool AddWorkLog(BeatMysql m, string pid, DataRow row, ref Dictionary<string, string> d, string table)
        {
            if (string.IsNullOrEmpty(pid)) return false;

            try
            {
                m.Delete(table, string.Format("pid='{0}' and number='{1}'", EscapeSql(pid), EscapeSql(row["number"].ToString())));
                d = new Dictionary<string, string>();
                d["pid"] = pid;
                d["number"] = Convert.ToString(row["number"]);
                d["ocode"] = Convert.ToString(row["ocode"]);
                // Order logs store order and shipping columns; any other table gets the CS
                // question columns.
                if (table.Equals(TB_WorkLogOrder))
                {
                    d["oname"] = Convert.ToString(row["oname"]);
                    d["gname"] = Convert.ToString(row["gname"]);
                    d["sender"] = Convert.ToString(row["sender"]);
                    d["sendno"] = Convert.ToString(row["sendno"]);
                }
                else
                {
                    d["type"] = Convert.ToString(row["type"]);
                    d["qname"] = Convert.ToString(row["qname"]);
                    d["qid"] = Convert.ToString(row["qid"]);
                    d["qsubject"] = Convert.ToString(row["qsubject"]);
                }
                d["result"] = Convert.ToString(row["result"]);
                d["result_error"] = Convert.ToString(row["result_error"]);
                return m.Insert(table, d);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces all product rows for pid. Empty codes are dropped, and INSERT IGNORE skips
        /// duplicates, so {"A","","B"} inserts ('pid','A') and ('pid','B').
        /// </summary>
        public static bool AddWorkLogMulti(BeatMysql m, string pid, string[] pcode)
        {
            if (string.IsNullOrEmpty(pid)) return false;

            try
            {
                m.Delete(TB_WorkLogProd, string.Format("pid='{0}'", EscapeSql(pid)));
                string qs = string.Format("INSERT IGNORE INTO {0}(`pid`,`code`) VALUES {1}", TB_WorkLogProd, string.Join(",", pcode.Where(o => !string.IsNullOrEmpty(o)).Select(o => string.Format("('{0}','{1}')", EscapeSql(pid), MySqlHelper.EscapeString(o))).ToArray()));
                m.Execute(qs);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns false without touching the table only when both pid and reg_code are empty.
        /// state is always written, and the other columns only when non-empty. For example, result
        /// "done" with an empty msg, site_code and site_id gives "state='done'" plus slave_reg_code
        /// if given. Success means at least one row matched pid and code.
        /// </summary>
        public static bool AddWorkLogProd(BeatMysql m, string pid, string pcode, string reg_code, string msg, string result,
            string site_code, string site_id)
        {
            if (string.IsNullOrEmpty(pid) && string.IsNullOrEmpty(reg_code)) return false;

            try
            {
                string setQ = string.Format("state='{0}'{1}{2}{3}{4}", EscapeSql(result),
                    string.IsNullOrEmpty(reg_code) ? "" : string.Format(",slave_reg_code='{0}'", EscapeSql(reg_code)),
                    string.IsNullOrEmpty(msg) ? "" : string.Format(",msg='{0}'", EscapeSql(msg)),
                    string.IsNullOrEmpty(site_code) ? "" : string.Format(",site_code='{0}'", EscapeSql(site_code)),
                    string.IsNullOrEmpty(site_id) ? "" : string.Format(",site_id='{0}'", EscapeSql(site_id)));

                return m.Execute(string.Format("update {0} set {3} where pid='{1}' and code='{2}'", TB_WorkLogProd, EscapeSql(pid), EscapeSql(pcode), setQ)) > 0;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        public enum optLanguageType { US, JP }

        #region extend method
        /// <summary>
        /// Removes this entry from the instance's authData collection.
        /// </summary>
        private void RemoveAuthData(DProdAuthData o)
        {
            authData.Remove(o);
        }
        private void MapAuthInfoNoneSupportSite(DProdAuthData o)
        {
            MappingAuthInfoNoneSupportSite(o);
        }
        #endregion
    }
}
