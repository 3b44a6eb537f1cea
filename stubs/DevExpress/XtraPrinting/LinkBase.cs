// Part of the stand-in for the DevExpress WinForms suite.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using ReportRenderer;

namespace DevExpress.XtraPrinting
{
    /// <summary>
    /// A piece of a printed document. GetTextBricks draws the link and hands back the text bricks it drew (text,
    /// rectangle, font, background, borders, alignment), for an exporter to lay out. CreateDocument makes a report of
    /// the link (see stubs/Reports) that ShowPreview shows; the report stand-in lays it out on A4 pages of its own,
    /// so Landscape, Margins and PaperKind are kept only.
    /// </summary>
    public abstract partial class LinkBase
    {
        private ReportDocument document;

        public bool Landscape { get; set; }

        public Margins Margins { get; set; }

        public PaperKind PaperKind { get; set; }

        /// <summary>Draws the link afresh and returns its text bricks, top to bottom in drawing order.</summary>
        public List<TextBrick> GetTextBricks()
        {
            var graph = new BrickGraphics();
            Draw(graph);
            return graph.Bricks.OfType<TextBrick>().ToList();
        }

        public void CreateDocument()
        {
            document = new ReportDocument("Print Preview");
            AddToReport(document);
        }

        /// <summary>Shows the document in a preview window (not modal), making it first when CreateDocument was not called.</summary>
        public void ShowPreview()
        {
            if (document == null)
            {
                CreateDocument();
            }
            new ReportPreviewForm(document).Show();
        }

        /// <summary>Adds the link's content to a report: each text brick as a text block (HorzAlignment's Near, Center and Far follow StringAlignment's order after Default).</summary>
        internal virtual void AddToReport(ReportDocument report)
        {
            foreach (var brick in GetTextBricks())
            {
                var alignment = brick.StringFormat != null
                    ? (StringAlignment)brick.StringFormat.Alignment
                    : (StringAlignment)Math.Max(0, (int)brick.HorzAlignment - 1);
                report.Blocks.Add(new ReportText(brick.Text, brick.Font.SizeInPoints, brick.Font.Bold, alignment));
            }
        }

        /// <summary>Draws the link's content.</summary>
        protected abstract void Draw(BrickGraphics graph);
    }
}
