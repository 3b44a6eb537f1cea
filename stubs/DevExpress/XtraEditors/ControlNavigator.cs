// Part of the stand-in for the DevExpress WinForms suite.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>The record navigator a grid can show; the stand-in shows none and keeps its settings.</summary>
    public partial class ControlNavigator
    {
        public AnchorStyles Anchor { get; set; }
    }
}
