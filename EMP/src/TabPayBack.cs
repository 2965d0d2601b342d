/*
 * Hosts the settlement tab and switches between a summary list and a detail view whose left tree
 * filters sites. ChangePayBackTab creates each list on first use. The summary list goes directly
 * into body, while the detail list goes into the right panel of the SplitContainer. At that same
 * moment the tree is set to multi-select, loaded and wired so each selection change is copied into
 * the detail list. StartSyncFom opens the collection dialog modally and, once it closes, refreshes
 * whichever lists already exist.
 */
using CommonData;
using EMP.Common;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EMP
{
    /// <summary>
    /// 정산 탭: 통합 정산 조회(TabPayBackList, 리본 Tag "payback")와 쇼핑몰별 상세(TabPayBackDetailList, Tag "detail").
    /// 상세 화면은 왼쪽 판매처 트리(여러 개 선택)로 거른다.
    /// </summary>
    public class TabPayBack : UserControl
    {
        public TabPayBackList tabPayBackList1;
        public TabPayBackDetailList tabPayBackDetailList1;
        public TreeSiteId tabProdSiteId1;
        private SplitContainer detailView;
        private Panel body;

        /// <summary>
        /// 지금 화면 (payback, detail)
        /// </summary>
        public string CurrentTab { get; private set; }

        public TabPayBack()
        {
            InitializeComponent();
            try
            {
                BackColor = Program.t.BackColor;
                ForeColor = Program.t.ForeColor;
            }
            catch { }
        }

        /// <summary>
        /// 정산 화면 바꾸기 (리본 버튼 Tag)
        /// </summary>
        public void ChangePayBackTab(string tag)
        {
            // Any tag other than "detail", including null, selects the summary view.
            CurrentTab = tag == "detail" ? "detail" : "payback";
            body.SuspendLayout();
            if (CurrentTab == "detail")
            {
                // This creation and the tree setup below run only once, so the SelectionChanged
                // handler is attached a single time however often the user switches views.
                if (tabPayBackDetailList1 == null)
                {
                    tabPayBackDetailList1 = new TabPayBackDetailList();
                    tabPayBackDetailList1.Dock = DockStyle.Fill;
                    tabPayBackDetailList1.parent = this;
                    detailView.Panel2.Controls.Add(tabPayBackDetailList1);

                    tabProdSiteId1.treeViewType = TreeViewType.MultiSelectALL;
                    tabProdSiteId1.AddMallsChangedEvent();
                    tabProdSiteId1.RefreshData();
                    tabProdSiteId1.SelectionChanged += tabProdSiteId1_SelectionChanged;
                }
                // The detail view is raised and the summary list, if it exists, is hidden, so only
                // one view shows inside body.
                detailView.Visible = true;
                detailView.BringToFront();
                if (tabPayBackList1 != null) tabPayBackList1.Visible = false;
            }
            else
            {
                // The summary list is likewise created on first use and then reused.
                if (tabPayBackList1 == null)
                {
                    tabPayBackList1 = new TabPayBackList();
                    tabPayBackList1.Dock = DockStyle.Fill;
                    tabPayBackList1.parent = this;
                    body.Controls.Add(tabPayBackList1);
                }
                tabPayBackList1.Visible = true;
                tabPayBackList1.BringToFront();
                detailView.Visible = false;
            }
            body.ResumeLayout(true);
        }

        private void tabProdSiteId1_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Hands the tree's current selection to the detail list, ignoring any exception.
                // The handler is attached only after the detail list exists.
                tabPayBackDetailList1.CurSiteIdDataList = tabProdSiteId1.CurSiteIdDataList;
            }
            catch { }
        }

        /// <summary>
        /// 상세 화면의 판매처 트리 선택을 처음으로
        /// </summary>
        public void tabProdSiteIdSetInit()
        {
            try
            {
                tabProdSiteId1.SetInit();
            }
            catch { }
        }

        /// <summary>
        /// 리본의 판매처 정산수집: 그 판매처(아이디)를 고른 정산수집 창을 연다
        /// </summary>
        public void StartSyncFom(SiteIdData siteIdData)
        {
            // A null site passes an empty code and id to the dialog.
            string code = siteIdData == null ? "" : siteIdData.site_code;
            string id = siteIdData == null ? "" : siteIdData.site_id;
            using (TabOrderSyncFormAll s = new TabOrderSyncFormAll(code, id))
            {
                s.StartPosition = FormStartPosition.CenterParent;
                s.MinimizeBox = false;
                s.MaximizeBox = false;
                s.MinimumSize = s.Size;
                s.FormBorderStyle = FormBorderStyle.Sizable;
                s.payBack = true;
                s.ShowDialog(this);
            }
            // These refreshes run only after the modal dialog has closed, and only for lists
            // already created.
            if (tabPayBackList1 != null) tabPayBackList1.RefreshGrid();
            if (tabPayBackDetailList1 != null) tabPayBackDetailList1.RefreshGrid();
        }

        private void InitializeComponent()
        {
            this.body = new Panel();
            this.detailView = new SplitContainer();
            this.tabProdSiteId1 = new TreeSiteId();
            this.SuspendLayout();
            this.tabProdSiteId1.Dock = DockStyle.Fill;
            this.tabProdSiteId1.Name = "tabProdSiteId1";
            this.detailView.Dock = DockStyle.Fill;
            this.detailView.SplitterDistance = 200;
            this.detailView.FixedPanel = FixedPanel.Panel1;
            this.detailView.Panel1.Controls.Add(this.tabProdSiteId1);
            this.detailView.Visible = false;
            this.body.Dock = DockStyle.Fill;
            this.body.Controls.Add(this.detailView);
            this.Controls.Add(this.body);
            this.Font = new Font("돋움", 9F);
            this.Name = "TabPayBack";
            this.Size = new Size(1000, 600);
            this.ResumeLayout(false);
        }
    }
}
