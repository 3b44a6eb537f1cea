using System;

namespace Brarovo.Data
{
    /// <summary>
    /// An outgoing invoice: goods shipped out of StoreFrom (a shipment of production orders among them).
    /// </summary>
    public class OutgoingInvoice : InternalTransfer
    {
        public OutgoingInvoice(Guid id, DateTime date, string documentNumber)
            : base(id, DocumentType.OUTGOING_INVOICE, date, documentNumber)
        {
        }

        /// <summary>
        /// The incoming invoice made for the receiving store of the chain, if any.
        /// </summary>
        public Guid? InternalIncomingInvoiceId { get; set; }

        protected override string DocumentName
        {
            get { return "Outgoing invoice"; }
        }
    }
}
