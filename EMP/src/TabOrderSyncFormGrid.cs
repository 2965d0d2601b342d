using C1.Win.C1FlexGrid;
using CommonData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using EMP.Common;
using System.Threading;
using LORROLIN;

namespace EMP
{
    public partial class TabOrderSyncFormGrid : UserControl
    {
        public Control parent { get; set; }

        public event EventHandler OnAfterRefresh = (a, b) => { }; 

        public String hideHD = "auto_order|copy_order|file_order|site_code";
        public String showHD = "site_id|NickName|tool_scm";

        public DataSet _DataSet = new DataSet();

        public bool isStart = true;
        public bool sitesel2 = false;

        public DataTable tb = null;

        public List<DMall> Malls { get; set; }
        public List<DMall> doSites = new List<DMall>();

        public bool ckget = false;
        public bool ckget1 = false;
        public bool ckget2 = false;

        public bool ckget3 = false;

        public String SiteCode = "";
        public String SiteId = "";

        public Boolean payBack = false;

        public TabOrderSyncFormGrid(string site_code, string site_id)
        {
            InitializeComponent();
            SiteCode = site_code;
            SiteId = site_id;
            Init();
        }

        public void Init()
        {
            // 화면에 표시 되지 않지만, 값을 넣어줘야 하는 경우 표시되지 않는 영역에 추가

            grid.InitGrid("TabOrderSyncFormGrid", "site_id", true, true, true
                , null
                , OpenScrapOrderCopy, "site_id|NickName|RemitDate_grid|tool_copy|tool_file|tool_auto|tool_scm"
                , "site_id|NickName|tool_scm"
                , "site_code|site_code2|org_auto");

            grid.AddButtons(new BeatGridToolButton("tool_copy", "복사입력", OpenScrapOrderCopy));
            grid.AddButtons(new BeatGridToolButton("tool_file", "파일입력", OpenScrapOrderFile));
            grid.AddButtons(new BeatGridToolButton("tool_scm", "SCM접속", OpenSCMLogin));

            // 트리 구조 설정
            grid.Tree.Column = grid.Cols["site_id"].Index; // 기준이 되는 Row를 설정 합니다.
            grid.Tree.Style = TreeStyleFlags.Complete; // 그룹핑이 가능한 이미지로 표시
            grid.Tree.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            grid.DropMode = DropModeEnum.None;

            grid.AllowMerging = AllowMergingEnum.Nodes;

            grid.OnAfterRefresh += (sender, e) =>
            {
                try
                {
                
                    BeatGridUtils.SetRedraw(grid, false);

                    grid.MergedRanges.Clear();
                    grid.Subtotal(AggregateEnum.Clear);
                    // Clearing the existing subtotals first keeps repeated refreshes from stacking
                    // extra node rows. Grouping on site_code creates one node per shop above its
                    // accounts.
                    grid.Subtotal(AggregateEnum.None, 0, "site_code", "tool_scm", "{0}");
                    BeatGridUtils.SetRedraw(grid, true);
                }
                catch (Exception)
                {
                }

                // Leaves no row selected after the rebuild.
                grid.Row = -1;
            };

        }

        private void grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            var flex = sender as C1FlexGrid;
            if (e.Row < flex.Rows.Fixed || e.Col != 5) { return; }
            if (!flex.Rows[e.Row].IsNode) { return; }


            // In sitesel2 mode, node captions are left as the shop name.
            if (sitesel2) { return; }

            // Only the first account under a shop node decides that node's caption. org_auto ends
            // up true exactly when the shop supports auto collection, so a shop whose first
            // account lacks it is labelled unsupported for the whole group.
            if (flex.Rows[e.Row + 1]["org_auto"].Equals(false)) {
                flex.Rows[e.Row]["site_id"] = $"{grid.Rows[e.Row + 1]["site_code"]}(자동수집이 지원되지 않는 쇼핑몰)";
            }
        }



