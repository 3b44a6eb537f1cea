using System;
using System.Collections.Generic;

namespace Brarovo.Data.Web
{
    /// <summary>
    /// The assembly charts of products.
    /// </summary>
    public interface IProductsAssemblyChartService
    {
        /// <summary>
        /// For each product with an assembly chart valid on the date, its chart tree.
        /// </summary>
        CallOperator<Dictionary<Product, AssemblyChartTree>> GetAssemblyChartsTree(DateTime date, IEnumerable<Product> products);
    }
}
