// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode
    {
        Default,
        Value,
        DisplayText,
        Custom,
    }
}
