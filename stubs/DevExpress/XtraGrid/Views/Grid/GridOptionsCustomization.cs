// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;

        public bool AllowColumnMoving { get; set; } = true;

        public bool AllowGroup { get; set; } = true;

        public bool AllowQuickHideColumns { get; set; } = true;

        /// <summary>Whether a click on a column header sorts by it (when the column allows it too).</summary>
        public bool AllowSort { get; set; } = true;
    }
}
