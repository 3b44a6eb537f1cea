using DevExpress.XtraGrid;
using DevExpress.XtraPrintingLinks;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// What ExcelExport writes: a title, the text bricks of an extra header, the grid, the text bricks of an extra footer.
    /// </summary>
    public class ExcelExportParams
    {
        /// <summary>
        /// The grid whose visible columns and rows are written.
        /// </summary>
        public GridControl DataSource { get; set; }

        /// <summary>
        /// The title above everything; when null, the grid view's ExcelExportGridHeader or else the current tab's caption
        /// (a blank text writes no title).
        /// </summary>
        public string Header { get; set; }

        /// <summary>
        /// Written between the title and the grid.
        /// </summary>
        public CompositeLink ExtraHeader { get; set; }

        /// <summary>
        /// Written below the grid.
        /// </summary>
        public CompositeLink ExtraFooter { get; set; }
    }
}
