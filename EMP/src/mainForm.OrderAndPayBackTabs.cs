using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using System.ServiceModel;
using System.Data;
using C1.Win.C1Ribbon;
using C1.Win.C1Command;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Drawing;
using System.Net.Json;
using CommonLib;
using C1.C1Schedule;
using CommonData;
using System.Data.SqlClient;
using C1.C1Pdf;
using EMP.Common;
using System.Xml.Serialization;

namespace EMP
{
    public partial class mainForm : C1.Win.C1Ribbon.C1RibbonForm
    {

        #region Event Listener

        /// <summary>
        /// 주문검색창 검색
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderPanelDoSearch(object sender, EventArgs e)
        {
            try
            {
                // A null sender stops the search. Callers without a real control, such as the
                // Enter key handler, pass OrderSearchBT instead.
                if (sender == null) { return; }
                // 업체/브랜드/WID 선택시, 리스트 값이 존재 하지 않을시 아예 검색 스킵.
                if (sender.Equals(OrderCustomerFlag) && OrderCustomerFlag.SelectedItem == null) { return; }
                if (sender.Equals(OrderBrandFlag) && OrderBrandFlag.SelectedItem == null) { return; }
                if (sender.Equals(OrderWidFlag) && OrderWidFlag.SelectedItem == null) { return; }

                if (tabOrder1 != null)
                {
                    // No search is started while the order tab is still loading.
                    if (tabOrder1.Loading) { return; }
                    // While a CTI call log is still open in the Default view, changing the keyword
                    // drops the call log. The user must confirm before the search runs.
                    if (AppData.User.UseCti && !AppData.CtiAgent.telLogComplereYN && Convert.ToString(AppData.AMPDataSet1.CTIConfig.Rows[0]["ViewType"]) == "Default")
                    {
                        string phone="";
                        phone = AppData.CtiAgent.GetCallNumber();
                        if (Convert.ToString(AppData.AMPDataSet1.CTIConfig.Rows[0]["SearchType"]) == "2" || Convert.ToString(AppData.AMPDataSet1.CTIConfig.Rows[0]["SearchType"]) == "5" || Convert.ToString(AppData.AMPDataSet1.CTIConfig.Rows[0]["SearchType"]) == "6")
                        {
                            // For SearchType 2, 5 and 6 the keyword is compared with only the
                            // first 8 characters of the call number, so a keyword holding the full
                            // number counts as changed.
                            phone = phone.Length > 8 ? phone.Substring(0, 8) : phone;
                        }
                        if (OrderKeyword.Text != phone)
                        {
                            if (AppData.DoConfirm("검색조건을 변경 후 조회하게 될 경우 통화이력을 남길 수 없습니다.\r\n그래도 검색 하시겠습니까?"))
                            {
                                // Confirming marks the call log as done, so later searches in this
                                // call do not ask again.
                                AppData.CtiAgent.telLogComplereYN = true;
                            }
                            else
                            {
                                return;
                            }
                        }
                    }

                    if (!string.IsNullOrEmpty(OrderKeyword.Text.ToString())) {
                        if (((RibbonItem)OrderSearchType.SelectedItem).Tag.Equals("and")
                            || ((RibbonItem)OrderSearchType.SelectedItem).Tag.Equals("or")) {
                            // Splitting is on single spaces, so repeated spaces add empty terms.
                            // "a b c" counts 3, and "a  b" also counts 3.
                            if (OrderKeyword.Text.Trim().Split(' ').Length > 1000) {
                                MessageBox.Show("AND 검색 및 OR 검색시 최대 검색어는 1000개 입니다. \n\n1000개 이하로 검색해 주십시오.");
                                return;
                            }
                        }
                        //주문검색 검색어 자동완성 처리 - 최근 검색어 키워드만 별도로 INI파일로
                        EMPLicense.INI.AddStringsIni("TOrderKeywordHistory", OrderKeyword.Text.Trim(), 30);
                        // Autocomplete is rebuilt after the history is written, so the new keyword
                        // is offered at once.
                        SetKeywordAutoComplete(OrderKeyword, "TOrderKeywordHistory");
                    }
                    tabOrder1.doSearch();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 주문 검색창 초기화
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SearchInitBT1_Click(object sender, EventArgs e)
        {
            try
            {
                // Resetting the search during an open CTI call log needs the same confirmation as
                // changing the keyword.
                if (AppData.User.UseCti && !AppData.CtiAgent.telLogComplereYN && Convert.ToString(AppData.AMPDataSet1.CTIConfig.Rows[0]["ViewType"]) == "Default") 
                {
                    if (AppData.DoConfirm("검색 초기화를 하게 될 경우 통화이력을 남길 수 없습니다.\r\n그래도 검색 초기화 하시겠습니까?"))
                    {
                        AppData.CtiAgent.telLogComplereYN = true;
                    }
                    else
                    {
                        return;
                    }
                }

                tabOrder1.InitSearchToolBar();
                SearchInitUI();
                // aldalixCustom users also get their extra state filter reset to all.
                if (AppData.User.aldalixCustom)
                {
                    Program.mf.tabOrder1.SearchAldalixStateAll = true;
                    Program.mf.tabOrder1.SearchAldalixState = "";
                }
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// 날짜검색창의 날짜 빠른검김
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ClickOrderDateQBT(object sender, EventArgs e)
        {
            RibbonToggleButton BT = sender as RibbonToggleButton;
            int day = 0;
            try
            {
                day = Convert.ToInt32(BT.Tag);
            }
            catch (Exception)
            { }

            DateTime SDate = DateTime.Now.AddDays(day);
            DateTime EDate = DateTime.Now;

            // A Tag of -1 sets both dates to one day before now. Any other Tag gives a range from
            // Tag days ago up to now, e.g. -7 gives seven days ago to today. A missing or
            // non-numeric Tag leaves day at 0, so both dates are now.
            if (day == -1)
            {   // 당일
                EDate = SDate;
            }
            OrderSdate.Value = SDate;
            OrderEdate.Value = EDate;

            // The date button is the sender here, so none of the combo skip rules apply.
            OrderPanelDoSearch(sender, e);
        }

        /// <summary>
        /// 주문상태 쿼리
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ClickOrderStateBT(object sender, EventArgs e)
        {
            try
            {
                List<RibbonItem> arrBT;
                arrBT = OrderStatePanel.Items.Cast<RibbonItem>()
                                            .Where(o => (o is RibbonToggleButton))
                                            .ToList();

                RibbonToggleButton BT = sender as RibbonToggleButton;
                string stateValue = Convert.ToString(BT.Tag);

                if (stateValue.Equals("all") || string.IsNullOrEmpty(stateValue))
                {
                    tabOrder1.SearchNowStateAll = true;
                    tabOrder1.SearchNowState = new List<OrderState>();
                    // "All" is stored as one entry of OrderState value 0, together with
                    // SearchNowStateAll set to true.
                    tabOrder1.SearchNowState.Add(0);

                    arrBT.Where(o => o.Name != BT.Name)
                         .ToList()
                         .ForEach(o =>
                                    {
                                        (o as RibbonToggleButton).Pressed = false;
                                    });
                }
                else
                {
                    tabOrder1.SearchNowStateAll = false;
                    tabOrder1.SearchNowState = new List<OrderState>();
                    // With Ctrl held, states combine. The list is rebuilt from every toggle
                    // pressed at this point, not only the clicked one, and the "all" toggle is
                    // released.
                    if (Control.ModifierKeys == Keys.Control) //ctrl키를 누른값
                    {
                        this.O전체보기.Pressed = false;
                        arrBT.Where(o => (o as RibbonToggleButton).Pressed == true)
                             .ToList()
                             .ForEach(o =>
                                        {
                                            string state = Convert.ToString(((o as RibbonToggleButton) as RibbonItem).Tag);
                                            tabOrder1.SearchNowState.Add((OrderState)AppUtils.getEnum(typeof(OrderState), state));
                                        });
                    }
                    else
                    {
                        // Without Ctrl, only the clicked state stays pressed and becomes the
                        // single search state.
                        arrBT.Where(o => o.Name != BT.Name)
                             .ToList()
                             .ForEach(o =>
                                        {
                                            (o as RibbonToggleButton).Pressed = false;
                                        });

                        tabOrder1.SearchNowState.Add((OrderState)AppUtils.getEnum(typeof(OrderState), stateValue));
                    }
                }

                OrderPanelDoSearch(sender, e);
            }
            catch (Exception)
            { }
        }

        ///<summary>
        /// 사이트별 주문 가져오기
        ///</summary>
        private void DoScrapOrderAll(Object sender, EventArgs e)
        {
            try
            {
                // Pulling orders requires AO02. The button Tag carries the SiteIdData of the
                // target site.
                if (!AppData.CheckUserPower("AO02", true)) { return; }
                var siteIdData = (sender as RibbonItem).Tag as SiteIdData;
                tabOrder1.StartSyncFom(OrderWorkType.주문가져오기, siteIdData);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// 사이트로 주문서 전송하기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DoSendOrder(Object sender, EventArgs e)
        {
            try
            {
                // Sending orders requires both AO02 and AO06.
                if (!AppData.CheckUserPower("AO02", true)) { return; }
                if (!AppData.CheckUserPower("AO06", true)) { return; }
                var siteIdData = (sender as RibbonItem).Tag as SiteIdData;
                tabOrder1.StartSyncFom(OrderWorkType.주문보내기, siteIdData);
            }
            catch (Exception)
            {
            }
        }

        public void DoSendErp(Object sender, EventArgs e)
        {
            try
            {
                var siteIdData = (sender as RibbonItem).Tag as SiteIdData;
                // beldaroCustom users send to the shipping location instead of the ERP.
                if (AppData.User.beldaroCustom)
                {
                    tabOrder1.StartSyncFom(OrderWorkType.주문출고지보내기, siteIdData);
                }
                else
                {
                    tabOrder1.StartSyncFom(OrderWorkType.ERP보내기, siteIdData);
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// 주문 등록창 띄우기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderAddOneBT_Click(object sender, EventArgs e)
        {
            new TabOrderDetailNewWindow("", null, true) { StartPosition = FormStartPosition.CenterScreen }.Show();
        }

        /// <summary>
        /// 주문검색 키워드 텍스트 이벤트 핸들러 ( 엔터시 검색 )
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderKeyword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // OrderSearchBT is passed as sender so that the null check and the combo checks in
                // OrderPanelDoSearch let the search through.
                OrderPanelDoSearch(OrderSearchBT, null);
            }
        }

        /// <summary>
        /// 기존 선택 입력값 셀릭션 후 포커스
        /// </summary>
        public void OrderKeywordFocus()
        {
            try
            {
                // Text is selected and focused only when the box is not empty.
                if (OrderKeyword.TextBox.TextLength > 0)
                {
                    OrderKeyword.TextBox.SelectAll();
                    OrderKeyword.TextBox.Focus();
                }
            }
            catch { }
        }

        private void ribbonTextBox2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // ribbonButton26_Click does not read its arguments, so null is passed for both.
                ribbonButton26_Click(null, null);
            }
        }

        private void ribbonButton26_Click(object sender, EventArgs e)
        {
            // Empty text returns before the permission check, so no permission prompt appears.
            if (string.IsNullOrEmpty(this.ribbonTextBox2.Text))
            {
                return;
            }
            if (!AppData.CheckUserPower("AO01", true))
            {
                return;
            }

            // Ctrl opens the multi-search window. A plain click opens the order tab with the text.
            if (Control.ModifierKeys == Keys.Control)
            {
                AppData.ShowOrderMultiSearchWindow(this.ribbonTextBox2.Text, "", "");
            }
            else
            {
                ShowTab("order", this.ribbonTextBox2.Text, null);
            }
        }

        public void OrderSetStateCount(DataTable tb, string key_field)
        {
            InvokeExt.InvokeAsync(this, c =>
            {
                try
                {
                    int temp = 0;
                    // Counts are written only while the order tab is selected. Otherwise the
                    // buttons keep their last values.
                    if (MainOrderTab.Selected)
                    {
                        var sh = Screen.FromControl(this).WorkingArea.Width;         //해상도 체크
                        //상태 버튼 값을 뿌려주도록 하는데...검색어에 따라서 걸릴 수 있으므로.. 체크해서 뿌려준다
                        foreach (var bt in OrderStatePanel.Items.OfType<RibbonToggleButton>())
                        {
                            if (((RibbonItem)bt).Tag.Equals("all")) //주문상태의 ALL은 체크할 필요 없음
                            {
                                // The "all" button shows the sum of the cnt column over every row.
                                temp = tb.AsEnumerable().Sum(o => Convert.ToInt32(o["cnt"]));
                                // Screens wider than 1366 pixels show the full count in
                                // parentheses. Narrower screens show "!" for counts over 10, e.g.
                                // 12 shows "!" and 7 shows "7".
                                if (sh > 1366)
                                {
                                    bt.Text = string.Format("({0:N0})", temp.ToString());
                                }
                                else
                                {
                                    bt.Text = string.Format("{0}", temp > 10 ? "!" : temp.ToString());
                                }
                            }
                            else
                            {
                                // A state button matches a row when its Tag equals the key_field
                                // value as a string. Only the first matching row's cnt is used.
                                var searchState = from row in tb.AsEnumerable()
                                                  where Convert.ToString(((RibbonItem)bt).Tag).Equals(Convert.ToString(row[key_field]))
                                                  select row;
                                // States with a count are drawn in red. States with no row show 0
                                // and lose the red colour. The "all" button keeps its colour.
                                if (searchState.Count() > 0)
                                {
                                    temp = Convert.ToInt32((searchState).First()["cnt"]);
                                    if (sh > 1366)
                                    {
                                        bt.Text = string.Format("({0:N0})", temp.ToString());
                                    }
                                    else
                                    {
                                        bt.Text = string.Format("{0}", temp > 10 ? "!" : temp.ToString());
                                    }
                                    ((RibbonItem)bt).ForeColorInner = Color.Red;
                                }
                                else
                                {
                                    if (sh > 1366)
                                    {
                                        bt.Text = "(0)";
                                    }
                                    else
                                    {
                                        bt.Text = "0";
                                    }
                                    ((RibbonItem)bt).ForeColorInner = Color.Transparent;
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                { }
            });
        }

        /// <summary>
        /// 하단 상태바 WorkCount 표시
        /// </summary>
        public void SetWorkCountOrderLabel()
        {
            try
            {
                if (!AppData.CheckEAS("m0010"))
                {
                    int orderCount = AppData.GetOrderUsedCount(m);
                    int workCount = AppData.User.ProgramOrderCountMax;
                    int remainWorkCount = 0;
                    try
                    {
                        // Remaining quota is max minus used and never goes below 0, e.g. max 1000
                        // and used 1200 gives 0.
                        remainWorkCount = workCount - orderCount;
                        if (remainWorkCount < 0) remainWorkCount = 0;
                    }
                    catch (Exception)
                    {
                        remainWorkCount = 0;
                    }

                    ShowOrderCount(remainWorkCount, orderCount, "", workCount);
                }
                else
                {
                    // When CheckEAS("m0010") holds, the label reads 무제한 and the bar gets 0 for
                    // both maximum and value.
                    ShowOrderCount(0, 0, "무제한", 0);
                }
            }
            catch { }
        }

        public void ShowOrderCount(int agree, int used, string msg, int max)
        {
            InvokeExt.InvokeAsync(this, c =>
            {
                // A non-empty msg replaces the numeric text. The progress bar is still set from
                // max and used.
                if (!string.IsNullOrEmpty(msg))
                {
                    LBOrderCount.Text = msg;
                }
                else
                {
                    LBOrderCount.Text = string.Format("{0:N0} / {1:N0} (잔여:{2:N0})",
                                                        used.ToString(),
                                                        max.ToString(),
                                                        agree.ToString());
                }

                PBOrderCount.Maximum = max;
                // The value is clamped to max so a used count above the quota fills the bar
                // instead of exceeding it, e.g. used 1200 and max 1000 gives 1000.
                PBOrderCount.Value = (used > max) ? max : used;
            });
        }

        /// <summary>
        /// 상세검색창의 검색조건 선택 버튼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Sel_OrderSearchType_Click(object sender, EventArgs e)
        {
            try
            {
                string searchType = ((((RibbonItem)(sender as RibbonButton))).Tag).ToString();
                switch (searchType)
                {
                    // Exact, AND and OR matching use OrderSearchFlag2, reset to its first entry.
                    // Partial matching uses OrderSearchFlag.
                    case "perfact": //완전일치 검색시에는 선택을 하지 않도록 한다.
                    case "and":
                    case "or":
                        ((RibbonItem)OrderSearchFlag).Visible = false;
                        ((RibbonItem)OrderSearchFlag2).Visible = true;
                        OrderSearchFlag2.SelectedIndex = 0;
                        break;
                    case "part":
                    default:
                        ((RibbonItem)OrderSearchFlag).Visible = true;
                        ((RibbonItem)OrderSearchFlag2).Visible = false;
                        break;
                }
            }
            catch (Exception)
            { }
        }

        private void CsYN_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                OrderPanelDoSearch(sender, e);
            }
            catch (Exception)
            {
            }
        }

        private void OrderSearchBT2_Click(object sender, EventArgs e)
        {
            try
            {
                var BT = sender as RibbonButton;
                // The Tag records the panel state: ">" means collapsed and "<" means expanded.
                if ((((RibbonItem)BT).Tag).Equals(">"))
                {
                    ((RibbonItem)BT).Tag = "<";
                    OrderSearchBT2.LargeImage = EMP.Properties.Resources.상세검색_ON;
                    OrderSearchBT2.SmallImage = EMP.Properties.Resources.상세검색_ON;
                    DetailSearchVisible(true);
                    // Brand data is fetched only on expansion and only while the cached list is
                    // empty.
                    if (AppData.User.UserBrandData.Count == 0)
                    {
                        AppData.GetUserBrandData(m);
                    }
                }
                else
                {
                    ((RibbonItem)BT).Tag = ">";
                    OrderSearchBT2.LargeImage = EMP.Properties.Resources.상세검색;
                    OrderSearchBT2.SmallImage = EMP.Properties.Resources.상세검색;
                    DetailSearchVisible(false);
                }
            }
            catch (Exception)
            { }
        }

        private void DetailSearchVisible(bool view)
        {
            InvokeExt.InvokeAsync(this, c =>
            {
                // 거래처-level users never see the brand, customer or WID filters, whatever view is
                // requested.
                if (AppData.User.AMPUserLevel == "거래처")
                {
                    OrderBrandFlag.Visible = false;
                    OrderCustomerFlag.Visible = false;
                    OrderWidFlag.Visible = false;
                    OrderDelivFlag.Visible = view;
                    OrderOPTFlag.Visible = view;
                    OrderMachingFlag.Visible = view;
                    OrderCKStar.Visible = view;
                    CsN.Visible = view;
                    CsY.Visible = view;
                    OrderCKBlack.Visible = view;
                    OrderCKOutSkirts.Visible = view;
                    OrderCKAirPost.Visible = view;
                    return;
                }
                OrderBrandFlag.Visible = view;
                OrderCustomerFlag.Visible = view;
                OrderWidFlag.Visible = view;
                OrderDelivFlag.Visible = view;
                OrderOPTFlag.Visible = view;
                OrderMachingFlag.Visible = view;
                OrderCKStar.Visible = view;
                CsN.Visible = view;
                CsY.Visible = view;
                OrderCKBlack.Visible = view;
                OrderCKOutSkirts.Visible = view;
                OrderCKAirPost.Visible = view;
            });
        }

        private void ribbonButton69_Click_1(object sender, EventArgs e)
        {
            using (TabOrderUpdatePricacy win = new TabOrderUpdatePricacy())
            {
                win.ShowDialog(this);
            }
        }

        private void OrderAddExcelBT_Click(object sender, EventArgs e)
        {
            try
            {
                using (var form = new TabOrderDetailFileWindow("A999", "root"))
                {
                    form.ShowDialog(this);
                }
            }
            catch
            { }
        }

        private void 자동주문설정_Click(object sender, EventArgs e)
        {
            try
            {
                // The automation settings open only when CheckEASAndPay("m0011") passes.
                if (!AppData.CheckEASAndPay("m0011")) { return; }
                using (TabOrderAutomationForm attof = new TabOrderAutomationForm())
                {
                    attof.ShowDialog(this);
                }
            }
            catch
            { }
        }

        #endregion

        #region 주문검색 브랜드 선택박스 체인지, 검색어 자동 완성, 브랜드 탭 클릭

        /// <summary>
        /// 사용자 브랜드 목록 가져오기
        /// </summary>
        public void SetComboboxData(bool onlyUserData)
        {
            try
            {
                if (onlyUserData) //리스트만 재생성
                {
                    // The two fixed entries are added first. A customer key equal to "-my-" or
                    // "-my2-" would replace its label.
                    Dictionary<string, string> temp = new Dictionary<string, string>();
                    temp["-my-"] = "자체(미지정)";
                    temp["-my2-"] = "자체 외 전체";
                    AppData.User.CustomerData.ToList().ForEach(o =>
                    {
                        temp[o.Key] = o.Value;
                    });
                    SetMainComboBox(OrderCustomerFlag, temp);
                    SetMainComboBox(OrderWidFlag, AppData.User.UserSubData);
                    SetMainComboBox(ProdCustomerFlag, temp);
                    SetMainComboBox(ProdWidFlag, AppData.User.UserSubData);
                }
                else //서버에서 다시 읽어들여 재생성
                {
                    // With onlyUserData false, the data is reloaded from the server instead of
                    // rebuilding the lists from cached values.
                    AppData.GetUserBrandData(m);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 하위 브랜드/ WID 선택
        /// </summary>
        public void SetMainComboBox(RibbonComboBox ribbonComboBox, Dictionary<string, string> inputData)
        {
            InvokeExt.InvokeAsync(this, c =>
            {
                try
                {
                    // Item 0 is the "all" entry and survives every rebuild, so the combo must
                    // already hold at least one item. A null inputData leaves only that entry.
                    RibbonButton first = (RibbonButton)ribbonComboBox.Items[0]; //"전체" 선택한 텍스트필드 가져온다.
                    ribbonComboBox.Items.Clear();
                    ribbonComboBox.Items.Add(first); // "전체" 텍스트필드를 콤보 아이템에 추가한다.
                    if (inputData != null)
                    {
                        inputData.ToList().ForEach(o =>
                        {
                            RibbonButton M_CustomerId = new RibbonButton();
                            (M_CustomerId as RibbonItem).Tag = o.Key;
                            M_CustomerId.Text = o.Value;
                            (ribbonComboBox.Items).Add(M_CustomerId);
                        });
                    }
                }
                catch { }
            });
        }

        public void OnBrandDataChanged(object sender, EventArgs e)
        {
            InvokeExt.InvokeAsync(this, c =>
            {
                SetMainComboBox(OrderBrandFlag, AppData.User.UserBrandData);
            });
        }

        #endregion

        public void CreatePayBackTab(C1DockingTabPage page, string p, string arg1, string arg2, bool fromFormLoad = false)
        {
            InvokeExt.InvokeAsync(this, c =>
            {
                // The pay-back tab is built only once. Later calls just switch to it.
                if (tabPayBack1 == null)
                {
                    this.SuspendLayout();

                    // During form load, neither the loading page nor the new tab is shown, so the
                    // current view stays put.
                    if (!fromFormLoad)
                    {
                        VisibleTab("loading");
                    }

                    page = new C1DockingTabPage();
                    page.Name = p;
                    tabPayBack1 = new TabPayBack();
                    tabPayBack1.Dock = DockStyle.Fill;
                    tabPayBack1.Parent = page;
                    mainTab.TabPages.Add(page);

                    // This runs after tabPayBack1 is assigned, so the default sub-tab opens on the
                    // new control.
                    paybackBtn_Click(this.paybackBtn, EventArgs.Empty);

                    this.ResumeLayout(true);
                }

                if (!fromFormLoad)
                {
                    VisibleTab(p);
                }
            });
        }

        private void paybackBtn_Click(object sender, EventArgs e)
        {
            try
            {
                var BT = sender as RibbonButton;
                // The button Tag names the pay-back sub-tab to open.
                tabPayBack1.ChangePayBackTab(Convert.ToString(((RibbonItem)BT).Tag));
            }
            catch
            { }
        }

        private void paybackDetailBtn_Click(object sender, EventArgs e)
        {
            try
            {
                var BT = sender as RibbonButton;
                tabPayBack1.ChangePayBackTab(Convert.ToString(((RibbonItem)BT).Tag));
            }
            catch
            { }
        }

        private void DoScrapPayBack(Object sender, EventArgs e)
        {
            try
            {
                var siteIdData = (sender as RibbonItem).Tag as SiteIdData;
                tabPayBack1.StartSyncFom(siteIdData);
            }
            catch
            { }
        }
        public void FirstOpenTab(string p)
        {
            switch (p)
            {
                case "prod":
                    if (tabProd1 != null)
                    {
                        // Loaded is set before Init, so Init runs at most once per tab. A tab that
                        // has not been created yet is skipped.
                        if (!tabProd1.Loaded)
                        {
                            tabProd1.Loaded = true;
                            tabProd1.Init();
                        }
                    }
                    break;
                case "order":
                    if (tabOrder1 != null)
                    {
                        if (!tabOrder1.Loaded)
                        {
                            tabOrder1.Loaded = true;
                            tabOrder1.Init();
                        }
                    }
                    break;
                case "cs":
                    if (tabCS1 != null)
                    {
                        if (!tabCS1.Loaded)
                        {
                            tabCS1.Loaded = true;
                            tabCS1.Init();
                        }
                    }
                    break;
                case "work":
                    if (tabWork1 != null)
                    {
                        if (!tabWork1.Loaded)
                        {
                            tabWork1.Loaded = true;
                            tabWork1.Init();
                        }
                    }
                    break;
                case "beldaro":
                    if (tabBeldaro1 != null)
                    {
                        if (!tabBeldaro1.Loaded)
                        {
                            tabBeldaro1.Loaded = true;
                            tabBeldaro1.Init();
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        public void CreateProdTab(C1DockingTabPage page, string p, string arg1, string arg2, bool fromFormLoad = false)
        {
            InvokeExt.InvokeAsync(this, c =>
            {
                // Like the pay-back tab, the product tab and its keyword autocomplete are set up
                // only on first use.
                if (tabProd1 == null)
                {
                    this.SuspendLayout();
                    MainProdTab.Enabled = false;

                    if (!fromFormLoad)
                    {
                        VisibleTab("loading");
                    }

                    page = new C1DockingTabPage();
                    page.Name = p;
                    tabProd1 = new TabProd();
                    tabProd1.Dock = DockStyle.Fill;
                    tabProd1.Parent = page;
                    mainTab.TabPages.Add(page);

                    SetKeywordAutoComplete(ProdKeyword, "VelnoVelKeywordHistory");

                    this.ResumeLayout(true);
                }

                if (!fromFormLoad)
                {
                    VisibleTab(p);
                }

                // Multi-search takes a comma-separated arg1, one term per line, e.g. "A1,B2"
                // becomes two lines.
                if (!string.IsNullOrEmpty(arg2) && arg2.Equals("multisearch") && !string.IsNullOrEmpty(arg1))
                {
                    tabProd1.c1Button3_Click(tabProd1.c1Button6, null);
                    tabProd1.MultiSearchTextBox.Text = arg1.Replace(",", System.Environment.NewLine);
                    tabProd1.MultiSearch(true);
                    tabProd1.RefreshGrid();
                }
            });
        }

        private static void ShowEMPTip(bool Force)
        {
            string flashMsg =
                " - <a href={0}/help_preview.html?solution=EMP&no=94>편리한 리스트 선택 방법</a><br>\r\n" +
                " - <a href={0}/help_preview.html?solution=EMP&no=95>세로 선택 방법</a><br>\r\n" +
                " - <a href={0}/help_preview.html?solution=EMP&no=93>드래그앤드롭</a><br>\r\n" +
                "<br>\r\n" +
                " - <a href={0}/help_preview.html?solution=EMP&no=96>페이지 이동</a><br>\r\n" +
                " - <a href={0}/help_preview.html?solution=EMP&no=90>리스트 타이틀</a><br>\r\n" +
                " - <a href={0}/help_preview.html?solution=EMP&no=101>외부 이미지호스팅 통합관리 부가서비스 <font color=red>- new</font></a>";
            // {0} in each link is replaced with the help base address. The key string identifies
            // this tip for DoConfirmOnlyOK, and Force is passed through.
            AppData.DoConfirmOnlyOK(string.Format(flashMsg, Program.a.buHelpWeb), "꼭 알아두세요! EMP의 특별한 기능", "EMPTIPPRODORDER20140731", Force);
        }
    }
}
