/*
 * Shows a short summary of one product. SetProdCode disables the control for an empty code;
 * otherwise LoadData reads the product joined with its detail row and lists its name, code, model
 * and sprice as links on the first topic page.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CommonLib;
using MySql.Data.MySqlClient;

namespace EMP.Common
{
    public class TabProdDetailSimple : UserControl
    {
        BeatMysql _m;
        BeatMysql m => _m ?? (_m = new BeatMysql(AppData.User.UserConnProd, AppData.ShowServerError));

        DataSet ds;
        string CurrentCode;

        private System.ComponentModel.IContainer components;
        private C1.Win.C1Command.C1TopicBar c1TopicBar1;

        public TabProdDetailSimple() {
            InitializeComponent();
        }

        public void Init() {
        }

        /// <summary>
        /// The code is kept in CurrentCode so that LoadData can build its query from it.
        /// </summary>
        public void SetProdCode(string code) {
            if (string.IsNullOrEmpty(code)) { this.Enabled = false; return; } else this.Enabled = true;

            CurrentCode = code;
            LoadData();

        }
        /// <summary>
        /// Links are cleared before the row is read, so a code with no matching product leaves the
        /// page empty once Rows[0] throws.
        /// </summary>
        private void LoadData() {
            string sqlFormat = string.Format("select * from {0} as a,{1} as b where a.code=b.code and a.code='{2}'", AppData.TB_Shop, AppData.TB_ShopDetail, MySqlHelper.EscapeString(CurrentCode));
            ds = m.GetDataSet(sqlFormat, AppData.TB_Shop);
            ds.AcceptChanges();


            c1TopicBar1.Pages[0].Links.Clear();
            try {
                var row = ds.Tables[AppData.TB_Shop].Rows[0];

                AddLink(c1TopicBar1.Pages[0].Links, row, "name");
                AddLink(c1TopicBar1.Pages[0].Links, row, "code");
                AddLink(c1TopicBar1.Pages[0].Links, row, "model");
                AddLink(c1TopicBar1.Pages[0].Links, row, "sprice");
            } catch (Exception ex) { }
        }

        /// <summary>
        /// Skips fields whose value is null or empty; the same value is passed as both link
        /// arguments.
        /// </summary>
        private void AddLink(C1.Win.C1Command.C1TopicLinkCollection Links, DataRow row, string DataField) {
            if (string.IsNullOrEmpty(DataField)) return;
            if (string.IsNullOrEmpty(Convert.ToString(row[DataField]))) return;
            Links.Add(new C1.Win.C1Command.C1TopicLink(Convert.ToString(row[DataField]), Convert.ToString(row[DataField])));
        }

        /// <summary>
        /// Releases the database helper before the designer components.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (m != null)
                m.Dispose();
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            C1.Win.C1Command.C1TopicPage topicPage1 = new C1.Win.C1Command.C1TopicPage();
            this.c1TopicBar1 = new C1.Win.C1Command.C1TopicBar();
            ((System.ComponentModel.ISupportInitialize)(this.c1TopicBar1)).BeginInit();
            this.SuspendLayout();
            this.c1TopicBar1.AutoScrollMinSize = new System.Drawing.Size(0, 76);
            this.c1TopicBar1.BackColor = System.Drawing.Color.White;
            this.c1TopicBar1.Dock = DockStyle.Fill;
            this.c1TopicBar1.ImageList = null;
            this.c1TopicBar1.Location = new System.Drawing.Point(0, 0);
            this.c1TopicBar1.Name = "c1TopicBar1";
            this.c1TopicBar1.Padding = new Padding(15, 17, 15, 17);
            this.c1TopicBar1.PagePadding = new Padding(10);
            topicPage1.ImageList = null;
            topicPage1.Text = "요약 정보";
            this.c1TopicBar1.Pages.Add(topicPage1);
            this.c1TopicBar1.Size = new System.Drawing.Size(247, 509);
            this.c1TopicBar1.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            this.c1TopicBar1.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.c1TopicBar1);
            this.Font = new System.Drawing.Font("돋움", 9F);
            this.Margin = new Padding(0);
            this.Name = "TabProdDetailSimple";
            this.Size = new System.Drawing.Size(247, 509);
            ((System.ComponentModel.ISupportInitialize)(this.c1TopicBar1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
