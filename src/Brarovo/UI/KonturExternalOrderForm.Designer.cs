namespace Brarovo.UI
{
    partial class KonturExternalOrderForm
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Визуальный конструктор
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Brarovo.UI.Common.Controls.BrarovoGrid.DefaultMenuItemsFactory defaultMenuItemsFactory1 = new Brarovo.UI.Common.Controls.BrarovoGrid.DefaultMenuItemsFactory();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            Brarovo.UI.Common.Controls.BrarovoGrid.DefaultMenuItemsFactory defaultMenuItemsFactory2 = new Brarovo.UI.Common.Controls.BrarovoGrid.DefaultMenuItemsFactory();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KonturExternalOrderForm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridOrder = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid();
            this.gridView = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridView();
            this.gridBandDocumentNumber = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnDocumentNumber = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.gridBandProductCode = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnProductCode = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.completionProductCode = new Brarovo.UI.Common.RepositoryItemBrarovoCompletion();
            this.gridBandProduct = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnProduct = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.completionProduct = new Brarovo.UI.Common.RepositoryItemBrarovoCompletion();
            this.gridBandSupplierProductCode = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnSupplierProductCode = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.completionSupplierProductCode = new Brarovo.UI.Common.RepositoryItemBrarovoCompletion();
            this.gridBandSupplierProduct = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnSupplierProduct = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.completionSupplierProduct = new Brarovo.UI.Common.RepositoryItemBrarovoCompletion();
            this.gridBandPackage = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnPackageType = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.comboBoxPackageType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridBandOrderedAmount = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBandOrderedAmountInPacking = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnOrderedAmountInPacking = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.brarovoTextEditAmount = new Brarovo.Framework.UI.Common.RepositoryItemBrarovoTextEdit();
            this.gridBandOrderedAmountFull = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnOrderedAmount = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.gridBandConfirmedAmount = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBandConfirmedAmountInPackage = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnConfirmedAmountInPacking = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.gridBandConfirmedAmountFull = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnConfirmedAmount = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.gridBandMeasureUnit = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnMeasureUnit = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.comboBoxUnit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridBandAmountInMeasureUnit = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnAmountInMeasureUnit = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.gridBandOrderedPrice = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBandOrderedPriceForOne = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnOrderedPrice = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.brarovoTextEditCost = new Brarovo.Framework.UI.Common.RepositoryItemBrarovoTextEdit();
            this.gridBandOrderedPriceWithoutVatForOne = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnOrderedPriceWithoutVat = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.gridBandOrderedPriceForOneEdi = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnOrderedPriceEdi = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.gridBandOrderedPriceWithoutVatForOneEdi = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnOrderedPriceWithoutVatEdi = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.gridBandOrderedSum = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnOrderedSum = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.gridBandOrderedSumWithoutVat = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnOrderedSumWithoutVat = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.gridBandConfirmedPrice = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBandConfirmedPriceForOne = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnConfirmedPrice = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.gridBandConfirmedPriceWithoutVatForOne = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnConfirmedPriceWithoutVat = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.gridBandConfirmedPriceForOneEdi = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnConfirmedPriceEdi = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.gridBandConfirmedPriceWithoutVatForOneEdi = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnConfirmedPriceWithoutVatEdi = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.gridBandSumConfirmed = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnConfirmedSum = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.gridBandSumWithoutVatConfirmed = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnConfirmedSumWithoutVat = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.gridBandStoreBalance = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnStoreBalance = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.gridBandComment = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnComment = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.memoEditComment = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.gridControlAdditionalItems = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid();
            this.gridViewAdditionalItems = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridView();
            this.gridBandCode = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnCode = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.gridBandAdditionalName = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnAdditionalName = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.gridBandSupplierCode = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnSupplierCode = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.gridBandAdditionalAmountUnit = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnAdditionalAmountUnit = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.gridBandAdditionalAmountCaption = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBandAdditionalOnePlaceAmount = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnAdditionalOnePlaceAmount = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.gridBandAdditionalAmount = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnAdditionalAmount = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.gridBandAdditionalPriceCaption = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBandAdditionalPrice = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnAdditionalPrice = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.gridBandAdditionalPriceWithoutVat = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnAdditionalPriceWithoutVat = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.gridBandAdditionalSum = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnAdditionalSum = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.gridBandAdditionalSumWithoutVat = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnAdditionalSumWithoutVat = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.gridBandAdditionalComment = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.columnAdditionalComment = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoBandedGridColumn();
            this.labelAdditionalCaption = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanleHeader = new System.Windows.Forms.TableLayoutPanel();
            this.textEditDocumentNumber = new DevExpress.XtraEditors.TextEdit();
            this.completionStoreBuyer = new Brarovo.UI.Common.BrarovoCompletion();
            this.memoExEditComment = new DevExpress.XtraEditors.MemoExEdit();
            this.labelDeliveryDate = new DevExpress.XtraEditors.LabelControl();
            this.labelComment = new DevExpress.XtraEditors.LabelControl();
            this.labelContractor = new DevExpress.XtraEditors.LabelControl();
            this.labelStoreBuyer = new DevExpress.XtraEditors.LabelControl();
            this.labelDate = new DevExpress.XtraEditors.LabelControl();
            this.labelDocumentNumber = new DevExpress.XtraEditors.LabelControl();
            this.dateEditDate = new Brarovo.UI.Common.BrarovoDateEdit();
            this.dateEditDeliveryDate = new Brarovo.UI.Common.BrarovoDateEdit();
            this.checkEditProcessed = new DevExpress.XtraEditors.CheckEdit();
            this.completionSupplier = new Brarovo.UI.Common.BrarovoCompletion();
            this.buttonsPanelControl = new Brarovo.UI.Common.Controls.Buttons.ButtonsPanelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.excelExportControl = new Brarovo.UI.Common.ExcelExportControl();
            this.buttonCalculateReplenishments = new DevExpress.XtraEditors.SimpleButton();
            this.buttonUpdateStoreBalances = new DevExpress.XtraEditors.SimpleButton();
            this.labelStatus = new DevExpress.XtraEditors.LabelControl();
            this.labelPayer = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxPayer = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.completionProductCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.completionProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.completionSupplierProductCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.completionSupplierProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxPackageType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brarovoTextEditAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brarovoTextEditCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlAdditionalItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAdditionalItems)).BeginInit();
            this.tableLayoutPanleHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDocumentNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.completionStoreBuyer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoExEditComment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDeliveryDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDeliveryDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditProcessed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.completionSupplier.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxPayer.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
            this.tableLayoutPanleHeader.SetColumnSpan(this.splitContainerControl, 6);
            resources.ApplyResources(this.splitContainerControl, "splitContainerControl");
            this.splitContainerControl.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl.Horizontal = false;
            this.splitContainerControl.Name = "splitContainerControl";
            // 
            // splitContainerControl.Panel1
            // 
            this.splitContainerControl.Panel1.Controls.Add(this.gridOrder);
            resources.ApplyResources(this.splitContainerControl.Panel1, "splitContainerControl.Panel1");
            // 
            // splitContainerControl.Panel2
            // 
            this.splitContainerControl.Panel2.Controls.Add(this.gridControlAdditionalItems);
            this.splitContainerControl.Panel2.Controls.Add(this.labelAdditionalCaption);
            resources.ApplyResources(this.splitContainerControl.Panel2, "splitContainerControl.Panel2");
            this.splitContainerControl.SplitterPosition = 137;
            // 
            // gridOrder
            // 
            this.gridOrder.ColumnsRemovingAvailable = true;
            this.gridOrder.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.gridOrder, "gridOrder");
            this.gridOrder.MainView = this.gridView;
            this.gridOrder.MenuItemsFactory = defaultMenuItemsFactory1;
            this.gridOrder.Name = "gridOrder";
            this.gridOrder.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.completionProductCode,
            this.completionProduct,
            this.comboBoxPackageType,
            this.completionSupplierProduct,
            this.completionSupplierProductCode,
            this.comboBoxUnit,
            this.memoEditComment,
            this.brarovoTextEditAmount,
            this.brarovoTextEditCost});
            this.gridOrder.RestoreLayout = true;
            this.gridOrder.ShowAddMenuItem = false;
            this.gridOrder.ShowClipboardMenu = true;
            this.gridOrder.ShowContextMenu = true;
            this.gridOrder.ShowDeleteMenuItem = true;
            this.gridOrder.ShowEditMenuItem = false;
            this.gridOrder.ToolTipController = this.toolTipController;
            this.gridOrder.UseMultyColumnSortHelper = false;
            this.gridOrder.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            this.gridOrder.ContextAction += new Brarovo.UI.Common.Controls.BrarovoGrid.ContextActionDelegate(this.gridOrder_ContextAction);
            // 
            // gridView
            // 
            this.gridView.ActiveFilterEnabled = false;
            this.gridView.AllowCopy = true;
            this.gridView.AllowCut = true;
            this.gridView.AllowPaste = true;
            this.gridView.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.FocusedCell.BackColor")));
            this.gridView.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.FocusedCell.ForeColor")));
            this.gridView.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridView.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridView.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.FocusedRow.BackColor")));
            this.gridView.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.FocusedRow.ForeColor")));
            this.gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridView.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.HideSelectionRow.BackColor")));
            this.gridView.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.HideSelectionRow.ForeColor")));
            this.gridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridView.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.HorzLine.BackColor")));
            this.gridView.Appearance.HorzLine.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.HorzLine.ForeColor")));
            this.gridView.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridView.Appearance.HorzLine.Options.UseForeColor = true;
            this.gridView.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.OddRow.BackColor")));
            this.gridView.Appearance.OddRow.Options.UseBackColor = true;
            this.gridView.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.SelectedRow.BackColor")));
            this.gridView.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.SelectedRow.ForeColor")));
            this.gridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBandDocumentNumber,
            this.gridBandProductCode,
            this.gridBandProduct,
            this.gridBandSupplierProductCode,
            this.gridBandSupplierProduct,
            this.gridBandPackage,
            this.gridBandOrderedAmount,
            this.gridBandConfirmedAmount,
            this.gridBandMeasureUnit,
            this.gridBandAmountInMeasureUnit,
            this.gridBandOrderedPrice,
            this.gridBandConfirmedPrice,
            this.gridBandStoreBalance,
            this.gridBandComment});
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.columnDocumentNumber,
            this.columnProductCode,
            this.columnProduct,
            this.columnSupplierProductCode,
            this.columnSupplierProduct,
            this.columnPackageType,
            this.columnOrderedAmountInPacking,
            this.columnOrderedAmount,
            this.columnConfirmedAmountInPacking,
            this.columnConfirmedAmount,
            this.columnMeasureUnit,
            this.columnAmountInMeasureUnit,
            this.columnOrderedPrice,
            this.columnOrderedPriceWithoutVat,
            this.columnConfirmedPrice,
            this.columnConfirmedPriceWithoutVat,
            this.columnOrderedPriceEdi,
            this.columnOrderedPriceWithoutVatEdi,
            this.columnConfirmedPriceEdi,
            this.columnConfirmedPriceWithoutVatEdi,
            this.columnOrderedSum,
            this.columnOrderedSumWithoutVat,
            this.columnConfirmedSum,
            this.columnConfirmedSumWithoutVat,
            this.columnComment,
            this.columnStoreBalance});
            this.gridView.ExcelExportGridHeader = null;
            this.gridView.FixedLineWidth = 1;
            this.gridView.GridControl = this.gridOrder;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
            this.gridView.OptionsBehavior.ImmediateUpdateRowPosition = false;
            this.gridView.OptionsCustomization.AllowColumnMoving = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsCustomization.AllowSort = false;
            this.gridView.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridView.OptionsFilter.AllowMRUFilterList = false;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsMenu.EnableFooterMenu = false;
            this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView.OptionsPrint.PrintHeader = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsView.ColumnAutoWidth = false;
            this.gridView.OptionsView.EnableAppearanceOddRow = true;
            this.gridView.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
            this.gridView.OptionsView.ShowColumnHeaders = false;
            this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowFooter = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.FocusedDataRecordChanged += new System.EventHandler<Brarovo.UI.Common.Controls.BrarovoGrid.FocusedDataRecordChangedEventArgs>(this.gridView_FocusedDataRecordChanged);
            this.gridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView_CustomDrawCell);
            this.gridView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView_ShowingEditor);
            this.gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView_CellValueChanged);
            this.gridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridView_CustomUnboundColumnData);
            // 
            // gridBandDocumentNumber
            // 
            resources.ApplyResources(this.gridBandDocumentNumber, "gridBandDocumentNumber");
            this.gridBandDocumentNumber.Columns.Add(this.columnDocumentNumber);
            this.gridBandDocumentNumber.OptionsBand.AllowMove = false;
            this.gridBandDocumentNumber.OptionsBand.FixedWidth = true;
            this.gridBandDocumentNumber.VisibleIndex = 0;
            // 
            // columnDocumentNumber
            // 
            this.columnDocumentNumber.AllowCopy = false;
            this.columnDocumentNumber.AllowPaste = false;
            this.columnDocumentNumber.BoundedDataId = null;
            resources.ApplyResources(this.columnDocumentNumber, "columnDocumentNumber");
            this.columnDocumentNumber.FieldName = "Num";
            this.columnDocumentNumber.Name = "columnDocumentNumber";
            this.columnDocumentNumber.OptionsColumn.AllowEdit = false;
            this.columnDocumentNumber.OptionsColumn.AllowFocus = false;
            this.columnDocumentNumber.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.columnDocumentNumber.OptionsColumn.ReadOnly = true;
            this.columnDocumentNumber.OptionsColumn.ShowInCustomizationForm = false;
            this.columnDocumentNumber.SelectAllOnEnter = true;
            this.columnDocumentNumber.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            // 
            // gridBandProductCode
            // 
            resources.ApplyResources(this.gridBandProductCode, "gridBandProductCode");
            this.gridBandProductCode.Columns.Add(this.columnProductCode);
            this.gridBandProductCode.OptionsBand.AllowMove = false;
            this.gridBandProductCode.VisibleIndex = 1;
            // 
            // columnProductCode
            // 
            this.columnProductCode.AllowCopy = false;
            this.columnProductCode.AllowPaste = false;
            this.columnProductCode.BoundedDataId = null;
            resources.ApplyResources(this.columnProductCode, "columnProductCode");
            this.columnProductCode.ColumnEdit = this.completionProductCode;
            this.columnProductCode.FieldName = "ProductCode";
            this.columnProductCode.Name = "columnProductCode";
            this.columnProductCode.OptionsColumn.ShowInCustomizationForm = false;
            this.columnProductCode.SelectAllOnEnter = true;
            // 
            // completionProductCode
            // 
            this.completionProductCode.AddIfNotExists = false;
            this.completionProductCode.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.completionProductCode, "completionProductCode");
            this.completionProductCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("completionProductCode.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("completionProductCode.Buttons1"))), resources.GetString("completionProductCode.Buttons2"), ((int)(resources.GetObject("completionProductCode.Buttons3"))), ((bool)(resources.GetObject("completionProductCode.Buttons4"))), ((bool)(resources.GetObject("completionProductCode.Buttons5"))), ((bool)(resources.GetObject("completionProductCode.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("completionProductCode.Buttons7"))), ((System.Drawing.Image)(resources.GetObject("completionProductCode.Buttons8"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("completionProductCode.Buttons9"), resources.GetObject("completionProductCode.Buttons10"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("completionProductCode.Buttons11"))), ((bool)(resources.GetObject("completionProductCode.Buttons12"))))});
            this.completionProductCode.CurrentObject = null;
            this.completionProductCode.DataModel = null;
            this.completionProductCode.DropDownRows = 13;
            this.completionProductCode.ExactNameDeletedITemsShow = true;
            this.completionProductCode.FirstColumnWidth = 20;
            this.completionProductCode.HotTrackItems = false;
            this.completionProductCode.ImmediatePopup = true;
            this.completionProductCode.Name = "completionProductCode";
            this.completionProductCode.ShowAddButton = true;
            this.completionProductCode.ShowEditButton = true;
            this.completionProductCode.ShowFooter = false;
            this.completionProductCode.ShowHeader = false;
            this.completionProductCode.ShowPopupShadow = false;
            this.completionProductCode.SortData = true;
            this.completionProductCode.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.completionProductCode.ValidateOnEnterKey = true;
            this.completionProductCode.EditValueChanged += new System.EventHandler(this.OnRecordValueChanged);
            // 
            // gridBandProduct
            // 
            this.gridBandProduct.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("gridBandProduct.AppearanceHeader.Font")));
            this.gridBandProduct.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.gridBandProduct, "gridBandProduct");
            this.gridBandProduct.Columns.Add(this.columnProduct);
            this.gridBandProduct.OptionsBand.AllowMove = false;
            this.gridBandProduct.VisibleIndex = 2;
            // 
            // columnProduct
            // 
            this.columnProduct.AppearanceCell.Font = ((System.Drawing.Font)(resources.GetObject("columnProduct.AppearanceCell.Font")));
            this.columnProduct.AppearanceCell.Options.UseFont = true;
            this.columnProduct.BoundedDataId = "Product";
            resources.ApplyResources(this.columnProduct, "columnProduct");
            this.columnProduct.ColumnEdit = this.completionProduct;
            this.columnProduct.FieldName = "Product";
            this.columnProduct.Name = "columnProduct";
            this.columnProduct.OptionsColumn.ShowInCustomizationForm = false;
            this.columnProduct.SelectAllOnEnter = true;
            // 
            // completionProduct
            // 
            this.completionProduct.AddIfNotExists = false;
            this.completionProduct.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.completionProduct, "completionProduct");
            this.completionProduct.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("completionProduct.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("completionProduct.Buttons1"))), resources.GetString("completionProduct.Buttons2"), ((int)(resources.GetObject("completionProduct.Buttons3"))), ((bool)(resources.GetObject("completionProduct.Buttons4"))), ((bool)(resources.GetObject("completionProduct.Buttons5"))), ((bool)(resources.GetObject("completionProduct.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("completionProduct.Buttons7"))), ((System.Drawing.Image)(resources.GetObject("completionProduct.Buttons8"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("completionProduct.Buttons9"), resources.GetObject("completionProduct.Buttons10"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("completionProduct.Buttons11"))), ((bool)(resources.GetObject("completionProduct.Buttons12"))))});
            this.completionProduct.CurrentObject = null;
            this.completionProduct.DataModel = null;
            this.completionProduct.DropDownRows = 13;
            this.completionProduct.ExactNameDeletedITemsShow = true;
            this.completionProduct.FirstColumnWidth = 20;
            this.completionProduct.HotTrackItems = false;
            this.completionProduct.ImmediatePopup = true;
            this.completionProduct.Name = "completionProduct";
            this.completionProduct.ShowAddButton = true;
            this.completionProduct.ShowEditButton = true;
            this.completionProduct.ShowFooter = false;
            this.completionProduct.ShowHeader = false;
            this.completionProduct.ShowPopupShadow = false;
            this.completionProduct.SortData = false;
            this.completionProduct.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.completionProduct.ValidateOnEnterKey = true;
            this.completionProduct.EditValueChanged += new System.EventHandler(this.OnRecordValueChanged);
            // 
            // gridBandSupplierProductCode
            // 
            this.gridBandSupplierProductCode.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBandSupplierProductCode.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.gridBandSupplierProductCode, "gridBandSupplierProductCode");
            this.gridBandSupplierProductCode.Columns.Add(this.columnSupplierProductCode);
            this.gridBandSupplierProductCode.OptionsBand.AllowMove = false;
            this.gridBandSupplierProductCode.VisibleIndex = 3;
            // 
            // columnSupplierProductCode
            // 
            this.columnSupplierProductCode.AllowCopy = false;
            this.columnSupplierProductCode.AllowPaste = false;
            this.columnSupplierProductCode.BoundedDataId = null;
            resources.ApplyResources(this.columnSupplierProductCode, "columnSupplierProductCode");
            this.columnSupplierProductCode.ColumnEdit = this.completionSupplierProductCode;
            this.columnSupplierProductCode.FieldName = "SupplierProduct";
            this.columnSupplierProductCode.Name = "columnSupplierProductCode";
            this.columnSupplierProductCode.OptionsColumn.ShowInCustomizationForm = false;
            this.columnSupplierProductCode.SelectAllOnEnter = true;
            // 
            // completionSupplierProductCode
            // 
            this.completionSupplierProductCode.AddIfNotExists = false;
            this.completionSupplierProductCode.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.completionSupplierProductCode, "completionSupplierProductCode");
            this.completionSupplierProductCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("completionSupplierProductCode.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("completionSupplierProductCode.Buttons1"))), resources.GetString("completionSupplierProductCode.Buttons2"), ((int)(resources.GetObject("completionSupplierProductCode.Buttons3"))), ((bool)(resources.GetObject("completionSupplierProductCode.Buttons4"))), ((bool)(resources.GetObject("completionSupplierProductCode.Buttons5"))), ((bool)(resources.GetObject("completionSupplierProductCode.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("completionSupplierProductCode.Buttons7"))), ((System.Drawing.Image)(resources.GetObject("completionSupplierProductCode.Buttons8"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, resources.GetString("completionSupplierProductCode.Buttons9"), resources.GetObject("completionSupplierProductCode.Buttons10"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("completionSupplierProductCode.Buttons11"))), ((bool)(resources.GetObject("completionSupplierProductCode.Buttons12"))))});
            this.completionSupplierProductCode.CurrentObject = null;
            this.completionSupplierProductCode.DataModel = null;
            this.completionSupplierProductCode.DropDownRows = 13;
            this.completionSupplierProductCode.ExactNameDeletedITemsShow = true;
            this.completionSupplierProductCode.FirstColumnWidth = 20;
            this.completionSupplierProductCode.HotTrackItems = false;
            this.completionSupplierProductCode.ImmediatePopup = true;
            this.completionSupplierProductCode.Name = "completionSupplierProductCode";
            this.completionSupplierProductCode.ShowAddButton = true;
            this.completionSupplierProductCode.ShowEditButton = true;
            this.completionSupplierProductCode.ShowFooter = false;
            this.completionSupplierProductCode.ShowHeader = false;
            this.completionSupplierProductCode.ShowPopupShadow = false;
            this.completionSupplierProductCode.SortData = true;
            this.completionSupplierProductCode.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.completionSupplierProductCode.ValidateOnEnterKey = true;
            this.completionSupplierProductCode.EditValueChanged += new System.EventHandler(this.completionSupplierProduct_EditValueChanged);
            // 
            // gridBandSupplierProduct
            // 
            this.gridBandSupplierProduct.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBandSupplierProduct.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.gridBandSupplierProduct, "gridBandSupplierProduct");
            this.gridBandSupplierProduct.Columns.Add(this.columnSupplierProduct);
            this.gridBandSupplierProduct.OptionsBand.AllowMove = false;
            this.gridBandSupplierProduct.VisibleIndex = 4;
            // 
            // columnSupplierProduct
            // 
            this.columnSupplierProduct.BoundedDataId = "SupplierProduct";
            resources.ApplyResources(this.columnSupplierProduct, "columnSupplierProduct");
            this.columnSupplierProduct.ColumnEdit = this.completionSupplierProduct;
            this.columnSupplierProduct.FieldName = "SupplierProduct";
            this.columnSupplierProduct.Name = "columnSupplierProduct";
            this.columnSupplierProduct.OptionsColumn.ShowInCustomizationForm = false;
            this.columnSupplierProduct.SelectAllOnEnter = true;
            // 
            // completionSupplierProduct
            // 
            this.completionSupplierProduct.AddIfNotExists = false;
            this.completionSupplierProduct.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.completionSupplierProduct, "completionSupplierProduct");
            this.completionSupplierProduct.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("completionSupplierProduct.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("completionSupplierProduct.Buttons1"))), resources.GetString("completionSupplierProduct.Buttons2"), ((int)(resources.GetObject("completionSupplierProduct.Buttons3"))), ((bool)(resources.GetObject("completionSupplierProduct.Buttons4"))), ((bool)(resources.GetObject("completionSupplierProduct.Buttons5"))), ((bool)(resources.GetObject("completionSupplierProduct.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("completionSupplierProduct.Buttons7"))), ((System.Drawing.Image)(resources.GetObject("completionSupplierProduct.Buttons8"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, resources.GetString("completionSupplierProduct.Buttons9"), resources.GetObject("completionSupplierProduct.Buttons10"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("completionSupplierProduct.Buttons11"))), ((bool)(resources.GetObject("completionSupplierProduct.Buttons12"))))});
            this.completionSupplierProduct.CurrentObject = null;
            this.completionSupplierProduct.DataModel = null;
            this.completionSupplierProduct.DropDownRows = 13;
            this.completionSupplierProduct.ExactNameDeletedITemsShow = true;
            this.completionSupplierProduct.FirstColumnWidth = 20;
            this.completionSupplierProduct.HotTrackItems = false;
            this.completionSupplierProduct.ImmediatePopup = true;
            this.completionSupplierProduct.Name = "completionSupplierProduct";
            this.completionSupplierProduct.ShowAddButton = true;
            this.completionSupplierProduct.ShowEditButton = true;
            this.completionSupplierProduct.ShowFooter = false;
            this.completionSupplierProduct.ShowHeader = false;
            this.completionSupplierProduct.ShowPopupShadow = false;
            this.completionSupplierProduct.SortData = true;
            this.completionSupplierProduct.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.completionSupplierProduct.ValidateOnEnterKey = true;
            this.completionSupplierProduct.EditValueChanged += new System.EventHandler(this.completionSupplierProduct_EditValueChanged);
            // 
            // gridBandPackage
            // 
            resources.ApplyResources(this.gridBandPackage, "gridBandPackage");
            this.gridBandPackage.Columns.Add(this.columnPackageType);
            this.gridBandPackage.OptionsBand.AllowMove = false;
            this.gridBandPackage.OptionsBand.FixedWidth = true;
            this.gridBandPackage.VisibleIndex = 5;
            // 
            // columnPackageType
            // 
            this.columnPackageType.BoundedDataId = "ContainerType";
            resources.ApplyResources(this.columnPackageType, "columnPackageType");
            this.columnPackageType.ColumnEdit = this.comboBoxPackageType;
            this.columnPackageType.FieldName = "Container";
            this.columnPackageType.Name = "columnPackageType";
            this.columnPackageType.OptionsColumn.ShowInCustomizationForm = false;
            this.columnPackageType.SelectAllOnEnter = true;
            // 
            // comboBoxPackageType
            // 
            resources.ApplyResources(this.comboBoxPackageType, "comboBoxPackageType");
            this.comboBoxPackageType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxPackageType.Buttons"))))});
            this.comboBoxPackageType.Name = "comboBoxPackageType";
            this.comboBoxPackageType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxPackageType.EditValueChanged += new System.EventHandler(this.OnRecordValueChanged);
            // 
            // gridBandOrderedAmount
            // 
            this.gridBandOrderedAmount.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("gridBandOrderedAmount.AppearanceHeader.Font")));
            this.gridBandOrderedAmount.AppearanceHeader.Options.UseFont = true;
            this.gridBandOrderedAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBandOrderedAmount.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.gridBandOrderedAmount, "gridBandOrderedAmount");
            this.gridBandOrderedAmount.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBandOrderedAmountInPacking,
            this.gridBandOrderedAmountFull});
            this.gridBandOrderedAmount.OptionsBand.AllowMove = false;
            this.gridBandOrderedAmount.VisibleIndex = 6;
            // 
            // gridBandOrderedAmountInPacking
            // 
            this.gridBandOrderedAmountInPacking.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("gridBandOrderedAmountInPacking.AppearanceHeader.Font")));
            this.gridBandOrderedAmountInPacking.AppearanceHeader.Options.UseFont = true;
            this.gridBandOrderedAmountInPacking.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBandOrderedAmountInPacking.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.gridBandOrderedAmountInPacking, "gridBandOrderedAmountInPacking");
            this.gridBandOrderedAmountInPacking.Columns.Add(this.columnOrderedAmountInPacking);
            this.gridBandOrderedAmountInPacking.OptionsBand.AllowMove = false;
            this.gridBandOrderedAmountInPacking.VisibleIndex = 0;
            // 
            // columnOrderedAmountInPacking
            // 
            this.columnOrderedAmountInPacking.BoundedDataId = "ContainerAmount";
            resources.ApplyResources(this.columnOrderedAmountInPacking, "columnOrderedAmountInPacking");
            this.columnOrderedAmountInPacking.ColumnEdit = this.brarovoTextEditAmount;
            this.columnOrderedAmountInPacking.DisplayFormat.FormatString = "n3";
            this.columnOrderedAmountInPacking.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.columnOrderedAmountInPacking.FieldName = "OrderedAmountInPacking";
            this.columnOrderedAmountInPacking.Name = "columnOrderedAmountInPacking";
            this.columnOrderedAmountInPacking.OptionsColumn.ShowInCustomizationForm = false;
            this.columnOrderedAmountInPacking.SelectAllOnEnter = true;
            // 
            // brarovoTextEditAmount
            // 
            this.brarovoTextEditAmount.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(this.brarovoTextEditAmount, "brarovoTextEditAmount");
            this.brarovoTextEditAmount.DataType = Brarovo.Framework.UI.Common.DataType.Amount;
            this.brarovoTextEditAmount.DisplayFormat.FormatString = "n3";
            this.brarovoTextEditAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.brarovoTextEditAmount.EditFormat.FormatString = "n3";
            this.brarovoTextEditAmount.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.brarovoTextEditAmount.Mask.EditMask = resources.GetString("brarovoTextEditAmount.Mask.EditMask");
            this.brarovoTextEditAmount.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("brarovoTextEditAmount.Mask.MaskType")));
            this.brarovoTextEditAmount.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("brarovoTextEditAmount.Mask.UseMaskAsDisplayFormat")));
            this.brarovoTextEditAmount.Name = "brarovoTextEditAmount";
            // 
            // gridBandOrderedAmountFull
            // 
            this.gridBandOrderedAmountFull.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("gridBandOrderedAmountFull.AppearanceHeader.Font")));
            this.gridBandOrderedAmountFull.AppearanceHeader.Options.UseFont = true;
            this.gridBandOrderedAmountFull.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBandOrderedAmountFull.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.gridBandOrderedAmountFull, "gridBandOrderedAmountFull");
            this.gridBandOrderedAmountFull.Columns.Add(this.columnOrderedAmount);
            this.gridBandOrderedAmountFull.OptionsBand.AllowMove = false;
            this.gridBandOrderedAmountFull.VisibleIndex = 1;
            // 
            // columnOrderedAmount
            // 
            this.columnOrderedAmount.AllowPaste = false;
            this.columnOrderedAmount.BoundedDataId = "ProductCount";
            resources.ApplyResources(this.columnOrderedAmount, "columnOrderedAmount");
            this.columnOrderedAmount.ColumnEdit = this.brarovoTextEditAmount;
            this.columnOrderedAmount.DisplayFormat.FormatString = "n3";
            this.columnOrderedAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.columnOrderedAmount.FieldName = "OrderedAmountInInternalMeasureUnit";
            this.columnOrderedAmount.Name = "columnOrderedAmount";
            this.columnOrderedAmount.OptionsColumn.ShowInCustomizationForm = false;
            this.columnOrderedAmount.SelectAllOnEnter = true;
            // 
            // gridBandConfirmedAmount
            // 
            this.gridBandConfirmedAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBandConfirmedAmount.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.gridBandConfirmedAmount, "gridBandConfirmedAmount");
            this.gridBandConfirmedAmount.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBandConfirmedAmountInPackage,
            this.gridBandConfirmedAmountFull});
            this.gridBandConfirmedAmount.OptionsBand.AllowMove = false;
            this.gridBandConfirmedAmount.VisibleIndex = 7;
            // 
            // gridBandConfirmedAmountInPackage
            // 
            this.gridBandConfirmedAmountInPackage.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBandConfirmedAmountInPackage.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.gridBandConfirmedAmountInPackage, "gridBandConfirmedAmountInPackage");
            this.gridBandConfirmedAmountInPackage.Columns.Add(this.columnConfirmedAmountInPacking);
            this.gridBandConfirmedAmountInPackage.OptionsBand.AllowMove = false;
            this.gridBandConfirmedAmountInPackage.VisibleIndex = 0;
            // 
            // columnConfirmedAmountInPacking
            // 
            this.columnConfirmedAmountInPacking.AllowCopy = false;
            this.columnConfirmedAmountInPacking.AllowPaste = false;
            this.columnConfirmedAmountInPacking.BoundedDataId = null;
            resources.ApplyResources(this.columnConfirmedAmountInPacking, "columnConfirmedAmountInPacking");
            this.columnConfirmedAmountInPacking.DisplayFormat.FormatString = "n3";
            this.columnConfirmedAmountInPacking.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.columnConfirmedAmountInPacking.FieldName = "NullableConfirmedAmountInPacking";
            this.columnConfirmedAmountInPacking.Name = "columnConfirmedAmountInPacking";
            this.columnConfirmedAmountInPacking.OptionsColumn.AllowEdit = false;
            this.columnConfirmedAmountInPacking.OptionsColumn.AllowFocus = false;
            this.columnConfirmedAmountInPacking.OptionsColumn.ReadOnly = true;
            this.columnConfirmedAmountInPacking.OptionsColumn.ShowInCustomizationForm = false;
            this.columnConfirmedAmountInPacking.SelectAllOnEnter = true;
            // 
            // gridBandConfirmedAmountFull
            // 
            this.gridBandConfirmedAmountFull.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBandConfirmedAmountFull.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.gridBandConfirmedAmountFull, "gridBandConfirmedAmountFull");
            this.gridBandConfirmedAmountFull.Columns.Add(this.columnConfirmedAmount);
            this.gridBandConfirmedAmountFull.OptionsBand.AllowMove = false;
            this.gridBandConfirmedAmountFull.VisibleIndex = 1;
            // 
            // columnConfirmedAmount
            // 
            this.columnConfirmedAmount.AllowCopy = false;
            this.columnConfirmedAmount.AllowPaste = false;
            this.columnConfirmedAmount.BoundedDataId = null;
            resources.ApplyResources(this.columnConfirmedAmount, "columnConfirmedAmount");
            this.columnConfirmedAmount.DisplayFormat.FormatString = "n3";
            this.columnConfirmedAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.columnConfirmedAmount.FieldName = "NullableConfirmedAmountInInternalMeasureUnit";
            this.columnConfirmedAmount.Name = "columnConfirmedAmount";
            this.columnConfirmedAmount.OptionsColumn.AllowEdit = false;
            this.columnConfirmedAmount.OptionsColumn.AllowFocus = false;
            this.columnConfirmedAmount.OptionsColumn.ReadOnly = true;
            this.columnConfirmedAmount.OptionsColumn.ShowInCustomizationForm = false;
            this.columnConfirmedAmount.SelectAllOnEnter = true;
            // 
            // gridBandMeasureUnit
            // 
            this.gridBandMeasureUnit.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("gridBandMeasureUnit.AppearanceHeader.Font")));
            this.gridBandMeasureUnit.AppearanceHeader.Options.UseFont = true;
            this.gridBandMeasureUnit.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBandMeasureUnit.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.gridBandMeasureUnit, "gridBandMeasureUnit");
            this.gridBandMeasureUnit.Columns.Add(this.columnMeasureUnit);
            this.gridBandMeasureUnit.OptionsBand.AllowMove = false;
            this.gridBandMeasureUnit.VisibleIndex = 8;
            // 
            // columnMeasureUnit
            // 
            this.columnMeasureUnit.BoundedDataId = "AmountUnit";
            resources.ApplyResources(this.columnMeasureUnit, "columnMeasureUnit");
            this.columnMeasureUnit.ColumnEdit = this.comboBoxUnit;
            this.columnMeasureUnit.FieldName = "EdiAmountUnit";
            this.columnMeasureUnit.Name = "columnMeasureUnit";
            this.columnMeasureUnit.OptionsColumn.ShowInCustomizationForm = false;
            this.columnMeasureUnit.SelectAllOnEnter = true;
            // 
            // comboBoxUnit
            // 
            resources.ApplyResources(this.comboBoxUnit, "comboBoxUnit");
            this.comboBoxUnit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxUnit.Buttons"))))});
            this.comboBoxUnit.Name = "comboBoxUnit";
            this.comboBoxUnit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxUnit.EditValueChanged += new System.EventHandler(this.OnRecordValueChanged);
            // 
            // gridBandAmountInMeasureUnit
            // 
            this.gridBandAmountInMeasureUnit.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("gridBandAmountInMeasureUnit.AppearanceHeader.Font")));
            this.gridBandAmountInMeasureUnit.AppearanceHeader.Options.UseFont = true;
            this.gridBandAmountInMeasureUnit.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBandAmountInMeasureUnit.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.gridBandAmountInMeasureUnit, "gridBandAmountInMeasureUnit");
            this.gridBandAmountInMeasureUnit.Columns.Add(this.columnAmountInMeasureUnit);
            this.gridBandAmountInMeasureUnit.OptionsBand.AllowMove = false;
            this.gridBandAmountInMeasureUnit.VisibleIndex = 9;
            // 
            // columnAmountInMeasureUnit
            // 
            this.columnAmountInMeasureUnit.AllowCopy = false;
            this.columnAmountInMeasureUnit.AllowPaste = false;
            this.columnAmountInMeasureUnit.BoundedDataId = null;
            resources.ApplyResources(this.columnAmountInMeasureUnit, "columnAmountInMeasureUnit");
            this.columnAmountInMeasureUnit.DisplayFormat.FormatString = "n3";
            this.columnAmountInMeasureUnit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.columnAmountInMeasureUnit.FieldName = "ActualEdiAmount";
            this.columnAmountInMeasureUnit.Name = "columnAmountInMeasureUnit";
            this.columnAmountInMeasureUnit.OptionsColumn.AllowEdit = false;
            this.columnAmountInMeasureUnit.OptionsColumn.AllowFocus = false;
            this.columnAmountInMeasureUnit.OptionsColumn.ReadOnly = true;
            this.columnAmountInMeasureUnit.OptionsColumn.ShowInCustomizationForm = false;
            this.columnAmountInMeasureUnit.SelectAllOnEnter = true;
            this.columnAmountInMeasureUnit.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            // 
            // gridBandOrderedPrice
            // 
            this.gridBandOrderedPrice.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("gridBandOrderedPrice.AppearanceHeader.Font")));
            this.gridBandOrderedPrice.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.gridBandOrderedPrice, "gridBandOrderedPrice");
            this.gridBandOrderedPrice.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBandOrderedPriceForOne,
            this.gridBandOrderedPriceWithoutVatForOne,
            this.gridBandOrderedPriceForOneEdi,
            this.gridBandOrderedPriceWithoutVatForOneEdi,
            this.gridBandOrderedSum,
            this.gridBandOrderedSumWithoutVat});
            this.gridBandOrderedPrice.OptionsBand.AllowMove = false;
            this.gridBandOrderedPrice.VisibleIndex = 10;
            // 
            // gridBandOrderedPriceForOne
            // 
            this.gridBandOrderedPriceForOne.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("gridBandOrderedPriceForOne.AppearanceHeader.Font")));
            this.gridBandOrderedPriceForOne.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.gridBandOrderedPriceForOne, "gridBandOrderedPriceForOne");
            this.gridBandOrderedPriceForOne.Columns.Add(this.columnOrderedPrice);
            this.gridBandOrderedPriceForOne.OptionsBand.AllowMove = false;
            this.gridBandOrderedPriceForOne.OptionsBand.FixedWidth = true;
            this.gridBandOrderedPriceForOne.VisibleIndex = 0;
            // 
            // columnOrderedPrice
            // 
            this.columnOrderedPrice.BoundedDataId = "OrderedPriceWithVat";
            resources.ApplyResources(this.columnOrderedPrice, "columnOrderedPrice");
            this.columnOrderedPrice.ColumnEdit = this.brarovoTextEditCost;
            this.columnOrderedPrice.DisplayFormat.FormatString = "n2";
            this.columnOrderedPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.columnOrderedPrice.FieldName = "OrderedPriceWithVat";
            this.columnOrderedPrice.Name = "columnOrderedPrice";
            this.columnOrderedPrice.OptionsColumn.ShowInCustomizationForm = false;
            this.columnOrderedPrice.SelectAllOnEnter = true;
            // 
            // brarovoTextEditCost
            // 
            this.brarovoTextEditCost.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(this.brarovoTextEditCost, "brarovoTextEditCost");
            this.brarovoTextEditCost.DataType = Brarovo.Framework.UI.Common.DataType.Price;
            this.brarovoTextEditCost.Mask.EditMask = resources.GetString("brarovoTextEditCost.Mask.EditMask");
            this.brarovoTextEditCost.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("brarovoTextEditCost.Mask.MaskType")));
            this.brarovoTextEditCost.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("brarovoTextEditCost.Mask.UseMaskAsDisplayFormat")));
            this.brarovoTextEditCost.Name = "brarovoTextEditCost";
            // 
            // gridBandOrderedPriceWithoutVatForOne
            // 
            this.gridBandOrderedPriceWithoutVatForOne.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("gridBandOrderedPriceWithoutVatForOne.AppearanceHeader.Font")));
            this.gridBandOrderedPriceWithoutVatForOne.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.gridBandOrderedPriceWithoutVatForOne, "gridBandOrderedPriceWithoutVatForOne");
            this.gridBandOrderedPriceWithoutVatForOne.Columns.Add(this.columnOrderedPriceWithoutVat);
            this.gridBandOrderedPriceWithoutVatForOne.OptionsBand.AllowMove = false;
            this.gridBandOrderedPriceWithoutVatForOne.OptionsBand.FixedWidth = true;
            this.gridBandOrderedPriceWithoutVatForOne.VisibleIndex = -1;
            // 
            // columnOrderedPriceWithoutVat
            // 
            this.columnOrderedPriceWithoutVat.BoundedDataId = "OrderedPriceWithoutVat";
            resources.ApplyResources(this.columnOrderedPriceWithoutVat, "columnOrderedPriceWithoutVat");
            this.columnOrderedPriceWithoutVat.ColumnEdit = this.brarovoTextEditCost;
            this.columnOrderedPriceWithoutVat.DisplayFormat.FormatString = "n2";
            this.columnOrderedPriceWithoutVat.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.columnOrderedPriceWithoutVat.FieldName = "OrderedPriceWithoutVat";
            this.columnOrderedPriceWithoutVat.Name = "columnOrderedPriceWithoutVat";
            this.columnOrderedPriceWithoutVat.OptionsColumn.ShowInCustomizationForm = false;
            this.columnOrderedPriceWithoutVat.SelectAllOnEnter = true;
            // 
            // gridBandOrderedPriceForOneEdi
            // 
            this.gridBandOrderedPriceForOneEdi.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("gridBandOrderedPriceForOneEdi.AppearanceHeader.Font")));
            this.gridBandOrderedPriceForOneEdi.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.gridBandOrderedPriceForOneEdi, "gridBandOrderedPriceForOneEdi");
            this.gridBandOrderedPriceForOneEdi.Columns.Add(this.columnOrderedPriceEdi);
            this.gridBandOrderedPriceForOneEdi.OptionsBand.AllowMove = false;
            this.gridBandOrderedPriceForOneEdi.OptionsBand.FixedWidth = true;
            this.gridBandOrderedPriceForOneEdi.VisibleIndex = 1;
            // 
            // columnOrderedPriceEdi
            // 
            this.columnOrderedPriceEdi.AllowCopy = false;
            this.columnOrderedPriceEdi.AllowPaste = false;
            this.columnOrderedPriceEdi.BoundedDataId = null;
            resources.ApplyResources(this.columnOrderedPriceEdi, "columnOrderedPriceEdi");
            this.columnOrderedPriceEdi.DisplayFormat.FormatString = "n2";
            this.columnOrderedPriceEdi.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.columnOrderedPriceEdi.FieldName = "PriceWithVAT";
            this.columnOrderedPriceEdi.Name = "columnOrderedPriceEdi";
            this.columnOrderedPriceEdi.OptionsColumn.AllowEdit = false;
            this.columnOrderedPriceEdi.OptionsColumn.AllowFocus = false;
            this.columnOrderedPriceEdi.OptionsColumn.ReadOnly = true;
            this.columnOrderedPriceEdi.OptionsColumn.ShowInCustomizationForm = false;
            this.columnOrderedPriceEdi.SelectAllOnEnter = true;
            // 
            // gridBandOrderedPriceWithoutVatForOneEdi
            // 
            this.gridBandOrderedPriceWithoutVatForOneEdi.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("gridBandOrderedPriceWithoutVatForOneEdi.AppearanceHeader.Font")));
            this.gridBandOrderedPriceWithoutVatForOneEdi.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.gridBandOrderedPriceWithoutVatForOneEdi, "gridBandOrderedPriceWithoutVatForOneEdi");
            this.gridBandOrderedPriceWithoutVatForOneEdi.Columns.Add(this.columnOrderedPriceWithoutVatEdi);
            this.gridBandOrderedPriceWithoutVatForOneEdi.OptionsBand.AllowMove = false;
            this.gridBandOrderedPriceWithoutVatForOneEdi.OptionsBand.FixedWidth = true;
            this.gridBandOrderedPriceWithoutVatForOneEdi.VisibleIndex = -1;
            // 
            // columnOrderedPriceWithoutVatEdi
            // 
            this.columnOrderedPriceWithoutVatEdi.AllowCopy = false;
            this.columnOrderedPriceWithoutVatEdi.AllowPaste = false;
            this.columnOrderedPriceWithoutVatEdi.BoundedDataId = null;
            resources.ApplyResources(this.columnOrderedPriceWithoutVatEdi, "columnOrderedPriceWithoutVatEdi");
            this.columnOrderedPriceWithoutVatEdi.DisplayFormat.FormatString = "n2";
            this.columnOrderedPriceWithoutVatEdi.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.columnOrderedPriceWithoutVatEdi.FieldName = "Price";
            this.columnOrderedPriceWithoutVatEdi.Name = "columnOrderedPriceWithoutVatEdi";
            this.columnOrderedPriceWithoutVatEdi.OptionsColumn.AllowEdit = false;
            this.columnOrderedPriceWithoutVatEdi.OptionsColumn.AllowFocus = false;
            this.columnOrderedPriceWithoutVatEdi.OptionsColumn.ReadOnly = true;
            this.columnOrderedPriceWithoutVatEdi.OptionsColumn.ShowInCustomizationForm = false;
            this.columnOrderedPriceWithoutVatEdi.SelectAllOnEnter = true;
            // 
            // gridBandOrderedSum
            // 
            this.gridBandOrderedSum.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("gridBandOrderedSum.AppearanceHeader.Font")));
            this.gridBandOrderedSum.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.gridBandOrderedSum, "gridBandOrderedSum");
            this.gridBandOrderedSum.Columns.Add(this.columnOrderedSum);
            this.gridBandOrderedSum.OptionsBand.AllowMove = false;
            this.gridBandOrderedSum.OptionsBand.FixedWidth = true;
            this.gridBandOrderedSum.VisibleIndex = 2;
            // 
            // columnOrderedSum
            // 
            this.columnOrderedSum.AllowCopy = false;
            this.columnOrderedSum.AllowPaste = false;
            this.columnOrderedSum.BoundedDataId = null;
            resources.ApplyResources(this.columnOrderedSum, "columnOrderedSum");
            this.columnOrderedSum.DisplayFormat.FormatString = "n2";
            this.columnOrderedSum.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.columnOrderedSum.FieldName = "SumWithVAT";
            this.columnOrderedSum.Name = "columnOrderedSum";
            this.columnOrderedSum.OptionsColumn.AllowEdit = false;
            this.columnOrderedSum.OptionsColumn.ShowInCustomizationForm = false;
            this.columnOrderedSum.SelectAllOnEnter = true;
            this.columnOrderedSum.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("columnOrderedSum.Summary"))), resources.GetString("columnOrderedSum.Summary1"), resources.GetString("columnOrderedSum.Summary2"))});
            // 
            // gridBandOrderedSumWithoutVat
            // 
            this.gridBandOrderedSumWithoutVat.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("gridBandOrderedSumWithoutVat.AppearanceHeader.Font")));
            this.gridBandOrderedSumWithoutVat.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.gridBandOrderedSumWithoutVat, "gridBandOrderedSumWithoutVat");
            this.gridBandOrderedSumWithoutVat.Columns.Add(this.columnOrderedSumWithoutVat);
            this.gridBandOrderedSumWithoutVat.OptionsBand.AllowMove = false;
            this.gridBandOrderedSumWithoutVat.OptionsBand.FixedWidth = true;
            this.gridBandOrderedSumWithoutVat.VisibleIndex = -1;
            // 
            // columnOrderedSumWithoutVat
            // 
            this.columnOrderedSumWithoutVat.AllowCopy = false;
            this.columnOrderedSumWithoutVat.AllowPaste = false;
            this.columnOrderedSumWithoutVat.BoundedDataId = null;
            resources.ApplyResources(this.columnOrderedSumWithoutVat, "columnOrderedSumWithoutVat");
            this.columnOrderedSumWithoutVat.DisplayFormat.FormatString = "n2";
            this.columnOrderedSumWithoutVat.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.columnOrderedSumWithoutVat.FieldName = "Sum";
            this.columnOrderedSumWithoutVat.Name = "columnOrderedSumWithoutVat";
            this.columnOrderedSumWithoutVat.OptionsColumn.AllowEdit = false;
            this.columnOrderedSumWithoutVat.OptionsColumn.ShowInCustomizationForm = false;
            this.columnOrderedSumWithoutVat.SelectAllOnEnter = true;
            this.columnOrderedSumWithoutVat.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("columnOrderedSumWithoutVat.Summary"))), resources.GetString("columnOrderedSumWithoutVat.Summary1"), resources.GetString("columnOrderedSumWithoutVat.Summary2"))});
            // 
            // gridBandConfirmedPrice
            // 
            resources.ApplyResources(this.gridBandConfirmedPrice, "gridBandConfirmedPrice");
            this.gridBandConfirmedPrice.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBandConfirmedPriceForOne,
            this.gridBandConfirmedPriceWithoutVatForOne,
            this.gridBandConfirmedPriceForOneEdi,
            this.gridBandConfirmedPriceWithoutVatForOneEdi,
            this.gridBandSumConfirmed,
            this.gridBandSumWithoutVatConfirmed});
            this.gridBandConfirmedPrice.OptionsBand.AllowMove = false;
            this.gridBandConfirmedPrice.VisibleIndex = 11;
            // 
            // gridBandConfirmedPriceForOne
            // 
            resources.ApplyResources(this.gridBandConfirmedPriceForOne, "gridBandConfirmedPriceForOne");
            this.gridBandConfirmedPriceForOne.Columns.Add(this.columnConfirmedPrice);
            this.gridBandConfirmedPriceForOne.OptionsBand.AllowMove = false;
            this.gridBandConfirmedPriceForOne.OptionsBand.FixedWidth = true;
            this.gridBandConfirmedPriceForOne.VisibleIndex = 0;
            // 
            // columnConfirmedPrice
            // 
            this.columnConfirmedPrice.AllowCopy = false;
            this.columnConfirmedPrice.AllowPaste = false;
            this.columnConfirmedPrice.BoundedDataId = null;
            resources.ApplyResources(this.columnConfirmedPrice, "columnConfirmedPrice");
            this.columnConfirmedPrice.DisplayFormat.FormatString = "n2";
            this.columnConfirmedPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.columnConfirmedPrice.FieldName = "NullableConfirmedPriceWithVat";
            this.columnConfirmedPrice.Name = "columnConfirmedPrice";
            this.columnConfirmedPrice.OptionsColumn.AllowEdit = false;
            this.columnConfirmedPrice.OptionsColumn.AllowFocus = false;
            this.columnConfirmedPrice.OptionsColumn.ReadOnly = true;
            this.columnConfirmedPrice.OptionsColumn.ShowInCustomizationForm = false;
            this.columnConfirmedPrice.SelectAllOnEnter = true;
            // 
            // gridBandConfirmedPriceWithoutVatForOne
            // 
            resources.ApplyResources(this.gridBandConfirmedPriceWithoutVatForOne, "gridBandConfirmedPriceWithoutVatForOne");
            this.gridBandConfirmedPriceWithoutVatForOne.Columns.Add(this.columnConfirmedPriceWithoutVat);
            this.gridBandConfirmedPriceWithoutVatForOne.OptionsBand.AllowMove = false;
            this.gridBandConfirmedPriceWithoutVatForOne.OptionsBand.FixedWidth = true;
            this.gridBandConfirmedPriceWithoutVatForOne.VisibleIndex = -1;
            // 
            // columnConfirmedPriceWithoutVat
            // 
            this.columnConfirmedPriceWithoutVat.AllowCopy = false;
            this.columnConfirmedPriceWithoutVat.AllowPaste = false;
            this.columnConfirmedPriceWithoutVat.BoundedDataId = null;
            resources.ApplyResources(this.columnConfirmedPriceWithoutVat, "columnConfirmedPriceWithoutVat");
            this.columnConfirmedPriceWithoutVat.DisplayFormat.FormatString = "n2";
            this.columnConfirmedPriceWithoutVat.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.columnConfirmedPriceWithoutVat.FieldName = "NullableConfirmedPriceWithoutVat";
            this.columnConfirmedPriceWithoutVat.Name = "columnConfirmedPriceWithoutVat";
            this.columnConfirmedPriceWithoutVat.OptionsColumn.AllowEdit = false;
            this.columnConfirmedPriceWithoutVat.OptionsColumn.AllowFocus = false;
            this.columnConfirmedPriceWithoutVat.OptionsColumn.ReadOnly = true;
            this.columnConfirmedPriceWithoutVat.OptionsColumn.ShowInCustomizationForm = false;
            this.columnConfirmedPriceWithoutVat.SelectAllOnEnter = true;
            // 
            // gridBandConfirmedPriceForOneEdi
            // 
            resources.ApplyResources(this.gridBandConfirmedPriceForOneEdi, "gridBandConfirmedPriceForOneEdi");
            this.gridBandConfirmedPriceForOneEdi.Columns.Add(this.columnConfirmedPriceEdi);
            this.gridBandConfirmedPriceForOneEdi.OptionsBand.AllowMove = false;
            this.gridBandConfirmedPriceForOneEdi.VisibleIndex = 1;
            // 
            // columnConfirmedPriceEdi
            // 
            this.columnConfirmedPriceEdi.BoundedDataId = null;
            resources.ApplyResources(this.columnConfirmedPriceEdi, "columnConfirmedPriceEdi");
            this.columnConfirmedPriceEdi.DisplayFormat.FormatString = "n2";
            this.columnConfirmedPriceEdi.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.columnConfirmedPriceEdi.FieldName = "ConfirmedPriceVAT";
            this.columnConfirmedPriceEdi.Name = "columnConfirmedPriceEdi";
            this.columnConfirmedPriceEdi.OptionsColumn.AllowEdit = false;
            this.columnConfirmedPriceEdi.OptionsColumn.AllowFocus = false;
            this.columnConfirmedPriceEdi.OptionsColumn.ReadOnly = true;
            this.columnConfirmedPriceEdi.OptionsColumn.ShowInCustomizationForm = false;
            this.columnConfirmedPriceEdi.SelectAllOnEnter = true;
            // 
            // gridBandConfirmedPriceWithoutVatForOneEdi
            // 
            resources.ApplyResources(this.gridBandConfirmedPriceWithoutVatForOneEdi, "gridBandConfirmedPriceWithoutVatForOneEdi");
            this.gridBandConfirmedPriceWithoutVatForOneEdi.Columns.Add(this.columnConfirmedPriceWithoutVatEdi);
            this.gridBandConfirmedPriceWithoutVatForOneEdi.OptionsBand.AllowMove = false;
            this.gridBandConfirmedPriceWithoutVatForOneEdi.OptionsBand.FixedWidth = true;
            this.gridBandConfirmedPriceWithoutVatForOneEdi.VisibleIndex = -1;
            // 
            // columnConfirmedPriceWithoutVatEdi
            // 
            this.columnConfirmedPriceWithoutVatEdi.BoundedDataId = null;
            resources.ApplyResources(this.columnConfirmedPriceWithoutVatEdi, "columnConfirmedPriceWithoutVatEdi");
            this.columnConfirmedPriceWithoutVatEdi.DisplayFormat.FormatString = "n2";
            this.columnConfirmedPriceWithoutVatEdi.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.columnConfirmedPriceWithoutVatEdi.FieldName = "ConfirmedPrice";
            this.columnConfirmedPriceWithoutVatEdi.Name = "columnConfirmedPriceWithoutVatEdi";
            this.columnConfirmedPriceWithoutVatEdi.OptionsColumn.AllowEdit = false;
            this.columnConfirmedPriceWithoutVatEdi.OptionsColumn.AllowFocus = false;
            this.columnConfirmedPriceWithoutVatEdi.OptionsColumn.ReadOnly = true;
            this.columnConfirmedPriceWithoutVatEdi.OptionsColumn.ShowInCustomizationForm = false;
            this.columnConfirmedPriceWithoutVatEdi.SelectAllOnEnter = true;
            // 
            // gridBandSumConfirmed
            // 
            resources.ApplyResources(this.gridBandSumConfirmed, "gridBandSumConfirmed");
            this.gridBandSumConfirmed.Columns.Add(this.columnConfirmedSum);
            this.gridBandSumConfirmed.OptionsBand.AllowMove = false;
            this.gridBandSumConfirmed.VisibleIndex = 2;
            // 
            // columnConfirmedSum
            // 
            this.columnConfirmedSum.AllowCopy = false;
            this.columnConfirmedSum.AllowPaste = false;
            this.columnConfirmedSum.BoundedDataId = null;
            resources.ApplyResources(this.columnConfirmedSum, "columnConfirmedSum");
            this.columnConfirmedSum.DisplayFormat.FormatString = "n2";
            this.columnConfirmedSum.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.columnConfirmedSum.FieldName = "ConfirmedSumVAT";
            this.columnConfirmedSum.Name = "columnConfirmedSum";
            this.columnConfirmedSum.OptionsColumn.AllowEdit = false;
            this.columnConfirmedSum.OptionsColumn.AllowFocus = false;
            this.columnConfirmedSum.OptionsColumn.ReadOnly = true;
            this.columnConfirmedSum.OptionsColumn.ShowInCustomizationForm = false;
            this.columnConfirmedSum.SelectAllOnEnter = true;
            this.columnConfirmedSum.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("columnConfirmedSum.Summary"))), resources.GetString("columnConfirmedSum.Summary1"), resources.GetString("columnConfirmedSum.Summary2"))});
            // 
            // gridBandSumWithoutVatConfirmed
            // 
            resources.ApplyResources(this.gridBandSumWithoutVatConfirmed, "gridBandSumWithoutVatConfirmed");
            this.gridBandSumWithoutVatConfirmed.Columns.Add(this.columnConfirmedSumWithoutVat);
            this.gridBandSumWithoutVatConfirmed.OptionsBand.AllowMove = false;
            this.gridBandSumWithoutVatConfirmed.OptionsBand.FixedWidth = true;
            this.gridBandSumWithoutVatConfirmed.VisibleIndex = -1;
            // 
            // columnConfirmedSumWithoutVat
            // 
            this.columnConfirmedSumWithoutVat.AllowCopy = false;
            this.columnConfirmedSumWithoutVat.AllowPaste = false;
            this.columnConfirmedSumWithoutVat.BoundedDataId = null;
            resources.ApplyResources(this.columnConfirmedSumWithoutVat, "columnConfirmedSumWithoutVat");
            this.columnConfirmedSumWithoutVat.DisplayFormat.FormatString = "n2";
            this.columnConfirmedSumWithoutVat.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.columnConfirmedSumWithoutVat.FieldName = "ConfirmedSum";
            this.columnConfirmedSumWithoutVat.Name = "columnConfirmedSumWithoutVat";
            this.columnConfirmedSumWithoutVat.OptionsColumn.AllowEdit = false;
            this.columnConfirmedSumWithoutVat.OptionsColumn.AllowFocus = false;
            this.columnConfirmedSumWithoutVat.OptionsColumn.ReadOnly = true;
            this.columnConfirmedSumWithoutVat.OptionsColumn.ShowInCustomizationForm = false;
            this.columnConfirmedSumWithoutVat.SelectAllOnEnter = true;
            this.columnConfirmedSumWithoutVat.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("columnConfirmedSumWithoutVat.Summary"))), resources.GetString("columnConfirmedSumWithoutVat.Summary1"), resources.GetString("columnConfirmedSumWithoutVat.Summary2"))});
            // 
            // gridBandStoreBalance
            // 
            resources.ApplyResources(this.gridBandStoreBalance, "gridBandStoreBalance");
            this.gridBandStoreBalance.Columns.Add(this.columnStoreBalance);
            this.gridBandStoreBalance.VisibleIndex = 12;
            // 
            // columnStoreBalance
            // 
            this.columnStoreBalance.BoundedDataId = null;
            resources.ApplyResources(this.columnStoreBalance, "columnStoreBalance");
            this.columnStoreBalance.DisplayFormat.FormatString = "n3";
            this.columnStoreBalance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.columnStoreBalance.FieldName = "StoreBalance";
            this.columnStoreBalance.Name = "columnStoreBalance";
            this.columnStoreBalance.OptionsColumn.AllowEdit = false;
            this.columnStoreBalance.SelectAllOnEnter = true;
            // 
            // gridBandComment
            // 
            resources.ApplyResources(this.gridBandComment, "gridBandComment");
            this.gridBandComment.Columns.Add(this.columnComment);
            this.gridBandComment.OptionsBand.AllowMove = false;
            this.gridBandComment.VisibleIndex = 13;
            // 
            // columnComment
            // 
            this.columnComment.BoundedDataId = "Comment";
            resources.ApplyResources(this.columnComment, "columnComment");
            this.columnComment.ColumnEdit = this.memoEditComment;
            this.columnComment.FieldName = "Comment";
            this.columnComment.Name = "columnComment";
            this.columnComment.SelectAllOnEnter = true;
            // 
            // memoEditComment
            // 
            resources.ApplyResources(this.memoEditComment, "memoEditComment");
            this.memoEditComment.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("memoEditComment.Buttons"))))});
            this.memoEditComment.Name = "memoEditComment";
            this.memoEditComment.ShowIcon = false;
            // 
            // toolTipController
            // 
            this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
            // 
            // gridControlAdditionalItems
            // 
            this.gridControlAdditionalItems.ColumnsRemovingAvailable = true;
            resources.ApplyResources(this.gridControlAdditionalItems, "gridControlAdditionalItems");
            this.gridControlAdditionalItems.MainView = this.gridViewAdditionalItems;
            this.gridControlAdditionalItems.MenuItemsFactory = defaultMenuItemsFactory2;
            this.gridControlAdditionalItems.Name = "gridControlAdditionalItems";
            this.gridControlAdditionalItems.RestoreLayout = true;
            this.gridControlAdditionalItems.ShowAddMenuItem = false;
            this.gridControlAdditionalItems.ShowClipboardMenu = false;
            this.gridControlAdditionalItems.ShowContextMenu = false;
            this.gridControlAdditionalItems.ShowDeleteMenuItem = false;
            this.gridControlAdditionalItems.ShowEditMenuItem = false;
            this.gridControlAdditionalItems.UseMultyColumnSortHelper = false;
            this.gridControlAdditionalItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewAdditionalItems});
            // 
            // gridViewAdditionalItems
            // 
            this.gridViewAdditionalItems.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewAdditionalItems.Appearance.Empty.BackColor")));
            this.gridViewAdditionalItems.Appearance.Empty.Options.UseBackColor = true;
            this.gridViewAdditionalItems.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewAdditionalItems.Appearance.EvenRow.BackColor")));
            this.gridViewAdditionalItems.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridViewAdditionalItems.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewAdditionalItems.Appearance.FocusedCell.BackColor")));
            this.gridViewAdditionalItems.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewAdditionalItems.Appearance.FocusedCell.ForeColor")));
            this.gridViewAdditionalItems.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridViewAdditionalItems.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridViewAdditionalItems.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewAdditionalItems.Appearance.FocusedRow.BackColor")));
            this.gridViewAdditionalItems.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewAdditionalItems.Appearance.FocusedRow.ForeColor")));
            this.gridViewAdditionalItems.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewAdditionalItems.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridViewAdditionalItems.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewAdditionalItems.Appearance.HideSelectionRow.BackColor")));
            this.gridViewAdditionalItems.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewAdditionalItems.Appearance.HideSelectionRow.ForeColor")));
            this.gridViewAdditionalItems.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridViewAdditionalItems.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridViewAdditionalItems.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewAdditionalItems.Appearance.HorzLine.BackColor")));
            this.gridViewAdditionalItems.Appearance.HorzLine.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewAdditionalItems.Appearance.HorzLine.ForeColor")));
            this.gridViewAdditionalItems.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridViewAdditionalItems.Appearance.HorzLine.Options.UseForeColor = true;
            this.gridViewAdditionalItems.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewAdditionalItems.Appearance.OddRow.BackColor")));
            this.gridViewAdditionalItems.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewAdditionalItems.Appearance.Row.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewAdditionalItems.Appearance.Row.BackColor")));
            this.gridViewAdditionalItems.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewAdditionalItems.Appearance.SelectedRow.BackColor")));
            this.gridViewAdditionalItems.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewAdditionalItems.Appearance.SelectedRow.ForeColor")));
            this.gridViewAdditionalItems.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewAdditionalItems.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridViewAdditionalItems.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBandCode,
            this.gridBandAdditionalName,
            this.gridBandSupplierCode,
            this.gridBandAdditionalAmountUnit,
            this.gridBandAdditionalAmountCaption,
            this.gridBandAdditionalPriceCaption,
            this.gridBandAdditionalComment});
            this.gridViewAdditionalItems.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.columnCode,
            this.columnSupplierCode,
            this.columnAdditionalName,
            this.columnAdditionalAmountUnit,
            this.columnAdditionalOnePlaceAmount,
            this.columnAdditionalAmount,
            this.columnAdditionalPrice,
            this.columnAdditionalPriceWithoutVat,
            this.columnAdditionalSum,
            this.columnAdditionalSumWithoutVat,
            this.columnAdditionalComment});
            this.gridViewAdditionalItems.ExcelExportGridHeader = null;
            this.gridViewAdditionalItems.GridControl = this.gridControlAdditionalItems;
            this.gridViewAdditionalItems.Name = "gridViewAdditionalItems";
            this.gridViewAdditionalItems.OptionsBehavior.Editable = false;
            this.gridViewAdditionalItems.OptionsBehavior.ReadOnly = true;
            this.gridViewAdditionalItems.OptionsMenu.EnableColumnMenu = false;
            this.gridViewAdditionalItems.OptionsMenu.EnableFooterMenu = false;
            this.gridViewAdditionalItems.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewAdditionalItems.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewAdditionalItems.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewAdditionalItems.OptionsSelection.ResetSelectionClickOutsideCheckboxSelector = true;
            this.gridViewAdditionalItems.OptionsSelection.UseIndicatorForSelection = false;
            this.gridViewAdditionalItems.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewAdditionalItems.OptionsView.ShowColumnHeaders = false;
            this.gridViewAdditionalItems.OptionsView.ShowGroupPanel = false;
            // 
            // gridBandCode
            // 
            resources.ApplyResources(this.gridBandCode, "gridBandCode");
            this.gridBandCode.Columns.Add(this.columnCode);
            this.gridBandCode.VisibleIndex = 0;
            // 
            // columnCode
            // 
            this.columnCode.BoundedDataId = null;
            resources.ApplyResources(this.columnCode, "columnCode");
            this.columnCode.FieldName = "InternalCode";
            this.columnCode.Name = "columnCode";
            this.columnCode.SelectAllOnEnter = true;
            // 
            // gridBandAdditionalName
            // 
            resources.ApplyResources(this.gridBandAdditionalName, "gridBandAdditionalName");
            this.gridBandAdditionalName.Columns.Add(this.columnAdditionalName);
            this.gridBandAdditionalName.VisibleIndex = 1;
            // 
            // columnAdditionalName
            // 
            this.columnAdditionalName.BoundedDataId = null;
            resources.ApplyResources(this.columnAdditionalName, "columnAdditionalName");
            this.columnAdditionalName.FieldName = "Description";
            this.columnAdditionalName.Name = "columnAdditionalName";
            this.columnAdditionalName.SelectAllOnEnter = true;
            // 
            // gridBandSupplierCode
            // 
            resources.ApplyResources(this.gridBandSupplierCode, "gridBandSupplierCode");
            this.gridBandSupplierCode.Columns.Add(this.columnSupplierCode);
            this.gridBandSupplierCode.VisibleIndex = 2;
            // 
            // columnSupplierCode
            // 
            this.columnSupplierCode.BoundedDataId = null;
            resources.ApplyResources(this.columnSupplierCode, "columnSupplierCode");
            this.columnSupplierCode.FieldName = "SupplierCode";
            this.columnSupplierCode.Name = "columnSupplierCode";
            this.columnSupplierCode.SelectAllOnEnter = true;
            // 
            // gridBandAdditionalAmountUnit
            // 
            resources.ApplyResources(this.gridBandAdditionalAmountUnit, "gridBandAdditionalAmountUnit");
            this.gridBandAdditionalAmountUnit.Columns.Add(this.columnAdditionalAmountUnit);
            this.gridBandAdditionalAmountUnit.VisibleIndex = 3;
            // 
            // columnAdditionalAmountUnit
            // 
            this.columnAdditionalAmountUnit.BoundedDataId = null;
            resources.ApplyResources(this.columnAdditionalAmountUnit, "columnAdditionalAmountUnit");
            this.columnAdditionalAmountUnit.FieldName = "EdiAmountUnit";
            this.columnAdditionalAmountUnit.Name = "columnAdditionalAmountUnit";
            this.columnAdditionalAmountUnit.SelectAllOnEnter = true;
            // 
            // gridBandAdditionalAmountCaption
            // 
            resources.ApplyResources(this.gridBandAdditionalAmountCaption, "gridBandAdditionalAmountCaption");
            this.gridBandAdditionalAmountCaption.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBandAdditionalOnePlaceAmount,
            this.gridBandAdditionalAmount});
            this.gridBandAdditionalAmountCaption.VisibleIndex = 4;
            // 
            // gridBandAdditionalOnePlaceAmount
            // 
            resources.ApplyResources(this.gridBandAdditionalOnePlaceAmount, "gridBandAdditionalOnePlaceAmount");
            this.gridBandAdditionalOnePlaceAmount.Columns.Add(this.columnAdditionalOnePlaceAmount);
            this.gridBandAdditionalOnePlaceAmount.VisibleIndex = 0;
            // 
            // columnAdditionalOnePlaceAmount
            // 
            this.columnAdditionalOnePlaceAmount.BoundedDataId = null;
            resources.ApplyResources(this.columnAdditionalOnePlaceAmount, "columnAdditionalOnePlaceAmount");
            this.columnAdditionalOnePlaceAmount.FieldName = "OnePlaceAmount";
            this.columnAdditionalOnePlaceAmount.Name = "columnAdditionalOnePlaceAmount";
            this.columnAdditionalOnePlaceAmount.SelectAllOnEnter = true;
            // 
            // gridBandAdditionalAmount
            // 
            resources.ApplyResources(this.gridBandAdditionalAmount, "gridBandAdditionalAmount");
            this.gridBandAdditionalAmount.Columns.Add(this.columnAdditionalAmount);
            this.gridBandAdditionalAmount.VisibleIndex = 1;
            // 
            // columnAdditionalAmount
            // 
            this.columnAdditionalAmount.BoundedDataId = null;
            resources.ApplyResources(this.columnAdditionalAmount, "columnAdditionalAmount");
            this.columnAdditionalAmount.FieldName = "Amount";
            this.columnAdditionalAmount.Name = "columnAdditionalAmount";
            this.columnAdditionalAmount.SelectAllOnEnter = true;
            // 
            // gridBandAdditionalPriceCaption
            // 
            resources.ApplyResources(this.gridBandAdditionalPriceCaption, "gridBandAdditionalPriceCaption");
            this.gridBandAdditionalPriceCaption.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBandAdditionalPrice,
            this.gridBandAdditionalPriceWithoutVat,
            this.gridBandAdditionalSum,
            this.gridBandAdditionalSumWithoutVat});
            this.gridBandAdditionalPriceCaption.VisibleIndex = 5;
            // 
            // gridBandAdditionalPrice
            // 
            resources.ApplyResources(this.gridBandAdditionalPrice, "gridBandAdditionalPrice");
            this.gridBandAdditionalPrice.Columns.Add(this.columnAdditionalPrice);
            this.gridBandAdditionalPrice.VisibleIndex = 0;
            // 
            // columnAdditionalPrice
            // 
            this.columnAdditionalPrice.BoundedDataId = null;
            resources.ApplyResources(this.columnAdditionalPrice, "columnAdditionalPrice");
            this.columnAdditionalPrice.FieldName = "PriceVAT";
            this.columnAdditionalPrice.Name = "columnAdditionalPrice";
            this.columnAdditionalPrice.SelectAllOnEnter = true;
            // 
            // gridBandAdditionalPriceWithoutVat
            // 
            resources.ApplyResources(this.gridBandAdditionalPriceWithoutVat, "gridBandAdditionalPriceWithoutVat");
            this.gridBandAdditionalPriceWithoutVat.Columns.Add(this.columnAdditionalPriceWithoutVat);
            this.gridBandAdditionalPriceWithoutVat.VisibleIndex = -1;
            // 
            // columnAdditionalPriceWithoutVat
            // 
            this.columnAdditionalPriceWithoutVat.BoundedDataId = null;
            resources.ApplyResources(this.columnAdditionalPriceWithoutVat, "columnAdditionalPriceWithoutVat");
            this.columnAdditionalPriceWithoutVat.FieldName = "Price";
            this.columnAdditionalPriceWithoutVat.Name = "columnAdditionalPriceWithoutVat";
            this.columnAdditionalPriceWithoutVat.SelectAllOnEnter = true;
            // 
            // gridBandAdditionalSum
            // 
            resources.ApplyResources(this.gridBandAdditionalSum, "gridBandAdditionalSum");
            this.gridBandAdditionalSum.Columns.Add(this.columnAdditionalSum);
            this.gridBandAdditionalSum.VisibleIndex = 1;
            // 
            // columnAdditionalSum
            // 
            this.columnAdditionalSum.BoundedDataId = null;
            resources.ApplyResources(this.columnAdditionalSum, "columnAdditionalSum");
            this.columnAdditionalSum.FieldName = "SumWithVAT";
            this.columnAdditionalSum.Name = "columnAdditionalSum";
            this.columnAdditionalSum.SelectAllOnEnter = true;
            // 
            // gridBandAdditionalSumWithoutVat
            // 
            resources.ApplyResources(this.gridBandAdditionalSumWithoutVat, "gridBandAdditionalSumWithoutVat");
            this.gridBandAdditionalSumWithoutVat.Columns.Add(this.columnAdditionalSumWithoutVat);
            this.gridBandAdditionalSumWithoutVat.VisibleIndex = -1;
            // 
            // columnAdditionalSumWithoutVat
            // 
            this.columnAdditionalSumWithoutVat.BoundedDataId = null;
            resources.ApplyResources(this.columnAdditionalSumWithoutVat, "columnAdditionalSumWithoutVat");
            this.columnAdditionalSumWithoutVat.FieldName = "Sum";
            this.columnAdditionalSumWithoutVat.Name = "columnAdditionalSumWithoutVat";
            this.columnAdditionalSumWithoutVat.SelectAllOnEnter = true;
            // 
            // gridBandAdditionalComment
            // 
            resources.ApplyResources(this.gridBandAdditionalComment, "gridBandAdditionalComment");
            this.gridBandAdditionalComment.Columns.Add(this.columnAdditionalComment);
            this.gridBandAdditionalComment.VisibleIndex = 6;
            // 
            // columnAdditionalComment
            // 
            this.columnAdditionalComment.BoundedDataId = null;
            resources.ApplyResources(this.columnAdditionalComment, "columnAdditionalComment");
            this.columnAdditionalComment.FieldName = "Comment";
            this.columnAdditionalComment.Name = "columnAdditionalComment";
            this.columnAdditionalComment.SelectAllOnEnter = true;
            // 
            // labelAdditionalCaption
            // 
            this.labelAdditionalCaption.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelAdditionalCaption.Appearance.Font")));
            this.labelAdditionalCaption.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelAdditionalCaption, "labelAdditionalCaption");
            this.labelAdditionalCaption.Name = "labelAdditionalCaption";
            // 
            // tableLayoutPanleHeader
            // 
            resources.ApplyResources(this.tableLayoutPanleHeader, "tableLayoutPanleHeader");
            this.tableLayoutPanleHeader.Controls.Add(this.textEditDocumentNumber, 1, 0);
            this.tableLayoutPanleHeader.Controls.Add(this.completionStoreBuyer, 1, 2);
            this.tableLayoutPanleHeader.Controls.Add(this.memoExEditComment, 1, 4);
            this.tableLayoutPanleHeader.Controls.Add(this.labelDeliveryDate, 2, 0);
            this.tableLayoutPanleHeader.Controls.Add(this.labelComment, 0, 4);
            this.tableLayoutPanleHeader.Controls.Add(this.labelContractor, 0, 3);
            this.tableLayoutPanleHeader.Controls.Add(this.labelStoreBuyer, 0, 2);
            this.tableLayoutPanleHeader.Controls.Add(this.labelDate, 0, 1);
            this.tableLayoutPanleHeader.Controls.Add(this.labelDocumentNumber, 0, 0);
            this.tableLayoutPanleHeader.Controls.Add(this.dateEditDate, 1, 1);
            this.tableLayoutPanleHeader.Controls.Add(this.dateEditDeliveryDate, 3, 0);
            this.tableLayoutPanleHeader.Controls.Add(this.checkEditProcessed, 0, 7);
            this.tableLayoutPanleHeader.Controls.Add(this.completionSupplier, 1, 3);
            this.tableLayoutPanleHeader.Controls.Add(this.buttonsPanelControl, 0, 7);
            this.tableLayoutPanleHeader.Controls.Add(this.tableLayoutPanel1, 5, 0);
            this.tableLayoutPanleHeader.Controls.Add(this.labelStatus, 4, 1);
            this.tableLayoutPanleHeader.Controls.Add(this.labelPayer, 2, 1);
            this.tableLayoutPanleHeader.Controls.Add(this.comboBoxPayer, 3, 1);
            this.tableLayoutPanleHeader.Controls.Add(this.splitContainerControl, 0, 5);
            this.tableLayoutPanleHeader.Name = "tableLayoutPanleHeader";
            // 
            // textEditDocumentNumber
            // 
            resources.ApplyResources(this.textEditDocumentNumber, "textEditDocumentNumber");
            this.textEditDocumentNumber.Name = "textEditDocumentNumber";
            this.textEditDocumentNumber.Properties.AppearanceReadOnly.BackColor = ((System.Drawing.Color)(resources.GetObject("textEditDocumentNumber.Properties.AppearanceReadOnly.BackColor")));
            this.textEditDocumentNumber.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEditDocumentNumber.EditValueChanged += new System.EventHandler(this.OnEditorsValueChanged);
            // 
            // completionStoreBuyer
            // 
            this.completionStoreBuyer.EnterMoveNextControl = true;
            resources.ApplyResources(this.completionStoreBuyer, "completionStoreBuyer");
            this.completionStoreBuyer.Name = "completionStoreBuyer";
            this.completionStoreBuyer.Properties.AddIfNotExists = false;
            this.completionStoreBuyer.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.completionStoreBuyer.Properties.AppearanceReadOnly.BackColor = ((System.Drawing.Color)(resources.GetObject("completionStoreBuyer.Properties.AppearanceReadOnly.BackColor")));
            this.completionStoreBuyer.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.completionStoreBuyer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("completionStoreBuyer.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("completionStoreBuyer.Properties.Buttons1"))), resources.GetString("completionStoreBuyer.Properties.Buttons2"), ((int)(resources.GetObject("completionStoreBuyer.Properties.Buttons3"))), ((bool)(resources.GetObject("completionStoreBuyer.Properties.Buttons4"))), ((bool)(resources.GetObject("completionStoreBuyer.Properties.Buttons5"))), ((bool)(resources.GetObject("completionStoreBuyer.Properties.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("completionStoreBuyer.Properties.Buttons7"))), ((System.Drawing.Image)(resources.GetObject("completionStoreBuyer.Properties.Buttons8"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, resources.GetString("completionStoreBuyer.Properties.Buttons9"), resources.GetObject("completionStoreBuyer.Properties.Buttons10"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("completionStoreBuyer.Properties.Buttons11"))), ((bool)(resources.GetObject("completionStoreBuyer.Properties.Buttons12"))))});
            this.completionStoreBuyer.Properties.CurrentObject = null;
            this.completionStoreBuyer.Properties.DataModel = null;
            this.completionStoreBuyer.Properties.DropDownRows = 13;
            this.completionStoreBuyer.Properties.ExactNameDeletedITemsShow = true;
            this.completionStoreBuyer.Properties.FirstColumnWidth = 20;
            this.completionStoreBuyer.Properties.HotTrackItems = false;
            this.completionStoreBuyer.Properties.ImmediatePopup = true;
            this.completionStoreBuyer.Properties.NullText = resources.GetString("completionStoreBuyer.Properties.NullText");
            this.completionStoreBuyer.Properties.ShowAddButton = true;
            this.completionStoreBuyer.Properties.ShowEditButton = true;
            this.completionStoreBuyer.Properties.ShowFooter = false;
            this.completionStoreBuyer.Properties.ShowHeader = false;
            this.completionStoreBuyer.Properties.ShowPopupShadow = false;
            this.completionStoreBuyer.Properties.SortData = true;
            this.completionStoreBuyer.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.completionStoreBuyer.Properties.ValidateOnEnterKey = true;
            this.completionStoreBuyer.EditValueChanged += new System.EventHandler(this.completionStoreBuyer_EditValueChanged);
            // 
            // memoExEditComment
            // 
            resources.ApplyResources(this.memoExEditComment, "memoExEditComment");
            this.memoExEditComment.Name = "memoExEditComment";
            this.memoExEditComment.Properties.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.False;
            this.memoExEditComment.Properties.AppearanceReadOnly.BackColor = ((System.Drawing.Color)(resources.GetObject("memoExEditComment.Properties.AppearanceReadOnly.BackColor")));
            this.memoExEditComment.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.memoExEditComment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("memoExEditComment.Properties.Buttons"))))});
            this.memoExEditComment.Properties.MaxLength = 255;
            this.memoExEditComment.Properties.ShowIcon = false;
            this.memoExEditComment.EditValueChanged += new System.EventHandler(this.OnEditorsValueChanged);
            // 
            // labelDeliveryDate
            // 
            resources.ApplyResources(this.labelDeliveryDate, "labelDeliveryDate");
            this.labelDeliveryDate.Name = "labelDeliveryDate";
            // 
            // labelComment
            // 
            resources.ApplyResources(this.labelComment, "labelComment");
            this.labelComment.Name = "labelComment";
            // 
            // labelContractor
            // 
            resources.ApplyResources(this.labelContractor, "labelContractor");
            this.labelContractor.Name = "labelContractor";
            // 
            // labelStoreBuyer
            // 
            resources.ApplyResources(this.labelStoreBuyer, "labelStoreBuyer");
            this.labelStoreBuyer.Name = "labelStoreBuyer";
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
            // dateEditDate
            // 
            resources.ApplyResources(this.dateEditDate, "dateEditDate");
            this.dateEditDate.Name = "dateEditDate";
            this.dateEditDate.Properties.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.False;
            this.dateEditDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditDate.Properties.AllowNull = true;
            this.dateEditDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dateEditDate.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("dateEditDate.Properties.Appearance.BackColor")));
            this.dateEditDate.Properties.Appearance.Options.UseBackColor = true;
            this.dateEditDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEditDate.Properties.Buttons"))))});
            this.dateEditDate.Properties.CurrentPeriodOnly = true;
            this.dateEditDate.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dateEditDate.Properties.Mask.MaskType")));
            this.dateEditDate.Properties.ShowClearButton = false;
            this.dateEditDate.DateTimeChanged += new System.EventHandler(this.dateEditDate_DateTimeChanged);
            // 
            // dateEditDeliveryDate
            // 
            resources.ApplyResources(this.dateEditDeliveryDate, "dateEditDeliveryDate");
            this.dateEditDeliveryDate.Name = "dateEditDeliveryDate";
            this.dateEditDeliveryDate.Properties.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.False;
            this.dateEditDeliveryDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditDeliveryDate.Properties.AllowNull = true;
            this.dateEditDeliveryDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dateEditDeliveryDate.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("dateEditDeliveryDate.Properties.Appearance.BackColor")));
            this.dateEditDeliveryDate.Properties.Appearance.Options.UseBackColor = true;
            this.dateEditDeliveryDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEditDeliveryDate.Properties.Buttons"))))});
            this.dateEditDeliveryDate.Properties.CurrentPeriodOnly = true;
            this.dateEditDeliveryDate.Properties.DisplayFormat.FormatString = "g";
            this.dateEditDeliveryDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditDeliveryDate.Properties.EditFormat.FormatString = "g";
            this.dateEditDeliveryDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditDeliveryDate.Properties.Mask.EditMask = resources.GetString("dateEditDeliveryDate.Properties.Mask.EditMask");
            this.dateEditDeliveryDate.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dateEditDeliveryDate.Properties.Mask.MaskType")));
            this.dateEditDeliveryDate.Properties.ShowClearButton = false;
            this.dateEditDeliveryDate.EditValueChanged += new System.EventHandler(this.OnEditorsValueChanged);
            // 
            // checkEditProcessed
            // 
            resources.ApplyResources(this.checkEditProcessed, "checkEditProcessed");
            this.tableLayoutPanleHeader.SetColumnSpan(this.checkEditProcessed, 6);
            this.checkEditProcessed.Name = "checkEditProcessed";
            this.checkEditProcessed.Properties.Caption = resources.GetString("checkEditProcessed.Properties.Caption");
            this.checkEditProcessed.CheckedChanged += new System.EventHandler(this.checkEditProcessed_CheckedChanged);
            // 
            // completionSupplier
            // 
            this.completionSupplier.EnterMoveNextControl = true;
            resources.ApplyResources(this.completionSupplier, "completionSupplier");
            this.completionSupplier.Name = "completionSupplier";
            this.completionSupplier.Properties.AddIfNotExists = false;
            this.completionSupplier.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.completionSupplier.Properties.AppearanceReadOnly.BackColor = ((System.Drawing.Color)(resources.GetObject("completionSupplier.Properties.AppearanceReadOnly.BackColor")));
            this.completionSupplier.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.completionSupplier.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("completionSupplier.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("completionSupplier.Properties.Buttons1"))), resources.GetString("completionSupplier.Properties.Buttons2"), ((int)(resources.GetObject("completionSupplier.Properties.Buttons3"))), ((bool)(resources.GetObject("completionSupplier.Properties.Buttons4"))), ((bool)(resources.GetObject("completionSupplier.Properties.Buttons5"))), ((bool)(resources.GetObject("completionSupplier.Properties.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("completionSupplier.Properties.Buttons7"))), ((System.Drawing.Image)(resources.GetObject("completionSupplier.Properties.Buttons8"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject6, resources.GetString("completionSupplier.Properties.Buttons9"), resources.GetObject("completionSupplier.Properties.Buttons10"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("completionSupplier.Properties.Buttons11"))), ((bool)(resources.GetObject("completionSupplier.Properties.Buttons12"))))});
            this.completionSupplier.Properties.CurrentObject = null;
            this.completionSupplier.Properties.DataModel = null;
            this.completionSupplier.Properties.DropDownRows = 13;
            this.completionSupplier.Properties.ExactNameDeletedITemsShow = true;
            this.completionSupplier.Properties.FirstColumnWidth = 20;
            this.completionSupplier.Properties.HotTrackItems = false;
            this.completionSupplier.Properties.ImmediatePopup = true;
            this.completionSupplier.Properties.NullText = resources.GetString("completionSupplier.Properties.NullText");
            this.completionSupplier.Properties.ShowAddButton = true;
            this.completionSupplier.Properties.ShowEditButton = true;
            this.completionSupplier.Properties.ShowFooter = false;
            this.completionSupplier.Properties.ShowHeader = false;
            this.completionSupplier.Properties.ShowPopupShadow = false;
            this.completionSupplier.Properties.SortData = true;
            this.completionSupplier.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.completionSupplier.Properties.ValidateOnEnterKey = true;
            this.completionSupplier.EditValueChanged += new System.EventHandler(this.OnSupplierChanged);
            // 
            // buttonsPanelControl
            // 
            this.buttonsPanelControl.ButtonApply.Enabled = true;
            this.buttonsPanelControl.ButtonApply.Type = Brarovo.UI.Common.Controls.Buttons.ButtonsPanelControl.ButtonType.ButtonApply;
            this.buttonsPanelControl.ButtonApply.Visible = false;
            this.buttonsPanelControl.ButtonCancel.Enabled = true;
            this.buttonsPanelControl.ButtonCancel.Type = Brarovo.UI.Common.Controls.Buttons.ButtonsPanelControl.ButtonType.ButtonCancel;
            this.buttonsPanelControl.ButtonCancel.Visible = false;
            this.buttonsPanelControl.ButtonClose.Enabled = true;
            this.buttonsPanelControl.ButtonClose.Type = Brarovo.UI.Common.Controls.Buttons.ButtonsPanelControl.ButtonType.ButtonClose;
            this.buttonsPanelControl.ButtonClose.Visible = false;
            this.buttonsPanelControl.ButtonExitWithoutSave.Enabled = true;
            this.buttonsPanelControl.ButtonExitWithoutSave.Type = Brarovo.UI.Common.Controls.Buttons.ButtonsPanelControl.ButtonType.ButtonExitWithoutSave;
            this.buttonsPanelControl.ButtonExitWithoutSave.Visible = true;
            this.buttonsPanelControl.ButtonOk.Enabled = true;
            this.buttonsPanelControl.ButtonOk.Type = Brarovo.UI.Common.Controls.Buttons.ButtonsPanelControl.ButtonType.ButtonOk;
            this.buttonsPanelControl.ButtonOk.Visible = false;
            this.buttonsPanelControl.ButtonRefresh.Enabled = false;
            this.buttonsPanelControl.ButtonRefresh.Type = Brarovo.UI.Common.Controls.Buttons.ButtonsPanelControl.ButtonType.ButtonRefresh;
            this.buttonsPanelControl.ButtonRefresh.Visible = true;
            this.buttonsPanelControl.ButtonSave.Enabled = false;
            this.buttonsPanelControl.ButtonSave.Type = Brarovo.UI.Common.Controls.Buttons.ButtonsPanelControl.ButtonType.ButtonSave;
            this.buttonsPanelControl.ButtonSave.Visible = true;
            this.buttonsPanelControl.ButtonSaveAndClose.Enabled = false;
            this.buttonsPanelControl.ButtonSaveAndClose.Type = Brarovo.UI.Common.Controls.Buttons.ButtonsPanelControl.ButtonType.ButtonSaveAndClose;
            this.buttonsPanelControl.ButtonSaveAndClose.Visible = true;
            this.tableLayoutPanleHeader.SetColumnSpan(this.buttonsPanelControl, 6);
            resources.ApplyResources(this.buttonsPanelControl, "buttonsPanelControl");
            this.buttonsPanelControl.Name = "buttonsPanelControl";
            this.buttonsPanelControl.ClickExitWithoutSave += new System.EventHandler(this.buttonsPanelControl_ClickExitWithoutSave);
            this.buttonsPanelControl.ClickRefresh += new System.EventHandler(this.buttonsPanelControl_ClickRefresh);
            this.buttonsPanelControl.ClickSave += new System.EventHandler(this.buttonsPanelControl_ClickSave);
            this.buttonsPanelControl.ClickSaveAndClose += new System.EventHandler(this.buttonsPanelControl_ClickSaveAndClose);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.excelExportControl, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonCalculateReplenishments, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonUpdateStoreBalances, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanleHeader.SetRowSpan(this.tableLayoutPanel1, 4);
            // 
            // excelExportControl
            // 
            resources.ApplyResources(this.excelExportControl, "excelExportControl");
            this.excelExportControl.Name = "excelExportControl";
            this.excelExportControl.AfterExport += new System.Action(this.excelExportControl_AfterExport);
            this.excelExportControl.BeforeExport += new System.Action(this.excelExportControl_BeforeExport);
            // 
            // buttonCalculateReplenishments
            // 
            resources.ApplyResources(this.buttonCalculateReplenishments, "buttonCalculateReplenishments");
            this.buttonCalculateReplenishments.Name = "buttonCalculateReplenishments";
            this.buttonCalculateReplenishments.Click += new System.EventHandler(this.buttonCalculateReplenishments_Click);
            // 
            // buttonUpdateStoreBalances
            // 
            resources.ApplyResources(this.buttonUpdateStoreBalances, "buttonUpdateStoreBalances");
            this.buttonUpdateStoreBalances.Name = "buttonUpdateStoreBalances";
            this.buttonUpdateStoreBalances.Click += new System.EventHandler(this.buttonUpdateStoreBalances_Click);
            // 
            // labelStatus
            // 
            this.labelStatus.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelStatus.Appearance.Font")));
            this.labelStatus.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelStatus.Appearance.ForeColor")));
            this.labelStatus.Appearance.Options.UseFont = true;
            this.labelStatus.Appearance.Options.UseForeColor = true;
            this.labelStatus.Appearance.Options.UseTextOptions = true;
            this.labelStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelStatus.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.labelStatus, "labelStatus");
            this.labelStatus.Name = "labelStatus";
            this.tableLayoutPanleHeader.SetRowSpan(this.labelStatus, 3);
            // 
            // labelPayer
            // 
            resources.ApplyResources(this.labelPayer, "labelPayer");
            this.labelPayer.Name = "labelPayer";
            // 
            // comboBoxPayer
            // 
            resources.ApplyResources(this.comboBoxPayer, "comboBoxPayer");
            this.comboBoxPayer.Name = "comboBoxPayer";
            this.comboBoxPayer.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.comboBoxPayer.Properties.AppearanceReadOnly.BackColor = ((System.Drawing.Color)(resources.GetObject("comboBoxPayer.Properties.AppearanceReadOnly.BackColor")));
            this.comboBoxPayer.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.comboBoxPayer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxPayer.Properties.Buttons"))))});
            this.comboBoxPayer.EditValueChanged += new System.EventHandler(this.OnEditorsValueChanged);
            // 
            // KonturExternalOrderForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanleHeader);
            this.Name = "KonturExternalOrderForm";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.completionProductCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.completionProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.completionSupplierProductCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.completionSupplierProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxPackageType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brarovoTextEditAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brarovoTextEditCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlAdditionalItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAdditionalItems)).EndInit();
            this.tableLayoutPanleHeader.ResumeLayout(false);
            this.tableLayoutPanleHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDocumentNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.completionStoreBuyer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoExEditComment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDeliveryDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDeliveryDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditProcessed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.completionSupplier.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxPayer.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
