namespace EMP.Common.Detail
{
    partial class TabProdOpt3
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabProdOpt3));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabProdOpt21 = new EMP.Common.Detail.TabProdOpt2();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Size = new System.Drawing.Size(1014, 499);
            this.splitContainer1.SplitterDistance = 259;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 16;
            // 
            // tabProdOpt21
            // 
            this.tabProdOpt21.BackColor = System.Drawing.Color.Transparent;
            this.tabProdOpt21.CurrentCode = null;
            this.tabProdOpt21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabProdOpt21.ds = null;
            this.tabProdOpt21.Editing = false;
            this.tabProdOpt21.Font = new System.Drawing.Font("돋움", 9F);
            this.tabProdOpt21.Location = new System.Drawing.Point(0, 0);
            this.tabProdOpt21.Name = "tabProdOpt21";
            this.tabProdOpt21.pk = ((System.Collections.Generic.List<int>)(resources.GetObject("tabProdOpt21.pk")));
            this.tabProdOpt21.Size = new System.Drawing.Size(1014, 499);
            this.tabProdOpt21.TabIndex = 0;
            // 
            // TabProdOpt3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabProdOpt21);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TabProdOpt3";
            this.Size = new System.Drawing.Size(1014, 499);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private TabProdOpt2 tabProdOpt21;
    }
}
