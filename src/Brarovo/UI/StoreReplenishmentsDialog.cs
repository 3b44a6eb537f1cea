/*
 * Modal form that collects the settings for building store replenishment orders: supplier, stores,
 * a checked tree of products and groups, and the replenishment algorithm with its parameters. The
 * static Show wraps a StoreReplenishmentsDialogModel. The constructor fills the combo boxes and
 * calls ModelToUi, and UiToModel copies the controls back once the dialog returns OK, which
 * buttonOk_Click sets only after ValidateUi passes. The product tree is rebuilt from a flat list
 * whenever the nomenclature filter, the checked categories or the supplier changes. The chosen
 * supplier decides whether the two price-list filters are offered at all.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes.Operations;
using Brarovo.Common;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.Framework.Data.Extensions;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.Completion;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.NomenclatureManagement;
using Brarovo.UI.NomenclatureManagement.Helpers;
using DataModel = Brarovo.UI.Common.UserCompletionModel;
using Resources = Brarovo.UI.Production.Resources;

namespace Brarovo.UI
{
    /// <summary>
    /// Dialog for choosing products, filters, etc. when creating store replenishment orders
    /// </summary>
    public partial class StoreReplenishmentsDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// the dialog model
        /// </summary>
        private readonly StoreReplenishmentsDialogModel dialogModel;

        /// <summary>
        /// Controls for supplier and store selection, corresponding to the supplier or store
        /// nomenclature filters
        /// </summary>
        private readonly ICollection<Control> supplierAndStoresControls;

        /// <summary>
        /// Dialog constructor
        /// </summary>
        /// <param name="dialogModel">The dialog model</param>
        public StoreReplenishmentsDialog(StoreReplenishmentsDialogModel dialogModel)
        {
            // Handlers wired here can fire later in this constructor, when EditValue is assigned,
            // so the designer wiring must exist before any value is set.
            this.InitializeComponent();

            // In the form designer the constructor stops here, so the model and the control list
            // stay null and no data is loaded.
            if (VsHelper.IsDesigntime)
            {
                return;
            }

            // These controls are enabled or disabled together by ModelToUi according to
            // AllowSelectSupplierAndStores.
            this.supplierAndStoresControls = new Control[]
            {
                this.labelSupplier,
                this.completionSupplier,
                this.storeSelectionControl,
                this.checkSplitOrders,
                this.labelNomenclature,
                this.comboNomenclatureFilter,
                this.labelCategories,
                this.checkedListBoxCategories,
                this.checkExcludeZeroAmounts
            };

            // The model must be assigned before the filter combo gets its first value below,
            // because that assignment runs the filter handler, which reads
            // dialogModel.AvailableProducts.
            this.dialogModel = dialogModel;

            this.storeSelectionControl.InitData(false);

            // The two price-list filters are left out here; completionSupplier_EditValueChanged
            // adds them only while a supplier is selected.
            foreach (NomenclatureFilter nomenclatureFilter in NomenclatureFilter.Values)
            {
                if (!nomenclatureFilter.In(NomenclatureFilter.Supplier, NomenclatureFilter.IndependentPriceList)) //Price list filters will be handled later based on the supplier
                {
                    this.comboNomenclatureFilter.Properties.Items.Add(nomenclatureFilter);
                }
            }
            // Assigning the value raises comboNomenclatureFilter_EditValueChanged, which builds
            // the initial tree with no product filter and nothing checked.
            comboNomenclatureFilter.EditValue = NomenclatureFilter.All;

            // Deleted counteragents are included, then the hard filter narrows the list to users
            // of type IN_WAREHOUSE.
            DataModel completionModel = BrarovoCompletionModels.INSTANCE.CreateAnyCounteragent(includeDeleted: true, additionalEntities: null);
            //Передача in_warehouse как доп. сущностей не получится/надо придумывать что-то, потому что предполагается создание. Пользователь запрашивал техническую возможность
            completionModel.AddHardFilter(
                user => ((User)user).UserType == UserType.IN_WAREHOUSE);
            //Название заменим на "ничего" для пустого поля, потому что поставщик не обязателен
            completionModel.InitCustomString(Resources.StoreReplenishmentDialogNullSuplier);
            this.completionSupplier.Properties.DataModel = completionModel;

            foreach (var algorithmType in StoreReplenishmentAlgorithmType.VALUES)
            {
                comboAlgorithmType.Properties.Items.Add(algorithmType);
            }
            // This default raises comboAlgorithmType_EditValueChanged, which disables the average
            // parameters; ModelToUi then replaces the value with the model's algorithm type.
            comboAlgorithmType.EditValue = StoreReplenishmentAlgorithmType.MAX;

            nomenclatureTreeSearch.SearchClient = new NomenclatureTreeSearchClient(treeListNomenclature);

            // Assigning the supplier in ModelToUi raises completionSupplier_EditValueChanged, so
            // the price-list filter items match the model's supplier from the start.
            this.ModelToUi();
        }

        /// <summary>
        /// Show the dialog
        /// </summary>
        /// <returns>Whether the dialog was closed with confirmation, if so - updates the underlying entity</returns>
        public static bool Show(StoreReplenishmentsDialogModel dialogModel)
        {
            // UiToModel reads the controls, so it has to run inside the using block, before the
            // form is disposed.
            using (var dialog = new StoreReplenishmentsDialog(dialogModel))
            {
                // A cancelled or closed dialog leaves the model untouched; the model is written
                // only on OK.
                var showResult = dialog.ShowDialog() == DialogResult.OK;
                if (showResult)
                {
                    dialog.UiToModel();
                }
                return showResult;
            }
        }

        /// <summary>
        /// Recreate the nomenclature selection tree from the data
        /// </summary>
        /// <param name="productFilter">Function for filtering products</param>
        /// <param name="checkAll">Check all products</param>
        private void UpdateNomenclatureTree(Func<Product, Boolean> productFilter, Boolean checkAll)
        {
            // A product is kept when it is visible for at least one of these departments, so an
            // empty department list leaves the tree empty.
            var departments = MultiDepartments.Instance.ChainOrRmsDepartments;
            // A null filter means all products pass, as used by the "all" filter.
            var productFilterFunction = productFilter ?? (product => true);
            // AvailableProducts limits the candidates when the model provides it; when it is null,
            // all non-deleted native products are used.
            var products = (dialogModel.AvailableProducts ?? Product.GetAllNotDeletedNativeProducts())
                    .Where(p => departments.Any(p.IsVisibleFor))
                    .Where(p => (p.Type != ProductType.MODIFIER) && (p.Type != ProductType.SERVICE)) //Для модификаторов и услуг в упр. заявке на склад не оформляют, не должны попадать в список
                    .Where(productFilterFunction)
                    .ToList();
            // Groups come from every kept product's whole GroupsHierarchy, so each ancestor group
            // becomes a node; Distinct lists a group shared by several products only once.
            var groups = products.SelectMany(product => product.GroupsHierarchy).Distinct().ToList();
            var ownedStores = StoreHelper.GetOwnedStores().ToArray();
            var records = new List<NomenclatureListItem>();

            // Groups are added before products, each part sorted by local name. The tree builds
            // the hierarchy from the flat list through the Id and ParentId fields set in the
            // designer. Example: products A and B both in group X under group Y give records X, Y,
            // A, B.
            groups.OrderBy(group => group.NameLocal).ForEach(group => records.Add(new NomenclatureListItem(group, ownedStores)));
            products.OrderBy(product => product.NameLocal).ForEach(product => records.Add(new NomenclatureListItem(product, ownedStores)));

            treeListNomenclature.DataSource = records;
            treeListNomenclature.RefreshDataSource();

            // The category filter passes true so every product that matches the checked categories
            // starts checked; the other callers shown pass false.
            if (checkAll)
            {
                treeListNomenclature.CheckAll();
            }
        }

        /// <summary>
        /// Recreate the nomenclature selection tree based on selected categories
        /// </summary>
        private void UpdateNomenclatureTreeByCategories()
        {
            // The query is lazy and is evaluated again for each product inside the filter. The
            // null-valued "no category" item puts null in the sequence, so products whose Category
            // is null match it.
            var checkedCategories = this.checkedListBoxCategories.Items.Where(item => item.CheckState == CheckState.Checked).Select(item => (ProductCategory)item.Value);

            this.UpdateNomenclatureTree(product => checkedCategories.Contains(product.Category), true);
        }

        /// <summary>
        /// Set the nomenclature filter "all"
        /// </summary>
        private void SetNomenclatureFilterAll()
        {
            this.UpdateNomenclatureTree(null, false);
        }

        /// <summary>
        /// Set the nomenclature filter "categories"
        /// </summary>
        private void SetNomenclatureFilterCategories()
        {
            // The categories are reloaded from the entity manager each time this filter is chosen,
            // so earlier check marks are dropped.
            this.checkedListBoxCategories.Items.Clear();

            //We need the event (item == null) in case we need to put all the nomenclature in "No Category"
            this.checkedListBoxCategories.Items.Add(null, Resources.StoreReplenishmentDialogNoCategory);

            // Only the null item and the categories are added here, with nothing checked, so the
            // tree below starts empty until a category is checked.
            foreach (var category in EntityManager.INSTANCE.GetAllNotDeleted<ProductCategory>())
            {
                this.checkedListBoxCategories.Items.Add(category);
            }

            this.UpdateNomenclatureTreeByCategories();
        }

        /// <summary>
        /// Set the nomenclature filter "supplier's price list", if needed
        /// </summary>
        /// <param name="bySupplier">If true, show based on the selected supplier. Otherwise, show based on independent price lists.</param>
        private void SetNomenclatureFilterPriceList(bool bySupplier)
        {
            // Both branches ask for the price list valid today; the supplier branch uses the
            // current supplier, and the cast gives null if the edit value is not a User.
            if (bySupplier)
            {
                var user = this.completionSupplier.EditValue as User;
                var priceList = SupplierPriceRepository.Instance.GetPriceList(this, user, DateTime.Now.Date);

                this.UpdateNomenclatureTreeByPriceList(priceList);
            }
            else
            {
                var priceList = IndependentPriceListRepository.Instance.GetPriceList(DateTime.Now.Date, this);
                this.UpdateNomenclatureTreeByPriceList(priceList);
            }
        }

        /// <summary>
        /// Set the nomenclature filter
        /// </summary>
        /// <param name="nomenclatureFilter">The filter type</param>
        private void SetNomenclatureFilter(NomenclatureFilter nomenclatureFilter)
        {
            // Equals is not overridden, so these checks compare references to the four singleton
            // instances.
            if (NomenclatureFilter.All.Equals(nomenclatureFilter))
            {
                this.SetNomenclatureFilterAll();
            }
            else if (NomenclatureFilter.Categories.Equals(nomenclatureFilter))
            {
                this.SetNomenclatureFilterCategories();
            }
            else if (NomenclatureFilter.Supplier.Equals(nomenclatureFilter))
            {
                this.SetNomenclatureFilterPriceList(true);
            }
            else if (NomenclatureFilter.IndependentPriceList.Equals(nomenclatureFilter))
            {
                this.SetNomenclatureFilterPriceList(false);
            }

            // The category list and its label are shown only for the Categories filter and are
            // hidden for every other filter.
            this.checkedListBoxCategories.Visible = NomenclatureFilter.Categories.Equals(nomenclatureFilter);
            this.labelCategories.Visible = NomenclatureFilter.Categories.Equals(nomenclatureFilter);
        }

        /// <summary>
        /// Set the UI from the dialog model
        /// </summary>
        private void ModelToUi()
        {
            this.completionSupplier.EditValue = this.dialogModel.Supplier;
            this.checkSplitOrders.Checked = this.dialogModel.GroupByStore;

            // The check state of checkSplitOrders is set before the stores are assigned, and its
            // Enabled state is set again by the loop below.
            this.storeSelectionControl.SelectedItems = this.dialogModel.SelectedStores;

            this.comboAlgorithmType.EditValue = this.dialogModel.AlgorithmType;
            this.periodControlCalculationPeriod.DateFrom = this.dialogModel.CalculationPeriodFrom;
            this.periodControlCalculationPeriod.DateTo = this.dialogModel.CalculationPeriodTo;
            this.spinEditDeliveryDays.Value = dialogModel.DeliveryDays;
            this.spinEditEstimatedDays.Value = dialogModel.EstimatedDays;
            this.checkIncludeBanquetOrders.Checked = this.dialogModel.IncludeBanquetOrders;
            this.checkExcludeZeroAmounts.Checked = this.dialogModel.ExcludeZeroAmounts;
            this.checkEditConsiderStoreRemains.Checked = this.dialogModel.UseStoreRemains;

            // This runs after every value has been assigned, so when the model forbids it,
            // supplier, stores, split option and nomenclature filter are all locked.
            foreach (var control in this.supplierAndStoresControls)
            {
                control.Enabled = this.dialogModel.AllowSelectSupplierAndStores;
            }

            this.checkRoundUpResults.Checked = this.dialogModel.RoundUpResults;
        }

        /// <summary>
        /// Set the dialog model from the UI
        /// </summary>
        private void UiToModel()
        {
            // A null supplier means no supplier was chosen; the cast fails if the edit value is
            // not a User.
            this.dialogModel.Supplier = (User)this.completionSupplier.EditValue;
            this.dialogModel.GroupBySupplier = this.dialogModel.Supplier == null; // авторасчет поставщика без поставщика должен уметь группироваться по поставщикам из номенклатуры
            this.dialogModel.SelectedStores = this.storeSelectionControl.SelectedItems;
            this.dialogModel.GroupByStore = this.checkSplitOrders.Checked;

            var products = new List<Product>();
            // Only checked nodes whose record holds a Product are collected, so checked group
            // nodes add nothing of their own.
            this.treeListNomenclature.NodesIterator.DoOperation(node =>
            {
                if (node.Checked)
                {
                    var product = ((NomenclatureListItem)this.treeListNomenclature.GetDataRecordByNode(node)).ProductTreeEntity as Product;
                    if (product != null)
                    {
                        products.Add(product);
                    }
                }
            });
            this.dialogModel.SelectedProducts = products;
            this.dialogModel.AlgorithmType = (StoreReplenishmentAlgorithmType)this.comboAlgorithmType.EditValue;
            this.dialogModel.CalculationPeriodFrom = this.periodControlCalculationPeriod.DateFrom;
            this.dialogModel.CalculationPeriodTo = this.periodControlCalculationPeriod.DateTo;
            // Convert.ToInt32 rounds the decimal spin value to the nearest whole number, with
            // halves going to the even neighbour. Because IsFloatValue is false, the value is
            // normally already whole.
            this.dialogModel.DeliveryDays = Convert.ToInt32(this.spinEditDeliveryDays.Value);
            this.dialogModel.EstimatedDays = Convert.ToInt32(this.spinEditEstimatedDays.Value);
            this.dialogModel.IncludeBanquetOrders = this.checkIncludeBanquetOrders.Checked;
            this.dialogModel.ExcludeZeroAmounts = this.checkExcludeZeroAmounts.Checked;
            this.dialogModel.RoundUpResults = this.checkRoundUpResults.Checked;
            this.dialogModel.UseStoreRemains = this.checkEditConsiderStoreRemains.Checked;
        }

        /// <summary>
        /// Validate the user input
        /// </summary>
        /// <returns>True if validation passed, false if failed</returns>
        private Boolean ValidateUi()
        {
            // The store check comes first. When it fails, the store menu is opened so the user can
            // pick a store at once, and the product check is skipped.
            if (this.storeSelectionControl.SelectedItems.IsEmpty())
            {
                GuiUtil.ShowErrorMessage(this, Resources.StoreReplenishmentDialogSelectStoresWarning);
                this.storeSelectionControl.ShowMenu();

                return false;
            }

            var atLeastOneProductIsChecked = false;
            // The whole tree is scanned even after a match. Only Product records count, so a tree
            // in which only groups are checked fails validation.
            this.treeListNomenclature.NodesIterator.DoOperation(node =>
            {
                if (node.Checked && ((NomenclatureListItem)this.treeListNomenclature.GetDataRecordByNode(node)).ProductTreeEntity is Product)
                {
                    atLeastOneProductIsChecked = true;
                }
            });
            if (!atLeastOneProductIsChecked)
            {
                GuiUtil.ShowErrorMessage(this, Resources.StoreReplenishmentDialogSelectProductsWarning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Nomenclature filter changed in the UI
        /// </summary>
        private void comboNomenclatureFilter_EditValueChanged(object sender, EventArgs e)
        {
            // This also runs when the constructor and completionSupplier_EditValueChanged assign
            // the combo value, not only when the user picks a filter.
            this.SetNomenclatureFilter((NomenclatureFilter)this.comboNomenclatureFilter.EditValue);
        }

        /// <summary>
        /// A category check state has been changed in the selection menu
        /// </summary>
        private void checkedListBoxCategories_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            // The tree is rebuilt from all current check states rather than from the event
            // arguments, and every matching product is checked again.
            this.UpdateNomenclatureTreeByCategories();
        }

        /// <summary>
        /// Supplier changed in UI
        /// </summary>
        private void completionSupplier_EditValueChanged(object sender, EventArgs e)
        {
            // A supplier-based filter cannot stay selected without a supplier.
            if (this.completionSupplier.EditValue == null)
            {
                //user has not selected supplier, supplier price lists must not be shown
                if (this.comboNomenclatureFilter.EditValue.In(NomenclatureFilter.Supplier, NomenclatureFilter.IndependentPriceList))
                {
                    // The value is switched to All before the items are removed, so the combo
                    // never holds a removed item; the switch also rebuilds the tree through the
                    // filter handler.
                    this.comboNomenclatureFilter.EditValue = NomenclatureFilter.All;
                }
                comboNomenclatureFilter.Properties.Items.Remove(NomenclatureFilter.Supplier);
                comboNomenclatureFilter.Properties.Items.Remove(NomenclatureFilter.IndependentPriceList);
            }
            else
            {
                // The Contains checks keep each price-list item from being added twice when the
                // supplier changes from one supplier to another.
                if (!this.comboNomenclatureFilter.Properties.Items.Contains(NomenclatureFilter.Supplier))
                {
                    this.comboNomenclatureFilter.Properties.Items.Add(NomenclatureFilter.Supplier);
                }
                
                if (!this.comboNomenclatureFilter.Properties.Items.Contains(NomenclatureFilter.IndependentPriceList))
                {
                    this.comboNomenclatureFilter.Properties.Items.Add(NomenclatureFilter.IndependentPriceList);
                }

                // Reference comparison works because the filters are singletons. When a price-list
                // filter is already active, the tree is rebuilt for the new supplier, because the
                // combo value itself did not change and its handler does not run.
                if (this.comboNomenclatureFilter.EditValue == NomenclatureFilter.Supplier)
                {
                    this.SetNomenclatureFilterPriceList(bySupplier: true);
                }

                if (this.comboNomenclatureFilter.EditValue == NomenclatureFilter.IndependentPriceList)
                {
                    this.SetNomenclatureFilterPriceList(bySupplier: false);
                }
            }
        }

        /// <summary>
        /// Handle changing the selection in stores list
        /// </summary>
        private void storeSelectionControl_Changed(object sender, EventArgs e)
        {
            // Splitting orders only makes sense with several stores. Example: one selected store
            // disables the option and clears it, and two stores enable it without changing its
            // check state.
            var splitOrdersCheckEnabled = this.storeSelectionControl.SelectedItems.Count() > 1;
            this.checkSplitOrders.Enabled = splitOrdersCheckEnabled;
            if (!splitOrdersCheckEnabled)
            {
                this.checkSplitOrders.Checked = false;
            }
        }

        /// <summary>
        /// Handle changing the average calculation algorithm type
        /// </summary>
        private void comboAlgorithmType_EditValueChanged(object sender, EventArgs e)
        {
            // The period, delivery-day, estimated-day, banquet and store-remains settings are
            // editable only while the AVERAGE algorithm is selected.
            this.layoutAverageCalcParams.Enabled = this.comboAlgorithmType.EditValue == StoreReplenishmentAlgorithmType.AVERAGE;
        }

        /// <summary>
        /// Handle hitting the "Ok" button
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // When validation fails, DialogResult is left unchanged and the dialog stays open for
            // correction.
            if (this.ValidateUi())
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Selected the nomenclature for the first time
        /// </summary>
        private void StoreReplenishmentDialog_Shown(object sender, EventArgs e)
        {
            // The tree already exists from the constructor. Every record whose Id equals a
            // selected product's Id is checked, and the check is passed on to its child nodes.
            this.treeListNomenclature.NodesIterator.DoOperation(node =>
            {
                var nodeProductId = ((NomenclatureListItem)this.treeListNomenclature.GetDataRecordByNode(node)).Id;
                if (this.dialogModel.SelectedProducts.Any(product => product.Id == nodeProductId))
                {
                    this.treeListNomenclature.SetNodeCheckState(node, CheckState.Checked, recursive: true);
                }
            });
        }

        /// <summary>
        /// Nomenclature filter type
        /// </summary>
        private sealed class NomenclatureFilter
        {
            /// <summary>
            /// Display name of the filter
            /// </summary>
            private readonly string name;

            /// <summary>
            /// The constructor is private, so the four static fields below are the only instances,
            /// and reference comparison identifies a filter.
            /// </summary>
            private NomenclatureFilter(string name)
            {
                this.name = name;
            }

            /// <summary>
            /// The combo box shows items through ToString, so this display name is the text the
            /// user sees.
            /// </summary>
            public override string ToString()
            {
                return name;
            }

            /// <summary>
            /// All filter types
            /// </summary>
            public static IEnumerable<NomenclatureFilter> Values
            {
                get
                {
                    // A new array is returned on each call, in the order the constructor adds the
                    // items to the combo.
                    return new[] { All, Categories, Supplier, IndependentPriceList };
                }
            }

            /// <summary>
            /// Each display name is read from resources when the class is first used.
            /// </summary>
            public static readonly NomenclatureFilter All = new NomenclatureFilter(Resources.NomenclatureFilterForSelectedProducts);
            public static readonly NomenclatureFilter Categories = new NomenclatureFilter(Resources.NomenclatureFilterCategories);
            public static readonly NomenclatureFilter Supplier = new NomenclatureFilter(Resources.NomenclatureFilterSupplierPriceList);
            public static readonly NomenclatureFilter IndependentPriceList = new NomenclatureFilter(Resources.NomenclatureFilterPriceList);
        }
    }
}
