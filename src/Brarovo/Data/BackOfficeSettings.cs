using System;

namespace Brarovo.Data
{
    /// <summary>
    /// The server's settings that the client reads.
    /// </summary>
    public class BackOfficeSettings
    {
        public BackOfficeSettings(TimeSpan dayStart, DateTime? closedPeriodDate, string currency)
        {
            DayStart = dayStart;
            ClosedPeriodDate = closedPeriodDate;
            Currency = currency;
        }

        /// <summary>
        /// The time of day the business day starts at.
        /// </summary>
        public TimeSpan DayStart { get; private set; }

        /// <summary>
        /// The last day of the closed period (no document may be made or changed up to its end); null when none.
        /// </summary>
        public DateTime? ClosedPeriodDate { get; private set; }

        /// <summary>
        /// The currency sums are in.
        /// </summary>
        public string Currency { get; private set; }

        /// <summary>
        /// Whether the company is a chain of departments that order from one another.
        /// </summary>
        public bool IsChain { get; set; }

        public bool IsReplicationConfigured { get; set; }

        public Corporation Corporation { get; set; } = new Corporation();
    }
}
