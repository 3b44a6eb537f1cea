/*
 * Holds an external order on the client: the buyer store, seller, payer and EDI service, the
 * requested and confirmed delivery dates, its rows, and the rows the supplier's answer adds. The
 * EDI state it reports combines a stored value with the base document's processing status. The
 * receiving department comes from the buyer store. A static mapping turns any EDI state into
 * display text, which EdiOrderDocumentListRecord uses for its status column.
 */
using System;
using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>
    /// An external order: a store's order to an outside supplier, sent through an EDI system.
    /// </summary>
    public class EdiOrderDocument : AbstractDocument
    {
        /// <summary>
        /// Starts at CREATED. While this holds CREATED or READY_TO_SEND, the getter ignores it and
        /// derives the state from Status, so only later stored states are reported as they are.
        /// </summary>
        private EdiOrderStatus ediStatus = EdiOrderStatus.CREATED;

        /// <summary>
        /// A new order has no id (Guid.Empty), today's date and no number yet. Both lists start
        /// empty and have private setters, so they are never replaced or null.
        /// </summary>
        public EdiOrderDocument() : base(Guid.Empty, DocumentType.EDI_ORDER, DateTime.Today, null)
        {
            Items = new List<EdiOrderItem>();
            AdditionalItems = new List<EdiAdditionalItem>();
        }

        /// <summary>
        /// The buyer store.
        /// </summary>
        public Store Store { get; set; }

        public User Seller { get; set; }

        public JurPerson Payer { get; set; }

        public EdiSystem EdiSystem { get; set; }

        public DateTime? DeliveryDate { get; set; }

        public DateTime? ConfirmedDeliveryDate { get; set; }

        public List<EdiOrderItem> Items { get; private set; }

        /// <summary>
        /// The rows that the supplier's answer adds.
        /// </summary>
        public List<EdiAdditionalItem> AdditionalItems { get; private set; }

        /// <summary>
        /// A copy of another order, not saved yet.
        /// </summary>
        public bool IsDuplicate { get; set; }

        /// <summary>
        /// The EDI state; until it is sent, it follows the processing: READY_TO_SEND when processed, else CREATED.
        /// </summary>
        public EdiOrderStatus EdiStatus
        {
            get
            {
                // Example: an order stored as READY_TO_SEND whose processing was undone (Status
                // PENDING) reports CREATED, while a stored NOT_CONFIRMED is returned whatever
                // Status is.
                if (ediStatus == EdiOrderStatus.CREATED || ediStatus == EdiOrderStatus.READY_TO_SEND)
                {
                    return Status == DocumentStatus.PROCESSED ? EdiOrderStatus.READY_TO_SEND : EdiOrderStatus.CREATED;
                }
                return ediStatus;
            }
            set { ediStatus = value; }
        }

        public override DepartmentEntity DepartmentTo
        {
            get { return Store == null ? null : Store.DepartmentEntity; }
        }

        protected override string DocumentName
        {
            get { return "External order"; }
        }

        public static string GetLocalizedStatus(EdiOrderStatus status)
        {
            // NEW and CONFIRM_IN_PROCESS share their values with CREATED and READY_TO_SEND, so the
            // first two cases also cover them.
            switch (status)
            {
                case EdiOrderStatus.CREATED:
                    return "Created";
                case EdiOrderStatus.READY_TO_SEND:
                    return "Ready to send";
                case EdiOrderStatus.FAILED:
                    return "Sending failed";
                case EdiOrderStatus.NOT_CONFIRMED:
                    return "Not confirmed";
                case EdiOrderStatus.ACCEPTED:
                case EdiOrderStatus.EXTERNAL_ACCEPTED:
                    return "Accepted by the supplier";
                case EdiOrderStatus.CLARIFICATION:
                    return "Clarification";
                case EdiOrderStatus.CONFIRMED:
                    return "Confirmed";
                case EdiOrderStatus.DESPATCHED:
                    return "Despatched";
                case EdiOrderStatus.EXECUTED:
                    return "Executed";
                case EdiOrderStatus.CANCELED:
                    return "Cancelled";
                // CRASH, ERROR, EXTERNAL_ACCEPT_ERROR and EXTERNAL_PROCESSED_ERRROR have no case
                // of their own, so they all show as "Error", as does any value outside the enum.
                default:
                    return "Error";
            }
        }
    }
}
