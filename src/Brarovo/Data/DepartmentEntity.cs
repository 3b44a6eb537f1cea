using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.GuiCommon.Properties;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
    /// <summary>
    /// A department (restaurant, production unit) of the organisation.
    /// </summary>
    public class DepartmentEntity : NamedEntity
    {
        /// <summary>
        /// "All departments", the first choice of department filters.
        /// </summary>
        public static readonly DepartmentEntity ALL_DEPARTMENT_ENTITIES = new DepartmentEntity(Guid.Empty, Resources.DepartmentEntityAll);

        public DepartmentEntity(Guid id, string nameLocal) : base(id, nameLocal)
        {
        }

        public string Gln { get; set; }

        /// <summary>
        /// The legal entity the department belongs to.
        /// </summary>
        public JurPerson JurPerson { get; set; }

        public JurPerson GetJurPerson()
        {
            return JurPerson;
        }

        public bool HasStores()
        {
            return GetDepartmentStoresByHierarchy().Any();
        }

        /// <summary>
        /// The department's stores that are not deleted.
        /// </summary>
        public IEnumerable<Store> GetDepartmentStoresByHierarchy()
        {
            return EntityManager.INSTANCE.GetAll<Store>().Where(store => !store.Deleted && Equals(store.GetDepartmentEntity(), this)).ToList();
        }
    }
}
