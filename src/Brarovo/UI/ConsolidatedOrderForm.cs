/*
 * Shows one date's consolidated production order for a receiving department (and optionally one
 * order blank) as an editable DevExpress grid. It loads the order fields from a service and merges
 * them into one ConsolidatedRecord per tab, product and container, with a column for each ordering
 * party. The user edits ProductionPlan by hand or through the header menu; every edit sets
 * isChanged, which CheckForClose, OK and Cancel consult, and Apply saves a fresh consolidated
 * order document. Buttons turn the current records into station card reports, a prepared register,
 * production documents, cooking place tasks, a printout or an Excel file. The constructor must run
 * InitializeComponent, then PostInitializeComponent, then SetData, which loads the data and locks
 * editing when the date falls in a closed period.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout.Customization;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.UI.Common;
using Brarovo.UI.Common.ControlExtentions;
using Brarovo.UI.Common.Controls;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.Common.Ui;
using Brarovo.UI.PrintTemplates;
using Brarovo.UI.PrintTemplates.Reports.CookingPlaceTask;
using Brarovo.UI.PrintTemplates.StiSubreports;
using Brarovo.UI.PrintTemplates.src.Reports.StationCard;
using Brarovo.UI.Production;

namespace Brarovo.UI
{
    public class ConsolidatedOrderForm : XtraUserControl, ICheckForClose, IBrarovoRefreshOkCancelApply
    {
        /// <summary>
        /// Order date; used for loading and saving, report and document creation, and the
        /// closed-period check.
        /// </summary>
        private DateTime date;
        /// <summary>
        /// Receiving department; always part of the department set checked for a closed period, and
        /// passed to the prepared register and save calls.
        /// </summary>
        private DepartmentEntity departmentTo;
        /// <summary>
        /// Raw fields from the last successful load, sorted by Position in LoadData; double-click
        /// searches them to find the underlying production order documents.
        /// </summary>
        List<ConsolidatedOrderField> consolidatedOrderFields = new List<ConsolidatedOrderField>();
        /// <summary>
        /// Unsaved-edits flag, set by cell edits outside the checked column, by recalculation and
        /// by Refresh; cleared only after a successful save.
        /// </summary>
        private bool isChanged;

        /// <summary>
        /// Built once in the constructor and re-added to the header popup menu each time it opens.
        /// </summary>
        private readonly DXMenuItem menuItemRecalculateByConsolidatedOrder;
        private readonly DXMenuItem menuItemRecalculateWithRemain;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanelTop;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private SimpleButton buttonStationCard;
        private SimpleButton buttonPrintAll;
        private SimpleButton buttonHFList;
        private SimpleButton excelExportControl;
        private SimpleButton buttonProduce;
        private BlankControl blankControl;
        private BlankControlSearch blankSearch;
        private TableLayoutPanel tableLayoutPanelBottom;
        private SimpleButton buttonPrint;
        private BrarovoRefreshOkCancelApplyPanel panelRefreshOkCancelApply;
        private SimpleButton buttonCookingPlaceTasks;

        /// <summary>
        /// Needs blankControl, so it runs after InitializeComponent; it also runs before SetData,
        /// so the first load already goes through these handlers.
        /// </summary>
        private void PostInitializeComponent()
        {
            blankControl.GridView.CellValueChanged += gvAmount_CellValueChanged;
            blankControl.BrarovoGrid.SizeChanged += brarovoGrid_SizeChanged;
            blankControl.GridView.CustomUnboundColumnData += gridView_CustomUnboundColumnData;
            blankControl.GridView.PopupMenuShowing += gridView_PopupMenuShowing;
            blankControl.GridView.MouseMove += gridView_MouseMove;
            blankControl.BrarovoGrid.Load += BrarovoGrid_Load;
            blankControl.BrarovoGrid.DoubleClick += brarovoGrid_DoubleClick;
            blankControl.GridView.ShowingEditor += GridView_ShowingEditor;
        }

        public ConsolidatedOrderForm(DateTime date,
                                     DepartmentEntity departmentTo,
                                     DateTime? dateChangedAmounts,
                                     Guid? orderBlankId)
        {
            InitializeComponent();

            // The first item copies each producible record's TotalOrderedAmount into
            // ProductionPlan; the second uses CalculateInitialRealCount instead.
            menuItemRecalculateByConsolidatedOrder = new DXMenuItem(Resources.RecalculateByConsolidatedOrder,
                                                                    (a, b) => CalculateProductionAmount(
                                                                              rec => rec.ProductionPlan = rec.TotalOrderedAmount));
            menuItemRecalculateWithRemain = new DXMenuItem(Resources.RecalculateWithRemain,
                                                                    (a, b) => CalculateProductionAmount(
                                                                              rec => rec.ProductionPlan = rec.CalculateInitialRealCount()));

            // The panel gets this control as its invoker, and this control implements
            // IBrarovoRefreshOkCancelApply, so the panel's buttons reach the OnBrarovo methods
            // below.
            panelRefreshOkCancelApply.Invoker = this;
            panelRefreshOkCancelApply.ButtonRefresh.Text = Resources.ConsolidatedOrderFormRecoverCount;
            PostInitializeComponent();
            SetData(date, departmentTo, dateChangedAmounts, orderBlankId);
        }

        /// <summary>
        /// Builds a key from the date without its time, the department's string form and the blank
        /// id; a null blank id gives an empty last part, e.g. "… - Kitchen - ".
        /// </summary>
        public static string GetFormId(DateTime date, DepartmentEntity department, Guid? orderBlankId)
        {
            return date.Date + " - " + department + " - " + orderBlankId;
        }

        /// <summary>
        /// Always returns true. If the service call fails, LoadData is skipped and the grid keeps
        /// what it showed before, yet the date check and the closed-period lock still run.
        /// </summary>
        public bool SetData(DateTime dateParam, DepartmentEntity departmentToParam,
                            DateTime? dateChangedAmounts, Guid? orderBlankId)
        {
            date = dateParam;
            departmentTo = departmentToParam;

            AsyncCallHelper<List<ConsolidatedOrderField>> helper = new AsyncCallHelper<List<ConsolidatedOrderField>>();
            var method = ServiceClientFactory.ConsolidatedOrderService.SelectConsolidatedOrderFields(dateParam, departmentToParam, orderBlankId);
            if (helper.Call(method))
            {
                LoadData(helper.Value);
            }
            
            // Must follow LoadData, because a non-null date triggers a save built from the grid's
            // current records.
            CheckDateChangedAmounts(dateChangedAmounts);
            SetViewEnabled();
            return true;
        }

        /// <summary>
        /// Only ever disables controls, so after one closed-period hit they stay locked even if
        /// SetData is later called with an open date.
        /// </summary>
        private void SetViewEnabled()
        {
            var departments = GetConsolidatedOrderDepartments().ToList();
            
            if (ClosePeriodUtil.IsInClosePeriod(date, departments))
            {
                buttonHFList.Enabled = false;
                buttonStationCard.Enabled = false;
                buttonProduce.Enabled = false;
                panelRefreshOkCancelApply.Enabled = false;
                panelRefreshOkCancelApply.ButtonOK.Enabled = false;
                blankControl.GridView.OptionsBehavior.Editable = false;
            }
        }

        private IEnumerable<DepartmentEntity> GetConsolidatedOrderDepartments()
        {
            // Collects the departments of all StoreFrom stores, skipping fields without a store or
            // department; Union also removes duplicates, so departmentTo appears once.
            return consolidatedOrderFields
                .Where(f => f.StoreFrom != null)
                .Select(f => f.StoreFrom.GetDepartment())
                .Where(d => d != null)
                .Distinct()
                .Union(departmentTo.AsSequence());
        }

        private void LoadData(List<ConsolidatedOrderField> fields)
        {
            consolidatedOrderFields = fields;
            
            // Fields with no Position sort as 0, i.e. before all positive positions; List.Sort is
            // not stable, so fields with equal positions may change order.
            consolidatedOrderFields.Sort((f1, f2) => (f1.Position ?? 0).CompareTo(f2.Position ?? 0));

            var linesPositions = new Dictionary<string, Dictionary<string, List<ConsolidatedOrderField>>>();
            foreach (var field in fields)
            {
                if(!linesPositions.ContainsKey(field.TabName))
                    linesPositions.Add(field.TabName, new Dictionary<string, List<ConsolidatedOrderField>>());
            }

            foreach (var kvpTabName in linesPositions)
            {
                int pos = 0;
                foreach (var kvpGroupName in kvpTabName.Value)
                {
                    foreach (var lf in kvpGroupName.Value)
                        lf.Position = ++pos;
                }
            }

            List<ConsolidatedRecord> recordsList = new List<ConsolidatedRecord>();

            var orderCustomers = new List<ProductionOrderParty>();

            // Every field adds its amounts to exactly one record and registers its party once, so
            // a party that orders several products still yields a single column.
            foreach (var field in consolidatedOrderFields)
            {
                var orderCustomer = new ProductionOrderParty(field);

                // Parties are compared by Id; the first instance seen is the one kept in the list.
                if (orderCustomers.All(c => c.Id != orderCustomer.Id))
                {
                    orderCustomers.Add(orderCustomer);
                }

                // A record is keyed by tab name, product and container, with a null ContainerId
                // matching the empty Guid. Example: two parties ordering the same product in the
                // same tab without a container end up in one record holding two sums.
                var record = 
                    recordsList.FirstOrDefault(
                        rec =>
                            rec.TabName == field.TabName
                            && Equals(rec.Product, field.Product)
                            && rec.Container.Id == (field.ContainerId ?? Guid.Empty));

                if (record == null)
                {
                    record = new ConsolidatedRecord(field);
                    recordsList.Add(record);
                }

                record.AddSum(orderCustomer, field);
            }

            // The party list drives the per-party columns; those columns carry their party in Tag,
            // which the grid handlers below read back.
            blankControl.SetData(recordsList, orderCustomers);

            // Refreshes the Refresh button state for the newly loaded records.
            UpdateView();
        }

        /// <summary>
        /// Edits in the checked (selection) column change only the selection, so they do not mark
        /// the order dirty; every edit still refreshes the Refresh button state.
        /// </summary>
        private void gvAmount_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (!blankControl.IsColumnChecked(e.Column))
            {
                isChanged = true;
            }
            UpdateView();
        }

        private void gridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // A row menu offers a station card entry, which just clicks the station card button,
            // only while at least one row is selected.
            if (e.MenuType == GridMenuType.Row && GetSelectedProducts().Count > 0)
            {
                var item = new DXMenuItem(Resources.ConsolidatedOrderFormStationCard,
                                          (a, b) => buttonStationCard.PerformClick());
                ((DXSubMenuItem)e.Menu).Items.Add(item);
            }

            // On the ProductionPlan column header a menu is created if DevExpress supplied none;
            // the recalculation items are added only when a tab is selected, since they work on
            // that tab's records.
            if (e.HitInfo.InColumn && blankControl.IsProductionPlanColumn(e.HitInfo.Column))
            {
                if (e.Menu == null)
                {
                    e.Menu = new GridViewMenu(blankControl.GridView);
                }

                if (blankControl.GetSelectedTab() != null)
                {
                    ((DXSubMenuItem)e.Menu).Items.Add(menuItemRecalculateByConsolidatedOrder);

                    ((DXSubMenuItem)e.Menu).Items.Add(menuItemRecalculateWithRemain);
                }
            }
        }

        private void BrarovoGrid_Load(object sender, EventArgs e)
        {
            // Columns are refitted both on first load and on each resize so they keep filling the
            // grid width.
            blankControl.FitColumns();
        }

        private void brarovoGrid_SizeChanged(object sender, EventArgs e)
        {
            blankControl.FitColumns();
        }

        /// <summary>
        /// Supplies values for the unbound per-party columns only; set requests and columns without
        /// a party in Tag are ignored, and the cell shows the record's package amount for that
        /// party.
        /// </summary>
        private void gridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (!e.IsGetData)
                return;

            ProductionOrderParty pocEntity = e.Column.Tag as ProductionOrderParty;
            var source = e.Column.View.DataSource as IList<BlankItem>;
            if(source == null)
                return;

            ConsolidatedRecord record = blankControl.GetItemByIndex<ConsolidatedRecord>(source, e.ListSourceRowIndex);
            if (pocEntity != null && record != null)
            {
                e.Value = record.GetPackageAmount(pocEntity);
            }
        }

        /// <summary>
        /// Opens the production orders behind a party cell. It applies the same tests as the hand
        /// cursor in gridView_MouseMove: nonzero amount, and access permission for the party's
        /// store when it has one.
        /// </summary>
        private void brarovoGrid_DoubleClick(object sender, EventArgs e)
        {
            Control control = sender as Control;
            if (control == null)
                return;

            GridHitInfo hitInfo = blankControl.GridView.CalcHitInfo(control.PointToClient(Control.MousePosition));

            if (hitInfo.InRowCell)
            {
                ProductionOrderParty pocEntity = hitInfo.Column.Tag as ProductionOrderParty;
                if(pocEntity == null)
                    return;
                ConsolidatedRecord record = blankControl.GetItemByHandle<ConsolidatedRecord>(hitInfo.Column.View, hitInfo.RowHandle);
                if(record.GetAmount(pocEntity) == 0 || 
                   (pocEntity.Store != null && !ProductionOrderHelper.CheckStoreEnabled(pocEntity.Store, Permission.CAN_ACCESS_PRODUCTION_ORDERS_FROM)))
                    return;

                Product prod = record.Product;
                if (prod == null)
                    return;

                List<ProductionOrderDocument> selectedOrders = new List<ProductionOrderDocument>();

                // Fields are matched by party and product id only, so orders for the same product
                // in other tabs or containers are opened as well; fields with zero or null amount
                // are skipped.
                foreach (ConsolidatedOrderField field in consolidatedOrderFields)
                {
                    if (Equals(new ProductionOrderParty(field), pocEntity) && field.Product.Id == prod.Id)
                    {
                        if (field.Amount.GetValueOrDefault() != 0)
                        {
                            AsyncCallHelper<AbstractDocument> helper = new AsyncCallHelper<AbstractDocument>();
                            var method =
                                ServiceClientFactory.DocumentService.GetDocument(
                                    DocumentType.PRODUCTION_ORDER, field.ProductionOrderDocumentID ?? Guid.Empty);
                            // Each document is fetched separately; a failed call just leaves that
                            // order out.
                            if (helper.Call(method))
                            {
                                ProductionOrderDocument order = helper.Value as ProductionOrderDocument;
                                selectedOrders.Add(order);
                            }
                        }
                    }
                }
                // Nothing opens when no documents were collected, because ShowProductionOrders
                // returns on an empty list.
                ShowProductionOrders(selectedOrders, prod);
            }
        }

        /// <summary>
        /// Applies the given rule to the current tab's records that can be produced, marks the
        /// order dirty only if at least one record was touched, then redraws the grid so new plan
        /// values show.
        /// </summary>
        private void CalculateProductionAmount(Action<ConsolidatedRecord> realCountCalculator)
        {
            if (realCountCalculator == null)
            {
                throw new ArgumentNullException();
            }

            foreach (ConsolidatedRecord record in
                     blankControl.GetCurrentTabRecords().Cast<ConsolidatedRecord>().Where(rec => rec.CanBeProducted))
            {
                realCountCalculator(record);
                isChanged = true;
            }

            blankControl.GridView.RefreshData();
        }

        /// <summary>
        /// Keeps ProductionPlan read-only for records that cannot be produced, the same records the
        /// recalculation menu leaves alone.
        /// </summary>
        private void GridView_ShowingEditor(object sender, CancelEventArgs e)
        {
            ConsolidatedRecord rec = blankControl.GridView.GetFocusedRow() as ConsolidatedRecord;
            GridColumn col = blankControl.GridView.FocusedColumn;
            if (rec != null && col != null && !rec.CanBeProducted && col.FieldName == "ProductionPlan")
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Shows a hand cursor exactly over the cells that brarovoGrid_DoubleClick would act on,
        /// and the default cursor everywhere else.
        /// </summary>
        private void gridView_MouseMove(object sender, MouseEventArgs e)
        {
            GridHitInfo hitInfo = blankControl.GridView.CalcHitInfo(e.Location);

            if (blankControl.GridView.IsDataRow(hitInfo.RowHandle) && hitInfo.InRowCell)
            {
                ProductionOrderParty pocEntity = hitInfo.Column.Tag as ProductionOrderParty;
                if(pocEntity == null)
                {
                    blankControl.BrarovoGrid.Cursor = Cursors.Default;
                    return;
                }
                ConsolidatedRecord record = blankControl.GetItemByHandle<ConsolidatedRecord>(hitInfo.Column.View, hitInfo.RowHandle);
                if (record == null || record.GetAmount(pocEntity) == 0 ||
                    (pocEntity.Store != null && !ProductionOrderHelper.CheckStoreEnabled(pocEntity.Store, Permission.CAN_ACCESS_PRODUCTION_ORDERS_FROM)))
                {
                    blankControl.BrarovoGrid.Cursor = Cursors.Default;
                    return;
                }
                else
                {
                    blankControl.BrarovoGrid.Cursor = Cursors.Hand;
                    return;
                }

            }
            // курсор обычный по умолчанию
            blankControl.BrarovoGrid.Cursor = Cursors.Default;
        }

        private void excelExportControl_Click(object sender, EventArgs e)
        {
            blankControl.MakeExcel();
        }

        /// <summary>
        /// Adds up ProductionPlan per product (null counts as 0, records without a product are
        /// skipped), then builds the report in a LongTaskDialog. A null report means none of the
        /// products had ingredients.
        /// </summary>
        private void PrintStationCards(IEnumerable<ConsolidatedRecord> records)
        {
            Dictionary<Product, decimal> orderMap = new Dictionary<Product, decimal>();

            foreach (var item in records)
            {
                AddItemToOrderMap(orderMap, item);
            }

            // An empty map means no usable product was passed, so the user is asked to choose
            // products and no settings dialog is shown.
            if (orderMap.Count == 0)
            {
                GuiUtil.ShowMessageBox(this, Resources.ConsolidatedOrderFormChooseProductsToViewStationCards,
                                       Resources.ErrorMessageCaption,
                                       MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            IPrintTemplateContainer resultReport = null;

            // The settings are picked before the long task starts, and the worker delegate reads
            // them along with date and orderMap.
            StiSubreportSettings settings = StiSubreportUtil.ShowSubreportSettingsDialog(Parent);

            LongTaskDialog longTaskDialog = new LongTaskDialog();
            longTaskDialog.DoWork += (s, args) =>
            {
                StationCardReportFactory factory = new StationCardReportFactory(settings);
                resultReport = factory.CreateReportPrinter(
                date, orderMap.Select(pair => new Pair<Product, decimal>(pair.Key, pair.Value)).ToList());
            };
            longTaskDialog.ShowDialog();
            // ShowDialog returns only after the task has finished, so resultReport is final by the
            // time it is tested.
            longTaskDialog.Dispose();

            if (resultReport == null)
            {
                GuiUtil.ShowInfoMessage(this, Resources.ConsolidatedOrderFormSelectedProductsDoesNotContainIngredients);
                return;
            }

            PrintTemplateProvider.Instance.ShowReport(resultReport, false);
        }

        private void btnStationCard_Click(object sender, EventArgs e)
        {
            PrintStationCards(GetSelectedProducts());
        }

        private void btnPrintAll_Click(object sender, EventArgs e)
        {
            // Takes every record whose product may have assembly charts; the null-conditional
            // chain treats a missing record or product as false.
            var records = blankControl.Model.GetConsolidatedRecords(item => (item?.Product?.MayHaveAssemblyCharts).GetValueOrDefault());
            if (!records.Any())
            {
                GuiUtil.ShowMessageBox(this, Resources.ConsolidatedOrderFormSelectedProductsDoesNotContainIngredients,
                                       Resources.ErrorMessageCaption, MessageBoxButtons.OK,
                                       MessageBoxIcon.Information);
                return;
            }

            PrintStationCards(records);
        }

        private void btnHFList_Click(object sender, EventArgs e)
        {
            List<ProductionOrderBlankTab> allTabs = blankControl.TabControl.TabPages.OfType<ProductionOrderBlankTabPage>()
                .Select(tabPage => tabPage.ProductionOrderBlankTab)
                .ToList();

            IEnumerable<ProductionOrderBlankTab> filterTabs = null;
            // The tab choice appears only when there are several tabs, with the selected tab
            // pre-checked; with a single tab filterTabs stays null and is passed as is. Cancelling
            // the dialog aborts the whole action.
            if (allTabs.Count > 1)
            {
                using (var dialog = new CheckBoxListDialog(Resources.CreatePreparedRegisterDialogCaption))
                {
                    dialog.DisplayMember = "FullTabName";
                    dialog.DataSource = allTabs;
                    int selIndex = allTabs.IndexOf(blankControl.GetSelectedTab());
                    dialog.SetItemCheckState(selIndex, CheckState.Checked);
                    if (dialog.ShowDialog() != DialogResult.OK)
                        return;
                    filterTabs = dialog.CheckedItems.Cast<ProductionOrderBlankTab>().ToArray();
                }
                
            }
            IEnumerable<ConsolidatedRecord> records = blankControl.Model.GetConsolidatedRecords(
                item => item.Product != null && item.Product.MayHaveAssemblyCharts, filterTabs);

            var orderMap = new Dictionary<Product, decimal>();
            foreach (var item in records)
            {
                // Splits the plan among the parties in proportion to their orders when
                // ProductionPlan and TotalOrderedAmount are both set and differ. The last party
                // gets the remainder, so the shares add up to the plan exactly. Example: plan 12,
                // total 16, orders 8, 4, 4 give 6, 3 and then 12 − 9 = 3.
                var storeCustomers = new Dictionary<ProductionOrderParty, decimal>();
                var distributedCount = default(decimal);
                int counter = 0;

                foreach (var storeCustomer in item.OrderCustomersNotEmpty)
                {
                    var count = item.GetAmount(storeCustomer);

                    // When the plan equals the total, or either value is null, each party keeps
                    // its ordered amount unchanged.
                    if (item.ProductionPlan != item.TotalOrderedAmount
                        && item.ProductionPlan != null
                        && item.TotalOrderedAmount != null)
                    {
                        if (counter == item.OrderCustomersNotEmpty.Count - 1)
                        {
                            // последняя позиция ПЗ
                            count = item.ProductionPlan.Value - distributedCount;
                        }
                        else
                        {
                            count = count * (item.ProductionPlan.Value / item.TotalOrderedAmount.Value);
                            distributedCount += count;
                        }
                    }

                    storeCustomers.Add(storeCustomer, count);

                    counter++;
                }

                // Only the sum of the shares reaches the map, so products repeated across tabs or
                // containers are merged into one amount.
                AddItemToOrderMap(orderMap, item, storeCustomers);
            }

            // The service builds the register from the product amounts; an empty result means no
            // product had prefabricated items, and the user is told so instead of getting an empty
            // document.
            AsyncCallHelper<PreparedRegisterDocument> helper = new AsyncCallHelper<PreparedRegisterDocument>(this);
            var method = ServiceClientFactory.PreparedRegisterService.CreatePreparedRegisterDocument(date,
                                                                                                    departmentTo,
                                                                                                    orderMap);
            if (helper.Call(method))
            {
                PreparedRegisterDocument newDocument = helper.Value;
                if (newDocument.Items.Count == 0)
                {
                    GuiUtil.ShowMessageBox(this, Resources.ConsolidatedOrderFormOrderDoesNotContainPrefabricated,
                                           string.Empty,
                                           MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                StoreCommonInstance.INSTANCE.OpenPreparedRegisterAsNew(newDocument);
            }
        }

        private void btnProduce_Click(object sender, EventArgs e)
        {
            // Creates one order per record that has a product; an empty container is sent as a
            // null id, and ProductionPlan is passed even when it is null.
            List<ConsolidatedOrder> consolidatedOrders = blankControl.Model.GetConsolidatedRecords()
                                                         .Where(item => item.Product != null)
                                                         .Select(item => new ConsolidatedOrder(
                                                                             null,
                                                                             item.StoreTo,
                                                                             item.Product,
                                                                             item.ProductionPlan,
                                                                             item.Container.IsEmptyContainer ? (Guid?)null : item.Container.Id))
                                                         .ToList();

            AsyncCallHelper<List<ProductionDocument>> helper = new AsyncCallHelper<List<ProductionDocument>>();
            var method = ServiceClientFactory.ProductionService.CreateProductionDocumentByList(
                consolidatedOrders);

            if (helper.Call(method))
            {
                int num = 0;
                // Only documents that have items are opened; num counts them, and its use in the
                // page name gives each new tab its own key.
                foreach (ProductionDocument doc in helper.Value)
                {
                    if (doc.DocItems != null && doc.DocItems.Any())
                    {
                        // The document is opened in a form with CheckEditProcessed already ticked,
                        // in its own tab.
                        doc.SetEmptyStore();
                        ProductionDocumentForm form = new ProductionDocumentForm();
                        form.SetData(doc);
                        form.CheckEditProcessed.Checked = true;
                        string name = "new production " + date + departmentTo.NameLocal + ++num;
                        form.Dock = DockStyle.Fill;
                        Framework.UI.Common.TabManager.INSTANCE.AddOrSelectPage(form, Resources.ConsolidatedOrderFormNewProductionAct,
                                                                                name, ControlExtensions.CheckForClose);

                        form.SetFocus();
                    }
                }

                // A zero count covers both an empty result and a result whose documents all lacked
                // items.
                if (num == 0)
                {
                    GuiUtil.ShowMessageBox(this,
                                           string.Format(Resources.ConsolidatedOrderFormFailedToCreateProductionAct,
                                                         Environment.NewLine),
                                           Resources.ErrorMessageCaption, MessageBoxButtons.OK,
                                           MessageBoxIcon.Information);
                }
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            blankControl.PrintConsolidatedOrder(date);
        }

        /// <summary>
        /// Accumulates ProductionPlan per product, with null as 0, so records for the same product
        /// in different tabs or containers add into one entry.
        /// </summary>
        private void AddItemToOrderMap(Dictionary<Product, decimal> orderMap, ConsolidatedRecord item)
        {
            if (item.Product == null)
                return;

            if (!orderMap.ContainsKey(item.Product))
                orderMap.Add(item.Product, item.ProductionPlan ?? 0);
            else
                orderMap[item.Product] += item.ProductionPlan ?? 0;
        }

        /// <summary>
        /// Same merging as the other overload, but adds the given per-party amounts instead of
        /// ProductionPlan.
        /// </summary>
        private void AddItemToOrderMap(Dictionary<Product, decimal> orderMap, ConsolidatedRecord item, Dictionary<ProductionOrderParty, decimal> storeCounts)
        {
            if (item.Product == null)
                return;

            if (!orderMap.ContainsKey(item.Product))
                orderMap.Add(item.Product, storeCounts.Sum(pair => pair.Value));
            else
                orderMap[item.Product] += storeCounts.Sum(pair => pair.Value);
        }
        
        /// <summary>
        /// The Refresh (recover) button is enabled only while some record has a non-null
        /// GetRealCount, i.e. something OnBrarovoRefresh could reset.
        /// </summary>
        private void UpdateView()
        {
            panelRefreshOkCancelApply.ButtonRefresh.Enabled = false;

            foreach (var record in blankControl.Model.GetConsolidatedRecords())
            {
                if ((record.GetRealCount()) != null)
                {
                    panelRefreshOkCancelApply.ButtonRefresh.Enabled = true;
                    break;
                }
            }
        }

        /// <summary>
        /// When a change date is given, the order is saved at once, and the warning is shown only
        /// if the stored document had no change date or an earlier one.
        /// </summary>
        private void CheckDateChangedAmounts(DateTime? dateChangedAmounts)
        {
            if (dateChangedAmounts != null && SaveProductionOrderDocument(dateChangedAmounts))
            {
                GuiUtil.ShowMessageBox(this,
                                       Resources.ConsolidatedOrderFormProductCountInSomeDocumentsWasChanged,
                                       Resources.WarningMessageCaption,
                                       MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Saves the grid as a new processed document with a fresh id and number, and reports
        /// whether the given change date is newer than the stored one. When the first service call
        /// fails, nothing is saved and false is returned.
        /// </summary>
        private bool SaveProductionOrderDocument(DateTime? dateChangedAmounts)
        {
            bool isDateChangedAmountsChanged = false;
            AsyncCallHelper<ConsolidatedOrderDocument> helper = new AsyncCallHelper<ConsolidatedOrderDocument>();
            var method = ServiceClientFactory.ConsolidatedOrderService.SelectConsolidatedOrder(date, departmentTo);
            if (helper.Call(method))
            {
                ConsolidatedOrderDocument oldDocument = helper.Value;
                // Example: stored date yesterday and given date today gives true; same or later
                // stored date gives false; no stored document or no stored date gives true.
                if (dateChangedAmounts != null)
                {
                    if (oldDocument == null || oldDocument.DateChangedAmounts == null ||
                        oldDocument.DateChangedAmounts < dateChangedAmounts)
                    {
                        isDateChangedAmountsChanged = true;
                    }
                }
                // The lifted comparison is false for null, so only records with a plan of zero or
                // more are considered.
                ConsolidatedRecord[] records = blankControl.Model.GetConsolidatedRecords(
                    item => item != null && item.ProductionPlan >= 0).ToArray();

                ConsolidatedOrderDocument newDocument = new ConsolidatedOrderDocument(GuidGenerator.Next(), date,
                                                                                      DocumentNumbers.
                                                                                          NextDocumentNumber(
                                                                                          DocumentType.
                                                                                              CONSOLIDATED_ORDER),
                                                                                      DocumentStatus.PROCESSED,
                                                                                      departmentTo);
                // With no new change date the stored one is carried over, so Apply does not drop
                // it.
                if (dateChangedAmounts != null)
                {
                    newDocument.DateChangedAmounts = dateChangedAmounts;
                }
                else if (oldDocument != null)
                {
                    newDocument.DateChangedAmounts = oldDocument.DateChangedAmounts;
                }
                // Only records with a product and a non-null GetRealCount become items; an empty
                // container is written as the empty Guid.
                foreach (var item in records)
                {
                    if (item.GetRealCount() != null && item.Product != null)
                    {
                        ConsolidatedOrderItem orderItem = new ConsolidatedOrderItem(GuidGenerator.Next(), records.Length,
                                                                                    item.Product,
                                                                                    item.ProductionPlan ?? 0,
                                                                                    item.Product.MainUnit,
                                                                                    newDocument)
                                                              {
                                                                  ContainerId = Brarovo.Data.Container.IsNullOrEmpty(item.Container) ? Guid.Empty : item.Container.Id
                                                              };
                        newDocument.Items.Add(orderItem);
                    }
                }
                // A document with no items and no change date is sent with the delete flag rather
                // than saved empty.
                bool delete = newDocument.Items.Count == 0 && newDocument.DateChangedAmounts == null;
                AsyncCallHelper helper2 = new AsyncCallHelper(this);
                var method2 = ServiceClientFactory.ConsolidatedOrderService.SaveConsolidatedOrderDocument(newDocument,
                                                                                                          delete);
                // isChanged is cleared only when the save call succeeds, so a failed save keeps
                // the unsaved-data prompt active.
                if (helper2.Call(method2))
                {
                    isChanged = false;
                }
            }
            return isDateChangedAmountsChanged;
        }

        private List<ConsolidatedRecord> GetSelectedProducts()
        {
            // Returns the selected rows that are consolidated records; station cards and the row
            // popup menu rely on it.
            return blankControl.GetSelectedRows<ConsolidatedRecord>(item => item != null);
        }

        /// <summary>
        /// Opens each document separately, passing the clicked product along; an empty list does
        /// nothing.
        /// </summary>
        private void ShowProductionOrders(List<ProductionOrderDocument> documents, Product productClicked)
        {
            if (documents.Count <= 0)
                return;

            //Бывает так, что для документов создается одна карточная страница. Поэтому перебор нужно осуществлять сразу по документам
            //для корректной докрутки на одной странице нескольких вкладок докцентов.

            foreach (ProductionOrderDocument productionOrderDocument in documents)
            {
                ChainCommonInstance.INSTANCE.OpenProductionOrder(productionOrderDocument, productClicked);
            }
        }

        #region Implementation of ICheckForClose

        /// <summary>
        /// Closing is allowed without asking when nothing is unsaved; otherwise only a Yes answer
        /// to the unsaved-data prompt allows it.
        /// </summary>
        public bool CheckForClose()
        {
            if (!isChanged)
                return true;
            return GuiUtil.ContinueWithUnsavedData(this) == DialogResult.Yes;
        }

        #endregion

        #region Implementation of IBrarovoRefreshOkCancelApply

        /// <summary>
        /// After confirmation, clears ProductionPlan on every record that has a real count, which
        /// marks the order dirty. isChanged may already be true from earlier edits, in which case
        /// the grid is refreshed anyway.
        /// </summary>
        public void OnBrarovoRefresh()
        {
            if (GuiUtil.ShowYesNoMessageBox(this,
                                            Resources.ConsolidatedOrderFormAllOrdersWillBeRecoveredToSourceStatus,
                                            Resources.WarningMessageCaption) !=
            DialogResult.Yes)
            {
                return;
            }

            foreach (var record in blankControl.Model.GetConsolidatedRecords())
            {
                if (record.GetRealCount() != null)
                {
                    record.ProductionPlan = null;
                    isChanged = true;
                }
            }
            if (isChanged)
                blankControl.BrarovoGrid.RefreshDataSource();

            UpdateView();
        }

        /// <summary>
        /// Saves, then closes the tab only if the save cleared isChanged, so a failed save leaves
        /// the form open with the user's edits.
        /// </summary>
        public void OnBrarovoOk()
        {
            OnBrarovoApply();
            if (!isChanged)
                Framework.UI.Common.TabManager.INSTANCE.DeleteCurrentTab();
        }

        /// <summary>
        /// Closes the current tab only after CheckForClose agrees, i.e. nothing is unsaved or the
        /// user accepted losing it.
        /// </summary>
        public void OnBrarovoCancel()
        {
            if (CheckForClose())
                Framework.UI.Common.TabManager.INSTANCE.DeleteCurrentTab();
        }

        /// <summary>
        /// Passes null, so the stored change date is kept and no change-date warning applies; the
        /// returned flag is ignored.
        /// </summary>
        public void OnBrarovoApply()
        {
            SaveProductionOrderDocument(null);
        }

        #endregion

        private void buttonCookingPlaceTasks_Click(object sender, EventArgs e)
        {
            // One pair per record with a product and a nonzero plan; records are not merged by
            // product here, unlike the station card and register paths.
            var records = blankControl.Model.GetConsolidatedRecords()
                .Where(record => record.Product != null && record.ProductionPlan != null && record.ProductionPlan.Value != 0)
                .Select(record => new Pair<Product, decimal>(record.Product, record.ProductionPlan.Value));

            CookingPlaceTaskControl.ShowInTab(date, records, CookingPlaceTaskBuildType.AllLevels, departmentTo.NameLocal);
        }

        /// <summary>
        /// Releases designer components along with the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the buttons and layout panels, applies localized layout and text from the
        /// resource file, and wires the button click handlers; grid handlers are attached later in
        /// PostInitializeComponent. Layout is suspended while children are added and resumed at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConsolidatedOrderForm));
            buttonStationCard = new SimpleButton();
            buttonPrintAll = new SimpleButton();
            buttonHFList = new SimpleButton();
            excelExportControl = new SimpleButton();
            buttonProduce = new SimpleButton();
            tableLayoutPanelTop = new TableLayoutPanel();
            tableLayoutPanel1 = new TableLayoutPanel();
            buttonPrint = new SimpleButton();
            tableLayoutPanel2 = new TableLayoutPanel();
            blankSearch = new BlankControlSearch();
            blankControl = new BlankControl();
            tableLayoutPanelBottom = new TableLayoutPanel();
            panelRefreshOkCancelApply = new BrarovoRefreshOkCancelApplyPanel();
            buttonCookingPlaceTasks = new SimpleButton();
            tableLayoutPanelTop.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanelBottom.SuspendLayout();
            SuspendLayout();
            // 
            // buttonStationCard
            // 
            resources.ApplyResources(buttonStationCard, "buttonStationCard");
            buttonStationCard.Name = "buttonStationCard";
            buttonStationCard.Click += btnStationCard_Click;
            // 
            // buttonPrintAll
            // 
            resources.ApplyResources(buttonPrintAll, "buttonPrintAll");
            buttonPrintAll.Name = "buttonPrintAll";
            buttonPrintAll.Click += btnPrintAll_Click;
            // 
            // buttonHFList
            // 
            resources.ApplyResources(buttonHFList, "buttonHFList");
            buttonHFList.Name = "buttonHFList";
            buttonHFList.Click += btnHFList_Click;
            // 
            // excelExportControl
            // 
            resources.ApplyResources(excelExportControl, "excelExportControl");
            excelExportControl.Image = (Image)resources.GetObject("excelExportControl.Image");
            excelExportControl.Name = "excelExportControl";
            excelExportControl.Click += excelExportControl_Click;
            // 
            // buttonProduce
            // 
            resources.ApplyResources(buttonProduce, "buttonProduce");
            buttonProduce.Name = "buttonProduce";
            buttonProduce.Click += btnProduce_Click;
            // 
            // tableLayoutPanelTop
            // 
            resources.ApplyResources(tableLayoutPanelTop, "tableLayoutPanelTop");
            tableLayoutPanelTop.Controls.Add(tableLayoutPanel1, 0, 0);
            tableLayoutPanelTop.Controls.Add(tableLayoutPanel2, 0, 1);
            tableLayoutPanelTop.Name = "tableLayoutPanelTop";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(buttonStationCard, 0, 0);
            tableLayoutPanel1.Controls.Add(buttonPrintAll, 1, 0);
            tableLayoutPanel1.Controls.Add(buttonPrint, 3, 0);
            tableLayoutPanel1.Controls.Add(excelExportControl, 4, 0);
            tableLayoutPanel1.Controls.Add(buttonCookingPlaceTasks, 2, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // buttonPrint
            // 
            resources.ApplyResources(buttonPrint, "buttonPrint");
            buttonPrint.Name = "buttonPrint";
            buttonPrint.Click += btnPrint_Click;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel2.Controls.Add(buttonHFList, 0, 0);
            tableLayoutPanel2.Controls.Add(buttonProduce, 1, 0);
            tableLayoutPanel2.Controls.Add(blankSearch, 2, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // blankSearch
            // 
            resources.ApplyResources(blankSearch, "blankSearch");
            blankSearch.BlankControl = blankControl;
            blankSearch.Name = "blankSearch";
            // 
            // blankControl
            // 
            resources.ApplyResources(blankControl, "blankControl");
            blankControl.Name = "blankControl";
            blankControl.ReadOnly = false;
            blankControl.ShowArtikl = true;
            // 
            // tableLayoutPanelBottom
            // 
            resources.ApplyResources(tableLayoutPanelBottom, "tableLayoutPanelBottom");
            tableLayoutPanelBottom.Controls.Add(panelRefreshOkCancelApply, 1, 0);
            tableLayoutPanelBottom.Name = "tableLayoutPanelBottom";
            // 
            // panelRefreshOkCancelApply
            // 
            resources.ApplyResources(panelRefreshOkCancelApply, "panelRefreshOkCancelApply");
            panelRefreshOkCancelApply.Name = "panelRefreshOkCancelApply";
            panelRefreshOkCancelApply.SetRefreshButtonBold = false;
            // 
            // buttonCookingPlaceTasks
            // 
            resources.ApplyResources(buttonCookingPlaceTasks, "buttonCookingPlaceTasks");
            buttonCookingPlaceTasks.Name = "buttonCookingPlaceTasks";
            buttonCookingPlaceTasks.Click += buttonCookingPlaceTasks_Click;
            // 
            // ConsolidatedOrderForm
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(blankControl);
            Controls.Add(tableLayoutPanelTop);
            Controls.Add(tableLayoutPanelBottom);
            Name = "ConsolidatedOrderForm";
            tableLayoutPanelTop.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanelBottom.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
