// Part of the stand-in for the DevExpress WinForms suite.
using System;
using System.Drawing;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    /// <summary>Lets the handler fill Menu before it opens; it opens when it has items and Allow stays true.</summary>
    public partial class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType menuType, GridViewMenu menu, Point point, GridHitInfo hitInfo)
        {
            MenuType = menuType;
            Menu = menu;
            Point = point;
            HitInfo = hitInfo;
        }

        public GridMenuType MenuType { get; }

        public GridViewMenu Menu { get; set; }

        public Point Point { get; }

        public GridHitInfo HitInfo { get; }

        public bool Allow { get; set; } = true;
    }
}
