// Stand-in for the back-office server: the assembly chart trees of products on a date.
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Data.Web;

namespace Brarovo.Server
{
    internal class ProductsAssemblyChartServiceStandIn : IProductsAssemblyChartService
    {
        public CallOperator<Dictionary<Product, AssemblyChartTree>> GetAssemblyChartsTree(DateTime date, IEnumerable<Product> products)
        {
            return BackOfficeServer.Call(state =>
            {
                var result = new Dictionary<Product, AssemblyChartTree>();
                foreach (var product in products.Distinct())
                {
                    var chart = state.FindChart(product, date);
                    if (chart != null)
                    {
                        result.Add(product, Tree(state, date, chart));
                    }
                }
                return result;
            });
        }

        private static AssemblyChartTree Tree(ServerState state, DateTime date, AssemblyChart chart)
        {
            return new AssemblyChartTree(chart, chart.Items
                .Select(item => state.FindChart(item.Product, date))
                .Where(ingredientChart => ingredientChart != null)
                .Select(ingredientChart => Tree(state, date, ingredientChart))
                .ToList());
        }
    }
}
