using CommonLib;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using EMP.Common;
using C1.Win.C1Ribbon;
using EMP;
using System.Drawing;
using EMP.Ext;
using MoreLinq;
using MySql.Data.MySqlClient;

namespace EMP
{
    public partial class mainForm : C1RibbonForm
    {
        #region ServerConnect

        /// <summary>
        /// Created on first use from AppData.User.UserConn, so the user's connection strings must
        /// be set before anything reads this property. Dispose only releases the instances that
        /// were actually created.
        /// </summary>
        public BeatMysql m
        {
            get
            {
                if (_m == null)
                {
                    _m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError);
                }

                return _m ;
            }
        }

        /// <summary>
        /// Same lazy pattern as m, but uses the product connection string.
        /// </summary>
        public BeatMysql m2
        {
            get
            {
                if (_m2 == null)
                {
                    _m2 = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError);
                }
                return _m2;
            }
        }

        /// <summary>
        /// Same lazy pattern as m, but uses the log connection string.
        /// </summary>
        public BeatMysql ml
        {
            get
            {
                if (_ml == null)
                {
                    _ml = new BeatMysql(AppData.User.UserConnLog, AppData.ShowServerError);
                }

                return _ml;
            }
        }
        #endregion

        #region mainWindow

        public TabHomeWeb tabHome2 { get; set; }
        public TabOrder tabOrder1 { get; set; }
        public TabWork tabWork1 { get; set; }
        public TabProd tabProd1 { get; set; }
        public TabCS tabCS1 { get; set; }
        public TabStats tabStats1 { get; set; }
        public TabPayBack tabPayBack1 { get; set; }
        public TabBeldaro tabBeldaro1 { get; set; }

        EMP.TOrder.CTIStatusBarControl ctiStatusBarControl1 { get; set; }

        public string NowTab = "";
        private ContextMenuStrip mainTabSubMenu = new ContextMenuStrip();
        public bool orderSearchFlag = true;

        public mainForm()
        {
            try
            {
                this.DoubleBuffered = Program.UseDoubleBuffered;
                // The flag is true only while the designer code and InitUIBy run. The constructor
                // swallows every exception, so a failure here leaves a partly built form instead
                // of throwing.
                InitializeComponentLoading = true;
                InitializeComponent();
                this.InitUIBy();
                InitializeComponentLoading = false;
            
                // Layout is suspended for the whole drag and resumed once at the end. Without
                // this, every intermediate size would trigger a full relayout of the ribbon and
                // tabs.
                this.ResizeBegin += (s, e) =>
                {
                    this.SuspendLayout();
                };

                this.ResizeEnd += (s, e) =>
                {
                    this.ResumeLayout(true);
                    this.Refresh();
                };

                // This is a static system event, so it holds a reference to this form for as long
                // as it stays subscribed.
                Microsoft.Win32.SystemEvents.PowerModeChanged += new Microsoft.Win32.PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);
            }
            catch { }
        }

        public void LoadingAppData()
        {   
            try
            {

                if (Program.debugMode) { AppData.DebugMode = Program.debugMode; }

                AppData.GetConfigDataSet(m);

                // Takes the first row, so the config table must hold at least one row. An empty
                // table throws here and surfaces as the wrapped initialisation error below.
                AppData.ConfigRow = (Common.AMPDataSet.ConfigDataRow)AppData.AMPDataSet1.ConfigData.Rows[0];
           
                // The order matters: ConfigRow must be set before InitBackgroundService, which
                // reads WCF_WSDL and useWCF from it.
                this.InitControls();
                this.InitBackgroundService();
                this.InitOnBackgroundAsync();              
            }
            catch (Exception ex)
            {
                // Only the message of the inner exception is kept; its type and stack trace are
                // lost.
                throw new Exception("프로그램 초기화 중 오류 발생 (1) " + ex.Message);
            }
        }

        private void mainForm_Load(object sender, EventArgs e)
        {
        }

        private void InitControls()
        {
            // Runs on the UI thread. The handlers subscribed below are removed again in Dispose,
            // and calling this method twice would subscribe them twice.
            this.InvokeAsync(c =>
            {
                try
                {
                    // The "공급처" level gets the title without the GetTitle() suffix. Both formats
                    // start with MemberName, then UserName(UserID).
                    if (AppData.User.AMPUserLevel == "공급처")
                    {
                        this.Text = string.Format("{2} - {0}({1})님", AppData.User.UserName, AppData.User.UserID , AppData.User.MemberName);
                    }
                    else
                    {
                        this.Text = String.Format("{2} - {0}({1})님 - {3}", AppData.User.UserName, AppData.User.UserID, AppData.User.MemberName, GetTitle());
                    }

                    EMP.Ext.IMEClass.SetHangulMode();
                    this.MainProdTab.Visible = false;
                    this.MainOrderTab.Visible = false;
                    this.MainCSTab.Visible = false;
                    this.MainStatsTab.Visible = false;
                    this.MainPayBackTab.Visible = false;
                    this.MainBeldaroTab.Visible = false;
                    this.MainWorkTab.Visible = false;
                    this.SCM접속.Visible = true;
                    this.WorkAllUserBT.Visible = false;
                    this.BeforeWorkNotice_Button.Visible = true;
                    this.ribbonSeparator14.Visible = true;
                    this.QScrapBT.Visible = false;
                    this.cmp_sku_code.Visible = this.cmp_sku_code2.Visible = AppData.User.OrderStock || AppData.User.isSingle;

                    if (AppData.User.isSingle || AppData.User.OrderStock)
                    {
                        this.P재고품절대기.Enabled = true;
                    }

    
                    AppData.User.MallsChanged += new EventHandler(this.Instance_MallsChanged);
                    AppData.User.BrandDataChanged += OnBrandDataChanged;
                    this.chattingControl1.OnArrivedChat += chattingControl1_OnArrivedChat;


                    FooterBT1.Click += (a, b) => { home_m7_Click(null, null); };
                    FooterBT2.Click += (a, b) => { this.ShowTab("home"); this.home_m3_Click(null, null); };
                    FooterBT3.Click += (a, b) => { home_m4_Click(null, null); };
                    FooterBT4.Click += (a, b) => { this.ConfirmAgreement(true); };
                    FooterBT5.Click += (a, b) => { this.ShowIntro(true); };
                    FooterBT6.Click += (a, b) => { ShowEMPTip(true); };
                    FooterBT7.Click += (a, b) => { AppData.OpenWeb(EMP.Program.a.buHelpWeb + "/help_preview.html?solution=EMP&no=107"); };
                    FooterBT8.Click += (a, b) => { this.ShowExcSample(); };
                    FooterBT9.Click += (a, b) => { home_m13_Click(null, null); };

                    // Maximum is set before Value so that the clamped value is always within
                    // range.
                    this.ribbonNumericBox1.Maximum = AppData.User.MaxWSRunningCount;
                    // The saved count defaults to 1 and is capped at the user's maximum. For
                    // example, a saved 5 with MaxWSRunningCount 3 shows 3.
                    var wactMaxCount = (int)EMPLicense.INI.ReadIni("MaxWSRunningCount", 1);
                    this.ribbonNumericBox1.Value =Convert.ToDecimal(wactMaxCount > AppData.User.MaxWSRunningCount ? AppData.User.MaxWSRunningCount : wactMaxCount);
                    this.notifyIcon1.Text = String.Format("{0}", Program.a.ss);
                    // All three restart buttons share one handler.
                    RestartFailedWorking.Click += RestartWorkingClick;
                    RestartErrorWorking.Click += RestartWorkingClick;
                    RestartCancelWorking.Click += RestartWorkingClick;
                   
                }   
                catch { }
            });
        }

        public void InitBackgroundService()
        {
            try
            {
                ConnectWorkServerOnceAsync();
                // Intervals are in milliseconds, for example 60 * 15 * 1000 = 900000.
                WorkBackGround.CountScrapProcessorStart(60 * 15 * 1000); //15분
                WorkBackGround.EndingWorkProcessorStart(1000 * 2); //2초
                WorkBackGround.ProdBackgoundProcessorStart(1000 * 60 * 180); //180분
                WorkBackGround.CheckUpdateEndProdAsync();
                WorkBackGround.UpdateSoldOutReadyProdAsync();
                // The old-state product update runs only for users without OrderStock.
                if (!AppData.User.OrderStock)
                {
                    OrderStockProcess.UpdateOldStateProd(this.m2);
                }
                WorkBackGround.AllProcessToFile(1000 * 60 * 10); //10분
                WorkBackGround.LoadProgramInfo(1000 * 60 * 60); //60분
                WorkBackGround.AutoDeleteWork(60 * 30 * 1000); //30분
                WorkBackGround.ASStart();
                WorkBackGround.OneMinuteStart();

                if (AppData.User.beldaroCustom)
                {
                    WorkBackGround.CheckUpdateCalculationOrderAsync();
                }


                // Calls the tick handler directly so its work runs now rather than after the
                // timer's first interval.
                timer1_Tick(null, null);

                #region 서버 시간 동기화

                try
                {
                    if (Program.serverMode)
                    {
                        // WCF is started only if it is not already running.
                        if (AppData.CheckWCF() == false)
                        {
                            AppData.StartWCF(AppData.ConfigRow.WCF_WSDL);
                        }
                        try
                        {
                            // RunWorkerAsync throws InvalidOperationException if the worker is
                            // still busy. The empty catch absorbs that case.
                            this.TimeSyncBG.RunWorkerAsync(DateTime.Now);
                        }
                        catch (Exception)
                        { }
                    }
                }
                catch { }
                #endregion

                #region API 서비스 초기화
                try
                {
                    if (AppData.ConfigRow.useWCF)
                    {
                        AppData.StartLAPI();
                    }
                }
                catch
                {
                    // On failure the service is stopped, and useWCF is cleared on ConfigRow so
                    // that later code in this session treats the API as off.
                    MessageBox.Show("API연동 서비스를 시작하지 못했습니다. 환경설정에서 확인 후 다시 시도하여주십시오.", "오류");
                    try
                    {
                        AppData.StopLAPI();
                        AppData.ConfigRow.useWCF = false;

                    }
                    catch { }

                }
                #endregion

                // The SM log check is skipped only in admin mode with a non-server DB type.
                if (!Program.adminMode || AppData.User.ProgramDBType == AppData.ProgramDBTypes.SERVER)
                {
                    try
                    {
                        this.CheckSMLogAsync();
                    }
                    catch { }
                }

                DeletePrivacyLogStart();

                if (AppData.User.SaveWorkLog)
                {
                    DeleteWorkLogStart();
                }


               
                //스크랩완료 3개월 이상 자동 삭제
                WorkBackGround.DeleteScrapWorkStart();
            }
            catch (Exception ex)
            {
                throw new Exception("InitBackgroundService: 프로그램을 초기화 하는 중 다음의 오류가 발생했습니다.\n" + ex.Message);
            }
        }

        private void InitOnBackgroundAsync()
        {
            // Runs off the UI thread with the apartment state from Program.DefState. Exceptions
            // are shown and reported but not rethrown.
            System.Threading.Thread t1 = new System.Threading.Thread(() =>
            {
                try
                {
                    ApplyUserLevelUI();

                    this.SetComboboxData(false);

                    this.chattingControl1.LoginMQ();
                    GetUserDeliveryCompany();

                    ProdProcess.UpdateSlaveToMallDetailMaster();

                    // The masking update runs only for the CLIENT database type.
                    if (AppData.User.ProgramDBType == AppData.ProgramDBTypes.CLIENT)
                    {
                        AppData.UpdateOrderMaskingBG(this.m);
                    }

                }
                catch (Exception ex)
                {
                    try
                    {
                        MessageBox.Show("프로그램을 초기화 하는 중 다음의 오류가 발생했습니다.\n" + ex.Message);
                        AppData.ErrorReport(ex, "로그인에러",false,true);
                    }
                    catch { }
                }
                finally
                {
                    // In the finally block, so the server status is refreshed even when
                    // initialisation fails.
                    SetServerStatus();
                }
            });

            t1.SetApartmentState(Program.DefState);
            t1.Start();
        }

        public void InitOnForegroundAsync()
        {
            // Runs on the calling thread before the worker starts, because it sets the form's
            // size, location and state directly.
            this.SetMainWindowSize();
            System.Threading.Thread t1 = new System.Threading.Thread(() => {

                try
                {
                    // The busy cursor is cleared in the finally block, so any failure in the
                    // checks below still restores it.
                    AppData.SetCursorBusy(true,null);
                    this.CheckUserServiceEdate();
                    this.CheckUserPayType();

                    if (AppData.User.UseCti)
                    {
                        try
                        {
                            AppData.GetCtiUserInfo();

                            // CTI stays enabled only when the lookup returned data and "regist" is
                            // "Y". Any other result or any exception turns UseCti off.
                            if (AppData.CtiUserInfo.Count > 0 && AppData.CtiUserInfo["data"]["regist"] == "Y")
                            {
                                // The bar is built on the UI thread. Its child index decides its
                                // docking order relative to the other bottom-docked controls.
                                this.InvokeAsync(c =>
                                {
                                    ctiStatusBarControl1 = new TOrder.CTIStatusBarControl();
                                    ctiStatusBarControl1.AutoSize = true;
                                    ctiStatusBarControl1.Dock = DockStyle.Bottom;
                                    ctiStatusBarControl1.Location = new System.Drawing.Point(0, 716);
                                    ctiStatusBarControl1.Name = "ctiStatusBarControl1";
                                    ctiStatusBarControl1.Size = new System.Drawing.Size(1272, 23);
                                    Controls.Add(ctiStatusBarControl1);
                                    Controls.SetChildIndex(ctiStatusBarControl1, 1);
                                    GetUserCTIInfo();
                                });

                            }
                            else
                            {
                                AppData.User.UseCti = false;
                            }
                        }
                        catch
                        {
                            AppData.User.UseCti = false;
                            // The bar is hidden only if it was already created before the failure.
                            if (ctiStatusBarControl1 != null)
                            {
                                this.InvokeAsync(c =>
                                {
                                    ctiStatusBarControl1.Visible = false;
                                });
                            }
                        }
                    }
                    
                }
                catch {}
                finally
                {
                    AppData.SetCursorBusy(false, null);
                }
            });
            t1.SetApartmentState(Program.DefState);
            t1.Start();
        }

        private void SystemEvents_PowerModeChanged(object sender, Microsoft.Win32.PowerModeChangedEventArgs e)
        {
            try
            {
                if (this.chattingControl1 != null)
                {
                    // Chat leaves the message queue on suspend and logs back in on resume, so the
                    // connection is not left stale across sleep.
                    switch (e.Mode)
                    {
                        case Microsoft.Win32.PowerModes.Resume:

                            chattingControl1.LoginMQ();
                            break;
                        case Microsoft.Win32.PowerModes.Suspend:

                            chattingControl1.LogoutMQ();
                            break;
                    }
                }
            }
            catch
            {

            }
        }

        protected override void OnClientSizeChanged(EventArgs e)
        {
            try
            {
                // WinForms raises no WindowState event, so a change is detected here by comparing
                // with mLastState. A switch to Minimized updates mLastState but does not call
                // OnWindowStateChanged. Restoring from minimized therefore does call it.
                if (this.WindowState != mLastState)
                {
                    mLastState = this.WindowState;
                    if (mLastState != FormWindowState.Minimized)
                    {
                        OnWindowStateChanged(e);
                    }

                }
                base.OnClientSizeChanged(e);
            }
            catch { }
        }


        protected void OnWindowStateChanged(EventArgs e)
        {
        }

        protected override void WndProc(ref Message message)
        {
            try
            {
                base.WndProc(ref message);
            }
            catch (Win32Exception)
            {
                // The memory warning is shown only when double buffering is on. Otherwise the
                // Win32Exception is swallowed silently, as are all other exceptions.
                if (Program.UseDoubleBuffered)
                {

                    MessageBox.Show("시스템 메모리 부족 오류가 발생했습니다.\r\n\r\n환경설정 > 일반 > 더블버퍼링 사용 옵션을 체크 해제하여 꺼주십시오.", "메모리 부족",
                                                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch { }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }


                // This inner try ensures that base.Dispose still runs even if releasing a
                // connection, tab or subscription throws. The null checks cover connections and
                // tabs that were never created.
                try
                {
                    if(_m != null)
                        _m.Dispose();
                    if(_m2 != null)
                        _m2.Dispose();
                    if (_ml != null)
                        _ml.Dispose();

                    if (msnPopup1 != null) { msnPopup1.Dispose(); }
                    if (this.WSConnMNG != null)
                        this.WSConnMNG.Dispose();
                    if (this.tabHome2 != null)
                        this.tabHome2.Dispose();
                    if (this.tabOrder1 != null)
                        this.tabOrder1.Dispose();
                    if (this.tabWork1 != null)
                        this.tabWork1.Dispose();
                    if (this.tabProd1 != null)
                        this.tabProd1.Dispose();
                    if (this.tabCS1 != null)
                        this.tabCS1.Dispose();
                    if (this.tabStats1 != null)
                        this.tabStats1.Dispose();
                    // AppData.User outlives the form, so its handlers must be detached or it would
                    // keep this form alive.
                    if (AppData.User != null)
                    {
                        AppData.User.MallsChanged -= new EventHandler(this.Instance_MallsChanged);
                        AppData.User.BrandDataChanged -= OnBrandDataChanged;
                    }

                    if (this.chattingControl1 != null)
                    {
                        this.chattingControl1.LogoutMQ();
                        this.chattingControl1.OnArrivedChat -= chattingControl1_OnArrivedChat;
                    }
                    
                }
                catch { }
                
                base.Dispose(disposing);
            }
            catch { }
        }

        #endregion

      

        #region Thread
        private static void ConnectWorkServerOnceAsync()
        {
            Thread t = new Thread(() =>
            {
                try
                {
                    // GetDeafultWSInfo may replace the user's server address and port through the
                    // ref parameters.
                    string svrip = AppData.User.WorkServerIP;
                    int svrport = AppData.User.WorkServerPort;

                   AppData.GetDeafultWSInfo(ref svrip,ref svrport);

                   AppData.ConnectWS(svrip, svrport, false);
                }
                catch
                {

                }
               
                // The temp-file check runs even if the connection above failed.
                try
                {
                    int count = AppData.EMPServer.CheckWorkingDataPathFull();
                    // There are three bands. Above 20000 the user gets the stronger warning; from
                    // 10001 to 20000 the milder one; at 10000 or fewer, no prompt. Both prompts
                    // lead to the same cleanup.
                    if (count > 20000)
                    {
                        if (AppData.DoConfirm("작업 임시 파일이 안전 제한 수치를 초과하였습니다.\r\n\r\n지금 반드시 정리하셔야 합니다. 지금 정리하시겠습니까?\r\n\r\n- 작업관리에 작업이 존재하지 않더라도, 과거 작업에 의해 임시파일이 존재할 수 있습니다.\r\n- 작업관리의 모든 작업이 취소되고, 삭제되어 초기화 됩니다.\r\n- 중요한 작업이 있을 경우 다음 번에 정리하실 수 있습니다.",true,true))
                        {
                            AppData.EMPServer.CleanWorkginDataPath();
                        }
                    }
                    else if (count > 10000)
                    {
                        if(AppData.DoConfirm("작업 임시 파일이 너무 많아 시스템에 무리를 줄 수 있습니다.\r\n지금 정리하시겠습니까?\r\n\r\n- 작업관리에 작업이 존재하지 않더라도, 과거 작업에 의해 임시파일이 존재할 수 있습니다.\r\n- 작업관리의 모든 작업이 취소되고, 삭제되어 초기화 됩니다.\r\n- 중요한 작업이 있을 경우 다음 번에 정리하실 수 있습니다.",true,true))
                        {
                            AppData.EMPServer.CleanWorkginDataPath();
                        }
                    }
                }
                catch { }
            });
            t.SetApartmentState(Program.DefState);
            t.Start();
        }

        #endregion

        #region 화면초기화

        private void SetMainWindowSize()
        {
            try
            {
                if (AppData.ConfigRow.useSaveLastScreen)
                {
                    //마지막 화면이 최대화 또는 최소화냐
                    var fs = Convert.ToString(EMPLicense.INI.ReadIni("FormWindowState", null));
                    switch (fs)
                    {
                        case "Maximized":
                            // For Maximized, WindowState is not changed here; the form is only
                            // brought to front.
                            this.BringToFront();
                            break;
                        case "Minimized":
                            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
                            break;
                        default:
                            int sizePointX = Convert.ToInt32(EMPLicense.INI.ReadIni("ScreenSizeWidth", null));
                            int sizePointY = Convert.ToInt32(EMPLicense.INI.ReadIni("ScreenSizeHeight", null));
                            // A missing, zero or negative saved size falls back to 800×600. A
                            // missing location falls back to 0,0.
                            if (sizePointX <= 0 || sizePointY <= 0)
                            {
                                sizePointX = 800;
                                sizePointY = 600;
                            }
                            this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                            this.Size = new Size(sizePointX, sizePointY);

                            this.Location = new System.Drawing.Point(Convert.ToInt32(EMPLicense.INI.ReadIni("ScreenLocationPointX", 0)),
                                                                     Convert.ToInt32(EMPLicense.INI.ReadIni("ScreenLocationPointY", 0)));
                            this.BringToFront();
                            break;
                    }

                    // Tag holds the zoom factor; 1.25 shows as "125%" and is passed to ZoomMode.
                    // If nothing is saved, the factor is 1.0.
                    ZoomModeBt.Tag = Convert.ToDouble(EMPLicense.INI.ReadIni("ZOOMMODE", 1.0));
                    
                    ZoomModeBt.Text = $"{Convert.ToDouble(ZoomModeBt.Tag) * 100}%";
                    ZoomMode(Convert.ToDouble(ZoomModeBt.Tag));
                }
                else
                {
                    this.BringToFront();
                }
            }
            catch { }
        }

        #endregion

        #region 내부 이벤트

        public System.Collections.Generic.List<string> opendTabs = new List<string>();

        public void Instance_MallsChanged(object sender, EventArgs e)
        {
            // Each malls change starts a new thread. Any exception ends the rebuild silently,
            // leaving the remaining menus and SyncIDTable undone.
            System.Threading.Thread t1 = new System.Threading.Thread(() =>
            {
                try
                {
                    SetSiteIDMenu(this.SCM접속, DoScmLogin, false);
                    SetSiteIDMenu(this.OrderScrapAllBT, DoScrapOrderAll, true);
                    SetSiteIDMenu(this.OrderSendBT, DoSendOrder, true);
                    // The ERP send menu is built only when at least one of UseErp, SmartWMS or
                    // beldaroCustom is on.
                    if(AppData.User.UseErp || AppData.User.SmartWMS || AppData.User.beldaroCustom)
                        SetSiteIDMenu(this.ErpSendBT, DoSendErp, false);
                    SetSiteIDMenu(this.CSScrapBT, DoScrapCS, true);
                    SetSiteIDMenu(this.CSSendBT, DoSendCS , true);
                    if (AppData.User.beldaroCustom)
                    {
                        SetSiteIDMenu(this.BeldaroScrapBT, DoScrapBeldaro, true);
                    }

                    // Runs after all menus are rebuilt.
                    AppData.SyncIDTable();

                }
                catch (Exception) { }
            });

            t1.SetApartmentState(Program.DefState);
            t1.Start();
        }

        

        #endregion
    }
}
