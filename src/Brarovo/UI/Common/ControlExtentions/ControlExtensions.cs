using System.Windows.Forms;
using Brarovo.Framework.Common;

namespace Brarovo.UI.Common.ControlExtentions
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Asks a tab's control whether its tab may close.
        /// </summary>
        public static bool CheckForClose(this Control control)
        {
            return !(control is ICheckForClose checkForClose) || checkForClose.CheckForClose();
        }
    }
}
