using System;

namespace Brarovo.Data
{
    /// <summary>
    /// A planned row of a consolidated order sent to be produced: the product, the amount (main unit), the
    /// container and the store it is produced for.
    /// </summary>
    public class ConsolidatedOrder
    {
        public ConsolidatedOrder(Guid? id, Store store, Product product, decimal? amount, Guid? containerId)
        {
            Id = id;
            Store = store;
            Product = product;
            Amount = amount;
            ContainerId = containerId;
        }

        public Guid? Id { get; private set; }

        public Store Store { get; private set; }

        public Product Product { get; private set; }

        public decimal? Amount { get; private set; }

        public Guid? ContainerId { get; private set; }
    }
}
