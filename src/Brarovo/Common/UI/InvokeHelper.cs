using System;
using System.Windows.Forms;

namespace Brarovo.Common.UI
{
    public static class InvokeHelper
    {
        /// <summary>
        /// Runs the action on the control's thread: at once when the caller is on it, else through Invoke.
        /// </summary>
        public static void InvokeIfNeeded(this Control control, Action action)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
