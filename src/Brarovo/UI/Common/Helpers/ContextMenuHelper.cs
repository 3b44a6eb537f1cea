using System;
using DevExpress.Utils.Menu;

namespace Brarovo.UI.Common.Helpers
{
    public static class ContextMenuHelper
    {
        /// <summary>
        /// Adds an item to the menu; its handler gets the item, whose Tag is the given tag.
        /// </summary>
        public static DXMenuItem AddMenuItem(DXPopupMenu menu, string caption, object tag, EventHandler click,
            bool beginGroup = false, bool enabled = true)
        {
            var item = new DXMenuItem(caption, click) { Tag = tag, BeginGroup = beginGroup, Enabled = enabled };
            menu.Items.Add(item);
            return item;
        }
    }
}
