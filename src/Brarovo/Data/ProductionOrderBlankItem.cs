using System;
using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>
    /// A row of an order blank's tab: a product that may be ordered, in a container, and the stores that may not
    /// order it.
    /// </summary>
    public class ProductionOrderBlankItem
    {
        public ProductionOrderBlankItem(Product product)
        {
            Product = product;
            ExcludedStores = new HashSet<Store>();
        }

        public Guid Id { get; set; }

        public Product Product { get; set; }

        /// <summary>
        /// The package ordered; null for the main unit.
        /// </summary>
        public Container Container { get; set; }

        public string Comment { get; set; }

        public ICollection<Store> ExcludedStores { get; private set; }

        public ProductionOrderBlankItem Clone()
        {
            return new ProductionOrderBlankItem(Product)
            {
                Id = Id,
                Container = Container,
                Comment = Comment,
                ExcludedStores = new HashSet<Store>(ExcludedStores)
            };
        }
    }
}
