// Stand-in for the report engine (Stimulsoft Reports) behind PrintTemplateProvider: a text block of a report.
using System.Drawing;

namespace ReportRenderer
{
    public class ReportText : ReportBlock
    {
        public ReportText(string text, float fontSize = 10f, bool bold = false,
            StringAlignment alignment = StringAlignment.Near)
        {
            Text = text ?? string.Empty;
            FontSize = fontSize;
            Bold = bold;
            Alignment = alignment;
        }

        public string Text { get; }

        public float FontSize { get; }

        public bool Bold { get; }

        public StringAlignment Alignment { get; }

        public override string ToString()
        {
            return Text;
        }
    }
}
