using System.Collections.Generic;
using Brarovo.Data;
using Brarovo.UI.Common.Controls.Completion;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// Makes the product completion model (by name) for the product types given, in the sort order given.
    /// </summary>
    public class ProductCompletionModelEngine
    {
        private readonly IProductCompletionModelSortOrder sortOrder;

        public ProductCompletionModelEngine(IProductCompletionModelSortOrder sortOrder)
        {
            this.sortOrder = sortOrder;
        }

        public ICompletionDataModel GetFilteredModel(ICollection<ProductType> productTypes)
        {
            var model = new ProductCompletionModel().AddSortOrder(sortOrder);
            model.AddHardFilter(string.Empty, product => productTypes.Contains(product.Type));
            return model;
        }
    }
}
