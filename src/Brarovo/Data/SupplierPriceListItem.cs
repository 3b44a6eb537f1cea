using System;

namespace Brarovo.Data
{
    /// <summary>
    /// A row of a supplier's price list: the own product, the supplier's product for it, the container and price.
    /// </summary>
    public class SupplierPriceListItem : AbstractIncomingPriceListItem
    {
        public SupplierPriceListItem(Product nativeProduct, Product supplierProduct, Guid containerId, decimal price)
            : base(nativeProduct, containerId, price)
        {
            SupplierProduct = supplierProduct;
        }

        public Product SupplierProduct { get; private set; }
    }
}
