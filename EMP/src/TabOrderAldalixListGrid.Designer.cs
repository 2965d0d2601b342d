using CommonLib;
using EMP.Common;

namespace EMP
{
  partial class TabOrderAldalixListGrid
  {
    private System.ComponentModel.IContainer components = null;

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabOrderAldalixListGrid));
      this.panel3 = new System.Windows.Forms.Panel();
      this.grid = new BeatGrid();
      this.panel2 = new System.Windows.Forms.Panel();
      this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.OrderDetailViewBT = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStrip2 = new System.Windows.Forms.ToolStrip();
      this.BTNext = new System.Windows.Forms.ToolStripButton();
      this.LBTotal = new System.Windows.Forms.ToolStripLabel();
      this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
      this.LBNow = new System.Windows.Forms.ToolStripComboBox();
      this.BTPrev = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
      this.LBPerPage = new System.Windows.Forms.ToolStripComboBox();
      this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
      this.SelectAllBT = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
      this.panel3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
      this.gridContextMenu.SuspendLayout();
      this.toolStrip2.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel3
      // 
      this.panel3.BackColor = System.Drawing.SystemColors.Window;
      this.panel3.Controls.Add(this.grid);
      this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel3.Location = new System.Drawing.Point(0, 26);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(800, 440);
      this.panel3.TabIndex = 15;
      // 
      // grid
      // 
      this.grid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
      this.grid.BackColor = System.Drawing.Color.Transparent;
      this.grid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
      this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
      this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
      this.grid.DropMode = C1.Win.C1FlexGrid.DropModeEnum.Manual;
      this.grid.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)((((((C1.Win.C1FlexGrid.EditFlags.AutoSearch | C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick)
            | C1.Win.C1FlexGrid.EditFlags.MultiCheck)
            | C1.Win.C1FlexGrid.EditFlags.UseNumericEditor)
            | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys)
            | C1.Win.C1FlexGrid.EditFlags.EditOnRequest)));
      this.grid.Font = new System.Drawing.Font("돋움", 9F);
      this.grid.ForeColor = System.Drawing.Color.Black;
      this.grid.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
      this.grid.Location = new System.Drawing.Point(0, 0);
      this.grid.Name = "grid";
      this.grid.PrimaryKeyFieldName = null;
      this.grid.Rows.Count = 1;
      this.grid.Rows.DefaultSize = 20;
      this.grid.Size = new System.Drawing.Size(800, 440);
      this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
      this.grid.TabIndex = 14;
      this.grid.Tag = "";
      this.grid.visited = ((System.Collections.Generic.Dictionary<string, System.Collections.Queue>)(resources.GetObject("grid.visited")));
      this.grid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.grid_AfterSelChange);
      // 
      // panel2
      // 
      this.panel2.BackColor = System.Drawing.Color.Black;
      this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel2.Location = new System.Drawing.Point(0, 25);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(800, 1);
      this.panel2.TabIndex = 13;
      // 
      // gridContextMenu
      // 
      this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OrderDetailViewBT});
      this.gridContextMenu.Name = "gridContextMenu";
      this.gridContextMenu.Size = new System.Drawing.Size(145, 26);
      // 
      // OrderDetailViewBT
      // 
      this.OrderDetailViewBT.Image = global::EMP.Properties.Resources.상품수정;
      this.OrderDetailViewBT.Name = "OrderDetailViewBT";
      this.OrderDetailViewBT.Size = new System.Drawing.Size(144, 22);
      this.OrderDetailViewBT.Text = "주문 상세 (&E)";
      this.OrderDetailViewBT.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
      // 
      // toolStrip2
      // 
      this.toolStrip2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
      this.toolStrip2.Font = new System.Drawing.Font("돋움", 9F);
      this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BTNext,
            this.LBTotal,
            this.toolStripLabel4,
            this.LBNow,
            this.BTPrev,
            this.toolStripSeparator7,
            this.LBPerPage,
            this.toolStripLabel5,
            this.SelectAllBT,
            this.toolStripSeparator8,
            this.toolStripButton8,
            this.toolStripSeparator1,
            this.toolStripButton9});
      this.toolStrip2.Location = new System.Drawing.Point(0, 0);
      this.toolStrip2.Name = "toolStrip2";
      this.toolStrip2.Size = new System.Drawing.Size(800, 25);
      this.toolStrip2.TabIndex = 16;
      this.toolStrip2.Text = "toolStrip2";
      // 
      // BTNext
      // 
      this.BTNext.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.BTNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.BTNext.Image = global::EMP.Properties.Resources.화살표_라이트;
      this.BTNext.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.BTNext.Name = "BTNext";
      this.BTNext.Size = new System.Drawing.Size(23, 22);
      this.BTNext.Text = "다음";
      this.BTNext.Click += new System.EventHandler(this.toolStripButton3_Click);
      // 
      // LBTotal
      // 
      this.LBTotal.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.LBTotal.Name = "LBTotal";
      this.LBTotal.Size = new System.Drawing.Size(11, 22);
      this.LBTotal.Text = "1";
      // 
      // toolStripLabel4
      // 
      this.toolStripLabel4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.toolStripLabel4.Name = "toolStripLabel4";
      this.toolStripLabel4.Size = new System.Drawing.Size(11, 22);
      this.toolStripLabel4.Text = "/";
      // 
      // LBNow
      // 
      this.LBNow.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.LBNow.AutoSize = false;
      this.LBNow.DropDownWidth = 50;
      this.LBNow.MaxDropDownItems = 10;
      this.LBNow.Name = "LBNow";
      this.LBNow.Size = new System.Drawing.Size(45, 23);
      this.LBNow.Text = "1";
      this.LBNow.SelectedIndexChanged += new System.EventHandler(this.LBNow_Leave);
      this.LBNow.Leave += new System.EventHandler(this.LBNow_Leave);
      this.LBNow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LBNow_KeyDown);
      // 
      // BTPrev
      // 
      this.BTPrev.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.BTPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.BTPrev.Image = global::EMP.Properties.Resources.화살표_레프트;
      this.BTPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.BTPrev.Name = "BTPrev";
      this.BTPrev.Size = new System.Drawing.Size(23, 22);
      this.BTPrev.Text = "이전";
      this.BTPrev.Click += new System.EventHandler(this.toolStripButton4_Click);
      // 
      // toolStripSeparator7
      // 
      this.toolStripSeparator7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.toolStripSeparator7.Name = "toolStripSeparator7";
      this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
      // 
      // LBPerPage
      // 
      this.LBPerPage.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.LBPerPage.AutoSize = false;
      this.LBPerPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.LBPerPage.DropDownWidth = 50;
      this.LBPerPage.MaxDropDownItems = 10;
      this.LBPerPage.Name = "LBPerPage";
      this.LBPerPage.Size = new System.Drawing.Size(45, 23);
      this.LBPerPage.SelectedIndexChanged += new System.EventHandler(this.LBPerPage_SelectedIndexChanged);
      // 
      // toolStripLabel5
      // 
      this.toolStripLabel5.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.toolStripLabel5.Name = "toolStripLabel5";
      this.toolStripLabel5.Size = new System.Drawing.Size(53, 22);
      this.toolStripLabel5.Text = "페이지당";
      // 
      // SelectAllBT
      // 
      this.SelectAllBT.Image = global::EMP.Properties.Resources.전체선택;
      this.SelectAllBT.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.SelectAllBT.Name = "SelectAllBT";
      this.SelectAllBT.Size = new System.Drawing.Size(73, 22);
      this.SelectAllBT.Tag = "0";
      this.SelectAllBT.Text = "전체선택";
      this.SelectAllBT.ToolTipText = "(Ctrl + A) 리스트상의 모든 내용을 선택/해제 합니다.";
      this.SelectAllBT.Click += new System.EventHandler(this.SelectAllBT_Click);
      // 
      // toolStripSeparator8
      // 
      this.toolStripSeparator8.Name = "toolStripSeparator8";
      this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
      // 
      // toolStripButton8
      // 
      this.toolStripButton8.Image = global::EMP.Properties.Resources.엑셀;
      this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton8.Name = "toolStripButton8";
      this.toolStripButton8.Size = new System.Drawing.Size(65, 22);
      this.toolStripButton8.Text = "EXCEL";
      this.toolStripButton8.ToolTipText = "(F6) 자료를 EXCEL 파일로 다운로드 합니다.";
      this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
      this.toolStripSeparator1.Visible = false;
      // 
      // toolStripButton9
      // 
      this.toolStripButton9.Image = global::EMP.Properties.Resources.새로고침;
      this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton9.Name = "toolStripButton9";
      this.toolStripButton9.Size = new System.Drawing.Size(73, 22);
      this.toolStripButton9.Text = "새로고침";
      this.toolStripButton9.ToolTipText = "(F5) 리스트에 표시된 모든 자료를 다시 불러옵니다.";
      this.toolStripButton9.Click += new System.EventHandler(this.toolStripButton9_Click);
      // 
      // TabOrderAldalixListGrid
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.panel3);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.toolStrip2);
      this.Font = new System.Drawing.Font("돋움", 9F);
      this.Name = "TabOrderAldalixListGrid";
      this.Size = new System.Drawing.Size(800, 466);
      this.Tag = "TabOrderAldalixList";
      this.panel3.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
      this.gridContextMenu.ResumeLayout(false);
      this.toolStrip2.ResumeLayout(false);
      this.toolStrip2.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.ContextMenuStrip gridContextMenu;
    private System.Windows.Forms.ToolStripMenuItem OrderDetailViewBT;
    private BeatGrid grid;
    private BeatGrid grid2;
    private System.Windows.Forms.ToolStrip toolStrip2;
    private System.Windows.Forms.ToolStripButton BTNext;
    private System.Windows.Forms.ToolStripLabel LBTotal;
    private System.Windows.Forms.ToolStripLabel toolStripLabel4;
    private System.Windows.Forms.ToolStripComboBox LBNow;
    private System.Windows.Forms.ToolStripButton BTPrev;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
    private System.Windows.Forms.ToolStripComboBox LBPerPage;
    private System.Windows.Forms.ToolStripLabel toolStripLabel5;
    private System.Windows.Forms.ToolStripButton SelectAllBT;
    private System.Windows.Forms.ToolStripButton toolStripButton9;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
    private System.Windows.Forms.ToolStripButton toolStripButton8;
    public System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
  }
}
