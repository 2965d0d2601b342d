using System.Collections;
using System.Collections.Generic;
using CommonLib;

namespace EMP
{
    partial class TabPayBackGrid
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (m != null)
            {
                m.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabPayBackGrid));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.BTExcel = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grid1 = new BeatGrid();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.toolStrip1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton9,
            this.toolStripSeparator1,
            this.BTExcel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1094, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.Image = global::EMP.Properties.Resources.새로고침;
            this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new System.Drawing.Size(73, 22);
            this.toolStripButton9.Text = "새로고침";
            this.toolStripButton9.Click += new System.EventHandler(this.toolStripButton9_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // BTExcel
            // 
            this.BTExcel.Image = global::EMP.Properties.Resources.엑셀;
            this.BTExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BTExcel.Name = "BTExcel";
            this.BTExcel.Size = new System.Drawing.Size(65, 22);
            this.BTExcel.Text = "EXCEL";
            this.BTExcel.Click += new System.EventHandler(this.BTExcel_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1094, 1);
            this.panel1.TabIndex = 1;
            // 
            // grid1
            // 
            this.grid1.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grid1.AllowEditing = false;
            this.grid1.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            this.grid1.ColumnInfo = resources.GetString("grid1.ColumnInfo");
            this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.grid1.Font = new System.Drawing.Font("돋움", 9F);
            this.grid1.ForeColor = System.Drawing.Color.Black;
            this.grid1.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.grid1.Location = new System.Drawing.Point(0, 26);
            this.grid1.Name = "grid1";
            this.grid1.PrimaryKeyFieldName = null;
            this.grid1.Rows.Count = 1;
            this.grid1.Rows.DefaultSize = 20;
            this.grid1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grid1.Size = new System.Drawing.Size(1094, 320);
            this.grid1.StyleInfo = resources.GetString("grid1.StyleInfo");
            this.grid1.TabIndex = 3;
            this.grid1.visited = ((Dictionary<string, Queue>)(resources.GetObject("grid1.visited")));
            this.grid1.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.grid1_AfterSelChange);
            this.grid1.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.grid1_OwnerDrawCell);
            // 
            // TabPayBackGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grid1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Name = "TabPayBackGrid";
            this.Size = new System.Drawing.Size(1094, 346);
            this.Load += new System.EventHandler(this.TabPayBackGrid_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripButton BTExcel;
        private BeatGrid grid1;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    }
}
