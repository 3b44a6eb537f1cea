using DevExpress.XtraEditors;

namespace Brarovo.UI
{
    internal partial class ConfirmReplenishmentContainerSourceDialog
    {
        #region Service

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Initialization

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfirmReplenishmentContainerSourceDialog));
            this.gridProducts = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid();
            this.gridViewProducts = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridView();
            this.columnProduct = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.columnContainerSelectedByUser = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.columnContainerAvailableInPriceList = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.columnSupplier = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            this.buttonUseSelectedByUser = new DevExpress.XtraEditors.SimpleButton();
            this.buttonUseAvailableInPriceList = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();

            ((System.ComponentModel.ISupportInitialize)(this.gridProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewProducts)).BeginInit();
            this.SuspendLayout();
            // 
            // gridProducts
            // 
            this.gridProducts.ColumnsRemovingAvailable = true;
            this.gridProducts.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.gridProducts, "gridProducts");
            this.gridProducts.MainView = this.gridViewProducts;
            this.gridProducts.MenuItemsFactory = new Brarovo.UI.Common.Controls.BrarovoGrid.DefaultMenuItemsFactory();
            this.gridProducts.Name = "gridProducts";
            this.gridProducts.RestoreLayout = true;
            this.gridProducts.ShowAddMenuItem = false;
            this.gridProducts.ShowClipboardMenu = false;
            this.gridProducts.ShowContextMenu = false;
            this.gridProducts.ShowDeleteMenuItem = false;
            this.gridProducts.ShowEditMenuItem = false;
            this.gridProducts.UseMultyColumnSortHelper = false;
            this.gridProducts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewProducts});
            // 
            // gridViewProducts
            // 
            this.gridViewProducts.AllowCopy = false;
            this.gridViewProducts.AllowCut = false;
            this.gridViewProducts.AllowPaste = false;
            this.gridViewProducts.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewProducts.Appearance.FocusedCell.BackColor")));
            this.gridViewProducts.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewProducts.Appearance.FocusedCell.ForeColor")));
            this.gridViewProducts.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridViewProducts.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridViewProducts.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewProducts.Appearance.FocusedRow.BackColor")));
            this.gridViewProducts.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewProducts.Appearance.FocusedRow.ForeColor")));
            this.gridViewProducts.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewProducts.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridViewProducts.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewProducts.Appearance.HideSelectionRow.BackColor")));
            this.gridViewProducts.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewProducts.Appearance.HideSelectionRow.ForeColor")));
            this.gridViewProducts.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridViewProducts.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridViewProducts.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewProducts.Appearance.HorzLine.BackColor")));
            this.gridViewProducts.Appearance.HorzLine.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewProducts.Appearance.HorzLine.ForeColor")));
            this.gridViewProducts.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridViewProducts.Appearance.HorzLine.Options.UseForeColor = true;
            this.gridViewProducts.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewProducts.Appearance.OddRow.BackColor")));
            this.gridViewProducts.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewProducts.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewProducts.Appearance.SelectedRow.BackColor")));
            this.gridViewProducts.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewProducts.Appearance.SelectedRow.ForeColor")));
            this.gridViewProducts.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewProducts.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridViewProducts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.columnProduct,
            this.columnContainerSelectedByUser,
            this.columnContainerAvailableInPriceList,
            this.columnSupplier});
            this.gridViewProducts.GridControl = this.gridProducts;
            this.gridViewProducts.Name = "gridViewProducts";
            this.gridViewProducts.OptionsMenu.EnableColumnMenu = false;
            this.gridViewProducts.OptionsMenu.EnableFooterMenu = false;
            this.gridViewProducts.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewProducts.OptionsView.ColumnAutoWidth = false;
            this.gridViewProducts.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewProducts.OptionsView.ShowGroupPanel = false;
            this.gridViewProducts.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridViewProducts_RowCellStyle);
            // 
            // columnProduct
            // 
            this.columnProduct.BoundedDataId = null;
            resources.ApplyResources(this.columnProduct, "columnProduct");
            this.columnProduct.FieldName = "Product";
            this.columnProduct.Name = "columnProduct";
            this.columnProduct.OptionsColumn.AllowEdit = false;
            this.columnProduct.OptionsColumn.ReadOnly = true;
            // 
            // columnContainerSelectedByUser
            // 
            this.columnContainerSelectedByUser.BoundedDataId = null;
            resources.ApplyResources(this.columnContainerSelectedByUser, "columnContainerSelectedByUser");
            this.columnContainerSelectedByUser.FieldName = "ContainerSelectedByUser";
            this.columnContainerSelectedByUser.Name = "columnContainerSelectedByUser";
            this.columnContainerSelectedByUser.OptionsColumn.AllowEdit = false;
            this.columnContainerSelectedByUser.OptionsColumn.ReadOnly = true;
            // 
            // columnContainerAvailableInPriceList
            // 
            this.columnContainerAvailableInPriceList.BoundedDataId = null;
            resources.ApplyResources(this.columnContainerAvailableInPriceList, "columnContainerAvailableInPriceList");
            this.columnContainerAvailableInPriceList.FieldName = "ContainerAvailableInPriceList";
            this.columnContainerAvailableInPriceList.Name = "columnContainerAvailableInPriceList";
            this.columnContainerAvailableInPriceList.OptionsColumn.AllowEdit = false;
            this.columnContainerAvailableInPriceList.OptionsColumn.ReadOnly = true;
            // 
            // columnSupplier
            // 
            this.columnSupplier.BoundedDataId = null;
            resources.ApplyResources(this.columnSupplier, "columnSupplier");
            this.columnSupplier.FieldName = "Supplier";
            this.columnSupplier.Name = "columnSupplier";
            this.columnSupplier.OptionsColumn.AllowEdit = false;
            this.columnSupplier.OptionsColumn.ReadOnly = true;
            // 
            // buttonUseSelectedByUser
            // 
            resources.ApplyResources(this.buttonUseSelectedByUser, "buttonUseSelectedByUser");
            this.buttonUseSelectedByUser.Name = "buttonUseSelectedByUser";
            this.buttonUseSelectedByUser.Click += new System.EventHandler(this.resultButton_Click);
            this.buttonUseSelectedByUser.MouseEnter += new System.EventHandler(this.resultButton_MouseEnter);
            this.buttonUseSelectedByUser.MouseLeave += new System.EventHandler(this.resultButton_MouseLeave);
            // 
            // buttonUseAvailableInPriceList
            // 
            resources.ApplyResources(this.buttonUseAvailableInPriceList, "buttonUseAvailableInPriceList");
            this.buttonUseAvailableInPriceList.Name = "buttonUseAvailableInPriceList";
            this.buttonUseAvailableInPriceList.Click += new System.EventHandler(this.resultButton_Click);
            this.buttonUseAvailableInPriceList.MouseEnter += new System.EventHandler(this.resultButton_MouseEnter);
            this.buttonUseAvailableInPriceList.MouseLeave += new System.EventHandler(this.resultButton_MouseLeave);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // ConfirmReplenishmentContainerSourceDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.gridProducts);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.buttonUseAvailableInPriceList);
            this.Controls.Add(this.buttonUseSelectedByUser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfirmReplenishmentContainerSourceDialog";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.gridProducts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewProducts)).EndInit();
            this.ResumeLayout(false);
        }

        private Common.Controls.BrarovoGrid.BrarovoGrid gridProducts;
        private Common.Controls.BrarovoGrid.BrarovoGridView gridViewProducts;
        private Common.Controls.BrarovoGrid.BrarovoGridColumn columnProduct;
        private Common.Controls.BrarovoGrid.BrarovoGridColumn columnContainerSelectedByUser;
        private Common.Controls.BrarovoGrid.BrarovoGridColumn columnContainerAvailableInPriceList;
        private Common.Controls.BrarovoGrid.BrarovoGridColumn columnSupplier;
        private SimpleButton buttonUseSelectedByUser;
        private SimpleButton buttonUseAvailableInPriceList;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        #endregion
    }
}
