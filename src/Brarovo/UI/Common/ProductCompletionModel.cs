using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.UI.Common.Controls.Completion;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// The products to choose from by name; with a sort order the list goes by product type first.
    /// </summary>
    public class ProductCompletionModel : EntityCompletionModel<Product>
    {
        private IProductCompletionModelSortOrder sortOrder;

        /// <summary>
        /// Whether products are found and shown by their code (article) rather than by their name.
        /// </summary>
        public bool ByArticle { get; set; }

        public override string GetItemText(object item)
        {
            var product = (Product)item;
            return ByArticle ? product.Num + "  " + product.NameLocal : product.NameLocal;
        }

        public override string GetDisplayText(object value)
        {
            var product = value as Product;
            return ByArticle && product != null ? product.Num : base.GetDisplayText(value);
        }

        public ProductCompletionModel AddSortOrder(IProductCompletionModelSortOrder order)
        {
            sortOrder = order;
            return this;
        }

        protected override IEnumerable<object> Sort(IEnumerable<object> items)
        {
            if (sortOrder == null)
            {
                return base.Sort(items);
            }
            var order = sortOrder.SortOrder;
            return items.Cast<Product>()
                .OrderBy(product => order.ContainsKey(product.Type) ? order[product.Type] : int.MaxValue)
                .ThenBy(product => product.NameLocal, StringComparer.CurrentCultureIgnoreCase);
        }
    }
}
