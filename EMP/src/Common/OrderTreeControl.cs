using C1.Win.C1FlexGrid;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace EMP.Common
{
    /// <summary>
    /// BeatTreeView 하나로 채운 주문 탭 좌측 트리의 바탕 (TabOrderMyCate, TOrder.Aldalix.TabOrderAldalixTree):
    /// 트리를 만들어 넣고, XML 로 채우고, 고른 줄과 건수를 다룬다.
    /// </summary>
    public class OrderTreeControl : UserControl
    {
        protected System.ComponentModel.IContainer components = null;
        public EMP.Ext.BeatTreeView beatTreeView1;

        /// <summary>InitializeComponent 앞부분: 트리를 만든다 (다음에 이벤트를 달고 AddTree).</summary>
        protected void NewTree(int height, int tabIndex)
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
            this.beatTreeView1.Size = new System.Drawing.Size(201, height);
            this.beatTreeView1.TabIndex = tabIndex;
            this.beatTreeView1.TreeShowLevel = 1;
            this.beatTreeView1.useColumnHeader = true;
            this.beatTreeView1.useCounterColumn = true;
            this.beatTreeView1.useDragMoveNode = false;
            this.beatTreeView1.useDrop = false;
            this.beatTreeView1.useMultiSelect = false;
            this.beatTreeView1.XMLPath = null;
            this.beatTreeView1.XMLString = null;
        }

        /// <summary>InitializeComponent 뒷부분: 트리를 넣는다. setFont 면 이 컨트롤 글꼴도 돋움 9.</summary>
        protected void AddTree(string name, int height, bool setFont)
        {
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.beatTreeView1);
            if (setFont) this.Font = new System.Drawing.Font("돋움", 9F);
            this.Name = name;
            this.Size = new System.Drawing.Size(201, height);
            this.ResumeLayout(false);
        }

        /// <summary>루트 요소를 EUC-KR XML 로 써서 트리에 읽힌다.</summary>
        protected void LoadXml(XElement root)
        {
            XDocument xd = new XDocument(root) { Declaration = new XDeclaration("1.0", "EUC-KR", "true") };
            StringBuilder sb = new StringBuilder();
            xd.Save(new StringWriter(sb));
            beatTreeView1.LoadDataXmlFromString(sb.ToString(), 1);
        }

        public Row GetCurrentRow()
        {
            try
            {
                return beatTreeView1.flex.Rows[beatTreeView1.flex.Row];
            }
            catch { return null; }
        }

        public void SetCount(DataTable tb, string field, string field2)
        {
            beatTreeView1.SetCount(tb, field, field2);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
