// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>An object that tells the errors of its values.</summary>
    public interface IDXDataErrorInfo
    {
        void GetPropertyError(string propertyName, ErrorInfo info);

        void GetError(ErrorInfo info);
    }
}
