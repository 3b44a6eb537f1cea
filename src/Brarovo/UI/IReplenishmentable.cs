using System.Collections.Generic;
using Brarovo.Data;

namespace Brarovo.UI
{
    /// <summary>
    /// A form that a store replenishment starts from: it sets the dialog's starting values, gives the document to
    /// fill (and new ones for the other results) and the containers its rows already use.
    /// </summary>
    public interface IReplenishmentable
    {
        void InitReplenishmentCalculationParams(StoreReplenishmentsDialogModel model);

        void PostProcessCalculationParams(StoreReplenishmentsDialogModel model);

        IReplenishmentableDocument GetExistingReplenishmentableDocument();

        IReplenishmentableDocument CreateNewReplenishmentableDocument();

        IDictionary<Product, IEnumerable<Container>> GetProductContainers();
    }
}
