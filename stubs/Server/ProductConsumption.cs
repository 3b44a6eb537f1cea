// Stand-in for the back-office server: a day's consumption of a product in a store, as its sales would give it.
using System;
using Brarovo.Data;

namespace Brarovo.Server
{
    internal class ProductConsumption
    {
        public ProductConsumption(Store store, Product product, DateTime date, decimal amount, bool banquet)
        {
            Store = store;
            Product = product;
            Date = date;
            Amount = amount;
            Banquet = banquet;
        }

        public Store Store { get; private set; }

        public Product Product { get; private set; }

        public DateTime Date { get; private set; }

        public decimal Amount { get; private set; }

        /// <summary>
        /// The consumption of a banquet order, left out of the average unless asked for.
        /// </summary>
        public bool Banquet { get; private set; }
    }
}
