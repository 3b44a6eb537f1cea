// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraGrid.Views.BandedGrid.ViewInfo
{
    public enum BandedGridHitTest
    {
        None,
        RowCell,
    }
}
