using System.Windows.Forms;

namespace Brarovo.UI.PrintTemplates.MultiPrintDialog
{
    /// <summary>
    /// A printer factory that asks for its settings before it prints.
    /// </summary>
    public interface IPrintFactoryWithSettingsDialog
    {
        IWin32Window SettingsDialogParent { get; set; }

        void ShowSettingsDialog();
    }
}
