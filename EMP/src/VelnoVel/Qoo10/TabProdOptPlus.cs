/*
 * A user control that edits a product's add-on purchase options in a bound grid and writes them
 * back through BeatMysql. LoadData reads the rows for a product code into ds and binds the grid to
 * the table named by TableName. Grid edits, toolbar bulk actions, SKU generation and drag
 * reordering then change that DataSet in memory. SaveData validates the rows with hasError,
 * renumbers rid, removes stored copies of re-added rows with DeleteAddRow, syncs stock, writes the
 * changes and reloads from the database. SetGridMode must run before LoadData because it switches
 * TableName, the binding member.
 */
using C1.Win.C1FlexGrid;
using CommonData;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CommonLib;
using Yogesh.ExcelXml;
using EMP.Common;
using EMP.Common.Detail;

namespace EMP.VelnoVel.Qoo10
{
    public partial class TabProdOptPlus : UserControl
    {
        /// <summary>
        /// DB연동 mysql 클래스
        /// </summary>
        BeatMysql _m = null;
        /// <summary>
        /// Created on first access with the user's product connection, so a control that never
        /// queries creates no BeatMysql instance; every query in this class goes through this one
        /// instance.
        /// </summary>
        BeatMysql m {
            get {
                if (_m == null)
                {
                    _m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError);
                }
                return _m;
            }
        }
        /// <summary>
        /// 드래그 정보
        /// </summary>
        private DRAGINFO m_DragInfo;
        /// <summary>
        /// 드래그 시작 허용 거리
        /// </summary>
        private const int DRAGTOL = 5;
        /// <summary>
        /// 옵션 데이터
        /// </summary>
        public DataSet ds { get; set; }        
        /// <summary>
        /// 제품 템플릿 코드
        /// </summary>
        public string CurrentCode { get; set; }

        /// <summary>
        /// 새 옵션 행을 추가하는 함수    
        /// </summary>
        public delegate C1.Win.C1FlexGrid.Row AddOpt1RowFunc(string opt1, string opt2, int stock, int price);

        /// <summary>
        /// 편집중인지
        /// </summary>
        public bool Editing { get; set; }
        /// <summary>
        /// 대상 테이블명
        /// </summary>
        string TableName { get; set; }
        /// <summary>
        /// 이동할 원본 행
        /// </summary>
        DataRowView srcRow { get; set; }
        /// <summary>
        /// 이동될 대상 행
        /// </summary>
        DataRowView decRow { get; set; }
        /// <summary>
        /// 그리드 표시 모드
        /// </summary>
        TabOPTGridMode _gridMode = TabOPTGridMode.일반용;
        /// <summary>
        /// 표시 국가
        /// </summary>
        public string countryViewType = "SG";
        /// <summary>
        /// 표시 통화
        /// </summary>
        public string currencyViewType = "SGD";
        /// <summary>
        /// 표시 통화명
        /// </summary>
        public string currencyNameViewType = "싱가폴달러";
        /// <summary>
        /// 추가구매 사이트 코드
        /// </summary>
        public string site_code = "";
        /// <summary>
        /// 생성자
        /// </summary>
        public TabProdOptPlus()
        {
            // InitializeComponent must run first because every step below configures the
            // designer-created grid and combo box.
            InitializeComponent();
            Editing = false;  
            
            // The shared style and autocomplete are applied first, so any of the settings below
            // that they also touch end up with the values set here.
            BeatGridUtils.SetCommonGridStyle(this.grid, true);
            BeatGridUtils.SetGridAutoComplete(this.grid);

          
            ((RowCol)this.grid.Cols[0]).Width = 16;
            // Column 0 is the one fixed column; grid_OwnerDrawCell writes the 1-based row number
            // into it.
            this.grid.Cols.Fixed = 1;
            this.grid.Rows.Fixed = 1;
            this.grid.ShowErrors = true;
            this.grid.ShowCursor = true;
            // Only the header row is left until LoadData binds the table.
            this.grid.Rows.Count = 1;
            // OwnerDraw is needed for grid_OwnerDrawCell to run, which paints the row numbers and
            // the sold-out colouring.
            this.grid.DrawMode = DrawModeEnum.OwnerDraw;
            this.grid.SelectionMode = SelectionModeEnum.Row;
            this.grid.DropMode = DropModeEnum.None;
            this.grid.DragMode = DragModeEnum.AutomaticMove;
            this.grid.ScrollBars = ScrollBars.Both;
            this.grid.FocusRect = FocusRectEnum.Heavy;
            this.grid.ExtendLastCol = true;
            this.grid.AllowMerging = AllowMergingEnum.None;
            this.grid.AllowResizing = AllowResizingEnum.Columns;
            this.grid.AllowEditing = true;
            // The grid's own clipboard copying is off; BeatGrid_KeyDown handles Ctrl+C, Ctrl+X and
            // Ctrl+V itself.
            this.grid.ClipboardCopyMode = ClipboardCopyModeEnum.None;
            this.grid.KeyActionTab = KeyActionEnum.MoveAcross;
            this.grid.KeyActionEnter = KeyActionEnum.MoveDown;
            this.grid.KeyDown += new KeyEventHandler(this.BeatGrid_KeyDown);

            // Default target table; SetGridMode can replace it, and LoadData binds and SaveData
            // writes whichever name it holds.
            TableName = AppData.TB_ShopOptQoo10;

            // Binding a Dictionary through BindingSource exposes its KeyValuePair entries, so the
            // combo shows the Korean labels (Value) while SelectedValue yields the grid column
            // name (Key) that toolStripButton1_Click writes to.
            this.putAllGridColType.ComboBox.DataSource = new BindingSource(new Dictionary<string, string>()
            {
                { "Price", "추가금액" },
                { "Quantity", "판매수량" },
                { "realStock", "실재고" },
                { "Safety_stock", "안전재고" }
            }, null);

            this.putAllGridColType.ComboBox.DisplayMember = "Value";
            this.putAllGridColType.ComboBox.ValueMember = "Key";
            // Selects the first entry so the bulk apply has a column chosen from the start.
            this.putAllGridColType.SelectedIndex = 0;
        }

