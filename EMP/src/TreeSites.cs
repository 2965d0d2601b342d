using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using C1.Win.C1FlexGrid;

namespace EMP
{
    public class TreeSites : UserControl
    {
        String Version = "";

        private System.ComponentModel.IContainer components;
        public C1FlexGrid flex;

        public TreeSites()
        {
            InitializeComponent();

            InitTreeview();

            Version = AppData.User.ProgramVersion;
        }

        //사이트/프로그램
        public String currentCode = "";
        private bool isLoading;
        private bool isDragging = false;
        public event EventHandler SelectionChanged = delegate { };

        void InitTreeview()
        {
            flex.Rows.Count = 1;
            flex.Cols.Count = 9;
            flex.Cols.Fixed = 0;

            flex.ExtendLastCol = true;

            flex.Cols[0].Visible = true;
            flex.Cols[1].Visible = false;
            flex.Cols[2].Visible = false;
            flex.Cols[3].Visible = false;
            flex.Cols[4].Visible = false;
            flex.Cols[5].Visible = false;
            flex.Cols[6].Visible = false;
            flex.Cols[7].Visible = false;
            flex.Cols[8].Visible = false;
            flex.Rows[0].Visible = false;

            BeatGridUtils.SetCommonGridStyle(flex, false);
            CellStyle oCS = flex.Styles.Normal;
            oCS.Border.Direction = C1.Win.C1FlexGrid.BorderDirEnum.Both;
            oCS.TextAlign = TextAlignEnum.LeftCenter;
            oCS.WordWrap = false;

            CellStyle oCS2 = flex.Styles.Add("Data");
            oCS2.BackColor = SystemColors.Info;
            oCS2.ForeColor = SystemColors.InfoText;

            // Specify the column with the tree.
            flex.Tree.Column = 0;
            // Specify node's using lines and glyps
            flex.Tree.Style = TreeStyleFlags.Symbols | TreeStyleFlags.Lines;
            flex.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
            flex.AllowResizing = AllowResizingEnum.Columns;

            flex.SelectionMode = SelectionModeEnum.Cell;
            flex.AllowEditing = false;

            // Drag-to-move stays off until a caller sets useDragMoveNode.
            useDragMoveNode = false;
        }

        public void LoadDataXmlFromString(String xmlstring)
        {
            // Guards against re-entry. While it is set, AfterSelChange also ignores selection
            // changes caused by adding rows, so SelectionChanged is not raised during a load.
            if (isLoading)
                return;

            isLoading = true;

            try
            {
                flex.BeginUpdate();

                flex.Rows.Count = 1;

                XmlDocument xDoc = new XmlDocument();
                // External DTDs and entities are not fetched while parsing.
                xDoc.XmlResolver = null;
                if (!String.IsNullOrEmpty(xmlstring))
                    xDoc.LoadXml(xmlstring);

                // The second top-level node is taken as the root, skipping the first (e.g. an XML
                // declaration). With empty input the document has no children, this lookup throws,
                // and the catch leaves only the hidden row 0.
                GetXMLData(xDoc.ChildNodes[1], 0);
            }
            catch (Exception)
            {
            }
            finally
            {
                // EndUpdate sits in finally so the grid repaints and resizes even when parsing
                // throws.
                flex.EndUpdate();
                flex.Refresh();
                flex.AutoSizeCols();

                isLoading = false;
            }
        }

