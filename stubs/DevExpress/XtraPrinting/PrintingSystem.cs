// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraPrinting
{
    /// <summary>The document that links draw into; the stand-in prints nothing, links keep what they draw.</summary>
    public partial class PrintingSystem
    {
    }
}
