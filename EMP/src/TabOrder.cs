/*
 * Hosts the order grid together with a left column of filter trees and collapsible panels. Tree
 * selections are stored in public Search* fields, and each change runs a new search. The
 * constructor applies theme colours and collapses the multi-search panel. Init then links the CS
 * tab to the grid and initialises the grid, site tree and category tree. InitSearchToolBar lays
 * out the panels for the user level and feature flags, resets ribbon controls on Program.mf, sets
 * the grid sort, page and default date/state, and finally applies the site selection. Searches do
 * nothing until Loaded is set, and after each grid refresh the count tables are pushed back into
 * every tree.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EMP.TOrder;
using CommonLib;
using CommonData;
using EMP.Common;
using C1.Win.C1Command;
using C1.Win.C1Ribbon;
using EMP.TOrder.Aldalix;

namespace EMP
{
    public partial class TabOrder : UserControl
    {
        /// <summary>
        /// Backing field for Loaded. Write it only through the property, because assigning the
        /// field directly leaves the grid's own Loaded flag unchanged.
        /// </summary>
        private bool _Loaded;
        /// <summary>
        /// Backing field for isNewWindowMode. As with _Loaded, assign through the property so
        /// tabOrderGrid1 receives the same value.
        /// </summary>
        private bool _isNewWindowMode;
        /// <summary>
        /// This hides the base Loaded and forwards the value to the grid, so both always agree.
        /// </summary>
        public new bool Loaded
        {
            get { return _Loaded; }
            set
            {
                _Loaded = value;
                this.tabOrderGrid1.Loaded = value;
            }
        }
        /// <summary>
        /// The value is forwarded to the grid. Init copies it again before grid Init, so it must be
        /// set before Init is called.
        /// </summary>
        public bool isNewWindowMode
        {
            get { return _isNewWindowMode; }
            set
            {
                _isNewWindowMode = value;
                this.tabOrderGrid1.isNewWindowMode = value;
            }
        }

        /// <summary>
        /// Set to true at the start of InitSearchToolBar and cleared in its finally block, so it is
        /// false again even when the setup throws. Nothing in this file reads it.
        /// </summary>
        public bool Loading;

        /// <summary>
        /// Defaults to show-all. Apart from the constructor adding the initial state, nothing in
        /// this file changes this flag or SearchNowState.
        /// </summary>
        public bool SearchNowStateAll = true;
        public List<OrderState> SearchNowState = new List<OrderState>();

        public string SearchStockType;
        public bool SearchStockTypeAll = true;
        public string SearchLeadersType;
        public bool SearchLeadersTypeAll = true;
        /// <summary>
        /// Written only by tabOrderAldalixTree1_SelectionChanged.
        /// </summary>
        public string SearchAldalixState;
        public bool SearchAldalixStateAll = true;
        /// <summary>
        /// SearchErpType1 follows treeOrderErp1 and SearchErpType2 follows treeOrderErp2.
        /// </summary>
        public string SearchErpType1;
        public bool SearchErpType1All = true;
        public string SearchErpType2;
        public bool SearchErpType2All = true;

        /// <summary>
        /// Replaced with tabOrderMyCate2.CurrentRowList on every site selection change. It is not
        /// read in this file.
        /// </summary>
        public List<string> MyCateList = new List<string>();
        /// <summary>
        /// An empty array means multi-search is off. Only MultiSearch(true) fills it, with distinct
        /// non-blank lines, and it never keeps more than 1,000 entries.
        /// </summary>
        public string[] MultiSearchCodes = new string[0];

        /// <summary>
        /// Builds the control only. Grid and tree initialisation waits for Init, and panel layout
        /// waits for InitSearchToolBar.
        /// </summary>
        public TabOrder()
        {
            // Set before InitializeComponent, so the setting is already in place when the designer
            // code builds the child controls.
            this.DoubleBuffered = Program.UseDoubleBuffered;
            InitializeComponent();
            // Must follow InitializeComponent, because InitBy touches designer-created controls
            // that do not exist before it.
            InitBy();
            // Starts with the show-all state, so the first search is unfiltered by state.
            this.SearchNowState.Add(OrderState.전체보기);
            // The multi-search panel starts collapsed; its height 250 becomes the restore height.
            SetLeftMenu(sp3, false);
        }

        /// <summary>
        /// Call after isNewWindowMode is set. Any exception during setup is swallowed, so a failed
        /// step leaves the later steps undone without any message. The finally block still
        /// re-enables the order tab and resumes layout.
        /// </summary>
        public void Init()
        {
            try
            {
                // Paired with ResumeLayout(true) in the finally block, so layout resumes even when
                // a step throws.
                this.SuspendLayout();

                // The CS tab needs the grid reference before the grid initialises.
                this.tabOrderCS1.parent = this.tabOrderGrid1;
                this.tabOrderGrid1.isNewWindowMode = this.isNewWindowMode;
                this.tabOrderGrid1.Init();

                // treeViewType is assigned before RefreshData so the reload uses the order tree
                // type. Selection mode is switched on only after the data is loaded.
                this.tabProdSiteId1.AddMallsChangedEvent();
                this.tabProdSiteId1.treeViewType = TreeViewType.Order;
                this.tabProdSiteId1.RefreshData();
                this.tabProdSiteId1.SetSelectionMode(true);

                // The category tree is initialised after the site tree. Both trees feed
                // tabProdSiteId1_SelectionChanged.
                this.tabOrderMyCate2.Init();
                this.tabOrderMyCate2.SetSelectionMode(true);

                // Records an "ORDER" entry through AppData.AddEMPLog once setup has succeeded. It
                // is skipped if an earlier step throws.
                AppData.AddEMPLog("ORDER");
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs even when setup fails so the main order tab is never left disabled.
                Program.mf.MainOrderTab.Enabled = true;
                this.ResumeLayout(true);
            }
            // 함수종료         
        }

        /// <summary>
        /// Copies the fore and back colours from Program.t onto the control, then gives the docking
        /// tab and two buttons the control's back colour. A failure leaves the designer colours in
        /// place.
        /// </summary>
        private void InitBy()
        {
            try
            {
                this.BackColor = Program.t.BackColor;
                this.ForeColor = Program.t.ForeColor;

                // Runs after this.BackColor is set, so these three controls receive the theme
                // colour rather than the designer colour.
                this.c1DockingTab2.BackColor = this.BackColor;
                this.c1Button4.BackColor = this.BackColor;
                this.c1Button7.BackColor = this.BackColor;
            }
            catch { }

        }

        /// <summary>
        /// Shared click handler for the panel header buttons. Its public so other code can trigger
        /// the same toggle.
        /// </summary>
        public void c1Button1_Click(object sender, EventArgs e)
        {
            try
            {
                // If the sender is not a C1Button, file is null, nothing matches, and no panel
                // changes.
                var file = (sender as C1.Win.C1Input.C1Button);
                // The button order here must match the panel order in exp, because the loop pairs
                // them by index.
                var all = new C1.Win.C1Input.C1Button[]{
                                                c1Button1,
                                                c1Button2,
                                                c1Button3,
                                                this.c1Button5,
                                                this.c1Button6};
                var exp = new Panel[]{
                                                sp1,
                                                sp2,
                                                sp3,
                                                sp5,
                                                sp6};

                // all and exp are parallel arrays, so each button toggles the panel at the same
                // index. Index 0 (c1Button1/sp1) is skipped, so the Fill-docked site panel is
                // never collapsed from here.
                for (int i = 0; i < all.Length; i++)
                {
                    if (i != 0)
                    {
                        if (all[i] == file)
                        {
                            // A height of 22 or less counts as collapsed, since SetLeftMenu
                            // collapses to 20. Clicking expands a collapsed panel and collapses an
                            // open one.
                            SetLeftMenu(exp[i], (exp[i].Height <= 22));
                            // Only one button can match, so the loop stops once its panel is
                            // toggled.
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Collapsing saves the current height in p.Tag and expanding restores it. Tag therefore
        /// must hold only an int-convertible height.
        /// </summary>
        public void SetLeftMenu(Panel p, bool show)
        {
            try
            {
                // Expanding restores the height saved by the last collapse. For example, a panel
                // collapsed at 180 gets Tag 180 and returns to 180. A Tag that Convert.ToInt32
                // cannot read throws, and the catch leaves the height unchanged.
                if (show)
                {
                    var size = 250;
                    if (p.Tag != null)
                    {
                        size = Convert.ToInt32(p.Tag);
                    }
                    // A saved height under 23 would be a collapsed height, so 250 is used instead.
                    // 250 is also used when nothing was saved yet.
                    p.Height = size < 23 ? 250 : size;
                }
                else
                {
                    // This runs on every collapse, including from the constructor, so sp3's
                    // designer height 250 becomes its first restore height.
                    p.Tag = p.Height;
                    // 20 is the collapsed height that c1Button1_Click (at or below 22) and
                    // TabOrder_SizeChanged (below 23) both treat as collapsed.
                    p.Height = 20;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Rebuilds the left column and the search toolbar from the current user's level and
        /// feature flags. The sequence is: layout per level, CTI, stock, leaders/aldalix, ERP, then
        /// ribbon reset (main window only), grid sort and page, and date/state defaults. It ends
        /// with one selection pass in the finally block.
        /// </summary>
        public void InitSearchToolBar()
        {
            try
            {
                // Cleared again in the finally block below.
                Loading = true;

                // 권한에 따른 화면구성
                if (AppData.User.AMPUserLevel == "거래처")
                {
                    // 화면설정(거래처)
                    this.sp1.Visible = false;
                    this.splitter1.Visible = false;
                    this.sp2.Visible = false;
                    this.splitter2.Visible = false;
                    // With sp1 and sp2 hidden, sp3 takes Fill docking and occupies the whole left
                    // column.
                    this.sp3.Dock = DockStyle.Fill;
                    this.c1DockingTabPage1.TabVisible = false;
                    this.c1Button4.Visible = false;
                    this.c1Button7.Visible = false;
                    this.CtiLogTabPage.TabVisible = false;
                }
                else if (AppData.User.AMPUserLevel == "공급처")
                {
                    // 화면설정(공급처)
                    this.sp2.Visible = false;
                    this.splitter2.Visible = false;
                    this.sp3.Visible = false;
                    this.splitter3.Visible = false;
                    this.c1DockingTabPage1.TabVisible = false;
                    this.c1Button4.Visible = false;
                    this.c1Button7.Visible = false;
                    this.CtiLogTabPage.TabVisible = false;
                }
                else
                {
                    // Only levels other than the two above get the first docking tab selected.
                    c1DockingTab2.SelectedIndex = 0;
                }

                // Checked after the level branches, so a CTI user gets the CTI tab and c1Button7
                // back even when a level branch hid them.
                if (AppData.User.UseCti)
                {
                    this.CtiLogTabPage.TabVisible = true;
                    this.c1Button7.Visible = true;
                    this.c1DockingTab2.Visible = true;
                }

                AppData.ShowStatusMsg();

                // 쇼핑몰조회 리프레시
                if (this.isNewWindowMode == false)
                {
                    // Called with null sender and arguments, and only for the main-window
                    // instance.
                    Program.mf.Instance_MallsChanged(null, null);
                }

                // 재고관리 조회

                if (AppData.User.OrderStock)
                {
                    // The stock panel and its splitter are shown and the stock tree is reloaded
                    // only when the user has OrderStock.
                    this.splitter3.Visible = true;
                    this.sp5.Visible = true;
                    this.treeOrderStock1.RefreshData();
                    Program.mf.tabOrder1.SearchStockTypeAll = true;
                }
                else
                {
                    this.splitter3.Visible = false;
                    this.sp5.Visible = false;
                    // Height 0 plus hidden keeps this panel out of the left-column layout.
                    this.sp5.Height = 0;
                }

                // 입고상태 조회
                if (AppData.User.ProgramVersion.Equals("EMP LEADERS") || AppData.User.AlnoVioCustom)
                {
                    this.splitter5.Visible = true;
                    this.sp7.Visible = true;
                    this.tabOrderLeadersTree1.RefreshData();
                    // A fixed height of 140 is set each time this block runs, so any user resize
                    // of sp7 is reset here.
                    this.sp7.Height = 140;
                    if (AppData.User.AlnoVioCustom)
                    {
                        this.c1Button8.Text = "WMS 전송상태";
                    }
                }
                else
                {
                    this.splitter5.Visible = false;
                    this.sp7.Visible = false;
                    this.sp7.Height = 0;
                }

                // This block runs after the leaders block, so its else branch hides splitter5 even
                // when the leaders panel just made it visible.
                if (AppData.User.aldalixCustom)
                {
                    this.splitter5.Visible = true;
                    this.sp8.Visible = true;
                    this.tabOrderAldalixTree1.RefreshData();
                    // A fixed height of 125, reset on every toolbar initialisation.
                    this.sp8.Height = 125;
                }
                else
                {
                    this.splitter5.Visible = false;
                    this.sp8.Visible = false;
                    this.sp8.Height = 0;
                }

                // ERP 조회
                int move = AppData.User.UseCti ? 60 : 0;

                // SmartWMS takes this branch even without UseErp, and the tree and log handling
                // inside is shared with ERP.
                if (AppData.User.UseErp || AppData.User.SmartWMS)
                {
                    this.splitter4.Visible = true;
                    this.sp6.Visible = true;
                    this.treeOrderErp1.RefreshData();
                    if (AppData.User.SmartWMS)
                    {
                        this.treeOrderErp2.Visible = false;
                        this.c1Button6.Text = "스마트물류 연동";
                        // In SmartWMS mode only the first ERP tree is used, so the second pane is
                        // collapsed and the panel shrinks to 150.
                        this.splitContainer1.Panel2Collapsed = true;
                        this.sp6.Height = 150;
                    }
                    else
                    {
                        this.treeOrderErp2.RefreshData();
                    }
                    // The ERP log tab is shown here and hidden in the final else. The
                    // beldaroCustom branch leaves its visibility unchanged.
                    this.ErpLogTabPage.TabVisible = true;
                    c1Button4.Location = new Point(175 + move, 1);
                    c1Button7.Location = new Point(284 + move, 1);
                    // The ERP result mode on the log tab is set only in this branch.
                    this.tabErpLog1.gridMode = ResultMode.erp;
                }
                else if (AppData.User.beldaroCustom)
                {
                    this.c1Button6.Text= "출고지등록";
                    this.splitter4.Visible = true;
                    this.sp6.Visible = true;
                    this.treeOrderErp1.RefreshData();
                    this.treeOrderErp2.RefreshData();
                    c1Button4.Location = new Point(175 + move, 1);
                    c1Button7.Location = new Point(284 + move, 1);
                }
                else
                {
                    // Hidden with zero height, like sp5 and sp7, so the panel takes no room in the
                    // left column.
                    this.splitter4.Visible = false;
                    this.sp6.Visible = false;
                    this.sp6.Height = 0;
                    this.ErpLogTabPage.TabVisible = false;
                    c1Button4.Location = new Point(109 + move, 1);
                    c1Button7.Location = new Point(220 + move, 1);
                }

                // The ribbon search controls belong to the main form and are shared, so only the
                // main-window instance resets them.
                if (this.isNewWindowMode == false)
                {
                    // 멀티 검색 초기화
                    MultiSearch(false);

                    // Every ribbon filter combo goes back to its first entry, and OrderSearchFlag2
                    // is hidden in favour of OrderSearchFlag.
                    Program.mf.OrderDateFlag.SelectedIndex = 0;
                    Program.mf.OrderSearchType.SelectedIndex = 0;
                    Program.mf.OrderSearchFlag.Visible = true;
                    Program.mf.OrderSearchFlag2.Visible = false;
                    Program.mf.OrderSearchFlag.SelectedIndex = 0;
                    Program.mf.OrderDelivFlag.SelectedIndex = 0;
                    Program.mf.OrderOPTFlag.SelectedIndex = 0;
                    Program.mf.OrderMachingFlag.SelectedIndex = 0;
                    Program.mf.OrderBrandFlag.SelectedIndex = 0;
                    Program.mf.OrderCustomerFlag.SelectedIndex = 0;
                    Program.mf.OrderWidFlag.SelectedIndex = 0;

                    Program.mf.OrderKeyword.Text = "";
                    // Only the end date is reset here. The start date is set below from
                    // OrderDefaultDate or by the default quick button.
                    Program.mf.OrderEdate.Value = DateTime.Now;
                    Program.mf.OrderCKStar.Checked = false;
                    Program.mf.CsN.Checked = false;
                    Program.mf.CsY.Checked = false;
                    Program.mf.OrderCKBlack.Checked = false;
                    Program.mf.OrderCKOutSkirts.Checked = false;
                    Program.mf.OrderCKAirPost.Checked = false;

                    // Clears the Pressed state of every toggle button in ribbonToolBar42. Other
                    // item types are left as they are.
                    Program.mf.ribbonToolBar42.Items.Cast<RibbonItem>().Where(o => o is RibbonToggleButton).ToList().ForEach(o =>
                    {
                        (o as RibbonToggleButton).Pressed = false;
                    });
                }

                // Sort, page and SetInit run for both window modes, so a separate window also
                // starts on page 1 sorted by number, descending.
                this.tabOrderGrid1.SetSort("number", SortOrder.Descending, true);
                this.tabOrderGrid1.SetPage(1);

                this.tabOrderGrid1.SetInit();

                // Default date and state buttons are applied only to the main window's ribbon.
                if (this.isNewWindowMode == false)
                {
                    // 달력
                    if (AppData.ConfigRow.OrderDefaultDate.Equals("") == false)
                    {
                        // OrderDefaultDate is a day count. "7" sets the start date to 7 days ago
                        // and matches the quick button whose Tag is "-7". If no button Tag
                        // matches, only the date is set and no button is pressed.
                        Program.mf.OrderSdate.Value = DateTime.Now.AddDays(-Convert.ToInt32(AppData.ConfigRow.OrderDefaultDate));
                        var now = "-" + AppData.ConfigRow.OrderDefaultDate.ToString();
                        // The first button whose Tag matches is the only one pressed. Each press
                        // is followed by a direct ClickOrderDateQBT call, so the click logic runs
                        // as if the user had clicked the button.
                        if (Program.mf.ribbonToggleButton11.Tag.Equals(now))
                        {
                            Program.mf.ribbonToggleButton11.Pressed = true;
                            Program.mf.ClickOrderDateQBT(Program.mf.ribbonToggleButton11, null);
                        }
                        else if (Program.mf.ribbonToggleButton1511.Tag.Equals(now))
                        {
                            Program.mf.ribbonToggleButton1511.Pressed = true;
                            Program.mf.ClickOrderDateQBT(Program.mf.ribbonToggleButton1511, null);
                        }
                        else if (Program.mf.ribbonToggleButton141.Tag.Equals(now))
                        {
                            Program.mf.ribbonToggleButton141.Pressed = true;
                            Program.mf.ClickOrderDateQBT(Program.mf.ribbonToggleButton141, null);
                        }
                        else if (Program.mf.ribbonToggleButton153.Tag.Equals(now))
                        {
                            Program.mf.ribbonToggleButton153.Pressed = true;
                            Program.mf.ClickOrderDateQBT(Program.mf.ribbonToggleButton153, null);
                        }
                        else if (Program.mf.ribbonToggleButton161.Tag.Equals(now))
                        {
                            Program.mf.ribbonToggleButton161.Pressed = true;
                            Program.mf.ClickOrderDateQBT(Program.mf.ribbonToggleButton161, null);
                        }
                        else if (Program.mf.ribbonToggleButton1521.Tag.Equals(now))
                        {
                            Program.mf.ribbonToggleButton1521.Pressed = true;
                            Program.mf.ClickOrderDateQBT(Program.mf.ribbonToggleButton1521, null);
                        }
                        else if (Program.mf.ribbonToggleButton171.Tag.Equals(now))
                        {
                            Program.mf.ribbonToggleButton171.Pressed = true;
                            Program.mf.ClickOrderDateQBT(Program.mf.ribbonToggleButton171, null);
                        }
                        else if (Program.mf.ribbonToggleButton181.Tag.Equals(now))
                        {
                            Program.mf.ribbonToggleButton181.Pressed = true;
                            Program.mf.ClickOrderDateQBT(Program.mf.ribbonToggleButton181, null);
                        }
                    }
                    else
                    {
                        // With no configured default, ribbonToggleButton1511 is pressed and its
                        // click logic is run.
                        Program.mf.ribbonToggleButton1511.Pressed = true;
                        Program.mf.ClickOrderDateQBT(Program.mf.ribbonToggleButton1511, null);
                    }

                    // 탭
                    if (AppData.ConfigRow.OrderDefaultTab.Equals("") == false)
                    {
                        // Tags are compared as strings, so the configured value must match a
                        // button Tag exactly apart from the "전체보기" translation below.
                        var ot = AppData.ConfigRow.OrderDefaultTab.ToString();
                        if (ot.Equals("전체보기"))
                        {
                            // The configured tab name "전체보기" is stored as Tag "all" on the button,
                            // so it is translated before matching.
                            ot = "all";
                        }
                        // The same press-then-call pattern as the date buttons, using
                        // ClickOrderStateBT. The first matching Tag wins, and an unmatched value
                        // presses nothing.
                        if (Program.mf.O전체보기.Tag.Equals(ot)) { Program.mf.O전체보기.Pressed = true; Program.mf.ClickOrderStateBT(Program.mf.O전체보기, null); }
                        else if (Program.mf.O주문확인.Tag.Equals(ot)) { Program.mf.O주문확인.Pressed = true; Program.mf.ClickOrderStateBT(Program.mf.O주문확인, null); }
                        else if (Program.mf.O보류.Tag.Equals(ot)) { Program.mf.O보류.Pressed = true; Program.mf.ClickOrderStateBT(Program.mf.O보류, null); }
                        else if (Program.mf.O신규주문.Tag.Equals(ot)) { Program.mf.O신규주문.Pressed = true; Program.mf.ClickOrderStateBT(Program.mf.O신규주문, null); }
                        else if (Program.mf.O송장출력.Tag.Equals(ot)) { Program.mf.O송장출력.Pressed = true; Program.mf.ClickOrderStateBT(Program.mf.O송장출력, null); }
                        else if (Program.mf.O송장입력.Tag.Equals(ot)) { Program.mf.O송장입력.Pressed = true; Program.mf.ClickOrderStateBT(Program.mf.O송장입력, null); }
                        else if (Program.mf.O출고.Tag.Equals(ot)) { Program.mf.O출고.Pressed = true; Program.mf.ClickOrderStateBT(Program.mf.O출고, null); }
                        else if (Program.mf.O배송중.Tag.Equals(ot)) { Program.mf.O배송중.Pressed = true; Program.mf.ClickOrderStateBT(Program.mf.O배송중, null); }
                        else if (Program.mf.O수취확인.Tag.Equals(ot)) { Program.mf.O수취확인.Pressed = true; Program.mf.ClickOrderStateBT(Program.mf.O수취확인, null); }
                        else if (Program.mf.O정산완료.Tag.Equals(ot)) { Program.mf.O정산완료.Pressed = true; Program.mf.ClickOrderStateBT(Program.mf.O정산완료, null); }
                        else if (Program.mf.O취소.Tag.Equals(ot)) { Program.mf.O취소.Pressed = true; Program.mf.ClickOrderStateBT(Program.mf.O취소, null); }
                        else if (Program.mf.O취소마감.Tag.Equals(ot)) { Program.mf.O취소마감.Pressed = true; Program.mf.ClickOrderStateBT(Program.mf.O취소마감, null); }
                        else if (Program.mf.O반품요청.Tag.Equals(ot)) { Program.mf.O반품요청.Pressed = true; Program.mf.ClickOrderStateBT(Program.mf.O반품요청, null); }
                        else if (Program.mf.O반품마감.Tag.Equals(ot)) { Program.mf.O반품마감.Pressed = true; Program.mf.ClickOrderStateBT(Program.mf.O반품마감, null); }
                        else if (Program.mf.O교환요청.Tag.Equals(ot)) { Program.mf.O교환요청.Pressed = true; Program.mf.ClickOrderStateBT(Program.mf.O교환요청, null); }
                        else if (Program.mf.O교환마감.Tag.Equals(ot)) { Program.mf.O교환마감.Pressed = true; Program.mf.ClickOrderStateBT(Program.mf.O교환마감, null); }
                    }
                    else
                    {
                        // With no configured tab, the show-all state button is pressed and its
                        // handler is run.
                        Program.mf.O전체보기.Pressed = true;
                        Program.mf.ClickOrderStateBT(Program.mf.O전체보기, null);
                    }

                    // The trees reset their selection only in the main window. In a separate
                    // window they keep whatever Init loaded.
                    this.tabOrderMyCate2.SetInit();
                    this.tabProdSiteId1.SetInit();
                    this.treeOrderStock1.SetInit();
                    this.treeOrderErp1.SetInit();
                    this.treeOrderErp2.SetInit();

                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Loading = false;
                // Runs after Loading is cleared so the grid picks up the site and category
                // selection once, after the whole toolbar reset. This happens even when setup
                // threw.
                tabProdSiteId1_SelectionChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Every tree SelectionChanged handler here goes through this method. When
        /// isCheckEditRefesh returns false, nothing is searched and isSearchDoing stays as it was.
        /// </summary>
        public void doSearch()
        {
            // Marks the grid as searching before refresh; RefreshGrid itself does not set this.
            if (!tabOrderGrid1.isCheckEditRefesh()) return;
            tabOrderGrid1.isSearchDoing = true;
            RefreshGrid();
        }

        /// <summary>
        /// F5, the multi-search button and dropped order numbers call this directly, skipping
        /// doSearch's isCheckEditRefesh check and isSearchDoing flag.
        /// </summary>
        public void RefreshGrid()
        {
            // Searches are ignored until the control is marked Loaded, so setup code can change
            // filters without triggering queries.
            if (Loaded == false)
            {
                return;
            }

            // Always passes an empty string. Filters travel through the grid's own state and this
            // control's fields, not through this argument.
            this.tabOrderGrid1.RefreshGrid("");
        }

        /// <summary>
        /// Wired to the grid's after-refresh event. Any error from the counters is swallowed so the
        /// refreshed grid still shows.
        /// </summary>
        private void tabOrderGrid1_OnAfterRefresh(object sender, EventArgs e)
        {
            try
            {
                this.SetDataCounter();
            }
            catch { }
        }

        /// <summary>
        /// Hands RefreshCounter eight actions. Each reads one named table of
        /// tabOrderGrid1.CountDataSet and passes it to one tree's SetCount with the key columns to
        /// match. When the actions run is decided by RefreshCounter.
        /// </summary>
        private void SetDataCounter()
        {
            try
            {
                // Counters are only refreshed while the "order" tab is open in the main form.
                if (Program.mf.opendTabs.Contains("order") == false)
                {
                    return;
                }
                tabOrderGrid1.RefreshCounter(
                    new Action(() =>
                    {
                        // Site counts match the table's fullcode to the tree's fullcode. The
                        // category action below instead matches the table's tid to the tree's
                        // code.
                        this.tabProdSiteId1.SetCount(this.tabOrderGrid1.CountDataSet.Tables["tree_site_id"], "fullcode", "fullcode");
                    }),
                    new Action(() =>
                    {
                        this.tabOrderMyCate2.SetCount(this.tabOrderGrid1.CountDataSet.Tables["tree_my_cate"], "tid", "code");
                    }),
                    new Action(() =>
                    {
                        // State counts go to the main form's ribbon, so a separate window leaves
                        // them alone.
                        if (this.isNewWindowMode == false)
                        {
                            Program.mf.OrderSetStateCount(this.tabOrderGrid1.CountDataSet.Tables["top_state"], "state");
                        }
                    }),
                    new Action(() =>
                    {
                        // The stock, ERP, leaders and aldalix trees all receive counts here,
                        // including trees that InitSearchToolBar hid.
                        this.treeOrderStock1.SetCount(this.tabOrderGrid1.CountDataSet.Tables["tree_order_stock"], "fullcode", "fullcode");
                    }),
                    new Action(() =>
                    {
                        this.treeOrderErp1.SetCount(this.tabOrderGrid1.CountDataSet.Tables["tree_order_erp_order"], "fullcode", "fullcode");
                    }),
                    new Action(() =>
                    {
                        this.treeOrderErp2.SetCount(this.tabOrderGrid1.CountDataSet.Tables["tree_order_erp_sale"], "fullcode", "fullcode");
                    }),
                    new Action(() =>
                    {
                        this.tabOrderLeadersTree1.SetCount(this.tabOrderGrid1.CountDataSet.Tables["tree_order_leaders"], "fullcode", "fullcode");
                    }),
                    new Action(() =>
                    {
                        this.tabOrderAldalixTree1.SetCount(this.tabOrderGrid1.CountDataSet.Tables["tree_order_aldalix"], "fullcode", "fullcode");
                    })
                );
            }
            catch (Exception) { }
        }

        /// <summary>
        /// A data change in the site tree reruns the counter update without a new search.
        /// </summary>
        private void tabProdSiteId1_AfterDataChange(object sender, EventArgs e)
        {
            tabOrderGrid1_OnAfterRefresh(sender, e);
        }

        /// <summary>
        /// Also called from InitSearchToolBar's finally block with this as sender. TabOrder's
        /// ToString is not the grid type name, so that call passes the check below.
        /// </summary>
        private void tabProdSiteId1_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Events raised by a C1FlexGrid sender are ignored here, so only tree selections
                // re-filter the grid.
                if (sender.ToString() == "C1.Win.C1FlexGrid.C1FlexGrid")
                {
                    return;
                }

                try
                {
                    // Reads the category list in its own try, so a failure there still lets the
                    // site list and selection reset below run.
                    this.MyCateList = this.tabOrderMyCate2.CurrentRowList;
                }
                catch (Exception) { }
            }
            catch (Exception) { }

            try
            {
                // Runs even when the category read failed. It copies the site selection to the
                // grid and then calls SelectOrder(0), which clears the detail preview.
                this.tabOrderGrid1.CurSiteIdDataList = this.tabProdSiteId1.CurSiteIdDataList;
                this.SelectOrder(0);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// The button Tag holds the toggle state: "N" applies the codes, and any other value clears
        /// them. The grid is refreshed in both cases, including after the over-limit message.
        /// </summary>
        public void MultiSearchButton_Click(object sender, EventArgs e)
        {
            if (this.MultiSearchButton.Tag.ToString() == "N")
            {
                MultiSearch(true);
            }
            else
            {
                MultiSearch(false);
            }

            this.RefreshGrid();
        }

        /// <summary>
        /// When app is true, the text box lines are parsed and applied and the labels show the
        /// count. When false, the codes and labels are reset. The grid is never refreshed here.
        /// </summary>
        public void MultiSearch(bool app)
        {
            if (app)
            {
                // Blank or whitespace-only lines are dropped and duplicates removed before the
                // 1,000 limit is checked. So 1,200 lines holding 900 distinct codes pass.
                this.MultiSearchCodes = MultiSearchTextBox.Lines.ToList().Where(o => !string.IsNullOrEmpty(o.Trim())).Distinct().ToArray();
                if (this.MultiSearchCodes.Length > 1000)
                {
                    MessageBox.Show(
                        "마스터 상품코드 멀티검색 기능은 최대 1,000건 까지 검색 가능합니다." + "\n\n" +
                        "1000건 이하로 입력해주세요.");
                    // When over the limit the codes are cleared, but the button Tag and labels are
                    // left unchanged. The caller still refreshes the grid with no codes.
                    this.MultiSearchCodes = new string[0];
                    return;
                }
                // Tag "Y"/"N" is the toggle state MultiSearchButton_Click reads, so it must stay
                // in step with MultiSearchCodes.
                this.MultiSearchButton.Tag = "Y";
                this.MultiSearchButton.Text = "해제";
                // N0 adds thousands separators, so 1,000 codes show as "1,000", while 900 codes
                // show as "900".
                this.MultiSearchLabel.Text = $"총 {this.MultiSearchCodes.Length:N0}건 대상검색";
                this.c1Button3.Text = $"멀티검색 ({this.MultiSearchCodes.Length:N0})건 적용중";
            }
            else
            {
                // The Tag goes back to "N", so the next button click applies codes again.
                this.MultiSearchCodes = new string[0];
                this.MultiSearchButton.Tag = "N";
                this.MultiSearchButton.Text = "검색";
                this.MultiSearchLabel.Text = "DB번호/주문번호 1줄에 1개씩";
                this.c1Button3.Text = string.Format("멀티검색");
            }
        }

        /// <summary>
        /// Loads the order with the given key into the detail preview, and for a non-zero key also
        /// into the CTI, log and ERP tabs, depending on user and config flags. The loads are
        /// started asynchronously, and errors are swallowed.
        /// </summary>
        public void SelectOrder(int CurrentPK)
        {
            try
            {
                // The preview is loaded even for 0, so selecting nothing clears it. The other tabs
                // are skipped for 0.
                this.tabOrderDetailPreview1.LoadDataAsync(this.tabOrderCS1, CurrentPK);
                if (CurrentPK == 0) return;

                // 유선CS
                if (CurrentPK != 0 && AppData.User.UseCti)
                {
                    // Loaded only for CTI users, matching the CTI tab's visibility rule in
                    // InitSearchToolBar.
                    this.tabOrderTelCS1.LoadDataAsync(CurrentPK);
                }

                // 발주로그정보
                if (AppData.ConfigRow.useNoLog == false || Control.ModifierKeys == Keys.Control)
                {
                    this.tabOrderLog1.LoadDataAsync(CurrentPK);
                }
                else if (AppData.ConfigRow.useNoLog)
                {
                    this.tabOrderLog1.ClearGrid();
                }

                // ERP 로그 조회
                if (AppData.User.UseErp || AppData.User.SmartWMS)
                {
                    // Uses the same UseErp-or-SmartWMS condition that shows the ERP log tab.
                    this.tabErpLog1.LoadDataAsync(CurrentPK);
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Empty handler: a CS tab refresh triggers nothing here.
        /// </summary>
        private void tabOrderCS1_OnAfterRefresh(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Empty handler: an order log refresh triggers nothing here.
        /// </summary>
        private void tabOrderLog1_OnAfterRefresh(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens a sync form for the given work type, shown modeless and owned by this control,
        /// using the site code and site id from data. Any other work type opens nothing.
        /// </summary>
        public void StartSyncFom(OrderWorkType type, SiteIdData data)
        {
            if (type == OrderWorkType.주문가져오기 || type == OrderWorkType.전체보내기)
            {
                // The minimum size is taken from the form's designed size before the border
                // becomes sizable, so the window cannot shrink below its layout.
                var form = new TabOrderSyncFormAll(data.site_code, data.site_id)
                {
                    StartPosition = FormStartPosition.CenterParent,
                    MinimizeBox = false,
                    MaximizeBox = false,
                    SizeGripStyle = SizeGripStyle.Show
                };
                form.MinimumSize = form.Size;
                form.FormBorderStyle = FormBorderStyle.Sizable;
                form.TopLevel = true;
                form.Show(this);
            }
            else if (type == OrderWorkType.주문보내기)
            {
                // Uses the same centred, resizable, non-minimisable setup as the form above, with
                // its designed size as the minimum.
                var form = new TabOrderSyncForm2(data.site_code, data.site_id)
                {
                    StartPosition = FormStartPosition.CenterParent,
                    MinimizeBox = false,
                    MaximizeBox = false,
                    SizeGripStyle = SizeGripStyle.Show
                };
                form.MinimumSize = form.Size;
                form.FormBorderStyle = FormBorderStyle.Sizable;
                form.TopLevel = true;
                form.Show(this);
            }
            else if (type == OrderWorkType.주문출고지보내기)
            {
                var form = new TabBeldaroSyncForm2(data.site_code, data.site_id)
                {
                    StartPosition = FormStartPosition.CenterParent,
                    MinimizeBox = false,
                    MaximizeBox = false,
                    SizeGripStyle = SizeGripStyle.Show
                };
                form.MinimumSize = form.Size;
                form.FormBorderStyle = FormBorderStyle.Sizable;
                form.TopLevel = true;
                form.Show(this);
            }
            else if (type == OrderWorkType.ERP보내기)
            {
                // This form is shown with its designed settings. Its minimum size, border style
                // and start position are not changed.
                var form = new TabErpSyncForm2(data.site_code, data.site_id);
                form.Show(this);
            }
        }

        /// <summary>
        /// Returns whatever the grid returns, without copying or filtering.
        /// </summary>
        public string[] getSelectedRow()
        {
            return this.tabOrderGrid1.getSelectedRow();
        }


        /// <summary>
        /// Opens the CS list as a new window with no owner, each time the button is clicked.
        /// </summary>
        private void c1Button4_Click(object sender, EventArgs e)
        {
            EMP.TOrder.TabOrderCSList f = new EMP.TOrder.TabOrderCSList();
            f.Show();
        }

        /// <summary>
        /// Opens the telephone CS list in the same way, a new ownerless window per click.
        /// </summary>
        private void c1Button7_Click(object sender, EventArgs e)
        {
            EMP.TOrder.TabOrderTelCSList f = new EMP.TOrder.TabOrderTelCSList();
            f.Show();
        }

        private void c1Button3_DragEnter(object sender, DragEventArgs e)
        {
            // Dragging orders over the multi-search header expands the panel so the text box can
            // take the drop.
            if (BeatGridUtils.CheckDragging(e, "order"))
            {
                this.SetLeftMenu(sp3, true);
            }
        }
        private void MultiSearchTextBox_DragEnter(object sender, DragEventArgs e)
        {
            // Runs the same order-drag check as the c1Button3 header, without expanding sp3.
            BeatGridUtils.CheckDragging(e, "order");
        }

        private void MultiSearchTextBox_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                var drag = new string[0];
                drag = BeatGridUtils.GetDragData(e, "order");
                // An empty result leaves the text box, the codes and the grid untouched.
                if (drag.Length > 0)
                {
                    // Dropped order numbers replace the text box contents and are applied at once,
                    // including the 1,000 limit.
                    MultiSearchTextBox_view(drag);
                    this.RefreshGrid();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Public entry point for loading order numbers into multi-search. It expands sp3, fills
        /// the text box and applies the codes, but does not refresh the grid;
        /// MultiSearchTextBox_DragDrop refreshes right after calling it.
        /// </summary>
        public void MultiSearchTextBox_view(string[] primaryKeyNumbers)
        {
            this.SetLeftMenu(sp3, true);
            // One number per line, matching what MultiSearch splits on.
            MultiSearchTextBox.Text = string.Join(Environment.NewLine, primaryKeyNumbers);
            MultiSearch(true);
        }

        /// <summary>
        /// Returning true marks a key as handled here. Any exception inside falls through to
        /// base.ProcessCmdKey.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // F5 refreshes in both window modes and bypasses doSearch's edit check.
                if (keyData == Keys.F5)
                {
                    this.RefreshGrid();
                    return true;
                }
                else if (keyData == Keys.F6)
                {
                    // In a separate window these keys return nothing here and fall through to base
                    // handling, because they act on the main form.
                    if (this.isNewWindowMode == false)
                    {
                        Program.mf.OrderKeyword.TextBox.SelectAll();
                        Program.mf.OrderKeyword.TextBox.Focus();
                        return true;
                    }
                }
                else if (keyData == Keys.F4)
                {
                    if (this.isNewWindowMode == false)
                    {
                        Program.mf.SearchInitBT1_Click(null, null);
                        return true;
                    }
                }
                else if (keyData == Keys.F11)
                {
                    if (this.isNewWindowMode == false)
                    {
                        Program.mf.ShowQuickSearch();
                        return true;
                    }
                }
                else if (keyData == Keys.F12)
                {
                    if (this.isNewWindowMode == false)
                    {
                        Program.mf.ShowSCMOpen();
                        return true;
                    }
                }
                else if (keyData == Keys.F10)
                {
                    if (this.isNewWindowMode == false)
                    {
                        Program.mf.QScrapBT_Click(null, null);
                        return true;
                    }
                }
                else if (keyData == Keys.F8)
                {
                    // F8 switches to the first tab and focuses the CS message. It does not return
                    // true, so the key also reaches base handling.
                    try
                    {
                        if (c1DockingTab2.SelectedIndex > 0)
                        {
                            c1DockingTab2.SelectedIndex = 0;
                        }
                        this.tabOrderCS1.SetFocusMsg();
                    }
                    catch { }
                }
                else if (keyData == (Keys.P | Keys.Control))
                {
                    // The Ctrl shortcuts call the grid's button handlers with null sender and
                    // arguments, and work in both window modes.
                    this.tabOrderGrid1.btPrint_Click(null, null);
                    return true;
                }
                else if (keyData == (Keys.P | Keys.Shift | Keys.Control))
                {
                    // The courier name is set before the shared handler runs, because btDH_Click
                    // reads it; each shortcut picks a different courier.
                    AppData.UseDeliverName = "CJ대한통운";
                    this.tabOrderGrid1.btDH_Click(null, null);
                    return true;
                }
                else if (keyData == (Keys.J | Keys.Shift | Keys.Control))
                {
                    AppData.UseDeliverName = "한진택배";
                    this.tabOrderGrid1.btDH_Click(null, null);
                    return true;
                }
                else if (keyData == (Keys.H | Keys.Shift | Keys.Control))
                {
                    AppData.UseDeliverName = "롯데택배";
                    this.tabOrderGrid1.btDH_Click(null, null);
                    return true;
                }
                else if (keyData == (Keys.U | Keys.Control))
                {
                    // Ctrl+U and Ctrl+D run the grid's Excel upload and download handlers.
                    this.tabOrderGrid1.btExcelUp_Click(null, null);
                    return true;
                }
                else if (keyData == (Keys.D | Keys.Control))
                {
                    this.tabOrderGrid1.btExcelDown_Click(null, null);
                    return true;
                }
                else if (keyData == (Keys.S | Keys.Control))
                {
                    // Ctrl+S runs the grid's save handler, Ctrl+M its SMS handler and Ctrl+L
                    // openAtalkDialog.
                    this.tabOrderGrid1.btSave_Click(null, null);
                    return true;
                }
                else if (keyData == (Keys.M | Keys.Control))
                {
                    this.tabOrderGrid1.btSMS_Click(null, null);
                    return true;
                }
                else if (keyData == (Keys.L | Keys.Control))
                {
                    this.tabOrderGrid1.openAtalkDialog(null, null);
                    return true;
                }    
            }
            catch { }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void MultiSearchTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Ctrl+A selects all text in the multi-search box.
                if (e.KeyCode == Keys.A && e.Control)
                {
                    (sender as TextBox).SelectAll();
                }
            }
            catch { }
        }

        /// <summary>
        /// Reads fullcode from the tree's current row. If that read throws, the catch keeps the
        /// previous filter and no search runs.
        /// </summary>
        private void treeOrderStock1_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                var val = this.treeOrderStock1.GetCurrentRow()["fullcode"].ToString();
                // "all" or an empty code means no filter; the flag and code are always set
                // together.
                if (val.Equals("all") || string.IsNullOrEmpty(val))
                {
                    SearchStockTypeAll = true;
                    SearchStockType = "";
                }
                else
                {
                    SearchStockTypeAll = false;
                    SearchStockType = val;
                }

                this.doSearch();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same pattern as the stock handler: "all" or an empty code means show-all, otherwise the
        /// code is stored, then doSearch runs.
        /// </summary>
        private void tabOrderLeadersTree1_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                var val = this.tabOrderLeadersTree1.GetCurrentRow()["fullcode"].ToString();
                if (val.Equals("all") || string.IsNullOrEmpty(val))
                {
                    SearchLeadersTypeAll = true;
                    SearchLeadersType = "";
                }
                else
                {
                    SearchLeadersTypeAll = false;
                    SearchLeadersType = val;
                }

                this.doSearch();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same pattern, writing the first ERP filter pair.
        /// </summary>
        private void treeOrderErp1_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                var val = this.treeOrderErp1.GetCurrentRow()["fullcode"].ToString();
                if (val.Equals("all") || string.IsNullOrEmpty(val))
                {
                    SearchErpType1All = true;
                    SearchErpType1 = "";
                }
                else
                {
                    SearchErpType1All = false;
                    SearchErpType1 = val;
                }

                this.doSearch();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same pattern, writing the second ERP filter pair, which stays unused in SmartWMS mode
        /// because that tree is hidden.
        /// </summary>
        private void treeOrderErp2_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                var val = this.treeOrderErp2.GetCurrentRow()["fullcode"].ToString();
                if (val.Equals("all") || string.IsNullOrEmpty(val))
                {
                    SearchErpType2All = true;
                    SearchErpType2 = "";
                }
                else
                {
                    SearchErpType2All = false;
                    SearchErpType2 = val;
                }

                this.doSearch();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Resizes the left column's panels when the control changes size. It only acts while sp1
        /// is collapsed.
        /// </summary>
        private void TabOrder_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // This only runs while the site tree (sp1, Fill-docked) is collapsed, because a
                // Fill panel cannot soak up the leftover height at that height.
                if (sp1.Height < 23)
                {
                    // sp7 and sp8 and splitter5 are not included, so the leaders and aldalix
                    // panels are left out of this height sum.
                    var panels = new[]{
                        sp1, sp5,sp6, sp2, sp3
                    };

                    var splits = new[] {
                        splitter3, splitter4,
                        splitter1, splitter2
                    };

                    Panel p = null;
                    int val = 0;
                    for (int i = 0; i < panels.Length; i++)
                    {
                        if (panels[i].Visible)
                        {
                            val += panels[i].Height;
                            // Keeps the tallest visible panel. The strict comparison means that on
                            // a tie the earlier panel in the array is kept.
                            p = p == null ? panels[i] : (p.Height < panels[i].Height ? panels[i] : p);
                        }
                    }

                    for (int i = 0; i < splits.Length; i++)
                    {
                        if (splits[i].Visible)
                        {
                            val += splits[i].Height;
                        }
                    }
                    
                    // Shrinks (or grows, when negative) the tallest visible panel so that the
                    // visible panels plus visible splitters exactly fill c1SplitterPanel8.
                    // Example: sp1 20 + sp2 100 + sp3 250 + splitter1 3 + splitter2 3 = 376
                    // against a 580 container, so sp3 grows by 204 to 454. If no panel is visible,
                    // p stays null and the catch absorbs the error.
                    p.Height -= val - c1SplitterPanel8.Height;
                }
            }
            catch { }
        }

        /// <summary>
        /// Same pattern as the other tree handlers, writing the aldalix filter pair before calling
        /// doSearch.
        /// </summary>
        private void tabOrderAldalixTree1_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                var val = this.tabOrderAldalixTree1.GetCurrentRow()["fullcode"].ToString();
                if (val.Equals("all") || string.IsNullOrEmpty(val))
                {
                    SearchAldalixStateAll = true;
                    SearchAldalixState = "";
                }
                else
                {
                    SearchAldalixStateAll = false;
                    SearchAldalixState = val;
                }

                this.doSearch();
            }
            catch (Exception) { }
        }
    }
}
