using System;

namespace Brarovo.Data
{
    /// <summary>
    /// A move of stock that a processed document made: an amount of a product into (positive) or out of (negative)
    /// a store, and its cost.
    /// </summary>
    public class StoreTransaction
    {
        public StoreTransaction(Guid documentId, DocumentType documentType, string documentNumber, DateTime date, Store store, Product product, decimal amount, decimal sum)
        {
            DocumentId = documentId;
            DocumentType = documentType;
            DocumentNumber = documentNumber;
            Date = date;
            Store = store;
            Product = product;
            Amount = amount;
            Sum = sum;
        }

        public Guid DocumentId { get; private set; }

        public DocumentType DocumentType { get; private set; }

        public string DocumentNumber { get; private set; }

        public DateTime Date { get; private set; }

        public Store Store { get; private set; }

        public Product Product { get; private set; }

        public decimal Amount { get; private set; }

        /// <summary>
        /// The cost of the amount at the cost price of the date; negative when the stock leaves the store.
        /// </summary>
        public decimal Sum { get; private set; }
    }
}
