// Part of the stand-in for the DevExpress WinForms suite.
using System.Drawing;

namespace DevExpress.XtraPrinting
{
    /// <summary>Something drawn on a page, at Rect (in pixels at 96 dpi, from the top left of the link's area).</summary>
    public abstract partial class Brick
    {
        public RectangleF Rect { get; set; }
    }
}
