/*
 * Runs a barcode-driven receiving screen for orders. The constructor builds the three grids, the
 * preview pane and a sound for each scan outcome, and Load fills the search toolbar before the
 * first grid refresh. A scan from the barcode box goes to AldalixGridMove. It looks the order up
 * by number, updates the DataRow's received count and state, passes the row to aldalix_grid and
 * the main grid, and asks aldalix_grid2 to search by the row's group key. The shared Loading flag
 * makes doSearch skip refreshes while the toolbar is being filled or a refresh is running.
 */
namespace EMP
{
    using C1.Win.C1Ribbon;
    using CommonData;
    using CommonLib;
    using EMP.TOrder;
    using EMP.TOrder.Aldalix;
    using System;
    using System.Data;
    using System.Linq;
    using System.Media;
    using System.Windows.Forms;

    public partial class TabOrderAldalixList : C1RibbonForm
    {
        /// <summary>
        /// While true, doSearch does nothing. InitSearchToolBar and doSearch set it and reset it
        /// themselves, so after Load it is false.
        /// </summary>
        public bool Loading;
        public OrderState SearchNowState;
        public bool SearchNowStateAll = true;
        /// <summary>
        /// A non-empty array makes the next InitSearchToolBar start the date range at SearchDate
        /// instead of today, then clears the array, so this applies only once.
        /// </summary>
        public string[] MultiSearchCodes = new string[0];

