/*
 * Matches collected marketplace orders to product options and saves the matches. Orders whose
 * numbers are in pks load into grid1, joined with their stored inventory matches, and DoSubTotal
 * plus grid1_AfterSubtotal turn the result into a tree with one node row per order. Selecting an
 * order loads the product options for its master code and site into grid2, where matchGridData
 * marks options already matched. Each grid2 button click queues a match or unmatch row in edTb,
 * which grid3 shows. Saving runs bg1, which sends every queued row to the database, drops
 * processed rows and orders, writes an Excel summary and finally reloads both grids.
 */
using C1.Win.C1FlexGrid;
using CommonLib;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CommonData;
using MySql.Data.MySqlClient;

namespace EMP.TOrder.OrderStock
{
	/// <summary>
	/// Window for matching collected marketplace orders (grid1) to product options (grid2), queuing
	/// matches and unmatches (grid3 bound to edTb) and saving them on bg1.
	/// </summary>
	public class TabOrderStockMatchWindow : Form {
        /// <summary>
        /// Backing field for the m property, which creates it on first use against the order
        /// database.
        /// </summary>
        private BeatMysql _m;
        /// <summary>
        /// Backing field for m_prod, the product database connection, also created on first use.
        /// </summary>
        private BeatMysql _m_prod;
        /// <summary>
        /// Guard shared by LoadData and the save worker. LoadData sets it for the length of one
        /// load and clears it in its finally block. bg1_DoWork sets it for the whole save, and
        /// bg1_RunWorkerCompleted clears it before reloading the grids.
        /// </summary>
        private bool loading;
        /// <summary>
        /// grid1 row picked on the last selection change. The search, product detail, MatchOrder,
        /// MatchOffOrder and matchGridData all read their order number, master code, site and
        /// option text from it.
        /// </summary>
        private Row CurrentRow = null;
        /// <summary>
        /// grid2 row taken at the start of MatchOrder. It supplies the SKU, option texts,
        /// stock_match and matchYN of the row being queued.
        /// </summary>
        private Row CurrentOptRow = null;
        /// <summary>
        /// Number of queued rows in the last save. It is set when bg1_DoWork starts and is shown in
        /// the completion texts.
        /// </summary>
        private int TotalCount;
        /// <summary>
        /// Count of rows in the last save that returned false or threw. It is reset at the start of
        /// each save.
        /// </summary>
        private int FailedCount;
        /// <summary>
        /// Reset to zero at each save and subtracted, together with FailedCount, from TotalCount in
        /// the completion message.
        /// </summary>
        private int ExceptionCount;
        /// <summary>
        /// Order numbers that grid1 lists. A finished save replaces the array with the numbers that
        /// were not processed, so those orders drop out of the next reload.
        /// </summary>
        private string[] pks;
        /// <summary>
        /// Queue of pending matches and unmatches. Shown creates it and binds it to grid3,
        /// MatchOrder adds rows, and the save worker removes each row it processes.
        /// </summary>
        private DataTable edTb;
        /// <summary>
        /// Kept in step with the queue: MatchOrder adds one per queued row and c1Button2_Click
        /// subtracts one per removed grid3 row. MatchOrder uses it as the grid3 row index of the
        /// row it just added.
        /// </summary>
        private int edcnt = 0;
        /// <summary>
        /// Set on each save click from the clicked button's Tag and read by the worker to decide
        /// whether rule records are written first.
        /// </summary>
        private bool addNewRules = false;
        /// <summary>
        /// Expand state of the order tree. A click on the header corner flips it; DoSubTotal and
        /// the header image read it.
        /// </summary>
        private bool treeView=false;

        /// <summary>
        /// Parenthesised groups found in the order option text by the last separator check in
        /// MatchOrder.
        /// </summary>
        private MatchCollection ms_order;
        /// <summary>
        /// Bracketed groups found in the option's SKU by that same check.
        /// </summary>
        private MatchCollection ms_prod;

        /// <summary>
        /// Designer component container, disposed in Dispose.
        /// </summary>
        private IContainer components = null;
        private C1.Win.C1Command.C1DockingTab c1DockingTab3;
        private C1.Win.C1Command.C1DockingTabPage c1DockingTabPage3;
        private ToolStrip toolStrip2;
        private C1.Win.C1Command.C1DockingTab c1DockingTab2;
        private C1.Win.C1Command.C1DockingTabPage c1DockingTabPage2;
        private C1.Win.C1Command.C1DockingTab c1DockingTab1;
        private C1.Win.C1Command.C1DockingTabPage c1DockingTabPage1;
        private BeatGrid grid3;
        private ToolStripButton toolStripButton5;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton BTSaveMatch;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton toolStripButton7;
        private ToolStripButton c1Button2;
        private BeatGrid grid1;
        private ToolStrip toolStrip1;
        private ToolStripButton BTDelete;
        private BeatGrid grid2;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer3;
        private BackgroundWorker bg1;
        private ToolStripProgressBar progressBar1;
        private ToolStrip toolStrip3;
        private ToolStripLabel ResultText;
        private ToolStripButton ResultBT;
        private C1.Win.C1InputPanel.C1InputPanel c1InputPanel1;
        private C1.Win.C1InputPanel.InputLabel inputLabel1;
        private C1.Win.C1InputPanel.InputLabel inputLabel2;
        private SplitContainer splitContainer4;
        private C1.Win.C1InputPanel.C1InputPanel c1InputPanel2;
        private C1.Win.C1InputPanel.InputComboBox searchType;
        private C1.Win.C1InputPanel.InputTextBox searchText;
        private C1.Win.C1InputPanel.InputButton BTSearch;
        private C1.Win.C1InputPanel.InputButton inputButton2;
        private C1.Win.C1InputPanel.InputOption opt_name;
        private C1.Win.C1InputPanel.InputOption sku_code;
        private C1.Win.C1InputPanel.InputButton inputButton1;
        private C1.Win.C1InputPanel.InputLabel inputLabel3;
        private C1.Win.C1InputPanel.InputLabel inputLabel4;

        /// <summary>
        /// Created on first use for the order database; if creation throws, the property returns
        /// null and the next access tries again.
        /// </summary>
        BeatMysql m { get { try { return _m = _m ?? new BeatMysql(AppData.User.UserConn, AppData.ShowServerError); } catch { } return null; } }
        /// <summary>
        /// Same lazy creation for the product database connection.
        /// </summary>
        BeatMysql m_prod { get { try { return _m_prod = _m_prod ?? new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError); } catch { } return null; } }

        /// <summary>
        /// Running count of node rows inserted by the current Subtotal pass. grid1_AfterSubtotal
        /// updates it on each level-0 event, and it carries over between those events.
        /// </summary>
        private int gridRowCountInSubtotal = 1;

        /// <summary>
        /// pks holds the order numbers to show. They are only stored here and first queried when
        /// the form is shown.
        /// </summary>
        public TabOrderStockMatchWindow(string[] pks)
        {
            // Returns before InitializeComponent in the designer, so no controls exist in that
            // case.
            if (this.DesignMode) return;
            InitializeComponent();
            this.pks = pks;
            // Index 0 is the option-name entry, whose text LoadData compares against to choose a
            // substring search over option columns instead of an exact SKU match.
            searchType.SelectedIndex = 0;
            // Init needs the controls, so it runs after InitializeComponent and before any data is
            // loaded.
            Init();
        }

        /// <summary>
        /// Configures the three grids and attaches their events. It loads no data; the first query
        /// happens in the Shown handler.
        /// </summary>
        public void Init() {
            grid1.InitGrid("TabOrderStockMatchWindowGrid1", "number", true, true, false, null, null, "ocode|master_code|pname|popt|popt_plus|count|price|tool_match", "ocode|master_code|pname|popt|popt_plus|count|price|tool_match", "inven_match", "popt", null, false, false, null, false);
            grid1.SelectionMode = SelectionModeEnum.Row;
            BeatGridUtils.SetImageMapOrderState(grid1, "state");
            // Each order row's tool_match column gets a button that calls MatchOffOrder to remove
            // a stored match from the database.
            grid1.AddButtons(new BeatGridToolButton("tool_match", "매칭해제", MatchOffOrder));
            // Tree lines, expand symbols and leaf marks are drawn for the node rows that
            // DoSubTotal creates.
            grid1.Tree.Style = TreeStyleFlags.Lines | TreeStyleFlags.Symbols | TreeStyleFlags.Leaf;
            grid1.Tree.LineStyle = DashStyle.Solid;
            // Custom merging makes the grid use the MergedRanges list, which grid1_AfterSubtotal
            // fills for the child rows.
            grid1.AllowMerging = AllowMergingEnum.Custom;
            grid1.ShowUserChangedBox = false;
            // Every refresh of grid1 re-queries using pks and then rebuilds the order tree through
            // OnAfterRefresh.
            grid1.OnNeedRefresh += (sender, e) => { LoadData(AppData.TB_Order, grid1, "", "", ""); };
            grid1.OnAfterRefresh += (sender, e) => { DoSubTotal(); };
            // Any row selection is cleared before grid1 is reordered.
            grid1.OnBeforeSorting += (sender, e) => { grid1.UnSelectAll(); };
            

            grid2.InitGrid("TabOrderStockMatchWindowGrid2", "number", true, true, true, null, null, "code|type|sku_code|opt1|price|stock|stock_real|stock_safe|stock_match", "code|type|sku_code|opt1|price|stock|stock_real|stock_safe|stock_match", "number|opt2|opt3|matchYN", "opt1", null, true, true, null, true);
            // The grid2 button queues the clicked option through MatchOrder. matchGridData later
            // replaces the button with a hyperlink on rows that are already matched.
            grid2.AddButtons(new BeatGridToolButton("tool_match", "매칭", MatchOrder));
            grid2.SelectionMode = SelectionModeEnum.Row;
            // Each reload of grid2 re-marks options that are already matched to the current order.
            grid2.OnRefreshGridComplete += (sender,e) => {
                matchGridData();
            };

            // grid3 is keyed on uniq_key, the same "master sku order" string that MatchOrder
            // builds.
            grid3.InitGrid("TabOrderStockMatchWindowGrid3", "uniq_key", true, true, true, null, null, "ocode|master_code|sku_code|opt_name|stock_match", "ocode|master_code|sku_code|opt_name|stock_match", "uniq_key|site_code|site_id|order_optName|order_pk|matchYN", "opt_name", null, true, true, null, true);
            // ListBox selection allows several queued rows to be picked for removal.
            grid3.SelectionMode = SelectionModeEnum.ListBox;
        }

