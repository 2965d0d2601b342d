/*
 * Shows one TabProdOptPlus option panel per site, C003 on top and C010 below in a horizontal
 * split, and passes loading, saving and edit state on to them. Loads, saves and reads go only to
 * the panels whose site code is in the user's globalList, while the ds and Editing setters write
 * both panels. Panels is enumerated afresh on each use, so the site list is read again every time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using EMP.VelnoVel.Qoo10;

namespace EMP.Common
{
    /// <summary>
    /// 큐텐(Global) 추가구매옵션: 사용자가 쓰는 큐텐 사이트(C003 싱가폴, C010 일본)마다 추가옵션 패널을 하나씩 둔다.
    /// </summary>
    public partial class TabProdOptPlusGlobalMain : UserControl
    {
        TabProdOptPlus tabProdOptPlus_SG;
        TabProdOptPlus tabProdOptPlus_JP;
        /// <summary>
        /// Returned by the ds getter when no active panel has a DataSet, so callers always get a
        /// non-null value.
        /// </summary>
        readonly DataSet emptyDs = new DataSet();

        public string CurrentCode { get; set; }

        public TabProdOptPlusGlobalMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 사용중인 사이트 패널
        /// </summary>
        IEnumerable<TabProdOptPlus> Panels
        {
            get
            {
                if (AppData.User.globalList.Contains("C003")) yield return tabProdOptPlus_SG;
                if (AppData.User.globalList.Contains("C010")) yield return tabProdOptPlus_JP;
            }
        }

        /// <summary>
        /// 바뀐 내용이 있는 사이트의 옵션 자료 (없으면 첫 사이트 것)
        /// </summary>
        public DataSet ds
        {
            get
            {
                var list = Panels.Where(p => p.ds != null).Select(p => p.ds).ToList();
                // The SG panel comes first: if SG has no changes and JP has some, JP's set wins;
                // if neither has changes, SG's is returned.
                return list.FirstOrDefault(d => d.HasChanges()) ?? list.FirstOrDefault() ?? emptyDs;
            }
            set
            {
                // Both panels get the value, including a site the user does not use, so a hidden
                // panel stays in step.
                foreach (var p in new[] { tabProdOptPlus_SG, tabProdOptPlus_JP }) p.ds = value;
            }
        }

        public bool Editing
        {
            get { return Panels.Any(p => p.Editing); }
            set { foreach (var p in new[] { tabProdOptPlus_SG, tabProdOptPlus_JP }) p.Editing = value; }
        }

        public void LoadData(string code)
        {
            CurrentCode = code;
            foreach (var p in Panels) p.LoadData(code);
        }

        public void SaveData(string code)
        {
            CurrentCode = code;
            foreach (var p in Panels) p.SaveData(code);
        }

        /// <summary>
        /// In the collapse settings, only C010 collapses Panel1, only C003 collapses Panel2, and
        /// neither code collapses Panel1 but leaves Panel2 open; Panel2 collapses only when C003 is
        /// present, so both panels never collapse together.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabProdOptPlus_SG = new TabProdOptPlus();
            this.tabProdOptPlus_JP = new TabProdOptPlus();
            var split = new SplitContainer();
            this.SuspendLayout();

            this.tabProdOptPlus_SG.Name = "tabProdOptPlus_SG";
            this.tabProdOptPlus_SG.Dock = DockStyle.Fill;
            this.tabProdOptPlus_SG.countryViewType = "SG";
            this.tabProdOptPlus_SG.currencyViewType = "SGD";
            this.tabProdOptPlus_SG.currencyNameViewType = "싱가폴달러";
            this.tabProdOptPlus_SG.site_code = "C003";
            this.tabProdOptPlus_SG.setDisplay();

            this.tabProdOptPlus_JP.Name = "tabProdOptPlus_JP";
            this.tabProdOptPlus_JP.Dock = DockStyle.Fill;
            this.tabProdOptPlus_JP.countryViewType = "JP";
            this.tabProdOptPlus_JP.currencyViewType = "JPY";
            this.tabProdOptPlus_JP.currencyNameViewType = "엔화";
            this.tabProdOptPlus_JP.site_code = "C010";
            this.tabProdOptPlus_JP.setDisplay();

            split.Dock = DockStyle.Fill;
            split.Orientation = Orientation.Horizontal;
            split.Panel1.Controls.Add(this.tabProdOptPlus_SG);
            split.Panel2.Controls.Add(this.tabProdOptPlus_JP);
            split.Panel1Collapsed = !AppData.User.globalList.Contains("C003");
            split.Panel2Collapsed = !AppData.User.globalList.Contains("C010") && AppData.User.globalList.Contains("C003");

            this.Controls.Add(split);
            this.Name = "TabProdOptPlusGlobalMain";
            this.Size = new System.Drawing.Size(1006, 416);
            this.ResumeLayout(false);
        }
    }
}
