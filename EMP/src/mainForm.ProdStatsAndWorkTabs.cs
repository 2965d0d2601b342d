using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CommonData;
using MoreLinq;
using C1.Win.C1Ribbon;
using C1.Win.C1Command;
using CommonLib;
using EMP.Common.Excel;

namespace EMP
{
    public partial class mainForm
    {
        #region 상품 관리

        #region SearchPanel 관련

        /// <summary>
        /// 상품 SearchBox DoSearch 실행
        /// </summary>
        private void ProdPanelDoSearch(object sender, EventArgs e)
        {
            try
            {
                // A null sender never runs a search. That is why the Enter key and the top search
                // button pass ribbonButton25 as the sender.
                if (sender == null) return;
                // When one of these combos loses its selection it raises a change, but that change
                // must not start a search.
                if (sender.Equals(ProdWidFlag) && ProdWidFlag.SelectedItem == null) return;
                if (sender.Equals(ProdCustomerFlag) && ProdCustomerFlag.SelectedItem == null) return;

                if (tabProd1 != null)
                {
                    // Skips the search while the product tab is still loading.
                    if (tabProd1.Loading) return;

                    // The date range must have both ends or neither. The empty end gets focus so
                    // the user can fill it in.
                    if (!string.IsNullOrEmpty(ProdSdate.Text) && string.IsNullOrEmpty(ProdEdate.Text))
                    {
                        MessageBox.Show("상품 검색 종료일을 입력하여 주시기 바랍니다.", "확인");
                        ProdEdate.TextBox.Focus();
                        return;
                    }
                    else if (!string.IsNullOrEmpty(ProdEdate.Text) && string.IsNullOrEmpty(ProdSdate.Text))
                    {
                        MessageBox.Show("상품 검색 시작일을 입력하여 주시기 바랍니다.", "확인");
                        ProdSdate.TextBox.Focus();
                        return;
                    }

                    if (!string.IsNullOrEmpty(ProdKeyword.Text.ToString()))
                    {
                        // Flags a keyword made only of digits and at most 10 bytes long, such as
                        // "1234567890". Digits take one byte each, so this means 1 to 10 digits.
                        // The user is warned that such a search is imprecise but may still go
                        // ahead.
                        if (Encoding.Default.GetBytes(ProdKeyword.Text.ToString()).Length < 11 && string.IsNullOrEmpty(System.Text.RegularExpressions.Regex.Replace(ProdKeyword.Text.ToString(), @"[0-9]", "")))
                        {
                            // If the user declines the warning, the keyword is cleared and no
                            // search runs.
                            if (!AppData.DoConfirm
                                ($"현재 입력하신 키워드는 검색 결과는 표시되지만\r\n검색어가 숫자로만 10자 이하로 구성되어있어 정확한 검색이 될 수 없습니다.\r\n검색어 길이를 늘리시거나 검색대상 범위를 명확시 지정하여 주십시오.\r\n\r\n이 내용을 확인하셨습니까?",
                                    "키워드 검색", "blue_SKBC", true))
                            {
                                ProdKeyword.Text = "";
                                return;
                            }
                        }
                        if (((RibbonItem)ProdSearchType.SelectedItem).Tag.Equals("and") || ((RibbonItem)ProdSearchType.SelectedItem).Tag.Equals("or"))
                        {
                            // AND/OR searches allow at most 100 terms for the BigSeller level and
                            // 1000 for everyone else. Terms are counted by splitting on single
                            // spaces, so "a  b" counts as 3 terms.
                            if (ProdKeyword.Text.Trim().Split(' ').Length > (AppData.User.ProgramLevel == "BigSeller" ? 100 : 1000))
                            {
                                MessageBox.Show(string.Format("AND 검색 및 OR 검색시 최대 검색어는 {0:N0}개 입니다. \n\n{0:N0}개 이하로 검색해 주십시오.",
                                    AppData.User.ProgramLevel == "BigSeller" ? 100 : 1000));
                                return;
                            }
                        }

                        //검색기록 추가
                        EMPLicense.INI.AddStringsIni("VelnoVelKeywordHistory", ProdKeyword.Text.Trim(), 30);
                        SetKeywordAutoComplete(ProdKeyword, "VelnoVelKeywordHistory");
                    }

                    tabProd1.doSearch();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// CheckToogleBox Click DoSearch 실행
        /// </summary>
        public void ClickProdStateBT(object sender, EventArgs e)
        {
            try
            {
                var tbs = ProdStatePanel.Items.Cast<RibbonItem>().Where(o => (o is RibbonToggleButton)).ToList();
                RibbonToggleButton o_tb = sender as RibbonToggleButton;
                string code = Convert.ToString(o_tb.Tag);

                // An "all" tag or an empty tag clears the state filter down to the single
                // ProdState.all entry and releases every other state toggle.
                if (code.Equals("all") || string.IsNullOrEmpty(code))
                {
                    tabProd1.SearchNowStateAll = true;
                    tabProd1.SearchNowState = new List<ProdState>();
                    tabProd1.SearchNowState.Add(ProdState.all);

                    tbs.Where(o => o.Name != o_tb.Name).ToList().ForEach(o => (o as RibbonToggleButton).Pressed = false);
                }
                else
                {
                    tabProd1.SearchNowStateAll = false;
                    tabProd1.SearchNowState = new List<ProdState>();

                    //Ctrl 버튼 누른 상태에서 클릭했을때 (다중선택)
                    if (ModifierKeys == Keys.Control)
                    {
                        // The "all" button is released so it is never pressed together with
                        // specific states.
                        P전체보기.Pressed = false;
                        // The state list is rebuilt from every toggle that is pressed now. If a
                        // Ctrl-click leaves none pressed, SearchNowState stays empty while
                        // SearchNowStateAll is false.
                        tbs.Where(o => (o as RibbonToggleButton).Pressed).ToList().ForEach(o =>
                        {
                            var tag = Convert.ToString((o as RibbonToggleButton).Tag);
                            tabProd1.SearchNowState.Add((ProdState)CommonData.AppUtils.getEnum(typeof(ProdState), tag));
                        });
                    }
                    else
                    {
                        tbs.Where(o => o.Name != o_tb.Name).ToList().ForEach(o => (o as RibbonToggleButton).Pressed = false);
                        tabProd1.SearchNowState.Add((ProdState)CommonData.AppUtils.getEnum(typeof(ProdState), code));
                    }
                }
                ProdPanelDoSearch(sender, e);
            }
            catch (Exception oe)
            {
                Program.bugsnag.Notify(oe);
            }
        }

        /// <summary>
        /// 날짜검색 Toogle 버튼 클릭 DoSearch 실행
        /// </summary>
        public void ClickProdDateQBT(object sender, EventArgs e)
        {
            try
            {
                RibbonToggleButton o_tb = sender as RibbonToggleButton;
                int addDays = 0;
                try
                {
                    // The toggle's Tag holds a day offset. A missing or non-numeric Tag gives 0,
                    // so the range is today to today.
                    addDays = Convert.ToInt32(o_tb.Tag);
                }
                catch (Exception oe) { }

                DateTime dt1 = DateTime.Now.AddDays(addDays);
                DateTime dt2 = DateTime.Now;
                // An offset of -1 sets both ends to yesterday, a single day. Any other offset
                // spans from that day up to now. For example, -7 gives 7 days ago through now.
                if (addDays == -1) dt2 = dt1;

                ProdSdate.Value = dt1;
                ProdEdate.Value = dt2;
                ProdPanelDoSearch(sender, e);
            }
            catch (Exception oe) { }
        }

        /// <summary>
        /// 상품 키워드 Keydown 이벤트 DoSearch 실행
        /// </summary>
        private void ProdKeyword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                ProdPanelDoSearch(ribbonButton25, null);
        }

        /// <summary>
        /// 상품 키워드 포커스 실행
        /// </summary>
        public void ProdKeywordFocus()
        {
            try
            {
                // An empty keyword box neither takes focus nor gets its text selected.
                if (ProdKeyword.TextBox.TextLength > 0)
                {
                    ProdKeyword.TextBox.SelectAll();
                    ProdKeyword.TextBox.Focus();
                }
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// 추가 버튼 클릭 이벤트
        /// </summary>
        private void BTAddProd_Click(object sender, EventArgs e)
        {
            try
            {
                // The 공급처 level opens the Excel slave form with no payment check. Other levels
                // must pass CheckUserPayType first.
                if (AppData.User.AMPUserLevel == "공급처")
                {
                    var frm = new EMP.Common.Excel.TabProdExcelSlaveForm
                    {
                        parent = this,
                        StartPosition = FormStartPosition.CenterScreen,
                        Owner = Program.mf
                    };
                    frm.Show();
                }
                else
                {
                    //판매자 등록인 경우
                    if (!CheckUserPayType(false, 1.1)) return;

                    var frm = new TabProdAddMode
                    {
                        StartPosition = FormStartPosition.CenterScreen,
                        Owner = this
                    };
                    frm.Show();
                }
            }
            catch { }
        }

        /// <summary>
        /// 상단검색 버튼 클릭 이벤트
        /// </summary>
        private void ribbonButton1_Click(object sender, EventArgs e)
        {
            ProdPanelDoSearch(ribbonButton25, null);
        }

        /// <summary>
        /// 상품 리스트 초기화 버튼 클릭 이벤트
        /// </summary>
        public void SearchInitBT_Click(object sender, EventArgs e)
        {
            try
            {
                tabProd1.InitSearchToolBar();
                SearchInitUI();
            }
            catch (Exception oe) { }
        }

        /// <summary>
        /// 세트그룹관리 버튼 클릭 이벤트
        /// </summary>
        private void ribbonButton241_Click(object sender, EventArgs e)
        {
            try
            {
                var frm = new TabProdSetManager
                {
                    StartPosition = FormStartPosition.CenterScreen
                };
                frm.Show();
            }
            catch
            {
                MessageBox.Show($"세트관리 창을 열수 없습니다. 지속적으로 발생 시 {Program.a.ss}를 다시 시작하여 주십시오.", "오류");
            }
        }

        /// <summary>
        /// 세트 갯수 표시 대상 토글버튼 갯수 표시
        /// </summary>
        /// <param name="tb">세트타입 or 세트구분 지원</param>
        /// <param name="key_field">DataTable 키 필드명</param>
        /// <param name="clear">전체 clear 여부</param>
        public void ProdSetStateCount(DataTable tb, string key_field, bool clear)
        {
            try
            {
                foreach (var bt in ProdStatePanel.Items.OfType<RibbonToggleButton>())
                {
                    // With clear set, every state toggle's text is blanked and no counts are read
                    // from tb.
                    if (clear)
                    {
                        bt.Text = "";
                        continue;
                    }

                    // The "all" toggle shows the sum of "cnt" over every row. For example, rows
                    // with cnt 3 and 5 show "(8)".
                    if (bt.Tag.Equals("all"))
                    {
                        bt.Text = string.Format("({0:N0})",
                        tb.AsEnumerable().Sum(o => Convert.ToInt32(o["cnt"])));
                    }
                    else
                    {
                        // A toggle matches rows whose key_field value equals its Tag when both are
                        // compared as strings. Only the first match's cnt is shown.
                        var rows = tb.AsEnumerable().Where(row => Convert.ToString(bt.Tag).Equals(Convert.ToString(row[key_field])));
                        if (rows.Count() > 0)
                        {
                            bt.Text = string.Format("({0:N0})", rows.First()["cnt"]);
                            bt.ForeColorInner = Color.Red;
                        }
                        else
                        {
                            // A state with no rows shows "(0)" with transparent inner text color.
                            // A state with rows shows red.
                            bt.Text = "(0)";
                            bt.ForeColorInner = Color.Transparent;
                        }
                    }
                }
            } catch (Exception oe) { }
        }

        /// <summary>
        /// 라이센스 남은건수 표시
        /// </summary>
        private void SetWorkCountProdLabel()
        {
            try
            {
                if (!AppData.User.ProgramProdCountNoLimit)
                {
                    //사용자 계정상품 한도
                    int free = 0;
                    int used = AppData.GetProdUsedCount(m2);
                    try
                    {
                        // Remaining = account limit minus products in use. It goes negative when
                        // usage is over the limit.
                        free = AppData.User.ProgramDBCountMax - used;
                    }
                    catch
                    {
                        free = 0;
                    }
                    ShowProdCount(free, used, "", AppData.User.ProgramDBCountMax);
                }
                else
                {
                    // Unlimited accounts show only the text, with a maximum of 0 and a value of 0,
                    // so the bar stays empty.
                    ShowProdCount(0, 0, "무제한", 0);
                }
            }
            catch { };
        }
        private void ShowProdCount(int agree, int used, string msg, int max)
        {
            this.InvokeAsync(c =>
            {
                if(!string.IsNullOrEmpty(msg))
                {
                    this.LBProdCount.Text = msg;
                }
                else
                {
                    // Example: used 1200 with max 1000 shows "1,200 / 1,000 (잔여:-200)". The
                    // remaining count is not clamped.
                    this.LBProdCount.Text = string.Format("{0:N0} / {1:N0} (잔여:{2:N0})",
                        used,
                        max,
                        agree);
                }
                // Maximum is set before Value, and Value is capped at Maximum, so a used count
                // above the limit simply shows a full bar.
                this.PBProdCount.Maximum = max;
                this.PBProdCount.Value = used > max ? max : used;
            });
        }
        #endregion

        #region 상품 PanelSearch 이벤트

        /// <summary>
        /// 상품검색 유형 버튼 클릭 이벤트 (선택사항별 검색어 입력창 표시/미표시 처리)
        /// </summary>
        public void Sel_ProdSearchType_Click(object sender, EventArgs e)
        {
            try
            {
                switch (((RibbonButton)sender).Tag.ToString())
                {
                    // Exact, AND and OR searches swap in the second flag box and reset it to its
                    // first entry. "part" and any unknown tag show the first box instead.
                    case "perfact":
                    case "and":
                    case "or":
                        ProdSearchFlag.Visible = false;
                        ProdSearchFlag2.Visible = true;
                        ProdSearchFlag2.SelectedIndex = 0;
                        break;
                    case "part":
                    default:
                        ProdSearchFlag.Visible = true;
                        ProdSearchFlag2.Visible = false;
                        break;
                }
            }
            catch (Exception oe) { }
        }

        /// <summary>
        /// 상세검색 버튼 클릭 이벤트
        /// </summary>
        private void ProdSearchBT2_Click(object sender, EventArgs e)
        {
            try
            {
                RibbonButton o_tp = sender as RibbonButton;
                // The Tag records the panel state. ">" means collapsed, so this click expands it
                // and flips the Tag to "<".
                if (o_tp.Tag.Equals(">"))
                {
                    o_tp.Tag = "<";
                    ProdSearchBT2.LargeImage = Properties.Resources.상세검색_ON;
                    ProdSearchBT2.SmallImage = Properties.Resources.상세검색_ON;
                    ProdSearchVisible(true);
                }
                else
                {
                    o_tp.Tag = ">";
                    ProdSearchBT2.LargeImage = Properties.Resources.상세검색;
                    ProdSearchBT2.SmallImage = Properties.Resources.상세검색;
                    ProdSearchVisible(false);
                }
            }
            catch (Exception oe) { }
        }

        /// <summary>
        /// 상세검색 플래그 Visible 이벤트
        /// </summary>
        private void ProdSearchVisible(bool view)
        {
            this.InvokeAsync(c =>
            {
                // For the 거래처 level, the customer, wid and siil flags are always hidden and the
                // buy flag is disabled, whatever view says. Only the remaining flags follow view.
                if (AppData.User.AMPUserLevel == "거래처")
                {
                    ProdCustomerFlag.Visible = false;
                    ProdWidFlag.Visible = false;
                    ProdSiilDataFlag.Visible = false;
                    ProdBuyFlag.Enabled = false;
                    ProdStockFlag.Visible = view;
                    ProdDelivFlag.Visible = view;
                    ProdCateTypeFlag.Visible = view;
                    ProdOptTypeFlag.Visible = view;
                    ProdAddOptFlag.Visible = view;
                }
                else
                {
                    ProdStockFlag.Visible = view;
                    ProdBuyFlag.Visible = view;
                    ProdDelivFlag.Visible = view;
                    ProdCateTypeFlag.Visible = view;
                    ProdOptTypeFlag.Visible = view;
                    ProdAddOptFlag.Visible = view;

                    ProdCustomerFlag.Visible = view;
                    ProdWidFlag.Visible = view;
                    ProdSiilDataFlag.Visible = view;
                }
            });
        }
        #endregion

        #region 갤러리 이벤트
        private void ribbonButton73_Click(object sender, EventArgs e)
        {
            if (!CheckUserPayType(false, 1.1)) return;

            var frm = new TabGallerySyncForm
            {
                StartPosition = FormStartPosition.CenterParent,
                TopLevel = true
            };
            frm.Show(this);
        }

        private void ribbonButton731_Click(object sender, EventArgs e)
        {
            using (var f = new TabGalleryList())
                f.ShowDialog(this);
        }
        #endregion

        #region 상품스케쥴러
        private void 상품스케쥴러버튼_Click(object sender, EventArgs e)
        {
            try
            {
                if (!AppData.CheckEASAndPay("m0014"))
                {
                    return;
                }

                using (var f = new TabProdAutomationForm())
                {
                    f.ShowDialog(this);
                }
            }
            catch { }
        }
        #endregion

        #region 통계 관련

        public void CreateStatsTab(C1DockingTabPage page, string p, string arg1, string arg2, bool fromFormLoad = false)
        {
            this.InvokeAsync(c =>
            {
                // The stats tab is built only once, and the page argument is replaced by a new
                // page named p. Later calls just bring the tab to the front.
                if (tabStats1 == null)
                {
                    this.SuspendLayout();
                    // During form load the loading and target tabs are not shown, so the form's
                    // startup tab stays in front.
                    if (!fromFormLoad) this.VisibleTab("loading");
                    page = new C1DockingTabPage { Name = p };
                    tabStats1 = new TabStats();
                    tabStats1.Dock = DockStyle.Fill;
                    tabStats1.Parent = page;
                    mainTab.TabPages.Add(page);
                    tabStats1.LoadDefaltData();

                    // Picks the stats_m1 view after the default data has loaded, so the new tab
                    // opens with a selected view.
                    stats_m_Click(stats_m1, EventArgs.Empty);
                    this.ResumeLayout(true);
                }

                if (!fromFormLoad) this.VisibleTab(p);
            });
        }

        private void stats_m_Click(object sender, EventArgs e)
        {
            try
            {
                RibbonButton cboBT = sender as RibbonButton;
                tabStats1.ChangeStatsTab(Convert.ToString(cboBT.Tag));
            }
            catch { }
        }
        #endregion

        #region 주문관련
        private void SearchInitBT11_Click(object sender, EventArgs e)
        {
            AppData.OpenConfigDialog("주문관리");
        }
        #endregion

        #region 작업탭
        /// <summary>
        /// 작업 매니저 탭 생성
        /// </summary>
        /// <param name="page"></param>
        /// <param name="p"></param>
        public void CreateWorkTab(C1DockingTabPage page, string p, string arg1, string arg2, bool fromFormLoad = false)
        {
            this.InvokeAsync(c =>
            {
                if (tabWork1 == null)
                {
                    this.SuspendLayout();
                    if (!fromFormLoad)
                        this.VisibleTab("loading");

                    page = new C1DockingTabPage { Name = p };
                    tabWork1 = new TabWork();
                    tabWork1.Dock = DockStyle.Fill;
                    tabWork1.Parent = page;
                    mainTab.TabPages.Add(page);

                    //스탭갯수 전역 변수
                    SetWorkCountLabel();
                    this.ResumeLayout(true);
                }

                if (!fromFormLoad)
                    this.VisibleTab(p);

                // Tab counts and subtotals are recomputed on every call, not only when the tab is
                // first created.
                tabWork1.WorkGrid.SetTabCountAndSubTotal();

                if (!fromFormLoad)
                {
                    try
                    {
                        //작업현황 갯수가 500개 초과인경우에는 오래된 완료 작업 삭제
                        if (tabWork1.WorkGrid._datasc.Count > 500)
                        {
                            using (var frm = new TabWorkDeleteForm())
                            {
                                frm.ShowDialog();
                                tabWork1.RefreshDataAndGrid();
                            }
                        }
                        tabWork1.RefreshDataAndGrid();
                        // Row -1 leaves no work row selected after the refresh.
                        tabWork1.WorkGrid.grid.Row = -1;
                    }
                    catch (Exception oe)
                    {
                    }
                }
            });
        }

        /// <summary>
        /// 구버전 기준 DB 가져오기
        /// </summary>
        private void GetOldDataBase()
        {
            // The old-database import runs only when the account flag equals "1".
            if (AppData.User.OLD2EMPOrder == "1")
            {
                using (var frm = new DBImportEMP())
                {
                    frm.ShowDialog();
                }
            }
        }

        public void SetTaskDialogFooterByWSCount(C1.Win.C1Win7Pack.C1TaskDialog d)
        {
            // The footer is cleared first, so it stays empty when the work server is not
            // connected.
            d.FooterText = "";
            if (AppData.CheckWSConnected())
            {
                // Counts only this account's work in one of the five unfinished states.
                var count = AppData.EMPServer.WorkProcess.Count(o => o.account_code.Equals(AppData.User.ProgramCode) &&
                    (o.state.Equals("시작중") || o.state.Equals("진행중") || o.state.Equals("종료중") || o.state.Equals("완료중") || o.state.Equals("변화없음")));
                if (count > 0)
                {
                    d.FooterCommonIcon = C1.Win.C1Win7Pack.TaskDialogCommonIcon.Warning; //경고 아이콘
                    d.FooterText = string.Format("작업관리 현재 미완료 작업 수 : {0:N0}개", count);
                }
                else
                {
                    d.FooterCommonIcon = C1.Win.C1Win7Pack.TaskDialogCommonIcon.Information; //확인 아이콘
                    d.FooterText = "작업관리에 미완료 건수가 없습니다.";
                }
            }
        }

        private void ShowDoingWorkingBT_Click(object sender, EventArgs e)
        {
            AppData.ShowDoingWorkWin();
        }

        /// <summary>
        /// DB 가져오기 클릭 이벤트
        /// </summary>
        public void DBScrapBT1_Click(object sender, EventArgs e)
        {
            using (DBImportManager frm = new DBImportManager())
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // With the backup option checked, the backup runs first. The user can then
                    // stop before the import.
                    if (frm.gchk1.Checked)
                    {
                        MessageBox.Show("DB가져오기 전 백업 옵션을 체크하셨습니다.\nDB백업 기능이 먼저 실행 됩니다.",
                            "확인");
                        this.DBBackupBT_Click(null, null);
                        if (!AppData.DoConfirm("DB백업 작업이 종료되었습니다.\n\n가져오기 작업을 이어서 실행하시겠습니까?"))
                        {
                            return;
                        }
                    }
                    else if (MessageBox.Show("접속한 DB 데이터 백업을 체크하지 않았습니다. DB복구 작업을 계속 하시겠습니까?",
                        "알림", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        MessageBox.Show("DB백업을 진행 합니다.",
                            "확인");
                        this.DBBackupBT_Click(null, null);
                    }

                    // Only the file source opens an import window. The other sources show a
                    // message and do nothing else.
                    switch ((DBImportState)frm.Tag)
                    {
                        case DBImportState.파일:
                            using (var frm2 = new DBImportFILE()) frm2.ShowDialog(this);
                            break;
                        case DBImportState.온라인:
                            MessageBox.Show("준비중인 기능입니다.");
                            break;
                        case DBImportState.이관파일:
                            MessageBox.Show("준비중인 기능입니다.");
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// DB 백업 클릭 이벤트
        /// </summary>
        public void DBBackupBT_Click(object sender, EventArgs e)
        {
            using (var frm = new DBExportManager())
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    DBExportState state = (DBExportState)frm.Tag;

                    // Only a file export opens a window, and it receives the date chosen in the
                    // manager.
                    if (state == DBExportState.파일)
                    {
                        using (var frm2 = new DBExportFILE(frm.bkDate)) frm2.ShowDialog(this);
                    }

                    if (state == DBExportState.온라인)
                    {
                        MessageBox.Show("준비중인 기능입니다.");
                    }
                }
            }
        }

        /// <summary>
        /// 개인정보 파기 클릭 이벤트
        /// </summary>
        public void ribbonButton27_Click(object sender, EventArgs e)
        {
            using (var frm = new DBOptimize())
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// DB 복구도구 클릭 이벤트
        /// </summary>
        public void ribbonButton991_Click(object sender, EventArgs e)
        {
             using (var frm = new DBRepairManager())
            {
                frm.ShowDialog(this);
            }
        }

        private void ribbonButton2511_Click(object sender, EventArgs e)
        {
            try
            {
                tabWork1.CancelSelectedWorking();
            }
            catch (Exception oe) { }
        }

        private void ribbonSplitButton1_Click(object sender, EventArgs e)
        {
            try
            {
                tabWork1.DeleteSelectedWorking(false);
            }
            catch (Exception oe) { }
        }

        /// <summary>
        /// 세션끊고 다시 사용가능하게 만들기 (리스타트 개념)
        /// </summary>
        public void ribbonButton25111_Click(object sender, EventArgs e)
        {
            try
            {
                tabWork1.RebootWorkServer();
            } catch(Exception oe) { }
        }

        private void WorkRefreshBT_Click(object sender, EventArgs e)
        {
            try
            {
                tabWork1.RefreshDataAndGrid();
            }
            catch (Exception oe) { }
        }

        private void ribbonButton2_Click(object sender, EventArgs e)
        {
            tabWork1.DeleteWorkingByState("완료");
        }
        private void ribbonButton14_Click_1(object sender, EventArgs e)
        {
            tabWork1.DeleteWorkingByState("오류");
        }
        private void ribbonButton23_Click_1(object sender, EventArgs e)
        {
            tabWork1.DeleteWorkingByState("취소");
        }
        private void ribbonButton28_Click(object sender, EventArgs e)
        {
            tabWork1.DeleteWorkingByState("대기");
        }
        private void ribbonButton29_Click(object sender, EventArgs e)
        {
            tabWork1.DeleteAndCancelSelectedWorking();
            
        }
        private void ribbonButton9_Click(object sender, EventArgs e)
        {
            tabWork1.DeleteAndCancelAllForce();
        }
        private void ribbonButton569_Click(object sender, EventArgs e)
        {
            tabWork1.DeleteWorkingByState("실패");
        }

        private void stateBT11_Click(object sender, EventArgs e)
        {
            RibbonButton cboBT = sender as RibbonButton;
            tabWork1.SetWorkState(Convert.ToString(cboBT.Tag));
        }

        private void STDBConn_DoubleClick(object sender, EventArgs e)
        {
            AppData.OpenDBMng();
        }

        private void STWSConn_Click(object sender, EventArgs e)
        {
            AppData.OpenWSMng();
        }
        #endregion

        #region 무료 결제 관련

        private void ribbonButton15_Click(object sender, EventArgs e)
        {
            try
            {
                Program.mf.tabHome2.ChangeHomeWeb("10", "&snumber=m0003");
            }
            catch { }
        }

        private void ribbonButton56_Click(object sender, EventArgs e)
        {
            try
            {
                string url = "";
                // Upgrade target follows the current version: LIGHT goes to PRO and PRO goes to
                // PREMIUM. PREMIUM and VIP have no higher version and stop here. Any other version
                // opens the page with no snumber parameter.
                if (AppData.User.ProgramVersion == Program.a.ss + " LIGHT")
                {
                    url = "&snumber=" + Program.a.ss + " PRO";
                }
                else if (AppData.User.ProgramVersion == Program.a.ss + " PRO")
                {
                    url = "&snumber=" + Program.a.ss + " PREMIUM";
                }
                else if (AppData.User.ProgramVersion == Program.a.ss + " PREMIUM" || AppData.User.ProgramVersion == Program.a.ss + " VIP")
                {
                    MessageBox.Show("감사합니다.\r\n\r\n고객님께서는 현재 EMP PREMIUM 버전 사용중으로\r\n업그레이드 가능한 상위 버전이 없습니다.\r\n\r\n대단히 고맙습니다.", "감사합니다.");
                    return;
                }
                else
                {
                    url = "";
                }
                Program.mf.tabHome2.ChangeHomeWeb("10", url);
            }
            catch { }
        }

        private void ribbonButton151_Click(object sender, EventArgs e)
        {
            // A true result means the unlimited-order feature is already active, so only a
            // thank-you message is shown.
            if (AppData.CheckEASAndPay("m0010"))
            {
                MessageBox.Show("고객님께서는 주문무제한 기능을 이미 사용중 입니다.", "감사합니다.");
            }
        }
        #endregion

        private void ribbonButton57_Click(object sender, EventArgs e)
        {
            AppData.OpenWebInn("PAYGUIDE");
        }

        public void CheckNeedAnswerFromWork(string NameCode, DProcess end, object[] srcData)
        {
            this.InvokeAsync(c =>
            {
                try
                {
                    string name = NameCode;
                    // Only the two security-code requests open a confirm window, which gets the
                    // process and its source data. Other names are ignored.
                    switch (name)
                    {
                        case "알리바바보안코드입력":
                        case "보안코드입력":
                            new C002_Confirm() { proc = end, srcData = srcData }.Show();
                            break;
                    }
                }
                catch (System.Exception oe)
                {
                }
            });
        }

        private void ribbonNumericBox1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The new running limit applies only while the work server is connected. Otherwise
                // it is neither applied in memory nor saved to the INI file.
                if (AppData.CheckWSConnected())
                {
                    //메모리에 즉시 반영
                    AppData.EMPServer.MaxRunning = (int)ribbonNumericBox1.Value;
                    //로컬 INI파일에도 즉시 반영
                    EMPLicense.INI.WriteIni("MaxWSRunningCount", (int)ribbonNumericBox1.Value);
                }
            }
            catch { }
        }
    }
}
