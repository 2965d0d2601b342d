/*
 * Drives the client's background work from static System.Timers.Timer loops: server-state polling,
 * UI counters, periodic saves, a midnight account check, and a per-minute scheduler that queues
 * order, product, inquiry and purchase-confirm jobs under a scheduler group code.
 * EndingWorkProcessor drains finished jobs reported by AppData.EMPServer. It dispatches on each
 * job's first DAction to a Complete method, which writes results to MySQL and fills a shared
 * DWorkResult; the final state is then stored and the matching tab refreshed. CheckFinished
 * methods later mail or text summaries of fully ended scheduler groups and flag them. Each starter
 * creates its timer once; later calls only reset the interval.
 */
using C1.Win.C1Win7Pack;
using CommonData;
using CommonLib;
using EMP.Common;
using Renci.SshNet;
using Renci.SshNet.Sftp;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO.Compression;
using System.Linq;
using System.Net.Json;
using System.Runtime.Serialization.Json;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Web.Services;
using System.Windows.Forms;
using static EMP.Common.AMPDataSet;

namespace EMP
{
    class WorkBackGround : IDisposable
    {
        /// <summary>
        /// Each timer field is created by its own starter method on the first call and then kept
        /// for the life of the process. A non-null field is the only signal that makes a later call
        /// adjust the interval instead of subscribing a second Elapsed handler. No member of this
        /// class ever stops or disposes these timers.
        /// </summary>
        private static System.Timers.Timer CheckWorkServerConnectedStartTimer;
        private static System.Timers.Timer CheckWorkingTimeConnectedStartTimer;
        private static System.Timers.Timer EndingWorkProcessorStartTimer;
        private static System.Timers.Timer AllProcessToFileTimer;
        private static System.Timers.Timer LoadProgramInfoTimer;
        private static System.Timers.Timer ProdBackgoundProcessorStartTimer;
        /// <summary>
        /// Owned by ASStart, which always uses a one-minute period because its handler turns the
        /// number of ticks into the scheduler's current minute.
        /// </summary>
        private static System.Timers.Timer ASStartTimer;
        private static System.Timers.Timer OneMinuteTimer;
        /// <summary>
        /// Assigned from inside the thread that AutoDeleteWork starts, not from the calling thread.
        /// </summary>
        private static System.Timers.Timer AutoDeleteWorkTimer;
        private static System.Timers.Timer CountScrapProcessorStartTimer;

        /// <summary>
        /// Apart from this constructor and Dispose, every member is static, so instances carry no
        /// state and all callers share the same timers.
        /// </summary>
        public WorkBackGround()
        {

        }

        #region [ Timer Functions ]

