// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraEditors
{
    public enum SplitFixedPanel
    {
        None,
        Panel1,
        Panel2,
    }
}
