using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrintingLinks;
using Brarovo.UI.Common.Printing;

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

        /// <summary>
        /// Lines written under the title, one a row.
        /// </summary>
        public IEnumerable<string> HeaderDetails { get; set; }

        /// <summary>
        /// Other grids written below the grid.
        /// </summary>
        public IEnumerable<GridView> AdditionalViews { get; set; }

        /// <summary>
        /// When given, one sheet for each: the grid showing the sheet's rows, titled with its name.
        /// </summary>
        public List<ExcelSheetInfo> Sheets { get; set; }

        /// <summary>
        /// The file offered (folder and name without extension); else the current tab's caption.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Whether the offered file name ends with the date and time.
        /// </summary>
        public bool AddDateTimeToFileName { get; set; }

        /// <summary>
        /// The window that owns the dialogs; else the grid's.
        /// </summary>
        public IWin32Window Owner { get; set; }
    }
}
