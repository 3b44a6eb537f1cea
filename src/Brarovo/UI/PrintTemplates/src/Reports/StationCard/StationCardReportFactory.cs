using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.UI.Common;
using Brarovo.UI.PrintTemplates.StiSubreports;

namespace Brarovo.UI.PrintTemplates.src.Reports.StationCard
{
    /// <summary>
    /// Makes the station cards of products from the station charts that the server opens for their amounts.
    /// </summary>
    public class StationCardReportFactory
    {
        private readonly IWin32Window settingsDialogParent;
        private StiSubreportSettings settings;

        public StationCardReportFactory(IWin32Window parent)
        {
            settingsDialogParent = parent;
        }

        public StationCardReportFactory(StiSubreportSettings subreportSettings)
        {
            settings = subreportSettings;
        }

        public void ShowSettingsDialog()
        {
            settings = StiSubreportUtil.ShowSubreportSettingsDialog(settingsDialogParent);
        }

        /// <summary>
        /// The station cards of the products that have a chart with ingredients on the date; null when none has.
        /// </summary>
        public IPrintTemplateContainer CreateReportPrinter(DateTime date, IEnumerable<Pair<Product, decimal>> productAmounts)
        {
            var request = productAmounts.Select(pair => new Framework.Data.Pair(pair.First, pair.Second)).ToList();
            var call = new AsyncCallHelper<List<StationChartExtended>>(settingsDialogParent);
            if (!call.Call(ServiceClientFactory.ProductionService.GetStationCardList(date, request)) || !call.HasReturnValue)
            {
                return null;
            }
            var charts = call.Value.Where(chart => chart.Items.Any()).ToList();
            if (charts.Count == 0)
            {
                return null;
            }
            return new StationCardTemplateContainer(date, charts) { SubreportSettings = settings };
        }
    }
}
