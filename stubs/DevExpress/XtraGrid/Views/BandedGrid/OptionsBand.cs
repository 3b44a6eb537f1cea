// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public partial class OptionsBand
    {
        public bool AllowMove { get; set; } = true;

        public bool FixedWidth { get; set; }
    }
}
