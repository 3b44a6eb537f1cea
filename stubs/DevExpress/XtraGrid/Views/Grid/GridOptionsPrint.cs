// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridOptionsPrint
    {
        public bool PrintHeader { get; set; } = true;
    }
}
