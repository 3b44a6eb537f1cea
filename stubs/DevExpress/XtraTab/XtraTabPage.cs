// Part of the stand-in for the DevExpress WinForms suite.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    /// <summary>A page of an XtraTabControl; Tooltip shows over its header; a page not visible leaves the strip and comes back at its place.</summary>
    public partial class XtraTabPage : TabPage
    {
        private bool pageVisible = true;
        private XtraTabControl hiddenFrom;
        private int hiddenIndex;

        public string Tooltip
        {
            get { return ToolTipText; }
            set { ToolTipText = value; }
        }

        public bool PageVisible
        {
            get { return pageVisible; }
            set
            {
                if (value == pageVisible)
                {
                    return;
                }
                pageVisible = value;
                var control = Parent as XtraTabControl;
                if (!value && control != null)
                {
                    hiddenFrom = control;
                    hiddenIndex = control.TabPages.IndexOf(this);
                    control.TabPages.Remove(this);
                }
                else if (value && hiddenFrom != null)
                {
                    hiddenFrom.TabPages.Insert(Math.Min(hiddenIndex, hiddenFrom.TabPages.Count), this);
                    hiddenFrom = null;
                }
            }
        }
    }
}
