// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraGrid
{
    public enum ColumnGroupInterval
    {
        Default,
        Value,
    }
}
