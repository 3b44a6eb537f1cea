using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.UI;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.NomenclatureManagement.Helpers;
using Xunit;
using static Brarovo.Production.Tests.App;

namespace Brarovo.Production.Tests
{
    /// <summary>
    /// Store replenishment: the dialog, the amounts the server works out, the grouping into documents, the
    /// containers and the refusals. The Kontur external order form cannot be built in this branch yet (its resources
    /// come with the Kontur work), so its part runs through StoreReplenisher with an order that does what that form
    /// does; the production order form runs as the program joins it.
    /// </summary>
    public class StoreReplenishmentTests
    {
        [Fact]
        public void CalculateFillsTheOrderWithItsStoreAndOpensTheOtherResultsWithTheirOwnNumbers()
        {
            using (new App())
            {
                var order = new Order("Kitchen", null, ("101", "Box 5 kg"), ("108", null));
                var seen = new List<object>();
                var dialogs = Run(order, dialog =>
                {
                    var averageSettings = Get<TableLayoutPanel>(dialog, "layoutAverageCalcParams");
                    seen.Add(string.Join(", ", Get<BrarovoCompletion>(dialog, "completionSupplier").Properties.DataModel.Data.Cast<object>()));
                    seen.Add(averageSettings.Enabled);
                    Get<ComboBoxEdit>(dialog, "comboAlgorithmType").EditValue = StoreReplenishmentAlgorithmType.AVERAGE;
                    seen.Add(averageSettings.Enabled);
                    Get<ComboBoxEdit>(dialog, "comboAlgorithmType").EditValue = StoreReplenishmentAlgorithmType.MAX;
                    Stores(dialog, "Kitchen", "Main store");
                    Get<CheckEdit>(dialog, "checkSplitOrders").Checked = true;
                    Check(dialog, "Potatoes");
                });

                Assert.Equal(new object[] { "Central warehouse", false, true }, seen);
                Assert.Equal(new[] { "Store replenishment" }, dialogs);
                Assert.Equal(new[] { "Central warehouse, Kitchen: Beef 15 Box 5 kg, Potatoes 20 kg" }, Docs(order));
                Assert.Null(order.Number);
                Assert.Equal(new[] { "Central warehouse, Main store: Potatoes 8 kg", "Dairy supplier, Main store: Milk 10 Bottle 1 l" }, Docs(order.Created.ToArray()));
                Assert.True(order.Created.All(created => !string.IsNullOrEmpty(created.Number)));
                Assert.NotEqual(order.Created[0].Number, order.Created[1].Number);
            }
        }

