/*
 * Edits the option rows of one product code or template in a bound grid, where each row has an
 * opt1/opt2 pair with stock, price, sold-out flag, weight and, depending on the user, SKU and
 * stock columns. The two LoadData overloads and LoadData2 fill the grid: from the database through
 * ProdProcess, from a template DataSet, or by copying the 일반용 options into a 템플릿용 set. SaveData
 * validates with hasError, renumbers rid, fills empty codes, removes re-added rows with
 * DeleteAddRow, writes through BeatGridUtils.UpdateDBGrid and then reloads. SetGridMode picks
 * TableName, which every load binds to, so it has to be called before loading. The user flags
 * OrderStock, isSingle and ProgramVersion decide in the constructor which columns exist, and later
 * code tests the same flags before writing those columns. Toolbar handlers add, delete and
 * bulk-edit rows and open dialogs, and the mouse handlers move a row by dragging it.
 */
using CommonData;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using CommonLib;
using MySql.Data.MySqlClient;
using C1.Win.C1FlexGrid;
using MySql.Data.Types;
using EMP.Properties;
namespace EMP.Common.Detail {
    /// <summary>
    /// 옵션 구성 (HTML)
    /// </summary>
    public partial class TabProdOpt4 : UserControl {
        /// <summary>
        /// Backing field for optMode. Every load passes it to ProdProcess.getOptDataToType.
        /// </summary>
        private TabOPTMode _optMode;
        private BeatMysql _m;
        /// <summary>
        /// Created on first use with the user's production connection, and server errors go to
        /// AppData.ShowServerError. Dispose releases it only if it was ever created.
        /// </summary>
        private BeatMysql m {
            get {
                if (_m == null) {
                    _m = new BeatMysql(AppData.User.UserConnProd, new BeatMysql.MysqlErrorAlert(AppData.ShowServerError));
                }
                return _m;
            }
        }

        public TabOPTMode optMode {
            get {
                return _optMode;
            }
            // TableName is reset to TB_ShopOpt only in 일반용 mode, so setting optMode never undoes
            // the template table chosen by SetGridMode.
            set {
                _optMode = value;
                if (_gridMode == TabOPTGridMode.일반용) {
                    TableName = AppData.TB_ShopOpt;
                }
            }
        }
        /// <summary>
        /// Has the same signature as AddOpt1Row.
        /// </summary>
        public delegate Row AddOpt1RowFunc(string opt1, string opt2, string opt3, int stock, int price);
        /// <summary>
        /// Replaced on every load. SaveData, hasError and ChangeRow work on Tables[0], while
        /// binding and the update use TableName.
        /// </summary>
        public DataSet ds { get; set; }
        /// <summary>
        /// LoadData and SaveData strip the "templete_code:" prefix before storing it. New rows take
        /// it as their code, and SaveData writes it into rows whose code is empty.
        /// </summary>
        public string CurrentCode { get; set; }
        public string CurrentType { get; set; }
        /// <summary>
        /// Set from the image dialog's Editing flag after that dialog closes.
        /// </summary>
        public bool Editing { get; set; }
        /// <summary>
        /// Used as the grid's data member and as the table that DeleteAddRow and UpdateDBGrid write
        /// to.
        /// </summary>
        private string TableName { get; set; }

        /// <summary>
        /// The drag source and drop target row views, set in grid_MouseUp just before ChangeRow.
        /// </summary>
        private DataRowView srcRow { get; set; }
        private DataRowView decRow { get; set; }

        private bool _isInsertMode;
        /// <summary>
        /// When true, SaveData marks every live row Added so that the whole set is inserted.
        /// </summary>
        public bool isInsertMode 
        { 
            get { return _isInsertMode; }
            set
            {
                _isInsertMode = value;
                // The image button is hidden while in insert mode.
                toolStripButton1.Visible = !value;
            }
        }


        TabOPTGridMode _gridMode = TabOPTGridMode.일반용;
        /// <summary>
        /// SaveData passes it by ref to StockRealSync before the grid update, then replays each
        /// key/value pair through StockRealSync(m, key, value) after the update.
        /// </summary>
        Dictionary<string, string> syncList = new Dictionary<string, string>();
        /// <summary>
        /// A drag starts only after the pointer moves more than this many pixels, counted as |dx| +
        /// |dy|. For example, 3 right and 3 down gives 6, which starts a drag, while 2 and 3 gives
        /// 5, which does not.
        /// </summary>
        private const int DRAGTOL = 5;
        /// <summary>
        /// Shared by MouseDown, MouseMove and MouseUp: the armed flag checkDrag, the dragging flag,
        /// the source row and the press point.
        /// </summary>
        private DRAGINFO m_DragInfo;

        private IContainer components;
        private ToolStrip toolStrip2;
        private ToolStripButton toolStripButton5;
        private ToolStripButton toolStripButton4;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButton2;
        private Panel panel1;
        private ToolStripButton toolStripButton6;
        private ToolStripTextBox opt_name1;
        private ToolStripTextBox opt_name2;
        private ToolStripLabel toolStripLabel5;
        private ToolStripLabel toolStripLabel6;
        private ToolStripComboBox AI_soldout;
        private ToolStripTextBox AI_stock;
        private ToolStripButton toolStripButton3;
        private ToolStripTextBox opt_name3;
        private ToolStripLabel toolStripLabel1;
        private ToolStripLabel toolStripLabel2;
        private ToolStripTextBox AI_price;
        private ToolStripLabel toolStripLabel3;
        private ToolStripLabel toolStripLabel4;
        private ToolStripTextBox AI_weight;
        private ToolStripLabel toolStripLabel8;
        private BeatGrid grid;
        private ToolStripButton toolStripButton1;
        private ToolStripComboBox stock_type;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton autoSkuBt;

        public TabProdOpt4() {
            InitializeComponent();
            Editing = false;

            // Column 0 is a narrow fixed header column, and grid_OwnerDrawCell writes row numbers
            // into it. Row 0 is the caption row, which is why loops elsewhere skip index 0.
            BeatGridUtils.SetCommonGridStyle(grid,true);
            BeatGridUtils.SetGridAutoComplete(grid);
            grid.Cols[0].Width = 16;
            grid.Cols.Fixed = 1;
            grid.Rows.Fixed = 1;
            grid.ShowErrors = true;
            grid.ShowCursor = true;
            // SKU generation is offered only to OrderStock users.
            autoSkuBt.Visible = AppData.User.OrderStock;
            if (AppData.User.OrderStock) {
                // Order matters: SetColumnData maps index 1 to stock_real, index 2 to stock_safe
                // and anything else to stock. Without OrderStock only index 0 exists, so the bulk
                // stock value always goes to stock.
                stock_type.Items.AddRange(new object[] { "판매수량", "실재고", "안전재고" });
            } else {
                stock_type.Items.AddRange(new object[] { "판매수량" });
                // Without OrderStock, sku_code is kept only for isSingle users, and the three
                // stock columns are dropped.
                if (!AppData.User.isSingle)
                {
                    grid.Cols.Remove("sku_code");
                }
              
                grid.Cols.Remove("stock_safe");
                grid.Cols.Remove("stock_real");
                grid.Cols.Remove("stock_buy");
            }

            // leaders_price exists only for the "EMP LEADERS" version, and AddOpt1Row tests the
            // same string before writing it.
            if (AppData.User.ProgramVersion != "EMP LEADERS")
            {
                grid.Cols.Remove("leaders_price");
            }

            // Leaves only the caption row until data is bound.
            grid.Rows.Count = 1;
            grid.DrawMode = DrawModeEnum.OwnerDraw;
            grid.SelectionMode = SelectionModeEnum.Row;
            grid.DragMode = DragModeEnum.AutomaticMove;
            grid.ScrollBars = ScrollBars.Both;
            grid.FocusRect = FocusRectEnum.Heavy;
            grid.ExtendLastCol = true;
            grid.AllowMerging = AllowMergingEnum.None;
            grid.AllowResizing = AllowResizingEnum.Columns;
            grid.AllowEditing = true;
            // The grid's own clipboard copy is off; BeatGrid_KeyDown handles Ctrl+C, Ctrl+X and
            // Ctrl+V instead.
            grid.ClipboardCopyMode = ClipboardCopyModeEnum.None;
            grid.KeyActionTab = KeyActionEnum.MoveAcross;
            grid.KeyActionEnter = KeyActionEnum.MoveDown;
            // Index 0 of AI_soldout (변경안함) makes SetColumnData leave soldout unchanged.
            AI_soldout.SelectedIndex = 0;
            stock_type.SelectedIndex = 0;

            grid.KeyDown += new KeyEventHandler(BeatGrid_KeyDown);
            // Default table and type until SetGridMode or optMode changes them.
            TableName = AppData.TB_ShopOpt;
            CurrentType = "SELECT";

        }

