// Part of the stand-in for the DevExpress WinForms suite.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>The strip a bar docks in; empty, as the stand-in shows no bars.</summary>
    public partial class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }
}
