// Part of the stand-in for the DevExpress WinForms suite.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// A view of rows and columns. It keeps the shown rows: the data source's row objects in sort order; a row handle
    /// is a row's position among them. Values come from the row objects (FieldName) or, for unbound columns, from
    /// CustomUnboundColumnData (asked once per row and column until the data is refreshed).
    /// </summary>
    public abstract partial class ColumnView : BaseView
    {
        private readonly List<object> rows = new List<object>();
        private readonly List<object> selectedRows = new List<object>();
        private readonly Dictionary<Tuple<object, GridColumn>, object> unboundValues = new Dictionary<Tuple<object, GridColumn>, object>();
        private IList sourceList;
        private IBindingList boundList;
        private int focusedRowHandle = GridControl.InvalidRowHandle;
        private GridColumn focusedColumn;

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
        }

        public event CellValueChangedEventHandler CellValueChanged;

        public event CellValueChangedEventHandler CellValueChanging;

        public event CustomColumnSortEventHandler CustomColumnSort;

        public event CustomColumnDataEventHandler CustomUnboundColumnData;

        public event CancelEventHandler ShowingEditor;

        public GridColumnCollection Columns { get; }

        public bool ActiveFilterEnabled { get; set; } = true;

        public override int RowCount
        {
            get { return rows.Count; }
        }

        /// <summary>The visible columns in the order they are shown.</summary>
        public virtual IList<GridColumn> VisibleColumns
        {
            get
            {
                return Columns.Where(c => c.Visible)
                    .Select((c, i) => new { Column = c, Order = i })
                    .OrderBy(x => x.Column.VisibleIndex)
                    .ThenBy(x => x.Order)
                    .Select(x => x.Column)
                    .ToList();
            }
        }

        public ReadOnlyCollection<GridColumn> SortedColumns
        {
            get
            {
                return Columns.Where(c => c.SortOrder != ColumnSortOrder.None)
                    .OrderBy(c => c.SortIndex)
                    .ToList()
                    .AsReadOnly();
            }
        }

        public virtual int FocusedRowHandle
        {
            get { return focusedRowHandle; }
            set
            {
                var handle = rows.Count == 0 ? GridControl.InvalidRowHandle : Math.Max(0, Math.Min(value, rows.Count - 1));
                SetFocus(handle, focusedColumn);
            }
        }

        public virtual GridColumn FocusedColumn
        {
            get { return focusedColumn; }
            set { SetFocus(focusedRowHandle, value); }
        }

        public int SelectedRowsCount
        {
            get { return GetSelectedRows().Length; }
        }

        public bool IsValidRowHandle(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < rows.Count;
        }

        public object GetRow(int rowHandle)
        {
            return IsValidRowHandle(rowHandle) ? rows[rowHandle] : null;
        }

        public object GetFocusedRow()
        {
            return GetRow(FocusedRowHandle);
        }

        /// <summary>The handle of the data source's row at that index (InvalidRowHandle if it is not shown).</summary>
        public int GetRowHandle(int dataSourceIndex)
        {
            if (sourceList == null || dataSourceIndex < 0 || dataSourceIndex >= sourceList.Count)
            {
                return GridControl.InvalidRowHandle;
            }
            var index = rows.IndexOf(sourceList[dataSourceIndex]);
            return index < 0 ? GridControl.InvalidRowHandle : index;
        }

        public int GetDataSourceRowIndex(int rowHandle)
        {
            var row = GetRow(rowHandle);
            return row == null || sourceList == null ? -1 : sourceList.IndexOf(row);
        }

        public int[] GetSelectedRows()
        {
            if (!IsMultiSelect)
            {
                return IsValidRowHandle(FocusedRowHandle) ? new[] { FocusedRowHandle } : new int[0];
            }
            return selectedRows.Select(r => rows.IndexOf(r)).Where(h => h >= 0).OrderBy(h => h).ToArray();
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            var row = GetRow(rowHandle);
            if (row == null || column == null)
            {
                return null;
            }
            if (IsBound(row, column))
            {
                return RowValueAccessor.GetValue(row, column.FieldName);
            }
            var key = Tuple.Create(row, column);
            object value;
            if (!unboundValues.TryGetValue(key, out value))
            {
                var e = new CustomColumnDataEventArgs(column, GetListIndex(row), row, true, null);
                CustomUnboundColumnData?.Invoke(this, e);
                value = e.Value;
                unboundValues[key] = value;
            }
            return value;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var column = Columns.ColumnByFieldName(fieldName);
            return column != null ? GetRowCellValue(rowHandle, column) : RowValueAccessor.GetValue(GetRow(rowHandle), fieldName);
        }

        /// <summary>Writes a value into the row object (or hands it to CustomUnboundColumnData), then raises CellValueChanged.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            var row = GetRow(rowHandle);
            if (row == null || column == null)
            {
                return;
            }
            if (IsBound(row, column))
            {
                if (!RowValueAccessor.SetValue(row, column.FieldName, value))
                {
                    return;
                }
                value = RowValueAccessor.GetValue(row, column.FieldName);
            }
            else
            {
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, GetListIndex(row), row, false, value));
                unboundValues[Tuple.Create(row, column)] = value;
            }
            OnRowValuesChanged(rowHandle);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
        }

        /// <summary>The text a cell shows: the column's DisplayFormat, else its editor's, else the value's own text.</summary>
        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            return GetDisplayText(column, GetRowCellValue(rowHandle, column));
        }

        public string GetRowCellDisplayText(int rowHandle, string fieldName)
        {
            var column = Columns.ColumnByFieldName(fieldName);
            return column != null ? GetRowCellDisplayText(rowHandle, column) : Convert.ToString(GetRowCellValue(rowHandle, fieldName), CultureInfo.CurrentCulture);
        }

        public void MoveNext()
        {
            if (FocusedRowHandle < RowCount - 1)
            {
                FocusedRowHandle = FocusedRowHandle + 1;
            }
        }

        /// <summary>Opens the in-place editor on the focused cell.</summary>
        public abstract void ShowEditor();

        /// <summary>Closes the in-place editor, dropping what was typed.</summary>
        public abstract void HideEditor();

        /// <summary>Writes the in-place editor's value to the row and closes the editor.</summary>
        public abstract void CloseEditor();

        internal string GetDisplayText(GridColumn column, object value)
        {
            if (!column.DisplayFormat.IsEmpty)
            {
                return column.DisplayFormat.GetDisplayText(value);
            }
            if (column.ColumnEdit != null)
            {
                return column.ColumnEdit.GetDisplayText(value);
            }
            if (value is DateTime)
            {
                var date = (DateTime)value;
                return date.ToString(date.TimeOfDay == TimeSpan.Zero ? "d" : "g", CultureInfo.CurrentCulture);
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture) ?? string.Empty;
        }

        internal int GetNextVisibleIndex()
        {
            return Columns.Where(c => c.Visible).Select(c => c.VisibleIndex + 1).DefaultIfEmpty(0).Max();
        }

        internal Type GetColumnType(GridColumn column)
        {
            switch (column.UnboundType)
            {
                case UnboundColumnType.Boolean:
                    return typeof(bool);
                case UnboundColumnType.Bound:
                    return rows.Count > 0 ? RowValueAccessor.GetValueType(rows[0], column.FieldName) : null;
                default:
                    return null;
            }
        }

        /// <summary>Whether the user may edit the column (the view's and the column's options).</summary>
        internal virtual bool CanEditColumn(GridColumn column)
        {
            return column != null && column.OptionsColumn.AllowEdit && !column.OptionsColumn.ReadOnly;
        }

        internal bool RaiseShowingEditor()
        {
            var e = new CancelEventArgs();
            ShowingEditor?.Invoke(this, e);
            return !e.Cancel;
        }

        internal void RaiseCellValueChanging(int rowHandle, GridColumn column, object value)
        {
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
        }

        internal void SetDataSource(object dataSource)
        {
            if (boundList != null)
            {
                boundList.ListChanged -= BoundListChanged;
            }
            sourceList = GetList(dataSource);
            boundList = sourceList as IBindingList;
            if (boundList != null)
            {
                boundList.ListChanged += BoundListChanged;
            }
            if (Columns.Count == 0 && AutoPopulateColumns && sourceList != null)
            {
                PopulateColumns();
            }
            RefreshData();
        }

        /// <summary>Whether columns are made from the data source's properties when the view has none.</summary>
        protected virtual bool AutoPopulateColumns
        {
            get { return true; }
        }

        protected virtual bool IsMultiSelect
        {
            get { return false; }
        }

        internal void OnSortChanged()
        {
            RefreshData();
        }

        /// <summary>Reloads and sorts the rows, keeping the focused and selected row objects where they are still shown.</summary>
        protected void LoadRows()
        {
            var focusedRow = GetRow(focusedRowHandle);
            rows.Clear();
            unboundValues.Clear();
            if (sourceList != null)
            {
                rows.AddRange(sourceList.Cast<object>());
            }
            SortRows();
            selectedRows.RemoveAll(r => !rows.Contains(r));
            var handle = focusedRow != null ? rows.IndexOf(focusedRow) : -1;
            if (handle < 0 && rows.Count > 0)
            {
                handle = Math.Max(0, Math.Min(focusedRowHandle, rows.Count - 1));
            }
            focusedRowHandle = rows.Count == 0 ? GridControl.InvalidRowHandle : handle;
            if (selectedRows.Count == 0 && IsValidRowHandle(focusedRowHandle))
            {
                selectedRows.Add(rows[focusedRowHandle]);
            }
        }

        /// <summary>Sets the focused cell; moving to another row selects just that row.</summary>
        protected void SetFocus(int rowHandle, GridColumn column)
        {
            var rowChanged = rowHandle != focusedRowHandle;
            focusedRowHandle = rowHandle;
            focusedColumn = column;
            if (rowChanged)
            {
                selectedRows.Clear();
                if (IsValidRowHandle(rowHandle))
                {
                    selectedRows.Add(rows[rowHandle]);
                }
            }
            OnFocusChanged();
        }

        /// <summary>Takes the focus and selection the user made in the shown grid.</summary>
        protected void TakeUserFocus(int rowHandle, GridColumn column, IEnumerable<int> selectedHandles)
        {
            focusedRowHandle = rowHandle;
            focusedColumn = column;
            selectedRows.Clear();
            selectedRows.AddRange(selectedHandles.Where(IsValidRowHandle).Select(h => rows[h]));
        }

        protected virtual void OnFocusChanged()
        {
        }

        protected virtual void OnRowValuesChanged(int rowHandle)
        {
        }

        private void SortRows()
        {
            var sorted = SortedColumns;
            if (sorted.Count == 0)
            {
                return;
            }
            var order = rows.Select((row, index) => new { Row = row, Index = index }).ToList();
            order.Sort((a, b) =>
            {
                foreach (var column in sorted)
                {
                    var result = CompareRows(column, a.Row, b.Row);
                    if (result != 0)
                    {
                        return column.SortOrder == ColumnSortOrder.Descending ? -result : result;
                    }
                }
                return a.Index.CompareTo(b.Index);
            });
            rows.Clear();
            rows.AddRange(order.Select(x => x.Row));
        }

        private int CompareRows(GridColumn column, object row1, object row2)
        {
            var value1 = GetCellValueOfRow(row1, column);
            var value2 = GetCellValueOfRow(row2, column);
            if (column.SortMode == ColumnSortMode.Custom && CustomColumnSort != null)
            {
                var e = new CustomColumnSortEventArgs(row1, row2, column.SortOrder);
                CustomColumnSort(this, e);
                if (e.Handled)
                {
                    return e.Result;
                }
            }
            if (column.SortMode == ColumnSortMode.DisplayText)
            {
                return string.Compare(GetDisplayText(column, value1), GetDisplayText(column, value2), StringComparison.CurrentCulture);
            }
            return CompareValues(column, value1, value2);
        }

        private int CompareValues(GridColumn column, object value1, object value2)
        {
            if (value1 == null || value2 == null)
            {
                return value1 == null ? (value2 == null ? 0 : -1) : 1;
            }
            var comparable = value1 as IComparable;
            if (comparable != null && value1.GetType() == value2.GetType())
            {
                return comparable.CompareTo(value2);
            }
            return string.Compare(GetDisplayText(column, value1), GetDisplayText(column, value2), StringComparison.CurrentCulture);
        }

        /// <summary>A column reads the row's field when the row has one by its FieldName, whatever its UnboundType.</summary>
        private static bool IsBound(object row, GridColumn column)
        {
            return column.UnboundType == UnboundColumnType.Bound || RowValueAccessor.GetValueType(row, column.FieldName) != null;
        }

        private object GetCellValueOfRow(object row, GridColumn column)
        {
            var handle = rows.IndexOf(row);
            if (IsBound(row, column) || handle < 0)
            {
                return RowValueAccessor.GetValue(row, column.FieldName);
            }
            return GetRowCellValue(handle, column);
        }

        private int GetListIndex(object row)
        {
            return sourceList == null ? -1 : sourceList.IndexOf(row);
        }

        private void PopulateColumns()
        {
            var first = sourceList.Cast<object>().FirstOrDefault();
            var properties = boundList is ITypedList
                ? ((ITypedList)boundList).GetItemProperties(null)
                : first != null ? TypeDescriptor.GetProperties(first) : null;
            if (properties == null)
            {
                return;
            }
            foreach (PropertyDescriptor property in properties)
            {
                if (!property.IsBrowsable)
                {
                    continue;
                }
                Columns.Add(new GridColumn { FieldName = property.Name, Caption = property.DisplayName, Name = "col" + property.Name, Visible = true });
            }
        }

        private void BoundListChanged(object sender, ListChangedEventArgs e)
        {
            RefreshData();
        }

        private static IList GetList(object dataSource)
        {
            if (dataSource == null)
            {
                return null;
            }
            var listSource = dataSource as IListSource;
            if (listSource != null)
            {
                return listSource.GetList();
            }
            var list = dataSource as IList;
            if (list != null)
            {
                return list;
            }
            var enumerable = dataSource as IEnumerable;
            return enumerable != null ? enumerable.Cast<object>().ToList() : new List<object> { dataSource };
        }
    }
}
