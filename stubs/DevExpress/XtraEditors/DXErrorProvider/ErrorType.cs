// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>
    /// The DevExpress values User1 to User9 are not defined here.
    /// </summary>
    public enum ErrorType
    {
        None,
        Default,
        Information,
        Warning,
        Critical
    }
}
