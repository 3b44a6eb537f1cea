using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>
    /// A product's assembly chart with the charts of its semi-finished ingredients, down every level.
    /// </summary>
    public class AssemblyChartTree
    {
        public AssemblyChartTree(AssemblyChart chart, List<AssemblyChartTree> ingredientCharts)
        {
            Chart = chart;
            IngredientCharts = ingredientCharts;
        }

        public AssemblyChart Chart { get; private set; }

        /// <summary>
        /// The trees of the chart's ingredients that have a chart of their own, in the order of the items.
        /// </summary>
        public List<AssemblyChartTree> IngredientCharts { get; private set; }
    }
}
