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

        public string Gln { get; set; }

        /// <summary>
        /// The store's name with its department's.
        /// </summary>
        public string FullName
        {
            get { return department == null ? NameLocal : department.NameLocal + " / " + NameLocal; }
        }

        /// <summary>
        /// The users responsible for the store.
        /// </summary>
        public List<User> ResponsibleUsers { get; } = new List<User>();

        public DepartmentEntity GetDepartmentEntity()
        {
            return department;
        }

        public DepartmentEntity GetDepartment()
        {
            return department;
        }

        public DepartmentEntity DepartmentEntity
        {
            get { return department; }
        }
    }
}
