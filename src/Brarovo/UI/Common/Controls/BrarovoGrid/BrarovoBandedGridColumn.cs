using DevExpress.XtraGrid.Views.BandedGrid;

namespace Brarovo.UI.Common.Controls.BrarovoGrid
{
    /// <summary>
    /// A column of a BrarovoBandedGridView.
    /// </summary>
    public class BrarovoBandedGridColumn : BandedGridColumn
    {
        /// <summary>
        /// The name of the data the column shows, as the column settings know it.
        /// </summary>
        public string BoundedDataId { get; set; }

        /// <summary>
        /// Whether the cell's text is selected when its editor opens.
        /// </summary>
        public bool SelectAllOnEnter { get; set; }

        /// <summary>
        /// Whether the column's value goes with a copied row and is taken from a pasted one.
        /// </summary>
        public bool AllowCopy { get; set; } = true;

        public bool AllowPaste { get; set; } = true;
    }
}
