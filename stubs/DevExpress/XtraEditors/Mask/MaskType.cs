// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraEditors.Mask
{
    /// <summary>
    /// Only three of the DevExpress mask types are defined.
    /// </summary>
    public enum MaskType
    {
        None,
        DateTime,
        Numeric,
    }
}
