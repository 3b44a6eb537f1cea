// Stand-in for the report engine (Stimulsoft Reports) behind PrintTemplateProvider: a rendered report, the blocks
// that the print template containers fill in; the preview window and the printer lay them out alike.
using System.Collections.Generic;
using System.Drawing;

namespace ReportRenderer
{
    public class ReportDocument
    {
        public ReportDocument(string title)
        {
            Title = title ?? string.Empty;
            Blocks = new List<ReportBlock>();
        }

        /// <summary>The window caption and the print job name.</summary>
        public string Title { get; }

        public IList<ReportBlock> Blocks { get; }

        /// <summary>Indent of the blocks added from now on, in hundredths of an inch.</summary>
        public int Indent { get; set; }

        public ReportText AddTitle(string text)
        {
            return Add(new ReportText(text, 14f, true, StringAlignment.Center));
        }

        public ReportText AddText(string text, bool bold = false)
        {
            return Add(new ReportText(text, 10f, bold));
        }

        public ReportTable AddTable(params ReportColumn[] columns)
        {
            return Add(new ReportTable(columns));
        }

        public void AddPageBreak()
        {
            Add(new ReportPageBreak());
        }

        private T Add<T>(T block) where T : ReportBlock
        {
            block.Indent = Indent;
            Blocks.Add(block);
            return block;
        }
    }
}
