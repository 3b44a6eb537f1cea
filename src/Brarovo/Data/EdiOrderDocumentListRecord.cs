using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>
    /// A row of the external orders list.
    /// </summary>
    public class EdiOrderDocumentListRecord : AbstractDocumentListRecord
    {
        public EdiOrderDocumentListRecord()
        {
            InvoiceIds = new List<EdiIncomingInvoice>();
        }

        /// <summary>
        /// The EDI state (the document's status is the base's).
        /// </summary>
        public new EdiOrderStatus Status { get; set; }

        public string StatusAsString
        {
            get { return EdiOrderDocument.GetLocalizedStatus(Status); }
        }

        public User Seller { get; set; }

        public string SellerAsString
        {
            get { return Seller == null ? string.Empty : Seller.NameLocal; }
        }

        public JurPerson Payer { get; set; }

        public string PayerAsString
        {
            get { return Payer == null ? string.Empty : Payer.Name; }
        }

        public string DeliveryDateAsString { get; set; }

        public string StoreToAsString { get; set; }

        public decimal Sum { get; set; }

        public decimal SumWithoutNds { get; set; }

        public System.DateTime? DateCreated { get; set; }

        /// <summary>
        /// The incoming invoices made for the order; never null.
        /// </summary>
        public List<EdiIncomingInvoice> InvoiceIds { get; private set; }
    }
}
