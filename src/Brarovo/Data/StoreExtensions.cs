/*
 * Turns a set of stores into the departments they belong to.
 */
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Data
{
    public static class StoreExtensions
    {
        /// <summary>
        /// The departments the stores belong to, each once.
        /// </summary>
        public static IList<DepartmentEntity> AssignedDepartments(this IEnumerable<Store> stores)
        {
            // Stores with no department are skipped. Distinct uses DepartmentEntity's default
            // equality comparer.
            return stores
                .Select(store => store.GetDepartmentEntity())
                .Where(department => department != null)
                .Distinct()
                .ToList();
        }
    }
}
