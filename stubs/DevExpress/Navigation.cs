// Stand-in for DevExpress WinForms: DevExpress.XtraBars.Navigation.TabPane and DevExpress.XtraTab.XtraTabControl,
// both over a TabControl. A page with PageVisible = false leaves the tab strip and comes back when set true.
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars.Navigation
{
    public class NavigationPageBase : TabPage
    {
        private bool _visible = true;
        public string Caption { get => Text; set => Text = value; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool PageVisible
        {
            get => _visible;
            set { _visible = value; (Owner as TabPane)?.ShowPages(); }
        }
        internal TabPane Owner;
    }
    public class TabNavigationPage : NavigationPageBase { }

    public class SelectedPageChangedEventArgs : EventArgs
    {
        public SelectedPageChangedEventArgs(NavigationPageBase oldPage, NavigationPageBase page) { OldPage = oldPage; Page = page; }
        public NavigationPageBase OldPage { get; }
        public NavigationPageBase Page { get; }
    }
    public delegate void SelectedPageChangedEventHandler(object sender, SelectedPageChangedEventArgs e);

    public class TabPane : TabControl, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        private NavigationPageBase _selected;
        public event SelectedPageChangedEventHandler SelectedPageChanged;
        public TabPane() { Pages.Changed += ShowPages; }
        public NotifyList<NavigationPageBase> Pages { get; } = new NotifyList<NavigationPageBase>();
        public System.Drawing.Size RegularSize { get; set; }
        internal void ShowPages()
        {
            foreach (var p in Pages) p.Owner = this;
            var want = Pages.Where(p => p.PageVisible).ToList();
            if (want.SequenceEqual(TabPages.Cast<TabPage>())) return;
            var keep = _selected;
            TabPages.Clear();
            foreach (var p in want) TabPages.Add(p);
            if (keep != null && keep.PageVisible) SelectedTab = keep;
        }
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is NavigationPageBase p && !Pages.Contains(p)) Pages.Add(p);
        }
        public NavigationPageBase SelectedPage
        {
            get => _selected ?? SelectedTab as NavigationPageBase;
            set { if (value != null && value.PageVisible && TabPages.Contains(value)) SelectedTab = value; else SetSelected(value); }
        }
        public int SelectedPageIndex { get => Pages.IndexOf(SelectedPage); set => SelectedPage = Pages[value]; }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectedTab is NavigationPageBase p) SetSelected(p);
        }
        private void SetSelected(NavigationPageBase page)
        {
            if (page == _selected) return;
            var old = _selected;
            _selected = page;
            SelectedPageChanged?.Invoke(this, new SelectedPageChangedEventArgs(old, page));
        }
    }
}

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
        private bool _visible = true;
        /// <summary>
        /// Stored only: nothing here paints with it, while DevExpress uses it to draw the page's
        /// tab.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool PageEnabled { get => Enabled; set => Enabled = value; }
        public bool PageVisible
        {
            get => _visible;
            set
            {
                _visible = value;
                var tc = Parent as XtraTabControl ?? _owner;
                if (tc == null) return;
                _owner = tc;
                // Hiding removes the page from TabPages and showing appends it at the end, so a
                // page hidden and shown again can change position; in DevExpress a hidden page
                // keeps its place in TabPages and only its tab header is hidden.
                if (!value) tc.TabPages.Remove(this);
                else if (!tc.TabPages.Contains(this)) tc.TabPages.Add(this);
            }
        }
        private XtraTabControl _owner;
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class XtraTabControl : TabControl, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        private XtraTabPage _prev;
        public event TabPageChangedEventHandler SelectedPageChanged;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public XtraTabPage SelectedTabPage { get => SelectedTab as XtraTabPage; set => SelectedTab = value; }
        public int SelectedTabPageIndex { get => SelectedIndex; set => SelectedIndex = value; }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(_prev, SelectedTabPage));
            _prev = SelectedTabPage;
        }
    }
}
