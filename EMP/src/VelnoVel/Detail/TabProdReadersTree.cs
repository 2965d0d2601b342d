using C1.Win.C1FlexGrid;
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using EMP.Ext;

namespace EMP.VelnoVel.Detail
{
    public partial class TabProdReadersTree : UserControl
    {
        /// <summary>
        /// Starts with an empty handler so raising it needs no null check when nobody subscribes.
        /// </summary>
        public event EventHandler SelectionChanged = (a, b) => { };
        public TabProdReadersTree ()
        {
            // Setup errors are swallowed, which can leave the tree partly configured.
            try
            {
                InitializeComponent();

                this.beatTreeView1.InitTreeview();
                this.beatTreeView1.SetToolbar(false);
                this.beatTreeView1.useDragMoveNode = false;
                this.beatTreeView1.useDrop = false;
                this.beatTreeView1.SetEditing(false);
                // Overrides the designer, which turns the column header on.
                this.beatTreeView1.useColumnHeader = false;
                this.beatTreeView1.useCounterColumn = true;
            }
            catch (Exception) { }

        }
        public void SetInit ()
        {
            this.beatTreeView1.SetInit();

        }

        public void RefreshData ()
        {
            try
            {
                // Fixed tree: the root's empty fullcode stands for all products; the children
                // carry READERS and ONLY_ME.
                var root = new XElement("root",
                                   new XAttribute("name", "전체상품"),
                                   new XAttribute("fullcode", ""),
                                   new XElement("row",
                                      new XAttribute("name", "리더스상품"),
                                      new XAttribute("fullcode", "READERS")

                                ),
                                new XElement("row",
                             new XAttribute("name", "미연동상품"),
                             new XAttribute("fullcode", "ONLY_ME")

                          )

                                  );

                XDocument doc = new XDocument(root) { Declaration = new XDeclaration("1.0", "EUC-KR", "true") };
                var sb = new StringBuilder();
                doc.Save(new StringWriter(sb));

                this.beatTreeView1.LoadDataXmlFromString(sb.ToString(), 1);

            }
            catch (Exception) { }

        }

        /// <summary>
        /// 현재 행
        /// </summary>
        /// <returns></returns>
        public Row GetCurrentRow ()
        {
            try
            {
                // Returns null on any failure, such as no current row, so callers must check.
                return this.beatTreeView1.flex.Rows[this.beatTreeView1.flex.Row];
            }
            catch (Exception) { return null; }

        }

        private void beatTreeView1_SelectionChanged (object sender, EventArgs e)
        {
            // The sender passed on is the inner tree view, not this control.
            SelectionChanged(sender, EventArgs.Empty);
        }

        public void SetCount (DataTable tb, string field, string field2)
        {
            this.beatTreeView1.SetCount(tb, field, field2);
        }
    }
}
