using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace EMP.TOrder.Aldalix
{
    /// <summary>
    /// 주문 탭 좌측의 알달릭스 출고상태 트리 (aldalix_state: 출고확정/출고가능/부분출고/미출고).
    /// 고른 노드의 fullcode 가 TabOrder.SearchAldalixState 가 된다.
    /// </summary>
    public class TabOrderAldalixTree : UserControl
    {
        public event EventHandler SelectionChanged = delegate { };

        private System.ComponentModel.IContainer components = null;
        private EMP.Ext.BeatTreeView beatTreeView1;

        public TabOrderAldalixTree()
        {
            try
            {
                InitializeComponent();
                beatTreeView1.InitTreeview();
                beatTreeView1.SetToolbar(false);
                beatTreeView1.useDragMoveNode = false;
                beatTreeView1.useDrop = false;
                beatTreeView1.SetEditing(false);
                beatTreeView1.useColumnHeader = false;
                beatTreeView1.useCounterColumn = true;
            }
            catch (Exception)
            {
            }
        }

        public void SetInit()
        {
            beatTreeView1.SetInit();
        }

        public void RefreshData()
        {
            try
            {
                XElement xdoc = new XElement("root",
                    new XAttribute("name", "전체"), new XAttribute("fullcode", ""),
                    new XElement("row", new XAttribute("name", "미출고"), new XAttribute("fullcode", "미출고")),
                    new XElement("row", new XAttribute("name", "출고가능"), new XAttribute("fullcode", "출고가능")),
                    new XElement("row", new XAttribute("name", "부분출고"), new XAttribute("fullcode", "부분출고")),
                    new XElement("row", new XAttribute("name", "출고확정"), new XAttribute("fullcode", "출고확정")));

                var xd = new XDocument(xdoc) { Declaration = new XDeclaration("1.0", "EUC-KR", "true") };
                StringBuilder sb = new StringBuilder();
                xd.Save(new StringWriter(sb));
                beatTreeView1.LoadDataXmlFromString(sb.ToString(), 1);
            }
            catch (Exception)
            {
            }
        }

        public C1.Win.C1FlexGrid.Row GetCurrentRow()
        {
            try
            {
                return beatTreeView1.flex.Rows[beatTreeView1.flex.Row];
            }
            catch (Exception)
            {
                return null;
            }
        }

        public void SetCount(DataTable tb, string field, string field2)
        {
            beatTreeView1.SetCount(tb, field, field2);
        }

        private void beatTreeView1_SelectionChanged(object sender, EventArgs e)
        {
            SelectionChanged(sender, EventArgs.Empty);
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
            this.beatTreeView1 = new EMP.Ext.BeatTreeView();
            this.SuspendLayout();
            this.beatTreeView1.allowEditing = false;
            this.beatTreeView1.BackColor = System.Drawing.Color.Transparent;
            this.beatTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.beatTreeView1.Font = new System.Drawing.Font("돋움", 9F);
            this.beatTreeView1.Location = new System.Drawing.Point(0, 0);
            this.beatTreeView1.Name = "beatTreeView1";
            this.beatTreeView1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.beatTreeView1.Size = new System.Drawing.Size(201, 125);
            this.beatTreeView1.TabIndex = 0;
            this.beatTreeView1.TreeShowLevel = 1;
            this.beatTreeView1.useColumnHeader = true;
            this.beatTreeView1.useCounterColumn = true;
            this.beatTreeView1.useDragMoveNode = false;
            this.beatTreeView1.useDrop = false;
            this.beatTreeView1.useMultiSelect = false;
            this.beatTreeView1.XMLPath = null;
            this.beatTreeView1.XMLString = null;
            this.beatTreeView1.SelectionChanged += new System.EventHandler(this.beatTreeView1_SelectionChanged);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.beatTreeView1);
            this.Name = "TabOrderAldalixTree";
            this.Size = new System.Drawing.Size(201, 125);
            this.ResumeLayout(false);
        }
    }
}
