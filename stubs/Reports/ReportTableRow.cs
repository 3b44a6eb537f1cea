// Stand-in for the report engine (Stimulsoft Reports) behind PrintTemplateProvider: a row of a report table.
using System;
using System.Linq;

namespace ReportRenderer
{
    public class ReportTableRow
    {
        public ReportTableRow(object[] cells)
        {
            Cells = cells.Select(Format).ToArray();
        }

        public string[] Cells { get; }

        private static string Format(object value)
        {
            switch (value)
            {
                case null:
                    return string.Empty;
                case decimal number:
                    return number.ToString("0.###");
                case DateTime date:
                    return date.TimeOfDay == TimeSpan.Zero ? date.ToShortDateString() : date.ToString("g");
                default:
                    return value.ToString();
            }
        }

        public override string ToString()
        {
            return string.Join(" | ", Cells);
        }
    }
}
