// Part of the stand-in for the DevExpress WinForms suite.
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    /// <summary>A page of an XtraTabControl; Tooltip shows over its header.</summary>
    public partial class XtraTabPage : TabPage
    {
        public string Tooltip
        {
            get { return ToolTipText; }
            set { ToolTipText = value; }
        }

        public bool PageVisible { get; set; } = true;
    }
}
