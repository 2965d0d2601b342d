/*
 * Shows a lazily loaded category tree of up to four levels, tracks which categories the user
 * selected, shows per-category product counts, and reassigns dragged products or sets to the
 * category they are dropped on. LoadDataDB builds a root row and an uncategorized row, then
 * PopulateGrid adds each level from the database. Every row that has children gets a placeholder
 * "NL" child, which flex_BeforeCollapse swaps for real rows when the node is first expanded.
 * Selection handlers rebuild CurrentRowList and raise SelectionChanged, while loading and dropping
 * raise AfterDataChange. Loading and counting each use a busy flag, so a call that arrives while
 * one runs is dropped.
 */
using System.Linq;
using CommonLib;
using EMP.Ext;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using MySql.Data.MySqlClient;

namespace EMP.Common
{
    public class TabProdCommonCate : UserControl
    {
        /// <summary>
        /// Created on first use of m with the product connection; Dispose releases it.
        /// </summary>
        BeatMysql _m;
        BeatMysql m => _m ?? (_m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError));


        /// <summary>
        /// Set while PopulateGrid fills rows; a PopulateGrid call made while it is set returns
        /// without loading anything.
        /// </summary>
        bool isLoading;
        C1FlexGrid flex;
        public Image node_normal;
        /// <summary>
        /// Selected categories, rebuilt by SetSiteIDMode2 and reset by SetDefaultVar to a single
        /// whole-tree entry with the value false.
        /// </summary>
        public Dictionary<String, Boolean> CurrentRowList;
        /// <summary>
        /// Initialised with empty handlers, so raising them never finds them null.
        /// </summary>
        public event EventHandler SelectionChanged = (a, b) => { };
        public event EventHandler AfterDataChange = (a, b) => { };

        private System.ComponentModel.IContainer components;
        public BeatTreeView beatTreeView1;

        /// <summary>
        /// The settings applied after InitializeComponent override the designer values, turning
        /// drops on and the column header off; the icon lookup is wrapped so the control still
        /// builds if it throws.
        /// </summary>
        public TabProdCommonCate() {
            InitializeComponent();
            flex = this.beatTreeView1.flex;
            CurrentRowList = new Dictionary<string, bool>();
            try { node_normal = Program.mf.Icons.Images["node_normal"]; }
            catch (Exception ex) { }
            try {
                this.beatTreeView1.useNodeImage = true;
                this.beatTreeView1.SetToolbar(false);
                beatTreeView1.useDragMoveNode = false;
                beatTreeView1.useDrop = true;
                beatTreeView1.SetEditing(false);
                beatTreeView1.SetColumTitle("name", "카테고리");
                this.beatTreeView1.useColumnHeader = false;
                beatTreeView1.useCounterColumn = true;
            } catch (Exception ex) { }

        }

