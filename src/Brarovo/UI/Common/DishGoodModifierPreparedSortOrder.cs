/*
 * Ranks four product types, a lower rank sorting earlier; any other product type has no entry in
 * the map.
 */
using System.Collections.Generic;
using Brarovo.Data;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// Dishes first, then goods, modifiers and semi-finished products.
    /// </summary>
    public class DishGoodModifierPreparedSortOrder : IProductCompletionModelSortOrder
    {
        public Dictionary<ProductType, int> SortOrder
        {
            get
            {
                // A new dictionary is built on every read, so a caller that changes it leaves
                // later reads unaffected.
                return new Dictionary<ProductType, int>
                {
                    { ProductType.DISH, 0 },
                    { ProductType.GOODS, 1 },
                    { ProductType.MODIFIER, 2 },
                    { ProductType.PREPARED, 3 }
                };
            }
        }
    }
}
