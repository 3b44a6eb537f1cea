// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum
    {
        Default,
        ShowOnlyInEditor,
    }
}
