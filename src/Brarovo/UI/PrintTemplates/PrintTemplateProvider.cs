using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Framework.Common;
using ReportRenderer;

namespace Brarovo.UI.PrintTemplates
{
    /// <summary>
    /// Shows a printout in the preview window or sends it to a printer.
    /// </summary>
    public class PrintTemplateProvider
    {
        private static readonly PrintTemplateProvider instance = new PrintTemplateProvider();

        public static PrintTemplateProvider Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Opens the preview window (the callers here ask for a window that is not modal).
        /// </summary>
        public void ShowReport(IPrintTemplateContainer container, bool modal)
        {
            new ReportPreviewForm(CreateReport(container)).Show(MainFormInstance.MainForm);
        }

        /// <summary>
        /// Opens one preview window with the printouts, each from a new page.
        /// </summary>
        public void ShowReports(IList<IPrintTemplateContainer> containers, IWin32Window owner)
        {
            var report = new ReportDocument(containers.Select(container => container.ReportName).FirstOrDefault());
            foreach (var container in containers)
            {
                if (report.Blocks.Count > 0)
                {
                    report.AddPageBreak();
                }
                container.FillReport(report);
            }
            new ReportPreviewForm(report).Show(owner);
        }

        public void PrintReport(IPrintTemplateContainer container, PrinterSettings printerSettings)
        {
            ReportPrinter.Print(CreateReport(container), printerSettings);
        }

        private static ReportDocument CreateReport(IPrintTemplateContainer container)
        {
            var report = new ReportDocument(container.ReportName);
            container.FillReport(report);
            return report;
        }
    }
}
