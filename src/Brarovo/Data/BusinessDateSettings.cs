using System;

namespace Brarovo.Data
{
    /// <summary>
    /// When the business day starts: its documents of the early hours belong to the day before.
    /// </summary>
    public class BusinessDateSettings
    {
        public BusinessDateSettings(TimeSpan dayStartTime)
        {
            DayStartTime = dayStartTime;
        }

        public TimeSpan DayStartTime { get; private set; }
    }
}
