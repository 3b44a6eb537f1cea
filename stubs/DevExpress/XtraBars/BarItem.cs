// Part of the stand-in for the DevExpress WinForms suite.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>A command of the bar menus; shown as a ToolStripMenuItem wherever a menu links it, its click raises ItemClick.</summary>
    public partial class BarItem : Component
    {
        public event ItemClickEventHandler ItemClick;

        public string Name { get; set; } = string.Empty;

        public int Id { get; set; }

        public string Caption { get; set; } = string.Empty;

        internal virtual ToolStripMenuItem CreateToolStripItem()
        {
            var item = new ToolStripMenuItem(Caption);
            item.Click += (sender, e) => ItemClick?.Invoke(this, new ItemClickEventArgs(this));
            return item;
        }
    }
}