        /// <summary>
        /// Applies the country and currency fields to the grid and header; call it after changing
        /// them. Price shows two decimals (N2) only for SGD, so 3.5 shows as 3.50, while other
        /// currencies get no format string.
        /// </summary>
        public void setDisplay()
        {
            ((RowCol)this.grid.Cols["Price"]).Format = this.currencyViewType == "SGD" ? "N2" : "";

            toolStripButton7.Text = "Qoo10 (" + this.countryViewType + ") ▲";
            toolStripLabel9.Text = "※ 추가금액 통화는 " + this.currencyViewType + "(" + this.currencyNameViewType + ") 로 적용 됩니다.";
        }

        /// <summary>
        /// 그리드 표시 모드
        /// </summary>
        public void SetGridMode(TabOPTGridMode gridMode)
        {
            // Any mode other than 일반용 switches to the template detail table and drops the
            // Quantity_safe column; calling it after LoadData would leave the grid bound to the
            // previous table.
            _gridMode = gridMode;
            if (_gridMode != TabOPTGridMode.일반용)
            {
                TableName = AppData.TB_ShopTplDetail;
                this.grid.Cols.Remove("Quantity_safe");
                this.grid.Cols["Selname1"].Width = 300;
                this.grid.Cols["Selname2"].Width = 300;
            }
        }

