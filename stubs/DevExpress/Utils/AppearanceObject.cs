// Part of the stand-in for the DevExpress WinForms suite.
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>Colours, font and text layout of one painted element; each value counts once it is set.</summary>
    public partial class AppearanceObject
    {
        private Color backColor = Color.Empty;
        private Color foreColor = Color.Empty;
        private Color borderColor = Color.Empty;
        private Font font;

        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public TextOptions TextOptions { get; } = new TextOptions();

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; Options.UseBackColor = !value.IsEmpty; }
        }

        public Color BackColor2 { get; set; } = Color.Empty;

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; Options.UseForeColor = !value.IsEmpty; }
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Options.UseBorderColor = !value.IsEmpty; }
        }

        public Font Font
        {
            get { return font; }
            set { font = value; Options.UseFont = value != null; }
        }

        /// <summary>Fills in the values in effect without marking them as set (for event arguments that start from the current style).</summary>
        internal void SetDefaults(Color back, Color fore, Font defaultFont)
        {
            backColor = back;
            foreColor = fore;
            font = defaultFont;
        }
    }
}
