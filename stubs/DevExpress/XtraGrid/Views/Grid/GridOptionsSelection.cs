// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }

        /// <summary>Whether the focused cell shows in the view's Appearance.FocusedCell.</summary>
        public bool EnableAppearanceFocusedCell { get; set; } = true;

        public bool EnableAppearanceHideSelection { get; set; } = true;

        public bool EnableAppearanceFocusedRow { get; set; } = true;

        public bool UseIndicatorForSelection { get; set; } = true;

        public bool ResetSelectionClickOutsideCheckboxSelector { get; set; }
    }
}
