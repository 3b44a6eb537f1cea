// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.Data
{
    public enum ColumnSortOrder
    {
        None,
        Ascending,
        Descending,
    }
}
