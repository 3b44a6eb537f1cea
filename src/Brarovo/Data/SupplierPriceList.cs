/*
 * A supplier's incoming price list: the base class keeps its id and date range, and this class
 * adds the supplier user.
 */
using System;

namespace Brarovo.Data
{
    /// <summary>
    /// A supplier's price list.
    /// </summary>
    public class SupplierPriceList : AbstractIncomingPriceList<SupplierPriceListItem>
    {
        public SupplierPriceList(Guid id, User supplier, DateTime dateFrom, DateTime? dateTo) : base(id, dateFrom, dateTo)
        {
            Supplier = supplier;
        }

        public User Supplier { get; private set; }
    }
}
