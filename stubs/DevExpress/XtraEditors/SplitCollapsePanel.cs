// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraEditors
{
    public enum SplitCollapsePanel
    {
        None,
        Panel1,
        Panel2,
    }
}
