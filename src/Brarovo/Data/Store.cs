using System;
using System.Collections.Generic;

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

        public string Code { get; set; }

        /// <summary>
        /// The users responsible for the store.
        /// </summary>
        public List<User> ResponsibleUsers { get; } = new List<User>();

        public DepartmentEntity GetDepartmentEntity()
        {
            return department;
        }
    }
}
