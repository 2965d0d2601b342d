/*
 * Extends C1FlexGrid with the behaviour list screens share. Data is read through BeatMysql on a
 * background thread, or synchronously when off the UI thread, and then bound on the UI thread by
 * Bind. Bind fills the button columns, applies column visibility and saved widths, numbers rows,
 * toggles the empty-data label and reselects the previous key. Under ServerSort, a header click
 * stores the column in SortOrderField/SortOrderDesc and raises OnNeedRefresh, so the owner rereads
 * in that order. The refreshing and selLoading flags mute the sort, selection and edit handlers
 * while the grid changes its own data or selection. Column widths and page size persist in
 * EMPLicense.INI under GridName, and SaveGridChanged writes edits back to TableName.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using CommonLib;

namespace EMP
{
    /// <summary>
    /// 목록 화면들이 함께 쓰는 그리드.
    /// RefreshGrid 로 DB 에서 읽은 DataSet(_DataSet)을 묶어 보여 주고, 머리글을 누르면 정렬 필드를 바꿔 OnNeedRefresh 로
    /// 다시 읽게 하며(서버 정렬), 링크 버튼 열(tool_*), 행 번호, 더블클릭 상세 열기, 드래그, 토글 아이콘, 선택/체크 행 조회,
    /// 페이지당 건수 저장, 변경 내용 저장(SaveGridChanged)을 맡는다.
    /// </summary>
    public class BeatGrid : C1.Win.C1FlexGrid.C1FlexGrid
    {
        /// <summary>
        /// Receives the raw wheel delta; its sign gives the direction, for example 120 for one
        /// notch away from the user and -120 toward.
        /// </summary>
        public delegate void OnBeatGridMouseWheelHandler(int delta);

        /// <summary>Alt 를 누른 채 휠을 굴릴 때 (목록의 앞/뒤 페이지 이동)</summary>
        public event OnBeatGridMouseWheelHandler OnMouseWheelWithAlt;
        /// <summary>그리드가 다시 읽기를 바랄 때 (머리글 정렬 등). 주인 화면이 조회 SQL 로 RefreshGrid 를 부른다.</summary>
        public event EventHandler OnNeedRefresh = delegate { };
        /// <summary>새 자료를 묶은 직후 (UI 스레드)</summary>
        public event EventHandler OnAfterRefresh = delegate { };
        /// <summary>읽기와 화면 꾸미기가 모두 끝난 뒤 (UI 스레드)</summary>
        public event EventHandler OnRefreshGridComplete = delegate { };
        /// <summary>머리글을 눌러 정렬을 바꿀 때 (e.Col, e.Order)</summary>
        public event SortColEventHandler OnBeforeSorting = delegate { };
        /// <summary>사용자가 Ctrl+A 로 전체를 고를 때</summary>
        public event EventHandler OnAfterSelectAll = delegate { };
        /// <summary>사용자가 셀 값을 바꾼 뒤</summary>
        public event EventHandler OnAfterCellChanged = delegate { };
        /// <summary>전체선택 단추가 보여 줄 글(sender 로 넘김: "전체선택" / "선택해제")</summary>
        public event EventHandler OnSelectAllButtonModeChanged = delegate { };

        /// <summary>마지막으로 읽은 자료</summary>
        public DataSet _DataSet;

        /// <summary>
        /// This key drives reselection after a reload, GetSelected, GetCurrentPK, the double-click
        /// callback and the toggle callback. If it is empty, none of these find a row.
        /// </summary>
        public string PrimaryKeyFieldName { get; set; }

        Dictionary<string, Queue> _visited = new Dictionary<string, Queue>();
        /// <summary>링크 열 이름별로 최근 누른 행의 키 (누른 링크는 다른 색으로 그린다)</summary>
        public Dictionary<string, Queue> visited
        {
            get { return _visited; }
            // Null is replaced by an empty dictionary, so AddButtons and other readers never have
            // to test for null.
            set { _visited = value ?? new Dictionary<string, Queue>(); }
        }

        string _visitedKey;
        /// <summary>visited 에 넣는 키 열 (없으면 PrimaryKeyFieldName)</summary>
        public string visitedKey
        {
            // The fallback is evaluated on every read, so when no explicit key was set, later
            // changes to PrimaryKeyFieldName also change the visited key.
            get { return string.IsNullOrEmpty(_visitedKey) ? PrimaryKeyFieldName : _visitedKey; }
            set { _visitedKey = value; }
        }

        /// <summary>서버 정렬에 쓰는 필드와 방향 (조회 SQL 의 ORDER BY)</summary>
        public string SortOrderField = "number";
        /// <summary>
        /// Until a header click or SetSort changes them, the defaults ask for descending order on
        /// the number field.
        /// </summary>
        public SortFlags SortOrderDesc = SortFlags.Descending;

        /// <summary>코드로 선택을 바꾸는 동안 true (선택 변경 처리기들이 건너뛴다)</summary>
        public bool selLoading;
        /// <summary>행 번호의 시작값 (페이지 시작 위치)</summary>
        public int StartRowNumber;
        /// <summary>사용자가 셀을 고쳐 저장하지 않은 내용이 있는지</summary>
        public bool isEdited;
        /// <summary>셀 편집기가 열려 있는지</summary>
        public bool isEditing { get { return Editor != null; } }

        /// <summary>false 면 더블클릭 동작을 환경설정(useDBCLOpenDetail/DBCLMode)과 관계없이 상세 열기로 한다.</summary>
        public bool UseConfigDBClick = true;
        /// <summary>false 면 편집 가능한 셀도 더블클릭으로 편집을 시작하지 않는다.</summary>
        public bool UseDBClickEdit = true;
        /// <summary>사용자가 고친 셀을 "Modified" 모양으로 표시할지</summary>
        public bool ShowUserChangedBox = true;
        /// <summary>편집한 글의 끝 공백을 지울지</summary>
        public bool TrimEnd = true;
        /// <summary>셀 편집기로 글상자를 쓸지 (false 면 편집을 시작하지 않는다)</summary>
        public bool c1TextBoxUsed = true;
        /// <summary>편집 중에는 셀 풍선도움말을 띄우지 않는다.</summary>
        public bool StopEditingToolTip;

        /// <summary>
        /// Bind re-adds every button in these two lists to each newly read table, so the columns
        /// reappear after every reload.
        /// </summary>
        public List<BeatGridToolButton> Buttons = new List<BeatGridToolButton>();
        public List<BeatGridToolImageButton> ImageButtons = new List<BeatGridToolImageButton>();
        public BeatFilterRow FilterRow;

        string GridName = "";
        string TableName = "";
        bool Editable;
        bool ServerSort = true;
        bool ShowRowNumber;
        bool SaveLayout;
        bool UseCopy;
        bool SelectFirstRow;
        /// <summary>
        /// Empty arrays rather than null let ApplyColumns call Contains without null checks.
        /// </summary>
        string[] ShowFields = new string[0];
        string[] AlwaysShowFields = new string[0];
        string[] HideFields = new string[0];
        string AutoSizeField = "";
        Func<object> DragDataFunc;
        Func<string, bool> DoubleClickFunc;
        Action<string, string, bool> ToggleFunc;
        /// <summary>
        /// True only while Bind runs; AfterSort, AfterSelChange and CellChanged return early while
        /// it is set. Without it, binding would start a server reread or mark freshly loaded cells
        /// as modified.
        /// </summary>
        bool refreshing;
        /// <summary>
        /// Point.Empty means no drag is armed. MouseDown arms it, and MouseUp, a started drag or a
        /// toggle click clear it.
        /// </summary>
        Point dragStart = Point.Empty;
        Label noneDataLabel;

        public BeatGrid()
        {
            // Handlers are wired once here. HandleDestroyed saves column widths, so widths persist
            // when the window goes away without an explicit save call.
            DoubleBuffered = Program.UseDoubleBuffered;
            CellChanged += new RowColEventHandler(BeatGrid_CellChanged);
            AfterSort += new SortColEventHandler(BeatGrid_AfterSort);
            AfterSelChange += new RangeEventHandler(BeatGrid_AfterSelChange);
            MouseDoubleClick += new MouseEventHandler(BeatGrid_MouseDoubleClick);
            MouseDown += new MouseEventHandler(BeatGrid_MouseDown);
            MouseMove += new MouseEventHandler(BeatGrid_MouseMove);
            MouseUp += (s, e) => { dragStart = Point.Empty; };
            KeyDown += new KeyEventHandler(BeatGrid_KeyDown);
            Resize += (s, e) => FitAutoSizeField();
            HandleDestroyed += (s, e) => SaveColumnWidths();
        }

        #region 초기화

        /// <summary>
        /// 그리드를 준비한다.
        /// GridName: 설정(페이지당 건수, 열 너비) 저장 이름. Editable: 셀 편집 허용. ServerSort: 머리글 정렬을 SortOrderField/
        /// SortOrderDesc 로 바꿔 OnNeedRefresh 로 다시 읽기. ShowRowNumber: 0번 열에 StartRowNumber 부터 행 번호.
        /// DragDataFunc: 행을 끌 때 넘길 자료. DoubleClickFunc: 더블클릭한 행의 키로 부를 함수(상세 열기).
        /// ShowFields: 보일 열(비면 모두), AlwaysShowFields: 언제나 보일 열, HideFields: 숨길 열, AutoSizeField: 남는 너비를 채울 열.
        /// SaveLayout: 열 너비를 GridName 으로 저장/복원. UseCopy: Ctrl+C 로 고른 셀 복사. ToggleFunc: 0/1 아이콘 열을 누르면
        /// (열 이름, 키, 새 값)으로 부른다. SelectFirstRow: 읽은 뒤 첫 행을 고른다.
        /// </summary>
        public void InitGrid(string GridName = "", string PrimaryKeyFieldName = "", bool Editable = false, bool ServerSort = true,
            bool ShowRowNumber = false, Func<object> DragDataFunc = null, Func<string, bool> DoubleClickFunc = null,
            string ShowFields = "", string AlwaysShowFields = "", string HideFields = "", string AutoSizeField = "",
            ContextMenuStrip ContextMenu = null, bool SaveLayout = true, bool UseCopy = false,
            Action<string, string, bool> ToggleFunc = null, bool SelectFirstRow = false)
        {
            SetGridName(GridName);
            // The key is only overwritten when non-empty, so a key set earlier survives an
            // InitGrid call that omits it.
            if (!string.IsNullOrEmpty(PrimaryKeyFieldName))
                this.PrimaryKeyFieldName = PrimaryKeyFieldName;
            this.Editable = Editable;
            this.ServerSort = ServerSort;
            this.ShowRowNumber = ShowRowNumber;
            this.DragDataFunc = DragDataFunc;
            this.DoubleClickFunc = DoubleClickFunc;
            this.ShowFields = SplitFields(ShowFields);
            this.AlwaysShowFields = SplitFields(AlwaysShowFields);
            this.HideFields = SplitFields(HideFields);
            this.AutoSizeField = AutoSizeField ?? "";
            this.SaveLayout = SaveLayout;
            this.UseCopy = UseCopy;
            this.ToggleFunc = ToggleFunc;
            this.SelectFirstRow = SelectFirstRow;
            if (ContextMenu != null)
                ContextMenuStrip = ContextMenu;

            // AllowEditing is assigned after the shared style helper runs, so this value is the
            // one that takes effect. ApplyColumns here affects only columns that already exist;
            // Bind applies the settings again to columns from later reads.
            BeatGridUtils.SetCommonGridStyle(this, Editable);
            AllowEditing = Editable;
            ApplyColumns();
        }

        /// <summary>공통 모양(스타일, 링크 그리기)을 입힌다.</summary>
        public void SetCommonGridStyle(bool Editable)
        {
            BeatGridUtils.SetCommonGridStyle(this, Editable);
        }

        /// <summary>크기가 바뀐 뒤(확대/축소 등) 채움 열을 다시 맞춘다.</summary>
        public void GridResized()
        {
            FitAutoSizeField();
        }

        public void SetGridName(string name)
        {
            GridName = name ?? "";
        }

        static string[] SplitFields(string fields)
        {
            // Splits on '|' and drops empty pieces. For example, "a||b|" gives [a, b], and null or
            // "" gives an empty array.
            return (fields ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>링크 버튼 열을 더한다. 읽을 때마다 자료표에 그 열을 채운다.</summary>
        public void AddButtons(BeatGridToolButton button)
        {
            Buttons.Add(button);
            // Creates the visited queue for the link column before any click can record into it.
            if (!visited.ContainsKey(button.DataFieldName))
                visited.Add(button.DataFieldName, new Queue());
            // When data is already bound, the column is filled into the current table right away
            // rather than on the next read.
            if (_DataSet != null && _DataSet.Tables.Count > 0)
            {
                button.AddButton(_DataSet.Tables[0], PrimaryKeyFieldName);
                ApplyColumns();
            }
        }

        #endregion

        #region 자료 읽기

        /// <summary>주인 화면에 다시 읽기를 청한다 (OnNeedRefresh).</summary>
        public void RefreshGrid()
        {
            // Reads nothing itself: the owning screen must handle OnNeedRefresh and call one of
            // the query overloads.
            OnNeedRefresh(this, EventArgs.Empty);
        }

        /// <summary>
        /// query 를 읽어 묶는다. UI 스레드에서 부르면 읽기는 따로 돌리고 끝나면 묶는다. keepKey 가 있으면 그 키의 행을,
        /// 없으면 읽기 전에 고른 키의 행을 다시 고른다.
        /// </summary>
        public void RefreshGrid(BeatMysql m, string query, string tableName, string keepKey = "", params object[] nameValues)
        {
            // From a worker thread, or before the window handle exists, the read runs on the
            // caller's thread via RefreshGridSync instead of a new thread.
            if (InvokeRequired || !IsHandleCreated)
            {
                RefreshGridSync(m, query, tableName, keepKey, nameValues);
                return;
            }
            // The key to reselect is captured on the UI thread before the read, because rebinding
            // replaces the rows and the current row with them.
            string current = string.IsNullOrEmpty(keepKey) ? GetCurrentPK() : keepKey;
            // The read runs on a background thread and Bind is posted back to the UI thread. A
            // read that throws is only written to the console, so the old data stays and
            // OnRefreshGridComplete is not raised.
            Thread t = new Thread(() =>
            {
                try
                {
                    DataSet ds = Read(m, query, tableName, nameValues);
                    this.InvokeAsync(g => Bind(ds, tableName, current));
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            });
            // Marked as a background thread so a pending read does not keep the process alive at
            // exit. Its apartment state comes from Program.DefState.
            t.IsBackground = true;
            t.SetApartmentState(Program.DefState);
            t.Start();
        }

        /// <summary>이미 가진 표를 묶는다.</summary>
        public void RefreshGrid(DataTable table)
        {
            // A table that belongs to no DataSet is wrapped in a new one, so Bind handles both
            // cases the same way.
            DataSet ds = table.DataSet;
            if (ds == null)
            {
                ds = new DataSet();
                ds.Tables.Add(table);
            }
            // Invoke waits for the bind. GetCurrentPK runs inside the lambda, so the key is read
            // on the UI thread just before rebinding.
            this.Invoke(g => Bind(ds, table.TableName, GetCurrentPK()));
        }

        /// <summary>query 를 부른 스레드에서 읽고 묶기가 끝날 때까지 기다린다.</summary>
        public void RefreshGridSync(BeatMysql m, string query, string tableName, string keepKey = "", params object[] nameValues)
        {
            string current = "";
            // Reading the current row must happen on the UI thread, so it goes through Invoke
            // before the database read on the calling thread.
            this.Invoke(g => current = string.IsNullOrEmpty(keepKey) ? GetCurrentPK() : keepKey);
            DataSet ds = Read(m, query, tableName, nameValues);
            this.Invoke(g => Bind(ds, tableName, current));
        }

        /// <summary>값(nameValues: "@이름", 값 ...)이 있으면 파라미터로 넘겨 읽는다.</summary>
        static DataSet Read(BeatMysql m, string query, string tableName, object[] nameValues)
        {
            // Without parameters the query goes through GetDataSet. Otherwise FillDataSet receives
            // the alternating name/value list; for example, {"@id", 5} binds @id to 5.
            if (nameValues == null || nameValues.Length == 0) return m.GetDataSet(query, tableName);
            DataSet ds = new DataSet();
            DBQuery.FillDataSet(m, query, tableName, ds, nameValues);
            return ds;
        }

        void Bind(DataSet ds, string tableName, string selectKey)
        {
            // Returns quietly when the grid was disposed while a background read ran, or when no
            // data came back.
            if (IsDisposed || ds == null) return;
            refreshing = true;
            try
            {
                TableName = tableName;
                _DataSet = ds;
                // Prefers the table named tableName, else the first table. A DataSet with no
                // tables binds with an empty member.
                DataTable tb = ds.Tables.Count > 0 ? (ds.Tables.Contains(tableName) ? ds.Tables[tableName] : ds.Tables[0]) : null;
                if (tb != null)
                {
                    // Button columns are added to the table before binding so they become grid
                    // columns. AcceptChanges then leaves every row Unchanged, so those filled
                    // values are not treated as pending edits by SaveGridChanged.
                    foreach (var b in Buttons) b.AddButton(tb, PrimaryKeyFieldName);
                    foreach (var b in ImageButtons) b.AddButton(tb, PrimaryKeyFieldName);
                    tb.AcceptChanges();
                }
                base.SetDataBinding(ds, tb != null ? tb.TableName : "", true);
                // A reload discards unsaved edits from the grid's point of view, so isEdited is
                // cleared before the columns, row numbers and empty-data label are refreshed.
                isEdited = false;
                ApplyColumns();
                SetRowNumbers();
                NoneDataBox(TotalData == 0);
                OnAfterRefresh(this, EventArgs.Empty);
                // Reselects the saved key at the current column, but never left of the first
                // scrollable column. For example, key "1042" found at row 7 selects row 7. If the
                // key is gone, the first data row is chosen only when SelectFirstRow is set.
                int row = FindRowByKey(selectKey);
                if (row >= Rows.Fixed)
                    Select(row, Math.Max(Col, Cols.Fixed), true);
                else if (SelectFirstRow && Rows.Count > Rows.Fixed)
                    Select(Rows.Fixed, Cols.Fixed, true);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Cleared in finally so a bind that throws does not leave the sort, selection and
                // edit handlers muted. OnRefreshGridComplete below fires even after such an
                // exception.
                refreshing = false;
            }
            OnRefreshGridComplete(this, EventArgs.Empty);
        }

        /// <summary>폼이 직접 묶는 그리드도 Bind 처럼 열을 적용하고 OnAfterRefresh 를 알린다 (그룹/병합/페이지 표시).</summary>
        public new void SetDataBinding(object dataSource, string dataMember, bool holdSelection)
        {
            // This hides the base method with new rather than overriding it. A call through a
            // C1FlexGrid-typed reference therefore skips ApplyColumns and OnAfterRefresh.
            base.SetDataBinding(dataSource, dataMember, holdSelection);
            ApplyColumns();
            OnAfterRefresh(this, EventArgs.Empty);
        }

        int FindRowByKey(string key)
        {
            // Returns -1 when there is no key, no key field, or the field is not a grid column.
            // Otherwise it scans the data rows in order and compares values as strings, so the
            // first match wins.
            if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(PrimaryKeyFieldName) || !Cols.Contains(PrimaryKeyFieldName))
                return -1;
            for (int i = Rows.Fixed; i < Rows.Count; i++)
                if (Convert.ToString(this[i, PrimaryKeyFieldName]) == key)
                    return i;
            return -1;
        }

        /// <summary>읽은 자료 행 수</summary>
        public int TotalData
        {
            get
            {
                try
                {
                    // Counts rows of the first table, which can differ from the grid's row count
                    // when group node rows are shown. Without a table it falls back to grid rows
                    // minus fixed rows, never below 0.
                    if (_DataSet != null && _DataSet.Tables.Count > 0)
                        return _DataSet.Tables[0].Rows.Count;
                }
                catch { }
                return Math.Max(0, Rows.Count - Rows.Fixed);
            }
        }

        /// <summary>보일 열 / 숨길 열 / 저장한 너비 / 채움 열을 적용한다.</summary>
        void ApplyColumns()
        {
            try
            {
                // The order of the checks matters. ShowFields applies first, with tool_ columns
                // exempt so link buttons stay visible; HideFields then overrides it, and
                // AlwaysShowFields wins last. For example, ShowFields a|b, HideFields b and
                // AlwaysShowFields c leave a and c visible and b hidden.
                for (int i = Cols.Fixed; i < Cols.Count; i++)
                {
                    Column c = Cols[i];
                    if (string.IsNullOrEmpty(c.Name)) continue;
                    if (ShowFields.Length > 0 && !c.Name.StartsWith("tool_"))
                        c.Visible = ShowFields.Contains(c.Name);
                    if (HideFields.Contains(c.Name))
                        c.Visible = false;
                    if (AlwaysShowFields.Contains(c.Name))
                        c.Visible = true;
                    if (SaveLayout && !string.IsNullOrEmpty(GridName))
                    {
                        // The key has the form GridName_COLW_column. A saved 0 or a missing entry
                        // keeps the current width, and a value that doesn't convert ends the pass
                        // through the catch below, skipping FitAutoSizeField as well.
                        int w = Convert.ToInt32(EMPLicense.INI.ReadIni(string.Format("{0}_COLW_{1}", GridName, c.Name), "0"));
                        if (w > 0) c.Width = w;
                    }
                }
                FitAutoSizeField();
            }
            catch { }
        }

        /// <summary>SaveLayout 이면 열 너비를 GridName 으로 저장한다 (다음에 ApplyColumns 가 되살린다).</summary>
        void SaveColumnWidths()
        {
            try
            {
                if (!SaveLayout || string.IsNullOrEmpty(GridName)) return;
                for (int i = Cols.Fixed; i < Cols.Count; i++)
                {
                    Column c = Cols[i];
                    // Hidden and zero-width columns are skipped, as is the fill column, whose
                    // width FitAutoSizeField recomputes on every resize.
                    if (!string.IsNullOrEmpty(c.Name) && c.Visible && c.Width > 0 && c.Name != AutoSizeField)
                        EMPLicense.INI.WriteIni(string.Format("{0}_COLW_{1}", GridName, c.Name), c.Width);
                }
            }
            catch { }
        }

        /// <summary>AutoSizeField 열이 남는 너비를 채운다.</summary>
        void FitAutoSizeField()
        {
            try
            {
                if (string.IsNullOrEmpty(AutoSizeField) || !Cols.Contains(AutoSizeField)) return;
                Column target = Cols[AutoSizeField];
                int used = 0;
                // Counts every visible column except the target, fixed ones included, and uses
                // Cols.DefaultSize for columns without a positive width.
                for (int i = 0; i < Cols.Count; i++)
                    if (Cols[i].Visible && Cols[i] != target)
                        used += Cols[i].Width > 0 ? Cols[i].Width : Cols.DefaultSize;
                // For example, a client width of 1000, other columns totalling 700 and a 17-pixel
                // scrollbar give 1000-700-17-2 = 281. The result is never narrower than 80.
                int rest = ClientSize.Width - used - SystemInformation.VerticalScrollBarWidth - 2;
                target.Width = Math.Max(rest, 80);
            }
            catch { }
        }

        void SetRowNumbers()
        {
            // Needs at least one fixed column, because the numbers are written into column 0.
            if (!ShowRowNumber || Cols.Fixed < 1) return;
            int n = 0;
            for (int i = Rows.Fixed; i < Rows.Count; i++)
            {
                // Group node rows are neither numbered nor counted, so numbering runs over data
                // rows only. For example, StartRowNumber 50 numbers the data rows 51, 52 and so
                // on.
                if (Rows[i].IsNode) continue;
                n++;
                SetData(i, 0, StartRowNumber + n);
            }
        }

        /// <summary>자료가 없을 때 "자료가 없습니다." 를 가운데 보인다.</summary>
        public void NoneDataBox(bool show)
        {
            try
            {
                // The label is created only the first time it must be shown. Later calls just
                // reposition it and toggle its visibility.
                if (noneDataLabel == null)
                {
                    if (!show) return;
                    noneDataLabel = new Label
                    {
                        Text = "자료가 없습니다.",
                        AutoSize = true,
                        BackColor = Color.Transparent,
                        ForeColor = Color.Gray,
                    };
                    Controls.Add(noneDataLabel);
                }
                // The label is centred horizontally and placed at half the client height, but
                // never above 30 pixels from the top.
                noneDataLabel.Location = new Point(Math.Max(0, (ClientSize.Width - noneDataLabel.Width) / 2), Math.Max(30, ClientSize.Height / 2));
                noneDataLabel.Visible = show;
            }
            catch { }
        }

        #endregion

        #region 선택 / 조회

        int KeyCol
        {
            get
            {
                if (!string.IsNullOrEmpty(PrimaryKeyFieldName) && Cols.Contains(PrimaryKeyFieldName))
                    return Cols[PrimaryKeyFieldName].Index;
                // Falls back to the first scrollable column, or to the last column when there are
                // fewer. With no columns at all this yields -1, which GetSelectedRow treats as
                // nothing selected.
                return Math.Min(Cols.Fixed, Cols.Count - 1);
            }
        }

        /// <summary>골라진 자료 행들 (묶음 행 제외)</summary>
        public Row[] GetSelectedRow()
        {
            List<Row> rows = new List<Row>();
            try
            {
                int col = KeyCol;
                if (col < 0) return rows.ToArray();
                // A row counts only when its key cell lies inside the selection, so a selection
                // range that excludes the key column selects no rows.
                for (int i = Rows.Fixed; i < Rows.Count; i++)
                    if (!Rows[i].IsNode && IsCellSelected(i, col))
                        rows.Add(Rows[i]);
            }
            catch { }
            return rows.ToArray();
        }

        public int GetSelectedRowCount()
        {
            return GetSelectedRow().Length;
        }

        /// <summary>골라진 행들의 키 (PrimaryKeyFieldName 값)</summary>
        public string[] GetSelected()
        {
            return BeatGridUtils.GetGridPksToArray(this, PrimaryKeyFieldName, true);
        }

        public string[] GetGridPksToArray(string column, bool OnlySelected = false)
        {
            return BeatGridUtils.GetGridPksToArray(this, column, OnlySelected);
        }

        public string GetPKOne(int rowIndex, string column)
        {
            return BeatGridUtils.GetPKOne(this, rowIndex, column);
        }

        public Row GetCurrentRow()
        {
            if (Row < Rows.Fixed || Row >= Rows.Count) return null;
            return Rows[Row];
        }

        public Row GetCurrentLastChildRow()
        {
            return BeatGridUtils.GetCurrentLastChildRow(this);
        }

        /// <summary>지금 행의 키 (없으면 "")</summary>
        public string GetCurrentPK()
        {
            // Returns "" when no data row is current or no key field is set, which RefreshGrid
            // then passes on as "nothing to reselect".
            if (Row < Rows.Fixed || Row >= Rows.Count || string.IsNullOrEmpty(PrimaryKeyFieldName)) return "";
            return GetPKOne(Row, PrimaryKeyFieldName);
        }

        /// <summary>column 의 체크가 켜진 자료 행 수</summary>
        public int GetCheckedRowCount(string column)
        {
            int cnt = 0;
            try
            {
                // An unknown column throws inside the try and gives 0. A row counts when it has a
                // check mark, a true bool or the text "1"; for example, values true, "1", "0" and
                // false give 2.
                int col = Cols[column].Index;
                for (int i = Rows.Fixed; i < Rows.Count; i++)
                {
                    object v = this[i, col];
                    if (GetCellCheck(i, col) == CheckEnum.Checked || (v is bool && (bool)v) || Convert.ToString(v) == "1")
                        cnt++;
                }
            }
            catch { }
            return cnt;
        }

        public object GetUserData(int row, int col)
        {
            try
            {
                // The row's UserData wins, and the column's UserData is used only when the row has
                // none or the row index is out of range.
                if (row >= 0 && row < Rows.Count && Rows[row].UserData != null) return Rows[row].UserData;
                if (col >= 0 && col < Cols.Count) return Cols[col].UserData;
            }
            catch { }
            return null;
        }

        public void SetSelect(int row)
        {
            BeatGridUtils.SetSelect(this, row);
        }

        public void SetRedraw(bool redraw)
        {
            BeatGridUtils.SetRedraw(this, redraw);
        }

        /// <summary>마지막 행을 골라 보이게 한다.</summary>
        public void ShowLast()
        {
            // Posted asynchronously, so it is safe to call from any thread and runs after messages
            // already queued, such as a pending bind.
            this.InvokeAsync(g =>
            {
                if (Rows.Count > Rows.Fixed)
                    Select(Rows.Count - 1, Math.Max(Col, Cols.Fixed), true);
            });
        }

        public void SelectAll()
        {
            // Does nothing on a grid with no data rows; SelectAllForce selects regardless.
            if (Rows.Count <= Rows.Fixed) return;
            SelectAllForce();
        }

        public void SelectAllForce()
        {
            // The previous selLoading value is saved and restored rather than reset to false, so
            // an outer caller's suppression stays in force.
            bool old = selLoading;
            selLoading = true;
            try
            {
                Select(Rows.Fixed, Cols.Fixed, Rows.Count - 1, Cols.Count - 1, false);
                // The sender carries the caption the select-all button should show next: after
                // selecting everything, it offers 선택해제.
                OnSelectAllButtonModeChanged("선택해제", EventArgs.Empty);
            }
            catch { }
            finally
            {
                selLoading = old;
            }
        }

        public void UnSelectAll()
        {
            if (Rows.Count <= Rows.Fixed) return;
            UnSelectAllForce();
        }

        public void UnSelectAllForce()
        {
            bool old = selLoading;
            selLoading = true;
            try
            {
                // Passing -1 for every bound clears the selection entirely.
                Select(-1, -1, -1, -1, false);
                OnSelectAllButtonModeChanged("전체선택", EventArgs.Empty);
            }
            catch { }
            finally
            {
                selLoading = old;
            }
        }

        #endregion

        #region 정렬 / 페이지

        /// <summary>정렬 필드와 방향을 정한다. InitScrollBar 면 맨 위로 돌아간다.</summary>
        public void SetSort(string field, SortOrder order, bool InitScrollBar)
        {
            SortOrderField = field;
            // Every order other than Descending, including None, becomes Ascending.
            SortOrderDesc = order == SortOrder.Descending ? SortFlags.Descending : SortFlags.Ascending;
            if (InitScrollBar)
                this.InvokeAsync(g => ScrollPosition = Point.Empty);
        }

        /// <summary>저장한 페이지당 건수 (없으면 def)</summary>
        public int LoadGridPageNum(int def = 50)
        {
            try
            {
                // The key is GridName_PAGENUM, and a zero, negative or unreadable value returns
                // def. Grids with an empty GridName all share the same key.
                int n = Convert.ToInt32(EMPLicense.INI.ReadIni(string.Format("{0}_PAGENUM", GridName), def));
                return n > 0 ? n : def;
            }
            catch
            {
                return def;
            }
        }

        public void SaveGridPageNum(int num)
        {
            EMPLicense.INI.WriteIni(string.Format("{0}_PAGENUM", GridName), num);
        }

        void BeatGrid_AfterSort(object sender, SortColEventArgs e)
        {
            // Sorts caused by Bind are skipped. OnBeforeSorting is raised for every other sort,
            // even when ServerSort is off.
            if (refreshing) return;
            try
            {
                OnBeforeSorting(this, e);
                // With ServerSort, the clicked column's name becomes SortOrderField and the owner
                // rereads. The order the grid just applied locally is replaced by the server's
                // order once the new data binds.
                if (ServerSort && e.Col >= 0 && e.Col < Cols.Count)
                {
                    SortOrderField = Cols[e.Col].Name;
                    SortOrderDesc = e.Order;
                    OnNeedRefresh(this, EventArgs.Empty);
                }
            }
            catch { }
        }

        #endregion

        #region 열 보이기 / 저장

        /// <summary>hide 의 열을 숨기고 show 의 열을 보인다. fit 이면 채움 열을 다시 맞춘다.</summary>
        public void DeleteGridHeader(string hide, string show, bool fit)
        {
            try
            {
                // Columns are shown or hidden at once. HideFields and AlwaysShowFields are then
                // replaced, not merged, so the next ApplyColumns repeats exactly this choice.
                foreach (string f in SplitFields(hide))
                    if (Cols.Contains(f)) Cols[f].Visible = false;
                foreach (string f in SplitFields(show))
                    if (Cols.Contains(f)) Cols[f].Visible = true;
                HideFields = SplitFields(hide);
                AlwaysShowFields = SplitFields(show);
                if (fit) FitAutoSizeField();
            }
            catch { }
        }

        /// <summary>고친 내용(_DataSet)을 RefreshGrid 에서 읽은 테이블에 저장한다.</summary>
        public bool SaveGridChanged(BeatMysql m)
        {
            // Commits any open editor first so its value reaches the DataSet. On success,
            // AcceptChanges marks the rows Unchanged and every cell styled Modified is reset; on
            // failure, the edits and marks stay in place for another attempt.
            FinishEditing();
            if (_DataSet == null) return false;
            bool ok = BeatGridUtils.UpdateDBGrid(this, m, _DataSet, TableName);
            if (ok)
            {
                _DataSet.AcceptChanges();
                isEdited = false;
                for (int i = Rows.Fixed; i < Rows.Count; i++)
                    for (int j = Cols.Fixed; j < Cols.Count; j++)
                        if (GetCellStyle(i, j) == Styles["Modified"]) SetCellStyle(i, j, (CellStyle)null);
            }
            return ok;
        }

        #endregion

        #region 이벤트

        /// <summary>사용자가 셀을 고치면 고친 표시를 하고 OnAfterCellChanged 를 낸다. (주인 화면이 떼어 낼 수 있다)</summary>
        public void BeatGrid_CellChanged(object sender, RowColEventArgs e)
        {
            // Ignores changes made while binding or during programmatic selection, and changes to
            // fixed rows or columns.
            if (refreshing || selLoading || e.Row < Rows.Fixed || e.Col < Cols.Fixed) return;
            try
            {
                if (!Editable && !AllowEditing) return;
                // Only string values are trimmed, and only when they end in whitespace; for
                // example, "abc  " is written back as "abc".
                if (TrimEnd && this[e.Row, e.Col] is string s && s != s.TrimEnd())
                    this[e.Row, e.Col] = s.TrimEnd();
                isEdited = true;
                // The Modified look is applied only when that style exists in the grid's style
                // collection.
                if (ShowUserChangedBox && Styles.Contains("Modified"))
                    SetCellStyle(e.Row, e.Col, Styles["Modified"]);
                OnAfterCellChanged(this, EventArgs.Empty);
            }
            catch { }
        }

        void BeatGrid_AfterSelChange(object sender, RangeEventArgs e)
        {
            if (selLoading || refreshing) return;
            // Any user-driven selection change resets the button caption to 전체선택.
            OnSelectAllButtonModeChanged("전체선택", EventArgs.Empty);
        }

        void BeatGrid_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Ctrl+A only raises OnAfterSelectAll and marks the key handled, which leaves the
                // actual selecting to the owner.
                if (e.Control && e.KeyCode == Keys.A)
                {
                    OnAfterSelectAll(this, EventArgs.Empty);
                    e.Handled = true;
                }
                else if (UseCopy && e.Control && e.KeyCode == Keys.C && !isEditing)
                {
                    // Copies the grid's Clip text for the selection. This is skipped while an
                    // editor is open, so Ctrl+C there stays with the editor.
                    string clip = Clip;
                    if (!string.IsNullOrEmpty(clip)) Clipboard.SetText(clip);
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.F2 && Editable && c1TextBoxUsed)
                {
                    StartEditing();
                }
            }
            catch { }
        }

        void BeatGrid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Checks run in order: tool_ columns do nothing, and editable cells start editing.
                // Then the config may disable double-click or turn it into a copy of the cell
                // text; otherwise DoubleClickFunc receives the row's key.
                if (e.Button != MouseButtons.Left) return;
                HitTestInfo ht = HitTest(e.X, e.Y);
                if (ht.Type != HitTestTypeEnum.Cell || ht.Row < Rows.Fixed || ht.Column < Cols.Fixed) return;
                if (Cols[ht.Column].Name.StartsWith("tool_")) return;
                if (Editable && UseDBClickEdit && c1TextBoxUsed && Cols[ht.Column].AllowEditing)
                {
                    StartEditing(ht.Row, ht.Column);
                    return;
                }
                if (UseConfigDBClick)
                {
                    // When UseConfigDBClick is on and the config turns off detail opening, the
                    // double-click does nothing at all.
                    if (!AppData.ConfigRow.useDBCLOpenDetail) return;
                    if (Convert.ToString(AppData.ConfigRow.DBCLMode) == "CopyClipboard")
                    {
                        string text = Convert.ToString(GetData(ht.Row, ht.Column));
                        if (!string.IsNullOrEmpty(text)) Clipboard.SetText(text);
                        return;
                    }
                }
                if (DoubleClickFunc != null)
                    DoubleClickFunc(GetPKOne(ht.Row, PrimaryKeyFieldName));
            }
            catch { }
        }

        void BeatGrid_MouseDown(object sender, MouseEventArgs e)
        {
            // Every press clears any armed drag, so a drag can only start from a press on a data
            // cell.
            dragStart = Point.Empty;
            try
            {
                if (e.Button != MouseButtons.Left) return;
                HitTestInfo ht = HitTest(e.X, e.Y);
                if (ht.Type != HitTestTypeEnum.Cell || ht.Row < Rows.Fixed || ht.Column < Cols.Fixed) return;
                if (DragDataFunc != null)
                    dragStart = e.Location;

                // 0/1 아이콘 열(토글)을 누르면 값을 바꿔 알린다.
                Column c = Cols[ht.Column];
                // Toggle columns are recognised by having an ImageMap and a cell value of exactly
                // "0" or "1". The third argument is the new state, so "0" passes true. A toggle
                // click cancels the drag, and the cell value is not written here; Invalidate only
                // repaints.
                if (ToggleFunc != null && c.ImageMap != null && !Rows[ht.Row].IsNode)
                {
                    string v = Convert.ToString(this[ht.Row, ht.Column]);
                    if (v == "0" || v == "1")
                    {
                        dragStart = Point.Empty;
                        ToggleFunc(c.Name, GetPKOne(ht.Row, PrimaryKeyFieldName), v == "0");
                        Invalidate();
                    }
                }
            }
            catch { }
        }

        void BeatGrid_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (dragStart == Point.Empty || e.Button != MouseButtons.Left || DragDataFunc == null) return;
                Size ds = SystemInformation.DragSize;
                // The drag starts only after the pointer leaves the system drag rectangle around
                // the press point. dragStart is cleared first, so one press starts at most one
                // drag.
                if (Math.Abs(e.X - dragStart.X) < ds.Width && Math.Abs(e.Y - dragStart.Y) < ds.Height) return;
                dragStart = Point.Empty;
                object data = DragDataFunc();
                if (data != null)
                    DoDragDrop(data, DragDropEffects.Copy | DragDropEffects.Move);
            }
            catch { }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // With Alt held and a subscriber attached, the wheel is handed to OnMouseWheelWithAlt
            // instead of scrolling the grid.
            if ((ModifierKeys & Keys.Alt) == Keys.Alt && OnMouseWheelWithAlt != null)
            {
                OnMouseWheelWithAlt(e.Delta);
                return;
            }
            base.OnMouseWheel(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // Exceptions from base painting are written to the console instead of propagating
                // out of the paint message.
                base.OnPaint(e);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        #endregion
    }
}
