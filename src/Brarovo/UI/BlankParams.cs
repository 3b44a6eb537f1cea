using System;
using Brarovo.UI.Production;

namespace Brarovo.UI
{
    /// <summary>
    /// What an order shows of its blank: the performer's blank, the order date and the ordering party.
    /// </summary>
    public class BlankParams
    {
        public BlankParams(DateTime date, ProductionOrderParty customerParty, ProductionOrderBlankPartyPair executorBlankPartyPair)
        {
            Date = date;
            CustomerParty = customerParty;
            ExecutorBlankPartyPair = executorBlankPartyPair;
        }

        public ProductionOrderBlankPartyPair ExecutorBlankPartyPair { get; set; }

        public DateTime Date { get; set; }

        public ProductionOrderParty CustomerParty { get; set; }
    }
}
