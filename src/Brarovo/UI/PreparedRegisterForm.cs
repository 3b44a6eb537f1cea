/*
 * Edits a prepared-register document: a header with date, number, department, source and
 * destination stores and a comment, and a grid of items with product, amount, unit, cooking place
 * type and session. The constructor fills the session and workshop combo lists from cached
 * entities, sets the grid's completion models and hooks grid events. OnSetData binds the document
 * items to the grid, adds a trailing empty row when editable and loads the header controls;
 * FillDocument copies the header back before saving, OnBeforeSave drops product-less rows, and
 * OnAfterSave stores session names in tab settings and re-adds the empty row. Shared state is the
 * document behind PreparedDocument, the allCachedSessions list and the changed flag kept by
 * SetChanged. The grid menu and the actions button drive clipboard edits, session assignment,
 * reports, export and navigation to related screens.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Brarovo.Common;
using Brarovo.Common.Extensions;
using Brarovo.Common.Licensing;
using Brarovo.Data;
using Brarovo.Data.Web;
using Brarovo.Framework.Attributes.JetBrains;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.Framework.Localization;
using Brarovo.Framework.UI.Common;
using Brarovo.GuiCommon;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.Completion;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.DocumentManager;
using Brarovo.UI.MenuLayoutReport;
using Brarovo.UI.MenuRequest;
using Brarovo.UI.PrintTemplates;
using Brarovo.UI.PrintTemplates.Reports.PreparedRegister;
using Brarovo.UI.PrintTemplates.src.Reports.StationCard;
using Brarovo.UI.PrintTemplates.StiSubreports;
using Brarovo.UI.Production;
using Brarovo.UI.Common.Controls;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumns;
using System.Windows.Forms;
using Brarovo.UI.src.MultiPrint;

namespace Brarovo.UI
{
    public partial class PreparedRegisterForm : StoreDocumentEditor, IBrarovoRefreshOkCancelApply
    {
        /// <summary>
        /// Typed view of the base class's OpenedDocument; it is null until OnSetData creates or
        /// receives a document.
        /// </summary>
        private PreparedRegisterDocument PreparedDocument
        {
            get { return (PreparedRegisterDocument) OpenedDocument; }
            set { OpenedDocument = value; }
        }

        /// <summary>
        /// Session names remembered between documents: ApplySavedSettings loads them from tab
        /// settings, SaveSessionsInTabSettings extends and writes them back, and OnSetData copies
        /// them into the session combo.
        /// </summary>
        private readonly List<string> allCachedSessions = new List<string>(0);        
        
        public PreparedRegisterForm() : base(DocumentType.PREPARED_REGISTER)
        {
            InitializeComponent();
            // Enables double-buffered user painting for the form, then applies the new styles.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
                // DoDoubleBuffering
            UpdateStyles();    
            checkEditProcessed.Checked = false;
            // Restricts the date editor so that it accepts no date before today.
            dateEditDate.Properties.MinValue = DateTime.Today;
            
            // Iterates over a copy of the cached entities; every non-null session and workshop
            // name in each WorkshopChangeMap is added once, and the Contains checks keep names
            // shared by several caches from being duplicated.
            foreach (var session in new List<PreparedRegisterCache>(EntityManager.INSTANCE.GetAll<PreparedRegisterCache>()))
            {
                foreach (var cacheItem in from cache in session.WorkshopChangeMap
                                          where cache.Value.Session != null && !this.repositoryItemComboBoxEditSession.Items.Contains(cache.Value.Session)
                                          select cache.Value)
                {
                    this.repositoryItemComboBoxEditSession.Items.Add(cacheItem.Session);
                }
                foreach (var cacheItem in from cache in session.WorkshopChangeMap
                                          where cache.Value.Workshop != null && !this.repositoryItemComboBoxEditWorkshop.Items.Contains(cache.Value.Workshop)
                                          select cache.Value)
                {
                    this.repositoryItemComboBoxEditWorkshop.Items.Add(cacheItem.Workshop);
                }
            }
            // The panel's Refresh, OK, Cancel and Apply buttons call back into the OnBrarovo
            // methods of this form.
            refreshOkCancelApplyPanel.Invoker = this;

            SetDataModelsForGridCompletions();

            // The menu-request print item is shown only when the licensing service reports the
            // given module as present.
            mnuItemPrintMenuRequest.Visible = LicenseServiceInstance.Instance.IsModulePresent(21073802);

            // Pasted rows arrive detached from this form, so the handler below reattaches them to
            // the document and resets their unit.
            gridPrepared.Clipboard.AfterPasteRecord += Clipboard_AfterPasteRecord;
            gridViewPrepared.RowCellStyle += gridViewPrepared_RowCellStyle;
            gridViewPrepared.ApplyFocusedCellCustomColor();
        }

        /// <summary>
        /// Records of any type other than PreparedRegisterItem are ignored; a pasted item is bound
        /// to the current document and takes its product's main unit.
        /// </summary>
        private void Clipboard_AfterPasteRecord(object pastedRecord)
        {
            var item = pastedRecord as PreparedRegisterItem;
            if (item != null)
            {
                item.Document = PreparedDocument;
                item.AmountUnit = item.Product.MainUnit;
            }
        }

        /// <summary>
        /// Draws the product cell struck out when the row's product is deletable per
        /// StrikeOutDeletable; handles with no row object are skipped.
        /// </summary>
        private void gridViewPrepared_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            var row = gridViewPrepared.GetRow<PreparedRegisterItem>(e.RowHandle);

            if (row != null)
            {
                e.StrikeOutDeletable(row.Product);
            }
        }

        /// <summary>
        /// Both grid completions offer only modifiers, prepared products and dishes: the name
        /// completion through a hard filter plus a dedicated sort order, the code completion
        /// through a soft filter over ProductNumCompletionData entries.
        /// </summary>
        private void SetDataModelsForGridCompletions()
        {
            var productCompletionModel = BrarovoCompletionModels.INSTANCE.CreateProduct();
            productCompletionModel.AddHardFilter(string.Empty, p =>
                p.Type == ProductType.MODIFIER ||
                p.Type == ProductType.PREPARED ||
                p.Type == ProductType.DISH
            );
            productCompletion.DataModel = productCompletionModel.AddSortOrder(new DishGoodModifierPreparedSortOrder());

            var productNumCompletionModel = BrarovoCompletionModels.INSTANCE.CreateProductCode();
            productNumCompletionModel.AddSoftFilter(true, string.Empty, p =>
                ((ProductNumCompletionData) p).Product.Type == ProductType.MODIFIER ||
                ((ProductNumCompletionData) p).Product.Type == ProductType.PREPARED ||
                ((ProductNumCompletionData) p).Product.Type == ProductType.DISH                
            );
            completionProductNum.DataModel = productNumCompletionModel;
        }

        /// <summary>
        /// Sets up the form for the opened document, creating a new one with a fresh id when none
        /// was given.
        /// </summary>
        protected override void OnSetData()
        {
            if (PreparedDocument == null)
                PreparedDocument = CreateNewDocument(Guid.NewGuid()) as PreparedRegisterDocument;
            // A trailing empty row gives the user a place to type a new item; it is added before
            // binding so the grid shows it at once.
            if (CanEdit)
                AddEmptyItem();
            gridPrepared.DataSource = PreparedDocument.Items;
            gridPrepared.RefreshDataSource();

            // Must run before the loop below, since it is what fills allCachedSessions.
            ApplySavedSettings();

            foreach (var cachedSession in allCachedSessions)
            {
                AddSessionComboBoxItemIfNotExist(cachedSession);
            }
            // Sessions already used by the document's items are added as well, so every existing
            // value can be chosen in the combo.
            foreach (var item in PreparedDocument.Items.Where(item=>!item.Session.IsNullOrWhiteSpace()))
            {
                AddSessionComboBoxItemIfNotExist(item.Session);
            }

            // Only departments that are not deleted and have stores are offered; with no
            // department on the document the first entry is selected.
            var storedDepartments = MultiDepartments.Instance.NotDeletedDepartments.Where(dept => dept.HasStores());
            comboDepartmentTo.Properties.Items.Clear();
            comboDepartmentTo.Properties.Items.AddRange(storedDepartments.Cast<object>().ToArray());
            
            // Changing the selection raises comboDepartmentTo_EditValueChanged, which writes the
            // department back to the document and marks the form changed.
            if (PreparedDocument.DocDepartmentTo != null)
                comboDepartmentTo.SelectedItem = PreparedDocument.DocDepartmentTo;
            else
                comboDepartmentTo.SelectedIndex = 0;
            
            textDocumentNumber.Text = PreparedDocument.DocumentNumber;
            // Заполняем списки Склады "из", "в"
            completionStoreFrom.Properties.DataModel = CreateStoreCompletionModel(PreparedDocument);
            // Each store editor gets its own model instance, filtered by the document's
            // DepartmentTo at the time of this call.
            completionStoreTo.Properties.DataModel = CreateStoreCompletionModel(PreparedDocument);

            // Assigning the store values raises their EditValueChanged handlers, which mark the
            // form changed.
            completionStoreFrom.EditValue = PreparedDocument.IngredientsStoreFrom;
            completionStoreTo.EditValue = PreparedDocument.IngredientsStoreTo;

            memoComment.Text = PreparedDocument.Comment;
            OnDocumentSetup();
        }

        /// <summary>
        /// For an existing document loads its date and shows it as processed when its status is
        /// PROCESSED; a new document starts with the processed box checked and the form marked
        /// changed.
        /// </summary>
        public void UpdateForNewDocument(bool isNewDocument)
        {
            if (!isNewDocument)
            {
                dateEditDate.DateTime = PreparedDocument.DateIncoming;
                checkEditProcessed.Checked = PreparedDocument.Status == DocumentStatus.PROCESSED;
            }
            else
            {
                checkEditProcessed.Checked = true;
            }
            SetChanged(isNewDocument);
        }

        /// <summary>
        /// The ingredient-transfer button needs both internal-invoice permissions and a document
        /// date not earlier than the open-period date of the departments assigned to the stores
        /// from GetStores.
        /// </summary>
        protected override void OnDocumentSetup()
        {
            base.OnDocumentSetup();
            buttonTransferIngredients.Enabled = Permission.CAN_ACCESS_INTERNAL_INVOICES_CREATE.IsAllowedForCurrentUser && Permission.CAN_ACCESS_INTERNAL_INVOICES_VIEW.IsAllowedForCurrentUser
                                                && (ClosePeriodUtil.GetOpenPeriodDateForCurrentUser(GetStores().AssignedDepartments()) <= PreparedDocument.DateIncoming);
        }

        /// <summary>
        /// Blank names are ignored and a name already in the combo is not added twice.
        /// </summary>
        private void AddSessionComboBoxItemIfNotExist(string item)
        {
            if (item.IsNullOrWhiteSpace())
            {
                return;
            }
            if (!this.repositoryItemComboBoxEditSession.Items.Contains(item))
            {
                this.repositoryItemComboBoxEditSession.Items.Add(item);
            }
        }

        /// <summary>
        /// Starts from the control after ctl in the given direction, selecting only tab stops,
        /// including nested controls and wrapping around.
        /// </summary>
        private void FocusNextControl(Control ctl, Boolean forward)
        {
            SelectNextControl(GetNextControl(ctl, forward), forward, true, true, true);
        }

        /// <summary>
        /// Создает выборку, с отфильтрованные складами, для 
        /// редактируемого документа подготовки списка
        /// </summary>
        /// <param name="document">Документ</param>
        private ICompletionDataModel CreateStoreCompletionModel(PreparedRegisterDocument document)
        {
            // Equals handles nulls on both sides, so with no DepartmentTo on the document only
            // stores without a department entity match.
            return BrarovoCompletionModels.INSTANCE.CreateStoresWithHardFilters(store => Equals(document.DepartmentTo, store.GetDepartmentEntity()));
        }

        /// <summary>
        /// The new row has no product and no amount and uses the default kilogram unit;
        /// OnBeforeSave removes it again if it stays empty.
        /// </summary>
        private void AddEmptyItem()
        {
            PreparedDocument.Items.Add(new PreparedRegisterItem(Guid.NewGuid(), PreparedDocument, null, null, null, MeasureUnit.DefaultKgUnit));
        }

        /// <summary>
        /// Rejects the save when the document is not a prepared register; otherwise strips rows
        /// without a product before the base checks.
        /// </summary>
        protected override bool OnBeforeSave(AbstractDocument newDocument)
        {
            var prepared = newDocument as PreparedRegisterDocument;
            if (prepared == null)
            {
                return false;
            }
            prepared.Items.RemoveAll(item => item.Product == null);

            // With no rows left and the processed box checked, the user is asked to confirm; Yes
            // continues the save as a pending document with the box cleared, any other answer
            // cancels the save.
            if (prepared.Items.IsEmpty() == true && checkEditProcessed.Checked)
            {
                var shouldStay =
                    GuiUtil.ShowConfirmationDialog(
                        this,
                        Brarovo.GuiCommon.Properties.Resources.DocumentHelperOnlyEmptyRowConfirmationMessage,
                        Brarovo.GuiCommon.Properties.Resources.DocumentHelperWithoutProcessConfirmationCaption);

                if (shouldStay != DialogResult.Yes)
                {
                    return false;
                }

                checkEditProcessed.Checked = false;
                newDocument.Status = DocumentStatus.PENDING;
            }

            return base.OnBeforeSave(newDocument);
        }

        /// <summary>
        /// Session names are stored even when the save failed or the tab is closing; when it stays
        /// open after a successful save, the grid is rebound to the saved document instance.
        /// </summary>
        protected override void OnAfterSave(Boolean saved, Boolean closeAfter, AbstractDocument document)
        {
            base.OnAfterSave(saved, closeAfter, document);
            SaveSessionsInTabSettings();
            if (closeAfter) return;
            if (saved)
            {
                SetChanged(false);
                PreparedDocument = (PreparedRegisterDocument) document;
                gridPrepared.DataSource = PreparedDocument.Items;
            }
            // A trailing empty row is appended again whenever editing continues, then the grid
            // view refreshes.
            if (CanEdit)
                AddEmptyItem();
            gridViewPrepared.RefreshData();
        }

        private void PrintMenuRequest()
        {
            // The exporter shows its settings dialog for the document and is disposed afterwards.
            using (var exporter = new MenuRequestExportGrid())
            {
                exporter.ShowSettingDialog(PreparedDocument);
            }
        }

        /// <summary>
        /// Loads the string array stored under this form's type name, an empty array being the
        /// default, into allCachedSessions.
        /// </summary>
        private void ApplySavedSettings()
        {
            var emptyValue = new string[0];
            var stored = new TabSettingsPersister<string[]>(GetType().Name, emptyValue).LoadSettings();
            allCachedSessions.Set(stored);
        }

        /// <summary>
        /// Merges the distinct non-blank sessions of the current items into the cache and writes
        /// the whole cache back under the same key, so names accumulate across documents.
        /// </summary>
        private void SaveSessionsInTabSettings()
        {
            foreach (var sessionItem in PreparedDocument.Items.Where(item => !item.Session.IsNullOrWhiteSpace()).Select(item => item.Session).Distinct().ToList())
            {
                if (!allCachedSessions.Contains(sessionItem))
                {
                    allCachedSessions.Add(sessionItem);
                }
            }

            new TabSettingsPersister<string[]>(GetType().Name, null).SaveSettings(allCachedSessions.ToArray());
        }

        /// <summary>
        /// Any cell edit marks the form changed.
        /// </summary>
        private void GridViewPreparedCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            SetChanged(true);
            // After a product or code change the amount defaults to 0 when empty and the unit
            // follows the product's main unit; the view is refreshed to show both.
            if (e.Column == columnProduct || e.Column == columnProductId)
            {
                var item = (PreparedRegisterItem)gridViewPrepared.GetRow(e.RowHandle);
                if (item.Product != null)
                {
                    if (!item.Amount.HasValue)
                    {
                        item.Amount = 0;
                    }
                    item.AmountUnit = item.Product.MainUnit;
                }
                gridViewPrepared.RefreshData();
            }
            // A session typed by hand is added to the combo when it is a string that is not blank
            // after trimming and is not listed yet; for example "  " is skipped.
            if (e.Column == columnSession && e.Value is string && (e.Value as string).Trim().Length > 0 && !this.repositoryItemComboBoxEditSession.Items.Contains(e.Value as string))
            {
                repositoryItemComboBoxEditSession.Items.Add(e.Value as string);
            }
        }

        /// <summary>
        /// Keeps the base class's IsChanged and the panel's changed state in step.
        /// </summary>
        private void SetChanged(Boolean value)
        {
            IsChanged = value;
            refreshOkCancelApplyPanel.Changed = value;
        }

        /// <summary>
        /// Enter moves focus to the next control, Shift+Enter to the previous one.
        /// </summary>
        private void dateEditDate_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
                FocusNextControl(dateEditDate, !e.Shift);
        }

        protected override bool SaveWithUserConfirmation
        {
            get { return false; }
        }

        // создание отправляющего документа
        private void buttonTransferIngredients_Click(object sender, EventArgs e)
        {
            // A transfer can only be built from a saved document whose status is PROCESSED;
            // otherwise an error is shown.
            if (IsChanged || PreparedDocument.Status != DocumentStatus.PROCESSED)
            {
                GuiUtil.ShowErrorMessage(this, Resources.PreparedRegisterFormNeedsSaveBeforeCreateTransfer);
                return;
            }
            // The ids of the selected rows are sent to the service; when the call succeeds the
            // returned transfer gets the next internal-transfer number and opens in its own
            // editor.
            var selectedItems = gridViewPrepared.GetSelectedRecords<PreparedRegisterItem>();
            var loader = new AsyncCallHelper<InternalTransfer>(this);
            if (loader.Call(
                ServiceClientFactory.PreparedRegisterService.CreateInternalTransfer(
                    PreparedDocument.Id,
                    selectedItems.Select(item => item.Id).ToList())))
            {
                loader.Value.DocumentNumber = DocumentNumbers.NextDocumentNumber(DocumentType.INTERNAL_TRANSFER);
                StoreCommonInstance.INSTANCE.OpenInternalTransfer(loader.Value);
            }
        }

        /// <summary>
        /// Changing either store only marks the form changed; the stores are read back in
        /// FillDocument.
        /// </summary>
        private void completionStoreFrom_EditValueChanged(object sender, EventArgs e)
        {
            SetChanged(true);
        }

        private void completionStoreTo_EditValueChanged(object sender, EventArgs e)
        {
            SetChanged(true);
        }

        /// <summary>
        /// Reloads the grid from its data source without touching the document.
        /// </summary>
        public void OnBrarovoRefresh()
        {
            gridPrepared.RefreshDataSource();
        }

        /// <summary>
        /// OK saves and closes (Save(true)), Apply saves and keeps the tab open (Save(false)).
        /// </summary>
        public void OnBrarovoOk()
        {
            Save(true);
        }

        /// <summary>
        /// Cancel closes the current tab without saving.
        /// </summary>
        public void OnBrarovoCancel()
        {
            TabManager.INSTANCE.DeleteCurrentTab();
        }

        public void OnBrarovoApply()
        {
            Save(false);
        }

        protected override BaseEdit DocumentNumberEdit
        {
            get { return textDocumentNumber; }
        }

        /// <summary>
        /// Returns zero, one or two stores, source first and destination second; empty editors are
        /// skipped. OnDocumentSetup uses them to find the open-period date.
        /// </summary>
        protected override IList<Store> GetStores()
        {
            IList<Store> documentStores = new List<Store>();
            if (completionStoreFrom.EditValue != null)
                documentStores.Add((Store) completionStoreFrom.EditValue);
            if (completionStoreTo.EditValue != null)
                documentStores.Add((Store) completionStoreTo.EditValue);
            return documentStores;
        }

        /// <summary>
        /// A new document is dated today and numbered with the next number for this editor's
        /// document type.
        /// </summary>
        protected override AbstractDocument CreateNewDocument(Guid documentId)
        {
            return new PreparedRegisterDocument(documentId, DateTime.Today, DocumentNumbers.NextDocumentNumber(EditorDocumentType));
        }

        /// <summary>
        /// Copies the header controls into the document before it is saved.
        /// </summary>
        protected override void FillDocument(AbstractDocument baseDocument)
        {
            PreparedRegisterDocument document = (PreparedRegisterDocument) baseDocument;
            document.IngredientsStoreFrom = (Store) completionStoreFrom.EditValue;
            document.IngredientsStoreTo = (Store) completionStoreTo.EditValue;

            // The status is checked before it is overwritten below, so creator and creation time
            // are stamped while the document is still pending, including on each re-save of a
            // pending document.
            if (document.Status == DocumentStatus.PENDING)
            {
                document.UserCreated = ServerSession.CurrentSession.GetCurrentUser();
                document.DateCreated = DateTime.Now;
            }
            document.DateModified = DateTime.Now;
            document.DateIncoming = dateEditDate.DateTime;
            document.DocumentNumber = textDocumentNumber.Text;
            // The processed box decides the stored status.
            document.Status = checkEditProcessed.Checked ? DocumentStatus.PROCESSED : DocumentStatus.PENDING;
        }

        /// <summary>
        /// Each &amp;= can only narrow what is already enabled, never re-enable a control.
        /// </summary>
        protected override void ApplyOpenMode()
        {
            comboDepartmentTo.Enabled &= CanEdit;
            refreshOkCancelApplyPanel.Enabled &= (CanView || CanEdit || CanProcess);
            refreshOkCancelApplyPanel.ButtonOK.Enabled &= (CanEdit || CanProcess);
            // Without permission to edit document time the date is shown and edited as day, month
            // and year only, and the label text changes accordingly.
            if (!Permission.CAN_EDIT_DOCUMENT_TIME.IsAllowedForCurrentUser)
            {
                dateEditDate.Properties.DisplayFormat.FormatString = "dd.MM.yyyy";
                dateEditDate.Properties.EditFormat.FormatString = "dd.MM.yyyy";
                dateEditDate.Properties.EditMask = "dd.MM.yyyy";
                labelDate.Text = Resources.PreparedRegisterFormDate;
            }
            completionStoreTo.Enabled &= CanEdit;
            completionStoreFrom.Enabled &= CanEdit;
            gridViewPrepared.OptionsBehavior.Editable &= CanEdit;
            textDocumentNumber.Enabled &= (CanEdit && Permission.CAN_EDIT_DOCUMENT_NUMBER.IsAllowedForCurrentUser);
            memoComment.Enabled &= CanEdit;
            checkEditProcessed.Enabled &= CanEdit;
        }

        /// <summary>
        /// Base validation runs first; then the chosen date is checked against closed periods of
        /// the document's departments.
        /// </summary>
        protected override bool ValidateControlData()
        {
            if (!base.ValidateControlData())
            {
                return false;
            }
            if (!ClosePeriodUtil.AssertDate(dateEditDate, GetDepartments()))
            {
                return false;
            }
            return true;
        }

        protected override string DocumentManagerTabId
        {
            get { return PreparedRegisterTab.Id; }
        }

        /// <summary>
        /// Adds items only to the row menu; with no selected rows that have a product only Paste is
        /// offered.
        /// </summary>
        private void gridViewPrepared_ShowGridMenu(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType != GridMenuType.Row) return;
            // The selected rows with a product are captured once here, so the menu actions work on
            // the selection as it was when the menu opened.
            var selectedItems = gridViewPrepared.GetSelectedRecords<PreparedRegisterItem>().Where(item => item.Product != null).ToList();
            if (!selectedItems.Any())
            {
                AddPasteMenuItem(e);
                return;
            }
            e.Menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem(Resources.CopyText, (s,eventArgs) => CopyItems()));
            e.Menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem(Resources.CutText, (s,eventArgs) => CutItems()) { Enabled = CanEdit });
            AddPasteMenuItem(e);
            // Delete, Cut, Paste and Set session are disabled when the document cannot be edited;
            // Copy and the card reports stay available.
            e.Menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem(Resources.DeleteText, (s,eventArgs) => DeleteItems(selectedItems)) {Enabled = CanEdit});
            e.Menu.Items.Add(
                new DevExpress.Utils.Menu.DXMenuItem(
                    Resources.ConsolidatedOrderFormStationCard, (s, evenArgs) => PrintStationCardReport(selectedItems, false)) {
                        BeginGroup = true});
            e.Menu.Items.Add(
                new DevExpress.Utils.Menu.DXMenuItem(
                    Resources.MenuItemCaptionIngredientCards, (s, eventArgs) => PrintIngredientCardReport(selectedItems, false)));
            e.Menu.Items.Add(
                new DevExpress.Utils.Menu.DXMenuItem(
                    Resources.PreparedRegisterFormSetSessionMenuItemCaption, (s, eventArgs) => SetSessions(selectedItems)) {
                        BeginGroup = true, Enabled = CanEdit});
        }

        private void AddPasteMenuItem(PopupMenuShowingEventArgs e)
        {
            e.Menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem(Resources.PasteText, (s,eventArgs) => PasteItems()) { Enabled = CanEdit });
        }

        /// <summary>
        /// A null report means the selected products have no ingredients, and a message is shown;
        /// otherwise the report goes to a printer or to preview depending on toPrinter.
        /// </summary>
        private void PrintIngredientCardReport(IEnumerable<PreparedRegisterItem> items, bool toPrinter)
        {
            var report = GenerateIngredientCardReport(items);
            if (report == null)
            {
                GuiUtil.ShowInfoMessage(this, Resources.ConsolidatedOrderFormSelectedProductsDoesNotContainIngredients);
                return;
            }
            if (toPrinter)
            {
                SendReportToPrinter(report);
            }
            else
            {
                PrintTemplateProvider.Instance.ShowReport(report, false);
            }
        }

        /// <summary>
        /// Removes the given rows from the document, refreshes the view and marks the form changed.
        /// </summary>
        private void DeleteItems(IEnumerable<PreparedRegisterItem> items)
        {
            PreparedDocument.Items.Remove(items);
            gridViewPrepared.RefreshData();
            SetChanged(true);
        }

        private void CutItems()
        {
            gridPrepared.Clipboard.CutToClipBoard();
            gridViewPrepared.RefreshData();
            SetChanged(true);
        }

        /// <summary>
        /// Copying leaves the document unchanged, so unlike cut and paste it does not mark the form
        /// changed.
        /// </summary>
        private void CopyItems()
        {
            gridPrepared.Clipboard.CopyToClipboard();
        }

        private void PasteItems()
        {
            gridPrepared.Clipboard.PasteFromClipBoard();
            gridViewPrepared.RefreshData();
            SetChanged(true);
        }

        /// <summary>
        /// The dialog offers the current session combo items; on OK every given row gets the new
        /// session and the name joins the combo, while cancel leaves rows and the changed flag as
        /// they were.
        /// </summary>
        private void SetSessions(IEnumerable<PreparedRegisterItem> items)
        {
            using (var nameDialog = new PreparedRegisterSessionDialog(this.repositoryItemComboBoxEditSession.Items))
            {
                if (nameDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                items.ForEach(item => item.Session = nameDialog.NewSession);

                AddSessionComboBoxItemIfNotExist(nameDialog.NewSession);                
            }
            gridViewPrepared.RefreshData();
            
            SetChanged(true);
        }

        /// <summary>
        /// Editing is blocked entirely when the document is read-only; on a row without a product
        /// only the product and code cells can be edited, so a product has to be chosen first.
        /// </summary>
        private void gridViewPrepared_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!CanEdit)
            {
                e.Cancel = true;
                return;
            }
            var item = (PreparedRegisterItem) gridViewPrepared.GetRow(gridViewPrepared.FocusedRowHandle);
            if (item == null)
            {
                return;
            }
            if (item.Product == null && gridViewPrepared.FocusedColumn != columnProduct &&
                gridViewPrepared.FocusedColumn != columnProductId)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// When the empty row gets its first product value a new empty row is appended, keeping one
        /// trailing empty row: items [A, empty] become [A, B, empty] once B is typed.
        /// </summary>
        private void gridViewPrepared_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column == columnProduct || e.Column == columnProductId)
            {
                var item = (PreparedRegisterItem) gridViewPrepared.GetRow(e.RowHandle);
                if (item != null && item.Product == null && e.Value != null)
                {
                    AddEmptyItem();
                }
            }
        }

        private void memoComment_EditValueChanged(object sender, EventArgs e)
        {
            PreparedDocument.Comment = memoComment.Text;
            SetChanged(true);
        }

        private void textDocumentNumber_EditValueChanged(object sender, EventArgs e)
        {
            SetChanged(true);
        }

        private void comboDepartmentTo_EditValueChanged(object sender, EventArgs e)
        {
            // A selection that is not a DepartmentEntity stores null.
            PreparedDocument.DocDepartmentTo = comboDepartmentTo.SelectedItem as DepartmentEntity;

            SetChanged(true);
        }

        private void dateEditDate_EditValueChanged(object sender, EventArgs e)
        {
            SetChanged(true);
        }

        /// <summary>
        /// Preview of station cards for the selected rows that have a product.
        /// </summary>
        private void mnuItemStationCardsReport_Click(object sender, EventArgs e)
        {
            IEnumerable<PreparedRegisterItem> selectedItems = gridViewPrepared.GetSelectedRecords<PreparedRegisterItem>();
            PrintStationCardReport(selectedItems.Where(item => item.Product != null), false);
        }

        /// <summary>
        /// Preview of ingredient cards for the selected rows that have a product.
        /// </summary>
        private void mnuItemIngredientCardsReport_Click(object sender, EventArgs e)
        {
            IEnumerable<PreparedRegisterItem> selectedItems = gridViewPrepared.GetSelectedRecords<PreparedRegisterItem>();
            PrintIngredientCardReport(selectedItems.Where(item => item.Product != null), false);
        }

        /// <summary>
        /// Prints station cards for the selected rows that have a product, after a print dialog.
        /// </summary>
        private void mnuItemStationCardsPrint_Click(object sender, EventArgs e)
        {
            IEnumerable<PreparedRegisterItem> selectedItems = gridViewPrepared.GetSelectedRecords<PreparedRegisterItem>();
            PrintStationCardReport(selectedItems.Where(item => item.Product != null), true);
        }

        /// <summary>
        /// A null report means the selected products have no ingredients and an information box is
        /// shown; otherwise the report is printed or previewed.
        /// </summary>
        private void PrintStationCardReport(IEnumerable<PreparedRegisterItem> items, bool toPrinter)
        {
            IPrintTemplateContainer report = GenerateStationCardReport(items);
            if (report == null)
            {
                GuiUtil.ShowMessageBox(this, Resources.ConsolidatedOrderFormSelectedProductsDoesNotContainIngredients, Resources.ErrorMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (toPrinter)
            {
                SendReportToPrinter(report);
            }
            else
            {
                PrintTemplateProvider.Instance.ShowReport(report, false);
            }
        }

        /// <summary>
        /// Cancelling the print dialog aborts; otherwise printing with the chosen printer settings
        /// runs inside a long-task dialog, and both dialogs are disposed.
        /// </summary>
        private void SendReportToPrinter(IPrintTemplateContainer report)
        {
            using (var printDialog = new PrintDialog())
            {
                if (printDialog.ShowDialog() != DialogResult.OK)
                    return;

                var printerSettings = printDialog.PrinterSettings;
                using (var longTaskDlg = new LongTaskDialog())
                {
                    longTaskDlg.DoWork += (sender, e) => PrintTemplateProvider.Instance.PrintReport(report, printerSettings);
                    longTaskDlg.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Asks for subreport settings first, then builds the report inside a long-task dialog; the
        /// lambda writes into resultReport, which stays null if nothing was produced.
        /// </summary>
        private IPrintTemplateContainer GenerateStationCardReport(IEnumerable<PreparedRegisterItem> items)
        {
            IPrintTemplateContainer resultReport = null;
            StiSubreportSettings settings = StiSubreportUtil.ShowSubreportSettingsDialog(Parent);
            var longTaskDialog = new LongTaskDialog();
            longTaskDialog.DoWork += (sender, e) =>
            {
                // Each row becomes a product and amount pair; an empty amount is replaced by
                // GetValueOrFakeDefault.
                var productsInfo = items.Select(item => new Pair<Product, decimal>(item.Product, item.Amount.GetValueOrFakeDefault())).ToList();
                var reportFactory = new StationCardReportFactory(settings);
                resultReport = reportFactory.CreateReportPrinter(PreparedDocument.DateIncoming, productsInfo);
            };
            longTaskDialog.ShowDialog();
            longTaskDialog.Dispose();
            return resultReport;
        }

        /// <summary>
        /// Same flow as the station card report, but the rows are passed to the factory as they
        /// are.
        /// </summary>
        private IPrintTemplateContainer GenerateIngredientCardReport(IEnumerable<PreparedRegisterItem> items)
        {
            IPrintTemplateContainer resultReport = null;
            StiSubreportSettings settings = StiSubreportUtil.ShowSubreportSettingsDialog(this);
            var longTaskDialog = new LongTaskDialog();
            longTaskDialog.DoWork += (sender, e) =>
            {
                var reportFactory = new IngredientMapPreparedRegisterPrintFactory(settings);
                resultReport = reportFactory.CreateReportPrinter(PreparedDocument.DateIncoming, items);
            };
            longTaskDialog.ShowDialog();
            longTaskDialog.Dispose();
            return resultReport;
        }

        private void mnuItemIngredientCardsPrint_Click(object sender, EventArgs e)
        {
            IEnumerable<PreparedRegisterItem> selectedItems = gridViewPrepared.GetSelectedRecords<PreparedRegisterItem>();
            PrintIngredientCardReport(selectedItems.Where(item => item.Product != null), true);
        }

        /// <summary>
        /// Toggles the actions menu; the four card items are enabled only when at least one
        /// selected row has a product.
        /// </summary>
        private void BtnActionsClick(object sender, EventArgs e)
        {
            if (mnuActions.Visible)
            {
                mnuActions.Close();
            }
            else
            {
                bool hasSelectedProducts = gridViewPrepared.GetSelectedRecords<PreparedRegisterItem>().Any(item => item.Product != null);
                if (hasSelectedProducts)
                {
                    mnuItemPrintIngredientCards.Enabled = true;
                    mnuItemPrintStationCards.Enabled = true;
                    mnuItemStationCardsReport.Enabled = true;
                    mnuItemIngredientCardsReport.Enabled = true;
                }
                else
                {
                    mnuItemPrintIngredientCards.Enabled = false; 
                    mnuItemPrintStationCards.Enabled = false;
                    mnuItemStationCardsReport.Enabled = false;
                    mnuItemIngredientCardsReport.Enabled = false;
                }
                // The menu opens at the button's left edge just below it, using this form's
                // coordinates.
                mnuActions.Show(this, btnActions.Left, btnActions.Top + btnActions.Height);
            }
        }

        /// <summary>
        /// After a product code is chosen, focus jumps to the amount cell and its editor opens.
        /// </summary>
        private void completionProductNum_EditValueChanged(object sender, EventArgs e)
        {
            gridViewPrepared.FocusedColumn = columnAmount;
            gridViewPrepared.ShowEditor();
        }

        /// <summary>
        /// Exports the grid as it is to Excel.
        /// </summary>
        private void mnuItemExcel_Click(object sender, EventArgs e)
        {
            var exportParams = new ExcelExportParams();
            exportParams.DataSource = gridPrepared;
            ExcelExport.Export(exportParams);
        }

        private void mnuItemPrintPreparedRegister_Click(object sender, EventArgs e)
        {
            IPrintTemplateContainer report = GetPreparedRegisterReport();
            if (report == null)
            {
                return;
            }
            SendReportToPrinter(report);
        }

        /// <summary>
        /// The header takes the date from the editor, the department's local name (empty when none
        /// is selected) and the number from the text box; rows come from GetItemsForReport.
        /// </summary>
        private IPrintTemplateContainer GetPreparedRegisterReport()
        {
            var documentDate = (DateTime?) dateEditDate.DateTime;
            var department = comboDepartmentTo.SelectedItem as DepartmentEntity;
            var values = new PreparedRegisterTemplateProperties(documentDate, department == null ? String.Empty : department.NameLocal, textDocumentNumber.Text);
            var dataSource = new List<PreparedRegisterTemplateItem>(GetItemsForReport().Select(
                item =>
                    new PreparedRegisterTemplateItem(
                    item.Product.Num, item.Product.NameLocal, item.Amount.GetValueOrDefault(), item.AmountUnit.NameLocal, item.CookingPlaceType, item.Session)));
            return new PreparedRegisterTemplateContainer(values, dataSource);
        }

        /// <summary>
        /// Only rows with a product are printed, in document order unless the grid is sorted.
        /// </summary>
        private IEnumerable<PreparedRegisterItem> GetItemsForReport()
        {
            List<PreparedRegisterItem> result = PreparedDocument.Items.Where(item => item.Product != null).ToList();

            // Only the first sorted grid column is used to order the report.
            var sortedColumn = gridViewPrepared.SortedColumns.FirstOrDefault();
            if (sortedColumn == null || sortedColumn.SortOrder == ColumnSortOrder.None)
            {
                return result;
            }

            bool ascending = sortedColumn.SortOrder == ColumnSortOrder.Ascending;

            // Each sortable field maps to a string key, with the amount formatted in the current
            // culture; sorting by any other field throws NotImplementedException.
            Func<PreparedRegisterItem, string> selector;
            switch (sortedColumn.FieldName)
            {
                case "ProductNum":
                    selector = i => i.Product.Num;
                    break;
                case "Product":
                    selector = i => i.Product.NameLocal;
                    break;
                case "Amount":
                    selector = i => i.Amount.GetValueOrDefault().ToString(CultureInfo.CurrentCulture);
                    break;
                case "AmountUnit":
                    selector = i => i.AmountUnit.NameLocal;
                    break;
                case "CookingPlaceType":
                    selector = i => i.CookingPlaceType;
                    break;
                case "SessionObj":
                    selector = i => i.Session;
                    break;
                default:
                    throw new NotImplementedException(sortedColumn.FieldName + " must be implemented for report");
            }

            var comparer = new StringNumbersComparer();

            // Keys are compared with StringNumbersComparer in the grid's sort direction.
            return ascending ? result.OrderBy(selector, comparer) : result.OrderByDescending(selector, comparer);
        }

        private void mnuItemPreparedRegisterReport_Click(object sender, EventArgs e)
        {
            IPrintTemplateContainer report = GetPreparedRegisterReport();
            if (report == null)
            {
                return;
            }
            PrintTemplateProvider.Instance.ShowReport(report, false);
        }

        /// <summary>
        /// After a product is chosen, focus jumps to the amount cell and its editor opens.
        /// </summary>
        private void productCompletion_EditValueChanged(object sender, EventArgs e)
        {
            gridViewPrepared.FocusedColumn = columnAmount;
            gridViewPrepared.ShowEditor();
        }

        /// <summary>
        /// Tab on the amount cell moves to the next row's product cell; Tab on the product cell
        /// when the row handle equals the last item index wraps to the first row.
        /// </summary>
        private void gridViewPrepared_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                if (gridViewPrepared.FocusedColumn == columnAmount)
                {
                    gridViewPrepared.MoveNext();
                    gridViewPrepared.FocusedColumn = columnProduct;
                    gridViewPrepared.ShowEditor();
                    e.Handled = true;
                }
                // Both checks run in turn: with three items, Tab on row 1's amount moves to row
                // 2's product cell, which then matches here and sends focus to row 0.
                if (gridViewPrepared.FocusedColumn == columnProduct &&
                    gridViewPrepared.FocusedRowHandle == PreparedDocument.Items.Count - 1)
                {
                    gridViewPrepared.FocusedRowHandle = 0;
                    gridViewPrepared.FocusedColumn = columnProduct;
                    gridViewPrepared.ShowEditor();
                    e.Handled = true;
                }
            }
            // Enter on the amount cell moves to the next row's product cell and opens its editor.
            if (e.KeyCode == Keys.Return && gridViewPrepared.FocusedColumn == columnAmount)
            {
                gridViewPrepared.FocusedRowHandle = gridViewPrepared.FocusedRowHandle + 1;
                gridViewPrepared.FocusedColumn = columnProduct;
                gridViewPrepared.ShowEditor();
                e.Handled = true;
            }
        }

        /// <summary>
        /// A row without a product is compared as 1 in ascending and -1 in descending order against
        /// the other row; when both have products the event is left unhandled and the grid's
        /// default comparison applies.
        /// </summary>
        private void gridViewPrepared_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            var item1 = (PreparedRegisterItem)e.RowObject1;
            var item2 = (PreparedRegisterItem)e.RowObject2;
            if (item1.Product == null)
            {
                e.Result = e.SortOrder == ColumnSortOrder.Ascending ? 1 : -1;
                e.Handled = true;
                return;
            }
            if (item2.Product == null)
            {
                e.Result = e.SortOrder == ColumnSortOrder.Ascending ? -1 : 1;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Opens the cooking-place tasks for this document in a tab.
        /// </summary>
        private void mnuItemCookingPlaceTasks_Click(object sender, EventArgs e)
        {
            CookingPlaceTaskControl.ShowInTab(PreparedDocument);
        }

        /// <summary>
        /// Menu request printing works on the saved document, so unsaved changes block it with a
        /// message.
        /// </summary>
        private void mnuItemPrintMenuRequest_Click(object sender, EventArgs e)
        {
            if (IsChanged)
            {
                GuiUtil.ShowInfoMessage(this, Resources.PreparedRegisterFormDocumentNotSavedMessage);
                return;
            }
            PrintMenuRequest();
        }

        /// <summary>
        /// Menu layout export also requires the document to be saved first.
        /// </summary>
        private void menuItemPrintMenuLayout_Click(object sender, EventArgs e)
        {
            if (IsChanged)
            {
                GuiUtil.ShowInfoMessage(this, Resources.PreparedRegisterFormDocumentNotSavedMessage);
                return;
            }
            new MenuLayoutExporter().Export(PreparedDocument);
        }

        /// <summary>
        /// Opens all transactions recorded for the opened document.
        /// </summary>
        private void mnuItemShowTransactions_Click(object sender, EventArgs e)
        {
            FinanceCommonInstance.INSTANCE.OpenAllTransactionsForDocument(OpenedDocument);
        }

        /// <summary>
        /// The transactions item is enabled only when a document is open and visible only with both
        /// finance permissions.
        /// </summary>
        private void mnuActions_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            mnuItemShowTransactions.Enabled = OpenedDocument != null;
            mnuItemShowTransactions.Visible = Permission.CAN_ACCESS_FINANCES.IsAllowedForCurrentUser && Permission.CAN_VIEW_CASH_BOOK.IsAllowedForCurrentUser;
        }
    }
}
