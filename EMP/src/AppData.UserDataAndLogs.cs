/*
 * Static helpers on the shared application state cover several jobs. They start background threads
 * that fill static lists from web services and from the database, write local text logs and
 * function-call rows in the database, open the product detail window on the main form's thread,
 * and block the user until 2.0 mall accounts match their 1.0 counterparts. Most helpers swallow
 * every exception, so callers cannot tell success from failure. The background fills return at
 * once, so the static fields they assign stay at their old values until each thread finishes.
 * MyDateTimeConverter lets Newtonsoft.Json read and write MySqlDateTime values as plain date
 * strings.
 */
using CommonData;
using CommonLib;
using EMP;
using EMP.Common;
using EMP.kr.co.fenralix.amp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Json;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using EMP.update.kr.co.fenralix.amp;
using System.Data;
using C1.Win.C1Ribbon;
using System.Collections;
using Newtonsoft.Json;
using Yogesh.ExcelXml;
using System.Runtime.InteropServices;
using Newtonsoft.Json.Linq;
using C1.Win.C1SplitContainer;
using System.Collections.Concurrent;

namespace EMP
{
    public sealed partial class AppData//회사,직원 기본정보값
    {
        /// <summary>
        /// Builds a per-year summary table name from the database server's own clock, TB_Summary +
        /// "_" + the server's current year, and creates that table from the weekly_summary layout
        /// if it does not exist yet. Returns "" when the year query comes back empty or when any
        /// step throws, so callers must handle an empty name.
        /// </summary>
        public static string GetSummaryTableName(BeatMysql m)
        {
            try
            {
                string dbo = m.SelectFieldQuery("select YEAR(NOW())");

                if (!string.IsNullOrEmpty(dbo))
                {
                    string nameOfYear = string.Format("{0}_{1}", TB_Summary, dbo);
                    // The table is created before the name is returned, so callers can insert into
                    // it right away.
                    m.Execute(string.Format("create table if not exists {0} like weekly_summary;", nameOfYear));
                    return nameOfYear;
                }
            }
            catch
            {

            }
            return "";
        }

