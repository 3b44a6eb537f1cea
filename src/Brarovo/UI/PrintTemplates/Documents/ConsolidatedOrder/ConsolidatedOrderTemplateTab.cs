namespace Brarovo.UI.PrintTemplates.Documents.ConsolidatedOrder
{
    /// <summary>
    /// A tab of the consolidated order printout: its products and sums.
    /// </summary>
    public class ConsolidatedOrderTemplateTab
    {
        public string TabName { get; set; }

        public ConsolidatedOrderTemplateItem[] Items { get; set; }

        public TabStoresTotals[] StoreTotals { get; set; }

        public decimal RemaindersSum { get; set; }

        public decimal ReorderAmountsSum { get; set; }

        public decimal ReorderPackageAmountsSum { get; set; }

        public decimal TotalOrderedAmountsSum { get; set; }

        public decimal TotalOrderedPackageAmountsSum { get; set; }
    }
}
