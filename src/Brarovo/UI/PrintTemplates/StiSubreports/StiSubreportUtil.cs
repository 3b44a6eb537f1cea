using System.Windows.Forms;

namespace Brarovo.UI.PrintTemplates.StiSubreports
{
    public static class StiSubreportUtil
    {
        /// <summary>
        /// Asks how the charts of semi-finished ingredients are printed; null when the user cancels.
        /// </summary>
        public static StiSubreportSettings ShowSubreportSettingsDialog(IWin32Window owner)
        {
            using (var dialog = new StiSubreportSettingsDialog())
            {
                return dialog.ShowDialog(owner) == DialogResult.OK ? dialog.Settings : null;
            }
        }
    }
}
