using System.Collections.Generic;
using DevExpress.Utils.Menu;
using Brarovo.UI.Production;

namespace Brarovo.UI.Common.Controls.BrarovoGrid
{
    /// <summary>
    /// The standard items of a BrarovoGrid's own row menu (shown when its ShowContextMenu is set; the other grids of
    /// this program fill their row menus themselves): Delete raises the grid's ContextAction as the Delete key does,
    /// Copy, Cut and Paste use its clipboard.
    /// </summary>
    public class DefaultMenuItemsFactory
    {
        public IEnumerable<DXMenuItem> CreateItems(BrarovoGrid grid)
        {
            if (grid.ShowDeleteMenuItem)
            {
                yield return new DXMenuItem(Resources.DeleteText, (sender, e) => grid.RaiseContextAction(ActionType.Remove));
            }
            if (!grid.ShowClipboardMenu)
            {
                yield break;
            }
            yield return new DXMenuItem(Resources.CopyText, (sender, e) => grid.Clipboard.CopyToClipboard()) { BeginGroup = true };
            if (grid.Clipboard.CanCut)
            {
                yield return new DXMenuItem(Resources.CutText, (sender, e) => grid.Clipboard.CutToClipBoard());
            }
            if (grid.Clipboard.CanPaste)
            {
                yield return new DXMenuItem(Resources.PasteText, (sender, e) => grid.Clipboard.PasteFromClipBoard());
            }
        }
    }
}
