/*
 * Edits a list of rows (master code, SKU code, option, stock quantity) in a grid bound to one
 * DataTable in the shared ds field. Rows come either from LoadData, which fetches them through
 * OrderStockProcess and rebinds the grid, or from the add button, which appends blank rows. Each
 * row's search link opens a product search dialog whose chosen item fills that row's SKU and
 * option. The links carry row indexes, so grid_RefreshButton must run again after every load, add
 * or removal. Callers should run hasError, which marks bad rows, before reading the rows back
 * through Get_GridData.
 */
using CommonLib;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Linq;
namespace EMP
{
    // item grid component
    public partial class TabOrderMakeStockMatchEditGrid : UserControl
    {
        /// <summary>
        /// Must be set before rows can be added; it is written into each new row and handed to the
        /// search dialog.
        /// </summary>
        public string master_Code;
        
        //오픈몰 주문 재고매칭

        #region
        public delegate C1.Win.C1FlexGrid.Row AddRowFunc(string sku_code, string opt, int stock);

        /// <summary>
        /// Created on first use by the m property and disposed in Dispose in the designer partial.
        /// </summary>
        private BeatMysql _m = null;

        /// <summary>
        /// Creates the connection once, from the user's production connection and the server-error
        /// alert callback; if construction throws it returns null and the next access tries again.
        /// </summary>
        private BeatMysql m
        {
            get
            {
                try
                {
                    if (_m == null)
                    {
                        _m = new BeatMysql(AppData.User.UserConnProd, new BeatMysql.MysqlErrorAlert(AppData.ShowServerError));
                    }

                    return _m;
                }
                catch { }
                return null;
            }
        }

        /// <summary>
        /// OpenOrderDetailWindow reads this form's ShopComboBox; if it is null, the exception is
        /// swallowed and no dialog opens.
        /// </summary>
        public TabOrderMakeStockMatchEditForm parentForm
        { get; set; }
        /// <summary>
        /// The same table name is used for the table built here and for the table LoadData expects
        /// in a fetched DataSet.
        /// </summary>
        private string dataTableName = AppData.TB_ShopOptInven;

        /// <summary>
        /// Starts at -1 and is only overwritten with a positive key that differs from the current
        /// one.
        /// </summary>
        private int CurrentPK = -1;
        private C1.Win.C1FlexGrid.Row CurrentRow = null;

        private DataSet ds = new DataSet();


        /// <summary>
        /// The order matters: InitGrid configures the columns, the tool_serach column gets its
        /// button, and the empty table must exist and be set as _DataSet before SetDataBinding
        /// binds to it by name.
        /// </summary>
        public TabOrderMakeStockMatchEditGrid()
        {
            if (DesignMode)
                return;

            InitializeComponent();

            grid.InitGrid(
                "TabOrderMakeStockMatchEditGrid",
                "number",
                false, false, false,
                null,
                null,
                "master_code|sku_code|opt|stock|tool_serach",
                "sku_code|opt|stock|tool_serach",
                "number|master_code",
                "opt",
                null, true, true, null, false);

            // Column 0 is the single fixed column (16 px) and row 0 the single fixed header row;
            // later loops start at index 1 for this reason.
            grid.Cols[0].Width = 16;
            grid.Cols.Fixed = 1;
            grid.Rows.Fixed = 1;

            grid.ShowErrors = true;
            grid.ShowCursor = true;
            grid.ShowUserChangedBox = false;
            //multi grid selection(1||)
            grid.SelectionMode = SelectionModeEnum.ListBox; //ListBox = Free + MultiRange,             


            grid.DropMode = DropModeEnum.None;
            grid.DragMode = DragModeEnum.AutomaticMove;
            grid.AllowEditing = true;

            // Context Menu 구현

            grid.KeyDown += Grid_KeyDown;
            grid.AddButtons(
                new BeatGridToolButton("tool_serach", "검색", OpenOrderDetailWindow)
                );


            ds = new DataSet();
            MakeDataTable(ds);
            grid._DataSet = ds;

            // Resetting Tag to 0 first makes SelectAllBT_Click take its select-all branch, which
            // then flips Tag to 1 and the label to the deselect text, whatever state the button
            // was in.
            grid.OnAfterSelectAll += (sender, e) =>
            {
                SelectAllBT.Tag = 0;
                SelectAllBT_Click(SelectAllBT, null);
            };
            grid.OnSelectAllButtonModeChanged += (s11, e11) =>
            {
                // Keeps Tag in step with the label: the select-all label gives 0 and any other
                // label gives 1, so the next click does what the label shows.
                SelectAllBT.Tag = (Convert.ToString(s11) == "전체선택") ? 0 : 1;
                SelectAllBT.Text = Convert.ToString(s11);
            };

            grid.SetDataBinding(ds, this.dataTableName, true);
        }

