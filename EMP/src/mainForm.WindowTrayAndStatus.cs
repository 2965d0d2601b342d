/*
 * Handles the main window's lifecycle and chrome: start-up checks on first show, a confirmed close
 * that saves window geometry and logs out, hiding to the tray in server mode, and a status bar
 * showing the clock, the work-server link, job counts and progress. The displayed clock is local
 * time corrected by _networkTimeTurm, which TimeSyncBG measures against the AMP server and
 * timer1_Tick reads. Zoom steps, saved-keyword lists, user-level tab visibility, service-period
 * and plan checks, chat counters, pop-up notices and timed task dialogs are also kept here. Most
 * UI updates go through InvokeAsync so worker threads can call these methods, and most bodies
 * swallow exceptions so a failing step leaves the window running.
 */
using C1.Win.C1Ribbon;
using C1.Win.C1Win7Pack;
using CommonData;
using EMPServer;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 메인창의 창 이벤트, 상태줄(작업서버/시각/작업수/선택수), 화면 배율, 채팅/알림, 사용자 등급별 화면, 서비스 기간/요금제 확인.
    /// </summary>
    public partial class mainForm
    {
        /// <summary>
        /// 이 PC 시각 - AMP 서버 시각 (초). 시각 동기화(TimeSyncBG) 때 바뀐다.
        /// </summary>
        private static double _networkTimeTurm = 0d;

        /// <summary>
        /// Discrete zoom factors used by ZoomMode_UpDown, ordered smallest to largest so idx + 1
        /// means bigger; a current factor not in the list first snaps to the nearest entry.
        /// </summary>
        private static readonly double[] ZoomSteps = new double[] { 0.8, 1.0, 1.2, 1.5 };

        #region 창 이벤트

        /// <summary>
        /// In server mode this only minimizes, which raises Resize where mainForm_Resize hides the
        /// window to the tray, and skips everything else. Otherwise the agreement check must pass
        /// before notices, intro screens and the old-database step run. Calendar messages are
        /// fetched on a separate thread so the form stays responsive.
        /// </summary>
        private void mainForm_Shown(object sender, EventArgs e)
        {
            try
            {
                if (Program.serverMode)
                {
                    // 서버모드는 트레이에서 돈다
                    this.WindowState = FormWindowState.Minimized;
                    return;
                }
                // ConfirmAgreement(false) returns false only after it has already started closing
                // the app through the "DONTQ" path, so returning here just stops the remaining
                // start-up work.
                if (!ConfirmAgreement(false))
                {
                    return;
                }
                NoticeView();
                ShowIntro(false);
                ShowIntroEvent();
                GetOldDataBase();
                // The lambda's own try/catch keeps a CalendarMsn failure from ending the process,
                // which an unhandled exception on a plain Thread would do.
                Thread t = new Thread(() => { try { CalendarMsn(); } catch { } });
                t.SetApartmentState(Program.DefState);
                t.Start();
            }
            catch { }
        }

        /// <summary>
        /// Asks for confirmation only on a user close while ClosingState is still false.
        /// Programmatic or system closes and "DONTQ" exits, which set ClosingState first, skip the
        /// prompt and go straight to saving state and logging out.
        /// </summary>
        private void mainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (!ClosingState && e.CloseReason == CloseReason.UserClosing)
                {
                    int running = 0;
                    try
                    {
                        if (AppData.CheckWSConnected())
                        {
                            // Counts this user's unfinished jobs: same account code and worker id,
                            // with a state outside WorkProcess.FinishedStates. If the server is
                            // not connected or the query throws, running stays 0 and the plain
                            // exit prompt is used.
                            running = AppData.EMPServer.WorkProcess.Count(o => o.account_code == AppData.User.ProgramCode && o.worker_id == AppData.User.UserID && !WorkProcess.FinishedStates.Contains(o.state));
                        }
                    }
                    catch { }
                    // {0:N0} formats the count with group separators, e.g. 1200 shows as 1,200.
                    string msg = running > 0 ? string.Format("진행중이거나 대기중인 작업이 {0:N0}개 있습니다.\n\n{1}를 종료하시겠습니까?", running, Program.a.ss) : string.Format("{0}를 종료하시겠습니까?", Program.a.ss);
                    if (MessageBox.Show(this, msg, "종료 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        // Cancelling leaves ClosingState false, so the next close attempt asks
                        // again.
                        e.Cancel = true;
                        return;
                    }
                }
                // Set before the shutdown steps so a re-entrant close does not prompt again. Each
                // following step has its own try/catch, so one failing step (e.g. the chat logout)
                // does not skip the later ones.
                ClosingState = true;
                SaveWindowState();
                try { chattingControl1.LogoutMQ(); } catch { }
                try { AppData.StopLAPI(); } catch { }
                try { AppData.AddEMPLog("LOGOUT", null); } catch { }
                // Hiding the tray icon explicitly keeps a stale icon from lingering in the
                // notification area after the process exits.
                notifyIcon1.Visible = false;
            }
            catch { }
        }

        /// <summary>
        /// 다음 실행 때 같은 크기/위치로 열도록 (설정 useSaveLastScreen 이 읽는다)
        /// </summary>
        private void SaveWindowState()
        {
            try
            {
                // The state is always written, but size and location only when Normal, so closing
                // while maximized or minimized keeps the geometry saved by an earlier session.
                EMPLicense.INI.WriteIni("FormWindowState", this.WindowState.ToString());
                if (this.WindowState == FormWindowState.Normal)
                {
                    EMPLicense.INI.WriteIni("ScreenSizeWidth", this.Size.Width);
                    EMPLicense.INI.WriteIni("ScreenSizeHeight", this.Size.Height);
                    EMPLicense.INI.WriteIni("ScreenLocationPointX", this.Location.X);
                    EMPLicense.INI.WriteIni("ScreenLocationPointY", this.Location.Y);
                }
            }
            catch { }
        }

        /// <summary>
        /// Only server mode hides to the tray; in client mode minimizing behaves normally and the
        /// tray icon is not shown here.
        /// </summary>
        private void mainForm_Resize(object sender, EventArgs e)
        {
            try
            {
                // 서버모드는 최소화하면 트레이로 숨긴다
                if (this.WindowState == FormWindowState.Minimized && Program.serverMode)
                {
                    this.Hide();
                    notifyIcon1.Visible = true;
                    notifyIcon1.ShowBalloonTip(3000);
                }
            }
            catch { }
        }

        /// <summary>
        /// Shared by the tray double-click and the tray menu item: Show brings back the hidden
        /// window, then a minimized window is returned to Normal before activating so it actually
        /// appears in front.
        /// </summary>
        private void RestoreFromTray()
        {
            this.Show();
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            this.Activate();
            this.BringToFront();
        }

        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            // A single left click only activates a window that is already visible; restoring a
            // hidden window needs the double-click or the menu item.
            if (e != null && e.Button == MouseButtons.Left && this.Visible)
            {
                this.Activate();
            }
        }

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            RestoreFromTray();
        }

        private void aMP열기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RestoreFromTray();
        }

        /// <summary>
        /// 끝내기. sender 가 "DONTQ" 면 묻지 않고 끝낸다 (중복로그인 처리).
        /// </summary>
        public void 끝내기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Queued through InvokeAsync so this can be called from a non-UI thread, such as the
            // duplicate-login handling; sender is captured and checked inside the queued action.
            this.InvokeAsync(c =>
            {
                try
                {
                    // Setting ClosingState before Close makes mainForm_FormClosing skip the
                    // confirmation prompt.
                    if (Convert.ToString(sender) == "DONTQ")
                    {
                        ClosingState = true;
                    }
                    this.Close();
                }
                catch { }
            });
        }

        private void CloseAMPBT_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 리본 탭을 누르면 같은 이름의 작업 탭을 연다 (리본 탭 Tag: home, prod, order, cs, stats, beldaro, payback, work)
        /// </summary>
        private void c1Ribbon1_SelectedTabChanged(object sender, EventArgs e)
        {
            try
            {
                // Ignored while the form is still initializing, when selecting a tab would
                // otherwise open work tabs too early.
                if (InitializeComponentLoading) return;
                RibbonTab tab = c1Ribbon1.SelectedTab;
                // A null tab or empty Tag yields "" and nothing opens; reselecting the tab already
                // shown (NowTab) does not reopen it.
                string p = tab == null ? "" : Convert.ToString(tab.Tag);
                if (!string.IsNullOrEmpty(p) && p != NowTab)
                {
                    ShowTab(p);
                }
            }
            catch { }
        }

        private void c1SuperTooltip1_LinkClicked(object sender, C1.Win.C1SuperTooltip.C1SuperLabelLinkClickedEventArgs e)
        {
            try
            {
                AppData.DoLinkAction(e.HRef);
            }
            catch { }
        }

        #endregion

        #region 상태줄

        /// <summary>
        /// 10초마다: 현재 시각, 작업서버/DB 연결 상태
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // Shows local time minus the measured offset: if this PC runs 90 seconds ahead,
                // _networkTimeTurm is 90 and a local 10:01:30 is displayed as 10:00.
                NowTime2.Text = DateTime.Now.AddSeconds(-_networkTimeTurm).ToString("MM/dd HH:mm");
                SetServerStatus();
            }
            catch { }
        }

        /// <summary>
        /// 상태줄의 작업서버 표시 (연결 주소 또는 연결안됨)
        /// </summary>
        public void SetServerStatus()
        {
            // The connection check and label writes run inside the UI-thread action, so this can
            // be called from any thread.
            this.InvokeAsync(c =>
            {
                try
                {
                    bool ws = AppData.CheckWSConnected();
                    STWSConn.Text = ws ? string.Format("작업서버 {0}", AppData.User.WorkServerLabel) : "작업서버 연결안됨";
                    STWSConn.ToolTip = string.Format("작업서버: {0}\nDB: {1}\n(클릭: 작업서버 연결관리)", ws ? AppData.User.WorkServerLabel : "연결안됨", AppData.User.DBServerLabel);
                }
                catch { }
            });
        }

        /// <summary>
        /// 진행중 작업 보기 버튼에 이 사용자의 진행/대기 작업 수
        /// </summary>
        public void SetWorkCountLabel()
        {
            // Both counts stay 0 when disconnected or on error, so the button then reads "진행 0 /
            // 대기 0"; RunningWorkCount is only updated after a successful read.
            int running = 0, waiting = 0;
            try
            {
                if (AppData.CheckWSConnected())
                {
                    // Filtered by account code and worker id, so only jobs of this user count.
                    var works = AppData.EMPServer.WorkProcess.Where(o => o.account_code == AppData.User.ProgramCode && o.worker_id == AppData.User.UserID).ToList();
                    // Running counts exactly the four in-flight states listed here; jobs in any
                    // other state count toward neither number.
                    running = works.Count(o => o.state == "진행중" || o.state == "시작중" || o.state == "종료중" || o.state == "완료중");
                    waiting = works.Count(o => o.state == "대기");
                    AppData.User.RunningWorkCount = running;
                }
            }
            catch { }
            this.InvokeAsync(c =>
            {
                try
                {
                    ribbonButton11.Text = string.Format("진행 {0:N0} / 대기 {1:N0}", running, waiting);
                }
                catch { }
            });
        }

        /// <summary>
        /// 전체 작업 진행률 (끝나지 않은 작업들의 평균 진행률)
        /// </summary>
        public void SetWorkProgress()
        {
            // The default 100 means nothing is pending; it is used when disconnected, on error,
            // and when no unfinished job exists.
            int percent = 100;
            try
            {
                if (AppData.CheckWSConnected())
                {
                    // Unlike the count label, this average covers every worker in the account, not
                    // just this user.
                    var works = AppData.EMPServer.WorkProcess.Where(o => o.account_code == AppData.User.ProgramCode && !WorkProcess.FinishedStates.Contains(o.state)).ToList();
                    // The int cast truncates: jobs at 30 and 45 percent average 37.5 and show 37%.
                    // The empty case is guarded because Average throws on an empty sequence.
                    percent = works.Count == 0 ? 100 : (int)works.Average(o => o.percent);
                }
            }
            catch { }
            this.InvokeAsync(c =>
            {
                try
                {
                    // Maximum is set before Value so a value of 100 is always inside the range.
                    STAllWorkProgress.Maximum = 100;
                    STAllWorkProgress.Value = percent;
                    STAllWorkProgress.ToolTip = string.Format("전체 작업 진행률 {0}%", percent);
                }
                catch { }
            });
            // One call refreshes both the progress bar and the job-count button.
            SetWorkCountLabel();
        }

        /// <summary>
        /// 상태줄의 선택 건수 글
        /// </summary>
        public void SetSelectDataCntText(string text)
        {
            this.InvokeAsync(c =>
            {
                try
                {
                    // Null or empty text shows "-" instead of a blank label.
                    get_SelectDataCnt.Text = string.IsNullOrEmpty(text) ? "-" : text;
                }
                catch { }
            });
        }

        #endregion

        #region 시각 동기화

        /// <summary>
        /// 이 PC 시각이 AMP 서버 시각보다 빠른 초 (느리면 음수)
        /// </summary>
        public static double NetworkTimeTurm()
        {
            // Positive means this PC is ahead; it stays 0 until the first successful sync.
            return _networkTimeTurm;
        }

        /// <summary>
        /// AMP 서버 시각을 받아 차이를 잰다. 서버모드면 PC 시각도 맞춘다.
        /// </summary>
        private void TimeSyncBG_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the BackgroundWorker thread; the web call blocks, so before and after
            // bracket the round trip.
            DateTime before = DateTime.Now;
            string res = AppData.AmpWeb.GetKoreaStandardTime(AppData.User.AMPKey);
            DateTime after = DateTime.Now;
            DateTime server;
            // Parsed with the invariant culture and read as local time. An unparsable reply
            // throws, which reaches RunWorkerCompleted as e.Error and leaves the previous offset
            // in place.
            if (!DateTime.TryParse(res, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out server))
            {
                throw new Exception("서버 시각을 읽을 수 없습니다. (" + res + ")");
            }
            // 요청 왕복 시간의 절반만큼 서버 시각이 지났다고 본다
            DateTime localAtServer = before.AddTicks((after - before).Ticks / 2);
            // Example: sent at 10:00:00.000, answered at 10:00:00.400, midpoint 10:00:00.200; a
            // server time of 10:00:00.000 gives turm = +0.2 seconds.
            double turm = (localAtServer - server).TotalSeconds;
            // Only server mode corrects the PC clock, and only beyond one second, so small jitter
            // never triggers SetSystemTime.
            if (Program.serverMode && Math.Abs(turm) > 1d)
            {
                try
                {
                    // The corrected local time is converted to UTC because SetSystemTime takes a
                    // UTC SYSTEMTIME.
                    DateTime utc = DateTime.Now.AddSeconds(-turm).ToUniversalTime();
                    SYSTEMTIME st = new SYSTEMTIME
                    {
                        wYear = (ushort)utc.Year, wMonth = (ushort)utc.Month, wDay = (ushort)utc.Day, wDayOfWeek = (ushort)utc.DayOfWeek,
                        wHour = (ushort)utc.Hour, wMinute = (ushort)utc.Minute, wSecond = (ushort)utc.Second, wMilliseconds = (ushort)utc.Millisecond,
                    };
                    // SetSystemTime returns nonzero on success; the PC then matches the server and
                    // the stored offset becomes 0. On failure the measured offset is kept, so the
                    // displayed clock is still corrected.
                    if (SetSystemTime(ref st) != 0)
                    {
                        turm = 0d;
                    }
                }
                catch { }
            }
            // Returned as a boxed double, which RunWorkerCompleted checks with "is double".
            e.Result = turm;
        }

        private void TimeSyncBG_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // A failed sync keeps the old _networkTimeTurm and only puts the error message in
                // the tooltip.
                if (e.Error == null && e.Result is double)
                {
                    _networkTimeTurm = (double)e.Result;
                    NowTime2.ToolTip = string.Format("서버 시각과 {0:N0}초 차이 (클릭: 다시 맞추기)", _networkTimeTurm);
                }
                else if (e.Error != null)
                {
                    NowTime2.ToolTip = "서버 시각 확인 실패: " + e.Error.Message;
                }
                // Refreshes the clock right away with the new offset instead of waiting for the
                // next timer tick.
                timer1_Tick(null, null);
            }
            catch { }
        }

        private void NowTime2_Click(object sender, EventArgs e)
        {
            try
            {
                // The IsBusy check avoids the InvalidOperationException RunWorkerAsync throws when
                // the worker is already running, so repeated clicks during a sync do nothing.
                if (!TimeSyncBG.IsBusy)
                {
                    TimeSyncBG.RunWorkerAsync(DateTime.Now);
                }
            }
            catch { }
        }

        #endregion

        #region 화면 배율

        /// <summary>
        /// 그리드 글꼴/칸 배율 (0.8 ~ 1.5). 그리드들이 User.ZoomModeChanged 로 받는다.
        /// </summary>
        public void ZoomMode(double pct)
        {
            try
            {
                // Zero or negative input falls back to 100%.
                if (pct <= 0) pct = 1d;
                // Tag holds the current factor; ZoomMode_UpDown and the drop-down read it back.
                ZoomModeBt.Tag = pct;
                // e.g. a factor of 1.2 shows as "120%".
                ZoomModeBt.Text = string.Format("{0}%", Math.Round(pct * 100));
                EMPLicense.INI.WriteIni("ZOOMMODE", pct);
                if (AppData.User != null && AppData.User.pct != pct)
                {
                    AppData.User.pct = pct;
                }
            }
            catch { }
        }

        /// <summary>
        /// Ctrl + / Ctrl - : 한 단계 크게/작게
        /// </summary>
        public void ZoomMode_UpDown(bool up)
        {
            // Tag is null before the first ZoomMode call and is then treated as 1.0.
            double cur = Convert.ToDouble(ZoomModeBt.Tag ?? 1d);
            // Snaps to the nearest step: a current 1.3 is 0.1 from 1.2 and 0.2 from 1.5, so idx
            // becomes 2.
            int idx = Array.IndexOf(ZoomSteps, ZoomSteps.OrderBy(o => Math.Abs(o - cur)).First());
            // Clamped at both ends: up from 1.5 stays at 1.5, down from 0.8 stays at 0.8; up from
            // 1.3 (index 2) gives 1.5.
            idx = Math.Max(0, Math.Min(ZoomSteps.Length - 1, idx + (up ? 1 : -1)));
            ZoomMode(ZoomSteps[idx]);
        }

        private void ZoomMode_Click(object sender, EventArgs e)
        {
            try
            {
                // Each zoom menu item carries its factor in Tag, parsed with the invariant culture
                // so "1.2" reads the same whatever the PC's decimal separator.
                ZoomMode(Convert.ToDouble(((RibbonItem)sender).Tag, CultureInfo.InvariantCulture));
            }
            catch { }
        }

        /// <summary>
        /// 배율 버튼: 100% 로 되돌린다
        /// </summary>
        private void ZoomModeBt_Click(object sender, EventArgs e)
        {
            ZoomMode(1d);
        }

        private void ZoomModeBt_DropDown(object sender, EventArgs e)
        {
            try
            {
                double cur = Convert.ToDouble(ZoomModeBt.Tag ?? 1d);
                foreach (RibbonItem item in ZoomModeBt.Items)
                {
                    double v = Convert.ToDouble(item.Tag, CultureInfo.InvariantCulture);
                    string label = string.Format("{0}%", Math.Round(v * 100));
                    // The 0.001 tolerance marks the current step even when the stored factor
                    // differs slightly through floating-point rounding.
                    item.Text = Math.Abs(v - cur) < 0.001 ? "● " + label : label;
                }
            }
            catch { }
        }

        #endregion

        #region 검색어

        /// <summary>
        /// 검색어 입력칸에 지난 검색어(INI iniKey, 최근 30개) 목록을 넣는다
        /// </summary>
        public void SetKeywordAutoComplete(RibbonComboBox box, string iniKey)
        {
            this.InvokeAsync(c =>
            {
                try
                {
                    // The typed text is kept across the item reload so rebuilding the list does
                    // not lose what the user entered.
                    string text = box.Text;
                    box.Items.Clear();
                    // Empty entries and duplicates are dropped; the remaining order follows the
                    // INI list.
                    foreach (string s in EMPLicense.INI.ReadStringsIni(iniKey, "").Where(o => !string.IsNullOrEmpty(o)).Distinct())
                    {
                        box.Items.Add(new RibbonButton { Text = s });
                    }
                    box.AutoCompleteMode = ComboBoxAutoCompleteMode.Suggest;
                    box.Text = text;
                }
                catch { }
            });
        }

        /// <summary>
        /// 지난 검색어 목록 비우기 (환경설정의 검색어 기록 삭제)
        /// </summary>
        public void SetKeywordAutoDelete()
        {
            this.InvokeAsync(c =>
            {
                // Only the drop-down lists of the three keyword boxes are cleared, each in its own
                // try/catch so one failure does not stop the others.
                foreach (RibbonComboBox box in new[] { ProdKeyword, OrderKeyword, CSKeyword })
                {
                    try { box.Items.Clear(); } catch { }
                }
            });
        }

        /// <summary>
        /// 검색 초기화 뒤 공통 처리: 선택 건수와 상태 글을 비우고 검색어 칸에 커서
        /// </summary>
        public void SearchInitUI()
        {
            this.InvokeAsync(c =>
            {
                try
                {
                    SetSelectDataCntText("");
                    AppData.ShowStatusMsg();
                    // Only the prod, order and cs tabs have a keyword box; on other tabs only the
                    // count and status message are reset.
                    RibbonComboBox box = NowTab == "prod" ? ProdKeyword : NowTab == "order" ? OrderKeyword : NowTab == "cs" ? CSKeyword : null;
                    if (box != null)
                    {
                        box.Text = "";
                    }
                }
                catch { }
            });
        }

        #endregion

        #region 사용자

        /// <summary>
        /// 사용자 등급/요금제에 맞는 리본 탭과 버튼만 보이게 한다
        /// </summary>
        public void ApplyUserLevelUI()
        {
            this.InvokeAsync(c =>
            {
                try
                {
                    // A null level becomes "", which counts as a non-customer. Customers (거래처/공급처)
                    // see only the order tab among the main tabs, plus the beldaro tab when
                    // beldaroCustom is set.
                    string level = AppData.User.AMPUserLevel ?? "";
                    bool customer = level == "거래처" || level == "공급처";
                    MainProdTab.Visible = !customer && AppData.CheckVersion(2);
                    MainOrderTab.Visible = true;
                    MainCSTab.Visible = !customer;
                    MainStatsTab.Visible = !customer;
                    // For non-customers the payback and beldaro tabs are mutually exclusive:
                    // beldaroCustom swaps one for the other.
                    MainPayBackTab.Visible = !customer && !AppData.User.beldaroCustom;
                    MainBeldaroTab.Visible = AppData.User.beldaroCustom;
                    MainWorkTab.Visible = !customer;
                    WorkAllUserBT.Visible = AppData.User.SaveWorkLog;
                    QScrapBT.Visible = !customer;
                    rgAgree.Visible = !customer;
                    ChatButton.Visible = !customer;
                }
                catch { }
            });
        }

        /// <summary>
        /// 서비스 만료일 확인: 7일 안이면 미리 알림 (만료면 이어서 불리는 CheckUserPayType 이 연장 안내를 한 번 띄운다)
        /// </summary>
        public void CheckUserServiceEdate()
        {
            try
            {
                // Alerts only when 0 <= endDateDay < 7 and not in server mode; negative days
                // (expired) are left to CheckUserPayType.
                if (AppData.User.endDateDay >= 0 && AppData.User.endDateDay < 7 && !Program.serverMode)
                {
                    // The key holds the program code and today's date, so the notice shows at most
                    // once per day per program on this PC. The flag is written before showing, so
                    // a failed display is not retried that day.
                    string key = string.Format("EdateAlert{0}{1}", AppData.User.ProgramCode, DateTime.Today.ToString("yyyyMMdd"));
                    if (Convert.ToString(EMPLicense.INI.ReadIni(key, "")) != "1")
                    {
                        EMPLicense.INI.WriteIni(key, "1");
                        // Math.Floor drops the fraction: 6.7 days left shows as 6일.
                        this.InvokeAsync(c => MessageBox.Show(this, string.Format("{0} 사용기간이 {1:N0}일 남았습니다.\n\n서비스 기간을 연장하여 주십시오.", AppData.User.ProgramLabel, Math.Floor(AppData.User.endDateDay)), "서비스 만료 예정 안내", MessageBoxButtons.OK, MessageBoxIcon.Information));
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 이 기능을 쓸 수 있는 요금제(프로그램 등급 needLevel 이상)이고 사용기간 안인지. 아니면 ShowMessage 일 때 안내
        /// (사용기간이 끝났으면 결제 안내). 시작할 때는 인자 없이 부른다. BigSeller 는 모든 등급의 기능을 쓰고, 그 밖에 숫자가 아닌 등급은 등급 확인을 통과하지 못한다.
        /// </summary>
        public bool CheckUserPayType(bool ShowMessage = true, double needLevel = 1d)
        {
            double level;
            string pl = AppData.User.ProgramLevel ?? "";
            // e.g. "2" parses to 2.0; "BigSeller" gets needLevel and passes any level check; any
            // other text becomes 0 and fails whenever needLevel is above 0.
            if (!double.TryParse(pl, NumberStyles.Any, CultureInfo.InvariantCulture, out level))
            {
                level = pl == "BigSeller" ? needLevel : 0d;
            }
            // Expiry is checked first, so an expired account gets the payment flow rather than the
            // plan message and is refused whatever its level.
            if (AppData.User.endDateDay < 0)
            {
                // RunOnUi waits for the action, so with ShowMessage this returns only after the
                // payment check has finished on the UI thread.
                if (ShowMessage) RunOnUi(() => AppData.CheckEDateAndPay());
                return false;
            }
            if (level < needLevel)
            {
                if (ShowMessage)
                {
                    RunOnUi(() => MessageBox.Show(this, string.Format("사용하시는 {0} 요금제에서는 이용하실 수 없는 기능입니다.\n\n요금제 변경 후 이용하여 주십시오.", AppData.User.ProgramLabel), "요금제 안내", MessageBoxButtons.OK, MessageBoxIcon.Information));
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// UI 스레드에서 (작업 스레드에서 불려도) 실행하고 끝날 때까지 기다린다
        /// </summary>
        private void RunOnUi(Action a)
        {
            // Invoke is synchronous, unlike the InvokeAsync used elsewhere, so the caller
            // continues only after the action ends; before the handle exists the action runs
            // directly on the calling thread.
            if (this.IsHandleCreated && this.InvokeRequired) this.Invoke(a);
            else a();
        }

        /// <summary>
        /// 이용약관 동의 확인 (사용자별 한 번). 동의하지 않으면 끝낸다. force 면 약관만 다시 보여준다.
        /// </summary>
        public bool ConfirmAgreement(bool force)
        {
            try
            {
                // Agreement is remembered per program code and user id in the INI with the value
                // "Y".
                string key = string.Format("Agreement_{0}_{1}", AppData.User.ProgramCode, AppData.User.UserID);
                bool agreed = Convert.ToString(EMPLicense.INI.ReadIni(key, "")) == "Y";
                if (agreed && !force) return true;

                string url = Program.a.buHelpWeb + "/help_preview.html?solution=EMP&no=agreement";
                // Users who already agreed (force) get an OK-only box whose answer is ignored;
                // others get Yes/No.
                DialogResult r = MessageBox.Show(this,
                    string.Format("{0} 이용약관\n\n{1}\n\n위 주소의 이용약관 및 개인정보 처리방침에 동의하십니까?", Program.a.ss, url),
                    "이용약관 동의", agreed ? MessageBoxButtons.OK : MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (agreed) return true;
                if (r == DialogResult.Yes)
                {
                    EMPLicense.INI.WriteIni(key, "Y");
                    return true;
                }
                // Any answer other than Yes exits without the close prompt through the "DONTQ"
                // path.
                끝내기ToolStripMenuItem_Click("DONTQ", null);
                return false;
            }
            catch
            {
                // If reading the INI or showing the box throws, start-up continues as if the user
                // had agreed.
                return true;
            }
        }

        /// <summary>
        /// 이 PC 정보(OS, 프로그램 버전)를 하루 한 번 AMP 에 남긴다
        /// </summary>
        public void CheckSMLogAsync()
        {
            // Runs off the UI thread so the web call does not hold up the form.
            Thread t = new Thread(() =>
            {
                try
                {
                    string key = string.Format("SMLog{0}{1}", AppData.User.ProgramCode, AppData.User.UserID);
                    string today = DateTime.Today.ToString("yyyyMMdd");
                    // The INI keeps the last logged day; a same-day entry skips the call. The date
                    // is written only after UserOsLogging returns, so a failed call is tried again
                    // on the next run.
                    if (Convert.ToString(EMPLicense.INI.ReadIni(key, "")) == today) return;
                    // Pipe-separated: OS version, machine name, bitness, app version, and server
                    // or client mode.
                    string os = string.Format("{0}|{1}|{2}bit|{3}|{4}", Environment.OSVersion, Environment.MachineName, Environment.Is64BitOperatingSystem ? 64 : 32, AppData.Version, Program.serverMode ? "server" : "client");
                    AppData.AmpWeb.UserOsLogging(AppData.User.ProgramCode, AppData.User.UserID, os);
                    EMPLicense.INI.WriteIni(key, today);
                }
                catch { }
            });
            t.SetApartmentState(Program.DefState);
            t.Start();
        }

        #endregion

        #region 리본 버튼

        /// <summary>
        /// SCM 접속 메뉴: 고른 판매처 아이디로 판매처 관리자 화면 자동 로그인
        /// </summary>
        private void DoScmLogin(object sender, EventArgs e)
        {
            try
            {
                // The menu item's Tag must be a SiteIdData with a site code; otherwise the click
                // does nothing.
                SiteIdData data = ((RibbonItem)sender).Tag as SiteIdData;
                if (data == null || string.IsNullOrEmpty(data.site_code)) return;
                // An empty site_id matches the first registered mall with that site code;
                // otherwise both code and id must match.
                DMall mall = AppData.User.Malls.FirstOrDefault(o => o.Code == data.site_code && (string.IsNullOrEmpty(data.site_id) || o.ID == data.site_id));
                if (mall == null)
                {
                    MessageBox.Show("등록된 판매처 아이디가 아닙니다.", "SCM 접속");
                    return;
                }
                AppData.StartSCM(mall, LORROLIN.MovePageType.None, null);
            }
            catch { }
        }

        private void ConfigDialogBT_Click(object sender, EventArgs e)
        {
            AppData.OpenConfigDialog("");
        }

        private void ServerManagerBT_Click(object sender, EventArgs e)
        {
            // The status bar is refreshed only when the manager dialog returns OK.
            if (AppData.OpenWSMng() == DialogResult.OK)
            {
                SetServerStatus();
            }
        }

        #endregion

        #region 채팅 / 알림

        /// <summary>
        /// 읽지 않은 채팅 수 (채팅창 버튼 글에 보인다)
        /// </summary>
        public int NonReadChatMsg
        {
            get { return _NonReadChatMsg; }
            set
            {
                // Negative values clamp to 0; the button shows "채팅(n)" only for n > 0.
                _NonReadChatMsg = value < 0 ? 0 : value;
                this.InvokeAsync(c =>
                {
                    try
                    {
                        ChatButton.Text = _NonReadChatMsg > 0 ? string.Format("채팅({0})", _NonReadChatMsg) : "채팅";
                    }
                    catch { }
                });
            }
        }

        /// <summary>
        /// 채팅창 열고 닫기
        /// </summary>
        private void ChatButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Panel1Collapsed true means the chat panel is hidden, so show is true when
                // opening; opening also resets the unread count.
                bool show = MainLayout.Panel1Collapsed;
                MainLayout.Panel1Collapsed = !show;
                ChatButton.Pressed = show;
                if (show)
                {
                    NonReadChatMsg = 0;
                }
            }
            catch { }
        }

        /// <summary>
        /// 채팅이 왔을 때: 창이 닫혀 있으면 안 읽은 수를 올리고 소리/알림
        /// </summary>
        private void chattingControl1_OnArrivedChat(MQType type, string text, bool byme)
        {
            try
            {
                // The user's own messages never count as unread.
                if (byme) return;
                // Counts when the chat panel is hidden or the window lacks focus, so an open panel
                // in a background window still raises the count and the alerts.
                if (MainLayout.Panel1Collapsed || !this.ContainsFocus)
                {
                    NonReadChatMsg = NonReadChatMsg + 1;
                    try
                    {
                        if (sb != null) sb.Play();
                    }
                    catch { }
                    // The pop-up also needs ConfigRow.usePopup1, while the sound plays whenever sb
                    // is set.
                    if (AppData.ConfigRow != null && AppData.ConfigRow.usePopup1)
                    {
                        MsnPopupStart("새 메세지", text, null);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 오른쪽 아래 알림창. onClick 이 있으면 알림창을 눌렀을 때 부른다 (없으면 AppData.GoFromMSN).
        /// </summary>
        public void MsnPopupStart(string title, string msg, Action onClick)
        {
            this.InvokeAsync(c =>
            {
                try
                {
                    // Recreated when missing or disposed, so a pop-up the user closed can be shown
                    // again.
                    if (msnPopup1 == null || msnPopup1.IsDisposed)
                    {
                        msnPopup1 = new MsnPopup();
                    }
                    msnPopup1.ShowPopup(title, msg, onClick ?? AppData.GoFromMSN);
                }
                catch { }
            });
        }

        /// <summary>
        /// 시간제한 확인창: Tag = { 제한초, 기본버튼 }. 시간이 지나면 기본버튼으로 닫는다.
        /// </summary>
        private void TaskDialogAutoClose_TimerTick(object sender, TaskDialogTimerTickEventArgs e)
        {
            try
            {
                C1TaskDialog dl = (C1TaskDialog)sender;
                object[] tag = dl.Tag as object[];
                // tag[0] is the limit in seconds, 60 without an object[] Tag. TickCount is
                // milliseconds since the dialog opened: with a 60-second limit and TickCount
                // 45,500, left is 60 - 45 = 15.
                int limit = tag != null ? Convert.ToInt32(tag[0]) : 60;
                int left = limit - e.TickCount / 1000;
                dl.FooterText = string.Format("{0}초 후에 자동으로 닫힙니다.", Math.Max(left, 0));
                if (left <= 0)
                {
                    // 부른 쪽(AppData.DoConfirm)이 정한 기본버튼으로 닫힌다
                    dl.Close();
                }
            }
            catch { }
        }

        /// <summary>
        /// 중복로그인 확인/대기창: 30초 안에 답하지 않으면 상대방을 허용하고 내가 끝낸다 (ExitMe)
        /// </summary>
        private void TaskDialogDupLoginConfirm_TimerTick(object sender, TaskDialogTimerTickEventArgs e)
        {
            try
            {
                const int limit = 30;
                C1TaskDialog dl = (C1TaskDialog)sender;
                // e.g. TickCount 12,300 ms leaves 30 - 12 = 18 seconds.
                int left = limit - e.TickCount / 1000;
                dl.FooterText = string.Format("{0}초내에 응답하지 않으시면 상대방을 허용하고 내가 종료합니다.", Math.Max(left, 0));
                if (left <= 0)
                {
                    // On timeout this presses the custom button named "ExitMe" by its caption, so
                    // the same path as a user click runs; if no such button exists, First throws
                    // and the catch below ends the tick.
                    ClickTaskDialogButton(dl, dl.CustomButtons.First(o => o.Name == "ExitMe").Text);
                }
            }
            catch { }
        }

        /// <summary>
        /// 열려 있는 확인창에서 글이 text 인 단추를 누른다
        /// </summary>
        private static void ClickTaskDialogButton(C1TaskDialog dl, string text)
        {
            // Works on a copied list because a button click can close forms and change OpenForms
            // during the loop. The dialog window is found by matching its caption to WindowTitle,
            // and the first matching window holding such a button is used.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f.Text != dl.WindowTitle) continue;
                Button b = FindButton(f, text);
                if (b != null)
                {
                    b.PerformClick();
                    return;
                }
            }
        }

        /// <summary>
        /// Depth-first search through nested controls; returns the first Button whose text equals
        /// text, or null if none does.
        /// </summary>
        private static Button FindButton(Control parent, string text)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is Button && c.Text == text) return (Button)c;
                Button b = FindButton(c, text);
                if (b != null) return b;
            }
            return null;
        }

        #endregion
    }
}
