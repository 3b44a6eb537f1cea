using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>
    /// A station chart: the assembly chart of a product opened for an amount of it. Its items give the ingredient
    /// amounts per unit of the requested product; a semi-finished ingredient carries its own chart, whose items are
    /// per unit of the requested (top) product too.
    /// </summary>
    public class StationChartExtended
    {
        public StationChartExtended(Product product, decimal amount, decimal producYield, List<StationChartItemExtended> items)
        {
            Product = product;
            Amount = amount;
            ProducYield = producYield;
            Items = items;
        }

        public Product Product { get; private set; }

        /// <summary>
        /// The requested amount of the product, in its main unit.
        /// </summary>
        public decimal Amount { get; private set; }

        /// <summary>
        /// The amount that one requested unit yields (1: the chart makes what was requested).
        /// </summary>
        public decimal ProducYield { get; private set; }

        public List<StationChartItemExtended> Items { get; private set; }
    }
}
