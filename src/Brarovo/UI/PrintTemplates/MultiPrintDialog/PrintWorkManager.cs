/*
 * Asks for a printer on the main form and, unless the user cancels, builds all the printouts and
 * prints them as one accumulated report. The print dialog lives as long as this object and is
 * disposed with it.
 */
using System.Windows.Forms;
using Brarovo.Framework.Common;
using Brarovo.UI.PrintTemplates.src;

namespace Brarovo.UI.PrintTemplates.MultiPrintDialog
{
    /// <summary>
    /// Prints all the printouts on the printer the user chooses, each from a new page.
    /// </summary>
    public class PrintWorkManager : IMultiPrintWork
    {
        private readonly IMultiPrintManager printManager;
        private readonly PrintDialog printDialog = new PrintDialog { UseEXDialog = true };

        public PrintWorkManager(IMultiPrintManager printManager)
        {
            this.printManager = printManager;
        }

        public void Run()
        {
            if (printDialog.ShowDialog(MainFormInstance.MainForm) != DialogResult.OK)
            {
                return;
            }
            // The printouts are created only after the printer is confirmed.
            PrintTemplateProvider.Instance.PrintReport(new AccumulatorPrintTemplateContainer(printManager.CreatePrinters(), true, null), printDialog.PrinterSettings);
        }

        public void Dispose()
        {
            printDialog.Dispose();
        }
    }
}
