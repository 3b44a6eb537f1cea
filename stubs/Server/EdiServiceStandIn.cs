// Stand-in for the back-office server's EDI (Kontur) exchange: it sends nothing; it moves the stored orders' states
// and records in ServerState.EdiMessages what it would have sent.
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Data.Web;
using Brarovo.UI.Common.Helpers;

namespace Brarovo.Server
{
    internal class EdiServiceStandIn : IEdiService
    {
        public CallOperator<object> SendOrders(IEnumerable<EdiOrderDocument> orders)
        {
            return Move(orders, status => status == EdiOrderStatus.READY_TO_SEND, EdiOrderStatus.NOT_CONFIRMED, "ORDERS");
        }

        public CallOperator<object> ConfirmOrdersManually(IEnumerable<EdiOrderDocument> orders)
        {
            return Move(orders, EdiOrderStatusRules.CanBeConfirmed, EdiOrderStatus.CONFIRMED, null, order =>
            {
                order.ConfirmedDeliveryDate = order.DeliveryDate;
                foreach (var item in order.Items)
                {
                    item.ConfirmedAmount = item.Amount;
                    item.ConfirmedEdiAmountUnit = item.EdiAmountUnit;
                    item.NullableConfirmedPriceWithVat = item.OrderedPriceWithVat;
                    item.Status = EdiOrderItemStatus.Confirmed;
                }
            });
        }

        public CallOperator<object> DespatchOrdersManually(IEnumerable<EdiOrderDocument> orders, bool withDespatchAdvice)
        {
            return Move(orders, EdiOrderStatusRules.CanBeDespatched, EdiOrderStatus.DESPATCHED, withDespatchAdvice ? "DESADV" : null);
        }

        public CallOperator<object> CancelOrders(IEnumerable<EdiOrderDocument> orders)
        {
            return Move(orders, EdiOrderStatusRules.CanBeCanceled, EdiOrderStatus.CANCELED, "ORDERS cancel");
        }

        public CallOperator<object> ExecuteOrdersManually(IEnumerable<EdiOrderDocument> orders)
        {
            return Move(orders, EdiOrderStatusRules.CanBeExecuted, EdiOrderStatus.EXECUTED, "RECADV");
        }

        public CallOperator<EdiIncomingInvoice> CreateInvoice(EdiOrderDocument order)
        {
            return BackOfficeServer.Call(state =>
            {
                var stored = Find(state, order.Id);
                if (!stored.EdiStatus.CanBeInvoiced())
                {
                    throw new InvalidOperationException("An invoice is made only for a despatched order.");
                }
                var invoice = new EdiIncomingInvoice(Guid.NewGuid(), DateTime.Now, state.NextDocumentNumber(DocumentType.INCOMING_INVOICE), stored.Id)
                {
                    StoreTo = stored.Store,
                    Supplier = stored.Seller,
                    DateCreated = DateTime.Now,
                    UserCreated = state.CurrentUser,
                    Comment = stored.DocumentFullCaption
                };
                invoice.Items.AddRange(stored.Items.Where(item => item.Product != null).Select(item => new InternalTransferItem(
                    Guid.NewGuid(), item.Product, item.ConfirmedAmountInPrimaryUnits ?? item.OrderedAmountInInternalMeasureUnit, item.Product.MainUnit)));
                state.Documents[invoice.Id] = invoice;
                return DocumentCopier.Copy(invoice);
            });
        }

        public CallOperator<ICollection<EdiIncomingInvoice>> GetInvoices(Guid orderId)
        {
            return BackOfficeServer.Call(state => (ICollection<EdiIncomingInvoice>)Invoices(state, orderId).Select(DocumentCopier.Copy).ToList());
        }

        /// <summary>
        /// The list row of a stored order, with its invoices.
        /// </summary>
        internal static EdiOrderDocumentListRecord CreateListRecord(ServerState state, EdiOrderDocument order)
        {
            var record = new EdiOrderDocumentListRecord
            {
                Status = order.EdiStatus,
                Seller = order.Seller,
                Payer = order.Payer,
                StoreToAsString = order.Store == null ? string.Empty : order.Store.NameLocal,
                DeliveryDateAsString = order.DeliveryDate == null ? string.Empty : order.DeliveryDate.Value.ToShortDateString(),
                Sum = order.Items.Sum(item => item.SumWithVAT.GetValueOrDefault()),
                SumWithoutNds = order.Items.Sum(item => item.Sum.GetValueOrDefault()),
                DateCreated = order.DateCreated
            };
            record.InvoiceIds.AddRange(Invoices(state, order.Id));
            return record;
        }

        private static IEnumerable<EdiIncomingInvoice> Invoices(ServerState state, Guid orderId)
        {
            return state.Documents.Values.OfType<EdiIncomingInvoice>()
                .Where(invoice => invoice.EdiOrderId == orderId && invoice.Status != DocumentStatus.DELETED)
                .OrderBy(invoice => invoice.DateCreated)
                .ToList();
        }

        private static EdiOrderDocument Find(ServerState state, Guid orderId)
        {
            AbstractDocument document;
            if (!state.Documents.TryGetValue(orderId, out document) || !(document is EdiOrderDocument))
            {
                throw new InvalidOperationException("The external order was not found on the server.");
            }
            return (EdiOrderDocument)document;
        }

        /// <summary>
        /// Moves the stored orders to the new state (all or none: each must be allowed to), records the message that
        /// would go to the supplier and applies the change.
        /// </summary>
        private static CallOperator<object> Move(IEnumerable<EdiOrderDocument> orders, Func<EdiOrderStatus, bool> allowed,
            EdiOrderStatus newStatus, string message, Action<EdiOrderDocument> change = null)
        {
            return BackOfficeServer.Call(state =>
            {
                var stored = orders.Select(order => Find(state, order.Id)).ToList();
                var refused = stored.FirstOrDefault(order => !allowed(order.EdiStatus));
                if (refused != null)
                {
                    throw new InvalidOperationException(string.Format("{0}: the order is {1}.", refused.DocumentFullCaption,
                        EdiOrderDocument.GetLocalizedStatus(refused.EdiStatus)));
                }
                foreach (var order in stored)
                {
                    if (message != null)
                    {
                        state.EdiMessages.Add(string.Format("{0} {1} from {2} (GLN {3}) to {4} (GLN {5}) through {6}", message, order.DocumentNumber,
                            order.Store.NameLocal, DocumentUtil.GetStoreGln(order.Store), order.Seller.NameLocal, order.Seller.Gln,
                            order.EdiSystem == null ? string.Empty : order.EdiSystem.NameLocal));
                    }
                    order.EdiStatus = newStatus;
                    order.DateModified = DateTime.Now;
                    if (change != null)
                    {
                        change(order);
                    }
                }
                return (object)null;
            });
        }
    }
}
