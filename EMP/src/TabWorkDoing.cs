using C1.Win.C1Command;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using CommonLib;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace EMP
{
    public class TabWorkDoing : UserControl
    {
        private System.ComponentModel.IContainer components;

        public C1.Win.C1Command.C1DockingTab tabWorkType;
        private C1.Win.C1SplitContainer.C1SplitContainer c1SplitContainer1;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel2;
        public C1.Win.C1Command.C1DockingTabPage tab0;
        public EMP.TOrder.TabWorkGrid WorkGrid;

        public TabWorkDoing()
        {
            try
            {
                InitializeComponent();
                this.DoubleBuffered = Program.UseDoubleBuffered;

                // Matches tab0's Tag "전체" set in InitializeComponent.
                WorkGrid.Tag = "전체";
                WorkGrid.isMiniGrid = true;
                WorkGrid.Init();

                RefreshData();
                // Calls the handler directly with null sender and args, so the handler must
                // tolerate nulls.
                tabWorkGrid1_AfterSelectGrid(null, null);
            }
            catch
            {
            }
        }
        public void RefreshData()
        {
            try
            {
                WorkGrid.RefreshData();
            }
            catch { }
        }
        public void RefreshDataAndGrid()
        {
            try
            {
                // The notification subscription is skipped while Program.mf is null. The data and
                // grid are still refreshed.
                if (Program.mf != null)
                {
                    Program.mf.chattingControl1.SubscribeEmpWorkServerNotify(true);
                }
                WorkGrid.RefreshData();
                WorkGrid.RefreshGrid();
            }
            catch { }
        }
        public void tabWorkGrid1_AfterSelectGrid(object sender, System.EventArgs e)
        {
            
        }

        private void TabWork_Load(object sender, System.EventArgs e)
        {
            try
            {
                WorkGrid.SetTabCount();
                WorkBackGround.CheckWorkingTimeConnectedStart(1000d);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns at once. The update runs on a new thread and does nothing when the connection
        /// check fails.
        /// </summary>
        public void UpdateWorkingTime()
        {
            System.Threading.Thread td = new System.Threading.Thread(() =>
            {
                // An unhandled exception on a worker thread would end the process, so errors are
                // swallowed here.
                try
                {
                    if (!AppData.CheckWSConnected()) return;
                    WorkGrid.UpdateWorkingTime();
                }
                catch
                {
                }
            });
            // The apartment state must be set before Start(), otherwise SetApartmentState throws.
            td.SetApartmentState(Program.DefState);
            td.Start();
        }
        
        
        #region 컴포넌트 개체 정의
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (System.Exception e)
            {

            }
            }

        private void InitializeComponent()
        {
            this.tabWorkType = new C1.Win.C1Command.C1DockingTab();
            this.tab0 = new C1.Win.C1Command.C1DockingTabPage();
            this.WorkGrid = new EMP.TOrder.TabWorkGrid();
            this.c1SplitContainer1 = new C1.Win.C1SplitContainer.C1SplitContainer();
            this.c1SplitterPanel2 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            ((System.ComponentModel.ISupportInitialize)(this.tabWorkType)).BeginInit();
            this.tabWorkType.SuspendLayout();
            this.tab0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1SplitContainer1)).BeginInit();
            this.c1SplitContainer1.SuspendLayout();
            this.c1SplitterPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabWorkType
            // 
            this.tabWorkType.AcceptsCtrlTab = false;
            this.tabWorkType.Animate = false;
            this.tabWorkType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabWorkType.Controls.Add(this.tab0);
            this.tabWorkType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabWorkType.KeepClosedPages = false;
            this.tabWorkType.Location = new System.Drawing.Point(0, 0);
            this.tabWorkType.Name = "tabWorkType";
            this.tabWorkType.SelectedTabBold = true;
            this.tabWorkType.Size = new System.Drawing.Size(648, 353);
            this.tabWorkType.TabAreaSpacing = 1;
            this.tabWorkType.TabIndex = 12;
            this.tabWorkType.TabsSpacing = 5;
            this.tabWorkType.TabStyle = C1.Win.C1Command.TabStyleEnum.Office2010;
            this.tabWorkType.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            this.tabWorkType.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
            // 
            // tab0
            // 
            this.tab0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(241)))), ((int)(((byte)(250)))));
            this.tab0.CaptionText = "전체";
            this.tab0.Controls.Add(this.WorkGrid);
            this.tab0.ImageIndex = 1;
            this.tab0.Location = new System.Drawing.Point(1, 24);
            this.tab0.Name = "tab0";
            this.tab0.Size = new System.Drawing.Size(646, 328);
            this.tab0.TabBackColor = System.Drawing.SystemColors.Control;
            this.tab0.TabBackColorSelected = System.Drawing.Color.White;
            this.tab0.TabIndex = 0;
            this.tab0.Tag = "전체";
            this.tab0.Text = "작업 요약";
            // 
            // WorkGrid
            // 
            this.WorkGrid.BackColor = System.Drawing.Color.Transparent;
            this.WorkGrid.CurSiteIdData = null;
            this.WorkGrid.CurWorkState = null;
            this.WorkGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WorkGrid.Font = new System.Drawing.Font("돋움", 9F);
            this.WorkGrid.Location = new System.Drawing.Point(0, 0);
            this.WorkGrid.Margin = new System.Windows.Forms.Padding(0);
            this.WorkGrid.Name = "WorkGrid";
            this.WorkGrid.Size = new System.Drawing.Size(646, 328);
            this.WorkGrid.TabIndex = 1;
            this.WorkGrid.AfterSelectGrid += new System.EventHandler(this.tabWorkGrid1_AfterSelectGrid);
            // 
            // c1SplitContainer1
            // 
            this.c1SplitContainer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.c1SplitContainer1.CollapsingAreaColor = System.Drawing.Color.Transparent;
            this.c1SplitContainer1.CollapsingCueColor = System.Drawing.Color.Black;
            this.c1SplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1SplitContainer1.EnlargeCollapsingHandle = true;
            this.c1SplitContainer1.FixedLineColor = System.Drawing.Color.DimGray;
            this.c1SplitContainer1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.c1SplitContainer1.HeaderHeight = 0;
            this.c1SplitContainer1.LineBelowHeader = false;
            this.c1SplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.c1SplitContainer1.Name = "c1SplitContainer1";
            this.c1SplitContainer1.Panels.Add(this.c1SplitterPanel2);
            this.c1SplitContainer1.Size = new System.Drawing.Size(655, 363);
            this.c1SplitContainer1.SplitterColor = System.Drawing.Color.DimGray;
            this.c1SplitContainer1.SplitterWidth = 3;
            this.c1SplitContainer1.TabIndex = 1;
            this.c1SplitContainer1.UseParentVisualStyle = false;

            // 
            // c1SplitterPanel2
            // 
            this.c1SplitterPanel2.Controls.Add(this.tabWorkType);
            this.c1SplitterPanel2.Height = 404;
            this.c1SplitterPanel2.Location = new System.Drawing.Point(0, 0);
            this.c1SplitterPanel2.Name = "c1SplitterPanel2";
            this.c1SplitterPanel2.Padding = new System.Windows.Forms.Padding(0, 0, 7, 10);
            this.c1SplitterPanel2.Size = new System.Drawing.Size(655, 363);
            this.c1SplitterPanel2.SizeRatio = 51.79D;
            this.c1SplitterPanel2.TabIndex = 1;
            this.c1SplitterPanel2.Text = "Panel 2";
            // 
            // TabWorkDoing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.Controls.Add(this.c1SplitContainer1);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Name = "TabWorkDoing";
            this.Size = new System.Drawing.Size(655, 363);
            this.Load += new System.EventHandler(this.TabWork_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabWorkType)).EndInit();
            this.tabWorkType.ResumeLayout(false);
            this.tab0.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1SplitContainer1)).EndInit();
            this.c1SplitContainer1.ResumeLayout(false);
            this.c1SplitterPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
