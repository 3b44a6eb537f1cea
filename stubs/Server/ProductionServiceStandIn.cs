// Stand-in for the back-office server: station charts, opened from the assembly charts valid on the date; the
// shipment documents of production orders; production documents.
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Data.Web;
using Brarovo.Framework.Data;

namespace Brarovo.Server
{
    internal class ProductionServiceStandIn : IProductionService
    {
        public CallOperator<List<StationChartExtended>> GetStationCardList(DateTime date, List<Pair> productAmounts)
        {
            return BackOfficeServer.Call(state => productAmounts
                .Select(pair =>
                {
                    var product = (Product)pair.First;
                    var amount = Convert.ToDecimal(pair.Second);
                    return new StationChartExtended(product, amount, 1m, Items(state, date, product, 1m, amount));
                })
                .ToList());
        }

        /// <summary>
        /// One outgoing invoice per store of the order's tabs with its non-zero rows, and for a customer store the
        /// incoming invoice into it; the documents of an earlier shipment of the order are removed first.
        /// </summary>
        public CallOperator<List<AbstractDocument>> CreateDocumentsByProductionOrder(Guid productionOrderId)
        {
            return BackOfficeServer.Call(state =>
            {
                var order = (ProductionOrderDocument)state.Documents[productionOrderId];
                foreach (var old in state.GetShipmentDocuments(productionOrderId))
                {
                    state.Documents.Remove(old.Id);
                    state.Transactions.RemoveAll(transaction => transaction.DocumentId == old.Id);
                }
                var result = new List<AbstractDocument>();
                foreach (var rows in order.Items.Where(item => item.Product != null && item.Amount != 0).GroupBy(item => item.Store))
                {
                    var outgoing = new OutgoingInvoice(Guid.NewGuid(), order.DateIncoming, state.NextDocumentNumber(DocumentType.OUTGOING_INVOICE))
                    {
                        StoreFrom = rows.Key,
                        Comment = order.DocumentFullCaption
                    };
                    AddShipmentDocument(state, result, outgoing, rows);
                    if (order.DocStore != null)
                    {
                        var incoming = new IncomingInvoice(Guid.NewGuid(), order.DateIncoming, state.NextDocumentNumber(DocumentType.INCOMING_INVOICE))
                        {
                            StoreTo = order.DocStore,
                            Comment = order.DocumentFullCaption
                        };
                        outgoing.InternalIncomingInvoiceId = incoming.Id;
                        AddShipmentDocument(state, result, incoming, rows);
                    }
                }
                state.ShipmentDocumentIds[productionOrderId] = result.Select(document => document.Id).ToList();
                return result.Select(DocumentCopier.Copy).ToList();
            });
        }

        private static void AddShipmentDocument(ServerState state, List<AbstractDocument> result, InternalTransfer document, IEnumerable<ProductionOrderItem> rows)
        {
            document.Items.AddRange(rows.Select(item => new InternalTransferItem(Guid.NewGuid(), item.Product, item.Amount, item.Unit)));
            state.Documents[document.Id] = document;
            result.Add(document);
        }

        /// <summary>
        /// The outgoing invoices of the orders' shipments (their incoming invoices are read through them).
        /// </summary>
        public CallOperator<List<AbstractDocument>> GetLinkedDocumentsByProductionOrders(List<Guid> productionOrderIds)
        {
            return BackOfficeServer.Call(state => productionOrderIds
                .SelectMany(state.GetShipmentDocuments)
                .OfType<OutgoingInvoice>()
                .Select(DocumentCopier.Copy)
                .Cast<AbstractDocument>()
                .ToList());
        }

        public CallOperator<List<ProductionDocument>> CreateProductionDocumentByList(List<ConsolidatedOrder> consolidatedOrders)
        {
            return BackOfficeServer.Call(state =>
            {
                var date = DateTime.Now;
                return consolidatedOrders
                    .Where(order => order.Product != null && order.Amount.GetValueOrDefault() > 0 && state.FindChart(order.Product, date) != null)
                    .GroupBy(order => order.Store)
                    .Select(group =>
                    {
                        var document = new ProductionDocument(Guid.NewGuid(), date, state.NextDocumentNumber(DocumentType.PRODUCTION_DOCUMENT)) { Store = group.Key };
                        document.DocItems.AddRange(group.Select(order => new ProductionDocumentItem(Guid.NewGuid(), order.Product, order.Amount.Value, order.Product.MainUnit)
                        {
                            ContainerId = order.ContainerId ?? Guid.Empty
                        }));
                        return document;
                    })
                    .ToList();
            });
        }

        public CallOperator<List<AbstractDocument>> ShipProduction(DateTime date, DepartmentEntity department, Guid? orderBlankId)
        {
            return BackOfficeServer.Call(state => ConsolidatedOrderServiceStandIn.FindOrders(state, date, department, orderBlankId)
                .Where(order => order.Status == DocumentStatus.PROCESSED)
                .SelectMany(order => CreateDocumentsByProductionOrder(order.Id).CallSync())
                .ToList());
        }

        /// <summary>
        /// The ingredients of the product's chart, per unit of the top product (perTopUnit of this product go into one
        /// unit of it); an ingredient with a chart of its own carries it, for its share of topAmount.
        /// </summary>
        private static List<StationChartItemExtended> Items(ServerState state, DateTime date, Product product, decimal perTopUnit, decimal topAmount)
        {
            var chart = state.FindChart(product, date);
            if (chart == null)
            {
                return new List<StationChartItemExtended>();
            }
            return chart.Items
                .Select(item =>
                {
                    var amountIn = item.Amount / chart.AssembledAmount * perTopUnit;
                    var nested = state.FindChart(item.Product, date) == null
                        ? null
                        : new StationChartExtended(item.Product, amountIn * topAmount, 1m, Items(state, date, item.Product, amountIn, topAmount));
                    return new StationChartItemExtended(item.Product, amountIn, nested);
                })
                .ToList();
        }
    }
}
