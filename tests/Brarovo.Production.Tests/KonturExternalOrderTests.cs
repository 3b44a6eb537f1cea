/*
 * Drives the external orders list on the Orders page and the order editor through their own
 * controls inside a test App. Orders are put on the server directly by Stored and read back
 * through the document and EDI services. The tests fetch controls by field name and answer the
 * dialogs that open in turn. The server's sent EDI messages are read from its static state by
 * EdiMessages. The list shows newest first, so with n stored orders handle 0 is order n and handle
 * n-1 is order 1; the handle numbers below rely on this.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.Framework.UI.Common;
using Brarovo.Server;
using Brarovo.UI;
using Brarovo.UI.Common.Controls.Buttons;
using Xunit;
using static Brarovo.Production.Tests.App;

namespace Brarovo.Production.Tests
{
    /// <summary>
    /// The Orders page's External orders tab and the external order editor: list, new, save, open, copy, send,
    /// status changes, invoices, group actions, store balances, prices and Excel.
    /// </summary>
    public class KonturExternalOrderTests
    {
        /// <summary>
        /// Order 1 is the failed Kitchen order and order 2 the Main store one, so newest first puts
        /// the created order at handle 0 and the failed one, painted pink, at handle 1.
        /// </summary>
        [Fact]
        public void TabShowsWithEitherPermissionLoadsWhenShownAndListsNewestFirstFailedPink()
        {
            using (var app = new App())
            {
                // Stored in this order, the failed Kitchen order gets number 1 and the Main store
                // order number 2.
                Stored("Kitchen", "Dairy supplier", EdiOrderStatus.FAILED);
                Stored("Main store", "Dairy supplier", EdiOrderStatus.CREATED);
                app.Main.OpenPage(new OrderTab("Orders"));
                var page = (OrdersGrid)CurrentTab;
                // This view is taken before the tab is chosen and checked again after OpenList, so
                // choosing the tab is what fills it.
                var view = View(Get<KonturExternalOrderGrid>(page, "konturExternalOrderGrid"));
                Assert.Equal(0, view.RowCount);

                var list = OpenList(app);
                Assert.Equal(new[] { "2 Main store Created", "1 Kitchen Sending failed" }, Rows(view));
                // Appearance runs the view's own cell style handler for one row, so the colour is
                // the one the grid would paint.
                Assert.Equal(System.Drawing.Color.Pink, Appearance(view, 1).BackColor);
                Assert.NotEqual(System.Drawing.Color.Pink, Appearance(view, 0).BackColor);

                // Each pass gives a user only one permission; either order permission shows the
                // tab, while the store balance one alone does not.
                foreach (var permission in new[] { "CAN_CREATE_EXTERNAL_ORDERS", "CAN_SEND_EXTERNAL_ORDERS", "CAN_VIEW_STORE_REST" })
                {
                    // The session is set before the page is built, so the new OrdersGrid reads
                    // this user's permissions.
                    ServerSession.CurrentSession = new ServerSession(new User(Guid.NewGuid(), "Clerk", false, new[] { permission }));
                    var tab = Get<XtraTabPage>(new OrdersGrid(), "tabPageExternalOrder");
                    Assert.Equal(permission != "CAN_VIEW_STORE_REST", tab.PageVisible);
                }
            }
        }

        /// <summary>
        /// The rows cost 5 x 1.10 = 5.50 and 2 x 47.50 = 95.00; the third row is the empty input
        /// row, which saving drops.
        /// </summary>
        [Fact]
        public void NewOrderTakesPricesContainersAndBalancesAndSavesIntoTheList()
        {
            using (var app = new App())
            {
                var list = OpenList(app);
                // The New button opens the editor as the current tab with an unsaved caption.
                Click(list, "buttonNew");
                var form = (KonturExternalOrderForm)CurrentTab;
                Assert.Equal("New external order", CurrentCaption);
                var dairy = Supplier("Dairy supplier");
                dairy.VisibleForStores.Add(Entity<Store>(store => store.NameLocal == "Main store"));
                form.StoreBuyer = dairy.VisibleForStores[0];
                form.Supplier = dairy;
                // With Main store among the supplier's visible stores, moving the buyer to Kitchen
                // clears the supplier; once that store list is emptied, the same supplier is
                // accepted for Kitchen.
                form.StoreBuyer = Entity<Store>(store => store.NameLocal == "Kitchen");
                Assert.Null(form.Supplier);
                dairy.VisibleForStores.Clear();
                form.Supplier = dairy;
                var view = Get<GridView>(form, "gridView");
                // A product typed into the last row adds a new empty row after it, so row 1 is
                // free for the second product.
                Type(view, 0, Get<GridColumn>(form, "columnProduct"), Product("108"));
                Type(view, 0, Get<GridColumn>(form, "columnOrderedAmountInPacking"), 5m);
                Type(view, 1, Get<GridColumn>(form, "columnProduct"), Product("101"));
                Type(view, 1, Get<GridColumn>(form, "columnOrderedAmountInPacking"), 2m);
                // Fills the balance column that Rows reads below: 0 for milk and 4 for beef.
                Click(form, "buttonUpdateStoreBalances");
                Assert.Equal(new[] { "Milk Bottle 1 l 5 x 1.10 = 5.50 balance 0", "Beef Box 5 kg 2 x 47.50 = 95.00 balance 4", "  0 x  =  balance " }, Rows(form));

                // Saving asks one question; Yes stores the order, and the caption turns to its
                // number and date.
                Assert.Equal(new[] { "Question: Save the document?" }, Answer(Panel(form).ButtonSave.button.PerformClick, Press(DialogResult.Yes)));
                Assert.Equal("External order 1 of " + DateTime.Today.ToShortDateString(), CurrentCaption);
                Assert.Equal(new[] { "1 Kitchen Created" }, Rows(View(list)));
                var saved = Load(View(list), 0);
                // Only the two typed rows come back from the server; the trailing empty row is not
                // saved.
                Assert.Equal(new[] { "Milk 5", "Beef 2" }, saved.Items.Select(item => item.Product.NameLocal + " " + item.Amount.ToString("0.##")));
                Assert.Equal("Kontur", saved.EdiSystem.NameLocal);
            }
        }

        /// <summary>
        /// Each failed save shows one message, and the next field is filled only after it, so the
        /// assertions also fix the order of the checks.
        /// </summary>
        [Fact]
        public void SaveChecksBuyerClosedPeriodSupplierProductsAndProcessingInThatOrderAndCloseAsks()
        {
            using (var app = new App())
            {
                Click(OpenList(app), "buttonNew");
                var form = (KonturExternalOrderForm)CurrentTab;
                Get<MemoExEdit>(form, "memoExEditComment").EditValue = "Weekly";
                // PerformClick on the panel's save button is the same path a user's click takes.
                Action save = Panel(form).ButtonSave.button.PerformClick;
                Assert.Equal(new[] { "Select the buyer." }, Messages(save));
                form.StoreBuyer = Entity<Store>(store => store.NameLocal == "Main store");
                var date = Get<DateEdit>(form, "dateEditDate");
                date.DateTime = new DateTime(2025, 1, 20);
                // A date in a closed period is refused before the supplier is looked at.
                Assert.StartsWith("The date 01/20/2025 is in a closed period.", Messages(save).Single());
                date.DateTime = DateTime.Now;
                Assert.Equal(new[] { "Select the supplier." }, Messages(save));
                form.Supplier = Supplier("Dairy supplier");
                var rows = Get<IList<EdiOrderItem>>(form, "recordList");
                // A row with a supplier product but no product of its own fails the product check;
                // it is removed again before the next step.
                rows.Insert(0, new EdiOrderItem(null, 1) { SupplierProduct = Product("901") });
                Assert.Equal(new[] { "Specify a product in every row of the order." }, Messages(save));
                rows.RemoveAt(0);
                Get<CheckEdit>(form, "checkEditProcessed").Checked = true;
                // Marking the order processed adds one question on save; answering No leaves
                // nothing stored for today, as the empty document list shows.
                Assert.Single(Messages(save, Press(DialogResult.No)));
                Assert.Empty(ServiceClientFactory.DocumentService.GetDocumentListRecords(DocumentType.EDI_ORDER, DateTime.Today, DateTime.Today).CallSync());

                // Closing the tab with the form still unsaved asks a question, and Cancel keeps
                // the form open as the current tab.
                var seen = Answer(() => TabManager.INSTANCE.CloseCurrentTab(), Press(DialogResult.Cancel));
                Assert.Equal("Question", seen.Single().Split(':')[0]);
                Assert.Same(form, CurrentTab);
            }
        }

        /// <summary>
        /// Order 1 (Created) sits at handle 1 and order 2 (Confirmed) at handle 0.
        /// </summary>
        [Fact]
        public void OpenShowsAnOrderEditableUntilSentAndAnAnsweredOneReadOnlyWithItsConfirmedColumns()
        {
            using (var app = new App())
            {
                Stored("Kitchen", "Dairy supplier", EdiOrderStatus.CREATED);
                Stored("Kitchen", "Dairy supplier", EdiOrderStatus.CONFIRMED);
                var view = View(OpenList(app));
                // Handle 1 is opened first, so the editable order is checked before the read-only
                // one.
                foreach (var handle in new[] { 1, 0 })
                {
                    Select(view, handle);
                    ClickMenu(view, "Open");
                    var form = (KonturExternalOrderForm)CurrentTab;
                    var editable = handle == 1;
                    Assert.Equal(editable, Get<GridView>(form, "gridView").OptionsBehavior.Editable);
                    Assert.Equal(!editable, Get<GridColumn>(form, "columnConfirmedAmount").Visible);
                    Assert.Equal(editable ? "Created" : "Confirmed", Get<LabelControl>(form, "labelStatus").Text);
                    // The editable form counts two rows because it adds an empty input row; the
                    // read-only one shows only the stored row.
                    Assert.Equal(editable ? 2 : 1, Get<IList<EdiOrderItem>>(form, "recordList").Count);
                    Assert.Equal(editable ? new[] { "Delete", "Copy", "Cut", "Paste" } : new[] { "Copy" }, RowMenu(Get<GridView>(form, "gridView")).Select(item => item.Caption));
                }
            }
        }

        /// <summary>
        /// Copy, Cut and Paste share one clipboard, so the last paste inserts the cut milk row, not
        /// the rows copied earlier.
        /// </summary>
        [Fact]
        public void RowMenuCopiesRowsIntoAnotherOrderCutsAndDeletesThem()
        {
            using (var app = new App())
            {
                var dairy = NewOrder(app, "Kitchen", "Dairy supplier");
                var view = Get<GridView>(dairy, "gridView");
                foreach (var row in new[] { ("108", 5m), ("107", 3m), ("101", 2m) })
                {
                    // The product goes into the empty last row, which then adds a new one, so the
                    // filled row is second from last and takes the amount; with one row the
                    // product goes to handle 0, the count becomes 2 and the amount also goes to
                    // handle 0.
                    Type(view, view.RowCount - 1, Get<GridColumn>(dairy, "columnProduct"), Product(row.Item1));
                    Type(view, view.RowCount - 2, Get<GridColumn>(dairy, "columnOrderedAmountInPacking"), row.Item2);
                }
                // Rows 0 and 1 are milk and butter, the two rows copied.
                Select(view, 0, 1);
                ClickMenu(view, "Copy");

                var central = NewOrder(app, "Kitchen", "Central warehouse");
                ClickMenu(Get<GridView>(central, "gridView"), "Paste");
                // Rows pasted into another supplier's order keep product, container and amount but
                // lose the supplier product, which the dairy rows still hold.
                Assert.Equal(new[] { "1 Milk Bottle 1 l 5 ", "2 Butter  3 ", "3   0 " }, Items(central));
                Assert.Equal(new[] { "1 Milk Bottle 1 l 5 Dairy: milk 3.2% 1 l", "2 Butter  3 Dairy: butter 82% kg" }, Items(dairy).Take(2));

                // Cut takes milk out, leaving butter, beef and the empty row; handle 1 is then
                // beef, which Delete removes.
                Select(view, 0);
                ClickMenu(view, "Cut");
                Select(view, 1);
                ClickMenu(view, "Delete");
                Assert.Equal(new[] { "1 Butter  3 Dairy: butter 82% kg", "2   0 " }, Items(dairy));
                Select(view, 0);
                // Paste at handle 0 puts the cut milk row back in front of butter with its
                // supplier product, and the rows are numbered from 1 again.
                ClickMenu(view, "Paste");
                Assert.Equal(new[] { "1 Milk Bottle 1 l 5 Dairy: milk 3.2% 1 l", "2 Butter  3 Dairy: butter 82% kg", "3   0 " }, Items(dairy));
            }
        }

        /// <summary>
        /// The stored order is number 1 and is confirmed on the server first, so the copy is order
        /// 2 and must come back Created with the confirmed amount empty.
        /// </summary>
        [Fact]
        public void CopyOpensANewUnsentOrderWithTheSupplierAnswerCleared()
        {
            using (var app = new App())
            {
                var order = Stored("Kitchen", "Dairy supplier", EdiOrderStatus.NOT_CONFIRMED);
                ServiceClientFactory.EdiService.ConfirmOrdersManually(new[] { order }).CallSync();
                var list = OpenList(app);
                Click(list, "buttonCopy");
                var form = (KonturExternalOrderForm)CurrentTab;
                Assert.Equal("External order 2 of " + DateTime.Today.ToShortDateString(), CurrentCaption);
                Assert.Equal("Created", Get<LabelControl>(form, "labelStatus").Text);
                var row = Get<IList<EdiOrderItem>>(form, "recordList")[0];
                Assert.Equal("Milk 2 confirmed ", string.Format("{0} {1:0.##} confirmed {2}", row.Product, row.Amount, row.ConfirmedAmount));

                Assert.Single(Answer(Panel(form).ButtonSave.button.PerformClick, Press(DialogResult.Yes)));
                Assert.Equal(new[] { "2 Kitchen Created", "1 Kitchen Confirmed" }, Rows(View(list)));
            }
        }

        /// <summary>
        /// Newest first, handle 0 is Main store with the vegetable supplier, 1 is Cafe store with
        /// dairy, 2 is Kitchen with meat and 3 is Kitchen with dairy.
        /// </summary>
        [Fact]
        public void SendRefusesNoEdiSystemThenStoreGlnThenSupplierGlnAndSendsTheRest()
        {
            using (var app = new App())
            {
                Stored("Kitchen", "Dairy supplier", EdiOrderStatus.READY_TO_SEND);
                Stored("Kitchen", "Meat supplier", EdiOrderStatus.READY_TO_SEND);
                Stored("Cafe store", "Dairy supplier", EdiOrderStatus.READY_TO_SEND);
                Stored("Main store", "Vegetable supplier", EdiOrderStatus.READY_TO_SEND);
                var list = OpenList(app);
                var view = View(list);
                // Send all stops at the first check that fails and reports only that one, so each
                // step below clears one obstacle: EDI system, then store GLN, then supplier GLN.
                Action sendAll = () => ClickMenu(view, "Send all processed orders");
                Assert.Equal(new[] { "No EDI system is set for these suppliers:\n- Meat supplier" }, Messages(sendAll));
                Select(view, 2);
                // Deleting the meat order takes it out of the EDI system check.
                Answer(() => ClickMenu(view, "Delete"), Press(DialogResult.Yes));
                Assert.Equal(new[] { "No GLN is set for these stores:\n- Cafe / Cafe store" }, Messages(sendAll));
                Select(view, 1);
                // Undoing processing of the Cafe order leaves it Created, so the store check
                // passes.
                Answer(() => ClickMenu(view, "Undo processing"), Press(DialogResult.Yes));
                Assert.Equal(new[] { "No GLN is set for these suppliers:\n- Vegetable supplier" }, Messages(sendAll));

                Select(view, 3);
                // Sending only order 1 opens no window, turns it Not confirmed and records one
                // ORDERS message.
                Assert.Empty(Answer(() => ClickMenu(view, "Send selected orders")));
                Assert.Equal(new[] { "4 Main store Ready to send", "3 Cafe store Created", "2 Kitchen Created", "1 Kitchen Not confirmed" }, Rows(view));
                Assert.StartsWith("ORDERS 1 from Kitchen (GLN 4600000000024) to Dairy supplier (GLN 4600000000109)", EdiMessages().Single());

                // An order with no store is named in the store check by its document caption,
                // since it has no store name to show.
                var withoutStore = Stored("Kitchen", "Dairy supplier", EdiOrderStatus.READY_TO_SEND);
                withoutStore.Store = null;
                ServiceClientFactory.DocumentService.SaveDocument(withoutStore).CallSync();
                list.RefreshGrid(true);
                Assert.Equal(new[] { "No GLN is set for these stores:\n- " + withoutStore.DocumentFullCaption }, Messages(sendAll));
            }
        }

        /// <summary>
        /// Stored in this order, the states get numbers 1 to 8, so handle 7 is the created one.
        /// </summary>
        [Fact]
        public void StatusChangesAskFirstAndFollowTheRulesTable()
        {
            using (var app = new App())
            {
                var states = new[]
                {
                    EdiOrderStatus.CREATED, EdiOrderStatus.READY_TO_SEND, EdiOrderStatus.NOT_CONFIRMED, EdiOrderStatus.FAILED,
                    EdiOrderStatus.CONFIRMED, EdiOrderStatus.DESPATCHED, EdiOrderStatus.EXECUTED, EdiOrderStatus.CANCELED
                };
                foreach (var state in states)
                {
                    Stored("Kitchen", "Dairy supplier", state);
                }
                var view = View(OpenList(app));
                // Walking the handles from 7 down to 0 lists the states in the order of the array.
                var table = Enumerable.Range(0, view.RowCount).Reverse().Select(handle =>
                {
                    Select(view, handle);
                    // Sub-menu items are flattened one level, and only enabled items outside the
                    // four excluded captions are kept.
                    var items = RowMenu(view).SelectMany(item => item is DXSubMenuItem ? ((DXSubMenuItem)item).Items.Cast<DXMenuItem>() : new[] { item });
                    return ((EdiOrderDocumentListRecord)view.GetRow(handle)).StatusAsString + ": " + string.Join(", ", items
                        .Where(item => item.Enabled && !new[] { "Open", "Copy", "Send all processed orders", "Change order status" }.Contains(item.Caption))
                        .Select(item => item.Caption));
                });
                Assert.Equal(new[]
                {
                    "Created: Delete, Process",
                    "Ready to send: Delete, Undo processing, Send selected orders",
                    "Not confirmed: Confirm, Cancel",
                    "Sending failed: Cancel",
                    "Confirmed: Despatch, Cancel",
                    "Despatched: Execute, Create invoice",
                    "Executed: Create invoice",
                    "Cancelled: "
                }, table);

                // With eight orders newest first, handle 5 is order 3, the one stored as Not
                // confirmed.
                Select(view, 5);
                Assert.Equal("Not confirmed", ((EdiOrderDocumentListRecord)view.GetRow(5)).StatusAsString);
                // ChangeStatus asserts the item is enabled, so reaching Confirm again shows that
                // Cancel left the status alone, and reaching Execute shows that the No answer to
                // Despatch still despatched the order.
                Assert.Single(Answer(() => ChangeStatus(view, "Confirm"), Press(DialogResult.Cancel)));
                Assert.Single(Answer(() => ChangeStatus(view, "Confirm"), Press(DialogResult.Yes)));
                Assert.Single(Answer(() => ChangeStatus(view, "Despatch"), Press(DialogResult.No)));
                Assert.Single(Answer(() => ChangeStatus(view, "Execute"), Press(DialogResult.Yes)));
                // Handle 4 is order 4, the one stored as failed.
                Select(view, 4);
                Assert.Single(Answer(() => ChangeStatus(view, "Cancel"), Press(DialogResult.Yes)));
                Assert.Equal(new[] { "Cancelled", "Executed" }, new[] { 4, 5 }.Select(h => ((EdiOrderDocumentListRecord)view.GetRow(h)).StatusAsString));
                // Over all these steps, exactly two messages reach the server's EDI log.
                Assert.Collection(EdiMessages(), message => Assert.StartsWith("RECADV ", message), message => Assert.StartsWith("ORDERS cancel ", message));
            }
        }

        /// <summary>
        /// The order's two rows of amount 2 become the invoice's rows. With one invoice, Open
        /// invoice opens it at once; with two, it asks in a list, where index 1 picks the second.
        /// </summary>
        [Fact]
        public void InvoicesAreMadeForADespatchedOrderAndOpenedDirectlyOrFromTheDialog()
        {
            using (var app = new App())
            {
                Stored("Kitchen", "Dairy supplier", EdiOrderStatus.DESPATCHED, "108", "101");
                var list = OpenList(app);
                var view = View(list);
                ClickMenu(view, "Create invoice");
                Assert.Equal("Incoming invoice 1 of " + DateTime.Today.ToShortDateString(), CurrentCaption);
                var invoice = ServiceClientFactory.EdiService.GetInvoices(Load(view, 0).Id).CallSync().Single();
                Assert.Equal(new[] { "Milk 2", "Beef 2" }, invoice.Items.Select(item => item.Product.NameLocal + " " + item.Amount.ToString("0.##")));

                TabManager.INSTANCE.DeleteCurrentTab();
                list.RefreshGrid(true);
                ClickMenu(view, "Open invoice");
                Assert.Equal("Incoming invoice 1 of " + DateTime.Today.ToShortDateString(), CurrentCaption);
                TabManager.INSTANCE.DeleteCurrentTab();
                ClickMenu(view, "Create invoice");
                TabManager.INSTANCE.DeleteCurrentTab();
                list.RefreshGrid(true);
                var seen = Answer(() => ClickMenu(view, "Open invoice"), dialog =>
                {
                    var invoices = dialog.Controls.OfType<ListBox>().Single();
                    Assert.Equal(2, invoices.Items.Count);
                    invoices.SelectedIndex = 1;
                    dialog.DialogResult = DialogResult.OK;
                });
                Assert.Equal(new[] { "Invoices of the order" }, seen);
                Assert.Equal("Incoming invoice 2 of " + DateTime.Today.ToShortDateString(), CurrentCaption);
            }
        }

        /// <summary>
        /// Row 0 gets a typed price of 2.00, and row 1 is left at 0 under the meat supplier. On the
        /// move to dairy, Yes takes the dairy prices for both rows (1.10 and 7.90), while No fills
        /// only the zero price of row 1 and keeps the typed 2.00.
        /// </summary>
        [Fact]
        public void PriceUpdateOnASupplierChangeTakesAllPricesOnYesAndOnlyZeroPricesOnNo()
        {
            foreach (var answer in new[] { DialogResult.Yes, DialogResult.No })
            {
                using (var app = new App())
                {
                    var form = NewOrder(app, "Kitchen", "Meat supplier");
                    var view = Get<GridView>(form, "gridView");
                    Type(view, 0, Get<GridColumn>(form, "columnProduct"), Product("108"));
                    Type(view, 0, Get<GridColumn>(form, "columnOrderedPrice"), 2m);
                    Type(view, 1, Get<GridColumn>(form, "columnProduct"), Product("107"));
                    Assert.Single(Answer(() => form.Supplier = Supplier("Dairy supplier"), Press(answer)));
                    var prices = Get<IList<EdiOrderItem>>(form, "recordList").Take(2).Select(row => row.OrderedPriceWithVat.GetValueOrDefault().ToString("0.00"));
                    Assert.Equal(answer == DialogResult.Yes ? new[] { "1.10", "7.90" } : new[] { "2.00", "7.90" }, prices);
                }
            }
        }

        [Fact]
        public void ADateChangeKeepsTheSupplierPriceListStillValidAndAContainerChangeRepricesTheEdiUnit()
        {
            using (var app = new App())
            {
                var independent = Entity<IndependentPriceList>(priceList => true);
                // DateTo is set through the base type's property so the independent price list
                // ends today, while the new order date below is tomorrow.
                independent.GetType().BaseType.GetProperty("DateTo").SetValue(independent, DateTime.Today);
                var form = NewOrder(app, "Kitchen", "Dairy supplier", ("108", null), ("101", "Box 5 kg"));
                var view = Get<GridView>(form, "gridView");
                // The date change asks one question, answered No, and the first row keeps supplier
                // product 901.
                Assert.Single(Answer(() => Get<DateEdit>(form, "dateEditDate").DateTime = DateTime.Today.AddDays(1), Press(DialogResult.No)));
                var rows = Get<IList<EdiOrderItem>>(form, "recordList");
                Assert.Equal("901", rows[0].SupplierProduct?.Num);

                Type(view, 1, Get<GridColumn>(form, "columnMeasureUnit"), "KGM");
                // With the 5 kg box priced 47.50, a kilogram unit gives 47.50 / 5 = 9.50.
                Assert.Equal(9.5m, rows[1].PriceWithVAT);
                // Changing the row's container to the pack brings the price back to 47.50.
                Type(view, 1, Get<GridColumn>(form, "columnPackageType"), Product("101").Containers.Single(container => container.Name == "Pack 1 kg"));
                Assert.Equal(47.5m, rows[1].PriceWithVAT);
            }
        }

        /// <summary>
        /// The sheet holds the buyer on its fourth line and the confirmed columns in its table
        /// header, yet the form's confirmed column is hidden again afterwards.
        /// </summary>
        [Fact]
        public void ExcelExportWritesTheConfirmedColumnsAndTheFormHidesThemAgain()
        {
            using (var app = new App())
            {
                Stored("Kitchen", "Dairy supplier", EdiOrderStatus.CREATED);
                var view = View(OpenList(app));
                ClickMenu(view, "Open");
                var form = (KonturExternalOrderForm)CurrentTab;
                var file = TempFile();
                var excel = Get<Control>(form, "excelExportControl").Controls.OfType<SimpleButton>().Single();
                // The save-as dialog gets the temp file, then the following message window is
                // closed with OK.
                Answer(excel.PerformClick, SaveAs(file), Press(DialogResult.OK));
                var sheet = Sheet(file);
                Assert.Equal("Buyer store Kitchen", sheet[3]);
                Assert.Contains("Confirmed", sheet.Single(line => line.StartsWith("# |")));
                Assert.False(Get<GridColumn>(form, "columnConfirmedAmount").Visible);
            }
        }

        /// <summary>
        /// Opens the page and chooses the External orders tab, which is what loads the list.
        /// </summary>
        private static KonturExternalOrderGrid OpenList(App app)
        {
            app.Main.OpenPage(new OrderTab("Orders"));
            var page = (OrdersGrid)CurrentTab;
            Get<XtraTabControl>(page, "tabControl").SelectedTabPage = Get<XtraTabPage>(page, "tabPageExternalOrder");
            return Get<KonturExternalOrderGrid>(page, "konturExternalOrderGrid");
        }

        /// <summary>
        /// The messages of the windows that the call opens (the answers as Answer takes them).
        /// </summary>
        private static List<string> Messages(Action call, params Action<Form>[] answers)
        {
            // Each window comes as caption, ': ' and text; cutting after the first ': ' keeps the
            // text, so 'Question: Save the document?' gives 'Save the document?'.
            return Answer(call, answers).Select(seen => seen.Substring(seen.IndexOf(": ") + 2).Trim()).ToList();
        }

        private static void ChangeStatus(GridView view, string caption)
        {
            // Status items sit in the Change order status sub-menu of the row menu; Single fails
            // if a caption is missing or appears twice.
            var item = ((DXSubMenuItem)RowMenu(view).Single(i => i.Caption == "Change order status")).Items.Cast<DXMenuItem>().Single(i => i.Caption == caption);
            Assert.True(item.Enabled, caption + " is disabled");
            // OnClick is non-public, so it is called through reflection to act as a click on the
            // item.
            typeof(DXMenuItem).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, new object[] { EventArgs.Empty });
        }

        private static List<string> EdiMessages()
        {
            // The server's private static state holds the list of EDI messages it sent.
            var state = typeof(BackOfficeServer).GetField("state", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            return (List<string>)state.GetType().GetProperty("EdiMessages").GetValue(state);
        }

        private static GridView View(KonturExternalOrderGrid list)
        {
            return Get<GridView>(list, "gridViewControl");
        }

        private static User Supplier(string name)
        {
            return Entity<User>(user => user.NameLocal == name);
        }

        private static ButtonsPanelControl Panel(KonturExternalOrderForm form)
        {
            return Get<ButtonsPanelControl>(form, "buttonsPanelControl");
        }

        /// <summary>
        /// An order stored on the server in the state given (processed past CREATED), one row of each product code.
        /// </summary>
        private static EdiOrderDocument Stored(string store, string supplier, EdiOrderStatus status, params string[] products)
        {
            // CREATED maps to a new document, and every other EDI state to a processed one.
            var order = new EdiOrderDocument
            {
                Id = Guid.NewGuid(),
                DateIncoming = DateTime.Now,
                Store = Entity<Store>(s => s.NameLocal == store),
                Seller = Supplier(supplier),
                Status = status == EdiOrderStatus.CREATED ? DocumentStatus.NEW : DocumentStatus.PROCESSED,
                EdiStatus = status
            };
            // With no product codes given, one row of product 108 is made; every row has amount 2
            // and price 1.10 and is numbered from 1.
            foreach (var num in products.DefaultIfEmpty("108"))
            {
                order.Items.Add(new EdiOrderItem(order, order.Items.Count + 1) { Product = Product(num), Amount = 2, OrderedPriceWithVat = 1.1m });
            }
            // Callers get the document the server returns, not the one built here.
            return (EdiOrderDocument)ServiceClientFactory.DocumentService.SaveDocument(order).CallSync();
        }

        private static EdiOrderDocument Load(GridView view, int handle)
        {
            // The list row carries only the id, so the full order with its items is fetched from
            // the server.
            var id = ((EdiOrderDocumentListRecord)view.GetRow(handle)).DocumentID.Value;
            return (EdiOrderDocument)ServiceClientFactory.DocumentService.GetDocument(DocumentType.EDI_ORDER, id).CallSync();
        }

        /// <summary>
        /// The list's rows: number, store and state.
        /// </summary>
        private static string[] Rows(GridView view)
        {
            return Enumerable.Range(0, view.RowCount).Select(view.GetRow).Cast<EdiOrderDocumentListRecord>()
                .Select(r => string.Join(" ", r.DocumentNumber, r.StoreToAsString, r.StatusAsString)).ToArray();
        }

        /// <summary>
        /// The form's rows: product, container, packages, price, sum and balance.
        /// </summary>
        private static string[] Rows(KonturExternalOrderForm form)
        {
            // A null price, sum or balance prints as empty, which is why the trailing input row
            // reads '  0 x  =  balance '.
            return Get<IList<EdiOrderItem>>(form, "recordList").Select(r => string.Format("{0} {1} {2:0.##} x {3:n2} = {4:n2} balance {5:0.##}",
                r.Product, r.Container, r.Amount, r.OrderedPriceWithVat, r.SumWithVAT, r.StoreBalance)).ToArray();
        }

        /// <summary>
        /// The form's rows: number, product, container, packages and supplier product.
        /// </summary>
        private static string[] Items(KonturExternalOrderForm form)
        {
            return Get<IList<EdiOrderItem>>(form, "recordList").Select(r => string.Format("{0} {1} {2} {3:0.##} {4}", r.Num, r.Product, r.Container, r.Amount, r.SupplierProduct)).ToArray();
        }

        private static DevExpress.Utils.AppearanceObject Appearance(GridView view, int handle)
        {
            // The RowCellStyle delegate is read from GridView's private field of that name and
            // called with a fresh appearance for the first column, so the result holds only what
            // the handler sets.
            var handler = (RowCellStyleEventHandler)typeof(GridView).GetField("RowCellStyle", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
            var appearance = new DevExpress.Utils.AppearanceObject();
            handler(view, new RowCellStyleEventArgs(handle, view.Columns[0], null, appearance));
            return appearance;
        }
    }
}