        private void GetXMLData(XmlNode node, int level)
        {
            try
            {
                // Comment nodes are dropped before any row is added.
                if (node.NodeType == XmlNodeType.Comment)
                    return;

                int rNew = flex.Rows.Count;
                flex.Rows.Add();
                //
                String site = GetNodeAttr(node, "name");

                if (String.IsNullOrEmpty(site.Trim()))
                    return;

                flex[rNew, 0] = site;
                flex[rNew, 1] = GetNodeAttr(node, "code");      //사이트코드
                flex[rNew, 2] = GetNodeAttr(node, "cate");      //사이트구분
                flex[rNew, 3] = GetNodeAttr(node, "view");      //솔루션버전이하 보이게
                flex[rNew, 4] = GetNodeAttr(node, "solutionVersions");
                flex[rNew, 5] = GetNodeAttr(node, "free");      //무료 유료 베타
                flex[rNew, 6] = GetNodeAttr(node, "freeDay");   //무료기간
                flex[rNew, 7] = GetNodeAttr(node, "orderHalf"); //반반
                flex[rNew, 8] = GetNodeAttr(node, "order");     //정률
                //
                flex.Rows[rNew].IsNode = true;
                // The root element is level 0. Only level-2 rows get the version and beta/free
                // handling in OwnerDrawCell.
                flex.Rows[rNew].Node.Level = level;

                if (node.ChildNodes.Count > 0)
                {
                    foreach (XmlNode child in node.ChildNodes)
                    {
                        GetXMLData(child, level + 1);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Text nodes have no attribute collection, so the indexer throws. The catch turns that
        /// into an empty string, as it does for a missing attribute.
        /// </summary>
        private String GetNodeAttr(XmlNode node, String AttrName)
        {
            //노드의 attr. 값을 반환
            try
            {
                return node.Attributes[AttrName] != null ? node.Attributes[AttrName].Value : "";
            }
            catch (Exception)
            {
                return "";
            }
        }

        public Row GetCurrentRow()
        {
            try
            {
                //현재 나의 행이 위치한 행을 반환
                return flex.Row >= 0 ? flex.Rows[flex.Row] : null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public Row GetCurrentRow(object name)
        {
            try
            {
                //넘어온 name을 찾고 그 행을 반환
                return flex.Rows.Cast<Row>().Where(o => o[0] != null).Where(o => o["name"].Equals (name)).First();
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public void NodeDelete()
        {
            //선택된 행을 삭제
            try
            {
                // A node's cell range covers the node and all its descendants, so the whole
                // subtree goes. For example, a node at row 4 with two children gives rows 4..6,
                // and 3 rows are removed.
                CellRange sel = flex.Rows[flex.Row].Node.GetCellRange();
                flex.Rows.RemoveRange(sel.TopRow, sel.BottomRow - sel.TopRow + 1);
                
                flex.Focus();
            }
            catch (Exception)
            {
            }
        }

        public void NodeAdd(Row row)
        {
            //한행을 노드로 추가
            try
            {
                // The new row is a last sibling of the first top-level node. Only the name, code
                // and category columns are copied.
                Node cell = flex.Nodes[0].AddNode(NodeTypeEnum.LastSibling, row[0]);
                flex[cell.Row.Index, 1] = row[1];
                flex[cell.Row.Index, 2] = row[2];
                
                flex.Focus();
            }
            catch (Exception)
            {
            }
        }

        public void NodeAdd(Row row, Row prow)
        {
            //한행을 넘어온 노드 기준으로 추가
            try
            {
                // LastSibling places the row beside prow at prow's level, not under it as a child.
                Node cell = prow.Node.AddNode(NodeTypeEnum.LastSibling, row[0]);
                flex[cell.Row.Index, 1] = row[1];
                flex[cell.Row.Index, 2] = row[2];

                flex.Focus();
            }
            catch (Exception)
            {
            }
        }

        // ============================================================
        #region drag, move node
        private DRAGINFO m_DragInfo;
        /// <summary>
        /// The distance is in pixels, measured as |dx| + |dy|. Moving 3 right and 2 down sums to 5
        /// and is still a click. A sum of 6 starts a drag.
        /// </summary>
        private const int DRAGTOL = 5;

        public bool useDragMoveNode { get; set; }
        private void flex_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (!useDragMoveNode) return;

                // Cleared on every press so a flag left from an earlier press cannot start a drag.
                m_DragInfo.checkDrag = false;

                if (e.Button != MouseButtons.Left) return;

                if (!useDragMoveNode || m_DragInfo.dragging) return;

                // Only a press in the tree column can start a drag.
                if (flex.MouseRow < flex.Rows.Fixed || flex.MouseCol != 0) return;

                if (NoDropHere()) return;

                // The selection at press time is the source row. At release, flex.Row is the drop
                // target.
                m_DragInfo.row = flex.Row;
                m_DragInfo.mouseDown =  new Point(e.X, e.Y);
                m_DragInfo.checkDrag = true;
            }
            catch (Exception ex)
            {
            }
        }

        private bool NoDropHere()
        {
            //O.K. to drop here?
            try
            {
                if (flex.MouseRow < flex.Rows.Fixed)
                    return true;

                if (flex.MouseCol < flex.Cols.Fixed)
                    return true;
            }
            catch (Exception ex)
            {
            }

            return false;
        }

        private void flex_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (!useDragMoveNode) return;

                if (!m_DragInfo.checkDrag || e.Button != MouseButtons.Left)
                    return;

                if (Math.Abs(e.X - m_DragInfo.mouseDown.X) + Math.Abs(e.Y - m_DragInfo.mouseDown.Y) <= DRAGTOL)
                    return;

                // Keeps AfterSelChange from updating currentCode and raising SelectionChanged
                // while the drag sweeps the selection across rows.
                isDragging = true;
                m_DragInfo.dragging = true;

                flex.Cursor = Cursors.SizeAll;
                Cursor dragCuror = NoDropHere() ? Cursors.No : Cursors.SizeAll;

                if (dragCuror != flex.Cursor)
                    flex.Cursor = dragCuror;
            }
            catch (Exception ex)
            {
            }
        }

        private void flex_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (!useDragMoveNode) return;

                m_DragInfo.checkDrag = false;

                if (!m_DragInfo.dragging) return;

                isDragging = false;
                m_DragInfo.dragging = false;

                flex.SetCellStyle(m_DragInfo.row, 0, (CellStyle)null);
                flex.Cursor = Cursors.Default;

                if (NoDropHere()) return;

                Node stdNode = flex.Rows[m_DragInfo.row].Node;
                Node dragNode = flex.Rows[flex.Row].Node;
                
                // For a level-1 node, only rows at level 1 or less are counted. Each Move then
                // jumps one sibling group instead of one row per child.
                bool wait_it = stdNode.Level == 1;

                // One Move step per counted row between source and target.
                if (m_DragInfo.row > flex.Row)
                {
                    int steps = 0;
                    for (int i = m_DragInfo.row; i > flex.Row; i--)
                    {
                        if (!wait_it || flex.Rows[i].Node.Level <= 1)
                            steps++;
                    }
                    for (int i = 0; i < steps; i++)
                        stdNode.Move(NodeMoveEnum.Up);
                }
                else
                {
                    for (int i = m_DragInfo.row; i < flex.Row; i++)
                    {
                        if (!wait_it || flex.Rows[i].Node.Level <= 1)
                        {
                            stdNode.Move(NodeMoveEnum.Down);
                        }
                    }
                }

                stdNode.Select();
            }
            catch (Exception ex)
            {
            }
        }

        public List<string> getDataFromGrid(string fd)
        {
            try
            {
                // Rows with an empty value in the field are skipped. Any failure gives an empty
                // list.
                return (from o in flex.Rows.Cast<Row>()
                          where flex.Rows.Fixed < o.Index && !string.IsNullOrEmpty(Convert.ToString(o[fd]))                      
                        select Convert.ToString(o[fd]))
           .ToList();
            }
            catch
            {
                return new List<string>() { };
            }
        }
        #endregion

        private void flex_AfterSelChange(object sender, RangeEventArgs e)
        {
            if (isLoading)
                return;

            if (isDragging)
                return;

            try
            {
                if (GetCurrentRow() != null)
                    currentCode = Convert.ToString(GetCurrentRow()["code"]);
                else
                    currentCode = "";
            }
            catch (Exception ex)
            {
                currentCode = "";
            }

            if (SelectionChanged != null)
                SelectionChanged(sender, EventArgs.Empty);
        }

        private void flex_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            try
            {
                if (e.Row < flex.Rows.Fixed) return;
                // Only level-2 rows are styled.
                if (flex.Rows[e.Row].Node.Level != 2) return;

                if (e.Col == 3) // 버전
                {
                    // The name cell stays normal when the column-3 text contains the user's
                    // program version. Otherwise it gets the "Gray" style.
                    if (e.Text.Contains(Version))
                        flex.SetCellStyle(e.Row, 0, flex.Styles.Normal);
                    else
                        flex.SetCellStyle(e.Row, 0, flex.Styles["Gray"]);

                    // Handled stops the grid drawing the cell itself.
                    e.Handled = true;
                }
                else if (e.Col == 5) // 구분 '베타' 일때. 
                {
                    // The Contains checks stop each repaint from appending the marker again.
                    if ((e.Text.Equals("베타") && !flex.Rows[e.Row][0].ToString().Contains("ⓣ")))
                    {
                        flex.Rows[e.Row][0] = flex.Rows[e.Row][0] + "ⓣ";
                    }
                    else if (e.Text.Equals("무료") && !flex.Rows[e.Row][0].ToString().Contains("♬"))
                    {
                        flex.Rows[e.Row][0] = flex.Rows[e.Row][0] + "♬";
                    }
                    e.Handled = true;
                }
            }
            catch { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreeSites));
            this.flex = new C1.Win.C1FlexGrid.C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.flex)).BeginInit();
            this.SuspendLayout();
            // 
            // flex
            // 
            this.flex.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            this.flex.ColumnInfo = resources.GetString("flex.ColumnInfo");
            this.flex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flex.Font = new System.Drawing.Font("돋움", 9F);
            this.flex.Location = new System.Drawing.Point(0, 0);
            this.flex.Name = "flex";
            this.flex.Rows.DefaultSize = 20;
            this.flex.Size = new System.Drawing.Size(235, 383);
            this.flex.StyleInfo = resources.GetString("flex.StyleInfo");
            this.flex.TabIndex = 1;
            this.flex.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.flex_AfterSelChange);
            this.flex.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.flex_OwnerDrawCell);
            this.flex.MouseDown += new System.Windows.Forms.MouseEventHandler(this.flex_MouseDown);
            this.flex.MouseMove += new System.Windows.Forms.MouseEventHandler(this.flex_MouseMove);
            this.flex.MouseUp += new System.Windows.Forms.MouseEventHandler(this.flex_MouseUp);
            // 
            // TreeSites
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flex);
            this.Name = "TreeSites";
            this.Size = new System.Drawing.Size(235, 383);
            ((System.ComponentModel.ISupportInitialize)(this.flex)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