        public void LoadData()
        {
            try
            {
                string[] vss = new string[0];
                if (isStart)
                {
                    string f = Convert.ToString(EMPLicense.INI.ReadIni($"ORDER_SITE_{AppData.User.MemberID}_{AppData.User.UserID}", ""));
                    if (!string.IsNullOrEmpty(f)) vss = f.Split(new[] { "^" }, StringSplitOptions.RemoveEmptyEntries);
                    else vss = new string[0];
                }
                grid.DeleteGridHeader(hideHD, showHD, true);

                if (sitesel2)
                {
                    grid.Cols["site_id"].Width = 180;
                }
                else
                {
                    grid.Cols["site_id"].Width = 330;
                }

                doSites = new List<DMall>();


                Malls = AppData.User.Malls.ToList();

                _DataSet = new DataSet();
                MakeDataTable(_DataSet);

                // In payBack mode, only accounts with AutoPay or AutoPayHalf set to "1" are
                // listed.
                foreach (var itemx in Malls.Where(o => payBack ? o.AutoPay.Equals("1") || o.AutoPayHalf.Equals("1") : true).OrderBy(o => o.SiteIdRid))
                {

                    if (itemx.FreeSite == "1") { continue; }
                    if (itemx.Code.Equals("L001")) { continue; }

                    DataRow rowx = _DataSet.Tables["ScrapOrderTable"].NewRow();
                    rowx["site_code"] = itemx.Name;
                    rowx["site_code2"] = itemx.Code;
                    rowx["site_id"] = itemx.ID;
                    rowx["NickName"] = itemx.NickName;
                    rowx["auto_order"] = itemx.AutoOrder;
                    rowx["auto_pay"] = itemx.AutoPay;
                    // Outside payBack, file_order is "1" only when AutoOrderHalf is "1", and
                    // otherwise stays DBNull. copy_order copies it, so both import buttons follow
                    // the same flag.
                    rowx["file_order"] = payBack ? itemx.AutoPayHalf : itemx.AutoOrderHalf == "1" ? "1" : rowx["file_order"];
                    rowx["copy_order"] = payBack ? itemx.AutoPayHalf : rowx["file_order"];
                    // In payBack mode, accounts with AutoPayRemit "0" start with today's date, for
                    // example "2024-03-05". All other accounts start empty.
                    rowx["RemitDate_Grid"] = payBack && itemx.AutoPayRemit == "0" ? DateTime.Now.ToString("yyyy-MM-dd") : "";

                    bool chk = false;

                    string auto = payBack ? itemx.AutoPay : itemx.AutoOrder;

                    // Preselection rules: "None" in either value selects nothing. Code and ID
                    // together select that one account. Code alone selects every account of that
                    // shop. Otherwise the first load restores the saved list, and any later load
                    // checks every supported account.
                    if (auto.Equals("1") && !SiteCode.Equals("None") && !SiteId.Equals("None"))
                    {
                        if (!string.IsNullOrEmpty(SiteCode) && !string.IsNullOrEmpty(SiteId))
                        {
                            if (itemx.Code.Equals(SiteCode) && itemx.ID.Equals(SiteId)) chk = true;
                        }
                        else if (!string.IsNullOrEmpty(SiteCode) && string.IsNullOrEmpty(SiteId))
                        {
                            if (itemx.Code.Equals(SiteCode)) chk = true;
                        }
                        else if (isStart && vss.Length > 0)
                        {
                            if (vss.Contains(string.Format("{0}|{1}", itemx.Code, itemx.ID))) chk = true;
                        }
                        else chk = true;
                    }

                    // tool_auto holds the user's selection. org_auto is overwritten just below, so
                    // it ends up meaning "supports auto collection" rather than "selected".
                    rowx["tool_auto"] = rowx["org_auto"] = chk;

                    if (auto.Equals("1"))
                    {
                        rowx["org_auto"] = true;
                    }

                    _DataSet.Tables["ScrapOrderTable"].Rows.Add(rowx);

                    // In sitesel2 mode doSites stays empty. Otherwise it starts with exactly the
                    // preselected accounts.
                    if (Convert.ToBoolean(rowx["tool_auto"]) && !sitesel2)
                    {
                        doSites.Add(itemx);
                    }

                }

                // Buttons are matched by caption, so renaming a caption in Init changes which
                // column gates that button.
                grid.Buttons.ForEach(o => {
                    switch (o.Caption) {
                        case "복사입력":
                            o.AddButton(_DataSet.Tables["ScrapOrderTable"], "site_id", "copy_order", "1");
                            break;
                        case "파일입력":
                            o.AddButton(_DataSet.Tables["ScrapOrderTable"], "site_id", "file_order", "1");
                            break;
                        default:
                            o.AddButton(_DataSet.Tables["ScrapOrderTable"], "site_id");
                            break;
                    }
                });

                grid.SetDataBinding(_DataSet, "ScrapOrderTable", true);

                OnAfterRefresh(this, EventArgs.Empty);

                // Cleared so the code and ID passed to the constructor preselect only on the first
                // load.
                SiteCode = SiteId = "";
            }
            catch (Exception)
            {
            }
            // Set even when loading throws, so the saved list is read at most once.
            isStart = false;
        }

