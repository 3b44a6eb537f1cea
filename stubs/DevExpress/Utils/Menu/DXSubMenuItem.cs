// Part of the stand-in for the DevExpress WinForms suite.
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    public partial class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem()
        {
        }

        public DXSubMenuItem(string caption)
            : base(caption)
        {
        }

        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();

        internal override ToolStripItem CreateToolStripItem()
        {
            var item = (ToolStripMenuItem)base.CreateToolStripItem();
            DXPopupMenu.FillToolStripItems(item.DropDownItems, Items);
            return item;
        }
    }
}
