/*
 * Shows a read-only, oldest-first grid of log rows for one order. It uses either the SYSTEM rows
 * of the order memo table or, in erp mode, every row of the ERP log table. LoadDataAsync runs the
 * query on a worker thread and binds the result on the UI thread, discarding it if another order
 * was requested meanwhile. Captions are set after each bind. ClearGrid empties the bound table
 * without a query. ResultMode selects which log table and which caption for the message column are
 * used.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CommonLib;

namespace EMP
{
    /// <summary>
    /// 주문 처리 로그(order_cmt 의 SYSTEM 행) 또는, gridMode 가 erp 이면 ERP/WMS 연동 로그(order_erp_cmt)를 보여준다.
    /// </summary>
    public class TabOrderLogGrid : UserControl
    {
        /// <summary>
        /// Lazily opened connection shared by every load; the getter returns null if construction
        /// throws.
        /// </summary>
        private BeatMysql _m;
        private BeatMysql m
        {
            get
            {
                try
                {
                    if (_m == null)
                    {
                        _m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError);
                    }
                    return _m;
                }
                catch { }
                return null;
            }
        }

        public long PK { get; set; }
        /// <summary>
        /// Read inside the worker when the query is built, so it must be set before LoadDataAsync
        /// is called.
        /// </summary>
        public ResultMode gridMode { get; set; }
        public int TotalData = 0;
        public event EventHandler OnAfterRefresh = (a, b) => { };

        private System.ComponentModel.IContainer components = null;
        private BeatGrid grid;

        public TabOrderLogGrid()
        {
            // Defaults to the order log; setting ResultMode.erp switches table, filter and
            // caption.
            gridMode = ResultMode.order;
            InitializeComponent();
            try
            {
                grid.InitGrid();
                grid.ExtendLastCol = true;
                // Rows are keyed by the number column, which is hidden after each bind.
                grid.PrimaryKeyFieldName = "number";
                grid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            }
            catch { }
        }

        public void LoadDataAsync(long pk)
        {
            PK = pk;
            Thread t = new Thread(() =>
            {
                try
                {
                    // In erp mode every row for the order is read; otherwise only type 'SYSTEM'
                    // rows. Ascending number puts the newest entry last, where ShowLast scrolls to
                    // it.
                    string sql = gridMode == ResultMode.erp
                        ? string.Format("select wdate,wid,msg,number from {0} where pnumber=@pk order by number asc", AppData.TB_OrderErpCmt)
                        : string.Format("select wdate,wid,msg,number from {0} where pnumber=@pk and type='SYSTEM' order by number asc", AppData.TB_OrderCS);
                    var ds = new DataSet();
                    // The DataSet table name follows the mode, matching the table that was
                    // queried.
                    DBQuery.FillDataSet(m, sql, gridMode == ResultMode.erp ? AppData.TB_OrderErpCmt : AppData.TB_OrderCS, ds, "@pk", pk);
                    this.InvokeAsync(c =>
                    {
                        // A newer LoadDataAsync call has changed PK, so this result is stale and
                        // is skipped.
                        if (PK != pk) return;
                        grid._DataSet = ds;
                        grid.SetDataBinding(ds.Tables[0], null, true);
                        TotalData = ds.Tables[0].Rows.Count;
                        // Each Contains check skips any column the query did not return.
                        if (grid.Cols.Contains("number")) grid.Cols["number"].Visible = false;
                        if (grid.Cols.Contains("wdate")) grid.Cols["wdate"].Caption = "일시";
                        if (grid.Cols.Contains("wid")) grid.Cols["wid"].Caption = "작업자";
                        if (grid.Cols.Contains("msg")) grid.Cols["msg"].Caption = gridMode == ResultMode.erp ? "연동내용" : "처리내용";
                        grid.ShowLast();
                        OnAfterRefresh(this, EventArgs.Empty);
                    });
                }
                catch { }
            });
            t.SetApartmentState(Program.DefState);
            t.Start();
        }

        public void ClearGrid()
        {
            try
            {
                // Only a table that has rows is cleared and rebound; TotalData is reset in every
                // case.
                if (grid._DataSet != null && grid._DataSet.Tables.Count > 0 && grid._DataSet.Tables[0].Rows.Count > 0)
                {
                    grid._DataSet.Tables[0].Clear();
                    grid.SetDataBinding(grid._DataSet.Tables[0], null, true);
                }
                TotalData = 0;
            }
            catch { }
        }

        protected override void Dispose(bool disposing)
        {
            // The connection is closed whether or not disposing is true.
            if (_m != null) _m.Dispose();
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grid = new BeatGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            this.grid.BackColor = Color.Transparent;
            this.grid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grid.Dock = DockStyle.Fill;
            this.grid.Font = new Font("굴림", 9F);
            this.grid.Name = "grid";
            this.grid.Rows.Count = 1;
            this.grid.Rows.DefaultSize = 20;
            this.Controls.Add(this.grid);
            this.Font = new Font("돋움", 9F);
            this.Name = "TabOrderLogGrid";
            this.Size = new Size(476, 161);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// TabOrderLogGrid 가 보여줄 로그: 주문 처리 로그 / ERP 연동 로그
    /// </summary>
    public enum ResultMode
    {
        /// <summary>
        /// order is 0, which makes it the enum's default value.
        /// </summary>
        order = 0,
        erp,
    }
}
