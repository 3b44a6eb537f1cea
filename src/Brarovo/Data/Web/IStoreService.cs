using System;
using System.Collections.Generic;

namespace Brarovo.Data.Web
{
    /// <summary>
    /// Stores: cost prices, the stock moves of documents and the stock.
    /// </summary>
    public interface IStoreService
    {
        /// <summary>
        /// The cost price of one main unit of each product on the date.
        /// </summary>
        CallOperator<Dictionary<Product, decimal>> GetCostPrices(DateTime date, IEnumerable<Product> products);

        /// <summary>
        /// The store transactions that the document made.
        /// </summary>
        CallOperator<List<StoreTransaction>> GetDocumentTransactions(Guid documentId);

        /// <summary>
        /// The stock of the products in the store at the moment.
        /// </summary>
        CallOperator<StoreBalance> GetStoreProductsBalance(DateTime date, Store store, List<Product> products);
    }
}
