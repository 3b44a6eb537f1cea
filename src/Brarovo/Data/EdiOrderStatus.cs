using System.Linq;

namespace Brarovo.Data
{
    /// <summary>
    /// The state of an external (EDI) order. The list calls the first two states CREATED and READY_TO_SEND, the
    /// form NEW and CONFIRM_IN_PROCESS: they are the same states. The answer states are the supplier's (Kontur's).
    /// </summary>
    /// <remarks>
    /// The rules (KonturExternalOrderGrid.IsAllowedToManualChangeOrderStatus, IsAllowedToCreateInvoice,
    /// KonturExternalOrderForm.IsResponseReceived, the EDI server):
    ///
    /// state                      | how it is reached                        | may go to (by hand)
    /// ---------------------------+------------------------------------------+---------------------------------
    /// CREATED (NEW)              | saved, not processed                     | edit, delete, process
    /// READY_TO_SEND              | saved processed                          | edit, delete, undo processing,
    ///   (CONFIRM_IN_PROCESS)     |                                          | send
    /// NOT_CONFIRMED              | sent, no answer yet                      | CONFIRMED, CANCELED
    /// ACCEPTED, EXTERNAL_ACCEPTED| the supplier has the order               | CONFIRMED, CANCELED
    /// CLARIFICATION              | the supplier asks                        | CONFIRMED, CANCELED
    /// FAILED and the error states| sending or the answer failed             | CANCELED
    ///   (CRASH, ERROR, EXTERNAL_ACCEPT_ERROR, EXTERNAL_PROCESSED_ERRROR)
    /// CONFIRMED                  | confirmed (by the supplier or by hand)   | DESPATCHED, CANCELED
    /// DESPATCHED                 | despatched (with or without advice)      | EXECUTED; invoices may be made
    /// EXECUTED                   | received                                 | (final); invoices may be made
    /// CANCELED                   | cancelled                                | (final)
    ///
    /// The answer has come (the confirmed columns show) in CONFIRMED, DESPATCHED and EXECUTED.
    /// </remarks>
    public enum EdiOrderStatus
    {
        CREATED,
        NEW = CREATED,
        READY_TO_SEND,
        CONFIRM_IN_PROCESS = READY_TO_SEND,
        FAILED,
        NOT_CONFIRMED,
        ACCEPTED,
        EXTERNAL_ACCEPTED,
        CLARIFICATION,
        CRASH,
        ERROR,
        EXTERNAL_ACCEPT_ERROR,
        EXTERNAL_PROCESSED_ERRROR,
        CONFIRMED,
        DESPATCHED,
        EXECUTED,
        CANCELED
    }

    /// <summary>
    /// The rules of the table above.
    /// </summary>
    public static class EdiOrderStatusRules
    {
        private static readonly EdiOrderStatus[] Waiting =
        {
            EdiOrderStatus.NOT_CONFIRMED, EdiOrderStatus.ACCEPTED, EdiOrderStatus.EXTERNAL_ACCEPTED, EdiOrderStatus.CLARIFICATION
        };

        private static readonly EdiOrderStatus[] Failed =
        {
            EdiOrderStatus.FAILED, EdiOrderStatus.CRASH, EdiOrderStatus.ERROR, EdiOrderStatus.EXTERNAL_ACCEPT_ERROR,
            EdiOrderStatus.EXTERNAL_PROCESSED_ERRROR
        };

        public static bool CanBeConfirmed(this EdiOrderStatus status)
        {
            return Waiting.Contains(status);
        }

        public static bool CanBeDespatched(this EdiOrderStatus status)
        {
            return status == EdiOrderStatus.CONFIRMED;
        }

        public static bool CanBeExecuted(this EdiOrderStatus status)
        {
            return status == EdiOrderStatus.DESPATCHED;
        }

        public static bool CanBeCanceled(this EdiOrderStatus status)
        {
            return Waiting.Contains(status) || Failed.Contains(status) || status == EdiOrderStatus.CONFIRMED;
        }

        public static bool CanBeInvoiced(this EdiOrderStatus status)
        {
            return status == EdiOrderStatus.DESPATCHED || status == EdiOrderStatus.EXECUTED;
        }

        public static bool IsResponseReceived(this EdiOrderStatus status)
        {
            return status == EdiOrderStatus.CONFIRMED || status == EdiOrderStatus.DESPATCHED || status == EdiOrderStatus.EXECUTED;
        }
    }
}
