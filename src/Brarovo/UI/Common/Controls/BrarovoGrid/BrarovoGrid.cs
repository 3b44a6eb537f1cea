using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace Brarovo.UI.Common.Controls.BrarovoGrid
{
    /// <summary>
    /// Where the focus goes after a cell is edited: a handler may send it to another row.
    /// </summary>
    public class GoToNextCellArgs
    {
        public bool Stop { get; set; } = true;

        public int RowHandle { get; set; }
    }

    public delegate void GoToNextCell(object sender, GoToNextCellArgs arg);

    /// <summary>
    /// The program's grid: a GridControl with a clipboard of rows and, when ShowContextMenu is set, its own row menu.
    /// </summary>
    public class BrarovoGrid : GridControl
    {
        public BrarovoGrid()
        {
            Clipboard = new BrarovoGridClipboard(this);
            KeyDown += (sender, e) =>
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Delete && ShowDeleteMenuItem)
                {
                    RaiseContextAction(ActionType.Remove);
                }
            };
        }

        /// <summary>
        /// The user asked to add, edit or remove rows.
        /// </summary>
        public event ContextActionDelegate ContextAction;

        /// <summary>
        /// Copies, cuts and pastes the selected rows.
        /// </summary>
        public BrarovoGridClipboard Clipboard { get; }

        public event GoToNextCell OnGoToNextCell;

        /// <summary>
        /// Makes the items of the grid's own row menu (shown when ShowContextMenu is set).
        /// </summary>
        public DefaultMenuItemsFactory MenuItemsFactory { get; set; }

        public bool ShowContextMenu { get; set; }

        public bool ShowClipboardMenu { get; set; }

        public bool ShowAddMenuItem { get; set; }

        public bool ShowEditMenuItem { get; set; }

        public bool ShowDeleteMenuItem { get; set; }

        public bool ColumnsRemovingAvailable { get; set; }

        public bool RestoreLayout { get; set; }

        public bool SaveLayout { get; set; }

        public bool UseMultyColumnSortHelper { get; set; }

        /// <summary>
        /// Raises ContextAction; false when the page does not handle it.
        /// </summary>
        public bool RaiseContextAction(ActionType action)
        {
            ContextAction?.Invoke(this, new ContextMenuActionArgs(action));
            return ContextAction != null;
        }

        /// <summary>
        /// Shows the data source again after the page set it up.
        /// </summary>
        public void UpdateSettings()
        {
            RefreshDataSource();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            var view = MainView as GridView;
            if (view != null)
            {
                view.PopupMenuShowing += AddOwnMenuItems;
            }
        }

        /// <summary>
        /// Adds the items of the grid's own row menu when ShowContextMenu is set.
        /// </summary>
        private void AddOwnMenuItems(object sender, PopupMenuShowingEventArgs e)
        {
            if (!ShowContextMenu || MenuItemsFactory == null || e.MenuType != GridMenuType.Row)
            {
                return;
            }
            foreach (var item in MenuItemsFactory.CreateItems(this))
            {
                e.Menu.Items.Add(item);
            }
        }

        /// <summary>
        /// Adds the company's currency to the caption of a band of money columns.
        /// </summary>
        public void SetDefaultCurrencyCaption(DevExpress.XtraGrid.Views.BandedGrid.GridBand band)
        {
            band.Caption = string.Format("{0}, {1}", band.Caption, Brarovo.Data.ServiceClientFactory.SettingsService.GetSettings().CallSync().Currency);
        }
    }
}
