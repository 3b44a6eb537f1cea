namespace Brarovo.Data
{
    /// <summary>
    /// A document row with a product and its amount.
    /// </summary>
    public interface IDocumentRecordWithProductSize
    {
        Product Product { get; }

        decimal Amount { get; }
    }
}
