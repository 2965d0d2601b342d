/*
 * A ribbon form that lists customer-service records for orders and shows a picked order in two
 * lower panes. The ribbon's public search controls hold the search conditions, and the form hands
 * itself to the grid it builds. The form only resets those controls and asks the grid to refresh.
 * Load, reset, search and the toolbar handlers share the Loading flag, so combo and date changes
 * made in code do not start extra searches. SelectOrder passes one order key to the CS pane first
 * and then to the summary pane, and Dispose releases the lazily built database connection.
 */
using CommonData;
using CommonLib;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using C1.Win.C1Input;
using System.ComponentModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using C1.Win.C1Command;
using C1.Win.C1Ribbon;

namespace EMP.TOrder
{
    /// <summary>
    /// 주문CS
    /// </summary>
    [LicenseProvider(typeof(LicenseProvider))]
    public class TabOrderTelCSList : C1RibbonForm
    {        
        /// <summary>
        /// Cached connection, built on first read of m from the current user's connection settings;
        /// database errors go to AppData.ShowServerError.
        /// </summary>
        private CommonLib.BeatMysql _m;
        private CommonLib.BeatMysql m
        {
            get
            {
                try
                {
                    // Once a connection exists, later reads return the same object. If the
                    // constructor throws, _m stays null and the next read tries to build it again.
                    if (_m == null)
                    {
                        _m = new CommonLib.BeatMysql(AppData.User.UserConn, new CommonLib.BeatMysql.MysqlErrorAlert(AppData.ShowServerError));
                    }

                    return _m;
                }
                catch { }
                // Reached only when building the connection throws, so callers of m must allow for
                // null.
                return null;
            }
        }        
        //PCode,RSCode,PKCode,OrderCode 코드 리스트 (필요시 주문서 조회할때만 사용한다)        
        public string[] MultiSearchCodes = new string[0];
        /// <summary>
        /// Re-entrancy flag. While it is true, doSearch and the search button do nothing, so
        /// control changes made in code do not each start a search.
        /// </summary>
        public bool Loading = false;//로딩여부 - 검색,판매자주문서 로딩중
        /// <summary>
        /// Read only by InitSearchToolBar's multi-code branch, so a caller must set it together
        /// with MultiSearchCodes before the toolbar is reset.
        /// </summary>
        public DateTime SearchDate { get; set; }//주문서 조회 시작일
        public CommonData.OrderState SearchNowState;//상태로 조회
        public bool SearchNowStateAll = true;
        private TabOrderTelCSListGrid grid;
        private TabOrderDetailPreview tabOrderDetailPreview1;
        private TabOrderTelCS tabOrderTelCS1;
        public TabOrderTelCSList()
        {
            // In the designer nothing below runs, so grid and both panes stay null there.
            if (base.DesignMode) return;

            InitializeComponent();
            // The grid receives this form so it can read the public search controls below.
            grid = new TabOrderTelCSListGrid(this);
            // The grid fills the top panel of splitContainer1, which the designer leaves empty for
            // it.
            grid.Parent = this.splitContainer1.Panel1;
            grid.Dock = DockStyle.Fill;
            this.tabOrderDetailPreview1 = new TabOrderDetailPreview();
            // The summary pane sits on the single docking tab page in the left half of the lower
            // split.
            tabOrderDetailPreview1.Parent = this.c1DockingTabPage1;
            tabOrderDetailPreview1.Dock = DockStyle.Fill;
            tabOrderDetailPreview1.CheckUI(false);
            tabOrderTelCS1 = new TabOrderTelCS();
            // The CS pane fills the right half of the lower split.
            tabOrderTelCS1.Parent = this.splitContainer2.Panel2;
            tabOrderTelCS1.Dock = DockStyle.Fill;
            // Set after creation so the CS pane runs in its list-window mode here.
            tabOrderTelCS1.isOrderCSWindowMode = true;
        }

