/*
 * Lists EDI order documents in a grid built on AbstractDocumentManager. It adds delivery date,
 * seller, payer and status columns to the base columns, and its row context menu sends orders,
 * changes their status by hand, and opens or creates invoices. The send and status-change items
 * are enabled by checks that combine the CAN_SEND_EXTERNAL_ORDERS permission with each record's
 * status and closed-period state, and their handlers act on the selection taken when the menu was
 * built. Sending and status changes reload the full documents by id, call the EDI service once for
 * all of them, and refresh the grid only when that call succeeds. Overrides of base hooks limit
 * deletion and undo-processing to CREATED or READY_TO_SEND orders and paint FAILED rows pink.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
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
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout.Filtering;
using DevExpress.XtraPrinting;
using Brarovo.Common;
using Brarovo.Common.Extensions;
using Brarovo.Data;
using Brarovo.Framework.Attributes.JetBrains;
using Brarovo.Framework.Common;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Commands;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.Production;
using DocumentUtil = Brarovo.UI.Common.Helpers.DocumentUtil;

namespace Brarovo.UI {
    /// <summary>
    /// Список внешних заказов для Контура
    /// </summary>
    public partial class KonturExternalOrderGrid : AbstractDocumentManager {
        /// <summary>
        /// Состояние заказа для изменения.
        /// </summary>
        private enum ToState {
            /// <summary>
            /// Each value picks one confirmation dialog and one EDI service call in ProcessOrders.
            /// A value added here without a matching case there reaches the default branch, which
            /// throws.
            /// </summary>
            Confirmed,
            Canceled,
            Despatched,
            Executed,
        }

        /// <summary>
        /// The four extra columns are bound to string properties of EdiOrderDocumentListRecord. The
        /// constructor makes them read-only and adds them to Columns, so the layout methods that
        /// refer to them run after those Add calls.
        /// </summary>
        private readonly BrarovoGridColumn columnDeliveryDate = new BrarovoGridColumn {
            FieldName = nameof(EdiOrderDocumentListRecord.DeliveryDateAsString),
            Caption = Resources.ColumnDeliveryDateCaption,
            Visible = true,
        };

        private readonly BrarovoGridColumn columnSeller = new BrarovoGridColumn {
            FieldName = nameof(EdiOrderDocumentListRecord.SellerAsString),
            Caption = Resources.GridOrderColumnCaptionContractor,
            Visible = true,
        };

        private readonly BrarovoGridColumn columnPayer = new BrarovoGridColumn {
            FieldName = nameof(EdiOrderDocumentListRecord.PayerAsString),
            Caption = Resources.GridOrderColumnPayerCaption,
            Visible = true,
        };

        private readonly BrarovoGridColumn columnStatus = new BrarovoGridColumn {
            FieldName = nameof(EdiOrderDocumentListRecord.StatusAsString),
            Caption = Resources.ColumnStatusCaption,
            Visible = true,
        };

        public KonturExternalOrderGrid() : base(DocumentType.EDI_ORDER) {
            InitializeComponent();
            // The period ends three days ahead and starts one month before that end. If today is
            // the 10th, DateTo is the 13th and DateFrom is the 13th of the previous month.
            periodControl.DateTo = DateTime.Now.AddDays(3);
            periodControl.DateFrom = periodControl.DateTo.AddMonths(-1);
            // This runs before the extra columns are added, so its hide-all loop does not reset
            // their initializer Visible = true.
            UpdateColumnsVisibility();
            columnDate.Caption = Resources.ProductionOrderGridOrderDate;
            columnDate.DisplayFormat.FormatString = Resources.OrderDateColumnFormat;
            // This chained assignment sets AllowEdit to false on all four added columns at once.
            columnDeliveryDate.OptionsColumn.AllowEdit = columnSeller.OptionsColumn.AllowEdit =
                columnPayer.OptionsColumn.AllowEdit = columnStatus.OptionsColumn.AllowEdit = false;
            columnDeliveryDate.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;

            Columns.Add(columnDeliveryDate);
            Columns.Add(columnSeller);
            Columns.Add(columnPayer);
            Columns.Add(columnStatus);

            // Both calls set properties of the added columns alongside the base ones, so they must
            // follow the Columns.Add calls.
            UpdateColumnVisibleIndex();
            UpdateColumnFieldChooserVisibility();

            // The default sort drops the order-date sort and shows the newest created documents
            // first.
            columnDate.SortOrder = ColumnSortOrder.None;
            columnDateCreated.SortOrder = ColumnSortOrder.Descending;
            buttonCopy.Enabled = false;
            UniqueLayoutName = typeof(KonturExternalOrderGrid).Name;
            checkEditAutoRefresh.Visible = false;
        }

        /// <summary>
        /// Loads full EDI order documents for the given ids in one service call. If the call fails,
        /// the method returns an empty list rather than throwing, so callers go on with no orders.
        /// </summary>
        private IList<EdiOrderDocument> GetDocuments(List<Guid> guids) {
            var documents = new List<EdiOrderDocument>(0);
            var serviceCall = ServiceClientFactory.DocumentService.GetDocuments(DocumentType.EDI_ORDER, guids);
            var asyncCallHelper = new AsyncCallHelper<List<AbstractDocument>>();
            if (asyncCallHelper.Call(serviceCall)) {
                documents = asyncCallHelper.Value.Cast<EdiOrderDocument>().ToList();
            }

            return documents;
        }

        /// <summary>
        /// Возвращает кнопку обновления записей
        /// </summary>
        internal SimpleButton GetRefreshButton() {
            return buttonRefresh;
        }

        /// <summary>
        /// Hides every column in the view, then shows a fixed set. The delivery-date and status
        /// columns are not in that set; they stay visible only through their own initializers.
        /// </summary>
        private void UpdateColumnsVisibility() {
            foreach (GridColumn column in gridViewControl.Columns) {
                column.Visible = false;
            }

            columnDate.Visible = columnNumber.Visible = columnSum.Visible =
                columnSumWithoutNDS.Visible = columnStoreToAsString.Visible =
                    columnSeller.Visible = columnPayer.Visible = columnComment.Visible = true;
        }

        /// <summary>
        /// Fixes the left-to-right order of the ten shown columns, from order date at 0 to comment
        /// at 9.
        /// </summary>
        private void UpdateColumnVisibleIndex() {
            columnDate.VisibleIndex = 0;
            columnNumber.VisibleIndex = 1;
            columnDeliveryDate.VisibleIndex = 2;
            columnStoreToAsString.VisibleIndex = 3;
            columnPayer.VisibleIndex = 4;
            columnSeller.VisibleIndex = 5;
            columnStatus.VisibleIndex = 6;
            columnSum.VisibleIndex = 7;
            columnSumWithoutNDS.VisibleIndex = 8;
            columnComment.VisibleIndex = 9;
        }

        /// <summary>
        /// Removes every column from the customization form and then re-enables nine of them.
        /// columnSumWithoutNDS is not among the nine and stays out of the form.
        /// </summary>
        private void UpdateColumnFieldChooserVisibility() {
            foreach (GridColumn column in gridViewControl.Columns) {
                column.OptionsColumn.ShowInCustomizationForm = false;
            }

            columnDate.OptionsColumn.ShowInCustomizationForm = columnNumber.OptionsColumn.ShowInCustomizationForm =
                columnDeliveryDate.OptionsColumn.ShowInCustomizationForm =
                    columnStoreToAsString.OptionsColumn.ShowInCustomizationForm =
                        columnSeller.OptionsColumn.ShowInCustomizationForm =
                            columnPayer.OptionsColumn.ShowInCustomizationForm =
                                columnStatus.OptionsColumn.ShowInCustomizationForm = true;

            columnSum.OptionsColumn.ShowInCustomizationForm = columnComment.OptionsColumn.ShowInCustomizationForm =
                true;
        }

        /// <summary>
        /// Keeps only records that are ready to send and have a DocumentID, then loads their
        /// documents and runs three checks in a fixed order: seller EDI system, store GLN, seller
        /// GLN. The first check that finds problems lists the offending names and stops, so no
        /// order is sent.
        /// </summary>
        private void SendOrders(ICollection<EdiOrderDocumentListRecord> records) {
            if (records == null || !records.Any()) {
                return;
            }

            var guids = records
                .Where(IsReadyToSend)
                .Where(record => record.DocumentID.HasValue)
                .Select(record => record.DocumentID.Value)
                .ToList();

            var orders = GetDocuments(guids);

            // A seller counts as having no EDI system when the reference is null or equals the
            // predefined unspecified id. Names are de-duplicated and sorted so each appears once
            // in the message.
            var itemsWithoutSellerEdiSystem = orders
                .Where(order => order.Seller.EdiSystem == null || Equals(order.Seller.EdiSystem.Id, PredefinedGuids.EDI_SYSTEM_UNSPECIFIED_API_GUID.Id))
                .Select(order => order.Seller.NameLocal)
                .Distinct()
                .OrderBy(sellerName => sellerName)
                .ToArray();

            if (itemsWithoutSellerEdiSystem.Any()) {
                ShowSendOrderError(itemsWithoutSellerEdiSystem, Resources.KonturExternalOrderMissingSellerEdiSystemMessage);
                return;
            }

            // When a store is null, the document caption names the order in the message instead.
            var storesWithoutGln = orders
                .Where(order => !IsExistsGlnForStore(order.Store))
                .Select(order => order.Store?.FullName ?? order.DocumentFullCaption)
                .Distinct()
                .OrderBy(storeName => storeName)
                .ToArray();

            if (storesWithoutGln.Any()) {
                ShowSendOrderError(storesWithoutGln, Resources.KonturExternalOrderMissingStoreGlnMessage);
                return;
            }

            var sellerNamesWithoutGln = orders
                .Where(order => order.Seller.Gln.IsNullOrEmpty())
                .Select(order => order.Seller.NameLocal)
                .Distinct()
                .OrderBy(sellerName => sellerName)
                .ToArray();

            if (sellerNamesWithoutGln.Any()) {
                ShowSendOrderError(sellerNamesWithoutGln, Resources.KonturExternalOrderMissingSellerGlnMessage);
                return;
            }

            // All checked orders go in a single EdiService call, and the grid is reloaded only if
            // that call succeeds.
            var asyncCallHelper = new AsyncCallHelper();
            if (asyncCallHelper.Call(ServiceClientFactory.EdiService.SendOrders(orders))) {
                RefreshGrid(true);
            }
        }

        /// <summary>
        /// Builds the error text as the caption, one line per item prefixed with "- ", and a blank
        /// line after them. With two sellers, that gives the caption, two dash lines and an empty
        /// line.
        /// </summary>
        private void ShowSendOrderError(IList<string> incorrectItems, string caption) {
            var message = new StringBuilder(caption);
            message.AppendLine();
            incorrectItems.ForEach(item => {
                message.AppendLine("- " + item);
            });
            message.AppendLine();

            GuiUtil.ShowErrorMessage(this, message.ToString());
        }

        /// <summary>
        /// Walks store, department, legal person and corporation setup, and returns true at the
        /// first non-empty GLN. A null link returns false before the corporation fallback is
        /// reached. For example, a store with no GLN and no department gives false even when the
        /// corporation has a GLN.
        /// </summary>
        private bool IsExistsGlnForStore(Store store) {
            if (store == null) {
                return false;
            }
            if (!store.Gln.IsNullOrEmpty()) {
                return true;
            }
            DepartmentEntity department = store.DepartmentEntity;
            if (department == null) {
                return false;
            }
            if (!department.Gln.IsNullOrEmpty()) {
                return true;
            }
            JurPerson jurPerson = department.GetJurPerson();
            if (jurPerson == null) {
                return false;
            }
            if (!jurPerson.Gln.IsNullOrEmpty()) {
                return true;
            }
            return !CompanySetup.Corporation.Gln.IsNullOrEmpty();
        }

        /// <summary>
        /// Keeps records allowed to move to the target state, loads their documents, and asks for
        /// confirmation with the list of document captions. Cancel in any dialog stops the change
        /// without a service call.
        /// </summary>
        private void ProcessOrders(ICollection<EdiOrderDocumentListRecord> records, ToState status) {
            if (records == null || records.IsEmpty()) {
                return;
            }

            var guids = records.Where(record => IsAllowedToManualChangeOrderStatus(record, status)).Select(record => record.DocumentID.GetValueOrFakeDefault());
            var orders = GetDocuments(guids.ToList());

            // The caption list is built from the loaded documents, so it shows exactly the orders
            // the service call will receive.
            var documentNames = new StringBuilder();
            foreach (var order in orders) {
                documentNames.AppendLine("- " + order.DocumentFullCaption);
            }

            var asyncCallHelper = new AsyncCallHelper();
            IServiceMethodCall<object> serviceMethodCall;
            switch (status) {
                case ToState.Confirmed: {
                    if (DialogResult.Cancel == GuiUtil.ShowYesCancelMessageBox(this,
                            string.Format(Resources.ExternalOrderManualConfirmOrdersNotification, documentNames))) {
                        return;
                    }
                    serviceMethodCall = ServiceClientFactory.EdiService.ConfirmOrdersManually(orders);
                    break;
                }
                // This dialog has three answers: Cancel stops, Yes passes true and No passes false
                // as the second argument of DespatchOrdersManually.
                case ToState.Despatched: {
                    DialogResult result = GuiUtil.ShowYesNоCancelMessageBox(this,
                        string.Format(Resources.ExternalOrderManualDespatchOrdersNotification, documentNames));

                    if (result == DialogResult.Cancel) {
                        return;
                    }
                    serviceMethodCall = ServiceClientFactory.EdiService.DespatchOrdersManually(orders, result == DialogResult.Yes);
                    break;
                }
                case ToState.Canceled: {
                    if (DialogResult.Cancel == GuiUtil.ShowYesCancelMessageBox(this,
                            string.Format(Resources.ExternalOrderCancelOrdersNotification, documentNames))) {
                        return;
                    }
                    serviceMethodCall = ServiceClientFactory.EdiService.CancelOrders(orders);
                    break;
                }
                case ToState.Executed: {
                    if (DialogResult.Cancel == GuiUtil.ShowYesCancelMessageBox(this,
                            string.Format(Resources.ExternalOrderManualExecuteOrdersNotification,
                                documentNames))) {
                        return;
                    }
                    serviceMethodCall = ServiceClientFactory.EdiService.ExecuteOrdersManually(orders);
                    break;
                }
                // Reached only by a ToState value that has no case above.
                default:
                    throw new BrarovoException("Unexpected enumeration value");
            }
            // One call applies the change to all orders, and the grid refreshes only when that
            // call succeeds.
            if (asyncCallHelper.Call(serviceMethodCall)) {
                RefreshGrid(true);
            }
        }

        /// <summary>
        /// With no invoice entries it does nothing. With one entry it opens that invoice directly.
        /// With several it shows a dialog that lists them in order of DateCreated.
        /// </summary>
        private void OpenInvoiceDialog(EdiOrderDocumentListRecord record) {
            if (record == null || record.InvoiceIds == null || !record.InvoiceIds.Any()) {
                return;
            }

            if (record.InvoiceIds.Count == 1) {
                StoreCommonInstance.INSTANCE.OpenInvoice(record.InvoiceIds.First());
                return;
            }

            EdiOpenInvoicesDialog.ShowDialog(this, record.InvoiceIds.OrderBy(invoice => invoice.DateCreated).ToList());
        }

        /// <summary>
        /// Loads the order through StoreCommonInstance. A null result or a document that is not an
        /// EdiOrderDocument stops here, and a successful create opens the new invoice.
        /// </summary>
        private void CreateInvoice(EdiOrderDocumentListRecord record) {
            if (record == null) {
                return;
            }

            var order = StoreCommonInstance.INSTANCE.GetDocument(record.DocumentID.GetValueOrFakeDefault()) as EdiOrderDocument;
            if (order == null) {
                return;
            }

            var asyncCallHelper = new AsyncCallHelper<EdiIncomingInvoice>();
            if (asyncCallHelper.Call(ServiceClientFactory.EdiService.CreateInvoice(order))) {
                StoreCommonInstance.INSTANCE.OpenInvoice(asyncCallHelper.Value);
            }
        }

        /// <summary>
        /// Takes the current grid selection as a list and passes it to the overload below.
        /// </summary>
        private bool IsAllowSendSelected() {
            var records = BrarovoGridExtentions.GetSelectedRecords<AbstractDocumentListRecord>(gridViewControl).ToList();
            return Permission.CAN_SEND_EXTERNAL_ORDERS.IsAllowedForCurrentUser && IsAllowSendSelected(records);
        }

        /// <summary>
        /// Every selected record must be ready to send and outside the closed period.
        /// Enumerable.All returns true on an empty collection, so an empty selection passes when
        /// the permission is granted.
        /// </summary>
        private bool IsAllowSendSelected(ICollection<AbstractDocumentListRecord> records) {
            return Permission.CAN_SEND_EXTERNAL_ORDERS.IsAllowedForCurrentUser && records.All(record => IsReadyToSend(record as EdiOrderDocumentListRecord) && !IsInClosePeriod(record));
        }

        /// <summary>
        /// Send-all is enabled when at least one loaded record qualifies. SendOrders then filters
        /// out the rest again when the item is clicked.
        /// </summary>
        private bool IsAllowedToSendAll() {
            return Permission.CAN_SEND_EXTERNAL_ORDERS.IsAllowedForCurrentUser && Records.Any(record => IsReadyToSend(record as EdiOrderDocumentListRecord) && !IsInClosePeriod(record));
        }

        /// <summary>
        /// The as-casts in callers turn non-EDI records into null, which counts as not ready.
        /// Deleted records are not ready either.
        /// </summary>
        private bool IsReadyToSend(EdiOrderDocumentListRecord record) {
            return record != null && !record.Deleted && record.Status == EdiOrderStatus.READY_TO_SEND;
        }

        /// <summary>
        /// Like the three checks below, this combines the permission with a per-record state check
        /// and the closed period for every selected record.
        /// </summary>
        private bool IsAllowedToManualConfirmSelected() {
            var records = BrarovoGridExtentions.GetSelectedRecords<AbstractDocumentListRecord>(gridViewControl);

            return Permission.CAN_SEND_EXTERNAL_ORDERS.IsAllowedForCurrentUser && records.All(record => IsAllowedToManualChangeOrderStatus(record as EdiOrderDocumentListRecord, ToState.Confirmed) && !IsInClosePeriod(record));
        }

        private bool IsAllowedToManualDispatchSelected() {
            var records = BrarovoGridExtentions.GetSelectedRecords<AbstractDocumentListRecord>(gridViewControl);
            return Permission.CAN_SEND_EXTERNAL_ORDERS.IsAllowedForCurrentUser && records.All(record => IsAllowedToManualChangeOrderStatus(record as EdiOrderDocumentListRecord, ToState.Despatched) && !IsInClosePeriod(record));
        }

        private bool IsAllowedToCancelSelected() {
            var records = BrarovoGridExtentions.GetSelectedRecords<AbstractDocumentListRecord>(gridViewControl);
            return Permission.CAN_SEND_EXTERNAL_ORDERS.IsAllowedForCurrentUser && records.All(record => IsAllowedToManualChangeOrderStatus(record as EdiOrderDocumentListRecord, ToState.Canceled) && !IsInClosePeriod(record));
        }

        private bool IsAllowedToManualExecuteSelected() {
            var records = BrarovoGridExtentions.GetSelectedRecords<AbstractDocumentListRecord>(gridViewControl);
            return Permission.CAN_SEND_EXTERNAL_ORDERS.IsAllowedForCurrentUser && records.All(record => IsAllowedToManualChangeOrderStatus(record as EdiOrderDocumentListRecord, ToState.Executed) && !IsInClosePeriod(record));
        }

        /// <summary>
        /// Requires exactly one selected row, and that row must have at least one invoice entry.
        /// </summary>
        private bool IsAllowToOpenInvoiceSelected() {
            if (gridViewControl.SelectedRowsCount != 1) {
                return false;
            }

            var record =
                BrarovoGridExtentions.GetSelectedRecords<EdiOrderDocumentListRecord>(gridViewControl)
                    .FirstOrDefault();
            return record != null && record.InvoiceIds.Any();
        }

        /// <summary>
        /// This grid does not offer the base show-transaction button.
        /// </summary>
        protected override bool ShouldAddShowTransactionButton => false;

        /// <summary>
        /// Opens an empty order form in a new tab. Each click uses a fresh generated key, so the
        /// key never repeats one used by an earlier tab.
        /// </summary>
        protected override void NewButtonClicked(EventArgs e) {
            var ediOrderForm = new KonturExternalOrderForm();
            ediOrderForm.SetData(null);
            ediOrderForm.Dock = DockStyle.Fill;

            var newTabKey = GuidGenerator.Next().ToString();

            TabManager.INSTANCE.AddOrSelectPage(ediOrderForm, Resources.ExternalOrderGridNewOrderOfDishesProducts,
                newTabKey, Common.ControlExtentions.ControlExtensions.CheckForClose,
                1002);
        }

        /// <summary>
        /// After the base call, the document is fetched again as EDI_ORDER whatever docType is
        /// passed, and is opened only if the fetch succeeds.
        /// </summary>
        protected override void OpenDocument(Guid id, DocumentType docType) {
            base.OpenDocument(id, docType);
            var asyncCallHelper = new AsyncCallHelper<AbstractDocument>();

            var serviceMethodCall = ServiceClientFactory.DocumentService.GetDocument(DocumentType.EDI_ORDER, id);
            if (asyncCallHelper.Call(serviceMethodCall)) {
                var value = (EdiOrderDocument)asyncCallHelper.Value;
                OpenKonturOrderDocument(value);
            }
        }

        /// <summary>
        /// The duplicate loses the confirmed delivery date and each item's confirmed fields, so it
        /// opens without the source order's confirmed values.
        /// </summary>
        protected override void OpenDuplicatedDocument(AbstractDocument document) {
            base.OpenDuplicatedDocument(document);

            var order = document as EdiOrderDocument;
            if (order == null) {
                return;
            }

            order.ConfirmedDeliveryDate = null;
            order.Items.ToList().ForEach(delegate(EdiOrderItem item) {
                item.ClearConfirmedFields();
            });

            OpenKonturOrderDocument(order);
        }

        private void OpenKonturOrderDocument(EdiOrderDocument document) {
            if (document == null) {
                return;
            }
            StoreCommonInstance.INSTANCE.OpenExternalOrder(document);
        }

        /// <summary>
        /// The selection is read once, when the menu is built, and the handlers act on that list
        /// even if the selection changes before a click. Send-all instead reads Records at click
        /// time.
        /// </summary>
        protected override void GenerateRowContexMenu(int index, GridViewMenu menu) {
            base.GenerateRowContexMenu(index, menu);

            var selectedRecords = BrarovoGridExtentions
                .GetSelectedRecords<EdiOrderDocumentListRecord>(gridViewControl).ToList();

            // BeginGroup draws a separator only when the base menu has already added items.
            var sendOrdersItem = new DXMenuItem(Resources.ExternalOrderGridSendSelected,
                (sender, e) => SendOrders(selectedRecords)) {
                    Enabled = IsAllowSendSelected(),
                    BeginGroup = menu.Items.Count > 0,
                };
            menu.Items.Add(sendOrdersItem);

            var sendAllProcessedOrdersItem = new DXMenuItem(Resources.ExternalOrderGridSendAllProcessed,
                (sender, e) => SendOrders(Records.Cast<EdiOrderDocumentListRecord>().ToList()));
            sendAllProcessedOrdersItem.Enabled = IsAllowedToSendAll();
            menu.Items.Add(sendAllProcessedOrdersItem);

            // The four status changes share one submenu. Each item is enabled by its own check,
            // and each calls ProcessOrders with its ToState value.
            var manualChangeMenuItem =
                new DXSubMenuItem(Resources.ExternalOrderGridChangeOrderStatusMenuItem);

            var confirmItem = new DXMenuItem(Resources.ExternalOrderGridConfirmMenuItem, (sender, e) => ProcessOrders(selectedRecords, ToState.Confirmed));
            confirmItem.Enabled = IsAllowedToManualConfirmSelected();
            manualChangeMenuItem.Items.Add(confirmItem);

            var despatchItem = new DXMenuItem(Resources.ExternalOrderGridDespatchMenuItem, (sender, e) => ProcessOrders(selectedRecords, ToState.Despatched));
            despatchItem.Enabled = IsAllowedToManualDispatchSelected();
            manualChangeMenuItem.Items.Add(despatchItem);


            var cancelItem = new DXMenuItem(Resources.ExternalOrderGridCancelMenuItem, (sender, e) => ProcessOrders(selectedRecords, ToState.Canceled));
            cancelItem.Enabled = IsAllowedToCancelSelected();
            manualChangeMenuItem.Items.Add(cancelItem);

            var executeItem = new DXMenuItem(Resources.ExternalOrderGridExecuteMenuItem, (sender, e) => ProcessOrders(selectedRecords, ToState.Executed));
            executeItem.Enabled = IsAllowedToManualExecuteSelected();
            manualChangeMenuItem.Items.Add(executeItem);

            menu.Items.Add(manualChangeMenuItem);

            // Both invoice items act on the first captured record only.
            var openInvoiceItem = new DXMenuItem(Resources.ExternalOrderGridOpenInvoice,
                (sender, e) => OpenInvoiceDialog(selectedRecords.FirstOrDefault())) {
                Enabled = IsAllowToOpenInvoiceSelected(),
                BeginGroup = true,
            };
            menu.Items.Add(openInvoiceItem);

            var createInvoiceItem = new DXMenuItem(Resources.ExternalOrderGridCreateInvoice,
                (sender, e) => CreateInvoice(selectedRecords.FirstOrDefault())) {
                    Enabled = IsAllowedToCreateInvoice()
                };

            menu.Items.Add(createInvoiceItem);
        }

        /// <summary>
        /// The cast assumes that every record in this grid is an EdiOrderDocumentListRecord. FAILED
        /// rows get pink in both gradient colours, and a seller the current user may not see gets
        /// the invisible-supplier styling in its own cell only.
        /// </summary>
        protected override void SetRowCellStyle(AbstractDocumentListRecord record, RowCellStyleEventArgs e) {
            base.SetRowCellStyle(record, e);

            var gridRecord = (EdiOrderDocumentListRecord)record;
            if (gridRecord.Status == EdiOrderStatus.FAILED) {
                e.Appearance.BackColor = e.Appearance.BackColor2 = System.Drawing.Color.Pink;
            }

            if (e.Column == columnSeller && gridRecord.Seller != null && !UserHelper.IsVisible(gridRecord.Seller)) {
                BrarovoGridExtentions.SetInvisibleSupplier(e.Appearance);
            }
        }

        /// <summary>
        /// Out of what the base allows, only CREATED or READY_TO_SEND orders are kept, and others
        /// are dropped without a message. With three records selected, one of them FAILED, two are
        /// returned.
        /// </summary>
        protected override ICollection<AbstractDocumentListRecord> GetRecordsToDelete(IEnumerable<AbstractDocumentListRecord> selectedRecords) {
            return
                base.GetRecordsToDelete(selectedRecords)
                    .Cast<EdiOrderDocumentListRecord>()
                    .Where(
                        record =>
                            record.Status == EdiOrderStatus.CREATED ||
                            record.Status == EdiOrderStatus.READY_TO_SEND)
                    .Cast<AbstractDocumentListRecord>()
                    .ToList();
        }

        /// <summary>
        /// An EDI record that is already processed cannot be processed again, on top of the base
        /// rule.
        /// </summary>
        protected override bool IsProcessActionEnabled(AbstractDocumentListRecord record) {
            var result = base.IsProcessActionEnabled(record);
            if (record is EdiOrderDocumentListRecord) {
                result &= !record.Processed;
            }
            return result;
        }

        /// <summary>
        /// Undoing processing is allowed only while the order is still CREATED or READY_TO_SEND,
        /// added to the base condition.
        /// </summary>
        protected override bool IsUndoProcessActionEnabled(AbstractDocumentListRecord record) {
            var result = base.IsUndoProcessActionEnabled(record);
            var orderDocumentListRecord = record as EdiOrderDocumentListRecord;
            if (orderDocumentListRecord != null) {
                result &= orderDocumentListRecord.Status == EdiOrderStatus.CREATED ||
                          orderDocumentListRecord.Status == EdiOrderStatus.READY_TO_SEND;
            }

            return result;
        }
    }
}
