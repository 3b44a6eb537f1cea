/*
 * Edits one optional order time limit as a time of day plus a whole number of days, switched on
 * and off by a check box. The check box state decides which editors are enabled. The
 * OrderTimeLimit property converts between the editors and an OrderTimeLimit object, and gives
 * null whenever the box is unchecked or the values cannot be read.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brarovo.Data;
namespace Brarovo.UI
{
	public partial class OrderTimeLimitControl : XtraUserControl
    {
        public OrderTimeLimitControl()
        {
            InitializeComponent();

            // Starting values are today at midnight and zero days, the same state the setter
            // restores when given null.
            timeEditPeriod.Time = System.DateTime.Today;
            textEditDays.EditValue = 0;
        }

        [System.ComponentModel.Localizable(true)]
        public string CheckText
        {
            get { return checkEdit.Text; }
            set { checkEdit.Text = value; }
        }

        [System.ComponentModel.Localizable(true)]
        public string TimeText
        {
            get { return labelTime.Text; }
            set { labelTime.Text = value; }
        }

        [System.ComponentModel.Localizable(true)]
        public string DateText
        {
            get { return labelDate.Text; }
            set { labelDate.Text = value; }
        }

        public bool ControlsEnabled
        {
            get { return checkEdit.Checked; }
            set
            {
                checkEdit.Checked = value;
                // Enabling is applied directly as well as through CheckedChanged, which may not
                // fire when the checked value does not change.
                EnableControls();
            }
        }

        public OrderTimeLimit OrderTimeLimit
        {
            get
            {
                try
                {
                    // Any exception while building the limit gives null, for example an unboxing
                    // cast that fails because the days value is not a boxed int.
                    return checkEdit.Checked && timeEditPeriod.Time != null && textEditDays.EditValue != null
                        ? new OrderTimeLimit(timeEditPeriod.Time, (int)textEditDays.EditValue)
                        : null;
                }
                catch
                {
                    return null;
                }
            }
            set
            {
                if (value == null)
                {
                    ControlsEnabled = false;
                    timeEditPeriod.EditValue = System.DateTime.Today;
                    textEditDays.EditValue = 0;
                    return;
                }

                ControlsEnabled = true;
                timeEditPeriod.EditValue = value.Time.GetValueOrDefault();
                textEditDays.EditValue = value.Days.GetValueOrDefault();
            }
        }

        private void EnableControls()
        {
            // Every control in the panel except the check box follows the check box state, so a
            // control newly added to the panel is toggled as well.
            foreach (Control ctrl in tableLayoutPanel.Controls)
            {
                if (ctrl != checkEdit)
                    ctrl.Enabled = checkEdit.Checked;
            }
        }

        private void checkEdit_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableControls();
        }

    }
}
