// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraLayout.Filtering
{
    public enum FilteringViewMode
    {
        Default,
    }
}
