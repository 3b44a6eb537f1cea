/*
 * Starts the Windows Forms app: it sets rendering defaults, registers the main window as the owner
 * of dialogs, then runs it.
 */
using System;
using System.Windows.Forms;
using Brarovo.Framework.Common;
using Brarovo.UI;

namespace Brarovo
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            var mainForm = new MainForm();
            MainFormInstance.MainForm = mainForm;
            Application.Run(mainForm);
        }
    }
}
