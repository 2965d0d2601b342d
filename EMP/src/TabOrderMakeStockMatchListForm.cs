using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EMP.Common;
using CommonLib;
using EMP;
using System.Web;
using EMP.TOrder;

namespace EMP
{
    public partial class TabOrderMakeStockMatchListForm : Form
    {
        Control parentFrom;
        bool Loading;
        bool ApplyMode = false;
        BeatMysql m;
        BeatMysql m2;

        public TabOrderMakeStockMatchListForm(Control parent)
        {
            InitializeComponent();

            parentFrom = parent;
           
            // Apply mode needs a TabOrderGrid parent, because ApplyButton_Click casts the parent
            // to IPrintable.
            if (parentFrom.GetType() == typeof(TabOrderGrid))
            {
                ApplyMode = true;
            }

            try
            {
                // This overrides the Prod tree type set by the designer.
                tabProdSiteId1.treeViewType = TreeViewType.Order;
                tabProdSiteId1.RefreshData();
                tabProdSiteId1.SetSelectionMode(true);
            }
            catch { }
        }

        private void TabOrderMakeStockMatchListForm_Load(object sender, EventArgs e)
        {
            AppData.SetFullHeight(this, false, 50);
        }

        private void TabOrderMakeStockMatchListForm_Shown(object sender, EventArgs e)
        {
            try
            {
                if (!ApplyMode)
                {
                    ApplyButton.Visible = false;
                    ApplyTypePanel.Visible = false;
                    TopBarPanel2.Visible = false;
                }

                tabOrderStockMatchGrid1.parentForm = this;
                Init();
            }
            catch { }
        }

        private void ThisFormClosing(object sender, FormClosingEventArgs e)
        {
            if (bg1.IsBusy)
            {
                // CancelAsync only requests a stop. The worker checks for it before each row.
                if (AppData.DoConfirm("작업중 입니다.\r\n지금 강제로 중단하면 작업중인 내용이 손실 될 수 있습니다.\r\n\r\n중단 하시겠습니까?"))
                    bg1.CancelAsync();
                else
                    e.Cancel = true;
            }
        }

        //------------------------
        // 초기화&이벤트
        //------------------------
        private void Init()
        {
            try
            {
                SearchPanel_Init();
                tabProdSiteId1.SetInit();
                // Called directly to hand the initial site selection to the grid.
                tabProdSiteId1_SelectionChanged(null, null);
                tabOrderStockMatchGrid1.Init();
                SetDataCounter();
            }
            catch { }
        }

        private void tabProdSiteId1_SelectionChanged(object sender, EventArgs e)
        {
            if (tabProdSiteId1.CurSiteIdData == null) return;
            // Loading blocks re-entry while the grid's site list is being set, and searches are
            // ignored during that time.
            if (Loading) return;

            Loading = true;
            try
            {
                tabOrderStockMatchGrid1.CurSiteIdDataList = tabProdSiteId1.CurSiteIdDataList;
            }
            catch { }
            finally
            {
                Loading = false;
            }
        }

        public void SetDataCounter()
        {
            try
            {
                tabOrderStockMatchGrid1.RefreshCounter(() => { tabProdSiteId1.SetCount(tabOrderStockMatchGrid1.CountDataSet.Tables["tree_site_id"], "fullcode", "fullcode"); });
            }
            catch (Exception) { }
        }

        private void SearchPanel_Init()
        {
            try
            {
                SearchType_ComboBox.SelectedIndex = 0;
                SearchText.Text = "";
            }
            catch { }
        }

        private void SearchInit_Button_Click(object sender, EventArgs e)
        {
            try
            {
                Init();
            }
            catch { }
        }

        private void Search_Button_Click(object sender, EventArgs e)
        {
            if (Loading) return;


            tabOrderStockMatchGrid1.RefreshGrid();
            SetDataCounter();
        }

