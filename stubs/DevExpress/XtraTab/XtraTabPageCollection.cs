// Part of the stand-in for the DevExpress WinForms suite.
using System.Collections;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    /// <summary>The pages of an XtraTabControl; a change that moves the selection to another page raises SelectedPageChanged.</summary>
    public partial class XtraTabPageCollection : IEnumerable
    {
        private readonly XtraTabControl owner;
        private readonly TabControl.TabPageCollection pages;

        internal XtraTabPageCollection(XtraTabControl owner, TabControl.TabPageCollection pages)
        {
            this.owner = owner;
            this.pages = pages;
        }

        public int Count
        {
            get { return pages.Count; }
        }

        public XtraTabPage this[int index]
        {
            get { return (XtraTabPage)pages[index]; }
        }

        public void Add(XtraTabPage page)
        {
            pages.Add(page);
            owner.CheckSelectedPage();
        }

        public void AddRange(XtraTabPage[] tabPages)
        {
            foreach (var page in tabPages)
            {
                Add(page);
            }
        }

        public void Insert(int index, XtraTabPage page)
        {
            pages.Insert(index, page);
            owner.CheckSelectedPage();
        }

        public void Remove(XtraTabPage page)
        {
            pages.Remove(page);
            owner.CheckSelectedPage();
        }

        public void Clear()
        {
            pages.Clear();
            owner.CheckSelectedPage();
        }

        public int IndexOf(XtraTabPage page)
        {
            return pages.IndexOf(page);
        }

        public IEnumerator GetEnumerator()
        {
            return pages.GetEnumerator();
        }
    }
}
