namespace Brarovo.Data
{
    /// <summary>
    /// The supplier's answer for a row of an external order.
    /// </summary>
    public enum EdiOrderItemStatus
    {
        NotConfirmed,
        Confirmed,
        Changed,
        Rejected,
        CONFIRMED_BY_GR_BUYER,
        CONFIRMED_BY_GR_SELLER,
        CANCELED
    }
}
