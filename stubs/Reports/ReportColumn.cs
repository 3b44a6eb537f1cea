// Stand-in for the report engine (Stimulsoft Reports) behind PrintTemplateProvider: a column of a report table.
namespace ReportRenderer
{
    public class ReportColumn
    {
        public ReportColumn(string caption, float width = 1f, bool alignRight = false)
        {
            Caption = caption ?? string.Empty;
            Width = width;
            AlignRight = alignRight;
        }

        public string Caption { get; }

        /// <summary>Share of the table width, relative to the other columns.</summary>
        public float Width { get; }

        public bool AlignRight { get; }
    }
}
