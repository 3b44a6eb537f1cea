// Part of the stand-in for the DevExpress WinForms suite.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>How the view looks when printed or exported.</summary>
    public partial class GridViewPrintAppearances
    {
        public AppearanceObject BandPanel { get; } = new AppearanceObject();

        public AppearanceObject Lines { get; } = new AppearanceObject();

        public AppearanceObject Row { get; } = new AppearanceObject();
    }
}
