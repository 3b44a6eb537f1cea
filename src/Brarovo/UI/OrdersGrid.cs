/*
 * Hosts two order grids on separate tabs, one for internal production orders and one for external
 * orders. It sends loading, refreshing, close checks and refresh shortcuts to the grid on the
 * selected tab. Each tab is shown or hidden according to company setup and user permissions. Data
 * loads lazily: LoadData fills the selected grid, and the first switch to the other tab fills that
 * one, with a loaded flag kept for each tab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using Brarovo.Common;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common.Franchise;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.DocumentManager;
namespace Brarovo.UI {
    /// <summary>
    /// Содержит внутренние и внешние заказы 
    /// </summary>
    public partial class OrdersGrid : XtraUserControl, ICheckForClose, IRefreshableDocumentManager, IButtonShortcutHandler {
        private readonly ProductionOrderGrid productionOrderGrid;
        private readonly KonturExternalOrderGrid konturExternalOrderGrid;

        public OrdersGrid()
        {
            InitializeComponent();

            productionOrderGrid = new ProductionOrderGrid();
            productionOrderGrid.Dock = DockStyle.Fill;
            tabPageProductionOrder.Controls.Add(productionOrderGrid);
            // The production tab needs replication, a chain or franchise mode, and also at least
            // one of the two production order access permissions.
            tabPageProductionOrder.PageVisible = (CompanySetup.IsReplicationConfigured || CompanySetup.IsChain || FranchiseSettings.IsFranchiseEnabled()) &&
                (Permission.CAN_ACCESS_PRODUCTION_ORDERS_FROM.IsAllowedForCurrentUser ||
                 Permission.CAN_ACCESS_PRODUCTION_ORDERS_TO.IsAllowedForCurrentUser);
            // вкладка показывается, содержимое обновляется при LoadData

            konturExternalOrderGrid = new KonturExternalOrderGrid();
            konturExternalOrderGrid.Dock = DockStyle.Fill;
            tabPageExternalOrder.Controls.Add(konturExternalOrderGrid);
            tabPageExternalOrder.PageVisible = Permission.CAN_CREATE_EXTERNAL_ORDERS.IsAllowedForCurrentUser ||
                                               Permission.CAN_SEND_EXTERNAL_ORDERS.IsAllowedForCurrentUser;

            // If the production tab is hidden, the external tab is selected instead. The handler
            // is attached only after this, so the initial selection does not start a load.
            tabControl.SelectedTabPage = tabPageProductionOrder.PageVisible ? tabPageProductionOrder : tabPageExternalOrder;
            tabControl.SelectedPageChanged += tabControl_SelectedPageChanged;
        }

        /// <summary>
        /// Each flag is set once its tab's grid has been filled, so that switching back to that tab
        /// later does not reload it.
        /// </summary>
        private bool productionOrderDataLoaded;
        private bool konturExternalOrderDataLoaded;

        /// <summary>
        /// The selected tab is marked as loaded before it is refreshed, so the page-change handler
        /// will skip it. Returns false when neither known tab is selected.
        /// </summary>
        public bool LoadData()
        {
            if (tabControl.SelectedTabPage == tabPageProductionOrder )
            {
                productionOrderDataLoaded = true;
                return RefreshInternalOrderGrid();
            }
            if (tabControl.SelectedTabPage == tabPageExternalOrder)
            {
                konturExternalOrderDataLoaded = true;
                return RefreshExternalOrderGrid();
            }
            return false;
        }

        public bool RefreshInternalOrderGrid(bool forceRefresh = false)
        {
            return productionOrderGrid == null || productionOrderGrid.RefreshGrid(forceRefresh);
        }

        public bool RefreshExternalOrderGrid(bool forceRefresh = false)
        {
            return konturExternalOrderGrid.RefreshGrid(forceRefresh);
        }

        /// <summary>
        /// Both grids must allow closing. Because &amp;&amp; short-circuits, the external grid is
        /// not asked once the production grid refuses.
        /// </summary>
        public bool CheckForClose()
        {
            return (productionOrderGrid == null || productionOrderGrid.CheckForClose()) && konturExternalOrderGrid.CheckForClose();
        }

        /// <summary>
        /// Unlike LoadData, this leaves the loaded flags untouched and passes forceRefresh through
        /// to the grid.
        /// </summary>
        public bool RefreshGrid(bool forceRefresh = false)
        {
            if (tabControl.SelectedTabPage == tabPageProductionOrder)
            {
                return RefreshInternalOrderGrid(forceRefresh);
            }
            if (tabControl.SelectedTabPage == tabPageExternalOrder)
            {
                return RefreshExternalOrderGrid(forceRefresh);
            }
            return false;
        }

        /// <summary>
        /// Restores each grid's saved settings when this control loads.
        /// </summary>
        void OrdersGrid_Load(object sender, EventArgs e)
        {
            if (productionOrderGrid != null)
            {
                productionOrderGrid.ApplySavedSettings();
            }
            konturExternalOrderGrid.ApplySavedSettings();
        }

        #region Grid events handling

        /// <summary>
        /// Only the first visit to a tab refreshes it; later switches keep whatever the grid
        /// already shows.
        /// </summary>
        private void tabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (tabControl.SelectedTabPage == tabPageProductionOrder && !productionOrderDataLoaded)
            {
                productionOrderGrid.RefreshGrid();
                productionOrderDataLoaded = true;
            }

            if (tabControl.SelectedTabPage == tabPageExternalOrder && !konturExternalOrderDataLoaded)
            {
                konturExternalOrderGrid.RefreshGrid();
                konturExternalOrderDataLoaded = true;
            }
        }

        public IEnumerable<Keys> SupportedKeys()
        {
            return new[]
            {
                Keys.F5,
                Keys.R | Keys.Control
            };
        }

        /// <summary>
        /// F5 and Ctrl+R both map to the refresh button of the grid on the selected tab. Any other
        /// key throws ArgumentException, and null is returned when no known tab is selected.
        /// </summary>
        public SimpleButton GetButton(Keys keys)
        {
            if (!SupportedKeys().Contains(keys))
            {
                throw new ArgumentException(string.Format("Key {0} is not supported", keys));
            }

            if (tabControl.SelectedTabPage == tabPageProductionOrder)
            {
                return productionOrderGrid.GetRefreshButton();
            }

            if (tabControl.SelectedTabPage == tabPageExternalOrder)
            {
                return konturExternalOrderGrid.GetRefreshButton();
            }

            return null;

        }

        #endregion Grid events handling
    }
}
