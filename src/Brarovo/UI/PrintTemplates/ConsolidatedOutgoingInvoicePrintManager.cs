/*
 * Loads a consolidated order's outgoing invoices and internal transfers by id, synchronously, and
 * wraps each loaded document that is an InternalTransfer in a shipment printout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.UI.PrintTemplates.Documents.Shipment;
using Brarovo.UI.PrintTemplates.MultiPrintDialog;

namespace Brarovo.UI.PrintTemplates
{
    /// <summary>
    /// The printouts of a consolidated order's shipment documents: its outgoing invoices and internal transfers.
    /// </summary>
    public class ConsolidatedOutgoingInvoicePrintManager : IMultiPrintManager
    {
        private readonly List<Guid> outgoingInvoiceIds;
        private readonly List<Guid> internalTransferIds;

        public ConsolidatedOutgoingInvoicePrintManager(List<Guid> outgoingInvoiceIds, List<Guid> internalTransferIds)
        {
            this.outgoingInvoiceIds = outgoingInvoiceIds;
            this.internalTransferIds = internalTransferIds;
        }

        public IList<IPrintTemplateContainer> CreatePrinters()
        {
            // Both service calls block until they return, and invoice documents come before
            // transfer documents in the combined sequence.
            var documents = ServiceClientFactory.DocumentService.GetDocuments(DocumentType.OUTGOING_INVOICE, outgoingInvoiceIds).CallSync()
                .Concat(ServiceClientFactory.DocumentService.GetDocuments(DocumentType.INTERNAL_TRANSFER, internalTransferIds).CallSync());
            // OfType keeps only InternalTransfer instances and drops any other loaded document.
            // The printouts keep the invoices-then-transfers order.
            return documents.OfType<InternalTransfer>()
                .Select(document => (IPrintTemplateContainer)new ShipmentDocumentTemplateContainer(document))
                .ToList();
        }
    }
}
