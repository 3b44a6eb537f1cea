// Part of the stand-in for the DevExpress WinForms suite.
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>A column of a banded view; it is shown under the band that holds it.</summary>
    public partial class BandedGridColumn : GridColumn
    {
        public GridBand OwnerBand { get; internal set; }
    }
}
