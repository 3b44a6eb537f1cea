namespace Brarovo.Data
{
    /// <summary>
    /// An ingredient of a station chart.
    /// </summary>
    public class StationChartItemExtended
    {
        public StationChartItemExtended(Product product, decimal amountIn, StationChartExtended chart)
        {
            Product = product;
            AmountIn = amountIn;
            Chart = chart;
        }

        public Product Product { get; private set; }

        /// <summary>
        /// The amount of the ingredient, in its main unit, for one unit of the requested (top) product.
        /// </summary>
        public decimal AmountIn { get; private set; }

        /// <summary>
        /// The chart of a semi-finished ingredient; null for goods.
        /// </summary>
        public StationChartExtended Chart { get; private set; }
    }
}
