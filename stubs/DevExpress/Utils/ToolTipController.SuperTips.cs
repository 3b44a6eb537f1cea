// Part of the stand-in for the DevExpress WinForms suite.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>Holds the rich tooltips of controls (the stand-in's SuperToolTip keeps no content to show).</summary>
    public partial class ToolTipController : Component
    {
        private readonly Dictionary<Control, SuperToolTip> superTips = new Dictionary<Control, SuperToolTip>();

        public bool Active { get; set; } = true;

        public int AutoPopDelay { get; set; } = 5000;

        /// <summary>Sets the control's rich tooltip; null removes it.</summary>
        public void SetSuperTip(Control control, SuperToolTip superTip)
        {
            if (superTip == null)
            {
                superTips.Remove(control);
                return;
            }
            superTips[control] = superTip;
        }
    }
}
