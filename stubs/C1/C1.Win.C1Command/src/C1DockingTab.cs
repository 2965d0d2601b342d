// Stand-in for ComponentOne C1.Win.C1Command (commercial, served by no registry): the docking tab and its pages,
// built on the Windows Forms TabControl and TabPage. Pages can be hidden (TabVisible) and keep their place;
// SelectedIndex and SelectedIndexChanging count every page, hidden or not.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Command
{
    public class C1DockingTab : TabControl, ISupportInitialize
    {
        private readonly List<TabPage> allPages = new List<TabPage>();
        private bool hiding;
        private bool selectingFromCode;
        private bool showTabs = true;
        private Size shownItemSize;

        public event SelectedIndexChangingEventHandler SelectedIndexChanging;
        public event EventHandler SelectedTabChanged;

        public bool AcceptsCtrlTab { get; set; } = true;
        public bool Animate { get; set; }
        public BorderStyle BorderStyle { get; set; }
        public int Indent { get; set; }
        public bool KeepClosedPages { get; set; }
        public bool MultiLine { get { return Multiline; } set { Multiline = value; } }
        public bool SelectedTabBold { get; set; }
        public bool ShowCaption { get; set; }
        public bool ShowSingleTab { get; set; } = true;
        public Color TabAreaBackColor { get; set; }
        public int TabAreaSpacing { get; set; }
        public ButtonLookFlags TabLook { get; set; }
        /// <summary>
        /// TabStyle is stored and never read here, so the tabs keep the Windows Forms shape,
        /// whereas in C1DockingTab it changes how the tabs are drawn.
        /// </summary>
        public TabStyleEnum TabStyle { get; set; }
        public bool TabsCanFocus { get; set; } = true;
        public bool TabsShowFocusCues { get; set; }
        public int TabsSpacing { get; set; }
        public TabTextDirectionEnum TextDirection { get; set; }
        /// <summary>
        /// VisualStyle is stored and never read here, so the control keeps the plain Windows Forms
        /// look, whereas in C1DockingTab it picks the theme used to draw the tabs.
        /// </summary>
        public VisualStyle VisualStyle { get; set; }
        public VisualStyle VisualStyleBase { get; set; }

        // with ShowTabs false the page headers are not drawn and pages change only from code
        public bool ShowTabs
        {
            get { return showTabs; }
            set
            {
                if (showTabs == value) return;
                showTabs = value;
                if (!value)
                {
                    shownItemSize = ItemSize;
                    Appearance = TabAppearance.FlatButtons;
                    SizeMode = TabSizeMode.Fixed;
                    ItemSize = new Size(0, 1);
                }
                else
                {
                    Appearance = TabAppearance.Normal;
                    SizeMode = TabSizeMode.Normal;
                    if (shownItemSize != Size.Empty) ItemSize = shownItemSize;
                }
            }
        }

        // index of the selected page among all pages, hidden ones included
        public new int SelectedIndex
        {
            get { return SelectedTab == null ? -1 : allPages.IndexOf(SelectedTab); }
            set
            {
                if (value < 0 || value >= allPages.Count) return;
                if (!base.TabPages.Contains(allPages[value]) || SelectedTab == allPages[value]) return;
                // raised while the old page is still the selected one (Mono's TabControl has already switched in OnSelecting)
                var args = new SelectedIndexChangingEventArgs(value);
                SelectedIndexChanging?.Invoke(this, args);
                if (args.Cancel) return;
                selectingFromCode = true;
                try { SelectedTab = allPages[value]; }
                finally { selectingFromCode = false; }
            }
        }

        // every page, hidden ones included, in the order they were added
        public new C1DockingTabPageCollection TabPages
        {
            get { return new C1DockingTabPageCollection(this, allPages); }
        }

        public void BeginInit() { }

        public void EndInit() { }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            var p = e.Control as TabPage;
            if (p == null) return;
            if (!allPages.Contains(p)) allPages.Add(p);
            var d = p as C1DockingTabPage;
            if (d != null)
            {
                d.OwnerTab = this;
                if (!d.TabVisible && !hiding) SetPageVisible(d, false);
            }
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            var p = e.Control as TabPage;
            if (p == null || hiding) return;
            allPages.Remove(p);
            var d = p as C1DockingTabPage;
            if (d != null && d.OwnerTab == this) d.OwnerTab = null;
        }

        internal void SetPageVisible(TabPage p, bool visible)
        {
            hiding = true;
            try
            {
                if (visible && !base.TabPages.Contains(p))
                {
                    int at = 0;
                    foreach (var q in allPages)
                    {
                        if (q == p) break;
                        if (base.TabPages.Contains(q)) at++;
                    }
                    base.TabPages.Insert(at, p);
                }
                else if (!visible && base.TabPages.Contains(p))
                {
                    base.TabPages.Remove(p);
                }
            }
            finally
            {
                hiding = false;
            }
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (hiding || selectingFromCode || e.TabPage == null) return;
            var args = new SelectedIndexChangingEventArgs(allPages.IndexOf(e.TabPage));
            SelectedIndexChanging?.Invoke(this, args);
            if (args.Cancel) e.Cancel = true;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedTabChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class C1DockingTabPageCollection : IEnumerable<TabPage>
    {
        private readonly C1DockingTab owner;
        private readonly List<TabPage> pages;

        internal C1DockingTabPageCollection(C1DockingTab owner, List<TabPage> pages)
        {
            this.owner = owner;
            this.pages = pages;
        }

        public int Count { get { return pages.Count; } }

        public C1DockingTabPage this[int index] { get { return pages[index] as C1DockingTabPage; } }

        public TabPage this[string key] { get { int i = IndexOfKey(key); return i < 0 ? null : pages[i]; } }

        public void Add(TabPage page) { owner.Controls.Add(page); }

        public void Remove(TabPage page) { if (owner.Controls.Contains(page)) owner.Controls.Remove(page); else pages.Remove(page); }

        public int IndexOfKey(string key) { return pages.FindIndex(p => p.Name == key); }

        public IEnumerator<TabPage> GetEnumerator() { return pages.GetEnumerator(); }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class C1DockingTabPage : TabPage
    {
        private bool tabVisible = true;
        internal C1DockingTab OwnerTab;

        public string CaptionText { get; set; }
        public bool CaptionVisible { get; set; }
        public Color TabBackColor { get; set; }
        public Color TabBackColorSelected { get; set; }
        public Color TabForeColor { get; set; }
        public Color TabForeColorSelected { get; set; }

        // a hidden page leaves the tab's headers but stays one of its pages
        public bool TabVisible
        {
            get { return tabVisible; }
            set
            {
                tabVisible = value;
                if (OwnerTab != null) OwnerTab.SetPageVisible(this, value);
            }
        }
    }

    public class SelectedIndexChangingEventArgs : CancelEventArgs
    {
        public SelectedIndexChangingEventArgs(int newIndex)
        {
            NewIndex = newIndex;
        }

        public int NewIndex { get; private set; }
    }

    public delegate void SelectedIndexChangingEventHandler(object sender, SelectedIndexChangingEventArgs e);

    [Flags]
    public enum ButtonLookFlags { Text = 1, Image = 2, TextAndImage = 3 }

    public enum TabStyleEnum { Common, Custom, ExplorerBarStyle, MozillaFlare, Office2003, Office2007, Office2010, Rounded, RoundedWithoutStrip, Sloping, VS2010 }

    public enum TabTextDirectionEnum { Horizontal, Rotate90, Rotate270 }

    public enum VisualStyle { Custom, System, Office2003Silver, Office2007Black, Office2007Blue, Office2007Silver, Office2010Blue, Office2010Silver, Office2013, Metro }
}
