// Part of the stand-in for the DevExpress WinForms suite.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>A menu item that opens the items it links.</summary>
    public partial class BarSubItem : BarItem
    {
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        internal override ToolStripMenuItem CreateToolStripItem()
        {
            var item = base.CreateToolStripItem();
            LinksPersistInfo.FillToolStripItems(item.DropDownItems);
            return item;
        }
    }
}
