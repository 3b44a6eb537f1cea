/*
 * Drives the Orders page's production-order screens through the App harness and checks both what
 * the controls show and what the document service stores. Each test opens its own App in a using
 * block, reaches controls by name with Get, and answers dialogs through Answer with scripted
 * replies such as Press or SaveAs. Answer returns the dialog texts, which the tests then assert.
 * The helpers Order and Save put known documents straight into the service, and Orders and
 * Statuses read them back. ServerSession.CurrentSession and Config are shared state, so a test
 * that needs another user or another last blank sets it before the screen reads it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Brarovo.Common;
using Brarovo.Data;
using Brarovo.Framework.UI.Common;
using Brarovo.UI;
using Brarovo.UI.Common;
using Brarovo.UI.DocumentManager;
using Brarovo.UI.Production;
using Xunit;
using static Brarovo.Production.Tests.App;

namespace Brarovo.Production.Tests
{
    /// <summary>
    /// The Orders page's production orders: list, new, save and process, open, copy, ship, shipment documents,
    /// group actions, Excel, and the rules behind them.
    /// </summary>
    public class ProductionOrderTests
    {
        /// <summary>
        /// Tomorrow at 05:00, the start of the order day. The date editor snaps any time to this
        /// hour (13:00 becomes 05:00 in the new-order test), so this equals a new form's default
        /// date and is the default date of Order(). It is computed once, when the type is first
        /// used.
        /// </summary>
        private static readonly DateTime Tomorrow = DateTime.Today.AddDays(1).AddHours(5);

        [Fact]
        public void ProductionTabShowsOnlyWithOrderPermissionsAndF5RefreshesIt()
        {
            using (var app = new App())
            {
                var grid = OpenList(app);
                Assert.Equal("Production orders", Get<XtraTabControl>(CurrentTab, "tabControl").SelectedTabPage.Text);
                // Saving through the service does not touch the open grid, so RowCount only
                // becomes 1 after the F5 below is handled.
                Save(Order("Cafe store", "Daily kitchen", DocumentStatus.PROCESSED, 2m));
                var message = new Message();
                // ProcessCmdKey is a non-public Form method, so reflection calls it on the main
                // form with an empty Message and F5. This has the same effect as pressing the key.
                typeof(MainForm).GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(app.Main, new object[] { message, Keys.F5 });
                Assert.Equal(1, View(grid).RowCount);

                // The Orders tab is closed so that OpenList builds a fresh page under the next
                // session, whose rights decide which inner tab pages exist.
                TabManager.INSTANCE.DeleteCurrentTab();
                ServerSession.CurrentSession = new ServerSession(Entity<User>(user => user.NameLocal == "Store manager"));
                OpenList(app);
                var tabs = Get<XtraTabControl>(CurrentTab, "tabControl");
                Assert.Empty(tabs.TabPages.Cast<XtraTabPage>().Where(page => page.Text == "Production orders"));
            }
        }

        /// <summary>
        /// Checks the new-order defaults, that the listed blanks depend on the chosen date, and
        /// that changes are confirmed before entered amounts are dropped.
        /// </summary>
        [Fact]
        public void NewOrderIsForTomorrowAtTheDayStartWithANumberTheBlanksOfTheDateAndTheLastBlankChosen()
        {
            using (var app = new App())
            {
                // The stored value is a blank Id; the new form preselects that blank in the
                // department combo, which is checked below.
                Config.ProductionOrderLastBlank = Entity<ProductionOrderBlank>(blank => blank.BlankName == "Bakery weekly").Id;
                var form = NewOrder(app);
                Assert.Equal(Tomorrow, Get<DateEdit>(form, "dateEditDate").DateTime);
                // The number is 1 because no order exists yet in this App.
                Assert.Equal("1", Get<TextEdit>(form, "textEditDocumentNumber").Text);
                var combo = Get<ComboBoxEdit>(form, "comboDepartmentTo");
                // Each item reads "blank - department", sorted by text. Only blanks valid on the
                // date are listed, so Weekend menu is absent for tomorrow, can be chosen on
                // 2099-06-01 and is gone again on 2100-01-01.
                Assert.Equal(new[] { "Bakery weekly - Restaurant", "Daily kitchen - Restaurant", "Partner goods - Franchise partner", "Prepaid meat - Restaurant" },
                    combo.Properties.Items.Cast<object>().Select(item => item.ToString()));
                Assert.Equal("Bakery weekly - Restaurant", combo.SelectedItem.ToString());

                Fill(form, "Cafe store", "Daily kitchen", 4, 2);
                Assert.Equal(new[] { "Hot (Kitchen)", "Cold (Main store)" }, Get<XtraTabControl>(Get<BlankControl>(form, "blankControl"), "tabControl").TabPages.Cast<XtraTabPage>().Select(page => page.Text));
                // The total counts pieces, not packages. 4 packages of 301 with no container give
                // 4, and 2 packages of 101 give 10 (the saved-order test stores 101:10), so the
                // label reads 14.
                Assert.Equal("Total in order: 14", Get<LabelControl>(form, "labelTotalOrderAmount").Text);

                var date = Get<DateEdit>(form, "dateEditDate");
                date.DateTime = new DateTime(2099, 6, 1, 13, 0, 0);
                Assert.Equal(new DateTime(2099, 6, 1, 5, 0, 0), date.DateTime);
                // Switching the blank after amounts were typed asks before dropping them; Yes goes
                // on with the new blank.
                Assert.Equal(new[] { "Question: The changes are not saved and will be lost. Go on?" }, Answer(() => Fill(form, null, "Weekend menu", 1), Press(DialogResult.Yes)));
                // No cancels the date change, so the time-snapped 2099 date stays, as the next
                // assertion shows.
                Assert.Equal(new[] { "Question: The changes are not saved and will be lost. Go on?" }, Answer(() => date.DateTime = new DateTime(2100, 1, 1), Press(DialogResult.No)));
                Assert.Equal(new DateTime(2099, 6, 1, 5, 0, 0), date.DateTime);
                Answer(() => date.DateTime = new DateTime(2100, 1, 1), Press(DialogResult.Yes));
                Assert.DoesNotContain("Weekend menu - Cafe", combo.Properties.Items.Cast<object>().Select(item => item.ToString()));

                var bar = Entity<Store>(store => store.NameLocal == "Bar");
                // The flag is set only on the in-memory entity. The lookup below expects an
                // exact-name search with deleted items shown to still return it.
                bar.Deleted = true;
                var customers = Get<BrarovoCompletion>(form, "completionStoreFrom").Properties;
                Assert.Equal(new object[] { bar }, customers.DataModel.GetItems("Bar", customers.ExactNameDeletedITemsShow).Select(customers.DataModel.GetValue));
            }
        }

        /// <summary>
        /// A product placed on two tabs of one blank keeps a separate amount per tab when the
        /// customer changes. A refresh after the blank is deleted leaves no rows.
        /// </summary>
        [Fact]
        public void ACustomerChangeKeepsTheAmountsOfAProductInTwoTabsAndARefreshWithoutTheBlankEmptiesTheOrder()
        {
            using (var app = new App())
            {
                var blank = Entity<ProductionOrderBlank>(b => b.BlankName == "Daily kitchen");
                // Adding 301 to the second tab as well puts the same product in two tabs of the
                // blank.
                blank.BlankTabs[1].BlankItems.Add(new ProductionOrderBlankItem(Product("301")));
                var form = NewOrder(app);
                Fill(form, "Cafe store", "Daily kitchen", 4, 2);
                var model = Get<BlankControl>(form, "blankControl").Model;
                // Last() picks the second-tab copy of 301, so the first tab keeps the 4 packages
                // typed by Fill.
                model.AllTabsItems.Last(item => item.Product.Num == "301").CountPacking = 7;
                Get<BrarovoCompletion>(form, "completionStoreFrom").EditValue = Entity<Store>(s => s.NameLocal == "Bar");
                // The model is fetched again because the customer change rebuilds it; the old
                // reference would not show the result.
                model = Get<BlankControl>(form, "blankControl").Model;
                Assert.Equal(new decimal?[] { 4, 7 }, model.AllTabsItems.Where(item => item.Product.Num == "301").Select(item => item.CountPacking));

                blank.Deleted = true;
                // Yes accepts the warning about losing unsaved changes before the refresh reloads
                // a blank that is now deleted.
                Answer(form.OnBrarovoRefresh, Press(DialogResult.Yes));
                Assert.Empty(Get<BlankControl>(form, "blankControl").Model.AllTabsItems);
            }
        }

        [Fact]
        public void OkSavesTheProcessedOrderAndTheListShowsItsBlankPartiesAndShipping()
        {
            using (var app = new App())
            {
                var grid = OpenList(app);
                // Reads the non-public static list of message filters on Application. Its count
                // before the form opens and after Ok shows that the form removes any filter it
                // added.
                var messageFilters = (System.Collections.IList)typeof(Application).GetField("message_filters", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
                var filterCount = messageFilters.Count;
                var form = NewOrder(app);
                Fill(form, "Cafe store", "Daily kitchen", 4, 2);
                Assert.Equal(new[] { "Question: Save the document?" }, Answer(form.OnBrarovoOk, Press(DialogResult.Yes)));
                Assert.Equal(filterCount, messageFilters.Count);

                var stored = Orders().Single();
                Assert.Equal(DocumentStatus.PROCESSED, stored.Status);
                // Only rows with amounts are kept, in blank order. 2 packages of 101 are stored as
                // 10, so one package of 101 holds 5.
                Assert.Equal(new[] { "301:4", "101:10" }, stored.Items.Select(item => item.Product.Num + ":" + item.Amount.ToString("0.##")));
                Assert.Equal("Restaurant", stored.DepartmentTo.NameLocal);
                var row = (ProductionListRecord)View(grid).GetRow(0);
                // The list row takes blank name, customer and performer from the saved order. A
                // processed, unshipped order is ready for shipment.
                Assert.Equal(new object[] { "Daily kitchen", "Cafe store", "Restaurant", true, false }, new object[] { row.OrderBlankName, row.StoreFromAsString, row.ExecutorToAsString, row.IsReadyForShipment, row.IsShipped });
            }
        }

        /// <summary>
        /// Ok refuses to save without a customer, without a department, or with franchise parties
        /// on both sides, and it warns before saving on a blank not valid on the date.
        /// </summary>
        [Fact]
        public void SaveIsRefusedWithoutCustomerOrPerformerFromFranchiseToFranchiseOrOnABlankNotActual()
        {
            using (var app = new App())
            {
                var form = NewOrder(app);
                // The checks run in a fixed order: customer first, then department, then the
                // franchise pair, then blank validity. Each step below clears only the error
                // before it.
                Assert.Equal(new[] { "Error: Select the customer." }, Answer(form.OnBrarovoOk, Press(DialogResult.OK)));

                Get<BrarovoCompletion>(form, "completionStoreFrom").EditValue = Entity<Store>(store => store.NameLocal == "Cafe store");
                Get<ComboBoxEdit>(form, "comboDepartmentTo").SelectedItem = null;
                Assert.Equal(new[] { "Error: Select the department the order is sent to." }, Answer(form.OnBrarovoOk, Press(DialogResult.OK)));

                // A null store keeps the customer already set. Partner goods goes to the Franchise
                // partner department, as the combo text shows.
                Fill(form, null, "Partner goods");
                Get<BrarovoCompletion>(form, "completionStoreFrom").EditValue = Entity<User>(user => user.NameLocal == "Franchise partner");
                Assert.Equal(new[] { "Error: The customer and the performer cannot both be braratroFranchise counteragents." }, Answer(form.OnBrarovoOk, Press(DialogResult.OK)));
                // None of the refused attempts stored a document.
                Assert.Empty(Orders());

                // The date is 2099-12-31, so Orders(), which only reads from today through two
                // days ahead, never sees this order.
                var order = Save(Order("Cafe store", "Weekend menu", DocumentStatus.PENDING, 1m, new DateTime(2099, 12, 31, 5, 0, 0)));
                ChainCommonInstance.INSTANCE.OpenProductionOrder(order.Id);
                form = (ProductionOrderForm)CurrentTab;
                Get<DateEdit>(form, "dateEditDate").DateTime = new DateTime(2100, 1, 1);
                // Moving the date into 2100 makes the blank invalid. Cancel on the warning must
                // leave the stored date in 2099, which the next line reads back.
                Assert.Equal(new[] { "Warning: The order form \"Weekend menu\" is not valid on 01/01/2100. Continue?" }, Answer(form.OnBrarovoOk, Press(DialogResult.Cancel)));
                Assert.Equal(2099, ServiceClientFactory.DocumentService.GetDocument(DocumentType.PRODUCTION_ORDER, order.Id).CallSync().DateIncoming.Year);
            }
        }

        [Fact]
        public void OverdueOrdersAreNotProcessedAndChangesPastTheLimitKeepTheOriginalAmounts()
        {
            using (var app = new App())
            {
                // This user is expected to be bound by order deadlines. Prepaid meat is the blank
                // whose deadline has passed.
                ServerSession.CurrentSession = new ServerSession(Entity<User>(user => user.NameLocal == "Order clerk"));
                var form = NewOrder(app);
                Fill(form, "Cafe store", "Prepaid meat", 1);
                Assert.Equal(new[] { "Error: The order deadline has passed. The document cannot be processed now." }, Answer(form.OnBrarovoOk, Press(DialogResult.OK)));

                form = NewOrder(app);
                Fill(form, "Cafe store", "Bakery weekly", 3, 1);
                Answer(form.OnBrarovoOk, Press(DialogResult.Yes));
                ChainCommonInstance.INSTANCE.OpenProductionOrder(Orders().Single().Id);
                form = (ProductionOrderForm)CurrentTab;
                // Raises the first row from 3 to 5 packages after the order was saved. The saved
                // result keeps 3 as the original amount and records when the amounts changed.
                Type(Get<BlankControl>(form, "blankControl").GridView, 0, Get<GridColumn>(Get<BlankControl>(form, "blankControl"), "columnCountPacking"), 5m);
                Answer(form.OnBrarovoOk, Press(DialogResult.Yes));

                var stored = Orders().Single();
                // On Bakery weekly a package is one piece, so 5 packages are stored as amount 5.
                Assert.Equal(5m, stored.Items[0].Amount);
                Assert.Equal(3m, stored.Items[0].AmountOriginal);
                Assert.NotNull(stored.DateChangedAmounts);
            }
        }

        [Fact]
        public void ProcessedOrdersLoseTheirZeroRows()
        {
            using (var app = new App())
            {
                var form = NewOrder(app);
                // The first row gets 0 packages. Only the row with 2 packages (product 101)
                // survives processing.
                Fill(form, "Cafe store", "Daily kitchen", 0, 2);
                Answer(form.OnBrarovoOk, Press(DialogResult.Yes));
                Assert.Equal(new[] { "101" }, Orders().Single().Items.Select(item => item.Product.Num));
            }
        }

        [Fact]
        public void TheListOpensAndCopiesAnOrder()
        {
            using (var app = new App())
            {
                var grid = OpenList(app);
                // row: 1 takes the blank's second row, product 101. 6.4 packages of five pieces
                // give amount 32.
                var order = Save(Order("Cafe store", "Daily kitchen", DocumentStatus.PROCESSED, 6.4m, row: 1));
                grid.RefreshGrid();
                // Enter on the focused row opens the order in a new tab, whose caption matches the
                // document's.
                KeyDown(View(grid), Keys.Enter);
                Assert.Equal(order.DocumentFullCaption, CurrentCaption);
                Assert.Equal(order.DocumentNumber, Get<TextEdit>(CurrentTab, "textEditDocumentNumber").Text);
                Assert.Equal(6.4m, Get<BlankControl>(CurrentTab, "blankControl").Model.AllTabsItems.Single(item => item.Product.Num == "101").CountPacking);
                Answer(((ProductionOrderForm)CurrentTab).OnBrarovoOk, Press(DialogResult.Yes));
                // Re-saving keeps 32: the form works from the 6.4 packages, not from the package
                // count truncated to 6 in Order().
                Assert.Equal(32m, Orders().Single().Items.Single().Amount);

                // Selects the existing Orders tab again by its Id so the grid's Copy button acts
                // on the listed order.
                TabManager.INSTANCE.AddOrSelectPage(null, string.Empty, OrderTab.Id);
                Click(grid, "buttonCopy");
                var copy = (ProductionOrderForm)CurrentTab;
                // The copy gets a new number but keeps the processed state and the
                // blank/department pair.
                Assert.NotEqual(order.DocumentNumber, Get<TextEdit>(copy, "textEditDocumentNumber").Text);
                Assert.True(Get<CheckEdit>(copy, "checkEditProcessed").Checked);
                Assert.Equal("Daily kitchen - Restaurant", Get<ComboBoxEdit>(copy, "comboDepartmentTo").SelectedItem.ToString());
            }
        }

        [Fact]
        public void ShipMakesTheShipmentDocumentsAndASecondShipReplacesThem()
        {
            using (var app = new App())
            {
                var grid = OpenList(app);
                var order = Save(Order("Cafe store", "Daily kitchen", DocumentStatus.PROCESSED, 2m));
                grid.RefreshGrid();
                Assert.Equal(new[] { "Information: There are no shipment documents for this order." }, Answer(() => ClickMenu(View(grid), "Show shipment documents"), Press(DialogResult.OK)));

                // Ship creates the shipment documents and opens both invoices as
                // InternalTransferView tabs, captioned through Caption.
                ClickMenu(View(grid), "Ship");
                Assert.Equal(new[] { "Outgoing invoice 1", "Incoming invoice 1" }, app.Tabs<InternalTransferView>().Select(view => Caption(view)));
                // The lookup returns a single document, the outgoing invoice. It ships from
                // Kitchen, the store of the blank's Hot tab, with the order's amount of 2.
                var outgoing = (OutgoingInvoice)ProductionOrderHelper.GetLinkedDocumentsByProductionOrderIds(new[] { order.Id }).Single();
                Assert.Equal("Kitchen", outgoing.StoreFrom.NameLocal);
                Assert.Equal(2m, outgoing.Items.Single().Amount);

                // Shipping a second time asks whether to delete the existing shipment documents.
                // Yes replaces them, so the linked document's Id changes.
                Assert.Equal(new[] { "Delete shipment documents" }, Answer(() => ProductionOrderHelper.DispatchProductionOrder(order.Id), Press(DialogResult.Yes)));
                Assert.NotEqual(outgoing.Id, ProductionOrderHelper.GetLinkedDocumentsByProductionOrderIds(new[] { order.Id }).Single().Id);
                TabManager.INSTANCE.AddOrSelectPage(null, string.Empty, OrderTab.Id);
                grid.RefreshGrid();
                Assert.True(((ProductionListRecord)View(grid).GetRow(0)).IsShipped);
                ClickMenu(View(grid), "Show shipment documents");
                Assert.IsType<InternalTransferView>(CurrentTab);
            }
        }

        [Fact]
        public void ARightClickOnASelectedOrderKeepsTheSelectionForShowShipmentDocuments()
        {
            using (var app = new App())
            {
                var grid = OpenList(app);
                foreach (var store in new[] { "Cafe store", "Bar" })
                {
                    // The shipment documents are created through the service, so both orders are
                    // shipped before the grid loads.
                    ServiceClientFactory.ProductionService.CreateDocumentsByProductionOrder(Save(Order(store, "Daily kitchen", DocumentStatus.PROCESSED, 2m)).Id).CallSync();
                }
                grid.RefreshGrid();
                Select(View(grid), 0, 1);
                // The grid control hosts a DataGridView. The right click has to reach that table
                // to exercise its mouse handling.
                var table = View(grid).GridControl.Controls.OfType<DataGridView>().Single();
                var cell = table.GetCellDisplayRectangle(0, 1, false);
                // OnMouseDown is protected, so reflection raises a right button press 2 pixels
                // inside the second row's first cell, on a row that is already selected.
                typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(table, new object[] { new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + 2, 0) });
                ClickMenu(View(grid), "Show shipment documents");
                // Two tabs open, which the test takes to mean the right click kept the two-row
                // selection instead of selecting only the clicked row.
                Assert.Equal(2, app.Tabs<InternalTransferView>().Count());
            }
        }

        [Fact]
        public void ShipIsOfferedOnlyUnderItsRules()
        {
            using (var app = new App())
            {
                var grid = OpenList(app);
                Save(Order("Cafe store", "Daily kitchen", DocumentStatus.PROCESSED, 2m));
                grid.RefreshGrid();
                ChainCommonInstance.INSTANCE.OpenProductionOrder(Orders().Single().Id);
                var form = (ProductionOrderForm)CurrentTab;
                Assert.True(Get<SimpleButton>(form, "buttonDispatchProduction").Enabled);
                // Typing a new amount leaves unsaved changes, which disables the form's Ship
                // button until the order is saved.
                Type(Get<BlankControl>(form, "blankControl").GridView, 0, Get<GridColumn>(Get<BlankControl>(form, "blankControl"), "columnCountPacking"), 3m);
                Assert.False(Get<SimpleButton>(form, "buttonDispatchProduction").Enabled);

                ServerSession.CurrentSession = new ServerSession(Entity<User>(user => user.NameLocal == "Order clerk"));
                // Under this user the row menu still lists Ship but disabled.
                Assert.False(RowMenu(View(grid)).Single(item => item.Caption == "Ship").Enabled);
            }
        }

        [Fact]
        public void GroupActionsDeleteProcessAndUndoTheSelectedOrdersButNotOverdueOnes()
        {
            using (var app = new App())
            {
                var grid = OpenList(app);
                Save(Order("Cafe store", "Daily kitchen", DocumentStatus.PENDING, 2m));
                Save(Order("Cafe store", "Prepaid meat", DocumentStatus.PENDING, 1m));
                grid.RefreshGrid();
                ServerSession.CurrentSession = new ServerSession(Entity<User>(user => user.NameLocal == "Order clerk"));
                Select(View(grid), 0, 1);
                // The group Process goes through each selected order. The overdue one is reported
                // with a prefix and stays pending, while the other is processed.
                Assert.Equal(new[] { "Error: 2: The order deadline has passed. The document cannot be processed now." }, Answer(() => ClickMenu(View(grid), "Process"), Press(DialogResult.OK)));
                Assert.Equal(new[] { ("Daily kitchen", DocumentStatus.PROCESSED), ("Prepaid meat", DocumentStatus.PENDING) }, Statuses());

                // The rows are selected again before each group action instead of relying on the
                // selection left by the previous action.
                Select(View(grid), 0, 1);
                ClickMenu(View(grid), "Undo processing");
                Select(View(grid), 0, 1);
                Answer(() => ClickMenu(View(grid), "Delete"), Press(DialogResult.Yes));
                // Undo processing raised no dialog, and Delete with Yes marks both orders deleted
                // instead of removing them, so Orders() still returns them.
                Assert.Equal(new[] { ("Daily kitchen", DocumentStatus.DELETED), ("Prepaid meat", DocumentStatus.DELETED) }, Statuses());
            }
        }

        [Fact]
        public void ExcelWritesTheOrderASheetPerTab()
        {
            using (var app = new App())
            {
                var form = NewOrder(app);
                Fill(form, "Cafe store", "Daily kitchen", 4, 2);
                var file = TempFile();
                // The replies are used in order: SaveAs gives the file name to the save dialog,
                // then OK closes the message that follows.
                Answer(() => Click(form, "excelExportControl"), SaveAs(file), Press(DialogResult.OK));
                using (var workbook = new ClosedXML.Excel.XLWorkbook(file))
                {
                    // Each blank tab becomes a worksheet named like the form's tab page, in the
                    // same order.
                    Assert.Equal(new[] { "Hot (Kitchen)", "Cold (Main store)" }, workbook.Worksheets.Select(sheet => sheet.Name));
                    Assert.Contains(workbook.Worksheet(1).RowsUsed(), row => row.CellsUsed().Any(cell => cell.GetString() == "Beef"));
                }
            }
        }

        private static ProductionOrderGrid OpenList(App app)
        {
            // Each call opens a new OrderTab page named Orders and returns its grid. Tests that
            // only need the grid call this once and refresh it themselves.
            app.Main.OpenPage(new OrderTab("Orders"));
            return Get<ProductionOrderGrid>(CurrentTab, "productionOrderGrid");
        }

        private static GridView View(ProductionOrderGrid grid)
        {
            return Get<GridView>(grid, "gridViewControl");
        }

        private static ProductionOrderForm NewOrder(App app)
        {
            // The New button opens the form as the current tab, so the cast fails if a dialog
            // opened instead.
            Click(OpenList(app), "buttonNew");
            return (ProductionOrderForm)CurrentTab;
        }

        /// <summary>
        /// Chooses the customer (when given) and the blank, and types the packages of the first tab's rows.
        /// </summary>
        private static void Fill(ProductionOrderForm form, string store, string blank, params decimal[] packages)
        {
            // A null store leaves the current customer unchanged, which is how tests change only
            // the blank.
            if (store != null)
            {
                Get<BrarovoCompletion>(form, "completionStoreFrom").EditValue = Entity<Store>(s => s.NameLocal == store);
            }
            var combo = Get<ComboBoxEdit>(form, "comboDepartmentTo");
            // Single throws when the blank is missing from the combo, for example when it is not
            // valid on the form's date, so the test fails at this point.
            combo.SelectedItem = combo.Properties.Items.Cast<ProductionOrderBlankPartyPair>().Single(pair => pair.Blank.BlankName == blank);
            var blankControl = Get<BlankControl>(form, "blankControl");
            for (var i = 0; i < packages.Length; i++)
            {
                // Row i of the first tab's grid gets packages[i]; rows beyond the array stay
                // untouched.
                Type(blankControl.GridView, i, Get<GridColumn>(blankControl, "columnCountPacking"), packages[i]);
            }
        }

        /// <summary>
        /// An order of a row of the blank's first tab (the first by default) for tomorrow, from the store to the blank's department.
        /// </summary>
        private static ProductionOrderDocument Order(string store, string blankName, DocumentStatus status, decimal packages, DateTime? date = null, int row = 0)
        {
            var blank = Entity<ProductionOrderBlank>(b => b.BlankName == blankName);
            var tab = blank.BlankTabs.First();
            // row indexes the first tab's items only, so it must be below that tab's item count.
            var item = tab.BlankItems[row];
            // The document is built in memory and is not stored until Save is called. date
            // defaults to Tomorrow so that Orders() finds it.
            var order = new ProductionOrderDocument(Guid.NewGuid(), date ?? Tomorrow, null, status)
            {
                OrderBlankId = blank.Id,
                DocStore = Entity<Store>(s => s.NameLocal == store),
                DepartmentTo = blank.Department,
                OrderEndTime = blank.OrderEndTime
            };
            // An item without a container counts as one piece per package.
            var count = item.Container == null ? 1 : item.Container.Count;
            // The package count is truncated to an int, while the amount uses the full value. For
            // 6.4 packages of five pieces, this stores 6 packages but an amount of 32.
            order.Items.Add(new ProductionOrderItem(Guid.NewGuid(), (int)packages, item.Product, packages * count, item.Product.MainUnit, order, null, tab.Store, tab.Name, tab.Num, null, 1)
            {
                ContainerId = item.Container == null ? Guid.Empty : item.Container.Id
            });
            return order;
        }

        private static ProductionOrderDocument Save(ProductionOrderDocument order)
        {
            // Returns the document as the service gives it back, which the tests then use for its
            // Id, number and caption.
            return (ProductionOrderDocument)ServiceClientFactory.DocumentService.SaveDocument(order).CallSync();
        }

        private static ProductionOrderDocument[] Orders()
        {
            // Reads orders dated from today through two days ahead, which covers Tomorrow but not
            // orders dated 2099 or 2100.
            var ids = ServiceClientFactory.DocumentService.GetDocumentListRecords(DocumentType.PRODUCTION_ORDER, DateTime.Today, DateTime.Today.AddDays(2)).CallSync()
                .Select(record => record.DocumentID.Value).ToList();
            return ServiceClientFactory.DocumentService.GetDocuments(DocumentType.PRODUCTION_ORDER, ids).CallSync().Cast<ProductionOrderDocument>().ToArray();
        }

        private static (string, DocumentStatus)[] Statuses()
        {
            // Pairs are sorted by blank name so the assertions do not depend on the order the
            // service returns.
            return Orders().Select(order => (Entity<ProductionOrderBlank>(blank => blank.Id == order.OrderBlankId).BlankName, order.Status)).OrderBy(pair => pair.Item1).ToArray();
        }

        private static string Caption(Control view)
        {
            // Keeps the parent tab's text up to " of ". Substring throws if that text has no " of
            // ".
            return view.Parent.Text.Substring(0, view.Parent.Text.IndexOf(" of ", StringComparison.Ordinal));
        }

        private static void KeyDown(GridView view, Keys key)
        {
            // Reads the non-public KeyDown delegate of the view and calls it directly, so the
            // handlers run without a real key message. The call fails if no handler is attached.
            var handler = (KeyEventHandler)typeof(DevExpress.XtraGrid.Views.Base.BaseView).GetField("KeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
            handler(view, new KeyEventArgs(key));
        }
    }
}
