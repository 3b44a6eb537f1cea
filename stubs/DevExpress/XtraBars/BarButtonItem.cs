// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraBars
{
    public partial class BarButtonItem : BarItem
    {
    }
}
