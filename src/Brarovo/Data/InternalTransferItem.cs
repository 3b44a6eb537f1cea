using System;

namespace Brarovo.Data
{
    /// <summary>
    /// A row of an internal transfer: a product and the amount moved, in the product's unit.
    /// </summary>
    public class InternalTransferItem
    {
        public InternalTransferItem(Guid id, Product product, decimal amount, MeasureUnit amountUnit)
        {
            Id = id;
            Product = product;
            Amount = amount;
            AmountUnit = amountUnit;
        }

        public Guid Id { get; private set; }

        public Product Product { get; set; }

        public decimal Amount { get; set; }

        public MeasureUnit AmountUnit { get; set; }
    }
}
