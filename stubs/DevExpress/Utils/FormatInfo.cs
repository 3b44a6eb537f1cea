// Part of the stand-in for the DevExpress WinForms suite.
using System;
using System.Globalization;

namespace DevExpress.Utils
{
    public partial class FormatInfo
    {
        public FormatType FormatType { get; set; }

        public string FormatString { get; set; } = string.Empty;

        /// <summary>A provider whose formatter (ICustomFormatter) gives the text of a value in FormatString.</summary>
        public IFormatProvider Format { get; set; }

        public bool IsEmpty
        {
            get { return FormatType == FormatType.None || string.IsNullOrEmpty(FormatString); }
        }

        public string GetDisplayText(object value)
        {
            if (value == null || value is DBNull)
            {
                return string.Empty;
            }
            if (!IsEmpty && Format != null)
            {
                return string.Format(Format, "{0:" + FormatString + "}", value);
            }
            var formattable = value as IFormattable;
            if (!IsEmpty && formattable != null)
            {
                var format = FormatString;
                if (format.Contains("{0"))
                {
                    return string.Format(CultureInfo.CurrentCulture, format, value);
                }
                return formattable.ToString(format, CultureInfo.CurrentCulture);
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }
}
