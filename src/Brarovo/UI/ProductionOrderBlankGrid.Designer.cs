using DevExpress.XtraGrid.Views.Grid;
using Brarovo.UI.Common.Controls.BrarovoGrid;

namespace Brarovo.UI
{
    partial class ProductionOrderBlankGrid
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid gridControl;
        private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridView gridView;
        private DevExpress.XtraEditors.LabelControl labelSearch;
        private Brarovo.Framework.UI.Common.ActiveButton buttonRefresh;
        private DevExpress.XtraGrid.Columns.GridColumn columnDateStart;
        private DevExpress.XtraGrid.Columns.GridColumn columnDateEnd;
        private DevExpress.XtraGrid.Columns.GridColumn columnUserChanged;
        private DevExpress.XtraGrid.Columns.GridColumn columnDataChanged;
        private DevExpress.XtraGrid.Columns.GridColumn columnComment;
        private DevExpress.XtraEditors.SimpleButton buttonCreate;
        private DevExpress.XtraEditors.SimpleButton buttonCopy;
        private DevExpress.XtraEditors.ComboBoxEdit comboExecutor;
        private DevExpress.XtraEditors.SimpleButton buttonEdit;
        private DevExpress.XtraEditors.SimpleButton buttonDelete;
        private DevExpress.XtraGrid.Columns.GridColumn columnExecutor;
        private BrarovoGridColumn columnDeleted;
        private DevExpress.XtraEditors.CheckEdit chkShowDeleted;
        private BrarovoGridColumn columnName;
        private DevExpress.XtraEditors.LabelControl labelBoldTextMeaning;
        private Brarovo.UI.Common.ExcelExportControl excelExportControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelHeader1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelHeader2;
        private DevExpress.XtraEditors.LabelControl labelRegularTextMeaning;  
        #region Component Designer generated code

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductionOrderBlankGrid));
            Brarovo.UI.Common.Controls.BrarovoGrid.DefaultMenuItemsFactory defaultMenuItemsFactory = new Brarovo.UI.Common.Controls.BrarovoGrid.DefaultMenuItemsFactory();
            this.columnDateStart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnDateEnd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnUserChanged = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnDataChanged = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnComment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid();
            this.gridView = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridView();
            this.columnExecutor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnName = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.columnDeleted = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.labelSearch = new DevExpress.XtraEditors.LabelControl();
            this.comboExecutor = new DevExpress.XtraEditors.ComboBoxEdit();
            this.buttonDelete = new DevExpress.XtraEditors.SimpleButton();
            this.buttonEdit = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCreate = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.buttonRefresh = new Brarovo.Framework.UI.Common.ActiveButton();
            this.chkShowDeleted = new DevExpress.XtraEditors.CheckEdit();
            this.labelBoldTextMeaning = new DevExpress.XtraEditors.LabelControl();
            this.excelExportControl1 = new Brarovo.UI.Common.ExcelExportControl();
            this.tableLayoutPanelHeader1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelHeader2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.labelRegularTextMeaning = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboExecutor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowDeleted.Properties)).BeginInit();
            this.tableLayoutPanelHeader1.SuspendLayout();
            this.tableLayoutPanelHeader2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // columnDateStart
            // 
            resources.ApplyResources(this.columnDateStart, "columnDateStart");
            this.columnDateStart.DisplayFormat.FormatString = "d";
            this.columnDateStart.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.columnDateStart.FieldName = "DateStart";
            this.columnDateStart.MinWidth = 80;
            this.columnDateStart.Name = "columnDateStart";
            this.columnDateStart.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.columnDateStart.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.columnDateStart.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.columnDateStart.OptionsFilter.AllowAutoFilter = false;
            this.columnDateStart.OptionsFilter.AllowFilter = false;
            this.columnDateStart.OptionsFilter.ImmediateUpdateAutoFilter = false;
            // 
            // columnDateEnd
            // 
            resources.ApplyResources(this.columnDateEnd, "columnDateEnd");
            this.columnDateEnd.DisplayFormat.FormatString = "d";
            this.columnDateEnd.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.columnDateEnd.FieldName = "DateEnd";
            this.columnDateEnd.MinWidth = 80;
            this.columnDateEnd.Name = "columnDateEnd";
            this.columnDateEnd.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.columnDateEnd.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.columnDateEnd.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.columnDateEnd.OptionsFilter.AllowAutoFilter = false;
            this.columnDateEnd.OptionsFilter.AllowFilter = false;
            this.columnDateEnd.OptionsFilter.ImmediateUpdateAutoFilter = false;
            // 
            // columnUserChanged
            // 
            resources.ApplyResources(this.columnUserChanged, "columnUserChanged");
            this.columnUserChanged.DisplayFormat.FormatString = "dd.MM.yyyy HH:ss";
            this.columnUserChanged.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.columnUserChanged.FieldName = "UserChanged";
            this.columnUserChanged.MinWidth = 80;
            this.columnUserChanged.Name = "columnUserChanged";
            this.columnUserChanged.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.columnUserChanged.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.columnUserChanged.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.columnUserChanged.OptionsFilter.AllowAutoFilter = false;
            this.columnUserChanged.OptionsFilter.AllowFilter = false;
            this.columnUserChanged.OptionsFilter.ImmediateUpdateAutoFilter = false;
            // 
            // columnDataChanged
            // 
            resources.ApplyResources(this.columnDataChanged, "columnDataChanged");
            this.columnDataChanged.DisplayFormat.FormatString = "G";
            this.columnDataChanged.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.columnDataChanged.FieldName = "DateChanged";
            this.columnDataChanged.Name = "columnDataChanged";
            this.columnDataChanged.OptionsColumn.AllowEdit = false;
            this.columnDataChanged.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.columnDataChanged.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.columnDataChanged.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.columnDataChanged.OptionsFilter.AllowAutoFilter = false;
            this.columnDataChanged.OptionsFilter.AllowFilter = false;
            this.columnDataChanged.OptionsFilter.ImmediateUpdateAutoFilter = false;
            // 
            // columnComment
            // 
            resources.ApplyResources(this.columnComment, "columnComment");
            this.columnComment.FieldName = "Comment";
            this.columnComment.MinWidth = 80;
            this.columnComment.Name = "columnComment";
            this.columnComment.OptionsColumn.AllowEdit = false;
            this.columnComment.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.columnComment.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.columnComment.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.columnComment.OptionsFilter.AllowAutoFilter = false;
            this.columnComment.OptionsFilter.AllowFilter = false;
            this.columnComment.OptionsFilter.ImmediateUpdateAutoFilter = false;
            // 
            // gridControl
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.gridControl, 6);
            this.gridControl.ColumnsRemovingAvailable = true;
            resources.ApplyResources(this.gridControl, "gridControl");
            // 
            // gridControl.EmbeddedNavigator
            // 
            this.gridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl.EmbeddedNavigator.Anchor")));
            this.gridControl.MainView = this.gridView;
            this.gridControl.MenuItemsFactory = defaultMenuItemsFactory;
            this.gridControl.Name = "gridControl";
            this.gridControl.RestoreLayout = true;
            this.gridControl.SaveLayout = false;
            this.gridControl.ShowAddMenuItem = false;
            this.gridControl.ShowClipboardMenu = false;
            this.gridControl.ShowContextMenu = false;
            this.gridControl.ShowDeleteMenuItem = false;
            this.gridControl.ShowEditMenuItem = false;
            this.gridControl.UseMultyColumnSortHelper = false;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            this.gridControl.DoubleClick += new System.EventHandler(this.gridBlanks_DoubleClick);
            // 
            // gridView
            // 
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
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.columnExecutor,
            this.columnName,
            this.columnDateStart,
            this.columnDateEnd,
            this.columnUserChanged,
            this.columnDataChanged,
            this.columnComment,
            this.columnDeleted});
            this.gridView.ExcelExportGridHeader = null;
            this.gridView.GridControl = this.gridControl;
            resources.ApplyResources(this.gridView, "gridView");
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView.OptionsFind.AlwaysVisible = true;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsMenu.EnableFooterMenu = false;
            this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView.OptionsView.EnableAppearanceOddRow = true;
            this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.ShowAlways;
            this.gridView.FocusedDataRecordChanged += new System.EventHandler<Brarovo.UI.Common.Controls.BrarovoGrid.FocusedDataRecordChangedEventArgs>(this.gridBlanksView_FocusedDataRecordChanged);
            this.gridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewBlanks_CustomDrawCell);
            this.gridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridBlanksView_RowCellStyle);
            this.gridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
            this.gridView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridView_KeyUp);
            // 
            // columnExecutor
            // 
            resources.ApplyResources(this.columnExecutor, "columnExecutor");
            this.columnExecutor.FieldName = "Executor";
            this.columnExecutor.MinWidth = 100;
            this.columnExecutor.Name = "columnExecutor";
            this.columnExecutor.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.columnExecutor.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.columnExecutor.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.columnExecutor.OptionsFilter.AllowFilter = false;
            this.columnExecutor.OptionsFilter.ImmediateUpdateAutoFilter = false;
            // 
            // columnName
            // 
            this.columnName.BoundedDataId = null;
            resources.ApplyResources(this.columnName, "columnName");
            this.columnName.FieldName = "BlankName";
            this.columnName.Name = "columnName";
            this.columnName.OptionsColumn.AllowFocus = false;
            this.columnName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.columnName.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.columnName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.columnName.OptionsFilter.AllowAutoFilter = false;
            this.columnName.OptionsFilter.AllowFilter = false;
            this.columnName.OptionsFilter.ImmediateUpdateAutoFilter = false;
            // 
            // columnDeleted
            // 
            this.columnDeleted.BoundedDataId = null;
            resources.ApplyResources(this.columnDeleted, "columnDeleted");
            this.columnDeleted.FieldName = "Deleted";
            this.columnDeleted.Name = "columnDeleted";
            // 
            // labelSearch
            // 
            resources.ApplyResources(this.labelSearch, "labelSearch");
            this.labelSearch.Name = "labelSearch";
            // 
            // comboExecutor
            // 
            resources.ApplyResources(this.comboExecutor, "comboExecutor");
            this.comboExecutor.Name = "comboExecutor";
            this.comboExecutor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboExecutor.Properties.Buttons"))))});
            this.comboExecutor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboExecutor.EditValueChanged += new System.EventHandler(this.comboDepartment_EditValueChanged);
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonEdit
            // 
            resources.ApplyResources(this.buttonEdit, "buttonEdit");
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonCreate
            // 
            resources.ApplyResources(this.buttonCreate, "buttonCreate");
            this.buttonCreate.Name = "buttonCreate";
            this.buttonCreate.Click += new System.EventHandler(this.buttonCreate_Click);
            // 
            // buttonCopy
            // 
            resources.ApplyResources(this.buttonCopy, "buttonCopy");
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // buttonRefresh
            // 
            resources.ApplyResources(this.buttonRefresh, "buttonRefresh");
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.SubscribedControls = new Brarovo.Framework.UI.Common.ActiveButton.SubscribedControlWrap[0];
            this.buttonRefresh.Type = Brarovo.Framework.UI.Common.ActiveButtonType.Refresh;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // chkShowDeleted
            // 
            resources.ApplyResources(this.chkShowDeleted, "chkShowDeleted");
            this.chkShowDeleted.Name = "chkShowDeleted";
            // 
            // chkShowDeleted.Properties
            // 
            this.chkShowDeleted.Properties.Caption = resources.GetString("chkShowDeleted.Properties.Caption");
            this.chkShowDeleted.CheckedChanged += new System.EventHandler(this.chkShowDeleted_CheckedChanged);
            // 
            // labelBoldTextMeaning
            // 
            this.labelBoldTextMeaning.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelBoldTextMeaning.Appearance.Font")));
            this.labelBoldTextMeaning.Appearance.Options.UseFont = true;
            this.tableLayoutPanel4.SetColumnSpan(this.labelBoldTextMeaning, 3);
            resources.ApplyResources(this.labelBoldTextMeaning, "labelBoldTextMeaning");
            this.labelBoldTextMeaning.Name = "labelBoldTextMeaning";
            // 
            // excelExportControl1
            // 
            resources.ApplyResources(this.excelExportControl1, "excelExportControl1");
            this.excelExportControl1.DataSource = this.gridControl;
            this.excelExportControl1.Name = "excelExportControl1";
            // 
            // tableLayoutPanelHeader1
            // 
            resources.ApplyResources(this.tableLayoutPanelHeader1, "tableLayoutPanelHeader1");
            this.tableLayoutPanelHeader1.Controls.Add(this.buttonCopy, 0, 0);
            this.tableLayoutPanelHeader1.Controls.Add(this.buttonCreate, 0, 0);
            this.tableLayoutPanelHeader1.Controls.Add(this.buttonEdit, 2, 0);
            this.tableLayoutPanelHeader1.Controls.Add(this.buttonRefresh, 5, 0);
            this.tableLayoutPanelHeader1.Controls.Add(this.buttonDelete, 3, 0);
            this.tableLayoutPanelHeader1.Name = "tableLayoutPanelHeader1";
            // 
            // tableLayoutPanelHeader2
            // 
            resources.ApplyResources(this.tableLayoutPanelHeader2, "tableLayoutPanelHeader2");
            this.tableLayoutPanelHeader2.Controls.Add(this.labelSearch, 0, 0);
            this.tableLayoutPanelHeader2.Controls.Add(this.comboExecutor, 1, 0);
            this.tableLayoutPanelHeader2.Controls.Add(this.chkShowDeleted, 2, 0);
            this.tableLayoutPanelHeader2.Controls.Add(this.excelExportControl1, 4, 0);
            this.tableLayoutPanelHeader2.Name = "tableLayoutPanelHeader2";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.labelRegularTextMeaning, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.labelBoldTextMeaning, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.gridControl, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanelHeader2, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanelHeader1, 0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // labelRegularTextMeaning
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.labelRegularTextMeaning, 3);
            resources.ApplyResources(this.labelRegularTextMeaning, "labelRegularTextMeaning");
            this.labelRegularTextMeaning.Name = "labelRegularTextMeaning";
            // 
            // ProductionOrderBlankGrid
            // 
            this.Controls.Add(this.tableLayoutPanel4);
            this.Name = "ProductionOrderBlankGrid";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboExecutor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowDeleted.Properties)).EndInit();
            this.tableLayoutPanelHeader1.ResumeLayout(false);
            this.tableLayoutPanelHeader2.ResumeLayout(false);
            this.tableLayoutPanelHeader2.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
