// Part of the stand-in for the DevExpress WinForms suite.
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.BandedGrid.ViewInfo
{
    /// <summary>What is at a point of a banded view; HitTest names it.</summary>
    public partial class BandedGridHitInfo : GridHitInfo
    {
        public BandedGridHitTest HitTest
        {
            get { return InRowCell ? BandedGridHitTest.RowCell : BandedGridHitTest.None; }
        }
    }
}
