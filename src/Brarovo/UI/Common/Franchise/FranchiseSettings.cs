using System.Linq;
using Brarovo.Data;
using Brarovo.Framework.Data;

namespace Brarovo.UI.Common.Franchise
{
    /// <summary>
    /// The franchise connection of the company.
    /// </summary>
    public static class FranchiseSettings
    {
        /// <summary>
        /// Whether the company works with franchise partners: some user represents a franchise connection group.
        /// </summary>
        public static bool IsFranchiseEnabled()
        {
            return EntityManager.INSTANCE.GetAllNotDeleted<User>().Any(user => user.RepresentsFranchiseConnectionGroup);
        }
    }
}
