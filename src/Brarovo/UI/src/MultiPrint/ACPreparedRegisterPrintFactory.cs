/*
 * Prints prepared register documents through a StationCardReportFactory. Each document's items
 * become product/amount pairs, which are passed with the document's incoming date to that factory,
 * and the settings dialog request is also forwarded to it.
 */
using System.Linq;
using System.Windows.Forms;
using Brarovo.Common.Extensions;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.UI.PrintTemplates;
using Brarovo.UI.PrintTemplates.MultiPrintDialog;
using Brarovo.UI.PrintTemplates.src.Reports.StationCard;

namespace Brarovo.UI.src.MultiPrint
{
	/// <summary>
	/// Фабрика принтеров преднакладных внутренних перемещений.
	/// </summary>
	public class ACPreparedRegisterPrintFactory : AbstractDocumentPrinterFactory, IPrintFactoryWithSettingsDialog
	{
		private readonly StationCardReportFactory innerFactory;

		/// <summary>
		/// Конструктор фабрики принтеров.
		/// </summary>
		public ACPreparedRegisterPrintFactory(IWin32Window parent)
		{
			innerFactory = new StationCardReportFactory(parent);
		}

		protected override IPrintTemplateContainer CreateReportPrinter(AbstractDocument document)
		{
			// The cast throws InvalidCastException for any document that is not a
			// PreparedRegisterDocument.
			var preparedRegisterDocument = (PreparedRegisterDocument) document;
			// Each item gives exactly one pair, in item order, and its Amount is resolved through
			// GetValueOrFakeDefault.
			var productAmountPairs = preparedRegisterDocument.Items.Select(item => new Pair<Product, decimal>(item.Product, item.Amount.GetValueOrFakeDefault())).ToList();
			return innerFactory.CreateReportPrinter(document.DateIncoming, productAmountPairs);
		}

		public IWin32Window SettingsDialogParent { get; set; }

		public void ShowSettingsDialog()
		{
			innerFactory.ShowSettingsDialog();
		}
	}
}
