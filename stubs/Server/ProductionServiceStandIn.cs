// Stand-in for the back-office server: station charts, opened from the assembly charts valid on the date.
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

        public CallOperator<List<AbstractDocument>> CreateDocumentsByProductionOrder(Guid productionOrderId)
        {
            throw new NotSupportedException("Production orders are not on the server stand-in yet.");
        }

        public CallOperator<List<AbstractDocument>> GetLinkedDocumentsByProductionOrders(List<Guid> productionOrderIds)
        {
            throw new NotSupportedException("Production orders are not on the server stand-in yet.");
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
