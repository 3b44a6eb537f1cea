// Part of the stand-in for the DevExpress WinForms suite.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridViewAppearances
    {
        public AppearanceObject BandPanel { get; } = new AppearanceObject();

        public AppearanceObject Empty { get; } = new AppearanceObject();

        public AppearanceObject EvenRow { get; } = new AppearanceObject();

        public AppearanceObject FocusedCell { get; } = new AppearanceObject();

        public AppearanceObject FocusedRow { get; } = new AppearanceObject();

        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();

        public AppearanceObject HorzLine { get; } = new AppearanceObject();

        public AppearanceObject OddRow { get; } = new AppearanceObject();

        public AppearanceObject Row { get; } = new AppearanceObject();

        public AppearanceObject SelectedRow { get; } = new AppearanceObject();

        public AppearanceObject VertLine { get; } = new AppearanceObject();
    }
}
