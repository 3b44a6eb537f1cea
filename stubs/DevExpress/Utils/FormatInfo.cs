// Part of the stand-in for the DevExpress WinForms suite.
using System;
using System.Globalization;

namespace DevExpress.Utils
{
    public partial class FormatInfo
    {
        public FormatType FormatType { get; set; }

        public string FormatString { get; set; } = string.Empty;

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
