using System.Windows.Forms;

namespace Brarovo.Framework.Common
{
    /// <summary>
    /// The main window: owner of message boxes and dialogs.
    /// </summary>
    public static class MainFormInstance
    {
        public static Form MainForm { get; set; }
    }
}
