/*
 * Hosts the statistics screens chosen by ribbon tags. The date, month and site tags share one
 * split view that holds a sales grid above two charts. The prod, order and claim tags each get
 * their own control, created on first use and kept in views. ChangeStatsTab shows the chosen
 * control and hides the others in body; for the sales view it sets the grid's style, date unit and
 * grouping, then calls RefreshSales. RefreshSales opens the grid's Loaded gate around one query,
 * and the grid's completion event redraws whichever chart is visible.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 통계 탭: 리본의 통계 버튼(Tag: date, month, site, prod, order, claim)으로 화면을 바꾼다.
    /// date/month/site 는 매출 그리드와 차트, prod 는 상품별(TabStatsProd), order 는 고객별(TabStatsOrder), claim 은 클레임(TabStatsClaim).
    /// </summary>
    public class TabStats : UserControl
    {
        private Panel searchPanel;
        private DateTimePicker sdate;
        private DateTimePicker edate;
        private ComboBox searchType;
        private ComboBox unitCombo;
        private Button searchButton;
        private Label titleLabel;
        private SplitContainer salesView;
        private TabStatsGrid salesGrid;
        private TabStatsChart salesChart;
        private TabStatsChart2 siteChart;

        /// <summary>
        /// Cache of the prod, order and claim controls by tag; the sales view is never stored here.
        /// </summary>
        private readonly Dictionary<string, Control> views = new Dictionary<string, Control>();
        private Panel body;

        /// <summary>
        /// 지금 보이는 화면 (date, month, site, prod, order, claim)
        /// </summary>
        public string CurrentTab { get; private set; }

        private static readonly Dictionary<string, string> Titles = new Dictionary<string, string>
        {
            { "date", "일별 통계" }, { "month", "월별 통계" }, { "site", "판매처별 통계" },
            { "prod", "상품별 통계" }, { "order", "고객별 통계" }, { "claim", "클레임 통계" },
        };

        public TabStats()
        {
            InitializeComponent();
            try
            {
                BackColor = Program.t.BackColor;
                ForeColor = Program.t.ForeColor;
            }
            catch { }
        }

        /// <summary>
        /// 처음 열 때: 기본 기간(설정의 주문 기본조회일)을 넣는다
        /// </summary>
        public void LoadDefaltData()
        {
            try
            {
                // The configured value is a day count that includes today, so 7 puts the start six
                // days back. A value that fails to convert lands in the catch and gives the same
                // six-day offset.
                int days = string.IsNullOrEmpty(AppData.ConfigRow.OrderDefaultDate) ? 7 : Convert.ToInt32(AppData.ConfigRow.OrderDefaultDate);
                sdate.Value = DateTime.Today.AddDays(-(days - 1));
            }
            catch
            {
                sdate.Value = DateTime.Today.AddDays(-6);
            }
            edate.Value = DateTime.Today;
        }

        /// <summary>
        /// 통계 화면 바꾸기 (리본 버튼 Tag)
        /// </summary>
        public void ChangeStatsTab(string tag)
        {
            // An unknown or empty tag falls back to the daily view.
            if (string.IsNullOrEmpty(tag) || !Titles.ContainsKey(tag)) tag = "date";
            CurrentTab = tag;
            titleLabel.Text = Titles[tag];

            Control view;
            if (tag == "date" || tag == "month" || tag == "site")
            {
                view = salesView;
                searchPanel.Visible = true;
                salesGrid.myStyle = StatsStyle.DEFAULT;
                salesGrid.myDate = tag == "month" ? StatsDate.월별 : StatsDate.일별;
                // The DEFAULT style with 상품별 produces one row per date, while 판매처별 groups the rows
                // by seller.
                salesGrid.myState = tag == "site" ? StatsType.판매처별 : StatsType.상품별;
                salesChart.myState = salesGrid.myState;
                salesChart.Visible = tag != "site";
                siteChart.Visible = tag == "site";
                // Switching to monthly with a start less than a month back moves the start to the
                // first day of the month five months earlier, so six calendar months, including
                // the current one, are shown.
                if (tag == "month" && sdate.Value > DateTime.Today.AddMonths(-1))
                {
                    sdate.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-5);
                }
            }
            else
            {
                searchPanel.Visible = false;
                // A cached control is reused unless it has been disposed. Any tag that reaches the
                // constructor line other than prod or order is claim, because sales tags and
                // unknown tags were handled earlier.
                if (!views.TryGetValue(tag, out view) || view.IsDisposed)
                {
                    view = tag == "prod" ? (Control)new TabStatsProd() : tag == "order" ? (Control)new TabStatsOrder() : new TabStatsClaim();
                    view.Dock = DockStyle.Fill;
                    views[tag] = view;
                }
            }

            body.SuspendLayout();
            foreach (Control c in body.Controls) c.Visible = false;
            // Each control is added to body only once; later switches only toggle its visibility.
            if (!body.Controls.Contains(view)) body.Controls.Add(view);
            view.Visible = true;
            view.BringToFront();
            body.ResumeLayout(true);

            if (view == salesView)
            {
                // Only the sales view is queried again on a switch.
                RefreshSales();
            }
        }

        /// <summary>
        /// 매출 그리드와 차트를 지금 기간으로 다시 읽는다
        /// </summary>
        public void RefreshSales()
        {
            // Only the day parts are compared, so equal start and end days are allowed.
            if (edate.Value.Date < sdate.Value.Date)
            {
                MessageBox.Show("시작일이 종료일보다 클수 없습니다. 검색일을 다시 선택하세요.");
                return;
            }
            salesGrid.sdate = sdate.Value;
            salesGrid.edate = edate.Value;
            // The selected item's key (wdate, odate, deli_date or remit_date) is the column the
            // grid both filters and groups on.
            salesGrid.type = Convert.ToString(((KeyValuePair<string, string>)searchType.SelectedItem).Key);
            // The grid runs a query only while Loaded is true, and the finally block closes the
            // gate again even if RefreshGrid throws.
            salesGrid.Loaded = true;
            try
            {
                salesGrid.RefreshGrid(salesGrid.GetStatsSQLQuery(""));
            }
            finally
            {
                salesGrid.Loaded = false;
            }
        }

        private void salesGrid_OnRefreshComplete(object sender, EventArgs e)
        {
            try
            {
                C1.Win.C1FlexGrid.C1FlexGrid flex = salesGrid.Grid;
                // Index 1 is 원 단위; any other index uses thousands.
                salesChart.myUnit = unitCombo.SelectedIndex == 1 ? StatsUnit.원단위 : StatsUnit.천단위;
                salesChart.ClearChart();
                siteChart.ClearChart();
                // For the seller grouping the seller chart reads the grid, and otherwise the sales
                // chart does, matching the visibility set in ChangeStatsTab; chart errors are
                // swallowed.
                if (salesGrid.myState == StatsType.판매처별)
                {
                    siteChart.UpdateChart(flex);
                }
                else
                {
                    salesChart.UpdateChart(flex);
                }
            }
            catch { }
        }

        /// <summary>
        /// body is added before searchPanel, so the top panel docks first and body fills the rest.
        /// Both charts sit in the same lower panel and are told apart only by visibility.
        /// </summary>
        private void InitializeComponent()
        {
            this.searchPanel = new Panel();
            this.titleLabel = new Label();
            this.sdate = new DateTimePicker();
            this.edate = new DateTimePicker();
            this.searchType = new ComboBox();
            this.unitCombo = new ComboBox();
            this.searchButton = new Button();
            this.body = new Panel();
            this.salesView = new SplitContainer();
            this.salesGrid = new TabStatsGrid();
            this.salesChart = new TabStatsChart();
            this.siteChart = new TabStatsChart2();
            this.SuspendLayout();

            this.titleLabel.Font = new Font("돋움", 10F, FontStyle.Bold);
            this.titleLabel.Location = new Point(6, 9);
            this.titleLabel.Size = new Size(140, 20);
            this.sdate.Format = DateTimePickerFormat.Short;
            this.sdate.Location = new Point(150, 6);
            this.sdate.Width = 110;
            this.edate.Format = DateTimePickerFormat.Short;
            this.edate.Location = new Point(266, 6);
            this.edate.Width = 110;
            this.searchType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.searchType.DisplayMember = "Value";
            this.searchType.Location = new Point(382, 6);
            this.searchType.Width = 110;
            foreach (var kv in new[] { new KeyValuePair<string, string>("wdate", "수집일 기준"), new KeyValuePair<string, string>("odate", "주문일 기준"), new KeyValuePair<string, string>("deli_date", "배송일 기준"), new KeyValuePair<string, string>("remit_date", "정산일 기준") })
            {
                this.searchType.Items.Add(kv);
            }
            this.searchType.SelectedIndex = 0;
            this.unitCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.unitCombo.Items.AddRange(new object[] { "천원 단위", "원 단위" });
            this.unitCombo.SelectedIndex = 0;
            this.unitCombo.Location = new Point(498, 6);
            this.unitCombo.Width = 90;
            this.searchButton.Text = "검색";
            this.searchButton.Location = new Point(594, 5);
            this.searchButton.Size = new Size(70, 24);
            this.searchButton.Click += (s, e) => RefreshSales();
            this.searchPanel.Dock = DockStyle.Top;
            this.searchPanel.Height = 36;
            this.searchPanel.Controls.AddRange(new Control[] { this.titleLabel, this.sdate, this.edate, this.searchType, this.unitCombo, this.searchButton });

            this.salesGrid.Dock = DockStyle.Fill;
            this.salesGrid.Name = "salesGrid";
            this.salesGrid.OnRefreshComplete += new EventHandler(this.salesGrid_OnRefreshComplete);
            this.salesChart.Dock = DockStyle.Fill;
            this.siteChart.Dock = DockStyle.Fill;
            this.salesView.Dock = DockStyle.Fill;
            this.salesView.Orientation = Orientation.Horizontal;
            this.salesView.SplitterDistance = 260;
            this.salesView.Panel1.Controls.Add(this.salesGrid);
            this.salesView.Panel2.Controls.Add(this.salesChart);
            this.salesView.Panel2.Controls.Add(this.siteChart);

            this.body.Dock = DockStyle.Fill;
            this.body.Controls.Add(this.salesView);

            this.Controls.Add(this.body);
            this.Controls.Add(this.searchPanel);
            this.Font = new Font("돋움", 9F);
            this.Name = "TabStats";
            this.Size = new Size(1000, 600);
            this.ResumeLayout(false);
        }
    }
}
