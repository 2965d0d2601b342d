/*
 * Shows the call-memo rows stored under one parent number in a grid and lets the user add a new
 * memo from a text box below it. LoadData queries the comment table for the given pk, binds the
 * result to grid1, reapplies the row filter and makes rows taller when their msg text has line
 * breaks. Pressing Enter or the button saves the text through OrderProcess.AddOrderTelCS, passes
 * the new insert id to AppData.CtiAgent, then reloads using the stored PK. LoadData must therefore
 * run first so that PK holds the right parent. OwnerDrawCell turns the time, wid and type cells
 * into display text when they are painted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EMP
{
    public class TabOrderTelCSGrid : UserControl
    {
        CommonLib.BeatMysql _m;
        /// <summary>
        /// Created lazily on the first read once the control has a parent, then reused. Until then,
        /// or if construction throws, the getter returns null.
        /// </summary>
        public CommonLib.BeatMysql m
        {
            get
            {
                try
                {
                    if (_m == null && this.Parent != null)
                    {
                        _m = new CommonLib.BeatMysql(AppData.User.UserConn, AppData.ShowServerError);
                    }
                    return _m;
                }
                catch { }

                return null;
            }
        }

        public int TotalData = 0;
        DataSet newDS = new DataSet();
        BeatFilterRow filter = null;

        /// <summary>
        /// Parent number of the rows now shown. LoadData sets it, and button1_Click reuses it to
        /// save and reload.
        /// </summary>
        public long PK { get; set; }
        public bool isOrderCSWindowMode = false;

        public event EventHandler OnAfterRefresh = (a, b) => { };

        private IContainer components;
        private ToolTip toolTip1;
        private SplitContainer splitContainer3;
        private TextBox csMsg;
        private Button button1;
        private Panel panel1;
        private SplitContainer splitContainer1;
        private BeatGrid grid1;
        private C1.Win.C1Win7Pack.C1TaskDialog c1TaskDialog1;

        public TabOrderTelCSGrid()
        {
            if (this.DesignMode) return;
            InitializeComponent();

            // Rows are keyed by the number column, and RowRange makes a drag select whole rows.
            grid1.InitGrid();
            grid1.ExtendLastCol = true;
            grid1.ForeColor = Color.FromArgb(102, 103, 105);
            grid1.PrimaryKeyFieldName = "number";
            grid1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
        }

        /// <summary>
        /// Replaces the grid contents with every comment row whose pnumber equals pk. Sorting by
        /// number ascending puts the newest row last, where ShowLast scrolls. Any exception is
        /// swallowed, so a failed step leaves the grid as the earlier steps left it.
        /// </summary>
        public void LoadData(long pk)
        {
            PK = pk;

            string query = "";
            try
            {
                if (filter == null)
                {
                    // The filter over the msg column is built on the first load only. UpdateFilter
                    // then reapplies it to each new binding.
                    filter = new BeatFilterRow(grid1, this, new[] { "msg" }, "", false);
                }

                query = string.Format("select * from {0} where pnumber={1} order by number asc", AppData.TB_OrderTelCmt, pk);
                grid1._DataSet = m.GetDataSet(query, AppData.TB_OrderTelCmt);
                grid1.SetDataBinding(grid1._DataSet.Tables[0], null, true);
                filter.UpdateFilter();
                grid1.ShowLast();

                grid1.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;

                // row별 msg간격 재조정
                int newLineCnt = 0;
                for (int i = 0; i < grid1.Rows.Count; i++)
                {
                    // Rows 0 and 1 are skipped. Any later row whose msg has line feeds gets 23 px
                    // plus 12 per line feed, so two line feeds give 23 + 24 = 47. Rows without
                    // line feeds keep the default height of 20.
                    if (i >= 2)
                    {
                        try
                        {
                            newLineCnt = grid1.Rows[i]["msg"].ToString().Count(o => o == '\n');
                            if (newLineCnt > 0)
                            {
                                grid1.Rows[i].Height = 23 + ((newLineCnt > 0) ? newLineCnt * 12 : 0);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                query = null;
            }
        }

        /// <summary>
        /// Changes only the drawn text of data rows, not the stored value. If a conversion throws,
        /// the exception is caught before e.Text is set, so the cell keeps its raw text.
        /// </summary>
        private void grid1_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
        {
            C1.Win.C1FlexGrid.C1FlexGrid grid = sender as C1.Win.C1FlexGrid.C1FlexGrid;
            try
            {
                if (e.Row >= grid.Rows.Fixed)
                {
                    string colName = grid.Cols[e.Col].Name;
                    switch (colName)
                    {
                        case "time":

                            // The value is in seconds. 3725 becomes 1 h 2 min 5 s and is drawn as
                            // "1시간 2분 5초". 3605 is drawn as "1시간 0분 5초", because zero minutes are
                            // printed when both hours and seconds are present. 3600 gives "1시간 "
                            // with a trailing space, and zero or a negative value gives "0초".
                            int seconds = Convert.ToInt32(e.Text);

                            string str = "";
                            if (seconds > 0)
                            {
                                int theHours = seconds / 3600;
                                int theMinutes = (seconds % 3600) / 60;
                                int theSeconds = (seconds % 3600) % 60;

                                if (theHours > 0)
                                {
                                    str = string.Format("{0}시간 ", theHours);
                                }

                                if (theMinutes > 0 || (theHours > 0 && theSeconds > 0))
                                {
                                    str = string.Format("{0}{1}분 ", str, theMinutes);
                                }

                                if (theSeconds > 0)
                                {
                                    str = string.Format("{0}{1}초", str, theSeconds);
                                }
                            }
                            else
                            {
                                str = "0초";
                            }
                            e.Text = str;
                            break;
                        case "wid":
                            // A "merge" value draws an empty cell. Any other value is treated as a
                            // user id and drawn as the name from AppData.GetUserName.
                            e.Text = (e.Text == "merge" ? "" : AppData.GetUserName(e.Text));
                            break;
                        case "type":
                            // USER, the type that saveOrderCS writes, is labelled as a CS memo.
                            // Every other type is labelled as call history.
                            e.Text = (e.Text == "USER" ? "CS메모" : "통화이력");
                            break;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Empties the bound table and rebinds it. Nothing happens when there is no table or it
        /// already has no rows, and any exception is ignored.
        /// </summary>
        public void ClearGrid()
        {
            try {
                if (grid1._DataSet.Tables.Count > 0 && grid1._DataSet.Tables[0].Rows.Count > 0) {
                    grid1._DataSet.Tables[0].Clear();
                    grid1.SetDataBinding(grid1._DataSet.Tables[0], null, true);
                }
            }
            catch {
            }
        }

        /// <summary>
        /// Empty text does nothing. After saving, the grid is reloaded by query so the new row
        /// appears with its stored number, and the box is cleared for the next memo.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if(!string.IsNullOrEmpty(csMsg.Text))
            {
                saveOrderCS(PK);
                LoadData(PK);
                csMsg.Text = "";
                csMsg.Focus();
                grid1.Select(grid1.Row, 0);
            }
        }

        private void saveOrderCS(long pnum)
        {
            // Saves with type USER, an empty second argument and a zero TimeSpan. If the save
            // fails, a message asks the user to retry later and the insert id is not passed on.
            if (!OrderProcess.AddOrderTelCS(m, "USER", "", pnum, new TimeSpan(), csMsg.Text))
            {
                MessageBox.Show("주문 통화 메모를 저장하지 못했습니다.\n잠시 후 다시시도해 주십시오.");
                return;
            }

            AppData.CtiAgent.InsertInputNumber(m.MysqlInsertID());
        }

        public void TextBoxFocus()
        {
            csMsg.Text = "";
            csMsg.Focus();
        }

        /// <summary>
        /// Plain Enter submits like the button. Ctrl+Enter or Alt+Enter adds a line break instead,
        /// and these are the line feeds that LoadData sizes rows by. The break is appended at the
        /// end of the text, not at the caret. Setting SuppressKeyPress stops the multiline box from
        /// inserting its own newline as well.
        /// </summary>
        private void csMsg_KeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Control && !e.Alt && e.KeyCode == Keys.Enter)
            {
                button1_Click(sender, null);
                e.Handled = true;
                e.SuppressKeyPress = true;
            }

            if (e.Control || e.Alt)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    csMsg.AppendText("\r\n");
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }

            if (e.Control && e.KeyCode == Keys.A)
            {
                csMsg.SelectAll();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Forces a layout pass and a repaint when the box gains focus, and ignores any error.
        /// </summary>
        private void csMsg_Enter(object sender, EventArgs e)
        {
            try
            {
                this.PerformLayout();
                this.Refresh();
            }
            catch { }
        }

        /// <summary>
        /// Each level-0 subtotal row merges columns 7 to 14 and writes the merged-range count plus
        /// StartRowNumber into column 0. It then fills number and cs_msg from the newDS row at
        /// NewRowIndex minus that count. For example, a subtotal at row 5 with three merged ranges
        /// reads data row 2, and that index is also stored in UserData. An exception leaves the row
        /// partly filled.
        /// </summary>
        private void grid1_AfterSubtotal(object sender, C1.Win.C1FlexGrid.SubtotalEventArgs e)
        {
            C1.Win.C1FlexGrid.C1FlexGrid grid = sender as C1.Win.C1FlexGrid.C1FlexGrid;

            if (e.Level == 0 && e.NewRowIndex > 0)
            {
                try
                {
                    grid.MergedRanges.Add(grid1.GetCellRange(e.NewRowIndex, 7, e.NewRowIndex, 14));

                    grid.SetData(e.NewRowIndex, 0, (grid.MergedRanges.Count + grid1.StartRowNumber));

                    int rowIndex = (e.NewRowIndex - (grid.MergedRanges.Count - 0));
                    DataRow dr = newDS.Tables[0].Rows[rowIndex];

                    grid.Rows[e.NewRowIndex].UserData = rowIndex;
                    grid.SetData(e.NewRowIndex, "number", dr["number"]);
                    grid.SetData(e.NewRowIndex, "cs_msg", string.Format("[{0}({1})]{2}/{3} - {4}", AppData.GetSiteName(Convert.ToString(dr["site_code"])), dr["site_id"], dr["oname"], dr["gname"], dr["pname"]));
                }
                catch (Exception)
                {

                }
            }

        }

        private void grid1_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            try
            {
                int row = e.Row;
                int col = e.Col;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// m is released whether or not disposing is true, but the designer components are released
        /// only when it is.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m != null)
            {
                m.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A horizontal split holds the grid in the top panel. Its fixed bottom panel holds a
        /// second split, with the multiline memo box on the left and the register button on the
        /// fixed right side.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabOrderTelCSGrid));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.csMsg = new System.Windows.Forms.TextBox();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.button1 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grid1 = new BeatGrid();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.c1TaskDialog1 = new C1.Win.C1Win7Pack.C1TaskDialog(this.components);
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // csMsg
            // 
            this.csMsg.BackColor = System.Drawing.Color.Snow;
            this.csMsg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.csMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csMsg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.csMsg.Location = new System.Drawing.Point(0, 0);
            this.csMsg.Multiline = true;
            this.csMsg.Name = "csMsg";
            this.csMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.csMsg.Size = new System.Drawing.Size(421, 44);
            this.csMsg.TabIndex = 1;
            this.csMsg.Enter += new System.EventHandler(this.csMsg_Enter);
            this.csMsg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.csMsg_KeyDown);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(5, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Panel1.Controls.Add(this.csMsg);
            this.splitContainer3.Panel2.Controls.Add(this.button1);
            this.splitContainer3.Size = new System.Drawing.Size(495, 44);
            this.splitContainer3.SplitterDistance = 421;
            this.splitContainer3.SplitterWidth = 3;
            this.splitContainer3.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(71, 44);
            this.button1.TabIndex = 2;
            this.button1.Text = "등록";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grid1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(5, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(495, 230);
            this.panel1.TabIndex = 1;
            // 
            // grid1
            // 
            this.grid1.BackColor = System.Drawing.Color.Transparent;
            this.grid1.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grid1.ColumnInfo = resources.GetString("grid1.ColumnInfo");
            this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid1.ExtendLastCol = true;
            this.grid1.Font = new System.Drawing.Font("굴림", 9F);
            this.grid1.ForeColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.grid1.Location = new System.Drawing.Point(0, 0);
            this.grid1.Name = "grid1";
            this.grid1.PrimaryKeyFieldName = null;
            this.grid1.Rows.Count = 1;
            this.grid1.Rows.DefaultSize = 20;
            this.grid1.Size = new System.Drawing.Size(495, 230);
            this.grid1.StyleInfo = resources.GetString("grid1.StyleInfo");
            this.grid1.TabIndex = 2;
            this.grid1.visited = ((System.Collections.Generic.Dictionary<string, System.Collections.Queue>)(resources.GetObject("grid1.visited")));
            this.grid1.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid1_AfterEdit);
            this.grid1.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.grid1_OwnerDrawCell);
            this.grid1.AfterSubtotal += new C1.Win.C1FlexGrid.SubtotalEventHandler(this.grid1_AfterSubtotal);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.FromArgb(255, 254, 241);
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.FromArgb(255, 254, 241);
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(5);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Panel2.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.splitContainer1.Size = new System.Drawing.Size(505, 293);
            this.splitContainer1.SplitterDistance = 240;
            this.splitContainer1.TabIndex = 2;
            // 
            // TabOrderTelCSGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Name = "TabOrderTelCSGrid";
            this.Size = new System.Drawing.Size(505, 293);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
