/*
 * Drives the product list grid. A page of rows is read on a worker thread with the query from
 * GetMasterSQLQuery, then grouped on the UI thread by code into level-0 tree nodes that copy their
 * first child row's values, so each product appears as one node with its seller rows beneath it.
 * Edits on node rows are recorded by product code, and for the columns in MasterToSlaveCols also
 * by column, so 판매처 일괄적용 can copy them down; edits on child rows only set grid.isEdited. Paging,
 * refresh, page size changes and quick work first pass through isCheckEditRefesh, which saves,
 * discards or cancels pending edits.
 */
using CommonData;
using CommonLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using MySql.Data.MySqlClient;

namespace EMP.Common
{
    /// <summary>
    /// 상품 목록 그리드의 기본부: 생성, 쪽 이동/새로고침, 판매처 선택, 편집 추적(저장 버튼), 그리드 이벤트와 오른쪽 메뉴.
    /// 목록 한 줄은 상품(마스터, 0단계 노드)이고 그 아래 줄들이 판매처 아이디별(슬레이브) 정보다.
    /// </summary>
    public partial class TabProdMasterGrid
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Starting with an empty delegate lets the event be raised without a null check.
        /// </summary>
        public event EventHandler OnAfterRefresh = delegate { };

        public bool Loaded { get; set; }
        public string CurrentCode { get; set; }
        public CommonData.DMall Mall2 { get; set; }
        public ProdState myState { get; set; }
        public bool isSearchDoing { get; set; }
        public DataSet CountDataSet = new DataSet();

        /// <summary>
        /// Set by selection and by the context menu opening; the menu actions work on this row.
        /// </summary>
        private Row CurrentRow;
        /// <summary>
        /// 상품(마스터) 줄에서 상품명을 고치는 칸
        /// </summary>
        private int RealNameIndex { get { return grid.Cols.Contains("name3") ? grid.Cols["name3"].Index : grid.Cols["name"].Index; } }
        /// <summary>
        /// SetGridUI divides it by the page size to get TotalPage.
        /// </summary>
        private int TotalData;
        /// <summary>
        /// One-based current page; SetGridUI keeps it within 1..TotalPage.
        /// </summary>
        private int NowPage = 1;
        private int TotalPage = 1;
        /// <summary>
        /// Chooses the outline level MakeTree passes to grid.Tree.Show: 2 when true, 0 when false.
        /// </summary>
        private bool treeViewpp = true;
        /// <summary>
        /// When true, MakeTree skips grouping so the rows stay flat, and a click on the top-left
        /// cell no longer toggles the tree.
        /// </summary>
        private bool UnsetTree = false;
        private bool _RunningSetDataCounter = false;
        /// <summary>
        /// 판매처 아이디가 있는 상품만(INNER) 보일지: 판매처를 골랐을 때 1
        /// </summary>
        private int AutoProdSite = 0;
        /// <summary>
        /// 고친 마스터(상품) 줄의 상품코드
        /// </summary>
        private List<object> ChangeMasterData = new List<object>();
        /// <summary>
        /// 상품코드별 고친 마스터 칸 (판매처 일괄적용 대상)
        /// </summary>
        private Dictionary<string, List<string>> ChangeMasterDataRowAndCol = new Dictionary<string, List<string>>();

        // 마스터 칸 → 판매처 줄 칸 (일괄적용)
        static readonly Dictionary<string, string> MasterToSlaveCols = new Dictionary<string, string>
        {
            { "site_sprice", "site_sprice" }, { "site_stock", "site_stock" }, { "deliv2", "deliv2" }, { "deliv_fee2", "deliv_fee2" }, { "name3", "name3" }
        };

