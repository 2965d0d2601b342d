using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;

using CommonLib;

namespace EMP
{
    public partial class TabPayBackList : UserControl
    {
        private string Sql;
        public Control parent;

        public TabPayBackList()
        {
            InitializeComponent();

            // The site list is filled here so that Init can select index 0 on Load.
            StatsProcess.SetComboboxData(scode_payback, "전체사이트", "");            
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

        private void TabPayBackList_Load(object sender, EventArgs e)
        {
            Init();
            DeletePayBackData();
        }

        private void DeletePayBackData()
        {
            try
            {
                // The purge runs on its own thread so Load is not blocked. Errors are swallowed
                // because an unhandled exception on a worker thread would end the process.
                Thread pBackThread = new Thread(() =>
                {
                    try
                    {
                        using (BeatMysql db = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
                        {
                            // The one-year cutoff matches the 365-day search limit.
                            PayBackProcess.DeletePayBackData(db, DateTime.Now.AddYears(-1));
                        }
                    }
                    catch
                    {

                    }
                });

                pBackThread.SetApartmentState(Program.DefState);
                pBackThread.Start();
            }
            catch
            {

            }
        }


        public void Init()
        {
            // Setting each index fires its TextChanged handler, which pushes the filter into the
            // grid. The site box must be set before the account box, because the site handler
            // rebuilds the account list.
            searchType.SelectedIndex = 0;            
            sdate.Value = DateTime.Now.AddMonths(-1);
            edate.Value = DateTime.Now;
            scode_payback.SelectedIndex = 0;                    
            sid_payback.SelectedIndex = 0;

            doSearch();
        }

        public void InitDate()
        {
            // Marshals onto the main form's UI thread, so this can be called from another thread.
            Program.mf.InvokeAsync<mainForm>(c =>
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

        bool CheckDate()
        {
            // The 365-day limit is checked on the pickers' displayed text, which uses a year-month
            // format.
            return PayBackProcess.CheckDate(Convert.ToDateTime(sdate.Text), Convert.ToDateTime(edate.Text), 365);
        }

        public void RefreshGrid()
        {
            try
            {                
                // The query is built from filter fields the grid holds, which the change handlers
                // keep current.
                Sql = tabPayBackGrid1.GetStatsSQLQuery();
                tabPayBackGrid1.RefreshGrid(Sql);
            }
            catch (Exception)
            {
            }
        }

        private void date_ValueChanged(object sender, EventArgs e)
        {
            tabPayBackGrid1.sdate = sdate.Value;
            tabPayBackGrid1.edate = edate.Value;
        }       
        
        private void scode_TextChanged(object sender, EventArgs e)
        {
            StatsProcess.SetComboboxData(sid_payback, "전체ID", Convert.ToString(scode_payback.SelectedOption.Tag));
            tabPayBackGrid1.scode = Convert.ToString(scode_payback.SelectedOption.Tag);
        }

        private void sid_TextChanged(object sender, EventArgs e)
        {
            tabPayBackGrid1.sid = Convert.ToString(sid_payback.SelectedOption.Tag);
        }        

        private void searchType_TextChanged(object sender, EventArgs e)
        {
            tabPayBackGrid1.type2 = Convert.ToString(searchType.SelectedOption.Tag);
        }

        private void inputButton1_Click(object sender, EventArgs e)
        {
            doSearch();
        }

        private void inputButton2_Click(object sender, EventArgs e)
        {
            Init();
            doSearch();
        }

        private void ScrapPayback_Btn_Click(object sender, EventArgs e)
        {
            using (TabOrderSyncFormAll s = new TabOrderSyncFormAll("", ""))
            {
                s.StartPosition = FormStartPosition.CenterParent;
                s.MinimizeBox = false;
                s.MaximizeBox = false;
                s.SizeGripStyle = SizeGripStyle.Show;
                s.MinimumSize = s.Size;
                s.FormBorderStyle = FormBorderStyle.Sizable;
                s.TopLevel = true;
                s.payBack = true;
                s.ShowDialog(this);
            }
            // Refreshes after the dialog closes so that newly collected settlements appear.
            RefreshGrid();
        }
    }
}