        /// <summary>
        /// Rebuilds the link in every row, the header row included, with the row's current index as
        /// the key that OpenOrderDetailWindow later parses. Indexes shift when rows are added or
        /// removed, so stale links would write to the wrong row.
        /// </summary>
        private void grid_RefreshButton()
        {
            try
            {
                foreach (Row row in grid.Rows)
                {
                    row["tool_serach"] = new GridHyperlink("검색", row.Index.ToString(), OpenOrderDetailWindow);
                }
            }
            catch { }
        }

        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            grid.BeginUpdate();
            try
            {
                // Walks from the last row up so that removing a row never shifts the rows not yet
                // visited; i > 0 leaves the header row alone.
                for (int i = grid.Rows.Count - 1; i > 0; i--)
                {
                    Row row = grid.Rows[i];
                    if (row.Index != 0)
                    {
                        if (row.Selected)
                        {
                            grid.RemoveItem(row.Index);
                        }
                    }
                }
            }
            catch { }
            finally
            {
                // Runs in finally so the surviving rows get renumbered links even if a removal
                // throws.
                grid_RefreshButton();
                grid.EndUpdate();
            }
        }

        /// <summary>
        /// For each selected cell in the named column, skipping node rows, collects its text. Blank
        /// values are dropped and values are deduplicated, except for "number", where duplicates
        /// are kept. For example, selected sku_code values A, A, "", B give [A, B]. On an exception
        /// it returns what was collected so far.
        /// </summary>
        private string[] GetSelected(string Field)
        {
            List<string> ItemList = new List<string>();
            try
            {
                int iCol = grid.Cols[Field].Index;

                for (int i = grid.Rows.Fixed; i <= grid.Rows.Count - 1; i++)
                {
                    if (grid.IsCellSelected(i, iCol))
                    {
                        if (!grid.Rows[i].IsNode)
                        {
                            string Val = Convert.ToString(grid[i, Field]);
                            if (Field == "number") // number(pk)의 경우 중복이 허용
                            {
                                if (!string.IsNullOrEmpty(Val))
                                    ItemList.Add(Val);
                            }
                            else
                            {
                                if (!ItemList.Contains(Val) && !string.IsNullOrEmpty(Val))
                                    ItemList.Add(Val);
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { }

            return ItemList.ToArray();
        }


        private void grid_AfterSelChange(object sender, RangeEventArgs e)
        {
            try
            {
                // Runs on the UI thread each time the selection changes; CurrentRow and CurrentPK
                // are written from that thread.
                ThreadStart work = new ThreadStart(delegate ()
                {
                    try
                    {
                        // selLoading makes the handler do nothing while it is set.
                        if (!grid.selLoading)
                        {
                            // CurrentRow is updated before the key checks, so it can point at a
                            // row whose key is rejected below.
                            CurrentRow = BeatGridUtils.GetCurrentLastChildRow(grid);
                            if (CurrentRow != null)
                            {
                                int pk = Convert.ToInt32(CurrentRow["number"]);
                                // Rows added through AddRow carry -1, so unsaved rows never become
                                // CurrentPK; a non-numeric key throws and is swallowed by the
                                // inner catch.
                                if (pk <= 0) return;

                                if (pk == CurrentPK) return;
                                CurrentPK = pk;
                            }
                        }
                    }
                    catch (Exception ex) { }
                });
                work();
            }
            catch (Exception ex)
            {
            }


        }

        /// <summary>
        /// Toggles on Tag: 0 selects every row and sets Tag to 1, anything else clears the
        /// selection and sets Tag to 0. Tag may hold the designer's string "0" or an int;
        /// Convert.ToInt16 accepts both.
        /// </summary>
        private void SelectAllBT_Click(object sender, EventArgs e)
        {
            ToolStripItem sd = sender as ToolStripItem;
            if (Convert.ToInt16(sd.Tag) == 0)
            {
                sd.Tag = 1;
                grid.SelectAll();
                sd.Text = "선택해제";
            }
            else
            {
                sd.Tag = 0;
                grid.UnSelectAll();
                sd.Text = "전체선택";
            }
        }

        /// <summary>
        /// pk is the row index stored in the link by grid_RefreshButton, not a database key. The
        /// shop combo value is split on "^^^" and its first piece goes to the dialog. Both paths
        /// return true, so a failure is only visible as an unchanged row.
        /// </summary>
        public bool OpenOrderDetailWindow(string pk)
        {

            try
            {
                string[] memo = Convert.ToString(parentForm.ShopComboBox.SelectedValue).Split(new string[] { "^^^" }, StringSplitOptions.None);
                using (var form = new TabOrderMakeStockProdSearchForm("opt", memo[0]))
                {
                    form.master_code = master_Code;
                    form.ShowDialog(this);
                    if (form.DialogResult == DialogResult.OK)
                    {
                        // Writes to the row whose button was clicked, given by the passed row index.
                        C1.Win.C1FlexGrid.Row RW = grid.Rows[Convert.ToInt32(pk)];
                        string opt_name = form.CurrentRow["optName"].ToString();
                        string opt2 = form.CurrentRow["opt2"].ToString().Trim();
                        string opt3 = form.CurrentRow["opt3"].ToString().Trim();
                        // Option parts are joined with "/" only when non-blank: optName "Red",
                        // opt2 "L" and opt3 "" give "Red/L".
                        opt_name = !string.IsNullOrEmpty(opt2) ? opt_name + "/" + opt2 : opt_name;
                        opt_name = !string.IsNullOrEmpty(opt3) ? opt_name + "/" + opt3 : opt_name;

                        RW["sku_code"] = form.CurrentRow["sku_code"];
                        RW["opt"] = opt_name;
                        grid.StartEditing(RW.Index, 16);
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
            }
            return true;
        }

        /// <summary>
        /// Appends one blank row inside BeginUpdate/EndUpdate, refreshes all links so the new row
        /// gets its own index, then opens the editor on the new row.
        /// </summary>
        public void gridNewBtn_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(master_Code))
            {
                MessageBox.Show(@"마스터코드를 입력(검색) 후 사용가능합니다.");
                return;
            }

            grid.BeginUpdate();
            Row RW = AddRow("", "", 1);
            
            try
            {
                grid_RefreshButton();
                grid.EndUpdate();
                grid.StartEditing(RW.Index, 14);
            }
            catch { }
        }

        /// <summary>
        /// Writes number -1, which marks the row as unsaved, and the current master_Code; sku_code,
        /// opt and stock are always set to empty strings. On failure it returns null, and the
        /// caller's later use of the row then throws into its own catch.
        /// </summary>
        public Row AddRow(string sku_code, string opt, int stock)
        {
            try
            {
                Row RW;
                RW = grid.Rows.Add();
                RW["number"] = "-1";
                RW["master_code"] = master_Code;
                RW["sku_code"] ="";
                RW["opt"] ="";
                RW["stock"] ="";
                return RW;
            }
            catch (Exception ex)
            {
            }
            return null;
        }
        #endregion

        #region Context Menu
        /// <summary>
        /// The local grid, taken from sender, hides the field of the same name. Cut and paste act
        /// only on a single cell in an editable column; copy also handles a multi-cell selection
        /// through Clip.
        /// </summary>
        private void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                C1.Win.C1FlexGrid.C1FlexGrid grid = sender as C1.Win.C1FlexGrid.C1FlexGrid;

                if (e.Control && e.KeyCode == Keys.C)
                {
                    try
                    {
                        if (grid.Selection.IsSingleCell)
                        {
                            // Clipboard.SetText throws on an empty string, so copying a blank cell
                            // copies nothing; the throw is swallowed and the key is still marked
                            // handled.
                            Clipboard.SetText(Convert.ToString(grid.GetData(grid.Row, grid.Col)));
                        }
                        else
                        {
                            Clipboard.SetText(grid.Clip);
                        }
                    }
                    catch (Exception ex) { }
                    e.Handled = true;
                }
                else if (e.Control && e.KeyCode == Keys.X)
                {
                    try
                    {
                        bool AllowEditing = grid.Cols[grid.Col].AllowEditing;
                        if (AllowEditing)
                        {
                            if (grid.Selection.IsSingleCell)
                            {
                                Clipboard.SetText(Convert.ToString(grid.GetData(grid.Row, grid.Col)));
                                // The cell is cleared only after SetText succeeds, so cutting a
                                // blank cell leaves the key unhandled.
                                grid.SetData(grid.Row, grid.Col, string.Empty);
                                e.Handled = true;
                            }
                        }
                    }
                    catch (Exception ex) { }
                }
                else if (e.Control && e.KeyCode == Keys.V)
                {
                    try
                    {
                        bool AllowEditing = grid.Cols[grid.Col].AllowEditing;
                        if (AllowEditing)
                        {
                            if (grid.Selection.IsSingleCell)
                            {
                                grid.SetData(grid.Row, grid.Col, Clipboard.GetText());
                                e.Handled = true;
                            }
                        }

                    }
                    catch (Exception ex) { }
                }

            }
            catch (Exception ex) { }

        }

        #endregion 

        #region Opt Search 관련
        /// <summary>
        /// Builds the empty table the grid binds to when the control is created; tool_serach is
        /// typed object so it can hold the link objects.
        /// </summary>
        private void MakeDataTable(DataSet _DataSet)
        {
            DataTable dt = new DataTable(dataTableName);
            dt.Columns.Add("master_code", typeof(string));
            dt.Columns.Add("sku_code", typeof(string));
            dt.Columns.Add("opt", typeof(string));
            dt.Columns.Add("stock", typeof(string));
            dt.Columns.Add("tool_serach", typeof(object));
            _DataSet.Tables.Add(dt);
        }

        /// <summary>
        /// Keys of zero or less load nothing. The fetch goes through the lazily created connection,
        /// and any failure leaves the grid unchanged.
        /// </summary>
        public void LoadData(int pk)
        {
            if (pk <= 0)
                return;

            try
            {
                DataSet _ds = OrderStockProcess.GetShopOptInvenList(m, pk.ToString());
                LoadData(_ds);
            }
            catch (Exception ex)
            {
            }
        }

        public void LoadData(DataSet ds)
        {
            try
            {
                grid.BeginUpdate();
                
                // Columns.Remove throws if a column is missing. The catch then skips the rebind,
                // but the columns removed up to that point stay removed from the passed DataSet.
                ds.Tables[dataTableName].Columns.Remove("site_code");
                ds.Tables[dataTableName].Columns.Remove("site_id");
                ds.Tables[dataTableName].Columns.Remove("order_master_code");
                ds.Tables[dataTableName].Columns.Remove("opt_name");
                ds.Tables[dataTableName].Columns.Add("tool_serach", typeof(object));

                // Replacing the field as well as _DataSet means hasError and Get_GridData both
                // work on the loaded data from now on.
                this.ds = ds;
                grid._DataSet = this.ds;
                grid.SetDataBinding(this.ds, this.dataTableName, true);
                grid_RefreshButton();
            }
            catch (Exception ex)
            {
            }
            finally
            {
                grid.EndUpdate();
            }
        }

        public void GridReset()
        {
            BeatGridUtils.GridDeleteRowAll(this.grid);
        }

        /// <summary>
        /// Returns the grid's DataSet itself, so changes made by the caller show up in the grid.
        /// </summary>
        public DataSet Get_GridData()
        {
            try
            {
                return grid._DataSet;
            }
            catch
            {
                return new DataSet();
            }
        }

        /// <summary>
        /// Checks run in a fixed order: blank SKU, then blank stock, then stock that is not a whole
        /// number above zero. The first failing check marks every row it matches and returns true
        /// at once, so later checks' errors appear only after earlier ones are fixed. Deleted rows
        /// are skipped everywhere because their values cannot be read. Returns false only when all
        /// three pass.
        /// </summary>
        public bool hasError()
        {
            // Clears errors left by the previous call so rows fixed since then lose their marks.
            ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).ToList().ForEach(o => o.RowError = "");
            bool hasError = false;

            // The query is lazy: foreach and Count() each run the filter again over the current
            // rows.
            var q1 = ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).Where(o => String.IsNullOrEmpty(Convert.ToString(o["sku_code"]).Trim()));
            foreach (var dr in q1)
            {
                dr.RowError = @"SKU코드는 반드시 입력되어야 합니다.";
            }
            if (q1.Count() > 0)
            {
                return true;
            }

            var q2 = ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).Where(o => String.IsNullOrEmpty(Convert.ToString(o["stock"]).Trim()));
            foreach (var dr in q2)
            {
                dr.RowError = @"차감재고 수량은 반드시 입력되어야 합니다.";
            }
            if (q2.Count() > 0)
            {
                return true;
            }

            // Reached only when every row has a non-blank stock, so the earlier checks guard this
            // conversion; a non-numeric stock is flagged here as well.
            var q3 = ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).Where(o => { int v; return !int.TryParse(Convert.ToString(o["stock"]), out v) || v <= 0; });
            // Stock values "3", "0" and "x" flag the "0" and "x" rows here.
            foreach (var dr in q3)
            {
                dr.RowError = @"차감재고 수량은 0보다 커야합니다.";
            }
            if (q3.Count() > 0)
            {
                return true;
            }
            return hasError;
        }

        #endregion
    }
}
