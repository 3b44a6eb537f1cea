using System;

namespace Brarovo.Data
{
    /// <summary>
    /// A row of a consolidated order's plan: the planned amount of a product (in the main unit) in a container.
    /// </summary>
    public class ConsolidatedOrderItem
    {
        public ConsolidatedOrderItem(Guid id, int num, Product product, decimal amount, MeasureUnit unit, ConsolidatedOrderDocument document)
        {
            Id = id;
            Num = num;
            Product = product;
            Amount = amount;
            Unit = unit;
            Document = document;
        }

        public Guid Id { get; private set; }

        public int Num { get; private set; }

        public Product Product { get; private set; }

        public decimal Amount { get; set; }

        public MeasureUnit Unit { get; private set; }

        public ConsolidatedOrderDocument Document { get; private set; }

        /// <summary>
        /// The container's id; Guid.Empty for the main unit.
        /// </summary>
        public Guid ContainerId { get; set; }
    }
}
