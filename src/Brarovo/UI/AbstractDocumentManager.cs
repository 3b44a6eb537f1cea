using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Brarovo.Data;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.DocumentManager;
using Brarovo.UI.MultiPrintMenuItem;
using Brarovo.UI.PrintTemplates.MultiPrintDialog;

namespace Brarovo.UI
{
    /// <summary>
    /// The list page of the documents of a type for a period: new, open, copy and print.
    /// Deleted documents are struck out in grey, documents not processed yet are blue.
    /// </summary>
    public abstract class AbstractDocumentManager : XtraUserControl, IRefreshableDocumentManager
    {
        private readonly DocumentType documentType;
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
        private GridColumn columnStatus;

        protected AbstractDocumentManager(DocumentType type)
        {
            documentType = type;
            InitializeComponent();
            periodControl.DateFrom = DateTime.Today.AddMonths(-1);
            periodControl.DateTo = DateTime.Today.AddMonths(1);
            periodControl.PeriodChanged += (sender, e) => RefreshGrid(true);
        }

        /// <summary>
        /// The list rows shown, as the server gave them.
        /// </summary>
        protected IList<AbstractDocumentListRecord> Records { get; private set; } = new List<AbstractDocumentListRecord>();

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
            var call = new AsyncCallHelper<List<AbstractDocumentListRecord>>(this);
            if (!call.Call(ServiceClientFactory.DocumentService.GetDocumentListRecords(documentType, periodControl.DateFrom, periodControl.DateTo)))
            {
                return false;
            }
            var focusedId = FocusedRecord?.DocumentID;
            var records = call.Value;
            Records = records;
            gridControl.DataSource = records;
            gridControl.RefreshDataSource();
            var focusedIndex = focusedId == null ? -1 : records.FindIndex(record => record.DocumentID == focusedId);
            if (focusedIndex >= 0)
            {
                gridViewControl.FocusedRowHandle = gridViewControl.GetRowHandle(focusedIndex);
            }
            UpdateButtons();
            return true;
        }

        protected abstract void NewButtonClicked(EventArgs e);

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
            var single = gridViewControl.SelectedRowsCount <= 1;
            menu.Items.Add(new DXMenuItem("Open", (sender, e) => OpenFocusedDocument()) { Enabled = single });
            menu.Items.Add(new DXMenuItem("Copy", (sender, e) => DuplicateFocusedDocument()) { Enabled = single });
            menu.Items.Add(new DXMenuItem("Print...", (sender, e) => PrintSelectedDocuments()) { Enabled = buttonPrint.Enabled });
        }

        /// <summary>
        /// Deleted documents are struck out in grey, documents not processed yet are blue.
        /// </summary>
        protected virtual void SetRowCellStyle(AbstractDocumentListRecord record, RowCellStyleEventArgs e)
        {
            switch (record.Status)
            {
                case DocumentStatus.DELETED:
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
            get { return gridViewControl.GetFocusedRow() as AbstractDocumentListRecord; }
        }

        private List<Guid> GetSelectedDocumentIds()
        {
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
            if (call.Call(ServiceClientFactory.DocumentService.GetDocument(record.DocumentType, record.DocumentID.Value)) && call.HasReturnValue)
            {
                OpenDuplicatedDocument(DocumentDuplicator.CopyAsNew(call.Value));
            }
        }

        private void PrintSelectedDocuments()
        {
            var documentIds = GetSelectedDocumentIds();
            var items = GetMultiPrintItems();
            if (documentIds.Count == 0 || items.Count == 0)
            {
                return;
            }
            DocumentsMultiPrintDialog.Print(this, items, documentIds.Count, () =>
            {
                var call = new AsyncCallHelper<List<AbstractDocument>>(this);
                return call.Call(ServiceClientFactory.DocumentService.GetDocuments(documentType, documentIds)) ? call.Value : null;
            });
        }

        private void UpdateButtons()
        {
            var hasDocuments = Records.Count > 0;
            buttonCopy.Enabled = hasDocuments;
            buttonPrint.Enabled = hasDocuments && GetMultiPrintItems().Count > 0;
        }

        private void gridViewControl_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            var record = e.Row as AbstractDocumentListRecord;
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
                    return "Not processed";
            }
        }

        private void gridViewControl_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            var record = gridViewControl.GetRow(e.RowHandle) as AbstractDocumentListRecord;
            if (record != null)
            {
                SetRowCellStyle(record, e);
            }
        }

        private void gridViewControl_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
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
                OpenFocusedDocument();
                e.Handled = true;
            }
        }

        private void gridControl_DoubleClick(object sender, EventArgs e)
        {
            OpenFocusedDocument();
        }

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
            columnStoreFromAsString = gridViewControl.AddReadOnlyColumn("StoreFromAsString", "Store from", false);
            columnStoreToAsString = gridViewControl.AddReadOnlyColumn("StoreToAsString", "Store to", false);
            columnServiceCustomerType = gridViewControl.AddReadOnlyColumn("ServiceCustomerType", "Customer type", false);
            columnServiceDocDate = gridViewControl.AddReadOnlyColumn("ServiceDocDate", "Service document date", false);
            columnServiceDocumentNumber = gridViewControl.AddReadOnlyColumn("ServiceDocumentNumber", "Service document number", false);
            columnIncomingServiceEmployee = gridViewControl.AddReadOnlyColumn("IncomingServiceEmployee", "Employee", false);
            columnServiceFrom = gridViewControl.AddReadOnlyColumn("ServiceFrom", "Service from", false);
            columnDueDate = gridViewControl.AddReadOnlyColumn("DueDate", "Due date", false);
            columnConception = gridViewControl.AddReadOnlyColumn("Conception", "Conception", false);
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

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                deletedRowFont?.Dispose();
                toolTipDocumentController.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
