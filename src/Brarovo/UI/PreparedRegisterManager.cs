/*
 * Lists prepared-register documents in the shared document grid and hangs extra actions off its
 * row menu. The constructor builds the form, adds a department column, then hides columns that do
 * not apply to this document type. Creating, opening and duplicating are handed to the
 * StoreCommonInstance and ChainCommonInstance singletons. Each row-menu action reads the focused
 * ProductionListRecord, fetches the full document through GetDocumentFromServer, and passes it to
 * a viewer or exporter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Menu;
using Brarovo.Common.Extensions;
using Brarovo.Data;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.MenuLayoutReport;
using Brarovo.UI.MenuRequest;
using Brarovo.UI.MultiPrintMenuItem;
using Brarovo.UI.PrintTemplates.MultiPrintDialog;
using Brarovo.UI.Production;
using Brarovo.UI.src.MultiPrint;

namespace Brarovo.UI {
    public class PreparedRegisterManager : AbstractDocumentManager {
        private IContainer components;

        public PreparedRegisterManager()
            : base(DocumentType.PREPARED_REGISTER) {
            // InitializeComponent must run before CustomizeColumnsSet, because it creates
            // columnDepartmentToAsString; in the other order the column field is still null when
            // it is made visible.
            InitializeComponent();

            CustomizeColumnsSet();

            UniqueLayoutName = typeof(PreparedRegisterManager).Name;
        }

        /// <summary>
        /// The department column is created after layout resumes and joins the inherited Columns
        /// collection; its FieldName binds it to the DepartmentToAsString property of each row.
        /// </summary>
        private void InitializeComponent() {
            ((ISupportInitialize)(splitContainer)).BeginInit();
            splitContainer.SuspendLayout();
            SuspendLayout();

            Name = "PreparedRegisterManager";
            toolTipDocumentController.SetSuperTip(this, null);
            ((ISupportInitialize)(splitContainer)).EndInit();
            splitContainer.ResumeLayout(false);
            ResumeLayout(false);

            columnDepartmentToAsString = new DevExpress.XtraGrid.Columns.GridColumn {
                Caption = Resources.PreparedRegisterManagerToDepartment,
                FieldName = "DepartmentToAsString",
                Name = "columnDepartmentToAsString"
            };
            columnDepartmentToAsString.OptionsColumn.AllowEdit = false;
            Columns.Add(columnDepartmentToAsString);
        }

        private DevExpress.XtraGrid.Columns.GridColumn columnDepartmentToAsString;

        /// <summary>
        /// Each hidden column is also dropped from the customization form, so users cannot add it
        /// back. The department column is the only one made visible and offered there.
        /// </summary>
        private void CustomizeColumnsSet() {
            columnFacture.Visible = false;
            columnFacture.OptionsColumn.ShowInCustomizationForm = false;

            columnNDSSumm.Visible = false;
            columnNDSSumm.OptionsColumn.ShowInCustomizationForm = false;

            columnSumWithoutNDS.Visible = false;
            columnSumWithoutNDS.OptionsColumn.ShowInCustomizationForm = false;

            columnSum.Visible = false;
            columnSum.OptionsColumn.ShowInCustomizationForm = false;

            columnStoreFromAsString.Visible = false;
            columnStoreFromAsString.OptionsColumn.ShowInCustomizationForm = false;

            columnStoreToAsString.Visible = false;
            columnStoreToAsString.OptionsColumn.ShowInCustomizationForm = false;

            columnServiceCustomerType.Visible = false;
            columnServiceCustomerType.OptionsColumn.ShowInCustomizationForm = false;

            columnServiceDocDate.Visible = false;
            columnServiceDocDate.OptionsColumn.ShowInCustomizationForm = false;

            columnServiceDocumentNumber.Visible = false;
            columnServiceDocumentNumber.OptionsColumn.ShowInCustomizationForm = false;

            columnIncomingServiceEmployee.Visible = false;
            columnIncomingServiceEmployee.OptionsColumn.ShowInCustomizationForm = false;

            columnServiceFrom.Visible = false;
            columnServiceFrom.OptionsColumn.ShowInCustomizationForm = false;

            columnDueDate.Visible = false;
            columnDueDate.OptionsColumn.ShowInCustomizationForm = false;

            columnConception.Visible = false;
            columnConception.OptionsColumn.ShowInCustomizationForm = false;

            columnDepartmentToAsString.Visible = true;
            columnDepartmentToAsString.OptionsColumn.ShowInCustomizationForm = true;
        }

        /// <summary>
        /// The event arguments are not used; creation is left entirely to the store singleton.
        /// </summary>
        protected override void NewButtonClicked(EventArgs e) {
            StoreCommonInstance.INSTANCE.CreateNewPreparedRegister();
        }

        protected override void OpenDuplicatedDocument(AbstractDocument document) {
            // The base handling runs first. A document of any other type gets only that handling,
            // because the cast below yields null for it.
            base.OpenDuplicatedDocument(document);

            PreparedRegisterDocument preparedRegister = document as PreparedRegisterDocument;
            if (preparedRegister != null) {
                StoreCommonInstance.INSTANCE.OpenPreparedRegister(preparedRegister);
            }
        }

        /// <summary>
        /// docType is ignored, so every id is opened as a prepared register.
        /// </summary>
        protected override void OpenDocument(Guid id, DocumentType docType) {
            ChainCommonInstance.INSTANCE.OpenPreparedRegister(id);
        }

        /// <summary>
        /// Three print entries are offered: the register itself, plus station cards and ingredient
        /// cards, both built by factories that receive this manager.
        /// </summary>
        protected override IList<AbstractMultiPrintItem> GetMultiPrintItems() {
            return new List<AbstractMultiPrintItem> {
                new PreparedRegisterPrintItem(),
                new MultiPrintItem(
                    new ACPreparedRegisterPrintFactory(this),
                    Resources.ConsolidatedOrderFormStationCard
                ),
                new MultiPrintItem(
                    new IngredientMapPreparedRegisterPrintFactory(this),
                    Resources.MenuItemCaptionIngredientCards
                )
            };
        }

        protected override void GenerateRowContexMenu(int index, GridViewMenu menu) {
            base.GenerateRowContexMenu(index, menu);

            // Items are still added when this is false, just disabled. For example, two selected
            // rows give false, so all three items are greyed out.
            bool enabled = gridViewControl.SelectedRowsCount == 1 && gridViewControl.IsValidFocusedDataRow();
            DXMenuItem menuItemCookingPlaceType = new DXMenuItem(Resources.CookingPlaceTask);
            menuItemCookingPlaceType.Click += menuItemCookingPlaceType_Click;
            menuItemCookingPlaceType.Enabled = enabled;

            menu.Items.Add(menuItemCookingPlaceType);
            // Only the menu-request item depends on the licensed module, so this adds either two
            // or three items after the base items.
            if (Brarovo.Common.Licensing.LicenseServiceInstance.Instance.IsModulePresent(Modules.MENU_REQUEST)) {
                DXMenuItem menuItemRequestMenu = new DXMenuItem(Resources.PreparedRegisterManageMenuRequestMenuItem);
                menuItemRequestMenu.Click += menuItemRequestMenu_Click;
                menuItemRequestMenu.Enabled = enabled;
                menu.Items.Add(menuItemRequestMenu);
            }

            DXMenuItem menuItemMenuLayout =
                new DXMenuItem(Resources.PreparedRegisterManagerMenuLayoutMenuItem);
            menuItemMenuLayout.Click += MenuItemMenuLayout_Click;
            menuItemMenuLayout.Enabled = enabled;
            menu.Items.Add(menuItemMenuLayout);
        }

        /// <summary>
        /// Returns null when the service call fails or the result is not a
        /// PreparedRegisterDocument. A null id is not rejected here; it goes through
        /// GetValueOrFakeDefault.
        /// </summary>
        private static PreparedRegisterDocument GetDocumentFromServer(Guid? documentId) {
            var call = new AsyncCallHelper<AbstractDocument>();
            var callOperator = ServiceClientFactory.DocumentService.GetDocument(DocumentType.PREPARED_REGISTER, documentId.GetValueOrFakeDefault());
            if (!call.Call(callOperator)) {
                return null;
            }
            return call.Value as PreparedRegisterDocument;
        }

        /// <summary>
        /// Quietly stops if no row is focused or the fetch returns null.
        /// </summary>
        private void menuItemRequestMenu_Click(object sender, EventArgs e) {
            var entry = gridViewControl.GetFocusedRow<ProductionListRecord>();
            if (entry == null) {
                return;
            }
            var dataEntry = GetDocumentFromServer(entry.DocumentID);
            if (dataEntry == null) {
                return;
            }
            // The export grid is disposed as soon as its settings dialog returns.
            using (var menuReqExportGrid = new MenuRequestExportGrid())
                menuReqExportGrid.ShowSettingDialog(dataEntry);
        }

        /// <summary>
        /// Follows the same focused-row and fetch guards as the request handler, then exports the
        /// layout of the fetched document.
        /// </summary>
        private void MenuItemMenuLayout_Click(object sender, EventArgs e) {
            var row = gridViewControl.GetFocusedRow<ProductionListRecord>();
            if (row == null) {
                return;
            }
            var document = GetDocumentFromServer(row.DocumentID);
            if (document == null) {
                return;
            }
            var exporter = new MenuLayoutExporter();
            exporter.Export(document);
        }

        private void menuItemCookingPlaceType_Click(object sender, EventArgs e) {
            var entry = gridViewControl.GetFocusedRow<ProductionListRecord>();
            if (entry == null) {
                return;
            }

            // The fetch result is passed straight to ShowInTab.
            CookingPlaceTaskControl.ShowInTab(GetDocumentFromServer(entry.DocumentID));
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
