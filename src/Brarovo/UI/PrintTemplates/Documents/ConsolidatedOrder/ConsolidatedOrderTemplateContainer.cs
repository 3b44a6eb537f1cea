/*
 * Lays out the consolidated order printout under a title with the order date. For each tab it
 * prints the tab name, a table of product rows and a closing sums row. The table has four fixed
 * columns, one column per store in properties.Stores, and four trailing columns, so every row must
 * supply its cells in that same order and count.
 */
using System.Collections.Generic;
using System.Linq;
using ReportRenderer;

namespace Brarovo.UI.PrintTemplates.Documents.ConsolidatedOrder
{
    /// <summary>
    /// The consolidated order printout: per tab, the products with what each store ordered (in packages), the
    /// reorder, the remainder, the total and the production plan, and the tab's sums.
    /// </summary>
    public class ConsolidatedOrderTemplateContainer : IPrintTemplateContainer
    {
        private readonly ConsolidatedOrderTemplateProperties properties;
        private readonly IList<ConsolidatedOrderTemplateTab> tabs;

        public ConsolidatedOrderTemplateContainer(ConsolidatedOrderTemplateProperties templateProperties, IList<ConsolidatedOrderTemplateTab> templateTabs)
        {
            properties = templateProperties;
            tabs = templateTabs;
        }

        public string ReportName
        {
            get { return "Consolidated order of " + properties.Date.ToShortDateString(); }
        }

        public void FillReport(ReportDocument report)
        {
            report.AddTitle(ReportName);
            foreach (var tab in tabs)
            {
                report.AddText(tab.TabName, true);
                var columns = new List<ReportColumn>
                {
                    new ReportColumn("No.", 0.5f, true),
                    new ReportColumn("Code", 1f),
                    new ReportColumn("Product", 3f),
                    new ReportColumn("Container", 1.5f)
                };
                // Store columns follow the order of properties.Stores, so with 3 stores the table
                // has 4 + 3 + 4 = 11 columns.
                columns.AddRange(properties.Stores.Select(store => new ReportColumn(store.Name, 1f, true)));
                columns.Add(new ReportColumn("Reorder", 1f, true));
                columns.Add(new ReportColumn("Remainder", 1f, true));
                columns.Add(new ReportColumn("Total", 1f, true));
                columns.Add(new ReportColumn("Plan", 1f, true));
                var table = report.AddTable(columns.ToArray());
                foreach (var item in tab.Items)
                {
                    var cells = new List<object> { item.Number, item.ProductArticle, item.ProductName, item.ContainerName };
                    // Store cells are placed by position, so each item's StoreTotals must list the
                    // same stores in the same order as properties.Stores, or amounts land under
                    // the wrong store.
                    cells.AddRange(item.StoreTotals.Select(totals => (object)totals.PackageAmount));
                    cells.AddRange(new object[] { item.ReorderPackageAmount, item.RemainderAmount, item.TotalOrderedPackageAmount, item.ProductionPlanPackageAmount });
                    table.AddRow(cells.ToArray());
                }
                // The sums row puts its label in the Product column and leaves the number, code
                // and container columns blank.
                var sums = new List<object> { string.Empty, string.Empty, "Total", string.Empty };
                sums.AddRange(tab.StoreTotals.Select(totals => (object)totals.StorePackageSum));
                // The Plan column has no tab sum and stays blank.
                sums.AddRange(new object[] { tab.ReorderPackageAmountsSum, tab.RemaindersSum, tab.TotalOrderedPackageAmountsSum, string.Empty });
                table.AddRow(sums.ToArray());
            }
        }
    }
}
