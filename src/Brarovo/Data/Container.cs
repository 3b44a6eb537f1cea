using System;

namespace Brarovo.Data
{
    /// <summary>
    /// A package of a product (a box, a bottle...) holding Count main units of it. The container with the empty id
    /// stands for no package: one main unit.
    /// </summary>
    public class Container : PersistedEntity, IComparable<Container>
    {
        public Container(Guid id, string name, decimal count) : base(id)
        {
            Name = name;
            Count = count;
        }

        public string Name { get; private set; }

        public decimal Count { get; private set; }

        /// <summary>
        /// The container stands for no package.
        /// </summary>
        public bool IsEmptyContainer
        {
            get { return Id == Guid.Empty; }
        }

        public static bool IsNullOrEmpty(Container container)
        {
            return container == null || container.Id == Guid.Empty;
        }

        public static Container GetEmptyContainer()
        {
            return new Container(Guid.Empty, string.Empty, 1m);
        }

        /// <summary>
        /// No package, named after the unit.
        /// </summary>
        public static Container GetMeasureUnitContainer(MeasureUnit unit)
        {
            return new Container(Guid.Empty, unit.NameLocal, 1m);
        }

        public int CompareTo(Container other)
        {
            var result = Count.CompareTo(other.Count);
            return result != 0 ? result : string.Compare(Name, other.Name, StringComparison.CurrentCulture);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
