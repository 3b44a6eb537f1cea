// Part of the stand-in for the DevExpress WinForms suite.
using System.Windows.Forms;

namespace DevExpress.XtraGrid
{
    /// <summary>The strip under the rows where the main view paints the column totals.</summary>
    internal sealed partial class GridFooterPanel : Panel
    {
        public GridFooterPanel()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }
    }
}
