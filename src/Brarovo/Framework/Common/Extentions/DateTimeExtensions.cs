using System;

namespace Brarovo.Framework.Common.Extentions
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// The date without its time of day.
        /// </summary>
        public static DateTime TruncateTime(this DateTime dateTime)
        {
            return dateTime.Date;
        }
    }
}