        public TabProdMasterGrid()
        {
            InitializeComponent();
            // One product-database connection serves page loads and every menu action here.
            m_prod = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError);
        }

        public void Init()
        {
            // 이 그리드를 품은 상품 탭 (검색 조건을 읽는다). The designer adds the grid to its panel
            // before the panel joins the tab, so the tab is looked up here, once the tab is whole.
            for (Control c = Parent; c != null; c = c.Parent)
            {
                if (c is TabProd)
                {
                    ParentTabProd = (TabProd)c;
                    break;
                }
            }

            grid.InitGrid("TabProdMasterGrid", "code", true, true, false, null, OpenProdDetailWindow, "", "", "", "name", gridContextMenu, true, true);
            // A reload the grid asks for happens only after pending edits are saved or discarded.
            grid.OnNeedRefresh += (sender, e) =>
            {
                if (isCheckEditRefesh()) RefreshGrid();
            };
            // After each load the rows are grouped first, then the paging labels are updated, and
            // only then are outside listeners told.
            grid.OnAfterRefresh += (sender, e) =>
            {
                MakeTree();
                SetGridUI();
                OnAfterRefresh(this, EventArgs.Empty);
            };
            grid.OnRefreshGridComplete += (sender, e) =>
            {
                // After a load started by a search, focus returns to the keyword box; the flag is
                // cleared after every completed load.
                if (isSearchDoing) Program.mf.ProdKeywordFocus();
                isSearchDoing = false;
            };
            grid.OnBeforeSorting += (sender, e) =>
            {
                // Sorting sets the page box text back to 1 and clears the selection.
                LBNow.Text = "1";
                grid.UnSelectAll();
            };
            grid.OnAfterSelectAll += (sender, e) =>
            {
                // Select-all from the grid is routed through the select-all button's own click
                // handler, with its Tag set to 0 first.
                SelectAllBT.Tag = 0;
                SelectAllBT_Click(SelectAllBT, null);
            };

            LBPerPage.Items.Clear();
            LBPerPage.Items.AddRange(new object[] { "5", "10", "15", "20", "30", "50", "100", "200", "300", "500" });
            try
            {
                // If the saved page size is not in the list, or loading it throws, nothing is
                // selected and the line below falls back to index 5, which is "50".
                LBPerPage.SelectedItem = Convert.ToString(grid.LoadGridPageNum());
            }
            catch { }
            if (LBPerPage.SelectedIndex < 0) LBPerPage.SelectedIndex = 5;
            LBNow.Text = "1";
            BTSaveBtEnabled(false);
            BTSlaveBatch.Visible = false;
        }

        /// <summary>
        /// 지금 쪽을 다시 읽는다 (작업 스레드; 읽은 뒤 트리로 묶음)
        /// </summary>
        public void RefreshGrid()
        {
            // Nothing loads until Loaded is set and the owning TabProd has been found.
            if (!Loaded || ParentTabProd == null) return;
            var t = new Thread(() =>
            {
                try
                {
                    int perPage = 50;
                    // The page size is read through Invoke because LBPerPage belongs to the UI
                    // thread; with nothing selected it is 50.
                    this.Invoke(c => { perPage = Convert.ToInt32(LBPerPage.SelectedItem ?? "50"); });
                    string query = GetMasterSQLQuery(SQLSelectType.페이징, "", "", "");
                    if (string.IsNullOrEmpty(query)) return;
                    // Page 3 at 50 rows per page starts row numbering at 100.
                    grid.StartRowNumber = (NowPage - 1) * perPage;
                    // Pending edit records are dropped here without a prompt, so callers go
                    // through isCheckEditRefesh first.
                    ChangeMasterData.Clear();
                    ChangeMasterDataRowAndCol.Clear();
                    grid.RefreshGrid(m_prod, query, AppData.TB_Shop);
                }
                catch { }
            });
            // The loading thread uses the apartment state given by Program.DefState.
            t.SetApartmentState(Program.DefState);
            t.Start();
        }

        /// <summary>
        /// 고친 내용이 있으면 저장 여부를 묻는다. 취소하면 false (진행하지 않음)
        /// </summary>
        public bool isCheckEditRefesh()
        {
            bool go = true;
            // Runs on the UI thread and waits for it, so worker threads can call it too; Yes saves
            // through SaveDo before returning, No discards every record and disables the save
            // button, and Cancel makes the method return false.
            this.Invoke(c =>
            {
                var dr = BeatGridUtils.ConfirmEdited(ChangeMasterData.Count > 0 || grid.isEdited);
                if (dr == DialogResult.Cancel) { go = false; return; }
                if (dr == DialogResult.Yes) SaveDo();
                else
                {
                    ChangeMasterData.Clear();
                    ChangeMasterDataRowAndCol.Clear();
                    grid.isEdited = false;
                    BTSaveBtEnabled(false);
                }
            });
            return go;
        }

        private void BTSaveBtEnabled(bool enabled)
        {
            // Posted to the UI thread without waiting, so it can be called from worker threads;
            // the batch button shows only while master edits in MasterToSlaveCols columns are
            // pending.
            this.InvokeAsync(c =>
            {
                BTSave.Enabled = enabled;
                BTSlaveBatch.Visible = ChangeMasterDataRowAndCol.Count > 0;
            });
        }

        /// <summary>
        /// 판매처 고르기: "_all_" 이면 전체, 아니면 그 판매처(코드)의 상품만
        /// </summary>
        public void setMall(string site_code)
        {
            // A code not found among the user's malls leaves Mall null and AutoProdSite 0, the
            // same as choosing all.
            if (string.IsNullOrEmpty(site_code) || site_code == "_all_")
            {
                Mall = null;
                AutoProdSite = 0;
            }
            else
            {
                Mall = AppData.User.Malls.FirstOrDefault(o => o.Code == site_code);
                AutoProdSite = Mall == null ? 0 : 1;
            }
            // The page goes back to 1 and reloads; there is no prompt for pending edits on this
            // path.
            LBNow.Text = "1";
            NowPage = 1;
            RefreshGrid();
        }

        public void SetSort(string field, SortOrder order, bool InitScrollBar)
        {
            // Sorting errors are ignored.
            try { grid.SetSort(field, order, InitScrollBar); } catch { }
        }

        public void SetPage(int p)
        {
            // Pages outside 1..TotalPage are ignored, so with 5 pages SetPage(6) keeps page 5 and
            // the following reload shows the same page.
            if (p > 0 && p <= Math.Max(1, TotalPage))
            {
                LBNow.Text = Convert.ToString(p);
                NowPage = p;
            }
        }

        /// <summary>
        /// 검색 조건을 처음으로 (쪽, 선택, 편집 기록)
        /// </summary>
        public void SetInit()
        {
            // Only resets state; the caller decides when to reload.
            LBNow.Text = "1";
            NowPage = 1;
            CurrentCode = null;
            ChangeMasterData.Clear();
            ChangeMasterDataRowAndCol.Clear();
            BTSaveBtEnabled(false);
        }

        /// <summary>
        /// 판매처 트리가 바뀌면 목록 트리 표시를 다시 정한다
        /// </summary>
        public void SetUnsetTree()
        {
            // Choosing one mall shows the rows flat; all malls shows them grouped.
            UnsetTree = Mall != null;
            this.InvokeAsync(c => grid.Invalidate());
        }

        /// <summary>
        /// 읽은 줄을 상품코드로 묶어 상품(마스터) 줄 아래 판매처 줄이 오게 한다
        /// </summary>
        private void MakeTree()
        {
            // Runs on the UI thread through Invoke and waits until grouping is done.
            this.Invoke(c =>
            {
                try
                {
                    // Redraw is off while nodes are rebuilt; the finally block turns it back on
                    // even if grouping throws.
                    grid.SetRedraw(false);
                    // The owner draw (grid_OwnerDrawCell) and BeatGridUtils read this column on every
                    // row to tell the grouping rows; the query does not give it, so it is added here.
                    if (!grid.Cols.Contains("groupCheckNode"))
                    {
                        Column gc = grid.Cols.Add();
                        gc.Name = "groupCheckNode";
                        gc.Visible = false;
                    }
                    // The tree lines are drawn in the code column, or in the first scrollable
                    // column when there is none.
                    grid.Tree.Column = grid.Cols.Contains("code") ? grid.Cols["code"].Index : grid.Cols.Fixed;
                    // Old group nodes are removed first, so repeated refreshes do not stack nodes.
                    grid.Subtotal(AggregateEnum.Clear);
                    if (!UnsetTree)
                        grid.Subtotal(AggregateEnum.None, 0, "code", "code", "{0}");
                    grid.Tree.Show(treeViewpp ? 2 : 0);
                }
                catch { }
                finally { grid.SetRedraw(true); }
            });
        }

        /// <summary>
        /// 묶음(마스터) 줄에 상품 값을 채운다
        /// </summary>
        private void grid_AfterSubtotal(object sender, SubtotalEventArgs e)
        {
            try
            {
                // Each node copies every scrollable value from its first child except
                // groupCheckNode, so the product node shows the first seller row's values, and an
                // edit on the node changes the node row alone.
                foreach (Row node in grid.Rows.Cast<Row>().Where(o => o.IsNode))
                {
                    var child = node.Node.GetNode(NodeTypeEnum.FirstChild);
                    if (child == null) continue;
                    Row first = child.Row;
                    foreach (Column col in grid.Cols)
                    {
                        if (col.Index < grid.Cols.Fixed || col.Name == "groupCheckNode") continue;
                        node[col.Index] = first[col.Index];
                    }
                    if (grid.Cols.Contains("groupCheckNode"))
                        node["groupCheckNode"] = node.Node.Level == 0 ? "subtotal0" : "subtotal1";
                }
            }
            catch { }
        }

        private void SetGridUI()
        {
            this.InvokeAsync(c =>
            {
                try
                {
                    int perPage = Convert.ToInt32(LBPerPage.SelectedItem ?? "50");
                    // 101 products at 50 per page give 3 pages; no products still gives 1 page.
                    TotalPage = Math.Max(1, (int)Math.Ceiling(TotalData / (double)perPage));
                    if (NowPage > TotalPage) NowPage = TotalPage;
                    LBTotal.Text = string.Format("{0:N0}", TotalPage);
                    LBNow.Items.Clear();
                    // The list holds up to 20 pages either side of the current one, plus the first
                    // and last: page 30 of 100 lists 1, 10 to 50, and 100.
                    int start = Math.Max(1, NowPage - 20), end = Math.Min(TotalPage, NowPage + 20);
                    if (start != 1) LBNow.Items.Add("1");
                    for (int i = start; i <= end; i++) LBNow.Items.Add(i.ToString());
                    if (end != TotalPage) LBNow.Items.Add(TotalPage.ToString());
                    LBNow.Text = NowPage.ToString();
                    BTPrev.Enabled = NowPage > 1;
                    BTNext.Enabled = NowPage < TotalPage;
                    tab1.Text = string.Format("전체 상품 ({0:N0})", TotalData);
                    BTSaveBtEnabled(ChangeMasterData.Count > 0 || grid.isEdited);
                }
                catch { }
            });
        }

        /// <summary>
        /// 일반 검색이 아닐 때(정확히/AND/OR) 또는 옵션/SKU/바코드 검색 조건을 더한다
        /// </summary>
        public static List<string> GetWhereString2(List<string> prodWhere, string searchType, string targetMasterOpt, BeatMysql m)
        {
            // The keyword comes from the main form's box; an empty keyword returns the list
            // unchanged.
            string keyword = Program.mf.ProdKeyword.Text.Trim();
            if (string.IsNullOrEmpty(keyword)) return prodWhere;
            // The escaped keyword is placed inside quoted SQL text below.
            string kw = MySqlHelper.EscapeString(keyword);

            // For part search only the target-specific subqueries are added here; any other target
            // adds nothing.
            if (searchType == "part")
            {
                switch (targetMasterOpt)
                {
                    case "opt":
                        // count(*) > 0 matches a product when any of its option rows holds the
                        // keyword in opt1, opt2 or opt3.
                        prodWhere.Add(string.Format("(select count(*) from {0} where code = a.code and (opt1 like '%{1}%' or opt2 like '%{1}%' or opt3 like '%{1}%')) > 0", AppData.TB_ShopOpt, kw));
                        break;
                    case "sku_code":
                        // SKU search also matches the product's own sku_code.
                        prodWhere.Add(string.Format("((select count(*) from {0} where code = a.code and sku_code like '%{1}%') > 0 OR a.sku_code like '%{1}%')", AppData.TB_ShopOpt, kw));
                        break;
                    case "barcode":
                        prodWhere.Add(string.Format("(select count(*) from {0} where code = a.code and barcode_user like '%{1}%') > 0", AppData.TB_ShopOpt, kw));
                        break;
                    case "Selname":
                        prodWhere.Add(string.Format("(select count(*) from {0} where code = a.code and name3 like '%{1}%') > 0", AppData.TB_ShopDetailMall, kw));
                        break;
                }
                return prodWhere;
            }

            // 정확히(perfact) / AND / OR : 고른 칸들에서 찾는다
            string type = Convert.ToString(Program.mf.ProdSearchType.SelectedItem.Tag);
            string[] fields = Convert.ToString(Program.mf.ProdSearchFlag2.SelectedItem.Tag).Split(',').Where(o => !string.IsNullOrEmpty(o)).ToArray();
            // With no fields chosen, or "all", code and name are searched.
            if (fields.Length == 0 || fields[0] == "all") fields = new[] { "a.code", "a.name" };
            string[] words = keyword.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(o => MySqlHelper.EscapeString(o)).ToArray();

            if (type == "perfact")
            {
                // Exact search compares the whole keyword, not its words, with each field, joined
                // by OR.
                prodWhere.Add("(" + string.Join(" OR ", fields.Select(f => string.Format("{0} = '{1}'", f, kw)).ToArray()) + ")");
            }
            else
            {
                // For "red shirt" with type and: ((a.code like '%red%' OR a.name like '%red%') AND
                // (a.code like '%shirt%' OR a.name like '%shirt%')); any type other than "and"
                // joins the word groups with OR.
                var perWord = words.Select(w => "(" + string.Join(" OR ", fields.Select(f => string.Format("{0} like '%{1}%'", f, w)).ToArray()) + ")").ToArray();
                prodWhere.Add("(" + string.Join(type == "and" ? " AND " : " OR ", perWord) + ")");
            }
            return prodWhere;
        }

        #region 쪽 이동
        private void BTNext_Click(object sender, EventArgs e)
        {
            // Pending edits are resolved before the page changes; cancelling keeps the current
            // page.
            if (!isCheckEditRefesh()) return;
            SetPage(NowPage + 1);
            RefreshGrid();
        }

        private void BTPrev_Click(object sender, EventArgs e)
        {
            if (!isCheckEditRefesh()) return;
            SetPage(NowPage - 1);
            RefreshGrid();
        }

        private void LBNow_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter applies the typed page just as leaving the box does.
            if (e.KeyCode == Keys.Return) LBNow_Leave(sender, null);
        }

        private void LBNow_Leave(object sender, EventArgs e)
        {
            try
            {
                int i;
                // Text that is not a number restores the current page; numbers are clamped to
                // 1..TotalPage, the same page does not reload, and cancelling the edit prompt
                // restores the old page.
                if (!int.TryParse(LBNow.Text, out i)) { LBNow.Text = NowPage.ToString(); return; }
                if (i < 1) i = 1;
                if (i > TotalPage) i = TotalPage;
                if (i == NowPage) return;
                if (!isCheckEditRefesh()) { LBNow.Text = NowPage.ToString(); return; }
                NowPage = i;
                LBNow.Text = i.ToString();
                RefreshGrid();
            }
            catch { }
        }

        private void LBPerPage_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The page size is saved even before Loaded, but a reload to page 1 happens only
                // once loaded and after pending edits are resolved.
                grid.SaveGridPageNum(Convert.ToInt32(LBPerPage.SelectedItem));
                if (!Loaded) return;
                if (!isCheckEditRefesh()) return;
                SetPage(1);
                RefreshGrid();
            }
            catch { }
        }

        private void BTRefresh_Click(object sender, EventArgs e)
        {
            if (isCheckEditRefesh()) RefreshGrid();
        }

        private void grid_OnMouseWheelWithAlt(int delta)
        {
            // Alt with the wheel turned down moves to the next page, and turned up to the previous
            // one, when that button is enabled.
            if (delta < 0 && BTNext.Enabled) BTNext_Click(BTNext, EventArgs.Empty);
            else if (delta > 0 && BTPrev.Enabled) BTPrev_Click(BTPrev, EventArgs.Empty);
        }
        #endregion

        #region 편집/저장
        private void grid_StartEdit(object sender, RowColEventArgs e)
        {
            // The save button turns on as soon as editing starts.
            BTSaveBtEnabled(true);
        }

        /// <summary>
        /// 고친 칸을 기록한다: 상품(마스터) 줄이면 상품코드와 칸을, 판매처 줄이면 그리드 편집 표시만
        /// </summary>
        private void grid_LeaveEdit(object sender, RowColEventArgs e)
        {
            try
            {
                // Edits in header rows are not recorded.
                if (e.Row < grid.Rows.Fixed) return;
                Row row = grid.Rows[e.Row];
                string col = grid.Cols[e.Col].Name;
                // A level-0 node is the product row; its code is recorded once, however many of
                // its cells change.
                if (row.IsNode && row.Node.Level == 0)
                {
                    object code = row["code"];
                    if (!ChangeMasterData.Contains(code)) ChangeMasterData.Add(code);
                    if (MasterToSlaveCols.ContainsKey(col))
                    {
                        string key = Convert.ToString(code);
                        if (!ChangeMasterDataRowAndCol.ContainsKey(key)) ChangeMasterDataRowAndCol[key] = new List<string>();
                        if (!ChangeMasterDataRowAndCol[key].Contains(col)) ChangeMasterDataRowAndCol[key].Add(col);
                    }
                }
                else
                {
                    // Seller-row edits are tracked only by the grid's edited flag.
                    grid.isEdited = true;
                }
                BTSaveBtEnabled(true);
            }
            catch { }
        }

        public void BTSave_Click(object sender, EventArgs e)
        {
            // SaveDo runs on its own thread with the Program.DefState apartment, so the window
            // stays responsive; Ctrl+S takes the same path.
            var t = new Thread(() => SaveDo());
            t.SetApartmentState(Program.DefState);
            t.Start();
        }

        /// <summary>
        /// 고친 마스터 값을 그 상품의 판매처 줄에 모두 적용한다 (저장은 [저장]으로)
        /// </summary>
        public void BTSlaveBatch_Click(object sender, EventArgs e)
        {
            try
            {
                // For each product node with recorded columns, the node's values are copied into
                // every non-node row with the same code; the map pairs each column with the same
                // name.
                foreach (Row node in grid.Rows.Cast<Row>().Where(o => o.IsNode && o.Node.Level == 0))
                {
                    string code = Convert.ToString(node["code"]);
                    if (!ChangeMasterDataRowAndCol.ContainsKey(code)) continue;
                    foreach (Row child in grid.Rows.Cast<Row>().Where(o => !o.IsNode && Convert.ToString(o["code"]) == code))
                    {
                        foreach (var col in ChangeMasterDataRowAndCol[code])
                            child[MasterToSlaveCols[col]] = node[col];
                    }
                }
                // Clearing the record hides the batch button; the edited flag is what gets the
                // changed seller rows written on the next save, and nothing is written here.
                ChangeMasterDataRowAndCol.Clear();
                grid.isEdited = true;
                BTSaveBtEnabled(true);
            }
            catch { }
        }

        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            // F8 runs quick work, Ctrl+S saves and F5 refreshes.
            if (e.KeyCode == Keys.F8) QuickWorking_Click(sender, e);
            else if (e.KeyCode == Keys.S && e.Control) BTSave_Click(sender, e);
            else if (e.KeyCode == Keys.F5) BTRefresh_Click(sender, e);
        }

        private void grid_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                var hti = grid.HitTest(e.X, e.Y);
                // 왼쪽 위 칸은 트리 펼치기/접기
                if (hti.Row == 0 && hti.Column == 0 && !UnsetTree) TreeNodeView();
            }
            catch { }
        }

        private void grid_SelectData(object sender, MouseEventArgs e)
        {
            try
            {
                CurrentRow = grid.GetCurrentLastChildRow();
                // With no current row, CurrentCode becomes null.
                CurrentCode = CurrentRow == null ? null : Convert.ToString(CurrentRow["code"]);
                StausSelected.Text = string.Format("선택 {0:N0}건", grid.GetSelectedRowCount());
            }
            catch { }
        }
        #endregion

        #region 작업/메뉴
        /// <summary>
        /// 퀵 작업실행: 고른 상품을 상태별로 나눠 판매처 작업(등록/수정/품절/취소...)을 만들어 실행한다
        /// </summary>
        public void QuickWorking_Click(object sender, EventArgs e)
        {
            try
            {
                if (!isCheckEditRefesh()) return;
                // Only non-node rows with a site_code, that is seller rows, are passed to quick
                // work.
                var rows = grid.GetSelectedRow().Where(o => !o.IsNode && !string.IsNullOrEmpty(Convert.ToString(o["site_code"]))).ToList();
                if (rows.Count == 0)
                {
                    MessageBox.Show("작업할 상품(판매처 줄)을 선택하십시오.");
                    return;
                }
                using (var frm = new TabProdQuickWorkForm(rows))
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                    // The grid reloads only when the quick work form returns OK.
                    if (frm.ShowDialog(this) == DialogResult.OK) RefreshGrid();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void gridContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CurrentRow = grid.GetCurrentLastChildRow();
            // Without a current row the menu does not open, so every menu handler can rely on
            // CurrentRow.
            e.Cancel = CurrentRow == null;
        }

        private void gridContextMenu_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void ProdDetailMenu_Click(object sender, EventArgs e)
        {
            if (CurrentRow != null) OpenProdDetailWindow(Convert.ToString(CurrentRow["code"]));
        }

        private void ProdShopDetailView_Click(object sender, EventArgs e)
        {
            OpenProdPreviewWindow("");
        }

        /// <summary>
        /// 판매처 상품 페이지를 연다
        /// </summary>
        private void ProductURLView_Click(object sender, EventArgs e)
        {
            try
            {
                // Needs the seller's registration code and a mall among the user's malls that
                // matches both site_code and site_id.
                if (CurrentRow == null || string.IsNullOrEmpty(Convert.ToString(CurrentRow["slave_reg_code"]))) return;
                DMall mall = AppData.User.Malls.FirstOrDefault(o => o.Code == Convert.ToString(CurrentRow["site_code"]) && o.ID == Convert.ToString(CurrentRow["site_id"]));
                if (mall == null) return;
                AppData.StartSCM(mall, LORROLIN.MovePageType.상품보기페이지, new string[] { Convert.ToString(CurrentRow["slave_reg_code"]) });
            }
            catch { }
        }

        private void coupangBt_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentRow == null) return;
                string code = Convert.ToString(CurrentRow["code"]);
                // Toggles the flag: "1" becomes 0 and any other value becomes 1, with a log entry
                // and a reload.
                bool use = Convert.ToString(CurrentRow["use_coupang"]) != "1";
                DBQuery.Run(m_prod, string.Format("update {0} set use_coupang=@use where code=@code", AppData.TB_Shop), "@use", use ? "1" : "0", "@code", code);
                ProdProcess.AddProdLog(m_prod, code, use ? "쿠팡 판매 사용" : "쿠팡 판매 사용안함", false);
                RefreshGrid();
            }
            catch { }
        }

        private void ProdCopyMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentRow == null) return;
                if (!AppData.DoConfirm("선택한 상품을 복사하여 새로운 상품으로 등록하시겠습니까?")) return;
                string newCode = ProdProcess.CopyProd(m_prod, Convert.ToString(CurrentRow["code"]));
                // A result of "복사코드" counts as a failure, just as an empty one does.
                if (string.IsNullOrEmpty(newCode) || newCode == "복사코드")
                {
                    MessageBox.Show("복사코드 생성에 실패하였습니다.");
                    return;
                }
                RefreshGrid();
                // The list reloads before the copy's detail window opens.
                OpenProdDetailWindow(newCode);
            }
            catch { }
        }

        private void DeleteProdMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Distinct codes make a product and its seller rows count once.
                var codes = grid.GetSelectedRow().Select(o => Convert.ToString(o["code"])).Where(o => !string.IsNullOrEmpty(o)).Distinct().ToList();
                if (codes.Count == 0) return;
                if (!AppData.DoConfirm(string.Format("선택한 상품 {0:N0}건을 삭제하시겠습니까?\r\n판매처에 등록된 상품은 먼저 판매취소 하십시오.", codes.Count))) return;
                // Every product is attempted; each non-empty string DeleteProd returns is shown as
                // one error line.
                var errors = codes.Select(c => ProdProcess.DeleteProd(m_prod, c, true)).Where(o => !string.IsNullOrEmpty(o)).ToList();
                if (errors.Count > 0) MessageBox.Show(string.Join("\r\n", errors.ToArray()));
                RefreshGrid();
            }
            catch { }
        }

        /// <summary>
        /// 고른 상품을 새 상품 탭에 연다
        /// </summary>
        private void OpenNewMulti_Click(object sender, EventArgs e)
        {
            try
            {
                var codes = grid.GetSelectedRow().Select(o => Convert.ToString(o["code"])).Where(o => !string.IsNullOrEmpty(o)).Distinct().ToArray();
                // At most 10 detail windows are opened, however many products are selected.
                foreach (var code in codes.Take(10)) OpenProdDetailWindow(code);
            }
            catch { }
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            OpenProdMatchWindow("");
        }

        public void 수동매칭EXCEL업로드Click(object sender, EventArgs e)
        {
            OpenProdMatchWindow("");
        }

        /// <summary>
        /// 고른 판매처 줄을 판매대기 → 판매제외 로
        /// </summary>
        private void 판매대기판매제외ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeSelectedSlaveState(ProdState.판매대기, ProdState.판매제외);
        }

        private void 판매제외판매대기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeSelectedSlaveState(ProdState.판매제외, ProdState.판매대기);
        }

        private void ChangeSelectedSlaveState(ProdState from, ProdState to)
        {
            try
            {
                // Only seller rows whose slave_state text equals the from state are changed; other
                // selected rows are ignored, and the from state is also passed to ChangeState as
                // the allowed prior state.
                var rows = grid.GetSelectedRow().Where(o => !o.IsNode && Convert.ToString(o["slave_state"]) == from.ToString()).ToList();
                foreach (var r in rows)
                {
                    ProdProcess.ChangeState(m_prod, Convert.ToString(r["site_code"]), Convert.ToString(r["site_id"]), Convert.ToString(r["code"]), to,
                        string.Format("{0} → {1}", from, to), new ProdState[] { from }, null, true, false, true);
                }
                // The grid reloads once, after all rows have been changed.
                RefreshGrid();
            }
            catch { }
        }
        #endregion
    }
}
