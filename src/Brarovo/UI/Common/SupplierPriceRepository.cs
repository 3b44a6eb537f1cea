using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Data;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// The suppliers' price lists valid on a date (the latest one of each supplier that holds then).
    /// </summary>
    public class SupplierPriceRepository
    {
        public static readonly SupplierPriceRepository Instance = new SupplierPriceRepository();

        private SupplierPriceRepository()
        {
        }

        /// <summary>
        /// The supplier's price list on the date; null for no supplier or no price list.
        /// </summary>
        public SupplierPriceList GetPriceList(IWin32Window owner, User supplier, DateTime date)
        {
            return supplier == null ? null : GetAllPrices(owner, date).FirstOrDefault(priceList => Equals(priceList.Supplier, supplier));
        }

        public IEnumerable<SupplierPriceList> GetAllPrices(IWin32Window owner, DateTime date)
        {
            return EntityManager.INSTANCE.GetAllNotDeleted<SupplierPriceList>()
                .Where(priceList => priceList.ContainsDate(date))
                .GroupBy(priceList => priceList.Supplier)
                .Select(group => group.OrderByDescending(priceList => priceList.DateFrom).First())
                .ToList();
        }
    }
}
