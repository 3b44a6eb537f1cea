// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.Utils
{
    public partial class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }

        public VertAlignment VAlignment { get; set; }

        public WordWrap WordWrap { get; set; }
    }
}
