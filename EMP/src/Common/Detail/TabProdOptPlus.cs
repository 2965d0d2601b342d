/*
 * Edits the add-on purchase option rows (type "ADDOPT") of one product or template code in a grid
 * bound to a DataSet. LoadData(code) reads the rows and binds the table named by TableName, so
 * SetGridMode must run before it for the template table to be used. SaveData validates rows with
 * hasError, renumbers and fills them, clears moved rows from the database, writes through
 * BeatGridUtils.UpdateDBGrid and then reloads. The toolbar applies one set of values to all
 * checked rows, and three mouse handlers share m_DragInfo to reorder rows by dragging.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using CommonData;
using CommonLib;
using EMP.Common.Detail;
using EMP.Properties;
using EMP.TOrder.Detail;
using Yogesh.Extensions;

#endregion

namespace EMP.Common.Detail
{
    public partial class TabProdOptPlus : UserControl
    {
        #region Usage

        /// <summary>
        /// Same signature as AddOpt1Row, so that method can be handed to other code as a delegate.
        /// </summary>
        public delegate Row AddOpt1RowFunc(string opt1, string opt2, int stock, int price);

        #endregion

        /// <summary>
        /// Backing field for the m property, which creates it on first access.
        /// </summary>
        private BeatMysql _m;

        /// <summary>
        /// Any value other than 일반용, once set through SetGridMode, switches to the template detail
        /// table and drops the real, safe and bought stock columns.
        /// </summary>
        private TabOPTGridMode _gridMode = TabOPTGridMode.일반용;

        /// <summary>
        /// Filled by OrderStockProcess.StockRealSync before the database update in SaveData, then
        /// replayed entry by entry through the other StockRealSync overload after it.
        /// </summary>
        private Dictionary<string, string> syncList = new Dictionary<string, string>();

        #region Initialize

        public TabProdOptPlus()
        {
            // The designer layout must exist before the columns below can be styled or removed.
            InitializeComponent();
            Editing = false;
            BeatGridUtils.SetCommonGridStyle(grid, true);
            BeatGridUtils.SetGridAutoComplete(grid);
            // Column 0 is the fixed row-number column; grid_OwnerDrawCell writes the numbers into
            // it.
            grid.Cols[0].Width = 16;
            grid.Cols.Fixed = 1;
            grid.Rows.Fixed = 1;
            grid.ShowErrors = true;
            grid.ShowCursor = true;
            // SKU generation needs the sku_code column, which is removed below for users without
            // OrderStock.
            autoSkuBt.Visible = AppData.User.OrderStock;
            if (AppData.User.OrderStock)
            {
                // The order matters: SetColumnData writes index 1 to stock_real, index 2 to
                // stock_safe and anything else to stock.
                stock_type.Items.AddRange(new object[] { "판매수량", "실재고", "안전재고" });
            }
            else
            {
                // With one entry the index stays 0, so batch stock values go to "stock". The SKU
                // and stock columns are removed, so AddOpt1Row's writes to them fail inside its
                // catch.
                stock_type.Items.AddRange(new object[] { "판매수량" });
                grid.Cols.Remove("sku_code");
                grid.Cols.Remove("stock_safe");
                grid.Cols.Remove("stock_real");
                grid.Cols.Remove("stock_buy");
            }
            // AddOpt1Row checks the same version string before writing leaders_price, so the
            // column and the write stay in step.
            if (AppData.User.ProgramVersion != "EMP LEADERS") grid.Cols.Remove("leaders_price");
            // Leaves only the header row until data is bound.
            grid.Rows.Count = 1;
            grid.DrawMode = DrawModeEnum.OwnerDraw;
            grid.SelectionMode = SelectionModeEnum.Row;
            grid.DropMode = DropModeEnum.None;
            grid.DragMode = DragModeEnum.AutomaticMove;
            grid.ScrollBars = ScrollBars.Both;


            grid.FocusRect = FocusRectEnum.Heavy;
            grid.ExtendLastCol = true;
            grid.AllowMerging = AllowMergingEnum.None;
            grid.AllowResizing = AllowResizingEnum.Columns;
            grid.AllowEditing = true;
            // Copying is handled by BeatGrid_KeyDown instead of the grid's own clipboard support.
            grid.ClipboardCopyMode = ClipboardCopyModeEnum.None;
            grid.KeyActionTab = KeyActionEnum.MoveAcross;
            grid.KeyActionEnter = KeyActionEnum.MoveDown;
            // Index 0 of AI_soldout is skipped by SetColumnData, so nothing changes the sold-out
            // state unless the user picks another entry.
            AI_soldout.SelectedIndex = 0;
            stock_type.SelectedIndex = 0;
            grid.KeyDown += BeatGrid_KeyDown;
            // Default table for product options; SetGridMode may replace it with the template
            // table.
            TableName = AppData.TB_ShopOpt;
        }

        /// <summary>
        /// In any mode but 일반용, removes the three stock columns and the two stock_type entries that
        /// point at them. The selected index 0 survives because only entries 1 and 2 are removed.
        /// Column removal is not undone, so switching back to 일반용 later does not restore them.
        /// </summary>
        public void SetGridMode(TabOPTGridMode gridMode)
        {
            _gridMode = gridMode;
            if (_gridMode != TabOPTGridMode.일반용)
            {
                TableName = AppData.TB_ShopTplDetail;
                if (AppData.User.OrderStock)
                {
                    grid.Cols.Remove("stock_safe");
                    grid.Cols.Remove("stock_real");
                    grid.Cols.Remove("stock_buy");
                    stock_type.Items.Remove("실재고");
                    stock_type.Items.Remove("안전재고");
                }
                grid.Cols["opt1"].Width = 300;
                grid.Cols["opt2"].Width = 300;
            }
        }

        /// <summary>
        /// Creates the connection wrapper once, using the user's product connection, and reuses it
        /// for every later query.
        /// </summary>
        private BeatMysql m
        {
            get
            {
                if (_m == null)
                    _m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError);
                return _m;
            }
        }

        /// <summary>
        /// Ctrl+C copies the single cell value, or grid.Clip for a range, and is always marked
        /// handled. Ctrl+X and Ctrl+V act only on a single cell in an editable column and are
        /// marked handled only then, so other cases fall through to the grid. Clipboard exceptions
        /// are swallowed.
        /// </summary>
        private void BeatGrid_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Uses the sender, not the grid field, so the handler works for whichever
                // C1FlexGrid it is attached to.
                var grid = sender as C1FlexGrid;

                if (e.Control && e.KeyCode == Keys.C)
                {
                    try
                    {
                        if (grid.Selection.IsSingleCell)
                            Clipboard.SetText(Convert.ToString(grid.GetData(grid.Row, grid.Col)));
                        else
                            Clipboard.SetText(grid.Clip);
                    }
                    catch (Exception)
                    {
                    }
                    e.Handled = true;
                }
                else if (e.Control && e.KeyCode == Keys.X)
                {
                    try
                    {
                        if (grid.Cols[grid.Col].AllowEditing)
                        {
                            if (grid.Selection.IsSingleCell)
                            {
                                Clipboard.SetText(Convert.ToString(grid.GetData(grid.Row, grid.Col)));
                                // Clears the cell only after its text reached the clipboard, so a
                                // failed copy leaves the value in place.
                                grid.SetData(grid.Row, grid.Col, string.Empty);
                                e.Handled = true;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                else if (e.Control && e.KeyCode == Keys.V)
                {
                    try
                    {
                        if (grid.Cols[grid.Col].AllowEditing)
                        {
                            if (grid.Selection.IsSingleCell)
                            {
                                grid.SetData(grid.Row, grid.Col, Clipboard.GetText());
                                e.Handled = true;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region DataBind

        /// <summary>
        /// Replaced on every LoadData(code), so references held from an earlier load go stale.
        /// </summary>
        public DataSet ds { get; set; }
        public string CurrentCode { get; set; }
        public bool Editing { get; set; }
        /// <summary>
        /// Both the binding in LoadData and the table lookups in DeleteAddRow and SaveData use this
        /// name, so it must match a table in ds.
        /// </summary>
        private string TableName { get; set; }

        /// <summary>
        /// The prefix is stripped first: "templete_code:A1" becomes "A1", and that value becomes
        /// CurrentCode.
        /// </summary>
        public void LoadData(string code)
        {
            code = code.Replace("templete_code:", "");
            CurrentCode = code;
            ds = ProdProcess.getOptDataToType(m, code, "ADDOPT", _gridMode, TabOPTMode.기본, null, null);
            ds.Tables[0].RowChanged += TabProdOpt1_RowChanged;
            // Marks every fetched row Unchanged, so later GetChanges(Added) and UpdateDBGrid see
            // only the user's edits.
            ds.AcceptChanges();
            grid.SetDataBinding(ds, TableName, true);
        }

        /// <summary>
        /// Does not rebind. It clears the grid's rows, then appends a copy of each source row
        /// through AddOpt1Row, so the copies become Added rows of the currently bound table. Any
        /// exception is swallowed.
        /// </summary>
        public void LoadData(string code, DataSet tplDataSet)
        {
            try
            {
                CurrentCode = code;
                BeatGridUtils.GridDeleteRowAll(grid);
                // Redraw is suspended while rows are appended one by one and turned back on after
                // the loop.
                grid.SetRedraw(false);
                tplDataSet.Tables[0].BeginLoadData();
                foreach (DataRow srcRow in tplDataSet.Tables[0].Rows)
                {
                    var addRow = AddOpt1Row("", "", 0, 0);
                    addRow["code"] = srcRow["code"];
                    addRow["opt1"] = srcRow["opt1"];
                    addRow["opt2"] = srcRow["opt2"];
                    addRow["stock"] = srcRow["stock"];
                    addRow["soldout"] = srcRow["soldout"];
                    addRow["price"] = srcRow["price"];
                    addRow["manage_code"] = srcRow["manage_code"];
                    addRow["weight"] = srcRow["weight"];
                    addRow["barcode_user"] = srcRow["barcode_user"];
                    if (AppData.User.OrderStock)
                    {
                        // A source without sku_code yields an empty SKU, which hasError later
                        // flags for OrderStock users.
                        addRow["sku_code"] = srcRow.Table.Columns.Contains("sku_code") ? srcRow["sku_code"] : "";
                        try
                        {
                            // A source without stock_real or stock_safe throws here. The catch
                            // then sets real stock to the plain stock and the others to 0, each
                            // only if SetGridMode left that column in place.
                            addRow["stock_real"] = srcRow["stock_real"];
                            addRow["stock_safe"] = srcRow["stock_safe"];
                            addRow["stock_buy"] = 0;
                        }
                        catch
                        {
                            if (addRow.Grid.Cols.Contains("stock_real")) addRow["stock_real"] = srcRow["stock"];
                            if (addRow.Grid.Cols.Contains("stock_safe")) addRow["stock_safe"] = 0;
                            if (addRow.Grid.Cols.Contains("stock_buy")) addRow["stock_buy"] = 0;
                        }
                    }
                }
                tplDataSet.Tables[0].EndLoadData();
                grid.SetRedraw(true);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Attached in LoadData but performs no action.
        /// </summary>
        private void TabProdOpt1_RowChanged(object sender, DataRowChangeEventArgs e)
        {
        }

        /// <summary>
        /// Sets use_addopt on the product row to 1 when the option table holds at least one ADDOPT
        /// row for the code, otherwise 0. The code is escaped before it is placed in the SQL, and
        /// failures are ignored.
        /// </summary>
        public void SetHasProdOptPlus(string code)
        {
            try
            {
                var safeCode = MySql.Data.MySqlClient.MySqlHelper.EscapeString(code);
                var query = string.Format(@"update {0} set use_addopt = if( (select count(*) from {1} where type='ADDOPT' and code='{2}') > 0 , 1 , 0 ) where code = '{2}'", AppData.TB_Shop, AppData.TB_ShopOpt, safeCode);
                m.Execute(query, false, 1, 500, false);
            }
            catch (Exception)
            {
            }
        }

        public bool SaveData(string code)
        {
            code = code.Replace("templete_code:", "");
            CurrentCode = code;

            // Returns false without saving when the code is empty after the prefix is stripped.
            if (string.IsNullOrEmpty(CurrentCode)) return false;
            var retFlag = true;
            string ex = "";
            // Rows.Count still includes Deleted rows until changes are accepted, so a grid whose
            // rows were all deleted still goes on to save those deletions.
            if (ds.Tables[0].Rows.Count <= 0) return true;

            // Commits the open cell editor and the binding's current edit so that validation sees
            // the latest values.
            grid.FinishEditing();
            if (grid.DataSource != null) BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();

            // ex is appended to the exception text below: "1" for a validation failure, "2" for a
            // failed database update.
            if (hasError()) { retFlag = false; ex = "1"; }

            if (retFlag)
            {
                // Numbers the surviving rows in table order, which drag reordering changes. For
                // three rows with the middle one deleted, the others get rid 1 and 2.
                int rid = 0;
                ds.Tables[0].AsEnumerable()
                    .Where(o => o.RowState != DataRowState.Deleted)
                    .ToList()
                    .ForEach(o => { o["rid"] = ++rid; });
                // Rows added before a code was known take CurrentCode.
                try
                { ds.Tables[0].AsEnumerable().Where(o => string.IsNullOrEmpty(Convert.ToString(o["code"]))).ForEach(o => { o["code"] = CurrentCode; }); }
                catch (Exception)
                {
                }
                grid.FinishEditing();

                if (grid.DataSource != null) BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();

                //Delete된 Row는 Mysql 에서 Insert되는 양상이 있어 처리함.
                DeleteAddRow();
                // Stock sync runs only for product options in 일반용 mode, not for templates.
                if (AppData.User.OrderStock && _gridMode == TabOPTGridMode.일반용)
                    OrderStockProcess.StockRealSync(ds, TableName, ref syncList);
                retFlag = BeatGridUtils.UpdateDBGrid(grid, m, ds, TableName);
                if (!retFlag) ex = "2";
                if (syncList.Count > 0)
                    syncList.ToList().ForEach(o => OrderStockProcess.StockRealSync(m, o.Key, o.Value));
            }
            // Row errors set by hasError or by the update also fail the save.
            if (ds.HasErrors) retFlag = false;
            // Callers must handle this exception. A failed save never reaches the reload, so the
            // user's rows and error marks stay visible.
            if (!retFlag) throw new Exception($"추가구매 옵션 구성에 문제가 있습니다.\n에러 표시가 나타난 행을 수정 바랍니다.\n\n에러 아이콘에 마우스를 대면 자세한 에러 내용을 볼 수 있습니다.\n{ex}");

            if (retFlag)
            {
                // The reload replaces ds with the stored rows and clean row states.
                LoadData(CurrentCode);
            }
            return retFlag;
        }

        /// <summary>
        /// Added rows whose number is positive already exist in the database, as ChangeRow produces
        /// when it reinserts a moved row. Their numbers are deleted first: numbers 12 and 15 give
        /// "where number in (12,15)". If no Added row has a positive number, the list is empty, the
        /// query contains "in ()", and nothing runs. Errors are rethrown to SaveData's caller.
        /// </summary>
        private void DeleteAddRow()
        {
            try
            {
                using (var c = ds.Tables[TableName].GetChanges(DataRowState.Added))
                {
                    // GetChanges returns null when there are no Added rows.
                    if (c == null) return;
                    var query = String.Format(@"delete from {0} where number in ({1})", TableName, string.Join(",", c.AsEnumerable().Where(o => AppUtils.getInt(Convert.ToString(o["number"])) > 0).Select(o => Convert.ToString(o["number"])).ToArray()));
                    if (!query.Contains("in ()")) m.Execute(query, false, 1, 500, true);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region Event Handler

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            var newRow = AddOpt1Row("", "", 0, 0);
            // Opens the editor on column 2 of the new row so the user can type straight away.
            grid.StartEditing(newRow.Index, 2);
        }

        /// <summary>
        /// Adding a grid row adds a row to the bound DataTable as Added. It is unchecked, typed
        /// "ADDOPT", owned by CurrentCode, not sold out, dated today as yyyy-MM-dd, with rid 0
        /// until SaveData renumbers it.
        /// </summary>
        public Row AddOpt1Row(string opt1, string opt2, int stock, int price)
        {
            Row newRow = grid.Rows.Add();
            newRow["chk"] = false;
            newRow["type"] = "ADDOPT";
            newRow["code"] = CurrentCode;
            newRow["opt1"] = opt1;
            newRow["opt2"] = opt2;
            newRow["stock"] = stock;
            newRow["soldout"] = false;
            newRow["price"] = price;
            newRow["wdate"] = DateTime.Now.ToString("yyyy-MM-dd");
            newRow["rid"] = 0;
            if (AppData.User.ProgramVersion == "EMP LEADERS") newRow["leaders_price"] = 0;
            // The stock columns may have been removed in the constructor or SetGridMode. The first
            // missing column throws, and the remaining writes are skipped.
            try
            {
                newRow["stock_real"] = stock;
                newRow["stock_safe"] = 0;
                newRow["stock_buy"] = 0;
            }
            catch
            {
            }
            return newRow;
        }

        /// <summary>
        /// After confirmation, removes every row and saves at once, so the deletion reaches the
        /// database without a separate save.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("입력된 모든 옵션을 삭제하고 초기화 하시겠습니까?\n삭제 후 복구 할 수 없습니다.", "초기화 확인", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                BeatGridUtils.GridDeleteRowAll(grid);
                SaveData(CurrentCode);
            }
        }

        /// <summary>
        /// The button's text decides the direction: in one state every data row's check in column 1
        /// is set, in the other cleared, and the text and Tag swap. Row 0 is the header and is
        /// skipped.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            // Only the header row exists, so there is nothing to select.
            if (grid.Rows.Count - 1 < 1)
            {
                MessageBox.Show("전체 선택 할 옵션 정보가 없습니다.", "자료 없음");
                return;
            }
            var tsi = sender as ToolStripItem;
            if (tsi.Text.Equals("전체선택"))
            {
                tsi.Tag = 1;
                foreach (Row row in grid.Rows)
                    if (row.Index != 0)
                        grid.SetCellCheck(row.Index, 1, CheckEnum.Checked);
                tsi.Text = "선택해제";
            }
            else
            {
                tsi.Tag = 0;
                foreach (Row row in grid.Rows)
                    if (row.Index != 0)
                        grid.SetCellCheck(row.Index, 1, CheckEnum.Unchecked);
                tsi.Text = "전체선택";
            }
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            BeatGridUtils.GridDeleteRow(grid);
        }

        /// <summary>
        /// Clears old row errors first so messages do not pile up across saves. Each check then
        /// appends its message on a new line of RowError, so one row can carry several. Returns
        /// true if any check failed.
        /// </summary>
        private bool hasError()
        {
            ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted)
                .ToList()
                .ForEach(o =>
                             {
                                 o.RowError = "";
                             });
            var retFlag = false;
            if (AppData.User.OrderStock)
            {
                // SKU checks run only when the SKU column exists, that is, for OrderStock users.
                var chkSKU = ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).Where(o => string.IsNullOrEmpty(Convert.ToString(o["sku_code"]).Trim()));
                foreach (DataRow r in chkSKU)
                    r.RowError = string.Format("{0}\nSKU코드는 반드시 입력되어야 합니다.", r.RowError).Trim();
                if (chkSKU.Count() > 0) retFlag = true;
                // Groups by trimmed SKU. Two rows with blank SKUs also form a group, so they get
                // both the missing and the duplicate message.
                var groupSKU = ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).GroupBy(o => Convert.ToString(o["sku_code"]).Trim()).Where(o => o.Count() > 1);
                foreach (var g in groupSKU)
                    g.ToList().ForEach(o => { o.RowError = string.Format("{0}\n중복된 내용은 저장할 수 없습니다.", o.RowError).Trim(); });
                if (groupSKU.Count() > 0) retFlag = true;
            }
            var chkOpt1 = ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).Where(o => string.IsNullOrEmpty(Convert.ToString(o["opt1"]).Trim()));
            foreach (DataRow r in chkOpt1)
                r.RowError = string.Format("{0}\n구분명칭은 반드시 입력되어야 합니다.", r.RowError).Trim();
            if (chkOpt1.Count() > 0) retFlag = true;

            // The pattern matches a newline or "=" anywhere in the trimmed text.
            var chkOpt1Err = ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).Where(o => System.Text.RegularExpressions.Regex.IsMatch(Convert.ToString(o["opt1"]).Trim(), "\n|="));
            foreach (DataRow r in chkOpt1Err)
                r.RowError = string.Format("{0}\n구분명칭에 다음의 기호는 입력이 불가능합니다.(=,엔터)", r.RowError).Trim();
            if (chkOpt1Err.Count() > 0) retFlag = true;

            var chkOpt2 = ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).Where(o => string.IsNullOrEmpty(Convert.ToString(o["opt2"]).Trim()));
            foreach (DataRow r in chkOpt2)
                r.RowError = string.Format("{0}\n아이템명칭은 반드시 입력되어야 합니다.", r.RowError).Trim();
            if (chkOpt2.Count() > 0) retFlag = true;

            var chkOpt2Err = ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).Where(o => System.Text.RegularExpressions.Regex.IsMatch(Convert.ToString(o["opt2"]).Trim(), "\n|="));
            foreach (DataRow r in chkOpt2Err)
                r.RowError = string.Format("{0}\n아이템명칭에 다음의 기호는 입력이 불가능합니다.(=,엔터)", r.RowError).Trim();
            if (chkOpt2Err.Count() > 0) retFlag = true;

            // Duplicates are trimmed (opt1, opt2) pairs compared case-sensitively: " Red"/"L" and
            // "Red"/"L" are both flagged, but "red"/"L" is not.
            var chkOption = ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).GroupBy(o => new { opt1 = Convert.ToString(o["opt1"]).Trim(), opt2 = Convert.ToString(o["opt2"]).Trim() }).Where(o => o.Count() > 1);
            foreach (var g in chkOption)
                g.ToList().ForEach(o => { o.RowError = string.Format("{0}\n중복된 내용은 저장할 수 없습니다.", o.RowError).Trim(); });
            if (chkOption.Count() > 0) retFlag = true;

            return retFlag;
        }

        #endregion

        #region Preview

        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            // The preview opens only when the table has rows.
            if (ds.Tables[0].Rows.Count > 0)
            {
                using (var viewer = new TabProdOptPlusPreview())
                {
                    viewer.setData(ds);
                    viewer.ShowDialog(this);
                }
            }
        }

        #endregion

        /// <summary>
        /// GetChecked returns what identifies the rows checked in "chk", and those indexes are
        /// matched against the grid rows. Nothing is applied without a selection.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            var pks = BeatGridUtils.GetChecked(grid, "chk");
            if (pks.Length == 0)
            {
                MessageBox.Show("일괄 입력 하실 자료를 선택하여 주십시오.");
                return;
            }

            grid.Rows
                .Cast<Row>()
                .Where(o => pks.Contains(o.Index))
                .ToList()
                .ForEach(o => SetColumnData(o));
        }

        /// <summary>
        /// Blank text boxes leave their column unchanged. AI_soldout index 1 checks sold out, 2
        /// clears it, 0 skips. With stock_type at index 2 and "5" in the stock box, only stock_safe
        /// becomes 5.
        /// </summary>
        private void SetColumnData(Row row)
        {
            if (AI_soldout.SelectedIndex > 0)
                grid.SetCellCheck(row.Index, grid.Cols["soldout"].Index
                                          , AI_soldout.SelectedIndex == 1 ? CheckEnum.Checked : CheckEnum.Unchecked);
            if (!string.IsNullOrEmpty(AI_stock.Text))
            {
                var stock = AppUtils.getInt(AI_stock.Text);
                switch (stock_type.SelectedIndex)
                {
                    case 1:
                        row["stock_real"] = stock;
                        break;
                    case 2:
                        row["stock_safe"] = stock;
                        break;
                    default:
                        row["stock"] = stock;
                        break;
                }
            }
            if (!string.IsNullOrEmpty(AI_price.Text))
            {
                var price = AppUtils.getInt(AI_price.Text);
                row["price"] = price;
            }
            if (!string.IsNullOrEmpty(AI_weight.Text))
            {
                var weight = AppUtils.getInt(AI_weight.Text);
                row["weight"] = weight;
            }
        }

        /// <summary>
        /// Wired to both the price and the stock box, so Enter in either runs the batch apply.
        /// </summary>
        private void AI_price_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) toolStripButton1_Click(null, null);
        }

        /// <summary>
        /// Hides both buttons on the top panel, template and option import, for hosts that should
        /// not offer them.
        /// </summary>
        public void SetHideBt()
        {
            tplOptPlusBt.Visible = false;
            getProdOptSearchBt.Visible = false;
        }
        /// <summary>
        /// Without a code, opens the template manager as a fixed dialog, loaded for ADDOPT with an
        /// empty code. With a code, opens TabProdTemplateMode for it instead. Both receive this
        /// control.
        /// </summary>
        private void tplOptPlusBt_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(CurrentCode))
            {
                using (var openTplMng = new TabProdTemplate(this))
                {
                    openTplMng.StartPosition = FormStartPosition.CenterParent;
                    openTplMng.MinimizeBox = false;
                    openTplMng.MaximizeBox = false;
                    openTplMng.SizeGripStyle = SizeGripStyle.Hide;
                    openTplMng.FormBorderStyle = FormBorderStyle.FixedDialog;
                    openTplMng.CurrentCode = "";
                    openTplMng.CurrentType = "ADDOPT";
                    openTplMng.LoadData();
                    openTplMng.ShowDialog(this);
                }

            }
            else
            {
                using (var openTplMng = new TabProdTemplateMode(this))
                {
                    openTplMng.CurrentCode = CurrentCode;
                    openTplMng.CurrentType = "ADDOPT";
                    openTplMng.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// The instance named "tabProdOptPlus1" loads the chosen product's ADDOPT rows directly.
        /// Other instances first read its option type from the shop table, and LoadOptData2 acts
        /// only when that type is "ADDOPT". Exceptions, including a product without a shop row, are
        /// swallowed.
        /// </summary>
        private void getProdOptSearchBt_Click(object sender, EventArgs e)
        {
            try
            {
                using (var viewer = new ProdSearchDialog())
                {
                    if (viewer.ShowDialog(this) == DialogResult.OK)
                    {
                        string viewCode = Convert.ToString(viewer.CurrentRow["code"]);
                        if (Name.ToString() == "tabProdOptPlus1")
                        {
                            LoadOptData2("ADDOPT", viewCode, "", "");
                        }
                        else
                        {
                            string query = string.Format("select opt_type,opt_data,opt_type_select from {0} where code='{1}'", AppData.TB_Shop, MySql.Data.MySqlClient.MySqlHelper.EscapeString(viewCode));
                            DataRow dr = m.GetDataSet(query, AppData.TB_Shop).Tables[0].Rows[0];
                            LoadOptData2(Convert.ToString(dr["opt_type"]), viewCode, Convert.ToString(dr["opt_data"]), Convert.ToString(dr["opt_type_select"]));

                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads the source product's options in 일반용 mode and rewrites their code to CurrentCode,
        /// so the copies belong to the product being edited. It then appends them through
        /// LoadData(code, DataSet).
        /// </summary>
        private void LoadOptData2(string opt_type, string code, string opt_data, string opt_type_select)
        {
            try
            {
                DataSet ds2 = new DataSet();
                if (opt_type == "ADDOPT")
                {
                    ds2 = ProdProcess.getOptDataToType(m, code, opt_type, TabOPTGridMode.일반용, TabOPTMode.기본, null, null);
                    ds2.Tables[0].AsEnumerable().ToList().ForEach(o => { o["code"] = CurrentCode; });
                    LoadData(CurrentCode, ds2);
                }
            }
            catch (Exception)
            {
            }
        }

        #region 드래그앤드롭 정렬

        /// <summary>
        /// Shared by the three mouse handlers. MouseDown arms checkDrag and records the row and
        /// point, MouseMove sets dragging once the pointer moves far enough, and MouseUp performs
        /// the move and resets both flags.
        /// </summary>
        private DRAGINFO m_DragInfo;
        /// <summary>
        /// The distance is |dx| + |dy|: moving 3 right and 2 down (5) is ignored, while 3 and 3 (6)
        /// starts a drag.
        /// </summary>
        private const int DRAGTOL = 5;

        /// <summary>
        /// DataRowViews of the source and target rows from the last drop.
        /// </summary>
        private DataRowView srcRow { get; set; }
        private DataRowView decRow { get; set; }


        /// <summary>
        /// Every press first disarms the drag, so only a left press on a data cell outside the
        /// fixed column arms a new one.
        /// </summary>
        private void grid_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                m_DragInfo.checkDrag = false;
                if (e.Button != MouseButtons.Left) return;

                //이미 드래그중이면 무시
                if (m_DragInfo.dragging) return;

                //타이틀영역 밑에서만 끌 수 있음.
                if (grid.MouseRow < grid.Rows.Fixed) return;

                //드래그로 변경할 수 없는 위치는 무시
                if (NoDropHere()) return;

                m_DragInfo.row = grid.Row;
                m_DragInfo.mouseDown = new Point(e.X, e.Y);
                m_DragInfo.checkDrag = true;
                return;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// True over the header row or the fixed number column, the only places a drag may not
        /// start or end. An exception counts as allowed.
        /// </summary>
        private bool NoDropHere()
        {
            try
            {
                if (grid.MouseRow < grid.Rows.Fixed) return true;
                if (grid.MouseCol < grid.Cols.Fixed) return true;
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Only the cursor changes during the drag; the row itself moves on mouse up.
        /// </summary>
        private void grid_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                //마우스왼쪽버튼이 눌러접 서 move가 아니면 무시
                if (!m_DragInfo.checkDrag) return;
                if (e.Button != MouseButtons.Left) return;

                //마우스가 조금 움직인 것은 무시
                if ((Math.Abs(e.X - m_DragInfo.mouseDown.X)
                     + Math.Abs(e.Y - m_DragInfo.mouseDown.Y))
                        <= DRAGTOL)
                    return;

                //드래그시작
                m_DragInfo.dragging = true;
                grid.Cursor = Cursors.SizeAll;

                //드래그로 변경할 수 없는 위치는 모양을 바꾼다.
                Cursor cr = NoDropHere()
                                ? Cursors.No
                                : Cursors.SizeAll;

                if (cr != grid.Cursor) grid.Cursor = cr;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The target is the grid's current row at release. Both rows are mapped to indexes in the
        /// underlying DataTable, so the move follows table order, not view order.
        /// </summary>
        private void grid_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                m_DragInfo.checkDrag = false;
                if (!m_DragInfo.dragging) return;

                //드래그가 종료됨
                m_DragInfo.dragging = false;
                // Clears any style left on the dragged row's number cell.
                grid.SetCellStyle(m_DragInfo.row, 0, (CellStyle)null);
                grid.Cursor = Cursors.Default;

                //드래그로 변경할 수 없는 위치는 무시
                if (NoDropHere()) return;

                int r = grid.Row;
                srcRow = grid.Rows[m_DragInfo.row].DataSource as DataRowView;
                int srci = srcRow.DataView.Table.Rows.IndexOf(srcRow.Row);

                decRow = grid.Rows[grid.Row].DataSource as DataRowView;
                int deci = decRow.DataView.Table.Rows.IndexOf(decRow.Row);
                // Dropping a row onto itself changes nothing.
                if (!srci.Equals(deci)) ChangeRow(srcRow.Row, deci);


                //드래그한 Row를 선택표시, 스크롤바 표시위치 변경
                grid.Select(r, 1, true);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 기본 Row 위치 변경을 수행합니다.
        /// </summary>
        /// <param name="selectedRow">이동시킬 Row</param>
        /// <param name="chage">이동 위치</param>
        private void ChangeRow(DataRow selectedRow, int chage) // source, destination
        {
            // Rows.Remove drops the original outright, with no Deleted state, and the copy enters
            // as Added with the same number. That is why DeleteAddRow later removes that number
            // from the database before the insert. Indexes shift after the removal: of rows 0–3,
            // moving 1 to 3 puts it last, while moving 3 to 1 puts it before the old row 1.
            try
            {
                var row = ds.Tables[0].NewRow();
                row.ItemArray = selectedRow.ItemArray;
                ds.Tables[0].Rows.Remove(selectedRow);
                ds.Tables[0].Rows.InsertAt(row, chage);
            }
            catch
            {
            }
        }

        #endregion

        /// <summary>
        /// Column 0 shows 1-based numbers: with one fixed row, grid row 1 shows "1". A row is drawn
        /// red when soldout reads "1" or stock is 0 or below. If stock cannot be converted, the
        /// catch leaves the default style.
        /// </summary>
        private void grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            var grid = sender as C1FlexGrid;

            try
            {
                if (e.Row >= grid.Rows.Fixed && e.Col == grid.Cols.Fixed - 1)
                    e.Text = (e.Row - grid.Rows.Fixed + 1).ToString();
                if (e.Row >= grid.Rows.Fixed)
                {
                    if (grid.Rows[e.Row]["soldout"].ToString().Equals("1") ||
                        Convert.ToInt32(grid.Rows[e.Row]["stock"]) <= 0)
                        e.Style = grid.Styles["RedNormal"];
                    else
                        e.Style = grid.Styles["Black"];
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces the tooltip only when the row error contains "Duplicate". Other messages, such
        /// as those from hasError, are shown as they are.
        /// </summary>
        private void grid_GetRowErrorInfo(object sender, GetErrorInfoEventArgs e)
        {
            try
            {
                if (grid.Rows[e.Row].DataSource == null) return;
                var dataRowView = grid.Rows[e.Row].DataSource as DataRowView;
                if (dataRowView.Row.RowError.Contains("Duplicate"))
                    e.ErrorText = "이미 존재하는 옵션 데이터 입니다. 중복된 내용은 저장할 수 없습니다.";
            }
            catch
            {
            }
        }

        #region dragndrop helper

        /// <summary>
        /// A struct held in a field, so the handlers update m_DragInfo in place and no copy is
        /// made.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct DRAGINFO
        {
            public int row;
            public bool checkDrag;
            public bool dragging;
            public Point mouseDown;
        }; //struct

        #endregion

        /// <summary>
        /// A notice dialog may be shown first, depending on LimitedAlert.CheckOpen. Then every row
        /// with a blank SKU gets its own code from GetAutoSKUCode, one call per row. An exception
        /// ends the loop, and rows already filled keep their codes.
        /// </summary>
        private void autoSkuBt_Click(object sender, EventArgs e)
        {
            if (LimitedAlert.CheckOpen("PJE20150923-1"))
            {
                using (var viewer = new LimitedAlert("PJE20150923-1", "SKU코드 자동생성", "비어있는 SKU코드만 자동생성 됩니다."))
                {
                    viewer.ShowDialog(this);
                }
            }
            try
            {
                var autoCode = "";
                grid.Rows
                    .Cast<Row>()
                    .Where(o => string.IsNullOrEmpty(Convert.ToString(o["sku_code"]).Trim()))
                    .ToList()
                    .ForEach(o =>
                    {
                        autoCode = ProdProcess.GetAutoSKUCode(m, "S");
                        o["sku_code"] = autoCode;
                    });
            }
            catch
            {
            }
        }
    }
}
