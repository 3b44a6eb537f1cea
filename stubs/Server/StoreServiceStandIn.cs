// Stand-in for the back-office server: cost prices (goods from the data file, the rest through their charts), the
// store transactions of documents and the stock they leave.
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Data.Web;

namespace Brarovo.Server
{
    internal class StoreServiceStandIn : IStoreService
    {
        public CallOperator<Dictionary<Product, decimal>> GetCostPrices(DateTime date, IEnumerable<Product> products)
        {
            return BackOfficeServer.Call(state => products.Distinct().ToDictionary(product => product, product => state.CostPrice(product, date)));
        }

        public CallOperator<List<StoreTransaction>> GetDocumentTransactions(Guid documentId)
        {
            return BackOfficeServer.Call(state => state.Transactions.Where(transaction => transaction.DocumentId == documentId).ToList());
        }

        public CallOperator<StoreBalance> GetStoreProductsBalance(DateTime date, Store store, List<Product> products)
        {
            return BackOfficeServer.Call(state => new StoreBalance(store, date, products.Where(product => product != null).Distinct().ToDictionary(
                product => product,
                product => state.Transactions
                    .Where(transaction => Equals(transaction.Store, store) && Equals(transaction.Product, product) && transaction.Date <= date)
                    .Sum(transaction => transaction.Amount))));
        }
    }
}
