using DevExpress.XtraGrid.Views.BandedGrid;

namespace Brarovo.UI.Common.Controls.BrarovoGrid
{
    /// <summary>
    /// The banded view of a BrarovoGrid: column groups under nested bands.
    /// </summary>
    public class BrarovoBandedGridView : BandedGridView
    {
    }
}
