using System;

namespace Brarovo.Data
{
    /// <summary>
    /// An incoming invoice: goods received into StoreTo (from a shipment of the chain among them).
    /// </summary>
    public class IncomingInvoice : InternalTransfer
    {
        public IncomingInvoice(Guid id, DateTime date, string documentNumber)
            : base(id, DocumentType.INCOMING_INVOICE, date, documentNumber)
        {
        }

        protected override string DocumentName
        {
            get { return "Incoming invoice"; }
        }
    }
}
