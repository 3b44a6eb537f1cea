/*
 * Tab page that hosts a PreparedRegisterManager under the fixed id in Id and uses the base name as
 * its title.
 */
using System.Windows.Forms;
using Brarovo.Framework.UI.Common;

namespace Brarovo.UI {
    public class PreparedRegisterTab : BaseTabPage {
        public static string Id = "preparedRegisterGrid";

        public PreparedRegisterTab(string baseName) : base(baseName, 1006) {
        }

        public override UserControl CreateControl() {
            return new PreparedRegisterManager();
        }

        public override string GetTabPageName() {
            return tabBaseName;
        }

        public override string GetTabPageId() {
            return Id;
        }

        public override bool LoadData(UserControl control) {
            // This cast only holds for controls made by CreateControl; the grid refresh result
            // becomes the load result.
            return ((PreparedRegisterManager)control).RefreshGrid(false);
        }
    }
}
