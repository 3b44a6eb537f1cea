using System;

namespace Brarovo.Data
{
    /// <summary>
    /// A row of a production order: an amount of a product (CountPacking packages) on a tab of the blank.
    /// </summary>
    public class ProductionOrderItem
    {
        public ProductionOrderItem(Guid id, int countPacking, Product product, decimal amount, MeasureUnit unit,
            ProductionOrderDocument document, decimal? amountOriginal, Store store, string tabName, int tabNum,
            string comment, int number)
        {
            Id = id;
            CountPacking = countPacking;
            Product = product;
            Amount = amount;
            Unit = unit;
            Document = document;
            AmountOriginal = amountOriginal;
            Store = store;
            TabName = tabName;
            TabNum = tabNum;
            Comment = comment;
            Number = number;
        }

        public Guid Id { get; private set; }

        public int CountPacking { get; set; }

        public Product Product { get; private set; }

        public decimal Amount { get; set; }

        public MeasureUnit Unit { get; private set; }

        public ProductionOrderDocument Document { get; private set; }

        /// <summary>
        /// The amount first ordered, before the performer changed it.
        /// </summary>
        public decimal? AmountOriginal { get; set; }

        /// <summary>
        /// The store of the blank's tab the row is on.
        /// </summary>
        public Store Store { get; private set; }

        public Guid? FranchiseStoreId { get; set; }

        public string TabName { get; private set; }

        public int TabNum { get; private set; }

        public string Comment { get; set; }

        public int Number { get; set; }

        /// <summary>
        /// The id of the product's container ordered; Guid.Empty for the main unit.
        /// </summary>
        public Guid ContainerId { get; set; }
    }
}
