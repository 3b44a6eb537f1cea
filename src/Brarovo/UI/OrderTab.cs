/*
 * Registers the orders page with the tab framework: it supplies a fixed page id and uses the base
 * name as its caption. It creates an OrdersGrid and hands data loading to that grid.
 */
using System.Windows.Forms;
using Brarovo.Framework.UI.Common;
namespace Brarovo.UI {
    /// <summary>
    /// Вкладка с \"Заказы\" - содержит внутренние и внешние заказы
    /// </summary>
    public class OrderTab : BaseTabPage {

        public static string
            Id = "orderManager";

        public OrderTab(string baseName)
            : base(baseName, 1001) {
        }

        public override UserControl CreateControl() {
            return new OrdersGrid();
        }

        public override string GetTabPageName() {
            return tabBaseName;
        }

        public override string GetTabPageId() {
            return Id;
        }

        public override bool LoadData(UserControl control) {
            // The cast assumes the control came from CreateControl; a control of any other type
            // throws here.
            return ((OrdersGrid)control).LoadData();
        }
    }
}