        /// <summary>
        /// Copies the work server's run state into AppData.EMPServerConnected every Interval
        /// milliseconds. No SynchronizingObject is set, so the handler runs on a thread-pool thread
        /// and writes the flag off the UI thread; other code may read it at any moment between
        /// ticks.
        /// </summary>
        public static void CheckWorkServerConnectedStart(double Interval)
        {
            try
            {
                //서버가 중단 되었나 체크
                if (CheckWorkServerConnectedStartTimer != null)
                {
                    CheckWorkServerConnectedStartTimer.Interval = Interval;
                    return;
                }

                // A new System.Timers.Timer has AutoReset true, so once started the handler
                // repeats every Interval. The interval is set before Start, so the first tick
                // already uses it.
                CheckWorkServerConnectedStartTimer = new System.Timers.Timer();
                CheckWorkServerConnectedStartTimer.Interval = Interval;
                // The flag becomes true only when EMPServer exists and its isStoped is false. A
                // null server, a stopped server and any exception while reading the server all end
                // with false, so readers never keep a stale true after a failure.
                CheckWorkServerConnectedStartTimer.Elapsed += (sender, e) =>
                {
                    try
                    {
                        //서버가 중단 되었나 체크
                        if (AppData.EMPServer != null)
                        {
                            if (AppData.EMPServer.isStoped == false)
                            {
                                AppData.EMPServerConnected = true;
                            }
                            else
                            {
                                AppData.EMPServerConnected = false;
                            }
                        }
                        else
                        {
                            AppData.EMPServerConnected = false;
                        }
                    }
                    catch
                    {
                        AppData.EMPServerConnected = false;
                    }
                };
                CheckWorkServerConnectedStartTimer.Start();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each tick asks tabWork1 on Program.mf, and tabWorkWin1 on Program.wf when that is
        /// non-null and not disposed, to redraw its waiting-time display. Both calls share one try,
        /// so an exception in the first also skips the second for that tick. Any marshalling to the
        /// UI thread is left to UpdateWorkingTime.
        /// </summary>
        public static void CheckWorkingTimeConnectedStart(double Interval)
        {
            try
            {
                if (CheckWorkingTimeConnectedStartTimer != null)
                {
                    CheckWorkingTimeConnectedStartTimer.Interval = Interval;
                    return;
                }

                CheckWorkingTimeConnectedStartTimer = new System.Timers.Timer();
                CheckWorkingTimeConnectedStartTimer.Interval = Interval;
                CheckWorkingTimeConnectedStartTimer.Elapsed += (sender, e) =>
                {
                    try
                    {
                        //작업대기시간 표시
                        if (Program.mf.tabWork1 != null)
                        {
                            Program.mf.tabWork1.UpdateWorkingTime();
                        }
                        if (Program.wf != null && !Program.wf.IsDisposed)
                        {
                            Program.wf.tabWorkWin1.UpdateWorkingTime();
                        }
                    }
                    catch
                    {
                    }
                };
                CheckWorkingTimeConnectedStartTimer.Start();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each tick handles cancel requests first and finished jobs second. System.Timers.Timer
        /// does not wait for a handler to return, so when one pass takes longer than Interval, the
        /// next tick can start a second pass that runs alongside it.
        /// </summary>
        public static void EndingWorkProcessorStart(double Interval)
        {
            try
            {
                if (EndingWorkProcessorStartTimer != null)
                {
                    EndingWorkProcessorStartTimer.Interval = Interval;
                    return;
                }

                EndingWorkProcessorStartTimer = new System.Timers.Timer();
                EndingWorkProcessorStartTimer.Interval = Interval;
                EndingWorkProcessorStartTimer.Elapsed += (sender, e) =>
                {
                    try
                    {
                        // -1 is not positive, so both calls take their list branch: the cancel
                        // step handles up to three pending requests and the ending step up to
                        // three finished jobs per tick. An exception escaping the first call skips
                        // the second for this tick.
                        FindRequestCancelWorkingAndDo(-1);
                        EndingWorkProcessor(-1);
                    }
                    catch
                    {
                    }
                };
                EndingWorkProcessorStartTimer.Start();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Periodically asks the work server to persist its processes, passing the program code and
        /// this class's name as the caller label. A tick does nothing while CheckWSConnected
        /// reports no connection, and a failed save is dropped until the next tick.
        /// </summary>
        public static void AllProcessToFile(double Interval)
        {
            try
            {
                if (AllProcessToFileTimer != null)
                {
                    AllProcessToFileTimer.Interval = Interval;
                    return;
                }

                AllProcessToFileTimer = new System.Timers.Timer();
                AllProcessToFileTimer.Interval = Interval;
                AllProcessToFileTimer.Elapsed += (sender, e) =>
                {
                    try
                    {
                        if (AppData.CheckWSConnected())
                        {
                            AppData.EMPServer.SaveFile(false, "WorkBackGround", AppData.User.ProgramCode);
                        }
                    }
                    catch { }
                };
                AllProcessToFileTimer.Start();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs every Interval but acts only while the local clock is in hour 0. With a one-hour
        /// interval that is normally one run per night. With a ten-minute interval the whole block
        /// repeats about six times between midnight and one o'clock, since nothing records that it
        /// already ran.
        /// </summary>
        public static void LoadProgramInfo(double Interval)
        {
            try
            {
                if (LoadProgramInfoTimer != null)
                {
                    LoadProgramInfoTimer.Interval = Interval;
                    return;
                }

                LoadProgramInfoTimer = new System.Timers.Timer();
                LoadProgramInfoTimer.Interval = Interval;
                LoadProgramInfoTimer.Elapsed += (sender, e) =>
                {
                    try
                    {
                        if (System.DateTime.Now.Hour == 0) //새벽 0시만 체크
                        {
                            // Order is login, then the expiry and payment check, then order
                            // masking. Masking runs only for the CLIENT database type, on a
                            // BeatMysql built from UserConn that the using block disposes before
                            // the tick ends.
                            AppData.LoginProgramAppDataUser();
                            AppData.CheckEDateAndPay();
                            if (AppData.User.ProgramDBType == AppData.ProgramDBTypes.CLIENT)
                            {
                                using (CommonLib.BeatMysql m = new CommonLib.BeatMysql(AppData.User.UserConn))
                                {
                                    AppData.UpdateOrderMaskingBG(m);
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                };
                LoadProgramInfoTimer.Start();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each tick calls CheckUpdateEndProdAsync, which starts its own thread. The timer thread
        /// therefore returns at once, and slow database work never delays the next tick, though
        /// several such threads may be running at the same time.
        /// </summary>
        public static void ProdBackgoundProcessorStart(double Interval)
        {
            try
            {
                if (ProdBackgoundProcessorStartTimer != null)
                {
                    ProdBackgoundProcessorStartTimer.Interval = Interval;
                    return;
                }
                ProdBackgoundProcessorStartTimer = new System.Timers.Timer();
                ProdBackgoundProcessorStartTimer.Interval = Interval;
                ProdBackgoundProcessorStartTimer.Elapsed += (sender, e) =>
                {
                    try
                    {
                        CheckUpdateEndProdAsync();
                    }
                    catch { }
                };
                ProdBackgoundProcessorStartTimer.Start();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Minute scheduler for the order (OAS), product (PAS), inquiry (CAS) and, for beldaro
        /// accounts, HAS schedules. Each schedule fires when its configured minute matches the
        /// computed minute.
        /// </summary>
        public static void ASStart()
        {
            // Unlike the other starters, this one takes no interval: the first call and any later
            // call both use 60000 ms. A later call leaves the running tick counter and start time
            // untouched.
            try
            {
                if (ASStartTimer != null)
                {
                    // A repeated call only re-applies the one-minute period; it cannot change the
                    // scheduler's cadence.
                    ASStartTimer.Interval = 60000; // 1분
                    return;
                }

                // The scheduler minute is derived from the first call's time plus the tick count,
                // not read from the clock, so it moves exactly one minute per tick. Example: first
                // call at 09:14:40; the third tick computes 09:17:40, and minute 17 is what every
                // slot rule compares, even if timer drift has pushed the real clock past 09:18.
                int elapsedMinute = 0;
                var timeToStartScheduler = DateTime.Now;
                ASStartTimer = new System.Timers.Timer();
                ASStartTimer.Interval = 60000; // 시작 1분 미루어지면 데몬 스케줄러 현재시간 정확도 벗어남
                ASStartTimer.Elapsed += (sender, e) =>
                {
                    try
                    {
                        // Pre-increment makes the first tick check the start time plus one minute.
                        // All schedulers in one tick receive the same timestamp, so they agree on
                        // weekday and minute even when earlier checks take time.
                        DateTime nowTime = timeToStartScheduler.AddMinutes(++elapsedMinute);
                        CheckToStartOAS(nowTime);
                        CheckToStartPAS(nowTime);
                        CheckToStartCAS(nowTime);
                        // The purchase-confirm schedule is checked only for accounts with
                        // beldaroCustom set; CheckToStartHAS repeats the same check for any other
                        // caller.
                        if (AppData.User.beldaroCustom)
                        {
                            CheckToStartHAS(nowTime);
                        }
                        // The finished-group checks run on every tick, whether or not any schedule
                        // fired, because groups queued on earlier ticks finish later. Each check
                        // returns early when its schedule is not enabled for this user. This tick
                        // runs no finished-group check for the purchase-confirm schedule.
                        CheckFinishedOAS();
                        CheckFinishedPAS();
                        CheckFinishedCAS();
                    }
                    catch
                    {
                    }
                };
                ASStartTimer.Start();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Every minute, the chattingControl1 on Program.mf repeats LoginMQ. When
        /// Program.serverMode or the useWCF setting is on, CheckWCF is asked whether WCF is up, and
        /// StartWCF is called with the configured WSDL if it is not. LoginMQ runs on every tick
        /// regardless of its current state.
        /// </summary>
        public static void OneMinuteStart()
        {
            try
            {
                if (OneMinuteTimer != null)
                {
                    OneMinuteTimer.Interval = 60000; // 1분
                    return;
                }

                OneMinuteTimer = new System.Timers.Timer();
                OneMinuteTimer.Interval = 60000; // 1분
                OneMinuteTimer.Elapsed += (sender, e) =>
                {
                    try
                    {
                        Program.mf.chattingControl1.LoginMQ();

                        // WCF is checked only in server mode or when useWCF is on. Otherwise this
                        // tick ends after LoginMQ, and a LoginMQ exception also skips this check
                        // because both share one try.
                        if (Program.serverMode || AppData.ConfigRow.useWCF)
                        {
                            if (AppData.CheckWCF() == false)
                            {
                                AppData.StartWCF(AppData.ConfigRow.WCF_WSDL);
                            }
                        }
                    }
                    catch
                    {
                    }
                };
                OneMinuteTimer.Start();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Unlike the other starters, the timer is created inside a new thread set to
        /// Program.DefState, so this method returns before the timer exists. That thread ends as
        /// soon as Start returns, while the timer keeps firing on pool threads.
        /// </summary>
        public static void AutoDeleteWork(double Interval)
        {
            Thread thread = new Thread(() =>
            {
                try
                {
                    if (AutoDeleteWorkTimer != null)
                    {
                        AutoDeleteWorkTimer.Interval = Interval;
                        return;
                    }

                    AutoDeleteWorkTimer = new System.Timers.Timer();
                    AutoDeleteWorkTimer.Interval = Interval;
                    AutoDeleteWorkTimer.Elapsed += (sender, e) =>
                    {
                        try
                        {
                            // The config switch and the connection are read on every tick, so
                            // turning useAutoDelete off or losing the server takes effect without
                            // restarting the timer.
                            if (!AppData.ConfigRow.useAutoDelete) return;
                            if (!AppData.CheckWSConnected()) return;

                            // The count covers only this account's processes. When it exceeds
                            // delWorkCnt, each enabled end state is deleted in full, not trimmed
                            // down to the limit. Example: with delWorkCnt 100 and 130 processes,
                            // 40 completed and 10 failed, and only autoCompleteDel on, all 40
                            // completed ones go, leaving 90, and the failed ones stay.
                            DataTable dt = AppUtils.ToDataTable(AppData.EMPServer.WorkProcess.Where(o => o.account_code.Equals(AppData.User.ProgramCode)).Distinct().ToList());
                            if (dt.Rows.Count > AppData.ConfigRow.delWorkCnt)
                            {
                                if (AppData.ConfigRow.autoCompleteDel)
                                {
                                    // Each enabled flag makes its own DeleteProcessByState call.
                                    // The ProcessState value is resolved from the Korean label
                                    // through AppUtils.getEnum and cast, so the text passed here
                                    // decides which state is deleted.
                                    AppData.EMPServer.DeleteProcessByState(AppData.User.ProgramCode, (CommonData.ProcessState)AppUtils.getEnum(typeof(CommonData.ProcessState), "완료"));
                                }
                                if (AppData.ConfigRow.autoErrorDel)
                                {
                                    AppData.EMPServer.DeleteProcessByState(AppData.User.ProgramCode, (CommonData.ProcessState)AppUtils.getEnum(typeof(CommonData.ProcessState), "오류"));
                                }
                                if (AppData.ConfigRow.autoFailDel)
                                {
                                    AppData.EMPServer.DeleteProcessByState(AppData.User.ProgramCode, (CommonData.ProcessState)AppUtils.getEnum(typeof(CommonData.ProcessState), "실패"));
                                }
                                if (AppData.ConfigRow.autoCancelDel)
                                {
                                    AppData.EMPServer.DeleteProcessByState(AppData.User.ProgramCode, (CommonData.ProcessState)AppUtils.getEnum(typeof(CommonData.ProcessState), "취소"));
                                }
                            }
                        }
                        catch
                        {
                        }
                    };
                    AutoDeleteWorkTimer.Start();
                }
                catch
                {
                }
            });
            // SetApartmentState must come before Start; .NET throws if the apartment is set on a
            // thread that is already running.
            thread.SetApartmentState(Program.DefState); 
            thread.Start();
        }

        /// <summary>
        /// Called once per ASStart tick with the computed minute. Every gate must pass: the EAS
        /// code enabled, the order schedule not being edited, no admin mode, a config row present,
        /// and this user equal to the row's RunningID. As a result, only the one user named in the
        /// row queues scheduled order work.
        /// </summary>
        public static void CheckToStartOAS(DateTime timeToBeChecked)
        {
            try
            {
                // Each gate returns silently, so a blocked schedule leaves no trace until the next
                // tick checks again.
                if (!AppData.CheckEAS("m0011")) return; //주문
                if (AppData.OASEditing) return;
                if (Program.adminMode) return;
                if (AppData.AMPDataSet1.OASConfig.Rows.Count == 0) return;

                // The shared first row is copied into a detached row from NewOASConfigRow. The
                // DBNull defaults written below therefore change only the copy, never the shared
                // dataset row.
                var crow0 = AppData.AMPDataSet1.OASConfig.Rows[0] as AMPDataSet.OASConfigRow;
                var crow = AppData.AMPDataSet1.OASConfig.NewOASConfigRow();
                crow.ItemArray = crow0.ItemArray;
                if (!crow.RunningID.Equals(AppData.User.UserID)) return;

                var checktime = timeToBeChecked;
                // The week splits into four slots: Monday to Thursday share the Normal settings,
                // while Friday, Saturday and Sunday each have their own. The weekday comes from
                // the computed tick time, not from DateTime.Now.
                bool isWeekDay = checktime.DayOfWeek == DayOfWeek.Monday || checktime.DayOfWeek == DayOfWeek.Tuesday || checktime.DayOfWeek == DayOfWeek.Wednesday || checktime.DayOfWeek == DayOfWeek.Thursday;
                bool isFriday = checktime.DayOfWeek == DayOfWeek.Friday;
                bool isSaturday = checktime.DayOfWeek == DayOfWeek.Saturday;
                bool isSunday = checktime.DayOfWeek == DayOfWeek.Sunday;
                // Typed row accessors throw StrongTypingException when the column is DBNull. The
                // catch turns that into no mall limit with an empty code list, so a row with the
                // column unset still runs without a limit.
                try { var iii = crow.useMallLimit; } catch { crow.useMallLimit = false; crow.useMallLimitCode = ""; }
                // Each slot's ...Hour value is compared with checktime.Minute, so a slot fires at
                // that minute of every hour of its day. Example: useNormalHour 30 on a Tuesday
                // fires at 00:30, 01:30 and so on, unless an exception window covers the moment.
                // CheckOASException runs only when the slot flag is on and today belongs to the
                // slot, before the minute is compared.
                if (crow.useNormal && isWeekDay && CheckOASException(crow) && crow.useNormalHour == checktime.Minute)
                {
                    // W1 to W4 go to OASDoWork as o1 to o4, along with the row's mall limit. Only
                    // one slot can match on any day, so at most one call happens per tick.
                    OASDoWork(crow.useMallLimit, crow.useMallLimitCode, crow.useNormalW1, crow.useNormalW2, crow.useNormalW3, crow.useNormalW4);
                }
                else if (crow.useFriday && isFriday && CheckOASException(crow) && crow.useFridayHour == checktime.Minute)
                {
                    OASDoWork(crow.useMallLimit, crow.useMallLimitCode, crow.useFridayW1, crow.useFridayW2, crow.useFridayW3, crow.useFridayW4);
                }
                else if (crow.useSat && isSaturday && CheckOASException(crow) && crow.useSatHour == checktime.Minute)
                {
                    OASDoWork(crow.useMallLimit, crow.useMallLimitCode, crow.useSatW1, crow.useSatW2, crow.useSatW3, crow.useSatW4);
                }
                else if (crow.useSun && isSunday && CheckOASException(crow) && crow.useSunHour == checktime.Minute)
                {
                    OASDoWork(crow.useMallLimit, crow.useMallLimitCode, crow.useSunW1, crow.useSunW2, crow.useSunW3, crow.useSunW4);
                }
                crow = null;
                crow0 = null;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns false, meaning skip this run, in any of these cases: the order schedule is being
        /// edited, the row is null, now falls inside an enabled exception window, today's date is
        /// listed, or a window or the date list fails to parse. Otherwise it returns true. Windows
        /// are tested against DateTime.Now rather than the tick time, at minute precision.
        /// </summary>
        private static bool CheckOASException(AMPDataSet.OASConfigRow crow)
        {
            if (AppData.OASEditing) return false;
            if (crow == null) return false;

            var dtNow = DateTime.Now;
            var fromTime = DateTime.MinValue;
            var toTime = DateTime.MinValue;
            if (crow.useException1 && !string.IsNullOrEmpty(crow.useException1StartTime) && !string.IsNullOrEmpty(crow.useException1EndTime))
            {
                try
                {
                    // Each stored time is parsed, reduced to HH:mm and attached to today's date,
                    // so the window is rebuilt each day and seconds in the stored value are
                    // dropped. A parse failure falls into the catch and blocks the run rather than
                    // ignoring the window.
                    fromTime = DateTime.ParseExact(string.Format("{0} {1}:00", dtNow.ToString("yyyy-MM-dd"), DateTime.Parse(crow.useException1StartTime).ToString("HH:mm")), "yyyy-MM-dd HH:mm:ss", null);
                    toTime = DateTime.ParseExact(string.Format("{0} {1}:00", dtNow.ToString("yyyy-MM-dd"), DateTime.Parse(crow.useException1EndTime).ToString("HH:mm")), "yyyy-MM-dd HH:mm:ss", null);
                    if (fromTime == DateTime.MinValue || toTime == DateTime.MinValue) return false;
                    // An end earlier than the start means the window wraps past midnight. Example:
                    // 22:00 to 06:00 blocks 23:30 and 05:00 but allows 12:00. Otherwise the range
                    // is inclusive at both ends: 09:00 to 18:00 blocks 09:00:00 through 18:00:00,
                    // while 18:00:30 passes because the end carries zero seconds.
                    if (toTime < fromTime)
                    {
                        if (dtNow >= fromTime || dtNow <= toTime) return false;
                    }
                    else
                    {
                        if (dtNow >= fromTime && dtNow <= toTime) return false;
                    }
                }
                catch { return false; }
            }
            // The second and third windows follow the same rules, and a run is allowed only if it
            // clears every enabled window. A window whose start or end text is empty is ignored
            // even when its flag is on.
            if (crow.useException2 && !string.IsNullOrEmpty(crow.useException2StartTime) && !string.IsNullOrEmpty(crow.useException2EndTime))
            {
                try
                {
                    fromTime = DateTime.ParseExact(string.Format("{0} {1}:00", dtNow.ToString("yyyy-MM-dd"), DateTime.Parse(crow.useException2StartTime).ToString("HH:mm")), "yyyy-MM-dd HH:mm:ss", null);
                    toTime = DateTime.ParseExact(string.Format("{0} {1}:00", dtNow.ToString("yyyy-MM-dd"), DateTime.Parse(crow.useException2EndTime).ToString("HH:mm")), "yyyy-MM-dd HH:mm:ss", null);
                    if (fromTime == DateTime.MinValue || toTime == DateTime.MinValue) return false;
                    if (toTime < fromTime)
                    {
                        if (dtNow >= fromTime || dtNow <= toTime) return false;
                    }
                    else
                    {
                        if (dtNow >= fromTime && dtNow <= toTime) return false;
                    }
                }
                catch { return false; }
            }
            if (crow.useException3 && !string.IsNullOrEmpty(crow.useException3StartTime) && !string.IsNullOrEmpty(crow.useException3EndTime))
            {
                try
                {
                    fromTime = DateTime.ParseExact(string.Format("{0} {1}:00", dtNow.ToString("yyyy-MM-dd"), DateTime.Parse(crow.useException3StartTime).ToString("HH:mm")), "yyyy-MM-dd HH:mm:ss", null);
                    toTime = DateTime.ParseExact(string.Format("{0} {1}:00", dtNow.ToString("yyyy-MM-dd"), DateTime.Parse(crow.useException3EndTime).ToString("HH:mm")), "yyyy-MM-dd HH:mm:ss", null);
                    if (fromTime == DateTime.MinValue || toTime == DateTime.MinValue) return false;
                    if (toTime < fromTime)
                    {
                        if (dtNow >= fromTime || dtNow <= toTime) return false;
                    }
                    else
                    {
                        if (dtNow >= fromTime && dtNow <= toTime) return false;
                    }
                }
                catch { return false; }
            }
            if (crow.useExceptionByDate && !string.IsNullOrEmpty(crow.useExceptionByDateText.Trim()))
            {
                try
                {
                    // The date list is comma-separated yyyy-MM-dd text. Carriage returns are
                    // removed, and each entry is trimmed before matching.
                    var dates = crow.useExceptionByDateText.Replace("\r", "").Trim().Split(',').Select(o => o.Trim()).Where(o => !string.IsNullOrEmpty(o)).ToArray();
                    // Matching is exact text against today's yyyy-MM-dd. A listed date written
                    // with slashes or without leading zeros never matches, while extra spaces
                    // around an entry are harmless after trimming.
                    if (dates.Contains(dtNow.ToString("yyyy-MM-dd"))) return false;
                }
                catch { return false; }
            }
            return true;
        }

        /// <summary>
        /// Without a mall limit, every mall is processed that has AutoOrder other than "0", a
        /// non-empty code, and a code other than L001. With a limit, malls are chosen only by
        /// whether their "Code/ID" appears in the pipe-separated limit text, and AutoOrder is
        /// ignored. Example: limit "A1/shopx|B2/shopy" selects Code A1 with ID shopx but not A1
        /// with ID shopz.
        /// </summary>
        private static void OASDoWork(bool useMallLimit, string useMallLimitCode, bool o1, bool o2, bool o3, bool o4)
        {
            // The editing flag is read again here, so a schedule opened for editing after the slot
            // check still suppresses this run.
            if (AppData.OASEditing) return;

            List<DMall> doSites;
            if (!useMallLimit)
            {
                doSites = AppData.User.Malls.Where(o => !o.AutoOrder.Equals("0") && !string.IsNullOrEmpty(o.Code) && o.Code != "L001").ToList();
            }
            else
            {
                string[] umCodes = useMallLimitCode.Split('|');
                // Entries are not trimmed after splitting, so a limit entry with a leading or
                // trailing space never equals any mall's Code/ID pair.
                doSites = AppData.User.Malls.Where(o => umCodes.Contains(string.Format("{0}/{1}", o.Code, o.ID))).ToList();
            }

            // When no mall qualifies, nothing is logged or queued for this tick.
            if (doSites.Count == 0) return;
            AppWork.AddWorkExecuteLog("스케쥴러", "주문 스케쥴러");
            // o1, o2 and o3 share one AddScrapOrderWorkFunc call and enter it in the order o2, o1,
            // o3; o4 separately queues a send job. Each call has its own catch, so a failure while
            // queuing the scrape does not prevent the send job.
            if (o1 || o2 || o3)
            {
                try
                {
                    // The label passed to GetGroupCode is the same text that CheckFinishedOAS
                    // searches for in group_code when it collects scheduler groups.
                    AppWork.AddScrapOrderWorkFunc(true, o2, o1, o3, doSites, AppWork.GetGroupCode("주문스케쥴러"));
                }
                catch { }
            }
            if (o4)
            {
                try
                {
                    AppWork.AddSendOrderWorkFunc(true, o4, false, false, doSites, AppWork.GetGroupCode("주문스케쥴러"), false);
                }
                catch { }
            }
        }

        /// <summary>
        /// Inquiry counterpart of CheckToStartOAS. It uses the same gates, row copy, DBNull
        /// default, slot and minute rules, except that admin mode does not stop it.
        /// </summary>
        public static void CheckToStartCAS(DateTime timeToBeChecked)
        {
            try
            {
                // The inquiry schedule depends on its own EAS code and on the CASEditing flag
                // rather than the order ones.
                if (!AppData.CheckEAS("m0013")) return; //문의
                if (AppData.CASEditing) return;
                if (AppData.AMPDataSet1.CASConfig.Rows.Count == 0) return;

                var crow0 = AppData.AMPDataSet1.CASConfig.Rows[0] as AMPDataSet.CASConfigRow;
                var crow = AppData.AMPDataSet1.CASConfig.NewCASConfigRow();
                crow.ItemArray = crow0.ItemArray;
                if (!crow.RunningID.Equals(AppData.User.UserID)) return;

                var checktime = timeToBeChecked;
                bool isWeekDay = checktime.DayOfWeek == DayOfWeek.Monday || checktime.DayOfWeek == DayOfWeek.Tuesday || checktime.DayOfWeek == DayOfWeek.Wednesday || checktime.DayOfWeek == DayOfWeek.Thursday;
                bool isFriday = checktime.DayOfWeek == DayOfWeek.Friday;
                bool isSaturday = checktime.DayOfWeek == DayOfWeek.Saturday;
                bool isSunday = checktime.DayOfWeek == DayOfWeek.Sunday;
                try { var iii = crow.useMallLimit; } catch { crow.useMallLimit = false; crow.useMallLimitCode = ""; }
                // W1 to W4 go to CASDoWork as o1 to o4. CheckCASException is evaluated only for
                // the slot that matches today.
                if (crow.useNormal && isWeekDay && CheckCASException(crow) && crow.useNormalHour == checktime.Minute)
                {
                    CASDoWork(crow.useMallLimit, crow.useMallLimitCode, crow.useNormalW1, crow.useNormalW2, crow.useNormalW3, crow.useNormalW4);
                }
                else if (crow.useFriday && isFriday && CheckCASException(crow) && crow.useFridayHour == checktime.Minute)
                {
                    CASDoWork(crow.useMallLimit, crow.useMallLimitCode, crow.useFridayW1, crow.useFridayW2, crow.useFridayW3, crow.useFridayW4);

                }
                else if (crow.useSat && isSaturday && CheckCASException(crow) && crow.useSatHour == checktime.Minute)
                {
                    CASDoWork(crow.useMallLimit, crow.useMallLimitCode, crow.useSatW1, crow.useSatW2, crow.useSatW3, crow.useSatW4);

                }
                else if (crow.useSun && isSunday && CheckCASException(crow) && crow.useSunHour == checktime.Minute)
                {
                    CASDoWork(crow.useMallLimit, crow.useMallLimitCode, crow.useSunW1, crow.useSunW2, crow.useSunW3, crow.useSunW4);
                }
                crow = null;
                crow0 = null;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same window and date-list rules as CheckOASException, gated on CASEditing instead of
        /// OASEditing.
        /// </summary>
        private static bool CheckCASException(AMPDataSet.CASConfigRow crow)
        {
            if (AppData.CASEditing) return false;
            if (crow == null) return false;

            var dtNow = DateTime.Now;
            var fromTime = DateTime.MinValue;
            var toTime = DateTime.MinValue;
            if (crow.useException1 && !string.IsNullOrEmpty(crow.useException1StartTime) && !string.IsNullOrEmpty(crow.useException1EndTime))
            {
                try
                {
                    fromTime = DateTime.ParseExact(string.Format("{0} {1}:00", dtNow.ToString("yyyy-MM-dd"), DateTime.Parse(crow.useException1StartTime).ToString("HH:mm")), "yyyy-MM-dd HH:mm:ss", null);
                    toTime = DateTime.ParseExact(string.Format("{0} {1}:00", dtNow.ToString("yyyy-MM-dd"), DateTime.Parse(crow.useException1EndTime).ToString("HH:mm")), "yyyy-MM-dd HH:mm:ss", null);
                    if (fromTime == DateTime.MinValue || toTime == DateTime.MinValue) return false;
                    if (toTime < fromTime)
                    {
                        if (dtNow >= fromTime || dtNow <= toTime) return false;
                    }
                    else
                    {
                        if (dtNow >= fromTime && dtNow <= toTime) return false;
                    }
                }
                catch { return false; }
            }
            if (crow.useException2 && !string.IsNullOrEmpty(crow.useException2StartTime) && !string.IsNullOrEmpty(crow.useException2EndTime))
            {
                try
                {
                    fromTime = DateTime.ParseExact(string.Format("{0} {1}:00", dtNow.ToString("yyyy-MM-dd"), DateTime.Parse(crow.useException2StartTime).ToString("HH:mm")), "yyyy-MM-dd HH:mm:ss", null);
                    toTime = DateTime.ParseExact(string.Format("{0} {1}:00", dtNow.ToString("yyyy-MM-dd"), DateTime.Parse(crow.useException2EndTime).ToString("HH:mm")), "yyyy-MM-dd HH:mm:ss", null);
                    if (fromTime == DateTime.MinValue || toTime == DateTime.MinValue) return false;
                    if (toTime < fromTime)
                    {
                        if (dtNow >= fromTime || dtNow <= toTime) return false;
                    }
                    else
                    {
                        if (dtNow >= fromTime && dtNow <= toTime) return false;
                    }
                }
                catch { return false; }
            }
            if (crow.useException3 && !string.IsNullOrEmpty(crow.useException3StartTime) && !string.IsNullOrEmpty(crow.useException3EndTime))
            {
                try
                {
                    fromTime = DateTime.ParseExact(string.Format("{0} {1}:00", dtNow.ToString("yyyy-MM-dd"), DateTime.Parse(crow.useException3StartTime).ToString("HH:mm")), "yyyy-MM-dd HH:mm:ss", null);
                    toTime = DateTime.ParseExact(string.Format("{0} {1}:00", dtNow.ToString("yyyy-MM-dd"), DateTime.Parse(crow.useException3EndTime).ToString("HH:mm")), "yyyy-MM-dd HH:mm:ss", null);
                    if (fromTime == DateTime.MinValue || toTime == DateTime.MinValue) return false;
                    if (toTime < fromTime)
                    {
                        if (dtNow >= fromTime || dtNow <= toTime) return false;
                    }
                    else
                    {
                        if (dtNow >= fromTime && dtNow <= toTime) return false;
                    }
                }
                catch { return false; }
            }
            if (crow.useExceptionByDate && !string.IsNullOrEmpty(crow.useExceptionByDateText.Trim()))
            {
                try
                {
                    var dates = crow.useExceptionByDateText.Replace("\r", "").Trim().Split(',').Select(o => o.Trim()).Where(o => !string.IsNullOrEmpty(o)).ToArray();
                    if (dates.Contains(dtNow.ToString("yyyy-MM-dd"))) return false;
                }
                catch { return false; }
            }
            return true;
        }

        /// <summary>
        /// Mall selection uses the AutoCs flag and, unlike the order version, excludes no mall
        /// code. The limit branch again ignores the flag and matches on "Code/ID".
        /// </summary>
        private static void CASDoWork(bool useMallLimit, string useMallLimitCode, bool o1, bool o2, bool o3, bool o4)
        {
            if (AppData.CASEditing) return;

            List<DMall> doSites;
            if (!useMallLimit)
            {
                doSites = AppData.User.Malls.Where(o => !o.AutoCs.Equals("0") && !string.IsNullOrEmpty(o.Code)).ToList();
            }
            else
            {
                string[] umCodes = useMallLimitCode.Split('|');
                doSites = AppData.User.Malls.Where(o => umCodes.Contains(string.Format("{0}/{1}", o.Code, o.ID))).ToList();
            }

            if (doSites.Count == 0) return;
            AppWork.AddWorkExecuteLog("스케쥴러", "문의 스케쥴러");
            if (o1 || o2 || o3)
            {
                try
                {
                    // o1 fills both of the first two flags after the leading true, and o2 only
                    // opens this branch. The third flag is o3 only when the m0008 EAS code is
                    // enabled, and false otherwise.
                    AppWork.AddScrapCSWorkFunc(true, o1, o1, AppData.CheckEAS("m0008")? o3 : false, doSites, AppWork.GetGroupCode("문의스케쥴러"));
                }
                catch { }
            }
            if (o4)
            {
                try
                {
                    // o4 fills the second and third flags, and the fourth only when m0008 is
                    // enabled. Both calls here use the same group label.
                    AppWork.AddSendCSWorkFunc(true, o4, o4, AppData.CheckEAS("m0008")? o4 : false, doSites, AppWork.GetGroupCode("문의스케쥴러"));
                }
                catch { }
            }
        }

        /// <summary>
        /// Runs on a new thread. If local time differs from network time by more than 60 seconds
        /// either way, it starts TimeSyncBG on Program.mf with the current time and skips product
        /// work for this run. Otherwise, when the database is reachable, it updates end-ready
        /// products and then ended products on one UserConnProd BeatMysql.
        /// </summary>
        public static void CheckUpdateEndProdAsync()
        {
            Thread thread = new Thread(() =>
            {
                try
                {
                    // Example: a difference of -75 or 61 seconds starts the sync; exactly 60 or
                    // -60 does not, because both bounds are exclusive.
                    double turnSec = mainForm.NetworkTimeTurm();
                    if (turnSec < -60d || turnSec > 60d)
                    {
                        // 서버시간과 시간차이가 60초 이상 나면 서버시간 갱신
                        Program.mf.TimeSyncBG.RunWorkerAsync(DateTime.Now);
                        // Product updates are skipped for this run; the next tick compares the
                        // times again.
                        return;
                    }

                    // When CheckDBConnected reports no connection, the thread ends without
                    // touching products.
                    if (AppData.CheckDBConnected())
                    {
                        using (CommonLib.BeatMysql m = new CommonLib.BeatMysql(AppData.User.UserConnProd))
                        {
                            // ProdEndReadyDays is converted to an int twice. Zero or a negative
                            // value becomes 0, and a value that cannot convert throws into the
                            // catch and skips both updates.
                            int cond_days = Convert.ToInt32(AppData.ConfigRow.ProdEndReadyDays) > 0 ? Convert.ToInt32(AppData.ConfigRow.ProdEndReadyDays) : 0;
                            ProdProcess.UpdateEndReadyProd(m, cond_days);
                            ProdProcess.UpdateEndProd(m);
                        }
                    }
                }
                catch
                {
                }
            });
            thread.SetApartmentState(Program.DefState); 
            thread.Start();
        }

        public static void UpdateSoldOutReadyProdAsync()
        {
            // Both flags are checked on the caller's thread before any thread is created, so when
            // either is off the call returns at once.
            if (!AppData.User.OrderStock) return;
            if (!AppData.User.OrderStockOff) return;
            Thread thread = new Thread(() =>
            {
                try
                {
                    if (AppData.CheckDBConnected())
                    {
                        using (CommonLib.BeatMysql m = new CommonLib.BeatMysql(AppData.User.UserConnProd))
                        {
                            // Edit-ready products are updated before sold-out-ready ones, both on
                            // one UserConnProd BeatMysql that the using block disposes when they
                            // finish.
                            OrderStockProcess.UpdateEditReadyProd(m);
                            OrderStockProcess.UpdateSoldOutReadyProd(m);
                        }
                    }
                }
                catch
                {
                }
            });
            thread.SetApartmentState(Program.DefState); 
            thread.Start();
        }

        /// <summary>
        /// Product scheduler. elnovex accounts use the separate Sen_PASConfig table with numbered
        /// W{n} entries matched by HH:mm. Other accounts use the minute-slot rules shared with OAS.
        /// </summary>
        public static void CheckToStartPAS(DateTime timeToBeChecked)
        {
            try
            {
                // The gates match the order version, except that admin mode is not checked. The
                // config row is again copied into a detached row, so the defaults below stay
                // local.
                if (!AppData.CheckEAS("m0014")) return; //상품
                if (AppData.PASEditing) return;
                if (AppData.AMPDataSet1.PASConfig.Rows.Count == 0) return;

                var crow0 = AppData.AMPDataSet1.PASConfig.Rows[0] as AMPDataSet.PASConfigRow;
                var crow = AppData.AMPDataSet1.PASConfig.NewPASConfigRow();
                crow.ItemArray = crow0.ItemArray;
                if (!crow.RunningID.Equals(AppData.User.UserID)) return;

                var checktime = timeToBeChecked;
                bool isWeekDay = checktime.DayOfWeek == DayOfWeek.Monday || checktime.DayOfWeek == DayOfWeek.Tuesday || checktime.DayOfWeek == DayOfWeek.Wednesday || checktime.DayOfWeek == DayOfWeek.Thursday;
                bool isFriday = checktime.DayOfWeek == DayOfWeek.Friday;
                bool isSaturday = checktime.DayOfWeek == DayOfWeek.Saturday;
                bool isSunday = checktime.DayOfWeek == DayOfWeek.Sunday;
                // Three DBNull defaults are applied: no mall limit, no class limit with an empty
                // code, and no maximum count with quantity 0. Each value is read once only to
                // trigger the typed-row exception.
                try { var iii = crow.useMallLimit; } catch { crow.useMallLimit = false; crow.useMallLimitCode = ""; }
                try { var iii = crow.useTidLimit; } catch { crow.useTidLimit = false; crow.useTidLimitCode = ""; }
                try { var iii = crow.useMaxProdCount; } catch { crow.useMaxProdCount = false; crow.useMaxProdCountQty = 0; }
                // The elnovex branch skips CheckPASException and the day-slot flags completely.
                // Its entries are matched only by weekday and exact HH:mm.
                if (AppData.User.elnovexCustom) // 전용 스케줄 조회하여 실행
                {               
                    // num walks W1, W2 and so on, advancing once per column whose name ends in
                    // Time. WeekNum turns Sunday's 0 into 7, so Day1 to Day7 run Monday to Sunday.
                    // Example: on a Sunday with three Time columns, the loop reads W1_Day7,
                    // W2_Day7 and W3_Day7.
                    int num = 1;
                    int WeekNum = (int)checktime.DayOfWeek;
                    // WorkTime comes from DateTime.Now, while the weekday comes from the tick
                    // time. The comparison with the stored Time is exact text: an entry saved as
                    // 14:05 matches any moment from 14:05:00 to 14:05:59, and one saved as 4:05 or
                    // 14:5 never matches.
                    string WorkTime = DateTime.Now.ToString("HH:mm");
                    if (WeekNum==0)
                    {
                        WeekNum = 7;
                    }

                    // These changes only touch the detached copy and are not read again in the
                    // elnovex branch.
                    crow.useNormalW1 = false;
                    crow.useNormalW2 = false;
                    crow.useNormalW3 = false;

                    // Only the first Sen_PASConfig row is used. Each entry's fields are read from
                    // that table's first row by the column names W{n}_Time, W{n}_SiteCode,
                    // W{n}_ClassCode, W{n}_MaxCnt, W{n}_Work and W{n}_Day{d}.
                    var crow1 = AppData.AMPDataSet1.Sen_PASConfig.Rows[0] as AMPDataSet.Sen_PASConfigRow;
                    var crow2 = AppData.AMPDataSet1.Sen_PASConfig.NewSen_PASConfigRow();
                    crow2.ItemArray = crow1.ItemArray;

                    foreach (var stime in (from DataColumn c in crow2.Table.Columns where c.ColumnName.EndsWith("Time") select c.ColumnName).ToList())
                    {
                        bool runRegist = false;
                        bool runStop = false;
                        bool runEdit = false;

                        bool useMallLimit = false;
                        bool UseTidLimit = false;
                        bool UseMaxProd = false;

                        // Convert.ToString maps DBNull to an empty string, so an unset site or
                        // class code simply leaves that limit off. Convert.ToInt32 throws on a
                        // DBNull MaxCnt, and that exception leaves the whole loop through the
                        // outer catch, so later entries are not checked that minute.
                        string Times = Convert.ToString(crow2.Table.Rows[0][string.Format("W{0}_Time", num.ToString())]);
                        string MallCode = Convert.ToString(crow2.Table.Rows[0][string.Format("W{0}_SiteCode", num.ToString())]);
                        string Tid = Convert.ToString(crow2.Table.Rows[0][string.Format("W{0}_ClassCode", num.ToString())]);
                        int MAXPROD = Convert.ToInt32(crow2.Table.Rows[0][string.Format("W{0}_MaxCnt", num.ToString())]);

                        // An entry fires only when its work label, its weekday flag and its exact
                        // HH:mm all match. The weekday cell is compared with a boxed true, so
                        // DBNull and false both mean off. The three labels are exclusive, so one
                        // entry triggers at most one action.
                        if (crow2.Table.Rows[0][string.Format("W{0}_Work",num.ToString())].Equals("상품등록") && crow2.Table.Rows[0][string.Format("W{0}_Day{1}", num.ToString(), WeekNum)].Equals(true) && Times.Equals(WorkTime))
                        {
                            runRegist = true;
                        }
                        else if (crow2.Table.Rows[0][string.Format("W{0}_Work", num.ToString())].Equals("일시품절") && crow2.Table.Rows[0][string.Format("W{0}_Day{1}", num.ToString(), WeekNum)].Equals(true) && Times.Equals(WorkTime))
                        {
                            runStop = true;
                        }
                        else if (crow2.Table.Rows[0][string.Format("W{0}_Work", num.ToString())].Equals("상품수정") && crow2.Table.Rows[0][string.Format("W{0}_Day{1}", num.ToString(), WeekNum)].Equals(true) && Times.Equals(WorkTime))
                        {
                            runEdit = true;
                        }

                        // A non-empty site code or class code turns on the matching limit, and a
                        // nonzero MaxCnt caps how many product codes each query returns.
                        if (MallCode!="")
                        {
                            useMallLimit = true;
                        }
                        if (Tid!="")
                        {
                            UseTidLimit = true;
                        }
                        if (MAXPROD != 0)
                        {
                            UseMaxProd = true;
                        }

                        // Each matching entry is queued on its own with its own limits, so two
                        // entries at the same minute produce two runs. runRegist, runEdit and
                        // runStop fill PASDoWork's first three flags, so runStop reaches
                        // BGDo_CancelProd; extend and sync are always off here.
                        if (runRegist || runStop || runEdit)
                        {
                             // 시간이 맞으니 실행
                             PASDoWork(useMallLimit , MallCode , UseTidLimit , Tid, UseMaxProd,  MAXPROD , runRegist, runEdit, runStop, false, false);             
                        }
                        // num advances for every Time column, whether it matched or not, which
                        // keeps it aligned with the entry numbers.
                        num = num + 1;
                    }                    
                }
                else if (crow.useNormal && isWeekDay && CheckPASException(crow) && crow.useNormalHour == checktime.Minute)
                {
                    // Other accounts pass W1 to W5 as the register, edit, cancel, extend and sync
                    // flags, together with the row's mall, class and maximum-count limits.
                    PASDoWork(crow.useMallLimit, crow.useMallLimitCode,crow.useTidLimit , crow.useTidLimitCode, crow.useMaxProdCount, crow.useMaxProdCountQty, crow.useNormalW1, crow.useNormalW2, crow.useNormalW3, crow.useNormalW4, crow.useNormalW5);
                }
                else if (crow.useFriday && isFriday && CheckPASException(crow) && crow.useFridayHour == checktime.Minute)
                {
                    PASDoWork(crow.useMallLimit, crow.useMallLimitCode, crow.useTidLimit , crow.useTidLimitCode, crow.useMaxProdCount, crow.useMaxProdCountQty, crow.useFridayW1, crow.useFridayW2, crow.useFridayW3, crow.useFridayW4, crow.useFridayW5);
                }
                else if (crow.useSat && isSaturday && CheckPASException(crow) && crow.useSatHour == checktime.Minute)
                {
                    PASDoWork(crow.useMallLimit, crow.useMallLimitCode, crow.useTidLimit , crow.useTidLimitCode, crow.useMaxProdCount, crow.useMaxProdCountQty, crow.useSatW1, crow.useSatW2, crow.useSatW3, crow.useSatW4, crow.useSatW5);
                }
                else if (crow.useSun && isSunday && CheckPASException(crow) && crow.useSunHour == checktime.Minute)
                {
                    PASDoWork(crow.useMallLimit, crow.useMallLimitCode, crow.useTidLimit , crow.useTidLimitCode, crow.useMaxProdCount, crow.useMaxProdCountQty, crow.useSunW1, crow.useSunW2, crow.useSunW3, crow.useSunW4, crow.useSunW5);
                }
                crow = null;
                crow0 = null;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same window and date-list rules as CheckOASException, gated on PASEditing.
        /// </summary>
        private static bool CheckPASException(AMPDataSet.PASConfigRow crow)
        {
            if (AppData.PASEditing) return false;
            if (crow == null) return false;

            var dtNow = DateTime.Now;
            var fromTime = DateTime.MinValue;
            var toTime = DateTime.MinValue;
            if (crow.useException1 && !string.IsNullOrEmpty(crow.useException1StartTime) && !string.IsNullOrEmpty(crow.useException1EndTime))
            {
                try
                {
                    fromTime = DateTime.ParseExact(string.Format("{0} {1}:00", dtNow.ToString("yyyy-MM-dd"), DateTime.Parse(crow.useException1StartTime).ToString("HH:mm")), "yyyy-MM-dd HH:mm:ss", null);
                    toTime = DateTime.ParseExact(string.Format("{0} {1}:00", dtNow.ToString("yyyy-MM-dd"), DateTime.Parse(crow.useException1EndTime).ToString("HH:mm")), "yyyy-MM-dd HH:mm:ss", null);
                    if (fromTime == DateTime.MinValue || toTime == DateTime.MinValue) return false;
                    if (toTime < fromTime)
                    {
                        if (dtNow >= fromTime || dtNow <= toTime) return false;
                    }
                    else
                    {
                        if (dtNow >= fromTime && dtNow <= toTime) return false;
                    }
                }
                catch { return false; }
            }
            if (crow.useException2 && !string.IsNullOrEmpty(crow.useException2StartTime) && !string.IsNullOrEmpty(crow.useException2EndTime))
            {
                try
                {
                    fromTime = DateTime.ParseExact(string.Format("{0} {1}:00", dtNow.ToString("yyyy-MM-dd"), DateTime.Parse(crow.useException2StartTime).ToString("HH:mm")), "yyyy-MM-dd HH:mm:ss", null);
                    toTime = DateTime.ParseExact(string.Format("{0} {1}:00", dtNow.ToString("yyyy-MM-dd"), DateTime.Parse(crow.useException2EndTime).ToString("HH:mm")), "yyyy-MM-dd HH:mm:ss", null);
                    if (fromTime == DateTime.MinValue || toTime == DateTime.MinValue) return false;
                    if (toTime < fromTime)
                    {
                        if (dtNow >= fromTime || dtNow <= toTime) return false;
                    }
                    else
                    {
                        if (dtNow >= fromTime && dtNow <= toTime) return false;
                    }
                }
                catch { return false; }
            }
            if (crow.useException3 && !string.IsNullOrEmpty(crow.useException3StartTime) && !string.IsNullOrEmpty(crow.useException3EndTime))
            {
                try
                {
                    fromTime = DateTime.ParseExact(string.Format("{0} {1}:00", dtNow.ToString("yyyy-MM-dd"), DateTime.Parse(crow.useException3StartTime).ToString("HH:mm")), "yyyy-MM-dd HH:mm:ss", null);
                    toTime = DateTime.ParseExact(string.Format("{0} {1}:00", dtNow.ToString("yyyy-MM-dd"), DateTime.Parse(crow.useException3EndTime).ToString("HH:mm")), "yyyy-MM-dd HH:mm:ss", null);
                    if (fromTime == DateTime.MinValue || toTime == DateTime.MinValue) return false;
                    if (toTime < fromTime)
                    {
                        if (dtNow >= fromTime || dtNow <= toTime) return false;
                    }
                    else
                    {
                        if (dtNow >= fromTime && dtNow <= toTime) return false;
                    }
                }
                catch { return false; }
            }
            if (crow.useExceptionByDate && !string.IsNullOrEmpty(crow.useExceptionByDateText.Trim()))
            {
                try
                {
                    var dates = crow.useExceptionByDateText.Replace("\r", "").Trim().Split(',').Select(o => o.Trim()).Where(o => !string.IsNullOrEmpty(o)).ToArray();
                    if (dates.Contains(dtNow.ToString("yyyy-MM-dd"))) return false;
                }
                catch { return false; }
            }
            return true;
        }

        /// <summary>
        /// Mall selection works like the order version, keyed on AutoProd and with no excluded
        /// code. The steps then run in fixed order: register, edit, cancel, extend and sync, each
        /// walking the malls and queuing jobs.
        /// </summary>
        private static void PASDoWork(bool useMallLimit, string useMallLimitCode, bool UseTidLimit , string UseTidCode, bool  UseMaxProd,  int UseMaxProdCount, bool o1, bool o2, bool o3, bool o4, bool o5)
        {
            if (AppData.PASEditing) return;

            // GroupCode is fetched once, so every job queued by this run shares one group code,
            // and CheckFinishedPAS reports them as one group.
            var GroupCode = AppWork.GetGroupCode("상품스케쥴러");
            // Tids is derived once from the class code through GetMyCateParentAndMe and shared by
            // every step. With no class limit it stays null, and the product queries receive null.
            var Tids = (UseTidLimit) ? ProdProcess.GetMyCateParentAndMe(UseTidCode) : null;
            List<DMall> doSites;
            if (!useMallLimit)
            {
                doSites = AppData.User.Malls.Where(o => !o.AutoProd.Equals("0") && !string.IsNullOrEmpty(o.Code)).ToList();
            }
            else
            {
                string[] umCodes = useMallLimitCode.Split('|');
                doSites = AppData.User.Malls.Where(o => umCodes.Contains(string.Format("{0}/{1}", o.Code, o.ID))).ToList();
            }

            if (doSites.Count == 0) return;
            AppWork.AddWorkExecuteLog("스케쥴러", "상품 스케쥴러");
            // DialogResult.None is passed as the button argument for every step.
            if (o1)
            {
                BGDo_RegistProd(UseMaxProd , UseMaxProdCount, GroupCode, Tids, doSites, DialogResult.None);
            }
            if (o2)
            {
                BGDo_EditProd(UseMaxProd , UseMaxProdCount, GroupCode, Tids, doSites, DialogResult.None);
            }
            if (o3)
            {
                BGDo_CancelProd(UseMaxProd , UseMaxProdCount, GroupCode, Tids, doSites, DialogResult.None);
            }
            if (o4)
            {
                BGDo_ExtendProd(UseMaxProd , UseMaxProdCount, GroupCode, Tids, doSites, DialogResult.None);
            }
            if (o5)
            {
                BGDo_SyncProd(UseMaxProd , UseMaxProdCount, GroupCode, Tids, doSites, DialogResult.None);
            }
        }

        /// <summary>
        /// Queues product registration per mall. For elnovex accounts it re-registers products
        /// already registered. Otherwise it registers products not yet registered.
        /// </summary>
        public static void BGDo_RegistProd(bool UseMaxProd , int UseMaxProdCount, string GroupCode, string[] Tids, List<DMall> doSites , DialogResult DRButton)
        {
            try
            {
                foreach (var mall in doSites)
                {
                    // The default set pk is looked up per mall and converted to int for
                    // StartWokingDo. A null value converts to 0, while non-numeric text throws,
                    // and the outer catch then skips the remaining malls.
                    string default_set_pk = ProdProcess.GetDefSetPK(mall);
                    if (AppData.User.elnovexCustom)
                    {
                        DProdWorkingData prodWorkData;
                        using (CommonLib.BeatMysql mSource = new CommonLib.BeatMysql(AppData.User.UserConnProd))
                        {
                            string[] prodCodes;
                            // A limit of 0 is passed when UseMaxProd is off. A null or empty
                            // result skips the mall with continue, which still disposes the
                            // BeatMysql because it leaves the using block.
                            prodCodes = ProdProcess.GetProdCodesByState(mSource, mall, ProdState.Registed, Tids, UseMaxProd ? UseMaxProdCount : 0);
                            if (prodCodes == null || prodCodes.Length == 0) continue;
                            prodWorkData = new DProdWorkingData();
                            prodWorkData.fromState = ProdState.Registed;
                            prodWorkData.RunAction = CommonData.DAction.Prod상품재등록;
                            prodWorkData.codes = prodCodes;
                        }
                        // The BeatMysql is disposed before StartWokingDo runs, so queuing works
                        // only from the codes already read.
                        ProdProcess.StartWokingDo(prodWorkData, mall, Convert.ToInt32(default_set_pk), GroupCode, false, true, DRButton,0);
                    }
                    else
                    {
                        DProdWorkingData prodWorkData;
                        using (CommonLib.BeatMysql mSource = new CommonLib.BeatMysql(AppData.User.UserConnProd))
                        {
                            string[] prodCodes;
                            // Non-custom accounts register products still in BeforeRegist, with
                            // the same limit and empty-result rules as the custom branch.
                            prodCodes = ProdProcess.GetProdCodesByState(mSource, mall, ProdState.BeforeRegist, Tids, UseMaxProd ? UseMaxProdCount : 0);
                            if (prodCodes == null || prodCodes.Length == 0) continue;
                            prodWorkData = new DProdWorkingData();
                            prodWorkData.fromState = ProdState.BeforeRegist;
                            prodWorkData.RunAction = CommonData.DAction.Prod상품등록;
                            prodWorkData.codes = prodCodes;
                        }
                        ProdProcess.StartWokingDo(prodWorkData, mall, Convert.ToInt32(default_set_pk), GroupCode, false, true, DRButton,0);

                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Queues two edit jobs per mall, SoldOut first and AfterRegist second, each read from its
        /// own BeatMysql. Both are passed to StartWokingDo whatever the query returned, and 0 goes
        /// where the register step passes the set pk.
        /// </summary>
        public static void BGDo_EditProd( bool UseMaxProd , int UseMaxProdCount, string GroupCode, string[] Tids, List<DMall> doSites, DialogResult DRButton)
        {
            try
            {
                foreach (var mall in doSites)
                {
                    DProdWorkingData prodWorkData;
                    using (CommonLib.BeatMysql mSource = new CommonLib.BeatMysql(AppData.User.UserConnProd))
                    {
                        string[] prodCodes;
                        // The second query opens a new BeatMysql only after the SoldOut job has
                        // been handed to StartWokingDo.
                        prodCodes = ProdProcess.GetProdCodesByState(mSource, mall, ProdState.SoldOut, Tids, UseMaxProd ? UseMaxProdCount : 0);
                        prodWorkData = new DProdWorkingData();
                        prodWorkData.fromState = ProdState.SoldOut;
                        prodWorkData.RunAction = CommonData.DAction.Prod상품수정;
                        prodWorkData.codes = prodCodes;
                    }
                    ProdProcess.StartWokingDo(prodWorkData, mall, 0, GroupCode, false, true, DRButton,0);
                    prodWorkData = null;
                    using (CommonLib.BeatMysql mSource = new CommonLib.BeatMysql(AppData.User.UserConnProd))
                    {
                        string[] prodCodes;
                        prodCodes = ProdProcess.GetProdCodesByState(mSource, mall, ProdState.AfterRegist, Tids, UseMaxProd ? UseMaxProdCount : 0);
                        prodWorkData = new DProdWorkingData();
                        prodWorkData.fromState = ProdState.AfterRegist;
                        prodWorkData.RunAction = CommonData.DAction.Prod상품수정;
                        prodWorkData.codes = prodCodes;
                    }
                    ProdProcess.StartWokingDo(prodWorkData, mall, 0, GroupCode, false, true, DRButton,0);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// elnovex accounts cancel products in Editing and SoldOut state, with an outer loop over
        /// state. Others queue a temporary sold-out for products in the AfterRegistSoldOut state.
        /// </summary>
        public static void BGDo_CancelProd(bool UseMaxProd , int UseMaxProdCount, string GroupCode, string[] Tids, List<DMall> doSites, DialogResult DRButton)
        {
            try
            {
                if (AppData.User.elnovexCustom)
                {
                    // Custom accounts loop over states outside the mall loop, so every mall's
                    // Editing job is queued before any SoldOut job. Example: malls A and B give
                    // A-Editing, B-Editing, A-SoldOut, B-SoldOut.
                    foreach (var me in new ProdState[] { ProdState.Editing, ProdState.SoldOut })
                    {
                        foreach (var mall in doSites)
                        {
                            DProdWorkingData prodWorkData;
                            using (CommonLib.BeatMysql mSource = new CommonLib.BeatMysql(AppData.User.UserConnProd))
                            {
                                string[] prodCodes;
                                prodCodes = ProdProcess.GetProdCodesByState(mSource, mall, me, Tids, UseMaxProd ? UseMaxProdCount : 0);
                                // continue skips only this mall for the current state; the next
                                // state still visits it.
                                if (prodCodes == null || prodCodes.Length == 0) continue;
                                prodWorkData = new DProdWorkingData();
                                prodWorkData.fromState = me;
                                prodWorkData.RunAction = CommonData.DAction.Prod상품취소;
                                prodWorkData.codes = prodCodes;
                            }
                            ProdProcess.StartWokingDo(prodWorkData, mall, 0, GroupCode, false, true, DRButton,0);

                        }
                    }
                }
                else
                {
                    foreach (var mall in doSites)
                    {
                        DProdWorkingData prodWorkData;
                        using (CommonLib.BeatMysql mSource = new CommonLib.BeatMysql(AppData.User.UserConnProd))
                        {
                            string[] prodCodes;
                            prodCodes = ProdProcess.GetProdCodesByState(mSource, mall, ProdState.AfterRegistSoldOut, Tids, UseMaxProd ? UseMaxProdCount : 0);
                            if (prodCodes == null || prodCodes.Length == 0) continue;
                            prodWorkData = new DProdWorkingData();
                            prodWorkData.fromState = ProdState.AfterRegistSoldOut;
                            prodWorkData.RunAction = CommonData.DAction.Prod일시품절;
                            prodWorkData.codes = prodCodes;
                        }
                        ProdProcess.StartWokingDo(prodWorkData, mall, 0, GroupCode, false, true, DRButton,0);

                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Queues an extension per mall for AfterRegistTempOut products. Malls without codes skip
        /// the lookup of extension days, and when GetDefExtendDays returns 0 or less, the codes
        /// were read but nothing is queued. The days value goes where other steps pass a set pk or
        /// 0.
        /// </summary>
        public static void BGDo_ExtendProd(bool UseMaxProd , int UseMaxProdCount, string GroupCode, string[] Tids, List<DMall> doSites, DialogResult DRButton)
        {
            try
            {
                foreach (var mall in doSites)
                {
                    DProdWorkingData prodWorkData;
                    using (CommonLib.BeatMysql mSource = new CommonLib.BeatMysql(AppData.User.UserConnProd))
                    {
                        string[] prodCodes;
                        prodCodes = ProdProcess.GetProdCodesByState(mSource, mall, ProdState.AfterRegistTempOut, Tids, UseMaxProd ? UseMaxProdCount : 0);
                        if (prodCodes == null || prodCodes.Length == 0) continue;
                        prodWorkData = new DProdWorkingData();
                        prodWorkData.fromState = ProdState.AfterRegistTempOut;
                        prodWorkData.RunAction = CommonData.DAction.Prod상품연장;
                        prodWorkData.codes = prodCodes;
                    }
                    int ExtentDays = ProdProcess.GetDefExtendDays(mall);
                    if (ExtentDays > 0)
                    {
                        ProdProcess.StartWokingDo(prodWorkData, mall, ExtentDays, GroupCode, false, true, DRButton,0);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads products with ProdState.Unknown and uses the StartWokingDo overload that takes a
        /// field list: state, reg_edate, site_stock and site_sprice. That overload receives neither
        /// a set pk nor the extra flags of the other calls.
        /// </summary>
        public static void BGDo_SyncProd(bool UseMaxProd , int UseMaxProdCount, string GroupCode, string[] Tids, List<DMall> doSites, DialogResult DRButton)
        {
            try
            {
                foreach (var mall in doSites)
                {
                    DProdWorkingData prodWorkData;
                    using (CommonLib.BeatMysql mSource = new CommonLib.BeatMysql(AppData.User.UserConnProd))
                    {
                        string[] prodCodes;
                        prodCodes = ProdProcess.GetProdCodesByState(mSource, mall, ProdState.Unknown, Tids, UseMaxProd ? UseMaxProdCount : 0);
                        if (prodCodes == null || prodCodes.Length == 0) continue;
                        prodWorkData = new DProdWorkingData();
                        prodWorkData.fromState = ProdState.Unknown;
                        prodWorkData.RunAction = CommonData.DAction.Prod상품동기화;
                        prodWorkData.codes = prodCodes;
                    }
                    ProdProcess.StartWokingDo(prodWorkData, mall, new string[] { "state", "reg_edate", "site_stock", "site_sprice" }, GroupCode, false, DRButton);
                }
            }
            catch
            {
            }
        }

        #region [ 사용자전용 구매확정 스케쥴러파트 ]


        /// <summary>
        /// beldaro-only purchase-confirm scheduler. It uses the same slot, minute, ownership and
        /// DBNull rules as the others, but with no per-action flags.
        /// </summary>
        public static void CheckToStartHAS(DateTime timeToBeChecked)
        {
            try
            {
                // Repeats ASStart's beldaroCustom check, so any caller is limited to those
                // accounts. Admin mode is not checked, as in the inquiry and product versions.
                if (!AppData.User.beldaroCustom) return;
                if (AppData.HASEditing) return;
                if (AppData.AMPDataSet1.HASConfig.Rows.Count == 0) return;

                // As in the other schedulers, the shared first HASConfig row is copied into a
                // detached row before the DBNull default is applied.
                var crow0 = AppData.AMPDataSet1.HASConfig.Rows[0] as AMPDataSet.HASConfigRow;
                var crow = AppData.AMPDataSet1.HASConfig.NewHASConfigRow();
                crow.ItemArray = crow0.ItemArray;
                if (!crow.RunningID.Equals(AppData.User.UserID)) return;

                var checktime = timeToBeChecked;
                bool isWeekDay = checktime.DayOfWeek == DayOfWeek.Monday || checktime.DayOfWeek == DayOfWeek.Tuesday || checktime.DayOfWeek == DayOfWeek.Wednesday || checktime.DayOfWeek == DayOfWeek.Thursday;
                bool isFriday = checktime.DayOfWeek == DayOfWeek.Friday;
                bool isSaturday = checktime.DayOfWeek == DayOfWeek.Saturday;
                bool isSunday = checktime.DayOfWeek == DayOfWeek.Sunday;
                try { var iii = crow.useMallLimit; } catch { crow.useMallLimit = false; crow.useMallLimitCode = ""; }

                // Every slot calls HASDoWork the same way, passing only the mall limit. The slot
                // decides whether the work runs, not what runs.
                if (crow.useNormal && isWeekDay && CheckHASException(crow) && crow.useNormalHour == checktime.Minute)
                {
                    HASDoWork(crow.useMallLimit, crow.useMallLimitCode);

                }
                else if (crow.useFriday && isFriday && CheckHASException(crow) && crow.useFridayHour == checktime.Minute)
                {
                    HASDoWork(crow.useMallLimit, crow.useMallLimitCode);

                }
                else if (crow.useSat && isSaturday && CheckHASException(crow) && crow.useSatHour == checktime.Minute)
                {
                    HASDoWork(crow.useMallLimit, crow.useMallLimitCode);

                }
                else if (crow.useSun && isSunday && CheckHASException(crow) && crow.useSunHour == checktime.Minute)
                {
                    HASDoWork(crow.useMallLimit, crow.useMallLimitCode);

                }
                crow = null;
                crow0 = null;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same window and date-list rules as CheckOASException, gated on HASEditing.
        /// </summary>
        private static bool CheckHASException(AMPDataSet.HASConfigRow crow)
        {
            if (AppData.HASEditing) return false;
            if (crow == null) return false;

            var dtNow = DateTime.Now;
            var fromTime = DateTime.MinValue;
            var toTime = DateTime.MinValue;
            if (crow.useException1 && !string.IsNullOrEmpty(crow.useException1StartTime) && !string.IsNullOrEmpty(crow.useException1EndTime))
            {
                try
                {
                    fromTime = DateTime.ParseExact(string.Format("{0} {1}:00", dtNow.ToString("yyyy-MM-dd"), DateTime.Parse(crow.useException1StartTime).ToString("HH:mm")), "yyyy-MM-dd HH:mm:ss", null);
                    toTime = DateTime.ParseExact(string.Format("{0} {1}:00", dtNow.ToString("yyyy-MM-dd"), DateTime.Parse(crow.useException1EndTime).ToString("HH:mm")), "yyyy-MM-dd HH:mm:ss", null);
                    if (fromTime == DateTime.MinValue || toTime == DateTime.MinValue) return false;
                    if (toTime < fromTime)
                    {
                        if (dtNow >= fromTime || dtNow <= toTime) return false;
                    }
                    else
                    {
                        if (dtNow >= fromTime && dtNow <= toTime) return false;
                    }
                }
                catch { return false; }
            }
            if (crow.useException2 && !string.IsNullOrEmpty(crow.useException2StartTime) && !string.IsNullOrEmpty(crow.useException2EndTime))
            {
                try
                {
                    fromTime = DateTime.ParseExact(string.Format("{0} {1}:00", dtNow.ToString("yyyy-MM-dd"), DateTime.Parse(crow.useException2StartTime).ToString("HH:mm")), "yyyy-MM-dd HH:mm:ss", null);
                    toTime = DateTime.ParseExact(string.Format("{0} {1}:00", dtNow.ToString("yyyy-MM-dd"), DateTime.Parse(crow.useException2EndTime).ToString("HH:mm")), "yyyy-MM-dd HH:mm:ss", null);
                    if (fromTime == DateTime.MinValue || toTime == DateTime.MinValue) return false;
                    if (toTime < fromTime)
                    {
                        if (dtNow >= fromTime || dtNow <= toTime) return false;
                    }
                    else
                    {
                        if (dtNow >= fromTime && dtNow <= toTime) return false;
                    }
                }
                catch { return false; }
            }
            if (crow.useException3 && !string.IsNullOrEmpty(crow.useException3StartTime) && !string.IsNullOrEmpty(crow.useException3EndTime))
            {
                try
                {
                    fromTime = DateTime.ParseExact(string.Format("{0} {1}:00", dtNow.ToString("yyyy-MM-dd"), DateTime.Parse(crow.useException3StartTime).ToString("HH:mm")), "yyyy-MM-dd HH:mm:ss", null);
                    toTime = DateTime.ParseExact(string.Format("{0} {1}:00", dtNow.ToString("yyyy-MM-dd"), DateTime.Parse(crow.useException3EndTime).ToString("HH:mm")), "yyyy-MM-dd HH:mm:ss", null);
                    if (fromTime == DateTime.MinValue || toTime == DateTime.MinValue) return false;
                    if (toTime < fromTime)
                    {
                        if (dtNow >= fromTime || dtNow <= toTime) return false;
                    }
                    else
                    {
                        if (dtNow >= fromTime && dtNow <= toTime) return false;
                    }
                }
                catch { return false; }
            }
            if (crow.useExceptionByDate && !string.IsNullOrEmpty(crow.useExceptionByDateText.Trim()))
            {
                try
                {
                    var dates = crow.useExceptionByDateText.Replace("\r", "").Trim().Split(',').Select(o => o.Trim()).Where(o => !string.IsNullOrEmpty(o)).ToArray();
                    if (dates.Contains(dtNow.ToString("yyyy-MM-dd"))) return false;
                }
                catch { return false; }
            }
            return true;
        }

        /// <summary>
        /// Mall selection uses beldaroMalls with the AutoCs flag, not the general mall list.
        /// </summary>
        private static void HASDoWork(bool useMallLimit, string useMallLimitCode)
        {
            if (AppData.HASEditing) return; //스케줄 실행 중복 방지

            List<DMall> doSites;
            if (!useMallLimit)
            {
                // The limit branch matches on "Code/ID" in the same way as the other schedulers
                // and ignores AutoCs.
                doSites = AppData.User.beldaroMalls.Where(o => !o.AutoCs.Equals("0") && !string.IsNullOrEmpty(o.Code)).ToList();
            }
            else
            {
                string[] umCodes = useMallLimitCode.Split('|');
                doSites = AppData.User.beldaroMalls.Where(o => umCodes.Contains(string.Format("{0}/{1}", o.Code, o.ID))).ToList();
            }

            if (doSites.Count == 0) return;
            AppWork.AddWorkExecuteLog("스케쥴러", "구매확정 스케쥴러");
            try
            {
                // One AddScrapBeldaroWorkFunc call covers all selected malls, with false and an
                // empty string as its last two arguments. ASStart runs no finished-group check for
                // this label.
                AppWork.AddScrapBeldaroWorkFunc(doSites, AppWork.GetGroupCode("구매확정스케쥴러"), false, "");
            }
            catch { }
        }

        #endregion


        /// <summary>
        /// Each tick calls SetWorkCountLabel on Program.mf from the timer's pool thread; any
        /// marshalling happens inside that method.
        /// </summary>
        public static void CountScrapProcessorStart(double Interval)
        {
            try
            {
                if (CountScrapProcessorStartTimer != null)
                {
                    CountScrapProcessorStartTimer.Interval = Interval;
                    return;
                }

                CountScrapProcessorStartTimer = new System.Timers.Timer();
                CountScrapProcessorStartTimer.Interval = Interval;
                CountScrapProcessorStartTimer.Elapsed += (sender, e) =>
                {
                    try
                    {
                        Program.mf.SetWorkCountLabel();
                    }
                    catch { }
                };
                CountScrapProcessorStartTimer.Start();
            }
            catch (Exception ex)
            {

            }
        }

        #endregion

        #region [ BackgroundWorkers ]

        /// <summary>
        /// Runs EndingWorkProcessor on a new thread after sleeping delay milliseconds; a delay of 0
        /// or less starts at once. A positive pk limits the ending and error-restart steps to that
        /// single process.
        /// </summary>
        public static void EndingWorkProcessorAsync(int OnlyUseThisPK, int delay)
        {
            Thread thread = new Thread(() =>
            {
                try
                {
                    // The sleep happens on the new thread, so the caller is never blocked by the
                    // delay.
                    if (delay > 0) Thread.Sleep(delay);
                    EndingWorkProcessor(OnlyUseThisPK);
                }
                catch
                {
                }
            });
            thread.SetApartmentState(Program.DefState); 
            thread.Start();
        }

      

        /// <summary>
        /// Does nothing while the work service is restarting or disconnected. Confirmation requests
        /// go first, then finished jobs, then errored jobs. The pk filter reaches only the last
        /// two, and the confirmation scan always covers all pending processes.
        /// </summary>
        public static void EndingWorkProcessor(int OnlyUseThisPK)
        {
            try
            {
                // The restart check comes before the connection check, so a restart in progress
                // skips even the connection probe.
                if (AppData.WorkServiceRestarting) return;

                if (AppData.CheckWSConnected())
                {
                    FindConfirmWorkingAndDo(); //수신확인 대기중인 작업 처리를 한다.
                    FindEndingWorkingAndDo(OnlyUseThisPK); //완료된 작업 처리를 한다.
                    FindErrorWorkingRestart(OnlyUseThisPK);
                }
            }
            catch { }
        }

        /// <summary>
        /// 주문 스케쥴러 작업 그룹이 모두 끝나면 메일/문자로 결과를 알린다.
        /// </summary>
        public static void CheckFinishedOAS()
        {
            try
            {
                // The gates mirror the order scheduler's: the EAS code, no editing, no service
                // restart, a connection, a config row, this user as RunningID, and at least one
                // notify channel on. The shared config row is read directly here, not copied.
                if (!AppData.CheckEAS("m0011")) return;
                if (AppData.OASEditing) return;
                if (AppData.WorkServiceRestarting) return;

                // Processed pks are gathered per channel and flagged only after every group has
                // been handled, so an error in one group's notice does not stop other groups from
                // being flagged.
                var emailSentPKs = new List<int>();
                var smsSentPKs = new List<int>();
                if (AppData.CheckWSConnected())
                {
                    if (AppData.AMPDataSet1.OASConfig.Rows.Count == 0) return;

                    var crow = AppData.AMPDataSet1.OASConfig.Rows[0] as AMPDataSet.OASConfigRow;
                    if (!crow.RunningID.Equals(AppData.User.UserID)) return;
                    if (!crow.useNotifySMS && !crow.useNotifyEMail) return;

                    // A group qualifies when its processes belong to this account, have a
                    // group_code containing 주문스케쥴러, carry neither notify flag, and all sit in one
                    // of the four end states. Example: a group with four 완료 and one still running
                    // is skipped every minute until that last one ends.
                    var groups = AppData.EMPServer.WorkProcess
                        .Where(o => o.account_code.Equals(AppData.User.ProgramCode) && o.group_code.Contains("주문스케쥴러") && !o.send_email && !o.send_sms)
                        .GroupBy(o => o.group_code)
                        .Where(o => o.Count(o2 => o2.state.Equals("완료") || o2.state.Equals("실패") || o2.state.Equals("오류") || o2.state.Equals("취소")) == o.Count());
                    // groups is a deferred LINQ query, so Count() here and the foreach below each
                    // evaluate it again against the live WorkProcess list.
                    if (groups.Count() <= 0) return;

                    foreach (var group in groups)
                    {
                        bool emailSent = false;
                        bool smsSent = false;
                        try
                        {
                            if (crow.useNotifyEMail && !string.IsNullOrEmpty(crow.useNotifyEmail_Address))
                            {
                                // The summary has one entry per work type: its short label, the
                                // number of processes of that type, and the sum of the success
                                // counts parsed from their state messages. Example: two 주문수집 jobs
                                // reporting 12건 처리완료 and 3건 처리완료 give 주문:신규(2개사15건).
                                string result = string.Join("", group.GroupBy(o => o.type).Select(o => string.Format("주문:{0}({1}개사{2:N0}건)", GetShortWorkTypeStr(o.Key), o.Count().ToString(), o.Sum(ox => GetSuccessCountFromStateMsg(o.Key, ox.state_msg)).ToString())).ToArray());
                                // The same address is both sender and recipient. If sending
                                // throws, a message box opens from this background thread and
                                // emailSent stays false, so unless the SMS succeeds the group is
                                // checked again next tick.
                                SendMailAPI.SendMail(crow.useNotifyEmail_Address, crow.useNotifyEmail_Address, Program.a.ss + " 주문스케쥴러", Program.a.ss + " 주문 스케쥴러 결과 알림", string.Format("\r\n{3} 계정: {2}<br>\r\n스케쥴러 상태: {0}<br>\r\n주문작업 결과: {1}<br>\r\n", crow.Status, result, AppData.User.ProgramLabel, Program.a.ss), AppData.User.MemberID, AppData.User.ProgramCode, 1);
                                emailSent = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "확인", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        try
                        {
                            // The SMS block runs independently of the e-mail result, so both
                            // channels can fire for the same group.
                            if (crow.useNotifySMS && !string.IsNullOrEmpty(crow.useNotifySMS_Mobile))
                            {
                                string smsMsg;
                                bool smsDont = false;
                                try
                                {
                                    // 문자 발송 금지 시간대 확인
                                    if (crow.useNotifySMS_Dont)
                                    {
                                        var dtNow = DateTime.Now;
                                        // The no-SMS window is built and compared exactly like the
                                        // schedule exception windows, including the wrap past
                                        // midnight. If either time fails to parse, the catch
                                        // leaves smsDont false and the SMS goes out.
                                        var fromTime = DateTime.ParseExact(string.Format("{0} {1}:00", dtNow.ToString("yyyy-MM-dd"), DateTime.Parse(crow.useNotifySMS_DontStartTime).ToString("HH:mm")), "yyyy-MM-dd HH:mm:ss", null);
                                        var toTime = DateTime.ParseExact(string.Format("{0} {1}:00", dtNow.ToString("yyyy-MM-dd"), DateTime.Parse(crow.useNotifySMS_DontEndTime).ToString("HH:mm")), "yyyy-MM-dd HH:mm:ss", null);
                                        if (toTime < fromTime)
                                        {
                                            // Inside the no-SMS window the SMS for this group is
                                            // skipped, and groups already e-mailed are still
                                            // flagged below.
                                            if (dtNow >= fromTime || dtNow <= toTime) smsDont = true;
                                        }
                                        else
                                        {
                                            if (dtNow >= fromTime && dtNow <= toTime) smsDont = true;
                                        }
                                    }
                                }
                                catch { }
                                smsMsg = "";
                                // beldaro accounts get an SMS only when the group has failures,
                                // and it lists error and fail counts per type. Otherwise smsMsg
                                // stays empty and no SMS is sent.
                                if (AppData.User.beldaroCustom)
                                {
                                    if (group.Any(o => o.state.Equals("오류") || o.state.Equals("실패")))
                                    {
                                        var failed = group.Where(o => o.state.Equals("오류") || o.state.Equals("실패"))
                                            .GroupBy(o => o.type)
                                            .Select(o => new { type = GetShortWorkTypeStr(o.Key), error = o.Count(p => p.state.Equals("오류")), fail = o.Count(p => p.state.Equals("실패")) });
                                        // Example: a type with 2 errors and 1 failure reads
                                        // 신규(오류-2건,실패-1건), and one with only failures reads
                                        // 신규(실패-1건). Entries here are joined with a space, while
                                        // the default summary joins them with no separator.
                                        smsMsg = "주문:" + string.Join(" ", failed.Select(o => string.Format("{0}({1})", o.type, o.error > 0 && o.fail > 0 ? string.Format("오류-{0}건,실패-{1}건", o.error.ToString(), o.fail.ToString()) : o.error > 0 ? string.Format("오류-{0}건", o.error.ToString()) : string.Format("실패-{0}건", o.fail.ToString()))).ToArray());
                                    }
                                }
                                else
                                {
                                    smsMsg = "주문:" + string.Join("", group.GroupBy(o => o.type).Select(o => string.Format("{0}({1}개사{2:N0}건)", GetShortWorkTypeStr(o.Key), o.Count().ToString(), o.Sum(ox => GetSuccessCountFromStateMsg(o.Key, ox.state_msg)).ToString())).ToArray());
                                }
                                // An empty message or the no-SMS window suppresses the SMS. A
                                // group that also got no e-mail keeps both flags false and is
                                // evaluated again on every tick.
                                if (!smsDont && !string.IsNullOrEmpty(smsMsg))
                                {
                                    try
                                    {
                                        // The payload is a JSON object that maps the mobile number
                                        // to the message, sent with the account's AMPKey. A send
                                        // error is swallowed and leaves smsSent false.
                                        string smsData = CommonData.AppUtils.JsonEncode(new Dictionary<string, string>() { { crow.useNotifySMS_Mobile, smsMsg } });
                                        AppData.AmpWeb.SendSMSMulti(AppData.User.AMPKey, crow.useNotifySMS_Mobile, smsData);
                                        smsData = null;
                                        smsSent = true;
                                    }
                                    catch { }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "확인", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        try
                        {
                            // Each process receives one flag: SMS when the SMS went out, otherwise
                            // e-mail. Either flag alone removes the group from later checks,
                            // because the query requires both to be false.
                            if (smsSent || emailSent)
                            {
                                foreach (var p in group)
                                {
                                    if (smsSent)
                                    {
                                        smsSentPKs.Add(p.pk);
                                    }
                                    else
                                    {
                                        emailSentPKs.Add(p.pk);
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                    // Flags are written by walking the live WorkProcess list and matching pks
                    // against the collected lists, with one server call per flagged process.
                    for (int i = 0; i < AppData.EMPServer.WorkProcess.Count; i++)
                    {
                        if (smsSentPKs.Contains(AppData.EMPServer.WorkProcess[i].pk))
                        {
                            AppData.EMPServer.SetSendSMSFlag(AppData.EMPServer.WorkProcess[i].pk, true);
                        }
                        if (emailSentPKs.Contains(AppData.EMPServer.WorkProcess[i].pk))
                        {
                            AppData.EMPServer.SetSendEMailFlag(AppData.EMPServer.WorkProcess[i].pk, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception outside a group's own handlers surfaces as a message box raised
                // from the timer thread.
                MessageBox.Show(ex.Message, "확인", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 문의 스케쥴러 작업 그룹이 모두 끝나면 메일/문자로 결과를 알린다.
        /// </summary>
        public static void CheckFinishedCAS()
        {
            // Inquiry version of CheckFinishedOAS. For beldaro accounts it still sends the full
            // success summary by SMS.
            try
            {
                // The gates and group selection follow CheckFinishedOAS, with the inquiry EAS
                // code, CASEditing and the 문의스케쥴러 label.
                if (!AppData.CheckEAS("m0013")) return;
                if (AppData.CASEditing) return;
                if (AppData.WorkServiceRestarting) return;

                var emailSentPKs = new List<int>();
                var smsSentPKs = new List<int>();
                if (AppData.CheckWSConnected())
                {
                    if (AppData.AMPDataSet1.CASConfig.Rows.Count == 0) return;

                    var crow = AppData.AMPDataSet1.CASConfig.Rows[0] as AMPDataSet.CASConfigRow;
                    if (!crow.RunningID.Equals(AppData.User.UserID)) return;
                    if (!crow.useNotifySMS && !crow.useNotifyEMail) return;

                    // Same qualifying rule as the order version, matched on 문의스케쥴러.
                    var groups = AppData.EMPServer.WorkProcess
                        .Where(o => o.account_code.Equals(AppData.User.ProgramCode) && o.group_code.Contains("문의스케쥴러") && !o.send_email && !o.send_sms)
                        .GroupBy(o => o.group_code)
                        .Where(o => o.Count(o2 => o2.state.Equals("완료") || o2.state.Equals("실패") || o2.state.Equals("오류") || o2.state.Equals("취소")) == o.Count());
                    if (groups.Count() <= 0) return;

                    foreach (var group in groups)
                    {
                        bool emailSent = false;
                        bool smsSent = false;
                        try
                        {
                            if (crow.useNotifyEMail && !string.IsNullOrEmpty(crow.useNotifyEmail_Address))
                            {
                                // The mail summary has the same shape as the order one, with the
                                // 문의: prefix repeated on every entry.
                                string result = string.Join("", group.GroupBy(o => o.type).Select(o => string.Format("문의:{0}({1}개사{2:N0}건)", GetShortWorkTypeStr(o.Key), o.Count().ToString(), o.Sum(ox => GetSuccessCountFromStateMsg(o.Key, ox.state_msg)).ToString())).ToArray());
                                SendMailAPI.SendMail(crow.useNotifyEmail_Address, crow.useNotifyEmail_Address, Program.a.ss + " 문의스케쥴러", Program.a.ss + " 문의 스케쥴러 결과 알림", string.Format("\r\n{3} 계정: {2}<br>\r\n스케쥴러 상태: {0}<br>\r\n문의작업 결과: {1}<br>\r\n", crow.Status, result, AppData.User.ProgramLabel, Program.a.ss), AppData.User.MemberID, AppData.User.ProgramCode, 1);
                                emailSent = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "확인", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        try
                        {
                            if (crow.useNotifySMS && !string.IsNullOrEmpty(crow.useNotifySMS_Mobile))
                            {
                                string smsMsg;
                                bool smsDont = false;
                                try
                                {
                                    // 문자 발송 금지 시간대 확인
                                    if (crow.useNotifySMS_Dont)
                                    {
                                        var dtNow = DateTime.Now;
                                        var fromTime = DateTime.ParseExact(string.Format("{0} {1}:00", dtNow.ToString("yyyy-MM-dd"), DateTime.Parse(crow.useNotifySMS_DontStartTime).ToString("HH:mm")), "yyyy-MM-dd HH:mm:ss", null);
                                        var toTime = DateTime.ParseExact(string.Format("{0} {1}:00", dtNow.ToString("yyyy-MM-dd"), DateTime.Parse(crow.useNotifySMS_DontEndTime).ToString("HH:mm")), "yyyy-MM-dd HH:mm:ss", null);
                                        if (toTime < fromTime)
                                        {
                                            if (dtNow >= fromTime || dtNow <= toTime) smsDont = true;
                                        }
                                        else
                                        {
                                            if (dtNow >= fromTime && dtNow <= toTime) smsDont = true;
                                        }
                                    }
                                }
                                catch { }
                                // The SMS text always starts with 문의:, so it is never empty and is
                                // sent whenever the time is outside the no-SMS window.
                                smsMsg = "문의:" + string.Join("", group.GroupBy(o => o.type).Select(o => string.Format("{0}({1}개사{2:N0}건)", GetShortWorkTypeStr(o.Key), o.Count().ToString(), o.Sum(ox => GetSuccessCountFromStateMsg(o.Key, ox.state_msg)).ToString())).ToArray());
                                if (!smsDont)
                                {
                                    try
                                    {
                                        string smsData = CommonData.AppUtils.JsonEncode(new Dictionary<string, string>() { { crow.useNotifySMS_Mobile, smsMsg } });
                                        AppData.AmpWeb.SendSMSMulti(AppData.User.AMPKey, crow.useNotifySMS_Mobile, smsData);
                                        smsData = null;
                                        smsSent = true;
                                    }
                                    catch { }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "확인", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        try
                        {
                            if (smsSent || emailSent)
                            {
                                foreach (var p in group)
                                {
                                    if (smsSent)
                                    {
                                        smsSentPKs.Add(p.pk);
                                    }
                                    else
                                    {
                                        emailSentPKs.Add(p.pk);
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                    for (int i = 0; i < AppData.EMPServer.WorkProcess.Count; i++)
                    {
                        if (smsSentPKs.Contains(AppData.EMPServer.WorkProcess[i].pk))
                        {
                            AppData.EMPServer.SetSendSMSFlag(AppData.EMPServer.WorkProcess[i].pk, true);
                        }
                        if (emailSentPKs.Contains(AppData.EMPServer.WorkProcess[i].pk))
                        {
                            AppData.EMPServer.SetSendEMailFlag(AppData.EMPServer.WorkProcess[i].pk, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "확인", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 상품 스케쥴러 작업 그룹이 모두 끝나면 메일/문자로 결과를 알린다.
        /// </summary>
        public static void CheckFinishedPAS()
        {
            try
            {
                // Same flow as CheckFinishedOAS for the product schedule, with the 상품스케쥴러 label
                // and no special SMS text for any account.
                if (!AppData.CheckEAS("m0014")) return;
                if (AppData.PASEditing) return;
                if (AppData.WorkServiceRestarting) return;

                var emailSentPKs = new List<int>();
                var smsSentPKs = new List<int>();
                if (AppData.CheckWSConnected())
                {
                    if (AppData.AMPDataSet1.PASConfig.Rows.Count == 0) return;

                    var crow = AppData.AMPDataSet1.PASConfig.Rows[0] as AMPDataSet.PASConfigRow;
                    if (!crow.RunningID.Equals(AppData.User.UserID)) return;
                    if (!crow.useNotifySMS && !crow.useNotifyEMail) return;

                    // Same qualifying rule as the order version, matched on 상품스케쥴러.
                    var groups = AppData.EMPServer.WorkProcess
                        .Where(o => o.account_code.Equals(AppData.User.ProgramCode) && o.group_code.Contains("상품스케쥴러") && !o.send_email && !o.send_sms)
                        .GroupBy(o => o.group_code)
                        .Where(o => o.Count(o2 => o2.state.Equals("완료") || o2.state.Equals("실패") || o2.state.Equals("오류") || o2.state.Equals("취소")) == o.Count());
                    if (groups.Count() <= 0) return;

                    foreach (var group in groups)
                    {
                        bool emailSent = false;
                        bool smsSent = false;
                        try
                        {
                            if (crow.useNotifyEMail && !string.IsNullOrEmpty(crow.useNotifyEmail_Address))
                            {
                                string result = string.Join("", group.GroupBy(o => o.type).Select(o => string.Format("상품:{0}({1}개사{2:N0}건)", GetShortWorkTypeStr(o.Key), o.Count().ToString(), o.Sum(ox => GetSuccessCountFromStateMsg(o.Key, ox.state_msg)).ToString())).ToArray());
                                SendMailAPI.SendMail(crow.useNotifyEmail_Address, crow.useNotifyEmail_Address, Program.a.ss + " 상품스케쥴러", Program.a.ss + " 상품 스케쥴러 결과 알림", string.Format("\r\n{3} 계정: {2}<br>\r\n스케쥴러 상태: {0}<br>\r\n상품작업 결과: {1}<br>\r\n", crow.Status, result, AppData.User.ProgramLabel, Program.a.ss), AppData.User.MemberID, AppData.User.ProgramCode, 1);
                            }
                            emailSent = true;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "확인", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        try
                        {
                            if (crow.useNotifySMS && !string.IsNullOrEmpty(crow.useNotifySMS_Mobile))
                            {
                                string smsMsg;
                                bool smsDont = false;
                                try
                                {
                                    // 문자 발송 금지 시간대 확인
                                    if (crow.useNotifySMS_Dont)
                                    {
                                        var dtNow = DateTime.Now;
                                        var fromTime = DateTime.ParseExact(string.Format("{0} {1}:00", dtNow.ToString("yyyy-MM-dd"), DateTime.Parse(crow.useNotifySMS_DontStartTime).ToString("HH:mm")), "yyyy-MM-dd HH:mm:ss", null);
                                        var toTime = DateTime.ParseExact(string.Format("{0} {1}:00", dtNow.ToString("yyyy-MM-dd"), DateTime.Parse(crow.useNotifySMS_DontEndTime).ToString("HH:mm")), "yyyy-MM-dd HH:mm:ss", null);
                                        if (toTime < fromTime)
                                        {
                                            if (dtNow >= fromTime || dtNow <= toTime) smsDont = true;
                                        }
                                        else
                                        {
                                            if (dtNow >= fromTime && dtNow <= toTime) smsDont = true;
                                        }
                                    }
                                }
                                catch { }
                                // The product SMS always carries the success summary and, as with
                                // inquiries, is suppressed only by the no-SMS window.
                                smsMsg = "상품:" + string.Join("", group.GroupBy(o => o.type).Select(o => string.Format("{0}({1}개사{2:N0}건)", GetShortWorkTypeStr(o.Key), o.Count().ToString(), o.Sum(ox => GetSuccessCountFromStateMsg(o.Key, ox.state_msg)).ToString())).ToArray());
                                if (!smsDont)
                                {
                                    try
                                    {
                                        string smsData = CommonData.AppUtils.JsonEncode(new Dictionary<string, string>() { { crow.useNotifySMS_Mobile, smsMsg } });
                                        AppData.AmpWeb.SendSMSMulti(AppData.User.AMPKey, crow.useNotifySMS_Mobile, smsData);
                                        smsData = null;
                                        smsSent = true;
                                    }
                                    catch { }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "확인", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        try
                        {
                            if (smsSent || emailSent)
                            {
                                foreach (var p in group)
                                {
                                    if (smsSent)
                                    {
                                        smsSentPKs.Add(p.pk);
                                    }
                                    else
                                    {
                                        emailSentPKs.Add(p.pk);
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                    for (int i = 0; i < AppData.EMPServer.WorkProcess.Count; i++)
                    {
                        if (smsSentPKs.Contains(AppData.EMPServer.WorkProcess[i].pk))
                        {
                            AppData.EMPServer.SetSendSMSFlag(AppData.EMPServer.WorkProcess[i].pk, true);
                        }
                        if (emailSentPKs.Contains(AppData.EMPServer.WorkProcess[i].pk))
                        {
                            AppData.EMPServer.SetSendEMailFlag(AppData.EMPServer.WorkProcess[i].pk, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "확인", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Reads the success count back out of a finished job's state message, matching the formats
        /// the Complete methods write. Collection and send types expect '&lt;n&gt;건 처리완료' with
        /// optional thousands commas. Product types expect '&lt;ok&gt;건 완료 / &lt;fail&gt;건 실패' and
        /// take the first number. Any other type returns 0, as do an unmatched product message and
        /// an exception.
        /// </summary>
        private static int GetSuccessCountFromStateMsg(string type, string state_msg)
        {
            try
            {
                switch (type)
                {
                    case "발주확인":
                    case "주문수집":
                    case "주문상태동기화":
                    case "정산수집":
                    case "송장전송":
                    case "상품수집":
                    case "문의수집":
                    case "문의답변전송":
                    case "문의동기화":
                    case "긴급메세지수집":
                    case "긴급메세지답변전송":
                    case "상품평수집":
                    case "상품평답변전송":
                    case "갤러리수집":
                        // Example: 1,234건 처리완료 loses its suffix and comma and is reduced to 1234
                        // before AppUtils.getInt converts it.
                        return CommonData.AppUtils.getInt(state_msg.Replace("건 처리완료", "").Replace(",", "").Trim());
                    case "상품등록":
                    case "상품수정":
                    case "상품취소":
                    case "상품재등록":
                    case "상품연장":
                    case "상품일시품절":
                    case "상품일시품절복구":
                    case "상품동기화":
                        // Regex.Match searches anywhere in the text, so a trailing set-name suffix
                        // does not prevent a match. Example: 7건 완료 / 2건 실패 ( 세트명 : X ) captures 7.
                        var match = Regex.Match(state_msg, "([0-9,]+)건 완료 / ([0-9,]+)건 실패");
                        if (match.Success)
                        {
                            return CommonData.AppUtils.getInt(match.Groups[1].Value.Replace(",", "").Trim());
                        }
                        return 0;
                    default:
                        return 0;
                }
            }
            catch { }
            return 0;
        }

        /// <summary>
        /// Shortens a work type to the label used in notice summaries. Several types share a label;
        /// for example, both 주문수집 and 문의수집 become 신규. Any type not listed is returned unchanged.
        /// </summary>
        private static string GetShortWorkTypeStr(string type)
        {
            switch (type)
            {
                case "발주확인": return "확인";
                case "주문수집": return "신규";
                case "주문상태동기화": return "변경";
                case "정산수집": return "정산";
                case "송장전송": return "송장";
                case "취소확인전송":
                case "교환확인전송":
                case "반품확인전송":
                    return "전송";
                case "상품등록": return "등록";
                case "상품수정": return "수정";
                case "상품취소": return "취소";
                case "상품수집": return "수집";
                case "상품재등록": return "재등록";
                case "상품연장": return "연장";
                case "상품일시품절": return "품절";
                case "상품일시품절복구": return "품절복구";
                case "상품동기화": return "동기화";
                case "갤러리수집": return "갤러리";
                case "문의수집": return "신규";
                case "문의답변전송": return "전송";
                case "문의동기화": return "변경";
                case "긴급메세지수집": return "긴급";
                case "긴급메세지답변전송": return "전송";
                case "상품평수집":
                case "상품평답변전송":
                    return "품평";
                default:
                    return type;
            }
        }

        /// <summary>
        /// Runs a command through cmd.exe /C with no window, waits up to Timeout milliseconds, then
        /// releases the Process handle. Close frees the handle only, so a command still running
        /// after the timeout keeps running. A failure to start is swallowed.
        /// </summary>
        private static void ExecuteCommand(string Command, int Timeout)
        {
            try
            {
                Process process = Process.Start(new ProcessStartInfo("cmd.exe", "/C " + Command) { CreateNoWindow = true, UseShellExecute = false });
                process.WaitForExit(Timeout);
                process.Close();
            }
            catch { }
        }

        /// <summary>
        /// 완료 대기중인 작업이 있으면 완료 처리를 한다.
        /// </summary>
        public static void FindEndingWorkingAndDo(int OnlyUseThisPK)
        {
            try
            {
                // One DWorkResult is reused for every process in the batch; DoCompleteWorking
                // resets it to success with an empty message at its start.
                CommonData.DWorkResult workResult = new CommonData.DWorkResult();

                //완료 대기중인 작업이 없으면 종료
                if (AppData.EMPServer.GetEndingProcessCount(AppData.User.ProgramCode, AppData.User.UserID) <= 0) return;

                // With a positive pk, only that process is handled, and only when the server
                // reports at least one ending process for this user. Otherwise up to three ending
                // processes are taken, so a larger backlog drains three per pass.
                List<CommonData.DProcess> plist;
                if (OnlyUseThisPK > 0)
                {
                    plist = new List<DProcess>();
                    plist.Add(AppData.EMPServer.GetProcessInfoByPK(OnlyUseThisPK));
                }
                else
                {
                    // Take(3) bounds each pass; the remaining ending processes are picked up on
                    // later ticks.
                    plist = AppData.EMPServer.GetEndingProcess(AppData.User.ProgramCode, AppData.User.UserID).Take(3).ToList();
                }

                foreach (var proc in plist)
                {
                    // Progress is set to 95 with StartWokingComplete before the completion work.
                    // Afterwards it is set to 100 with Complete or Error, depending on
                    // workResult.result, carrying the message the Complete method built.
                    // PostWorkEnd runs only after the final state is stored.
                    AppData.EMPServer.SetState(proc.pk, CommonData.ProcessState.StartWokingComplete, 95, "완료중...");

                    //완료 작업 처리를 한다.
                    DoCompleteWorking(proc, workResult);

                    //완료 상태를 업데이트 한다.
                    AppData.EMPServer.SetState(proc.pk, workResult.result ? CommonData.ProcessState.Complete : CommonData.ProcessState.Error, 100, workResult.msg);

                    //완료이후 처리
                    PostWorkEnd(proc);
                }
            }
            catch
            {
            }
        }

        public static void FindErrorWorkingRestart(int OnlyUseThisPK)
        {
            try
            {
                // Processes with ErrorRestartCount above 5 are closed as ResultProcess, with a
                // message naming the retry limit and the last state message minus its [RST]
                // prefix. Those at 5 or below have their counts raised and are re-queued together.
                // Example: counts 3, 5 and 6 give retries for the first two, which become 4 and 6,
                // and a final state for the third.
                int MaxErrorCount = 5; //최대 에러 재시도 횟수
                if (AppData.EMPServer.GetErrorRestartProcessCount(AppData.User.ProgramCode, AppData.User.UserID) <= 0) return;

                List<CommonData.DProcess> plist;
                if (OnlyUseThisPK > 0)
                {
                    plist = new List<DProcess>();
                    plist.Add(AppData.EMPServer.GetProcessInfoByPK(OnlyUseThisPK));
                }
                else
                {
                    plist = AppData.EMPServer.GetErrorRestartProcess(AppData.User.ProgramCode, AppData.User.UserID).ToList();
                }


                //에러 재시도 횟수 넘긴 놈들은 에러내버리기
                string MaxErrorCountStr = MaxErrorCount.ToString();
                plist.Where(o => o.ErrorRestartCount > MaxErrorCount).ToList().ForEach(o =>
                    AppData.EMPServer.SetState(o.pk, CommonData.ProcessState.ResultProcess, 0, string.Format("자동재시도 {0}회 모두 실패 ({1})", MaxErrorCountStr, o.StateMsg.Replace("[RST] ", "")))
                );

                //재시도 횟수 안넘은 놈들만 선별해서 재시도하기
                int[] plist_restart = plist.Where(o => o.ErrorRestartCount <= MaxErrorCount).Select(o => o.pk).ToArray();
                if (plist_restart == null || plist_restart.Length == 0) return;
                AppData.EMPServer.IncErrorRestartCount(plist_restart);
                // All retried processes are re-run in one ReRunSelectedWorking call, whose message
                // shows the retry limit while they wait.
                WorkProcess.ReRunSelectedWorking(plist_restart, null, false, string.Format("네트워크 오류로 인한 자동 재시도 대기중... 최대 {0}회", MaxErrorCountStr));
            }
            catch { }
        }

        /// <summary>
        /// Same delayed-thread wrapper as EndingWorkProcessorAsync, used for cancel requests.
        /// </summary>
        public static void FindRequestCancelWorkingAndDoAsync(int OnlyUseThisPK, int delay)
        {
            Thread thread = new Thread(() =>
            {
                try
                {
                    if (delay > 0) Thread.Sleep(delay);
                    FindRequestCancelWorkingAndDo(OnlyUseThisPK);
                }
                catch
                {
                }
            });
            thread.SetApartmentState(Program.DefState); 
            thread.Start();
        }


        /// <summary>
        /// 취소요청 작업이 있으면 취소 처리를 하다.
        /// </summary>
        public static void FindRequestCancelWorkingAndDo(int OnlyUseThisPK)
        {
            // Unlike the ending path, the count and the list are filtered by program code only,
            // not by user, and this method does not check the work-service connection itself. At
            // most three requests are handled per call, unless a positive pk picks one.
            try
            {
                // The same result object is reused across the batch. DoCompleteWorking resets it,
                // but the forced-cancel branch sets only msg.
                CommonData.DWorkResult workResult = new CommonData.DWorkResult();

                //취소 대기중인 작업이 없으면 종료
                if (AppData.EMPServer.GetRequestCancelProcessCount(AppData.User.ProgramCode) <= 0) return;

                List<CommonData.DProcess> plist;
                if (OnlyUseThisPK > 0)
                {
                    plist = new List<DProcess>();
                    plist.Add(AppData.EMPServer.GetProcessInfoByPK(OnlyUseThisPK));
                }
                else
                {
                    plist = AppData.EMPServer.GetReqeustCancelProcess(AppData.User.ProgramCode).Take(3).ToList();
                }

                foreach (var proc in plist)
                {
                    //취소 중 상태로 변경
                    AppData.EMPServer.SetState(proc.pk, CommonData.ProcessState.StartWokingCancel, 95, "취소 처리중...");
                    // Whatever happens in this try, the state then becomes RequestCancelComplete
                    // at 100 regardless of workResult.result, and only AfterWorkingUI follows.
                    // Cancelled jobs therefore get a grid refresh but no completion popup.
                    try
                    {
                        // Only the first action decides. Actions whose name contains 수집, plus the
                        // two sync actions, are closed with a forced-cancel message and their
                        // results are not stored. Every other action runs DoCompleteWorking, so
                        // whatever the job produced is saved before the cancel.
                        string action = proc.DShopInfo.action[0].ToString();
                        if (action.Contains("수집") || action.Contains("주문상태동기화") || action.Contains("문의동기화"))
                        {
                            //수집류는 그냥 강제 취소
                            workResult.msg = "사용자 강제 취소";
                        }
                        else
                        {
                            //그외 다른 것은 다 처리를 완료하고...or 취소에 대해 특화된 처리를 별도로 해줄 것 찾아서 그거 해주기
                            DoCompleteWorking(proc, workResult);
                        }
                    }
                    catch { }

                    //취소 상태로 변경
                    AppData.EMPServer.SetState(proc.pk, CommonData.ProcessState.RequestCancelComplete, 100, workResult.msg);

                    //취소완료에 대해 바로 UI 처리 문구 해줘
                    AfterWorkingUI(proc);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 확인대기중인 작업이 있으면 확인 처리를 한다.
        /// </summary>
        public static void FindConfirmWorkingAndDo()
        {
            // Handles processes waiting for a user answer. A process whose ResultProcess is
            // already set, or whose worker_id is another user, is skipped. Otherwise it is marked
            // with SetResultProcessComplete before its result is read, and param[0] is passed as
            // text, with the process and the whole array, to CheckNeedAnswerFromWork on
            // Program.mf.
            try
            {
                //확인 대기중인 작업이 없으면 종료
                if (AppData.EMPServer.GetConfirmProcessCount(AppData.User.ProgramCode, AppData.User.UserID) <= 0) return;

                //확인대기중인 작업을 가져온다.
                foreach (var proc in AppData.EMPServer.GetConfirmProcess(AppData.User.ProgramCode, AppData.User.UserID))
                {
                    if (proc.ResultProcess) continue;
                    // The list is already filtered by user, and worker_id is checked again for
                    // each process.
                    if (proc.DShopInfo.worker_id != AppData.User.UserID) continue;
                    AppData.EMPServer.SetResultProcessComplete(proc.pk, true);
                    // The result object must be an object[] whose first element is a string. Any
                    // other shape throws, and the catch ends the scan for this pass.
                    object[] param = (object[])AppData.EMPServer.GetResultObject(proc.pk);
                    string value = (string)param[0];
                    Program.mf.CheckNeedAnswerFromWork(value, proc, param);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the completion notice from the site name, the shop ID and the first action's
        /// name; for shops with global_yn "1" the second ID is shown instead. The popup appears
        /// only when usePopup1 is on, while AfterWorkingUI runs in either case unless an earlier
        /// step throws.
        /// </summary>
        public static void PostWorkEnd(CommonData.DProcess end)
        {
            try
            {
                var siteID = end.DShopInfo.id;
                if (end.DShopInfo.global_yn == "1")
                {
                    siteID = end.DShopInfo.id2;
                }
                var actionStr = end.DShopInfo.action[0].ToString();
                // For beldaro accounts, only the label of this action is renamed in the popup.
                try { if (AppData.User.beldaroCustom && actionStr == "교환확인전송") actionStr = "출고지등록"; } catch { }
                var msg = string.Format("{0}({1}) {2} 작업이 완료되었습니다.", end.DShopInfo.site_name, siteID, actionStr);

                //팝업 처리
                if (AppData.ConfigRow.usePopup1)
                {
                    AppData.GoFromMSN = null;
                    Program.mf.MsnPopupStart("작업 완료 알림", msg, null);
                }

                AfterWorkingUI(end);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 완료/취소후 UI 조작하기
        /// </summary>
        /// <param name="end"></param>
        public static void AfterWorkingUI(CommonData.DProcess end)
        {
            // Picks the first action that is not None. Through Program.mf.InvokeAsync, it
            // refreshes the tab matching that action when both AppData.UseAutoRefresh and the
            // useAutoRefresh setting are on. If every action is None, First throws and the catch
            // skips the refresh.
            try
            {
                var firstAction = end.DShopInfo.action.Where(o => o != CommonData.DAction.None).First();
                switch (firstAction)
                {
                    case CommonData.DAction.Order발주확인:
                    case CommonData.DAction.Order신규주문수집:
                    case CommonData.DAction.Order주문상태동기화:
                    case CommonData.DAction.Order송장전송:
                    case CommonData.DAction.Order출고지등록:
                    case CommonData.DAction.Order재전송ERP:
                    case CommonData.DAction.Order선지급전송:
                    case CommonData.DAction.Order선지급확인:
                    case CommonData.DAction.Order재전송WMS:
                    case CommonData.DAction.Order신규주문수집_리더스:
                    case CommonData.DAction.Order출고지등록전송_리더스:
                    case CommonData.DAction.Order주문상태동기화_리더스:
                    case CommonData.DAction.Order송장전송_리더스:
                        // Order actions refresh tabOrder1; with useAutoRefreshDate on, OrderEdate
                        // is first set to now.
                        Program.mf.InvokeAsync(c =>
                        {
                            if (AppData.UseAutoRefresh && AppData.ConfigRow.useAutoRefresh)
                            {
                                if (AppData.ConfigRow.useAutoRefreshDate)
                                {
                                    try { if (Program.mf != null) { Program.mf.OrderEdate.Value = DateTime.Now; } } catch { }
                                }
                                if (Program.mf.tabOrder1 != null)
                                {
                                    // isFromBackgroundRefresh is a shared guard: while one
                                    // background refresh runs, another returns early, and finally
                                    // always clears it along with WhichTabWillRefresh. The date is
                                    // set before the guard, so a skipped refresh still moves the
                                    // end date to now.
                                    if (AppWork.isFromBackgroundRefresh) return;
                                    AppWork.isFromBackgroundRefresh = true;
                                    AppWork.WhichTabWillRefresh = "주문관리 리스트";
                                    try { Program.mf.tabOrder1.RefreshGrid(); }
                                    catch { }
                                    finally { AppWork.isFromBackgroundRefresh = false; AppWork.WhichTabWillRefresh = ""; }
                                }
                            }
                        });
                        break;
                    case CommonData.DAction.Order정산수집:
                        Program.mf.InvokeAsync(c =>
                        {
                            if (AppData.UseAutoRefresh && AppData.ConfigRow.useAutoRefresh)
                            {
                                // beldaro accounts refresh the purchase-confirm tab after
                                // settlement collection. Other accounts refresh the settlement
                                // list.
                                if (AppData.User.beldaroCustom && Program.mf.tabBeldaro1 != null && Program.mf != null)
                                {
                                    if (AppData.ConfigRow.useAutoRefreshDate)
                                    {
                                        try { if (Program.mf != null) { Program.mf.BeldaroEdate.Value = DateTime.Now; } } catch { }
                                    }
                                    if (AppWork.isFromBackgroundRefresh) return;
                                    AppWork.isFromBackgroundRefresh = true;
                                    AppWork.WhichTabWillRefresh = "구매확정관리 리스트";
                                    try { Program.mf.tabBeldaro1.RefreshGrid(); }
                                    catch { }
                                    finally { AppWork.isFromBackgroundRefresh = false; AppWork.WhichTabWillRefresh = ""; }
                                }
                                else if (Program.mf.tabPayBack1 != null && Program.mf != null)
                                {
                                    if (AppData.ConfigRow.useAutoRefreshDate)
                                    {
                                        try
                                        {
                                            // In the settlement case, the date option
                                            // re-initialises the dates of both the list and detail
                                            // grids instead of setting one end date, and only the
                                            // list grid is refreshed.
                                            if (Program.mf.tabPayBack1.tabPayBackList1 != null)
                                            {
                                                Program.mf.tabPayBack1.tabPayBackList1.InitDate();
                                            }
                                            if (Program.mf.tabPayBack1.tabPayBackDetailList1 != null)
                                            {
                                                Program.mf.tabPayBack1.tabPayBackDetailList1.InitDate();
                                            }
                                        }
                                        catch { }
                                    }
                                    if (AppWork.isFromBackgroundRefresh) return;
                                    AppWork.isFromBackgroundRefresh = true;
                                    AppWork.WhichTabWillRefresh = "정산관리 리스트";
                                    try { Program.mf.tabPayBack1.tabPayBackList1.RefreshGrid(); }
                                    catch { }
                                    finally { AppWork.isFromBackgroundRefresh = false; AppWork.WhichTabWillRefresh = ""; }
                                }
                            }
                        });
                        break;
                    case CommonData.DAction.CS문의수집:
                    case CommonData.DAction.CS문의답변전송:
                    case CommonData.DAction.CS발송안내수집:
                    case CommonData.DAction.CS발송안내답변전송:
                    case CommonData.DAction.CS상품평수집:
                    case CommonData.DAction.CS상품평답변전송:
                        // The six CS actions listed here all refresh tabCS1.
                        Program.mf.InvokeAsync(c =>
                        {
                            if (AppData.UseAutoRefresh && AppData.ConfigRow.useAutoRefresh)
                            {
                                if (AppData.ConfigRow.useAutoRefreshDate)
                                {
                                    try { if (Program.mf != null) { Program.mf.CSEdate.Value = DateTime.Now; } } catch (Exception ex) { }
                                }
                                if (Program.mf.tabCS1 != null)
                                {
                                    if (AppWork.isFromBackgroundRefresh) return;
                                    AppWork.isFromBackgroundRefresh = true;
                                    AppWork.WhichTabWillRefresh = "문의관리 리스트";
                                    try { Program.mf.tabCS1.RefreshGrid(); }
                                    catch { }
                                    finally { AppWork.isFromBackgroundRefresh = false; AppWork.WhichTabWillRefresh = ""; }
                                }
                            }
                        });
                        break;
                    case CommonData.DAction.Prod상품등록:
                    case CommonData.DAction.Prod상품수정:
                    case CommonData.DAction.Prod상품취소:
                    case CommonData.DAction.Prod상품수집:
                    case CommonData.DAction.Prod상품재등록:
                    case CommonData.DAction.Prod상품연장:
                    case CommonData.DAction.Prod일시품절:
                    case CommonData.DAction.Prod일시품절복구:
                    case CommonData.DAction.Prod상품동기화:
                    case CommonData.DAction.Prod상품수집_리더스:
                        // Every product action listed here refreshes tabProd1. Gallery collection
                        // is not among them, so it finishes without a refresh.
                        Program.mf.InvokeAsync(c =>
                        {
                            if (AppData.UseAutoRefresh && AppData.ConfigRow.useAutoRefresh)
                            {
                                if (AppData.ConfigRow.useAutoRefreshDate)
                                {
                                    try { if (Program.mf != null) { Program.mf.ProdEdate.Value = DateTime.Now; } } catch (Exception ex) { }
                                }
                                if (Program.mf.tabProd1 != null)
                                {
                                    if (AppWork.isFromBackgroundRefresh) return;
                                    AppWork.isFromBackgroundRefresh = true;
                                    AppWork.WhichTabWillRefresh = "상품관리 리스트";
                                    try { Program.mf.tabProd1.RefreshGrid(); }
                                    catch { }
                                    finally { AppWork.isFromBackgroundRefresh = false; AppWork.WhichTabWillRefresh = ""; }
                                }
                            }
                        });
                        break;
                }
            }
            catch { }
        }


        /// <summary>
        /// 완료 처리 하기
        /// </summary>
        /// <param name="proc"></param>
        /// <param name="workResult"></param>
        public static void DoCompleteWorking(CommonData.DProcess proc, CommonData.DWorkResult workResult)
        {
            //WorkMode 에 따라 완료 진행
            try
            {
                // Resets the shared result to success with an empty message, then dispatches on
                // action[0]; each Complete method overwrites msg and may set result false. Actions
                // without a case, and 출고지등록 for accounts without beldaroCustom, become 처리완료
                // without touching any database.
                workResult.result = true;
                workResult.msg = "";


                // Dispatch uses action[0] as it is, whereas AfterWorkingUI skips None entries. A
                // job whose first action is None therefore completes here as 처리완료 yet refreshes by
                // its first real action.
                switch (proc.DShopInfo.action[0])
                {
                    case CommonData.DAction.Order정산수집:
                        CompleteScrapPayBack(proc, "AUTO", workResult);
                        break;
                    case CommonData.DAction.Order신규주문수집:
                        CompleteScrapOrder(proc, "AUTO", workResult);
                        break;
                    case CommonData.DAction.Order송장전송:
                        CompleteDelivno(proc, workResult);
                        break;
                    case CommonData.DAction.Order출고지등록:
                        // For beldaroCustom accounts, the outbound-address result is saved by
                        // CompleteOutShipping; other accounts report 처리완료 without saving anything.
                        if (AppData.User.beldaroCustom)
                        {
                            CompleteOutShipping(proc, workResult);
                        }
                        else
                        {
                            workResult.result = true;
                            workResult.msg = "처리완료";
                        }
                        break;
                    case CommonData.DAction.Order주문상태동기화:
                        CompleteOrderSync(proc, workResult);
                        break;
                    case CommonData.DAction.Prod상품등록:
                        CompleteRegistProd(proc, workResult);
                        break;
                    case CommonData.DAction.Prod상품수정:
                        CompleteEditProd(proc, workResult);
                        break;
                    case CommonData.DAction.Prod상품취소:
                        CompleteCancelProd(proc, workResult);
                        break;
                    case CommonData.DAction.Prod상품재등록:
                        CompleteRegistReProd(proc, workResult);
                        break;
                    case CommonData.DAction.Prod상품연장:
                        CompleteExtentProd(proc, workResult);
                        break;
                    case CommonData.DAction.Prod일시품절:
                        CompleteStopProd(proc, workResult);
                        break;
                    case CommonData.DAction.Prod일시품절복구:
                        CompleteRestoreProd(proc, workResult);
                        break;
                    case CommonData.DAction.Prod상품수집:
                        CompleteScrapProd(proc, workResult);
                        break;
                    case CommonData.DAction.Prod상품동기화:
                        CompleteSyncProd(proc, workResult);
                        break;
                    case CommonData.DAction.Prod갤러리수집:
                        CompleteGalleryProd(proc, workResult);
                        break;
                    case CommonData.DAction.CS문의수집:
                    case CommonData.DAction.CS상품평수집:
                    case CommonData.DAction.CS발송안내수집:
                        CompleteScrapCS(proc, workResult);
                        break;
                    case CommonData.DAction.CS문의답변전송:
                    case CommonData.DAction.CS발송안내답변전송:
                    case CommonData.DAction.CS상품평답변전송:
                        CompleteSendCS(proc, workResult);
                        break;
                    case CommonData.DAction.Order재전송ERP:
                    case CommonData.DAction.Order재전송WMS:
                        CompleteErpData(proc, workResult);
                        break;
                    case CommonData.DAction.Order출고지등록전송_리더스:
                    case CommonData.DAction.Order송장전송_리더스:
                        CompleteLeadersDeliv(proc, workResult);
                        break;
                    case CommonData.DAction.Prod상품수집_리더스:
                        CompleteLeadersScrapProd(proc, workResult);
                        break;
                    case CommonData.DAction.Order신규주문수집_리더스:
                        CompleteLeadersScrapOrder(proc, "AUTO", workResult);
                        break;
                    case CommonData.DAction.Order주문상태동기화_리더스:
                        CompleteLeadersOrderSync(proc, workResult);
                        break;

                    default:
                        workResult.result = true;
                        workResult.msg = "처리완료";
                        break;
                }

                // Failure details are posted through saveErrorLog after every completion, except
                // when the shop's LOCAL_IP contains the literal address tested here.
                if (!proc.DShopInfo.LOCAL_IP.Contains("203.0.113.10")) saveErrorLog(proc);
            }
            catch (Exception ex)
            {
                // Exceptions go to Program.bugsnag.Notify and are not rethrown, so the caller
                // still stores a state built from whatever workResult holds.
                Program.bugsnag.Notify(ex);
            }
        }


        /// <summary>
        /// 완료 처리 하기(Part)
        /// </summary>
        /// <param name="pk"></param>
        /// <param name="dd"></param>
        public static void DoCompleteWorkingPart(int pk, object dd)
        {
            // Applies one completion record for a single process outside the batch path. It
            // fetches the process by pk, casts dd to the record type its first action expects, and
            // calls the same ProdProcess step the batch path uses. Product sync expects
            // DProdSyncWorkingCompleteData and the other listed actions DProdWorkingCompleteData.
            // Other actions are ignored, and a wrong type is swallowed.
            try
            {
                var proc = AppData.EMPServer.GetProcessInfoByPK(pk);
                switch (proc.DShopInfo.action[0])
                {
                    case CommonData.DAction.Prod상품등록:
                        using (CommonLib.BeatMysql m = new CommonLib.BeatMysql(AppData.User.UserConnProd))
                        {
                            CommonData.DProdWorkingCompleteData data = (CommonData.DProdWorkingCompleteData)dd;
                            ProdProcess.ProcRegistDo(m, data, proc.DShopInfo.StateRegist);
                        }
                        break;
                    case CommonData.DAction.Prod상품수정:
                        using (CommonLib.BeatMysql m = new CommonLib.BeatMysql(AppData.User.UserConnProd))
                        {
                            CommonData.DProdWorkingCompleteData data = (CommonData.DProdWorkingCompleteData)dd;
                            ProdProcess.ProcEditDo(m, data, proc.DShopInfo.StateEdit);
                        }
                        break;
                    case CommonData.DAction.Prod상품취소:
                        using (CommonLib.BeatMysql m = new CommonLib.BeatMysql(AppData.User.UserConnProd))
                        {
                            CommonData.DProdWorkingCompleteData data = (CommonData.DProdWorkingCompleteData)dd;
                            ProdProcess.ProcCancelDo(m, data);
                        }
                        break;
                    case CommonData.DAction.Prod상품재등록:
                        using (CommonLib.BeatMysql m = new CommonLib.BeatMysql(AppData.User.UserConnProd))
                        {
                            // dummy1 "regist" makes re-registration use StateRegist, by
                            // overwriting StateRegistre on the fetched process's shop info before
                            // the step runs.
                            if (proc.DShopInfo.dummy1.Equals("regist"))  //상품등록상태를 재등록으로 판단하여 사용하기 위한 목적
                            {
                                proc.DShopInfo.StateRegistre = proc.DShopInfo.StateRegist;
                            }

                            CommonData.DProdWorkingCompleteData data = (CommonData.DProdWorkingCompleteData)dd;
                            ProdProcess.ProcRegistReDo(m, data, proc.DShopInfo.StateRegistre);
                        }
                        break;
                    case CommonData.DAction.Prod상품연장:
                        using (CommonLib.BeatMysql m = new CommonLib.BeatMysql(AppData.User.UserConnProd))
                        {
                            CommonData.DProdWorkingCompleteData data = (CommonData.DProdWorkingCompleteData)dd;
                            ProdProcess.ProcExtentDo(m, data, proc.DShopInfo.StateExtent);
                        }
                        break;
                    case CommonData.DAction.Prod일시품절:
                        using (CommonLib.BeatMysql m = new CommonLib.BeatMysql(AppData.User.UserConnProd))
                        {
                            CommonData.DProdWorkingCompleteData data = (CommonData.DProdWorkingCompleteData)dd;
                            ProdProcess.ProcStopDo(m, data);
                        }
                        break;
                    case CommonData.DAction.Prod일시품절복구:
                        using (CommonLib.BeatMysql m = new CommonLib.BeatMysql(AppData.User.UserConnProd))
                        {
                            CommonData.DProdWorkingCompleteData data = (CommonData.DProdWorkingCompleteData)dd;
                            ProdProcess.ProcRestoreDo(m, data, proc.DShopInfo.StateRestore);
                        }
                        break;
                    case CommonData.DAction.Prod상품동기화:
                        using (CommonLib.BeatMysql m = new CommonLib.BeatMysql(AppData.User.UserConnProd))
                        {
                            CommonData.DProdSyncWorkingCompleteData data = (CommonData.DProdSyncWorkingCompleteData)dd;
                            // Sync records use the shop's syncList and fromState, as
                            // CompleteSyncProd does.
                            ProdProcess.ProcSyncDo(m, data, proc.DShopInfo.syncList, proc.DShopInfo.fromState);
                        }
                        break;
                }
            }
            catch
            {
            }
        }

        #region [ 정산수집 완료 처리 ]

        /// <summary>
        /// Saves collected settlement rows. beldaro accounts use their own insert routine. The
        /// message reports the number of rows received, not the number saved.
        /// </summary>
        public static void CompleteScrapPayBack(DProcess proc, string InputType, DWorkResult workResult)
        {
            try
            {
                var shop = proc.DShopInfo;
                // A null result means the job returned nothing and reports 신규 정산내역 없음. Otherwise
                // the result must be a List<DOrderData>; a different type throws into the
                // Program.bugsnag handler.
                object resultObject = AppData.EMPServer.GetResultObject(proc.pk);
                if (resultObject != null)
                {
                    List<DOrderData> orders = (List<DOrderData>)resultObject;
                    using (CommonLib.BeatMysql m = new CommonLib.BeatMysql(AppData.User.UserConn))
                    {
                        var addPayBackResult = new List<Dictionary<string, string>>();
                        // beldaroCustom accounts store rows with the shop's site code and ID.
                        // Other accounts pass InputType and dummy1 as text, or null when dummy1 is
                        // null.
                        if (AppData.User.beldaroCustom)
                        {
                            BeldaroProcess.AddPayBackDataNew(m, orders, shop.site_code, shop.id);
                        }
                        else
                        {
                            PayBackProcess.AddPayBackDataNew(m, orders, InputType, shop.dummy1 == null ? null : shop.dummy1.ToString());
                        }
                        workResult.msg = string.Format("{0}건 처리완료", orders.Count.ToString());
                    }
                }
                else
                {
                    workResult.msg = "신규 정산내역 없음";
                }
            }
            catch (Exception ex)
            {
                Program.bugsnag.Notify(ex);
            }
        }

        #endregion

        #region [ 주문수집 완료 처리 ]

        public static void CompleteScrapOrder(DProcess proc, string InputType, DWorkResult workResult)
        {
            try
            {
                var shop = proc.DShopInfo;
                // A null result and an empty list both report 신규 주문 없음. Unlike most Complete
                // methods, this catch sets result false with the exception text, so a failure here
                // marks the job Error.
                object resultObject = AppData.EMPServer.GetResultObject(proc.pk);
                if (resultObject != null)
                {
                    List<DOrderData> orders = (List<DOrderData>)resultObject;
                    if (orders.Count == 0)
                    {
                        workResult.msg = "신규 주문 없음";
                    }
                    else
                    {
                        // Every gaddress is trimmed in place before the detail step stores the
                        // orders.
                        orders.ForEach(o => o.gaddress = o.gaddress.Trim());
                        using (CommonLib.BeatMysql m = new CommonLib.BeatMysql(AppData.User.UserConn))
                        {
                            var addOrderResult = new List<Dictionary<string, string>>();
                            addOrderResult = CompleteScrapOrderDetail(m, orders, shop.site_code.ToString(), shop.id.ToString(), InputType);
                            // Non-vendor accounts report the received count, vendor accounts the
                            // number of rows AddOrderDataNew returned. The warning replaces either
                            // message when, for non-vendors, the two counts differ, or when any
                            // row's result_msg is 데이터 누락. Example: 10 received and 9 returned for
                            // a non-vendor gives the warning instead of 10건 처리완료.
                            string resultMsg = string.Format("{0}건 처리완료", orders.Count.ToString());
                            if (AppData.User.isVendor)
                            {
                                resultMsg = string.Format("{0}건 처리완료", addOrderResult.Count.ToString());
                            }
                            if ((orders.Count != addOrderResult.Count && !AppData.User.isVendor) || addOrderResult.Any(o => o.ContainsKey("result_msg") && o["result_msg"] == "데이터 누락"))
                            {
                                resultMsg = string.Format("주문수집은 완료 되었으나 정상 처리 되지 않는 주문이 있을 수 있습니다. 누락된 주문이 있는지 확인 후 처리하시기 바랍니다.");
                            }
                            workResult.msg = resultMsg;
                            // Rows whose result is the text False go to CancelOrderSync; every
                            // returned row needs a result key, or the lookup throws.
                            OrderProcess.CancelOrderSync(m, addOrderResult.Where(o => o["result"].Equals("False")).ToList(), shop.site_code.ToString(), shop.id.ToString());
                            Program.mf.SetWorkCountOrderLabel();

                            // Rows flagged overlap true are collected by __pk. When any exist,
                            // DoConfirm shows their count, and only when it returns true does the
                            // multi-order search window open with those pks.
                            var findOrders = addOrderResult.Where(x => x.ContainsKey("overlap") && x["overlap"].Equals("true")).Select(o => Convert.ToString(o["__pk"])).ToArray();
                            if (findOrders.Count() > 0)
                            {
                                if (AppData.DoConfirm(string.Format("주문 중복으로 의심 되는 주문 {0} 건이 존재합니다.", findOrders.Count().ToString()), "- [확인] 클릭시, 주문내역 확인이 가능합니다", 30, TaskDialogCommonButtons.Cancel, TaskDialogCommonButtons.OK | TaskDialogCommonButtons.Close))
                                {
                                    AppData.ShowOrderMultiSearchWindow(findOrders);
                                }
                            }
                        }
                    }
                }
                else
                {
                    workResult.msg = "신규 주문 없음";
                }
            }
            catch (Exception ex)
            {
                workResult.result = false;
                workResult.msg = ex.Message;
                Program.bugsnag.Notify(ex);
            }
        }

        /// <summary>
        /// Runs CodeMapping, FindAndSetBlack and FindAndSetOutskirts on the list before
        /// AddOrderDataNew, so the insert stores what those steps set. The insert's rows, each
        /// carrying __pk, are returned even when the later optional steps fail.
        /// </summary>
        public static List<Dictionary<string, string>> CompleteScrapOrderDetail(CommonLib.BeatMysql m, List<DOrderData> data, string site_code, string site_id, string InputType)
        {
            var result = new List<Dictionary<string, string>>();

            try
            {
                OrderProcess.CodeMapping(site_code, site_id, data);
                OrderProcess.FindAndSetBlack(m, data);
                OrderProcess.FindAndSetOutskirts(m, data);
                result = OrderProcess.AddOrderDataNew(m, data, InputType);

                try
                {
                    // The inserted order numbers are taken from each row's __pk for the
                    // price-matching query.
                    string[] pkArray = result.Select(o => Convert.ToString(o["__pk"])).ToArray();

                    try
                    {
                        // 가격연동 설정값에 따라 주문가 자동입력 실행
                        if (m.TableExists(AppData.TB_OrderWprice))
                        {
                            // Only rules flagged regist=1 with the auto-apply timing for this site
                            // and ID are read, in an order that ends with master_mode descending.
                            // When at least one exists, the just-inserted orders are selected by
                            // number and matched against them. Site values are escaped with
                            // EscapeSql, and a missing TB_OrderWprice table skips the step.
                            DataSet ds = m.GetDataSet(string.Format("select * from {0} where regist=1 and adtiming = '수집시 자동적용' and site_code = '{1}' and site_id = '{2}' ORDER BY site_code,site_id,master_mode desc", AppData.TB_OrderWprice, EscapeSql(site_code), EscapeSql(site_id)), AppData.TB_OrderWprice);
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                string wpsql = string.Format("select * from {0} where number in ({1})", AppData.TB_Order, string.Join(",", pkArray));
                                OrderProcess.SetWpriceMatch(m, wpsql, ds.Tables[0].AsEnumerable(), null, true, true);
                            }
                        }
                    }
                    catch { }


                    // Inventory matching starts on its own thread, and this method does not wait
                    // for it. The sold-out update runs only for OrderStockOff outside admin mode,
                    // and UpdateSoldOutReadyProdAsync checks both stock flags again.
                    if (AppData.User.OrderStock)
                    {
                        Thread thread = new Thread(() =>
                        {
                            try
                            {
                                OrderStockProcess.OrderInvenMatchAuto(m, result, site_code);
                            }
                            catch { }
                        });
                        thread.SetApartmentState(Program.DefState); 
                        thread.Start();

                        if (AppData.User.OrderStockOff && !Program.adminMode)
                        {
                            UpdateSoldOutReadyProdAsync();
                        }
                    }
                }
                catch { }

                // Errors in the optional price and stock steps are swallowed, so the insert rows
                // are returned whether or not those steps worked.
                return result;
            }
            catch (Exception ex)
            {
                Program.bugsnag.Notify(ex);
                return result;
            }
        }

        #endregion

        #region[ 출고지 등록 ]

        /// <summary>
        /// beldaro only. It updates outbound-address data for each row the site reports as sent.
        /// The job succeeds only when every row succeeded.
        /// </summary>
        private static void CompleteOutShipping(DProcess proc, DWorkResult workResult)
        {
            try
            {
                var shop = proc.DShopInfo;
                object resultObject = AppData.EMPServer.GetResultObject(proc.pk);
                if (resultObject != null)
                {
                    // The result must be a DataSet whose first table has result, number,
                    // outshipping1 and outshipping2 columns.
                    DataTable data = ((DataSet)resultObject).Tables[0];
                    using (CommonLib.BeatMysql m = new CommonLib.BeatMysql(AppData.User.UserConn))
                    {
                        var completed = new List<int>();
                        foreach (DataRow dr in data.Rows)
                        {
                            try
                            {
                                // A row counts as completed when result converts to true; a row
                                // that fails to convert counts as failed. Example: 5 rows with 4
                                // true gives result false and 4건 처리완료 / 1건 실패.
                                if (Convert.ToBoolean(dr["result"]))
                                {
                                    completed.Add(Convert.ToInt32(dr["number"]));
                                    BeldaroProcess.UpdateOutShipping(m, Convert.ToInt32(dr["number"]), Convert.ToInt32(dr["outshipping1"]), Convert.ToInt32(dr["outshipping2"]), "출고지 자동 전송", null);
                                }
                            }
                            catch { }
                        }
                        workResult.result = (data.Rows.Count - completed.Count) == 0;
                        workResult.msg = string.Format("{0}건 처리완료 / {1}건 실패", completed.Count, data.Rows.Count - completed.Count);
                    }
                }
                else
                {
                    workResult.msg = string.Format("자료 없음");
                }
            }
            catch { }
        }

        /// <summary>
        /// Applies state changes reported by the site to the local orders. For each order it
        /// collects extra columns for the new state, adjusts the shared OrderChangeRule2 lists,
        /// derives the quoted list of states an order may move from, and calls ChangeStateEX. A
        /// failure on one order is swallowed, and the next order continues.
        /// </summary>
        private static void CompleteOrderSync(DProcess proc, DWorkResult workResult)
        {
            try
            {
                var shop = proc.DShopInfo;
                object resultObject = AppData.EMPServer.GetResultObject(proc.pk);
                if (resultObject != null)
                {
                    // The result must be a List<DOrderData>. Both the UserConn and UserConnProd
                    // BeatMysql objects stay open for the whole loop, since the insert below takes
                    // both.
                    List<DOrderData> data = (List<DOrderData>)resultObject;
                    using (CommonLib.BeatMysql m = new CommonLib.BeatMysql(AppData.User.UserConn))
                    {
                        using (CommonLib.BeatMysql mProd = new CommonLib.BeatMysql(AppData.User.UserConnProd))
                        {
                            // setData is cleared and reused per order, while rule, oldID and
                            // stateOld persist across orders so the rule list is rebuilt only when
                            // the mall or state changes.
                            var setData = new Dictionary<string, string>();
                            string oldID = "";
                            string rule = "", stateOld = "";
                            // claimAllList names the rule keys that get 정산완료 added or removed as
                            // the mall changes.
                            string[] claimAllList = {"취소", "수취확인", "반품요청", "반품마감", "교환요청", "교환마감" , "취소마감"};
                            int match_pcode = 0;
                            try
                            {
                                // match_pcode comes from the mall-table row of the first order's
                                // site code. A missing row or value leaves 0, and site code B378
                                // forces 1. It is used only when a cancelled order is inserted
                                // below.
                                match_pcode = Convert.ToInt32(AppData.MallTable.Rows.Find(data.First().site_code)["amp_match_pcode"]);
                            }
                            catch { }
                            if (shop.site_code == "B378") match_pcode = 1;
                            foreach (var o in data)
                            {
                                try
                                {
                                    setData.Clear();
                                    switch (o.state)
                                    {
                                        case CommonData.OrderState.Order:
                                            // In the Order state, only site B803 rows do anything,
                                            // adding tid 19 and misc2 when misc2 is present. Every
                                            // other Order row is skipped, because continue inside
                                            // a switch moves the foreach to its next order.
                                            if (o.site_code.Equals("B803"))
                                            {
                                                if (!string.IsNullOrEmpty(o.misc2))
                                                {
                                                    setData.Add("tid", "19");
                                                    setData.Add("misc2", o.misc2);
                                                }
                                            }
                                            else
                                            {
                                                continue;
                                            }
                                            break;
                                        // sender and sendno are copied only when present, so an
                                        // empty value never clears what the order already has.
                                        case CommonData.OrderState.SendDone: // 택배사, 송장번호 
                                            if (!string.IsNullOrEmpty(o.sender))
                                            {
                                                setData.Add("sender", o.sender);
                                            }
                                            if (!string.IsNullOrEmpty(o.sendno))
                                            {
                                                setData.Add("sendno", o.sendno);
                                            }
                                            break;
                                        case CommonData.OrderState.Cancel_Finished: // 주문취소마감은 판매처 메모 필드 사용
                                            if (!string.IsNullOrEmpty(o.notice_msg))
                                            {
                                                if (o.notice_msg.Contains("[-insert-]"))
                                                {
                                                    // A notice tagged [-insert-] has the tag stripped
                                                    // and is inserted as a new order row, using the
                                                    // table's current column list from FieldDesc.
                                                    o.notice_msg = o.notice_msg.Replace("[-insert-]", "");
                                                    string[] sourceFieldList = m.FieldDesc(AppData.TB_Order);
                                                    OrderProcess.AddOrderDataNew(m, mProd, o, "AUTO", null, sourceFieldList, match_pcode, "",false);
                                                }
                                                else if (!string.IsNullOrEmpty(o.state_msg))
                                                {
                                                    // 특정 문구가 왔을 때 메세지 팝업 기능에 사용
                                                    setData.Add("state_msg", o.state_msg);
                                                }
                                            }
                                            else if (!string.IsNullOrEmpty(o.state_msg))
                                            {
                                                // 특정 문구가 왔을 때 메세지 팝업 기능에 사용
                                                setData.Add("state_msg", o.state_msg);
                                            }

                                           
                                            break;
                                        case CommonData.OrderState.Exchanged: // 상태마다 필드 다르니까 처리해줌
                                        case CommonData.OrderState.Returned:
                                        case CommonData.OrderState.Cancel:
                                        case CommonData.OrderState.Ready_Return:
                                            if (!string.IsNullOrEmpty(o.state_msg))
                                            {
                                                // 특정 문구가 왔을 때 메세지 팝업 기능에 사용
                                                setData.Add("state_msg", o.state_msg);
                                            }
                                            break;
                                        // price and wprice2 are written only when nonzero, so a
                                        // zero from the site never overwrites stored values.
                                        case CommonData.OrderState.Completed:
                                            if (o.price != 0)
                                            {
                                                setData.Add("price", o.price.ToString());
                                            }
                                            if (o.wprice2 != 0)
                                            {
                                                setData.Add("wprice2", o.wprice2.ToString());
                                            }
                                            break;
                                        // These two states add no columns but still go through the
                                        // state change below.
                                        case CommonData.OrderState.Cancel_Failure: // 주문있는 판매처만 따라가도록 처리
                                            break;
                                        case CommonData.OrderState.Cancel_Finished_Failure: // 주문은 취소처리 판매처에서만 자동처리
                                            break;
                                    }

                                    if (AppData.User.beldaroCustom)
                                    {
                                        // The Contains checks keep the shared lists free of
                                        // duplicates, since these adds run for every order and
                                        // persist across calls.
                                        if (!OrderProcess.OrderChangeRule2["취소"].Contains("배송중")) OrderProcess.OrderChangeRule2["취소"].Add("배송중"); // 취소마감에서는 제외하지 않음 처리
                                        if (!OrderProcess.OrderChangeRule2["취소마감"].Contains("배송중")) OrderProcess.OrderChangeRule2["취소마감"].Add("배송중"); // 선물하기
                                    }

                                    // 판매처별 설정에 따라 취소에서 정산완료 제외 시키기
                                    if (oldID != o.site_code.Split('-')[0] || stateOld != Convert.ToString(o.state))
                                    {
                                        // Rules are rebuilt only when the mall prefix (the text
                                        // before the first -) or the state differs from the
                                        // previous order. For A116, 정산완료 is added to every claim
                                        // rule if 취소 lacks it; for any other mall it is removed
                                        // from all of them. These edits change OrderChangeRule2
                                        // for every later caller, not only this run.
                                        oldID = o.site_code.Split('-')[0];
                                        stateOld = Convert.ToString(o.state);
                                        if (oldID == "A116") // 인터파크쇼핑에서는 정산완료 처리 제외
                                        {
                                            if (!OrderProcess.OrderChangeRule2["취소"].Contains("정산완료")) claimAllList.ToList().ForEach(p => OrderProcess.OrderChangeRule2[p.ToString()].Add("정산완료"));
                                        }
                                        else
                                        {
                                            claimAllList.ToList().ForEach(p => OrderProcess.OrderChangeRule2[p.ToString()].Remove("정산완료"));
                                        }

                                        // A mall with amp_state_end_order removes those
                                        // comma-separated states from the allowed list. Example:
                                        // allowed states 신규주문, 배송중 and 정산완료 with the value "배송중,"
                                        // give the rule '신규주문','정산완료'.
                                        if (!string.IsNullOrEmpty(AppData.MallTable.Rows.Find(oldID)["amp_state_end_order"].ToString().Trim()))
                                        {
                                            var MallSyncRule = AppData.MallTable.Rows.Find(oldID)["amp_state_end_order"].ToString();
                                            rule = string.Join(",", OrderProcess.OrderChangeRule2[stateOld].ToArray().Except(MallSyncRule.Split(new string[] { ",", }, StringSplitOptions.RemoveEmptyEntries)).Select(p => "'" + p.ToString() + "'").ToArray());
                                        }
                                        else
                                        {
                                            rule = string.Join(",", OrderProcess.OrderChangeRule2[stateOld].Select(p => "'" + p.ToString() + "'").ToArray());
                                        }
                                    }

                                    // A non-empty uniq_order_where, or a search flag other than
                                    // Nomal, selects the overload that narrows the match by those
                                    // keys and that flag. Otherwise orders are matched by code and
                                    // order_where.
                                    if (((Dictionary<string, object>)o.uniq_order_where).Count > 0 || !o.ocode_search_flag.Equals(CommonData.OcodeSearchFlag.Nomal))
                                    {
                                        OrderProcess.ChangeStateEX(m, o.site_code, o.site_id, o.ocode, o.state, "주문 동기화", setData, (Dictionary<string, object>)o.uniq_order_where, o.ocode_search_flag, rule, o.order_where);
                                    }
                                    else {
                                        OrderProcess.ChangeStateEX(m, o.site_code, o.site_id, o.ocode, o.state, "주문 동기화", setData, rule, o.order_where);
                                    }                                
                                }
                                catch { }
                            }
                            // The count reports every order received, including skipped and failed
                            // ones.
                            workResult.msg = string.Format("{0}건 처리완료", data.Count.ToString());
                        }
                    }
                }
                else
                {
                    workResult.msg = string.Format("동기화 할 자료가 없음");
                }
            }
            catch (Exception ex)
            {
                Program.bugsnag.Notify(ex);
            }
        }

        #endregion

        #region [ 문의수집 완료 처리 ]

        public static void CompleteScrapCS(DProcess proc, DWorkResult workResult)
        {
            try
            {
                var shop = proc.DShopInfo;
                object resultObject = AppData.EMPServer.GetResultObject(proc.pk);
                if (resultObject != null)
                {
                    List<DCSData> data = (List<DCSData>)resultObject;
                    // Codes are mapped before the account-specific rewrite below, and that rewrite
                    // runs before saving.
                    CSProcess.CodeMapping(shop.site_code, shop.id, data);

                    // For the account code and shop ID checked here, every collected inquiry takes
                    // that ID as its site_id.
                    if (shop.account_code == "amp_fenralix2")
                    {
                        if (shop.id == "fenralix")
                        {
                            foreach (var cs in data)
                            {
                                cs.site_id = "fenralix";
                            }
                        }
                    }

                    using (CommonLib.BeatMysql m = new CommonLib.BeatMysql(AppData.User.UserConn))
                    {
                        var result = CSProcess.AddCSData(m, data);
                        if (result.t1)
                        {
                            workResult.msg = string.Format("문의 수집은 완료 되었으나 정상 처리 되지 않는 문의 가 있을 수 있습니다. 누락된 문의가 있는지 확인 후 처리하시기 바랍니다.", data.Count);
                        }
                        else
                        {
                            // When result.t1 is true, the warning text is used; otherwise
                            // result.t2 is subtracted from the row count. Example: 20 rows with t2
                            // of 3 give 17건 수집 처리 완료(3 건 중복수집).
                            workResult.msg = string.Format("{0}건 수집 처리 완료({1} 건 중복수집)", (data.Count - result.t2).ToString(), result.t2.ToString());
                        }
                    }
                }
                else
                {
                    // The no-data text is chosen by action type.
                    switch (proc.DShopInfo.action[0])
                    {
                        case CommonData.DAction.CS상품평수집:
                            workResult.msg = string.Format("신규 상품평 없음");
                            break;
                        case CommonData.DAction.CS발송안내수집:
                            workResult.msg = string.Format("신규 긴급메세지 없음");
                            break;
                        default:
                            workResult.msg = string.Format("신규 문의 없음");
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Program.bugsnag.Notify(ex);
            }
        }

        /// <summary>
        /// Rows sent successfully are moved to 전송완료 only if they are still 신규 or 답변완료.
        /// Failures are written to the inquiry log.
        /// </summary>
        private static void CompleteSendCS(DProcess proc, DWorkResult workResult)
        {
            try
            {
                var shop = proc.DShopInfo;
                object resultObject = AppData.EMPServer.GetResultObject(proc.pk);
                if (resultObject != null)
                {
                    // The result must be a DataSet with result, number and result_error columns in
                    // its first table.
                    DataTable data = ((DataSet)resultObject).Tables[0];
                    using (CommonLib.BeatMysql m = new CommonLib.BeatMysql(AppData.User.UserConn))
                    {
                        var completed = new List<int>();
                        foreach (DataRow dr in data.Rows)
                        {
                            try
                            {
                                if (Convert.ToBoolean(dr["result"]))
                                {
                                    completed.Add(Convert.ToInt32(dr["number"]));
                                }
                                else
                                {
                                    // Failed rows log result_error under SYSTEM. A row whose
                                    // fields fail to convert is neither completed nor logged.
                                    CSProcess.AddCSLog(m, Convert.ToInt64(dr["number"]), "SYSTEM", Convert.ToString(dr["result_error"]));
                                }
                            }
                            catch (Exception) { }
                        }
                        CommonData.CSState[] cf = new CommonData.CSState[] { CommonData.CSState.신규, CommonData.CSState.답변완료 };
                        CSProcess.ChangeState(m, completed.ToArray(), CommonData.CSState.전송완료, "답변 자동 전송", cf);
                        // Example: 6 rows with 5 sent give result false and 5건 완료 / 1건 실패.
                        workResult.result = (data.Rows.Count - completed.Count) == 0;
                        workResult.msg = string.Format("{0}건 완료 / {1}건 실패", completed.Count, data.Rows.Count - completed.Count);
                    }
                }
                else
                {
                    workResult.msg = string.Format("답변 자료 없음");
                }
            }
            catch { }
        }

        #endregion

        #region [ 상품등록 완료 처리 ]

        /// <summary>
        /// Takes the completion list, passes it to CancelAll, stores it back on the server, assigns
        /// SKU codes, and applies every Ready or CancleReady row with StateRegist. Success requires
        /// every row to be Ready when counted. For instance, 8 Ready and 2 CancleReady rows at that
        /// point give result false and 8건 완료 / 2건 실패.
        /// </summary>
        private static void CompleteRegistProd(DProcess proc, DWorkResult workResult)
        {
            try
            {
                var shop = proc.DShopInfo;
                object resultObject = AppData.EMPServer.GetResultObject(proc.pk);
                if (resultObject != null)
                {
                    List<DProdWorkingCompleteData> data = (List<DProdWorkingCompleteData>)resultObject;
                    using (CommonLib.BeatMysql m = new CommonLib.BeatMysql(AppData.User.UserConnProd))
                    {
                        // CancelAll runs and the list is saved back before any row is applied, so
                        // the stored result already reflects it.
                        DProdWorkingCompleteData.CancelAll(data);
                        AppData.EMPServer.SetResultObject(proc.pk, data);
                        //1개씩 값을 넣어 주기 위해서 sku_codes 가 사용 된다.
                        data = singleVarControl(proc.DShopInfo.sku_codes, data);
                        // Rows in any state other than Ready or CancleReady are left unapplied but
                        // still count as failed.
                        foreach (var d in data.Where(o => o.state == DProdWorkingCompleteState.Ready || o.state == DProdWorkingCompleteState.CancleReady))
                        {
                            ProdProcess.ProcRegistDo(m, d, shop.StateRegist);
                        }
                        workResult.result = data.Count(o => o.state != DProdWorkingCompleteState.Ready) == 0;
                        // When the first row carries a set name, it is appended to the message.
                        if (!string.IsNullOrEmpty(data[0].setName))
                        {
                            workResult.msg = string.Format("{0}건 완료 / {1}건 실패 ( 세트명 : {2} )", data.Count(o => o.state == DProdWorkingCompleteState.Ready), data.Count(o => o.state != DProdWorkingCompleteState.Ready), data[0].setName);
                        }
                        else
                        {
                            workResult.msg = string.Format("{0}건 완료 / {1}건 실패", data.Count(o => o.state == DProdWorkingCompleteState.Ready), data.Count(o => o.state != DProdWorkingCompleteState.Ready));
                        }
                    }
                }
                else
                {
                    workResult.msg = string.Format("등록 결과 없음");
                }
            }
            catch (Exception ex)
            {
                Program.bugsnag.Notify(ex);
            }
        }

        #endregion

        #region [ 상품수정 완료 처리 ]

        private static void CompleteEditProd(DProcess proc, DWorkResult workResult)
        {
            try
            {
                var shop = proc.DShopInfo;
                object resultObject = AppData.EMPServer.GetResultObject(proc.pk);
                if (resultObject != null)
                {
                    List<DProdWorkingCompleteData> data = (List<DProdWorkingCompleteData>)resultObject;
                    using (CommonLib.BeatMysql m = new CommonLib.BeatMysql(AppData.User.UserConnProd))
                    {
                        // Same sequence as registration, applying rows with StateEdit.
                        DProdWorkingCompleteData.CancelAll(data);
                        AppData.EMPServer.SetResultObject(proc.pk, data);
                        //1개씩 값을 넣어 주기 위해서 sku_codes 가 사용 된다.
                        data = singleVarControl(proc.DShopInfo.sku_codes, data);
                        foreach (var d in data.Where(o => o.state == DProdWorkingCompleteState.Ready || o.state == DProdWorkingCompleteState.CancleReady))
                        {
                            ProdProcess.ProcEditDo(m, d, shop.StateEdit);
                        }

                        // 웹사이트 이미지정보 반영
                        if (AppData.User.MemberID == "v0003")
                        {
                            // For the member ID tested above, image-edited flags are reset for
                            // every returned row, applied or not, relative to the job's StartTime.
                            IEnumerable<SlaveUniqKeys> keys = data.Select(d => new SlaveUniqKeys(d.code, d.site_code, d.site_id));
                            ProdProcess.UpdateImageEditedToN(m, keys, proc.StartTime);
                        }

                        workResult.result = data.Count(o => o.state != DProdWorkingCompleteState.Ready) == 0;
                        if (!string.IsNullOrEmpty(data[0].setName))
                        {
                            workResult.msg = string.Format("{0}건 완료 / {1}건 실패 ( 세트명 : {2} )", data.Count(o => o.state == DProdWorkingCompleteState.Ready), data.Count(o => o.state != DProdWorkingCompleteState.Ready), data[0].setName);
                        }
                        else
                        {
                            workResult.msg = string.Format("{0}건 완료 / {1}건 실패", data.Count(o => o.state == DProdWorkingCompleteState.Ready), data.Count(o => o.state != DProdWorkingCompleteState.Ready));
                        }
                    }
                }
                else
                {
                    workResult.msg = string.Format("수정 결과 없음");
                }
            }
            catch (Exception ex)
            {
                Program.bugsnag.Notify(ex);
            }
        }

        #endregion

        #region [ 상품취소 완료 처리 ]

        private static void CompleteCancelProd(DProcess proc, DWorkResult workResult)
        {
            try
            {
                var shop = proc.DShopInfo;
                object resultObject = AppData.EMPServer.GetResultObject(proc.pk);
                if (resultObject != null)
                {
                    List<DProdWorkingCompleteData> data = (List<DProdWorkingCompleteData>)resultObject;
                    using (CommonLib.BeatMysql m = new CommonLib.BeatMysql(AppData.User.UserConnProd))
                    {
                        // Same sequence as registration; the cancel step takes no state value from
                        // the shop.
                        DProdWorkingCompleteData.CancelAll(data);
                        AppData.EMPServer.SetResultObject(proc.pk, data);
                        //1개씩 값을 넣어 주기 위해서 sku_codes 가 사용 된다.
                        data = singleVarControl(proc.DShopInfo.sku_codes, data);

                        foreach (var d in data.Where(o => o.state == DProdWorkingCompleteState.Ready || o.state == DProdWorkingCompleteState.CancleReady))
                        {
                            ProdProcess.ProcCancelDo(m, d);
                        }
                        workResult.result = data.Count(o => o.state != DProdWorkingCompleteState.Ready) == 0;
                        workResult.msg = string.Format("{0}건 완료 / {1}건 실패", data.Count(o => o.state == DProdWorkingCompleteState.Ready), data.Count(o => o.state != DProdWorkingCompleteState.Ready));
                    }
                }
                else
                {
                    workResult.msg = string.Format("취소 결과 없음");
                }
            }
            catch (Exception ex)
            {
                Program.bugsnag.Notify(ex);
            }
        }

        #endregion

        #region [ 상품재등록 완료 처리 ]

        private static void CompleteRegistReProd(DProcess proc, DWorkResult workResult)
        {
            try
            {
                var shop = proc.DShopInfo;
                object resultObject = AppData.EMPServer.GetResultObject(proc.pk);
                if (resultObject != null)
                {
                    List<DProdWorkingCompleteData> data = (List<DProdWorkingCompleteData>)resultObject;
                    using (CommonLib.BeatMysql m = new CommonLib.BeatMysql(AppData.User.UserConnProd))
                    {
                        DProdWorkingCompleteData.CancelAll(data);
                        AppData.EMPServer.SetResultObject(proc.pk, data);
                        //1개씩 값을 넣어 주기 위해서 sku_codes 가 사용 된다.
                        data = singleVarControl(proc.DShopInfo.sku_codes, data);
                        foreach (var d in data.Where(o => o.state == DProdWorkingCompleteState.Ready || o.state == DProdWorkingCompleteState.CancleReady))
                        {
                            // With dummy1 regist, StateRegist replaces StateRegistre on the shared
                            // shop info, and the slave data is written with the row's message
                            // before the re-register step. Every later row therefore also uses the
                            // registration state.
                            if (!string.IsNullOrEmpty(Convert.ToString(shop.dummy1)) && shop.dummy1.Equals("regist"))  //상품등록상태를 재등록으로 판단하여 사용하기 위한 목적
                            {
                                shop.StateRegistre = shop.StateRegist;
                                ProdProcess.setShopSlaveData(m, d, shop.StateRegistre, d.msg);
                            }

                            // ProcRegistReDo receives StateRegistre, which the branch above may
                            // have just overwritten.
                            ProdProcess.ProcRegistReDo(m, d, shop.StateRegistre);
                        }
                        workResult.result = data.Count(o => o.state != DProdWorkingCompleteState.Ready) == 0;
                        if (!string.IsNullOrEmpty(data[0].setName))
                        {
                            workResult.msg = string.Format("{0}건 완료 / {1}건 실패 ( 세트명 : {2} )", data.Count(o => o.state == DProdWorkingCompleteState.Ready), data.Count(o => o.state != DProdWorkingCompleteState.Ready), data[0].setName);
                        }
                        else
                        {
                            workResult.msg = string.Format("{0}건 완료 / {1}건 실패", data.Count(o => o.state == DProdWorkingCompleteState.Ready), data.Count(o => o.state != DProdWorkingCompleteState.Ready));
                        }
                    }
                }
                else
                {
                    workResult.msg = string.Format("재등록 결과 없음");
                }
            }
            catch (Exception ex)
            {
                Program.bugsnag.Notify(ex);
            }
        }

        #endregion

        #region [ 상품연장 완료 처리 ]

        private static void CompleteExtentProd(DProcess proc, DWorkResult workResult)
        {
            try
            {
                var shop = proc.DShopInfo;
                object resultObject = AppData.EMPServer.GetResultObject(proc.pk);
                if (resultObject != null)
                {
                    List<DProdWorkingCompleteData> data = (List<DProdWorkingCompleteData>)resultObject;
                    using (CommonLib.BeatMysql m = new CommonLib.BeatMysql(AppData.User.UserConnProd))
                    {
                        // Same sequence as registration, applying rows with StateExtent.
                        DProdWorkingCompleteData.CancelAll(data);
                        AppData.EMPServer.SetResultObject(proc.pk, data);
                        //1개씩 값을 넣어 주기 위해서 sku_codes 가 사용 된다.
                        data = singleVarControl(proc.DShopInfo.sku_codes, data);
                        foreach (var d in data.Where(o => o.state == DProdWorkingCompleteState.Ready || o.state == DProdWorkingCompleteState.CancleReady))
                        {
                            ProdProcess.ProcExtentDo(m, d, shop.StateExtent);
                        }
                        workResult.result = data.Count(o => o.state != DProdWorkingCompleteState.Ready) == 0;
                        workResult.msg = string.Format("{0}건 완료 / {1}건 실패", data.Count(o => o.state == DProdWorkingCompleteState.Ready), data.Count(o => o.state != DProdWorkingCompleteState.Ready));
                    }
                }
                else
                {
                    workResult.msg = string.Format("연장 결과 없음");
                }
            }
            catch (Exception ex)
            {
                Program.bugsnag.Notify(ex);
            }
        }

        #endregion

        #region [ 상품일시품절 완료 처리 ]

        private static void CompleteStopProd(DProcess proc, DWorkResult workResult)
        {
            try
            {
                var shop = proc.DShopInfo;
                object resultObject = AppData.EMPServer.GetResultObject(proc.pk);
                if (resultObject != null)
                {
                    List<DProdWorkingCompleteData> data = (List<DProdWorkingCompleteData>)resultObject;
                    using (CommonLib.BeatMysql m = new CommonLib.BeatMysql(AppData.User.UserConnProd))
                    {
                        // Same sequence as registration; the stop step takes no state value.
                        DProdWorkingCompleteData.CancelAll(data);
                        AppData.EMPServer.SetResultObject(proc.pk, data);
                        //1개씩 값을 넣어 주기 위해서 sku_codes 가 사용 된다.
                        data = singleVarControl(proc.DShopInfo.sku_codes, data);
                        foreach (var d in data.Where(o => o.state == DProdWorkingCompleteState.Ready || o.state == DProdWorkingCompleteState.CancleReady))
                        {
                            ProdProcess.ProcStopDo(m, d);
                        }
                        workResult.result = data.Count(o => o.state != DProdWorkingCompleteState.Ready) == 0;
                        workResult.msg = string.Format("{0}건 완료 / {1}건 실패", data.Count(o => o.state == DProdWorkingCompleteState.Ready), data.Count(o => o.state != DProdWorkingCompleteState.Ready));
                    }
                }
                else
                {
                    workResult.msg = string.Format("일시품절 결과 없음");
                }
            }
            catch (Exception ex)
            {
                Program.bugsnag.Notify(ex);
            }
        }

        #endregion

        #region [ 상품일시품절복구 완료 처리 ]

        private static void CompleteRestoreProd(DProcess proc, DWorkResult workResult)
        {
            try
            {
                var shop = proc.DShopInfo;
                object resultObject = AppData.EMPServer.GetResultObject(proc.pk);
                if (resultObject != null)
                {
                    List<DProdWorkingCompleteData> data = (List<DProdWorkingCompleteData>)resultObject;
                    using (CommonLib.BeatMysql m = new CommonLib.BeatMysql(AppData.User.UserConnProd))
                    {
                        // Same sequence as registration, applying rows with StateRestore.
                        DProdWorkingCompleteData.CancelAll(data);
                        AppData.EMPServer.SetResultObject(proc.pk, data);
                        //1개씩 값을 넣어 주기 위해서 sku_codes 가 사용 된다.
                        data = singleVarControl(proc.DShopInfo.sku_codes, data);
                        foreach (var d in data.Where(o => o.state == DProdWorkingCompleteState.Ready || o.state == DProdWorkingCompleteState.CancleReady))
                        {
                            ProdProcess.ProcRestoreDo(m, d, shop.StateRestore);
                        }
                        workResult.result = data.Count(o => o.state != DProdWorkingCompleteState.Ready) == 0;
                        workResult.msg = string.Format("{0}건 완료 / {1}건 실패", data.Count(o => o.state == DProdWorkingCompleteState.Ready), data.Count(o => o.state != DProdWorkingCompleteState.Ready));
                    }
                }
                else
                {
                    workResult.msg = string.Format("일시품절 결과 없음");
                }
            }
            catch (Exception ex)
            {
                Program.bugsnag.Notify(ex);
            }
        }

        #endregion

        #region [ 상품수집 완료 처리 ]

        private static void CompleteScrapProd(DProcess proc, DWorkResult workResult)
        {
            try
            {
                var shop = proc.DShopInfo;
                object resultObject = AppData.EMPServer.GetResultObject(proc.pk);

                if (resultObject != null)
                {
                    // Only the totCount entry is read for the message; the products themselves are
                    // not written here.
                    Dictionary<string, string> data = (Dictionary<string, string>)resultObject;
                    workResult.msg = string.Format("상품수집 {0}건 처리완료", data["totCount"]);
                }
                else
                {
                    workResult.msg = string.Format("수집 상품 없음");
                }
            }
            catch (Exception ex)
            {
                Program.bugsnag.Notify(ex);
            }
        }

        #endregion

        #region [ 상품동기화 완료 처리 ]

        private static void CompleteSyncProd(DProcess proc, DWorkResult workResult)
        {
            try
            {
                var shop = proc.DShopInfo;
                object resultObject = AppData.EMPServer.GetResultObject(proc.pk);
                if (resultObject != null)
                {
                    List<DProdSyncWorkingCompleteData> data = (List<DProdSyncWorkingCompleteData>)resultObject;
                    using (CommonLib.BeatMysql m = new CommonLib.BeatMysql(AppData.User.UserConnProd))
                    {
                        // singleVarControl accepts only the other row type, so the SKU assignment
                        // is written out here: the first N applicable rows get the N sku_codes in
                        // order and single_yn Y. Each applied row uses the shop's syncList and
                        // fromState.
                        DProdSyncWorkingCompleteData.CancelAll(data);
                        AppData.EMPServer.SetResultObject(proc.pk, data);
                        int idx = 0;
                        foreach (var d in data.Where(o => o.state == DProdWorkingCompleteState.Ready || o.state == DProdWorkingCompleteState.CancleReady))
                        {
                            // The index advances only when a code is assigned, so codes go to
                            // applicable rows in order and stop when they run out.
                            if (proc.DShopInfo.sku_codes != null && proc.DShopInfo.sku_codes.Count() != 0 && idx < proc.DShopInfo.sku_codes.Count())
                            {
                                d.sku_code = proc.DShopInfo.sku_codes[idx];
                                d.single_yn = "Y";
                                idx++;
                            }
                            ProdProcess.ProcSyncDo(m, d, shop.syncList, shop.fromState);
                        }
                        workResult.result = data.Count(o => o.state != DProdWorkingCompleteState.Ready) == 0;
                        workResult.msg = string.Format("{0}건 완료 / {1}건 실패", data.Count(o => o.state == DProdWorkingCompleteState.Ready), data.Count(o => o.state != DProdWorkingCompleteState.Ready));
                    }
                }
                else
                {
                    workResult.msg = string.Format("상품동기화 결과 없음");
                }
            }
            catch { }
        }

        #endregion

        #region [ 상품갤러리수집 완료 처리 ]

        public static void CompleteGalleryProd(DProcess proc, DWorkResult workResult)
        {
            try
            {
                var shop = proc.DShopInfo;
                object resultObject = AppData.EMPServer.GetResultObject(proc.pk);

                if (resultObject != null)
                {
                    // Gallery rows go to ProcGalleryDo with the shop's site code and ID, and the
                    // message counts the rows received.
                    List<DProdData> data = (List<DProdData>)resultObject;
                    using (CommonLib.BeatMysql m = new CommonLib.BeatMysql(AppData.User.UserConnProd))
                    {
                        ProdProcess.ProcGalleryDo(m, data, shop.site_code, shop.id);
                        workResult.msg = string.Format("{0}건 처리완료", data.Count.ToString());
                    }
                }
                else
                {
                    workResult.msg = string.Format("수집 상품 없음");
                }
            }
            catch { }
        }

        #endregion

        #region [ ERP, WMS 완료 처리 ] 
        /// <summary>
        /// ERP resend marks orders as ERP sale. Otherwise, a SmartWMS account marks them as WMS
        /// orders, and any other account as ERP order sheet.
        /// </summary>
        /// <summary>
        /// 송장전송 완료 처리. The result is the job's DataSet: Tables[0] ("data") holds one row
        /// per order (number, ocode, sender, sendno, ...) with result/result_error filled by the
        /// engine. Sent orders go to 배송중 with a log line; failed ones get the error in their
        /// order log and keep their state.
        /// </summary>
        private static void CompleteDelivno(DProcess proc, DWorkResult workResult)
        {
            try
            {
                object resultObject = AppData.EMPServer.GetResultObject(proc.pk);
                if (resultObject == null || !(resultObject is DataSet) || ((DataSet)resultObject).Tables.Count == 0)
                {
                    workResult.msg = "전송 자료 없음";
                    return;
                }
                // Only the first table is read, and its columns are checked at each use, so a
                // missing sender or sendno column only drops that part of the log text.
                DataTable data = ((DataSet)resultObject).Tables[0];
                // These are the states ChangeState receives as allowed starting points for the
                // move to 배송중.
                var agree = new OrderState[] { OrderState.신규주문, OrderState.송장출력, OrderState.송장입력, OrderState.출고, OrderState.발송요청, OrderState.배송준비중 };
                using (CommonLib.BeatMysql m = new CommonLib.BeatMysql(AppData.User.UserConn))
                {
                    var completed = new List<long>();
                    int failed = 0;
                    foreach (DataRow dr in data.Rows)
                    {
                        long number;
                        // A missing number column, or a value that is not a long, counts as a
                        // failure with no log line, since there is no order to log against.
                        if (!data.Columns.Contains("number") || !long.TryParse(Convert.ToString(dr["number"]), out number)) { failed++; continue; }
                        bool ok = false;
                        // ok stays false unless a result column exists, is not DBNull and converts
                        // to true; a conversion error also leaves it false.
                        try { ok = data.Columns.Contains("result") && dr["result"] != DBNull.Value && Convert.ToBoolean(dr["result"]); } catch { }
                        try
                        {
                            string sendInfo = string.Format("{0} {1}", data.Columns.Contains("sender") ? Convert.ToString(dr["sender"]) : "", data.Columns.Contains("sendno") ? Convert.ToString(dr["sendno"]) : "").Trim();
                            if (ok)
                            {
                                // Repeated rows for an order already completed are skipped and
                                // count as neither completed nor failed. Example: rows 101 ok, 101
                                // ok and 102 failed give 1건 처리완료 / 1건 실패.
                                if (completed.Contains(number)) continue;
                                completed.Add(number);
                                OrderProcess.ChangeState(m, number, OrderState.배송중, "송장 자동 전송", agree);
                                OrderProcess.AddOrderLog(m, number, string.Format("송장전송 완료 ({0})", sendInfo));
                            }
                            else
                            {
                                failed++;
                                string err = data.Columns.Contains("result_error") ? Convert.ToString(dr["result_error"]) : "";
                                // A failure gets a log line with the sender, sendno and error,
                                // while the order's state is left alone.
                                OrderProcess.AddOrderLog(m, number, string.Format("송장전송 실패 ({0}) {1}", sendInfo, err).Trim());
                            }
                        }
                        catch { }
                    }
                    // Success means no failed rows; repeats of completed orders do not count
                    // against it.
                    workResult.result = failed == 0;
                    workResult.msg = string.Format("{0}건 처리완료 / {1}건 실패", completed.Count, failed);
                }
            }
            catch { }
        }

        private static void CompleteErpData(DProcess proc, DWorkResult workResult)
        {
            // Completed numbers are de-duplicated before the state change, but failures are
            // computed as total rows minus distinct completions. Example: four rows, three of them
            // true and covering two orders, give 2건 처리완료 / 2건 실패 and result false.
            try
            {
                var shop = proc.DShopInfo;
                object resultObject = AppData.EMPServer.GetResultObject(proc.pk);
                if (resultObject != null)
                {
                    DataTable data = ((DataSet)resultObject).Tables[0];
                    using (CommonLib.BeatMysql m = new CommonLib.BeatMysql(AppData.User.UserConn))
                    {
                        var completed = new List<int>();
                        foreach (DataRow dr in data.Rows)
                        {
                            try
                            {
                                if (Convert.ToBoolean(dr["result"]))
                                {
                                    completed.Add(Convert.ToInt32(dr["number"]));
                                }
                            }
                            catch (Exception) { }
                        }
                        completed = completed.Distinct().ToList();
                        OrderProcess.ChangeStateTypeList state = OrderProcess.ChangeStateTypeList.ErpOrder;
                        string erp = "ERP 주문서";
                        switch (shop.action[0])
                        {
                            case DAction.Order재전송ERP:
                                erp = "ERP 판매";
                                state = OrderProcess.ChangeStateTypeList.ErpSale;
                                break;
                            default:
                                if (AppData.User.SmartWMS)
                                {
                                    erp = "WMS 주문";
                                    state = OrderProcess.ChangeStateTypeList.sendWMS;
                                }
                                break;
                        }
                        // ChangeStateErp gets the chosen label with 자동 전송 appended as its log
                        // text, together with the target state type.
                        ErpProcess.ChangeStateErp(m, completed.ToArray(), true, string.Format("{0} 자동 전송", erp), state);
                        workResult.result = (data.Rows.Count - completed.Count) == 0;
                        workResult.msg = string.Format("{0}건 처리완료 / {1}건 실패", completed.Count, data.Rows.Count - completed.Count);
                    }
                }
                else
                {
                    workResult.msg = string.Format("전송 자료 없음");
                }
            }
            catch { }
        }
        #endregion

        #region [ 리더스 완료 처리 ]

        /// <summary>
        /// 리더스 입고/출고 전송 완료 처리 (Order출고지등록전송_리더스 / Order송장전송_리더스,
        /// queued by EMP.TOrder.Leaders.TabLeadersOrderForm). The result DataSet's Tables[0] holds
        /// the sent orders (number, ...) with result/result_error. Sent orders get
        /// send_leadersYN='Y' and a log line; failed ones get the error in their order log.
        /// </summary>
        private static void CompleteLeadersDeliv(DProcess proc, DWorkResult workResult)
        {
            try
            {
                var shop = proc.DShopInfo;
                // Only Order출고지등록전송_리더스 gets the 입고 title; every other action, including the 송장
                // variant, gets 출고.
                string title = shop.action[0] == DAction.Order출고지등록전송_리더스 ? "LEADERS 입고 전송" : "LEADERS 출고 전송";
                object resultObject = AppData.EMPServer.GetResultObject(proc.pk);
                if (resultObject == null || !(resultObject is DataSet) || ((DataSet)resultObject).Tables.Count == 0)
                {
                    workResult.msg = "전송 자료 없음";
                    return;
                }
                DataTable data = ((DataSet)resultObject).Tables[0];
                using (CommonLib.BeatMysql m = new CommonLib.BeatMysql(AppData.User.UserConn))
                {
                    var completed = new List<long>();
                    int failed = 0;
                    foreach (DataRow dr in data.Rows)
                    {
                        long number;
                        // Row validation and the success test follow CompleteDelivno, and repeated
                        // rows of a completed order are skipped.
                        if (!data.Columns.Contains("number") || !long.TryParse(Convert.ToString(dr["number"]), out number)) { failed++; continue; }
                        bool ok = false;
                        try { ok = data.Columns.Contains("result") && dr["result"] != DBNull.Value && Convert.ToBoolean(dr["result"]); } catch { }
                        try
                        {
                            if (ok)
                            {
                                if (completed.Contains(number)) continue;
                                completed.Add(number);
                            }
                            else
                            {
                                failed++;
                                string err = data.Columns.Contains("result_error") ? Convert.ToString(dr["result_error"]) : "";
                                // Each failure gets its own log line with the title and error;
                                // completed orders are logged together below.
                                OrderProcess.AddOrderLog(m, number, string.Format("{0} 실패 {1}", title, err).Trim());
                            }
                        }
                        catch { }
                    }
                    if (completed.Count > 0)
                    {
                        var param = new List<object>();
                        // The IN list comes from DBQuery.In, which fills param, and param goes to
                        // DBQuery.Run with the statement; a single AddOrderLog call then records
                        // all completed orders.
                        DBQuery.Run(m, string.Format("UPDATE {0} SET send_leadersYN='Y' WHERE number IN ({1})", AppData.TB_Order, DBQuery.In("pk", completed.Cast<object>(), param)), param.ToArray());
                        OrderProcess.AddOrderLog(m, completed.ToArray(), string.Format("{0} 완료", title));
                    }
                    workResult.result = failed == 0;
                    workResult.msg = string.Format("{0}건 처리완료 / {1}건 실패", completed.Count, failed);
                }
            }
            catch { }
        }

        /// <summary>
        /// Saves only products whose code has no master pk yet. Existing codes, and saves returning
        /// pk 0, are skipped and count toward the failure figure. Example: 10 products with 3
        /// existing and 1 save returning 0 give 6건 처리완료 / 4건 실패.
        /// </summary>
        private static void CompleteLeadersScrapProd(DProcess proc, DWorkResult workResult)
        {
            try
            {
                var shop = proc.DShopInfo;
                object resultObject = AppData.EMPServer.GetResultObject(proc.pk);

                if (resultObject != null)
                {
                    int addResult = 0;
                    List<DProdData> data = (List<DProdData>)resultObject;
                    using (CommonLib.BeatMysql m = new CommonLib.BeatMysql(AppData.User.UserConnProd))
                    {
                        var customer_list = new Dictionary<string, string>();
                        foreach (var d in data)
                        {
                            try
                            {
                                // A master pk of 0 marks a code that is not yet saved; any other
                                // value skips the product.
                                int exists_pk = ProdProcess.GetMasterCodePK(m, d.code);
                                if (exists_pk == 0)
                                {
                                    // Customer names are gathered name to name. ContainsValue
                                    // keeps them unique, so Add never meets a duplicate key, and
                                    // an empty name is left out.
                                    if (d.customer != "" && !customer_list.ContainsValue(d.customer))
                                    {
                                        customer_list.Add(d.customer, d.customer);
                                    }
                                    d.wid = AppData.User.UserID;
                                    // wid is set to this user before saving. A returned pk of 0
                                    // skips the option steps and the count.
                                    int result_pk = ProdProcess.SaveProdOne(m, d, false, "HIDDEN_MALL");
                                    if (result_pk.Equals(0)) continue;

                                    // Each new product is set to 판매대기 across the default shop
                                    // details. Regular options without ADDOPT are then saved
                                    // unless opt_type is NONE, and ADDOPT options are saved
                                    // separately when use_addopt is set.
                                    ProdProcess.UpdateDefaultShopDetailMallAll(m, ProdState.판매대기, new string[] { d.code }, true);
                                    if (d.opt_type != "NONE")
                                    {
                                        ProdProcess.SaveProdOptOne(m, d.opts.Cast<DProdOptData>().Where(o => o.type != "ADDOPT").ToList(), d.code, true, false, "HIDDEN_MALL");
                                    }
                                    if (d.use_addopt)
                                    {
                                        ProdProcess.SaveProdOptOne(m, d.opts.Cast<DProdOptData>().Where(o => o.type == "ADDOPT").ToList(), d.code, true, true, "HIDDEN_MALL");
                                    }
                                    addResult++;
                                }
                            }
                            catch { }
                        }
                        if (customer_list.Count > 0)
                        {
                            // New customers are sent as JSON to SetCustomerInfo with the member
                            // ID, and the local customer list is then reloaded.
                            string customers = CommonData.AppUtils.JsonEncode(customer_list);
                            AppData.AmpWeb.SetCustomerInfo(AppData.User.AMPKey, AppData.User.MemberID, customers);
                            AppData.LoadCustomersAsync(null);
                        }
                        workResult.msg = string.Format("{0}건 처리완료 / {1}건 실패", addResult, data.Count - addResult);
                    }
                }
                else
                {
                    workResult.msg = string.Format("수집 상품 없음");
                }
            }
            catch { }
        }

        /// <summary>
        /// Inserts the orders with AddOrderDataNew directly, without the mapping and marking steps
        /// of CompleteScrapOrderDetail, and reports the received count. Suspected duplicates are
        /// offered for review as in CompleteScrapOrder.
        /// </summary>
        public static void CompleteLeadersScrapOrder(DProcess proc, string InputType, DWorkResult workResult)
        {
            try
            {
                var shop = proc.DShopInfo;
                object resultObject = AppData.EMPServer.GetResultObject(proc.pk);
                if (resultObject != null)
                {
                    List<CommonData.DOrderData> orders = (List<CommonData.DOrderData>)resultObject;
                    using (CommonLib.BeatMysql m = new CommonLib.BeatMysql(AppData.User.UserConn))
                    {
                        var addOrderResult = OrderProcess.AddOrderDataNew(m, orders, InputType);
                        workResult.msg = string.Format("{0}건 처리완료", orders.Count.ToString());
                        Program.mf.SetWorkCountOrderLabel();
                        var findOrders = addOrderResult.Where(x => x.ContainsKey("overlap") && x["overlap"].Equals("true")).Select(o => Convert.ToString(o["__pk"])).ToArray();
                        if (findOrders.Count() > 0)
                        {
                            if (AppData.DoConfirm(string.Format("주문 중복으로 의심 되는 주문 {0} 건이 존재합니다.", findOrders.Count().ToString()), "- [확인] 클릭시, 주문내역 확인이 가능합니다", 30, TaskDialogCommonButtons.Cancel, TaskDialogCommonButtons.OK | TaskDialogCommonButtons.Close))
                            {
                                AppData.ShowOrderMultiSearchWindow(findOrders);
                            }
                        }
                    }
                }
                else
                {
                    workResult.msg = "신규 주문 없음";
                }
            }
            catch { }
        }

        private static void CompleteLeadersOrderSync(DProcess proc, DWorkResult workResult)
        {
            try
            {
                var shop = proc.DShopInfo;
                object resultObject = AppData.EMPServer.GetResultObject(proc.pk);
                if (resultObject != null)
                {
                    List<DOrderData> data = (List<DOrderData>)resultObject;
                    using (CommonLib.BeatMysql m = new CommonLib.BeatMysql(AppData.User.UserConn))
                    {
                        // Builds one UPDATE per order as SQL text: the new state, ocode, site
                        // values, set list and key terms are all formatted into it.
                        string state_n = "";
                        string state_cmd = "";
                        string where = "";
                        string set_data = "";
                        Dictionary<string, string> setData = new Dictionary<string, string>();
                        foreach (var o in data)
                        {
                            try
                            {
                                where = "";
                                set_data = "";
                                setData.Clear();
                                // site_code and site_id are replaced by misc1 and misc2 before
                                // anything else, so both the match and the log use those values.
                                o.site_code = o.misc1;
                                o.site_id = o.misc2;

                                switch (o.state)
                                {
                                    case OrderState.Delivery:
                                    case OrderState.SendDone:
                                        // Text values are quoted and escaped when they are added,
                                        // because set_data later appends each pair as key=value
                                        // with no further quoting.
                                        if (o.sender != "")
                                        {
                                            setData.Add("sender", string.Format("'{0}'", EscapeSql(o.sender)));
                                        }
                                        if (o.sendno != "")
                                        {
                                            setData.Add("sendno", string.Format("'{0}'", EscapeSql(o.sendno)));
                                        }
                                        break;
                                    case OrderState.Returned:
                                    case OrderState.Cancel:
                                    case OrderState.Cancel_Finished:
                                    case OrderState.Ready_Return:
                                    case OrderState.Cancel_Failure:
                                    case OrderState.Cancel_Finished_Failure:
                                        // Claim and cancel states always write price, wprice1,
                                        // wprice2, price1 and count, unquoted, including zeros
                                        // sent by the site.
                                        setData.Add("price", System.Convert.ToString(o.price));
                                        setData.Add("wprice1", System.Convert.ToString(o.wprice1));
                                        setData.Add("wprice2", System.Convert.ToString(o.wprice2));
                                        setData.Add("price1", System.Convert.ToString(o.price1));
                                        setData.Add("count", System.Convert.ToString(o.count));
                                        break;
                                    default:
                                        if (o.state_msg != "")
                                        {
                                            setData.Add("state_msg", string.Format("'{0}'", EscapeSql(o.state_msg)));
                                        }
                                        break;
                                }

                                // 판매처 동기화시 무시되는 주문코드 처리
                                state_n = "'신규주문','송장출력','송장입력','출고','주문확인','배송중','수취확인','취소','취소마감','반품요청','반품마감','교환요청','교환마감'"; // 기본 동기화 가능 주문 값
                                if (o.state == OrderState.Delivery || o.state == OrderState.SendDone)
                                {
                                    // Delivery and SendDone updates may move only orders still in
                                    // the three pre-shipment states; every other state uses the
                                    // longer default list.
                                    state_n = "'신규주문','송장출력','송장입력'";
                                }

                                // 주문키 정보
                                try
                                {
                                    ((Dictionary<string, object>)o.uniq_order_where).ToList().ForEach(p => { where += string.Format("and {0}='{1}' ", p.Key, EscapeSql(p.Value.ToString())); });
                                }
                                catch { }

                                // 설정값 정보
                                try
                                {
                                    // Each set entry is appended as ,key=value after
                                    // state_date=now(), relying on the quoting done when the entry
                                    // was added.
                                    setData.ToList().ForEach(p => { set_data += string.Format(",{0}={1}", p.Key, p.Value.ToString()); });
                                }
                                catch { }

                                // Example shape: UPDATE <table> set
                                // state_old=state,state='SendDone',state_date=now(),sender='X'
                                // where ocode='1' and k='v' and site_code='S' and site_id='I' and
                                // state!='SendDone' and state in ('신규주문','송장출력','송장입력'). state_old
                                // keeps the previous state, and an order already in the new state
                                // is not touched.
                                string sql = string.Format("UPDATE {0} set state_old=state,state='{1}',state_date=now(){6} where ocode='{3}' {7} and site_code='{4}' and site_id='{5}' and state!='{1}' and state in ({2})", AppData.TB_Order, o.state.ToString(), state_n, EscapeSql(o.ocode), EscapeSql(o.site_code), EscapeSql(o.site_id), set_data, where);
                                // A log line is written only when at least one row changed; the
                                // key terms are passed along so the log targets the same orders.
                                if (m.Execute(sql) > 0)
                                {
                                    OrderProcess.AddOrderLog(m, o.site_code, o.site_id, o.ocode, where, string.Format("LEADERS 주문 동기화 작업으로 [{0}] 변경됨", o.state.ToString()));
                                }
                            }
                            catch { }
                        }
                        // The count covers every order received, whether or not any row changed.
                        workResult.msg = string.Format("{0}건 처리완료", data.Count.ToString());
                    }
                }
                else
                {
                    workResult.msg = string.Format("동기화 할 자료가 없음");
                }
            }
            catch { }
        }

        #endregion

        #region [ 상품저장 후 후처리 ]

        /// <summary>
        /// Writes one SYSTEM log row per product code to TB_ShopCS in a single multi-row INSERT,
        /// stamped with NOW(), a yyyymmdd date from MySQL and this user. Code, user and message are
        /// escaped, and errors are swallowed.
        /// </summary>
        public static void afterAddProd(CommonLib.BeatMysql m, List<string> codes, string msg)
        {
            string sql = "";
            List<string> values = null;
            try
            {
                values = new List<string>();
                foreach (var c in codes)
                {
                    values.Add(string.Format("(NOW(), DATE_FORMAT(now(),'%Y%m%d'), 'SYSTEM', '{0}', '{1}', '{2}')", EscapeSql(c), EscapeSql(AppData.User.UserID), EscapeSql(msg)));
                }
                sql = string.Format("INSERT INTO {0}(wdate,wdate_ymd,type,pcode,wid,msg) VALUES {1}", AppData.TB_ShopCS, string.Join(",", values.ToArray()));
                m.Execute(sql);
            }
            catch { }
            finally { values = null; sql = null; }
        }

        public static void afterDeleteProdAsync(CommonLib.BeatMysql m, Dictionary<string, string> delcodes)
        {
            // 삭제로그 표시 옵션 사용 여부 검사
            if (AppData.User.noProdDeleteLog) return;

            // Writes one PROD delete-log row per code-to-message pair in one INSERT, unless
            // noProdDeleteLog is set; it runs on the caller's thread.
            string sql = "";
            List<string> values = null;
            try
            {
                values = new List<string>();
                foreach (var c in delcodes)
                {
                    values.Add(string.Format("(NOW(),'{0}','PROD','{1}','{2}')", EscapeSql(AppData.User.UserID), EscapeSql(c.Key), EscapeSql(c.Value)));
                }
                sql = string.Format("insert into {0} (wdate,wid,type,delCode,delMsg) values {1}", AppData.TB_DeleteLog, string.Join(",", values.ToArray()));
                m.Execute(sql);
            }
            catch { }
            finally { values = null; sql = null; }
        }

        /// <summary>
        /// Null passes through, and string.Format renders it as empty text. Other values go through
        /// MySqlHelper.EscapeString, which escapes quote and backslash characters for use inside
        /// single-quoted literals.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
        }
        #endregion

        #region [ 당일주문 전체 오늘 주문상태로 변경 ]

        /// <summary>
        /// Skipped in debug and admin mode. On a new thread, it finds orders in 배송중 or 수취확인 that
        /// are at least 30 days old by delivery date, or by state date when the delivery date is
        /// before the sentinel year in the query. Each one is moved to 정산완료 with its own call.
        /// </summary>
        public static void CheckUpdateCalculationOrderAsync()
        {
            //강제변경 로직 안하게 하는 조건 걸어줌
            //문제는 로컬디비로 무한히 주문을 계속 넣을 경우 이를 계속 강제로 돌리게 만들어버린다...수집이 매우 느려짐...
            if (AppData.DebugMode || Program.adminMode) return;

            Thread thread = new Thread(() =>
            {
                string sql = "";
                try
                {
                    if (AppData.CheckDBConnected())
                    {
                        using (CommonLib.BeatMysql m = new CommonLib.BeatMysql(AppData.User.UserConn))
                        {
                            // Example: an order delivered 31 days ago qualifies, while one with no
                            // delivery date whose state changed 10 days ago does not. Both date
                            // comparisons use the same cutoff text.
                            sql = string.Format("select * from {0} where state in ('배송중', '수취확인') and\r\n((deli_date > '1900-01-01 00:00:00' and deli_date <= '{1}') or \r\n(deli_date < '1900-01-01 00:00:00' and state_date > '1900-01-01 00:00:00' and state_date <= '{1}'))", AppData.TB_Order, DateTime.Now.AddDays(-30).ToString("yyyy-MM-dd H:m:s"));
                            // Each matched order gets its own ChangeState call on the same
                            // BeatMysql, with a log text recording the forced change.
                            m.GetDataSet(sql, AppData.TB_Order).Tables[AppData.TB_Order].AsEnumerable().ToList().ForEach(o => OrderProcess.ChangeState(m, Convert.ToInt64(o["number"]), CommonData.OrderState.정산완료, "상태 강제변경 로직 작업으로"));
                        }
                    }
                    return;
                }
                catch { return; }
                finally { sql = null; }
            });
            thread.SetApartmentState(Program.DefState); 
            thread.Start();
        }

        #endregion

        #region [ 에러로그 저장 ]

        private static void saveErrorLog(CommonData.DProcess proc)
        {
            // Collects failure messages from the job's result and posts them to the FailLogUrl
            // setting. A DataSet contributes its first table, and product completion lists are
            // recognised from their ToString text and converted to a table. Any other result posts
            // nothing.
            object resultObject = AppData.EMPServer.GetResultObject(proc.pk);
            DataTable dt = null;


            List<string> failCodes;
            CommonData.parameterSet param;

            try
            {
                if (resultObject != null)
                {
                    // Type detection checks for a DataSet first, then the two list types by their
                    // ToString text.
                    if (resultObject is DataSet)
                    {
                        dt = ((DataSet)resultObject).Tables[0];
                    }
                    else if (resultObject.ToString().Contains("CommonData.DProdWorkingCompleteData"))
                    {
                        dt = CommonData.AppUtils.ToDataTable((List<CommonData.DProdWorkingCompleteData>)resultObject);
                    }
                    else if (resultObject.ToString().Contains("CommonData.DProdSyncWorkingCompleteData"))
                    {
                        dt = CommonData.AppUtils.ToDataTable((List<CommonData.DProdSyncWorkingCompleteData>)resultObject);
                    }

                    if (dt != null)
                    {
                        failCodes = new List<string>();
                        // A row fails when its state text is 2, taking msg, or when its result
                        // text is False, taking result_error. Both columns are read for every row.
                        foreach (DataRow dr in dt.AsEnumerable().Where(o =>
                            o["state"].ToString() == "2" ||
                            o["result"].ToString() == "False"))
                        {
                            failCodes.Add(dr["state"].ToString() == "2" ? dr["msg"].ToString() : dr["result_error"].ToString());
                        }

                        if (failCodes.Count > 0)
                        {
                            param = new CommonData.parameterSet();

                            string siteURL = Properties.Settings.Default.FailLogUrl;
                            param.Add("site_code", proc.DShopInfo.site_code);
                            // Messages are joined with ~|||~ and sent together with the site code,
                            // the first action's name and the account code.
                            param.Add("err_msg", string.Join("~|||~", failCodes.ToArray()));
                            param.Add("type", proc.DShopInfo.action[0].ToString());
                            param.Add("account_code", proc.DShopInfo.account_code);

                            CommonLib.BeatHttp http = new CommonLib.BeatHttp();
                            http.Timeout = 1000;
                            // The POST uses a Timeout of 1000, and any failure is swallowed by the
                            // catch below.
                            http.SendUrl(siteURL, CommonLib.BeatHttp.Method.POST, param);
                        }
                        dt = null;
                    }
                }
            }
            catch { }
            finally { resultObject = null; dt = null; failCodes = null; param = null; }
        }
        #endregion

        #region [ 자동 작업 삭제 스타트 ]

        /// <summary>
        /// On a new thread, deletes this account's scheduler-group processes whose edate is earlier
        /// than this time yesterday, then refreshes the work tab. The edate text before the first
        /// space, with slashes removed, is parsed as MMdd, so it takes the current year at
        /// midnight.
        /// </summary>
        public static void DeleteScrapWorkStart()
        {
            Thread thread = new Thread(() =>
            {
                try
                {
                    // Matches group_code on 스케쥴러, which every label passed to GetGroupCode in this
                    // class contains.
                    var plist_pk = AppData.EMPServer.WorkProcess.Where(o => o.account_code.Equals(AppData.User.ProgramCode) &&
                        o.group_code.Contains("스케쥴러") &&
                        DateTime.ParseExact(o.edate.Split(' ').First().Replace("/", ""), "MMdd", null) < DateTime.Now.AddDays(-1)
                    ).Select(o => o.pk);

                    // plist_pk is deferred, so Count() and the foreach each evaluate the filter
                    // again against the live list.
                    if (plist_pk.Count() <= 0) return;
                    foreach (var pk in plist_pk)
                    {
                        AppData.EMPServer.DeleteProcess(pk);
                    }

                    // tabWork1 on Program.mf is refreshed only when both exist, after all
                    // deletions have run.
                    if (Program.mf != null)
                    {
                        if (Program.mf.tabWork1 != null)
                        {
                            Program.mf.tabWork1.RefreshDataAndGrid();
                        }
                    }
                }
                catch { }
            });
            thread.SetApartmentState(Program.DefState); 
            thread.Start();
        }

        #endregion

        #region [ single product value control ]
        /// <summary>
        /// Assigns sku_codes in order to the Ready or CancleReady rows and marks each with
        /// single_yn Y, changing the rows in place and returning the same list. Example: 3 codes
        /// and 5 applicable rows give the first three rows codes 0 to 2 and leave the last two
        /// unchanged; null or empty codes change nothing.
        /// </summary>
        public static List<DProdWorkingCompleteData> singleVarControl(string[] sku_codes, List<DProdWorkingCompleteData> data)
        {
            int? idx = 0;
            if (sku_codes != null && sku_codes.Count() != 0)
            {
                foreach (var d in data.Where(o => o.state == DProdWorkingCompleteState.Ready || o.state == DProdWorkingCompleteState.CancleReady))
                {
                    if (idx < sku_codes.Count())
                    {
                        d.sku_code = sku_codes[(int)idx];
                        d.single_yn = "Y";
                        idx++;
                    }
                }
            }
            return data;
        }
        #endregion
        #endregion

        /// <summary>
        /// Nothing is released here; the static timers keep running after an instance is disposed.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
