/*
 * Keeps the work server's job list in memory, runs each dequeued job on its own thread through the
 * shop engine, keeps the results and reports changes on the message queue. Job, result, worker,
 * login and changed-set data is guarded by sync; queue sends take mqSync and are made after sync
 * is released. Jobs advance through DeQueue, engine callbacks (ChangeState with fromEngine set)
 * and EMP's SetState, which can abort a running thread. SaveFile writes jobs marked in changed,
 * and LoadFile restores them once, turning interrupted engine work into restartable errors.
 */
using CommonData;
using CommonLib;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;

namespace EMPServer
{
    /// <summary>
    /// 작업서버. EMP 가 .NET Remoting(tcp://host:port/{DefWSChannelName})으로 작업(DShopInfo)을 올리면 대기시켰다가
    /// 판매처 엔진(engine 폴더의 {dll_code 또는 site_code}.dll 안의 BaseShop 상속 클래스)으로 돌리고, 엔진이 넘긴 결과를
    /// 보관했다가 EMP(WorkBackGround)가 가져가 완료처리 하게 한다. 작업이 바뀔 때마다 RabbitMQ(WS_{serverId})로 알린다.
    /// 작업 흐름: 대기 → 시작중 → 진행중(엔진 단계) → 종료중(ResultProcess) → EMP: 완료중 → 완료/오류
    /// 취소: EMP 가 취소요청 → 엔진 중단 → EMP: 취소중 → 취소. 네트워크 오류는 "[RST] " 로 시작하는 오류로 남아 EMP 가 다시 돌린다.
    /// </summary>
    public class ProcessServer : MarshalByRefObject
    {
        // 엔진 콜백(DProcess 의 delegate)은 파일/원격으로 직렬화 되므로 static 메소드로 두고 이 인스턴스를 찾아온다
        private static ProcessServer server;

        /// <summary>
        /// Guards processes, results, workers, logined, changed and lastPK; the methods below take
        /// it around each read or change of these, and the static engine callbacks take it through
        /// server.
        /// </summary>
        private readonly object sync = new object();
        /// <summary>
        /// Serializes use of the lazily created MQServer; it is never held together with sync, so a
        /// queue send and the job lock do not wait on each other.
        /// </summary>
        private readonly object mqSync = new object();
        private readonly List<DProcess> processes = new List<DProcess>();
        /// <summary>
        /// Engine results by job pk; removed when the job is deleted or reset to waiting, and
        /// written to {pk}.res by SaveFile.
        /// </summary>
        private readonly Dictionary<int, object> results = new Dictionary<int, object>();
        /// <summary>
        /// Engine thread per pk; an entry means an engine is attached, and ChangeState drops engine
        /// reports for jobs missing here.
        /// </summary>
        private readonly Dictionary<int, Thread> workers = new Dictionary<int, Thread>();
        /// <summary>
        /// Login cookies keyed by LoginKey (account|site|id), shared by every job of the same shop
        /// id.
        /// </summary>
        private readonly Dictionary<string, DMallLogined> logined = new Dictionary<string, DMallLogined>();
        /// <summary>
        /// pks whose job or result changed since the last SaveFile; SaveFile writes and clears
        /// them, re-adding any that fail to write.
        /// </summary>
        private readonly HashSet<int> changed = new HashSet<int>();
        /// <summary>
        /// Random id per server instance, handed to MQServer for this server's exchange.
        /// </summary>
        private readonly string serverId = Guid.NewGuid().ToString("N");
        private MQServer mq;
        /// <summary>
        /// Highest pk handed out or loaded; NewProcess pre-increments it, so the first job of an
        /// empty server gets pk 1.
        /// </summary>
        private int lastPK = 0;
        /// <summary>
        /// Set by the first LoadFile call so later calls do nothing.
        /// </summary>
        private bool loaded = false;

        /// <summary>
        /// 동시에 돌릴 작업 수 (EMP 가 설정, EMPServerPanel 이 DeQueue 전에 본다)
        /// </summary>
        public int MaxRunning { get; set; }

        /// <summary>
        /// EMPServerPanel 이 DeQueue 를 부르는 간격(ms)
        /// </summary>
        public int IntervalRunning { get; set; }

        public bool isStoped { get; set; }

        public ProcessServer()
        {
            // Records this instance in the static server so the static engine callbacks can reach
            // it; a later instance replaces it.
            server = this;
            MaxRunning = 1;
            IntervalRunning = 900;
            isStoped = false;
        }

        // 임대시간이 지나 원격 객체가 새로 만들어지면 작업목록이 사라지므로 무기한 유지
        public override object InitializeLifetimeService()
        {
            return null;
        }

        private static string WorkingDataPath
        {
            // Job and result files ({pk}.pew, {pk}.res) live here beside the program.
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WorkingData"); }
        }