        /// <summary>
        /// Sends the list of distinct senders used in orders from the last year to the update
        /// service, but only when it differs from the list saved in the INI file. Exceptions are
        /// swallowed.
        /// </summary>
        public static void GetUserDeliveryCompany(BeatMysql m)
        {
            try
            {
                using (update.kr.co.fenralix.amp.AMPUpdateService w = new update.kr.co.fenralix.amp.AMPUpdateService())
                {
                    // group_concat joins the distinct non-empty senders with commas, for example
                    // "a,b". The cutoff is midnight of the same day one year back.
                    string lastcompany = m.SelectFieldQuery(
                    string.Format("select group_concat(sender) from \r\n(SELECT sender FROM {0} WHERE `wdate` > '{1}' and `sender`!='' group by `sender`) as a", TB_Order, DateTime.Today.AddYears(-1).ToString(@"yyyy\-MM\-dd\ 00\:00\:00")));

                    string lastsavedcompany = EMPLicense.INI.ReadIni("ACCOUNT_SENDER_INFO", "").ToString();
                    // Both strings are trimmed before comparing, so whitespace-only differences do
                    // not count as a change.
                    if (!string.IsNullOrEmpty(lastcompany) && (lastsavedcompany.Trim()) != (lastcompany.Trim()))
                    {
                        // The service call comes before the INI write. If it throws, the INI keeps
                        // the old value and the next call tries again.
                        w.SetAnythingDo(User.AMPKey, User.ProgramCode, lastcompany);

                        EMPLicense.INI.WriteIni("ACCOUNT_SENDER_INFO", lastcompany);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 마스킹 중복 방지: EMP/OrderMasking FN clsENUtil.Masking 값 복사
        /// </summary>
        public static void UpdateOrderMaskingBG(BeatMysql m)
        {
            // The work runs on a new thread, so this method returns before the masking info is
            // fetched. The thread captures m and keeps using it after the method returns.
            Thread thread = new Thread(new ThreadStart(() =>
            {
                try
                {
                    // ShopOrderMaskingInfo is assigned before UpdateOrderMasking runs on the same
                    // thread.
                    ShopOrderMaskingInfo = CommonData.AppUtils.JsonDecodeObject2(AmpWeb.GetOrderMaskingInfo("EMP"));

                    OrderProcess.UpdateOrderMasking(m);
                }
                catch
                { }
            }));
            thread.SetApartmentState(Program.DefState);
            thread.Start();
        }

        /// <summary>
        /// Appends one timestamped line to a daily text file. Any failure is swallowed, so logging
        /// never throws into the caller.
        /// </summary>
        public static void InsertlocalLog(String logMsg, String type = "", Boolean setThreadId = false, String memberId = "")
        {
            try
            {
                string filepath = "";

                // Order-collect logs go to a fixed folder, one file per day, and skip the memberId
                // filter below.
                if (type == "orderCollect")
                {
                    filepath = string.Format("C:/Temp/EMP_LOG/order_collect_{0}.log", DateTime.Today.ToString("yyyy-MM-dd"));
                    DirectoryInfo di = new DirectoryInfo("C:/Temp/EMP_LOG");
                    FileInfo fi = new FileInfo(filepath);
                    if (!di.Exists)
                    {
                        di.Create();
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(memberId))
                    {
                        // When memberId is given, lines for other members are dropped without
                        // writing.
                        if (AppData.User.MemberID != memberId)
                        {
                            return;
                        }
                    }
                    // The LOG folder sits next to the folder that holds the running assembly, in
                    // its parent directory.
                    var logDir = string.Format(@"{0}\LOG", Directory.GetParent(Assembly.GetExecutingAssembly().Location).Parent.FullName);
                    if (!Directory.Exists(logDir))
                    {
                        Directory.CreateDirectory(logDir);
                    }

                    String suffix = "";
                    if (!string.IsNullOrEmpty(type))
                    {
                        suffix = string.Format(" - {0}", type);
                    }
                    if (setThreadId)
                    {
                        // With type "prod" and thread 7, the suffix becomes " - prod-7", giving a
                        // file named like yyyy-MM-dd - prod-7.txt. A thread id without a type
                        // gives "-7".
                        suffix = String.Format("{0}-{1}", suffix, Thread.CurrentThread.ManagedThreadId);
                    }

                    filepath = logDir + @"\" + DateTime.Now.ToString(@"yyyy-MM-dd") + suffix + ".txt";
                }
                // Makes sure the file exists before the append below.
                if (!File.Exists(filepath))
                {
                    // Create a file to write to.
                    using (StreamWriter sw = File.CreateText(filepath))
                        sw.Dispose();
                }
                using (StreamWriter sw = File.AppendText(filepath))
                {
                    // Each line is prefixed with the time of day only, as "[HH:mm:ss] : ". The
                    // date comes from the file name.
                    sw.Write(DateTime.Now.ToString(@"[HH:mm:ss] : "));
                    sw.WriteLine(logMsg);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fetches CTI user info and then CTI company info into static fields. If the first call
        /// throws, the second is skipped and both fields keep their old values.
        /// </summary>
        public static void GetCtiUserInfo()
        {
            try
            {
                CtiUserInfo = CommonData.AppUtils.JsonDecodeObject2(AmpWeb.GetCtiUserInfo(User.ProgramCode, User.UserID));

                CtiCompanynfo = CommonData.AppUtils.JsonDecodeObject(AmpWeb.GetCtiCompanyInfo(User.AMPKey, User.MemberID));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resets and restarts the one shared stopwatch. Because it is static, overlapping timings
        /// on several threads reset each other.
        /// </summary>
        public static void startStopWatch()
        {
            stwatch.Reset();
            stwatch.Start();
        }

        /// <summary>
        /// Must follow startStopWatch. Otherwise the elapsed time is counted from whatever state
        /// the shared stopwatch was last in.
        /// </summary>
        public static void endStopWatch(String logMsg)
        {
            stwatch.Stop();
            // Writes the message and the elapsed milliseconds separated by a tab, for example
            // "load\t153", to the "prod" log file.
            logMsg = String.Format("{0}\t{1}", logMsg, stwatch.ElapsedMilliseconds.ToString());
            InsertlocalLog(logMsg, "prod", false);
        }

        /// <summary>
        /// 데이터가 바뀌지 않는 중요한 Static Data 채우기
        /// </summary>
        public static void FillAppDataStaticAsync()
        {
            // Three independent threads fill the mall table, the currency map and the sign/SMS
            // map. The method returns before any of them finish, and a failure in one does not
            // affect the others.
            Thread thread = new Thread(new ThreadStart(() =>
            {
                try
                {
                    GetMallTable();
                }
                catch (Exception)
                {
                }
            }));
            thread.SetApartmentState(Program.DefState);
            thread.Start();

            //통화기호들
            Thread thread3 = new Thread(new ThreadStart(() =>
            {
                try
                {
                    try
                    {
                        // A failed fetch, a failed decode, or a result that is not a
                        // Dictionary<string, string> (the cast throws) triggers one more try after
                        // one second. If that try also fails, currencyList keeps its previous
                        // value.
                        currencyList = (Dictionary<string, string>)CommonData.AppUtils.JsonDecode(
                            AmpWeb.getCurrency(User.AMPKey));
                    }
                    catch
                    {
                        Thread.Sleep(1000);
                        currencyList = (Dictionary<string, string>)CommonData.AppUtils.JsonDecode(
                            AmpWeb.getCurrency(User.AMPKey));
                    }
                }
                catch
                {

                }
            }));
            thread3.SetApartmentState(Program.DefState);
            thread3.Start();

            //서명/문자발송용 리스트
            Thread thread4 = new Thread(new ThreadStart(() =>
            {
                try
                {
                    try
                    {
                        // Same one-retry pattern as the currency fetch. A second failure leaves
                        // signSmsList unchanged.
                        signSmsList = (Dictionary<string, string>)CommonData.AppUtils.JsonDecode(
                            AmpWeb.getSignSms(User.AMPKey, User.MemberID));
                    }
                    catch
                    {
                        Thread.Sleep(1000);
                        signSmsList = (Dictionary<string, string>)CommonData.AppUtils.JsonDecode(
                            AmpWeb.getSignSms(User.AMPKey, User.MemberID));
                    }
                }
                catch
                {

                }
            }));
            thread4.SetApartmentState(Program.DefState);
            thread4.Start();
        }

        /// <summary>
        /// 직원별 원격 DB에서 정보 가져와 채우기
        /// </summary>
        public static void FillAppDataUserFromDBAsync()
        {
            // The three list loads run in order on one thread. An exception in one skips every
            // load after it.
            Thread thread = new Thread(new ThreadStart(() =>
            {
                try
                {
                    GetDHList();
                    GetHanjinList();
                    GetLogenList();
                }
                catch (Exception)
                {
                }
            }));
            thread.SetApartmentState(Program.DefState);
            thread.Start();
        }

        /// <summary>
        /// 직원별 API에서 정보 가져와 채우기
        /// </summary>
        public static void FillAppDataUserFromAPIAsync()
        {
            // The sender list and IHTEX list each load on their own thread. The gallery, notice
            // and customer loads are called directly on the caller's thread.
            Thread thread4 = new Thread(new ThreadStart(() =>
            {
                try
                {
                    GetSenderList();
                }
                catch (Exception)
                {
                }
            }));
            thread4.SetApartmentState(Program.DefState);
            thread4.Start();

            Thread thread5 = new Thread(new ThreadStart(() =>
            {
                try
                {
                    GetIHTEXList();
                }
                catch
                {

                }
            }));
            thread5.SetApartmentState(Program.DefState);
            thread5.Start();

            GetUserGalleryInfoAsync();
            GetNoticeBeforeWorkingAsync("");

            LoadCustomersAsync(null);
        }

        /// <summary>
        /// 상품코드 탭을 연다. InsertMode가 false일 때 상품 코드는 필수이다.
        /// </summary>
        /// <param name="Code">상품 코드</param>
        /// <param name="InsertMode">추가모드 true/false</param>
        public static void OpenProdDetailWinAsync(string Code, List<string> CodeList = null, bool InsertMode = false, Action OnCloseWin = null)
        {
            // Outside insert mode a product code is required. With an empty code, no window opens
            // and the method returns quietly.
            if (!InsertMode && string.IsNullOrEmpty(Code))
            { return; }

            // The window is built and shown on Program.mf's thread through InvokeExt.InvokeAsync,
            // so this method can be called from any thread.
            InvokeExt.InvokeAsync(Program.mf, c =>
            {
                try
                {
                    // The busy cursor is set here and is not cleared in this method.
                    AppData.SetCursorBusy(true);
                    TabProdDetailWindow DetailWindow = new TabProdDetailWindow(Code, CodeList, InsertMode);
                    DetailWindow.StartPosition = FormStartPosition.CenterScreen;
                    // On close the window is disposed first. The OnCloseWin callback is then
                    // queued on the main form, so it runs after this handler has returned, and any
                    // exception it throws is swallowed.
                    DetailWindow.FormClosed += (sender, e) =>
                    {
                        try
                        {
                            DetailWindow.Dispose();
                        }
                        catch
                        {
                        }

                        if (OnCloseWin != null)
                        {
                            InvokeExt.InvokeAsync(Program.mf, c2 =>
                            {
                                try
                                {
                                    OnCloseWin();
                                }
                                catch
                                {

                                }
                            });
                        }
                    };
                    DetailWindow.Show();
                }
                catch
                {
                }
            });
        }


        /// <summary>
        /// 커서 상태변경(true: Busy 커서 Default 커서)
        /// call by Program.cs
        /// </summary>
        public static void SetCursorBusy(bool busy, Control tt = null)
        {
            // Does nothing when Application.UseWaitCursor already equals busy. DoEvents lets the
            // new cursor show at once.
            if (tt == null)
            {
                if (Application.UseWaitCursor != busy)
                {
                    Application.UseWaitCursor = busy;
                    if (!busy)
                    {
                        Cursor.Current = Cursors.Default;
                    }
                    Application.DoEvents();
                }
            }
            else
            {
                // With a control, the change runs on the control's thread through InvokeExt.Invoke
                // and also sets that control's own wait cursor. The check still uses the
                // application-wide flag, so the control is left alone when that flag already
                // matches.
                InvokeExt.Invoke(tt, c =>
                {
                    if (Application.UseWaitCursor != busy)
                    {
                        Application.UseWaitCursor = busy;
                        tt.UseWaitCursor = busy;
                        if (!busy)
                        {
                            tt.Cursor = Cursors.Default;
                        }
                        Application.DoEvents();
                    }
                });
            }
        }

        /// <summary>
        /// 무슨 프로세스인지 랜덤키, 곻, 프로세스명 기록하기
        /// </summary>
        public static bool StartFunctionLog(int key, string misc = "")
        {
            // Inserts one start row into TB_FunctionCallLog on a new connection to
            // User.UserConnProd. The random key pairs it with the end row written by
            // EndFunctionLog. Returns false when the insert does not succeed or throws.
            using (BeatMysql m = new BeatMysql(User.UserConnProd, null))
            {
                try
                {
                    // Records whatever Program.CurrentMethodName reports, with start_time kept to
                    // the millisecond.
                    string currentFunc = Program.CurrentMethodName();
                    string query = "";

                    DateTime dt = DateTime.Now;
                    if (String.IsNullOrEmpty(misc))
                    {
                        query = String.Format("INSERT INTO {0} (function_name, start_time, random_key) VALUES ('{1}', '{2}', {3})",
                            AppData.TB_FunctionCallLog, currentFunc, dt.ToString("yyyy-MM-dd HH:mm:ss.fff"), key.ToString());
                    }
                    else
                    {
                        // Only misc is escaped with MySqlHelper.EscapeString. The other values are
                        // formatted into the statement as they are.
                        query = String.Format("INSERT INTO {0} (function_name, start_time, random_key, misc) VALUES ('{1}', '{2}', {3}, '{4}')",
                            AppData.TB_FunctionCallLog, currentFunc, dt.ToString("yyyy-MM-dd HH:mm:ss.fff"), key.ToString(), MySql.Data.MySqlClient.MySqlHelper.EscapeString(misc));
                    }

                    int retry;
                    // Execute is called at most three times, with 500 ms between tries. retry
                    // reaches 2, and false is returned, once the first two tries affect fewer than
                    // one row. A first or second try that succeeds stops the loop and gives true.
                    for (retry = 0; m.Execute(query, false) < 1 && retry < 2; retry++)
                    {
                        Thread.Sleep(500);
                    }
                    if (retry == 2)
                    {
                        return false;
                    }
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 무슨 프로세스인지 랜덤키, 곻, 프로세스명 기록하기
        /// </summary>
        public static bool EndFunctionLog(int key, string misc = "")
        {
            // Mirror of StartFunctionLog that writes end_time instead of start_time. It uses the
            // same random key, the same escaping of misc and the same three-try pattern.
            using (BeatMysql m = new BeatMysql(User.UserConnProd, null))
            {
                try
                {
                    string currentFunc = Program.CurrentMethodName();

                    string query = "";

                    DateTime dt = DateTime.Now;
                    if (String.IsNullOrEmpty(misc))
                    {
                        query = String.Format("INSERT INTO {0} (function_name, end_time, random_key) VALUES ('{1}', '{2}', {3})",
                            AppData.TB_FunctionCallLog, currentFunc, dt.ToString("yyyy-MM-dd HH:mm:ss.fff"), key.ToString());
                    }
                    else
                    {
                        query = String.Format("INSERT INTO {0} (function_name, end_time, random_key, misc) VALUES ('{1}', '{2}', {3}, '{4}')",
                            AppData.TB_FunctionCallLog, currentFunc, dt.ToString("yyyy-MM-dd HH:mm:ss.fff"), key.ToString(), MySql.Data.MySqlClient.MySqlHelper.EscapeString(misc));
                    }

                    int retry;
                    // Same loop as in StartFunctionLog: false whenever the first two inserts
                    // affect no row.
                    for (retry = 0; m.Execute(query, false) < 1 && retry < 2; retry++)
                    {
                        Thread.Sleep(500);
                    }
                    if (retry == 2)
                    {
                        return false;
                    }
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Splits on both ";" and "=", drops empty pieces, and pairs the pieces by position. For
        /// example, "server=a;port=3306;" becomes [server, a, port, 3306] and then {server: a,
        /// port: 3306}.
        /// </summary>
        public static Dictionary<string, string> ParseConnectionString(string connString)
        {
            string[] conStr = connString.Split(new string[] { ";", "=" }, StringSplitOptions.RemoveEmptyEntries);

            Dictionary<string, string> dict = new Dictionary<string, string>();

            string key = "";

            for (int i = 0; i < conStr.Length; i++)
            {
                // Even positions are keys and odd positions are values. A key with no value after
                // it at the end is dropped. A repeated key makes Dictionary.Add throw
                // ArgumentException out of this method.
                if (i % 2 == 0)
                {
                    key = conStr[i];
                }
                else
                {
                    dict.Add(key, conStr[i]);
                }
            }

            return dict;
        }

        /// <summary>
        /// CLIENT is 0 and SERVER is implicitly 1.
        /// </summary>
        public enum ProgramDBTypes
        {
            CLIENT = 0,
            SERVER
        }

        /// <summary>
        /// Under MallsChangeLock, finds account ids registered under a 2.0 mall code but missing
        /// under its 1.0 partner. The pairs are A522 against A001, A523 against A006, and A113
        /// against A112. t1 is true when any group is non-empty, and t2 to t4 hold the missing ids
        /// per group.
        /// </summary>
        public static RioTuple<bool, IEnumerable<string>, IEnumerable<string>, IEnumerable<string>> Is2_0AbuseUser()
        {
            lock (MallsChangeLock)
            {
                if (AppData.User.UsingESM2_0)
                {
                    // usingMalls entries have the form "code|id". Each query keeps the ids of one
                    // code. For example, ["A522|x", "A522|y", "A001|x"] gives auctionDiffIds =
                    // [y].
                    var ESM2_0Auction = User.usingMalls.Where(malls => malls.Split('|')[0] == "A522").Select(malls => malls.Split('|')[1]);
                    var ESM1_0Auction = User.usingMalls.Where(malls => malls.Split('|')[0] == "A001").Select(malls => malls.Split('|')[1]);
                    // These LINQ queries are deferred. The counts below run inside the lock, but a
                    // caller that enumerates t2 to t4 later re-reads User.usingMalls outside it.
                    var auctionDiffIds = ESM2_0Auction.Except(ESM1_0Auction);

                    var ESM2_0Gmarket = User.usingMalls.Where(malls => malls.Split('|')[0] == "A523").Select(malls => malls.Split('|')[1]);
                    var ESM1_0Gmarket = User.usingMalls.Where(malls => malls.Split('|')[0] == "A006").Select(malls => malls.Split('|')[1]);
                    var gmarketDiffIds = ESM2_0Gmarket.Except(ESM1_0Gmarket);

                    var ESM2_0_11st = User.usingMalls.Where(malls => malls.Split('|')[0] == "A112").Select(malls => malls.Split('|')[1]);
                    var S11st_diffIds = User.usingMalls.Where(malls => malls.Split('|')[0] == "A113").Select(malls => malls.Split('|')[1]).Except(ESM2_0_11st);

                    if ((auctionDiffIds.Count() > 0) || (gmarketDiffIds.Count() > 0) || (S11st_diffIds.Count() > 0))
                    {
                        return new RioTuple<bool, IEnumerable<string>, IEnumerable<string>, IEnumerable<string>>(true, auctionDiffIds, gmarketDiffIds, S11st_diffIds);
                    }
                }

                // Returned when 2.0 is not in use or no group differs: false with three empty
                // lists.
                return new RioTuple<bool, IEnumerable<string>, IEnumerable<string>, IEnumerable<string>>(false, new List<string>(), new List<string>(), new List<string>());
            }
        }

        /// <summary>
        /// Blocks the caller until Is2_0AbuseUser reports no mismatch. Each round shows one warning
        /// per non-empty group, opens the site/ID settings dialog in abuse mode, and then reloads
        /// the malls from the API before checking again.
        /// </summary>
        public static void LoopUntilNotAbuseESM2_0()
        {
            for (var abuse2_0 = Is2_0AbuseUser(); abuse2_0.t1; abuse2_0 = Is2_0AbuseUser())
            {
                string msg = "";
                // t2 holds the A522 ids missing under A001. Ids are joined with ", " inside 【】,
                // for example 【y, z】.
                if (abuse2_0.t2.Count() > 0)
                {
                    var names1 = "【" + string.Join(", ", abuse2_0.t2.ToArray()) + "】";


                    msg += string.Format("ESM 2.0 옥션의 {0}", names1);
                    msg += " 계정은 ";
                    msg += "ESM1.0 옥션";
                    msg += "에 동일한 계정에 있어야 사용이 가능합니다.\n";

                    msg += string.Format("ESM 1.0 옥션의 {0} ", names1);
                    msg += "계정을 추가해주시거나\n";

                    msg += string.Format("기존 ESM 2.0 옥션의 {0} ", names1);
                    msg += "계정을 삭제해야만 정상 사용이 가능합니다.";

                    MessageBox.Show(msg, "ESM 2.0 옥션", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // t3 holds the A523 ids missing under A006. msg is cleared, so each message box
                // shows only its own group.
                if (abuse2_0.t3.Count() > 0)
                {
                    var names2 = "【" + string.Join(", ", abuse2_0.t3.ToArray()) + "】";

                    msg = "";

                    msg += string.Format("ESM 2.0 G마켓의 {0}", names2);
                    msg += " 계정은 ";
                    msg += "ESM1.0 G마켓";
                    msg += "에 동일한 계정에 있어야 사용이 가능합니다.\n";

                    msg += string.Format("ESM 1.0 G마켓의 {0} ", names2);
                    msg += "계정을 추가해주시거나\n";

                    msg += string.Format("기존 ESM 2.0 G마켓의 {0} ", names2);
                    msg += "계정을 삭제해야만 정상 사용이 가능합니다.";

                    MessageBox.Show(msg, "ESM 2.0 G마켓", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // t4 holds the A113 ids missing under A112.
                if (abuse2_0.t4.Count() > 0)
                {
                    var names3 = "【" + string.Join(", ", abuse2_0.t4.ToArray()) + "】";

                    msg = "";

                    msg += string.Format("11번가(단일)의 {0}", names3);
                    msg += " 계정은 ";
                    msg += "11번가";
                    msg += "에 동일한 계정에 있어야 사용이 가능합니다.\n";

                    msg += string.Format("ESM 1.0 G마켓의 {0} ", names3);
                    msg += "계정을 추가해주시거나\n";

                    msg += string.Format("11번가(단일)의 {0} ", names3);
                    msg += "계정을 삭제해야만 정상 사용이 가능합니다.";

                    MessageBox.Show(msg, "11번가(단일)", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // ShowDialog is modal, so GetAllMallsFromAPI runs only after the user closes the
                // dialog. The loop condition then re-checks the refreshed mall list.
                using (ConfigForm i = new ConfigForm("사이트/ID관리"))
                {
                    i.abuse2_0 = true;

                    i.ShowDialog();

                    GetAllMallsFromAPI();
                }
            }
        }

        /// <summary>
        /// Maps a 1.0 code to its 2.0 partner: A001 to A522, A006 to A523 and A112 to A113. Any
        /// other value throws ArgumentException.
        /// </summary>
        public static ESM2_0ShopCode GetESM2_0SiteCode(ESM1_0ShopCode esm1_0SiteCode)
        {
            switch (esm1_0SiteCode)
            {
                case ESM1_0ShopCode.A001:
                    {
                        return ESM2_0ShopCode.A522;
                    }
                case ESM1_0ShopCode.A006:
                    {
                        return ESM2_0ShopCode.A523;
                    }
                case ESM1_0ShopCode.A112:
                    {
                        return ESM2_0ShopCode.A113;
                    }
                default:
                    throw new ArgumentException("올바른 ESM1_0 코드를 넘겨주세요.");
            }
        }

        /// <summary>
        /// Inverse of GetESM2_0SiteCode, so A001 to A522 and back to A001 round-trips. Any other
        /// value throws ArgumentException.
        /// </summary>
        public static ESM1_0ShopCode GetESM1_0SiteCode(ESM2_0ShopCode esm2_0SiteCode)
        {
            switch (esm2_0SiteCode)
            {
                case ESM2_0ShopCode.A522:
                    {
                        return ESM1_0ShopCode.A001;
                    }
                case ESM2_0ShopCode.A523:
                    {
                        return ESM1_0ShopCode.A006;
                    }
                case ESM2_0ShopCode.A113:
                    {
                        return ESM1_0ShopCode.A112;
                    }
                default:
                    throw new ArgumentException("올바른 ESM1_0 코드를 넘겨주세요.");
            }
        }
    }

    /// <summary>
    /// Newtonsoft.Json에서 MySqlDateTime을 DeSerialize하지 못하는 문제때문에 도입한 컨버터
    /// </summary>
    public class MyDateTimeConverter : Newtonsoft.Json.Converters.DateTimeConverterBase
    {
        /// <summary>
        /// Only MySqlDateTime is handled. All other types fall back to Newtonsoft's default
        /// handling.
        /// </summary>
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(MySql.Data.Types.MySqlDateTime);
        }

        public override object ReadJson(Newtonsoft.Json.JsonReader reader, Type objectType, object existingValue, Newtonsoft.Json.JsonSerializer serializer)
        {
            // The JSON token is cast to string and parsed by the MySqlDateTime constructor. A
            // non-string token throws InvalidCastException during deserialization.
            return new MySql.Data.Types.MySqlDateTime((string)reader.Value);
        }

        public override void WriteJson(Newtonsoft.Json.JsonWriter writer, object value, Newtonsoft.Json.JsonSerializer serializer)
        {
            try
            {
                // Writes the value as "yyyy-MM-dd HH:mm:ss", without fractional seconds.
                writer.WriteValue(((MySql.Data.Types.MySqlDateTime)value).GetDateTime().ToString("yyyy-MM-dd HH:mm:ss"));
            }
            catch
            {
                // When GetDateTime or formatting throws, for example for a value that cannot
                // convert to DateTime, the fixed "0001-01-01 00:00:00" is written instead, so
                // serialization does not fail.
                writer.WriteValue("0001-01-01 00:00:00");
            }
            writer.Flush();
        }
    }
}