        private void MakeDataTable(DataSet _DataSet)
        {
            DataTable _DataTable = new DataTable("ScrapOrderTable");
            _DataTable.Columns.Add("site_code", typeof(string));
            _DataTable.Columns.Add("site_code2", typeof(string));
            _DataTable.Columns.Add("site_id", typeof(string));
            _DataTable.Columns.Add("NickName", typeof(string));
            _DataTable.Columns.Add("RemitDate_grid", typeof(string));
            _DataTable.Columns.Add("auto_order", typeof(string));
            _DataTable.Columns.Add("auto_pay", typeof(string));
            _DataTable.Columns.Add("copy_order", typeof(string));
            _DataTable.Columns.Add("file_order", typeof(string));
            _DataTable.Columns.Add("tool_auto", typeof(bool));
            _DataTable.Columns.Add("org_auto", typeof(bool));

            this._DataSet.Tables.Add(_DataTable);
        }

        private void grid_CellChecked(object sender, RowColEventArgs e)
        {
            if (!sitesel2)
            {
                //수집 예정 사이트 리스트에 보낼 쇼핑몰을 담는다.
                if (e.Col == 4)
                {
                    DMall mall = Malls.Where(o => o.Code.Equals(grid[e.Row, "site_code2"]) && o.ID.Equals(grid[e.Row, "site_id"])).Select(o => o).First();

                    if (payBack ? mall.AutoPay.Equals("1") : mall.AutoOrder.Equals("1"))
                    {
                        if (Convert.ToBoolean(grid[e.Row, e.Col]))
                        {
                            doSites.Add(mall);
                        }
                        else
                        {
                            doSites.Remove(mall);
                        }
                    }
                    else
                    {
                        MessageBox.Show($"{(payBack ? "정산내역" : "주문")} 자동 수집을 지원하지 않는 사이트계정입니다.");
                        // Unticks the box again, so unsupported accounts never enter doSites.
                        grid[e.Row, e.Col] = false;
                    }
                }
            }
        }

        private C1.Win.C1FlexGrid.Row CurrentRow = null;
        public bool OpenScrapOrderCopy(string any)
        {
            // The action acts on the last child row under the cursor, so a click on a shop node
            // resolves to an account row.
            CurrentRow = BeatGridUtils.GetCurrentLastChildRow(grid);
            if (CurrentRow != null)
            {
                // The copy window opens only in sitesel2 mode, and only for rows whose copy_order
                // is "1".
                if (Convert.ToString(CurrentRow["copy_order"]) != "1" || !sitesel2) { return false; }
                using (Common.TabOrderDetailCopyWindow fw = new Common.TabOrderDetailCopyWindow(CurrentRow["site_code2"].ToString(), CurrentRow["site_id"].ToString()))
                {
                    fw.parent = parent;
                    fw.payBack = payBack;
                    fw.ShowDialog();
                }

                return true;
            }
            else return false;
        }

