using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils;
using System.ComponentModel;
using System.Windows.Forms;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;

namespace Brarovo.UI
{
    partial class PreparedRegisterForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Brarovo.UI.PreparedRegisterForm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            var defaultItems = new DefaultMenuItemsFactory();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.tableLayoutPanleHeader = new System.Windows.Forms.TableLayoutPanel();
            this.labelStoreTo = new System.Windows.Forms.Label();
            this.dateEditDate = new Brarovo.UI.Common.BrarovoDateEdit();
            this.labelDate = new System.Windows.Forms.Label();
            this.textDocumentNumber = new Brarovo.Framework.UI.Common.BrarovoTextEdit();
            this.labelDocumentNumber = new System.Windows.Forms.Label();
            this.completionStoreTo = new Brarovo.UI.Common.BrarovoCompletion();
            this.labelIngredientsStoreTo = new System.Windows.Forms.Label();
            this.gridSearchControl = new Brarovo.UI.Common.BrarovoGridSearchControl();
            this.gridPrepared = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid();
            this.gridViewPrepared = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridView();
            this.columnProduct = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.productCompletion = new Brarovo.UI.Common.RepositoryItemBrarovoCompletion();
            this.columnAmount = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.repositoryItemTextEditNumber = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.columnUnit = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.columnCookingPlaceType = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.columnSession = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.repositoryItemComboBoxEditSession = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.columnProductId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.completionProductNum = new Brarovo.UI.Common.RepositoryItemBrarovoCompletion();
            this.repositoryItemComboBoxEditWorkshop = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            
            
            this.repositoryItemColorEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            
            this.comboDepartmentTo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.buttonTransferIngredients = new DevExpress.XtraEditors.SimpleButton();
            this.labelIngredientsStoreFrom = new System.Windows.Forms.Label();
            this.completionStoreFrom = new Brarovo.UI.Common.BrarovoCompletion();
            this.label1 = new System.Windows.Forms.Label();
            
            this.memoComment = new DevExpress.XtraEditors.MemoExEdit();
            this.btnActions = new DevExpress.XtraEditors.SimpleButton();
            
            this.tableLayoutPanelBottom = new System.Windows.Forms.TableLayoutPanel();
            this.checkEditProcessed = new DevExpress.XtraEditors.CheckEdit();
            
            this.refreshOkCancelApplyPanel = new Brarovo.UI.Common.BrarovoRefreshOkCancelApplyPanel();

            this.mnuActions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemPrintPreparedRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemPrintStationCards = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemPrintIngredientCards = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemPreparedRegisterReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemStationCardsReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemIngredientCardsReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemShowTransactions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemCookingPlaceTasks = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemPrintMenuRequest = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPrintMenuLayout = new System.Windows.Forms.ToolStripMenuItem();
            
