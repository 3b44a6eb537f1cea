/*
 * Prints a prepared register: a title with the document number, the date and department lines, and
 * a table with one row per item in the given order.
 */
using System.Collections.Generic;
using ReportRenderer;

namespace Brarovo.UI.PrintTemplates.Reports.PreparedRegister
{
    /// <summary>
    /// The prepared register printout: its heading and its rows in the order given.
    /// </summary>
    public class PreparedRegisterTemplateContainer : PrintTemplateContainer
    {
        private readonly PreparedRegisterTemplateProperties properties;
        private readonly IList<PreparedRegisterTemplateItem> items;

        public PreparedRegisterTemplateContainer(PreparedRegisterTemplateProperties templateProperties, IList<PreparedRegisterTemplateItem> templateItems)
        {
            properties = templateProperties;
            items = templateItems;
        }

        public override string ReportName
        {
            // The report name uses the bare number, without the "No." of the printed title.
            get { return "Prepared register " + properties.DocumentNumber; }
        }

        public override void FillReport(ReportDocument report)
        {
            report.AddTitle("Prepared register No. " + properties.DocumentNumber);
            // A missing date prints as "Date: " with nothing after it; a present one uses the
            // current culture's short date format.
            report.AddText("Date: " + (properties.Date.HasValue ? properties.Date.Value.ToShortDateString() : string.Empty));
            report.AddText("Department: " + properties.Department);
            var table = report.AddTable(
                new ReportColumn("No.", 0.5f, true),
                new ReportColumn("Code", 1f),
                new ReportColumn("Product", 4f),
                new ReportColumn("Amount", 1.2f, true),
                new ReportColumn("Unit", 1f),
                new ReportColumn("Cooking place", 2f),
                new ReportColumn("Session", 1.5f));
            // Row numbers come from list position, starting at 1, so reordering the list renumbers
            // the printout.
            var number = 1;
            foreach (var item in items)
            {
                table.AddRow(number++, item.ProductNum, item.ProductName, item.Amount, item.Unit, item.CookingPlaceType, item.Session);
            }
        }
    }
}
