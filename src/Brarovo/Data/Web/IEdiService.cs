using System;
using System.Collections.Generic;

namespace Brarovo.Data.Web
{
    /// <summary>
    /// The EDI exchange of external orders with suppliers.
    /// </summary>
    public interface IEdiService
    {
        /// <summary>
        /// Sends the orders to their suppliers: they wait for the answer (NOT_CONFIRMED).
        /// </summary>
        CallOperator<object> SendOrders(IEnumerable<EdiOrderDocument> orders);

        /// <summary>
        /// Confirms the orders by hand, as ordered.
        /// </summary>
        CallOperator<object> ConfirmOrdersManually(IEnumerable<EdiOrderDocument> orders);

        /// <summary>
        /// Marks the orders despatched by hand; withDespatchAdvice: a despatch advice goes with them.
        /// </summary>
        CallOperator<object> DespatchOrdersManually(IEnumerable<EdiOrderDocument> orders, bool withDespatchAdvice);

        CallOperator<object> CancelOrders(IEnumerable<EdiOrderDocument> orders);

        CallOperator<object> ExecuteOrdersManually(IEnumerable<EdiOrderDocument> orders);

        /// <summary>
        /// Makes and stores the incoming invoice of a despatched order.
        /// </summary>
        CallOperator<EdiIncomingInvoice> CreateInvoice(EdiOrderDocument order);

        CallOperator<ICollection<EdiIncomingInvoice>> GetInvoices(Guid orderId);
    }
}
