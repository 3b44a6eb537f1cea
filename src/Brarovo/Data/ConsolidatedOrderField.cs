namespace Brarovo.Data
{
    /// <summary>
    /// A column of a consolidated order: the store (or franchise supplier) whose orders it sums.
    /// </summary>
    public class ConsolidatedOrderField
    {
        public Store StoreFrom { get; set; }

        public User SupplierFrom { get; set; }
    }
}
