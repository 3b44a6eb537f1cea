using System;
using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>
    /// A production order: a store's order to a performing department (or to a franchise supplier), filled in on
    /// an order blank's tabs.
    /// </summary>
    public class ProductionOrderDocument : AbstractDocument
    {
        public ProductionOrderDocument(Guid id, DateTime date, string documentNumber)
            : base(id, DocumentType.PRODUCTION_ORDER, date, documentNumber)
        {
            Items = new List<ProductionOrderItem>();
        }

        public List<ProductionOrderItem> Items { get; private set; }

        /// <summary>
        /// The franchise supplier that performs the order when no department does.
        /// </summary>
        public User Supplier { get; set; }

        protected override string DocumentName
        {
            get { return "Production order"; }
        }
    }
}
