// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Only three of the DevExpress image locations are defined.
    /// </summary>
    public enum ImageLocation
    {
        Default,
        MiddleCenter,
        MiddleRight,
    }
}
