/*
 * Holds the values of one product row of a consolidated order tab, in units and in packages,
 * together with what each store ordered of it.
 */
namespace Brarovo.UI.PrintTemplates.Documents.ConsolidatedOrder
{
    /// <summary>
    /// A product row of a tab of the consolidated order printout.
    /// </summary>
    public class ConsolidatedOrderTemplateItem
    {
        public int Number { get; set; }

        public string ProductArticle { get; set; }

        public string ProductName { get; set; }

        public string MeasureUnit { get; set; }

        public string ContainerName { get; set; }

        public decimal AmountPerPackage { get; set; }

        public decimal? ReorderAmount { get; set; }

        public decimal? ReorderPackageAmount { get; set; }

        public decimal? RemainderAmount { get; set; }

        public decimal TotalOrderedAmount { get; set; }

        public decimal TotalOrderedPackageAmount { get; set; }

        public decimal? ProductionPlanAmount { get; set; }

        public decimal? ProductionPlanPackageAmount { get; set; }

        /// <summary>
        /// The printout reads this by position against its store columns, so it must follow the
        /// order of the heading's Stores.
        /// </summary>
        public ItemStoreTotals[] StoreTotals { get; set; }
    }
}
