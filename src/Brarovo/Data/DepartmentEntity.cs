using System;
using System.Linq;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
    /// <summary>
    /// A department (restaurant, production unit) of the organisation.
    /// </summary>
    public class DepartmentEntity : NamedEntity
    {
        public DepartmentEntity(Guid id, string nameLocal) : base(id, nameLocal)
        {
        }

        public bool HasStores()
        {
            return EntityManager.INSTANCE.GetAll<Store>().Any(store => !store.Deleted && Equals(store.GetDepartmentEntity(), this));
        }
    }
}
