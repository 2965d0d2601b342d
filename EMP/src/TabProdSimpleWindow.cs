using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EMP
{
    [LicenseProvider(typeof(LicenseProvider))]
    public class TabProdSimpleWindow : Form
    {
        string[] pks;
        private IContainer components;
        public TabProd tabProdWin;

        public TabProdSimpleWindow(string[] pks)
        {
            // This creates tabProdWin, which Load and Shown rely on.
            InitializeComponent();
            this.pks = pks;
            InitBy();
        }

        private void TabProdSimpleWindow_Load(object sender, EventArgs e)
        {
            // pks must hold at least one key, because First() throws on an empty array.
            this.Text = $"{pks.First()}외 총 {pks.Count()}건의 멀티검색";
            tabProdWin.IsNewTabProd = true;
            InvokeExt.InvokeAsync(this, c =>
            {
                tabProdWin.Init();
                tabProdWin.InitSearchToolBar();
            });
            AppData.SetFullHeight(this, false, 50);
        }

        private void InitBy()
        {
            // If the theme cannot be read, the form keeps its designer colors.
            try
            {
                BackColor = Program.t.BackColor;
                ForeColor = Program.t.ForeColor;
            }
            catch { }
        }

        private void TabProdSimpleWindow_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load. The keys are passed to the search one per line.
            tabProdWin.SetNewMultiSearchEndScreen(string.Join(Environment.NewLine, pks));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TabProdSimpleWindow));
            this.tabProdWin = new TabProd();
            this.SuspendLayout();
            // 
            // tabProdWin
            // 
            this.tabProdWin.BackColor = Color.FromArgb(235, 235, 235);
            this.tabProdWin.Dock = DockStyle.Fill;
            this.tabProdWin.Font = new Font("돋움", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.tabProdWin.Loaded = false;
            this.tabProdWin.Location = new Point(5, 5);
            this.tabProdWin.Name = "tabProdWin";
            this.tabProdWin.Size = new Size(982, 656);
            this.tabProdWin.TabIndex = 0;
            // 
            // TabProdSimpleWindow
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(992, 666);
            this.Controls.Add(this.tabProdWin);
            this.Font = new Font("돋움", 9F);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TabProdSimpleWindow";
            this.Padding = new Padding(5);
            this.Text = "상품 리스트";
            this.Load += new EventHandler(this.TabProdSimpleWindow_Load);
            this.Shown += new EventHandler(this.TabProdSimpleWindow_Shown);
            this.ResumeLayout(false);
        }
    }
}
