/*
 * Defines a fixed set of named rights as static instances. Equals is not overridden and no other
 * instances can be made, so rights compare by reference. Each right carries a code equal to its
 * field name, which ToString returns. IsAllowedForCurrentUser asks the current server session's
 * user whether it holds the right.
 */
namespace Brarovo.Data
{
    /// <summary>
    /// A right that a user may hold; checked against the current session's user.
    /// </summary>
    public sealed class Permission
    {
        public static readonly Permission CAN_ACCESS_INTERNAL_INVOICES_CREATE = new Permission("CAN_ACCESS_INTERNAL_INVOICES_CREATE");
        public static readonly Permission CAN_ACCESS_INTERNAL_INVOICES_VIEW = new Permission("CAN_ACCESS_INTERNAL_INVOICES_VIEW");
        public static readonly Permission CAN_EDIT_DOCUMENT_TIME = new Permission("CAN_EDIT_DOCUMENT_TIME");
        public static readonly Permission CAN_EDIT_DOCUMENT_NUMBER = new Permission("CAN_EDIT_DOCUMENT_NUMBER");
        public static readonly Permission CAN_ACCESS_FINANCES = new Permission("CAN_ACCESS_FINANCES");
        public static readonly Permission CAN_VIEW_CASH_BOOK = new Permission("CAN_VIEW_CASH_BOOK");
        public static readonly Permission CAN_ACCESS_PRODUCTION_BLANKS = new Permission("CAN_ACCESS_PRODUCTION_BLANKS");
        public static readonly Permission CAN_ACCESS_OVERDUE_ORDERS = new Permission("CAN_ACCESS_OVERDUE_ORDERS");
        public static readonly Permission CAN_VIEW_STORE_REST = new Permission("CAN_VIEW_STORE_REST");
        public static readonly Permission CAN_ACCESS_PRODUCTION_ORDERS_FROM = new Permission("CAN_ACCESS_PRODUCTION_ORDERS_FROM");
        public static readonly Permission CAN_ACCESS_PRODUCTION_ORDERS_TO = new Permission("CAN_ACCESS_PRODUCTION_ORDERS_TO");
        public static readonly Permission CAN_CREATE_EXTERNAL_ORDERS = new Permission("CAN_CREATE_EXTERNAL_ORDERS");
        public static readonly Permission CAN_SEND_EXTERNAL_ORDERS = new Permission("CAN_SEND_EXTERNAL_ORDERS");
        public static readonly Permission CAN_SHIP_ORDERS = new Permission("CAN_SHIP_ORDERS");
        public static readonly Permission CAN_ACCESS_CONSOLIDATED_ORDERS = new Permission("CAN_ACCESS_CONSOLIDATED_ORDERS");

        /// <summary>
        /// Private, so the static fields above are the only rights; adding a right means adding a
        /// field here.
        /// </summary>
        private Permission(string code)
        {
            Code = code;
        }

        public string Code { get; private set; }

        /// <summary>
        /// Fetches the session's current user on every read and passes this instance to
        /// HasPermission; nothing is cached here.
        /// </summary>
        public bool IsAllowedForCurrentUser
        {
            get { return ServerSession.CurrentSession.GetCurrentUser().HasPermission(this); }
        }

        /// <summary>
        /// Returns the code, so a right displays and formats as its code string.
        /// </summary>
        public override string ToString()
        {
            return Code;
        }
    }
}
