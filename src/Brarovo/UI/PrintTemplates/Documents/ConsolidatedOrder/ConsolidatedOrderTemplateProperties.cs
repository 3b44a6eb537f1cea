using System;

namespace Brarovo.UI.PrintTemplates.Documents.ConsolidatedOrder
{
    /// <summary>
    /// The heading of the consolidated order printout: its date and the stores that ordered.
    /// </summary>
    public class ConsolidatedOrderTemplateProperties
    {
        public ConsolidatedOrderTemplateProperties(StoreData[] stores, DateTime date)
        {
            Stores = stores;
            Date = date;
        }

        public StoreData[] Stores { get; private set; }

        public DateTime Date { get; private set; }
    }
}
