// Stand-in for the back-office server: builds prepared registers by opening the assembly charts valid on the date,
// and internal transfers of a stored register's ingredients.
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Data.Web;

namespace Brarovo.Server
{
    internal class PreparedRegisterServiceStandIn : IPreparedRegisterService
    {
        public CallOperator<PreparedRegisterDocument> CreatePreparedRegisterDocument(DateTime date, DepartmentEntity department, Dictionary<Product, decimal> orderMap)
        {
            return BackOfficeServer.Call(state => CreateRegister(state, date, department, orderMap, state.NextDocumentNumber(DocumentType.PREPARED_REGISTER)));
        }

        public CallOperator<ICollection<PreparedRegisterDocument>> CreatePreparedRegisterForDocuments(List<Guid> documentIds, DateTime date)
        {
            return BackOfficeServer.Call<ICollection<PreparedRegisterDocument>>(state =>
            {
                var orderMaps = new Dictionary<Guid, Dictionary<Product, decimal>>();
                var departments = new Dictionary<Guid, DepartmentEntity>();
                foreach (var documentId in documentIds)
                {
                    AbstractDocument document;
                    if (!state.Documents.TryGetValue(documentId, out document))
                    {
                        throw new InvalidOperationException("The document was not found on the server.");
                    }
                    var departmentKey = document.DepartmentTo == null ? Guid.Empty : document.DepartmentTo.Id;
                    departments[departmentKey] = document.DepartmentTo;
                    Dictionary<Product, decimal> orderMap;
                    if (!orderMaps.TryGetValue(departmentKey, out orderMap))
                    {
                        orderMap = new Dictionary<Product, decimal>();
                        orderMaps.Add(departmentKey, orderMap);
                    }
                    foreach (var row in Rows(document))
                    {
                        Add(orderMap, row.Key, row.Value);
                    }
                }

                return orderMaps
                    .Select(orderMap => CreateRegister(state, date, departments[orderMap.Key], orderMap.Value, state.NextDocumentNumber(DocumentType.PREPARED_REGISTER)))
                    .ToList();
            });
        }

        public CallOperator<InternalTransfer> CreateInternalTransfer(Guid preparedRegisterId, List<Guid> itemIds)
        {
            return BackOfficeServer.Call(state =>
            {
                AbstractDocument stored;
                state.Documents.TryGetValue(preparedRegisterId, out stored);
                var register = stored as PreparedRegisterDocument;
                if (register == null)
                {
                    throw new InvalidOperationException("The prepared register was not found on the server. Save it first.");
                }
                if (register.IngredientsStoreFrom == null || register.IngredientsStoreTo == null)
                {
                    throw new InvalidOperationException("The register's ingredient stores (from and to) are not set.");
                }

                var ingredients = new Dictionary<Product, decimal>();
                foreach (var item in register.Items.Where(item => itemIds.Contains(item.Id) && item.Product != null && item.Amount.GetValueOrDefault() != 0))
                {
                    var chart = state.FindChart(item.Product, register.DateIncoming);
                    if (chart == null)
                    {
                        Add(ingredients, item.Product, item.Amount.Value);
                        continue;
                    }
                    foreach (var chartItem in chart.Items)
                    {
                        Add(ingredients, chartItem.Product, chartItem.Amount * item.Amount.Value / chart.AssembledAmount);
                    }
                }

                var transfer = new InternalTransfer(Guid.NewGuid(), register.DateIncoming, null)
                {
                    StoreFrom = register.IngredientsStoreFrom,
                    StoreTo = register.IngredientsStoreTo,
                    Comment = "Ingredients for preparation register " + register.DocumentNumber
                };
                transfer.Items.AddRange(ingredients
                    .OrderBy(ingredient => ingredient.Key.NameLocal)
                    .Select(ingredient => new InternalTransferItem(Guid.NewGuid(), ingredient.Key, ingredient.Value, ingredient.Key.MainUnit)));
                return transfer;
            });
        }

        /// <summary>
        /// A register of the semi-finished products that the ordered products need, down every level of their
        /// charts, summed per product; session and workshop from the prepared register cache.
        /// </summary>
        private static PreparedRegisterDocument CreateRegister(ServerState state, DateTime date, DepartmentEntity department, Dictionary<Product, decimal> orderMap, string number)
        {
            var needs = new Dictionary<Product, decimal>();
            foreach (var order in orderMap)
            {
                AddSemiFinishedNeeds(state, date, order.Key, order.Value, needs);
            }

            var register = new PreparedRegisterDocument(Guid.NewGuid(), date, number) { DocDepartmentTo = department };
            var cacheItems = state.Entities.OfType<PreparedRegisterCache>().SelectMany(cache => cache.WorkshopChangeMap).ToList();
            foreach (var need in needs.OrderBy(need => need.Key.NameLocal))
            {
                var cacheItem = cacheItems.Where(entry => Equals(entry.Key, need.Key)).Select(entry => entry.Value).FirstOrDefault();
                var item = new PreparedRegisterItem(Guid.NewGuid(), register, need.Key, need.Value, cacheItem == null ? null : cacheItem.Session, need.Key.MainUnit);
                if (cacheItem != null && cacheItem.Workshop != null)
                {
                    item.CookingPlaceType = cacheItem.Workshop;
                }
                register.Items.Add(item);
            }
            return register;
        }

        private static void AddSemiFinishedNeeds(ServerState state, DateTime date, Product product, decimal amount, Dictionary<Product, decimal> needs)
        {
            var chart = state.FindChart(product, date);
            if (chart == null)
            {
                return;
            }
            foreach (var chartItem in chart.Items)
            {
                var need = chartItem.Amount * amount / chart.AssembledAmount;
                if (chartItem.Product.Type == ProductType.PREPARED)
                {
                    Add(needs, chartItem.Product, need);
                }
                AddSemiFinishedNeeds(state, date, chartItem.Product, need, needs);
            }
        }

        /// <summary>
        /// The products and amounts of a stored document's rows.
        /// </summary>
        private static IEnumerable<KeyValuePair<Product, decimal>> Rows(AbstractDocument document)
        {
            var register = document as PreparedRegisterDocument;
            if (register != null)
            {
                return register.Items
                    .Where(item => item.Product != null)
                    .Select(item => new KeyValuePair<Product, decimal>(item.Product, item.Amount.GetValueOrDefault()));
            }
            var transfer = document as InternalTransfer;
            if (transfer != null)
            {
                return transfer.Items
                    .Where(item => item.Product != null)
                    .Select(item => new KeyValuePair<Product, decimal>(item.Product, item.Amount));
            }
            return Enumerable.Empty<KeyValuePair<Product, decimal>>();
        }

        private static void Add(Dictionary<Product, decimal> amounts, Product product, decimal amount)
        {
            decimal sum;
            amounts.TryGetValue(product, out sum);
            amounts[product] = sum + amount;
        }
    }
}
