/*
 * Manages the main window's tabs through one shared instance. Attach must be called with the tab
 * control before any other method, since every method uses it. Each page holds one control filling
 * it and is named by its id, so pages are looked up by id. A page's Tag keeps its optional close
 * check, which CloseCurrentTab asks before removing the page, and removed pages are disposed.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Brarovo.Framework.UI.Common
{
    /// <summary>
    /// The main window's tabs: one tab a control, found by its id.
    /// </summary>
    public class TabManager
    {
        public static readonly TabManager INSTANCE = new TabManager();

        private TabControl tabControl;

        public void Attach(TabControl tabs)
        {
            tabControl = tabs;
        }

        /// <summary>
        /// When a page with the id exists it is only selected, and the control, caption, close
        /// check and image passed in are ignored.
        /// </summary>
        public void AddOrSelectPage(UserControl control, string caption, string id,
            Func<Control, bool> checkForClose = null, int imageIndex = -1)
        {
            var page = FindPage(id);
            if (page == null)
            {
                // The close check is stored in the Tag for CloseCurrentTab; an image index of -1
                // means no image.
                page = new TabPage(caption) { Name = id, Tag = checkForClose, ImageIndex = imageIndex };
                control.Dock = DockStyle.Fill;
                page.Controls.Add(control);
                tabControl.TabPages.Add(page);
            }
            tabControl.SelectedTab = page;
        }

        /// <summary>
        /// Closes the current tab when its close check allows it.
        /// </summary>
        public bool CloseCurrentTab()
        {
            var page = tabControl.SelectedTab;
            if (page == null)
            {
                return false;
            }
            // A page with no close check closes at once; otherwise it closes only when the check
            // returns true for the page's control.
            var checkForClose = page.Tag as Func<Control, bool>;
            if (checkForClose != null && !checkForClose(GetControl(page)))
            {
                return false;
            }
            DeleteTab(page.Name);
            return true;
        }

        public void DeleteCurrentTab()
        {
            var id = GetCurrentTabId();
            if (id != null)
            {
                DeleteTab(id);
            }
        }

        public void DeleteTab(string id)
        {
            var page = FindPage(id);
            if (page == null)
            {
                return;
            }
            // Mono's TabControl fails when the selected page goes while the focus is in it: select a neighbour first.
            var index = tabControl.TabPages.IndexOf(page);
            // For example, removing the selected first of three tabs selects index 1, and removing
            // the selected third selects index 1.
            if (tabControl.SelectedTab == page && tabControl.TabPages.Count > 1)
            {
                tabControl.SelectedIndex = index > 0 ? index - 1 : index + 1;
            }
            else if (page.ContainsFocus)
            {
                tabControl.Focus();
            }
            tabControl.TabPages.Remove(page);
            // Removing a page from the collection does not dispose it, so it and its control are
            // disposed here.
            page.Dispose();
        }

        public UserControl GetControlById(string id)
        {
            var page = FindPage(id);
            return page == null ? null : GetControl(page);
        }

        public string GetCurrentTabId()
        {
            // Null when no tab is selected.
            return tabControl.SelectedTab?.Name;
        }

        public string GetTabCaption(string id)
        {
            return FindPage(id)?.Text;
        }

        public void SetCurrentTabCaption(string caption)
        {
            if (tabControl.SelectedTab != null)
            {
                tabControl.SelectedTab.Text = caption;
            }
        }

        private TabPage FindPage(string id)
        {
            // Names are compared exactly and the first matching page wins; null when none matches.
            return tabControl.TabPages.Cast<TabPage>().FirstOrDefault(p => p.Name == id);
        }

        private static UserControl GetControl(TabPage page)
        {
            // The control AddOrSelectPage put on the page, or null when the page holds no
            // UserControl.
            return page.Controls.OfType<UserControl>().FirstOrDefault();
        }
    }
}