        public TabOrderAldalixList()
        {
            // In design mode the constructor returns before InitializeComponent, so no controls,
            // grids or sounds are built.
            if (this.DesignMode)
            {
                return;
            }
            this.InitializeComponent();
            // site_code is "686" only when the program version string equals "EMP START";
            // otherwise it keeps its "B956" default. InitSearchToolBar uses it as a suffix filter.
            if (AppData.User.ProgramVersion == "EMP START")
                this.site_code = "686";
            // The comma-separated setting becomes the list of order columns used for the group
            // key. For example, "a,b" gives two columns, a and b.
            this.groupKey = AppData.AldalixGroupKey.Split(',');
            // The grids are created in code and docked into the split panels: grid in the upper
            // panel, aldalix_grid on the left below it and aldalix_grid2 on the right.
            this.grid = new EMP.TabOrderAldalixListGrid(this);
            this.grid.Parent = this.splitContainer2.Panel1;
            this.grid.Dock = DockStyle.Fill;
            this.tabOrderDetailPreview1 = new EMP.TOrder.TabOrderDetailPreview();
            this.tabOrderDetailPreview1.Parent = this.c1DockingTabPage1;
            this.tabOrderDetailPreview1.Dock = DockStyle.Fill;
            this.tabOrderDetailPreview1.CheckUI(false);
            this.aldalix_grid = new EMP.TabOrderAldalixListGrid2(this);
            this.aldalix_grid.Parent = this.splitContainer5.Panel1;
            this.aldalix_grid.Dock = DockStyle.Fill;
            this.aldalix_grid2 = new EMP.TabOrderAldalixListGrid3(this);
            this.aldalix_grid2.Parent = this.splitContainer5.Panel2;
            this.aldalix_grid2.Dock = DockStyle.Fill;
            // Each of the ten BarcodeScanResultType values gets a player for a wav file under the
            // running path's Sound folder. Lookups through sd elsewhere therefore always find a
            // key.
            this.sd = new System.Collections.Generic.Dictionary<BarcodeScanResultType, SoundPlayer>();
            this.sd.Add(BarcodeScanResultType.이미존재, new SoundPlayer($@"{AppData.RunningPath}\Sound\already.wav"));
            this.sd.Add(BarcodeScanResultType.취소, new SoundPlayer($@"{AppData.RunningPath}\Sound\cancel.wav"));
            this.sd.Add(BarcodeScanResultType.변경, new SoundPlayer($@"{AppData.RunningPath}\Sound\change.wav"));
            this.sd.Add(BarcodeScanResultType.오류, new SoundPlayer($@"{AppData.RunningPath}\Sound\error.wav"));
            this.sd.Add(BarcodeScanResultType.기타, new SoundPlayer($@"{AppData.RunningPath}\Sound\etc.wav"));
            this.sd.Add(BarcodeScanResultType.결과없음, new SoundPlayer($@"{AppData.RunningPath}\Sound\noresult.wav"));
            this.sd.Add(BarcodeScanResultType.정상, new SoundPlayer($@"{AppData.RunningPath}\Sound\normal.wav"));
            this.sd.Add(BarcodeScanResultType.보류, new SoundPlayer($@"{AppData.RunningPath}\Sound\ready.wav"));
            this.sd.Add(BarcodeScanResultType.스캔준비완료, new SoundPlayer($@"{AppData.RunningPath}\Sound\welcome.wav"));
            this.sd.Add(BarcodeScanResultType.출고완료, new SoundPlayer($@"{AppData.RunningPath}\Sound\ok.wav"));
        }
        private BeatMysql _m;
        /// <summary>
        /// Creates the BeatMysql connection on first use and reuses it afterwards. If construction
        /// throws, null is returned and _m stays null, so the next access tries again.
        /// </summary>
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
                catch
                {
                }
                return null;
            }
        }
        /// <summary>
        /// Read only when MultiSearchCodes is non-empty, as the start of the search range.
        /// </summary>
        public DateTime SearchDate { get; set; }
        private string[] groupKey = new string[0];

        public enum BarcodeScanResultType { 이미존재, 취소, 변경, 오류, 기타, 결과없음, 정상, 보류, 스캔준비완료, 출고완료 }
        private System.Collections.Generic.Dictionary<BarcodeScanResultType, SoundPlayer> sd;
        /// <summary>
        /// Matched as a suffix, both against mall codes from the user's mall list and through the
        /// SQL pattern LIKE '%site_code'.
        /// </summary>
        private string site_code = "B956";
        #region 폼로드
        private void TabOrderAldalixList_Load(object sender, EventArgs e)
        {
            AppData.SetFullHeight(this, false, 50);
            // Loading is set before Init. InitSearchToolBar's finally block clears it again, so
            // searches work once Load ends.
            this.Loading = true;
            this.Init();
            this.OrderBarcode.TextBox.Focus();
            // The barcode box gets focus and the ready sound plays, so scanning can start right
            // away.
            this.sd[BarcodeScanResultType.스캔준비완료].Play();
        }
        #endregion 폼로드

        public void Init()
        {
            // Any failure in toolbar setup or the first refresh is swallowed, and the form still
            // opens.
            try
            {
                this.InitSearchToolBar();
                this.RefreshGrid();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 조회
        /// </summary>
        public void doSearch()
        {
            if (this.Loading)
            {
                return;
            }
            // The flag stays raised for the whole refresh, so a second search requested during it
            // is dropped.
            this.Loading = true;
            this.RefreshGrid();
            this.Loading = false;
        }

        public void InitSearchToolBar()
        {
            try
            {
                this.Loading = true;

                // Index 0 is the "모두" entry from the designer. RefreshGrid reads
                // rbShop.SelectedItem.Text, so a selection must exist.
                this.rbShop.SelectedIndex = 0;
                if (MultiSearchCodes.Length > 0)
                {
                    this.OrderSdate.Value = this.SearchDate;
                    this.OrderEdate.Value = DateTime.Now;
                    this.ribbonToggleButton11.Pressed = false;
                    this.MultiSearchCodes = new string[0];
                }
                else
                {
                    this.OrderSdate.Value = DateTime.Now;
                    this.OrderEdate.Value = DateTime.Now;
                    this.ribbonToggleButton11.Pressed = true;
                }
                this.OrderDateFlag.SelectedIndex = 0;

                C1.Win.C1Ribbon.RibbonButton rb = new RibbonButton();

                // Each entry is split on '|' into a site code and an id. It is added only when
                // both parts are non-empty and the code ends with site_code. An entry without '|'
                // throws at d[1], and the catch then skips the remaining setup.
                foreach (string mall in AppData.User.usingMalls)
                {
                    string[] d = mall.Split('|');
                    if ((!string.IsNullOrEmpty(d[0]) && !string.IsNullOrEmpty(d[1])) && d[0].EndsWith(this.site_code))
                    {
                        rb = new RibbonButton();
                        rb.Tag = mall;
                        rb.Text = d[1] + "(" + AppData.GetSiteNickName(d[0], d[1]) + ")";
                        rb.Name = $@"rbShop_{d[1]}";
                        this.rbShop.Items.Add(rb);
                    }
                }

                // Selects the distinct non-empty misc9 values, sorted, from orders whose site_code
                // ends with site_code. Each value becomes a shop-code choice with itself as Tag
                // and Text.
                string sql = string.Format("select {0} from {1} where site_code like '%{2}' and {0}!='' group by {0} order by {0}", "misc9", AppData.TB_Order, this.site_code);

                m.GetDataSet(sql, AppData.TB_Order).Tables[AppData.TB_Order].AsEnumerable().ToList().ForEach(o =>
                {
                    rb = new RibbonButton();
                    rb.Tag = o["misc9"].ToString();
                    rb.Text = o["misc9"].ToString();
                    rb.Name = $"rbShopCode_{o["misc9"]}";
                    this.rbShopCode.Items.Add(rb);
                });

                // The main grid is reset to descending pnumber order on page 1 before any refresh
                // runs.
                this.grid.SetSort("pnumber", SortOrder.Descending, true);
                this.grid.SetPage(1);
            }
            catch (Exception)
            {
            }
            finally
            {
                // Loading is cleared even when setup fails, so later searches are not blocked.
                this.Loading = false;
            }
        }

        public void RefreshGrid()
        {
            // The current aldalix_grid contents are saved before the main grid reloads.
            this.aldalix_grid.SaveGrid();
            // The summary labels echo the current criteria. With no shop code selected, the label
            // reads "모두".
            this.lbSdate.Text = this.OrderSdate.Value.ToString("yyyy-MM-dd");
            this.lbEdate.Text = this.OrderEdate.Value.ToString("yyyy-MM-dd");
            this.lbShop.Text = rbShop.SelectedItem.Text;
            this.lbShopCode.Text = (rbShopCode.SelectedItem == null) ? "모두" : rbShopCode.SelectedItem.Text;
            grid.RefreshGrid();
        }
        /// <summary>
        /// Loads the order with the given key into the preview pane asynchronously, using
        /// tabOrderCS1.
        /// </summary>
        public void SelectOrder(int CurrentPK)
        {
            this.tabOrderDetailPreview1.LoadDataAsync(this.tabOrderCS1, CurrentPK);
        }

        #region ToolBar

        private void OrderSearchBT_Click(object sender, EventArgs e)
        {
            this.doSearch();
        }

        /// <summary>
        /// InitSearchToolBar leaves Loading false, so the doSearch that follows runs.
        /// </summary>
        private void OrderSearchInitBT_Click(object sender, EventArgs e)
        {
            this.InitSearchToolBar();
            this.doSearch();
        }
        /// <summary>
        /// Each quick-range button's Tag holds a day offset. For example, "-30" sets the start to
        /// now minus 30 days and the end to now. A Tag that is not numeric leaves the offset at 0,
        /// which gives today only.
        /// </summary>
        public void ClickOrderDateQBT(object sender, EventArgs e)
        {
            try
            {
                C1.Win.C1Ribbon.RibbonToggleButton qs = sender as C1.Win.C1Ribbon.RibbonToggleButton;
                int AddDays = 0;
                try
                {
                    AddDays = Convert.ToInt32(qs.Tag);
                }
                catch (Exception) { }
                DateTime FromDate = DateTime.Now.AddDays((AddDays));
                DateTime ToDate = DateTime.Now;

                this.OrderSdate.Value = FromDate;
                this.OrderEdate.Value = ToDate;
                doSearch();
            }
            catch (Exception)
            {
            }
        }
        #endregion ToolBar

        /// <summary>
        /// Closing clears this form's grid and refreshes the main form's order tab.
        /// </summary>
        private void TabOrderAldalixList_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.grid.clear();
            Program.mf.tabOrder1.RefreshGrid();
        }

        private void OrderBarcodeScan_Click(object sender, EventArgs e)
        {
            this.AldalixGridMove();
        }

        private void OrderBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter or Space finishes a scan. Suppressing the key keeps it out of the combo box
            // text.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Space)
            {
                e.SuppressKeyPress = true;
                this.AldalixGridMove();
            }
        }
        public void AldalixGridMove()
        {
            try
            {
                // Text that is empty after trimming is ignored. The finally block still returns
                // focus to the box.
                string number = this.OrderBarcode.Text.Trim();
                if (string.IsNullOrEmpty(number))
                {
                    return;
                }

                // The scanned number is remembered in the combo's drop-down, with no duplicates.
                if (this.OrderBarcode.Items.IndexOf(number) == -1)
                {
                    this.OrderBarcode.Items.Add(number);
                }

                // The input is cleared and aldalix_grid2 is reset before the lookup, so a failed
                // scan leaves that grid empty.
                this.OrderBarcode.Text = "";
                this.aldalix_grid2.Init();
                DataRow dr;
                int idx = 0;
                DataSet ds = new DataSet();
                string result = "";
                string state = "";
                int before_count = 0;
                // A checked rcState2 means 출고확정 mode. It decides both the already-done test and
                // the final state promotion.
                bool state2 = rcState2.Checked;

                // A number scanned again has its earlier row taken out of aldalix_grid first, so the
                // re-added row is the only one for that number. Only indices above zero are
                // removed.
                if ((idx = this.aldalix_grid.SearchRow(number)) > 0)
                {
                    this.aldalix_grid.RemoveRow(idx);
                }

                using (var os = new DataSet())
                {
                    // The number is escaped with MySqlHelper.EscapeString before it goes inside
                    // the quoted filter.
                    string safeNumber = MySql.Data.MySqlClient.MySqlHelper.EscapeString(number);
                    m.FillDataSet(grid.GetOrderSQLQuery(SQLSelectType.페이징, "", $"number='{safeNumber}'", ""), AppData.TB_Order, os, true);
                    // site_name is added before cloning, so ds has the same columns and
                    // dr.ItemArray fits its table.
                    os.Tables[AppData.TB_Order].Columns.Add("site_name", typeof(string));
                    ds = os.Clone();

                    if (os.Tables[AppData.TB_Order].AsEnumerable().ToList().Count > 0)
                    {
                        // When several orders match the number, only the first returned row is
                        // used.
                        dr = os.Tables[AppData.TB_Order].AsEnumerable().ToList()[0];
                        // Convert.ToInt16 throws on counts above 32767 or on non-numeric values.
                        // The outer catch then ends the scan with an error log line and sound.
                        before_count = Convert.ToInt16(dr["aldalix_count"]);
                        state = Convert.ToString(dr["aldalix_state"]);
                        // For example, site_id X with nickname N gives "X(N)".
                        dr["site_name"] = $"{dr["site_id"]}({AppData.GetSiteNickName(dr["site_code"].ToString(), dr["site_id"].ToString())})";
                        // Only these five order states are processed. Any other state logs an
                        // error line and plays the error sound.
                        if (Convert.ToString(dr["state"]) == "신규주문" || Convert.ToString(dr["state"]) == "송장출력" || Convert.ToString(dr["state"]) == "송장입력" || Convert.ToString(dr["state"]) == "출고" || Convert.ToString(dr["state"]) == "보류")
                        {
                            //입고처리

                            if (rcState3.Checked)
                            {
                                // In 송장출력 mode the received count is set to the full order count
                                // with no quantity dialog, and aldalix_state is left as it was.
                                dr["aldalix_state"] = dr["aldalix_state"];
                                dr["aldalix_count"] = dr["count"];
                            }
                            else
                            {
                                // The order counts as already received when aldalix_count equals
                                // count and its stored state matches the mode. That is 출고가능
                                // without rcState2 and 출고확정 with it. The row is still re-added
                                // below, with the 이미존재 sound.
                                if (Convert.ToInt16(dr["count"]).Equals(Convert.ToInt16(dr["aldalix_count"]))
                                    && ((!state2 && Convert.ToString(dr["aldalix_state"]).Equals("출고가능")) || (state2 && Convert.ToString(dr["aldalix_state"]).Equals("출고확정"))))
                                {
                                    dr["aldalix_state"] = "출고가능";
                                    dr["aldalix_count"] = dr["count"];
                                    result = $"DB번호({dr["number"]})의 주문건은 이미 입고 완료된 주문건입니다. {dr["pname"]} / {dr["popt"]} 수량:{dr["count"]}개";
                                    this.sd[BarcodeScanResultType.이미존재].Play();
                                }
                                else if (Convert.ToInt16(dr["count"]) == 1)
                                {
                                    dr["aldalix_count"] = 1;
                                    dr["aldalix_state"] = "출고가능";
                                    result = $"DB번호({dr["number"]})의 주문건의 입고수량({before_count}->{dr["aldalix_count"]}), 입고상태({state}->{dr["aldalix_state"]})가 변경되었습니다. {dr["pname"]} / {dr["popt"]} 수량:{dr["count"]}개";
                                    this.sd[BarcodeScanResultType.정상].Play();
                                }
                                else if (Convert.ToInt16(dr["count"]) > 1)
                                {
                                    // aldalix_count is preset to 1 before the dialog. The choices
                                    // run from count down to 0 with index 0 selected. For example,
                                    // count 3 gives 3, 2, 1, 0 with 3 preselected.
                                    dr["aldalix_count"] = 1;
                                    try
                                    {
                                        using (TabOrderAldalixCountForm aldalix_count = new TabOrderAldalixCountForm(this))
                                        {
                                            aldalix_count.StartPosition = FormStartPosition.CenterParent;
                                            aldalix_count.MinimizeBox = false;
                                            aldalix_count.MaximizeBox = false;
                                            aldalix_count.SizeGripStyle = SizeGripStyle.Hide;
                                            aldalix_count.FormBorderStyle = FormBorderStyle.FixedDialog;
                                            aldalix_count.lbNumber.Text = number;
                                            aldalix_count.lbPname.Text = Convert.ToString(dr["pname"]);
                                            aldalix_count.lbPopt.Text = Convert.ToString(dr["popt"]);
                                            aldalix_count.lbCount.Text = Convert.ToString(dr["count"]);
                                            for (int i = Convert.ToInt16(dr["count"]); i >= 0; i--)
                                            {
                                                aldalix_count.cbCount.Items.Add(i);
                                            }

                                            aldalix_count.cbCount.SelectedIndex = 0;
                                            aldalix_count.grid = this.grid;
                                            aldalix_count.aldalix_grid = this.aldalix_grid;
                                            // The dialog is handed the same DataRow, so any change
                                            // it makes to aldalix_count is read by the state rules
                                            // after ShowDialog returns.
                                            aldalix_count.dr = dr;
                                            aldalix_count.Save.Focus();
                                            aldalix_count.ShowDialog(this);
                                        }
                                    }
                                    catch
                                    {

                                    }
                                    // Example with count 3: aldalix_count 3 gives 출고가능, 2 or 1 gives
                                    // 부분출고, and 0 gives 미출고.
                                    if (Convert.ToInt16(dr["count"]) == Convert.ToInt16(dr["aldalix_count"]))
                                    {
                                        dr["aldalix_state"] = "출고가능";
                                    }
                                    else if (Convert.ToInt16(dr["aldalix_count"]) > 0 && Convert.ToInt16(dr["count"]) > Convert.ToInt16(dr["aldalix_count"]))
                                    {
                                        dr["aldalix_state"] = "부분출고";
                                    }
                                    else
                                    {
                                        dr["aldalix_state"] = "미출고";
                                    }
                                    result = $"DB번호({dr["number"]})의 주문건의 입고수량({before_count}->{dr["aldalix_count"]}), 입고상태({state}->{dr["aldalix_state"]})가 변경되었습니다. {dr["pname"]} / {dr["popt"]} 수량:{dr["count"]}개";
                                    this.sd[BarcodeScanResultType.정상].Play();
                                }
                                else
                                {
                                    // A count of 0 or below plays the error sound, shows a message
                                    // box and returns. No log line is written and the row is not
                                    // added to the grids.
                                    result = $"DB번호({dr["number"]})의 주문건의 수량({dr["count"]})이 정상적이지 않습니다. 해당 주문건을 다시 확인해 주시기 바랍니다.";
                                    this.sd[BarcodeScanResultType.오류].Play();
                                    MessageBox.Show(result);
                                    return;
                                }
                            }

                            // In 출고확정 mode a row that ended as 출고가능 is promoted. This also applies
                            // after the 송장출력 branch.
                            if (state2 && Convert.ToString(dr["aldalix_state"]).Equals("출고가능"))
                                dr["aldalix_state"] = "출고확정";

                            ds.Tables[AppData.TB_Order].Rows.Add(dr.ItemArray);
                            ds.AcceptChanges();
                            // The second argument is true whenever 출고가능 mode is not checked.
                            this.aldalix_grid.AddGrid(dr, !rcState1.Checked);
                            // The main grid's count for this number is updated to the new received
                            // count.
                            this.grid.UpdateCount(number, Convert.ToInt16(dr["aldalix_count"]));

                            // The key joins this order's values for the columns listed in
                            // AppData.AldalixGroupKey. For example, the keys "a,b" with values X and
                            // Y give "X|Y".
                            string group_key = string.Join("|", groupKey.Select(o => Convert.ToString(dr[o])).ToArray());
                            // The total from aldalix_grid is passed with the group key to
                            // aldalix_grid2's search.
                            var t_count = aldalix_grid.GetAldalixCount();
                            this.aldalix_grid2.SearchOrder(group_key, t_count);

                        }
                        else
                        {
                            result = $"해당 바코드({number})의 주문상태가 [{dr["state"]}]로 입고관리 대상이 아닙니다.";
                            this.sd[BarcodeScanResultType.오류].Play();
                        }
                    }
                    else
                    {
                        result = $"해당 바코드({number})의 주문건이 검색되지 않습니다.";
                        this.sd[BarcodeScanResultType.결과없음].Play();
                    }

                    // Paths that reach here write one log line and scroll the log to its end.
                    this.rtbAldalixLog.AppendText(result + "\n");
                    this.rtbAldalixLog.ScrollToCaret();
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the scan with a log line and the error sound. The Play call
                // is wrapped so that a sound failure cannot escape the handler.
                this.rtbAldalixLog.AppendText($"바코드 처리 중 오류가 발생했습니다. {ex.Message}\n");
                this.rtbAldalixLog.ScrollToCaret();
                try { this.sd[BarcodeScanResultType.오류].Play(); } catch { }
            }
            finally
            {
                // Focus always returns to the barcode box, including after early returns, so the
                // next scan can follow.
                this.OrderBarcode.TextBox.Focus();
            }
        }
        #region 콘텍스트 메뉴 이벤트
        private void rcState_Click(object sender, EventArgs e)
        {
            RibbonCheckBox ribbon = sender as RibbonCheckBox;
            // The three check boxes act as one exclusive choice. Clicking the box that is already
            // checked keeps it checked.
            this.rcState1.Checked = ribbon.Name == "rcState1";
            this.rcState2.Checked = ribbon.Name == "rcState2";
            this.rcState3.Checked = ribbon.Name == "rcState3";
            // btDH2 shows only in 송장출력 mode, and toolStripButton7 shows in the other two modes.
            this.aldalix_grid.btDH2.Visible = ribbon.Name == "rcState3";
            this.aldalix_grid.toolStripButton7.Visible = ribbon.Name != "rcState3";
            doSearch();
        }
        #endregion
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Disposal goes through the m property, so a connection that was never used is
                // created here and then disposed. Any exception during disposal is swallowed.
                if (m != null) m.Dispose();
                if (disposing && (components != null))
                    components.Dispose();

                base.Dispose(disposing);
            }
            catch { }
        }
        #endregion Dispose
    }
}
