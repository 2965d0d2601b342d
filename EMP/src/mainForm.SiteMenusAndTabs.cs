using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1Command;
using C1.Win.C1Input;
using System.IO;
using System.Web;
using System.Net.Mail;
using System.Net.Mime;
using Newtonsoft.Json;
using CommonData;
using System.Data;
using System.Net.Sockets;
using C1.Win.C1Ribbon;
using AutoIt;

namespace EMP
{
    public partial class mainForm : C1RibbonForm
    {
        #region 탭 관련 구현

        private void SetSiteIDMenu(RibbonDropDownBase bt, Action<object, EventArgs> ClickDo, bool UseTopAllMenu)
        {
            // Builds the menu on the UI thread, so it may be called from any thread. Any failure
            // leaves the menu partly built.
            this.InvokeAsync(c =>
            {
                try
                {
                    // Closes the dropdown first so an open menu never shows items that are about
                    // to be disposed.
                    if (bt.DroppedDown) bt.DroppedDown = false;
                    bt.Items.ClearAndDisposeItems();
                    bt.Items.BeginUpdate();
                    // The parent button's Tag marks the "all accounts" selection.
                    bt.Tag = new SiteIdData
                    {
                        mode = SiteIdMode.ALL
                    };

                    List<DMall> allMall;
                    // Branches on the control's Name, so these strings must equal the designer
                    // names. Any other name falls to the default filter.
                    switch (bt.Name)
                    {
                        case "OrderScrapBT":
                        case "OrderSendBT":
                            allMall = AppData.User.Malls.Cast<DMall>().Where(o => o.AutoOrder == "1" && o.FreeSite == "0" && o.Code != "L001").ToList(); break;
                        case "CSScrapBT":
                        case "CSSendBT":
                            allMall = AppData.User.Malls.Cast<DMall>().Where(o => o.AutoCs == "1" && o.FreeSite == "0").ToList(); break;
                        case "PBScrapAllBT":
                            allMall = AppData.User.Malls.Cast<DMall>().Where(o => (o.AutoPay == "1" || o.AutoPayHalf == "1") && o.FreeSite == "0").ToList(); break;
                        case "ErpSendBT":
                            // With beldaroCustom set, only the single A004 account beldaro01 is
                            // listed instead of the ERP malls.
                            if (AppData.User.beldaroCustom) allMall = AppData.User.Malls.Cast<DMall>().Where(o => o.Code == "A004" && o.ID == "beldaro01").ToList();
                            else allMall = AppData.User.erpMalls;
                            break;
                        case "SCM접속":
                            allMall = AppData.User.Malls.Cast<DMall>().Where(o => o.FreeSite == "0").ToList();
                            // ERP malls are appended after the ordinary ones and are grouped by
                            // their own Code like any other mall.
                            if (AppData.User.erpMalls.Count > 0)
                                allMall.AddRange(AppData.User.erpMalls);
                            break;
                        case "BeldaroScrapBT":
                            allMall = AppData.User.beldaroMalls;
                            break;
                        default:
                            allMall = AppData.User.Malls.Cast<DMall>().Where(o => o.FreeSite == "0" && o.Code != "L001").ToList();
                            break;
                    }

                    int m_i = 0;
                    int m_z = 0;

                    // GroupBy keeps the order in which each Code first appears. The submenu title
                    // comes from the first account in the group.
                    foreach (IGrouping<string, DMall> category in allMall.GroupBy(o => o.Code))
                    {
                        m_i++;
                        // Only the first nine groups get a keyboard mnemonic. The third group of
                        // four accounts reads "(&3) Name (4)", and from the tenth on there is no
                        // prefix.
                        RibbonMenu bt2 = new RibbonMenu() { Text = string.Format("{2}{0} ({1})", category.First().Name, category.Count().ToString(), m_i < 10 ? string.Format("(&{0}) ", m_i) : "") };
                        bt2.Items.BeginUpdate();

                        if (UseTopAllMenu == true)
                        {
                            // The "전체" entry has mode Mall and an empty site_id, so the handler
                            // sees the whole mall code rather than one account.
                            var allMall_ = new RibbonButton { Text = string.Format("{0} 전체", category.First().Name) };
                            allMall_.Tag = new SiteIdData
                            {
                                mode = SiteIdMode.Mall,
                                site_code = category.First().Code,
                                site_id = ""
                            };
                            allMall_.Click += new EventHandler(ClickDo);
                            bt2.Items.Add(allMall_);
                            bt2.Items.Add(new RibbonSeparator());
                        }

                        // The type is taken from the first account, so every account in a group
                        // gets the same type.
                        SiteIdType siteType = category.First().isErp ? SiteIdType.ERP : SiteIdType.CS;
                        m_z = 0;
                        foreach (DMall siteData in category)
                        {
                            m_z++;
                            string site_id_text = siteData.ID;
                            // For C001 the label shows ID2, but the Tag below still carries ID.
                            // The click handler receives ID, not what the user saw.
                            if (siteData.Code == "C001") site_id_text = siteData.ID2;

                            var bt3 = new RibbonButton { Text = string.Format("{2}{0} ({1})", site_id_text, siteData.NickName, m_z < 10 ? string.Format("(&{0}) ", m_z.ToString()) : "") };
                            bt3.Tag = new SiteIdData()
                            {
                                mode = SiteIdMode.SiteId,
                                site_code = siteData.Code,
                                site_id = siteData.ID,
                                type = siteType
                            };
                            bt3.Click += new EventHandler(ClickDo);
                            bt2.Items.Add(bt3);
                        }
                        bt2.Items.EndUpdate();
                        bt.Items.Add(bt2);
                    }

                    if (bt.Name.Equals("SCM접속"))
                    {
                        if (AppData.User.DHList.Count > 0)
                        {
                            // m_i continues from the mall groups, so courier menus take the next
                            // mnemonic numbers after the last mall group.
                            m_i++;
                            var bt2 = new RibbonMenu()
                            {
                                Text = string.Format("{2}{0} ({1})", "★ 대한통운 ★", AppData.User.DHList.Count, m_i < 10 ? string.Format("(&{0}) ", m_i.ToString()) : "")
                            };
                            bt2.Items.BeginUpdate();

                            m_z = 0;
                            foreach (DHData siteData in AppData.User.DHList)
                            {
                                m_z++;
                                var bt3 = new RibbonButton
                                {
                                    Text = string.Format("{2}{0} ({1})", siteData.ID, siteData.Name, m_z < 10 ? string.Format("(&{0}) ", m_z.ToString()) : "")
                                };
                                // In courier items, site_code holds the courier login ID and
                                // site_id holds the password. StartDHScm, StartHanjinScm and
                                // StartLogenScm read the fields with this meaning.
                                bt3.Tag = new SiteIdData
                                {
                                    mode = SiteIdMode.SiteId,
                                    site_code = siteData.ID,
                                    site_id = siteData.Password
                                };
                                bt3.Click += StartDHScm;
                                bt2.Items.Add(bt3);
                            }
                            bt2.Items.EndUpdate();
                            bt.Items.Add(bt2);
                        }
                        if (AppData.User.HanjinList.Count > 0)
                        {
                            m_i++;
                            var bt2 = new RibbonMenu() { Text = string.Format("{2}{0} ({1})", "★ 한진택배 ★", AppData.User.HanjinList.Count, m_i < 10 ? string.Format("(&{0}) ", m_i.ToString()) : "") };
                            bt2.Items.BeginUpdate();

                            m_z = 0;
                            foreach (DHData siteData in AppData.User.HanjinList)
                            {
                                m_z++;
                                var bt3 = new RibbonButton { Text = string.Format("{2}{0} ({1})", siteData.ID, siteData.Name, m_z < 10 ? string.Format("(&{0}) ", m_z.ToString()) : "") };
                                bt3.Tag = new SiteIdData
                                {
                                    mode = SiteIdMode.SiteId,
                                    site_code = siteData.ID,
                                    site_id = siteData.Password
                                };
                                bt3.Click += StartHanjinScm;
                                bt2.Items.Add(bt3);
                            }
                            bt2.Items.EndUpdate();
                            bt.Items.Add(bt2);
                        }
                        if (AppData.User.LogenList.Count > 0)
                        {
                            m_i++;
                            var bt2 = new RibbonMenu() { Text = string.Format("{2}{0} ({1})", "★ 로젠택배 ★", AppData.User.LogenList.Count, m_i < 10 ? string.Format("(&{0}) ", m_i.ToString()) : "") };
                            bt2.Items.BeginUpdate();

                            m_z = 0;
                            foreach (DHData siteData in AppData.User.LogenList)
                            {
                                m_z++;
                                var bt3 = new RibbonButton { Text = string.Format("{2}{0} ({1})", siteData.ID, siteData.Name, m_z < 10 ? string.Format("(&{0}) ", m_z.ToString()) : "") };
                                bt3.Tag = new SiteIdData
                                {
                                    mode = SiteIdMode.SiteId,
                                    site_code = siteData.ID,
                                    site_id = siteData.Password
                                };
                                bt3.Click += StartLogenScm;
                                bt2.Items.Add(bt3);
                            }
                            bt2.Items.EndUpdate();
                            bt.Items.Add(bt2);
                        }
                    }

                    bt.Items.EndUpdate();
                    // Hiding and re-showing the button makes the ribbon pick up the rebuilt item
                    // list. A hidden button stays hidden.
                    if (bt.Visible == true)
                    {
                        bt.Visible = false;
                        bt.Visible = true;
                    }
                }
                catch { };
            });
        }

