/*
 * Collects replenishment settings from a dialog, has the replenishment service calculate results
 * for every selected product and store pair, and writes those results into documents.
 * StoreReplenisher.Replenish runs the steps in order: the IReplenishmentable host prepares and
 * post-processes the dialog model, the service calculates, containers are determined from supplier
 * and independent price lists, results are optionally rounded up, and then they are applied. The
 * replenishments field is the state these steps share. DoReplenish fills it, and every later step
 * reads or changes it. The class also serves as the container confirmation source that the
 * determinator calls back into.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Brarovo.Common;
using Brarovo.Common.Extensions;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Helpers;

namespace Brarovo.UI
{
    /// <summary>
    /// Доработка формы супплайза
    /// </summary>
    /// <param name="Supplier"> Выбранный поставщик </param>
    /// <param name="SelectedStores"> Выбранные склады </param>
    /// <param name="SelectedProducts"> Выбранные товары </param>
    /// <param name="ExcludeZeroAmounts"> Исключать нулевые остатки? </param>
    /// <param name="AllowSelectSupplierAndStores"> Разрешить выбор поставщика и склада </param>
    /// <param name="RoundUpResults"> Округлять в большую сторону? </param>
    /// <param name="UseStoreRemains"> Учитывать имеющийся остаток ? </param>
    public class StoreReplenishmentsDialogModel
    {
        /// <summary>
        /// Sets defaults the host may change in InitReplenishmentCalculationParams: a seven-day
        /// calculation period ending now, one delivery day, seven estimated days, zero amounts
        /// excluded and results rounded up.
        /// </summary>
        public StoreReplenishmentsDialogModel()
        {
            SelectedStores = Enumerable.Empty<Store>();
            SelectedProducts = Enumerable.Empty<Product>();
            AlgorithmType = StoreReplenishmentAlgorithmType.MAX;
            CalculationPeriodTo = DateTime.Now;
            // The start is derived from the end, so the end must be assigned first; for example,
            // an end of now gives a start of now minus seven days.
            CalculationPeriodFrom = CalculationPeriodTo.AddDays(-7);
            DeliveryDays = 1;
            EstimatedDays = 7;
            ExcludeZeroAmounts = true;
            AllowSelectSupplierAndStores = true;
            RoundUpResults = true;
            UseStoreRemains = false;
        }

        /// <summary>
        /// Created lazily on first access. The period, delivery-day, estimated-day and banquet
        /// properties all forward to this one object, and DoReplenish passes that same object to
        /// the service.
        /// </summary>
        public AverageAlgorithmParameters AverageAlgorithmParameters
        {
            get { return averageAlgorithmParameters ?? (averageAlgorithmParameters = new AverageAlgorithmParameters()); }
        }

        public IEnumerable<Product> AvailableProducts { get; set; }

        public User Supplier { get; set; }

        public IEnumerable<Store> SelectedStores { get; set; }

        public bool GroupByStore { get; set; }

        public bool GroupBySupplier { get; set; }

        public IEnumerable<Product> SelectedProducts { get; set; }

        public StoreReplenishmentAlgorithmType AlgorithmType { get; set; }

        public DateTime CalculationPeriodFrom
        {
            // A missing start date reads as DateTime.MinValue, not null, so callers of this
            // property never see an unset value.
            get { return AverageAlgorithmParameters.CalculationPeriodFrom ?? DateTime.MinValue; }
            set { AverageAlgorithmParameters.CalculationPeriodFrom = value; }
        }

        public DateTime CalculationPeriodTo
        {
            get { return AverageAlgorithmParameters.CalculationPeriodTo ?? DateTime.MinValue; }
            set { AverageAlgorithmParameters.CalculationPeriodTo = value; }
        }

        public int DeliveryDays
        {
            get { return AverageAlgorithmParameters.DeliveryDays; }
            set { AverageAlgorithmParameters.DeliveryDays = value; }
        }

        public int EstimatedDays
        {
            get { return AverageAlgorithmParameters.EstimatedDays; }
            set { AverageAlgorithmParameters.EstimatedDays = value; }
        }

        public bool IncludeBanquetOrders
        {
            get { return AverageAlgorithmParameters.IncludeBanquetOrders; }
            set { AverageAlgorithmParameters.IncludeBanquetOrders = value; }
        }

        public bool ExcludeZeroAmounts { get; set; }

        public bool AllowSelectSupplierAndStores { get; set; }

        public bool RoundUpResults { get; set; }

        public bool UseStoreRemains { get; set; }

        private AverageAlgorithmParameters averageAlgorithmParameters;
    }

    /// <summary>
    /// Инструмент для пополнения.
    /// </summary>
    public class StoreReplenisher : IConfirmReplenishmentContainerSource
    {
        private readonly Control parentControl;
        private readonly IReplenishmentable replenishmentable;
        /// <summary>
        /// Captured once, when the replenisher is constructed. The service calculation, the
        /// supplier price lookup and the independent price list lookup all use this same moment.
        /// </summary>
        private readonly DateTime dateTime = DateTime.Now;

        /// <summary>
        /// Stays null until DoReplenish succeeds. RoundUpResults then changes its items, and
        /// ApplyReplenishmentResults removes entries from it.
        /// </summary>
        private IList<DocumentReplenishmentDto> replenishments;

        public StoreReplenisher(Control parentControl, IReplenishmentable replenishmentable)
        {
            this.parentControl = parentControl;
            this.replenishmentable = replenishmentable;
        }

        /// <summary>
        /// Each early return leaves documents untouched: the dialog was cancelled, the service call
        /// helper reported failure, or the calculation returned nothing.
        /// </summary>
        public void Replenish()
        {
            var dialogModel = AskReplenishmentParams();
            if (dialogModel == null)
            {
                return;
            }

            replenishments = DoReplenish(dialogModel);
            if (replenishments == null)
            {
                return;
            }

            DetermineContainers();

            if (dialogModel.RoundUpResults)
            {
                RoundUpResults();
            }
            ApplyReplenishmentResults();
        }

        /// <summary>
        /// Показать диалог ввода параметров.
        /// Возвращает null, если пользователь отменил диалог.
        /// </summary>
        private StoreReplenishmentsDialogModel AskReplenishmentParams()
        {
            var dialogModel = new StoreReplenishmentsDialogModel();
            
            replenishmentable.InitReplenishmentCalculationParams(dialogModel);
            if (!StoreReplenishmentsDialog.Show(dialogModel))
            {
                return null;
            }

            replenishmentable.PostProcessCalculationParams(dialogModel);

            return dialogModel;
        }

        /// <summary>
        /// Рассчитывает пополнение. Если результаты пустые, то выводит сообщение.
        /// </summary>
        private IList<DocumentReplenishmentDto> DoReplenish(StoreReplenishmentsDialogModel dialogModel)
        {
            // Pairs every selected product with every selected store; 2 products and 3 stores give
            // 6 pairs, and an empty selection on either side gives none. The sequence is deferred
            // until ToList in the service call.
            var storesProducts = dialogModel.SelectedProducts
                .SelectMany(product => dialogModel.SelectedStores.Select(store => new Pair(product, store)));

            // The helper is bound to the parent control; if Call returns false, this method
            // returns null and Replenish stops.
            var dialogHelper = new AsyncCallHelper<ICollection<DocumentReplenishmentDto>>(parentControl);
            var call = ServiceClientFactory.StoreReplenishmentService.CalculateReplenishments(dateTime,
                dialogModel.Supplier, storesProducts.ToList(),
                dialogModel.ExcludeZeroAmounts,
                Config.NeedSubstituteSupplierPrice,
                dialogModel.GroupByStore,
                dialogModel.GroupBySupplier,
                dialogModel.AlgorithmType,
                dialogModel.AverageAlgorithmParameters,
                dialogModel.UseStoreRemains);

            if (!dialogHelper.Call(call))
            {
                return null;
            }

            var result = dialogHelper.Value.ToList();
            // An empty result shows an informational message and returns null, so the later steps
            // only ever see a non-empty list.
            if (result.IsEmpty())
            {
                GuiUtil.ShowInfoMessage(parentControl, Production.Resources.StoreReplenishmentIsNotRequired);
                return null;
            }
            return result;
        }

        private void DetermineContainers()
        {
            // The supplier container map may be null when no supplier has containers. Passing this
            // instance lets the determinator call back into Confirm while it runs.
            var determinator = new ReplenishmentContainerDeterminator(replenishments,
                replenishmentable.GetProductContainers(),
                GetAvailableSuppliersContainers(),
                this);
            determinator.DetermineContainers();
        }

        private Dictionary<User, IDictionary<Product, IEnumerable<Container>>> GetAvailableSuppliersContainers()
        {
            // Suppliers are taken from the items, not the documents. Items without a supplier are
            // skipped, and duplicates are removed by Equals.
            var allDocumntSuppliers = replenishments
                .SelectMany(replenishment => replenishment.Items.Select(item => item.Supplier))
                .Where(supplier => supplier != null).Distinct().ToArray();

            var allProducts = replenishments
                .SelectMany(replenishment => replenishment.Items.Select(item => item.Product))
                .Distinct().ToArray();

            var supplierToAllContainers = new Dictionary<User, IDictionary<Product, IEnumerable<Container>>>();
            // Loaded once for all suppliers, at the captured date, rather than once for each
            // supplier.
            var prices = SupplierPriceRepository.Instance.GetAllPrices(MainFormInstance.MainForm, dateTime).ToArray();
            var independentPriceList = IndependentPriceListRepository.Instance.GetPriceList(dateTime, MainFormInstance.MainForm);

            foreach (var supplier in allDocumntSuppliers)
            {
                // Only the first price list whose supplier matches is used. Items from the
                // independent price list are added for every supplier, so a product listed only
                // there gives its containers to each supplier.
                var documentSupplierPriceList = prices.FirstOrDefault(priceList => Equals(priceList.Supplier, supplier));
                var priceListItems = new List<AbstractIncomingPriceListItem>();
                if (documentSupplierPriceList != null)
                {
                    priceListItems.AddRange(documentSupplierPriceList.AllNotDeletedItems());
                }
                if (independentPriceList != null)
                {
                    priceListItems.AddRange(independentPriceList.AllNotDeletedItems());
                }

                // Each call returns at most one entry keyed by this supplier, and the suppliers
                // are distinct, so keys do not collide here.
                supplierToAllContainers.AddRange(GetAllContainers(allProducts, priceListItems, supplier));
            }
            // Returns null instead of an empty map when no supplier ended up with any containers.
            return supplierToAllContainers.IsEmpty() ? null : supplierToAllContainers;
        }

        private static Dictionary<User, IDictionary<Product, IEnumerable<Container>>> GetAllContainers(
            IEnumerable<Product> products, IReadOnlyCollection<AbstractIncomingPriceListItem> priceListItems,
            User supplier)
        {
            var supplierToAllContainers = new Dictionary<User, IDictionary<Product, IEnumerable<Container>>>();
            var productToContainers = new Dictionary<Product, IEnumerable<Container>>();

            foreach (var product in products)
            {
                // Each price list item's ContainerId is looked up among the product's own
                // containers. Ids that are not found, and empty containers, are dropped, and
                // Distinct collapses repeats; for example, items pointing to containers A, A and
                // an unknown X yield just A.
                var containers = priceListItems
                    .Where(item => Equals(item.NativeProduct, product))
                    .Select(item => item.ContainerId)
                    .Select(containerId => product.Containers.FirstOrDefault(container => container.Id == containerId))
                    .Where(container => !Container.IsNullOrEmpty(container))
                    .Distinct()
                    .ToArray();

                // Products without any matching container are left out, and a supplier whose
                // products all lack containers is left out at the next check.
                if (containers.Any())
                {
                    productToContainers.Add(product, containers);
                }
            }

            if (productToContainers.Any())
            {
                supplierToAllContainers.Add(supplier, productToContainers);
            }

            return supplierToAllContainers;
        }

        private void RoundUpResults()
        {
            foreach (var item in replenishments.SelectMany(replenishment => replenishment.Items))
            {
                // Runs after DetermineContainers, so each item is rounded with whatever container
                // the determinator assigned.
                item.RoundUpToContainer();
            }
        }

        /// <summary>
        /// Вставляет данные пополнения в существующие документы к пополнению и создает новые.
        /// </summary>
        private void ApplyReplenishmentResults()
        {
            // The host's existing document takes one replenishment and is given a null number.
            // That replenishment is removed so it is not also created as a new document.
            var currentDocument = replenishmentable.GetExistingReplenishmentableDocument();
            if (currentDocument != null)
            {
                var replenishment = FindMatchingReplenishment(currentDocument);
                currentDocument.SetReplenishmentData(replenishment, null);
                replenishments.Remove(replenishment);
            }

            if (replenishments.IsEmpty())
            {
                return;
            }

            // Reserves one number per new document in a single call; numbers[i] pairs with
            // replenishments[i], so at least Count numbers are needed.
            var numbers = DocumentNumbers.GetNextDocumentNumbers(DocumentType.EDI_ORDER, replenishments.Count, parentControl);

            for (var i = 0; i < replenishments.Count; i++)
            {
                var document = replenishmentable.CreateNewReplenishmentableDocument();
                document.SetReplenishmentData(replenishments[i], numbers[i]);
            }
        }

        private DocumentReplenishmentDto FindMatchingReplenishment(IReplenishmentableDocument document)
        {
            // Falls back from a supplier and store match, to a supplier-only match, to a
            // store-only match, and finally to the first entry. First relies on the list being
            // non-empty, which DoReplenish ensures.
            return replenishments.FirstOrDefault(r => Equals(r.Supplier, document.Supplier) &&
                                                            Equals(r.Store, document.Store)) ??
                   replenishments.FirstOrDefault(r => Equals(r.Supplier, document.Supplier)) ??
                   replenishments.FirstOrDefault(r => Equals(r.Store, document.Store)) ??
                   replenishments.First();
        }

        /// <summary>
        /// Explicit interface implementation, reached only through the determinator during
        /// DetermineContainers; it shows the confirmation dialog over the parent control and
        /// returns the user's choice.
        /// </summary>
        ReplenishmentContainerSource IConfirmReplenishmentContainerSource.Confirm(IEnumerable<IReplenishmentContainerSourceRecord> productsToConfirm)
        {
            return ConfirmReplenishmentContainerSourceDialog.Confirm(parentControl, productsToConfirm);
        }
    }
}
