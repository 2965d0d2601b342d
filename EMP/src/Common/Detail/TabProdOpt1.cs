/*
 * A WinForms user control that edits the option rows of one product or template in a C1FlexGrid
 * bound to a DataSet. Each row holds up to three option values plus stock, price, sold-out flag,
 * SKU code and related fields. LoadData fetches rows through ProdProcess.getOptDataToType, binds
 * the table named by TableName and sets column captions from the misc1–misc3 fields; the template
 * LoadData overload and LoadData2 instead copy rows from another data set. Edits flow into the
 * DataTable, where TabProdOpt1_RowChanged records changed SKU codes in AppData.changedSingleDic.
 * SaveData validates with hasError, normalises and renumbers rows, writes them and reloads. The
 * user's OrderStock, isSingle and program-version settings decide in the constructor and
 * SetGridMode which stock and SKU columns exist.
 */
using C1.Win.C1FlexGrid;
using CommonData;
using CommonLib;
using MySql.Data.Types;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EMP.Common.Detail
{
    public partial class TabProdOpt1 : UserControl
    {
        /// <summary>
        /// Configures the grid once, then trims columns to the user's settings. Columns removed
        /// here stay gone for the control's lifetime, so later writers such as the template
        /// LoadData and AddOpt1Row either check Cols.Contains, test the same setting, or wrap the
        /// write in try/catch.
        /// </summary>
        public TabProdOpt1()
        {
            InitializeComponent();
            try
            {
                this.Editing = false;
                BeatGridUtils.SetCommonGridStyle(this.grid, true);
                BeatGridUtils.SetGridAutoComplete(this.grid);
                this.grid.Cols[0].Width = 16;
                this.grid.Cols.Fixed = 1;
                this.grid.Rows.Fixed = 1;
                this.grid.ShowErrors = true;
                this.grid.ShowCursor = true;

                // The SKU generation button and the two extra stock-type entries exist only for
                // order-stock users; SetColumnData maps stock_type indexes 1 and 2 to stock_real
                // and stock_safe.
                this.autoSkuBt.Visible = AppData.User.OrderStock;
                if (AppData.User.OrderStock)
                {
                    this.stock_type.Items.AddRange(new object[] { "판매수량", "실재고", "안전재고" });
                }
                else
                {
                    this.stock_type.Items.AddRange(new object[] { "판매수량" });

                    // For users without order stock, sku_code survives only in single mode, and
                    // the three extra stock columns are removed in every case.
                    if (!AppData.User.isSingle)
                    {
                        this.grid.Cols.Remove("sku_code");
                    }
                    this.grid.Cols.Remove("stock_safe");
                    this.grid.Cols.Remove("stock_real");
                    this.grid.Cols.Remove("stock_buy");
                }

                // An exact string comparison; AddOpt1Row repeats the same test before writing
                // leaders_price, so the column and its default stay in step.
                if (AppData.User.ProgramVersion != "EMP LEADERS")
                {
                    this.grid.Cols.Remove("leaders_price");
                }

                // Keeps only the header row; data rows arrive later through SetDataBinding or
                // AddOpt1Row.
                this.grid.Rows.Count = 1;
                this.grid.DrawMode = DrawModeEnum.OwnerDraw;
                this.grid.SelectionMode = SelectionModeEnum.Row;
                this.grid.DropMode = C1.Win.C1FlexGrid.DropModeEnum.None;
                this.grid.DragMode = C1.Win.C1FlexGrid.DragModeEnum.AutomaticMove;
                this.grid.ScrollBars = ScrollBars.Both;
                this.grid.FocusRect = FocusRectEnum.Heavy;
                this.grid.ExtendLastCol = true;
                this.grid.AllowMerging = AllowMergingEnum.None;
                this.grid.AllowResizing = AllowResizingEnum.Columns;
                this.grid.AllowEditing = true;
                this.grid.ClipboardCopyMode = ClipboardCopyModeEnum.None;
                this.grid.KeyActionTab = KeyActionEnum.MoveAcross;
                this.grid.KeyActionEnter = KeyActionEnum.MoveDown;
                // Index 0 of AI_soldout is the no-change entry, which SetColumnData skips; index 0
                // of stock_type sends bulk stock values to the stock column.
                this.AI_soldout.SelectedIndex = 0;
                this.stock_type.SelectedIndex = 0;
                // Clipboard keys are handled by BeatGrid_KeyDown because the grid's own clipboard
                // copy is turned off above.
                this.grid.KeyDown += new KeyEventHandler(this.BeatGrid_KeyDown);

                // The general-mode defaults; SetGridMode may later switch TableName to the
                // template table.
                this.TableName = AppData.TB_ShopOpt;
                this.CurrentType = "SELECT";
            }
            catch
            {
            }
        }
        #region 프로퍼티
        /// <summary>
        /// Setting the mode resets TableName to the shop option table only while _gridMode is 일반용,
        /// so it never undoes the template table chosen by SetGridMode.
        /// </summary>
        public TabOPTMode optMode
        {
            get
            {
                return this._optMode;
            }
            set
            {
                this._optMode = value;
                if (this._gridMode == TabOPTGridMode.일반용)
                {
                    this.TableName = AppData.TB_ShopOpt;
                }
            }
        }
        private TabOPTMode _optMode;

        /// <summary>
        /// Opens the database helper lazily on first use with the user's product connection and the
        /// shared server-error alert; later reads reuse the same instance.
        /// </summary>
        private BeatMysql m
        {
            get
            {
                if (this._m == null)
                {
                    this._m = new BeatMysql(AppData.User.UserConnProd, new BeatMysql.MysqlErrorAlert(AppData.ShowServerError));
                }
                return this._m;
            }
        }
        private BeatMysql _m = null;

        /// <summary>
        /// The bound DataSet; Tables[0] is the option table the grid shows. Each LoadData call
        /// replaces the whole object.
        /// </summary>
        public DataSet ds { get; set; }

        /// <summary>
        /// The product or template code; SaveData writes it into the code column of every live row
        /// before updating.
        /// </summary>
        public string CurrentCode { get; set; }

        public string CurrentType { get; set; }

        /// <summary>
        /// Copied back from the image dialog after it closes.
        /// </summary>
        public bool Editing { get; set; } = false;

        private string TableName { get; set; }

        public Control parent { get; set; }
        /// <summary>
        /// Source and destination rows of a drag move, set in grid_MouseUp.
        /// </summary>
        private DataRowView srcRow
        {
            get; set;
        }
        private DataRowView decRow
        {
            get; set;
        }
        #endregion

        /// <summary>
        /// Drag state shared by the mouse handlers: MouseDown arms checkDrag and records the row
        /// and press point, MouseMove sets dragging once the pointer passes DRAGTOL, and MouseUp
        /// performs the move and clears both flags.
        /// </summary>
        private DRAGINFO m_DragInfo;

        /// <summary>
        /// Manhattan distance in pixels the pointer must exceed before a press becomes a drag;
        /// moving 3 right and 3 down gives 6 and starts a drag, while 2 and 3 gives 5 and does not.
        /// </summary>
        private const int DRAGTOL = 5;

        /// <summary>
        /// In insert mode the image button is hidden, and SaveData re-marks every existing row as
        /// Added so the rows are written as new records.
        /// </summary>
        public bool isInsertMode
        {
            get
            {
                return this._isInsertMode;
            }
            set
            {
                this._isInsertMode = value;
                this.toolStripButton1.Visible = !value;
            }
        }

        private bool _isInsertMode = false;

        private TabOPTGridMode _gridMode = TabOPTGridMode.일반용;

        /// <summary>
        /// Has the same signature as AddOpt1Row.
        /// </summary>
        public delegate Row AddOpt1RowFunc(string opt1, string opt2, string opt3, int stock, int price);

        /// <summary>
        /// SKU-to-value pairs gathered by OrderStockProcess.StockRealSync before the grid update
        /// and replayed key by key after it; being a field, it is shared between saves.
        /// </summary>
        Dictionary<string, string> syncList = new Dictionary<string, string>();

        #region + SetGridMode(TabOPTGridMode gridMode) : 그리드 모드 설정
        /// <summary>
        /// Any mode other than 일반용 switches to the template table, hides the image button and
        /// widens the option columns; for order-stock users it also drops the stock columns and the
        /// two stock-type entries the constructor added. LoadData binds by TableName, so this must
        /// run before loading.
        /// </summary>
        public void SetGridMode(TabOPTGridMode gridMode)
        {
            this._gridMode = gridMode;
            if (this._gridMode != TabOPTGridMode.일반용)
            {
                this.toolStripButton1.Visible = false;
                this.TableName = AppData.TB_ShopTplDetail;
                if (AppData.User.OrderStock)
                {
                    this.grid.Cols.Remove("stock_safe");
                    this.grid.Cols.Remove("stock_real");
                    this.grid.Cols.Remove("stock_buy");
                    this.stock_type.Items.Remove("실재고");
                    this.stock_type.Items.Remove("안전재고");
                }
                this.grid.Cols["opt1"].Width = 300;
                this.grid.Cols["opt2"].Width = 300;
                this.grid.Cols["opt3"].Width = 300;
            }
        }
        #endregion

        #region 키 이동 함수들
        /// <summary>
        /// Replaces the grid's clipboard handling. Ctrl+C copies one cell's text or the selection's
        /// Clip text; Ctrl+X and Ctrl+V act only on a single cell in an editable column.
        /// </summary>
        private void BeatGrid_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                C1FlexGrid fg = sender as C1FlexGrid;
                if (e.Control && e.KeyCode == Keys.C)
                {
                    try
                    {
                        if (fg.Selection.IsSingleCell)
                            System.Windows.Forms.Clipboard.SetText(Convert.ToString(fg.GetData(fg.Row, fg.Col)));
                        else
                            System.Windows.Forms.Clipboard.SetText(fg.Clip);
                    }
                    catch (Exception)
                    {
                    }
                    // Ctrl+C is marked handled even when the copy throws, so the grid never runs
                    // its own copy.
                    e.Handled = true;
                }
                else if (e.Control && e.KeyCode == Keys.X)
                {
                    try
                    {
                        // When the column is read-only or several cells are selected, e.Handled
                        // stays false and the key passes on to the grid.
                        if (fg.Cols[fg.Col].AllowEditing)
                        {
                            if (fg.Selection.IsSingleCell)
                            {
                                System.Windows.Forms.Clipboard.SetText(Convert.ToString(fg.GetData(fg.Row, fg.Col)));
                                // Writing an empty string goes into the bound DataRow, so a cut on
                                // a loaded row can fire TabProdOpt1_RowChanged like any other
                                // edit.
                                fg.SetData(fg.Row, fg.Col, string.Empty);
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
                        if (fg.Cols[fg.Col].AllowEditing)
                        {
                            if (fg.Selection.IsSingleCell)
                            {
                                fg.SetData(fg.Row, fg.Col, System.Windows.Forms.Clipboard.GetText());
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

        #region + LoadData(string code) : 상품코드로 부터 데이터 가져오기
        /// <summary>
        ///  상품코드로 부터 데이터 가져오기
        /// </summary>
        /// <param name="code"></param>
        public void LoadData(string code, SiteIdData siteIdData = null)
        {
            // Accepts the code with or without the templete_code: prefix; "templete_code:A12"
            // becomes "A12" before the query.
            code = code.Replace("templete_code:", "");
            this.CurrentCode = code;

            // Fetches a fresh DataSet for the current grid and option modes, passing siteIdData
            // through.
            this.ds = ProdProcess.getOptDataToType(m, this.CurrentCode, "SELECT", this._gridMode, this.optMode, siteIdData);
            // The handler is attached before AcceptChanges. It returns unless a row is Modified,
            // so only later edits of the loaded rows are recorded, each compared against the
            // values committed here.
            this.ds.Tables[0].RowChanged += new DataRowChangeEventHandler(TabProdOpt1_RowChanged);
            this.ds.AcceptChanges();
            // The grid binds by TableName while most other code reads Tables[0]; both refer to the
            // fetched option table.
            this.grid.SetDataBinding(this.ds, this.TableName, true);

            try
            {

                // Group names are read from the misc1–misc3 fields of the last grid row.
                string name1 = Convert.ToString(this.grid.Rows[this.grid.Rows.Count - 1]["misc1"]);
                string name2 = Convert.ToString(this.grid.Rows[this.grid.Rows.Count - 1]["misc2"]);
                string name3 = Convert.ToString(this.grid.Rows[this.grid.Rows.Count - 1]["misc3"]);

                // A name is shown only if at least one row has a non-empty value in that option
                // column; if every opt3 is empty, opt_name3 becomes blank even when misc3 holds a
                // name.
                opt_name1.Text = ds.Tables[0].AsEnumerable().Count(p => Convert.ToString(p["opt1"]) != "") > 0 ? name1 : "";
                opt_name2.Text = ds.Tables[0].AsEnumerable().Count(p => Convert.ToString(p["opt2"]) != "") > 0 ? name2 : "";
                opt_name3.Text = ds.Tables[0].AsEnumerable().Count(p => Convert.ToString(p["opt3"]) != "") > 0 ? name3 : "";
                // Pushes the names into the grid column captions, which AddOpt1Row later copies
                // into new rows' misc fields.
                this.opt_name_TextChange(opt_name1.Text, opt_name2.Text, opt_name3.Text);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 템플릿코드로 부터 데이터 가져오기
        /// </summary>
        /// <param name="code"></param>
        public void LoadData(string code, DataSet tplDataSet)
        {
            // After clearing the grid, appends each template row through AddOpt1Row and overwrites
            // its fields. The rows are added to whatever table is bound at the time, not bound
            // from tplDataSet.
            try
            {
                this.CurrentCode = code;

                BeatGridUtils.GridDeleteRowAll(this.grid);
                this.grid.SetRedraw(false);
                // Load mode is switched on the template table being read, not on the grid's table.
                tplDataSet.Tables[0].BeginLoadData();
                foreach (DataRow row in tplDataSet.Tables[0].Rows)
                {
                    // AddOpt1Row sets defaults (type SELECT, code, misc from captions, today's
                    // wdate, rid 0); the assignments below overwrite all but type, wdate and rid.
                    Row ri = AddOpt1Row("", "", "", 0, 0);
                    ri["code"] = row["code"];
                    ri["opt1"] = row["opt1"];
                    ri["opt2"] = row["opt2"];
                    ri["opt3"] = row["opt3"];
                    ri["stock"] = row["stock"];
                    ri["soldout"] = row["soldout"];
                    ri["price"] = row["price"];
                    ri["barcode_user"] = row["barcode_user"];
                    ri["manage_code"] = row["manage_code"];
                    ri["misc1"] = row["misc1"];
                    ri["misc2"] = row["misc2"];
                    ri["misc3"] = row["misc3"];
                    ri["weight"] = row["weight"];

                    if (AppData.User.isSingle || AppData.User.OrderStock)
                    {
                        // A template without a sku_code column gives an empty SKU code.
                        ri["sku_code"] = row.Table.Columns.Contains("sku_code") ? row["sku_code"] : "";
                    }

                    if (AppData.User.OrderStock)
                    {
                        // If the template table lacks stock_real or stock_safe, the indexer
                        // throws. The catch then uses stock as the real stock and zero for the
                        // others, writing only columns the grid still has.
                        try
                        {
                            ri["stock_real"] = row["stock_real"];
                            ri["stock_safe"] = row["stock_safe"];
                            ri["stock_buy"] = 0;
                        }
                        catch
                        {
                            if (ri.Grid.Cols.Contains("stock_real"))
                            {
                                ri["stock_real"] = row["stock"];
                            }
                            if (ri.Grid.Cols.Contains("stock_safe"))
                            {
                                ri["stock_safe"] = 0;
                            }
                            if (ri.Grid.Cols.Contains("stock_buy"))
                            {
                                ri["stock_buy"] = 0;
                            }
                        }
                    }
                }
                tplDataSet.Tables[0].EndLoadData();
                this.grid.SetRedraw(true);
            }
            catch
            {
            }
            try
            {
                // Names come from the first data row (index 1, after the header). Empty names show
                // the default labels 구분1–3 in the text boxes, while opt_name_TextChange receives
                // the raw misc values as captions.
                string name1 = Convert.ToString(this.grid.Rows[1]["misc1"]);
                string name2 = Convert.ToString(this.grid.Rows[1]["misc2"]);
                string name3 = Convert.ToString(this.grid.Rows[1]["misc3"]);

                opt_name1.Text = string.IsNullOrEmpty(name1) ? "구분1" : name1;
                opt_name2.Text = string.IsNullOrEmpty(name2) ? "구분2" : name2;
                opt_name3.Text = string.IsNullOrEmpty(name3) ? "구분3" : name3;
                this.opt_name_TextChange(name1, name2, name3);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Prepares a template-mode copy of a product's options. It reads the product's
        /// general-mode rows and the template-mode set for the same code, blanks every code in
        /// both, clears the grid, then appends a new row to the template set for each product row
        /// before binding.
        /// </summary>
        public void LoadData2(string code)
        {
            this.CurrentCode = code;
            DataSet backupDataSet = ProdProcess.getOptDataToType(m, this.CurrentCode, "SELECT", TabOPTGridMode.일반용, this.optMode);

            //복사된 코드에는 템플릿 데이터만 저장 되기 때문에 기존 데이터가 들어 가지 않도록 빈 값으로 넣어준다.
            backupDataSet.Tables[0].AsEnumerable().ToList().ForEach(o => { o["code"] = ""; });
            this.ds = ProdProcess.getOptDataToType(m, this.CurrentCode, "SELECT", TabOPTGridMode.템플릿용, this.optMode);

            // The template set's own rows lose their code as well, so no row in it refers to the
            // source code.
            this.ds.Tables[0].AsEnumerable().ToList().ForEach(o => { o["code"] = ""; });
            BeatGridUtils.GridDeleteRowAll(this.grid);

            this.ds.Tables[0].BeginLoadData();
            // Every copied row gets this one timestamp.
            MySqlDateTime dateTime = new MySqlDateTime(DateTime.Now);
            DataRow row;
            foreach (DataRow temp in backupDataSet.Tables[0].Rows)
            {
                // NewRow plus Rows.Add leaves each copy Added, so a later SaveData inserts it; chk
                // starts false.
                row = this.ds.Tables[0].NewRow();

                row["chk"] = false;
                row["type"] = temp["type"];
                if (AppData.User.OrderStock || AppData.User.isSingle)
                {
                    // sku_code is copied only under the same settings that keep that column in the
                    // grid.
                    row["sku_code"] = temp["sku_code"];
                }

                // The source codes were blanked above, so this writes an empty code, and SaveData
                // fills in CurrentCode later.
                row["code"] = temp["code"];

                row["opt1"] = temp["opt1"];
                row["opt2"] = temp["opt2"];
                row["opt3"] = temp["opt3"];
                row["stock"] = temp["stock"];
                row["soldout"] = temp["soldout"];
                row["price"] = temp["price"];
                row["misc1"] = temp["misc1"];
                row["misc2"] = temp["misc2"];
                row["misc3"] = temp["misc3"];
                row["wdate"] = dateTime;
                row["weight"] = temp["weight"];
                row["barcode_user"] = temp["barcode_user"];
                row["manage_code"] = temp["manage_code"];
                this.ds.Tables[0].Rows.Add(row);
            }
            this.ds.Tables[0].EndLoadData();

            // Binding happens after EndLoadData, so the grid sees the finished table.
            this.grid.SetDataBinding(this.ds, this.TableName, true);
            try
            {
                // Unlike the other loaders, this sets only the text boxes and leaves the grid
                // column captions unchanged.
                string name1 = Convert.ToString(this.grid.Rows[1]["misc1"]);
                string name2 = Convert.ToString(this.grid.Rows[1]["misc2"]);
                string name3 = Convert.ToString(this.grid.Rows[1]["misc3"]);

                opt_name1.Text = string.IsNullOrEmpty(name1) ? "구분1" : name1;
                opt_name2.Text = string.IsNullOrEmpty(name2) ? "구분2" : name2;
                opt_name3.Text = string.IsNullOrEmpty(name3) ? "구분3" : name3;
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region + 행의 값이 변경 되었을 경우 SKU코드로 변경을 알려준다 / public void TabProdOpt1_RowChanged(object sender, DataRowChangeEventArgs e)
        /// <summary>
        /// 행의 값이 변경 되었을 경우 SKU코드로 변경을 알려준다
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void TabProdOpt1_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Only edits of committed rows (Modified) count; Added rows, deletions and commit
            // notifications return here.
            if (e.Row.RowState.ToString() != "Modified")
            {
                return;
            }
            //변경 되었는지 여부
            bool isChanged = false;

            //확인 대상
            string[] colArr = new string[] { "sku_code", "opt1", "opt2", "opt3", "price", "soldout", "stock" };

            //저장값
            string oldVal = "";
            string newVal = "";

            // A SKU already recorded is skipped, so each SKU code is added at most once.
            if (AppData.changedSingleDic != null)
            {
                if (AppData.changedSingleDic.ContainsKey(Convert.ToString(e.Row["sku_code"])))
                {
                    return;
                }
            }
            try
            {
                // Rows without a SKU code are never recorded.
                if (Convert.ToString(e.Row["sku_code"]) != "")
                {

                    // Compares the trimmed Original and Current text of each watched column; the
                    // first difference records the SKU and stops. Changing price from 1000 to 1200
                    // records it, while adding only a trailing space records nothing.
                    foreach (string col in colArr)
                    {
                        oldVal = Convert.ToString(e.Row[col, DataRowVersion.Original]).Trim();
                        newVal = Convert.ToString(e.Row[col, DataRowVersion.Current]).Trim();
                        if (!isChanged && !oldVal.Equals(newVal))
                        {
                            isChanged = true;
                            AppData.changedSingleDic.Add(Convert.ToString(e.Row["sku_code"]), "sku_code");
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown in a message box rather than thrown, since this runs inside a
                // DataTable event raised by an edit.
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        #region + SaveData(string code) : 상품코드로 데이터 저장
        /// <summary>
        /// 상품코드로 데이터 저장
        /// </summary>
        /// <param name="code"></param>
        public bool SaveData(string code, SiteIdData siteIdData = null)
        {
            // Returns false only for an empty code. Every other failure throws, and success
            // reloads the grid from the database.
            code = code.Replace("templete_code:", "");
            this.CurrentCode = code;
            if (string.IsNullOrEmpty(this.CurrentCode))
            {
                return false;
            }

            bool isOK = true;
            string errorMsg = "";

            // At least one non-deleted row is required; an empty option list throws before
            // anything is written.
            if (ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).Count() < 1)
            {
                throw new Exception("선택형- 조합형 옵션이 없습니다. 옵션을 입력하세요");
            }

            // Commits any cell still being edited, and the pending binding edit, into the
            // DataRow. Otherwise the last typed value would be left out of validation, GetChanges
            // and the update.
            this.grid.FinishEditing();
            if (this.grid.DataSource != null)
            {
                ((CurrencyManager)this.BindingContext[this.grid.DataSource, this.grid.DataMember]).EndCurrentEdit();
            }

            // hasError sets RowError on the offending rows and stops at its first failing check;
            // errorMsg "1" is replaced below by the row messages once ds reports errors.
            if (hasError())
            {
                errorMsg = "1";
                isOK = false;
            }

            if (isOK)
            {
                int rid = 0;
                // For each live row, adds the default group name when opt2 or opt3 is used without
                // one and removes it when the option is empty; opt2 "Red" with empty misc2 gets
                // 구분2. In insert mode existing rows become Added, and rid numbers rows 1, 2, 3 in
                // table order.
                this.ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).ToList().ForEach(o =>
                {
                    if (!string.IsNullOrEmpty(Convert.ToString(o["opt2"])) && string.IsNullOrEmpty(Convert.ToString(o["misc2"])))
                    {
                        o["misc2"] = "구분2";
                    }
                    else if (string.IsNullOrEmpty(Convert.ToString(o["opt2"])) && Convert.ToString(o["misc2"]) == "구분2")
                    {
                        o["misc2"] = "";
                    }

                    if (!string.IsNullOrEmpty(Convert.ToString(o["opt3"])) && string.IsNullOrEmpty(Convert.ToString(o["misc3"])))
                    {
                        o["misc3"] = "구분3";
                    }
                    else if (string.IsNullOrEmpty(Convert.ToString(o["opt3"])) && Convert.ToString(o["misc3"]) == "구분3")
                    {
                        o["misc3"] = "";
                    }

                    // AcceptChanges comes first because SetAdded only works on an Unchanged row.
                    if (isInsertMode && o.RowState != DataRowState.Added)
                    {
                        o.AcceptChanges();
                        o.SetAdded();
                    }
                    // rid follows the current table order, which ChangeRow rearranges when rows
                    // are dragged.
                    o["rid"] = ++rid;
                });
                try
                {
                    // Rows still carrying another or an empty code, such as those copied by
                    // LoadData2, are given the code being saved.
                    foreach (DataRow dr in this.ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted && CurrentCode != Convert.ToString(o["code"])))
                    {

                        dr["code"] = CurrentCode;
                    }
                }
                catch (Exception)
                {
                }

                // Runs before the update so that database rows whose numbers reappear in Added
                // rows are removed first and then written again by the update.
                this.DeleteAddRow();
                if (siteIdData == null)
                {

                    // Real-stock sync is gathered only for order-stock users in general mode,
                    // before the grid update.
                    if (AppData.User.OrderStock && _gridMode == TabOPTGridMode.일반용)
                    {
                        OrderStockProcess.StockRealSync(this.ds, TableName, ref syncList);
                    }

                    // The grid update's result decides success; errorMsg "2" marks its failure
                    // unless row errors replace it below.
                    isOK = BeatGridUtils.UpdateDBGrid(this.grid, m, this.ds, TableName);

                    if (!isOK)
                    {
                        errorMsg = "2";
                    }

                    // Each gathered SKU and value is synced separately after the update.
                    if (syncList.Count > 0)
                    {
                        syncList.ToList().ForEach(o =>
                        {
                            OrderStockProcess.StockRealSync(m, o.Key, o.Value);
                        });
                    }
                }
                else
                {
                    // With site data, UpdateDBGrid is not called. Only rows whose trimmed
                    // stock_real text changed go one by one to StockRealUpdate with the site's
                    // code and id; a new row has no Original version, so its old value counts as
                    // empty and any stock_real differs.
                    this.ds.Tables[TableName].GetChanges(DataRowState.Added | DataRowState.Modified)?.Rows.Cast<DataRow>().Where(o => o.RowState != DataRowState.Deleted).ToList().ForEach(o =>
                    {
                        string oldVal = o.HasVersion(DataRowVersion.Original) ? o["stock_real", DataRowVersion.Original].ToString().Trim() : "";
                        string newVal = o["stock_real", DataRowVersion.Current].ToString().Trim();
                        if (!oldVal.Equals(newVal))
                        {
                            OrderStockProcess.StockRealUpdate(m, Convert.ToString(o["sku_code"]), newVal, siteIdData.site_code, siteIdData.site_id);
                        }
                    });
                }
            }

            // Row errors from hasError or the update replace the numeric code with their distinct
            // messages; two duplicate rows sharing one message yield it once.
            if (ds.HasErrors)
            {
                errorMsg = String.Join(",", ds.Tables[0].AsEnumerable().Where(o => o.HasErrors).Select(o => o.RowError).Distinct().ToArray());
                isOK = false;
            }

            if (!isOK)
            {
                throw new Exception(string.Format("선택 옵션 구성에 문제가 있습니다.\n에러 표시가 나타난 행을 수정 바랍니다.\n\n에러 아이콘에 마우스를 대면 자세한 에러 내용을 볼 수 있습니다.\n{0}", errorMsg));
            }
            else
            {
                // Reloading discards the working DataSet, so the grid shows what the database now
                // holds.
                this.LoadData(CurrentCode);
            }
            return isOK;
        }

        /// <summary>
        /// Builds one delete for the table's Added rows whose number parses to a positive int;
        /// numbers 12 and 15 give "delete from &lt;table&gt; where number in (12,15)". With no such
        /// rows the list is empty and the query is skipped.
        /// </summary>
        private void DeleteAddRow()
        {
            try
            {
                using (DataTable addTable = this.ds.Tables[TableName].GetChanges(DataRowState.Added))
                {
                    // GetChanges returns null when no row is Added.
                    if (addTable == null) return;
                    string tmpQuery = string.Format("delete from {0} where number in ({1})", TableName, String.Join(",", addTable.AsEnumerable().Where(o => AppUtils.getInt(Convert.ToString(o["number"])) > 0).Select(o => AppUtils.getInt(Convert.ToString(o["number"])).ToString()).ToArray()));
                    if (!tmpQuery.Contains("in ()"))
                        m.Execute(tmpQuery, false, 1, 500, true);
                }
            }
            catch (Exception)
            {
                // Failures are rethrown to SaveData's caller.
                throw;
            }
        }
        #endregion

        #region AddOpt1Row() : 옵션 추가
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            Row newRow = this.AddOpt1Row("", "", "", 0, 0);
            // Column 0 shows row numbers and column 1 holds the check box, so editing starts on
            // the column after them.
            this.grid.StartEditing(newRow.Index, 2);
        }

        /// <summary>
        /// Appends a grid row and fills defaults: type SELECT, the current code, not sold out,
        /// misc1–misc3 from the current captions, today's date as yyyy-MM-dd text and rid 0. If a
        /// required column is missing the exception is swallowed and null is returned.
        /// </summary>
        public Row AddOpt1Row(string opt1, string opt2, string opt3, int stock, int price)
        {
            try
            {
                Row newRow = grid.Rows.Add();
                newRow["chk"] = false;
                newRow["type"] = "SELECT";
                newRow["code"] = CurrentCode;
                newRow["opt1"] = opt1;
                newRow["opt2"] = opt2;
                newRow["opt3"] = opt3;
                newRow["stock"] = stock;
                newRow["soldout"] = false;
                newRow["price"] = price;
                newRow["misc1"] = Convert.ToString(grid.Cols["opt1"].Caption.Trim());
                newRow["misc2"] = Convert.ToString(grid.Cols["opt2"].Caption.Trim());
                newRow["misc3"] = Convert.ToString(grid.Cols["opt3"].Caption.Trim());
                newRow["wdate"] = DateTime.Now.ToString("yyyy-MM-dd");
                newRow["rid"] = 0;
                newRow["barcode_user"] = "";
                if (AppData.User.ProgramVersion == "EMP LEADERS")
                {
                    newRow["leaders_price"] = 0;
                }

                // The stock columns may have been removed by the constructor or SetGridMode; the
                // write then throws and is ignored, leaving later ones in this block unset.
                try
                {
                    newRow["stock_real"] = stock;
                    newRow["stock_safe"] = 0;
                    newRow["stock_buy"] = 0;
                }
                catch { }

                return newRow;
            }
            catch (Exception)
            {
            }
            return null;
        }
        #endregion
        #region 전체선택 / 해제
        /// <summary>
        /// Toggles every check box in column 1, choosing the direction from the button's current
        /// text and then flipping it. Rows.Count - 1 is the data-row count, so a header-only grid
        /// only shows a message.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            if ((this.grid.Rows.Count - 1) < 1)
            {
                MessageBox.Show("전체 선택 할 옵션 정보가 없습니다.", "자료 없음");
                return;
            }

            ToolStripItem item = sender as ToolStripItem;
            if (item.Text.Equals("전체선택"))
            {
                item.Tag = 1;
                foreach (Row r in this.grid.Rows)
                {
                    if (r.Index == 0) continue;
                    this.grid.SetCellCheck(r.Index, 1, CheckEnum.Checked);
                }
                item.Text = "선택해제";
            }
            else
            {
                item.Tag = 0;
                foreach (Row r in this.grid.Rows)
                {
                    if (r.Index == 0) continue;
                    this.grid.SetCellCheck(r.Index, 1, CheckEnum.Unchecked);
                }
                item.Text = "전체선택";
            }
        }
        #endregion 전체선택 / 해제

        #region 삭제
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            BeatGridUtils.GridDeleteRow(this.grid);
        }
        #endregion

        #region + opt_name_TextChange() : 옵션 이름 변경시 이벤트 / public void opt_name_TextChange(string name1, string name2, string name3)
        /// <summary>
        /// Makes opt3 visible and sets the captions; AddOpt1Row copies them into new rows' misc
        /// fields and GetReMakeOptText returns them as group names.
        /// </summary>
        public void opt_name_TextChange(string name1, string name2, string name3)
        {
            try
            {
                this.grid.Cols["opt3"].Visible = true;
                this.grid.Cols["opt1"].Caption = name1;
                this.grid.Cols["opt2"].Caption = name2;
                this.grid.Cols["opt3"].Caption = name3;
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region hasError()
        /// <summary>
        /// Runs the save checks in a fixed order and returns true at the first failing group, with
        /// RowError set on its rows. The order is forbidden characters, missing or duplicate SKU
        /// codes when required, empty opt1, partly filled opt2 or opt3, then duplicate option
        /// combinations.
        /// </summary>
        private bool hasError()
        {
            bool hError = false;
            int inputCount = 0;
            this.ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).ToList().ForEach(o =>
            {
                // Clears earlier errors on each live row, so rows that were corrected lose their
                // error icons.
                o.RowError = "";
                // Line breaks in the options are stripped silently. An equals sign is reported
                // only for the first option column holding one; opt1 "S" with opt2 "a=b" gives an
                // error naming opt_name2.
                if (System.Text.RegularExpressions.Regex.IsMatch(string.Format("{0}{1}{2}", o["opt1"], o["opt2"], o["opt3"]), "\r|\n|="))
                {
                    o["opt1"] = System.Text.RegularExpressions.Regex.Replace(Convert.ToString(o["opt1"]), "\r|\n", "");
                    o["opt2"] = System.Text.RegularExpressions.Regex.Replace(Convert.ToString(o["opt2"]), "\r|\n", "");
                    o["opt3"] = System.Text.RegularExpressions.Regex.Replace(Convert.ToString(o["opt3"]), "\r|\n", "");
                    if (Convert.ToString(o["opt1"]).Contains("="))
                    {
                        o.RowError = string.Format("{0}에 다음의 기호는 입력이 불가능합니다.(=)", opt_name1.Text);
                        hError = true;
                    }
                    else if (Convert.ToString(o["opt2"]).Contains("="))
                    {
                        o.RowError = string.Format("{0}에 다음의 기호는 입력이 불가능합니다.(=)", opt_name2.Text);
                        hError = true;
                    }
                    else if (Convert.ToString(o["opt3"]).Contains("="))
                    {
                        o.RowError = string.Format("{0}에 다음의 기호는 입력이 불가능합니다.(=)", opt_name3.Text);
                        hError = true;
                    }
                }
            });
            if (hError)
            {
                return true;
            }

            // SKU codes become mandatory for order-stock users, or when the first coded row's code
            // already appears in the single-item mall table; the code is escaped before it enters
            // the query.
            DataRow dr = this.ds.Tables[0].AsEnumerable().FirstOrDefault(o => o.RowState != DataRowState.Deleted && Convert.ToString(o["code"]) != "");
            if (dr != null)
            {
                string tquery = string.Format("select count(*) from {0} where code='{1}'", AppData.TB_ShopDetailMallSingle, MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(dr["code"])));
                inputCount = _m.SelectCountQuery(tquery);
            }

            if (AppData.User.OrderStock || inputCount > 0)
            {
                //SKU코드가 있어야만 동작하는 경우
                var eRows = this.ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).Where(o => string.IsNullOrEmpty(Convert.ToString(o["sku_code"]).Trim()));
                // eRows is a deferred query that Count evaluates again; setting RowError does not
                // affect the filter, so both passes see the same rows.
                foreach (DataRow er in eRows)
                {
                    er.RowError = "SKU코드는 반드시 입력되어야 합니다.";
                }
                if (eRows.Count() > 0)
                {
                    return true;
                }
                // Duplicates compare trimmed SKU codes, so "A1" and "A1 " collide, and every row
                // of a duplicated group is marked.
                var dupRows = this.ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).GroupBy(o => Convert.ToString(o["sku_code"]).Trim()).Where(o => o.Count() > 1);
                foreach (var drow in dupRows)
                {
                    drow.ToList().ForEach(o => { o.RowError = "중복된 내용은 저장할 수 없습니다."; });
                }
                if (dupRows.Count() > 0)
                {
                    return true;
                }
            }

            // Values are trimmed, so an opt1 holding only spaces counts as empty.
            var opt1Rows = this.ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).Where(o => string.IsNullOrEmpty(Convert.ToString(o["opt1"]).Trim()));
            foreach (DataRow opt1r in opt1Rows)
            {
                opt1r.RowError = string.Format("{0}은 반드시 입력되어야 합니다.", this.opt_name1.Text);
            }
            if (opt1Rows.Count() > 0)
            {
                return true;
            }
            //opt2가 있는 경우 없는 값이 있어서는 안된다.
            if (this.grid.Rows.Cast<Row>().Where(o => o.DataIndex > -1 && !string.IsNullOrEmpty(Convert.ToString(o["opt2"]))).Count() > 0)
            {
                // Runs once any bound grid row (DataIndex above -1 excludes the header) has an
                // opt2 value; then every live row needs a non-blank trimmed opt2, so rows "Red"
                // and "" fail.
                var opt2Rows = this.ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).Where(o => string.IsNullOrEmpty(Convert.ToString(o["opt2"]).Trim()));
                foreach (DataRow opt2r in opt2Rows)
                {
                    opt2r.RowError = string.Format("{0}를 하나라도 사용한 경우 나머지 옵션의 {0}도 모두 입력하셔야 합니다.", this.opt_name2.Text);
                }
                if (opt2Rows.Count() > 0)
                {
                    return true;
                }
            }
            //opt3가 있는 경우 없는 값이 있어서는 안된다.
            if (this.grid.Rows.Cast<Row>().Where(o => o.DataIndex > -1 && !string.IsNullOrEmpty(Convert.ToString(o["opt3"]))).Count() > 0)
            {

                // The same all-or-nothing rule for opt3.
                var opt3Rows = this.ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).Where(o => string.IsNullOrEmpty(Convert.ToString(o["opt3"]).Trim()));
                foreach (DataRow opt3r in opt3Rows)
                {
                    opt3r.RowError = string.Format("{0}를 하나라도 사용한 경우 나머지 옵션의 {0}도 모두 입력하셔야 합니다.", this.opt_name3.Text);
                }
                if (opt3Rows.Count() > 0)
                {
                    return true;
                }
            }

            // The key is the trimmed option triple; two rows of ("S","Red","") are both marked.
            var groupOpt = this.ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted)
                .GroupBy(o => new { opt1 = Convert.ToString(o["opt1"]).Trim(), opt2 = Convert.ToString(o["opt2"]).Trim(), opt3 = Convert.ToString(o["opt3"]).Trim() })
                .Where(o => o.Count() > 1);
            foreach (var gc in groupOpt)
            {
                gc.ToList().ForEach(o => { o.RowError = "중복된 내용은 저장할 수 없습니다."; });
            }
            if (groupOpt.Count() > 0)
            {
                return true;
            }

            return hError;
        }
        #endregion
        #region  입력
        /// <summary>
        /// Applies the bulk-entry fields to every checked row; the indexes from GetChecked are
        /// compared with grid Row.Index.
        /// </summary>
        private void toolStripButton3_Click_1(object sender, EventArgs e)
        {
            int[] pks = BeatGridUtils.GetChecked(this.grid, "chk");
            if (pks.Length == 0)
            {
                MessageBox.Show("일괄 입력 하실 자료를 선택하여 주십시오.");
                return;
            }

            this.grid.Rows.Cast<Row>().Where(o => pks.Contains(o.Index)).ToList().ForEach(o =>
            {
                this.SetColumnData(o);
            });
        }

        /// <summary>
        /// Only non-empty fields are applied. Sold-out index 1 checks, 2 unchecks and 0 leaves it
        /// as is; the stock amount goes to stock_real, stock_safe or stock for stock_type index 1,
        /// 2 or any other, so index 0 with 5 sets stock to 5. Numbers go through AppUtils.getInt.
        /// </summary>
        private void SetColumnData(Row row)
        {
            if (this.AI_soldout.SelectedIndex > 0)
            {
                this.grid.SetCellCheck(row.Index, this.grid.Cols["soldout"].Index, this.AI_soldout.SelectedIndex == 1 ? CheckEnum.Checked : CheckEnum.Unchecked);
            }
            if (!string.IsNullOrEmpty(AI_stock.Text))
            {
                int stockTemp = AppUtils.getInt(AI_stock.Text);
                switch (this.stock_type.SelectedIndex)
                {
                    case 1:
                        row["stock_real"] = stockTemp;
                        break;
                    case 2:
                        row["stock_safe"] = stockTemp;
                        break;
                    default:
                        row["stock"] = stockTemp;
                        break;
                }
            }
            if (!string.IsNullOrEmpty(AI_price.Text))
            {
                int price = AppUtils.getInt(AI_price.Text);
                row["price"] = price;
            }
            if (!string.IsNullOrEmpty(AI_weight.Text))
            {
                int weight = AppUtils.getInt(AI_weight.Text);
                row["weight"] = weight;
            }
        }

        #endregion
        #region 검색 엔터 시 자동 이벤트 발생
        private void AI_stock_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the stock box applies the bulk entry as the button does; the handler
                // does not use its arguments, so null is passed.
                this.toolStripButton3_Click_1(null, null);
            }
        }
        #endregion

        #region 미리보기
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            // The preview opens only when the table has rows and receives only the first two group
            // names.
            if (this.ds.Tables[0].Rows.Count > 0)
            {
                using (TabProdOpt1Preview frm = new TabProdOpt1Preview())
                {
                    frm.setData(this.ds, opt_name1.Text, opt_name2.Text);
                    frm.ShowDialog(this);
                }
            }
        }
        #endregion

        #region + tplOptPlusBt_Click() : 옵션 불러오기
        private void tplOptPlusBt_Click(object sender, EventArgs e)
        {
            // The dialog receives this control along with the current code and type.
            using (TabProdTemplateMode frm = new TabProdTemplateMode(this))
            {
                frm.CurrentCode = CurrentCode;
                frm.CurrentType = CurrentType;
                frm.ShowDialog(this);
            }
        }
        #endregion
        #region 상품등록에서의 대표옵션 수정
        /// <summary>
        /// 상품등록에서의 대표옵션 수정
        /// </summary>
        public void Select_sm()
        {
            // Clears the grid's rows.
            BeatGridUtils.GridDeleteRowAll(this.grid);
        }
        #endregion

        #region + 그리드 행이동
        /// <summary>
        /// Arms a drag only for a left press on a data cell while no drag is running; checkDrag is
        /// reset first, so any other press cancels a pending drag.
        /// </summary>
        private void grid_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                this.m_DragInfo.checkDrag = false;
                if (e.Button != MouseButtons.Left) return;
                if (this.m_DragInfo.dragging) return;
                if (this.grid.MouseRow < this.grid.Rows.Fixed) return;
                if (this.NoDropHere() == true) return;

                // The grid's current row is recorded as the drag source.
                this.m_DragInfo.row = this.grid.Row;
                this.m_DragInfo.mouseDown = new Point(e.X, e.Y);
                this.m_DragInfo.checkDrag = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// True when the pointer is over the header row or the row-number column; a failure reading
        /// the position counts as droppable.
        /// </summary>
        private bool NoDropHere()
        {
            try
            {
                if (this.grid.MouseRow < this.grid.Rows.Fixed) return true;
                if (this.grid.MouseCol < this.grid.Cols.Fixed) return true;
            }
            catch (Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// Turns an armed press into a drag once the pointer has moved more than DRAGTOL, then
        /// shows the no-drop cursor over headers and the move cursor elsewhere.
        /// </summary>
        private void grid_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (!this.m_DragInfo.checkDrag || e.Button != MouseButtons.Left) return;

                if (Math.Abs(e.X - this.m_DragInfo.mouseDown.X) +
                   Math.Abs(e.Y - this.m_DragInfo.mouseDown.Y) <= DRAGTOL) return;

                this.m_DragInfo.dragging = true;
                this.grid.Cursor = Cursors.SizeAll;

                Cursor cu = this.NoDropHere() ? Cursors.No : Cursors.SizeAll;
                if (cu != this.grid.Cursor)
                    this.grid.Cursor = cu;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Ends a drag: clears the source row's header style, restores the cursor and, over a data
        /// cell, moves the source DataRow to the table position of the row under the pointer.
        /// </summary>
        private void grid_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.m_DragInfo.checkDrag = false;
                if (!this.m_DragInfo.dragging) return;

                this.m_DragInfo.dragging = false;
                this.grid.SetCellStyle(this.m_DragInfo.row, 0, (CellStyle)null);
                this.grid.Cursor = Cursors.Default;

                if (this.NoDropHere() == true) return;
                int currentIndex = this.grid.Row;

                this.srcRow = this.grid.Rows[this.m_DragInfo.row].DataSource as DataRowView;
                // Positions are taken from DataTable.Rows.IndexOf, so the move works on table
                // order, which SaveData uses for rid.
                int srcIndex = this.srcRow.DataView.Table.Rows.IndexOf(this.srcRow.Row);

                this.decRow = this.grid.Rows[this.grid.Row].DataSource as DataRowView;
                int decIndex = this.decRow.DataView.Table.Rows.IndexOf(this.decRow.Row);

                if (!srcIndex.Equals(decIndex))
                {
                    this.ChangeRow(this.srcRow.Row, decIndex);
                }
                // Reselects the grid row index where the drop happened.
                this.grid.Select(currentIndex, 1, true);

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// grid 행이동
        /// </summary>
        /// <param name="selectedRow"></param>
        /// <param name="chage"></param>
        private void ChangeRow(DataRow selectedRow, int chage)
        {
            try
            {
                DataRow dr = this.ds.Tables[0].NewRow();
                dr.ItemArray = selectedRow.ItemArray;

                this.ds.Tables[0].Rows.Remove(selectedRow);
                this.ds.Tables[0].Rows.InsertAt(dr, chage);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region + grid_OwnerDrawCell()
        /// <summary>
        /// Draws 1-based row numbers in the last fixed column, so grid row 1 shows "1". Data rows
        /// are drawn red when soldout's text is 1 or stock is zero or less, so stock -2 shows red;
        /// a value that fails to convert leaves the default style.
        /// </summary>
        private void grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            C1FlexGrid fg = sender as C1FlexGrid;
            try
            {

                if (e.Row >= fg.Rows.Fixed && e.Col == fg.Cols.Fixed - 1)
                {
                    e.Text = (e.Row - fg.Rows.Fixed + 1).ToString();
                }

                if (e.Row >= fg.Rows.Fixed)
                {
                    if (fg.Rows[e.Row]["soldout"].ToString().Equals("1") || Convert.ToInt32(fg.Rows[e.Row]["stock"]) <= 0)
                    {
                        e.Style = fg.Styles["RedNormal"];
                    }
                    else
                    {
                        e.Style = fg.Styles["Black"];
                    }
                }

            }
            catch
            {
            }
        }
        #endregion 행/열에 글씨 그리기 : OwnerDraw

        #region + grid_GetRowErrorInfo()
        /// <summary>
        /// 행에럿 발생 시 에러 메세지
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_GetRowErrorInfo(object sender, GetErrorInfoEventArgs e)
        {
            // Only when the bound row's RowError contains "Duplicate" is the tooltip replaced with
            // a fixed duplicate message; other errors keep the grid's default text.
            try
            {
                if (this.grid.Rows[e.Row].DataSource == null)
                {
                    return;
                }
                if (((this.grid.Rows[e.Row].DataSource as DataRowView).Row).RowError.Contains("Duplicate"))
                {
                    e.ErrorText = "이미 존재하는 옵션 데이터 입니다. 중복된 내용은 저장할 수 없습니다.";
                }
            }
            catch
            {
            }
        }

        #endregion

        #region 입력가능한 returnValue 형태로 리턴
        /// <summary>
        /// 입력가능한 returnValue 형태로 리턴
        /// </summary>
        /// <returns></returns>
        public List<string[]> GetReMakeOptText()
        {
            // Returns a [caption, values] pair for each option column used by the first data row,
            // with the distinct texts of all rows joined by commas. Rows S/Red, M/Red and S/Blue
            // give [opt1 caption, "S,M"] and [opt2 caption, "Red,Blue"]. Any failure, such as
            // having no data row, returns null.
            try
            {
                List<string[]> groupOptList = new List<string[]>();
                if (!string.IsNullOrEmpty(Convert.ToString(grid.Rows[1]["opt1"])))
                {
                    groupOptList.Add(new string[] { grid.Cols["opt1"].Caption, String.Join(",", grid.Rows.Cast<Row>().Where(o => o.Index > 0).Select(o => Convert.ToString(o["opt1"])).ToArray().Distinct()) });
                }
                if (!string.IsNullOrEmpty(Convert.ToString(grid.Rows[1]["opt2"])))
                {
                    groupOptList.Add(new string[] { grid.Cols["opt2"].Caption, String.Join(",", grid.Rows.Cast<Row>().Where(o => o.Index > 0).Select(o => Convert.ToString(o["opt2"])).ToArray().Distinct()) });
                }
                if (!string.IsNullOrEmpty(Convert.ToString(grid.Rows[1]["opt3"])))
                {
                    groupOptList.Add(new string[] { grid.Cols["opt3"].Caption, String.Join(",", grid.Rows.Cast<Row>().Where(o => o.Index > 0).Select(o => Convert.ToString(o["opt3"])).ToArray().Distinct()) });
                }
                return groupOptList;
            }
            catch
            {
            }
            return null;
        }
        #endregion

        #region 이미지등록
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns early when AppData.CheckEASAndPay("m0023") is false.
                if (!AppData.CheckEASAndPay("m0023"))
                {
                    return;
                }


                // Only live rows are passed to the dialog, and its Editing flag is copied back
                // when it closes.
                List<DataRow> dsRows = this.ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).ToList();
                if (dsRows.Count > 0)
                {
                    using (TabProdOptImage frm = new TabProdOptImage())
                    {
                        frm.dsRows = dsRows;
                        frm.setData(CurrentCode);
                        frm.ShowDialog(this);
                        this.Editing = frm.Editing;
                    }
                }
                else
                {
                    MessageBox.Show("이미지를 등록할 옵션이 없습니다.", "옵션 확인");
                }
                dsRows = null;
            }
            catch
            {
            }
        }
        #endregion

        #region SKU코드 자동생성 버튼 클릭
        private void autoSkuBt_Click(object sender, EventArgs e)
        {
            // The notice appears only when LimitedAlert.CheckOpen allows it; generation runs
            // either way.
            if (LimitedAlert.CheckOpen("PJE20150923-1"))
            {
                using (LimitedAlert alert = new LimitedAlert("PJE20150923-1", "SKU코드 자동생성", "비어있는 SKU코드만 자동생성 됩니다."))
                {
                    alert.ShowDialog(this);
                }
            }

            string AutoCode = "";
            try
            {
                // Gives every row whose trimmed SKU is empty a fresh code from
                // ProdProcess.GetAutoSKUCode and keeps filled codes. The list is built first
                // because each assignment changes the filter's result, and a failure stops the
                // loop with earlier codes kept.
                foreach (Row 원 in this.grid.Rows.Cast<Row>().Where(o => String.IsNullOrEmpty(Convert.ToString(o["sku_code"]).Trim())).ToList())
                {
                    AutoCode = ProdProcess.GetAutoSKUCode(m, "S");

                    원["sku_code"] = AutoCode;
                }
            }
            catch { }
        }

        #endregion
        /// <summary>
        /// Appends one dictionary per grid row to redata and returns it, starting at index 0 so the
        /// header row is included; three data rows add four entries. Keys are column names and
        /// values are the cell text.
        /// </summary>
        public List<Dictionary<string, string>> getData(List<Dictionary<string, string>> redata)
        {
            Dictionary<string, string> redic = new Dictionary<string, string>();
            for (int i = 0; i < this.grid.Rows.Count; i++)
            {
                redic = new Dictionary<string, string>();
                for (int j = 0; j < this.grid.Cols.Count; j++)
                {
                    redic.Add(this.grid.Cols[j].Name, Convert.ToString(this.grid[i, j]));
                }
                redata.Add(redic);
            }
            return redata;
        }

        public int getRowCount()
        {
            // Subtracts the single fixed header row.
            return this.grid.Rows.Count - 1;
        }

        /// <summary>
        /// Disposes the database helper along with the designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.m != null)
            {
                this.m.Dispose();
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드
        private IContainer components = null;
        private BeatGrid grid;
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
        private ToolStripButton toolStripButton1;
        private ToolStripComboBox stock_type;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton autoSkuBt;

        /// <summary>
        /// Designer layout: the toolbar docks at the top with a 3-pixel panel under it and the grid
        /// filling the rest. The grid's columns and styles come from resource strings, and the
        /// mouse, drawing and error handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TabProdOpt1));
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
            this.grid = new BeatGrid();
            this.toolStrip2.SuspendLayout();
            ((ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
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
            this.toolStrip2.Size = new Size(1126, 25);
            this.toolStrip2.TabIndex = 12;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Font = new Font("돋움", 9F);
            this.toolStripButton5.Image = Properties.Resources.전체선택;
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
            this.toolStripButton2.Image = Properties.Resources.추가_한줄추가;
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
            this.toolStripButton4.Image = Properties.Resources.삭제;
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
            this.toolStripButton1.Image = Properties.Resources.이미지업로드;
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(85, 22);
            this.toolStripButton1.Text = "이미지등록";
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            // 
            // autoSkuBt
            // 
            this.autoSkuBt.Font = new Font("돋움", 9F);
            this.autoSkuBt.Image = Properties.Resources.코드생성;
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
            this.toolStripButton6.Image = Properties.Resources.퀵검색;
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
            this.toolStripButton3.Image = Properties.Resources.입력;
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
            this.toolStripLabel5.Size = new Size(57, 22);
            this.toolStripLabel5.Text = "일괄적용:";
            // 
            // panel1
            // 
            this.panel1.BackColor = SystemColors.Control;
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1126, 3);
            this.panel1.TabIndex = 14;
            // 
            // grid
            // 
            this.grid.AllowDragging = AllowDraggingEnum.Rows;
            this.grid.BackColor = Color.Transparent;
            this.grid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
            this.grid.Dock = DockStyle.Fill;
            this.grid.DragMode = C1.Win.C1FlexGrid.DragModeEnum.AutomaticMove;
            this.grid.DrawMode = DrawModeEnum.OwnerDraw;
            this.grid.ExtendLastCol = true;
            this.grid.Font = new Font("돋움", 9F);
            this.grid.ForeColor = Color.FromArgb(30, 30, 30);
            this.grid.KeyActionTab = KeyActionEnum.MoveAcross;
            this.grid.Location = new Point(0, 28);
            this.grid.Name = "grid";
            this.grid.PrimaryKeyFieldName = null;
            this.grid.Rows.Count = 13;
            this.grid.Rows.DefaultSize = 20;
            this.grid.SelectionMode = SelectionModeEnum.Row;
            this.grid.Size = new Size(1126, 322);
            this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
            this.grid.TabIndex = 11;
            this.grid.visited = (Dictionary<string, System.Collections.Queue>)resources.GetObject("grid.visited");
            this.grid.OwnerDrawCell += new OwnerDrawCellEventHandler(this.grid_OwnerDrawCell);
            this.grid.GetRowErrorInfo += new GetErrorInfoEventHandler(this.grid_GetRowErrorInfo);
            this.grid.MouseDown += new MouseEventHandler(this.grid_MouseDown);
            this.grid.MouseMove += new MouseEventHandler(this.grid_MouseMove);
            this.grid.MouseUp += new MouseEventHandler(this.grid_MouseUp);
            // 
            // TabProdOpt1
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.grid);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip2);
            this.Font = new Font("돋움", 9F);
            this.Name = "TabProdOpt1";
            this.Size = new Size(1126, 350);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            ((ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
