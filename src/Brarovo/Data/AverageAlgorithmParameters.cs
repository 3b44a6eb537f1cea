using System;

namespace Brarovo.Data
{
    /// <summary>
    /// The settings of the replenishment by the average consumption: the period whose consumption is averaged per day,
    /// and the days the order has to cover (delivery days plus estimated days).
    /// </summary>
    public class AverageAlgorithmParameters
    {
        public DateTime? CalculationPeriodFrom { get; set; }

        public DateTime? CalculationPeriodTo { get; set; }

        public int DeliveryDays { get; set; }

        public int EstimatedDays { get; set; }

        public bool IncludeBanquetOrders { get; set; }
    }
}