        [Fact]
        public void ProductTreeShowsTheCheckedCategoriesTheSuppliersPriceListOrTheIndependentOne()
        {
            using (new App())
            {
                var seen = new List<string>();
                Run(new Order("Kitchen", null), dialog =>
                {
                    var filter = Get<ComboBoxEdit>(dialog, "comboNomenclatureFilter");
                    Action<string> show = name =>
                    {
                        filter.EditValue = filter.Properties.Items.Cast<object>().Single(item => item.ToString() == name);
                        seen.Add(Products(dialog));
                    };
                    show("By categories");
                    Get<CheckedListBoxControl>(dialog, "checkedListBoxCategories").SetItemChecked(1, true);
                    seen.Add(Products(dialog));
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
                blanks.SelectedItem = blanks.Properties.Items.Cast<object>().Single(item => item.ToString() == "Daily kitchen - Restaurant");
                var customer = Get<BrarovoCompletion>(form, "completionStoreFrom");
                customer.EditValue = Entity<Store>(store => store.NameLocal == "Cafe store");
                var seen = new List<object>();
                Assert.Equal(new[] { "Store replenishment" }, Answer(() => Click(form, "buttonReplenish"), dialog =>
                {
                    var stores = Get<StoreSelectionControl>(dialog, "storeSelectionControl");
                    seen.AddRange(new object[] { string.Join(", ", stores.SelectedItems), stores.Enabled, Get<BrarovoCompletion>(dialog, "completionSupplier").Enabled });
                    Click(dialog, "buttonOk");
                }));
                Assert.Equal(new object[] { "Cafe store", false, false }, seen);
                var beef = Get<BlankControl>(form, "blankControl").Model.AllTabsItems.Single(item => item.Product.NameLocal == "Beef");
                Assert.Equal("3 Box 5 kg 15", $"{beef.CountPacking:0.##} {beef.Container} {beef.TotalProductCount:0.##}");

                customer.EditValue = Entity<User>(user => user.NameLocal == "Franchise partner");
                Assert.Equal(new[] { "Error: Select a store as the customer to calculate the replenishment." }, Answer(() => Click(form, "buttonReplenish"), Press(DialogResult.OK)));
            }
        }

        [Fact]
        public void MaxOrdersUpToTheLevelAverageTheDailyConsumptionForTheDaysLessTheStoreRemains()
        {
            using (new App())
            {
                var order = new Order("Kitchen", "Central warehouse", ("101", null), ("103", null));
                Func<Action<Form>, string> run = set =>
                {
                    Run(order, dialog =>
                    {
                        Get<CheckEdit>(dialog, "checkRoundUpResults").Checked = false;
                        set(dialog);
                    });
                    return Docs(order).Single();
                };
                Action<Form> average = dialog =>
                {
                    Get<ComboBoxEdit>(dialog, "comboAlgorithmType").EditValue = StoreReplenishmentAlgorithmType.AVERAGE;
                    Get<PeriodControl>(dialog, "periodControlCalculationPeriod").DateFrom = new DateTime(2025, 3, 1);
                    Get<PeriodControl>(dialog, "periodControlCalculationPeriod").DateTo = new DateTime(2025, 3, 3);
                };

                Assert.Equal("Central warehouse, Kitchen: Beef 12 Box 5 kg, Potatoes 20 kg", run(dialog => { }));
                Assert.Equal("Central warehouse, Kitchen: Beef 21.33 Box 5 kg, Potatoes 16 kg", run(average));
                Assert.Equal("Central warehouse, Kitchen: Beef 48 Box 5 kg, Potatoes 16 kg", run(dialog =>
                {
                    average(dialog);
                    Get<CheckEdit>(dialog, "checkIncludeBanquetOrders").Checked = true;
                }));
                Assert.Equal("Central warehouse, Kitchen: Beef 17.33 Box 5 kg", run(dialog =>
                {
                    average(dialog);
                    Get<CheckEdit>(dialog, "checkEditConsiderStoreRemains").Checked = true;
                }));
                Assert.Equal("Central warehouse, Kitchen: Beef 12 Box 5 kg, Potatoes 28 kg", run(dialog => Stores(dialog, "Kitchen", "Main store")));
            }
        }

        [Fact]
        public void ContainersComeFromTheOrderThePriceListOrTheUnitAndADifferenceIsAskedOnce()
        {
            using (new App())
            {
                var order = new Order("Kitchen", "Central warehouse", ("108", "l"), ("109", "Tray 30 pcs"), ("111", "Bag 1 kg"), ("101", "Pack 1 kg"));
                var answers = new (string Container, Action<Form> Answer)[]
                {
                    ("Box 5 kg", form => Click(form, "buttonUseAvailableInPriceList")),
                    ("Pack 1 kg", form => Click(form, "buttonUseSelectedByUser")),
                    ("Pack 1 kg", Press(DialogResult.Cancel))
                };
                foreach (var answer in answers)
                {
                    var asked = new List<string>();
                    var dialogs = Run(order, dialog =>
                    {
                        Get<CheckEdit>(dialog, "checkExcludeZeroAmounts").Checked = false;
                        Get<CheckEdit>(dialog, "checkRoundUpResults").Checked = false;
                    }, form =>
                    {
                        var view = Get<BrarovoGridView>(form, "gridViewProducts");
                        asked.AddRange(Enumerable.Range(0, view.RowCount).Select(row => string.Join(" | ", new[] { "Product", "ContainerSelectedByUser", "ContainerAvailableInPriceList", "Supplier" }.Select(field => view.GetRowCellDisplayText(row, field)))));
                        answer.Answer(form);
                    });

                    Assert.Equal(new[] { "Store replenishment", "Containers" }, dialogs);
                    Assert.Equal(new[] { "Beef | Pack 1 kg | Box 5 kg | Central warehouse" }, asked);
                    Assert.Equal("Central warehouse, Kitchen: Beef 12 " + answer.Container + ", Eggs 0 Tray 30 pcs, Milk 0 l, Sugar 0 Bag 1 kg", Docs(order).Single());
                }
            }
        }

        [Fact]
        public void NoStoreNoProductOrNothingToOrderIsRefusedAndCancelChangesNothing()
        {
            using (new App())
            {
                var order = new Order("Kitchen", null, ("104", null));
                Func<Action<Form>, Action<Form>> then = next => message =>
                {
                    message.DialogResult = DialogResult.OK;
                    var dialog = Application.OpenForms.OfType<StoreReplenishmentsDialog>().Single();
                    dialog.BeginInvoke((Action)(() => next(dialog)));
                };
                var dialogs = Run(order, dialog => Stores(dialog), then(dialog =>
                {
                    Stores(dialog, "Kitchen");
                    Get<TreeList>(dialog, "treeListNomenclature").NodesIterator.DoOperation(node => node.Checked = false);
                    Click(dialog, "buttonOk");
                }), then(dialog => dialog.DialogResult = DialogResult.Cancel));
                Assert.Equal(new[] { "Store replenishment", "Error: Select at least one store.", "Error: Select at least one product." }, dialogs);
                Assert.Null(order.Result);

                Assert.Equal(new[] { "Store replenishment", "Information: No replenishment is needed." }, Run(order, dialog => { }, Press(DialogResult.OK)));
                Assert.Null(order.Result);
                Assert.Empty(order.Created);
            }
        }

        /// <summary>
        /// Replenishes the order: the dialog gets the values that set gives it, then its OK; the windows after it
        /// get the answers. Returns the windows seen.
        /// </summary>
        private static List<string> Run(Order order, Action<Form> set, params Action<Form>[] answers)
        {
            Action<Form> dialog = form =>
            {
                set(form);
                form.BeginInvoke((Action)(() => Click(form, "buttonOk")));
            };
            return Answer(() => new StoreReplenisher(MainFormInstance.MainForm, order).Replenish(), new[] { dialog }.Concat(answers).ToArray());
        }

        private static void Stores(Form dialog, params string[] names)
        {
            Get<StoreSelectionControl>(dialog, "storeSelectionControl").SelectedItems = names.Select(name => Entity<Store>(store => store.NameLocal == name)).ToList();
        }

        private static void Check(Form dialog, string product)
        {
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
                if (item.ProductTreeEntity is Product)
                {
                    products.Add(item.Name + (node.Checked ? "+" : ""));
                }
            });
            return string.Join(", ", products);
        }

