/*
 * Hosts the main pages in one TabControl that TabManager runs, with a Production menu entry per
 * page and a Ctrl+W item that closes the current tab. The constructor attaches the tab control to
 * TabManager before any page can be opened. Each menu entry calls OpenPage with the same page
 * object every time, so the page's id decides whether a tab is created or reselected.
 */
using System.Linq;
using System.Windows.Forms;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common.ControlExtentions;

namespace Brarovo.UI
{
    /// <summary>
    /// The main window: a menu item for each main page and the tabs that TabManager fills.
    /// </summary>
    public class MainForm : Form
    {
        private MenuStrip menu;
        private ToolStripMenuItem pagesMenu;
        private TabControl tabs;

        public MainForm()
        {
            InitializeComponent();
            TabManager.INSTANCE.Attach(tabs);
            AddPage(new PreparedRegisterTab("Prepared registers"));
            AddPage(new ProductionOrderBlankTabControl("Order blanks"));
            AddPage(new Certificates.CertificatesTab("Certificates"));
            AddPage(new OrderTab("Orders"));
            AddPage(new ConsolidatedOrderTab("Consolidated orders"));
        }

        /// <summary>
        /// The keys that the current page's buttons answer (F5, Ctrl+R...) click those buttons.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only the current tab's control is asked, and only if it implements
            // IButtonShortcutHandler and lists the key.
            var id = TabManager.INSTANCE.GetCurrentTabId();
            var handler = id == null ? null : TabManager.INSTANCE.GetControlById(id) as IButtonShortcutHandler;
            if (handler != null && handler.SupportedKeys().Contains(keyData))
            {
                var button = handler.GetButton(keyData);
                // A missing or disabled button falls through to the base handling, so the key can
                // still reach the menu; a performed click returns true and consumes the key.
                if (button != null && button.Enabled)
                {
                    button.PerformClick();
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void InitializeComponent()
        {
            tabs = new TabControl { Dock = DockStyle.Fill };
            pagesMenu = new ToolStripMenuItem("Production");
            var closeTab = new ToolStripMenuItem("Close tab", null, (s, e) => TabManager.INSTANCE.CloseCurrentTab())
            {
                ShortcutKeys = Keys.Control | Keys.W
            };
            menu = new MenuStrip();
            menu.Items.AddRange(new ToolStripItem[] { pagesMenu, new ToolStripMenuItem("Window", null, closeTab) });
            Controls.Add(tabs);
            Controls.Add(menu);
            MainMenuStrip = menu;
            Text = "Brarovo Production";
            ClientSize = new System.Drawing.Size(1280, 800);
            StartPosition = FormStartPosition.CenterScreen;
        }

        private void AddPage(BaseTabPage page)
        {
            pagesMenu.DropDownItems.Add(page.GetTabPageName(), null, (s, e) => OpenPage(page));
        }

        /// <summary>
        /// Opens a main page in its tab, or selects the tab when it is open.
        /// </summary>
        public void OpenPage(BaseTabPage page)
        {
            var id = page.GetTabPageId();
            // An already open page is reselected through AddOrSelectPage with a null control
            // instead of building a new one.
            if (TabManager.INSTANCE.GetControlById(id) != null)
            {
                TabManager.INSTANCE.AddOrSelectPage(null, page.GetTabPageName(), id);
                return;
            }
            // A new control is put into its tab first, with CheckForClose as its close check, and
            // is filled with data only after that.
            var control = page.CreateControl();
            TabManager.INSTANCE.AddOrSelectPage(control, page.GetTabPageName(), id, ControlExtensions.CheckForClose, page.ImageIndex);
            page.LoadData(control);
        }
    }
}
