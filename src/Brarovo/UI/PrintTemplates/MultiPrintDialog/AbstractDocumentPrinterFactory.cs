using Brarovo.Data;

namespace Brarovo.UI.PrintTemplates.MultiPrintDialog
{
    /// <summary>
    /// Makes the printout of a document; the list pages' multi-print uses one a printout kind.
    /// </summary>
    public abstract class AbstractDocumentPrinterFactory
    {
        /// <summary>
        /// The printout of the document, or null when there is nothing to print for it.
        /// </summary>
        public IPrintTemplateContainer CreatePrinter(AbstractDocument document)
        {
            return CreateReportPrinter(document);
        }

        protected abstract IPrintTemplateContainer CreateReportPrinter(AbstractDocument document);
    }
}
