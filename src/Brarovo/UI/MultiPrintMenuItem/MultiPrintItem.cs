/*
 * Adapts a document printer factory to the multi-print list. Printers come straight from the
 * factory, and settings are asked only when the factory implements
 * IPrintFactoryWithSettingsDialog.
 */
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.UI.PrintTemplates;
using Brarovo.UI.PrintTemplates.MultiPrintDialog;

namespace Brarovo.UI.MultiPrintMenuItem
{
    /// <summary>
    /// A printout kind made by a document printer factory.
    /// </summary>
    public class MultiPrintItem : AbstractMultiPrintItem
    {
        private readonly AbstractDocumentPrinterFactory factory;

        public MultiPrintItem(AbstractDocumentPrinterFactory printerFactory, string caption)
            : base(caption)
        {
            factory = printerFactory;
        }

        public override void PrepareSettings(IWin32Window owner)
        {
            var factoryWithSettings = factory as IPrintFactoryWithSettingsDialog;
            // Factories without a settings dialog skip this step.
            if (factoryWithSettings == null)
            {
                return;
            }
            // The owner is set only when the factory has no parent yet, so an earlier owner is
            // kept.
            if (factoryWithSettings.SettingsDialogParent == null)
            {
                factoryWithSettings.SettingsDialogParent = owner;
            }
            factoryWithSettings.ShowSettingsDialog();
        }

        public override IPrintTemplateContainer CreatePrinter(AbstractDocument document)
        {
            return factory.CreatePrinter(document);
        }
    }
}
