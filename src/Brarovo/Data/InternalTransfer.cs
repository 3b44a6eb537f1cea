using System;
using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>
    /// An internal transfer: products moved from one store to another; once processed, it moves the stock.
    /// </summary>
    public class InternalTransfer : AbstractDocument
    {
        public InternalTransfer(Guid id, DateTime date, string documentNumber)
            : this(id, DocumentType.INTERNAL_TRANSFER, date, documentNumber)
        {
        }

        /// <summary>
        /// A document of another type that moves goods the same way (invoices).
        /// </summary>
        protected InternalTransfer(Guid id, DocumentType documentType, DateTime date, string documentNumber)
            : base(id, documentType, date, documentNumber)
        {
            Items = new List<InternalTransferItem>();
        }

        public List<InternalTransferItem> Items { get; private set; }

        public Store StoreFrom { get; set; }

        public Store StoreTo { get; set; }

        public override DepartmentEntity DepartmentTo
        {
            get { return StoreTo != null ? StoreTo.GetDepartmentEntity() : DocDepartmentTo; }
        }

        protected override string DocumentName
        {
            get { return "Internal transfer"; }
        }
    }
}
