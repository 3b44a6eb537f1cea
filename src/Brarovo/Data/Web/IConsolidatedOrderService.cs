using System;
using System.Collections.Generic;

namespace Brarovo.Data.Web
{
    /// <summary>
    /// Consolidated orders: the production orders of a business day summed for their performing department, and
    /// the department's production plan of the day.
    /// </summary>
    public interface IConsolidatedOrderService
    {
        /// <summary>
        /// The cells of the consolidated order: every row of the day's production orders of the department (on the
        /// blank, when given), with the stock and the saved plan.
        /// </summary>
        CallOperator<List<ConsolidatedOrderField>> SelectConsolidatedOrderFields(DateTime date, DepartmentEntity department, Guid? orderBlankId);

        /// <summary>
        /// The department's saved plan of the day; null when none.
        /// </summary>
        CallOperator<ConsolidatedOrderDocument> SelectConsolidatedOrder(DateTime date, DepartmentEntity department);

        /// <summary>
        /// Stores the plan in place of the day's saved one, or (delete) removes the saved one.
        /// </summary>
        CallOperator<bool> SaveConsolidatedOrderDocument(ConsolidatedOrderDocument document, bool delete);

        /// <summary>
        /// The consolidated orders of the business days of the period: one per day, performing department and blank.
        /// </summary>
        CallOperator<List<IntegratedProductionOrder>> SelectIntegratedOrders(DateTime dateFrom, DateTime dateTo, BusinessDateSettings businessDateSettings);

        /// <summary>
        /// The ids of the shipment documents made from the consolidated order's production orders, by type; deleted
        /// and not processed ones only when asked.
        /// </summary>
        CallOperator<Dictionary<DocumentType, List<Guid>>> GetConsolidatedOrderLinkedDocumentsIds(DateTime date, DepartmentEntity department,
            Guid? orderBlankId, bool withDeleted, bool withNotProcessed);
    }
}
