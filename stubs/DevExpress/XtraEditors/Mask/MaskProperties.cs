// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraEditors.Mask
{
    public partial class MaskProperties
    {
        public string EditMask { get; set; } = string.Empty;

        public MaskType MaskType { get; set; }

        public bool UseMaskAsDisplayFormat { get; set; }
    }
}
