#region 사용 네임스페이스

using System;
using System.Windows.Forms;
using CommonData;
using C1.Win.C1FlexGrid;
using MySql.Data.MySqlClient;

#endregion

namespace EMP
{
    public partial class TabStatsOrder : UserControl
    {
        private CommonLib.BeatMysql _m;

        /// <summary>
        /// Created on first use and disposed in Dispose. It returns null if construction throws.
        /// </summary>
        private CommonLib.BeatMysql m
        {
            get
            {
                try
                {
                    if (_m == null)
                        _m = new CommonLib.BeatMysql(AppData.User.UserConn, AppData.ShowServerError);
                    return _m;
                }
                catch
                {
                }
                return null;
            }
        }

        #region 초기화 및 폼 이벤트

        private bool _Loaded;
        public bool Loaded 
        { 
            get
            {
                return _Loaded;
            }
            set
            {
                _Loaded = value;
                tabStatsGrid1.Loaded = value;
            }
        }

        public TabStatsOrder()
        {
            InitializeComponent();
            StatsProcess.SetComboboxData(scode, "전체사이트", "");
            InitBy();
        }

        void InitBy()
        {
            try
            {
                BackColor = Program.t.BackColor;
                ForeColor = Program.t.ForeColor;

                c1DockingTab1.BackColor = BackColor;
                c1DockingTab3.BackColor = BackColor;
            }
            catch { }
        }

        private void TabStatsProd_Load(object sender, EventArgs e)
        {
            Init();
        }

        void Init()
        {
            searchType.SelectedIndex = searchType2.SelectedIndex = 0;
            // With no configured default the range starts 6 days back, giving 7 days including
            // today. A setting of "10" starts it at today minus 10 days. A non-numeric setting
            // throws here.
            sdate.Value = AppData.ConfigRow.OrderDefaultDate == "" ? 
                DateTime.Now.AddDays(-6) : DateTime.Now.AddDays(-Convert.ToInt32(AppData.ConfigRow.OrderDefaultDate));
            edate.Value = DateTime.Now;
            scode.SelectedIndex = 0;
            sid.SelectedIndex = 0;
            searchText.Text = "";
        }
        #endregion

        #region 컨트롤 이벤트

        private void inputButton2_Click(object sender, EventArgs e)
        {
            Init();
            inputButton1_Click(null, null);
        }

        private void inputButton1_Click(object sender, EventArgs e)
        {
            if (!CheckDate()) return;

            RefreshGrid();
            try
            {
                // This placeholder stays until OnRefreshComplete writes the summary.
                label1.Text = "데이터 로드중..";
            }
            catch(Exception)
            { }
        }

        bool CheckDate()
        {
            return StatsProcess.CheckDate(sdate,edate,365);
        }

        #region 내부 사용 - SQL 더핑

        string Sql;

        public void RefreshGrid()
        {
            // Loaded stays true only while the query runs and is forwarded to the grid. It is
            // cleared afterwards even if the refresh fails, because exceptions are swallowed.
            Loaded = true;
            try
            {
                tabStatsGrid1.searchText = searchText.Text;
                Sql = tabStatsGrid1.GetStatsSQLQuery("");
                tabStatsGrid1.RefreshGrid(Sql);
            }
            catch (Exception)
            { 
            }
            Loaded = false;
        }

        static string EscapeValue(object value)
        {
            return MySqlHelper.EscapeString(Convert.ToString(value));
        }

        #endregion

