// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Only five of the DevExpress button kinds are defined here.
    /// </summary>
    public enum ButtonPredefines
    {
        Glyph,
        Ellipsis,
        Combo,
        Plus,
        Search,
    }
}
