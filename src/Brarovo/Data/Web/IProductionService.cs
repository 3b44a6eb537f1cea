using System;
using System.Collections.Generic;
using Brarovo.Framework.Data;

namespace Brarovo.Data.Web
{
    /// <summary>
    /// Production: the station charts of products, the shipment of production orders.
    /// </summary>
    public interface IProductionService
    {
        /// <summary>
        /// One station chart for each (product, amount) pair whose product has an assembly chart valid on the date.
        /// </summary>
        CallOperator<List<StationChartExtended>> GetStationCardList(DateTime date, List<Pair> productAmounts);

        /// <summary>
        /// Ships the production order: makes its outgoing (and the chain's incoming) invoices; none when it
        /// gives nothing to ship.
        /// </summary>
        CallOperator<List<AbstractDocument>> CreateDocumentsByProductionOrder(Guid productionOrderId);

        /// <summary>
        /// The shipment documents made from the production orders.
        /// </summary>
        CallOperator<List<AbstractDocument>> GetLinkedDocumentsByProductionOrders(List<Guid> productionOrderIds);

        /// <summary>
        /// New production acts (not stored), one per store, for the planned rows whose products have an assembly chart.
        /// </summary>
        CallOperator<List<ProductionDocument>> CreateProductionDocumentByList(List<ConsolidatedOrder> consolidatedOrders);

        /// <summary>
        /// Ships the production orders of the business day that the department performs on the blank.
        /// </summary>
        CallOperator<List<AbstractDocument>> ShipProduction(DateTime date, DepartmentEntity department, Guid? orderBlankId);
    }
}
