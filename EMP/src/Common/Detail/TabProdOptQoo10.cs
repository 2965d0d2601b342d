/*
 * Lets the user edit the option rows of one product listing on a marketplace, in a data-bound
 * C1FlexGrid. Each row holds up to three option names with price, quantity and stock fields.
 * LoadDataAsync fetches the DataSet on a worker thread and binds it on the UI thread. LoadData
 * builds every combination of comma-separated option values through AddOpt1Row. SaveData commits
 * pending edits, renumbers rid, validates with hasError, writes the changes and reloads. The mouse
 * handlers reorder rows by dragging, and the toolbar handlers toggle checks, delete rows, bulk-set
 * a column, generate SKU codes and collapse the panel; the lazily created connection m is shared
 * by all of these and disposed with the control.
 */
#region 사용 네임스페이스

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

using C1.Win.C1Chart;

using C1.Win.C1Ribbon;
using C1.Win.C1SuperTooltip;
using C1.Win.C1FlexGrid;
using CommonLib;
using CommonData;

#endregion

namespace EMP.Common.Detail
{
    /// <summary>
    /// Most members index ds.Tables[0], so LoadDataAsync must have finished binding before
    /// SaveData, hasError or a drag-reorder runs.
    /// </summary>
    public class TabProdOptQoo10 : UserControl
    {
        /// <summary>
        /// Stays null until m is first read; Dispose releases it only if it was created.
        /// </summary>
        private BeatMysql _m = null;
        /// <summary>
        /// Name of the DataTable used both for grid binding and for the database write and delete
        /// queries.
        /// </summary>
        string TableName { get; set; }
        /// <summary>
        /// Signature matches AddOpt1Row, including the stock and price order.
        /// </summary>
        public delegate C1.Win.C1FlexGrid.Row AddOpt1RowFunc(string Selname1, string Selname2, string Selname3, int stock, int price);

        #region Drag and Drop variables

        /// <summary>
        /// Drag state shared by the three mouse handlers: MouseDown arms checkDrag and records the
        /// row and point, MouseMove sets dragging, and MouseUp performs the move.
        /// </summary>
        private DRAGINFO m_DragInfo;
        /// <summary>
        /// Drag threshold in pixels, measured as |dx|+|dy|: moving 3 right and 2 down sums to 5 and
        /// does not start a drag, while 3 and 3 sums to 6 and does.
        /// </summary>
        private const int DRAGTOL = 5;

        /// <summary>
        /// Set in grid_MouseUp to the dragged row and to the row under the cursor on release.
        /// </summary>
        private DataRowView srcRow { get; set; }
        private DataRowView decRow { get; set; }

        #endregion

        #region 컨트롤
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private BeatGrid grid;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripLabel toolStripLabel9;
        private System.Windows.Forms.ToolStripTextBox putAllGridColText;
        private System.Windows.Forms.ToolStripComboBox putAllGridColType;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripButton autoSkuBt;
        #endregion

        #region 생성자, 소멸자
        /// <summary>
        /// The designer sets six rows and the columns, and this constructor then overrides them:
        /// one fixed header row, one fixed row-number column, and no data rows until binding.
        /// </summary>
        public TabProdOptQoo10()
        {
            InitializeComponent();

            BeatGridUtils.SetCommonGridStyle(grid, true);
            BeatGridUtils.SetGridAutoComplete(grid);
            grid.Cols[0].Width = 16;
            grid.Cols.Fixed = 1;
            grid.Rows.Fixed = 1;
            grid.ShowErrors   = true;
            grid.ShowCursor   = true;
            grid.Rows.Count = 1;

            // OwnerDraw is what makes grid_OwnerDrawCell run, which draws the row numbers and the
            // red style for zero quantity.
            grid.DrawMode = DrawModeEnum.OwnerDraw;
            grid.SelectionMode = SelectionModeEnum.Row;
            grid.DropMode = DropModeEnum.None;
            grid.DragMode = C1.Win.C1FlexGrid.DragModeEnum.AutomaticMove;
            grid.ScrollBars = ScrollBars.Both;
            grid.FocusRect = FocusRectEnum.Heavy;

            grid.ExtendLastCol = true;
            grid.AllowMerging = AllowMergingEnum.None;
            grid.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Columns;
            grid.AllowEditing = true;
            // The grid's own copy is turned off because BeatGrid_KeyDown handles Ctrl+C, Ctrl+X
            // and Ctrl+V.
            grid.ClipboardCopyMode = ClipboardCopyModeEnum.None;
            grid.KeyActionTab = KeyActionEnum.MoveAcross;
            grid.KeyActionEnter = KeyActionEnum.MoveDown;            

            grid.KeyDown += new KeyEventHandler(BeatGrid_KeyDown);

            TableName = AppData.TB_ShopOptQoo10;

            // Keys are grid column names and values are display labels; with ValueMember "Key",
            // SelectedValue gives the column that toolStripButton3_Click writes into.
            putAllGridColType.ComboBox.DataSource = new BindingSource(new Dictionary<string, string>()
            {
                { "Price","추가금액" },
                { "Quantity","판매수량" },
                { "realStock","실재고" },
                { "Safety_stock","안전재고" },
            }, null);
            putAllGridColType.ComboBox.DisplayMember = "Value";
            putAllGridColType.ComboBox.ValueMember = "Key";
            putAllGridColType.SelectedIndex = 0;
        }
        #endregion

