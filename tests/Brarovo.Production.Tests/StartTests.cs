/*
 * Checks that opening the same tab page twice on the main form reuses its control and loads its
 * data once, and that a tab whose control refuses to close survives CloseCurrentTab until
 * DeleteCurrentTab removes it.
 */
using System.Windows.Forms;
using Brarovo.Framework.Common;
using Brarovo.Framework.UI.Common;
using Brarovo.UI;
using Xunit;

namespace Brarovo.Production.Tests
{
    public class StartTests
    {
        private class Page : BaseTabPage
        {
            /// <summary>
            /// Counts LoadData calls; the test expects 1 after two OpenPage calls with the same
            /// page.
            /// </summary>
            public int Loads;

            public Page() : base("Page", 1)
            {
            }

            public override UserControl CreateControl() => new Refusing();

            public override string GetTabPageName() => tabBaseName;

            public override string GetTabPageId() => "page";

            /// <summary>
            /// Pre-increment makes the result true on every call, so loading reports success while
            /// still counting.
            /// </summary>
            public override bool LoadData(UserControl control) => ++Loads > 0;
        }

        private class Refusing : UserControl, ICheckForClose
        {
            /// <summary>
            /// Returning false makes CloseCurrentTab return false and leave the tab open.
            /// </summary>
            public bool CheckForClose() => false;
        }

        [Fact]
        public void PageOpensOnceAndRefusingTabStaysOpen()
        {
            using (var form = new MainForm())
            {
                var page = new Page();
                form.OpenPage(page);
                // Kept so that after the second OpenPage the test can check the same control
                // instance is still registered.
                var control = TabManager.INSTANCE.GetControlById("page");
                form.OpenPage(page);

                Assert.Same(control, TabManager.INSTANCE.GetControlById("page"));
                Assert.Equal(1, page.Loads);
                Assert.Equal("Page", TabManager.INSTANCE.GetTabCaption(TabManager.INSTANCE.GetCurrentTabId()));
                Assert.False(TabManager.INSTANCE.CloseCurrentTab());
                Assert.NotNull(TabManager.INSTANCE.GetControlById("page"));
                // Unlike CloseCurrentTab, this removes the tab even though its control refuses to
                // close.
                TabManager.INSTANCE.DeleteCurrentTab();
                Assert.Null(TabManager.INSTANCE.GetControlById("page"));
            }
        }
    }
}
