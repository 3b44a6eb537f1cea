// Part of the stand-in for the DevExpress WinForms suite.
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>The items a menu shows, in order.</summary>
    public partial class LinksInfo : Collection<LinkPersistInfo>
    {
        public void AddRange(LinkPersistInfo[] links)
        {
            foreach (var link in links)
            {
                Add(link);
            }
        }

        internal void FillToolStripItems(ToolStripItemCollection target)
        {
            foreach (var link in this)
            {
                target.Add(link.Item.CreateToolStripItem());
            }
        }
    }
}
