// Part of the stand-in for the DevExpress WinForms suite.
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Menu
{
    /// <summary>The context menu of a grid view (PopupMenuShowing fills it).</summary>
    public partial class GridViewMenu : DXPopupMenu
    {
        public GridViewMenu(GridView view)
        {
        }
    }
}
