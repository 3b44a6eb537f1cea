// Part of the stand-in for the DevExpress WinForms suite.
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraPrinting
{
    /// <summary>
    /// A piece of a printed document. The stand-in prints nothing: GetTextBricks draws the link and hands back the
    /// text bricks it drew (text, rectangle, font, background, borders, alignment), for an exporter to lay out.
    /// </summary>
    public abstract partial class LinkBase
    {
        /// <summary>Draws the link afresh and returns its text bricks, top to bottom in drawing order.</summary>
        public List<TextBrick> GetTextBricks()
        {
            var graph = new BrickGraphics();
            Draw(graph);
            return graph.Bricks.OfType<TextBrick>().ToList();
        }

        /// <summary>Draws the link's content.</summary>
        protected abstract void Draw(BrickGraphics graph);
    }
}
