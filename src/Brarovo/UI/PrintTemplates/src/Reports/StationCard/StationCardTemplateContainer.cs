/*
 * Prints one station card per chart: a title, the product with its requested amount, the date and
 * a table of ingredient amounts. AddChart scales each ingredient by a multiplier. When subreports
 * are on, it recurses into the charts of semi-finished ingredients, indenting each nested level
 * and restoring the indent afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using ReportRenderer;

namespace Brarovo.UI.PrintTemplates.src.Reports.StationCard
{
    /// <summary>
    /// The station cards printout: for each product its ingredients for the requested amount and, as subreports,
    /// the charts of its semi-finished ingredients.
    /// </summary>
    public class StationCardTemplateContainer : PrintTemplateContainer
    {
        private readonly DateTime date;
        private readonly IList<StationChartExtended> charts;

        public StationCardTemplateContainer(DateTime chartsDate, IList<StationChartExtended> stationCharts)
        {
            date = chartsDate;
            charts = stationCharts;
        }

        public override string ReportName
        {
            get { return "Station cards"; }
        }

        public override void FillReport(ReportDocument report)
        {
            foreach (var chart in charts)
            {
                report.AddTitle("Station card");
                // The 0.### format shows at most three decimals and drops trailing zeros, so 2.5
                // prints as 2.5 and 1.23456 as 1.235.
                report.AddText(string.Format("{0}: {1:0.###} {2}", chart.Product.NameLocal, chart.Amount, UnitName(chart.Product)), true);
                report.AddText("Date: " + date.ToShortDateString());
                // The multiplier is the requested amount times the chart's yield value. Amount 10
                // and yield 1.5 give 15, so an ingredient with AmountIn 0.2 prints as 3.
                AddChart(report, chart.Items, chart.Amount * chart.ProducYield);
                report.AddText(string.Empty);
            }
        }

        /// <summary>
        /// The chart's ingredients for the requested amount; the items of nested charts are per requested unit too.
        /// </summary>
        private void AddChart(ReportDocument report, IList<StationChartItemExtended> items, decimal multiplier)
        {
            AddIngredientTable(report, items.Select(item => Tuple.Create(item.Product, item.AmountIn * multiplier)));
            if (!ShowSubreports)
            {
                return;
            }
            foreach (var item in items)
            {
                // An ingredient with no chart, or with an empty one, gets no subreport.
                if (item.Chart == null || item.Chart.Items.Count == 0)
                {
                    continue;
                }
                report.Indent += SubreportIndent;
                report.AddText(string.Format("{0}: {1:0.###} {2}", item.Product.NameLocal, item.AmountIn * multiplier, UnitName(item.Product)), true);
                // The nested chart is scaled by the same multiplier as its parent, so in the
                // example above its AmountIn values are multiplied by 15 too.
                AddChart(report, item.Chart.Items, multiplier);
                // Undoing the indent after each nested chart puts the sibling ingredients and the
                // next card back at the parent's level.
                report.Indent -= SubreportIndent;
            }
        }
    }
}
