using System.Collections.Generic;
using Brarovo.Data;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// The order of the product types in a product completion list (lower first).
    /// </summary>
    public interface IProductCompletionModelSortOrder
    {
        Dictionary<ProductType, int> SortOrder { get; }
    }
}