        public void SetGridMode(TabOPTGridMode gridMode) {
            // Any mode other than 일반용 switches to the template table. OrderStock users also lose
            // the stock columns and stock choices here, because the constructor dropped them only
            // for other users.
            _gridMode = gridMode;

            if (_gridMode != TabOPTGridMode.일반용) {
                TableName = AppData.TB_ShopTplDetail;
                if (AppData.User.OrderStock) {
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
        /// Ctrl+C copies the current cell's value or, for a multi-cell selection, the selection's
        /// Clip text. Ctrl+X and Ctrl+V act only on a single cell in an editable column: cut copies
        /// and then blanks the cell, paste writes the clipboard text. Other keys and multi-cell cut
        /// or paste fall through to the grid.
        /// </summary>
        void BeatGrid_KeyDown(object sender, KeyEventArgs e) {
            try {
                var _grid = sender as C1FlexGrid;

                if (e.Control && e.KeyCode == Keys.C) {
                    try {
                        if (_grid.Selection.IsSingleCell) {
                            // An empty cell converts to an empty string, which Clipboard.SetText
                            // rejects with an exception; the inner catch absorbs it.
                            Clipboard.SetText(Convert.ToString(_grid.GetData(_grid.Row, _grid.Col)));
                        } else {
                            Clipboard.SetText(_grid.Clip);
                        }
                    } catch (Exception) { }
                    // Marked handled even if the copy failed, so the grid never runs its own copy.
                    e.Handled = true;
                } else if (e.Control && e.KeyCode == Keys.X) {
                    try {
                        if (_grid.Cols[_grid.Col].AllowEditing) {
                            if (_grid.Selection.IsSingleCell) {
                                Clipboard.SetText(Convert.ToString(_grid.GetData(_grid.Row, _grid.Col)));
                                _grid.SetData(_grid.Row, _grid.Col, string.Empty);
                                e.Handled = true;
                            }
                        }
                    } catch (Exception) { }
                } else if (e.Control && e.KeyCode == Keys.V) {
                    try {
                        if (_grid.Cols[_grid.Col].AllowEditing) {
                            if (_grid.Selection.IsSingleCell) {
                                _grid.SetData(_grid.Row, _grid.Col, Clipboard.GetText());
                                e.Handled = true;
                            }
                        }
                    } catch (Exception) { }
                    return;
                }
            } catch (Exception) { }
        }

        /// <summary>
        /// Loads with type "SELECT" and the current grid and option modes, then binds the grid to
        /// TableName.
        /// </summary>
        public void LoadData(string code, SiteIdData siteIdData = null) {
            code = code.Replace("templete_code:", "");
            CurrentCode = code;
            ds = ProdProcess.getOptDataToType(m, CurrentCode, "SELECT", _gridMode, optMode, siteIdData);
            // Each load creates a new DataSet, so the handler is attached to that new table.
            ds.Tables[0].RowChanged += new DataRowChangeEventHandler(TabProdOpt4_RowChanged);
            // Accepting here makes the loaded rows Unchanged. Later edits then show up as Modified
            // with an Original version, which TabProdOpt4_RowChanged and SaveData's GetChanges
            // rely on.
            ds.AcceptChanges();
            grid.SetDataBinding(ds, TableName, true);
           
            try {
                // The captions come from the last grid row. With no data rows this is the caption
                // row at index 0, and any exception keeps the current captions.
                string misc1 = Convert.ToString(grid.Rows[grid.Rows.Count - 1]["misc1"]);
                string misc2 = Convert.ToString(grid.Rows[grid.Rows.Count - 1]["misc2"]);

                opt_name1.Text = (string.IsNullOrEmpty(misc1) ? "구분1" : misc1);
                opt_name2.Text = (string.IsNullOrEmpty(misc2) ? "구분2" : misc2);
            } catch (Exception) {
                
            }
        }

        /// <summary>
        /// Does not rebind. It clears the grid and adds one grid row per template row through
        /// AddOpt1Row, then overwrites that row's defaults with the template values.
        /// </summary>
        public void LoadData(string code, DataSet tplDataSet) {
            try {
                CurrentCode = code;
                BeatGridUtils.GridDeleteRowAll(grid);

            
                // Repainting is paused while rows are added one by one and resumed after the loop.
                grid.SetRedraw(false);
                tplDataSet.Tables[0].BeginLoadData();

                foreach (DataRow row in tplDataSet.Tables[0].Rows) {
                    Row addRow = AddOpt1Row("", "", "", 0, 0);
                 
                    addRow["code"] = row["code"];
                    addRow["opt1"] = row["opt1"];
                    addRow["opt2"] = row["opt2"];
                    addRow["stock"] = row["stock"];
                    addRow["soldout"] = row["soldout"];
                    addRow["price"] = row["price"];
                    addRow["barcode_user"] = row["barcode_user"];
                    addRow["manage_code"] = row["manage_code"];
                    addRow["misc1"] = row["misc1"];
                    addRow["misc2"] = row["misc2"];
                    addRow["weight"] = row["weight"];
                    if (AppData.User.isSingle || AppData.User.OrderStock)
                    {
                        // Falls back to an empty SKU when the template table has no sku_code
                        // column.
                        addRow["sku_code"] = row.Table.Columns.Contains("sku_code")? row["sku_code"] : "";
                    }
                    if (AppData.User.OrderStock)
                    {
                        // If the template lacks stock_real or stock_safe, the indexer throws and
                        // the catch fills in stock_real from stock, safe stock 0 and stock_buy 0,
                        // each only if the grid has that column. For example, a template row with
                        // stock 7 gives stock_real 7.
                        try {
                            addRow["stock_real"] = row["stock_real"];
                            addRow["stock_safe"] = row["stock_safe"];
                            addRow["stock_buy"] = 0;
                        }
                        catch {
                            if (addRow.Grid.Cols.Contains("stock_real"))
                            {
                                addRow["stock_real"] = row["stock"];
                            }

                            if (addRow.Grid.Cols.Contains("stock_safe")) {
                                addRow["stock_safe"] = 0;
                            }

                            if (addRow.Grid.Cols.Contains("stock_buy"))
                            {
                                addRow["stock_buy"] = 0;
                            }
                        }
                    }
                }
                tplDataSet.Tables[0].EndLoadData();
                grid.SetRedraw(true);
            } catch {
                
            }

            try {
                // Here the captions are taken from the first data row, index 1.
                string misc1 = Convert.ToString(grid.Rows[1]["misc1"]);
                string misc2 = Convert.ToString(grid.Rows[1]["misc2"]);

                opt_name1.Text = (string.IsNullOrEmpty(misc1) ? "구분1" : misc1);
                opt_name2.Text = (string.IsNullOrEmpty(misc2) ? "구분2" : misc2);
            } catch (Exception) { }
            
        }

        public void LoadData2(string code)
        {
            // Copies the 일반용 options of the code into the 템플릿용 set. The template rows stay in ds
            // as Deleted, and the copies are added as new rows, so a later save deletes the former
            // and inserts the latter.
            CurrentCode = code;
            DataSet monitor_ds = ProdProcess.getOptDataToType(m, CurrentCode, "SELECT", TabOPTGridMode.일반용, optMode);
            // Blanking code leaves SaveData to write CurrentCode into every copied row.
            monitor_ds.Tables[0].AsEnumerable().ToList().ForEach(o => o["code"] = "");

            ds = ProdProcess.getOptDataToType(m, CurrentCode, "SELECT", TabOPTGridMode.템플릿용, optMode);
            ds.Tables[0].AsEnumerable().ToList().ForEach(o => o["code"] = "");
            // The existing template rows are marked deleted in ds before the general rows are
            // appended to ds, so the grid ends up showing only copies of the general options.
            BeatGridUtils.GridDeleteRowAll(grid);
            ds.Tables[0].AsEnumerable().ToList().ForEach(o => o.Delete());

            ds.Tables[0].BeginLoadData();
            // Every copied row gets this one timestamp as wdate.
            MySqlDateTime now = new MySqlDateTime(DateTime.Now);
            foreach (DataRow row in monitor_ds.Tables[0].Rows)
            {
                DataRow addRow = ds.Tables[0].NewRow();
                addRow["chk"] = false;
                addRow["type"] = row["type"];
                // sku_code is copied only when the constructor kept that column for the user.
                if (AppData.User.OrderStock || AppData.User.isSingle) {
                    addRow["sku_code"] = row["sku_code"];
                }
                addRow["code"] = row["code"];
                addRow["opt1"] = row["opt1"];
                addRow["opt2"] = row["opt2"];
                addRow["stock"] = row["stock"];
                addRow["soldout"] = row["soldout"];
                addRow["price"] = row["price"];
                addRow["misc1"] = row["misc1"];
                addRow["misc2"] = row["misc2"];
                addRow["wdate"] = now;
                addRow["weight"] = row["weight"];
                addRow["manage_code"] = row["manage_code"];
                addRow["barcode_user"] = row["barcode_user"];

                ds.Tables[0].Rows.Add(addRow);
            }
            ds.Tables[0].EndLoadData();
            // No AcceptChanges before binding, so the Added and Deleted states survive until
            // SaveData.
            grid.SetDataBinding(ds, TableName, true);

            try
            {
                string misc1 = Convert.ToString(grid.Rows[1]["misc1"]);
                string misc2 = Convert.ToString(grid.Rows[1]["misc2"]);
                // Unlike the other loads, this one also sets the third caption from misc3.
                string misc3 = Convert.ToString(grid.Rows[1]["misc3"]);

                opt_name1.Text = (string.IsNullOrEmpty(misc1) ? "구분1" : misc1);
                opt_name2.Text = (string.IsNullOrEmpty(misc2) ? "구분2" : misc2);
                opt_name3.Text = (string.IsNullOrEmpty(misc3) ? "구분3" : misc3);
            }
            catch (Exception) { }
        }


        private void TabProdOpt4_RowChanged(object sender, DataRowChangeEventArgs e) {
            // Only edits of rows that already existed are tracked. Added rows have no Original
            // version to compare against.
            if (e.Row.RowState.ToString() != "Modified")
            {
                return;
            }

            bool isChanged = false;
            // The fields whose change marks a SKU. Other columns, such as weight, are not
            // compared.
            string[] rowInfo = { "sku_code", "opt1", "opt2", "opt3", "price", "soldout", "stock" };
            string oriText = "";
            string curText = "";

            // A SKU already recorded is skipped, so each sku_code is added to the dictionary at
            // most once.
            if (AppData.changedSingleDic != null && AppData.changedSingleDic.ContainsKey(Convert.ToString(e.Row["sku_code"]))) return;

            try
            {
                // Rows without a SKU are never recorded.
                if (Convert.ToString(e.Row["sku_code"]) == "") return;

                foreach (string fieldName in rowInfo)
                {
                    // Values are compared as trimmed text. For example, price 1000 changed to 1200
                    // records the row's sku_code, and "Red" changed to "Red " does not.
                    oriText = Convert.ToString(e.Row[fieldName, DataRowVersion.Original]).Trim();
                    curText = Convert.ToString(e.Row[fieldName, DataRowVersion.Current]).Trim();
                    if (!isChanged)
                    {
                        if (!oriText.Equals(curText))
                        {
                            isChanged = true;
                            AppData.changedSingleDic.Add(Convert.ToString(e.Row["sku_code"]), "sku_code");
                            break;
                        }
                    }
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Returns false only when the code is empty. Every other failure throws: no live rows,
        /// validation errors (msg "1"), a failed update (msg "2") or row errors. On success it
        /// reloads from the database and returns true.
        /// </summary>
        public bool SaveData(string code, SiteIdData siteIdData = null) {
            code = code.Replace("templete_code:", "");
            CurrentCode = code;
            bool result = true;
            string msg = "";



            if (string.IsNullOrEmpty(CurrentCode)) {
                return false;
            }
            //선택형- 독립형 옵션 개수
            int opt_count = ds.Tables[0].Rows.Cast<DataRow>().Where(o => o.RowState != DataRowState.Deleted).Count();

            if (opt_count <= 0)
            {
                throw new Exception("선택형- 독립형 옵션이 없습니다. 옵션을 입력하세요");
            }

            // Pending cell edits and the binding's current edit are committed first; otherwise
            // the last typed value would not be in ds when it is checked and changes are collected.
            grid.FinishEditing();
            if (grid.DataSource != null) {
                ((CurrencyManager)(this.BindingContext[grid.DataSource, grid.DataMember])).EndCurrentEdit();
            }

            // hasError also leaves a RowError on each offending row, which the grid shows as an
            // error icon.
            if (hasError()) {
                result = false;
                msg = "1";
            }

            if(result)
            {
                // rid is renumbered 1..n in the table's current order, so the order set by
                // dragging is what gets saved. For example, three live rows get 1, 2 and 3.
                int i = 0;
                ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).ToList().ForEach(o =>
                {
                    if (isInsertMode && o.RowState != DataRowState.Added)
                    {
                        // In insert mode, Modified rows are accepted first because
                        // DataRow.SetAdded accepts only Unchanged rows.
                        if (o.RowState == DataRowState.Modified) o.AcceptChanges();
                        o.SetAdded();
                    }
                    o["rid"] = ++i;
                });

                try {
                    // Fills in the code for rows that have none, such as those copied by
                    // LoadData2.
                    foreach (DataRow drow in ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted && string.IsNullOrEmpty(Convert.ToString(o["code"])))) {
                        drow["code"] = CurrentCode;
                    }

                } catch (Exception) { }

                // Runs before the update, so the database rows whose number belongs to a row now
                // marked Added are removed and then inserted again, not duplicated.
                DeleteAddRow();

                if (siteIdData == null) {
                    // Stock sync runs only for OrderStock users in 일반용 mode and only when no site
                    // is given.
                    if (AppData.User.OrderStock && _gridMode == TabOPTGridMode.일반용){
                        OrderStockProcess.StockRealSync(ds,TableName, ref syncList);
                    }
                  
                    result = BeatGridUtils.UpdateDBGrid(grid, m, ds, TableName);

                    if (!result) { msg = "2";} //옵션정보 저장실패

                    if (syncList.Count > 0)
                    {
                        syncList.ToList().ForEach(o => {
                            OrderStockProcess.StockRealSync(m, o.Key, o.Value);
                        });
                    }
                }
                else {
                    (ds.Tables[TableName].GetChanges(DataRowState.Added | DataRowState.Modified) ?? ds.Tables[TableName].Clone()).Rows.Cast<DataRow>().Where(o => o.RowState != DataRowState.Deleted).ToList().ForEach(o => {
                        // With a site, the grid is not written. For each added or modified row, a
                        // stock_real different from its original value is sent to StockRealUpdate
                        // for that row's SKU and site. An added row has no original version, so it
                        // compares against "", and Clone supplies an empty table when there are no
                        // changes.
                        string oriSafeStock = o.HasVersion(DataRowVersion.Original) ? o["stock_real", DataRowVersion.Original].ToString().Trim() : "";
                        string curSafeStock = o["stock_real", DataRowVersion.Current].ToString().Trim();
                        if (!oriSafeStock.Equals(curSafeStock)) {
                            OrderStockProcess.StockRealUpdate(m, o["sku_code"].ToString(),curSafeStock, siteIdData.site_code, siteIdData.site_id);
                        }
                    });
                }
            }

           

            // Row errors from hasError or from the update replace msg with their distinct texts
            // joined by commas.
            if (ds.HasErrors) {
                msg = string.Join(",", ds.Tables[0].AsEnumerable().Where(o => o.HasErrors).Select(o => o.RowError).Distinct().ToArray());
                result = false;
            }


            // Callers must catch this exception; the message ends with msg.
            if (!result) {
                throw new Exception(string.Format("선택 옵션 구성에 문제가 있습니다.\n에러 표시가 나타난 행을 수정 바랍니다.\n\n에러 아이콘에 마우스를 대면 자세한 에러 내용을 볼 수 있습니다.\n{0}",msg));
            }


            if (result) {
                // Reloading replaces ds, rebinds the grid and accepts the saved state.
                LoadData(CurrentCode);
            }

            return result;
        }

        /// <summary>
        /// Builds "delete from TableName where number in (...)" from the Added rows whose number
        /// parses to more than 0. For example, numbers 12 and 15 give "in (12,15)". New rows with
        /// no number are left out, and if none remain, the "in ()" text skips the call. GetChanges
        /// returns null when there are no Added rows. Exceptions go up to SaveData.
        /// </summary>
        private void DeleteAddRow() {
            try
            {
                using (DataTable dt = ds.Tables[TableName].GetChanges(DataRowState.Added))
                {
                    if (dt == null) return;
                    string query = string.Format("delete from {0} where number in ({1})",
                                                  TableName,
                                                  string.Join(",", dt.AsEnumerable().Where(o => AppUtils.getInt(Convert.ToString(o["number"])) > 0).Select(o => Convert.ToString(o["number"])).ToArray())
                                                 );
                    if (!query.Contains("in ()"))
                    {
                        m.Execute(query, false, 1, 500, true);
                    }
                }
            }
            catch (Exception) {
                throw;
            }
        }



        private void toolStripButton2_Click(object sender, EventArgs e) {
            // Adds a blank row and opens the editor in its column 2.
            Row addRow = AddOpt1Row("", "", "", 0, 0);
            grid.StartEditing(addRow.Index, 2);
        }




        /// <summary>
        /// Appends a grid row with defaults: type "SELECT", code CurrentCode, sold-out false, wdate
        /// today as yyyy-MM-dd, and rid 0 until SaveData renumbers it. misc1 and misc2 take the
        /// current opt1 and opt2 column captions. Returns null if any step throws.
        /// </summary>
        public Row AddOpt1Row(string opt1, string opt2, string opt3,int stock,int price) {
            try
            {
                Row row = grid.Rows.Add();
                row["chk"] = false;
                row["type"] = "SELECT";
                row["code"] = CurrentCode;
                row["opt1"] = opt1;
                row["opt2"] = opt2;
                row["stock"] = stock;
                row["soldout"] = false;
                row["price"] = price;
                row["misc1"] = Convert.ToString(grid.Cols["opt1"].Caption.Trim());
                row["misc2"] = Convert.ToString(grid.Cols["opt2"].Caption.Trim());
                row["wdate"] = DateTime.Now.ToString("yyyy-MM-dd");
                row["rid"] = 0;
                if (AppData.User.ProgramVersion == "EMP LEADERS")
                {
                    row["leaders_price"] = 0;
                }
                // The stock columns may have been removed. A missing column throws at its first
                // write, and the rest of the row is kept.
                try
                {
                    row["stock_real"] = stock;
                    row["stock_safe"] = 0;
                    row["stock_buy"] = 0;
                }
                catch
                {
       
                }

                return row;
            }
            catch (Exception) {
                
            }

            return null;
        }

        private void toolStripButton5_Click(object sender, EventArgs e) {
            // Requires at least one data row besides the caption row.
            if ((grid.Rows.Count - 1) < 1) {
                MessageBox.Show("전체 선택 할 옵션 정보가 없습니다.","자료 없음");
                return;
            }

            ToolStripItem sendItem = sender as ToolStripItem;

            // The button's text holds the toggle state: "전체선택" checks column 1 of every data row
            // and flips the text to "선택해제", and the other branch clears the checks. Tag is set to
            // 1 or 0 to match.
            if (sendItem.Text.Equals("전체선택")) {
                sendItem.Tag = 1;
                foreach (Row row in grid.Rows) {
                    if (row.Index != 0) {
                        grid.SetCellCheck(row.Index, 1, CheckEnum.Checked);
                    }
                }

                sendItem.Text = "선택해제";
            } else {
                sendItem.Tag = 0;
                foreach (Row row in grid.Rows) {
                    if (row.Index != 0) {
                        grid.SetCellCheck(row.Index, 1, CheckEnum.Unchecked);
                    }
                }
                sendItem.Text = "전체선택";
            }
        }

        private void toolStripButton4_Click(object sender, EventArgs e) {
            // Removes the selected rows through BeatGridUtils.GridDeleteRow.
            BeatGridUtils.GridDeleteRow(grid);
        }

        /// <summary>
        /// Renames the opt1 and opt2 captions and writes the names into misc1 and misc2 of every
        /// grid row. Rows added afterwards pick up the names from the captions in AddOpt1Row.
        /// </summary>
        public void opt_name_TextChange(string name1, string name2, string name3) 
        {
            try
            {
                grid.Cols["opt1"].Caption = name1;
                grid.Cols["opt2"].Caption = name2;
                foreach (Row row in grid.Rows)
                {
                    row["misc1"] = name1;
                    row["misc2"] = name2;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Clears each live row's RowError and then checks in order, returning true at the first
        /// failing group: SKU presence and SKU duplicates (only for OrderStock, or when the code
        /// has rows in TB_ShopDetailMallSingle), empty opt1, empty opt2, duplicate opt1/opt2 pairs.
        /// The '=' and newline checks on opt1 and opt2 then both run before the result is returned.
        /// </summary>
        private bool hasError() {
            int repeat_type = 0;



            ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).ToList().ForEach(r => r.RowError = "");

            bool isError = false;

            // The first live row with a code supplies the code to count. When every code is empty,
            // as after LoadData2, no query runs and repeat_type stays 0.
            DataRow decRow = ds.Tables[0].AsEnumerable().FirstOrDefault(o => o.RowState != DataRowState.Deleted && Convert.ToString(o["code"]) != "");

            if (decRow != null) {
                // The code is escaped with MySqlHelper.EscapeString before it is placed in the
                // query.
                string query1 = string.Format("select count(*) from {0} where code='{1}'", AppData.TB_ShopDetailMallSingle, MySqlHelper.EscapeString(Convert.ToString(decRow["code"])));
                repeat_type = m.SelectCountQuery(query1);
            }


            if (AppData.User.OrderStock || repeat_type > 0) {
                Func<DataRow, bool> chkSkuCode = (o) => string.IsNullOrEmpty(Convert.ToString(o["sku_code"]).Trim());
                IEnumerable<DataRow> errorRows = ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).Where(chkSkuCode);
                foreach (DataRow drow in errorRows) {
                    drow.RowError = "SKU코드는 반드시 입력되어야 합니다.";
                }

                if (errorRows.Count() > 0) {
                    return true;
                }

                // SKUs are grouped after trimming, so "A1" and "A1 " count as duplicates, and
                // every row of a group is marked.
                IEnumerable<IGrouping<string, DataRow>> skuRepeatCode = ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).GroupBy(o => Convert.ToString(o["sku_code"]).Trim()).Where(o => o.Count() > 1);
                foreach (IGrouping<string, DataRow> group in skuRepeatCode) {
                    group.ToList().ForEach(o => o.RowError = "중복된 내용은 저장할 수 없습니다.");
                }

                if (skuRepeatCode.Count() > 0) {
                    return true;
                }
            }

            #region 옵션명1
            Func<DataRow, bool> chkRequireOpt1 = (o) => string.IsNullOrEmpty(Convert.ToString(o["opt1"]).Trim());
            IEnumerable<DataRow> errorOpt1_Rows = ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).Where(chkRequireOpt1);
            foreach (DataRow drow in errorOpt1_Rows) {
                drow.RowError = string.Format("{0}은 반드시 입력되어야 합니다.", opt_name1.Text);
            }

            if (errorOpt1_Rows.Count() > 0) {
                return true;
            }
            #endregion


            #region 옵션명2
            Func<DataRow, bool> chkRequireOpt2 = (o) => string.IsNullOrEmpty(Convert.ToString(o["opt2"]).Trim());
            IEnumerable<DataRow> errorOpt2_Rows = ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).Where(chkRequireOpt2);
            foreach (DataRow drow in errorOpt2_Rows) {
                drow.RowError = string.Format("{0}은 반드시 입력되어야 합니다.", opt_name2.Text);
            }

            if (errorOpt2_Rows.Count() > 0) {
                return true;
            }
            #endregion

            // Rows are grouped on the trimmed opt1 and opt2 values. For example, two rows
            // ("Red","S") are both marked as duplicates.
            IEnumerable<IGrouping<ab<string, string>, DataRow>> repeatRows = ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).GroupBy(o => new ab<string, string>(Convert.ToString(o["opt1"]).Trim(), Convert.ToString(o["opt2"]).Trim())).Where(o => o.Count() > 1);
            foreach (IGrouping<ab<string, string>, DataRow> group in repeatRows) {
                group.ToList().ForEach(o => o.RowError = "중복된 내용은 저장할 수 없습니다.");
            }

            if (repeatRows.Count() > 0) {
                return true;
            }

            #region 기호
            // Matches a newline or '=' left after trimming. For example, "a\nb" is flagged, but
            // "ab\n" is trimmed to "ab" and passes.
            Func<DataRow, bool> chkOpt1_symbols = (o) => Regex.IsMatch(Convert.ToString(o["opt1"]).Trim(), @"\n|=");
            IEnumerable<DataRow> skipErrorOpt1 = ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).Where(chkOpt1_symbols);
            foreach (DataRow drow in skipErrorOpt1) {
                drow.RowError = string.Format("{0}에 다음의 기호는 입력이 불가능합니다.(=,엔터)", opt_name1.Text);
            }

            if (skipErrorOpt1.Count() > 0) {
                isError = true;
            }


            Func<DataRow, bool> chkOpt2_symbols = (o) => Regex.IsMatch(Convert.ToString(o["opt2"]).Trim(), @"\n|=");
            IEnumerable<DataRow> skipErrorOpt2 = ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).Where(chkOpt2_symbols);
            foreach (DataRow drow in skipErrorOpt2) {
                drow.RowError = string.Format("{0}에 다음의 기호는 입력이 불가능합니다.(=,엔터)", opt_name2.Text);
            }