        private void SearchText_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (Loading) return;
                tabOrderStockMatchGrid1.RefreshGrid();
                SetDataCounter();
            }
        }

        int TotalCount;
        int ResultCount;
        DataSet ds;

        bool checkCnt()
        {
            if (Convert.ToInt32(TotalCount) == 0)
            {
                MessageBox.Show("검색된 주문건이 없습니다. 재고 미매칭된 주문이 있는지 확인해 주시기 바랍니다.");
                return false;
            }
            return true;
        }

        private void ApplyButton_Click(object sender, EventArgs e)
        {
            if (ApplyMode)
            {
                ds = new DataSet();
                ds.Tables.Add("order");

                using (m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
                {
                    // RDSel1 picks the selected orders, otherwise the whole list. The caller's
                    // query is wrapped as a subquery so that only this fixed column set reaches
                    // the worker.
                    String query = ((IPrintable)parentFrom).GetSQLByGrid(RDSel1.Checked);

                    m.FillDataSet(
                        $@"select number as __pk,site_code,site_id,wdate,state,ocode,pcode,master_code,pname,popt,popt_plus,
                                                oname,otel,ohtel,gname,gtel,ghtel,gzip,msg,gaddress,price1,wprice2,count,deliv_method,deliv_price,sender,sendno,inven_match
                                                from ({query}) as a", "order", ds, true);
                }

                // TotalCount counts every fetched row, so rows skipped below for having no master
                // code or an existing match count as error/cancel in the summary.
                TotalCount = ds.Tables["order"].Rows.Count;

                if (!checkCnt())
                    return;

                if (MessageBox.Show("규칙 적용으로 처리된 데이터는 수동매칭으로만 수정이 가능합니다.\r\n\r\n계속 진행하시겠습니까?\r\n\r\n- 미매칭된 주문건이 많을 경우, 시간이 오래걸릴 수 있습니다." +
                    "", "확인요망", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    RDSel1.Enabled = false; RDSel2.Enabled = false;
                    ApplyButton.Enabled = false;

                    progressBar1.Value = 0;
                    progressBar1.Visible = true;
                    bg1.RunWorkerAsync();
                }
            }
        }

        private void bg1_DoWork(object sender, DoWorkEventArgs e)
        {
            ResultCount = 0;
            // The bar maximum is the order count plus the three setup steps reported next, and
            // each order then adds one. With 10 orders the maximum is 13 and the last report is 3
            // + 10 = 13.
            bg1.ReportProgress(TotalCount + 3, "MAX");
            bg1.ReportProgress(1);

            using (m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
            using (m2 = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError))
            {
                // The whole rule table is loaded once and filtered in memory for each order, so
                // the row count does not add rule queries.
                string query = String.Format("select * from {0}", AppData.TB_ShopOptInven);

                DataSet invenMatchMaster = m2.GetDataSet(query, AppData.TB_ShopOptInven);
                bg1.ReportProgress(2);

                bg1.ReportProgress(3);
                int progress = 3;
                List<string> skuCheckList = new List<string>();

                foreach (var row in ds.Tables["order"].AsEnumerable().ToList())
                {
                    try
                    {
                        // Returning or continuing inside this try still runs the finally block, so
                        // every row advances the bar, including skipped, failed and cancelled
                        // ones.
                        if (bg1.CancellationPending) { e.Cancel = true; return; }

                        // Every row's RowError ends with an outcome text, and the Excel export
                        // reads these from ds.
                        row.RowError = "";
                        if (String.IsNullOrEmpty(row["master_code"].ToString()))       
                        {
                            row.RowError = "마스터코드가 매칭되지 않은 주문건입니다.";
                            continue;
                        }

                        if (Convert.ToBoolean(row["inven_match"]))
                        {
                            row.RowError = "이미 재고매칭된 주문건입니다.";
                            continue;
                        }

                        // Convert.ToString turns DBNull into an empty string, so rule comparisons
                        // treat a null column as "".
                        var rowData = row.Table.Columns.Cast<DataColumn>().ToDictionary(col => col.ColumnName, col => Convert.ToString(row.Field<object>(col.ColumnName)));

                        // Rules match only when master_code, site_code and site_id are all equal
                        // as strings.
                        var matchMasters = invenMatchMaster.Tables[0].AsEnumerable()
                            .Where(d => Convert.ToString(d["master_code"]) == Convert.ToString(rowData["master_code"]) && Convert.ToString(d["site_code"]) == Convert.ToString(rowData["site_code"]) && Convert.ToString(d["site_id"]) == Convert.ToString(rowData["site_id"]));
                                
                        // matchMasters is a deferred query, so Count() and SetSkuCode2 each
                        // evaluate it.
                        if (matchMasters.Count() == 0)
                        {
                            row.RowError = "해당 주문정보로 입력된 매칭규칙이 존재하지 않습니다.";
                        }
                        else
                        {
                            // The same skuCheckList is passed for every order, so entries added
                            // for one order remain for the following ones.
                            if (OrderStockProcess.SetSkuCode2(m, m2, rowData, matchMasters, ref skuCheckList) == false)
                                row.RowError = "매칭 실패";
                            else
                            {
                                row.RowError = "성공";
                                ResultCount++;
                            }
                        }
                    }
                    catch
                    {
                        row.RowError = "매칭 실패";
                        continue;
                    }
                    finally
                    {
                        progress++;
                        bg1.ReportProgress(progress);
                        System.Threading.Thread.Sleep(1);
                    }
                }
            }
        }

        private void bg1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // A report tagged "MAX" carries the bar maximum rather than a position, and
            // ProgressPercentage is used as a raw step count, not a percent.
            if (e.UserState as string == "MAX")
            {
                progressBar1.Minimum = 0;
                progressBar1.Maximum = e.ProgressPercentage;
            }
            else
            {
                try
                {
                    progressBar1.Value = e.ProgressPercentage;
                }
                catch (Exception) { }
            }
        }

        private void bg1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The maximum is reset so that a value of 100 always shows a full bar, whatever the
            // maximum was during the run.
            progressBar1.Maximum = 100;
            progressBar1.Value = 100;

            if (e.Cancelled)
            {
                MessageBox.Show(null, "작업이 취소되었습니다.", "작업중단", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            else if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "작업중 오류", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            else if (e.Result != null)
            {
                MessageBox.Show(Convert.ToString(e.Result), "작업중 오류", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            else
            {
                MessageBox.Show(String.Format("작업 결과 알림\r\n\r\n총 {0:N0}건 중\r\n\r\n* 성공: {1:N0}건\r\n* 오류/취소: {2:N0}건", TotalCount, ResultCount, TotalCount - ResultCount), "작업 완료", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            progressBar1.Visible = false;
            ApplyButton.Visible = false;
            ExcelDownButton.Visible = true;
        }

        private void ExcelDownButton_Click(object sender, EventArgs e)
        {
            using (var f = new TabOrderMakeStockMatchApplyExcel(ds))
            {
                // The radio texts are format strings that take the success and failure counts.
                // With no successes, the success option is disabled.
                f.RDSel1.Text = string.Format(f.RDSel1.Text, ResultCount);
                f.RDSel2.Text = string.Format(f.RDSel2.Text, TotalCount - ResultCount);

                if (ResultCount > 0)
                    f.RDSel1.Checked = true;
                else
                {
                    f.RDSel1.Enabled = false;
                    f.RDSel2.Checked = true;
                }

                f.ShowDialog(this);
            }
        }

        public void RefreshGrid()
        {
            try
            {
                tabOrderStockMatchGrid1.Refresh();
            }
            catch { }
        }

        private void RDSel1_CheckedChanged(object sender, EventArgs e)
        {
            // This handler is shared by RDSel1 and RDSel2. Setting Font to null makes the button
            // use the panel's font again.
            var f = ((C1.Win.C1InputPanel.InputRadioButton)sender);
            if (f.Checked)
            {
                f.Font = new Font("굴림", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            }
            else
                f.Font = null;
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
