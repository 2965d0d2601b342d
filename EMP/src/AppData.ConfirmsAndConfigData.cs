/*
 * Static helpers on AppData for confirmation dialogs, pop-up suppression flags, a MySQL text
 * export, syncing mall accounts to the site-ID table, reading and writing config columns, and
 * moving values between a C1 input panel and table data. Most confirmation overloads use the plain
 * MessageBox when isXP() is true. Otherwise they reuse the single task dialog held by Program.mf,
 * so every overload assigns the properties it needs before calling Show. The "do not ask again"
 * overload writes its key into the ClearPopUpRegist INI list, and ClearPopUpRegist later walks
 * that list to delete those keys. Many methods swallow exceptions and return an empty or default
 * result, so callers cannot tell failure from "no data".
 */
using CommonData;
using CommonLib;
using C1.Win.C1Win7Pack;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Net.Json;
using System.Threading;
using System.Data;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using System.Windows.Forms;
using Microsoft.Win32;
using System.ServiceModel;
using System.Linq.Expressions;
using System.Net.NetworkInformation;
using EMPFTPClient;
using System.Data.SqlClient;
using MySql.Data.Types;
using System.Data.Common;
using DataTable = System.Data.DataTable;

namespace EMP
{
    public sealed partial class AppData
    {
        /// <summary>
        /// Splits a message into a title (its first line) and a body (the remaining lines). The
        /// result always has exactly two elements, which is what the DoConfirm overloads index
        /// into.
        /// </summary>
        public static string[] GetTitleAndContent(string msg)
        {
            try
            {
                // Splits on '\n' only, so a message with CRLF endings still separates into lines;
                // stray '\r' characters are handled below for the body lines.
                var lines = msg.Split(new char[] { '\n' });
                // A single-line message skips this branch and falls through to the two-element
                // default, with an empty body.
                if (lines.Length > 1)
                {
                    // Blank or whitespace-only body lines are dropped, and the rest are joined
                    // with Environment.NewLine. Example: "Save?\n\nAll rows\n" gives title "Save?"
                    // and body "All rows".
                    return new string[] {
                        lines[0],
                        string.Join(Environment.NewLine, lines.Skip(1).Where(o => !string.IsNullOrEmpty(o.Replace("\r", "")
                        .Trim())).ToArray())
                    };
                }
            }
            catch (Exception) { }
            // Also reached when msg is null, because Split then throws and the exception is
            // caught. The caller gets { null, "" } instead of an exception.
            return new string[] { msg, "" };
        }
        /// <summary>
        /// Yes/No confirmation with a 30 second limit and Yes as the default. It returns true only
        /// when the dialog ends as Yes or OK.
        /// </summary>
        public static bool DoConfirm(string msg)
        {
            var c = GetTitleAndContent(msg);
            if (c.Length > 1)
            {

                // Title and body are placed in separate dialog areas, so a multi-line msg shows
                // its first line as the main instruction.
                return DoConfirm(c[0], c[1], 30, TaskDialogCommonButtons.Yes, TaskDialogCommonButtons.Yes | TaskDialogCommonButtons.No);
            }
            else
            {
                return DoConfirm(msg, "", 30, TaskDialogCommonButtons.Yes, TaskDialogCommonButtons.Yes | TaskDialogCommonButtons.No);
            }
        }
        /// <summary>
        /// Same as DoConfirm(string), but mustGo chooses the default button: true makes Yes the
        /// default and false makes No the default.
        /// </summary>
        public static bool DoConfirmSetDefault(string msg, bool mustGo)
        {
            var c = GetTitleAndContent(msg);
            if (c.Length > 1)
            {

                // The default button also goes into the dialog's Tag together with the timeout
                // (see the core overload), where the auto-close handling can read it.
                return DoConfirm(c[0], c[1], 30, mustGo ? TaskDialogCommonButtons.Yes : TaskDialogCommonButtons.No, TaskDialogCommonButtons.Yes | TaskDialogCommonButtons.No);
            }
            else
            {
                return DoConfirm(msg, "", 30, mustGo ? TaskDialogCommonButtons.Yes : TaskDialogCommonButtons.No, TaskDialogCommonButtons.Yes | TaskDialogCommonButtons.No);
            }
        }
        /// <summary>
        /// Core timed confirmation. On the MessageBox fallback, limitSeconds, DefButton and Buttons
        /// are all ignored and only Yes/No is offered.
        /// </summary>
        public static bool DoConfirm(string msg, string content, int limitSeconds, TaskDialogCommonButtons DefButton, TaskDialogCommonButtons Buttons)
        {
            if (AppData.isXP())
            {
                // The fallback joins title and body with a newline into one MessageBox text.
                return (System.Windows.Forms.MessageBox.Show(string.Format("{0}\n{1}", msg, content),
                        "확인", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question)
                        == System.Windows.Forms.DialogResult.Yes);
            }

            // This dialog instance is shared by every overload and by the main form, so each
            // property this path depends on is set here and none is assumed from an earlier call.
            var dl = Program.mf.TaskDialogAutoClose;
            // A zero or negative limit becomes 60 seconds; for example, DoConfirm(msg, "", 0, ...)
            // waits up to 60 seconds.
            limitSeconds = limitSeconds <= 0 ? 60 : limitSeconds;
            // Tag carries { seconds, default button } as an object array, and the timer handling
            // attached to the dialog reads that order.
            dl.Tag = new object[] { limitSeconds, DefButton };
            dl.EnableTimer = true;
            dl.WindowTitle = "확인";
            dl.MainInstruction = msg;
            dl.MainCommonIcon = TaskDialogCommonIcon.Warning;
            dl.Content = content;
            dl.FooterCommonIcon = TaskDialogCommonIcon.Information;
            dl.SetDefaultButton(DefButton);
            dl.EnableCheckBox = false;
            dl.CommonButtons = Buttons;
            dl.Show();
            // The result is read from the DialogResult property after Show returns. OK counts as
            // consent as well as Yes, which matters when Buttons includes OK.
            return dl.DialogResult == TaskDialogResult.Yes || dl.DialogResult == TaskDialogResult.OK;
        }

