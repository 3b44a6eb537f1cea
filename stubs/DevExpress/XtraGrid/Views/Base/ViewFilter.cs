// Part of the stand-in for the DevExpress WinForms suite.
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>The filter of a view: while ActiveFilterEnabled, the view shows only the rows that fit all its criteria.</summary>
    public partial class ViewFilter
    {
        private readonly ColumnView view;
        private readonly List<ColumnFilterInfo> filters = new List<ColumnFilterInfo>();

        internal ViewFilter(ColumnView view)
        {
            this.view = view;
        }

        public void BeginUpdate()
        {
            view.BeginDataUpdate();
        }

        public void EndUpdate()
        {
            view.EndDataUpdate();
        }

        public void Clear()
        {
            filters.Clear();
            view.RefreshData();
        }

        public void Add(GridColumn column, ColumnFilterInfo filter)
        {
            filters.Add(filter);
            view.RefreshData();
        }

        internal bool Fits(object row)
        {
            return filters.All(filter => filter.Fits(row));
        }
    }
}