        /// <summary>
        /// Runs when the form is first shown and again from MatchOffOrder. Each run reloads the
        /// orders and replaces the queue table.
        /// </summary>
        private void TabOrderStockMatchWindow_Shown(object sender, EventArgs e)
        {
            
            LoadData(AppData.TB_Order, grid1, "", "", "");

            //매칭할 상품 그리드
            edTb = new System.Data.DataTable("matchedGrid");
            // Column set matches the grid3 layout given in Init; uniq_key is that grid's key
            // field.
            edTb.Columns.Add("uniq_key", typeof(string));
            edTb.Columns.Add("site_code", typeof(string));
            edTb.Columns.Add("site_id", typeof(string));
            edTb.Columns.Add("ocode", typeof(string));
            edTb.Columns.Add("master_code", typeof(string));
            edTb.Columns.Add("sku_code", typeof(object));
            edTb.Columns.Add("opt_name", typeof(object));
            edTb.Columns.Add("order_optName", typeof(object));
            edTb.Columns.Add("stock_match", typeof(object));
            edTb.Columns.Add("order_pk", typeof(object));
            edTb.Columns.Add("matchYN", typeof(object));
            //매칭상품 그리드
            
            grid3.SetDataBinding(edTb, null, true);

        }
		
		/// <summary>
		/// Loads the options of the newly selected order into grid2 and renames the option tab
		/// after the product.
		/// </summary>
		private void grid1_AfterSelChange(object sender, RangeEventArgs e)
		{
			try{
                try {
                    // Selections made while the grid itself is loading are ignored.
                    if (!grid1.selLoading)
                    {
                        // A null result also clears CurrentRow, and grid2 keeps whatever it showed
                        // before.
                        CurrentRow = BeatGridUtils.GetCurrentLastChildRow(grid1);
                        if (CurrentRow != null)
                        {

                            // Tab title is set before the option query, so it changes even when
                            // that load fails.
                            view_prodName();
                            // An empty search text lists every option of the order's master code
                            // for its site.
                            LoadData(AppData.TB_ShopOpt, grid2, Convert.ToString(CurrentRow["master_code"]), "", Convert.ToString(CurrentRow["site_code"]));
                            grid2.ShowUserChangedBox = false;
                        }
                    }
                }
                catch (Exception) { }
			}
			catch {}
		}
        /// <summary>
        /// Called from OnAfterRefresh after every grid1 load. It rebuilds the order tree over the
        /// newly loaded flat rows.
        /// </summary>
        private void DoSubTotal()
        {
            try
            {
                //sub 토탈 설정 및 저장된 확장 상태 반영
                BeatGridUtils.SetRedraw(grid1, false);
                // Existing merges and subtotal rows are cleared first so that repeated refreshes
                // do not stack node rows.
                grid1.MergedRanges.Clear();
                grid1.Subtotal(AggregateEnum.Clear);
                // Expand symbols and tree lines are drawn in the master_code column.
                grid1.Tree.Column = grid1.Cols.IndexOf("master_code");
                // Inserts one level-0 node row per distinct order number; the joined inventory
                // rows become its children.
                grid1.Subtotal(AggregateEnum.None, 0, "number", "number", "{0}");

                // Drawing resumes before Tree.Show, so the expand or collapse is painted at once.
                BeatGridUtils.SetRedraw(grid1, true);
                // Re-applies the current expand state, level 1 when treeView is set and level 0
                // otherwise.
                grid1.Tree.Show((treeView) ? 1 : 0);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Raised once for each node row that Subtotal inserts. The handler fills that node row
        /// from the first data row of its order and merges columns in the child rows.
        /// </summary>
        private void grid1_AfterSubtotal(object sender, SubtotalEventArgs e)
        {
            this.InvokeAsync(c => {
                try
                {
                    C1FlexGrid _flex = sender as C1.Win.C1FlexGrid.C1FlexGrid;
		           // Only level-0 nodes with an index above zero are handled, so the header row is
		           // never filled.
		           if(e.Level == 0 && e.NewRowIndex > 0)
		           {
			          try 
			          {
				         // Counts node rows inserted so far, restarting at the first one; a node's
				         // data row is its grid index minus that count. With one order of two
				         // lines, nodes sit at grid rows 1 and 4, giving data rows 0 and 4 - 2 =
				         // 2.
				         gridRowCountInSubtotal = (e.NewRowIndex == 1) ? 1 : gridRowCountInSubtotal + 1;
				         // Column 0 shows a running order number offset by the grid's start
				         // number.
				         _flex.SetData(e.NewRowIndex, 0, gridRowCountInSubtotal + grid1.StartRowNumber);
				         int rowindex = e.NewRowIndex - gridRowCountInSubtotal;
				         // Indexes the loaded dataset directly, so this needs the grid rows to
				         // follow the dataset order apart from the inserted node rows.
				         DataRow dr = grid1._DataSet.Tables[0].Rows[rowindex];
				         ((RowCol)_flex.Rows[e.NewRowIndex]).UserData = rowindex;							
				         // The node row is filled from the first data row of its group, skipping
				         // column 0 and the tool button columns.
				         _flex.Cols.Cast<Column>().Where(o=>o.Index > 0 && !o.Name.StartsWith("tool_")).ToList().ForEach(o => _flex.SetData(e.NewRowIndex, o.Name, dr[o.Name]));
					        // tempR is one row below row, so every row from e.Top through e.Bottom
					        // is taken one lower, e.g. Top 2 and Bottom 3 give merges on rows 3
					        // and 4.
					        int tempR=0;
					        for(int row=e.Top;row<=e.Bottom;row++)
					        {
						        tempR = row + 1;
						        // Columns 1 to 5, 6 to 8 and 9 to 11 each become one merged cell
						        // per child row, which the Custom merge mode set in Init honours.
						        _flex.MergedRanges.Add(grid1.GetCellRange(tempR,1,tempR,5) );
						        _flex.MergedRanges.Add(grid1.GetCellRange(tempR, 6, tempR, 8));
						        _flex.MergedRanges.Add(grid1.GetCellRange(tempR, 9, tempR, 11));
					        }							
			          }
			          catch { }
		           }
                }
                catch (Exception) { }
            });
        }
        /// <summary>
        /// Chooses a query by the grid passed in: orders for grid1, options for grid2. For any
        /// other grid it only sets and clears the loading flag.
        /// </summary>
        private void LoadData(string table, BeatGrid grid, string master_code, string searchText, string site_code) {
            // Nested calls made while a load or the save worker is running return without loading
            // anything.
            if (loading) return;
            loading = true;
            string sql = "";
            string searchSql = "";
            string sql_order = "";
            // Default option filter: types NONE and INPUT are excluded.
            string opt_type = "`type`!='NONE' and `type`!='INPUT'";
            string branch_sku = "";

            try
            {
                if (grid == grid1)
                {
                    // Without a sort field the order list sorts by number.
                    if(string.IsNullOrEmpty(grid.SortOrderField))
                        grid.SortOrderField = "number";
                    // Example: field pname sorted descending gives "ORDER BY a.pname desc , number
                    // desc". The default field number sorted ascending gives "ORDER BY a.number"
                    // with no extra key.
                    sql_order = string.Format("ORDER BY a.{0} {1} {2}"
                                            , grid.SortOrderField
                                            , (grid.SortOrderDesc == SortFlags.Descending) ? "desc" : ""
                                            , ((grid.SortOrderField != "number") ? ", number desc" : ""));
                    // The left join gives one row per matched inventory line, with its values
                    // under inven_* names; orders with no match still appear once with empty
                    // inventory columns.
                    string addColumn = "a.*, b.number as inven_number, b.master_code as inven_master_code, b.sku_code as inven_sku_code, b.stock, b.order_pk";

                    // Every key is escaped and a null key becomes an empty string; keys {"1","2"}
                    // give in ('1','2').
                    sql = string.Format("select {4} from {0} as a left join {3} as b on(a.number=b.order_pk) where a.number in ('{1}') and site_code!='C003' and site_code!='C010' {2}", AppData.TB_Order, string.Join("','", pks.Select(o => MySqlHelper.EscapeString(o ?? ""))), sql_order, AppData.TB_OrderInven, addColumn);

                    // Orders are read through m, the order database; grid1's refresh then runs
                    // DoSubTotal through OnAfterRefresh.
                    grid.RefreshGrid(m, sql, AppData.TB_Order);
                }
                else if (grid == grid2)
                {
                    // Both texts are escaped before being placed in quoted SQL literals; a null
                    // becomes an empty string.
                    master_code = MySqlHelper.EscapeString(master_code ?? "");
                    searchText = MySqlHelper.EscapeString(searchText ?? "");

                    // Counts option rows that take part in matching for this master code; the
                    // option-type column checked differs per site table.
                    int opt_count;
                    // Site codes C003 and C010 read TB_ShopOptQoo10 and C005 reads
                    // TB_ShopOptEnsogo. Every other site reads TB_ShopOpt.
                    if (site_code == "C003" || site_code == "C010")
                    {
                        string sql_opt_check = string.Format("select count(*) from \r\n{1} as a, \r\n{2} as b \r\nwhere \r\na.code = b.code and \r\na.code='{0}' and \r\nb.qoo10_opt_type!='NONE' and \r\nb.qoo10_opt_type!='' and \r\na.type!='NONE' and \r\na.type!='INPUT'", master_code, AppData.TB_ShopOptQoo10, AppData.TB_Shop);
                        // The count comes from the product database through m_prod, like the
                        // option rows themselves.
                        opt_count = m_prod.SelectCountQuery(sql_opt_check);
                    }
                    else if (site_code == "C005")
                    {
                        string sql_opt_check = string.Format("select count(*) from \r\n{1} as a, \r\n{2} as b \r\nwhere \r\na.code = b.code and \r\na.code='{0}' and \r\nb.ensogo_opt_type!='NONE' and \r\nb.ensogo_opt_type!='' and \r\na.type!='NONE' and \r\na.type!='INPUT'", master_code, AppData.TB_ShopOptEnsogo, AppData.TB_Shop);
                        opt_count = m_prod.SelectCountQuery(sql_opt_check);
                    }
                    else
                    {
                        string sql_opt_check = string.Format("select count(*) from \r\n{1} as a, \r\n{2} as b \r\nwhere \r\na.code = b.code and \r\na.code='{0}' and \r\nb.opt_type!='NONE' and \r\nb.opt_type!='INPUT' and \r\na.type!='NONE' and \r\na.type!='INPUT'", master_code, AppData.TB_ShopOpt, AppData.TB_Shop);
                        opt_count = m_prod.SelectCountQuery(sql_opt_check);
                    }
                    
                    // With no such option rows, only the single-product row (type NONE) is listed.
                    if (opt_count < 1)
                        opt_type = "`type`='NONE'";

                    // 큐텐이면, 큐텐 옵션상품 테이블로 조회 처리
                    if (site_code == "C003" || site_code == "C010")
                    {
                        // The site's option table has other column names, so they are aliased to
                        // the common names that the grid and matchGridData read.
                        sql = string.Format("\r\n                        select \r\n                            number,\r\n                            type,\r\n                            code,\r\n                            Selname1 as opt1,\r\n                            Selname2 as opt2,\r\n                            Selname3 as opt3,\r\n                            Price as price,\r\n                            Quantity as stock,\r\n                            realStock as stock_real,\r\n                            Safety_stock as stock_safe,\r\n                            manage_code as sku_code,\r\n                            1 as stock_match,\r\n                            'Y' as matchYN \r\n                        from \r\n                            {1} \r\n                        where \r\n                            `code`='{0}'\r\n                        ", master_code, AppData.TB_ShopOptQoo10);
                        // A blank search text adds no condition, so every option of the code is
                        // listed.
                        if (!string.IsNullOrEmpty(searchText))
                        {
                            // The choice is made by the selected option's display text, so
                            // renaming that item changes which search runs.
                            if (searchType.SelectedOption.Text == "옵션명")
                            {
                                searchSql = string.Format("`Selname1` like '%{0}%' or `Selname2` like '%{0}%' or `Selname3` like '%{0}%' or `SelnameType1` like '%{0}%' or `SelnameType2` like '%{0}%' or `SelnameType3` like '%{0}%'", searchText);
                            }
                            else
                            {
                                // SKU search is an exact match; option-name search is a substring
                                // match over the option and misc columns.
                                searchSql = string.Format("`manage_code`='{0}'", searchText);
                            }

                            // The search clause is wrapped in parentheses so its ORs stay inside
                            // the code condition.
                            sql = sql + " and (" + searchSql + ")";
                        }
                        // The type filter and newest-first ordering go last, after any search
                        // clause; this gives e.g. "... and (`manage_code`='X') and `type`!='NONE'
                        // and `type`!='INPUT' order by number desc".
                        sql = string.Format("{0} and {1} order by number desc", sql, opt_type);
                        // This branch and the next hand the SQL straight to the grid. Only the
                        // default branch loads a table first and cleans its texts.
                        grid.RefreshGrid(m_prod, sql, AppData.TB_ShopOptQoo10);
                    }
                    else if (site_code == "C005")
                    {
                        // The columns of this table already carry the common names, so only the
                        // two constant columns are added.
                        sql = string.Format("\r\n                        select \r\n                            number,\r\n                            type,\r\n                            code,\r\n                            opt1,\r\n                            opt2,\r\n                            opt3,\r\n                            price,\r\n                            stock,\r\n                            stock_real,\r\n                            stock_safe,\r\n                            sku_code,\r\n                            1 as stock_match,\r\n                            'Y' as matchYN \r\n                        from \r\n                            {1} \r\n                        where \r\n                            `code`='{0}'\r\n                        ", master_code, AppData.TB_ShopOptEnsogo);
                        if (!string.IsNullOrEmpty(searchText))
                        {
                            if (searchType.SelectedOption.Text == "옵션명")
                            {
                                searchSql = string.Format("`opt1` like '%{0}%' or `opt2` like '%{0}%' or `opt3` like '%{0}%' or `misc1` like '%{0}%' or `misc2` like '%{0}%' or `misc3` like '%{0}%'", searchText);
                            }
                            else
                            {
                                searchSql = string.Format("`sku_code`='{0}'", searchText);
                            }

                            sql = sql + " and (" + searchSql + ")";
                        }
                        sql = string.Format("{0} and {1} order by number desc", sql, opt_type);
                        grid.RefreshGrid(m_prod, sql, AppData.TB_ShopOptEnsogo);
                    }
                    else
                    {
                        // Every selected row gets stock_match 1 and matchYN "Y"; matchGridData
                        // later changes both for options already matched to the order.
                        sql = string.Format("select \r\nnumber,type,code,opt1,opt2,opt3,price,stock,stock_real,stock_safe,sku_code,1 as stock_match,'Y' as matchYN \r\nfrom \r\n{1} \r\nwhere \r\n`code`='{0}'", master_code, AppData.TB_ShopOpt);
                        if (!string.IsNullOrEmpty(searchText))
                        {
                            if (searchType.SelectedOption.Text == "옵션명")
                            {
                                searchSql = string.Format("`opt1` like '%{0}%' or `opt2` like '%{0}%' or `opt3` like '%{0}%' or `misc1` like '%{0}%' or `misc2` like '%{0}%' or `misc3` like '%{0}%'", searchText);
                            }
                            else
                            {
                                searchSql = string.Format("`sku_code`='{0}'", searchText);
                            }

                            sql = sql + " and (" + searchSql + ")";
                        }
                        sql = string.Format("{0} and {1} order by number desc", sql, opt_type);

                        branch_sku = AppData.TB_ShopOpt;
                        // Rows are loaded into a DataTable first so their option texts can be
                        // changed before the grid receives them.
                        DataTable result_tb = m_prod.GetDataSet(sql, branch_sku).Tables[branch_sku];

                        if (result_tb.Rows.Count > 0)
                        {
                            result_tb.AsEnumerable().ToList().ForEach(o => {
                                // Line breaks are removed from the option texts so the text shown
                                // and later joined into opt_name stays on one line.
                                if (Regex.IsMatch(string.Format("{0}{1}{2}", o["opt1"], o["opt2"], o["opt3"]), "\r|\n"))
                                {
                                    // All three columns are rewritten when any one of them holds a
                                    // line break; Convert.ToString turns DBNull into an empty
                                    // string.
                                    o["opt1"] = Regex.Replace(Convert.ToString(o["opt1"]), @"\r|\n", "");
                                    o["opt2"] = Regex.Replace(Convert.ToString(o["opt2"]), @"\r|\n", "");
                                    o["opt3"] = Regex.Replace(Convert.ToString(o["opt3"]), @"\r|\n", "");
                                }
                            });
                        }

                        grid.RefreshGrid(result_tb);
                        // Called directly once the cleaned table is bound, so matched options are
                        // marked in this branch as well.
                        matchGridData();
                    }
                }
            }
            catch (Exception ee)
            {
                // Load errors go only to the console; the grid keeps its previous contents.
                Console.WriteLine(ee.Message);
                Console.WriteLine(ee.StackTrace);
            }
            finally
            {
                // Cleared even when a query throws, so later loads are not blocked by one failed
                // load.
                loading = false;
            }
        }

        /// <summary>
        /// Shared drawing handler for grid1 and grid2. It changes displayed texts and styles, and
        /// for grid1 child rows it also writes into the row data.
        /// </summary>
        private void grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            C1FlexGrid _flex = sender as C1.Win.C1FlexGrid.C1FlexGrid;

            try
            {
                // The header cell in the top-left corner of grid1 draws the tree toggle,
                // reflecting treeView.
                if (_flex == grid1 && e.Col == 0 && e.Row == 0)
                {
                    e.Style.ImageAlign = ImageAlignEnum.CenterCenter;
                    e.Image = (treeView) ? Properties.Resources.treeBTe : Properties.Resources.treeBTc;
                }

                // Fixed header rows get nothing beyond the corner image set above.
                if (e.Row < _flex.Rows.Fixed) return;

                if (_flex == grid1) //주문리스트
                {
                    // Node rows are the orders inserted by DoSubTotal; the rest are the
                    // matched-inventory child rows.
                    if (_flex.Rows[e.Row].IsNode)
                    {
                        int inven_match = Convert.ToInt32(_flex.Rows[e.Row]["inven_match"]);
                        // Orders with inven_match 1 are drawn in the AutoCopy style to mark them
                        // as matched.
                        if(inven_match.Equals(1))
                            _flex.Rows[e.Row].Style = _flex.Styles["AutoCopy"];
                        // Site codes are shown as site names through AppData.GetSiteName; the cell
                        // value keeps the code.
                        if (_flex.Cols[e.Col].Name.Equals("site_code"))
                            e.Text = AppData.GetSiteName(e.Text);
                    }
                    else
                    {
                        // Child rows show the matched inventory values in the order columns:
                        // master code, SKU under pname and matched stock under count; number,
                        // price and order code are blanked.
                        switch (_flex.Cols[e.Col].Name)
                        {
                            // These assignments change the row data itself, not just the text.
                            // Once a child row is drawn, its master_code, pname and count hold the
                            // inventory values, and later reads such as CurrentRow["master_code"]
                            // see them.
                            case "number":
                                _flex.Rows[e.Row]["number"] = _flex.Rows[e.Row]["inven_number"];
                                e.Text = "";
                                break;
                            case "master_code":
                                _flex.Rows[e.Row]["master_code"] = _flex.Rows[e.Row]["inven_master_code"];
                                break;
                            case "pname":
                                _flex.Rows[e.Row]["pname"] = _flex.Rows[e.Row]["inven_sku_code"];
                                break;
                            case "count":
                                _flex.Rows[e.Row]["count"] = _flex.Rows[e.Row]["stock"];
                                break;
                            case "price":
                            case "ocode":
                                e.Text = "";
                                break;
                        }
                    }

                }
                else //옵션리스트
                {
                    // grid2 and any other grid using this handler.
                    switch (_flex.Cols[e.Col].Name)
                    {
                        case "site_code":
                            e.Text = AppData.GetSiteName(e.Text);
                            break;
                        case "type":
                            // Type labels: ADDOPT is an add-purchase option, NONE a single
                            // product, anything else an option.
                            if (e.Text == "ADDOPT") e.Text = "추가구매옵션";
                            else if (e.Text == "NONE") e.Text = "단일상품";
                            else e.Text = "옵션";
                            break;
                        case "opt1":
                            string opt2 = _flex.Rows[e.Row]["opt2"].ToString().Trim();
                            string opt3 = _flex.Rows[e.Row]["opt3"].ToString().Trim();
                            // Option cell shows opt1 followed by the non-blank opt2 and opt3, each
                            // after "/".
                            e.Text = !string.IsNullOrEmpty(opt2) ? e.Text + "/" + opt2 : e.Text;
                            e.Text = !string.IsNullOrEmpty(opt3) ? e.Text + "/" + opt3 : e.Text;
                            break;
                        case "stock_match":
                            // Matched stock is drawn in the grid's CountBold style.
                            e.Style = grid2.Styles["CountBold"];
                            break;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Enter in the search box runs the same checks and search as the search button.
        /// </summary>
        private void searchText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                BTSearch_Click(null, null);
            }
        }
        /// <summary>
        /// Runs a filtered option search for the selected order.
        /// </summary>
        private void BTSearch_Click(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty and shows a prompt instead of searching.
            if (string.IsNullOrEmpty(searchText.Text.Trim()))
            {
                MessageBox.Show("검색을 원하시는 검색어를 입력해 주십시오.");
                return;
            }

            // The search needs a selected order, because the query is scoped to its master code
            // and site.
            if (CurrentRow == null)
            {
                MessageBox.Show("주문리스트의 주문을 선택하여 주십시오.");
                return;
            }

            // The trimmed text is used, so leading or trailing spaces never reach the LIKE or
            // equality condition.
            LoadData(AppData.TB_ShopOpt, grid2, Convert.ToString(CurrentRow["master_code"]), searchText.Text.Trim(), Convert.ToString(CurrentRow["site_code"]));
            
        }

        /// <summary>
        /// Removes the selected order rows from grid1.
        /// </summary>
        private void BTDelete_Click(object sender, EventArgs e)
        {
            // Removal is only from the grid; pks is unchanged, so the next reload of grid1 lists
            // these orders again.
            List<Row> selRows = selectedRows(grid1);
            if (selRows.Count > 0)
            {
                foreach (Row row in selRows)
                {
                    grid1.Rows.Remove(row);
                }
            } else {
                MessageBox.Show("매칭제외하실 주문을 선택하십시오.", "주문 선택");
                return;
            }
                
        }

        /// <summary>
        /// Shows the product name of the selected order's master code, read from the shop table, in
        /// the option tab's title.
        /// </summary>
        private void view_prodName()
        {
            string pname = m_prod.SelectFieldQuery(string.Format("select name from shop where `code`='{0}'", MySqlHelper.EscapeString(CurrentRow["master_code"].ToString())));
            c1DockingTabPage2.Text = string.Format("[{0}] 의 옵션정보", pname);
        }
        /// <summary>
        /// Opens the product detail window for the selected order's master code.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // An order without a master code shows a message and no window is opened.
                string master_code = Convert.ToString(CurrentRow["master_code"]);
                if (string.IsNullOrEmpty(master_code))
                {
                    MessageBox.Show("마스터상품코드가 매칭되지 않은 주문 입니다.", "확인");
                    return;
                }
                // After the product detail window closes, grid2 is reloaded with the current
                // search text.
                AppData.OpenProdDetailWinAsync(master_code, null, false, () => LoadData(AppData.TB_ShopOpt, grid2, Convert.ToString(CurrentRow["master_code"]), searchText.Text.Trim(), Convert.ToString(CurrentRow["site_code"])));
            }
            catch { }
        }

        /// <summary>
        /// Handles both save buttons: it checks the queue, asks for confirmation and starts bg1.
        /// </summary>
        private void BTSaveMatch_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty queue stops here before any confirmation.
                if (edTb.Rows.Count == 0)
                {
                    MessageBox.Show("적용대기 상품이 없습니다.\n주문재고매칭 작업후 진행해주시기 바랍니다.");
                    return;
                }

                // Every queued row and column is scanned before anything is saved, so one bad row
                // blocks the whole save.
                for (int i = 0; i < edTb.Rows.Count; i++)
                {
                    for (int j = 0; j < edTb.Columns.Count; j++)
                    {
                        // Every queued row must have an order code and a SKU; the first gap found
                        // is reported by its 1-based position and nothing is saved.
                        if (edTb.Columns[j].ColumnName.Equals("ocode") && string.IsNullOrEmpty(edTb.Rows[i].ItemArray[j].ToString()))
                        {
                            MessageBox.Show((i+1) + "번째 주문번호가 존재하지 않습니다.\n다시 등록해주세요.");
                            return;
                        }

                        if (edTb.Columns[j].ColumnName.Equals("sku_code") && string.IsNullOrEmpty(edTb.Rows[i].ItemArray[j].ToString()))
                        {
                            MessageBox.Show((i + 1) + "번째 SKU코드가 존재하지 않습니다.\n다시 등록해주세요.");
                            return;
                        }
                    }
                }

                // Reset on each click so a rule-adding save does not carry over to a later plain
                // save.
                addNewRules = false;

                // Both save buttons have Tags set in InitializeComponent: "save" and "afterSave".
                ToolStripButton bt = sender as ToolStripButton;

                // The prompt shows the queued row count, e.g. 3 rows give "3 건의 ...".
                string msg_text = string.Format("{0} 건의 적용대기 상품을 설정하신 데이터로 매칭하시겠습니까?", edTb.Rows.Count);
                // Both save buttons share this handler; the one tagged "afterSave" also writes
                // reusable matching rules.
                if (bt.Tag.Equals("afterSave"))
                {
                    msg_text = string.Format("{0} 건의 적용대기 상품을 규칙추가 후 설정하신 데이터로 매칭하시겠습니까?", edTb.Rows.Count);
                    addNewRules = true;
                }

                // Nothing is started if the user declines, and the queue stays unchanged.
                if (AppData.DoConfirm(msg_text))
                {
                    // Both save buttons stay disabled until RunWorkerCompleted, so the worker is
                    // never started twice at once.
                    BTSaveMatch.Enabled = false;
                    toolStripButton7.Enabled = false;
                    progressBar1.Visible = true;
                    // The bar is reset here. Its real maximum arrives with the worker's first
                    // "MAX" progress report.
                    progressBar1.Value = 0;

                    // RunWorkerAsync runs bg1_DoWork on a worker thread. Progress and completion
                    // come back through the ProgressChanged and RunWorkerCompleted handlers.
                    bg1.RunWorkerAsync();
                }

            }
            catch {
                MessageBox.Show("매칭하기 중 오류가 발생하였습니다. 매칭툴을 재실행해주시기 바랍니다.");

                // Any error while preparing the save closes the window.
                this.Close();
            }
        }

        /// <summary>
        /// Runs on the worker thread. It sends each queued row to the database and builds an Excel
        /// summary of the results; edTb is touched only through Invoke.
        /// </summary>
        private void bg1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Off-screen grid used only to produce the Excel summary; it is never added to the
                // form.
                C1FlexGrid grid = new C1FlexGrid();
                grid.Cols.Count = 0;
                grid.Cols.Fixed = 0;
                // One fixed row holds the column captions that the loop below writes.
                grid.Rows.Count = 1;
                grid.Rows.Fixed = 1;

                DataTable results = new DataTable();
                // The worker processes a copy of the queue with three extra result columns, so
                // rows removed from edTb during the run are still available for the Excel summary.
                this.Invoke((MethodInvoker)delegate
                {
                    // AcceptChanges commits pending edits and drops rows marked deleted, so the
                    // copy holds only the rows currently queued.
                    edTb.AcceptChanges();
                    results = edTb.Copy();
                });
                // Extra result columns exist only on the copy. error holds the per-row outcome
                // text that the summary grid shows.
                results.Columns.Add("error", typeof(string));
                results.Columns.Add("type", typeof(string));
                results.Columns.Add("add_msg", typeof(string));

                string cap_text = "";
                foreach (DataColumn dc in results.Columns)
                {
                    switch (dc.ColumnName)
                    {
                        case "master_code":
                            cap_text = "마스터상품코드";
                            break;
                        case "sku_code":
                            cap_text = "SKU 코드";
                            break;
                        case "stock_match":
                            cap_text = "매칭재고";
                            break;
                        case "error":
                            cap_text = "결과";
                            break;
                        default:
                            cap_text = "";
                            break;
                    }
                    if (!cap_text.Equals(""))
                    {
                        // Only master code, SKU, matched stock and result get a column in the
                        // summary grid; the header text goes into the single fixed row.
                        int col_index = grid.Cols.Count++;
                        Column col = grid.Cols[col_index];
                        int keyIndex = grid.Cols.Count - 1;
                        col.Name = dc.ColumnName;
                        col.Caption = cap_text;
                        col.DataType = dc.DataType;
                        col.Visible = true;
                        col.Width = 100;
                        grid.SetData(0, keyIndex, cap_text);
                    }

                }
                // After this loop the summary has four columns, in results column order: master
                // code, SKU, matched stock and result.
                grid.Refresh();

                // The first report carries the maximum rather than a value, marked by the "MAX"
                // user state; 3 queued rows give a maximum of 4, and the bar starts at 1.
                bg1.ReportProgress(results.Rows.Count + 1, "MAX");
                bg1.ReportProgress(1, "");

                // Counts processed rows for the progress bar.
                int r_cnt = 0;
                TotalCount = results.Rows.Count;
                FailedCount = 0;
                ExceptionCount = 0;

                // Working copy of the order numbers; each processed order is removed from it, and
                // pks takes the remainder at the end.
                var targets = pks.ToList();
                // Setting loading here makes every LoadData call return at once until
                // RunWorkerCompleted clears it, so grids are not reloaded while the queue is being
                // saved.
                loading = true;
                #region 작업진행
                //구분값 그룹화를 위한 int형 변수 2개 추가
                int i_cnt = 0;
                // d_cnt starts at the last index of edTb and drops by one per processed row; each
                // processed row is removed from edTb by its uniq_key.
                int d_cnt = results.Rows.Count - 1;
                // Number of the rule record that the next SKU line is filed under when rules are
                // added.
                int index = 0;
                // Queued rows are grouped per order, site, site account, master code and order
                // option text, so one rule header is looked up or created per group and each row
                // in the group adds one SKU line under it.
                var groupTests = results.AsEnumerable().GroupBy(o => new { order_pk = Convert.ToString(o["order_pk"]).Trim(), site_code = Convert.ToString(o["site_code"]).Trim(), site_id = Convert.ToString(o["site_id"]).Trim(), master_code = Convert.ToString(o["master_code"]).Trim(), order_optName = Convert.ToString(o["order_optName"]).Trim() });
                foreach(var group in groupTests){
                    foreach (DataRow row in group)
                    {
                        try
                        {
                            //1. 기초재고 추가로직
                            if (addNewRules && row["matchYN"].ToString().Equals("Y"))
                            {
                                //우선 추가 로직(마스터코드와 상품명 기준) 후 
                                index = OrderStockProcess.shopOptInvenAdd(m_prod, group.Key.site_code, group.Key.site_id, group.Key.master_code, group.Key.order_optName);
                                //추가로직에서 넘어온 값이 없으면 쿼리로 받아낸다.
                                if (index < 1)
                                    index = Convert.ToInt32(m_prod.SelectFieldQuery(string.Format("select number from {0} where site_code='{1}' and site_id='{2}' and master_code='{3}' and opt_name='{4}'", AppData.TB_ShopOptInven, MySqlHelper.EscapeString(group.Key.site_code ?? ""), MySqlHelper.EscapeString(group.Key.site_id ?? ""), MySqlHelper.EscapeString(group.Key.master_code ?? ""), MySqlHelper.EscapeString(group.Key.order_optName ?? ""))));
                                // Adds this row's master code, SKU, option name and matched stock
                                // as a line under that rule record.
                                OrderStockProcess.shopOptInvenSubAdd(m_prod, index, row["master_code"].ToString(), row["sku_code"].ToString(), row["opt_name"].ToString(), row["stock_match"].ToString());
                            }
                            //2. 매칭 or 매칭해제 로직
                            Dictionary<string, string> paramter = new Dictionary<string, string>();
                            paramter.Add("type", "USER");
                            paramter.Add("add_msg", "");
                            paramter.Add("order_pk", row["order_pk"].ToString());
                            paramter.Add("matchYN", row["matchYN"].ToString());
                            paramter.Add("master_code", row["master_code"].ToString());
                            paramter.Add("sku_code", row["sku_code"].ToString());
                            paramter.Add("stock_match", row["stock_match"].ToString());

                            // A false return counts as a failure but still removes the row from
                            // the queue and the order from targets; only an exception keeps them.
                            if (OrderStockProcess.InsertOptInvenData(m, m_prod, paramter))
                            {
                                row["error"] = (row["matchYN"].ToString().Equals("Y")) ? "매칭성공" : "매칭해제";
                            }
                            else
                            {
                                row["error"] = (row["matchYN"].ToString().Equals("Y")) ? "매칭실패" : "매칭해제실패";
                                FailedCount++;
                            }

                            r_cnt++;
                            // Reports after every row. With 3 rows the bar goes 1, 1, 2, 3 against
                            // a maximum of 4.
                            bg1.ReportProgress(r_cnt, "");

                            //3. 매칭할 상품 그리드에서 매칭성공한 데이터 삭제처리
                            string doneKey = Convert.ToString(row["uniq_key"]);
                            // edTb is bound to grid3 on the UI thread, so the removal is done
                            // there through Invoke.
                            this.Invoke((MethodInvoker)delegate
                            {
                                DataRow doneRow = edTb.AsEnumerable().FirstOrDefault(o => Convert.ToString(o["uniq_key"]) == doneKey);
                                if (doneRow != null) edTb.Rows.Remove(doneRow);
                            });

                            //주문리스트에서 매칭 완료 건 제거
                            targets.Remove(row["order_pk"].ToString());
                        }
                        catch (Exception er)
                        {
                            // An exception marks only this row and the loop continues with the
                            // next row.
                            row["error"] = string.Format("[실패] {0}", er.Message);
                            FailedCount++;
                        }

                        // One summary row is written per processed row, whether it succeeded,
                        // failed or threw.
                        grid.Rows.Count++;
                        int r_index = (grid.Rows.Count - 1);
                        grid.Rows[r_index].HeightDisplay = 20;
                        // Only the summary columns are copied, looked up in the row by name, so
                        // the order matches the captions.
                        grid.Cols.Cast<Column>().ToList().ForEach(o => grid.SetData(r_index, o.Index, row[o.Name]));

                        d_cnt--;
                    }
                    ++i_cnt;
                }
                // pks is replaced only after every group has been processed; an exception before
                // this point leaves it unchanged.
                pks = targets.ToArray();

                #endregion

                #region 작업 완료 후 엑셀 저장
                // Column widths fit the texts before export.
                grid.AutoSizeCols();
                // The summary goes to a temporary file named with an xls extension.
                string fName = AppUtils.GetTempFileName("xls");
                // IncludeFixedCells puts the caption row into the Excel file as its header.
                grid.SaveExcel(fName, FileFlags.IncludeFixedCells);
                // ResultFileName is set only when the Excel file was actually written.
                if (File.Exists(fName))
                    ResultFileName = fName;
                else
                    ResultFileName = null;
                // The helper grid and results copy are disposed only on this path; an exception
                // earlier goes straight to the catch.
                grid.Dispose();
                results.Dispose();
                #endregion
            }
            catch (Exception er)
            {
                // A non-null result tells RunWorkerCompleted that the whole run stopped with an
                // error.
                e.Result = er.Message;
            }
        }
        /// <summary>
        /// Path of the last Excel summary. It is cleared when the save fails and opened by
        /// ResultBT_Click.
        /// </summary>
        public string ResultFileName = "";

        /// <summary>
        /// Runs on the UI thread and handles the two kinds of report sent by bg1_DoWork.
        /// </summary>
        private void bg1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // The "MAX" state sets the bar's maximum; any other report sets its value.
                if (e.UserState as string == "MAX")
                {
                    progressBar1.Minimum = 0;
                    progressBar1.Maximum = e.ProgressPercentage;
                }
                else
                {
                    progressBar1.Value = e.ProgressPercentage;
                }
            }
            catch { }
        }

        /// <summary>
        /// Runs on the UI thread after bg1_DoWork ends. It restores the controls, reloads both
        /// grids and reports the outcome.
        /// </summary>
        private void bg1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Cleared first so the two reloads below are not blocked by the guard the worker
                // set.
                loading = false;

                if (e.Cancelled)
                {
                    // The result button is shown, but ResultFileName is not changed here.
                    ResultBT.Visible = true;
                    ResultText.Text = string.Format("작업 중 취소");
                }
                else if (e.Result != null)
                {
                    // The message is the text of the exception that stopped bg1_DoWork.
                    MessageBox.Show(Convert.ToString(e.Result), "작업중 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ResultBT.Visible = false;
                    ResultText.Text = "오류";
                    ResultFileName = "";
                }
                else
                {
                    // The completion text appears only if an Excel file was written.
                    if (!string.IsNullOrEmpty(ResultFileName))
                    {
                        ResultBT.Enabled = true;
                        ResultBT.Visible = true;
                        ResultText.Text = string.Format("완료 (총 {0:N0}건 중 오류{1:N0}건)", TotalCount, FailedCount);
                    }
                }


                // The bar is filled and hidden, and the status text is shown for every outcome.
                progressBar1.Maximum = 100;
                progressBar1.Value = 100;
                progressBar1.Visible = false;
                ResultText.Visible = true;

                // Re-enabled for every outcome, so another save can follow.
                BTSaveMatch.Enabled = true;
                toolStripButton7.Enabled = true;

                grid3.Refresh();

                // Reloads the orders from the reduced pks and the options of the current order.
                LoadData(AppData.TB_Order, grid1,"","","");
                // The option grid reloads without search text, so any earlier filter is dropped.
                LoadData(AppData.TB_ShopOpt, grid2, Convert.ToString(CurrentRow["master_code"]), "", Convert.ToString(CurrentRow["site_code"]));

                if (!string.IsNullOrEmpty(ResultFileName))
                {
                    // Success count is TotalCount minus FailedCount minus ExceptionCount; e.g. 5
                    // rows with 1 failure give 4 successes and 1 error.
                    MessageBox.Show(string.Format("작업 결과 알림\r\n\r\n총 {0:N0}건 중\r\n\r\n* 성공/취소: {1:N0}건\r\n* 오류: {2:N0}건\r\n\r\n"
                                                + "[결과EXCEL]버튼을 클릭하시면 상세한 내역을 볼 수 있습니다."
                                    , TotalCount, TotalCount - FailedCount - ExceptionCount, FailedCount), "작업 완료", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch { }
        }
        /// <summary>
        /// Opens the Excel summary of the last save, or shows a prompt when the file does not
        /// exist.
        /// </summary>
        private void ResultBT_Click(object sender, EventArgs e)
        {

            try
            {
                // The file opens with whatever program the system associates with .xls.
                if (File.Exists(ResultFileName))
                {
                    Process pr = new Process();
                    pr.StartInfo.UseShellExecute = true;
                    pr.StartInfo.FileName = ResultFileName;
                    pr.Start();
                }
                else
                {
                    MessageBox.Show("저장하기를 먼저 실행 하신 후, 결과 EXCEL 을 다운로드 할 수 있습니다.");
                }
            }
            catch { }
        }

        /// <summary>
        /// Removes the selected queued rows from grid3 and lowers edcnt once per row.
        /// </summary>
        private void c1Button2_Click(object sender, EventArgs e)
        {
            List<Row> selRows = selectedRows(grid3);
            if (selRows.Count > 0)
            {
                foreach (Row row in selRows)
                {
                    grid3.Rows.Remove(row);
                    edcnt--;
                }
            }
            
            // After removal the select-all button shows its default text again.
            if(toolStripButton5.Text == "선택해제")
            toolStripButton5.Text = "전체선택";
        }

        /// <summary>
        /// Returns the grid rows whose key value is among the keys that
        /// BeatGridUtils.GetGridPksToArray returns; if an error occurs, the rows collected so far
        /// are not returned and the list is empty.
        /// </summary>
        List<Row> selectedRows(BeatGrid grid)
        {
            List<Row> selectedRows = new List<Row>();
            try
            {
                // grid3 rows are picked by sku_code, so every queued row sharing a selected SKU is
                // included; other grids use number.
                if (grid == grid3)
                    selectedRows = grid.Rows.Cast<Row>().Where(o => BeatGridUtils.GetGridPksToArray(grid, "sku_code", true).Contains(Convert.ToString(o["sku_code"]))).ToList();
                else
                    selectedRows = grid.Rows.Cast<Row>().Where(o => BeatGridUtils.GetGridPksToArray(grid, "number", true).Contains(Convert.ToString(o["number"]))).ToList();
            }
            catch { }
            // Callers treat an empty list as "nothing selected".
            return selectedRows;
        }
        /// <summary>
        /// Toggles between selecting every grid3 row and clearing the selection, keeping state in
        /// the button's Tag.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            ToolStripButton bt = sender as ToolStripButton;
            try
            {
                // Tag 0 means the next click selects all rows in grid3; 1 means it clears the
                // selection.
                if (Convert.ToInt16(bt.Tag) == 0)
                {
                    bt.Tag = 1;
                    grid3.SelectAll();
                    bt.Text = "선택해제";
                }
                else
                {
                    bt.Tag = 0;
                    grid3.UnSelectAll();
                    bt.Text = "전체선택";
                }
            }
            catch { }
        }
        /// <summary>
        /// Marks the grid2 options that are already matched to the selected order. The data comes
        /// from the stored inventory matches for the order's master code.
        /// </summary>
        private void matchGridData()
        {
            // A node row is the order itself and carries the order number in "number"; a child row
            // is a matched inventory line and carries it in order_pk.
            string number = CurrentRow.IsNode ? Convert.ToString(CurrentRow["number"]) : CurrentRow["order_pk"].ToString();
            // Stored matches are filtered by both the order's master code and its order number.
            string sql = string.Format("select * from {0} where master_code='{1}' and order_pk='{2}'", AppData.TB_OrderInven, MySqlHelper.EscapeString(Convert.ToString(CurrentRow["master_code"])), MySqlHelper.EscapeString(number ?? ""));
            // Matches are read from the order database through m, while option details come from
            // m_prod below.
            DataSet ds = m.GetDataSet(sql, AppData.TB_OrderInven);
            try
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Find needs a primary key, so sku_code is made the key; setting it throws if
                    // two stored matches for this order share a sku_code.
                    ds.Tables[0].PrimaryKey = new DataColumn[] { ds.Tables[0].Columns["sku_code"] }; 
                }

                // Header rows are skipped; every data row is looked up against the stored matches
                // by sku_code.
                foreach (Row dr in grid2.Rows)
                {
                    if (dr.Index < grid2.Rows.Fixed) continue;
                    // Single-product rows take their SKU, name, stock and price from the shop
                    // table before the lookup below, so the match is found by the shop's sku_code.
                    if (dr["type"].ToString().Equals("NONE"))
                    {
                        // Only single-product rows query the shop table, once per such row.
                        using (DataSet ds2 = m_prod.GetDataSet(string.Format("select * from {0} where `code`='{1}'", AppData.TB_Shop, MySqlHelper.EscapeString(Convert.ToString(dr["code"]))), AppData.TB_Shop))
                        {
                            if (ds2.Tables[0].Rows.Count > 0)
                            {
                                dr["sku_code"] = ds2.Tables[0].Rows[0]["sku_code"];
                                dr["opt1"] = ds2.Tables[0].Rows[0]["name"];
                                dr["stock"] = ds2.Tables[0].Rows[0]["stock"];
                                dr["stock_real"] = ds2.Tables[0].Rows[0]["stock_real"];
                                dr["stock_safe"] = ds2.Tables[0].Rows[0]["stock_safe"];
                                dr["price"] = ds2.Tables[0].Rows[0]["sprice"];
                            }
                        }
                    }

                    // With no stored matches for the order, no rows are restyled or changed.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Find uses the sku_code primary key set above; a row whose SKU has no
                        // stored match keeps its loaded values.
                        DataRow row = ds.Tables[0].Rows.Find(dr["sku_code"].ToString());
                        if (row != null)
                        {
                            dr.Style = grid2.Styles["AutoCopy"];
                            // The matched stock shown is the stored match's stock, not the
                            // constant 1 from the option query.
                            dr["stock_match"] = row["stock"];
                            // An already matched SKU is flagged "N", so queuing it from grid2
                            // records an unmatch instead of a second match.
                            dr["matchYN"] = "N";
                            // The button is replaced by a hyperlink that still calls MatchOrder,
                            // so clicking it queues the unmatch.
                            dr["tool_match"] = new GridHyperlink("매칭해제", "number", MatchOrder);
                        }
                    }
                }
            }
            finally { if (ds != null) ds.Dispose(); }
        }

        /// <summary>
        /// Queues the clicked grid2 option against the selected order as one row in edTb. It
        /// returns false when the row is a duplicate, fails the separator check or cannot be added.
        /// </summary>
        private bool MatchOrder(string arg)
        {
            CurrentOptRow = BeatGridUtils.GetCurrentLastChildRow(grid2);
            // Same node-or-child rule as matchGridData, so the queued order_pk equals the number
            // used there.
            string number = CurrentRow.IsNode ? Convert.ToString(CurrentRow["number"]) : CurrentRow["order_pk"].ToString();
            // Key of a queued row as "master sku order", e.g. master M1, SKU S1, order 100 gives
            // "M1 S1 100"; the same three values may be queued only once.
            string uniq_key = String.Format("{0} {1} {2}", CurrentRow["master_code"], CurrentOptRow["sku_code"], number);

            // The check rebuilds each queued row's key from its master_code, sku_code and
            // order_pk, which MatchOrder fills with the same three values.
            if (edTb.Rows.Count > 0 && edTb.AsEnumerable().ToList().Any(o => String.Format("{0} {1} {2}", o["master_code"], o["sku_code"], o["order_pk"]) == uniq_key))
            {
                MessageBox.Show("이미 추가된 매칭규칙 입니다.");
                return false;
            }

            // 구분값 체크
            if (AppData.User.beldaroCustom)
            {
                try
                {
                    // The last text in parentheses of the order option must equal the last text in
                    // brackets of the SKU, ignoring case, e.g. "Red (A)" and "X[a]" pass. The
                    // check applies only when both contain one, and any error in it lets the row
                    // through.
                    ms_order = Regex.Matches(Convert.ToString(CurrentRow["popt"]), @"\(([^\)]+)\)", RegexOptions.IgnoreCase);
                    ms_prod = Regex.Matches(Convert.ToString(CurrentOptRow["sku_code"]), @"\[([^\]]+)\]", RegexOptions.IgnoreCase);
                    if (ms_order.Count > 0 && ms_prod.Count > 0 && ms_order.Cast<Match>().Last().Groups[1].Value.ToUpper() != ms_prod.Cast<Match>().Last().Groups[1].Value.ToUpper())
                    {
                        MessageBox.Show("주문 정보의 상품과 매칭 대상 상품의 구분값이 일치하지 않습니다.\r\n다시 확인해 주신 후 선택해 주시기 바랍니다.");
                        return false;
                    }
                }
                catch { }
            }

            try
            {
                DataRow dr = edTb.NewRow();
                dr["uniq_key"] = uniq_key;
                // Site, account, order code and master code come from the order row; SKU and
                // option texts come from the option row.
                dr["site_code"] = Convert.ToString(CurrentRow["site_code"]);
                dr["site_id"] = Convert.ToString(CurrentRow["site_id"]);
                dr["ocode"] = Convert.ToString(CurrentRow["ocode"]);
                dr["master_code"] = Convert.ToString(CurrentRow["master_code"]);
                dr["sku_code"] = Convert.ToString(CurrentOptRow["sku_code"]);
                string opt2 = CurrentOptRow["opt2"].ToString().Trim();
                string opt3 = CurrentOptRow["opt3"].ToString().Trim();
                // Option name joins the non-blank parts with "/", e.g. "Red", "" and "L" give
                // "Red/L".
                dr["opt_name"] = (!string.IsNullOrEmpty(opt2)) ? CurrentOptRow["opt1"].ToString().Trim() + "/" + opt2 : CurrentOptRow["opt1"].ToString().Trim();
                dr["opt_name"] = (!string.IsNullOrEmpty(opt3)) ? dr["opt_name"] + "/" + opt3 : dr["opt_name"];
                // Order option text is popt followed directly by popt_plus with no separator, e.g.
                // "Red" and "+Gift" give "Red+Gift".
                dr["order_optName"] = (!string.IsNullOrEmpty(CurrentRow["popt_plus"].ToString().Trim()))? String.Format("{0}{1}", CurrentRow["popt"], CurrentRow["popt_plus"]) : Convert.ToString(CurrentRow["popt"]);
                // Usually 1 from the option query, or the stored stock when matchGridData marked
                // the option as matched.
                dr["stock_match"] = Convert.ToString(CurrentOptRow["stock_match"]);
                dr["order_pk"] = number;
                // "Y" queues a match and "N" an unmatch; the save worker passes it on unchanged.
                dr["matchYN"] = Convert.ToString(CurrentOptRow["matchYN"]);

                edTb.Rows.Add(dr);
                edcnt++;
                // grid3 has one fixed header row, so data row N sits at grid index N and edcnt
                // points at the row just added while grid3 mirrors edTb one to one.
                if (((object)CurrentOptRow["matchYN"]).ToString().Equals("N"))
                    grid3.Rows[edcnt].Style = grid3.Styles["AutoCopy"];
            }
            catch (Exception)
            {
                // Any exception while filling or adding the row returns false.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Removes the stored match shown on the selected order row directly in the database,
        /// without the queue, and then reloads the form's data.
        /// </summary>
        private bool MatchOffOrder(string number)
        {
            try
            {
                // Only an explicit No cancels; a Yes continues to the unmatch.
                if (MessageBox.Show(String.Format("매칭을 강제 해제할 경우, 작업중인 모든 매칭현황이 초기화됩니다.\r\n매칭대기 중인 작업이 있으실 경우, 매칭 작업이 완료 된 후 진행하시길 바랍니다.\r\n\r\n"
                                                 +"매칭된 SKU [{0}] 를 삭제하시겠습니까? ", CurrentRow["inven_sku_code"]), "매칭해제", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    return false;
                // With no matched SKU on the row there is nothing to unmatch; returns true without
                // a database call.
                if (string.IsNullOrEmpty(Convert.ToString(CurrentRow["inven_sku_code"])))
                    return true;

                Dictionary<string, string> paramter = new Dictionary<string, string>();
                paramter.Add("type", "USER");
                paramter.Add("add_msg", "");
                paramter.Add("order_pk", number);
                // The unmatch uses the stored inventory values of the selected child row.
                paramter.Add("matchYN", "N");
                paramter.Add("master_code", Convert.ToString(CurrentRow["inven_master_code"]));
                paramter.Add("sku_code", Convert.ToString(CurrentRow["inven_sku_code"]));
                paramter.Add("stock_match", Convert.ToString(CurrentRow["stock"]));

                //2.매칭 or 매칭해제
                OrderStockProcess.InsertOptInvenData(m, m_prod, paramter);
                // Re-running Shown reloads the orders and empties the queue, as the prompt above
                // warns.
                TabOrderStockMatchWindow_Shown(null, null);
            } catch { return false; }
            return true;
        }

        /// <summary>
        /// Every close starts AppData's WorkBackGround.UpdateSoldOutReadyProdAsync, whatever was
        /// saved.
        /// </summary>
        private void TabOrderStockMatchWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            WorkBackGround.UpdateSoldOutReadyProdAsync();
        }

        /// <summary>
        /// Opens the rule management form modally with this window as owner, passing the window
        /// itself to its constructor.
        /// </summary>
        private void inputButton1_Click(object sender, EventArgs e)
        {
            using (var f = new TabOrderMakeStockMatchListForm(this))
            {
                f.ShowDialog(this);
            }
        }

        /// <summary>
        /// Handles left clicks on grid1 and toggles the tree when the click lands on the top-left
        /// header cell.
        /// </summary>
        private void grid1_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Right and middle clicks are ignored.
                if (e.Button != MouseButtons.Left) return;
                HitTestInfo hit = grid1.HitTest(e.X, e.Y);
                // A left click on the top-left header cell toggles the tree between expanded and
                // collapsed.
                if (hit.Row == 0 && hit.Column == 0)
                {
                    // The level shown is the opposite of the current state; treeView flips
                    // afterwards, and the header image follows it on the next paint.
                    grid1.Tree.Show((treeView) ? 0 : 1);
                    treeView = (!treeView);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires the grid1 events, shares grid_OwnerDrawCell between grid1 and
        /// grid2, and points both save buttons at BTSaveMatch_Click with Tags "save" and
        /// "afterSave".
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabOrderStockMatchWindow));
            this.c1DockingTab3 = new C1.Win.C1Command.C1DockingTab();
            this.c1DockingTabPage3 = new C1.Win.C1Command.C1DockingTabPage();
            this.grid3 = new BeatGrid();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.ResultText = new System.Windows.Forms.ToolStripLabel();
            this.ResultBT = new System.Windows.Forms.ToolStripButton();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.BTSaveMatch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.c1Button2 = new System.Windows.Forms.ToolStripButton();
            this.progressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.c1DockingTab2 = new C1.Win.C1Command.C1DockingTab();
            this.c1DockingTabPage2 = new C1.Win.C1Command.C1DockingTabPage();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.c1InputPanel2 = new C1.Win.C1InputPanel.C1InputPanel();
            this.searchType = new C1.Win.C1InputPanel.InputComboBox();
            this.opt_name = new C1.Win.C1InputPanel.InputOption();
            this.sku_code = new C1.Win.C1InputPanel.InputOption();
            this.searchText = new C1.Win.C1InputPanel.InputTextBox();
            this.BTSearch = new C1.Win.C1InputPanel.InputButton();
            this.inputButton2 = new C1.Win.C1InputPanel.InputButton();
            this.grid2 = new BeatGrid();
            this.c1DockingTab1 = new C1.Win.C1Command.C1DockingTab();
            this.c1DockingTabPage1 = new C1.Win.C1Command.C1DockingTabPage();
            this.grid1 = new BeatGrid();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.BTDelete = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.c1InputPanel1 = new C1.Win.C1InputPanel.C1InputPanel();
            this.inputLabel1 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel2 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel3 = new C1.Win.C1InputPanel.InputLabel();
            this.inputLabel4 = new C1.Win.C1InputPanel.InputLabel();
            this.inputButton1 = new C1.Win.C1InputPanel.InputButton();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.bg1 = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.c1DockingTab3)).BeginInit();
            this.c1DockingTab3.SuspendLayout();
            this.c1DockingTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid3)).BeginInit();
            this.toolStrip3.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1DockingTab2)).BeginInit();
            this.c1DockingTab2.SuspendLayout();
            this.c1DockingTabPage2.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1DockingTab1)).BeginInit();
            this.c1DockingTab1.SuspendLayout();
            this.c1DockingTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel1)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.SuspendLayout();
            // 
            // c1DockingTab3
            // 
            this.c1DockingTab3.Controls.Add(this.c1DockingTabPage3);
            this.c1DockingTab3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1DockingTab3.Location = new System.Drawing.Point(0, 0);
            this.c1DockingTab3.Name = "c1DockingTab3";
            this.c1DockingTab3.Size = new System.Drawing.Size(491, 581);
            this.c1DockingTab3.TabIndex = 3;
            this.c1DockingTab3.TabsSpacing = 5;
            this.c1DockingTab3.TabStyle = C1.Win.C1Command.TabStyleEnum.Office2007;
            this.c1DockingTab3.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Silver;
            this.c1DockingTab3.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Silver;
            // 
            // c1DockingTabPage3
            // 
            this.c1DockingTabPage3.BackColor = System.Drawing.Color.White;
            this.c1DockingTabPage3.Controls.Add(this.grid3);
            this.c1DockingTabPage3.Controls.Add(this.toolStrip3);
            this.c1DockingTabPage3.Controls.Add(this.toolStrip2);
            this.c1DockingTabPage3.Location = new System.Drawing.Point(1, 25);
            this.c1DockingTabPage3.Name = "c1DockingTabPage3";
            this.c1DockingTabPage3.Size = new System.Drawing.Size(489, 555);
            this.c1DockingTabPage3.TabIndex = 0;
            this.c1DockingTabPage3.Text = "매칭저장";
            // 
            // grid3
            // 
            this.grid3.BackColor = System.Drawing.Color.Transparent;
            this.grid3.ColumnInfo = resources.GetString("grid3.ColumnInfo");
            this.grid3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid3.Font = new System.Drawing.Font("돋움", 9F);
            this.grid3.ForeColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.grid3.Location = new System.Drawing.Point(0, 25);
            this.grid3.Name = "grid3";
            this.grid3.PrimaryKeyFieldName = null;
            this.grid3.Rows.Count = 2;
            this.grid3.Rows.DefaultSize = 22;
            this.grid3.Size = new System.Drawing.Size(489, 505);
            this.grid3.StyleInfo = resources.GetString("grid3.StyleInfo");
            this.grid3.TabIndex = 1;
            this.grid3.visited = ((System.Collections.Generic.Dictionary<string, System.Collections.Queue>)(resources.GetObject("grid3.visited")));
            // 
            // toolStrip3
            // 
            this.toolStrip3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ResultText,
            this.ResultBT});
            this.toolStrip3.Location = new System.Drawing.Point(0, 530);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(489, 25);
            this.toolStrip3.TabIndex = 2;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // ResultText
            // 
            this.ResultText.Name = "ResultText";
            this.ResultText.Size = new System.Drawing.Size(31, 22);
            this.ResultText.Text = "대기";
            // 
            // ResultBT
            // 
            this.ResultBT.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ResultBT.Image = Properties.Resources.엑셀;
            this.ResultBT.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ResultBT.Name = "ResultBT";
            this.ResultBT.Size = new System.Drawing.Size(84, 22);
            this.ResultBT.Text = "결과EXCEL";
            this.ResultBT.Visible = false;
            this.ResultBT.Click += new System.EventHandler(this.ResultBT_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton5,
            this.toolStripSeparator4,
            this.BTSaveMatch,
            this.toolStripSeparator5,
            this.toolStripButton7,
            this.c1Button2,
            this.progressBar1});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(489, 25);
            this.toolStrip2.TabIndex = 0;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Image = Properties.Resources.전체선택;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(75, 22);
            this.toolStripButton5.Text = "전체선택";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // BTSaveMatch
            // 
            this.BTSaveMatch.Image = Properties.Resources.저장;
            this.BTSaveMatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BTSaveMatch.Name = "BTSaveMatch";
            this.BTSaveMatch.Size = new System.Drawing.Size(51, 22);
            this.BTSaveMatch.Tag = "save";
            this.BTSaveMatch.Text = "저장";
            this.BTSaveMatch.Click += new System.EventHandler(this.BTSaveMatch_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.Image = Properties.Resources.저장;
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(135, 22);
            this.toolStripButton7.Tag = "afterSave";
            this.toolStripButton7.Text = "신규규칙추가후저장";
            this.toolStripButton7.Click += new System.EventHandler(this.BTSaveMatch_Click);
            // 
            // c1Button2
            // 
            this.c1Button2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.c1Button2.Image = Properties.Resources.화살표_레프트;
            this.c1Button2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.c1Button2.Name = "c1Button2";
            this.c1Button2.Size = new System.Drawing.Size(99, 22);
            this.c1Button2.Text = "주문매칭해제";
            this.c1Button2.Click += new System.EventHandler(this.c1Button2_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(60, 22);
            // 
            // c1DockingTab2
            // 
            this.c1DockingTab2.Controls.Add(this.c1DockingTabPage2);
            this.c1DockingTab2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1DockingTab2.Location = new System.Drawing.Point(0, 0);
            this.c1DockingTab2.Name = "c1DockingTab2";
            this.c1DockingTab2.Size = new System.Drawing.Size(891, 309);
            this.c1DockingTab2.TabIndex = 2;
            this.c1DockingTab2.TabsSpacing = 5;
            this.c1DockingTab2.TabStyle = C1.Win.C1Command.TabStyleEnum.Office2007;
            this.c1DockingTab2.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Silver;
            this.c1DockingTab2.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Silver;
            // 
            // c1DockingTabPage2
            // 
            this.c1DockingTabPage2.BackColor = System.Drawing.Color.White;
            this.c1DockingTabPage2.Controls.Add(this.splitContainer4);
            this.c1DockingTabPage2.Location = new System.Drawing.Point(1, 25);
            this.c1DockingTabPage2.Name = "c1DockingTabPage2";
            this.c1DockingTabPage2.Size = new System.Drawing.Size(889, 283);
            this.c1DockingTabPage2.TabIndex = 0;
            this.c1DockingTabPage2.Text = "매칭상품검색";
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer4.Panel1.Controls.Add(this.c1InputPanel2);
            this.splitContainer4.Panel2.Controls.Add(this.grid2);
            this.splitContainer4.Size = new System.Drawing.Size(889, 283);
            this.splitContainer4.SplitterDistance = 46;
            this.splitContainer4.TabIndex = 6;
            // 
            // c1InputPanel2
            // 
            this.c1InputPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1InputPanel2.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.c1InputPanel2.Items.Add(this.searchType);
            this.c1InputPanel2.Items.Add(this.searchText);
            this.c1InputPanel2.Items.Add(this.BTSearch);
            this.c1InputPanel2.Items.Add(this.inputButton2);
            this.c1InputPanel2.Location = new System.Drawing.Point(0, 0);
            this.c1InputPanel2.Name = "c1InputPanel2";
            this.c1InputPanel2.Size = new System.Drawing.Size(889, 46);
            this.c1InputPanel2.TabIndex = 5;
            // 
            // searchType
            // 
            this.searchType.Break = C1.Win.C1InputPanel.BreakType.None;
            this.searchType.Items.Add(this.opt_name);
            this.searchType.Items.Add(this.sku_code);
            this.searchType.MaxDropDownItems = 2;
            this.searchType.Name = "searchType";
            this.searchType.Padding = new System.Windows.Forms.Padding(100, 10, 0, 0);
            this.searchType.Width = 220;
            // 
            // opt_name
            // 
            this.opt_name.Name = "opt_name";
            this.opt_name.Text = "옵션명";
            // 
            // sku_code
            // 
            this.sku_code.Name = "sku_code";
            this.sku_code.Text = "SKU 코드";
            // 
            // searchText
            // 
            this.searchText.Break = C1.Win.C1InputPanel.BreakType.None;
            this.searchText.Name = "searchText";
            this.searchText.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.searchText.Width = 268;
            this.searchText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchText_KeyDown);
            // 
            // BTSearch
            // 
            this.BTSearch.Break = C1.Win.C1InputPanel.BreakType.None;
            this.BTSearch.Name = "BTSearch";
            this.BTSearch.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.BTSearch.Text = "검색";
            this.BTSearch.Width = 98;
            this.BTSearch.Click += new System.EventHandler(this.BTSearch_Click);
            // 
            // inputButton2
            // 
            this.inputButton2.Name = "inputButton2";
            this.inputButton2.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.inputButton2.Text = "상품상세보기";
            this.inputButton2.Width = 139;
            this.inputButton2.Click += new System.EventHandler(this.button1_Click);
            // 
            // grid2
            // 
            this.grid2.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grid2.BackColor = System.Drawing.Color.Transparent;
            this.grid2.ColumnInfo = resources.GetString("grid2.ColumnInfo");
            this.grid2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid2.Font = new System.Drawing.Font("돋움", 9F);
            this.grid2.ForeColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.grid2.Location = new System.Drawing.Point(0, 0);
            this.grid2.Name = "grid2";
            this.grid2.PrimaryKeyFieldName = null;
            this.grid2.Rows.Count = 2;
            this.grid2.Rows.DefaultSize = 22;
            this.grid2.Size = new System.Drawing.Size(889, 233);
            this.grid2.StyleInfo = resources.GetString("grid2.StyleInfo");
            this.grid2.TabIndex = 0;
            this.grid2.visited = ((System.Collections.Generic.Dictionary<string, System.Collections.Queue>)(resources.GetObject("grid2.visited")));
            this.grid2.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.grid_OwnerDrawCell);
            // 
            // c1DockingTab1
            // 
            this.c1DockingTab1.Controls.Add(this.c1DockingTabPage1);
            this.c1DockingTab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1DockingTab1.Location = new System.Drawing.Point(0, 0);
            this.c1DockingTab1.Name = "c1DockingTab1";
            this.c1DockingTab1.Size = new System.Drawing.Size(891, 268);
            this.c1DockingTab1.TabIndex = 1;
            this.c1DockingTab1.TabsSpacing = 5;
            this.c1DockingTab1.TabStyle = C1.Win.C1Command.TabStyleEnum.Office2007;
            this.c1DockingTab1.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Silver;
            this.c1DockingTab1.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Silver;
            // 
            // c1DockingTabPage1
            // 
            this.c1DockingTabPage1.BackColor = System.Drawing.Color.White;
            this.c1DockingTabPage1.Controls.Add(this.grid1);
            this.c1DockingTabPage1.Controls.Add(this.toolStrip1);
            this.c1DockingTabPage1.Location = new System.Drawing.Point(1, 25);
            this.c1DockingTabPage1.Name = "c1DockingTabPage1";
            this.c1DockingTabPage1.Size = new System.Drawing.Size(889, 242);
            this.c1DockingTabPage1.TabIndex = 0;
            this.c1DockingTabPage1.Text = "주문리스트";
            // 
            // grid1
            // 
            this.grid1.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grid1.ColumnInfo = resources.GetString("grid1.ColumnInfo");
            this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid1.EditOptions = C1.Win.C1FlexGrid.EditFlags.AutoSearch | C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick | C1.Win.C1FlexGrid.EditFlags.MultiCheck | C1.Win.C1FlexGrid.EditFlags.UseNumericEditor | C1.Win.C1FlexGrid.EditFlags.DelayedCommit | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys;
            this.grid1.Font = new System.Drawing.Font("돋움", 9F);
            this.grid1.Location = new System.Drawing.Point(0, 25);
            this.grid1.Name = "grid1";
            this.grid1.PrimaryKeyFieldName = null;
            this.grid1.Rows.DefaultSize = 22;
            this.grid1.Size = new System.Drawing.Size(889, 217);
            this.grid1.StyleInfo = resources.GetString("grid1.StyleInfo");
            this.grid1.TabIndex = 2;
            this.grid1.visited = ((System.Collections.Generic.Dictionary<string, System.Collections.Queue>)(resources.GetObject("grid1.visited")));
            this.grid1.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.grid1_AfterSelChange);
            this.grid1.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.grid_OwnerDrawCell);
            this.grid1.AfterSubtotal += new C1.Win.C1FlexGrid.SubtotalEventHandler(this.grid1_AfterSubtotal);
            this.grid1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grid1_MouseClick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BTDelete});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(889, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // BTDelete
            // 
            this.BTDelete.Image = Properties.Resources.삭제;
            this.BTDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BTDelete.Name = "BTDelete";
            this.BTDelete.Size = new System.Drawing.Size(75, 22);
            this.BTDelete.Text = "매칭제외";
            this.BTDelete.Click += new System.EventHandler(this.BTDelete_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.c1InputPanel1);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1386, 661);
            this.splitContainer1.SplitterDistance = 79;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 4;
            // 
            // c1InputPanel1
            // 
            this.c1InputPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1InputPanel1.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.c1InputPanel1.Items.Add(this.inputLabel1);
            this.c1InputPanel1.Items.Add(this.inputLabel2);
            this.c1InputPanel1.Items.Add(this.inputLabel3);
            this.c1InputPanel1.Items.Add(this.inputLabel4);
            this.c1InputPanel1.Items.Add(this.inputButton1);
            this.c1InputPanel1.Location = new System.Drawing.Point(0, 0);
            this.c1InputPanel1.Name = "c1InputPanel1";
            this.c1InputPanel1.Size = new System.Drawing.Size(1386, 79);
            this.c1InputPanel1.TabIndex = 0;
            this.c1InputPanel1.VisualStyle = C1.Win.C1InputPanel.VisualStyle.Office2010Silver;
            // 
            // inputLabel1
            // 
            this.inputLabel1.Break = C1.Win.C1InputPanel.BreakType.Group;
            this.inputLabel1.Font = new System.Drawing.Font("휴먼둥근헤드라인", 17.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.inputLabel1.Height = 65;
            this.inputLabel1.Name = "inputLabel1";
            this.inputLabel1.Padding = new System.Windows.Forms.Padding(20, 10, 0, 10);
            this.inputLabel1.Text = "STEP 2.";
            this.inputLabel1.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            // 
            // inputLabel2
            // 
            this.inputLabel2.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.inputLabel2.Name = "inputLabel2";
            this.inputLabel2.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.inputLabel2.Text = "※ 각 주문별 수집된 마스터 상품코드별 옵션및 추가구매옵션을 매칭합니다.";
            // 
            // inputLabel3
            // 
            this.inputLabel3.Break = C1.Win.C1InputPanel.BreakType.Row;
            this.inputLabel3.Name = "inputLabel3";
            this.inputLabel3.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.inputLabel3.Text = "※ 하나의 주문에 여러개의 옵션을 다중으로 매칭 가능하며, 매칭한 옵션은 수량까지 포함하여 100% 완전일치로 적용 됩니다.";
            this.inputLabel3.Width = 696;
            // 
            // inputLabel4
            // 
            this.inputLabel4.Break = C1.Win.C1InputPanel.BreakType.Group;
            this.inputLabel4.Name = "inputLabel4";
            this.inputLabel4.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.inputLabel4.Text = "※ 매칭이 완료된 주문을 재매칭하려고자 할때에는 먼저 매칭해제 작업 후 재매칭 할 수 있습니다.";
            // 
            // inputButton1
            // 
            this.inputButton1.Break = C1.Win.C1InputPanel.BreakType.None;
            this.inputButton1.Height = 70;
            this.inputButton1.HorizontalAlign = C1.Win.C1InputPanel.InputContentAlignment.Center;
            this.inputButton1.Image = Properties.Resources.매칭규칙관리;
            this.inputButton1.Name = "inputButton1";
            this.inputButton1.Text = "매칭규칙 관리";
            this.inputButton1.VerticalAlign = C1.Win.C1InputPanel.InputContentAlignment.Far;
            this.inputButton1.Width = 496;
            this.inputButton1.Click += new System.EventHandler(this.inputButton1_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
            this.splitContainer2.Panel2.Controls.Add(this.c1DockingTab3);
            this.splitContainer2.Size = new System.Drawing.Size(1386, 581);
            this.splitContainer2.SplitterDistance = 891;
            this.splitContainer2.TabIndex = 5;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Panel1.Controls.Add(this.c1DockingTab1);
            this.splitContainer3.Panel2.Controls.Add(this.c1DockingTab2);
            this.splitContainer3.Size = new System.Drawing.Size(891, 581);
            this.splitContainer3.SplitterDistance = 268;
            this.splitContainer3.TabIndex = 0;
            // 
            // bg1
            // 
            this.bg1.WorkerReportsProgress = true;
            this.bg1.WorkerSupportsCancellation = true;
            this.bg1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bg1_DoWork);
            this.bg1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bg1_ProgressChanged);
            this.bg1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bg1_RunWorkerCompleted);
            // 
            // TabOrderStockMatchWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1386, 661);
            this.Controls.Add(this.splitContainer1);
            this.Name = "TabOrderStockMatchWindow";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "주문상품 매칭";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TabOrderStockMatchWindow_FormClosing);
            this.Shown += new System.EventHandler(this.TabOrderStockMatchWindow_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.c1DockingTab3)).EndInit();
            this.c1DockingTab3.ResumeLayout(false);
            this.c1DockingTabPage3.ResumeLayout(false);
            this.c1DockingTabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid3)).EndInit();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1DockingTab2)).EndInit();
            this.c1DockingTab2.ResumeLayout(false);
            this.c1DockingTabPage2.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1DockingTab1)).EndInit();
            this.c1DockingTab1.ResumeLayout(false);
            this.c1DockingTabPage1.ResumeLayout(false);
            this.c1DockingTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1InputPanel1)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
