/*
 * Runs the inquiry tab: a seller tree, the inquiry grid, and a detail panel for the selected
 * inquiry with its answer editor. Tree selection changes are copied to the grid, and each grid
 * refresh starts a background count update for the tree and the ribbon. SelectCS loads one inquiry
 * by key into the panel and decides which answer buttons are enabled. Saving, sending and state
 * changes all act on CurrentPK, then refresh the grid and reload the same inquiry. StartSyncFom
 * builds a dialog for choosing sellers and inquiry kinds and queues a scrape or send job.
 */
using CommonData;
using CommonLib;
using EMP.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 문의 작업 종류 (리본의 문의가져오기 / 답변보내기)
    /// </summary>
    public enum CSWorkType
    {
        문의가져오기,
        답변보내기,
    }

    /// <summary>
    /// 문의관리 탭: 왼쪽 판매처 트리, 가운데 문의 목록(TabCSGrid), 아래 선택한 문의의 내용과 답변.
    /// 검색 조건은 리본(CSKeyword, CSSdate ...)과 SearchNowState/SearchNowType 이 정하고 CSProcess.GetCSWhereSQL 이 읽는다.
    /// </summary>
    public class TabCS : UserControl
    {
        /// <summary>
        /// Backing field; setting Loaded also sets the grid's own flag so the two stay in step.
        /// </summary>
        private bool _Loaded = false;
        public bool Loaded
        {
            get { return _Loaded; }
            set
            {
                _Loaded = value;
                tabCSGrid1.Loaded = value;
            }
        }
        /// <summary>
        /// Set while InitSearchToolBar resets the ribbon controls.
        /// </summary>
        public bool Loading = false;

        /// <summary>
        /// 상태 조건 (SearchNowStateAll 이면 쓰지 않는다)
        /// </summary>
        public List<CSState> SearchNowState = new List<CSState> { CSState.None };
        public bool SearchNowStateAll = true;
        /// <summary>
        /// 문의 종류 조건 (쉼표로 이은 type 값, SearchNowTypeAll 이면 쓰지 않는다)
        /// </summary>
        public string SearchNowType = "";
        public bool SearchNowTypeAll = true;

        /// <summary>
        /// 아래에 보이는 문의 번호 (없으면 -1)
        /// </summary>
        public int CurrentPK = -1;

        public TreeSiteId tabProdSiteId1;
        public TabCSGrid tabCSGrid1;
        private SplitContainer splitMain;
        private SplitContainer splitRight;
        private Label qTitle;
        private Label qInfo;
        private TextBox qContent;
        private TextBox aSubject;
        private TextBox aContent;
        private Button saveButton;
        private Button sendButton;
        private Button holdButton;
        private Button checkButton;
        /// <summary>
        /// Row last loaded by SelectCS; it is null when nothing is shown.
        /// </summary>
        private DataRow currentData;

        public TabCS()
        {
            // If reading the Program.t colours throws, the control keeps its default colours.
            this.DoubleBuffered = Program.UseDoubleBuffered;
            InitializeComponent();
            try
            {
                BackColor = Program.t.BackColor;
                ForeColor = Program.t.ForeColor;
            }
            catch { }
        }

        public void Init()
        {
            try
            {
                SuspendLayout();
                // The tree type is set to Cs before RefreshData, so the refresh runs with that
                // type. Errors are swallowed, and the finally block still re-enables the main CS
                // tab and resumes layout.
                tabCSGrid1.Init();
                tabProdSiteId1.AddMallsChangedEvent();
                tabProdSiteId1.treeViewType = TreeViewType.Cs;
                tabProdSiteId1.RefreshData();
                tabProdSiteId1.SetSelectionMode(true);
                ClearData();
            }
            catch { }
            finally
            {
                try { Program.mf.MainCSTab.Enabled = true; } catch { }
                ResumeLayout(true);
            }
        }

        /// <summary>
        /// 리본 검색 조건을 처음으로 (14일, 전체 상태, 전체 종류)
        /// </summary>
        public void InitSearchToolBar()
        {
            try
            {
                // Loading stays true until the finally block, which then pushes the tree's
                // selection to the grid even if a reset step threw.
                Loading = true;
                SearchNowStateAll = true;
                SearchNowState = new List<CSState> { CSState.None };
                SearchNowTypeAll = true;
                SearchNowType = "";

                Program.mf.CSDateFlag.SelectedIndex = 0;
                Program.mf.CSSearchType.SelectedIndex = 0;
                Program.mf.CSSearchFlag.SelectedIndex = 0;
                Program.mf.CSKeyword.Text = "";
                // The search range starts 14 days before now and ends now.
                Program.mf.CSSdate.Value = DateTime.Now.AddDays(-14);
                Program.mf.CSEdate.Value = DateTime.Now;

                // The list is sorted newest first by wdate, starting on page 1.
                tabCSGrid1.SetSort("wdate", SortOrder.Descending, true);
                tabCSGrid1.SetPage(1);
                tabCSGrid1.SetInit();
                tabProdSiteId1.SetInit();
                ClearData();
            }
            catch { }
            finally
            {
                Loading = false;
                tabProdSiteId1_SelectionChanged(this, EventArgs.Empty);
            }
        }

        public void doSearch()
        {
            // Marks the grid as searching, then refreshes; nothing runs until Loaded is true.
            tabCSGrid1.isSearchDoing = true;
            RefreshGrid();
        }

        public void RefreshGrid()
        {
            // Before Loaded is set, the grid is not refreshed at all.
            if (!Loaded) return;
            tabCSGrid1.RefreshGrid();
        }

        private void tabCSGrid1_OnAfterRefresh(object sender, EventArgs e)
        {
            // Counts run on a separate thread with the Program.DefState apartment, so this handler
            // returns at once; any error is dropped.
            System.Threading.Thread t = new System.Threading.Thread(() =>
            {
                try
                {
                    tabCSGrid1.RefreshCounter();
                    // Tree counts come from the tree_site_id table matched on fullcode, and ribbon
                    // state counts come from top_state.
                    tabProdSiteId1.SetCount(tabCSGrid1.CountDataSet.Tables["tree_site_id"], "fullcode", "fullcode");
                    Program.mf.CSSetStateCount(tabCSGrid1.CountDataSet.Tables["top_state"], "state");
                }
                catch { }
            });
            t.SetApartmentState(Program.DefState);
            t.Start();
        }

        private void tabProdSiteId1_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Events whose sender's type name is the C1FlexGrid class are ignored.
                if (sender != null && sender.ToString() == "C1.Win.C1FlexGrid.C1FlexGrid") return;
            }
            catch { }
            try
            {
                // The grid receives the tree's current selection list.
                tabCSGrid1.CurSiteIdDataList = tabProdSiteId1.CurSiteIdDataList;
            }
            catch { }
        }

        #region 문의 내용 / 답변

        /// <summary>
        /// 답변 버튼들 켜고 끄기
        /// </summary>
        public void CSSkinBT(bool enable)
        {
            saveButton.Enabled = enable;
            sendButton.Enabled = enable;
            holdButton.Enabled = enable;
            checkButton.Enabled = enable;
        }

        /// <summary>
        /// 아래 문의 내용 비우기
        /// </summary>
        public void ClearData()
        {
            // -1 marks that no inquiry is shown, and all answer buttons are disabled.
            CurrentPK = -1;
            currentData = null;
            qTitle.Text = "";
            qInfo.Text = "";
            qContent.Text = "";
            aSubject.Text = "";
            aContent.Text = "";
            CSSkinBT(false);
        }

        /// <summary>
        /// 문의 한 건을 읽어 아래에 보여준다
        /// </summary>
        public void SelectCS(int pk)
        {
            try
            {
                // A connection is opened only for this read and is closed before the controls are
                // filled.
                using (BeatMysql m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
                {
                    currentData = CSProcess.GetCS(m, pk);
                }
                // A missing row clears the panel instead of leaving the old inquiry on screen.
                if (currentData == null)
                {
                    ClearData();
                    return;
                }
                CurrentPK = pk;
                qTitle.Text = string.Format("[{0}] {1}", currentData["type"], currentData["qsubject"]);
                // The site name is looked up from site_code and trimmed.
                qInfo.Text = string.Format("{0} ({1})  {2}  {3}  상태: {4}", AppData.GetSiteName(Convert.ToString(currentData["site_code"])).Trim(), currentData["site_id"], currentData["qname"], currentData["qdate"], currentData["state"]);
                // The question text passes through HtmlToText before it is shown in the read-only
                // box.
                qContent.Text = BeforeWorkNoticeForm.HtmlToText(Convert.ToString(currentData["qcontent"]));
                aSubject.Text = Convert.ToString(currentData["asubject"]);
                // Normalises line breaks: CRLF first becomes LF, then every LF becomes CRLF.
                // Example: "a\nb\r\nc" ends as "a\r\nb\r\nc" with nothing doubled.
                aContent.Text = Convert.ToString(currentData["acontent"]).Replace("\r\n", "\n").Replace("\n", "\r\n");
                if (string.IsNullOrEmpty(aContent.Text.Trim()))
                {
                    // 아직 답변이 없으면 전역 머리말/꼬리말로 시작한다
                    aContent.Text = CsTopBottomForm.Wrap("");
                }
                // A null nonAnswer counts as 0, so the inquiry is answerable. A true value
                // disables save and send but leaves hold and confirm usable.
                bool answerable = !Convert.ToBoolean(currentData["nonAnswer"] == DBNull.Value ? 0 : currentData["nonAnswer"]);
                CSSkinBT(true);
                saveButton.Enabled = answerable;
                sendButton.Enabled = answerable;
            }
            catch
            {
                // Any failure while loading resets the panel.
                ClearData();
            }
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // Does nothing while no inquiry is loaded (CurrentPK is -1).
            if (CurrentPK <= 0) return;
            // A blank or whitespace-only answer is refused before any database call.
            if (string.IsNullOrEmpty(aContent.Text.Trim()))
            {
                MessageBox.Show("답변 내용을 입력하여 주십시오.", "답변저장");
                return;
            }
            using (BeatMysql m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
            {
                CSProcess.SaveCS(m, CurrentPK, aSubject.Text, aContent.Text, "ONE");
            }
            // The key is copied before RefreshGrid so the same inquiry is reloaded after the list
            // changes.
            int pk = CurrentPK;
            RefreshGrid();
            SelectCS(pk);
        }

        /// <summary>
        /// 답변을 저장하고 이 문의만 판매처로 보낸다
        /// </summary>
        private void sendButton_Click(object sender, EventArgs e)
        {
            if (CurrentPK <= 0 || currentData == null) return;
            // Permission AC02 is checked before saving, so a user without it neither saves nor
            // sends from here.
            if (!AppData.CheckUserPower("AC02", true)) return;
            // Saving runs first through the save handler, which also refreshes the grid and
            // reloads currentData.
            saveButton_Click(sender, e);
            try
            {
                // The inquiry's site_code and site_id must match one of the user's malls, and the
                // job is queued for that mall only.
                var mall = AppData.User.Malls.Where(o => o.Code == Convert.ToString(currentData["site_code"]) && o.ID == Convert.ToString(currentData["site_id"])).ToList();
                if (mall.Count == 0)
                {
                    MessageBox.Show("등록된 판매처 아이디가 아닙니다.", "답변전송");
                    return;
                }
                string type = Convert.ToString(currentData["type"]);
                // The inquiry type picks the kind flag: 문의 or 기타 set the first flag, 긴급메세지 the
                // second, and 상품평 the third. Only this inquiry's key is passed.
                AppWork.AddSendCSWorkFunc(true, type == "문의" || type == "기타", type == "긴급메세지", type == "상품평", mall, AppWork.GetGroupCode("답변전송", true), true, new string[] { Convert.ToString(CurrentPK) });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "답변전송");
            }
        }

        /// <summary>
        /// Acts on the shown inquiry only. The agree array goes to CSProcess.ChangeState with a
        /// note naming the new state, then the list and the panel are reloaded.
        /// </summary>
        private void ChangeStateClick(CSState state, CSState[] agree)
        {
            if (CurrentPK <= 0) return;
            using (BeatMysql m = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError))
            {
                CSProcess.ChangeState(m, CurrentPK, state, string.Format("사용자 {0} 처리", state), agree);
            }
            int pk = CurrentPK;
            RefreshGrid();
            SelectCS(pk);
        }

        #endregion

        #region 수집 / 전송

        /// <summary>
        /// 문의가져오기(수집) / 답변보내기(전송) 창. siteData 가 있으면 그 판매처(아이디)만 고른 채로 연다.
        /// </summary>
        public void StartSyncFom(CSWorkType workType, SiteIdData siteData)
        {
            // With no siteData, or no site_code, every mall is preselected. Otherwise the code
            // must match, and the ID must match too unless mode is ONLY_SITECODE or site_id is
            // empty.
            List<DMall> malls = AppData.User.Malls.Where(o => siteData == null || string.IsNullOrEmpty(siteData.site_code) ||
                (o.Code == siteData.site_code && (siteData.mode == SiteIdMode.ONLY_SITECODE || string.IsNullOrEmpty(siteData.site_id) || o.ID == siteData.site_id))).ToList();

            using (Form f = new Form())
            {
                f.Text = workType == CSWorkType.문의가져오기 ? "문의 가져오기" : "답변 보내기";
                f.Font = new Font("돋움", 9F);
                f.StartPosition = FormStartPosition.CenterParent;
                f.ClientSize = new Size(380, 400);
                f.FormBorderStyle = FormBorderStyle.FixedDialog;
                f.MaximizeBox = false;
                f.MinimizeBox = false;

                CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
                // Only malls with AutoCs "1" and FreeSite "0" are listed, so a preselected mall
                // outside that filter does not appear.
                foreach (DMall mall in AppData.User.Malls.Where(o => o.AutoCs == "1" && o.FreeSite == "0"))
                {
                    list.Items.Add(new MallItem(mall), malls.Contains(mall));
                }
                CheckBox qna = new CheckBox { Text = "상품문의", Checked = true, AutoSize = true, Location = new Point(8, 8) };
                CheckBox msg = new CheckBox { Text = "긴급메세지", Checked = true, AutoSize = true, Location = new Point(100, 8) };
                CheckBox review = new CheckBox { Text = "상품평", Checked = false, AutoSize = true, Location = new Point(200, 8) };
                Panel top = new Panel { Dock = DockStyle.Top, Height = 32 };
                top.Controls.AddRange(new Control[] { qna, msg, review });
                // The button carries DialogResult.OK, so clicking it closes the dialog with OK;
                // closing any other way counts as cancel.
                Button ok = new Button { Text = workType == CSWorkType.문의가져오기 ? "가져오기" : "보내기", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom, Height = 30 };
                f.Controls.Add(list);
                f.Controls.Add(top);
                f.Controls.Add(ok);
                f.AcceptButton = ok;

                if (f.ShowDialog(this) != DialogResult.OK) return;
                List<DMall> doSites = list.CheckedItems.Cast<MallItem>().Select(o => o.Mall).ToList();
                // If nothing is ticked, a message is shown and no job is queued.
                if (doSites.Count == 0)
                {
                    MessageBox.Show("작업할 판매처를 선택하여 주십시오.", f.Text);
                    return;
                }
                // The three boxes pass which inquiry kinds the job covers.
                if (workType == CSWorkType.문의가져오기)
                {
                    AppWork.AddScrapCSWorkFunc(true, qna.Checked, msg.Checked, review.Checked, doSites, AppWork.GetGroupCode("문의수집", true), true);
                }
                else
                {
                    AppWork.AddSendCSWorkFunc(true, qna.Checked, msg.Checked, review.Checked, doSites, AppWork.GetGroupCode("답변전송", true), true);
                }
            }
        }

        #endregion

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // F5 refreshes, F4 resets the search, and F6 focuses the keyword box; F10, F11 and
                // F12 call main form actions. Handled keys return true so they go no further.
                switch (keyData)
                {
                    case Keys.F5:
                        RefreshGrid();
                        return true;
                    case Keys.F4:
                        Program.mf.CSSearchInitBT_Click(null, null);
                        return true;
                    case Keys.F6:
                        Program.mf.CSKeyword.TextBox.SelectAll();
                        Program.mf.CSKeyword.TextBox.Focus();
                        return true;
                    case Keys.F10:
                        Program.mf.QScrapBT_Click(null, null);
                        return true;
                    case Keys.F11:
                        Program.mf.ShowQuickSearch();
                        return true;
                    case Keys.F12:
                        Program.mf.ShowSCMOpen();
                        return true;
                }
            }
            catch { }
            // Any other key, or a key whose action threw, goes to the default handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The hold state is looked up by name through AppUtils.getEnum. Hold passes 신규 and 답변완료 as
        /// the agree list, and confirm adds the hold state to that list.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitMain = new SplitContainer();
            this.splitRight = new SplitContainer();
            this.tabProdSiteId1 = new TreeSiteId();
            this.tabCSGrid1 = new TabCSGrid();
            this.qTitle = new Label();
            this.qInfo = new Label();
            this.qContent = new TextBox();
            this.aSubject = new TextBox();
            this.aContent = new TextBox();
            this.saveButton = new Button();
            this.sendButton = new Button();
            this.holdButton = new Button();
            this.checkButton = new Button();
            this.SuspendLayout();

            this.tabProdSiteId1.Dock = DockStyle.Fill;
            this.tabProdSiteId1.Name = "tabProdSiteId1";
            this.tabProdSiteId1.SelectionChanged += new EventHandler(this.tabProdSiteId1_SelectionChanged);
            this.tabCSGrid1.Dock = DockStyle.Fill;
            this.tabCSGrid1.Name = "tabCSGrid1";
            this.tabCSGrid1.OnAfterRefresh += new EventHandler(this.tabCSGrid1_OnAfterRefresh);

            this.qTitle.Dock = DockStyle.Top;
            this.qTitle.Height = 22;
            this.qTitle.Font = new Font("돋움", 9F, FontStyle.Bold);
            this.qInfo.Dock = DockStyle.Top;
            this.qInfo.Height = 18;
            this.qInfo.ForeColor = Color.DimGray;
            this.qContent.Dock = DockStyle.Fill;
            this.qContent.Multiline = true;
            this.qContent.ReadOnly = true;
            this.qContent.ScrollBars = ScrollBars.Vertical;
            this.aSubject.Dock = DockStyle.Top;
            this.aContent.Dock = DockStyle.Fill;
            this.aContent.Multiline = true;
            this.aContent.ScrollBars = ScrollBars.Vertical;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
            this.saveButton.Text = "답변저장";
            this.sendButton.Text = "답변전송";
            this.holdButton.Text = "보류";
            this.checkButton.Text = "확인완료";
            foreach (Button b in new[] { this.sendButton, this.saveButton, this.checkButton, this.holdButton })
            {
                b.Size = new Size(80, 26);
                buttons.Controls.Add(b);
            }
            this.saveButton.Click += new EventHandler(this.saveButton_Click);
            this.sendButton.Click += new EventHandler(this.sendButton_Click);
            this.holdButton.Click += (s, e) => ChangeStateClick((CSState)AppUtils.getEnum(typeof(CSState), "보류"), new CSState[] { CSState.신규, CSState.답변완료 });
            this.checkButton.Click += (s, e) => ChangeStateClick(CSState.확인완료, new CSState[] { CSState.신규, CSState.답변완료, (CSState)AppUtils.getEnum(typeof(CSState), "보류") });

            SplitContainer qa = new SplitContainer { Dock = DockStyle.Fill };
            qa.Panel1.Controls.Add(this.qContent);
            qa.Panel1.Controls.Add(this.qInfo);
            qa.Panel1.Controls.Add(this.qTitle);
            qa.Panel2.Controls.Add(this.aContent);
            qa.Panel2.Controls.Add(this.aSubject);
            qa.Panel2.Controls.Add(buttons);

            this.splitRight.Dock = DockStyle.Fill;
            this.splitRight.Orientation = Orientation.Horizontal;
            this.splitRight.SplitterDistance = 380;
            this.splitRight.Panel1.Controls.Add(this.tabCSGrid1);
            this.splitRight.Panel2.Controls.Add(qa);

            this.splitMain.Dock = DockStyle.Fill;
            this.splitMain.FixedPanel = FixedPanel.Panel1;
            this.splitMain.SplitterDistance = 240;
            this.splitMain.Panel1.Controls.Add(this.tabProdSiteId1);
            this.splitMain.Panel2.Controls.Add(this.splitRight);

            this.Controls.Add(this.splitMain);
            this.Font = new Font("돋움", 9F);
            this.Name = "TabCS";
            this.Size = new Size(1200, 700);
            this.ResumeLayout(false);
        }
    }
}
