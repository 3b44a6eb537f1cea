using System.Linq;
using Brarovo.Data;
using Brarovo.Framework.Common;

namespace Brarovo.UI
{
    /// <summary>
    /// A row of a blank's tab as BlankControl shows it: the blank's row (product, container, comment, excluded
    /// stores), its number and, on an order, the packages ordered.
    /// </summary>
    public class BlankItem
    {
        /// <summary>
        /// The row the grid adds in its new item row.
        /// </summary>
        public BlankItem() : this(new ProductionOrderBlankItem(null) { Id = GuidGenerator.Next() }, 0)
        {
        }

        /// <summary>
        /// A row of a blank's tab: a copy of the blank's row, so that what an order changes stays off the blank.
        /// </summary>
        public BlankItem(ProductionOrderBlankItem item, int number)
        {
            Item = item.Clone();
            Number = number;
        }

        /// <summary>
        /// A row of a saved order.
        /// </summary>
        public BlankItem(ProductionOrderItem documentItem)
            : this(new ProductionOrderBlankItem(documentItem.Product)
            {
                Id = documentItem.Id,
                Container = documentItem.Product.Containers.FirstOrDefault(container => container.Id == documentItem.ContainerId),
                Comment = documentItem.Comment
            }, documentItem.Number)
        {
            CountPacking = documentItem.Amount / CountInPacking;
        }

        public ProductionOrderBlankItem Item { get; private set; }

        public int Number { get; set; }

        public Product Product
        {
            get { return Item.Product; }
            set { Item.Product = value; }
        }

        /// <summary>
        /// The package; null for the main unit.
        /// </summary>
        public Container Container
        {
            get { return Item.Container; }
            set { Item.Container = value; }
        }

        public string Comment
        {
            get { return Item.Comment; }
            set { Item.Comment = value; }
        }

        public MeasureUnit Unit
        {
            get { return Product == null ? null : Product.MainUnit; }
        }

        /// <summary>
        /// The amount of the main unit in one package.
        /// </summary>
        public decimal? CountInPacking
        {
            get { return Product == null ? (decimal?)null : Container.IsNullOrEmpty(Container) ? 1m : Container.Count; }
        }

        /// <summary>
        /// The number of packages ordered.
        /// </summary>
        public decimal? CountPacking { get; set; }

        /// <summary>
        /// The amount ordered, in the main unit.
        /// </summary>
        public decimal? TotalProductCount
        {
            get { return CountPacking * CountInPacking; }
        }

        /// <summary>
        /// Ticked in the check column (when no store is chosen for exclusions).
        /// </summary>
        public bool Selected { get; set; }

        /// <summary>
        /// The stock of the product in the ordering store.
        /// </summary>
        public decimal StoreRemains { get; set; }

        public BlankControlProductContainerKey ProductContainerKey
        {
            get { return new BlankControlProductContainerKey(Product, Container); }
        }

        /// <summary>
        /// What the consolidated order sums (ConsolidatedRecord); nothing on a blank or an order.
        /// </summary>
        public virtual decimal? TotalOrderedAmount
        {
            get { return null; }
        }

        public virtual decimal? TotalOrderedPackageAmount
        {
            get { return null; }
        }

        public virtual decimal? ReOrderAmount
        {
            get { return null; }
        }

        public virtual decimal? ReOrderPackageAmount
        {
            get { return null; }
        }

        public virtual decimal? Remainder
        {
            get { return null; }
        }

        public virtual decimal? ProductionPlan { get; set; }

        public virtual decimal? ProductionPlanInContainers
        {
            get { return null; }
        }

        public bool GetIsStoreExclueded(Store store)
        {
            return store != null && Item.ExcludedStores.Contains(store);
        }

        public void SetIsStoreExcluded(Store store, bool excluded)
        {
            if (store == null)
            {
                return;
            }
            if (excluded)
            {
                Item.ExcludedStores.Add(store);
            }
            else
            {
                Item.ExcludedStores.Remove(store);
            }
        }

        /// <summary>
        /// Works out the row's figures again (the consolidated order's).
        /// </summary>
        public virtual void Refresh()
        {
        }
    }
}
