using System;

namespace Brarovo.Data
{
    /// <summary>
    /// The incoming invoice made for a despatched external order: the order's products, received at its store.
    /// </summary>
    public class EdiIncomingInvoice : IncomingInvoice
    {
        public EdiIncomingInvoice(Guid id, DateTime date, string documentNumber, Guid ediOrderId)
            : base(id, date, documentNumber)
        {
            EdiOrderId = ediOrderId;
        }

        public Guid EdiOrderId { get; private set; }

        public User Supplier { get; set; }
    }
}
