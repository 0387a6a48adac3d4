// Stand-in for the third-party TreeListView control, which cannot be had here: a details
// ListView whose items hold child items, shown under their parent while it is expanded. Only
// the members the add-in uses.
using System.Collections;
using System.Collections.Generic;

namespace System.Windows.Forms
{
    public class TreeListView : ListView
    {
        private readonly TreeListViewItemCollection m_Items;

        public TreeListView()
        {
            View = View.Details;
            m_Items = new TreeListViewItemCollection(this, null);
        }

        /// <summary>The top-level items.</summary>
        public new TreeListViewItemCollection Items { get { return m_Items; } }

        public TreeListViewItemCollection.TreeListViewItemCollectionComparer Comparer { get; set; }

        /// <summary>Every item, children included.</summary>
        public int ItemsCount { get { return m_Items.CountAll(); } }

        /// <summary>Lays the rows out again: each item, then its children while it is expanded.</summary>
        internal void Relist()
        {
            BeginUpdate();
            base.Items.Clear();
            foreach (TreeListViewItem item in m_Items)
            {
                AddRows(item);
            }
            EndUpdate();
        }

        private void AddRows(TreeListViewItem item)
        {
            base.Items.Add(item);
            if (item.IsExpanded)
            {
                foreach (TreeListViewItem child in item.Items)
                {
                    AddRows(child);
                }
            }
        }
    }

    public class TreeListViewItem : ListViewItem
    {
        private readonly TreeListViewItemCollection m_Items;

        public TreeListViewItem(string text, int imageIndex) : base(text, imageIndex)
        {
            m_Items = new TreeListViewItemCollection(null, this);
        }

        public TreeListViewItemCollection Items { get { return m_Items; } }

        public TreeListViewItem Parent { get; internal set; }

        internal TreeListView OwnerView { get; set; }

        public bool IsExpanded { get; private set; }

        public void Expand()
        {
            IsExpanded = true;
            TreeListView view = TreeView();
            if (view != null) view.Relist();
        }

        internal TreeListView TreeView()
        {
            return Parent != null ? Parent.TreeView() : OwnerView;
        }
    }

    public class TreeListViewItemCollection : IEnumerable
    {
        private readonly List<TreeListViewItem> m_List = new List<TreeListViewItem>();
        private readonly TreeListView m_View;
        private readonly TreeListViewItem m_Parent;

        internal TreeListViewItemCollection(TreeListView view, TreeListViewItem parent)
        {
            m_View = view;
            m_Parent = parent;
        }

        /// <summary>When true, added items are kept in the order of the view's comparer.</summary>
        public bool Sortable { get; set; } = true;

        public int Count { get { return m_List.Count; } }

        public TreeListViewItem this[int index] { get { return m_List[index]; } }

        public void Add(TreeListViewItem item)
        {
            item.Parent = m_Parent;
            item.OwnerView = m_View;
            m_List.Add(item);
            TreeListView view = m_View ?? m_Parent.TreeView();
            if (view == null) return;
            if (Sortable && view.Comparer != null && view.Comparer.SortOrder != SortOrder.None)
            {
                m_List.Sort(view.Comparer.Compare);
            }
            view.Relist();
        }

        public void Clear()
        {
            m_List.Clear();
            TreeListView view = m_View ?? (m_Parent == null ? null : m_Parent.TreeView());
            if (view != null) view.Relist();
        }

        internal int CountAll()
        {
            int n = 0;
            foreach (TreeListViewItem item in m_List)
            {
                n += 1 + item.Items.CountAll();
            }
            return n;
        }

        public IEnumerator GetEnumerator()
        {
            return m_List.GetEnumerator();
        }

        /// <summary>Orders items by the text of one column.</summary>
        public class TreeListViewItemCollectionComparer : IComparer
        {
            public int Column { get; set; }

            public SortOrder SortOrder { get; set; }

            public int Compare(object x, object y)
            {
                int order = string.Compare(((ListViewItem)x).SubItems[Column].Text, ((ListViewItem)y).SubItems[Column].Text, StringComparison.CurrentCulture);
                return SortOrder == SortOrder.Descending ? -order : order;
            }

            internal int Compare(TreeListViewItem x, TreeListViewItem y)
            {
                return Compare((object)x, (object)y);
            }
        }
    }
}
