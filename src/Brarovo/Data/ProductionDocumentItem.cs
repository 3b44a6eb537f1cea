using System;

namespace Brarovo.Data
{
    /// <summary>
    /// A row of a production act: an amount of a product (in the main unit) made into a store.
    /// </summary>
    public class ProductionDocumentItem
    {
        public ProductionDocumentItem(Guid id, Product product, decimal amount, MeasureUnit unit)
        {
            Id = id;
            Product = product;
            Amount = amount;
            Unit = unit;
        }

        public Guid Id { get; private set; }

        public Product Product { get; private set; }

        public decimal Amount { get; set; }

        public MeasureUnit Unit { get; private set; }

        public Store Store { get; set; }

        /// <summary>
        /// The container's id; Guid.Empty for the main unit.
        /// </summary>
        public Guid ContainerId { get; set; }
    }
}
