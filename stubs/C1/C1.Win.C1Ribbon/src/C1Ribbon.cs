// Stand-in for ComponentOne C1.Win.C1Ribbon (commercial, served by no registry): the ribbon control, its tabs and groups,
// the ribbon form and the status bar, drawn with plain Windows Forms (a tab control of pages holding tool strips).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    public class RibbonTab : RibbonItem
    {
        private readonly RibbonItemCollectionBase groups = new RibbonItemCollectionBase();
        private bool enabled = true;
        internal C1Ribbon Ribbon;

        public RibbonTab()
        {
            groups.Changed += (s, e) => OnLayoutChanged();
        }

        public RibbonItemCollectionBase Groups { get { return groups; } }

        public override bool Enabled
        {
            get { return enabled; }
            set { enabled = value; if (Ribbon != null) Ribbon.ApplyTabStates(); }
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; if (Ribbon != null) Ribbon.ApplyTabStates(); }
        }

        public bool Selected
        {
            get { return Ribbon != null && Ribbon.SelectedTab == this; }
            set { if (value && Ribbon != null) Ribbon.SelectedTab = this; }
        }

        internal override bool VisibleAffectsLayout { get { return true; } }
    }

    public class RibbonGroup : RibbonItem
    {
        private readonly RibbonItemCollectionBase items = new RibbonItemCollectionBase();
        private bool enabled = true;
        internal Control View;

        public RibbonGroup()
        {
            items.Changed += (s, e) => { SetToggleScope(); OnLayoutChanged(); };
        }

        public RibbonItemCollectionBase Items { get { return items; } }
        /// <summary>
        /// Never drawn here, because a group is always shown at full size; in the ComponentOne
        /// ribbon this image stands for the group when it is collapsed.
        /// </summary>
        public Image Image { get; set; }
        /// <summary>
        /// Here this text is only a tool tip on the group's caption label, and no launcher button
        /// is drawn, while the ComponentOne ribbon shows a dialog launcher button in the group's
        /// corner.
        /// </summary>
        public string LauncherToolTip { get; set; }

        public override bool Enabled
        {
            get { return enabled; }
            set { enabled = value; if (View != null) View.Enabled = value; }
        }

        internal override bool VisibleAffectsLayout { get { return true; } }

        // toggle buttons of one group name release each other within the group (also inside its tool bars)
        private void SetToggleScope()
        {
            foreach (var b in Toggles()) b.ToggleGroupScope = x => Toggles();
        }

        private IEnumerable<RibbonToggleButton> Toggles()
        {
            var list = new List<RibbonToggleButton>();
            Collect(items.Items(), list);
            return list;
        }

        private static void Collect(IEnumerable<RibbonItem> from, List<RibbonToggleButton> list)
        {
            foreach (RibbonItem i in from)
            {
                if (i is RibbonToggleButton) list.Add((RibbonToggleButton)i);
                else if (i is RibbonItemContainer) Collect(((RibbonItemContainer)i).Items.Items(), list);
            }
        }
    }

    public class C1Ribbon : Control, ISupportInitialize
    {
        private readonly RibbonItemCollectionBase tabs = new RibbonItemCollectionBase();
        private readonly ToolStrip topStrip = new ToolStrip();
        private readonly TabControl tabControl = new TabControl();
        private readonly RibbonToolTipSettings toolTipSettings = new RibbonToolTipSettings();
        private RibbonQat qat;
        private RibbonConfigToolBar configToolBar;
        private RibbonApplicationMenu applicationMenu;
        private RibbonTab selectedTab;
        private bool rebuildPending;
        private bool building;

        public event EventHandler SelectedTabChanged;

        public C1Ribbon()
        {
            Dock = DockStyle.Top;
            Height = 125;
            topStrip.GripStyle = ToolStripGripStyle.Hidden;
            topStrip.Dock = DockStyle.Top;
            tabControl.Dock = DockStyle.Fill;
            tabControl.SelectedIndexChanged += (s, e) =>
            {
                if (building) return;
                var t = tabControl.SelectedTab == null ? null : tabControl.SelectedTab.Tag as RibbonTab;
                if (t != null && t != selectedTab) { selectedTab = t; SelectedTabChanged?.Invoke(this, EventArgs.Empty); }
            };
            Controls.Add(tabControl);
            Controls.Add(topStrip);
            tabs.Changed += (s, e) => RequestRebuild();
        }

        public RibbonItemCollectionBase Tabs { get { return tabs; } }
        public RibbonQat QatHolder { get { return qat; } set { Hook(qat, value); qat = value; RequestRebuild(); } }
        public RibbonConfigToolBar ConfigToolBarHolder { get { return configToolBar; } set { Hook(configToolBar, value); configToolBar = value; RequestRebuild(); } }
        public RibbonApplicationMenu ApplicationMenuHolder { get { return applicationMenu; } set { Hook(applicationMenu, value); applicationMenu = value; RequestRebuild(); } }
        /// <summary>
        /// Only stored here: nothing in this control minimizes the ribbon, while the ComponentOne
        /// ribbon lets the user collapse it to its tab row when this is true.
        /// </summary>
        public bool AllowMinimize { get; set; }
        public bool RestrictedGroupSizing { get; set; }
        /// <summary>
        /// Only stored, like KeyTip on each item: no key tips are ever shown here, unlike the
        /// ComponentOne ribbon, which shows them over its items when Alt is pressed.
        /// </summary>
        public bool SupportsKeyTips { get; set; }
        public RibbonToolTipSettings ToolTipSettings { get { return toolTipSettings; } }
        /// <summary>
        /// Ignored when drawing here: tabs, groups and strips always use plain Windows Forms
        /// rendering and system colors, whereas the ComponentOne ribbon paints itself in the chosen
        /// style.
        /// </summary>
        public VisualStyle VisualStyle { get; set; }

        /// <summary>
        /// Empty in this stub; EndInit alone asks for the rebuild.
        /// </summary>
        public void BeginInit() { }

        public void EndInit() { RequestRebuild(); }

        public RibbonTab SelectedTab
        {
            get
            {
                if (selectedTab == null || !tabs.Contains(selectedTab) || !selectedTab.Visible)
                {
                    selectedTab = null;
                    foreach (RibbonTab t in tabs) if (t.Visible) { selectedTab = t; break; }
                }
                return selectedTab;
            }
            set
            {
                if (value == null || value == selectedTab) return;
                selectedTab = value;
                foreach (TabPage p in tabControl.TabPages) if (p.Tag == value) { building = true; tabControl.SelectedTab = p; building = false; }
                SelectedTabChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        // index of the selected tab in Tabs
        public int SelectedTabIndex
        {
            get { return SelectedTab == null ? -1 : tabs.IndexOf(SelectedTab); }
            set { if (value >= 0 && value < tabs.Count) SelectedTab = (RibbonTab)tabs[value]; }
        }

        private void Hook(RibbonItem old, RibbonItem now)
        {
            if (old != null) old.LayoutChanged -= HolderChanged;
            if (now != null) now.LayoutChanged += HolderChanged;
        }

        private void HolderChanged(object sender, EventArgs e) { RequestRebuild(); }

        internal void RequestRebuild()
        {
            if (!IsHandleCreated || rebuildPending) return;
            rebuildPending = true;
            BeginInvoke(new Action(Rebuild));
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Rebuild();
        }

        // makes the pages, groups and tool strips again from the tabs, groups and items
        internal void Rebuild()
        {
            rebuildPending = false;
            building = true;
            SuspendLayout();
            try
            {
                RibbonTab keep = SelectedTab;

                var oldTop = Detach(topStrip);
                if (applicationMenu != null && applicationMenu.Visible) topStrip.Items.Add(applicationMenu.CreateView(false));
                if (qat != null && qat.Visible) foreach (RibbonItem i in qat.Items) topStrip.Items.Add(i.CreateView(false));
                if (configToolBar != null && configToolBar.Visible)
                {
                    for (int n = configToolBar.Items.Count - 1; n >= 0; n--)
                    {
                        var v = configToolBar.Items[n].CreateView(false);
                        v.Alignment = ToolStripItemAlignment.Right;
                        topStrip.Items.Add(v);
                    }
                }
                topStrip.Visible = topStrip.Items.Count > 0;
                DisposeUnused(oldTop);

                var oldPages = new List<TabPage>();
                foreach (TabPage p in tabControl.TabPages) oldPages.Add(p);
                tabControl.TabPages.Clear();
                foreach (RibbonTab t in tabs)
                {
                    t.Ribbon = this;
                    if (!t.Visible) continue;
                    var page = new TabPage(t.Text) { Tag = t, BackColor = SystemColors.Control };
                    var row = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true, FlowDirection = FlowDirection.LeftToRight };
                    foreach (RibbonGroup g in t.Groups)
                    {
                        g.View = null;
                        if (!g.Visible) continue;
                        row.Controls.Add(MakeGroup(g));
                    }
                    page.Controls.Add(row);
                    tabControl.TabPages.Add(page);
                }
                foreach (var p in oldPages) p.Dispose();

                if (keep != null)
                    foreach (TabPage p in tabControl.TabPages) if (p.Tag == keep) tabControl.SelectedTab = p;
                ApplyTabStates();
            }
            finally
            {
                ResumeLayout();
                building = false;
            }
        }

        // takes the items off a strip; those not shown again are disposed by DisposeUnused
        internal static List<ToolStripItem> Detach(ToolStrip strip)
        {
            var old = new List<ToolStripItem>();
            foreach (ToolStripItem v in strip.Items) old.Add(v);
            strip.Items.Clear();
            return old;
        }

        internal static void DisposeUnused(List<ToolStripItem> old)
        {
            foreach (var v in old) if (v.Owner == null) v.Dispose();
        }

        internal void ApplyTabStates()
        {
            foreach (TabPage p in tabControl.TabPages)
            {
                var t = (RibbonTab)p.Tag;
                p.Text = t.Text;
                p.Enabled = t.Enabled;
                p.ToolTipText = t.ToolTip;
            }
        }

        private Control MakeGroup(RibbonGroup g)
        {
            var box = new Panel { Height = 88, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowOnly, Margin = new Padding(1, 1, 3, 1), Enabled = g.Enabled };
            var caption = new System.Windows.Forms.Label { Text = g.Text, Dock = DockStyle.Bottom, Height = 15, TextAlign = ContentAlignment.MiddleCenter, ForeColor = SystemColors.GrayText };
            if (g.Font != null) caption.Font = g.Font;
            var body = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = true, AutoSize = true, Height = 70, MaximumSize = new Size(0, 72) };
            foreach (RibbonItem i in g.Items) body.Controls.Add(MakeStrip(i, g.Font));
            box.Controls.Add(body);
            box.Controls.Add(caption);
            new ToolTip().SetToolTip(caption, g.LauncherToolTip ?? "");
            g.View = box;
            return box;
        }

        // one tool strip per item (or one for a whole tool bar); a strip hides itself while none of its items is shown
        internal static ToolStrip MakeStrip(RibbonItem item, Font font)
        {
            var strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.None, AutoSize = true, BackColor = SystemColors.Control, Margin = Padding.Empty, CanOverflow = false };
            strip.RenderMode = ToolStripRenderMode.System;
            if (font != null) strip.Font = font;
            var items = item is RibbonItemContainer ? ((RibbonItemContainer)item).Items.Items() : new[] { item };
            foreach (RibbonItem i in items)
            {
                var v = i.CreateView(false);
                v.AvailableChanged += (s, e) => ShowIfAny(strip);
                strip.Items.Add(v);
            }
            if (item is RibbonItemContainer && !item.Visible) strip.Visible = false;
            else ShowIfAny(strip);
            return strip;
        }

        private static void ShowIfAny(ToolStrip strip)
        {
            bool any = false;
            foreach (ToolStripItem v in strip.Items) if (v.Available) any = true;
            strip.Visible = any;
        }

        // the button of a tab or status bar whose shortcut keys are these
        internal RibbonButton FindShortcut(Keys keys)
        {
            foreach (RibbonTab t in tabs)
                foreach (RibbonGroup g in t.Groups)
                {
                    var b = FindShortcut(g.Items.Items(), keys);
                    if (b != null) return b;
                }
            return null;
        }

        private static RibbonButton FindShortcut(IEnumerable<RibbonItem> items, Keys keys)
        {
            foreach (RibbonItem i in items)
            {
                var b = i as RibbonButton;
                if (b != null && b.ShortcutKeys == keys && b.Enabled && b.Visible) return b;
                if (i is RibbonItemContainer)
                {
                    b = FindShortcut(((RibbonItemContainer)i).Items.Items(), keys);
                    if (b != null) return b;
                }
            }
            return null;
        }
    }

    public class C1RibbonForm : Form
    {
        /// <summary>
        /// Only stored: the form keeps its normal Windows frame here, while the ComponentOne ribbon
        /// form draws its frame and caption in the chosen style.
        /// </summary>
        public VisualStyle VisualStyleHolder { get; set; }

        // Mono's Form.OnLayout leaves the docked controls of an AutoSize form where they were once the form is as large as
        // its contents (e.g. made taller after it was built), so they are laid out here as on Windows.
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (AutoSize) LayoutEngine.Layout(this, levent);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            foreach (Control c in Controls)
            {
                var r = c as C1Ribbon;
                var b = r == null ? null : r.FindShortcut(keyData);
                if (b != null)
                {
                    b.OnClick(EventArgs.Empty);
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }

    public class C1StatusBar : Control, ISupportInitialize
    {
        private readonly RibbonItemCollectionBase leftPaneItems = new RibbonItemCollectionBase();
        private readonly RibbonItemCollectionBase rightPaneItems = new RibbonItemCollectionBase();
        private readonly ToolStrip strip = new ToolStrip();
        private readonly RibbonToolTipSettings toolTipSettings = new RibbonToolTipSettings();
        private bool rebuildPending;

        public C1StatusBar()
        {
            Dock = DockStyle.Bottom;
            Height = 24;
            strip.GripStyle = ToolStripGripStyle.Hidden;
            strip.Dock = DockStyle.Fill;
            strip.RenderMode = ToolStripRenderMode.System;
            Controls.Add(strip);
            leftPaneItems.Changed += (s, e) => RequestRebuild();
            rightPaneItems.Changed += (s, e) => RequestRebuild();
        }

        public RibbonItemCollectionBase LeftPaneItems { get { return leftPaneItems; } }
        public RibbonItemCollectionBase RightPaneItems { get { return rightPaneItems; } }
        public bool Selectable { get; set; }
        public bool ShowDropDownsOnTop { get; set; }
        public ImageList SmallImageList { get { return strip.ImageList; } set { strip.ImageList = value; } }
        public RibbonToolTipSettings ToolTipSettings { get { return toolTipSettings; } }
        public VisualStyle VisualStyle { get; set; }

        public void BeginInit() { }

        public void EndInit() { RequestRebuild(); }

        private void RequestRebuild()
        {
            if (!IsHandleCreated || rebuildPending) return;
            rebuildPending = true;
            BeginInvoke(new Action(Rebuild));
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Rebuild();
        }

        private void Rebuild()
        {
            rebuildPending = false;
            strip.SuspendLayout();
            var old = C1Ribbon.Detach(strip);
            foreach (RibbonItem i in leftPaneItems) strip.Items.Add(i.CreateView(false));
            for (int n = rightPaneItems.Count - 1; n >= 0; n--)
            {
                var v = rightPaneItems[n].CreateView(false);
                v.Alignment = ToolStripItemAlignment.Right;
                strip.Items.Add(v);
            }
            C1Ribbon.DisposeUnused(old);
            strip.ResumeLayout();
        }
    }
}
