// Part of the stand-in for the DevExpress WinForms suite.
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraPrinting
{
    /// <summary>A text in a rectangle, with its font, background, borders and alignment.</summary>
    public partial class TextBrick : Brick
    {
        public string Text { get; set; } = string.Empty;

        public Font Font { get; set; }

        public Color BackColor { get; set; } = Color.Transparent;

        public BorderSide Sides { get; set; }

        public HorzAlignment HorzAlignment { get; set; }

        public VertAlignment VertAlignment { get; set; }

        /// <summary>Alignment and wrapping that replace HorzAlignment/VertAlignment when set.</summary>
        public BrickStringFormat StringFormat { get; set; }

        /// <summary>False: the text goes to a spreadsheet as text, not as a number or date.</summary>
        public DefaultBoolean XlsExportNativeFormat { get; set; } = DefaultBoolean.Default;
    }
}
