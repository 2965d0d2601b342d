/*
 * Lists, one page at a time, the products registered under one seller account (site code and ID)
 * by joining the per-mall detail table with the master product table. setMall chooses the account,
 * and the toolbar buttons and combo boxes set the page and page size. Each change calls
 * RefreshNowGrids, which runs a count query and then a page query on a worker thread, after which
 * the grid's refresh event updates the paging toolbar. The keyword and date filters are read from
 * the main form every time the SQL is built. Nothing is queried until Loaded is true and an
 * account is set.
 */
using CommonData;
using CommonLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using MySql.Data.MySqlClient;

namespace EMP.Common
{
    /// <summary>
    /// 상품 탭의 판매처 아이디별(슬레이브) 상품 목록: 고른 판매처 아이디에 올라간 상품(shop_detail_mall)과 마스터 상품 정보를 쪽 단위로 보여준다.
    /// 상단 검색어(상품코드/상품명/판매처 상품번호)와 기간, 상태 필터를 따른다.
    /// </summary>
    public partial class TabProdSlaveGridPanel : UserControl
    {
        BeatMysql _m;
        /// <summary>
        /// The connection is created on first use and then reused.
        /// </summary>
        BeatMysql m { get { return _m ?? (_m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError)); } }

        public bool Loaded { get; set; }
        public DMall Mall { get; set; }
        public string CurrentCode { get; set; }
        public bool isSearchDoing { get; set; }
        public int TotalData { get; private set; }
        public int TotalPage { get; private set; } = 1;
        public int NowPage { get; private set; } = 1;

        /// <summary>
        /// Starts with an empty delegate, so raising it needs no null check.
        /// </summary>
        public event EventHandler OnAfterRefresh = delegate { };

        BeatGrid grid;
        ToolStrip toolStrip1;
        ToolStripButton BTPrev, BTNext, BTRefresh;
        ToolStripComboBox LBNow, LBPerPage;
        ToolStripLabel LBTotal, LBTitle;

        public TabProdSlaveGridPanel()
        {
            InitializeComponent();
        }

        public void Init()
        {
            grid.InitGrid("TabProdSlaveGrid", "code", false, true);
            grid.OnNeedRefresh += (s, e) => RefreshNowGrids();
            // The paging toolbar is updated before outside listeners are told.
            grid.OnAfterRefresh += (s, e) => { SetGridUI(); OnAfterRefresh(this, EventArgs.Empty); };
            // A new sort order starts again from page 1.
            grid.OnBeforeSorting += (s, e) => { LBNow.Text = "1"; };
            LBPerPage.Items.Clear();
            LBPerPage.Items.AddRange(new object[] { "20", "30", "50", "100", "200", "500" });
            try { LBPerPage.SelectedItem = Convert.ToString(grid.LoadGridPageNum()); } catch { }
            // If the saved page size is not one of the listed values, no item is selected and
            // index 2 ("50") is used.
            if (LBPerPage.SelectedIndex < 0) LBPerPage.SelectedIndex = 2;
            LBNow.Text = "1";
        }

        /// <summary>
        /// 판매처 아이디 선택 (목록을 첫 쪽부터 다시 읽는다)
        /// </summary>
        public void setMall(string site_code, string site_id)
        {
            // If no account matches, Mall stays null, the title is cleared, and RefreshNowGrids
            // returns without querying.
            Mall = AppData.User.Malls.FirstOrDefault(o => o.Code == site_code && o.ID == site_id);
            LBTitle.Text = Mall == null ? "" : string.Format("{0} ({1})", Mall.Name, Mall.ID);
            LBNow.Text = "1";
            RefreshNowGrids();
        }

        public void SetSort(string field, SortOrder order, bool InitScrollBar)
        {
            try { grid.SetSort(field, order, InitScrollBar); } catch { }
        }

        public void SetPage(int p)
        {
            // The upper bound is at least 1, so page 1 is accepted before any count exists. An
            // out-of-range page leaves the text as it is, so Next on the last page reloads that
            // same page.
            if (p > 0 && p <= Math.Max(TotalPage, 1)) LBNow.Text = Convert.ToString(p);
        }

