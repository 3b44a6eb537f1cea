/*
 * Prints a product's ingredient card. It starts with a heading line carrying the name, code,
 * assembled amount and unit, then the validity period and the ingredient table. When subreports
 * are on, it adds the same block for each semi-finished ingredient's chart, recursing through the
 * chart tree with a deeper indent per level.
 */
using System;
using System.Linq;
using Brarovo.Data;
using Brarovo.UI.PrintTemplates;
using ReportRenderer;

namespace Brarovo.UI.NomenclatureManagement
{
    /// <summary>
    /// The ingredient card of a product: its assembly chart and, as subreports, the charts of its semi-finished
    /// ingredients, down every level.
    /// </summary>
    public class IngredientMapTemplateContainer : PrintTemplateContainer
    {
        private readonly AssemblyChartTree tree;

        public IngredientMapTemplateContainer(AssemblyChartTree assemblyChartTree)
        {
            tree = assemblyChartTree;
        }

        public override string ReportName
        {
            get { return "Ingredient cards"; }
        }

        public override void FillReport(ReportDocument report)
        {
            report.AddTitle("Ingredient card");
            AddChart(report, tree);
            report.AddText(string.Empty);
        }

        private void AddChart(ReportDocument report, AssemblyChartTree chartTree)
        {
            var chart = chartTree.Chart;
            var product = chart.AssembledProduct;
            // The 0.### format keeps up to three decimals and drops trailing zeros, so 2.500
            // prints as 2.5.
            report.AddText(string.Format("{0} ({1}): {2:0.###} {3}", product.NameLocal, product.Num, chart.AssembledAmount, UnitName(product)), true);
            // Without DateTo the line ends after the start date.
            report.AddText(string.Format("Valid from {0:d}{1}", chart.DateFrom, chart.DateTo.HasValue ? string.Format(" to {0:d}", chart.DateTo.Value) : string.Empty));
            AddIngredientTable(report, chart.Items.Select(item => Tuple.Create(item.Product, item.Amount)));
            if (!ShowSubreports)
            {
                return;
            }
            foreach (var ingredientChart in chartTree.IngredientCharts)
            {
                // The indent is raised for the nested chart and restored after it, so a chart two
                // levels down is indented by twice SubreportIndent, that is 60.
                report.Indent += SubreportIndent;
                AddChart(report, ingredientChart);
                report.Indent -= SubreportIndent;
            }
        }
    }
}
