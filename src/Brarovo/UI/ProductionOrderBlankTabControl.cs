/*
 * Describes the order blank page to the tab framework. It creates a ProductionOrderBlankGrid as
 * its control, names the tab after the base name and identifies it by a fixed id.
 */
using System.Windows.Forms;
using Brarovo.Framework.UI.Common;

namespace Brarovo.UI
{
    /// <summary>
    /// The page of the order blanks.
    /// </summary>
    public class ProductionOrderBlankTabControl : BaseTabPage
    {
        public static string id = "productionOrderBlankGrid";

        public ProductionOrderBlankTabControl(string baseName) : base(baseName, 1010)
        {
        }

        public override UserControl CreateControl()
        {
            return new ProductionOrderBlankGrid();
        }

        public override string GetTabPageName()
        {
            return tabBaseName;
        }

        public override string GetTabPageId()
        {
            return id;
        }

        /// <summary>
        /// Reports success without loading anything into the control.
        /// </summary>
        public override bool LoadData(UserControl control)
        {
            return true;
        }
    }
}
