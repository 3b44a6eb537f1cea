// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.Data
{
    public enum SummaryItemType
    {
        Sum,
        Count,
        None,
        Average,
        Min,
        Max,
    }
}