        /// <summary>
        /// 키 이벤트 처리
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BeatGrid_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The grid is taken from sender, so the handler acts on whichever grid raised the
                // event.
                C1FlexGrid grid = sender as C1.Win.C1FlexGrid.C1FlexGrid;
                // Ctrl+C copies the current cell's value for a single-cell selection or the grid's
                // Clip text for a range, and the key is marked handled even if the clipboard call
                // fails.
                if (e.Control && e.KeyCode == Keys.C)
                {
                    try
                    {
                        if (grid.Selection.IsSingleCell == true)
                        {
                            Clipboard.SetText(Convert.ToString(grid.GetData(grid.Row, grid.Col)));
                        }
                        else
                        {
                            Clipboard.SetText(grid.Clip);
                        }
                    }
                    catch (Exception)
                    { }
                    e.Handled = true;
                }
                else if (e.Control && e.KeyCode == Keys.X)
                {
                    try
                    {
                        // Cut works only on an editable column with a single cell selected: the
                        // value is copied and the cell set to an empty string; otherwise the key
                        // is left unhandled for the grid.
                        if (((RowCol)grid.Cols[grid.Col]).AllowEditing == true)
                        {
                            if (grid.Selection.IsSingleCell == true)
                            {
                                Clipboard.SetText(Convert.ToString(grid.GetData(grid.Row, grid.Col)));
                                grid.SetData(grid.Row, grid.Col, string.Empty);
                                e.Handled = true;
                            }
                        }
                    }
                    catch (Exception)
                    { }
                }
                else if (e.Control && e.KeyCode == Keys.V)
                {
                    try
                    {
                        // Paste writes the clipboard text as-is into one editable cell; multi-cell
                        // selections are not pasted here.
                        if (((RowCol)grid.Cols[grid.Col]).AllowEditing == true)
                        {
                            if (grid.Selection.IsSingleCell == true)
                            {
                                grid.SetData(grid.Row, grid.Col, Clipboard.GetText());
                                e.Handled = true;
                            }
                        }
                    }
                    catch (Exception)
                    { }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// 데이타 로드
        /// </summary>
        /// <param name="code"></param>
        public void LoadData(string code)
        {
           // Any "templete_code:" text is removed so the bare product code is used for the query,
           // for CurrentCode and for new rows.
           code = code.Replace("templete_code:", "");

            CurrentCode = code;
                        
            // Loads the ADDOPT rows for this code in the current grid mode, scoped by site_code;
            // the new DataSet replaces ds, so earlier unsaved edits are dropped.
            ds = ProdProcess.getOptDataToType(m, code, "ADDOPT", _gridMode, TabOPTMode.Qoo10 , null, site_code);            
            ds.Tables[0].RowChanged += TabProdOpt1_RowChanged;
            // AcceptChanges marks every loaded row Unchanged, so GetChanges(Added) in DeleteAddRow
            // later sees only rows added after loading.
            ds.AcceptChanges();
            // Binding by TableName makes the grid rows and the ds rows the same data: rows added,
            // edited or deleted in the grid change ds directly.
            this.grid.SetDataBinding(ds, TableName, true);
        }

        /// <summary>
        /// Replaces the grid's rows with copies of tplDataSet's first table, each added through
        /// AddOpt1Row, so they become Added rows in ds and are inserted on the next SaveData.
        /// Currency is set to the current view currency and Quantity_buy to 0 rather than the
        /// source values; code comes from the source row, which LoadOptData2 sets to CurrentCode
        /// beforehand. Any exception is swallowed.
        /// </summary>
        public void LoadData(string code, DataSet tplDataSet)
        {
            try
            {
                this.CurrentCode = code;

                // Existing rows are removed first, so the copied set replaces the options instead
                // of extending them.
                BeatGridUtils.GridDeleteRowAll(this.grid);

                // Redraw is suspended while rows are added one by one and restored after the loop.
                this.grid.SetRedraw(false);
                tplDataSet.Tables[0].BeginLoadData();
                foreach (DataRow dr_m in tplDataSet.Tables[0].Rows)
                {
                    // AddOpt1Row gives each copy the new-row defaults first; the fields below then
                    // overwrite them from the source row.
                    C1.Win.C1FlexGrid.Row nrow = AddOpt1Row("", "", 0, 0);
                    nrow["code"] = dr_m["code"];
                    nrow["Selname1"] = dr_m["Selname1"];
                    nrow["Selname2"] = dr_m["Selname2"];
                    nrow["Quantity"] = dr_m["Quantity"];
                    nrow["soldout"] = dr_m["soldout"];
                    nrow["price"] = dr_m["price"];
                    nrow["Currency"] = this.currencyViewType;
                    nrow["manage_code"] = dr_m["manage_code"];
                    nrow["weight"] = dr_m["weight"];
                    nrow["manage_code"] = dr_m["manage_code"];
                    nrow["realStock"] = dr_m["realStock"];
                    nrow["Safety_stock"] = dr_m["Safety_stock"];
                    nrow["Quantity_buy"] = 0;
                    nrow["barcode_user"] = dr_m["barcode_user"];
                }
                tplDataSet.Tables[0].EndLoadData();

                this.grid.SetRedraw(true);

            }
            catch
            {
            }
        }

        /// <summary>
        /// 데이터에 수정이 발생할경우
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TabProdOpt1_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
        {

        }
        /// <summary>
        /// 옵션 유무 설정 코드
        /// </summary>
        /// <param name="code"></param>
        public void SetHasProdOptPlus(string code)
        {
            // Sets the product's use_addopt flag to 1 when at least one ADDOPT row exists for the
            // code in the option table, else 0; three stored ADDOPT rows give 1, none gives 0. The
            // code is escaped before going into the SQL text, and failures are ignored.
            try
            {
                //옵션 유무 설정  
                string query = string.Format("update {0} set use_addopt = if( (select count(*) from {1} where type='ADDOPT' and code='{2}') > 0 , 1 , 0 ) where code = '{2}'", AppData.TB_Shop, AppData.TB_ShopOpt, MySql.Data.MySqlClient.MySqlHelper.EscapeString(code));
                m.Execute(query, false);
            }
            catch (Exception)
            { }
        }


        /// <summary>
        /// 데이터 저장
        /// </summary>
        /// <param name="code"></param>
        public bool SaveData(string code)
        {
            // Same prefix removal as LoadData, so CurrentCode matches the stored code.
            code = code.Replace("templete_code:", "");
            CurrentCode = code;

            // Without a code nothing can be saved; this is the only path that returns false
            // instead of throwing.
            if (string.IsNullOrEmpty(CurrentCode))
                return false;

            bool result = true;           

            // Nothing loaded means nothing to save. Rows.Count also counts rows marked Deleted, so
            // a table whose rows were all deleted in the grid goes on and saves those deletions.
            if (ds == null || ds.Tables[0].Rows.Count <= 0)
                return true;

            // Pending cell edits and the current binding edit are committed first, so the last
            // typed value is checked and saved too.
            grid.FinishEditing();
            // EndCurrentEdit pushes the bound row's pending edit into its DataRow; the
            // CurrencyManager is looked up by the same source and member the grid is bound to.
            if (grid.DataSource != null)
            {
                ((CurrencyManager)this.BindingContext[grid.DataSource, grid.DataMember]).EndCurrentEdit();
            }

            //RID 재부여 
            int index = 0;
            // rid is renumbered 1..n in table order over non-deleted rows, so drag reordering
            // decides the saved order; rows A, B, C with B deleted get A=1 and C=2, and new rows
            // lose their rid 0 placeholder.
            ds.Tables[0].AsEnumerable().Where(i => i.RowState != DataRowState.Deleted)
                .ToList().ForEach(i =>
                {
                    index++;
                    i["rid"] = index;
                });

            // Validation marks each bad row's RowError; on failure nothing is written and the
            // exception below is thrown.
            if (hasError())
            {
                result = false;
            }

            if (result)
            {
                try
                {
                    //수정사항중 code가 없는 경우 code 설정(타제품의 설정옵션 복사 등)
                    foreach (DataRow dr in ds.Tables[0].AsEnumerable().Where(o => string.IsNullOrEmpty(Convert.ToString(o["code"]))))
                    {
                        // Rows copied in without a code get the current product code before
                        // writing.
                        dr["code"] = CurrentCode;
                    }
                }
                catch (Exception)
                {
                }

                Dictionary<string, string> johap_team_dict;

                // Runs before UpdateDBGrid so the stored rows behind re-added copies are deleted
                // before the copies are inserted; its exceptions propagate to the caller.
                DeleteAddRow();

                johap_team_dict = new Dictionary<string, string>();
                // Stock sync runs on the DataSet before the write and fills johap_team_dict with
                // key/value pairs that are synced again through the database after the write.
                OrderStockProcess.StockRealGlobalSync(ds, TableName, ref johap_team_dict);

                // Writes the DataSet's changes for TableName; a false result makes SaveData throw
                // below.
                result = BeatGridUtils.UpdateDBGrid(grid, m, ds, TableName);
                if (johap_team_dict.Count > 0)
                {
                    johap_team_dict.ToList().ForEach(o =>
                    {
                        OrderStockProcess.StockRealGlobalSync(m, TableName, o.Key, o.Value);
                    });
                }
            }
                

            // Errors set on rows during the write also count as failure.
            if (ds.HasErrors)
                result = false;

            if (!result)
            {
                // Failure is reported by exception so the caller can show the message; the rows
                // keep their RowError marks for the grid's error icons.
                throw new Exception("큐텐 전용 추가구매 옵션 구성에 문제가 있습니다.\n" +
                                    "에러 표시가 나타난 행을 수정 바랍니다.\n\n" +
                                    "에러 아이콘에 마우스를 대면 자세한 에러 내용을 볼 수 있습니다.");
            }


            if (result)
            {
                // On success the table is reread, replacing ds with fresh rows that hold their
                // stored keys and Unchanged state.
                LoadData(CurrentCode);
            }

            return result;
        }

        /// <summary>
        /// 추가한 행을 DB에서 삭제
        /// </summary>
        void DeleteAddRow()
        {
            // Deletes from the table the stored rows whose number matches an Added row with a
            // positive number. ChangeRow makes such rows: the copy keeps the dragged row's number
            // while the original is removed from the DataTable outright, so without this delete
            // the stored original would stay beside the inserted copy. Added rows with number 12,
            // 0 and 15 give "delete from T where number in (12,15)".
            try
            {
                // GetChanges returns null when there are no Added rows; nothing is deleted then.
                using (DataTable dt = ds.Tables[TableName].GetChanges(DataRowState.Added))
                {
                    if (dt == null) return;
                    string del_query = string.Format("delete from {0} where number in ({1})", TableName,
                                                      string.Join(",", dt.AsEnumerable().Where(o => CommonData.AppUtils.getInt(Convert.ToString(o["number"])) > 0)
                                                            .Select(o => Convert.ToString(o["number"])).ToArray()));
                    // When no Added row has a positive number the list is empty, the text contains
                    // "in ()", and no query is sent.
                    if (!del_query.Contains("in ()"))
                    {
                        m.Execute(del_query, false, 1, 500, true);
                    }
                }
            }
            catch (Exception)
            {
                // Rethrown so SaveData stops before writing anything.
                throw;
            }
        }
        private void BTAdd_Click(object sender, EventArgs e)
        {
            // Adds an empty option row and opens the editor on column 2 so typing can start at
            // once.
            C1.Win.C1FlexGrid.Row newRow = AddOpt1Row("", "", 0, 0);
            this.grid.StartEditing(newRow.Index, 2);
        }

        /// <summary>
        /// Adds a grid row, which on the bound grid also adds a DataRow to ds, and fills the
        /// defaults a new option needs: type ADDOPT, the current code and site_code, zero stock and
        /// quantity fields, today's date as yyyy-MM-dd, and rid 0 until SaveData renumbers. opt1,
        /// opt2 and price go to Selname1, Selname2 and price.
        /// </summary>
        public C1.Win.C1FlexGrid.Row AddOpt1Row(string opt1, string opt2, int stock, int price)
        {
            C1.Win.C1FlexGrid.Row newRow = this.grid.Rows.Add();
            newRow["chk"] = false;
            newRow["type"] = "ADDOPT";
            newRow["code"] = CurrentCode;
            newRow["site_code"] = site_code;// 추가구매 사이트 코드 
            newRow["Selname1"] = opt1;
            newRow["Selname2"] = opt2;
            newRow["manage_code"] = "";
            newRow["price"] = price;
            newRow["Currency"] = this.currencyViewType;
            newRow["Quantity"] = 0;
            newRow["realStock"] = 0;
            newRow["realStock"] = 0;
            newRow["Quantity_buy"] = 0;
            newRow["Safety_stock"] = 0;
            newRow["soldout"] = 0;
            newRow["HSCode"] = "";
            newRow["wdate"] = DateTime.Now.ToString("yyyy-MM-dd");
            newRow["rid"] = 0;
            return newRow;
        }

        /// <summary>
        /// 초기화버튼 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // After confirmation every row is deleted and saved at once, so the stored options are
            // removed too.
            DialogResult dr = MessageBox.Show("입력된 모든 옵션을 삭제하고 초기화 하시겠습니까?\n삭제 후 복구 할 수 없습니다.", "초기화 확인", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dr == DialogResult.OK)
            {
                BeatGridUtils.GridDeleteRowAll(this.grid);
                SaveData(CurrentCode);
            }
        }

