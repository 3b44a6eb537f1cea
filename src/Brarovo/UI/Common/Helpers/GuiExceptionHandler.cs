using System;
using System.Windows.Forms;

namespace Brarovo.UI.Common.Helpers
{
    public static class GuiExceptionHandler
    {
        /// <summary>
        /// Tells the user of an error that a background task met.
        /// </summary>
        public static void ShowExceptionForm(Exception exception, IWin32Window owner)
        {
            GuiUtil.ShowErrorMessage(owner, exception.Message);
        }
    }
}
