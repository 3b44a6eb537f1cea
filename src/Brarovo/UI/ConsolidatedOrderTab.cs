/*
 * Tells the tab framework how to build the consolidated orders page: a ConsolidatedOrderManager as
 * its control, the base name as its name, and the fixed Id as its key.
 */
using System.Windows.Forms;
using Brarovo.Framework.UI.Common;

namespace Brarovo.UI
{
    /// <summary>
    /// The page of the consolidated orders.
    /// </summary>
    public class ConsolidatedOrderTab : BaseTabPage
    {
        public static string Id = "consolidatedOrderGrid";

        public ConsolidatedOrderTab(string baseName) : base(baseName, 1005)
        {
        }

        public override UserControl CreateControl()
        {
            return new ConsolidatedOrderManager();
        }

        public override string GetTabPageName()
        {
            return tabBaseName;
        }

        public override string GetTabPageId()
        {
            return Id;
        }

        /// <summary>
        /// The control must be the one CreateControl made; any other type throws on the cast.
        /// </summary>
        public override bool LoadData(UserControl control)
        {
            return ((ConsolidatedOrderManager)control).LoadData();
        }
    }
}