        /// <summary>
        /// The orders' results as "supplier, store: product amount container, ...".
        /// </summary>
        private static string[] Docs(params Order[] orders)
        {
            return orders.Select(order => $"{order.Result.Supplier}, {order.Result.Store}: "
                + string.Join(", ", order.Result.Items.OrderBy(item => item.Product.NameLocal).Select(item => $"{item.Product.NameLocal} {item.Amount:0.##} {item.Container}"))).ToArray();
        }

        private static T Find<T>(Control control) where T : Control
        {
            return control as T ?? control.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(found => found != null);
        }

        /// <summary>
        /// An external order as the Kontur form is one: it offers its store, supplier and products (with their
        /// containers, "unit" for the main unit) to the dialog, takes the matching result and opens new orders for the
        /// others.
        /// </summary>
        private sealed class Order : IReplenishmentable, IReplenishmentableDocument
        {
            private readonly Dictionary<Product, IEnumerable<Container>> containers = new Dictionary<Product, IEnumerable<Container>>();

            public Order(string store, string supplier, params (string Num, string Container)[] rows)
            {
                Store = store == null ? null : Entity<Store>(s => s.NameLocal == store);
                Supplier = supplier == null ? null : Entity<User>(user => user.NameLocal == supplier);
                foreach (var row in rows)
                {
                    var product = Product(row.Num);
                    containers[product] = row.Container == null ? new Container[0]
                        : new[] { product.Containers.FirstOrDefault(container => container.Name == row.Container) ?? Container.GetMeasureUnitContainer(product.MainUnit) };
                }
            }

            public List<Order> Created { get; } = new List<Order>();

            public Store Store { get; }

            public User Supplier { get; }

            public DocumentReplenishmentDto Result { get; private set; }

            public string Number { get; private set; }

            public void InitReplenishmentCalculationParams(StoreReplenishmentsDialogModel model)
            {
                model.SelectedProducts = containers.Keys.ToList();
                model.SelectedStores = Store == null ? new Store[0] : new[] { Store };
                model.Supplier = Supplier;
            }

            public void PostProcessCalculationParams(StoreReplenishmentsDialogModel model)
            {
            }

            public IReplenishmentableDocument GetExistingReplenishmentableDocument()
            {
                return this;
            }

            public IReplenishmentableDocument CreateNewReplenishmentableDocument()
            {
                var order = new Order(null, null);
                Created.Add(order);
                return order;
            }

            public IDictionary<Product, IEnumerable<Container>> GetProductContainers()
            {
                return containers;
            }

            public void SetReplenishmentData(DocumentReplenishmentDto replenishment, string documentNumber)
            {
                Result = replenishment;
                Number = documentNumber;
            }
        }
    }
}
