/*
 * Left-side filter tree that lists Aldalix shipping states under an "all" root whose fullcode is
 * empty. The constructor sets up a read-only tree with a counter column. RefreshData loads the
 * fixed state list, and selection changes are re-raised through SelectionChanged for the owning
 * tab.
 */
using System;
using System.Windows.Forms;
using System.Xml.Linq;

namespace EMP.TOrder.Aldalix
{
    /// <summary>
    /// 주문 탭 좌측의 알달릭스 출고상태 트리 (aldalix_state: 출고확정/출고가능/부분출고/미출고).
    /// 고른 노드의 fullcode 가 TabOrder.SearchAldalixState 가 된다.
    /// </summary>
    public class TabOrderAldalixTree : EMP.Common.OrderTreeControl
    {
        /// <summary>
        /// The empty default handler lets the event be raised even with no subscribers.
        /// </summary>
        public event EventHandler SelectionChanged = delegate { };

        public TabOrderAldalixTree()
        {
            // Setup errors are swallowed, leaving the tree in whatever state it had reached.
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
                // The states are fixed here rather than read from the database. Each row's
                // fullcode equals its displayed name.
                XElement xdoc = new XElement("root",
                    new XAttribute("name", "전체"), new XAttribute("fullcode", ""),
                    new XElement("row", new XAttribute("name", "미출고"), new XAttribute("fullcode", "미출고")),
                    new XElement("row", new XAttribute("name", "출고가능"), new XAttribute("fullcode", "출고가능")),
                    new XElement("row", new XAttribute("name", "부분출고"), new XAttribute("fullcode", "부분출고")),
                    new XElement("row", new XAttribute("name", "출고확정"), new XAttribute("fullcode", "출고확정")));

                LoadXml(xdoc);
            }
            catch (Exception)
            {
            }
        }

        private void beatTreeView1_SelectionChanged(object sender, EventArgs e)
        {
            // Re-raised with the inner tree view as sender, not this control.
            SelectionChanged(sender, EventArgs.Empty);
        }

        private void InitializeComponent()
        {
            NewTree(125, 0);
            this.beatTreeView1.SelectionChanged += new System.EventHandler(this.beatTreeView1_SelectionChanged);
            AddTree("TabOrderAldalixTree", 125, false);
        }
    }
}
