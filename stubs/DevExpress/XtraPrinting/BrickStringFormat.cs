// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraPrinting
{
    public partial class BrickStringFormat
    {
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
