using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

using C1.Win.C1FlexGrid.Util;
using C1.Win.C1FlexGrid;
using CommonLib;
using CommonData;
using MySql.Data.MySqlClient;

namespace EMP
{
    public partial class TabStatsProd : UserControl
    {
        public BeatMysql m2;

        #region 프로퍼티
        private bool _Loaded = false;
        public bool Loaded
        {
            get
            {
                return this._Loaded;
            }
            set
            {
                this._Loaded = value;
                this.tabStatsGrid1.Loaded = value;
            }
        }
        #endregion

        public TabStatsProd()
        {
            InitializeComponent();
            // m2 is disposed in Dispose.
            m2 = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError);
            StatsProcess.SetComboboxData(scode, "전체사이트", "");
            InitBy();
        }

        private void InitBy()
        {
            try
            {
                BackColor = Program.t.BackColor;
                ForeColor = Program.t.ForeColor;
                c1DockingTab2.BackColor = BackColor;
                c1DockingTab3.BackColor = BackColor;
            }
            catch
            {
            }
        }
        private void TabStatsProd_Load(object sender, EventArgs e)
        {
            Init();
        }

        private void Init()
        {
            this.searchType.SelectedIndex = 0;
            this.searchType2.SelectedIndex = 0;
            // An empty OrderDefaultDate gives 6 days back, which is a 7-day range that includes
            // today. Any other value is parsed as a day count and throws if it is not numeric.
            this.sdate.Value = AppData.ConfigRow.OrderDefaultDate == "" ? DateTime.Now.AddDays(-6) : DateTime.Now.AddDays(-Convert.ToInt32(AppData.ConfigRow.OrderDefaultDate));
            this.edate.Value = DateTime.Now;
            this.scode.SelectedIndex = 0;
            this.sid.SelectedIndex = 0;
            this.searchText.Text = "";
        }

        private void inputButton2_Click(object sender, EventArgs e)
        {
            Init();
            // Resets the inputs, then searches with the defaults.
            this.inputButton1_Click(null, null);
        }
        private void inputButton1_Click(object sender, EventArgs e)
        {
            if (CheckDate())
            {
                RefreshGrid();
                try { label1.Text = "데이터 로드중.."; }
                catch (Exception) { }
            }
        }

        #region 그리드 및 매출데이터
        private string Sql;

        private bool CheckDate()
        {
            // The range may span at most 365 days.
            return StatsProcess.CheckDate(sdate, edate, 365);
        }

        public void RefreshGrid()
        {
            // Setting Loaded also sets tabStatsGrid1.Loaded. The catch below swallows errors, so
            // the reset to false always runs.
            this.Loaded = true;
            try
            {
                string[] codes = new string[] { };
                if (!String.IsNullOrEmpty(searchText.Text))
                {
                    codes = StatsProcess.GetProdDataCodes(m2, searchText.Text, Convert.ToString(searchType2.SelectedOption.Tag));
                }
                // An empty code list passes an empty condition, so no master_code filter is
                // applied. Each code is escaped and a null code becomes "". For example, codes
                // {"A1","B2"} give master_code in ('A1','B2').
                Sql = tabStatsGrid1.GetStatsSQLQuery(codes.Length > 0 ? "master_code in ('" + String.Join("','", codes.Select(c => MySqlHelper.EscapeString(c ?? ""))) + "')" : "");
                tabStatsGrid1.RefreshGrid(Sql);
            }
            catch (Exception) { }
            this.Loaded = false;
        }

        private void tabStatsGrid1_OnAfterSelChange(object sender, EventArgs e)
        {
            tabStatsSiteGrid1.Loaded = true;
            try
            {
                // An empty code or the 합계 summary row keeps the default title.
                c1DockingTabPage2.Text = String.IsNullOrEmpty(tabStatsGrid1.CurrentCode) || tabStatsGrid1.CurrentCode.Trim() == "합계" ? "쇼핑몰 별 매출" : String.Format("[{0}:{1}] 의 쇼핑몰별 매출", tabStatsGrid1.CurrentCode, tabStatsGrid1.CurrentRow["pname"]);
                Sql = tabStatsSiteGrid1.GetStatsSQLProdQuery(tabStatsSiteGrid1.myState, tabStatsGrid1.CurrentCode);
                tabStatsSiteGrid1.RefreshGrid(Sql);
            }
            catch (Exception) { }
            tabStatsSiteGrid1.Loaded = false;
        }
        #endregion

        private void searchType_TextChanged(object sender, EventArgs e)
        {
            // The option tags are date column names (wdate, cdate, deli_date, remit_date). Both
            // grids get the same basis.
            tabStatsGrid1.type = tabStatsSiteGrid1.type = Convert.ToString(searchType.SelectedOption.Tag);
        }

        private void date_ValueChanged(object sender, EventArgs e)
        {
            tabStatsGrid1.sdate = tabStatsSiteGrid1.sdate = sdate.Value;
            tabStatsGrid1.edate = tabStatsSiteGrid1.edate = edate.Value;
        }

        private void scode_TextChanged(object sender, EventArgs e)
        {
            // The sid list is rebuilt for the chosen site before scode is pushed to both grids.
            StatsProcess.SetComboboxData(sid, "전체ID", Convert.ToString(scode.SelectedOption.Tag));
            tabStatsGrid1.scode = tabStatsSiteGrid1.scode = Convert.ToString(scode.SelectedOption.Tag);
        }

        private void sid_TextChanged(object sender, EventArgs e)
        {
            tabStatsGrid1.sid = tabStatsSiteGrid1.sid = Convert.ToString(sid.SelectedOption.Tag);
        }

        private void LoadDefaltData()
        {
            try
            {
                this.SetLabelData(tabStatsGrid1.getStatsTopRow("scnt"));
            }
            catch (Exception)
            {
                this.SetLabelData(null);
            }
        }

        private void SetLabelData(Row topRow)
        {
            // This runs through InvokeAsync because the caller is the worker thread started in
            // tabStatsGrid1_OnRefreshComplete.
            this.InvokeAsync(c =>
            {
                if (topRow == null)
                {
                    this.label4.Text = "";
                    this.label1.Text = "";
                    return;
                }
                try
                {
					label4.Text = "[상세리포트]";
					// label1 is a C1SuperLabel, so this markup is rendered. The product name is
					// cut to 10 characters.
					label1.Text = string.Format("<div style='line-height:1.2em'>\r\n• {0}~{1} 상품별 판매현황에 대해 보고 드립니다. <br>\r\n<span style='color:red'>• 해당 기간 내 가장 많이 판매된 상품은 {2}[{3}...] 상품으로 {4}에서 가장 많은 판매가 이뤄졌습니다.</span>\r\n</div>", sdate.Value.ToString("yyyy년 MM월 dd일"), edate.Value.ToString("yyyy년 MM월 dd일"), topRow["master_code"], AppUtils.SubStr(topRow["pname"].ToString(), 0, 10), topRow["mscnt"]);
                }
                catch (Exception)
                {
                    this.label4.Text = "";
                    this.label1.Text = "";
                }
            });
        }

        private void tabStatsGrid1_OnRefreshComplete(object sender, EventArgs e)
        {
            // The top-row lookup runs on a worker thread. SetLabelData returns to the UI thread
            // through InvokeAsync.
            Thread t = new Thread(() =>
            {
                try
                {
                    LoadDefaltData();
                }
                catch { }
            });

            t.SetApartmentState(Program.DefState);
            t.Start();
        }

        private void searchText_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.inputButton1_Click(null, null);
            }
        }

    }
}
