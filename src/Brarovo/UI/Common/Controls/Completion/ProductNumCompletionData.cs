using Brarovo.Data;

namespace Brarovo.UI.Common.Controls.Completion
{
    /// <summary>
    /// An item of the product code completion: a product offered by its code.
    /// </summary>
    public class ProductNumCompletionData
    {
        public ProductNumCompletionData(Product product)
        {
            Product = product;
        }

        public Product Product { get; }

        public string Num
        {
            get { return Product.Num; }
        }
    }
}
