using System;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Data;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// The independent price list valid on a date.
    /// </summary>
    public class IndependentPriceListRepository
    {
        public static readonly IndependentPriceListRepository Instance = new IndependentPriceListRepository();

        private IndependentPriceListRepository()
        {
        }

        /// <summary>
        /// The latest independent price list that holds on the date; null when none does.
        /// </summary>
        public IndependentPriceList GetPriceList(DateTime date, IWin32Window owner)
        {
            return EntityManager.INSTANCE.GetAllNotDeleted<IndependentPriceList>()
                .Where(priceList => priceList.ContainsDate(date))
                .OrderByDescending(priceList => priceList.DateFrom)
                .FirstOrDefault();
        }
    }
}
