namespace Brarovo.UI.PrintTemplates.StiSubreports
{
    /// <summary>
    /// How the charts of semi-finished ingredients are printed inside a card.
    /// </summary>
    public class StiSubreportSettings
    {
        /// <summary>
        /// Whether the chart of each semi-finished ingredient is printed under the card as a subreport.
        /// </summary>
        public bool ShowSubreports { get; set; }
    }
}
