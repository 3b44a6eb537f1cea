// Part of the stand-in for the DevExpress WinForms suite.
using System.Drawing;

namespace DevExpress.XtraPrinting
{
    public partial class BrickStringFormat
    {
        public BrickStringFormat(StringAlignment alignment)
            : this((TextAlignment)alignment, false)
        {
        }

        /// <summary>Text is at the top of its rectangle: the line alignment is not kept.</summary>
        public BrickStringFormat(StringAlignment alignment, StringAlignment lineAlignment)
            : this(alignment)
        {
        }

        private BrickStringFormat(TextAlignment alignment, bool wordWrap)
        {
            Alignment = alignment;
            WordWrap = wordWrap;
        }

        public TextAlignment Alignment { get; }

        public bool WordWrap { get; }

        public static BrickStringFormat Create(TextAlignment alignment, bool wordWrap)
        {
            return new BrickStringFormat(alignment, wordWrap);
        }
    }
}
