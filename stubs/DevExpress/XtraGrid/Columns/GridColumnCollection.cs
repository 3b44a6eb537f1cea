// Part of the stand-in for the DevExpress WinForms suite.
using System.Collections.ObjectModel;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public partial class GridColumnCollection : Collection<GridColumn>
    {
        private readonly ColumnView view;

        internal GridColumnCollection(ColumnView view)
        {
            this.view = view;
        }

        /// <summary>The column of that field name (null when there is none).</summary>
        public GridColumn this[string fieldName]
        {
            get { return ColumnByFieldName(fieldName); }
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (var column in columns)
            {
                Add(column);
            }
        }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (var column in this)
            {
                if (column.FieldName == fieldName)
                {
                    return column;
                }
            }
            return null;
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            if (Contains(item))
            {
                return;
            }
            base.InsertItem(index, item);
            item.View = view;
            view.LayoutChanged();
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            item.View = null;
            view.LayoutChanged();
        }

        protected override void ClearItems()
        {
            foreach (var column in this)
            {
                column.View = null;
            }
            base.ClearItems();
            view.LayoutChanged();
        }
    }
}
