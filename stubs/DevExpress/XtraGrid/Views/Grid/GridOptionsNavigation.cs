// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridOptionsNavigation
    {
        public bool AutoMoveRowFocus { get; set; } = true;
    }
}
