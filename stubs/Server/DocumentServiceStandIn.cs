// Stand-in for the back-office server: stores documents in memory and lists them; a processed internal transfer
// (or invoice) makes its store transactions when it is saved.
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Data.Web;

namespace Brarovo.Server
{
    internal class DocumentServiceStandIn : IDocumentService
    {
        public CallOperator<List<AbstractDocumentListRecord>> GetDocumentListRecords(DocumentType documentType, DateTime dateFrom, DateTime dateTo)
        {
            return BackOfficeServer.Call(state => state.Documents.Values
                .Where(document => document.DocumentType == documentType)
                .Where(document => document.DateIncoming.Date >= dateFrom.Date && document.DateIncoming.Date <= dateTo.Date)
                .OrderBy(document => document.DateIncoming)
                .ThenBy(document => document.DocumentNumber)
                .Select(document => CreateListRecord(state, document))
                .ToList());
        }

        public CallOperator<AbstractDocument> GetDocument(DocumentType documentType, Guid documentId)
        {
            return BackOfficeServer.Call(state => DocumentCopier.Copy(Find(state, documentType, documentId)));
        }

        public CallOperator<List<AbstractDocument>> GetDocuments(DocumentType documentType, IEnumerable<Guid> documentIds)
        {
            return BackOfficeServer.Call(state => documentIds
                .Select(documentId => DocumentCopier.Copy(Find(state, documentType, documentId)))
                .ToList());
        }

        public CallOperator<AbstractDocument> SaveDocument(AbstractDocument document)
        {
            return BackOfficeServer.Call(state =>
            {
                var stored = DocumentCopier.Copy(document);
                if (string.IsNullOrWhiteSpace(stored.DocumentNumber))
                {
                    stored.DocumentNumber = state.NextDocumentNumber(stored.DocumentType);
                }
                stored.DateCreated = stored.DateCreated ?? DateTime.Now;
                stored.UserCreated = stored.UserCreated ?? state.CurrentUser;
                var transactions = CreateTransactions(state, stored);
                state.Documents[stored.Id] = stored;
                state.Transactions.RemoveAll(transaction => transaction.DocumentId == stored.Id);
                state.Transactions.AddRange(transactions);
                return DocumentCopier.Copy(stored);
            });
        }

        public CallOperator<string> GetNextDocumentNumber(DocumentType documentType)
        {
            return BackOfficeServer.Call(state => state.NextDocumentNumber(documentType));
        }

        public CallOperator<List<string>> GetNextDocumentNumbers(DocumentType documentType, int count)
        {
            return BackOfficeServer.Call(state => Enumerable.Range(0, count).Select(number => state.NextDocumentNumber(documentType)).ToList());
        }

        private static AbstractDocument Find(ServerState state, DocumentType documentType, Guid documentId)
        {
            AbstractDocument document;
            if (!state.Documents.TryGetValue(documentId, out document) || document.DocumentType != documentType)
            {
                throw new InvalidOperationException("The document was not found on the server.");
            }
            return document;
        }

        private static AbstractDocumentListRecord CreateListRecord(ServerState state, AbstractDocument document)
        {
            var order = document as ProductionOrderDocument;
            var record = order != null ? CreateOrderListRecord(state, order)
                : document is EdiOrderDocument ? (AbstractDocumentListRecord)EdiServiceStandIn.CreateListRecord(state, (EdiOrderDocument)document)
                : document.DocumentType == DocumentType.PREPARED_REGISTER
                ? new ProductionListRecord { DepartmentToAsString = document.DepartmentTo == null ? string.Empty : document.DepartmentTo.NameLocal }
                : new AbstractDocumentListRecord();
            record.DocumentID = document.Id;
            record.DocumentType = document.DocumentType;
            record.DocumentNumber = document.DocumentNumber;
            record.DateIncoming = document.DateIncoming;
            record.Status = document.Status;
            record.Comment = document.Comment;
            return record;
        }

        /// <summary>
        /// A production order's row: its blank, parties and shipping state (shipped once it has shipment documents,
        /// received once the customer's incoming invoices are all processed).
        /// </summary>
        internal static ProductionListRecord CreateOrderListRecord(ServerState state, ProductionOrderDocument order)
        {
            var blank = state.Entities.OfType<ProductionOrderBlank>().FirstOrDefault(entity => entity.Id == order.OrderBlankId);
            var shipment = state.GetShipmentDocuments(order.Id);
            var incoming = shipment.OfType<IncomingInvoice>().ToList();
            return new ProductionListRecord
            {
                DepartmentToAsString = order.DepartmentTo == null ? string.Empty : order.DepartmentTo.NameLocal,
                OrderBlankName = blank == null ? string.Empty : blank.BlankName,
                OrderEndTime = order.OrderEndTime,
                StoreFromAsString = order.DocStore != null ? order.DocStore.NameLocal : order.IsSupplierFrom ? order.Supplier.NameLocal : string.Empty,
                ExecutorToAsString = order.DepartmentTo != null ? order.DepartmentTo.NameLocal
                    : order.IsSupplierTo ? order.Supplier.NameLocal : order.DocStoreTo != null ? order.DocStoreTo.NameLocal : string.Empty,
                SupplierTo = order.IsSupplierTo ? order.Supplier : null,
                IsShipped = shipment.Count > 0,
                IsReadyForShipment = order.Status == DocumentStatus.PROCESSED && shipment.Count == 0,
                IsReceived = incoming.Count > 0 && incoming.All(invoice => invoice.Status == DocumentStatus.PROCESSED)
            };
        }

        /// <summary>
        /// The stock moves of a processed document: an internal transfer takes its rows out of the store from and
        /// into the store to, at the cost price of its date. Other documents move nothing.
        /// </summary>
        private static List<StoreTransaction> CreateTransactions(ServerState state, AbstractDocument document)
        {
            var result = new List<StoreTransaction>();
            var transfer = document as InternalTransfer;
            if (transfer == null || transfer.Status != DocumentStatus.PROCESSED)
            {
                return result;
            }
            if (transfer.DocumentType == DocumentType.INTERNAL_TRANSFER && (transfer.StoreFrom == null || transfer.StoreTo == null))
            {
                throw new InvalidOperationException("The stores of the internal transfer are not set.");
            }
            foreach (var item in transfer.Items.Where(item => item.Product != null && item.Amount != 0))
            {
                var sum = state.CostPrice(item.Product, transfer.DateIncoming) * item.Amount;
                if (transfer.StoreFrom != null)
                {
                    result.Add(new StoreTransaction(transfer.Id, transfer.DocumentType, transfer.DocumentNumber, transfer.DateIncoming, transfer.StoreFrom, item.Product, -item.Amount, -sum));
                }
                if (transfer.StoreTo != null)
                {
                    result.Add(new StoreTransaction(transfer.Id, transfer.DocumentType, transfer.DocumentNumber, transfer.DateIncoming, transfer.StoreTo, item.Product, item.Amount, sum));
                }
            }
            return result;
        }
    }
}
