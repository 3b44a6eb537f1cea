// Part of the stand-in for the DevExpress WinForms suite.
using System.Linq;
using DevExpress.XtraPrinting;
using ReportRenderer;

namespace DevExpress.XtraPrintingLinks
{
    /// <summary>Links printed one below the other: each link's bricks are moved down by the height of the links before it, and each link's report blocks follow those of the links before it.</summary>
    public partial class CompositeLink : LinkBase
    {
        public CompositeLink(PrintingSystem printingSystem)
        {
        }

        public LinkCollection Links { get; } = new LinkCollection();

        protected override void Draw(BrickGraphics graph)
        {
            float top = 0;
            foreach (var link in Links)
            {
                var bricks = link.GetTextBricks();
                foreach (var brick in bricks)
                {
                    brick.Rect = new System.Drawing.RectangleF(brick.Rect.X, brick.Rect.Y + top, brick.Rect.Width, brick.Rect.Height);
                    graph.DrawBrick(brick);
                }
                if (bricks.Count > 0)
                {
                    top = bricks.Max(b => b.Rect.Bottom);
                }
            }
        }

        internal override void AddToReport(ReportDocument report)
        {
            foreach (var link in Links)
            {
                link.AddToReport(report);
            }
        }
    }
}
