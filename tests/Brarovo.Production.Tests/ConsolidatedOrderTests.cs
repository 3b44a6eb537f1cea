/*
 * Drives the consolidated order screens end to end through their own controls: a test saves
 * processed orders for the next day, then opens the list page and the order form and checks grid
 * text, dialog messages, previews, exported sheets and what the server stores. The Order, OpenList
 * and Open helpers set each scenario up in that order. Buttons, bar items, menus, mouse moves and
 * double clicks are raised through reflection on non-public members.
 * FailingConsolidatedOrderService swaps the server's static consolidated order service for one
 * call name and puts the real one back on Dispose. Plan and Linked read the stored results back
 * from the server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using Brarovo.Data;
using Brarovo.Data.Web;
using Brarovo.Framework.UI.Common;
using Brarovo.Server;
using Brarovo.UI;
using Brarovo.UI.Common;
using Xunit;
using static Brarovo.Production.Tests.App;

namespace Brarovo.Production.Tests
{
    /// <summary>
    /// The consolidated order page and form on orders of the Daily kitchen blank (performer Restaurant): list, open,
    /// plan, save, the orders behind a cell, station cards, prepared register, produce, cooking place tasks, print,
    /// Excel, ship, shipment documents, the closed period and amounts changed after the limit.
    /// </summary>
    public class ConsolidatedOrderTests
    {
        /// <summary>
        /// Every order, plan and link lookup in these tests uses this day, so the helpers Plan and
        /// Linked find what the tests saved.
        /// </summary>
        private static readonly DateTime Day = DateTime.Today.AddDays(1);

        [Fact]
        public void ListShowsADayPerBlankWithItsStatusRefusesAStartAfterTheEndAndExports()
        {
            using (var app = new App())
            {
                Order("Cafe store", Day, ("301", 10, null));
                var list = OpenList(app);
                var view = Get<GridView>(list, "gridView");
                Assert.Equal(new[] { Day.ToShortDateString() + " | Restaurant | Daily kitchen | Ordered 100%, ready 100%, shipped 0%, received 0%" }, ListRows(view));
                var point = At(view, 0, "Status");
                // The grid's private MouseMove delegate is read through reflection and called with
                // a point over the first row's Status cell, so the tooltip controller gets its
                // hint text without a real mouse.
                var mouseMove = (MouseEventHandler)typeof(DevExpress.XtraGrid.Views.Base.BaseView).GetField("MouseMove", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                mouseMove(view, new MouseEventArgs(MouseButtons.None, 0, point.X, point.Y, 0));
                Assert.StartsWith("Ordered: 100%", Get<string>(Get<ToolTipController>(list, "toolTipController"), "hintText"));

                var period = Get<PeriodControl>(list, "periodControl");
                // The start is set one day past the end, so the refresh below is expected to be
                // refused and the list to keep its single row.
                period.DateFrom = period.DateTo.AddDays(1);
                Assert.Equal(new[] { "Error: The start date cannot be later than the end date." }, Answer(() => Click(list, "buttonRefresh"), Press(DialogResult.OK)));
                Assert.Single(ListRows(view));

                var file = TempFile();
                // The export control's only button is clicked; the dialogs that follow are given
                // the temp file and an OK, and the sheet must hold the same row text as the grid.
                Answer(Get<ExcelExportControl>(list, "excelExportControl1").Controls.OfType<SimpleButton>().Single().PerformClick, SaveAs(file), Press(DialogResult.OK));
                Assert.Contains(Day.ToShortDateString() + " | Restaurant | Daily kitchen | Ordered 100%, ready 100%, shipped 0%, received 0%", Sheet(file));

                period.DateFrom = Day;
                // With the Cook user, the refresh leaves the list empty even though the period
                // again covers the order.
                ServerSession.CurrentSession = new ServerSession(Entity<User>(user => user.NameLocal == "Cook"));
                Click(list, "buttonRefresh");
                Assert.Empty(ListRows(view));
            }
        }

        [Fact]
        public void OpenShowsATabPerBlankTabAndAColumnPerStoreSummingPerProductAndContainer()
        {
            using (var app = new App())
            {
                // Worked totals: Beef stew is 4 from the Bar and 10 + 1 = 11 from the Cafe store,
                // so 15 in all. Beef in 5 kg boxes is 10 kg = 2 boxes from the Cafe store and 5 kg
                // = 1 box from the Bar, so 3 boxes or 15 kg. The 1 kg packs come only from the
                // Bar, 3 of them.
                Order("Cafe store", Day, ("301", 10, null), ("101", 10, "Box 5 kg"), ("303", 5, null));
                Order("Cafe store", Day, ("301", 1, null));
                Order("Bar", Day, ("301", 4, null), ("101", 5, "Box 5 kg"), ("101", 3, "Pack 1 kg"));
                var form = Open(app);

                Assert.Equal("Consolidated order for " + Day.ToShortDateString() + " (Daily kitchen)", CurrentCaption);
                Assert.Equal(new[] { "Hot (Kitchen)", "Cold (Main store)" }, Blank(form).TabControl.TabPages.Cast<TabPage>().Select(page => page.Text));
                Assert.Equal(new[]
                {
                    "Product | Unit | Container | Bar | Cafe store | Reorder | Stock balance | Total ordered | Production plan (containers) | Production plan (units)",
                    "Beef stew | portion | portion | 4.000 | 11.000 | 0.000 | 0.000 | 15.000 | 15.000 | 15.000",
                    "Beef | kg | Box 5 kg | 1.000 | 2.000 | 0.000 | 4.000 | 3.000 | 3.000 | 15.000",
                    "Beef | kg | Pack 1 kg | 3.000 | 0.000 | 0.000 | 4.000 | 3.000 | 3.000 | 3.000"
                }, Rows(form));

                var bakery = Order("Bar", Day, ("301", 2, null));
                // The saved order is moved to another blank and saved again, so the list gains a
                // second row for the same day, and opening it gives a second form tab.
                bakery.OrderBlankId = Entity<ProductionOrderBlank>(b => b.BlankName == "Bakery weekly").Id;
                ServiceClientFactory.DocumentService.SaveDocument(bakery).CallSync();
                var list = OpenList(app);
                Click(list, "buttonRefresh");
                var view = Get<GridView>(list, "gridView");
                view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Single(h => ListRows(view)[h].Contains("Bakery weekly"));
                ItemClick(list, "barButtonItemOpen");
                Assert.Equal("Consolidated order for " + Day.ToShortDateString() + " (Bakery weekly)", CurrentCaption);
                Assert.Equal(2, app.Tabs<ConsolidatedOrderForm>().Count());
            }
        }

        [Fact]
        public void AFailedServerCallEmptiesTheListOpensAnEmptyOrderAndOkKeepsTheUnsavedPlan()
        {
            using (var app = new App())
            {
                Order("Cafe store", Day, ("301", 10, null));
                var list = OpenList(app);
                var view = Get<GridView>(list, "gridView");
                // The using block puts the real service back even when the assertion inside fails,
                // so later steps and tests reach the server again.
                using (var service = new FailingConsolidatedOrderService("SelectIntegratedOrders"))
                {
                    Assert.Equal(new[] { "Error: The server cannot be reached." }, Answer(() => Click(list, "buttonRefresh"), Press(DialogResult.OK)));
                }
                // After the failed list call the grid has no rows rather than keeping the previous
                // result.
                Assert.Equal(0, view.RowCount);

                // A normal refresh is needed first so the list has a focused row to open under the
                // failing field service.
                Click(list, "buttonRefresh");
                using (var service = new FailingConsolidatedOrderService("SelectConsolidatedOrderFields"))
                {
                    Assert.Equal(new[] { "Error: The server cannot be reached." }, Answer(() => ItemClick(list, "barButtonItemOpen"), Press(DialogResult.OK)));
                }
                Assert.Equal(0, Blank((ConsolidatedOrderForm)CurrentTab).GridView.RowCount);

                // The empty form opened by the failed call is closed, so Open below works on a
                // fresh form.
                TabManager.INSTANCE.DeleteCurrentTab();
                var form = Open(app);
                Type(Blank(form).GridView, 0, Blank(form).GridView.Columns["ProductionPlan"], 12m);
                using (var service = new FailingConsolidatedOrderService("SaveConsolidatedOrderDocument"))
                {
                    Assert.Equal(new[] { "Error: The server cannot be reached." }, Answer(Panel(form).ButtonOK.PerformClick, Press(DialogResult.OK)));
                }
                // A failed save leaves the form open as the current tab and stores nothing; the
                // second OK then saves the typed 12.
                Assert.Same(form, CurrentTab);
                Assert.Null(Plan());
                Panel(form).ButtonOK.PerformClick();
                Assert.Equal(12m, Plan().Items.Single().Amount);
            }
        }

        [Fact]
        public void PlanIsEditableForProducibleRowsRecalculatedFromTheHeaderMenuAndRestored()
        {
            using (var app = new App())
            {
                Order("Cafe store", Day, ("301", 10, null), ("101", 10, "Box 5 kg"), ("203", 3, null));
                var form = Open(app);
                var view = Blank(form).GridView;
                var plan = view.Columns["ProductionPlan"];
                Type(view, 0, plan, 12m);
                view.FocusedRowHandle = 1;
                // Row 1 holds Beef in boxes; no editor host appears on it, so its plan cell is not
                // editable.
                view.ShowEditor();
                Assert.DoesNotContain(view.GridControl.Controls.Cast<Control>(), control => control.GetType().Name == "GridEditorHost");

                var menu = new GridViewMenu(view);
                // The view's private PopupMenuShowing delegate is called with a column menu and a
                // hit at the plan header, the way a right click on that header raises it.
                var handler = (PopupMenuShowingEventHandler)typeof(GridView).GetField("PopupMenuShowing", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                handler(view, new PopupMenuShowingEventArgs(GridMenuType.Column, menu, At(view, -1, plan.Caption), view.CalcHitInfo(At(view, -1, plan.Caption))));
                Assert.Equal(new[] { "Recalculate by consolidated order", "Recalculate with stock balance" }, menu.Items.Cast<DXMenuItem>().Select(item => item.Caption));
                // Clicking the second item through the non-public OnClick puts the typed 12 back
                // to 10 and lowers the third row's plan from 3 to 2.
                typeof(DXMenuItem).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(menu.Items[1], new object[] { EventArgs.Empty });
                Assert.Equal(new[] { "10.000", "10.000", "2.000" }, Column(form, "ProductionPlan"));

                // Refresh answered Yes puts the third row back to its ordered 3 and keeps 10 in
                // the first two rows.
                Answer(Panel(form).ButtonRefresh.PerformClick, Press(DialogResult.Yes));
                Assert.Equal(new[] { "10.000", "10.000", "3.000" }, Column(form, "ProductionPlan"));
            }
        }

        [Fact]
        public void ApplyAndOkStoreThePlanReopenedAsSavedClearingDeletesItAndCancelAsks()
        {
            using (var app = new App())
            {
                Order("Cafe store", Day, ("301", 10, null));
                var form = Open(app);
                Type(Blank(form).GridView, 0, Blank(form).GridView.Columns["ProductionPlan"], 12m);
                // Cancel with an unsaved plan asks first; No keeps the form open with its edits.
                Assert.Equal(new[] { "The changes are not saved and will be lost. Go on?" }, Answer(Panel(form).ButtonCancel.PerformClick, Press(DialogResult.No)).Select(Message));
                Panel(form).ButtonApply.PerformClick();
                Assert.Equal(12m, Plan().Items.Single().Amount);

                Panel(form).ButtonOK.PerformClick();
                form = Open(app);
                Assert.Equal(new[] { "12.000" }, Column(form, "ProductionPlan"));
                // Refreshing answered Yes drops the saved plan from the form, and the OK that
                // follows leaves no plan stored on the server.
                Answer(Panel(form).ButtonRefresh.PerformClick, Press(DialogResult.Yes));
                Panel(form).ButtonOK.PerformClick();
                Assert.Null(Plan());
            }
        }

        [Fact]
        public void DoubleClickOnAStoreCellOpensItsOrdersUnlessTheUserMayNotOpenThem()
        {
            using (var app = new App())
            {
                Order("Cafe store", Day, ("301", 10, null));
                var form = Open(app);
                DoubleClick(form, 0, "Cafe store");
                Assert.IsType<ProductionOrderForm>(CurrentTab);

                // The order form opened by the double click is now the current tab, so the list
                // page is opened again before Open.
                app.Main.OpenPage(new ConsolidatedOrderTab("Consolidated orders"));
                form = Open(app);
                // The session is switched to the Cook user after the form is open, so only the
                // double click runs under that user and the consolidated form stays the current
                // tab.
                ServerSession.CurrentSession = new ServerSession(Entity<User>(user => user.NameLocal == "Cook"));
                DoubleClick(form, 0, "Cafe store");
                Assert.Same(form, CurrentTab);
            }
        }

        [Fact]
        public void StationCardsOfTheCheckedRowsOrOfAllRows()
        {
            using (var app = new App())
            {
                Order("Cafe store", Day, ("301", 10, null), ("203", 3, null));
                var form = Open(app);
                // With no rows checked the station card button only shows a message.
                Assert.Equal(new[] { "Select the products to view their station cards." }, Answer(() => Click(form, "buttonStationCard"), Press(DialogResult.OK)).Select(Message));

                // Only the last record, Mashed potatoes with 3 ordered, is checked, so the preview
                // holds its card and not Beef stew's.
                Blank(form).GetCurrentTabRecords().Last().Selected = true;
                Answer(() => Click(form, "buttonStationCard"), Press(DialogResult.OK));
                Assert.Contains("Mashed potatoes: 3 kg", Preview());
                Assert.DoesNotContain("Beef stew: 10 portion", Preview());

                Answer(() => Click(form, "buttonPrintAll"), Press(DialogResult.OK));
                Assert.Contains("Beef stew: 10 portion", Preview());
            }
        }

        [Fact]
        public void HfListPreparesTheChosenTabsFromThePlanSharedOverTheOrdersElseSaysThereIsNothing()
        {
            using (var app = new App())
            {
                Order("Cafe store", Day, ("301", 10, null), ("303", 5, null));
                Order("Bar", Day, ("301", 10, null));
                var form = Open(app);
                // Worked shares: the plan of 30 Beef stew is three times the 10 that need 1 Gravy
                // and 1.5 Mashed potatoes, giving 3 and 4.5; 3 Gravy at 0.8 Stock base per unit
                // gives 2.4.
                Type(Blank(form).GridView, 0, Blank(form).GridView.Columns["ProductionPlan"], 30m);
                Answer(() => Click(form, "buttonHFList"), Press(DialogResult.OK));

                var register = (PreparedRegisterForm)CurrentTab;
                // Rows without a product are left out, so only the semi-finished products are
                // compared.
                Assert.Equal(new[] { "Gravy 3", "Mashed potatoes 4.5", "Stock base 2.4" }, ((List<PreparedRegisterItem>)Get<GridControl>(register, "gridPrepared").DataSource).Where(item => item.Product != null)
                    .Select(item => item.Product.NameLocal + " " + item.Amount.Value.ToString("0.###")));
            }
            using (var app = new App())
            {
                // An order of Beef alone has no semi-finished products, so preparing the register
                // only brings up a message.
                Order("Cafe store", Day, ("101", 10, "Box 5 kg"));
                var form = Open(app);
                Assert.Equal(new[] { "The order does not contain semi-finished products." }, Answer(() => Click(form, "buttonHFList"), Press(DialogResult.OK)).Select(Message));
            }
        }

        [Fact]
        public void ProduceOpensAProductionActPerStoreOfThePlannedProducibleRowsElseSaysSo()
        {
            using (var app = new App())
            {
                Order("Cafe store", Day, ("301", 10, null), ("101", 10, "Box 5 kg"), ("303", 5, null));
                var form = Open(app);
                Type(Blank(form).GridView, 0, Blank(form).GridView.Columns["ProductionPlan"], 12m);
                Click(form, "buttonProduce");
                // Each production document form opened by Produce is turned into one line of its
                // items with amount and store.
                var acts = app.Tabs<ProductionDocumentForm>().Select(act => string.Join(", ", Get<ProductionDocument>(act, "document").DocItems
                    .Select(item => item.Product.NameLocal + " " + item.Amount.ToString("0.###") + " " + item.Store.NameLocal))).ToArray();
                // Beef stew uses the typed plan of 12 and goes to Kitchen; Pancakes uses its
                // ordered 5 and goes to Main store. Beef in boxes, which has no editable plan,
                // gets no act.
                Assert.Equal(new[] { "Beef stew 12 Kitchen", "Pancakes 5 Main store" }, acts);
            }
            using (var app = new App())
            {
                Order("Cafe store", Day, ("101", 10, "Box 5 kg"));
                var form = Open(app);
                // An order of Beef alone has no producible rows, so Produce only reports that the
                // act could not be created.
                Assert.Contains("Failed to create", Answer(() => Click(form, "buttonProduce"), Press(DialogResult.OK)).Select(Message).Single());
            }
        }

        [Fact]
        public void CookingPlaceTasksPrintAndExcelOfTheOrder()
        {
            using (var app = new App())
            {
                Order("Cafe store", Day, ("301", 10, null), ("303", 5, null));
                var form = Open(app);
                Click(form, "buttonCookingPlaceTasks");
                Assert.Equal("Cooking place task " + Day.ToShortDateString() + " Restaurant", CurrentCaption);

                // The cooking place task tab opened above is now current, so the list page is
                // opened again to reach a fresh form.
                app.Main.OpenPage(new ConsolidatedOrderTab("Consolidated orders"));
                form = Open(app);
                Click(form, "buttonPrint");
                Assert.Contains(Preview(), line => line.Contains("Beef stew") && line.Contains("10"));

                var file = TempFile();
                Answer(() => Click(form, "excelExportControl"), SaveAs(file), Press(DialogResult.OK));
                // The sheet row holds three values before the product name, the columns that Rows
                // skips, followed by the same amounts as the grid.
                Assert.Contains("1 | False | 301 | Beef stew | portion | portion | 10 | 0 | 0 | 10 | 10 | 10", Sheet(file));
            }
        }

        [Fact]
        public void ShipCreatesTheDaysShipmentDocumentsAsksBeforeRedoingThemAndTheirPrintsPreview()
        {
            using (var app = new App())
            {
                Order("Cafe store", Day, ("301", 10, null));
                var list = OpenList(app);
                // Before anything is shipped, the shipment report is refused with an error.
                Assert.StartsWith("Error: There are no processed shipment documents", Answer(() => ItemClick(list, "barButtonItemConsolidatedOutgoingInvoiceReport"), Press(DialogResult.OK)).Single());

                Answer(() => Click(list, "buttonShip"), Press(DialogResult.OK));
                // The linked document ids come back sorted, so the two reads can be compared with
                // Assert.Equal.
                var linked = Linked();
                Assert.NotEmpty(linked);
                Click(list, "buttonRefresh");
                Assert.EndsWith("shipped 100%, received 0%", ListRows(Get<GridView>(list, "gridView")).Single());

                // A second Ship asks first; Cancel leaves the linked documents exactly as they
                // were.
                Answer(() => Click(list, "buttonShip"), Press(DialogResult.Cancel));
                Assert.Equal(linked, Linked());

                ItemClick(list, "barButtonItemConsolidatedOutgoingInvoiceReport");
                Assert.Contains(Preview(), line => line.StartsWith("Outgoing invoice"));
            }
        }

        [Fact]
        public void ShipNeedsThePermissionAndAnOpenPeriodAndTheClosedPeriodLocksTheOrder()
        {
            using (var app = new App())
            {
                // A fixed past day that the tests expect to lie in a closed period.
                var closed = new DateTime(2025, 1, 20);
                Order("Cafe store", closed, ("301", 10, null));
                var list = OpenList(app);
                var period = Get<PeriodControl>(list, "periodControl");
                period.DateFrom = closed;
                Click(list, "buttonRefresh");
                // The list row of a closed day keeps Ship disabled.
                Assert.False(Get<SimpleButton>(list, "buttonShip").Enabled);

                ItemClick(list, "barButtonItemOpen");
                var form = (ConsolidatedOrderForm)CurrentTab;
                // The form of a closed day disables Produce, the register, station cards and OK
                // together.
                Assert.Equal(new[] { false, false, false, false }, new[] { "buttonProduce", "buttonHFList", "buttonStationCard" }
                    .Select(name => Get<SimpleButton>(form, name).Enabled).Concat(new[] { Panel(form).ButtonOK.Enabled }));
            }
            using (var app = new App())
            {
                Order("Cafe store", Day, ("301", 10, null));
                // The Planner user still sees the day's row but cannot ship it.
                ServerSession.CurrentSession = new ServerSession(Entity<User>(user => user.NameLocal == "Planner"));
                var list = OpenList(app);
                Assert.Single(ListRows(Get<GridView>(list, "gridView")));
                Assert.False(Get<SimpleButton>(list, "buttonShip").Enabled);
            }
        }

        [Fact]
        public void AnOrderChangedAfterItsLimitRefreshesTheOpenOrderWithOneWarning()
        {
            using (var app = new App())
            {
                var order = Order("Cafe store", Day, ("301", 10, null));
                var form = Open(app);
                // The order is changed and saved again after the form is open; the time taken
                // after the save is passed in as the change time.
                order.Items.Single().Amount = 14;
                ServiceClientFactory.DocumentService.SaveDocument(order).CallSync();
                var changed = DateTime.Now;
                Assert.Equal(new[] { "Product quantities in some documents have been changed." },
                    Answer(() => form.SetData(Day, order.DepartmentTo, changed, order.OrderBlankId), Press(DialogResult.OK)).Select(Message));
                Assert.Equal(new[] { "14.000" }, Column(form, "TotalOrderedPackageAmount"));
                Assert.Empty(Answer(() => form.SetData(Day, order.DepartmentTo, changed, order.OrderBlankId)));
            }
        }

        /// <summary>
        /// A processed order of the Daily kitchen blank at noon of the day, from the store: rows of product code,
        /// amount in the main unit and container.
        /// </summary>
        private static ProductionOrderDocument Order(string store, DateTime day, params (string Num, decimal Amount, string Container)[] rows)
        {
            // Each row is placed on the first tab of the blank that lists its product, and takes
            // that tab's store, name and number. A container name that the product lacks makes
            // Single throw; no name gives Guid.Empty. Line numbers count up from 1 as items are
            // added.
            var blank = Entity<ProductionOrderBlank>(b => b.BlankName == "Daily kitchen");
            var order = new ProductionOrderDocument(Guid.NewGuid(), day.AddHours(12), null, DocumentStatus.PROCESSED)
            {
                OrderBlankId = blank.Id,
                DocStore = Entity<Store>(s => s.NameLocal == store),
                DocDepartmentTo = blank.Department
            };
            foreach (var row in rows)
            {
                var product = Product(row.Num);
                var tab = blank.BlankTabs.First(t => t.BlankItems.Any(item => Equals(item.Product, product)));
                order.Items.Add(new ProductionOrderItem(Guid.NewGuid(), 1, product, row.Amount, product.MainUnit, order, null, tab.Store, tab.Name, tab.Num, null, order.Items.Count + 1)
                {
                    ContainerId = row.Container == null ? Guid.Empty : product.Containers.Single(c => c.Name == row.Container).Id
                });
            }
            // The server's saved copy is returned, so a test can change it and save it again.
            return (ProductionOrderDocument)ServiceClientFactory.DocumentService.SaveDocument(order).CallSync();
        }

        private static ConsolidatedOrderManager OpenList(App app)
        {
            // The list page is opened anew on every call and read back as the current tab.
            app.Main.OpenPage(new ConsolidatedOrderTab("Consolidated orders"));
            return (ConsolidatedOrderManager)CurrentTab;
        }

        private static ConsolidatedOrderForm Open(App app)
        {
            // Opens the focused row of a freshly opened list, which the tests expect to be the day
            // of the Daily kitchen blank.
            ItemClick(OpenList(app), "barButtonItemOpen");
            return (ConsolidatedOrderForm)CurrentTab;
        }

        /// <summary>
        /// Clicks a bar item as the entry of a menu that links it does.
        /// </summary>
        private static void ItemClick(object owner, string name)
        {
            // The non-public CreateToolStripItem builds a menu entry bound to the bar item, and
            // clicking that entry fires the item's click.
            var item = Get<BarItem>(owner, name);
            ((ToolStripItem)typeof(BarItem).GetMethod("CreateToolStripItem", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, null)).PerformClick();
        }

        /// <summary>
        /// A double click on a cell of the current tab: the mouse is put over it.
        /// </summary>
        private static void DoubleClick(ConsolidatedOrderForm form, int row, string caption)
        {
            // The screen cursor is moved over the cell before the non-public OnDoubleClick is
            // invoked, so a handler that finds the cell from the mouse position gets this one.
            var grid = Blank(form).BrarovoGrid;
            Cursor.Position = grid.PointToScreen(At(Blank(form).GridView, row, caption));
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// A point of the cell (row -1: the header) of the column with the caption, in the grid control.
        /// </summary>
        private static System.Drawing.Point At(GridView view, int row, string caption)
        {
            // The cell is found in the single DataGridView inside the grid control by header
            // caption; row -1 gives the header cell. Three pixels are added so the point lies
            // inside the cell, and the table's offset turns it into grid control coordinates. A
            // caption shared by two columns makes Single throw.
            var table = view.GridControl.Controls.OfType<DataGridView>().Single();
            var column = table.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == caption);
            var cell = table.GetCellDisplayRectangle(column.Index, row, false);
            return new System.Drawing.Point(table.Left + cell.X + 3, table.Top + cell.Y + 3);
        }

        private static BlankControl Blank(ConsolidatedOrderForm form)
        {
            return Get<BlankControl>(form, "blankControl");
        }

        private static BrarovoRefreshOkCancelApplyPanel Panel(ConsolidatedOrderForm form)
        {
            return Get<BrarovoRefreshOkCancelApplyPanel>(form, "panelRefreshOkCancelApply");
        }

        /// <summary>
        /// The header and rows of the current tab as the grid shows them, from the product on.
        /// </summary>
        private static string[] Rows(ConsolidatedOrderForm form)
        {
            var view = Blank(form).GridView;
            // The first three visible columns, which come before the product, are skipped so the
            // rows start at Product.
            var columns = view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).Skip(3).ToList();
            return new[] { string.Join(" | ", columns.Select(c => c.Caption)) }
                .Concat(Enumerable.Range(0, view.RowCount).Select(h => string.Join(" | ", columns.Select(c => view.GetRowCellDisplayText(h, c))))).ToArray();
        }

        private static string[] Column(ConsolidatedOrderForm form, string fieldName)
        {
            var view = Blank(form).GridView;
            // Display text is read by field name rather than caption, for every row of the current
            // tab.
            return Enumerable.Range(0, view.RowCount).Select(h => view.GetRowCellDisplayText(h, fieldName)).ToArray();
        }

        private static string[] ListRows(GridView view)
        {
            var columns = view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            return Enumerable.Range(0, view.RowCount).Select(h => string.Join(" | ", columns.Select(c => view.GetRowCellDisplayText(h, c)))).ToArray();
        }

        private static string Message(string window)
        {
            // Keeps the text after the first colon and space: "Error: The start date ..." gives
            // "The start date ...".
            return window.Substring(window.IndexOf(": ", StringComparison.Ordinal) + 2);
        }

        private static ConsolidatedOrderDocument Plan()
        {
            // Returns the plan stored on the server for the test day and the Restaurant
            // department; the tests expect null when none is stored.
            return ServiceClientFactory.ConsolidatedOrderService.SelectConsolidatedOrder(Day, Entity<DepartmentEntity>(d => d.NameLocal == "Restaurant")).CallSync();
        }

        /// <summary>
        /// While it lives, the server's consolidated order service fails the call named, as when the server cannot be
        /// reached, and does the others.
        /// </summary>
        private sealed class FailingConsolidatedOrderService : IConsolidatedOrderService, IDisposable
        {
            /// <summary>
            /// The server's public static field that holds its consolidated order service; the
            /// constructor overwrites it and Dispose restores it.
            /// </summary>
            private static readonly FieldInfo Field = typeof(BackOfficeServer).GetField("ConsolidatedOrderService");
            /// <summary>
            /// Field initializers run before the constructor body, so this holds the real service
            /// before the field is overwritten with this instance.
            /// </summary>
            private readonly IConsolidatedOrderService server = BackOfficeServer.ConsolidatedOrderService;
            private readonly string failing;

            public FailingConsolidatedOrderService(string failing)
            {
                this.failing = failing;
                Field.SetValue(null, this);
            }

            public void Dispose()
            {
                Field.SetValue(null, server);
            }

            private CallOperator<T> Call<T>(string name, Func<CallOperator<T>> call)
            {
                // Only the named call is replaced by an operation that throws
                // InvalidOperationException with the server message; every other call is passed to
                // the real service.
                return name == failing ? new CallOperator<T>(() => throw new InvalidOperationException("The server cannot be reached.")) : call();
            }

            public CallOperator<List<ConsolidatedOrderField>> SelectConsolidatedOrderFields(DateTime date, DepartmentEntity department, Guid? orderBlankId)
            {
                return Call(nameof(SelectConsolidatedOrderFields), () => server.SelectConsolidatedOrderFields(date, department, orderBlankId));
            }

            public CallOperator<ConsolidatedOrderDocument> SelectConsolidatedOrder(DateTime date, DepartmentEntity department)
            {
                return Call(nameof(SelectConsolidatedOrder), () => server.SelectConsolidatedOrder(date, department));
            }

            public CallOperator<bool> SaveConsolidatedOrderDocument(ConsolidatedOrderDocument document, bool delete)
            {
                return Call(nameof(SaveConsolidatedOrderDocument), () => server.SaveConsolidatedOrderDocument(document, delete));
            }

            public CallOperator<List<IntegratedProductionOrder>> SelectIntegratedOrders(DateTime dateFrom, DateTime dateTo, BusinessDateSettings businessDateSettings)
            {
                return Call(nameof(SelectIntegratedOrders), () => server.SelectIntegratedOrders(dateFrom, dateTo, businessDateSettings));
            }

            public CallOperator<Dictionary<DocumentType, List<Guid>>> GetConsolidatedOrderLinkedDocumentsIds(DateTime date, DepartmentEntity department,
                Guid? orderBlankId, bool withDeleted, bool withNotProcessed)
            {
                return Call(nameof(GetConsolidatedOrderLinkedDocumentsIds), () => server.GetConsolidatedOrderLinkedDocumentsIds(date, department, orderBlankId, withDeleted, withNotProcessed));
            }
        }

        private static List<Guid> Linked()
        {
            var blank = Entity<ProductionOrderBlank>(b => b.BlankName == "Daily kitchen");
            // Deleted documents are left out and unprocessed ones kept, and the ids of all
            // document types are flattened into one sorted list.
            return ServiceClientFactory.ConsolidatedOrderService.GetConsolidatedOrderLinkedDocumentsIds(Day, blank.Department, blank.Id, false, true).CallSync()
                .SelectMany(pair => pair.Value).OrderBy(id => id).ToList();
        }
    }
}
