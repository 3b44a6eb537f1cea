// Part of the stand-in for the DevExpress WinForms suite.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DevExpress.XtraPrinting
{
    /// <summary>What a link draws on: it keeps the bricks drawn, in order. Units are pixels at 96 dpi.</summary>
    public partial class BrickGraphics
    {
        private readonly List<Brick> bricks = new List<Brick>();
        private readonly Stack<int> unionStarts = new Stack<int>();

        /// <summary>The width and height of a page's printable area.</summary>
        public SizeF ClientPageSize { get; } = new SizeF(640, 905);

        public Font Font { get; set; } = new Font("Arial", 8);

        /// <summary>The background of the texts drawn with DrawString.</summary>
        public Color BackColor { get; set; } = Color.Transparent;

        /// <summary>The alignment of the texts drawn with DrawString.</summary>
        public BrickStringFormat StringFormat { get; set; }

        internal IList<Brick> Bricks
        {
            get { return bricks; }
        }

        public Brick DrawBrick(Brick brick)
        {
            bricks.Add(brick);
            return brick;
        }

        /// <summary>Draws a text brick in the current font, background and string format (the stand-in keeps no text colour).</summary>
        public Brick DrawString(string text, Color foreColor, RectangleF rect, BorderSide sides)
        {
            return DrawBrick(new TextBrick { Text = text, Rect = rect, Font = Font, BackColor = BackColor, Sides = sides, StringFormat = StringFormat });
        }

        public Brick DrawEmptyBrick(RectangleF rect)
        {
            return DrawBrick(new EmptyBrick { Rect = rect });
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

        /// <summary>The size a text takes in the current font, wrapped at the page width.</summary>
        public SizeF MeasureString(string text)
        {
            return MeasureString(text, (int)ClientPageSize.Width);
        }

        /// <summary>Starts collecting the bricks drawn until EndUnionRect.</summary>
        public void BeginUnionRect()
        {
            unionStarts.Push(bricks.Count);
        }

        /// <summary>The rectangle around the bricks drawn since BeginUnionRect.</summary>
        public RectangleF EndUnionRect()
        {
            return bricks.Skip(unionStarts.Pop()).Select(b => b.Rect).DefaultIfEmpty().Aggregate(RectangleF.Union);
        }

        public void BeginCalculateRectangle()
        {
            BeginUnionRect();
        }

        public RectangleF EndCalculateRectangle()
        {
            return EndUnionRect();
        }
    }
}
