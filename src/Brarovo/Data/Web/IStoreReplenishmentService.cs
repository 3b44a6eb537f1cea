using System;
using System.Collections.Generic;
using Brarovo.Framework.Data;

namespace Brarovo.Data.Web
{
    /// <summary>
    /// Works out what the stores should order.
    /// </summary>
    public interface IStoreReplenishmentService
    {
        /// <summary>
        /// The amounts to order of each (product, store) pair, grouped into one document per supplier (when
        /// groupBySupplier) and per store (when groupByStore). Without a supplier each product's supplier is taken
        /// from the price lists. MAX orders up to the store's maximum level, AVERAGE the average daily consumption
        /// of the period times the days to cover; useStoreRemains takes the store's stock on the date off.
        /// </summary>
        CallOperator<ICollection<DocumentReplenishmentDto>> CalculateReplenishments(
            DateTime date,
            User supplier,
            List<Pair> productStorePairs,
            bool excludeZeroAmounts,
            bool substitutePrice,
            bool groupByStore,
            bool groupBySupplier,
            StoreReplenishmentAlgorithmType algorithmType,
            AverageAlgorithmParameters averageParameters,
            bool useStoreRemains);
    }
}
