using System;
using System.Collections.Generic;
using Brarovo.Framework.Data;

namespace Brarovo.Data.Web
{
    /// <summary>
    /// Production: the station charts of products.
    /// </summary>
    public interface IProductionService
    {
        /// <summary>
        /// One station chart for each (product, amount) pair whose product has an assembly chart valid on the date.
        /// </summary>
        CallOperator<List<StationChartExtended>> GetStationCardList(DateTime date, List<Pair> productAmounts);
    }
}
