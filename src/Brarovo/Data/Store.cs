using System;

namespace Brarovo.Data
{
    /// <summary>
    /// A store of a department.
    /// </summary>
    public class Store : NamedEntity
    {
        private readonly DepartmentEntity department;

        public Store(Guid id, string nameLocal, DepartmentEntity department) : base(id, nameLocal)
        {
            this.department = department;
        }

        public DepartmentEntity GetDepartmentEntity()
        {
            return department;
        }
    }
}
