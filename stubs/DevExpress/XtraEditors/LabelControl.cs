// Part of the stand-in for the DevExpress WinForms suite.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public partial class LabelControl : Label
    {
    }
}
