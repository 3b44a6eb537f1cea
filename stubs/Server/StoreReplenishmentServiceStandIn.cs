// Stand-in for the back-office server: what the stores should order, worked out on the data file's maximum levels,
// consumption, store stock and price lists.
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Data.Web;
using Brarovo.Framework.Data;

namespace Brarovo.Server
{
    internal class StoreReplenishmentServiceStandIn : IStoreReplenishmentService
    {
        public CallOperator<ICollection<DocumentReplenishmentDto>> CalculateReplenishments(
            DateTime date,
            User supplier,
            List<Pair> productStorePairs,
            bool excludeZeroAmounts,
            bool substitutePrice,
            bool groupByStore,
            bool groupBySupplier,
            StoreReplenishmentAlgorithmType algorithmType,
            AverageAlgorithmParameters averageParameters,
            bool useStoreRemains)
        {
            return BackOfficeServer.Call<ICollection<DocumentReplenishmentDto>>(state =>
            {
                var supplierPriceLists = state.Entities.OfType<SupplierPriceList>()
                    .Where(priceList => !priceList.Deleted && priceList.ContainsDate(date))
                    .OrderByDescending(priceList => priceList.DateFrom)
                    .ToList();
                var independentPriceList = state.Entities.OfType<IndependentPriceList>()
                    .Where(priceList => !priceList.Deleted && priceList.ContainsDate(date))
                    .OrderByDescending(priceList => priceList.DateFrom)
                    .FirstOrDefault();

                var lines = new List<Tuple<Store, ProductReplenishmentDto>>();
                foreach (var pair in productStorePairs)
                {
                    var product = (Product)pair.First;
                    var store = (Store)pair.Second;
                    var amount = algorithmType == StoreReplenishmentAlgorithmType.AVERAGE
                        ? AverageNeed(state, store, product, date, averageParameters)
                        : MaximumLevel(state, store, product);
                    if (useStoreRemains)
                    {
                        amount -= state.Transactions
                            .Where(transaction => Equals(transaction.Store, store) && Equals(transaction.Product, product) && transaction.Date <= date)
                            .Sum(transaction => transaction.Amount);
                    }
                    if (excludeZeroAmounts && amount <= 0)
                    {
                        continue;
                    }

                    var lineSupplier = supplier ?? supplierPriceLists
                        .Where(priceList => priceList.AllNotDeletedItems().Any(item => Equals(item.NativeProduct, product)))
                        .Select(priceList => priceList.Supplier)
                        .FirstOrDefault();
                    var priceItem = supplierPriceLists.Where(priceList => Equals(priceList.Supplier, lineSupplier))
                        .SelectMany(priceList => priceList.AllNotDeletedItems())
                        .Cast<AbstractIncomingPriceListItem>()
                        .Concat(independentPriceList == null ? Enumerable.Empty<AbstractIncomingPriceListItem>() : independentPriceList.AllNotDeletedItems())
                        .FirstOrDefault(item => Equals(item.NativeProduct, product));
                    lines.Add(Tuple.Create(store, new ProductReplenishmentDto
                    {
                        Product = product,
                        Supplier = lineSupplier,
                        Amount = Math.Max(amount, 0m),
                        Container = priceItem == null ? null : priceItem.Container,
                        ContainerCost = substitutePrice && priceItem != null ? priceItem.Price : 0m
                    }));
                }

                return lines
                    .GroupBy(line => Tuple.Create(groupBySupplier ? line.Item2.Supplier : supplier, groupByStore ? line.Item1 : null))
                    .Select(group =>
                    {
                        var document = new DocumentReplenishmentDto { Supplier = group.Key.Item1, Store = group.First().Item1 };
                        document.Items.AddRange(group
                            .GroupBy(line => Tuple.Create(line.Item2.Product, line.Item2.Supplier))
                            .Select(sameProduct =>
                            {
                                var item = sameProduct.First().Item2;
                                item.Amount = sameProduct.Sum(line => line.Item2.Amount);
                                return item;
                            }));
                        return document;
                    })
                    .ToList();
            });
        }

        private static decimal MaximumLevel(ServerState state, Store store, Product product)
        {
            decimal level;
            return state.MaximumLevels.TryGetValue(Tuple.Create(store, product), out level) ? level : 0m;
        }

        /// <summary>
        /// The average daily consumption of the period (banquets only when asked) times the days to cover.
        /// </summary>
        private static decimal AverageNeed(ServerState state, Store store, Product product, DateTime date, AverageAlgorithmParameters parameters)
        {
            var from = (parameters.CalculationPeriodFrom ?? date).Date;
            var to = (parameters.CalculationPeriodTo ?? date).Date;
            var days = (to - from).Days + 1;
            if (days <= 0)
            {
                return 0m;
            }
            var consumed = state.Consumptions
                .Where(consumption => Equals(consumption.Store, store) && Equals(consumption.Product, product))
                .Where(consumption => consumption.Date >= from && consumption.Date <= to && (parameters.IncludeBanquetOrders || !consumption.Banquet))
                .Sum(consumption => consumption.Amount);
            return consumed / days * (parameters.DeliveryDays + parameters.EstimatedDays);
        }
    }
}
