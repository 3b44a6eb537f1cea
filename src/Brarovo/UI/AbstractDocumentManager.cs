/*
 * Lists the documents of one type for a chosen period and lets the user act on them. RefreshGrid
 * reads the list rows from the server's document service and keeps the focused document focused.
 * The buttons and the row menu act on the focused row or on the selected rows. Status changes
 * (delete, process, undo) load the full documents grouped by type, set the status, save each one
 * and then reload the list. Subclasses supply creating, opening, copying and printing, and may
 * narrow which rows each action takes. Column widths are saved by CheckForClose and put back by
 * ApplySavedSettings under the same key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.DocumentManager;
using Brarovo.UI.DocumentManager.GroupProcessing;
using Brarovo.UI.MultiPrintMenuItem;
using Brarovo.UI.PrintTemplates.MultiPrintDialog;

namespace Brarovo.UI
{
    /// <summary>
    /// The list page of the documents of a type for a period: new, open, copy, print, and for the selected rows
    /// delete, process and undo processing. Deleted documents are struck out in grey, documents not processed yet are blue.
    /// </summary>
    public abstract class AbstractDocumentManager : XtraUserControl, IRefreshableDocumentManager, ICheckForClose
    {
        /// <summary>
        /// Fixed at construction. It picks the list that RefreshGrid reads and the documents that
        /// printing loads, whatever type each row reports.
        /// </summary>
        private readonly DocumentType documentType;
        /// <summary>
        /// Created on the first deleted row that is styled, reused for every later one, and
        /// disposed in Dispose.
        /// </summary>
        private Font deletedRowFont;

        protected SplitContainer splitContainer;
        protected ToolTipController toolTipDocumentController;
        protected PeriodControl periodControl;
        protected SimpleButton buttonNew;
        protected SimpleButton buttonCopy;
        protected SimpleButton buttonPrint;
        protected SimpleButton buttonRefresh;
        protected GridControl gridControl;
        protected GridView gridViewControl;

        protected GridColumn columnNumber;
        protected GridColumn columnDate;
        protected GridColumn columnComment;
        protected GridColumn columnFacture;
        protected GridColumn columnNDSSumm;
        protected GridColumn columnSumWithoutNDS;
        protected GridColumn columnSum;
        protected GridColumn columnStoreFromAsString;
        protected GridColumn columnStoreToAsString;
        protected GridColumn columnServiceCustomerType;
        protected GridColumn columnServiceDocDate;
        protected GridColumn columnServiceDocumentNumber;
        protected GridColumn columnIncomingServiceEmployee;
        protected GridColumn columnServiceFrom;
        protected GridColumn columnDueDate;
        protected GridColumn columnConception;
        protected GridColumn columnName;
        protected GridColumn columnDocumentSummary;
        protected PopupMenu popupMenuOperations;
        /// <summary>
        /// This column has no field of its own; gridViewControl_CustomUnboundColumnData fills in
        /// its text.
        /// </summary>
        private GridColumn columnStatus;

        protected AbstractDocumentManager(DocumentType type)
        {
            documentType = type;
            // Must come first: it creates periodControl and gridControl, which the next lines use.
            InitializeComponent();
            // The default period runs from a month back to a month ahead; for example, 15 March
            // gives 15 February to 15 April. Both dates are set before the handler below is
            // attached, so setting them loads nothing.
            periodControl.DateFrom = DateTime.Today.AddMonths(-1);
            periodControl.DateTo = DateTime.Today.AddMonths(1);
            // A list not loaded yet (its page not shown) is loaded by its page, not by setting its period.
            periodControl.PeriodChanged += (sender, e) =>
            {
                if (gridControl.DataSource != null)
                {
                    RefreshGrid(true);
                }
            };
        }

        /// <summary>
        /// The list rows shown, as the server gave them.
        /// </summary>
        protected IList<AbstractDocumentListRecord> Records { get; private set; } = new List<AbstractDocumentListRecord>();

        /// <summary>
        /// Kept in the order InitializeComponent added the columns. Saved widths are matched to
        /// columns by this index.
        /// </summary>
        protected GridColumnCollection Columns
        {
            get { return gridViewControl.Columns; }
        }

        /// <summary>
        /// The name that each list page gives its grid layout.
        /// </summary>
        public string UniqueLayoutName { get; set; }

        /// <summary>
        /// Reads the documents of the period from the server (every time, forced or not); the focused document
        /// stays focused.
        /// </summary>
        public bool RefreshGrid(bool forceRefresh = false)
        {
            // If the call does not succeed, false is returned before anything changes, so the old
            // rows, focus and buttons stay as they were.
            var call = new AsyncCallHelper<List<AbstractDocumentListRecord>>(this);
            if (!call.Call(ServiceClientFactory.DocumentService.GetDocumentListRecords(documentType, periodControl.DateFrom, periodControl.DateTo)))
            {
                return false;
            }
            // Read before the data source is replaced, because afterwards the grid's focused row
            // belongs to the new list.
            var focusedId = FocusedRecord?.DocumentID;
            var records = call.Value;
            Records = records;
            gridControl.DataSource = records;
            gridControl.RefreshDataSource();
            // FindIndex gives a position in the list, and GetRowHandle turns it into a grid row.
            // The grid sorts by date, newest first, so list index 0 need not be the top row.
            var focusedIndex = focusedId == null ? -1 : records.FindIndex(record => record.DocumentID == focusedId);
            // If the focused document is gone, or nothing was focused, the grid keeps whatever
            // focus it sets itself.
            if (focusedIndex >= 0)
            {
                gridViewControl.FocusedRowHandle = gridViewControl.GetRowHandle(focusedIndex);
            }
            // Copy and Print follow the new row count.
            UpdateButtons();
            return true;
        }

        /// <summary>
        /// Puts back the grid layout saved for the page (the columns shown and their widths).
        /// </summary>
        public void ApplySavedSettings()
        {
            // The key is UniqueLayoutName, or the type name when that is not set; CheckForClose
            // uses the same key.
            var widths = new TabSettingsPersister<List<int>>(UniqueLayoutName ?? GetType().Name, null).LoadSettings();
            // Widths are applied by position, so a saved list of a different length is ignored
            // entirely, as is nothing saved at all.
            if (widths == null || widths.Count != Columns.Count)
            {
                return;
            }
            for (var i = 0; i < widths.Count; i++)
            {
                Columns[i].Width = widths[i];
            }
        }

        /// <summary>
        /// The list page closes without asking: it holds no changes; its column widths are kept.
        /// </summary>
        public bool CheckForClose()
        {
            // Saves the width of every column, hidden ones included, in column order; returning
            // true lets the close go ahead.
            new TabSettingsPersister<List<int>>(UniqueLayoutName ?? GetType().Name, null)
                .SaveSettings(Columns.Cast<GridColumn>().Select(column => column.Width).ToList());
            return true;
        }

        /// <summary>
        /// Called by the New button.
        /// </summary>
        protected abstract void NewButtonClicked(EventArgs e);

        /// <summary>
        /// Whether the row menu offers the store transactions of the document.
        /// </summary>
        protected virtual bool ShouldAddShowTransactionButton
        {
            get { return true; }
        }

        /// <summary>
        /// Of the selected rows, those that the Delete action deletes.
        /// </summary>
        protected virtual ICollection<AbstractDocumentListRecord> GetRecordsToDelete(IEnumerable<AbstractDocumentListRecord> selectedRecords)
        {
            // By default, rows already deleted and rows dated in the closed period are skipped.
            // The result must be countable, because the menu enables Delete by its Count.
            return selectedRecords.Where(record => !record.Deleted && !IsInClosePeriod(record)).ToList();
        }

        protected virtual bool IsProcessActionEnabled(AbstractDocumentListRecord record)
        {
            // A row can be processed only if it is neither deleted nor processed and is outside
            // the closed period.
            return !record.Deleted && !record.Processed && !IsInClosePeriod(record);
        }

        protected virtual bool IsUndoProcessActionEnabled(AbstractDocumentListRecord record)
        {
            // Undo applies to processed rows outside the closed period; it sets them back to
            // PENDING.
            return record.Processed && !IsInClosePeriod(record);
        }

        /// <summary>
        /// Says which of the rows to process may be processed now.
        /// </summary>
        protected virtual IDocumentProcessabilityChecker<AbstractDocumentListRecord> GetProcessabilityChecker()
        {
            return new DefaultProcessabilityChecker<AbstractDocumentListRecord>();
        }

        /// <summary>
        /// Whether the document of the row is dated in the closed period.
        /// </summary>
        protected bool IsInClosePeriod(AbstractDocumentListRecord record)
        {
            // The closed-period check is given an empty list of departments.
            return ClosePeriodUtil.IsInClosePeriod(record.DateIncoming, new DepartmentEntity[0]);
        }

        /// <summary>
        /// Does nothing by default. Enter, double-click and the Open item reach it only for a
        /// focused row that has an id.
        /// </summary>
        protected virtual void OpenDocument(Guid id, DocumentType docType)
        {
        }

        /// <summary>
        /// Opens the copy that the copy action made of a document (not saved yet).
        /// </summary>
        protected virtual void OpenDuplicatedDocument(AbstractDocument document)
        {
        }

        /// <summary>
        /// The printouts that the print action offers for the selected documents.
        /// </summary>
        protected virtual IList<AbstractMultiPrintItem> GetMultiPrintItems()
        {
            return new List<AbstractMultiPrintItem>();
        }

        /// <summary>
        /// Fills the menu of a row (index: the row in Records): open, copy, print.
        /// </summary>
        protected virtual void GenerateRowContexMenu(int index, GridViewMenu menu)
        {
            // Open, Copy and Show transactions act on the focused row, so they are enabled only
            // when at most one row is selected.
            var single = gridViewControl.SelectedRowsCount <= 1;
            menu.Items.Add(new DXMenuItem("Open", (sender, e) => OpenFocusedDocument()) { Enabled = single });
            menu.Items.Add(new DXMenuItem("Copy", (sender, e) => DuplicateFocusedDocument()) { Enabled = single });
            // Print is enabled exactly when the Print button is, as UpdateButtons set it.
            menu.Items.Add(new DXMenuItem("Print...", (sender, e) => PrintSelectedDocuments()) { Enabled = buttonPrint.Enabled });
            if (ShouldAddShowTransactionButton)
            {
                menu.Items.Add(new DXMenuItem("Show transactions", (sender, e) => ShowFocusedDocumentTransactions()) { Enabled = single });
            }
            // These lists are built when the menu opens. The items act on these captured lists,
            // not on the selection at click time.
            var selected = gridViewControl.GetSelectedRecords<AbstractDocumentListRecord>();
            var toDelete = GetRecordsToDelete(selected);
            var toProcess = selected.Where(IsProcessActionEnabled).ToList();
            var toUndo = selected.Where(IsUndoProcessActionEnabled).ToList();
            // Each action is disabled when its list is empty.
            menu.Items.Add(new DXMenuItem("Delete", (sender, e) => DeleteRecords(toDelete)) { Enabled = toDelete.Count > 0, BeginGroup = true });
            menu.Items.Add(new DXMenuItem("Process", (sender, e) => ProcessRecords(toProcess)) { Enabled = toProcess.Count > 0 });
            menu.Items.Add(new DXMenuItem("Undo processing", (sender, e) => SetStatus(toUndo, DocumentStatus.PENDING)) { Enabled = toUndo.Count > 0 });
        }

        private void ShowFocusedDocumentTransactions()
        {
            var record = FocusedRecord;
            var call = new AsyncCallHelper<AbstractDocument>(this);
            // The full document is needed for the transactions; nothing opens if there is no id or
            // the call fails.
            if (record != null && record.DocumentID.HasValue
                && call.Call(ServiceClientFactory.DocumentService.GetDocument(record.DocumentType, record.DocumentID.Value)))
            {
                FinanceCommonInstance.INSTANCE.OpenAllTransactionsForDocument(call.Value);
            }
        }

        private void DeleteRecords(ICollection<AbstractDocumentListRecord> records)
        {
            // The count is shown in the question; for three rows it reads "Delete 3 document(s)?".
            // Only Yes marks them DELETED.
            if (GuiUtil.ShowYesNoMessageBox(this, string.Format("Delete {0} document(s)?", records.Count)) == DialogResult.Yes)
            {
                SetStatus(records, DocumentStatus.DELETED);
            }
        }

        /// <summary>
        /// Processes the rows that the processability checker lets through, and says why the others are not.
        /// </summary>
        private void ProcessRecords(IList<AbstractDocumentListRecord> records)
        {
            var checker = GetProcessabilityChecker();
            // For example, with 5 rows of which 2 are refused, one error lists the 2 as "number:
            // reason" lines, and the other 3 are still processed.
            var refused = records.Where(record => !checker.IsRecordProcessable(record)).ToList();
            if (refused.Count > 0)
            {
                GuiUtil.ShowErrorMessage(this, string.Join(Environment.NewLine,
                    refused.Select(record => record.DocumentNumber + ": " + checker.GetErrorMessage(record))));
            }
            // Runs even when every row was refused; an empty list then only refreshes the grid.
            SetStatus(records.Except(refused).ToList(), DocumentStatus.PROCESSED);
        }

        /// <summary>
        /// Saves the documents of the rows with the new status on the server, and refreshes the list.
        /// </summary>
        private void SetStatus(ICollection<AbstractDocumentListRecord> records, DocumentStatus status)
        {
            // Rows are grouped by document type and each group is fetched in one call. Every row
            // must have a DocumentID here.
            foreach (var recordsOfType in records.GroupBy(record => record.DocumentType))
            {
                var call = new AsyncCallHelper<List<AbstractDocument>>(this);
                if (!call.Call(ServiceClientFactory.DocumentService.GetDocuments(recordsOfType.Key, recordsOfType.Select(record => record.DocumentID.Value).ToList())))
                {
                    // A failed fetch skips this group and every group after it.
                    break;
                }
                foreach (var document in call.Value)
                {
                    document.Status = status;
                    // Each document is saved on its own. A failed save skips the rest of this
                    // group only; the next group is still handled.
                    if (!new AsyncCallHelper(this).Call(ServiceClientFactory.DocumentService.SaveDocument(document)))
                    {
                        break;
                    }
                }
            }
            // Always reloads, so after a partial failure the list shows what was actually saved.
            RefreshGrid(true);
        }

        /// <summary>
        /// Deleted documents are struck out in grey, documents not processed yet are blue.
        /// </summary>
        protected virtual void SetRowCellStyle(AbstractDocumentListRecord record, RowCellStyleEventArgs e)
        {
            // Any other status, such as processed, keeps the grid's default look.
            switch (record.Status)
            {
                case DocumentStatus.DELETED:
                    // Built from the grid's font once, then reused.
                    deletedRowFont = deletedRowFont ?? new Font(gridControl.Font, FontStyle.Strikeout);
                    e.Appearance.Font = deletedRowFont;
                    e.Appearance.ForeColor = Color.Gray;
                    break;
                case DocumentStatus.PENDING:
                    e.Appearance.ForeColor = Color.Blue;
                    break;
            }
        }

        private AbstractDocumentListRecord FocusedRecord
        {
            // Null when no row is focused or the row is not a list record.
            get { return gridViewControl.GetFocusedRow() as AbstractDocumentListRecord; }
        }

        private List<Guid> GetSelectedDocumentIds()
        {
            // Uses the selected rows, or the focused row when none is selected. Nulls and rows
            // without an id are dropped, so the result may be empty.
            var handles = gridViewControl.GetSelectedRows();
            var records = handles.Length > 0
                ? handles.Select(handle => gridViewControl.GetRow(handle) as AbstractDocumentListRecord)
                : new[] { FocusedRecord };
            return records
                .Where(record => record != null && record.DocumentID.HasValue)
                .Select(record => record.DocumentID.Value)
                .ToList();
        }

        private void OpenFocusedDocument()
        {
            var record = FocusedRecord;
            if (record != null && record.DocumentID.HasValue)
            {
                OpenDocument(record.DocumentID.Value, record.DocumentType);
            }
        }

        private void DuplicateFocusedDocument()
        {
            var record = FocusedRecord;
            if (record == null || !record.DocumentID.HasValue)
            {
                return;
            }
            var call = new AsyncCallHelper<AbstractDocument>(this);
            // HasReturnValue is also required, so a successful call that returns no document opens
            // nothing. The copy is not saved; a subclass decides how to open it.
            if (call.Call(ServiceClientFactory.DocumentService.GetDocument(record.DocumentType, record.DocumentID.Value)) && call.HasReturnValue)
            {
                OpenDuplicatedDocument(DocumentDuplicator.CopyAsNew(call.Value));
            }
        }

        private void PrintSelectedDocuments()
        {
            var documentIds = GetSelectedDocumentIds();
            var items = GetMultiPrintItems();
            // Does nothing without ids or without printouts.
            if (documentIds.Count == 0 || items.Count == 0)
            {
                return;
            }
            // The documents are loaded through the callback when the dialog asks for them. The
            // callback uses the page's document type and returns null if the call fails.
            DocumentsMultiPrintDialog.Print(this, items, documentIds.Count, () =>
            {
                var call = new AsyncCallHelper<List<AbstractDocument>>(this);
                return call.Call(ServiceClientFactory.DocumentService.GetDocuments(documentType, documentIds)) ? call.Value : null;
            });
        }

        private void UpdateButtons()
        {
            // Records starts empty, so Copy and Print stay disabled until the first successful
            // load. The printouts are queried on each call.
            var hasDocuments = Records.Count > 0;
            buttonCopy.Enabled = hasDocuments;
            buttonPrint.Enabled = hasDocuments && GetMultiPrintItems().Count > 0;
        }

        private void gridViewControl_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            var record = e.Row as AbstractDocumentListRecord;
            // Only reads of the status column get a value; other columns are bound to record
            // fields.
            if (e.IsGetData && e.Column == columnStatus && record != null)
            {
                e.Value = GetStatusText(record.Status);
            }
        }

        private static string GetStatusText(DocumentStatus status)
        {
            switch (status)
            {
                case DocumentStatus.PROCESSED:
                    return "Processed";
                case DocumentStatus.DELETED:
                    return "Deleted";
                default:
                    // PENDING and any other status fall here.
                    return "Not processed";
            }
        }

        private void gridViewControl_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Rows that are not list records, such as group rows, keep their style.
            var record = gridViewControl.GetRow(e.RowHandle) as AbstractDocumentListRecord;
            if (record != null)
            {
                SetRowCellStyle(record, e);
            }
        }

        private void gridViewControl_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Only row menus with a valid focused row are filled. The index passed is the focused
            // row's position in the data source.
            if (e.MenuType != GridMenuType.Row || !gridViewControl.IsValidRowHandle(gridViewControl.FocusedRowHandle))
            {
                return;
            }
            GenerateRowContexMenu(gridViewControl.GetDataSourceRowIndex(gridViewControl.FocusedRowHandle), e.Menu);
        }

        private void gridViewControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Handled stops the grid from also acting on Enter.
                OpenFocusedDocument();
                e.Handled = true;
            }
        }

        private void gridControl_DoubleClick(object sender, EventArgs e)
        {
            OpenFocusedDocument();
        }

        /// <summary>
        /// A top strip fixed at 34 pixels holds the period control and the buttons, and the grid
        /// fills the rest. Copy and Print start disabled and the date column sorts newest first.
        /// </summary>
        private void InitializeComponent()
        {
            toolTipDocumentController = new ToolTipController();
            periodControl = new PeriodControl { Dock = DockStyle.Left };
            buttonRefresh = new SimpleButton { Text = "Refresh", AutoSize = true };
            buttonNew = new SimpleButton { Text = "New", AutoSize = true };
            buttonCopy = new SimpleButton { Text = "Copy", AutoSize = true, Enabled = false };
            buttonPrint = new SimpleButton { Text = "Print...", AutoSize = true, Enabled = false };
            buttonRefresh.Click += (sender, e) => RefreshGrid(true);
            buttonNew.Click += (sender, e) => NewButtonClicked(e);
            buttonCopy.Click += (sender, e) => DuplicateFocusedDocument();
            buttonPrint.Click += (sender, e) => PrintSelectedDocuments();
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            buttons.Controls.AddRange(new Control[] { buttonRefresh, buttonNew, buttonCopy, buttonPrint });

            gridControl = new GridControl { Dock = DockStyle.Fill };
            gridViewControl = new GridView();
            gridControl.MainView = gridViewControl;
            gridViewControl.OptionsBehavior.Editable = false;
            gridViewControl.OptionsSelection.MultiSelect = true;
            columnNumber = gridViewControl.AddReadOnlyColumn("DocumentNumber", "Number");
            columnDate = gridViewControl.AddReadOnlyColumn("DateIncoming", "Date");
            columnStatus = gridViewControl.AddReadOnlyColumn("StatusText", Production.Resources.ColumnStatusCaption);
            columnStatus.UnboundType = UnboundColumnType.String;
            columnComment = gridViewControl.AddReadOnlyColumn("Comment", "Comment");
            columnFacture = gridViewControl.AddReadOnlyColumn("Facture", "Invoice", false);
            columnNDSSumm = gridViewControl.AddReadOnlyColumn("NdsSum", "VAT", false);
            columnSumWithoutNDS = gridViewControl.AddReadOnlyColumn("SumWithoutNds", "Sum without VAT", false);
            columnSum = gridViewControl.AddReadOnlyColumn("Sum", "Sum", false);
            columnSum.DisplayFormat.FormatType = columnSumWithoutNDS.DisplayFormat.FormatType = FormatType.Numeric;
            columnSum.DisplayFormat.FormatString = columnSumWithoutNDS.DisplayFormat.FormatString = "n2";
            columnStoreFromAsString = gridViewControl.AddReadOnlyColumn("StoreFromAsString", "Store from", false);
            columnStoreToAsString = gridViewControl.AddReadOnlyColumn("StoreToAsString", "Store to", false);
            columnServiceCustomerType = gridViewControl.AddReadOnlyColumn("ServiceCustomerType", "Customer type", false);
            columnServiceDocDate = gridViewControl.AddReadOnlyColumn("ServiceDocDate", "Service document date", false);
            columnServiceDocumentNumber = gridViewControl.AddReadOnlyColumn("ServiceDocumentNumber", "Service document number", false);
            columnIncomingServiceEmployee = gridViewControl.AddReadOnlyColumn("IncomingServiceEmployee", "Employee", false);
            columnServiceFrom = gridViewControl.AddReadOnlyColumn("ServiceFrom", "Service from", false);
            columnDueDate = gridViewControl.AddReadOnlyColumn("DueDate", "Due date", false);
            columnConception = gridViewControl.AddReadOnlyColumn("Conception", "Conception", false);
            columnName = gridViewControl.AddReadOnlyColumn("Name", "Name", false);
            columnDocumentSummary = gridViewControl.AddReadOnlyColumn("DocumentSummary", "Contents", false);
            popupMenuOperations = new PopupMenu();
            columnDate.SortOrder = ColumnSortOrder.Descending;
            gridViewControl.CustomUnboundColumnData += gridViewControl_CustomUnboundColumnData;
            gridViewControl.RowCellStyle += gridViewControl_RowCellStyle;
            gridViewControl.PopupMenuShowing += gridViewControl_PopupMenuShowing;
            gridViewControl.KeyDown += gridViewControl_KeyDown;
            gridControl.DoubleClick += gridControl_DoubleClick;

            splitContainer = new SplitContainer
            {
                Dock = DockStyle.Fill,
                Orientation = Orientation.Horizontal,
                FixedPanel = FixedPanel.Panel1,
                IsSplitterFixed = true
            };
            ((ISupportInitialize)splitContainer).BeginInit();
            splitContainer.SuspendLayout();
            SuspendLayout();
            splitContainer.Panel1.Controls.Add(buttons);
            splitContainer.Panel1.Controls.Add(periodControl);
            splitContainer.Panel2.Controls.Add(gridControl);
            Controls.Add(splitContainer);
            Size = new Size(900, 500);
            splitContainer.SplitterDistance = 34;
            ((ISupportInitialize)splitContainer).EndInit();
            splitContainer.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Disposes the font made for deleted rows, the tooltip controller and the popup menu, then
        /// the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                deletedRowFont?.Dispose();
                toolTipDocumentController.Dispose();
                popupMenuOperations.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
