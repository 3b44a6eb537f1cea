/*
 * Formats products for string.Format. GetFormat hands itself out as the ICustomFormatter, and
 * Format writes a Product as its Num under format "A" and as its NameLocal under any other format
 * or none.
 */
using System;
using Brarovo.Data;

namespace Brarovo.Common.src.FormatProviders
{
    /// <summary>
    /// Shows a product by its code (format "A", article) or by its name.
    /// </summary>
    public class ProductFormatProvider : IFormatProvider, ICustomFormatter
    {
        public static readonly ProductFormatProvider Instance = new ProductFormatProvider();

        public object GetFormat(Type formatType)
        {
            return formatType == typeof(ICustomFormatter) ? this : null;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            var product = arg as Product;
            if (product == null)
            {
                // Anything that is not a product goes through Convert.ToString, so null gives an
                // empty string.
                return Convert.ToString(arg);
            }
            return format == "A" ? product.Num : product.NameLocal;
        }
    }
}
