/*
 * Hosts a site tree in the left panel and a result grid in the right panel, and keeps the two in
 * step. When the tree selection changes, its site list is passed to the grid. When the grid
 * finishes a refresh, it recounts and the tree shows the counts. The constructor applies the
 * theme, Init wires the tree, and InitSearchToolBar resets the main form's search controls.
 * Setting Loaded to true is what lets refreshes reach the grid. Function keys pressed here are
 * forwarded to the main form, Program.mf. Many of these methods swallow their own exceptions.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EMP.Common;
using CommonData;
using CommonLib;

namespace EMP
{
    public class TabBeldaro : UserControl
    {
        /// <summary>
        /// Backing field, written only through Loaded so that the grid's flag never drifts from
        /// this one.
        /// </summary>
        private bool _Loaded = false;
        public bool Loaded
        {
            get { return _Loaded; }
            set
            {
                _Loaded = value;
                // Keeps the grid's flag in step with this tab. RefreshGrid does nothing until this
                // is true.
                tabBeldaroGrid1.Loaded = value;
            }
        }
        /// <summary>
        /// True only while InitSearchToolBar resets the controls; its finally block clears it.
        /// </summary>
        public bool Loading = false;

        public TabBeldaro()
        {
            this.DoubleBuffered = Program.UseDoubleBuffered;
            InitializeComponent();
            // Runs after InitializeComponent, so the theme colours replace the Transparent back
            // colour the designer sets on this control.
            InitBy();
        }
        public void Init()
        {
            try
            {
                this.SuspendLayout();

                // The grid is initialised before the tree is wired and reloaded.
                tabBeldaroGrid1.Init();

                tabProdSiteId1.AddMallsChangedEvent();
                // Overrides the designer's Order type before RefreshData, so the reload uses the
                // Beldaro tree.
                tabProdSiteId1.treeViewType = Common.TreeViewType.Beldaro;
                tabProdSiteId1.RefreshData();
                // Selection mode is enabled only after RefreshData has rebuilt the tree.
                tabProdSiteId1.SetSelectionMode(true);
            }
            catch (Exception)
            {
            }
            finally
            {
                // Re-enables the main tab even if initialisation fails.
                Program.mf.MainBeldaroTab.Enabled = true;
                this.ResumeLayout(true);
            }
        }
        /// <summary>
        /// If reading the theme throws, the error is swallowed and the designer's colours stay.
        /// </summary>
        void InitBy()
        {
            try
            {
                this.BackColor = Program.t.BackColor;
                this.ForeColor = Program.t.ForeColor;
            }
            catch { }
        }


        public void InitSearchToolBar()
        {
            try
            {
                // If any step below throws, the remaining resets are skipped, but the finally
                // block still clears Loading and syncs the site list.
                Loading = true;
                // For the "거래처" user level the site tree panel is hidden.
                if (AppData.User.AMPUserLevel == "거래처")
                {
                    sp1.Visible = false;
                }

                AppData.ShowStatusMsg();
                Program.mf.Instance_MallsChanged(null, null);


                // 검색 초기화
                Program.mf.BeldaroDateFlag.SelectedIndex = 0;
                // SelectedIndex 0 needs each combo to have at least one item; an empty combo would
                // throw here and end the reset early.
                Program.mf.BeldaroSearchType.SelectedIndex = 0;
                Program.mf.BeldaroSearchFlag.Visible = true;
                Program.mf.BeldaroSearchFlag1.Visible = false;
                Program.mf.BeldaroSearchFlag.SelectedIndex = 0;
                Program.mf.BeldaroKeyword.Text = "";

                // The range starts 14 days before the current time and ends at it, keeping the
                // time of day.
                Program.mf.BeldaroSdate.Value = DateTime.Now.AddDays(-14);
                Program.mf.BeldaroEdate.Value = DateTime.Now;

                Program.mf.BeldaroDateMonthBT.Pressed = true;
                // This runs after the explicit dates, so whatever range the handler applies is the
                // one kept.
                Program.mf.ClickBeldaroDateQBT(Program.mf.BeldaroDateMonthBT, null);

                // Sort and page are reset before SetInit, so the next load starts on page 1,
                // newest numbers first.
                tabBeldaroGrid1.SetSort("number", SortOrder.Descending, true);
                tabBeldaroGrid1.SetPage(1);
                tabBeldaroGrid1.SetInit();
                tabProdSiteId1.SetInit();
            }
            catch (Exception)
            {
            }
            finally
            {
                Loading = false;
                // Runs after Loading is cleared and even when the reset throws, so the grid always
                // receives the tree's current site list.
                tabProdSiteId1_SelectionChanged(this, EventArgs.Empty);
            }
        }

        public void doSearch()
        {
            // The search is abandoned if the grid's check returns false, and in that case
            // isSearchDoing is left untouched.
            if (!tabBeldaroGrid1.isCheckEditRefesh()) return;
            // The grid is flagged before RefreshGrid runs, so it knows this refresh came from a
            // search.
            tabBeldaroGrid1.isSearchDoing = true;
            this.RefreshGrid();
        }

        public void RefreshGrid()
        {
            // Until Loaded is set, F5 and doSearch leave the grid untouched.
            if (!Loaded) return;
            tabBeldaroGrid1.RefreshGrid();
        }


        /// <summary>
        /// The designer subscribes this to the grid's OnAfterRefresh, so every grid refresh is
        /// followed by a recount.
        /// </summary>
        private void tabOrderGrid1_OnAfterRefresh(object sender, EventArgs e)
        {
            try
            {
                SetDataCounter();
            }
            catch { }
        }

        /// <summary>
        /// RefreshCounter receives the tree update as a callback, and CountDataSet is read inside
        /// it rather than before the call.
        /// </summary>
        private void SetDataCounter()
        {
            try
            {
                // Tree counts come from the "tree_site_id" table and are matched to nodes on
                // "fullcode".
                tabBeldaroGrid1.RefreshCounter(() =>
                {
                    // TreeView Count
                        tabProdSiteId1.SetCount(tabBeldaroGrid1.CountDataSet.Tables["tree_site_id"], "fullcode", "fullcode");
                }
                );
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Subscribed to the tree's SelectionChanged and also called directly from
        /// InitSearchToolBar with this control as sender.
        /// </summary>
        private void tabProdSiteId1_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Selection events sent with a C1FlexGrid as sender are ignored. Any other sender
                // pushes the tree's site list to the grid.
                if (sender.ToString() == "C1.Win.C1FlexGrid.C1FlexGrid") return;
            }
            catch (Exception) { }

            try
            {
                // Hands the tree's current site list to the grid; a failure here is swallowed and
                // the grid keeps its previous list.
                tabBeldaroGrid1.CurSiteIdDataList = this.tabProdSiteId1.CurSiteIdDataList;
            }
            catch (Exception) { }
        }

        #region 동기화

        /// <summary>
        /// data must not be null; only its site_code and site_id are passed to the sync form.
        /// </summary>
        public void StartSyncFom(SiteIdData data)
        {
           // The initializer runs before MinimumSize is read below, so the form's Size is already
           // set when it is copied.
           TabBeldaroSyncForm f = new TabBeldaroSyncForm(data.site_code, data.site_id)
            {
                StartPosition = FormStartPosition.CenterParent,
                MinimizeBox = false,
                MaximizeBox = false,
                SizeGripStyle = SizeGripStyle.Show
            };
            // The first size becomes the minimum, so the sync window can only grow.
            f.MinimumSize = f.Size;
            f.FormBorderStyle = FormBorderStyle.Sizable;
            f.TopLevel = true;
            // Modeless and owned by this tab; one window per call.
            f.Show(this);
        }

        #endregion


        /// <summary>
        /// Handled keys return true so they go no further. If a handler throws, the key falls
        /// through to the base.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // keyData is compared for equality, so a modified key such as Ctrl+F5 matches
                // nothing here and goes to the base.
                if (keyData == Keys.F5)
                {
                    this.RefreshGrid();
                    return true;
                }

                if (keyData == Keys.F6)
                {
                    // The keyword text is selected before focus moves, so typing replaces it.
                    Program.mf.BeldaroKeyword.TextBox.SelectAll();
                    Program.mf.BeldaroKeyword.TextBox.Focus();
                    return true;
                }

                if (keyData == Keys.F4)
                {
                    Program.mf.BeldaroSearchInitBT_Click(null,null);
                    return true;
                }

                if (keyData == Keys.F11)
                {
                    Program.mf.ShowQuickSearch();
                    return true;
                }

                if (keyData == Keys.F12)
                {
                    Program.mf.ShowSCMOpen();
                    return true;
                }
                if (keyData == Keys.F10)
                {
                    Program.mf.QScrapBT_Click(null, null);
                    return true;
                }
            }
            catch { }
            // Reached for unhandled keys and also when a handler above throws.
            return base.ProcessCmdKey(ref msg, keyData);
        }


        protected override void Dispose(bool disposing)
        {
            // Exceptions raised while disposing are swallowed, including any from base.Dispose.
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (Exception) { }
        }

        #region 컴포넌트 디자이너에서 생성한 코드

        private System.ComponentModel.IContainer components;
        Common.TreeSiteId tabProdSiteId1;
        private C1.Win.C1SplitContainer.C1SplitContainer c1SplitContainer1;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel2;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel3;
        private C1.Win.C1SplitContainer.C1SplitContainer c1SplitContainer3;
        private C1.Win.C1Input.C1Button c1Button1;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel8;
        /// <summary>
        /// Holds both the site tree and the header button above it, so hiding this panel removes
        /// both.
        /// </summary>
        private Panel sp1;
        /// <summary>
        /// Public, so other code can reach the grid directly, not only through this control.
        /// </summary>
        public TabBeldaroGrid tabBeldaroGrid1;


        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.c1SplitContainer1 = new C1.Win.C1SplitContainer.C1SplitContainer();
            this.c1SplitterPanel2 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.c1SplitContainer3 = new C1.Win.C1SplitContainer.C1SplitContainer();
            this.c1SplitterPanel8 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.sp1 = new System.Windows.Forms.Panel();
            this.tabProdSiteId1 = new EMP.Common.TreeSiteId();
            this.c1Button1 = new C1.Win.C1Input.C1Button();
            this.c1SplitterPanel3 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.tabBeldaroGrid1 = new EMP.TabBeldaroGrid();
            ((System.ComponentModel.ISupportInitialize)(this.c1SplitContainer1)).BeginInit();
            this.c1SplitContainer1.SuspendLayout();
            this.c1SplitterPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1SplitContainer3)).BeginInit();
            this.c1SplitContainer3.SuspendLayout();
            this.c1SplitterPanel8.SuspendLayout();
            this.sp1.SuspendLayout();
            this.c1SplitterPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // c1SplitContainer1
            // 
            this.c1SplitContainer1.BackColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer1.CollapsingAreaColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer1.CollapsingCueColor = System.Drawing.Color.Black;
            this.c1SplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1SplitContainer1.EnlargeCollapsingHandle = true;
            this.c1SplitContainer1.FixedLineColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.c1SplitContainer1.HeaderHeight = 0;
            this.c1SplitContainer1.LineBelowHeader = false;
            this.c1SplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.c1SplitContainer1.Name = "c1SplitContainer1";
            this.c1SplitContainer1.Panels.Add(this.c1SplitterPanel2);
            this.c1SplitContainer1.Panels.Add(this.c1SplitterPanel3);
            this.c1SplitContainer1.Size = new System.Drawing.Size(1391, 783);
            this.c1SplitContainer1.SplitterColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer1.TabIndex = 1;
            this.c1SplitContainer1.UseParentVisualStyle = false;
            // 
            // c1SplitterPanel2
            // 
            this.c1SplitterPanel2.Collapsible = true;
            this.c1SplitterPanel2.Controls.Add(this.c1SplitContainer3);
            this.c1SplitterPanel2.Dock = C1.Win.C1SplitContainer.PanelDockStyle.Left;
            this.c1SplitterPanel2.KeepRelativeSize = false;
            this.c1SplitterPanel2.Location = new System.Drawing.Point(0, 0);
            this.c1SplitterPanel2.Name = "c1SplitterPanel2";
            this.c1SplitterPanel2.Padding = new System.Windows.Forms.Padding(7, 10, 0, 0);
            this.c1SplitterPanel2.Size = new System.Drawing.Size(264, 783);
            this.c1SplitterPanel2.SizeRatio = 19.827D;
            this.c1SplitterPanel2.TabIndex = 1;
            this.c1SplitterPanel2.Width = 264;
            // 
            // c1SplitContainer3
            // 
            this.c1SplitContainer3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(144)))), ((int)(((byte)(151)))));
            this.c1SplitContainer3.BorderWidth = 1;
            this.c1SplitContainer3.CollapsingAreaColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer3.CollapsingCueColor = System.Drawing.Color.Black;
            this.c1SplitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1SplitContainer3.EnlargeCollapsingHandle = true;
            this.c1SplitContainer3.FixedLineColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer3.FixedLineWidth = 0;
            this.c1SplitContainer3.HeaderHeight = 0;
            this.c1SplitContainer3.HeaderLineWidth = 1;
            this.c1SplitContainer3.LineBelowHeader = false;
            this.c1SplitContainer3.Location = new System.Drawing.Point(7, 10);
            this.c1SplitContainer3.Name = "c1SplitContainer3";
            this.c1SplitContainer3.Panels.Add(this.c1SplitterPanel8);
            this.c1SplitContainer3.Size = new System.Drawing.Size(257, 773);
            this.c1SplitContainer3.SplitterColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer3.TabIndex = 7;
            this.c1SplitContainer3.UseParentVisualStyle = false;
            // 
            // c1SplitterPanel8
            // 
            this.c1SplitterPanel8.Controls.Add(this.sp1);
            this.c1SplitterPanel8.Height = 771;
            this.c1SplitterPanel8.KeepRelativeSize = false;
            this.c1SplitterPanel8.Location = new System.Drawing.Point(1, 1);
            this.c1SplitterPanel8.MinHeight = 22;
            this.c1SplitterPanel8.Name = "c1SplitterPanel8";
            this.c1SplitterPanel8.Resizable = false;
            this.c1SplitterPanel8.Size = new System.Drawing.Size(255, 771);
            this.c1SplitterPanel8.SizeRatio = 100D;
            this.c1SplitterPanel8.TabIndex = 2;
            this.c1SplitterPanel8.Text = "패널 3";
            // 
            // sp1
            // 
            this.sp1.Controls.Add(this.tabProdSiteId1);
            this.sp1.Controls.Add(this.c1Button1);
            this.sp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sp1.Location = new System.Drawing.Point(0, 0);
            this.sp1.Margin = new System.Windows.Forms.Padding(0);
            this.sp1.MinimumSize = new System.Drawing.Size(0, 20);
            this.sp1.Name = "sp1";
            this.sp1.Size = new System.Drawing.Size(255, 771);
            this.sp1.TabIndex = 0;
            // 
            // tabProdSiteId1
            // 
            this.tabProdSiteId1.BackColor = System.Drawing.Color.Transparent;
            this.tabProdSiteId1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabProdSiteId1.Font = new System.Drawing.Font("돋움", 9F);
            this.tabProdSiteId1.Location = new System.Drawing.Point(0, 22);
            this.tabProdSiteId1.Margin = new System.Windows.Forms.Padding(0);
            this.tabProdSiteId1.Name = "tabProdSiteId1";
            this.tabProdSiteId1.Size = new System.Drawing.Size(255, 749);
            this.tabProdSiteId1.TabIndex = 7;
            this.tabProdSiteId1.treeViewType = EMP.Common.TreeViewType.Order;
            this.tabProdSiteId1.SelectionChanged += new System.EventHandler(this.tabProdSiteId1_SelectionChanged);
            // 
            // c1Button1
            // 
            this.c1Button1.BackgroundImage = global::EMP.Properties.Resources.bg_카테고리배경;
            this.c1Button1.Dock = System.Windows.Forms.DockStyle.Top;
            this.c1Button1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(144)))), ((int)(((byte)(151)))));
            this.c1Button1.FlatAppearance.BorderSize = 0;
            this.c1Button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.c1Button1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold);
            this.c1Button1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(74)))), ((int)(((byte)(86)))));
            this.c1Button1.Location = new System.Drawing.Point(0, 0);
            this.c1Button1.Name = "c1Button1";
            this.c1Button1.Size = new System.Drawing.Size(255, 22);
            this.c1Button1.TabIndex = 0;
            this.c1Button1.Tag = "1";
            this.c1Button1.Text = "전체사이트";
            this.c1Button1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c1Button1.UseVisualStyleBackColor = true;
            this.c1Button1.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            // 
            // c1SplitterPanel3
            // 
            this.c1SplitterPanel3.Controls.Add(this.tabBeldaroGrid1);
            this.c1SplitterPanel3.Height = 783;
            this.c1SplitterPanel3.Location = new System.Drawing.Point(279, 0);
            this.c1SplitterPanel3.Name = "c1SplitterPanel3";
            this.c1SplitterPanel3.Padding = new System.Windows.Forms.Padding(0, 10, 7, 0);
            this.c1SplitterPanel3.Size = new System.Drawing.Size(1112, 783);
            this.c1SplitterPanel3.TabIndex = 2;
            // 
            // tabBeldaroGrid1
            // 
            this.tabBeldaroGrid1.BackColor = System.Drawing.Color.Transparent;
            this.tabBeldaroGrid1.CurSiteIdDataList = null;
            this.tabBeldaroGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBeldaroGrid1.Font = new System.Drawing.Font("돋움", 9F);
            this.tabBeldaroGrid1.ForeColor = System.Drawing.Color.Black;
            this.tabBeldaroGrid1.Location = new System.Drawing.Point(0, 10);
            this.tabBeldaroGrid1.Mall = null;
            this.tabBeldaroGrid1.Margin = new System.Windows.Forms.Padding(0);
            this.tabBeldaroGrid1.Name = "tabBeldaroGrid1";
            this.tabBeldaroGrid1.Size = new System.Drawing.Size(1105, 773);
            this.tabBeldaroGrid1.TabIndex = 0;
            this.tabBeldaroGrid1.OnAfterRefresh += new System.EventHandler(this.tabOrderGrid1_OnAfterRefresh);
            // 
            // TabBeldaro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.c1SplitContainer1);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Name = "TabBeldaro";
            this.Size = new System.Drawing.Size(1391, 783);
            ((System.ComponentModel.ISupportInitialize)(this.c1SplitContainer1)).EndInit();
            this.c1SplitContainer1.ResumeLayout(false);
            this.c1SplitterPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1SplitContainer3)).EndInit();
            this.c1SplitContainer3.ResumeLayout(false);
            this.c1SplitterPanel8.ResumeLayout(false);
            this.sp1.ResumeLayout(false);
            this.c1SplitterPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
