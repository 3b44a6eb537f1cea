// Part of the stand-in for the DevExpress WinForms suite.
using DevExpress.Data;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>A column to sort by and in which order.</summary>
    public partial class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; }

        public ColumnSortOrder SortOrder { get; }
    }
}
