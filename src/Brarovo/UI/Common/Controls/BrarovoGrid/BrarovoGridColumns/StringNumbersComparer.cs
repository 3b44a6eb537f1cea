/*
 * Compares strings in natural order. Nulls sort first, and two texts that both parse as decimals
 * compare by value. Otherwise both strings are walked together: runs of digits are compared as
 * whole numbers, and other characters are compared one at a time, ignoring case, in the current
 * culture.
 */
using System;
using System.Collections.Generic;

namespace Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumns
{
    /// <summary>
    /// Orders column texts as a person reads them: runs of digits by their number ("2" before "10"), the rest by text.
    /// </summary>
    public class StringNumbersComparer : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            if (x == null || y == null)
            {
                return x == null ? (y == null ? 0 : -1) : 1;
            }
            decimal xNumber;
            decimal yNumber;
            // Whole values such as "1.5" or "-3" are tried first; "item 2" does not parse and
            // falls through to the walk.
            if (decimal.TryParse(x, out xNumber) && decimal.TryParse(y, out yNumber))
            {
                return xNumber.CompareTo(yNumber);
            }
            var i = 0;
            var j = 0;
            while (i < x.Length && j < y.Length)
            {
                if (char.IsDigit(x[i]) && char.IsDigit(y[j]))
                {
                    var xStart = i;
                    var yStart = j;
                    while (i < x.Length && char.IsDigit(x[i]))
                    {
                        i++;
                    }
                    while (j < y.Length && char.IsDigit(y[j]))
                    {
                        j++;
                    }
                    // Both indexes now sit past their digit runs, so the loop goes on with the
                    // characters that follow.
                    var result = CompareDigits(x.Substring(xStart, i - xStart), y.Substring(yStart, j - yStart));
                    if (result != 0)
                    {
                        return result;
                    }
                }
                else
                {
                    var result = string.Compare(x[i].ToString(), y[j].ToString(), StringComparison.CurrentCultureIgnoreCase);
                    if (result != 0)
                    {
                        return result;
                    }
                    i++;
                    j++;
                }
            }
            // When one string runs out first, the one with characters left sorts later: "ab" comes
            // before "ab1".
            return (x.Length - i).CompareTo(y.Length - j);
        }

        private static int CompareDigits(string x, string y)
        {
            x = x.TrimStart('0');
            y = y.TrimStart('0');
            // Once leading zeros are dropped, the longer run is the larger number, and runs of
            // equal length compare digit by digit: for "007" against "10" the comparison is "7"
            // against "10", so 7 is the smaller.
            return x.Length != y.Length ? x.Length.CompareTo(y.Length) : string.CompareOrdinal(x, y);
        }
    }
}
