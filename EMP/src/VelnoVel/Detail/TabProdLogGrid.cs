/*
 * Shows a product's change history newest first in a BeatGrid, loading on a background thread and
 * handing the result back through InvokeAsync. LoadTable is the only data hook: the base reads
 * SYSTEM entries through ProdProcess.GetProdLog, and TabProdStockLogGrid overrides it to read
 * OrderStockProcess.GetProdLog on its own connection. Only wdate, wid and msg stay visible, with
 * Korean captions.
 */
using CommonLib;
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace EMP.VelnoVel.Detail
{
    /// <summary>
    /// 상품 변경이력(시스템 로그) 목록: shop_cmt 의 SYSTEM 기록을 최근 순으로.
    /// </summary>
    public partial class TabProdLogGrid : UserControl
    {
        BeatMysql _m = null;
        BeatMysql m { get { return _m ?? (_m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError)); } }

        public string PK { get; set; }
        protected BeatGrid grid;

        public TabProdLogGrid()
        {
            InitializeComponent();
            // InitializeComponent has already set Name to the runtime type name, so the subclass's
            // grid is initialized under its own name.
            grid.InitGrid(Name, "number", false, false);
            // A refresh request reloads whatever PK currently holds.
            grid.OnNeedRefresh += (s, e) => LoadDataAsync(PK);
        }

        protected virtual DataTable LoadTable(string code)
        {
            // Copy lets the table outlive the DataSet disposed by using.
            using (DataSet ds = ProdProcess.GetProdLog(m, code, "SYSTEM"))
                return ds == null || !ds.Tables.Contains(AppData.TB_ShopCS) ? null : ds.Tables[AppData.TB_ShopCS].Copy();
        }

        public void LoadDataAsync(string code)
        {
            PK = code;
            // "" and "0" mean no product and clear the grid; PK is still recorded.
            if (string.IsNullOrEmpty(code) || code == "0")
            {
                ClearGrid();
                return;
            }
            var th = new Thread(() =>
            {
                try
                {
                    DataTable tb = LoadTable(code);
                    // With no table, the grid keeps its previous rows.
                    if (tb == null) return;
                    // Together with ToTable, the sort makes the grid's rows come out in descending
                    // wdate order.
                    tb.DefaultView.Sort = "wdate desc";
                    this.InvokeAsync(c =>
                    {
                        grid.DataSource = tb.DefaultView.ToTable();
                        // Hides every other column at or past Cols.Fixed; fixed columns stay
                        // visible.
                        foreach (C1.Win.C1FlexGrid.Column col in grid.Cols)
                        {
                            if (col.Name == "wdate") col.Caption = "일시";
                            else if (col.Name == "wid") col.Caption = "작성자";
                            else if (col.Name == "msg") col.Caption = "내용";
                            else if (col.Index >= grid.Cols.Fixed) col.Visible = false;
                        }
                        grid.ExtendLastCol = true;
                    });
                }
                catch { }
            });
            // The apartment state has to be set before Start.
            th.SetApartmentState(Program.DefState);
            th.Start();
        }

        public void ClearGrid()
        {
            // Setting Rows.Count to Rows.Fixed removes every data row and leaves only the header
            // rows.
            this.InvokeAsync(c => { grid.DataSource = null; grid.Rows.Count = grid.Rows.Fixed; });
        }

        private void InitializeComponent()
        {
            this.grid = new BeatGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            this.grid.Dock = DockStyle.Fill;
            this.grid.Name = "grid";
            this.grid.Font = new System.Drawing.Font("돋움", 9F);
            this.Controls.Add(this.grid);
            this.Name = GetType().Name;
            this.Size = new System.Drawing.Size(635, 148);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// 상품 재고 변경이력 (재고관리 사용자): shop_opt_inven_cmt.
    /// </summary>
    public class TabProdStockLogGrid : TabProdLogGrid
    {
        BeatMysql _m2 = null;
        /// <summary>
        /// The base connection is private, so the subclass keeps its own, created on first use.
        /// </summary>
        BeatMysql m2 { get { return _m2 ?? (_m2 = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError)); } }

        protected override DataTable LoadTable(string code)
        {
            // Takes the first table, whatever its name, and copies it so it survives disposal.
            using (DataSet ds = OrderStockProcess.GetProdLog(m2, code))
                return ds == null || ds.Tables.Count == 0 ? null : ds.Tables[0].Copy();
        }
    }
}
