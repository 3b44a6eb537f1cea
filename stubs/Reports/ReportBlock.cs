// Stand-in for the report engine (Stimulsoft Reports) behind PrintTemplateProvider: the content of a report,
// a list of blocks laid out top to bottom on A4 pages.
namespace ReportRenderer
{
    /// <summary>A piece of a report: a text line, a table or a page break.</summary>
    public abstract class ReportBlock
    {
        /// <summary>Left indent in hundredths of an inch.</summary>
        public int Indent { get; set; }
    }
}