        /// <summary>
        /// 검색 조건을 처음 상태로
        /// </summary>
        public void SetInit()
        {
            LBNow.Text = "1";
            CurrentCode = null;
        }

        /// <summary>
        /// 이 목록은 편집하지 않으므로 언제나 진행 가능
        /// </summary>
        public bool isCheckEditRefesh()
        {
            return true;
        }

        /// <summary>
        /// 판매처 아이디 목록 SQL (select: null 이면 건수)
        /// </summary>
        public string GetSlaveSQLQuery(bool counting, int page, int perPage, List<object> param)
        {
            var where = new List<string>();
            where.Add("c.site_code=@sc and c.site_id=@sid");
            // param holds flat name/value pairs that follow the placeholders in the SQL.
            param.AddRange(new object[] { "@sc", Mall == null ? "" : Mall.Code, "@sid", Mall == null ? "" : Mall.ID });
            try
            {
                string keyword = Program.mf.ProdKeyword.Text.Trim();
                if (!string.IsNullOrEmpty(keyword))
                {
                    where.Add("(a.code like @kwlike or a.name like @kwlike or c.name3 like @kwlike or c.slave_reg_code = @kw)");
                    // The keyword is matched as a substring of the code and both names, and
                    // exactly against slave_reg_code.
                    param.AddRange(new object[] { "@kwlike", "%" + keyword + "%", "@kw", keyword });
                }
                if (!string.IsNullOrEmpty(Program.mf.ProdSdate.Text))
                {
                    param.AddRange(new object[] { "@sdate", Convert.ToDateTime(Program.mf.ProdSdate.Text).ToString("yyyy-MM-dd") });
                    where.Add("c.slave_state_date >= @sdate");
                }
                if (!string.IsNullOrEmpty(Program.mf.ProdEdate.Text))
                {
                    // One day is added and compared with <, so the whole end day is included: an
                    // end date of the 5th becomes < the 6th.
                    param.AddRange(new object[] { "@edate", Convert.ToDateTime(Program.mf.ProdEdate.Text).AddDays(1).ToString("yyyy-MM-dd") });
                    where.Add("c.slave_state_date < @edate");
                }
            }
            catch { }

            string from = string.Format("{0} as c inner join {1} as a on (a.code = c.code)", AppData.TB_ShopDetailMall, AppData.TB_Shop);
            // The count query shares the same join and conditions but has no order or limit, so
            // page and perPage do not affect it.
            if (counting)
                return string.Format("select count(*) from {0} where {1}", from, string.Join(" and ", where.ToArray()));

            if (string.IsNullOrEmpty(grid.SortOrderField)) grid.SortOrderField = "slave_state_date";
            // The mall's own name (name3) is shown when it is non-empty, otherwise the master
            // name. Page 3 at 50 per page gives limit 100,50.
            return string.Format(@"select a.number, a.code, c.site_code, c.site_id, c.slave_reg_code, if(c.name3 is not null and c.name3<>'', c.name3, a.name) as name3, a.name,
                    c.site_sprice, c.site_stock, c.slave_state, c.slave_state_date, c.slave_reg_edate, a.sprice, a.stock
                from {0} where {1} order by {2} {3} limit {4},{5}",
                from, string.Join(" and ", where.ToArray()), grid.SortOrderField, grid.SortOrderDesc == SortFlags.Descending ? "desc" : "", (page - 1) * perPage, perPage);
        }

