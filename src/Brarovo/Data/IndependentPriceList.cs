/*
 * Defines the price list that applies to any supplier, and its row type; both only pass their
 * arguments on to the generic incoming price list bases.
 */
using System;

namespace Brarovo.Data
{
    /// <summary>
    /// The price list that holds for any supplier.
    /// </summary>
    public class IndependentPriceList : AbstractIncomingPriceList<IndependentPriceListItem>
    {
        public IndependentPriceList(Guid id, DateTime dateFrom, DateTime? dateTo) : base(id, dateFrom, dateTo)
        {
        }
    }

    public class IndependentPriceListItem : AbstractIncomingPriceListItem
    {
        public IndependentPriceListItem(Product nativeProduct, Guid containerId, decimal price) : base(nativeProduct, containerId, price)
        {
        }
    }
}
