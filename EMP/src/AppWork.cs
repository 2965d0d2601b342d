/*
 * Turns mall accounts and option flags into automation jobs and submits them to the work server.
 * The Add…WorkFunc builders make one DShopInfo per mall and action. Each job gets a DataSet with
 * copies of the "api" table and usually the mall table, plus a "data" table of database rows where
 * the action needs rows, and the whole batch goes to AddWork. AddWork runs the pre-work notice
 * prompts and prepares each job in InitDShopInfoForWorking, which adds the config table, gzips the
 * DataSet into info.result, clears DataDataSet and stamps user and runtime fields. It then either
 * opens a local runner window on a developer PC or queues the jobs on the server and announces
 * them. Everything reads shared state from AppData (the signed-in user, the config row, the mall
 * table), so that state must be loaded before any job is built, and DoQuickScrap runs the order
 * and CS builders on a background thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using CommonData;
using CommonLib;
using EMPServer;
using System.Data;
using System.Threading;
using CommonLib;
using DALROZA;

namespace EMP
{
    public partial class AppWork
    {
        public static bool isFromBackgroundRefresh = false;
        public static String WhichTabWillRefresh = "";

        /// <summary>
        /// With addExt the code is the current time to the minute, a space, the prefix, a hyphen
        /// and the user name. For prefix "퀵수집" and user name "u1" that is "&lt;yyyy-MM-dd HH:mm&gt;
        /// 퀵수집-u1". Because the time stops at minutes, two calls in the same minute with the same
        /// prefix return the same code. With addExt false the prefix comes back unchanged. If
        /// building the code throws, only the short current time is returned, so callers still get
        /// a non-empty string.
        /// </summary>
        public static String GetGroupCode(String prefix, bool addExt = true)
        {
            try
            {
                if (addExt)
                    return "{0} {2}-{1}".format(DateTime.Now.ToString("yyyy-MM-dd HH:mm"), AppData.User.UserName, prefix);
                else
                    return prefix;
            }
            catch
            {
                return DateTime.Now.ToShortTimeString();
            }
        }
        /// <summary>
        /// Commits pending edits on the shared config table itself, not only on the copy, so the
        /// copy's rows are all in the Unchanged state. Only the copy is renamed "config"; the
        /// shared table keeps its own name. InitDShopInfoForWorking calls this once for every job
        /// it prepares.
        /// </summary>
        public static System.Data.DataTable GetConfigDataTable()
        {
            AppData.ConfigRow.Table.AcceptChanges();
            var temp = AppData.ConfigRow.Table.Copy();
            temp.TableName = "config";
            return temp;
        }

        /// <summary>
        /// Builds a new one-row table named "api" on every call, holding the signed-in user's keys,
        /// program code and type, member ID and program directories and URLs, all as strings.
        /// omp_key is always written as an empty string. The builders call this once per mall and
        /// add copies of it to each job's DataSet, because a DataTable can belong to only one
        /// DataSet at a time.
        /// </summary>
        public static System.Data.DataTable GetAPIDataTable()
        {
            System.Data.DataTable apiTemp = new System.Data.DataTable("api");
            apiTemp.Columns.Add("amp_key", typeof(String));
            apiTemp.Columns.Add("omp_key", typeof(String));
            apiTemp.Columns.Add("amp_program_code", typeof(String));
            apiTemp.Columns.Add("amp_program_type", typeof(String));
            apiTemp.Columns.Add("amp_program_homedir", typeof(String));
            apiTemp.Columns.Add("amp_program_homeurl", typeof(String));
            apiTemp.Columns.Add("amp_program_homeurl_read", typeof(String));
            apiTemp.Columns.Add("amp_member_id", typeof(String));
            apiTemp.Columns.Add("amp_program_tmpdir", typeof(String));
            apiTemp.Columns.Add("amp_program_tmpurl", typeof(String));

            // Values are matched to columns by position, so a new column has to be added at the
            // same place in both the column list and this array.
            apiTemp.Rows.Add
            (
                new Object[] 
                { 
                    AppData.User.AMPKey, 
                    "", 
                    AppData.User.ProgramCode , 
                    AppData.User.ProgramType, 
                    AppData.User.ProgramData["homedir"], 
                    AppData.User.ProgramData["homeurl"],
                    AppData.User.ProgramData["homeurl_read"],
                    AppData.User.MemberID,
                    AppData.User.ProgramData["tmpdir"],
                    AppData.User.ProgramData["tmpurl"]
                }
            );

            return apiTemp;
        }

        /// <summary>
        /// Submits one job. It returns without queuing when the work server is not connected, when
        /// the user declines the notice prompt, or when any step throws, because the outer catch
        /// swallows every exception. Callers must set info.DataDataSet first, because
        /// InitDShopInfoForWorking adds tables to it before compressing and clearing it.
        /// </summary>
        public static void AddWork(DShopInfo info)
        {
            try
            {
                if (AppData.CheckWSConnected() == false)
                {
                    return;
                }

                #region 메시지 보내기
                // When the main form exists, its chat control's work-server notify subscription is
                // called with false before the job is prepared.
                if (Program.mf != null)
                    Program.mf.chattingControl1.SubscribeEmpWorkServerNotify(false);
                #endregion

                try
                {
                    // Jobs whose group code contains 스케쥴러, 퀵수집 or API skip the notice prompt. The
                    // prompt is keyed by site and by the first action that is not 로그인, and a false
                    // answer drops the job. An exception inside this block, a null group_code
                    // included, only skips the prompt, and the job carries on.
                    if (!info.group_code.Contains("스케쥴러") && !info.group_code.Contains("퀵수집") && !info.group_code.Contains("API"))
                        if (!AppData.CheckNoticeBeforeWorking(info.site_code, info.action.Where(o => o != DAction.로그인).FirstOrDefault(), "{0}({1}) {2}작업 주의사항".format(info.site_name, info.id, info.action.Where(o => o != DAction.로그인).FirstOrDefault())))
                            return;
                }
                catch { }

                // For the beldaroCustom user, these A004 accounts run through the A014 engine with
                // the edit, register and restore states set to "0". This has to happen before
                // InitDShopInfoForWorking, which builds dev_dll_path from dll_code.
                if (AppData.User.beldaroCustom && info.site_code == "A004")
                {
                    if (info.id == "test" || info.id == "beldaro01")
                    {
                        info.dll_code = "A014";
                        info.StateEdit = "0";
                        info.StateRegistre = "0";
                        info.StateRestore = "0";
                    }
                }

                // The same kind of override as the block above for one A112 account, which is
                // switched to the C300 engine. It also has to run before InitDShopInfoForWorking
                // so the dev DLL path is built from C300.
                if (AppData.User.beldaroCustom && info.site_code == "A112" && info.id == "beldaro11st")
                {
                    info.dll_code = "C300";
                    info.StateEdit = "0";
                    info.StateRegistre = "0";
                    info.StateRestore = "0";
                }

                // Runs after the overrides and before queuing. It compresses DataDataSet into
                // info.result, sets DataDataSet to null, and fills in user and version fields.
                InitDShopInfoForWorking(info);

                #region 개발PC옵션인 경우
                // On a developer PC the job runs in a local WBForm instead of the server queue.
                // Show is modeless, so this branch returns at once and sends no WorkCommit
                // message.
                if (AppData.DevPC)
                {
                    DProcess process = new DProcess();
                    process.GroupCode = info.group_code;
                    process.IsHighPriority = info.isHighPriority;
                    process.DShopInfo = info;
                    var dialog = new EMPRunner.WBForm(process);
                    dialog.Show();
                }
                else
                {
                    // Otherwise the job goes to the EMP server queue and the working-status window
                    // opens unless the config turns it off. A failure while opening the window
                    // does not stop the announcement below.
                    AppData.EMPServer.AddQueue(info);

                    try
                    {
                        if (!AppData.ConfigRow.DontUseOpenWorkingWin)
                        {
                            AppData.ShowDoingWorkWin();
                        }
                    }
                    catch
                    {
                    }

                    // For C001 accounts the announcement shows id2 in place of id.
                    var ID = info.id;
                    if (info.site_code == "C001")
                        ID = info.id2;

                    // Announces the queued job as a WorkCommit message naming the user, the site,
                    // the account ID and action[0], where the builders put the job's action.
                    AppData.SendMessage(MQType.WorkCommit, "{3}님께서 {1}({2})에 '{0}'작업을 등록하였습니다.".format(info.action[0].ToString(), info.site_name, ID, AppData.User.UserName), null, null, AppData.User.UserID);
                }

                #endregion
            }
            catch
            {
            }
        }

        /// <summary>
        /// Batch form of AddWork with the same steps. Here the notice prompt can drop single jobs,
        /// and the remaining jobs are queued in one AddQueueMulti call and announced in one
        /// message. Any exception ends the method silently. If it happens after queuing, the jobs
        /// stay queued but are not announced.
        /// </summary>
        public static void AddWork(DShopInfo[] infoArray)
        {
            try
            {
                if (infoArray == null || infoArray.Length == 0)
                    return;

                if (AppData.CheckWSConnected() == false)
                {
                    return;
                }

                #region 메시지 보내기
                if (Program.mf != null)
                    Program.mf.chattingControl1.SubscribeEmpWorkServerNotify(false);
                #endregion
                try
                {
                    // The first job's group code alone decides whether the prompts run. Every
                    // builder in this class gives all jobs of a batch the same group code. Each
                    // job is prompted separately, and declined ones are collected and filtered out
                    // afterwards. For example, three jobs with the second declined leave two to
                    // queue.
                    if (!infoArray.First().group_code.Contains("스케쥴러") && !infoArray.First().group_code.Contains("퀵수집") && !infoArray.First().group_code.Contains("API"))
                    {
                        List<DShopInfo> Removed = new List<DShopInfo>();

                        infoArray.ToList().ForEach(info =>
                        {
                            if (!AppData.CheckNoticeBeforeWorking(info.site_code, info.action.Where(o => o != DAction.로그인).FirstOrDefault(), "{0}({1}) {2}작업 주의사항".format(info.site_name, info.id, info.action.Where(o => o != DAction.로그인).FirstOrDefault())))
                                Removed.Add(info);
                        });

                        if (Removed.Count > 0)
                        {
                            infoArray = infoArray.ToList().Where(o => !Removed.Contains(o)).ToArray();
                        }
                    }

                }
                catch { }

                // Stops when every job was declined, so an empty batch is never queued or
                // announced.
                if (infoArray.Length == 0)
                    return;

                // Every job is prepared before any is queued. An exception on one of them, such as
                // a null DataDataSet, ends the whole batch through the outer catch.
                foreach (var info in infoArray)
                    InitDShopInfoForWorking(info);

                #region 개발PC 옵션인 경우
                if (AppData.DevPC)
                {
                    // On a developer PC each job opens in its own WBForm with ShowDialog, so the
                    // jobs run one after another and each window blocks until it is closed. Only
                    // DShopInfo is set on these DProcess objects.
                    foreach (var info in infoArray)
                    {
                        var process = new DProcess();
                        process.DShopInfo = info;
                        var dialog = new EMPRunner.WBForm(process);
                        dialog.ShowDialog();
                    }
                }
                else
                {
                    AppData.EMPServer.AddQueueMulti(infoArray);

                    try
                    {
                        if (!AppData.ConfigRow.DontUseOpenWorkingWin)
                        {
                            AppData.ShowDoingWorkWin();
                        }
                    }
                    catch
                    {
                    }

                    // Builds one line per job in the form "site_name(id) > action". A job on site
                    // S with id a1 and action Order신규주문수집 gives "S(a1) > Order신규주문수집". Unlike the
                    // single-job form, id is used here for C001 too.
                    var rows = String.Join(Environment.NewLine, (infoArray.Select(o =>
                    {
                        // For the beldaroCustom user, 교환확인전송 is announced as 출고지등록.
                        if (AppData.User.beldaroCustom && o.action[0].ToString() == "교환확인전송")
                            return "{1}({2}) > {0}".format("출고지등록", o.site_name, o.id);
                        else
                            return "{1}({2}) > {0}".format(o.action[0].ToString(), o.site_name, o.id);
                    })).ToArray());

                    // The message has a header with the user name and job count, the job lines,
                    // and a footer that repeats the count. With three queued jobs, 3 appears in
                    // both places.
                    AppData.SendMessage(EMPServer.MQType.WorkCommit, "{0}님께서 {1:N0}개의 작업을 등록하셨습니다.\n---------------------------\n{2}\n---총 {1:N0}건--------"
                        .format(AppData.User.UserName, infoArray.Length.ToString(), rows), null, null, AppData.User.UserID);
                }

                #endregion
            }
            catch
            {
            }
        }

        /// <summary>
        /// Prepares a job for transport. info.DataDataSet must be non-null and must not yet hold a
        /// table named "config", because DataSet.Tables.Add throws on a duplicate name. After this
        /// call DataDataSet is null and the job's data exists only as the compressed info.result.
        /// </summary>
        private static void InitDShopInfoForWorking(DShopInfo info)
        {
            System.Data.DataTable tempTable = GetConfigDataTable();
            tempTable.AcceptChanges();

            // The config copy goes into the job's own DataSet, next to the tables the builder
            // already put there.
            info.DataDataSet.Tables.Add(tempTable.Copy());
            // 엔진(BaseShop.InitConfig)은 작업마다 몰 목록(MallTable)을 읽는다: 싣지 않은 작업(CS 등)에도 싣는다
            if (AppData.MallTable != null && !info.DataDataSet.Tables.Contains(AppData.MallTable.TableName))
                info.DataDataSet.Tables.Add(AppData.MallTable.Copy());

            // Compression is tried up to three times and stops at the first non-null result. If
            // all three return null, info.result stays null and DataDataSet is still cleared
            // below.
            for (int i = 0; i < 3; i++)
            {
                info.result = DShopInfo.setGzipDataSet(info.DataDataSet);
                if (info.result != null)
                    break;
            }
            // DataDataSet is cleared after compression, so the data goes with the job once, as
            // info.result. Fields set below are not part of the compressed data.
            info.DataDataSet = null;
            // Stamps the signed-in user's program code, level and version, connection strings and
            // log flag, plus the app's debug, dev-PC and version state. These overwrite whatever
            // the builder or ToDShopInfo set.
            info.account_code = AppData.User.ProgramCode;
            info.worker_id = AppData.User.UserID;
            info.debugMode = AppData.DebugMode;
            info.devPC = AppData.DevPC;
            info.ProgramLevel = AppData.User.ProgramLevel;
            info.ProgramVersion = AppData.User.ProgramVersion;
            info.Version = AppData.Version;
            info.UserConn = AppData.User.UserConn;
            info.UserConnProd = AppData.User.UserConnProd;
            info.UserConnLog = AppData.User.UserConnLog;
            info.SaveWorkLog = AppData.User.SaveWorkLog;
            // Stored as "PUBLIC_IP(LOCAL_IP)", the same form AddWorkExecuteLog writes.
            info.LOCAL_IP = "{0}({1})".format(AppData.User.PUBLIC_IP, AppData.User.LOCAL_IP);
            
            // The site name is looked up again from site_code, replacing the one copied from the
            // mall.
            info.site_name = AppData.GetSiteName(info.site_code);

            // Only order-collection jobs get this check. dummy5 is empty while the daily order
            // quota still allows collecting; otherwise it holds a notice with the user's daily
            // maximum, formatted with thousands separators.
            if (info.action.Contains(DAction.주문수집))
                info.dummy5 = AppData.CanOrderWorkCount(Program.mf.m, false) ? "" : "일일 주문 DB저장수를 초과하여 오늘은 수집하실 수 없습니다. 귀하의 일일 주문 DB저장건수: {0:N0}건 / 일".format(AppData.User.ProgramOrderCountMax);

            // Only with DevDLL on, the engine path is <RunningPath>\engine\<code>.dll, where code
            // is dll_code, or site_code when dll_code is empty. An account switched above to A014
            // gets engine\A014.dll; one with no dll_code gets engine\<site_code>.dll.
            if (AppData.DevDLL)
                info.dev_dll_path = AppData.RunningPath + @"\engine\" + (
                    String.IsNullOrEmpty(info.dll_code) ? info.site_code : info.dll_code
                    ) + ".dll";

            // Only jobs without a group code get one here, built from the first action that is not
            // 로그인, and only then is work_type derived. If the action list holds nothing but 로그인,
            // First throws, the catch swallows it, and the job keeps its empty group code.
            if (String.IsNullOrEmpty(info.group_code))
            {
                try
                {
                    info.group_code = GetGroupCode(info.action.First(o => o != DAction.로그인).ToString(), true);
                    info.work_type = GetWorkType(info.group_code);
                }
                catch { }
            }
        }

        /// <summary>
        /// Maps a group code to a work category by substring. The tests run in a fixed order and
        /// the first match wins, so their order matters. A code made by GetGroupCode("퀵수집")
        /// contains 퀵 and gives 퀵작업, and "스케쥴러 주문" gives 스케쥴러 because that test comes before 주문.
        /// 갤러리 and 상품 both give 상품, and anything unmatched gives 기타. A null group_code throws
        /// NullReferenceException.
        /// </summary>
        public static String GetWorkType(String group_code)
        {
            if (group_code.Contains("퀵"))
                return "퀵작업";
            else if (group_code.Contains("스케쥴러"))
                return "스케쥴러";
            else if( group_code.Contains("API")) 
                return "API";
            else if (group_code.Contains("갤러리"))
                return "상품";
            else if (group_code.Contains("상품"))
                return "상품";
            else if (group_code.Contains("주문"))
                return "주문";
            else if (group_code.Contains("문의"))
                return "문의";
            else if (group_code.Contains("ERP"))
                return "ERP";
            else if (group_code.Contains("정산") || group_code.Contains("구매확정"))
                return "정산";
            else if (group_code.Contains("LEADERS"))
                return "LEADERS";
            else
                return "기타";
        }

        /// <summary>
        /// Deletes every server process of this program in the given state and asks for
        /// confirmation first unless DONTQ is true. The state text is turned into a ProcessState by
        /// name. An empty or null state deletes nothing, and a name that does not convert or any
        /// server error is swallowed.
        /// </summary>
        public static void DeleteProcessState(String state, Boolean DONTQ)
        {
            if (!DONTQ)
                if (AppData.DoConfirm("{0} 상태의 모든 작업을 삭제 하시겠습니까?\n\n삭제 후 복구 할 수없습니다.".format(state)) == false)
                    return;

            if (String.IsNullOrEmpty(state))
                return;

            try
            {
                if (AppData.CheckWSConnected() == false)
                {
                    return;
                }

                AppData.EMPServer.DeleteProcessByState(AppData.User.ProgramCode,(ProcessState)CommonData.AppUtils.getEnum(typeof(ProcessState),state));
            }
            catch (Exception) { }
        }

        #region 공용부분

        // 스크랩
        public static void AddScrapBeldaroWorkFunc(List<DMall> doSites, String GroupCode, Boolean isHighPriority, String searchDate)
        {
            // Builds one 교환정보수집 job per mall, each with a DataSet holding the "api" table and a
            // copy of the mall table, and submits them as one AddWork batch.
            List<DShopInfo> infoArray = new List<DShopInfo>();

            foreach (DMall site in doSites)
            {
                // ToDShopInfo and GetAPIDataTable run outside the try, so a failure in either ends
                // the method before anything is submitted. A failure inside the try only skips
                // that mall.
                DShopInfo info = site.ToDShopInfo();
                info.group_code = GroupCode;
                info.work_type = GetWorkType(GroupCode);
                info.isHighPriority = isHighPriority;
                // 로그인 is appended here, and the job's own action is then written into action[0]
                // further down.
                info.action.Add(DAction.로그인);

                DataTable apiTemp = GetAPIDataTable();

                try
                {
                    DataSet ds = new DataSet();
                    // Pending changes are committed before copying, so the copies carry their rows
                    // in the Unchanged state.
                    apiTemp.AcceptChanges();
                    ds.Tables.Add(apiTemp.Copy());

                    AppData.MallTable.AcceptChanges();
                    // The shared mall table is copied, not added itself, because a DataTable can
                    // belong to only one DataSet and every job needs its own.
                    ds.Tables.Add(AppData.MallTable.Copy());

                    info.DataDataSet = ds;
                    info.action[0] = DAction.교환정보수집;
                    // An empty searchDate leaves dummy1 untouched. Any other text is parsed with
                    // Convert.ToDateTime, and text that does not parse throws, which skips this
                    // mall. A null searchDate passes this test and converts to DateTime.MinValue.
                    if (searchDate != "")
                        info.dummy1 = Convert.ToDateTime(searchDate);

                    // The clone is what gets submitted; info itself is never passed to AddWork.
                    infoArray.Add(CommonData.AppUtils.Clone<DShopInfo>(info));
                }
                catch (Exception) { }
            }

            // Submits the collected jobs as one batch. An empty list makes AddWork return at once.
            AddWork(infoArray.ToArray());

            infoArray.Clear();
            infoArray = null;
        }

        public static void AddScrapPayBackWorkFunc(List<DMall> doSites, String GroupCode, Boolean isHighPriority, string remit_date = "")
        {
            // Works like the exchange scrape above, but dummy1 comes from each mall's own dummy1
            // instead of from a date argument.
            List<DShopInfo> infoArray = new List<DShopInfo>();

            foreach (DMall site in doSites)
            {
                DShopInfo info = site.ToDShopInfo();
                info.group_code = GroupCode;
                info.work_type = GetWorkType(GroupCode);
                info.isHighPriority = isHighPriority;
                info.action.Add(DAction.로그인);

                DataTable apiTemp = GetAPIDataTable();

                try
                {
                    DataSet ds = new DataSet();
                    apiTemp.AcceptChanges();
                    ds.Tables.Add(apiTemp.Copy());

                    AppData.MallTable.AcceptChanges();
                    ds.Tables.Add(AppData.MallTable.Copy());

                    info.DataDataSet = ds;
                    info.action[0] = DAction.교환정보수집;
                    info.dummy1 = site.dummy1;

                    infoArray.Add(CommonData.AppUtils.Clone<DShopInfo>(info));
                }
                catch (Exception) { }
            }

            AddWork(infoArray.ToArray());

            infoArray.Clear();
            infoArray = null;
        }

        // 발송하기
        public static void AddSendBeldaroWorkFunc(List<DMall> doSites, String GroupCode, Boolean isHighPriority)
        {
            // Builds one 출고지정보등록교환완료 job per mall. Its DataSet carries that account's out-shipping
            // rows as table "data", then "api" and the mall table. One connection serves every
            // mall, and AddWork runs inside the using block, so bm is disposed only after the
            // batch is submitted.
            List<DShopInfo> infoArray = new List<DShopInfo>();

            using (BeatMysql bm = new BeatMysql(AppData.User.UserConn))
            {
                foreach (DMall site in doSites)
                {
                    DShopInfo info = site.ToDShopInfo();
                    info.group_code = GroupCode;
                    info.work_type = GetWorkType(GroupCode);
                    info.isHighPriority = isHighPriority;
                    info.action.Add(DAction.로그인);

                    DataTable apiTemp = GetAPIDataTable();

                    try
                    {
                        // The first table GetOutShippingDataSet returns becomes the job's "data"
                        // table, with result and result_error added empty to every row. If the
                        // query or the column setup throws, only this mall is skipped.
                        var ds = BeldaroProcess.GetOutShippingDataSet(bm, info.site_code, info.id);
                        ds.Tables[0].Columns.Add("result", typeof(Boolean));
                        ds.Tables[0].Columns.Add("result_error", typeof(String));

                        ds.Tables[0].TableName = "data";

                        apiTemp.AcceptChanges();
                        ds.Tables.Add(apiTemp.Copy());

                        AppData.MallTable.AcceptChanges();
                        ds.Tables.Add(AppData.MallTable.Copy());

                        info.DataDataSet = ds;
                        info.action[0] = DAction.출고지정보등록교환완료;

                        infoArray.Add(CommonData.AppUtils.Clone<DShopInfo>(info));
                    }
                    catch (Exception) { }
                }

                AddWork(infoArray.ToArray());
            }
        }
        // 주문 가져오기
        /// <summary>
        /// 주문 수집 작업을 쇼핑몰 계정마다 등록한다. ckget 이 켜져 있을 때 ckget1=신규 주문 가져오기(Order신규주문수집),
        /// ckget2=주문 확인 자동처리(Order발주확인, 신규주문 목록을 함께 보낸다), ckget3=주문 현재 상태 동기화(Order주문상태동기화,
        /// 아직 끝나지 않은 주문 목록을 함께 보낸다). 한 계정에 여러 작업이면 작업마다 따로 등록된다.
        /// </summary>
        public static void AddScrapOrderWorkFunc(Boolean ckget, Boolean ckget1, Boolean ckget2, Boolean ckget3, List<DMall> doSites, String GroupCode, Boolean isHighPriority = false)
        {
            List<DShopInfo> infoArray = new List<DShopInfo>();
            // The flag and null checks come before the connection opens, so nothing is queried
            // when ckget is false or doSites is null.
            if (!ckget || doSites == null) return;

            using (BeatMysql bm = new BeatMysql(AppData.User.UserConn))
            {
                foreach (DMall site in doSites)
                {
                    if (site == null) continue;
                    DShopInfo info = site.ToDShopInfo();
                    info.group_code = GroupCode;
                    info.work_type = GetWorkType(GroupCode);
                    info.isHighPriority = isHighPriority;
                    info.action.Add(DAction.로그인);

                    DataTable apiTemp = GetAPIDataTable();
                    // The api table and the mall table are committed once per mall. Each action
                    // below then adds its own Copy of them, because a DataTable can belong to only
                    // one DataSet.
                    apiTemp.AcceptChanges();
                    AppData.MallTable.AcceptChanges();

                    // The same info is reused for each selected action, with DataDataSet and
                    // action[0] replaced each time. For one mall with ckget1 and ckget3 on, two
                    // jobs are queued in this order: Order신규주문수집, then Order주문상태동기화.
                    if (ckget1)
                    {
                        try
                        {
                            // New-order collection sends no order rows; its DataSet holds only the
                            // api and mall tables.
                            DataSet ds = new DataSet();
                            ds.Tables.Add(apiTemp.Copy());
                            ds.Tables.Add(AppData.MallTable.Copy());

                            info.DataDataSet = ds;
                            info.action[0] = DAction.Order신규주문수집;

                            infoArray.Add(CommonData.AppUtils.Clone<DShopInfo>(info));
                        }
                        catch (Exception) { }
                    }

                    if (ckget2)
                    {
                        try
                        {
                            // 쇼핑몰에서 확인(발주확인) 처리할 신규주문들
                            var ds = OrderProcess.GetOrderDataSet(bm, new OrderState[] { OrderState.신규주문 }, info.site_code, info.id, "number,ocode,pcode,popt,count,oname,gname,state");
                            // result and result_error are added empty to every new-order row
                            // before the table is renamed "data".
                            ds.Tables[0].Columns.Add("result", typeof(Boolean));
                            ds.Tables[0].Columns.Add("result_error", typeof(String));
                            ds.Tables[0].TableName = "data";
                            ds.Tables.Add(apiTemp.Copy());
                            ds.Tables.Add(AppData.MallTable.Copy());

                            info.DataDataSet = ds;
                            info.action[0] = DAction.Order발주확인;

                            infoArray.Add(CommonData.AppUtils.Clone<DShopInfo>(info));
                        }
                        catch (Exception) { }
                    }

                    if (ckget3)
                    {
                        try
                        {
                            // 쇼핑몰 상태와 맞춰 볼, 아직 끝나지 않은 주문들
                            var states = new OrderState[] { OrderState.신규주문, OrderState.송장출력, OrderState.송장입력, OrderState.출고, OrderState.배송중, OrderState.주문확인, OrderState.보류 };
                            // The sync job reads only the listed columns and, unlike the confirm
                            // job, gets no result columns.
                            var ds = OrderProcess.GetOrderDataSet(bm, states, info.site_code, info.id, "number,ocode,pcode,popt,state,sender,sendno,wdate");
                            ds.Tables[0].TableName = "data";
                            ds.Tables.Add(apiTemp.Copy());
                            ds.Tables.Add(AppData.MallTable.Copy());

                            info.DataDataSet = ds;
                            info.action[0] = DAction.Order주문상태동기화;

                            infoArray.Add(CommonData.AppUtils.Clone<DShopInfo>(info));
                        }
                        catch (Exception) { }
                    }
                }
            }

            // All jobs for every mall and action go to AddWork as one batch, after the using block
            // has disposed the connection.
            AddWork(infoArray.ToArray());

            infoArray.Clear();
            infoArray = null;
        }

        // 주문통합관리
        public static void AddSendOrderWorkFunc(Boolean ckset, Boolean ckset1, Boolean ckset2, Boolean ckset3, List<DMall> doSites, String GroupCode, Boolean isHighPriority)
        {
            // Builds send jobs per mall from the order table. With ckset and ckset1 it makes a
            // 발송요청 job for orders in 출고 state, and with ckset and ckset2 a 교환정보반영 job for 교환요청
            // orders. Nothing is built when ckset is false, and a failure inside either block only
            // skips that action for that mall.
            List<DShopInfo> infoArray = new List<DShopInfo>();

            using (BeatMysql bm = new BeatMysql(AppData.User.UserConn))
            {
                foreach (DMall site in doSites)
                {
                    DShopInfo info = site.ToDShopInfo();
                    // For site codes ending in 686, the password is fetched from AmpWeb for this
                    // account and decrypted with DALROZA. If either step throws, the password from
                    // ToDShopInfo is kept.
                    if (info.site_code.EndsWith("686"))
                    {
                        try
                        {
                            DALROZA.DALROZA aes = new DALROZA.DALROZA();
                            String var = AppData.AmpWeb.GetPlanAldalixInfo(AppData.User.AMPKey, info.id);
                            info.pw = aes.DecryptString(var);
                        }
                        catch { }
                    }

                    info.group_code = GroupCode;
                    info.work_type = GetWorkType(GroupCode);
                    info.isHighPriority = isHighPriority;
                    info.action.Add(DAction.로그인);

                    DataTable apiTemp = GetAPIDataTable();

                    if (ckset)
                    {
                        if (ckset1)
                        {
                            try
                            {
                                // 송장을 보낼 주문: 출고 상태 (order_master.state 에 발송요청은 없다; 고른 주문을 보내는 아래 오버로드와 같다)
                                var state = new OrderState[] { OrderState.출고 };
                                // Every column is read because the Qxpress check below needs the
                                // qxpress column.
                                var ds = OrderProcess.GetOrderDataSet(bm, state, info.site_code, info.id, "*");

                                Boolean inCludeQXpress = false;
                                // Only C003 and C010 malls are checked. If any of their 출고 orders
                                // has qxpress "사용함", a modal notice appears once for that mall and
                                // the loop waits until it is closed. The table is found by the
                                // name order_master; if no table has that name, the lookup fails
                                // and this mall is skipped.
                                if (site.Code == "C003" || site.Code == "C010")
                                {
                                    foreach (DataRow row in ds.Tables["order_master"].Rows)
                                    {
                                        if (row["qxpress"].ToString() == "사용함")
                                            inCludeQXpress = true;
                                    }
                                }

                                if (inCludeQXpress)
                                    MessageBox.Show(@"Qoo10 주문의 경우,
바코드라벨을 출력 하여 배송 시 택배박스에 부착해 주셔야 합니다.

QSM(어드민)에 직접 접속하여 바코드라벨출력 후 발송처리를 진행해 주시기 바랍니다.
(※ Qexpress 사용 시 택배박스에 라벨이 부착되어 있지 않는 경우, 해외배송이 정상적으로 이뤄지지 않을 수 있사오니 꼭 확인해 주시기 바랍니다.)
");

                                // The rename to "data" comes after the order_master lookup, which
                                // still needs the original name.
                                ds.Tables[0].Columns.Add("result", typeof(Boolean));
                                ds.Tables[0].Columns.Add("result_error", typeof(String));
                                
                                ds.Tables[0].TableName = "data";

                                apiTemp.AcceptChanges();
                                ds.Tables.Add(apiTemp.Copy());

                                AppData.MallTable.AcceptChanges();
                                ds.Tables.Add(AppData.MallTable.Copy());

                                info.DataDataSet = ds;
                                info.action[0] = DAction.발송요청;

                                infoArray.Add(CommonData.AppUtils.Clone<DShopInfo>(info));
                            }
                            catch (Exception) { }
                        }

                        if (ckset2)
                        {
                            try
                            {
                                // The exchange job's DataSet holds only data and api.
                                // InitDShopInfoForWorking adds the mall table later, because it is
                                // not there yet.
                                var state = new OrderState[] { OrderState.교환요청 };
                                var ds = OrderProcess.GetOrderDataSet(bm, state, info.site_code, info.id, "number,ocode,sender,sendno,oname,gname");
                                ds.Tables[0].Columns.Add("result", typeof(Boolean));
                                ds.Tables[0].Columns.Add("result_error", typeof(String));
                                ds.Tables[0].TableName = "data";

                                apiTemp.AcceptChanges();
                                ds.Tables.Add(apiTemp.Copy());

                                info.DataDataSet = ds;
                                info.action[0] = DAction.교환정보반영;

                                infoArray.Add(CommonData.AppUtils.Clone<DShopInfo>(info));
                            }
                            catch (Exception) { }
                        }
                    }
                }

                AddWork(infoArray.ToArray());
            }
        } 
        /// <summary>
        /// Like the overload above for ckset1, but limited to orders whose number is in pks; ckset2
        /// and ckset3 build nothing here. The same pks list goes to every mall, and each query also
        /// filters by that mall's site_code and site_id, so a number from another account matches
        /// nothing.
        /// </summary>
        public static void AddSendOrderWorkFunc(Boolean ckset, Boolean ckset1, Boolean ckset2, Boolean ckset3, List<DMall> doSites, String GroupCode, Boolean isHighPriority, String[] pks)
        {
            List<DShopInfo> infoArray = new List<DShopInfo>();

            using (BeatMysql bm = new BeatMysql(AppData.User.UserConn))
            {
                foreach (DMall site in doSites)
                {
                    DShopInfo info = site.ToDShopInfo();
                    if (info.site_code.EndsWith("686"))
                    {
                        try
                        {
                            DALROZA.DALROZA aes = new DALROZA.DALROZA();
                            String var = AppData.AmpWeb.GetPlanAldalixInfo(AppData.User.AMPKey, info.id);
                            info.pw = aes.DecryptString(var);
                        }
                        catch { }
                    }

                    info.group_code = GroupCode;
                    info.work_type = GetWorkType(GroupCode);
                    info.isHighPriority = isHighPriority;
                    info.action.Add(DAction.로그인);

                    DataTable apiTemp = GetAPIDataTable();

                    if (ckset)
                    {
                        if (ckset1)
                        {
                            try
                            {
                                // Only this mall's orders in state 출고 whose number is in pks are sent. The pks
                                // values are quoted and escaped by ToSqlInList.
                                var sqlSelectString = String.Format(@"
                                    SELECT * from {0} where 
                                        state in ('출고') and 
                                        site_code = @site_code and site_id = @site_id and
                                        number in ({1})",
                                    AppData.TB_Order,
                                    ToSqlInList(pks)
                                );
                                // site_code and site_id go to DBQuery.GetDataSet as name/value
                                // pairs, while the pks list is written into the SQL text. An empty
                                // pks gives "number in ()", which MySQL rejects, so each mall is
                                // skipped; a null pks throws in ToSqlInList with the same effect.
                                var ds = DBQuery.GetDataSet(bm, sqlSelectString, AppData.TB_Order, "@site_code", info.site_code, "@site_id", info.id);

                                ds.Tables[0].Columns.Add("result", typeof(Boolean));
                                ds.Tables[0].Columns.Add("result_error", typeof(String));

                                ds.Tables[0].TableName = "data";

                                apiTemp.AcceptChanges();
                                ds.Tables.Add(apiTemp.Copy());

                                AppData.MallTable.AcceptChanges();
                                ds.Tables.Add(AppData.MallTable.Copy());

                                info.DataDataSet = ds;
                                info.action[0] = DAction.발송요청;

                                infoArray.Add(CommonData.AppUtils.Clone<DShopInfo>(info));
                            }
                            catch (Exception) { }
                        }
                    }
                }

                AddWork(infoArray.ToArray());
            }
        }

        // ERP3.0
        public static void AddSendErpWorkFunc(Boolean ckset1, Boolean ckset2, DMall mall, String GroupCode, Boolean isHighPriority)
        {
            // Builds ERP jobs for one mall. With ckset1 it makes shipping-request jobs (출고요청), and
            // with ckset2 recovery-request jobs (회수요청) for orders in 취소 or 교환요청. Rows for E001 are
            // split into jobs of at most 300 rows; any other mall gets all its rows in one job.
            List<DShopInfo> infoArray = new List<DShopInfo>();

            using (BeatMysql bm = new BeatMysql(AppData.User.UserConn))
            {
                DShopInfo info = mall.ToDShopInfo();
                info.group_code = GroupCode;
                info.work_type = GetWorkType(GroupCode);
                info.isHighPriority = isHighPriority;
                info.action.Add(DAction.로그인);

                DataTable apiTemp = GetAPIDataTable();

                if (ckset1)
                {
                    try
                    {
                        DataSet ds = null;

                        // SmartWMS users take shipping rows from the WMS query. Everyone else
                        // takes the new orders (배송준비중 at the mall; order_master keeps them as 신규주문).
                        if (AppData.User.SmartWMS)
                        {
                            ds = ErpProcess.GetWMSData(bm);
                        }
                        else
                        {
                            var orderState = new OrderState[] { OrderState.신규주문 };
                            ds = ErpProcess.GetErpData(bm, orderState, "erpOrder", "", CommonLib.SQLSelectType.None페이징);
                        }
                        // Both sources must return at least one table. The first becomes "data"
                        // with result and result_error added empty.
                        ds.Tables[0].Columns.Add("result", typeof(Boolean));
                        ds.Tables[0].Columns.Add("result_error", typeof(String));

                        ds.Tables[0].TableName = "data";

                        // _ds has the same schema and rows plus api and mall tables. Its data
                        // table is cleared and refilled for each chunk, while ds keeps the full
                        // row set to read from.
                        var _ds = ds.Copy();

                        apiTemp.AcceptChanges();
                        _ds.Tables.Add(apiTemp.Copy());

                        AppData.MallTable.AcceptChanges();
                        _ds.Tables.Add(AppData.MallTable.Copy());

                        // This is the chunk size. For E001 with 650 rows, i takes 0, 300 and 600,
                        // giving jobs of 300, 300 and 50 rows. Another mall with 650 rows gets a
                        // size of 650 and one job. With zero rows the loop condition fails at
                        // once, so a size of zero never loops and no job is made.
                        int count = mall.Code == "E001" ? 300 : ds.Tables[0].Rows.Count;
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i += count)
                        {
                            // Clear, reload and clone happen together in each pass. Each job is
                            // cloned right after its rows are loaded and before the next pass
                            // clears them.
                            _ds.Tables[0].Rows.Clear();
                            ds.Tables[0].AsEnumerable().Skip(i).Take(count).CopyToDataTable(_ds.Tables[0], LoadOption.OverwriteChanges);
                            info.DataDataSet = _ds;
                            info.action[0] = DAction.출고요청;

                            infoArray.Add(CommonData.AppUtils.Clone<DShopInfo>(info));
                        }
                    }
                    catch { }
                }

                if (ckset2)
                {
                    try
                    {
                        // 취소/교환회수: order_master 의 취소, 교환요청 주문
                        var orderState = new OrderState[] { OrderState.취소, OrderState.교환요청 };
                        // Recovery rows come from the erpSale query whatever SmartWMS says, and
                        // are chunked by the same rule.
                        DataSet ds = ErpProcess.GetErpData(bm, orderState, "erpSale", "", CommonLib.SQLSelectType.None페이징);
                        ds.Tables[0].Columns.Add("result", typeof(Boolean));
                        ds.Tables[0].Columns.Add("result_error", typeof(String));

                        ds.Tables[0].TableName = "data";

                        var _ds = ds.Copy();

                        apiTemp.AcceptChanges();
                        _ds.Tables.Add(apiTemp.Copy());

                        AppData.MallTable.AcceptChanges();
                        _ds.Tables.Add(AppData.MallTable.Copy());

                        int count = mall.Code == "E001" ? 300 : ds.Tables[0].Rows.Count;
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i += count)
                        {
                            _ds.Tables[0].Rows.Clear();
                            ds.Tables[0].AsEnumerable().Skip(i).Take(count).CopyToDataTable(_ds.Tables[0], LoadOption.OverwriteChanges);
                            info.DataDataSet = _ds;
                            info.action[0] = DAction.회수요청;

                            infoArray.Add(CommonData.AppUtils.Clone<DShopInfo>(info));
                        }
                    }
                    catch (Exception) { }
                }

                // Both job kinds go out in one batch. If a pass throws after some chunks were
                // cloned, those chunks are still submitted.
                AddWork(infoArray.ToArray());
            }
        }

        // 리더스코드
        public static void AddSendLeadersWorkFunc(String actionType, DMall mall, String GroupCode, Boolean isHighPriority)
        {
            // Builds one 리더스코드 job for the mall. Its "data" table has one row with scrap_doit
            // true. The result columns are added after that row exists, so its result and
            // result_error are DBNull.
            List<DShopInfo> infoArray = new List<DShopInfo>();

            using (BeatMysql bm = new BeatMysql(AppData.User.UserConnProd))
            {
                DShopInfo info = mall.ToDShopInfo();
                info.group_code = GroupCode;
                info.work_type = GetWorkType(GroupCode);
                info.isHighPriority = isHighPriority;
                info.action.Add(DAction.로그인);

                DataTable apiTemp = GetAPIDataTable();

                try
                {
                    DataSet ds = new DataSet();

                    ds.Tables.Add(new DataTable("data"));
                    ds.Tables[0].Columns.Add("scrap_doit", typeof(Boolean));
                    ds.Tables[0].Rows.Add(new object[] { true });
                    ds.Tables[0].Columns.Add("result", typeof(Boolean));
                    ds.Tables[0].Columns.Add("result_error", typeof(String));

                    apiTemp.AcceptChanges();
                    ds.Tables.Add(apiTemp.Copy());

                    AppData.MallTable.AcceptChanges();
                    ds.Tables.Add(AppData.MallTable.Copy());

                    info.DataDataSet = ds;
                    info.action[0] = DAction.리더스코드;

                    infoArray.Add(CommonData.AppUtils.Clone<DShopInfo>(info));
                }
                catch (Exception) { }

                AddWork(infoArray.ToArray());
            }
        }

        // CS
        public static void AddScrapCSWorkFunc(Boolean ckget, Boolean ckget1, Boolean ckget2, Boolean ckget3, List<DMall> doSites, String GroupCode, Boolean isHighPriority = false)
        {
            // Builds CS collection jobs per mall: ckget1 gives 반품문의수집, ckget2 배송문의수집 and ckget3
            // 상품문의수집. Each DataSet holds only the api table, and InitDShopInfoForWorking adds the
            // config and mall tables later. Nothing is built when ckget is false.
            List<DShopInfo> infoArray = new List<DShopInfo>();

            foreach (DMall site in doSites)
            {
                // No try guards this loop, so an exception for any mall leaves the method before
                // AddWork, and no CS job is submitted.
                DShopInfo info = site.ToDShopInfo();
                info.group_code = GroupCode;
                info.work_type = GetWorkType(GroupCode);
                info.isHighPriority = false;
                info.action.Add(DAction.로그인);
                // CS jobs also carry the user's AMPUserInfo, which the order and ERP builders do
                // not set.
                info.AMPUserInfo = AppData.User.AMPUserInfo;

                DataTable apiTemp = GetAPIDataTable();
                apiTemp.AcceptChanges();

                if (ckget)
                {
                    if (ckget1)
                    {
                        DataSet ds = new DataSet();

                        ds.Tables.Add(apiTemp.Copy());

                        info.DataDataSet = ds;
                        info.action[0] = DAction.반품문의수집;

                        infoArray.Add(CommonData.AppUtils.Clone<DShopInfo>(info));
                    }

                    if (ckget2)
                    {
                        DataSet ds = new DataSet();

                        ds.Tables.Add(apiTemp.Copy());

                        info.DataDataSet = ds;
                        info.action[0] = DAction.배송문의수집;

                        infoArray.Add(CommonData.AppUtils.Clone<DShopInfo>(info));
                    }

                    if (ckget3)
                    {
                        DataSet ds = new DataSet();

                        ds.Tables.Add(apiTemp.Copy());

                        info.DataDataSet = ds;
                        info.action[0] = DAction.상품문의수집;

                        infoArray.Add(CommonData.AppUtils.Clone<DShopInfo>(info));
                    }
                }
            }

            AddWork(infoArray.ToArray());

            infoArray.Clear();
            infoArray = null;
        }
        public static void AddSendCSWorkFunc(Boolean ckset, Boolean ckset1, Boolean ckset2, Boolean ckset3, List<DMall> doSites, String GroupCode, Boolean isHighPriority = false)
        {
            // Builds CS answer jobs from inquiries in 답변완료 state: ckset1 sends 반품문의전송, ckset2
            // 배송문의전송 and ckset3 상품문의전송. Each GetCSDataSet call receives the matching action, and
            // its first table becomes "data" with result columns added empty. No try guards the
            // loop, so one failing query stops the method and nothing is submitted.
            List<DShopInfo> infoArray = new List<DShopInfo>();

            foreach (DMall site in doSites)
            {
                DShopInfo info = site.ToDShopInfo();
                info.group_code = GroupCode;
                info.work_type = GetWorkType(GroupCode);
                info.isHighPriority = false;
                info.action.Add(DAction.로그인);
                info.AMPUserInfo = AppData.User.AMPUserInfo;

                DataTable apiTemp = GetAPIDataTable();
                apiTemp.AcceptChanges();

                if (ckset)
                {
                    if (ckset1)
                    {
                        // The return-inquiry column list also reads qsubject, which the delivery
                        // list below leaves out; the product job reads every column.
                        var ds = CSProcess.GetCSDataSet(new CSState[] { CSState.답변완료 },
                            info.site_code, info.id,
                            "number,type,ocode,pcode,qid,qname,asubject,acontent,qdate,adate,misc1,misc2,misc3,misc4,misc5,qsubject",
                            null, false, DAction.반품문의전송
                        );

                        ds.Tables[0].Columns.Add("result", typeof(Boolean));
                        ds.Tables[0].Columns.Add("result_error", typeof(String));

                        ds.Tables[0].TableName = "data";

                        ds.Tables.Add(apiTemp.Copy());

                        info.DataDataSet = ds;
                        info.action[0] = DAction.반품문의전송;

                        infoArray.Add(CommonData.AppUtils.Clone<DShopInfo>(info));
                    }

                    if (ckset2)
                    {
                        var ds = CSProcess.GetCSDataSet(new CSState[] { CSState.답변완료 },
                            info.site_code, info.id,
                            "number,type,ocode,pcode,qid,qname,asubject,acontent,qdate,adate,misc1,misc2,misc3,misc4,misc5",
                            null, false, DAction.배송문의전송
                        );

                        ds.Tables[0].Columns.Add("result", typeof(Boolean));
                        ds.Tables[0].Columns.Add("result_error", typeof(String));

                        ds.Tables[0].TableName = "data";

                        ds.Tables.Add(apiTemp.Copy());

                        info.DataDataSet = ds;
                        info.action[0] = DAction.배송문의전송;

                        infoArray.Add(CommonData.AppUtils.Clone<DShopInfo>(info));
                    }

                    if (ckset3)
                    {
                        var ds = CSProcess.GetCSDataSet(new CSState[] { CSState.답변완료 },
                            info.site_code, info.id,
                            "*",
                            null, false, DAction.상품문의전송
                        );

                        ds.Tables[0].Columns.Add("result", typeof(Boolean));
                        ds.Tables[0].Columns.Add("result_error", typeof(String));

                        ds.Tables[0].TableName = "data";

                        ds.Tables.Add(apiTemp.Copy());

                        info.DataDataSet = ds;
                        info.action[0] = DAction.상품문의전송;

                        infoArray.Add(CommonData.AppUtils.Clone<DShopInfo>(info));
                    }
                }
            }

            AddWork(infoArray.ToArray());
        }
        public static void AddSendCSWorkFunc(Boolean ckset, Boolean ckset1, Boolean ckset2, Boolean ckset3, List<DMall> doSites, String GroupCode, Boolean isHighPriority, String[] pks)
        {
            // Builds the same three answer jobs as the overload above, limited to the inquiry
            // numbers in pks and run as direct SQL over one connection. The type filters split
            // rows without overlap: ckset1 takes every type except 긴급공지, 긴급메세지 and 상품평; ckset2
            // only 긴급공지 and 긴급메세지; ckset3 only 상품평.
            List<DShopInfo> infoArray = new List<DShopInfo>();

            using (BeatMysql bm = new BeatMysql(AppData.User.UserConn))
            {
                foreach (DMall site in doSites)
                {
                    DShopInfo info = site.ToDShopInfo();
                    info.group_code = GroupCode;
                    info.work_type = GetWorkType(GroupCode);
                    info.isHighPriority = false;
                    info.action.Add(DAction.로그인);
                    info.AMPUserInfo = AppData.User.AMPUserInfo;

                    DataTable apiTemp = GetAPIDataTable();
                    apiTemp.AcceptChanges();

                    if (ckset)
                    {
                        if (ckset1)
                        {
                            var sqlSelectString = String.Format(@"
                                    SELECT number,type,ocode,pcode,qid,qname,asubject,acontent,qdate,adate,misc1,misc2,misc3,misc4,misc5 from {0} where 
                                        state in ('답변완료') and 
                                        type!='긴급공지' and type!='긴급메세지' and type!='상품평' and
                                        site_code = @site_code and site_id = @site_id and
                                        number in ({1})",
                                AppData.TB_CS,
                                ToSqlInList(pks)
                            );
                            // As in the order overload, site_code and site_id go in as name/value
                            // pairs and pks is written into the text. With no try here, a query
                            // error, an empty pks included, ends the method before AddWork.
                            var ds = DBQuery.GetDataSet(bm, sqlSelectString, AppData.TB_CS, "@site_code", info.site_code, "@site_id", info.id);

                            ds.Tables[0].Columns.Add("result", typeof(Boolean));
                            ds.Tables[0].Columns.Add("result_error", typeof(String));

                            ds.Tables[0].TableName = "data";

                            ds.Tables.Add(apiTemp.Copy());

                            info.DataDataSet = ds;
                            info.action[0] = DAction.반품문의전송;

                            infoArray.Add(CommonData.AppUtils.Clone<DShopInfo>(info));
                        }

                        if (ckset2)
                        {
                            var sqlSelectString = String.Format(@"
                                    SELECT number,type,ocode,pcode,qid,qname,asubject,acontent,qdate,adate,misc1,misc2,misc3,misc4,misc5 from {0} where 
                                        state in ('답변완료') and 
                                        type in ('긴급공지','긴급메세지') and
                                        site_code = @site_code and site_id = @site_id and
                                        number in ({1})",
                                AppData.TB_CS,
                                ToSqlInList(pks)
                            );
                            var ds = DBQuery.GetDataSet(bm, sqlSelectString, AppData.TB_CS, "@site_code", info.site_code, "@site_id", info.id);

                            ds.Tables[0].Columns.Add("result", typeof(Boolean));
                            ds.Tables[0].Columns.Add("result_error", typeof(String));

                            ds.Tables[0].TableName = "data";

                            ds.Tables.Add(apiTemp.Copy());

                            info.DataDataSet = ds;
                            info.action[0] = DAction.배송문의전송;

                            infoArray.Add(CommonData.AppUtils.Clone<DShopInfo>(info));
                        }

                        if (ckset3)
                        {
                            var sqlSelectString = String.Format(@"
                                    SELECT * from {0} where 
                                        state in ('답변완료') and 
                                        type='상품평' and
                                        site_code = @site_code and site_id = @site_id and
                                        number in ({1})",
                                AppData.TB_CS,
                                ToSqlInList(pks)
                            );
                            var ds = DBQuery.GetDataSet(bm, sqlSelectString, AppData.TB_CS, "@site_code", info.site_code, "@site_id", info.id);

                            ds.Tables[0].Columns.Add("result", typeof(Boolean));
                            ds.Tables[0].Columns.Add("result_error", typeof(String));

                            ds.Tables[0].TableName = "data";

                            ds.Tables.Add(apiTemp.Copy());

                            info.DataDataSet = ds;
                            info.action[0] = DAction.상품문의전송;

                            infoArray.Add(CommonData.AppUtils.Clone<DShopInfo>(info));
                        }
                    }
                }
            }

            AddWork(infoArray.ToArray());
        }

        /// <summary>
        /// Turns keys into a SQL IN list. Each value goes through MySqlHelper.EscapeString, is
        /// wrapped in single quotes, and the results are joined with commas. {"12", "o'k"} gives
        /// '12','o\'k'. An empty array gives an empty string, and a null array throws.
        /// </summary>
        private static String ToSqlInList(String[] pks)
        {
            return String.Join(",", pks.Select(o => "'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(o)) + "'"));
        }
        #endregion


        #region 퀵수집실행
        /// <summary>
        /// Runs quick collection for every mall with automatic order or CS collection on. The
        /// permission checks and the pending-job prompt run on the calling thread. Building and
        /// submitting jobs runs on a new thread, so this method returns before any job is queued.
        /// </summary>
        public static void DoQuickScrap()
        {
            // Both permissions are required, and a lack of either returns before any prompt.
            if (!AppData.CheckUserPower("AO02"))
                return;

            if (!AppData.CheckUserPower("AC02"))
                return;

            try
            {
                // Counts this program's jobs whose group code contains 퀵수집 and whose state is 대기
                // or 진행중. With one or more, the user must confirm before another run starts. If
                // counting throws, the run goes ahead without asking.
                var cTask = AppData.EMPServer.WorkProcess.Where(o => o.account_code.Equals(AppData.User.ProgramCode) && o.group_code.Contains("퀵수집") && (o.state.Equals("대기") || o.state.Equals("진행중"))).Count();

                if (cTask > 0)
                {
                    if (!AppData.DoConfirm("작업관리에 아직 완료되지 않은 퀵수집건이 존재합니다.\r\n무시하고 진행하시겠습니까?", "퀵수집 진행중", "BEAT20140115", true))
                    {
                        return;
                    }
                }
            }
            catch { }

            var startQThread = new Thread(new ThreadStart(() =>
            {
                try
                {
                    List<DMall> work = new List<DMall>();

                    try
                    {
                        // Order collection covers malls whose AutoOrder is not "0" and that have a
                        // code. With none, the return leaves the whole thread body, so the CS part
                        // below does not run and no log is written.
                        work = AppData.User.Malls.Where(o => (!o.AutoOrder.Equals("0") && !String.IsNullOrEmpty(o.Code))).ToList();

                        if (work.Count == 0)
                            return;

                        // The execution log is written once per run, before any order job is
                        // built.
                        AddWorkExecuteLog("퀵작업", "퀵수집");

                        Boolean ckget = true;
                        Boolean ckget1 = AppData.ConfigRow.useQOrder1;
                        Boolean ckget2 = AppData.ConfigRow.useQOrder2;
                        Boolean ckget3 = AppData.ConfigRow.useQOrder3;

                        // Each part calls GetGroupCode on its own, so order and CS jobs share a
                        // group code only when both calls fall in the same minute.
                        AddScrapOrderWorkFunc(ckget, ckget1, ckget2, ckget3, work, GetGroupCode("퀵수집", true), false);
                    }
                    catch
                    { }

                    try
                    {
                        // CS collection covers malls whose AutoCs is not "0". An empty list
                        // reaches AddWork, which returns at once. A failure in the order part
                        // above does not stop this part.
                        work = AppData.User.Malls.Where(o => (!o.AutoCs.Equals("0") && !String.IsNullOrEmpty(o.Code))).ToList();

                        Boolean ckget = true;
                        Boolean ckget1 = AppData.ConfigRow.useQCS1;
                        Boolean ckget2 = AppData.ConfigRow.useQCS2;
                        Boolean ckget3 = AppData.ConfigRow.useQCS3;

                        // Product-inquiry collection is switched off unless CheckEAS("m0008")
                        // passes, whatever useQCS3 says.
                        if (!AppData.CheckEAS("m0008"))
                            ckget3 = false;

                        AddScrapCSWorkFunc(ckget, ckget1, ckget2, ckget3, work, GetGroupCode("퀵수집", true), false);
                    }
                    catch
                    { }
                }
                catch
                {
                }
            }));
            // The apartment state comes from Program.DefState and has to be set before Start,
            // since it cannot be changed once the thread runs.
            startQThread.SetApartmentState(Program.DefState);
            startQThread.Start();
        }
        #endregion
        /// <summary>
        /// Writes one 완료 row to the work log over the log connection. The row has site_code and
        /// site_id set to All, the caller's type and work name, and the IP in PUBLIC_IP(LOCAL_IP)
        /// form. Nothing is written when SaveWorkLog is off or PUBLIC_IP equals the fixed address
        /// tested here.
        /// </summary>
        public static void AddWorkExecuteLog(String type, String work_name)
        {
            if (AppData.User.SaveWorkLog && AppData.User.PUBLIC_IP != "203.0.113.10")
            {
                using (BeatMysql bm = new BeatMysql(AppData.User.UserConnLog))
                {
                    Dictionary<String, String> args = new Dictionary<String, String>();
                    args.Add("wid", AppData.User.UserID);
                    args.Add("state", "완료");
                    args.Add("site_code", "All");
                    args.Add("site_id", "All");
                    args.Add("type", type);
                    args.Add("work_name",work_name);
                    // end_date is passed as the literal token __FUNC__NOW(), not as a time taken
                    // on this machine.
                    args.Add("end_date", "__FUNC__NOW()");

                    args.Add("state_msg", "{0} 작업실행".format(work_name));
                    args.Add("ip", "{0}({1})".format(AppData.User.PUBLIC_IP,AppData.User.LOCAL_IP));

                    // A new GUID in format N, 32 hex digits without hyphens, is passed with an
                    // empty second argument and the field dictionary.
                    BaseShop.AddWorkLog(bm, Guid.NewGuid().ToString("N"),"",args);

                    args = null;
                }
            }
        }
    }
}
