// Stand-in for the back-office server: consolidated orders summed from the stored production orders, and the
// departments' plans stored as consolidated order documents.
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Data.Web;

namespace Brarovo.Server
{
    internal class ConsolidatedOrderServiceStandIn : IConsolidatedOrderService
    {
        public CallOperator<List<ConsolidatedOrderField>> SelectConsolidatedOrderFields(DateTime date, DepartmentEntity department, Guid? orderBlankId)
        {
            return BackOfficeServer.Call(state =>
            {
                var plan = FindPlan(state, date, department);
                var fields = new List<ConsolidatedOrderField>();
                foreach (var order in FindOrders(state, date, department, orderBlankId).Where(order => order.DocStore != null || order.Supplier != null))
                {
                    foreach (var item in order.Items.Where(item => item.Product != null))
                    {
                        var planItem = plan?.Items.FirstOrDefault(planRow => Equals(planRow.Product, item.Product) && planRow.ContainerId == item.ContainerId);
                        fields.Add(new ConsolidatedOrderField
                        {
                            StoreFrom = order.DocStore,
                            SupplierFrom = order.DocStore == null ? order.Supplier : null,
                            ProductionOrderDocumentID = order.Id,
                            TabName = item.TabName,
                            TabNum = item.TabNum,
                            StoreTo = item.Store,
                            Position = item.Number,
                            Product = item.Product,
                            ContainerId = item.ContainerId,
                            Amount = item.Amount,
                            AmountOriginal = item.AmountOriginal ?? item.Amount,
                            Remainder = Stock(state, date, item.Store, department, item.Product),
                            ProductionPlan = planItem?.Amount
                        });
                    }
                }
                return fields;
            });
        }

        public CallOperator<ConsolidatedOrderDocument> SelectConsolidatedOrder(DateTime date, DepartmentEntity department)
        {
            return BackOfficeServer.Call(state =>
            {
                var plan = FindPlan(state, date, department);
                return plan == null ? null : DocumentCopier.Copy(plan);
            });
        }

        public CallOperator<bool> SaveConsolidatedOrderDocument(ConsolidatedOrderDocument document, bool delete)
        {
            return BackOfficeServer.Call(state =>
            {
                var old = FindPlan(state, document.DateIncoming, document.DepartmentTo);
                if (old != null)
                {
                    state.Documents.Remove(old.Id);
                }
                if (!delete)
                {
                    var stored = DocumentCopier.Copy(document);
                    stored.DocumentNumber = old?.DocumentNumber ?? stored.DocumentNumber ?? state.NextDocumentNumber(DocumentType.CONSOLIDATED_ORDER);
                    state.Documents[stored.Id] = stored;
                }
                return true;
            });
        }

        public CallOperator<List<IntegratedProductionOrder>> SelectIntegratedOrders(DateTime dateFrom, DateTime dateTo, BusinessDateSettings businessDateSettings)
        {
            return BackOfficeServer.Call(state => Orders(state)
                .Where(order => order.DepartmentTo != null)
                .GroupBy(order => new { Date = BusinessDate(order.DateIncoming, businessDateSettings.DayStartTime), order.DepartmentTo, order.OrderBlankId })
                .Where(group => group.Key.Date >= dateFrom.Date && group.Key.Date <= dateTo.Date)
                .Select(group => new IntegratedProductionOrder
                {
                    Date = group.Key.Date,
                    DepartmentTo = group.Key.DepartmentTo,
                    OrderBlankId = group.Key.OrderBlankId,
                    Status = Status(state, group.ToList())
                })
                .ToList());
        }

        public CallOperator<Dictionary<DocumentType, List<Guid>>> GetConsolidatedOrderLinkedDocumentsIds(DateTime date, DepartmentEntity department,
            Guid? orderBlankId, bool withDeleted, bool withNotProcessed)
        {
            return BackOfficeServer.Call(state => FindOrders(state, date, department, orderBlankId)
                .SelectMany(order => state.GetShipmentDocuments(order.Id))
                .Where(document => withDeleted || document.Status != DocumentStatus.DELETED)
                .Where(document => withNotProcessed || document.Status == DocumentStatus.PROCESSED)
                .GroupBy(document => document.DocumentType)
                .ToDictionary(group => group.Key, group => group.Select(document => document.Id).Distinct().ToList()));
        }

        /// <summary>
        /// The stored production orders (not deleted) of the business day (the date's day) that the department
        /// performs, on the blank.
        /// </summary>
        internal static List<ProductionOrderDocument> FindOrders(ServerState state, DateTime date, DepartmentEntity department, Guid? orderBlankId)
        {
            return Orders(state)
                .Where(order => Equals(order.DepartmentTo, department) && order.OrderBlankId == orderBlankId)
                .Where(order => BusinessDate(order.DateIncoming, state.Settings.DayStart) == date.Date)
                .ToList();
        }

        private static IEnumerable<ProductionOrderDocument> Orders(ServerState state)
        {
            return state.Documents.Values.OfType<ProductionOrderDocument>().Where(order => order.Status != DocumentStatus.DELETED);
        }

        /// <summary>
        /// The business day an order's moment belongs to: a moment before the day start belongs to the day before.
        /// </summary>
        private static DateTime BusinessDate(DateTime moment, TimeSpan dayStart)
        {
            return (moment - dayStart).Date;
        }

        private static ConsolidatedOrderDocument FindPlan(ServerState state, DateTime date, DepartmentEntity department)
        {
            return state.Documents.Values.OfType<ConsolidatedOrderDocument>()
                .FirstOrDefault(plan => Equals(plan.DepartmentTo, department) && plan.DateIncoming.Date == date.Date);
        }

        /// <summary>
        /// The stock of the product by the date in the tab's store, or in all the department's stores when the tab has none.
        /// </summary>
        private static decimal Stock(ServerState state, DateTime date, Store store, DepartmentEntity department, Product product)
        {
            return state.Transactions
                .Where(transaction => store != null ? Equals(transaction.Store, store) : Equals(transaction.Store.GetDepartmentEntity(), department))
                .Where(transaction => Equals(transaction.Product, product) && transaction.Date.Date <= date.Date)
                .Sum(transaction => transaction.Amount);
        }

        /// <summary>
        /// The shares of the orders processed (ordered), processed and not shipped (ready), shipped, and received
        /// (their incoming invoices processed), read off the order list's rows.
        /// </summary>
        private static ConsolidatedOrderStatus Status(ServerState state, List<ProductionOrderDocument> orders)
        {
            var rows = orders.Select(order => DocumentServiceStandIn.CreateOrderListRecord(state, order)).ToList();
            Func<int, int> percent = count => rows.Count == 0 ? 0 : count * 100 / rows.Count;
            return new ConsolidatedOrderStatus
            {
                OrderedPercent = percent(orders.Count(order => order.Status == DocumentStatus.PROCESSED)),
                ReadyForShipmentPercent = percent(rows.Count(row => row.IsReadyForShipment)),
                ShippedPercent = percent(rows.Count(row => row.IsShipped)),
                ReceivedPercent = percent(rows.Count(row => row.IsReceived))
            };
        }
    }
}
