using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Framework.Data;

namespace Brarovo.UI.Common.Helpers
{
    /// <summary>
    /// The stores of the current user.
    /// </summary>
    public static class StoreHelper
    {
        /// <summary>
        /// The stores the current user is responsible for.
        /// </summary>
        public static IEnumerable<Store> GetOwnedStores()
        {
            var user = ServerSession.CurrentSession.GetCurrentUser();
            return EntityManager.INSTANCE.GetAll<Store>(store => !store.Deleted && store.ResponsibleUsers.Contains(user));
        }

        /// <summary>
        /// The stores on which the current user holds the permission: all of them with it, those he is responsible
        /// for with it where responsible, else none.
        /// </summary>
        public static IEnumerable<Store> FilterStores(IEnumerable<Store> stores, Permission permission)
        {
            var user = ServerSession.CurrentSession.GetCurrentUser();
            if (user.HasPermission(permission))
            {
                return stores;
            }
            return user.HasPermissionWhereResponsible(permission) ? stores.Where(store => store.ResponsibleUsers.Contains(user)) : Enumerable.Empty<Store>();
        }
    }
}
