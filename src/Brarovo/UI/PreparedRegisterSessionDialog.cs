/*
 * Lets the user pick a session from the supplied combo items or type one in; NewSession returns
 * the combo box text.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Brarovo.Common;

namespace Brarovo.UI {
    public partial class PreparedRegisterSessionDialog : XtraForm {
        public PreparedRegisterSessionDialog(ComboBoxItemCollection conboItems) {
            InitializeComponent();
            // In the designer, the designer-set items are left in place.
            if (VsHelper.IsDesigntime) {
                return;
            }
            comboBoxSession.Properties.Items.Clear();
            comboBoxSession.Properties.Items.AddRange(conboItems);
        }

        public string NewSession {
            get { return comboBoxSession.Text; }
        }
    }
}
