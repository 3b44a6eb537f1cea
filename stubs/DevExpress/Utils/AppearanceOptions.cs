// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.Utils
{
    public partial class AppearanceOptions
    {
        public bool UseBackColor { get; set; }

        public bool UseForeColor { get; set; }

        public bool UseFont { get; set; }

        public bool UseBorderColor { get; set; }

        public bool UseTextOptions { get; set; }
    }
}
