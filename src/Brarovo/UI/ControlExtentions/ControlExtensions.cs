using System.Windows.Forms;

namespace Brarovo.UI.ControlExtentions
{
    /// <summary>
    /// The close check of a tab's control, as Common.ControlExtentions.ControlExtensions makes it, for code in Brarovo.UI.
    /// </summary>
    public static class ControlExtensions
    {
        /// <summary>
        /// Forwards to the common close check and returns its result unchanged.
        /// </summary>
        public static bool CheckForClose(Control control)
        {
            return Common.ControlExtentions.ControlExtensions.CheckForClose(control);
        }
    }
}
