// Part of the stand-in for the DevExpress WinForms suite.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public partial class KeyShortcut
    {
        public KeyShortcut(Keys key)
        {
        }
    }
}
