using DevExpress.XtraTab;
using Brarovo.Data;

namespace Brarovo.UI
{
    /// <summary>
    /// The header of a blank's tab in BlankControl.
    /// </summary>
    public class ProductionOrderBlankTabPage : XtraTabPage
    {
        /// <summary>
        /// Links this tab header to the blank tab whose content it shows.
        /// </summary>
        public ProductionOrderBlankTab ProductionOrderBlankTab { get; set; }
    }
}
