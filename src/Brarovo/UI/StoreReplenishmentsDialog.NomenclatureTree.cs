using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;

namespace Brarovo.UI
{
    public partial class StoreReplenishmentsDialog
    {
        /// <summary>
        /// Recreate the nomenclature selection tree with the products of the price list, all checked; with no price
        /// list, with all products.
        /// </summary>
        private void UpdateNomenclatureTreeByPriceList<T>(AbstractIncomingPriceList<T> priceList) where T : AbstractIncomingPriceListItem
        {
            if (priceList == null)
            {
                UpdateNomenclatureTree(null, false);
                return;
            }
            // Deleted items are left out. The set drops products listed more than once and makes
            // each Contains check a hash lookup.
            var products = new HashSet<Product>(priceList.AllNotDeletedItems().Select(item => item.NativeProduct));
            UpdateNomenclatureTree(products.Contains, true);
        }
    }
}
