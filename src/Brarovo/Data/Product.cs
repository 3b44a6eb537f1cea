using System;
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Data
{
    /// <summary>
    /// A product of the nomenclature: goods, dish, semi-finished (prepared) product, modifier...
    /// </summary>
    public class Product : NamedEntity
    {
        public Product(Guid id, string nameLocal, string num, ProductType type, MeasureUnit mainUnit) : base(id, nameLocal)
        {
            Num = num;
            Type = type;
            MainUnit = mainUnit;
        }

        /// <summary>
        /// The product code (article).
        /// </summary>
        public string Num { get; set; }

        public ProductType Type { get; set; }

        public MeasureUnit MainUnit { get; set; }

        /// <summary>
        /// The weight of one unit of the product, in kg.
        /// </summary>
        public decimal UnitWeight { get; set; }

        /// <summary>
        /// The kind of cooking place where the product is made.
        /// </summary>
        public CookingPlaceType PlaceType { get; set; }

        /// <summary>
        /// The packages the product comes in.
        /// </summary>
        public List<Container> Containers { get; } = new List<Container>();

        public IList<Container> NonDeletedContainers
        {
            get { return Containers.Where(container => !container.Deleted).ToList(); }
        }
    }
}
