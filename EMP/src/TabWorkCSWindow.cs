/*
 * Builds the work log window: a ribbon of search filters above a TabWorkCS grid, which holds the
 * search state and does the querying. Loading the form resets the filters to defaults, and the
 * reset button does the same. Date quick buttons set the date range and refresh the grid. State
 * buttons pass their state to the grid. Exceptions in setup and date handling are caught and
 * ignored.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1Ribbon;
using System.Linq;
using EMP.Properties;

namespace EMP
{
    [LicenseProvider(typeof(LicenseProvider))]
    public partial class TabWorkCSWindow : C1RibbonForm
    {
        public TabWorkCSWindow()
        {
            // Returns before InitializeComponent when DesignMode is true, so no controls are
            // created in that case.
            if (DesignMode) return;
            InitializeComponent();
        }

        private void TabWorkCSWindow_Load(object sender, EventArgs e)
        {
            AppData.SetFullHeight(this, false, 50);

            Init();
        }

        #region 초기화 리프레시

        private void Init()
        {
            try
            {
                InitSearchToolBar();
            }
            catch (Exception Exception) { }
        }

        /// <summary>
        /// 검색툴바 초기화
        /// </summary>
        private void InitSearchToolBar()
        {
            try
            {
                OrderCSKeyword.Text = "";
                OrderCSSearchFlag.SelectedIndex = 0; //모두
                OrderCSSearchType.SelectedIndex = 0; //부분일치
                // Going back three days matches the 3일 toggle pressed below, so the date range and
                // the pressed quick button agree.
                OrderCSSdate.Value = System.DateTime.Now.AddDays(-3); //-3
                OrderCSEdate.Value = System.DateTime.Now;
                this.ribbonToggleButton1511.Pressed = true;
                OrderCSDateFlag.SelectedIndex = 0; //작업 등록일
                this.w전체보기.Pressed = true;

                // Unpresses every other toggle in the state group by name, so only the show-all
                // button stays pressed.
                this.ribbonGroup13.Items
                    .Cast<RibbonItem>()
                    .Where(o => o is RibbonToggleButton)
                    .ToList()
                    .Where(o => o.Name != this.w전체보기.Name)
                    .ToList()
                    .ForEach(o =>
                    {
                        var obj = o as RibbonToggleButton;
                        obj.Pressed = false;
                    });

                // Sort, page and init are set on the grid before RefreshCount, so the count
                // reflects the reset state.
                this.tabWorkCS1.SetSort("number", System.Windows.Forms.SortOrder.Descending, true);
                this.tabWorkCS1.SetPage(1);
                this.tabWorkCS1.SetInit();
                this.tabWorkCS1.RefreshCount();
            }
            catch (Exception Exception) { }
        }

        private void OrderCSSearchInitBT_Click(object sender, EventArgs e)
        {
            InitSearchToolBar();
        }

        #endregion

        #region 검색

        /// <summary>
        /// 그리드 리프레시
        /// </summary>
        private void RefreshGrid()
        {
            this.tabWorkCS1.RefreshNowGrids();
        }

        private void OrderCSSearchBT_Click(object sender, EventArgs e)
        {
            RefreshGrid();
        }

        /// <summary>
        /// 날짜 퀵 버튼
        /// </summary>
        private void ClickOrderCSDateQBT(object sender, EventArgs e)
        {
            try
            {
                RibbonToggleButton bt = sender as RibbonToggleButton;
                int Agap = 0;
                try
                {
                    // The tag holds a day offset, for example "-7" gives a range from seven days
                    // ago to now. A missing or non-numeric tag leaves 0, the same as today.
                    Agap = Convert.ToInt32(bt.Tag);
                }
                catch (Exception Exception) { }

                System.DateTime sDate = System.DateTime.Now.AddDays(Agap);
                System.DateTime eDate = System.DateTime.Now;
                OrderCSSdate.Value = sDate;
                OrderCSEdate.Value = eDate;
                RefreshGrid();
            }
            catch (Exception Exception) { }
        }
        #endregion

        private void stateBt_Click(object sender, EventArgs e)
        {
            RibbonButton bt = sender as RibbonButton;
            // The show-all button has no Tag, so it sends an empty string; the other buttons send
            // their state text.
            this.tabWorkCS1.SetWorkState(Convert.ToString(bt.Tag));
        }
    }
}
