using System;

namespace Brarovo.Data
{
    /// <summary>
    /// A group of the product tree; a group may lie in a parent group.
    /// </summary>
    public class ProductGroup : NamedEntity
    {
        public ProductGroup(Guid id, string nameLocal, ProductGroup parent) : base(id, nameLocal)
        {
            Parent = parent;
        }

        public ProductGroup Parent { get; private set; }
    }
}
