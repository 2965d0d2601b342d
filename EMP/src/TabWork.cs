/*
 * Shows work items as a site tree on the left, a single work grid inside a strip of category tabs,
 * and a detail log page below the grid. Changing tabs moves the one shared WorkGrid into the
 * chosen page and sets its Tag to that page's Tag. Selecting a tree node sets the grid's site
 * data, and selecting a grid row rebuilds the detail page through WorkProcess.SetResultWin. Every
 * work command goes to WorkProcess with RefreshDataAndGrid as its completion callback. Init has to
 * be called after construction to set up the grid, the tree, tab visibility and the background
 * time check.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using System.Windows.Forms;
using CommonLib;
using System.IO.Compression;
using C1.Win.C1Command;
using System.ServiceModel;
using EMPRunner;

using EMP.Common;
using System.Data;

using C1.C1Schedule;

namespace EMP
{
    public partial class TabWork : System.Windows.Forms.UserControl
    {
        public TabWork()
        {
            //-LoadRowsOnDemand 표시오류로 인해 DoubleBuffered를 활성화 처리
            this.DoubleBuffered = Program.UseDoubleBuffered;

            // InitializeComponent has to run before InitBy, because InitBy sets colors on
            // tabMaster and tabWorkType and may disable tab1.
            InitializeComponent();
            // Exceptions here are swallowed, so if this block fails, _datasc and tabCnt stay null
            // and the control still opens.
            try
            {
                _datasc = new C1.C1Schedule.C1BindingSource();
                tabCnt = new Dictionary<string, int>();

                InitBy();
            }
            catch { }
        }

        //view

        #region View

        public void Init()
        {
            // The grid's Tag is set to "전체" to match tab0's Tag, because tab0 is the page selected
            // at start and holds the grid in the designer layout.
            try
            {
                WorkGrid.Tag = "전체";
                WorkGrid.Init();

                tabProdSiteId1.AddMallsChangedEvent();
                tabProdSiteId1.treeViewType = TreeViewType.Work;
                tabProdSiteId1.RefreshData();
                tabProdSiteId1.SetInit();

                //우측 Tab
                this.tabWorkGrid1_AfterSelectGrid(null, null);

                // One page serves both ERP and WMS users. GetTabCnt picks its label, and
                // tabWorkType_SelectedIndexChanging blocks index 4 under this same condition.
                tab4.TabVisible = (AppData.User.UseErp || AppData.User.SmartWMS);
                tab5.TabVisible = false;
                // tab5 is hidden first and shown only for the "EMP LEADERS" program version. When
                // it is shown, the selection is reset to the first page.
                if (AppData.User.ProgramVersion.Equals("EMP LEADERS"))
                {
                    tab5.TabVisible = true;
                    tabWorkType.SelectedIndex = 0;
                }

                WorkGrid.SetTabCount();
                WorkBackGround.CheckWorkingTimeConnectedStart(1000d);

                AppData.ShowStatusMsg();
            }
            catch { }
        }

        /// <summary>
        /// Copies the theme colors from Program.t onto the control and both tab strips. tab1 is
        /// disabled unless CheckVersion(2) passes, and the same check cancels a switch to index 1.
        /// </summary>
        private void InitBy()
        {
            try
            {
                this.BackColor = Program.t.BackColor;
                this.ForeColor = Program.t.ForeColor;
                this.tabMaster.BackColor = this.BackColor;
                this.tabWorkType.BackColor = this.BackColor;

                if (!AppData.CheckVersion(2)) { this.tab1.Enabled = false; }
            }
            catch{}
        }

        #endregion

        //operator

        #region Operator

        private bool _Loaded = false;
        public bool Loaded
        {
            set
            {
                _Loaded = value;
            }
            get
            {
                return _Loaded;
            }
        }

        public void RefreshData()
        {
            this.WorkGrid.RefreshData();
        }

        /// <summary>
        /// The finally block clears WorkGrid.Loading even when RefreshGrid throws, so the grid is
        /// not left in its loading state.
        /// </summary>
        public void RefreshGrid()
        {
            try
            {
                this.WorkGrid.RefreshGrid();
            }
            catch
            {
            }
            finally
            {
                WorkGrid.Loading = false;
            }
        }

        /// <summary>
        /// Every WorkProcess command in this class calls this method when it finishes. Data is
        /// reloaded before the grid is redrawn. The main form may not exist yet, which is why its
        /// chat resubscription is guarded by the null check.
        /// </summary>
        public void RefreshDataAndGrid()
        {
            //작업Grid 새로고침시 채팅에서 EmpWorkServer 재구독
            if (Program.mf != null)
            {
                Program.mf.chattingControl1.SubscribeEmpWorkServerNotify(true);
            }            

            this.WorkGrid.RefreshData();
            this.WorkGrid.RefreshGrid();
        }

        public void CancelSelectedWorking()
        {
            // With no rows selected, CheckSelected shows a message box and nothing is sent to
            // WorkProcess.
            if (!CheckSelected()) return;
            WorkProcess.CancelWork(WorkGrid.GetSelected(), RefreshDataAndGrid);
        }

        private bool CheckSelected()
        {
            if (WorkGrid.GetSelectedRowCount() <= 0)
            {
                MessageBox.Show("자료를 선택하신 후 다시 시도해 주십시오.", "자료를 선택하세요.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        /// <summary>
        /// forceDel is passed through unchanged. The Delete key always calls this with false.
        /// </summary>
        public void DeleteSelectedWorking(bool forceDel)
        {
            if (!CheckSelected()) return;
            WorkProcess.DeleteWork(WorkGrid.GetSelected(), forceDel, RefreshDataAndGrid);
            return;
        }

        /// <summary>
        /// Unlike the methods for selected rows, this one makes no selection check. The state
        /// string alone decides what WorkProcess removes.
        /// </summary>
        public void DeleteWorkingByState(string state)
        {
            WorkProcess.DeleteWorkingByState(state, RefreshDataAndGrid);
            return;
        }

        public void DeleteAndCancelSelectedWorking()
        {
            WorkProcess.DeleteAndCancelSelectedWorking(RefreshDataAndGrid);
            return;
        }
      
        public void ReRunSelectedWorking()
        {
            if (!CheckSelected()) return;
            WorkProcess.ReRunSelectedWorking(WorkGrid.GetSelected(), RefreshDataAndGrid, true, "");
            return;
        }

        public void RebootWorkServer() {
            WorkProcess.RebootWorkServer(RefreshDataAndGrid);
        }

        #endregion

        //control

        #region Control

        /// <summary>
        /// 결과창 타이틀 변경
        /// </summary>
        public void SetNavProdLogTitle(string text)
        {
            // This marshals onto the UI thread, because it is passed to SetResultWin as a
            // callback. A null or empty text falls back to the default caption "상세로그".
            InvokeExt.Invoke<TabWork>(this, r => {
                if (string.IsNullOrEmpty(text)) { text = "상세로그"; }
                this.NavProdLog.CaptionText = text;
            });
        }

        #endregion

        //ev handler
        public void tabWorkGrid1_AfterSelectGrid(object sender, EventArgs e)
        {
            // This runs asynchronously on the UI thread. Init calls it with null arguments to draw
            // the detail page for whatever row is current. _DetailTable is passed by ref, so
            // SetResultWin may replace it.
            InvokeExt.InvokeAsync<TabWork>(this, c =>
            {

                this.CurrentRow = this.WorkGrid.GetCurrentRow();
                WorkProcess.SetResultWin(NavProdLog, this.CurrentRow, ref _DetailTable, this._datasc, new Action<string>(this.SetNavProdLogTitle), false);
            });
        }

        /// <summary>
        /// Holds the per-category counts keyed by tab Tag ("전체", "상품", "주문", "문의", "ERP",
        /// "LEADERS"). GetTabCnt replaces the whole dictionary each time.
        /// </summary>
        private Dictionary<string, int> tabCnt;

        public DataRow CurrentRow;

        public DataTable _DetailTable;

        public C1.C1Schedule.C1BindingSource _datasc;

        public DataRow LastDetailRow;

        private void GetTabCnt()
        {
            InvokeExt.Invoke<TabWork>(this, c =>
            {
                try
                {
                    //전체작업(0) , 상품작업(0) , 주문작업(0) 
                    tabCnt = WorkGrid.GetCountByTab();
                    // The indexer throws if a key is missing, and the catch swallows it. Labels
                    // after the missing key keep their old text; for example, with no "문의" key,
                    // tab3 through tab5 are not updated.
                    this.tab0.Text = string.Format("전체작업({0:N0})", tabCnt["전체"]);
                    this.tab1.Text = string.Format("상품작업({0:N0})", tabCnt["상품"]);
                    this.tab2.Text = string.Format("주문작업({0:N0})", tabCnt["주문"]);
                    this.tab3.Text = string.Format("고객작업({0:N0})", tabCnt["문의"]);
                    // UseErp takes priority over SmartWMS. If neither is set, tab4 keeps its
                    // previous text, and that page is hidden anyway.
                    if (AppData.User.UseErp)
                    {
                        this.tab4.Text = string.Format("ERP작업({0:N0})", tabCnt["ERP"]);
                    }
                    else if (AppData.User.SmartWMS)
                    {                        
                        this.tab4.Text = string.Format("WMS작업({0:N0})", tabCnt["ERP"]);
                    }

                    this.tab5.Text = string.Format("LEADERS작업({0:N0})", tabCnt["LEADERS"]);

                }
                catch { }
            });
        }
        private void tabWorkType_SelectedIndexChanged(object sender, EventArgs e)
        {
            InvokeExt.InvokeAsync<TabWork>(this, cxx =>
            {
                try
                {
                    string tabTag = "";
                    // If sender is not a C1DockingTab, tp is null, and the resulting exception
                    // ends the handler through the outer catch.
                    C1DockingTab tp = sender as C1DockingTab;
                    tabTag = tp.SelectedTab.Tag.ToString();
                    WorkGrid.Tag = tabTag;
                    // A Tag matching no case leaves the grid in its current page, but WorkGrid.Tag
                    // has already been changed.
                    switch (tabTag)
                    {
                        case "전체":
                            WorkGrid.Parent = this.tab0;
                            break;

                        case "상품":
                            WorkGrid.Parent = this.tab1;
                            break;

                        case "주문":
                            WorkGrid.Parent = this.tab2;
                            break;

                        case "문의":
                            WorkGrid.Parent = this.tab3;
                            break;

                        case "ERP":
                            WorkGrid.Parent = this.tab4;
                            break;

                        case "LEADERS":
                            WorkGrid.Parent = this.tab5;
                            break;
                    }

                    // The grid is given the tree's current site again, because the grid is shared
                    // by every tab.
                    WorkGrid.CurSiteIdData = this.tabProdSiteId1.CurSiteIdData;
                    try
                    {
                        // The loop runs from the end, since disposing a control can remove it from
                        // Controls and shift the indexes of the ones after it.
                        for (int i = NavProdLog.Controls.Count - 1; i >= 0; i--)
                        {
                            Control x = NavProdLog.Controls[i];
                            try
                            {
                                x.Dispose();
                            }
                            catch { }
                        }
                        NavProdLog.Controls.Clear();
                    }
                    catch { }
                    // Row -1 clears the current row, so the emptied detail page does not refer to
                    // a row from the previous tab.
                    this.WorkGrid.grid.Row = -1;
                }
                catch { }
            });
        }

        private void tabProdSiteId1_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                WorkGrid.CurSiteIdData = this.tabProdSiteId1.CurSiteIdData;
            }
            catch { }
        }

        /// <summary>
        /// The new state is stored on the grid before RefreshGrid, so the redraw uses it.
        /// </summary>
        public void SetWorkState(string st)
        {
            try
            {
                WorkGrid.CurWorkState = st;
                this.RefreshGrid();
            }
            catch { }
        }

        public void UpdateWorkingTime()
        {
            // Each call starts a new thread with the apartment state taken from Program.DefState.
            // The update is skipped when the work server is not connected, and any exception is
            // dropped.
            Thread t = new Thread(() =>
            {
                try
                {
                    if (!AppData.CheckWSConnected()) return;
                    WorkGrid.UpdateWorkingTime();
                }
                catch (Exception)
                {
                }
            });
            t.SetApartmentState(Program.DefState);
            t.Start();
        }

        public void DeleteAndCancelAllForce()
        {
            WorkProcess.DeleteAndCancelAllForce(RefreshDataAndGrid);
        }

        /// <summary>
        /// Keys are caught here before child controls see them, and returning true consumes them.
        /// F5 redraws only the grid and does not reload its data. Modifier combinations must match
        /// exactly, so Ctrl+Shift+B falls through to the base method.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == System.Windows.Forms.Keys.F5)
            {
                RefreshGrid();
                return true;
            }
            else if(keyData == System.Windows.Forms.Keys.F8)
            {
                CancelSelectedWorking();
                return true;
            }
            else if (keyData == System.Windows.Forms.Keys.Delete)
            {
                DeleteSelectedWorking(false);
                return true;
            }
            else if (keyData == System.Windows.Forms.Keys.F11)
            {
                Program.mf.ShowQuickSearch();
                return true;
            }
            else if (keyData == System.Windows.Forms.Keys.F12)
            {
                Program.mf.ShowSCMOpen();
                return true;
            }
            else if (keyData == System.Windows.Forms.Keys.F10)
            {
                Program.mf.QScrapBT_Click(null, null);
                return true;
            }
            else if (keyData == System.Windows.Forms.Keys.F3)
            {
                Program.mf.ribbonButton25111_Click(null, null);
                return true;
            }
            else if (keyData == System.Windows.Forms.Keys.F6)
            {
                Program.mf.ribbonButton27_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.B | Keys.Control))
            {
                Program.mf.DBBackupBT_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.R | Keys.Control))
            {
                Program.mf.DBScrapBT1_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.O | Keys.Control))
            {
                Program.mf.ribbonButton991_Click(null, null);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tabWorkType_SelectedIndexChanging(object sender, SelectedIndexChangingEventArgs e) {
            // The indexes follow the order pages were added to tabWorkType: 1 is tab1, 4 is tab4
            // and 5 is tab5. Each case repeats the rule that disables or hides that page, so it
            // cannot be selected by keyboard or by code either. Any other index is allowed.
            switch (e.NewIndex) {
                case 1:
                    if (!AppData.CheckVersion(2)) {
                        e.Cancel = true;
                    }
                    break;
                case 4:
                    if (!(AppData.User.UseErp || AppData.User.SmartWMS))
                    {
                        e.Cancel = true;
                    }
                    break;
                case 5:
                    if (!AppData.User.ProgramVersion.Equals("EMP LEADERS"))
                    {
                        e.Cancel = true;
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
