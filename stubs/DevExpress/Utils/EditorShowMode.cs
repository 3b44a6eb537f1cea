// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.Utils
{
    public enum EditorShowMode
    {
        Default,
        MouseUp,
    }
}
