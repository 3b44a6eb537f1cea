using System.Collections.Generic;
using Brarovo.Data;
using Brarovo.UI.Production;

namespace Brarovo.UI
{
    /// <summary>
    /// A row of a consolidated order: a product and container on a blank's tab, with what each customer ordered.
    /// </summary>
    public class ConsolidatedRecord : BlankItem
    {
        private readonly Dictionary<ProductionOrderParty, KeyValuePair<decimal, decimal>> amounts = new Dictionary<ProductionOrderParty, KeyValuePair<decimal, decimal>>();

        public string TabName { get; set; }

        public int TabNum { get; set; }

        /// <summary>
        /// The store of the blank's tab.
        /// </summary>
        public Store StoreTo { get; set; }

        /// <summary>
        /// What the customer first ordered (Key) and orders now (Value), in the main unit.
        /// </summary>
        public KeyValuePair<decimal, decimal> GetAmountPair(ProductionOrderParty customer)
        {
            KeyValuePair<decimal, decimal> pair;
            return amounts.TryGetValue(customer, out pair) ? pair : new KeyValuePair<decimal, decimal>();
        }

        public decimal GetAmount(ProductionOrderParty customer)
        {
            return GetAmountPair(customer).Value;
        }

        public decimal GetPackageAmount(ProductionOrderParty customer)
        {
            return GetAmount(customer) / (CountInPacking ?? 1m);
        }
    }
}
