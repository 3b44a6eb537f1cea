namespace Brarovo.UI.Common.Controls.BrarovoGrid
{
    /// <summary>
    /// The standard items of a BrarovoGrid's own row menu. The grids of this program turn that menu off
    /// (ShowContextMenu) and fill their row menus themselves.
    /// </summary>
    public class DefaultMenuItemsFactory
    {
    }
}
