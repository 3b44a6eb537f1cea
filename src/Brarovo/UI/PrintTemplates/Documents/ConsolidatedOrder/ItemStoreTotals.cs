namespace Brarovo.UI.PrintTemplates.Documents.ConsolidatedOrder
{
    /// <summary>
    /// What a store ordered of a product.
    /// </summary>
    public class ItemStoreTotals
    {
        public StoreData Store { get; set; }

        public decimal Amount { get; set; }

        public decimal PackageAmount { get; set; }
    }
}
