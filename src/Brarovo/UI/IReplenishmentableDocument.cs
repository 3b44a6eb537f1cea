using Brarovo.Data;

namespace Brarovo.UI
{
    /// <summary>
    /// A document that a store replenishment fills in: the store it orders for and the supplier it orders from.
    /// </summary>
    public interface IReplenishmentableDocument
    {
        Store Store { get; }

        User Supplier { get; }

        void SetReplenishmentData(DocumentReplenishmentDto replenishment, string documentNumber);
    }
}
