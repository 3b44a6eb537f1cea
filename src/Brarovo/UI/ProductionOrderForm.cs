/*
 * Edits one production order document: the user sets a date, a source party (a store or a user)
 * and a blank with its receiving party, and enters item amounts in the blank control. OnSetData
 * either loads an existing document or creates a new one, then attaches the Changing handlers that
 * ask before a date, receiver or source change would discard entered amounts. The Changed handlers
 * rebuild the blank through SetBlank for new documents, or refresh records for saved ones.
 * FillDocument copies the controls into the document and builds afterSaveProcessor, which
 * OnAfterSave runs once the save succeeds to refresh open consolidated order views. SetChanged
 * keeps IsChanged, the Apply button and the dispatch button in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Brarovo.Data;
using Brarovo.UI.Common;
using Brarovo.UI.DocumentManager;
using Brarovo.UI.Production;
using Brarovo.UI.Common.Helpers;
using Brarovo.Common;
using Brarovo.Data.Replication;
using Brarovo.Framework.Attributes.JetBrains;
using Brarovo.Framework.Common;
using Brarovo.Framework.Common.Extentions;
using Brarovo.Framework.Data;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Common.ControlExtentions;
using Brarovo.UI.Sales;

namespace Brarovo.UI
{
    /// <summary>
    /// Acts as the invoker of its own Ok/Cancel/Apply/Refresh panel and as the source and target of
    /// store replenishment, handing the blank control over as the document to fill.
    /// </summary>
    public class ProductionOrderForm : BaseDocumentEditor, IBrarovoRefreshOkCancelApply, IReplenishmentable
    {
        /// <summary>
        /// comboDepartmentTo_EditValueChanging returns early while Suppress is set, and
        /// dateEditDate_EditValueChanged runs its combo rebuild through Exec.
        /// </summary>
        private readonly EventSuppressor eventSuppressor = new EventSuppressor();
        /// <summary>
        /// Assigned by FillDocument and invoked by OnAfterSave only when the save succeeded; it
        /// captures the old and new document state needed to refresh consolidated order views.
        /// </summary>
        private Action afterSaveProcessor;

        /// <summary>
        /// The active blank picked by SetBlank, or null when the selected pair has no blank or its
        /// blank is not active on the chosen date; CheckWillLoseData treats null as nothing to
        /// lose.
        /// </summary>
        private ProductionOrderBlank blank;

        /// <summary>
        /// Reads dateEditDate at the moment it is asked, so the date check in ValidateControlData
        /// sees the current value rather than the one present at construction.
        /// </summary>
        private readonly IConfirmableDocumentDateContainer confirmableDocumentDateContainer;

        public ProductionOrderForm() : base(DocumentType.PRODUCTION_ORDER)
        {
            InitializeComponent();

            panelRefreshOkCancelApply.Invoker = this;
            SetStyle(ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            UpdateStyles();

            blankControl.SetEditAmountMode();
            checkEditProcessed.Checked = false;
            // Dates before today cannot be picked for any document opened in this form.
            dateEditDate.Properties.MinValue = DateTime.Today;
            // The source list mixes stores with franchise suppliers; PartyFrom and the validators
            // then accept the chosen value only when it is a Store or a User.
            completionStoreFrom.Properties.DataModel = BrarovoCompletionModels.INSTANCE.CreateCombinedCompletionDataModel<PersistedEntity>(BrarovoCompletionModels.INSTANCE.CreateAnyStore(), BrarovoCompletionModels.INSTANCE.CreateFranchiseSupplier(FranchiseOuterEntityType.GetDerivedTypes<Store>(true)));

            blankControl.OnGetBlankParams += GetBlankParams;
            blankControl.OnTabChanged += TabChanged;
            // Any grid cell edit marks the document changed and updates the totals.
            blankControl.GridView.CellValueChanged += gvStoreForm_CellValueChanged;

            dateEditDate.EditValueChanged += dateEditDate_EditValueChanged;

            // A lambda is used so the container reads the date lazily instead of storing a copy.
            confirmableDocumentDateContainer = new ConfirmableDocumentDateContainer(() => dateEditDate.DateTime);

            blankControl.GridView.ApplyFocusedCellCustomColor();
        }

        /// <summary>
        /// Casts the base document, so it throws if OpenedDocument holds any other document type.
        /// </summary>
        private ProductionOrderDocument ProductionDocument
        {
            get { return (ProductionOrderDocument)OpenedDocument; }
            set { OpenedDocument = value; }
        }

        private Store StoreFrom
        {
            get { return completionStoreFrom.EditValue as Store; }
            set { completionStoreFrom.EditValue = value; }
        }

        protected override DevExpress.XtraEditors.BaseEdit DocumentNumberEdit
        {
            get { return textEditDocumentNumber; }
        }

        protected override string DocumentManagerTabId => OrderTab.Id;

        /// <summary>
        /// ApplyOpenMode replaces the mask with "dd.MM.yyyy" for users without time permission;
        /// that mask has no 't', so this returns false for them.
        /// </summary>
        protected override bool IsDateIncomingTimeEditable => dateEditDate.Properties.EditMask.Contains("t");

        public void SelectProduct(Product product)
        {
            blankControl.SelectProduct(product);
        }

        /// <summary>
        /// Fills the controls from ProductionDocument, or creates a new document when there is
        /// none, then rebuilds the receiver list and wires the Changing handlers last.
        /// </summary>
        protected override void OnSetData()
        {
            var document = ProductionDocument;
            if (document != null)
            {
                dateEditDate.DateTime = ProductionDocument.DateIncoming;
                blankControl.SetData(ProductionDocument);

                // Duplicates show as processed even when their status is not PROCESSED.
                checkEditProcessed.Checked = ProductionDocument.IsDuplicate || ProductionDocument.Status == DocumentStatus.PROCESSED;
                textEditDocumentNumber.Text = ProductionDocument.DocumentNumber;
                memoExEditComment.Text = ProductionDocument.Comment;

                UpdateDocumentStatus(ProductionDocument);
                OnDocumentSetup();
            }
            else
            {
                // A new order defaults to tomorrow at the business day start; with a day start of
                // 6 hours the date becomes tomorrow at 06:00.
                dateEditDate.DateTime = DateTime.Now.Date.AddDays(1).AddMinutes(CompanySetup.DaySettingsHolder.BusinessDateSettings.DayStartTime.TotalMinutes);
                // New orders start with the processed box checked.
                checkEditProcessed.Checked = true;
                ProductionDocument = new ProductionOrderDocument(
                    GuidGenerator.Next(), DateTime.Now, DocumentNumbers.NextDocumentNumber(DocumentType.PRODUCTION_ORDER),
                    DocumentStatus.NEW);
                UpdateDocumentStatus(ProductionDocument);
            }
            // Loading values fires CheckedChanged and other handlers that set IsChanged, so the
            // flag is reset after the controls are filled.
            SetChanged(false);

            // For a new document all three arguments are null, so the list is rebuilt and the
            // previous selection is kept only if it is still present.
            SetComboBoxExecutorModel(document?.OrderBlankId, document?.DepartmentTo, document?.DocStoreTo);
            if (document != null)
            {
                if (document.DocStore != null)
                {
                    StoreFrom = document.DocStore;
                }
                else if (document.IsSupplierFrom)
                {
                    // A supplier source is shown through the same editor that otherwise holds a
                    // store.
                    completionStoreFrom.EditValue = document.Supplier;
                }
            }

            if (document == null)
            {
                // Preselects the blank saved by the last FillDocument, if it is active on the
                // current date.
                SelectLastBlankFromConfig();
            }
            SetCountLabels();
            UpdateButtonDispatchProduction();

            // Attached after the programmatic assignments above so that loading does not raise
            // data-loss prompts.
            dateEditDate.EditValueChanging += dateEditDate_EditValueChanging;
            comboDepartmentTo.EditValueChanging += comboDepartmentTo_EditValueChanging;
            completionStoreFrom.EditValueChanging += completionStoreFrom_EditValueChanging;
        }

        /// <summary>
        /// New or missing documents start at the date; saved ones go straight to the amounts grid.
        /// </summary>
        public void SetFocus()
        {
            if (ProductionDocument == null || ProductionDocument.Status == DocumentStatus.NEW)
            {
                dateEditDate.Focus();
            }
            else
            {
                blankControl.GridView.Focus();
            }
        }

        /// <summary>
        /// Rebuilds the receiver list from blanks active on the current date and picks a selection
        /// in this order: the document's blank id, a department without a blank, a store without a
        /// blank, the previous selection, otherwise none. A department or store without a blank
        /// gets its own pair with a null blank appended, because no active blank would match it. If
        /// the document's blank is no longer active, FirstOrDefault returns null and the selection
        /// is cleared.
        /// </summary>
        private void SetComboBoxExecutorModel(Guid? documentBlankId, DepartmentEntity departmentTo, Store storeTo)
        {
            // Captured before Clear, which would otherwise lose it.
            var selectedItem = comboDepartmentTo.SelectedItem;

            comboDepartmentTo.Properties.Items.Clear();

            var productionOrderBlankExecutorPairs =
                GetActiveProductionOrderBlanks(dateEditDate.DateTime)
                    .Select(activeBlank => new ProductionOrderBlankPartyPair(
                        activeBlank, new ProductionOrderParty(activeBlank)))
                    .ToArray();

            comboDepartmentTo.Properties.Items.AddRange(productionOrderBlankExecutorPairs.Cast<object>().ToArray());

            if (documentBlankId != null)
            {
                comboDepartmentTo.SelectedItem =
                    productionOrderBlankExecutorPairs.FirstOrDefault(p => p.Blank?.Id == documentBlankId);
            }
            else if (departmentTo != null)
            {
                var partyTo = new ProductionOrderParty(departmentTo);
                var blankPartyPair = new ProductionOrderBlankPartyPair(null, partyTo);
                comboDepartmentTo.Properties.Items.Add(blankPartyPair);
                comboDepartmentTo.SelectedItem = blankPartyPair;
            }
            else if (storeTo != null)
            {
                var partyTo = new ProductionOrderParty(storeTo);
                var blankPartyPair = new ProductionOrderBlankPartyPair(null, partyTo);
                comboDepartmentTo.Properties.Items.Add(blankPartyPair);
                comboDepartmentTo.SelectedItem = blankPartyPair;
            }
            else if (comboDepartmentTo.Properties.Items.Contains(selectedItem))
            {
                comboDepartmentTo.SelectedItem = selectedItem;
            }
            else
                comboDepartmentTo.SelectedItem = null;
        }

        /// <summary>
        /// If the stored blank is not active on the date, FirstOrDefault yields null and the
        /// selection is cleared.
        /// </summary>
        private void SelectLastBlankFromConfig()
        {
            var lastBlankId = Config.ProductionOrderLastBlank;
            if (lastBlankId != null)
            {
                comboDepartmentTo.SelectedItem = comboDepartmentTo.Properties.Items.Cast<ProductionOrderBlankPartyPair>()
                          .FirstOrDefault(item => item.Blank?.Id == lastBlankId);
            }
        }

        /// <summary>
        /// Dispatch is allowed only for a saved, unchanged, processed order whose receiver is not a
        /// supplier and only when the user can edit.
        /// </summary>
        private void UpdateButtonDispatchProduction()
        {
            buttonDispatchProduction.Enabled = CanEdit && !IsChanged && !IsNewDocument &&
                                               ProductionDocument != null && !ProductionDocument.IsSupplierTo &&
                                               ProductionDocument.Status == DocumentStatus.PROCESSED;
        }

        /// <summary>
        /// Does nothing when there is no following control in the tab order.
        /// </summary>
        private void FocusNextControl(Control ctl, bool forward)
        {
            Control next = GetNextControl(ctl, forward);
            if (next == null)
            {
                return;
            }

            SelectNextControl(next, forward, true, true, true);
        }

        /// <summary>
        /// Returns true to cancel a change: only when a blank is loaded, the model reports that the
        /// proposed parameters would drop entered data, and the user does not answer Yes.
        /// </summary>
        private bool CheckWillLoseData(BlankParams blankParams)
        {
            return blank != null && blankControl.Model.WillLoseData(blankParams) &&
                   GuiUtil.ContinueWithUnsavedData(this) != DialogResult.Yes;
        }

        /// <summary>
        /// Loads the blank of the given pair if it is active on the current date. On a miss it
        /// clears the grid and returns before touching the changed flag, the count labels or the
        /// document's time limits. On a hit it copies the blank's limit and end times into the
        /// document and uses SetData's result as the new changed flag.
        /// </summary>
        private void SetBlank(ProductionOrderBlankPartyPair executorBlankPartyPair)
        {
            var activeBlanks = GetActiveProductionOrderBlanks(dateEditDate.DateTime);

            if (executorBlankPartyPair?.Blank?.Id != null && activeBlanks.Any(b => b.Id == executorBlankPartyPair.Blank.Id))
            {
                blank = activeBlanks.First(b => b.Id == executorBlankPartyPair.Blank.Id);
            }
            else
            {
                blank = null;
                blankControl.SetData((ProductionOrderBlank)null, false, false);
                return;
            }

            ProductionDocument.OrderLimitTime = blank?.OrderLimitTime;
            ProductionDocument.OrderEndTime = blank?.OrderEndTime;

            UpdateButtonDispatchProduction();

            var isChanged = blankControl.SetData(blank, false, true);
            SetChanged(isChanged);
            SetCountLabels();
        }

        /// <summary>
        /// A null result from the entity manager yields an empty list; otherwise blanks active on
        /// the date are returned sorted by name.
        /// </summary>
        public static IReadOnlyCollection<ProductionOrderBlank> GetActiveProductionOrderBlanks(DateTime date)
        {
            var blanks = EntityManager.INSTANCE.GetAllNotDeleted<ProductionOrderBlank>();

            if (blanks == null)
                return new List<ProductionOrderBlank>(0);

            return blanks
                .Where(blank => blank.IsActual(date))
                .OrderBy(blank => blank.BlankName)
                .ToList();
        }

        /// <summary>
        /// A null document is shown as unprocessed.
        /// </summary>
        private void UpdateDocumentStatus(AbstractDocument newDocument)
        {
            if (newDocument != null && newDocument.Status == DocumentStatus.PROCESSED)
            {
                labelProcessed.Text = Resources.ProductionOrderFormProcessed;
                labelProcessed.ForeColor = System.Drawing.Color.MediumBlue;
            }
            else
            {
                labelProcessed.Text = Resources.ProductionOrderFormUnprocessed;
                labelProcessed.ForeColor = System.Drawing.Color.Crimson;
            }
        }

        /// <summary>
        /// The form id is derived from date, receiving department and blank, so only a consolidated
        /// order form open for exactly that key is refreshed; nothing happens when none is open.
        /// </summary>
        private static void UpdateConsolidatedOrderForm(ProductionOrderDocument newDocument)
        {
            if (newDocument == null)
                return;

            var consolidatedOrderFormId = ConsolidatedOrderForm.GetFormId(newDocument.DateIncoming, newDocument.DocDepartmentTo, newDocument.OrderBlankId);
            if (TabManager.INSTANCE.GetControlById(consolidatedOrderFormId) is ConsolidatedOrderForm orderForm)
            {
                orderForm.SetData(newDocument.DateIncoming, newDocument.DocDepartmentTo, newDocument.DateChangedAmounts, newDocument.OrderBlankId);
            }
        }

        /// <summary>
        /// True when nothing is unsaved or the user agrees to continue without saving.
        /// </summary>
        private bool CheckChanges()
        {
            return !IsChanged || GuiUtil.ContinueWithUnsavedData(this) == DialogResult.Yes;
        }

        /// <summary>
        /// Null when the source editor holds neither a Store nor a User.
        /// </summary>
        private ProductionOrderParty PartyFrom
        {
            get
            {
                ProductionOrderParty productionOrderParty = null;

                var value = completionStoreFrom.EditValue;
                if (value is Store store)
                {
                    productionOrderParty = new ProductionOrderParty(store);
                }
                else if (value is User user)
                {
                    productionOrderParty = new ProductionOrderParty(user);
                }

                return productionOrderParty;
            }
        }

        /// <summary>
        /// A snapshot of the current date, source and receiver; the Changing handlers overwrite one
        /// field with the proposed value before asking the model about data loss.
        /// </summary>
        private BlankParams GetBlankParams()
        {
            return new BlankParams(dateEditDate.DateTime, PartyFrom, comboDepartmentTo.SelectedItem as ProductionOrderBlankPartyPair);
        }

        private void TabChanged()
        {
            SetCountLabels();
        }

        /// <summary>
        /// The first label sums the selected tab only; passing null to GetTotalCount sums all tabs.
        /// </summary>
        private void SetCountLabels()
        {
            labelOrderAmountInCurrentPage.Text = String.Format(Resources.ProductionOrderFormTotalOnPage,
                blankControl.Model.GetTotalCount(blankControl.GetSelectedTab()));
            labelTotalOrderAmount.Text = String.Format(Resources.ProductionOrderFormTotalInOrder,
                blankControl.Model.GetTotalCount(null));
        }

        private void gvStoreForm_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            SetChanged(true);
            SetCountLabels();
        }

        private void dateEditDate_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
                FocusNextControl(dateEditDate, !e.Shift);
        }

        private void comboDepartmentTo_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
                FocusNextControl(comboDepartmentTo, !e.Shift);
        }

        /// <summary>
        /// Moves the proposed value to its day at the business day start, so a pick of 14:30 with a
        /// 6-hour day start becomes 06:00 of that day. A value that is neither a DateTime nor
        /// parsable is left as proposed and not cancelled. The normalisation applies to every
        /// document, but only new ones are checked for data loss.
        /// </summary>
        private void dateEditDate_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if(!(e.NewValue is DateTime date))
            {
                if(!DateTime.TryParse(e.NewValue.ToString(), out date))
                {
                    return;
                }
            }

            date = date.TruncateTime().AddMinutes(CompanySetup.DaySettingsHolder.BusinessDateSettings.DayStartTime.TotalMinutes);
            e.NewValue = date;

            if (!IsNewDocument)
            {
                return;
            }

            var blankParams = GetBlankParams();
            // Uses the normalised date, not the raw value the user picked.
            blankParams.Date = date;
            e.Cancel = CheckWillLoseData(blankParams);
        }

        /// <summary>
        /// Active blanks depend on the date, so a new document rebuilds the receiver list for the
        /// new date before balances are refreshed.
        /// </summary>
        private void dateEditDate_EditValueChanged(object sender, EventArgs e)
        {
            eventSuppressor.Exec(() =>
            {
                SetChanged(true);
                if (IsNewDocument)
                {
                    SetComboBoxExecutorModel(null, null, null);
                }

                blankControl.RefreshBalance(true);
            });
        }

        /// <summary>
        /// Existing documents skip the check; ApplyOpenMode also keeps this combo disabled for
        /// them.
        /// </summary>
        private void comboDepartmentTo_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (!IsNewDocument || eventSuppressor.Suppress)
                return;

            var blankParams = GetBlankParams();
            blankParams.ExecutorBlankPartyPair = e.NewValue as ProductionOrderBlankPartyPair;

            e.Cancel = CheckWillLoseData(blankParams);
        }

        private void comboDepartmentTo_EditValueChanged(object sender, EventArgs e)
        {
            if (IsNewDocument)
            {
                // Only new documents reload the blank; a saved document keeps its blank.
                SetBlank(((DevExpress.XtraEditors.ComboBoxEdit)sender).SelectedItem as ProductionOrderBlankPartyPair);
            }
        }

        private void buttonDispatchProduction_Click(object sender, EventArgs e)
        {
            // Uses the saved document id; the button is enabled only for saved, unchanged
            // processed orders.
            ProductionOrderHelper.DispatchProductionOrder(ProductionDocument.Id);
        }

        private void buttonClearCounts_Click(object sender, EventArgs e)
        {
            // Asks first when there are unsaved edits, since clearing replaces them.
            if (CheckChanges())
            {
                blankControl.ClearCounts();
                SetChanged(true);
                SetCountLabels();
            }
        }

        private void excelExportControl_Click(object sender, EventArgs e)
        {
            blankControl.MakeExcel();
        }

        private void memoExEditComment_EditValueChanged(object sender, EventArgs e)
        {
            SetChanged(true);
        }

        /// <summary>
        /// Unlike the other Changing handlers this runs for saved documents too; CheckWillLoseData
        /// still returns false when no blank is loaded.
        /// </summary>
        private void completionStoreFrom_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            var blankParams = GetBlankParams();
            // Only a Store or a User becomes a party; anything else is passed on as null.
            blankParams.CustomerParty = e.NewValue switch
            {
                Store store => new ProductionOrderParty(store),
                User user => new ProductionOrderParty(user),
                _ => null,
            };
            e.Cancel = CheckWillLoseData(blankParams);
        }

        /// <summary>
        /// New documents rebuild the blank for the new source; saved ones keep their blank and only
        /// reload the records shown.
        /// </summary>
        private void completionStoreFrom_EditValueChanged(object sender, EventArgs e)
        {
            if (IsNewDocument)
            {
                SetBlank(comboDepartmentTo.SelectedItem as ProductionOrderBlankPartyPair);
            }
            else
            {
                blankControl.RefreshRecords();
                blankControl.BrarovoGrid.RefreshDataSource();
            }
        }

        private void checkEditProcessed_CheckedChanged(object sender, EventArgs e)
        {
            SetChanged(true);
        }

        private void buttonReplenish_Click(object sender, EventArgs e)
        {
            // A User passes this check but is rejected just below, since replenishment needs a
            // store.
            if (!ValidatePartyFrom())
            {
                return;
            }

            if (!(completionStoreFrom.EditValue is Store))
            {
                GuiUtil.ShowErrorMessage(this, Resources.ProductionOrderFormStoreNeedsToBeSelectedForReplenishment);
                completionStoreFrom.ShowPopup();
                return;
            }

            // This form supplies both the calculation parameters and the document that receives
            // the results.
            var storeReplenisher = new StoreReplenisher(this, this);
            storeReplenisher.Replenish();
        }

        /// <summary>
        /// After the user confirms closing, the document manager tab is brought forward if another
        /// tab is current and the manager control exists.
        /// </summary>
        public override bool CheckForClose()
        {
            var result = !IsChanged || GuiUtil.ContinueWithUnsavedData(this) == DialogResult.Yes;
            if (result && TabManager.INSTANCE.GetCurrentTabId() != null && TabManager.INSTANCE.GetCurrentTabId() != DocumentManagerTabId)
            {
                var control = TabManager.INSTANCE.GetControlById(DocumentManagerTabId);
                if (control != null)
                    TabManager.INSTANCE.AddOrSelectPage(control, string.Empty, DocumentManagerTabId);
            }
            return result;
        }

        /// <summary>
        /// For a new document with the user's consent the blank is rebuilt; otherwise, including
        /// when the user declines, the records are only reloaded.
        /// </summary>
        public void OnBrarovoRefresh()
        {
            if (IsNewDocument && CheckChanges())
            {
                SetBlank(comboDepartmentTo.SelectedItem as ProductionOrderBlankPartyPair);
            }
            else
            {
                blankControl.RefreshRecords();
                blankControl.BrarovoGrid.RefreshDataSource();
            }
        }

        /// <summary>
        /// Ok and Apply differ only in the flag passed to Save.
        /// </summary>
        public void OnBrarovoOk()
        {
            Save(true);
        }

        public void OnBrarovoCancel()
        {
            TabManager.INSTANCE.DeleteCurrentTab();
        }

        public void OnBrarovoApply()
        {
            Save(false);
        }

        /// <summary>
        /// Offers exactly the distinct products present on any tab of the blank, preselects them
        /// all, fixes the store to the chosen source, clears the supplier, locks those choices and
        /// keeps zero amounts.
        /// </summary>
        public void InitReplenishmentCalculationParams(StoreReplenishmentsDialogModel model)
        {
            var productsInTemplate = blankControl.Model.AllTabsItems
                .Where(item => item.Product != null)
                .Select(item => item.Product)
                .Distinct()
                .ToList();

            model.AvailableProducts = productsInTemplate;
            model.SelectedProducts = productsInTemplate;

            // StoreFrom is a Store here because buttonReplenish_Click refuses any other source.
            model.SelectedStores = StoreFrom.AsSequence();
            model.Supplier = null;

            model.AllowSelectSupplierAndStores = false;
            model.ExcludeZeroAmounts = false;
        }

        public void PostProcessCalculationParams(StoreReplenishmentsDialogModel model)
        {
            // Results go back into one blank, so no grouping by store or supplier is used.
            model.GroupByStore = false;
            model.GroupBySupplier = false;
        }

        public IReplenishmentableDocument GetExistingReplenishmentableDocument()
        {
            return blankControl;
        }

        /// <summary>
        /// Replenishment from this form only fills the existing blank, so no new document can be
        /// created.
        /// </summary>
        public IReplenishmentableDocument CreateNewReplenishmentableDocument()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Groups the product-container keys of all tabs by product; items (A, box), (A, pack) and
        /// (B, box) give A to box and pack, and B to box. A repeated key yields its container
        /// twice, and each value is a lazy projection over its group.
        /// </summary>
        public IDictionary<Product, IEnumerable<Container>> GetProductContainers()
        {
            return blankControl.Model.AllTabsItems
                .Select(item => item.ProductContainerKey)
                .Where(pck => pck != null)
                .GroupBy(key => key.Product)
                .ToDictionary(
                    group => group.Key,
                    group => group
                        .Select(key => key.Container));
        }

        /// <summary>
        /// The single place that keeps the Apply and dispatch buttons in line with IsChanged.
        /// </summary>
        private void SetChanged(bool value)
        {
            IsChanged = value;
            panelRefreshOkCancelApply.ButtonApply.Enabled = IsChanged;
            UpdateButtonDispatchProduction();
        }

        /// <summary>
        /// Collects the receiving department and the source store's department when present; the
        /// list may be empty or name one department twice.
        /// </summary>
        protected override List<DepartmentEntity> GetDepartments()
        {
            var departments = new List<DepartmentEntity>();

            if (ProductionDocument.DepartmentTo != null)
            {
                departments.Add(ProductionDocument.DepartmentTo);
            }

            if (ProductionDocument.StoreFrom != null && ProductionDocument.StoreFrom.GetDepartment()!=null)
            {
                departments.Add(ProductionDocument.StoreFrom.GetDepartment());
            }
            return departments;
        }

        /// <summary>
        /// Every assignment uses &amp;= so it can only disable what other code enabled. The
        /// receiver combo stays editable only for new documents with the matching permission.
        /// Without time permission the date switches to a day-only format, which also turns
        /// IsDateIncomingTimeEditable false.
        /// </summary>
        protected override void ApplyOpenMode()
        {
            var canEdit = CanEdit;
            var canProcess = CanProcess;

            comboDepartmentTo.Enabled &= IsNewDocument && canEdit && Permission.CAN_ACCESS_PRODUCTION_ORDERS_TO.IsAllowedForCurrentUser;
            panelRefreshOkCancelApply.Enabled &= (CanView | canEdit | canProcess);
            panelRefreshOkCancelApply.ButtonOK.Enabled &= canEdit | canProcess;
            dateEditDate.Enabled &= canEdit;
            UpdateButtonDispatchProduction();
            buttonClearCounts.Enabled &= canEdit;
            checkEditProcessed.Enabled &= canEdit;
            textEditDocumentNumber.Enabled &= canEdit;
            completionStoreFrom.Enabled &= canEdit;
            memoExEditComment.Enabled &= canEdit;
            textEditDocumentNumber.Enabled &= (canEdit && Permission.CAN_EDIT_DOCUMENT_NUMBER.IsAllowedForCurrentUser);

            var options = blankControl.GridView.OptionsBehavior;
            options.Editable &= canEdit;

            buttonReplenish.Enabled &= canEdit;

            if (!Permission.CAN_EDIT_DOCUMENT_TIME.IsAllowedForCurrentUser)
            {
                dateEditDate.Properties.DisplayFormat.FormatString = "dd.MM.yyyy";
                dateEditDate.Properties.EditFormat.FormatString = "dd.MM.yyyy";
                dateEditDate.Properties.EditMask = "dd.MM.yyyy";
                labelDate.Text = Resources.PreparedRegisterFormDate;
            }
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure shows its message and stops: processed
        /// past end time, date, source party, receiver, user source with supplier receiver, blank
        /// actuality (the user may proceed) and, for processed orders, document date confirmation.
        /// </summary>
        protected override bool ValidateControlData()
        {
            // ProductionOrderHelper compares the blank's end time, copied by SetBlank, with the
            // chosen date.
            if (checkEditProcessed.Checked && ProductionDocument != null)
            {
                if (ProductionOrderHelper.IsLimitExceeded(ProductionDocument.OrderEndTime, dateEditDate.DateTime))
                {
                    GuiUtil.ShowMessageBox(this, Resources.ProductionOrderFormCanNotProcessDocumentForThisTime,
                        Resources.ErrorMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            if (!dateEditDate.AssertDate())
            {
                return false;
            }

            if (!ValidatePartyFrom())
            {
                return false;
            }

            if (!(comboDepartmentTo.SelectedItem is ProductionOrderBlankPartyPair))
            {
                GuiUtil.ShowMessageBox(this, Resources.ProductionOrderFormChooseDestinationDepartment,
                    Resources.ErrorMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                comboDepartmentTo.Focus();
                comboDepartmentTo.ShowPopup();
                return false;
            }

            // A user source and a supplier receiver cannot be combined on one order.
            if (completionStoreFrom.EditValue is User)
            {
                if (comboDepartmentTo.EditValue is ProductionOrderBlankPartyPair blankPartyPair && blankPartyPair.ProductionOrderParty.Supplier != null)
                {
                    GuiUtil.ShowErrorMessage(this, string.Format(Resources.ProductionOrderFormToAndFromPartiesCannotBeFranchiseCounteragentsSimultaneously, "braratroFranchise"));
                    return false;
                }
            }

            if (!ValidateBlankDateEnd())
            {
                return false;
            }

            if (checkEditProcessed.Checked && !DocumentHelper.CheckDocumentDate(this, confirmableDocumentDateContainer))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only pairs that carry a blank are checked; a warning answered with Cancel fails
        /// validation, any other answer lets the save go on.
        /// </summary>
        private bool ValidateBlankDateEnd()
        {
            ProductionOrderBlankPartyPair productionOrderBlankPartyPair = null;
            if (comboDepartmentTo.EditValue is ProductionOrderBlankPartyPair blankPartyPair)
            {
                productionOrderBlankPartyPair = blankPartyPair;
            }
            if (productionOrderBlankPartyPair is { Blank: { } } && productionOrderBlankPartyPair.Blank.IsActual(dateEditDate.DateTime) == false)
            {
                if (GuiUtil.ShowWarningMessage(this, String.Format(Resources.ProductionOrderFormBlankIsNotActualForDate,
                    productionOrderBlankPartyPair.Blank.BlankName, dateEditDate.DateTime.ToShortDateString()),
                    false) == DialogResult.Cancel)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// On failure focus moves to the source editor and its list opens so the user can pick.
        /// </summary>
        private bool ValidatePartyFrom()
        {
            if (!(completionStoreFrom.EditValue is Store || completionStoreFrom.EditValue is User))
            {
                GuiUtil.ShowMessageBox(this, Resources.ProductionOrderFormChoosePartyFrom,
                    Resources.ErrorMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                completionStoreFrom.Focus();
                completionStoreFrom.ShowPopup();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies the controls into the document and prepares afterSaveProcessor; the snapshots
        /// must be taken before any field is overwritten.
        /// </summary>
        protected override void FillDocument(AbstractDocument document)
        {
            var productionDocument = (ProductionOrderDocument)document;

            // True when the chosen date has passed the blank's order limit time.
            var isOrderRecedesFromLimitTime = ProductionOrderHelper.IsLimitExceeded(productionDocument.OrderLimitTime, dateEditDate.DateTime);

            // Kept only for a previously processed order past its limit, to detect amount changes
            // below.
            var oldDocOnlyLimit = productionDocument.Status == DocumentStatus.PROCESSED && isOrderRecedesFromLimitTime ? productionDocument.DeepClone(Guid.Empty) as ProductionOrderDocument : null;
            // Snapshot of any previously saved order, so the consolidated form under its old date,
            // department and blank can be refreshed too.
            var oldDocNoLimit = ProductionDocument != null && ProductionDocument.Status != DocumentStatus.NEW ? productionDocument.DeepClone(Guid.Empty) as ProductionOrderDocument : null;
            var oldStatus = productionDocument.Status;

            // Creator and creation time are set only on the first save.
            if (productionDocument.Status == DocumentStatus.NEW)
            {
                productionDocument.UserCreated = ServerSession.CurrentSession.GetCurrentUser();
                productionDocument.DateCreated = DateTime.Now;
            }
            productionDocument.DateModified = DateTime.Now;

            // A supplier source leaves the previous DocStore unchanged.
            if (StoreFrom != null)
            {
                productionDocument.DocStore = StoreFrom;
            }
            // Blank and receiving department are written only for new documents, since the
            // receiver cannot change afterwards.
            if (IsNewDocument)
            {
                productionDocument.OrderBlankId = blank.Id;
                productionDocument.DepartmentTo = ((ProductionOrderBlankPartyPair)comboDepartmentTo.SelectedItem).ProductionOrderParty.Department;
            }
            // A user source becomes the supplier; otherwise the receiving party's supplier is
            // used, which may be null.
            productionDocument.Supplier = completionStoreFrom.EditValue as User
                ?? ((ProductionOrderBlankPartyPair)comboDepartmentTo.SelectedItem).ProductionOrderParty.Supplier;
            productionDocument.DateIncoming = dateEditDate.DateTime;
            productionDocument.DocumentNumber = textEditDocumentNumber.Text;
            productionDocument.Comment = memoExEditComment.Text;
            productionDocument.Status = checkEditProcessed.Checked ? DocumentStatus.PROCESSED : DocumentStatus.NEW;

            // The flag is true only when the order was already processed and the date is past its
            // limit time.
            blankControl.Model.ApplyToDocument(productionDocument, isOrderRecedesFromLimitTime && oldStatus == DocumentStatus.PROCESSED);

            var needToUpdateConsolidatedOrdersManager = false;
            // Amounts are compared by position and only when the item count is unchanged; old 5
            // and 3 against new 5 and 4 stamp DateChangedAmounts, while a different count stamps
            // nothing.
            if (oldDocOnlyLimit != null
                && oldDocOnlyLimit.Items.Count == productionDocument.Items.Count
                && oldDocOnlyLimit.Items.Where((t, i) => t.Amount != productionDocument.Items[i].Amount).Any())
            {
                productionDocument.DateChangedAmounts = DateTime.Now;
                needToUpdateConsolidatedOrdersManager = true;
            }

            if (productionDocument.OrderBlankId != null)
            {
                // Read back by SelectLastBlankFromConfig for the next new order.
                Config.ProductionOrderLastBlank = productionDocument.OrderBlankId;
            }

            // Captures the flag and old snapshot; ProductionDocument is read when the closure
            // runs, after OnAfterSave has replaced it with the saved document.
            afterSaveProcessor = () =>
            {
                if (needToUpdateConsolidatedOrdersManager)
                {
                    (TabManager.INSTANCE.GetControlById(ConsolidatedOrderTab.Id) as ConsolidatedOrderManager)?.LoadData();
                }

                UpdateConsolidatedOrderForm(ProductionDocument);
                if(oldDocNoLimit != null)
                    UpdateConsolidatedOrderForm(oldDocNoLimit);
            };
        }

        /// <summary>
        /// Base checks run first; zero rows are removed only for processed orders and only when the
        /// company setting asks for it.
        /// </summary>
        protected override bool OnBeforeSave(AbstractDocument newDocument)
        {
            if (!base.OnBeforeSave(newDocument))
            {
                return false;
            }

            if (CompanySetup.Corporation.DeleteZeroProductionOrderItems && newDocument.Processed)
            {
                blankControl.DeleteAllZeroRecords((ProductionOrderDocument)newDocument);
            }
            return true;
        }

        /// <summary>
        /// On a failed save nothing changes and the form stays as it was.
        /// </summary>
        protected override void OnAfterSave(bool saved, bool closeAfter, AbstractDocument savedDocument)
        {
            if (!saved)
                return;

            // Must be replaced before the closure runs so the consolidated form refresh sees saved
            // values.
            ProductionDocument = (ProductionOrderDocument)savedDocument;
            afterSaveProcessor?.Invoke();

            // From now on receiver and source changes no longer rebuild the blank.
            IsNewDocument = false;
            if (!closeAfter)
            {
                SetChanged(false);
                UpdateDocumentStatus(ProductionDocument);
            }
        }

#region Designer

        /// <summary>
        /// Releases the components container when disposing, then defers to the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls; the date's EditValueChanged and every Changing
        /// handler are attached in the constructor and OnSetData instead.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductionOrderForm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.tableLayoutPanleHeader = new System.Windows.Forms.TableLayoutPanel();
            this.labelComment = new System.Windows.Forms.Label();
            this.labelProcessed = new System.Windows.Forms.Label();
            this.excelExportControl = new DevExpress.XtraEditors.SimpleButton();
            this.buttonDispatchProduction = new DevExpress.XtraEditors.SimpleButton();
            this.buttonClearCounts = new DevExpress.XtraEditors.SimpleButton();
            this.comboDepartmentTo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelStoreTo = new System.Windows.Forms.Label();
            this.labelStoreFrom = new System.Windows.Forms.Label();
            this.dateEditDate = new Brarovo.UI.Common.BrarovoDateEdit();
            this.textEditDocumentNumber = new DevExpress.XtraEditors.TextEdit();
            this.labelDate = new System.Windows.Forms.Label();
            this.labelDocumentNumber = new System.Windows.Forms.Label();
            this.completionStoreFrom = new Brarovo.UI.Common.BrarovoCompletion();
            this.memoExEditComment = new DevExpress.XtraEditors.MemoExEdit();
            this.buttonReplenish = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.labelTotalOrderAmount = new DevExpress.XtraEditors.LabelControl();
            this.labelOrderAmountInCurrentPage = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanelBottom = new System.Windows.Forms.TableLayoutPanel();
            this.lableSum = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.checkEditProcessed = new DevExpress.XtraEditors.CheckEdit();
            this.panelRefreshOkCancelApply = new Brarovo.UI.Common.BrarovoRefreshOkCancelApplyPanel();
            this.blankControl = new Brarovo.UI.BlankControl();
            this.tableLayoutPanleHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboDepartmentTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDocumentNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.completionStoreFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoExEditComment.Properties)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanelBottom.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditProcessed.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanleHeader
            // 
            resources.ApplyResources(this.tableLayoutPanleHeader, "tableLayoutPanleHeader");
            this.tableLayoutPanleHeader.Controls.Add(this.labelComment, 0, 4);
            this.tableLayoutPanleHeader.Controls.Add(this.labelProcessed, 2, 0);
            this.tableLayoutPanleHeader.Controls.Add(this.excelExportControl, 3, 0);
            this.tableLayoutPanleHeader.Controls.Add(this.buttonDispatchProduction, 3, 1);
            this.tableLayoutPanleHeader.Controls.Add(this.buttonClearCounts, 3, 2);
            this.tableLayoutPanleHeader.Controls.Add(this.comboDepartmentTo, 1, 3);
            this.tableLayoutPanleHeader.Controls.Add(this.labelStoreTo, 0, 3);
            this.tableLayoutPanleHeader.Controls.Add(this.labelStoreFrom, 0, 2);
            this.tableLayoutPanleHeader.Controls.Add(this.dateEditDate, 1, 1);
            this.tableLayoutPanleHeader.Controls.Add(this.textEditDocumentNumber, 1, 0);
            this.tableLayoutPanleHeader.Controls.Add(this.labelDate, 0, 1);
            this.tableLayoutPanleHeader.Controls.Add(this.labelDocumentNumber, 0, 0);
            this.tableLayoutPanleHeader.Controls.Add(this.completionStoreFrom, 1, 2);
            this.tableLayoutPanleHeader.Controls.Add(this.memoExEditComment, 1, 4);
            this.tableLayoutPanleHeader.Controls.Add(this.buttonReplenish, 3, 3);
            this.tableLayoutPanleHeader.Name = "tableLayoutPanleHeader";
            // 
            // labelComment
            // 
            resources.ApplyResources(this.labelComment, "labelComment");
            this.labelComment.Name = "labelComment";
            // 
            // labelProcessed
            // 
            resources.ApplyResources(this.labelProcessed, "labelProcessed");
            this.labelProcessed.ForeColor = System.Drawing.Color.MediumBlue;
            this.labelProcessed.Name = "labelProcessed";
            // 
            // excelExportControl
            // 
            resources.ApplyResources(this.excelExportControl, "excelExportControl");
            this.excelExportControl.Image = ((System.Drawing.Image)(resources.GetObject("excelExportControl.Image")));
            this.excelExportControl.Name = "excelExportControl";
            this.excelExportControl.Click += new System.EventHandler(this.excelExportControl_Click);
            // 
            // buttonDispatchProduction
            // 
            resources.ApplyResources(this.buttonDispatchProduction, "buttonDispatchProduction");
            this.buttonDispatchProduction.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonDispatchProduction.Appearance.Font")));
            this.buttonDispatchProduction.Appearance.Options.UseFont = true;
            this.buttonDispatchProduction.Name = "buttonDispatchProduction";
            this.buttonDispatchProduction.Click += new System.EventHandler(this.buttonDispatchProduction_Click);
            // 
            // buttonClearCounts
            // 
            resources.ApplyResources(this.buttonClearCounts, "buttonClearCounts");
            this.buttonClearCounts.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonClearCounts.Appearance.Font")));
            this.buttonClearCounts.Appearance.Options.UseFont = true;
            this.buttonClearCounts.Name = "buttonClearCounts";
            this.buttonClearCounts.Click += new System.EventHandler(this.buttonClearCounts_Click);
            // 
            // comboDepartmentTo
            // 
            resources.ApplyResources(this.comboDepartmentTo, "comboDepartmentTo");
            this.comboDepartmentTo.Name = "comboDepartmentTo";
            this.comboDepartmentTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboDepartmentTo.Properties.Buttons"))))});
            this.comboDepartmentTo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboDepartmentTo.EditValueChanged += new System.EventHandler(this.comboDepartmentTo_EditValueChanged);
            this.comboDepartmentTo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.comboDepartmentTo_KeyUp);
            // 
            // labelStoreTo
            // 
            resources.ApplyResources(this.labelStoreTo, "labelStoreTo");
            this.labelStoreTo.Name = "labelStoreTo";
            // 
            // labelStoreFrom
            // 
            resources.ApplyResources(this.labelStoreFrom, "labelStoreFrom");
            this.labelStoreFrom.Name = "labelStoreFrom";
            // 
            // dateEditDate
            // 
            resources.ApplyResources(this.dateEditDate, "dateEditDate");
            this.dateEditDate.Name = "dateEditDate";
            this.dateEditDate.Properties.AllowNull = true;
            this.dateEditDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dateEditDate.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("dateEditDate.Properties.Appearance.BackColor")));
            this.dateEditDate.Properties.Appearance.Options.UseBackColor = true;
            this.dateEditDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEditDate.Properties.Buttons"))))});
            this.dateEditDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditDate.Properties.CurrentPeriodOnly = true;
            this.dateEditDate.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dateEditDate.Properties.Mask.MaskType")));
            this.dateEditDate.Properties.ShowClearButton = false;
            this.dateEditDate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dateEditDate_KeyUp);
            // 
            // textEditDocumentNumber
            // 
            resources.ApplyResources(this.textEditDocumentNumber, "textEditDocumentNumber");
            this.textEditDocumentNumber.Name = "textEditDocumentNumber";
            // 
            // labelDate
            // 
            resources.ApplyResources(this.labelDate, "labelDate");
            this.labelDate.Name = "labelDate";
            // 
            // labelDocumentNumber
            // 
            resources.ApplyResources(this.labelDocumentNumber, "labelDocumentNumber");
            this.labelDocumentNumber.Name = "labelDocumentNumber";
            // 
            // completionStoreFrom
            // 
            this.completionStoreFrom.EnterMoveNextControl = true;
            resources.ApplyResources(this.completionStoreFrom, "completionStoreFrom");
            this.completionStoreFrom.Name = "completionStoreFrom";
            this.completionStoreFrom.Properties.AddIfNotExists = false;
            this.completionStoreFrom.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.completionStoreFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("completionStoreFrom.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("completionStoreFrom.Properties.Buttons1"))), resources.GetString("completionStoreFrom.Properties.Buttons2"), ((int)(resources.GetObject("completionStoreFrom.Properties.Buttons3"))), ((bool)(resources.GetObject("completionStoreFrom.Properties.Buttons4"))), ((bool)(resources.GetObject("completionStoreFrom.Properties.Buttons5"))), ((bool)(resources.GetObject("completionStoreFrom.Properties.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("completionStoreFrom.Properties.Buttons7"))), ((System.Drawing.Image)(resources.GetObject("completionStoreFrom.Properties.Buttons8"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("completionStoreFrom.Properties.Buttons9"), resources.GetObject("completionStoreFrom.Properties.Buttons10"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("completionStoreFrom.Properties.Buttons11"))), ((bool)(resources.GetObject("completionStoreFrom.Properties.Buttons12"))))});
            this.completionStoreFrom.Properties.CurrentObject = null;
            this.completionStoreFrom.Properties.DataModel = null;
            this.completionStoreFrom.Properties.DropDownRows = 13;
            this.completionStoreFrom.Properties.ExactNameDeletedITemsShow = true;
            this.completionStoreFrom.Properties.FirstColumnWidth = 20;
            this.completionStoreFrom.Properties.HotTrackItems = false;
            this.completionStoreFrom.Properties.ImmediatePopup = true;
            this.completionStoreFrom.Properties.NullText = resources.GetString("completionStoreFrom.Properties.NullText");
            this.completionStoreFrom.Properties.ShowAddButton = true;
            this.completionStoreFrom.Properties.ShowEditButton = true;
            this.completionStoreFrom.Properties.ShowFooter = false;
            this.completionStoreFrom.Properties.ShowHeader = false;
            this.completionStoreFrom.Properties.ShowPopupShadow = false;
            this.completionStoreFrom.Properties.SortData = true;
            this.completionStoreFrom.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.completionStoreFrom.Properties.ValidateOnEnterKey = true;
            this.completionStoreFrom.EditValueChanged += new System.EventHandler(this.completionStoreFrom_EditValueChanged);
            // 
            // memoExEditComment
            // 
            resources.ApplyResources(this.memoExEditComment, "memoExEditComment");
            this.memoExEditComment.Name = "memoExEditComment";
            this.memoExEditComment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("memoExEditComment.Properties.Buttons"))))});
            this.memoExEditComment.Properties.MaxLength = 255;
            this.memoExEditComment.Properties.ShowIcon = false;
            this.memoExEditComment.EditValueChanged += new System.EventHandler(this.memoExEditComment_EditValueChanged);
            // 
            // buttonReplenish
            // 
            resources.ApplyResources(this.buttonReplenish, "buttonReplenish");
            this.buttonReplenish.Name = "buttonReplenish";
            this.buttonReplenish.Click += new System.EventHandler(this.buttonReplenish_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.labelTotalOrderAmount, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelOrderAmountInCurrentPage, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // labelTotalOrderAmount
            // 
            resources.ApplyResources(this.labelTotalOrderAmount, "labelTotalOrderAmount");
            this.labelTotalOrderAmount.Name = "labelTotalOrderAmount";
            // 
            // labelOrderAmountInCurrentPage
            // 
            resources.ApplyResources(this.labelOrderAmountInCurrentPage, "labelOrderAmountInCurrentPage");
            this.labelOrderAmountInCurrentPage.Name = "labelOrderAmountInCurrentPage";
            // 
            // tableLayoutPanelBottom
            // 
            resources.ApplyResources(this.tableLayoutPanelBottom, "tableLayoutPanelBottom");
            this.tableLayoutPanelBottom.Controls.Add(this.lableSum, 0, 0);
            this.tableLayoutPanelBottom.Name = "tableLayoutPanelBottom";
            // 
            // lableSum
            // 
            this.lableSum.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lableSum.Appearance.BackColor")));
            this.lableSum.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lableSum.Appearance.Font")));
            this.lableSum.Appearance.Options.UseBackColor = true;
            this.lableSum.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lableSum, "lableSum");
            this.lableSum.Name = "lableSum";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.checkEditProcessed, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.panelRefreshOkCancelApply, 1, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // checkEditProcessed
            // 
            resources.ApplyResources(this.checkEditProcessed, "checkEditProcessed");
            this.checkEditProcessed.Name = "checkEditProcessed";
            this.checkEditProcessed.Properties.Caption = resources.GetString("checkEditProcessed.Properties.Caption");
            this.checkEditProcessed.CheckedChanged += new System.EventHandler(this.checkEditProcessed_CheckedChanged);
            // 
            // panelRefreshOkCancelApply
            // 
            resources.ApplyResources(this.panelRefreshOkCancelApply, "panelRefreshOkCancelApply");
            this.panelRefreshOkCancelApply.Name = "panelRefreshOkCancelApply";
            this.panelRefreshOkCancelApply.SetRefreshButtonBold = false;
            // 
            // blankControl
            // 
            resources.ApplyResources(this.blankControl, "blankControl");
            this.blankControl.Name = "blankControl";
            this.blankControl.ReadOnly = false;
            this.blankControl.ShowArtikl = true;
            // 
            // ProductionOrderForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanleHeader);
            this.Controls.Add(this.blankControl);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Controls.Add(this.tableLayoutPanel4);
            this.Name = "ProductionOrderForm";
            this.tableLayoutPanleHeader.ResumeLayout(false);
            this.tableLayoutPanleHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboDepartmentTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDocumentNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.completionStoreFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoExEditComment.Properties)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanelBottom.ResumeLayout(false);
            this.tableLayoutPanelBottom.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditProcessed.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Disposed by Dispose when not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the amounts grid per tab; its model answers totals, data-loss checks and
        /// replenishment product lists.
        /// </summary>
        private BlankControl blankControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanleHeader;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.Label labelProcessed;
        /// <summary>
        /// Its value is normalised to the business day start and drives which blanks are active.
        /// </summary>
        private BrarovoDateEdit dateEditDate;
        private System.Windows.Forms.Label labelStoreFrom;
        private System.Windows.Forms.Label labelStoreTo;
        /// <summary>
        /// Its items are ProductionOrderBlankPartyPair values built by SetComboBoxExecutorModel.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboDepartmentTo;
        private DevExpress.XtraEditors.SimpleButton excelExportControl;
        private DevExpress.XtraEditors.SimpleButton buttonDispatchProduction;
        private DevExpress.XtraEditors.SimpleButton buttonClearCounts;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.LabelControl labelTotalOrderAmount;
        private DevExpress.XtraEditors.LabelControl labelOrderAmountInCurrentPage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelBottom;
        private DevExpress.XtraEditors.LabelControl lableSum;
        public TableLayoutPanel tableLayoutPanel4;
        /// <summary>
        /// Checked maps to PROCESSED and unchecked to NEW in FillDocument.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEditProcessed;
        /// <summary>
        /// Its Invoker is this form, which answers its Ok, Cancel, Apply and Refresh calls.
        /// </summary>
        protected BrarovoRefreshOkCancelApplyPanel panelRefreshOkCancelApply;
        private DevExpress.XtraEditors.TextEdit textEditDocumentNumber;
        private System.Windows.Forms.Label labelDocumentNumber;
        /// <summary>
        /// Holds the source party, expected to be a Store or a User.
        /// </summary>
        private BrarovoCompletion completionStoreFrom;
        protected System.Windows.Forms.Label labelComment;
        protected DevExpress.XtraEditors.MemoExEdit memoExEditComment;
        private DevExpress.XtraEditors.SimpleButton buttonReplenish;

#endregion
    }
}
