/*
 * Loads an EDI order document into an editor form with a banded item grid, keeps the per-row
 * editors (package combo, supplier product completions) in step with the focused row, and
 * refreshes prices from supplier and independent price lists. OnSetData copies document fields and
 * items into the controls while supressEvent is set, so change handlers do not mark the form
 * dirty, then sets the read-only state and the dirty flag in its finally block. Row helpers run in
 * a fixed order: the container combo is filled before a container is picked from it, and
 * supplier-product filters are rebuilt afterwards. The methods share recordList, supplierPrice,
 * independentPrice, IsChanged and supressEvent, and SetReplenishmentData and UpdatePriceList
 * rewrite rows before refreshing the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using Brarovo.Common;
using Brarovo.Common.Extensions;
using Brarovo.Common.Properties;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common.ControlExtentions;
using Brarovo.UI;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls;
using Brarovo.UI.Common.Controls.Completion;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.DocumentManager;

namespace Brarovo.UI
{
    public partial class KonturExternalOrderForm : BaseDocumentEditor, IReplenishmentable, IReplenishmentableDocument
    {
        /// <summary>
        /// Shows the with-VAT bands only when prices include VAT and the without-VAT bands only
        /// when they exclude it; if VatAccounting equals neither value, both groups are hidden.
        /// </summary>
        private void ChangeMoneyBandsVisibility()
        {
            bandsWithVat.ForEach(band =>
                band.Visible = VatAccounting.Equals(VatAccounting.VAT_INCLUDED_IN_PRICE)
            );

            bandsWithoutVat.ForEach(band =>
                band.Visible = VatAccounting.Equals(VatAccounting.VAT_NOT_INCLUDED_IN_PRICE)
            );
        }

        /// <summary>
        /// Fills the form from OrderDocument, or gives a new order its next number when it is null;
        /// the finally block runs even if loading throws, so supressEvent is cleared and the
        /// control state is reapplied in every case.
        /// </summary>
        protected override void OnSetData()
        {
            var document = OrderDocument;
            splitContainerControl.PanelVisibility = SplitPanelVisibility.Panel1;

            // Setting the controls below fires their change events; while this flag is set
            // OnChanged ignores them, so loading does not enable Save.
            supressEvent = true;

            try
            {
                if (OrderDocument != null)
                {
                    DocumentNumberStr = document.DocumentNumber;
                    DateIncoming = document.DateIncoming;
                    StoreBuyer = document.Store;
                    Supplier = document.Seller;
                    Comment = document.Comment;
                    Payer = document.Payer;
                    checkEditProcessed.Checked = document.Status == DocumentStatus.PROCESSED;
                    // Once a response has been received, the unit column shows the confirmed unit
                    // instead of the ordered one.
                    columnMeasureUnit.FieldName = IsResponseReceived ? "ConfirmedEdiAmountUnit" : "EdiAmountUnit";
                    DateDelivery = document.DeliveryDate;
                    // A confirmed delivery date replaces the requested one in the editor; the
                    // editor is highlighted only when both dates exist and differ, e.g. requested
                    // on the 10th and confirmed for the 12th.
                    if (document.ConfirmedDeliveryDate.HasValue)
                    {
                        DateDelivery = document.ConfirmedDeliveryDate.GetValueOrFakeDefault();
                        if (document.DeliveryDate.HasValue &&
                            !Equals(document.DeliveryDate.GetValueOrFakeDefault(), document.ConfirmedDeliveryDate.GetValueOrFakeDefault()))
                        {
                            dateEditDeliveryDate.BackColor = colorExclamationBackColor;
                        }
                    }

                    recordList.Set(OrderDocument.Items);
                    // Each loaded item gets the form's supplier; inconsistent container data is
                    // only logged, and the item is still shown.
                    foreach (var record in recordList)
                    {
                        record.Supplier = Supplier;

                        if (record.IsContainerCapacityIncorrect)
                        {
                            if (record.Container == null)
                            {
                                log.ErrorFormat(
                                    "Missing container for ContainerId = {0}, record.OnePlaceAmount = {1}",
                                    record.ContainerId,
                                    record.OnePlaceAmount
                                );
                            }
                            else
                            {
                                log.ErrorFormat(
                                    "Different container capacity: record.ContainerId = {0}, record.Container.Count = {1}, record.OnePlaceAmount = {2}",
                                    record.ContainerId,
                                    record.Container.Count,
                                    record.OnePlaceAmount
                                );
                            }
                        }
                    }
                    if (recordList.Any())
                    {
                        gridView.SelectRow(0);
                    }

                    // Cleared first so a reload does not append to the previous document's
                    // additional items; a null collection leaves the list empty, which later hides
                    // the second split panel.
                    additionalItems.Clear();
                    if (OrderDocument.AdditionalItems != null)
                    {
                        additionalItems.AddRange(OrderDocument.AdditionalItems);
                    }

                    OnDocumentSetup();
                }
                else
                {
                    // A new document gets the next EDI order number; the other header fields keep
                    // their current values.
                    DocumentNumberStr = DocumentNumbers.NextDocumentNumber(DocumentType.EDI_ORDER);
                }

                // Called in both branches; a null document is shown with the NOT_CONFIRMED status.
                UpdateDocumentStatus(document);

                if (IsEditable)
                {
                    // Editable orders end with a blank input row; AddEmptyRow adds nothing if the
                    // last row already has no product.
                    AddEmptyRow();
                }

                // The confirmed amount, price and sum columns are the inverse of editability:
                // hidden while the order can be edited, shown once it is read-only.
                gridBandConfirmedAmount.Visible = gridBandConfirmedPrice.Visible = columnConfirmedAmountInPacking.Visible = columnConfirmedAmount.Visible = columnConfirmedPrice.Visible = columnConfirmedSum.Visible = columnConfirmedPriceWithoutVat.Visible = columnConfirmedSumWithoutVat.Visible = !IsEditable;
                UpdateStoreBalances();
            }
            finally
            {
                // Runs after loading: a duplicated document starts as changed with Save enabled,
                // and any other document starts unchanged.
                PrepareFormAndFlagsWhenChange(OrderDocument != null && OrderDocument.IsDuplicate);

                // Marshalled to the UI thread when called from another thread, since it sets
                // control properties.
                this.InvokeIfNeeded(() => SetControlState(IsEditable));

                // The lower panel appears only when the document has additional items.
                splitContainerControl.PanelVisibility = additionalItems.Any() ? SplitPanelVisibility.Both : SplitPanelVisibility.Panel1;
                supressEvent = false;
            }
        }

        private void SetControlState(bool isEditable)
        {
            dateEditDeliveryDate.Properties.ReadOnly =
                comboBoxPayer.Properties.ReadOnly =
                    memoExEditComment.Properties.ReadOnly =
                        completionSupplier.Properties.ReadOnly =
                            dateEditDate.Properties.ReadOnly =
                                textEditDocumentNumber.Properties.ReadOnly = !isEditable;

            completionSupplier.Properties.ShowEditButton = completionSupplier.Properties.ShowAddButton = IsEditable;
            // The buyer store stays locked once incoming invoices exist for the order, even when
            // the rest of the form is editable; this check calls the EDI service each time the
            // state is applied.
            completionStoreBuyer.Properties.ReadOnly =
                !isEditable ||
                    (OrderDocument != null &&
                        GetIncomingInvoices(OrderDocument).Any());
            // The add and edit buttons on the buyer store completion follow its read-only state
            // unless the data model's permissions explicitly turn them off; a missing permission
            // value counts as allowed.
            var permissions = completionStoreBuyer.Properties.DataModel as CompletionPermissions;

            if (permissions != null)
            {
                if (permissions.CanShowAddButton.HasValue)
                {
                    if (permissions.CanShowAddButton.Value)
                    {
                        completionStoreBuyer.Properties.ShowAddButton = !completionStoreBuyer.Properties.ReadOnly;
                    }
                    else
                    {
                        completionStoreBuyer.Properties.ShowAddButton = false;
                    }
                }
                else
                {
                    completionStoreBuyer.Properties.ShowAddButton = !completionStoreBuyer.Properties.ReadOnly;
                }

                if (permissions.CanShowEditButton.HasValue)
                {
                    if (permissions.CanShowEditButton.Value)
                    {
                        completionStoreBuyer.Properties.ShowEditButton = !completionStoreBuyer.Properties.ReadOnly;
                    }
                    else
                    {
                        completionStoreBuyer.Properties.ShowEditButton = false;
                    }
                }
                else
                {
                    completionStoreBuyer.Properties.ShowEditButton = !completionStoreBuyer.Properties.ReadOnly;
                }
            }
            else
            {
                completionStoreBuyer.Properties.ShowEditButton =
                    completionStoreBuyer.Properties.ShowAddButton = !completionStoreBuyer.Properties.ReadOnly;
            }
            checkEditProcessed.Enabled = IsEditable;
            gridOrder.ShowDeleteMenuItem = IsEditable;

            gridView.AllowCut = 
                gridView.AllowPaste = IsEditable;
            gridView.OptionsBehavior.Editable = IsEditable;
        }

        /// <summary>
        /// Fetches the invoices for the current order through AsyncCallHelper; a failed call yields
        /// an empty list instead of null, so callers can use Any() directly.
        /// </summary>
        private ICollection<EdiIncomingInvoice> GetIncomingInvoices(EdiOrderDocument document)
        {
            var @event = ServiceClientFactory.EdiService.GetInvoices(OrderDocument.Id);
            var ret = new AsyncCallHelper<ICollection<EdiIncomingInvoice>>();
            return ret.Call(@event) ? ret.Value : new List<EdiIncomingInvoice>();
        }

        /// <summary>
        /// Appends a blank item unless the last row already lacks a product, so repeated calls do
        /// not stack blank rows; its number is Count + 1, e.g. 3 rows give the new row Num 4.
        /// </summary>
        private void AddEmptyRow()
        {
            if (recordList.Any() && recordList.Last().Product == null)
            {
                return;
            }

            var newRecord = new EdiOrderItem(OrderDocument, recordList.Count + 1);
            newRecord.Supplier = Supplier;
            recordList.Add(newRecord);
        }

        /// <summary>
        /// Picks a row's container in priority order: the container of the matching supplier price
        /// item, then that of the matching independent price item, then the first combo entry if
        /// the current container is not in the combo.
        /// </summary>
        private void SetContainer(EdiOrderItem record)
        {
            if (record == null) return;

            // The package combo is disabled for blank rows, and those rows get no container.
            comboBoxPackageType.Enabled = !record.IsEmptyRecord;

            if (record.IsEmptyRecord) return;

            if (record.Product != null)
            {
                // When the row has a supplier product and a supplier price list exists, the
                // independent list is not consulted even if no supplier item matches; the combo
                // fallback below is used instead.
                if (record.SupplierProduct != null && supplierPrice != null)
                {
                    var supplierPriceListItem = supplierPrice
                        .AllNotDeletedItems()
                        .FirstOrDefault(item => Equals(item.SupplierProduct, record.SupplierProduct));
                    if (supplierPriceListItem != null)
                    {
                        record.Container = record.Product.GetContainerById(supplierPriceListItem.ContainerId);
                        return;
                    }
                }
                else
                {
                    // A missing independent price list gives null here through the ?. operator,
                    // and control falls through to the fallback.
                    var independentPriceListItem = independentPrice?
                        .AllNotDeletedItems()
                        .FirstOrDefault(item => Equals(item.NativeProduct, record.Product));
                    if (independentPriceListItem != null)
                    {
                        record.Container = record.Product.GetContainerById(independentPriceListItem.ContainerId);
                        return;
                    }
                }
            }
            // Relies on UpdateContainersList having filled the combo for this row first; a
            // container already in the list is kept.
            if (comboBoxPackageType.Items.Count > 0)
            {
                if (record.Container == null || !comboBoxPackageType.Items.Contains(record.Container))
                {
                    record.Container = (Container)comboBoxPackageType.Items[0];
                }
            }
        }

        /// <summary>
        /// Refills the package combo with the row's non-deleted containers, replacing the previous
        /// row's entries.
        /// </summary>
        private void UpdateContainersList(EdiOrderItem record)
        {
            if (record == null)
            {
                return;
            }

            var containerList = record
                .GetContainers()
                .Where(container => !container.Deleted)
                .ToList();

            comboBoxPackageType.Items.Clear();
            comboBoxPackageType.Items.AddRange(containerList);
        }

        /// <summary>
        /// Accepts a completion entry only if it is a Product listed as the supplier product of
        /// some non-deleted supplier price item whose native product is the row's product; any
        /// other entry, or a null row, is rejected.
        /// </summary>
        private bool FilterFunction(object data, EdiOrderItem record)
        {
            var product = data as Product;
            if (product == null || record == null)
                return false;

            return
                supplierPrice
                    .AllNotDeletedItems()
                    .Where(item => Equals(record.Product, item.NativeProduct))
                    .Select(si => si.SupplierProduct)
                    .Contains(product);
        }

        private void UpdateSupplierFilterList(EdiOrderItem record)
        {
            // Filters are cleared first so a previous row's filter does not carry over, including
            // when the method returns early below.
            if (completionSupplierProduct.DataModel != null)
            {
                completionSupplierProduct.DataModel.HardFilters.Clear();
            }
            if (completionSupplierProductCode.DataModel != null)
            {
                completionSupplierProductCode.DataModel.HardFilters.Clear();
            }

            // No filter is added for a missing or blank row, no supplier, a supplier allowed to
            // receive goods outside its price list, no price list, or a product absent from that
            // list; the completions then carry no hard filter.
            if (record == null
                || record.IsEmptyRecord
                || Supplier == null
                || Supplier.AllowInvoiceIncomeNotInPriceList.GetValueOrDefault()
                || supplierPrice == null || supplierPrice.AllNotDeletedItems().Where(item => Equals(record.Product, item.NativeProduct)).IsEmpty())
                return;

            // One filter list is shared by both completions; it captures the row passed in, so it
            // has to be rebuilt whenever the focused row changes.
            var filters = new List<CompletionDataFilter>
            {
                new CompletionDataFilter(
                    handler => string.Empty,
                    data => FilterFunction(data, record))
            };
            
            if (completionSupplierProduct.DataModel != null)
            {
                completionSupplierProduct.DataModel.HardFilters.AddRange(filters);
            }

            if (completionSupplierProductCode.DataModel != null)
            {
                completionSupplierProductCode.DataModel.HardFilters.AddRange(filters);
            }
        }

        /// <summary>
        /// Refreshes the row editors for the newly focused row; unlike SetProductDependentFields it
        /// does not pick a container, so moving between rows does not alter their data.
        /// </summary>
        private void CurrentRowChanged()
        {
            if (VsHelper.IsDesigntime)
                return;

            var record = gridView.GetFocusedRow<EdiOrderItem>();
            if (record == null)
            {
                return;
            }

            UpdateContainersList(record);
            UpdateSupplierFilterList(record);
        }

        /// <summary>
        /// Rebuilds the row editors after a row's product changes, filling the combo before
        /// SetContainer reads it; pass setContainer false to keep a container already set on the
        /// row, as SetReplenishmentData does.
        /// </summary>
        private void SetProductDependentFields(EdiOrderItem record, bool setContainer = true)
        {
            if (record == null || record.IsEmptyRecord)
            {
                return;
            }

            UpdateContainersList(record);
            if (setContainer)
            {
                SetContainer(record);
            }
            UpdateSupplierFilterList(record);
        }

        /// <summary>
        /// Marks the form dirty on edits; ignored while loading (supressEvent) or when the document
        /// cannot be edited.
        /// </summary>
        private void OnChanged()
        {
            if (CanEdit && !supressEvent)
            {
                PrepareFormAndFlagsWhenChange(true);
            }
        }

        /// <summary>
        /// Keeps IsChanged and both Save buttons in agreement; passing false after a load disables
        /// saving until the next edit.
        /// </summary>
        private void PrepareFormAndFlagsWhenChange(bool isChanged)
        {
            IsChanged = isChanged;
            buttonsPanelControl.ButtonSave.Enabled = buttonsPanelControl.ButtonSaveAndClose.Enabled = isChanged;
        }

        /// <summary>
        /// Reloads an EDI order by id from the document service and returns null when the call
        /// fails.
        /// </summary>
        private EdiOrderDocument UpdateDocument(Guid id)
        {
            var ret = new AsyncCallHelper<AbstractDocument>();
            var @event = ServiceClientFactory.DocumentService.GetDocument(DocumentType.EDI_ORDER, id);
            return ret.Call(@event) ? (EdiOrderDocument)ret.Value : null;
        }

        /// <summary>
        /// Shows the localized status in exclamation colour for NOT_CONFIRMED and
        /// EXTERNAL_PROCESSED_ERRROR and in regular colour for the other listed statuses; a status
        /// not listed keeps the label's previous colour.
        /// </summary>
        private void UpdateDocumentStatus(EdiOrderDocument document)
        {
            var status = document == null ? EdiOrderStatus.NOT_CONFIRMED : document.EdiStatus;

            labelStatus.Text = EdiOrderDocument.GetLocalizedStatus(status);

            switch (status)
            {
                case EdiOrderStatus.NOT_CONFIRMED:
                    labelStatus.ForeColor = colorExclamationText;
                    break;
                case EdiOrderStatus.ACCEPTED:
                    labelStatus.ForeColor = colorRegularText;
                    break;
                case EdiOrderStatus.CLARIFICATION:
                    labelStatus.ForeColor = colorRegularText;
                    break;
                case EdiOrderStatus.CRASH:
                    labelStatus.ForeColor = colorRegularText;
                    break;
                case EdiOrderStatus.ERROR:
                    labelStatus.ForeColor = colorRegularText;
                    break;
                case EdiOrderStatus.EXTERNAL_ACCEPT_ERROR:
                    labelStatus.ForeColor = colorRegularText;
                    break;
                case EdiOrderStatus.EXTERNAL_ACCEPTED:
                    labelStatus.ForeColor = colorRegularText;
                    break;
                case EdiOrderStatus.EXTERNAL_PROCESSED_ERRROR:
                    labelStatus.ForeColor = colorExclamationText;
                    break;
            }
        }

        /// <summary>
        /// Renumbers rows 1..n by list position, e.g. after the second of three rows is removed,
        /// the remaining rows get 1 and 2.
        /// </summary>
        private void UpdateItemsNumeration()
        {
            for (int i = 0; i < recordList.Count; i++)
            {
                recordList[i].Num = i + 1;
            }
        }

        /// <summary>
        /// Reloads the price lists when needed and, after the user confirms, remaps supplier
        /// products and recalculates prices on non-blank rows.
        /// </summary>
        private void UpdatePriceList(bool forced = true)
        {
            // A price list counts as outdated when it is missing or does not cover the date in the
            // date editor.
            var supplierPriceOutdated = supplierPrice == null || !supplierPrice.ContainsDate(dateEditDate.DateTime.Date);
            var independentPriceOutdated = independentPrice == null || !independentPrice.ContainsDate(dateEditDate.DateTime.Date);

            // Without forced, nothing happens while both lists still cover the date.
            if (!supplierPriceOutdated && !independentPriceOutdated && !forced)
                return;

            #region проверка необходимости подгрузки свежего прайса
            // The supplier list is reloaded for the incoming date when a supplier is set and the
            // list is outdated or forced, kept when a supplier is set and the list is current, and
            // cleared when there is no supplier.
            supplierPrice = (Supplier != null && (supplierPriceOutdated || forced))
                ? SupplierPriceRepository.Instance.GetPriceList(this, Supplier, DateIncoming.Date)
                : Supplier != null ? supplierPrice : null;

            independentPrice = (independentPriceOutdated || forced)
                ? IndependentPriceListRepository.Instance.GetPriceList(DateIncoming.Date, this)
                : independentPrice;
            #endregion

            // The price lists stay replaced even when there are no filled rows to update; the
            // method returns only before touching items.
            var unsavedPriceRecordList = recordList.Where(record => !record.IsEmptyRecord).ToList();
            if (!unsavedPriceRecordList.Any()) return;

            var result = GuiUtil.ShowExtraConfirmationDialog(
                this, Resources.UpdatePricesConfirmationDialogText,
                DocumentType.EDI_ORDER.ToString(),
                Resources.UpdatePricesConfirmationDialogYesButton,
                Resources.UpdatePricesConfirmationDialogNoButton,
                Resources.UpdatePricesConfirmationDialogCancelButton);
            // Cancel leaves all rows untouched, although the price lists above have already been
            // replaced.
            if (result == DialogResult.Cancel)
                return;
            #region pricelist to supplierProduct
            foreach (var record in recordList)
            {
                if (record.Product != null)
                {
                    var recordTmp = record;

                    // A row with a product gets its supplier product from a price item with the
                    // same container; a row without a container is matched against Guid.Empty.
                    record.UpdateSupplierProduct(supplierPrice,
                        priceItem => priceItem.ContainerId == (recordTmp.ContainerId ?? Guid.Empty));
                }
                else if (record.SupplierProduct != null)
                {
                    // A row with only a supplier product gets its product from the supplier list
                    // instead.
                    record.SetProductBySupplierProduct(supplierPrice);
                }
            }
            #endregion
            // Yes overwrites every price; the other non-cancel answer updates only prices that are
            // still zero.
            var onlyZeroPrices = result != DialogResult.Yes;
            unsavedPriceRecordList.ForEach(r => r.UpdatePriceByPriceList(supplierPrice, independentPrice, onlyZeroPrices));
            gridView.RefreshData();
        }

        /// <summary>
        /// Replaces all rows with the replenishment items, keeping products already in the order in
        /// their previous relative positions.
        /// </summary>
        public void SetReplenishmentData(DocumentReplenishmentDto replenishment, string documentNumber)
        {
            if (!String.IsNullOrEmpty(documentNumber)) DocumentNumberStr = documentNumber;
            completionSupplier.EditValue = replenishment.Supplier;
            completionStoreBuyer.EditValue = replenishment.Store;

            // The sort key is the product's index in the current list, and new products get Count,
            // so they go last; OrderBy is stable, so ties keep replenishment order. E.g. current
            // [A, B] and incoming [C, B, A] give keys 2, 1, 0 and the result A, B, C. ToArray
            // evaluates the keys now, before recordList is cleared.
            var orderedItems = replenishment.Items
                .OrderBy(newItem =>
                {
                    var oldItemIndex = recordList.IndexOf(oldItem => Equals(oldItem.Product, newItem.Product));
                    if (oldItemIndex == -1) oldItemIndex = recordList.Count;
                    return oldItemIndex;
                })
                .ToArray();

            recordList.Clear();
            foreach (var productReplenishmentDto in orderedItems)
            {
                var newItem = new EdiOrderItem(OrderDocument, recordList.Count + 1)
                {
                    Product = productReplenishmentDto.Product,
                    OrderedAmountInPacking = productReplenishmentDto.ContainerAmount,
                    Container = productReplenishmentDto.Container
                };

                // The container cost becomes the with-VAT or the without-VAT price depending on
                // the VAT mode; in any other mode no price is set.
                if (VatAccounting.Equals(VatAccounting.VAT_INCLUDED_IN_PRICE))
                {
                    newItem.OrderedPriceWithVat = productReplenishmentDto.ContainerCost;
                }
                else if (VatAccounting.Equals(VatAccounting.VAT_NOT_INCLUDED_IN_PRICE))
                {
                    newItem.OrderedPriceWithoutVat = productReplenishmentDto.ContainerCost;
                }

                // The predicate that returns true accepts a supplier price item with any
                // container.
                newItem.UpdateSupplierProduct(supplierPrice, priceItem => true);

                recordList.Add(newItem);
            }

            gridView.RefreshData();

            // setContainer is false so the container taken from the replenishment is not
            // overridden for the focused row.
            SetProductDependentFields(gridView.GetFocusedRow<EdiOrderItem>(), false);
            UpdateStoreBalances();
            AddEmptyRow();
            // Marks the form dirty when it is editable, so the loaded rows can be saved.
            OnChanged();
        }

        /// <summary>
        /// SetData(null) sends OnSetData into the new-document branch; the GUID string passed to
        /// AddOrSelectPage is newly generated on every call.
        /// </summary>
        public static KonturExternalOrderForm CreateNewDocumentInTab()
        {
            var control = new KonturExternalOrderForm {Dock = DockStyle.Fill};
            control.SetData(null);
            TabManager.INSTANCE.AddOrSelectPage(control, Production.Resources.ExternalOrderGridNewOrderOfDishesProducts, GuidGenerator.Next().ToString(),
                ControlExtensions.CheckForClose);
            return control;
        }

        /// <summary>
        /// First throws InvalidOperationException when no non-deleted KONTUR system exists.
        /// </summary>
        private EdiSystem GetDefaultEdiSystem()
        {
            return EntityManager.INSTANCE.GetAllNotDeleted<EdiSystem>().First(system => system.SystemType == EdiSystemType.KONTUR);
        }
    }
}
