// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraPrinting
{
    public enum TextAlignment
    {
        TopLeft,
        TopCenter,
    }
}
