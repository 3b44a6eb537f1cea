// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraLayout.Customization
{
    public enum CustomizationModes
    {
        Default,
        Quick,
    }
}
