// Part of the stand-in for the DevExpress WinForms suite.
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>The sorting of a view's columns.</summary>
    public partial class GridColumnSortInfoCollection
    {
        private readonly ColumnView view;

        internal GridColumnSortInfoCollection(ColumnView view)
        {
            this.view = view;
        }

        /// <summary>Sorts by the columns, in order.</summary>
        public void AddRange(GridColumnSortInfo[] sortInfos)
        {
            view.BeginDataUpdate();
            foreach (var sortInfo in sortInfos)
            {
                sortInfo.Column.SortOrder = sortInfo.SortOrder;
            }
            view.EndDataUpdate();
        }

        public void ClearSorting()
        {
            view.BeginDataUpdate();
            foreach (var column in view.Columns)
            {
                column.SortOrder = ColumnSortOrder.None;
            }
            view.EndDataUpdate();
        }
    }
}
