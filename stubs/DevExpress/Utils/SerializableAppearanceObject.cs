// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.Utils
{
    public partial class SerializableAppearanceObject : AppearanceObject
    {
    }
}
