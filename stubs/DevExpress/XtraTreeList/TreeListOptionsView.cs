// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraTreeList
{
    public partial class TreeListOptionsView
    {
        public bool ShowCheckBoxes { get; set; }

        public bool ShowIndicator { get; set; } = true;
    }
}
