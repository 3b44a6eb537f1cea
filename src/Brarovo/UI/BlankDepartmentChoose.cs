/*
 * A fixed dialog that asks which department performs a new blank. The caller fills the list with
 * SetData, shows the dialog, and reads Executor after OK.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Brarovo.Data;
using Brarovo.UI.Production;

namespace Brarovo.UI
{
    /// <summary>
    /// Asks the department that performs a new blank.
    /// </summary>
    public class BlankDepartmentChoose : XtraForm
    {
        private ComboBoxEdit comboExecutor;

        public BlankDepartmentChoose()
        {
            InitializeComponent();
        }

        public ProductionOrderParty Executor
        {
            // Null when nothing is selected.
            get { return comboExecutor.SelectedItem as ProductionOrderParty; }
        }

        /// <summary>
        /// Offers the departments that the user may make blanks for.
        /// </summary>
        public void SetData()
        {
            // These are the departments given for the blank-access permission. With none, nothing
            // is selected and Executor returns null.
            var executors = ProductionOrderParty.GetAllExecutors(Permission.CAN_ACCESS_PRODUCTION_BLANKS);
            comboExecutor.Properties.Items.AddRange(executors.Cast<object>().ToArray());
            if (executors.Count > 0)
            {
                comboExecutor.SelectedIndex = 0;
            }
        }

        private void InitializeComponent()
        {
            comboExecutor = new ComboBoxEdit { Location = new Point(100, 12), Size = new Size(210, 20) };
            comboExecutor.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            var buttonOk = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(154, 48), Size = new Size(75, 24) };
            var buttonCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(235, 48), Size = new Size(75, 24) };
            Controls.AddRange(new Control[]
            {
                new LabelControl { Text = Resources.ProductionOrderGridPerformer, Location = new Point(12, 15) },
                comboExecutor,
                buttonOk,
                buttonCancel
            });
            Text = Resources.ProductionOrderGridPerformer;
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            ClientSize = new Size(322, 84);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
