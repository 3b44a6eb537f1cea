using System;
using Brarovo.Data;

namespace Brarovo.Common
{
    public static class DateTimeUtils
    {
        /// <summary>
        /// The start of the business day the moment falls in (the day starts at the settings' DayStart).
        /// </summary>
        public static DateTime BusinessStartDateTime(DateTime moment)
        {
            var dayStart = ServiceClientFactory.SettingsService.GetSettings().CallSync().DayStart;
            var start = moment.Date + dayStart;
            return moment < start ? start.AddDays(-1) : start;
        }
    }
}