        /// <summary>
        /// ListBox mode lets several rows be selected, and the mouse and key handlers then rebuild
        /// CurrentRowList before raising SelectionChanged; beatTreeView1_SelectionChanged stays
        /// silent in that mode, so only these handlers raise it.
        /// </summary>
        public void SetSelectionMode(bool change) {
            try {
                if (change) {
                    this.beatTreeView1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
                    this.beatTreeView1.flex.MouseUp += flex_MouseUp;
                    this.beatTreeView1.flex.KeyUp += flex_KeyUp;
                } else {
                    this.beatTreeView1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds the tree from the database through LoadDataDB.
        /// </summary>
        public void Init() {
            try { LoadDataDB(); } catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Only the arrow keys move the selection here, so other keys leave CurrentRowList and
        /// listeners untouched.
        /// </summary>
        void flex_KeyUp(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) {
                    SetSiteIDMode2();
                    if (SelectionChanged != null)
                        SelectionChanged(this, EventArgs.Empty);
                }
            }
            catch { }
        }

        void flex_MouseUp(object sender, MouseEventArgs e) {
            try {
                SetSiteIDMode2();
                if (SelectionChanged != null)
                    SelectionChanged(this, EventArgs.Empty);
            }
            catch { }
        }


        /// <summary>
        /// Rebuilds CurrentRowList from the selected rows, skipping "NL" placeholders. The root
        /// row, whose code is empty, goes under the 전체 key with false; a row whose fullcode starts
        /// with DF_NULLDATACODE goes under 미지정 with true; a row with children is keyed by its code
        /// with false; any other row is keyed by its fullcode with true. For example, selecting
        /// parent "0102" and a leaf with fullcode "010305" gives {"0102": false, "010305": true}.
        /// Repeated keys overwrite each other, and any exception leaves only the default entry.
        /// </summary>
        private void SetSiteIDMode2() {
            try {
                string code;
                string fullcode;
                this.CurrentRowList = new Dictionary<string, bool>();                
                this.beatTreeView1.flex.Rows.Selected.Cast<Row>().Where(o => o["code"].Equals("NL") == false)
                .ToList().ForEach(o =>
                {
                    code = Convert.ToString(o["code"]);
                    fullcode = Convert.ToString(o["fullcode"]);
                    if (string.IsNullOrEmpty(code))
                        CurrentRowList["전체"] = false;
                    else if (fullcode.StartsWith(AppData.DF_NULLDATACODE))
                        CurrentRowList["미지정"] = true;
                    else if (o.Node.Children > 0)
                        CurrentRowList[code] = false;
                    else
                        CurrentRowList[fullcode] = true;
                });
            }
            catch { SetDefaultVar(); }
        }
        private void SetDefaultVar() {
            this.CurrentRowList = new Dictionary<string, bool>();
            this.CurrentRowList["전체"] = false;
        }

        /// <summary>
        /// Returns the row at the grid cursor, or null if indexing by the cursor position throws.
        /// </summary>
        public Row GetCurrentRow() {
            try { return this.beatTreeView1.flex.Rows[this.beatTreeView1.flex.Row]; }
            catch (Exception ex) { return null; }
        }

        #region 함수
        /// <summary>
        /// Keeps only the header row, then adds the expanded root row with an empty code and the
        /// uncategorized "-null-" row as its first child. PopulateGrid then appends the top-level
        /// categories after that row. The BeforeCollapse subscription here is what drives lazy
        /// loading of the deeper levels.
        /// </summary>
        private void LoadDataDB() {
            try {
                this.flex.BeforeCollapse += new C1.Win.C1FlexGrid.RowColEventHandler(flex_BeforeCollapse);
                this.flex.Clear(C1.Win.C1FlexGrid.ClearFlags.Content);
                this.flex.Rows.Count = 1;
                Row currentRow = this.flex.Rows.Add();
                currentRow["name"] = "전체카테고리";
                currentRow["code"] = "";
                currentRow["fullcode"] = "";
                currentRow["count"] = "";
                currentRow.IsNode = true;
                currentRow.Node.Expanded = true;

                Row row = currentRow.Node.AddNode(C1.Win.C1FlexGrid.NodeTypeEnum.FirstChild, null).Row;
                row["name"] = "카테고리미지정";
                row["code"] = "-null-";
                row["fullcode"] = "-null-";
                row["count"] = "";
                row.IsNode = true;
                row.Node.Image = this.node_normal;



                PopulateGrid(currentRow, null, null, null);

            } catch (Exception ex) { }
        }

        /// <summary>
        /// C1FlexGrid raises BeforeCollapse for expanding as well as collapsing, so a node that is
        /// still Collapsed here is about to open. If its first child is the "NL" placeholder, the
        /// placeholder is removed and the node's level decides how many two-character segments go
        /// to PopulateGrid. For example, expanding level-3 row "010203" under "0102" under "01"
        /// calls PopulateGrid with "01", "02", "03". After that the first child is no longer "NL",
        /// so later expansions run no query.
        /// </summary>
        private void flex_BeforeCollapse(object sender, RowColEventArgs e) {
            try {
                Row r = flex.Rows[e.Row];
                if (r == null) return;

                if (r.Node.Collapsed) {
                    Row subRow = r.Node.GetNode(C1.Win.C1FlexGrid.NodeTypeEnum.FirstChild).Row;
                    if ((subRow["code"]).ToString().Equals("NL")) {
                        subRow.Node.RemoveNode();
                        switch (r.Node.Level) {
                            case 1: PopulateGrid(r, (r["code"]).ToString(), null, null); break;
                            case 2: PopulateGrid(r, (r.Node.Parent.Row["code"]).ToString().Substring(0, 2), (r["code"]).ToString().Substring(2, 2), null); break;
                            case 3: PopulateGrid(r, (r.Node.Parent.Parent.Row["code"]).ToString().Substring(0, 2), (r.Node.Parent.Row["code"]).ToString().Substring(2, 2), (r["code"]).ToString().Substring(4, 2)); break;
                        }
                    }

                }
            } catch (Exception ex) { }
        }

        /// <summary>
        /// Adds the rows for one level beneath the given node, on the control through
        /// InvokeExt.InvokeAsync; the arguments are the code segments of the node's ancestors and
        /// of the node itself.
        /// </summary>
        private void PopulateGrid(Row row, string c1, string c2, string c3) {
            if (row == null) return;
            if (isLoading) return;

            InvokeExt.InvokeAsync(this, (TabProdCommonCate c) => {
                this.isLoading = true;
                try {

                    #region SQL문 생성
                    // The first empty argument picks the depth: with none given, top-level groups
                    // are listed by c1, and each deeper query filters on the given segments and
                    // groups one level further. The fourth-level query returns leaf rows keyed by
                    // the full code, with childcnt fixed at 0. In every query fullcode is the code
                    // with underscores removed, and childcnt is 1 when another row in the same
                    // group has a different, non-empty code.
                    string sqlFormat;
                    if (string.IsNullOrEmpty(c1))
                        sqlFormat = string.Format("select a.c1 as code,replace(a.code,'_','') as fullcode,a.c1_nm as name, if((select code from {0} where c1 = a.c1 and code != a.code limit 1)!='',1,0) as childcnt from {0} as a where a.c1_nm!='' group by a.c1", AppData.TB_FenralixCate);
                    else if (string.IsNullOrEmpty(c2))
                        sqlFormat = string.Format("select concat(a.c1,a.c2) as code,replace(a.code,'_','') as fullcode,a.c2_nm as name, if((select code from {0} where c1 = a.c1 and c2 = a.c2 and code != a.code limit 1)!='',1,0) as childcnt from {0} as a where a.c1 = '{1}' and a.c2_nm != '' group by a.c1,a.c2", AppData.TB_FenralixCate, MySqlHelper.EscapeString(c1));
                    else if (string.IsNullOrEmpty(c3))
                        sqlFormat = string.Format("select concat(a.c1,a.c2,a.c3) as code,replace(a.code,'_','') as fullcode,a.c3_nm as name, if((select code from {0} where c1 = a.c1 and c2 = a.c2 and c3 = a.c3 and code != a.code limit 1)!='',1,0) as childcnt from {0} as a where a.c1 = '{1}' and a.c2 = '{2}' and a.c3_nm != '' group by a.c1,a.c2,a.c3", AppData.TB_FenralixCate, MySqlHelper.EscapeString(c1), MySqlHelper.EscapeString(c2));
                    else
                        sqlFormat = string.Format("select replace(a.code,'_','') as code,replace(a.code,'_','') as fullcode,a.c4_nm as name, 0 as childcnt from {0} as a where a.c1 = '{1}' and a.c2 = '{2}' and a.c3 = '{3}' and a.c4_nm != '' group by a.code", AppData.TB_FenralixCate, MySqlHelper.EscapeString(c1), MySqlHelper.EscapeString(c2), MySqlHelper.EscapeString(c3));
                    #endregion

                    #region 쿼리 실행/길이검사
                    DataSet ds = m.GetDataSet(sqlFormat, "cate");
                    #endregion

                    #region 그리드 채우고 Node속성 Child속성 설정한다.
                    flex.BeginUpdate();
                    ds.Tables[0].AsEnumerable().ToList().ForEach(o => {
                        Row r = row.Node.AddNode(C1.Win.C1FlexGrid.NodeTypeEnum.LastChild, null).Row;


                        r["name"] = (o["name"]).ToString();
                        r["code"] = (o["code"]).ToString();
                        r["fullcode"] = (o["fullcode"]).ToString();
                        r["count"] = "";

                        // The "NL" child exists only so the expand glyph shows;
                        // flex_BeforeCollapse replaces it with real rows on first expansion, and
                        // SetSiteIDMode2 skips it.
                        if (Convert.ToInt32(o["childcnt"]) > 0) {
                            C1.Win.C1FlexGrid.Node n = r.Node.AddNode(C1.Win.C1FlexGrid.NodeTypeEnum.FirstChild, null);
                            r.Node.Collapsed = true;
                            n.Row["name"] = "-"; n.Row["code"] = "NL";
                        } else {
                            r.Node.Collapsed = true;
                            r.Node.Image = this.node_normal;
                        }
                    });
                    #endregion

                } catch (Exception ex) { Console.WriteLine(ex.Message); } finally {
                    // Runs even when the query fails, so the grid is always redrawn, the busy flag
                    // is cleared, the selection is reset and listeners hear of the change.
                    flex.EndUpdate();
                    this.isLoading = false;
                    SetDefaultVar();
                    if (AfterDataChange != null) AfterDataChange(this, EventArgs.Empty);
                }
            });
        }

        /// <summary>
        /// 컨트롤러 자동설정
        /// </summary>
        public void SetInit() {
            // Lets the tree view apply its own setup, then rebuilds CurrentRowList from whatever
            // rows are selected.
            beatTreeView1.SetInit();
            SetSiteIDMode2();
        }
        #endregion

        #region 이벤트
        /// <summary>
        /// In ListBox mode flex_MouseUp and flex_KeyUp raise SelectionChanged, so this forwarder
        /// acts only outside that mode.
        /// </summary>
        private void beatTreeView1_SelectionChanged(object sender, EventArgs e) {
            if (this.beatTreeView1.SelectionMode == C1.Win.C1FlexGrid.SelectionModeEnum.ListBox) return;
            if (SelectionChanged != null) SelectionChanged(sender, EventArgs.Empty);
        }
        /// <summary>
        /// A drop is allowed only on rows without children. Hovering over a parent refuses the drop
        /// and expands the parent so its children can be reached. Any lookup failure, including no
        /// row under the pointer, refuses the drop.
        /// </summary>
        private void beatTreeView1_DragEnterGrid(object sender, EventArgs e2) {
            var e = e2 as DragEventArgs;
            try {
                BeatGridUtils.CheckDragging(e);
                try {

                    Node r = BeatGridUtils.GetGridDragOverRow(flex, e).Node;
                    if (r == null) { e.Effect = DragDropEffects.None; return; }
                    if (r.Children > 0) {
                        e.Effect = DragDropEffects.None;
                        if (r.Collapsed) r.Expanded = true;
                    } else
                        e.Effect = DragDropEffects.Copy;
                } catch (Exception ex) {
                    e.Effect = DragDropEffects.None;
                }
            } catch (Exception ex) { }
        }

        /// <summary>
        /// Applies only drops that the enter handler accepted as Copy. The drag data's first entry
        /// names the item type and its second holds the item codes. Sets go to the web service in
        /// one comma-joined call and count as all items on success; products are updated in the
        /// shop table and logged one by one. Listeners are then notified, and a message reports the
        /// count.
        /// </summary>
        private void beatTreeView1_DragDropGrid(object sender, EventArgs e2) {
            var e = e2 as DragEventArgs;

            try {
                if (e.Effect != DragDropEffects.Copy) return;

                var flex = sender as C1.Win.C1FlexGrid.C1FlexGrid;
                var GridRow = BeatGridUtils.GetGridDragOverRow(flex, e);
                string cate_code = Convert.ToString(GridRow["fullcode"]);
                // A target whose fullcode equals DF_NULLDATACODE is stored as an empty category
                // code.
                if (cate_code.Equals(AppData.DF_NULLDATACODE)) cate_code = "";

                var DragItems = BeatGridUtils.GetDragData(e);

                if (DragItems.Count > 0) {
                    string DataType = "상품";
                    string Category = DragItems[0][0];
                    string[] Items = DragItems[1];
                    int cnt = 0;

                    switch (Category) {
                        case "set":
                            DataType = "세트";
                            try {

                                if (AppData.AmpWeb.SyncCateProdSet(AppData.User.AMPKey, AppData.User.ProgramCode, string.Join(",", Items), "cate_code", cate_code))
                                    cnt = Items.Length;
                            } catch (Exception ex) { }
                            break;
                        default:
                            // Unless the INI setting turns it off, the user confirms first. The
                            // path walks up Level-1 parents, so a level-3 target "C" under "B"
                            // under "A" reads "A > B > C", and the root is never included.
                            if (Convert.ToBoolean(EMPLicense.INI.ReadIni("CommonCateConfirmView", "False")) == false) {
                                string data = Convert.ToString(GridRow.Node.Data);
                                if (GridRow.Node.Level > 1) {
                                    Node t = GridRow.Node;
                                    for (int i = 1; i < GridRow.Node.Level; i++) {
                                        t = t.GetNode(NodeTypeEnum.Parent);
                                        data = string.Format("{0} > {1}", t.Data, data);
                                    }
                                }
                                if (AppData.DoConfirm(string.Format("선택하신 {0} 개의 상품을", Items.Length), string.Format("[{0}]\n로 이동하시겠습니까?", data), 30, C1.Win.C1Win7Pack.TaskDialogCommonButtons.Yes, "CommonCateConfirmView") == false)
                                    return;
                            }

                            // Every code is escaped and quoted, so the in-list reads like
                            // '0001','0002'.
                            string sql = string.Format("update {0} set cate_code = '{1}' where code in ({2})", AppData.TB_Shop, MySqlHelper.EscapeString(cate_code), string.Join(",", Items.Select(o => string.Format("'{0}'", MySqlHelper.EscapeString(o ?? ""))).ToArray()));

                            // cnt is whatever Execute returns, and the message reports it as the
                            // changed count.
                            cnt = m.Execute(sql, false, 1, 500, false);

                            // One log entry is written per dragged code, whether or not the update
                            // changed that row.
                            Items.ToList().ForEach(o => {
                                ProdProcess.AddProdLog(m, o, string.Format("표준카테고리를 ({0})으로 변경했습니다.", (GridRow["name"])), false);
                            });
                            break;
                    }
                    AfterDataChange(this, EventArgs.Empty);
                    MessageBox.Show(string.Format("총 {0}건의 {1}의 카테고리가 변경되었습니다.", cnt, DataType), "카테고리 변경 완료", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                DragItems = null;
            } catch (Exception ex) { }
        }

        bool isCountLoading;
        /// <summary>
        /// Expects tb rows with cate_code and cnt. Each grid row below the header gets the sum of
        /// cnt over the cate_codes that start with its code, so parents include every descendant
        /// and the root, whose code is empty, totals everything. For example, row "0102" with tb
        /// rows "010203"=4, "0102"=1 and "0201"=7 gets 5. The header row receives the overall sum
        /// in finally, even if the per-row pass fails.
        /// </summary>
        public void SetCount(DataTable tb) {
            if (tb == null) return;
            if(isCountLoading) return;
            InvokeExt.InvokeAsync(this, (c1) =>
            {
                this.isCountLoading = true;
                BeatGridUtils.SetRedraw(flex, false);
                try {
                    int cnt = 0;


                    this.flex.Rows.Cast<Row>().Where(o => o.Index > 0).ToList().ForEach(o =>
                    {
                        cnt = tb.AsEnumerable().Where(c => Convert.ToString(c["cate_code"]).StartsWith(Convert.ToString(o["code"]))).Sum(c => Convert.ToInt32(c["cnt"]));
                        SetCountInner(o, cnt);
                    });

                } catch (Exception ex) { } finally {
                    this.flex.Rows[0]["count"] = tb.AsEnumerable().Sum(o => Convert.ToInt32(o["cnt"]));
                    this.isCountLoading = false;
                    BeatGridUtils.SetRedraw(flex, true);
                }
            });
        }

        /// <summary>
        /// Rows with a positive count get the "Red2" style and all others "Normal", so the
        /// highlight is cleared when a count drops to zero.
        /// </summary>
        private void SetCountInner(Row o, int cnt) {
            try {
                o["count"] = cnt;
                if (cnt > 0)
                    BeatGridUtils.SetCellStyleToRow(this.flex, o.Index, "Red2", false);  //특정갯수에 따라 셀색상변경작업.
                else
                    BeatGridUtils.SetCellStyleToRow(this.flex, o.Index, "Normal", false);
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Releases the database helper before the designer components.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (m != null)
                m.Dispose();
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the constructor later overrides useDrop and useColumnHeader.
        /// </summary>
        private void InitializeComponent() {
            this.beatTreeView1 = new BeatTreeView();
            this.SuspendLayout();
            this.beatTreeView1.allowEditing = false;
            this.beatTreeView1.BackColor = Color.Transparent;
            this.beatTreeView1.Dock = DockStyle.Fill;
            this.beatTreeView1.Location = new Point(0, 0);
            this.beatTreeView1.Name = "beatTreeView1";
            this.beatTreeView1.Size = new Size(201, 404);
            this.beatTreeView1.TabIndex = 0;
            this.beatTreeView1.TreeShowLevel = 1;
            this.beatTreeView1.useColumnHeader = true;
            this.beatTreeView1.useCounterColumn = true;
            this.beatTreeView1.useDragMoveNode = false;
            this.beatTreeView1.useDrop = false;
            this.beatTreeView1.XMLPath = null;
            this.beatTreeView1.XMLString = null;
            this.beatTreeView1.SelectionChanged += new EventHandler(this.beatTreeView1_SelectionChanged);
            this.beatTreeView1.DragDropGrid += new EventHandler(this.beatTreeView1_DragDropGrid);
            this.beatTreeView1.DragEnterGrid += new EventHandler(this.beatTreeView1_DragEnterGrid);
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.beatTreeView1);
            this.Font = new Font("돋움", 9F);
            this.Margin = new Padding(0);
            this.Name = "TabProdCommonCate";
            this.Size = new Size(201, 404);
            this.ResumeLayout(false);
        }

    }
}
