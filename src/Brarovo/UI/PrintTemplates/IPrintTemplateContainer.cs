using ReportRenderer;

namespace Brarovo.UI.PrintTemplates
{
    /// <summary>
    /// The data of a printout: it fills the report that PrintTemplateProvider shows or prints.
    /// </summary>
    public interface IPrintTemplateContainer
    {
        string ReportName { get; }

        void FillReport(ReportDocument report);
    }
}
