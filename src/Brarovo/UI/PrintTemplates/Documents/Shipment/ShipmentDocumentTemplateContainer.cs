/*
 * Prints one shipment document: its full caption as the title, the sending and receiving stores,
 * and a table with one row per item, numbered from 1.
 */
using Brarovo.Data;
using ReportRenderer;

namespace Brarovo.UI.PrintTemplates.Documents.Shipment
{
    /// <summary>
    /// The printout of a shipment document (an outgoing invoice or an internal transfer): its heading and rows.
    /// </summary>
    public class ShipmentDocumentTemplateContainer : IPrintTemplateContainer
    {
        private readonly InternalTransfer document;

        public ShipmentDocumentTemplateContainer(InternalTransfer shipmentDocument)
        {
            document = shipmentDocument;
        }

        public string ReportName
        {
            get { return document.DocumentFullCaption; }
        }

        public void FillReport(ReportDocument report)
        {
            report.AddTitle(document.DocumentFullCaption);
            // String concatenation shows whatever the store's ToString gives, and nothing after
            // the colon when the store is null.
            report.AddText("From: " + document.StoreFrom);
            report.AddText("To: " + document.StoreTo);
            var table = report.AddTable(
                new ReportColumn("No.", 0.5f, true),
                new ReportColumn("Code", 1f),
                new ReportColumn("Product", 4f),
                new ReportColumn("Amount", 1.2f, true),
                new ReportColumn("Unit", 1f));
            var number = 1;
            foreach (var item in document.Items)
            {
                // The null-conditional reads leave the code, name or unit cell null, instead of
                // throwing, when the item has no product or unit.
                table.AddRow(number++, item.Product?.Num, item.Product?.NameLocal, item.Amount, item.AmountUnit?.NameLocal);
            }
        }
    }
}
