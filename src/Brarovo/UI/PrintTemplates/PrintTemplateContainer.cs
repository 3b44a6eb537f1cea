using Brarovo.UI.PrintTemplates.StiSubreports;
using ReportRenderer;

namespace Brarovo.UI.PrintTemplates
{
    /// <summary>
    /// A printout whose charts of semi-finished ingredients are printed as subreports when the settings ask for them.
    /// </summary>
    public abstract class PrintTemplateContainer : IPrintTemplateContainer
    {
        public abstract string ReportName { get; }

        public StiSubreportSettings SubreportSettings { get; set; }

        protected bool ShowSubreports
        {
            get { return SubreportSettings == null || SubreportSettings.ShowSubreports; }
        }

        public abstract void FillReport(ReportDocument report);
    }
}
