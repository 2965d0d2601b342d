/*
 * A Windows Forms control that lists order rows from the order table in a grid, with a grand-total
 * row below the data and an Excel export button. A caller builds the SQL with
 * GetStatsSQLOrderQuery, sets Loaded, and passes the query to RefreshGrid, which loads it through
 * a lazily created database connection. When the load finishes, the totals are rebuilt, the view
 * scrolls to the last row, and OnRefreshComplete is raised. Sorting rebuilds the totals the same
 * way. Owner-draw turns stored codes into display text for each data row.
 */
namespace EMP
{
    using C1.Win.C1FlexGrid;
    using MySql.Data.MySqlClient;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    public class TabStatsOrderDetailGrid : UserControl
    {
        /// <summary>
        /// RefreshGrid does nothing while this is false, so the caller must set it before loading
        /// data.
        /// </summary>
        public bool Loaded;
        private CommonLib.BeatMysql _m;
        private IContainer components = null;
        public DateTime edate = DateTime.Now;
        public event EventHandler OnRefreshComplete = delegate { };
        public DateTime sdate = DateTime.Now;
        public string scode = "";
        public string sid = "";
        /// <summary>
        /// Name of the date column used for the period filter in GetStatsSQLWhere.
        /// </summary>
        public string type = "wdate";
        private List<string> wh;
        private Panel panel1;
        private BeatGrid grid1;
        private ToolStrip toolStrip1;
        private ToolStripButton BTExcel;

        public TabStatsOrderDetailGrid()
        {
            this.InitializeComponent();
        }

        private void BTExcel_Click(object sender, EventArgs e)
        {
            // Only fixed header rows means there is nothing to export.
            if (grid1.Rows.Count <= grid1.Rows.Fixed)
            {
                MessageBox.Show("EXCEL로 다운로드할 자료가 없습니다.", "자료 없음");
            }
            else
            {
                using (MakeExcelForm form = new MakeExcelForm())
                {
                    form.StartPosition = FormStartPosition.CenterParent;
                    form.grid = this.grid1;
                    form.fileFlags = FileFlags.IncludeFixedCells | FileFlags.AsDisplayed | FileFlags.IncludeStyles | FileFlags.IncludeMergedRanges;
                    form.sheetName = "고객별상세내역";
                    form.ShowDialog(this);
                }
            }
        }

        private void grid1_AfterSubtotal(object sender, SubtotalEventArgs e)
        {
            // Only the level-0 total row is handled. Clearing first leaves a single merged range,
            // the one for the newest total row.
            if (e.Level == 0 && e.NewRowIndex > 0)
            {
                grid1.MergedRanges.Clear();
                grid1.Rows[e.NewRowIndex].AllowMerging = true;
                // Columns 1 to 28 are merged into one right-aligned label cell, matching
                // SubtotalRows, which totals only integer columns past index 28.
                var totColCount = 28;
                CellRange range = grid1.GetCellRange(e.NewRowIndex, 1, e.NewRowIndex, totColCount);
                range.Data = "합계 ";
                range.StyleDisplay.TextAlign = TextAlignEnum.RightCenter;
                grid1.MergedRanges.Add(range);
            }
        }

        private void grid1_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            C1FlexGrid grid = sender as C1FlexGrid;
            try
            {
                // Data rows only; subtotal node rows keep their own text.
                if ((e.Row >= grid.Rows.Fixed) && !grid.Rows[e.Row].IsNode)
                {
                    switch (grid.Cols[e.Col].Name)
                    {
                        case "number":
                            e.Text = e.Text.ToString().Replace(",", "");
                            break;

                        case "site_code":
                            e.Text = AppData.GetSiteName(e.Text);
                            break;

                        case "opt_type":
                            e.Text = ProdProcess.GetOptTypeName(e.Text);
                            break;

                        case "use_addopt":
                            // The cell holds the boolean's string form, so "True" shows O and
                            // anything else shows X.
                            e.Text = e.Text.Equals("True") ? "O" : "X";
                            break;

                        case "state_msg":
                            e.Text = e.Text.Trim();
                            break;

                        case "customer":
                            // A blank customer code gets a fixed label instead of a lookup.
                            e.Text = (e.Text.Trim() == "") ? "자체" : AppData.GetCustomerName(e.Text);
                            break;

                        case "star":
                        case "white":
                        case "black":
                        case "airpost":
                        case "outskirts":
                        case "na_combined_shipping":
                            // These columns get image maps in Init (apart from
                            // na_combined_shipping), so the text is cleared and the image is shown
                            // alone.
                            e.Text = "";
                            break;

                        case "sender":
                            e.Text = string.IsNullOrEmpty(e.Text) ? AppData.ConfigRow.OrderDefaultSender : e.Text;
                            break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// If any setup call throws, the exception is swallowed and the remaining setup steps are
        /// skipped.
        /// </summary>
        private void Init()
        {
            try
            {
                this.grid1.InitGrid("TabStatsOrderDetailGrid_Order", "number", false, true, true, null, null, "wdate|state|site_code|site_id|customer|oname|gname|pname|popt|count|price|deliv_price|deliv_method|sender|sendno|msg", "", "", "pname", null, true, false, null, true);
                this.grid1.ExtendLastCol = false;
                this.grid1.AllowMerging = AllowMergingEnum.Custom;
                BeatGridUtils.SetImageMapOrderState(this.grid1, "state");
                BeatGridUtils.SetImageMapStar(this.grid1, "star");
                BeatGridUtils.SetImageMapWhite(this.grid1, "white");
                BeatGridUtils.SetImageMapBlack(this.grid1, "black");
                BeatGridUtils.SetImageMapOutskirts(this.grid1, "outskirts");
                BeatGridUtils.SetImageMapAirpost(this.grid1, "airpost");
                // The totals are rebuilt after every load because the new data replaces the old
                // rows. ShowLast then brings the total row below the data into view.
                this.grid1.OnRefreshGridComplete += (sender, e) =>
                {
                    this.SubtotalRows();
                    this.grid1.ShowLast();
                    if (OnRefreshComplete != null)
                    {
                        OnRefreshComplete(this, EventArgs.Empty);
                    }
                };
                // Sorting moves rows, so the old total row is cleared and rebuilt.
                this.grid1.AfterSort += (sender, e) =>
                {
                    this.SubtotalRows();
                    this.grid1.ShowLast();
                };
                this.grid1.AfterSubtotal += new SubtotalEventHandler(this.grid1_AfterSubtotal);
                this.grid1.SubtotalPosition = SubtotalPositionEnum.BelowData;
                this.grid1.Styles[CellStyleEnum.Subtotal0].BackColor = Color.FromArgb(0xdd, 0xdf, 0xe2);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Conditions are ANDed. Table "A" covers sdate through edate inclusive by using an
        /// exclusive upper bound of edate plus one day: an end on day 10 gives "&lt; day 11". "B"
        /// shifts the same window back one year.
        /// </summary>
        private string GetStatsSQLWhere(string table, string addWhere)
        {
            this.wh = new List<string>();
            string format = "yyyy-MM-dd";
            switch (table)
            {
                case "A":
                    this.wh.Add(string.Format("{0}>='{1}' and {0}<'{2}'", type, sdate.ToString(format), edate.AddDays(1d).ToString(format)));
                    break;

                case "B":
                    this.wh.Add(string.Format("{0}>='{1}' and {0}<'{2}'", type, sdate.AddYears(-1).ToString(format), edate.AddDays(1d).AddYears(-1).ToString(format)));
                    break;
            }
            // sid is used only together with scode.
            if (this.scode != "")
            {
                this.wh.Add(string.Format("site_code='{0}'", MySqlHelper.EscapeString(scode ?? "")));
                if (this.sid != "")
                {
                    this.wh.Add(string.Format("site_id='{0}'", MySqlHelper.EscapeString(sid ?? "")));
                }
            }
            if (!string.IsNullOrEmpty(addWhere))
            {
                this.wh.Add(addWhere);
            }

            try
            {
                // Each of the user's malls becomes a (code,id) pair. The clause matches those
                // pairs or site code A999, and with no malls only A999. If reading the malls
                // throws, the site restriction is dropped.
                string[] sites = AppData.User.Malls.Select(o => $"('{o.Code}','{o.ID}')").ToArray();
                wh.Add($"({(sites.Length == 0 ? "" : "(site_code,site_id) IN (" + string.Join(",", sites) + ") OR ")}site_code='A999')");
            }
            catch (Exception)
            {
            }


            // "1" is a where clause that is always true.
            if (this.wh.Count <= 0)
            {
                return "1";
            }
            return string.Join(" AND ", this.wh.ToArray());
        }

        /// <summary>
        /// Always queries the current period ("A"). If building it throws, an empty string is
        /// returned.
        /// </summary>
        public string GetStatsSQLOrderQuery(string addWhere)
        {
            try
            {
                var cols = "*";
                return string.Format("select {1}\r\nfrom {0} where\r\n{2}", AppData.TB_Order, cols, GetStatsSQLWhere("A", addWhere)).Replace("select * from", "select NOT_PRIORITY * from");
            }
            catch (Exception)
            {
                return "";
            }
        }

        private void SubtotalRows()
        {
            try
            {
                // Existing total rows are removed first so totals are not stacked on repeated
                // calls.
                grid1.Subtotal(AggregateEnum.Clear);
                grid1.Cols.Cast<Column>().Where(o => o.DataType == typeof(int) && o.Index > 28)
                    .ToList().ForEach(col =>
                    {
                        // Level 0 with group column -1 gives one grand-total row for each
                        // qualifying integer column.
                        grid1.Subtotal(AggregateEnum.Sum, 0, -1, col.Index, "합계");
                    });
            }
            catch (Exception)
            {
            }
        }

        private void TabStatsOrderDetailGrid_Load(object sender, EventArgs e)
        {
            this.Init();
        }

        protected override void Dispose(bool disposing)
        {
            if (m != null)
            {
                m.Dispose();
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Created on first use from the current user's connection settings. If creation throws,
        /// null is returned and creation is tried again on the next access.
        /// </summary>
        private CommonLib.BeatMysql m
        {
            get
            {
                try
                {
                    if (_m == null)
                    {
                        _m = new CommonLib.BeatMysql(AppData.User.UserConn, AppData.ShowServerError);
                    }
                    return _m;
                }
                catch { }
                return null;
            }
        }

        public void RefreshGrid(string query)
        {
            if (!this.Loaded)
            {
                return;
            }
            try
            {
                // Exceptions from the load are swallowed. In that case the refresh-complete
                // handler in Init does not run.
                this.grid1.RefreshGrid(m, query, AppData.TB_Order, "");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Layout: a toolbar at the top, a 1-pixel black panel below it as a separator, and the
        /// grid filling the rest. The grid's columns and styles come from the resource file.
        /// Owner-draw mode is what makes grid1_OwnerDrawCell run.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TabStatsOrderDetailGrid));
            this.toolStrip1 = new ToolStrip();
            this.BTExcel = new ToolStripButton();
            this.panel1 = new Panel();
            this.grid1 = new BeatGrid();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)this.grid1).BeginInit();
            base.SuspendLayout();
            this.toolStrip1.BackColor = Color.FromArgb(0xf8, 0xf8, 0xf8);
            this.toolStrip1.Font = new Font("돋움", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x81);
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.BTExcel });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(0x426, 0x19);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            this.BTExcel.Image = Properties.Resources.엑셀;
            this.BTExcel.ImageTransparentColor = Color.Magenta;
            this.BTExcel.Name = "BTExcel";
            this.BTExcel.Size = new Size(0x41, 0x16);
            this.BTExcel.Text = "EXCEL";
            this.BTExcel.Click += BTExcel_Click;
            this.panel1.BackColor = Color.Black;
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0x19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x426, 1);
            this.panel1.TabIndex = 2;
            this.grid1.AllowDragging = AllowDraggingEnum.None;
            this.grid1.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            this.grid1.ColumnInfo = resources.GetString("grid1.ColumnInfo");
            this.grid1.Dock = DockStyle.Fill;
            this.grid1.DrawMode = DrawModeEnum.OwnerDraw;
            this.grid1.DropMode = DropModeEnum.Manual;
            this.grid1.EditOptions = EditFlags.AutoSearch | EditFlags.CycleOnDoubleClick | EditFlags.MultiCheck | EditFlags.UseNumericEditor | EditFlags.ExitOnLeftRightKeys | EditFlags.DelayedCommit;
            this.grid1.Font = new Font("돋움", 9f);
            this.grid1.ForeColor = Color.Black;
            this.grid1.KeyActionTab = KeyActionEnum.MoveAcross;
            this.grid1.Location = new Point(0, 0x1a);
            this.grid1.Name = "grid1";
            this.grid1.PrimaryKeyFieldName = null;
            this.grid1.Rows.Count = 1;
            this.grid1.Rows.DefaultSize = 20;
            this.grid1.SelectionMode = SelectionModeEnum.Row;
            this.grid1.Size = new Size(0x426, 0x16d);
            this.grid1.StyleInfo = resources.GetString("grid1.StyleInfo");
            this.grid1.TabIndex = 14;
            this.grid1.Tag = "";
            this.grid1.visited = (Dictionary<string, Queue>)resources.GetObject("grid1.visited");
            this.grid1.OwnerDrawCell += grid1_OwnerDrawCell;
            base.AutoScaleDimensions = new SizeF(7f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.grid1);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.toolStrip1);
            base.Name = "TabStatsOrderDetailGrid";
            base.Size = new Size(0x426, 0x187);
            base.Load += TabStatsOrderDetailGrid_Load;
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize)this.grid1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
