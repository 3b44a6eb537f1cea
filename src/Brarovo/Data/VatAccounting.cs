namespace Brarovo.Data
{
    /// <summary>
    /// Whether the corporation's prices include VAT.
    /// </summary>
    public enum VatAccounting
    {
        VAT_INCLUDED_IN_PRICE,
        VAT_NOT_INCLUDED_IN_PRICE
    }
}
