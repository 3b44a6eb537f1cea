// Stand-in for the report engine (Stimulsoft Reports) behind PrintTemplateProvider: starts a new page.
namespace ReportRenderer
{
    public class ReportPageBreak : ReportBlock
    {
    }
}
