using System;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
    /// <summary>
    /// A unit of measure (kg, l, portion...).
    /// </summary>
    public class MeasureUnit : NamedEntity
    {
        /// <summary>
        /// The id of the kilogram unit, which every server's data holds.
        /// </summary>
        public static readonly Guid KgUnitId = new Guid("00000001-0000-0000-0000-000000000001");

        public MeasureUnit(Guid id, string nameLocal) : base(id, nameLocal)
        {
        }

        public static MeasureUnit DefaultKgUnit
        {
            get { return EntityManager.INSTANCE.Get<MeasureUnit>(KgUnitId); }
        }
    }
}