        public void RefreshNowGrids()
        {
            if (!Loaded || Mall == null) return;
            int perPage = Convert.ToInt32(LBPerPage.SelectedItem ?? "50");
            int page = 1;
            // Text that is not a number sets page to 0, which is raised to 1 below.
            int.TryParse(LBNow.Text, out page);
            var th = new Thread(() =>
            {
                // Query errors are swallowed, and isSearchDoing is cleared whether or not the
                // query succeeds.
                try
                {
                    var countParam = new List<object>();
                    TotalData = DBQuery.Count(m, GetSlaveSQLQuery(true, 1, perPage, countParam), countParam.ToArray());
                    // For example, 101 rows at 50 per page gives 3 pages, and 0 rows still gives 1
                    // page.
                    TotalPage = Math.Max(1, (int)Math.Ceiling(TotalData / (double)perPage));
                    // A requested page past the end is pulled back to the end, so page 9 of 3
                    // shows page 3.
                    NowPage = Math.Min(Math.Max(page, 1), TotalPage);
                    // Row numbers carry on across pages, so page 2 at 50 per page starts after row
                    // 50.
                    grid.StartRowNumber = (NowPage - 1) * perPage;
                    var param = new List<object>();
                    grid.RefreshGrid(m, GetSlaveSQLQuery(false, NowPage, perPage, param), AppData.TB_ShopDetailMall, "", param.ToArray());
                }
                catch { }
                finally { isSearchDoing = false; }
            });
            th.SetApartmentState(Program.DefState);
            th.Start();
        }

        void SetGridUI()
        {
            // The UI work is wrapped in InvokeAsync because the refresh runs on a worker thread.
            this.InvokeAsync(c =>
            {
                LBTotal.Text = string.Format("/ {0:N0} 쪽 ({1:N0}건)", TotalPage, TotalData);
                LBNow.Items.Clear();
                // The page drop-down lists at most 200 entries; higher pages can still be typed in
                // and confirmed with Enter.
                for (int i = 1; i <= TotalPage && i <= 200; i++) LBNow.Items.Add(i.ToString());
                LBNow.Text = NowPage.ToString();
                BTPrev.Enabled = NowPage > 1;
                BTNext.Enabled = NowPage < TotalPage;
            });
        }

        /// <summary>
        /// Page changes refresh only when the text differs from NowPage, so SetGridUI setting the
        /// text back does not start another load. A new page size is saved and resets the view to
        /// page 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.grid = new BeatGrid();
            this.toolStrip1 = new ToolStrip();
            this.BTPrev = new ToolStripButton("◀");
            this.BTNext = new ToolStripButton("▶");
            this.BTRefresh = new ToolStripButton("새로고침");
            this.LBNow = new ToolStripComboBox { Width = 50 };
            this.LBPerPage = new ToolStripComboBox { Width = 50, DropDownStyle = ComboBoxStyle.DropDownList };
            this.LBTotal = new ToolStripLabel();
            this.LBTitle = new ToolStripLabel();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();

            this.BTPrev.Click += (s, e) => { SetPage(NowPage - 1); RefreshNowGrids(); };
            this.BTNext.Click += (s, e) => { SetPage(NowPage + 1); RefreshNowGrids(); };
            this.BTRefresh.Click += (s, e) => RefreshNowGrids();
            this.LBNow.KeyDown += (s, e) => { if (e.KeyCode == Keys.Return) RefreshNowGrids(); };
            this.LBNow.SelectedIndexChanged += (s, e) => { if (LBNow.Text != NowPage.ToString()) RefreshNowGrids(); };
            this.LBPerPage.SelectedIndexChanged += (s, e) =>
            {
                try { grid.SaveGridPageNum(Convert.ToInt32(LBPerPage.SelectedItem)); } catch { }
                LBNow.Text = "1";
                RefreshNowGrids();
            };
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { LBTitle, new ToolStripSeparator(), BTPrev, LBNow, LBTotal, BTNext, new ToolStripSeparator(), new ToolStripLabel("쪽당"), LBPerPage, new ToolStripSeparator(), BTRefresh });
            this.toolStrip1.Dock = DockStyle.Top;

            this.grid.Dock = DockStyle.Fill;
            this.grid.Name = "grid";
            this.grid.Font = new System.Drawing.Font("돋움", 9F);
            this.grid.SelectionMode = SelectionModeEnum.Row;

            this.Controls.Add(this.grid);
            this.Controls.Add(this.toolStrip1);
            this.Name = "TabProdSlaveGridPanel";
            this.Size = new System.Drawing.Size(724, 407);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
