using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonData;
using CommonLib;
using EMP;
using MySql.Data.MySqlClient;

namespace EMP
{
    /// <summary>
    /// 페이백 정산 내역
    /// </summary>
    public partial class TabPayBackDetailList : UserControl
    {
        public Control parent = null;
        List<SiteIdData> _CurSiteIdDataList = null;
        public List<SiteIdData> CurSiteIdDataList
        {
            get
            {
                return _CurSiteIdDataList;
            }
            set
            {
                _CurSiteIdDataList = value;

                // Every assignment rebuilds the shop header and reloads the grid, even when the
                // same list is assigned again.
                SetShopHeader();
                RefreshGrid();
            }
        }

        public TabPayBackDetailList()
        {
            InitializeComponent();

            tabPayBackDetailGrid1.parent = this;
            tabPayBackDetailGrid1.Init();

            InitBy();
        }

        private void InitBy()
        {
            try
            {
                this.BackColor = Program.t.BackColor;
                this.ForeColor = Program.t.ForeColor;
            }
            catch { }

        }

        private void TabPayBackDetailList_Load(object sender, EventArgs e)
        {
            Init();
            DeletePayBackData();
        }

        /// <summary>
        /// 1년 지난 페이백 데이터 삭제
        /// </summary>
        private void DeletePayBackData()
        {
            try
            {
                // The purge runs on its own thread, so the first search from Init may still list
                // rows it is about to delete. Failures are swallowed and the screen is never told.
                System.Threading.Thread t = new System.Threading.Thread(delegate ()
                {
                    try
                    {
                        using (BeatMysql mysql = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
                        {
                            PayBackProcess.DeletePayBackData(mysql, DateTime.Now.AddYears(-1));
                        }
                    }
                    catch { }
                });
                t.SetApartmentState(Program.DefState);
                t.Start();
            }
            catch { }
        }

        public void Init()
        {
            // Defaults are index 0 (the wdate option) and the last month, which is inside the
            // 365-day limit.
            searchType.SelectedIndex = 0;
            sdate.Value = DateTime.Now.AddMonths(-1);
            edate.Value = DateTime.Now;

            Program.mf.tabPayBack1.tabProdSiteIdSetInit();

            doSearch();
        }
        public void InitDate()
        {
            Program.mf.InvokeAsync((mainForm c) =>
            {
                sdate.Value = DateTime.Now.AddMonths(-1);
                edate.Value = DateTime.Now;
            });
        }
        public void doSearch()
        {
            if (CheckDate())
            {
                RefreshGrid();
            }
            else
            {
                MessageBox.Show("검색일자는 1년내로 입력하여 주시기 바랍니다.");
            }
        }

        private bool CheckDate()
        {
            // Parses the picker text, shown as yyyy-MM, so the one-year check sees month precision
            // rather than the exact Value handed to the grid.
            return PayBackProcess.CheckDate(Convert.ToDateTime(sdate.Text), Convert.ToDateTime(edate.Text), 365);
        }

        public void RefreshGrid()
        {
            try
            {
                // The keyword is read only here, at refresh time. Any load error is swallowed and
                // the grid keeps its previous rows.
                tabPayBackDetailGrid1.searchText = keyword.Text;
                tabPayBackDetailGrid1.RefreshGrid();
            }
            catch (Exception)
            {
            }
        }

        private void SetShopHeader()
        {
            tabPayBackDetailGrid1.SetShopHeader(CurSiteIdDataList);
        }

        private void date_ValueChanged(object sender, EventArgs e)
        {
            // The grid receives the full DateTime values, not the month text that CheckDate
            // validates.
            tabPayBackDetailGrid1.sdate = sdate.Value;
            tabPayBackDetailGrid1.edate = edate.Value;
        }

        private void inputButton1_Click(object sender, EventArgs e)
        {
            this.doSearch();
        }

        private void inputButton2_Click(object sender, EventArgs e)
        {
            Init();

            doSearch();
        }

        private void searchType_TextChanged(object sender, EventArgs e)
        {
            // The option Tag holds the column to filter on, either wdate or remit_date.
            tabPayBackDetailGrid1.type2 = Convert.ToString(searchType.SelectedOption.Tag);
        }

        private void ScrapPayback_Btn_Click(object sender, EventArgs e)
        {
            TabOrderSyncFormAll TabOrderSyncFormAll = new TabOrderSyncFormAll("", "")
            {
                StartPosition = FormStartPosition.CenterParent,
                MinimizeBox = false,
                MaximizeBox = false,
                SizeGripStyle = SizeGripStyle.Show
            };
            // The window can be resized larger but never smaller than its designed size.
            TabOrderSyncFormAll.MinimumSize = TabOrderSyncFormAll.Size;
            TabOrderSyncFormAll.FormBorderStyle = FormBorderStyle.Sizable;
            TabOrderSyncFormAll.TopLevel = true;
            TabOrderSyncFormAll.payBack = true;

            TabOrderSyncFormAll.Show(this);
        }
    }
}
