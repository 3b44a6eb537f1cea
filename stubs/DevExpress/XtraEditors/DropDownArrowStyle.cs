// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraEditors
{
    public enum DropDownArrowStyle
    {
        Default,
        Show,
        Hide,
    }
}
