// Part of the stand-in for the DevExpress WinForms suite.
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraPrinting
{
    /// <summary>What a link draws on: it keeps the bricks drawn, in order. Units are pixels at 96 dpi.</summary>
    public partial class BrickGraphics
    {
        private readonly List<Brick> bricks = new List<Brick>();

        /// <summary>The width and height of a page's printable area.</summary>
        public SizeF ClientPageSize { get; } = new SizeF(640, 905);

        public Font Font { get; set; } = new Font("Arial", 8);

        internal IList<Brick> Bricks
        {
            get { return bricks; }
        }

        public Brick DrawBrick(Brick brick)
        {
            bricks.Add(brick);
            return brick;
        }

        /// <summary>The size a text takes in the current font, wrapped at the given width.</summary>
        public SizeF MeasureString(string text, int width)
        {
            using (var bitmap = new Bitmap(1, 1))
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.PageUnit = GraphicsUnit.Pixel;
                return graphics.MeasureString(text, Font, width);
            }
        }
    }
}
