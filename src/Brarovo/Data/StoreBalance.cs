using System;
using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>
    /// The stock of products in a store at a moment.
    /// </summary>
    public class StoreBalance
    {
        public StoreBalance(Store store, DateTime date, Dictionary<Product, decimal> amounts)
        {
            Store = store;
            Date = date;
            Amounts = amounts;
        }

        public Store Store { get; private set; }

        public DateTime Date { get; private set; }

        public Dictionary<Product, decimal> Amounts { get; private set; }
    }
}