        public bool OpenScrapOrderFile(string any)
        {
            CurrentRow = BeatGridUtils.GetCurrentLastChildRow(grid);
			if (CurrentRow != null)
			{
                // Same gate as the copy input, keyed on file_order.
                if (Convert.ToString(CurrentRow["file_order"]) != "1" || !sitesel2) { return false; }
                using (Common.TabOrderDetailFileWindow fw = new Common.TabOrderDetailFileWindow(CurrentRow["site_code2"].ToString(), CurrentRow["site_id"].ToString()))
                {
                    fw.payBack = payBack;
                    fw.ShowDialog();
                }

                return true;
            }
            else return false;
        }

        public bool OpenSCMLogin(string any)
        {
            // Runs on its own STA thread so the UI thread is not blocked. The method returns true
            // before the login has finished, and any failure is swallowed.
            Thread threadx = new Thread(() => {
                try {
                    CurrentRow = BeatGridUtils.GetCurrentLastChildRow(grid);
                    if (CurrentRow != null) {
                        AppData.StartSCM(AppData.User.Malls.Where(o => o.Code == CurrentRow["site_code2"].ToString() && o.ID == CurrentRow["site_id"].ToString()).First(), MovePageType.None, null);
                    }
                } catch { }
            });
            threadx.SetApartmentState(ApartmentState.STA);
            threadx.Start();

            return true;
        }

        private void grid_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if (payBack)
            {
                C1FlexGrid _flex = sender as C1FlexGrid;

                if (e.Row >= _flex.Rows.Fixed) {
                    if (_flex.Cols[e.Col].Name == "RemitDate_grid")
                    {
                        // The shop is looked up by code alone, so the first account with that code
                        // decides whether the date is editable.
                        if (Malls.Where(o => o.Code.Equals(_flex[e.Row, "site_code2"])).First().AutoPayRemit == "1") {
                            e.Cancel = true;
                            return;
                        }

                        if (!Convert.ToBoolean(this.grid[e.Row, "tool_auto"]))
                        {
                            MessageBox.Show("자동에 체크 후 수정하여 주시기 바랍니다.");
                            e.Cancel = true;
                            // Moves the cursor to the checkbox column, because the date becomes
                            // editable only after that box is checked.
                            _flex.Select(e.Row, 4);
                        }
                    }
                }
            }
        }

        private void grid_CellChanged(object sender, RowColEventArgs e)
        {
            if (payBack) {
                C1FlexGrid _flex = sender as C1FlexGrid;

                if (e.Row >= _flex.Rows.Fixed)
                {
                    if (_flex.Cols[e.Col].Name == "RemitDate_grid")
                    {
                        if (Malls.Where(o => o.Code.Equals(_flex[e.Row, "site_code2"])).First().AutoPayRemit != "1") {
                            bool chk = Convert.ToBoolean(this.grid[e.Row, "tool_auto"]);
                            string site_code2 = Convert.ToString(grid[e.Row, "site_code2"]);
                            string site_id = Convert.ToString(grid[e.Row, "site_id"]);

                            // The edited date is kept in dummy1 of the matching entry in doSites,
                            // so it travels with the selection list. It is stored only while the
                            // row is checked.
                            DMall m = doSites.Where(o => o.Code == site_code2 && o.ID == site_id).FirstOrDefault();
                            if (chk && m != null)
                            {
                                string s1 = Convert.ToString(grid[e.Row, "RemitDate_grid"]);
                                m.dummy1 = s1;
                            }                            
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 설정한 체크리스트 정보 저장
        /// </summary>
        public void SetSiteList(bool save)
        {
            // The saved selection is kept per member and per user.
            var site = $"ORDER_SITE_{AppData.User.MemberID}_{AppData.User.UserID}";

            try
            {                
                    // Stored as "Code|ID" pairs joined by "^", the same form that LoadData splits
                    // and matches. For example, two accounts give "S01|a^S02|b". Passing false
                    // stores an empty value, so the next first load falls through to checking
                    // every supported account.
                    if (save) EMPLicense.INI.WriteIni(site, string.Join("^", doSites.Select(o => $"{o.Code}|{o.ID}").ToArray()));
                else EMPLicense.INI.WriteIni(site, "");         
            }
            catch
            {

            }
        }
    }
}
