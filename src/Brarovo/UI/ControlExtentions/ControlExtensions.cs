using System.Windows.Forms;

namespace Brarovo.UI.ControlExtentions
{
    /// <summary>
    /// The tabs' close check under the name that the order blank list calls: Common.ControlExtentions.ControlExtensions'.
    /// </summary>
    public static class ControlExtensions
    {
        public static bool CheckForClose(Control control)
        {
            return Common.ControlExtentions.ControlExtensions.CheckForClose(control);
        }
    }
}