        #region 소멸자
        /// <summary>
        /// The connection is disposed whatever the disposing flag is, then the designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this._m != null)
            {
                this._m.Dispose();
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// 디비 연결 변수
        /// </summary>
        private BeatMysql m
        {
            // Created on first use with the user's product connection and error callback; the same
            // instance then serves the load thread, SaveData, DeleteAddRow and SKU generation.
            get
            {
                if (_m == null)
                {
                    _m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError);
                }
                return _m;
            }
        }

        /// <summary>
        /// Defaults for Singapore. setDisplay shows these in the header and notice labels, and
        /// AddOpt1Row stamps currencyViewType into each new row's Currency column.
        /// </summary>
        public string countryViewType = "SG";
        public string currencyViewType = "SGD";
        public string currencyNameViewType = "싱가폴달러";

        /// <summary>
        /// Call after changing the three fields. Price gets two decimals ("N2") only for SGD, so
        /// 1.5 shows as 1.50; any other currency uses the default format.
        /// </summary>
        public void setDisplay()
        {
            this.grid.Cols["Price"].Format = currencyViewType == "SGD" ? "N2" : ""; //싱가폴달러면 소숫점 표시 
            this.toolStripButton7.Text = "Qoo10 (" + countryViewType + ") ▲";
            this.toolStripLabel9.Text = "※ 옵션 추가금액 통화는 " + currencyViewType + "(" + currencyNameViewType + ") 로 적용 됩니다."; 
        }

        #region KeyDown 이벤트 메소드
        /// <summary>
        /// c1flexgrid에서 ctrl+cxv -> 복사, 잘라내기 및 붙여넣기 구현
        /// </summary>

        void BeatGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // The outer catch swallows any failure, such as a null sender, so a key press never
            // raises an error out of the grid.
            try
            {
                C1FlexGrid fg = sender as C1FlexGrid;

                // One cell copies its value as text; a larger selection copies fg.Clip. Handled is
                // set even when the clipboard call fails, so the grid's own copy never runs.
                if (e.KeyCode == Keys.C && e.Control)
                {
                    try
                    {
                        if (fg.Selection.IsSingleCell)
                        {
                            Clipboard.SetText(Convert.ToString(fg.GetData(fg.Row, fg.Col)));
                        }
                        else
                        {
                            Clipboard.SetText(fg.Clip);
                        }
                    }
                    catch (Exception)
                    { }
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.X && e.Control)
                {
                    try
                    {
                        // Cut works only for a single cell in an editable column; otherwise the
                        // key is left unhandled.
                        if (fg.Cols[fg.Col].AllowEditing)
                        {
                            if (fg.Selection.IsSingleCell)
                            {
                                Clipboard.SetText(Convert.ToString(fg.GetData(fg.Row, fg.Col)));
                                fg.SetData(fg.Row, fg.Col, string.Empty);
                                e.Handled = true;
                            }
                        }
                    }
                    catch (Exception)
                    { }
                }
                else if (e.KeyCode == Keys.V && e.Control)
                {
                    try
                    {
                        // The whole clipboard text goes into one cell, so a multi-line clip is not
                        // spread over rows.
                        if (fg.Cols[fg.Col].AllowEditing)
                        {
                            if (fg.Selection.IsSingleCell)
                            {
                                fg.SetData(fg.Row, fg.Col, Clipboard.GetText());
                                e.Handled = true;
                            }
                        }
                    }
                    catch (Exception)
                    { }
                }

            }
            catch (Exception e1)
            {
            }
        }
        #endregion

