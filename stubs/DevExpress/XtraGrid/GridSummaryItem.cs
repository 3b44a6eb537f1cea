// Part of the stand-in for the DevExpress WinForms suite.
using DevExpress.Data;

namespace DevExpress.XtraGrid
{
    /// <summary>A total of a field over the rows (shown in the grid's footer under its column).</summary>
    public partial class GridSummaryItem
    {
        public GridSummaryItem()
        {
        }

        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            SummaryType = summaryType;
            FieldName = fieldName;
            DisplayFormat = displayFormat;
        }

        public SummaryItemType SummaryType { get; set; }

        public string FieldName { get; set; } = string.Empty;

        public string DisplayFormat { get; set; } = string.Empty;
    }
}
