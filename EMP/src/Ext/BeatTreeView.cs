/*
 * Shows a C1FlexGrid as a category tree. Rows are built from XML (name, code, full code, count),
 * and counts from a DataTable are written onto matching rows and optionally summed into their
 * ancestors. The user can add, rename, delete, reorder and drag nodes. These actions raise events
 * such as BeforeAddNode, BeforeDeleteNode, BeforeEditNode and BeforeDeleteProd, whose handlers can
 * cancel through BeatTreeViewNodeEventArgs, followed by AfterChange. The shared isLoading flag is
 * set while the grid is filled or selected in code, and several selection, edit and draw handlers
 * return early while it is set. Row 0 survives reloads as the title row, so tree rows start at row
 * 1 and ancestor walks stop at index 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using C1.Win.C1FlexGrid;
using MoreLinq;

namespace EMP.Ext
{
    public partial class BeatTreeView : UserControl
    {
        /// <summary>
        /// isLoading stays set for the whole setup, so grid events raised while InitTreeview
        /// configures the grid are ignored. Any exception is swallowed, and the flag is cleared in
        /// finally.
        /// </summary>
        public BeatTreeView()
        {
            if (DesignMode) return;
            
            InitializeComponent();
            
            try
            {
                DoubleBuffered = Program.UseDoubleBuffered;
                isLoading = true;
                AppData.User.ZoomModeChanged += new EventHandler(User_ZoomModeChanged);

                InitTreeview();
            }
            catch
            {
            }
            finally
            {
                isLoading = false;
            }
        }


        /// <summary>
        /// Removing a freshly created delegate works because delegates compare equal by target and
        /// method. This drops the reference that AppData.User holds to this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            if (disposing && components != null) components.Dispose();

            try
            {
                AppData.User.ZoomModeChanged -= new EventHandler(User_ZoomModeChanged);
            }
            catch { }

            base.Dispose(disposing);
        }




        /// <summary>
        /// Reapplies zoom to the grid using the two dictionaries below and the user's current
        /// percentage.
        /// </summary>
        private void User_ZoomModeChanged(object sender, EventArgs e)
        {
            try
            {
                BeatGridUtils.OnZoomModeChanged(flex, _colWidths, _fontSize, AppData.User.pct);
            }
            catch { }
        }


        #region Init

        /// <summary>
        /// Per-grid sizing state handed both to ZoomSizeInit in InitTreeview and to the zoom
        /// handler; both receive these same instances.
        /// </summary>
        private Dictionary<string, double> _colWidths = new Dictionary<string, double>();
        private Dictionary<string, double> _fontSize = new Dictionary<string, double>();

        /// <summary>
        /// Sets up four columns: 0 is the visible tree column holding the name, 1 and 2 are hidden,
        /// and 3 is a narrow visible column (50 px, right margin 3) that AddNode starts at 0. It
        /// also turns editing, drag-move and drop off, so callers must enable them afterwards.
        /// </summary>
        public void InitTreeview()
        {
            try
            {
                // If the main form's icon list lacks these keys, the images stay null and the try
                // below still runs.
                node_normal = Program.mf.Icons.Images["node_normal"];
                node_select = Program.mf.Icons.Images["node_select"];
            }
            catch { }
            
            try
            {
                BeatGridUtils.SetCommonGridStyle(flex, false);
                // There are no fixed rows or columns, so row 0 is an ordinary row; SetColumTitle
                // and useColumnHeader treat it as the title row.
                flex.Cols.Fixed = 0;
                flex.Rows.Fixed = 0;
                flex.Cols.Count = 4;
                flex.ExtendLastCol = true;

                flex.Cols[0].Visible = true;
                flex.Cols[1].Visible = false;
                flex.Cols[2].Visible = false;
                flex.Cols[3].Visible = true;

                flex.Cols[0].Width = 200;
                flex.Cols[3].Width = 50;
                flex.Cols[3].Style.Margins.Right = 3;

                //일반
                CellStyle cs = flex.Styles.Normal;
                cs.Border.Style = BorderStyleEnum.None;
                cs.ImageAlign = ImageAlignEnum.LeftCenter;
                cs.TextAlign = TextAlignEnum.LeftCenter;

                cs.ImageSpacing = 0;
                cs.Margins.Left = 0;

                cs.WordWrap = false;

                //비어있는 부분
                CellStyle cs2 = flex.Styles.EmptyArea;
                cs2.Clear();
                cs2.BackColor = Color.White;
                cs2.Border.Width = 0;

                //선택한 줄
                CellStyle cs3 = flex.Styles.Highlight;
                cs3.Font = new Font(cs3.Font, FontStyle.Bold);


                flex.Tree.Column = 0;
                flex.Tree.Style = TreeStyleFlags.Lines | TreeStyleFlags.Symbols | TreeStyleFlags.ButtonBar | TreeStyleFlags.Leaf;

                flex.AllowMerging = AllowMergingEnum.None;
                flex.AllowResizing = AllowResizingEnum.Columns;
                flex.ScrollBars = ScrollBars.Both;
                flex.SelectionMode = SelectionModeEnum.Row;
                flex.HighLight = HighLightEnum.Always;
                flex.FocusRect = FocusRectEnum.None;
                flex.AllowSorting = AllowSortingEnum.None;

                // Default expand depth for PopulateGrid when no Load method overrides it.
                TreeShowLevel = 1;

                useDragMoveNode = false;
                useDrop = false;
                SetEditing(false);


                // Runs after every width and font above is set, so it sees the final layout.
                BeatGridUtils.ZoomSizeInit(flex, _colWidths, _fontSize);
            }
            catch { }
        }


        /// <summary>
        /// Selects row 1, the first row below the title row. isLoading is set so AfterSelChange
        /// does not raise SelectionChanged for this selection made in code.
        /// </summary>
        public void SetInit()
        {
            try
            {
                isLoading = true;
                flex.Select(1, 0, true);
            }
            catch { }
            finally { isLoading = false; }
        }

        /// <summary>
        /// Writes a title into row 0 under the named column; an unknown column name is swallowed.
        /// </summary>
        public void SetColumTitle(string col, string name)
        {
            try
            {
                flex.Rows[0][col] = name;
            }
            catch { }
        }

        public void SetToolbar(bool show)
        {
            toolStrip1.Visible = false;
        }

        /// <summary>
        /// Switches grid editing and tree-column editing together. The grid's ContextMenuStrip is
        /// cleared either way, because flex_MouseClick shows the menu by hand on right click and
        /// checks AllowEditing itself.
        /// </summary>
        public void SetEditing(bool editing)
        {
            try
            {
                flex.AllowEditing = editing;
                flex.Cols[0].AllowEditing = editing;
                flex.ContextMenuStrip = null;
            }
            catch { }
        }
        /// <summary>
        /// Shows or hides the bulk product delete item in the context menu.
        /// </summary>
        public void SetDeleteMode(bool change)
        {
            try
            {
                deleteBt.Visible= change;
            }
            catch { }
        }

        /// <summary>
        /// Source for PopulateGrid. A non-empty XMLPath is loaded in preference to XMLString, so
        /// XMLPath must be empty for a string to be used.
        /// </summary>
        public string XMLPath { get; set; }
        public string XMLString { get; set; }

        /// <summary>
        /// Stores the path and expand depth, then rebuilds the grid; failures are swallowed.
        /// </summary>
        public void LoadDataXml(string xmlFile, int showLevel)
        {
            try
            {
                XMLPath = xmlFile;
                TreeShowLevel = showLevel;
                PopulateGrid();
            }
            catch { }
        }

        /// <summary>
        /// Same as LoadDataXml, but for XML text, which is used only while XMLPath is empty.
        /// </summary>
        public void LoadDataXmlFromString(string xmlstring, int showLevel)
        {
            try
            {
                XMLString = xmlstring;
                TreeShowLevel = showLevel;
                PopulateGrid();
            }
            catch { }
        }

        public event EventHandler AfterLoadXml = delegate { };

        /// <summary>
        /// Number of levels PopulateGrid expands through flex.Tree.Show after loading.
        /// </summary>
        public int TreeShowLevel { get; set; }

        /// <summary>
        /// flex로 노드 드래그 이동 기능 쓸건지 여부
        /// </summary>
        public bool useDragMoveNode { get; set; }

        /// <summary>
        /// 상품 drop 할건지 여부
        /// </summary>
        public bool useDrop
        {
            get
            {
                return false;
            }
            set
            {
                // True switches the grid to manual drop mode, which the drag handlers below serve;
                // false sets it to none.
                if (value)
                    flex.DropMode = DropModeEnum.Manual;
                else
                    flex.DropMode = DropModeEnum.None;
            }
        }

        /// <summary>
        /// Shows or hides row 0, the title row; the getter reads true when the row cannot be
        /// reached.
        /// </summary>
        public bool useColumnHeader
        {
            get
            {
                try
                {
                    return flex.Rows[0].Visible;
                }
                catch
                {
                    return true;
                }
            }
            set
            {
                try
                {
                    flex.Rows[0].Visible = value;
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Shows or hides the column named count; the getter reads true when that column cannot be
        /// found.
        /// </summary>
        public bool useCounterColumn
        {
            get
            {
                try
                {
                    return flex.Cols["count"].Visible;
                }
                catch
                {
                    return true;
                }
            }
            set
            {
                try
                {
                    flex.Cols["count"].Visible = value;
                }
                catch
                {
                }
            }
        }
        public SelectionModeEnum SelectionMode
        {
            get
            {
                return flex.SelectionMode;
            }
            set
            {
                flex.SelectionMode = value;
            }
        }


        private bool _useMultiSelect;
        public bool allowEditing { get; set; }
        /// <summary>
        /// GetXMLData reads this as it creates rows: when true, each node gets an unchecked check
        /// box, and flex_MouseClick skips the context menu. Changing it after loading neither adds
        /// nor removes check boxes.
        /// </summary>
        public bool useMultiSelect
        {
            get { return _useMultiSelect; }
            set
            {
                try
                {
                    _useMultiSelect = value;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// When false, flex_OwnerDrawCell returns before touching node images.
        /// </summary>
        public bool useNodeImage = true;
        public Image node_normal;
        public Image node_select;

        #endregion

        #region Populate XML

        public event EventHandler SelectionChanged = delegate { };
        public event EventHandler SelectionChanging = delegate { };

        

        public event EventHandler BeforeAddNode = delegate { };
        public event EventHandler BeforeDeleteNode = delegate { };
        public event EventHandler BeforeEditNode = delegate { };
        public event EventHandler AfterChange = delegate { };

        public event EventHandler DragEnterGrid = delegate { };
        public event EventHandler DragOverGrid = delegate { };
        public event EventHandler DragDropGrid = delegate { };

        public event EventHandler VaildateEdit = delegate { };

        public event EventHandler BeforeDeleteProd = delegate { };
        /// <summary>
        /// Set while the grid is rebuilt or selected in code. PopulateGrid will not start while it
        /// is set, and selection, edit, draw and menu handlers ignore events during it.
        /// </summary>
        private bool isLoading = false;
        /// <summary>
        /// Stops SetCount from starting a second count while one is running.
        /// </summary>
        private bool isCountLoading = false;




        /// <summary>
        /// Rebuilds the tree with redraw off: it truncates to row 0, loads the XML and adds rows
        /// from the document's child at index 1, which is the root element when an XML declaration
        /// comes first. The finally block expands to TreeShowLevel, selects row 0, redraws and
        /// raises AfterLoadXml even if loading failed.
        /// </summary>
        private void PopulateGrid()
        {
            if (isLoading) return;

            InvokeExt.InvokeAsync(this, c =>
            {
                isLoading = true;
                BeatGridUtils.SetRedraw(flex, false);
                
                try
                {
                    // A count of 1 keeps row 0, the title row, and drops every tree row.
                    flex.Rows.Count = 1;

                    XmlDocument xmlDoc = new XmlDocument();
                    // With no resolver, external DTDs or entities referenced by the document are
                    // not fetched.
                    xmlDoc.XmlResolver = null;

                    if (!string.IsNullOrEmpty(XMLPath))
                        xmlDoc.Load(XMLPath);
                    else if (!string.IsNullOrEmpty(XMLString))
                        xmlDoc.LoadXml(XMLString);

                    GetXMLData(xmlDoc.ChildNodes[1], null);

                }
                catch { }
                finally
                {
                    flex.Tree.Show(TreeShowLevel);
                    BeatGridUtils.SetSelect(flex, 0);
                    BeatGridUtils.SetRedraw(flex, true);
                    flex.Refresh();

                    if (AfterLoadXml != null) AfterLoadXml(this, EventArgs.Empty);

                    isLoading = false;
                }
            });
        }

        /// <summary>
        /// Adds one row per XML node, as a top-level node when Root is null and otherwise as the
        /// last child of Root, then recurses into the node's children. Comment nodes are skipped
        /// before any row is made. A node with a blank name keeps its added but empty row, and its
        /// children are not read. Nodes without children get node_normal, and each filled node
        /// starts collapsed until PopulateGrid calls Tree.Show.
        /// </summary>
        private void GetXMLData(XmlNode node, Row Root)
        {
            InvokeExt.InvokeAsync(this, c =>
            {
                try
                {
                    if (node.NodeType == XmlNodeType.Comment) return;

                    Row row = null;

                    if (Root != null)
                        row = Root.Node.AddNode(NodeTypeEnum.LastChild, null).Row;
                    else
                    {
                        row = flex.Rows.Add();
                        row.IsNode = true;
                    }

                    if (useMultiSelect)
                        row.Node.Checked = CheckEnum.Unchecked;

                    string name = GetNodeAttr(node, "name");

                    if (string.IsNullOrEmpty(name.Trim()))
                        return;

                    // Columns are 0 name, 1 code, 2 fullcode, and column 3 is blanked.
                    row[0] = name;
                    row[1] = GetNodeAttr(node, "code");
                    row[2] = GetNodeAttr(node, "fullcode");
                    row[3] = "";

                    if (node.ChildNodes.Count > 0)
                    {
                        foreach (XmlNode child in node.ChildNodes)
                        {
                            GetXMLData(child, row);
                        }
                    }
                    else
                        row.Node.Image = node_normal;

                    row.Node.Collapsed = true;
                }
                catch { }
            });
        }

        /// <summary>
        /// Returns the attribute value, or an empty string when the attribute is absent or the node
        /// has no attribute collection, as with a text node.
        /// </summary>
        private string GetNodeAttr(XmlNode node, string AttrName)
        {
            try
            {
                if (node.Attributes[AttrName] == null)
                    return "";

                return node.Attributes[AttrName].Value;
            }
            catch
            {
                return "";
            }
        }
        #endregion

        #region drag

        /// <summary>
        /// Row last given the drag highlight; EndDragging restores its style only when this is
        /// above 0.
        /// </summary>
        private int DragLastIndex = 0;
        /// <summary>
        /// True from DragEnter until a drop or leave; it mutes SelectionChanged and
        /// SelectionChanging while an external drag crosses the grid.
        /// </summary>
        private bool isDragging = false;

        const int DRAGTOL = 5;      //드래그시작시 허용오차 pixel
        /// <summary>
        /// State for moving nodes with the mouse: checkDrag is armed by a valid left press,
        /// dragging turns on once the pointer passes DRAGTOL, and row remembers the pressed row.
        /// </summary>
        DRAGINFO m_DragInfo;

        /// <summary>
        /// Set by flex_DragOver when the pointer is near the top or bottom edge, and read by
        /// ScrollTimer_Tick.
        /// </summary>
        private bool ScrollUp = false;
        private bool ScrollDown = false;

        /// <summary>
        /// Arms a node drag only for a left press in column 0 on a row that NoDropHere accepts.
        /// checkDrag is cleared first so a rejected press cannot leave an old drag armed.
        /// </summary>
        private void flex_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (!useDragMoveNode) return;

                m_DragInfo.checkDrag = false;

                if (e.Button != MouseButtons.Left)
                    return;

                if (!useDragMoveNode || m_DragInfo.dragging) return;

                if (flex.MouseRow < flex.Rows.Fixed || flex.MouseCol != 0) return;

                //미분류 노드 드래그 불가
                if (NoDropHere()) return;

                m_DragInfo.row = flex.Row;
                m_DragInfo.mouseDown.X = e.X;
                m_DragInfo.mouseDown.Y = e.Y;
                m_DragInfo.checkDrag = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Dragging starts once the pointer moves more than DRAGTOL pixels in Manhattan distance
        /// from the press: 3 right and 3 down gives 6, which exceeds 5. The cursor then shows No
        /// over rows that NoDropHere rejects.
        /// </summary>
        private void flex_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (!useDragMoveNode) return;

                if (!m_DragInfo.checkDrag)
                    return;

                if (e.Button != MouseButtons.Left)
                    return;

                if (Math.Abs(e.X - m_DragInfo.mouseDown.X) + Math.Abs(e.Y - m_DragInfo.mouseDown.Y) > DRAGTOL)
                {
                    m_DragInfo.dragging = true;
                    flex.Cursor = Cursors.SizeAll;
                    Cursor cursor = NoDropHere() ? Cursors.No : Cursors.SizeAll;
                    if (cursor != flex.Cursor)
                    {
                        flex.Cursor = cursor;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// True when the pointer is over a fixed row or column, or when the current row's code is
        /// exactly AppData.DF_NULLDATACODE. It tests flex.Row, the current row, not the row under
        /// the pointer, and lookup failures count as droppable.
        /// </summary>
        private bool NoDropHere()
        {
            try
            {
                if (flex.MouseRow < flex.Rows.Fixed) return true;
                if (flex.MouseCol < flex.Cols.Fixed) return true;

                if (flex.GetDataDisplay(flex.Row, "code").Equals(AppData.DF_NULLDATACODE)) return true;
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Ends a node drag: it clears the dragged row's style and the cursor, then makes the
        /// dragged node a child of the current row's node, selects it and raises AfterChange. A
        /// release without dragging only disarms checkDrag.
        /// </summary>
        private void flex_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (!useDragMoveNode) return;

                m_DragInfo.checkDrag = false;

                if (!m_DragInfo.dragging)
                    return;

                m_DragInfo.dragging = false;

                flex.SetCellStyle(m_DragInfo.row, 0, (CellStyle)null);
                flex.Cursor = Cursors.Arrow;

                if (NoDropHere()) return;

                Node dragNode = flex.Rows[m_DragInfo.row].Node;
                Node dropNode = flex.Rows[flex.Row].Node;
                dragNode.Move(NodeMoveEnum.ChildOf, dropNode);
                dragNode.Select();

                if (AfterChange != null) AfterChange(this, EventArgs.Empty);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Shared by the up and down buttons, which are told apart by sender. The node moves among
        /// its siblings and is scrolled into view.
        /// </summary>
        private void btnMove_Click(object sender, EventArgs e)
        {
            try
            {
                Node node = flex.Rows[flex.Row].Node;
                if (sender == btnMoveUp)
                {
                    node.Move(NodeMoveEnum.MoveUp);
                }
                else if (sender == btnMoveDown)
                {
                    node.Move(NodeMoveEnum.MoveDown);
                }

                node.EnsureVisible();
                flex.Focus();
            }
            catch
            {
            }
        }

        private void 하위에추가ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddNode(NodeTypeEnum.LastChild, "새 하위 분류");
        }

        private void 같은위치에추가ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddNode(NodeTypeEnum.LastSibling, "새 분류");
        }

        /// <summary>
        /// Adds a node of the given type next to or under the current row. A level 0 node may not
        /// get a sibling, and a node whose code starts with AppData.DF_NULLDATACODE may not get a
        /// child. BeforeAddNode may cancel, which removes the new row again; otherwise the row gets
        /// node_normal, its name cell opens for editing and AfterChange is raised.
        /// </summary>
        private void AddNode(NodeTypeEnum type, string Text)
        {
            try
            {
                Node node = flex.Rows[flex.Row].Node;
                if (node.Level == 0 && type == NodeTypeEnum.LastSibling)
                {
                    MessageBox.Show("루트 노드는 1개만 존재할수 있습니다. 하위에 추가하시기 바랍니다.");
                    return;
                }
                if (Convert.ToString(node.Row["code"]).StartsWith(AppData.DF_NULLDATACODE) && type == NodeTypeEnum.LastChild)
                {
                    MessageBox.Show("본 노드 하위에는 추가할 수 없습니다.");
                    return;
                }

                Node newNode = node.AddNode(type, Text);
                flex.Focus();
                flex[newNode.Row.Index, 3] = 0;
                BeatTreeViewNodeEventArgs args = new BeatTreeViewNodeEventArgs(newNode.Row);
                if (BeforeAddNode != null) BeforeAddNode(this, args);
                if (args.Cancel)
                {
                    flex.Rows.RemoveRange(newNode.Row.Index, 1);
                }
                else
                {
                    newNode.Row.Node.Image = node_normal;
                    // flex_BeforeEdit cancels editing on rows with an empty code, so this editor
                    // opens only if a BeforeAddNode handler has filled the new row's code.
                    flex.StartEditing(newNode.Row.Index, 0);
                    if (AfterChange != null) AfterChange(this, EventArgs.Empty);
                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// Deletes the selected nodes, or the current node when none is selected. A first pass
        /// stops at the first level 0 node, null-data node or node with children, and builds a
        /// slash-joined name list such as A/B for the confirmation. A second pass raises
        /// BeforeDeleteNode for each node and removes every node that is not cancelled.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            try
            {
                string delname = "";
                List<Node> nds = flex.Rows.Cast<Row>().Where(o => o.Selected).Select(o => o.Node).ToList();
                if (nds.Count < 1)
                {
                    nds.Add(flex.Rows[flex.Row].Node);
                }

                foreach (Node node in nds)
                {
                    if (node != null)
                    {
                        if (node.Level == 0)
                        {
                            MessageBox.Show("전체 분류는 삭제할 수 없는 분류 입니다.");
                            return;
                        }
                        if (Convert.ToString(node.Row["code"]).StartsWith(AppData.DF_NULLDATACODE))
                        {
                            MessageBox.Show("분류 미지정은 삭제할 수 없는 분류 입니다.");
                            return;
                        }
                        if (node.Row.Node.Children > 0)
                        {
                            MessageBox.Show("하위 분류 존재시 삭제할 수 없습니다. 하위 분류를 모두 삭제 후 해당 분류를 삭제해주시기 바랍니다.");
                            return;
                        }
                        delname += (delname != "" ? "/" : "") + node.Row["name"];
                    }
                }

                if (!AppData.DoConfirm("선택한 분류(" + delname + ")를 삭제 하시겠습니까?\n\n-삭제하신 분류에 포함된 상품은 삭제되지 않고, '분류미지정' 으로 이동 됩니다."))
                    return;

                foreach (Node node in nds)
                {
                    if (node != null)
                    {
                        // These program-code checks run after confirmation, so nodes handled
                        // earlier in the loop are already removed when one of these codes stops
                        // it.
                        if(AppData.User.ProgramCode == "amp_fenralix")
                        {
                            if(node.Row["code"].Equals("18") || node.Row["code"].Equals("19"))
                            {
                                MessageBox.Show("사용자 임의 분류중 결제대기, 결제완료는 삭제 불가능합니다.");
                                return;
                            }
                        }
                        if (AppData.User.ProgramCode == "amp_ralvevia01")
                        {
                            if (node.Row["code"].Equals("1") || node.Row["code"].Equals("2"))
                            {
                                MessageBox.Show("사용자 임의 분류중 결제대기, 결제완료는 삭제 불가능합니다.");
                                return;
                            }
                        }

                        // The cell range spans the node and its descendants; since nodes with
                        // children were refused above, it is one row here.
                        CellRange cr = node.GetCellRange();
                        BeatTreeViewNodeEventArgs args = new BeatTreeViewNodeEventArgs(flex.Rows[cr.TopRow]);
                        if (BeforeDeleteNode != null) BeforeDeleteNode(this, args);


                        if (!args.Cancel)
                        {
                            node.Row.Node.Parent.Image = node_select;
                            flex.Rows.RemoveRange(cr.TopRow, cr.BottomRow - cr.TopRow + 1);
                            flex.Focus();
                            if (AfterChange != null) AfterChange(this, EventArgs.Empty);
                        }
                        else
                        {
                            MessageBox.Show("삭제 중 오류가 발생했습니다.");
                        }
                    }
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Writes per-category counts from tb into the grid. Every row past row 0 (past row 1 for
        /// content_data) is first reset to 0. Each tb row's matchColumnName value is compared with
        /// each grid row's matchGridColumnName cell: matching rows get that row's cnt, and
        /// unmatched values are summed and collected for the null-data row. The table name decides
        /// whether counts reach ancestors and whether they add or overwrite.
        /// </summary>
        public void SetCount(DataTable tb, string matchColumnName, string matchGridColumnName)
        {
            if (isCountLoading) return;
            if (tb == null) return;

            InvokeExt.InvokeAsync(this, c =>
            {
                isCountLoading = true;
                BeatGridUtils.SetRedraw(flex, false);

                try
                {
                    string val = "";
                    int cnt = 0;
                    int nullcnt = 0;

                    List<string> mycatelist = new List<string>();

                    bool contentTree = tb.TableName.Equals("content_data");
                    flex.Rows.Cast<Row>().Where(o => o.Index > (contentTree ? 1 : 0)).ForEach(o => SetCountRow(o, 0, false, false));


                    if (tb != null)
                    {
                        foreach (DataRow tbRow in tb.Rows)
                        {
                            try
                            {
                                val = Convert.ToString(tbRow[matchColumnName]);
                                cnt = Convert.ToInt32(tbRow["cnt"]);
                                // A value with no grid row counts toward the null-data row
                                // instead.
                                if (!flex.Rows.Cast<Row>().Any(o => Convert.ToString(o[matchGridColumnName]).Equals(val)))
                                {
                                    nullcnt += cnt;
                                    mycatelist.Add(val);
                                }

                                flex.Rows.Cast<Row>().Where(o => Convert.ToString(o[matchGridColumnName]).Equals(val)).ForEach(o =>
                                {
                                    // Reads as ((tree_common_cate or tree_my_cate) and the cell
                                    // equals -null-) or top_type. For tree_my_cate, a -null- row
                                    // adds while other rows overwrite; for top_type, every match
                                    // adds.
                                    bool plus = (tb.TableName.Equals("tree_common_cate") || tb.TableName.Equals("tree_my_cate")) && o[matchGridColumnName].ToString().Equals("-null-") || tb.TableName.Equals("top_type");
                                    // Ancestors are updated for every table except content_data.
                                    SetCountRow(o, cnt, !contentTree, plus);
                                });
                            }
                            catch
                            {
                            }
                        }
                    }

                    // Example: unmatched values X with cnt 2 and Y with cnt 4 give nullcnt 6,
                    // which is added to the row whose code starts with AppData.DF_NULLDATACODE.
                    // That row's code then becomes the prefix followed by |X|Y, so later
                    // StartsWith checks still find it. The prefix is inserted only when the first
                    // unmatched value is not already that code.
                    if (nullcnt > 0) //분류 미지정 카운터
                    {
                        try
                        {
                            Row nullrow = flex.Rows.Cast<Row>().Where(o => Convert.ToString(o[matchGridColumnName]).StartsWith(AppData.DF_NULLDATACODE)).FirstOrDefault();
                            if (nullrow != null)
                            {
                                SetCountRow(nullrow, nullcnt, true, true);
                                if (mycatelist[0] != AppData.DF_NULLDATACODE)
                                    mycatelist.Insert(0, AppData.DF_NULLDATACODE);

                                nullrow["code"] = String.Join("|", mycatelist.ToArray());
                            }
                        }
                        catch { }
                    }
                }
                catch
                {
                }
                finally
                {
                    isCountLoading = false;
                    BeatGridUtils.SetRedraw(flex, true);
                }
            });
        }

        /// <summary>
        /// Sets the row's count to cnt, or adds cnt when plus is true, and styles the row Red2 for
        /// a positive cnt and Normal otherwise. With withParent and a positive cnt, cnt is also
        /// added to each ancestor, stopping before row 0. Example: cnt 3 on a leaf whose parent
        /// holds 2 and grandparent 5 leaves them at 5 and 8.
        /// </summary>
        private void SetCountRow(Row row, int cnt, bool withParent, bool plus)
        {
            try
            {
                row["count"] = plus ? Convert.ToInt32(row["count"]) + cnt : cnt;
                BeatGridUtils.SetCellStyleToRow(flex, row.Index, cnt > 0 ? "Red2" : "Normal", false);
                if (withParent && cnt > 0)
                {
                    Node nparent = row.Node.GetNode(NodeTypeEnum.Parent);
                    while (nparent != null)
                    {
                        try
                        {
                            Row prow = nparent.Row;
                            if (prow.Index == 0)
                                break;
                            int pcnt = Convert.ToInt32(prow["count"]) + cnt;
                            prow["count"] = pcnt;
                            BeatGridUtils.SetCellStyleToRow(flex, prow.Index, pcnt > 0 ? "Red2" : "Normal", false);
                            nparent = prow.Node.GetNode(NodeTypeEnum.Parent);
                        }
                        catch (Exception)
                        {
                            nparent = null;
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Context menu entry that runs the toolbar delete handler, which ignores its sender.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            toolStripButton1_Click(null, null);
        }

        /// <summary>
        /// Context menu entry that runs the add-as-child handler.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            하위에추가ToolStripMenuItem_Click(null, null);
        }

        /// <summary>
        /// Context menu entry that runs the add-as-sibling handler.
        /// </summary>
        private void 같은위치에분류추가ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            같은위치에추가ToolStripMenuItem_Click(null, null);
        }
        /// <summary>
        /// Raises SelectionChanged only for user selections, filtering out loading and external
        /// drags.
        /// </summary>
        private void flex_AfterSelChange(object sender, RangeEventArgs e)
        {
            if (isLoading) return;
            if (isDragging) return;
            if (SelectionChanged != null) SelectionChanged(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Passes the grid's RangeEventArgs through as the event data; this one is not filtered by
        /// isLoading.
        /// </summary>
        private void flex_BeforeSelChange(object sender, RangeEventArgs e)
        {
            if (isDragging) return;
            if (SelectionChanging != null) SelectionChanging(sender, e);
        }
        /// <summary>
        /// After an edit on a row below row 0 that has a code, raises BeforeEditNode. A cancel is
        /// copied to the grid's event args; otherwise AfterChange is raised.
        /// </summary>
        private void flex_AfterEdit(object sender, RowColEventArgs e)
        {
            if (isLoading) return;
            try
            {
                string code = Convert.ToString(flex.Rows[e.Row]["code"]);

                if (!string.IsNullOrEmpty(code) && e.Row > flex.Rows.Fixed)
                {
                    string name = Convert.ToString(flex.Rows[e.Row]["name"]);

                    BeatTreeViewNodeEventArgs args = new BeatTreeViewNodeEventArgs(flex.Rows[e.Row]);
                    if (BeforeEditNode != null) BeforeEditNode(this, args);
                    if (args.Cancel)
                    {
                        e.Cancel = args.Cancel;
                    }
                    else
                    {
                        if (AfterChange != null) AfterChange(this, EventArgs.Empty);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Passes the grid's ValidateEditEventArgs on, so a VaildateEdit handler can inspect and
        /// cancel the new value.
        /// </summary>
        private void flex_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            try
            {
                if (VaildateEdit != null) VaildateEdit(this, e);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Besides the protected codes below, editing is refused for rows whose code is empty or
        /// starts with AppData.DF_NULLDATACODE; an error while reading the row leaves editing
        /// allowed.
        /// </summary>
        private void flex_BeforeEdit(object sender, RowColEventArgs e)
        {
            if (isLoading) return;
            try
            {
                string code = Convert.ToString(flex.Rows[e.Row]["code"]);
                // The same protected codes apply when renaming, checked before the editor opens.
                // The refresh redraws after the message.
                if (AppData.User.ProgramCode == "amp_fenralix")
                {
                    if (code.Equals("18") || code.Equals("19"))
                    {
                        e.Cancel = true;
                        MessageBox.Show("사용자 임의 분류중 결제대기, 결제완료는 수정 불가합니다.");
                        flex.Refresh();
                        return;
                    }
                }
                if (AppData.User.ProgramCode == "amp_ralvevia01")
                {
                    if (code.Equals("1") || code.Equals("2"))
                    {
                        e.Cancel = true;
                        MessageBox.Show("사용자 임의 분류중 결제대기, 결제완료는 수정 불가합니다.");
                        flex.Refresh();
                        return;
                    }
                }

                if (Convert.ToString(flex.Rows[e.Row]["code"]).StartsWith(AppData.DF_NULLDATACODE) || Convert.ToString(flex.Rows[e.Row]["code"]) == "")
                {
                    e.Cancel = true;
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// An external drag entering the grid starts the 500 ms scroll timer and sets isDragging so
        /// selection events are muted.
        /// </summary>
        private void flex_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                isDragging = true;
                ScrollTimer.Start();

                if (DragEnterGrid != null) DragEnterGrid(sender, e);
            }
            catch { }
        }

        /// <summary>
        /// Tracks the pointer during an external drag. Within 60 px of the top it sets ScrollUp,
        /// within 40 px of the bottom it sets ScrollDown, and elsewhere it clears both. The row
        /// under the pointer is expanded and accepts Copy only when it has no children. It is
        /// painted Red after the style of the previously highlighted row is restored.
        /// </summary>
        private void flex_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                if (isLoading) return;

                isDragging = true;
                C1FlexGrid fg = sender as C1FlexGrid;

                // DragEventArgs carries screen coordinates, so they are converted to the grid's
                // client area before the edge tests.
                Point pt = fg.PointToClient(new Point(e.X, e.Y));

                if (pt.Y > fg.Location.Y && pt.Y < fg.Location.Y + 60)
                    ScrollUp = true;
                else if (pt.Y > (fg.Location.Y + fg.Size.Height - 40) && pt.Y < fg.Location.Y + fg.Size.Height)
                    ScrollDown = true;
                else
                    ScrollUp = ScrollDown = false;




                Row row = BeatGridUtils.GetGridDragOverRow(fg, e);
                if (row == null) return;

                if (row.IsNode)
                    row.Node.Collapsed = false;

                if (row.Node.Children > 0)
                {
                    e.Effect = DragDropEffects.None;
                }
                else
                {
                    e.Effect = DragDropEffects.Copy;
                }

                fg.BeginUpdate();
                EndDragging(false);
                DragLastIndex = row.Index;
                if (row.Style != null)
                {
                    DragLastStyleName = row.Style.Name;
                }
                BeatGridUtils.SetCellStyleToRow(fg, row.Index, "Red", false);
                fg.EndUpdate();

                if (DragOverGrid != null) DragOverGrid(sender, e);

            }
            catch
            {
            }
        }

        /// <summary>
        /// DragDropGrid runs before the highlight is cleared, so the target row is still marked
        /// while handlers process the drop.
        /// </summary>
        private void flex_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (DragDropGrid != null) DragDropGrid(sender, e);

                EndDragging(true);
            }
            catch
            {
            }
        }

        private void flex_DragLeave(object sender, EventArgs e)
        {
            EndDragging(true);
        }

        private string DragLastStyleName = "";

        /// <summary>
        /// With DragEnd false, only the last highlighted row's style is restored, as DragOver does
        /// before it moves the highlight. With true, the drag also ends and the scroll timer stops.
        /// </summary>
        private void EndDragging(bool DragEnd)
        {
            try
            {
                if (DragEnd)
                {
                    isDragging = false;
                    ScrollTimer.Stop();
                }

                if (DragLastIndex > 0)
                    BeatGridUtils.SetCellStyleToRow(flex, DragLastIndex, DragLastStyleName, false);
            }
            catch { }
        }

        /// <summary>
        /// Every 500 ms while a drag is inside the grid, shifts the vertical scroll position by 30
        /// px according to the edge flags.
        /// </summary>
        private void ScrollTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (ScrollUp)
                    flex.ScrollPosition = new Point(flex.ScrollPosition.X, flex.ScrollPosition.Y + 30);
                if (ScrollDown)
                    flex.ScrollPosition = new Point(flex.ScrollPosition.X, flex.ScrollPosition.Y - 30);
            }
            catch { }
        }

        #endregion

        /// <summary>
        /// Opens the name editor on the selected row. Level 0 is ignored without a message and
        /// null-data rows are refused; flex_BeforeEdit then applies its own checks.
        /// </summary>
        private void 이름변경ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Node node = flex.Rows[flex.Row].Node;
                if (node != null)
                {
                    if (node.Level == 0)
                    {
                        return;
                    }
                    if (Convert.ToString(node.Row["code"]).StartsWith(AppData.DF_NULLDATACODE))
                    {
                        MessageBox.Show("수정할 수 없는 노드 입니다.");
                        return;
                    }
                    flex.StartEditing(flex.RowSel, 0);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets the image for parent nodes in column 0 below row 0: node_select when expanded,
        /// node_normal when collapsed. Nodes without children keep the image set at load, and
        /// nothing changes while loading or when useNodeImage is off.
        /// </summary>
        private void flex_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            try
            {
                if (isLoading || !useNodeImage)
                {
                    e.Handled = false;
                    return;
                }
                Node n = flex.Rows[e.Row].Node;
                if (n == null) return;
                if (e.Col == 0 && e.Row > 0)
                {
                    if (n.Children > 0)
                    {
                        if (n.Expanded)
                        {
                            e.Image = node_select;
                        }
                        else
                        {
                            e.Image = node_normal;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keeps column 0 at the grid width minus 70 px, leaving room for column 3, which is 50 px
        /// wide.
        /// </summary>
        public void flex_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                flex.Cols[0].Width = flex.Width - 70;
            }
            catch { }
        }

        /// <summary>
        /// A right click selects the row under the pointer unless that row is already selected,
        /// which keeps a multi-row selection intact. The menu then opens at the mouse when
        /// multi-select is off. Nothing happens while editing is disabled.
        /// </summary>
        private void flex_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (!flex.AllowEditing) return;
                var hti = flex.HitTest(e.X, e.Y);
                if (e.Button == MouseButtons.Right)
                {
                    if (!flex.Rows[hti.Row].Selected)
                    {
                        flex.Select(hti.Row, hti.Column, true);
                    }
                    if (!useMultiSelect)
                        contextMenuStrip1.Show(Control.MousePosition);
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns column 2, the fullcode read from XML, for every checked node, or an empty array
        /// if the lookup fails; nodes have check boxes only if useMultiSelect was set before
        /// loading.
        /// </summary>
        public string[] GetAllChecked()
        {
            try
            {
                return flex.Rows.Cast<Row>().Where(o => o.IsNode && o.Node.Checked == CheckEnum.Checked).Select(o => Convert.ToString(o[2])).ToArray();
            }
            catch { }
            return new string[] { };
        }

        /// <summary>
        /// Checks each node whose column 2 value is in codes; nodes not listed keep their state,
        /// and a null array is swallowed.
        /// </summary>
        public void SetAllChecked(string[] codes)
        {
            try
            {
                flex.Rows.Cast<Row>().Where(o => o.IsNode && codes.Contains(Convert.ToString(o[2]))).ToList().ForEach(o => o.Node.Checked = CheckEnum.Checked);
            }
            catch { }
        }

        /// <summary>
        /// Bulk product deletion for the current node: refuses level 0 and null-data nodes, then
        /// confirms through AppData.DoConfirmSetDefault with the node's name and count. It collects
        /// the codes of the node and all its descendants and raises BeforeDeleteProd with that
        /// string array as sender. The grid itself is not changed here.
        /// </summary>
        private void deleteBt_Click(object sender, EventArgs e)
        {
            List<string> vv = new List<string>();
            try
            {
                if( isLoading) return;
                Node node = flex.Rows[flex.Row].Node;
                if (node != null)
                {
                    if (node.Level == 0)
                    {
                        MessageBox.Show("전체 분류는 상품 일괄삭제를 지원하지 않습니다.");
                        return;
                    }
                    if (Convert.ToString(node.Row["code"]).StartsWith(AppData.DF_NULLDATACODE))
                    {
                        MessageBox.Show("분류 미지정은 상품 일괄삭제를 지원하지 않습니다.");
                        return;
                    }
                    string msg = string.Format("선택하신 \"{0}\" 분류에 매칭된 {1}건의 마스터 상품을 완전 삭제 하시겠습니까?\r\n\r\n- 분류 상품 일괄삭제 시 하위분류의 상품도 모두 삭제 됩니다.\r\n- 상품 마스터가 삭제되면, 사이트별로 존재하는 슬레이브 상품도 함께 삭제 됩니다.\r\n- 솔루션에서의 상품 삭제는 EMP 내의 상품만 삭제되며, 실제 쇼핑몰에서는 상품이 삭제되지 않습니다.\r\n- 실제 DB에서 완전히 삭제하므로 복구가 불가능 합니다.\r\n- 상품 정보 및 옵션, 이미지, 로그, 메모 등 모든 관련 정보가 일괄 삭제 됩니다.\r\n",node.Row["name"],node.Row["count"]);

                    if (!AppData.DoConfirmSetDefault(msg, false))
                        return;

                    getChildrenNode(node,vv);

                    if (BeforeDeleteProd != null) BeforeDeleteProd(vv.ToArray(), e);
                }
            }
            catch
            {
            }
            finally
            {
                vv = null;
            }
        }

        /// <summary>
        /// Walks depth-first, parent before children, appending each trimmed non-empty code; a
        /// blank-coded node is skipped, but its descendants are still visited.
        /// </summary>
        private void getChildrenNode(Node nd, List<string> numbers)
        {
            try
            {
                if(!string.IsNullOrEmpty(nd.Row["code"].ToString().Trim()))
                    numbers.Add(nd.Row["code"].ToString().Trim());
                if (nd.Children > 0)
                {
                    nd.Nodes.ToList().ForEach(o =>
                    {
                        getChildrenNode(o,numbers);
                    });
                }
            }
            catch { }
        }

        /// <summary>
        /// Enables the bulk delete item only when exactly one row is selected.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (isLoading) return;
                deleteBt.Enabled = flex.Rows.Cast<Row>().Where(o => o.Selected).Count() == 1;
            }
            catch { }
        }

    }


}
