// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>Where the new item row shows; the stand-in shows it under the data rows for Top and Bottom alike.</summary>
    public enum NewItemRowPosition
    {
        None,
        Top,
        Bottom,
    }
}
