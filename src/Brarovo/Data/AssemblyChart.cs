using System;
using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>
    /// An assembly chart (recipe): what it takes to make an amount of a product, valid from a date (to a date).
    /// </summary>
    public class AssemblyChart : PersistedEntity
    {
        public AssemblyChart(Guid id, Product assembledProduct, decimal assembledAmount, DateTime dateFrom, DateTime? dateTo)
            : base(id)
        {
            AssembledProduct = assembledProduct;
            AssembledAmount = assembledAmount;
            DateFrom = dateFrom;
            DateTo = dateTo;
            Items = new List<AssemblyChartItem>();
        }

        public Product AssembledProduct { get; private set; }

        /// <summary>
        /// The amount of the product (in its main unit) that the items make.
        /// </summary>
        public decimal AssembledAmount { get; private set; }

        public DateTime DateFrom { get; private set; }

        /// <summary>
        /// The first day the chart is no longer valid; null when open.
        /// </summary>
        public DateTime? DateTo { get; private set; }

        public List<AssemblyChartItem> Items { get; private set; }
    }
}
