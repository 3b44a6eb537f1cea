/*
 * Shows a fixed-size modal dialog with one check box, ticked by default. OK or Cancel, also
 * reachable through Enter and Escape, closes it, and Settings then reports the box's state.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Brarovo.UI.PrintTemplates.StiSubreports
{
    /// <summary>
    /// Asks whether the charts of semi-finished ingredients are printed as subreports.
    /// </summary>
    public class StiSubreportSettingsDialog : Form
    {
        private CheckBox checkShowSubreports;

        public StiSubreportSettingsDialog()
        {
            InitializeComponent();
        }

        public StiSubreportSettings Settings
        {
            get { return new StiSubreportSettings { ShowSubreports = checkShowSubreports.Checked }; }
        }

        private void InitializeComponent()
        {
            checkShowSubreports = new CheckBox
            {
                Text = "Print the charts of semi-finished ingredients",
                Checked = true,
                AutoSize = true,
                Location = new Point(12, 16)
            };
            var buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(152, 56) };
            var buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(236, 56) };
            Controls.AddRange(new Control[] { checkShowSubreports, buttonOk, buttonCancel });
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            Text = "Print settings";
            ClientSize = new Size(324, 92);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