        /// <summary>
        /// Confirmation that can show, in the footer, how many work-manager jobs are still
        /// unfinished. When UseFooterWorkingCount is false, it simply delegates to DoConfirm(msg).
        /// </summary>
        public static bool DoConfirm(string msg, bool UseFooterWorkingCount, bool useFooterMsg = true)
        {
            if (AppData.isXP())
            {
                if (UseFooterWorkingCount)
                {
                    // On the MessageBox path, the count text from GetWSDoingCountMsg is appended
                    // after a blank line and an asterisk. If the server is not connected, that
                    // text is empty.
                    string footerMsg = GetWSDoingCountMsg();
                    return (System.Windows.Forms.MessageBox.Show(string.Format("{0}\n\n*{1}", msg, footerMsg),
                        "확인", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question)
                        == System.Windows.Forms.DialogResult.Yes);
                }
                else
                {
                    return DoConfirm(msg);
                }
            }

            if (UseFooterWorkingCount)
            {
                var dl = Program.mf.TaskDialogAutoClose;
                var c = GetTitleAndContent(msg);
                // The timer is switched off here, so this variant waits for the user instead of
                // closing on its own.
                dl.EnableTimer = false;
                dl.WindowTitle = "확인";
                dl.MainInstruction = c[0];
                dl.MainCommonIcon = TaskDialogCommonIcon.Warning;
                dl.Content = c[1];
                dl.EnableCheckBox = false;
                // The main form fills the footer from the work-server count. This must run before
                // the useFooterMsg check, so that clearing the footer below overrides it.
                Program.mf.SetTaskDialogFooterByWSCount(dl);
                if (!useFooterMsg)
                {
                    dl.FooterCommonIcon = TaskDialogCommonIcon.None;
                    dl.FooterText = "";
                }
                // Unlike the core overload, this uses Show's return value and treats only Yes as
                // consent.
                return dl.Show() == TaskDialogResult.Yes;
            }
            else
            {
                return DoConfirm(msg);
            }
        }

        /// <summary>
        /// Timed confirmation with a "do not ask again" checkbox. The checkbox state is stored
        /// under registryKey in the INI store.
        /// </summary>
        public static bool DoConfirm(string msg, string content, int limitSeconds, TaskDialogCommonButtons DefButton, string registryKey)
        {
            if (AppData.isXP())
            {
                return (System.Windows.Forms.MessageBox.Show(string.Format("{0}\n{1}", msg, content),
                        "확인", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question)
                        == System.Windows.Forms.DialogResult.Yes);
            }

            var dl = Program.mf.TaskDialogAutoClose;
            limitSeconds = limitSeconds <= 0 ? 60 : limitSeconds;
            dl.Tag = new object[] { limitSeconds, DefButton };
            dl.EnableTimer = true;
            dl.WindowTitle = "확인";
            dl.MainInstruction = msg;
            dl.MainCommonIcon = TaskDialogCommonIcon.Warning;
            dl.Content = content;
            dl.FooterCommonIcon = TaskDialogCommonIcon.Information;
            dl.SetDefaultButton(DefButton);
            dl.EnableCheckBox = true;
            // Only the key "DHConfirmView" gets the first checkbox label; every other key gets the
            // second label.
            dl.CheckBoxText = registryKey.Equals("DHConfirmView") ? "다시 보지 않음" : "다음부터 묻지 않음";
            dl.CheckedByDefault = false;
            // The answer is captured before the INI writes, so the checkbox state is saved whether
            // the user answered Yes or No.
            bool res = dl.Show() == TaskDialogResult.Yes;
             
            // The checkbox state is written on every call, including false, so unticking it on a
            // later showing overwrites an earlier true.
            EMPLicense.INI.WriteIni(registryKey, dl.CheckBoxChecked);

            // A ticked key is added to the ClearPopUpRegist list at most once. ClearPopUpRegist
            // can then find and delete it to bring the prompt back.
            if (dl.CheckBoxChecked == true)
            {
                var registry = EMPLicense.INI.ReadStringsIni("ClearPopUpRegist", "");
                if (!registry.Contains(registryKey))
                {
                    registry.Add(registryKey);
                }
                // The list is stored as a single '|'-joined string.
                EMPLicense.INI.WriteIni("ClearPopUpRegist", string.Join("|", registry.ToArray()));
                registry = null;
            }
            return res;
        }



