/*
 * Offers every product that has a code as a ProductNumCompletionData item, listed as its code
 * followed by its local name, and gives the product itself as the edit value, shown by its code
 * alone. Items go through the base model's filtering, where a code typed in full matches exactly
 * through GetDisplayText, and are then ordered by code with StringNumbersComparer.
 */
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumns;

namespace Brarovo.UI.Common.Controls.Completion
{
    /// <summary>
    /// The products to choose from by code (ProductNumCompletionData items); the value is the product, shown by its code.
    /// </summary>
    public class ProductCodeCompletionModel : CompletionDataModel
    {
        public override string GetItemText(object item)
        {
            var data = (ProductNumCompletionData)item;
            return data.Num + "  " + data.Product.NameLocal;
        }

        public override object GetValue(object item)
        {
            return ((ProductNumCompletionData)item).Product;
        }

        public override string GetDisplayText(object value)
        {
            var product = value as Product;
            return product == null ? string.Empty : product.Num;
        }

        protected override IEnumerable<object> GetAllItems()
        {
            // Products with a null or empty code are left out; each call wraps the products in new
            // items, so items from two calls are different objects.
            return EntityManager.INSTANCE.GetAll<Product>()
                .Where(product => !string.IsNullOrEmpty(product.Num))
                .Select(product => new ProductNumCompletionData(product));
        }

        protected override bool IsDeleted(object item)
        {
            return ((ProductNumCompletionData)item).Product.Deleted;
        }

        protected override IEnumerable<object> Sort(IEnumerable<object> items)
        {
            return items.OrderBy(item => ((ProductNumCompletionData)item).Num, new StringNumbersComparer());
        }
    }
}
