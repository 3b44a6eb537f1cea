// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility
    {
        Always,
        Never,
    }
}
