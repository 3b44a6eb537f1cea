using System.Collections.Generic;
using Brarovo.Data;

namespace Brarovo.UI
{
    /// <summary>
    /// Where the container of a replenishment line comes from when the order's and the price list's differ.
    /// </summary>
    public enum ReplenishmentContainerSource
    {
        SelectedByUser,
        AvailableInPriceList
    }

    /// <summary>
    /// A product whose container the user chooses: the order's one or the price list's one.
    /// </summary>
    public interface IReplenishmentContainerSourceRecord
    {
        Product Product { get; }

        User Supplier { get; }

        Container ContainerSelectedByUser { get; }

        Container ContainerAvailableInPriceList { get; }
    }

    /// <summary>
    /// Asks the user once which container source to take for all the given products.
    /// </summary>
    public interface IConfirmReplenishmentContainerSource
    {
        ReplenishmentContainerSource Confirm(IEnumerable<IReplenishmentContainerSourceRecord> productsToConfirm);
    }
}
