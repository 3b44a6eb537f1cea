using System;

namespace Brarovo.Data
{
    /// <summary>
    /// A kind of cooking place (hot shop, cold shop, bakery...) where a product is made.
    /// </summary>
    public class CookingPlaceType : NamedEntity
    {
        public CookingPlaceType(Guid id, string nameLocal) : base(id, nameLocal)
        {
        }
    }
}
