// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.Utils
{
    /// <summary>A rich tooltip; the stand-in keeps none of its content.</summary>
    public partial class SuperToolTip
    {
    }
}