        private static string EnginePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "engine"); }
        }

        /// <summary>
        /// Folder passed to ShopEngine.Load for each run; ClearEngineStor empties it.
        /// </summary>
        private static string EngineStorPath
        {
            get { return Path.Combine(EnginePath, "stor"); }
        }

        #region 작업 목록

        /// <summary>
        /// 작업관리 화면에 보일 모든 작업
        /// </summary>
        public List<DWorkProcess> WorkProcess
        {
            get
            {
                lock (sync)
                {
                    // Each job becomes a new DWorkProcess under the lock, so callers get rows with
                    // view-state names rather than the live DProcess objects.
                    return processes.Select(o => ToWorkProcess(o)).ToList();
                }
            }
        }

        public void AddQueue(DShopInfo info)
        {
            DWorkProcess w;
            lock (sync)
            {
                // The row is built inside the lock and the queue message sent after release,
                // carrying the new pk and its row.
                w = ToWorkProcess(NewProcess(info));
            }
            SendMQ(MQType.WS_NewWorkAdded, w.pk, w);
        }

        public void AddQueueMulti(DShopInfo[] infoArray)
        {
            List<DWorkProcess> list = new List<DWorkProcess>();
            lock (sync)
            {
                foreach (DShopInfo info in infoArray)
                    list.Add(ToWorkProcess(NewProcess(info)));
            }
            // One message for the whole batch, with pk 0 and the array of rows; an empty array
            // still sends a message.
            SendMQ(MQType.WS_NewWorkAddedMulti, 0, list.ToArray());
        }

        private DProcess NewProcess(DShopInfo info)
        {
            // Callers hold sync. The job takes the next pk, is appended at the end and marked
            // changed so the next SaveFile writes it.
            DProcess p = new DProcess(0, null, info);
            p.pk = ++lastPK;
            processes.Add(p);
            changed.Add(p.pk);
            return p;
        }

        public DProcess GetProcessInfoByPK(int pk)
        {
            lock (sync)
            {
                return Find(pk);
            }
        }

        private DProcess Find(int pk)
        {
            return processes.FirstOrDefault(o => o.pk == pk);
        }

        public void DeleteProcess(int pk)
        {
            Thread worker;
            lock (sync)
            {
                DProcess p = Find(pk);
                if (p == null) return;
                processes.Remove(p);
                results.Remove(pk);
                changed.Remove(pk);
                if (workers.TryGetValue(pk, out worker)) workers.Remove(pk);
            }
            // The job has already left every collection before its thread is aborted, so a late
            // engine callback finds no job and does nothing; its files go last.
            StopWorker(worker);
            DeleteFiles(pk);
        }

        public void DeleteProcessByState(string account_code, ProcessState state)
        {
            int[] pks;
            lock (sync)
            {
                // States are matched by view state, so asking for 완료 also takes jobs stored as
                // Complete; pks are collected first and each DeleteProcess takes the lock on its
                // own.
                pks = processes.Where(o => o.AccountCode == account_code && ViewState(o.State) == ViewState(state)).Select(o => o.pk).ToArray();
            }
            foreach (int pk in pks)
                DeleteProcess(pk);
        }

        public int GetProcessCountByState(string account_code, ProcessState state)
        {
            lock (sync)
            {
                // A null account_code counts every account; states compare by view state as in
                // DeleteProcessByState.
                return processes.Count(o => (account_code == null || o.AccountCode == account_code) && ViewState(o.State) == ViewState(state));
            }
        }

        public int GetRunningCount(string account_code)
        {
            lock (sync)
            {
                // Counts registered worker threads whose job is still listed, optionally for one
                // account.
                return workers.Keys.Select(k => Find(k)).Count(o => o != null && (account_code == null || o.AccountCode == account_code));
            }
        }

        /// <summary>
        /// 끝나지 않은 작업 중에 그 상품코드를 다루는 것이 있는지
        /// </summary>
        public bool IsWorkingProdCode(string account_code, string prod_code)
        {
            lock (sync)
            {
                // Only unfinished jobs (IsFinished on the view state) count; jobs without
                // prod_codes never match.
                return processes.Any(o => o.AccountCode == account_code && !IsFinished(o.State) &&
                    o.DShopInfo.prod_codes != null && o.DShopInfo.prod_codes.Contains(prod_code));
            }
        }

        #endregion

        #region 상태

        /// <summary>
        /// 작업 상태를 바꾼다. 대기로 바꾸면 처음부터 다시 돌고, 돌고있는 작업을 엔진 단계가 아닌 상태(취소요청 등)로 바꾸면 엔진을 멈춘다.
        /// </summary>
        public void SetState(int pk, ProcessState newState, int Percent, string newStateMsg)
        {
            // fromEngine is false, so EMP's state is applied whatever stage the engine is in,
            // unlike engine reports.
            ChangeState(pk, newState, Percent, newStateMsg, false);
        }

        private void ChangeState(int pk, ProcessState newState, int Percent, string newStateMsg, bool fromEngine)
        {
            DProcess p;
            Thread worker = null;
            ProcessState oldView;
            string oldMsg;
            int oldPercent;
            DateTime oldEnd;
            lock (sync)
            {
                p = Find(pk);
                if (p == null) return;
                // 취소, 삭제, 재실행 된 작업에 엔진이 늦게 보내는 상태는 버린다
                if (fromEngine && (!IsEngineState(p.State) || !workers.ContainsKey(pk))) return;

                // Old values are kept so that only fields which really changed are announced once
                // the lock is released.
                oldView = ViewState(p.State);
                oldMsg = p.StateMsg;
                oldPercent = p.Percent;
                oldEnd = p.EndTime;

                p.State = newState;
                p.Percent = Percent;
                p.StateMsg = newStateMsg;

                // Back to waiting (대기, or PreProcessing which shows as 대기) clears times, flags,
                // progress and the stored result, so DeQueue reruns the job from scratch.
                if (ViewState(newState) == ProcessState.대기)
                {
                    p.StartTime = DateTime.MinValue;
                    p.EndTime = DateTime.MinValue;
                    p.ResultProcess = false;
                    p.isCanceled = false;
                    p.ProgressCurrent = 0;
                    p.ProgressTotal = 0;
                    results.Remove(pk);
                }
                else if (!IsEngineState(newState) && p.EndTime == DateTime.MinValue)
                {
                    // The end time is stamped once, on the first move to a non-engine state; e.g.
                    // 취소요청 and then 취소 keeps the time of the 취소요청.
                    p.EndTime = DateTime.Now;
                }
                if (newState == ProcessState.취소요청)
                    p.isCanceled = true;

                // Only EMP's calls detach the thread here; an engine reporting ResultProcess or
                // Error keeps its entry until EngineEnd calls RemoveWorker on that same thread.
                if (!fromEngine && !IsEngineState(newState) && workers.TryGetValue(pk, out worker))
                    workers.Remove(pk);
                changed.Add(pk);
            }
            // Aborting happens outside the lock; StopWorker ignores null, so nothing happens when
            // no thread was detached.
            StopWorker(worker);

            // The status message carries the view state and start time, so moving between two
            // engine stages (e.g. Making to Running, both 진행중) sends no status message.
            if (oldView != ViewState(newState))
                SendMQ(MQType.WS_StatusChanged, pk, new object[] { ViewState(newState), p.StartTime });
            if (oldMsg != newStateMsg)
                SendMQ(MQType.WS_StateMsgChanged, pk, newStateMsg);
            if (oldPercent != Percent)
                SendMQ(MQType.WS_PercentChanged, pk, Percent);
            // The end time and the working time derived from it go out together whenever the end
            // time was set or cleared.
            if (oldEnd != p.EndTime)
            {
                SendMQ(MQType.WS_EndTimeChanged, pk, p.EndTime);
                SendMQ(MQType.WS_WorkTimeChanged, pk, WorkingTime(p));
            }
        }

        /// <summary>
        /// 작업 하나의 값을 바꾸고 바뀐 작업으로 표시 (없는 작업이면 아무것도 안 한다)
        /// </summary>
        private void Change(int pk, Action<DProcess> set)
        {
            lock (sync)
            {
                DProcess p = Find(pk);
                if (p == null) return;
                set(p);
                changed.Add(pk);
            }
        }

        public void SetSendSMSFlag(int pk, bool flag)
        {
            Change(pk, p => p.send_sms = flag);
        }

        public void SetSendEMailFlag(int pk, bool flag)
        {
            Change(pk, p => p.send_email = flag);
        }

        public void IncErrorRestartCount(int[] pks)
        {
            lock (sync)
            {
                // Adds one automatic restart to each listed job; unknown pks are skipped and the
                // rest are marked for saving.
                foreach (int pk in pks)
                {
                    DProcess p = Find(pk);
                    if (p == null) continue;
                    p.ErrorRestartCount++;
                    changed.Add(pk);
                }
            }
        }

        /// <summary>
        /// 응답요구 작업을 EMP 가 받아갔음 표시
        /// </summary>
        public void SetResultProcessComplete(int pk, bool complete)
        {
            // Once set, GetConfirmProcess no longer returns the job.
            Change(pk, p => p.ResultProcess = complete);
        }

        // 엔진이 끝나 EMP 의 완료처리를 기다리는 작업
        public List<DProcess> GetEndingProcess(string account_code, string user_id)
        {
            lock (sync)
            {
                // Returns the stored DProcess objects themselves for this account and worker, not
                // rows.
                return processes.Where(o => o.AccountCode == account_code && o.WorkerID == user_id && o.State == ProcessState.ResultProcess).ToList();
            }
        }

        public int GetEndingProcessCount(string account_code, string user_id)
        {
            return GetEndingProcess(account_code, user_id).Count;
        }

        // 네트워크 오류로 끝나 다시 돌릴 작업
        public List<DProcess> GetErrorRestartProcess(string account_code, string user_id)
        {
            lock (sync)
            {
                // Errors whose message starts with "[RST]", set by EngineEnd for network faults
                // and by LoadFile for jobs cut off by a restart.
                return processes.Where(o => o.AccountCode == account_code && o.WorkerID == user_id && o.State == ProcessState.Error &&
                    o.StateMsg != null && o.StateMsg.StartsWith("[RST]")).ToList();
            }
        }

        public int GetErrorRestartProcessCount(string account_code, string user_id)
        {
            return GetErrorRestartProcess(account_code, user_id).Count;
        }

        public List<DProcess> GetReqeustCancelProcess(string account_code)
        {
            lock (sync)
            {
                // Jobs of the account in 취소요청 from any worker; when set through SetState this has
                // already set isCanceled and aborted the engine thread.
                return processes.Where(o => o.AccountCode == account_code && o.State == ProcessState.취소요청).ToList();
            }
        }

        public int GetRequestCancelProcessCount(string account_code)
        {
            return GetReqeustCancelProcess(account_code).Count;
        }

        // 엔진이 사용자 응답을 기다리는 작업 (BaseShop.ConfirmAndWaitForComplete)
        public List<DProcess> GetConfirmProcess(string account_code, string user_id)
        {
            lock (sync)
            {
                return processes.Where(o => o.AccountCode == account_code && o.WorkerID == user_id && o.State == ProcessState.WaitForConfirm && !o.ResultProcess).ToList();
            }
        }

        public int GetConfirmProcessCount(string account_code, string user_id)
        {
            return GetConfirmProcess(account_code, user_id).Count;
        }

        #endregion

        #region 결과

        public object GetResultObject(int pk)
        {
            lock (sync)
            {
                object data;
                // null both for a job without a result and for an unknown pk.
                return results.TryGetValue(pk, out data) ? data : null;
            }
        }

        public void SetResultObject(int pk, object data)
        {
            lock (sync)
            {
                // Results for unknown or deleted jobs are dropped; an existing result is replaced
                // whole.
                if (Find(pk) == null) return;
                results[pk] = data;
                changed.Add(pk);
            }
        }

        /// <summary>
        /// 결과 목록의 한 줄을 바꾼다 (EMP 가 부분 완료처리 한 줄을 돌려줄 때)
        /// </summary>
        public void SetResultObjectPart(int pk, int IdxOfResult, object data)
        {
            lock (sync)
            {
                object list;
                // Ignored unless the stored result is a list and the index is below its count;
                // e.g. index 3 of a 3-item list changes nothing.
                if (results.TryGetValue(pk, out list) && list is IList && IdxOfResult < ((IList)list).Count)
                {
                    ((IList)list)[IdxOfResult] = data;
                    changed.Add(pk);
                }
            }
        }

        #endregion

        #region 실행

        /// <summary>
        /// 대기중인 작업 하나를 엔진에 올린다. 급한 작업 먼저, 같은 판매처 아이디의 작업은 한번에 하나씩 (중복가능실행 작업은 예외).
        /// </summary>
        public void DeQueue()
        {
            DProcess p;
            Thread worker;
            lock (sync)
            {
                // After RequestQuit no new job starts.
                if (isStoped) return;
                // Candidates are waiting jobs (by view state) that allow duplicate runs or share
                // no account, site code and shop id with a registered worker's job. Example: pk 4
                // normal and pk 7 high priority both waiting without conflicts, pk 7 starts first;
                // between equal priorities the lower pk wins.
                p = processes.Where(o => ViewState(o.State) == ProcessState.대기 && (o.isDuplicate || !workers.Keys.Select(k => Find(k)).Any(r => r != null &&
                        r.AccountCode == o.AccountCode && r.DShopInfo.site_code == o.DShopInfo.site_code && r.DShopInfo.id == o.DShopInfo.id)))
                    .OrderByDescending(o => o.IsHighPriority).ThenBy(o => o.pk).FirstOrDefault();
                if (p == null) return;

                // The state leaves 대기 under the same lock as the selection, so two DeQueue calls
                // cannot start the same job.
                p.State = ProcessState.시작중;
                p.StateMsg = "작업 시작중...";
                p.Percent = 0;
                p.StartTime = DateTime.Now;
                p.EndTime = DateTime.MinValue;
                // The callbacks are static methods reached through server, so the delegates hold
                // no reference to this instance.
                p.SetStateDelegate = EngineSetState;
                p.GetStateDelegate = EngineGetState;
                p.SetResultData = EngineSetResult;
                p.GetResultData = EngineGetResult;
                p.SetResultDataPart = EngineSetResultPart;
                p.SetProgress = EngineSetProgress;
                p.SetLogined = EngineSetLogined;
                p.GetLogined = EngineGetLogined;

                DProcess proc = p;
                worker = new Thread(() => Run(proc));
                worker.SetApartmentState(ApartmentState.STA);
                worker.IsBackground = true;
                // Registered before the thread starts, so the engine's first report already finds
                // its worker entry and is accepted.
                workers[p.pk] = worker;
                changed.Add(p.pk);
            }
            // Notifications go out after the lock is released, and the thread is started last.
            SendMQ(MQType.WS_StatusChanged, p.pk, new object[] { ProcessState.시작중, p.StartTime });
            SendMQ(MQType.WS_StateMsgChanged, p.pk, p.StateMsg);
            SendMQ(MQType.WS_StartTimeChanged, p.pk, p.StartTime);
            worker.Start();
        }

        private void Run(DProcess proc)
        {
            BaseShop shop = null;
            try
            {
                DShopInfo info = proc.DShopInfo;
                // The shop info is unpacked, the engine is loaded for this job and run on this
                // thread; returning from Run means the engine finished normally.
                ShopEngine.UnpackData(info);
                shop = ShopEngine.Load(proc, EnginePath, EngineStorPath);
                ShopEngine.Run(shop, info);
                EngineEnd(proc.pk, null);
            }
            catch (ThreadAbortException)
            {
                // 취소요청, 삭제, 서버종료로 멈춤: 상태는 멈춘 쪽이 정한다
                Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                // A TargetInvocationException is unwrapped to its inner exception, so the stored
                // message is the engine's own.
                EngineEnd(proc.pk, ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex);
            }
            finally
            {
                try
                {
                    if (shop != null) shop.Dispose();
                }
                catch
                {
                }
                // The job's data set is dropped once the engine is done, so the finished job no
                // longer holds it.
                proc.DShopInfo.DataDataSet = null;
                // Removes the entry only if it still belongs to this thread; EngineEnd has usually
                // removed it already, so this call finds nothing.
                RemoveWorker(proc.pk);
            }
        }

        // 엔진이 끝났다: 정상이면 EMP 의 완료처리 대기, 네트워크 오류면 다시 돌릴 오류, 그 밖엔 오류
        private void EngineEnd(int pk, Exception ex)
        {
            // Reported with fromEngine true, so a job cancelled, deleted or reset meanwhile keeps
            // the state EMP gave it.
            if (ex == null)
                ChangeState(pk, ProcessState.ResultProcess, 100, "작업 종료, 완료 처리 대기중...", true);
            else
                ChangeState(pk, ProcessState.Error, 100, (IsNetworkError(ex) ? "[RST] " : "") + ex.Message, true);
            RemoveWorker(pk);
        }

        private void RemoveWorker(int pk)
        {
            lock (sync)
            {
                Thread t;
                // The thread check keeps a rerun's newer thread registered when an older thread of
                // the same pk finishes late.
                if (workers.TryGetValue(pk, out t) && t == Thread.CurrentThread) workers.Remove(pk);
            }
        }

        private static bool IsNetworkError(Exception ex)
        {
            // Walks the inner-exception chain, so a WebException wrapped in another exception
            // still counts and gets the "[RST] " prefix.
            for (Exception e = ex; e != null; e = e.InnerException)
            {
                if (e is WebException || e is SocketException) return true;
            }
            return false;
        }

        private static void StopWorker(Thread worker)
        {
            try
            {
                // Never aborts the calling thread, and any exception from Abort is swallowed.
                if (worker != null && worker != Thread.CurrentThread) worker.Abort();
            }
            catch
            {
            }
        }

        #endregion

        #region 엔진 콜백 (DProcess delegate)

        private static void EngineSetState(int pk, ProcessState newState, int Percent, string newStateMsg)
        {
            // Engine reports go through ChangeState with fromEngine true and are dropped once the
            // job has left its engine stages or lost its worker entry.
            server.ChangeState(pk, newState, Percent, newStateMsg, true);
        }

        private static ProcessState EngineGetState(int pk)
        {
            DProcess p = server.GetProcessInfoByPK(pk);
            // A deleted job reads as 취소, the state a cancelled job reports.
            return p == null ? ProcessState.취소 : p.State;
        }

        private static void EngineSetResult(int pk, object data)
        {
            server.SetResultObject(pk, data);
        }

        private static object EngineGetResult(int pk)
        {
            return server.GetResultObject(pk);
        }

        // 한 줄 결과는 EMP 에 알려 바로 저장하게 한다 (WS_PartStateChanged → WorkBackGround.DoCompleteWorkingPart)
        private static void EngineSetResultPart(int pk, int IdxOfResult, object data)
        {
            // The part is stored first, then announced with its index, the row and the job's
            // worker id; a job deleted in between sends nothing.
            server.SetResultObjectPart(pk, IdxOfResult, data);
            DProcess p = server.GetProcessInfoByPK(pk);
            if (p != null)
                server.SendMQ(MQType.WS_PartStateChanged, pk, new object[] { IdxOfResult, data, p.WorkerID });
        }

        private static void EngineSetProgress(int pk, int Current, int Total)
        {
            // Progress is stored without marking the job changed, so it reaches the file only with
            // the job's next other change; the message goes out after the lock.
            lock (server.sync)
            {
                DProcess p = server.Find(pk);
                if (p == null) return;
                p.ProgressCurrent = Current;
                p.ProgressTotal = Total;
            }
            server.SendMQ(MQType.WS_ProgressChanged, pk, new object[] { Current, Total });
        }

        // 로그인 쿠키는 판매처 아이디별로 보관해 같은 아이디의 다음 작업이 다시 쓴다
        private static void EngineSetLogined(int pk, string cookie)
        {
            lock (server.sync)
            {
                DProcess p = server.Find(pk);
                if (p == null) return;
                // A null cookie forgets the login for this account, site and shop id; otherwise
                // the new cookie replaces the old one.
                string key = LoginKey(p);
                if (cookie == null)
                    server.logined.Remove(key);
                else
                    server.logined[key] = new DMallLogined { cookie = cookie, login_time = DateTime.Now };
            }
        }

        private static DMallLogined EngineGetLogined(int pk)
        {
            lock (server.sync)
            {
                DProcess p = server.Find(pk);
                DMallLogined l;
                // null for an unknown job or a key with no stored login.
                return p != null && server.logined.TryGetValue(LoginKey(p), out l) ? l : null;
            }
        }

        private static string LoginKey(DProcess p)
        {
            // e.g. account A01, site S1, id shop1 gives "A01|S1|shop1".
            return string.Format("{0}|{1}|{2}", p.AccountCode, p.DShopInfo.site_code, p.DShopInfo.id);
        }

        #endregion

        #region 파일

        /// <summary>
        /// 작업을 WorkingData 폴더에 {pk}.pew(작업), {pk}.res(결과)로 저장한다. force 가 아니면 바뀐 작업만. account_code 가 비면 모든 계정.
        /// </summary>
        public void SaveFile(bool force, string caller, string account_code)
        {
            List<DProcess> list;
            Dictionary<int, object> res = new Dictionary<int, object>();
            lock (sync)
            {
                // Jobs are chosen, their changed marks cleared and result references copied under
                // the lock, so the file writes run without holding sync.
                list = processes.Where(o => (string.IsNullOrEmpty(account_code) || o.AccountCode == account_code) && (force || changed.Contains(o.pk))).ToList();
                foreach (DProcess p in list)
                {
                    changed.Remove(p.pk);
                    object data;
                    if (results.TryGetValue(p.pk, out data)) res[p.pk] = data;
                }
            }
            Directory.CreateDirectory(WorkingDataPath);
            foreach (DProcess p in list)
            {
                try
                {
                    DProcess.SaveFilePEW(p, Path.Combine(WorkingDataPath, p.pk + ".pew"));
                    string rf = Path.Combine(WorkingDataPath, p.pk + ".res");
                    // A job without a result loses any old .res file, so LoadFile cannot bring
                    // back a result that was cleared.
                    if (res.ContainsKey(p.pk))
                        File.WriteAllBytes(rf, DShopInfo.setGzipDataSet(res[p.pk]));
                    else if (File.Exists(rf))
                        File.Delete(rf);
                }
                catch
                {
                    // A failed write puts the pk back in changed, so the next SaveFile tries it
                    // again.
                    lock (sync)
                    {
                        changed.Add(p.pk);
                    }
                }
            }
        }

        /// <summary>
        /// 저장된 작업을 불러온다 (한번만). 서버가 꺼질 때 엔진이 돌던 작업은 다시 돌릴 오류("[RST] ")가 된다.
        /// </summary>
        public void LoadFile()
        {
            lock (sync)
            {
                // loaded is set before reading, so a second call, even one racing the first,
                // returns at once.
                if (loaded) return;
                loaded = true;
            }
            if (!Directory.Exists(WorkingDataPath)) return;

            foreach (string f in Directory.GetFiles(WorkingDataPath, "*.pew"))
            {
                // An unreadable file is skipped and the other files still load.
                try
                {
                    DProcess p = DProcess.LoadFilePEW(f);
                    if (p == null) continue;
                    string rf = Path.ChangeExtension(f, ".res");
                    object data = File.Exists(rf) ? DShopInfo.getGzipDataSet(File.ReadAllBytes(rf)) : null;
                    // Dropped as in Run, so restored jobs carry no data set.
                    p.DShopInfo.DataDataSet = null;
                    // Jobs saved with an engine attached (starting, running, awaiting
                    // confirmation) cannot resume, so they become "[RST] " errors that
                    // GetErrorRestartProcess returns for rerunning.
                    if (IsEngineState(p.State))
                    {
                        p.State = ProcessState.Error;
                        p.StateMsg = "[RST] 작업서버가 다시 시작되어 중단된 작업입니다.";
                        p.EndTime = DateTime.Now;
                    }
                    lock (sync)
                    {
                        // A pk already listed keeps its current job; lastPK is raised so new jobs
                        // never reuse a loaded number.
                        if (Find(p.pk) != null) continue;
                        processes.Add(p);
                        if (data != null) results[p.pk] = data;
                        lastPK = Math.Max(lastPK, p.pk);
                    }
                }
                catch
                {
                }
            }
            lock (sync)
            {
                // File order is not numeric (10.pew may come before 9.pew), so the list is sorted
                // back into pk order.
                processes.Sort((x, y) => x.pk.CompareTo(y.pk));
            }
        }

        private static void DeleteFiles(int pk)
        {
            try
            {
                // File.Delete does nothing for a missing file, so a job without a .res file passes
                // here.
                File.Delete(Path.Combine(WorkingDataPath, pk + ".pew"));
                File.Delete(Path.Combine(WorkingDataPath, pk + ".res"));
            }
            catch
            {
            }
        }

        /// <summary>
        /// 작업 임시파일 수
        /// </summary>
        public int CheckWorkingDataPathFull()
        {
            if (!Directory.Exists(WorkingDataPath)) return 0;
            // Counts files of any name in the folder and its subfolders, not only .pew and .res.
            return Directory.GetFiles(WorkingDataPath, "*", SearchOption.AllDirectories).Length;
        }

        /// <summary>
        /// 모든 작업을 멈추고 지운 뒤 작업 임시파일을 비운다.
        /// </summary>
        public void CleanWorkginDataPath()
        {
            Thread[] running;
            lock (sync)
            {
                // The lists are emptied under the lock before threads are aborted; lastPK is kept,
                // so later jobs get new numbers.
                running = workers.Values.ToArray();
                workers.Clear();
                processes.Clear();
                results.Clear();
                changed.Clear();
            }
            foreach (Thread t in running)
                StopWorker(t);
            if (!Directory.Exists(WorkingDataPath)) return;
            // Each delete failure is ignored so one locked file does not stop the rest.
            foreach (string f in Directory.GetFiles(WorkingDataPath, "*", SearchOption.AllDirectories))
            {
                try
                {
                    File.Delete(f);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 지난 작업들이 올린 엔진 복사본을 지운다 (쓰고 있는 것은 남는다).
        /// </summary>
        public void ClearEngineStor()
        {
            if (!Directory.Exists(EngineStorPath)) return;
            foreach (string f in Directory.GetFiles(EngineStorPath))
            {
                try
                {
                    File.Delete(f);
                }
                catch
                {
                }
            }
        }

        #endregion

        #region 서버

        public string GetMQServerExchangeName()
        {
            lock (mqSync)
            {
                // Creates the MQServer on first use if no job message has done so yet.
                return MQ.GetServerExchangeName();
            }
        }

        /// <summary>
        /// 서버를 멈춘다: 작업을 모두 저장하고 돌고 있는 엔진을 멈춘다 (다음에 시작하면 다시 돌릴 오류가 된다).
        /// </summary>
        public void RequestQuit()
        {
            // isStoped is set first so DeQueue and SendMQ stop; the forced save then records
            // running jobs in engine states, which LoadFile later marks "[RST] ".
            isStoped = true;
            SaveFile(true, "RequestQuit", "");
            Thread[] running;
            lock (sync)
            {
                running = workers.Values.ToArray();
                // Workers are detached before aborting, so any late engine report is dropped by
                // ChangeState.
                workers.Clear();
            }
            foreach (Thread t in running)
                StopWorker(t);
            lock (mqSync)
            {
                // The MQServer is disposed but the mq field is not cleared.
                if (mq != null) mq.Dispose();
            }
        }

        /// <summary>
        /// EMP 업데이트 전에 작업서버 프로그램을 끝낸다 (응답을 돌려준 뒤).
        /// </summary>
        public void Exit()
        {
            RequestQuit();
            // A foreground thread waits a second before ending the process, so this remote call
            // can return its reply first; being foreground, it keeps the process alive until it
            // exits.
            Thread t = new Thread(() =>
            {
                Thread.Sleep(1000);
                Environment.Exit(0);
            });
            t.IsBackground = false;
            t.Start();
        }

        private MQServer MQ
        {
            get
            {
                // Created lazily with this server's id; every caller holds mqSync.
                if (mq == null) mq = new MQServer(serverId);
                return mq;
            }
        }

        private void SendMQ(MQType type, int pk, object value)
        {
            // Any send failure is swallowed, so a broker outage never breaks a state change or a
            // running job.
            try
            {
                lock (mqSync)
                {
                    // a stopped server (RequestQuit) sends nothing more: MQServer would open its link again
                    if (!isStoped) MQ.SendMQ(type, pk, value);
                }
            }
            catch
            {
            }
        }

        #endregion

        #region 상태 이름

        // 작업관리 화면에 보이는 상태: 엔진의 진행 단계들은 진행중으로 보인다
        private static ProcessState ViewState(ProcessState s)
        {
            switch (s)
            {
                // PreProcessing shows as waiting, so DeQueue picks it up and SetState to it resets
                // the job.
                case ProcessState.PreProcessing:
                    return ProcessState.대기;
                case ProcessState.WaitForStart:
                case ProcessState.Initializing:
                case ProcessState.Making:
                case ProcessState.Start:
                case ProcessState.Running:
                case ProcessState.CollectBanner:
                case ProcessState.CollectProduct:
                case ProcessState.ScrapingMasterProduct:
                case ProcessState.ScrapingSlaveProduct:
                case ProcessState.AutoTranslate:
                case ProcessState.AutoTranslateEnd:
                case ProcessState.WriteExcel:
                    return ProcessState.진행중;
                case ProcessState.WaitForConfirm:
                    return ProcessState.응답요구중;
                case ProcessState.ResultProcess:
                    return ProcessState.종료중;
                case ProcessState.StartWokingComplete:
                    return ProcessState.완료중;
                case ProcessState.Complete:
                    return ProcessState.완료;
                case ProcessState.Error:
                    return ProcessState.오류;
                case ProcessState.StartWokingCancel:
                    return ProcessState.취소중;
                case ProcessState.RequestCancelComplete:
                    return ProcessState.취소;
                // Unlisted states, such as 대기, 시작중, 취소요청 and the view names themselves, map to
                // themselves.
                default:
                    return s;
            }
        }

        // 엔진이 붙어 있는 상태
        private static bool IsEngineState(ProcessState s)
        {
            ProcessState v = ViewState(s);
            // e.g. WaitForConfirm (응답요구중) and 시작중 count as engine states; ResultProcess (종료중) does
            // not.
            return v == ProcessState.시작중 || v == ProcessState.진행중 || v == ProcessState.변화없음 || v == ProcessState.응답요구중;
        }

        private static bool IsFinished(ProcessState s)
        {
            ProcessState v = ViewState(s);
            // Checked on the view state, so both the engine's Complete and 완료 count as finished.
            return v == ProcessState.완료 || v == ProcessState.취소 || v == ProcessState.오류 || v == ProcessState.성공 ||
                v == ProcessState.부분실패 || v == ProcessState.실패 || v == ProcessState.COMPLETE || v == ProcessState.CANCEL;
        }

        private static DWorkProcess ToWorkProcess(DProcess p)
        {
            DShopInfo info = p.DShopInfo;
            DWorkProcess w = new DWorkProcess();
            w.pk = p.pk;
            // The first action names the job type; a job without actions gets an empty type.
            w.type = info.action.Count > 0 ? info.action[0].ToString() : "";
            w.site_name = info.site_name;
            w.site_code = info.site_code;
            w.site_id = info.id;
            w.sdate = DateText(p.StartTime);
            w.edate = DateText(p.EndTime);
            w.working_time = WorkingTime(p);
            w.state = ViewState(p.State).ToString();
            w.state_msg = p.StateMsg;
            // Nulls become "" for the screen's text fields.
            w.worker_id = p.WorkerID ?? "";
            w.account_code = p.AccountCode ?? "";
            w.percent = p.Percent;
            w.jobid = p.jobid;
            w.group_code = p.GroupCode ?? "";
            w.is_high_priority = p.IsHighPriority;
            w.desc = info.Desc;
            w.ProgressCurrent = p.ProgressCurrent;
            w.ProgressTotal = p.ProgressTotal;
            w.send_sms = p.send_sms;
            w.send_email = p.send_email;
            w.isDuplicate = p.isDuplicate;
            return w;
        }

        private static string DateText(DateTime d)
        {
            // DateTime.MinValue means not set and shows blank; otherwise month/day
            // hour:minute:second with the '/' kept literal.
            return d == DateTime.MinValue ? "" : d.ToString("MM'/'dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        private static string WorkingTime(DProcess p)
        {
            if (p.StartTime == DateTime.MinValue) return "";
            // A job still running is measured up to now; e.g. started 10:00:00 and ended 11:02:03
            // gives "01:02:03".
            DateTime end = p.EndTime == DateTime.MinValue ? DateTime.Now : p.EndTime;
            return (end - p.StartTime).ToString(@"hh\:mm\:ss");
        }

        #endregion
    }
} // EMPServer
