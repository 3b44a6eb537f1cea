using System.Windows.Forms;
using Brarovo.UI.Production;

namespace Brarovo.UI.Common.Helpers
{
    /// <summary>
    /// The program's message boxes.
    /// </summary>
    public static class GuiUtil
    {
        public static DialogResult ShowMessageBox(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }

        public static void ShowErrorMessage(IWin32Window owner, string text)
        {
            ShowMessageBox(owner, text, Resources.ErrorMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowInfoMessage(IWin32Window owner, string text)
        {
            ShowMessageBox(owner, text, GuiCommon.Properties.Resources.GuiUtilInfoCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Asks a yes/no question.
        /// </summary>
        public static DialogResult ShowConfirmationDialog(IWin32Window owner, string text, string caption)
        {
            return ShowMessageBox(owner, text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