        private void StartDHScm(object sender, EventArgs e)
        {
            // Runs on its own thread so the fixed sleeps and the 30-second window wait never block
            // the UI thread. The message boxes are shown from this thread too.
            Thread t1 = new Thread(new ThreadStart(() =>
            {
                try
                {
                    AutoItX.AutoItSetOption("WinTitleMatchMode", 4);
                    var siteIdData = (sender as RibbonButton).Tag as SiteIdData;
                    var cj_cnplus_path = "";

                    // If the client is already running, it only brings the existing window
                    // forward. Otherwise leftover updater processes are killed so a fresh launch
                    // starts cleanly.
                    if (Process.GetProcessesByName("MiPlatform320U").Any())
                    {
                        MessageBox.Show("CJ대한통운 CN PLUS 프로그램이 이미 실행중 입니다.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        AutoItX.WinActivate("cnplus", "하단 메세지 프레임");
                        return;
                    }
                    else
                        Process.GetProcessesByName("MiUpdater321").ToList().ForEach(o => o.Kill());

                    cj_cnplus_path = Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\MiUpdater321.exe";
                    if (!File.Exists(cj_cnplus_path))
                    {
                        MessageBox.Show("CJ대한통운 CN PLUS 프로그램이 설치되어 있지 않습니다.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    Process.Start(cj_cnplus_path, "-V 3.2 -D Win32U -R FALSE -K CNPlus -L TRUE -LE TRUE -BI \"%component%nplus_upd.jpg\"");
                    // The updater needs time before the login dialog exists, so this fixed pause
                    // comes before the window wait.
                    Thread.Sleep(5000);

                    //로그인 창이 나올 때 까지 대기
                    AutoItX.WinWait("[CLASS:#32770; INSTANCE:1]", "", 30);
                    AutoItX.WinActivate("[CLASS:#32770; INSTANCE:1]", "");
                    Thread.Sleep(2000);

                    string wClass = "";
                    //Class명을 받아옴 - 로그인 창 Class는 매번 변경됨
                    for (int i = 0; i < 10; i++)
                    {
                        wClass = string.Format("[CLASS:#32770; INSTANCE:{0}]", i);
                        // Each attempt writes probe text into control 11 of the next dialog
                        // instance. AutoIt returns 1 only when it found the control, so the loop
                        // stops at the first instance that has it and keeps that class string. If
                        // none match, wClass is left at instance 9.
                        if (AutoItX.ControlSetText(wClass, "", "11", "LOREM IPSUM") == 1) break;
                    }

                    //받아온 Class를 사용
                    AutoItX.ControlSetText(wClass, "", "11", siteIdData.site_code);
                    AutoItX.ControlSetText(wClass, "", "12", siteIdData.site_id);
                    AutoItX.ControlClick(wClass, "", "16");
                }
                catch
                {
                    try { MessageBox.Show("CJ대한통운 자동로그인 중 오류가 발생했습니다.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    catch { }
                }
            }));
            t1.SetApartmentState(Program.STA);
            t1.Start();
        }

        private void StartHanjinScm(object sender, EventArgs e)
        {
            Thread t1 = new Thread(new ThreadStart(() =>
            {
                try
                {
                    var siteIdData = (sender as RibbonButton).Tag as SiteIdData;

                    string myProgFiles = "";
                    // A 64-bit process, or a 32-bit process on 64-bit Windows where
                    // PROCESSOR_ARCHITEW6432 is set, takes the x86 Program Files folder.
                    if (8 == IntPtr.Size
                                           || (!String.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432"))))
                    {
                        myProgFiles = Environment.GetEnvironmentVariable("ProgramFiles(x86)");
                    }
                    else
                    {
                        myProgFiles = Environment.GetEnvironmentVariable("ProgramFiles");
                    }
                    myProgFiles = myProgFiles + @"\TOBESOFT\XPLATFORM";
                    double tmp = 0;
                    string tmppath = "";

                    if (System.IO.Directory.Exists(myProgFiles))
                    {
                        DirectoryInfo di = new DirectoryInfo(myProgFiles);
                        DirectoryInfo[] diCollection = di.GetDirectories();
                        foreach (DirectoryInfo fi in diCollection)
                        {
                            // A creation time formatted as yyyyMMddHHmmss becomes a 14-digit
                            // number whose order matches time order, so the newest subfolder wins.
                            // Ties keep the first one found. With no subfolders tmppath stays
                            // empty and the path points straight into XPLATFORM.
                            if (Convert.ToDouble(fi.CreationTime.ToString("yyyyMMddHHmmss")) > tmp)
                            {
                                tmp = Convert.ToDouble(fi.CreationTime.ToString("yyyyMMddHHmmss"));
                                tmppath = fi.Name.ToString();
                            }
                        }

                        myProgFiles = myProgFiles + @"\" + tmppath + @"\XPlatform.exe";
                        if (!File.Exists(myProgFiles))
                        {
                            MessageBox.Show("한진택배 nFocus 프로그램이 설치되어 있지 않습니다.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("한진택배 nFocus 프로그램이 설치되어 있지 않습니다.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    if (Process.GetProcessesByName("XPlatform").Any())
                    {
                        MessageBox.Show("한진택배 nFocus 프로그램이 이미 실행중 입니다.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else
                        Process.GetProcessesByName("XPlatform").ToList().ForEach(o => o.Kill());
                    Process.Start(myProgFiles, "-K 'nFocus'  -X 'http://www.hanjinexpress.hanjin.net/nFocus/UI/nFocus921.xadl'");
                }
                catch
                {
                    try { MessageBox.Show("한진택배 바로가기 실행중 오류가 발생했습니다.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    catch { }
                }
            }));
            t1.SetApartmentState(Program.STA);
            t1.Start();
        }

        private void StartLogenScm(object sender, EventArgs e)
        {
            Thread t1 = new Thread(new ThreadStart(() =>
            {
                try
                {
                    var siteIdData = (sender as RibbonButton).Tag as SiteIdData;

                    string tmppath = "";

                    // The same 64-bit test as the Hanjin launcher, but it picks the system folder
                    // that holds the updater.
                    if (8 == IntPtr.Size || !String.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432")))
                        tmppath = @"C:\Windows\SysWOW64";
                    else
                        tmppath = @"C:\Windows\System32";

                    if (Directory.Exists(tmppath))
                        tmppath = tmppath + @"\MiUpdater321.exe";
                    else
                    {
                        MessageBox.Show("로젠택배 프로그램이 설치되어 있지 않습니다.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    if (File.Exists(tmppath) == false)
                    {
                        MessageBox.Show("로젠택배 wLogen 프로그램이 설치되어 있지 않습니다.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    if (Process.GetProcessesByName("MiPlatform320U").Any())
                    {
                        MessageBox.Show("로젠택배 wLOGEN 프로그램이 이미 실행중 입니다.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else
                        Process.GetProcessesByName("MiPlatform320U").ToList().ForEach(o => o.Kill());

                    // The same updater is started with a different -K key than the CJ launcher,
                    // which selects the Logen client.
                    Process.Start(tmppath, " -V 3.2 -D Win32U -R FALSE -K iLogen -L TRUE -LE TRUE -BI \"%component%next_upd.gif\"");
                    AutoItX.WinWait("[TITLE:Login; INSTANCE:1]", "", 30);
                    AutoItX.WinActivate("[TITLE:Login; INSTANCE:1]", "");

                    // EditTobe instance 2 receives the login ID and instance 1 the password.
                    // Button instance 2 submits the form.
                    AutoItX.ControlSetText("[TITLE:Login; INSTANCE:1]", "", "[CLASS:EditTobe; INSTANCE:2]", siteIdData.site_code);
                    AutoItX.ControlSetText("[TITLE:Login; INSTANCE:1]", "", "[CLASS:EditTobe; INSTANCE:1]", siteIdData.site_id);
                    AutoItX.ControlClick("[TITLE:Login; INSTANCE:1]", "", "[CLASS:Button; INSTANCE:2]");
                }
                catch
                {
                    try { MessageBox.Show("로젠택배 바로가기 실행중 오류가 발생했습니다.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    catch { }
                }
            }));
            t1.SetApartmentState(Program.STA);
            t1.Start();
        }

        public void ShowTab(string p, string arg1 = "", string arg2 = "")
        {
            // Calls made while the form is still initialising are ignored.
            if (this.InitializeComponentLoading == true)
            {
                return;
            }

            this.InvokeAsync(c =>
            {
                try
                {
                    EditToolTip.Hide();
                    C1DockingTabPage tabpage = null;

                    // NowTab is updated before the payment check. If the check fails, the previous
                    // tab is shown again.
                    string before_tabname = NowTab;
                    NowTab = p;

                    // Only "home" is exempt from the payment check.
                    if (!p.Equals("home") && !CheckUserPayType(true, 1d))
                    {
                        this.ShowTab(before_tabname, "", "");
                        return;
                    }

                    switch (p)
                    {
                        #region #home
                        case "home":
                            // Each SelectedTabIndex must match the ribbon's tab order, home 0
                            // through work 7. An unknown p selects nothing, but NowTab has already
                            // changed.
                            this.c1Ribbon1.SelectedTabIndex = 0;
                            this.CreateHomeTab(tabpage, p, arg1, arg2, false); break;
                        #endregion

                        #region #prod
                        case "prod":
                            this.c1Ribbon1.SelectedTabIndex = 1;

                            this.CreateProdTab(tabpage, p, arg1, arg2, false); break;
                        #endregion

                        #region #order
                        case "order":
                            this.c1Ribbon1.SelectedTabIndex = 2;

                            this.CreateOrderTab(tabpage, p, arg1, arg2, false); break;
                        #endregion

                        #region #cs
                        case "cs":
                            this.c1Ribbon1.SelectedTabIndex = 3;

                            this.CreateCSTab(tabpage, p, arg1, arg2, false); break;
                        #endregion

                        #region #stats
                        case "stats":
                            this.c1Ribbon1.SelectedTabIndex = 4;

                            this.CreateStatsTab(tabpage, p, arg1, arg2, false); break;
                        #endregion

                        #region #beldaro
                        case "beldaro":
                            this.c1Ribbon1.SelectedTabIndex = 5;
                            this.CreateBeldaroTab(tabpage, p, arg1, arg2, false); break;
                        #endregion

                        #region #payback
                        case "payback":
                            this.c1Ribbon1.SelectedTabIndex = 6;
                            this.CreatePayBackTab(tabpage, p, arg1, arg2, false); break;
                        #endregion

                        #region #work
                        case "work":
                            this.c1Ribbon1.SelectedTabIndex = 7;
                            this.CreateWorkTab(tabpage, p, arg1, arg2, false); break;
                        #endregion
                    }
                }
                catch (Exception)
                {
                }
            });
        }

        private void VisibleTab(string tabName)
        {
            this.InvokeAsync(c =>
            {
                try
                {
                    // The first open of a tab runs its InitSearchToolBar once. opendTabs records
                    // the tabs already initialised so this never repeats.
                    if (opendTabs.IndexOf(tabName) < 0)
                    {
                        opendTabs.Add(tabName);
                        switch (tabName)
                        {
                            case "prod":
                                tabProd1.InitSearchToolBar(); break;
                            case "order":
                                tabOrder1.InitSearchToolBar(); break;
                            case "cs":
                                tabCS1.InitSearchToolBar(); break;
                            case "beldaro":
                                tabBeldaro1.InitSearchToolBar(); break;
                        }
                    }
                    mainTab.SelectedIndex = mainTab.TabPages.IndexOfKey(tabName);
                    if (!mainTab.SelectedTab.Visible)
                    {
                        mainTab.SelectedTab.Visible = true;
                    }
                    // Hides every other page by comparing TabIndex with the key's position, so
                    // each page's TabIndex must equal its position in TabPages. The inner catch
                    // keeps a failure here from skipping FirstOpenTab.
                    try { mainTab.TabPages.Cast<C1DockingTabPage>().Where(o => o.TabIndex != this.mainTab.TabPages.IndexOfKey(tabName)).ToList().ForEach(o => o.Visible = false); } catch { }



                    this.FirstOpenTab(tabName);

                    if (tabName == "prod" || tabName == "order" || tabName == "cs")
                        ShowEMPTip(false);
                }
                catch { }
            });
        }
        #endregion

        #region 기타

        public string GetTitle()
        {
            // The {5} value comes first, then the version, then the flags joined without spaces,
            // with server mode last. Version "1.2" with only DebugMode set gives "<ss> 1.2
            // [DebugMode]".
            return string.Format("{5} {0} {1}{2}{3}{4}{6}", AppData.Version, 
                AppData.DebugMode ? "[DebugMode]" : "", AppData.DevPC ? "[DevPC]" : "", AppData.DevDLL ? "[DevDLL]" : "",
                Program.adminMode ? "[관리자모드]" : "", 
                Program.a.ss,  Program.serverMode ? "[서버모드]" : "");
        }
        #endregion
    }
}
