/*
 * Wraps the program's message boxes with set captions, icons and button sets. Most helpers end in
 * the standard MessageBox through the first ShowMessageBox. ShowYesCancelMessageBox and
 * ShowExtraConfirmationDialog use the second overload instead, which builds a small modal form so
 * it can offer button sets and texts the standard box lacks. The helpers return the DialogResult
 * of the button chosen, except the error and info ones, which return nothing.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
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

        /// <summary>
        /// A message box with the given buttons (texts of some replaced); Escape gives cancelButton.
        /// </summary>
        public static DialogResult ShowMessageBox(IWin32Window owner, string text, string caption, DialogResult[] buttons,
            MessageBoxIcon icon, DialogResult defaultButton, DialogResult cancelButton, Dictionary<DialogResult, string> buttonTexts)
        {
            // The form is disposed on leaving the using block, after ShowDialog has returned its
            // result.
            using (var form = new Form())
            {
                var panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
                // Buttons are added in reverse because the right-to-left panel puts the first one
                // added at the right: for { Yes, Cancel }, Cancel is added first and sits
                // rightmost, so the buttons read in array order from left to right.
                foreach (var buttonResult in buttons.Reverse())
                {
                    string buttonText;
                    // The text comes from buttonTexts when it has an entry for this result, else
                    // from the enum name, such as Yes; setting DialogResult makes a click close
                    // the dialog with that value.
                    var button = new Button
                    {
                        Text = buttonTexts != null && buttonTexts.TryGetValue(buttonResult, out buttonText) ? buttonText : buttonResult.ToString(),
                        DialogResult = buttonResult,
                        AutoSize = true
                    };
                    panel.Controls.Add(button);
                    // Enter presses the default button.
                    if (buttonResult == defaultButton)
                    {
                        form.AcceptButton = button;
                    }
                }
                // The label docked to Fill is added before the bottom panel, so the panel is
                // docked first and the label fills the space left above it.
                form.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, Padding = new Padding(12) });
                form.Controls.Add(panel);
                form.Text = caption;
                // A fixed dialog border, a set client size and no minimise or maximise box keep
                // the window at 460 by 160.
                form.ClientSize = new Size(460, 160);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = form.MaximizeBox = false;
                var result = form.ShowDialog(owner);
                // Closing the window by its title bar gives Cancel; when Cancel is not one of the
                // offered buttons, that result is replaced by cancelButton, so for { Yes, No }
                // with cancelButton No, closing returns No.
                return result == DialogResult.Cancel && !buttons.Contains(DialogResult.Cancel) ? cancelButton : result;
            }
        }

        public static void ShowErrorMessage(IWin32Window owner, string text)
        {
            ShowMessageBox(owner, text, Resources.ErrorMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowErrorMessage(IWin32Window owner, string text, string caption)
        {
            ShowMessageBox(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult ShowYesNoMessageBox(IWin32Window owner, string text)
        {
            return ShowYesNoMessageBox(owner, text, GuiCommon.Properties.Resources.GuiUtilQuestionCaption);
        }

        public static DialogResult ShowYesNoMessageBox(IWin32Window owner, string text, string caption)
        {
            return ShowMessageBox(owner, text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static DialogResult ShowOkCancelMessageBox(IWin32Window owner, string text)
        {
            return ShowMessageBox(owner, text, GuiCommon.Properties.Resources.GuiUtilQuestionCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Asks whether to go on and lose the unsaved changes (Yes goes on).
        /// </summary>
        public static DialogResult ContinueWithUnsavedData(IWin32Window owner)
        {
            return ShowYesNoMessageBox(owner, GuiCommon.Properties.Resources.GuiUtilUnsavedDataQuestion);
        }

        /// <summary>
        /// Warns; unless okOnly, Cancel lets the user stop.
        /// </summary>
        public static DialogResult ShowWarningMessage(IWin32Window owner, string text, bool okOnly)
        {
            // With okOnly only OK is shown; otherwise OK and Cancel are offered and Cancel lets
            // the user stop.
            return ShowMessageBox(owner, text, GuiCommon.Properties.Resources.GuiUtilWarningCaption,
                okOnly ? MessageBoxButtons.OK : MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
        }

        public static void ShowInfoMessage(IWin32Window owner, string text)
        {
            ShowMessageBox(owner, text, GuiCommon.Properties.Resources.GuiUtilInfoCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Asks a question that Yes or Cancel answers.
        /// </summary>
        public static DialogResult ShowYesCancelMessageBox(IWin32Window owner, string text)
        {
            // No texts are given, so the buttons show the enum names Yes and Cancel; Enter picks
            // Yes.
            return ShowMessageBox(owner, text, GuiCommon.Properties.Resources.GuiUtilQuestionCaption, new[] { DialogResult.Yes, DialogResult.Cancel },
                MessageBoxIcon.Question, DialogResult.Yes, DialogResult.Cancel, null);
        }

        /// <summary>
        /// Asks a question that Yes, No or Cancel answers (the name's "о" is Cyrillic, as its callers spell it).
        /// </summary>
        public static DialogResult ShowYesNоCancelMessageBox(IWin32Window owner, string text)
        {
            return ShowMessageBox(owner, text, GuiCommon.Properties.Resources.GuiUtilQuestionCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Asks a Yes/No/Cancel question whose buttons carry the texts given; dialogKey names the question.
        /// </summary>
        public static DialogResult ShowExtraConfirmationDialog(IWin32Window owner, string text, string dialogKey, string yesText, string noText, string cancelText)
        {
            // Yes is the default for Enter, and closing the window returns Cancel, which is itself
            // one of the offered buttons.
            return ShowMessageBox(owner, text, GuiCommon.Properties.Resources.GuiUtilQuestionCaption,
                new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }, MessageBoxIcon.Question, DialogResult.Yes, DialogResult.Cancel,
                new Dictionary<DialogResult, string> { { DialogResult.Yes, yesText }, { DialogResult.No, noText }, { DialogResult.Cancel, cancelText } });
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
