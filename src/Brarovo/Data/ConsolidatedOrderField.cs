using System;

namespace Brarovo.Data
{
    /// <summary>
    /// A cell of a consolidated order: what one customer (a store or a franchise supplier) ordered of a product in
    /// a container on a blank's tab, in one production order; with the stock and the saved plan of the row.
    /// </summary>
    public class ConsolidatedOrderField
    {
        public Store StoreFrom { get; set; }

        public User SupplierFrom { get; set; }

        public Guid? ProductionOrderDocumentID { get; set; }

        public string TabName { get; set; }

        public int TabNum { get; set; }

        /// <summary>
        /// The store of the blank's tab.
        /// </summary>
        public Store StoreTo { get; set; }

        /// <summary>
        /// The row's place on its tab.
        /// </summary>
        public int? Position { get; set; }

        public Product Product { get; set; }

        /// <summary>
        /// The container's id; null or Guid.Empty for the main unit.
        /// </summary>
        public Guid? ContainerId { get; set; }

        /// <summary>
        /// The amount ordered now, in the main unit.
        /// </summary>
        public decimal? Amount { get; set; }

        /// <summary>
        /// The amount first ordered, in the main unit.
        /// </summary>
        public decimal? AmountOriginal { get; set; }

        /// <summary>
        /// The stock of the product in the tab's store on the day.
        /// </summary>
        public decimal? Remainder { get; set; }

        /// <summary>
        /// The plan saved for the row (main unit); null when none is saved.
        /// </summary>
        public decimal? ProductionPlan { get; set; }
    }
}