        private void BTDel_Click(object sender, EventArgs e)
        {
            // At least one row must be ticked in chk; otherwise a message is shown and nothing is
            // removed.
            int[] indices = BeatGridUtils.GetChecked(grid, "chk");
            if (indices.Length == 0)
            {
                MessageBox.Show("삭제 하실 자료를 선택하여 주십시오.");
                return;
            }      
            BeatGridUtils.GridDeleteRow(grid);
        }

        /// <summary>
        /// 현재 편집상태 오류 체크
        /// </summary>
        bool hasError()
        {
            // Messages from the last check are cleared first so corrected rows lose their marks.
            // Each later rule overwrites RowError on the same row, so a row breaking several rules
            // shows only the last; a single row with both names blank ends with the 구성2 message.
            ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted)
                .ToList().ForEach(dr =>
                {
                    dr.RowError = "";
                });

            bool result = false;
            //구성1 또는 구성2 미입력
            EnumerableRowCollection<DataRow> error_row1 = ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted) //삭제 상태 제외
                                                                .Where(o => String.IsNullOrEmpty(Convert.ToString(o["Selname1"]).Trim())); //구성1 미입력
            // The query is lazy and runs again in Count() below; its filter does not read
            // RowError, so setting messages does not change the count.
            foreach (var dt in error_row1)
            {
                dt.RowError = "구성1 은 반드시 입력되어야 합니다.";
            }
            if (error_row1.Count() > 0)
                result = true;

            EnumerableRowCollection<DataRow> error_row2 = ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted) //삭제 상태 제외
                                                                .Where(o => String.IsNullOrEmpty(Convert.ToString(o["Selname2"]).Trim())); //구성2 미입력
            foreach (var dr in error_row2)
            {
                dr.RowError = "구성2 은 반드시 입력되어야 합니다.";
            }
            if (error_row2.Count() > 0)
                result = true;


            //구성이 중복
            var error_row3 = ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted). //삭제 상태 제외
                                        GroupBy(o => new { Selname1 = Convert.ToString(o["Selname1"]).Trim(), Selname2 = Convert.ToString(o["Selname2"]).Trim() })
                                        .Where(o => o.Count() > 1);
            // Rows are grouped by trimmed Selname1 and Selname2 with ordinal comparison, so "
            // Red"/"S" and "Red"/"S " collide while "red" and "Red" do not; every row of such a
            // group is marked.
            foreach (var dp in error_row3)
            {
                dp.ToList().ForEach(o =>
                {
                    o.RowError = "중복된 내용은 저장할 수 없습니다.";
                });
            }
            if (error_row3.Count() > 0)
                result = true;


            //금지문자 포함
            IEnumerable<DataRow> error_row4 = ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted) //삭제 상태 제외
                                                                .Where(o => Regex.IsMatch(Convert.ToString(o["Selname1"]).Trim(), "\n|="));

            // Only '=' or a line feed inside the trimmed text is caught; trimming drops line feeds
            // at either end, so "Red\n" passes while "Re=d" or "Re\nd" fails.
            foreach (var dt in error_row4)
            {
                dt.RowError = "구성1에 다음의 기호는 입력이 불가능합니다.(=,엔터)";
            }

            if (error_row4.Count() > 0)
                result = true;


            IEnumerable<DataRow> error_row5 = ds.Tables[0].AsEnumerable().Where(o => o.RowState != DataRowState.Deleted) //삭제 상태 제외
                                                                .Where(o => Regex.IsMatch(Convert.ToString(o["Selname2"]).Trim(), "\n|="));

            // Same rule as above, applied to Selname2.
            foreach (var df in error_row5)
            {
                df.RowError = "구성2에 다음의 기호는 입력이 불가능합니다.(=,엔터)";
            }

            if (error_row5.Count() > 0)
                result = true;

            // True when any rule matched at least one row.
            return result;
        }

        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            // Opens the preview dialog over ds only when the first table has rows.
            if (ds.Tables[0].Rows.Count > 0)
            {
                using (EMP.Common.Detail.TabProdOptPlusPreview t = new EMP.Common.Detail.TabProdOptPlusPreview())
                {
                    t.setData(ds);
                    t.ShowDialog(this);
                }
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Bulk apply needs ticked rows; the combo's SelectedValue names the target column.
            int[] indices = BeatGridUtils.GetChecked(grid, "chk");
            if (indices.Length == 0)
            {
                MessageBox.Show("일괄 입력 하실 자료를 선택하여 주십시오.");
                return;
            }
            foreach (int idx in indices)
            {
                // Integer columns receive AppUtils.getInt of the text, so "12" becomes 12 in
                // Quantity; other columns receive the raw text.
                if (((RowCol)grid.Cols[Convert.ToString(this.putAllGridColType.ComboBox.SelectedValue)]).DataType == typeof(int) ||
                    ((RowCol)grid.Cols[Convert.ToString(this.putAllGridColType.ComboBox.SelectedValue)]).DataType == typeof(Int32))
                {
                    grid[idx, Convert.ToString(this.putAllGridColType.ComboBox.SelectedValue)] = CommonData.AppUtils.getInt(putAllGridColText.Text);
                }
                else
                {
                    grid[idx, Convert.ToString(this.putAllGridColType.ComboBox.SelectedValue)] = putAllGridColText.Text;
                }
            }
        }

        private void AI_price_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the bulk apply with null sender and args; that handler reads neither.
            if (e.KeyCode == Keys.Return)
                this.toolStripButton1_Click(null, null);
        }


        /// <summary>
        /// 옵션 템플릿 불러오기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tplOptPlusBt_Click(object sender, EventArgs e)
        {
            // Without a product code the template list dialog opens with a blank code and loads
            // its list; with a code the mode dialog opens for that code. Both get this control and
            // type ADDOPT.
            if (String.IsNullOrEmpty(CurrentCode))
            {
                using (EMP.Common.TabProdTemplate tp = new EMP.Common.TabProdTemplate(this))
                {
                    tp.StartPosition = FormStartPosition.CenterParent;
                    tp.MinimizeBox = false;
                    tp.MaximizeBox = false;
                    tp.SizeGripStyle = SizeGripStyle.Hide;
                    tp.FormBorderStyle = FormBorderStyle.FixedDialog;
                    tp.CurrentCode = "";
                    tp.CurrentType = "ADDOPT";
                    tp.LoadData();
                    tp.ShowDialog(this);
                }
            }
            else
            {
                using (EMP.Common.TabProdTemplateMode tp = new EMP.Common.TabProdTemplateMode(this))
                {
                    tp.CurrentCode = CurrentCode;
                    tp.CurrentType = "ADDOPT";
                    tp.ShowDialog(this);
                }
            }
        }

        private void getProdOptSearchBt_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies options from a product picked in the search dialog. The control named
                // tabProdOptPlus1 loads the picked product's ADDOPT rows directly; any other
                // instance first reads opt_type, opt_data and opt_type_select from the product
                // table, and LoadOptData2 acts only when opt_type is ADDOPT. Errors, including a
                // product with no row, are swallowed.
                using (EMP.TOrder.Detail.ProdSearchDialog p = new EMP.TOrder.Detail.ProdSearchDialog())
                {
                    if (p.ShowDialog(this) == DialogResult.OK)
                    {
                        string code = Convert.ToString(p.CurrentRow["code"]);
                        if (this.Name.ToString() == "tabProdOptPlus1")
                        {
                            LoadOptData2("ADDOPT", code, "", "");
                        }
                        else
                        {
                            
                            // The picked code is escaped before it goes into the query text.
                            string q = string.Format("select opt_type,opt_data,opt_type_select from {0} where code='{1}'", AppData.TB_Shop, MySql.Data.MySqlClient.MySqlHelper.EscapeString(code));
                            DataRow dr = m.GetDataSet(q, AppData.TB_Shop).Tables[0].Rows[0];
                            LoadOptData2(Convert.ToString(dr["opt_type"]), code, Convert.ToString(dr["opt_data"]), Convert.ToString(dr["opt_type_select"]));
                        
                        }
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Reads another product's option rows in 일반용 mode, rewrites their code to CurrentCode and
        /// hands them to LoadData(code, DataSet), which replaces the grid rows with copies.
        /// </summary>
        private void LoadOptData2(string opt_type, string code, string opt_data, string opt_type_select)
        {
            try
            {
                // This local ds hides the field, so the loaded product's DataSet never replaces
                // the bound one.
                DataSet ds = new DataSet();
                if (opt_type == "ADDOPT")
                {
                    ds = ProdProcess.getOptDataToType(m, code, opt_type, TabOPTGridMode.일반용, TabOPTMode.기본);
                    ds.Tables[0].AsEnumerable().ToList().ForEach(o => o["code"] = CurrentCode);
                    LoadData(CurrentCode, ds);
                }
            }
            catch (Exception)
            { }
        }


        #region Row Move
        /// <summary>
        /// 마우스를 눌렀을때 그리드 LButtonDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Each press first cancels any pending drag check; a drag can start only from a
                // left press on a data cell while no drag is running.
                m_DragInfo.checkDrag = false;
                if (e.Button != MouseButtons.Left)
                    return;

                if (m_DragInfo.dragging == true)
                    return;

                if (grid.MouseRow < grid.Rows.Fixed)
                    return;

                if (NoDropHere())
                    return;

                // Records the selected row and the press point; grid_MouseMove measures later
                // positions from this point.
                m_DragInfo.row = this.grid.Row;
                m_DragInfo.mouseDown = new System.Drawing.Point(e.X, e.Y);
                m_DragInfo.checkDrag = true;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 현재 마우스 위치에 놓을 수 없는지 여부
        /// </summary>
        /// <returns></returns>
        private bool NoDropHere()
        {
            try
            {
                // Header rows and the fixed row-number column are not drop targets; with one fixed
                // row and column that is row 0 and column 0. An error reading the mouse position
                // counts as a valid spot.
                if (grid.MouseRow < grid.Rows.Fixed)
                    return true;

                if (grid.MouseCol < grid.Cols.Fixed)
                    return true;
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// 그리드 마우스 무브시
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_DragInfo.checkDrag == false || e.Button != MouseButtons.Left)
                    return;

                // Dragging starts once the Manhattan distance from the press point exceeds DRAGTOL
                // (5): moving 3 px right and 3 px down gives 6 and starts it, 2 and 2 gives 4 and
                // does not.
                if (System.Math.Abs(e.X - m_DragInfo.mouseDown.X) + System.Math.Abs(e.Y - m_DragInfo.mouseDown.Y) > DRAGTOL)
                {
                    m_DragInfo.dragging = true;

                    this.grid.Cursor = Cursors.SizeAll;

                    Cursor rowCursor = Cursors.SizeAll;
                    // The cursor shows No over headers or the row-number column and SizeAll
                    // elsewhere.
                    rowCursor = (NoDropHere()) ? Cursors.No : Cursors.SizeAll;

                    if (rowCursor != this.grid.Cursor)
                        this.grid.Cursor = rowCursor;

                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// 그리드 마우스 업
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // A plain click without movement returns here after clearing the check flag.
                m_DragInfo.checkDrag = false;

                if (m_DragInfo.dragging == false)
                    return;

                m_DragInfo.dragging = false;

                // Clears any style on the dragged row's number cell and restores the cursor before
                // the drop target is checked.
                this.grid.SetCellStyle(m_DragInfo.row, 0, (CellStyle)null);
                this.grid.Cursor = Cursors.Default;

                if (NoDropHere())
                    return;

                // The current grid row at release is the drop target and is reselected at column 1
                // afterwards.
                int _curRow = this.grid.Row;

                srcRow = this.grid.Rows[m_DragInfo.row].DataSource as DataRowView;
                // Positions are taken in the DataTable's own row order, not the grid's view order,
                // because ChangeRow moves rows inside the table.
                int srcIdx = srcRow.DataView.Table.Rows.IndexOf(srcRow.Row);//이동할 원본 행 위치


                decRow = this.grid.Rows[this.grid.Row].DataSource as DataRowView;
                int decIdx = decRow.DataView.Table.Rows.IndexOf(decRow.Row);//이동될 대상 행 위치

                // Dropping on the same row changes nothing.
                if (!srcIdx.Equals(decIdx))
                {
                    ChangeRow(srcRow.Row, decIdx);
                }

                this.grid.Select(_curRow, 1);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Moves a row by copying its values into a new row, removing the original and inserting
        /// the copy at the target index taken before the removal. Moving down, the row lands after
        /// the target: A,B,C,D with A dropped on C (index 2) gives B,C,A,D; moving up it lands
        /// before it: D dropped on B (index 1) gives A,D,B,C.
        /// </summary>
        private void ChangeRow(DataRow selectedRow, int chage)
        {
            try
            {
                DataRow newDr = ds.Tables[0].NewRow();
                newDr.ItemArray = selectedRow.ItemArray;
                // Rows.Remove drops the row from the table outright instead of marking it Deleted,
                // so the copy is an Added row carrying the original's number, which DeleteAddRow
                // handles at save.
                ds.Tables[0].Rows.Remove(selectedRow);
                ds.Tables[0].Rows.InsertAt(newDr, chage);
            }
            catch (Exception)
            {
            }

        }
        #endregion

        private void grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            C1.Win.C1FlexGrid.C1FlexGrid grid = sender as C1.Win.C1FlexGrid.C1FlexGrid; try
            {
                // The fixed column left of the data (index Cols.Fixed - 1) shows a 1-based row
                // number: grid row 1, the first data row, shows "1".
                if (e.Row >= grid.Rows.Fixed && e.Col == grid.Cols.Fixed - 1)
                {
                    e.Text = (e.Row - grid.Rows.Fixed + 1).ToString();
                }

                if (e.Row >= grid.Rows.Fixed)
                {
                    // Rows that are sold out (soldout 1) or have Quantity 0 are drawn with the
                    // RedNormal style, all other data rows with Black.
                    if (grid.Rows[e.Row]["soldout"].ToString().Equals("1") || grid.Rows[e.Row]["Quantity"].ToString().Equals("0"))
                    {
                        e.Style = grid.Styles["RedNormal"];
                    }
                    else
                    {
                        e.Style = grid.Styles["Black"];
                    }
                }
            }
            catch
            {}
        }

        private void grid_GetRowErrorInfo(object sender, GetErrorInfoEventArgs e)
        {
            try
            {
                // Only row errors whose text contains "Duplicate" are given this handler's Korean
                // duplicate message.
                if (grid.Rows[e.Row].DataSource != null && ((grid.Rows[e.Row].DataSource as DataRowView).Row.RowError).Contains("Duplicate"))
                {
                    e.ErrorText = "이미 존재하는 옵션 데이터 입니다. 중복된 내용은 저장할 수 없습니다.";
                }
            }
            catch
            {}
        }

        private void inputLabel1_DoubleClick(object sender, EventArgs e)
        {

        }

        private void BTAll_Click(object sender, EventArgs e)
        {
            // The button caption doubles as the toggle state: 전체선택 ticks chk on every data row
            // from row 1 and switches the caption to 선택해제, which clears them again.
            if (BTAll.Text == "전체선택")
            {
                for (int i = 1; i < grid.Rows.Count; i++)
                {
                    grid.Rows[i]["chk"] = true;
                }
                BTAll.Text = "선택해제";
            }
            else
            {
                for (int i = 1; i < grid.Rows.Count; i++)
                {
                    grid.Rows[i]["chk"] = false;
                }
                BTAll.Text = "전체선택";
            }
        }

        private void putAllGridColText_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter in the value box runs the same bulk apply as the 적용 button.
            if (e.KeyCode == Keys.Return)
            {
                toolStripButton1_Click(toolStripButton1, new EventArgs());
            }
        }

        private void autoSkuBt_Click(object sender, EventArgs e)
        {
            // The notice dialog is shown only when LimitedAlert.CheckOpen returns true for this
            // key.
            if (LimitedAlert.CheckOpen("PJE20150923-1") == true)
            {
                using (LimitedAlert l = new LimitedAlert("PJE20150923-1", "SKU코드 자동생성", "비어있는 SKU코드만 자동생성 됩니다."))
                {
                    l.ShowDialog(this);
                }
            }

            try
            {
                string autoCode = "";
                // Every grid row whose manage_code is blank after trimming gets a fresh code from
                // GetAutoSKUCode with argument "S", one call per row, so five blank rows make five
                // calls; rows that already have a code keep it. An exception stops the loop and
                // leaves earlier rows filled.
                grid.Rows.Cast<C1.Win.C1FlexGrid.Row>()
                    .Where(o => string.IsNullOrEmpty(Convert.ToString(o["manage_code"]).Trim()))
                    .ToList().ForEach(o =>
                    {
                        autoCode = ProdProcess.GetAutoSKUCode(m, "S");
                        o["manage_code"] = autoCode;
                    });
            }
            catch
            {
            }
        }

        #region Event
        /// <summary>
        /// Raised by the header button: Hide when the body collapses and Show when it expands, so
        /// the hosting container can rearrange around the new height.
        /// </summary>
        public event EventHandler Show;
        public event EventHandler Hide;
        #endregion Event
        /// <summary>
        /// The header button's Tag holds the state, "show" meaning expanded. Collapsing hides the
        /// toolbar and grid and shrinks the control to the button height plus 12 (22 + 12 = 34 px);
        /// expanding restores them at button height plus header strip height plus 120 (22 + 25 +
        /// 120 = 167 px). The arrow in the caption flips with the state.
        /// </summary>
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            var tab = sender as ToolStripButton;

            if (tab.Tag.ToString() == "show")
            {
                toolStrip1.Visible = false;
                grid.Visible = false;
                tab.Tag = "hide";
                this.Size = new System.Drawing.Size(this.Width, tab.Size.Height + 12);
                toolStripButton7.Text = "Qoo10.com (" + this.countryViewType + ") ▲";

                this.Hide(this, new EventArgs());
            }
            else
            {
                toolStrip1.Visible = true;
                grid.Visible = true;
                tab.Tag = "show";
                this.Size = new System.Drawing.Size(this.Width, tab.Size.Height + this.toolStrip2.Size.Height + 120);
                toolStripButton7.Text = "Qoo10.com (" + this.countryViewType + ") ▼";

                this.Show(this, new EventArgs());
            }
        }
    }
}
