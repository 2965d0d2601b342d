/*
 * Hosts the product tab: a left menu of stacked, collapsible tree panels, a master grid and a
 * slave grid that share one area, a log pane on top, and a multi-search box. A tree selection
 * reads the chosen site, category and owner filters into public fields, then shows the master or
 * slave grid for the site mode and refreshes it. After the master grid refreshes, its count tables
 * are pushed back into every tree and, when allowed, into the main form's state buttons. The
 * Loading flag is shared by all of these paths: while it is set, selection events are ignored, so
 * bulk resets and refreshes do not trigger nested reloads. Init should run before
 * InitSearchToolBar, and InitSearchToolBar ends by firing one selection pass itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Input;
using C1.Win.C1Ribbon;
using CommonData;


namespace EMP
{
    public partial class TabProd : UserControl
    {
        /// <summary>
        /// Backing value for Loaded; the setter keeps both grids' Loaded flags equal to it.
        /// </summary>
        private bool _Loaded;
        public bool Loaded
        {
            get
            {
                return _Loaded;
            }
            set
            {
                _Loaded = value;
                this.MasterGrid.Loaded = value;
                this.SlaveGrid.Loaded = value;
            }
        }
        /// <summary>
        /// While true, tabProdSiteId1_SelectionChanged and doSearch return at once, and Init
        /// refuses to run again.
        /// </summary>
        public bool Loading;

        /// <summary>
        /// Chooses the grid that RefreshGrid, doSearch, F5 and the master-only shortcuts act on;
        /// ShowMasterGrid sets it to true and ShowSlaveGrid sets it to false.
        /// </summary>
        public bool MasterMode = true;
        public bool SearchNowStateAll = true;
        public List<ProdState> SearchNowState = new List<ProdState>();
        /// <summary>
        /// Filled from the trees' CurrentRowList on every selection pass, so they hold the last
        /// selection read, not the live one.
        /// </summary>
        public Dictionary<string, bool> CommonCateList;
        public List<string> MyCateList;
        /// <summary>
        /// Replaced by the readers tree's current "fullcode" on a selection pass, but only when
        /// ProgramVersion equals the version string tested there.
        /// </summary>
        public string ReadersProdOwner = "ONLY_ME";
        /// <summary>
        /// Empty whenever no multi-search is applied; MultiSearch fills it or clears it.
        /// </summary>
        public string[] MultiSearchCodes = new string[] { };
        /// <summary>
        /// Set by radioButton1_CheckedChanged to the type of the checked radio; MultiSearch also
        /// reads it to pick the code limit.
        /// </summary>
        public string MultiSearchType = "code";
        /// <summary>
        /// When true, nothing on the main form's ribbon (filters, state buttons, shortcuts) is read
        /// or changed by this control.
        /// </summary>
        public bool IsNewTabProd = false;

        public TabProd()
        {
            // Set before InitializeComponent, so the flag is in place before any child control is
            // created.
            this.DoubleBuffered = Program.UseDoubleBuffered;
            InitializeComponent();
            InitBy();
            // Starts the state filter with one entry; InitSearchToolBar later sets
            // SearchNowStateAll but does not change this list.
            this.SearchNowState.Add(ProdState.ReviewRequest);
            // The multi-search panel starts collapsed; with no saved Tag its first expand restores
            // 250 pixels.
            this.SetLeftMenu(this.sp4, false);
            // On a working area 768 pixels tall or less, the standard-category panel is collapsed
            // as well, leaving more room for the trees above it.
            if (Screen.FromControl(this).WorkingArea.Height <= 768)
                this.SetLeftMenu(this.sp3, false);
        }

        /// <summary>
        /// Loads both grids and all the trees. Raising Loading first keeps RefreshData and the tree
        /// setup calls from starting grid reloads through the selection handler. Errors are
        /// swallowed, but the finally block still clears Loading, re-enables the main form's
        /// product tab and resumes layout, so a failed load cannot leave the tab locked.
        /// </summary>
        public void Init()
        {
            if (this.Loading) return;
            this.Loading = true;
            this.SuspendLayout();
            try
            {
                this.MasterGrid.Init();
                this.SlaveGrid.Init();
                this.tabProdSiteId1.AddMallsChangedEvent();
                this.tabProdSiteId1.treeViewType = Common.TreeViewType.Prod;
                this.tabProdSiteId1.RefreshData();
                this.tabProdMyCate21.Init();
                this.tabProdMyCate21.SetSelectionMode(true);
                this.tabProdMyCate21.SetDeleteMode(true);
                this.tabProdCommonCate1.Init();
                this.tabProdCommonCate1.SetSelectionMode(true);
                this.tabProdLogMain1.Init();               
            }
            catch (Exception)
            {
            }
            finally
            {
                this.Loading = false;
                Program.mf.MainProdTab.Enabled = true;
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Copies the theme colours from Program.t onto this control and a few children; any
        /// failure keeps the designer colours.
        /// </summary>
        private void InitBy()
        {
            try
            {
                this.BackColor = Program.t.BackColor;
                this.ForeColor = Program.t.ForeColor;
                tabProdLogMain1.BackColor = this.BackColor;
                c1Button1.BackColor = this.BackColor;
                c1Button2.BackColor = this.BackColor;
            }
            catch { }
        }

        /// <summary>
        /// Shared click handler for the five menu headers. Each header is matched to the panel at
        /// the same index, so both arrays must keep the same order. Index 0 (the site header and
        /// sp1) is skipped, so that panel never toggles. A panel taller than 22 pixels counts as
        /// open and is collapsed; otherwise it is reopened.
        /// </summary>
        public void c1Button3_Click(object sender, EventArgs e)
        {
            try
            {
                C1.Win.C1Input.C1Button o = (C1.Win.C1Input.C1Button)sender;
                C1.Win.C1Input.C1Button[] buttons = 
                { 
                    this.c1Button3, this.c1Button4, this.c1Button5, this.c1Button6, this.c1Button7
                };
                Panel[] panels =
                {
                    this.sp1, this.sp2, this.sp3, this.sp4, this.sp5
                };
                for (int i = 0; i < buttons.Length; i++)
                {
                    if (i == 0) continue;
                    if (buttons[i] == o)
                    {
                        SetLeftMenu(panels[i], panels[i].Height > 22 ? false : true);
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Collapsing saves the current height in the panel's Tag and sets the height to 20, which
        /// is just the 22-pixel header area's minimum. Showing restores the Tag height, or 250 when
        /// there is no Tag or the stored value is below 23. Example: a 120-pixel panel collapses to
        /// 20 with Tag 120 and reopens at 120. If it is collapsed twice, Tag becomes 20 and the
        /// next show gives 250.
        /// </summary>
        public void SetLeftMenu(Panel p, bool show)
        {
            try
            {
                if (show)
                {
                    int height = 250;
                    if (p.Tag != null)
                        height = Convert.ToInt32(p.Tag);
                    p.Height = height < 23 ? 250 : height;
                }
                else
                {
                    p.Tag = p.Height;
                    p.Height = 20;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets up the left menu for the user level and program version, then, unless IsNewTabProd
        /// is set, returns every main-form filter, sort and page to its default. Loading stays set
        /// for the whole method, so the many resets do not each reload the grid. The finally block
        /// clears Loading, selects site mode 1 and calls the selection handler directly, so exactly
        /// one load follows, even after an error.
        /// </summary>
        public void InitSearchToolBar()
        {
            try
            {
                this.Loading = true;
                // For the first user level tested, only the multi-search panel is left; it is
                // docked to Fill so it takes the whole menu height, and the log pane row is
                // hidden.
                if (AppData.User.AMPUserLevel == "거래처")
                {
                    this.sp1.Visible = false;
                    this.splitter1.Visible = false;
                    this.sp2.Visible = false;
                    this.splitter2.Visible = false;
                    this.sp3.Visible = false;
                    this.splitter3.Visible = false;
                    this.sp4.Dock = DockStyle.Fill;
                    this.tabProdLogMain1.Visible = false;
                    this.c1SplitterPanel1.Visible = false;
                }
                else if (AppData.User.AMPUserLevel == "공급처")
                {
                    this.sp3.Visible = false;
                    this.splitter3.Visible = false;
                    this.tabProdLogMain1.Visible = false;
                    this.c1SplitterPanel1.Visible = false;
                }
                AppData.ShowStatusMsg();
                // The third radio sits at y=38 with height 16, beyond the 40-pixel panel, so the
                // panel is grown to 57 to show it once that radio is enabled.
                if (AppData.User.beldaroCustom || AppData.User.ProgramVersion.Equals("EMP LEADERS"))
                {
                    this.radioButton3.Enabled = true;
                    this.panel1.Size = new Size(this.panel1.Width, 57);
                }
                if (AppData.User.ProgramVersion == "EMP LEADERS")
                {
                    this.splitter4.Visible = true;
                    this.sp5.Visible = true;
                    this.tabProdReadersTree1.RefreshData();
                }
                else
                {
                    // Height 0 as well as hidden, so the panel keeps no space in the bottom-docked
                    // stack.
                    this.splitter4.Visible = false;
                    this.sp5.Visible = false;
                    this.sp5.Height = 0;
                }
                
                // Any applied multi-search is cleared, so the first load after a reset is
                // unfiltered.
                this.MultiSearch(false);
                if (!IsNewTabProd)
                {
                    Program.mf.ProdDateFlag.SelectedIndex = 0;
                    Program.mf.ProdSearchType.SelectedIndex = 0;
                    Program.mf.ProdSearchFlag.Visible = true;
                    Program.mf.ProdSearchFlag2.Visible = false;
                    Program.mf.ProdSearchFlag.SelectedIndex = 0;
                    Program.mf.ProdStockFlag.SelectedIndex = 0;
                    Program.mf.ProdBuyFlag.SelectedIndex = 0;
                    Program.mf.ProdDelivFlag.SelectedIndex = 0;
                    Program.mf.ProdOptTypeFlag.SelectedIndex = 0;
                    Program.mf.ProdAddOptFlag.SelectedIndex = 0;
                    Program.mf.ProdSiilDataFlag.SelectedIndex = 0;
                    Program.mf.ProdCateTypeFlag.SelectedIndex = 0;
                    Program.mf.ProdCustomerFlag.SelectedIndex = 0;
                    Program.mf.ProdWidFlag.SelectedIndex = 0;
                    Program.mf.ProdKeyword.Text = "";
                    Program.mf.ProdSdate.Text = "";
                    Program.mf.ProdEdate.Text = "";
                    Program.mf.P전체보기.Pressed = true;
                    // Releases every state toggle except the show-all one pressed just above, so
                    // only show-all remains on.
                    Program.mf.ProdStatePanel.Items
                        .Cast<RibbonItem>()
                        .Where(o => o is RibbonToggleButton)
                        .ToList()
                        .Where(o => o.Name != Program.mf.P전체보기.Name)
                        .ToList()
                        .ForEach(o => (o as RibbonToggleButton).Pressed = false);
                    this.SearchNowStateAll = true;
                    ((RibbonItemContainer)Program.mf.ribbonToolBar4).Items
                        .Cast<RibbonItem>()
                        .Where(o => o is RibbonToggleButton)
                        .ToList()
                        .ForEach(o => (o as RibbonToggleButton).Pressed = false);
                    // The third argument is passed as true to both grids; the same
                    // column-and-order pair is what a later reset returns to.
                    this.MasterGrid.SetSort("number", SortOrder.Descending, true);
                    this.SlaveGrid.SetSort("slave_state_date", SortOrder.Descending, true);
                    this.MasterGrid.SetPage(1);
                    this.SlaveGrid.SetPage(1);
                    this.MasterGrid.SetInit();
                    this.SlaveGrid.SetInit();
                    this.tabProdCommonCate1.SetInit();
                    this.tabProdMyCate21.SetInit();
                    this.tabProdSiteId1.SetInit();
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                this.Loading = false;
                this.tabProdSiteId1.SetSiteIDMode(1);
                this.tabProdSiteId1_SelectionChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Shows the master grid filling the shared panel and hides the slave grid. The work runs
        /// through InvokeAsync, while ShowSlaveGrid runs its changes directly. The ribbon state
        /// panel is enabled only when IsNewTabProd is false.
        /// </summary>
        private void ShowMasterGrid()
        {
            this.InvokeAsync(c => 
            {
                try
                {
                    this.MasterMode = true;
                    if (!IsNewTabProd)
                        Program.mf.ProdStatePanel.Enabled = true;
                    this.MasterGrid.Dock = DockStyle.Fill;
                    this.MasterGrid.Visible = true;
                    this.SlaveGrid.Visible = false;
                }
                catch (Exception)
                {

                }
            });            
        }

        /// <summary>
        /// Switches to the slave grid and disables the ribbon state panel. It also clears the state
        /// counts, because SetDataCounter only fills them in master mode.
        /// </summary>
        private void ShowSlaveGrid()
        {
            try
            {
                this.MasterMode = false;
                if (!IsNewTabProd)
                    Program.mf.ProdStatePanel.Enabled = false;
                this.SlaveGrid.Dock = DockStyle.Fill;
                this.SlaveGrid.Visible = true;
                this.MasterGrid.Visible = false;
                this.ClearStateDataCounter();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Loads the log pane for one product code. Master mode sends no site, slave mode sends the
        /// site code and site id, and any other mode sends only the site code.
        /// </summary>
        public void SelectProduct(string code)
        {
            try
            {
                if (tabProdSiteId1.CurSiteIdData.mode == SiteIdMode.Master)
                    this.tabProdLogMain1.LoadDataAsync(code, "", "");
                else if (tabProdSiteId1.CurSiteIdData.mode == SiteIdMode.Slave)
                    this.tabProdLogMain1.LoadDataAsync(code, this.tabProdSiteId1.CurSiteIdData.site_code, this.tabProdSiteId1.CurSiteIdData.site_id);
                else
                    this.tabProdLogMain1.LoadDataAsync(code, this.tabProdSiteId1.CurSiteIdData.site_code, "");
                    
            }
            catch { }
        }

        /// <summary>
        /// Central reaction to a change in any of the four trees, all of which are wired to this
        /// handler. Each filter is read in its own try, so one tree that fails does not stop the
        /// others from being read. While sp1 is enabled, the site mode picks the grid and its mall;
        /// with sp1 disabled (the fixed screens below), the grid type is kept and only refreshed.
        /// </summary>
        private void tabProdSiteId1_SelectionChanged(object sender, EventArgs e)
        {
            if (this.Loading) return;
            try { CommonCateList = this.tabProdCommonCate1.CurrentRowList; }
            catch (Exception) { }
            try { MyCateList = this.tabProdMyCate21.CurrentRowList; }
            catch (Exception) { }
            try
            {
                if (AppData.User.ProgramVersion == "EMP LEADERS")
                    ReadersProdOwner = this.tabProdReadersTree1.GetCurrentRow()["fullcode"].ToString();
            }
            catch (Exception) { }

            try
            {
                if (this.sp1.Enabled)
                {
                    if (tabProdSiteId1.CurSiteIdData.mode == SiteIdMode.Master)
                    {
                        this.ShowMasterGrid();
                        // "_all_" is passed as the mall for master mode, meaning no single-site
                        // filter from this tree.
                        this.MasterGrid.setMall("_all_");
                        this.tabProdLogMain1.LoadDataAsync(null, "", "");
                    }
                    else if (tabProdSiteId1.CurSiteIdData.mode == SiteIdMode.Slave)
                    {
                        this.ShowSlaveGrid();
                        this.SlaveGrid.setMall(this.tabProdSiteId1.CurSiteIdData.site_code,
                            this.tabProdSiteId1.CurSiteIdData.site_id);
                        this.tabProdLogMain1.LoadDataAsync(null, "", "");
                    }
                    else
                    {
                        this.ShowMasterGrid();
                        this.MasterGrid.setMall(this.tabProdSiteId1.CurSiteIdData.site_code);
                        this.tabProdLogMain1.LoadDataAsync(null, "", "");
                        // In the site-only mode the master grid is filtered by a site code, and
                        // the ribbon state counts are cleared.
                        this.ClearStateDataCounter();
                    }
                }
                else
                {
                    this.RefreshGrid();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Asks the master grid to rebuild its counts and hands it five callbacks. Each one reads
        /// one named table from CountDataSet into a tree, so the table names and key columns must
        /// match what RefreshCounter fills. The last callback updates the ribbon state counts only
        /// when IsNewTabProd is false, the master grid is shown and its Mall is null.
        /// </summary>
        public void SetDataCounter()
        {
            try
            {
                this.MasterGrid.RefreshCounter(
                    () => 
                    {
                        this.tabProdSiteId1.SetCount(
                            this.MasterGrid.CountDataSet.Tables["tree_site_id"],
                            "fullcode",
                            "fullcode");
                    },
                    () =>
                    {
                        this.tabProdCommonCate1.SetCount(
                            this.MasterGrid.CountDataSet.Tables["tree_common_cate"]);
                    },
                    () =>
                    {
                        this.tabProdMyCate21.SetCount(
                            this.MasterGrid.CountDataSet.Tables["tree_my_cate"],
                            "tid",
                            "code");
                    },
                    () =>
                    {
                        this.tabProdReadersTree1.SetCount(
                            this.MasterGrid.CountDataSet.Tables["tree_readers"],
                            "fullcode",
                            "fullcode");
                    },
                    () =>
                    {
                        // Nested if without braces: the inner condition and the block below both
                        // belong to this check.
                        if (!IsNewTabProd)
                        if (this.MasterMode && this.MasterGrid.Mall == null)
                        {
                            Program.mf.ProdSetStateCount(
                                this.MasterGrid.CountDataSet.Tables["top_state"],
                                "state",
                                false);
                        }
                    });
            }
            catch (Exception)
            { 
            }
        }

        /// <summary>
        /// Passing null tables with the final flag true empties the ribbon state counts; it is
        /// skipped when IsNewTabProd is true.
        /// </summary>
        public void ClearStateDataCounter()
        {
            try
            {
                if (!IsNewTabProd)
                     Program.mf.ProdSetStateCount(null, null, true);
                   
            }
            catch { }
        }

        /// <summary>
        /// Every master refresh is followed by a count refresh, so the tree counts track the
        /// current grid filter.
        /// </summary>
        private void MasterGrid_AfterRefresh(object sender, EventArgs e)
        {
            this.SetDataCounter();
        }

        /// <summary>
        /// The category trees share this handler. SetUnsetTree runs only when the sender is the
        /// site tree; the others only update counts.
        /// </summary>
        private void tabProdSiteId1_AfterDataChange(object sender, EventArgs e)
        {
            this.SetDataCounter();
            if (sender is Common.TreeSiteId)
                this.MasterGrid.SetUnsetTree();
        }

        /// <summary>
        /// Search entry point. In master mode a false result from isCheckEditRefesh cancels the
        /// search. In slave mode the check is called but its result does not stop the refresh.
        /// </summary>
        public void doSearch()
        {
            if (Loading) return;
            if (this.MasterMode)
            {
                if (!this.MasterGrid.isCheckEditRefesh()) return;
                this.MasterGrid.isSearchDoing = true;
            }
            else
            {
                this.SlaveGrid.isCheckEditRefesh();
                this.SlaveGrid.isSearchDoing = true;
            }
            this.RefreshGrid();
        }

        /// <summary>
        /// Holds Loading for the duration of the grid call, so tree events fired during the refresh
        /// are ignored. The catch clears Loading again, so an exception does not leave selection
        /// handling blocked.
        /// </summary>
        public void RefreshGrid()
        {
            try
            {
                if (this.MasterMode)
                {
                    this.Loading = true;
                    this.MasterGrid.RefreshGrid();
                    this.Loading = false;
                }
                else
                {
                    this.Loading = true;
                    this.SlaveGrid.RefreshNowGrids();
                    this.Loading = false;
                }
            }
            catch (Exception) { this.Loading = false; }
        }

        /// <summary>
        /// The button's Tag is the toggle state: "N" means nothing is applied, so the click applies
        /// the typed codes; any other value clears them. The grid is refreshed in both cases.
        /// </summary>
        public void MultiSearchButton_Click(object sender, EventArgs e)
        {
            this.InvokeAsync(c =>
            {
                try
                {
                    if (Convert.ToString(this.MultiSearchButton.Tag).Equals("N"))
                        this.MultiSearch();
                    else
                        this.MultiSearch(false);
                    this.RefreshGrid();
                }
                catch (Exception) 
                {
                }            
            });
        }

        /// <summary>
        /// With app true, applies the typed codes; with false, clears them and restores the button.
        /// Blank and whitespace-only lines are dropped, and the rest are kept as typed and
        /// deduplicated by exact text. The limit is 100 for the BigSeller program level or site
        /// codes, otherwise 1000. Example: 150 master codes for any other level pass and the header
        /// reads 150; 150 site codes show the message and empty the list.
        /// </summary>
        public void MultiSearch(bool app = true)
        {
            try
            {
                if (app)
                {
                    this.MultiSearchCodes = MultiSearchTextBox.Lines.ToList()
                        .Where(o => !string.IsNullOrEmpty(o.Trim())).Distinct().ToArray();
                    if (this.MultiSearchCodes.Length > (AppData.User.ProgramLevel == "BigSeller" || this.MultiSearchType.Equals("slave_reg_code") ? 100 : 1000))
                    {
                        MessageBox.Show(string.Format("{0} 멀티검색 기능은 최대 {1:N0}건 까지 검색 가능합니다. \n\n{1:N0}건 이하로 입력해 주세요.",
                            (this.MultiSearchType.Equals("slave_reg_code") ? "사이트 상품코드" : "마스터 상품코드"),
                            (AppData.User.ProgramLevel == "BigSeller" || this.MultiSearchType.Equals("slave_reg_code") ? 100 : 1000)));
                        // Over the limit the list is emptied and the method returns before the
                        // button Tag and texts are updated.
                        this.MultiSearchCodes = new string[] { };
                        return;                        
                    }
                    this.MultiSearchButton.Tag = "Y";
                    this.MultiSearchButton.Text = "해제";
                    this.c1Button6.Text = string.Format("멀티검색 ({0:N0})건 적용중", this.MultiSearchCodes.Length);
                }
                else
                {
                    this.MultiSearchCodes = new string[] { };
                    this.MultiSearchButton.Tag = "N";
                    this.MultiSearchButton.Text = "검색";
                    this.c1Button6.Text = string.Format("멀티검색");
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Ctrl+V and Ctrl+C fall through to the box's default handling. Ctrl+A selects all the
        /// text and is marked handled, so the key is not processed further.
        /// </summary>
        private void MultiSearchTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                TextBox t = (sender as TextBox);
                if (e.KeyCode == Keys.V && e.Control == true)
                {
                }
                else if (e.KeyCode == Keys.C && e.Control == true)
                {
                }
                else if (e.KeyCode == Keys.A && e.Control == true)
                {
                    t.SelectAll();
                    e.Handled = true;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Dragging product data over the collapsed multi-search header opens its panel, so the
        /// text box can be reached as a drop target.
        /// </summary>
        private void c1Button6_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                if (BeatGridUtils.CheckDragging(e, "prod"))
                    SetLeftMenu(this.sp4, true);
            }
            catch (Exception) { }
        }

        private void MultiSearchTextBox_DragEnter(object sender, DragEventArgs e)
        {
            BeatGridUtils.CheckDragging(e, "prod");
        }

        /// <summary>
        /// Drops product codes into the box, one per line, then applies them and refreshes at once,
        /// without a button click.
        /// </summary>
        private void MultiSearchTextBox_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                string[] t = null;
                t = BeatGridUtils.GetDragData(e, "prod");
                if (t.Length > 0)
                {
                    SetLeftMenu(this.sp4, true);
                    MultiSearchTextBox.Text = string.Join(Environment.NewLine, t);
                    this.MultiSearch();
                    this.RefreshGrid();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Fixes the tab to one site's slave grid, filtered by the given codes. Hiding and
        /// disabling sp1 sends later tree selections to the refresh-only branch, so the grid stays
        /// on this site. ShowSlaveGrid must run before RefreshGrid, because it sets MasterMode to
        /// false and so picks the slave branch. Loaded is set just before the refresh so both grids
        /// receive it.
        /// </summary>
        public void SetWorkingEndScreen(string site_code, string site_id, string pks)
        {
            SetLeftMenu(this.sp4, true);
            MultiSearchTextBox.Text = pks;
            this.MultiSearch();
            this.sp1.Visible = false;
            this.sp1.Enabled = false;
            this.sp2.Dock = DockStyle.Fill;
            this.ShowSlaveGrid();
            this.SlaveGrid.setMall(site_code, site_id);
            this.tabProdLogMain1.LoadDataAsync(null, "", "");
            this.Loaded = true;
            this.RefreshGrid();
        }

        /// <summary>
        /// The master-grid variant of the screen above, across all sites, run through InvokeAsync.
        /// </summary>
        public void SetNewMultiSearchEndScreen(string pks)
        {
            this.InvokeAsync(c =>
            {
                SetLeftMenu(this.sp4, true);
                MultiSearchTextBox.Text = pks;
                this.MultiSearch();
                this.sp1.Visible = false;
                this.sp1.Enabled = false;
                this.sp2.Dock = DockStyle.Fill;
                this.ShowMasterGrid();
                this.MasterGrid.setMall("_all_");
                this.tabProdLogMain1.LoadDataAsync(null, "", "");
                this.Loaded = true;
                this.RefreshGrid();
            });
        }

        /// <summary>
        /// Tab-wide function keys. Returning true consumes the key; any key not matched, or matched
        /// but not allowed, goes to the base handler. Keys that drive the main form are skipped
        /// when IsNewTabProd is true, and the grid shortcuts act only in master mode.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            { 
                // F5 follows the same edit check and search flag steps as doSearch but skips its
                // Loading check.
                if (keyData == Keys.F5)
                {
                    if (this.MasterMode)
                    {
                        if (!this.MasterGrid.isCheckEditRefesh()) return true;
                        this.MasterGrid.isSearchDoing = true;
                    }
                    else
                    {
                        this.SlaveGrid.isCheckEditRefesh();
                        this.SlaveGrid.isSearchDoing = true;
                    }
                    this.RefreshGrid();
                    return true;
                }
                else if (keyData == Keys.F6)
                {
                    if (!IsNewTabProd)
                    {
                        Program.mf.ProdKeyword.TextBox.SelectAll();
                        Program.mf.ProdKeyword.TextBox.Focus();
                        return true;
                    }
                }
                else if (keyData == Keys.F4)
                {
                    if (!IsNewTabProd)
                    {
                        Program.mf.SearchInitBT_Click(null, null);
                        return true;
                    }
                }                
                else if (keyData == Keys.F11)
                {
                    if (!IsNewTabProd)
                    {
                        Program.mf.ShowQuickSearch();
                        return true;
                    }
                }
                else if (keyData == Keys.F12)
                {
                    if (!IsNewTabProd)
                    {
                        Program.mf.ShowSCMOpen();
                        return true;
                    }
                }
                else if (keyData == Keys.F10)
                {
                    if (!IsNewTabProd)
                    {
                        Program.mf.QScrapBT_Click(null, null);
                        return true;
                    }
                }
                else if (keyData == (Keys.Control | Keys.U))
                {
                    if (this.MasterMode)
                    {
                        this.MasterGrid.수동매칭EXCEL업로드Click(null, null);
                        return true;
                    }
                }
                else if (keyData == Keys.F8)
                {
                    if (this.MasterMode)
                    {
                        this.MasterGrid.QuickWorking_Click(null, null);
                        return true;
                    }
                }
                else if (keyData == (Keys.Control | Keys.S))
                {
                    if (this.MasterMode)
                    {
                        this.MasterGrid.BTSave_Click(null, null);
                        return true;
                    }
                }
                else if (keyData == (Keys.Control | Keys.D))
                {
                    if (this.MasterMode)
                    {
                        this.MasterGrid.BTExcel_Click(null, null);
                        return true;
                    }
                }
                else if (keyData == (Keys.Control | Keys.Y))
                {
                    // This shortcut also requires the batch button to be visible, so it is not
                    // available when that button is hidden.
                    if (this.MasterMode && this.MasterGrid.BTSlaveBatch.Visible == true)
                    {
                        this.MasterGrid.BTSlaveBatch_Click(null, null);
                        return true;
                    }
                }
            }
            catch { }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Shared by all three radios. CheckedChanged also fires on the radio being unchecked, so
        /// the Checked test makes each switch act once. The type comes from which radio is checked,
        /// not from the Tag. If a multi-search is applied, it is reapplied under the new type,
        /// which also rechecks the 100 or 1000 limit, and then the grid is refreshed.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (((RadioButton)sender).Checked)
                {
                    this.MultiSearchType = radioButton1.Checked ? "code" : radioButton2.Checked ? "slave_reg_code" : "sku_code";
                    if (Convert.ToString(this.MultiSearchButton.Tag).Equals("Y"))
                    {
                        this.MultiSearch();
                        this.RefreshGrid();
                    } 
                }
            }
            catch { }
        }

        /// <summary>
        /// sp1 is docked to Fill, so when it has been squeezed under 23 pixels the stack below it
        /// is taller than the menu. The tallest visible panel, the first one on a tie, shrinks by
        /// the overflow. Example: sp1 20, sp2 250, sp3 120, sp4 250 and three 3-pixel splitters
        /// make 649; with a 600-pixel menu, sp2 drops by 49 to 201. sp5 and splitter4 are not in
        /// the arrays, so they are not counted.
        /// </summary>
        private void TabProd_SizeChanged(object sender, EventArgs e)
        {
            if (this.sp1.Height < 23)
            {
                Panel[] panels = { this.sp1, this.sp2, this.sp3, this.sp4 };
                Splitter[] splitters = { this.splitter1, this.splitter2, this.splitter3 };
                Panel maxHP = null;
                int sum = 0;
                for (int i = 0; i < panels.Length; i++)
                {
                    if (panels[i].Visible == false) continue;
                    sum += panels[i].Height;
                    if (maxHP == null)
                        maxHP = panels[i];
                    else if (maxHP.Height < panels[i].Height)
                        maxHP = panels[i];
                }
                for (int i = 0; i < splitters.Length; i++)
                {
                    if (splitters[i].Visible == false) continue;
                    sum += splitters[i].Height;
                }
                if (maxHP != null)
                    maxHP.Height -= (sum - this.c1SplitterPanel4.Height);
            }
        }
    }
}