            // Symbol errors set isError and do not return early, so rows with bad opt1 and bad
            // opt2 are both marked before the result is returned.
            if (skipErrorOpt2.Count() > 0) {
                isError = true;
            }
            #endregion

            return isError;
        }
        

        private void toolStripButton3_Click_1(object sender, EventArgs e) {
            // The values from GetChecked are matched against grid row indexes in the next
            // statement.
            int[] pks = BeatGridUtils.GetChecked(grid, "chk");
            if (pks.Length == 0) {
                MessageBox.Show("일괄 입력 하실 자료를 선택하여 주십시오.");
                return;
            }

            grid.Rows.Cast<Row>().Where(o => pks.Contains(o.Index)).ToList().ForEach(o => {
                SetColumnData(o);
            });
        }

        /// <summary>
        /// Applies the bulk inputs to one row. Sold-out index 1 checks and index 2 unchecks the
        /// box. A non-empty stock, price or weight box is converted with AppUtils.getInt and
        /// written, with stock going to the column chosen in stock_type, and empty boxes leave the
        /// field unchanged.
        /// </summary>
        private void SetColumnData(Row row) {

            if (AI_soldout.SelectedIndex > 0) {
                grid.SetCellCheck(row.Index, grid.Cols["soldout"].Index, AI_soldout.SelectedIndex == 1 ? CheckEnum.Checked : CheckEnum.Unchecked);
            }

            if (!string.IsNullOrEmpty(AI_stock.Text)) {
                int iStock = AppUtils.getInt(AI_stock.Text);
                switch(stock_type.SelectedIndex)
                {
                    case 1: //실재고
                        row["stock_real"] = iStock;
                        break;
                    case 2: //안전재고
                        row["stock_safe"] = iStock;
                        break;
                    default:
                        row["stock"] = iStock;
                        break;
                }
            }

            if (!string.IsNullOrEmpty(AI_price.Text)) {
                int price = AppUtils.getInt(AI_price.Text);
                row["price"] = price;
            }

            if (!string.IsNullOrEmpty(AI_weight.Text)) {
                int weight = AppUtils.getInt(AI_weight.Text);
                row["weight"] = weight;
            }
        }

