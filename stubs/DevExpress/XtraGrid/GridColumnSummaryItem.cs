// Part of the stand-in for the DevExpress WinForms suite.
using DevExpress.Data;

namespace DevExpress.XtraGrid
{
    public partial class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem()
        {
        }

        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
            : base(summaryType, fieldName, displayFormat)
        {
        }
    }
}
