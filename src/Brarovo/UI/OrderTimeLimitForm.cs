/*
 * A dialog that edits two order time limits, a pre-end limit and an end limit, each in its own
 * OrderTimeLimitControl. The constructor loads the starting values, and the getters read the
 * current control values back. OK closes the dialog only if either limit is unset or the pre-end
 * limit is earlier than the end limit.
 */
using Brarovo.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brarovo.UI.Production;
using Brarovo.UI.Common.Helpers;

namespace Brarovo.UI
{
    public partial class OrderTimeLimitForm : XtraForm
    {
        public OrderTimeLimitForm(
            OrderTimeLimit orderTimeLimitPreEnd,
            OrderTimeLimit orderTimeLimitEnd)
        {
            InitializeComponent();
            datePreEnd.OrderTimeLimit = orderTimeLimitPreEnd;
            dateEnd.OrderTimeLimit = orderTimeLimitEnd;
        }

        public OrderTimeLimit OrderTimeLimitPreEnd
        {
            get { return datePreEnd.OrderTimeLimit; }
        }

        public OrderTimeLimit OrderTimeLimitEnd
        {
            get { return dateEnd.OrderTimeLimit; }
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            // The comparison runs only when both limits are set and uses the >= operator of
            // OrderTimeLimit. On failure the dialog stays open and focus returns to the pre-end
            // control.
            if (datePreEnd.OrderTimeLimit != null && dateEnd.OrderTimeLimit != null &&
                datePreEnd.OrderTimeLimit >= dateEnd.OrderTimeLimit)
            {
                GuiUtil.ShowMessageBox(
                    this,
                    Resources.OrderTimeLimitFormTimeLimitOrderMustBeLessThanEndTime,
                    Resources.ErrorMessageCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                datePreEnd.Focus();
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
