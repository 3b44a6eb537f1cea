// Part of the stand-in for the DevExpress WinForms suite.
using System;
using System.Globalization;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>A filter criterion; the stand-in reads the form [Field]=value (a bool, a number or a 'text').</summary>
    public partial class ColumnFilterInfo
    {
        public ColumnFilterInfo(string filterString)
        {
            FilterString = filterString;
        }

        public string FilterString { get; }

        /// <summary>Whether the row object's field equals the criterion's value.</summary>
        internal bool Fits(object row)
        {
            var parts = FilterString.Split(new[] { '=' }, 2);
            var value = RowValueAccessor.GetValue(row, parts[0].Trim().Trim('[', ']'));
            try
            {
                return value != null && Equals(value, Convert.ChangeType(parts[1].Trim().Trim('\''), value.GetType(), CultureInfo.InvariantCulture));
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
