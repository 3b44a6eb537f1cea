using System.Collections.Generic;
using System.Linq;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
    /// <summary>
    /// The departments of the organisation.
    /// </summary>
    public class MultiDepartments
    {
        public static readonly MultiDepartments Instance = new MultiDepartments();

        private MultiDepartments()
        {
        }

        /// <summary>
        /// The departments the user works with: all that are not deleted.
        /// </summary>
        public IEnumerable<DepartmentEntity> WorkingDepartments
        {
            get { return NotDeletedDepartments; }
        }

        /// <summary>
        /// The departments of the chain (or of the single restaurant) that are not deleted.
        /// </summary>
        public IEnumerable<DepartmentEntity> ChainOrRmsDepartments
        {
            get { return NotDeletedDepartments; }
        }

        public IEnumerable<DepartmentEntity> NotDeletedDepartments
        {
            get { return EntityManager.INSTANCE.GetAllNotDeleted<DepartmentEntity>().OrderBy(department => department.NameLocal).ToList(); }
        }
    }
}
