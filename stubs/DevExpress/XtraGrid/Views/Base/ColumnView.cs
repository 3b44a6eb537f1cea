// Part of the stand-in for the DevExpress WinForms suite.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// A view of rows and columns. It keeps the shown rows: the data source's row objects that fit ActiveFilter and
    /// the find text, in sort order; a row handle is a row's position among them. The new item row (when the view
    /// shows one) has the handle GridControl.NewItemRowHandle: editing it adds an object to the data source
    /// (IBindingList.AddNew), which becomes an ordinary row when the row is ended (UpdateCurrentRow, or the focus
    /// leaving it) and ValidateRow finds it valid. Values come from the row objects (FieldName) or, for unbound
    /// columns, from CustomUnboundColumnData (asked once per row and column until the data is refreshed).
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
        private object newRow;
        private bool activeFilterEnabled = true;
        private string findFilterText = string.Empty;

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
            ActiveFilter = new ViewFilter(this);
            SortInfo = new GridColumnSortInfoCollection(this);
        }

        public event CellValueChangedEventHandler CellValueChanged;

        public event CellValueChangedEventHandler CellValueChanging;

        public event CustomColumnSortEventHandler CustomColumnSort;

        public event CustomColumnDataEventHandler CustomUnboundColumnData;

        public event CancelEventHandler ShowingEditor;

        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;

        /// <summary>Raised whenever the focused row handle changes (by the user, by code or by a reload of the rows), or a reload puts another row object under it.</summary>
        public event FocusedRowChangedEventHandler FocusedRowChanged;

        public event InitNewRowEventHandler InitNewRow;

        public event ValidateRowEventHandler ValidateRow;

        public event InvalidRowExceptionEventHandler InvalidRowException;

        public GridColumnCollection Columns { get; }

        public ViewFilter ActiveFilter { get; }

        public bool ActiveFilterEnabled
        {
            get { return activeFilterEnabled; }
            set { activeFilterEnabled = value; RefreshData(); }
        }

        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();

        public GridColumnSortInfoCollection SortInfo { get; }

        /// <summary>The list of row objects the view shows.</summary>
        public object DataSource
        {
            get { return sourceList; }
        }

        public override int RowCount
        {
            get { return rows.Count; }
        }

        /// <summary>The data rows shown (the stand-in makes no group rows, so these are all its rows).</summary>
        public int DataRowCount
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
                var handle = value == GridControl.NewItemRowHandle && ShowsNewItemRow ? value
                    : rows.Count == 0 ? GridControl.InvalidRowHandle : Math.Max(0, Math.Min(value, rows.Count - 1));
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

        public bool IsNewItemRow(int rowHandle)
        {
            return rowHandle == GridControl.NewItemRowHandle;
        }

        /// <summary>Whether the handle is the auto filter row's; the stand-in shows none.</summary>
        public bool IsFilterRow(int rowHandle)
        {
            return false;
        }

        public bool IsDataRow(int rowHandle)
        {
            return rowHandle >= 0;
        }

        public bool IsValidDataRow(int rowHandle)
        {
            return IsValidRowHandle(rowHandle);
        }

        /// <summary>The row object of a handle; for the new item row, the object being added (null before editing starts).</summary>
        public object GetRow(int rowHandle)
        {
            return IsValidRowHandle(rowHandle) ? rows[rowHandle] : rowHandle == GridControl.NewItemRowHandle ? newRow : null;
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

        /// <summary>
        /// The visible index of the row above; rows are not grouped, so a visible index is a row handle (the new item
        /// row's is RowCount). InvalidRowHandle when there is none.
        /// </summary>
        public int GetPrevVisibleRow(int rowVisibleIndex)
        {
            return rowVisibleIndex > 0 ? rowVisibleIndex - 1 : GridControl.InvalidRowHandle;
        }

        public int GetNextVisibleRow(int rowVisibleIndex)
        {
            return rowVisibleIndex + 1 < RowCount + (ShowsNewItemRow ? 1 : 0) ? rowVisibleIndex + 1 : GridControl.InvalidRowHandle;
        }

        public int GetVisibleRowHandle(int rowVisibleIndex)
        {
            return rowVisibleIndex == RowCount && ShowsNewItemRow ? GridControl.NewItemRowHandle
                : IsValidRowHandle(rowVisibleIndex) ? rowVisibleIndex : GridControl.InvalidRowHandle;
        }

        /// <summary>Rows are not grouped: there is nothing to expand.</summary>
        public void SetRowExpanded(int rowHandle, bool expanded, bool recursive)
        {
        }

        /// <summary>Rows are not grouped: the handle itself.</summary>
        public int GetDataRowHandleByGroupRowHandle(int rowHandle)
        {
            return rowHandle;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return GetRowValue(GetRow(rowHandle), column);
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
            // The row's unbound values may follow from the value written: ask for them again.
            foreach (var key in unboundValues.Keys.Where(key => ReferenceEquals(key.Item1, row)).ToList())
            {
                unboundValues.Remove(key);
            }
            if (!IsBound(row, column))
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

        /// <summary>Shows the cell's value again (an unbound cell asks CustomUnboundColumnData afresh).</summary>
        public void RefreshRowCell(int rowHandle, GridColumn column)
        {
            unboundValues.Remove(Tuple.Create(GetRow(rowHandle), column));
            OnRowValuesChanged(rowHandle);
        }

        /// <summary>Ends the new row being added (see ValidateRow) and focuses it when it is kept.</summary>
        public void UpdateCurrentRow()
        {
            var row = newRow;
            if (row != null && EndNewRow() && rows.Contains(row))
            {
                FocusedRowHandle = rows.IndexOf(row);
            }
        }

        /// <summary>Adds the row to the selection (with multiple selection off, focuses it).</summary>
        public void SelectRow(int rowHandle)
        {
            if (!IsMultiSelect)
            {
                FocusedRowHandle = rowHandle;
                return;
            }
            if (IsValidRowHandle(rowHandle) && !selectedRows.Contains(rows[rowHandle]))
            {
                selectedRows.Add(rows[rowHandle]);
                OnFocusChanged();
            }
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

        /// <summary>Writes the in-place editor's value to the row, keeping the editor open.</summary>
        public abstract void PostEditor();

        /// <summary>The text a value shows in a column (then changed by CustomColumnDisplayText).</summary>
        internal string GetDisplayText(GridColumn column, object value)
        {
            string text;
            if (!column.DisplayFormat.IsEmpty)
            {
                text = column.DisplayFormat.GetDisplayText(value);
            }
            else if (column.ColumnEdit != null)
            {
                text = column.ColumnEdit.GetDisplayText(value);
            }
            else if (value is DateTime)
            {
                var date = (DateTime)value;
                text = date.ToString(date.TimeOfDay == TimeSpan.Zero ? "d" : "g", CultureInfo.CurrentCulture);
            }
            else
            {
                text = Convert.ToString(value, CultureInfo.CurrentCulture) ?? string.Empty;
            }
            var e = new CustomColumnDisplayTextEventArgs(column, value, text);
            CustomColumnDisplayText?.Invoke(this, e);
            return e.DisplayText;
        }

        /// <summary>The value of a column for a row object, shown or not: its field, or what CustomUnboundColumnData gives.</summary>
        internal object GetRowValue(object row, GridColumn column)
        {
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

        /// <summary>The text a column shows for a row object, shown or not (printing reads the data source's rows so).</summary>
        internal string GetRowDisplayText(object row, GridColumn column)
        {
            return GetDisplayText(column, GetRowValue(row, column));
        }

        /// <summary>Shows only the rows with the text (ignoring case) in the display text of a visible column.</summary>
        internal void ApplyFindFilter(string text)
        {
            findFilterText = text;
            RefreshData();
        }

        internal int GetNextVisibleIndex()
        {
            return Columns.Where(c => c.Visible).Select(c => c.VisibleIndex + 1).DefaultIfEmpty(0).Max();
        }

        /// <summary>
        /// Only Boolean and bound columns get a type in this stub, and a bound column gets one only
        /// once rows are loaded. DevExpress also gives int, decimal, DateTime, string or object for
        /// the other unbound types.
        /// </summary>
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
            if (IsLocked)
            {
                // The rows of a new source are read at once; only showing them waits for the end of the update.
                LoadRows();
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

        protected virtual bool ShowsNewItemRow
        {
            get { return false; }
        }

        internal void OnSortChanged()
        {
            RefreshData();
        }

        /// <summary>
        /// Reloads, filters and sorts the rows, keeping the focused and selected row objects where they are still
        /// shown (and the focus on the new item row). The new row being added is not among them.
        /// </summary>
        protected void LoadRows()
        {
            var prevHandle = focusedRowHandle;
            var focusedRow = GetRow(focusedRowHandle);
            rows.Clear();
            unboundValues.Clear();
            if (sourceList == null || !sourceList.Contains(newRow))
            {
                newRow = null;
            }
            if (sourceList != null)
            {
                var columns = VisibleColumns;
                rows.AddRange(sourceList.Cast<object>().Where(row => row != newRow && IsShownRow(row, columns)));
            }
            SortRows();
            selectedRows.RemoveAll(r => !rows.Contains(r));
            if (focusedRowHandle != GridControl.NewItemRowHandle || !ShowsNewItemRow)
            {
                var handle = focusedRow != null ? rows.IndexOf(focusedRow) : -1;
                if (handle < 0 && rows.Count > 0)
                {
                    handle = Math.Max(0, Math.Min(focusedRowHandle, rows.Count - 1));
                }
                focusedRowHandle = rows.Count == 0 ? GridControl.InvalidRowHandle : handle;
            }
            if (selectedRows.Count == 0 && IsValidRowHandle(focusedRowHandle))
            {
                selectedRows.Add(rows[focusedRowHandle]);
            }
            if (focusedRowHandle != prevHandle || GetRow(focusedRowHandle) != focusedRow)
            {
                RaiseFocusedRowChanged(prevHandle);
            }
        }

        /// <summary>Sets the focused cell; moving to another row selects just that row, and leaving the new item row ends the new row first (the focus stays when it is invalid).</summary>
        protected void SetFocus(int rowHandle, GridColumn column)
        {
            var prevHandle = focusedRowHandle;
            if (rowHandle != prevHandle && newRow != null)
            {
                var target = GetRow(rowHandle);
                if (!EndNewRow())
                {
                    OnFocusChanged();
                    return;
                }
                if (target != null)
                {
                    rowHandle = rows.IndexOf(target);
                }
            }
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
            if (rowChanged)
            {
                RaiseFocusedRowChanged(prevHandle);
            }
        }

        /// <summary>Takes the focus and selection the user made in the shown grid.</summary>
        protected void TakeUserFocus(int rowHandle, GridColumn column, IEnumerable<int> selectedHandles)
        {
            var prevHandle = focusedRowHandle;
            focusedRowHandle = rowHandle;
            focusedColumn = column;
            selectedRows.Clear();
            selectedRows.AddRange(selectedHandles.Where(IsValidRowHandle).Select(h => rows[h]));
            if (rowHandle != prevHandle)
            {
                RaiseFocusedRowChanged(prevHandle);
            }
        }

        /// <summary>Starts the new row: adds an object to the data source (IBindingList.AddNew) and raises InitNewRow; false when the data source takes none.</summary>
        protected bool AddNewRow()
        {
            if (boundList == null || !boundList.AllowNew)
            {
                return false;
            }
            BeginDataUpdate();
            newRow = boundList.AddNew();
            EndDataUpdate();
            InitNewRow?.Invoke(this, new InitNewRowEventArgs(GridControl.NewItemRowHandle));
            OnRowValuesChanged(GridControl.NewItemRowHandle);
            return true;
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

        /// <summary>
        /// Ends the new row being added: when ValidateRow finds it valid it is kept (ICancelAddNew.EndNew), else
        /// InvalidRowException decides: with Ignore it is dropped (CancelNew), otherwise it stays and false is returned.
        /// </summary>
        private bool EndNewRow()
        {
            var validate = new ValidateRowEventArgs(GridControl.NewItemRowHandle);
            ValidateRow?.Invoke(this, validate);
            var index = sourceList.IndexOf(newRow);
            if (validate.Valid)
            {
                newRow = null;
                ((ICancelAddNew)boundList).EndNew(index);
            }
            else
            {
                var invalid = new InvalidRowExceptionEventArgs(GridControl.NewItemRowHandle);
                InvalidRowException?.Invoke(this, invalid);
                if (invalid.ExceptionMode != ExceptionMode.Ignore)
                {
                    return false;
                }
                newRow = null;
                ((ICancelAddNew)boundList).CancelNew(index);
            }
            RefreshData();
            return true;
        }

        private void RaiseFocusedRowChanged(int prevHandle)
        {
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prevHandle, focusedRowHandle));
        }

        private bool IsShownRow(object row, IList<GridColumn> columns)
        {
            return (!activeFilterEnabled || ActiveFilter.Fits(row))
                && (findFilterText.Length == 0
                    || columns.Any(column => GetRowDisplayText(row, column).IndexOf(findFilterText, StringComparison.CurrentCultureIgnoreCase) >= 0));
        }

        private int CompareRows(GridColumn column, object row1, object row2)
        {
            var value1 = GetRowValue(row1, column);
            var value2 = GetRowValue(row2, column);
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