        #region 로딩
        /// <summary>
        /// Grid에 Data를 로딩.
        /// </summary>
        public void LoadDataAsync(string code, Action OnCompleteAction)
        {
            //#2182 상품 로딩 속도 개선
            Thread t = new Thread(new ThreadStart(() =>
            {
                // Strips the "templete_code:" prefix so template and product codes go through the
                // same query; CurrentCode is set on this worker thread.
                try
                {
                    code = code.Replace("templete_code:", "");
                    CurrentCode = code;

                    // The fetch runs off the UI thread; only the binding below is marshalled with
                    // Invoke, since controls must be touched on the UI thread.
                    DataSet loaded = ProdProcess.getOptDataToType(m, CurrentCode, "SELECT", TabOPTGridMode.일반용, TabOPTMode.Qoo10, null, site_code);

                    this.Invoke(c =>
                    {
                        // Each load replaces ds and hooks RowChanged on the new table.
                        ds = loaded;
                        ds.Tables[0].RowChanged += TabProdOpt4_RowChanged;
                        this.grid.SetDataBinding(ds, TableName, true);

                        // Column captions come from the first row's SelnameType values; with no
                        // rows, the previous captions stay.
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            this.grid.Cols["Selname1"].Caption  = Convert.ToString(ds.Tables[0].Rows[0]["SelnameType1"]);
                            this.grid.Cols["Selname2"].Caption  = Convert.ToString(ds.Tables[0].Rows[0]["SelnameType2"]);
                            this.grid.Cols["Selname3"].Caption  = Convert.ToString(ds.Tables[0].Rows[0]["SelnameType3"]);
                        }

                        // Marks the loaded rows Unchanged so SaveData writes only the edits made
                        // afterwards.
                        ds.AcceptChanges();
                    });

                    // Runs on the UI thread after binding. Any exception is swallowed, so a failed
                    // load never calls OnCompleteAction.
                    if (OnCompleteAction != null)
                    {
                        this.Invoke(c =>
                        {
                            OnCompleteAction();
                        });
                    }
                }
                catch (Exception e)//#2182 상품 로딩 속도 개선 메인 화면 로딩 오류 방지
                {
                }
            }));
            // The apartment state has to be set before Start to take effect.
            t.SetApartmentState(Program.DefState); //#2182 인코딩 문제 방지
            t.Start();
        }

        /// <summary>
        /// Builds the cross product of the option values. For example, optContent1 "Red,Blue" and
        /// optContent2 "S,M" with no optContent3 give four rows (Red/S, Red/M, Blue/S, Blue/M),
        /// each with price and stock 0.
        /// </summary>
        public void LoadData(string optName1, string optName2, string optName3, string optContent1, string optContent2, string optContent3)
        {
            if (string.IsNullOrEmpty(optName1))
            {
                throw new Exception("옵션을 조합하기 위해서는 첫번째 옵션 타입명이 있어야 합니다.");
            }
            else if (!string.IsNullOrEmpty(optName1) && string.IsNullOrEmpty(optName2) && !string.IsNullOrEmpty(optName3))
            {
                throw new Exception("옵션을 조합하기 위해서는 순차적으로 옵션 타입명이 있어야 합니다.");
            }
            this.grid.Cols["Selname1"].Caption = optName1;
            this.grid.Cols["Selname2"].Caption = optName2;
            this.grid.Cols["Selname3"].Caption = optName3;
            // Existing rows are cleared before optContent1 is checked, so an empty first content
            // throws after the grid is already empty.
            BeatGridUtils.GridDeleteRowAll(this.grid);
            // 수동 작업
            if (string.IsNullOrEmpty(optContent1))
                throw new Exception("옵션을 조합하기 위해서는 첫번째 옵션명이 있어야 합니다.");

            // Values are split on ',' without trimming, so "Red, Blue" yields " Blue". Empty
            // pieces such as "Red,," make rows with an empty Selname1, which hasError flags at
            // save.
            foreach (var item1 in optContent1.Split(','))
            {
                // When optContent2 is empty, optContent3 is ignored and each row is single-level,
                // with null Selname2 and Selname3.
                if (string.IsNullOrEmpty(optContent2))
                {
                    AddOpt1Row(item1, null, null, 0, 0);
                }
                else
                {
                    foreach (var item2 in optContent2.Split(','))
                    {
                        if (string.IsNullOrEmpty(optContent3))
                        {
                            AddOpt1Row(item1, item2, null, 0, 0);
                        }
                        else
                        {
                            foreach (var item3 in optContent3.Split(','))
                            {
                                AddOpt1Row(item1, item2, item3, 0, 0);
                            }
                        }
                    }
                }
            }
        }

        public void LoadData(string code, DataSet tplDataSet)
        {
        }

        public void LoadData2(string code)
        {
        }

        void TabProdOpt4_RowChanged(object sender, DataRowChangeEventArgs e)
        {
        }

        /// <summary>
        /// Set by LoadDataAsync and SaveData, and stamped into the code column of new rows by
        /// AddOpt1Row.
        /// </summary>
        public string CurrentCode { get; set; }
        public string CurrentType { get; set; }

        public bool Editing { get; set; }

        public DataSet ds { get; set; }

        /// <summary>
        /// Passed to the option query and stamped into new rows, so the caller must set it before
        /// loading or adding rows.
        /// </summary>
        public string site_code = "";
        #endregion

        #region 저장
        /// <summary>
        /// 저장.
        /// </summary>
        public bool SaveData(string code)
        {
            // An empty code (after the prefix is stripped) returns false without throwing.
            code = code.Replace("templete_code:", "");
            CurrentCode = code;
            if (string.IsNullOrEmpty(CurrentCode))
            {
                return false;
            }

            bool result = true;
            // Rows.Count still includes rows marked Deleted, so removals are saved; only a table
            // with no rows at all returns early.
            if (ds.Tables[0].Rows.Count <= 0)
            {
                return true;
            }

            // Pending cell edits are committed to the DataRow first so they are validated and
            // included in the update.
            grid.FinishEditing();
            // Pushes the current DataRowView edit into its DataRow, which FinishEditing alone does
            // not do.
            if (grid.DataSource != null)
                ((CurrencyManager)this.BindingContext[grid.DataSource, grid.DataMember]).EndCurrentEdit();

            int rid = 0;
            // Numbers the non-deleted rows 1..n in table order, so drag-reordering is stored
            // through rid. For example, three rows with the middle one deleted get 1 and 2.
            ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).ToList().ForEach(o => { o["rid"] = ++rid; });
            // hasError sets RowError on bad rows; a false result skips every write and ends in the
            // exception below.
            if (hasError())
            {
                result = false;
            }
            if (result)
            {
                try
                {
                    // Rows added before a code was known get the current code.
                    foreach (var item in ds.Tables[0].AsEnumerable().Where(o => string.IsNullOrEmpty(Convert.ToString(o["code"]))))
                    {
                        item["code"] = CurrentCode;
                    }
                }
                catch (Exception e)
                {
                }

                // Rows re-added by ChangeRow keep their number but are in the Added state, so
                // their old database records are deleted first and the copies are inserted.
                DeleteAddRow();
                // The map is filled by the DataSet pass before the write, and each entry is
                // replayed against the database only after UpdateDBGrid.
                Dictionary<string, string> optSyncMap = new Dictionary<string, string>();
                OrderStockProcess.StockRealGlobalSync(ds, TableName, ref optSyncMap);
                result = BeatGridUtils.UpdateDBGrid(grid, m, ds, TableName);
                //2016-04-06 real_stock 가 0이라 상품 잠김 기준이 안되면서 이로 인해 오류가 발생하다가 원복처리
                if (optSyncMap.Count > 0)
                {
                    optSyncMap.ToList().ForEach(o => {
                        OrderStockProcess.StockRealGlobalSync(m, TableName, o.Key, o.Value);
                    });
                }
            }

            // Also catches row errors set during the database update.
            if (ds.HasErrors)
            {
                result = false;
            }

            // On failure the user is told to fix the rows with error icons. On success a fresh
            // reload starts, and true is returned before that reload finishes.
            if (!result)
            {
                throw new Exception("큐텐 전용 옵션 구성에 문제가 있습니다.\n에러 표시가 나타난 행을 수정 바랍니다.\n\n에러 아이콘에 마우스를 대면 자세한 에러 내용을 볼 수 있습니다.");
            }
            else
            {
                if (result)
                {
                    LoadDataAsync(CurrentCode, null);
                }
            }
            return result;
        }

        /// <summary>
        /// Deletes database rows whose number matches an Added row with number &gt; 0. For example,
        /// added rows numbered 0, 17 and 42 give "delete from &lt;table&gt; where number in
        /// (17,42)". The "in ()" test skips the query when there are none, and errors are rethrown
        /// to SaveData's caller.
        /// </summary>
        private void DeleteAddRow()
        {
            try
            {
                using (var insertedRows = ds.Tables[TableName].GetChanges(DataRowState.Added))
                {
                    if (insertedRows != null)
                    {
                        string delete_query = string.Format("delete from {0} where number in ({1})", TableName, string.Join(",", insertedRows.AsEnumerable().Where(o => AppUtils.getInt(Convert.ToString(o["number"])) > 0).Select(o => Convert.ToString(o["number"])).ToArray()));
                        if (!delete_query.Contains("in ()"))  //아무 데이터가 없으면 실행안함
                        {
                            m.Execute(delete_query, false, 1, 500, true);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw;
            }
        }
        #endregion

        #region 툴바 버튼 메서드
        /// <summary>
        /// 레코드 추가.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            grid.StartEditing(AddOpt1Row("", "", "", 0, 0).Index, 2);
        }

        #endregion

        #region 메부
        /// <summary>
        /// Fills every column with defaults. SelnameType1-3 copy the current captions so the option
        /// type names are saved with the row; returns null if any assignment throws.
        /// </summary>
        public Row AddOpt1Row(string Selname1, string Selname2, string Selname3, int stock, int Price)
        {
            try
            {
                Row viewNewRow = grid.Rows.Add();

                viewNewRow["chk"]       = false;
                viewNewRow["type"]      = "SELECT";
                viewNewRow["code"]      = CurrentCode;
                viewNewRow["site_code"] = site_code;
                viewNewRow["Selname1"]  = Selname1;
                viewNewRow["Selname2"]  = Selname2;
                viewNewRow["Selname3"]  = Selname3;

                viewNewRow["SelnameType1"]  = grid.Cols["Selname1"].Caption;
                viewNewRow["SelnameType2"]  = grid.Cols["Selname2"].Caption;
                viewNewRow["SelnameType3"]  = grid.Cols["Selname3"].Caption;

                viewNewRow["Price"]     = Price;
                viewNewRow["Currency"]  = this.currencyViewType;

                viewNewRow["Quantity"]  = stock;
                viewNewRow["realStock"]  = 0;
                viewNewRow["realStock"]  = 0;
                viewNewRow["Quantity_buy"] = 0;
                viewNewRow["Safety_stock"]   = 0;
                viewNewRow["soldout"] = false;
                viewNewRow["rid"]       = 0;

                return viewNewRow;
            }
            catch (Exception e1)
            {
            }
            return null;
        }
        /// <summary>
        /// Chooses the mode from the button text and flips it. It sets the checkbox in column 1 of
        /// every row below the header; Tag holds 1 or 0 to mirror the state.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            ToolStripItem item = sender as ToolStripItem;
            if (item.Text.Equals("전체선택"))
            {
                item.Tag = 1;
                foreach (Row row in grid.Rows)
                {
                    if (row.Index > 0)
                    {
                        this.grid.SetCellCheck(row.Index, 1, C1.Win.C1FlexGrid.CheckEnum.Checked);
                    }

                }
                item.Text = "선택해제";
            }
            else
            {
                item.Tag = 0;
                foreach (Row row in grid.Rows)
                {
                    if (row.Index > 0)
                    {
                        this.grid.SetCellCheck(row.Index, 1, C1.Win.C1FlexGrid.CheckEnum.Unchecked);
                    }
                }
                item.Text = "전체선택";
            }
        }

        /// <summary>
        /// 레코드 삭제.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            BeatGridUtils.GridDeleteRow(this.grid);
        }
        #endregion
        #region opt_name_TextChange
        /// <summary>
        /// 옵션명 체인지 이벤트
        /// </summary>
        public void opt_name_TextChange(string name1, string name2, string name3)
        {
            // Only the captions change here. hasError uses them in its messages and AddOpt1Row
            // copies them into new rows; existing rows keep their SelnameType values.
            try
            {
                this.grid.Cols["Selname1"].Caption = name1;
                this.grid.Cols["Selname2"].Caption = name2;
                this.grid.Cols["Selname3"].Caption = name3;
            }
            catch (Exception e11)
            {
            }
        }
        #endregion
        #region hasError
        /// <summary>
        /// Validation체크.
        /// </summary>
        private bool hasError()
        {
            // Old errors are cleared first so that corrected rows lose their icons. Each later
            // check overwrites RowError, so a row shows only its last failing rule; any hit
            // returns true.
            ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).ToList().ForEach(o => { o.RowError = ""; });
            bool result = false;
            // Trim makes a whitespace-only name count as empty. Each query is lazy, so Count()
            // runs it again.
            var emptyNameList = ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).Where(o => string.IsNullOrEmpty(Convert.ToString(o["Selname1"]).Trim()));
            foreach (var row in emptyNameList)
            {
                row.RowError = string.Format("{0}(Selname1)은 반드시 입력되어야 합니다.", grid.Cols["Selname1"].Caption);
            }
            if (emptyNameList.Count() > 0)
            {
                result = true;
            }

            // Flags a third name given without a second.
            var requireNameOrder = ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).Where(o => !string.IsNullOrEmpty(Convert.ToString(o["Selname3"]).Trim()) && string.IsNullOrEmpty(Convert.ToString(o["Selname2"]).Trim()));
            foreach (var row in requireNameOrder)
            {
                row.RowError = string.Format("옵션은 순서대로(Selname1->Selname2->Selname3) 입력되어야 합니다.", grid.Cols["Selname2"].Caption);
            }
            if (requireNameOrder.Count() > 0)
            {
                result = true;
            }

            // Groups on the trimmed triple, and Convert.ToString turns DBNull into "". So ("Red","
            // S",null) and ("Red","S","") count as duplicates, and every row of such a group is
            // marked.
            var duplicateList = ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).GroupBy(o => new { Selname1 = Convert.ToString(o["Selname1"]).Trim(), Selname2 = Convert.ToString(o["Selname2"]).Trim(), Selname3 = Convert.ToString(o["Selname3"]).Trim() }).Where(o => o.Count() > 1);
            foreach (var group in duplicateList)
            {
                group.ToList().ForEach(o => { o.RowError = "중복된 내용은 저장할 수 없습니다."; });
            }
            if (duplicateList.Count() > 0)
            {
                result = true;
            }

            // Trim runs before the match, so a trailing newline is removed and not flagged: "a\nb"
            // fails, "ab\n" passes, and any '=' fails.
            var isIncludeWhiteSpace1 = ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).Where(o => Regex.IsMatch(Convert.ToString(o["Selname1"]).Trim(), @"\n|="));
            foreach (var row in isIncludeWhiteSpace1)
            {
                row.RowError = string.Format("{0}에 다음의 기호는 입력이 불가능합니다.(=,엔터)", grid.Cols["Selname1"].Caption);
            }
            if (isIncludeWhiteSpace1.Count() > 0)
            {
                result = true;
            }

            var isIncludeWhiteSpace2 = ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).Where(o => Regex.IsMatch(Convert.ToString(o["Selname2"]).Trim(), @"\n|="));
            foreach (var row in isIncludeWhiteSpace2)
            {
                row.RowError = string.Format("{0}에 다음의 기호는 입력이 불가능합니다.(=,엔터)", grid.Cols["Selname2"].Caption);
            }
            if (isIncludeWhiteSpace2.Count() > 0)
            {
                result = true;
            }

            var isIncludeWhiteSpace3 = ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted).Where(o => Regex.IsMatch(Convert.ToString(o["Selname3"]).Trim(), @"\n|="));
            foreach (var row in isIncludeWhiteSpace3)
            {
                row.RowError = string.Format("{0}에 다음의 기호는 입력이 불가능합니다.(=,엔터)", grid.Cols["Selname3"].Caption);
            }
            if (isIncludeWhiteSpace3.Count() > 0)
            {
                result = true;
            }

            return result;
        }
        #endregion

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // Row indexes whose "chk" cell is checked; with none, the user is prompted and nothing
            // changes.
            int[] mCheckedRow = BeatGridUtils.GetChecked(grid, "chk");

            if (mCheckedRow.Length == 0)
            {
                MessageBox.Show("일괄 입력 하실 자료를 선택하여 주십시오.");
                return;
            }

            string selColName = putAllGridColType.ComboBox.SelectedValue.ToString();
            foreach (var row in mCheckedRow)
            {
                // Integer columns get the text parsed by AppUtils.getInt (so "15" becomes 15 in
                // Quantity); other columns get the raw text.
                if (this.grid.Cols[selColName].DataType == typeof(int)
                    || this.grid.Cols[selColName].DataType == typeof(Int32)
                    )
                {
                    this.grid[row, selColName] = AppUtils.getInt(putAllGridColText.Text);
                }
                else
                {
                    this.grid[row, selColName] = putAllGridColText.Text;
                }
            }
        }

        /// <summary>
        /// Arms a drag only for a left press on a data cell, recording the start row and point; a
        /// press on a header row or the row-number column leaves it unarmed.
        /// </summary>
        private void grid_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                m_DragInfo.checkDrag = false;

                if (e.Button != MouseButtons.Left)
                    return;

                // Already dragging
                if (m_DragInfo.dragging)
                    return;

                // 고정 행일 때
                if (this.grid.MouseRow < this.grid.Rows.Fixed)
                    return;

                if (NoDropHere())
                    return;

                m_DragInfo.row = this.grid.Row;
                m_DragInfo.mouseDown = new Point(e.X, e.Y);
                m_DragInfo.checkDrag = true;
            }
            catch (Exception e1)
            {

            }
        }


        /// <summary>
        /// True over the fixed header row or the row-number column; if the check throws, dropping
        /// is allowed.
        /// </summary>
        private bool NoDropHere()
        {
            try
            {
                if (this.grid.MouseRow < this.grid.Rows.Fixed)
                    return true;

                if (this.grid.MouseCol < this.grid.Cols.Fixed)
                    return true;
            }
            catch (Exception e1)
            {
            }
            return false;
        }

        /// <summary>
        /// After the threshold is passed, dragging is set and the cursor shows No while it is over
        /// a fixed row or column.
        /// </summary>
        private void grid_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (!m_DragInfo.checkDrag || e.Button != MouseButtons.Left)
                    return;

                // Mouse has not travelled far enough
                if (Math.Abs(e.X - m_DragInfo.mouseDown.X) +
                    Math.Abs(e.Y - m_DragInfo.mouseDown.Y) <= DRAGTOL)
                    return;

                m_DragInfo.dragging = true;
                this.grid.Cursor = Cursors.SizeAll;
                Cursor viewCursor = NoDropHere() ? Cursors.No : Cursors.SizeAll;
                if (viewCursor != this.grid.Cursor)
                    this.grid.Cursor = viewCursor;
            }
            catch (Exception e1)
            {

            }
        }

        /// <summary>
        /// Clearing checkDrag first means a later move cannot restart a drag without a new press.
        /// </summary>
        private void grid_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                m_DragInfo.checkDrag = false;
                if (!m_DragInfo.dragging)
                    return;
            
                m_DragInfo.dragging = false;
                this.grid.SetCellStyle(m_DragInfo.row, 0, (CellStyle)null);
                this.grid.Cursor = Cursors.Default;
            
                if (NoDropHere())
                    return;
            
                // grid.Row is the target row on release, which is kept so it can be reselected
                // after the move.
                int viewRow = this.grid.Row;

                srcRow = this.grid.Rows[m_DragInfo.row].DataSource as DataRowView;
                // Positions are taken in the underlying table, not the view, because ChangeRow
                // inserts by table index.
                int viewSrcDrawIndex = srcRow.DataView.Table.Rows.IndexOf(srcRow.Row);

                decRow = this.grid.Rows[this.grid.Row].DataSource as DataRowView;
                int viewDecDrawIndex = decRow.DataView.Table.Rows.IndexOf(decRow.Row);

                CellStyle viewCs1 = this.grid.GetCellStyle(m_DragInfo.row, this.grid.Cols["img"].Index);
                if (!viewSrcDrawIndex.Equals(viewDecDrawIndex))
                {
                    ChangeRow(srcRow.Row, viewDecDrawIndex);
                }
                this.grid.Select(viewRow, 1, true);
            }
            catch (Exception e1)
            {
            }
        }

        /// <summary>
        /// Copies the values into a new row, removes the original and inserts the copy at the
        /// target index. The copy is Added and the original is removed rather than Deleted, which
        /// DeleteAddRow accounts for at save. For example, moving index 0 to 2 leaves the copy as
        /// the third row.
        /// </summary>
        private void ChangeRow(DataRow selectedRow, int chage)
        {
            try
            {
                DataRow newRow = ds.Tables[0].NewRow();
                newRow.ItemArray = selectedRow.ItemArray;
                ds.Tables[0].Rows.Remove(selectedRow);
                ds.Tables[0].Rows.InsertAt(newRow, chage);
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// In the row-number column, grid row 1 shows "1". Rows whose Quantity text is exactly "0"
        /// use the RedNormal style and others use Black; a null Quantity throws and is swallowed.
        /// </summary>
        private void grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            C1.Win.C1FlexGrid.C1FlexGrid g = sender as C1.Win.C1FlexGrid.C1FlexGrid;
            try
            {
                if (e.Row >= g.Rows.Fixed && e.Col == g.Cols.Fixed - 1)
                {
                    e.Text = (e.Row - g.Rows.Fixed + 1).ToString();
                }

                if (e.Row >= g.Rows.Fixed)
                {
                    if (g.Rows[e.Row]["Quantity"].ToString().Equals("0"))
                    {
                        e.Style = g.Styles["RedNormal"];
                    }
                    else
                    {
                        e.Style = g.Styles["Black"];
                    }

                }
            }
            catch
            {
            }
        }

        private void grid_GetRowErrorInfo(object sender, C1.Win.C1FlexGrid.GetErrorInfoEventArgs e)
        {
            try
            {
                // Only rows whose RowError contains "Duplicate" get this message.
                if (this.grid.Rows[e.Row].DataSource != null && (this.grid.Rows[e.Row].DataSource as DataRowView).Row.RowError.Contains("Duplicate"))
                {
                    e.ErrorText = "이미 존재하는 옵션 데이터 입니다. 중복된 내용은 저장할 수 없습니다.";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Raised by toolStripButton7_Click after resizing, so a parent can relayout.
        /// </summary>
        public event EventHandler Show;
        public event EventHandler Hide;

        /// <summary>
        /// Tag starts as "show". Collapsing hides the grid and toolbar and sets the height to the
        /// button height plus 12, e.g. 22 + 12 = 34. Expanding adds the toolbar height plus 120.
        /// </summary>
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ToolStripButton btn = (System.Windows.Forms.ToolStripButton)sender;



            if (btn.Tag.ToString() == "show")
            {
                this.toolStrip2.Visible = false;
                this.grid.Visible = false;
                btn.Tag = "hide";

                this.Size = new System.Drawing.Size(this.Width, btn.Size.Height + 12);

                this.toolStripButton7.Text = "Qoo10.com (" + countryViewType + ") ▲";

                Hide(this, new EventArgs());
            }
            else
            {
                this.toolStrip2.Visible = true;
                this.grid.Visible = true;
                btn.Tag = "show";

                this.Size = new System.Drawing.Size(this.Width, btn.Size.Height + this.toolStrip2.Size.Height + 120);

                this.toolStripButton7.Text = "Qoo10.com (" + countryViewType + ") ▼";

                Show(this, new EventArgs());
            }
        }

        private void putAllGridColText_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter in the value box runs the same bulk apply as the apply button.
            if (e.KeyCode == Keys.Return)
            {
                toolStripButton3_Click(this.toolStripButton3, new EventArgs());
            }
        }
        private void autoSkuBt_Click(object sender, EventArgs e)
        {
            // The notice is shown only when LimitedAlert.CheckOpen returns true for that key.
            if (LimitedAlert.CheckOpen("PJE20150923-1"))
            {
                using (LimitedAlert f = new LimitedAlert("PJE20150923-1", "SKU코드 자동생성", "비어있는 SKU코드만 자동생성 됩니다."))
                {
                    f.ShowDialog(this);
                }
            }
            try
            {
                string autoCode = "";
                // Each row with a blank manage_code gets its own fetched code. An exception stops
                // the loop silently, and rows filled before it keep their codes.
                this.grid.Rows.Cast<Row>().Where(o => string.IsNullOrEmpty(Convert.ToString(o["manage_code"]).Trim())).ToList().ForEach(o =>
                {
                    autoCode = ProdProcess.GetAutoSKUCode(m, "S");
                    o["manage_code"] = autoCode;
                });

            }
            catch
            {
            }
        }

        #region 구성 요소 디자이너에서 생성한 코드
        /// <summary>
        /// The grid's column layout, named styles and visited map are read from resource strings;
        /// the controls are added in reverse docking order, so toolStrip1 ends up on top.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabProdOptQoo10));
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.putAllGridColText = new System.Windows.Forms.ToolStripTextBox();
            this.putAllGridColType = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.autoSkuBt = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel9 = new System.Windows.Forms.ToolStripLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.grid = new BeatGrid();
            this.toolStrip2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.toolStrip2.Font = new System.Drawing.Font("돋움", 9F);
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton5,
            this.toolStripButton4,
            this.toolStripButton3,
            this.putAllGridColText,
            this.putAllGridColType,
            this.toolStripLabel1,
            this.autoSkuBt});
            this.toolStrip2.Location = new System.Drawing.Point(0, 25);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(1000, 25);
            this.toolStrip2.TabIndex = 12;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Font = new System.Drawing.Font("돋움", 9F);
            this.toolStripButton5.Image = global::EMP.Properties.Resources.전체선택;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(69, 22);
            this.toolStripButton5.Tag = "0";
            this.toolStripButton5.Text = "전체선택";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Font = new System.Drawing.Font("돋움", 9F);
            this.toolStripButton4.Image = global::EMP.Properties.Resources.삭제;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(45, 22);
            this.toolStripButton4.Text = "삭제";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton3.Font = new System.Drawing.Font("돋움", 9F);
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStripButton3.Size = new System.Drawing.Size(43, 22);
            this.toolStripButton3.Text = "적용";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // putAllGridColText
            // 
            this.putAllGridColText.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.putAllGridColText.Name = "putAllGridColText";
            this.putAllGridColText.Size = new System.Drawing.Size(100, 25);
            this.putAllGridColText.TextBox.MinimumSize = new System.Drawing.Size(100, 0); // Mono lays a ToolStripTextBox out as wide as its text: the box keeps its width
            this.putAllGridColText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.putAllGridColText_KeyUp);
            // 
            // putAllGridColType
            // 
            this.putAllGridColType.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.putAllGridColType.Items.AddRange(new object[] {
            "Your price",
            "Quantity",
            "Safety Stock"});
            this.putAllGridColType.Name = "putAllGridColType";
            this.putAllGridColType.Size = new System.Drawing.Size(121, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(85, 22);
            this.toolStripLabel1.Text = "선택일괄적용 :";
            // 
            // autoSkuBt
            // 
            this.autoSkuBt.Font = new System.Drawing.Font("돋움", 9F);
            this.autoSkuBt.Image = global::EMP.Properties.Resources.코드생성;
            this.autoSkuBt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.autoSkuBt.Name = "autoSkuBt";
            this.autoSkuBt.Size = new System.Drawing.Size(69, 22);
            this.autoSkuBt.Text = "코드생성";
            this.autoSkuBt.ToolTipText = "SKU코드 자동생성";
            this.autoSkuBt.Click += new System.EventHandler(this.autoSkuBt_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 3);
            this.panel1.TabIndex = 14;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton7,
            this.toolStripLabel9});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip1.Size = new System.Drawing.Size(1000, 25);
            this.toolStrip1.TabIndex = 15;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(118, 22);
            this.toolStripButton7.Tag = "show";
            this.toolStripButton7.Text = "Qoo10.com (SG) ▼";
            this.toolStripButton7.ToolTipText = "클릭으로 아래 큐텐 옵션 내용을 감추고 보이게 할수 있습니다";
            this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // toolStripLabel9
            // 
            this.toolStripLabel9.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel9.Name = "toolStripLabel9";
            this.toolStripLabel9.Size = new System.Drawing.Size(320, 22);
            this.toolStripLabel9.Text = "※ 옵션 추가금액 통화는 SGD(싱가폴달러) 로 적용 됩니다.";
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Location = new System.Drawing.Point(0, 240);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1000, 10);
            this.label1.TabIndex = 16;
            // 
            // grid
            // 
            this.grid.BackColor = System.Drawing.Color.Transparent;
            this.grid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.ExtendLastCol = true;
            this.grid.Font = new System.Drawing.Font("돋움", 9F);
            this.grid.ForeColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.grid.Location = new System.Drawing.Point(0, 53);
            this.grid.Name = "grid";
            this.grid.PrimaryKeyFieldName = null;
            this.grid.Rows.Count = 6;
            this.grid.Rows.DefaultSize = 20;
            this.grid.Size = new System.Drawing.Size(1000, 187);
            this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
            this.grid.TabIndex = 11;
            this.grid.visited = ((System.Collections.Generic.Dictionary<string, System.Collections.Queue>)(resources.GetObject("grid.visited")));
            this.grid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.grid_OwnerDrawCell);
            this.grid.GetRowErrorInfo += new C1.Win.C1FlexGrid.GetErrorInfoEventHandler(this.grid_GetRowErrorInfo);
            this.grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDown);
            this.grid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grid_MouseMove);
            this.grid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grid_MouseUp);
            // 
            // TabProdOptQoo10
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.grid);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Name = "TabProdOptQoo10";
            this.Size = new System.Drawing.Size(1000, 250);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
