namespace Brarovo.UI.PrintTemplates.Documents.ConsolidatedOrder
{
    /// <summary>
    /// What a store ordered on a tab, in all.
    /// </summary>
    public class TabStoresTotals
    {
        public StoreData Store { get; set; }

        public decimal StoreSum { get; set; }

        public decimal StorePackageSum { get; set; }
    }
}