        private void TabOrderTelCSList_Load(object sender, EventArgs e)
        {
            AppData.SetFullHeight(this, false, 50);
            // Load sets the flag, and InitSearchToolBar clears it in its finally block, so Init's
            // RefreshGrid runs with Loading false.
            Loading = true;

            Init();
        }
        /// <summary>
        /// Any exception from the reset or the refresh is swallowed here, so Init and the Load
        /// handler always return normally.
        /// </summary>
        public void Init()
        {
            try
            {
                InitSearchToolBar();               
                RefreshGrid();//주문서 조회      
            }
            catch (Exception ex)
            {
                return;
            }
        }
        /// <summary>
        /// 검색
        /// </summary>
        public void doSearch()
        {
            // A search started while another is running, or while the toolbar is being reset, is
            // dropped, not queued.
            if (Loading) return;

            // Setting the flag before the refresh means any handler fired while the grid refreshes
            // sees Loading and returns at once.
            Loading = true;

            //검색   
            RefreshGrid();

            Loading = false;
        }
        /// <summary>
        /// 콤보박스/날짜 초기화
        /// </summary>
        public void InitSearchToolBar()
        {
            try
            {
                /*
                ///////////////////////////[검색 조건 파트]///////////////////////////
                ///////////////////////[검색 조건 파트 시작]//////////////////////////
                ////////[주문DB번호/주문자/수령자/상품명/사이트주문번호]////////
                */

                Loading = true;
                // Changing this index fires OrderCSTypeFlag_SelectedIndexChanged, whose doSearch
                // is skipped because Loading is already true. Index 1 is the "USER" item, which
                // shows grid.toolStripButton10.
                OrderCSTypeFlag.SelectedIndex = 1;

                // Codes handed in from another screen are used for one reset only and then cleared
                // at the end of this branch, so the next reset falls back to the defaults.
                if (MultiSearchCodes.Length > 0)
                {
                    // Example: codes {"101", "205"} become the keyword "101 205".
                    OrderCSKeyword.Text = string.Join(" ", MultiSearchCodes);
                    // Index 3 is the "or" item, so each code in the space-joined keyword can match
                    // separately.
                    OrderCSSearchType.SelectedIndex = 3;//OR 검색
                    // Index 1 is the "a.number" field.
                    OrderCSSearchFlag.SelectedIndex = 1; //주문DB번호      
                    // Caller-set SearchDate is the start of the range; the end is always now.
                    OrderCSSdate.Value = SearchDate;
                    OrderCSEdate.Value = DateTime.Now;
                    // The range is custom here, so no quick-period button stays pressed.
                    ribbonToggleButton1511.Pressed = false;
                    // Consumes the handed-in codes, so the next reset takes the else branch.
                    MultiSearchCodes = new string[0];
                }
                else
                {
                    OrderCSKeyword.Text = ""; 
                    // Index 0 is the "all" field and the "part" match type.
                    OrderCSSearchFlag.SelectedIndex = 0; //모두                
                    OrderCSSearchType.SelectedIndex = 0;//부분 일치 검색                   
                    // Matches the pressed "2주" button, whose Tag is "-14".
                    OrderCSSdate.Value = DateTime.Now.AddDays(-14);
                    OrderCSEdate.Value = DateTime.Now;
                    ribbonToggleButton1511.Pressed = true;
                }

                // Index 0 is the only date field, "c.wdate".
                OrderCSDateFlag.SelectedIndex = 0; //작성일
                /*
                ///////////////////////[검색 조건 파트 끝]//////////////////////////
                ///////////////////////////[검색 조건 파트]///////////////////////////
                */

                grid.SetSort("pnumber", SortOrder.Descending, true);
                // Back to page 1, so a new filter never opens on a page past its last result.
                grid.SetPage(1);

            }
            catch (Exception ex)
            {
                return;
            }
            finally
            {
                // Runs even when the reset throws, so the flag cannot stay set and block later
                // searches.
                Loading = false;
            }
        }
        public void RefreshGrid()
        {
            // The form keeps no rows of its own. Loading and paging are done entirely by the grid,
            // which reads the search controls on this form.
            grid.RefreshGrid();
        }
        public void SelectOrder(int CurrentPK)
        {
            // Waits for the CS pane by polling up to 10000 times with a 1 ms sleep each time. In
            // the shown code the pane is already created in the constructor.
            for (int i = 0; i < 10000 && tabOrderTelCS1 == null; i++)
            {
                // The loop exits as soon as the field is non-null, and after 10000 tries it gives
                // up waiting and goes on.
                System.Threading.Thread.Sleep(1);
            }
            //CS客対応制御
            this.tabOrderTelCS1.LoadDataAsync(CurrentPK);
            // The summary pane is given the CS pane as well as the order key, and it loads after
            // the CS pane has been started.
            this.tabOrderDetailPreview1.LoadDataAsync(tabOrderTelCS1, CurrentPK);

        }

        //検索
        private void OrderCSSearchBT_Click(object sender, EventArgs e)
        {
            // The same guard is also checked inside doSearch.
            if (Loading) return;
            this.doSearch();
        }

