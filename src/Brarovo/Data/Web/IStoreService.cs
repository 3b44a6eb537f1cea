using System;
using System.Collections.Generic;

namespace Brarovo.Data.Web
{
    /// <summary>
    /// Stores: cost prices and the stock moves of documents.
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
    }
}
