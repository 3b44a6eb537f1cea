using System;

namespace Brarovo.Data
{
    /// <summary>
    /// The server's dates that mean "no date": MaxDate is the end of what never ends.
    /// </summary>
    public static class DateTimeServerConstants
    {
        public static readonly DateTime MaxDate = new DateTime(9999, 1, 1);
    }
}
