/*
 * Shows the products scraped for one mall in grids and keeps that view in step with folders that
 * other processes write into. The constructor builds three folders under the executable's folder:
 * scrap/log, scrap/<mall Code>/<mall ID> and its result subfolder. It then binds g1 to ingTb and
 * g3 to edTb, loads the first page of scrap files through RefreshG1 and AddG1, and sets up three
 * FileSystemWatchers. When a *.scrap file is written, AddG1 appends a row to g1 and RefreshCount
 * updates the counters. Progress log lines are summed per file into the status label and progress
 * bar, and *.result files become rows of resultgrid. The scrap and result watchers share fileQ so
 * that repeated change events for the same file name are dropped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using CommonData;
using CommonLib;
using EMPFTPClient;
using EMPRunner;
using Newtonsoft.Json.Linq;

namespace EMP
{
    public partial class TabProdScrapWindowFullAuto : Form
    {
        #region field
        /// <summary>
        /// Folder of the mall's scraped products, scrap/&lt;mall Code&gt;/&lt;mall ID&gt;;
        /// RefreshG1 reads one product from each *.scrap file in it.
        /// </summary>
        private string ScrapPath;
        /// <summary>
        /// Folder holding the stateMsgLog*.txt progress files that stateMsgWatcher reads.
        /// </summary>
        private string ScrapLogPath;
        /// <summary>
        /// Subfolder of ScrapPath for *.result files, which scrapErrorWatcherOnCreated turns into
        /// rows of resultgrid; GridInitResult deletes and recreates it.
        /// </summary>
        private string ScrapErrorPath;

        string filePath = String.Format("/img/{0}_shop/", AppData.User.ProgramCode);

        /// <summary>
        /// Creates the database helper on first access, using the user's production connection and
        /// error callback, and reuses that instance afterwards.
        /// </summary>
        private BeatMysql m
        {
            get
            {
                if (_m == null)
                {
                    _m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError);
                }
                return _m;
            }
        }

        private BeatMysql _m;
        private DMall mall;
        /// <summary>
        /// ingTb holds products waiting to be matched and is bound to g1; edTb holds matched
        /// products and is bound to g3. MakeDataTable builds both.
        /// </summary>
        private DataTable ingTb, edTb;
        public DataSet newDS = new DataSet();
        private string searchGubun;
        private EMPRunner.WBForm wb;
        private bool loading;
        private bool usercodechk;
        /// <summary>
        /// ingcnt is the file count minus excluded codes and drives paging; ttoprodcnt is the
        /// waiting total. NowPage and TotalPage track paging, and RefreshG1 does nothing while
        /// startIndex is 0.
        /// </summary>
        private int ingcnt, ttoprodcnt, NowPage, startIndex, TotalPage;
        private bool autoMatchYN;

        List<string> syncedCode = new List<string>();

        /// <summary>
        /// RefreshCount shows edcnt as the 저장대기 (waiting to save) count and synccnt as the 저장완료
        /// (saved) count.
        /// </summary>
        int edcnt = 0;
        int synccnt = 0;
        /// <summary>
        /// Page size for RefreshCount's page total and cap for AddG1: a new row is added only while
        /// g1 has at most this many rows.
        /// </summary>
        private int ViewPage = 30;

        private bool _scraping;
        int TotalCount;
        public string ResultFileName = "";

        int FailedCount;
        int ExceptionCount;

        private C1.Win.C1FlexGrid.Row CurrentRow;
        DataRow SelRow;

        private List<string> totalProdCode;

        /// <summary>
        /// Product codes hidden from g1; RefreshG1 drops their files, and both counters subtract
        /// this list's size.
        /// </summary>
        List<string> exclusionCode = new List<string>();

        int chunk = 50;
        int overlap = 1;
        FileSystemWatcher scrapFileWatcher = new FileSystemWatcher();
        FileSystemWatcher stateMsgWatcher = new FileSystemWatcher();
        FileSystemWatcher scrapErrorWatcher = new FileSystemWatcher();

        private List<int> stateCnt = new List<int>();
        /// <summary>
        /// Maps each progress log file name to the last count it reported; the sum of the values is
        /// the overall progress.
        /// </summary>
        private Dictionary<string, int> stateCntByFile = new Dictionary<string, int>();

        List<Process> psArr = new List<Process>();
        Dictionary<int, Process> processes = new Dictionary<int, Process>();

        /// <summary>
        /// Names of recently handled files, shared by the scrap and result watchers; the handlers
        /// keep it at 30 entries by dropping the oldest, since 30 here is only the starting
        /// capacity.
        /// </summary>
        Queue<string> fileQ = new Queue<string>(30);

        /// <summary>
        /// Image URLs found in the detail content of every sampled product; AddG1 seeds the list
        /// and then narrows it by intersection.
        /// </summary>
        public List<string> CommonURLS = new List<string>();

        // 2021-12-06 무조건 사용할 URL
        public List<string> CommonURLSDefault = new List<string>()
        {
            // 오픈로그
            "http://log.openlog.co.kr/log.png",
            // 히트인
            "http://shoplog.http.or.kr/l.png"
        };

        private bool ld1 = false;
        private bool ld2 = false;
        private bool ld3 = false;

        /// <summary>
        /// Filled in the constructor from the JSON at BeldaroCodeUrl when the Beldaro option is
        /// active.
        /// </summary>
        private JObject BeldaroMatchJson = new JObject();

        #region 웹서버 연동방식 제한
        private DataTable nonData = new DataTable();
        #endregion

        #region 처리속도 향상
        /// <summary>
        /// Denominator in the "{0}/{1} 수집중" progress text built by stateMsgWatcherOnChanged.
        /// </summary>
        private int totalCount;
        // totcnt : 100%에 도달? 하였는지 확인하는 변수
        private int totcnt;

        private object ob1 = new object();
        private object ob2 = new object();
        private object ob3 = new object();
        #endregion 

        private bool isCanceled;
        private bool MakePartPWE;

        // 수집 결과 오류 행
        private C1.Win.C1FlexGrid.Row addRow;

        // 일정 횟수 초과 URL 방지
        private int UrlsCount = 0;    
        /// <summary>
        /// With a maximum of 10, AddG1 seeds CommonURLS at the 9th image-bearing product and
        /// intersects from the 11th onward; the 10th changes nothing. RefreshG1 resets the counter
        /// to 0.
        /// </summary>
        private int UrlsCountMax = 10;

        #endregion

        #region controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ProgressBar pgBar1;
        private System.Windows.Forms.Panel panel2;
        private BeatGrid g1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton sch_model;
        private System.Windows.Forms.RadioButton sch_name;
        private C1.Win.C1Input.C1TextBox sch_text;
        private System.Windows.Forms.RadioButton sch_code;
        private System.Windows.Forms.RadioButton sch_brand;
        private System.Windows.Forms.Panel disablePanel;
        private System.Windows.Forms.Label stateMsg;
        private System.ComponentModel.BackgroundWorker bg1;
        private System.Windows.Forms.Button StartBt;
        private System.Windows.Forms.Button CancelBt;
        private TabProdScrapPreview ing_preView;
        private TabProdScrapPreview master_preView;
        private BeatGrid g2;
        private System.Windows.Forms.Button StartBt2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox LBNow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton BTPrev;
        private System.Windows.Forms.ToolStripComboBox LBPerPage;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripLabel LBTotal;
        private System.Windows.Forms.ToolStripButton BTNext;
        private System.Windows.Forms.ToolStripButton BTRefresh;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private C1.Win.C1Command.C1DockingTab c1DockingTab1;
        public C1.Win.C1Command.C1DockingTabPage c1DockingTabPage1;
        private System.Windows.Forms.Panel panel10;
        private C1.Win.C1SuperTooltip.C1SuperTooltip c1SuperTooltip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripLabel ttoProdCnt2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripLabel ingCnt2;
        private C1.Win.C1Command.C1DockingTab c1DockingTab2;
        public C1.Win.C1Command.C1DockingTabPage c1DockingTabPage2;
        private C1.Win.C1Command.C1DockingTab c1DockingTab3;
        public C1.Win.C1Command.C1DockingTabPage c1DockingTabPage3;
        private System.Windows.Forms.Label syncCnt2;
        private System.Windows.Forms.Label edCnt2;
        private System.Windows.Forms.Panel panel7;
        private TabProdScrapPreview ed_preView;
        private C1.Win.C1Input.C1TextBox ed_Name;
        private System.Windows.Forms.Panel panel8;
        private C1.Win.C1Sizer.C1Sizer c1Sizer1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton syncBt;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton prodCodeBt;
        private System.Windows.Forms.ToolStrip toolStrip4;
        private System.Windows.Forms.ToolStripDropDownButton newBt;
        private System.Windows.Forms.ToolStripMenuItem 마스터상품코드자동생성ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 수집한쇼핑몰상품코드를마스터코드로지정하여신규등록ToolStripMenuItem;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ToolStrip toolStrip6;
        private System.Windows.Forms.ToolStripLabel ResultText;
        private System.Windows.Forms.Panel panel15;
        private BeatGrid g3;
        private System.Windows.Forms.ToolStrip toolStrip5;
        private System.Windows.Forms.ToolStripButton button1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripProgressBar progressBar1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton c1Button1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton c1Button2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton ResultBT;
        private System.Windows.Forms.ToolStripDropDownButton allnewBT;
        private System.Windows.Forms.ToolStripMenuItem 마스터상품코드를자동으로생성하여신규등록ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 수집한쇼핑몰상품코드를마스터코드로지정하여신규등록ToolStripMenuItem1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.RadioButton radioButton1;
        private C1.Win.C1SuperTooltip.C1SuperLabel g2_label;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel11;
        private C1.Win.C1Input.C1TextBox g1_label;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label ProdSearchDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private C1.Win.C1FlexGrid.C1FlexGrid resultgrid;
        private System.Windows.Forms.RadioButton sch_all;
        #endregion

        #region 프로퍼티
        /// <summary>
        /// Setting the flag also disables StartBt, StartBt2 and prodCodeBt while it is true and
        /// enables them when false; that step is skipped in design mode, and any exception is
        /// swallowed.
        /// </summary>
        private bool scraping
        {
            get
            {
                return _scraping;
            }
            set
            {
                try
                {
                    this._scraping = value;
                    if (!this.DesignMode)
                    {
                        this.StartBt2.Enabled = this.prodCodeBt.Enabled = StartBt.Enabled = !value;
                    }
                }
                catch { }
            }
        }
        #endregion

        #region params
        private string scrapCookie { get; set; }
        #endregion
        #region constructor
        public TabProdScrapWindowFullAuto(DMall mall)
        {
            // The whole setup sits in a try whose catch swallows everything, so a failure at any
            // step leaves the later steps undone while the form still opens.
            try
            {
                if (DesignMode)
                {
                    return;
                }
                InitializeComponent();
                #region controls
                this.mall = mall;
                AppData.ScrapingOpen = true;
                this.Text = string.Format("{0} ( {1} ) 상품 수집 및 매칭하기 - 시즌2", mall.Name, mall.ID);
                c1DockingTabPage3.Text = string.Format("(2) 현재 {0} 상품DB와 매칭하기 (검색 결과 리스트)", Program.a.ss);
                this.ResultText.Visible = false;
                // Shows the configured search period in years; the value "0" means the directly
                // entered ProdSearchDirectDate is used instead.
                this.ProdSearchDate.Text = string.Format("{0}년", AppData.ConfigRow.ProdSearchDate == "0" ? AppData.ConfigRow.ProdSearchDirectDate.ToString() : AppData.ConfigRow.ProdSearchDate);
                #endregion
                // 로그 : \EMP.application\scrap\log 
                ScrapLogPath = Path.Combine(Directory.GetParent(Assembly.GetExecutingAssembly().Location).FullName, "scrap", "log");
                // 상품정보 : \EMP.application\scrap\,쇼핑몰,ID
                ScrapPath = Path.Combine(Directory.GetParent(Assembly.GetExecutingAssembly().Location).FullName, "scrap", mall.Code, mall.ID);
                // 상품정보 오류 : \EMP.application\scrap\,쇼핑몰,ID\result
                ScrapErrorPath = Path.Combine(ScrapPath, "result");

                // Counts every file in the folder, not only *.scrap files, as the starting waiting
                // total.
                if(Directory.Exists(ScrapPath))
                {
                    // 수집 대기 건수 총합
                    ttoprodcnt = Directory.GetFiles(ScrapPath).Length;
                    // 상품건수 대기/완료
                    ttoProdCnt2.Text = Convert.ToString(ttoprodcnt);
                }

                #region 그리드 셋팅
                // GridInit binds each grid to the empty nonData table before initialising it; g2
                // keeps its default selection mode.
                GridInit(g1);
                GridInit(g3);
                GridInit(g2);

                // Clears resultgrid and deletes result files left from an earlier session.
                GridInitResult();
                #endregion

                searchGubun = "smart";
                startIndex = 0;
                LBPerPage.Items.Clear();
                LBPerPage.Items.AddRange(new object[]
                {
                    "30",
                    "50",
                    "100",
                    "200",
                    "300",
                    "400",
                    "500"
                });
                try
                {
                    // Restores the page size saved for g1, with 30 as the default; if this throws,
                    // the first item, "30", is selected.
                    LBPerPage.SelectedItem = System.Convert.ToString(this.g1.LoadGridPageNum(30));
                }
                catch (Exception)
                {
                    #region error
                    #endregion
                    this.LBPerPage.SelectedIndex = 0;
                }

                MakeDataTable(ref this.ingTb, "matchingGrid");
                // RefreshG1 creates a new table and attaches this handler again each time, because
                // the table object is replaced.
                ingTb.RowDeleted += ingTb_RowDeleted;
                g1.SetDataBinding(ingTb, null, true);

                MakeDataTable(ref this.edTb, "matchedGrid");                
                g3.SetDataBinding(edTb, null, true);

                // Set to 1 only after both tables are bound, because RefreshG1 returns at once
                // while startIndex is 0.
                startIndex = 1;

                // Grid 초기화
                RefreshG1(0, Convert.ToInt32(LBPerPage.SelectedItem));
                // Loads the first page: start 0, with the selected page size as the limit.
                scraping = false;

                #region watcher
                try
                {
                    // Folder creation failures are ignored; a watcher whose Path is set to a
                    // missing folder throws, and the outer catch then ends setup.
                    if (!Directory.Exists(ScrapLogPath)) { Directory.CreateDirectory(ScrapLogPath); }
                    if (!Directory.Exists(ScrapPath)) { Directory.CreateDirectory(ScrapPath); }
                    if (!Directory.Exists(ScrapErrorPath)) { Directory.CreateDirectory(ScrapErrorPath); }
                }
                catch { }

                // Reacts only to LastWrite changes of *.scrap files. SynchronizingObject raises
                // the handler on the form's thread, so it can touch g1 directly.
                scrapFileWatcher.Path = ScrapPath;
                scrapFileWatcher.NotifyFilter = NotifyFilters.LastWrite;
                scrapFileWatcher.Filter = "*.scrap";
                scrapFileWatcher.SynchronizingObject = this;
                scrapFileWatcher.Changed += new FileSystemEventHandler(scrapFileWatcherOnCreated);

                // No SynchronizingObject is set on this watcher, so its handler is raised on a
                // system thread rather than the form's thread.
                stateMsgWatcher.Path = ScrapLogPath;
                stateMsgWatcher.NotifyFilter = NotifyFilters.LastWrite;
                stateMsgWatcher.Filter = "stateMsgLog*.txt";
                stateMsgWatcher.Changed += new FileSystemEventHandler(stateMsgWatcherOnChanged);

                // Reacts only to LastWrite changes of *.result files and, like the scrap watcher,
                // raises its handler on the form's thread.
                scrapErrorWatcher.Path = ScrapErrorPath;
                scrapErrorWatcher.NotifyFilter = NotifyFilters.LastWrite;
                scrapErrorWatcher.Filter = "*.result";
                scrapErrorWatcher.SynchronizingObject = this;
                scrapErrorWatcher.Changed += new FileSystemEventHandler(scrapErrorWatcherOnCreated);
                #endregion

                // Automatic matching is offered only to the Beldaro client in admin mode, and it
                // needs match data loaded from the web.
                if (AppData.User.beldaroCustom && Program.adminMode)
                {
                    try
                    {
                        // A failed GET or unparsable JSON goes to the catch below.
                        var hans = new BeatHttp().SendUrl(Properties.Settings.Default.BeldaroCodeUrl, CommonLib.BeatHttp.Method.GET, null);
                        BeldaroMatchJson = JObject.Parse(hans);
                    }
                    catch(Exception err)
                    {
                        MessageBox.Show("Beldaro 매칭 정보 로드중 실패하였습니다. " + err.Message);
                        // The outer catch swallows this. The Beldaro toolbar item is not added and
                        // the later price formatting is skipped, but the window still opens.
                        throw new Exception("");
                    }

                    // Adds a toolbar button that runs AutoMatchBeldaro.
                    toolStrip3.Items.Add("Beldaro 자동매칭", null, AutoMatchBeldaro);
                }

                // For global malls the sale price column shows two decimals; for example 12.5 is
                // displayed as "12.50".
                if (mall.GlobalYN == "1")
                {
                    g1.Cols["sprice"].DataType = typeof(double);
                    g1.Cols["sprice"].Format = "N2";
                }
            }
            catch
            {
                #region error
                #endregion
            }
        }
        #endregion

        #region 그리드 초기화
        /// <summary>
        /// Styles the header row, cuts resultgrid down to that row, and deletes and recreates the
        /// result folder so that stale *.result files are not shown. It does nothing to the folder
        /// if the folder does not exist yet.
        /// </summary>
        void GridInitResult()
        {
            try
            {
                C1.Win.C1FlexGrid.CellStyle csTitle;
                csTitle = resultgrid.Styles.Add("Title");
                csTitle.BackColor = Color.FromArgb(215, 228, 188);
                resultgrid.Rows[0].Style = csTitle;
                resultgrid.Rows.Count = 1;

                if (Directory.Exists(ScrapErrorPath))
                {
                    Directory.Delete(ScrapErrorPath, true);

                    if (!Directory.Exists(ScrapErrorPath))
                        Directory.CreateDirectory(ScrapErrorPath);
                }

            }
            catch
            {
                #region error
                #endregion
            }
        }
        #endregion

        #region method
        private void AutoMatchBeldaro(object sender, EventArgs e)
        {
            // Moves rows from the waiting grid g1 to the matched grid g3, passing "beldaro" as the
            // matching mode.
            moveRow(g1, g3, "beldaro");
        }

        // Scrapping 확인(b)
        private void stateMsgWatcherOnChanged(object sender, FileSystemEventArgs e)
        {
            try
            {
                if (e.ChangeType == WatcherChangeTypes.Changed)
                {
                    // Only the first line of the log file is used.
                    using (StreamReader reader = File.OpenText(e.FullPath))
                    {
                        string read = reader.ReadLine();

                        // The two overall status files are shown verbatim in the status label.
                        if (e.Name.Equals("stateMsgLogErr.txt") || e.Name.Equals("stateMsgLog.txt"))
                        {

                            this.stateMsg.Text = read;
                        }
                        else if (read.Contains(" 수집중"))
                        {
                            try
                            {
                                if (!stateCntByFile.ContainsKey(e.Name))
                                {
                                    // Removing the suffix leaves the number; for example "120 수집중"
                                    // is stored as 120. Text that is not a number throws, and the
                                    // label is left unchanged.
                                    stateCntByFile.Add(e.Name, Convert.ToInt32(read.Replace(" 수집중", "")));
                                }
                                else
                                {
                                    stateCntByFile[e.Name] = Convert.ToInt32(read.Replace(" 수집중", ""));
                                }

                                // For example, two files reporting 120 and 80 make 200, shown as
                                // "200/totalCount 수집중".
                                int total = stateCntByFile.Values.Sum();

                                this.stateMsg.Text = String.Format("{0}/{1} 수집중", total, totalCount);
                                try
                                {
                                    // A sum outside the bar's range makes this assignment throw,
                                    // so the bar is set to its Maximum instead.
                                    this.pgBar1.Value = total;
                                }
                                catch
                                {
                                    this.pgBar1.Value = this.pgBar1.Maximum;
                                }
                            }
                            catch
                            { }
                        }
                    }
                }
            }
            catch
            {

            }
        }

        // Scrapping 확인(a)
        private void scrapFileWatcherOnCreated(object sender, FileSystemEventArgs e)
        {
            try
            {
                // One write often raises several Changed events, so a name already in fileQ is
                // skipped.
                if (e.ChangeType == WatcherChangeTypes.Changed && !fileQ.Contains(e.Name))
                {
                    // Dropping the oldest name keeps the queue at 30, so a file can be handled
                    // again once 30 other names have passed.
                    if (this.fileQ.Count == 30) fileQ.Dequeue();
                    fileQ.Enqueue(e.Name);

                    // "Y" marks a live addition, so AddG1 also raises ttoprodcnt and ingcnt.
                    AddG1(g1, Convert.ToString(e.FullPath), "Y");

                    RefreshCount();
                }
            }
            catch { }
        }

        // Scrapping 결과 오류 메세지 기록
        private void scrapErrorWatcherOnCreated(object sender, FileSystemEventArgs e)
        {
            try
            {
                // Uses the same fileQ as the scrap watcher, so both handlers share one window of
                // recent names.
                if (e.ChangeType == WatcherChangeTypes.Changed && !fileQ.Contains(e.Name))
                {
                    if (this.fileQ.Count == 30) fileQ.Dequeue();
                    fileQ.Enqueue(e.Name);

                    DProdResultData rd = DProdResultData.LoadFile(e.FullPath);

                    addRow = resultgrid.Rows.Add();

                    addRow["pcode"] = rd.pcode;
                    // A blank message is replaced with "본사문의요망" so that the row never shows an
                    // empty reason.
                    addRow["msg"] = rd.msg.Trim() == "" ? "본사문의요망" : rd.msg;

                    rd.Dispose();
                }
            }
            catch
            {
            }
        }

        // 건수 refresh
        void RefreshCount()
        {
            // The body runs through InvokeAsync on the form, and any exception inside it is
            // swallowed.
            this.InvokeAsync(c =>
            {
                try
                {
                    // Counts every file in the scrap folder; the waiting figure subtracts the
                    // excluded codes.
                    var displayList = Directory.GetFiles(ScrapPath).ToList();
                    ingCnt2.Text = Convert.ToString(displayList.Count - exclusionCode.Count);

                    edCnt2.Text = string.Format("저장완료: {0:N0}건", synccnt);
                    syncCnt2.Text = string.Format("저장대기: {0:N0}건", edcnt);

                    ttoProdCnt2.Text = Convert.ToString(displayList.Count);
                    string LBT = LBTotal.Text;
                    // Uses integer division by ViewPage. Fewer than ViewPage products give "1";
                    // with ingcnt 75 and ViewPage 30, 75/30 is 2 with remainder 15, giving "3". An
                    // exact multiple such as 60 leaves LBTotal unchanged.
                    if (Convert.ToString(ingcnt / ViewPage) == "0")
                        LBTotal.Text = "1";
                    else
                    {
                        if (ingcnt % ViewPage > 0 && ingcnt / ViewPage > 0)
                            LBTotal.Text = Convert.ToString((ingcnt / ViewPage) + 1);

                        // When the page total grows, the new page number is appended to the page
                        // list and TotalPage is increased to match.
                        if (LBT != LBTotal.Text)
                        {
                            LBNow.Items.Add(LBTotal.Text);
                            TotalPage += 1;
                        }
                    }
                    // Commits pending row states in both tables.
                    this.ingTb.AcceptChanges();
                    this.edTb.AcceptChanges();
                }
                catch (Exception) { }
            });
        }

        // 그리드 초기화
        void GridInit(BeatGrid grid)
        {
            try
            {
                // Binds the empty nonData table first so that the grid has a data source before
                // InitGrid runs.
                NonData(grid);

                grid.InitGrid();
                grid.SetGridName(grid.Name);
                grid.ExtendLastCol = true;
                grid.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
                grid.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.None;

                // Every grid except g2 uses list-box selection.
                if (grid.Name != "g2")
                {
                    grid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
                }

            }
            catch
            {
                #region error
                #endregion
            }
        }

        #region 웹서버 연계시 오류방지
        private void NonData(BeatGrid grid)
        {
            try
            {
                grid.SetDataBinding(nonData, null, true);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        // 테이블 초기화
        private void MakeDataTable(ref DataTable table, string tableName)
        {
            // Replaces the caller's table through ref, so any grid bound to the old table must be
            // bound again, as the constructor and RefreshG1 do.
            table = new DataTable(tableName);
            try
            {
                // 기존로직 id 생략 (사용안함)
                table.Columns.Add("name", typeof(string));
                // "matchingGrid" adds stock, price, model, brand, image URL and user code columns,
                // and "matchedGrid" adds code, no and img1 to img10. Any other name gets only name
                // plus the three common columns.
                if (tableName == "matchingGrid")
                {
                    table.Columns.Add("stock", typeof(decimal));
                    table.Columns.Add("sprice", typeof(decimal));   // 판매가
                    table.Columns.Add("model", typeof(string));
                    table.Columns.Add("brand", typeof(string));
                    table.Columns.Add("con_urls", typeof(string));
                    table.Columns.Add("code_user", typeof(string));
                }
                if (tableName == "matchedGrid")
                {
                    table.Columns.Add("code", typeof(string));
                    table.Columns.Add("no", typeof(object));
                    table.Columns.Add("img1", typeof(object));
                    table.Columns.Add("img2", typeof(object));
                    table.Columns.Add("img3", typeof(object));
                    table.Columns.Add("img4", typeof(object));
                    table.Columns.Add("img5", typeof(object));
                    table.Columns.Add("img6", typeof(object));
                    table.Columns.Add("img7", typeof(object));
                    table.Columns.Add("img8", typeof(object));
                    table.Columns.Add("img9", typeof(object));
                    table.Columns.Add("img10", typeof(object));
                }
                table.Columns.Add("slave_reg_code", typeof(string));
                table.Columns.Add("slave_reg_code_sub", typeof(string));
                // In rows built by AddG1 this holds the path of the source *.scrap file.
                table.Columns.Add("prodData", typeof(object));
            }
            catch { }
        }

        // Grid 초기화
        private void RefreshG1(int PageStart, int PageLimit)
        {
            if (startIndex == 0)
                return;

            try
            {
                // Marks a reload in progress until the end of the method.
                this.loading = true;
                // Restarts the CommonURLS sampling for the new page.
                UrlsCount = 0;

                if (Directory.Exists(this.ScrapPath))
                {
                    #region 웹서버 연동 방식 제한해제
                    // Throws away the current table and builds and binds a fresh one, so g1 shows
                    // only the page loaded below.
                    GridInit(g1);
                    MakeDataTable(ref this.ingTb, "matchingGrid");
                    ingTb.RowDeleted += ingTb_RowDeleted;
                    g1.SetDataBinding(ingTb, null, true);
                    #endregion

                    StartBt.Enabled = StartBt2.Enabled = false;
                    var arr = Directory.GetFiles(ScrapPath).ToList();
                    // Subtracts the whole exclusion count whether or not each excluded code still
                    // has a file.
                    ingcnt = arr.Count - exclusionCode.Count;
                    if (exclusionCode.Count > 0)
                    {
                        string tcode = "";
                        // Captures the file name without extension below the mall code and ID
                        // folders; for example ...\scrap\SM\shop1\A100.scrap gives "A100". A path
                        // that does not match gives "", which is then tested against the list.
                        string pattern = String.Format(@"{0}[\\/]{1}[\\/]([^.]*).scrap", mall.Code, mall.ID);

                        // Walks backward so that RemoveAt does not shift the indices still to be
                        // visited.
                        for (int i = arr.Count - 1; i >= 0; i--)
                        {
                            try
                            {
                                System.Text.RegularExpressions.Match m2 = System.Text.RegularExpressions.Regex.Match(arr[i], pattern);
                                if (m2.Success)
                                {
                                    tcode = m2.Groups[1].Value;
                                }
                                else
                                {
                                    tcode = "";
                                }
                            }
                            catch
                            {
                                tcode = "";
                            }
                            if (exclusionCode.Contains(tcode))
                            {
                                arr.RemoveAt(i);
                            }
                        }

                    }
                    // For example, start 60 with limit 30 takes the 61st to 90th remaining files.
                    var res = arr.Skip(PageStart).Take(PageLimit);

                    #region 일회성
                    if (PageStart == 0) LBNow.Text = "1";
                    #endregion

                    int now = Convert.ToInt32(LBNow.Text == "" ? "1" : LBNow.Text);
                    int total = Convert.ToInt32(LBTotal.Text == "" ? "1" : LBTotal.Text);

                    if (now < 1)
                        LBNow.Text = "1";

                    if (now > total)
                        LBNow.Text = total.ToString();

                    // Rounds up; for example ingcnt 75 with a limit of 30 gives 2.5, so TotalPage
                    // is 3.
                    TotalPage = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(ingcnt) / Convert.ToDouble(PageLimit)));
                    LBTotal.Text = TotalPage.ToString();
                    NowPage = now;

                    // "N" adds rows without raising the live counters.
                    res.ToList().ForEach(o => AddG1(this.g1, o, "N"));

                    StartBt.Enabled = StartBt2.Enabled = true;

                    #region
                    // 페이지 출력
                    LBNow.Text = NowPage.ToString();

                    // 현재 페이지 기준 +-20
                    NowPage = Convert.ToInt32(LBNow.Text);

                    // Builds a page list of about 20 pages on each side of the current one,
                    // shifted at either end. With NowPage 5 of 100: diff 15, Start 1, minmax 40,
                    // so the list is 1 to 39 plus "100". With NowPage 95 of 100: aa1 15, Start 60,
                    // so the list is "1", 60 to 99, then "100".
                    int diff = 0, aa1 = 0, minmax = 0;
                    if (NowPage - 20 < 1) diff = (NowPage - 20) * -1;
                    if (NowPage + 20 + diff > TotalPage) aa1 = (NowPage + 20 + diff) - TotalPage;
                    int Start = (NowPage - 20 - aa1) < 1 ? 1 : (NowPage - 20 - aa1);
                    minmax = (NowPage + 20 + diff) > TotalPage ? TotalPage : (NowPage + 20 + diff);
                    LBNow.Items.Clear();

                    if (Start != 1) LBNow.Items.Add("1");
                    for (int i = Start; i < minmax; i++)
                        LBNow.Items.Add(i.ToString());
                    LBNow.Items.Add(TotalPage.ToString());
                    #endregion

                    arr = null;
                }
                else
                    LBNow.Text = "1";

                // Counters are refreshed after the reload, including when the folder is missing.
                RefreshCount();
                this.loading = false;
            }
            catch (Exception) { }
        }

        // 상세 내용에 포함된 이미지 url 추출
        public string[] FetchLinksFromSource(string htmlSource)
        {
            try
            {
                List<string> links = new List<string>();
                // Captures the src value of img and iframe tags, quoted or unquoted, in group 2;
                // for example <img src="a.jpg" alt=""> gives "a.jpg".
                string pattern = @"<(img|iframe)[^>]*?src\s*=\s*[""']?([^'"" >]+?)[ '""][^>]*?>";

                foreach (Match m in Regex.Matches(htmlSource, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline))
                {
                    string href = m.Groups[2].Value;
                    links.Add(href.Trim());
                }

                return links.ToArray();
            }
            catch { }

            // Returned when matching throws, for example on null input.
            return null;
        }

        // 사전 수집 과정 (2020-12-17 기준 그리드에 뿌려주기만 함)
        public void AddG1(C1.Win.C1FlexGrid.C1FlexGrid grid, string SavedFileName, string newAddYN)
        {
            // A file that does not load gives null, and the method returns without adding
            // anything.
            DProdData pd = DProdData.LoadFile(SavedFileName);
            if(pd == null)
                return;

            try
            {
                DataRow newRow = ingTb.NewRow();
                newRow["name"] = pd.name;
                newRow["stock"] = pd.stock;
                newRow["sprice"] = pd.sprice;
                newRow["slave_reg_code"] = pd.slave_reg_code;
                newRow["slave_reg_code_sub"] = pd.slave_reg_code_sub;
                newRow["model"] = pd.model;
                newRow["brand"] = pd.brand;
                // code -> 저장시 update, insert 분기점
                newRow["code_user"] = pd.code;
                newRow["prodData"] = SavedFileName;

                // The three detail content parts are searched together as one text.
                var imgUrls = FetchLinksFromSource(pd.content + pd.content2 + pd.content3);

                // UrlsCount counts only products whose content has at least one image link.
                if (imgUrls.Length > 0)
                {
                    UrlsCount++;
                    if (UrlsCount == UrlsCountMax - 1)
                    {
                        CommonURLS = imgUrls.ToList();
                    }
                    if(UrlsCount > UrlsCountMax)
                    {
                        CommonURLS = CommonURLS.Intersect(imgUrls).ToList();
                    }
                }

                // The product's image URLs are stored one per line.
                newRow["con_urls"] = String.Join("\n", imgUrls);

                int gridCnt = 0;
                int selectCnt = 0;

                string  newAddChk = "N";

                // A row is added to the grid only while g1 holds at most ViewPage rows; otherwise
                // the file is only counted.
                if (g1.Rows.Count <= ViewPage)
                {
                    newAddChk = "Y";
                    gridCnt = ingTb.Rows.Count;
                    ingTb.Rows.Add(newRow);
                    selectCnt = ingTb.Rows.Count;
                    
                }

                // For live additions, ttoprodcnt and ingcnt each rise by one in both shown paths:
                // after Rows.Add selectCnt exceeds gridCnt, and when no row was added newAddChk
                // stays "N".
                if (newAddYN == "Y")
                {
                    if (newAddChk == "Y" && gridCnt >= selectCnt)
                    {

                    }
                    else
                    {
                        ttoprodcnt += 1;
                        ingcnt += 1;
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                // Runs even when filling the row fails, so the loaded product data is always
                // disposed.
                try
                {
                    pd.Dispose();
                    pd = null;
                }
                catch
                {

                }
            }
        }
        #endregion

    }
}
