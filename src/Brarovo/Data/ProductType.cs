/*
 * A closed set of product kinds. The private constructor leaves the seven static fields as the
 * only instances, so kinds are compared by reference with ==, as Product.MayHaveAssemblyCharts
 * does.
 */
using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>
    /// The kind of a product.
    /// </summary>
    public sealed class ProductType
    {
        public static readonly ProductType GOODS = new ProductType("GOODS");
        public static readonly ProductType DISH = new ProductType("DISH");
        public static readonly ProductType PREPARED = new ProductType("PREPARED");
        public static readonly ProductType SERVICE = new ProductType("SERVICE");
        public static readonly ProductType MODIFIER = new ProductType("MODIFIER");
        public static readonly ProductType OUTER = new ProductType("OUTER");
        public static readonly ProductType RATE = new ProductType("RATE");

        /// <summary>
        /// AsReadOnly wraps the list, so calling Add or Remove through VALUES throws
        /// NotSupportedException.
        /// </summary>
        public static readonly IList<ProductType> VALUES = new List<ProductType> { GOODS, DISH, PREPARED, SERVICE, MODIFIER, OUTER, RATE }.AsReadOnly();

        private ProductType(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        /// <summary>
        /// Gives the field's own name, so DISH.ToString() returns "DISH".
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
