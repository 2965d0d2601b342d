using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Chart;
using CommonData;
using System.Threading;
using NPOI.SS.Formula.Functions;
using C1.Win.C1Command;
using CommonLib;
using System.Net.Json;
using System.Drawing;
using C1.Win.C1FlexGrid;
using MySql.Data.MySqlClient;
using C1.C1Preview;
using C1.Win.C1Preview;
using System.IO.Compression;
using C1.Win.C1Ribbon;
using kr = EMP.kr;
using System.ComponentModel.Design;
using NCalc;
using EMPRunner;
using Yogesh.Extensions;
using EMP.kr.co.fenralix.amp;
using System.ServiceModel;
using System.ServiceModel.Channels;


namespace EMP
{
    public partial class mainForm : C1RibbonForm
    {
        /// <summary>
        /// Ctrl+Alt+Shift+G opens the import dialog. Zoom responds to both the numpad and
        /// main-keyboard plus/minus keys with Ctrl held. F10 to F12 act regardless of modifiers.
        /// Exceptions are swallowed so a failing shortcut never leaves this event.
        /// </summary>
        private void mainForm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    case Keys.G:
                        if (e.Control && e.Alt && e.Shift)
                        {
                            using (DBImportEMP f = new DBImportEMP())
                            {
                                f.ShowDialog(this);
                            }

                            e.Handled = true;

                        }
                        break;
                    case Keys.Add:
                    case Keys.Oemplus:
                        if (e.Control)
                        {
                            ZoomMode_UpDown(true);
                            e.Handled = true;
                        }
                        break;
                    case Keys.Subtract:
                    case Keys.OemMinus:
                        if( e.Control)
                        {
                            ZoomMode_UpDown(false);
                            e.Handled = true;
                        }
                        break;
                    case Keys.F12:
                        ShowSCMOpen();
                        e.Handled = true;
                        break;
                    case Keys.F11:
                        ShowQuickSearch();
                        e.Handled = true;
                        break;
                    case Keys.F10:
                        // The handler ignores sender and e, so F10 can call it with nulls. It
                        // still returns early while QScrapBT is hidden.
                        QScrapBT_Click(null,null);
                        e.Handled = true;
                        break;
                }
            }
            catch
            {
            }
        }

        public void ShowQuickSearch()
        {
            try
            {
                ribbonTextBox2.TextBox.Focus();
            }
            catch
            {
            }
        }

        public void ShowSCMOpen()
        {
            try
            {
                if (SCM접속.Visible && SCM접속.Enabled)
                {
                    SCM접속.DroppedDown = true;
                }
            }
            catch
            {
            }
        }


        public void QScrapBT_Click(object sender, EventArgs e)
        {
            try
            {
                if (!QScrapBT.Visible) return;
                if (AppData.User.MemberID == "demo_member") return;

                // Waits once for 1.5 s while the mall list is still loading from the API, then
                // checks whatever the list holds at that point.
                if (AppData.isLoadingGetAllMallsFromAPI)
                {
                    Thread.Sleep(1500);
                }
                // At least one mall must have a Code and either AutoOrder or AutoCs set to
                // something other than "0".
                if (AppData.User.Malls.Where(o => (!o.AutoOrder.Equals("0") || !o.AutoCs.Equals("0")) && !string.IsNullOrEmpty(o.Code)).Count() == 0)
                {
                    MessageBox.Show("죄송합니다. 현재 쇼핑몰 계정이 설정되어 있지 않습니다.\r\n\r\n먼저 환경설정 > 사이트ID/PW 탭에서 관리하실 쇼핑몰 계정을 추가해 주십시오.");
                    return;
                }

                // Opens the quick-scrap settings if the QTConfigCompleted key is empty, or if all
                // six quick order and inquiry flags are off.
                if (Convert.ToString(CommonData.INI.ReadIni("QTConfigCompleted", "")) == "" ||
                    (Convert.ToString(CommonData.INI.ReadIni("QTConfigCompleted", "")) != "" &&
                    !AppData.ConfigRow.useQOrder1 &&
                    !AppData.ConfigRow.useQOrder2 &&
                    !AppData.ConfigRow.useQOrder3 &&
                    !AppData.ConfigRow.useQCS1 &&
                    !AppData.ConfigRow.useQCS2 &&
                    !AppData.ConfigRow.useQCS3))
                {
                    MessageBox.Show("퀵수집을 위한 항목을 설정하여 주십시오.\r\n\r\n확인 버튼을 클릭하시면 퀵수집 설정 창으로 자동 이동 합니다.", "퀵수집 항목 설정 필요");
                    AppData.OpenConfigDialog("QuickScrap");
                    return;
                }

                // The confirmation lists only the enabled tasks; disabled ones leave empty slots
                // in the message.
                if (!AppData.DoConfirm(string.Format("관리 중인 사이트의 주문/문의 작업을 빠르게 수집 하시겠습니까?\r\n다음의 작업이 즉시 실행 됩니다. (변경을 원하시면 환경설정 > 퀵수집 탭을 확인하세요.)\r\n\r\n주문: {0}  {1}  {2}\r\n문의: {3}  {4}  {5}\r\n",
                    AppData.ConfigRow.useQOrder1 ? "신규주문수집" : "",
                    AppData.ConfigRow.useQOrder2 ? "주문확인" : "",
                    AppData.ConfigRow.useQOrder3 ? "주문동기화" : "",
                    AppData.ConfigRow.useQCS1 ? "신규문의수집" : "",
                    AppData.ConfigRow.useQCS2 ? "신규긴급메세지수집" : "",
                    AppData.ConfigRow.useQCS3 ? "신규상품평수집" : ""), "퀵수집 바로 실행", "B20140416", true)) return;



                // Reached only after the visibility, demo-member, mall, settings and confirmation
                // checks have all passed.
                AppWork.DoQuickScrap();

            }
            catch
            {
            }
        }



        #region [ UI ]

        
        #region [ Button Event ]
        #endregion





        private void InitUIBy()
        {

        }
        #endregion [ UI ]


        /// <summary>
        /// Runs on the UI thread through InvokeAsync. The page argument is replaced, so the
        /// caller's value is ignored. The home tab is built only on the first call, and later calls
        /// only switch the view.
        /// </summary>
        public void CreateHomeTab(C1DockingTabPage page, string p, string arg1, string arg2, bool fromFormLoad = false)
        {
            this.InvokeAsync((c) =>
            {
                if (tabHome2 == null)
                {
                    this.SuspendLayout();
                    // When called from form load, tab switching is skipped in both places.
                    if(!fromFormLoad) VisibleTab("loading");

                    page = new C1DockingTabPage();
                    page.Name = p;
                    page.Name = p;
                    tabHome2 = new TabHomeWeb();
                    tabHome2.Dock = DockStyle.Fill;
                    tabHome2.Parent = page;
                    mainTab.TabPages.Add(page);
                    this.ResumeLayout(true);
                }

                if(!fromFormLoad) VisibleTab(p);

                // Any other arg1 leaves the current home view unchanged. For QnaDetail, arg2 is
                // appended as the csNumber query value.
                switch (arg1)
                {
                    case "Qna":
                        tabHome2.ChangeHomeWeb("7-1");
                        break;
                    case "QnaDetail":
                        tabHome2.ChangeHomeWeb("7-2", "&csNumber=" + arg2);
                        break;
                    case "AddQna":
                        tabHome2.AddQna(arg2);
                        break;
                }
            });
        }

       
        /// <summary>
        /// The home menu handlers rely on CreateHomeTab having already created tabHome2.
        /// </summary>
        private void home_m1_Click(object sender, EventArgs e)
        {
            tabHome2.ChangeHomeWeb("1");
        }

        private void home_m2_Click(object sender, EventArgs e)
        {
            // Both the pay/expiry check and the version check must pass before the schedule view
            // opens.
            if (!AppData.CheckEDateAndPay())
                return;
            if (!AppData.CheckVersionAndPay(2, "일정관리"))
                return;

            tabHome2.ChangeHomeWeb("2");
        }

        public void home_m3_Click(object sender, EventArgs e)
        {
            // The "EMP A" program version gets view "3-2" instead of "3".
            tabHome2.ChangeHomeWeb(AppData.User.ProgramVersion == "EMP A" ? "3-2" : "3");
            
        }

        private void home_m4_Click(object sender, EventArgs e)
        {
            try
            {
                GuideForm f = new GuideForm();
                f.ShowDialog(this);
            }
            catch
            {
            }
        }

        private void home_m5_Click(object sender, EventArgs e)
        {
            tabHome2.ChangeHomeWeb("5");
        }

        private void home_m6_Click(object sender, EventArgs e)
        {
            tabHome2.ChangeHomeWeb("6");
        }

        public void home_m7_Click(object sender, EventArgs e)
        {
            tabHome2.ChangeHomeWeb("7");
        }
                
        private void home_m8_Click(object sender, EventArgs e)
        {
            tabHome2.ChangeHomeWeb("8");
        }

        public void home_MessageView(string num)
        {
            tabHome2.MessageView(num);
        }

        private void home_m9_Click(object sender, EventArgs e)
        {
            tabHome2.ChangeHomeWeb("9");
        }

        public void home_m11_Click(object sender, EventArgs e)
        {
            tabHome2.ChangeHomeWeb("11");
        }

        private void home_m13_Click(object sender, EventArgs e)
        {
            tabHome2.ChangeHomeWeb("13");
        }

        private void NoticeView()
        {
            if (Program.serverMode) return;

            // Notices are shown from a separate STA thread so that each Notice.ShowDialog blocks
            // only that thread and not the main window. Server mode never shows them.
            Thread th = new Thread(new ThreadStart(() =>
             {
                 try
                 {
                     int yyyyMMdd = int.Parse(DateTime.Now.ToString("yyyyMMdd"));

                     object readIni = EMPLicense.INI.ReadIni("noticeViewDay", null);
                     string noticeViewDay = "";
                     if (readIni != null)
                     {
                         noticeViewDay = readIni.ToString();
                         // noticeViewDay holds "number:yyyyMMdd|" entries. Entries dated before
                         // today are removed, so a daily dismissal lapses the next day.
                         foreach (string day in noticeViewDay.Split('|').ToList())
                         {
                             if (string.IsNullOrEmpty(day))
                                 continue;
                             // Each non-empty entry must contain a ':' followed by a number.
                             // Otherwise the exception aborts all notice display for this run.
                             if(int.Parse(day.Split(':').ToList()[1]) < yyyyMMdd)
                             {
                                 noticeViewDay = noticeViewDay.Replace(day + "|", "");
                             }
                         }
                         EMPLicense.INI.WriteIni("NoticeViewDay", noticeViewDay);
                     }

                     string noticeView = EMPLicense.INI.ReadIni("noticeView", "").ToString();

                     using (EMP.kr.co.fenralix.amp.AMPWebService w = new EMP.kr.co.fenralix.amp.AMPWebService())
                     {
                         string res = w.LoadStartNotice(AppData.instance.AMPKey, AppData.instance.AMPKey,
                         AppData.instance.ProgramCode, AppData.instance.UserID);

                         // An empty response or "[]" means there is nothing to show.
                         if (res != "" && res != "[]")
                         {
                             JsonArrayCollection json = (JsonArrayCollection)new JsonTextParser().Parse(res);
                             foreach (JsonObjectCollection j in json)
                             {
                                 if (string.IsNullOrEmpty(j["subject"].GetValue().ToString())) continue;
                                 //1일마다
                                 if (noticeViewDay.Contains(j["number"].GetValue().ToString() + ":" + yyyyMMdd + "|") == false
                                     && noticeView.Contains(j["number"].GetValue().ToString() + "|") == false &&
                                     j["emp_type"].GetValue().ToString().Contains(AppData.User.ProgramVersion))
                                 {
                                     // Notices open one at a time; the next one appears only after
                                     // the previous dialog closes.
                                     new Notice(j) { TopLevel = true }.ShowDialog();
                                     continue;
                                 }

                             }
                         }
                     }
                 }
                 catch (Exception ex)
                 {
                     
                 }
             }));

            // The apartment state must be set before Start; WinForms dialogs need an STA thread.
            th.SetApartmentState(ApartmentState.STA);
            th.Start();

        }

        public void CalendarMsn()
        {
            try
            {
                if (Program.serverMode) return;

                // Selects calendar rows whose sdate to edate range includes today's date.
                string query = string.Format("select * from {0} where '{1}' between Date(sdate) and Date(edate)", AppData.TB_Calendar, DateTime.Now.ToShortDateString());
                using (DataSet ds = m2.GetDataSet(query, AppData.TB_Calendar))
                {
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        // A wid missing from UserSubData throws, and the catch then drops the
                        // whole alert.
                        string[] msgs = ds.Tables[0].AsEnumerable().Select(o => string.Format("<span style='color:#0100FF'>{2} ~ {3}</span><br>\r\n<span style='font-size:10pt;font-weight:bold;'>{0} : {1}</span>", AppData.User.UserSubData[o["wid"].ToString()], o["subject"], o["sdate"], o["edate"])).ToArray();

                        if (msgs != null)
                        {
                            // AlertMessage is a form, so it is created on the UI thread.
                            this.Invoke((c) =>
                            {
                                AlertMessage mm = new AlertMessage("오늘의 일정 알림", msgs);
                                mm.Show();
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void ShowIntro(bool ForceOpen)
        {
            try
            {
                if (Program.serverMode) return;
                //인트로를 노출시켰는지 체크

                string[] ShowList = EMPLicense.INI.ReadIni("ShowIntro", "").ToString().Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                // The ShowIntro key holds comma-separated "ProgramCode-UserID" entries. The intro
                // opens when forced or when the current user is not listed.
                if (ForceOpen || !ShowList.Contains(string.Format("{0}-{1}", AppData.User.ProgramCode, AppData.User.UserID)))
                {
                    using (IntroMovieForm iMf = new IntroMovieForm(ForceOpen))
                    {
                        iMf.StartPosition = FormStartPosition.CenterScreen;
                        iMf.ShowDialog(this);
                    }
                   
                }
            }
            catch
            {
            }
        }

        private void ShowExcSample()
        {
            try
            {
                ExcelSampleForm f = new ExcelSampleForm();
                f.StartPosition = FormStartPosition.CenterScreen;
                // Opened modeless with the main form as owner, so it stays above that form.
                f.Owner = Program.mf;
                f.Show();
            }
            catch
            {
            }
        }

        private void ShowIntroEvent()
        {

            try
            {
                if (Program.serverMode) return;
                //인트로를 노출시켰는지 체크

                if (!CommonData.AppUtils.GetBoolean(AppData.User.ProgramData["surveyFalg"], false) && AppData.User.ProgramVersion != "EMP A" && AppData.User.AMPUserLevel != "거래처" && DateTime.Now < Convert.ToDateTime("2014-12-11"))
                {
                    // This key is per program code and user.
                    string show = EMPLicense.INI.ReadIni(string.Format("ShowEvent{0}{1}", AppData.User.ProgramCode, AppData.User.UserID), "").ToString();
                    if (DateTime.Now.ToString("yyyyMMdd") != show)
                    {
                        using (IntroEventForm iEf = new IntroEventForm())
                        {
                            iEf.StartPosition = FormStartPosition.CenterScreen;
                            iEf.empVer = AppData.User.ProgramData.ContainsKey("pmGroup") ? AppData.User.ProgramData["pmGroup"] : "";
                            iEf.ShowDialog(this);
                        }
                    }
                }
                if (DateTime.Now < Convert.ToDateTime("2014-09-06") && Convert.ToInt32(AppData.User.ProgramData["pmCode"]) < 1)
                {
                    // This key is per program code only.
                    string show = EMPLicense.INI.ReadIni(string.Format("ShowEvent{0}", AppData.User.ProgramCode), "").ToString();
                    if (DateTime.Now.ToString("yyyyMMdd") != show)
                    {
                        using (IntroEventForm iEf = new IntroEventForm())
                        {
                            iEf.StartPosition = FormStartPosition.CenterScreen;
                            iEf.empVer = AppData.User.ProgramData.ContainsKey("pmGroup") ? AppData.User.ProgramData["pmGroup"] : "";
                            iEf.ShowDialog(this);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The CS tab is built once, and its keyword autocomplete is loaded from the
        /// TCSKeywordHistory list.
        /// </summary>
        public void CreateCSTab(C1.Win.C1Command.C1DockingTabPage page, string p, string arg1, string arg2, bool fromFormLoad = false)
        {
            this.InvokeAsync((c) =>
            {
                if (tabCS1 == null)
                {
                    this.SuspendLayout();
                    MainCSTab.Enabled = false;
                    if (!fromFormLoad) VisibleTab("loading");

                    page = new C1DockingTabPage();
                    page.Name = p;
                    tabCS1 = new TabCS();
                    tabCS1.Dock = DockStyle.Fill;
                    tabCS1.Parent = page;
                    mainTab.TabPages.Add(page);

                    SetKeywordAutoComplete(CSKeyword, "TCSKeywordHistory");

                    this.ResumeLayout(true);
                }

                if (!fromFormLoad) VisibleTab(p);
            });
        }

        public void DoScrapCS(object sender, EventArgs e)
        {
            try
            {
                // Both scrape and send require the AC02 permission.
                if (!AppData.CheckUserPower("AC02", true))
                    return;

                // sender must be a RibbonItem. A Tag that is not SiteIdData gives null through the
                // as-cast, and that null is passed on.
                SiteIdData siteData = ((RibbonItem)sender).Tag as SiteIdData;

                tabCS1.StartSyncFom(CSWorkType.문의가져오기, siteData);
            }
            catch (Exception ex)
            {
            }
        }
        public void DoSendCS(object sender, EventArgs e)
        {
            try
            {
                if (!AppData.CheckUserPower("AC02", true))
                    return;

                SiteIdData siteData = ((RibbonItem)sender).Tag as SiteIdData;

                tabCS1.StartSyncFom(CSWorkType.답변보내기, siteData);
            }
            catch (Exception ex)
            {
            }
        }

        private void CSPanelDoSearch(object sender, EventArgs e)
        {
            try
            {
                // Does nothing until the CS tab exists, and nothing while it is loading.
                if (tabCS1 != null)
                {
                    if (tabCS1.Loading)
                        return;

                    if (!string.IsNullOrEmpty(CSKeyword.Text.ToString()))
                    {
                        if (((RibbonItem)CSSearchType.SelectedItem).Tag.Equals("and") || ((RibbonItem)CSSearchType.SelectedItem).Tag.Equals("or"))
                        {
                            // Words are split on single spaces, so runs of spaces add empty words;
                            // "a  b" counts as 3.
                            if (CSKeyword.Text.Trim().Split(' ').Length > 1000)
                            {
                                MessageBox.Show("AND 검색 및 OR 검색시 최대 검색어는 1000개 입니다. \n\n1000개 이하로 검색해 주십시오.");
                                return;
                            }
                        }
                        // Only non-empty keywords are recorded, with up to 30 kept. The
                        // autocomplete is then refreshed so the new term appears.
                        EMPLicense.INI.AddStringsIni("TCSKeywordHistory", CSKeyword.Text.Trim(), 30);

                        SetKeywordAutoComplete(CSKeyword, "TCSKeywordHistory");
                    }

                    this.tabCS1.doSearch();
                }
            }
            catch
            {
            }
        }

        public void CSSearchInitBT_Click(object sender, EventArgs e)
        {
            try
            {
                tabCS1.InitSearchToolBar();
                SearchInitUI();
            }
            catch (Exception ex)
            {
            }
        }
        
        public void ClickCSDateQBT(object sender, EventArgs e)
        {
            RibbonToggleButton quickbt = sender as RibbonToggleButton;
            int qday = 0;
            try
            {
                // The Tag is a day offset. A missing or non-numeric Tag becomes 0, which searches
                // today only.
                qday = Convert.ToInt32(quickbt.Tag);
            }
            catch (Exception ex)
            {
            }

            DateTime sdt = DateTime.Now.AddDays(qday);
            DateTime edt = DateTime.Now;
            // An offset of -1 means yesterday only. Other offsets run up to now; for example, -7
            // searches from seven days ago to now.
            if (qday == -1)
                edt = sdt;

            CSSdate.Value = sdt;
            CSEdate.Value = edt;

            CSPanelDoSearch(sender, e);

        }
        
        public void ClickCSStateBT(object sender, EventArgs e)
        {
            if (tabCS1 == null)
                return;

            List<RibbonItem> menus = CSStatePanel.Items.Cast<RibbonItem>().Where(o => o is RibbonToggleButton).ToList();
            RibbonToggleButton selBt = sender as RibbonToggleButton;
            string clickedTag = Convert.ToString(selBt.Tag);
            // "all" or an empty tag selects every state, stored as the single entry None, and
            // releases the other buttons.
            if (clickedTag.Equals("all") || string.IsNullOrEmpty(clickedTag))
            {
                tabCS1.SearchNowStateAll = true;
                tabCS1.SearchNowState = new List<CommonData.CSState>();
                tabCS1.SearchNowState.Add((CommonData.CSState)(CommonData.CSState.None));
                menus.Where(o => o.Name != selBt.Name).ToList().ForEach(o =>
                {
                    (o as RibbonToggleButton).Pressed = false;
                });

            }
            else
            {
                tabCS1.SearchNowStateAll = false;
                tabCS1.SearchNowState = new List<CommonData.CSState>();
                // Multi-select works only when Ctrl is the sole modifier; Ctrl+Shift falls back to
                // single select. Every pressed toggle's tag is collected.
                if (Control.ModifierKeys == Keys.Control)
                {
                    C전체보기.Pressed = false;
                    menus.Where(o => (o as RibbonToggleButton).Pressed).ToList().ForEach(o =>
                    {
                        string selecttag = Convert.ToString(((RibbonItem)(o as RibbonToggleButton)).Tag);
                        tabCS1.SearchNowState.Add((CSState)AppUtils.getEnum(typeof(CSState), selecttag));
                    });
                }
                else
                {
                    menus.Where(o => o.Name != selBt.Name).ToList().ForEach(o =>
                    {
                        (o as RibbonToggleButton).Pressed = false;
                    });
                    tabCS1.SearchNowState.Add((CSState)AppUtils.getEnum(typeof(CSState), clickedTag));
                }
            }
            CSPanelDoSearch(sender, e);

        }
        /// <summary>
        /// Safe to call from a worker thread through InvokeAsync. tb must have a "cnt" column.
        /// </summary>
        public void CSSetStateCount(DataTable tb,string key_field)
        {
            this.InvokeAsync((c) =>
            {
                try
                {
                    foreach (RibbonToggleButton bt in CSStatePanel.Items.OfType<RibbonToggleButton>())
                    {
                        if (bt.Tag.Equals("all"))
                        {
                            // The "all" button shows the sum of cnt over every row.
                            bt.Text = String.Format("({0:N0})", tb.AsEnumerable().Sum(o => Convert.ToInt32(o["cnt"])));
                            continue;
                        }
                        // Other buttons show the cnt of the first row whose key_field text equals
                        // the button's tag, in red. With no match they show "(0)".
                        EnumerableRowCollection<DataRow> rows = tb.AsEnumerable().Where(row => Convert.ToString(bt.Tag).Equals(Convert.ToString(row[key_field])));
                        if (rows.Count() > 0)
                        {
                            bt.Text = String.Format("({0:N0})", rows.First()["cnt"]);
                            bt.ForeColorInner = Color.Red;
                        }
                        else
                        {
                            bt.Text = "(0)";
                            bt.ForeColorInner = Color.Transparent;
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            });
        }

        private void Sel_CSSearchType_Click(object sender, EventArgs e)
        {
            try
            {
                string t = ((RibbonItem)(sender as RibbonButton)).Tag.ToString();

                // The "perfact", "and" and "or" tags swap in CSSearchFlag1 and reset it to its
                // first item. Every other tag shows CSSearchFlag.
                switch (t)
                {
                    case "perfact":
                    case "and":
                    case "or":
                        CSSearchFlag.Visible = false;
                        CSSearchFlag1.Visible = true;
                        CSSearchFlag1.SelectedIndex = 0;
                        break;
                    default:
                        CSSearchFlag.Visible = true;
                        CSSearchFlag1.Visible = false;
                        break;
                }
            }
            catch
            {

            }
        }
        
        private void CSKeyword_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the search; CSPanelDoSearch does not use its arguments.
            if (e.KeyCode == Keys.Return)
            {
                CSPanelDoSearch(null, null);
            }
        }
        
        public void CSKeywordFocus()
        {
            try
            {
                // An empty keyword box is left without focus.
                if (CSKeyword.TextBox.TextLength > 0)
                {
                    CSKeyword.TextBox.SelectAll();
                    CSKeyword.TextBox.Focus();
                }
            }
            catch
            { }

        }

        private void 자동주문설정1_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens only when the m0013 check passes.
                if (!AppData.CheckEASAndPay("m0013"))
                    return;

                using (TabCSAutomationForm f = new TabCSAutomationForm())
                {
                    f.ShowDialog(this);
                }


            }
            catch { }
        }

        public void CreateOrderTab(C1.Win.C1Command.C1DockingTabPage page, string p, string arg1, string arg2, bool fromFormLoad = false)
        {
            this.InvokeAsync((c) =>
            {
                if (tabOrder1 == null)
                {
                    this.SuspendLayout();
                    MainOrderTab.Enabled = false;
                    if (!fromFormLoad) VisibleTab("loading");
                    page = new C1DockingTabPage();
                    page.Name = p;
                    tabOrder1 = new TabOrder();
                    tabOrder1.Dock = DockStyle.Fill;
                    tabOrder1.Parent = page;
                    mainTab.TabPages.Add(page);

                    SetKeywordAutoComplete(OrderKeyword, "TOrderKeywordHistory");

                    this.ResumeLayout(true);
                }
                if (!fromFormLoad) VisibleTab(p);

                // A keyword alone presses ribbonToggleButton171 and runs that button's date
                // search.
                if (!string.IsNullOrEmpty(arg1) && string.IsNullOrEmpty(arg2))
                {
                    OrderKeyword.Text = arg1;
                    ribbonToggleButton171.Pressed = true;
                    ClickOrderDateQBT(ribbonToggleButton171, null);
                }
                else if(!string.IsNullOrEmpty(arg2) && arg2.Equals("multisearch") && !string.IsNullOrEmpty(arg1))
                {
                    tabOrder1.c1Button1_Click(tabOrder1.c1Button3, null);
                    tabOrder1.MultiSearchTextBox.Text = arg1.Replace(",", Environment.NewLine);
                    tabOrder1.MultiSearch(true);
                    tabOrder1.RefreshGrid();
                }
            });
        }
    }
}
