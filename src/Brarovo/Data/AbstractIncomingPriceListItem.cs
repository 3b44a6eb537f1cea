using System;
using System.Linq;

namespace Brarovo.Data
{
    /// <summary>
    /// A row of an incoming price list: the price of a product in a container (Guid.Empty: no package).
    /// </summary>
    public abstract class AbstractIncomingPriceListItem
    {
        protected AbstractIncomingPriceListItem(Product nativeProduct, Guid containerId, decimal price)
        {
            NativeProduct = nativeProduct;
            ContainerId = containerId;
            Price = price;
        }

        public Product NativeProduct { get; private set; }

        public Guid ContainerId { get; private set; }

        /// <summary>
        /// The product's container of the row; null for no package.
        /// </summary>
        public Container Container
        {
            get { return NativeProduct.Containers.FirstOrDefault(container => container.Id == ContainerId); }
        }

        /// <summary>
        /// The price of one container (of one main unit without a package), VAT included.
        /// </summary>
        public decimal Price { get; private set; }

        public decimal VatPercent { get; set; }

        public bool Deleted { get; set; }
    }
}
