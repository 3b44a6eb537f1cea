namespace Brarovo.UI
{
    partial class StoreReplenishmentsDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StoreReplenishmentsDialog));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.completionSupplier = new Brarovo.UI.Common.BrarovoCompletion();
            this.treeListNomenclature = new DevExpress.XtraTreeList.TreeList();
            this.columnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.columnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.columnCategory = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.labelNomenclature = new DevExpress.XtraEditors.LabelControl();
            this.comboNomenclatureFilter = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkedListBoxCategories = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.labelSupplier = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.checkRoundUpResults = new DevExpress.XtraEditors.CheckEdit();
            this.checkExcludeZeroAmounts = new DevExpress.XtraEditors.CheckEdit();
            this.nomenclatureTreeSearch = new Brarovo.UI.Common.BrarovoSearchControl();
            this.layoutAverageCalcParams = new System.Windows.Forms.TableLayoutPanel();
            this.checkEditConsiderStoreRemains = new DevExpress.XtraEditors.CheckEdit();
            this.labelCalculationPeriod = new DevExpress.XtraEditors.LabelControl();
            this.spinEditEstimatedDays = new DevExpress.XtraEditors.SpinEdit();
            this.checkIncludeBanquetOrders = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditDeliveryDays = new DevExpress.XtraEditors.SpinEdit();
            this.labelEstimatedDays = new DevExpress.XtraEditors.LabelControl();
            this.labelDeliveryDays = new DevExpress.XtraEditors.LabelControl();
            this.periodControlCalculationPeriod = new Brarovo.UI.Common.PeriodControl();
            this.checkSplitOrders = new DevExpress.XtraEditors.CheckEdit();
            this.comboAlgorithmType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelAlgorithmType = new DevExpress.XtraEditors.LabelControl();
            this.storeSelectionControl = new Brarovo.UI.StoreSelectionControl();
            this.labelCategories = new DevExpress.XtraEditors.LabelControl();
            this.buttonOk = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.completionSupplier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListNomenclature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboNomenclatureFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxCategories)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkRoundUpResults.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkExcludeZeroAmounts.Properties)).BeginInit();
            this.layoutAverageCalcParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditConsiderStoreRemains.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditEstimatedDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIncludeBanquetOrders.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDeliveryDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSplitOrders.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboAlgorithmType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // completionSupplier
            // 
            resources.ApplyResources(this.completionSupplier, "completionSupplier");
            this.completionSupplier.EnterMoveNextControl = true;
            this.completionSupplier.Name = "completionSupplier";
            this.completionSupplier.Properties.AddIfNotExists = false;
            this.completionSupplier.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.completionSupplier.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("completionSupplier.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("completionSupplier.Properties.Buttons1"))), resources.GetString("completionSupplier.Properties.Buttons2"), ((int)(resources.GetObject("completionSupplier.Properties.Buttons3"))), ((bool)(resources.GetObject("completionSupplier.Properties.Buttons4"))), ((bool)(resources.GetObject("completionSupplier.Properties.Buttons5"))), ((bool)(resources.GetObject("completionSupplier.Properties.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("completionSupplier.Properties.Buttons7"))), ((System.Drawing.Image)(resources.GetObject("completionSupplier.Properties.Buttons8"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("completionSupplier.Properties.Buttons9"), ((object)(resources.GetObject("completionSupplier.Properties.Buttons10"))), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("completionSupplier.Properties.Buttons11"))), ((bool)(resources.GetObject("completionSupplier.Properties.Buttons12"))))});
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
            this.completionSupplier.EditValueChanged += new System.EventHandler(this.completionSupplier_EditValueChanged);
            // 
            // treeListNomenclature
            // 
            this.treeListNomenclature.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.columnName,
            this.columnType,
            this.columnCategory});
            this.tableLayoutPanel.SetColumnSpan(this.treeListNomenclature, 2);
            this.treeListNomenclature.KeyFieldName = "Id";
            resources.ApplyResources(this.treeListNomenclature, "treeListNomenclature");
            this.treeListNomenclature.Name = "treeListNomenclature";
            this.treeListNomenclature.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this.treeListNomenclature.OptionsFind.FindMode = DevExpress.XtraTreeList.FindMode.Always;
            this.treeListNomenclature.OptionsFind.ShowCloseButton = false;
            this.treeListNomenclature.OptionsFind.ShowFindButton = false;
            this.treeListNomenclature.OptionsView.ShowCheckBoxes = true;
            this.treeListNomenclature.OptionsView.ShowIndicator = false;
            this.treeListNomenclature.ParentFieldName = "ParentId";
            // 
            // columnName
            // 
            resources.ApplyResources(this.columnName, "columnName");
            this.columnName.FieldName = "Name";
            this.columnName.Name = "columnName";
            this.columnName.OptionsColumn.AllowEdit = false;
            this.columnName.OptionsColumn.AllowFocus = false;
            this.columnName.OptionsColumn.AllowMove = false;
            // 
            // columnType
            // 
            resources.ApplyResources(this.columnType, "columnType");
            this.columnType.FieldName = "TypeText";
            this.columnType.Name = "columnType";
            this.columnType.OptionsColumn.AllowEdit = false;
            this.columnType.OptionsColumn.AllowFocus = false;
            this.columnType.OptionsColumn.AllowMove = false;
            // 
            // columnCategory
            // 
            resources.ApplyResources(this.columnCategory, "columnCategory");
            this.columnCategory.FieldName = "CategoryName";
            this.columnCategory.Name = "columnCategory";
            this.columnCategory.OptionsColumn.AllowEdit = false;
            this.columnCategory.OptionsColumn.AllowFocus = false;
            this.columnCategory.OptionsColumn.AllowMove = false;
            // 
            // labelNomenclature
            // 
            resources.ApplyResources(this.labelNomenclature, "labelNomenclature");
            this.labelNomenclature.Name = "labelNomenclature";
            // 
            // comboNomenclatureFilter
            // 
            resources.ApplyResources(this.comboNomenclatureFilter, "comboNomenclatureFilter");
            this.comboNomenclatureFilter.Name = "comboNomenclatureFilter";
            this.comboNomenclatureFilter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboNomenclatureFilter.Properties.Buttons"))))});
            this.comboNomenclatureFilter.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboNomenclatureFilter.EditValueChanged += new System.EventHandler(this.comboNomenclatureFilter_EditValueChanged);
            // 
            // checkedListBoxCategories
            // 
            this.checkedListBoxCategories.CheckOnClick = true;
            resources.ApplyResources(this.checkedListBoxCategories, "checkedListBoxCategories");
            this.checkedListBoxCategories.Name = "checkedListBoxCategories";
            this.checkedListBoxCategories.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxCategories_ItemCheck);
            // 
            // labelSupplier
            // 
            resources.ApplyResources(this.labelSupplier, "labelSupplier");
            this.labelSupplier.Name = "labelSupplier";
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.checkRoundUpResults, 0, 9);
            this.tableLayoutPanel.Controls.Add(this.checkExcludeZeroAmounts, 0, 8);
            this.tableLayoutPanel.Controls.Add(this.nomenclatureTreeSearch, 3, 3);
            this.tableLayoutPanel.Controls.Add(this.layoutAverageCalcParams, 3, 6);
            this.tableLayoutPanel.Controls.Add(this.checkSplitOrders, 3, 1);
            this.tableLayoutPanel.Controls.Add(this.comboAlgorithmType, 1, 6);
            this.tableLayoutPanel.Controls.Add(this.labelAlgorithmType, 0, 6);
            this.tableLayoutPanel.Controls.Add(this.storeSelectionControl, 3, 0);
            this.tableLayoutPanel.Controls.Add(this.labelCategories, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.labelSupplier, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.checkedListBoxCategories, 1, 4);
            this.tableLayoutPanel.Controls.Add(this.completionSupplier, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.comboNomenclatureFilter, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.labelNomenclature, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.treeListNomenclature, 3, 4);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // checkRoundUpResults
            // 
            this.tableLayoutPanel.SetColumnSpan(this.checkRoundUpResults, 2);
            resources.ApplyResources(this.checkRoundUpResults, "checkRoundUpResults");
            this.checkRoundUpResults.Name = "checkRoundUpResults";
            this.checkRoundUpResults.Properties.AutoWidth = true;
            this.checkRoundUpResults.Properties.Caption = resources.GetString("checkRoundUpResults.Properties.Caption");
            // 
            // checkExcludeZeroAmounts
            // 
            this.tableLayoutPanel.SetColumnSpan(this.checkExcludeZeroAmounts, 4);
            resources.ApplyResources(this.checkExcludeZeroAmounts, "checkExcludeZeroAmounts");
            this.checkExcludeZeroAmounts.Name = "checkExcludeZeroAmounts";
            this.checkExcludeZeroAmounts.Properties.AutoWidth = true;
            this.checkExcludeZeroAmounts.Properties.Caption = resources.GetString("checkExcludeZeroAmounts.Properties.Caption");
            // 
            // nomenclatureTreeSearch
            // 
            this.tableLayoutPanel.SetColumnSpan(this.nomenclatureTreeSearch, 2);
            resources.ApplyResources(this.nomenclatureTreeSearch, "nomenclatureTreeSearch");
            this.nomenclatureTreeSearch.Name = "nomenclatureTreeSearch";
            // 
            // layoutAverageCalcParams
            // 
            resources.ApplyResources(this.layoutAverageCalcParams, "layoutAverageCalcParams");
            this.tableLayoutPanel.SetColumnSpan(this.layoutAverageCalcParams, 2);
            this.layoutAverageCalcParams.Controls.Add(this.checkEditConsiderStoreRemains, 0, 4);
            this.layoutAverageCalcParams.Controls.Add(this.labelCalculationPeriod, 0, 0);
            this.layoutAverageCalcParams.Controls.Add(this.spinEditEstimatedDays, 1, 2);
            this.layoutAverageCalcParams.Controls.Add(this.checkIncludeBanquetOrders, 0, 3);
            this.layoutAverageCalcParams.Controls.Add(this.spinEditDeliveryDays, 1, 1);
            this.layoutAverageCalcParams.Controls.Add(this.labelEstimatedDays, 0, 2);
            this.layoutAverageCalcParams.Controls.Add(this.labelDeliveryDays, 0, 1);
            this.layoutAverageCalcParams.Controls.Add(this.periodControlCalculationPeriod, 1, 0);
            this.layoutAverageCalcParams.Name = "layoutAverageCalcParams";
            this.tableLayoutPanel.SetRowSpan(this.layoutAverageCalcParams, 2);
            // 
            // checkEditConsiderStoreRemains
            // 
            this.layoutAverageCalcParams.SetColumnSpan(this.checkEditConsiderStoreRemains, 2);
            resources.ApplyResources(this.checkEditConsiderStoreRemains, "checkEditConsiderStoreRemains");
            this.checkEditConsiderStoreRemains.Name = "checkEditConsiderStoreRemains";
            this.checkEditConsiderStoreRemains.Properties.AutoWidth = true;
            this.checkEditConsiderStoreRemains.Properties.Caption = resources.GetString("checkEditConsiderStoreRemains.Properties.Caption");
            // 
            // labelCalculationPeriod
            // 
            resources.ApplyResources(this.labelCalculationPeriod, "labelCalculationPeriod");
            this.labelCalculationPeriod.Name = "labelCalculationPeriod";
            // 
            // spinEditEstimatedDays
            // 
            resources.ApplyResources(this.spinEditEstimatedDays, "spinEditEstimatedDays");
            this.spinEditEstimatedDays.Name = "spinEditEstimatedDays";
            this.spinEditEstimatedDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spinEditEstimatedDays.Properties.Buttons"))))});
            this.spinEditEstimatedDays.Properties.IsFloatValue = false;
            this.spinEditEstimatedDays.Properties.Mask.EditMask = resources.GetString("spinEditEstimatedDays.Properties.Mask.EditMask");
            // 
            // checkIncludeBanquetOrders
            // 
            this.layoutAverageCalcParams.SetColumnSpan(this.checkIncludeBanquetOrders, 2);
            resources.ApplyResources(this.checkIncludeBanquetOrders, "checkIncludeBanquetOrders");
            this.checkIncludeBanquetOrders.Name = "checkIncludeBanquetOrders";
            this.checkIncludeBanquetOrders.Properties.AutoWidth = true;
            this.checkIncludeBanquetOrders.Properties.Caption = resources.GetString("checkIncludeBanquetOrders.Properties.Caption");
            // 
            // spinEditDeliveryDays
            // 
            resources.ApplyResources(this.spinEditDeliveryDays, "spinEditDeliveryDays");
            this.spinEditDeliveryDays.Name = "spinEditDeliveryDays";
            this.spinEditDeliveryDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spinEditDeliveryDays.Properties.Buttons"))))});
            this.spinEditDeliveryDays.Properties.IsFloatValue = false;
            this.spinEditDeliveryDays.Properties.Mask.EditMask = resources.GetString("spinEditDeliveryDays.Properties.Mask.EditMask");
            // 
            // labelEstimatedDays
            // 
            resources.ApplyResources(this.labelEstimatedDays, "labelEstimatedDays");
            this.labelEstimatedDays.Name = "labelEstimatedDays";
            // 
            // labelDeliveryDays
            // 
            resources.ApplyResources(this.labelDeliveryDays, "labelDeliveryDays");
            this.labelDeliveryDays.Name = "labelDeliveryDays";
            // 
            // periodControlCalculationPeriod
            // 
            this.periodControlCalculationPeriod.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("periodControlCalculationPeriod.Appearance.BackColor")));
            this.periodControlCalculationPeriod.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.periodControlCalculationPeriod, "periodControlCalculationPeriod");
            this.periodControlCalculationPeriod.CurrentPeriodOnly = false;
            this.periodControlCalculationPeriod.CustomPeriodsVisible = false;
            this.periodControlCalculationPeriod.DateFrom = new System.DateTime(2014, 3, 31, 0, 0, 0, 0);
            this.periodControlCalculationPeriod.DateFromEnabled = true;
            this.periodControlCalculationPeriod.DateFromMaxValue = new System.DateTime(2300, 1, 1, 0, 0, 0, 0);
            this.periodControlCalculationPeriod.DateFromMinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.periodControlCalculationPeriod.DateTo = new System.DateTime(2014, 3, 31, 0, 0, 0, 0);
            this.periodControlCalculationPeriod.DateToEnabled = true;
            this.periodControlCalculationPeriod.DateToMaxValue = new System.DateTime(2300, 1, 1, 0, 0, 0, 0);
            this.periodControlCalculationPeriod.DateToMinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.periodControlCalculationPeriod.Name = "periodControlCalculationPeriod";
            this.periodControlCalculationPeriod.PeriodLabelVisible = false;
            this.periodControlCalculationPeriod.ShowCurrentPeriod = false;
            this.periodControlCalculationPeriod.ShowTime = false;
            this.periodControlCalculationPeriod.VerticalLayout = false;
            // 
            // checkSplitOrders
            // 
            this.tableLayoutPanel.SetColumnSpan(this.checkSplitOrders, 2);
            resources.ApplyResources(this.checkSplitOrders, "checkSplitOrders");
            this.checkSplitOrders.Name = "checkSplitOrders";
            this.checkSplitOrders.Properties.AutoWidth = true;
            this.checkSplitOrders.Properties.Caption = resources.GetString("checkSplitOrders.Properties.Caption");
            // 
            // comboAlgorithmType
            // 
            resources.ApplyResources(this.comboAlgorithmType, "comboAlgorithmType");
            this.comboAlgorithmType.Name = "comboAlgorithmType";
            this.comboAlgorithmType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboAlgorithmType.Properties.Buttons"))))});
            this.comboAlgorithmType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboAlgorithmType.EditValueChanged += new System.EventHandler(this.comboAlgorithmType_EditValueChanged);
            // 
            // labelAlgorithmType
            // 
            resources.ApplyResources(this.labelAlgorithmType, "labelAlgorithmType");
            this.labelAlgorithmType.Name = "labelAlgorithmType";
            // 
            // storeSelectionControl
            // 
            this.storeSelectionControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("storeSelectionControl.Appearance.BackColor")));
            this.storeSelectionControl.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.storeSelectionControl, "storeSelectionControl");
            this.storeSelectionControl.IsNeedSelectAll = false;
            this.storeSelectionControl.Name = "storeSelectionControl";
            this.storeSelectionControl.NeedCheckAll = false;
            this.storeSelectionControl.Changed += new System.EventHandler(this.storeSelectionControl_Changed);
            // 
            // labelCategories
            // 
            resources.ApplyResources(this.labelCategories, "labelCategories");
            this.labelCategories.Name = "labelCategories";
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // StoreReplenishmentsDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.buttonOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.tableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StoreReplenishmentsDialog";
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.StoreReplenishmentDialog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.completionSupplier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListNomenclature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboNomenclatureFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxCategories)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkRoundUpResults.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkExcludeZeroAmounts.Properties)).EndInit();
            this.layoutAverageCalcParams.ResumeLayout(false);
            this.layoutAverageCalcParams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditConsiderStoreRemains.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditEstimatedDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIncludeBanquetOrders.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDeliveryDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSplitOrders.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboAlgorithmType.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected Common.BrarovoCompletion completionSupplier;
        private DevExpress.XtraTreeList.TreeList treeListNomenclature;
        private DevExpress.XtraTreeList.Columns.TreeListColumn columnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn columnType;
        private DevExpress.XtraEditors.LabelControl labelNomenclature;
        private DevExpress.XtraEditors.ComboBoxEdit comboNomenclatureFilter;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxCategories;
        private DevExpress.XtraTreeList.Columns.TreeListColumn columnCategory;
        private DevExpress.XtraEditors.LabelControl labelSupplier;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private DevExpress.XtraEditors.CheckEdit checkSplitOrders;
        private DevExpress.XtraEditors.LabelControl labelCategories;
        private StoreSelectionControl storeSelectionControl;
        private DevExpress.XtraEditors.LabelControl labelAlgorithmType;
        private DevExpress.XtraEditors.ComboBoxEdit comboAlgorithmType;
        private DevExpress.XtraEditors.LabelControl labelDeliveryDays;
        private Common.PeriodControl periodControlCalculationPeriod;
        private System.Windows.Forms.TableLayoutPanel layoutAverageCalcParams;
        private DevExpress.XtraEditors.CheckEdit checkIncludeBanquetOrders;
        private DevExpress.XtraEditors.LabelControl labelEstimatedDays;
        private DevExpress.XtraEditors.SpinEdit spinEditEstimatedDays;
        private DevExpress.XtraEditors.SpinEdit spinEditDeliveryDays;
        private DevExpress.XtraEditors.LabelControl labelCalculationPeriod;
        private DevExpress.XtraEditors.SimpleButton buttonOk;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private Common.BrarovoSearchControl nomenclatureTreeSearch;
        private DevExpress.XtraEditors.CheckEdit checkExcludeZeroAmounts;
        private DevExpress.XtraEditors.CheckEdit checkRoundUpResults;
        private DevExpress.XtraEditors.CheckEdit checkEditConsiderStoreRemains;
    }
}
