using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace Brarovo.UI.Common.Controls.BrarovoGrid
{
    /// <summary>
    /// Copies the selected rows of a grid and pastes copies of them into the same or another grid's list
    /// (before the focused row). A pasted row is a new record: a copy of the copied one with a new Id.
    /// Rows with no value in any of the grid's data columns (BoundedDataId) are not copied.
    /// </summary>
    public class BrarovoGridClipboard
    {
        private static readonly List<object> copiedRecords = new List<object>();

        private static readonly MethodInfo memberwiseClone =
            typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        private readonly BrarovoGrid grid;

        public BrarovoGridClipboard(BrarovoGrid grid)
        {
            this.grid = grid;
        }

        public enum BrarovoClipboardOperationType
        {
            COPY,
            CUT,
            PASTE,
            COPY_TO_NEW_DOCUMENT
        }

        /// <summary>
        /// A clipboard operation and the list indexes of the rows it put in the grid.
        /// </summary>
        public class BrarovoClipboardOperationDataInfo
        {
            public BrarovoClipboardOperationDataInfo(BrarovoClipboardOperationType operationType, IList<int> dataIndexes)
            {
                OperationType = operationType;
                DataIndexes = dataIndexes;
            }

            public BrarovoClipboardOperationType OperationType { get; private set; }

            public IList<int> DataIndexes { get; private set; }
        }

        /// <summary>
        /// A record about to be pasted; Cancel leaves it out.
        /// </summary>
        public class BrarovoClipboardOperationInfo
        {
            public BrarovoClipboardOperationInfo(object item)
            {
                Item = item;
            }

            public object Item { get; private set; }

            public bool Cancel { get; set; }
        }

        /// <summary>
        /// Raised for each pasted record, once it is in the list.
        /// </summary>
        public event Action<object> AfterPasteRecord;

        public event Action<BrarovoClipboardOperationInfo> BeforePasteRecord;

        public event Action<BrarovoClipboardOperationDataInfo> AfterPasteFromClipBoard;

        public event Action<BrarovoClipboardOperationDataInfo> AfterCopyToClipBoard;

        public void CopyToClipboard()
        {
            var view = grid.MainView as ColumnView;
            var brarovoView = view as BrarovoGridView;
            if (view != null && (brarovoView == null || brarovoView.AllowCopy) && Copy(view).Count > 0)
            {
                AfterCopyToClipBoard?.Invoke(new BrarovoClipboardOperationDataInfo(BrarovoClipboardOperationType.COPY, new List<int>()));
            }
        }

        /// <summary>
        /// The grid's view lets its rows be cut.
        /// </summary>
        public bool CanCut
        {
            get { return Allows(view => view.AllowCut && view.AllowCopy, view => view.AllowCut); }
        }

        /// <summary>
        /// The grid's view takes pasted rows.
        /// </summary>
        public bool CanPaste
        {
            get { return Allows(view => view.AllowPaste, view => view.AllowPaste); }
        }

        /// <summary>
        /// Copies the selected rows, then removes them: through the grid's ContextAction where its page handles
        /// removals (so that the page sees the change), else from the list.
        /// </summary>
        public void CutToClipBoard()
        {
            if (!CanCut)
            {
                return;
            }
            var records = Copy((ColumnView)grid.MainView);
            if (records.Count == 0 || grid.RaiseContextAction(ActionType.Remove))
            {
                return;
            }
            foreach (var record in records)
            {
                ((IList)grid.DataSource).Remove(record);
            }
            grid.RefreshDataSource();
        }

        public void PasteFromClipBoard()
        {
            if (!CanPaste)
            {
                return;
            }
            var view = (ColumnView)grid.MainView;
            var list = (IList)grid.DataSource;
            var itemType = GetItemType(list);
            var index = view.GetDataSourceRowIndex(view.FocusedRowHandle);
            if (index < 0)
            {
                index = list.Count;
            }
            var indexes = new List<int>();
            foreach (var record in copiedRecords.Where(record => itemType.IsInstanceOfType(record)).ToList())
            {
                var pasted = CloneRecord(record);
                var info = new BrarovoClipboardOperationInfo(pasted);
                BeforePasteRecord?.Invoke(info);
                if (info.Cancel)
                {
                    continue;
                }
                indexes.Add(index);
                list.Insert(index++, pasted);
                AfterPasteRecord?.Invoke(pasted);
            }
            grid.RefreshDataSource();
            AfterPasteFromClipBoard?.Invoke(new BrarovoClipboardOperationDataInfo(BrarovoClipboardOperationType.PASTE, indexes));
        }

        private bool Allows(Func<BrarovoGridView, bool> brarovoViewAllows, Func<BrarovoBandedGridView, bool> bandedViewAllows)
        {
            var brarovoView = grid.MainView as BrarovoGridView;
            var bandedView = grid.MainView as BrarovoBandedGridView;
            return grid.MainView is ColumnView && grid.DataSource is IList
                && (brarovoView == null || brarovoViewAllows(brarovoView)) && (bandedView == null || bandedViewAllows(bandedView));
        }

        /// <summary>
        /// Puts copies of the selected rows on the clipboard (when there are any) and returns the rows.
        /// </summary>
        private static List<object> Copy(ColumnView view)
        {
            var records = GetSelectedRecords(view);
            if (records.Count > 0)
            {
                copiedRecords.Clear();
                copiedRecords.AddRange(records.Select(CloneRecord));
            }
            return records;
        }

        private static List<object> GetSelectedRecords(ColumnView view)
        {
            var dataColumns = view.Columns.Where(column => !string.IsNullOrEmpty(GetBoundedDataId(column))).ToList();
            return view.GetSelectedRows()
                .Where(handle => dataColumns.Count == 0 || dataColumns.Any(column => view.GetRowCellValue(handle, column) != null))
                .Select(view.GetRow)
                .Where(record => record != null)
                .ToList();
        }

        private static string GetBoundedDataId(GridColumn column)
        {
            var gridColumn = column as BrarovoGridColumn;
            if (gridColumn != null)
            {
                return gridColumn.BoundedDataId;
            }
            var bandedColumn = column as BrarovoBandedGridColumn;
            return bandedColumn != null ? bandedColumn.BoundedDataId : null;
        }

        private static Type GetItemType(IList list)
        {
            var listInterface = list.GetType().GetInterfaces()
                .FirstOrDefault(type => type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IList<>));
            return listInterface != null ? listInterface.GetGenericArguments()[0] : typeof(object);
        }

        private static object CloneRecord(object record)
        {
            var copy = memberwiseClone.Invoke(record, null);
            var idProperty = copy.GetType().GetProperty("Id", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            var setter = idProperty != null && idProperty.PropertyType == typeof(Guid) ? idProperty.GetSetMethod(true) : null;
            if (setter != null)
            {
                setter.Invoke(copy, new object[] { Guid.NewGuid() });
            }
            return copy;
        }
    }
}
