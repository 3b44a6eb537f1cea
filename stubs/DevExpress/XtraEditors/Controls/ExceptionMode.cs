// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraEditors.Controls
{
    public enum ExceptionMode
    {
        DisplayError,
        ThrowException,
        NoAction,
        Ignore,
    }
}
