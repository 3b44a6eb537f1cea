/*
 * Shows consolidated production orders for a chosen date range in a grid and lets the user open,
 * ship or print them. LoadData asks the consolidated order service for orders in the period, keeps
 * only those whose receiving department the user may access, wraps each in a Record and appends it
 * to the list the grid is bound to. Grid events and menu items then act on the focused or clicked
 * Record, passing its date, receiving department and blank id on to services, the tab manager or
 * the print dialogs. The Ship button's enabled state is recomputed each time the focused row
 * changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using Brarovo.Common;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common;
using Brarovo.UI.Common.ControlExtentions;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.DocumentManager;
using Brarovo.UI.PrintTemplates;
using Brarovo.UI.PrintTemplates.MultiPrintDialog;
using ActiveButton = Brarovo.Framework.UI.Common.ActiveButton;
using Resources = Brarovo.UI.Production.Resources;

namespace Brarovo.UI
{
    /// <summary>
    /// Менеджер консолидированных складских документов.
    /// </summary>
    public class ConsolidatedOrderManager : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Backing list bound directly as the grid's DataSource; after changing it,
        /// gridView.RefreshData must be called before the grid shows the change.
        /// </summary>
        private readonly IList<Record> records = new List<Record>();
        /// <summary>
        /// Departments the current user may see consolidated orders for, rebuilt at the start of
        /// every LoadData call and read by FilterData.
        /// </summary>
        private readonly IList<DepartmentEntity> allowedDepartments = new List<DepartmentEntity>();

        /// <summary>
        /// Запись в гриде.
        /// </summary>
        private sealed class Record
        {
            /// <summary>
            /// The receiving department comes from the order blank when the order has one,
            /// otherwise from the order itself. If a blank id is set but the entity manager returns
            /// no blank, both Blank and DepartmentTo stay null. A missing date becomes
            /// default(DateTime).
            /// </summary>
            public Record(IntegratedProductionOrder document)
            {
                if (document.OrderBlankId.HasValue)
                {
                    Blank = EntityManager.INSTANCE.Get<ProductionOrderBlank>(document.OrderBlankId.Value);
                    DepartmentTo = Blank?.Department;
                }
                else
                {
                    DepartmentTo = document.DepartmentTo;
                }

                Date = document.Date.GetValueOrDefault();
                Status = document.Status;
                // The status text is computed once here, so the grid column shows the percentages
                // as they were when the row was built.
                StatusString = GetLocalizedStatus();
            }

            /// <summary>
            /// Бланк.
            /// </summary>
            public ProductionOrderBlank Blank { get; }

            /// <summary>
            /// Название бланка.
            /// </summary>
            public string BlankName => Blank?.BlankName;

            /// <summary>
            /// Дата.
            /// </summary>
            public DateTime Date { get; }

            /// <summary>
            /// Подразделение-получатель.
            /// </summary>
            public DepartmentEntity DepartmentTo { get; }

            /// <summary>
            /// Статус.
            /// </summary>
            public ConsolidatedOrderStatus Status { get; }

            /// <summary>
            /// Строковое представление статуса.
            /// </summary>
            public string StatusString { get; private set; }

            /// <summary>
            /// Возвращает локализованную строку статуса.
            /// </summary>
            /// <returns>Строка статуса.</returns>
            private string GetLocalizedStatus()
            {
                // Fills the localized template with four percentages in a fixed order: ordered,
                // ready for shipment, shipped, received. The template must use the same
                // placeholder order.
                return string.Format(
                    Resources.ConsolidatedOrderStatus,
                    Status.OrderedPercent,
                    Status.ReadyForShipmentPercent,
                    Status.ShippedPercent,
                    Status.ReceivedPercent);
            }
        }

        public ConsolidatedOrderManager()
        {
            // Must run first: the designer sets placeholder dates on periodControl, and the lines
            // below replace them.
            InitializeComponent();

            // Window of seven days ending three days after the current business day's start.
            // Example: if the business day starts on the 10th, the period runs from the 6th to the
            // 13th.
            var periodEnd = DateTimeUtils.BusinessStartDateTime(DateTime.Now).AddDays(3);
            periodControl.DateFrom = periodEnd.AddDays(-7);
            periodControl.DateTo = periodEnd;

            // Binds the same list instance that LoadData clears and refills, so the grid never
            // needs rebinding.
            gridControl.DataSource = records;
            gridControl.UpdateSettings();
        }

        public bool LoadData()
        {
            allowedDepartments.Clear();
            // Reloaded on every call so that changes to the user's department access apply at the
            // next refresh.
            allowedDepartments.AddRange(ProductionOrderHelper.GetDepartmentList(Permission.CAN_ACCESS_CONSOLIDATED_ORDERS));

            var periodFrom = periodControl.DateFrom;
            var periodTo = periodControl.DateTo;

            // Checked before records are cleared, so an invalid period leaves the rows already
            // loaded in the grid.
            if (periodFrom > periodTo)
            {
                GuiUtil.ShowMessageBox(this, Resources.ConsolidatedOrderManagerBeginningDateLaterEndDate, Resources.ErrorMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            records.Clear();
            var loader = new AsyncCallHelper<List<IntegratedProductionOrder>>();
            var call = ServiceClientFactory.ConsolidatedOrderService.SelectIntegratedOrders(
                periodFrom,
                periodTo,
                CompanySetup.DaySettingsHolder.BusinessDateSettings);

            // On a failed call the list has already been cleared, so refreshing the view shows an
            // empty grid and the method reports false.
            if (!loader.Call(call))
            {
                gridView.RefreshData();
                return false;
            }

            RefreshData(FilterData(loader.Value));
            return true;
        }

        /// <summary>
        /// Resolves each order's receiving department by the same blank-first rule as Record and
        /// keeps the order only when allowedDepartments contains that department. Orders whose
        /// blank cannot be found get a null department. Input order is preserved.
        /// </summary>
        private List<IntegratedProductionOrder> FilterData(IEnumerable<IntegratedProductionOrder> productionList)
        {
            var resultList = new List<IntegratedProductionOrder>();
            foreach (IntegratedProductionOrder ipo in productionList)
            {
                DepartmentEntity department = null;
                if (ipo.OrderBlankId.HasValue)
                {
                    ProductionOrderBlank blank = EntityManager.INSTANCE.Get<ProductionOrderBlank>(ipo.OrderBlankId.Value);
                    if (blank != null)
                    {
                        department = blank.Department;
                    }
                }
                else
                {
                    department = ipo.DepartmentTo;
                }

                if (allowedDepartments.Contains(department))
                {
                    resultList.Add(ipo);
                }
            }

            return resultList;
        }

        /// <summary>
        /// Appends Records for the given orders to the existing list without clearing it, so
        /// callers must clear the list first to avoid duplicate rows.
        /// </summary>
        private void RefreshData(List<IntegratedProductionOrder> productionList)
        {
            foreach (var consolidatedProduction in productionList)
            {
                AddIPO(consolidatedProduction);
            }

            gridView.RefreshData();
        }

        private void AddIPO(IntegratedProductionOrder ipo)
        {
            var record = new Record(ipo);
            records.Add(record);
        }

        private void ShipOutDocuments(Record record)
        {
            // The linked production order ids are fetched first, and shipping stops at once if the
            // linked-document check fails.
            if (!ProductionOrderHelper.CheckLinkedDocumentsForShipment(GetProductionOrderDocumentIds(record)))
            {
                return;
            }

            var shipper = new AsyncCallHelper<List<AbstractDocument>>();

            // Shipment is keyed by the record's date, receiving department and blank id, with null
            // when the record has no blank.
            var call = ServiceClientFactory.ProductionService.ShipProduction(record.Date, record.DepartmentTo, record.Blank?.Id);
            if (shipper.Call(call))
            {
                GuiUtil.ShowInfoMessage(this, Resources.DocumentsWasSucesfullyPrinted);
            }
        }

        /// <summary>
        /// Возвращает идентификаторы документов заказа на производство, отвечающих периоду консолидированного документа.
        /// Если что то пошло не так, возвращает null.
        /// </summary>
        /// <param name="record">Запись консолидированного докумета.</param>
        /// <returns>Cписок идентификаторов или null.</returns>
        private List<Guid> GetProductionOrderDocumentIds(Record record)
        {
            List<Guid> documentIds = null;
            var loader = new AsyncCallHelper<List<ConsolidatedOrderField>>();
            var call = ServiceClientFactory.ConsolidatedOrderService.SelectConsolidatedOrderFields(
                record.Date,
                record.DepartmentTo,
                record.Blank?.Id);

            if (loader.Call(call))
            {
                // Collapses the returned fields to distinct production order ids. When the call
                // fails, documentIds stays null.
                documentIds = loader.Value.Select(f => f.ProductionOrderDocumentID.GetValueOrDefault()).Distinct().ToList();
            }

            return documentIds;
        }

        private void OpenDocument(Record record)
        {
            // The null third argument and the blank id are passed unchanged to the consolidated
            // order form.
            var form = new ConsolidatedOrderForm(record.Date, record.DepartmentTo, null, record.Blank?.Id) { Dock = DockStyle.Fill };

            // Tab title is the localized caption with the short date, followed by the blank name
            // in parentheses when there is one.
            var title = string.Format(Resources.ConsolidatedOrderManagerTotalOrderFor, record.Date.ToShortDateString());
            if (!record.BlankName.IsNullOrWhiteSpace())
                title += $" ({record.BlankName})";

            // The page id is built from date, department and blank id, so opening the same record
            // again selects its existing tab.
            TabManager.INSTANCE.AddOrSelectPage(form, title, ConsolidatedOrderForm.GetFormId(record.Date, record.DepartmentTo, record.Blank?.Id), ControlExtensions.CheckForClose, 1005);
        }

        /// <summary>
        /// Печать/просмотр консолидированого документа (в приложении)
        /// </summary>
        /// <param name="report">Вид печати, true - отчет, false - печать.</param>
        private void PrintConsolidatedOutgoingInvoice(bool report)
        {
            var record = gridView.GetFocusedRow<Record>();
            if (record == null) return;

            var call = ServiceClientFactory.ConsolidatedOrderService.GetConsolidatedOrderLinkedDocumentsIds(
                                                                    record.Date,
                                                                    record.DepartmentTo,
                                                                    record.Blank?.Id,
                                                                    false,
                                                                    true);

            var helper = new AsyncCallHelper<Dictionary<DocumentType, List<Guid>>>();
            // Stops silently when the call fails or returns no value. Only the user messages below
            // report problems.
            if (!helper.Call(call) || !helper.HasReturnValue)
                return;

            // Missing keys leave these variables null, which the checks below handle.
            helper.Value.TryGetValue(DocumentType.OUTGOING_INVOICE, out var outgoingInvoiceIds);
            helper.Value.TryGetValue(DocumentType.INTERNAL_TRANSFER, out var internalTransferIds);

            // An error is shown only when neither outgoing invoices nor internal transfers exist.
            // One non-empty kind is enough to continue.
            if ((outgoingInvoiceIds == null || outgoingInvoiceIds.IsEmpty())
                && (internalTransferIds == null || internalTransferIds.IsEmpty()))
            {
                GuiUtil.ShowErrorMessage(this, Resources.ConsolidatedOrderManager_MissingProcessedShipmentDocuments);
                return;
            }

            // Null lists are replaced with empty ones, so the print manager always gets two
            // non-null lists.
            var printManager = new ConsolidatedOutgoingInvoicePrintManager(outgoingInvoiceIds ?? new List<Guid>(), internalTransferIds ?? new List<Guid>());

            // report true runs the all-in-one report manager, false runs the print work manager.
            // Either one is disposed when the dialog returns.
            if (report)
                using (var reportManager = new PrintAllInOneManager(printManager))
                    ReportMultiPrintDialog.StartPrint(reportManager);
            else
                using (var printWorkManager = new PrintWorkManager(printManager))
                    ReportMultiPrintDialog.StartPrint(printWorkManager);
        }
        
        private void barButtonItemConsolidatedOutgoingInvoiceReport_ItemClick(object sender, ItemClickEventArgs e)
        {
            PrintConsolidatedOutgoingInvoice(true);
        }

        private void barButtonItemConsolidatedOutgoingInvoicePrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            PrintConsolidatedOutgoingInvoice(false);
        }

        private void gridView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            // The context menu opens only over data rows, not over group rows, headers or empty
            // space.
            if (gridView.IsDataRow(e.HitInfo.RowHandle))
            {
                popupMenuGrid.ShowPopup(MousePosition);
            }
        }

        private void barButtonItemOpen_ItemClick(object sender, ItemClickEventArgs e)
        {
            Record record = gridView.GetFocusedRow<Record>();
            if (record != null)
            {
                OpenDocument(record);
            }
        }

        private void gridControl_DoubleClick(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = gridView.CalcHitInfo(((Control)sender).PointToClient(MousePosition));
            if (hitInfo.InRowCell)
            {
                // The grid is sorted by date descending, so the visible row handle is mapped back
                // to the index in records before the list is indexed.
                var record = records[gridView.GetDataSourceRowIndex(hitInfo.RowHandle)];
                OpenDocument(record);
            }
        }

        private void gridView_FocusedDataRecordChanged(object sender, FocusedDataRecordChangedEventArgs e)
        {
            Record record = gridView.GetRow<Record>(e.FocusedRowHandle);
            if (record != null)
            {
                // Shipping needs the ship permission and a record date outside a closed period for
                // its department. When no record is focused, the button keeps its previous state.
                buttonShip.Enabled = Permission.CAN_SHIP_ORDERS.IsAllowedForCurrentUser &&
                                     !ClosePeriodUtil.IsInClosePeriod(record.Date, record.DepartmentTo);
            }
        }

        private void gridView_MouseMove(object sender, MouseEventArgs e)
        {
            var hitInfo = gridView.CalcHitInfo(e.Location);

            if (hitInfo == null)
            {
                toolTipController.HideHint();
                return;
            }

            // A tooltip with the detailed status template appears only over cells of the status
            // column. Every other position hides it.
            if (hitInfo.InRowCell && hitInfo.Column.Equals(columnStatus))
            {
                if (gridView.GetRow(hitInfo.RowHandle) is Record document)
                {
                    var toolTipString = string.Format(
                        Resources.ConsolidatedOrderStatusToolTip,
                        document.Status.OrderedPercent,
                        document.Status.ReadyForShipmentPercent,
                        document.Status.ShippedPercent,
                        document.Status.ReceivedPercent);

                    toolTipController.ShowHint(toolTipString);
                    return;
                }
            }

            toolTipController.HideHint();
        }

        private void ConsolidatedOrderTab_Load(object sender, EventArgs e)
        {
            buttonRefresh.NoChanged();
        }

        private void btnShip_Click(object sender, EventArgs e)
        {
            // Uses the focused row. When no Record is focused, nothing happens.
            if (gridView.GetRow(gridView.FocusedRowHandle) is Record document)
            {
                ShipOutDocuments(document);
            }
        }

        private void sbRefresh_Click(object sender, EventArgs e)
        {
            // The bool result is ignored here. Validation and load errors are either reported by
            // LoadData or leave the grid empty.
            LoadData();
        }

        #region Component Designer generated code
        private IContainer components;
        private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridView gridView;
        private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid gridControl;
        private DevExpress.XtraGrid.Columns.GridColumn columnDate;
        private DevExpress.XtraGrid.Columns.GridColumn columnDepartmentTo;
        private DevExpress.XtraGrid.Columns.GridColumn columnStatus;
        private ActiveButton buttonRefresh;
        private PeriodControl periodControl;
        private ExcelExportControl excelExportControl1;
        private DevExpress.XtraEditors.SimpleButton buttonShip;
        private BrarovoGridColumn columnBlankName;
        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.XtraEditors.DropDownButton buttonPrint;
        private DevExpress.XtraBars.PopupMenu popupMenuActions;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemConsolidatedOutgoingInvoicePrint;
        private DevExpress.XtraBars.PopupMenu popupMenuGrid;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOpen;
        private DevExpress.XtraBars.BarSubItem barSubItemPrint;
        private DevExpress.XtraBars.BarSubItem barSubItemReports;
        private DevExpress.XtraBars.BarButtonItem barButtonItemConsolidatedOutgoingInvoiceReport;

        /// <summary>
        /// Grid columns bind by FieldName to the Record properties Date, DepartmentTo, StatusString
        /// and BlankName, so renaming one of those properties breaks its column. The refresh button
        /// subscribes to periodControl, and the same print and report submenus appear in both the
        /// Print drop-down and the grid's context menu.
        /// </summary>
        private void InitializeComponent()
        {
            var globalComponentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ConsolidatedOrderManager));
            var defaultMenuItemsFactory1 = new Brarovo.UI.Common.Controls.BrarovoGrid.DefaultMenuItemsFactory();
            var subscribedControlWrap1 = new Brarovo.Framework.UI.Common.ActiveButton.SubscribedControlWrap();
            periodControl = new Brarovo.UI.Common.PeriodControl();
            gridControl = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid();
            gridView = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridView();
            columnDate = new DevExpress.XtraGrid.Columns.GridColumn();
            columnDepartmentTo = new DevExpress.XtraGrid.Columns.GridColumn();
            columnStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            columnBlankName = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            barManager = new DevExpress.XtraBars.BarManager();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            barButtonItemConsolidatedOutgoingInvoicePrint = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemOpen = new DevExpress.XtraBars.BarButtonItem();
            barSubItemPrint = new DevExpress.XtraBars.BarSubItem();
            barSubItemReports = new DevExpress.XtraBars.BarSubItem();
            barButtonItemConsolidatedOutgoingInvoiceReport = new DevExpress.XtraBars.BarButtonItem();
            buttonRefresh = new Brarovo.Framework.UI.Common.ActiveButton();
            excelExportControl1 = new Brarovo.UI.Common.ExcelExportControl();
            buttonShip = new DevExpress.XtraEditors.SimpleButton();
            toolTipController = new DevExpress.Utils.ToolTipController();
            buttonPrint = new DevExpress.XtraEditors.DropDownButton();
            popupMenuActions = new DevExpress.XtraBars.PopupMenu();
            popupMenuGrid = new DevExpress.XtraBars.PopupMenu();
            ((System.ComponentModel.ISupportInitialize)(gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(popupMenuActions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(popupMenuGrid)).BeginInit();
            SuspendLayout();
            // 
            // periodControl
            // 
            globalComponentResourceManager.ApplyResources(periodControl, "periodControl");
            periodControl.CurrentPeriodOnly = false;
            periodControl.CustomPeriodsVisible = true;
            periodControl.DateFrom = new System.DateTime(0L);
            periodControl.DateFromEnabled = true;
            periodControl.DateFromMaxValue = new System.DateTime(2300, 1, 1, 0, 0, 0, 0);
            periodControl.DateFromMinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            periodControl.DateTo = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            periodControl.DateToEnabled = true;
            periodControl.DateToMaxValue = new System.DateTime(2300, 1, 1, 0, 0, 0, 0);
            periodControl.DateToMinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            periodControl.Name = "periodControl";
            periodControl.PeriodLabelVisible = true;
            periodControl.ShowCurrentPeriod = false;
            periodControl.ShowTime = false;
            periodControl.VerticalLayout = false;
            // 
            // gridControl
            // 
            globalComponentResourceManager.ApplyResources(gridControl, "gridControl");
            gridControl.ColumnsRemovingAvailable = true;
            gridControl.MainView = gridView;
            gridControl.MenuItemsFactory = defaultMenuItemsFactory1;
            gridControl.MenuManager = barManager;
            gridControl.Name = "gridControl";
            gridControl.RestoreLayout = true;
            gridControl.SaveLayout = false;
            gridControl.ShowAddMenuItem = false;
            gridControl.ShowClipboardMenu = false;
            gridControl.ShowContextMenu = false;
            gridControl.ShowDeleteMenuItem = false;
            gridControl.ShowEditMenuItem = false;
            gridControl.UseMultyColumnSortHelper = false;
            gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            gridView});
            gridControl.DoubleClick += gridControl_DoubleClick;
            // 
            // gridView
            // 
            gridView.ActiveFilterEnabled = false;
            gridView.AllowCopy = true;
            gridView.AllowCut = true;
            gridView.AllowPaste = true;
            gridView.Appearance.FocusedCell.BackColor = (System.Drawing.Color)globalComponentResourceManager.GetObject("gridView.Appearance.FocusedCell.BackColor");
            gridView.Appearance.FocusedCell.ForeColor = (System.Drawing.Color)globalComponentResourceManager.GetObject("gridView.Appearance.FocusedCell.ForeColor");
            gridView.Appearance.FocusedCell.Options.UseBackColor = true;
            gridView.Appearance.FocusedCell.Options.UseForeColor = true;
            gridView.Appearance.FocusedRow.BackColor = (System.Drawing.Color)globalComponentResourceManager.GetObject("gridView.Appearance.FocusedRow.BackColor");
            gridView.Appearance.FocusedRow.ForeColor = (System.Drawing.Color)globalComponentResourceManager.GetObject("gridView.Appearance.FocusedRow.ForeColor");
            gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            gridView.Appearance.FocusedRow.Options.UseForeColor = true;
            gridView.Appearance.HideSelectionRow.BackColor = (System.Drawing.Color)globalComponentResourceManager.GetObject("gridView.Appearance.HideSelectionRow.BackColor");
            gridView.Appearance.HideSelectionRow.ForeColor = (System.Drawing.Color)globalComponentResourceManager.GetObject("gridView.Appearance.HideSelectionRow.ForeColor");
            gridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            gridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            gridView.Appearance.HorzLine.BackColor = (System.Drawing.Color)globalComponentResourceManager.GetObject("gridView.Appearance.HorzLine.BackColor");
            gridView.Appearance.HorzLine.ForeColor = (System.Drawing.Color)globalComponentResourceManager.GetObject("gridView.Appearance.HorzLine.ForeColor");
            gridView.Appearance.HorzLine.Options.UseBackColor = true;
            gridView.Appearance.HorzLine.Options.UseForeColor = true;
            gridView.Appearance.OddRow.BackColor = (System.Drawing.Color)globalComponentResourceManager.GetObject("gridView.Appearance.OddRow.BackColor");
            gridView.Appearance.OddRow.Options.UseBackColor = true;
            gridView.Appearance.SelectedRow.BackColor = (System.Drawing.Color)globalComponentResourceManager.GetObject("gridView.Appearance.SelectedRow.BackColor");
            gridView.Appearance.SelectedRow.ForeColor = (System.Drawing.Color)globalComponentResourceManager.GetObject("gridView.Appearance.SelectedRow.ForeColor");
            gridView.Appearance.SelectedRow.Options.UseBackColor = true;
            gridView.Appearance.SelectedRow.Options.UseForeColor = true;
            gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            columnDate,
            columnDepartmentTo,
            columnStatus,
            columnBlankName});
            gridView.ExcelExportGridHeader = null;
            gridView.GridControl = gridControl;
            gridView.Name = "gridView";
            gridView.OptionsBehavior.AutoExpandAllGroups = true;
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsCustomization.AllowQuickHideColumns = false;
            gridView.OptionsFind.AlwaysVisible = true;
            gridView.OptionsMenu.EnableColumnMenu = false;
            gridView.OptionsMenu.EnableFooterMenu = false;
            gridView.OptionsMenu.EnableGroupPanelMenu = false;
            gridView.OptionsView.EnableAppearanceOddRow = true;
            gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(columnDate, DevExpress.Data.ColumnSortOrder.Descending)});
            gridView.FocusedDataRecordChanged += gridView_FocusedDataRecordChanged;
            gridView.PopupMenuShowing += gridView_PopupMenuShowing;
            gridView.MouseMove += gridView_MouseMove;
            // 
            // columnDate
            // 
            globalComponentResourceManager.ApplyResources(columnDate, "columnDate");
            columnDate.DisplayFormat.FormatString = "d";
            columnDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            columnDate.FieldName = "Date";
            columnDate.MinWidth = 75;
            columnDate.Name = "columnDate";
            // 
            // columnDepartmentTo
            // 
            globalComponentResourceManager.ApplyResources(columnDepartmentTo, "columnDepartmentTo");
            columnDepartmentTo.FieldName = "DepartmentTo";
            columnDepartmentTo.MinWidth = 75;
            columnDepartmentTo.Name = "columnDepartmentTo";
            // 
            // columnStatus
            // 
            globalComponentResourceManager.ApplyResources(columnStatus, "columnStatus");
            columnStatus.FieldName = "StatusString";
            columnStatus.MinWidth = 75;
            columnStatus.Name = "columnStatus";
            // 
            // columnBlankName
            // 
            columnBlankName.BoundedDataId = null;
            globalComponentResourceManager.ApplyResources(columnBlankName, "columnBlankName");
            columnBlankName.FieldName = "BlankName";
            columnBlankName.Name = "columnBlankName";
            // 
            // barManager
            // 
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            barButtonItemConsolidatedOutgoingInvoicePrint,
            barButtonItemOpen,
            barSubItemPrint,
            barSubItemReports,
            barButtonItemConsolidatedOutgoingInvoiceReport});
            barManager.MaxItemId = 5;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            globalComponentResourceManager.ApplyResources(barDockControlTop, "barDockControlTop");
            barDockControlTop.Manager = barManager;
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            globalComponentResourceManager.ApplyResources(barDockControlBottom, "barDockControlBottom");
            barDockControlBottom.Manager = barManager;
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            globalComponentResourceManager.ApplyResources(barDockControlLeft, "barDockControlLeft");
            barDockControlLeft.Manager = barManager;
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            globalComponentResourceManager.ApplyResources(barDockControlRight, "barDockControlRight");
            barDockControlRight.Manager = barManager;
            // 
            // barButtonItemConsolidatedOutgoingInvoicePrint
            // 
            globalComponentResourceManager.ApplyResources(barButtonItemConsolidatedOutgoingInvoicePrint, "barButtonItemConsolidatedOutgoingInvoicePrint");
            barButtonItemConsolidatedOutgoingInvoicePrint.Id = 0;
            barButtonItemConsolidatedOutgoingInvoicePrint.Name = "barButtonItemConsolidatedOutgoingInvoicePrint";
            barButtonItemConsolidatedOutgoingInvoicePrint.ItemClick += barButtonItemConsolidatedOutgoingInvoicePrint_ItemClick;
            // 
            // barButtonItemOpen
            // 
            globalComponentResourceManager.ApplyResources(barButtonItemOpen, "barButtonItemOpen");
            barButtonItemOpen.Id = 1;
            barButtonItemOpen.Name = "barButtonItemOpen";
            barButtonItemOpen.ItemClick += barButtonItemOpen_ItemClick;
            // 
            // barSubItemPrint
            // 
            globalComponentResourceManager.ApplyResources(barSubItemPrint, "barSubItemPrint");
            barSubItemPrint.Id = 2;
            barSubItemPrint.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(barButtonItemConsolidatedOutgoingInvoicePrint));
            barSubItemPrint.Name = "barSubItemPrint";
            // 
            // barSubItemReports
            // 
            globalComponentResourceManager.ApplyResources(barSubItemReports, "barSubItemReports");
            barSubItemReports.Id = 3;
            barSubItemReports.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(barButtonItemConsolidatedOutgoingInvoiceReport));
            barSubItemReports.Name = "barSubItemReports";
            // 
            // barButtonItemConsolidatedOutgoingInvoiceReport
            // 
            globalComponentResourceManager.ApplyResources(barButtonItemConsolidatedOutgoingInvoiceReport, "barButtonItemConsolidatedOutgoingInvoiceReport");
            barButtonItemConsolidatedOutgoingInvoiceReport.Id = 4;
            barButtonItemConsolidatedOutgoingInvoiceReport.Name = "barButtonItemConsolidatedOutgoingInvoiceReport";
            barButtonItemConsolidatedOutgoingInvoiceReport.ItemClick += barButtonItemConsolidatedOutgoingInvoiceReport_ItemClick;
            // 
            // buttonRefresh
            // 
            globalComponentResourceManager.ApplyResources(buttonRefresh, "buttonRefresh");
            buttonRefresh.Name = "buttonRefresh";
            subscribedControlWrap1.SubscribedControl = periodControl;
            buttonRefresh.SubscribedControls = new Brarovo.Framework.UI.Common.ActiveButton.SubscribedControlWrap[] {
        subscribedControlWrap1};
            buttonRefresh.Type = Brarovo.Framework.UI.Common.ActiveButtonType.Refresh;
            buttonRefresh.Click += sbRefresh_Click;
            // 
            // excelExportControl1
            // 
            globalComponentResourceManager.ApplyResources(excelExportControl1, "excelExportControl1");
            excelExportControl1.DataSource = gridControl;
            excelExportControl1.Name = "excelExportControl1";
            // 
            // buttonShip
            // 
            globalComponentResourceManager.ApplyResources(buttonShip, "buttonShip");
            buttonShip.Name = "buttonShip";
            buttonShip.Click += btnShip_Click;
            // 
            // buttonPrint
            // 
            buttonPrint.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            buttonPrint.DropDownControl = popupMenuActions;
            globalComponentResourceManager.ApplyResources(buttonPrint, "buttonPrint");
            buttonPrint.MenuManager = barManager;
            buttonPrint.Name = "buttonPrint";
            // 
            // popupMenuActions
            // 
            popupMenuActions.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(barSubItemPrint),
            new DevExpress.XtraBars.LinkPersistInfo(barSubItemReports)});
            popupMenuActions.Manager = barManager;
            popupMenuActions.Name = "popupMenuActions";
            // 
            // popupMenuGrid
            // 
            popupMenuGrid.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(barButtonItemOpen),
            new DevExpress.XtraBars.LinkPersistInfo(barSubItemPrint),
            new DevExpress.XtraBars.LinkPersistInfo(barSubItemReports)});
            popupMenuGrid.Manager = barManager;
            popupMenuGrid.Name = "popupMenuGrid";
            // 
            // ConsolidatedOrderManager
            // 
            Controls.Add(buttonPrint);
            Controls.Add(buttonShip);
            Controls.Add(excelExportControl1);
            Controls.Add(buttonRefresh);
            Controls.Add(periodControl);
            Controls.Add(gridControl);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "ConsolidatedOrderManager";
            globalComponentResourceManager.ApplyResources(this, "$this");
            Load += ConsolidatedOrderTab_Load;
            ((System.ComponentModel.ISupportInitialize)(gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(popupMenuActions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(popupMenuGrid)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Disposes the designer component container, if there is one, before the base control
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
