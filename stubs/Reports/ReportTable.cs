// Stand-in for the report engine (Stimulsoft Reports) behind PrintTemplateProvider: a table with a header row
// that is repeated on every page the table runs over.
using System.Collections.Generic;

namespace ReportRenderer
{
    public class ReportTable : ReportBlock
    {
        public ReportTable(params ReportColumn[] columns)
        {
            Columns = new List<ReportColumn>(columns);
            Rows = new List<ReportTableRow>();
        }

        public IList<ReportColumn> Columns { get; }

        public IList<ReportTableRow> Rows { get; }

        public ReportTableRow AddRow(params object[] cells)
        {
            var row = new ReportTableRow(cells);
            Rows.Add(row);
            return row;
        }
    }
}
