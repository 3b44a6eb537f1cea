// Part of the stand-in for the DevExpress WinForms suite.
using System.Globalization;

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>How a date or time edit shows its value: the picker's pattern for the edit's mask or display format.</summary>
    public static partial class DateEditViewInfo
    {
        /// <summary>The pattern of a format (a one-letter standard format or a custom pattern); the default pattern when there is none.</summary>
        internal static string GetFormatPattern(string format, string defaultPattern)
        {
            if (string.IsNullOrEmpty(format))
            {
                return defaultPattern;
            }
            if (format.Length == 1)
            {
                var patterns = CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns(format[0]);
                return patterns.Length > 0 ? patterns[0] : defaultPattern;
            }
            return format;
        }
    }
}
