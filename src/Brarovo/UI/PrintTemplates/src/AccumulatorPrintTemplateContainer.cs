/*
 * Prints several printouts into one report in the given order, after dropping null entries.
 * FillReport walks them, optionally puts a page break between neighbours, and pushes the shared
 * subreport settings into each PrintTemplateContainer before it fills the report. ReportName
 * merges their names.
 */
using System.Collections.Generic;
using System.Linq;
using Brarovo.UI.PrintTemplates.StiSubreports;
using ReportRenderer;

namespace Brarovo.UI.PrintTemplates.src
{
    /// <summary>
    /// Several printouts printed as one report, one after another.
    /// </summary>
    public class AccumulatorPrintTemplateContainer : IPrintTemplateContainer
    {
        private readonly IList<IPrintTemplateContainer> containers;
        private readonly bool pageBreakBetween;
        private readonly StiSubreportSettings settings;

        /// <param name="printTemplateContainers">The printouts, in print order.</param>
        /// <param name="eachOnNewPage">Whether each printout starts on a new page.</param>
        /// <param name="subreportSettings">The subreport settings for every printout; null keeps their own.</param>
        public AccumulatorPrintTemplateContainer(IEnumerable<IPrintTemplateContainer> printTemplateContainers,
            bool eachOnNewPage, StiSubreportSettings subreportSettings)
        {
            // Nulls are removed here, so FillReport and ReportName can call every entry without
            // checking.
            containers = printTemplateContainers.Where(container => container != null).ToList();
            pageBreakBetween = eachOnNewPage;
            settings = subreportSettings;
        }

        public string ReportName
        {
            get
            {
                var names = containers.Select(container => container.ReportName).Where(name => !string.IsNullOrEmpty(name));
                // Empty names are skipped and repeats collapse, so "Station cards", "", "Station
                // cards" gives "Station cards".
                return string.Join(", ", names.Distinct());
            }
        }

        public void FillReport(ReportDocument report)
        {
            for (var i = 0; i < containers.Count; i++)
            {
                // The i > 0 test puts breaks only between printouts: three printouts get two
                // breaks, and none comes before the first.
                if (i > 0 && pageBreakBetween)
                {
                    report.AddPageBreak();
                }
                var container = containers[i] as PrintTemplateContainer;
                if (container != null && settings != null)
                {
                    // This overwrites the contained printout's own setting. Entries of other
                    // IPrintTemplateContainer types keep theirs.
                    container.SubreportSettings = settings;
                }
                containers[i].FillReport(report);
            }
        }
    }
}