        private void OrderCSTypeFlag_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // If the sender is not a RibbonComboBox, btn is null, the next line throws, and
                // the catch skips both the button update and the search.
                var btn = sender as C1.Win.C1Ribbon.RibbonComboBox;
                // The button shows only when the chosen item's Tag is exactly "USER". A null Tag
                // throws, and the catch then skips the search.
                grid.toolStripButton10.Visible = ((string)(btn.SelectedItem).Tag).Equals("USER");
                // The search runs with the new type selection right away, unless Loading is set,
                // as it is during a reset.
                doSearch();
            }
            catch (Exception ex)
            {

                return;
            }
        }

        private void OrderCSSearchInitBT_Click(object sender, EventArgs e)
        {
            // The reset's finally block clears Loading, so the doSearch below is not blocked by
            // the reset itself.
            InitSearchToolBar();
            doSearch();
        }

        /// <summary>
        /// Shared handler for every quick-period toggle. Each button's Tag holds a day offset that
        /// is zero or negative.
        /// </summary>
        public void ClickOrderCSDateQBT(object sender, EventArgs e)
        {
            try
            {
                // If the sender is not a toggle button, btn is null and reading its Tag throws
                // inside the inner try, so days stays 0 and the range becomes today.
                var btn = sender as C1.Win.C1Ribbon.RibbonToggleButton;
                int days = 0;
                try
                {
                    // If the Tag does not parse, days stays 0 and the range becomes today only.
                    days = Convert.ToInt32(((C1.Win.C1Ribbon.RibbonItem)btn).Tag) ;
                }
                catch (Exception ex)
                {
                }

                // Example: Tag "-90" makes the range run from 90 days before now up to now, both
                // values taken from the current clock time.
                System.DateTime sdate = DateTime.Now.AddDays(days);                
                // DateTime.Now is read twice, so edate can be a few ticks later than the start
                // time of a "0" (today) range.
                System.DateTime edate = DateTime.Now;
                OrderCSSdate.Value = sdate;
                OrderCSEdate.Value = edate;

                // Dropped if a search or a reset is already running.
                doSearch();
            }
            catch (Exception ex)
            {

                return;
            }
        }

        private void TabOrderTelCSList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the grid's data before the form goes away.
            grid.clear();
        }
        /// <summary>
        /// Any exception during disposal is swallowed, so closing the form never fails here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Closes the cached database connection before the components are disposed.
                if (m != null) m.Dispose();
                // Reading m goes through the lazy getter, so if no connection was ever built, one
                // is created here just before it is disposed.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                // Runs after the connection and components, still inside the try, so an earlier
                // throw skips it.
                base.Dispose(disposing);
            }
            catch
            {
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposed in Dispose only when disposing is true and the container is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the ribbon with one tab and one search group: a keyword row, a date row and a row
        /// of quick-period toggles. These sit beside the search button and the hidden type combo.
        /// It also builds the horizontal split, whose top panel is left for the grid, and the
        /// nested vertical split, whose left side holds the docking tab for the summary pane and
        /// whose right side is left for the CS pane. The quick toggles share one ToggleGroupName
        /// and CanDepress is false, so exactly one stays pressed and a pressed button cannot be
        /// released by clicking it again.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabOrderTelCSList));
            this.c1Ribbon1 = new C1.Win.C1Ribbon.C1Ribbon();
            this.ribbonApplicationMenu1 = new C1.Win.C1Ribbon.RibbonApplicationMenu();
            this.ribbonConfigToolBar1 = new C1.Win.C1Ribbon.RibbonConfigToolBar();
            this.ribbonQat1 = new C1.Win.C1Ribbon.RibbonQat();
            this.ribbonTab1 = new C1.Win.C1Ribbon.RibbonTab();
            this.ribbonGroup12 = new C1.Win.C1Ribbon.RibbonGroup();
            this.ribbonToolBar411 = new C1.Win.C1Ribbon.RibbonToolBar();
            this.OrderCSKeyword = new C1.Win.C1Ribbon.RibbonComboBox();
            this.OrderCSSearchType = new C1.Win.C1Ribbon.RibbonComboBox();
            this.ribbonButton4213 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton24 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton62 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton66 = new C1.Win.C1Ribbon.RibbonButton();
            this.OrderCSSearchFlag = new C1.Win.C1Ribbon.RibbonComboBox();
            this.ribbonButton411 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton4 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton511 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton611 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton5 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton6 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton7 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton8 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonToolBar31 = new C1.Win.C1Ribbon.RibbonToolBar();
            this.OrderCSSdate = new C1.Win.C1Ribbon.RibbonDatePicker();
            this.OrderCSEdate = new C1.Win.C1Ribbon.RibbonDatePicker();
            this.OrderCSDateFlag = new C1.Win.C1Ribbon.RibbonComboBox();
            this.ribbonButton46 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonToolBar42 = new C1.Win.C1Ribbon.RibbonToolBar();
            this.OrderCSSearchInitBT = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator181 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.ribbonToggleButton11 = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.ribbonToggleButton1511 = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.ribbonToggleButton141 = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.ribbonToggleButton153 = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.ribbonToggleButton161 = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.ribbonToggleButton1521 = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.ribbonToggleButton171 = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.ribbonToggleButton181 = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.ribbonSeparator61 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.OrderCSSearchBT = new C1.Win.C1Ribbon.RibbonButton();
            this.OrderCSTypeFlag = new C1.Win.C1Ribbon.RibbonComboBox();
            this.ribbonButton1 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton2 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonButton3 = new C1.Win.C1Ribbon.RibbonButton();
            this.all = new C1.Win.C1Ribbon.RibbonButton();
            this.OrderCSMemo = new C1.Win.C1Ribbon.RibbonButton();
            this.OrderCSAutoLog = new C1.Win.C1Ribbon.RibbonButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.c1DockingTab1 = new C1.Win.C1Command.C1DockingTab();
            this.c1DockingTabPage1 = new C1.Win.C1Command.C1DockingTabPage();
            this.tabOrderDataSet1 = new TabOrderDataSet();
            ((System.ComponentModel.ISupportInitialize)(this.c1Ribbon1)).BeginInit();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1DockingTab1)).BeginInit();
            this.c1DockingTab1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabOrderDataSet1)).BeginInit();
            this.SuspendLayout();
            // 
            // c1Ribbon1
            // 
            this.c1Ribbon1.ApplicationMenuHolder = this.ribbonApplicationMenu1;
            this.c1Ribbon1.ConfigToolBarHolder = this.ribbonConfigToolBar1;
            this.c1Ribbon1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.c1Ribbon1.Location = new System.Drawing.Point(0, 0);
            this.c1Ribbon1.Name = "c1Ribbon1";
            this.c1Ribbon1.QatHolder = this.ribbonQat1;
            this.c1Ribbon1.Size = new System.Drawing.Size(1092, 152);
            this.c1Ribbon1.Tabs.Add(this.ribbonTab1);
            // 
            // ribbonApplicationMenu1
            // 
            this.ribbonApplicationMenu1.LargeImage = global::EMP.Properties.Resources.종이비행기32;
            this.ribbonApplicationMenu1.Name = "ribbonApplicationMenu1";
            this.ribbonApplicationMenu1.Visible = false;
            // 
            // ribbonConfigToolBar1
            // 
            this.ribbonConfigToolBar1.Name = "ribbonConfigToolBar1";
            // 
            // ribbonQat1
            // 
            this.ribbonQat1.Name = "ribbonQat1";
            this.ribbonQat1.Visible = false;
            // 
            // ribbonTab1
            // 
            this.ribbonTab1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ribbonTab1.Groups.Add(this.ribbonGroup12);
            this.ribbonTab1.Name = "ribbonTab1";
            this.ribbonTab1.Text = "주문CS";
            // 
            // ribbonGroup12
            // 
            this.ribbonGroup12.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ribbonGroup12.Items.Add(this.ribbonToolBar411);
            this.ribbonGroup12.Items.Add(this.ribbonToolBar31);
            this.ribbonGroup12.Items.Add(this.ribbonToolBar42);
            this.ribbonGroup12.Items.Add(this.ribbonSeparator61);
            this.ribbonGroup12.Items.Add(this.OrderCSSearchBT);
            this.ribbonGroup12.Items.Add(this.OrderCSTypeFlag);
            this.ribbonGroup12.Name = "ribbonGroup12";
            this.ribbonGroup12.Text = "검색";
            // 
            // ribbonToolBar411
            // 
            this.ribbonToolBar411.Items.Add(this.OrderCSKeyword);
            this.ribbonToolBar411.Items.Add(this.OrderCSSearchType);
            this.ribbonToolBar411.Items.Add(this.OrderCSSearchFlag);
            this.ribbonToolBar411.MarginBottom = 0;
            this.ribbonToolBar411.MarginTop = 1;
            this.ribbonToolBar411.Name = "ribbonToolBar411";
            // 
            // OrderCSKeyword
            // 
            this.OrderCSKeyword.AutoCompleteMode = C1.Win.C1Ribbon.ComboBoxAutoCompleteMode.Suggest;
            this.OrderCSKeyword.Label = "검색";
            this.OrderCSKeyword.MaxLength = 4000;
            this.OrderCSKeyword.Name = "OrderCSKeyword";
            this.OrderCSKeyword.TextAreaWidth = 168;
            // 
            // OrderCSSearchType
            // 
            this.OrderCSSearchType.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            this.OrderCSSearchType.Items.Add(this.ribbonButton4213);
            this.OrderCSSearchType.Items.Add(this.ribbonButton24);
            this.OrderCSSearchType.Items.Add(this.ribbonButton62);
            this.OrderCSSearchType.Items.Add(this.ribbonButton66);
            this.OrderCSSearchType.Name = "OrderCSSearchType";
            this.OrderCSSearchType.TextAreaWidth = 50;
            // 
            // ribbonButton4213
            // 
            this.ribbonButton4213.Name = "ribbonButton4213";
            this.ribbonButton4213.Tag = "part";
            this.ribbonButton4213.Text = "부분일치 검색";
            // 
            // ribbonButton24
            // 
            this.ribbonButton24.Name = "ribbonButton24";
            this.ribbonButton24.Tag = "perfact";
            this.ribbonButton24.Text = "완전일치 검색";
            // 
            // ribbonButton62
            // 
            this.ribbonButton62.Name = "ribbonButton62";
            this.ribbonButton62.Tag = "and";
            this.ribbonButton62.Text = "AND 검색";
            // 
            // ribbonButton66
            // 
            this.ribbonButton66.Name = "ribbonButton66";
            this.ribbonButton66.Tag = "or";
            this.ribbonButton66.Text = "OR 검색";
            // 
            // OrderCSSearchFlag
            // 
            this.OrderCSSearchFlag.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            this.OrderCSSearchFlag.Items.Add(this.ribbonButton411);
            this.OrderCSSearchFlag.Items.Add(this.ribbonButton4);
            this.OrderCSSearchFlag.Items.Add(this.ribbonButton511);
            this.OrderCSSearchFlag.Items.Add(this.ribbonButton611);
            this.OrderCSSearchFlag.Items.Add(this.ribbonButton5);
            this.OrderCSSearchFlag.Items.Add(this.ribbonButton6);
            this.OrderCSSearchFlag.Items.Add(this.ribbonButton7);
            this.OrderCSSearchFlag.Items.Add(this.ribbonButton8);
            this.OrderCSSearchFlag.Name = "OrderCSSearchFlag";
            this.OrderCSSearchFlag.TextAreaWidth = 50;
            // 
            // ribbonButton411
            // 
            this.ribbonButton411.Name = "ribbonButton411";
            this.ribbonButton411.Tag = "all";
            this.ribbonButton411.Text = "모두";
            // 
            // ribbonButton4
            // 
            this.ribbonButton4.Name = "ribbonButton4";
            this.ribbonButton4.Tag = "a.number";
            this.ribbonButton4.Text = "주문DB번호";
            // 
            // ribbonButton511
            // 
            this.ribbonButton511.Name = "ribbonButton511";
            this.ribbonButton511.Tag = "a.oname";
            this.ribbonButton511.Text = "주문자";
            // 
            // ribbonButton611
            // 
            this.ribbonButton611.Name = "ribbonButton611";
            this.ribbonButton611.Tag = "a.gname";
            this.ribbonButton611.Text = "수령자";
            // 
            // ribbonButton5
            // 
            this.ribbonButton5.Name = "ribbonButton5";
            this.ribbonButton5.Tag = "a.pname";
            this.ribbonButton5.Text = "상품명";
            // 
            // ribbonButton6
            // 
            this.ribbonButton6.Name = "ribbonButton6";
            this.ribbonButton6.Tag = "a.ocode";
            this.ribbonButton6.Text = "사이트주문번호";
            // 
            // ribbonButton7
            // 
            this.ribbonButton7.Name = "ribbonButton7";
            this.ribbonButton7.Tag = "c.msg";
            this.ribbonButton7.Text = "CS 내용";
            // 
            // ribbonButton8
            // 
            this.ribbonButton8.Name = "ribbonButton8";
            this.ribbonButton8.Tag = "c.wid";
            this.ribbonButton8.Text = "CS 작성자";
            // 
            // ribbonToolBar31
            // 
            this.ribbonToolBar31.Items.Add(this.OrderCSSdate);
            this.ribbonToolBar31.Items.Add(this.OrderCSEdate);
            this.ribbonToolBar31.Items.Add(this.OrderCSDateFlag);
            this.ribbonToolBar31.MarginBottom = 0;
            this.ribbonToolBar31.MarginTop = 1;
            this.ribbonToolBar31.Name = "ribbonToolBar31";
            // 
            // OrderCSSdate
            // 
            this.OrderCSSdate.Label = "날짜";
            this.OrderCSSdate.Name = "OrderCSSdate";
            this.OrderCSSdate.TextAreaWidth = 75;
            // 
            // OrderCSEdate
            // 
            this.OrderCSEdate.Name = "OrderCSEdate";
            this.OrderCSEdate.TextAreaWidth = 75;
            // 
            // OrderCSDateFlag
            // 
            this.OrderCSDateFlag.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            this.OrderCSDateFlag.Items.Add(this.ribbonButton46);
            this.OrderCSDateFlag.Name = "OrderCSDateFlag";
            this.OrderCSDateFlag.TextAreaWidth = 86;
            // 
            // ribbonButton46
            // 
            this.ribbonButton46.Name = "ribbonButton46";
            this.ribbonButton46.Tag = "c.wdate";
            this.ribbonButton46.Text = "작성일";
            // 
            // ribbonToolBar42
            // 
            this.ribbonToolBar42.Items.Add(this.OrderCSSearchInitBT);
            this.ribbonToolBar42.Items.Add(this.ribbonSeparator181);
            this.ribbonToolBar42.Items.Add(this.ribbonToggleButton11);
            this.ribbonToolBar42.Items.Add(this.ribbonToggleButton1511);
            this.ribbonToolBar42.Items.Add(this.ribbonToggleButton141);
            this.ribbonToolBar42.Items.Add(this.ribbonToggleButton153);
            this.ribbonToolBar42.Items.Add(this.ribbonToggleButton161);
            this.ribbonToolBar42.Items.Add(this.ribbonToggleButton1521);
            this.ribbonToolBar42.Items.Add(this.ribbonToggleButton171);
            this.ribbonToolBar42.Items.Add(this.ribbonToggleButton181);
            this.ribbonToolBar42.MarginBottom = 0;
            this.ribbonToolBar42.MarginTop = 1;
            this.ribbonToolBar42.Name = "ribbonToolBar42";
            // 
            // OrderCSSearchInitBT
            // 
            this.OrderCSSearchInitBT.Name = "OrderCSSearchInitBT";
            this.OrderCSSearchInitBT.Text = "검색초기화";
            this.OrderCSSearchInitBT.Click += new System.EventHandler(this.OrderCSSearchInitBT_Click);
            // 
            // ribbonSeparator181
            // 
            this.ribbonSeparator181.Name = "ribbonSeparator181";
            // 
            // ribbonToggleButton11
            // 
            this.ribbonToggleButton11.CanDepress = false;
            this.ribbonToggleButton11.Name = "ribbonToggleButton11";
            this.ribbonToggleButton11.Tag = "0";
            this.ribbonToggleButton11.Text = "오늘";
            this.ribbonToggleButton11.ToggleGroupName = "OrderCSDays";
            this.ribbonToggleButton11.Click += new System.EventHandler(this.ClickOrderCSDateQBT);
            // 
            // ribbonToggleButton1511
            // 
            this.ribbonToggleButton1511.CanDepress = false;
            this.ribbonToggleButton1511.Name = "ribbonToggleButton1511";
            this.ribbonToggleButton1511.Pressed = true;
            this.ribbonToggleButton1511.Tag = "-14";
            this.ribbonToggleButton1511.Text = "2주";
            this.ribbonToggleButton1511.ToggleGroupName = "OrderCSDays";
            this.ribbonToggleButton1511.Click += new System.EventHandler(this.ClickOrderCSDateQBT);
            // 
            // ribbonToggleButton141
            // 
            this.ribbonToggleButton141.CanDepress = false;
            this.ribbonToggleButton141.Name = "ribbonToggleButton141";
            this.ribbonToggleButton141.Tag = "-30";
            this.ribbonToggleButton141.Text = "1개월";
            this.ribbonToggleButton141.ToggleGroupName = "OrderCSDays";
            this.ribbonToggleButton141.Click += new System.EventHandler(this.ClickOrderCSDateQBT);
            // 
            // ribbonToggleButton153
            // 
            this.ribbonToggleButton153.CanDepress = false;
            this.ribbonToggleButton153.Name = "ribbonToggleButton153";
            this.ribbonToggleButton153.Tag = "-90";
            this.ribbonToggleButton153.Text = "3개월";
            this.ribbonToggleButton153.ToggleGroupName = "OrderCSDays";
            this.ribbonToggleButton153.Click += new System.EventHandler(this.ClickOrderCSDateQBT);
            // 
            // ribbonToggleButton161
            // 
            this.ribbonToggleButton161.CanDepress = false;
            this.ribbonToggleButton161.Name = "ribbonToggleButton161";
            this.ribbonToggleButton161.Tag = "-180";
            this.ribbonToggleButton161.Text = "6개월";
            this.ribbonToggleButton161.ToggleGroupName = "OrderCSDays";
            this.ribbonToggleButton161.Click += new System.EventHandler(this.ClickOrderCSDateQBT);
            // 
            // ribbonToggleButton1521
            // 
            this.ribbonToggleButton1521.CanDepress = false;
            this.ribbonToggleButton1521.Name = "ribbonToggleButton1521";
            this.ribbonToggleButton1521.Tag = "-270";
            this.ribbonToggleButton1521.Text = "9개월";
            this.ribbonToggleButton1521.ToggleGroupName = "OrderCSDays";
            this.ribbonToggleButton1521.Click += new System.EventHandler(this.ClickOrderCSDateQBT);
            // 
            // ribbonToggleButton171
            // 
            this.ribbonToggleButton171.CanDepress = false;
            this.ribbonToggleButton171.Name = "ribbonToggleButton171";
            this.ribbonToggleButton171.Tag = "-365";
            this.ribbonToggleButton171.Text = "1년";
            this.ribbonToggleButton171.ToggleGroupName = "OrderCSDays";
            this.ribbonToggleButton171.Click += new System.EventHandler(this.ClickOrderCSDateQBT);
            // 
            // ribbonToggleButton181
            // 
            this.ribbonToggleButton181.CanDepress = false;
            this.ribbonToggleButton181.Name = "ribbonToggleButton181";
            this.ribbonToggleButton181.Tag = "-730";
            this.ribbonToggleButton181.Text = "2년";
            this.ribbonToggleButton181.ToggleGroupName = "OrderCSDays";
            this.ribbonToggleButton181.Click += new System.EventHandler(this.ClickOrderCSDateQBT);
            // 
            // ribbonSeparator61
            // 
            this.ribbonSeparator61.HiddenMode = true;
            this.ribbonSeparator61.Name = "ribbonSeparator61";
            // 
            // OrderCSSearchBT
            // 
            this.OrderCSSearchBT.LargeImage = global::EMP.Properties.Resources.검색시작;
            this.OrderCSSearchBT.Name = "OrderCSSearchBT";
            this.OrderCSSearchBT.SmallImage = ((System.Drawing.Image)(resources.GetObject("OrderCSSearchBT.SmallImage")));
            this.OrderCSSearchBT.Text = "검색시작";
            this.OrderCSSearchBT.Click += new System.EventHandler(this.OrderCSSearchBT_Click);
            // 
            // OrderCSTypeFlag
            // 
            this.OrderCSTypeFlag.DropDownStyle = C1.Win.C1Ribbon.RibbonComboBoxStyle.DropDownList;
            this.OrderCSTypeFlag.Items.Add(this.ribbonButton1);
            this.OrderCSTypeFlag.Items.Add(this.ribbonButton2);
            this.OrderCSTypeFlag.Items.Add(this.ribbonButton3);
            this.OrderCSTypeFlag.Name = "OrderCSTypeFlag";
            this.OrderCSTypeFlag.Visible = false;
            this.OrderCSTypeFlag.SelectedIndexChanged += new System.EventHandler(this.OrderCSTypeFlag_SelectedIndexChanged);
            // 
            // ribbonButton1
            // 
            this.ribbonButton1.Name = "ribbonButton1";
            this.ribbonButton1.Tag = "All";
            this.ribbonButton1.Text = "전체";
            // 
            // ribbonButton2
            // 
            this.ribbonButton2.Name = "ribbonButton2";
            this.ribbonButton2.Tag = "USER";
            this.ribbonButton2.Text = "주문CS";
            // 
            // ribbonButton3
            // 
            this.ribbonButton3.Name = "ribbonButton3";
            this.ribbonButton3.Tag = "SYSTEM";
            this.ribbonButton3.Text = "자동로그";
            // 
            // all
            // 
            this.all.Name = "all";
            // 
            // OrderCSMemo
            // 
            this.OrderCSMemo.Name = "OrderCSMemo";
            // 
            // OrderCSAutoLog
            // 
            this.OrderCSAutoLog.Name = "OrderCSAutoLog";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(0, 152);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1092, 540);
            this.splitContainer1.SplitterDistance = 310;
            this.splitContainer1.TabIndex = 1;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.c1DockingTab1);
            this.splitContainer2.Size = new System.Drawing.Size(1092, 226);
            this.splitContainer2.SplitterDistance = 734;
            this.splitContainer2.TabIndex = 0;
            // 
            // c1DockingTab1
            // 
            this.c1DockingTab1.Controls.Add(this.c1DockingTabPage1);
            this.c1DockingTab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1DockingTab1.Location = new System.Drawing.Point(0, 0);
            this.c1DockingTab1.Name = "c1DockingTab1";
            this.c1DockingTab1.ShowCaption = true;
            this.c1DockingTab1.ShowSingleTab = false;
            this.c1DockingTab1.Size = new System.Drawing.Size(734, 226);
            this.c1DockingTab1.TabIndex = 1;
            this.c1DockingTab1.TabsSpacing = 5;
            this.c1DockingTab1.TabStyle = C1.Win.C1Command.TabStyleEnum.Office2007;
            this.c1DockingTab1.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Silver;
            // 
            // c1DockingTabPage1
            // 
            this.c1DockingTabPage1.CaptionVisible = true;
            this.c1DockingTabPage1.Location = new System.Drawing.Point(1, 1);
            this.c1DockingTabPage1.Name = "c1DockingTabPage1";
            this.c1DockingTabPage1.Size = new System.Drawing.Size(732, 224);
            this.c1DockingTabPage1.TabIndex = 0;
            this.c1DockingTabPage1.Text = "주문요약";
            // 
            // tabOrderDataSet1
            // 
            this.tabOrderDataSet1.DataSetName = "TabOrderDataSet";
            this.tabOrderDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // TabOrderTelCSList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1092, 692);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.c1Ribbon1);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TabOrderTelCSList";
            this.Tag = "TabOrderTelCSList";
            this.Text = "유선 상담 관리";
            this.VisualStyleHolder = C1.Win.C1Ribbon.VisualStyle.Office2010Silver;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TabOrderTelCSList_FormClosing);
            this.Load += new System.EventHandler(this.TabOrderTelCSList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.c1Ribbon1)).EndInit();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1DockingTab1)).EndInit();
            this.c1DockingTab1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabOrderDataSet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private C1.Win.C1Ribbon.C1Ribbon c1Ribbon1;
        private C1.Win.C1Ribbon.RibbonApplicationMenu ribbonApplicationMenu1;
        private C1.Win.C1Ribbon.RibbonConfigToolBar ribbonConfigToolBar1;
        private C1.Win.C1Ribbon.RibbonQat ribbonQat1;
        private C1.Win.C1Ribbon.RibbonTab ribbonTab1;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup12;
        private C1.Win.C1Ribbon.RibbonToolBar ribbonToolBar411;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton4213;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton24;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton62;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton66;
        private C1.Win.C1Ribbon.RibbonToolBar ribbonToolBar31;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton46;
        private C1.Win.C1Ribbon.RibbonToolBar ribbonToolBar42;
        private C1.Win.C1Ribbon.RibbonButton OrderCSSearchInitBT;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator181;
        private C1.Win.C1Ribbon.RibbonToggleButton ribbonToggleButton11;
        /// <summary>
        /// The "2주" toggle, pressed by default. InitSearchToolBar presses it again on a plain reset
        /// and releases it when handed-in codes set a custom range.
        /// </summary>
        private C1.Win.C1Ribbon.RibbonToggleButton ribbonToggleButton1511;
        private C1.Win.C1Ribbon.RibbonToggleButton ribbonToggleButton141;
        private C1.Win.C1Ribbon.RibbonToggleButton ribbonToggleButton153;
        private C1.Win.C1Ribbon.RibbonToggleButton ribbonToggleButton161;
        private C1.Win.C1Ribbon.RibbonToggleButton ribbonToggleButton1521;
        private C1.Win.C1Ribbon.RibbonToggleButton ribbonToggleButton171;
        private C1.Win.C1Ribbon.RibbonToggleButton ribbonToggleButton181;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator61;
        private C1.Win.C1Ribbon.RibbonButton OrderCSSearchBT;
        /// <summary>
        /// Public so code holding the form can read the search conditions. InitSearchToolBar sets
        /// these by index, and the index values used there depend on the item order built in
        /// InitializeComponent.
        /// </summary>
        public C1.Win.C1Ribbon.RibbonComboBox OrderCSKeyword;
        public C1.Win.C1Ribbon.RibbonComboBox OrderCSSearchType;
        public C1.Win.C1Ribbon.RibbonComboBox OrderCSSearchFlag;
        /// <summary>
        /// The two date pickers are written only by the reset and by the quick-period handler. A
        /// date typed by the user takes effect only when a search is started.
        /// </summary>
        public C1.Win.C1Ribbon.RibbonDatePicker OrderCSSdate;
        public C1.Win.C1Ribbon.RibbonDatePicker OrderCSEdate;
        public C1.Win.C1Ribbon.RibbonComboBox OrderCSDateFlag;
        /// <summary>
        /// Hidden, but its index is still set on every reset, and that fires its
        /// SelectedIndexChanged handler.
        /// </summary>
        public C1.Win.C1Ribbon.RibbonComboBox OrderCSTypeFlag;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private C1.Win.C1Ribbon.RibbonButton all;
        private C1.Win.C1Ribbon.RibbonButton OrderCSMemo;
        private C1.Win.C1Ribbon.RibbonButton OrderCSAutoLog;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton1;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton2;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton3;
        private TabOrderDataSet tabOrderDataSet1;
        /// <summary>
        /// The search-field items are public while the others stay private. Their Tag values name
        /// the fields a search can target.
        /// </summary>
        public C1.Win.C1Ribbon.RibbonButton ribbonButton411;
        public C1.Win.C1Ribbon.RibbonButton ribbonButton511;
        public C1.Win.C1Ribbon.RibbonButton ribbonButton611;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton4;
        private C1.Win.C1Command.C1DockingTab c1DockingTab1;
        public C1.Win.C1Ribbon.RibbonButton ribbonButton5;
        public C1.Win.C1Ribbon.RibbonButton ribbonButton6;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton7;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton8;
        private System.Windows.Forms.SplitContainer splitContainer2;
        /// <summary>
        /// Hosts the summary pane that the constructor adds. The tab page is captioned "주문요약".
        /// </summary>
        private C1.Win.C1Command.C1DockingTabPage c1DockingTabPage1;
    }
}
