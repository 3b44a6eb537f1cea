// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridOptionsFilter
    {
        public bool AllowColumnMRUFilterList { get; set; } = true;

        public bool AllowMRUFilterList { get; set; } = true;
    }
}
