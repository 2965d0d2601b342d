/*
 * A Windows Forms user control that lays out a site tree, a tabbed job grid and a detail log in a
 * three-panel split container, and passes user actions between them. Picking a site in the tree
 * copies its site data into the single shared WorkGrid. Switching tabs sets the grid's job kind
 * from the tab's Tag, moves the grid into the new page and reloads it. Selecting a grid row
 * reloads the detail log page through WorkProcess.SetResultWin, which reports the page title back
 * through a callback. Counts refresh in two independent parts: a background thread writes per-tab
 * totals into the tab captions, while the grid's SetTabCount callback pushes per-site counts into
 * the tree.
 */
using CommonLib;
using CommonData;
using EMP.Common;
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// Job panel: a site tree on the left, the job grid on tabs by kind on the right, and the
    /// selected job's detail log below.
    /// </summary>
    public class TabWorkCS : UserControl
    {
        /// <summary>
        /// The grid row last read by the AfterSelectGrid handler; it is assigned inside a posted UI
        /// delegate, so it can lag briefly behind the grid, and SetInit clears it.
        /// </summary>
        public DataRow CurrentRow;

        /// <summary>
        /// Passed to SetResultWin on every row selection together with _DetailTable.
        /// </summary>
        private C1.C1Schedule.C1BindingSource _datasc = new C1.C1Schedule.C1BindingSource();
        /// <summary>
        /// Handed to SetResultWin by ref, so that call may replace this table on each selection.
        /// </summary>
        public DataTable _DetailTable =null;

        /// <summary>
        /// Set and cleared only by the counting worker thread in RefreshTabCount.
        /// </summary>
        private bool _RunningSetDataCounter=false;

        private System.ComponentModel.IContainer components = null;
        public EMP.Common.TreeSiteId tabProdSiteId1;
        private C1.Win.C1Command.C1DockingTab tabMaster;
        private C1.Win.C1Command.C1DockingTabPage NavProdLog;
        public C1.Win.C1Command.C1DockingTab TabWorkCSType;
        public C1.Win.C1Command.C1DockingTabPage tab_상품;
        public C1.Win.C1Command.C1DockingTabPage tab_주문;
        public C1.Win.C1Command.C1DockingTabPage tab_문의;
        private C1.Win.C1SplitContainer.C1SplitContainer c1SplitContainer1;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel1;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel2;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel3;
        public C1.Win.C1Command.C1DockingTabPage tab_전체;
        /// <summary>
        /// One grid instance serves every kind tab; it is reparented on tab change rather than
        /// duplicated.
        /// </summary>
        public TabWorkCSGrid WorkGrid;
        public C1.Win.C1Command.C1DockingTabPage tab_퀵작업;
        public C1.Win.C1Command.C1DockingTabPage tab_스케쥴러;
        public C1.Win.C1Command.C1DockingTabPage tab_API;

        public TabWorkCS()
        {
            InitializeComponent();

            try
            {
                this.DoubleBuffered = Program.UseDoubleBuffered;

                TabWorkCSType.SelectedIndex = 0;
                // An empty kind matches the Tag of tab_전체, which is selected just above.
                WorkGrid._myType = "";
                // This lowercase parent field is separate from Control.Parent; it is assigned
                // before Init.
                WorkGrid.parent = this;
                WorkGrid.Init();

                tabProdSiteId1.treeViewType = TreeViewType.Work;
                // The tree type is set before RefreshData so the tree loads the work view.
                tabProdSiteId1.RefreshData();

                // The detail log is filled once at startup even before the user selects a row.
                TabWorkCSGrid1_AfterSelectGrid(null, null);
            }
            catch { }

            // InitBy sits outside the try, so theming and tab enabling still run if the setup
            // above throws.
            InitBy();
        }

        private void InitBy()
        {
            try
            {
                // Colours come from the program-wide theme object and are copied to both docking
                // tabs below.
                this.BackColor = Program.t.BackColor;
                this.ForeColor = Program.t.ForeColor;

                tabMaster.BackColor = this.BackColor;
                TabWorkCSType.BackColor = this.BackColor;

                // Tab availability follows licence checks; a failure here leaves the remaining
                // tabs at their designer state because the catch swallows it.
                tab_상품.Enabled = AppData.CheckVersion(2);
                tab_API.Enabled = AppData.CheckEAS("m0022");
                // The scheduler tab is enabled when any one of the three checks passes.
                tab_스케쥴러.Enabled = AppData.CheckEAS("m0011") || AppData.CheckEAS("m0013") || AppData.CheckEAS("m0014");
            }
            catch { }
        }

        public void RefreshNowGrids()
        {
            try
            {
                // The grid is reloaded before the counts so that both reflect the same filter
                // state.
                RefreshGrid();
                RefreshCount();
            }
            catch (Exception) { }
        }

        private void RefreshGrid()
        {
            try
            {
                WorkGrid.RefreshGrid();

            }
            catch { }
        }

        public void RefreshCount()
        {
            RefreshTabCount();
            // Tree counts come through the grid callback in SetDataCounter, independent of the
            // caption thread started above.
            SetDataCounter();
        }

        public void RefreshTabCount()
        {
            // The flag is set inside the worker thread, so two calls made before the first thread
            // starts can both pass this check and run two counting threads.
            if (_RunningSetDataCounter) return;

            // Counting runs off the UI thread; each tab caption is written back through Invoke,
            // one call per tab.
            System.Threading.Thread thr = new System.Threading.Thread(() => 
            {
                _RunningSetDataCounter = true;

                try
                {
                    // Each key/value pair produces its own Invoke back to the UI thread.
                    foreach (var kv in WorkGrid.GetCountByTab())
                    {
                        this.Invoke(v =>
                        {
                            try
                            {
                                // Example: key 주문 with value 1234 turns page tab_주문's caption from
                                // 주문작업 into 주문 (1,234); N0 uses the current culture's group
                                // separator.
                                int cnt = kv.Value;
                                // The page lookup key is "tab_" plus the grid's tab key, so
                                // GetCountByTab keys must match the designer page names (전체, 상품,
                                // 주문, 문의, 퀵작업, 스케쥴러, API); an unmatched key throws and the
                                // fallback text write fails silently.
                                TabWorkCSType.TabPages["tab_" + kv.Key].Text = $"{kv.Key} ({cnt:N0})";
                            }
                            catch
                            {
                                try
                                {
                                    // Fallback keeps the kind name visible with a zero count when
                                    // the formatted write fails.
                                    TabWorkCSType.TabPages["tab_" + kv.Key].Text = $"{kv.Key} (0)";
                                }
                                catch { }
                            }
                        });

                    }
                }
                catch { }
                finally
                {
                    // Runs even when GetCountByTab throws, so a later RefreshTabCount call is not
                    // blocked.
                    _RunningSetDataCounter = false;
                }
            });
            // Apartment state comes from the program setting, since the thread may touch
            // components that need it.
            thr.SetApartmentState(Program.DefState);
            thr.Start();
        }

        private void SetDataCounter()
        {
            try
            {
                // The site tree counts are applied only from the callback, after the grid has
                // filled CountDataSet, so tree_site_id must exist by then.
                WorkGrid.SetTabCount(() =>
                {
                    tabProdSiteId1.SetCount(WorkGrid.CountDataSet.Tables["tree_site_id"], "fullcode", "fullcode");
                });
            }
            catch { }
        }

        public void SetSort(string order, SortOrder od, bool InitScrollBar)
        {
            try
            {
                WorkGrid.SetSort(order, od, InitScrollBar);
            }
            catch (Exception) { }
        }

        public void SetPage(int p)
        {
            try
            {
                WorkGrid.SetPage(p);
            }
            catch (Exception) { }
        }

        public void SetInit()
        {
            try
            {
                // Clearing first means nothing reads a row from before the reset.
                CurrentRow = null;
                // The tree is reset before its selection is copied into the grid below.
                tabProdSiteId1.SetInit();
                // The selection handler is called directly so the grid takes the reset site filter
                // before its own reset.
                tabProdSiteId1_SelectionChanged(this, EventArgs.Empty);

                // The grid resets last, after it already holds the reset site filter.
                WorkGrid.SetInit();
            }
            catch { }
        }

        public void SetWorkState(string st)
        {
            try
            {
                // The state is stored on the grid before the reload so both the grid query and the
                // tab counts use it.
                WorkGrid.CurWorkState = st;
                // Changing the work state reloads both the grid and all tab counts.
                RefreshNowGrids();
            }
            catch { }
        }

        private void TabWorkCSGrid1_AfterSelectGrid(object sender, EventArgs e)
        {
            // InvokeAsync posts to the UI thread; the row is read when the delegate runs, not when
            // the event fired, and the constructor calls this with null arguments.
            this.InvokeAsync(c =>
            {
                try
                {
                    CurrentRow = WorkGrid.GetCurrentRow();
                    // SetNavProdLogTitle is passed as the callback that sets the detail page
                    // caption.
                    WorkProcess.SetResultWin(NavProdLog, CurrentRow, ref _DetailTable, _datasc, SetNavProdLogTitle, true);
                }
                catch { }
            });
        }

        private void SetNavProdLogTitle(string text)
        {
            // Invoke marshals the caption write to the UI thread, since this method is called back
            // from SetResultWin.
            this.Invoke(c =>
            {
                // An empty title falls back to the default page caption set in the designer.
                if (string.IsNullOrEmpty(text)) text = "상세로그";
                NavProdLog.Text = text;
            });
        }

        private void tabProdSiteId1_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Hands the tree's current site filter to the grid; SetInit also calls this
                // handler directly.
                WorkGrid.CurSiteIdData = tabProdSiteId1.CurSiteIdData;
            }
            catch { }
        }

        private void TabWorkCSType_SelectedIndexChanging(object sender, C1.Win.C1Command.SelectedIndexChangingEventArgs e)
        {
            // Only index 1 is checked; every other index is allowed through.
            switch (e.NewIndex)
            {
                // Index 1 is tab_상품, whose TabIndex is 1; it also gets disabled in InitBy when
                // version 2 is not available, and this cancel covers selection made in code.
                case 1:
                    if (!AppData.CheckVersion(2))
                    {
                        // Cancelling leaves the previously selected tab and the grid's current
                        // kind unchanged.
                        e.Cancel = true;
                        return;
                    }
                    break;
                default:
                    break;
            }
        }

        private void TabWorkCSType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Tag selects the job kind for the grid; tab_전체 has an empty Tag, which means all
                // kinds, matching the empty _myType set in the constructor.
                WorkGrid._myType = TabWorkCSType.SelectedTab.Tag.ToString();
                // The single WorkGrid is moved into whichever tab page is selected rather than
                // each tab holding its own grid.
                WorkGrid.Parent = TabWorkCSType.SelectedTab;

                // The reload comes after both the kind and the parent change, so it queries the
                // new kind inside the visible page.
                RefreshGrid();

                try
                {
                    // Controls left in the detail log page by the previous selection are disposed
                    // before clearing, since Clear alone only detaches them.
                    for (int i = NavProdLog.Controls.Count - 1; i >= 0; i--)
                    {
                        // The loop runs from the end because disposing a WinForms control removes
                        // it from its parent's Controls, which would shift forward indexes.
                        Control c = NavProdLog.Controls[i];
                        try
                        {
                            c.Dispose();
                        }
                        catch { }
                    }
                    // Clears anything still attached, including controls whose Dispose threw.
                    NavProdLog.Controls.Clear();
                }
                catch { }
            }
            catch { }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // components holds designer-created non-visual components; child controls are
                // disposed through base.Dispose.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                // Any exception from disposal is swallowed by the surrounding catch.
                base.Dispose(disposing);
            }
            catch (Exception)
            {
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.TabWorkCSType = new C1.Win.C1Command.C1DockingTab();
            this.tab_전체 = new C1.Win.C1Command.C1DockingTabPage();
            this.WorkGrid = new EMP.TabWorkCSGrid();
            this.tab_상품 = new C1.Win.C1Command.C1DockingTabPage();
            this.tab_주문 = new C1.Win.C1Command.C1DockingTabPage();
            this.tab_문의 = new C1.Win.C1Command.C1DockingTabPage();
            this.tab_퀵작업 = new C1.Win.C1Command.C1DockingTabPage();
            this.tab_스케쥴러 = new C1.Win.C1Command.C1DockingTabPage();
            this.tab_API = new C1.Win.C1Command.C1DockingTabPage();
            this.tabMaster = new C1.Win.C1Command.C1DockingTab();
            this.NavProdLog = new C1.Win.C1Command.C1DockingTabPage();
            this.c1SplitContainer1 = new C1.Win.C1SplitContainer.C1SplitContainer();
            this.c1SplitterPanel1 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.tabProdSiteId1 = new EMP.Common.TreeSiteId();
            this.c1SplitterPanel2 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.c1SplitterPanel3 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            ((System.ComponentModel.ISupportInitialize)(this.TabWorkCSType)).BeginInit();
            this.TabWorkCSType.SuspendLayout();
            this.tab_전체.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabMaster)).BeginInit();
            this.tabMaster.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1SplitContainer1)).BeginInit();
            this.c1SplitContainer1.SuspendLayout();
            this.c1SplitterPanel1.SuspendLayout();
            this.c1SplitterPanel2.SuspendLayout();
            this.c1SplitterPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabWorkCSType
            // 
            this.TabWorkCSType.AcceptsCtrlTab = false;
            this.TabWorkCSType.Animate = false;
            this.TabWorkCSType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TabWorkCSType.Controls.Add(this.tab_전체);
            this.TabWorkCSType.Controls.Add(this.tab_상품);
            this.TabWorkCSType.Controls.Add(this.tab_주문);
            this.TabWorkCSType.Controls.Add(this.tab_문의);
            this.TabWorkCSType.Controls.Add(this.tab_퀵작업);
            this.TabWorkCSType.Controls.Add(this.tab_스케쥴러);
            this.TabWorkCSType.Controls.Add(this.tab_API);
            this.TabWorkCSType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabWorkCSType.KeepClosedPages = false;
            this.TabWorkCSType.Location = new System.Drawing.Point(0, 0);
            this.TabWorkCSType.Name = "TabWorkCSType";
            this.TabWorkCSType.SelectedTabBold = true;
            this.TabWorkCSType.Size = new System.Drawing.Size(1182, 450);
            this.TabWorkCSType.TabAreaSpacing = 1;
            this.TabWorkCSType.TabIndex = 12;
            this.TabWorkCSType.TabsSpacing = 5;
            this.TabWorkCSType.TabStyle = C1.Win.C1Command.TabStyleEnum.Office2007;
            this.TabWorkCSType.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            this.TabWorkCSType.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Silver;
            this.TabWorkCSType.SelectedIndexChanging += new C1.Win.C1Command.SelectedIndexChangingEventHandler(this.TabWorkCSType_SelectedIndexChanging);
            this.TabWorkCSType.SelectedIndexChanged += new System.EventHandler(this.TabWorkCSType_SelectedIndexChanged);
            // 
            // tab_전체
            // 
            this.tab_전체.CaptionText = "전체";
            this.tab_전체.Controls.Add(this.WorkGrid);
            this.tab_전체.ImageIndex = 1;
            this.tab_전체.Location = new System.Drawing.Point(1, 24);
            this.tab_전체.Name = "tab_전체";
            this.tab_전체.Size = new System.Drawing.Size(1180, 425);
            this.tab_전체.TabBackColor = System.Drawing.Color.Transparent;
            this.tab_전체.TabBackColorSelected = System.Drawing.Color.White;
            this.tab_전체.TabIndex = 0;
            this.tab_전체.Tag = "";
            this.tab_전체.Text = "전체작업";
            // 
            // WorkGrid
            // 
            this.WorkGrid.BackColor = System.Drawing.Color.Transparent;
            this.WorkGrid.CurSiteIdData = null;
            this.WorkGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WorkGrid.Font = new System.Drawing.Font("돋움",9.0F);
            this.WorkGrid.Location = new System.Drawing.Point(0, 0);
            this.WorkGrid.Margin = new System.Windows.Forms.Padding(0);
            this.WorkGrid.Name = "WorkGrid";
            this.WorkGrid.Size = new System.Drawing.Size(1180, 425);
            this.WorkGrid.TabIndex = 1;
            this.WorkGrid.AfterSelectGrid += new System.EventHandler(this.TabWorkCSGrid1_AfterSelectGrid);
            // 
            // tab_상품
            // 
            this.tab_상품.Location = new System.Drawing.Point(1, 24);
            this.tab_상품.Name = "tab_상품";
            this.tab_상품.Size = new System.Drawing.Size(1180, 425);
            this.tab_상품.TabBackColor = System.Drawing.Color.Transparent;
            this.tab_상품.TabBackColorSelected = System.Drawing.Color.White;
            this.tab_상품.TabIndex = 1;
            this.tab_상품.Tag = "상품";
            this.tab_상품.Text = "상품작업";
            // 
            // tab_주문
            // 
            this.tab_주문.Location = new System.Drawing.Point(1, 24);
            this.tab_주문.Name = "tab_주문";
            this.tab_주문.Size = new System.Drawing.Size(1180, 425);
            this.tab_주문.TabBackColor = System.Drawing.Color.Transparent;
            this.tab_주문.TabBackColorSelected = System.Drawing.Color.White;
            this.tab_주문.TabIndex = 2;
            this.tab_주문.Tag = "주문";
            this.tab_주문.Text = "주문작업";
            // 
            // tab_문의
            // 
            this.tab_문의.Location = new System.Drawing.Point(1, 24);
            this.tab_문의.Name = "tab_문의";
            this.tab_문의.Size = new System.Drawing.Size(1180, 425);
            this.tab_문의.TabBackColor = System.Drawing.Color.Transparent;
            this.tab_문의.TabBackColorSelected = System.Drawing.Color.White;
            this.tab_문의.TabIndex = 3;
            this.tab_문의.Tag = "문의";
            this.tab_문의.Text = "문의작업";
            // 
            // tab_퀵작업
            // 
            this.tab_퀵작업.Location = new System.Drawing.Point(1, 24);
            this.tab_퀵작업.Name = "tab_퀵작업";
            this.tab_퀵작업.Size = new System.Drawing.Size(1180, 425);
            this.tab_퀵작업.TabBackColor = System.Drawing.Color.Transparent;
            this.tab_퀵작업.TabBackColorSelected = System.Drawing.Color.White;
            this.tab_퀵작업.TabIndex = 6;
            this.tab_퀵작업.Tag = "퀵작업";
            this.tab_퀵작업.Text = "퀵작업";
            // 
            // tab_스케쥴러
            // 
            this.tab_스케쥴러.Location = new System.Drawing.Point(1, 24);
            this.tab_스케쥴러.Name = "tab_스케쥴러";
            this.tab_스케쥴러.Size = new System.Drawing.Size(1180, 425);
            this.tab_스케쥴러.TabBackColor = System.Drawing.Color.Transparent;
            this.tab_스케쥴러.TabBackColorSelected = System.Drawing.Color.White;
            this.tab_스케쥴러.TabIndex = 5;
            this.tab_스케쥴러.Tag = "스케쥴러";
            this.tab_스케쥴러.Text = "스케쥴러";
            // 
            // tab_API
            // 
            this.tab_API.Location = new System.Drawing.Point(1, 24);
            this.tab_API.Name = "tab_API";
            this.tab_API.Size = new System.Drawing.Size(1180, 425);
            this.tab_API.TabBackColor = System.Drawing.Color.Transparent;
            this.tab_API.TabBackColorSelected = System.Drawing.Color.White;
            this.tab_API.TabIndex = 4;
            this.tab_API.Tag = "API";
            this.tab_API.Text = "API작업";
            // 
            // tabMaster
            // 
            this.tabMaster.AcceptsCtrlTab = false;
            this.tabMaster.Animate = false;
            this.tabMaster.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabMaster.Controls.Add(this.NavProdLog);
            this.tabMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMaster.KeepClosedPages = false;
            this.tabMaster.Location = new System.Drawing.Point(0, 0);
            this.tabMaster.Name = "tabMaster";
            this.tabMaster.SelectedIndex = 3;
            this.tabMaster.SelectedTabBold = true;
            this.tabMaster.Size = new System.Drawing.Size(1182, 319);
            this.tabMaster.TabAreaSpacing = 1;
            this.tabMaster.TabIndex = 11;
            this.tabMaster.TabsSpacing = 5;
            this.tabMaster.TabStyle = C1.Win.C1Command.TabStyleEnum.Office2007;
            this.tabMaster.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            this.tabMaster.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Silver;
            // 
            // NavProdLog
            // 
            this.NavProdLog.BackColor = System.Drawing.Color.White;
            this.NavProdLog.ImageIndex = 1;
            this.NavProdLog.Location = new System.Drawing.Point(1, 24);
            this.NavProdLog.Name = "NavProdLog";
            this.NavProdLog.Size = new System.Drawing.Size(1180, 294);
            this.NavProdLog.TabBackColorSelected = System.Drawing.Color.White;
            this.NavProdLog.TabIndex = 0;
            this.NavProdLog.Tag = "마스터상품";
            this.NavProdLog.Text = "상세로그";
            // 
            // c1SplitContainer1
            // 
            this.c1SplitContainer1.BackColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer1.CollapsingAreaColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer1.CollapsingCueColor = System.Drawing.Color.Black;
            this.c1SplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1SplitContainer1.EnlargeCollapsingHandle = true;
            this.c1SplitContainer1.FixedLineColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.c1SplitContainer1.HeaderHeight = 0;
            this.c1SplitContainer1.LineBelowHeader = false;
            this.c1SplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.c1SplitContainer1.Name = "c1SplitContainer1";
            this.c1SplitContainer1.Panels.Add(this.c1SplitterPanel1);
            this.c1SplitContainer1.Panels.Add(this.c1SplitterPanel2);
            this.c1SplitContainer1.Panels.Add(this.c1SplitterPanel3);
            this.c1SplitContainer1.Size = new System.Drawing.Size(1391, 783);
            this.c1SplitContainer1.SplitterColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer1.TabIndex = 1;
            this.c1SplitContainer1.UseParentVisualStyle = false;
            // 
            // c1SplitterPanel1
            // 
            this.c1SplitterPanel1.BackColor = System.Drawing.Color.Transparent;
            this.c1SplitterPanel1.Collapsible = true;
            this.c1SplitterPanel1.Controls.Add(this.tabProdSiteId1);
            this.c1SplitterPanel1.Dock = C1.Win.C1SplitContainer.PanelDockStyle.Left;
            this.c1SplitterPanel1.KeepRelativeSize = false;
            this.c1SplitterPanel1.Location = new System.Drawing.Point(0, 0);
            this.c1SplitterPanel1.Name = "c1SplitterPanel1";
            this.c1SplitterPanel1.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.c1SplitterPanel1.Size = new System.Drawing.Size(187, 783);
            this.c1SplitterPanel1.SizeRatio = 17.448D;
            this.c1SplitterPanel1.TabIndex = 0;
            this.c1SplitterPanel1.Text = "Panel 1";
            this.c1SplitterPanel1.Width = 187;
            // 
            // tabProdSiteId1
            // 
            this.tabProdSiteId1.BackColor = System.Drawing.Color.Transparent;
            this.tabProdSiteId1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabProdSiteId1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabProdSiteId1.Font = new System.Drawing.Font("돋움",9.0F);
            this.tabProdSiteId1.Location = new System.Drawing.Point(7, 0);
            this.tabProdSiteId1.Margin = new System.Windows.Forms.Padding(0);
            this.tabProdSiteId1.Name = "tabProdSiteId1";
            this.tabProdSiteId1.Size = new System.Drawing.Size(180, 783);
            this.tabProdSiteId1.TabIndex = 8;
            this.tabProdSiteId1.treeViewType = EMP.Common.TreeViewType.Work;
            this.tabProdSiteId1.SelectionChanged += new System.EventHandler(this.tabProdSiteId1_SelectionChanged);
            // 
            // c1SplitterPanel2
            // 
            this.c1SplitterPanel2.BackColor = System.Drawing.Color.Transparent;
            this.c1SplitterPanel2.Controls.Add(this.TabWorkCSType);
            this.c1SplitterPanel2.Height = 460;
            this.c1SplitterPanel2.Location = new System.Drawing.Point(202, 0);
            this.c1SplitterPanel2.Name = "c1SplitterPanel2";
            this.c1SplitterPanel2.Padding = new System.Windows.Forms.Padding(0, 0, 7, 10);
            this.c1SplitterPanel2.Size = new System.Drawing.Size(1189, 460);
            this.c1SplitterPanel2.SizeRatio = 59.05D;
            this.c1SplitterPanel2.TabIndex = 1;
            this.c1SplitterPanel2.Text = "Panel 2";
            // 
            // c1SplitterPanel3
            // 
            this.c1SplitterPanel3.BackColor = System.Drawing.Color.Transparent;
            this.c1SplitterPanel3.Controls.Add(this.tabMaster);
            this.c1SplitterPanel3.Height = 319;
            this.c1SplitterPanel3.Location = new System.Drawing.Point(202, 464);
            this.c1SplitterPanel3.Name = "c1SplitterPanel3";
            this.c1SplitterPanel3.Padding = new System.Windows.Forms.Padding(0, 0, 7, 0);
            this.c1SplitterPanel3.Size = new System.Drawing.Size(1189, 319);
            this.c1SplitterPanel3.TabIndex = 2;
            this.c1SplitterPanel3.Text = "Panel 3";
            // 
            // TabWorkCS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.c1SplitContainer1);
            this.Font = new System.Drawing.Font("돋움",9.0F);
            this.Name = "TabWorkCS";
            this.Size = new System.Drawing.Size(1391, 783);
            ((System.ComponentModel.ISupportInitialize)(this.TabWorkCSType)).EndInit();
            this.TabWorkCSType.ResumeLayout(false);
            this.tab_전체.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabMaster)).EndInit();
            this.tabMaster.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1SplitContainer1)).EndInit();
            this.c1SplitContainer1.ResumeLayout(false);
            this.c1SplitterPanel1.ResumeLayout(false);
            this.c1SplitterPanel2.ResumeLayout(false);
            this.c1SplitterPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }

}
