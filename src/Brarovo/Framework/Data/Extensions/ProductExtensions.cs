using Brarovo.Data;

namespace Brarovo.Framework.Data.Extensions
{
    public static class ProductExtensions
    {
        /// <summary>
        /// Whether the department uses the product: it is limited to no department, or to this one among others.
        /// </summary>
        public static bool IsVisibleFor(this Product product, DepartmentEntity department)
        {
            return product.Departments.Count == 0 || product.Departments.Contains(department);
        }
    }
}
