using System;
using Brarovo.Data;

namespace Brarovo.Common.Common.PriceLists
{
    public static class PriceListItemExtensions
    {
        /// <summary>
        /// Whether the price list row is for the product in the container (Guid.Empty: no package).
        /// </summary>
        public static bool IsFor(this AbstractIncomingPriceListItem item, Product product, Guid containerId)
        {
            return Equals(item.NativeProduct, product) && item.ContainerId == containerId;
        }
    }
}
