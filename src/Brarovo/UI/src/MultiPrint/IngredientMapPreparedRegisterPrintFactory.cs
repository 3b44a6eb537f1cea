/*
 * Prints a prepared register as the ingredient maps of its products: the item products and the
 * document's incoming date go to the assembly chart service, each returned chart becomes its own
 * report container, and all are merged into one accumulator container that carries the subreport
 * settings, taken from the constructor or from ShowSettingsDialog.
 */
namespace Brarovo.UI.src.MultiPrint
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    using Brarovo.Common;
    using Brarovo.Data;
    using Brarovo.UI.NomenclatureManagement;
    using Brarovo.UI.PrintTemplates;
    using Brarovo.UI.PrintTemplates.MultiPrintDialog;
    using Brarovo.UI.PrintTemplates.src;
    using Brarovo.UI.PrintTemplates.StiSubreports;


    public class IngredientMapPreparedRegisterPrintFactory : AbstractDocumentPrinterFactory, IPrintFactoryWithSettingsDialog
    {
        public IngredientMapPreparedRegisterPrintFactory(IWin32Window settingsDialogParent)
        {
            SettingsDialogParent = settingsDialogParent;
        }

        public IngredientMapPreparedRegisterPrintFactory(StiSubreportSettings settings)
        {
            Settings = settings;
        }

        private StiSubreportSettings Settings { get; set; }

        protected override IPrintTemplateContainer CreateReportPrinter(AbstractDocument document)
        {
            // Only prepared register documents are accepted; any other document type fails this
            // cast.
            var preparedRegisterDocument = (PreparedRegisterDocument)document;
            return CreateReportPrinter(document.DateIncoming, preparedRegisterDocument.Items);
        }

        public IPrintTemplateContainer CreateReportPrinter(DateTime documentIncomingDate, IEnumerable<PreparedRegisterItem> items)
        {
            // Items without a product are skipped, and repeated products stay in the list.
            var products = items.Where(item => item.Product != null).Select(item => item.Product).ToList();
            // CallSync blocks the caller until the chart tree comes back.
            var assemblyChartsTreeByProduct = ServiceClientFactory.ProductsAssemblyChartService.GetAssemblyChartsTree(documentIncomingDate, products).CallSync();
            var acPrintfactory = new ACIngredientMapReportFactory();

            var acPrintTemplateContainers = (from keyValuePair in assemblyChartsTreeByProduct 
                let assemblyChart = keyValuePair.Value 
                select acPrintfactory.CreateReportPrinter(assemblyChart) as PrintTemplateContainer).ToList();

            // Gives null when no charts come back, for example when no item has a product;
            // Settings is still null if the window constructor was used and no dialog was shown.
            return acPrintTemplateContainers.Count == 0 ? null : new AccumulatorPrintTemplateContainer(acPrintTemplateContainers, false, Settings);
        }

        public IWin32Window SettingsDialogParent { get; set; }

        public void ShowSettingsDialog()
        {
            if (SettingsDialogParent == null)
            {
                throw new ArgumentNullException("SettingsDialogParent", "Parent form must be set before showing settings window.");
            }
            // The dialog result replaces Settings, so later CreateReportPrinter calls pass it to
            // the accumulator container.
            Settings = StiSubreportUtil.ShowSubreportSettingsDialog(SettingsDialogParent);
        }
    }
}
