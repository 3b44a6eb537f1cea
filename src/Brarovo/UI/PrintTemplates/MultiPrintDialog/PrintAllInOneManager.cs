using Brarovo.UI.PrintTemplates.src;

namespace Brarovo.UI.PrintTemplates.MultiPrintDialog
{
    /// <summary>
    /// Shows all the printouts in one preview window, each from a new page.
    /// </summary>
    public class PrintAllInOneManager : IMultiPrintWork
    {
        private readonly IMultiPrintManager printManager;

        public PrintAllInOneManager(IMultiPrintManager printManager)
        {
            this.printManager = printManager;
        }

        public void Run()
        {
            PrintTemplateProvider.Instance.ShowReport(new AccumulatorPrintTemplateContainer(printManager.CreatePrinters(), true, null), false);
        }

        public void Dispose()
        {
        }
    }
}
