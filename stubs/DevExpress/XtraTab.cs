// Stand-in for DevExpress.XtraTab (commercial DevExpress WinForms suite, not served by any registry here):
// XtraTabControl is a TabControl whose TabPages keep every page in order, shown or not; a page with
// PageVisible false is taken off the tab strip and put back in its place when shown again. A page with
// PageEnabled false cannot be chosen; when the chosen page is disabled, the first enabled page is chosen.
// LookAndFeel only holds its values.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
        private bool pageEnabled = true;
        private bool pageVisible = true;

        internal XtraTabControl Owner;

        public bool PageEnabled
        {
            get { return pageEnabled; }
            set { if (pageEnabled == value) return; pageEnabled = value; if (Owner != null) Owner.UpdatePages(); }
        }

        public bool PageVisible
        {
            get { return pageVisible; }
            set { if (pageVisible == value) return; pageVisible = value; if (Owner != null) Owner.UpdatePages(); }
        }
    }

    /// <summary>All the pages of a tab control in their order, the hidden ones too.</summary>
    public class XtraTabPageCollection : Collection<XtraTabPage>
    {
        private readonly XtraTabControl owner;
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }

        public void AddRange(XtraTabPage[] pages) { foreach (XtraTabPage page in pages) Add(page); }

        protected override void InsertItem(int index, XtraTabPage item) { base.InsertItem(index, item); item.Owner = owner; owner.UpdatePages(); }
        protected override void RemoveItem(int index) { this[index].Owner = null; base.RemoveItem(index); owner.UpdatePages(); }
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
        private readonly XtraTabPageCollection tabPages;
        private XtraTabPage pendingPage;
        private bool updating;

        public XtraTabControl() { tabPages = new XtraTabPageCollection(this); }

        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        public new XtraTabPageCollection TabPages { get { return tabPages; } }

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage ?? pendingPage; }
            set
            {
                if (value != null && !base.TabPages.Contains(value)) { pendingPage = value; return; }
                pendingPage = null;
                SelectedTab = value;
            }
        }

        /// <summary>The place of the chosen page in TabPages (hidden pages counted), or -1.</summary>
        public int SelectedTabPageIndex
        {
            get { return tabPages.IndexOf(SelectedTabPage); }
            set { SelectedTabPage = value >= 0 && value < tabPages.Count ? tabPages[value] : null; }
        }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Puts the visible pages on the tab strip in order and keeps the chosen page an enabled one.</summary>
        internal void UpdatePages()
        {
            if (updating) return;
            updating = true;
            try
            {
                XtraTabPage selected = SelectedTab as XtraTabPage;
                int shown = 0;
                foreach (XtraTabPage page in tabPages)
                {
                    if (!page.PageVisible)
                    {
                        if (base.TabPages.Contains(page)) base.TabPages.Remove(page);
                        continue;
                    }
                    if (shown >= base.TabPages.Count || base.TabPages[shown] != page)
                    {
                        if (base.TabPages.Contains(page)) base.TabPages.Remove(page);
                        base.TabPages.Insert(shown, page);
                    }
                    shown++;
                }
                while (base.TabPages.Count > shown) base.TabPages.RemoveAt(shown);

                if (pendingPage != null && base.TabPages.Contains(pendingPage)) { selected = pendingPage; pendingPage = null; }
                if (selected == null || !base.TabPages.Contains(selected) || !selected.PageEnabled)
                {
                    foreach (XtraTabPage page in tabPages)
                    {
                        if (page.PageVisible && page.PageEnabled) { selected = page; break; }
                    }
                }
                if (selected != null && base.TabPages.Contains(selected) && SelectedTab != selected) SelectedTab = selected;
            }
            finally
            {
                updating = false;
            }
        }

        /// <summary>A disabled page cannot be chosen.</summary>
        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            XtraTabPage page = e.TabPage as XtraTabPage;
            if (!updating && page != null && !page.PageEnabled) e.Cancel = true;
            base.OnSelecting(e);
        }
    }
}