        /// <summary>
        /// Shows a LimitedConfirm dialog for MsgCode. Note the parameter order (Content, Title)
        /// differs from the constructor order (MsgCode, Title, Content).
        /// </summary>
        public static bool DoConfirm(string Content, string Title, string MsgCode, bool owner = true)
        {
            // When CheckOpen reports that the message is blocked, no dialog appears and the method
            // returns true at the end, so a suppressed prompt counts as consent.
            if (LimitedConfirm.CheckOpen(MsgCode))  //차단 레지스트리 체크 
            {
                using (LimitedConfirm limitedConfirm = new LimitedConfirm(MsgCode, Title, Content))
                {
                    // With owner true, the dialog is owned by the main form; otherwise it is shown
                    // without an owner. Only DialogResult.OK returns true.
                    if ((owner) ? limitedConfirm.ShowDialog(Program.mf as System.Windows.Forms.IWin32Window) == System.Windows.Forms.DialogResult.OK : limitedConfirm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        return true;
                    }
                    else return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Informational LimitedAlert with an OK button only. It returns at once and never reports
        /// what the user did.
        /// </summary>
        public static void DoConfirmOnlyOK(string Content, string Title, string MsgCode, bool Force = false)
        {
            // In server mode no alert is shown at all, including when Force is true.
            if (Program.serverMode)
            {
                return;
            }
            // The dialog is queued through the main form's InvokeAsync, so this method can return
            // before the alert is shown or closed.
            Program.mf.InvokeAsync(c =>
            {
                // The suppression check runs inside the queued callback, at display time. Force
                // bypasses it.
                if (LimitedAlert.CheckOpen(MsgCode) || Force)  //차단 레지스트리 체크 
                {
                    using (LimitedAlert limitedConfirm = new LimitedAlert(MsgCode, Title, Content))
                    {
                        limitedConfirm.ShowDialog(Program.mf as System.Windows.Forms.IWin32Window);
                    }
                }
            });
        }

        /// <summary>
        /// Resets every stored "do not show again" choice. It first merges a fixed set of keys into
        /// the ClearPopUpRegist list, then deletes the INI entry for every key in the list.
        /// </summary>
        public static void ClearPopUpRegist()
        {
            try
            {
                // The entries in the fixed array built below are formatted with the current
                // MemberID and UserID, so they only match keys saved for the same member and user.
                // The plain view keys at the end match regardless of user.
                var Regists = EMPLicense.INI.ReadStringsIni("ClearPopUpRegist", "");
                (new string[]{
                    string.Format("{0}_{1}_{2}|FREESERVICE0901",User.MemberID,User.UserID,User.ProgramVersion),
                    string.Format("{0}_{1}_{2}",User.MemberID,User.UserID,"EMPTIPPRODORDER20140731"),
                    string.Format("{0}_{1}_{2}",User.MemberID,User.UserID,"BEAT20140728-2"),
                    string.Format("{0}_{1}_{2}",User.MemberID,User.UserID,"member0120140702-1"),
                    string.Format("{0}_{1}_{2}",User.MemberID,User.UserID,"member0120140702-2"),
                    string.Format("{0}_{1}_{2}",User.MemberID,User.UserID,"BEAT20140728-1"),
                    string.Format("{0}_{1}_{2}",User.MemberID,User.UserID,"BEAT20140521-3"),
                    string.Format("{0}_{1}_{2}",User.MemberID,User.UserID,"BEAT20140115"),
                    string.Format("{0}_{1}_{2}",User.MemberID,User.UserID,"B20140416"),
                    string.Format("{0}_{1}_{2}",User.MemberID,User.UserID,"blue_SKBC"),
                    string.Format("{0}_{1}_{2}",User.MemberID,User.UserID,"BEAT20140210P"),
                    string.Format("{0}_{1}_{2}",User.MemberID,User.UserID,"BEAT201402241"),
                    string.Format("{0}_{1}_{2}",User.MemberID,User.UserID,"BEAT20140520-1"),
                    string.Format("{0}_{1}_{2}",User.MemberID,User.UserID,"BEAT20140520-2"),
                    string.Format("{0}_{1}_{2}",User.MemberID,User.UserID,"BEAT20140515"),
                    string.Format("{0}_{1}_{2}",User.MemberID,User.UserID,"BEAT2014731-03"),
                    string.Format("{0}_{1}_{2}",User.MemberID,User.UserID,"B579_20170531-1"),
                    "DHConfirmView",
                    "MyCateOrderConfirmView",
                    "CommonCateConfirmView",
                    "MyCateConfirmView",
                    "noticeView",
                    "IHTEXHELP",
                }).Except(Regists).ToList().ForEach(MsgCode => Regists.Add(MsgCode));
                // Only the per-key entries are deleted. The list itself is written back in full,
                // so the same keys are cleared again on every later call.
                Regists.ForEach(MsgCode => EMPLicense.INI.DeleteIni(MsgCode));
                EMPLicense.INI.WriteIni("ClearPopUpRegist", string.Join("|", Regists.ToArray()));
                Regists = null;
            }
            catch { }

            // Runs in its own try, so a failure above does not stop this step.
            try
            {  
                // Removes entries under "BWChk" that match the "MemberID-UserID-" prefix of the
                // current user.
                EMPLicense.INI.DelStringsIni2("BWChk", string.Format("{0}-{1}-", User.MemberID, User.UserID));
            }
            catch { }
        }

        /// <summary>
        /// Deletes the three stored keyword-search histories from the INI store.
        /// </summary>
        public static void ClearKeywordRegist()
        {
            try
            {
                EMPLicense.INI.DeleteIni("VelnoVelKeywordHistory");
                EMPLicense.INI.DeleteIni("TOrderKeywordHistory");
                EMPLicense.INI.DeleteIni("TCSKeywordHistory");
                // Program.mf can be null, for example before the main form exists. In that case
                // only the stored histories are cleared.
                if (Program.mf != null)
                {
                    Program.mf.SetKeywordAutoDelete();
                }
            }
            catch { }
        }
        /// <summary>
        /// Builds the footer text used by DoConfirm(msg, UseFooterWorkingCount). It returns an
        /// empty string when the work server is not connected or the count fails.
        /// </summary>
        public static string GetWSDoingCountMsg()
        {
            string msg = "";
            try
            {
                if (CheckWSConnected())
                {
                    // Counts work-process entries for this program code that are in any of the
                    // five listed unfinished states. Entries in any other state are not counted.
                    var cnt = EMPServer.WorkProcess.Count(o => o.account_code.Equals(AppData.User.ProgramCode) && (o.state.Equals("시작중") || o.state.Equals("진행중") || o.state.Equals("종료중") || o.state.Equals("완료중") || o.state.Equals("변화없음")));
                    if (cnt > 0)
                    {
                        // {0:N0} adds thousands separators, so 1234 is shown as "1,234".
                        msg = string.Format("작업관리 현재 미완료 작업 수 : {0:N0}개", cnt);
                    }
                    else
                    {
                        msg = "작업관리에 미완료 건수가 없습니다.";
                    }
                }
            }
            catch { }
            return msg;
        }

        /// <summary>
        /// True on NT-family Windows with major version 5 or lower (2000, XP, Server 2003), and
        /// also whenever the main form is null. This is why the confirmation overloads fall back to
        /// MessageBox when no main form exists.
        /// </summary>
        public static bool isXP()
        {
            return (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major <= 5) || Program.mf == null;
        }


        /// <summary>
        /// Plain Yes/No MessageBox on every OS, ignoring isXP. The matching callback runs
        /// synchronously before the result is returned, and a null callback is skipped.
        /// </summary>
        public static bool DoConfirmAction(string msg, Action ok, Action no)
        {
            if (MessageBox.Show(msg, "진행 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (ok != null) ok();
                return true;
            }
            else
            {
                if (no != null) no();
                return false;
            }
        }


        /// <summary>
        /// Writes a DataTable as tab-separated text: one line per row, tabs and newlines inside
        /// values escaped with a backslash, and \N for a null gprivate_no. This follows the default
        /// field, line and escape rules of MySQL's LOAD DATA INFILE.
        /// </summary>
        public static void ToMysqlExportText(DataTable dt, string filename, bool header)
        {
            System.IO.StreamWriter wr = null;
            try
            {
                // The StreamWriter replaces any existing file at filename.
                wr = new System.IO.StreamWriter(filename);
                // Rows end in a bare LF instead of the Windows CRLF, matching the default line
                // terminator of LOAD DATA.
                wr.NewLine = "\n";
                string tab = "\t";
                string stringvalue = "";
                StringBuilder sb = new StringBuilder();
                if (header)
                {
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        if (i != 0)
                            sb.Append(tab);
                        // A tab inside a column name is written as backslash-tab, so it is not
                        // read as a field separator.
                        sb.Append(dt.Columns[i].ColumnName.Replace(tab, "\\\t"));
                    }
                    wr.WriteLine(sb.ToString());
                }
                foreach (DataRow row in dt.Rows)
                {
                    sb = new StringBuilder();
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        string extraValue = "";
                        if (i != 0)
                            sb.Append(tab);
                        // gprivate_no is the only column that writes SQL NULL as \N. Its non-null
                        // values are written without tab or newline escaping.
                        if (dt.Columns[i].ColumnName.Equals("gprivate_no"))
                        {
                            if (row[dt.Columns[i]] is DBNull)
                            {
                                stringvalue = "\\N";
                            }
                            else stringvalue = row[dt.Columns[i]].ToString();
                        }
                        else
                        {
                            // DBNull is not a null reference, so DBNull in the other columns goes
                            // to ToString below and is written as an empty field, not \N.
                            if (row[dt.Columns[i]] != null)
                            {
                                if (row[dt.Columns[i]] is MySql.Data.Types.MySqlDateTime)
                                {
                                    MySql.Data.Types.MySqlDateTime dt2 = (MySql.Data.Types.MySqlDateTime)row[dt.Columns[i]];
                                    // Takes the manual path whenever year, month or day is zero,
                                    // because such a MySQL zero date cannot become a .NET
                                    // DateTime.
                                    if (!(dt2.Year != 0 && !string.IsNullOrEmpty(dt2.Year.ToString()) && dt2.Month != 0 && !string.IsNullOrEmpty(dt2.Month.ToString()) && dt2.Day != 0 && !string.IsNullOrEmpty(dt2.Day.ToString())))
                                    {
                                        var zList = new List<string>();
                                        zList.Add(dt2.Year != 0 ? dt2.Year.ToString() : "0000");
                                        zList.Add(dt2.Month != 0 ? dt2.Month.ToString() : "00");
                                        zList.Add(dt2.Day != 0 ? dt2.Day.ToString() : "00");
                                        zList.Add(dt2.Hour != 0 ? dt2.Hour.ToString() : "00");
                                        zList.Add(dt2.Minute != 0 ? dt2.Minute.ToString() : "00");
                                        zList.Add(dt2.Second != 0 ? dt2.Second.ToString() : "00");
                                        // Pads every part except the year (index 0) to two digits.
                                        // Example: year 0, month 3, day 0, 13:05:00 becomes
                                        // "0000-03-00 13:05:00".
                                        for (int z = 1; z < zList.Count; z++)
                                        {
                                            zList[z] = zList[z].Length == 1 ? "0" + zList[z] : zList[z];
                                        }
                                        extraValue = string.Format("{0}-{1}-{2} {3}:{4}:{5}", zList[0], zList[1], zList[2], zList[3], zList[4], zList[5]);
                                    }
                                    else
                                    {
                                        // A complete date converts normally and is formatted with
                                        // a 24-hour clock, for example "2023-01-09 07:30:00".
                                        DateTime dt3 = new DateTime(dt2.Year, dt2.Month, dt2.Day, dt2.Hour, dt2.Minute, dt2.Second);
                                        stringvalue = dt3.ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                }
                                else
                                {
                                    stringvalue = row[dt.Columns[i]].ToString();
                                }
                                if (!string.IsNullOrEmpty(extraValue))
                                {
                                    stringvalue = extraValue;
                                }
                                // "\\\t" is a backslash followed by a real tab, and "\\\n" a
                                // backslash followed by a real newline. LOAD DATA reads each pair
                                // back as the literal character.
                                stringvalue = stringvalue.Replace(tab, "\\\t");
                                stringvalue = stringvalue.Replace("\n", "\\\n");
                            }
                            else
                            {
                                stringvalue = "";
                            }
                        }
                        sb.Append(stringvalue);
                    }
                    wr.WriteLine(sb.ToString());
                }
            }
            finally
            {
                // Closing in finally releases the file even when a row throws. The exception still
                // propagates to the caller and leaves a partly written file.
                if (wr != null) wr.Close();
            }
        }

        /// <summary>
        /// In DebugMode only, starts a background thread that calls GetAllMallsFromAPI. The thread
        /// is not joined, and its errors are swallowed.
        /// </summary>
        public static void setRunningModeUI()
        {
            if (AppData.DebugMode)
            {
                var thread = new System.Threading.Thread(() =>
                {
                    try { GetAllMallsFromAPI(); }
                    catch { }
                });
                // The apartment state comes from Program.DefState, matching the threading model
                // used elsewhere in the program.
                thread.SetApartmentState(Program.DefState);
                thread.Start();
            }
        }

        /// <summary>
        /// Rewrites this user's rows in the site-ID table from User.MasterMalls. This is done
        /// twice: once on the user connection and once on the product connection. The manual site
        /// code is never written.
        /// </summary>
        public static void SyncIDTable()
        {

            try
            {
                // Any exception in this first pass is swallowed, so the product-database pass
                // below still runs.
                using (BeatMysql mydb = new BeatMysql(User.UserConn, ShowServerError))
                {
                    bool firstdone = true;
                    int insertId = 0;
                    for (int i = 0; i < User.MasterMalls.Count; i++)
                    {
                        var tempCon = User.MasterMalls[i];
                        if (!tempCon.Code.Equals(AppData.ManualSiteCode))
                        {
                            // Removes any existing row for the same user, site code and account ID
                            // before inserting, so re-running the sync does not duplicate an
                            // account.
                            mydb.Execute(string.Format("Delete from {0} where aid='{1}' and lcode='{2}' and id='{3}' ", AppData.TB_SiteID, EscapeSqlValue(User.UserID), EscapeSqlValue(tempCon.Code), EscapeSqlValue(tempCon.ID)));

                            var dic = new Dictionary<string, string>();

                            dic.Add("acode", User.ProgramCode);
                            dic.Add("lcode", tempCon.Code);
                            dic.Add("id", tempCon.ID);
                            // Password, URL and the extra fields are written empty, and
                            // change_date is written as the MySQL zero datetime.
                            dic.Add("pw", "");
                            dic.Add("etc1", "");
                            dic.Add("myname", tempCon.Name);
                            dic.Add("url", "");
                            dic.Add("etc2", "");
                            dic.Add("getprod_count", tempCon.SiteIdRid.ToString());
                            dic.Add("change_date", "0000-00-00 00:00:00");
                            dic.Add("autoOrder", tempCon.AutoOrder);
                            dic.Add("autoProd", tempCon.AutoProd);
                            dic.Add("autoCs", tempCon.AutoCs);
                            dic.Add("autoCate", tempCon.AutoCate);
                            dic.Add("autoPay", tempCon.AutoPay);
                            dic.Add("aid", User.UserID);
                            // globalYN and singleYN are only sent when the table has those
                            // columns, so one insert works against older and newer schemas.
                            if (mydb.FieldExists(AppData.TB_SiteID, "globalYN"))
                            {
                                dic.Add("globalYN", tempCon.GlobalYN);
                            }
                            if (mydb.FieldExists(AppData.TB_SiteID, "singleYN"))
                            {
                                dic.Add("singleYN", tempCon.SingleYN);
                            }
                            mydb.Insert(AppData.TB_SiteID, dic);
                            // Keeps the insert ID of the first row written in this run.
                            if (firstdone)
                            {
                                insertId = mydb.MysqlInsertID();
                                firstdone = false;
                            }
                        }
                    }

                    string zstr;
                    // Deletes every row for this user whose number is below the first new insert
                    // ID. Example: old rows 10 to 12 and new inserts 13 to 15 give insertId 13, so
                    // rows 10 to 12 are removed. If every mall was skipped as manual, insertId
                    // stays 0 and nothing is removed.
                    if (User.MasterMalls.Count() > 0)
                    {
                        zstr = string.Format("Delete from {0} where aid='{1}' and number<{2} ", AppData.TB_SiteID, EscapeSqlValue(User.UserID), insertId.ToString());
                    }
                    else
                    {
                        // With no malls at all, every row for this user is deleted.
                        zstr = string.Format("Delete from {0} where aid='{1}'", AppData.TB_SiteID, EscapeSqlValue(User.UserID));
                    }
                    mydb.Execute(zstr);

                }
            }
            catch (Exception) { }

            // The product-DB connection is created outside the try, so only failures after it
            // connects are swallowed.
            using (BeatMysql prodmydb = new BeatMysql(User.UserConnProd, ShowServerError))
            {
                try
                {

                    bool isSync = true;
                    // In admin mode on a CLIENT database type, the product copy is left alone
                    // whenever it already holds any row for this user.
                    if (Program.adminMode && User.ProgramDBType == ProgramDBTypes.CLIENT)
                    {
                        if (prodmydb.SelectCountQuery(string.Format("select count(*) as cnt from {0} where aid='{1}' limit 1", AppData.TB_SiteID, EscapeSqlValue(User.UserID))) > 0)
                        {
                            isSync = false;
                        }
                    }

                    // Same delete-insert-prune sequence as the first pass, against the product
                    // connection.
                    if (isSync)
                    {
                        bool firstdone = true;
                        int insertId = 0;
                        for (int i = 0; i < User.MasterMalls.Count; i++)
                        {
                            var tempCon = User.MasterMalls[i];
                            if (!tempCon.Code.Equals(AppData.ManualSiteCode))
                            {
                                prodmydb.Execute(string.Format("Delete from {0} where aid='{1}' and lcode='{2}' and id='{3}' ", AppData.TB_SiteID, EscapeSqlValue(User.UserID), EscapeSqlValue(tempCon.Code), EscapeSqlValue(tempCon.ID)));

                                var dic = new Dictionary<string, string>();

                                dic.Add("acode", User.ProgramCode);
                                dic.Add("lcode", tempCon.Code);
                                dic.Add("id", tempCon.ID);
                                dic.Add("pw", "");
                                dic.Add("etc1", "");
                                dic.Add("myname", tempCon.Name);
                                dic.Add("url", "");
                                dic.Add("etc2", "");
                                dic.Add("getprod_count", tempCon.SiteIdRid.ToString());
                                dic.Add("change_date", "0000-00-00 00:00:00");
                                dic.Add("autoOrder", tempCon.AutoOrder);
                                dic.Add("autoProd", tempCon.AutoProd);
                                dic.Add("autoCs", tempCon.AutoCs);
                                dic.Add("autoCate", tempCon.AutoCate);
                                dic.Add("autoPay", tempCon.AutoPay);
                                dic.Add("aid", User.UserID);
                                if (prodmydb.FieldExists(AppData.TB_SiteID, "globalYN"))
                                {
                                    dic.Add("globalYN", tempCon.GlobalYN);
                                }
                                if (prodmydb.FieldExists(AppData.TB_SiteID, "singleYN"))
                                {
                                    dic.Add("singleYN", tempCon.SingleYN);
                                }
                                prodmydb.Insert(AppData.TB_SiteID, dic);

                                if (firstdone)
                                {
                                    insertId = prodmydb.MysqlInsertID();
                                    firstdone = false;
                                }
                            }
                        }

                        string zstr;
                        if (User.MasterMalls.Count() > 0)
                        {
                            zstr = string.Format("Delete from {0} where aid='{1}' and number<{2} ", AppData.TB_SiteID, EscapeSqlValue(User.UserID), insertId.ToString());
                        }
                        else
                        {
                            zstr = string.Format("Delete from {0} where aid='{1}' ", AppData.TB_SiteID, EscapeSqlValue(User.UserID));
                        }
                        prodmydb.Execute(zstr);
                    }

                }
                catch (Exception) { }
            }
        }
        /// <summary>
        /// Saves one config column for the current user with InsertUpdate, keyed by id = UserID.
        /// Failures are swallowed and not reported.
        /// </summary>
        public static void SaveConfigData(string field, string xml_data)
        {

            try
            {
                System.Collections.Generic.Dictionary<string, string> dic = new System.Collections.Generic.Dictionary<string, string>();
                // "__FUNC__NOW()" is a marker value handed to BeatMysql in place of a literal
                // timestamp.
                dic.Add("last_update", "__FUNC__NOW()");
                dic.Add("id", User.UserID);
                dic.Add(field, xml_data);
                // misc1 to misc5 are sent as empty strings, so every save through this method
                // blanks those columns for the user.
                dic.Add("misc1", "");
                dic.Add("misc2", "");
                dic.Add("misc3", "");
                dic.Add("misc4", "");
                dic.Add("misc5", "");
                using (BeatMysql mydb = new BeatMysql(User.UserConn, ShowServerError))
                {
                    mydb.InsertUpdate(AppData.TB_Config, dic);
                }
            }
            catch { }
        }

        /// <summary>
        /// Reads one config column for the current user. It returns "" when no row exists, when the
        /// value is NULL (Convert.ToString of DBNull) or when the query fails.
        /// </summary>
        public static string LoadConfigData(string field)
        {

            try
            {
                using (BeatMysql mydb = new BeatMysql(User.UserConn, ShowServerError))
                {


                    // field goes into the SQL as a column name as given, while the user ID is
                    // escaped as a value.
                    string sql = string.Format("select {0} from {1} where id='{2}'",
                            field,
                            AppData.TB_Config,
                            EscapeSqlValue(User.UserID));
                    var ds = mydb.GetDataSet(sql, "temp");
                    // With no matching row, Rows[0] throws, and the catch turns that into "".
                    string xmlTxt = Convert.ToString(ds.Tables[0].Rows[0][field]);
                    return xmlTxt;
                }
            }
            catch
            {
                return "";
            }
        }


        /// <summary>
        /// Company-wide counterpart of SaveConfigData. It shares the same config table, using a row
        /// whose id is "_company_" plus ProgramCode. Unlike the per-user save, it leaves the misc
        /// columns untouched.
        /// </summary>
        public static void SaveCompanyConfigData(string field, string xml_data)
        {

            try
            {
                System.Collections.Generic.Dictionary<string, string> dic = new System.Collections.Generic.Dictionary<string, string>();
                dic.Add("last_update", "__FUNC__NOW()");
                dic.Add("id", "_company_" + User.ProgramCode);
                dic.Add(field, xml_data);
                using (BeatMysql mydb = new BeatMysql(User.UserConn, ShowServerError))
                {
                    mydb.InsertUpdate(AppData.TB_Config, dic);
                }
            }
            catch { }
        }

        /// <summary>
        /// Reads one column from the company row written by SaveCompanyConfigData. It returns "" on
        /// a missing row, a NULL value or an error, the same as LoadConfigData.
        /// </summary>
        public static string LoadCompanyConfigData(string field)
        {

            try
            {
                using (BeatMysql mydb = new BeatMysql(User.UserConn, ShowServerError))
                {

                    string sql = string.Format("select {0} from {1} where id='{2}'",
                            field,
                            AppData.TB_Config,
                            EscapeSqlValue("_company_" + User.ProgramCode));
                    var ds = mydb.GetDataSet(sql, "temp");
                    string xmlTxt = Convert.ToString(ds.Tables[0].Rows[0][field]);
                    return xmlTxt;
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Fills each input-panel component whose Name matches a column of row. Components with no
        /// matching column keep their current values.
        /// </summary>
        public static void SetInputPanel(C1.Win.C1InputPanel.C1InputPanel panel, DataRow row)
        {
            if (panel == null) return;
            if (row == null) return;

            // The null checks are repeated inside the callback, and BeginUpdate/EndUpdate wrap the
            // loop. EndUpdate in finally runs even if the loop fails.
            panel.Invoke(c =>
            {
                try
                {
                    if (panel == null) return;
                    if (row == null) return;

                    panel.BeginUpdate();
                    foreach (C1.Win.C1InputPanel.InputComponent com in panel.Items)
                    {
                        var colname = com.Name;
                        if (row.Table.Columns.Contains(colname))
                        {
                            // Each component has its own try, so one bad value leaves that
                            // component unchanged and the rest are still filled.
                            try
                            {
                                // The raw column value is kept in Tag before conversion, even for
                                // cases that skip setting the displayed value.
                                com.Tag = row[colname];
                                // Matching is done on the exact runtime type name, so a subclass
                                // of these components falls to the default case. Each "continue"
                                // moves the outer foreach to the next component.
                                switch (com.GetType().ToString())
                                {
                                    case "C1.Win.C1InputPanel.InputNumericBox":
                                        // An "N2" box takes a decimal. Convert.ToDecimal throws on
                                        // DBNull, so a null leaves the box as it was through the
                                        // catch.
                                        if ((com as C1.Win.C1InputPanel.InputNumericBox).Format == "N2")
                                        {
                                            (com as C1.Win.C1InputPanel.InputNumericBox).Value = Convert.ToDecimal(row[colname]);
                                            continue;
                                        }
                                        else
                                        {
                                            // Other numeric boxes skip DBNull and take the value
                                            // as Int32, so fractional values are rounded by
                                            // Convert.ToInt32.
                                            if ((row[colname] is DBNull)) continue;
                                            (com as C1.Win.C1InputPanel.InputNumericBox).Value = Convert.ToInt32(row[colname]);
                                            continue;
                                        }
                                    case "C1.Win.C1InputPanel.InputComboBox":
                                        switch (colname)
                                        {
                                            case "customer":
                                                (com as C1.Win.C1InputPanel.InputComboBox).SelectedValue = Convert.ToString(row[colname]);
                                                continue;
                                            case "deliv_method":
                                                {
                                                    var sValue = Convert.ToString(row[colname]);
                                                    // Only the eight listed delivery methods are shown
                                                    // as stored. Any other value, including empty,
                                                    // displays as "무료배송".
                                                    switch (sValue)
                                                    {
                                                        case "착불":
                                                        case "일반우편":
                                                        case "무료배송":
                                                        case "선결제":
                                                        case "조건부배송":
                                                        case "방문수령":
                                                        case "퀵배송":
                                                        case "설치배송":
                                                            com.Text = Convert.ToString(row[colname]);
                                                            continue;
                                                        default:
                                                            com.Text = "무료배송";
                                                            continue;
                                                    }
                                                }
                                            // currency is never written into the panel.
                                            // GetInputPanelDic still reads it back.
                                            case "currency":
                                                continue;
                                            default:
                                                com.Text = Convert.ToString(row[colname]);
                                                continue;
                                        }
                                    case "C1.Win.C1InputPanel.InputDatePicker":
                                        if ((row[colname] is DBNull)) continue;
                                        (com as C1.Win.C1InputPanel.InputDatePicker).Value = Convert.ToDateTime(row[colname]);
                                        continue;
                                    default:
                                        // row[colname].ToString() turns DBNull into an empty
                                        // string.
                                        com.Text = row[colname].ToString();
                                        continue;
                                }
                            }
                            catch (Exception) { }
                        }
                    }
                }
                catch { }
                finally
                {
                    panel.EndUpdate();
                }
            });
        }

        /// <summary>
        /// Reverse of SetInputPanel. It reads each component whose Name is a column of table into a
        /// column-to-string map that can be passed to an insert or update. It returns null only for
        /// a null panel.
        /// </summary>
        public static Dictionary<string, string> GetInputPanelDic(C1.Win.C1InputPanel.C1InputPanel panel, DataTable table)
        {
            if (panel == null) return null;
            var dic = new Dictionary<string, string>();
            try
            {
                panel.BeginUpdate();

                foreach (C1.Win.C1InputPanel.InputComponent com in panel.Items)
                {
                    var colname = com.Name;
                    // A null table throws here. The outer catch then returns whatever the map
                    // holds so far, which is empty on the first item.
                    if (table.Columns.Contains(colname))
                    {
                        // Each component has its own try. If two components share a Name, Add
                        // throws for the second, so the first value is kept.
                        try
                        {
                            switch (com.GetType().ToString())
                            {
                                case "C1.Win.C1InputPanel.InputNumericBox":
                                    // Convert.ToString gives the numeric value in the current
                                    // culture's number format.
                                    dic.Add(colname, Convert.ToString((com as C1.Win.C1InputPanel.InputNumericBox).Value));
                                    continue;
                                case "C1.Win.C1InputPanel.InputComboBox":
                                    // customer and currency return their selected value, and other
                                    // combos return their visible text. This mirrors how
                                    // SetInputPanel fills customer.
                                    if (colname == "customer" || colname == "currency")
                                    {
                                        dic.Add(colname, Convert.ToString((com as C1.Win.C1InputPanel.InputComboBox).SelectedValue));
                                    }
                                    else
                                        dic.Add(colname, Convert.ToString(com.Text));
                                    continue;
                                case "C1.Win.C1InputPanel.InputDatePicker":
                                    // cdateD and odateD are left out of the result, and the other
                                    // date pickers are written as "yyyy-MM-dd" with the time
                                    // dropped.
                                    if (colname.Equals("cdateD") || colname.Equals("odateD"))
                                    {
                                        continue;
                                    }
                                    else
                                        dic.Add(colname, (com as C1.Win.C1InputPanel.InputDatePicker).Value.ToString("yyyy-MM-dd"));
                                    continue;
                                // Radio buttons and time pickers are never included, even when
                                // their Name matches a column.
                                case "C1.Win.C1InputPanel.InputRadioButton":
                                    continue;
                                case "C1.Win.C1InputPanel.InputTimePicker":
                                    continue;
                                default:
                                    dic.Add(colname, Convert.ToString(com.Text));
                                    continue;
                            }
                        }
                        catch (Exception) { }
                    }
                }
            }
            catch { }
            finally
            {
                // EndUpdate is wrapped separately so a failure there does not stop the map from
                // being returned.
                try
                {
                    panel.EndUpdate();
                }
                catch { }
            }

            return dic;
        }
    }
}
