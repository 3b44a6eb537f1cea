// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.Utils
{
    /// <summary>The tooltip for an object under the mouse: its text.</summary>
    public partial class ToolTipControlInfo
    {
        public ToolTipControlInfo(object @object, string text)
        {
            Text = text;
        }

        public string Text { get; }
    }
}
