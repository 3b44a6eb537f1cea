/*
 * Drives store replenishment through the real forms: each test builds an order with App helpers,
 * runs the calculation dialog, answers the windows that follow and compares the resulting
 * documents as flattened text. Run hands Answer its own dialog handler first and the caller's
 * answers after it, so the answers match the windows expected after the dialog. Stores, Check and
 * Products set or read the dialog's store selection and product tree, Doc flattens an order form,
 * and Find searches a control tree for a typed control. Expected amounts are formatted with at
 * most two decimals, so results are compared as rounded text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using Brarovo.Data;
using Brarovo.UI;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Common.Controls.Buttons;
using Brarovo.UI.NomenclatureManagement.Helpers;
using Xunit;
using static Brarovo.Production.Tests.App;

namespace Brarovo.Production.Tests
{
    /// <summary>
    /// Store replenishment from the external order form and the production order form: the dialog, the amounts the
    /// server works out, the grouping into documents, the containers and the refusals.
    /// </summary>
    public class StoreReplenishmentTests
    {
        [Fact]
        public void CalculateFillsTheOrderInItsRowsOrderAndOpensTheOtherResultsWithTheirOwnNumbers()
        {
            using (var app = new App())
            {
                var order = NewOrder(app, "Kitchen", null, ("108", null), ("101", "Box 5 kg"));
                var seen = new List<object>();
                // The handler records the supplier list and whether the average settings are
                // enabled before and after switching to AVERAGE; the expected false then true
                // shows they are enabled for AVERAGE. It then switches back to MAX for the
                // calculation itself.
                var dialogs = Run(order, dialog =>
                {
                    var averageSettings = Get<TableLayoutPanel>(dialog, "layoutAverageCalcParams");
                    seen.Add(string.Join(", ", Get<BrarovoCompletion>(dialog, "completionSupplier").Properties.DataModel.Data.Cast<object>()));
                    seen.Add(averageSettings.Enabled);
                    Get<ComboBoxEdit>(dialog, "comboAlgorithmType").EditValue = StoreReplenishmentAlgorithmType.AVERAGE;
                    seen.Add(averageSettings.Enabled);
                    Get<ComboBoxEdit>(dialog, "comboAlgorithmType").EditValue = StoreReplenishmentAlgorithmType.MAX;
                    Stores(dialog, "Kitchen", "Main store");
                    // With split orders on, results are grouped by supplier and store, which
                    // yields the three documents expected below.
                    Get<CheckEdit>(dialog, "checkSplitOrders").Checked = true;
                    Check(dialog, "Potatoes");
                });

                Assert.Equal(new object[] { "Central warehouse", false, true }, seen);
                Assert.Equal(new[] { "Store replenishment", "Question" }, dialogs);
                // The first document reuses the open order as number 1, keeping its rows in their
                // order with the checked Potatoes after Beef; the other two open as new tabs
                // numbered 2 and 3.
                Assert.Equal(new[]
                {
                    "1 Central warehouse, Kitchen: Beef 15 Box 5 kg, Potatoes 20 kg",
                    "2 Central warehouse, Main store: Potatoes 8 kg",
                    "3 Dairy supplier, Main store: Milk 10 Bottle 1 l"
                }, app.Tabs<KonturExternalOrderForm>().Select(Doc));
            }
        }

        [Fact]
        public void ProductTreeShowsTheCheckedCategoriesTheSuppliersPriceListOrTheIndependentOne()
        {
            using (var app = new App())
            {
                var seen = new List<string>();
                Run(NewOrder(app, "Kitchen", null), dialog =>
                {
                    var filter = Get<ComboBoxEdit>(dialog, "comboNomenclatureFilter");
                    Action<string> show = name =>
                    {
                        // Items are matched by display text; Single throws if no item or several
                        // items have that text.
                        filter.EditValue = filter.Properties.Items.Cast<object>().Single(item => item.ToString() == name);
                        seen.Add(Products(dialog));
                    };
                    // With no category checked the tree shows no products, so the first recorded
                    // entry is empty.
                    show("By categories");
                    Get<CheckedListBoxControl>(dialog, "checkedListBoxCategories").SetItemChecked(1, true);
                    seen.Add(Products(dialog));
                    // Sets the supplier before switching filters, so the next view is that
                    // supplier's price list.
                    Get<BrarovoCompletion>(dialog, "completionSupplier").EditValue = Entity<User>(user => user.NameLocal == "Central warehouse");
                    show("By supplier price list");
                    show("By price list");
                });
                Assert.Equal(new[] { "", "Beef+, Beef bones+", "Potatoes+, Beef+, Sugar+", "Potatoes+, Beef+, Milk+" }, seen);
            }
        }

        [Fact]
        public void ReplenishSetsThePackagesOfTheBlankRowsForTheCustomerStore()
        {
            using (var app = new App())
            {
                app.Main.OpenPage(new OrderTab("Orders"));
                Click(Find<ProductionOrderGrid>(CurrentTab), "buttonNew");
                var form = (ProductionOrderForm)CurrentTab;
                var blanks = Get<ComboBoxEdit>(form, "comboDepartmentTo");
                // The blank department must be one of the combo's items; it is picked by its
                // display text.
                blanks.SelectedItem = blanks.Properties.Items.Cast<object>().Single(item => item.ToString() == "Daily kitchen - Restaurant");
                var customer = Get<BrarovoCompletion>(form, "completionStoreFrom");
                customer.EditValue = Entity<Store>(store => store.NameLocal == "Cafe store");
                var seen = new List<object>();
                Assert.Equal(new[] { "Store replenishment" }, Answer(() => Click(form, "buttonReplenish"), dialog =>
                {
                    var stores = Get<StoreSelectionControl>(dialog, "storeSelectionControl");
                    // Records the preselected stores and whether the store and supplier controls
                    // are enabled; the expected "Cafe store", false, false shows the dialog locks
                    // both to the customer store.
                    seen.AddRange(new object[] { string.Join(", ", stores.SelectedItems), stores.Enabled, Get<BrarovoCompletion>(dialog, "completionSupplier").Enabled });
                    Click(dialog, "buttonOk");
                }));
                Assert.Equal(new object[] { "Cafe store", false, false }, seen);
                var beef = Get<BlankControl>(form, "blankControl").Model.AllTabsItems.Single(item => item.Product.NameLocal == "Beef");
                // The Beef row gets 3 packings of Box 5 kg, so its total is 3 × 5 = 15.
                Assert.Equal("3 Box 5 kg 15", $"{beef.CountPacking:0.##} {beef.Container} {beef.TotalProductCount:0.##}");

                // A user rather than a store as customer produces only an error message and no
                // replenishment dialog.
                customer.EditValue = Entity<User>(user => user.NameLocal == "Franchise partner");
                Assert.Equal(new[] { "Error: Select a store as the customer to calculate the replenishment." }, Answer(() => Click(form, "buttonReplenish"), Press(DialogResult.OK)));
            }
        }

        [Fact]
        public void MaxOrdersUpToTheLevelAverageTheDailyConsumptionForTheDaysLessTheStoreRemains()
        {
            using (var app = new App())
            {
                var order = NewOrder(app, "Kitchen", "Central warehouse", ("101", "Box 5 kg"), ("103", null));
                var save = Get<ButtonsPanelControl>(order, "buttonsPanelControl").ButtonSave;
                // Saving first disables the save button, so the later assertion can show that a
                // calculation marks the order changed again.
                Answer(save.button.PerformClick, Press(DialogResult.Yes));
                Assert.False(save.Enabled);
                Func<Action<Form>, string> run = set =>
                {
                    Run(order, dialog =>
                    {
                        // Rounding is turned off so fractional results such as 21.33 appear
                        // unrounded.
                        Get<CheckEdit>(dialog, "checkRoundUpResults").Checked = false;
                        set(dialog);
                    });
                    return Doc(order);
                };
                Action<Form> average = dialog =>
                {
                    Get<ComboBoxEdit>(dialog, "comboAlgorithmType").EditValue = StoreReplenishmentAlgorithmType.AVERAGE;
                    Get<PeriodControl>(dialog, "periodControlCalculationPeriod").DateFrom = new DateTime(2025, 3, 1);
                    Get<PeriodControl>(dialog, "periodControlCalculationPeriod").DateTo = new DateTime(2025, 3, 3);
                };

                Assert.Equal("1 Central warehouse, Kitchen: Beef 12 Box 5 kg, Potatoes 20 kg", run(dialog => { }));
                Assert.True(save.Enabled);
                // Adding Main store raises Potatoes from 20 to 28, the same 8 kg the first test
                // orders for Main store alone.
                Assert.Equal("1 Central warehouse, Kitchen: Beef 12 Box 5 kg, Potatoes 28 kg", run(dialog => Stores(dialog, "Kitchen", "Main store")));
                // The average over a three-day period gives 21.33 for Beef and 16 for Potatoes.
                Assert.Equal("1 Central warehouse, Kitchen: Beef 21.33 Box 5 kg, Potatoes 16 kg", run(average));
                Assert.Equal("1 Central warehouse, Kitchen: Beef 48 Box 5 kg, Potatoes 16 kg", run(dialog =>
                {
                    average(dialog);
                    Get<CheckEdit>(dialog, "checkIncludeBanquetOrders").Checked = true;
                }));
                // Subtracting store remains lowers Beef from 21.33 to 17.33, so 4 is on hand, and
                // Potatoes no longer appears.
                Assert.Equal("1 Central warehouse, Kitchen: Beef 17.33 Box 5 kg", run(dialog =>
                {
                    average(dialog);
                    Get<CheckEdit>(dialog, "checkEditConsiderStoreRemains").Checked = true;
                }));
            }
        }

        [Fact]
        public void ContainersComeFromTheOrderThePriceListOrTheUnitAndADifferenceIsAskedOnce()
        {
            using (var app = new App())
            {
                // Each answer pairs the reply to the containers window with the container Beef
                // should end up with; cancelling keeps the order's own container.
                var answers = new (string Container, Action<Form> Answer)[]
                {
                    ("Box 5 kg", form => Click(form, "buttonUseAvailableInPriceList")),
                    ("Pack 1 kg", form => Click(form, "buttonUseSelectedByUser")),
                    ("Pack 1 kg", Press(DialogResult.Cancel))
                };
                foreach (var answer in answers)
                {
                    // A fresh order per answer, so its document number is the answer's index plus
                    // one, as asserted below.
                    var order = NewOrder(app, "Kitchen", "Central warehouse", ("108", "Bottle 1 l"), ("109", "Tray 30 pcs"), ("111", "Bag 1 kg"), ("101", "Pack 1 kg"));
                    var asked = new List<string>();
                    var dialogs = Run(order, dialog =>
                    {
                        // Zero amounts are kept so the rows with nothing to order stay in the
                        // document with amount 0.
                        Get<CheckEdit>(dialog, "checkExcludeZeroAmounts").Checked = false;
                        Get<CheckEdit>(dialog, "checkRoundUpResults").Checked = false;
                    }, form =>
                    {
                        var view = Get<BrarovoGridView>(form, "gridViewProducts");
                        // Collects each row of the containers grid; only Beef is listed, because
                        // its order container differs from the price list's.
                        asked.AddRange(Enumerable.Range(0, view.RowCount).Select(row => string.Join(" | ", new[] { "Product", "ContainerSelectedByUser", "ContainerAvailableInPriceList", "Supplier" }.Select(field => view.GetRowCellDisplayText(row, field)))));
                        answer.Answer(form);
                    });

                    Assert.Equal(new[] { "Store replenishment", "Containers" }, dialogs);
                    Assert.Equal(new[] { "Beef | Pack 1 kg | Box 5 kg | Central warehouse" }, asked);
                    Assert.Equal(Array.IndexOf(answers, answer) + 1 + " Central warehouse, Kitchen: Milk 0 Bottle 1 l, Eggs 0 Tray 30 pcs, Sugar 0 Bag 1 kg, Beef 12 " + answer.Container, Doc(order));
                }
            }
        }

        [Fact]
        public void NoStoreNoProductOrNothingToOrderIsRefusedAndCancelChangesNothing()
        {
            using (var app = new App())
            {
                var order = NewOrder(app, "Kitchen", null, ("104", null));
                var before = Doc(order);
                // Closes the message with OK and then queues the next step on the still-open
                // dialog with BeginInvoke, so it runs after the message box has returned.
                Func<Action<Form>, Action<Form>> then = next => message =>
                {
                    message.DialogResult = DialogResult.OK;
                    var dialog = Application.OpenForms.OfType<StoreReplenishmentsDialog>().Single();
                    dialog.BeginInvoke((Action)(() => next(dialog)));
                };
                // First run with no store selected, then Kitchen with every product unchecked,
                // then cancel; each refusal keeps the dialog open for the next step.
                var dialogs = Run(order, dialog => Stores(dialog), then(dialog =>
                {
                    Stores(dialog, "Kitchen");
                    Get<TreeList>(dialog, "treeListNomenclature").NodesIterator.DoOperation(node => node.Checked = false);
                    Click(dialog, "buttonOk");
                }), then(dialog => dialog.DialogResult = DialogResult.Cancel));
                Assert.Equal(new[] { "Store replenishment", "Error: Select at least one store.", "Error: Select at least one product." }, dialogs);
                // Neither refusal nor the cancel changes the order.
                Assert.Equal(before, Doc(order));

                // With default settings nothing needs ordering, so only an information message
                // follows, the order is unchanged and no new tab opens.
                Assert.Equal(new[] { "Store replenishment", "Information: No replenishment is needed." }, Run(order, dialog => { }, Press(DialogResult.OK)));
                Assert.Equal(before, Doc(order));
                Assert.Single(app.Tabs<KonturExternalOrderForm>());
            }
        }

        /// <summary>
        /// Calculate replenishments on the order: the dialog gets the values that set gives it, then its OK; the
        /// windows after it get the answers. Returns the windows seen.
        /// </summary>
        private static List<string> Run(KonturExternalOrderForm order, Action<Form> set, params Action<Form>[] answers)
        {
            Action<Form> dialog = form =>
            {
                set(form);
                // The OK click is queued with BeginInvoke so it runs from the dialog's own message
                // loop after the handler's changes are applied.
                form.BeginInvoke((Action)(() => Click(form, "buttonOk")));
            };
            // The caller's answers follow the dialog handler, matching the windows that appear
            // after it.
            return Answer(() => Click(order, "buttonCalculateReplenishments"), new[] { dialog }.Concat(answers).ToArray());
        }

        private static void Stores(Form dialog, params string[] names)
        {
            // Each name is resolved to a store entity; an empty list clears the selection.
            Get<StoreSelectionControl>(dialog, "storeSelectionControl").SelectedItems = names.Select(name => Entity<Store>(store => store.NameLocal == name)).ToList();
        }

        private static void Check(Form dialog, string product)
        {
            // Using |= keeps nodes that are already checked; matching on product + " |" keeps
            // "Beef" from also checking "Beef bones".
            Get<TreeList>(dialog, "treeListNomenclature").NodesIterator.DoOperation(node => node.Checked |= node.Text.StartsWith(product + " |"));
        }

        /// <summary>
        /// The products of the dialog's tree, "+" when checked.
        /// </summary>
        private static string Products(Form dialog)
        {
            var tree = Get<TreeList>(dialog, "treeListNomenclature");
            var products = new List<string>();
            tree.NodesIterator.DoOperation(node =>
            {
                var item = (NomenclatureListItem)tree.GetDataRecordByNode(node);
                // Category nodes are skipped; only product nodes are listed.
                if (item.ProductTreeEntity is Product)
                {
                    products.Add(item.Name + (node.Checked ? "+" : ""));
                }
            });
            return string.Join(", ", products);
        }

        /// <summary>
        /// The order as "number supplier, store: product amount container, ..." in its rows' order.
        /// </summary>
        private static string Doc(KonturExternalOrderForm order)
        {
            return $"{Get<Control>(order, "textEditDocumentNumber").Text} {order.Supplier}, {order.StoreBuyer}: " + string.Join(", ", Get<IList<EdiOrderItem>>(order, "recordList")
                .Where(item => !item.IsEmptyRecord).Select(item => $"{item.Product} {item.OrderedAmountInInternalMeasureUnit:0.##} {item.Container}"));
        }

        private static T Find<T>(Control control) where T : Control
        {
            // Depth-first: returns the control itself if it matches, otherwise the first match
            // among its children in order, or null when none is found.
            return control as T ?? control.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(found => found != null);
        }
    }
}
