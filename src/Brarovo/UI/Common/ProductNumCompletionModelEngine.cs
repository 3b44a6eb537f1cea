using System.Collections.Generic;
using Brarovo.Data;
using Brarovo.UI.Common.Controls.Completion;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// Makes the product completion model by code for the product types given.
    /// </summary>
    public class ProductNumCompletionModelEngine
    {
        public ICompletionDataModel GetFilteredModel(ICollection<ProductType> productTypes)
        {
            var model = new ProductCompletionModel { ByArticle = true };
            model.AddHardFilter(string.Empty, product => productTypes.Contains(product.Type));
            return model;
        }
    }
}