            this.tableLayoutPanleHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDocumentNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.completionStoreTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPrepared)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPrepared)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productCompletion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxEditSession)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.completionProductNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxEditWorkshop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDepartmentTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.completionStoreFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoComment.Properties)).BeginInit();
            this.tableLayoutPanelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditProcessed.Properties)).BeginInit();
            this.mnuActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanleHeader
            // 
            resources.ApplyResources(this.tableLayoutPanleHeader, "tableLayoutPanleHeader");
            this.tableLayoutPanleHeader.Controls.Add(this.labelStoreTo, 0, 2);
            this.tableLayoutPanleHeader.Controls.Add(this.dateEditDate, 1, 1);
            this.tableLayoutPanleHeader.Controls.Add(this.labelDate, 0, 1);
            this.tableLayoutPanleHeader.Controls.Add(this.textDocumentNumber, 1, 0);
            this.tableLayoutPanleHeader.Controls.Add(this.labelDocumentNumber, 0, 0);
            this.tableLayoutPanleHeader.Controls.Add(this.completionStoreTo, 6, 1);
            this.tableLayoutPanleHeader.Controls.Add(this.labelIngredientsStoreTo, 5, 1);
            this.tableLayoutPanleHeader.Controls.Add(this.gridSearchControl, 2, 0);
            this.tableLayoutPanleHeader.Controls.Add(this.comboDepartmentTo, 1, 2);
            this.tableLayoutPanleHeader.Controls.Add(this.buttonTransferIngredients, 2, 1);
            this.tableLayoutPanleHeader.Controls.Add(this.labelIngredientsStoreFrom, 3, 1);
            this.tableLayoutPanleHeader.Controls.Add(this.completionStoreFrom, 4, 1);
            this.tableLayoutPanleHeader.Controls.Add(this.label1, 3, 2);
            this.tableLayoutPanleHeader.Controls.Add(this.memoComment, 4, 2);
            this.tableLayoutPanleHeader.Controls.Add(this.btnActions, 2, 2);
           
            this.tableLayoutPanleHeader.Name = "tableLayoutPanleHeader";
            // 
            // labelStoreTo
            // 
            resources.ApplyResources(this.labelStoreTo, "labelStoreTo");
            this.labelStoreTo.Name = "labelStoreTo";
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
            this.dateEditDate.EditValueChanged += new System.EventHandler(this.dateEditDate_EditValueChanged);
            this.dateEditDate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dateEditDate_KeyUp);
            // 
            // labelDate
            // 
            resources.ApplyResources(this.labelDate, "labelDate");
            this.labelDate.Name = "labelDate";
            // 
            // textDocumentNumber
            // 
            this.textDocumentNumber.DisableValidationOnLostFocus = false;
            resources.ApplyResources(this.textDocumentNumber, "textDocumentNumber");
            this.textDocumentNumber.Name = "textDocumentNumber";
            this.textDocumentNumber.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.textDocumentNumber.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("textDocumentNumber.Properties.Appearance.BackColor")));
            this.textDocumentNumber.Properties.Appearance.Options.UseBackColor = true;
            this.textDocumentNumber.EditValueChanged += new System.EventHandler(this.textDocumentNumber_EditValueChanged);
            // 
            // labelDocumentNumber
            // 
            resources.ApplyResources(this.labelDocumentNumber, "labelDocumentNumber");
            this.labelDocumentNumber.Name = "labelDocumentNumber";
            // 
            // completionStoreTo
            // 
            resources.ApplyResources(this.completionStoreTo, "completionStoreTo");
            this.completionStoreTo.EnterMoveNextControl = true;
            this.completionStoreTo.Name = "completionStoreTo";
            this.completionStoreTo.Properties.AddIfNotExists = false;
            this.completionStoreTo.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.completionStoreTo.Properties.Buttons.AddRange(
                new EditorButton[]
                {
                    new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("completionStoreTo.Properties.Buttons")))),
                    new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("completionStoreTo.Properties.Buttons1"))), resources.GetString("completionStoreTo.Properties.Buttons2"), ((int)(resources.GetObject("completionStoreTo.Properties.Buttons3"))), ((bool)(resources.GetObject("completionStoreTo.Properties.Buttons4"))), ((bool)(resources.GetObject("completionStoreTo.Properties.Buttons5"))), ((bool)(resources.GetObject("completionStoreTo.Properties.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("completionStoreTo.Properties.Buttons7"))), ((System.Drawing.Image)(resources.GetObject("completionStoreTo.Properties.Buttons8"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("completionStoreTo.Properties.Buttons9"), resources.GetObject("completionStoreTo.Properties.Buttons10"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("completionStoreTo.Properties.Buttons11"))), ((bool)(resources.GetObject("completionStoreTo.Properties.Buttons12"))))
                });
            this.completionStoreTo.Properties.CurrentObject = null;
            this.completionStoreTo.Properties.DataModel = null;
            this.completionStoreTo.Properties.DropDownRows = 13;
            this.completionStoreTo.Properties.ExactNameDeletedITemsShow = true;
            this.completionStoreTo.Properties.FirstColumnWidth = 20;
            this.completionStoreTo.Properties.HotTrackItems = false;
            this.completionStoreTo.Properties.ImmediatePopup = true;
            this.completionStoreTo.Properties.NullText = resources.GetString("completionStoreTo.Properties.NullText");
            this.completionStoreTo.Properties.ShowAddButton = true;
            this.completionStoreTo.Properties.ShowEditButton = true;
            this.completionStoreTo.Properties.ShowFooter = false;
            this.completionStoreTo.Properties.ShowHeader = false;
            this.completionStoreTo.Properties.ShowPopupShadow = false;
            this.completionStoreTo.Properties.SortData = true;
            this.completionStoreTo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.completionStoreTo.Properties.ValidateOnEnterKey = true;
            this.completionStoreTo.EditValueChanged += new System.EventHandler(this.completionStoreTo_EditValueChanged);
            // 
            // labelIngredientsStoreTo
            // 
            resources.ApplyResources(this.labelIngredientsStoreTo, "labelIngredientsStoreTo");
            this.labelIngredientsStoreTo.Name = "labelIngredientsStoreTo";
            // 
            // gridSearchControl
            // 
            this.gridSearchControl.AllowCustomSearch = false;
            this.gridSearchControl.AllowDeliverySearch = false;
            this.tableLayoutPanleHeader.SetColumnSpan(this.gridSearchControl, 4);
            resources.ApplyResources(this.gridSearchControl, "gridSearchControl");
            this.gridSearchControl.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.gridSearchControl.Name = "gridSearchControl";
            this.gridSearchControl.SourceGrid = this.gridPrepared;
            // 
            // gridPrepared
            // 
            this.gridPrepared.AllowDrop = true;
            resources.ApplyResources(this.gridPrepared, "gridPrepared");
            this.gridPrepared.ColumnsRemovingAvailable = true;
            this.gridPrepared.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridPrepared.EmbeddedNavigator.Anchor")));
            this.gridPrepared.MainView = this.gridViewPrepared;
            this.gridPrepared.MenuItemsFactory = defaultItems;
            this.gridPrepared.Name = "gridPrepared";
            this.gridPrepared.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEditNumber,
            this.repositoryItemComboBoxEditSession,
            this.repositoryItemComboBoxEditWorkshop,
            this.completionProductNum,
            this.repositoryItemColorEdit1, 
            this.productCompletion});
            
            
            
            
            
            
            
            this.gridPrepared.RestoreLayout = true;
            this.gridPrepared.SaveLayout = false;
            this.gridPrepared.ShowAddMenuItem = false;
            this.gridPrepared.ShowClipboardMenu = true;
            this.gridPrepared.ShowContextMenu = false;
            this.gridPrepared.ShowDeleteMenuItem = false;
            this.gridPrepared.ShowEditMenuItem = false;
            this.gridPrepared.UseMultyColumnSortHelper = false;
            this.gridPrepared.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPrepared});
            
            // 
            // gridViewPrepared
            // 
            this.gridViewPrepared.ActiveFilterEnabled = false;
            this.gridViewPrepared.AllowCopy = true;
            this.gridViewPrepared.AllowCut = true;
            this.gridViewPrepared.AllowPaste = true;
            this.gridViewPrepared.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewPrepared.Appearance.FocusedCell.BackColor")));
            this.gridViewPrepared.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewPrepared.Appearance.FocusedCell.ForeColor")));
            this.gridViewPrepared.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridViewPrepared.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridViewPrepared.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewPrepared.Appearance.FocusedRow.BackColor")));
            this.gridViewPrepared.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewPrepared.Appearance.FocusedRow.ForeColor")));
            this.gridViewPrepared.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewPrepared.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridViewPrepared.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewPrepared.Appearance.HideSelectionRow.BackColor")));
            this.gridViewPrepared.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewPrepared.Appearance.HideSelectionRow.ForeColor")));
            this.gridViewPrepared.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridViewPrepared.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridViewPrepared.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewPrepared.Appearance.HorzLine.BackColor")));
            this.gridViewPrepared.Appearance.HorzLine.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewPrepared.Appearance.HorzLine.ForeColor")));
            this.gridViewPrepared.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridViewPrepared.Appearance.HorzLine.Options.UseForeColor = true;
            this.gridViewPrepared.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewPrepared.Appearance.OddRow.BackColor")));
            this.gridViewPrepared.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewPrepared.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewPrepared.Appearance.SelectedRow.BackColor")));
            this.gridViewPrepared.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewPrepared.Appearance.SelectedRow.ForeColor")));
            this.gridViewPrepared.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewPrepared.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridViewPrepared.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.columnProduct,
            this.columnAmount,
            this.columnUnit,
            this.columnCookingPlaceType,
            this.columnSession, 
            this.columnProductId});
            this.gridViewPrepared.ExcelExportGridHeader = null;
            this.gridViewPrepared.FixedLineWidth = 1;
            this.gridViewPrepared.GridControl = this.gridPrepared;
            resources.ApplyResources(this.gridViewPrepared, "gridViewPrepared");
            this.gridViewPrepared.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                    new DevExpress.XtraGrid.GridGroupSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gridViewPrepared.GroupSummary"))), resources.GetString("gridViewPrepared.GroupSummary1"), this.columnAmount, resources.GetString("gridViewPrepared.GroupSummary2"))});
            this.gridViewPrepared.Name = "gridViewPrepared";
            this.gridViewPrepared.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridViewPrepared.OptionsBehavior.AutoPopulateColumns = false;
            this.gridViewPrepared.OptionsBehavior.AutoUpdateTotalSummary = false;
            this.gridViewPrepared.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            this.gridViewPrepared.OptionsBehavior.ImmediateUpdateRowPosition = false;
            this.gridViewPrepared.OptionsCustomization.AllowFilter = false;
            this.gridViewPrepared.OptionsMenu.EnableColumnMenu = false;
            this.gridViewPrepared.OptionsMenu.EnableFooterMenu = false;
            this.gridViewPrepared.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewPrepared.OptionsSelection.MultiSelect = true;
            this.gridViewPrepared.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewPrepared.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.gridViewPrepared.OptionsView.ShowAutoFilterRow = true;
            this.gridViewPrepared.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
            this.gridViewPrepared.OptionsView.ShowDetailButtons = false;
            this.gridViewPrepared.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridViewPrepared.OptionsView.ShowFooter = true;
            this.gridViewPrepared.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewPrepared.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewPrepared.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewPrepared_ShowGridMenu);
            this.gridViewPrepared.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridViewPrepared_ShowingEditor);
            this.gridViewPrepared.CellValueChanged += new CellValueChangedEventHandler(this.GridViewPreparedCellValueChanged);
            this.gridViewPrepared.CellValueChanging += new CellValueChangedEventHandler(this.gridViewPrepared_CellValueChanging);
            this.gridViewPrepared.CustomColumnSort += new CustomColumnSortEventHandler(this.gridViewPrepared_CustomColumnSort);
            this.gridViewPrepared.KeyDown += gridViewPrepared_KeyDown;
            // 
            // columnProduct
            // 
            this.columnProduct.BoundedDataId = "Product";
            resources.ApplyResources(this.columnProduct, "columnProduct");
            this.columnProduct.ColumnEdit = this.productCompletion;
            this.columnProduct.FieldName = "Product";
            this.columnProduct.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.columnProduct.Name = "columnProduct";
            this.columnProduct.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // productCompletion
            // 
            this.productCompletion.AddIfNotExists = false;
            this.productCompletion.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.productCompletion, "productCompletion");
            this.productCompletion.Buttons.AddRange(
                new EditorButton[]
                {
                    new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("productCompletion.Buttons")))),
                    new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("productCompletion.Buttons1"))), resources.GetString("productCompletion.Buttons2"), ((int)(resources.GetObject("productCompletion.Buttons3"))), ((bool)(resources.GetObject("productCompletion.Buttons4"))), ((bool)(resources.GetObject("productCompletion.Buttons5"))), ((bool)(resources.GetObject("productCompletion.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("productCompletion.Buttons7"))), ((System.Drawing.Image)(resources.GetObject("productCompletion.Buttons8"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("productCompletion.Buttons9"), resources.GetObject("productCompletion.Buttons10"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("productCompletion.Buttons11"))), ((bool)(resources.GetObject("productCompletion.Buttons12"))))
                });
            this.productCompletion.CurrentObject = null;
            this.productCompletion.DataModel = null;
            this.productCompletion.DropDownRows = 13;
            this.productCompletion.ExactNameDeletedITemsShow = true;
            this.productCompletion.FirstColumnWidth = 20;
            this.productCompletion.HotTrackItems = false;
            this.productCompletion.ImmediatePopup = true;
            this.productCompletion.Name = "productCompletion";
            this.productCompletion.ShowAddButton = true;
            this.productCompletion.ShowEditButton = true;
            this.productCompletion.ShowFooter = false;
            this.productCompletion.ShowHeader = false;
            this.productCompletion.ShowPopupShadow = false;
            this.productCompletion.SortColumnIndex = 2;
            this.productCompletion.SortData = true;
            this.productCompletion.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.productCompletion.ValidateOnEnterKey = true;
            this.productCompletion.EditValueChanged += productCompletion_EditValueChanged;
            // 
            // columnAmount
            // 
            this.columnAmount.AppearanceCell.Font = ((System.Drawing.Font)(resources.GetObject("columnAmount.AppearanceCell.Font")));
            this.columnAmount.AppearanceCell.Options.UseFont = true;
            this.columnAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.columnAmount.BoundedDataId = "ProductCount";
            resources.ApplyResources(this.columnAmount, "columnAmount");
            this.columnAmount.ColumnEdit = this.repositoryItemTextEditNumber;
            this.columnAmount.DisplayFormat.FormatString = "n3";
            this.columnAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.columnAmount.FieldName = "Amount";
            this.columnAmount.Name = "columnAmount";
            this.columnAmount.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.columnAmount.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
            this.columnAmount.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.columnAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("columnAmount.Summary"))), resources.GetString("columnAmount.Summary1"), resources.GetString("columnAmount.Summary2"))});
            // 
            // repositoryItemTextEditNumber
            // 
            resources.ApplyResources(this.repositoryItemTextEditNumber, "repositoryItemTextEditNumber");
            this.repositoryItemTextEditNumber.DisplayFormat.FormatString = "n2";
            this.repositoryItemTextEditNumber.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEditNumber.EditFormat.FormatString = "n2";
            this.repositoryItemTextEditNumber.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEditNumber.Mask.EditMask = resources.GetString("repositoryItemTextEditNumber.Mask.EditMask");
            this.repositoryItemTextEditNumber.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemTextEditNumber.Mask.MaskType")));
            this.repositoryItemTextEditNumber.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemTextEditNumber.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemTextEditNumber.Name = "repositoryItemTextEditNumber";
            this.repositoryItemTextEditNumber.ValidateOnEnterKey = true;
            // 
            // columnUnit
            // 
            this.columnUnit.AppearanceCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("columnUnit.AppearanceCell.ForeColor")));
            this.columnUnit.AppearanceCell.Options.UseFont = true;
            this.columnUnit.AppearanceCell.Options.UseForeColor = true;
            this.columnUnit.BoundedDataId = "";
            resources.ApplyResources(this.columnUnit, "columnUnit");
            this.columnUnit.FieldName = "AmountUnit";
            this.columnUnit.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.columnUnit.Name = "columnUnit";
            this.columnUnit.OptionsColumn.AllowEdit = false;
            this.columnUnit.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.columnUnit.OptionsColumn.ReadOnly = true;
            this.columnUnit.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // columnCookingPlaceType
            // 
            this.columnCookingPlaceType.BoundedDataId = null;
            resources.ApplyResources(this.columnCookingPlaceType, "columnCookingPlaceType");
            this.columnCookingPlaceType.FieldName = "CookingPlaceType";
            this.columnCookingPlaceType.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.columnCookingPlaceType.Name = "columnCookingPlaceType";
            this.columnCookingPlaceType.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // columnSession
            // 
            this.columnSession.BoundedDataId = "SessionObj";
            resources.ApplyResources(this.columnSession, "columnSession");
            this.columnSession.ColumnEdit = this.repositoryItemComboBoxEditSession;
            this.columnSession.FieldName = "SessionObj";
            this.columnSession.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.columnSession.Name = "columnSession";
            this.columnSession.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.repositoryItemComboBoxEditSession.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemComboBoxEditSession.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBoxEditSession.Buttons"))))});
            this.repositoryItemComboBoxEditSession.Name = "repositoryItemComboBoxEditSession";
            this.repositoryItemComboBoxEditSession.Sorted = true;
            this.repositoryItemComboBoxEditSession.ValidateOnEnterKey = true;
            // 
            // columnProductId
            // 
            this.columnProductId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.columnProductId.AppearanceHeader.Options.UseTextOptions = true;
            this.columnProductId.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.columnProductId, "columnProductId");
            this.columnProductId.ColumnEdit = this.completionProductNum;
            this.columnProductId.FieldName = "ProductNum";
            this.columnProductId.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.columnProductId.Name = "columnProductId";
            this.columnProductId.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // completionProductNum
            // 
            this.completionProductNum.AddIfNotExists = true;
            this.completionProductNum.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.completionProductNum, "completionProductNum");
            this.completionProductNum.Buttons.AddRange(
                new EditorButton[]
                {
                    new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("completionProductNum.Buttons")))),
                    new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("completionProductNum.Buttons1"))), resources.GetString("completionProductNum.Buttons2"), ((int)(resources.GetObject("completionProductNum.Buttons3"))), ((bool)(resources.GetObject("completionProductNum.Buttons4"))), ((bool)(resources.GetObject("completionProductNum.Buttons5"))), ((bool)(resources.GetObject("completionProductNum.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("completionProductNum.Buttons7"))), ((System.Drawing.Image)(resources.GetObject("completionProductNum.Buttons8"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, resources.GetString("completionProductNum.Buttons9"), resources.GetObject("completionProductNum.Buttons10"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("completionProductNum.Buttons11"))), ((bool)(resources.GetObject("completionProductNum.Buttons12"))))
                });
            this.completionProductNum.CurrentObject = null;
            this.completionProductNum.DataModel = null;
            this.completionProductNum.DropDownRows = 13;
            this.completionProductNum.ExactNameDeletedITemsShow = true;
            this.completionProductNum.FirstColumnWidth = 20;
            this.completionProductNum.HotTrackItems = false;
            this.completionProductNum.ImmediatePopup = true;
            this.completionProductNum.Name = "completionProductNum";
            this.completionProductNum.ShowAddButton = false;
            this.completionProductNum.ShowEditButton = true;
            this.completionProductNum.ShowFooter = false;
            this.completionProductNum.ShowHeader = false;
            this.completionProductNum.ShowPopupShadow = false;
            this.completionProductNum.SortColumnIndex = 2;
            this.completionProductNum.SortData = true;
            this.completionProductNum.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.completionProductNum.ValidateOnEnterKey = true;
            this.completionProductNum.EditValueChanged += completionProductNum_EditValueChanged;
            // 
            // repositoryItemComboBoxEditWorkshop
            // 
            this.repositoryItemComboBoxEditWorkshop.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemComboBoxEditWorkshop.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBoxEditWorkshop.Buttons"))))});
            this.repositoryItemComboBoxEditWorkshop.Name = "repositoryItemComboBoxEditWorkshop";
            this.repositoryItemComboBoxEditWorkshop.Sorted = true;
            this.repositoryItemComboBoxEditWorkshop.ValidateOnEnterKey = true;
            // 
            // repositoryItemColorEdit1
            // 
            resources.ApplyResources(this.repositoryItemColorEdit1, "repositoryItemColorEdit1");
            this.repositoryItemColorEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemColorEdit1.Buttons"))))});
            this.repositoryItemColorEdit1.Name = "repositoryItemColorEdit1";
            // 
            // comboDepartmentTo
            // 
            resources.ApplyResources(this.comboDepartmentTo, "comboDepartmentTo");
            this.comboDepartmentTo.Name = "comboDepartmentTo";
            this.comboDepartmentTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboDepartmentTo.Properties.Buttons"))))});
            this.comboDepartmentTo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboDepartmentTo.EditValueChanged += new System.EventHandler(this.comboDepartmentTo_EditValueChanged);
            // 
            // buttonTransferIngredients
            // 
            resources.ApplyResources(this.buttonTransferIngredients, "buttonTransferIngredients");
            this.buttonTransferIngredients.Name = "buttonTransferIngredients";
            this.buttonTransferIngredients.Click += new System.EventHandler(this.buttonTransferIngredients_Click);
            // 
            // labelIngredientsStoreFrom
            // 
            resources.ApplyResources(this.labelIngredientsStoreFrom, "labelIngredientsStoreFrom");
            this.labelIngredientsStoreFrom.Name = "labelIngredientsStoreFrom";
            // 
            // completionStoreFrom
            // 
            resources.ApplyResources(this.completionStoreFrom, "completionStoreFrom");
            this.completionStoreFrom.EnterMoveNextControl = true;
            this.completionStoreFrom.Name = "completionStoreFrom";
            this.completionStoreFrom.Properties.AddIfNotExists = false;
            this.completionStoreFrom.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.completionStoreFrom.Properties.Buttons.AddRange(
                new EditorButton[]
                {
                    new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("completionStoreFrom.Properties.Buttons")))),
                    new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("completionStoreFrom.Properties.Buttons1"))), resources.GetString("completionStoreFrom.Properties.Buttons2"), ((int)(resources.GetObject("completionStoreFrom.Properties.Buttons3"))), ((bool)(resources.GetObject("completionStoreFrom.Properties.Buttons4"))), ((bool)(resources.GetObject("completionStoreFrom.Properties.Buttons5"))), ((bool)(resources.GetObject("completionStoreFrom.Properties.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("completionStoreFrom.Properties.Buttons7"))), ((System.Drawing.Image)(resources.GetObject("completionStoreFrom.Properties.Buttons8"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, resources.GetString("completionStoreFrom.Properties.Buttons9"), resources.GetObject("completionStoreFrom.Properties.Buttons10"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("completionStoreFrom.Properties.Buttons11"))), ((bool)(resources.GetObject("completionStoreFrom.Properties.Buttons12"))))
                });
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
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // memoComment
            // 
            resources.ApplyResources(this.memoComment, "memoComment");
            this.tableLayoutPanleHeader.SetColumnSpan(this.memoComment, 3);
            this.memoComment.Name = "memoComment";
            this.memoComment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("memoComment.Properties.Buttons"))))});
            this.memoComment.Properties.MaxLength = 255;
            this.memoComment.Properties.ShowIcon = false;
            this.memoComment.EditValueChanged += new System.EventHandler(this.memoComment_EditValueChanged);
            // 
            // btnActions
            // 
            resources.ApplyResources(this.btnActions, "btnActions");
            this.btnActions.Image = ((System.Drawing.Image)(resources.GetObject("btnActions.Image")));
            this.btnActions.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.btnActions.Name = "btnActions";
            this.btnActions.Click += new System.EventHandler(BtnActionsClick);
            // 
            // tableLayoutPanelBottom
            // 
            resources.ApplyResources(this.tableLayoutPanelBottom, "tableLayoutPanelBottom");
            this.tableLayoutPanelBottom.Controls.Add(this.checkEditProcessed, 1, 1);
            this.tableLayoutPanelBottom.Controls.Add(this.refreshOkCancelApplyPanel, 1, 0);
            this.tableLayoutPanelBottom.Name = "tableLayoutPanelBottom";
            // 
            // checkEditProcessed
            // 
            resources.ApplyResources(this.checkEditProcessed, "checkEditProcessed");
            this.checkEditProcessed.Name = "checkEditProcessed";
            this.checkEditProcessed.Properties.Caption = resources.GetString("checkEditProcessed.Properties.Caption");
            // 
            // refreshOkCancelApplyPanel
            // 
            resources.ApplyResources(this.refreshOkCancelApplyPanel, "refreshOkCancelApplyPanel");
            this.refreshOkCancelApplyPanel.Name = "refreshOkCancelApplyPanel";
            this.refreshOkCancelApplyPanel.SetRefreshButtonBold = false;
            // 
            // mnuActions
            // 
            this.mnuActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printToolStripMenuItem,
            this.reportsToolStripMenuItem,
            this.mnuItemExcel,
            this.mnuItemShowTransactions,
            this.mnuItemCookingPlaceTasks,
            this.mnuItemPrintMenuRequest,
            this.menuItemPrintMenuLayout});
            this.mnuActions.Name = "mnuActions";
            resources.ApplyResources(this.mnuActions, "mnuActions");
            this.mnuActions.Opening += new System.ComponentModel.CancelEventHandler(this.mnuActions_Opening);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemPrintPreparedRegister,
            this.mnuItemPrintStationCards,
            this.mnuItemPrintIngredientCards});
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            resources.ApplyResources(this.printToolStripMenuItem, "printToolStripMenuItem");
            // 
            // mnuItemPrintPreparedRegister
            // 
            this.mnuItemPrintPreparedRegister.Name = "mnuItemPrintPreparedRegister";
            resources.ApplyResources(this.mnuItemPrintPreparedRegister, "mnuItemPrintPreparedRegister");
            this.mnuItemPrintPreparedRegister.Click += new System.EventHandler(this.mnuItemPrintPreparedRegister_Click);
            // 
            // mnuItemPrintStationCards
            // 
            this.mnuItemPrintStationCards.Name = "mnuItemPrintStationCards";
            resources.ApplyResources(this.mnuItemPrintStationCards, "mnuItemPrintStationCards");
            this.mnuItemPrintStationCards.Click += new System.EventHandler(this.mnuItemStationCardsPrint_Click);
            // 
            // mnuItemPrintIngredientCards
            // 
            this.mnuItemPrintIngredientCards.Name = "mnuItemPrintIngredientCards";
            resources.ApplyResources(this.mnuItemPrintIngredientCards, "mnuItemPrintIngredientCards");
            this.mnuItemPrintIngredientCards.Click += new System.EventHandler(this.mnuItemIngredientCardsPrint_Click);
            // 
            // reportsToolStripMenuItem
            // 
            this.reportsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemPreparedRegisterReport,
            this.mnuItemStationCardsReport,
            this.mnuItemIngredientCardsReport});
            this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            resources.ApplyResources(this.reportsToolStripMenuItem, "reportsToolStripMenuItem");
            // 
            // mnuItemPreparedRegisterReport
            // 
            this.mnuItemPreparedRegisterReport.Name = "mnuItemPreparedRegisterReport";
            resources.ApplyResources(this.mnuItemPreparedRegisterReport, "mnuItemPreparedRegisterReport");
            this.mnuItemPreparedRegisterReport.Click += new System.EventHandler(this.mnuItemPreparedRegisterReport_Click);
            // 
            // mnuItemStationCardsReport
            // 
            this.mnuItemStationCardsReport.Name = "mnuItemStationCardsReport";
            resources.ApplyResources(this.mnuItemStationCardsReport, "mnuItemStationCardsReport");
            this.mnuItemStationCardsReport.Click += new System.EventHandler(this.mnuItemStationCardsReport_Click);
            // 
            // mnuItemIngredientCardsReport
            // 
            this.mnuItemIngredientCardsReport.Name = "mnuItemIngredientCardsReport";
            resources.ApplyResources(this.mnuItemIngredientCardsReport, "mnuItemIngredientCardsReport");
            this.mnuItemIngredientCardsReport.Click += new System.EventHandler(this.mnuItemIngredientCardsReport_Click);
            // 
            // mnuItemExcel
            // 
            resources.ApplyResources(this.mnuItemExcel, "mnuItemExcel");
            this.mnuItemExcel.Name = "mnuItemExcel";
            this.mnuItemExcel.Click += new System.EventHandler(this.mnuItemExcel_Click);
            // 
            // mnuItemShowTransactions
            // 
            this.mnuItemShowTransactions.Name = "mnuItemShowTransactions";
            resources.ApplyResources(this.mnuItemShowTransactions, "mnuItemShowTransactions");
            this.mnuItemShowTransactions.Click += new System.EventHandler(this.mnuItemShowTransactions_Click);
            // 
            // mnuItemCookingPlaceTasks
            // 
            this.mnuItemCookingPlaceTasks.Name = "mnuItemCookingPlaceTasks";
            resources.ApplyResources(this.mnuItemCookingPlaceTasks, "mnuItemCookingPlaceTasks");
            this.mnuItemCookingPlaceTasks.Click += new System.EventHandler(this.mnuItemCookingPlaceTasks_Click);
            // 
            // mnuItemPrintMenuRequest
            // 
            this.mnuItemPrintMenuRequest.Name = "mnuItemPrintMenuRequest";
            resources.ApplyResources(this.mnuItemPrintMenuRequest, "mnuItemPrintMenuRequest");
            this.mnuItemPrintMenuRequest.Click += new System.EventHandler(this.mnuItemPrintMenuRequest_Click);
            // 
            // menuItemPrintMenuLayout
            // 
            this.menuItemPrintMenuLayout.Name = "menuItemPrintMenuLayout";
            resources.ApplyResources(this.menuItemPrintMenuLayout, "menuItemPrintMenuLayout");
            this.menuItemPrintMenuLayout.Click += new System.EventHandler(this.menuItemPrintMenuLayout_Click);
            // 
            // PreparedRegisterForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelBottom);
            this.Controls.Add(this.gridPrepared);
            this.Controls.Add(this.tableLayoutPanleHeader);
            this.Name = "PreparedRegisterForm";
            this.tableLayoutPanleHeader.ResumeLayout(false);
            this.tableLayoutPanleHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDocumentNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.completionStoreTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPrepared)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPrepared)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productCompletion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxEditSession)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.completionProductNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxEditWorkshop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDepartmentTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.completionStoreFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoComment.Properties)).EndInit();
            this.tableLayoutPanelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditProcessed.Properties)).EndInit();
            this.mnuActions.ResumeLayout(false);
            this.ResumeLayout(false);
            

        }
        
        private TableLayoutPanel tableLayoutPanleHeader;

        // Дата
        private Label labelDate;
        private Common.BrarovoDateEdit dateEditDate;


        private TableLayoutPanel tableLayoutPanelBottom;
        private CheckEdit checkEditProcessed;

        private Common.Controls.BrarovoGrid.BrarovoGrid gridPrepared;
        private Common.Controls.BrarovoGrid.BrarovoGridView gridViewPrepared;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditNumber;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxEditSession;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxEditWorkshop;
        private GridColumn columnProductId;
        private BrarovoGridColumn columnCookingPlaceType;
        private BrarovoGridSearchControl gridSearchControl;
        private DevExpress.XtraEditors.SimpleButton buttonTransferIngredients;

        private Common.BrarovoRefreshOkCancelApplyPanel refreshOkCancelApplyPanel;
        private Label labelIngredientsStoreFrom;
        private Label labelIngredientsStoreTo;
        protected Framework.UI.Common.BrarovoTextEdit textDocumentNumber;
        private Label labelDocumentNumber;
        private ComboBoxEdit comboDepartmentTo;
        private Label labelStoreTo;
        private BrarovoCompletion completionStoreTo;
        //store from
        private BrarovoCompletion completionStoreFrom;
        private Common.RepositoryItemBrarovoCompletion completionProductNum;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit repositoryItemColorEdit1;
        private Label label1;
        private MemoExEdit memoComment;
        private SimpleButton btnActions;
        private Common.RepositoryItemBrarovoCompletion productCompletion;
        private ContextMenuStrip mnuActions;
        private ToolStripMenuItem printToolStripMenuItem;
        private ToolStripMenuItem reportsToolStripMenuItem;
        private ToolStripMenuItem mnuItemPrintPreparedRegister;
        private ToolStripMenuItem mnuItemPrintStationCards;
        private ToolStripMenuItem mnuItemPrintIngredientCards;
        private ToolStripMenuItem mnuItemPreparedRegisterReport;
        private ToolStripMenuItem mnuItemStationCardsReport;
        private ToolStripMenuItem mnuItemIngredientCardsReport;
        private ToolStripMenuItem mnuItemExcel;
        private ToolStripMenuItem mnuItemCookingPlaceTasks;
        private BrarovoGridColumn columnProduct;
        private BrarovoGridColumn columnSession;
        private BrarovoGridColumn columnAmount;
        private BrarovoGridColumn columnUnit;
        private ToolStripMenuItem mnuItemPrintMenuRequest;
        private ToolStripMenuItem mnuItemShowTransactions;
        private ToolStripMenuItem menuItemPrintMenuLayout;
    }
}
