using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>
    /// How a store replenishment works out the amount to order: up to the maximum level, or by the average consumption.
    /// </summary>
    public sealed class StoreReplenishmentAlgorithmType
    {
        public static readonly StoreReplenishmentAlgorithmType MAX = new StoreReplenishmentAlgorithmType("Up to the maximum level");
        public static readonly StoreReplenishmentAlgorithmType AVERAGE = new StoreReplenishmentAlgorithmType("By the average consumption");
        public static readonly IList<StoreReplenishmentAlgorithmType> VALUES = new[] { MAX, AVERAGE };

        private readonly string name;

        private StoreReplenishmentAlgorithmType(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
