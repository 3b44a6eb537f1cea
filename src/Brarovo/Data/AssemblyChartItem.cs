namespace Brarovo.Data
{
    /// <summary>
    /// An ingredient of an assembly chart and its amount (in its main unit) for the chart's assembled amount.
    /// </summary>
    public class AssemblyChartItem
    {
        public AssemblyChartItem(Product product, decimal amount)
        {
            Product = product;
            Amount = amount;
        }

        public Product Product { get; private set; }

        public decimal Amount { get; private set; }
    }
}
