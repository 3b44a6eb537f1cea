// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>An error of a value: its text and how bad it is.</summary>
    public partial class ErrorInfo
    {
        public string ErrorText { get; set; } = string.Empty;

        public ErrorType ErrorType { get; set; }
    }
}
