using DevExpress.XtraGrid.Views.Grid;

namespace Brarovo.UI.Common.Controls.BrarovoGrid
{
    /// <summary>
    /// The table view of a BrarovoGrid; AllowCopy, AllowCut and AllowPaste say which clipboard actions its grid offers.
    /// </summary>
    public class BrarovoGridView : GridView
    {
        public bool AllowCopy { get; set; }

        public bool AllowCut { get; set; }

        public bool AllowPaste { get; set; }

        /// <summary>
        /// The title written above the rows when the grid is exported to Excel (none when empty).
        /// </summary>
        public string ExcelExportGridHeader { get; set; }
    }
}