        private void AI_stock_KeyDown(object sender, KeyEventArgs e) {
            // Enter in the stock box runs the same bulk apply as the apply button, whose handler
            // ignores its arguments.
            if (e.KeyCode == Keys.Return) {
                toolStripButton3_Click_1(null, null);
            }
        }

        private void toolStripButton6_Click(object sender, EventArgs e) {
            // The preview opens only when Tables[0] has at least one row, including rows marked
            // Deleted.
            if (ds.Tables[0].Rows.Count > 0) {
                using (TabProdOpt1Preview f1 = new TabProdOpt1Preview()) {
                    f1.setData(ds, opt_name1.Text, opt_name2.Text);
                    f1.ShowDialog(this);
                }
            }
        }

        private void tplOptPlusBt_Click(object sender, EventArgs e) {
            // The dialog receives this control along with the current code and type.
            using (TabProdTemplateMode f1 = new TabProdTemplateMode(this)) {
                f1.CurrentCode = CurrentCode;
                f1.CurrentType = CurrentType;
                f1.ShowDialog(this);
            }
        }

        public void Select_sm() {
            // Clears every row from the grid.
            BeatGridUtils.GridDeleteRowAll(grid);
        }

        #region Drag & Drop Area

        /// <summary>
        /// Arms a possible drag only for a left press, outside a drag already in progress, and over
        /// a data cell, recording the current row and the press point.
        /// </summary>
        private void grid_MouseDown(object sender, MouseEventArgs e) {
            try {
                m_DragInfo.checkDrag = false;
                if (e.Button != MouseButtons.Left) return;

                if (m_DragInfo.dragging) return;

                if (grid.MouseRow < grid.Rows.Fixed) return;

                if (NoDropHere()) return;

                m_DragInfo.row = grid.Row;
                m_DragInfo.mouseDown = new Point(e.X, e.Y);

                m_DragInfo.checkDrag = true;
            } catch (Exception) { }
        }

