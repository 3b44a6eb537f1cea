// Part of the stand-in for the DevExpress WinForms suite.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>A context menu of bar items, opened as a ContextMenuStrip.</summary>
    public partial class PopupMenu : Component, ISupportInitialize
    {
        private ContextMenuStrip strip;

        public string Name { get; set; } = string.Empty;

        public BarManager Manager { get; set; }

        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        /// <summary>Opens the menu at a point of the screen (when it has an item).</summary>
        public void ShowPopup(Point position)
        {
            if (strip == null)
            {
                strip = new ContextMenuStrip();
            }
            strip.Items.Clear();
            LinksPersistInfo.FillToolStripItems(strip.Items);
            if (strip.Items.Count > 0)
            {
                strip.Show(position);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                strip?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
