using DevExpress.XtraGrid.Columns;

namespace Brarovo.UI.Common.Controls.BrarovoGrid
{
    /// <summary>
    /// A column of a BrarovoGridView.
    /// </summary>
    public class BrarovoGridColumn : GridColumn
    {
        /// <summary>
        /// The name of the data the column shows, as the column settings know it.
        /// </summary>
        public string BoundedDataId { get; set; }
    }
}
