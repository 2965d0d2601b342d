/*
 * Handlers on the main form for ribbon, tile and CTI events, plus start-up housekeeping. Old
 * privacy and work log rows are deleted on worker threads so the caller is not held up. A lost
 * work-server connection raises one error popup at a time, guarded by isWorkServerErrorPopupNow.
 * For an incoming call, row 0 of AppData.AMPDataSet1.CTIConfig decides whether the order tab's
 * search toolbar is filled and searched, or a multi-search window opens with a ready where
 * condition. The Beldaro tab is created lazily in CreateBeldaroTab, and the search and date
 * handlers after it act on that tabBeldaro1 instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;


using CommonLib;
using CommonData;
using System.Windows.Forms;

namespace EMP
{
    public partial class mainForm : C1.Win.C1Ribbon.C1RibbonForm
    {
        #region MyRegion
        /// <summary>
        /// Shows only a help text on the maximum number of waiting jobs that may run at the same
        /// time; no setting is changed here.
        /// </summary>
        private void ribbonButton1511_Click(object sender, EventArgs e)
        {
            MessageBox.Show(@"작업관리에 등록된 대기 상태의 작업을 동시에 실행 할 수 있는 최대 갯수 입니다.

PC의 성능이 좋을 경우 이 수치를 높일 수록 동시 실행 작업이 많아져 빠르게 작업을 마칠 수 있습니다.
저사양의 PC에서는 1개 설정을 추천합니다.", "동시실행수 란?");
        }

        /// <summary>
        /// 개인정보 로그 6개월이 지난 데이터는 자동 삭제 처리한다.
        /// 살아나고 있는 데이터에 대해서 삭제하지 않는다.
        /// </summary>
        private void DeletePrivacyLogStart()
        {
            // The deletion runs on its own thread so start-up is not blocked. The catch keeps an
            // exception from escaping the thread, which in .NET would end the process.
            var thread = new System.Threading.Thread(() =>
            {
                try
                {
                    DeletePrivacyLog();
                }
                catch
                {

                }
            });
            // SetApartmentState has to be called before Start; calling it on a thread that has
            // already started throws.
            thread.SetApartmentState(Program.DefState);
            thread.Start();
        }

        /// <summary>
        /// 개인정보 로그 6개월이 지난 데이터는 자동 삭제 처리한다.
        /// 살아나고 있는 데이터에 대해서 삭제하지 않는다.
        /// </summary>
        private void DeletePrivacyLog()
        {
            //팝업에 많이 시간 잡아먹지 않게 호출부 별도 작업처리
            try
            {
                // The cutoff is six calendar months back from today, as a yyyy-MM-dd string.
                // AddMonths clamps the day, so from the 31st of a month the result can land on the
                // 30th.
                string date = DateTime.Now.AddMonths(-6).ToString("yyyy-MM-dd");
                // Rows typed 'POWER' are kept whatever their age. Only rows strictly before the
                // cutoff date go, so rows of the cutoff day itself stay.
                m2.Delete(AppData.TB_PrivacyLog, "wdate < '{0}' and type != 'POWER'".format(date));
            }
            catch
            {

            }
        }


        /// <summary>
        /// Same pattern as DeletePrivacyLogStart: DeleteWorkLog runs on a separate thread, and any
        /// exception is caught inside it.
        /// </summary>
        private void DeleteWorkLogStart()
        {
            var thread = new System.Threading.Thread(() =>
            {
                try
                {
                    DeleteWorkLog();
                }
                catch
                {

                }
            });
            thread.SetApartmentState(Program.DefState);
            thread.Start();
        }

        /// <summary>
        /// 작업 로그 한달이 지난 데이터는 자동 삭제 처리한다.
        /// </summary>
        private void DeleteWorkLog()
        {
            try
            {
                // The cutoff is one calendar month before today. It is compared as a yyyy-MM-dd
                // string against wdate.
                string date = DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd");


                // The pids of the old work rows are read before anything is deleted. Once TB_Work
                // has been cleared, the same wdate filter would find nothing, and the three child
                // tables could no longer be matched.
                using (DataSet ds = ml.GetDataSet("select pid from {0} where wdate < '{1}'".format(AppData.TB_Work, date), AppData.TB_Work))
                {
                    // When no old rows exist, nothing is deleted. This also keeps an empty "pid
                    // in()" list from being built.
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        // The parent rows are removed first. The child deletes that follow use the
                        // pid list already held in ds, not TB_Work.
                        ml.Delete(AppData.TB_Work, "wdate < '{0}'".format(date));
                        // Each pid is quoted and the list is comma-joined; pids 10 and 11 give
                        // "pid in('10','11')". The same list is rebuilt for each of the three log
                        // tables.
                        ml.Delete(AppData.TB_WorkLogCS, "pid in({0})".format(String.Join(",", ds.Tables[0].AsEnumerable().Select(o => "'{0}'".format(o["pid"])).ToArray())));
                        ml.Delete(AppData.TB_WorkLogOrder, "pid in({0})".format(String.Join(",", ds.Tables[0].AsEnumerable().Select(o => "'{0}'".format(o["pid"])).ToArray())));
                        ml.Delete(AppData.TB_WorkLogProd, "pid in({0})".format(String.Join(",", ds.Tables[0].AsEnumerable().Select(o => "'{0}'".format(o["pid"])).ToArray())));
                    }
                }
            }
            catch { }
        }



        /// <summary>
        /// Called when the work server cannot be reached. It returns at once while the server is
        /// restarting or while a popup from an earlier call is still being handled.
        /// </summary>
        public void WorkServerErrorPopup()
        {
            if (AppData.EMPServerRestarting)
            {
                return;
            }
            if (isWorkServerErrorPopupNow)
            {
                return;
            }
            // The rest runs as a callback through InvokeAsync on the form, so the dialog and the
            // status update happen on the form.
            this.InvokeAsync(c =>
            {
                try
                {
                    // The flag stays set for the whole callback. The finally block clears it even
                    // after the early return for a closing form or after an exception.
                    isWorkServerErrorPopupNow = true;

                    // The connection is marked lost before the closing check, so the flag is
                    // updated even when no dialog follows.
                    AppData.EMPServerConnected = false;
                    if (AppData.isMainFormCheckClosing)
                    {
                        return;
                    }
                    try
                    {
                        //서버방식 한셈은 제외
                        if (Program.serverMode == false || AppData.User.beldaroCustom == false)
                        {
                            // The message names the configured work server IP and port so the user
                            // can check that host and its firewall.
                            MessageBox.Show("지정하신 {0} 작업서버에 연결 할 수 없습니다.\r\n\r\n* 지정하신 서버 컴퓨터의 전원이 켜져 있는지 확인하십시오.\r\n* 지정하신 서버 컴퓨터의 우측 하단 트레이 아이콘 영역에서 EMP 작업 서버가 실행중인지 확인하십시오.\r\n* 서버의 방화벽 정책을 확인하여 포트가 열려있는지 확인 하십시오. (포트 {1})".format(AppData.User.WorkServerIP, AppData.User.WorkServerPort.ToString()), "연결 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    catch { }
                    // MessageBox.Show is modal, so OpenWSMng runs only after the user closes the
                    // dialog. SetServerStatus then runs after it.
                    AppData.OpenWSMng();
                    SetServerStatus();
                }
                catch (Exception ex)
                {
                    return;
                }
                finally
                {
                    isWorkServerErrorPopupNow = false;
                }

            });
        }





        /// <summary>
        /// The clicked button's Tag holds a work state string. Every process of the current account
        /// code and user ID in that state is collected by pk and rerun.
        /// </summary>
        private void RestartWorkingClick(object sender, EventArgs e)
        {
            try
            {
                string type = Convert.ToString((sender as C1.Win.C1Ribbon.RibbonButton).Tag);
                var pids = AppData.EMPServer.WorkProcess.Where(o => o.account_code == AppData.User.ProgramCode && o.worker_id == AppData.User.UserID && o.state == type).Select(o => o.pk)
                    .ToArray();

                // With no matching process, the user is told which state had no work, and nothing
                // is rerun.
                if (pids == null || pids.Length == 0)
                {
                    MessageBox.Show("재실행 가능한 {0} 상태의 작업이 없습니다.".format(type), "확인");
                    return;
                }


                // tabWork1.RefreshDataAndGrid is handed over as a callback, with a status text
                // that names the state.
                WorkProcess.ReRunSelectedWorking(pids, tabWork1.RefreshDataAndGrid, false, "{0} 작업 모두 재실행 명령으로 대기중..".format(type));
            }
            catch { }
        }



        #endregion

        #region #. 타일메뉴 클릭 - "외부 이미지 호스팅 매니저 실행"
        private void 외부이미지호스팅매니저버튼_Click(object sender, EventArgs e)
        {
            try
            {
                // The manager opens if any one of the three checks passes. It returns only when
                // all three fail.
                if (!AppData.CheckEAS("m0027") && !AppData.CheckEAS("m0028") && !AppData.CheckEASAndPay("m0027"))
                {
                    return;
                }

                // One shared window is kept in Program.FTPMNG. A new one is built when none exists
                // or the old one is disposed, as happens to a closed form. Its version type is
                // orderHost when m0027 passes, otherwise none.
                if (Program.FTPMNG == null || (Program.FTPMNG != null && Program.FTPMNG.IsDisposed))
                {

                    Program.FTPMNG = new EMPFTPClient.FTPClientForm(AppData.CheckEAS("m0027") ? EMPFTPClient.IHTVersionType.orderHost : EMPFTPClient.IHTVersionType.none, AppData.ShowConfigDialogForIHTEX);
                    
                }

                // The account list is refreshed on every open. InsertHTMLAction is set to null, so
                // no action left by another opener of this shared window stays attached.
                Program.FTPMNG.AccList = AppData.User.IHTEXes;
                Program.FTPMNG.InsertHTMLAction = null;

                // A minimized window is restored first, so Show and Activate bring it into view.
                if (Program.FTPMNG.WindowState == FormWindowState.Minimized)
                {
                    Program.FTPMNG.WindowState = FormWindowState.Normal;
                }
                Program.FTPMNG.StartPosition = FormStartPosition.CenterScreen;
                Program.FTPMNG.Show();
                Program.FTPMNG.Activate();


            }
            catch { }
        }
        #endregion

        #region #.타일메뉴- 온라인 결제하기 버튼 Click
        /// <summary>
        /// Placeholder button: it shows a notice and does nothing else.
        /// </summary>
        private void PBBuyBT_Click(object sender, EventArgs e)
        {
            MessageBox.Show("추후지원");
        }
        #endregion

        #region #. mainTab_SelectedIndexChanging : 탭 변경 시
        /// <summary>
        /// The tab change is cancelled when the ribbon's selected tab Tag equals the name of the
        /// page already selected in mainTab.
        /// </summary>
        private void mainTab_SelectedIndexChanging(object sender, C1.Win.C1Command.SelectedIndexChangingEventArgs e)
        {
            if (c1Ribbon1.SelectedTab.Tag.ToString() == mainTab.SelectedTab.Name)
                e.Cancel = true;
        }
        #endregion

        #region # 작업 전체 공지사항 "작업 현황판"

        private void WorkAllUserBT_Click(object sender, EventArgs e)
        {
            // The status board opens without blocking, owned by this form and centred on it.
            Form f = new TabWorkCSWindow();
            f.StartPosition = FormStartPosition.CenterParent;
            f.Show(this);
        }
        #endregion

        #region # 사용자 계정으로 등록된 배송회사 가져오기
        /// <summary>
        /// 초기 단계에서 사용자 계정으로 등록된 배송회사를 가져온다.
        /// </summary>
        private void GetUserDeliveryCompany()
        {
            //사용자 계정의 배송 업체를 셋팅한다.
            if (Program.adminMode == false)
            {
                // Delivery companies are loaded for the user account through m. Admin mode skips
                // this step.
                AppData.GetUserDeliveryCompany(m);
            }
        }
        #endregion



        #region #. 작업전 공지사항 팝업창 띄우기
        /// <summary>
        /// 작업전 공지사항 팝업창 띄우기
        /// </summary>
        private void BeforeWorkNotice_Button_Click(object sender, EventArgs e)
        {
            try
            {
                // The notice form opens without blocking, with null as its argument and Program.mf
                // as its owner.
                var bn = new BeforeWorkNoticeForm(null)
                {
                    StartPosition = FormStartPosition.CenterScreen,
                    Owner = Program.mf
                };
                bn.Show();
            }
            catch { }
        }
        #endregion

        #region #. CTI 수신시 발신번호가 갖고 있는 주문의 수령인 및 주문번호 알림 창 띄우기

        /// <summary>
        /// CTI 발신번호 열림
        /// </summary>
        /// <param name="rows"></param>
        public void ShowCTIAlertForm(DataRowCollection rows, string callNumber)
        {
            // The alert form is built through InvokeAsync on the form and receives m, the matched
            // rows and the caller number. It opens without blocking.
            this.InvokeAsync(c =>
            {
                Dialog.CTIAlertForm ca = new Dialog.CTIAlertForm(m, rows , callNumber)
                {
                    StartPosition = FormStartPosition.CenterParent
                };
                ca.Show();
            });
        }

        /// <summary>
        /// Runs an order search for the current caller number. The ViewType in CTIConfig row 0
        /// chooses between filling the order tab toolbar and opening the multi-search window.
        /// </summary>
        public void cti_OrderSearch()
        {
            this.InvokeAsync(c =>
            {
                // Prefix searches keep the first 6 digits of a number that starts with 02 and the
                // first 7 of any other. Math.Min keeps a shorter number whole.
                bool _isSeoul = AppData.CtiAgent.GetCallNumber().StartsWith("02");

                // The form is forced to the front here. TopMost is reset at the end of the
                // callback, or just before returning when the user declines.
                this.TopMost = true;
                this.Show();
                this.Activate();
   
                if (Convert.ToString(AppData.AMPDataSet1.CTIConfig.Rows[0]["ViewType"]) == "Default")
                {

                    // ConnectType "1" asks before leaving the current page. On refusal,
                    // telLogComplereYN is set to true and nothing is searched.
                    if (Convert.ToString(AppData.AMPDataSet1.CTIConfig.Rows[0]["ConnectType"]) == "1")
                    {
                        if (!AppData.DoConfirm("발신자 정보를 바로 조회 하시겠습니까?" +
                        "\r\n※유의사항 : 현재 페이지에서 주문 조회 페이지로 바로 이동이 됩니다."))
                        {
                            this.TopMost = false;
                            AppData.CtiAgent.telLogComplereYN = true;
                            return;
                        }
                    }


                    // A null ribbon skips the tab switch.
                    if (c1Ribbon1 != null && c1Ribbon1.SelectedTabIndex != 2 /*주문관리탭인덱스*/ )
                    {
                        ShowTab("order");
                    }

                    //검색조건 초기화
                    orderSearchFlag = false;
                    // Both Loaded flags are cleared here. The background thread below sets them
                    // back to true just before doSearch.
                    tabOrder1.Loaded = false;
                    tabOrder1.tabOrderGrid1.Loaded = false;
                    tabOrder1.InitSearchToolBar();


                    OrderKeyword.Text = AppData.CtiAgent.GetCallNumber(); //입력받은 전화번호 넣기

                    // SearchType values 1, 3 and 4 use the full number with OrderSearchFlag2 and
                    // search type index 1. Values 2, 5 and 6 cut the number to a prefix and use
                    // OrderSearchFlag with index 0. Any other value leaves the toolbar as
                    // InitSearchToolBar left it.
                    switch (Convert.ToString(AppData.AMPDataSet1.CTIConfig.Rows[0]["SearchType"]))
                    {
                        case "1": // 전체통합 뒤 5
                            OrderSearchFlag.Visible = false;
                            OrderSearchFlag2.Visible = true;
                            OrderSearchType.SelectedIndex = 1;
                            OrderSearchFlag2.SelectedIndex = 7;

                            break;
                        case "2": // 수령인 앞 6
                            // For example, a ten-digit number starting 02 becomes its first 6
                            // digits. One starting with another prefix becomes its first 7.
                            OrderKeyword.Text = OrderKeyword.Text.Substring(0, Math.Min(OrderKeyword.Text.Length, _isSeoul ? 6 : 7));
                            OrderSearchFlag.Visible = true;
                            OrderSearchFlag2.Visible = false;
                            OrderSearchType.SelectedIndex = 0;
                            OrderSearchFlag.SelectedIndex = 6;
                            break;
                        case "3": // 주문처통합 뒤 5
                            OrderSearchFlag.Visible = false;
                            OrderSearchFlag2.Visible = true;
                            OrderSearchType.SelectedIndex = 1;
                            OrderSearchFlag2.SelectedIndex = 5;
                            break;
                        case "4": // 송하인 통합 뒤 5
                            OrderSearchFlag.Visible = false;
                            OrderSearchFlag2.Visible = true;
                            OrderSearchType.SelectedIndex = 1;
                            OrderSearchFlag2.SelectedIndex = 6;
                            break;
                        case "5": // 주문처 앞 6
                            OrderKeyword.Text = OrderKeyword.Text.Substring(0, Math.Min(OrderKeyword.Text.Length, _isSeoul ? 6 : 7));
                            OrderSearchFlag.Visible = true;
                            OrderSearchFlag2.Visible = false;
                            OrderSearchType.SelectedIndex = 0;
                            OrderSearchFlag.SelectedIndex = 4;
                            break;
                        case "6": // 송하인 앞 6
                            OrderKeyword.Text = OrderKeyword.Text.Substring(0, Math.Min(OrderKeyword.Text.Length, _isSeoul ? 6 : 7));
                            OrderSearchFlag.Visible = true;
                            OrderSearchFlag2.Visible = false;
                            OrderSearchType.SelectedIndex = 0;
                            OrderSearchFlag.SelectedIndex = 5;
                            break;
                    }





                    // This button is never shown. It only carries the day offset in its Tag to
                    // ClickOrderDateQBT. The offsets are in days: -30, -90, -180 or -365.
                    C1.Win.C1Ribbon.RibbonToggleButton btn = new C1.Win.C1Ribbon.RibbonToggleButton();


                    /*O.구분	AMPDataSet1.CTIConfig.Date	M1 : DB 조회일 1개월 기준
                    M3 : DB 조회일 3개월 기준
                    M6 : DB 조회일 6개월 기준
                    Y1 : DB 조회일 1년 기준
                    ALL : DB 조회일 전체*/


                    switch (Convert.ToString(AppData.AMPDataSet1.CTIConfig.Rows[0]["Date"]))
                    {
                        // Each range sets the day offset on the hidden button and presses the
                        // matching ribbon toggle, so the ribbon shows the chosen range.
                        case "M1":  // 1개월
                            btn.Tag = -30;
                            ribbonToggleButton141.Pressed = true;
                            break;
                        case "M3": // 3개월
                            btn.Tag = -90;
                            ribbonToggleButton153.Pressed = true;
                            break;
                        case "M6": // 6개월
                            btn.Tag = -180;
                            ribbonToggleButton161.Pressed = true;
                            break;
                        case "Y1": // 1년
                            btn.Tag = -365;
                            ribbonToggleButton171.Pressed = true;
                            break;
                        // ALL sets the dates directly, from 1900-01-01 to today, and releases
                        // every listed date toggle, so no preset range appears active.
                        case "ALL":
                            OrderSdate.Text = "1900-01-01"; // 1900년 1월 1일부터 조회
                            OrderEdate.Text = DateTime.Now.ToString("yyyy-MM-dd");
                            OrderDateFlag.SelectedIndex = 0; //접수일기준
                            ribbonToggleButton11.Pressed = false;
                            ribbonToggleButton1521.Pressed = false;
                            ribbonToggleButton1511.Pressed = false;
                            ribbonToggleButton141.Pressed = false;
                            ribbonToggleButton153.Pressed = false;
                            ribbonToggleButton161.Pressed = false;
                            ribbonToggleButton171.Pressed = false;
                            ribbonToggleButton181.Pressed = false;

                            break;
                    }

                    // The preset ranges go through ClickOrderDateQBT with the hidden button. ALL
                    // skips it, because its dates are already set.
                    if (Convert.ToString(AppData.AMPDataSet1.CTIConfig.Rows[0]["Date"]) != "ALL")
                    {
                        ClickOrderDateQBT(btn, null);
                    }

                    // The search runs on a worker thread after a one second wait. In the meantime
                    // the callback finishes and TopMost is reset. The thread restores the Loaded
                    // flags and orderSearchFlag before doSearch, then sets telLogComplereYN to
                    // false.
                    var thread = new System.Threading.Thread(() =>
                    {
                        System.Threading.Thread.Sleep(1000); //검색 딜레이

                        tabOrder1.tabOrderGrid1.Loaded = true;
                        tabOrder1.Loaded = true;

                        orderSearchFlag = true;
                        tabOrder1.doSearch();

                        AppData.CtiAgent.telLogComplereYN = false;
                    });
                    thread.SetApartmentState(Program.DefState);
                    thread.Start();
                }
                else
                {
                    //전화번호 검색구조 다중검색 방식으로 변경

                    //Keyword
                    var keys = new Dictionary<string, string>();

                    // This branch builds one finished where condition over the phone columns and
                    // hands it to the multi-search window.
                    string query = "";
                    int orderSdate = -1;
                    string phoneMatch = "";


                    string[] types = { "otel", "ohtel", "gtel", "ghtel"};
                    List<string> andORStr = new List<string>();
                    // Backslashes and single quotes are doubled, so the number can sit inside a
                    // quoted SQL literal.
                    string phone_num = AppData.CtiAgent.GetCallNumber().Replace("\\", "\\\\").Replace("'", "''");

                    // orderSdate keeps -1 for an unlisted Date value, so the lower bound becomes
                    // yesterday.
                    switch (Convert.ToString(AppData.AMPDataSet1.CTIConfig.Rows[0]["Date"]))
                    {
                        case "M1":  // 1개월
                            orderSdate = -30;
                            break;
                        case "M3": // 3개월
                            orderSdate = -90;
                            break;
                        case "M6": // 6개월
                            orderSdate = -180;
                            break;
                        case "Y1": // 1년
                            orderSdate = -365;
                            break;
                        case "ALL":
                            OrderSdate.Text = "1900-01-01"; // 1900년 1월 1일부터 조회
                            break;
                    }
                    // For M3 this yields "wdate > 'D 00:00:00'", where D is 90 days before today.
                    // The test is strictly greater, so rows stamped exactly at midnight of D are
                    // left out.
                    query = "wdate > '{0} 00:00:00'".format(Convert.ToString(AppData.AMPDataSet1.CTIConfig.Rows[0]["Date"]) != "ALL" ? DateTime.Now.AddDays(orderSdate).ToString("yyyy-MM-dd") : "1900-01-01");

                    // SearchType 1 and 2 test all four columns. Types 3 and 5 keep otel and ohtel,
                    // and 4 and 6 keep gtel and ghtel. Types 2, 5 and 6 match a prefix with LIKE;
                    // the others require equality.
                    switch (Convert.ToString(AppData.AMPDataSet1.CTIConfig.Rows[0]["SearchType"]))
                    {
                        case "1": // 전체통합 뒤 5
                            phoneMatch = "= '{0}'".format(phone_num);
                            break;
                        case "2": // 수령인 앞 6
                            phone_num = phone_num.Substring(0, Math.Min(phone_num.Length, _isSeoul ? 6 : 7));
                            phoneMatch = "LIKE '{0}%'".format(phone_num);
                            break;
                        case "3": // 주문처통합 뒤 5
                            types = new string[] { types[0], types[1] };
                            phoneMatch = "= '{0}'".format(phone_num);
                            break;
                        case "4": // 송하인 통합 뒤 5
                            types = new string[] { types[2], types[3] };
                            phoneMatch = "= '{0}'".format(phone_num);
                            break;
                        case "5": // 주문처 앞 6
                            types = new string[] { types[0], types[1] };
                            phone_num = phone_num.Substring(0, Math.Min(phone_num.Length, _isSeoul ? 6 : 7));
                            phoneMatch = "LIKE '{0}%'".format(phone_num);
                            break;
                        case "6": // 송하인 앞 6
                            types = new string[] { types[2], types[3] };
                            phone_num = phone_num.Substring(0, Math.Min(phone_num.Length, _isSeoul ? 6 : 7));
                            phoneMatch = "LIKE '{0}%'".format(phone_num);
                            break;

                    }

                    // Hyphens are stripped from each stored column before matching. For type 3 and
                    // number N this gives "(replace(otel, '-', '') = 'N')" and the same test for
                    // ohtel.
                    foreach(string type in types)
                        andORStr.Add("(replace({0}, '-', '') {1})".format(type, phoneMatch));

                    // The key "__NULL__" carries a finished where condition instead of a keyword.
                    // The column tests are joined with " or", put in parentheses, and the date bound
                    // is appended with "and", so it applies to every column.
                    keys.Add("__NULL__", "({0}) and {1}".format(string.Join(" or", andORStr.ToArray()), query));

                    // telLogComplereYN is cleared before the window opens, and the window is
                    // tagged "CTI".
                    AppData.CtiAgent.telLogComplereYN = false;
                    AppData.ShowOrderMultiSearchWindow(keys, "CTI");

                }
                // Resets TopMost on both branches. The decline path resets it itself before
                // returning.
                this.TopMost = false;
            });

        }
        #endregion

        #region CTI IVR 설정

        /// <summary>
        /// CTI 환경설정
        /// </summary>
        private void ShowCTIConfig()
        {
            // The config dialog is modal and disposed once it closes.
            using (Dialog.CTIConfigForm dlg = new Dialog.CTIConfigForm())
            {
                dlg.ShowDialog();
            }
        }
            
        /// <summary>
        /// Logs in to CTI from AppData.CtiUserInfo["data"]. A blank or whitespace-only password
        /// skips the login and only offers the config dialog.
        /// </summary>
        private void GetUserCTIInfo()
        {

            //============================================ CTI 작업 시작 ============================================
            try
            {
                if (!string.IsNullOrEmpty(AppData.CtiUserInfo["data"]["pw"].Trim()))
                {
                    DALROZA.DALROZA aes = new DALROZA.DALROZA();
                    string id = AppData.CtiUserInfo["data"]["id"];
                    string pw = aes.DecryptString(AppData.CtiUserInfo["data"]["pw"]);
                    // The station is company_id, then "_ST", then stationId; company A with
                    // station 3 gives "A_ST3".
                    string station = AppData.CtiUserInfo["data"]["company_id"] + "_ST" + AppData.CtiUserInfo["data"]["stationId"];


                    // A failed login lets the user open the config dialog. The method does not try
                    // to log in again afterwards.
                    if (!AppData.CtiAgent.CTILogin(id, pw, station, false))
                    {
                        if (MessageBox.Show("CTI로그인에 실패 하였습니다.\r\n\r\n[확인]을 클릭하시면 환경설정 창을 엽니다.", "진행 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {

                            ShowCTIConfig();

                        }
                    }

                }
                else
                {
                    if (MessageBox.Show(Program.a.ss + "를 사용해 주셔서 감사드립니다.\r\n\r\nCTI연동을 하기 위해선 환경 설정에서 패스워드를 설정 해주셔야 합니다.\r\n\r\n[확인]을 클릭하시면 환경설정 창을 엽니다.", "진행 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        ShowCTIConfig();
                    }
                }

                // The agent is set to Rest and the status bar is initialised after either branch,
                // even when the login failed or the dialog was declined. Any exception shows its
                // full text.
                AppData.CtiAgent.SetAgentStatus(AppData.CtiAgent.Status.Rest);

                ctiStatusBarControl1.inIt();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

            //============================================= CTI 작업 끝 =============================================


        }
        #endregion

        #region 리더스 제품 동기화
        private void leaders_shop_Click(object sender, EventArgs e)
        {
            // The sync form opens without blocking.
            var frm = new EMP.VelnoVel.Readers.TabReadersProdSyncForm();
            frm.Show();
        }
        #endregion
        #region 리더스 주문 전송
        //프로퍼티의 태그 설정 =>InS : 입고 / OutS : 출고
        private void sendLeadersOrderBT_Click(object sender, EventArgs e)
        {
            // The clicked item's Tag becomes orderAction, so one handler serves several buttons.
            var tbtn = sender as C1.Win.C1Ribbon.RibbonItem;

            new EMP.TOrder.Leaders.TabLeadersOrderForm { orderAction = tbtn.Tag.ToString() }.Show();
        }

        #endregion

        #region 전송 메뉴 열기
        private void ribbonSplitButton1_Click_1(object sender, EventArgs e)
        {
            // Clicking the split button's main part opens its drop-down list.
            ribbonSplitButton1.DroppedDown = true;
        }
        #endregion

        private void home_m14_Click(object sender, EventArgs e)
        {
            // Loads the home web view with m14 set to "14".
            tabHome2.ChangeHomeWeb(m14: "14");
        }

        #region EMP 폐기 처리
        private void rbDestruction_Click(object sender, EventArgs e)
        {
            // Modal, owned by this form, and disposed after it closes.
            using (var dlg = new TabOrderDestruction())
            {
                dlg.ShowDialog(this);
            }
        }
        #endregion

        private void sendAlnovioOrder_Click(object sender, EventArgs e)
        {
            using (var http = new BeatHttp())
            {
                // The URL comes from application settings. The confirmation appears once SendUrl
                // returns.
                http.SendUrl(Properties.Settings.Default.AlnovioCronUrl , BeatHttp.Method.GET);
                MessageBox.Show("미전송 상태의 주문건이 Alnovio 시스템으로 전송되었습니다.");
            }
        }

        private void kdOrderSendBT_Click(object sender, EventArgs e)
        {
            // Modal, owned by this form, and disposed after it closes.
            using (var dlg = new TabRalveviaOrderForm())
            {
                dlg.ShowDialog(this);
            }
        }

        #region #.한샘
        /// <summary>
        /// Creates the Beldaro tab page and tabBeldaro1 only on the first call. Later calls only
        /// show page p. With fromFormLoad set, the loading tab is skipped and p is not shown.
        /// </summary>
        public void CreateBeldaroTab(C1.Win.C1Command.C1DockingTabPage page, string p, string arg1, string arg2, bool fromFormLoad = false)
        {
            this.InvokeAsync(c =>
            {
                if (tabBeldaro1 == null)
                {
                    // Layout is suspended while the page and control are added, then resumed with
                    // a forced layout pass.
                    this.SuspendLayout();
                    if (!fromFormLoad)
                    {
                        VisibleTab("loading");
                    }

                    // A new page named p replaces the page argument, and the tab control fills it.
                    page = new C1.Win.C1Command.C1DockingTabPage() { Name = p };
                    tabBeldaro1 = new TabBeldaro();
                    tabBeldaro1.Dock = DockStyle.Fill;
                    tabBeldaro1.Parent = page;
                    mainTab.TabPages.Add(page);

                    // 이력있는 텍스트박스일 경우 자동완성 리스트 불러오기
                    SetKeywordAutoComplete(BeldaroKeyword, "TBeldaroKeywordHistory");

                    this.ResumeLayout(true);
                }
                // Runs on every call not made from form load, so a tab that already exists is
                // shown again.
                if (!fromFormLoad)
                {
                    VisibleTab(p);
                }
            });
        }

        /// <summary>
        /// The clicked menu item's Tag must be a SiteIdData. It is passed to
        /// tabBeldaro1.StartSyncFom. Any exception, including one from a tab not yet created, is
        /// ignored.
        /// </summary>
        public void DoScrapBeldaro(object sender, EventArgs e)
        {
            try
            {
                //선택한 메뉴에서 스압가능한 스크래퍼를 넘겨야 한다.
                SiteIdData iRow = (sender as C1.Win.C1Ribbon.RibbonItem).Tag as SiteIdData;

                tabBeldaro1.StartSyncFom(iRow);
            }
            catch (Exception ex)
            {
                return;
            }
        }

        #region #.NoFeeder 판매처 검색
        /// <summary>
        /// Does nothing until the Beldaro tab exists, or while it is still loading.
        /// </summary>
        private void BeldaroPanelDoSearch(object sender, EventArgs e)
        {
            try
            {
                //이미 데이터가 로딩중이면 무시
                if (tabBeldaro1 != null)
                {
                    if (tabBeldaro1.Loading == true)
                    {
                        return;
                    }

                    #region #. 검색어(판매처 검색창) 필터 설정
                    // Keywords are counted only for the "and" and "or" search types. Splitting is
                    // on single spaces, so "a  b" counts as 3 entries.
                    if (!String.IsNullOrEmpty(BeldaroKeyword.Text.ToString()))
                    {
                        if (((C1.Win.C1Ribbon.RibbonItem)this.BeldaroSearchType.SelectedItem).Tag.Equals("and") ||
                            ((C1.Win.C1Ribbon.RibbonItem)this.BeldaroSearchType.SelectedItem).Tag.Equals("or"))
                        {
                            if (BeldaroKeyword.Text.Trim().Split(' ').Length > 1000)
                            {
                                MessageBox.Show("AND 검색 및 OR 검색시 최대 검색어는 1000개 입니다. \n\n1000개 이하로 검색해 주십시오.");
                                return;
                            }
                        }

                        // The keyword is stored in the TBeldaroKeywordHistory list, and the
                        // auto-complete list is reloaded from that same key so the new entry is
                        // offered at once.
                        EMPLicense.INI.AddStringsIni("TBeldaroKeywordHistory", BeldaroKeyword.Text.Trim(), 30); //검색어 입력시마다 리스트 업데이트
                        SetKeywordAutoComplete(BeldaroKeyword, "TBeldaroKeywordHistory");

                    }
                    #endregion

                    // The search runs even with an empty keyword.
                    tabBeldaro1.doSearch();
                }
            }
            catch { }
        }

        #region #. NoFeeder 검색 초기화
        public void BeldaroSearchInitBT_Click(object sender, EventArgs e)
        {
            try
            {
                // The tab's toolbar is reset first, then SearchInitUI. An exception, for example
                // with no tab yet, is ignored.
                tabBeldaro1.InitSearchToolBar();
                SearchInitUI();
            }
            catch (Exception ex) { return; }
        }
        #endregion

        /// <summary>
        /// A Tag of "today" sets both dates to today. Any other Tag is read as a month offset.
        /// </summary>
        public void ClickBeldaroDateQBT(object sender, EventArgs e)
        {
            var btn = sender as C1.Win.C1Ribbon.RibbonToggleButton;
            DateTime qSdate = DateTime.Now;
            DateTime qEdate = DateTime.Now;

            if (((C1.Win.C1Ribbon.RibbonItem)btn).Tag.ToString() != "today")
            {//당월은 오늘날짜로
                int dt = AppUtils.getInt(((C1.Win.C1Ribbon.RibbonItem)btn).Tag.ToString());
                qSdate = DateTime.Now.AddMonths(dt);
                // For -12, -6 and -3, the start is the same day that many months back. Only in
                // "month" mode is it moved to the first of its month, and the end to the last day
                // of the current month.
                if (dt == -12 || dt == -6 || dt == -3)
                {
                    if (((C1.Win.C1Ribbon.RibbonItem)this.BeldaroDateFlag.SelectedItem).Tag.ToString() == "month")
                    { //월별인경우만 달시작기준으로 변경해주자.
                        qSdate = new DateTime(qSdate.Year, qSdate.Month, 1);
                        qEdate = new DateTime(qEdate.Year, qEdate.Month, DateTime.DaysInMonth(qEdate.Year, qEdate.Month));
                    }
                }
                else
                {
                    // Other offsets cover one whole month. For example, -1 gives the first to the
                    // last day of the previous month, and 0 gives the current month.
                    qSdate = new DateTime(qSdate.Year, qSdate.Month, 1);
                    qEdate = new DateTime(qSdate.Year, qSdate.Month, DateTime.DaysInMonth(qSdate.Year, qSdate.Month));
                }
            }

            BeldaroSdate.Value = qSdate;
            BeldaroEdate.Value = qEdate;
            // Every date button click starts a search with the new range.
            BeldaroPanelDoSearch(sender, e);
        }

        private void Sel_BeldaroSearchType_Click(object sender, EventArgs e)
        {
            try
            {
                // "perfact", "and" and "or" show BeldaroSearchFlag1 and reset it to index 0. Every
                // other Tag shows BeldaroSearchFlag instead.
                string pre = ((C1.Win.C1Ribbon.RibbonItem)(sender as C1.Win.C1Ribbon.RibbonButton)).Tag.ToString();
                switch (pre)
                {
                    case "perfact":
                    case "and":
                    case "or":
                        this.BeldaroSearchFlag.Visible = false;
                        this.BeldaroSearchFlag1.Visible = true;
                        this.BeldaroSearchFlag1.SelectedIndex = 0;
                        break;
                    default:

                        this.BeldaroSearchFlag.Visible = true;
                        this.BeldaroSearchFlag1.Visible = false;
                        break;
                }

            }
            catch { }
        }

        #endregion
        #endregion
        #region #. BeldaroKeyword Box 에서 엔터이벤트 처리
        private void BeldaroKeyword_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the keyword box runs the same search as the search button.
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                // Null sender and args are passed, and BeldaroPanelDoSearch does not use either.
                BeldaroPanelDoSearch(null, null);
            }
        }

        public void BeldaroKeywordFocus()
        {
            try
            {
                // An empty box is left as it is. Otherwise its text is selected and focused, so
                // typing replaces the previous keyword.
                if (BeldaroKeyword.TextBox.TextLength > 0)
                {
                    BeldaroKeyword.TextBox.SelectAll();
                    BeldaroKeyword.TextBox.Focus();
                }
            }
            catch { }
        }
        #endregion
        private void 한샘스케쥴러버튼_Click(object sender, EventArgs e)
        {
            try
            {
                // The scheduler opens only for beldaroCustom users.
                if (AppData.User.beldaroCustom == false)
                {
                    return;
                }

                // The scheduler dialog is modal, owned by this form, and disposed after it closes.
                using (var dlg = new TabBeldaroHASForm())
                {
                    dlg.ShowDialog(this);
                }
            }
            catch { }
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }
        private void OptMatch_Click(object sender, EventArgs e)
        {
            // The option matching dialog is modal and disposed after it closes.
            using (var dlg = new VelnoVel.Etc.TabProdOptMatch())
            {
                dlg.ShowDialog();
            }
        }
    }
}
