using System;

namespace Brarovo.Data
{
    /// <summary>
    /// A category of products (meat, vegetables...), chosen freely beside the product groups.
    /// </summary>
    public class ProductCategory : NamedEntity
    {
        public ProductCategory(Guid id, string nameLocal) : base(id, nameLocal)
        {
        }
    }
}
