/*
 * Prints cooking place task reports one after another, each on its own page with its heading
 * lines, a cross table and signature lines. Each table row is a distinct product of the report's
 * records, and each middle column is a distinct ingredient. A record's amount lands in the cell
 * where its product and ingredient meet.
 */
using System.Collections.Generic;
using System.Linq;
using Brarovo.UI.Production;
using ReportRenderer;

namespace Brarovo.UI.PrintTemplates.Reports.CookingPlaceTask
{
    /// <summary>
    /// The cooking place task printout: a page per report, products down, ingredients across, with totals.
    /// </summary>
    public class CookingPlaceTaskTemplateContainer : PrintTemplateContainer
    {
        private readonly IList<CookingPlaceTaskReport> reports;

        public CookingPlaceTaskTemplateContainer(IEnumerable<CookingPlaceTaskReport> taskReports)
        {
            // The reports are copied into a list so FillReport can index the first one.
            reports = taskReports.ToList();
        }

        public override string ReportName
        {
            get { return Resources.CookingPlaceTask; }
        }

        public override void FillReport(ReportDocument report)
        {
            foreach (var taskReport in reports)
            {
                // A page break goes before any report that is not the list's first entry.
                if (taskReport != reports[0])
                {
                    report.AddPageBreak();
                }
                report.AddTitle(Resources.CookingPlaceTask);
                report.AddText(Resources.CookingPlaceTaskReportPlaceType + ": " + taskReport.PlaceTypeName);
                report.AddText(Resources.CookingPlaceTaskReportDate + ": " + taskReport.Date);
                report.AddText(Resources.CookingPlaceTaskReportDepartment + ": " + taskReport.Department);

                // Rows and ingredient columns come from distinct values compared through Equals,
                // which matches the lookups below.
                var products = taskReport.Records.Select(record => record.Product).Distinct().ToList();
                var ingredients = taskReport.Records.Select(record => record.Ingredient).Distinct().ToList();
                var columns = new List<ReportColumn> { new ReportColumn("Product", 3f), new ReportColumn("Amount", 1f, true) };
                columns.AddRange(ingredients.Select(ingredient => new ReportColumn(ingredient.NameLocal, 1f, true)));
                columns.Add(new ReportColumn("Total", 1f, true));
                var table = report.AddTable(columns.ToArray());
                foreach (var product in products)
                {
                    var productRecords = taskReport.Records.Where(record => Equals(record.Product, product)).ToList();
                    // Each product came from some record, so productRecords always has a first
                    // entry, and its ProductAmount stands for the row.
                    var cells = new List<object> { product.NameLocal, productRecords[0].ProductAmount };
                    // A product with no record for an ingredient gets a null cell; with several
                    // records, only the first one's amount is shown.
                    cells.AddRange(ingredients.Select(ingredient => productRecords
                        .Where(record => Equals(record.Ingredient, ingredient))
                        .Select(record => (object)record.IngredientAmount)
                        .FirstOrDefault()));
                    decimal total;
                    // The total comes from ProductTotals, not from the row's cells, and is null
                    // when the product has no entry.
                    cells.Add(taskReport.ProductTotals.TryGetValue(product, out total) ? (object)total : null);
                    table.AddRow(cells.ToArray());
                }
                report.AddText(string.Empty);
                report.AddText(Resources.CookingPlaceTaskReportWhoGave + ": ____________________    "
                    + Resources.CookingPlaceTaskReportWhoAccepted + ": ____________________");
            }
        }
    }
}
