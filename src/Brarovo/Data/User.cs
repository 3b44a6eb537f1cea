using System;
using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>
    /// A user of the back office (also an employee, a supplier or a guest in the later pages).
    /// </summary>
    public class User : NamedEntity
    {
        public User(Guid id, string nameLocal, bool systemAdministrator, IEnumerable<string> permissionCodes) : base(id, nameLocal)
        {
            SystemAdministrator = systemAdministrator;
            PermissionCodes = new HashSet<string>(permissionCodes);
        }

        /// <summary>
        /// A system administrator holds every permission.
        /// </summary>
        public bool SystemAdministrator { get; private set; }

        public ICollection<string> PermissionCodes { get; private set; }

        public bool HasPermission(Permission permission)
        {
            return SystemAdministrator || PermissionCodes.Contains(permission.Code);
        }
    }
}
