/*
 * A user control that shows the current user's contact groups as an editable tree and keeps a
 * MySQL category table and a contact-to-group match table in step with it. LoadData reads the
 * user's category rows, nests them by level into an XML document and hands that to the embedded
 * tree view. The tree's before-add, before-edit and before-delete events write each change to the
 * database first, and the tree cancels the change if the write throws. Dropping dragged contacts
 * onto a group rewrites their match rows. Data changes are reported to the host through
 * AfterDataChange.
 */
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using CommonLib;
using EMP.Ext;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Json;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace EMP
{
    /// <summary>
    /// Hosts one BeatTreeView; its events are either forwarded to the host or turned into database
    /// writes.
    /// </summary>
    public class ContactsMyCate : UserControl
    {
        /// <summary>
        /// Backing field for m; stays null until m is first read.
        /// </summary>
        private BeatMysql _m = null;
        private System.ComponentModel.IContainer components;
        public EMP.Ext.BeatTreeView beatTreeView1;

        /// <summary>
        /// Creates the database wrapper from the logged-in user's connection on first access and
        /// reuses it afterwards; if construction throws, the error is swallowed and null is
        /// returned, so a caller dereferencing it then throws.
        /// </summary>
        private BeatMysql m
        {
            get
            {
                try
                {
                    if (_m == null)
                    {
                        _m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError);
                    }
                    return _m;
                }
                catch
                {
                }
                return null;
            }
        }

        /// <summary>
        /// Category, contacts and match table names, read from AppData when the control is created.
        /// </summary>
        private string table = AppData.TB_ContactsCate;
        private string table2 = AppData.TB_Contacts;
        private string table3 = AppData.TB_ContactsMatch;

        /// <summary>
        /// Both events start with an empty handler, so they can be raised without a null check.
        /// </summary>
        public event EventHandler AfterDataChange = (a, b) => { };

        public event EventHandler SelectionChanged = (a, b) =>
        {
        };

        public ContactsMyCate()
        {
            InitializeComponent();
            // Runs after the designer code, so Init's settings win: useDrop becomes true and the
            // column header is hidden.
            Init();
        }

        /// <summary>
        /// The tree is filled from the database before the tree view's own SetInit runs.
        /// </summary>
        public void SetInit()
        {
            LoadData();
            beatTreeView1.SetInit();
        }

        private void Init()
        {
            beatTreeView1.InitTreeview();
            beatTreeView1.SetToolbar(true);
            beatTreeView1.SetEditing(true);
            beatTreeView1.useDragMoveNode = false;
            beatTreeView1.useDrop = true;
            beatTreeView1.SetColumTitle("name", "그룹명");
            beatTreeView1.useColumnHeader = false;
            beatTreeView1.useCounterColumn = true;
            #region 트리뷰 크기 변경 이벤트 없앰
            // With this handler detached, resizing the grid no longer runs flex_SizeChanged; the
            // name and count widths are set directly below instead.
            beatTreeView1.flex.SizeChanged -= beatTreeView1.flex_SizeChanged;
            #endregion

            beatTreeView1.flex.Cols["name"].Width = 120;
            beatTreeView1.flex.Cols["count"].Width = 20;
        }

        public void LoadData()
        {
            // Only rows whose wid equals the escaped user ID are read; a null user ID is queried
            // as an empty string.
            string query = string.Format("select * from {0} where wid='{1}' order by cname,parent,rid asc", table, MySqlHelper.EscapeString(AppData.User.UserID ?? ""));
            using (DataSet ds = m.GetDataSet(query, table))
            {
                // Root node for all groups, with an empty code.
                XElement xml = new XElement("fenralix_my_category",
                    new XAttribute("name", "전체 그룹"),
                    new XAttribute("code", "")
                    );

                // Fixed unassigned node placed first under the root; its DF_NULLDATACODE code lets
                // a drop on it be told apart from real groups.
                XElement rc = new XElement("row",
                   new XAttribute("name", "미지정"),
                   new XAttribute("code", AppData.DF_NULLDATACODE)
                   );

                xml.Add(rc); ;

                //그룹 리스트 가져오기
                bool ExistsCate = false;

                // A failure reading the first table is swallowed, leaving ExistsCate false and a
                // tree holding only the root and the unassigned node.
                try
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        ExistsCate = true;
                    }
                }
                catch (Exception ex) { }
                    

                if (ExistsCate)
                {
                    XElement lc = null;
                    XElement mc = null;
                    XElement sc = null;
                    XElement dc = null;

                    // Builds up to four levels by rid: rows with rid "1" become top nodes, and
                    // under each one go the rows one level deeper whose parent, converted to
                    // UInt32, equals that row's number. For example, a rid-2 row with parent 17
                    // lands under the rid-1 row numbered 17. A row whose parent matches no row of
                    // the level above is left out. Each level rescans the whole table.
                    ds.Tables[0].AsEnumerable().Where(lrow => Convert.ToString(lrow["rid"]).Equals("1")).ToList().ForEach(lrow =>
                    {
                        //대분류 가져오기
                        lc = new XElement("row",
                           new XAttribute("name", lrow["cname"]),
                           new XAttribute("code", lrow["number"])
                           );

                        //중분류 가져오기
                        ds.Tables[0].AsEnumerable().Where(mrow => Convert.ToString(mrow["rid"]).Equals("2")
                       && Convert.ToUInt32(mrow["parent"]).Equals(lrow["number"])).ToList().ForEach(mrow =>
                        {

                            mc = new XElement("row",
                               new XAttribute("name", mrow["cname"]),
                               new XAttribute("code", mrow["number"])
                               );

                            //소분류 가져오기
                            ds.Tables[0].AsEnumerable().Where(srow => Convert.ToString(srow["rid"]).Equals("3")
                           && Convert.ToUInt32(srow["parent"]).Equals(mrow["number"])).ToList().ForEach(srow =>
                            {

                                sc = new XElement("row",
                                   new XAttribute("name", srow["cname"]),
                                   new XAttribute("code", srow["number"])
                                   );

                                //세분류 가져오기
                                ds.Tables[0].AsEnumerable().Where(drow => Convert.ToString(drow["rid"]).Equals("4")
                               && Convert.ToUInt32(drow["parent"]).Equals(srow["number"])).ToList().ForEach(drow =>
                                {
                                    dc = new XElement("row",
                                       new XAttribute("name", drow["cname"]),
                                       new XAttribute("code", drow["number"])
                                   );
                                    sc.Add(dc);
                                });

                                mc.Add(sc);

                            });

                            lc.Add(mc);

                        });

                        // A top node is appended only after all its descendants are attached, and
                        // children keep the query's cname order within each parent.
                        xml.Add(lc);
                    });
                }

                // The document is serialized with its declaration into a string, which is what the
                // tree view loads.
                XDocument xs = new XDocument(xml);
                xs.Declaration = new XDeclaration("1.0", "EUC-KR", "true");
                StringBuilder sb = new StringBuilder();
                xs.Save(new StringWriter(sb));
                string ex2 = xs.Document.ToString();

                beatTreeView1.LoadDataXmlFromString(sb.ToString(), 1);
            }
        }

        /// <summary>
        /// Tree edits and XML reloads both reach the host as AfterDataChange.
        /// </summary>
        private void beatTreeView1_AfterChange(object sender, EventArgs e)
        {
            AfterDataChange(this, EventArgs.Empty);
        }

        private void beatTreeView1_AfterLoadXml(object sender, EventArgs e)
        {
            AfterDataChange(this, EventArgs.Empty);
        }

        /// <summary>
        /// Returns the grid row at the current row index, or null if that lookup throws.
        /// </summary>
        public C1.Win.C1FlexGrid.Row GetCurrentRow()
        {
            try
            {
                return beatTreeView1.flex.Rows[beatTreeView1.flex.Row];
            }
            catch (Exception)
            {
                return null;
            }
        }

        public void SetCount(System.Data.DataTable tb, string field, string field2)
        {
            beatTreeView1.SetCount(tb, field, field2);
        }

        /// <summary>
        /// Inserts the new group before the tree accepts it, with rid set to the node's level; an
        /// empty name skips the insert but lets the add go ahead, and any exception cancels it.
        /// </summary>
        private void beatTreeView1_BeforeAddNode(object sender, EventArgs e)
        {
            BeatTreeViewNodeEventArgs arg = e as BeatTreeViewNodeEventArgs;
            // Adding a node at level 2 is refused with a message.
            if (arg.row.Node.Level == 2)
            {
                MessageBox.Show("그룹은 1단계까지만 추가 가능합니다.");
                arg.Cancel = true;
                return;
            }

            try
            {
                string name = Convert.ToString(arg.row["name"]);
                if (!string.IsNullOrEmpty(name))
                {
                    Dictionary<string, string> vals = new Dictionary<string, string>();
                    string pNumber = "";
                    // Nodes below level 1 store their parent node's code as parent.
                    if (arg.row.Node.Level > 1)
                    {
                        pNumber = Convert.ToString(arg.row.Node.GetNode(NodeTypeEnum.Parent).Row["code"]);
                        vals.Add("parent", pNumber);
                    }
                 
                    vals.Add("rid", arg.row.Node.Level.ToString());
                    vals.Add("cname", name);
                    vals.Add("wid", AppData.User.UserID);
                    
                    bool r1 = m.Insert(table, vals);
                    int r2 = m.MysqlInsertID();

                    // A level-1 group is then updated to be its own parent: if the insert yields
                    // id 17, the row gets parent 17 and the node's code becomes 17.
                    if (arg.row.Node.Level == 1)
                    {
                        pNumber = Convert.ToString(r2);
                        vals = new Dictionary<string, string>();
                        vals.Add("parent", pNumber);
                        m.Update(table, vals, string.Format("number='{0}'", r2));
                    }

                    // Storing the new number as code lets later edits, deletes and drops address
                    // this group.
                    arg.row["code"] = r2;
                }

            }
            catch (Exception ex)
            {
                arg.Cancel = true;
            }
        }

        /// <summary>
        /// Counts grid rows whose name column equals text.
        /// </summary>
        private int getCountGroup(string text)
        {
            return beatTreeView1.flex.Rows.Cast<Row>().Count(o => o["name"].Equals(text));
        }

        /// <summary>
        /// Deletes the group row by its number and every match row whose cnum points at it; an
        /// exception cancels the deletion in the tree.
        /// </summary>
        private void beatTreeView1_BeforeDeleteNode(object sender, EventArgs e)
        {
            BeatTreeViewNodeEventArgs arg = e as BeatTreeViewNodeEventArgs;

            try
            {
                string code = Convert.ToString(arg.row["code"]);
                m.Delete(table, string.Format("number='{0}'", MySqlHelper.EscapeString(code)));
                m.Delete(table3, string.Format("cnum='{0}'", MySqlHelper.EscapeString(code)));
            }
            catch (Exception ex)
            {
                arg.Cancel = true;
            }
        }

        /// <summary>
        /// Writes a renamed group's cname by its number; a node with an empty code is not written,
        /// and any exception cancels the edit.
        /// </summary>
        private void beatTreeView1_BeforeEditNode(object sender, EventArgs e)
        {
            BeatTreeViewNodeEventArgs arg = e as BeatTreeViewNodeEventArgs;

            try
            {
                string code = Convert.ToString(arg.row["code"]);
                string name = Convert.ToString(arg.row["name"]);
                if (!string.IsNullOrEmpty(code))
                {
                    Dictionary<string, string> vals = new Dictionary<string, string>();
                    vals.Add("cname", name);
                    bool r = m.Update(table, vals, string.Format("number='{0}'", MySqlHelper.EscapeString(code)));
                }

            }
            catch (Exception ex)
            {
                arg.Cancel = true;
            }
        }

        /// <summary>
        /// Reassigns the dragged contacts to the group under the drop point.
        /// </summary>
        private void beatTreeView1_DragDropGrid(object sender, EventArgs e2)
        {
            DragEventArgs e = e2 as DragEventArgs;
            Row dragOverRow = BeatGridUtils.GetGridDragOverRow(sender as C1FlexGrid, e);
            string tid = Convert.ToString(dragOverRow["code"]);
            // The unassigned node's code, and the root's empty code, both give an empty tid, which
            // clears the contacts' group instead of setting one.
            if (tid.StartsWith(AppData.DF_NULLDATACODE))
            {
                tid = "";
            }
            List<string[]> v = BeatGridUtils.GetDragData(e);

            if (v.Count > 0)
            {
                // The second entry of the drag data is read as the contact keys (pnum); its length
                // is the count shown in the confirmation.
                string[] par = v[1];
                string userId = MySqlHelper.EscapeString(AppData.User.UserID ?? "");
                string safeTid = MySqlHelper.EscapeString(tid);
                string query = "";
                // With no target group, all of this user's match rows for the dragged contacts are
                // deleted.
                if (string.IsNullOrEmpty(tid))
                {
                    query = string.Format("DELETE from {0} where wid='{1}' and pnum in('{2}')", AppData.TB_ContactsMatch, userId, string.Join("','", par.Select(o => MySqlHelper.EscapeString(o ?? "")).ToArray()));
                    m.Execute(query);
                }
                else
                {
                    // Otherwise one (pnum, cnum, wid) row is written per contact, and a row that
                    // hits a duplicate key has its cnum switched to the target; for example, three
                    // contacts dropped on group 17 end up with cnum 17. Every value is escaped
                    // before it goes into the SQL.
                    query = string.Format("INSERT INTO {0}({1}) VALUES {2} ON DUPLICATE KEY UPDATE {3}", AppData.TB_ContactsMatch, "pnum, cnum, wid", string.Join(",", par.Select(o => string.Format("('{0}','{1}','{2}')", MySqlHelper.EscapeString(o ?? ""), safeTid, userId)).ToArray()), string.Format("cnum='{0}'", safeTid));
                    m.Execute(query);
                }
                // The host is notified before the modal confirmation appears.
                AfterDataChange(this, EventArgs.Empty);
                MessageBox.Show(string.Format("총 {0}건의 주소록의 그룹이 변경되었습니다.", par.Length), "변경 완료", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Drag enter and drag over run the same BeatGridUtils check.
        /// </summary>
        private void beatTreeView1_DragEnterGrid(object sender, EventArgs e2)
        {
            DragEventArgs e = e2 as DragEventArgs;
            BeatGridUtils.CheckDragging(e);
        }

        private void beatTreeView1_DragOverGrid(object sender, EventArgs e2)
        {
            DragEventArgs e = e2 as DragEventArgs;
            BeatGridUtils.CheckDragging(e);
        }

        private void beatTreeView1_SelectionChanged(object sender, EventArgs e)
        {
            SelectionChanged(sender, EventArgs.Empty);
        }

        #region dispose, initcomponent

        /// <summary>
        /// Disposes the database wrapper through m before the designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.m != null)
            {
                this.m.Dispose();
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup; several of these values are replaced afterwards by Init.
        /// </summary>
        private void InitializeComponent()
        {
            this.beatTreeView1 = new EMP.Ext.BeatTreeView();
            this.SuspendLayout();
            // 
            // beatTreeView1
            // 
            this.beatTreeView1.allowEditing = false;
            this.beatTreeView1.BackColor = System.Drawing.Color.Transparent;
            this.beatTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.beatTreeView1.Font = new System.Drawing.Font("돋움", 9F);
            this.beatTreeView1.Location = new System.Drawing.Point(0, 0);
            this.beatTreeView1.Name = "beatTreeView1";
            this.beatTreeView1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.beatTreeView1.Size = new System.Drawing.Size(201, 404);
            this.beatTreeView1.TabIndex = 1;
            this.beatTreeView1.TreeShowLevel = 1;
            this.beatTreeView1.useColumnHeader = true;
            this.beatTreeView1.useCounterColumn = true;
            this.beatTreeView1.useDragMoveNode = false;
            this.beatTreeView1.useDrop = false;
            this.beatTreeView1.useMultiSelect = false;
            this.beatTreeView1.XMLPath = null;
            this.beatTreeView1.XMLString = null;
            this.beatTreeView1.SelectionChanged += new System.EventHandler(this.beatTreeView1_SelectionChanged);
            this.beatTreeView1.BeforeAddNode += new System.EventHandler(this.beatTreeView1_BeforeAddNode);
            this.beatTreeView1.BeforeDeleteNode += new System.EventHandler(this.beatTreeView1_BeforeDeleteNode);
            this.beatTreeView1.BeforeEditNode += new System.EventHandler(this.beatTreeView1_BeforeEditNode);
            this.beatTreeView1.AfterChange += new System.EventHandler(this.beatTreeView1_AfterChange);
            this.beatTreeView1.DragEnterGrid += new System.EventHandler(this.beatTreeView1_DragEnterGrid);
            this.beatTreeView1.DragOverGrid += new System.EventHandler(this.beatTreeView1_DragOverGrid);
            this.beatTreeView1.DragDropGrid += new System.EventHandler(this.beatTreeView1_DragDropGrid);
            this.beatTreeView1.AfterLoadXml += new System.EventHandler(this.beatTreeView1_AfterLoadXml);
            // 
            // ContactsMyCate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.beatTreeView1);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Name = "ContactsMyCate";
            this.Size = new System.Drawing.Size(201, 404);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