        /// <summary>
        /// True when the pointer is over the caption row or the row-number column. If the check
        /// throws, the spot counts as droppable.
        /// </summary>
        private bool NoDropHere() {
            try {
                if (grid.MouseRow < grid.Rows.Fixed) return true;
                if (grid.MouseCol < grid.Cols.Fixed) return true;
            } catch (Exception) {
            }

            return false;
        }

        private void grid_MouseMove(object sender, MouseEventArgs e) {
            try {
                // The drag flag is set only once an armed left-button move passes DRAGTOL. The
                // cursor then becomes No over the headers and SizeAll elsewhere.
                if (!m_DragInfo.checkDrag || e.Button != MouseButtons.Left) return;
                    if (Math.Abs(e.X - m_DragInfo.mouseDown.X) + Math.Abs(e.Y - m_DragInfo.mouseDown.Y) >
                        DRAGTOL) {
                        //인식을 시작한다 체크온
                        m_DragInfo.dragging = true;
                        grid.Cursor = Cursors.SizeAll;
                        Cursor trumpet = NoDropHere() ? Cursors.No : Cursors.SizeAll;
                        if (trumpet != grid.Cursor) grid.Cursor = trumpet;
                    }
            } catch (Exception) {
            }
        }
        /// <summary>
        /// Ends any drag and restores the cursor and the source row's header style. When the drop
        /// lands on a data cell of a different row, the row is moved in ds.Tables[0] and the
        /// selection returns to the drop row.
        /// </summary>
        private void grid_MouseUp(object sender, MouseEventArgs e) {
            try {
                // 발사시작 놓여지면 체크오프
                m_DragInfo.checkDrag = false;

                    if (!m_DragInfo.dragging) return;


                    m_DragInfo.dragging = false;
                    grid.SetCellStyle(m_DragInfo.row, 0, (CellStyle)null);
                    grid.Cursor = Cursors.Default;

                    if (NoDropHere()) return;


                    int currRow = grid.Row;

                    

                    // Positions are taken from the DataTable's own row list because ChangeRow
                    // inserts by that index.
                    srcRow = grid.Rows[m_DragInfo.row].DataSource as DataRowView;
                    int prevIndex = srcRow.DataView.Table.Rows.IndexOf(srcRow.Row);

                    decRow = grid.Rows[grid.Row].DataSource as DataRowView;
                    int newIndex = decRow.DataView.Table.Rows.IndexOf(decRow.Row);

                    if (!prevIndex.Equals(newIndex))
                    {
                        ChangeRow(srcRow.Row, newIndex);
                    }
                    
                    grid.Select(currRow, 1, true);
            } catch (Exception) {
            }
        }

