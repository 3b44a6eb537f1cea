using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Framework.Data;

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

        /// <summary>
        /// Whether the product is made by assembly charts (a dish, a semi-finished product or a modifier).
        /// </summary>
        public bool MayHaveAssemblyCharts
        {
            get { return Type == ProductType.DISH || Type == ProductType.PREPARED || Type == ProductType.MODIFIER; }
        }

        /// <summary>
        /// The product's container with the id; null when it has none such (Guid.Empty: no package).
        /// </summary>
        public Container GetContainerById(Guid containerId)
        {
            return Containers.FirstOrDefault(container => container.Id == containerId);
        }

        public IList<Container> NonDeletedContainers
        {
            get { return Containers.Where(container => !container.Deleted).ToList(); }
        }

        public ProductCategory Category { get; set; }

        /// <summary>
        /// The group of the product tree that holds the product; null at the top.
        /// </summary>
        public ProductGroup Group { get; set; }

        /// <summary>
        /// The groups above the product, from the top one down to its own.
        /// </summary>
        public IEnumerable<ProductGroup> GroupsHierarchy
        {
            get
            {
                var groups = new List<ProductGroup>();
                for (var group = Group; group != null; group = group.Parent)
                {
                    groups.Insert(0, group);
                }
                return groups;
            }
        }

        /// <summary>
        /// The departments the product is limited to; empty when every department uses it.
        /// </summary>
        public List<DepartmentEntity> Departments { get; } = new List<DepartmentEntity>();

        /// <summary>
        /// The own (not suppliers') products that are not deleted.
        /// </summary>
        public static IEnumerable<Product> GetAllNotDeletedNativeProducts()
        {
            return EntityManager.INSTANCE.GetAll<Product>(product => !product.Deleted && product.Type != ProductType.OUTER);
        }
    }
}
