// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraEditors
{
    public enum SplitPanelVisibility
    {
        Both,
        Panel1,
        Panel2,
    }
}
