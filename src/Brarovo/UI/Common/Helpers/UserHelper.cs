using Brarovo.Data;

namespace Brarovo.UI.Common.Helpers
{
    /// <summary>
    /// Which suppliers the windows show.
    /// </summary>
    public static class UserHelper
    {
        public static bool IsVisible(User user)
        {
            return user != null && !user.Deleted;
        }

        /// <summary>
        /// Whether the store sees the supplier; no supplier stays as it is.
        /// </summary>
        public static bool IsVisibleForStore(User supplier, Store store)
        {
            return supplier == null || supplier.IsVisibleForStore(store);
        }
    }
}
