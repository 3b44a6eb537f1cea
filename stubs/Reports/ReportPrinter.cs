// Stand-in for the report engine (Stimulsoft Reports) behind PrintTemplateProvider: prints a report through
// System.Drawing.Printing, page by page as the preview window shows it.
using System.Drawing.Printing;

namespace ReportRenderer
{
    public static class ReportPrinter
    {
        /// <summary>Half an inch on each side, in hundredths of an inch.</summary>
        public static readonly Margins PageMargins = new Margins(50, 50, 50, 50);

        public static void Print(ReportDocument document, PrinterSettings printerSettings)
        {
            using (var printDocument = new PrintDocument())
            {
                printDocument.DocumentName = document.Title;
                if (printerSettings != null)
                {
                    printDocument.PrinterSettings = printerSettings;
                }
                printDocument.DefaultPageSettings.Margins = PageMargins;
                var painter = new ReportPainter(document);
                printDocument.BeginPrint += (sender, e) => painter.Reset();
                printDocument.PrintPage += (sender, e) => e.HasMorePages = painter.DrawPage(e.Graphics, e.MarginBounds);
                printDocument.Print();
            }
        }
    }
}
