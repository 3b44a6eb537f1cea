// Part of the stand-in for the DevExpress WinForms suite.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
    /// <summary>A strip of page headers (a TabControl); SelectedPageChanged is raised whenever another page becomes the selected one.</summary>
    public partial class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage shownPage;

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this, base.TabPages);
            ShowToolTips = true;
        }

        public event TabPageChangedEventHandler SelectedPageChanged;

        public new XtraTabPageCollection TabPages { get; }

        public new AppearanceObject Appearance { get; } = new AppearanceObject();

        public XtraTabPage SelectedTabPage
        {
            get { return (XtraTabPage)SelectedTab; }
            set { SelectedTab = value; }
        }

        public int SelectedTabPageIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }

        /// <summary>The page whose header is at the point (in client coordinates).</summary>
        public XtraTabHitInfo CalcHitInfo(Point point)
        {
            for (var i = 0; i < TabCount; i++)
            {
                if (GetTabRect(i).Contains(point))
                {
                    return new XtraTabHitInfo(TabPages[i]);
                }
            }
            return new XtraTabHitInfo(null);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Raises SelectedPageChanged when the selected page is another one than last time.</summary>
        internal void CheckSelectedPage()
        {
            var page = SelectedTabPage;
            if (page == shownPage)
            {
                return;
            }
            var prevPage = shownPage;
            shownPage = page;
            if (page != null)
            {
                SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prevPage, page));
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            CheckSelectedPage();
        }
    }
}
