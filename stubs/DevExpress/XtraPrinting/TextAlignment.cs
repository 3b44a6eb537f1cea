// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraPrinting
{
    /// <summary>In the order of StringAlignment's Near, Center and Far.</summary>
    public enum TextAlignment
    {
        TopLeft,
        TopCenter,
        TopRight,
    }
}