        private void tabStatsGrid1_OnAfterSelChange(object sender, EventArgs e)
        {
            tabStatsOrderDetailGrid1.Loaded = true;
            try
            {
                // A blank code or the "합계" row keeps the generic tab title, since neither names a
                // single customer.
                c1DockingTabPage2.Text = string.IsNullOrEmpty(tabStatsGrid1.CurrentCode) || tabStatsGrid1.CurrentCode.Trim() == "합계" ? 
                    "상세 주문 내역" : string.Format("[{0}] 님의 주문 상세 내역", tabStatsGrid1.CurrentCode);

                // The detail filter matches the selected row on oname, gname and gzip together, so
                // two rows with the same name but different recipients load separate order lists.
                // Each value is escaped before it goes inside the single quotes.
                string w = string.Format("oname='{0}' and gname='{1}' and gzip='{2}'",
                    EscapeValue(tabStatsGrid1.CurrentCode), EscapeValue(tabStatsGrid1.CurrentRow["gname"]), EscapeValue(tabStatsGrid1.CurrentRow["gzip"]));

                Sql = tabStatsOrderDetailGrid1.GetStatsSQLOrderQuery(w);
                tabStatsOrderDetailGrid1.RefreshGrid(Sql);
            }
            catch (Exception)
            {            
            }
            tabStatsOrderDetailGrid1.Loaded = false;
        }

        #region 옵션 이벤트
        private void searchType_TextChanged(object sender, EventArgs e)
        {
            tabStatsGrid1.type = tabStatsOrderDetailGrid1.type = Convert.ToString(searchType.SelectedOption.Tag);
        }

        private void date_ValueChanged(object sender, EventArgs e)
        {
            tabStatsGrid1.sdate = tabStatsOrderDetailGrid1.sdate = sdate.Value;
            tabStatsGrid1.edate = tabStatsOrderDetailGrid1.edate = edate.Value;
        }

        private void scode_TextChanged(object sender, EventArgs e)
        {
            // The account list is rebuilt for the chosen site before either grid receives the new
            // site code.
            StatsProcess.SetComboboxData(sid, "전체ID",
                Convert.ToString(scode.SelectedOption.Tag));
            tabStatsGrid1.scode = tabStatsOrderDetailGrid1.scode = Convert.ToString(scode.SelectedOption.Tag);
        }

        private void sid_TextChanged(object sender, EventArgs e)
        {
            tabStatsGrid1.sid = tabStatsOrderDetailGrid1.sid = Convert.ToString(sid.SelectedOption.Tag);
        }

        private void searchType2_TextChanged(object sender, EventArgs e)
        {
            // Only the summary grid takes the name-field choice. The detail grid filters by the
            // selected row instead.
            tabStatsGrid1.type2 = Convert.ToString(searchType2.SelectedOption.Tag);
        }
        #endregion
        #region 종합현황

        void LoadDefaltData()
        {
            try
            {
                SetLabelData(tabStatsGrid1.getStatsTopRow("scnt", "sprice"));
            }
            catch (Exception)
            { SetLabelData(null); }
        }

        /// <summary>
        /// A null topRow throws while the text is being formatted, and the catch then blanks both
        /// labels. LoadDefaltData relies on this to clear the summary after a failed lookup.
        /// </summary>
        void SetLabelData(Row topRow)
        {
            this.InvokeAsync((TabStatsOrder c) =>
            {
                try
                {
                    label5.Text = "[상세리포트]";
                    label1.Text = string.Format(@"<div style='line-height:1.2em'>
• {0}~{1} 고객별 판매현황에 대해 보고 드립니다. <br>
<span style='color:red'>• 해당 기간 내 가장 많이 구매한 고객은 [{2}님]으로 총 구매 금액이 {3} 이고 {4} 구매하였습니다.</span>
</div>",
                    sdate.Value.ToString("yyyy년 MM월 dd일"), edate.Value.ToString("yyyy년 MM월 dd일"),
                    topRow["oname"], topRow["sprice"], topRow["mscnt"]);
                }
                catch (Exception)
                {
                    label5.Text = "";
                    label1.Text = "";
                }
            });
        }
        #endregion

        private void tabStatsGrid1_OnRefreshComplete(object sender, EventArgs e)
        {
            // The summary lookup runs on a worker thread so the grid stays responsive. Label
            // updates must therefore go through InvokeAsync in SetLabelData.
            System.Threading.Thread tump = new System.Threading.Thread(() =>
            {
                try
                {
                    LoadDefaltData();
                }
                catch { }
            });
            tump.SetApartmentState(Program.DefState);
            tump.Start();
        }

        #endregion

        private void searchText_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                inputButton1_Click(null, null);
        }
    }
}