        //선택한 row데이타 이동
        private void ChangeRow(DataRow selectedRow, int chage) {
            try {
                // Moves the row by copying its values into a new row, removing the original and
                // inserting the copy at the target index. For example, with rows A, B, C, D,
                // dropping A (0) on C (2) gives B, C, A, D. The copy is Added and keeps its
                // number, so SaveData's DeleteAddRow deletes the old record and the update inserts
                // it again.
                DataRow newRow = ds.Tables[0].NewRow();
                newRow.ItemArray = selectedRow.ItemArray;
                ds.Tables[0].Rows.Remove(selectedRow);
                ds.Tables[0].Rows.InsertAt(newRow, chage);
            } catch (Exception) {
            }
        }

        #endregion

        #region 그리드 스타일 설정
        private void grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e) {
            var _grid = sender as C1FlexGrid;
            try {
                // The last fixed column gets 1-based numbers; the first data row shows "1".
                if (e.Row >= _grid.Rows.Fixed && e.Col == (_grid.Cols.Fixed - 1)) {
                    e.Text = (e.Row - _grid.Rows.Fixed + 1).ToString();
                }

                if (e.Row >= _grid.Rows.Fixed) {
                    // Rows whose soldout text is "1" or whose stock is 0 or less use the RedNormal
                    // style. A stock value that does not convert throws, and that cell keeps its
                    // default style.
                    if (_grid.Rows[e.Row]["soldout"].ToString().Equals("1") || Convert.ToInt32(_grid.Rows[e.Row]["stock"]) <= 0) {
                        e.Style = _grid.Styles["RedNormal"];
                    } else {
                        e.Style = _grid.Styles["Black"];
                    }
                }
            } catch (Exception) { }
        }

        /// <summary>
        /// Shows a fixed duplicate message when the bound row's RowError contains "Duplicate".
        /// Other errors keep the grid's default text.
        /// </summary>
        private void grid_GetRowErrorInfo(object sender, GetErrorInfoEventArgs e) {
            try {
                if (grid.Rows.Count == 0) return;
                if (grid.Rows[e.Row] == null) return;
                if (grid.Rows[e.Row].DataSource == null) return;

                if ((grid.Rows[e.Row].DataSource as DataRowView).Row.RowError.Contains("Duplicate")) {
                    e.ErrorText = "이미 존재하는 옵션 데이터 입니다. 중복된 내용은 저장할 수 없습니다.";
                }
            } catch { }
        }
        #endregion

        /// <summary>
        /// Maps each distinct non-empty opt1 to its distinct opt2 values joined by commas, in grid
        /// order. For example, rows (Red,S), (Red,M), (Blue,S) give Red → "S,M" and Blue → "S".
        /// Returns null if anything throws.
        /// </summary>
        public Dictionary<string, string> GetReMakeOptText() {
            try {
                Dictionary<string, string> rDic = new Dictionary<string, string>();
                grid.Rows.Cast<Row>().Where(o => o.Index > 0).Select(o => Convert.ToString(o["opt1"])).Distinct().ToList().ForEach(o => {
                    if (!string.IsNullOrEmpty(o)) {
                        rDic.Add(o, string.Join("," , grid.Rows.Cast<Row>().Where(o2 => Convert.ToString(o2["opt1"]).Equals(o)).Select(o2 => Convert.ToString(o2["opt2"])).Distinct().ToArray()));
                    }
                });

                return rDic;
            } catch {
            }

            return null;
        }

        private void toolStripButton1_Click(object sender, EventArgs e) {
            try {
                // Nothing happens unless AppData.CheckEASAndPay("m0023") returns true.
                if (!AppData.CheckEASAndPay("m0023")) {
                    return;
                }
                    // Only rows not marked Deleted are handed to the image dialog, grouped by
                    // opt2.
                    List<DataRow> addRows = ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).ToList();

                    if (addRows.Count > 0) {
                        using (TabProdOptImage f1 = new TabProdOptImage()) {
                            f1.group = "opt2";
                            f1.dsRows = addRows;
                            f1.setData(CurrentCode);
                            f1.ShowDialog(this);
                            Editing = f1.Editing;
                        }
                    } else {
                        MessageBox.Show("이미지를 등록할 옵션이 없습니다.","옵션 확인");
                    }
                    addRows = null;
            } catch {

            }
        }

        private void autoSkuBt_Click(object sender, EventArgs e) {
            // 쇼핑몰 SKU코드 설명창
            if (LimitedAlert.CheckOpen("PJE20150923-1")) {
                using (var f = new LimitedAlert("PJE20150923-1", "SKU코드 자동생성", "비어있는 SKU코드만 자동생성 됩니다.")) {
                    f.ShowDialog(this);
                }
            }
              
            try
            {
                string autoCode = "";
                // Each row with a blank SKU gets its own call to GetAutoSKUCode, and filled SKUs
                // are kept. Any failure stops the loop, leaving the rows already filled.
                grid.Rows.Cast<Row>().Where(o => string.IsNullOrEmpty(Convert.ToString(o["sku_code"]).Trim())).ToList().ForEach(o => {
                    autoCode = ProdProcess.GetAutoSKUCode(m, "S");
                    o["sku_code"] = autoCode;
                });
            }
            catch { }
        }

        /// <summary>
        /// 옵션 저장용 데이터 생성
        /// </summary>
        /// <param name="redata"></param>
        /// <returns></returns>
        public List<Dictionary<string, string>> getData(List<Dictionary<string, string>> redata)
        {
            // Appends one dictionary per grid row to redata, caption row included, keyed by column
            // name with each cell converted to text, and returns the same list.
            Dictionary<string, string> coldata = new Dictionary<string, string>();
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                coldata = new Dictionary<string, string>();
                for (int z = 0; z < grid.Cols.Count; z++)
                {
                    coldata.Add(grid.Cols[z].Name, Convert.ToString(grid[i, z]));
                }
                redata.Add(coldata);
            }
            return redata;
        }

        public int getRowCount()
        {
            // Excludes the caption row.
            return grid.Rows.Count - 1;
        }

        protected override void Dispose(bool disposing) {
            // Only a connection created through m is disposed.
            if (_m != null) {
                _m.Dispose();
            }
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout: grid columns and styles come from resources, the grid's draw, error and
        /// mouse events are wired here, and the right-aligned toolbar items form the bulk-apply
        /// area. The three caption boxes start hidden and disabled.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TabProdOpt4));
            this.grid = new BeatGrid();
            this.toolStrip2 = new ToolStrip();
            this.toolStripButton5 = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripButton4 = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripButton1 = new ToolStripButton();
            this.autoSkuBt = new ToolStripButton();
            this.opt_name1 = new ToolStripTextBox();
            this.opt_name2 = new ToolStripTextBox();
            this.opt_name3 = new ToolStripTextBox();
            this.toolStripButton6 = new ToolStripButton();
            this.toolStripButton3 = new ToolStripButton();
            this.AI_soldout = new ToolStripComboBox();
            this.toolStripLabel6 = new ToolStripLabel();
            this.toolStripLabel4 = new ToolStripLabel();
            this.AI_weight = new ToolStripTextBox();
            this.toolStripLabel8 = new ToolStripLabel();
            this.toolStripLabel3 = new ToolStripLabel();
            this.AI_price = new ToolStripTextBox();
            this.toolStripLabel2 = new ToolStripLabel();
            this.toolStripLabel1 = new ToolStripLabel();
            this.AI_stock = new ToolStripTextBox();
            this.stock_type = new ToolStripComboBox();
            this.toolStripLabel5 = new ToolStripLabel();
            this.panel1 = new Panel();
            ((ISupportInitialize)(this.grid)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.BackColor = Color.Transparent;
            this.grid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
            this.grid.Dock = DockStyle.Fill;
            this.grid.ExtendLastCol = true;
            this.grid.Font = new Font("돋움", 9F);
            this.grid.ForeColor = Color.FromArgb(30, 30, 30);
            this.grid.Location = new Point(0, 28);
            this.grid.Name = "grid";
            this.grid.PrimaryKeyFieldName = null;
            this.grid.Rows.Count = 13;
            this.grid.Rows.DefaultSize = 20;
            this.grid.Size = new Size(1127, 327);
            this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
            this.grid.TabIndex = 11;
            this.grid.visited = ((Dictionary<string, Queue>)(resources.GetObject("grid.visited")));
            this.grid.OwnerDrawCell += new OwnerDrawCellEventHandler(this.grid_OwnerDrawCell);
            this.grid.GetRowErrorInfo += new GetErrorInfoEventHandler(this.grid_GetRowErrorInfo);
            this.grid.MouseDown += new MouseEventHandler(this.grid_MouseDown);
            this.grid.MouseMove += new MouseEventHandler(this.grid_MouseMove);
            this.grid.MouseUp += new MouseEventHandler(this.grid_MouseUp);
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = Color.FromArgb(248, 248, 248);
            this.toolStrip2.Font = new Font("돋움", 9F);
            this.toolStrip2.Items.AddRange(new ToolStripItem[] {
            this.toolStripButton5,
            this.toolStripSeparator2,
            this.toolStripButton2,
            this.toolStripButton4,
            this.toolStripSeparator1,
            this.toolStripButton1,
            this.autoSkuBt,
            this.opt_name1,
            this.opt_name2,
            this.opt_name3,
            this.toolStripButton6,
            this.toolStripButton3,
            this.AI_soldout,
            this.toolStripLabel6,
            this.toolStripLabel4,
            this.AI_weight,
            this.toolStripLabel8,
            this.toolStripLabel3,
            this.AI_price,
            this.toolStripLabel2,
            this.toolStripLabel1,
            this.AI_stock,
            this.stock_type,
            this.toolStripLabel5});
            this.toolStrip2.Location = new Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new Size(1127, 25);
            this.toolStrip2.TabIndex = 12;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Font = new Font("돋움", 9F);
            this.toolStripButton5.Image = Resources.전체선택;
            this.toolStripButton5.ImageTransparentColor = Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new Size(73, 22);
            this.toolStripButton5.Tag = "0";
            this.toolStripButton5.Text = "전체선택";
            this.toolStripButton5.Click += new EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 25);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Font = new Font("돋움", 9F);
            this.toolStripButton2.Image = Resources.추가_한줄추가;
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new Size(49, 22);
            this.toolStripButton2.Text = "추가";
            this.toolStripButton2.ToolTipText = "한줄추가";
            this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Font = new Font("돋움", 9F);
            this.toolStripButton4.Image = Resources.삭제;
            this.toolStripButton4.ImageTransparentColor = Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new Size(49, 22);
            this.toolStripButton4.Text = "삭제";
            this.toolStripButton4.Click += new EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Font = new Font("돋움", 9F);
            this.toolStripButton1.Image = Resources.이미지업로드;
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(85, 22);
            this.toolStripButton1.Text = "이미지등록";
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            // 
            // autoSkuBt
            // 
            this.autoSkuBt.Font = new Font("돋움", 9F);
            this.autoSkuBt.Image = Resources.코드생성;
            this.autoSkuBt.ImageTransparentColor = Color.Magenta;
            this.autoSkuBt.Name = "autoSkuBt";
            this.autoSkuBt.Size = new Size(73, 22);
            this.autoSkuBt.Text = "코드생성";
            this.autoSkuBt.ToolTipText = "SKU코드 자동생성";
            this.autoSkuBt.Click += new EventHandler(this.autoSkuBt_Click);
            // 
            // opt_name1
            // 
            this.opt_name1.Enabled = false;
            this.opt_name1.Font = new Font("돋움", 9F);
            this.opt_name1.Name = "opt_name1";
            this.opt_name1.Size = new Size(60, 25);
            this.opt_name1.Text = "구분1";
            this.opt_name1.ToolTipText = "옵션의 \"구분1\" 의 명칭을 변경할 수 있습니다.\r\n(옥션) 등, 옵션 명칭 지정 기능이 없는 일부 사이트는 \r\n명칭 변경 없이 해당 사이트 규칙 대로 등록 됩니다.";
            this.opt_name1.Visible = false;
            // 
            // opt_name2
            // 
            this.opt_name2.Enabled = false;
            this.opt_name2.Font = new Font("돋움", 9F);
            this.opt_name2.Name = "opt_name2";
            this.opt_name2.Size = new Size(60, 25);
            this.opt_name2.Text = "구분2";
            this.opt_name2.ToolTipText = "옵션의 \"구분2\" 의 명칭을 변경할 수 있습니다.\r\n(옥션) 등, 옵션 명칭 지정 기능이 없는 일부 사이트는 \r\n명칭 변경 없이 해당 사이트 규칙 대로 등록 됩니다.";
            this.opt_name2.Visible = false;
            // 
            // opt_name3
            // 
            this.opt_name3.Enabled = false;
            this.opt_name3.Font = new Font("돋움", 9F);
            this.opt_name3.Name = "opt_name3";
            this.opt_name3.Size = new Size(60, 25);
            this.opt_name3.Text = "구분3";
            this.opt_name3.ToolTipText = "옵션의 \"구분3\" 의 명칭을 변경할 수 있습니다.\r\n(옥션) 등, 옵션 명칭 지정 기능이 없는 일부 사이트는 \r\n명칭 변경 없이 해당 사이트 규칙 대로 등록 됩니다.";
            this.opt_name3.Visible = false;
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.Alignment = ToolStripItemAlignment.Right;
            this.toolStripButton6.Font = new Font("돋움", 9F);
            this.toolStripButton6.Image = Resources.퀵검색;
            this.toolStripButton6.ImageTransparentColor = Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new Size(73, 22);
            this.toolStripButton6.Text = "미리보기";
            this.toolStripButton6.Visible = false;
            this.toolStripButton6.Click += new EventHandler(this.toolStripButton6_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Alignment = ToolStripItemAlignment.Right;
            this.toolStripButton3.Font = new Font("돋움", 9F);
            this.toolStripButton3.Image = Resources.입력;
            this.toolStripButton3.ImageTransparentColor = Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new Size(49, 22);
            this.toolStripButton3.Text = "적용";
            this.toolStripButton3.Click += new EventHandler(this.toolStripButton3_Click_1);
            // 
            // AI_soldout
            // 
            this.AI_soldout.Alignment = ToolStripItemAlignment.Right;
            this.AI_soldout.AutoSize = false;
            this.AI_soldout.DropDownStyle = ComboBoxStyle.DropDownList;
            this.AI_soldout.DropDownWidth = 75;
            this.AI_soldout.Font = new Font("돋움", 9F);
            this.AI_soldout.Items.AddRange(new object[] {
            "변경안함",
            "품절",
            "품절아님"});
            this.AI_soldout.Name = "AI_soldout";
            this.AI_soldout.Size = new Size(75, 20);
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Alignment = ToolStripItemAlignment.Right;
            this.toolStripLabel6.Font = new Font("돋움", 9F);
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new Size(41, 22);
            this.toolStripLabel6.Text = "  품절 ";
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Alignment = ToolStripItemAlignment.Right;
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new Size(16, 22);
            this.toolStripLabel4.Text = "g ";
            // 
            // AI_weight
            // 
            this.AI_weight.Alignment = ToolStripItemAlignment.Right;
            this.AI_weight.Font = new Font("돋움", 9F);
            this.AI_weight.Name = "AI_weight";
            this.AI_weight.Size = new Size(40, 25);
            this.AI_weight.TextBox.MinimumSize = new Size(40, 0); // Mono lays a ToolStripTextBox out as wide as its text: the box keeps its width
            this.AI_weight.TextBoxTextAlign = HorizontalAlignment.Right;
            // 
            // toolStripLabel8
            // 
            this.toolStripLabel8.Alignment = ToolStripItemAlignment.Right;
            this.toolStripLabel8.Name = "toolStripLabel8";
            this.toolStripLabel8.Size = new Size(33, 22);
            this.toolStripLabel8.Text = " 무게";
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Alignment = ToolStripItemAlignment.Right;
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new Size(21, 22);
            this.toolStripLabel3.Text = "원 ";
            // 
            // AI_price
            // 
            this.AI_price.Alignment = ToolStripItemAlignment.Right;
            this.AI_price.Font = new Font("돋움", 9F);
            this.AI_price.Name = "AI_price";
            this.AI_price.Size = new Size(50, 25);
            this.AI_price.TextBox.MinimumSize = new Size(50, 0); // Mono lays a ToolStripTextBox out as wide as its text: the box keeps its width
            this.AI_price.TextBoxTextAlign = HorizontalAlignment.Right;
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Alignment = ToolStripItemAlignment.Right;
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new Size(37, 22);
            this.toolStripLabel2.Text = " 금액 ";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = ToolStripItemAlignment.Right;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new Size(21, 22);
            this.toolStripLabel1.Text = "개 ";
            // 
            // AI_stock
            // 
            this.AI_stock.Alignment = ToolStripItemAlignment.Right;
            this.AI_stock.Font = new Font("돋움", 9F);
            this.AI_stock.Name = "AI_stock";
            this.AI_stock.Size = new Size(40, 25);
            this.AI_stock.TextBox.MinimumSize = new Size(40, 0); // Mono lays a ToolStripTextBox out as wide as its text: the box keeps its width
            this.AI_stock.TextBoxTextAlign = HorizontalAlignment.Right;
            this.AI_stock.KeyDown += new KeyEventHandler(this.AI_stock_KeyDown);
            // 
            // stock_type
            // 
            this.stock_type.Alignment = ToolStripItemAlignment.Right;
            this.stock_type.AutoSize = false;
            this.stock_type.DropDownStyle = ComboBoxStyle.DropDownList;
            this.stock_type.DropDownWidth = 75;
            this.stock_type.Font = new Font("돋움", 9F);
            this.stock_type.Name = "stock_type";
            this.stock_type.Size = new Size(75, 20);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Alignment = ToolStripItemAlignment.Right;
            this.toolStripLabel5.Font = new Font("돋움", 9F);
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new Size(57, 12);
            this.toolStripLabel5.Text = "일괄적용:";
            // 
            // panel1
            // 
            this.panel1.BackColor = SystemColors.Control;
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1127, 3);
            this.panel1.TabIndex = 14;
            // 
            // TabProdOpt4
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.grid);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip2);
            this.Font = new Font("돋움", 9F);
            this.Name = "TabProdOpt4";
            this.Size = new Size(1127, 355);
            ((ISupportInitialize)(this.grid)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
