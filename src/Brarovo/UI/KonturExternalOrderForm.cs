/*
 * Backs the editor for an EDI external order (DocumentType.EDI_ORDER): order lines sit in
 * recordList behind gridOrder, and extra positions sit in additionalItems behind a second grid.
 * The constructor builds the whole form in a fixed order. It sets up completion and combo data
 * sources, binds both grids, and builds the band and field-name sets. Only then does it clear
 * supressEvent, attach the date and clipboard handlers, and apply permission- and config-based
 * visibility. Header properties map document values straight onto editor controls, IsEditable
 * derives from the document's EdiStatus, and ValidateByPriceList checks a line against
 * supplierPrice.
 */
namespace Brarovo.UI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;

    using log4net;

    using Brarovo.Common;
    using Brarovo.Common.Extensions;
    using Brarovo.Data;
    using Brarovo.Framework.Common;
    using Brarovo.Framework.Data;
    using Brarovo.Framework.UI.Common;
    using Brarovo.UI.Common;
    using Brarovo.UI.Common.Controls.Buttons;
    using Brarovo.UI.Common.Controls.BrarovoGrid;
    using Brarovo.UI.DocumentManager;
    using Brarovo.UI.Production;
    using Brarovo.UI.Validation;
    using Brarovo.UI.Validation.Engine;

    public partial class KonturExternalOrderForm : BaseDocumentEditor, IReplenishmentable
    {
        /// <summary>
        /// True from the first constructor statement until the lookup sets are built; it is cleared
        /// before any handler is attached in the constructor. On the design-time path it stays
        /// true.
        /// </summary>
        private bool supressEvent;

        /// <summary>
        /// A BindingList, so the grid bound to it is notified when rows are added or removed. It is
        /// the DataSource of gridOrder and of the Excel export through that grid.
        /// </summary>
        private readonly IList<EdiOrderItem> recordList = new BindingList<EdiOrderItem>();

        /// <summary>
        /// Rows of the lower grid, gridControlAdditionalItems, which is bound to this list in the
        /// constructor.
        /// </summary>
        private readonly IList<EdiAdditionalItem> additionalItems = new List<EdiAdditionalItem>();

        /// <summary>
        /// When null, ValidateByPriceList returns SUCCESS for every order line without searching
        /// anything.
        /// </summary>
        private SupplierPriceList supplierPrice;

        private IndependentPriceList independentPrice;

        private readonly Color colorExclamationText = Color.Crimson;
        private readonly Color colorRegularText = Color.MediumBlue;

        private readonly Color colorExclamationBackColor = Color.Pink;

        private readonly Font watermarkFont = new Font("Times New Roman", 9.25f, FontStyle.Italic, GraphicsUnit.Point, ((byte)(204)));

        private readonly Color colorWatermarkText = Color.FromArgb(128, 128, 128);

        /// <summary>
        /// Field names of the package type, ordered amount, ordered amount in packing, confirmed
        /// amount, unit, ordered and confirmed price (with and without VAT), ordered sum (with and
        /// without VAT) and comment columns. The confirmed amount in packing, the confirmed sums
        /// and the EDI price columns are not in it.
        /// </summary>
        private readonly HashSet<string> notEditableFieldForNewRecord;

        /// <summary>
        /// Exactly the four amount columns, ordered and confirmed, plain and in packing, looked up
        /// by FieldName.
        /// </summary>
        private readonly HashSet<string> amountFieldNames;

        /// <summary>
        /// The twelve money columns: for both the ordered and the confirmed side, price, price
        /// without VAT, EDI price, EDI price without VAT, sum and sum without VAT.
        /// </summary>
        private readonly HashSet<string> costFieldNames;

        private readonly ILog log = LogManager.GetLogger(typeof(KonturExternalOrderForm));

        /// <summary>
        /// Built at the end of the constructor with a delegate over DateIncoming, so it reads the
        /// date editor's current value each time rather than the value at construction.
        /// </summary>
        private readonly IConfirmableDocumentDateContainer confirmableDocumentDateContainer;

        /// <summary>
        /// Полосы, содержащие стоимость с НДС
        /// </summary>
        private readonly ISet<GridBand> bandsWithVat;

        /// <summary>
        /// Полосы, содержащие стоимость без НДС
        /// </summary>
        private readonly ISet<GridBand> bandsWithoutVat;

        /// <summary>
        /// Controls, grid columns and bands below are assigned by InitializeComponent; the
        /// constructor dereferences them right after that call, so none may be renamed without
        /// updating both places.
        /// </summary>
        private TableLayoutPanel tableLayoutPanleHeader;
        private BrarovoDateEdit dateEditDate;
        private TextEdit textEditDocumentNumber;
        private BrarovoCompletion completionStoreBuyer;
        protected MemoExEdit memoExEditComment;
        private LabelControl labelDeliveryDate;
        private LabelControl labelComment;
        private LabelControl labelContractor;
        private LabelControl labelStoreBuyer;
        private LabelControl labelDate;
        private LabelControl labelDocumentNumber;
        private BrarovoDateEdit dateEditDeliveryDate;
        private BrarovoGrid gridOrder;
        private BrarovoBandedGridView gridView;
        private BrarovoBandedGridColumn columnDocumentNumber;
        private BrarovoBandedGridColumn columnProduct;
        private BrarovoBandedGridColumn columnPackageType;
        private BrarovoBandedGridColumn columnOrderedAmountInPacking;
        private BrarovoBandedGridColumn columnOrderedAmount;
        private BrarovoBandedGridColumn columnConfirmedAmount;
        private BrarovoBandedGridColumn columnOrderedPrice;
        private BrarovoBandedGridColumn columnConfirmedPrice;
        private BrarovoBandedGridColumn columnOrderedSum;
        private CheckEdit checkEditProcessed;
        private BrarovoCompletion completionSupplier;
        private RepositoryItemBrarovoCompletion completionProductCode;
        private RepositoryItemBrarovoCompletion completionProduct;
        private RepositoryItemComboBox comboBoxPackageType;
        private BrarovoBandedGridColumn columnSupplierProductCode;
        private BrarovoBandedGridColumn columnSupplierProduct;
        private RepositoryItemBrarovoCompletion completionSupplierProductCode;
        private RepositoryItemBrarovoCompletion completionSupplierProduct;
        private BrarovoBandedGridColumn columnMeasureUnit;
        private BrarovoBandedGridColumn columnProductCode;
        private ButtonsPanelControl buttonsPanelControl;
        private RepositoryItemComboBox comboBoxUnit;
        private LabelControl labelStatus;
        private BrarovoBandedGridColumn columnComment;
        private RepositoryItemMemoExEdit memoEditComment;
        private RepositoryItemBrarovoTextEdit brarovoTextEditAmount;
        private RepositoryItemBrarovoTextEdit brarovoTextEditCost;
        private BrarovoBandedGridColumn columnConfirmedAmountInPacking;
        private BrarovoBandedGridColumn columnConfirmedSum;
        private ExcelExportControl excelExportControl;
        private BrarovoBandedGridColumn columnAmountInMeasureUnit;
        private SimpleButton buttonCalculateReplenishments;
        private TableLayoutPanel tableLayoutPanel1;
        private ToolTipController toolTipController;
        private LabelControl labelPayer;
        private ComboBoxEdit comboBoxPayer;
        private SplitContainerControl splitContainerControl;
        private BrarovoGrid gridControlAdditionalItems;
        private BrarovoBandedGridView gridViewAdditionalItems;
        private BrarovoBandedGridColumn columnAdditionalName;
        private BrarovoBandedGridColumn columnAdditionalAmountUnit;
        private BrarovoBandedGridColumn columnAdditionalComment;
        private BrarovoBandedGridColumn columnAdditionalOnePlaceAmount;
        private BrarovoBandedGridColumn columnAdditionalAmount;
        private BrarovoBandedGridColumn columnAdditionalPrice;
        private BrarovoBandedGridColumn columnAdditionalSum;
        private LabelControl labelAdditionalCaption;
        private BrarovoBandedGridColumn columnCode;
        private BrarovoBandedGridColumn columnSupplierCode;
        private BrarovoBandedGridColumn columnOrderedPriceEdi;
        private BrarovoBandedGridColumn columnConfirmedPriceEdi;
        private BrarovoBandedGridColumn columnStoreBalance;
        private SimpleButton buttonUpdateStoreBalances;
        private BrarovoBandedGridColumn columnOrderedPriceWithoutVat;
        private BrarovoBandedGridColumn columnOrderedPriceWithoutVatEdi;
        private BrarovoBandedGridColumn columnOrderedSumWithoutVat;
        private BrarovoBandedGridColumn columnConfirmedPriceWithoutVat;
        private BrarovoBandedGridColumn columnConfirmedPriceWithoutVatEdi;
        private BrarovoBandedGridColumn columnConfirmedSumWithoutVat;
        /// <summary>
        /// Bands group columns in the banded grids; the twelve main-grid and four additional-grid
        /// price and sum bands also get currency captions and are split into bandsWithVat and
        /// bandsWithoutVat.
        /// </summary>
        private GridBand gridBandCode;
        private GridBand gridBandAdditionalName;
        private GridBand gridBandSupplierCode;
        private GridBand gridBandAdditionalAmountUnit;
        private GridBand gridBandAdditionalAmountCaption;
        private GridBand gridBandAdditionalOnePlaceAmount;
        private GridBand gridBandAdditionalAmount;
        private GridBand gridBandAdditionalPriceCaption;
        private GridBand gridBandAdditionalPrice;
        private GridBand gridBandAdditionalPriceWithoutVat;
        private BrarovoBandedGridColumn columnAdditionalPriceWithoutVat;
        private GridBand gridBandAdditionalSum;
        private GridBand gridBandAdditionalSumWithoutVat;
        private BrarovoBandedGridColumn columnAdditionalSumWithoutVat;
        private GridBand gridBandAdditionalComment;
        private GridBand gridBandDocumentNumber;
        private GridBand gridBandProductCode;
        private GridBand gridBandProduct;
        private GridBand gridBandSupplierProductCode;
        private GridBand gridBandSupplierProduct;
        private GridBand gridBandPackage;
        private GridBand gridBandOrderedAmount;
        private GridBand gridBandOrderedAmountInPacking;
        private GridBand gridBandOrderedAmountFull;
        private GridBand gridBandConfirmedAmount;
        private GridBand gridBandConfirmedAmountInPackage;
        private GridBand gridBandConfirmedAmountFull;
        private GridBand gridBandMeasureUnit;
        private GridBand gridBandAmountInMeasureUnit;
        private GridBand gridBandOrderedPrice;
        private GridBand gridBandOrderedPriceForOne;
        private GridBand gridBandOrderedPriceWithoutVatForOne;
        private GridBand gridBandOrderedPriceForOneEdi;
        private GridBand gridBandOrderedPriceWithoutVatForOneEdi;
        private GridBand gridBandOrderedSum;
        private GridBand gridBandOrderedSumWithoutVat;
        private GridBand gridBandConfirmedPrice;
        private GridBand gridBandConfirmedPriceForOne;
        private GridBand gridBandConfirmedPriceWithoutVatForOne;
        private GridBand gridBandConfirmedPriceForOneEdi;
        private GridBand gridBandConfirmedPriceWithoutVatForOneEdi;
        private GridBand gridBandSumConfirmed;
        private GridBand gridBandSumWithoutVatConfirmed;
        private GridBand gridBandStoreBalance;
        private GridBand gridBandComment;

        /// <summary>
        /// Passes EDI_ORDER to the base editor, fixing the document type this form opens.
        /// </summary>
        public KonturExternalOrderForm()
            : base(DocumentType.EDI_ORDER)
        {
            // Raised before InitializeComponent so that events fired while controls and data
            // sources are being set up can be recognised as setup.
            this.supressEvent = true;
            this.InitializeComponent();

            // In the designer the constructor stops here. No completion models, band sets or
            // handlers exist then, and supressEvent remains true.
            if (VsHelper.IsDesigntime)
            {
                return;
            }

            // Both date editors refuse days before today; opened on a given day, any earlier date
            // is below MinValue for both the document date and the delivery date.
            var today = DateTime.Today;
            dateEditDate.Properties.MinValue = today;
            dateEditDeliveryDate.Properties.MinValue = today;

            // Any store can be chosen as the buyer; the supplier list below then depends on that
            // choice.
            this.completionStoreBuyer.Properties.DataModel = BrarovoCompletionModels.INSTANCE.CreateAnyStore();
            var supplierCompletionModel = BrarovoCompletionModels.INSTANCE.CreateSupplier(false, false, false);
            // The soft filter reads Store, which returns StoreBuyer, each time the lambda runs.
            // Suppliers are therefore filtered against whichever buyer store is selected at that
            // moment, not the one present at construction.
            supplierCompletionModel.AddSoftFilter(string.Empty, supplier => supplier.IsVisibleForStore(this.Store));
            this.completionSupplier.Properties.DataModel = supplierCompletionModel;

            // A copy of every ProductType value, so both product completions offer all product
            // types.
            var productTypes = new List<ProductType>(ProductType.VALUES);
            this.completionProduct.DataModel = new ProductCompletionModelEngine(new PreparedGoodModiferDishSortOrder()).GetFilteredModel(productTypes);
            this.completionProductCode.DataModel = new ProductNumCompletionModelEngine().GetFilteredModel(productTypes);
            this.completionSupplierProduct.DataModel = BrarovoCompletionModels.INSTANCE.CreateOuterProducts();
            this.completionSupplierProductCode.DataModel = BrarovoCompletionModels.INSTANCE.CreateOuterProductWithCode();

            // Cleared first so the unit combo holds only EdiOrderItem.ValidEdiAmountUnits, with no
            // designer-set leftovers.
            this.comboBoxUnit.Items.Clear();
            this.comboBoxUnit.Items.AddRange(EdiOrderItem.ValidEdiAmountUnits.ToList());

            // Payers are non-deleted legal persons whose GetGln(true) is neither null nor empty,
            // sorted by Name; a person without that GLN cannot be picked.
            this.comboBoxPayer.Properties.Items.AddRange(EntityManager.INSTANCE
                                                       .GetAllNotDeleted<JurPerson>()
                                                       .Where(jPerson => !jPerson.GetGln(true).IsNullOrEmpty())
                                                       .OrderBy(jPerson => jPerson.Name)
                                                       .ToList());

            // The grid is bound before UpdateSettings and before the currency captions are applied
            // to the twelve ordered and confirmed price and sum bands.
            this.gridOrder.DataSource = this.recordList;
            this.gridOrder.UpdateSettings();
            this.gridOrder.SetDefaultCurrencyCaption(this.gridBandOrderedPriceForOne);
            this.gridOrder.SetDefaultCurrencyCaption(this.gridBandOrderedPriceWithoutVatForOne);
            this.gridOrder.SetDefaultCurrencyCaption(this.gridBandOrderedPriceForOneEdi);
            this.gridOrder.SetDefaultCurrencyCaption(this.gridBandOrderedPriceWithoutVatForOneEdi);
            this.gridOrder.SetDefaultCurrencyCaption(this.gridBandOrderedSum);
            this.gridOrder.SetDefaultCurrencyCaption(this.gridBandOrderedSumWithoutVat);
            this.gridOrder.SetDefaultCurrencyCaption(this.gridBandConfirmedPriceForOne);
            this.gridOrder.SetDefaultCurrencyCaption(this.gridBandConfirmedPriceWithoutVatForOne);
            this.gridOrder.SetDefaultCurrencyCaption(this.gridBandConfirmedPriceForOneEdi);
            this.gridOrder.SetDefaultCurrencyCaption(this.gridBandConfirmedPriceWithoutVatForOneEdi);
            this.gridOrder.SetDefaultCurrencyCaption(this.gridBandSumConfirmed);
            this.gridOrder.SetDefaultCurrencyCaption(this.gridBandSumWithoutVatConfirmed);

            // Same setup for the additional-items grid, with currency captions on its four price
            // and sum bands.
            this.gridControlAdditionalItems.DataSource = this.additionalItems;
            this.gridControlAdditionalItems.UpdateSettings();
            this.gridControlAdditionalItems.SetDefaultCurrencyCaption(this.gridBandAdditionalPrice);
            this.gridControlAdditionalItems.SetDefaultCurrencyCaption(this.gridBandAdditionalPriceWithoutVat);
            this.gridControlAdditionalItems.SetDefaultCurrencyCaption(this.gridBandAdditionalSum);
            this.gridControlAdditionalItems.SetDefaultCurrencyCaption(this.gridBandAdditionalSumWithoutVat);

            // Holds eight bands that show amounts including VAT. Each has a counterpart in
            // bandsWithoutVat: ordered price, EDI price and sum; confirmed price, EDI price and
            // sum; additional price and sum.
            this.bandsWithVat = new HashSet<GridBand>
                                   {
                                       gridBandOrderedPriceForOne,
                                       gridBandOrderedPriceForOneEdi,
                                       gridBandOrderedSum,

                                       gridBandConfirmedPriceForOne,
                                       gridBandConfirmedPriceForOneEdi,
                                       gridBandSumConfirmed,

                                       gridBandAdditionalPrice,
                                       gridBandAdditionalSum
                                   };
            // The eight without-VAT counterparts of bandsWithVat, one per pair, in the same
            // grouping.
            this.bandsWithoutVat = new HashSet<GridBand>
                                      {
                                          gridBandOrderedPriceWithoutVatForOne,
                                          gridBandOrderedPriceWithoutVatForOneEdi,
                                          gridBandOrderedSumWithoutVat,
                                          gridBandConfirmedPriceWithoutVatForOne,
                                          gridBandConfirmedPriceWithoutVatForOneEdi,
                                          gridBandSumWithoutVatConfirmed,
                                          gridBandAdditionalPriceWithoutVat,

                                          gridBandAdditionalSumWithoutVat
                                      };

            // Must come after InitializeComponent because it reads FieldName from the
            // designer-created columns; the same holds for the two sets below.
            this.notEditableFieldForNewRecord = new HashSet<string>
                                                    {
                                                        this.columnPackageType.FieldName, 
                                                        this.columnOrderedAmountInPacking.FieldName,
                                                        this.columnOrderedAmount.FieldName, 
                                                        this.columnConfirmedAmount.FieldName, 
                                                        this.columnMeasureUnit.FieldName, 
                                                        this.columnOrderedPrice.FieldName, 
                                                        this.columnOrderedPriceWithoutVat.FieldName, 
                                                        this.columnConfirmedPrice.FieldName, 
                                                        this.columnConfirmedPriceWithoutVat.FieldName,
                                                        this.columnOrderedSum.FieldName, 
                                                        this.columnOrderedSumWithoutVat.FieldName, 
                                                        this.columnComment.FieldName
                                                    };

            // Ordered and confirmed amounts, each in base units and in packing.
            this.amountFieldNames = new HashSet<string>
                                        {
                                            this.columnOrderedAmount.FieldName,
                                            this.columnOrderedAmountInPacking.FieldName,
                                            this.columnConfirmedAmount.FieldName,
                                            this.columnConfirmedAmountInPacking.FieldName
                                        };

            // Built from the column objects rather than literal strings, so renaming a column's
            // FieldName keeps this set in step.
            this.costFieldNames = new HashSet<string>
                                      {
                                          this.columnOrderedPrice.FieldName,
                                          this.columnOrderedPriceWithoutVat.FieldName,
                                          this.columnOrderedPriceEdi.FieldName,
                                          this.columnOrderedPriceWithoutVatEdi.FieldName,
                                          this.columnOrderedSum.FieldName,
                                          this.columnOrderedSumWithoutVat.FieldName,

                                          this.columnConfirmedPrice.FieldName,
                                          this.columnConfirmedPriceWithoutVat.FieldName,
                                          this.columnConfirmedPriceEdi.FieldName,
                                          this.columnConfirmedPriceWithoutVatEdi.FieldName,
                                          this.columnConfirmedSum.FieldName,
                                          this.columnConfirmedSumWithoutVat.FieldName
                                      };

            // Cleared here, before handlers are attached and before the visibility and colour
            // steps below run, so events raised from this point on are not marked as setup.
            this.supressEvent = false;

            // Only the main order grid is exported; the additional-items grid is not connected to
            // the export control.
            this.excelExportControl.DataSource = this.gridOrder;

            // Handlers are attached after MinValue and the grid data sources are set, so that
            // setup does not reach them.
            this.dateEditDate.EditValueChanged += dateEditDate_EditValueChanged;
            this.gridOrder.Clipboard.AfterPasteFromClipBoard += this.Clipboard_AfterPasteFromClipBoard;
            this.gridOrder.Clipboard.BeforePasteRecord += Clipboard_BeforePasteRecord;
            this.gridOrder.Clipboard.AfterCopyToClipBoard += this.Clipboard_AfterCopyToClipBoard;
            // The save-and-close button gets its tooltip from resources.
            this.buttonsPanelControl.ButtonSaveAndClose.button.ToolTip = Resources.SaveAndCloseButtonToolTip;

            // The replenishment button is enabled only for users holding
            // CAN_CREATE_EXTERNAL_ORDERS where they are responsible; for everyone else it is shown
            // but disabled.
            this.buttonCalculateReplenishments.Enabled = ServerSession.CurrentSession.GetCurrentUser().HasPermissionWhereResponsible(Permission.CAN_CREATE_EXTERNAL_ORDERS);

            // One chained assignment shows or hides both supplier-product bands and both
            // supplier-product columns together. It follows Config.UseSupplierProducts, the same
            // flag that turns off the price-list check in ValidateByPriceList.
            this.gridBandSupplierProductCode.Visible = this.gridBandSupplierProduct.Visible = this.columnSupplierCode.Visible = this.columnSupplierProduct.Visible = Config.UseSupplierProducts;
            // The store balance band and its refresh button share the CAN_VIEW_STORE_REST check,
            // so the balance column never appears without its refresh button or the reverse.
            gridBandStoreBalance.Visible = Permission.CAN_VIEW_STORE_REST.IsAllowedForCurrentUser;
            buttonUpdateStoreBalances.Visible = Permission.CAN_VIEW_STORE_REST.IsAllowedForCurrentUser;

            // The lambda captures this rather than a date value, so later edits to the document
            // date are seen by the container.
            this.confirmableDocumentDateContainer = new ConfirmableDocumentDateContainer(() => this.DateIncoming);

            this.gridView.ApplyFocusedCellCustomColor();

            // Runs last, once the band sets exist and the permission- and config-based visibility
            // above has been applied.
            this.ChangeMoneyBandsVisibility();
        }

        /// <summary>
        /// Reads the corporation's VAT setting on every access. Any value other than
        /// VAT_INCLUDED_IN_PRICE or VAT_NOT_INCLUDED_IN_PRICE throws UnsupportedEnumValueException,
        /// so callers only ever receive one of those two.
        /// </summary>
        private static VatAccounting VatAccounting
        {
            get
            {
                var vatAccounting = CompanySetup.Corporation.VatAccounting;
                if (!vatAccounting.In(VatAccounting.VAT_INCLUDED_IN_PRICE, VatAccounting.VAT_NOT_INCLUDED_IN_PRICE))
                {
                    throw new UnsupportedEnumValueException<VatAccounting>(vatAccounting);
                }

                return vatAccounting;
            }
        }

        /// <summary>
        /// A direct cast of OpenedDocument. A null document stays null, but a document of another
        /// type throws InvalidCastException.
        /// </summary>
        private EdiOrderDocument OrderDocument
        {
            get
            {
                return (EdiOrderDocument)this.OpenedDocument;
            }

            set
            {
                this.OpenedDocument = value;
            }
        }

        /// <summary>
        /// The document number is the raw editor text, unparsed and unvalidated here.
        /// </summary>
        protected string DocumentNumberStr
        {
            get
            {
                return this.textEditDocumentNumber.Text;
            }

            set
            {
                this.textEditDocumentNumber.Text = value;
            }
        }

        /// <summary>
        /// Reads the editor's DateTime; the date container created in the constructor gets its date
        /// through this getter.
        /// </summary>
        protected DateTime DateIncoming
        {
            get
            {
                return this.dateEditDate.DateTime;
            }

            set
            {
                this.dateEditDate.DateTime = value;
            }
        }

        /// <summary>
        /// The as cast yields null when nothing is selected or the editor holds something other
        /// than a Store.
        /// </summary>
        public Store StoreBuyer
        {
            get
            {
                return this.completionStoreBuyer.EditValue as Store;
            }

            set
            {
                this.completionStoreBuyer.EditValue = value;
            }
        }

        /// <summary>
        /// Null when no supplier is selected or the value is not a User.
        /// </summary>
        public User Supplier
        {
            get
            {
                return this.completionSupplier.EditValue as User;
            }

            set
            {
                this.completionSupplier.EditValue = value;
            }
        }

        /// <summary>
        /// Для операций, связанных с остатками.
        /// У накладной внешнего заказа нет склада, являющегося источником заказа
        /// </summary>
        public Store Store { get { return this.StoreBuyer; } }

        /// <summary>
        /// Null when the memo holds no string value.
        /// </summary>
        protected string Comment
        {
            get
            {
                return this.memoExEditComment.EditValue as string;
            }

            set
            {
                this.memoExEditComment.EditValue = value;
            }
        }

        /// <summary>
        /// An empty editor yields null rather than a default DateTime; setting null clears the
        /// editor.
        /// </summary>
        protected DateTime? DateDelivery
        {
            get
            {
                if (this.dateEditDeliveryDate.EditValue == null)
                {
                    return null;
                }

                return this.dateEditDeliveryDate.DateTime;
            }

            set
            {
                this.dateEditDeliveryDate.EditValue = value;
            }
        }

        /// <summary>
        /// Null when no payer is chosen; only GLN-bearing legal persons are offered in the list.
        /// </summary>
        protected JurPerson Payer
        {
            get
            {
                return this.comboBoxPayer.EditValue as JurPerson;
            }

            set
            {
                this.comboBoxPayer.EditValue = value;
            }
        }

        /// <summary>
        /// True while no document is open (null) or the status is NEW or CONFIRM_IN_PROCESS; false
        /// for any other EdiStatus.
        /// </summary>
        private bool IsEditable
        {
            get
            {
                return this.OrderDocument == null || this.OrderDocument.EdiStatus == EdiOrderStatus.NEW || this.OrderDocument.EdiStatus == EdiOrderStatus.CONFIRM_IN_PROCESS;
            }
        }

        /// <summary>
        /// Returns SUCCESS when there is no price list, supplier products are off or the line has
        /// no supplier product. Otherwise the line needs a non-deleted price-list item with the
        /// same native product, supplier product and container. A mismatch yields a WARNING, not an
        /// error, so the line is reported rather than rejected here.
        /// </summary>
        private ValidationResult ValidateByPriceList(EdiOrderItem orderItem)
        {
            if (this.supplierPrice == null || !Config.UseSupplierProducts || orderItem.SupplierProduct == null)
            {
                return new ValidationResult(ValidationResultType.SUCCESS, string.Empty);
            }

            // A null ContainerId is compared as Guid.Empty. For example, a line without a
            // container matches a price-list item whose ContainerId is Guid.Empty, but not one
            // tied to a real container.
            if (!this.supplierPrice.AllNotDeletedItems().Any(item => object.Equals(item.NativeProduct, orderItem.Product) && object.Equals(item.SupplierProduct, orderItem.SupplierProduct) && item.ContainerId == (orderItem.ContainerId ?? Guid.Empty)))
            {
                // The message is chosen by whether Container is null: one text names product and
                // supplier product, and the other adds the container.
                var containerStr = orderItem.Container == null ? string.Format(Resources.KonturExternalOrderFormProductDoesNotMatchSupplierProduct, orderItem.Product, orderItem.SupplierProduct) :
                                      string.Format(Resources.KonturExternalOrderFormProductAndContainerDoNotMatchSupplierProduct, orderItem.Product, orderItem.SupplierProduct, orderItem.Container);

                return new ValidationResult(ValidationResultType.WARNING, containerStr);
            }

            return new ValidationResult(ValidationResultType.SUCCESS, string.Empty);
        }
    }
}
