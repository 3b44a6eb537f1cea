// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraGrid.Columns
{
    public partial class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;

        public bool AllowAutoFilter { get; set; } = true;

        public bool ImmediateUpdateAutoFilter { get; set; } = true;
    }
}
