/*
 * Lets the user pick a leaf category from a tree and saves it as a product's cate_code.
 * LoadDataAsync sets the loaded category as the baseline, fills the tree once and shows the value.
 * Tree selections update selectedCate and the label. SaveData writes only when the choice differs
 * from the baseline, then makes it the new baseline.
 */
using CommonLib;
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace EMP.Common.Detail
{
    /// <summary>
    /// 상품 표준카테고리 패널: 카테고리 트리에서 고른 끝 분류를 상품(마스터)의 cate_code 로 저장한다.
    /// </summary>
    public partial class TabProdCate : UserControl
    {
        public BeatMysql m { get; set; }
        public string CurrentCode { get; set; }
        public Control parent { get; set; }

        /// <summary>
        /// loadedCate is the value last loaded or saved, selectedCate the pending choice;
        /// HasChanges compares the two.
        /// </summary>
        string loadedCate = "";
        string selectedCate = "";
        TabProdCommonCate cateTree;
        Label curLabel;

        public TabProdCate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 상품과 지금 카테고리를 보여준다 (트리는 처음 한 번 읽는다)
        /// </summary>
        public void LoadDataAsync(string code, string cate_code)
        {
            CurrentCode = code;
            loadedCate = selectedCate = cate_code ?? "";
            this.InvokeAsync(c =>
            {
                try
                {
                    // Init runs only while the grid has no rows past its fixed header, so later
                    // loads reuse the tree; errors are ignored so the label still updates.
                    if (cateTree.beatTreeView1.flex.Rows.Count <= cateTree.beatTreeView1.flex.Rows.Fixed)
                        cateTree.Init();
                }
                catch { }
                ShowCurrent();
            });
        }

        void ShowCurrent()
        {
            curLabel.Text = string.Format("현재 카테고리코드 : {0}", string.IsNullOrEmpty(selectedCate) ? "(미지정)" : selectedCate);
        }

        public bool HasChanges()
        {
            return !string.Equals(loadedCate, selectedCate);
        }

        /// <summary>
        /// 고른 카테고리를 저장 (target "master": 마스터상품)
        /// </summary>
        public void SaveData(string code, string target)
        {
            CurrentCode = code;
            if (string.IsNullOrEmpty(code) || !HasChanges()) return;
            if (target == "master")
            {
                // Only the master target writes, yet the baseline still moves below for any
                // target, so HasChanges turns false.
                DBQuery.Run(m, string.Format("update {0} set cate_code=@cate where code=@code", AppData.TB_Shop), "@cate", selectedCate, "@code", code);
            }
            loadedCate = selectedCate;
        }

        private void cateTree_SelectionChanged(object sender, EventArgs e)
        {
            var row = cateTree.GetCurrentRow();
            if (row == null) return;
            // 하위분류가 없는 끝 분류만 상품 카테고리가 된다
            if (row.Node != null && row.Node.Children > 0) return;
            string fullcode = Convert.ToString(row["fullcode"]);
            if (string.IsNullOrEmpty(fullcode) || fullcode.StartsWith(AppData.DF_NULLDATACODE)) return;
            // Underscores are dropped, e.g. "01_02_03" becomes "010203".
            selectedCate = fullcode.Replace("_", "");
            ShowCurrent();
        }

        private void InitializeComponent()
        {
            this.cateTree = new TabProdCommonCate();
            this.curLabel = new Label();
            this.SuspendLayout();
            this.curLabel.Dock = DockStyle.Top;
            this.curLabel.Height = 24;
            this.curLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cateTree.Dock = DockStyle.Fill;
            this.cateTree.SetSelectionMode(true);
            this.cateTree.SelectionChanged += new EventHandler(this.cateTree_SelectionChanged);
            this.Controls.Add(this.cateTree);
            this.Controls.Add(this.curLabel);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Name = "TabProdCate";
            this.Size = new System.Drawing.Size(1078, 485);
            this.ResumeLayout(false);
        }
    }
}
