// Part of the stand-in for the DevExpress WinForms suite.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    /// <summary>A context menu of DXMenuItems, opened as a ContextMenuStrip.</summary>
    public partial class DXPopupMenu : DXSubMenuItem
    {
        /// <summary>Opens the menu at a point of the control; returns false when no item is visible.</summary>
        public bool ShowPopup(Control control, Point position)
        {
            var strip = new ContextMenuStrip();
            FillToolStripItems(strip.Items, Items);
            if (strip.Items.Count == 0)
            {
                strip.Dispose();
                return false;
            }
            strip.Closed += (sender, e) => control.BeginInvoke(new MethodInvoker(strip.Dispose));
            strip.Show(control, position);
            return true;
        }

        internal static void FillToolStripItems(ToolStripItemCollection target, DXMenuItemCollection items)
        {
            foreach (var item in items)
            {
                if (!item.Visible)
                {
                    continue;
                }
                if (item.BeginGroup && target.Count > 0)
                {
                    target.Add(new ToolStripSeparator());
                }
                target.Add(item.CreateToolStripItem());
            }
        }
    }
}
