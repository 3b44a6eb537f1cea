using System;
using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>
    /// A user of the back office (also an employee or a supplier: see UserType).
    /// </summary>
    public class User : NamedEntity
    {
        public User(Guid id, string nameLocal, bool systemAdministrator, IEnumerable<string> permissionCodes) : base(id, nameLocal)
        {
            SystemAdministrator = systemAdministrator;
            // Copied into a set: duplicate codes collapse and lookups are by exact code. A null
            // collection throws ArgumentNullException.
            PermissionCodes = new HashSet<string>(permissionCodes);
        }

        /// <summary>
        /// A system administrator holds every permission.
        /// </summary>
        public bool SystemAdministrator { get; private set; }

        public ICollection<string> PermissionCodes { get; private set; }

        /// <summary>
        /// The permissions the user holds only for the stores he is responsible for.
        /// </summary>
        public ICollection<string> ResponsiblePermissionCodes { get; } = new HashSet<string>();

        /// <summary>
        /// The user stands for a franchise partner, who may perform orders as a supplier.
        /// </summary>
        public bool RepresentsFranchiseConnectionGroup { get; set; }

        public UserType UserType { get; set; }

        /// <summary>
        /// The EDI system through which the supplier takes orders (null or "unspecified": none).
        /// </summary>
        public EdiSystem EdiSystem { get; set; }

        public string Gln { get; set; }

        /// <summary>
        /// Whether incoming invoices of the supplier may hold products that are not in its price list.
        /// </summary>
        public bool? AllowInvoiceIncomeNotInPriceList { get; set; }

        /// <summary>
        /// The stores that see the supplier; none: all stores do.
        /// </summary>
        public List<Store> VisibleForStores { get; } = new List<Store>();

        public bool IsVisibleForStore(Store store)
        {
            // A null store sees every supplier, and so does an empty VisibleForStores list.
            return store == null || VisibleForStores.Count == 0 || VisibleForStores.Contains(store);
        }

        public bool HasPermission(Permission permission)
        {
            // A system administrator passes without any codes.
            return SystemAdministrator || PermissionCodes.Contains(permission.Code);
        }

        public bool HasPermissionWhereResponsible(Permission permission)
        {
            // Only the responsible codes count here. SystemAdministrator gives no pass in this
            // check.
            return ResponsiblePermissionCodes.Contains(permission.Code);
        }
    }
}
