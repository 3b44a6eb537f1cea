// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
    }
}
