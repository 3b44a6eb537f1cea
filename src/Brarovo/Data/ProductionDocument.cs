using System;
using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>
    /// A production act: products made into a store on a date.
    /// </summary>
    public class ProductionDocument : AbstractDocument
    {
        public ProductionDocument(Guid id, DateTime date, string documentNumber)
            : base(id, DocumentType.PRODUCTION_DOCUMENT, date, documentNumber)
        {
            DocItems = new List<ProductionDocumentItem>();
        }

        public List<ProductionDocumentItem> DocItems { get; private set; }

        /// <summary>
        /// The store the products are made into.
        /// </summary>
        public Store Store { get; set; }

        /// <summary>
        /// Puts the document's store on the rows that have none.
        /// </summary>
        public void SetEmptyStore()
        {
            foreach (var item in DocItems)
            {
                item.Store = item.Store ?? Store;
            }
        }

        protected override string DocumentName
        {
            get { return "Production act"; }
        }
    }
}
